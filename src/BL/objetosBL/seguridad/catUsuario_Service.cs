/*
 * Loads a user by id with the catJurisdiccion navigation filled eagerly through Include, since the
 * context is disposed before the caller reads it. Returns null if the user is absent.
 */
using System.Data.Entity;
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.seguridad
{
    public class catUsuario_Service
    {
        /// <summary>
        /// El usuario con su jurisdicción.
        /// </summary>
        public catUsuario GetUsuarioById(int id)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.catUsuario.Include(x => x.catJurisdiccion).FirstOrDefault(x => x.catUsuarioId == id);
            }
        }
    }
}
