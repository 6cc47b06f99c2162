using System;

namespace TalbeVex.SelvoMex.Comunication
{
    /// <summary>
    /// Enum with several predef Serial params
    /// for some printers
    /// </summary>
    public enum SerialDefaultSettings
    {
        Default_1 = 1,
        Default_2 = 2,
        Default_3 = 3,
        Default_4 = 4,
        /// <summary>
        /// Manual has no case in SerialPortParams, so the field defaults apply.
        /// </summary>
        Manual = 99
    }
}
