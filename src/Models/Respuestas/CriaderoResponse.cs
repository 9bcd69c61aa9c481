/*
 * Pairs a GenericResponse status with one of two payloads, a Criadero list or a saved flag, chosen
 * by which constructor is called. The payload that is not set keeps its default: a null list or
 * false.
 */
using EntidadesPaludismo.Modelos.Android.entomologico;
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models.Respuestas
{
    public class CriaderoResponse
    {
        private GenericResponse _genericResponse;
        private List<Criadero> _criadero;
        private bool _datosGuardados;

        public GenericResponse GenericResponse
        {
            get { return _genericResponse; }
            set
            {
                // A null status only writes a console message and leaves the field unchanged, so
                // passing null to either constructor leaves GenericResponse null.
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


        public List<Criadero> Response
        {
            get { return _criadero; }
            set
            {
                _criadero = value;
            }
        }

        /// <summary>
        /// Reports whether the data was stored. It stays false when the list constructor is used.
        /// </summary>
        public bool ResponseBack
        {
            get { return _datosGuardados; }
            set
            {
                _datosGuardados = value;
            }
        }

        public CriaderoResponse(GenericResponse genericResponse, List<Criadero> response)
        {
            this.GenericResponse = genericResponse;
            this.Response = response;
        }

        /// <summary>
        /// This constructor leaves Response null, so a reply built this way carries only the flag.
        /// </summary>
        public CriaderoResponse(GenericResponse genericResponse, bool datosGuardados)
        {
            this.GenericResponse = genericResponse;
            this.ResponseBack = datosGuardados;
        }
    }
}
