/*
 * Carries one date as an unparsed string, which the constructor stores as given.
 */
using System;
using System.Web;

namespace WSPaludismo.Models
{
    public class CensoRequest
    {
        public String fecha { get; set; }

        public CensoRequest(String fecha) {
            this.fecha = fecha;
        }
    }
}
