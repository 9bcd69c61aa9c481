/*
 * Entity mapped to the catCriadero table, keyed by catCriaderoId and tied to a sistema through
 * catSistemaId. Its coordinates are kept as strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntidadesPaludismo.Modelos.Android.entomologico
{
    [Table("catCriadero")]
    public class Criadero
    {
        [Key]
        public int catCriaderoId { get; set; }
        public int catSistemaId { get; set; }
        public string catCriaderoNombre { get; set; }
        public string catCriaderoLatitud { get; set; }
        public string catCriaderoLongitud { get; set; }
    }
}
