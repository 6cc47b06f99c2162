/*
 * Drives the real main window through its database jobs: loading the default database, template
 * and file loads, saves, parameter and row edits, keyboard settings, and PLU import and export.
 * Each fact checks what the job leaves in the controls and in CurrentRxDb. Every fact opens its
 * own window with Start, which shows it from the program's folder and waits for the default
 * database, and disposes it at the end. Run clicks something while a timer answers the modal
 * windows that follow. Edit, SelectRow and FamilyButtons reach controls by their field names
 * through FormTestHelpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    /// <summary>
    /// The database jobs of the started program, through the real MainForm and the dialogs it
    /// opens.
    /// </summary>
    public class MainFormJobsTests
    {
        /// <summary>
        /// A small database with one Receipt parameter, a one-row Departments table and the
        /// keyboard marked as absent. The file fact also writes its first 100 characters as a
        /// broken file, so this text has to stay longer than that.
        /// </summary>
        private const string SmallDb = "<root applicability=\"MAGIC01\" version=\"4\" fwRelease=\"1.0\" printerModelName=\"TINY\" keybNOTPresent=\"true\">"
            + "<parameter><id>101</id><familyCode>042</familyCode><familyDescr>Receipt</familyDescr><description>Header lines</description><type>1</type><bound>0|10|1</bound><flags>2</flags><defaultValue>3</defaultValue></parameter>"
            + "<table><id>1</id><description>Departments</description><familyCode>120</familyCode><familyDescr>Departments</familyDescr><minrownum>0</minrownum><maxrownum>5</maxrownum><flags>0</flags><fwIndex>1</fwIndex><columns>"
            + "<parameter><id>1</id><description>Id</description><type>1</type><bound>1|5|1</bound><defaultValue>1</defaultValue><flags></flags></parameter>"
            + "<parameter><id>2</id><description>Description</description><type>4</type><bound>0|20</bound><defaultValue></defaultValue><flags></flags></parameter>"
            + "</columns><rows><row>1|SHOES</row></rows></table></root>";

        [Fact]
        public void TheDefaultDatabaseIsShownAtStart()
        {
            using (MainForm form = Start())
            {
                Assert.Equal("SIM1", Field<TextBox>(form, "textBoxPrinterModel").Text);
                Assert.Equal(new[] { "Departments", "PLU" }, Field<ListBox>(form, "listBoxTables").Items.Cast<RxTable>().Select(t => t.FamilyDescription));
                Assert.Equal(3, Field<DataGridView>(form, "dataGridViewTablesDetail").Rows.Count);
                // Only the Normal families get a button; the others fill the Advanced Config. menu.
                Assert.Equal(new[] { "Receipt", "Taxes", "Clock", "Network" }, FamilyButtons(form).Select(b => b.Text));
                Assert.True(Field<ToolStripMenuItem>(form, "advancedConfigurationToolStripMenuItem").Visible);
                Assert.True(Field<Button>(form, "buttonKeyboardConfig").Enabled);
                Assert.True(Field<Button>(form, "buttonLoadDefaultData").Enabled);
                Assert.Equal(@"Source: .\Default\default.xml", Field<ToolStripStatusLabel>(form, "toolStripStatusLabelSourceFile").Text);
            }
        }

        [Fact]
        public void LoadDefaultConfigurationLoadsTheTemplateChosenFromTheList()
        {
            // The handler joins the template path to the program's folder, which ends with a
            // separator when the program runs; xunit's test domain gives it without one.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            // The setup comes from the non-public property so that writing ApplicationBase changes
            // the domain's own setup. The old value is kept and written back in finally, so later
            // facts in this domain see it as before.
            string appBase = setup.ApplicationBase;
            // TrimEnd followed by one slash gives a single trailing separator either way: a base
            // ending in "bin" and one ending in "bin/" both become "bin/".
            setup.ApplicationBase = appBase.TrimEnd('/') + "/";
            try
            {
                using (MainForm form = Start())
                {
                    var listed = new List<string>();
                    // The wait ends once the loaded database has no keyboard table, which shows
                    // the chosen template has replaced the default database. The answer records
                    // each listed template's file name from the third column and then picks one.
                    Run(() => Field<Button>(form, "buttonLoadDefaultData").PerformClick(), s => form.CurrentRxDb.KeyboardTable == null, dialog =>
                    {
                        var list = Field<ListView>(dialog, "listViewTemplates");
                        listed.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                        // This is the second entry, which the assertion below expects to be the
                        // no-keyboard template.
                        list.Items[1].Selected = true;
                        Field<Button>(dialog, "buttonOk").PerformClick();
                    });

                    Assert.Equal(new[] { "SIM1_factory.xml", "SIM1_nokeyboard.xml" }, listed);
                    Assert.Equal("Source: SIM1_nokeyboard.xml", Field<ToolStripStatusLabel>(form, "toolStripStatusLabelSourceFile").Text);
                    Assert.False(Field<Button>(form, "buttonKeyboardConfig").Visible);
                    Assert.Equal(new[] { "1|DEPT 1|0" }, Cells(form.CurrentRxDb.Tables[0]));
                }
            }
            finally
            {
                setup.ApplicationBase = appBase;
            }
        }

        [Fact]
        public void LoadDataFromFileShowsTheFileAndABrokenFileKeepsTheDatabase()
        {
            string dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "small.xml"), SmallDb);
            // Cut after 100 characters, the text is not well-formed XML, so loading it has to
            // fail.
            File.WriteAllText(Path.Combine(dir, "broken.xml"), SmallDb.Substring(0, 100));
            using (MainForm form = Start())
            {
                var label = Field<ToolStripStatusLabel>(form, "toolStripStatusLabelSourceFile");
                // The file dialog gets the path, and no message box follows a successful load, so
                // the list of shown boxes stays empty.
                Assert.Empty(Run(() => Field<Button>(form, "buttonLoadDataFromFile").PerformClick(), s => label.Text.EndsWith("small.xml"), null, Path.Combine(dir, "small.xml")));
                Assert.Equal("TINY", Field<TextBox>(form, "textBoxPrinterModel").Text);
                // Its one parameter is mandatory (flags 2), which does not move it out of the buttons.
                Assert.Equal(new[] { "Receipt" }, FamilyButtons(form).Select(b => b.Text));
                Assert.Equal(new[] { "Departments" }, Field<ListBox>(form, "listBoxTables").Items.Cast<RxTable>().Select(t => t.FamilyDescription));
                Assert.False(Field<Button>(form, "buttonKeyboardConfig").Visible);

                // This time the wait ends at the first message box. The checks after it show that
                // the failed load keeps the TINY database and leaves the window enabled.
                var shown = Run(() => Field<Button>(form, "buttonLoadDataFromFile").PerformClick(), s => s.Count > 0, null, Path.Combine(dir, "broken.xml"));
                Assert.Single(shown);
                Assert.StartsWith("Error: ", shown[0]);
                Assert.Equal("TINY", form.CurrentRxDb.PrinterModelName);
                Assert.True(form.Enabled);
            }
        }

        [Fact]
        public void SaveDataOnFileWritesTheDatabaseThatLoadDataFromFileReadsBack()
        {
            string file = Path.Combine(TempDir(), "saved.xml");
            using (MainForm form = Start())
            {
                form.CurrentRxDb.Tables[0].Table.Rows[0][1] = "BAKERY";
                // This description holds the row separator '|' and ends in a backslash. The cells
                // compare equal after the reload only if the save and the load keep both
                // characters.
                form.CurrentRxDb.Tables[0].Table.Rows[1][1] = @"CAKES|PIES\";
                string[] departments = Cells(form.CurrentRxDb.Tables[0]);
                string[] keyboard = Cells(form.CurrentRxDb.KeyboardTable);

                Assert.Equal(new[] { "Information: Data saved successfully." }, Run(() => Field<Button>(form, "buttonSaveDataOnFile").PerformClick(), s => s.Count > 0, null, file));
                // The reload waits until the source label names the saved file; the cells are then
                // compared with the snapshots taken before saving.
                Run(() => Field<Button>(form, "buttonLoadDataFromFile").PerformClick(), s => Field<ToolStripStatusLabel>(form, "toolStripStatusLabelSourceFile").Text.EndsWith("saved.xml"), null, file);

                Assert.Equal(departments, Cells(form.CurrentRxDb.Tables[0]));
                Assert.Equal(keyboard, Cells(form.CurrentRxDb.KeyboardTable));
                Assert.Equal(new[] { "Receipt", "Taxes", "Clock", "Network" }, FamilyButtons(form).Select(b => b.Text));
                Assert.True(form.Enabled);
            }
        }

        [Fact]
        public void AFamilyButtonEditsItsParametersAndMarksOnlyTheChangedOnes()
        {
            using (MainForm form = Start())
            {
                var titles = new List<string>();
                Run(() => FamilyButtons(form).First(b => b.Text == "Receipt").PerformClick(), null, dialog =>
                {
                    var grid = Field<TableLayoutPanel>(dialog, "tableLayoutPanelParams");
                    // The dialog's first column holds the titles of the family's four parameters
                    // and the second column their value boxes; rows 0 and 2 are edited.
                    titles.AddRange(Enumerable.Range(0, 4).Select(i => grid.GetControlFromPosition(0, i).Text));
                    grid.GetControlFromPosition(1, 0).Text = "6";
                    grid.GetControlFromPosition(1, 2).Text = "NEW SHOP";
                    Field<Button>(dialog, "buttonOk").PerformClick();
                });

                Assert.Equal(new[] { "Header lines", "Print logo", "Shop name", "Paper width" }, titles);
                var receipt = form.CurrentRxDb.SingleParams.Where(p => p.FamilyDescription == "Receipt").ToArray();
                Assert.Equal(new[] { "6", "1", "NEW SHOP", "1" }, receipt.Select(p => p.UIValue()));
                // Only the two edited parameters report a change; the other two keep their loaded
                // value 1.
                Assert.Equal(new[] { true, false, true, false }, receipt.Select(p => p.IsDifferentFromOriginal));
            }
        }

        [Fact]
        public void TheTableButtonsModifyInsertCloneDeleteAndDeleteAllRowsOfTheChosenTable()
        {
            using (MainForm form = Start())
            {
                // Index 1 picks the PLU table, and the grid switches to its four columns.
                Field<ListBox>(form, "listBoxTables").SelectedIndex = 1;
                RxTable plu = form.CurrentRxDb.Tables[form.CurrentRxDb.PLUTableIndex];
                Assert.Equal(new[] { "Id", "Description", "Price", "Department" }, Field<DataGridView>(form, "dataGridViewTablesDetail").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                SelectRow(form, 1);

                Edit(form, "buttonActionModify", "SPARKLING");
                Edit(form, "buttonActionInsert", "CAKE");
                // Under Mono the hidden detail list drops its selection when a row is added; the
                // user clicks a row again.
                SelectRow(form, 0);
                SelectRow(form, 1);
                Edit(form, "buttonActionClone", "JUICE");
                // Worked trace: Modify renamed row 2 to SPARKLING, Insert added row 3 with an
                // empty price and department 1, and Clone copied row 2's price and department into
                // row 4, JUICE.
                Assert.Equal(new[] { "1|BREAD|1.20|1", "2|SPARKLING|0.50|2", "3|CAKE||1", "4|JUICE|0.50|2" }, Cells(plu));
                Assert.True(plu.IsDifferentFromOriginal);

                SelectRow(form, 0);
                Assert.Equal(new[] { "Confirm delete: Delete the selected row?" }, CsvTests.Click(form, "buttonActionDelete", null));
                Assert.Equal(new[] { "2|SPARKLING|0.50|2", "3|CAKE||1", "4|JUICE|0.50|2" }, Cells(plu));
                Assert.Equal(new[] { "Confirm delete: Delete all the rows of the selected table?" }, CsvTests.Click(form, "buttonActionDeleteAll", null));
                Assert.Empty(Cells(plu));
                // Once the table is empty, only Insert stays enabled.
                Assert.Equal(new[] { false, true, false, false, false },
                    new[] { "Modify", "Insert", "Clone", "Delete", "DeleteAll" }.Select(b => Field<Button>(form, "buttonAction" + b).Enabled));
                // The Departments table, which is not the one shown, still has its three rows.
                Assert.Equal(3, form.CurrentRxDb.Tables[0].Rows.Count);
            }
        }

        [Fact]
        public void KeyboardSettingsGiveTheKeyItsNewFunction()
        {
            using (MainForm form = Start())
            {
                string title = null;
                Run(() => Field<Button>(form, "buttonKeyboardConfig").PerformClick(), null, dialog =>
                {
                    title = dialog.Text;
                    ((Button)Field<TableLayoutPanel>(dialog, "tableLayoutPanelKeys").GetControlFromPosition(1, 1)).PerformClick();
                    var combo = Field<ComboBox>(dialog, "comboBoxFunction");
                    combo.SelectedIndex = combo.Items.IndexOf("Card");
                    Field<Button>(dialog, "buttonOk").PerformClick();
                });

                Assert.Equal("Keyboard - SIM1", title);
                // The fact expects Card to be stored as function 11 in key 8's row, the same value
                // KeyboardFormTests checks.
                Assert.Contains("8|11", Cells(form.CurrentRxDb.KeyboardTable));
                Assert.True(form.CurrentRxDb.KeyboardTable.IsDifferentFromOriginal);
            }
        }

        [Fact]
        public void ImportExportPluAddsTheFileRowsToThePluTableAndWritesThemBack()
        {
            string dir = TempDir();
            File.WriteAllLines(Path.Combine(dir, "in.csv"), new[] { "MILK|0.90|1", "TEA|1.50|2" });
            using (MainForm form = Start())
            {
                var shown = new List<string>();
                Run(() => Field<ToolStripMenuItem>(form, "importPLUToolStripMenuItem").PerformClick(), null, dialog =>
                {
                    // The inner Runs pass no done test, so each returns when its click returns.
                    // The click's file dialog or message box runs its modal loop inside the click,
                    // where the inner timer answers it. Only message boxes add to the list, so the
                    // open step adds nothing.
                    shown.AddRange(Run(() => Field<Button>(dialog, "buttonOpenSourceFile").PerformClick(), null, null, Path.Combine(dir, "in.csv")));
                    shown.AddRange(Run(() => Field<Button>(dialog, "buttonImportData").PerformClick(), null));
                    shown.AddRange(Run(() => Field<Button>(dialog, "buttonSaveOnFile").PerformClick(), null, null, Path.Combine(dir, "out.csv")));
                    Field<Button>(dialog, "buttonClose").PerformClick();
                });

                Assert.Equal(new[] { "Information: Operation completed successfully.", "Information: Operation completed successfully." }, shown);
                // The imported lines become rows 3 and 4, after the two existing rows, and the
                // export writes every row without its Id.
                Assert.Equal(new[] { "1|BREAD|1.20|1", "2|WATER|0.50|2", "3|MILK|0.90|1", "4|TEA|1.50|2" }, Cells(form.CurrentRxDb.Tables[form.CurrentRxDb.PLUTableIndex]));
                Assert.Equal(new[] { "BREAD|1.20|1", "WATER|0.50|2", "MILK|0.90|1", "TEA|1.50|2" }, File.ReadAllLines(Path.Combine(dir, "out.csv")));
            }
        }

        /// <summary>
        /// Creates and shows the program's main window as Program.Main does, in the program's
        /// folder, and waits for the default database.
        /// </summary>
        private static MainForm Start()
        {
            EnsureDesktopFolder();
            string cwd = Environment.CurrentDirectory;
            // The default database's path is relative (the status label shows
            // .\Default\default.xml), so the window is created and loaded from the program's
            // folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var form = new MainForm();
            form.Show();
            // An empty action just pumps events until the load has set CurrentRxDb, for at most
            // 300 rounds of about 10 ms.
            Run(() => { }, s => form.CurrentRxDb != null);
            Environment.CurrentDirectory = cwd;
            return form;
        }

        /// <summary>
        /// Runs act, then lets the background workers end until done holds for the message
        /// boxes shown. Meanwhile a timer answers the modal windows of this thread, as
        /// CsvTests.Click does while a click runs (a file dialog gets the file name, a message box
        /// its default button and goes into the list as "caption: text"); the program's own
        /// dialogs go to answer, the wait window is left alone. Needed where a message box
        /// follows a worker, or a dialog opens over a modal one.
        /// </summary>
        private static List<string> Run(Action act, Func<List<string>, bool> done, Action<Form> answer = null, string fileName = null)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The timer is stopped while answering so that a dialog's own modal loop
                    // cannot run this handler again inside itself; it is started again at the end.
                    timer.Stop();
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired && !(f is WaitForm)).ToArray())
                    {
                        // A window with a non-public msgbox_text field is taken as a message box,
                        // and its text goes into the list with the window's caption.
                        var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // The last plain ComboBox that can be typed into is taken as a file
                        // dialog's file-name box.
                        var name = dialog.Controls.OfType<ComboBox>().LastOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                        // Windows outside the program's forms namespace, such as message boxes and
                        // file dialogs, are answered with their accept button. The program's own
                        // dialogs go to answer, or are left open when no answer is given.
                        if (dialog.GetType().Namespace != typeof(WaitForm).Namespace)
                        {
                            if (text != null)
                                shown.Add(dialog.Text + ": " + text.GetValue(dialog));
                            else
                                name.Text = fileName;
                            ((Button)dialog.AcceptButton).PerformClick();
                        }
                        else if (answer != null)
                            answer(dialog);
                    }
                    timer.Start();
                };
                timer.Start();
                act();
                // With done null, the loop never runs and Run returns right after act. Otherwise
                // it pumps up to 300 rounds with 10 ms sleeps and returns what was shown even if
                // done never held, leaving the caller's assertions to catch that.
                for (int i = 0; i < 300 && done != null && !done(shown); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            return shown;
        }

        /// <summary>
        /// Clicks a table button of the main window and, in the row editor it opens, writes the
        /// description and presses OK.
        /// </summary>
        private static void Edit(MainForm form, string button, string description)
        {
            Run(() => Field<Button>(form, button).PerformClick(), null, dialog =>
            {
                // Row 1 of the editor is the Description column, which comes second after Id.
                Field<TableLayoutPanel>(dialog, "tableLayoutPanelParams").GetControlFromPosition(1, 1).Text = description;
                Field<Button>(dialog, "buttonOk").PerformClick();
            });
        }

        /// <summary>
        /// Clicks a row of the table grid; the hidden detail list that the table buttons read
        /// follows the grid's current row.
        /// </summary>
        private static void SelectRow(MainForm form, int row)
        {
            var grid = Field<DataGridView>(form, "dataGridViewTablesDetail");
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        private static Button[] FamilyButtons(MainForm form)
        {
            var panel = Field<TableLayoutPanel>(form, "tableLayoutPanelParamList");
            // Takes the first-column control of every row except the panel's last, keeping only
            // visible buttons in row order; the family lists asserted above depend on that order.
            return Enumerable.Range(0, panel.RowCount - 1).Select(i => panel.GetControlFromPosition(0, i)).OfType<Button>().Where(b => b.Visible).ToArray();
        }

    }
}
