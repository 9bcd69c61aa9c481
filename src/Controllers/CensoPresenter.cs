/*
 * Looks up a census by date and wraps the outcome in a CensoResponse carrying a status code and
 * message. getCensoWithDate validates and parses the date string, queries the census service, and
 * on a hit hands the result to ConvierteDynamicToCenso, which turns the service entity into the
 * Censo model.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Controllers
{
    public class CensoPresenter : ApiController
    {
        
        /// <summary>
        /// The service is created along with each presenter instance, so it lives only as long as
        /// that presenter.
        /// </summary>
        BL.objetosBL.Android_App.censo.tblCenso_Service service = new BL.objetosBL.Android_App.censo.tblCenso_Service();
        /// <summary>
        /// METODO PARA LA BUSQUEDA DEL CENSO POR FECHA
        /// </summary>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public Models.Respuestas.CensoResponse getCensoWithDate(string fecha)
        {
            string mensaje = "";
            Models.Respuestas.GenericResponse genericResponse;
            int codigo = 0;
            DateTime dia;
            // TryParse follows the current culture; a null or unparseable value such as "abc"
            // gives code 500 with no census, while a valid date is passed on to the search.
            if (fecha == null || !DateTime.TryParse(fecha, out dia))
            {
                codigo = 500;
                mensaje = "se necesita la fecha";
                genericResponse = new Models.Respuestas.GenericResponse(codigo, mensaje);
                return new CensoResponse(genericResponse, null);
            }
            else
            {
                var censo = service.GetCensoByFecha(dia);
                // A null result also maps to code 500, so a caller tells this apart from a bad
                // date only by the message.
                if (censo == null)
                {
                    codigo = 500;
                    mensaje = "no existen censos";
                    genericResponse = new Models.Respuestas.GenericResponse(codigo, mensaje);
                    return new CensoResponse(genericResponse, null);
                }
                else
                {
                    codigo = 200;
                    mensaje = "censos encontrados";
                    genericResponse = new Models.Respuestas.GenericResponse(codigo, mensaje);
                    return new CensoResponse(genericResponse, ConvierteDynamicToCenso(censo));
                }
            }
        }
        /// <summary>
        /// Metodo que convierte los objetos dinamicos a un objeto 
        /// Censo
        /// </summary>
        /// <param name="censo"></param>
        /// <returns></returns>
        public Censo ConvierteDynamicToCenso(dynamic censo) {
            // Assigning the dynamic value to tblCenso is resolved at runtime, so an object of
            // another type fails here rather than at compile time.
            EntidadesPaludismo.tblCenso censotbl = censo;
            Censo censoModel = new Censo(censotbl.tblCensoId,censotbl.tblCensoFolio,censotbl.tblCensoFechaInicio,censotbl.tblCensoFechaFin,censotbl.tblCensoAnio);
            return censoModel;
        }
    }
}
