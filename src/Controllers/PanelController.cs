using LIBRARYMVC.Models.Class;
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    /// <summary>
    /// Every action requires a signed-in user, so User.Identity.Name is set; member lookups below
    /// match it against MAIL.
    /// </summary>
    [Authorize]
    public class PanelController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        [HttpGet]
        public ActionResult Index()
        {
            //DUYURU SAYFASI 
            var degerler = db.TBLANNOUNCEMENT.ToList();

            //HESAP ADI 
            string userMail = User.Identity.Name;
            // Each profile field is read with its own query by MAIL. FirstOrDefault gives null
            // when no member has that mail, and the view gets null.
            var degerlerrr = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => (string)(z.NAME + " " + z.SURNAME))
                .FirstOrDefault();
            ViewBag.Username = degerlerrr;

            //FOTOĞRAĞ 
            var degerlerrr2 = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => (string)z.PHOTO)
                .FirstOrDefault();
            ViewBag.Username2 = degerlerrr2;

            //KULLANICI ADI 
            var degerlerrr3 = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => (string)z.USERNAME)
                .FirstOrDefault();
            ViewBag.Username3 = degerlerrr3;

            //OKUL 
            var degerlerrr4 = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => (string)z.SCHOOL)
                .FirstOrDefault();
            ViewBag.Username4 = degerlerrr4;

            //TELEFON 
            var degerlerrr5 = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => (string)z.PHONE)
                .FirstOrDefault();
            ViewBag.Username5 = degerlerrr5;

            //E-MAİL 
            var degerlerrr6 = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => (string)z.MAIL)
                .FirstOrDefault();
            ViewBag.Username6 = degerlerrr6;

            //KİTAP SAYISI 
            int userıd = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => (int)z.ID)
                .FirstOrDefault();
            var degerlerrr7 = db.TBLMOVEMENT.Where(x => x.MEMBER == userıd).Count();
            ViewBag.v7 = degerlerrr7;

            //MESAJ SAYISI 
            var degerlerrr8 = db.TBLMESSAGES.Where(x => x.BUYER == userMail).Count();
            ViewBag.v8 = degerlerrr8;

            //GENEL MESAJ SAYISI 
            var degerlerrr9 = db.TBLMESSAGES.Count();
            ViewBag.v9 = degerlerrr9;

            return View(degerler);
        }

        [HttpPost]
        public ActionResult Index(TBLMEMBERS m)
        {
            string userMail = User.Identity.Name;
            var d = db.TBLMEMBERS.FirstOrDefault(x => x.MAIL == userMail);

            // The new password goes through Password.Hash before it is stored, never as entered.
            d.PASSWORD = Password.Hash(m.PASSWORD);
            d.NAME = m.NAME;
            d.SURNAME = m.SURNAME;
            d.SCHOOL = m.SCHOOL;
            d.PHOTO = m.PHOTO;

            // Only PASSWORD, NAME, SURNAME, SCHOOL and PHOTO change. MAIL, USERNAME and PHONE keep
            // their stored values.
            db.SaveChanges();

            // Returns the view with no model and none of the ViewBag values set by the GET action.
            return View();
        }

        public ActionResult MyBooks(TBLBOOK b)
        {
            string userMail = User.Identity.Name;
            var degerlerrr = db.TBLMEMBERS.Where(x => x.MAIL == userMail.ToString()).Select(x => x.ID).FirstOrDefault();
            var d = db.TBLMOVEMENT.Where(x => x.MEMBER == degerlerrr).ToList();

            return View(d);
        }

        public ActionResult Announcement()
        {
            // Only announcements with SITUATION true are shown here, whereas Index lists all of
            // them.
            var announcements = db.TBLANNOUNCEMENT
                                  .Where(x => x.SITUATION == true)
                                  .ToList();

            return View(announcements);
        }

        public ActionResult LogOut()
        {
            // Oturum kapatılıyor
            System.Web.Security.FormsAuthentication.SignOut();
            // Kullanıcıyı giriş sayfasına yönlendir
            return RedirectToAction("UserLogin", "Login");
        }

        public PartialViewResult Partial1()
        {
            return PartialView();
        }

        public PartialViewResult Partial2()
        {
            string username = User.Identity.Name;
            // Find below gets the full entity. With no match, id is 0 and the partial receives
            // whatever Find returns for 0.
            int id = db.TBLMEMBERS
                       .Where(x => x.MAIL == username)
                       .Select(x => x.ID)
                       .FirstOrDefault();

            var member = db.TBLMEMBERS.Find(id);
            return PartialView("Partial2", member);
        }
    }
}
