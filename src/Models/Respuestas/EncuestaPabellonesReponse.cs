/*
 * Pairs a GenericResponse status with a list of EncuestaPabellones entities. The constructor
 * assigns both through the properties.
 */
using EntidadesPaludismo.Modelos.Android;
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class EncuestaPabellonesReponse
    {
        private GenericResponse _genericResponse;
        private List<EncuestaPabellones> _datos;

        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // A null status writes a console message and is dropped, so the field stays at its
                // earlier value, null at construction.
                if (value == null)
                {
                    Console.WriteLine("Agruege GenericResponse a GenericoResponse");
                }
                else
                {
                    _genericResponse = value;
                }
            }
        }

        public List<EncuestaPabellones> Response
        {
            get { return _datos; }
            set
            {
                _datos = value;
            }
        }

        /// <summary>
        /// The parameter shares the field's name _datos, but it is stored through this.Response,
        /// and the property setter writes the field.
        /// </summary>
        public EncuestaPabellonesReponse(GenericResponse genericResponse, List<EncuestaPabellones> _datos)
        {
            this.GenericResponse = genericResponse;
            this.Response = _datos;
        }
    }
}
