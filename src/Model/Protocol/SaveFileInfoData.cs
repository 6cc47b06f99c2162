/*
 * Reads the record size for a file save from the first field of a reply and ignores the rest. A
 * null blob throws ArgumentNullException, and a non-numeric or empty first field makes int.Parse
 * throw FormatException.
 */
using System;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class SaveFileInfoData : BaseData
    {
        public SaveFileInfoData(string blob)
        {
            if (blob == null)
            {
                throw new ArgumentNullException("blob");
            }

            string[] blob_array = blob.Split(this.separatorChar);

            for (int i = 0; i < blob_array.Length; i++)
            {
                if (i == 0)
                {
                    DataRecordSize = int.Parse(blob_array[i]);
                }
            }
        }

        public int DataRecordSize { get; set; }
    }
}
