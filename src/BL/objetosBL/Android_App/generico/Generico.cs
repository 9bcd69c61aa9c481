/*
 * Builds a user's start-up data from the database. Both public methods begin with
 * DomiciliosCensoActual, which walks from the user to the user's jurisdicción, then to its
 * municipios, localidades and non-deleted domicilios, and keeps only those linked to a censo whose
 * period contains today. That helper returns a query that has not run yet, so each caller adds to
 * it and runs the whole thing as one database call with ToList while its own context is still
 * open. GetDatosInicioByUsuarioId widens each domicilio into one flat row per linked, non-deleted
 * persona. GetEncuestasPabellonesInicioByUsuarioId returns only the pabellones survey counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntidadesPaludismo;
using EntidadesPaludismo.Modelos.Android;

namespace BL.objetosBL.Android_App.generico
{
    /// <summary>
    /// Holds no state: each method opens and disposes its own DBPaludismoEntities, so a new
    /// instance per call behaves the same as a shared one.
    /// </summary>
    public class Generico
    {
        /// <summary>
        /// Una fila por persona (no eliminada) de cada domicilio (no eliminado) de la jurisdicción
        /// del usuario en el censo abierto hoy.
        /// </summary>
        public List<sp_Devuelve_DatosInicio_ByJurisdiccion_Result> GetDatosInicioByUsuarioId(int usuarioId)
        {
            // ToList must run inside this using block, because the query is deferred and
            // enumerating it after the context is disposed would fail.
            using (var db = new DBPaludismoEntities())
            {
                // These are inner joins. A domicilio with no relDomicilioPersonaCenso link, or
                // whose linked personas are all deleted, gives no row, and a domicilio linked to
                // two current censos appears once per censo. Example: a domicilio in one current
                // censo with three linked personas, one of them deleted, yields two rows that
                // repeat the same domicilio columns.
                return (from x in DomiciliosCensoActual(db, usuarioId)
                        join rp in db.relDomicilioPersonaCenso on x.Domicilio.catDomicilioCensoId equals rp.catDomicilioCensoId
                        join p in db.catPersonaCenso on rp.catPersonaCensoId equals p.catPersonaCensoId
                        join s in db.catSexo on p.catSexoId equals s.catSexoId
                        where !p.catPersonaCensoEsEliminado
                        select new sp_Devuelve_DatosInicio_ByJurisdiccion_Result
                        {
                            // The jurisdicción, municipio, localidad, censo and domicilio columns
                            // come from the shared helper's row and repeat on every persona row of
                            // the same domicilio. accionPersona and accionDomicilio are always
                            // sent as 0.
                            catJurisdiccionId = x.Jurisdiccion.catJurisdiccionId,
                            catJurisdiccionClave = x.Jurisdiccion.catJurisdiccionClave,
                            catJurisdiccionClaveCompuesta = x.Jurisdiccion.catJurisdiccionClaveCompuesta,
                            catJurisdiccionNombre = x.Jurisdiccion.catJurisdiccionNombre,
                            catMunicipioId = x.Municipio.catMunicipioId,
                            catMunicipioClave = x.Municipio.catMunicipioClave,
                            catMunicipioClaveCompuesta = x.Municipio.catMunicipioClaveCompuesta,
                            catMunicipionNombre = x.Municipio.catMunicipionNombre,
                            catEstadoId = x.Municipio.catEstadoId,
                            catLocalidadId = x.Localidad.catLocalidadId,
                            catLocalidadClave = x.Localidad.catLocalidadClave,
                            catLocalidadClaveCompuesta = x.Localidad.catLocalidadClaveCompuesta,
                            catLocalidadNombre = x.Localidad.catLocalidadNombre,
                            tblCensoId = x.Censo.tblCensoId,
                            tblCensoFechaFin = x.Censo.tblCensoFechaFin,
                            tblCensoFechaInicio = x.Censo.tblCensoFechaInicio,
                            tblCensoAnio = x.Censo.tblCensoAnio,
                            tblCensoFolio = x.Censo.tblCensoFolio,
                            DomicilioId = x.Domicilio.catDomicilioCensoId,
                            DomicilioNumeroCENEP = x.Domicilio.catDomicilioCensoFolioCENEP,
                            DomicilioFolioINSP = x.Domicilio.catDomicilioCensoFolioINSP,
                            DomicilioLatitud = x.Domicilio.catDomicilioCensoLatitud,
                            DomicilioLongitud = x.Domicilio.catDomicilioCensoLongitud,
                            catDomicilioCensoCalle = x.Domicilio.catDomicilioCensoCalle,
                            DomicilioNumeroExterior = x.Domicilio.catDomicilioCensoNumeroExterior,
                            DomicilioNumeroInterior = x.Domicilio.catDomicilioCensoNumeroInterior,
                            DomicilioReferencia = x.Domicilio.catDomicilioCensoReferencia,
                            DomicilioUsuarioRegistro = x.Domicilio.catDomicilioCensoUsuarioRegistro,
                            DomicilioUsuarioActualizacion = x.Domicilio.catDomicilioCensoUsuarioActualizacion,
                            DomicilioFechaRegistro = x.Domicilio.catDomicilioCensoFechaRegistro,
                            DomicilioFechaActualizacion = x.Domicilio.catDomicilioCensoActualizacion,
                            relDomicilioPersonaCensoEsJefe = rp.relDomicilioPersonaCensoEsJefe,
                            relDomicilioPersonaCensoEsResidente = rp.relDomicilioPersonaCensoEsResidente,
                            PersonaId = p.catPersonaCensoId,
                            PersonaPaterno = p.catPersonaCensoPaterno,
                            PersonaMaterno = p.catPersonaCensoMaterno,
                            PersonaNombre = p.catPersonaCensoNombre,
                            PersonaFechaNacimiento = p.catPersonaCensoFechaNacimiento,
                            PersonaNumeroCama = p.catPersonaCensoCama,
                            PersonaAntecedentePaludismo = p.catPersonaCensoAntecedentePaludismo,
                            PersonaUsuarioRegistro = p.catPersonaCensoUsuarioRegistro,
                            PersonaUsuarioActualizacion = p.catPersonaCensoUsuarioActualizacion,
                            PersonaFechaRegistro = p.catPersonaCensoFechaRegistro,
                            PersonaFechaActualizacion = p.catPersonaCensoFechaActualizacion,
                            catSexoId = s.catSexoId,
                            catSexoDescripcion = s.catSexoDescripcion,
                            catSexoIdentificador = s.catSexoIdentificador,
                            accionPersona = 0,
                            accionDomicilio = 0,
                            catDomicilioCensoEncuestaPabellonesEntregados = x.Domicilio.catDomicilioCensoEncuestaPabellonesEntregados,
                            catDomicilioCensoEncuestaPabellonesEnUso = x.Domicilio.catDomicilioCensoEncuestaPabellonesEnUso,
                            catDomicilioCensoEncuestaPabellonesDanados = x.Domicilio.catDomicilioCensoEncuestaPabellonesDanados,
                            catDomicilioCensoEncuestaPabellonesPersonasSin = x.Domicilio.catDomicilioCensoEncuestaPabellonesPersonasSin
                        }).ToList();
            }
        }

        /// <summary>
        /// La encuesta de pabellones de cada uno de esos domicilios.
        /// </summary>
        public List<EncuestaPabellones> GetEncuestasPabellonesInicioByUsuarioId(int usuarioId)
        {
            // The same deferred-query rule applies here: the projection and ToList run against
            // this context before it is disposed.
            using (var db = new DBPaludismoEntities())
            {
                // Yields one item per helper row, so one per domicilio-censo link rather than one
                // per distinct domicilio; a domicilio linked to two current censos appears twice.
                // The nullable counts are copied as stored, nulls included.
                return DomiciliosCensoActual(db, usuarioId).Select(x => new EncuestaPabellones
                {
                    catDomicilioCensoId = x.Domicilio.catDomicilioCensoId,
                    catDomicilioCensoEncuestaPabellonesEntregados = x.Domicilio.catDomicilioCensoEncuestaPabellonesEntregados,
                    catDomicilioCensoEncuestaPabellonesEnUso = x.Domicilio.catDomicilioCensoEncuestaPabellonesEnUso,
                    catDomicilioCensoEncuestaPabellonesDanados = x.Domicilio.catDomicilioCensoEncuestaPabellonesDanados,
                    catDomicilioCensoEncuestaPabellonesPersonasSin = x.Domicilio.catDomicilioCensoEncuestaPabellonesPersonasSin
                }).ToList();
            }
        }

        /// <summary>
        /// Los domicilios no eliminados de la jurisdicción del usuario en el censo abierto hoy.
        /// </summary>
        private static IQueryable<DomicilioCenso> DomiciliosCensoActual(DBPaludismoEntities db, int usuarioId)
        {
            // Taken once here and passed into the query as a value, so the cut-off is midnight
            // today on this server's clock. Both bounds are inclusive, but a start stored with a
            // time later than midnight today only matches from tomorrow. A null start or end never
            // matches.
            DateTime hoy = DateTime.Today;
            // The user-to-jurisdicción step is a filtered cross join, so an unknown usuarioId, or
            // a user whose catJurisdiccionId is null, gives an empty result. Each later join
            // narrows downward: jurisdicción to its municipios, to their localidades, to their
            // domicilios, to the relCensoDomicilio links, to the linked censos. Deleted domicilios
            // and censos not open today drop out.
            return from u in db.catUsuario
                   from j in db.catJurisdiccion
                   where u.catUsuarioId == usuarioId && j.catJurisdiccionId == u.catJurisdiccionId
                   join m in db.catMunicipio on j.catJurisdiccionId equals m.catJurisdiccionId
                   join l in db.catLocalidad on m.catMunicipioId equals l.catMunicipioId
                   join d in db.catDomicilioCenso on l.catLocalidadId equals d.catLocalidadId
                   join rc in db.relCensoDomicilio on d.catDomicilioCensoId equals rc.catDomicilioCensoId
                   join c in db.tblCenso on rc.tblCensoId equals c.tblCensoId
                   where !d.catDomicilioCensoEsEliminado && c.tblCensoFechaInicio <= hoy && c.tblCensoFechaFin >= hoy
                   select new DomicilioCenso { Jurisdiccion = j, Municipio = m, Localidad = l, Censo = c, Domicilio = d };
        }

        /// <summary>
        /// Carries the five joined entities for each row, so both public queries can reuse one join
        /// chain and pick only the columns they need.
        /// </summary>
        private class DomicilioCenso
        {
            public catJurisdiccion Jurisdiccion { get; set; }
            public catMunicipio Municipio { get; set; }
            public catLocalidad Localidad { get; set; }
            public tblCenso Censo { get; set; }
            public catDomicilioCenso Domicilio { get; set; }
        }
    }
}
