using System;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class MqttSettingsForm : BaseForm
    {
        private MqttParams _mqttParams;

        /// <summary>
        /// The caller's object is edited in place on OK; a null one starts from new MqttParams.
        /// </summary>
        public MqttSettingsForm(MqttParams param)
        {
            InitializeComponent();

            _mqttParams = param ?? new MqttParams();

            Load += MqttSettingsForm_Load;
        }

        public MqttParams Params
        {
            get { return _mqttParams; }
        }

        void MqttSettingsForm_Load(object sender, EventArgs e)
        {
            textBoxBrokerURL.Text = _mqttParams.BrokerURL;
            textBoxUser.Text = _mqttParams.UserMqtt;
            textBoxPassword.Text = _mqttParams.PassMqtt;
            textBoxDeviceID.Text = _mqttParams.DeviceID;
            checkBoxIsTest.Checked = _mqttParams.IsTest;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Values are copied back only on OK.
            _mqttParams.BrokerURL = textBoxBrokerURL.Text;
            _mqttParams.UserMqtt = textBoxUser.Text;
            _mqttParams.PassMqtt = textBoxPassword.Text;
            _mqttParams.DeviceID = textBoxDeviceID.Text;
            _mqttParams.IsTest = checkBoxIsTest.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
