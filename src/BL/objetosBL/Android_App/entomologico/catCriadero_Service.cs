using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using EntidadesPaludismo;
using EntidadesPaludismo.Modelos.Android.entomologico;

namespace BL.objetosBL.Android_App.entomologico
{
    public class catCriadero_Service
    {
        /// <summary>
        /// Los criaderos de los sistemas de la jurisdicción.
        /// </summary>
        public List<Criadero> GetCriaderosByJurisdiccion(int catJurisdiccionId)
        {
            using (var db = new DBPaludismoEntities())
            {
                return (from c in db.catCriadero
                        join s in db.catSistema on c.catSistemaId equals s.catSistemaId
                        where s.catJurisdiccionId == catJurisdiccionId
                        select c).ToList();
            }
        }

        /// <summary>
        /// Inserta los criaderos cuyo id no está guardado, actualiza los demás y marca el token
        /// como usado, todo en una sola transacción.
        /// </summary>
        public bool SaveCriaderos(List<Criadero> criaderos, string token)
        {
            using (var db = new DBPaludismoEntities())
            {
                foreach (var criadero in criaderos)
                {
                    bool existe = db.catCriadero.Any(x => x.catCriaderoId == criadero.catCriaderoId);
                    db.Entry(criadero).State = existe ? EntityState.Modified : EntityState.Added;
                }
                Guid tokenId = Guid.Parse(token);
                db.tblToken.First(x => x.tblTokenId == tokenId).tblTokenUsado = true;
                return db.SaveChanges() > 0;
            }
        }
    }
}
