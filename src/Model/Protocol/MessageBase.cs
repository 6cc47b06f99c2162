/*
 * Holds one protocol message (command, declared data length, data text, checksum) and turns it
 * into a framed byte array. CheckSum and DataLength are plain properties that nothing here derives
 * from Data. A sender sets DataLength, then assigns CheckSum from CalculateCheckSum, and only then
 * calls GetBytes, which writes whatever CheckSum currently holds. ClearFields resets all four
 * values so the instance can be reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class MessageBase
    {
        public virtual int CalculateCheckSum()
        {
            var checksum = 0;
            // The checksum covers the ASCII bytes of Command, the four-digit uppercase hex
            // DataLength and Data, in that order. Non-ASCII characters count as '?'. This holds
            // even when GetBytes(true) later encodes Data differently.
            byte[] commandBytes = Encoding.ASCII.GetBytes(Command);
            byte[] dataLenBytes = Encoding.ASCII.GetBytes(DataLength.ToString("X4"));
            byte[] dataBytes = Encoding.ASCII.GetBytes(Data);

            var list = new List<byte>();
            list.AddRange(commandBytes);
            list.AddRange(dataLenBytes);
            list.AddRange(dataBytes);
            byte[] array = list.ToArray();

            // XORs every byte together. An empty sequence leaves 0.
            for (int i = 0; i < array.Length; i++)
            {
                if (i == 0)
                    checksum = array[i];
                else
                {
                    checksum = checksum ^ array[i];
                }
            }

            // The XOR of bytes is at most 255, so the result is 0 to 99. Worked example: Command
            // "AB", DataLength 0 ("0000", whose bytes cancel out) and empty Data give 0x41 ^ 0x42
            // = 3.
            return checksum % 100;
        }

        public virtual void ClearFields()
        {
            Command = String.Empty;
            DataLength = 0;
            Data = String.Empty;
            CheckSum = 0;
        }

        public string Command { get; set; }
        public int DataLength { get; set; }
        public string Data { get; set; }
        public int CheckSum { get; set; }

        /// <summary>
        /// Obsolete Method: use converted version
        /// </summary>
        /// <returns></returns>
        [Obsolete("Use Overload Version with UseEncoding Input Param")]
        public byte[] GetBytes()
        {
            // The frame is three fixed header bytes, Command, DataLength as four hex digits (for
            // example 26 gives "001A"), Data, CheckSum as two hex digits (42 gives "2A"), and a
            // trailing GlobalConst.UNIT_SEPARATOR byte.
            var list = new List<byte>
            {
                Convert.ToByte(0x11),
                Convert.ToByte(0x11),
                Convert.ToByte(0x12)
            };
            list.AddRange(Encoding.ASCII.GetBytes(Command));
            list.AddRange(Encoding.ASCII.GetBytes(DataLength.ToString("X4")));
            list.AddRange(Encoding.ASCII.GetBytes(Data));
            list.AddRange(Encoding.ASCII.GetBytes(CheckSum.ToString("X2")));
            list.Add(GlobalConst.UNIT_SEPARATOR);

            return list.ToArray();
        }

        public byte[] GetBytes(bool useEncoding)
        {
            var list = new List<byte>();
            //Message header builder
            list.Add(Convert.ToByte(0x11));
            list.Add(Convert.ToByte(0x11));
            list.Add(Convert.ToByte(0x12));
            list.AddRange(Encoding.ASCII.GetBytes(Command));
            list.AddRange(Encoding.ASCII.GetBytes(DataLength.ToString("X4")));
            // Only the Data section changes with useEncoding. The header, length, checksum and
            // terminator stay ASCII either way.
            if (useEncoding)
            {
                list.AddRange(TalbeVex.SelvoMex.PrinterCodePages.CustomEncoding.GetBytesFromString(Data));
            }
            else
            {
                list.AddRange(Encoding.ASCII.GetBytes(Data));
            }
            list.AddRange(Encoding.ASCII.GetBytes(CheckSum.ToString("X2")));
            list.Add(GlobalConst.UNIT_SEPARATOR);

            return list.ToArray();
        }
    }
}
