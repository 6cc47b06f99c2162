/*
 * Lets the user choose which parameter families and tables of the database in DB to write, and
 * whether to include the keyboard table. On Load, FillParamList filters DB's parameters and tables
 * and shows one checked grid row per family description, sorted by numeric family code, while the
 * Load handler decides how the keyboard checkbox appears. DB and AllowedParMgr must be assigned
 * before the form loads. buttonOk_Click clears SelectedForWrite on every DB parameter and table,
 * then sets it again on the shown items whose description matches a checked row. The select-all
 * and invert buttons and clicks on a description cell only change grid and checkbox state.
 */
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class SelectParamToSaveForm : Multilang.BaseForm
    {
        /// <summary>
        /// True only when DB is set, its keyboard table exists and has at least one row, and DB
        /// reports the keyboard as present.
        /// </summary>
        public bool KeybPresent
        {
            get
            {
                if (DB != null && DB.KeyboardTable != null && DB.KeyboardTable.Rows.Count > 0 && DB.IsKeyboardPresent)
                    return true;
                else
                    return false;
            }
        }
        public SelectParamToSaveForm()
        {
            InitializeComponent();

            // Filling runs on Load, not in the constructor, so that DB and AllowedParMgr assigned
            // after construction are already available.
            this.Load += (sender, eargs) =>
            {
                if (DB != null)
                {
                    FillParamList(DB.SingleParams, DB.Tables);

                    // SuperUserBypass allows saving the keyboard table even when it is marked
                    // admin-level.
                    bool canSaveKeyboard = GlobalConst.SuperUserBypass || (DB.KeyboardTable != null && !DB.KeyboardTable.AdminLevel);
                    // Grid row 4 holds the keyboard checkbox. Keyboard not allowed, or no table:
                    // hidden, unchecked and the row collapsed to zero height. Savable and present:
                    // shown, enabled and checked. Any other case: shown but disabled and
                    // unchecked.
                    if (!AllowedParMgr.KeyboardAllowed())
                    {
                        checkBoxKeyboardTable.Visible = false;
                        checkBoxKeyboardTable.Enabled = false;
                        checkBoxKeyboardTable.Checked = false;
                        tableLayoutPanelMain.RowStyles[4].Height = 0; //keyb param
                    }
                    else if (canSaveKeyboard && KeybPresent)               //salva canSaveKeyboard e se ho la keyboard salvala
                    {
                        checkBoxKeyboardTable.Visible = true;
                        checkBoxKeyboardTable.Enabled = true;
                        checkBoxKeyboardTable.Checked = true;
                        tableLayoutPanelMain.RowStyles[4].Height = 45; //keyb param
                    }
                    else if (DB.KeyboardTable == null)             //non ho tabella
                    {
                        checkBoxKeyboardTable.Visible = false;
                        checkBoxKeyboardTable.Enabled = false;
                        checkBoxKeyboardTable.Checked = false;
                        tableLayoutPanelMain.RowStyles[4].Height = 0; //keyb param
                    }
                    else                                        //non salvare la keyboard
                    {
                        checkBoxKeyboardTable.Visible = true;
                        checkBoxKeyboardTable.Enabled = false;   //se non ne ho abbastanza
                        checkBoxKeyboardTable.Checked = false;
                        tableLayoutPanelMain.RowStyles[4].Height = 45; //keyb param
                    }
                }
            };
        }

        /// <summary>
        /// Null inputs become empty lists. Admin-level items are dropped unless SuperUserBypass is
        /// set, then AllowedParMgr filters, and only Normal-group parameters remain.
        /// </summary>
        private void FillParamList(List<PrinterParamBase> parameters, List<RxTable> tables)
        {
            if (parameters == null)
                parameters = new List<PrinterParamBase>();
            if (tables == null)
                tables = new List<RxTable>();
            //remove admin level parameters if user doesnt have enough rights
            if (!GlobalConst.SuperUserBypass)
            {
                parameters = parameters.Where(p => !p.AdminLevel).ToList();
                tables = tables.Where(t => !t.AdminLevel).ToList();
            }
            parameters = AllowedParMgr.GetAllowedParametersFromGlob(parameters);
            tables = AllowedParMgr.GetAllowedTablesFromGlob(tables);

            //remove diagnostyc parameters
            parameters = parameters.Where(p => p.GroupType == ParamTypeEnum.Normal).ToList();
            // Kept for buttonOk_Click, so that only the items listed in the grid can be selected
            // for writing.
            shownParams = parameters;
            shownTables = tables;

            // One entry per FamilyCode, described by its first member; for example, three
            // parameters with family code "12" give a single grid row.
            var paramNames = parameters
                .GroupBy(p => p.FamilyCode)
                .Select(grp => new
                {
                    Key = grp.Key,
                    Description = grp.FirstOrDefault().FamilyDescription,
                    List = grp.ToList()
                }).ToArray();



            //sort by key to not get crazy
            DataTable descriptions = new DataTable();
            descriptions.Columns.Add("Key", typeof(int));
            descriptions.Columns.Add("Description", typeof(string));
            for (int i = 0; i < paramNames.Length; i++)
            {
                // Family codes must parse as integers, so that "9" sorts before "10" as 9 < 10
                // rather than by text order; a code that does not parse throws FormatException.
                descriptions.Rows.Add(int.Parse(paramNames[i].Key), paramNames[i].Description);
            }
            for (int i = 0; i < tables.Count; i++)
            {
                descriptions.Rows.Add(int.Parse(tables[i].FamilyCode), tables[i].FamilyDescription);
            }

            // DefaultView.ToTable returns a new table in sorted order.
            DataTable sortedDescriptions = ResortDataTable(descriptions, "Key", "ASC");

            for (int i = 0; i < sortedDescriptions.Rows.Count; i++)
            {
                // Every row starts checked, so by default all shown families are saved.
                dataGridViewParamList.Rows.Add(
                    sortedDescriptions.Rows[i]["Description"],
                    true
                    );
            }
        }

        /// <summary>
        /// Sets the sort on dt's own default view and copies the result; dt keeps its row order but
        /// its view stays sorted.
        /// </summary>
        private DataTable ResortDataTable(DataTable dt, string colName, string direction)
        {
            dt.DefaultView.Sort = colName + " " + direction;
            return dt.DefaultView.ToTable();
        }

        public RxDatabase DB { get; set; }

        private List<PrinterParamBase> shownParams = new List<PrinterParamBase>();
        private List<RxTable> shownTables = new List<RxTable>();

        /// <summary>
        /// Configurator's allowed parameters and table
        /// </summary>
        public AllowedParamsMgr AllowedParMgr { get; set; }

        /// <summary>
        /// Resetting every DB item first means anything not shown or not checked ends up not
        /// selected for writing.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            //reset bool
            DB.SingleParams.ForEach(par => par.SelectedForWrite = false);
            DB.Tables.ForEach(tab => tab.SelectedForWrite = false);

            for (int i = 0; i < dataGridViewParamList.Rows.Count; i++)
            {
                // The cast needs a non-null bool; every row starts as true, so each checkbox cell
                // already holds a value.
                if ((bool)dataGridViewParamList[ColumnParamToSave.Index, i].Value == true)
                {
                    // Grid rows map back to the model by description text only. Every shown family
                    // with the same description is selected together; ones filtered out of the
                    // list are not.
                    var params1 = shownParams.Where(p => p.FamilyDescription == (string)dataGridViewParamList[ColumnParamDescription.Index, i].Value);
                    if (params1 != null && params1.Count() > 0)
                    {
                        params1.ToList().ForEach(par => par.SelectedForWrite = true);
                    }

                    var tables1 = shownTables.Where(t => t.FamilyDescription == (string)dataGridViewParamList[ColumnParamDescription.Index, i].Value);
                    if (tables1 != null && tables1.Count() > 0)
                    {
                        tables1.ToList().ForEach(tab => tab.SelectedForWrite = true);
                    }
                }
            }

            //keyboard table selection
            if (DB.IsKeyboardPresent && DB.KeyboardTable != null)
            {
                // When the keyboard is absent or there is no table, the keyboard table's
                // SelectedForWrite is left unchanged.
                DB.KeyboardTable.SelectedForWrite = checkBoxKeyboardTable.Checked;
            }

            // Setting DialogResult to OK tells the caller the selection was confirmed; Cancel is
            // handled by the designer's CancelButton.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void baseButtonInvertSelectionParams_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewParamList.Rows.Count; i++)
            {
                dataGridViewParamList[ColumnParamToSave.Index, i].Value = !((bool)dataGridViewParamList[ColumnParamToSave.Index, i].Value);
            }
            // The keyboard checkbox is toggled only when it is both usable and enabled; otherwise
            // it is forced off so it cannot end up checked while disabled.
            if (KeybPresent && checkBoxKeyboardTable.Enabled)
            {
                checkBoxKeyboardTable.Checked = !checkBoxKeyboardTable.Checked;
            }
            else
            {
                checkBoxKeyboardTable.Checked = false;
            }
        }

        private void baseButtonSelectAllParams_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewParamList.Rows.Count; i++)
            {
                dataGridViewParamList[ColumnParamToSave.Index, i].Value = true;
            }

            if (KeybPresent && checkBoxKeyboardTable.Enabled)
            {
                checkBoxKeyboardTable.Checked = true;
            }
            else
            {
                checkBoxKeyboardTable.Checked = false;
            }
        }

        private void dataGridViewParamList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on any cell other than the checkbox toggles that row's checkbox, since the
            // checkbox column toggles through its own editing; header clicks (RowIndex -1) are
            // ignored.
            if (e.ColumnIndex != ColumnParamToSave.Index && e.RowIndex >= 0)
                dataGridViewParamList[ColumnParamToSave.Index, e.RowIndex].Value = !((bool)dataGridViewParamList[ColumnParamToSave.Index, e.RowIndex].Value);
        }
    }
}
