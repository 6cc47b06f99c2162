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
        private bool closeRequested;
        private bool isShown;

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
            // owner shows nothing. The window is disposed here, once its modal loop has ended:
            // under Mono, disposing it inside that loop (DisposeDialog called from the caller's
            // completion handler) leaves the loop running for good, the owner disabled, and the
            // next message box closes as soon as it opens. Mono also handles queued messages while
            // ShowDialog sets the window up, so a close asked for before the window is shown is
            // carried out once it is (Shown), and a window whose close came before this call is
            // not shown at all.
            ownerWin?.BeginInvoke(new MethodInvoker(delegate ()
            {
                WaitForm shown = wait;
                if (shown == null || closeRequested)
                    return;
                shown.Shown += (snd, ea) =>
                {
                    isShown = true;
                    if (closeRequested)
                        shown.BeginInvoke(new MethodInvoker(shown.Close));
                };
                shown.ShowDialog(ownerWin);
                shown.Dispose();
            }));
        }

        public void CloseDialog()
        {
            closeRequested = true;
            if (isShown)
                wait?.Close();
        }

        public void DisposeDialog()
        {
            lock (_locker)
            {
                if (wait != null)
                {
                    // Clearing the field lets Show open a new window.
                    wait = null;
                    showThread = null;
                }
            }
        }
    }
}
