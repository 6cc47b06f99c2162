namespace TalbeVex.SelvoMex.Forms
{
    partial class FiscalReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiscalReportForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonReportType0 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.radioButtonReportType1 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.labelStartDate = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelEndDate = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelStartNumber = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelEndNumber = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.buttonGenerateReport = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonClose = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.numericUpDownStartNumber = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEndNumber = new System.Windows.Forms.NumericUpDown();
            this.groupBoxReportMode = new TalbeVex.SelvoMex.Multilang.BaseGroupBox();
            this.tableLayoutPanelReportMode = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonParamBacklog = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.radioButtonParamDetail = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.groupBoxReportOutput = new TalbeVex.SelvoMex.Multilang.BaseGroupBox();
            this.tableLayoutPanelReportOutplu = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonOutput0 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.radioButtonOutput1 = new TalbeVex.SelvoMex.Multilang.BaseRadioButton();
            this.richTextBoxResult = new System.Windows.Forms.RichTextBox();
            this.buttonSaveOnFile = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndNumber)).BeginInit();
            this.groupBoxReportMode.SuspendLayout();
            this.tableLayoutPanelReportMode.SuspendLayout();
            this.groupBoxReportOutput.SuspendLayout();
            this.tableLayoutPanelReportOutplu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Controls.Add(this.radioButtonReportType0, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.radioButtonReportType1, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelStartDate, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelEndDate, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelStartNumber, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelEndNumber, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.buttonGenerateReport, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.buttonClose, 3, 12);
            this.tableLayoutPanelMain.Controls.Add(this.dateTimePickerStartDate, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.dateTimePickerEndDate, 3, 2);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownStartNumber, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownEndNumber, 3, 4);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxReportMode, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxReportOutput, 2, 6);
            this.tableLayoutPanelMain.Controls.Add(this.richTextBoxResult, 0, 9);
            this.tableLayoutPanelMain.Controls.Add(this.buttonSaveOnFile, 3, 10);
            this.tableLayoutPanelMain.Controls.Add(this.progressBar, 0, 10);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 13;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(534, 562);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // radioButtonReportType0
            // 
            this.radioButtonReportType0.AutoSize = true;
            this.radioButtonReportType0.Checked = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.radioButtonReportType0, 2);
            this.radioButtonReportType0.Location = new System.Drawing.Point(3, 23);
            this.radioButtonReportType0.Name = "radioButtonReportType0";
            this.radioButtonReportType0.Size = new System.Drawing.Size(103, 17);
            this.radioButtonReportType0.TabIndex = 1;
            this.radioButtonReportType0.TabStop = true;
            this.radioButtonReportType0.Text = "Report by DATE";
            this.radioButtonReportType0.Translatable = true;
            this.radioButtonReportType0.UseVisualStyleBackColor = true;
            this.radioButtonReportType0.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
            // 
            // radioButtonReportType1
            // 
            this.radioButtonReportType1.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.radioButtonReportType1, 2);
            this.radioButtonReportType1.Location = new System.Drawing.Point(3, 72);
            this.radioButtonReportType1.Name = "radioButtonReportType1";
            this.radioButtonReportType1.Size = new System.Drawing.Size(121, 17);
            this.radioButtonReportType1.TabIndex = 2;
            this.radioButtonReportType1.Text = "Report by NUMBER";
            this.radioButtonReportType1.Translatable = true;
            this.radioButtonReportType1.UseVisualStyleBackColor = true;
            this.radioButtonReportType1.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStartDate.Location = new System.Drawing.Point(3, 43);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(94, 26);
            this.labelStartDate.TabIndex = 5;
            this.labelStartDate.Text = "Start Date";
            this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStartDate.Translatable = true;
            // 
            // labelEndDate
            // 
            this.labelEndDate.AutoSize = true;
            this.labelEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEndDate.Location = new System.Drawing.Point(270, 43);
            this.labelEndDate.Name = "labelEndDate";
            this.labelEndDate.Size = new System.Drawing.Size(94, 26);
            this.labelEndDate.TabIndex = 6;
            this.labelEndDate.Text = "End Date";
            this.labelEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEndDate.Translatable = true;
            // 
            // labelStartNumber
            // 
            this.labelStartNumber.AutoSize = true;
            this.labelStartNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStartNumber.Enabled = false;
            this.labelStartNumber.Location = new System.Drawing.Point(3, 92);
            this.labelStartNumber.Name = "labelStartNumber";
            this.labelStartNumber.Size = new System.Drawing.Size(94, 26);
            this.labelStartNumber.TabIndex = 7;
            this.labelStartNumber.Text = "Start Number";
            this.labelStartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStartNumber.Translatable = true;
            // 
            // labelEndNumber
            // 
            this.labelEndNumber.AutoSize = true;
            this.labelEndNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEndNumber.Enabled = false;
            this.labelEndNumber.Location = new System.Drawing.Point(270, 92);
            this.labelEndNumber.Name = "labelEndNumber";
            this.labelEndNumber.Size = new System.Drawing.Size(94, 26);
            this.labelEndNumber.TabIndex = 8;
            this.labelEndNumber.Text = "End Number";
            this.labelEndNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEndNumber.Translatable = true;
            // 
            // buttonGenerateReport
            // 
            this.buttonGenerateReport.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tableLayoutPanelMain.SetColumnSpan(this.buttonGenerateReport, 4);
            this.buttonGenerateReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGenerateReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonGenerateReport.Image = global::TalbeVex.SelvoMex.Properties.Resources.licence_icon;
            this.buttonGenerateReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonGenerateReport.Location = new System.Drawing.Point(3, 221);
            this.buttonGenerateReport.Name = "buttonGenerateReport";
            this.buttonGenerateReport.Size = new System.Drawing.Size(528, 64);
            this.buttonGenerateReport.TabIndex = 9;
            this.buttonGenerateReport.Text = "CREATE REPORT";
            this.buttonGenerateReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonGenerateReport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonGenerateReport.Translatable = true;
            this.buttonGenerateReport.UseVisualStyleBackColor = false;
            this.buttonGenerateReport.Click += new System.EventHandler(this.buttonGenerateReport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.White;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(456, 536);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.Translatable = true;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(103, 46);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerStartDate.TabIndex = 10;
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(370, 46);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerEndDate.TabIndex = 11;
            // 
            // numericUpDownStartNumber
            // 
            this.numericUpDownStartNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownStartNumber.Enabled = false;
            this.numericUpDownStartNumber.Location = new System.Drawing.Point(103, 95);
            this.numericUpDownStartNumber.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numericUpDownStartNumber.Name = "numericUpDownStartNumber";
            this.numericUpDownStartNumber.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownStartNumber.TabIndex = 12;
            // 
            // numericUpDownEndNumber
            // 
            this.numericUpDownEndNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownEndNumber.Enabled = false;
            this.numericUpDownEndNumber.Location = new System.Drawing.Point(370, 95);
            this.numericUpDownEndNumber.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numericUpDownEndNumber.Name = "numericUpDownEndNumber";
            this.numericUpDownEndNumber.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownEndNumber.TabIndex = 13;
            // 
            // groupBoxReportMode
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.groupBoxReportMode, 2);
            this.groupBoxReportMode.Controls.Add(this.tableLayoutPanelReportMode);
            this.groupBoxReportMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxReportMode.Location = new System.Drawing.Point(3, 131);
            this.groupBoxReportMode.Name = "groupBoxReportMode";
            this.groupBoxReportMode.Size = new System.Drawing.Size(261, 74);
            this.groupBoxReportMode.TabIndex = 14;
            this.groupBoxReportMode.TabStop = false;
            this.groupBoxReportMode.Text = "Report Mode";
            this.groupBoxReportMode.Translatable = true;
            // 
            // tableLayoutPanelReportMode
            // 
            this.tableLayoutPanelReportMode.ColumnCount = 1;
            this.tableLayoutPanelReportMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelReportMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelReportMode.Controls.Add(this.radioButtonParamBacklog, 0, 0);
            this.tableLayoutPanelReportMode.Controls.Add(this.radioButtonParamDetail, 0, 1);
            this.tableLayoutPanelReportMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelReportMode.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelReportMode.Name = "tableLayoutPanelReportMode";
            this.tableLayoutPanelReportMode.RowCount = 2;
            this.tableLayoutPanelReportMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelReportMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelReportMode.Size = new System.Drawing.Size(255, 55);
            this.tableLayoutPanelReportMode.TabIndex = 3;
            // 
            // radioButtonParamBacklog
            // 
            this.radioButtonParamBacklog.AutoSize = true;
            this.radioButtonParamBacklog.Checked = true;
            this.radioButtonParamBacklog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonParamBacklog.Location = new System.Drawing.Point(3, 3);
            this.radioButtonParamBacklog.Name = "radioButtonParamBacklog";
            this.radioButtonParamBacklog.Size = new System.Drawing.Size(249, 21);
            this.radioButtonParamBacklog.TabIndex = 0;
            this.radioButtonParamBacklog.TabStop = true;
            this.radioButtonParamBacklog.Text = "BACKLOG";
            this.radioButtonParamBacklog.Translatable = true;
            this.radioButtonParamBacklog.UseVisualStyleBackColor = true;
            // 
            // radioButtonParamDetail
            // 
            this.radioButtonParamDetail.AutoSize = true;
            this.radioButtonParamDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonParamDetail.Location = new System.Drawing.Point(3, 30);
            this.radioButtonParamDetail.Name = "radioButtonParamDetail";
            this.radioButtonParamDetail.Size = new System.Drawing.Size(249, 22);
            this.radioButtonParamDetail.TabIndex = 1;
            this.radioButtonParamDetail.Text = "DETAIL";
            this.radioButtonParamDetail.Translatable = true;
            this.radioButtonParamDetail.UseVisualStyleBackColor = true;
            // 
            // groupBoxReportOutput
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.groupBoxReportOutput, 2);
            this.groupBoxReportOutput.Controls.Add(this.tableLayoutPanelReportOutplu);
            this.groupBoxReportOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxReportOutput.Location = new System.Drawing.Point(270, 131);
            this.groupBoxReportOutput.Name = "groupBoxReportOutput";
            this.groupBoxReportOutput.Size = new System.Drawing.Size(261, 74);
            this.groupBoxReportOutput.TabIndex = 15;
            this.groupBoxReportOutput.TabStop = false;
            this.groupBoxReportOutput.Text = "Output Type";
            this.groupBoxReportOutput.Translatable = true;
            // 
            // tableLayoutPanelReportOutplu
            // 
            this.tableLayoutPanelReportOutplu.ColumnCount = 1;
            this.tableLayoutPanelReportOutplu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelReportOutplu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelReportOutplu.Controls.Add(this.radioButtonOutput0, 0, 0);
            this.tableLayoutPanelReportOutplu.Controls.Add(this.radioButtonOutput1, 0, 1);
            this.tableLayoutPanelReportOutplu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelReportOutplu.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelReportOutplu.Name = "tableLayoutPanelReportOutplu";
            this.tableLayoutPanelReportOutplu.RowCount = 2;
            this.tableLayoutPanelReportOutplu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelReportOutplu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50));
            this.tableLayoutPanelReportOutplu.Size = new System.Drawing.Size(255, 55);
            this.tableLayoutPanelReportOutplu.TabIndex = 4;
            // 
            // radioButtonOutput0
            // 
            this.radioButtonOutput0.AutoSize = true;
            this.radioButtonOutput0.Checked = true;
            this.radioButtonOutput0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonOutput0.Location = new System.Drawing.Point(3, 3);
            this.radioButtonOutput0.Name = "radioButtonOutput0";
            this.radioButtonOutput0.Size = new System.Drawing.Size(249, 21);
            this.radioButtonOutput0.TabIndex = 0;
            this.radioButtonOutput0.TabStop = true;
            this.radioButtonOutput0.Text = "PRINTER";
            this.radioButtonOutput0.Translatable = true;
            this.radioButtonOutput0.UseVisualStyleBackColor = true;
            // 
            // radioButtonOutput1
            // 
            this.radioButtonOutput1.AutoSize = true;
            this.radioButtonOutput1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonOutput1.Location = new System.Drawing.Point(3, 30);
            this.radioButtonOutput1.Name = "radioButtonOutput1";
            this.radioButtonOutput1.Size = new System.Drawing.Size(249, 22);
            this.radioButtonOutput1.TabIndex = 1;
            this.radioButtonOutput1.Text = "COMPORT";
            this.radioButtonOutput1.Translatable = true;
            this.radioButtonOutput1.UseVisualStyleBackColor = true;
            // 
            // richTextBoxResult
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.richTextBoxResult, 4);
            this.richTextBoxResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxResult.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxResult.Location = new System.Drawing.Point(3, 291);
            this.richTextBoxResult.Name = "richTextBoxResult";
            this.richTextBoxResult.ReadOnly = true;
            this.richTextBoxResult.Size = new System.Drawing.Size(528, 196);
            this.richTextBoxResult.TabIndex = 17;
            this.richTextBoxResult.Text = "";
            // 
            // buttonSaveOnFile
            // 
            this.buttonSaveOnFile.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonSaveOnFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSaveOnFile.Location = new System.Drawing.Point(370, 493);
            this.buttonSaveOnFile.Name = "buttonSaveOnFile";
            this.buttonSaveOnFile.Size = new System.Drawing.Size(161, 24);
            this.buttonSaveOnFile.TabIndex = 18;
            this.buttonSaveOnFile.Text = "Save on File";
            this.buttonSaveOnFile.Translatable = true;
            this.buttonSaveOnFile.UseVisualStyleBackColor = false;
            this.buttonSaveOnFile.Click += new System.EventHandler(this.baseButtonSaveOnFile_Click);
            // 
            // progressBar
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.progressBar, 3);
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(3, 493);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(361, 24);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 16;
            // 
            // FiscalReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(534, 562);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FiscalReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fiscal Report";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndNumber)).EndInit();
            this.groupBoxReportMode.ResumeLayout(false);
            this.tableLayoutPanelReportMode.ResumeLayout(false);
            this.tableLayoutPanelReportMode.PerformLayout();
            this.groupBoxReportOutput.ResumeLayout(false);
            this.tableLayoutPanelReportOutplu.ResumeLayout(false);
            this.tableLayoutPanelReportOutplu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonClose;
        private TalbeVex.SelvoMex.Multilang.BaseRadioButton radioButtonReportType0;
        private TalbeVex.SelvoMex.Multilang.BaseRadioButton radioButtonReportType1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelReportMode;
        private TalbeVex.SelvoMex.Multilang.BaseRadioButton radioButtonParamBacklog;
        private TalbeVex.SelvoMex.Multilang.BaseRadioButton radioButtonParamDetail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelReportOutplu;
        private TalbeVex.SelvoMex.Multilang.BaseRadioButton radioButtonOutput0;
        private TalbeVex.SelvoMex.Multilang.BaseRadioButton radioButtonOutput1;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelStartDate;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelEndDate;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelStartNumber;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelEndNumber;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonGenerateReport;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
        private System.Windows.Forms.NumericUpDown numericUpDownStartNumber;
        private System.Windows.Forms.NumericUpDown numericUpDownEndNumber;
        private TalbeVex.SelvoMex.Multilang.BaseGroupBox groupBoxReportMode;
        private TalbeVex.SelvoMex.Multilang.BaseGroupBox groupBoxReportOutput;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.RichTextBox richTextBoxResult;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonSaveOnFile;
    }
}
