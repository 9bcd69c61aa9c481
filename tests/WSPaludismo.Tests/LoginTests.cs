/*
 * Checks the two login endpoints. api/v1/login answers with a GenericResponse and the user.
 * api/Account takes the credentials as a JSON string in the body and answers inside a respuesta
 * object whose code is text. The constructor adds an inactive user 3 next to the seeded active
 * users.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WSPaludismo.Tests
{
    public class LoginTests : PruebaApi
    {
        public LoginTests()
        {
            SembrarUbicaciones();
            // This row differs from the active users by the fifth value, 0, and the 460 case
            // relies on it.
            Sql("INSERT INTO catUsuario VALUES (3, 'inactivo', '" + Cifrar("secreta") + "', NULL, 0, NULL, 1, 7, NULL);");
        }

        private JObject Account(string credenciales)
        {
            // The credentials are serialized as a JSON string literal, so the body is quoted JSON
            // text rather than an object.
            return (JObject)Post("api/Account", JsonConvert.SerializeObject(credenciales))["respuesta"];
        }

        [Fact]
        public void LoginConCredencialesCorrectasDevuelveElUsuarioConLaContrasenaEnMD5()
        {
            var r = Post("api/v1/login", "{\"user\":\"brigadista\",\"pass\":\"secreta\"}");

            // A successful login is expected with code 500 and the user's id in Response.
            Assert.Equal(500, (int)r["GenericResponse"]["code"]);
            Assert.Equal(1, (int)r["Response"]["catUsuarioId"]);
            Assert.Equal("4f742ed56b951d2d966361bfae6f3eb4", (string)r["Response"]["catUsuarioPassword"]);
        }

        [Fact]
        public void LoginConContrasenaIncorrectaDa461SinUsuario()
        {
            var r = Post("api/v1/login", "{\"user\":\"brigadista\",\"pass\":\"otra\"}");

            Assert.Equal(461, (int)r["GenericResponse"]["code"]);
            Assert.Equal("Usuario o contraseña incorrectos", (string)r["GenericResponse"]["message"]);
            Assert.Equal(JTokenType.Null, r["Response"].Type);
        }

        [Fact]
        public void AccountConCredencialesCorrectasDevuelveElUsuario()
        {
            var r = Account("{\"usuario\":\"brigadista\",\"password\":\"secreta\"}");

            Assert.Equal("500", (string)r["code"]);
            // On success, object: holds a list whose first entry is the user.
            Assert.Equal("brigadista", (string)r["object:"][0]["catUsuarioLogin"]);
        }

        [Theory]
        [InlineData("nadie", "secreta", "459", "El usuario no existe")]
        [InlineData("inactivo", "secreta", "460", "El usuario está inactivo")]
        [InlineData("brigadista", "otra", "461", "Usuario o contraseña incorrectos")]
        public void AccountRechazaSinDevolverUsuario(string usuario, string password, string codigo, string mensaje)
        {
            var r = Account("{\"usuario\":\"" + usuario + "\",\"password\":\"" + password + "\"}");

            Assert.Equal(codigo, (string)r["code"]);
            Assert.Equal(mensaje, (string)r["messege"]);
            // Each rejection leaves object: as an empty string.
            Assert.Equal("", (string)r["object:"]);
        }

        [Fact]
        public void AccountConTextoQueNoEsJsonDa400()
        {
            // A body that is a string but holds no JSON gives code 400.
            Assert.Equal("400", (string)Account("usuario=brigadista")["code"]);
        }

        [Fact]
        public void AccountNoTomaLasCredencialesDeLaUrl()
        {
            string credenciales = Uri.EscapeDataString("{\"usuario\":\"brigadista\",\"password\":\"secreta\"}");
            // Credentials placed only in the query string, with no body, give 400 and no user.
            var r = (JObject)Post("api/Account?credenciales=" + credenciales, null)["respuesta"];

            Assert.Equal("400", (string)r["code"]);
            Assert.Equal("", (string)r["object:"]);
        }
    }
}
