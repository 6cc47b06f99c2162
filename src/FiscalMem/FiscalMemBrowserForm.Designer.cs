namespace TalbeVex.SelvoMex.FiscalMem
{
    partial class FiscalMemBrowserForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiscalMemBrowserForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOpenFiscalMem = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonExportFiscalMem = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonExit = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPageDown = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonPageUp = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.labelPaegCounter = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.dataGridViewFiscMem = new TalbeVex.SelvoMex.Multilang.BaseDataGridView();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiscMem)).BeginInit();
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
            this.tableLayoutPanelMain.Controls.Add(this.buttonOpenFiscalMem, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonExportFiscalMem, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonExit, 3, 4);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelNavigation, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewFiscMem, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 5;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(784, 562);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonOpenFiscalMem
            // 
            this.buttonOpenFiscalMem.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonOpenFiscalMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOpenFiscalMem.Image = global::TalbeVex.SelvoMex.Properties.Resources.EJ_openfile_icon;
            this.buttonOpenFiscalMem.Location = new System.Drawing.Point(3, 3);
            this.buttonOpenFiscalMem.Name = "buttonOpenFiscalMem";
            this.buttonOpenFiscalMem.Size = new System.Drawing.Size(190, 64);
            this.buttonOpenFiscalMem.TabIndex = 0;
            this.buttonOpenFiscalMem.Text = "Open Fiscal Memory File";
            this.buttonOpenFiscalMem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonOpenFiscalMem.Translatable = true;
            this.buttonOpenFiscalMem.UseVisualStyleBackColor = false;
            this.buttonOpenFiscalMem.Click += new System.EventHandler(this.buttonOpenFiscalMem_Click);
            // 
            // buttonExportFiscalMem
            // 
            this.buttonExportFiscalMem.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonExportFiscalMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExportFiscalMem.Image = global::TalbeVex.SelvoMex.Properties.Resources.EJ_save_icon;
            this.buttonExportFiscalMem.Location = new System.Drawing.Point(199, 3);
            this.buttonExportFiscalMem.Name = "buttonExportFiscalMem";
            this.buttonExportFiscalMem.Size = new System.Drawing.Size(190, 64);
            this.buttonExportFiscalMem.TabIndex = 1;
            this.buttonExportFiscalMem.Text = "Export Fiscal Memory File";
            this.buttonExportFiscalMem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonExportFiscalMem.Translatable = true;
            this.buttonExportFiscalMem.UseVisualStyleBackColor = false;
            this.buttonExportFiscalMem.Click += new System.EventHandler(this.buttonExportFiscalMem_Click);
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
            this.buttonExit.TabIndex = 4;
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
            this.tableLayoutPanelNavigation.Controls.Add(this.buttonPageDown, 0, 0);
            this.tableLayoutPanelNavigation.Controls.Add(this.buttonPageUp, 2, 0);
            this.tableLayoutPanelNavigation.Controls.Add(this.labelPaegCounter, 1, 0);
            this.tableLayoutPanelNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelNavigation.Location = new System.Drawing.Point(3, 485);
            this.tableLayoutPanelNavigation.Name = "tableLayoutPanelNavigation";
            this.tableLayoutPanelNavigation.RowCount = 1;
            this.tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelNavigation.Size = new System.Drawing.Size(778, 34);
            this.tableLayoutPanelNavigation.TabIndex = 3;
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
            // labelPaegCounter
            // 
            this.labelPaegCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaegCounter.AutoSize = true;
            this.labelPaegCounter.Location = new System.Drawing.Point(354, 10);
            this.labelPaegCounter.Name = "labelPaegCounter";
            this.labelPaegCounter.Size = new System.Drawing.Size(69, 13);
            this.labelPaegCounter.TabIndex = 1;
            this.labelPaegCounter.Text = "{0}/{0}";
            this.labelPaegCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPaegCounter.Translatable = true;
            // 
            // dataGridViewFiscMem
            // 
            this.dataGridViewFiscMem.AllowUserToAddRows = false;
            this.dataGridViewFiscMem.AllowUserToDeleteRows = false;
            this.dataGridViewFiscMem.AllowUserToResizeRows = false;
            this.dataGridViewFiscMem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewFiscMem.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewFiscMem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanelMain.SetColumnSpan(this.dataGridViewFiscMem, 4);
            this.dataGridViewFiscMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFiscMem.Location = new System.Drawing.Point(3, 93);
            this.dataGridViewFiscMem.MultiSelect = false;
            this.dataGridViewFiscMem.Name = "dataGridViewFiscMem";
            this.dataGridViewFiscMem.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewFiscMem.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFiscMem.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewFiscMem.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewFiscMem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiscMem.Size = new System.Drawing.Size(778, 386);
            this.dataGridViewFiscMem.TabIndex = 2;
            this.dataGridViewFiscMem.Translatable = true;
            // 
            // FiscalMemBrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FiscalMemBrowserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fiscal Memory Browser";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelNavigation.ResumeLayout(false);
            this.tableLayoutPanelNavigation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiscMem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonOpenFiscalMem;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonExportFiscalMem;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonExit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNavigation;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonPageDown;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonPageUp;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelPaegCounter;
        private TalbeVex.SelvoMex.Multilang.BaseDataGridView dataGridViewFiscMem;
    }
}
