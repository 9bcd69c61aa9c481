/*
 * Pairs a GenericResponse status with a single flag that reports whether census data was saved.
 */
using System;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class DatosCensoResponse
    {
        private GenericResponse _genericResponse;
        private bool _datosGuardados;

        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // Null is not stored: the setter writes a console message instead, and the earlier
                // value remains, which is null when called from the constructor.
                if (value == null)
                {
                    Console.WriteLine("Agruege GenericResponse a CensoResponse");
                }
                else
                {
                    _genericResponse = value;
                }
            }
        }


        public bool Response
        {
            get { return _datosGuardados; }
            set
            {
                _datosGuardados = value;
            }
        }

        /// <summary>
        /// Both values pass through the property setters, so the null rule above also applies here.
        /// </summary>
        public DatosCensoResponse(GenericResponse genericResponse, bool datosGuardados)
        {
            this.GenericResponse = genericResponse;
            this.Response = datosGuardados;
        }
    }
}
