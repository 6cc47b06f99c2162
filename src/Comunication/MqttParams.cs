/*
 * Holds MQTT connection settings and seeds the device ID and test flag from global Ethernet port
 * defaults on creation.
 */
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Multilang;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Comunication
{
    public class MqttParams
    {
        /// <summary>
        /// Starts true, so an instance counts as a test unless a default port number is configured.
        /// </summary>
        private bool _isTest = true;
        private string _deviceId = string.Empty;
        private string _brokerURL = string.Empty;
        private string _userMqtt = string.Empty;
        private string _passMqtt = string.Empty;

        public MqttParams()
        {
            // A null or empty default IP leaves the device ID as an empty string, not null.
            if (!string.IsNullOrEmpty(GlobalConst.DefaultEthernetPortIp))
            {
                _deviceId = GlobalConst.DefaultEthernetPortIp;
            }
            if (!string.IsNullOrEmpty(GlobalConst.DefaultEthernetPortNumber))
            {
                _isTest = false;
            }
        }

        public bool IsTest { get { return _isTest; } set { _isTest = value; } }

        public string DeviceID { get { return _deviceId; } set { _deviceId = value; } }

        public string BrokerURL { get { return _brokerURL; } set { _brokerURL = value; } }

        public string UserMqtt { get { return _userMqtt; } set { _userMqtt = value; } }

        public string PassMqtt { get { return _passMqtt; } set { _passMqtt = value; } }

        /// <summary>
        /// Separate from PassMqtt and not set by the constructor, so it starts as null, unlike the
        /// other strings.
        /// </summary>
        public string Password { get; set; }

    }
}
