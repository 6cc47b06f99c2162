namespace TalbeVex.SelvoMex.Forms
{
    partial class ImportPLUForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPLUForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonClose = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.groupBoxImport = new TalbeVex.SelvoMex.Multilang.BaseGroupBox();
            this.labelPreview = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.dataGridViewCsvData = new TalbeVex.SelvoMex.Multilang.BaseDataGridView();
            this.buttonImportData = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonOpenSourceFile = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.groupBoxExport = new TalbeVex.SelvoMex.Multilang.BaseGroupBox();
            this.buttonSaveOnFile = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCsvData)).BeginInit();
            this.groupBoxExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonClose, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxImport, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxExport, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(584, 466);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(497, 437);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Translatable = true;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // groupBoxImport
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.groupBoxImport, 2);
            this.groupBoxImport.Controls.Add(this.labelPreview);
            this.groupBoxImport.Controls.Add(this.dataGridViewCsvData);
            this.groupBoxImport.Controls.Add(this.buttonImportData);
            this.groupBoxImport.Controls.Add(this.buttonOpenSourceFile);
            this.groupBoxImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxImport.Location = new System.Drawing.Point(3, 3);
            this.groupBoxImport.Name = "groupBoxImport";
            this.groupBoxImport.Size = new System.Drawing.Size(578, 320);
            this.groupBoxImport.TabIndex = 0;
            this.groupBoxImport.TabStop = false;
            this.groupBoxImport.Text = "Import";
            this.groupBoxImport.Translatable = true;
            // 
            // labelPreview
            // 
            this.labelPreview.AutoSize = true;
            this.labelPreview.Location = new System.Drawing.Point(10, 66);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Size = new System.Drawing.Size(66, 13);
            this.labelPreview.TabIndex = 1;
            this.labelPreview.Text = "Csv Preview";
            this.labelPreview.Translatable = true;
            // 
            // dataGridViewCsvData
            // 
            this.dataGridViewCsvData.AllowUserToAddRows = false;
            this.dataGridViewCsvData.AllowUserToResizeRows = false;
            this.dataGridViewCsvData.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewCsvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCsvData.Location = new System.Drawing.Point(10, 82);
            this.dataGridViewCsvData.Name = "dataGridViewCsvData";
            this.dataGridViewCsvData.RowHeadersVisible = false;
            this.dataGridViewCsvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCsvData.Size = new System.Drawing.Size(559, 183);
            this.dataGridViewCsvData.TabIndex = 2;
            this.dataGridViewCsvData.Translatable = true;
            // 
            // buttonImportData
            // 
            this.buttonImportData.Location = new System.Drawing.Point(9, 271);
            this.buttonImportData.Name = "buttonImportData";
            this.buttonImportData.Size = new System.Drawing.Size(100, 40);
            this.buttonImportData.TabIndex = 3;
            this.buttonImportData.Text = "Import Data";
            this.buttonImportData.Translatable = true;
            this.buttonImportData.UseVisualStyleBackColor = false;
            this.buttonImportData.Click += new System.EventHandler(this.buttonImportData_Click);
            // 
            // buttonOpenSourceFile
            // 
            this.buttonOpenSourceFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOpenSourceFile.Location = new System.Drawing.Point(9, 19);
            this.buttonOpenSourceFile.Name = "buttonOpenSourceFile";
            this.buttonOpenSourceFile.Size = new System.Drawing.Size(100, 40);
            this.buttonOpenSourceFile.TabIndex = 0;
            this.buttonOpenSourceFile.Text = "Open Source File";
            this.buttonOpenSourceFile.Translatable = true;
            this.buttonOpenSourceFile.UseVisualStyleBackColor = false;
            this.buttonOpenSourceFile.Click += new System.EventHandler(this.buttonOpenSourceFile_Click);
            // 
            // groupBoxExport
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.groupBoxExport, 2);
            this.groupBoxExport.Controls.Add(this.buttonSaveOnFile);
            this.groupBoxExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExport.Location = new System.Drawing.Point(3, 329);
            this.groupBoxExport.Name = "groupBoxExport";
            this.groupBoxExport.Size = new System.Drawing.Size(578, 74);
            this.groupBoxExport.TabIndex = 1;
            this.groupBoxExport.TabStop = false;
            this.groupBoxExport.Text = "Export";
            this.groupBoxExport.Translatable = true;
            // 
            // buttonSaveOnFile
            // 
            this.buttonSaveOnFile.Location = new System.Drawing.Point(9, 19);
            this.buttonSaveOnFile.Name = "buttonSaveOnFile";
            this.buttonSaveOnFile.Size = new System.Drawing.Size(100, 40);
            this.buttonSaveOnFile.TabIndex = 0;
            this.buttonSaveOnFile.Text = "Export PLUs on File";
            this.buttonSaveOnFile.Translatable = true;
            this.buttonSaveOnFile.UseVisualStyleBackColor = false;
            this.buttonSaveOnFile.Click += new System.EventHandler(this.buttonSaveOnFile_Click);
            // 
            // ImportPLUForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonClose;
            this.Text = "Import/Export PLU";
            this.ClientSize = new System.Drawing.Size(584, 466);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportPLUForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxImport.ResumeLayout(false);
            this.groupBoxImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCsvData)).EndInit();
            this.groupBoxExport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private Multilang.BaseButton buttonClose;
        private Multilang.BaseButton buttonOpenSourceFile;
        private Multilang.BaseGroupBox groupBoxImport;
        private Multilang.BaseDataGridView dataGridViewCsvData;
        private Multilang.BaseButton buttonImportData;
        private Multilang.BaseGroupBox groupBoxExport;
        private Multilang.BaseButton buttonSaveOnFile;
        private Multilang.BaseLabel labelPreview;
    }
}
