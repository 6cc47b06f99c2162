 /*
  * Holds one row's fields and formats ID, ZNumber and TNumber as zero-padded strings. The
  * parameterless getters take their widths from GlobalConst, and the overloads pad to a width the
  * caller gives.
  */
 using System;

namespace TalbeVex.SelvoMex.Model
{
    public class EJRow
    {
        public int ID { get; set; }
        public string TAG { get; set; }
        public DateTime Time { get; set; }
        public int ZNumber { get; set; }
        public int TNumber { get; set; }
        public string TType { get; set; }
        public string RType { get; set; }
        public int TextLength { get; set; }
        public string Text { get; set; }
        public byte[] TextByteValue { get; set; }
        public string GetIDString()
        {
            return GetIDString(GlobalConst.EJ_ID_CHAR_NUMBER);
        }
        public string GetZNumberString()
        {
            return GetZNumberString(GlobalConst.EJ_Z_CHAR_NUMBER);
        }
        public string GetTNumberString()
        {
            return GetTNumberString(GlobalConst.EJ_TNUM_CHAR_NUMBER);
        }
        /// <summary>
        /// PadLeft only adds zeros and never trims. ID 42 at width 6 gives "000042", and a value
        /// longer than the width comes back whole. A negative value is padded before its sign, so
        /// -5 at width 4 gives "00-5".
        /// </summary>
        public string GetIDString(int charNumber)
        {
            return this.ID.ToString().PadLeft(charNumber, '0');
        }
        public string GetZNumberString(int charNumber)
        {
            return this.ZNumber.ToString().PadLeft(charNumber, '0');
        }
        public string GetTNumberString(int charNumber)
        {
            return this.TNumber.ToString().PadLeft(charNumber, '0');
        }
    }
}
