/*
 * Shows one button per family of printer parameters and writes a family's edited values to the
 * printer in the background. On load, Params is filtered: admin-level entries are dropped unless
 * GlobalConst.SuperUserBypass is set, and allowedParMgr removes the rest. The remainder is grouped
 * by FamilyCode, and each group goes on one of twenty hidden buttons, stored in its Tag. A click
 * opens PrinterParamSettingsForm on that group. On OK, ParentMap's database is updated, every
 * parameter is flagged for writing, and a BackgroundWorker sends them over the chosen link while a
 * wait dialog and the progress bar run. Callers must set the public properties before the form
 * loads.
 */
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class AdvancedConfigurationForm : BaseForm
    {
        /// <summary>
        /// Passed unchanged as the first argument of every SaveRxPrinterParametersOnPrinter call.
        /// </summary>
        public string DBVersion { get; set; }
        /// <summary>
        /// Must be non-null whenever Params is non-null, because FillParamButtonList calls it
        /// without a check.
        /// </summary>
        public AllowedParamsMgr allowedParMgr { get; set; }
        public List<PrinterParamBase> Params { get; set; }
        /// <summary>
        /// Receives the edited parameters through UpdateRxDatabase before the printer write starts.
        /// </summary>
        public MainForm ParentMap { get; set; }
        /// <summary>
        /// Only this class can read it, and DoWork uses it to pick the transport. USB or any
        /// unlisted value throws inside the worker, so the user sees the error message with
        /// "Generic Error".
        /// </summary>
        public ComunicationTypeEnum ComunicationType { private get; set; }
        /// <summary>
        /// Forwarded as is to the parser for both RS232 and Ethernet.
        /// </summary>
        public object[] ComunicationParams { private get; set; }

        public AdvancedConfigurationForm()
        {
            InitializeComponent();
            this.Load += AdvancedConfigurationForm_Load;
        }

        private void AdvancedConfigurationForm_Load(object sender, EventArgs e)
        {
            // Worker progress values are assigned straight to Value, so they must fall within
            // 0..200 or the ProgressBar setter throws.
            progressBar.Maximum = 200;
            // With null Params no button is made visible, so only Close is usable.
            if (Params != null) FillParamButtonList(Params);
        }

        private void FillParamButtonList(List<PrinterParamBase> parameters)
        {
            // Layout is suspended while up to twenty buttons change text and visibility, then
            // resumed once at the end.
            SuspendLayout();
            if (!GlobalConst.SuperUserBypass) parameters = parameters.Where(p => !p.AdminLevel).ToList();
            parameters = allowedParMgr.GetAllowedParametersFromGlob(parameters);
            // GroupBy keeps groups in the order each FamilyCode first appears and never yields an
            // empty group, so List[0] always exists. For families A, B, A the result is A with two
            // items and then B.
            var groupedSeries = (from p in parameters
                group p by p.FamilyCode
                into grp
                select new { GroupedParams = grp.Key, List = grp.ToList() }).ToArray();

            // Only indices 0 to 19 have a button. With 23 families, the last three groups match no
            // case and stay unreachable.
            for (var i = 0; i < groupedSeries.Length; i++)
            {
                var grouped = groupedSeries[i];
                switch (i)
                {
                    case 0:
                        buttonCommand0.Visible = true;
                        // The label comes from the first parameter of the group, so all members
                        // are expected to share one FamilyDescription.
                        buttonCommand0.Text = grouped.List[0].FamilyDescription;
                        // The click handler reads this list back from the Tag to learn which
                        // parameters the button stands for.
                        buttonCommand0.Tag = grouped.List;
                        break;
                    case 1:
                        buttonCommand1.Visible = true;
                        buttonCommand1.Text = grouped.List[0].FamilyDescription;
                        buttonCommand1.Tag = grouped.List;
                        break;
                    case 2:
                        buttonCommand2.Visible = true;
                        buttonCommand2.Text = grouped.List[0].FamilyDescription;
                        buttonCommand2.Tag = grouped.List;
                        break;
                    case 3:
                        buttonCommand3.Visible = true;
                        buttonCommand3.Text = grouped.List[0].FamilyDescription;
                        buttonCommand3.Tag = grouped.List;
                        break;
                    case 4:
                        buttonCommand4.Visible = true;
                        buttonCommand4.Text = grouped.List[0].FamilyDescription;
                        buttonCommand4.Tag = grouped.List;
                        break;
                    case 5:
                        buttonCommand5.Visible = true;
                        buttonCommand5.Text = grouped.List[0].FamilyDescription;
                        buttonCommand5.Tag = grouped.List;
                        break;
                    case 6:
                        buttonCommand6.Visible = true;
                        buttonCommand6.Text = grouped.List[0].FamilyDescription;
                        buttonCommand6.Tag = grouped.List;
                        break;
                    case 7:
                        buttonCommand7.Visible = true;
                        buttonCommand7.Text = grouped.List[0].FamilyDescription;
                        buttonCommand7.Tag = grouped.List;
                        break;
                    case 8:
                        buttonCommand8.Visible = true;
                        buttonCommand8.Text = grouped.List[0].FamilyDescription;
                        buttonCommand8.Tag = grouped.List;
                        break;
                    case 9:
                        buttonCommand9.Visible = true;
                        buttonCommand9.Text = grouped.List[0].FamilyDescription;
                        buttonCommand9.Tag = grouped.List;
                        break;
                    case 10:
                        buttonCommand10.Visible = true;
                        buttonCommand10.Text = grouped.List[0].FamilyDescription;
                        buttonCommand10.Tag = grouped.List;
                        break;
                    case 11:
                        buttonCommand11.Visible = true;
                        buttonCommand11.Text = grouped.List[0].FamilyDescription;
                        buttonCommand11.Tag = grouped.List;
                        break;
                    case 12:
                        buttonCommand12.Visible = true;
                        buttonCommand12.Text = grouped.List[0].FamilyDescription;
                        buttonCommand12.Tag = grouped.List;
                        break;
                    case 13:
                        buttonCommand13.Visible = true;
                        buttonCommand13.Text = grouped.List[0].FamilyDescription;
                        buttonCommand13.Tag = grouped.List;
                        break;
                    case 14:
                        buttonCommand14.Visible = true;
                        buttonCommand14.Text = grouped.List[0].FamilyDescription;
                        buttonCommand14.Tag = grouped.List;
                        break;
                    case 15:
                        buttonCommand15.Visible = true;
                        buttonCommand15.Text = grouped.List[0].FamilyDescription;
                        buttonCommand15.Tag = grouped.List;
                        break;
                    case 16:
                        buttonCommand16.Visible = true;
                        buttonCommand16.Text = grouped.List[0].FamilyDescription;
                        buttonCommand16.Tag = grouped.List;
                        break;
                    case 17:
                        buttonCommand17.Visible = true;
                        buttonCommand17.Text = grouped.List[0].FamilyDescription;
                        buttonCommand17.Tag = grouped.List;
                        break;
                    case 18:
                        buttonCommand18.Visible = true;
                        buttonCommand18.Text = grouped.List[0].FamilyDescription;
                        buttonCommand18.Tag = grouped.List;
                        break;
                    case 19:
                        buttonCommand19.Visible = true;
                        buttonCommand19.Text = grouped.List[0].FamilyDescription;
                        buttonCommand19.Tag = grouped.List;
                        break;
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// Shared by all twenty command buttons through the designer's Click wiring. It opens the
        /// editor, persists the result, and then starts the printer write.
        /// </summary>
        private void buttonCommand_Click(Object sender, EventArgs e)
        {
            var btn = sender as Button;
            // A button without a Tag, or with an empty list, does nothing.
            if (btn == null || btn.Tag == null) return;
            var parameters = btn.Tag as List<PrinterParamBase>;
            if (parameters == null || parameters.Count <= 0) return;
            var sForm = new PrinterParamSettingsForm { PrinterParameters = parameters.ToArray(), FormTitle = Re6Cache.Current.GetTextElement("InfoMsg5") };
            sForm.ShowDialog();
            // Cancelling the editor leaves both the database and the printer untouched.
            if (sForm.DialogResult != DialogResult.OK) return;
            // The database is updated before the printer write, so it keeps the new values even if
            // the write later fails.
            ParentMap.UpdateRxDatabase(sForm.PrinterParameters);
            // Every edited parameter is flagged for writing, not just the changed ones.
            for (int i = 0; i < sForm.PrinterParameters.Count(); i++)
            {
                sForm.PrinterParameters[i].SelectedForWrite = true;
            }

            var wo = new WaitOperation();
            // The worker is passed by ref into the parser so the parser can report progress and
            // check cancellation. Because the worker is created on the UI thread, ProgressChanged
            // and RunWorkerCompleted are raised back on that thread, which lets them touch
            // controls directly.
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.ProgressChanged += (snd, ea) => progressBar.Value = ea.ProgressPercentage;
            backgroundWorker.DoWork += (snd, ea) =>
            {
                switch (ComunicationType)
                {
                    case ComunicationTypeEnum.RS232:
                        // The returned object becomes ea.Result and is read as an OperationResult
                        // on completion.
                        ea.Result = RxDatabaseToFwProtocolParser.SaveRxPrinterParametersOnPrinter(DBVersion, sForm.PrinterParameters, ComunicationTypeEnum.RS232, ref backgroundWorker, ComunicationParams);
                        break;
                    case ComunicationTypeEnum.Ethernet:
                        ea.Result = RxDatabaseToFwProtocolParser.SaveRxPrinterParametersOnPrinter(DBVersion, sForm.PrinterParameters, ComunicationTypeEnum.Ethernet, ref backgroundWorker, ComunicationParams);
                        break;
                    case ComunicationTypeEnum.USB:
                        // An exception thrown in DoWork does not reach the UI thread directly.
                        // BackgroundWorker stores it in ea.Error for the completed handler.
                        throw new NotImplementedException("USB Comunication NOT Implemented");
                    default:
                        throw new NotImplementedException("Comunication Type NOT Selected");
                }
            };
            backgroundWorker.RunWorkerCompleted += (snd, ea) =>
            {
                // The wait dialog is closed and disposed before any message box, so the result
                // message is not hidden behind it.
                wo.CloseDialog();
                wo.DisposeDialog();
                progressBar.Value = 0;
                // Result is read only when Error is null, because reading
                // RunWorkerCompletedEventArgs.Result after a failure throws. A failure or a
                // non-OperationResult value leaves operation null.
                var operation = ea.Error == null ? ea.Result as OperationResult : null;
                if (operation != null && operation.OperationIsOK)
                {
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg1"), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The localized ErrorMsg2 template gets a newline as argument 0 and the detail
                    // text as argument 1. The detail falls back to "Generic Error" when no
                    // OperationResult is available.
                    MessageBox.Show(this, string.Format(Re6Cache.Current.GetTextElement("ErrorMsg2"), Environment.NewLine, operation == null ? "Generic Error" : operation.Message), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Focus returns to this form once the outcome has been reported.
                Focus();
            };
            // The worker starts before the wait dialog is shown, and RunWorkerCompleted is what
            // closes that dialog.
            backgroundWorker.RunWorkerAsync();
            wo.Show(this);
        }

        /// <summary>
        /// Disposes the designer-created components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form
        private System.ComponentModel.IContainer components;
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

        /// <summary>
        /// Builds a 4-column grid with five 20% rows of command buttons, placed row-major
        /// (buttonCommand0 at column 0 row 0, buttonCommand4 at column 0 row 1), and a fixed
        /// 30-pixel bottom row. The bottom row holds the progress bar across two columns and the
        /// Close button, which is the form's CancelButton, so Escape closes it with
        /// DialogResult.Cancel. Every command button starts hidden with placeholder text.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedConfigurationForm));
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.buttonCommand0 = new BaseButton();
            this.buttonCommand1 = new BaseButton();
            this.buttonCommand2 = new BaseButton();
            this.buttonCommand9 = new BaseButton();
            this.buttonCommand8 = new BaseButton();
            this.buttonCommand7 = new BaseButton();
            this.buttonCommand6 = new BaseButton();
            this.buttonCommand5 = new BaseButton();
            this.buttonCommand4 = new BaseButton();
            this.buttonCommand3 = new BaseButton();
            this.buttonClose = new BaseButton();
            this.progressBar = new ProgressBar();
            this.buttonCommand10 = new BaseButton();
            this.buttonCommand11 = new BaseButton();
            this.buttonCommand12 = new BaseButton();
            this.buttonCommand13 = new BaseButton();
            this.buttonCommand14 = new BaseButton();
            this.buttonCommand15 = new BaseButton();
            this.buttonCommand16 = new BaseButton();
            this.buttonCommand17 = new BaseButton();
            this.buttonCommand18 = new BaseButton();
            this.buttonCommand19 = new BaseButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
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
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 6;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.Size = new Size(634, 412);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonCommand0
            // 
            this.buttonCommand0.Dock = DockStyle.Fill;
            this.buttonCommand0.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand0.FlatAppearance.BorderSize = 2;
            this.buttonCommand0.FlatStyle = FlatStyle.Flat;
            this.buttonCommand0.Location = new Point(3, 3);
            this.buttonCommand0.Name = "buttonCommand0";
            this.buttonCommand0.Size = new Size(152, 70);
            this.buttonCommand0.TabIndex = 0;
            this.buttonCommand0.Text = "0";
            this.buttonCommand0.Translatable = true;
            this.buttonCommand0.UseVisualStyleBackColor = true;
            this.buttonCommand0.Visible = false;
            this.buttonCommand0.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand1
            // 
            this.buttonCommand1.Dock = DockStyle.Fill;
            this.buttonCommand1.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand1.FlatAppearance.BorderSize = 2;
            this.buttonCommand1.FlatStyle = FlatStyle.Flat;
            this.buttonCommand1.Location = new Point(161, 3);
            this.buttonCommand1.Name = "buttonCommand1";
            this.buttonCommand1.Size = new Size(152, 70);
            this.buttonCommand1.TabIndex = 1;
            this.buttonCommand1.Text = "1";
            this.buttonCommand1.Translatable = true;
            this.buttonCommand1.UseVisualStyleBackColor = true;
            this.buttonCommand1.Visible = false;
            this.buttonCommand1.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand2
            // 
            this.buttonCommand2.Dock = DockStyle.Fill;
            this.buttonCommand2.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand2.FlatAppearance.BorderSize = 2;
            this.buttonCommand2.FlatStyle = FlatStyle.Flat;
            this.buttonCommand2.Location = new Point(319, 3);
            this.buttonCommand2.Name = "buttonCommand2";
            this.buttonCommand2.Size = new Size(152, 70);
            this.buttonCommand2.TabIndex = 2;
            this.buttonCommand2.Text = "2";
            this.buttonCommand2.Translatable = true;
            this.buttonCommand2.UseVisualStyleBackColor = true;
            this.buttonCommand2.Visible = false;
            this.buttonCommand2.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand9
            // 
            this.buttonCommand9.Dock = DockStyle.Fill;
            this.buttonCommand9.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand9.FlatAppearance.BorderSize = 2;
            this.buttonCommand9.FlatStyle = FlatStyle.Flat;
            this.buttonCommand9.Location = new Point(161, 155);
            this.buttonCommand9.Name = "buttonCommand9";
            this.buttonCommand9.Size = new Size(152, 70);
            this.buttonCommand9.TabIndex = 9;
            this.buttonCommand9.Text = "9";
            this.buttonCommand9.Translatable = true;
            this.buttonCommand9.UseVisualStyleBackColor = true;
            this.buttonCommand9.Visible = false;
            this.buttonCommand9.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand8
            // 
            this.buttonCommand8.Dock = DockStyle.Fill;
            this.buttonCommand8.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand8.FlatAppearance.BorderSize = 2;
            this.buttonCommand8.FlatStyle = FlatStyle.Flat;
            this.buttonCommand8.Location = new Point(3, 155);
            this.buttonCommand8.Name = "buttonCommand8";
            this.buttonCommand8.Size = new Size(152, 70);
            this.buttonCommand8.TabIndex = 8;
            this.buttonCommand8.Text = "8";
            this.buttonCommand8.Translatable = true;
            this.buttonCommand8.UseVisualStyleBackColor = true;
            this.buttonCommand8.Visible = false;
            this.buttonCommand8.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand7
            // 
            this.buttonCommand7.Dock = DockStyle.Fill;
            this.buttonCommand7.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand7.FlatAppearance.BorderSize = 2;
            this.buttonCommand7.FlatStyle = FlatStyle.Flat;
            this.buttonCommand7.Location = new Point(477, 79);
            this.buttonCommand7.Name = "buttonCommand7";
            this.buttonCommand7.Size = new Size(154, 70);
            this.buttonCommand7.TabIndex = 7;
            this.buttonCommand7.Text = "7";
            this.buttonCommand7.Translatable = true;
            this.buttonCommand7.UseVisualStyleBackColor = true;
            this.buttonCommand7.Visible = false;
            this.buttonCommand7.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand6
            // 
            this.buttonCommand6.Dock = DockStyle.Fill;
            this.buttonCommand6.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand6.FlatAppearance.BorderSize = 2;
            this.buttonCommand6.FlatStyle = FlatStyle.Flat;
            this.buttonCommand6.Location = new Point(319, 79);
            this.buttonCommand6.Name = "buttonCommand6";
            this.buttonCommand6.Size = new Size(152, 70);
            this.buttonCommand6.TabIndex = 6;
            this.buttonCommand6.Text = "6";
            this.buttonCommand6.Translatable = true;
            this.buttonCommand6.UseVisualStyleBackColor = true;
            this.buttonCommand6.Visible = false;
            this.buttonCommand6.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand5
            // 
            this.buttonCommand5.Dock = DockStyle.Fill;
            this.buttonCommand5.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand5.FlatAppearance.BorderSize = 2;
            this.buttonCommand5.FlatStyle = FlatStyle.Flat;
            this.buttonCommand5.Location = new Point(161, 79);
            this.buttonCommand5.Name = "buttonCommand5";
            this.buttonCommand5.Size = new Size(152, 70);
            this.buttonCommand5.TabIndex = 5;
            this.buttonCommand5.Text = "5";
            this.buttonCommand5.Translatable = true;
            this.buttonCommand5.UseVisualStyleBackColor = true;
            this.buttonCommand5.Visible = false;
            this.buttonCommand5.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand4
            // 
            this.buttonCommand4.Dock = DockStyle.Fill;
            this.buttonCommand4.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand4.FlatAppearance.BorderSize = 2;
            this.buttonCommand4.FlatStyle = FlatStyle.Flat;
            this.buttonCommand4.Location = new Point(3, 79);
            this.buttonCommand4.Name = "buttonCommand4";
            this.buttonCommand4.Size = new Size(152, 70);
            this.buttonCommand4.TabIndex = 4;
            this.buttonCommand4.Text = "4";
            this.buttonCommand4.Translatable = true;
            this.buttonCommand4.UseVisualStyleBackColor = true;
            this.buttonCommand4.Visible = false;
            this.buttonCommand4.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand3
            // 
            this.buttonCommand3.Dock = DockStyle.Fill;
            this.buttonCommand3.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand3.FlatAppearance.BorderSize = 2;
            this.buttonCommand3.FlatStyle = FlatStyle.Flat;
            this.buttonCommand3.Location = new Point(477, 3);
            this.buttonCommand3.Name = "buttonCommand3";
            this.buttonCommand3.Size = new Size(154, 70);
            this.buttonCommand3.TabIndex = 3;
            this.buttonCommand3.Text = "3";
            this.buttonCommand3.Translatable = true;
            this.buttonCommand3.UseVisualStyleBackColor = true;
            this.buttonCommand3.Visible = false;
            this.buttonCommand3.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top;
            this.buttonClose.BackColor = Color.White;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(504, 383);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 23);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Close";
            this.buttonClose.Translatable = true;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tableLayoutPanelMain.SetColumnSpan(this.progressBar, 2);
            this.progressBar.Location = new Point(3, 383);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(310, 20);
            this.progressBar.TabIndex = 11;
            // 
            // buttonCommand10
            // 
            this.buttonCommand10.Dock = DockStyle.Fill;
            this.buttonCommand10.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand10.FlatAppearance.BorderSize = 2;
            this.buttonCommand10.FlatStyle = FlatStyle.Flat;
            this.buttonCommand10.Location = new Point(319, 155);
            this.buttonCommand10.Name = "buttonCommand10";
            this.buttonCommand10.Size = new Size(152, 70);
            this.buttonCommand10.TabIndex = 12;
            this.buttonCommand10.Text = "10";
            this.buttonCommand10.Translatable = true;
            this.buttonCommand10.UseVisualStyleBackColor = true;
            this.buttonCommand10.Visible = false;
            this.buttonCommand10.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand11
            // 
            this.buttonCommand11.Dock = DockStyle.Fill;
            this.buttonCommand11.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand11.FlatAppearance.BorderSize = 2;
            this.buttonCommand11.FlatStyle = FlatStyle.Flat;
            this.buttonCommand11.Location = new Point(477, 155);
            this.buttonCommand11.Name = "buttonCommand11";
            this.buttonCommand11.Size = new Size(154, 70);
            this.buttonCommand11.TabIndex = 13;
            this.buttonCommand11.Text = "11";
            this.buttonCommand11.Translatable = true;
            this.buttonCommand11.UseVisualStyleBackColor = true;
            this.buttonCommand11.Visible = false;
            this.buttonCommand11.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand12
            // 
            this.buttonCommand12.Dock = DockStyle.Fill;
            this.buttonCommand12.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand12.FlatAppearance.BorderSize = 2;
            this.buttonCommand12.FlatStyle = FlatStyle.Flat;
            this.buttonCommand12.Location = new Point(3, 231);
            this.buttonCommand12.Name = "buttonCommand12";
            this.buttonCommand12.Size = new Size(152, 70);
            this.buttonCommand12.TabIndex = 14;
            this.buttonCommand12.Text = "12";
            this.buttonCommand12.Translatable = true;
            this.buttonCommand12.UseVisualStyleBackColor = true;
            this.buttonCommand12.Visible = false;
            this.buttonCommand12.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand13
            // 
            this.buttonCommand13.Dock = DockStyle.Fill;
            this.buttonCommand13.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand13.FlatAppearance.BorderSize = 2;
            this.buttonCommand13.FlatStyle = FlatStyle.Flat;
            this.buttonCommand13.Location = new Point(161, 231);
            this.buttonCommand13.Name = "buttonCommand13";
            this.buttonCommand13.Size = new Size(152, 70);
            this.buttonCommand13.TabIndex = 15;
            this.buttonCommand13.Text = "13";
            this.buttonCommand13.Translatable = true;
            this.buttonCommand13.UseVisualStyleBackColor = true;
            this.buttonCommand13.Visible = false;
            this.buttonCommand13.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand14
            // 
            this.buttonCommand14.Dock = DockStyle.Fill;
            this.buttonCommand14.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand14.FlatAppearance.BorderSize = 2;
            this.buttonCommand14.FlatStyle = FlatStyle.Flat;
            this.buttonCommand14.Location = new Point(319, 231);
            this.buttonCommand14.Name = "buttonCommand14";
            this.buttonCommand14.Size = new Size(152, 70);
            this.buttonCommand14.TabIndex = 16;
            this.buttonCommand14.Text = "14";
            this.buttonCommand14.Translatable = true;
            this.buttonCommand14.UseVisualStyleBackColor = true;
            this.buttonCommand14.Visible = false;
            this.buttonCommand14.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand15
            // 
            this.buttonCommand15.Dock = DockStyle.Fill;
            this.buttonCommand15.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand15.FlatAppearance.BorderSize = 2;
            this.buttonCommand15.FlatStyle = FlatStyle.Flat;
            this.buttonCommand15.Location = new Point(477, 231);
            this.buttonCommand15.Name = "buttonCommand15";
            this.buttonCommand15.Size = new Size(154, 70);
            this.buttonCommand15.TabIndex = 17;
            this.buttonCommand15.Text = "15";
            this.buttonCommand15.Translatable = true;
            this.buttonCommand15.UseVisualStyleBackColor = true;
            this.buttonCommand15.Visible = false;
            this.buttonCommand15.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand16
            // 
            this.buttonCommand16.Dock = DockStyle.Fill;
            this.buttonCommand16.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand16.FlatAppearance.BorderSize = 2;
            this.buttonCommand16.FlatStyle = FlatStyle.Flat;
            this.buttonCommand16.Location = new Point(3, 307);
            this.buttonCommand16.Name = "buttonCommand16";
            this.buttonCommand16.Size = new Size(152, 70);
            this.buttonCommand16.TabIndex = 18;
            this.buttonCommand16.Text = "16";
            this.buttonCommand16.Translatable = true;
            this.buttonCommand16.UseVisualStyleBackColor = true;
            this.buttonCommand16.Visible = false;
            this.buttonCommand16.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand17
            // 
            this.buttonCommand17.Dock = DockStyle.Fill;
            this.buttonCommand17.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand17.FlatAppearance.BorderSize = 2;
            this.buttonCommand17.FlatStyle = FlatStyle.Flat;
            this.buttonCommand17.Location = new Point(161, 307);
            this.buttonCommand17.Name = "buttonCommand17";
            this.buttonCommand17.Size = new Size(152, 70);
            this.buttonCommand17.TabIndex = 19;
            this.buttonCommand17.Text = "17";
            this.buttonCommand17.Translatable = true;
            this.buttonCommand17.UseVisualStyleBackColor = true;
            this.buttonCommand17.Visible = false;
            this.buttonCommand17.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand18
            // 
            this.buttonCommand18.Dock = DockStyle.Fill;
            this.buttonCommand18.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand18.FlatAppearance.BorderSize = 2;
            this.buttonCommand18.FlatStyle = FlatStyle.Flat;
            this.buttonCommand18.Location = new Point(319, 307);
            this.buttonCommand18.Name = "buttonCommand18";
            this.buttonCommand18.Size = new Size(152, 70);
            this.buttonCommand18.TabIndex = 20;
            this.buttonCommand18.Text = "18";
            this.buttonCommand18.Translatable = true;
            this.buttonCommand18.UseVisualStyleBackColor = true;
            this.buttonCommand18.Visible = false;
            this.buttonCommand18.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // buttonCommand19
            // 
            this.buttonCommand19.Dock = DockStyle.Fill;
            this.buttonCommand19.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonCommand19.FlatAppearance.BorderSize = 2;
            this.buttonCommand19.FlatStyle = FlatStyle.Flat;
            this.buttonCommand19.Location = new Point(477, 307);
            this.buttonCommand19.Name = "buttonCommand19";
            this.buttonCommand19.Size = new Size(154, 70);
            this.buttonCommand19.TabIndex = 21;
            this.buttonCommand19.Text = "19";
            this.buttonCommand19.Translatable = true;
            this.buttonCommand19.UseVisualStyleBackColor = true;
            this.buttonCommand19.Visible = false;
            this.buttonCommand19.Click += new System.EventHandler(this.buttonCommand_Click);
            // 
            // AdvancedConfigurationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(634, 412);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Advanced Command Series";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
