/*
 * Lookup entity keyed by catSexoId, joined into the persona rows.
 */
namespace EntidadesPaludismo
{
    public class catSexo
    {
        public int catSexoId { get; set; }
        public string catSexoDescripcion { get; set; }
        public int catSexoIdentificador { get; set; }
    }
}
