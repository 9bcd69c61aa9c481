/*
 * Handles a login whose body is a JSON string of credentials: it checks the string with
 * IsValidJson, then looks up the user and a result code. It builds a single-quoted reply text that
 * holds the code, the message stored for that code and, only on code 500, the user. Malformed
 * input and any exception while processing both become code 400.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using BL.objetosBL.Android_App.seguridad;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace WSPaludismo.Controllers.Seguridad
{
    public class AccountController : ApiController
    {
        public IHttpActionResult Login([FromBody] string credenciales)
        {
            // This is the opening of the reply; every path below appends the code, message and
            // object parts to complete it.
            String json = "{'respuesta':{'code':";           

            catUsuario_WS_Service lUsuarioServicio = new catUsuario_WS_Service();
            tblResponse_WS_Service lResponseServicio = new tblResponse_WS_Service();

            String resultado = "";

            if (IsValidJson(credenciales))
            {
                try
                {
                    // A missing "usuario" or "password" key throws below and ends in the 400
                    // reply.
                    Dictionary<string, string> datosCredenciales = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(credenciales);

                    String login = datosCredenciales["usuario"];
                    String pass = datosCredenciales["password"];

                    dynamic usuario = lUsuarioServicio.GetUsuarioByCredenciales(login, pass);

                    // The user lookup runs before the code check, so the switch decides whether
                    // the found user is kept.
                    Int32 lCode = lUsuarioServicio.ExisteUsuarioByCredenciales(login, pass);

                    // Only code 500 keeps the user; 459, 460, 461 and every other code set it to
                    // null.
                    switch (lCode)
                    {
                        case 500:
                            break;
                        case 459:
                            usuario = null;
                            break;
                        case 460:
                            usuario = null;
                            break;
                        case 461:
                            usuario = null;
                            break;
                        default:
                            usuario = null;
                            break;
                    }                        

                        resultado = lResponseServicio.GetResponseByCode(lCode).tblResponseMensaje;

                    String usuarioJson = JsonConvert.SerializeObject(usuario, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml });
                    // Double quotes become single quotes to match the single-quoted text built
                    // around it; a null user serializes as null here.
                    usuarioJson = usuarioJson.Replace("\"", "'");

                    // A code of 500 with no user found still falls through to the empty-object
                    // reply. E.g. code 459 yields
                    // {'respuesta':{'code':'459','messege':'<message>','object:':''}}.
                    if (usuario != null && lCode == 500)
                    {
                        json += "'"+lCode+"','messege':'"+resultado+"','object:':[" + usuarioJson + "]}}";
                    }
                    else
                    {
                        if (usuario == null && lCode == 459)
                        {
                            json += "'"+lCode+"','messege':'"+resultado+"','object:':''}}";
                        }
                        else
                        {
                            if (usuario == null && lCode == 460)
                            {
                                json += "'" + lCode + "','messege':'" + resultado + "','object:':''}}";
                            }
                            else
                            {
                                if (usuario == null && lCode == 461)
                                {
                                    json += "'" + lCode + "','messege':'" + resultado + "','object:':''}}";
                                }
                                else
                                {
                                    json += "'" + lCode + "','messege':'" + resultado + "','object:':''}}";
                                }
                            }
                        }
                    }                    
                }
                catch (Exception)
                {
                    // Any failure in reading the credentials, the code lookup, message lookup or
                    // serialization becomes a 400 reply.
                    resultado = lResponseServicio.GetResponseByCode(400).tblResponseMensaje;

                    json += "'" + 400 + "','messege':'" + resultado + "','object:':''}}";
                }
                                
            }
            else 
            {
                // Credentials that do not parse get the 400 message without any user lookup.
                resultado = lResponseServicio.GetResponseByCode(400).tblResponseMensaje;
                json += "'" + 400 + "','messege':'" + resultado + "','object:':''}}";
            }

            // The finished text is passed to Json as a string value, not as an object.
            return Json(json);
        }

       /// <summary>
       /// Returns true when JavaScriptSerializer can parse the text, and false when parsing throws
       /// any exception.
       /// </summary>
       public bool IsValidJson(string json)
       {
          try
             {
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                jsonSerializer.DeserializeObject(json);
                return true;
             }
          catch
             {
                return false;
             }
       }
    }
}
