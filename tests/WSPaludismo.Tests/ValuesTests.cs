/*
 * Checks the conventional api/values route. Both GETs return fixed JSON, and POST, PUT and DELETE
 * each answer 204 No Content.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace WSPaludismo.Tests
{
    public class ValuesTests : PruebaApi
    {
        [Fact]
        public void RutaConvencionalRespondeCadaVerbo()
        {
            // These calls read the raw body, because Post expects a doubly serialized reply.
            Assert.Equal("[\"value1\",\"value2\"]", Cliente.GetStringAsync("http://localhost/api/values").Result);
            Assert.Equal("\"value\"", Cliente.GetStringAsync("http://localhost/api/values/5").Result);

            var cuerpo = new StringContent("\"x\"", Encoding.UTF8, "application/json");
            Assert.Equal(HttpStatusCode.NoContent, Cliente.PostAsync("http://localhost/api/values", cuerpo).Result.StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Cliente.PutAsync("http://localhost/api/values/5", cuerpo).Result.StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Cliente.DeleteAsync("http://localhost/api/values/5").Result.StatusCode);
        }
    }
}
