/*
 * Administrator sign-in. The POST action loads admin rows with the posted user name and keeps the
 * first whose stored password passes Password.Verify. On a match it sets a non-persistent auth
 * cookie and Session["USER"], then redirects to Category/Index; otherwise it shows the form again.
 */
using LIBRARYMVC.Models.Class;
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace LIBRARYMVC.Controllers
{
    /// <summary>
    /// FilterConfig adds AuthorizeAttribute globally, so without this the login page itself would
    /// require sign-in.
    /// </summary>
    [AllowAnonymous]
    public class AdminLoginController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        // GET: AdminLogin
        public ActionResult Login()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Login(TBLADMİN t)
        {
            var admin = db.TBLADMİN.Where(x => x.USER == t.USER).ToList().FirstOrDefault(x => Password.Verify(x.PASSWORD, t.PASSWORD));
            if (admin!=null)
            {
                FormsAuthentication.SetAuthCookie(admin.USER, false);
                Session["USER"] = admin.USER.ToString();
                return RedirectToAction("Index", "Category");
            }

            return View();
        }
    }
}
