/*
 * Entity for the catSistema table, keyed by catSistemaId, which places criaderos under one
 * jurisdicción.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntidadesPaludismo.Modelos.Android.entomologico
{
    [Table("catSistema")]
    public class Sistema
    {
        [Key]
        public int catSistemaId { get; set; }
        public string catSistemaNombre { get; set; }
        public int catJurisdiccionId { get; set; }
    }
}
