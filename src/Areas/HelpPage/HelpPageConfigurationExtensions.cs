using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;

namespace WSPaludismo.Areas.HelpPage
{
    public static class HelpPageConfigurationExtensions
    {
        private const string SamplesKey = "WSPaludismo.Areas.HelpPage.SamplesForMediaType";

        /// <summary>
        /// Sets the sample shown for every action that supports <paramref name="mediaType"/>.
        /// </summary>
        public static void SetSampleForMediaType(this HttpConfiguration config, object sample, MediaTypeHeaderValue mediaType)
        {
            GetSamples(config)[mediaType.MediaType] = sample;
        }

        /// <summary>
        /// The samples set on the configuration, by media type.
        /// </summary>
        public static IDictionary<string, object> GetSamples(this HttpConfiguration config)
        {
            return (IDictionary<string, object>)config.Properties.GetOrAdd(
                SamplesKey, k => new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));
        }
    }
}
