using System;
using System.Web;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class TokenPresenter
    {
        public TokenResponse GetTokenBySession()
        {

            BL.objetosBL.Android_App.generico.Generico generico = new BL.objetosBL.Android_App.generico.Generico();
            BL.objetosBL.Web_App.generico.tblToken_Service token_Service = new BL.objetosBL.Web_App.generico.tblToken_Service();

            var mensaje = "";
            Models.Respuestas.GenericResponse generica;
            int numero = 0;


            var json = token_Service.SaveToken();

            if (String.IsNullOrEmpty(json.ToString()))
            {
                mensaje = "No se generó el token";
                numero = 500;
                generica = new Models.Respuestas.GenericResponse(numero, mensaje);
                return new Models.Respuestas.TokenResponse(generica, json.ToString());
            }
            else
            {
                mensaje = "Se genero el token correctamente";
                numero = 200;
                generica = new Models.Respuestas.GenericResponse(numero, mensaje);
                return new Models.Respuestas.TokenResponse(generica, json.ToString());
            }
        }
    }
}
