/*
 * Once, when the application starts, calls WebApiConfig.Register so the routes exist before any
 * request arrives.
 */
using System.Web;
using System.Web.Http;

namespace MitaRen
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
