using System.Web;
using System.Web.Http;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers
{
    public class JurisdiccionController : ApiController
    {
        /// <summary>
        /// Post metodo que recibe un usuario
        /// Utiliza la clase presenter y el metodo getJurisdiccion
        /// retorna la jurisdiccion encontrada y un estatus 
        /// </summary>
        /// <param name="juris"></param>
        /// <returns></returns>
        [Route("api/v1/jurisdiccion")]
        public  string Post([FromBody] JurisdiccionRequest juris)
        {
            JurisdiccionPresenter presenter = new JurisdiccionPresenter();
            // The request is passed as is, even null when the body is missing; the presenter sets
            // the code.
            Models.Respuestas.JurisdiccionResponse response = presenter.getJurisdiccion(juris);
            //json ya es un objeto serializado
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(response);
            return json;
        } 
    }
}
