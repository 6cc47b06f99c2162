namespace TalbeVex.SelvoMex.Forms
{
    partial class SelectParamToSaveForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectParamToSaveForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonOk = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.dataGridViewParamList = new System.Windows.Forms.DataGridView();
            this.ColumnParamDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnParamToSave = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.labelParamList = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.baseButtonSelectAllParams = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.baseButtonInvertSelectionParams = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.labelKeyboardTable = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.checkBoxKeyboardTable = new TalbeVex.SelvoMex.Multilang.BaseCheckBox();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParamList)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonCancel, 2, 6);
            this.tableLayoutPanelMain.Controls.Add(this.buttonOk, 1, 6);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewParamList, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelParamList, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.baseButtonSelectAllParams, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.baseButtonInvertSelectionParams, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelKeyboardTable, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxKeyboardTable, 1, 4);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 7;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(434, 516);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.Location = new System.Drawing.Point(332, 485);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(99, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Translatable = true;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOk
            // 
            this.buttonOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new System.Drawing.Point(227, 485);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(99, 28);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "SAVE";
            this.buttonOk.Translatable = true;
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // dataGridViewParamList
            // 
            this.dataGridViewParamList.AllowUserToAddRows = false;
            this.dataGridViewParamList.AllowUserToDeleteRows = false;
            this.dataGridViewParamList.AllowUserToResizeRows = false;
            this.dataGridViewParamList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewParamList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewParamList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParamList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnParamDescription,
            this.ColumnParamToSave});
            this.tableLayoutPanelMain.SetColumnSpan(this.dataGridViewParamList, 3);
            this.dataGridViewParamList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParamList.Location = new System.Drawing.Point(3, 45);
            this.dataGridViewParamList.Name = "dataGridViewParamList";
            this.dataGridViewParamList.RowHeadersVisible = false;
            this.dataGridViewParamList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewParamList.Size = new System.Drawing.Size(428, 384);
            this.dataGridViewParamList.TabIndex = 9;
            this.dataGridViewParamList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParamList_CellClick);
            // 
            // ColumnParamDescription
            // 
            this.ColumnParamDescription.FillWeight = 200F;
            this.ColumnParamDescription.HeaderText = "Description";
            this.ColumnParamDescription.Name = "ColumnParamDescription";
            this.ColumnParamDescription.ReadOnly = true;
            // 
            // ColumnParamToSave
            // 
            this.ColumnParamToSave.FillWeight = 50F;
            this.ColumnParamToSave.HeaderText = "";
            this.ColumnParamToSave.Name = "ColumnParamToSave";
            // 
            // labelParamList
            // 
            this.labelParamList.AutoSize = true;
            this.labelParamList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelParamList.Location = new System.Drawing.Point(3, 10);
            this.labelParamList.Name = "labelParamList";
            this.labelParamList.Size = new System.Drawing.Size(218, 32);
            this.labelParamList.TabIndex = 6;
            this.labelParamList.Text = "Select Params to Save";
            this.labelParamList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelParamList.Translatable = true;
            // 
            // baseButtonSelectAllParams
            // 
            this.baseButtonSelectAllParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseButtonSelectAllParams.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.baseButtonSelectAllParams.FlatAppearance.BorderSize = 2;
            this.baseButtonSelectAllParams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.baseButtonSelectAllParams.Location = new System.Drawing.Point(227, 13);
            this.baseButtonSelectAllParams.Name = "baseButtonSelectAllParams";
            this.baseButtonSelectAllParams.Size = new System.Drawing.Size(99, 26);
            this.baseButtonSelectAllParams.TabIndex = 7;
            this.baseButtonSelectAllParams.Text = "Select All";
            this.baseButtonSelectAllParams.Translatable = true;
            this.baseButtonSelectAllParams.UseVisualStyleBackColor = true;
            this.baseButtonSelectAllParams.Click += new System.EventHandler(this.baseButtonSelectAllParams_Click);
            // 
            // baseButtonInvertSelectionParams
            // 
            this.baseButtonInvertSelectionParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseButtonInvertSelectionParams.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.baseButtonInvertSelectionParams.FlatAppearance.BorderSize = 2;
            this.baseButtonInvertSelectionParams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.baseButtonInvertSelectionParams.Location = new System.Drawing.Point(332, 13);
            this.baseButtonInvertSelectionParams.Name = "baseButtonInvertSelectionParams";
            this.baseButtonInvertSelectionParams.Size = new System.Drawing.Size(99, 26);
            this.baseButtonInvertSelectionParams.TabIndex = 8;
            this.baseButtonInvertSelectionParams.Text = "Invert Selection";
            this.baseButtonInvertSelectionParams.Translatable = true;
            this.baseButtonInvertSelectionParams.UseVisualStyleBackColor = true;
            this.baseButtonInvertSelectionParams.Click += new System.EventHandler(this.baseButtonInvertSelectionParams_Click);
            // 
            // labelKeyboardTable
            // 
            this.labelKeyboardTable.AutoSize = true;
            this.labelKeyboardTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelKeyboardTable.Location = new System.Drawing.Point(3, 437);
            this.labelKeyboardTable.Name = "labelKeyboardTable";
            this.labelKeyboardTable.Size = new System.Drawing.Size(218, 40);
            this.labelKeyboardTable.TabIndex = 10;
            this.labelKeyboardTable.Text = "SAVE KEYBOARD CONFIGURATION";
            this.labelKeyboardTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelKeyboardTable.Translatable = true;
            // 
            // checkBoxKeyboardTable
            // 
            this.checkBoxKeyboardTable.AutoSize = true;
            this.checkBoxKeyboardTable.Checked = true;
            this.checkBoxKeyboardTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKeyboardTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxKeyboardTable.Location = new System.Drawing.Point(227, 440);
            this.checkBoxKeyboardTable.Name = "checkBoxKeyboardTable";
            this.checkBoxKeyboardTable.Size = new System.Drawing.Size(99, 34);
            this.checkBoxKeyboardTable.TabIndex = 11;
            this.checkBoxKeyboardTable.Translatable = true;
            this.checkBoxKeyboardTable.UseVisualStyleBackColor = true;
            // 
            // SelectParamToSaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(434, 516);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectParamToSaveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select What Save";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParamList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonOk;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonCancel;
        private System.Windows.Forms.DataGridView dataGridViewParamList;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelParamList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnParamDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnParamToSave;
        private TalbeVex.SelvoMex.Multilang.BaseButton baseButtonInvertSelectionParams;
        private TalbeVex.SelvoMex.Multilang.BaseButton baseButtonSelectAllParams;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelKeyboardTable;
        private TalbeVex.SelvoMex.Multilang.BaseCheckBox checkBoxKeyboardTable;
    }
}
