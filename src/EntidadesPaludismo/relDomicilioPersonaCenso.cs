/*
 * Link entity placing a persona in a domicilio, with the EsJefe and EsResidente flags. Each row
 * becomes one start-up row when its persona is not deleted.
 */
using System;

namespace EntidadesPaludismo
{
    public class relDomicilioPersonaCenso
    {
        public int relDomicilioPersonaCensoId { get; set; }
        public int catDomicilioCensoId { get; set; }
        public int catPersonaCensoId { get; set; }
        public bool relDomicilioPersonaCensoEsJefe { get; set; }
        public bool relDomicilioPersonaCensoEsResidente { get; set; }
        public bool relDomicilioPersonaCensoEsInsertadoReplica { get; set; }

        public catDomicilioCenso catDomicilioCenso { get; set; }
        public catPersonaCenso catPersonaCenso { get; set; }
    }
}
