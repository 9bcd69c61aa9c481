/*
 * Pairs a GenericResponse status with a list of Localidad objects. The constructor sets both
 * through their property setters.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class LocalidadResponse
    {
        private GenericResponse _genericResponse;
        private List<Localidad> _localidad;


        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // A null status writes a console message and is not stored, so the field stays
                // null when null is passed to the constructor.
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


        public List<Localidad> Response
        {
            get { return _localidad; }
            set
            {
                // The list is stored as passed; a null list stays null.
                _localidad = value;
            }
        }

        public LocalidadResponse(GenericResponse genericResponse, List<Localidad> response)
        {
            this.GenericResponse = genericResponse;
            this.Response = response;
        }
    }
}
