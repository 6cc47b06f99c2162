using TalbeVex.SelvoMex.Enums;

namespace TalbeVex.SelvoMex
{
    public static partial class GlobalConst
    {
        /// <summary>
        /// Keeps the main form's channel choices for the next start; DefaultComPortName holds the
        /// serial port, the Ethernet address or the MQTT device id, after the channel; the Ethernet
        /// port goes to DefaultEthernetPortNumber, read at the next start.
        /// </summary>
        public static void UpdateCustomAppSettings(MainForm form)
        {
            UpdateCustomAppSettings("DefaultComType", ((int)form.CurrentComunicationType).ToString());
            UpdateCustomAppSettings("DefaultComPreconfig", ((int)form.rs232Settings).ToString());

            switch (form.CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    UpdateCustomAppSettings("DefaultComPortName", form.rs232Params.PortName);
                    break;
                case ComunicationTypeEnum.Ethernet:
                    UpdateCustomAppSettings("DefaultComPortName", form.ethParams.Address);
                    UpdateCustomAppSettings("DefaultEthernetPortNumber", form.ethParams.Port.ToString());
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (form.mqttParams != null)
                        UpdateCustomAppSettings("DefaultComPortName", form.mqttParams.DeviceID);
                    break;
            }
        }
    }
}
