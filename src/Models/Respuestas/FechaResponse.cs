/*
 * Pairs a GenericResponse status with the Censo reported as available. That Censo is stored as
 * passed and may be null.
 */
using System;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class FechaResponse
    {
        private GenericResponse _genericResponse;
        private Censo _censoDisponible;

        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // A null status is dropped after a console message, so the field keeps its earlier
                // value, null at construction.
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

        public Censo CensoDisponible
        {
            get { return _censoDisponible; }
            set
            {
                _censoDisponible = value;
            }
        }

        /// <summary>
        /// The Censo parameter is named fecha but is stored in CensoDisponible.
        /// </summary>
        public FechaResponse(GenericResponse genericoResponse, Censo fecha)
        {
            this.GenericResponse = genericoResponse;
            this.CensoDisponible = fecha;
        }
    }
}
