using System;
using System.Reflection;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Shows the program's name and version, read from its assembly.
    /// </summary>
    public partial class AboutBox : BaseForm
    {
        public AboutBox()
        {
            InitializeComponent();

            Assembly assembly = typeof(AboutBox).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            string productName = product != null ? product.Product : assembly.GetName().Name;

            Text = String.Format("About {0}", productName);
            labelProductName.Text = productName;
            labelVersion.Text = String.Format("Version {0}", assembly.GetName().Version);
        }
    }
}
