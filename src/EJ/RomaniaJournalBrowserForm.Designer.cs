namespace TalbeVex.SelvoMex.EJ
{
    partial class RomaniaJournalBrowserForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RomaniaJournalBrowserForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOpenEJ = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonExportEJ = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonVerifySignature = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.dataGridViewEJ = new TalbeVex.SelvoMex.Multilang.BaseDataGridView();
            this.buttonExit = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.labelPaegCounter = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.buttonPageUp = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonPageDown = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelFilterDate = new System.Windows.Forms.TableLayoutPanel();
            this.labelFilterDate = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.dateTimePickerFilterDate = new System.Windows.Forms.DateTimePicker();
            this.buttonApplyFilter = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonDeleteFilter = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.ColumnEJID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEJText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEJDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEJZNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEJDocNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEJDocType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEJ)).BeginInit();
            this.tableLayoutPanelNavigation.SuspendLayout();
            this.tableLayoutPanelFilterDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonOpenEJ, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonExportEJ, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonVerifySignature, 3, 0);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewEJ, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonExit, 3, 6);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelNavigation, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelFilterDate, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.progressBar, 0, 5);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 7;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(784, 562);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonOpenEJ
            // 
            this.buttonOpenEJ.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonOpenEJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOpenEJ.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenEJ.Image")));
            this.buttonOpenEJ.Location = new System.Drawing.Point(3, 3);
            this.buttonOpenEJ.Name = "buttonOpenEJ";
            this.buttonOpenEJ.Size = new System.Drawing.Size(190, 64);
            this.buttonOpenEJ.TabIndex = 0;
            this.buttonOpenEJ.Text = "Open EJ File";
            this.buttonOpenEJ.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonOpenEJ.Translatable = true;
            this.buttonOpenEJ.UseVisualStyleBackColor = false;
            this.buttonOpenEJ.Click += new System.EventHandler(this.buttonOpenEJ_Click);
            // 
            // buttonExportEJ
            // 
            this.buttonExportEJ.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonExportEJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExportEJ.Image = global::TalbeVex.SelvoMex.Properties.Resources.EJ_save_icon;
            this.buttonExportEJ.Location = new System.Drawing.Point(199, 3);
            this.buttonExportEJ.Name = "buttonExportEJ";
            this.buttonExportEJ.Size = new System.Drawing.Size(190, 64);
            this.buttonExportEJ.TabIndex = 1;
            this.buttonExportEJ.Text = "Export EJ File";
            this.buttonExportEJ.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonExportEJ.Translatable = true;
            this.buttonExportEJ.UseVisualStyleBackColor = false;
            this.buttonExportEJ.Click += new System.EventHandler(this.buttonExportEJ_Click);
            // 
            // buttonVerifySignature
            // 
            this.buttonVerifySignature.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonVerifySignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonVerifySignature.Image = global::TalbeVex.SelvoMex.Properties.Resources.EJ_signature_icon;
            this.buttonVerifySignature.Location = new System.Drawing.Point(591, 3);
            this.buttonVerifySignature.Name = "buttonVerifySignature";
            this.buttonVerifySignature.Size = new System.Drawing.Size(190, 64);
            this.buttonVerifySignature.TabIndex = 2;
            this.buttonVerifySignature.Text = "Verify Signature";
            this.buttonVerifySignature.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonVerifySignature.Translatable = true;
            this.buttonVerifySignature.UseVisualStyleBackColor = false;
            this.buttonVerifySignature.Click += new System.EventHandler(this.buttonVerifySignature_Click);
            // 
            // dataGridViewEJ
            // 
            this.dataGridViewEJ.AllowUserToAddRows = false;
            this.dataGridViewEJ.AllowUserToDeleteRows = false;
            this.dataGridViewEJ.AllowUserToResizeRows = false;
            this.dataGridViewEJ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewEJ.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewEJ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEJ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnEJID,
            this.ColumnEJText,
            this.ColumnEJDate,
            this.ColumnEJZNumber,
            this.ColumnEJDocNum,
            this.ColumnEJDocType});
            this.tableLayoutPanelMain.SetColumnSpan(this.dataGridViewEJ, 4);
            this.dataGridViewEJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEJ.Location = new System.Drawing.Point(3, 133);
            this.dataGridViewEJ.MultiSelect = false;
            this.dataGridViewEJ.Name = "dataGridViewEJ";
            this.dataGridViewEJ.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewEJ.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEJ.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewEJ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEJ.Size = new System.Drawing.Size(778, 336);
            this.dataGridViewEJ.TabIndex = 4;
            this.dataGridViewEJ.Translatable = true;
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonExit.FlatAppearance.BorderSize = 2;
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.Location = new System.Drawing.Point(656, 527);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(125, 30);
            this.buttonExit.TabIndex = 6;
            this.buttonExit.Text = "Close";
            this.buttonExit.Translatable = true;
            this.buttonExit.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelNavigation
            // 
            this.tableLayoutPanelNavigation.ColumnCount = 3;
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelNavigation, 4);
            this.tableLayoutPanelNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelNavigation.Controls.Add(this.labelPaegCounter, 1, 0);
            this.tableLayoutPanelNavigation.Controls.Add(this.buttonPageUp, 2, 0);
            this.tableLayoutPanelNavigation.Controls.Add(this.buttonPageDown, 0, 0);
            this.tableLayoutPanelNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelNavigation.Location = new System.Drawing.Point(3, 475);
            this.tableLayoutPanelNavigation.Name = "tableLayoutPanelNavigation";
            this.tableLayoutPanelNavigation.RowCount = 1;
            this.tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNavigation.Size = new System.Drawing.Size(778, 34);
            this.tableLayoutPanelNavigation.TabIndex = 5;
            // 
            // labelPaegCounter
            // 
            this.labelPaegCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaegCounter.AutoSize = true;
            this.labelPaegCounter.Location = new System.Drawing.Point(354, 10);
            this.labelPaegCounter.Name = "labelPaegCounter";
            this.labelPaegCounter.Size = new System.Drawing.Size(69, 13);
            this.labelPaegCounter.TabIndex = 1;
            this.labelPaegCounter.Text = "{0}/{0}";
            this.labelPaegCounter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelPaegCounter.Translatable = true;
            // 
            // buttonPageUp
            // 
            this.buttonPageUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonPageUp.Enabled = false;
            this.buttonPageUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonPageUp.FlatAppearance.BorderSize = 2;
            this.buttonPageUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPageUp.Location = new System.Drawing.Point(429, 3);
            this.buttonPageUp.Name = "buttonPageUp";
            this.buttonPageUp.Size = new System.Drawing.Size(100, 28);
            this.buttonPageUp.TabIndex = 2;
            this.buttonPageUp.Text = ">>";
            this.buttonPageUp.Translatable = true;
            this.buttonPageUp.UseVisualStyleBackColor = true;
            this.buttonPageUp.Click += new System.EventHandler(this.buttonPageUp_Click);
            // 
            // buttonPageDown
            // 
            this.buttonPageDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonPageDown.Enabled = false;
            this.buttonPageDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonPageDown.FlatAppearance.BorderSize = 2;
            this.buttonPageDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPageDown.Location = new System.Drawing.Point(248, 3);
            this.buttonPageDown.Name = "buttonPageDown";
            this.buttonPageDown.Size = new System.Drawing.Size(100, 28);
            this.buttonPageDown.TabIndex = 0;
            this.buttonPageDown.Text = "<<";
            this.buttonPageDown.Translatable = true;
            this.buttonPageDown.UseVisualStyleBackColor = true;
            this.buttonPageDown.Click += new System.EventHandler(this.buttonPageDown_Click);
            // 
            // tableLayoutPanelFilterDate
            // 
            this.tableLayoutPanelFilterDate.ColumnCount = 5;
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelFilterDate, 4);
            this.tableLayoutPanelFilterDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelFilterDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFilterDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelFilterDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelFilterDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFilterDate.Controls.Add(this.labelFilterDate, 0, 0);
            this.tableLayoutPanelFilterDate.Controls.Add(this.dateTimePickerFilterDate, 1, 0);
            this.tableLayoutPanelFilterDate.Controls.Add(this.buttonApplyFilter, 2, 0);
            this.tableLayoutPanelFilterDate.Controls.Add(this.buttonDeleteFilter, 3, 0);
            this.tableLayoutPanelFilterDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFilterDate.Location = new System.Drawing.Point(3, 83);
            this.tableLayoutPanelFilterDate.Name = "tableLayoutPanelFilterDate";
            this.tableLayoutPanelFilterDate.RowCount = 1;
            this.tableLayoutPanelFilterDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFilterDate.Size = new System.Drawing.Size(778, 44);
            this.tableLayoutPanelFilterDate.TabIndex = 3;
            // 
            // labelFilterDate
            // 
            this.labelFilterDate.AutoSize = true;
            this.labelFilterDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFilterDate.Location = new System.Drawing.Point(3, 0);
            this.labelFilterDate.Name = "labelFilterDate";
            this.labelFilterDate.Size = new System.Drawing.Size(94, 44);
            this.labelFilterDate.TabIndex = 0;
            this.labelFilterDate.Text = "Filter by Date";
            this.labelFilterDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelFilterDate.Translatable = true;
            // 
            // dateTimePickerFilterDate
            // 
            this.dateTimePickerFilterDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateTimePickerFilterDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFilterDate.Location = new System.Drawing.Point(103, 12);
            this.dateTimePickerFilterDate.Name = "dateTimePickerFilterDate";
            this.dateTimePickerFilterDate.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerFilterDate.TabIndex = 1;
            // 
            // buttonApplyFilter
            // 
            this.buttonApplyFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonApplyFilter.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonApplyFilter.FlatAppearance.BorderSize = 2;
            this.buttonApplyFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonApplyFilter.Location = new System.Drawing.Point(229, 7);
            this.buttonApplyFilter.Name = "buttonApplyFilter";
            this.buttonApplyFilter.Size = new System.Drawing.Size(125, 30);
            this.buttonApplyFilter.TabIndex = 2;
            this.buttonApplyFilter.Text = "Apply Filter";
            this.buttonApplyFilter.Translatable = true;
            this.buttonApplyFilter.UseVisualStyleBackColor = true;
            this.buttonApplyFilter.Click += new System.EventHandler(this.buttonApplyFilter_Click);
            // 
            // buttonDeleteFilter
            // 
            this.buttonDeleteFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonDeleteFilter.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonDeleteFilter.FlatAppearance.BorderSize = 2;
            this.buttonDeleteFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteFilter.Location = new System.Drawing.Point(379, 7);
            this.buttonDeleteFilter.Name = "buttonDeleteFilter";
            this.buttonDeleteFilter.Size = new System.Drawing.Size(125, 30);
            this.buttonDeleteFilter.TabIndex = 3;
            this.buttonDeleteFilter.Text = "Delete All Filter";
            this.buttonDeleteFilter.Translatable = true;
            this.buttonDeleteFilter.UseVisualStyleBackColor = true;
            this.buttonDeleteFilter.Click += new System.EventHandler(this.buttonDeleteFilter_Click);
            // 
            // progressBar
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.progressBar, 4);
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(3, 515);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(778, 4);
            this.progressBar.TabIndex = 7;
            // 
            // ColumnEJID
            // 
            this.ColumnEJID.DataPropertyName = "ID";
            this.ColumnEJID.FillWeight = 37.93262F;
            this.ColumnEJID.HeaderText = "ID";
            this.ColumnEJID.Name = "ColumnEJID";
            this.ColumnEJID.ReadOnly = true;
            // 
            // ColumnEJText
            // 
            this.ColumnEJText.DataPropertyName = "Text";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnEJText.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnEJText.FillWeight = 200F;
            this.ColumnEJText.HeaderText = "Value";
            this.ColumnEJText.Name = "ColumnEJText";
            this.ColumnEJText.ReadOnly = true;
            // 
            // ColumnEJDate
            // 
            this.ColumnEJDate.DataPropertyName = "TimeStamp";
            this.ColumnEJDate.FillWeight = 80F;
            this.ColumnEJDate.HeaderText = "Date";
            this.ColumnEJDate.Name = "ColumnEJDate";
            this.ColumnEJDate.ReadOnly = true;
            // 
            // ColumnEJZNumber
            // 
            this.ColumnEJZNumber.DataPropertyName = "ClosNum";
            this.ColumnEJZNumber.FillWeight = 50F;
            this.ColumnEJZNumber.HeaderText = "Z Number";
            this.ColumnEJZNumber.Name = "ColumnEJZNumber";
            this.ColumnEJZNumber.ReadOnly = true;
            // 
            // ColumnEJDocNum
            // 
            this.ColumnEJDocNum.DataPropertyName = "DocNum";
            this.ColumnEJDocNum.FillWeight = 50F;
            this.ColumnEJDocNum.HeaderText = "Doc Num";
            this.ColumnEJDocNum.Name = "ColumnEJDocNum";
            this.ColumnEJDocNum.ReadOnly = true;
            // 
            // ColumnEJDocType
            // 
            this.ColumnEJDocType.DataPropertyName = "TextTypeDescr";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnEJDocType.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnEJDocType.FillWeight = 50F;
            this.ColumnEJDocType.HeaderText = "Row Type";
            this.ColumnEJDocType.Name = "ColumnEJDocType";
            this.ColumnEJDocType.ReadOnly = true;
            // 
            // RomaniaJournalBrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RomaniaJournalBrowserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Electronic Journal Browser";
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEJ)).EndInit();
            this.tableLayoutPanelNavigation.ResumeLayout(false);
            this.tableLayoutPanelNavigation.PerformLayout();
            this.tableLayoutPanelFilterDate.ResumeLayout(false);
            this.tableLayoutPanelFilterDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonOpenEJ;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonExportEJ;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonVerifySignature;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonPageDown;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonPageUp;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelPaegCounter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNavigation;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonExit;
        private TalbeVex.SelvoMex.Multilang.BaseDataGridView dataGridViewEJ;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFilterDate;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelFilterDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerFilterDate;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonApplyFilter;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonDeleteFilter;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEJID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEJText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEJDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEJZNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEJDocNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEJDocType;
    }
}
