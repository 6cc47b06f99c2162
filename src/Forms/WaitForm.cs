using System.Drawing;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// The modal notice shown while a worker runs (see WaitOperation).
    /// </summary>
    public class WaitForm : BaseForm
    {
        public WaitForm() : this("Operation in progress, please wait...")
        {
        }

        protected WaitForm(string message)
        {
            Text = "Please wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 70);

            Controls.Add(new Label { Text = message, AutoSize = true, Location = new Point(12, 12) });
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 38), Size = new Size(296, 18) });
        }
    }

    /// <summary>
    /// Shown while the printer waits for the user to confirm on its own keys.
    /// </summary>
    public class FWConfirmForm : WaitForm
    {
        public FWConfirmForm() : base("Confirm the operation on the printer's keyboard.")
        {
        }
    }

    /// <summary>
    /// Shown while the printer is busy.
    /// </summary>
    public class FWWaitForm : WaitForm
    {
        public FWWaitForm() : base("The printer is busy, please wait...")
        {
        }
    }
}
