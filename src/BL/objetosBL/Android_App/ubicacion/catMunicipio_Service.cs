/*
 * Returns all catMunicipio rows of one jurisdicción as a list, loaded inside a per-call context.
 * No match gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Android_App.ubicacion
{
    public class catMunicipio_Service
    {
        public List<catMunicipio> GetMunicipiosByJurisdiccion(int catJurisdiccionId)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.catMunicipio.Where(x => x.catJurisdiccionId == catJurisdiccionId).ToList();
            }
        }
    }
}
