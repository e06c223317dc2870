/*
 * Registers one MVC route when the application starts: a bare path goes to Dashboard's Index
 * action, and the id segment may be left out.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace ChartDemo
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Dashboard", action = "Index", id = UrlParameter.Optional });
        }
    }
}
