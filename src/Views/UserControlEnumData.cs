/*
 * Shows one enumerated printer parameter as a description label beside a drop-down list whose
 * entries come from the parameter's Items. Assigning SetupItem binds the list, applies read-only
 * and admin styling, and selects the stored database value. Reading SetupItem writes the current
 * selection back into the parameter. Values can also come from a file string or the default, and
 * IsValid flags an empty mandatory choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;


namespace TalbeVex.SelvoMex.Views
{
    public class UserControlEnumData:UserControlBaseData
    {
        private PrinterParamEnum setupItem=null;
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelListData;
        private Label labelDescription;
        private ComboBox comboBoxValue;
        private ErrorProvider errorProvider;

        public bool UseEnumTable { get; set; }

        public UserControlEnumData() : base()
        {
            InitializeComponent();
        }
        public override PrinterParamBase SetupItem
        {
            get
            {
                // Stores the list position, not the item's Index value, so the third entry gives
                // 2, and no selection gives -1. IsValid reads this getter too, so validating also
                // updates CurrentUIValue.
                setupItem.CurrentUIValue = Int32.Parse(SelectedValue == null ? "-1" : this.SelectedIndex.ToString());
                return setupItem;
            }
            set
            {
                // The assigned value must be a PrinterParamEnum, because any other type leaves
                // setupItem null before its members are used.
                setupItem = value as PrinterParamEnum;
                comboBoxValue.DisplayMember = "Text";
                // Entries are matched by their Index, so every SelectedValue assignment below
                // looks up an item by Index rather than by position.
                comboBoxValue.ValueMember = "Index";
                comboBoxValue.DataSource = setupItem.Items;
                
                labelDescription.Text = setupItem.Description;
                this.comboBoxValue.Enabled = !setupItem.IsReadOnly;

                if (setupItem.AdminLevel)
                {
                    this.labelDescription.ForeColor = Color.Red;
                }

                SetCurrentPrinterValue();
            }
        }
        public int SelectedIndex {
            get
            {
                return comboBoxValue.SelectedIndex;
            }
        }
        public object SelectedValue
        {
            get
            {
                return comboBoxValue.SelectedValue;
            }
        }
        public string SelectedText
        {
            get
            {
                return comboBoxValue.Text;
            }
        }
        public void SetCurrentPrinterValue()
        {
            comboBoxValue.SelectedValue = setupItem.CurrentDBValue;
        }
        public override void SetDefaultPrinterValue()
        {
            comboBoxValue.SelectedValue = setupItem.DefaultValue;
        }
        public void SetValue(int value)
        {
            comboBoxValue.SelectedValue = value;
        }
        public override void SetValueFromFile(string value)
        {
            int i = 0;
            // A string such as "3" selects the item whose Index is 3 and also becomes the stored
            // database value. Unparsable text falls back to the default without changing
            // CurrentDBValue.
            if (Int32.TryParse(value, out i))
            {
                this.SetValue(i);

                if (this.setupItem != null)
                {
                    this.setupItem.CurrentDBValue= i;
                }
                 
            }
            else
            {
                this.SetDefaultPrinterValue();
            }
        }

        public override bool IsValid()
        {
            errorProvider.Clear();
            if (SetupItem.IsMandatory && string.IsNullOrEmpty(comboBoxValue.Text))
            {
                errorProvider.SetError(comboBoxValue, Re6Cache.Current.GetTextElement("ErrorMsg4"));
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanelListData = new TableLayoutPanel();
            this.labelDescription = new Label();
            this.comboBoxValue = new ComboBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanelListData.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelListData
            // 
            this.tableLayoutPanelListData.BackColor = Color.White;
            this.tableLayoutPanelListData.ColumnCount = 3;
            this.tableLayoutPanelListData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanelListData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelListData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelListData.Controls.Add(this.labelDescription, 0, 0);
            this.tableLayoutPanelListData.Controls.Add(this.comboBoxValue, 1, 0);
            this.tableLayoutPanelListData.Dock = DockStyle.Fill;
            this.tableLayoutPanelListData.Location = new Point(0, 0);
            this.tableLayoutPanelListData.Name = "tableLayoutPanelListData";
            this.tableLayoutPanelListData.RowCount = 1;
            this.tableLayoutPanelListData.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelListData.Size = new Size(905, 535);
            this.tableLayoutPanelListData.TabIndex = 0;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Dock = DockStyle.Fill;
            this.labelDescription.Location = new Point(3, 0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(194, 535);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Description";
            this.labelDescription.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxValue.FormattingEnabled = true;
            this.comboBoxValue.Location = new Point(203, 257);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Size = new Size(679, 21);
            this.comboBoxValue.TabIndex = 1;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // UserControlEnumData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelListData);
            this.Name = "UserControlEnumData";
            this.Size = new Size(905, 535);
            this.tableLayoutPanelListData.ResumeLayout(false);
            this.tableLayoutPanelListData.PerformLayout();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
