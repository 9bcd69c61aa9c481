/*
 * Exposes four POST routes under api/v1/generico. Each one builds a fresh presenter, calls a
 * single method with data from the request body, and returns the result serialized by Newtonsoft
 * as a JSON string.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers
{
    public class GenericoController : ApiController
    {
        [Route("api/v1/generico")]
        public string Post([FromBody] GenericoRequest request)
        {
            GenericoPresenter presenter = new GenericoPresenter();
            // The null-conditional passes a null idUser instead of throwing when the body is
            // missing or cannot be bound.
            Models.Respuestas.GenericoResponse response = presenter.getListaCensoswithIdUser(request?.idUser);
            string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return serialize;
        }
        [Route("api/v1/generico/fecha")]
        public string Post([FromBody] FechaRequest request)
        {
            GenericoPresenter presenter = new GenericoPresenter();
            // Here the whole request, possibly null, goes to the presenter unchanged.
            Models.Respuestas.FechaResponse response = presenter.censoDisponible(request);
            string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return serialize;
        }
        [Route("api/v1/generico/encuesta")]
        public string Post([FromBody] EncuestaPabellonesRequest request)
        {
            GenericoPresenter presenter = new GenericoPresenter();
            Models.Respuestas.EncuestaPabellonesReponse response = presenter.getListaEncuestaswithIdUser(request?.idUser);
            string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return serialize;
        }
        [Route("api/v1/generico/token")]
        public string Post([FromBody] TokenRequest request)
        {
            TokenPresenter presenter = new TokenPresenter();
            // The bound body is never read, because the presenter call takes no arguments.
            Models.Respuestas.TokenResponse response = presenter.GetTokenBySession();
            string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return serialize;
        }
    }
}
