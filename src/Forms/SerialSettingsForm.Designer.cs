namespace TalbeVex.SelvoMex.Forms
{
    using System.Windows.Forms;
    using TalbeVex.SelvoMex.Multilang;

    partial class SerialSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.ComboBox comboBoxStopBit;
        private System.Windows.Forms.ComboBox comboBoxDataBit;
        private System.Windows.Forms.ComboBox comboBoxHandshake;
        private BaseCheckBox checkBoxDtrEnable;
        private BaseCheckBox checkBoxRtsEnable;
        private BaseButton buttonCancel;
        private BaseLabel labelBaudRate;
        private BaseLabel labelParity;
        private BaseLabel labelStopBit;
        private BaseLabel labelDataBit;
        private BaseLabel labelHandshake;
        private BaseButton buttonOk;
        private BaseLabel labelPortNumber;
        private ComboBox comboBoxPortNumber;
        private BaseRadioButton radioButtonDefaultSettings1;
        private BaseRadioButton radioButtonDefaultSettings2;
        private BaseRadioButton radioButtonManualSettings;
        private Panel panelSettings;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelSettings;
        private BaseRadioButton radioButtonDefaultSettings3;
        private BaseRadioButton radioButtonDefaultSettings4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialSettingsForm));
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.comboBoxStopBit = new System.Windows.Forms.ComboBox();
            this.comboBoxDataBit = new System.Windows.Forms.ComboBox();
            this.comboBoxHandshake = new System.Windows.Forms.ComboBox();
            this.checkBoxDtrEnable = new TalbeVex.SelvoMex.Multilang.BaseCheckBox();
            this.checkBoxRtsEnable = new TalbeVex.SelvoMex.Multilang.BaseCheckBox();
            this.buttonCancel = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.labelBaudRate = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelParity = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelStopBit = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelDataBit = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelHandshake = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.buttonOk = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.labelPortNumber = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.comboBoxPortNumber = new System.Windows.Forms.ComboBox();
            this.radioButtonDefaultSettings1 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.radioButtonDefaultSettings2 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.radioButtonManualSettings = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.tableLayoutPanelSettings = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonDefaultSettings3 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.radioButtonDefaultSettings4 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.panelSettings.SuspendLayout();
            this.tableLayoutPanelSettings.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "9600",
            "14400",
            "19200",
            "28800",
            "36000",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(103, 4);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBaudRate.TabIndex = 1;
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Location = new System.Drawing.Point(103, 34);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(121, 21);
            this.comboBoxParity.TabIndex = 6;
            // 
            // comboBoxStopBit
            // 
            this.comboBoxStopBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBit.FormattingEnabled = true;
            this.comboBoxStopBit.Location = new System.Drawing.Point(379, 4);
            this.comboBoxStopBit.Name = "comboBoxStopBit";
            this.comboBoxStopBit.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStopBit.TabIndex = 3;
            // 
            // comboBoxDataBit
            // 
            this.comboBoxDataBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBit.FormattingEnabled = true;
            this.comboBoxDataBit.Items.AddRange(new object[] {
            "7",
            "8",
            "9"});
            this.comboBoxDataBit.Location = new System.Drawing.Point(103, 64);
            this.comboBoxDataBit.Name = "comboBoxDataBit";
            this.comboBoxDataBit.Size = new System.Drawing.Size(67, 21);
            this.comboBoxDataBit.TabIndex = 10;
            // 
            // comboBoxHandshake
            // 
            this.comboBoxHandshake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxHandshake.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHandshake.FormattingEnabled = true;
            this.comboBoxHandshake.Location = new System.Drawing.Point(379, 34);
            this.comboBoxHandshake.Name = "comboBoxHandshake";
            this.comboBoxHandshake.Size = new System.Drawing.Size(158, 21);
            this.comboBoxHandshake.TabIndex = 8;
            // 
            // checkBoxDtrEnable
            // 
            this.checkBoxDtrEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDtrEnable.AutoSize = true;
            this.checkBoxDtrEnable.Location = new System.Drawing.Point(279, 66);
            this.checkBoxDtrEnable.Name = "checkBoxDtrEnable";
            this.checkBoxDtrEnable.Size = new System.Drawing.Size(76, 17);
            this.checkBoxDtrEnable.TabIndex = 11;
            this.checkBoxDtrEnable.Text = "Dtr Enable";
            this.checkBoxDtrEnable.Translatable = true;
            this.checkBoxDtrEnable.UseVisualStyleBackColor = true;
            // 
            // checkBoxRtsEnable
            // 
            this.checkBoxRtsEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxRtsEnable.AutoSize = true;
            this.checkBoxRtsEnable.Location = new System.Drawing.Point(379, 66);
            this.checkBoxRtsEnable.Name = "checkBoxRtsEnable";
            this.checkBoxRtsEnable.Size = new System.Drawing.Size(78, 17);
            this.checkBoxRtsEnable.TabIndex = 0;
            this.checkBoxRtsEnable.Text = "Rts Enable";
            this.checkBoxRtsEnable.Translatable = true;
            this.checkBoxRtsEnable.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(462, 329);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Translatable = true;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBaudRate.Location = new System.Drawing.Point(3, 0);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(94, 30);
            this.labelBaudRate.TabIndex = 4;
            this.labelBaudRate.Text = "Baud Rate";
            this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelBaudRate.Translatable = true;
            // 
            // labelParity
            // 
            this.labelParity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelParity.Location = new System.Drawing.Point(3, 30);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(94, 30);
            this.labelParity.TabIndex = 5;
            this.labelParity.Text = "Parity";
            this.labelParity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelParity.Translatable = true;
            // 
            // labelStopBit
            // 
            this.labelStopBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStopBit.Location = new System.Drawing.Point(279, 0);
            this.labelStopBit.Name = "labelStopBit";
            this.labelStopBit.Size = new System.Drawing.Size(94, 30);
            this.labelStopBit.TabIndex = 2;
            this.labelStopBit.Text = "Stop Bit";
            this.labelStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStopBit.Translatable = true;
            // 
            // labelDataBit
            // 
            this.labelDataBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDataBit.Location = new System.Drawing.Point(3, 60);
            this.labelDataBit.Name = "labelDataBit";
            this.labelDataBit.Size = new System.Drawing.Size(94, 30);
            this.labelDataBit.TabIndex = 9;
            this.labelDataBit.Text = "Data Bit";
            this.labelDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDataBit.Translatable = true;
            // 
            // labelHandshake
            // 
            this.labelHandshake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHandshake.Location = new System.Drawing.Point(279, 30);
            this.labelHandshake.Name = "labelHandshake";
            this.labelHandshake.Size = new System.Drawing.Size(94, 30);
            this.labelHandshake.TabIndex = 7;
            this.labelHandshake.Text = "Handshake";
            this.labelHandshake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelHandshake.Translatable = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOk.BackColor = System.Drawing.Color.White;
            this.buttonOk.Location = new System.Drawing.Point(381, 329);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Translatable = true;
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelPortNumber
            // 
            this.labelPortNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPortNumber.Location = new System.Drawing.Point(3, 160);
            this.labelPortNumber.Name = "labelPortNumber";
            this.labelPortNumber.Size = new System.Drawing.Size(97, 40);
            this.labelPortNumber.TabIndex = 5;
            this.labelPortNumber.Text = "Port Name";
            this.labelPortNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPortNumber.Translatable = true;
            // 
            // comboBoxPortNumber
            // 
            this.comboBoxPortNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxPortNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPortNumber.FormattingEnabled = true;
            this.comboBoxPortNumber.Location = new System.Drawing.Point(106, 167);
            this.comboBoxPortNumber.Name = "comboBoxPortNumber";
            this.comboBoxPortNumber.Size = new System.Drawing.Size(111, 24);
            this.comboBoxPortNumber.TabIndex = 6;
            // 
            // radioButtonDefaultSettings1
            // 
            this.radioButtonDefaultSettings1.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.radioButtonDefaultSettings1, 2);
            this.radioButtonDefaultSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonDefaultSettings1.Location = new System.Drawing.Point(10, 38);
            this.radioButtonDefaultSettings1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radioButtonDefaultSettings1.Name = "radioButtonDefaultSettings1";
            this.radioButtonDefaultSettings1.Size = new System.Drawing.Size(265, 24);
            this.radioButtonDefaultSettings1.TabIndex = 1;
            this.radioButtonDefaultSettings1.Text = "Default Settings 38400 8N1";
            this.radioButtonDefaultSettings1.Translatable = true;
            this.radioButtonDefaultSettings1.UseVisualStyleBackColor = true;
            this.radioButtonDefaultSettings1.CheckedChanged += new System.EventHandler(this.radioButtonDefaultSettings_CheckedChanged);
            // 
            // radioButtonDefaultSettings2
            // 
            this.radioButtonDefaultSettings2.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.radioButtonDefaultSettings2, 2);
            this.radioButtonDefaultSettings2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonDefaultSettings2.Location = new System.Drawing.Point(10, 8);
            this.radioButtonDefaultSettings2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radioButtonDefaultSettings2.Name = "radioButtonDefaultSettings2";
            this.radioButtonDefaultSettings2.Size = new System.Drawing.Size(265, 24);
            this.radioButtonDefaultSettings2.TabIndex = 0;
            this.radioButtonDefaultSettings2.Text = "Default Settings 19200 7O1";
            this.radioButtonDefaultSettings2.Translatable = true;
            this.radioButtonDefaultSettings2.UseVisualStyleBackColor = true;
            this.radioButtonDefaultSettings2.CheckedChanged += new System.EventHandler(this.radioButtonDefaultSettings_CheckedChanged);
            // 
            // radioButtonManualSettings
            // 
            this.radioButtonManualSettings.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.radioButtonManualSettings, 2);
            this.radioButtonManualSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonManualSettings.Location = new System.Drawing.Point(10, 128);
            this.radioButtonManualSettings.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radioButtonManualSettings.Name = "radioButtonManualSettings";
            this.radioButtonManualSettings.Size = new System.Drawing.Size(265, 24);
            this.radioButtonManualSettings.TabIndex = 4;
            this.radioButtonManualSettings.Text = "Manual Settings";
            this.radioButtonManualSettings.Translatable = true;
            this.radioButtonManualSettings.UseVisualStyleBackColor = true;
            this.radioButtonManualSettings.CheckedChanged += new System.EventHandler(this.radioButtonDefaultSettings_CheckedChanged);
            // 
            // panelSettings
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelSettings, 4);
            this.panelSettings.Controls.Add(this.tableLayoutPanelSettings);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Enabled = false;
            this.panelSettings.Location = new System.Drawing.Point(3, 203);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(553, 115);
            this.panelSettings.TabIndex = 19;
            // 
            // tableLayoutPanelSettings
            // 
            this.tableLayoutPanelSettings.ColumnCount = 4;
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSettings.Controls.Add(this.labelBaudRate, 0, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.comboBoxStopBit, 3, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.comboBoxParity, 1, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.comboBoxHandshake, 3, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.comboBoxDataBit, 1, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.checkBoxRtsEnable, 3, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.checkBoxDtrEnable, 2, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.comboBoxBaudRate, 1, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.labelHandshake, 2, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.labelParity, 0, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.labelDataBit, 0, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.labelStopBit, 2, 0);
            this.tableLayoutPanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSettings.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
            this.tableLayoutPanelSettings.RowCount = 4;
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSettings.Size = new System.Drawing.Size(553, 115);
            this.tableLayoutPanelSettings.TabIndex = 0;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelSettings, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.radioButtonManualSettings, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.labelPortNumber, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxPortNumber, 1, 7);
            this.tableLayoutPanelMain.Controls.Add(this.radioButtonDefaultSettings3, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCancel, 3, 9);
            this.tableLayoutPanelMain.Controls.Add(this.buttonOk, 2, 9);
            this.tableLayoutPanelMain.Controls.Add(this.radioButtonDefaultSettings1, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.radioButtonDefaultSettings2, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.radioButtonDefaultSettings4, 0, 4);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 10;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(559, 361);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // radioButtonDefaultSettings3
            // 
            this.radioButtonDefaultSettings3.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.radioButtonDefaultSettings3, 2);
            this.radioButtonDefaultSettings3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonDefaultSettings3.Location = new System.Drawing.Point(10, 68);
            this.radioButtonDefaultSettings3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radioButtonDefaultSettings3.Name = "radioButtonDefaultSettings3";
            this.radioButtonDefaultSettings3.Size = new System.Drawing.Size(265, 24);
            this.radioButtonDefaultSettings3.TabIndex = 2;
            this.radioButtonDefaultSettings3.TabStop = true;
            this.radioButtonDefaultSettings3.Text = "Default Settings 57600 8N1";
            this.radioButtonDefaultSettings3.Translatable = true;
            this.radioButtonDefaultSettings3.UseVisualStyleBackColor = true;
            this.radioButtonDefaultSettings3.CheckedChanged += new System.EventHandler(this.radioButtonDefaultSettings_CheckedChanged);
            // 
            // radioButtonDefaultSettings4
            // 
            this.radioButtonDefaultSettings4.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.radioButtonDefaultSettings4, 2);
            this.radioButtonDefaultSettings4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonDefaultSettings4.Location = new System.Drawing.Point(10, 98);
            this.radioButtonDefaultSettings4.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.radioButtonDefaultSettings4.Name = "radioButtonDefaultSettings4";
            this.radioButtonDefaultSettings4.Size = new System.Drawing.Size(265, 24);
            this.radioButtonDefaultSettings4.TabIndex = 3;
            this.radioButtonDefaultSettings4.TabStop = true;
            this.radioButtonDefaultSettings4.Text = "Default Settings 115200 8N1";
            this.radioButtonDefaultSettings4.Translatable = true;
            this.radioButtonDefaultSettings4.UseVisualStyleBackColor = true;
            this.radioButtonDefaultSettings4.CheckedChanged += new System.EventHandler(this.radioButtonDefaultSettings_CheckedChanged);
            // 
            // SerialSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(559, 361);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial Port Settings";
            this.panelSettings.ResumeLayout(false);
            this.tableLayoutPanelSettings.ResumeLayout(false);
            this.tableLayoutPanelSettings.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
