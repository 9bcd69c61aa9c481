/*
 * Holds an id with a user name and a password string, all set by one constructor.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class Usuario
    {
		public int id { get; set; }
		public string user { get; set; }
		public string pass { get; set; }

		public Usuario(int id, string user,string pass) {
			this.id = id;
			this.user = user;
			this.pass = pass;
		}
	}
}
