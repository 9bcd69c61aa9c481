/*
 * Holds a census id, folio, year and start and end dates. Unlike Censo, the dates are
 * non-nullable, so every instance carries both.
 */
using System;
using System.Web;

namespace WSPaludismo.Models
{
    public class ValidaFecha
    {
        public int tblCensoId { get; set; }
        public DateTime tblCensoFechaInicio { get; set; }
        public DateTime tblCensoFechaFin { get; set; }
        public int tblCensoAnio { get; set; }
        public string tblCensoFolio { get; set; }

        /// <summary>
        /// The constructor order is id, start, end, year, folio, which differs from Censo's order
        /// of id, folio, start, end, year.
        /// </summary>
        public ValidaFecha(int tblCensoId, DateTime fechaInicio, DateTime fechaFin, int anio, string folio) {
            this.tblCensoId = tblCensoId;
            this.tblCensoFechaInicio = fechaInicio;
            this.tblCensoFechaFin = fechaFin;
            this.tblCensoAnio = anio;
            this.tblCensoFolio = folio;
        }
    }
}
