using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Sends the printer's special commands (Z closure, go to FPU, reboot). Each button's Tag is
    /// the command tag that RxDatabaseToFwProtocolParser.SendSpecialCommandOnPrinter knows.
    /// </summary>
    public partial class AdminToolsReportForm : BaseForm
    {
        public MainForm ParentMap { get; set; }
        /// <summary>
        /// Set these before a button is clicked; they are passed through unchanged to the parser.
        /// </summary>
        public ComunicationTypeEnum ComunicationType { private get; set; }
        public object[] ComunicationParams { private get; set; }

        public AdminToolsReportForm()
        {
            InitializeComponent();

            // The parser reports progress from 1 to 200.
            progressBar.Maximum = 200;
        }

        /// <summary>
        /// Sends one command on the worker's thread; the worker carries the parser's progress.
        /// </summary>
        internal OperationResult SendCommand(string commandTag, BackgroundWorker worker)
        {
            return RxDatabaseToFwProtocolParser.SendSpecialCommandOnPrinter(commandTag, ComunicationType, ref worker, ComunicationParams);
        }

        private void buttonCommand_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
                return;

            string commandTag = button.Tag as string;
            WaitOperation wo = new WaitOperation();
            BackgroundWorker bw = new BackgroundWorker { WorkerReportsProgress = true };

            bw.ProgressChanged += (snd, ea) =>
            {
                progressBar.Value = ea.ProgressPercentage;
            };

            bw.DoWork += (snd, ea) =>
            {
                ea.Result = SendCommand(commandTag, (BackgroundWorker)snd);
            };

            // This runs on the UI thread. The wait dialog is closed before any message box.
            bw.RunWorkerCompleted += (snd, ea) =>
            {
                wo.CloseDialog();
                wo.DisposeDialog();
                progressBar.Value = 0;

                // Reading ea.Result while ea.Error is set throws, so Error is checked first.
                OperationResult result = ea.Error == null ? ea.Result as OperationResult : null;
                if (result != null && result.OperationIsOK)
                {
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg3"),
                        Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, String.Format(Re6Cache.Current.GetTextElement("ErrorMsg2"), Environment.NewLine, result == null ? "Generic Error" : result.Message),
                        Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                this.Focus();
            };

            progressBar.Value = 0;
            // The worker is started before the wait dialog is shown; RunWorkerCompleted closes it.
            bw.RunWorkerAsync();
            wo.Show(this);
        }
    }
}
