namespace TalbeVex.SelvoMex.Forms
{
    partial class ImportImagesForm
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
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelImageFile = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.textBoxImageFile = new TalbeVex.SelvoMex.Multilang.BaseTextBox();
            this.buttonOpenImage = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.labelImageNumber = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.numericUpDownImageNumber = new System.Windows.Forms.NumericUpDown();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonSendImage = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonClose = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelMain.Controls.Add(this.labelImageFile, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxImageFile, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonOpenImage, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelImageNumber, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownImageNumber, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxImage, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.progressBar, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonSendImage, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.buttonClose, 2, 4);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 5;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(584, 361);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelImageFile
            // 
            this.labelImageFile.AutoSize = true;
            this.labelImageFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelImageFile.Location = new System.Drawing.Point(3, 0);
            this.labelImageFile.Name = "labelImageFile";
            this.labelImageFile.Size = new System.Drawing.Size(104, 32);
            this.labelImageFile.TabIndex = 0;
            this.labelImageFile.Text = "Image File";
            this.labelImageFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelImageFile.Translatable = true;
            // 
            // textBoxImageFile
            // 
            this.textBoxImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxImageFile.Location = new System.Drawing.Point(113, 6);
            this.textBoxImageFile.Name = "textBoxImageFile";
            this.textBoxImageFile.ReadOnly = true;
            this.textBoxImageFile.Size = new System.Drawing.Size(358, 20);
            this.textBoxImageFile.TabIndex = 1;
            this.textBoxImageFile.Translatable = true;
            // 
            // buttonOpenImage
            // 
            this.buttonOpenImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOpenImage.Location = new System.Drawing.Point(477, 3);
            this.buttonOpenImage.Name = "buttonOpenImage";
            this.buttonOpenImage.Size = new System.Drawing.Size(104, 26);
            this.buttonOpenImage.TabIndex = 2;
            this.buttonOpenImage.Text = "Open Image";
            this.buttonOpenImage.Translatable = true;
            this.buttonOpenImage.UseVisualStyleBackColor = true;
            this.buttonOpenImage.Click += new System.EventHandler(this.buttonOpenImage_Click);
            // 
            // labelImageNumber
            // 
            this.labelImageNumber.AutoSize = true;
            this.labelImageNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelImageNumber.Location = new System.Drawing.Point(3, 32);
            this.labelImageNumber.Name = "labelImageNumber";
            this.labelImageNumber.Size = new System.Drawing.Size(104, 32);
            this.labelImageNumber.TabIndex = 3;
            this.labelImageNumber.Text = "Image Number";
            this.labelImageNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelImageNumber.Translatable = true;
            // 
            // numericUpDownImageNumber
            // 
            this.numericUpDownImageNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownImageNumber.Location = new System.Drawing.Point(113, 38);
            this.numericUpDownImageNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownImageNumber.Name = "numericUpDownImageNumber";
            this.numericUpDownImageNumber.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownImageNumber.TabIndex = 4;
            this.numericUpDownImageNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelMain.SetColumnSpan(this.pictureBoxImage, 3);
            this.pictureBoxImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxImage.Location = new System.Drawing.Point(3, 67);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(578, 218);
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabIndex = 5;
            this.pictureBoxImage.TabStop = false;
            // 
            // progressBar
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.progressBar, 3);
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(3, 291);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(578, 18);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 6;
            // 
            // buttonSendImage
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.buttonSendImage, 2);
            this.buttonSendImage.Location = new System.Drawing.Point(3, 315);
            this.buttonSendImage.Name = "buttonSendImage";
            this.buttonSendImage.Size = new System.Drawing.Size(140, 40);
            this.buttonSendImage.TabIndex = 7;
            this.buttonSendImage.Text = "Send Image to Printer";
            this.buttonSendImage.Translatable = true;
            this.buttonSendImage.UseVisualStyleBackColor = true;
            this.buttonSendImage.Click += new System.EventHandler(this.buttonSendImage_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(506, 332);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Close";
            this.buttonClose.Translatable = true;
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // ImportImagesForm
            // 
            this.Text = "Import Images";
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ImportImagesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelImageFile;
        private TalbeVex.SelvoMex.Multilang.BaseTextBox textBoxImageFile;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonOpenImage;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelImageNumber;
        private System.Windows.Forms.NumericUpDown numericUpDownImageNumber;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.ProgressBar progressBar;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonSendImage;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonClose;
    }
}
