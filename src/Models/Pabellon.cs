/*
 * Holds the net survey for one address: the survey id, the address id, four counts, and an action
 * code. The counts are nets in use, nets delivered, damaged nets and people without a net.
 */
using System.Web;

namespace WSPaludismo.Models
{
    public class Pabellon
    {
        public string tblEncuestaPabellonesId { get; set; }
        public string catDomicilioCensoId { get; set; }
        /// <summary>
        /// Counts are plain ints, so an unset count reads as 0. Datos carries the same four figures
        /// as nullable ints.
        /// </summary>
        public int tblEncuestaPabellonesEnUso { get; set; }
        public int tblEncuestaPabellonesEntregados { get; set; }
        public int tblEncuestaPabellonesDanados { get; set; }
        public int tblEncuestaPabellonesPersonasSin { get; set; }
        public int accionEncuesta { get; set; }

        /// <summary>
        /// The constructor's count order is in use, delivered, damaged, people without. All four
        /// are ints, so a positional mix-up still compiles.
        /// </summary>
        public Pabellon(string tblEncuestaPabellonesId, string catDomicilioCensoId, int tblEncuestaPabellonesEnUso, int tblEncuestaPabellonesEntregados, int tblEncuestaPabellonesDanados, int tblEncuestaPabellonesPersonasSin, int accionEncuesta) {
            this.tblEncuestaPabellonesId = tblEncuestaPabellonesId;
            this.catDomicilioCensoId = catDomicilioCensoId;
            this.tblEncuestaPabellonesEnUso = tblEncuestaPabellonesEnUso;
            this.tblEncuestaPabellonesEntregados = tblEncuestaPabellonesEntregados;
            this.tblEncuestaPabellonesDanados = tblEncuestaPabellonesDanados;
            this.tblEncuestaPabellonesPersonasSin = tblEncuestaPabellonesPersonasSin;
            this.accionEncuesta = accionEncuesta;
        }
    }
}
