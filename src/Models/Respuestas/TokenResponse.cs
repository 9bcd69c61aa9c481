/*
 * Pairs a GenericResponse status with a token string. TokenPresenter fills it with the same token
 * text in both its success and its failure reply.
 */
using System;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class TokenResponse
    {

        private GenericResponse _genericResponse;
        private string _token;

        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // A null status writes a console message and is not stored, so the field keeps its
                // earlier value, null at construction.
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


        public string Response
        {
            get { return _token; }
            set
            {
                _token = value;
            }
        }

        public TokenResponse(GenericResponse genericResponse, string response)
        {
            this.GenericResponse = genericResponse;
            this.Response = response;
        }

       
    }
}
