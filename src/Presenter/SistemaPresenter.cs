/*
 * Looks up the systems for a user. It parses the request id, loads that user, and, if the user has
 * a jurisdiction, fetches that jurisdiction's systems. It wraps the result in a SistemaResponse:
 * 200 with the list when the list is non-empty, otherwise 500 with a null list. Every return path
 * builds a fresh GenericResponse with its code and message.
 */
using BL.objetosBL.Android_App.entomologico;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class SistemaPresenter
    {
        public SistemaResponse GetSistemas(Models.JurisdiccionRequest request)
        {
            var mensaje = "";
            Models.Respuestas.GenericResponse generica;
            int numero = 0;
            int idUsuario;

            // A null request, or an id that is not a whole number such as "abc", ends here with
            // 500 before either service is created.
            if (request == null || !Int32.TryParse(request.id, out idUsuario))
            {
                numero = 500;
                mensaje = "no se recibieron los datos correctamente";
                generica = new Models.Respuestas.GenericResponse(numero, mensaje);
                return new Models.Respuestas.SistemaResponse(generica, null);
            }

            catSistema_Service sistema_Service = new catSistema_Service();
            BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service usuarioService = new BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service();

            var usuario = usuarioService.GetUsuarioById(idUsuario);

            List<EntidadesPaludismo.Modelos.Android.entomologico.Sistema> lstSistemas = null;

            // A missing user, or one without a jurisdiction, leaves lstSistemas null, and that
            // falls through to the 500 branch below.
            if (usuario != null)
            {
                if (usuario.catJurisdiccionId.HasValue)
                {
                    lstSistemas = sistema_Service.GetSistemasByJurisdiccion(usuario.catJurisdiccionId.Value);
                }
            }

           

            // An empty list is treated like null. For example, id "7" whose jurisdiction has no
            // systems gets 500, with "7" appended to the message.
            if (lstSistemas != null && lstSistemas.Count() > 0)
            {
                numero = 200;
                mensaje = "Lista de sistemas";
                generica = new Models.Respuestas.GenericResponse(numero, mensaje);
                return new Models.Respuestas.SistemaResponse(generica, lstSistemas);
            }
            else
            {
                numero = 500;
                mensaje = "No se encontraron sistemas para el usuario: " + request.id;
                generica = new Models.Respuestas.GenericResponse(numero, mensaje);
                return new Models.Respuestas.SistemaResponse(generica, null);
            }
        }
    }
}
