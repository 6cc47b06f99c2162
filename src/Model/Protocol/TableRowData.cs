/*
 * Wraps one raw table row (table id, row index, cell text) and splits the text into cells on the
 * same separator that BaseData uses. The constructor stores the blob without parsing it, and cells
 * are split again on each GetCells call.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Text;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class TableRowData : BaseData
    {
        /// <summary>
        /// A single byte below 0x80 decodes in UTF-8 to the same code point, so this string holds
        /// exactly separatorChar.
        /// </summary>
        string fieldSeparator = Encoding.UTF8.GetString(new byte[] { 0x1E });

        public TableRowData(int index, string tableId, string blob)
        {
            if (blob == null)
            {
                throw new ArgumentNullException("blob");
            }

            RowIndex = index;
            TableId = tableId;
            Data = blob;
        }

        public string TableId { get; set; }
        public int RowIndex { get; set; }
        public string Data { get; set; }

        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}", separatorChar, TableId, RowIndex, Data);
        }

        /// <summary>
        /// Returns a string[] typed as object[]. Storing a non-string into the result throws
        /// ArrayTypeMismatchException. Null or empty Data gives an empty array.
        /// </summary>
        public object[] GetCells()
        {
            if (!string.IsNullOrEmpty(Data))
            {
                // Adjacent separators produce empty cells, so "a", separator, separator, "b" gives
                // three cells: "a", "" and "b".
                string[] cellArray = Data.Split(fieldSeparator.ToCharArray());

                // Aggiunto check per sostituire mancanti celle vuote nella riposta
                for (int i = 0; i < cellArray.Length; i++)
                {
                    if (cellArray[i] == null)
                    {
                        cellArray[i] = string.Empty;
                    }
                }

                return cellArray;
            }
            else
            {
                return new object[0];
            }
        }
    }
}
