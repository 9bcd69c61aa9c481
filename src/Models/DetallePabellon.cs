/*
 * Describes one net entry of a survey: its id and folio, flags for delivered, installed and good
 * condition, two of them with dates, the survey it belongs to, and an action code.
 */
namespace WSPaludismo.Models
{
    public class DetallePabellon
    {
        /// <summary>
        /// Ids here are strings rather than ints, so this class leaves any numeric form to the
        /// caller.
        /// </summary>
        public string catPabellonEncuestaId { get; set; }

        public string catPabellonEncuestaFolio { get; set; }

        public bool catPabellonEncuestaEntregado { get; set; }

        /// <summary>
        /// Dates are plain strings rather than DateTime, so no format is enforced. A date is stored
        /// as given even when its matching flag is false.
        /// </summary>
        public string catPabellonEncuestaFechaEntregado { get; set; }

        public bool catPabellonEncuestaInstalado { get; set; }

        public string catPabellonEncuestaFechaInstalado { get; set; }

        public bool catPabellonEncuestaBuenEstado { get; set; }

        /// <summary>
        /// Links this entry to a survey through the same string field that Pabellon uses as its own
        /// id.
        /// </summary>
        public string tblEncuestaPabellonesId { get; set; }

        /// <summary>
        /// An int code kept with the record; this class gives it no meaning and no range check.
        /// </summary>
        public int accionPabellon { get; set; }

        public DetallePabellon(string catPabellonEncuestaId, string catPabellonEncuestaFolio, bool catPabellonEncuestaEntregado, string catPabellonEncuestaFechaEntregado, bool catPabellonEncuestaInstalado, string catPabellonEncuestaFechaInstalado, bool catPabellonEncuestaBuenEstado, string tblEncuestaPabellonesId, int accionPabellon)
        {
            this.catPabellonEncuestaId = catPabellonEncuestaId;
            this.catPabellonEncuestaFolio = catPabellonEncuestaFolio;
            this.catPabellonEncuestaEntregado = catPabellonEncuestaEntregado;
            this.catPabellonEncuestaFechaEntregado = catPabellonEncuestaFechaEntregado;
            this.catPabellonEncuestaInstalado = catPabellonEncuestaInstalado;
            this.catPabellonEncuestaFechaInstalado = catPabellonEncuestaFechaInstalado;
            this.catPabellonEncuestaBuenEstado = catPabellonEncuestaBuenEstado;
            this.tblEncuestaPabellonesId = tblEncuestaPabellonesId;
            this.accionPabellon = accionPabellon;
        }
    }
}
