using System.Net.Http.Headers;
using System.Web.Http;
using WSPaludismo.Areas.HelpPage;

namespace WSPaludismo.Areas.HelpPage
{
    /// <summary>
    /// Use this class to customize the Help Page.
    /// For example you can set a custom <see cref="System.Web.Http.Description.IDocumentationProvider"/> to supply the documentation
    /// or you can provide the samples for the requests/responses.
    /// </summary>
    public static class HelpPageConfig
    {
        /// <summary>
        /// Samples are set on the configuration passed in; HelpPageAreaRegistration passes the
        /// global configuration.
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            // Use a preset object directly as the sample for all actions that support the BSON media type.
            config.SetSampleForMediaType(
                new TextSample("Binary JSON content. See http://bsonspec.org for details."),
                new MediaTypeHeaderValue("application/bson"));
        }
    }
}
