/*
 * Carries one user id string, stored as given by the constructor.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class GenericoRequest
    {
        public string idUser { get; set; }

        public GenericoRequest(string id) {
            this.idUser = id;
        }
    }
}
