/*
 * Parses a separator-delimited reply into seven integer image limits, read by position: count,
 * bits per pixel, min and max width, min and max height, and maximum total size. The parameterless
 * constructor leaves every value at zero.
 */
using System;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class BmpInfoData : BaseData
    {
        public BmpInfoData() : base() { }
        public BmpInfoData(string blob) : this()
        {
            if (blob == null)
            {
                throw new ArgumentNullException("blob");
            }

            // Fields are matched by position, so the order of the reply matters. Extra fields are
            // ignored, and missing trailing fields stay 0. For example, "2" sets only ImagesNumber
            // to 2.
            string[] blob_array = blob.Split(this.separatorChar);

            for (int i = 0; i < blob_array.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        // int.Parse throws FormatException on any non-numeric field, including an
                        // empty one. An empty blob splits to one empty field and so throws here.
                        ImagesNumber = int.Parse(blob_array[i]);
                        break;
                    case 1:
                        BPP = int.Parse(blob_array[i]);
                        break;
                    case 2:
                        MinXSize = int.Parse(blob_array[i]);
                        break;
                    case 3:
                        MaxXSize = int.Parse(blob_array[i]);
                        break;
                    case 4:
                        MinYSize = int.Parse(blob_array[i]);
                        break;
                    case 5:
                        MaxYSize = int.Parse(blob_array[i]);
                        break;
                    case 6:
                        MaxTotalSize = int.Parse(blob_array[i]);
                        break;
                    // Fields past index 6 fall through to this branch and are discarded.
                    default:
                        break;
                }
            }
        }

        // resources information
        public int ImagesNumber { get; set; }
        public int BPP { get; set; }
        public int MinXSize { get; set; }
        public int MaxXSize { get; set; }
        public int MinYSize { get; set; }
        public int MaxYSize { get; set; }
        public int MaxTotalSize { get; set; }
    }
}
