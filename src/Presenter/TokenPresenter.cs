/*
 * Asks the token service to save a new token and reports the result in a TokenResponse: 500 when
 * the token's string form is empty, 200 otherwise.
 */
using System;
using System.Web;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class TokenPresenter
    {
        public TokenResponse GetTokenBySession()
        {

            BL.objetosBL.Web_App.generico.tblToken_Service token_Service = new BL.objetosBL.Web_App.generico.tblToken_Service();

            var mensaje = "";
            Models.Respuestas.GenericResponse generica;
            int numero = 0;


            // SaveToken is called once, and its result's string form is used both for the check
            // below and for the returned token.
            var token = token_Service.SaveToken();

            // The check runs on token.ToString(), and that same string is returned in both
            // branches, so an empty token still reaches the caller with the 500 status.
            if (String.IsNullOrEmpty(token.ToString()))
            {
                mensaje = "No se generó el token";
                numero = 500;
                generica = new Models.Respuestas.GenericResponse(numero, mensaje);
                return new Models.Respuestas.TokenResponse(generica, token.ToString());
            }
            else
            {
                mensaje = "Se genero el token correctamente";
                numero = 200;
                generica = new Models.Respuestas.GenericResponse(numero, mensaje);
                return new Models.Respuestas.TokenResponse(generica, token.ToString());
            }
        }
    }
}
