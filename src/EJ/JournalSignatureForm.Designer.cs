namespace TalbeVex.SelvoMex.EJ
{
    partial class JournalSignatureForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate; in caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelmain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonVerifySignature = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.labelPrinterSignature = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelCalculatedSignature = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.buttonExit = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.textBoxPrinterSignature = new TalbeVex.SelvoMex.Multilang.BaseTextBox();
            this.textBoxCalculatedSignature = new TalbeVex.SelvoMex.Multilang.BaseTextBox();
            this.numericBoxZNumber = new TalbeVex.SelvoMex.Views.NumericBox();
            this.labelZNumber = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelCheckResult = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.tableLayoutPanelmain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelmain
            // 
            this.tableLayoutPanelmain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelmain.ColumnCount = 3;
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelmain.Controls.Add(this.buttonVerifySignature, 2, 1);
            this.tableLayoutPanelmain.Controls.Add(this.labelPrinterSignature, 0, 2);
            this.tableLayoutPanelmain.Controls.Add(this.labelCalculatedSignature, 0, 3);
            this.tableLayoutPanelmain.Controls.Add(this.buttonExit, 2, 5);
            this.tableLayoutPanelmain.Controls.Add(this.textBoxPrinterSignature, 1, 2);
            this.tableLayoutPanelmain.Controls.Add(this.textBoxCalculatedSignature, 1, 3);
            this.tableLayoutPanelmain.Controls.Add(this.numericBoxZNumber, 1, 1);
            this.tableLayoutPanelmain.Controls.Add(this.labelZNumber, 0, 1);
            this.tableLayoutPanelmain.Controls.Add(this.labelCheckResult, 0, 4);
            this.tableLayoutPanelmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelmain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelmain.Name = "tableLayoutPanelmain";
            this.tableLayoutPanelmain.RowCount = 6;
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelmain.Size = new System.Drawing.Size(559, 222);
            this.tableLayoutPanelmain.TabIndex = 0;
            // 
            // buttonVerifySignature
            // 
            this.buttonVerifySignature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonVerifySignature.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonVerifySignature.FlatAppearance.BorderSize = 2;
            this.buttonVerifySignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonVerifySignature.Location = new System.Drawing.Point(234, 25);
            this.buttonVerifySignature.Name = "buttonVerifySignature";
            this.buttonVerifySignature.Size = new System.Drawing.Size(175, 30);
            this.buttonVerifySignature.TabIndex = 2;
            this.buttonVerifySignature.Text = "Verify Signature";
            this.buttonVerifySignature.Translatable = true;
            this.buttonVerifySignature.UseVisualStyleBackColor = true;
            this.buttonVerifySignature.Click += new System.EventHandler(this.buttonVerifySignature_Click);
            // 
            // labelPrinterSignature
            // 
            this.labelPrinterSignature.AutoSize = true;
            this.labelPrinterSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPrinterSignature.Location = new System.Drawing.Point(3, 60);
            this.labelPrinterSignature.Name = "labelPrinterSignature";
            this.labelPrinterSignature.Size = new System.Drawing.Size(119, 40);
            this.labelPrinterSignature.TabIndex = 3;
            this.labelPrinterSignature.Text = "Printer Signature";
            this.labelPrinterSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPrinterSignature.Translatable = true;
            // 
            // labelCalculatedSignature
            // 
            this.labelCalculatedSignature.AutoSize = true;
            this.labelCalculatedSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCalculatedSignature.Location = new System.Drawing.Point(3, 100);
            this.labelCalculatedSignature.Name = "labelCalculatedSignature";
            this.labelCalculatedSignature.Size = new System.Drawing.Size(119, 40);
            this.labelCalculatedSignature.TabIndex = 5;
            this.labelCalculatedSignature.Text = "Calculated Signature";
            this.labelCalculatedSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCalculatedSignature.Translatable = true;
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonExit.FlatAppearance.BorderSize = 2;
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.Location = new System.Drawing.Point(431, 186);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(125, 30);
            this.buttonExit.TabIndex = 8;
            this.buttonExit.Text = "Close";
            this.buttonExit.Translatable = true;
            this.buttonExit.UseVisualStyleBackColor = true;
            // 
            // textBoxPrinterSignature
            // 
            this.textBoxPrinterSignature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelmain.SetColumnSpan(this.textBoxPrinterSignature, 2);
            this.textBoxPrinterSignature.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPrinterSignature.Location = new System.Drawing.Point(128, 68);
            this.textBoxPrinterSignature.Name = "textBoxPrinterSignature";
            this.textBoxPrinterSignature.ReadOnly = true;
            this.textBoxPrinterSignature.Size = new System.Drawing.Size(350, 23);
            this.textBoxPrinterSignature.TabIndex = 4;
            this.textBoxPrinterSignature.Translatable = true;
            // 
            // textBoxCalculatedSignature
            // 
            this.textBoxCalculatedSignature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelmain.SetColumnSpan(this.textBoxCalculatedSignature, 2);
            this.textBoxCalculatedSignature.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCalculatedSignature.Location = new System.Drawing.Point(128, 108);
            this.textBoxCalculatedSignature.Name = "textBoxCalculatedSignature";
            this.textBoxCalculatedSignature.ReadOnly = true;
            this.textBoxCalculatedSignature.Size = new System.Drawing.Size(350, 23);
            this.textBoxCalculatedSignature.TabIndex = 6;
            this.textBoxCalculatedSignature.Translatable = true;
            // 
            // numericBoxZNumber
            // 
            this.numericBoxZNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numericBoxZNumber.DecimalPlaces = 0;
            this.numericBoxZNumber.IsDecimal = false;
            this.numericBoxZNumber.Location = new System.Drawing.Point(128, 30);
            this.numericBoxZNumber.MaxValue = 9999D;
            this.numericBoxZNumber.MinValue = 0D;
            this.numericBoxZNumber.Name = "numericBoxZNumber";
            this.numericBoxZNumber.SeparatorChar = '.';
            this.numericBoxZNumber.Size = new System.Drawing.Size(100, 20);
            this.numericBoxZNumber.TabIndex = 1;
            this.numericBoxZNumber.Text = "0";
            this.numericBoxZNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericBoxZNumber.Value = 0D;
            // 
            // labelZNumber
            // 
            this.labelZNumber.AutoSize = true;
            this.labelZNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelZNumber.Location = new System.Drawing.Point(3, 20);
            this.labelZNumber.Name = "labelZNumber";
            this.labelZNumber.Size = new System.Drawing.Size(119, 40);
            this.labelZNumber.TabIndex = 0;
            this.labelZNumber.Text = "Z Number";
            this.labelZNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelZNumber.Translatable = true;
            // 
            // labelCheckResult
            // 
            this.labelCheckResult.AutoSize = true;
            this.tableLayoutPanelmain.SetColumnSpan(this.labelCheckResult, 3);
            this.labelCheckResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCheckResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCheckResult.Location = new System.Drawing.Point(3, 140);
            this.labelCheckResult.Name = "labelCheckResult";
            this.labelCheckResult.Size = new System.Drawing.Size(553, 40);
            this.labelCheckResult.TabIndex = 9;
            this.labelCheckResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCheckResult.Translatable = true;
            // 
            // JournalSignatureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(559, 222);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelmain);
            this.Name = "JournalSignatureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Electronic Journal Signature";
            this.tableLayoutPanelmain.ResumeLayout(false);
            this.tableLayoutPanelmain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelmain;
        private Multilang.BaseButton buttonVerifySignature;
        private Views.NumericBox numericBoxZNumber;
        private Multilang.BaseLabel labelPrinterSignature;
        private Multilang.BaseLabel labelCalculatedSignature;
        private Multilang.BaseTextBox textBoxPrinterSignature;
        private Multilang.BaseTextBox textBoxCalculatedSignature;
        private Multilang.BaseButton buttonExit;
        private Multilang.BaseLabel labelZNumber;
        private Multilang.BaseLabel labelCheckResult;


    }
}
