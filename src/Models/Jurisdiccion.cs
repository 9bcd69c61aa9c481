/*
 * Represents a jurisdiction with its id, key, composite key and name.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class Jurisdiccion
    {
        public int catJurisdiccionId { get; set; }
        public string catJurisdiccionClave { get; set; }
        public string catJurisdiccionClaveCompuesta { get; set; }
        public string catJurisdiccionNombre { get; set; }

        /// <summary>
        /// Sets only the id, so the key, composite key and name stay null. Callers that need those
        /// must use the four-argument constructor.
        /// </summary>
        public Jurisdiccion(int catJurisdiccionId) {
            this.catJurisdiccionId = catJurisdiccionId;
        }


        public Jurisdiccion(int catJurisdiccionId, string catJurisdiccionClave, string catJurisdiccionClaveCompuesta, string catJurisdiccionNombre) {
            this.catJurisdiccionId = catJurisdiccionId;
            this.catJurisdiccionClave = catJurisdiccionClave;
            this.catJurisdiccionClaveCompuesta = catJurisdiccionClaveCompuesta;
            this.catJurisdiccionNombre = catJurisdiccionNombre;
        }
    }
}
