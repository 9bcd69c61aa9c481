/*
 * Holds one census record: an id, a folio, an optional start and end date, and a year. One
 * constructor copies each argument straight into its property.
 */
using System;
using System.Web;

namespace WSPaludismo.Models
{
    public class Censo
    {
        public int tblCensoId { get; set; }
        public string tblCensoFolio { get; set; }
        /// <summary>
        /// Both dates are nullable, so a census can carry no start or end date.
        /// </summary>
        public DateTime? tblCensoFechaInicio { get; set; }
        public DateTime? tblCensoFechaFin { get; set; }
        public int tblCensoAnio { get; set; }

        public Censo(int id, string folio, DateTime? fechaInicio, DateTime? fechaFinal, int anio) {
            this.tblCensoId = id;
            this.tblCensoFolio = folio;
            this.tblCensoFechaInicio = fechaInicio;
            this.tblCensoFechaFin = fechaFinal;
            this.tblCensoAnio = anio;
        }
    }
}
