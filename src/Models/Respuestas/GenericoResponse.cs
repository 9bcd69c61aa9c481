/*
 * Pairs a GenericResponse status with a list of sp_Devuelve_DatosInicio_ByJurisdiccion_Result
 * rows. The list is stored as passed, including null.
 */
using EntidadesPaludismo;
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class GenericoResponse
    {
        private GenericResponse _genericResponse;
        private List<sp_Devuelve_DatosInicio_ByJurisdiccion_Result> _datos;

        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // A null status is not stored: the setter writes a console message and keeps the
                // previous value. When called from the constructor, that value is null.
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

        public List<sp_Devuelve_DatosInicio_ByJurisdiccion_Result> Response
        {
            get { return _datos; }
            set
            {
                _datos = value;
            }
        }

        /// <summary>
        /// The parameter shares the field's name _datos, but it goes through this.Response, whose
        /// setter writes the field, so the value is kept.
        /// </summary>
        public GenericoResponse(GenericResponse genericResponse, List<sp_Devuelve_DatosInicio_ByJurisdiccion_Result> _datos)
        {
            this.GenericResponse = genericResponse;
            this.Response = _datos;
        }
    }
}
