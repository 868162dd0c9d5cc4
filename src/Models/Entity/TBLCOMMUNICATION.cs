namespace LIBRARYMVC.Models.Entity
{
    public partial class TBLCOMMUNICATION
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public string MAIL { get; set; }
        public string SUBJECT { get; set; }
        public string MESSAGE { get; set; }
    }
}
