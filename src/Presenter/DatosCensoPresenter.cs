/*
 * Receives packages of household census rows sent with a token, checks the token, turns each
 * package into Entity Framework changes on a single shared context, saves them and then marks the
 * token as used. MapearDomicilios2 only stages inserts, updates, soft deletions and link removals
 * in the context field `db`, so setDatos must call it before SaveChanges. Within a package, the
 * first row settles what happens to the household (update, soft delete, skip or insert), and each
 * row then settles its person unless the household branch ended the package early. A separate path
 * fills instance lists of new, edited and deleted households in MapearDomicilios and then wraps
 * each one with its people and links in the MapearRegistros methods, which read those lists and so
 * depend on MapearDomicilios running first. Every public result pairs a GenericResponse code and
 * message with a boolean success flag.
 */
using BL.objetosBL.Android_App.censo;
using BL.objetosBL.Android_App.generico;
using BL.objetosBL.Web_App.generico;
using EntidadesPaludismo;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Security;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    /// <summary>
    /// Instances keep state between calls: one database context and the category lists declared at
    /// the end of the class, all created with the instance and never reset.
    /// </summary>
    public class DatosCensoPresenter
    {

        /// <summary>
        /// Checks run in this order: empty token, token validity, null data, mapping, then saving.
        /// The outcomes are 500 for an empty token or null data, 200 with flag false for a token
        /// that fails EsTokenValido, 400 when mapping throws or nothing is written, and 200 with
        /// flag true on success. Callers must read the flag as well as the code, because 200
        /// appears for both a rejected token and a saved batch.
        /// </summary>
        public DatosCensoResponse setDatos(List<PaqueteDomicilio> datos, string token)
        {
            string msg = "";
            GenericResponse r = null;
            // Used only for the EsTokenValido check; marking the token as used goes through `db`
            // further down.
            tblToken_Service tokenService = new tblToken_Service();
            int code = 0;

            // A null or empty token goes straight to the 500 response without touching the
            // database.
            if (!string.IsNullOrEmpty(token))
            {
                // When EsTokenValido returns false, the method answers 200 with flag false and
                // never looks at the data.
                if (tokenService.EsTokenValido(token))
                {
                    // Only a null list is rejected here. An empty list passes, maps to nothing,
                    // and then leads to the 400 response because SaveChanges writes zero rows.
                    if (datos == null)
                    {
                        code = 500;
                        msg = "no se recibieron los datos correctamente";
                        r = new GenericResponse(code, msg);
                        return new DatosCensoResponse(r, false);
                    }
                    else
                    {
                        // The mapper returns false only when an exception was caught. Nothing
                        // reaches the database until the SaveChanges call below.
                        if (MapearDomicilios2(datos))
                        {
                            // SaveChanges returns the number of state entries written. Example: if
                            // the only package holds a household with accionDomicilio 3 that does
                            // not exist, nothing is staged, the count is 0, and the 400 branch
                            // runs with the token still usable.
                            if (db.SaveChanges() > 0)
                            {
                                // The token is marked as used only when it parses as a Guid. If it
                                // does not parse, the data stays saved and success is still
                                // reported, but the token row is left untouched.
                                Guid gToken = Guid.Empty;
                                if (Guid.TryParse(token, out gToken))
                                {
                                    // Finds the token row by its Guid key in the same context that
                                    // just saved the census data.
                                    tblToken currentToken = db.tblToken.FirstOrDefault(x => x.tblTokenId == gToken);
                                    currentToken.tblTokenUsado = true;
                                    db.Entry(currentToken).State = System.Data.Entity.EntityState.Modified;
                                    // This second SaveChanges is separate from the data save, so
                                    // the census rows are already committed by the time the token
                                    // flag is written.
                                    db.SaveChanges();
                                }

                                // The only path that returns flag true: the data save wrote at
                                // least one entry.
                                code = 200;
                                msg = "Se guardaron los datos correctamente";
                                r = new GenericResponse(code, msg);
                                return new DatosCensoResponse(r, true);
                            }
                            else
                            {
                                // The token is not flagged on this path, which is why the message
                                // says it can still be used.
                                code = 400;
                                msg = "No se guardaron los datos correctamente. El token aun funciona";
                                r = new GenericResponse(code, msg);
                                return new DatosCensoResponse(r, false);
                            }

                        }
                        else
                        {
                            // Reached when MapearDomicilios2 caught an exception. Any changes it
                            // staged before failing remain tracked in `db`.
                            code = 400;
                            msg = "No se guardaron los datos correctamente";
                            r = new GenericResponse(code, msg);
                            return new DatosCensoResponse(r, false);
                        }

                    }

                }
                else
                {
                    //El token ya fue utilizado
                    code = 200;
                    // Same wording whatever made EsTokenValido return false.
                    msg = "El token para guardar la información ya fue utilizado";
                    r = new GenericResponse(code, msg);
                    return new DatosCensoResponse(r, false);
                }

            }
            else
            {
                //El token esta vacio
                code = 500;
                // Covers both null and empty token strings, as checked by string.IsNullOrEmpty.
                msg = "El token para guardar la información está vacio";
                r = new GenericResponse(code, msg);
                return new DatosCensoResponse(r, false);
            }

        }

        /// <summary>
        /// Returns a fixed answer, code 200 with flag false, and touches neither the token nor the
        /// database.
        /// </summary>
        public DatosCensoResponse sinDatos()
        {
            string msg = "";
            GenericResponse r = null;
            int code = 0;

            code = 200;
            msg = "No se efectuó ninguna operación";
            r = new GenericResponse(code, msg);
            return new DatosCensoResponse(r, false);
        }

        /// <summary>
        /// Walks every package and stages entity changes in `db` without saving them. The first row
        /// of a package decides the household, and each row then acts on its person according to
        /// accionPersona. Any exception stops the walk and returns false, but entities already
        /// added or marked before the failure stay tracked in the context.
        /// </summary>
        private bool MapearDomicilios2(List<PaqueteDomicilio> paquete)
        {
            bool success = false;
            // Both services are asked about every row, so each row costs two existence lookups on
            // top of the entity queries below.
            catDomicilioCenso_Service domicilioService = new catDomicilioCenso_Service();
            catPersonaCenso_Service personaService = new catPersonaCenso_Service();

            try
            {
                // A package stands for one household. Its domicilio list holds one row per person,
                // and each row repeats the household fields.
                foreach (var paqueteActual in paquete)
                {
                    // Reset for each package so that only the first row of the package enters the
                    // household block.
                    int ignorarPrimerRegistroDomicilio = 0;
                    // A fresh household per package. Later rows attach their people to whatever
                    // this variable holds after the first row, whether an entity loaded from the
                    // database or a new one.
                    catDomicilioCenso domicilio = new catDomicilioCenso();
                    relCensoDomicilio relacionCensoDomicilio = new relCensoDomicilio();
                    // Collects only the people inserted from this package, so the duplicate check
                    // below covers new people within a single package and nothing else.
                    List<catPersonaCenso> personasActuales = new List<catPersonaCenso>();



                    foreach (var elemento in paqueteActual.domicilio)
                    {
                        // Existence comes from the row's ids as stored in the database. A new
                        // household or person therefore counts as not existing no matter what
                        // action code it carries.
                        bool existeDomicilio = domicilioService.ExisteDomicilio(elemento.DomicilioId);
                        bool existePersona = personaService.ExistePersona(elemento.PersonaId);
                        // A row counts as a repeat when maternal and paternal surname, name, sex,
                        // birth date and registration date all match a person already inserted
                        // from this package. Example: two rows with identical values and
                        // accionPersona 1 produce one inserted person, not two.
                        bool existeRepeticionPersona = personasActuales.Any(x => x.catPersonaCensoMaterno == elemento.PersonaMaterno &&
                                                                  x.catPersonaCensoPaterno == elemento.PersonaPaterno &&
                                                                  x.catPersonaCensoNombre == elemento.PersonaNombre &&
                                                                   x.catSexoId == elemento.catSexoId &&
                                                                   x.catPersonaCensoFechaNacimiento == elemento.PersonaFechaNacimiento &&
                                                                   x.catPersonaCensoFechaRegistro == elemento.PersonaFechaRegistro);




                        /*Este if solo se ejecuta la primera vez*/
                        if (ignorarPrimerRegistroDomicilio == 0)
                        {

                            // An existing household whose action is anything other than 3 is
                            // updated in place. Action 3 is handled as a deletion in the next
                            // branch.
                            if (existeDomicilio && elemento.accionDomicilio != 3)
                            {
                                // Loads the tracked row and overwrites the editable fields from
                                // the row. Registration date and registration user are left as
                                // stored, the replica flag is reset to false and the sector is
                                // cleared to null.
                                domicilio = db.catDomicilioCenso.FirstOrDefault(x => x.catDomicilioCensoId == elemento.DomicilioId);
                                domicilio.catDomicilioCensoActualizacion = elemento.DomicilioFechaActualizacion;
                                domicilio.catDomicilioCensoCalle = elemento.catDomicilioCensoCalle;
                                domicilio.catDomicilioCensoFolioCENEP = elemento.DomicilioNumeroCENEP;
                                domicilio.catDomicilioCensoFolioINSP = elemento.DomicilioFolioINSP;
                                domicilio.catDomicilioCensoEsInsertadoReplica = false;
                                domicilio.catDomicilioCensoLatitud = elemento.DomicilioLatitud;
                                domicilio.catDomicilioCensoLongitud = elemento.DomicilioLongitud;
                                domicilio.catDomicilioCensoNumeroExterior = elemento.DomicilioNumeroExterior;
                                domicilio.catDomicilioCensoNumeroInterior = elemento.DomicilioNumeroInterior;
                                domicilio.catDomicilioCensoReferencia = elemento.DomicilioReferencia;
                                domicilio.catDomicilioCensoUsuarioActualizacion = elemento.DomicilioUsuarioActualizacion;
                                domicilio.catLocalidadId = elemento.catLocalidadId;
                                domicilio.catDomicilioCensoEncuestaPabellonesDanados = elemento.catDomicilioCensoEncuestaPabellonesDanados;
                                domicilio.catDomicilioCensoEncuestaPabellonesEntregados = elemento.catDomicilioCensoEncuestaPabellonesEntregados;
                                domicilio.catDomicilioCensoEncuestaPabellonesEnUso = elemento.catDomicilioCensoEncuestaPabellonesEnUso;
                                domicilio.catDomicilioCensoEncuestaPabellonesPersonasSin = elemento.catDomicilioCensoEncuestaPabellonesPersonasSin;
                                domicilio.catSectorId = null;

                                // Marking the whole entity Modified makes Entity Framework update
                                // every column, not only the ones assigned above.
                                db.Entry(domicilio).State = EntityState.Modified;


                                // The census-to-household link is found by the row's census id and
                                // household id. Only its modification date and modification user
                                // change.
                                relacionCensoDomicilio = db.relCensoDomicilio.FirstOrDefault(x => x.tblCensoId == elemento.tblCensoId && x.catDomicilioCensoId == elemento.DomicilioId);
                                relacionCensoDomicilio.relCensoDomicilioFechaModificacion = DateTime.Now;
                                relacionCensoDomicilio.relCensoDomicilioUsuarioModificacion = elemento.DomicilioUsuarioActualizacion;
                                db.Entry(relacionCensoDomicilio).State = EntityState.Modified;
                            }
                            else if (existeDomicilio && elemento.accionDomicilio == 3)
                            {

                                // Deletion is soft for the household: it is flagged with a date
                                // and user, and the row is kept.
                                domicilio = db.catDomicilioCenso.FirstOrDefault(x => x.catDomicilioCensoId == elemento.DomicilioId);
                                domicilio.catDomicilioCensoEsEliminado = true;
                                domicilio.catDomicilioCensoFechaEliminacion = DateTime.Now;
                                domicilio.catDomicilioCensoUsuarioEliminacion = elemento.DomicilioUsuarioActualizacion;

                                db.Entry(domicilio).State = EntityState.Modified;

                                // Walks every row of the package again, including the current one,
                                // so that every person in the household is soft-deleted and loses
                                // the link to this household.
                                foreach (var item in paqueteActual.domicilio)
                                {

                                    catPersonaCenso personaEliminada = db.catPersonaCenso.FirstOrDefault(x => x.catPersonaCensoId == item.PersonaId);
                                    if (personaEliminada == null)
                                    {
                                        //Persona nueva que no se guardó: no hay nada que eliminar
                                        continue;
                                    }
                                    personaEliminada.catPersonaCensoEsEliminado = true;
                                    personaEliminada.catPersonaCensoFechaEliminacion = DateTime.Now;
                                    personaEliminada.catPersonaCensoUsuarioEliminacion = item.DomicilioUsuarioActualizacion;

                                    // The person-household link is looked up with the household's
                                    // stored id and is removed outright, while the person row
                                    // itself is only flagged.
                                    relDomicilioPersonaCenso rel = db.relDomicilioPersonaCenso.FirstOrDefault(x => x.catPersonaCensoId == personaEliminada.catPersonaCensoId && x.catDomicilioCensoId == domicilio.catDomicilioCensoId);
                                    db.Entry(personaEliminada).State = EntityState.Modified;
                                    db.Entry(rel).State = EntityState.Deleted;
                                }

                                // The census-to-household link is hard-deleted, even though the
                                // household row was only flagged as deleted.
                                relacionCensoDomicilio = db.relCensoDomicilio.FirstOrDefault(x => x.tblCensoId == elemento.tblCensoId && x.catDomicilioCensoId == domicilio.catDomicilioCensoId);
                                db.Entry(relacionCensoDomicilio).State = EntityState.Deleted;

                                // Leaves the row loop for this package. The loop above already
                                // handled every person, so the per-person branches below must not
                                // run again.
                                break;
                            }
                            else if (elemento.accionDomicilio == 3)
                            {
                                //Domicilio eliminado que nunca se guardó: no hay nada que eliminar ni insertar
                                break;
                            }
                            else
                            {
                                //Esto es para nuevos domicilios y nuevo registro en relCensoDomiclio

                                domicilio = new catDomicilioCenso();

                                // New household built from the first row. Unlike the update
                                // branch, this one also sets the registration date and
                                // registration user.
                                domicilio.catDomicilioCensoActualizacion = elemento.DomicilioFechaActualizacion;
                                domicilio.catDomicilioCensoCalle = elemento.catDomicilioCensoCalle;
                                domicilio.catDomicilioCensoFechaRegistro = elemento.DomicilioFechaRegistro;
                                domicilio.catDomicilioCensoFolioCENEP = elemento.DomicilioNumeroCENEP;
                                domicilio.catDomicilioCensoFolioINSP = elemento.DomicilioFolioINSP;
                                domicilio.catDomicilioCensoEsInsertadoReplica = false;
                                domicilio.catDomicilioCensoLatitud = elemento.DomicilioLatitud;
                                domicilio.catDomicilioCensoLongitud = elemento.DomicilioLongitud;
                                domicilio.catDomicilioCensoNumeroExterior = elemento.DomicilioNumeroExterior;
                                domicilio.catDomicilioCensoNumeroInterior = elemento.DomicilioNumeroInterior;
                                domicilio.catDomicilioCensoReferencia = elemento.DomicilioReferencia;
                                domicilio.catDomicilioCensoUsuarioActualizacion = elemento.DomicilioUsuarioActualizacion;
                                domicilio.catDomicilioCensoUsuarioRegistro = elemento.DomicilioUsuarioRegistro;
                                domicilio.catLocalidadId = elemento.catLocalidadId;

                                domicilio.catDomicilioCensoEncuestaPabellonesDanados = elemento.catDomicilioCensoEncuestaPabellonesDanados;
                                domicilio.catDomicilioCensoEncuestaPabellonesEntregados = elemento.catDomicilioCensoEncuestaPabellonesEntregados;
                                domicilio.catDomicilioCensoEncuestaPabellonesEnUso = elemento.catDomicilioCensoEncuestaPabellonesEnUso;
                                domicilio.catDomicilioCensoEncuestaPabellonesPersonasSin = elemento.catDomicilioCensoEncuestaPabellonesPersonasSin;
                                domicilio.catSectorId = null;

                                // Add stages an insert. The household's key is assigned only when
                                // the context saves.
                                db.catDomicilioCenso.Add(domicilio);



                                // Linking through the navigation property rather than a key lets
                                // Entity Framework fill in the new household's generated id when
                                // it saves. The census id comes straight from the row.
                                relacionCensoDomicilio.catDomicilioCenso = domicilio;
                                relacionCensoDomicilio.tblCensoId = elemento.tblCensoId;
                                relacionCensoDomicilio.relCensoDomicilioFechaCreacion = DateTime.Now;
                                relacionCensoDomicilio.relCensoDomicilioFechaModificacion = DateTime.Now;
                                relacionCensoDomicilio.relCensoDomicilioUsuarioCreacion = elemento.DomicilioUsuarioRegistro;
                                relacionCensoDomicilio.relCensoDomicilioUsuarioModificacion = elemento.DomicilioUsuarioActualizacion;
                                db.relCensoDomicilio.Add(relacionCensoDomicilio);

                            }
                            // After this increment, every later row in the package skips the
                            // household block and reaches only the person handling.
                            ignorarPrimerRegistroDomicilio = ignorarPrimerRegistroDomicilio + 1;
                        }


                        // A fresh person and link per row. If none of the three branches below
                        // applies, for example a person that does not exist with accionPersona 2,
                        // both are dropped and the row has no effect.
                        catPersonaCenso persona = new catPersonaCenso();
                        relDomicilioPersonaCenso relacionDomicilioPersona = new relDomicilioPersonaCenso();

                        // An existing person whose action is anything other than 3 is updated.
                        // Registration date and registration user are kept, and the update user is
                        // taken from the row's household update user.
                        if (existePersona && elemento.accionPersona != 3)
                        {
                            persona = db.catPersonaCenso.FirstOrDefault(x => x.catPersonaCensoId == elemento.PersonaId);
                            persona.catPersonaCensoAntecedentePaludismo = elemento.PersonaAntecedentePaludismo;
                            persona.catPersonaCensoCama = elemento.PersonaNumeroCama;
                            persona.catPersonaCensoFechaActualizacion = elemento.PersonaFechaActualizacion;
                            persona.catPersonaCensoFechaNacimiento = elemento.PersonaFechaNacimiento;
                            persona.catPersonaCensoMaterno = elemento.PersonaMaterno;
                            persona.catPersonaCensoNombre = elemento.PersonaNombre;
                            persona.catPersonaCensoPaterno = elemento.PersonaPaterno;
                            persona.catPersonaCensoEsInsertadoReplica = false;
                            persona.catPersonaCensoUsuarioActualizacion = elemento.DomicilioUsuarioActualizacion;
                            persona.catSexoId = elemento.catSexoId;

                            // The link is matched on the person and on the id of the household
                            // settled by the first row of the package. Only the head and resident
                            // flags are changed on it.
                            relacionDomicilioPersona = db.relDomicilioPersonaCenso.FirstOrDefault(x => x.catPersonaCensoId == persona.catPersonaCensoId && x.catDomicilioCensoId == domicilio.catDomicilioCensoId);
                            relacionDomicilioPersona.relDomicilioPersonaCensoEsJefe = elemento.relDomicilioPersonaCensoEsJefe;
                            relacionDomicilioPersona.relDomicilioPersonaCensoEsResidente = elemento.relDomicilioPersonaCensoEsResidente;

                            db.Entry(persona).State = EntityState.Modified;
                            db.Entry(relacionDomicilioPersona).State = EntityState.Modified;

                        }
                        else if (existePersona && elemento.accionPersona == 3)
                        {
                            // Soft deletion of one person: the person is flagged with a date and
                            // user, and the person-household link is hard-deleted.
                            persona = db.catPersonaCenso.FirstOrDefault(x => x.catPersonaCensoId == elemento.PersonaId);
                            persona.catPersonaCensoEsEliminado = true;
                            persona.catPersonaCensoFechaEliminacion = DateTime.Now;
                            persona.catPersonaCensoUsuarioEliminacion = elemento.DomicilioUsuarioActualizacion;

                            // This link lookup uses the household id from the row, not the id of
                            // the household entity held in `domicilio`.
                            relacionDomicilioPersona = db.relDomicilioPersonaCenso.FirstOrDefault(x => x.catPersonaCensoId == persona.catPersonaCensoId && x.catDomicilioCensoId == elemento.DomicilioId);

                            db.Entry(persona).State = EntityState.Modified;
                            db.Entry(relacionDomicilioPersona).State = EntityState.Deleted;
                        }
                        else if (!existePersona && elemento.accionPersona == 1 && !existeRepeticionPersona)
                        {
                            // An insert needs all three conditions: the person does not exist,
                            // accionPersona is 1, and the same person has not already been
                            // inserted from this package.
                            persona.catPersonaCensoAntecedentePaludismo = elemento.PersonaAntecedentePaludismo;
                            persona.catPersonaCensoCama = elemento.PersonaNumeroCama;
                            persona.catPersonaCensoFechaActualizacion = elemento.PersonaFechaActualizacion;
                            persona.catPersonaCensoFechaNacimiento = elemento.PersonaFechaNacimiento;
                            persona.catPersonaCensoMaterno = elemento.PersonaMaterno;
                            // Only the first name is trimmed. The surnames are stored exactly as
                            // received.
                            persona.catPersonaCensoNombre = elemento.PersonaNombre.Trim();
                            persona.catPersonaCensoPaterno = elemento.PersonaPaterno;
                            persona.catPersonaCensoUsuarioActualizacion = elemento.DomicilioUsuarioActualizacion;
                            persona.catPersonaCensoEsInsertadoReplica = false;
                            persona.catSexoId = elemento.catSexoId;

                            persona.catPersonaCensoFechaRegistro = elemento.PersonaFechaRegistro;
                            persona.catPersonaCensoUsuarioRegistro = elemento.DomicilioUsuarioRegistro;


                            // Both ends of the link are set through navigation properties, so the
                            // keys resolve on save even when the household and the person are both
                            // new.
                            relacionDomicilioPersona.catDomicilioCenso = domicilio;
                            relacionDomicilioPersona.catPersonaCenso = persona;
                            relacionDomicilioPersona.relDomicilioPersonaCensoEsJefe = elemento.relDomicilioPersonaCensoEsJefe;
                            relacionDomicilioPersona.relDomicilioPersonaCensoEsResidente = elemento.relDomicilioPersonaCensoEsResidente;
                            relacionDomicilioPersona.relDomicilioPersonaCensoEsInsertadoReplica = false;

                            // Registers the new person for the duplicate check on later rows of
                            // the same package.
                            personasActuales.Add(persona);
                            db.catPersonaCenso.Add(persona);
                            db.relDomicilioPersonaCenso.Add(relacionDomicilioPersona);

                        }
                    }
                }

                // Reached only after every package has been walked without an exception. An empty
                // list also reaches this line and returns true.
                success = true;
            }
            catch (Exception)
            {
                // The exception is swallowed. The caller only learns that mapping failed, not why.
                success = false;
                return success;
            }


            return success;
        }

        /// <summary>
        /// Creates one household and one link per package without keeping or storing them. It
        /// returns true unless walking the list throws, for example on a null list, in which case
        /// it returns false.
        /// </summary>
        private bool MapearDomicilios3(List<PaqueteDomicilio> paquete)
        {
            bool success = false;
            try
            {
                foreach (var paqueteActual in paquete)
                {
                    int ignorarPrimerRegistroDomicilio = 0;
                    catDomicilioCenso domicilio = new catDomicilioCenso();
                    relCensoDomicilio relacionCensoDomicilio = new relCensoDomicilio();
                }
                success = true;
            }
            catch (Exception)
            {

                success = false;
            }


            return success;
        }

        /// <summary>
        /// Sorts households into the instance lists listaNuevosDomicilios, listaEditadosDomicilios
        /// and listaEliminadosDomicilios, and stores nothing in the database. A household is
        /// considered once each time DomicilioId changes from one row to the next. The lists are
        /// never cleared, so repeated calls on the same instance keep appending.
        /// </summary>
        private void MapearDomicilios(List<PaqueteDomicilio> paquete)
        {
            catDomicilioCenso_Service domicilioService = new catDomicilioCenso_Service();

            // Starts at -1 so that the first row always differs from it. After that it holds the
            // previous row's household id, across package boundaries. Example: rows with household
            // ids 0, 0 in one package and 0 in the next produce a single new-household entry.
            int domicilioIdTemp = -1;
            foreach (var paqueteActual in paquete)
            {
                foreach (var elemento in paqueteActual.domicilio)
                {
                    // Existence is looked up for every row, although it is only used when the id
                    // changes.
                    bool existeDomicilio = domicilioService.ExisteDomicilio(elemento.DomicilioId);

                    //Se hace esto para que nomas se cicle por primera vez
                    if (domicilioIdTemp != elemento.DomicilioId)
                    {
                        domicilioIdTemp = elemento.DomicilioId;
                        //Nuevo Domicilio
                        if (elemento.DomicilioId == 0)
                        {
                            catDomicilioCenso domicilio = new catDomicilioCenso();
                            domicilio.catDomicilioCensoId = elemento.DomicilioId;
                            domicilio.catDomicilioCensoActualizacion = elemento.DomicilioFechaActualizacion;
                            domicilio.catDomicilioCensoCalle = elemento.catDomicilioCensoCalle;
                            domicilio.catDomicilioCensoFechaRegistro = elemento.DomicilioFechaRegistro;
                            domicilio.catDomicilioCensoFolioCENEP = elemento.DomicilioNumeroCENEP;
                            domicilio.catDomicilioCensoFolioINSP = elemento.DomicilioFolioINSP;
                            domicilio.catDomicilioCensoLatitud = elemento.DomicilioLatitud;
                            domicilio.catDomicilioCensoLongitud = elemento.DomicilioLongitud;
                            domicilio.catDomicilioCensoNumeroExterior = elemento.DomicilioNumeroExterior;
                            domicilio.catDomicilioCensoNumeroInterior = elemento.DomicilioNumeroInterior;
                            domicilio.catDomicilioCensoReferencia = elemento.DomicilioReferencia;
                            domicilio.catDomicilioCensoUsuarioActualizacion = elemento.DomicilioUsuarioActualizacion;
                            domicilio.catDomicilioCensoUsuarioRegistro = elemento.DomicilioUsuarioRegistro;
                            domicilio.catLocalidadId = elemento.catLocalidadId;                            
                            domicilio.catDomicilioCensoEncuestaPabellonesDanados = elemento.catDomicilioCensoEncuestaPabellonesDanados;
                            domicilio.catDomicilioCensoEncuestaPabellonesEntregados = elemento.catDomicilioCensoEncuestaPabellonesEntregados;
                            domicilio.catDomicilioCensoEncuestaPabellonesEnUso = elemento.catDomicilioCensoEncuestaPabellonesEnUso;
                            domicilio.catDomicilioCensoEncuestaPabellonesPersonasSin = elemento.catDomicilioCensoEncuestaPabellonesPersonasSin;

                            // Ids of 0 are added to the list without any action check, so even a
                            // row with action 3 lands here when its id is 0.
                            listaNuevosDomicilios.Add(domicilio);
                        }//Domicilio a actualizar    
                        else if (elemento.DomicilioId > 0 & existeDomicilio && elemento.accionDomicilio != 3)
                        {

                            // The edited household is a new object carrying only the id and the
                            // editable fields, not an entity loaded from the database.
                            // Registration date and registration user are left unset.
                            catDomicilioCenso domicilio = new catDomicilioCenso();
                            domicilio.catDomicilioCensoId = elemento.DomicilioId;
                            domicilio.catDomicilioCensoActualizacion = elemento.DomicilioFechaActualizacion;
                            domicilio.catDomicilioCensoCalle = elemento.catDomicilioCensoCalle;
                            domicilio.catDomicilioCensoFolioCENEP = elemento.DomicilioNumeroCENEP;
                            domicilio.catDomicilioCensoFolioINSP = elemento.DomicilioFolioINSP;
                            domicilio.catDomicilioCensoLatitud = elemento.DomicilioLatitud;
                            domicilio.catDomicilioCensoLongitud = elemento.DomicilioLongitud;
                            domicilio.catDomicilioCensoNumeroExterior = elemento.DomicilioNumeroExterior;
                            domicilio.catDomicilioCensoNumeroInterior = elemento.DomicilioNumeroInterior;
                            domicilio.catDomicilioCensoReferencia = elemento.DomicilioReferencia;
                            domicilio.catDomicilioCensoUsuarioActualizacion = elemento.DomicilioUsuarioActualizacion;
                            domicilio.catLocalidadId = elemento.catLocalidadId;
                            domicilio.catDomicilioCensoEncuestaPabellonesDanados = elemento.catDomicilioCensoEncuestaPabellonesDanados;
                            domicilio.catDomicilioCensoEncuestaPabellonesEntregados = elemento.catDomicilioCensoEncuestaPabellonesEntregados;
                            domicilio.catDomicilioCensoEncuestaPabellonesEnUso = elemento.catDomicilioCensoEncuestaPabellonesEnUso;
                            domicilio.catDomicilioCensoEncuestaPabellonesPersonasSin = elemento.catDomicilioCensoEncuestaPabellonesPersonasSin;

                            listaEditadosDomicilios.Add(domicilio);
                        }
                        else if (elemento.accionDomicilio == 3)
                        {
                            catDomicilioCenso domicilio = new catDomicilioCenso();
                            domicilio.catDomicilioCensoId = elemento.DomicilioId;

                            listaEliminadosDomicilios.Add(domicilio);
                        }

                    }


                }
            }
        }


        /// <summary>
        /// Returns one wrapper for each pair of package and new household, so the count is packages
        /// times entries in listaNuevosDomicilios. Each wrapper collects the rows whose household
        /// id equals the entry's id and is 0. Example: a package with three rows at household id 0
        /// and two new households gives two wrappers holding the same three people each.
        /// </summary>
        private List<RegistrosWrapper> MapearRegistrosNuevos(List<PaqueteDomicilio> paquete)
        {
            List<RegistrosWrapper> returnList = new List<RegistrosWrapper>();
            foreach (var paqueteActual in paquete)
            {
                /*Acá se itera la lista de los domicilios*/
                foreach (var elemento in listaNuevosDomicilios)
                {
                    RegistrosWrapper registros = new RegistrosWrapper();
                    List<catPersonaCenso> listaPersonasActuales = new List<catPersonaCenso>();
                    List<relDomicilioPersonaCenso> listaRelacionesActuales = new List<relDomicilioPersonaCenso>();

                    //Se sacan todos las personas que pertenecen al actual domicilio
                    List<Datos> listaTemporal = paqueteActual.domicilio.Where(x =>
                        x.DomicilioId == elemento.catDomicilioCensoId && x.DomicilioId == 0
                    ).ToList();

                    // One person and one link per matching row. The links carry only the head and
                    // resident flags, with no keys and no navigation properties set.
                    foreach (var item in listaTemporal)
                    {
                        catPersonaCenso persona = new catPersonaCenso();
                        relDomicilioPersonaCenso relacion = new relDomicilioPersonaCenso();

                        persona.catPersonaCensoAntecedentePaludismo = item.PersonaAntecedentePaludismo;
                        persona.catPersonaCensoCama = item.PersonaNumeroCama;
                        persona.catPersonaCensoFechaActualizacion = item.PersonaFechaActualizacion;
                        persona.catPersonaCensoFechaNacimiento = item.PersonaFechaNacimiento;
                        persona.catPersonaCensoFechaRegistro = item.PersonaFechaRegistro;
                        // The person id is copied from the row as given, unlike in the edit
                        // mapping, which leaves it unset for people with id 0.
                        persona.catPersonaCensoId = item.PersonaId;
                        persona.catPersonaCensoMaterno = item.PersonaMaterno;
                        persona.catPersonaCensoNombre = item.PersonaNombre;
                        persona.catPersonaCensoPaterno = item.PersonaPaterno;
                        persona.catPersonaCensoUsuarioActualizacion = item.PersonaUsuarioActualizacion;
                        persona.catPersonaCensoUsuarioRegistro = item.PersonaUsuarioRegistro;
                        persona.catSexoId = item.catSexoId;

                        listaPersonasActuales.Add(persona);

                        relacion.relDomicilioPersonaCensoEsJefe = item.relDomicilioPersonaCensoEsJefe;
                        relacion.relDomicilioPersonaCensoEsResidente = item.relDomicilioPersonaCensoEsResidente;

                        listaRelacionesActuales.Add(relacion);
                    }

                    registros.Domicilio = elemento;
                    registros.ListaPersonas = listaPersonasActuales;
                    registros.ListaRelDomicilioPersona = listaRelacionesActuales;

                    returnList.Add(registros);

                }
            }

            return returnList;
        }

        /// <summary>
        /// Like MapearRegistrosNuevos, this yields one wrapper per package and edited household.
        /// Rows are matched on a positive household id, and each person falls into one of three
        /// shapes: new with id 0, edited with a positive id and any action but 3, or deleted with a
        /// positive id and action 3. All three shapes go into the same two lists, so they can only
        /// be told apart by their ids and by which fields are filled.
        /// </summary>
        private List<RegistrosWrapper> MapearRegistrosEditados(List<PaqueteDomicilio> paquete)
        {
            List<RegistrosWrapper> returnList = new List<RegistrosWrapper>();
            foreach (var paqueteActual in paquete)
            {
                /*Acá se itera la lista de los domicilios*/
                foreach (var elemento in listaEditadosDomicilios)
                {
                    RegistrosWrapper registros = new RegistrosWrapper();
                    List<catPersonaCenso> listaPersonasActuales = new List<catPersonaCenso>();
                    List<relDomicilioPersonaCenso> listaRelacionesActuales = new List<relDomicilioPersonaCenso>();

                    //Se sacan todos las personas que pertenecen al actual domicilio, domicilios que ya están en la db
                    //y cuyos DomicilioId son mayores a 0
                    List<Datos> personasFiltradasPorDomicilioId = paqueteActual.domicilio.Where(x =>
                        x.DomicilioId == elemento.catDomicilioCensoId && x.DomicilioId > 0
                    ).ToList();

                    foreach (var item in personasFiltradasPorDomicilioId)
                    {
                        // A person with id 0 is new. The id is left unset and the link gets no
                        // household or person keys, only the head and resident flags.
                        if (item.PersonaId == 0)
                        {
                            EntidadesPaludismo.catPersonaCenso persona = new EntidadesPaludismo.catPersonaCenso();
                            EntidadesPaludismo.relDomicilioPersonaCenso relDomicilioPersona = new EntidadesPaludismo.relDomicilioPersonaCenso();

                            persona.catPersonaCensoAntecedentePaludismo = item.PersonaAntecedentePaludismo;
                            persona.catPersonaCensoCama = item.PersonaNumeroCama;
                            persona.catPersonaCensoFechaActualizacion = item.PersonaFechaActualizacion;
                            persona.catPersonaCensoFechaNacimiento = item.PersonaFechaNacimiento;
                            persona.catPersonaCensoFechaRegistro = item.PersonaFechaRegistro;
                            persona.catPersonaCensoMaterno = item.PersonaMaterno;
                            persona.catPersonaCensoNombre = item.PersonaNombre;
                            persona.catPersonaCensoPaterno = item.PersonaPaterno;
                            persona.catPersonaCensoUsuarioActualizacion = item.PersonaUsuarioActualizacion;
                            persona.catPersonaCensoUsuarioRegistro = item.PersonaUsuarioRegistro;
                            persona.catSexoId = item.catSexoId;

                            listaPersonasActuales.Add(persona);


                            relDomicilioPersona.relDomicilioPersonaCensoEsJefe = item.relDomicilioPersonaCensoEsJefe;
                            relDomicilioPersona.relDomicilioPersonaCensoEsResidente = item.relDomicilioPersonaCensoEsResidente;

                            listaRelacionesActuales.Add(relDomicilioPersona);
                        }
                        else if (item.PersonaId > 0 && item.accionPersona != 3)
                        {

                            EntidadesPaludismo.catPersonaCenso persona = new EntidadesPaludismo.catPersonaCenso();
                            EntidadesPaludismo.relDomicilioPersonaCenso relDomicilioPersona = new EntidadesPaludismo.relDomicilioPersonaCenso();

                            persona.catPersonaCensoAntecedentePaludismo = item.PersonaAntecedentePaludismo;
                            persona.catPersonaCensoCama = item.PersonaNumeroCama;
                            persona.catPersonaCensoFechaActualizacion = item.PersonaFechaActualizacion;
                            persona.catPersonaCensoFechaNacimiento = item.PersonaFechaNacimiento;
                            persona.catPersonaCensoId = item.PersonaId;
                            persona.catPersonaCensoMaterno = item.PersonaMaterno;
                            persona.catPersonaCensoNombre = item.PersonaNombre;
                            persona.catPersonaCensoPaterno = item.PersonaPaterno;
                            persona.catPersonaCensoUsuarioActualizacion = item.PersonaUsuarioActualizacion;
                            persona.catSexoId = item.catSexoId;

                            listaPersonasActuales.Add(persona);

                            relDomicilioPersona.catDomicilioCensoId = item.DomicilioId;
                            relDomicilioPersona.catPersonaCensoId = item.PersonaId;
                            relDomicilioPersona.relDomicilioPersonaCensoEsJefe = item.relDomicilioPersonaCensoEsJefe;
                            relDomicilioPersona.relDomicilioPersonaCensoEsResidente = item.relDomicilioPersonaCensoEsResidente;

                            listaRelacionesActuales.Add(relDomicilioPersona);
                        }
                        else if (item.PersonaId > 0 && item.accionPersona == 3)
                        {
                            EntidadesPaludismo.catPersonaCenso persona = new EntidadesPaludismo.catPersonaCenso();
                            EntidadesPaludismo.relDomicilioPersonaCenso relDomicilioPersona = new EntidadesPaludismo.relDomicilioPersonaCenso();

                            persona.catPersonaCensoId = item.PersonaId;

                            listaPersonasActuales.Add(persona);

                            relDomicilioPersona.catDomicilioCensoId = item.DomicilioId;
                            relDomicilioPersona.catPersonaCensoId = item.PersonaId;
                            relDomicilioPersona.relDomicilioPersonaCensoEsJefe = item.relDomicilioPersonaCensoEsJefe;
                            relDomicilioPersona.relDomicilioPersonaCensoEsResidente = item.relDomicilioPersonaCensoEsResidente;

                            listaRelacionesActuales.Add(relDomicilioPersona);

                        }
                    }

                    registros.Domicilio = elemento;
                    registros.ListaPersonas = listaPersonasActuales;
                    registros.ListaRelDomicilioPersona = listaRelacionesActuales;

                    returnList.Add(registros);

                }
            }


            return returnList;
        }

        /// <summary>
        /// Yields one wrapper per package and deleted household, using only rows that carry that
        /// household id with accionDomicilio 3. Each person holds nothing but its id, and each link
        /// holds both keys plus the flags.
        /// </summary>
        private List<RegistrosWrapper> MapearRegistrosEliminados(List<PaqueteDomicilio> paquete)
        {
            List<RegistrosWrapper> returnList = new List<RegistrosWrapper>();
            foreach (var paqueteActual in paquete)
            {
                /*Acá se itera la lista de los domicilios*/
                foreach (var elemento in listaEliminadosDomicilios)
                {
                    RegistrosWrapper registros = new RegistrosWrapper();
                    List<catPersonaCenso> listaPersonasActuales = new List<catPersonaCenso>();
                    List<relDomicilioPersonaCenso> listaRelacionesActuales = new List<relDomicilioPersonaCenso>();

                    //Se sacan todos las personas que pertenecen al actual domicilio
                    List<Datos> listaTemporal = paqueteActual.domicilio.Where(x =>
                        x.DomicilioId == elemento.catDomicilioCensoId && x.accionDomicilio == 3
                    ).ToList();

                    // Every matching row produces a person and a link, whatever its accionPersona
                    // is.
                    foreach (var item in listaTemporal)
                    {
                        catPersonaCenso persona = new catPersonaCenso();
                        relDomicilioPersonaCenso relacion = new relDomicilioPersonaCenso();

                        persona.catPersonaCensoId = item.PersonaId;

                        listaPersonasActuales.Add(persona);


                        relacion.catDomicilioCensoId = item.DomicilioId;
                        relacion.catPersonaCensoId = item.PersonaId;
                        relacion.relDomicilioPersonaCensoEsJefe = item.relDomicilioPersonaCensoEsJefe;
                        relacion.relDomicilioPersonaCensoEsResidente = item.relDomicilioPersonaCensoEsResidente;

                        listaRelacionesActuales.Add(relacion);

                    }

                    registros.Domicilio = elemento;
                    registros.ListaPersonas = listaPersonasActuales;
                    registros.ListaRelDomicilioPersona = listaRelacionesActuales;

                    returnList.Add(registros);

                }
            }


            return returnList;
        }

        /*Listas generales*/
        private List<catDomicilioCenso> listaNuevosDomicilios = new List<catDomicilioCenso>();
        /// <summary>
        /// Filled by MapearDomicilios with detached households that carry an id and editable
        /// fields, and read by MapearRegistrosEditados.
        /// </summary>
        private List<catDomicilioCenso> listaEditadosDomicilios = new List<catDomicilioCenso>();
        /// <summary>
        /// Filled by MapearDomicilios with objects that carry only the household id, and read by
        /// MapearRegistrosEliminados.
        /// </summary>
        private List<catDomicilioCenso> listaEliminadosDomicilios = new List<catDomicilioCenso>();

        private List<catPersonaCenso> listaNuevosPersonas = new List<catPersonaCenso>();
        private List<catPersonaCenso> listaEditadosPersonas = new List<catPersonaCenso>();
        private List<catPersonaCenso> listaEliminadosPersonas = new List<catPersonaCenso>();

        private List<relDomicilioPersonaCenso> listaNuevosRelaciones = new List<relDomicilioPersonaCenso>();
        private List<relDomicilioPersonaCenso> listaEditadosRelaciones = new List<relDomicilioPersonaCenso>();
        private List<relDomicilioPersonaCenso> listaEliminadosRelaciones = new List<relDomicilioPersonaCenso>();

        /// <summary>
        /// One context per presenter instance, shared by setDatos and MapearDomicilios2. Changes
        /// staged by a failed mapping stay tracked here, and any later SaveChanges on the same
        /// instance would write them too.
        /// </summary>
        private EntidadesPaludismo.DBPaludismoEntities db = new EntidadesPaludismo.DBPaludismoEntities();

    }

}
