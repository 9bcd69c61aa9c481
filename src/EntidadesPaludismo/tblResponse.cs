/*
 * Response message keyed by its numeric code. The database does not generate the code, so each one
 * is set explicitly.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntidadesPaludismo
{
    public class tblResponse
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tblResponseCodigo { get; set; }
        public string tblResponseMensaje { get; set; }
    }
}
