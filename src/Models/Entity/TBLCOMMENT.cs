/*
 * Comment row holding only a byte ID and its text.
 */
namespace LIBRARYMVC.Models.Entity
{
    public partial class TBLCOMMENT
    {
        public byte ID { get; set; }
        public string COMMENT { get; set; }
    }
}
