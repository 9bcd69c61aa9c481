/*
 * Exposes one POST endpoint, api/v1/sistemas, that passes the jurisdiction request to
 * SistemaPresenter.GetSistemas and returns the response serialized as JSON text; a null request is
 * passed on unchecked.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers.Criaderos
{
    public class SistemaController : ApiController
    {
        [Route("api/v1/sistemas")]
        public string Post([FromBody]JurisdiccionRequest request)
        {
            SistemaPresenter presenter = new SistemaPresenter();

            SistemaResponse response = presenter.GetSistemas(request);

            return JsonConvert.SerializeObject(response);
        }
    }
}
