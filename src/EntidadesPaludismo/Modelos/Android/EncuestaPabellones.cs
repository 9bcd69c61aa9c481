/*
 * Plain data shape for one domicilio's pabellones survey counts, filled from catDomicilioCenso.
 * Every count is nullable, so a stored null stays null rather than becoming 0.
 */
namespace EntidadesPaludismo.Modelos.Android
{
    public class EncuestaPabellones
    {
        public int catDomicilioCensoId { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesEntregados { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesEnUso { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesDanados { get; set; }
        public int? catDomicilioCensoEncuestaPabellonesPersonasSin { get; set; }
    }
}
