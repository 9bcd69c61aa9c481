/*
 * Checks the upload token. A new token is stored unused, and both upload routes apply the same
 * order of token and data checks.
 */
using System;
using Xunit;

namespace WSPaludismo.Tests
{
    public class TokenTests : PruebaApi
    {
        [Fact]
        public void TokenNuevoSeGuardaSinUsar()
        {
            var r = Post("api/v1/generico/token", "{}");

            Assert.Equal(200, (int)r["GenericResponse"]["code"]);
            // Guid.Parse throws when the response is not a GUID, which fails the test.
            Guid.Parse((string)r["Response"]);
            // Only one token row exists, so the single value read is that token's flag.
            Assert.Equal("0", Sql("SELECT tblTokenUsado FROM tblToken"));
        }

        /// <summary>
        /// Las dos subidas siguen las mismas reglas del token.
        /// </summary>
        [Theory]
        [InlineData("api/v1/censoDatos", "paqueteDomicilios", "Response")]
        [InlineData("api/v1/setCriaderos", "criaderos", "ResponseBack")]
        public void SubidaRespetaLasReglasDelToken(string ruta, string lista, string guardado)
        {
            string token = (string)Post("api/v1/generico/token", "{}")["Response"];

            // A valid token sent with no list answers 500.
            var r = Post(ruta, "{\"token\":\"" + token + "\"}");
            Assert.Equal(500, (int)r["GenericResponse"]["code"]);
            Assert.Equal("no se recibieron los datos correctamente", (string)r["GenericResponse"]["message"]);

            // Once the token is used, even an empty list is refused with 200 and a false flag.
            Sql("UPDATE tblToken SET tblTokenUsado = 1;");
            r = Post(ruta, "{\"" + lista + "\":[],\"token\":\"" + token + "\"}");
            Assert.Equal(200, (int)r["GenericResponse"]["code"]);
            Assert.Equal("El token para guardar la información ya fue utilizado", (string)r["GenericResponse"]["message"]);
            Assert.False((bool)r[guardado]);

            // An empty token is rejected with 500 before the list is looked at.
            r = Post(ruta, "{\"" + lista + "\":[],\"token\":\"\"}");
            Assert.Equal(500, (int)r["GenericResponse"]["code"]);
            Assert.Equal("El token para guardar la información está vacio", (string)r["GenericResponse"]["message"]);

            // With no body at all, nothing is done and the flag is false.
            r = Post(ruta, null);
            Assert.Equal("No se efectuó ninguna operación", (string)r["GenericResponse"]["message"]);
            Assert.False((bool)r[guardado]);
        }
    }
}
