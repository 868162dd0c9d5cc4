/*
 * Serves a chart page and its JSON data: the number of books for each publisher, which
 * VisualizeBookResult serialises from list().
 */
using LIBRARYMVC.Models;
using LIBRARYMVC.Models.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class GraphicController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();
        // GET: Graphic
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult VisualizeBookResult()
        {
            return Json(list());
        }
        public List<PublisherCount> list()
        {
            // The grouping runs in the database, giving one row per distinct PUBLISHER; three
            // books from one publisher give Number 3. Soft-deleted books are counted too.
            return db.TBLBOOK.GroupBy(x => x.PUBLISHER).Select(g => new PublisherCount
            {
                Publisher = g.Key,
                Number = g.Count()
            }).ToList();
        }
    }
}
