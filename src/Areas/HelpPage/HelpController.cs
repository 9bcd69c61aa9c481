using System;
using System.Collections.Generic;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Mvc;

namespace WSPaludismo.Areas.HelpPage.Controllers
{
    /// <summary>
    /// The controller that will handle requests for the help page.
    /// </summary>
    public class HelpController : Controller
    {
        public HelpController()
            : this(GlobalConfiguration.Configuration)
        {
        }

        public HelpController(HttpConfiguration config)
        {
            Configuration = config;
        }

        public HttpConfiguration Configuration { get; private set; }

        // View names are given explicitly: the action name comes from the URL ("help/api/..."), and view
        // files are looked up case-sensitively under Mono on Linux.
        public ActionResult Index()
        {
            return View("Index", Configuration.Services.GetApiExplorer().ApiDescriptions);
        }

        public ActionResult Api(string apiId)
        {
            if (!String.IsNullOrEmpty(apiId))
            {
                foreach (ApiDescription description in Configuration.Services.GetApiExplorer().ApiDescriptions)
                {
                    if (String.Equals(description.GetFriendlyId(), apiId, StringComparison.OrdinalIgnoreCase))
                    {
                        ViewData["RequestSamples"] = GetSamples(description.SupportedRequestBodyFormatters);
                        ViewData["ResponseSamples"] = GetSamples(description.SupportedResponseFormatters);
                        return View("Api", description);
                    }
                }
            }
            return HttpNotFound();
        }

        // Media type -> sample, for the media types of the formatters that have a sample set.
        private IDictionary<string, object> GetSamples(IEnumerable<MediaTypeFormatter> formatters)
        {
            IDictionary<string, object> set = Configuration.GetSamples();
            Dictionary<string, object> samples = new Dictionary<string, object>();
            foreach (MediaTypeFormatter formatter in formatters)
            {
                foreach (MediaTypeHeaderValue mediaType in formatter.SupportedMediaTypes)
                {
                    if (set.ContainsKey(mediaType.MediaType))
                    {
                        samples[mediaType.MediaType] = set[mediaType.MediaType];
                    }
                }
            }
            return samples;
        }
    }
}
