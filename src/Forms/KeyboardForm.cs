using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Shows the keyboard as X_Length by Y_Length keys. The row whose first cell is key number n
    /// sits at column (n - 1) % X_Length, row (n - 1) / X_Length; rows outside the grid are not
    /// shown. A key shows the text of its function, the table's first list or enum column. The
    /// choices are kept apart until OK writes them into the rows; Cancel leaves the table as it was.
    /// </summary>
    public partial class KeyboardForm : BaseForm
    {
        public string PrinterModelName { get; set; }
        public RxTable KeyboardTable { get; set; }
        public int X_Length { get; set; }
        public int Y_Length { get; set; }

        private int functionColumn;
        private List<ListItem> functions;
        // Key number (the row's first cell) -> the item Index chosen for it, as the cells hold it.
        private Dictionary<string, string> chosen = new Dictionary<string, string>();
        private Button selectedKey;

        public KeyboardForm()
        {
            InitializeComponent();
            Load += KeyboardForm_Load;
        }

        private void KeyboardForm_Load(object sender, EventArgs e)
        {
            Text = string.Format("{0} - {1}", Text, PrinterModelName);

            functionColumn = KeyboardTable.ColumnTypes.FindIndex(p => p is PrinterParamList || p is PrinterParamEnum);
            PrinterParamBase column = KeyboardTable.ColumnTypes[functionColumn];
            functions = column is PrinterParamList ? ((PrinterParamList)column).Items : ((PrinterParamEnum)column).Items;
            comboBoxFunction.Items.AddRange(functions.Select(i => i.Text).ToArray());

            tableLayoutPanelKeys.ColumnCount = X_Length;
            tableLayoutPanelKeys.RowCount = Y_Length;
            for (int x = 0; x < X_Length; x++)
                tableLayoutPanelKeys.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / X_Length));
            for (int y = 0; y < Y_Length; y++)
                tableLayoutPanelKeys.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / Y_Length));

            foreach (DataRow row in KeyboardTable.Rows)
            {
                int key;
                if (!int.TryParse(row[0].ToString(), out key) || key < 1 || key > X_Length * Y_Length)
                    continue;

                chosen[row[0].ToString()] = row[functionColumn].ToString();
                BaseButton button = new BaseButton
                {
                    Dock = DockStyle.Fill,
                    BackColor = Color.White,
                    Tag = row[0].ToString(),
                    Text = DescriptionOf(row[functionColumn].ToString())
                };
                button.Click += buttonKey_Click;
                tableLayoutPanelKeys.Controls.Add(button, (key - 1) % X_Length, (key - 1) / X_Length);
            }
        }

        private string DescriptionOf(string value)
        {
            ListItem item = functions.FirstOrDefault(i => i.Index.ToString() == value);
            return item == null ? string.Empty : item.Text;
        }

        private void buttonKey_Click(object sender, EventArgs e)
        {
            if (selectedKey != null)
                selectedKey.BackColor = Color.White;

            selectedKey = (Button)sender;
            selectedKey.BackColor = Color.LightYellow;
            labelKey.Text = string.Format("{0} {1}", KeyboardTable.Columns[0].ColumnName, selectedKey.Tag);
            comboBoxFunction.Enabled = true;
            comboBoxFunction.SelectedIndex = functions.FindIndex(i => i.Index.ToString() == chosen[(string)selectedKey.Tag]);
        }

        private void comboBoxFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedKey == null || comboBoxFunction.SelectedIndex < 0)
                return;

            chosen[(string)selectedKey.Tag] = functions[comboBoxFunction.SelectedIndex].Index.ToString();
            selectedKey.Text = functions[comboBoxFunction.SelectedIndex].Text;
        }

        /// <summary>
        /// Writes each changed choice into its row's cell as a string and flags the table, as
        /// MainForm does when a table row is edited.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in KeyboardTable.Rows)
            {
                string value;
                if (chosen.TryGetValue(row[0].ToString(), out value) && value != row[functionColumn].ToString())
                {
                    row[functionColumn] = value;
                    KeyboardTable.IsDifferentFromOriginal = true;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
