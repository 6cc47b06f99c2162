/*
 * Carries a decoded reply: the echoed command, error code, unpacked fields and the raw bytes
 * received.
 */
using System;

namespace TalbeVex.SelvoMex.CustomRU
{
    public class CustomRUResponseMessage
    {
        public byte CommandEco { get; set; }
        public Int32 ErrorCode { get; set; }
        public Object[] Data { get; set; }
        public byte[] PrinterData { get; set; }
    }
}
