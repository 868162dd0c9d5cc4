using System.Web;

namespace LIBRARYMVC.Models
{
    /// <summary>
    /// Pairs a count with a publisher name for a single view model row.
    /// </summary>
    public class Class1
    {
        public int Number { get; set; }
        public string Publisher { get; set; }
    }
}
