/*
 * Entity for a localidad, keyed by catLocalidadId and placed in a municipio through
 * catMunicipioId. Its other ids are plain columns with no navigation properties.
 */
namespace EntidadesPaludismo
{
    public class catLocalidad
    {
        public int catLocalidadId { get; set; }
        public string catLocalidadClave { get; set; }
        public string catLocalidadClaveCompuesta { get; set; }
        public string catLocalidadNombre { get; set; }
        public int catMunicipioId { get; set; }
        public bool catLocalidadEstatus { get; set; }
        public int catFuenteLocalidadId { get; set; }
        public int catTipoLocalidadId { get; set; }
    }
}
