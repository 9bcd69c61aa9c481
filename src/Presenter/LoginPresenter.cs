/*
 * Checks login credentials and returns the matching user record with status details. isValidUser
 * asks the user service for a match. On a hit it maps the dynamic result to UsuarioBD, decrypts
 * the stored password with Desencriptar and replaces it with hashMD5 of the plain text. On a miss
 * it reads the message for code 461 from the response-table service. Both services are created
 * once per presenter instance in its fields.
 */
using BL.objetosBL.Android_App.seguridad;
using EntidadesPaludismo;
using System;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using WSPaludismo.Models;
using WSPaludismo.Models.Respuestas;

namespace WSPaludismo.Presenter
{
    public class LoginPresenter
    {
        private BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service servicioUsuario = new BL.objetosBL.Android_App.seguridad.catUsuario_WS_Service();
        private BL.objetosBL.Android_App.seguridad.tblResponse_WS_Service servicioResponse = new BL.objetosBL.Android_App.seguridad.tblResponse_WS_Service();

        public LoginResponse isValidUser(Usuario usuario)
        {
            var user = servicioUsuario.GetUsuarioByCredenciales(usuario.user,usuario.pass);
            string error="";
            if (user != null)
            {
                int codigo = 500;
                UsuarioBD userBD = ConvierteDynamicToUsuarioBD(user);
                // Order matters here: the stored value is Base64 TripleDES ciphertext, so it is
                // decrypted first, and the caller then receives the 32-character hex digest of the
                // plain text instead of the ciphertext.
                userBD.catUsuarioPassword = Desencriptar(userBD.catUsuarioPassword);
                userBD.catUsuarioPassword = hashMD5(userBD.catUsuarioPassword);

                var resp = new GenericResponse(codigo, error);
                
                return new LoginResponse(resp, userBD);
            }
            else
            {
                int codigo = 461;
                // The text for code 461 comes from the response table rather than from a literal.
                error= servicioResponse.GetResponseByCode(codigo).tblResponseMensaje;
                var resp = new GenericResponse(codigo, error);
                return new LoginResponse(resp, null);
            }
        }

        public byte[] Clave = ASCIIEncoding.ASCII.GetBytes("CLAVE_PLACEHOLDER");
        public byte[] IV = ASCIIEncoding.ASCII.GetBytes("IV_PLACEHOLDER");

        /// <summary>
        /// Reverses Base64-encoded TripleDES and returns the UTF-8 plain text. Any failure returns
        /// null, such as input that is not Base64 or bytes that do not decrypt to valid PKCS7
        /// padding.
        /// </summary>
        public static string Desencriptar(string textoEncriptado)
        {
            try
            {
                string key = "LLAVE_PLACEHOLDER";
                byte[] keyArray;
                byte[] Array_a_Descifrar = Convert.FromBase64String(textoEncriptado);

                // Algoritmo MD5
                var hashmd5 = new MD5CryptoServiceProvider();
                // The MD5 digest of the key string is 16 bytes, which TripleDES takes as a two-key
                // key.
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

                hashmd5.Clear();
                // Algoritmo TripleDES
                var tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                // ECB uses no IV, so only the key derived above has to match the one used for
                // encryption.
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(Array_a_Descifrar, 0, Array_a_Descifrar.Length);
                tdes.Clear();// cierre de los objetos de encriptacion
                textoEncriptado = UTF8Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception)
            {
                textoEncriptado = null;
            }
            return textoEncriptado;
        }

        private UsuarioBD ConvierteDynamicToUsuarioBD(dynamic userDynamic)
        {
            EntidadesPaludismo.catUsuario user = userDynamic;
            var userbd = new UsuarioBD(user.catUsuarioId, 
                                    user.catUsuarioLogin,
                                    user.catUsuarioPassword,
                                    user.catUsuarioRFC,
                                    user.catUsuarioEstatus,
                                    user.catUsuarioFechaCaptura, 
                                    user.catJurisdiccionId,
                                    user.catEstadoId,
                                    user.catPersonaId);
            return userbd;
        }

        /// <summary>
        /// Hashes the ASCII bytes of str, so any non-ASCII character becomes '?' before hashing.
        /// Each of the 16 digest bytes is written as two lowercase hex digits, so "abc" gives
        /// 900150983cd24fb0d6963f7d28e17f72.
        /// </summary>
        public static String hashMD5(string str)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            ASCIIEncoding ae = new ASCIIEncoding();
            byte[] encryptArray = null;
            StringBuilder sb = new StringBuilder();
            //use input string to calculate MD5 hash
            encryptArray = md5.ComputeHash(ae.GetBytes(str));

            for (int i = 0; i < encryptArray.Length; i++)
                sb.AppendFormat("{0:x2}", encryptArray[i]);

            return sb.ToString();
        }
    }
}
