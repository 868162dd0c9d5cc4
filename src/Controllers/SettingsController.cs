/*
 * Lets role "A" users list, add, delete, edit and update administrator accounts. Each change goes
 * through the controller's own context, then redirects to Index.
 */
using LIBRARYMVC.Models.Class;
using LIBRARYMVC.Models.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    [Authorize(Roles = "A")]
    public class SettingsController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        public ActionResult Index()
        {
            var degerler = db.TBLADMİN.ToList();
            return View(degerler);
        }

        [HttpGet]
        public ActionResult NewAdmin()
        {
            return View();
        }

        [HttpPost]
        public ActionResult NewAdmin(TBLADMİN t)
        {
            // The submitted plain password is replaced by its hash before the record is added.
            t.PASSWORD = Password.Hash(t.PASSWORD);
            db.TBLADMİN.Add(t);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        public ActionResult AdminDelete(int id)
        {
            var admin = db.TBLADMİN.Find(id);
            db.TBLADMİN.Remove(admin);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// This only shows the form. The edit is saved by AdminUpdate, which reloads the row by ID
        /// and copies the posted fields onto it.
        /// </summary>
        public ActionResult AdminEdit(int id)
        {
            var admin = db.TBLADMİN.Find(id);
            return View("AdminEdit", admin);
        }

        [HttpPost]
        public ActionResult AdminUpdate(TBLADMİN t)
        {
            var admin = db.TBLADMİN.Find(t.ID);
            admin.USER = t.USER;
            // The stored hash is passed along with the submitted text to produce the new value.
            admin.PASSWORD = Password.Hash(t.PASSWORD, admin.PASSWORD);
            admin.AUTHORITY = t.AUTHORITY;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
    }
}
