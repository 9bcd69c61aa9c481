/*
 * Mirrors a user row: id, login, password, RFC, active flag and capture date, plus optional
 * jurisdiction, state and person ids.
 */
using System;
using System.Web;

namespace WSPaludismo.Models
{
    public class UsuarioBD
    {
        public int catUsuarioId { get; set; }
        public string catUsuarioLogin { get; set; }
        public string catUsuarioPassword { get; set; }
        public string catUsuarioRFC { get; set; }
        public bool catUsuarioEstatus { get; set; }
        /// <summary>
        /// The capture date is nullable, so a user may have no recorded capture date.
        /// </summary>
        public DateTime? catUsuarioFechaCaptura { get; set; }
        /// <summary>
        /// The jurisdiction, state and person ids are nullable, so a user may be tied to none of
        /// them.
        /// </summary>
        public int? catJurisdiccionId { get; set; }
        public int? catEstadoId { get; set; }
        public int? catPersonaId { get; set; }

        public UsuarioBD(int id, string login, string password, string rfc, bool estatus, DateTime? fechaCaptura, int? jurisdiccionId, int? estadoId, int? personaId) {
            this.catUsuarioId = id;
            this.catUsuarioLogin = login;
            this.catUsuarioPassword = password;
            this.catUsuarioRFC = rfc;
            this.catUsuarioEstatus = estatus;
            this.catUsuarioFechaCaptura = fechaCaptura;
            this.catJurisdiccionId = jurisdiccionId;
            this.catEstadoId = estadoId;
            this.catPersonaId = personaId;
        }
    }
}
