/*
 * Handles book loans as TBLMOVEMENT rows, where TRANSACTIONSTATUS false marks a loan that is still
 * open. The GET form of BookLend fills the dropdowns, and its POST saves a new open movement.
 * GetRefund shows one loan with its days past the return date, and LoanedUpdate records the
 * member's return date and closes the loan, so Index stops listing it.
 */
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    [Authorize(Roles = "A")]
    public class LoanedController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();

        public ActionResult Index()
        {
            var mtl = db.TBLMOVEMENT.Where(x => x.TRANSACTIONSTATUS == false).ToList();

            return View(mtl);
        }

        [HttpGet]
        public ActionResult BookLend()
        {
            var members = (from x in db.TBLMEMBERS.ToList()
                           select new SelectListItem
                           {
                               Text = x.NAME + " " + x.SURNAME,
                               Value = x.ID.ToString()
                           }).ToList();

            // Only books with SITUATION true are offered for lending.
            var book = (from x in db.TBLBOOK.Where(x => x.SITUATION == true).ToList()
                        select new SelectListItem
                        {
                            Text = x.NAME,
                            Value = x.ID.ToString()
                        }).ToList();

            var employee = (from x in db.TBLEMPLOYES.ToList()
                            select new SelectListItem
                            {
                                Text = x.EMPLOYE,
                                Value = x.ID.ToString()
                            }).ToList();

            ViewBag.Members = members;
            ViewBag.Books = book;
            ViewBag.Employees = employee;
            
            return View();
        }

        [HttpPost]
        public ActionResult BookLend(TBLMOVEMENT m)
        {
            // The form binds only the nested IDs. Replacing them with rows loaded from the context
            // makes Add link the existing member, book and employee records instead of inserting
            // the bound objects as new rows.
            var mbr = db.TBLMEMBERS.Where(x => x.ID == m.TBLMEMBERS.ID).FirstOrDefault();
            var book = db.TBLBOOK.Where(x => x.ID == m.TBLBOOK.ID).FirstOrDefault();
            var emp = db.TBLEMPLOYES.Where(x => x.ID == m.TBLEMPLOYES.ID).FirstOrDefault();

            m.TBLMEMBERS = mbr;
            m.TBLBOOK = book;
            m.TBLEMPLOYES = emp;
            m.TRANSACTIONSTATUS = false;

            db.TBLMOVEMENT.Add(m);
            db.SaveChanges();

            return RedirectToAction("Index");
        }

        public ActionResult GetRefund(TBLMOVEMENT p)
        {
            var mvn = db.TBLMOVEMENT.Find(p.ID);
            DateTime d1 = DateTime.Parse(mvn.RETURNNDATE.ToString());
            // Round-tripping through the short date string drops today's time of day. For example,
            // a return date of the 10th viewed on the 13th gives 3, and a return date still in the
            // future gives a negative number.
            DateTime d2 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            TimeSpan d3 = d2 - d1;
            ViewBag.LateDays = d3.TotalDays;

            return View("GetRefund", mvn);
        }

        public ActionResult LoanedUpdate(TBLMOVEMENT m)
        {
            var mvn = db.TBLMOVEMENT.Find(m.ID);
            mvn.RETURNMEMBERDATE = m.RETURNMEMBERDATE;
            // Setting the status to true is what removes this movement from the Index list.
            mvn.TRANSACTIONSTATUS = true;
            db.SaveChanges();

            return RedirectToAction("Index");
        }
    }
}
