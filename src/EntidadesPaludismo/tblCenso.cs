/*
 * Entity for a censo period with nullable start and end dates. A null bound never matches the date
 * lookups.
 */
using System;

namespace EntidadesPaludismo
{
    public class tblCenso
    {
        public int tblCensoId { get; set; }
        public string tblCensoFolio { get; set; }
        public DateTime? tblCensoFechaInicio { get; set; }
        public DateTime? tblCensoFechaFin { get; set; }
        public int tblCensoAnio { get; set; }
    }
}
