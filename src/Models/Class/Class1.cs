using LIBRARYMVC.Models.Entity;
using System.Collections.Generic;

namespace LIBRARYMVC.Models.Class
{
    /// <summary>
    /// Carries a book list and a comment list together so one view can show both.
    /// </summary>
    public class Class1
    {
        public IEnumerable<TBLBOOK> value1 { get; set; }
        public IEnumerable<TBLCOMMENT> value2 { get; set; }
    }
}
