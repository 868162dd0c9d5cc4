/*
 * Admin-only member management: it lists active members three per page, adds members with hashed
 * passwords, soft-deletes them by clearing SITUATION, edits them, shows a member's movements and
 * searches by name. Each controller instance holds its own context, and every write goes through
 * SaveChanges.
 */
using LIBRARYMVC.Models.Class;
using LIBRARYMVC.Models.Entity;
using PagedList;
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    [Authorize(Roles = "A")]
    public class MemberController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();
        // GET: Member
        public ActionResult Index(int page = 1)
        {
            // Only rows with SITUATION true are listed, and ToList loads them all before paging,
            // so page 2 shows items four to six.
            var member = db.TBLMEMBERS.Where(x => x.SITUATION == true).ToList().ToPagedList(page, 3);
            return View(member);
        }

        [HttpGet]
        public ActionResult MemberAdd()
        {
            return View();
        }

        [HttpPost]
        public ActionResult MemberAdd(TBLMEMBERS e)
        {
            if (!ModelState.IsValid)
            {
                return View("MemberAdd");
            }
            e.SITUATION = true;
            // The stored password is always the hash, never the typed text, and the login's
            // Password.Verify checks against this value.
            e.PASSWORD = Password.Hash(e.PASSWORD);
            db.TBLMEMBERS.Add(e);
            db.SaveChanges();
            return View();
        }

        public ActionResult MemberDelete(int id)
        {
            var value = db.TBLMEMBERS.Find(id);
            // Delete only clears SITUATION, so the row stays and BookHistory still finds its
            // movements.
            value.SITUATION = false;
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult MemberGet(int id)
        {
            var value = db.TBLMEMBERS.Find(id);
            return View("MemberGet", value);
        }

        public ActionResult MemberUpdate(TBLMEMBERS e)
        {
            var x = db.TBLMEMBERS.Find(e.ID);
            x.NAME = e.NAME;
            x.SURNAME = e.SURNAME;
            x.MAIL = e.MAIL;
            // Hash receives the current stored hash along with the new input.
            x.PASSWORD = Password.Hash(e.PASSWORD, x.PASSWORD);
            x.PHONE = e.PHONE;
            x.SCHOOL = e.SCHOOL;
            x.USERNAME = e.USERNAME;
            x.PHOTO = e.PHOTO;
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult BookHistory(int id) 
        {
            var values = db.TBLMOVEMENT.Where(x => x.MEMBER == id).ToList();
            var name = db.TBLMEMBERS.Where(x => x.ID == id).Select(x => x.NAME + " " + x.SURNAME).FirstOrDefault();
            ViewBag.membername = name;    
            return View(values);
        }

        public ActionResult WriterSearch(string searchString)
        {
            // The search does not filter on SITUATION, so inactive members can appear, and it
            // reuses the Index view.
            var members = db.TBLMEMBERS.Where(x => x.NAME.Contains(searchString)).ToList();
            return View("Index", members);
        }
    }
}
