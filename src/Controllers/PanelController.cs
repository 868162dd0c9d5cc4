/*
 * Serves the signed-in member's panel. Every action finds the member whose MAIL equals the
 * authenticated identity name and works from that row. The GET Index fills ViewBag with profile
 * fields and counts and passes all announcements as the model. The POST Index writes edited
 * profile fields back to that row. LogOut ends the forms session. MVC creates a new controller for
 * each request, so all of that request's queries share one context.
 */
using LIBRARYMVC.Models.Class;
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    [Authorize]
    public class PanelController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        [HttpGet]
        public ActionResult Index()
        {
            //DUYURU SAYFASI 
            var announcements = db.TBLANNOUNCEMENT.ToList();

            //HESAP ADI 
            string userMail = User.Identity.Name;
            // Each profile field below runs its own query against the same member row. If no row
            // matches, FirstOrDefault gives null for these string fields.
            var fullName = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => z.NAME + " " + z.SURNAME)
                .FirstOrDefault();
            ViewBag.FullName = fullName;

            //FOTOĞRAĞ 
            var photo = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => z.PHOTO)
                .FirstOrDefault();
            ViewBag.Photo = photo;

            //KULLANICI ADI 
            var username = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => z.USERNAME)
                .FirstOrDefault();
            ViewBag.Username = username;

            //OKUL 
            var school = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => z.SCHOOL)
                .FirstOrDefault();
            ViewBag.School = school;

            //TELEFON 
            var phone = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => z.PHONE)
                .FirstOrDefault();
            ViewBag.Phone = phone;

            //E-MAİL 
            var mail = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => z.MAIL)
                .FirstOrDefault();
            ViewBag.Mail = mail;

            //KİTAP SAYISI 
            int userId = db.TBLMEMBERS
                .Where(x => x.MAIL == userMail)
                .Select(z => z.ID)
                .FirstOrDefault();
            var bookCount = db.TBLMOVEMENT.Where(x => x.MEMBER == userId).Count();
            ViewBag.BookCount = bookCount;

            //MESAJ SAYISI 
            var messageCount = db.TBLMESSAGES.Where(x => x.BUYER == userMail).Count();
            ViewBag.MessageCount = messageCount;

            //GENEL MESAJ SAYISI 
            var allMessageCount = db.TBLMESSAGES.Count();
            ViewBag.AllMessageCount = allMessageCount;

            return View(announcements);
        }

        [HttpPost]
        public ActionResult Index(TBLMEMBERS m)
        {
            string userMail = User.Identity.Name;
            // The context tracks the loaded row, so the assignments below are written by
            // SaveChanges.
            var d = db.TBLMEMBERS.FirstOrDefault(x => x.MAIL == userMail);

            // The posted password goes through Password.Hash before it is stored. Only these five
            // fields come from the form, so MAIL, USERNAME and PHONE keep their stored values.
            d.PASSWORD = Password.Hash(m.PASSWORD);
            d.NAME = m.NAME;
            d.SURNAME = m.SURNAME;
            d.SCHOOL = m.SCHOOL;
            d.PHOTO = m.PHOTO;

            db.SaveChanges();

            // The view gets no model here, unlike the GET action.
            return View();
        }

        public ActionResult MyBooks(TBLBOOK b)
        {
            string userMail = User.Identity.Name;
            var memberId = db.TBLMEMBERS.Where(x => x.MAIL == userMail).Select(x => x.ID).FirstOrDefault();
            // These are all movement rows for the member, one per entry in TBLMOVEMENT.
            var d = db.TBLMOVEMENT.Where(x => x.MEMBER == memberId).ToList();

            return View(d);
        }

        public ActionResult Announcement()
        {
            // Only announcements with SITUATION set to true are shown here, while the GET Index
            // lists all of them.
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
            // When no member matches, id becomes 0.
            int id = db.TBLMEMBERS
                       .Where(x => x.MAIL == username)
                       .Select(x => x.ID)
                       .FirstOrDefault();

            // Find loads the row by primary key, so the partial gets the member or null.
            var member = db.TBLMEMBERS.Find(id);
            return PartialView("Partial2", member);
        }
    }
}
