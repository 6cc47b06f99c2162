/*
 * Shows the tables and settings of the loaded RxDatabase (CurrentRxDb) on the main form and writes
 * the user's edits back into it. FillTableListView binds the visible tables to listBoxTables and
 * opens the first one through ChangeSelectedTableView, which builds the detail grid and sets the
 * row action buttons. FillParamButtonList and SetAdvencedMenu lay out the parameter groups and the
 * advanced menu entries, and FillAttributesPanel shows the database header fields. The Modify and
 * Delete handlers find the selected table by the Id in listBoxTables and the row by the key in
 * listBoxTablesDetail, change CurrentRxDb, and then recompute the same button rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Formatter;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Because the Obsolete attribute is marked as an error, any call to this list overload
        /// fails to compile. Calls resolve to the RxTable overload below.
        /// </summary>
        [Obsolete("Use ChangeSelectedTableView with Model.RxTable selectedTable input param", true)]
        private void ChangeSelectedTableView(List<RxTable> tables)
        {
            listBoxTablesDetail.DataSource = null;
            dataGridViewTablesDetail.DataSource = null;

            dataGridViewTablesDetail.Rows.Clear();
            dataGridViewTablesDetail.Columns.Clear();
            if (tables != null && tables.Count > 0 && tables[listBoxTables.SelectedIndex].Columns.Count > 0)
            {
                listBoxTablesDetail.ValueMember = tables[listBoxTables.SelectedIndex].Columns[0].ColumnName;
                listBoxTablesDetail.DisplayMember = tables[listBoxTables.SelectedIndex].Columns[1].ColumnName;

                if (tables[listBoxTables.SelectedIndex].ReadOnly)
                {
                    buttonActionClone.Enabled = false;
                    buttonActionInsert.Enabled = false;
                    buttonActionDelete.Enabled = false;
                    buttonActionModify.Enabled = false;
                    buttonActionDeleteAll.Enabled = false;
                }
                else
                {
                    buttonActionClone.Enabled = (tables[listBoxTables.SelectedIndex].Rows.Count <
                                                 tables[listBoxTables.SelectedIndex].MaxRowsNumber)
                                                && (tables[listBoxTables.SelectedIndex].Rows.Count > 0);
                    buttonActionInsert.Enabled = tables[listBoxTables.SelectedIndex].Rows.Count <
                                                 tables[listBoxTables.SelectedIndex].MaxRowsNumber;
                    buttonActionDelete.Enabled = tables[listBoxTables.SelectedIndex].Rows.Count >
                                                 tables[listBoxTables.SelectedIndex].MinRowsNumber;
                    buttonActionModify.Enabled = tables[listBoxTables.SelectedIndex].Rows.Count > 0;
                    buttonActionDeleteAll.Enabled = tables[listBoxTables.SelectedIndex].Rows.Count > 0 &&
                                                    tables[listBoxTables.SelectedIndex].MinRowsNumber == 0;
                }

                for (int i = 0; i < tables[listBoxTables.SelectedIndex].Columns.Count; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.DataPropertyName = tables[listBoxTables.SelectedIndex].Table.Columns[i].ColumnName;
                    column.HeaderText = tables[listBoxTables.SelectedIndex].Table.Columns[i].ColumnName;
                    column.Name = $"Column_{tables[listBoxTables.SelectedIndex].Table.Columns[i].ColumnName}";
                    column.ReadOnly = true;
                    column.Visible = true;
                    if (i == 0)
                    {
                        column.Width = PARAM_ROW_HEIGHT;
                    }

                    if (tables[listBoxTables.SelectedIndex].ColumnTypes[i] is PrinterParamBool)
                    {
                        column.DefaultCellStyle.FormatProvider = new BoolFormatter();
                        column.DefaultCellStyle.Format = "OnOff";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else if (tables[listBoxTables.SelectedIndex].ColumnTypes[i] is PrinterParamFloat)
                    {
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    dataGridViewTablesDetail.Columns.Add(column);
                }

                dataGridViewTablesDetail.DataSource = tables[listBoxTables.SelectedIndex].Table;
                listBoxTablesDetail.DataSource = tables[listBoxTables.SelectedIndex].Table;
            }
        }

        /// <summary>
        /// Rebuilds the detail grid and the row list box for one table. The button rules depend on
        /// the row count: Clone needs 0 &lt; rows &lt; MaxRowsNumber, Insert needs rows &lt;
        /// MaxRowsNumber, Delete needs rows &gt; MinRowsNumber, Modify needs rows &gt; 0, and
        /// Delete All needs rows &gt; 0 with MinRowsNumber == 0. For example, with 3 rows, Min 1
        /// and Max 5, every button is enabled except Delete All. A null table, or one with no
        /// columns, leaves the grid and list box empty and the buttons unchanged.
        /// </summary>
        private void ChangeSelectedTableView(RxTable selectedTable)
        {
            // Both data sources are cleared first. A DataGridView refuses Rows.Clear while it is
            // data-bound, and the list box members must not be switched while it is still bound to
            // the previous table.
            listBoxTablesDetail.DataSource = null;
            dataGridViewTablesDetail.DataSource = null;

            dataGridViewTablesDetail.Rows.Clear();
            dataGridViewTablesDetail.Columns.Clear();
            if (selectedTable != null && selectedTable.Columns.Count > 0)
            {
                // Column 0 acts as the row key for the list box and column 1 as its display text.
                // A table with only one column uses column 0 as its display text too.
                listBoxTablesDetail.ValueMember = selectedTable.Columns[0].ColumnName;
                listBoxTablesDetail.DisplayMember = selectedTable.Columns[selectedTable.Columns.Count > 1 ? 1 : 0].ColumnName;

                // A read-only table disables every row action, whatever its row count.
                if (selectedTable.ReadOnly)
                {
                    buttonActionClone.Enabled = false;
                    buttonActionInsert.Enabled = false;
                    buttonActionDelete.Enabled = false;
                    buttonActionModify.Enabled = false;
                    buttonActionDeleteAll.Enabled = false;
                }
                else
                {
                    buttonActionClone.Enabled = (selectedTable.Rows.Count <selectedTable.MaxRowsNumber) && (selectedTable.Rows.Count > 0);
                    buttonActionInsert.Enabled = selectedTable.Rows.Count <selectedTable.MaxRowsNumber;
                    buttonActionDelete.Enabled = selectedTable.Rows.Count >selectedTable.MinRowsNumber;
                    buttonActionModify.Enabled = selectedTable.Rows.Count > 0;
                    buttonActionDeleteAll.Enabled = selectedTable.Rows.Count > 0 &&selectedTable.MinRowsNumber == 0;
                }

                // Columns are created by hand, one per entry in Columns. Table.Columns and
                // ColumnTypes must have at least as many entries, because they are read with the
                // same index.
                for (int i = 0; i < selectedTable.Columns.Count; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    // DataPropertyName ties this grid column to the DataTable column of the same
                    // name once DataSource is set at the end of the method.
                    column.DataPropertyName = selectedTable.Table.Columns[i].ColumnName;
                    column.HeaderText = selectedTable.Table.Columns[i].ColumnName;
                    column.Name = $"Column_{selectedTable.Table.Columns[i].ColumnName}";
                    column.ReadOnly = true;
                    column.Visible = true;
                    if (i == 0)
                    {
                        // Only the first, key column gets a fixed width, reusing the
                        // PARAM_ROW_HEIGHT constant.
                        column.Width = PARAM_ROW_HEIGHT;
                    }

                    // Boolean columns are shown through BoolFormatter with the "OnOff" format and
                    // centred. Float columns are right-aligned. All other types keep the default
                    // text style.
                    if (selectedTable.ColumnTypes[i] is PrinterParamBool)
                    {
                        column.DefaultCellStyle.FormatProvider = new BoolFormatter();
                        column.DefaultCellStyle.Format = "OnOff";
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else if (selectedTable.ColumnTypes[i] is PrinterParamFloat)
                    {
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    dataGridViewTablesDetail.Columns.Add(column);
                }

                // The data sources are bound only after every column is in place, so the manual
                // columns are the ones that bind.
                dataGridViewTablesDetail.DataSource = selectedTable.Table;
                listBoxTablesDetail.DataSource = selectedTable.Table;
            }
        }

        /// <summary>
        /// Blanks all five header fields and hides the info panel before refilling. With a null
        /// database, the panel therefore stays hidden and empty rather than showing the previous
        /// database.
        /// </summary>
        private void FillAttributesPanel(RxDatabase db)
        {
            // SuspendLayout and ResumeLayout group the field changes into one layout pass.
            this.SuspendLayout();

            tableLayoutPanelInfo.Visible = false;

            textBoxConfigVersion.Text = string.Empty;
            textBoxFirmwareVersion.Text = string.Empty;
            textBoxPrinterModel.Text = string.Empty;
            textBoxFirmwareReleaseDate.Text = string.Empty;
            textBoxSerialNumber.Text = string.Empty;

            if (db != null)
            {
                tableLayoutPanelInfo.Visible = true;

                textBoxConfigVersion.Text = db.Version;
                textBoxFirmwareVersion.Text = db.FWRelease;
                textBoxPrinterModel.Text = db.PrinterModelName;
                textBoxSerialNumber.Text = db.PrinterSerialNumber;
                textBoxFirmwareReleaseDate.Text = db.FWReleaseDate;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Counts the parameters in the Advanced, Report and Zeroing groups and shows each menu
        /// item only if its group has at least one entry. The parent menu shows if any of the three
        /// counts is non-zero. For example, two Report parameters and no others show the parent
        /// menu and only the report item. A null or empty list leaves every menu item's visibility
        /// as it was.
        /// </summary>
        private void SetAdvencedMenu(List<PrinterParamBase> parameters)
        {
            var cfgcnt = 0;
            var repcnt = 0;
            var zerocnt = 0;

            if (parameters != null && parameters.Count > 0)
            {
                cfgcnt = parameters.Where(p => p.GroupType == ParamTypeEnum.Advanced).Count();
                repcnt = parameters.Where(p => p.GroupType == ParamTypeEnum.Report).Count();
                zerocnt = parameters.Where(p => p.GroupType == ParamTypeEnum.Zeroing).Count();
                advancedConfigurationToolStripMenuItem.Visible = (cfgcnt > 0) || (repcnt > 0) || (zerocnt > 0);
                advancedCommandToolStripMenuItem.Visible = cfgcnt > 0;
                advancedReportToolStripMenuItem.Visible = repcnt > 0;
                advancedZeroingToolStripMenuItem.Visible = zerocnt > 0;
            }
        }

        /// <summary>
        /// The parameter list must be non-null. It is narrowed in stages: admin-only entries are
        /// dropped unless GlobalConst.SuperUserBypass is set, then AllowedParMgr applies its own
        /// filter. The advanced menu is set from this filtered list before only the Normal group is
        /// kept for the panel.
        /// </summary>
        private void FillParamButtonList(List<PrinterParamBase> parameters)
        {
            this.SuspendLayout();

            // filter unseen
            if (!GlobalConst.SuperUserBypass)
            {
                parameters = parameters.Where(p => p.AdminLevel == false).ToList();
            }

            parameters = AllowedParMgr.GetAllowedParametersFromGlob(parameters);

            SetAdvencedMenu(parameters);

            // normal group pannel
            parameters = parameters.Where(p => p.GroupType == ParamTypeEnum.Normal).ToList();

            // GroupBy keeps the order in which each FamilyDescription first appears, so panel row
            // i shows the i-th family met in the list.
            var groupedParam = parameters
                .GroupBy(p => p.FamilyDescription)
                .Select(grp => new { Name = grp.Key, Param = grp.ToList() }).ToArray();

            // The panel's last row is not touched. Each earlier row gets a group name and
            // PARAM_ROW_HEIGHT, or is hidden with zero height once the groups run out. Groups
            // beyond RowCount - 1 get no row.
            for (int i = 0; i < tableLayoutPanelParamList.RowCount - 1; i++)
            {
                if (i < groupedParam.Length)
                {
                    tableLayoutPanelParamList.RowStyles[i].Height = PARAM_ROW_HEIGHT;
                    tableLayoutPanelParamList.RowStyles[i].SizeType = SizeType.Absolute;
                    // The control in column 0 of each row must exist, because its Visible and Text
                    // are set without a check.
                    tableLayoutPanelParamList.GetControlFromPosition(0, i).Visible = true;
                    tableLayoutPanelParamList.GetControlFromPosition(0, i).Text = groupedParam[i].Name;
                }
                else
                {
                    tableLayoutPanelParamList.RowStyles[i].Height = 0;
                    tableLayoutPanelParamList.RowStyles[i].SizeType = SizeType.Absolute;
                    tableLayoutPanelParamList.GetControlFromPosition(0, i).Visible = false;
                    tableLayoutPanelParamList.GetControlFromPosition(0, i).Text = string.Empty;
                }

                // The panel height is PARAM_ROW_HEIGHT times the number of groups. For example, 4
                // groups with a 30-pixel row height give 120.
                tableLayoutPanelParamList.Size = new Size { Height = PARAM_ROW_HEIGHT * groupedParam.Length };
            }

            this.ResumeLayout();
        }


        /// <summary>
        /// Applies the same admin and AllowedParMgr filtering as the parameter panel, then binds
        /// the remaining tables to listBoxTables.
        /// </summary>
        private void FillTableListView(List<RxTable> tables)
        {
            this.SuspendLayout();

            // filter unseen
            if (!GlobalConst.SuperUserBypass)
            {
                tables = tables.Where(t => t.AdminLevel == false).ToList();
            }

            tables = AllowedParMgr.GetAllowedTablesFromGlob(tables);

            // DisplayMember and ValueMember are set before DataSource. The "Id" value member is
            // what the Modify and Delete handlers read back through SelectedValue to find the
            // table in CurrentRxDb.
            listBoxTables.DisplayMember = "FamilyDescription";
            listBoxTables.ValueMember = "Id";
            listBoxTables.DataSource = tables;
            // The first table's detail view is built here directly. An empty list leaves the
            // detail grid as it was.
            if (tables != null && tables.Count > 0)
            {
                ChangeSelectedTableView(tables[0]);
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Copies changed values from the settings form's parameters into the matching entries of
        /// CurrentRxDb.SingleParams. A match needs the same Id, an Id that starts with "S0", and an
        /// Id that is not "S007". Each changed item is flagged IsDifferentFromOriginal, even when
        /// no single parameter matches it. Nothing happens if the input is null or empty, or if
        /// there is no database or single parameter list.
        /// </summary>
        public void UpdateRxDatabase(PrinterParamBase[] printerParamBase)
        {
            if (printerParamBase != null && printerParamBase.Length > 0
                                         && CurrentRxDb != null
                                         && CurrentRxDb.SingleParams != null)
            {
                foreach (var item in printerParamBase)
                {
                    if (item.IsChanged())
                    {
                        item.IsDifferentFromOriginal = true;
                        foreach (var printerParam in CurrentRxDb.SingleParams.Where(x => !x.Id.Equals("S007") &&
                            x.Id.StartsWith("S0", StringComparison.Ordinal) && x.Id.Equals(item.Id)).ToArray())
                        {
                            // The UI value is a string, and it is converted to the stored type
                            // chosen by the target's Type. Int, date and hour values turn into
                            // null when the string is empty.
                            switch (printerParam.Type)
                            {
                                case (int)enumParamType.ParamInt:
                                    var tempValue = item.UIValue();
                                    ((PrinterParamInt) printerParam).CurrentDBValue =
                                        !string.IsNullOrEmpty(tempValue) ? Convert.ToInt32(tempValue) : (int?)null;
                                    break;
                                case (int)enumParamType.ParamBool:
                                    ((PrinterParamBool) printerParam).CurrentDBValue =
                                        Convert.ToBoolean(Convert.ToInt32((item.UIValue())));
                                    break;
                                case (int)enumParamType.ParamFloatDecPoint:
                                case (int)enumParamType.ParamFloatDecPointPerc:
                                    // The database Version must parse as an integer. int.Parse
                                    // throws on anything else, and the parsed value goes to
                                    // GlobalConst.GetDouble together with the precision 2.
                                    var f = GlobalConst.GetDouble(item.UIValue(), false,
                                        int.Parse(CurrentRxDb.Version), 2);
                                    ((PrinterParamFloat) printerParam).CurrentDBValue = f;
                                    break;
                                case (int)enumParamType.ParamStringHex:
                                case (int)enumParamType.ParamStringText:
                                    ((PrinterParamString) printerParam).CurrentDBValue = item.UIValue();
                                    break;
                                case (int)enumParamType.ParamDate:
                                case (int)enumParamType.ParamHour:
                                    var v = item.UIValue();
                                    // The layout is chosen from the edited item's Type. A date
                                    // must be exactly eight digits (yyyyMMdd), and an hour exactly
                                    // four (HHmm): "0930" parses to 09:30. Any other shape makes
                                    // ParseExact throw.
                                    var dateTimeLayout = item.Type == (int) enumParamType.ParamDate
                                        ? "yyyyMMdd"
                                        : "HHmm";
                                    ((PrinterParamDateTime) printerParam).CurrentDBValue =
                                        !string.IsNullOrEmpty(v)
                                            ? DateTime.ParseExact(v, dateTimeLayout, CultureInfo.InvariantCulture)
                                            : (DateTime?)null;
                                    break;
                                case (int) enumParamType.ParamList:
                                    ((PrinterParamList) printerParam).CurrentDBValue =
                                        Convert.ToInt32(item.UIValue());
                                    break;
                                case (int) enumParamType.ParamIp:
                                    ((PrinterParamIp) printerParam).CurrentDBValue = item.UIValue();
                                    break;
                                case (int) enumParamType.ParamEnum:
                                    ((PrinterParamEnum) printerParam).CurrentDBValue = Convert.ToInt32(item.UIValue());
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes an edited row back into every table in CurrentRxDb whose Id equals idTable.
        /// Parameter i is written to column i, so the parameter array must be in the table's column
        /// order. Rows are matched by the text of their first column, which must equal idRow. Only
        /// changed parameters are written, but the table is flagged as changed as soon as any
        /// parameter has changed.
        /// </summary>
        private void UpdateRxDatabase(string idTable, string idRow, PrinterParamBase[] printerParamBase)
        {
            if (printerParamBase != null && printerParamBase.Length > 0)
            {
                var printerTables = CurrentRxDb.Tables.Where(t => t.Id == idTable).ToArray();
                for (var j = 0; j < printerTables.Length; j++)
                {
                    for (var i = 0; i < printerParamBase.Length; i++)
                    {
                        if (printerParamBase[i].IsChanged())
                        {
                            printerTables[j].IsDifferentFromOriginal = true;
                            // ToArray takes a snapshot of the matching rows before any cell is
                            // assigned.
                            foreach (var dr in printerTables[j].Table.AsEnumerable().Where(x => x.ItemArray[0].ToString() == idRow).ToArray())
                            {
                                dr[i] = printerParamBase[i].UIValue();
                            }
                        }
                    }

                    // refresh of enable/disable status for button
                    buttonActionClone.Enabled = (printerTables[j].Rows.Count < printerTables[j].MaxRowsNumber)
                                                && (printerTables[j].Rows.Count > 0);
                    buttonActionInsert.Enabled = printerTables[j].Rows.Count < printerTables[j].MaxRowsNumber;
                    buttonActionDelete.Enabled = printerTables[j].Rows.Count > printerTables[j].MinRowsNumber;
                    buttonActionModify.Enabled = printerTables[j].Rows.Count > 0;
                    buttonActionDeleteAll.Enabled = printerTables[j].Rows.Count > 0 &&
                                                    printerTables[j].MinRowsNumber == 0;
                }
                // Refresh redraws the grid so that edited cell values show at once.
                dataGridViewTablesDetail.Refresh();
            }
        }

        /// <summary>
        /// Opens PrinterParamSettingsForm for the selected row of the selected table. Nothing
        /// happens unless the grid has rows and a detail row is selected.
        /// </summary>
        private void buttonActionModify_Click(object sender, EventArgs e)
        {
            if (dataGridViewTablesDetail.RowCount > 0 && listBoxTablesDetail.SelectedIndex >= 0)
            {
                var idTable = listBoxTables.SelectedValue == null
                    ? string.Empty
                    : listBoxTables.SelectedValue.ToString();
                // The detail list box's value member is the table's first column, so idRow holds
                // that row's key as text.
                var idRow = listBoxTablesDetail.SelectedValue == null
                    ? string.Empty
                    : listBoxTablesDetail.SelectedValue.ToString();

                var tables = CurrentRxDb.Tables.Where(p => p.Id == idTable).ToArray();
                if (tables != null && tables.Length > 0)
                {
                    var ppb = tables[0].ColumnTypes.ToArray();
                    // The form edits the table's ColumnTypes objects, filled from the row's
                    // current values. KeyParamEnabled is false, so the key parameter is not
                    // editable. The form's caption is the text of the button that was clicked.
                    var ppsfrm = new PrinterParamSettingsForm
                    {
                        KeyParamEnabled = false,
                        PrinterParameters = ppb
                    };
                    ppsfrm.SetParamValues(tables[0].GetRowValues(idRow));
                    ppsfrm.SetGridTitle(listBoxTables.Text);
                    ppsfrm.Text = ((Control)sender).Text;
                    ppsfrm.ShowDialog();

                    // Closing the dialog with anything but OK leaves the database untouched.
                    if (ppsfrm.DialogResult != DialogResult.OK)
                    {
                        return;
                    }

                    //Update rx database with new values f present in printerParamSettingsForm
                    // Update the memory datastructure with changes
                    UpdateRxDatabase(idTable, idRow, ppsfrm.PrinterParameters);
                }
            }
        }

        /// <summary>
        /// Deletes the selected row, but only if the grid has rows, a detail row is selected and
        /// the user answers Yes. The MessageBox is the last condition, so it appears only when the
        /// first two checks pass. Its texts come from Re6Cache.
        /// </summary>
        private void buttonActionDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewTablesDetail.RowCount > 0 && listBoxTablesDetail.SelectedIndex >= 0
                && MessageBox.Show(
                       Re6Cache.Current.GetTextElement("ConfirmDeleteMsg"),
                       Re6Cache.Current.GetTextElement("ConfirmDeleteTitle"),
                       MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var idTable = listBoxTables.SelectedValue == null
                    ? string.Empty
                    : listBoxTables.SelectedValue.ToString();
                var idRow = listBoxTablesDetail.SelectedValue == null
                    ? string.Empty
                    : listBoxTablesDetail.SelectedValue.ToString();

                var printerTables = CurrentRxDb.Tables.Where(p => p.Id == idTable).ToArray();
                if (printerTables != null && printerTables.Length > 0)
                {
                    // RemoveRow runs on every table with a matching Id. Each failure shows its own
                    // error box, and only a successful removal flags that table as changed.
                    for (var i = 0; i < printerTables.Length; i++)
                    {
                        var opResult = printerTables[i].RemoveRow(idRow);
                        if (!opResult.OperationIsOK)
                        {
                            MessageBox.Show(this,
                                opResult.Message,
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                        else
                        {
                            printerTables[i].IsDifferentFromOriginal = true;
                        }
                    }

                    // refresh of enable/disable status for button
                    buttonActionClone.Enabled = (printerTables[0].Rows.Count < printerTables[0].MaxRowsNumber)
                                                && (printerTables[0].Rows.Count > 0);
                    buttonActionInsert.Enabled = printerTables[0].Rows.Count < printerTables[0].MaxRowsNumber;
                    buttonActionDelete.Enabled = printerTables[0].Rows.Count > printerTables[0].MinRowsNumber;
                    buttonActionModify.Enabled = printerTables[0].Rows.Count > 0;
                    buttonActionDeleteAll.Enabled = printerTables[0].Rows.Count > 0 &&
                                                    printerTables[0].MinRowsNumber == 0;
                }
            }
        }
    }
}
