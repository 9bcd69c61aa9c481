/*
 * Link entity joining a censo to a domicilio, keyed by relCensoDomicilioId. A domicilio takes part
 * in a censo only through these rows, which the start-up queries join on.
 */
using System;

namespace EntidadesPaludismo
{
    public class relCensoDomicilio
    {
        public int relCensoDomicilioId { get; set; }
        public int tblCensoId { get; set; }
        public int catDomicilioCensoId { get; set; }
        public DateTime? relCensoDomicilioFechaCreacion { get; set; }
        public DateTime? relCensoDomicilioFechaModificacion { get; set; }
        public int? relCensoDomicilioUsuarioCreacion { get; set; }
        public int? relCensoDomicilioUsuarioModificacion { get; set; }

        public catDomicilioCenso catDomicilioCenso { get; set; }
    }
}
