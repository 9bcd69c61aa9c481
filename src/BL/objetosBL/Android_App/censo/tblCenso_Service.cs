using System;
using System.Linq;
using EntidadesPaludismo;

namespace BL.objetosBL.Android_App.censo
{
    public class tblCenso_Service
    {
        public dynamic GetCensoByFecha(DateTime fecha)
        {
            return GetCensoByFechaE(fecha);
        }

        /// <summary>
        /// El censo cuyo periodo, de la fecha de inicio a la de fin, contiene la fecha; si no, null.
        /// </summary>
        public tblCenso GetCensoByFechaE(DateTime fecha)
        {
            using (var db = new DBPaludismoEntities())
            {
                return db.tblCenso.FirstOrDefault(x => x.tblCensoFechaInicio <= fecha && x.tblCensoFechaFin >= fecha);
            }
        }
    }
}
