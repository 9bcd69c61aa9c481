/*
 * Wraps a batch of address packages with a token. Each PaqueteDomicilio holds a list of Datos
 * rows, so the request is a list of lists.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models
{
    public class DomiciliosRequest
    {
        public List<PaqueteDomicilio> paqueteDomicilios { get; set; }
        public String token { get; set; }

        public DomiciliosRequest(List<PaqueteDomicilio> paqueteDomicilios, String token) {
            this.paqueteDomicilios = paqueteDomicilios;
            this.token = token;
        }
    }
}
namespace WSPaludismo.Models {
    /// <summary>
    /// Has no constructor of its own, so it gets the default parameterless one, and its list stays
    /// null until set.
    /// </summary>
    public class PaqueteDomicilio
    {
        public List<Datos> domicilio { get; set; }
    }
}
