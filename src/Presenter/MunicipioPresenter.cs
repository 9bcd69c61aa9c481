/*
 * Lists the municipalities of the jurisdiction a user belongs to. getMunicipios parses the request
 * id as a user id and looks up that user's catJurisdiccionId through the user service. It then
 * fetches that jurisdiction's municipalities and maps them to Municipio models with
 * parseToMunicipioModel. An unparsable id, an unknown user or a null municipality list yields a
 * 500 response with null data.
 */
using EntidadesPaludismo;
using System;
using System.Collections.Generic;
using System.Web;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class MunicipioPresenter
    {
        public MunicipioResponse getMunicipios(JurisdiccionRequest jurisdiccion){
            MunicipioResponse resultado;
            GenericResponse response;
            int idUsuario;
            // The request's id field is parsed as a user id, not a jurisdiction id. For example,
            // "7" selects user 7, and that user's jurisdiction decides which list comes back.
            if (jurisdiccion == null || !Int32.TryParse(jurisdiccion.id, out idUsuario))
            {
                int codigo = 500;
                string error = "catJurisdiccionId null";
                response = new GenericResponse(codigo, error);
                resultado = new MunicipioResponse(response, null);
            }
            else
            {
                BL.objetosBL.Android_App.ubicacion.catMunicipio_Service servicioMunicipio = new BL.objetosBL.Android_App.ubicacion.catMunicipio_Service();
                BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service servicioUsuario = new BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service();
                // Through the null-conditional, an unknown user gives a null jurisdiction id,
                // which skips the municipality query and falls into the not-found branch below.
                var catJurisdiccionId = servicioUsuario.GetUsuarioById(idUsuario)?.catJurisdiccionId;
                var municipios = catJurisdiccionId.HasValue ? servicioMunicipio.GetMunicipiosByJurisdiccion(catJurisdiccionId.Value) : null;

                if (municipios == null)
                {
                    int codigo = 500;
                    string error = "Municipios no encontrados";
                    response = new GenericResponse(codigo, error);
                    resultado = new MunicipioResponse(response, null);
                }
                else
                {
                    int codigo = 200;
                    string error = "Jurisdicciones encontradas";
                    response = new GenericResponse(codigo, error);
                    resultado = new MunicipioResponse(response,parseToMunicipioModel(municipios));
                }
            }
            return resultado;
        }

        /// <summary>
        /// Copies each catalog row, in order, into a new list. An empty input gives an empty list,
        /// which still reaches the caller as a 200 response.
        /// </summary>
        public List<Municipio> parseToMunicipioModel(List<catMunicipio> municipios)
        {
            List<Municipio> municipiosModel = new List<Municipio>();
            for (int i = 0; i < municipios.Count; i++)
            {
                catMunicipio mun = municipios[i];
                Municipio m = new Municipio(mun.catMunicipioId, 
                                            mun.catMunicipioClave, 
                                            mun.catMunicipioClaveCompuesta, 
                                            mun.catMunicipionNombre,
                                            mun.catEstadoId);
                municipiosModel.Add(m);
            }
            return municipiosModel;
        }
    }
}
