/*
 * Flattens one census row into a single object: its jurisdiction, municipality and locality, its
 * census, the address with coordinates and audit fields, and one person at that address with sex
 * data. It also carries two action codes and four net survey counts. Each row pairs one person
 * with one address, so an address with several people needs several rows, which PaqueteDomicilio
 * collects into a list. Values are set either all at once through the long constructor or one by
 * one after the empty constructor.
 */
using System;
using System.Web;

namespace WSPaludismo.Models
{
    public class Datos
    {
		/// <summary>
		/// The jurisdiction, municipality and locality fields repeat the shapes of Jurisdiccion,
		/// Municipio and Localidad, including the catMunicipionNombre spelling.
		/// </summary>
		public int catJurisdiccionId { get; set; }
		public string catJurisdiccionClave { get; set; }
		public string catJurisdiccionClaveCompuesta { get; set; }
		public string catJurisdiccionNombre { get; set; }
		public int catMunicipioId { get; set; }
		public string catMunicipioClave { get; set; }
		public string catMunicipioClaveCompuesta { get; set; }
		public string catMunicipionNombre { get; set; }
		public int catEstadoId { get; set; }
		public int catLocalidadId { get; set; }
		public string catLocalidadClave { get; set; }
		public string catLocalidadClaveCompuesta { get; set; }
		public string catLocalidadNombre { get; set; }
		/// <summary>
		/// The census fields mirror Censo, and both dates are nullable here too.
		/// </summary>
		public int tblCensoId { get; set; }
		public DateTime? tblCensoFechaFin { get; set; }
		public DateTime? tblCensoFechaInicio { get; set; }
		public int tblCensoAnio { get; set; }
		public string tblCensoFolio { get; set; }
		public int DomicilioId { get; set; }
		public string DomicilioNumeroCENEP { get; set; }
		public string DomicilioFolioINSP { get; set; }
		/// <summary>
		/// Latitude and longitude are strings, so no numeric format or range is checked.
		/// </summary>
		public string DomicilioLatitud { get; set; }
		public string DomicilioLongitud { get; set; }
		public string catDomicilioCensoCalle { get; set; }
		public string DomicilioNumeroExterior { get; set; }
		public string DomicilioNumeroInterior { get; set; }
		public string DomicilioReferencia { get; set; }
		/// <summary>
		/// Audit user ids and dates are nullable, so a row may carry no registering or updating
		/// user or date.
		/// </summary>
		public int? DomicilioUsuarioRegistro { get; set; }
		public int? DomicilioUsuarioActualizacion { get; set; }
		public DateTime? DomicilioFechaRegistro { get; set; }
		public DateTime? DomicilioFechaActualizacion { get; set; }
		/// <summary>
		/// The two role flags are non-nullable bools, so an unset flag reads false rather than
		/// unknown.
		/// </summary>
		public bool relDomicilioPersonaCensoEsJefe { get; set; }
		public bool relDomicilioPersonaCensoEsResidente { get; set; }
		public int PersonaId { get; set; }
		public string PersonaPaterno { get; set; }
		public string PersonaMaterno { get; set; }
		public string PersonaNombre { get; set; }
		public DateTime? PersonaFechaNacimiento { get; set; }
		/// <summary>
		/// Bed number and malaria history are nullable, which keeps an absent value apart from 0 or
		/// false.
		/// </summary>
		public int? PersonaNumeroCama { get; set; }
		public bool? PersonaAntecedentePaludismo { get; set; }
		public int? PersonaUsuarioRegistro { get; set; }
		public int? PersonaUsuarioActualizacion { get; set; }
		public DateTime? PersonaFechaRegistro { get; set; }
		public DateTime? PersonaFechaActualizacion { get; set; }
		public int catSexoId { get; set; }
		public string catSexoDescripcion { get; set; }
		public int catSexoIdentificador { get; set; }
		/// <summary>
		/// Action codes for the person and the address are plain ints with no range check. This
		/// class gives them no meaning.
		/// </summary>
		public int accionPersona { get; set; }
		public int accionDomicilio { get; set; }

		/// <summary>
		/// The four net counts are nullable, unlike the int counts in Pabellon, so a missing figure
		/// stays null instead of becoming 0.
		/// </summary>
		public int? catDomicilioCensoEncuestaPabellonesEntregados { get; set; }

		public int? catDomicilioCensoEncuestaPabellonesEnUso { get; set; }

		public int? catDomicilioCensoEncuestaPabellonesDanados { get; set; }

		public int? catDomicilioCensoEncuestaPabellonesPersonasSin { get; set; }

		/// <summary>
		/// Parameters follow declaration order except that tblCensoFechaFin comes before
		/// tblCensoFechaInicio. Both are DateTime?, so swapped positional arguments still compile
		/// and silently exchange the dates; callers must keep this order.
		/// </summary>
		public Datos(int catJurisdiccionId, string catJurisdiccionClave, string catJurisdiccionClaveCompuesta, string catJurisdiccionNombre, int catMunicipioId, string catMunicipioClave, string catMunicipioClaveCompuesta, string catMunicipionNombre, int catEstadoId, int catLocalidadId, string catLocalidadClave, string catLocalidadClaveCompuesta, string catLocalidadNombre, int tblCensoId, DateTime? tblCensoFechaFin, DateTime? tblCensoFechaInicio, int tblCensoAnio, string tblCensoFolio, int domicilioId, string domicilioNumeroCENEP, string domicilioFolioINSP, string domicilioLatitud, string domicilioLongitud, string catDomicilioCensoCalle, string domicilioNumeroExterior, string domicilioNumeroInterior, string domicilioReferencia, int? domicilioUsuarioRegistro, int? domicilioUsuarioActualizacion, DateTime? domicilioFechaRegistro, DateTime? domicilioFechaActualizacion, bool relDomicilioPersonaCensoEsJefe, bool relDomicilioPersonaCensoEsResidente, int personaId, string personaPaterno, string personaMaterno, string personaNombre, DateTime? personaFechaNacimiento, int? personaNumeroCama, bool? personaAntecedentePaludismo, int? personaUsuarioRegistro, int? personaUsuarioActualizacion, DateTime? personaFechaRegistro, DateTime? personaFechaActualizacion, int catSexoId, string catSexoDescripcion, int catSexoIdentificador, int accionPersona, int accionDomicilio, int? catDomicilioCensoEncuestaPabellonesEntregados, int? catDomicilioCensoEncuestaPabellonesEnUso, int? catDomicilioCensoEncuestaPabellonesDanados, int? catDomicilioCensoEncuestaPabellonesPersonasSin) {
			this.catJurisdiccionId = catJurisdiccionId;
			this.catJurisdiccionClave = catJurisdiccionClave;
			this.catJurisdiccionClaveCompuesta = catJurisdiccionClaveCompuesta;
			this.catJurisdiccionNombre = catJurisdiccionNombre;
			this.catMunicipioId = catMunicipioId;
			this.catMunicipioClave = catMunicipioClave;
			this.catMunicipioClaveCompuesta = catMunicipioClaveCompuesta;
			this.catMunicipionNombre = catMunicipionNombre;
			this.catEstadoId = catEstadoId;
			this.catLocalidadId = catLocalidadId;
			this.catLocalidadClave = catLocalidadClave;
			this.catLocalidadClaveCompuesta = catLocalidadClaveCompuesta;
			this.catLocalidadNombre = catLocalidadNombre;
			this.tblCensoId = tblCensoId;
			this.tblCensoFechaFin = tblCensoFechaFin;
			this.tblCensoFechaInicio = tblCensoFechaInicio;
			this.tblCensoAnio = tblCensoAnio;
			this.tblCensoFolio = tblCensoFolio;
			this.DomicilioId = domicilioId;
			this.DomicilioNumeroCENEP = domicilioNumeroCENEP;
			this.DomicilioFolioINSP = domicilioFolioINSP;
			this.DomicilioLatitud = domicilioLatitud;
			this.DomicilioLongitud = domicilioLongitud;
			this.catDomicilioCensoCalle = catDomicilioCensoCalle;
			this.DomicilioNumeroExterior = domicilioNumeroExterior;
			this.DomicilioNumeroInterior = domicilioNumeroInterior;
			this.DomicilioReferencia = domicilioReferencia;
			this.DomicilioUsuarioRegistro = domicilioUsuarioRegistro;
			this.DomicilioUsuarioActualizacion = domicilioUsuarioActualizacion;
			this.DomicilioFechaRegistro = domicilioFechaRegistro;
			this.DomicilioFechaActualizacion = domicilioFechaActualizacion;
			this.relDomicilioPersonaCensoEsJefe = relDomicilioPersonaCensoEsJefe;
			this.relDomicilioPersonaCensoEsResidente = relDomicilioPersonaCensoEsResidente;
			this.PersonaId = personaId;
			this.PersonaPaterno = personaPaterno;
			this.PersonaMaterno = personaMaterno;
			this.PersonaNombre = personaNombre;
			this.PersonaFechaNacimiento = personaFechaNacimiento;
			this.PersonaNumeroCama = personaNumeroCama;
			this.PersonaAntecedentePaludismo = personaAntecedentePaludismo;
			this.PersonaUsuarioRegistro = personaUsuarioRegistro;
			this.PersonaUsuarioActualizacion = personaUsuarioActualizacion;
			this.PersonaFechaRegistro = personaFechaRegistro;
			this.PersonaFechaActualizacion = personaFechaActualizacion;
			this.catSexoId = catSexoId;
			this.catSexoDescripcion = catSexoDescripcion;
			this.catSexoIdentificador = catSexoIdentificador;
			this.accionPersona = accionPersona;
			this.accionDomicilio = accionDomicilio;
			// The net counts are assigned in a different order from the parameter list, but each
			// one still lands in its matching property.
			this.catDomicilioCensoEncuestaPabellonesDanados = catDomicilioCensoEncuestaPabellonesDanados;
			this.catDomicilioCensoEncuestaPabellonesEntregados = catDomicilioCensoEncuestaPabellonesEntregados;
			this.catDomicilioCensoEncuestaPabellonesEnUso = catDomicilioCensoEncuestaPabellonesEnUso;
			this.catDomicilioCensoEncuestaPabellonesPersonasSin = catDomicilioCensoEncuestaPabellonesPersonasSin;
		}

		/// <summary>
		/// With the empty constructor, ints start at 0, bools at false, and nullable and string
		/// fields at null.
		/// </summary>
		public Datos() { }
	}
}
