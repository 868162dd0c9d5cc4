/*
 * Lists every book, employee, member, category, writer and announcement whose SITUATION flag is
 * false, and lets each one be set back to true. Index loads the six filtered lists into ViewBag
 * for a single page. Each Activate action looks up its row by primary key, sets the flag, saves
 * and redirects to Index, so the reactivated row drops off that list. All actions use the one
 * context created with the controller instance.
 */
using LIBRARYMVC.Models.Entity;
using System.Linq;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class InactiveController : Controller
    {
        /// <summary>
        /// The context lives as long as the controller instance and tracks the entities that Find
        /// returns, so changing SITUATION and then calling SaveChanges is enough to write the
        /// update.
        /// </summary>
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        public ActionResult Index()
        {
            // Each query runs at once through ToList, so the view receives loaded lists rather
            // than deferred queries.
            var books = db.TBLBOOK.Where(x => x.SITUATION == false).ToList();
            var employees = db.TBLEMPLOYES.Where(x => x.SITUATION == false).ToList();
            var members = db.TBLMEMBERS.Where(x => x.SITUATION == false).ToList();
            var categories = db.TBLCATEGORY.Where(x => x.SITUATION == false).ToList();
            var writers = db.TBLWRITER.Where(x => x.SITUATION == false).ToList();
            var announcements = db.TBLANNOUNCEMENT.Where(x => x.SITUATION == false).ToList();
            ViewBag.Categories = categories;
            ViewBag.Books = books;
            ViewBag.Employees = employees;
            ViewBag.Members = members;
            ViewBag.Writers = writers;
            ViewBag.Announcements = announcements;

            return View();
        }

        public ActionResult ActivateCategory(int id)
        {
            TBLCATEGORY myCategory = db.TBLCATEGORY.Find(id);

            // An unknown id skips the update but still redirects, so a stale link just reloads the
            // list; the other Activate actions follow the same pattern.
            if (myCategory != null)
            {
                myCategory.SITUATION = true;
                db.SaveChanges();
            }

            return RedirectToAction("Index");
        }

        public ActionResult ActivateBook(int id)
        {
            TBLBOOK myBook = db.TBLBOOK.Find(id);

            if (myBook != null)
            {
                myBook.SITUATION = true;
                db.SaveChanges();
            }

            return RedirectToAction("Index");
        }

        public ActionResult ActivateEmployee(int id)
        {
            TBLEMPLOYES myEmployee = db.TBLEMPLOYES.Find(id);

            if (myEmployee != null)
            {
                myEmployee.SITUATION = true;
                db.SaveChanges();
            }

            return RedirectToAction("Index");
        }

        public ActionResult ActivateMember(int id)
        {
            TBLMEMBERS myMember = db.TBLMEMBERS.Find(id);

            if (myMember != null)
            {
                myMember.SITUATION = true;
                db.SaveChanges();
            }

            return RedirectToAction("Index");
        }

        public ActionResult ActivateWriter(int id)
        {
            TBLWRITER myWriter = db.TBLWRITER.Find(id);

            if (myWriter != null)
            {
                myWriter.SITUATION = true;
                db.SaveChanges();
            }

            return RedirectToAction("Index");
        }

        public ActionResult ActiveAnnouncement(int id)
        {
            TBLANNOUNCEMENT myAnnouncement = db.TBLANNOUNCEMENT.Find(id);

            if (myAnnouncement != null)
            {
                myAnnouncement.SITUATION = true;
                db.SaveChanges();
            }

            return RedirectToAction("Index");
        }
    }
}
