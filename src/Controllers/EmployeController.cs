/*
 * Manages employee records in the same way as categories, with one context per controller, a
 * SITUATION flag for soft deletion and an active-only Index. Adding checks model validation first,
 * updating copies only the EMPLOYE name, and searching reuses the Index view.
 */
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class EmployeController : Controller
    {
        DBLIBRARYEntities db=new DBLIBRARYEntities();
        // GET: Employe
        public ActionResult Index()
        {
            var employe = db.TBLEMPLOYES.Where(x => x.SITUATION == true).ToList();
            return View(employe);
        }
       
        [HttpGet]
        public ActionResult EmployeAdd()
        {
            return View();
        }
        [HttpPost]
        public ActionResult EmployeAdd(TBLEMPLOYES e)
        {
            // On failed validation nothing is saved and the form is shown again.
            if(!ModelState.IsValid)
            {
                return View("EmployeAdd");

            }
            e.SITUATION = true;
            db.TBLEMPLOYES.Add(e);
            db.SaveChanges();
            // Unlike the delete and update actions, a successful add shows the empty form again
            // instead of redirecting to Index.
            return View();
        }
        public ActionResult EmployeDelete(int id)
        {
            var employe = db.TBLEMPLOYES.Find(id);
            employe.SITUATION = false;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult EmployeGet(int id)
        {
            var employe=db.TBLEMPLOYES.Find(id);
            return View("EmployeGet",employe);
        }
        public ActionResult EmployeUpdate(TBLEMPLOYES e)
        {
            var p = db.TBLEMPLOYES.Find(e.ID);
            p.EMPLOYE = e.EMPLOYE;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        public ActionResult EmployeSearch(string searchString)
        {
            // The name filter does not check SITUATION, so soft-deleted employees can also appear
            // in the results.
            var deger = db.TBLEMPLOYES.Where(x => x.EMPLOYE.Contains(searchString)).ToList();
            return View("Index",deger);
        }
    }
}
