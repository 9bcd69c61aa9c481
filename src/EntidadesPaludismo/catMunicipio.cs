/*
 * Entity for a municipio, keyed by catMunicipioId. Its catJurisdiccionId places it in a
 * jurisdicción, and the location queries join on it.
 */
namespace EntidadesPaludismo
{
    public class catMunicipio
    {
        public int catMunicipioId { get; set; }
        public string catMunicipioClave { get; set; }
        public string catMunicipioClaveCompuesta { get; set; }
        public string catMunicipionNombre { get; set; }
        public int catEstadoId { get; set; }
        public int catJurisdiccionId { get; set; }
    }
}
