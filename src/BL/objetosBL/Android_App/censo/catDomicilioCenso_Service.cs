/*
 * Reports whether a catDomicilioCenso row with the given id exists, counting deleted ones too,
 * using a short-lived context per call.
 */
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Android_App.censo
{
    public class catDomicilioCenso_Service
    {
        public bool ExisteDomicilio(int id)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.catDomicilioCenso.Any(x => x.catDomicilioCensoId == id);
            }
        }
    }
}
