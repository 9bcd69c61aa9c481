/*
 * Lists the localidades of a jurisdicción by joining each localidad to its municipio and keeping
 * those whose municipio belongs to it. A localidad whose municipio row is missing never appears,
 * and inactive localidades are not filtered out.
 */
using System.Collections.Generic;
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Android_App.ubicacion
{
    public class catLocalidad_Service
    {
        /// <summary>
        /// Las localidades de los municipios de la jurisdicción.
        /// </summary>
        public List<catLocalidad> GetLocalidadesByJurisdiccion(int catJurisdiccionId)
        {
            using (var db = new DBPaludismoEntities())
            {
                return (from l in db.catLocalidad
                        join m in db.catMunicipio on l.catMunicipioId equals m.catMunicipioId
                        where m.catJurisdiccionId == catJurisdiccionId
                        select l).ToList();
            }
        }
    }
}
