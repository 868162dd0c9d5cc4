/*
 * Manages announcements with soft deletion. Index lists only rows whose SITUATION is true, and
 * creating a row stamps the current time. Deleting only sets SITUATION to false, so the row leaves
 * Index but stays in the table. Detail and update look the row up by ID, and update copies only
 * CATEGORY and CONTENT from the posted object.
 */
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class AnnouncementController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();
       
        public ActionResult Index()
        {
            var values = db.TBLANNOUNCEMENT.Where(x => x.SITUATION == true).ToList();
            return View(values);
        }
        [HttpGet]
        public ActionResult NewAnnouncement()
        {
            return View();
        }

        [HttpPost]
        public ActionResult NewAnnouncement(TBLANNOUNCEMENT t)
        {
            t.DATE = DateTime.Now;
            // Without this the new row would have a null SITUATION and would never match the ==
            // true filter in Index.
            t.SITUATION = true;
            db.TBLANNOUNCEMENT.Add(t);
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult AnnouncementDelete(int id)
        {
            var values = db.TBLANNOUNCEMENT.Find(id);
            values.SITUATION = false;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult AnnouncementDetail(TBLANNOUNCEMENT t)
        {
            var values = db.TBLANNOUNCEMENT.Find(t.ID);
            return View("AnnouncementDetail", values);
        }
        public ActionResult AnnouncementUpdate(TBLANNOUNCEMENT t)
        {
            var values = db.TBLANNOUNCEMENT.Find(t.ID);
            values.CATEGORY = t.CATEGORY;
            values.CONTENT = t.CONTENT;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
    }
}
