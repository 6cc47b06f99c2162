/*
 * Writes journal and fiscal-memory files into one temporary folder per run, loads them into the
 * browser forms by invoking their private load, save and click handlers through reflection, and
 * then reads back the forms' private grids, labels and fields. Ejs, Ldb and Je build the three
 * journal formats, and the FiscalMemory constant is the fiscal-memory input. Ejs, Ldb and Je
 * always hash the "ITEM A" text, so passing any other item string gives a journal whose stored
 * signature no longer matches. Expected messages are looked up through Re6Cache instead of being
 * written as literals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using TalbeVex.SelvoMex.EJ;
using TalbeVex.SelvoMex.FiscalMem;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.PrinterCodePages;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    /// <summary>
    /// The journal and fiscal-memory browsers, driven through the methods their buttons call (the
    /// dialogs and message boxes around them are left out).
    /// </summary>
    public class BrowsersTests
    {
        /// <summary>
        /// Static, so every test shares the folder. Names such as "sig.ejs" are overwritten from
        /// one call to the next, which works only because AssemblyInfo turns off parallel test
        /// runs.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "browsers-" + Guid.NewGuid().ToString("N"))).FullName;

        static string WriteFile(string name, byte[] data)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>
        /// Text fixtures are encoded with the program's CustomEncoding, not with a .NET Encoding,
        /// so the browsers read bytes produced the same way they read the program's own output.
        /// </summary>
        static string WriteFile(string name, string text)
        {
            return WriteFile(name, CustomEncoding.GetBytesFromString(text));
        }

        /// <summary>
        /// Finds the single non-public instance method with this name and exactly args.Length
        /// parameters. Single throws when none or several match, so an overload with the same count
        /// fails the test instead of being picked at random. Because matching goes by count, not by
        /// type, null arguments are allowed.
        /// </summary>
        static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        /// <summary>
        /// The expected texts come from the current language through Re6Cache, so the assertions
        /// hold in whichever language is loaded.
        /// </summary>
        static string Msg(string key)
        {
            return Re6Cache.Current.GetTextElement(key);
        }

        /// <summary>
        /// Reads one column of every grid row as strings; Convert.ToString turns an empty cell
        /// (null) into "".
        /// </summary>
        static string[] Column(Form form, string grid, string column)
        {
            return Field<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>
        /// Passes a null sender and EventArgs.Empty, which matches an (object, EventArgs) handler
        /// found by its two parameters.
        /// </summary>
        static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Two uppercase hex digits per byte, so { 0x0A, 0xFF } becomes "0AFF". SHA-1 gives 40
        /// characters and SHA-256 gives 64.
        /// </summary>
        static string Hex(byte[] digest)
        {
            return string.Concat(digest.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Every line, the last one included, ends in CR LF. Lines("a", "b") is "a\r\nb\r\n", and
        /// Je hashes exactly this form.
        /// </summary>
        static string Lines(params string[] lines)
        {
            return string.Join("\r\n", lines) + "\r\n";
        }

        /// <summary>
        /// LEN is the text's character count. Time, TNUM and TTYPE are the same on every line.
        /// </summary>
        static string EjsLine(int id, string date, int z, string rtype, string text)
        {
            return string.Format("<LINES><ID>{0}</ID><DATE>{1}</DATE><TIME>09:00:00</TIME><Z>{2}</Z><TNUM>1</TNUM><TTYPE>01</TTYPE><RTYPE>{3}</RTYPE><LEN>{4}</LEN><TEXT>{5}</TEXT></LINES>",
                id, date, z, rtype, text.Length, text);
        }

        /// <summary>
        /// Z 7 on 2024/05/01: start marker, two journal lines, stop marker, the SHA-1 of the two
        /// lines' text as the signature line; Z 8 on 2024/05/02: one line.
        /// </summary>
        static string Ejs(string item)
        {
            // The two texts are hashed back to back with no separator. The hashed item is fixed,
            // so Ejs("ITEM B   10.00") carries a signature that no longer matches its item line.
            string sha1 = Hex(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("ITEM A   10.00TOTAL    10.00")));
            return Lines("<?xml version=\"1.0\" encoding=\"windows-1252\"?>", "<EJ>",
                EjsLine(1, "2024/05/01", 7, "02000000", "START"),
                EjsLine(2, "2024/05/01", 7, "00000000", item),
                EjsLine(3, "2024/05/01", 7, "00000000", "TOTAL    10.00"),
                EjsLine(4, "2024/05/01", 7, "10000000", "STOP"),
                EjsLine(5, "2024/05/01", 7, "04000000", sha1),
                EjsLine(6, "2024/05/02", 8, "00000000", "Z8 ITEM   5.00"),
                "</EJ>");
        }

        /// <summary>
        /// The journal file holds six LINES rows: the START and STOP markers, the signature row and
        /// the Z 8 line appear in the grid next to the two item lines.
        /// </summary>
        [Fact]
        public void JournalBrowserPagesLinesFiltersByDayExportsAndRefusesOtherFiles()
        {
            using (var form = new JournalBrowserForm())
            {
                form.Show();
                // loaded.Message is passed as the failure text, so a failed load reports the
                // program's own error.
                var loaded = (OperationResult)Call(form, "LoadEJFile", WriteFile("journal.ejs", Ejs("ITEM A   10.00")));
                Assert.True(loaded.OperationIsOK, loaded.Message);
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Column(form, "dataGridViewEJ", "ColumnEJID"));
                Assert.Equal("ITEM A   10.00", Column(form, "dataGridViewEJ", "ColumnEJText")[1]);
                // Six rows fit on a single page, so the counter reads "1/1".
                Assert.Equal("1/1", Field<Label>(form, "labelPaegCounter").Text);

                // Filtering on 2024-05-02 keeps only the Z 8 line, because every Z 7 row is dated
                // 2024/05/01.
                Field<DateTimePicker>(form, "dateTimePickerFilterDate").Value = new DateTime(2024, 5, 2);
                Click(form, "buttonApplyFilter_Click");
                Assert.Equal(new[] { "Z8 ITEM   5.00" }, Column(form, "dataGridViewEJ", "ColumnEJText"));

                string export = Path.Combine(Dir, "journal-export.txt");
                Assert.True(((OperationResult)Call(form, "SaveEJFile", export)).OperationIsOK);
                // Reading with Encoding.Unicode asserts that the export is written as UTF-16, with
                // one line per filtered row.
                Assert.Equal(new[] { "Z8 ITEM   5.00" }, File.ReadAllLines(export, Encoding.Unicode));

                Click(form, "buttonDeleteFilter_Click");
                Assert.Equal(6, Column(form, "dataGridViewEJ", "ColumnEJID").Length);

                // The content is the same valid journal, so the refusal comes from the .txt name
                // alone.
                var refused = (OperationResult)Call(form, "LoadEJFile", WriteFile("journal.txt", Ejs("ITEM A   10.00")));
                Assert.False(refused.OperationIsOK);
                Assert.Equal(Msg("Error_EJ_9") + Msg("Error_EJ_5"), refused.Message);

                // A second journal opened in the same window replaces the first one's lines.
                Assert.True(((OperationResult)Call(form, "LoadEJFile", WriteFile("journal2.ejs", Ejs("ITEM B   10.00")))).OperationIsOK);
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Column(form, "dataGridViewEJ", "ColumnEJID"));
                Assert.Equal("ITEM B   10.00", Column(form, "dataGridViewEJ", "ColumnEJText")[1]);
            }
        }

        [Fact]
        public void JournalSignatureSha1MatchesTheJournalAndFailsWhenOneTextByteChanges()
        {
            // The unchanged item gives EJ_InfoMsg1. In "ITEM B" a single byte differs from the
            // hashed "ITEM A", and that gives EJ_InfoMsg2.
            Assert.Equal(Msg("EJ_InfoMsg1"), CheckEjsSignature("ITEM A   10.00"));
            Assert.Equal(Msg("EJ_InfoMsg2"), CheckEjsSignature("ITEM B   10.00"));
        }

        static string CheckEjsSignature(string item)
        {
            using (var browser = new JournalBrowserForm())
            using (var form = new JournalSignatureForm())
            {
                browser.Show();
                Assert.True(((OperationResult)Call(browser, "LoadEJFile", WriteFile("sig.ejs", Ejs(item)))).OperationIsOK);
                // Only rows tagged LINES are handed to the signature form, read from the browser's
                // private collection.
                var rows = Field<List<EJRow>>(browser, "xDocRowsCollection").Where(x => x.TAG == "LINES").ToArray();
                // Without a signature row the check stops in a message box, which would hang the test.
                Assert.Single(rows, r => r.ZNumber == 7 && r.RType == "04000000");
                form.EJRowsCollection = rows;
                // Z 7 selects the closing whose lines and signature row are checked.
                Field<TextBox>(form, "numericBoxZNumber").Text = "7";
                Click(form, "buttonVerifySignature_Click");
                return Field<Label>(form, "labelCheckResult").Text;
            }
        }

        /// <summary>
        /// Record stores whole seconds since 1970-01-01 UTC. This instant becomes 1714554000, which
        /// is 1714521600 for midnight plus 32400 for nine hours.
        /// </summary>
        static readonly DateTime May1 = new DateTime(2024, 5, 1, 9, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// One LDB record: the 0x28-byte header, then TextType, Pcmd and the text (none when
        /// textType is null); little-endian, RecSize the whole record.
        /// </summary>
        static byte[] Record(uint id, uint attrib, DateTime time, ushort z, uint typeId, uint? textType, string text)
        {
            byte[] bytes = CustomEncoding.GetBytesFromString(text);
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // The header written below is exactly 40 (0x28) bytes. A record without text stays at
            // 40 bytes; a record with text adds 8 bytes for TextType and Pcmd, plus the text's
            // byte count.
            w.Write((ushort)(0x28 + (textType == null ? 0 : 8 + bytes.Length)));
            w.Write((ushort)0x5AA5);
            w.Write((ushort)0);
            w.Write((ushort)0);
            w.Write(id);
            w.Write(attrib);
            // The cast to uint drops any fraction of a second.
            w.Write((uint)(time - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
            w.Write(z);
            w.Write((ushort)0);
            w.Write(1u);
            w.Write(0u);
            w.Write(id * 10);
            w.Write(typeId);
            if (textType != null)
            {
                w.Write(textType.Value);
                w.Write(0u);
                w.Write(bytes);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// 4096 header bytes, then: Z 3 with two hashed lines, a record of another type, a
        /// hashed but invalid record, the two SHA-256 halves; Z 4 on the next day; 6 stray bytes.
        /// Attributes: 0x1 valid, 0x2 hash included.
        /// </summary>
        static byte[] Ldb(string item)
        {
            // The hash covers the two hashed lines, each with CR LF, and always uses "ITEM A
            // 10.00". Ldb("ITEM A   10.01") therefore keeps the same halves but fails the check.
            string sha = Hex(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("ITEM A   10.00\r\nTOTAL    10.00\r\n")));
            // 4096 zero bytes with no record after them are what produce Error_EJ_6.
            var file = new List<byte>(new byte[4096]);
            file.AddRange(Record(1, 3, May1, 3, 84, 9, item));
            file.AddRange(Record(2, 3, May1, 3, 85, null, ""));
            // Attribute 2 means hash included but not valid. The grid assertion shows that this
            // record, like record 2 of type 85, is left out.
            file.AddRange(Record(3, 2, May1, 3, 84, 9, "NOT VALID"));
            file.AddRange(Record(4, 3, May1, 3, 84, 18, "TOTAL    10.00"));
            // The 64 hex digits are split into two 32-character records with TextType 48.
            file.AddRange(Record(5, 1, May1, 3, 84, 48, sha.Substring(0, 32)));
            file.AddRange(Record(6, 1, May1, 3, 84, 48, sha.Substring(32)));
            file.AddRange(Record(7, 3, May1.AddDays(1), 4, 84, 9, "ITEM B    5.00"));
            // Six trailing bytes, fewer than a record header; the load is still expected to
            // succeed.
            file.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            return file.ToArray();
        }

        /// <summary>
        /// Three journal lines, then the SHA-256 of those lines (with their CR LF) as two halves.
        /// </summary>
        static string Je(string item)
        {
            // The hash covers the three lines with their CR LF and always uses "ITEM A". Je("ITEM
            // a   10.00") changes one byte.
            string sha = Hex(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(Lines("EJ HEADER", "ITEM A   10.00", "TOTAL    10.00"))));
            return Lines("EJ HEADER", item, "TOTAL    10.00", sha.Substring(0, 32), sha.Substring(32));
        }

        static OperationResult LoadRomania(RomaniaJournalBrowserForm form, string path)
        {
            // The Romania LoadEJFile takes two arguments, and the first is passed as null.
            return (OperationResult)Call(form, "LoadEJFile", null, path);
        }

        [Fact]
        public void RomaniaJournalBrowserLoadsLdbAndJeFiltersByDayExportsAndRefusesOtherFiles()
        {
            using (var form = new RomaniaJournalBrowserForm())
            {
                form.Show();
                var loaded = LoadRomania(form, WriteFile("journal.ldb", Ldb("ITEM A   10.00")));
                Assert.True(loaded.OperationIsOK, loaded.Message);
                Assert.Equal(new[] { "1", "4", "5", "6", "7" }, Column(form, "dataGridViewEJ", "ColumnEJID"));
                Assert.Equal(new[] { "3", "3", "3", "3", "4" }, Column(form, "dataGridViewEJ", "ColumnEJZNumber"));
                // The expected types tie TextType to the label: 9 is SOLD_ITEM, 18 is TOTAL and 48
                // is SHA2.
                Assert.Equal(new[] { "SOLD_ITEM", "TOTAL", "SHA2", "SHA2", "SOLD_ITEM" }, Column(form, "dataGridViewEJ", "ColumnEJDocType"));
                // The expected text is the UTC instant formatted in the current culture. The test
                // therefore expects the date shown with no shift to local time, unless the machine
                // itself runs on UTC.
                Assert.Equal(May1.AddDays(1).ToString(), Column(form, "dataGridViewEJ", "ColumnEJDate")[4]);

                Field<DateTimePicker>(form, "dateTimePickerFilterDate").Value = new DateTime(2024, 5, 2);
                Click(form, "buttonApplyFilter_Click");
                Assert.Equal(new[] { "ITEM B    5.00" }, Column(form, "dataGridViewEJ", "ColumnEJText"));
                string export = Path.Combine(Dir, "ldb-export.txt");
                Assert.True(((OperationResult)Call(form, "SaveEJFile", export)).OperationIsOK);
                Assert.Equal(new[] { "ITEM B    5.00" }, File.ReadAllLines(export, Encoding.Unicode));

                // The .je file is loaded into the same form and replaces the LDB rows.
                Assert.True(LoadRomania(form, WriteFile("journal.je", Je("ITEM A   10.00"))).OperationIsOK);
                Assert.Equal(new[] { "EJ HEADER", "ITEM A   10.00", "TOTAL    10.00" }, Column(form, "dataGridViewEJ", "ColumnEJText").Take(3));
                Assert.Equal(6, Column(form, "dataGridViewEJ", "ColumnEJText").Length);

                Assert.Equal(Msg("Error_EJ_9") + Msg("Error_EJ_6"), LoadRomania(form, WriteFile("short.ldb", new byte[4096])).Message);
                Assert.Equal(Msg("Error_EJ_9") + Msg("Error_EJ_5"), LoadRomania(form, WriteFile("journal.ejs", Je("X"))).Message);
            }
        }

        [Fact]
        public void RomaniaJournalSignatureSha256MatchesInLdbAndJeModeAndFailsWhenOneTextByteChanges()
        {
            // LDB files are checked on Z 3, the closing of the hashed records; .je files use "0".
            Assert.Equal(Msg("EJ_InfoMsg1"), CheckRomaniaSignature("ok.ldb", Ldb("ITEM A   10.00"), "3"));
            Assert.Equal(Msg("EJ_InfoMsg2"), CheckRomaniaSignature("bad.ldb", Ldb("ITEM A   10.01"), "3"));
            Assert.Equal(Msg("EJ_InfoMsg1"), CheckRomaniaSignature("ok.je", CustomEncoding.GetBytesFromString(Je("ITEM A   10.00")), "0"));
            Assert.Equal(Msg("EJ_InfoMsg2"), CheckRomaniaSignature("bad.je", CustomEncoding.GetBytesFromString(Je("ITEM a   10.00")), "0"));
        }

        static string CheckRomaniaSignature(string name, byte[] file, string z)
        {
            using (var browser = new RomaniaJournalBrowserForm())
            using (var form = new RomaniaJournalSignatureForm())
            {
                browser.Show();
                Assert.True(LoadRomania(browser, WriteFile(name, file)).OperationIsOK);
                var rows = Field<List<EJRomaniaTxtRow>>(browser, "xDocRowsCollection").ToArray();
                var mode = Field<RomaniaEJFileTypeEnum>(browser, "selectedEJFileType");
                // In LDB mode exactly two TextType 48 rows must be present, or the check would
                // open a message box and block. In EJ_File mode this condition is not required.
                Assert.True(mode == RomaniaEJFileTypeEnum.EJ_File || rows.Count(r => r.TextType == 48u) == 2, "no signature rows: the check would stop in a message box");
                form.EJRowsCollection = rows;
                // The mode is copied from the browser's own selectedEJFileType field after the
                // load.
                form.Mode = mode;
                Field<TextBox>(form, "numericBoxZNumber").Text = z;
                Click(form, "buttonVerifySignature_Click");
                return Field<Label>(form, "labelCheckResult").Text;
            }
        }

        /// <summary>
        /// Two closings with a serial-number record between them, indented over several lines.
        /// </summary>
        const string FiscalMemory = "<?xml version=\"1.0\"?>\r\n<FM>\r\n"
            + "  <ZREC>\r\n    <ZNUM>1</ZNUM><ZDATE>2024/05/01</ZDATE><ZTIME>20:00:00</ZTIME>\r\n    <GTOT>100,00</GTOT><VAT_A_TAXABLE>80,00</VAT_A_TAXABLE>\r\n  </ZREC>\r\n"
            + "  <SERNUMREC><ZNUM>1</ZNUM><SERIALNUMBER>AB123456</SERIALNUMBER></SERNUMREC>\r\n"
            + "  <ZREC><ZNUM>2</ZNUM><ZDATE>2024/05/02</ZDATE><ZTIME>20:00:00</ZTIME><GTOT>250.50</GTOT><VAT_A_TAXABLE>200,00</VAT_A_TAXABLE><NRBONURI>5</NRBONURI></ZREC>\r\n"
            + "</FM>\r\n";

        /// <summary>
        /// In the fiscal-memory text, the first closing is spread over several lines and uses
        /// decimal commas; the second is on one line and writes GTOT with a dot.
        /// </summary>
        [Fact]
        public void FiscalMemBrowserShowsRecordsExportsXmlAndTxtAndRefusesOtherFiles()
        {
            using (var form = new FiscalMemBrowserForm())
            {
                form.Show();
                var loaded = (OperationResult)Call(form, "LoadFiscMemFile", WriteFile("fm.xml", FiscalMemory));
                Assert.True(loaded.OperationIsOK, loaded.Message);
                Assert.Equal(new[] { "ZREC", "SERNUMREC", "ZREC" }, Column(form, "dataGridViewFiscMem", "RowType"));
                Assert.Equal(new[] { "1", "1", "2" }, Column(form, "dataGridViewFiscMem", "ZNumber"));
                Assert.Equal("SerialNumber:AB123456", Column(form, "dataGridViewFiscMem", "Data")[1]);
                // "250.50" keeps its dot in the Data column.
                Assert.Contains("GTot:250.50", Column(form, "dataGridViewFiscMem", "Data")[2]);

                string xml = Path.Combine(Dir, "fm-export.xml"), txt = Path.Combine(Dir, "fm-export.txt");
                Assert.True(((OperationResult)Call(form, "SaveFiscMemFile", xml)).OperationIsOK);
                Assert.Equal("AB123456", XDocument.Load(xml).Root.Element("SERNUMREC").Element("SERIALNUMBER").Value);
                Assert.True(((OperationResult)Call(form, "SaveFiscMemFile", txt)).OperationIsOK);
                // Loading the .txt export back gives the same three row types.
                Assert.True(((OperationResult)Call(form, "LoadFiscMemFile", txt)).OperationIsOK);
                Assert.Equal(new[] { "ZREC", "SERNUMREC", "ZREC" }, Column(form, "dataGridViewFiscMem", "RowType"));

                Assert.Equal(Msg("Error_EJ_9") + Msg("Error_EJ_5"), ((OperationResult)Call(form, "LoadFiscMemFile", WriteFile("fm.ejs", FiscalMemory))).Message);
                // An .xml file whose root is EJ rather than FM is refused with Error_EJ_7.
                Assert.Equal(Msg("Error_EJ_9") + Msg("Error_EJ_7"), ((OperationResult)Call(form, "LoadFiscMemFile", WriteFile("ej.xml", "<EJ><LINES/></EJ>"))).Message);
            }
        }

        [Fact]
        public void RomaniaFiscalMemBrowserShowsRecordsExportsPerClosingDifferencesAndRefusesOtherFiles()
        {
            using (var form = new RomaniaFiscalMemBrowserForm())
            {
                form.Show();
                // This browser accepts XML content under a .txt name.
                var loaded = (OperationResult)Call(form, "LoadFiscMemFile", WriteFile("rofm.txt", FiscalMemory));
                Assert.True(loaded.OperationIsOK, loaded.Message);
                Assert.Equal(new[] { "ZREC", "SERNUMREC", "ZREC" }, Column(form, "dataGridViewFiscMem", "RowType"));
                Assert.Equal(new[] { "1", "1", "2" }, Column(form, "dataGridViewFiscMem", "ZNumber"));

                string txt = Path.Combine(Dir, "rofm-export.txt");
                Assert.True(((OperationResult)Call(form, "SaveFiscMemFile", txt)).OperationIsOK);
                // The export puts a blank line before each ZREC, writes fields as NAME:value, and
                // gives the second closing as differences from the first. GTOT is 250.50 − 100,00
                // = 150,50 and VAT_A_TAXABLE is 200,00 − 80,00 = 120,00. NRBONURI, absent from the
                // first closing, stays 5, while ZNUM, ZDATE and ZTIME are copied as they are.
                Assert.Equal(new[] {
                    "", "###ZREC###", "ZNUM:1", "ZDATE:2024/05/01", "ZTIME:20:00:00", "GTOT:100,00", "VAT_A_TAXABLE:80,00",
                    "###SERNUMREC###", "ZNUM:1", "SERIALNUMBER:AB123456",
                    "", "###ZREC###", "ZNUM:2", "ZDATE:2024/05/02", "ZTIME:20:00:00", "GTOT:150,50", "VAT_A_TAXABLE:120,00", "NRBONURI:5" },
                    File.ReadAllLines(txt));

                Assert.Equal(Msg("Error_EJ_9") + Msg("Error_EJ_5"), ((OperationResult)Call(form, "LoadFiscMemFile", WriteFile("rofm.ejs", FiscalMemory))).Message);
                // A document that declares an entity in a DOCTYPE is refused. StartsWith leaves
                // room for further text after Error_EJ_8.
                Assert.StartsWith(Msg("Error_EJ_8"), ((OperationResult)Call(form, "LoadFiscMemFile", WriteFile("dtd.txt", "<!DOCTYPE FM [<!ENTITY x \"y\">]><FM>&x;</FM>"))).Message);
            }
        }
    }
}
