/*
 * Exposes POST api/v1/login, which passes the posted Usuario to LoginPresenter.isValidUser and
 * returns the resulting LoginResponse serialized as JSON text.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers.Seguridad
{
    public class LoginController : ApiController
    {
        [Route("api/v1/login")]
        public string Post([FromBody]Usuario usuario)
	    {
            LoginPresenter presenter = new LoginPresenter();

            LoginResponse response = presenter.isValidUser(usuario);

            return JsonConvert.SerializeObject(response);            
	    }
    }
}
