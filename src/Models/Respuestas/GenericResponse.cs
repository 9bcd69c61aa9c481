using System;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    /// <summary>
    /// Clase utilizada para construir el modelo que va a retornar cada metodo
    /// </summary>
    public class GenericResponse
    {
        /// <summary>
        /// Carries 200 or 500 inside the JSON body. The controllers shown never set the HTTP status
        /// from it.
        /// </summary>
        public int code { get; set; }
        public String message { get; set; }

        public GenericResponse(int code, string message)
        {
            this.code = code;
            this.message = message;
        }
    }
}
