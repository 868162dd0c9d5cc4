/*
 * Loads every movement record whose transaction status is true and passes that list to the default
 * view.
 */
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class ProcessController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        public ActionResult Index()
        {
            var list = db.TBLMOVEMENT.Where(x => x.TRANSACTIONSTATUS == true).ToList();
            return View(list);
        }
    }
}
