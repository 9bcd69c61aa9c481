using System.Web;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;
namespace WSPaludismo.Controllers
{
    public class MunicipioController : ApiController
    {
        /// <summary>
        /// Post metodo que recibe un usuario
        /// utiliza la clase presenter
        /// retorna un objeto municipios que contiene los mensajes de respuesta y lista de municipios
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Route("api/v1/municipios")]
        public string Post([FromBody] JurisdiccionRequest request)
        {
            MunicipioPresenter presenter = new MunicipioPresenter();
            // The request, possibly null, goes straight to the presenter, which decides the code.
            Models.Respuestas.MunicipioResponse response = presenter.getMunicipios(request);
            string serialize = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return serialize;
        }
    }
}
