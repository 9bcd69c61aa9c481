using System.Net.Http;
using System.Web;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers
{
    public class CensoController : ApiController
    {
        /// <summary>
        /// Methods POST that is getCensoWithDate, this method the request is the object
        /// Return Censo with formatt Json
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>

        // Route that is use in the client application only censo new
        [Route("api/v1/censo")]
        public string Post([FromBody] CensoRequest request)
        {
            CensoPresenter presenter = new CensoPresenter();
            // A missing body gives a null date here, and the presenter answers that with code 500
            // rather than throwing.
            Models.Respuestas.CensoResponse response = presenter.getCensoWithDate(request?.fecha);
            // The action returns text that is already JSON, and that text is what the action hands
            // back to Web API.
            string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return serialize;
        }
       
        [Route("api/v1/censoDatos")]
        public string Post([FromBody] DomiciliosRequest request)
        {
            DatosCensoPresenter datosPresenter = new DatosCensoPresenter();
            // A missing or unbindable body goes to sinDatos, so setDatos never gets null package
            // or token values.
            if (request != null)
            {
                Models.Respuestas.DatosCensoResponse response = datosPresenter.setDatos(request.paqueteDomicilios,request.token);
                string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
                return serialize;
            }
            else {
                Models.Respuestas.DatosCensoResponse response = datosPresenter.sinDatos();
                string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response); 
                return serialize;
            }
        }
        [Route("api/v1/pruebaDatos")]
        //Pruebas unitarias
        public string PutDatos([FromBody] DomiciliosRequest request)
        {
            return null;
        }
    }
}
