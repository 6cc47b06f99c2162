using System.Windows.Forms;

namespace TalbeVex.SelvoMex
{
    static class Program
    {
        /// <summary>
        /// The main window, through which worker threads show their notices.
        /// </summary>
        internal static Form MainFormInstance;
    }
}
