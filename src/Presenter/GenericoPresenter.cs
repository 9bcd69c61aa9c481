/*
 * Turns a user id or a date from a request into a response that pairs a status code and message
 * with data from business-layer services. Each lookup method checks or parses its input, creates
 * the services it needs, and queries them. It returns code 500 with a message on bad input or no
 * data, and code 200 with the data otherwise. No state is kept between calls. When the censo
 * lookup finds nothing, it can still return a one-row placeholder with code 500, built from the
 * user's jurisdicción and today's censo.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class GenericoPresenter
    {
        /// <summary>
        /// Returns the user's initial censo data, or a placeholder row when there is none.
        /// int.TryParse fails on null, non-numeric or out-of-range text, so "12" gives user 12, but
        /// "abc" or null gives code 500, "id es null" and a null list.
        /// </summary>
        public GenericoResponse getListaCensoswithIdUser(String id)
        {
            BL.objetosBL.Android_App.generico.Generico service = new BL.objetosBL.Android_App.generico.Generico();
            String message = "";
            int codigo = 0;
            int idUser;
            if (!int.TryParse(id, out idUser))
            {
                message = "id es null";
                codigo = 500;
                GenericResponse resp = new GenericResponse(codigo, message);
                return new GenericoResponse(resp,null);
            }
            else
            {

                var info = service.GetDatosInicioByUsuarioId(idUser);
                // A null result and an empty list both lead to the placeholder branch. Only a list
                // with at least one row reaches the 200 branch.
                if (info == null || info.Count == 0)
                {
                    BL.objetosBL.Android_App.censo.tblCenso_Service serviceCenso = new BL.objetosBL.Android_App.censo.tblCenso_Service();
                    BL.objetosBL.seguridad.catUsuario_Service serviceUsuario = new BL.objetosBL.seguridad.catUsuario_Service();

                    EntidadesPaludismo.catUsuario actualUser = serviceUsuario.GetUsuarioById(idUser);
                    // The null-conditional access means a missing user gives a null jurisdicción
                    // instead of throwing. That case returns early at the next check, so the later
                    // reads of actualUser only run for an existing user.
                    EntidadesPaludismo.catJurisdiccion jurisdiccion = actualUser?.catJurisdiccion;
                    // Looks up the censo for today's date. It may be null; the censo fields below
                    // then fall back to 0 or null through ?. and ??.
                    EntidadesPaludismo.tblCenso censo = serviceCenso.GetCensoByFechaE(DateTime.Today);

                    message = "no existen censos";
                    codigo = 500;
                    if (jurisdiccion == null)
                    {
                        return new GenericoResponse(new GenericResponse(codigo, message), null);
                    }
                    // Builds a single row. Only the jurisdicción, estado, censo and
                    // registering-user fields come from real data. Municipio, localidad, domicilio
                    // and persona fields hold zeros, empty strings, nulls or the current time.
                    List<EntidadesPaludismo.sp_Devuelve_DatosInicio_ByJurisdiccion_Result> listaResult = new List<EntidadesPaludismo.sp_Devuelve_DatosInicio_ByJurisdiccion_Result>();
                    EntidadesPaludismo.sp_Devuelve_DatosInicio_ByJurisdiccion_Result resultado = new EntidadesPaludismo.sp_Devuelve_DatosInicio_ByJurisdiccion_Result();
                    resultado.catJurisdiccionId = jurisdiccion.catJurisdiccionId;
                    resultado.catJurisdiccionClaveCompuesta = jurisdiccion.catJurisdiccionClaveCompuesta;
                    resultado.catJurisdiccionNombre = jurisdiccion.catJurisdiccionNombre;
                    resultado.catMunicipioId = 0;
                    resultado.catMunicipioClave = "";
                    resultado.catMunicipioClaveCompuesta = "";
                    resultado.catMunicipionNombre = "";
                    // catEstadoId is nullable, so a user without an estado gets 0 here.
                    resultado.catEstadoId = actualUser.catEstadoId.GetValueOrDefault();
                    resultado.catLocalidadId = 0;
                    resultado.catLocalidadClave = "";
                    resultado.catLocalidadClaveCompuesta = "";
                    resultado.catLocalidadNombre = "";

                    resultado.tblCensoId = censo?.tblCensoId ?? 0;
                    resultado.tblCensoFechaFin = censo?.tblCensoFechaFin;
                    resultado.tblCensoFechaInicio = censo?.tblCensoFechaInicio;
                    resultado.tblCensoAnio = censo?.tblCensoAnio ?? 0;
                    resultado.tblCensoFolio = censo?.tblCensoFolio;

                    resultado.DomicilioId = -500;
                    resultado.DomicilioNumeroCENEP = "";
                    resultado.DomicilioFolioINSP = "";
                    resultado.DomicilioLatitud = "";
                    resultado.DomicilioLongitud = "";
                    resultado.catDomicilioCensoCalle = "";
                    resultado.DomicilioNumeroExterior = "";
                    resultado.DomicilioNumeroInterior = "";
                    resultado.DomicilioReferencia = "";
                    resultado.catDomicilioCensoEncuestaPabellonesEntregados = null;
                    resultado.catDomicilioCensoEncuestaPabellonesEnUso = null;
                    resultado.catDomicilioCensoEncuestaPabellonesDanados = null;
                    resultado.catDomicilioCensoEncuestaPabellonesPersonasSin = null;
                    // The registering and updating user of the placeholder domicilio are both the
                    // requesting user, while the persona user fields below stay 0.
                    resultado.DomicilioUsuarioRegistro = actualUser.catUsuarioId;
                    resultado.DomicilioUsuarioActualizacion = actualUser.catUsuarioId;
                    resultado.DomicilioFechaRegistro = DateTime.Now;
                    resultado.DomicilioFechaActualizacion = DateTime.Now;
                    resultado.relDomicilioPersonaCensoEsJefe = false;
                    resultado.relDomicilioPersonaCensoEsResidente = false;

                    resultado.PersonaId = 0;
                    resultado.PersonaPaterno = "";
                    resultado.PersonaMaterno = "";
                    resultado.PersonaNombre = "";
                    resultado.PersonaFechaNacimiento = DateTime.Today;
                    resultado.PersonaNumeroCama = 0;
                    resultado.PersonaAntecedentePaludismo = false;
                    resultado.PersonaUsuarioRegistro = 0;
                    resultado.PersonaUsuarioActualizacion = 0;
                    resultado.PersonaFechaRegistro = DateTime.Now;
                    resultado.PersonaFechaActualizacion = DateTime.Now;
                    // Sex fields are fixed to id 1 with description "Masculino" for every
                    // placeholder, whoever the user is.
                    resultado.catSexoId = 1;
                    resultado.catSexoDescripcion = "Masculino";
                    resultado.catSexoIdentificador = 1;
                    resultado.accionPersona = 0;
                    resultado.accionDomicilio = 0;

                    listaResult.Add(resultado);

                    // The code is still 500 and the message "no existen censos", yet the list is
                    // returned too. Callers get the placeholder row despite the error code.
                    GenericResponse resp = new GenericResponse(codigo, message);
                    return new GenericoResponse(resp, listaResult);
                }
                else
                {
                    // A non-empty result goes back unchanged with code 200.
                    message = "lista de censos realizados";
                    codigo = 200;
                    GenericResponse resp = new GenericResponse(codigo, message);
                    return new GenericoResponse(resp, info);
                }
            }
        }

        /// <summary>
        /// Parses the id the same way as the censo method. Here only a null result counts as
        /// missing. An empty list still returns code 200 with "lista de encuestas realizadas".
        /// </summary>
        public EncuestaPabellonesReponse getListaEncuestaswithIdUser(String id)
        {
            BL.objetosBL.Android_App.generico.Generico service = new BL.objetosBL.Android_App.generico.Generico();
            String message = "";
            int codigo = 0;
            int idUser;
            if (!int.TryParse(id, out idUser))
            {
                message = "id es null";
                codigo = 500;
                GenericResponse resp = new GenericResponse(codigo, message);
                return new EncuestaPabellonesReponse(resp, null);
            }
            else
            {
                var info = service.GetEncuestasPabellonesInicioByUsuarioId(idUser);
                if (info == null)
                {
                    message = "no existen encuestas";
                    codigo = 500;
                    GenericResponse resp = new GenericResponse(codigo, message);
                    return new EncuestaPabellonesReponse(resp, null);
                }
                else
                {
                    message = "lista de encuestas realizadas";
                    codigo = 200;
                    GenericResponse resp = new GenericResponse(codigo, message);
                    return new EncuestaPabellonesReponse(resp, info);
                }
            }
        }

        /// <summary>
        /// Reports whether a censo is open for capture on the requested date. A null request gives
        /// code 500 and a null censo.
        /// </summary>
        public FechaResponse censoDisponible(FechaRequest date)
        {
            BL.objetosBL.Android_App.censo.tblCenso_Service serviceCenso = new BL.objetosBL.Android_App.censo.tblCenso_Service();
            String message = "";
            int codigo = 0;
            if (date == null)
            {
                message = "fecha es null";
                codigo = 500;
                GenericResponse resp = new GenericResponse(codigo, message);
                return new FechaResponse(resp, null);
            }
            else
            {

                // The DateTime constructor throws ArgumentOutOfRangeException for an impossible
                // date, such as mes 13 or dia 31 in a 30-day month. This method does not catch it,
                // so it reaches the caller.
                DateTime input = new DateTime(date.anio, date.mes, date.dia);
                // A null result means no censo covers the date. Any other result is converted
                // through ConvierteDynamicToCenso before it is returned with code 200.
                var info = serviceCenso.GetCensoByFecha(input);
                if (info == null)
                {
                    message = "no esta disponible la fecha de captura del censo";
                    codigo = 500;
                    GenericResponse resp = new GenericResponse(codigo, message);
                    return new FechaResponse(resp, null);
                }
                else
                {
                    message = "fecha de captura para el censo disponible";
                    codigo = 200;
                    GenericResponse resp = new GenericResponse(codigo, message);
                    return new FechaResponse(resp, ConvierteDynamicToCenso(info));
                }
            }
        }

        /// <summary>
        /// Converts the dynamic value to tblCenso at run time, so a value of another type throws a
        /// runtime binder exception. It then copies id, folio, start date, end date and year into a
        /// new Censo, in the constructor's parameter order.
        /// </summary>
        public Censo ConvierteDynamicToCenso(dynamic censo)
        {
            EntidadesPaludismo.tblCenso c = censo;
            Censo model = new Censo(c.tblCensoId, c.tblCensoFolio, c.tblCensoFechaInicio,c.tblCensoFechaFin, c.tblCensoAnio);
            return model;
        }
    }
}
