using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrinterStandIn;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.CustomRU;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    /// <summary>
    /// The device jobs over RS232: socat joins a pseudo-terminal, linked as a /dev/ttyS name that
    /// SerialPort.GetPortNames lists, to the printer stand-in on a free loopback port. The mono
    /// running the tests needs LD_PRELOAD set to stubs/ttyshim/libttyshim.so (.ci/run sets it).
    /// </summary>
    [Collection("Printer stand-in")]
    public class SerialJobsTests : IDisposable
    {
        const ComunicationTypeEnum Rs232 = ComunicationTypeEnum.RS232;
        /// <summary>
        /// There is only one fixed link name. The xUnit collection keeps these tests from running
        /// at the same time, which would clash on it.
        /// </summary>
        const string Link = "/dev/ttyS19";
        readonly PrinterServer printer = new PrinterServer(PrinterMemory.Load(PrinterMemory.DefaultFile));
        readonly Process socat;
        BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

        public SerialJobsTests()
        {
            // Start(0) returns the port actually bound, which socat then connects to.
            int port = printer.Start(0);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Link + " tcp:127.0.0.1:" + port) { UseShellExecute = false });
            // Waits up to 50 × 100 ms = 5 s for socat to create the link. The loop itself does not
            // fail if the link never shows.
            for (int i = 0; i < 50 && !File.Exists(Link); i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            // Kills socat and waits for it before deleting the link, then stops the server socat
            // was connected to.
            socat.Kill();
            socat.WaitForExit();
            File.Delete(Link);
            printer.Stop();
        }

        // As MainForm builds them from rs232Params (PROTOCOL.md §8).
        static object[] Params(SerialPortParams p)
        {
            return new object[] { p.BaudRate, p.DataBits, p.HandshakeProp, p.Parity, p.PortName, p.StopBits, p.Dtr, p.Rts };
        }

        static object[] Params()
        {
            // Uses the Default_1 settings with only the port name pointed at the socat link.
            return Params(new SerialPortParams(SerialDefaultSettings.Default_1) { PortName = Link });
        }

        static void Ok(OperationResult result)
        {
            // The result's message becomes the failure text.
            Assert.True(result.OperationIsOK, result.Message);
        }

        RxDatabase Load()
        {
            var db = new RxDatabase();
            Ok(FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref db, Rs232, ref worker, true, Params()));
            return db;
        }

        [Fact]
        public void LoadFromPrinterOnThePortChosenInSerialSettings()
        {
            SerialPortParams chosen;
            using (var form = new SerialSettingsForm(new SerialPortParams(SerialDefaultSettings.Default_1), SerialDefaultSettings.Default_1))
            {
                form.Show();
                Field<ComboBox>(form, "comboBoxPortNumber").SelectedItem = Link;
                // Calls the private OK handler directly, with a null sender, so the form stores
                // the chosen settings in Params.
                typeof(SerialSettingsForm).GetMethod("buttonOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                chosen = form.Params;
            }
            Assert.Equal(Link, chosen.PortName);
            // Opened again with what it kept, the dialog shows the same name.
            using (var again = new SerialSettingsForm(chosen, SerialDefaultSettings.Default_1))
            {
                again.Show();
                Assert.Equal(Link, Field<ComboBox>(again, "comboBoxPortNumber").Text);
            }

            var db = new RxDatabase();
            Ok(FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref db, Rs232, ref worker, true, Params(chosen)));
            Assert.Equal("MY SHOP", db.SingleParams.First(p => p.Id == "103").UIValue());
            Assert.Equal(new object[] { "2", "DRINKS", "1" }, db.Tables[0].Rows[1].ItemArray);
            Assert.Equal(8, db.KeyboardTable.Rows.Count);
        }

        [Fact]
        public void SaveToPrinter()
        {
            RxDatabase db = Load();
            ((PrinterParamString)db.SingleParams.First(p => p.Id == "103")).CurrentUIValue = "SERIAL SHOP";
            db.Tables[0].Rows[1][1] = "BEVERAGES";
            Ok(RxDatabaseToFwProtocolParser.SaveRxDatabaseOnPrinter(ref db, Rs232, ref worker, Params()));

            Assert.Equal("SERIAL SHOP", printer.Memory.FindParam("103").Value);
            Assert.Equal("BEVERAGES", Load().Tables[0].Rows[1][1]);
        }

        [Fact]
        public void FiscalReportComesOverTheLine()
        {
            string text;
            Ok(ReportFwProtocolParser.GenerateFiscalMemoryReport(0, 1, 1, "2", "3", out text, Rs232, Params()));
            // The report covers entries 0002 and 0003 only, so 0001 must be absent.
            Assert.Contains("Z 0002 20240106 RECEIPTS 8 TOTAL 80.10\r\nZ 0003", text);
            Assert.DoesNotContain("Z 0001", text);
        }

        [Fact]
        public void CustomRuCommandAndEnq()
        {
            var port = new PortInterface();
            CustomRUResponseMessage response;
            Assert.True(port.Open(Rs232, Params()));
            try
            {
                // Sends command 0xFF with a four-byte zero from ConvertIntToByteArray(0, 4). The
                // port is closed in finally whatever the send does.
                Ok(CustomRUProtocolParser.SendProtocolMessage(ref port, new CustomRURequestMessage(0xFF) { Data = CustomRUProtocolParser.ConvertIntToByteArray(0, 4) }, out response));
            }
            finally
            {
                port.Close();
            }
            // Data[1] of the response holds "SIM1" with padding, hence the Trim.
            Assert.Equal("SIM1", ((string)response.Data[1]).Trim());

            // ENQ gets the port type and settings rather than the open port, which is already
            // closed here.
            Ok(CustomRUProtocolParser.SendProtocolENQ(Rs232, Params()));
        }
    }
}
