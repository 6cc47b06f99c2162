using System;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Picks the log level. The caller sets CurrentLogLevel before showing the form and reads it
    /// back afterwards; only OK changes it.
    /// </summary>
    public partial class LogForm : BaseForm
    {
        public LogLevelEnum CurrentLogLevel { get; set; }

        public LogForm()
        {
            InitializeComponent();

            foreach (LogLevelEnum level in Enum.GetValues(typeof(LogLevelEnum)))
                comboBoxLogLevel.Items.Add(level);

            Load += LogForm_Load;
        }

        void LogForm_Load(object sender, EventArgs e)
        {
            comboBoxLogLevel.SelectedItem = CurrentLogLevel;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (comboBoxLogLevel.SelectedItem != null)
                CurrentLogLevel = (LogLevelEnum)comboBoxLogLevel.SelectedItem;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
