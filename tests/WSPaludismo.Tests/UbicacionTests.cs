/*
 * Checks the jurisdiction, municipality and locality lookups by user id. Each lookup returns only
 * the records of that user's jurisdiction. Requests with a missing, null or unmatched id answer
 * 500 with an empty Response.
 */
using System.Linq;
using Xunit;

namespace WSPaludismo.Tests
{
    public class UbicacionTests : PruebaApi
    {
        public UbicacionTests()
        {
            SembrarUbicaciones();
            // User 4 has no jurisdiction, which the municipality case below relies on.
            Sql("INSERT INTO catUsuario VALUES (4, 'sinjurisdiccion', 'x', NULL, 1, NULL, NULL, 7, NULL);");
        }

        [Fact]
        public void JurisdiccionSeDevuelveConSusTextosSinEspacios()
        {
            var r = Post("api/v1/jurisdiccion", "{\"id\":\"1\"}");

            Assert.Equal(200, (int)r["GenericResponse"]["code"]);
            Assert.Equal("Jurisdicciones encontradas", (string)r["GenericResponse"]["message"]);
            // The seeded values carry surrounding spaces, so the response is expected trimmed.
            Assert.Equal("Tapachula", (string)r["Response"]["catJurisdiccionNombre"]);
            Assert.Equal("07-01", (string)r["Response"]["catJurisdiccionClaveCompuesta"]);
        }

        [Fact]
        public void MunicipiosSonSoloLosDeLaJurisdiccionDelUsuario()
        {
            var r = Post("api/v1/municipios", "{\"id\":\"1\"}");

            Assert.Equal(200, (int)r["GenericResponse"]["code"]);
            // User 1 in jurisdiction 1 gets municipality 10 only, because 20 belongs to
            // jurisdiction 2.
            Assert.Equal(new[] { 10 }, r["Response"].Select(m => (int)m["catMunicipioId"]));
        }

        [Fact]
        public void LocalidadesSonSoloLasDeLaJurisdiccionDelUsuario()
        {
            var r = Post("api/v1/localidades", "{\"id\":\"2\"}");

            Assert.Equal("Lista de localidades", (string)r["GenericResponse"]["message"]);
            // User 2 gets locality 200, the one in jurisdiction 2's municipality.
            Assert.Equal(new[] { 200 }, r["Response"].Select(l => (int)l["catLocalidadId"]));
        }

        [Theory]
        [InlineData("api/v1/jurisdiccion", "{\"id\":\"99\"}", "Jurisdicciones no encontradas")]
        [InlineData("api/v1/jurisdiccion", null, "catJurisdiccionId null")]
        [InlineData("api/v1/localidades", "{\"id\":null}", "no se recibieron los datos correctamente")]
        [InlineData("api/v1/municipios", "{\"id\":\"99\"}", "Municipios no encontrados")]
        [InlineData("api/v1/municipios", "{\"id\":\"4\"}", "Municipios no encontrados")]
        public void SolicitudesSinDatosValidosDan500(string ruta, string cuerpo, string mensaje)
        {
            var r = Post(ruta, cuerpo);

            Assert.Equal(500, (int)r["GenericResponse"]["code"]);
            Assert.Equal(mensaje, (string)r["GenericResponse"]["message"]);
            // HasValues is false for an empty list, an empty object or a null value.
            Assert.False(r["Response"].HasValues);
        }
    }
}
