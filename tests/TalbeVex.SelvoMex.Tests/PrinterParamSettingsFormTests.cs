/*
 * Tests PrinterParamSettingsForm and EthernetSettingsForm. Edit shows the form, reaches its
 * private editors array by reflection, lets the test set them, and presses OK. On OK the form
 * either writes every edited value into the PrinterParameters objects it was given, or writes none
 * and stays open if any value is out of range. Parameters come from the default XML database or,
 * for table rows, from columns built with ParserUtility.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using TalbeVex.SelvoMex.Views;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    public class PrinterParamSettingsFormTests
    {

        // Shows the form, lets the test set the editors, then presses OK as the user would.
        private static Control[] Edit(PrinterParamSettingsForm form, System.Action<Control[]> edit)
        {
            form.Show();
            // The editors array is read after Show, and the tests index it in step with
            // PrinterParameters.
            var editors = Field<Control[]>(form, "editors");
            edit(editors);
            Field<Button>(form, "buttonOk").PerformClick();
            return editors;
        }

        private static PrinterParamBase[] Family(params string[] ids)
        {
            RxDatabase db;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out db, FoundationTests.DefaultDb).OperationIsOK);
            // Where keeps the database's order rather than the order of ids, and the editor
            // indexes follow that order.
            return db.SingleParams.Where(p => ids.Contains(p.Id)).ToArray();
        }

        [Fact]
        public void EditedIntBoolAndEnumAreWrittenToTheParametersOnOk()
        {
            // 101 int 0..10 = 4, 102 bool = 1, 103 text, 104 list, 201 float 22.00, 202 enum = 0
            var pParams = Family("101", "102", "103", "104", "201", "202");
            using (var form = new PrinterParamSettingsForm { PrinterParameters = pParams })
            {
                Edit(form, e =>
                {
                    // The editors line up with the ids: index 0 is 101, index 1 is 102 and index 5
                    // is 202. The others stay as loaded.
                    e[0].Text = "7";
                    ((CheckBox)e[1]).Checked = false;
                    ((UserControlEnumData)e[5]).SetValue(2);
                });

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The form writes into the array it was given rather than replacing it.
                Assert.Same(pParams, form.PrinterParameters);
            }

            Assert.Equal(new[] { "7", "0", "MY SHOP", "1", "22.00", "2" }, pParams.Select(p => p.UIValue()));
            // IsChanged is true only for the three edited parameters.
            Assert.Equal(new[] { true, true, false, false, false, true }, pParams.Select(p => p.IsChanged()));
        }

        [Fact]
        public void ValueOutsideItsBoundsIsRefusedAndNothingIsWritten()
        {
            // 101 int 0..10, 102 bool, 103 text of at most 24 characters
            var pParams = Family("101", "102", "103");
            using (var form = new PrinterParamSettingsForm { PrinterParameters = pParams })
            {
                var editors = Edit(form, e =>
                {
                    e[0].Text = "11";
                    ((CheckBox)e[1]).Checked = false;
                    e[2].Text = new string('X', 25);
                });

                // One bad value blocks everything: even the valid bool change is not written, and
                // the form stays open.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.True(form.Visible);
                Assert.Equal(new[] { "4", "1", "MY SHOP" }, pParams.Select(p => p.UIValue()));
                Assert.DoesNotContain(pParams, p => p.IsChanged());

                // With the int fixed the text is still too long; once both are fixed OK goes through.
                editors[0].Text = "10";
                Field<Button>(form, "buttonOk").PerformClick();
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                // OK is still refused, and the now-valid 10 is not written while the text is too
                // long.
                Assert.Equal("4", pParams[0].UIValue());

                editors[2].Text = "SHOP";
                Field<Button>(form, "buttonOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // With both values fixed, all three edits are written, including the earlier bool
                // change.
                Assert.Equal(new[] { "10", "0", "SHOP" }, pParams.Select(p => p.UIValue()));
            }
        }

        [Fact]
        public void TableRowModifyKeepsTheKeyAndInsertAndCloneBuildNewRows()
        {
            // Columns built as the printer parser builds them; the key column is the one GetRowValues
            // looks up, "Id".
            var table = new RxTable();
            table.AddColumn(ParserUtility.PrinterParamFromData("1", "", "", "", "Id", 1, "1|20|1", "1", "", "0"));
            table.AddColumn(ParserUtility.PrinterParamFromData("2", "", "", "", "Name", 4, "0|10", "", "", "0"));
            // The VAT column's list gives the combo box three choices, and index 2 carries the
            // value "2".
            table.AddColumn(ParserUtility.PrinterParamFromData("3", "", "", "", "VAT", 9, "0~A|1~B|2~C", "0", "", "0"));
            table.AddRow("1", "FOOD", "0");
            table.AddRow("2", "DRINKS", "1");

            // Modify (MainForm.DatabaseView.cs): the key is read-only and only the changed column reports it.
            using (var form = new PrinterParamSettingsForm { KeyParamEnabled = false, PrinterParameters = table.ColumnTypes.ToArray() })
            {
                // Loads row "2" into the editors; with KeyParamEnabled false, the key editor stays
                // disabled.
                form.SetParamValues(table.GetRowValues("2"));
                form.SetGridTitle("Departments");
                var editors = Edit(form, e => ((ComboBox)e[2]).SelectedIndex = 2);

                Assert.False(editors[0].Enabled);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { "2", "DRINKS", "2" }, form.PrinterParameters.Select(p => p.UIValue()));
                // Only VAT, moved to index 2 and so to value "2", reports a change; the key and
                // name keep row 2's values.
                Assert.Equal(new[] { false, false, true }, form.PrinterParameters.Select(p => p.IsChanged()));
            }

            // Insert and clone (MainForm.RowsAndLoading.cs) add the form's parameters as the new row.
            using (var form = new PrinterParamSettingsForm { KeyParamEnabled = true, PrinterParameters = table.ColumnTypes.ToArray() })
            {
                // The new key is "3". The name is typed next, and VAT is left at its column
                // default "0".
                form.SetDefaultPrinterValues("3");
                var editors = Edit(form, e => e[1].Text = "OTHER");
                Assert.True(editors[0].Enabled);
                // The edited parameters, in column order, become the new row.
                Assert.True(table.AddRow(form.PrinterParameters.ToArray()).OperationIsOK);
            }

            using (var form = new PrinterParamSettingsForm { KeyParamEnabled = true, IsCloneParamAction = true, PrinterParameters = table.ColumnTypes.ToArray() })
            {
                // Clone copies row "1" under key "4". Pressing OK with no edits keeps FOOD and VAT
                // "0".
                form.SetParamValues(table.GetRowValues("1"), "4");
                Edit(form, e => { });
                Assert.True(table.AddRow(form.PrinterParameters.ToArray()).OperationIsOK);
            }

            Assert.Equal(new object[] { "3", "OTHER", "0" }, table.Rows[2].ItemArray);
            Assert.Equal(new object[] { "4", "FOOD", "0" }, table.Rows[3].ItemArray);
            // The table's column definitions keep their own values.
            Assert.Equal(new[] { "1", "", "0" }, table.ColumnTypes.Select(p => p.UIValue()));
        }

        [Fact]
        public void EthernetSettingsReturnsTheTypedAddressAndPortOnOk()
        {
            var portParams = new EthernetPortParams { Address = "192.168.1.50", Port = 9100 };
            using (var form = new EthernetSettingsForm(portParams))
            {
                form.Show();
                var address = Field<IpTextBox>(form, "ipTextBoxAddress");
                // The form fills its address box from the EthernetPortParams passed to its
                // constructor.
                Assert.Equal("192.168.1.50", address.Text);

                address.Text = "10.0.0.7";
                Field<NumericBox>(form, "numericBoxPort").Text = "9101";
                Field<Button>(form, "buttonOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // After OK, the form has written the new values back into that same EthernetPortParams
            // instance.
            Assert.Equal("10.0.0.7", portParams.Address);
            Assert.Equal(9101, portParams.Port);
        }
    }
}
