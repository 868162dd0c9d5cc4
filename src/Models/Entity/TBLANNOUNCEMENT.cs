/*
 * Announcement row. ID is a byte, so ids range from 0 to 255, and a SITUATION of false marks a
 * soft-deleted entry.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    
    public partial class TBLANNOUNCEMENT
    {
        public byte ID { get; set; }
        public string CATEGORY { get; set; }
        public string CONTENT { get; set; }
        public Nullable<System.DateTime> DATE { get; set; }
        public Nullable<bool> SITUATION { get; set; }
    }
}
