/*
 * Pairs a publisher string with an integer number and holds no logic.
 */
using System.Web;

namespace LIBRARYMVC.Models
{
    public class PublisherCount
    {
        public int Number { get; set; }
        public string Publisher { get; set; }
    }
}
