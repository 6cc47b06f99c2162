/*
 * Runs the menu, function-key and settings jobs of the real main window and checks the settings,
 * static state and dialogs they leave behind. Each fact gets a new instance: its constructor saves
 * the configuration file's text and moves to the program's folder. Its Dispose disposes every
 * window Start opened, pumps what they left queued, then restores the file, directory,
 * synchronization context, super-user flag and log level. Answer hands the dialogs a job opens, in
 * turn, to answers built with Press, Ok or lambdas. Several facts close the window and Start
 * another to see what the settings file carried over.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Multilang;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    /// <summary>
    /// Jobs run from the real MainForm, shown so that its Load reads the settings and the default
    /// database. The dialogs its menus open are answered by a timer. Each test puts back the
    /// settings file, the working directory and the static state it touches.
    /// </summary>
    public class MainFormJobsTests2 : IDisposable
    {
        /// <summary>
        /// This is the domain's configuration file; its text is read in the constructor and written
        /// back in Dispose, so settings one fact saves do not reach the next.
        /// </summary>
        readonly string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        readonly string savedConfig;
        readonly string savedDir = Environment.CurrentDirectory;
        /// <summary>
        /// The context is captured before Start installs a WindowsFormsSynchronizationContext, and
        /// it is put back in Dispose.
        /// </summary>
        readonly SynchronizationContext savedContext = SynchronizationContext.Current;
        readonly List<Form> forms = new List<Form>();

        public MainFormJobsTests2()
        {
            savedConfig = File.ReadAllText(config);
            // The default database is loaded from a path relative to the working directory, so
            // every Start runs from the program's folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
            // What the closed windows still have queued runs before the settings are put back.
            NumericBoxTests.Pump(20);
            File.WriteAllText(config, savedConfig);
            Environment.CurrentDirectory = savedDir;
            SynchronizationContext.SetSynchronizationContext(savedContext);
            // Static state outlives the instance, so both values are reset here; the log fact, for
            // one, sets the level to None.
            GlobalConst.SuperUserBypass = false;
            AppLog.LogLevel = LogLevelEnum.Medium;
        }

        /// <summary>
        /// Starts the program's main window as Program.Main does, once its default database is in.
        /// </summary>
        MainForm Start()
        {
            // The load's worker reports back on this thread, as on the program's UI thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var form = new MainForm();
            forms.Add(form);
            form.Show();
            // Pumps events for up to 500 rounds of 10 ms while the load runs. The asserts below
            // fail the fact if the database never arrived or the window stayed disabled.
            for (int i = 0; i < 500 && form.CurrentRxDb == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.NotNull(form.CurrentRxDb);
            Assert.True(form.Enabled);
            return form;
        }

        static void Menu(MainForm form, string item)
        {
            Field<ToolStripMenuItem>(form, item).PerformClick();
        }

        static void Key(MainForm form, Keys key)
        {
            // Calls the form's private KeyEvent handler directly, with the form as sender, without
            // sending a real key.
            typeof(MainForm).GetMethod("KeyEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, new KeyEventArgs(key) });
        }

        static string Status(MainForm form)
        {
            return Field<ToolStripStatusLabel>(form, "toolStripStatusLabelCommType").Text;
        }

        static string Text(string key)
        {
            // Expected message texts are looked up by key through Re6Cache.Current rather than
            // written out.
            return Re6Cache.Current.GetTextElement(key);
        }

        /// <summary>
        /// Runs the action while a timer hands each new modal dialog of this thread (the wait
        /// window aside) to the next answer; returns the dialogs as their type name, with a
        /// message box's text. A dialog is answered on the tick after the one that first sees it:
        /// Mono shows it before its modal loop runs, and one closed before that can leave the
        /// other windows disabled.
        /// </summary>
        static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var seen = new List<string>();
            var sighted = new HashSet<Form>();
            var handled = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The two sets make each dialog get answered exactly once, one tick after it
                    // is first seen. On the first tick sighted.Add returns true, so the filter
                    // rejects the dialog and handled.Add is never reached. On the second tick
                    // sighted.Add returns false and handled.Add returns true, so the dialog is
                    // answered. On later ticks handled.Add returns false. ToArray takes a
                    // snapshot, so answers can open or close windows during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is WaitForm) && !f.InvokeRequired && !sighted.Add(f) && handled.Add(f)).ToArray())
                    {
                        object text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog);
                        seen.Add(dialog.GetType().Name + (text == null ? "" : ": " + text));
                        // Answers are used in the order the dialogs appear, and any dialog beyond
                        // them is just closed.
                        if (seen.Count <= answers.Length)
                            answers[seen.Count - 1](dialog);
                        else
                            dialog.Close();
                    }
                };
                timer.Start();
                // The timer keeps running inside the modal loops that action starts. Answer
                // returns only when action returns, which is after those dialogs have closed.
                action();
            }
            return seen;
        }

        /// <summary>
        /// Answers a message box with the button of that result.
        /// </summary>
        static Action<Form> Press(DialogResult result)
        {
            // The button's text without its mnemonic '&' must equal the enum name: "&Yes" becomes
            // "Yes", which matches DialogResult.Yes. First throws when no button matches.
            return f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == result.ToString()).PerformClick();
        }

        static Action<Form> Ok(Action<Form> fill)
        {
            return f =>
            {
                fill(f);
                Find<Button>(f, "buttonOk").PerformClick();
            };
        }

        [Fact]
        public void LogSettingsSetTheLogLevelOnOkOnly()
        {
            MainForm form = Start();
            // The combo holds LogLevelEnum values, so the item is set as the enum value itself.
            Answer(() => Menu(form, "logSettingsToolStripMenuItem"), Ok(f => Find<ComboBox>(f, "comboBoxLogLevel").SelectedItem = LogLevelEnum.None));
            Assert.Equal(LogLevelEnum.None, AppLog.LogLevel);

            Answer(() => Menu(form, "logSettingsToolStripMenuItem"), f =>
            {
                Find<ComboBox>(f, "comboBoxLogLevel").SelectedItem = LogLevelEnum.Medium;
                Find<Button>(f, "buttonCancel").PerformClick();
            });
            // Cancel leaves the level set by the first OK.
            Assert.Equal(LogLevelEnum.None, AppLog.LogLevel);
        }

        [Fact]
        public void FunctionBarShowsAndHidesFromTheFileMenuAndF12()
        {
            MainForm form = Start();
            var bar = Field<TableLayoutPanel>(form, "tableLayoutPanelFuncionShortcut");
            // Row 1 of the main layout holds the bar, and its height switches between 0 and 40 as
            // the bar hides and shows.
            RowStyle row = Field<TableLayoutPanel>(form, "tableLayoutPanelMain").RowStyles[1];
            Assert.False(bar.Visible);
            Assert.Equal(0, row.Height);

            Menu(form, "hideShowFuncionBarToolStripMenuItem");
            Assert.True(bar.Visible);
            Assert.Equal(40, row.Height);

            Key(form, Keys.F12);
            Assert.False(bar.Visible);
            Assert.Equal(0, row.Height);
        }

        [Fact]
        public void ShortcutChosenOnTheBarIsKeptAndItsKeyClicksTheMenuItem()
        {
            MainForm form = Start();
            Menu(form, "hideShowFuncionBarToolStripMenuItem");
            // Each bar button opens a chooser, and the number of the pressed button is saved as
            // that key's command: 4 for F1, 5 for F2.
            Answer(() => Field<Button>(form, "buttonFuncionShortcut1").PerformClick(), f => Find<Button>(f, "buttonShortCut4").PerformClick());
            Answer(() => Field<Button>(form, "buttonFuncionShortcut2").PerformClick(), f => Find<Button>(f, "buttonShortCut5").PerformClick());
            // Choice 4 is SerialPortSettings, which F1 opens below and which the next start gives
            // back to the first bar button.
            Assert.Equal("4|5", GlobalConst.ReadCustomAppSettings("DefaultCommandF1") + "|" + GlobalConst.ReadCustomAppSettings("DefaultCommandF2"));

            // F2's Ethernet Port Settings item is disabled while the channel is RS232.
            Assert.Equal(new[] { "SerialSettingsForm" }, Answer(() => { Key(form, Keys.F2); Key(form, Keys.F1); }, f => f.Close()));

            // The next start gives the keys their functions again, with the bar hidden.
            Assert.Equal(ShortcutTypeEnum.SerialPortSettings, Field<Button>(Start(), "buttonFuncionShortcut1").Tag);
        }

        [Fact]
        public void ChannelComboSetsTheChannelItsSettingsItemAndTheStatus()
        {
            MainForm form = Start();
            var combo = Field<ToolStripComboBox>(form, "toolStripComboBoxChannel");
            // The state reads as the channel type, then one digit per settings item (serial,
            // Ethernet, MQTT; 1 when enabled), then the status text. Each channel enables only its
            // own item, so Ethernet gives 010.
            Func<string> state = () => string.Join(" ", form.CurrentComunicationType,
                string.Concat(new[] { "serialPortSettingsToolStripMenuItem", "ethernetPortSettingsToolStripMenuItem", "mqttPortSettingsToolStripMenuItem" }.Select(i => Field<ToolStripMenuItem>(form, i).Enabled ? 1 : 0)),
                Status(form));

            Assert.Equal(new[] { "RS232", "Ethernet", "Web" }, combo.Items.Cast<string>());
            combo.SelectedIndex = 1;
            Assert.Equal("Ethernet 010 Port: Ethernet 127.0.0.1:9100", state());
            combo.SelectedIndex = 2;
            Assert.Equal("MQTT 001 Port: Web No Device selected", state());
            combo.SelectedIndex = 0;
            Assert.Equal("RS232 100 Port: RS232 (8N1)", state());
        }

        [Fact]
        public void SerialEthernetAndRemoteSettingsComeBackAtTheNextStart()
        {
            MainForm form = Start();
            // Preset 2 is chosen in the serial dialog, and after the restart the status and baud
            // rate come from that preset: 7O1 at 19200.
            Answer(() => Menu(form, "serialPortSettingsToolStripMenuItem"), Ok(f => Find<RadioButton>(f, "radioButtonDefaultSettings2").Checked = true));
            form.Close();
            form = Start();
            // The saved preset is the port's line settings again, not only the dialog's choice.
            Assert.Equal("Port: RS232 (7O1)", Status(form));
            Assert.Equal(19200, form.rs232Params.BaudRate);

            Field<ToolStripComboBox>(form, "toolStripComboBoxChannel").SelectedIndex = 1;
            Answer(() => Menu(form, "ethernetPortSettingsToolStripMenuItem"), Ok(f =>
            {
                Find<TextBox>(f, "ipTextBoxAddress").Text = "192.168.1.50";
                Find<TextBox>(f, "numericBoxPort").Text = "9101";
            }));
            form.Close();
            // The port is read by GlobalConst when the program starts.
            Assert.Equal("9101", GlobalConst.ReadCustomAppSettings("DefaultEthernetPortNumber"));
            form = Start();
            Assert.Equal(ComunicationTypeEnum.Ethernet, form.CurrentComunicationType);
            // The next start comes back on the Ethernet channel with the saved address.
            Assert.Equal("192.168.1.50", form.ethParams.Address);

            Field<ToolStripComboBox>(form, "toolStripComboBoxChannel").SelectedIndex = 2;
            Answer(() => Menu(form, "mqttPortSettingsToolStripMenuItem"), Ok(f =>
            {
                Find<TextBox>(f, "textBoxBrokerURL").Text = "broker.local";
                Find<TextBox>(f, "textBoxDeviceID").Text = "EP-7";
            }));
            form.Close();
            form = Start();
            Assert.Equal("Port: Web DeviceID:EP-7", Status(form));
            // Only the device id has a setting; the broker is typed again.
            Assert.Equal("", form.mqttParams.BrokerURL);
        }

        [Fact]
        public void CustomerTableConversionRenumbersTable13OfFamily340()
        {
            MainForm form = Start();
            // Before any table has family 340 and id 13, the confirmed conversion reports failure.
            // Once the first table is given those values, the second dialog, taken by [1], reports
            // success and the id goes from 13 to 19.
            Assert.Equal(new[] { "MessageBoxForm: " + Text("ConfirmConvertMsg"), "MessageBoxForm: " + Text("ConversionKOMsg") },
                Answer(() => Menu(form, "customerTableConversionToolStripMenuItem"), Press(DialogResult.Yes), Press(DialogResult.OK)));

            Model.RxTable table = form.CurrentRxDb.Tables[0];
            table.FamilyCode = "340";
            table.Id = "13";
            Assert.Equal("MessageBoxForm: " + Text("ConversionOKMsg"),
                Answer(() => Menu(form, "customerTableConversionToolStripMenuItem"), Press(DialogResult.Yes), Press(DialogResult.OK))[1]);
            Assert.Equal("19", table.Id);
        }

        [Fact]
        public void CsvSummaryMenuIsShownAndOpensTheSummaryForm()
        {
            MainForm form = Start();
            // Available reports the item's own shown setting, which is what matters here, since
            // the item sits in a menu that is not open.
            Assert.True(Field<ToolStripMenuItem>(form, "toolStripMenuItemFiscalReport").Available);
            Assert.Equal(new[] { "FiscalReportCSVForm" }, Answer(() => Menu(form, "createCSVSummaryToolStripMenuItem"), f => f.Close()));
        }

        [Fact]
        public void AboutShowsTheProgramVersion()
        {
            MainForm form = Start();
            string version = null;
            Answer(() => Menu(form, "aboutToolStripMenuItem"), Ok(f => version = Find<Label>(f, "labelVersion").Text));
            Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version, version);
        }

        [Fact]
        public void AdminLoginShowsTheDatabaseMenusWhoseItemsOpenTheFourBrowsers()
        {
            // The password is stored before Start, and the settings file is restored in Dispose.
            GlobalConst.UpdateCustomAppSettings("AdminPassword", "Adm1n!");
            MainForm form = Start();
            var menus = new[] { "databaseToolStripMenuItem1", "databaseToolStripMenuItem2" }.Select(m => Field<ToolStripMenuItem>(form, m)).ToArray();
            Assert.DoesNotContain(menus, m => m.Available);

            Answer(() => Menu(form, "adminLoginToolStripMenuItem"), Ok(f => Find<TextBox>(f, "textBoxPassword").Text = "Adm1n!"));
            Assert.All(menus, m => Assert.True(m.Available));
            Assert.Equal(string.Format(Text("UserLevel"), "ADMIN"), Field<ToolStripStatusLabel>(form, "toolStripStatusLabelUser").Text);
            Assert.False(Field<ToolStripMenuItem>(form, "adminLoginToolStripMenuItem").Enabled);

            string[] items = { "eJBrowserToolStripMenuItem1", "fiscalMemoryBrowserToolStripMenuItem1", "eJBrowserToolStripMenuItem2", "fiscalMemoryBrowserToolStripMenuItem2" };
            // Array.ForEach clicks the four items one after another; each click returns once its
            // browser, answered in order, has been closed.
            Assert.Equal(new[] { "JournalBrowserForm", "FiscalMemBrowserForm", "RomaniaJournalBrowserForm", "RomaniaFiscalMemBrowserForm" },
                Answer(() => Array.ForEach(items, i => Menu(form, i)), f => f.Close(), f => f.Close(), f => f.Close(), f => f.Close()));
        }

        [Fact]
        public void CustomRuDebugOpensOnTheChosenChannelAndCustomRuTestStartsTheTool()
        {
            MainForm form = Start();
            var combo = Field<ToolStripComboBox>(form, "toolStripComboBoxChannel");
            combo.SelectedIndex = 1;
            object[] port = null;
            Assert.Equal(new[] { "CustomRUTestForm" }, Answer(() => Menu(form, "cUSTOMRUDebugToolStripMenuItem"), f =>
            {
                // The dialog's non-public field holds the chosen channel's parameters, here the
                // Ethernet address and port.
                port = Field<object[]>(f, "_comunicationParams");
                f.Close();
            }));
            Assert.Equal(new object[] { "127.0.0.1", 9100 }, port);

            // The tool needs a port: over the web channel it only says so.
            combo.SelectedIndex = 2;
            Assert.Equal(new[] { "MessageBoxForm: " + Text("ErrorMsg61") }, Answer(() => Menu(form, "cUSTOMRUDebugToolStripMenuItem"), Press(DialogResult.OK)));

            // The running copies of the tool are listed before the click so that the new one can
            // be told apart.
            string[] before = Tools();
            Menu(form, "customRUTestToolStripMenuItem");
            // The new process shows the tool's command line only once it has started it.
            string[] started = Tools().Except(before).ToArray();
            // Polls up to 50 times, every 100 ms, for the new process, then kills it so it does
            // not outlive the fact.
            for (int i = 0; i < 50 && started.Length == 0; i++)
            {
                Thread.Sleep(100);
                started = Tools().Except(before).ToArray();
            }
            Assert.Single(started);
            Process.GetProcessById(int.Parse(started[0])).Kill();
        }

        /// <summary>
        /// The ids of the running copies of the CUSTOM-RU tool beside these tests; Mono runs it, so
        /// it is found by its command line.
        /// </summary>
        static string[] Tools()
        {
            string tool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RUSProtocolTEST", "Custom.Fiscal.RUSProtocolTEST.exe");
            Func<string, string> commandLine = id =>
            {
                // A process that ends between the listing and the read gives an empty command line
                // and is skipped.
                try { return File.ReadAllText(Path.Combine("/proc", id, "cmdline")); }
                catch (Exception) { return ""; }
            };
            // Numeric directory names under /proc are process ids, and each one's NUL-separated
            // cmdline is searched for the tool's full path.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(id => id.All(char.IsDigit) && commandLine(id).Contains(tool)).ToArray();
        }

        [Fact]
        public void ExitAsksAboutUnsavedChangesAndKeepsTheChannel()
        {
            MainForm form = Start();
            // An edit: the first row of the shown table deleted.
            Answer(() => Field<Button>(form, "buttonActionDelete").PerformClick(), Press(DialogResult.Yes));

            // The deletion makes the database differ from its original, so Exit asks first, and No
            // keeps the window open.
            Assert.Equal(new[] { "MessageBoxForm: " + Text("InfoMsg2") }, Answer(() => Menu(form, "exitToolStripMenuItem"), Press(DialogResult.No)));
            Assert.False(form.IsDisposed);

            Field<ToolStripComboBox>(form, "toolStripComboBoxChannel").SelectedIndex = 1;
            Answer(() => Menu(form, "exitToolStripMenuItem"), Press(DialogResult.Yes));
            Assert.True(form.IsDisposed);
            // Exiting saves the channel type as 1 for Ethernet, with the Ethernet address as the
            // port name.
            Assert.Equal("1|127.0.0.1", GlobalConst.ReadCustomAppSettings("DefaultComType") + "|" + GlobalConst.ReadCustomAppSettings("DefaultComPortName"));
        }
    }
}
