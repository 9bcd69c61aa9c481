/*
 * Entity for one censo domicilio, keyed by convention on catDomicilioCensoId. Deletion is soft:
 * catDomicilioCensoEsEliminado marks the row, the start-up queries skip such rows, and the
 * existence check still counts them. It belongs to a localidad through catLocalidadId and is tied
 * to censos only through relCensoDomicilio. It also carries the four nullable pabellones counts
 * that the start-up data copies out. Coordinates are strings.
 */
using System;

namespace EntidadesPaludismo
{
    public class catDomicilioCenso
    {
        public int catDomicilioCensoId { get; set; }
        public string catDomicilioCensoCalle { get; set; }
        public string catDomicilioCensoFolioCENEP { get; set; }
        public string catDomicilioCensoFolioINSP { get; set; }
        public string catDomicilioCensoLatitud { get; set; }
        public string catDomicilioCensoLongitud { get; set; }
        public string catDomicilioCensoNumeroExterior { get; set; }
        public string catDomicilioCensoNumeroInterior { get; set; }
        public string catDomicilioCensoReferencia { get; set; }
        public DateTime? catDomicilioCensoActualizacion { get; set; }
        public DateTime? catDomicilioCensoFechaRegistro { get; set; }
        public DateTime? catDomicilioCensoFechaEliminacion { get; set; }
        public int? catDomicilioCensoUsuarioActualizacion { get; set; }
        public int? catDomicilioCensoUsuarioRegistro { get; set; }
        public int? catDomicilioCensoUsuarioEliminacion { get; set; }
        public bool catDomicilioCensoEsInsertadoReplica { get; set; }
        public bool catDomicilioCensoEsEliminado { get; set; }
        public int catLocalidadId { get; set; }
        public int? catSectorId { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesEntregados { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesEnUso { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesDanados { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesPersonasSin { get; set; }
    }
}
