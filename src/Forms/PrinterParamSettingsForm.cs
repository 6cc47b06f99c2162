using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;
using TalbeVex.SelvoMex.Views;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Edits a set of printer parameters, one row per parameter. The editors show each
    /// parameter's CurrentUIValue; OK checks every value against its limits and only then writes
    /// them all to CurrentUIValue, so IsChanged() tells what the user changed. Cancel writes
    /// nothing.
    /// </summary>
    public partial class PrinterParamSettingsForm : BaseForm
    {
        private Control[] editors = new Control[0];

        public PrinterParamSettingsForm()
        {
            InitializeComponent();

            KeyParamEnabled = true;

            Load += PrinterParamSettingsForm_Load;
        }

        /// <summary>
        /// The parameters to edit, read back after OK. Single parameters are edited in place, so
        /// OK changes the caller's objects; once a table row is loaded (SetParamValues,
        /// SetDefaultPrinterValues) this holds copies of the column parameters instead, so the
        /// table's column definitions keep their own values.
        /// </summary>
        public PrinterParamBase[] PrinterParameters { get; set; }

        public string FormTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Whether the first parameter (the key of a table row) can be edited; true unless a
        /// caller turns it off.
        /// </summary>
        public bool KeyParamEnabled { get; set; }

        /// <summary>
        /// A clone copies the values of a row but takes the key passed to SetParamValues.
        /// </summary>
        public bool IsCloneParamAction { get; set; }

        public void SetGridTitle(string title)
        {
            groupBoxParams.Text = title;
        }

        /// <summary>
        /// Loads the values of a table row (in column order) as both the UI and the DB value, so
        /// that after OK IsChanged() tells which columns the user changed.
        /// </summary>
        public void SetParamValues(object[] values)
        {
            SetParamValues(values, null);
        }

        public void SetParamValues(object[] values, string key)
        {
            PrinterParameters = CopyParameters();
            for (int i = 0; i < PrinterParameters.Length; i++)
            {
                var p = PrinterParameters[i];
                var value = i < values.Length ? Convert.ToString(values[i]) : null;
                ParserUtility.PrinterParamFromData(ref p, i == 0 && IsCloneParamAction ? key : value);
            }
        }

        /// <summary>
        /// Fills a new table row: every column shows its default value and the key column the
        /// given key. A column's default is its current value: the XML reader keeps it only there
        /// (DefaultValue stays unset), the printer reader sets both.
        /// </summary>
        public void SetDefaultPrinterValues(string key)
        {
            PrinterParameters = CopyParameters();
            if (PrinterParameters.Length > 0)
            {
                ParserUtility.PrinterParamFromData(ref PrinterParameters[0], key);
            }
        }

        private PrinterParamBase[] CopyParameters()
        {
            return PrinterParameters.Select(p => p.Clone()).ToArray();
        }

        private void PrinterParamSettingsForm_Load(object sender, EventArgs e)
        {
            editors = new Control[PrinterParameters.Length];
            tableLayoutPanelParams.SuspendLayout();
            for (int i = 0; i < PrinterParameters.Length; i++)
            {
                var p = PrinterParameters[i];
                tableLayoutPanelParams.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
                editors[i] = CreateEditor(p, i);
                editors[i].Enabled = !p.IsReadOnly && (i > 0 || KeyParamEnabled);
            }

            // The last row takes the free space, so the parameter rows keep their height.
            tableLayoutPanelParams.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelParams.RowCount = PrinterParameters.Length + 1;
            tableLayoutPanelParams.ResumeLayout();
        }

        private Control CreateEditor(PrinterParamBase p, int row)
        {
            if (p.Type == (int)enumParamType.ParamEnum)
            {
                // The enum control shows its own description. It is placed before its parameter
                // is bound, since its combo box binds the items only inside the form.
                var enumData = new UserControlEnumData { Dock = DockStyle.Fill };
                tableLayoutPanelParams.Controls.Add(enumData, 0, row);
                tableLayoutPanelParams.SetColumnSpan(enumData, 3);
                // A copy, because reading SetupItem writes the selection into it.
                enumData.SetupItem = p.Clone();
                int index;
                if (int.TryParse(p.UIValue(), out index))
                {
                    enumData.SetValue(index);
                }

                return enumData;
            }

            Control editor;
            switch (p.Type)
            {
                case (int)enumParamType.ParamInt:
                    var pInt = (PrinterParamInt)p;
                    editor = new NumericBox { MinValue = pInt.MinValue, MaxValue = pInt.MaxValue, Text = pInt.UIValue() };
                    break;
                case (int)enumParamType.ParamFloatDecPoint:
                case (int)enumParamType.ParamFloatDecPointPerc:
                    var pFloat = (PrinterParamFloat)p;
                    editor = new NumericBox { IsDecimal = true, DecimalPlaces = pFloat.NumberOfDecimals, MinValue = pFloat.MinValue, MaxValue = pFloat.MaxValue };
                    ((NumericBox)editor).Value = pFloat.CurrentUIValue;
                    break;
                case (int)enumParamType.ParamBool:
                    editor = new CheckBox { Checked = ((PrinterParamBool)p).CurrentUIValue };
                    break;
                case (int)enumParamType.ParamDate:
                case (int)enumParamType.ParamHour:
                    // An unset date or time is shown unchecked.
                    var value = ((PrinterParamDateTime)p).CurrentUIValue;
                    var isDate = p.Type == (int)enumParamType.ParamDate;
                    editor = new DateTimePicker
                    {
                        Format = DateTimePickerFormat.Custom,
                        CustomFormat = isDate ? "dd/MM/yyyy" : "HH:mm",
                        ShowUpDown = !isDate,
                        ShowCheckBox = true,
                        Value = value ?? DateTime.Now,
                        Checked = value.HasValue
                    };
                    break;
                case (int)enumParamType.ParamList:
                    var comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    comboBox.Items.AddRange(((PrinterParamList)p).Items.Select(x => (object)x.Text).ToArray());
                    var position = ((PrinterParamList)p).CurrentUIValue;
                    comboBox.SelectedIndex = position < comboBox.Items.Count ? position : -1;
                    editor = comboBox;
                    break;
                case (int)enumParamType.ParamIp:
                    editor = new IpTextBox { Text = ((PrinterParamIp)p).CurrentUIValue };
                    break;
                default:
                    var pString = (PrinterParamString)p;
                    editor = new TextBox { Text = pString.CurrentUIValue };
                    if (pString.MaxLength > 0)
                    {
                        ((TextBox)editor).MaxLength = pString.MaxLength;
                    }
                    break;
            }

            var label = new Label
            {
                Text = p.Description,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleRight
            };
            if (p.AdminLevel)
            {
                label.ForeColor = Color.Red;
            }

            editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanelParams.Controls.Add(label, 0, row);
            tableLayoutPanelParams.Controls.Add(editor, 1, row);
            return editor;
        }

        /// <summary>
        /// Checks the editor's value against the parameter's limits and, when apply is set,
        /// writes it to the parameter's CurrentUIValue. Returns the text key of the error, or null
        /// when the value is accepted.
        /// </summary>
        private static string TakeValue(PrinterParamBase p, Control editor, bool apply)
        {
            switch (p.Type)
            {
                case (int)enumParamType.ParamInt:
                    // An empty box clears the value, unless the parameter is mandatory.
                    var pInt = (PrinterParamInt)p;
                    int number = 0;
                    if (editor.Text.Length == 0)
                    {
                        if (p.IsMandatory) return "ErrorMsg4";
                    }
                    else if (!int.TryParse(editor.Text, out number))
                        return "ErrorMsg6";
                    else if (number < pInt.MinValue || number > pInt.MaxValue)
                        return "ErrorMsg5";
                    if (apply) pInt.CurrentUIValue = editor.Text.Length == 0 ? (int?)null : number;
                    break;
                case (int)enumParamType.ParamFloatDecPoint:
                case (int)enumParamType.ParamFloatDecPointPerc:
                    var pFloat = (PrinterParamFloat)p;
                    if (!((NumericBox)editor).IsValid) return "ErrorMsg5";
                    if (apply) pFloat.CurrentUIValue = Math.Round(((NumericBox)editor).Value, pFloat.NumberOfDecimals);
                    break;
                case (int)enumParamType.ParamBool:
                    if (apply) ((PrinterParamBool)p).CurrentUIValue = ((CheckBox)editor).Checked;
                    break;
                case (int)enumParamType.ParamDate:
                case (int)enumParamType.ParamHour:
                    var picker = (DateTimePicker)editor;
                    if (apply) ((PrinterParamDateTime)p).CurrentUIValue = picker.Checked ? picker.Value : (DateTime?)null;
                    break;
                case (int)enumParamType.ParamList:
                    if (apply) ((PrinterParamList)p).CurrentUIValue = ((ComboBox)editor).SelectedIndex;
                    break;
                case (int)enumParamType.ParamIp:
                    if (apply) ((PrinterParamIp)p).CurrentUIValue = editor.Text;
                    break;
                case (int)enumParamType.ParamEnum:
                    var enumData = (UserControlEnumData)editor;
                    if (!enumData.IsValid()) return "ErrorMsg4";
                    if (apply) ((PrinterParamEnum)p).CurrentUIValue = ((PrinterParamEnum)enumData.SetupItem).CurrentUIValue;
                    break;
                default:
                    var pString = (PrinterParamString)p;
                    var length = editor.Text.Length;
                    if (length < pString.MinLength || (pString.MaxLength > 0 && length > pString.MaxLength))
                        return "ErrorMsg5";
                    if (apply) pString.CurrentUIValue = editor.Text;
                    break;
            }

            return null;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Every value is checked before any is written, so a refused value leaves all the
            // parameters as they were and the form open. Disabled editors keep their value.
            bool valid = true;
            for (int i = 0; i < editors.Length; i++)
            {
                if (!editors[i].Enabled) continue;
                var error = TakeValue(PrinterParameters[i], editors[i], false);
                errorProvider.SetError(editors[i], error == null ? string.Empty : Re6Cache.Current.GetTextElement(error));
                valid &= error == null;
            }

            if (!valid) return;

            for (int i = 0; i < editors.Length; i++)
            {
                if (editors[i].Enabled)
                {
                    TakeValue(PrinterParameters[i], editors[i], true);
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
