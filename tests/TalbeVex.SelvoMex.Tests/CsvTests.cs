/*
 * Drives the PLU import form and the fiscal CSV report form through their buttons, on temporary
 * files and folders. The PLU tests import pipe-separated rows with double-quote quoting into a
 * fresh copy of the default database's PLU table. They then check the preview grid, the table rows
 * and the exported file. The report test lays out an IN tree of year/month/Z folders and checks
 * what is merged into OUT. Click types the file names and answers the message boxes, so no dialog
 * waits for a user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    public class CsvTests
    {
        [Fact]
        public void PluFileImportsIntoThePluTableAndExportsBackTheSameCells()
        {
            string dir = TempDir();
            // The second and third lines quote a cell holding the separator and a cell with a
            // doubled quote; the export below must write both back unchanged.
            string[] lines = { "MILK|0.90|1", "\"CAKE|SLICE\"|2.50|2", "\"5\"\" PIZZA\"|7.00|1" };
            File.WriteAllLines(Path.Combine(dir, "in.csv"), lines);
            RxTable plu = PluTable();
            var form = new ImportPLUForm { PLUTable = plu };
            form.Show();

            Assert.Empty(Click(form, "buttonOpenSourceFile", Path.Combine(dir, "in.csv")));
            // MILK is numbered 3 because the default table already holds two rows (BREAD and
            // WATER, seen in the export), so the new rows take 3, 4 and 5.
            Assert.Equal(new object[] { "3", "MILK", "0.90", "1" }, Grid(form).Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new[] { "Information: Operation completed successfully." }, Click(form, "buttonImportData", null));
            Assert.Equal(0, Grid(form).Rows.Count);
            // Quotes are stripped on import: the pipe stays inside the cell and the doubled quote
            // becomes one.
            Assert.Equal(new object[] { "4", "CAKE|SLICE", "2.50", "2" }, plu.Rows[3].ItemArray);
            Assert.Equal(new object[] { "5", "5\" PIZZA", "7.00", "1" }, plu.Rows[4].ItemArray);

            Click(form, "buttonSaveOnFile", Path.Combine(dir, "out.csv"));
            // The export drops the number column and quotes again any cell holding a pipe or a
            // quote, so the imported lines come back exactly, after the two existing rows.
            Assert.Equal(new[] { "BREAD|1.20|1", "WATER|0.50|2" }.Concat(lines), File.ReadAllLines(Path.Combine(dir, "out.csv")));
            form.Close();
        }

        [Fact]
        public void BadRowsAreReportedTheWayImportPluFormReportsThem()
        {
            string dir = TempDir();
            File.WriteAllLines(Path.Combine(dir, "bad.csv"), new[] { "TEA|1.00|1", "\"OPEN|1.00|1" });
            File.WriteAllLines(Path.Combine(dir, "full.csv"), new[] { "TEA|1.00|1", "", "OIL|3.00|2" });
            RxTable plu = PluTable();
            // With two rows already in the default table, a limit of 3 lets exactly one imported
            // row in.
            plu.MaxRowsNumber = 3;
            var form = new ImportPLUForm { PLUTable = plu };
            form.Show();

            // A quoted cell left open stops the reading with an error box; nothing is previewed.
            Assert.Equal(new[] { "Error: Line 2: quoted cell not closed" }, Click(form, "buttonOpenSourceFile", Path.Combine(dir, "bad.csv")));
            Assert.Equal(0, Grid(form).Rows.Count);

            // The blank line is passed over; the row the full table refuses stays in the preview.
            Click(form, "buttonOpenSourceFile", Path.Combine(dir, "full.csv"));
            Assert.Equal(2, Grid(form).Rows.Count);
            Assert.Equal(new[] { "Information: Operation completed successfully." }, Click(form, "buttonImportData", null));
            // TEA fills the one free slot as number 3, the import still reports success, and OIL
            // stays in the grid with its number 4.
            Assert.Equal(new object[] { "3", "TEA", "1.00", "1" }, plu.Rows[2].ItemArray);
            Assert.Equal(3, plu.Rows.Count);
            Assert.Equal(new object[] { "4", "OIL", "3.00", "2" }, Grid(form).Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(1, Grid(form).Rows.Count);
            form.Close();
        }

        [Fact]
        public void CsvSummaryMergesTheZFilesOfTheChosenMonthsAndNumbers()
        {
            string dir = TempDir();
            Action<string, string[]> write = (file, lines) =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, file)));
                File.WriteAllLines(Path.Combine(dir, file), lines);
            };
            // Each file sits in IN/<year>/<month>/Z<n> and is named Z<n>_<report>.csv; the merged
            // output file keeps only the part after the underscore.
            write(@"IN/2024/11/Z1/Z1_DAILY.csv", new[] { "Z;TOTAL", "1;99.00" });
            write(@"IN/2024/11/Z2/Z2_DAILY.csv", new[] { "Z;TOTAL", "2;10.00", "2;5.00" });
            write(@"IN/2024/11/Z2/Z2_VAT.csv", new[] { "VAT;AMOUNT", "A;1.00" });
            write(@"IN/2024/12/Z3/Z3_DAILY.csv", new[] { "Z;TOTAL", "3;7.00" });
            write(@"IN/2024/12/Z4/Z4_DAILY.csv", new[] { "Z;TOTAL", "4;99.00" });
            // A folder that is not a Z folder is passed over.
            Directory.CreateDirectory(Path.Combine(dir, @"IN/2024/11/notes"));
            Directory.CreateDirectory(Path.Combine(dir, "OUT"));
            var form = new FiscalReportCSVForm();
            form.Show();
            Field<TextBox>(form, "textBoxPathIN").Text = Path.Combine(dir, "IN");
            Field<TextBox>(form, "textBoxPathOUT").Text = Path.Combine(dir, "OUT");
            // Index 2024 - 2019 picks 2024 from a year list that starts at 2019, and month indexes
            // 10 and 11 select the folders 11 and 12, November and December.
            Field<ComboBox>(form, "comboBoxStartYear").SelectedIndex = 2024 - 2019;
            Field<ComboBox>(form, "comboBoxStartMonth").SelectedIndex = 10;
            // Z1 in November and Z4 in December fall outside the range 2 to 3, so their files are
            // left out of the output.
            Field<NumericUpDown>(form, "numericStartZNum").Value = 2;
            Field<ComboBox>(form, "comboBoxEndYear").SelectedIndex = 2024 - 2019;
            Field<ComboBox>(form, "comboBoxEndMonth").SelectedIndex = 11;
            Field<NumericUpDown>(form, "numericEndZNum").Value = 3;

            // Both boxes are answered with their default button, and answering the confirmation
            // that way lets the report run.
            Assert.Equal(new[] { "Information: Create the global CSV report for 2 month(s)?", "Information: Global CSV report completed." + Environment.NewLine + "Files processed: 30" },
                Click(form, "buttonCreateGlobalReport", null));
            Assert.Equal(new[] { "DAILY.csv", "VAT.csv" }, Directory.GetFiles(Path.Combine(dir, "OUT")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "Z;TOTAL", "2;10.00", "2;5.00", "3;7.00" }, File.ReadAllLines(Path.Combine(dir, "OUT", "DAILY.csv")));
            Assert.Equal(new[] { "VAT;AMOUNT", "A;1.00" }, File.ReadAllLines(Path.Combine(dir, "OUT", "VAT.csv")));
            form.Close();
        }

        /// <summary>
        /// Each call loads the default database anew, so one test's imports never reach another
        /// test's table.
        /// </summary>
        private static RxTable PluTable()
        {
            RxDatabase db;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out db, FoundationTests.DefaultDb).OperationIsOK);
            return db.Tables[db.PLUTableIndex];
        }

        private static DataGridView Grid(Form form)
        {
            return Field<DataGridView>(form, "dataGridViewCsvData");
        }

        /// <summary>
        /// Clicks the form's button and answers the modal dialogs its handler opens (Mono's own
        /// dialog windows): a file dialog gets the file name and its Open/Save button, a message
        /// box its default button; only dialogs of this thread. Returns the message boxes shown,
        /// as "caption: text".
        /// </summary>
        internal static List<string> Click(Form form, string button, string fileName)
        {
            var shown = new List<string>();
            EnsureDesktopFolder();
            // HashSet.Add returns false for a form already answered, so a dialog still closing on
            // a later tick is not clicked twice.
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on this thread and keeps ticking while a modal dialog
            // runs its own message loop inside PerformClick.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired && answered.Add(f)).ToArray())
                    {
                        // A file dialog is told apart by its file-name box: the last control of
                        // exactly type ComboBox whose style allows typing; a message box has none.
                        var name = dialog.Controls.OfType<ComboBox>().LastOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                        if (name != null)
                            name.Text = fileName;
                        else
                            shown.Add(dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                        // Clicked after this tick, so a box the click opens is answered by the next one.
                        dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
                    }
                };
                timer.Start();
                // PerformClick returns only after the handler and every dialog it opened have
                // finished, so the timer is disposed after the last answer.
                Field<Button>(form, button).PerformClick();
            }
            return shown;
        }
    }
}
