using System;
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Web_App.generico
{
    public class tblToken_Service
    {
        /// <summary>
        /// Guarda un token nuevo, sin usar, y devuelve su Guid.
        /// </summary>
        public Guid SaveToken()
        {
            using (var db = new DBPaludismoEntities())
            {
                var token = new tblToken { tblTokenId = Guid.NewGuid(), tblTokenUsado = false };
                db.tblToken.Add(token);
                db.SaveChanges();
                return token.tblTokenId;
            }
        }

        /// <summary>
        /// True cuando el texto es el Guid de un token guardado que aún no se ha usado.
        /// </summary>
        public bool EsTokenValido(string token)
        {
            Guid id;
            if (!Guid.TryParse(token, out id))
            {
                return false;
            }
            using (var db = new DBPaludismoEntities())
            {
                return db.tblToken.Any(x => x.tblTokenId == id && !x.tblTokenUsado);
            }
        }
    }
}
