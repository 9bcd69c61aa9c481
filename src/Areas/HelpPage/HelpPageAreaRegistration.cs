/*
 * Registers the help page area under the name "HelpPage", mapping one MVC route for its pages and
 * applying the help page sample settings to the global Web API configuration.
 */
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Mvc;

namespace WSPaludismo.Areas.HelpPage
{
    public class HelpPageAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "HelpPage";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            // Help/{action}/{apiId} goes to the Help controller, with Index used when no action is
            // given and apiId optional.
            context.MapRoute(
                "HelpPage_Default",
                "Help/{action}/{apiId}",
                new { controller = "Help", action = "Index", apiId = UrlParameter.Optional });

            HelpPageConfig.Register(GlobalConfiguration.Configuration);
        }
    }
}
