// Stand-in for the separate CUSTOM-RU test program (Custom.Fiscal.RUSProtocolTEST.exe) that the
// "CUSTOM-RU Test" menu of the configuration tool starts. That program is not part of this code;
// this one only shows a window saying so.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Custom.Fiscal.RUSProtocolTEST
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "CUSTOM-RU Test", ClientSize = new Size(360, 80), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new Label { Text = "Stand-in for the CUSTOM-RU test program.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Application.Run(form);
        }
    }
}
