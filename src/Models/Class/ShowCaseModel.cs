/*
 * Groups a sequence of books and a sequence of comments into one object that holds no logic.
 */
using LIBRARYMVC.Models.Entity;
using System.Collections.Generic;

namespace LIBRARYMVC.Models.Class
{
    public class ShowCaseModel
    {
        public IEnumerable<TBLBOOK> Books { get; set; }
        public IEnumerable<TBLCOMMENT> Comments { get; set; }
    }
}
