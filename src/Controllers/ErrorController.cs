/*
 * Serves the 400, 403 and 404 error pages, setting the matching status code on each response.
 */
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    /// <summary>
    /// Lets the error pages be shown without authentication.
    /// </summary>
    [AllowAnonymous]
    public class ErrorController : Controller
    {
        // GET: Error
        public ActionResult Page400()
        {
            Response.StatusCode = 400;
            // Asks IIS not to swap this response for its own custom error page.
            Response.TrySkipIisCustomErrors = true;
            return View();
        }
        public ActionResult Page403()
        {
            Response.StatusCode = 403;
            Response.TrySkipIisCustomErrors = true;
            return View();
        }
        
        public ActionResult Page404()
        {
            Response.StatusCode = 404;
            Response.TrySkipIisCustomErrors =true;
            return View();
        }
 
    }
}
