/*
 * Lists, adds, renames and soft-deletes library categories through one Entity Framework context
 * per controller instance. Deleting only clears the SITUATION flag, and Index shows only rows
 * where it is true, so deleted categories drop out of the list but stay in the table.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using LIBRARYMVC.Models.Entity;

namespace LIBRARYMVC.Controllers
{
    public class CategoryController : Controller
    {
        DBLIBRARYEntities db=new DBLIBRARYEntities();
        // GET: Category
        
        public ActionResult Index()
        {
            // Rows with SITUATION false are the soft-deleted ones, so they are left out here.
            var category = db.TBLCATEGORY.Where(x=>x.SITUATION==true).ToList();
            return View(category);
        }
        [HttpGet]
        public ActionResult CategoryAdd()
        {
            return View();
        }
        
        [HttpPost]
        public ActionResult CategoryAdd(TBLCATEGORY c)
        {
            db.TBLCATEGORY.Add(c);
            // Setting the flag after Add still works, because the entity is tracked and its values
            // are written at SaveChanges.
            c.SITUATION = true;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        
        public ActionResult CategoryDelete(int id)
        {
            var ktg = db.TBLCATEGORY.Find(id);
            ktg.SITUATION = false;
            db.SaveChanges();
            return RedirectToAction("Index");
        }
        public  ActionResult CategoryGet(int id)
        {
            var ktg=db.TBLCATEGORY.Find(id);
            
            return View("CategoryGet",ktg);
        }
        public ActionResult CategoryUpdate(TBLCATEGORY k)
        {
            // Only NAME is copied onto the stored row, so other posted fields are ignored.
            var ktgr = db.TBLCATEGORY.Find(k.ID);
            ktgr.NAME = k.NAME;
            db.SaveChanges();
            return RedirectToAction("Index");
            
        }
     }
}
