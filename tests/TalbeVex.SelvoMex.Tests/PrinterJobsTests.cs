/*
 * Drives each device job through the program's parsers, called as the application calls them,
 * against a PrinterServer whose memory is loaded from PrinterMemory.DefaultFile. Each test builds
 * a database through Load, Save or a direct parser call, then checks either the parsed database or
 * the server's memory (parameters, paper, cash, fiscal records, images, mode). All Ethernet calls
 * share one connection array built from the port the server reports when it starts. The timeout
 * and MQTT tests also change process-wide settings or start a broker, and restore or stop them in
 * finally blocks so later tests see the usual setup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PrinterStandIn;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.CustomRU;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;
using Xunit;

namespace TalbeVex.SelvoMex.Tests
{
    /// <summary>
    /// The device jobs through the program's parsers, called as the forms call them, against the
    /// printer stand-in on a free loopback port (Ethernet) or through mosquitto (MQTT). The parsers
    /// share static ports, so classes that drive them belong in this one collection.
    /// </summary>
    [Collection("Printer stand-in")]
    public class PrinterJobsTests : IDisposable
    {
        /// <summary>
        /// Every Ethernet call below passes this type together with the eth array, so the two
        /// always travel as a pair.
        /// </summary>
        const ComunicationTypeEnum Eth = ComunicationTypeEnum.Ethernet;
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts from a
        /// freshly loaded default memory and can change it freely.
        /// </summary>
        readonly PrinterServer printer = new PrinterServer(PrinterMemory.Load(PrinterMemory.DefaultFile));
        /// <summary>
        /// Host and port, in that order, as the trailing params arguments the parsers take for an
        /// Ethernet connection.
        /// </summary>
        readonly object[] eth;
        /// <summary>
        /// Not readonly because every parser takes the worker by ref, which a readonly field
        /// outside the constructor cannot supply.
        /// </summary>
        BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

        /// <summary>
        /// Starting the server here means every test has a live printer before its first call.
        /// </summary>
        public PrinterJobsTests()
        {
            // Start(0) returns the port the server listens on, and that port becomes the second
            // connection argument after the loopback address.
            eth = new object[] { "127.0.0.1", printer.Start(0) };
        }

        public void Dispose()
        {
            // Stops the server after each test so the next instance can start its own.
            printer.Stop();
        }

        /// <summary>
        /// Finds a parameter by its Id and casts it to the expected subtype; an unknown id throws
        /// from First and a wrong type throws InvalidCastException, so either fails the test at
        /// once.
        /// </summary>
        static T P<T>(RxDatabase db, string id) where T : PrinterParamBase
        {
            return (T)db.SingleParams.First(p => p.Id == id);
        }

        /// <summary>
        /// Puts the parser's own message into the assertion, so a failed job reports why it failed.
        /// </summary>
        static void Ok(OperationResult result)
        {
            Assert.True(result.OperationIsOK, result.Message);
        }

        /// <summary>
        /// A fresh RxDatabase is passed by ref, as the parsers require; fullLoad false reads only
        /// the structure, as the partial-load test shows.
        /// </summary>
        RxDatabase Load(bool fullLoad)
        {
            var db = new RxDatabase();
            Ok(FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref db, Eth, ref worker, fullLoad, eth));
            return db;
        }

        OperationResult Save(RxDatabase db)
        {
            // Returns the result unchecked so tests can assert on refused saves.
            return RxDatabaseToFwProtocolParser.SaveRxDatabaseOnPrinter(ref db, Eth, ref worker, eth);
        }

        string Value(string id)
        {
            // Reads what the server actually holds, bypassing the parsers, to prove a write did or
            // did not land.
            return printer.Memory.FindParam(id).Value;
        }

        [Fact]
        public void FullLoadReadsParamsTablesKeyboardAndImageLimits()
        {
            RxDatabase db = Load(true);

            Assert.Equal(new[] { "101=4", "102=1", "103=MY SHOP", "104=1", "201=22.00", "202=0", "301=20240131", "302=2330", "401=192.168.1.50",
                "402=99AB123456", "501=100", "502=IT01234567890", "601=0", "602=1", "603=9999", "701=0", "702=0" },
                db.SingleParams.Select(p => p.Id + "=" + p.UIValue()));
            Assert.Equal(new[] { "None", "0.05", "0.10" }, P<PrinterParamEnum>(db, "202").Items.Select(i => i.Text));
            Assert.True(P<PrinterParamBase>(db, "402").IsReadOnly);
            Assert.True(P<PrinterParamBase>(db, "502").ReadBeforeWrite);
            Assert.Equal(new[] { "120", "220" }, db.Tables.Select(t => t.FamilyCode));
            Assert.Equal(new object[] { "2", "DRINKS", "1" }, db.Tables[0].Rows[1].ItemArray);
            Assert.Equal(new[] { "A 22%", "B 10%", "C 4%" }, ((PrinterParamEnum)db.Tables[0].ColumnTypes[2]).Items.Select(i => i.Text));
            Assert.Equal(8, db.KeyboardTable.Rows.Count);
            Assert.Equal(4, db.Keyboard_X);
            Assert.True(db.LoadImagesSupported);
            Assert.Equal(576, db.ImagesData.MaxXSize);
        }

        [Fact]
        public void PartialLoadReadsTheStructureAndDetailLoadTheChosenFamilies()
        {
            // After a partial load a table knows its RowCount (3 here) but holds no rows, while
            // all 17 single parameters are present.
            RxDatabase db = Load(false);
            RxTable departments = db.Tables.First(t => t.FamilyCode == "120");
            Assert.Equal(3, departments.RowCount);
            Assert.Equal(0, departments.Rows.Count);
            Assert.Equal(17, db.SingleParams.Count);

            // As SelectParamToReadForm narrows the database: families 310 and 120, and the keyboard.
            int[] selected = { 310, 120 };
            // int.Parse throws on a non-numeric FamilyCode, so every family code in the database
            // must be numeric.
            List<PrinterParamBase> parameters = db.SingleParams.Where(p => selected.Contains(int.Parse(p.FamilyCode))).ToList();
            List<RxTable> tables = db.Tables.Where(t => selected.Contains(int.Parse(t.FamilyCode))).ToList();
            // The keyboard table is added to the list so the detail load fills its rows too.
            tables.Add(db.KeyboardTable);
            // The lists are cleared and refilled in place, so the detail load sees only the chosen
            // parameters and tables.
            db.SingleParams.Clear();
            db.Tables.Clear();
            db.SingleParams.AddRange(parameters);
            db.Tables.AddRange(tables);
            Ok(FwProtocolToRxDatabaseParser.LoadRxDatabaseDetailFromPrinter(ref db, Eth, ref worker, eth));

            Assert.Equal(new[] { "201=22.00", "202=0" }, db.SingleParams.Select(p => p.Id + "=" + p.UIValue()));
            Assert.Equal(new[] { "FOOD", "DRINKS", "OTHER" }, db.Tables.Single().Rows.Cast<System.Data.DataRow>().Select(r => r[1]));
            Assert.Equal(new object[] { "8", "0" }, db.KeyboardTable.Rows[7].ItemArray);
        }

        [Fact]
        public void SaveWritesParamsTablesAndKeyboardAndTheNextLoadShowsThem()
        {
            RxDatabase db = Load(true);
            P<PrinterParamString>(db, "103").CurrentUIValue = "NEW SHOP";
            P<PrinterParamString>(db, "502").CurrentUIValue = "IT09876543210";
            P<PrinterParamFloat>(db, "201").CurrentUIValue = 10.5;
            db.Tables[0].Rows[1][1] = "BEVERAGES";
            // Row 0 gets code 1003, higher than the other row's 1002, so after saving and
            // reloading it comes second, as the assertion below shows.
            db.Tables[1].Rows[0][1] = "1003";
            db.KeyboardTable.Rows[7][1] = "5";
            // One save writes parameters, both tables and the keyboard; the reload below proves
            // each reached the server.
            Ok(Save(db));

            RxDatabase again = Load(true);
            Assert.Equal("NEW SHOP", P<PrinterParamBase>(again, "103").UIValue());
            Assert.Equal("IT09876543210", P<PrinterParamBase>(again, "502").UIValue());
            // The float value set to 10.5 comes back formatted with two decimals.
            Assert.Equal("10.50", P<PrinterParamBase>(again, "201").UIValue());
            Assert.Equal("BEVERAGES", again.Tables[0].Rows[1][1]);
            // PLU rows go out sorted on their code and renumbered.
            Assert.Equal(new[] { "1|1002", "2|1003" }, again.Tables[1].Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1]));
            Assert.Equal("5", again.KeyboardTable.Rows[7][1]);
        }

        [Fact]
        public void SynchronizeReadsIdentityAndImageLimits()
        {
            var db = new RxDatabase();
            // Synchronize needs no prior load; it fills identity fields and image limits into an
            // empty database.
            Ok(FwProtocolToRxDatabaseParser.SyncronizePrinter(ref db, Eth, ref worker, eth));

            Assert.Equal("MAGIC01|SIM1|99AB123456|4", db.MachineMagicKey + "|" + db.PrinterModelName + "|" + db.PrinterSerialNumber + "|" + db.Version);
            Assert.Equal(4, db.ImagesData.ImagesNumber);
        }

        [Fact]
        public void FiscalReportComesToThePcOrGoesToPaper()
        {
            string text;
            // With first argument 0 and the range "2" to "3", the report returns in text: Z 0002
            // and Z 0003 are present, Z 0001 is not.
            Ok(ReportFwProtocolParser.GenerateFiscalMemoryReport(0, 1, 1, "2", "3", out text, Eth, eth));
            Assert.Contains("Z 0002 20240106 RECEIPTS 8 TOTAL 80.10\r\nZ 0003", text);
            Assert.DoesNotContain("Z 0001", text);
            Assert.Contains("TOTAL 246.90", text);

            // With first argument 1 the returned text stays empty and the report is printed on the
            // server's paper instead.
            Ok(ReportFwProtocolParser.GenerateFiscalMemoryReport(1, 0, 0, "20240101", "20240131", out text, Eth, eth));
            Assert.Equal(string.Empty, text);
            Assert.Contains("Z RECORDS 3\r\nTOTAL 370.35", printer.Memory.Paper.ToString());
        }

        [Fact]
        public void AdvancedCommandsSaveOneFamilyIncludingAReadBeforeWriteParam()
        {
            RxDatabase db = Load(true);
            // Taken before the edits below, but these are the same parameter objects, so the edits
            // are what gets sent.
            PrinterParamBase[] family = db.SingleParams.Where(p => p.FamilyCode == "511").ToArray();
            P<PrinterParamInt>(db, "501").CurrentUIValue = 250;
            P<PrinterParamString>(db, "502").CurrentUIValue = "IT09876543210";

            // Only family 511 is sent, including 502, which is marked ReadBeforeWrite; 103 belongs
            // to another family and must stay MY SHOP.
            Ok(RxDatabaseToFwProtocolParser.SaveRxPrinterParametersOnPrinter(db.Version, family, Eth, ref worker, eth));
            Assert.Equal("250|IT09876543210|MY SHOP", Value("501") + "|" + Value("502") + "|" + Value("103"));
        }

        [Fact]
        public void AdvancedReportStreamsTheChosenRange()
        {
            RxDatabase db = Load(true);
            // Parameters 601 to 603 are set to 1, 2 and 3 before the family is sent as a report
            // request.
            P<PrinterParamInt>(db, "601").CurrentUIValue = 1;
            P<PrinterParamInt>(db, "602").CurrentUIValue = 2;
            P<PrinterParamInt>(db, "603").CurrentUIValue = 3;
            string report;

            // The report comes back in the out string, starting with its header and covering Z
            // 0003 but not Z 0001.
            Ok(RxDatabaseToFwProtocolParser.GenerateRxReportOnPrinter(db.Version, db.SingleParams.Where(p => p.FamilyCode == "512").ToArray(), Eth, ref worker, out report, eth));
            Assert.StartsWith("PERIODIC REPORT", report);
            Assert.Contains("Z 0003 20240107 RECEIPTS 15 TOTAL 166.80", report);
            Assert.DoesNotContain("Z 0001", report);
        }

        [Fact]
        public void AdvancedZeroingZeroesTheDrawerAndStreamsWhatItDid()
        {
            RxDatabase db = Load(true);
            // Cash is set straight in the server's memory so the zeroing has a known amount to
            // report: 12.30 before, 0.00 after.
            printer.Memory.Cash = 12.3m;
            P<PrinterParamInt>(db, "701").CurrentUIValue = 1;
            P<PrinterParamBool>(db, "702").CurrentUIValue = true;
            string report;

            Ok(RxDatabaseToFwProtocolParser.GenerateRxReportOnPrinter(db.Version, db.SingleParams.Where(p => p.FamilyCode == "518").ToArray(), Eth, ref worker, out report, eth));
            Assert.Contains("CASH IN DRAWER 12.30 -> 0.00", report);
            Assert.Equal(0m, printer.Memory.Cash);
        }

        [Fact]
        public void ImageUploadLeavesTheBitmapInThePrinter()
        {
            var db = new RxDatabase();
            // The synchronize fills db, including the ImagesData limits read in the synchronize
            // test, before the upload gets it.
            Ok(FwProtocolToRxDatabaseParser.SyncronizePrinter(ref db, Eth, ref worker, eth));
            // Written to the temp folder and deleted in finally, so a failed upload leaves no file
            // behind.
            string file = Path.Combine(Path.GetTempPath(), "standin-logo.png");
            using (var bmp = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillEllipse(Brushes.Black, 20, 10, 160, 80);
                }
                // PNG: Mono reads a BMP file's resolution as 0, which GenericGraphicTools.Resize refuses.
                bmp.Save(file, ImageFormat.Png);
            }
            try
            {
                // Uploads into slot 2; the assertions below read the same index from the server.
                Ok(ImageToFwProtocolParser.SaveImageOnPrinter(new LocalBitmap(file), 2, db, Eth, ref worker, eth));
            }
            finally
            {
                File.Delete(file);
            }

            byte[] held = printer.Memory.Images[2];
            Assert.Equal("standin-logo.png", printer.Memory.ImageNames[2]);
            // In a BMP header, offset 18 holds the width and offset 28 the bits per pixel, so this
            // checks a 200-pixel-wide, one-bit image.
            Assert.Equal("BM|200|1", "BM|" + BitConverter.ToInt32(held, 18) + "|" + BitConverter.ToUInt16(held, 28));
            // A stored image longer than one protocol record proves the upload went out in more
            // than one chunk.
            Assert.True(held.Length > MainProtocol.RecordSize, "the upload took several chunks");
        }

        [Fact]
        public void SpecialCommandsCloseTheDayGoToFpuAndReboot()
        {
            // The default memory holds three Z records, so a closure makes the count 4 and numbers
            // the new record 4 with today's date.
            Ok(RxDatabaseToFwProtocolParser.SendSpecialCommandOnPrinter("ZCLOSURE", Eth, ref worker, eth));
            ZRecord z = printer.Memory.Fiscal.Last();
            Assert.Equal(4, printer.Memory.Fiscal.Count);
            Assert.Equal(4 + "|" + DateTime.Now.ToString("yyyyMMdd"), z.Number + "|" + z.Date);

            Ok(RxDatabaseToFwProtocolParser.SendSpecialCommandOnPrinter("GO2FPU", Eth, ref worker, eth));
            Assert.Equal("FPU", printer.Memory.Mode);
            Ok(RxDatabaseToFwProtocolParser.SendSpecialCommandOnPrinter("REBOOT", Eth, ref worker, eth));
            // After REBOOT the mode is FISCAL again and the reboot counter reads 1.
            Assert.Equal("FISCAL|1", printer.Memory.Mode + "|" + printer.Memory.Reboots);
        }

        [Fact]
        public void CustomRuCommandsAreAnsweredAndAnUnknownOneRefused()
        {
            // The value 0 as four bytes, placed in front of the data of most commands below.
            byte[] pw = CustomRUProtocolParser.ConvertIntToByteArray(0, 4);
            // This test opens its own port instead of going through a job, and closes it in
            // finally.
            var port = new PortInterface();
            Assert.True(port.Open(Eth, eth));
            // Ok only checks the exchange itself, while the printer's ErrorCode comes back in the
            // response, so a refused command still returns normally here.
            Func<byte, byte[], CustomRUResponseMessage> send = (cmd, data) =>
            {
                CustomRUResponseMessage response;
                Ok(CustomRUProtocolParser.SendProtocolMessage(ref port, new CustomRURequestMessage(cmd) { Data = data }, out response));
                return response;
            };
            try
            {
                Assert.Equal(0, send(0x21, pw.Concat(new byte[] { 10, 20, 30 }).ToArray()).ErrorCode);
                // Command 0xF0 returns, at reply bytes 11 and 12, the first two bytes stored by
                // command 0x21 (10 and 20).
                Assert.Equal(new byte[] { 10, 20 }, send(0xF0, new byte[0]).PrinterData.Skip(11).Take(2));

                // A sale of 2 x 2.50, the subtotal in hundredths, then the closing gives receipt 1.
                byte[] sale = CustomRUProtocolParser.ConvertIntToByteArray(2500, 5).Concat(CustomRUProtocolParser.ConvertIntToByteArray(2000, 5)).ToArray();
                // The sale data is padded with 41 zero bytes after the two five-byte values.
                Assert.Equal(0, send(0x80, pw.Concat(sale).Concat(new byte[41]).ToArray()).ErrorCode);
                Assert.Equal(500, send(0x89, pw).Data[1]);
                Assert.Equal(new object[] { 1, 1 }, send(0x85, pw.Concat(new byte[25]).ToArray()).Data);
                Assert.Equal("SIM1", ((string)send(0xFF, pw).Data[1]).Trim());
                // The server's day total matches the 500 hundredths subtotal: 5.
                Assert.Equal(5m, printer.Memory.DayTotal);

                // An unknown command gets ErrorCode 1, and 0xD7 then reports that code with its
                // text.
                Assert.Equal(1, send(0x99, new byte[0]).ErrorCode);
                CustomRUResponseMessage lastError = send(0xD7, pw);
                Assert.Equal("1|UNKNOWN COMMAND", lastError.Data[1] + "|" + ((string)lastError.Data[2]).Trim());
                Assert.Equal(2, send(0x10, new byte[] { 1, 0, 0, 0 }).ErrorCode);
            }
            finally
            {
                port.Close();
            }
        }

        [Fact]
        public void APrinterThatDoesNotAnswerTimesOut()
        {
            // Port 0 lets the system choose a free port; this listener accepts connections but
            // never answers.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var held = new List<TcpClient>();
            // Accepted clients are kept in held so their connections stay open; when silent.Stop()
            // runs, AcceptTcpClient throws SocketException and the loop ends.
            new Thread(() =>
            {
                try
                {
                    while (true)
                        held.Add(silent.AcceptTcpClient());
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
            // The timeout is a static setting shared by all parsers, so it is saved and put back
            // in finally for the next test.
            int timeout = GlobalConst.ReadingTimeout;
            try
            {
                GlobalConst.ReadingTimeout = 300;
                var db = new RxDatabase();
                // This overload takes the host and port as separate arguments instead of the eth
                // array.
                OperationResult result = FwProtocolToRxDatabaseParser.SyncronizePrinter(ref db, Eth, ref worker, "127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port);
                Assert.False(result.OperationIsOK);
                // The failure message is the localized Ethernet timeout text, not an exception
                // message.
                Assert.Equal(Re6Cache.Current.GetTextElement("TimeoutHeaderEth"), result.Message);
            }
            finally
            {
                GlobalConst.ReadingTimeout = timeout;
                silent.Stop();
                held.ForEach(c => c.Close());
            }
        }

        [Fact]
        public void AnErrorCodeInAReplyFailsTheJobWithItsText()
        {
            RxDatabase db = Load(true);
            // The server refuses 50 for 101, so the save fails with code 06 and its localized
            // text, and 101 keeps its old value 4.
            P<PrinterParamInt>(db, "101").CurrentUIValue = 50;
            OperationResult result = Save(db);
            Assert.False(result.OperationIsOK);
            Assert.Contains("[06] " + Re6Cache.Current.GetTextElement("E_INVALID_VALUE"), result.Message);
            Assert.Equal("4", Value("101"));

            string text;
            // A range given backwards, "3" to "2", is refused with the same code.
            result = ReportFwProtocolParser.GenerateFiscalMemoryReport(0, 1, 1, "3", "2", out text, Eth, eth);
            Assert.False(result.OperationIsOK);
            Assert.Contains("[06]", result.Message);
        }

        [Fact]
        public void SaveToAnotherPrinterIsRefusedBeforeAnyWrite()
        {
            RxDatabase db = Load(true);
            // The database now names another machine, so the save stops with MachineDifferent
            // before anything is written; 103 keeps MY SHOP.
            db.MachineMagicKey = "MAGIC02";
            P<PrinterParamString>(db, "103").CurrentUIValue = "OTHER SHOP";

            OperationResult result = Save(db);
            Assert.False(result.OperationIsOK);
            Assert.Equal(Re6Cache.Current.GetTextElement("MachineDifferent"), result.Message);
            Assert.Equal("MY SHOP", Value("103"));
        }

        /// <summary>
        /// Reports whether something accepts TCP connections on the loopback port; the client is
        /// closed straight away.
        /// </summary>
        static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void LoadAndSaveOverMqtt()
        {
            Process broker = null;
            string conf = Path.Combine(Path.GetTempPath(), "standin-mosquitto.conf");
            // A broker already listening on 1883 is reused; otherwise one is started from a
            // temporary config bound to loopback.
            if (!Listening(1883))
            {
                File.WriteAllText(conf, "listener 1883 127.0.0.1\nallow_anonymous true\nlog_dest none\n");
                // The fixed path is tried first, then the bare name is left for the system to look
                // up.
                string exe = File.Exists("/usr/sbin/mosquitto") ? "/usr/sbin/mosquitto" : "mosquitto";
                broker = Process.Start(new ProcessStartInfo(exe, "-c " + conf) { UseShellExecute = false });
                // Waits up to 50 × 100 ms, five seconds, for the broker to accept connections; if
                // it never does, the MQTT calls below fail.
                for (int i = 0; i < 50 && !Listening(1883); i++)
                    Thread.Sleep(100);
            }
            try
            {
                printer.StartMqtt("127.0.0.1", "standinpw");
                var db = new RxDatabase();
                // The MQTT overloads take broker host, user and password in place of the eth
                // array.
                Ok(FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref db, ComunicationTypeEnum.MQTT, ref worker, true, "127.0.0.1", "standin", "pw"));
                Assert.Equal("MY SHOP", P<PrinterParamBase>(db, "103").UIValue());

                P<PrinterParamString>(db, "103").CurrentUIValue = "MQTT SHOP";
                Ok(RxDatabaseToFwProtocolParser.SaveRxDatabaseOnPrinter(ref db, ComunicationTypeEnum.MQTT, ref worker, "127.0.0.1", "standin", "pw"));
                Assert.Equal("MQTT SHOP", Value("103"));

                // A CUSTOM-RU command over the same channel gets its reply.
                CustomRUResponseMessage response;
                Ok(CustomRUProtocolParser.SendProtocolMessage(new CustomRURequestMessage(0xFF) { Data = CustomRUProtocolParser.ConvertIntToByteArray(0, 4) }, out response, ComunicationTypeEnum.MQTT, "127.0.0.1", "standin", "pw"));
                Assert.Equal("SIM1", ((string)response.Data[1]).Trim());
            }
            finally
            {
                // The broker is killed and its config deleted only if this test started it.
                printer.Stop();
                if (broker != null)
                {
                    broker.Kill();
                    broker.WaitForExit();
                    File.Delete(conf);
                }
            }
        }
    }
}
