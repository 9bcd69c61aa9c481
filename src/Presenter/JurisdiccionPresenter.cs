/*
 * Answers a jurisdiction lookup by numeric id: getJurisdiccion checks and parses the request id,
 * fetches the record through the catalog service, and wraps a status code, message and model in a
 * JurisdiccionResponse. Found records pass through ConvierteDynamicToJurisdiccion, which trims the
 * text fields before building the model.
 */
using EntidadesPaludismo;
using System;
using System.Web;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class JurisdiccionPresenter
    {

        public JurisdiccionResponse getJurisdiccion(JurisdiccionRequest jurisdiccion)
        {
            JurisdiccionResponse resultado;
            GenericResponse response;
            int idJurisdiccion;
            // Int32.TryParse with default styles accepts surrounding whitespace, so " 12 " becomes
            // 12, while "12.5" or "abc" fail and take the same 500 branch as a null request.
            if (jurisdiccion == null || !Int32.TryParse(jurisdiccion.id, out idJurisdiccion))
            {
                int codigo = 500;
                string error = "catJurisdiccionId null";
                response = new GenericResponse(codigo, error);
                resultado = new JurisdiccionResponse(response, null);
            }
            else
            {
                BL.objetosBL.Android_App.ubicacion.catJurisdiccion_Service servicioJurisdiccion = new BL.objetosBL.Android_App.ubicacion.catJurisdiccion_Service();

                var dynamicJuris = servicioJurisdiccion.GetJurisdiccionById(idJurisdiccion);

                if (dynamicJuris == null)
                {
                    int codigo = 500;
                    string error = "Jurisdicciones no encontradas";
                    response = new GenericResponse(codigo, error);
                    // dynamicJuris is null on this branch, so the response carries no data.
                    resultado = new JurisdiccionResponse(response, dynamicJuris);
                }
                else
                {
                    int codigo = 200;
                    string error = "Jurisdicciones encontradas";
                    response = new GenericResponse(codigo, error);
                    resultado = new JurisdiccionResponse(response, 
                        ConvierteDynamicToJurisdiccion(dynamicJuris));
                }
            }
            return resultado;
        }

        private WSPaludismo.Models.Jurisdiccion ConvierteDynamicToJurisdiccion(dynamic dynamicJuris)
        {
            // The dynamic value is converted to catJurisdiccion at run time, and the clave, clave
            // compuesta and nombre fields must be non-null because each one is trimmed.
            EntidadesPaludismo.catJurisdiccion juris = dynamicJuris;
            var jurisModel = new WSPaludismo.Models.Jurisdiccion(juris.catJurisdiccionId, juris.catJurisdiccionClave.Trim(), juris.catJurisdiccionClaveCompuesta.Trim(), juris.catJurisdiccionNombre.Trim());
            return jurisModel;
        }
    }
}
