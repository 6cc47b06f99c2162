namespace TalbeVex.SelvoMex.Forms
{
    partial class LogForm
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
            this.labelLogLevel = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.comboBoxLogLevel = new TalbeVex.SelvoMex.Multilang.BaseComboBox();
            this.buttonOk = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCancel = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.SuspendLayout();
            // 
            // labelLogLevel
            // 
            this.labelLogLevel.Location = new System.Drawing.Point(7, 22);
            this.labelLogLevel.Name = "labelLogLevel";
            this.labelLogLevel.Size = new System.Drawing.Size(80, 13);
            this.labelLogLevel.TabIndex = 0;
            this.labelLogLevel.Text = "Log Level";
            this.labelLogLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelLogLevel.Translatable = true;
            // 
            // comboBoxLogLevel
            // 
            this.comboBoxLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogLevel.Location = new System.Drawing.Point(92, 19);
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.Size = new System.Drawing.Size(136, 21);
            this.comboBoxLogLevel.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.White;
            this.buttonOk.Location = new System.Drawing.Point(72, 60);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Translatable = true;
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(153, 60);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Translatable = true;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // LogForm
            // 
            this.Text = "Log Settings";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(240, 94);
            this.Controls.Add(this.labelLogLevel);
            this.Controls.Add(this.comboBoxLogLevel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private Multilang.BaseLabel labelLogLevel;
        private Multilang.BaseComboBox comboBoxLogLevel;
        private Multilang.BaseButton buttonOk;
        private Multilang.BaseButton buttonCancel;
    }
}
