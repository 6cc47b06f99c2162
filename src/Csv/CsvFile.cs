using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TalbeVex.SelvoMex.Csv
{
    /// <summary>
    /// One line of a CSV file, a cell per string.
    /// </summary>
    public class CsvRow : List<string>
    {
    }

    /// <summary>
    /// Reads a CSV file a line at a time. A cell that starts with a quote runs to the closing
    /// quote, so it may hold the separator; a doubled quote inside it stands for one quote.
    /// </summary>
    public class CsvFileReader : IDisposable
    {
        private readonly StreamReader reader;
        private int lineNumber;

        public CsvFileReader(string path)
        {
            reader = new StreamReader(path);
        }

        /// <summary>
        /// Fills the row with the cells of the next line that is not blank; false at the end of the
        /// file. A quoted cell that is not closed, or is followed by other text before the
        /// separator, throws InvalidDataException.
        /// </summary>
        public bool ReadRow(CsvRow row, char separator)
        {
            // Blank lines are passed over, so they give no empty rows.
            string line;
            do
            {
                line = reader.ReadLine();
                if (line == null)
                    return false;
                lineNumber++;
            }
            while (line.Length == 0);
            row.Clear();

            int pos = 0;
            while (true)
            {
                if (pos < line.Length && line[pos] == '"')
                {
                    var cell = new StringBuilder();
                    pos++;
                    while (true)
                    {
                        if (pos >= line.Length)
                            throw new InvalidDataException(string.Format("Line {0}: quoted cell not closed", lineNumber));
                        if (line[pos] == '"')
                        {
                            if (pos + 1 < line.Length && line[pos + 1] == '"')
                            {
                                cell.Append('"');
                                pos += 2;
                                continue;
                            }
                            pos++;
                            break;
                        }
                        cell.Append(line[pos++]);
                    }
                    if (pos < line.Length && line[pos] != separator)
                        throw new InvalidDataException(string.Format("Line {0}: text after a quoted cell", lineNumber));
                    row.Add(cell.ToString());
                }
                else
                {
                    int end = line.IndexOf(separator, pos);
                    if (end < 0)
                        end = line.Length;
                    row.Add(line.Substring(pos, end - pos));
                    pos = end;
                }

                if (pos >= line.Length)
                    return true;
                // Skips the separator; a separator at the end of the line leaves an empty last cell.
                pos++;
                if (pos == line.Length)
                {
                    row.Add(string.Empty);
                    return true;
                }
            }
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }

    /// <summary>
    /// Writes a CSV file a line at a time. A cell holding the separator or a quote is written
    /// between quotes, its quotes doubled, so CsvFileReader reads it back whole.
    /// </summary>
    public class CsvFileWriter : IDisposable
    {
        private readonly StreamWriter writer;

        public CsvFileWriter(string path)
        {
            writer = new StreamWriter(path);
        }

        public void WriteRow(CsvRow row, char separator)
        {
            for (int i = 0; i < row.Count; i++)
            {
                if (i > 0)
                    writer.Write(separator);
                string cell = row[i];
                if (cell.IndexOf(separator) >= 0 || cell.IndexOf('"') >= 0)
                    cell = "\"" + cell.Replace("\"", "\"\"") + "\"";
                writer.Write(cell);
            }
            writer.WriteLine();
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
