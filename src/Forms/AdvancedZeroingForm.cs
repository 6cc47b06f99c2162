/*
 * Shows one button per parameter family, built from Params after filtering. Clicking a button
 * opens a settings dialog for that family's parameters and writes the confirmed values through
 * ParentMap. It then sends them to the printer on a BackgroundWorker while a wait dialog and the
 * progress bar show status, and reports the outcome and any returned report text. Params,
 * allowedParMgr, ParentMap, DBVersion, ComunicationType and ComunicationParams are read only at
 * Load or on click, so they can be set after construction but before those events.
 */
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class AdvancedZeroingForm : BaseForm
    {
        #region Properties

        /// <summary>
        /// Passed unchanged to GenerateRxReportOnPrinter on every send.
        /// </summary>
        public string DBVersion { get; set; }
        /// <summary>
        /// Dereferenced without a null check in FillParamButtonList, so it must be set whenever
        /// Params is non-null.
        /// </summary>
        public AllowedParamsMgr allowedParMgr { set; get; }
        /// <summary>
        /// When null at Load, no family button is made visible and only Close is usable.
        /// </summary>
        public List<PrinterParamBase> Params { get; set; }
        /// <summary>
        /// Receives the edited parameters through UpdateRxDatabase, so it must be set before any
        /// settings dialog is confirmed with OK.
        /// </summary>
        public MainForm ParentMap { get; set; }
        /// <summary>
        /// Selects the branch in DoWork; USB or any unlisted value throws there, and the user sees
        /// the generic error message.
        /// </summary>
        public ComunicationTypeEnum ComunicationType { private get; set; }
        /// <summary>
        /// Forwarded as-is to the parser for both RS232 and Ethernet.
        /// </summary>
        public object[] ComunicationParams { private get; set; }
        #endregion Properties

        #region Constructors

        public AdvancedZeroingForm()
        {            
            InitializeComponent();

            // Buttons are filled at Load rather than here because the public properties are
            // assigned after the constructor returns.
            this.Load += AdvancedZeroingForm_Load;

        }
        #endregion Constructors

        #region Private Methods

        private void AdvancedZeroingForm_Load(object sender, EventArgs e)
        {
            // ProgressChanged copies ProgressPercentage straight into Value, so reported values
            // must stay within 0..200 or ProgressBar throws ArgumentOutOfRangeException.
            this.progressBar.Maximum = 200;

            if (this.Params != null)
            {
                this.FillParamButtonList(this.Params);
            }
        }

        /// <summary>
        /// Maps parameter families onto the twenty fixed buttons; each visible button's Tag carries
        /// that family's list for the click handler.
        /// </summary>
        private void FillParamButtonList(List<PrinterParamBase> parameters)
        {
            this.SuspendLayout();

            // Unless the global bypass is on, parameters flagged AdminLevel are dropped;
            // reassigning the local leaves this.Params itself untouched.
            if (!GlobalConst.SuperUserBypass)
            {
                parameters = parameters.Where(p => p.AdminLevel == false).ToList();
            }

            // The allowed-parameter filter runs on what survives the admin filter, so both must
            // pass for a parameter to appear.
            parameters = this.allowedParMgr.GetAllowedParametersFromGlob(parameters);

            // GroupBy keeps first-appearance order of FamilyCode, e.g. families A,B,A,C give
            // groups A(2),B,C on buttons 0,1,2; every group is non-empty, so List[0] below cannot
            // be out of range.
            var grouped = parameters.GroupBy(p => p.FamilyCode).Select(grp => new { Key = grp.Key, List = grp.ToList() }).ToArray();

            for (int i = 0; i < grouped.Length; i++)
            {
                var item = grouped[i];
                // Only twenty buttons exist, so families from the twenty-first onward are silently
                // not shown.
                if (i >= 20)
                {
                    continue;
                }

                // Group i fills buttonCommand i, replacing its designer text with the first
                // member's FamilyDescription; buttons beyond the last group stay hidden with a
                // null Tag.
                switch (i)
                {
                    case 0:
                        this.buttonCommand0.Visible = true;
                        this.buttonCommand0.Text = item.List[0].FamilyDescription;
                        this.buttonCommand0.Tag = item.List;
                        break;

                    case 1:
                        this.buttonCommand1.Visible = true;
                        this.buttonCommand1.Text = item.List[0].FamilyDescription;
                        this.buttonCommand1.Tag = item.List;
                        break;

                    case 2:
                        this.buttonCommand2.Visible = true;
                        this.buttonCommand2.Text = item.List[0].FamilyDescription;
                        this.buttonCommand2.Tag = item.List;
                        break;

                    case 3:
                        this.buttonCommand3.Visible = true;
                        this.buttonCommand3.Text = item.List[0].FamilyDescription;
                        this.buttonCommand3.Tag = item.List;
                        break;

                    case 4:
                        this.buttonCommand4.Visible = true;
                        this.buttonCommand4.Text = item.List[0].FamilyDescription;
                        this.buttonCommand4.Tag = item.List;
                        break;

                    case 5:
                        this.buttonCommand5.Visible = true;
                        this.buttonCommand5.Text = item.List[0].FamilyDescription;
                        this.buttonCommand5.Tag = item.List;
                        break;

                    case 6:
                        this.buttonCommand6.Visible = true;
                        this.buttonCommand6.Text = item.List[0].FamilyDescription;
                        this.buttonCommand6.Tag = item.List;
                        break;

                    case 7:
                        this.buttonCommand7.Visible = true;
                        this.buttonCommand7.Text = item.List[0].FamilyDescription;
                        this.buttonCommand7.Tag = item.List;
                        break;

                    case 8:
                        this.buttonCommand8.Visible = true;
                        this.buttonCommand8.Text = item.List[0].FamilyDescription;
                        this.buttonCommand8.Tag = item.List;
                        break;

                    case 9:
                        this.buttonCommand9.Visible = true;
                        this.buttonCommand9.Text = item.List[0].FamilyDescription;
                        this.buttonCommand9.Tag = item.List;
                        break;

                    case 10:
                        this.buttonCommand10.Visible = true;
                        this.buttonCommand10.Text = item.List[0].FamilyDescription;
                        this.buttonCommand10.Tag = item.List;
                        break;

                    case 11:
                        this.buttonCommand11.Visible = true;
                        this.buttonCommand11.Text = item.List[0].FamilyDescription;
                        this.buttonCommand11.Tag = item.List;
                        break;

                    case 12:
                        this.buttonCommand12.Visible = true;
                        this.buttonCommand12.Text = item.List[0].FamilyDescription;
                        this.buttonCommand12.Tag = item.List;
                        break;

                    case 13:
                        this.buttonCommand13.Visible = true;
                        this.buttonCommand13.Text = item.List[0].FamilyDescription;
                        this.buttonCommand13.Tag = item.List;
                        break;

                    case 14:
                        this.buttonCommand14.Visible = true;
                        this.buttonCommand14.Text = item.List[0].FamilyDescription;
                        this.buttonCommand14.Tag = item.List;
                        break;

                    case 15:
                        this.buttonCommand15.Visible = true;
                        this.buttonCommand15.Text = item.List[0].FamilyDescription;
                        this.buttonCommand15.Tag = item.List;
                        break;

                    case 16:
                        this.buttonCommand16.Visible = true;
                        this.buttonCommand16.Text = item.List[0].FamilyDescription;
                        this.buttonCommand16.Tag = item.List;
                        break;

                    case 17:
                        this.buttonCommand17.Visible = true;
                        this.buttonCommand17.Text = item.List[0].FamilyDescription;
                        this.buttonCommand17.Tag = item.List;
                        break;

                    case 18:
                        this.buttonCommand18.Visible = true;
                        this.buttonCommand18.Text = item.List[0].FamilyDescription;
                        this.buttonCommand18.Tag = item.List;
                        break;

                    case 19:
                        this.buttonCommand19.Visible = true;
                        this.buttonCommand19.Text = item.List[0].FamilyDescription;
                        this.buttonCommand19.Tag = item.List;
                        break;
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Shared Click handler of all twenty family buttons; the family comes from the sender's
        /// Tag, not from which button was clicked.
        /// </summary>
        private void buttonCommand_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                if (button.Tag != null)
                {
                    var parList = button.Tag as List<PrinterParamBase>;
                    // An empty or missing list does nothing, so a button without a family opens no
                    // dialog.
                    if (parList != null && parList.Count > 0)
                    {
                        // The dialog edits an array copy of the family list; the edited values are
                        // later read back from pForm.PrinterParameters.
                        var pForm = new PrinterParamSettingsForm
                        {
                            PrinterParameters = parList.ToArray(),
                            FormTitle = Re6Cache.Current.GetTextElement("InfoMsg5"),
                        };

                        pForm.ShowDialog();

                        // Any result other than OK ends here without touching the database or the
                        // printer.
                        if (pForm.DialogResult != DialogResult.OK)
                        {
                            return;
                        }

                        // Runs before the worker starts, so a later send failure does not skip
                        // this update.
                        this.ParentMap.UpdateRxDatabase(pForm.PrinterParameters);

                        WaitOperation wOp = new WaitOperation();
                        BackgroundWorker bw = new BackgroundWorker();
                        // Required for ReportProgress calls made by the parser through bw; without
                        // it BackgroundWorker throws InvalidOperationException.
                        bw.WorkerReportsProgress = true;
                        bw.WorkerSupportsCancellation = true;

                        // Raised on the thread that called RunWorkerAsync, here the UI thread, so
                        // the control can be set directly.
                        bw.ProgressChanged += (snd, ea) =>
                        {
                            this.progressBar.Value = ea.ProgressPercentage;
                        };

                        // Runs off the UI thread; the outcome is packed as a two-element array of
                        // OperationResult and report text for RunWorkerCompleted.
                        bw.DoWork += (snd, ea) =>
                        {
                            string report = string.Empty;

                            switch (this.ComunicationType)
                            {
                                case ComunicationTypeEnum.RS232:
                                    // bw is passed by ref so the parser can report progress on
                                    // this worker.
                                    var sresult = RxDatabaseToFwProtocolParser.GenerateRxReportOnPrinter(this.DBVersion, pForm.PrinterParameters, ComunicationTypeEnum.RS232, ref bw, out report, ComunicationParams);                                           // RS232 Command Here
                                    ea.Result = new object[] { sresult, report };
                                    break;

                                case ComunicationTypeEnum.Ethernet:
                                    var eresult = RxDatabaseToFwProtocolParser.GenerateRxReportOnPrinter(this.DBVersion, pForm.PrinterParameters, ComunicationTypeEnum.Ethernet, ref bw, out report, ComunicationParams);                                           // ethernet Command Here
                                    ea.Result = new object[] { eresult, report };
                                    break;

                                case ComunicationTypeEnum.USB:
                                    // Exceptions thrown here are caught by BackgroundWorker and
                                    // surface as ea.Error in RunWorkerCompleted.
                                    throw new NotImplementedException("USB Comunication NOT Implemented");

                                default:
                                    throw new NotImplementedException("Comunication Type NOT Selected");
                            }
                        };

                        bw.RunWorkerCompleted += (snd, ea) =>
                        {
                            // Closes the wait dialog first so the result messages are not hidden
                            // behind it.
                            wOp.CloseDialog();
                            wOp.DisposeDialog();
                            this.progressBar.Value = 0;

                            // Error is checked first because reading Result after a failed DoWork
                            // rethrows the exception as TargetInvocationException.
                            var result = ea.Error == null ? ea.Result as object[] : null;
                            if (result != null && result.Length >= 2)
                            {
                                var roRes = result[0] as OperationResult;
                                var report = result[1] as string;
                                if (report == null)
                                {
                                    report = string.Empty;
                                }
                                // Success needs both a non-null OperationResult and OperationIsOK;
                                // a null result shows "Generic Error" as the message detail.
                                if (roRes != null && roRes.OperationIsOK)
                                {
                                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg7"),
                                        Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(this, String.Format(Re6Cache.Current.GetTextElement("ErrorMsg2"), Environment.NewLine, roRes == null ? "Generic Error" : roRes.Message),
                                              Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error); // errorMsg2
                                }

                                // The report viewer opens after success or failure alike, whenever
                                // the parser returned non-empty text.
                                if (!string.IsNullOrEmpty(report))
                                {
                                    var form = new AdvancedReportViewerForm()
                                    {
                                        ReportText = report
                                    };
                                    form.ShowDialog();
                                }
                            }
                            else
                            {
                                // Reached when DoWork threw or returned something other than an
                                // array of at least two items.
                                MessageBox.Show(this, String.Format(Re6Cache.Current.GetTextElement("ErrorMsg2"), Environment.NewLine, "Generic Error"),
                                              Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error); // errorMsg2
                            }

                            // Returns focus to this form once the message boxes and viewer have
                            // closed.
                            this.Focus();
                        };

                        // The worker starts before the wait dialog is shown; RunWorkerCompleted is
                        // what closes and disposes that dialog.
                        bw.RunWorkerAsync();
                        wOp.Show(this);
                    }
                }
            }
        }
        #endregion Private Methods
    }
}
