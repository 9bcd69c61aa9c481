/*
 * Holds an id as a string; SistemaPresenter parses it into an int user id.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class JurisdiccionRequest
    {
        public string id { get; set; }

        public JurisdiccionRequest(string id) {
            this.id = id;
        }
    }
}
