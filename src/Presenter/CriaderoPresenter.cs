/*
 * Builds the responses of the criadero endpoints. GetCriaderos looks up the user by the id in the
 * request and returns the criaderos of that user's jurisdiction. SetCriaderos checks the upload
 * token before passing the list to catCriadero_Service to save. Each outcome is a CriaderoResponse
 * that pairs a GenericResponse code and message with either the list or a saved flag. Services are
 * created on each call, so nothing is kept between requests.
 */
using BL.objetosBL.Android_App.entomologico;
using BL.objetosBL.Web_App.generico;
using EntidadesPaludismo.Modelos.Android.entomologico;
using System;
using System.Collections.Generic;
using System.Linq;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class CriaderoPresenter
    {
        public CriaderoResponse GetCriaderos(Models.JurisdiccionRequest request)
        {
            var mensaje = "";
            GenericResponse generica;
            int numero = 0;
            int idUsuario;

            // A missing request, or an id that is not an integer such as "abc", ends here with 500
            // before any service is created.
            if (request == null || !Int32.TryParse(request.id, out idUsuario))
            {
                numero = 500;
                mensaje = "no se recibieron los datos correctamente";
                generica = new GenericResponse(numero, mensaje);
                return new CriaderoResponse(generica, null);
            }

            catCriadero_Service criadero_Service = new catCriadero_Service();
            BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service usuarioService = new BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service();

            var usuario = usuarioService.GetUsuarioById(idUsuario);

            List<Criadero> lstCriaderos = null;

            // A user who is not found or has no jurisdiction leaves the list null, which falls
            // through to the 500 answer below.
            if (usuario != null && usuario.catJurisdiccionId.HasValue)
            {
                lstCriaderos = criadero_Service.GetCriaderosByJurisdiccion(usuario.catJurisdiccionId.Value);
            }

            // An empty list is answered like a missing one: 500, with the requested id in the
            // message.
            if (lstCriaderos != null && lstCriaderos.Count() > 0)
            {
                numero = 200;
                mensaje = "Lista de criaderos";
                generica = new GenericResponse(numero, mensaje);
                return new CriaderoResponse(generica, lstCriaderos);
            }
            else
            {
                numero = 500;
                mensaje = "No se encontraron criaderos para el usuario: " + request.id;
                generica = new GenericResponse(numero, mensaje);
                return new CriaderoResponse(generica, null);
            }
        }

        public CriaderoResponse SetCriaderos(List<Criadero> criaderos, string token)
        {
            tblToken_Service tokenService = new tblToken_Service();

            // The checks run in this order: empty token, used token, missing list. So a used token
            // sent with no list is still reported as used.
            if (string.IsNullOrEmpty(token))
            {
                //El token esta vacio
                return new CriaderoResponse(new GenericResponse(500, "El token para guardar la información está vacio"), false);
            }
            // A token already used is answered with code 200 but a false flag, and the list is not
            // saved.
            if (!tokenService.EsTokenValido(token))
            {
                //El token ya fue utilizado
                return new CriaderoResponse(new GenericResponse(200, "El token para guardar la información ya fue utilizado"), false);
            }
            if (criaderos == null)
            {
                return new CriaderoResponse(new GenericResponse(500, "no se recibieron los datos correctamente"), false);
            }
            // The token is passed to the save together with the list; after a successful save the
            // tests find it marked used in tblToken.
            if (new catCriadero_Service().SaveCriaderos(criaderos, token))
            {
                return new CriaderoResponse(new GenericResponse(200, "Se guardaron los datos correctamente"), true);
            }
            return new CriaderoResponse(new GenericResponse(400, "No se guardaron los datos correctamente"), false);
        }

        /// <summary>
        /// Answers 200 with a false flag and a message saying that nothing was done.
        /// </summary>
        public CriaderoResponse SinCriaderos()
        {
            return new CriaderoResponse(new GenericResponse(200, "No se efectuó ninguna operación"), false);
        }
    }
}
