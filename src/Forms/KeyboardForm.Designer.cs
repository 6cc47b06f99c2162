namespace TalbeVex.SelvoMex.Forms
{
    partial class KeyboardForm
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
            this.tableLayoutPanelKeys = new System.Windows.Forms.TableLayoutPanel();
            this.labelKey = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.comboBoxFunction = new TalbeVex.SelvoMex.Multilang.BaseComboBox();
            this.buttonOk = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCancel = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelKeys, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelKey, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxFunction, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonOk, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCancel, 3, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(640, 320);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // tableLayoutPanelKeys
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelKeys, 4);
            this.tableLayoutPanelKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelKeys.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelKeys.Name = "tableLayoutPanelKeys";
            this.tableLayoutPanelKeys.Size = new System.Drawing.Size(634, 278);
            this.tableLayoutPanelKeys.TabIndex = 0;
            // 
            // labelKey
            // 
            this.labelKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelKey.Location = new System.Drawing.Point(3, 284);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(84, 36);
            this.labelKey.TabIndex = 1;
            this.labelKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxFunction
            // 
            this.comboBoxFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFunction.Enabled = false;
            this.comboBoxFunction.Location = new System.Drawing.Point(93, 291);
            this.comboBoxFunction.Name = "comboBoxFunction";
            this.comboBoxFunction.Size = new System.Drawing.Size(364, 21);
            this.comboBoxFunction.TabIndex = 2;
            this.comboBoxFunction.SelectedIndexChanged += new System.EventHandler(this.comboBoxFunction_SelectedIndexChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOk.BackColor = System.Drawing.Color.White;
            this.buttonOk.Location = new System.Drawing.Point(467, 290);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Translatable = true;
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(557, 290);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Translatable = true;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // KeyboardForm
            // 
            this.Text = "Keyboard";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 320);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyboardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelKeys;
        private TalbeVex.SelvoMex.Multilang.BaseLabel labelKey;
        private TalbeVex.SelvoMex.Multilang.BaseComboBox comboBoxFunction;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonOk;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonCancel;
    }
}
