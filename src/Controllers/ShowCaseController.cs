/*
 * Public showcase that needs no sign-in. The GET Index builds a ShowCaseModel holding every book
 * and every comment. The POST Index stores a submitted TBLCOMMUNICATION record.
 */
using LIBRARYMVC.Models.Class;
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    [AllowAnonymous]
    public class ShowCaseController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        [HttpGet]
        public ActionResult Index()
        {
            ShowCaseModel c = new ShowCaseModel();
            c.Books = db.TBLBOOK.ToList();
            c.Comments = db.TBLCOMMENT.ToList();
            return View(c);
        }

        [HttpPost]
        public ActionResult Index(TBLCOMMUNICATION t)
        {
            db.TBLCOMMUNICATION.Add(t);
            db.SaveChanges();
            // After saving, it redirects back to the GET Index, so refreshing the page reloads the
            // list instead of posting again.
            return RedirectToAction("Index");
        }
    }
}
