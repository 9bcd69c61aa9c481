/*
 * Pairs a GenericResponse status with a list of Municipio objects. The constructor sets both
 * through their property setters.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class MunicipioResponse
    {
        private GenericResponse _genericResponse;
        private List<Models.Municipio> _municipio;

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
        

        public List<Models.Municipio> Response
        {
            get { return _municipio; }
            set
            {
                // The list is stored as passed with no null or empty check.
                _municipio = value;
            }
        }

        public MunicipioResponse(GenericResponse genericResponse, List<Municipio> response)
        {
            this.GenericResponse = genericResponse;
            this.Response = response;
        }

    }
}
