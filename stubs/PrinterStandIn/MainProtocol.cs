// Stands in for the fiscal printer (a device that is not here) and speaks the protocol as the
// program's code speaks it. This file: the main protocol, frames 11 11 12 cmd length data checksum 1F.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PrinterStandIn
{
    public static class MainProtocol
    {
        public const int RecordSize = 512;
        const char FS = '\u001E';
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Answers one request frame with the reply frame; a report the command produced follows it
        /// as text ending with EOT (04) when streams are wanted, else it goes to paper.
        /// </summary>
        public static byte[] Answer(PrinterMemory m, byte[] frame, bool streams)
        {
            if (frame.Length < 13)
                return new byte[0];
            string text = Latin1.GetString(frame, 3, frame.Length - 4);
            string cmd = text.Substring(0, 3), length = text.Substring(3, 4), data = text.Substring(7, text.Length - 9);
            string reply = string.Empty, stream = null;
            int n, sum, error;
            if (!int.TryParse(length, NumberStyles.HexNumber, Inv, out n) || n != data.Length)
                error = 5;
            else if (!int.TryParse(text.Substring(text.Length - 2), NumberStyles.HexNumber, Inv, out sum) || sum != Checksum(cmd + length + data))
                error = 3;
            else
                error = Run(m, cmd, data, out reply, out stream);
            var answer = new List<byte>(Frame(cmd, error, reply));
            if (stream != null && streams)
            {
                answer.AddRange(Latin1.GetBytes(stream));
                answer.Add(0x04);
            }
            else if (stream != null)
            {
                m.Paper.Append(stream);
            }
            return answer.ToArray();
        }

        /// <summary>11 11 12, command, 2-digit error, 4-hex length, data, 2-hex checksum, 1F.</summary>
        public static byte[] Frame(string cmd, int error, string data)
        {
            string length = data.Length.ToString("X4");
            var frame = new List<byte> { 0x11, 0x11, 0x12 };
            frame.AddRange(Latin1.GetBytes(cmd + error.ToString("00") + length + data + Checksum(cmd + length + data).ToString("X2")));
            frame.Add(0x1F);
            return frame.ToArray();
        }

        /// <summary>As the program computes it: XOR of the ASCII characters ('?' for others), mod 100.</summary>
        static int Checksum(string s)
        {
            int x = 0;
            foreach (char c in s)
                x ^= c < 128 ? c : '?';
            return x % 100;
        }

        static int Run(PrinterMemory m, string cmd, string data, out string reply, out string stream)
        {
            reply = string.Empty;
            stream = null;
            string[] f = data.Split(FS);
            Table t = m.FindTable(f[0]);
            int i = Number(f, 1);
            Param p;
            switch (cmd)
            {
                case "001":
                    Table keyboard = m.Tables.FirstOrDefault(x => x.Family == "014");
                    reply = Join(m.ProtocolVersion, m.MagicKey, m.FwRelease, m.ReleaseDate, m.Model, m.Serial, m.Country, m.Codepage,
                        m.KeyboardPresent, m.KeyboardX, m.KeyboardY, m.KeyboardLayers, keyboard == null ? string.Empty : keyboard.Family);
                    return 0;
                case "002":
                    reply = m.Params.Count.ToString();
                    return 0;
                case "003":
                    p = Number(f, 0) >= 1 && Number(f, 0) <= m.Params.Count ? m.Params[Number(f, 0) - 1] : null;
                    if (p == null)
                        return 4;
                    reply = Join(p.Id, p.Description, p.Family, p.FamilyDescr, p.Type, p.Bound, p.Default, p.Flags);
                    return 0;
                case "004":
                    p = m.FindParam(data);
                    if (p == null)
                        return 4;
                    reply = p.Value;
                    return 0;
                case "005":
                    return WriteParam(m, f, out stream);
                case "006":
                    reply = m.Tables.Count.ToString();
                    return 0;
                case "007":
                    if (t == null)
                        return 4;
                    reply = Join(t.Id, t.Description, t.Family, t.FamilyDescr, t.MinRows, t.MaxRows, t.Columns.Count, t.Flags, t.Rows.Count);
                    return 0;
                case "008":
                    if (t == null || i < 1 || i > t.Columns.Count)
                        return 4;
                    p = t.Columns[i - 1];
                    reply = Join(t.Family, p.Id, p.Description, p.Type, p.Bound, p.Default);
                    return 0;
                case "009":
                    if (t == null || i < 1 || i > t.Rows.Count)
                        return 4;
                    reply = string.Join(FS.ToString(), t.Rows[i - 1]);
                    return 0;
                case "010":
                    return WriteRow(m, t, i, f.Skip(2).ToArray());
                case "011":
                    if (t == null)
                        return 4;
                    if ((t.Flags & 1) != 0)
                        return 8;
                    t.Rows.Clear();
                    return 0;
                case "013":
                    reply = Join(m.ImageLimits.Cast<object>().ToArray());
                    return 0;
                case "014":
                case "015":
                case "016":
                    return Image(m, cmd, f, out reply);
                case "017":
                    if (m.Enums.Count == 0)
                        return 4;
                    reply = Join(m.Enums.SelectMany(e => new object[] { e.Key, e.Value }).ToArray());
                    return 0;
                case "018":
                    return FiscalReport(m, f, out stream);
                case "090":
                    // 100 Z closure (not with a receipt open), 777 go to FPU mode, 999 reboot.
                    if (data == "100")
                        return m.ZClosure() ? 0 : 1;
                    if (data == "777")
                        m.Mode = "FPU";
                    else if (data == "999")
                        m.Reboot();
                    else
                        return 5;
                    return 0;
            }
            return 2;
        }

        static int WriteParam(PrinterMemory m, string[] f, out string stream)
        {
            stream = null;
            Param p = m.FindParam(f[0]);
            if (p == null)
                return 4;
            if ((p.Flags & 1) != 0)
                return 8;
            if (f.Length != 2)
                return 5;
            if (!m.IsValid(p, f[1]))
                return 6;
            p.Value = f[1];

            // The last writable parameter of a report (flag 32) or zeroing (flag 64) family runs it.
            // Report family: output (1 = to the PC, 0 = paper), from Z, to Z. Zeroing family: output,
            // zero the cash in the drawer (1).
            List<Param> family = m.Params.Where(x => x.Family == p.Family && (x.Flags & 1) == 0).ToList();
            if ((p.Flags & 96) == 0 || family.Last() != p)
                return 0;
            string text;
            if ((p.Flags & 32) != 0)
            {
                int from = int.Parse(family[1].Value), to = int.Parse(family[2].Value);
                text = m.Report("PERIODIC REPORT", "Z " + from + " - " + to, m.Fiscal.Where(z => z.Number >= from && z.Number <= to).ToList(), true);
            }
            else
            {
                decimal cash = family[1].Value == "1" ? 0 : m.Cash;
                text = string.Format(Inv, "ZEROING\r\nCASH IN DRAWER {0:0.00} -> {1:0.00}\r\n", m.Cash, cash);
                m.Cash = cash;
            }
            if (family[0].Value == "1")
                stream = text;
            else
                m.Paper.Append(text);
            return 0;
        }

        /// <summary>010: row r (1-based) is replaced, or added when it is the next one.</summary>
        static int WriteRow(PrinterMemory m, Table t, int r, string[] cells)
        {
            if (t == null)
                return 4;
            if ((t.Flags & 1) != 0)
                return 8;
            if (cells.Length != t.Columns.Count || r < 1 || r > t.Rows.Count + 1 || r > t.MaxRows)
                return 5;
            for (int k = 0; k < cells.Length; k++)
            {
                if (!m.IsValid(t.Columns[k], cells[k]))
                    return 6;
            }
            if (r > t.Rows.Count)
                t.Rows.Add(cells);
            else
                t.Rows[r - 1] = cells;
            return 0;
        }

        /// <summary>014 opens an upload into slot 1..ImagesNumber, 015 places a chunk, 016 keeps the BMP.</summary>
        static int Image(PrinterMemory m, string cmd, string[] f, out string reply)
        {
            reply = string.Empty;
            int[] l = m.ImageLimits;
            int index = Number(f, cmd == "014" ? 1 : 0);
            if (cmd == "014")
            {
                if (f.Length != 4 || index < 1 || index > l[0])
                    return 5;
                if (Number(f, 3) < 1 || Number(f, 3) > l[6])
                    return 7;
                m.UploadIndex = index;
                m.UploadName = f[2];
                m.UploadData = new byte[Number(f, 3)];
                m.UploadCount = 0;
                reply = RecordSize.ToString();
                return 0;
            }
            byte[] data = m.UploadData;
            if (data == null || index != m.UploadIndex)
                return 5;
            if (cmd == "015")
            {
                byte[] chunk;
                try
                {
                    chunk = Convert.FromBase64String(f.Length == 3 ? f[2] : "?");
                }
                catch (FormatException)
                {
                    return 6;
                }
                int offset = Number(f, 1);
                if (offset < 0 || offset + chunk.Length > data.Length)
                    return 7;
                Array.Copy(chunk, 0, data, offset, chunk.Length);
                m.UploadCount += chunk.Length;
                return 0;
            }
            int others = m.Images.Where(e => e.Key != index).Sum(e => e.Value.Length);
            if (m.UploadCount != data.Length || data.Length < 30 || data[0] != 'B' || data[1] != 'M' || BitConverter.ToUInt16(data, 28) != l[1]
                || !Within(BitConverter.ToInt32(data, 18), l[2], l[3]) || !Within(Math.Abs(BitConverter.ToInt32(data, 22)), l[4], l[5])
                || others + data.Length > l[6])
                return 7;
            m.Images[index] = data;
            m.ImageNames[index] = m.UploadName;
            m.UploadData = null;
            return 0;
        }

        /// <summary>018 output␞type␞mode␞start␞end: type 0 dates yyyyMMdd, 1 Z numbers; mode 1 lists each record.</summary>
        static int FiscalReport(PrinterMemory m, string[] f, out string stream)
        {
            stream = null;
            int output = Number(f, 0), type = Number(f, 1), mode = Number(f, 2);
            if (f.Length != 5 || output < 0 || output > 1 || type < 0 || type > 1 || mode < 0 || mode > 1)
                return 5;
            DateTime from, to;
            List<ZRecord> records;
            if (type == 0)
            {
                if (!DateTime.TryParseExact(f[3], "yyyyMMdd", Inv, DateTimeStyles.None, out from)
                    || !DateTime.TryParseExact(f[4], "yyyyMMdd", Inv, DateTimeStyles.None, out to) || from > to)
                    return 6;
                records = m.Fiscal.Where(z => string.CompareOrdinal(z.Date, f[3]) >= 0 && string.CompareOrdinal(z.Date, f[4]) <= 0).ToList();
            }
            else
            {
                if (Number(f, 3) < 1 || Number(f, 3) > Number(f, 4))
                    return 6;
                records = m.Fiscal.Where(z => z.Number >= Number(f, 3) && z.Number <= Number(f, 4)).ToList();
            }
            string text = m.Report("FISCAL MEMORY REPORT", (type == 0 ? "DATE " : "Z ") + f[3] + " - " + f[4], records, mode == 1);
            if (output == 0)
                stream = text;
            else
                m.Paper.Append(text);
            return 0;
        }

        static bool Within(int value, int min, int max)
        {
            return value >= min && value <= max;
        }

        /// <summary>Field i as a number; -1 when it is missing or not a number.</summary>
        static int Number(string[] f, int i)
        {
            int v;
            return i < f.Length && int.TryParse(f[i], NumberStyles.Integer, Inv, out v) ? v : -1;
        }

        static string Join(params object[] values)
        {
            return string.Join(FS.ToString(), values.Select(v => Convert.ToString(v, Inv)));
        }
    }
}
