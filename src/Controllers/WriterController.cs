/*
 * Manages writer records through one Entity Framework context per controller instance: it lists,
 * adds, edits and searches writers, and shows a writer's books. Deleting clears SITUATION instead
 * of removing the row, and Index lists only writers whose SITUATION is true.
 */
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class WriterController : Controller
    {
        /// <summary>
        /// Tracked changes reach the database only when SaveChanges runs.
        /// </summary>
        DBLIBRARYEntities db = new DBLIBRARYEntities();
        // GET: Writer
        public ActionResult Index()
        {
            var values = db.TBLWRITER.Where(x => x.SITUATION == true).ToList();
            return View(values);
        }

        [HttpGet]
        public ActionResult WriterAdd()
        {
            return View();
        }
        [HttpPost]
        public ActionResult WriterAdd(TBLWRITER w)
        {
            if (!ModelState.IsValid)
            {
                return View("WriterAdd");
            }
            // New writers start active so Index lists them.
            w.SITUATION = true;
            db.TBLWRITER.Add(w);
            db.SaveChanges();
            return View();
        }
        public ActionResult WriterDelete(int id)
        { 
            var writer = db.TBLWRITER.Find(id);
            // The row stays in the table, and Index stops listing it.
            writer.SITUATION = false;
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult WriterGet(int id)
        {
            var writer = db.TBLWRITER.Find(id);
            return View("WriterGet", writer);
        }
        public ActionResult WriterUpdate(TBLWRITER w)
        {
            // Only NAME, SURNAME and DETAIL are copied onto the tracked entity, so SITUATION keeps
            // its stored value.
            var writer = db.TBLWRITER.Find(w.ID);
            writer.NAME = w.NAME;
            writer.SURNAME = w.SURNAME;
            writer.DETAIL = w.DETAIL;
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult WriterBook(int id) 
        {
            var writerbook = db.TBLBOOK.Where(x=> x.WRITER==id).ToList();
            // Joins NAME and SURNAME with a space; FirstOrDefault yields null when no writer has
            // this id.
            var writername = db.TBLWRITER.Where(x => x.ID == id).Select(x => x.NAME + " " + x.SURNAME ).FirstOrDefault();
            ViewBag.WriterName = writername;
            return View(writerbook);
        }

        public ActionResult WriterSearch(string searchString) 
        { 
            var values = db.TBLWRITER.Where(x => x.NAME.Contains(searchString)).ToList();
            // The Index view renders the results.
            return View("Index", values);
        }
    }
}
