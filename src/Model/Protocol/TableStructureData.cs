/*
 * Parses a table description reply by position into id, description, family, row limits, column
 * count, flag text and current row count. It can write the same fields back out in that order.
 * Numeric positions are 4, 5, 6 and 8, and they must hold integers.
 */
using System;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class TableStructureData : BaseData
    {
        public TableStructureData(string blob)
        {
            if (blob == null)
            {
                throw new ArgumentNullException("blob");
            }

            // Extra fields are ignored, and missing trailing fields leave strings null and
            // integers 0. A blob of just "T1" sets only Id.
            string[] blob_array = blob.Split(this.separatorChar);

            for (int i = 0; i < blob_array.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        Id = blob_array[i];
                        break;
                    case 1:
                        Description = blob_array[i];
                        break;
                    case 2:
                        FamilyCode = blob_array[i];
                        break;
                    case 3:
                        FamilyDescription = blob_array[i];
                        break;
                    case 4:
                        // int.Parse throws FormatException on non-numeric or empty text at
                        // positions 4, 5, 6 and 8. Those are the only positions where content can
                        // stop the parse.
                        MinRowNum = int.Parse(blob_array[i]);
                        break;
                    case 5:
                        MaxRowNum = int.Parse(blob_array[i]);
                        break;
                    case 6:
                        ColumnCount = int.Parse(blob_array[i]);
                        break;
                    case 7:
                        Flags = blob_array[i];
                        break;
                    case 8:
                        RowCount = int.Parse(blob_array[i]);
                        break;
                    // Positions past 8 are discarded.
                    default:
                        break;
                }
            }
        }

        public string Id { get; set; }
        public string Description { get; set; }
        public int MinRowNum { get; set; }
        public int MaxRowNum { get; set; }
        public int ColumnCount { get; set; }
        public string Flags { get; set; }
        public int RowCount { get; set; }
        public string FamilyCode { get; set; }
        public string FamilyDescription { get; set; }

        public override string ToString()
        {
            // The placeholder order matches the parse order, so the text can be fed back to the
            // constructor.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}", separatorChar, Id, Description, FamilyCode, FamilyDescription, MinRowNum, MaxRowNum, ColumnCount, Flags, RowCount);
        }
    }
}
