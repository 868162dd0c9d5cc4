/*
 * Manages book records through an Entity Framework context: it lists active books, adds, edits,
 * soft-deletes and searches them by name. The add and edit forms get category and writer drop-down
 * lists through ViewBag, and they post back only the selected IDs. Those IDs are resolved to
 * stored entities before saving. Deleting never removes a row; it clears the SITUATION flag, which
 * Index filters on.
 */
using LIBRARYMVC.Models.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class BookController : Controller
    {
        /// <summary>
        /// One context per controller instance, so entities loaded and changed within an action
        /// stay tracked until SaveChanges writes them.
        /// </summary>
        DBLIBRARYEntities db = new DBLIBRARYEntities();
        // GET: Book

        public ActionResult Index()
        {
            // Only rows with SITUATION true are shown; BookDelete sets it false, so deleted books
            // vanish here but stay in the table.
            var books = db.TBLBOOK.Where(x => x.SITUATION == true).ToList();
            return View(books);
        }
        [HttpGet]
        public ActionResult BookAdd()
        {
            // ToList loads the categories into memory first, so ID.ToString() runs in C# rather
            // than being translated to SQL. Value holds the ID as text (ID 3 becomes "3"), which
            // the form posts back as the selected category.
            List<SelectListItem> selectkat = (from i in db.TBLCATEGORY.ToList()
                                              select new SelectListItem
                                              {
                                                  Text = i.NAME,
                                                  Value = i.ID.ToString()
                                              }).ToList();
            List<SelectListItem> selectyzr = (from i in db.TBLWRITER.ToList()
                                              select new SelectListItem
                                              {
                                                  // The writer label joins the name and surname with
                                                  // one space, for example "Ann Lee".
                                                  Text = i.NAME + " " + i.SURNAME,
                                                  Value = i.ID.ToString()
                                              }).ToList();

            ViewBag.Categories = selectkat;
            ViewBag.Writers = selectyzr;
            return View();
        }
        [HttpPost]
        public ActionResult BookAdd(TBLBOOK b)
        {
            // The bound model carries only the chosen ID inside TBLCATEGORY, so the stored entity
            // replaces that stub before Add; otherwise Add would insert it as a new category.
            var veri1 = db.TBLCATEGORY.Where(x => x.ID == b.TBLCATEGORY.ID).FirstOrDefault();
            var veri2 = db.TBLWRITER.Where(x => x.ID == b.TBLWRITER.ID).FirstOrDefault();
            b.TBLCATEGORY = veri1;
            b.TBLWRITER = veri2;
            // New books start active so Index lists them.
            b.SITUATION = true;
            db.TBLBOOK.Add(b);
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult BookDelete(int id)
        {
            var book = db.TBLBOOK.Find(id);
            // Soft delete: the row is kept and only the flag changes.
            book.SITUATION = false;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult BookGet(int id)
        {
            var book = db.TBLBOOK.Find(id);
            List<SelectListItem> selectkat = (from i in db.TBLCATEGORY.ToList()
                                              select new SelectListItem
                                              {
                                                  Text = i.NAME,
                                                  Value = i.ID.ToString()
                                              }).ToList();
            List<SelectListItem> selectyzr = (from i in db.TBLWRITER.ToList()
                                              select new SelectListItem
                                              {
                                                  Text = i.NAME + " " + i.SURNAME,
                                                  Value = i.ID.ToString()
                                              }).ToList();
            ViewBag.Categories = selectkat;
            ViewBag.Writers = selectyzr;
            // The same lists as BookAdd let the edit view show the choices next to the book's
            // current values.
            return View("BookGet", book);
        }
        public ActionResult BookUpdate(TBLBOOK b)
        {
            // Fields are copied onto the tracked entity, so saving updates only these columns and
            // the two foreign keys.
            var veri = db.TBLBOOK.Find(b.ID);
            veri.NAME = b.NAME;
            veri.PRINTINGYEAR = b.PRINTINGYEAR;
            veri.PAGE = b.PAGE;
            veri.PUBLISHER = b.PUBLISHER;
            var ct = db.TBLCATEGORY.Where(x => x.ID == b.TBLCATEGORY.ID).FirstOrDefault();
            var wr = db.TBLWRITER.Where(x => x.ID == b.TBLWRITER.ID).FirstOrDefault();
            // The foreign key columns are set directly instead of the navigation properties.
            veri.CATEGORY = ct.ID;
            // Saving an edit also reactivates a soft-deleted book.
            veri.SITUATION = true;
            veri.WRITER = wr.ID;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        [HttpPost]
        public ActionResult BookSearch(string searchString)
        {
            // No SITUATION filter here, so soft-deleted books whose names match also appear in the
            // Index view.
            var deger = db.TBLBOOK.Where(x => x.NAME.Contains(searchString)).ToList();
            return View("Index", deger);
        }
    }
}
