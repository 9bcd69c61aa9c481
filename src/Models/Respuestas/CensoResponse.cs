/*
 * Pairs a GenericResponse status with one Censo payload. The constructor sets both through their
 * property setters.
 */
using System;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class CensoResponse
    { 
        private GenericResponse _genericResponse;
        private Censo _censo;

        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // A null status is not stored: the setter writes a console message and the field
                // keeps its previous value. When called from the constructor, that previous value
                // is null.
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


        public Censo Response
        {
            get { return _censo; }
            set
            {
                // The Censo is stored as passed, including null.
                _censo = value;
            }
        }

        public CensoResponse(GenericResponse genericResponse, Censo censo)
        {
            this.GenericResponse = genericResponse;
            this.Response = censo;
        }
    }
}
