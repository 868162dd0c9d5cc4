/*
 * Plain data holder: an integer ID and three strings, each null until assigned.
 */
namespace LIBRARYMVC.Models.Entity
{
    public partial class TBLADMİN
    {
        public int ID { get; set; }
        public string USER { get; set; }
        public string PASSWORD { get; set; }
        public string AUTHORITY { get; set; }
    }
}
