/*
 * Entity for one person recorded in a censo, keyed by catPersonaCensoId. It is tied to domicilios
 * only through relDomicilioPersonaCenso and to a catSexo row through catSexoId. Deletion is soft
 * through catPersonaCensoEsEliminado: the start-up data filters on it, but the existence check
 * does not.
 */
using System;

namespace EntidadesPaludismo
{
    public class catPersonaCenso
    {
        public int catPersonaCensoId { get; set; }
        public string catPersonaCensoPaterno { get; set; }
        public string catPersonaCensoMaterno { get; set; }
        public string catPersonaCensoNombre { get; set; }
        public int catSexoId { get; set; }
        public DateTime? catPersonaCensoFechaNacimiento { get; set; }
        public DateTime? catPersonaCensoFechaRegistro { get; set; }
        public DateTime? catPersonaCensoFechaActualizacion { get; set; }
        public DateTime? catPersonaCensoFechaEliminacion { get; set; }
        public bool? catPersonaCensoAntecedentePaludismo { get; set; }
        public int? catPersonaCensoCama { get; set; }
        public int? catPersonaCensoUsuarioActualizacion { get; set; }
        public int? catPersonaCensoUsuarioRegistro { get; set; }
        public int? catPersonaCensoUsuarioEliminacion { get; set; }
        public bool catPersonaCensoEsInsertadoReplica { get; set; }
        public bool catPersonaCensoEsEliminado { get; set; }
    }
}
