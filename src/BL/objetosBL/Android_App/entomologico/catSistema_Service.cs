/*
 * Returns every catSistema row whose catJurisdiccionId matches, loaded into a list before the
 * per-call context is disposed. An unknown jurisdicción gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using EntidadesPaludismo;
using EntidadesPaludismo.Modelos.Android.entomologico;

namespace BL.objetosBL.Android_App.entomologico
{
    public class catSistema_Service
    {
        public List<Sistema> GetSistemasByJurisdiccion(int catJurisdiccionId)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.catSistema.Where(x => x.catJurisdiccionId == catJurisdiccionId).ToList();
            }
        }
    }
}
