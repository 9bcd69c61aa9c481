/*
 * Represents a municipality with its id, key, composite key, name and state id, all set together
 * by one constructor.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class Municipio
    {
        public int catMunicipioId { get; set; }

        public string catMunicipioClave { get; set; }

        public string catMunicipioClaveCompuesta { get; set; }

        /// <summary>
        /// This catMunicipionNombre spelling also appears in Datos.
        /// </summary>
        public string catMunicipionNombre { get; set; }

        public int catEstadoId { get; set; }

        public Municipio(int catMunicipioId, string catMunicipioClave, string catMunicipioClaveCompuesta, string catMunicipionNombre, int catEstadoId) {
            this.catMunicipioId = catMunicipioId;
            this.catMunicipioClave = catMunicipioClave;
            this.catMunicipioClaveCompuesta = catMunicipioClaveCompuesta;
            this.catMunicipionNombre = catMunicipionNombre;
            this.catEstadoId = catEstadoId;
        }
    }
}
