using LIBRARYMVC.Models.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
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
            admin.PASSWORD = t.PASSWORD;
            admin.AUTHORITY = t.AUTHORITY;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
    }
}
