using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Views
{
    /// <summary>
    /// Text box for an IPv4 address: Text is the address, at most 15 characters
    /// ("255.255.255.255"), and only digits, dots and control keys (such as Backspace) can be
    /// typed.
    /// </summary>
    public class IpTextBox : TextBox
    {
        public IpTextBox()
        {
            MaxLength = 15;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }
    }
}
