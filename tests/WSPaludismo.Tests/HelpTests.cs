/*
 * Builds the help page over the same Web API configuration. It checks that the page lists the
 * routes, shows one route with its request samples, and answers not found for an unknown id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Mvc;
using WSPaludismo.Areas.HelpPage;
using WSPaludismo.Areas.HelpPage.Controllers;
using Xunit;

namespace WSPaludismo.Tests
{
    public class HelpTests : PruebaApi
    {
        [Fact]
        public void AyudaListaLasRutasYMuestraCadaUnaConSusMuestras()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            HelpPageConfig.Register(config);
            // A fixed JSON sample makes the request sample for that media type predictable.
            config.SetSampleForMediaType(new TextSample("{}"), new MediaTypeHeaderValue("application/json"));
            config.EnsureInitialized();
            var ayuda = new HelpController(config);

            var apis = (IEnumerable<ApiDescription>)((ViewResult)ayuda.Index()).Model;
            Assert.Contains(apis, a => a.RelativePath == "api/v1/censoDatos");

            // Api ids join the verb and the path, with dashes in place of slashes.
            var api = (ViewResult)ayuda.Api("POST-api-v1-login");
            Assert.Equal("api/v1/login", ((ApiDescription)api.Model).RelativePath);
            var muestras = (IDictionary<string, object>)api.ViewData["RequestSamples"];
            Assert.Equal("{}", muestras["application/json"].ToString());
            Assert.False(muestras.ContainsKey("application/bson"));

            // An id that matches no route gives HttpNotFoundResult instead of a view.
            Assert.IsType<HttpNotFoundResult>(ayuda.Api("POST-api-v1-nada"));
        }
    }
}
