/*
 * Represents a locality with its keys and name, the id of its municipality, a status flag, and two
 * int ids for its source and type.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class Localidad
    {
        public int catLocalidadId { get; set; }

        public string catLocalidadClave { get; set; }

        public string catLocalidadClaveCompuesta { get; set; }

        public string catLocalidadNombre { get; set; }

        /// <summary>
        /// Ties the locality to a Municipio through catMunicipioId, the same property name
        /// Municipio uses for its key.
        /// </summary>
        public int catMunicipioId { get; set; }

        public bool catLocalidadEstatus { get; set; }

        public int catFuenteLocalidadId { get; set; }

        public int catTipoLocalidadId { get; set; }

        /// <summary>
        /// The parameterless constructor leaves every int at 0, the flag false and the strings
        /// null, so code can fill the properties one by one.
        /// </summary>
        public Localidad() { }

        public Localidad(int catLocalidadId, string catLocalidadClave, string catLocalidadClaveCompuesta, string catLocalidadNombre, int catMunicipioId, bool catLocalidadEstatus, int catFuenteLocalidadId, int catTipoLocalidadId) {
            this.catLocalidadId = catLocalidadId;
            this.catLocalidadClave = catLocalidadClave;
            this.catLocalidadClaveCompuesta = catLocalidadClaveCompuesta;
            this.catLocalidadNombre = catLocalidadNombre;
            this.catMunicipioId = catMunicipioId;
            this.catLocalidadEstatus = catLocalidadEstatus;
            this.catFuenteLocalidadId = catFuenteLocalidadId;
            this.catTipoLocalidadId = catTipoLocalidadId;
        }
    }
}
