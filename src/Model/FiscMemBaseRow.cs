/*
 * Base for rows carrying a type label, a Z number and a time. Data returns ToDataString, which is
 * empty unless a subclass overrides it.
 */
using System;

namespace TalbeVex.SelvoMex.Model
{
    public class FiscMemBaseRow
    {
        public string RowType { get; set; }
        public int ZNumber { get; set; }
        public DateTime Time { get; set; }
        public string Data { get {
            return this.ToDataString();
        } }
        public virtual string ToDataString()
        {
            return string.Empty;
        }
    }
}
