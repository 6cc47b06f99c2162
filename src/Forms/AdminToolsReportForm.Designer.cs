namespace TalbeVex.SelvoMex.Forms
{
    partial class AdminToolsReportForm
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
            this.buttonZClosure = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonGo2FPU = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonReboot = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonClose = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.SuspendLayout();
            // 
            // buttonZClosure
            // 
            this.buttonZClosure.BackColor = System.Drawing.Color.White;
            this.buttonZClosure.Location = new System.Drawing.Point(12, 12);
            this.buttonZClosure.Name = "buttonZClosure";
            this.buttonZClosure.Size = new System.Drawing.Size(116, 40);
            this.buttonZClosure.TabIndex = 0;
            this.buttonZClosure.Tag = "ZCLOSURE";
            this.buttonZClosure.Text = "Z Closure";
            this.buttonZClosure.Translatable = true;
            this.buttonZClosure.UseVisualStyleBackColor = false;
            this.buttonZClosure.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonGo2FPU
            // 
            this.buttonGo2FPU.BackColor = System.Drawing.Color.White;
            this.buttonGo2FPU.Location = new System.Drawing.Point(134, 12);
            this.buttonGo2FPU.Name = "buttonGo2FPU";
            this.buttonGo2FPU.Size = new System.Drawing.Size(116, 40);
            this.buttonGo2FPU.TabIndex = 1;
            this.buttonGo2FPU.Tag = "GO2FPU";
            this.buttonGo2FPU.Text = "Go to FPU";
            this.buttonGo2FPU.Translatable = true;
            this.buttonGo2FPU.UseVisualStyleBackColor = false;
            this.buttonGo2FPU.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonReboot
            // 
            this.buttonReboot.BackColor = System.Drawing.Color.White;
            this.buttonReboot.Location = new System.Drawing.Point(256, 12);
            this.buttonReboot.Name = "buttonReboot";
            this.buttonReboot.Size = new System.Drawing.Size(116, 40);
            this.buttonReboot.TabIndex = 2;
            this.buttonReboot.Tag = "REBOOT";
            this.buttonReboot.Text = "Reboot";
            this.buttonReboot.Translatable = true;
            this.buttonReboot.UseVisualStyleBackColor = false;
            this.buttonReboot.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(360, 18);
            this.progressBar.TabIndex = 3;
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.White;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(297, 94);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.Translatable = true;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // AdminToolsReportForm
            // 
            this.Text = "Admin Tools";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(384, 128);
            this.Controls.Add(this.buttonZClosure);
            this.Controls.Add(this.buttonGo2FPU);
            this.Controls.Add(this.buttonReboot);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdminToolsReportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private Multilang.BaseButton buttonZClosure;
        private Multilang.BaseButton buttonGo2FPU;
        private Multilang.BaseButton buttonReboot;
        private System.Windows.Forms.ProgressBar progressBar;
        private Multilang.BaseButton buttonClose;
    }
}
