/*
 * Fetches one catJurisdiccion by id, or null if there is none, typed as dynamic so callers bind
 * its members at run time.
 */
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Android_App.ubicacion
{
    public class catJurisdiccion_Service
    {
        public dynamic GetJurisdiccionById(int id)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.catJurisdiccion.FirstOrDefault(x => x.catJurisdiccionId == id);
            }
        }
    }
}
