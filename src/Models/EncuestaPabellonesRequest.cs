/*
 * Carries a user id as a string, which the constructor stores without parsing.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class EncuestaPabellonesRequest
    {
        public string idUser { get; set; }

        public EncuestaPabellonesRequest(string id) {
            this.idUser = id;
        }
    }
}
