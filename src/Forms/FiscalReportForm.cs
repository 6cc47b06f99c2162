/*
 * Collects the parameters for a fiscal memory report, either a date range or a number range,
 * checks that the range is in order, and runs the report on a BackgroundWorker while a wait dialog
 * is shown. The worker passes those parameters and the stored communication settings to
 * ReportFwProtocolParser.GenerateFiscalMemoryReport. The completion handler then reports the
 * outcome and puts the returned text in the result box, which the save button can write to a text
 * file.
 */
using System;
using System.IO;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class FiscalReportForm : BaseForm
    {
        /// <summary>
        /// Readable only inside the form, and passed as they stand to the parser, so the caller
        /// sets both before the user generates a report.
        /// </summary>
        public ComunicationTypeEnum ComunicationType { private get; set; }
        public object[] ComunicationParams { private get; set; }

        public FiscalReportForm()
        {
            InitializeComponent();

           
            Load += FiscalReportForm_Load;
        }

        void FiscalReportForm_Load(object sender, EventArgs e)
        {
            SetDefaultValues();
        }

        private void SetDefaultValues()
        {
            // Start number 0 and end number 1 keep the start-not-above-end check below satisfied
            // by default.
            dateTimePickerStartDate.Value = DateTime.Now;
            dateTimePickerEndDate.Value = DateTime.Now;
            numericUpDownStartNumber.Value = 0;
            numericUpDownEndNumber.Value = 1;
        }

        /// <summary>
        /// Shared by both report-type buttons, so it can run twice per switch; each run recomputes
        /// every enabled state from the current Checked values, so the order of the two calls does
        /// not matter.
        /// </summary>
        private void radioButtonReportType_CheckedChanged(object sender, EventArgs e)
        {
            labelStartDate.Enabled = radioButtonReportType0.Checked;
            dateTimePickerStartDate.Enabled = radioButtonReportType0.Checked;
            labelEndDate.Enabled = radioButtonReportType0.Checked;
            dateTimePickerEndDate.Enabled = radioButtonReportType0.Checked;

            labelStartNumber.Enabled = radioButtonReportType1.Checked;
            numericUpDownStartNumber.Enabled = radioButtonReportType1.Checked;
            labelEndNumber.Enabled = radioButtonReportType1.Checked;
            numericUpDownEndNumber.Enabled = radioButtonReportType1.Checked;

        }

        private void buttonGenerateReport_Click(object sender, EventArgs e)
        {
            string strSTART = string.Empty;
            string strEND = string.Empty;
            // The first option of type and mode maps to 0, but for output the first option
            // (PRINTER) maps to 1 and the second to 0.
            int repType = radioButtonReportType0.Checked ? 0 : 1;
            int repMode = radioButtonParamBacklog.Checked ? 0 : 1;
            int repOutType = radioButtonOutput0.Checked ? 1 : 0;

            DateTime dtStart = dateTimePickerStartDate.Value;
            DateTime dtEnd = dateTimePickerEndDate.Value;

            decimal num0 = numericUpDownStartNumber.Value;
            decimal num1 = numericUpDownEndNumber.Value;

            switch (repType)
            {
                case 0:

                    // Builds a four-digit year followed by zero-padded two-digit month and day, so
                    // month 3 and day 5 become "03" and "05".
                    strSTART = string.Format("{0:0000}{1:00}{2:00}", dtStart.Year, dtStart.Month, dtStart.Day);
                    strEND = string.Format("{0:0000}{1:00}{2:00}", dtEnd.Year, dtEnd.Month, dtEnd.Day);

                    break;

                case 1:

                    // The number pickers set no decimal places, so the values are whole numbers
                    // such as 42, giving "42".
                    strSTART = num0.ToString();
                    strEND = num1.ToString();

                    break;

                default:
                    break;
            }

            if (repType == 0)
            {
                // Only the Date parts are compared, so a start and end on the same day pass
                // whatever their times.
                if (dateTimePickerStartDate.Value.Date > dateTimePickerEndDate.Value.Date)
                {
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg53"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (repType == 1)
            {
                if (numericUpDownStartNumber.Value > numericUpDownEndNumber.Value)
                {
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg54"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Clears the previous report so the box never shows a stale result next to a new
            // outcome.
            richTextBoxResult.Text = string.Empty;
            var wo = new WaitOperation();

            var rxDatabase = new RxDatabase();
            
            var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            bw.ProgressChanged += (snd, ea) =>
            {
                progressBar.Value = ea.ProgressPercentage;
            };

            // Runs off the UI thread. On success the result is a two-item list: the parser's
            // return value first, then the text from its out parameter.
            bw.DoWork += (snd, ea) =>
            {
                try
                {
                    string msg = string.Empty;
                    var list = new List<object>();
                    list.Add(
                        ReportFwProtocolParser.GenerateFiscalMemoryReport(repOutType, repType, repMode, strSTART, strEND, out msg, ComunicationType, ComunicationParams));
                    list.Add(msg);
                    ea.Result = list;
                }
                catch (Exception ex)
                {
                    // The error is shown here through Invoke on the UI thread; storing the
                    // exception as Result lets the completion handler skip its generic error
                    // message.
                    ea.Result = ex;
                    this.Invoke(new MethodInvoker(() =>
                        {
                            progressBar.Value = 0;
                            MessageBox.Show(this, ex.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    return;
                }
            };

            bw.RunWorkerCompleted += (snd, ea) =>
            {
                // The completion handler runs on the UI thread; it resets the bar from marquee
                // mode and closes and disposes the wait dialog whatever the outcome.
                progressBar.Value = 0;
                progressBar.Style = ProgressBarStyle.Continuous;
                wo.CloseDialog();

                var list = ea.Result as List<object>;
                wo.DisposeDialog();

                // A count above one guarantees both the operation result and the text are present
                // before they are indexed.
                if (list != null && list.Count > 1)
                {
                    var opRes = list[0] as OperationResult;

                    if (opRes != null && opRes.OperationIsOK)
                    {
                        MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg4"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        richTextBoxResult.Text = list[1] as string;
                    }
                    else
                    {
                        MessageBox.Show(this, opRes == null ? "Generic Error" : opRes.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!(ea.Result is Exception))
                {
                    MessageBox.Show(this, "Generic Error", Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Focus();
            };

            // Marquee style shows indeterminate activity while the worker runs; the completion
            // handler switches the style back.
            progressBar.Value = 0;
            progressBar.Style = ProgressBarStyle.Marquee;
            bw.RunWorkerAsync();
            // The wait dialog is shown after the worker starts and is closed by the completion
            // handler.
            wo.Show(this);
          

        }

        private void baseButtonSaveOnFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            
            sfd.Filter = "txt files (*.txt)|*.txt";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Overwrites any existing file (append is false) and writes UTF-16 text, one
                // result-box line per written line.
                using (StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.Unicode))
                {
                    for (int i = 0; i < richTextBoxResult.Lines.Length; i++)
                    {
                        sw.WriteLine(richTextBoxResult.Lines[i]);
                    }
                }
            }
        }

    }
}
