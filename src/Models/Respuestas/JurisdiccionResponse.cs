/*
 * Pairs a status code and message with a Jurisdiccion for serialization; the constructor also
 * accepts a null Jurisdiccion.
 */
using System;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class JurisdiccionResponse
    {
        private GenericResponse _genericResponse;
        private Jurisdiccion _jurisdiccion;
        /// <summary>
        /// Codigo de respuesta y mensaje
        /// </summary>
        public GenericResponse GenericResponse
        {
            get
            {
                return _genericResponse;
            }
            set
            {
                // A null value is not stored: the setter writes a console message and keeps the
                // earlier value, so a null passed to the constructor leaves GenericResponse null.
                if (value == null)
                {
                    Console.WriteLine("Agruege GenericResponse a LoginResponse");
                }
                else
                {
                    _genericResponse = value;
                }
            }
        }
        public Jurisdiccion Response
        {
            get
            {
                return _jurisdiccion;
            }
            set
            {
                _jurisdiccion = value;
            }
        }
        public JurisdiccionResponse(GenericResponse genericResponse, Jurisdiccion jurisdiccion)
        {
            this.GenericResponse = genericResponse;
            Response = jurisdiccion;
        }
    }
}
