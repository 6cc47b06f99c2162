/*
 * Dialog that edits an EthernetPortParams held in _portParams. On load its Address and Port are
 * copied into the IP box and the port box. On Ok they are copied back and the form closes with
 * DialogResult.OK. Cancel closes without writing anything back.
 */
using System;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Comunication;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class EthernetSettingsForm : Multilang.BaseForm
    {
        private EthernetPortParams _portParams;

        /// <summary>
        /// Runs the parameterless constructor first, so the default object created there is
        /// replaced by param.
        /// </summary>
        public EthernetSettingsForm(EthernetPortParams param) : this()
        {
            _portParams = param;
        }

        public EthernetSettingsForm()
        {
            InitializeComponent();

            _portParams = new EthernetPortParams();

            Load += EthernetSettingsForm_Load;
        }

        void EthernetSettingsForm_Load(object sender, EventArgs e)
        {
            RefreshFormValues();
        }

        /// <summary>
        /// Values are saved before DialogResult is set, so a caller that sees OK reads the updated
        /// Params.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            SaveParams();
            DialogResult = DialogResult.OK;
            Close();
        }

        public EthernetPortParams Params
        {
            get { return _portParams; }
            set { _portParams = value; }
        }

        void RefreshFormValues()
        {
            if (_portParams != null)
            {
                ipTextBoxAddress.Text = _portParams.Address;
                numericBoxPort.Text = _portParams.Port.ToString();
            }
        }

        void SaveParams()
        {
            // Params can be set to null from outside; a fresh object is created here so Params is
            // never null after Ok.
            if (_portParams == null)
            {
                _portParams = new EthernetPortParams();
            }
            _portParams.Address = ipTextBoxAddress.Text;
            // The designer limits this box to whole numbers from 0 to 49999, and the cast drops
            // any fraction.
            _portParams.Port = (int) numericBoxPort.Value;
        }
    }
}
