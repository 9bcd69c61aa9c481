using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WSPaludismo.Tests
{
    /// <summary>
    /// Base de las pruebas: una base de datos nueva, hecha con el esquema de App_Data, para cada prueba,
    /// y la API en proceso, configurada por WebApiConfig.Register.
    /// </summary>
    public abstract class PruebaApi
    {
        private static readonly string Directorio = AppDomain.CurrentDomain.BaseDirectory;
        protected readonly HttpClient Cliente;

        static PruebaApi()
        {
            // EF6 lee las cadenas de conexión una sola vez: aquí, del App.config, antes de que MVC
            // (HelpTests) ponga en su lugar el sistema de configuración de System.Web.
            new EntidadesPaludismo.DBPaludismoEntities().Database.Connection.Dispose();
        }

        protected PruebaApi()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Directorio);
            File.Delete(Path.Combine(Directorio, "PaludismoPruebas.db"));
            Sql(File.ReadAllText(Path.Combine(Directorio, "Paludismo.sql")));

            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
            Cliente = new HttpClient(new HttpServer(config));
        }

        /// <summary>
        /// Ejecuta SQL en la base de pruebas con sqlite3 y devuelve lo que imprime.
        /// </summary>
        protected static string Sql(string sql)
        {
            var info = new ProcessStartInfo("sqlite3", "PaludismoPruebas.db")
            {
                WorkingDirectory = Directorio,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (var proceso = Process.Start(info))
            {
                proceso.StandardInput.Write(sql);
                proceso.StandardInput.Close();
                string salida = proceso.StandardOutput.ReadToEnd();
                proceso.WaitForExit();
                Assert.Equal(0, proceso.ExitCode);
                return salida.Trim();
            }
        }

        /// <summary>
        /// POST con cuerpo JSON (o sin cuerpo, con null); devuelve la respuesta, que las acciones
        /// serializan dos veces, ya leída.
        /// </summary>
        protected JObject Post(string ruta, string json)
        {
            var contenido = json == null ? null : new StringContent(json, Encoding.UTF8, "application/json");
            var respuesta = Cliente.PostAsync("http://localhost/" + ruta, contenido).Result;
            string cuerpo = respuesta.Content.ReadAsStringAsync().Result;
            Assert.True(respuesta.StatusCode == HttpStatusCode.OK, cuerpo);
            return JObject.Parse(JsonConvert.DeserializeObject<string>(cuerpo));
        }

        /// <summary>
        /// Dos jurisdicciones, cada una con un municipio y una localidad, y un usuario activo en cada
        /// una (1 y 2) con la contraseña "secreta" guardada como la guarda el sistema.
        /// </summary>
        protected static void SembrarUbicaciones()
        {
            Sql("INSERT INTO catJurisdiccion VALUES (1, ' 01 ', ' 07-01 ', ' Tapachula '), (2, '02', '07-02', 'Comitan');" +
                "INSERT INTO catMunicipio VALUES (10, '089', '07-089', 'Tapachula', 7, 1), (20, '019', '07-019', 'Comitan', 7, 2);" +
                "INSERT INTO catLocalidad VALUES (100, '0001', '07-089-0001', 'Tapachula centro', 10, 1, 1, 1)," +
                " (200, '0001', '07-019-0001', 'Comitan centro', 20, 1, 1, 1);" +
                "INSERT INTO catUsuario VALUES (1, 'brigadista', '" + Cifrar("secreta") + "', 'RFC1', 1, NULL, 1, 7, NULL)," +
                " (2, 'otro', '" + Cifrar("secreta") + "', 'RFC2', 1, NULL, 2, 7, NULL);");
        }

        /// <summary>
        /// La contraseña como la guarda el sistema: TripleDES con la llave de LoginPresenter, en Base64.
        /// </summary>
        protected static string Cifrar(string texto)
        {
            using (var md5 = MD5.Create())
            using (var tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes("LLAVE_PLACEHOLDER"));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] bytes = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
