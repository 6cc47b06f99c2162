/*
 * Types real key events into a NumericBox on a shown form through the xdotool program, then checks
 * the text and value the box keeps.
 */
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Views;
using Xunit;

namespace TalbeVex.SelvoMex.Tests
{
    public class NumericBoxTests
    {
        /// <summary>
        /// Types real X key events (xdotool) into the focused control of a shown form.
        /// </summary>
        internal static void TypeKeys(Form form, string xdotoolArgs)
        {
            Pump(20);
            // Focuses the window whose title is exactly form.Text, so the title must be unique and
            // hold no regex characters; --sync waits until the focus arrives.
            Run(string.Format("search --name \"^{0}$\" windowfocus --sync", form.Text));
            Run(xdotoolArgs);
            Pump(20);
        }

        private static void Run(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
                while (!p.HasExited)
                    Pump(1);
        }

        internal static void Pump(int times)
        {
            for (int i = 0; i < times; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void TypedDigitsSeparatorAndBackspaceGiveTheValue()
        {
            using (var form = new Form { Text = "NumericBoxTest" })
            {
                var box = new NumericBox { MaxValue = 100, DecimalPlaces = 2, IsDecimal = true };
                form.Controls.Add(box);
                form.Show();
                box.Focus();

                TypeKeys(form, "type --delay 20 12.345x");
                TypeKeys(form, "key BackSpace period 6");

                // The expected result implies this trace: 12.34 is kept and the fifth digit and
                // the x are refused. Backspace then gives 12.3, the second period is refused, and
                // 6 gives 12.36.
                Assert.Equal("12.36", box.Text);
                Assert.Equal(12.36, box.Value);
            }
        }
    }
}
