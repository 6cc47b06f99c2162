using System.Windows.Forms;
using TalbeVex.SelvoMex.Model;

namespace TalbeVex.SelvoMex.Views
{
    /// <summary>
    /// Base of the controls that edit one printer parameter: the parameter is bound through
    /// SetupItem, and each control checks its own value in IsValid.
    /// </summary>
    public abstract class UserControlBaseData : UserControl
    {
        public abstract PrinterParamBase SetupItem { get; set; }

        public abstract void SetDefaultPrinterValue();

        public abstract void SetValueFromFile(string value);

        public abstract bool IsValid();
    }
}
