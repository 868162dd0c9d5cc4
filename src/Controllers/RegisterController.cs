/*
 * Handles member sign-up without login. The GET shows the form. The POST trims the input and turns
 * away a mail address or username that is already taken, using a TempData message and a redirect.
 * Otherwise it stores the member as active with a hashed password.
 */
using LIBRARYMVC.Models.Class;
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    [AllowAnonymous]
    public class RegisterController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        [HttpGet]
        public ActionResult Record()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Record(TBLMEMBERS m)
        {
            m.MAIL = m.MAIL?.Trim();
            m.USERNAME = m.USERNAME?.Trim();
            // The lookups run after trimming, so input that differs only by outer spaces still
            // matches a stored value.
            var existingMailMember = db.TBLMEMBERS.FirstOrDefault(x => x.MAIL == m.MAIL);
            var existingUserMember = db.TBLMEMBERS.FirstOrDefault(x => x.USERNAME == m.USERNAME);

            // Duplicates are checked before model validation, and mail is checked first, so when
            // both clash only the mail message appears.
            if (existingMailMember != null)
            {
                TempData["ErrorMessage"] = "Bu e-posta adresi zaten kayıtlı.";
                return RedirectToAction("Record");
            }
            if (existingUserMember != null)
            {
                TempData["UsernameErrorMessage"] = "Bu kullanıcı adı zaten kayıtlı.";
                return RedirectToAction("Record");
            }

            if (!ModelState.IsValid)
            {
                return View("Record");
            }

            m.NAME = m.NAME.Trim();
            m.SURNAME = m.SURNAME.Trim();
            m.SCHOOL = m.SCHOOL.Trim();
            m.PHONE = m.PHONE.Trim();
            m.SITUATION = true;
            m.PASSWORD = Password.Hash(m.PASSWORD);

            db.TBLMEMBERS.Add(m);
            db.SaveChanges();
            // Redirecting after the save shows an empty form, and a browser refresh does not post
            // the member again.
            return RedirectToAction("Record");
        }
    }
}
