using System.Web;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers
{
    public class LocalidadController : ApiController
    {
        /// <summary>
        /// Post metodo que recibe un usuario
        /// utiliza la clase presenter
        /// retorna un objeto localidadresponse serializado como json en formato string
        /// this method return localities finded
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Route("api/v1/localidades")]
        public string Post([FromBody] JurisdiccionRequest request)
        {
            LocalidadPresenter presenter = new LocalidadPresenter();
            // JurisdiccionRequest is reused as the body. The presenter reads its id as a user id,
            // not as a jurisdiction id.
            Models.Respuestas.LocalidadResponse response = presenter.getLocalidades(request);
            string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return serialize;
        }
    }
}
