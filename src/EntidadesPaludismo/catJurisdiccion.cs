/*
 * Entity for the catJurisdiccion table, keyed by convention on catJurisdiccionId, at the top of
 * the location chain.
 */
namespace EntidadesPaludismo
{
    public class catJurisdiccion
    {
        public int catJurisdiccionId { get; set; }
        public string catJurisdiccionClave { get; set; }
        public string catJurisdiccionClaveCompuesta { get; set; }
        public string catJurisdiccionNombre { get; set; }
    }
}
