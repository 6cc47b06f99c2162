namespace TalbeVex.SelvoMex.Forms
{
    partial class ShorcutListForm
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
            this.buttonShortCut1 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonShortCut2 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonShortCut3 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonShortCut4 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonShortCut5 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonShortCut6 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonShortCut7 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonShortCut1, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonShortCut2, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonShortCut3, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonShortCut4, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonShortCut5, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.buttonShortCut6, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.buttonShortCut7, 0, 6);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 8;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(188, 282);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonShortCut1
            // 
            this.buttonShortCut1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShortCut1.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonShortCut1.FlatAppearance.BorderSize = 2;
            this.buttonShortCut1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShortCut1.Location = new System.Drawing.Point(3, 3);
            this.buttonShortCut1.Name = "buttonShortCut1";
            this.buttonShortCut1.Size = new System.Drawing.Size(182, 34);
            this.buttonShortCut1.TabIndex = 0;
            this.buttonShortCut1.Text = "Advanced Commands";
            this.buttonShortCut1.Translatable = true;
            this.buttonShortCut1.UseVisualStyleBackColor = true;
            this.buttonShortCut1.Click += new System.EventHandler(this.buttonShortCut_Click);
            // 
            // buttonShortCut2
            // 
            this.buttonShortCut2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShortCut2.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonShortCut2.FlatAppearance.BorderSize = 2;
            this.buttonShortCut2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShortCut2.Location = new System.Drawing.Point(3, 43);
            this.buttonShortCut2.Name = "buttonShortCut2";
            this.buttonShortCut2.Size = new System.Drawing.Size(182, 34);
            this.buttonShortCut2.TabIndex = 1;
            this.buttonShortCut2.Text = "Advanced Report";
            this.buttonShortCut2.Translatable = true;
            this.buttonShortCut2.UseVisualStyleBackColor = true;
            this.buttonShortCut2.Click += new System.EventHandler(this.buttonShortCut_Click);
            // 
            // buttonShortCut3
            // 
            this.buttonShortCut3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShortCut3.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonShortCut3.FlatAppearance.BorderSize = 2;
            this.buttonShortCut3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShortCut3.Location = new System.Drawing.Point(3, 83);
            this.buttonShortCut3.Name = "buttonShortCut3";
            this.buttonShortCut3.Size = new System.Drawing.Size(182, 34);
            this.buttonShortCut3.TabIndex = 2;
            this.buttonShortCut3.Text = "Advanced Zeroing";
            this.buttonShortCut3.Translatable = true;
            this.buttonShortCut3.UseVisualStyleBackColor = true;
            this.buttonShortCut3.Click += new System.EventHandler(this.buttonShortCut_Click);
            // 
            // buttonShortCut4
            // 
            this.buttonShortCut4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShortCut4.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonShortCut4.FlatAppearance.BorderSize = 2;
            this.buttonShortCut4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShortCut4.Location = new System.Drawing.Point(3, 123);
            this.buttonShortCut4.Name = "buttonShortCut4";
            this.buttonShortCut4.Size = new System.Drawing.Size(182, 34);
            this.buttonShortCut4.TabIndex = 3;
            this.buttonShortCut4.Text = "Serial Port Settings";
            this.buttonShortCut4.Translatable = true;
            this.buttonShortCut4.UseVisualStyleBackColor = true;
            this.buttonShortCut4.Click += new System.EventHandler(this.buttonShortCut_Click);
            // 
            // buttonShortCut5
            // 
            this.buttonShortCut5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShortCut5.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonShortCut5.FlatAppearance.BorderSize = 2;
            this.buttonShortCut5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShortCut5.Location = new System.Drawing.Point(3, 163);
            this.buttonShortCut5.Name = "buttonShortCut5";
            this.buttonShortCut5.Size = new System.Drawing.Size(182, 34);
            this.buttonShortCut5.TabIndex = 4;
            this.buttonShortCut5.Text = "Ethernet Port Settings";
            this.buttonShortCut5.Translatable = true;
            this.buttonShortCut5.UseVisualStyleBackColor = true;
            this.buttonShortCut5.Click += new System.EventHandler(this.buttonShortCut_Click);
            // 
            // buttonShortCut6
            // 
            this.buttonShortCut6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShortCut6.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonShortCut6.FlatAppearance.BorderSize = 2;
            this.buttonShortCut6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShortCut6.Location = new System.Drawing.Point(3, 203);
            this.buttonShortCut6.Name = "buttonShortCut6";
            this.buttonShortCut6.Size = new System.Drawing.Size(182, 34);
            this.buttonShortCut6.TabIndex = 5;
            this.buttonShortCut6.Text = "CUSTOM-RU Test";
            this.buttonShortCut6.Translatable = true;
            this.buttonShortCut6.UseVisualStyleBackColor = true;
            this.buttonShortCut6.Click += new System.EventHandler(this.buttonShortCut_Click);
            // 
            // buttonShortCut7
            // 
            this.buttonShortCut7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShortCut7.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonShortCut7.FlatAppearance.BorderSize = 2;
            this.buttonShortCut7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShortCut7.Location = new System.Drawing.Point(3, 243);
            this.buttonShortCut7.Name = "buttonShortCut7";
            this.buttonShortCut7.Size = new System.Drawing.Size(182, 34);
            this.buttonShortCut7.TabIndex = 6;
            this.buttonShortCut7.Text = "Empty";
            this.buttonShortCut7.Translatable = true;
            this.buttonShortCut7.UseVisualStyleBackColor = true;
            this.buttonShortCut7.Click += new System.EventHandler(this.buttonShortCut_Click);
            // 
            // ShorcutListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(200, 294);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ShorcutListForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ShorcutListForm";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonShortCut1;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonShortCut2;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonShortCut3;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonShortCut4;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonShortCut5;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonShortCut6;
        private TalbeVex.SelvoMex.Multilang.BaseButton buttonShortCut7;
    }
}
