// Stands in for the fiscal printer (a device that is not here) and speaks the protocol as the
// program's code speaks it. This file: what the printer holds in memory, seeded from printer.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace PrinterStandIn
{
    /// <summary>A single parameter, or a table column (a column has no family, flags or value).</summary>
    public class Param
    {
        public string Id, Description, Family, FamilyDescr, Bound, Default, Value;
        public int Type, Flags;
    }

    public class Table
    {
        public string Id, Description, Family, FamilyDescr;
        public int MinRows, MaxRows, Flags;
        public List<Param> Columns = new List<Param>();
        public List<string[]> Rows = new List<string[]>();
    }

    /// <summary>A fiscal (Z closure) record of the fiscal memory.</summary>
    public class ZRecord
    {
        public int Number, Receipts;
        public string Date;
        public decimal Total;
    }

    public class PrinterMemory
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Identity, in the order of the 001 reply.
        public string ProtocolVersion, MagicKey, FwRelease, ReleaseDate, Model, Serial, Country, Codepage,
            KeyboardPresent, KeyboardX, KeyboardY, KeyboardLayers;
        public List<Param> Params = new List<Param>();
        public List<Table> Tables = new List<Table>();
        public SortedDictionary<int, string> Enums = new SortedDictionary<int, string>();
        /// <summary>ImagesNumber, BPP, MinX, MaxX, MinY, MaxY, MaxTotalSize (the 013 reply).</summary>
        public int[] ImageLimits = new int[7];
        public Dictionary<int, byte[]> Images = new Dictionary<int, byte[]>();
        public Dictionary<int, string> ImageNames = new Dictionary<int, string>();
        public List<ZRecord> Fiscal = new List<ZRecord>();

        // Working state: the open day and receipt, the drawer, the clock and what went to paper.
        public decimal DayTotal, Receipt, LastReceipt, Cash;
        public int DayReceipts, ReceiptNumber, CashOps, OperatorPassword, Reboots, LastRuError;
        public bool DayOpen, ReceiptOpen, DrawerOpen;
        public string Mode = "FISCAL";
        public TimeSpan ClockOffset;
        public DateTime? PendingDate;
        public StringBuilder Paper = new StringBuilder();

        // An image upload between 014 and 016.
        public int UploadIndex;
        public string UploadName;
        public byte[] UploadData;
        public int UploadCount;

        public DateTime Now { get { return DateTime.Now + ClockOffset; } }

        public int LastZ { get { return Fiscal.Count == 0 ? 0 : Fiscal.Max(z => z.Number); } }

        /// <summary>printer.xml beside the stand-in's assembly.</summary>
        public static string DefaultFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(PrinterMemory).Assembly.Location), "printer.xml"); }
        }

        public static PrinterMemory Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            Func<string, string> a = n => (string)root.Attribute(n) ?? string.Empty;
            var m = new PrinterMemory
            {
                ProtocolVersion = a("version"), MagicKey = a("applicability"), FwRelease = a("fwRelease"),
                ReleaseDate = a("fwReleaseDate"), Model = a("printerModelName"), Serial = a("printerSerialNumber"),
                Country = a("printerCountryCode"), Codepage = a("codepage"), KeyboardPresent = a("keybPresent"),
                KeyboardX = a("keybXLength"), KeyboardY = a("keybYLength"), KeyboardLayers = a("keybLayers"),
                OperatorPassword = int.Parse(a("operatorPassword"))
            };
            foreach (XElement e in root.Elements("enum"))
                m.Enums[(int)e.Attribute("index")] = e.Value;
            XElement img = root.Element("imageData");
            string[] limits = { "MaxNumber", "BPP", "MinX", "MaxX", "MinY", "MaxY", "MaxTotalSize" };
            for (int i = 0; img != null && i < 7; i++)
                m.ImageLimits[i] = (int)img.Element("imageData" + limits[i]);
            foreach (XElement e in root.Elements("parameter"))
                m.Params.Add(ReadParam(e));
            foreach (XElement e in root.Elements("table"))
            {
                var t = new Table
                {
                    Id = (string)e.Element("id"), Description = (string)e.Element("description"),
                    Family = (string)e.Element("familyCode"), FamilyDescr = (string)e.Element("familyDescr"),
                    MinRows = (int)e.Element("minrownum"), MaxRows = (int)e.Element("maxrownum"), Flags = (int)e.Element("flags")
                };
                t.Columns.AddRange(e.Element("columns").Elements("parameter").Select(ReadParam));
                t.Rows.AddRange(e.Element("rows").Elements("row").Select(r => r.Value.Split('|')));
                m.Tables.Add(t);
            }
            foreach (XElement z in root.Descendants("z"))
                m.Fiscal.Add(new ZRecord { Number = (int)z.Attribute("number"), Date = (string)z.Attribute("date"),
                    Receipts = (int)z.Attribute("receipts"), Total = decimal.Parse((string)z.Attribute("total"), Inv) });
            return m;
        }

        static Param ReadParam(XElement e)
        {
            Func<string, string> v = n => (string)e.Element(n) ?? string.Empty;
            int flags;
            int.TryParse(v("flags"), out flags);
            return new Param
            {
                Id = v("id"), Description = v("description"), Family = v("familyCode"), FamilyDescr = v("familyDescr"),
                Type = int.Parse(v("type")), Bound = v("bound"), Default = v("defaultValue"), Value = v("value"), Flags = flags
            };
        }

        public Param FindParam(string id)
        {
            return Params.FirstOrDefault(p => p.Id == id);
        }

        /// <summary>Table keys are matched as numbers, so "001", "1" and the table index name table 1.</summary>
        public Table FindTable(string key)
        {
            int k, id;
            return Tables.FirstOrDefault(t => t.Id == key || (int.TryParse(key, out k) && int.TryParse(t.Id, out id) && k == id));
        }

        /// <summary>Whether a value in the 004/005 format fits the parameter's type and bound.</summary>
        public bool IsValid(Param p, string v)
        {
            string[] b = p.Bound.Split('|');
            int i;
            DateTime d;
            switch (p.Type)
            {
                case 1:
                    return int.TryParse(v, NumberStyles.Integer, Inv, out i) && InBound(b, 0, i);
                case 3:
                    return v == "0" || v == "1";
                case 2:
                case 4:
                    return b.Length < 2 || (v.Length >= int.Parse(b[0]) && v.Length <= int.Parse(b[1]));
                case 5:
                case 6:
                    decimal f;
                    if (!decimal.TryParse(v, NumberStyles.Number, Inv, out f))
                        return false;
                    return b.Length < 2 || InBound(b, 1, f * (decimal)Math.Pow(10, int.Parse(b[0])));
                case 7:
                case 8:
                    return DateTime.TryParseExact(v, p.Type == 7 ? "yyyyMMdd" : "HHmm", Inv, DateTimeStyles.None, out d);
                case 9:
                case 11:
                    string items = p.Type == 9 ? p.Bound : Enums[int.Parse(p.Bound)];
                    return items.Split('|').Any(item => item.Split('~')[0] == v);
                case 10:
                    IPAddress ip;
                    return v.Split('.').Length == 4 && IPAddress.TryParse(v, out ip);
            }
            return false;
        }

        static bool InBound(string[] b, int first, decimal value)
        {
            return b.Length < first + 2 || (value >= decimal.Parse(b[first], Inv) && value <= decimal.Parse(b[first + 1], Inv));
        }

        /// <summary>Closes the day: a new fiscal record with the day's totals, the Z number one up.</summary>
        public bool ZClosure()
        {
            if (ReceiptOpen)
                return false;
            Fiscal.Add(new ZRecord { Number = LastZ + 1, Date = Now.ToString("yyyyMMdd"), Receipts = DayReceipts, Total = DayTotal });
            Paper.Append(DayReport("Z REPORT"));
            DayTotal = 0;
            DayReceipts = 0;
            DayOpen = false;
            return true;
        }

        public string DayReport(string title)
        {
            return string.Format(Inv, "{0} {1}\r\nRECEIPTS {2}\r\nDAY TOTAL {3:0.00}\r\nCASH {4:0.00}\r\n", title, LastZ + 1, DayReceipts, DayTotal, Cash);
        }

        /// <summary>The fiscal memory report of the records in a range; detail lists each record.</summary>
        public string Report(string title, string range, IList<ZRecord> records, bool detail)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("{0}\r\n{1} S/N {2}\r\n{3}\r\n", title, Model, Serial, range);
            if (detail)
                foreach (ZRecord z in records)
                    sb.AppendFormat(Inv, "Z {0:0000} {1} RECEIPTS {2} TOTAL {3:0.00}\r\n", z.Number, z.Date, z.Receipts, z.Total);
            sb.AppendFormat(Inv, "Z RECORDS {0}\r\nTOTAL {1:0.00}\r\n", records.Count, records.Sum(z => z.Total));
            return sb.ToString();
        }

        /// <summary>What a reboot loses: the open receipt, a pending upload or date, the drawer and FPU mode.</summary>
        public void Reboot()
        {
            ReceiptOpen = false;
            Receipt = 0;
            UploadData = null;
            PendingDate = null;
            DrawerOpen = false;
            Mode = "FISCAL";
            Reboots++;
        }
    }
}
