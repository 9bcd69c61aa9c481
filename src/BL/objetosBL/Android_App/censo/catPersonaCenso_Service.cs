/*
 * Reports whether a catPersonaCenso row with the given id exists, counting deleted ones too, using
 * a short-lived context per call.
 */
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Android_App.censo
{
    public class catPersonaCenso_Service
    {
        public bool ExistePersona(int id)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.catPersonaCenso.Any(x => x.catPersonaCensoId == id);
            }
        }
    }
}
