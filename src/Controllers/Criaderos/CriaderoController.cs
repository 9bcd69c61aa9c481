/*
 * Exposes two POST endpoints for criaderos: one reads them for a jurisdiction request, the other
 * stores posted ones along with a token. Both hand the work to CriaderoPresenter and return its
 * response serialized as JSON text.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers.Criaderos
{
    public class CriaderoController : ApiController
    {
        [Route("api/v1/criaderos")]
        public string Post([FromBody]JurisdiccionRequest request)
        {
            CriaderoPresenter presenter = new CriaderoPresenter();

            CriaderoResponse response = presenter.GetCriaderos(request);

            return JsonConvert.SerializeObject(response); 

        }

        [Route("api/v1/setCriaderos")]
        public string Post([FromBody]CriaderoRequest request)
        {
            CriaderoPresenter presenter = new CriaderoPresenter();

            // An empty or unbindable body gives a null request, so the presenter's SinCriaderos
            // response is sent and no store is attempted.
            if (request != null)
            {
                CriaderoResponse response = presenter.SetCriaderos(request.criaderos, request.token);

                return JsonConvert.SerializeObject(response);
            }
            else
            {
                CriaderoResponse response = presenter.SinCriaderos();

                return JsonConvert.SerializeObject(response);
            }
        }
    }
}
