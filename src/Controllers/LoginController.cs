/*
 * Signs a member in: the GET shows the form, and the POST looks up members by mail and checks the
 * typed password against each one. On a match it sets a non-persistent forms-auth cookie and the
 * session mail, then redirects to the panel.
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
    [AllowAnonymous]
    public class LoginController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();
        [HttpGet]
        public ActionResult UserLogin()
        {
            return View();
        }
        [HttpPost]
        public ActionResult UserLogin(TBLMEMBERS m)
        {
            // ToList loads the rows with that mail first, so Password.Verify runs in memory rather
            // than in LINQ to Entities; the first row it accepts wins.
            var info  = db.TBLMEMBERS.Where(x => x.MAIL == m.MAIL).ToList().FirstOrDefault(x => Password.Verify(x.PASSWORD, m.PASSWORD));
            if (info != null)
            {
                FormsAuthentication.SetAuthCookie(info.MAIL, false);
                Session["MAIL"] = info.MAIL.ToString();
                ViewBag.AD = info.NAME.ToString();
                return RedirectToAction("Index", "Panel");
            }
            else
            {
                ViewBag.Message = "Geçersiz e-posta veya şifre.";
            }

            return View();
        }
    }
}
