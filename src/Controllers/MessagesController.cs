/*
 * Handles messages for the signed-in user, whose identity name is the mail set at login. Inbox
 * rows match BUYER, sent rows match SENDER, and a partial counts both. New messages take their
 * sender and time from the server, and a detail is shown only to its sender or buyer.
 */
using LIBRARYMVC.Models.Entity;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LIBRARYMVC.Controllers
{
    public class MessagesController : Controller
    {
        DBLIBRARYEntities db = new DBLIBRARYEntities();
        public ActionResult Index()
        {
            var usermail = User.Identity.Name;
            var messages = db.TBLMESSAGES.Where(x => x.BUYER == usermail).ToList();
            return View(messages);
        }

        [HttpGet]
        public ActionResult NewMessage()
        {
            return View();
        }

        [HttpPost]
        public ActionResult NewMessage(TBLMESSAGES m)
        {
            if (ModelState.IsValid)
            {
                var userMail = User.Identity.Name;
                // The sender comes from the identity, so any posted SENDER value is overwritten.
                m.SENDER = userMail;
                m.DATE = DateTime.Now;
                db.TBLMESSAGES.Add(m);
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            else
            {
                return View(m);
            }
        }

        public ActionResult SendMessages()
        {
            var usermail = User.Identity.Name;
            var messages = db.TBLMESSAGES.Where(x => x.SENDER == usermail).ToList();
            return View(messages);
        }

        public PartialViewResult Partial()
        {
            var usermail = User.Identity.Name;
            // Count runs as a SQL COUNT, so no message rows are loaded.
            var incomingMessage = db.TBLMESSAGES.Where(x => x.BUYER == usermail).Count();
            ViewBag.messages = incomingMessage;
            var outgoingMessage = db.TBLMESSAGES.Where(x => x.SENDER == usermail).Count();

            ViewBag.outgoingMessage = outgoingMessage;

            return PartialView();
        }

        public ActionResult MessageDetail(int id)
        {
            var usermail = User.Identity.Name;
            var values = db.TBLMESSAGES.Find(id);
            // Every miss returns the same 404, so a message belonging to others looks the same as
            // one that doesn't exist.
            if (values == null || usermail == null || (values.SENDER != usermail && values.BUYER != usermail))
            {
                return HttpNotFound();
            }

            ViewBag.MessageType = "sent";
            return View(values);
        }
    }
}
