/*
 * Holds a date split into year, day and month. The constructor takes year, day, month, not year,
 * month, day.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class FechaRequest
    {
        public int anio { get; set; }
        public int dia { get; set; }
        public int mes { get; set; }

        public FechaRequest(int anio, int dia, int mes) {
            this.anio = anio;
            this.dia = dia;
            this.mes = mes;
        }
    }
}
