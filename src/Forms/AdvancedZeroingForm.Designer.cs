using TalbeVex.SelvoMex.Multilang;
using System.Drawing;
using System.Windows.Forms;
namespace TalbeVex.SelvoMex.Forms
{
    partial class AdvancedZeroingForm
    {
        #region Properties
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanelMain;
        private BaseButton buttonCommand0;
        private BaseButton buttonCommand1;
        private BaseButton buttonCommand2;
        private BaseButton buttonCommand3;
        private BaseButton buttonCommand4;
        private BaseButton buttonCommand5;
        private BaseButton buttonCommand6;
        private BaseButton buttonCommand7;
        private BaseButton buttonCommand8;
        private BaseButton buttonCommand9;
        private BaseButton buttonClose;
        private ProgressBar progressBar;
        private BaseButton buttonCommand10;
        private BaseButton buttonCommand11;
        private BaseButton buttonCommand12;
        private BaseButton buttonCommand13;
        private BaseButton buttonCommand14;
        private BaseButton buttonCommand15;
        private BaseButton buttonCommand16;
        private BaseButton buttonCommand17;
        private BaseButton buttonCommand18;
        private BaseButton buttonCommand19;
        #endregion Properties

        #region Protected Methods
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedZeroingForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCommand0 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand1 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonClose = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonCommand2 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand3 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand4 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand5 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand6 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand7 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand8 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand9 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand10 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand11 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand12 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand13 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand14 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand15 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand16 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand17 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand18 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonCommand19 = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand0, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand1, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonClose, 3, 5);
            this.tableLayoutPanelMain.Controls.Add(this.progressBar, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand2, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand3, 3, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand4, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand5, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand6, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand7, 3, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand8, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand9, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand10, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand11, 3, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand12, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand13, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand14, 2, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand15, 3, 3);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand16, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand17, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand18, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommand19, 3, 4);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 6;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(634, 412);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonCommand0
            // 
            this.buttonCommand0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand0.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand0.FlatAppearance.BorderSize = 2;
            this.buttonCommand0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand0.Location = new System.Drawing.Point(3, 3);
            this.buttonCommand0.Name = "buttonCommand0";
            this.buttonCommand0.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand0.TabIndex = 0;
            this.buttonCommand0.Text = "0";
            this.buttonCommand0.Translatable = true;
            this.buttonCommand0.UseVisualStyleBackColor = true;
            this.buttonCommand0.Visible = false;
            this.buttonCommand0.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand1
            // 
            this.buttonCommand1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand1.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand1.FlatAppearance.BorderSize = 2;
            this.buttonCommand1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand1.Location = new System.Drawing.Point(161, 3);
            this.buttonCommand1.Name = "buttonCommand1";
            this.buttonCommand1.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand1.TabIndex = 1;
            this.buttonCommand1.Text = "1";
            this.buttonCommand1.Translatable = true;
            this.buttonCommand1.UseVisualStyleBackColor = true;
            this.buttonCommand1.Visible = false;
            this.buttonCommand1.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonClose.BackColor = System.Drawing.Color.White;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(504, 383);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Close";
            this.buttonClose.Translatable = true;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.SetColumnSpan(this.progressBar, 2);
            this.progressBar.Location = new System.Drawing.Point(3, 383);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(310, 20);
            this.progressBar.TabIndex = 11;
            // 
            // buttonCommand2
            // 
            this.buttonCommand2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand2.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand2.FlatAppearance.BorderSize = 2;
            this.buttonCommand2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand2.Location = new System.Drawing.Point(319, 3);
            this.buttonCommand2.Name = "buttonCommand2";
            this.buttonCommand2.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand2.TabIndex = 2;
            this.buttonCommand2.Text = "2";
            this.buttonCommand2.Translatable = true;
            this.buttonCommand2.UseVisualStyleBackColor = true;
            this.buttonCommand2.Visible = false;
            this.buttonCommand2.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand3
            // 
            this.buttonCommand3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand3.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand3.FlatAppearance.BorderSize = 2;
            this.buttonCommand3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand3.Location = new System.Drawing.Point(477, 3);
            this.buttonCommand3.Name = "buttonCommand3";
            this.buttonCommand3.Size = new System.Drawing.Size(154, 70);
            this.buttonCommand3.TabIndex = 3;
            this.buttonCommand3.Text = "3";
            this.buttonCommand3.Translatable = true;
            this.buttonCommand3.UseVisualStyleBackColor = true;
            this.buttonCommand3.Visible = false;
            this.buttonCommand3.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand4
            // 
            this.buttonCommand4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand4.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand4.FlatAppearance.BorderSize = 2;
            this.buttonCommand4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand4.Location = new System.Drawing.Point(3, 79);
            this.buttonCommand4.Name = "buttonCommand4";
            this.buttonCommand4.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand4.TabIndex = 4;
            this.buttonCommand4.Text = "4";
            this.buttonCommand4.Translatable = true;
            this.buttonCommand4.UseVisualStyleBackColor = true;
            this.buttonCommand4.Visible = false;
            this.buttonCommand4.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand5
            // 
            this.buttonCommand5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand5.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand5.FlatAppearance.BorderSize = 2;
            this.buttonCommand5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand5.Location = new System.Drawing.Point(161, 79);
            this.buttonCommand5.Name = "buttonCommand5";
            this.buttonCommand5.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand5.TabIndex = 5;
            this.buttonCommand5.Text = "5";
            this.buttonCommand5.Translatable = true;
            this.buttonCommand5.UseVisualStyleBackColor = true;
            this.buttonCommand5.Visible = false;
            this.buttonCommand5.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand6
            // 
            this.buttonCommand6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand6.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand6.FlatAppearance.BorderSize = 2;
            this.buttonCommand6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand6.Location = new System.Drawing.Point(319, 79);
            this.buttonCommand6.Name = "buttonCommand6";
            this.buttonCommand6.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand6.TabIndex = 6;
            this.buttonCommand6.Text = "6";
            this.buttonCommand6.Translatable = true;
            this.buttonCommand6.UseVisualStyleBackColor = true;
            this.buttonCommand6.Visible = false;
            this.buttonCommand6.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand7
            // 
            this.buttonCommand7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand7.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand7.FlatAppearance.BorderSize = 2;
            this.buttonCommand7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand7.Location = new System.Drawing.Point(477, 79);
            this.buttonCommand7.Name = "buttonCommand7";
            this.buttonCommand7.Size = new System.Drawing.Size(154, 70);
            this.buttonCommand7.TabIndex = 7;
            this.buttonCommand7.Text = "7";
            this.buttonCommand7.Translatable = true;
            this.buttonCommand7.UseVisualStyleBackColor = true;
            this.buttonCommand7.Visible = false;
            this.buttonCommand7.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand8
            // 
            this.buttonCommand8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand8.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand8.FlatAppearance.BorderSize = 2;
            this.buttonCommand8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand8.Location = new System.Drawing.Point(3, 155);
            this.buttonCommand8.Name = "buttonCommand8";
            this.buttonCommand8.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand8.TabIndex = 8;
            this.buttonCommand8.Text = "8";
            this.buttonCommand8.Translatable = true;
            this.buttonCommand8.UseVisualStyleBackColor = true;
            this.buttonCommand8.Visible = false;
            this.buttonCommand8.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand9
            // 
            this.buttonCommand9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand9.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand9.FlatAppearance.BorderSize = 2;
            this.buttonCommand9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand9.Location = new System.Drawing.Point(161, 155);
            this.buttonCommand9.Name = "buttonCommand9";
            this.buttonCommand9.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand9.TabIndex = 9;
            this.buttonCommand9.Text = "9";
            this.buttonCommand9.Translatable = true;
            this.buttonCommand9.UseVisualStyleBackColor = true;
            this.buttonCommand9.Visible = false;
            this.buttonCommand9.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand10
            // 
            this.buttonCommand10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand10.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand10.FlatAppearance.BorderSize = 2;
            this.buttonCommand10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand10.Location = new System.Drawing.Point(319, 155);
            this.buttonCommand10.Name = "buttonCommand10";
            this.buttonCommand10.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand10.TabIndex = 12;
            this.buttonCommand10.Text = "10";
            this.buttonCommand10.Translatable = true;
            this.buttonCommand10.UseVisualStyleBackColor = true;
            this.buttonCommand10.Visible = false;
            this.buttonCommand10.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand11
            // 
            this.buttonCommand11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand11.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand11.FlatAppearance.BorderSize = 2;
            this.buttonCommand11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand11.Location = new System.Drawing.Point(477, 155);
            this.buttonCommand11.Name = "buttonCommand11";
            this.buttonCommand11.Size = new System.Drawing.Size(154, 70);
            this.buttonCommand11.TabIndex = 13;
            this.buttonCommand11.Text = "11";
            this.buttonCommand11.Translatable = true;
            this.buttonCommand11.UseVisualStyleBackColor = true;
            this.buttonCommand11.Visible = false;
            this.buttonCommand11.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand12
            // 
            this.buttonCommand12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand12.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand12.FlatAppearance.BorderSize = 2;
            this.buttonCommand12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand12.Location = new System.Drawing.Point(3, 231);
            this.buttonCommand12.Name = "buttonCommand12";
            this.buttonCommand12.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand12.TabIndex = 14;
            this.buttonCommand12.Text = "12";
            this.buttonCommand12.Translatable = true;
            this.buttonCommand12.UseVisualStyleBackColor = true;
            this.buttonCommand12.Visible = false;
            this.buttonCommand12.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand13
            // 
            this.buttonCommand13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand13.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand13.FlatAppearance.BorderSize = 2;
            this.buttonCommand13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand13.Location = new System.Drawing.Point(161, 231);
            this.buttonCommand13.Name = "buttonCommand13";
            this.buttonCommand13.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand13.TabIndex = 15;
            this.buttonCommand13.Text = "13";
            this.buttonCommand13.Translatable = true;
            this.buttonCommand13.UseVisualStyleBackColor = true;
            this.buttonCommand13.Visible = false;
            this.buttonCommand13.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand14
            // 
            this.buttonCommand14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand14.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand14.FlatAppearance.BorderSize = 2;
            this.buttonCommand14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand14.Location = new System.Drawing.Point(319, 231);
            this.buttonCommand14.Name = "buttonCommand14";
            this.buttonCommand14.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand14.TabIndex = 16;
            this.buttonCommand14.Text = "14";
            this.buttonCommand14.Translatable = true;
            this.buttonCommand14.UseVisualStyleBackColor = true;
            this.buttonCommand14.Visible = false;
            this.buttonCommand14.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand15
            // 
            this.buttonCommand15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand15.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand15.FlatAppearance.BorderSize = 2;
            this.buttonCommand15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand15.Location = new System.Drawing.Point(477, 231);
            this.buttonCommand15.Name = "buttonCommand15";
            this.buttonCommand15.Size = new System.Drawing.Size(154, 70);
            this.buttonCommand15.TabIndex = 17;
            this.buttonCommand15.Text = "15";
            this.buttonCommand15.Translatable = true;
            this.buttonCommand15.UseVisualStyleBackColor = true;
            this.buttonCommand15.Visible = false;
            this.buttonCommand15.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand16
            // 
            this.buttonCommand16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand16.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand16.FlatAppearance.BorderSize = 2;
            this.buttonCommand16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand16.Location = new System.Drawing.Point(3, 307);
            this.buttonCommand16.Name = "buttonCommand16";
            this.buttonCommand16.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand16.TabIndex = 18;
            this.buttonCommand16.Text = "16";
            this.buttonCommand16.Translatable = true;
            this.buttonCommand16.UseVisualStyleBackColor = true;
            this.buttonCommand16.Visible = false;
            this.buttonCommand16.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand17
            // 
            this.buttonCommand17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand17.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand17.FlatAppearance.BorderSize = 2;
            this.buttonCommand17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand17.Location = new System.Drawing.Point(161, 307);
            this.buttonCommand17.Name = "buttonCommand17";
            this.buttonCommand17.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand17.TabIndex = 19;
            this.buttonCommand17.Text = "17";
            this.buttonCommand17.Translatable = true;
            this.buttonCommand17.UseVisualStyleBackColor = true;
            this.buttonCommand17.Visible = false;
            this.buttonCommand17.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand18
            // 
            this.buttonCommand18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand18.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand18.FlatAppearance.BorderSize = 2;
            this.buttonCommand18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand18.Location = new System.Drawing.Point(319, 307);
            this.buttonCommand18.Name = "buttonCommand18";
            this.buttonCommand18.Size = new System.Drawing.Size(152, 70);
            this.buttonCommand18.TabIndex = 20;
            this.buttonCommand18.Text = "18";
            this.buttonCommand18.Translatable = true;
            this.buttonCommand18.UseVisualStyleBackColor = true;
            this.buttonCommand18.Visible = false;
            this.buttonCommand18.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand19
            // 
            this.buttonCommand19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCommand19.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonCommand19.FlatAppearance.BorderSize = 2;
            this.buttonCommand19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCommand19.Location = new System.Drawing.Point(477, 307);
            this.buttonCommand19.Name = "buttonCommand19";
            this.buttonCommand19.Size = new System.Drawing.Size(154, 70);
            this.buttonCommand19.TabIndex = 21;
            this.buttonCommand19.Text = "19";
            this.buttonCommand19.Translatable = true;
            this.buttonCommand19.UseVisualStyleBackColor = true;
            this.buttonCommand19.Visible = false;
            this.buttonCommand19.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // AdvancedZeroingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedZeroingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Zeroing Series";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Protected Methods
    }
}
