namespace TalbeVex.SelvoMex.Forms
{
    partial class MqttSettingsForm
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
            this.labelBrokerURL = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.textBoxBrokerURL = new TalbeVex.SelvoMex.Multilang.BaseTextBox();
            this.labelUser = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.textBoxUser = new TalbeVex.SelvoMex.Multilang.BaseTextBox();
            this.labelPassword = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.textBoxPassword = new TalbeVex.SelvoMex.Multilang.BaseTextBox();
            this.labelDeviceID = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.textBoxDeviceID = new TalbeVex.SelvoMex.Multilang.BaseTextBox();
            this.checkBoxIsTest = new TalbeVex.SelvoMex.Multilang.BaseCheckBox();
            this.buttonOk = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCancel = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.SuspendLayout();
            // 
            // labelBrokerURL
            // 
            this.labelBrokerURL.Location = new System.Drawing.Point(7, 22);
            this.labelBrokerURL.Name = "labelBrokerURL";
            this.labelBrokerURL.Size = new System.Drawing.Size(80, 13);
            this.labelBrokerURL.TabIndex = 0;
            this.labelBrokerURL.Text = "Broker URL";
            this.labelBrokerURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelBrokerURL.Translatable = true;
            // 
            // textBoxBrokerURL
            // 
            this.textBoxBrokerURL.Location = new System.Drawing.Point(92, 19);
            this.textBoxBrokerURL.Name = "textBoxBrokerURL";
            this.textBoxBrokerURL.Size = new System.Drawing.Size(268, 20);
            this.textBoxBrokerURL.TabIndex = 1;
            // 
            // labelUser
            // 
            this.labelUser.Location = new System.Drawing.Point(7, 52);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(80, 13);
            this.labelUser.TabIndex = 2;
            this.labelUser.Text = "User";
            this.labelUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelUser.Translatable = true;
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(92, 49);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(268, 20);
            this.textBoxUser.TabIndex = 3;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(7, 82);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(80, 13);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "Password";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPassword.Translatable = true;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(92, 79);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(268, 20);
            this.textBoxPassword.TabIndex = 5;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelDeviceID
            // 
            this.labelDeviceID.Location = new System.Drawing.Point(7, 112);
            this.labelDeviceID.Name = "labelDeviceID";
            this.labelDeviceID.Size = new System.Drawing.Size(80, 13);
            this.labelDeviceID.TabIndex = 6;
            this.labelDeviceID.Text = "Device ID";
            this.labelDeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDeviceID.Translatable = true;
            // 
            // textBoxDeviceID
            // 
            this.textBoxDeviceID.Location = new System.Drawing.Point(92, 109);
            this.textBoxDeviceID.Name = "textBoxDeviceID";
            this.textBoxDeviceID.Size = new System.Drawing.Size(268, 20);
            this.textBoxDeviceID.TabIndex = 7;
            // 
            // checkBoxIsTest
            // 
            this.checkBoxIsTest.AutoSize = true;
            this.checkBoxIsTest.Location = new System.Drawing.Point(92, 139);
            this.checkBoxIsTest.Name = "checkBoxIsTest";
            this.checkBoxIsTest.TabIndex = 8;
            this.checkBoxIsTest.Text = "Test environment";
            this.checkBoxIsTest.Translatable = true;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.White;
            this.buttonOk.Location = new System.Drawing.Point(204, 173);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Translatable = true;
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 173);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Translatable = true;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // MqttSettingsForm
            // 
            this.Text = "Remote Config Settings";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(367, 203);
            this.Controls.Add(this.labelBrokerURL);
            this.Controls.Add(this.textBoxBrokerURL);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelDeviceID);
            this.Controls.Add(this.textBoxDeviceID);
            this.Controls.Add(this.checkBoxIsTest);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MqttSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Multilang.BaseLabel labelBrokerURL;
        private Multilang.BaseTextBox textBoxBrokerURL;
        private Multilang.BaseLabel labelUser;
        private Multilang.BaseTextBox textBoxUser;
        private Multilang.BaseLabel labelPassword;
        private Multilang.BaseTextBox textBoxPassword;
        private Multilang.BaseLabel labelDeviceID;
        private Multilang.BaseTextBox textBoxDeviceID;
        private Multilang.BaseCheckBox checkBoxIsTest;
        private Multilang.BaseButton buttonOk;
        private Multilang.BaseButton buttonCancel;
    }
}
