/*
 * Checks what the device forms do on top of the parsers by running them against a PrinterServer on
 * a loopback port. xUnit builds the class afresh for each test. So every test gets its own server,
 * loaded from the default memory file, started in the constructor and stopped in Dispose.
 * ClickAndPump presses the buttons and installs CatchingContext, so the forms' BackgroundWorker
 * events run on this thread while it pumps messages. It gathers the message boxes shown and any
 * exception those events threw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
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
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    /// <summary>
    /// What the device forms add on top of the parsers, against the printer stand-in on a free
    /// loopback port, as PrinterJobsTests starts it.
    /// </summary>
    [Collection("Printer stand-in")]
    public class DeviceFormsTests : IDisposable
    {
        const ComunicationTypeEnum Eth = ComunicationTypeEnum.Ethernet;
        readonly PrinterServer printer = new PrinterServer(PrinterMemory.Load(PrinterMemory.DefaultFile));
        readonly object[] eth;

        public DeviceFormsTests()
        {
            // Start(0) asks for a free port and returns the one it took; eth pairs it with the
            // address as the forms' ComunicationParams.
            eth = new object[] { "127.0.0.1", printer.Start(0) };
        }

        public void Dispose()
        {
            printer.Stop();
        }

        /// <summary>
        /// Runs the workers' events on this thread, as the forms' UI thread, and keeps what they
        /// throw (a posted callback's exception is otherwise lost under Mono).
        /// </summary>
        sealed class CatchingContext : SynchronizationContext
        {
            /// <summary>
            /// Posting through a WindowsFormsSynchronizationContext queues the callback on this
            /// thread's message loop, where the DoEvents loop in ClickAndPump runs it.
            /// </summary>
            readonly SynchronizationContext ui = new WindowsFormsSynchronizationContext();
            internal readonly List<string> Thrown = new List<string>();

            /// <summary>
            /// Only Post is wrapped: BackgroundWorker raises ProgressChanged and RunWorkerCompleted
            /// through Post on the context that was current when it started.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state)
            {
                ui.Post(s =>
                {
                    try
                    {
                        callback(s);
                    }
                    catch (Exception e)
                    {
                        Thrown.Add(e.GetType().Name + ": " + e.Message);
                    }
                }, state);
            }
        }

        /// <summary>
        /// Clicks the button and pumps this thread's messages, where the form's worker reports and
        /// ends, until done() holds or a message box (Mono's, answered with its default button)
        /// has been shown. Returns the message boxes as "caption: text" and, last, what the
        /// worker's event handlers threw.
        /// </summary>
        static List<string> ClickAndPump(Form form, string button, Func<bool> done)
        {
            var shown = new List<string>();
            var context = new CatchingContext();
            SynchronizationContext old = SynchronizationContext.Current;
            // Installed before the click, so that a worker the handler starts picks up this
            // context.
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Every modal form of this thread is checked on each tick, and only those
                        // with a msgbox_text field, which message boxes have, are read and closed.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToArray())
                        {
                            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (text == null)
                                continue;
                            shown.Add(box.Text + ": " + text.GetValue(box));
                            ((Button)box.AcceptButton).PerformClick();
                        }
                    };
                    timer.Start();
                    Field<Button>(form, button).PerformClick();
                    // At most 500 rounds with a 20 ms sleep, about 10 seconds; the first message
                    // box also ends the wait, so a done() that always returns false waits for its
                    // box.
                    for (int i = 0; i < 500 && shown.Count == 0 && !done(); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                }
            }
            finally
            {
                // Put back even if the click throws, so later tests do not run on this context.
                SynchronizationContext.SetSynchronizationContext(old);
            }
            // Handler exceptions come after the boxes, so a test that expects an exact list of
            // boxes also checks that nothing was thrown.
            shown.AddRange(context.Thrown);
            return shown;
        }

        [Fact]
        public void AdminToolsZClosureButtonSendsItsCommand()
        {
            using (var form = new AdminToolsReportForm { ComunicationType = Eth, ComunicationParams = eth })
            {
                // The button's Tag is the command string SendCommand takes; it is called directly
                // with a worker that reports progress instead of through a click.
                string tag = (string)Field<Button>(form, "buttonZClosure").Tag;
                var worker = new BackgroundWorker { WorkerReportsProgress = true };

                Assert.True(form.SendCommand(tag, worker).OperationIsOK);
                Assert.Equal(4, printer.Memory.Fiscal.Count);
            }
        }

        [Fact]
        public void ImportImagesSendsAnImageSmallerThanOneChunkWithItsProgressWithinTheBar()
        {
            var db = new RxDatabase();
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            // Synchronizing first gives db the ImagesData that is handed to the form below.
            Assert.True(FwProtocolToRxDatabaseParser.SyncronizePrinter(ref db, Eth, ref worker, eth).OperationIsOK);
            string file = Path.Combine(Path.GetTempPath(), "standin-tiny.png");
            using (var bmp = new Bitmap(32, 16))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 4, 4, 24, 8);
                }
                bmp.Save(file, ImageFormat.Png);
            }
            try
            {
                using (var form = new ImportImagesForm { ImagesData = db.ImagesData, CurrentDb = db, ComunicationType = Eth, ComunicationParams = eth })
                {
                    form.Show();
                    // As the Open button leaves it (its file dialog needs a ~/Desktop under Mono).
                    form.GetType().GetField("image", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new LocalBitmap(file));
                    Field<NumericUpDown>(form, "numericUpDownImageNumber").Value = 4;

                    // done() is always false here, so the pump runs until the one information box
                    // appears; any handler exception would be appended and break the equality.
                    Assert.Equal(new[] { Re6Cache.Current.GetTextElement("TitleInfo") + ": " + Re6Cache.Current.GetTextElement("InfoMsg3") },
                        ClickAndPump(form, "buttonSendImage", () => false));
                }
            }
            finally
            {
                File.Delete(file);
            }
            // Slot 4 takes the name of the file the bitmap was loaded from.
            Assert.Equal("standin-tiny.png", printer.Memory.ImageNames[4]);
            // Between 1 and RecordSize - 1 bytes: the 32 × 16 picture went out as a single chunk
            // that is not full.
            Assert.InRange(printer.Memory.Images[4].Length, 1, MainProtocol.RecordSize - 1);
        }

        [Fact]
        public void CustomRuDebugSendsACommandAndLogsItsReply()
        {
            using (var form = new CustomRUTestForm { ComunicationType = Eth, ComunicationParams = eth })
            {
                form.Show();
                // SelectedCommand is set directly rather than through a command button.
                form.SelectedCommand = new CustomRUCommand { Command = CustomRUConst.SCMD_GET_PRINTER_INFO, Description = "Printer info" };
                TextBox log = Field<TextBox>(form, "textBoxLog"), response = Field<TextBox>(form, "textBoxResponse");

                Assert.Empty(ClickAndPump(form, "buttonSendCommand", () => response.Text.Contains("99AB123456")));
                // The last byte follows the checksum rule in CustomRUTests: 05+00+FF+00+00+00+00 =
                // 0x104, and 01 ^ 04 = 05.
                Assert.Contains(" 01 05 00 FF 00 00 00 00 05", log.Text);
                Assert.Contains("SIM1", response.Text);

                // A sale whose department is mistyped is marked on that box and not sent.
                form.SelectedCommand = new CustomRUCommand { Command = CustomRUConst.SCMD_SALE, Description = "Sale" };
                Field<NumericUpDown>(form, "numericParam3").Value = 1;
                Field<TextBox>(form, "textBoxParam4").Text = "100";
                Field<TextBox>(form, "textBoxParam10").Text = "a1";
                // The log is cleared first, so an empty log after the click shows that nothing was
                // sent.
                log.Clear();
                // A plain click without pumping: the error is expected to be set by the time the
                // handler returns.
                Field<Button>(form, "buttonSendCommand").PerformClick();
                Assert.Equal(Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"), Field<ErrorProvider>(form, "errorProvider").GetError(Field<TextBox>(form, "textBoxParam10")));
                Assert.Empty(log.Text);
            }
        }

        [Fact]
        public void DetailLoadThatFailsLeavesEveryFamilyForTheNextChoice()
        {
            RxDatabase db;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out db, FoundationTests.DefaultDb).OperationIsOK);
            int parameters = db.SingleParams.Count, tables = db.Tables.Count;
            // Starting and stopping a listener on port 0 leaves a port that nothing listens on, so
            // connecting to it fails.
            var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            using (var form = new SelectParamToReadForm { DB = db, AllowedParMgr = new AllowedParamsMgr(), CurrentComunicationType = Eth, EthParams = new EthernetPortParams { Address = "127.0.0.1", Port = port } })
            {
                form.Show();
                Field<DataGridView>(form, "dataGridViewParamList").Rows[0].Cells["ColumnParamToSave"].Value = true;

                Assert.Equal(new[] { Re6Cache.Current.GetTextElement("TitleError") + ": " + Re6Cache.Current.GetTextElement("ErrorMsg12") },
                    ClickAndPump(form, "buttonOk", () => false));
                // The counts taken before the click are unchanged, so the failed read neither
                // added nor removed any parameter or table.
                Assert.Equal(parameters, db.SingleParams.Count);
                Assert.Equal(tables, db.Tables.Count);
            }
        }
    }
}
