/*
 * Finds the localities in a user's jurisdiction and returns them in a LocalidadResponse with a
 * status code and message. getLocalidades parses the user id, looks up that user, takes its
 * jurisdiction id and fetches that jurisdiction's localities. It then hands them to
 * parseToLocalidadModel, which copies each entity into a Localidad model.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;
using WSPaludismo.Presenter;

namespace WSPaludismo.Controllers
{
    /// <summary>
    /// Clase presenter para obtener los registros de localidad
    /// </summary>
    public class LocalidadPresenter
    {
        /// <summary>
        /// Método que trae las localidades de una jurisdicción
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public Models.Respuestas.LocalidadResponse getLocalidades(JurisdiccionRequest request)
        {
            String mensaje = "";
            Models.Respuestas.GenericResponse genericResponse;
            int codigo = 0;
            int idUsuario;
            // The id arrives as text; a null request or an id such as "abc" returns code 500
            // before any service is created.
            if (request == null || !int.TryParse(request.id, out idUsuario))
            {
                codigo = 500;
                mensaje = "no se recibieron los datos correctamente";
                genericResponse = new GenericResponse(codigo, mensaje);
                return  new LocalidadResponse(genericResponse, null);
            }
            else
            {
                BL.objetosBL.Android_App.ubicacion.catLocalidad_Service serviceLocalidad = new BL.objetosBL.Android_App.ubicacion.catLocalidad_Service();
                BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service serviceUsuario = new BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service();
                // A missing user, or a user with no jurisdiction, leaves jur null, which makes
                // localidades null below; for example, user 12 in jurisdiction 3 leads to a query
                // for the localities of jurisdiction 3.
                int? jur = serviceUsuario.GetUsuarioById(idUsuario)?.catJurisdiccionId;
                var localidades = jur.HasValue ? serviceLocalidad.GetLocalidadesByJurisdiccion(jur.Value) : null;
                // Only null counts as not found, so an empty list still returns code 200 together
                // with that empty list.
                if (localidades != null)
                {
                    List<WSPaludismo.Models.Localidad> localidadesObtenidas = parseToLocalidadModel(localidades);
                    codigo = 200;
                    mensaje = "Lista de localidades";
                    genericResponse = new GenericResponse(codigo, mensaje);
                    return new LocalidadResponse(genericResponse,localidadesObtenidas);
                }
                else
                {
                    codigo = 500;
                    // The message appends the id exactly as it was received in the request.
                    mensaje = "No se encontraron localidades para la jurisdicción: " + request.id;
                    genericResponse = new Models.Respuestas.GenericResponse(codigo, mensaje);
                    return new LocalidadResponse(genericResponse, null);
                }
            }
        }
        /// <summary>
        /// Método que parsea el query generico en una lista
        /// </summary>
        /// <param name="localidades"></param>
        /// <returns></returns>
        public List<WSPaludismo.Models.Localidad> parseToLocalidadModel(List<EntidadesPaludismo.catLocalidad> localidades)
        {
            List<WSPaludismo.Models.Localidad> listaLocalidades = new List<WSPaludismo.Models.Localidad>();
            // The index loop keeps the models in the same order as the entities; a null entry in
            // the list would throw when its fields are read below.
            for (int i = 0; i < localidades.Count; i++)
            {
                EntidadesPaludismo.catLocalidad localidad = localidades[i];
                WSPaludismo.Models.Localidad localidadModel = new WSPaludismo.Models.Localidad(localidad.catLocalidadId,localidad.catLocalidadClave,localidad.catLocalidadClaveCompuesta,localidad.catLocalidadNombre,localidad.catMunicipioId,localidad.catLocalidadEstatus,localidad.catFuenteLocalidadId,localidad.catTipoLocalidadId);
                listaLocalidades.Add(localidadModel);
            }
            return listaLocalidades;
        }
    }
}
