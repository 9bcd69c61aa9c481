/*
 * User entity keyed by catUsuarioId. A false catUsuarioEstatus makes the login check report the
 * user as inactive, and catUsuarioPassword is decrypted before comparison. The by-id lookup fills
 * catJurisdiccion through Include.
 */
using System;

namespace EntidadesPaludismo
{
    public class catUsuario
    {
        public int catUsuarioId { get; set; }
        public string catUsuarioLogin { get; set; }
        public string catUsuarioPassword { get; set; }
        public string catUsuarioRFC { get; set; }
        public bool catUsuarioEstatus { get; set; }
        public DateTime? catUsuarioFechaCaptura { get; set; }
        public int? catJurisdiccionId { get; set; }
        public int? catEstadoId { get; set; }
        public int? catPersonaId { get; set; }

        public catJurisdiccion catJurisdiccion { get; set; }
    }
}
