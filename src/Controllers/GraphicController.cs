using LIBRARYMVC.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class GraphicController : Controller
    {
        // GET: Graphic
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult VisualizeBookResult()
        {
            return Json(list());
        }
        public List<Class1> list()
        {
            List<Class1> cs = new List<Class1>();
            cs.Add(new Class1
            {
                Publisher="Güneş",
                Number=7
            });
            cs.Add(new Class1
            {
                Publisher = "Mars",
                Number = 8
            });
            return cs;
        }
    }
}
