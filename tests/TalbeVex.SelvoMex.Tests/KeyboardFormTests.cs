/*
 * Checks that the keyboard editor changes a key's row in the database's keyboard table only when
 * it is closed with OK, and that the change survives a save and reload. EditKey8 drives the form
 * and returns its title together with the key's text before and after the choice. The fact loads
 * the default database and runs the editor on it first with Cancel, then with OK. It then
 * round-trips the edited database through a temporary file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    public class KeyboardFormTests
    {
        /// <summary>
        /// Opens the form as MainForm's "Keyboard settings" does, gives key 8 (column 1, row 1 of
        /// the 6x4 keyboard) the function "Card" through the key button and the combo box, and
        /// leaves with the given button. Returns the key's text before and after the choice.
        /// </summary>
        private static string[] EditKey8(RxDatabase db, string closeButton)
        {
            using (var form = new KeyboardForm())
            {
                form.PrinterModelName = db.PrinterModelName;
                form.KeyboardTable = db.KeyboardTable;
                form.X_Length = db.Keyboard_X;
                form.Y_Length = db.Keyboard_Y;
                form.Show();

                // GetControlFromPosition takes column then row, so (1, 1) is the second button of
                // the second row.
                var keys = Find<TableLayoutPanel>(form, "tableLayoutPanelKeys");
                var key = (Button)keys.GetControlFromPosition(1, 1);
                string before = key.Text;
                key.PerformClick();
                var combo = Find<ComboBox>(form, "comboBoxFunction");
                combo.SelectedIndex = combo.Items.IndexOf("Card");
                // This is read while the form is still open, and the button already shows the new
                // function, so even the Cancel run returns Card here.
                string after = key.Text;
                Find<Button>(form, closeButton).PerformClick();
                return new[] { form.Text, before, after };
            }
        }

        [Fact]
        public void OkWritesTheChosenFunctionIntoTheKeysRowAndCancelLeavesTheTable()
        {
            RxDatabase db;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out db, FoundationTests.DefaultDb, false).OperationIsOK);
            string[] original = Cells(db.KeyboardTable);

            Assert.Equal(new[] { "Keyboard - SIM1", "Clear", "Card" }, EditKey8(db, "buttonCancel"));
            Assert.Equal(original, Cells(db.KeyboardTable));
            Assert.False(db.KeyboardTable.IsDifferentFromOriginal);

            EditKey8(db, "buttonOk");
            // Only key 8's row changes, from function 7 to 11, which is how Card is stored; every
            // other row is expected unchanged.
            string[] expected = original.Select(c => c == "8|7" ? "8|11" : c).ToArray();
            Assert.Equal(expected, Cells(db.KeyboardTable));
            Assert.True(db.KeyboardTable.IsDifferentFromOriginal);

            // The file save carries the change.
            string file = Path.GetTempFileName();
            Assert.True(RxDatabaseToXMLParser.SaveRxDatabaseInFile(file, db).OperationIsOK);
            RxDatabase copy;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out copy, file).OperationIsOK);
            File.Delete(file);
            Assert.Equal(expected, Cells(copy.KeyboardTable));
        }
    }
}
