using System;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Administrator login: the typed password is compared with the AdminPassword appSetting of
    /// the program's configuration file. A match turns on GlobalConst.SuperUserBypass.
    /// </summary>
    public partial class PasswordForm : BaseForm
    {
        public PasswordForm()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string error = CheckPassword(textBoxPassword.Text);
            if (error != null)
            {
                // The form stays open, so the user can try again or cancel.
                labelError.Text = error;
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns null and sets SuperUserBypass when the password matches, otherwise the text
        /// telling why the login failed. An empty or missing setting lets no one in.
        /// </summary>
        internal static string CheckPassword(string password)
        {
            string adminPassword = GlobalConst.ReadCustomAppSettings("AdminPassword");

            if (string.IsNullOrEmpty(adminPassword))
                return "No administrator password is set in the program's configuration.";

            if (string.IsNullOrEmpty(password))
                return Re6Cache.Current.GetTextElement("ErrorMsg4");

            if (password != adminPassword)
                return "Wrong password.";

            GlobalConst.SuperUserBypass = true;
            return null;
        }
    }
}
