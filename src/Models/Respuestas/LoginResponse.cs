/*
 * Pairs a status code and message with an untyped user object, which Newtonsoft serializes using
 * its runtime type.
 */
using System;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class LoginResponse
    {
        /// <summary>
        /// Codigo de respuesta y mensaje
        /// </summary>
        private GenericResponse _genericResponse;
        public GenericResponse GenericResponse
        {
            get
            {
                return _genericResponse;
            }
            set
            {
                // A null value is ignored after a console message and the previous value is kept,
                // so a null from the constructor leaves the property null.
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
        private Object user;
        public Object Response
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }
        public LoginResponse(GenericResponse genericResponse, Object user)
        {
            this.GenericResponse = genericResponse;
            Response = user;
        }
    }
}
