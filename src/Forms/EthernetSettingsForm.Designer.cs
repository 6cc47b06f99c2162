namespace TalbeVex.SelvoMex.Forms
{
    partial class EthernetSettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetSettingsForm));
            this.buttonCancel = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonOk = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.ipTextBoxAddress = new TalbeVex.SelvoMex.Views.IpTextBox();
            this.numericBoxPort = new TalbeVex.SelvoMex.Views.NumericBox();
            this.labelAddress = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelPort = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Translatable = true;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.White;
            this.buttonOk.Location = new System.Drawing.Point(204, 114);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Translatable = true;
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // ipTextBoxAddress
            // 
            this.ipTextBoxAddress.Location = new System.Drawing.Point(92, 22);
            this.ipTextBoxAddress.Name = "ipTextBoxAddress";
            this.ipTextBoxAddress.Size = new System.Drawing.Size(136, 20);
            this.ipTextBoxAddress.TabIndex = 1;
            // 
            // numericBoxPort
            // 
            this.numericBoxPort.DecimalPlaces = 0;
            this.numericBoxPort.IsDecimal = false;
            this.numericBoxPort.Location = new System.Drawing.Point(92, 65);
            this.numericBoxPort.MaxValue = 49999D;
            this.numericBoxPort.MinValue = 0D;
            this.numericBoxPort.Name = "numericBoxPort";
            this.numericBoxPort.Size = new System.Drawing.Size(100, 20);
            this.numericBoxPort.TabIndex = 3;
            this.numericBoxPort.Text = "0";
            this.numericBoxPort.Value = 0D;
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(7, 24);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(80, 13);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "IP Address";
            this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAddress.Translatable = true;
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(7, 68);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(80, 13);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port Number";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPort.Translatable = true;
            // 
            // EthernetSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.Text = "Ethernet Port Settings";
            this.ClientSize = new System.Drawing.Size(367, 144);
            this.ControlBox = false;
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.numericBoxPort);
            this.Controls.Add(this.ipTextBoxAddress);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EthernetSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Multilang.BaseButton buttonCancel;
        private Multilang.BaseButton buttonOk;
        private Views.IpTextBox ipTextBoxAddress;
        private Views.NumericBox numericBoxPort;
        private Multilang.BaseLabel labelAddress;
        private Multilang.BaseLabel labelPort;
    }
}
