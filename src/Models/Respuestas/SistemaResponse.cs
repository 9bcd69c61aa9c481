/*
 * Pairs a GenericResponse status with a list of Sistema entities. SistemaPresenter builds it with
 * null on its 500 paths and with the found list on its 200 path.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class SistemaResponse
    {
        private GenericResponse _genericResponse;
        private List<EntidadesPaludismo.Modelos.Android.entomologico.Sistema> _sistema;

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


        public List<EntidadesPaludismo.Modelos.Android.entomologico.Sistema> Response
        {
            get { return _sistema; }
            set
            {
                // Stores the list as passed, so a 500 reply from SistemaPresenter carries a null
                // Response.
                _sistema = value;
            }
        }

        public SistemaResponse(GenericResponse genericResponse, List<EntidadesPaludismo.Modelos.Android.entomologico.Sistema> response)
        {
            this.GenericResponse = genericResponse;
            this.Response = response;
        }
    }
}
