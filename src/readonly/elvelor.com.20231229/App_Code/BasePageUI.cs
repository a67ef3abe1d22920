/*
 * Lets derived pages reach the current request's profile and application object through the page's
 * HttpContext.
 */
using System.Web;
using System.Web.Profile;

namespace FT
{
    public class BasePageUI : System.Web.UI.Page
    {
        protected ProfileBase Profile { get { return Context.Profile; } }

        protected HttpApplication ApplicationInstance { get { return Context.ApplicationInstance; } }
    }
}
