/*
 * Looks up the tblResponse row keyed by the given numeric code, returning null when no row has
 * that code.
 */
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Android_App.seguridad
{
    public class tblResponse_WS_Service
    {
        public tblResponse GetResponseByCode(int code)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.tblResponse.FirstOrDefault(x => x.tblResponseCodigo == code);
            }
        }
    }
}
