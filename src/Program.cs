using System;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex
{
    static class Program
    {
        /// <summary>
        /// The main window, through which worker threads show their notices.
        /// </summary>
        internal static MainForm MainFormInstance;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainFormInstance = new MainForm();
            Application.Run(MainFormInstance);
        }
    }
}
