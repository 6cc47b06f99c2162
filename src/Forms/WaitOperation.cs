using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Shows a modal wait window over an owner form from a helper thread; one instance shows at
    /// most one window at a time.
    /// </summary>
    public class WaitOperation
    {
        private static readonly object _locker = new object();
        private WaitForm wait;
        private Thread showThread;

        public void Show(Form owner)
        {
            // A second Show is ignored until DisposeDialog clears the window.
            if (wait != null) return;
            wait = new WaitForm();
            wait.StartPosition = FormStartPosition.CenterParent;
            showThread = new Thread(ShowDialog);
            // A background thread does not keep the process alive on exit.
            showThread.IsBackground = true;
            // Windows Forms windows need a single-threaded apartment.
            showThread.SetApartmentState(ApartmentState.STA);
            showThread.Start(owner);
        }

        private void ShowDialog(object owner)
        {
            Form ownerWin = owner as Form;
            // The dialog runs on the owner's UI thread. BeginInvoke, not Invoke: Mono runs an
            // Invoke on the calling thread while the owner's Load (the database loaded at start)
            // is still creating its handle, and the owner then stays disabled. A null or non-Form
            // owner shows nothing.
            ownerWin?.BeginInvoke(new MethodInvoker(delegate ()
            {
                // The window is disposed here once its modal loop has ended (see DisposeDialog).
                using (WaitForm shown = wait)
                    shown?.ShowDialog(ownerWin);
            }));
        }

        public void CloseDialog()
        {
            wait?.Close();
        }

        public void DisposeDialog()
        {
            lock (_locker)
            {
                if (wait != null)
                {
                    // Under Mono a modal window disposed inside its own loop ends that loop only
                    // with a quit message, which a message box shown next takes instead, and the
                    // program stays disabled: a window still modal is left to ShowDialog.
                    if (!wait.Modal)
                        wait.Dispose();
                    // Clearing the field lets Show open a new window.
                    wait = null;
                    showThread = null;
                }
            }
        }
    }
}
