/*
 * Four enums with explicit numbers; because of the gaps, an integer cast to one of them may match
 * no named member.
 */
namespace TalbeVex.SelvoMex.Enums
{
    public enum ComunicationTypeEnum
    {
        RS232 = 0,
        Ethernet = 1,
        MQTT = 2,
        USB = 3
    }

    public enum LogLevelEnum
    {
        /// <summary>
        /// Only 0 and 5 are named, so a cast value such as 3 is accepted but names nothing.
        /// </summary>
        None = 0,
        Medium = 5
    }

    public enum ParamTypeEnum
    {
        Normal = 0,
        Advanced = 1,
        Report = 2,
        Zeroing = 3
    }

    public enum ShortcutTypeEnum
    {
        AdvancedCommands = 1,
        AdvancedReport = 2,
        AdvancedZeroing = 3,
        SerialPortSettings = 4,
        EthernetPortSettings = 5,
        CustomRUTest = 6,
        MqttSettings = 7,
        Empty = 99
    }

}
