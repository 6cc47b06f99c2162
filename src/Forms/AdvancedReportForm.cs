/*
 * Shows up to twenty parameter-family buttons in the designer's four-by-five grid and runs a
 * report on the printer for the family the user picks. On Load, the parameters are filtered
 * (admin-level ones unless GlobalConst.SuperUserBypass is set, then by allowedParMgr), grouped by
 * FamilyCode, and each group's list is stored in a button's Tag. A click opens
 * PrinterParamSettingsForm with that list. On OK, the edited values go to
 * ParentMap.UpdateRxDatabase, and RxDatabaseToFwProtocolParser.GenerateRxReportOnPrinter then runs
 * on a BackgroundWorker while a WaitOperation dialog and progressBar show activity. The caller
 * must set the properties before the form loads, because Load and the click handler read them.
 */
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using TalbeVex.SelvoMex.Parser;
using TalbeVex.SelvoMex.Enums;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class AdvancedReportForm : BaseForm
    {
        /// <summary>
        /// Load is hooked after InitializeComponent, so every designer button exists and is still
        /// hidden when FillParamButtonList runs.
        /// </summary>
        public AdvancedReportForm()
        {
            this.InitializeComponent();
            this.Load += AdvancedReportForm_Load;
        }

        public string DBVersion { get; set; }
        /// <summary>
        /// Must be non-null whenever Params is non-null, because FillParamButtonList calls it
        /// unconditionally.
        /// </summary>
        public AllowedParamsMgr allowedParMgr { get; set; }

        /// <summary>
        /// When left null, Load creates no buttons and the form shows only the Close button and the
        /// empty progress bar.
        /// </summary>
        public List<PrinterParamBase> Params { get; set; } = null;

        /// <summary>
        /// Read only after the settings form returns OK, so it must be set before any family button
        /// can be confirmed.
        /// </summary>
        public MainForm ParentMap { get; set; }

        /// <summary>
        /// Selects the branch in DoWork. USB or any unhandled value throws inside the worker, which
        /// surfaces as ea.Error and ends in the generic error message.
        /// </summary>
        public ComunicationTypeEnum ComunicationType { private get; set; }

        /// <summary>
        /// Passed unchanged to the parser for both RS232 and Ethernet.
        /// </summary>
        public object[] ComunicationParams { private get; set; }

        #region METHODS

        private void AdvancedReportForm_Load(object sender, EventArgs e)
        {
            // ProgressChanged writes ProgressPercentage straight into Value, so reported values
            // must stay within 0 to 200, or setting Value throws.
            progressBar.Maximum = 200;

            if (Params != null)
            {
                // Group Params By Family
                FillParamButtonList(Params);
            }
        }

        private void FillParamButtonList(List<PrinterParamBase> parameters)
        {
            this.SuspendLayout();
            // The admin filter runs before the allowed-parameter filter, so admin-level parameters
            // are dropped even if allowedParMgr would keep them.
            if (!GlobalConst.SuperUserBypass) parameters = parameters.Where(p => p.AdminLevel == false).ToList();
            parameters = allowedParMgr.GetAllowedParametersFromGlob(parameters);
            // GroupBy keeps keys in order of first appearance. With families A, B, A, C in the
            // input, A goes to buttonCommand0 (with both A items), B to buttonCommand1 and C to
            // buttonCommand2.
            var groups = parameters.GroupBy(p => { return p.FamilyCode; }).Select(grp => new { FamilyCode = grp.Key, List = grp.ToList() }).ToArray();

            // Only indexes 0 to 19 match a branch, so a twenty-first group or later still loops
            // but gets no button.
            for (int i = 0; i < groups.Length; i++)
            {
                var g = groups[i];

                if (i == 0)
                {
                    this.buttonCommand0.Visible = true;
                    // Every group from GroupBy has at least one element, so List[0] exists. The
                    // caption is taken from the group's first parameter.
                    this.buttonCommand0.Text = g.List[0].FamilyDescription;
                    // The click handler reads the group's list back from the Tag.
                    this.buttonCommand0.Tag = g.List;
                    continue;
                }
                if (i == 1)
                {
                    this.buttonCommand1.Visible = true;
                    this.buttonCommand1.Text = g.List[0].FamilyDescription;
                    this.buttonCommand1.Tag = g.List;
                    continue;
                }
                if (i == 2)
                {
                    this.buttonCommand2.Visible = true;
                    this.buttonCommand2.Text = g.List[0].FamilyDescription;
                    this.buttonCommand2.Tag = g.List;
                    continue;
                }
                if (i == 3)
                {
                    this.buttonCommand3.Visible = true;
                    this.buttonCommand3.Text = g.List[0].FamilyDescription;
                    this.buttonCommand3.Tag = g.List;
                    continue;
                }
                if (i == 4)
                {
                    this.buttonCommand4.Visible = true;
                    this.buttonCommand4.Text = g.List[0].FamilyDescription;
                    this.buttonCommand4.Tag = g.List;
                    continue;
                }
                if (i == 5)
                {
                    this.buttonCommand5.Visible = true;
                    this.buttonCommand5.Text = g.List[0].FamilyDescription;
                    this.buttonCommand5.Tag = g.List;
                    continue;
                }
                if (i == 6)
                {
                    this.buttonCommand6.Visible = true;
                    this.buttonCommand6.Text = g.List[0].FamilyDescription;
                    this.buttonCommand6.Tag = g.List;
                    continue;
                }
                if (i == 7)
                {
                    this.buttonCommand7.Visible = true;
                    this.buttonCommand7.Text = g.List[0].FamilyDescription;
                    this.buttonCommand7.Tag = g.List;
                    continue;
                }
                if (i == 8)
                {
                    this.buttonCommand8.Visible = true;
                    this.buttonCommand8.Text = g.List[0].FamilyDescription;
                    this.buttonCommand8.Tag = g.List;
                    continue;
                }
                if (i == 9)
                {
                    this.buttonCommand9.Visible = true;
                    this.buttonCommand9.Text = g.List[0].FamilyDescription;
                    this.buttonCommand9.Tag = g.List;
                    continue;
                }
                if (i == 10)
                {
                    this.buttonCommand10.Visible = true;
                    this.buttonCommand10.Text = g.List[0].FamilyDescription;
                    this.buttonCommand10.Tag = g.List;
                    continue;
                }
                if (i == 11)
                {
                    this.buttonCommand11.Visible = true;
                    this.buttonCommand11.Text = g.List[0].FamilyDescription;
                    this.buttonCommand11.Tag = g.List;
                    continue;
                }
                if (i == 12)
                {
                    this.buttonCommand12.Visible = true;
                    this.buttonCommand12.Text = g.List[0].FamilyDescription;
                    this.buttonCommand12.Tag = g.List;
                    continue;
                }
                if (i == 13)
                {
                    this.buttonCommand13.Visible = true;
                    this.buttonCommand13.Text = g.List[0].FamilyDescription;
                    this.buttonCommand13.Tag = g.List;
                    continue;
                }
                if (i == 14)
                {
                    this.buttonCommand14.Visible = true;
                    this.buttonCommand14.Text = g.List[0].FamilyDescription;
                    this.buttonCommand14.Tag = g.List;
                    continue;
                }
                if (i == 15)
                {
                    this.buttonCommand15.Visible = true;
                    this.buttonCommand15.Text = g.List[0].FamilyDescription;
                    this.buttonCommand15.Tag = g.List;
                    continue;
                }
                if (i == 16)
                {
                    this.buttonCommand16.Visible = true;
                    this.buttonCommand16.Text = g.List[0].FamilyDescription;
                    this.buttonCommand16.Tag = g.List;
                    continue;
                }
                if (i == 17)
                {
                    this.buttonCommand17.Visible = true;
                    this.buttonCommand17.Text = g.List[0].FamilyDescription;
                    this.buttonCommand17.Tag = g.List;
                    continue;
                }
                if (i == 18)
                {
                    this.buttonCommand18.Visible = true;
                    this.buttonCommand18.Text = g.List[0].FamilyDescription;
                    this.buttonCommand18.Tag = g.List;
                    continue;
                }
                if (i == 19)
                {
                    this.buttonCommand19.Visible = true;
                    this.buttonCommand19.Text = g.List[0].FamilyDescription;
                    this.buttonCommand19.Tag = g.List;
                    continue;
                }
            }
            // Pairs with the SuspendLayout at the start, so the grid relayouts once after all
            // visibility changes.
            this.ResumeLayout();
        }

        private void buttonCommand_Click(object sender, EventArgs e)
        {
            // Buttons whose Tag was never set (hidden ones) or whose Tag holds an empty list do
            // nothing.
            var btn = sender as Button;
            if (btn != null && btn.Tag != null)
            {
                var plist = btn.Tag as List<PrinterParamBase>;
                if (plist != null && plist.Count > 0)
                {
                    // ToArray gives the settings form its own array, though the parameter objects
                    // themselves are the same references held in the Tag.
                    PrinterParamSettingsForm sForm = new PrinterParamSettingsForm()
                    {
                        PrinterParameters = plist.ToArray(),
                        FormTitle = Re6Cache.Current.GetTextElement("InfoMsg5")
                    };

                    sForm.ShowDialog();
                    // Any result other than OK leaves the database and printer untouched.
                    if (sForm.DialogResult != System.Windows.Forms.DialogResult.OK) { return; }

                    // The database is updated on the UI thread before the worker starts, using the
                    // parameters read back from the settings form.
                    ParentMap.UpdateRxDatabase(sForm.PrinterParameters);

                    // Avvio finestra di attesa
                    WaitOperation wo = new WaitOperation();
                    // Passed by reference into the parser. Progress reported on it reaches
                    // progressBar through the handler below.
                    BackgroundWorker bw = new BackgroundWorker();

                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;

                    // The worker is started from the UI thread, so this handler runs there and may
                    // touch the progress bar.
                    bw.ProgressChanged += (snd, ea) =>
                    {
                        this.progressBar.Value = ea.ProgressPercentage;
                    };

                    // Runs on a thread-pool thread. It only reads fields and
                    // sForm.PrinterParameters, and hands its output back through ea.Result.
                    bw.DoWork += (snd, ea) =>
                    {
                        string report = string.Empty;
                        switch (ComunicationType)
                        {
                            case ComunicationTypeEnum.RS232:
                                // Action in Background Thread
                                OperationResult result = RxDatabaseToFwProtocolParser.GenerateRxReportOnPrinter(DBVersion, sForm.PrinterParameters, ComunicationTypeEnum.RS232, ref bw, out report, this.ComunicationParams);
                                // Packed as a pair of result and report text, which
                                // RunWorkerCompleted unpacks by position.
                                ea.Result = new object[] { result, report };
                                break;
                            case ComunicationTypeEnum.Ethernet:
                                // Action in Background Thread
                                OperationResult result2 = RxDatabaseToFwProtocolParser.GenerateRxReportOnPrinter(DBVersion, sForm.PrinterParameters, ComunicationTypeEnum.Ethernet, ref bw, out report, this.ComunicationParams);
                                ea.Result = new object[] { result2, report };
                                break;
                            case ComunicationTypeEnum.USB:
                                // The exception is caught by BackgroundWorker and delivered as
                                // ea.Error, not thrown on the UI thread.
                                throw new NotImplementedException("USB Comunication NOT Implemented");
                            default:
                                throw new NotImplementedException("Comunication Type NOT Selected");
                        }
                    };

                    bw.RunWorkerCompleted += (snd, ea) =>
                    {
                        // The wait dialog is closed and disposed before any message box appears,
                        // so the messages are not hidden behind it.
                        wo.CloseDialog();
                        wo.DisposeDialog();
                        this.progressBar.Value = 0;
                        // Get Result
                        var val = ea.Error == null ? ea.Result as Object[] : null;
                        if (val != null && val.Length >= 2)
                        {
                            OperationResult opRes = val[0] as OperationResult;
                            string report = val[1] as string;
                            // A missing report text counts as empty, which skips the viewer below.
                            if (report == null) report = string.Empty;
                            if (opRes != null && opRes.OperationIsOK)
                            {
                                MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg6"), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // When the result object itself is missing, the text "Generic
                                // Error" is used in place of a message.
                                MessageBox.Show(this, string.Format(Re6Cache.Current.GetTextElement("ErrorMsg2"), Environment.NewLine, opRes == null ? "Generic Error" : opRes.Message), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // The report viewer opens after the outcome message, on success and on
                            // failure alike, whenever text came back.
                            if (!string.IsNullOrEmpty(report))
                            {
                                AdvancedReportViewerForm rvForm = new AdvancedReportViewerForm() { ReportText = report };
                                rvForm.ShowDialog();
                            }
                        }
                        else
                        {
                            // Reached for exceptions from DoWork, including the USB and
                            // unselected-type cases, and for a result that is not a two-element
                            // array.
                            MessageBox.Show(this, string.Format(Re6Cache.Current.GetTextElement("ErrorMsg2"), Environment.NewLine, "Generic Error"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Returns focus to this form after the message boxes and the optional
                        // viewer close.
                        this.Focus();
                    };

                    // Start Operation
                    bw.RunWorkerAsync();
                    // The worker is already running when the wait dialog is shown.
                    // RunWorkerCompleted is what closes it.
                    wo.Show(this);

                }
            }
        }

        #endregion
    }
}
