// Stands in for the fiscal printer (a device that is not here) and speaks the protocol as the
// program's code speaks it. This file: CUSTOM-RU frames, request 01 L L CMD DATA CS, reply
// 06 01 L L CMD ERR ERR STATUS PAYLOAD CS (src/CustomRU/CustomRUProtocolParser.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PrinterStandIn
{
    public static class CustomRu
    {
        /// <summary>Commands whose data starts with the 4-byte operator password (as CustomRUTestForm sends them).</summary>
        static readonly byte[] WithPassword = { 0x10, 0x11, 0x13, 0x16, 0x1D, 0x1E, 0x1F, 0x21, 0x22, 0x23, 0x25, 0x28, 0x29, 0x40, 0x41,
            0x50, 0x51, 0x80, 0x81, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89, 0x8A, 0x8B, 0x8C, 0x8D, 0xD6, 0xD7, 0xD8, 0xD9, 0xF1, 0xFC, 0xFF };

        /// <summary>Error texts of GET_LAST_ERROR (D7), by error code.</summary>
        static readonly string[] ErrorTexts = { "NO ERROR", "UNKNOWN COMMAND", "WRONG PASSWORD", "WRONG DATA", "NOT ALLOWED NOW" };

        /// <summary>A request with a wrong checksum gets NAK (15).</summary>
        public static byte[] Answer(PrinterMemory m, byte[] request)
        {
            if (request.Length < 5 || Checksum(request, 1, request.Length - 2) != request[request.Length - 1])
                return new byte[] { 0x15 };
            byte cmd = request[3];
            var payload = new List<byte>();
            int error = Run(m, cmd, request.Skip(4).Take(request.Length - 5).ToArray(), payload);
            if (cmd != 0xD7)
                m.LastRuError = error;
            if (error != 0)
                payload.Clear();

            // Status: bit 0 day open, 1 receipt open, 2 drawer open, 3 FPU mode.
            int status = (m.DayOpen ? 1 : 0) | (m.ReceiptOpen ? 2 : 0) | (m.DrawerOpen ? 4 : 0) | (m.Mode == "FPU" ? 8 : 0);
            int length = payload.Count + 4;
            var reply = new List<byte> { 0x06, 0x01, (byte)length, (byte)(length >> 8), cmd, (byte)error, (byte)(error >> 8), (byte)status };
            reply.AddRange(payload);
            reply.Add(Checksum(reply, 2, reply.Count - 2));
            return reply.ToArray();
        }

        /// <summary>Sum of the bytes as an int, then the XOR of its four bytes.</summary>
        static byte Checksum(IList<byte> data, int index, int count)
        {
            int sum = 0;
            for (int i = index; i < index + count; i++)
                sum += data[i];
            return (byte)((sum >> 24) ^ (sum >> 16) ^ (sum >> 8) ^ sum);
        }

        /// <summary>Amounts and quantities: 5 bytes little-endian, in thousandths.</summary>
        static decimal Amount(byte[] d, int at)
        {
            long v = 0;
            for (int i = 4; i >= 0; i--)
                v = (v << 8) | d[at + i];
            return v / 1000m;
        }

        static byte[] Text(string s, int size)
        {
            return Encoding.ASCII.GetBytes(s.PadRight(size).Substring(0, size));
        }

        /// <summary>Runs a command on the printer's memory; 0, or 1 unknown, 2 password, 3 data, 4 state.</summary>
        static int Run(PrinterMemory m, byte cmd, byte[] d, List<byte> p)
        {
            if (WithPassword.Contains(cmd))
            {
                if (d.Length < 4 || BitConverter.ToInt32(d, 0) != m.OperatorPassword)
                    return 2;
                d = d.Skip(4).ToArray();
            }
            DateTime now = m.Now;
            DateTime date;
            switch (cmd)
            {
                case 0x10: case 0x11: case 0x13: case 0x1E: case 0x1F: case 0x25: case 0x29: case 0xD6: case 0xD8: case 0xFC:
                    return 0;
                case 0x16:
                    m.Reboot();
                    return 0;
                case 0x21:
                    if (d.Length < 3 || d[0] > 23 || d[1] > 59 || d[2] > 59)
                        return 3;
                    m.ClockOffset += new DateTime(now.Year, now.Month, now.Day, d[0], d[1], d[2]) - now;
                    return 0;
                case 0x22:
                case 0x23:
                    // The date (dd mm yy) is set by 22 and takes effect when 23 confirms the same date.
                    if (d.Length < 3 || !DateTime.TryParseExact(string.Format("{0:00}{1:00}{2:00}", d[0], d[1], d[2]), "ddMMyy",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        return 3;
                    if (cmd == 0x22)
                        m.PendingDate = date;
                    else if (m.PendingDate != date)
                        return 4;
                    else
                        m.ClockOffset += date - now.Date;
                    return 0;
                case 0x28:
                    m.DrawerOpen = true;
                    return 0;
                case 0x40:
                    m.Paper.Append(m.DayReport("X REPORT"));
                    return 0;
                case 0x41:
                    return m.ZClosure() ? 0 : 4;
                case 0x50:
                case 0x51:
                    if (d.Length < 5)
                        return 3;
                    if (cmd == 0x51 && Amount(d, 0) > m.Cash)
                        return 4;
                    m.Cash += cmd == 0x50 ? Amount(d, 0) : -Amount(d, 0);
                    p.AddRange(BitConverter.GetBytes((short)++m.CashOps));
                    return 0;
                case 0x80: case 0x81: case 0x82: case 0x83: case 0x84:
                    // Price and quantity; sales and purchases add, returns and reversals take off.
                    if (d.Length < 10)
                        return 3;
                    m.DayOpen = m.ReceiptOpen = true;
                    m.Receipt += (cmd <= 0x81 ? 1 : -1) * Math.Round(Amount(d, 0) * Amount(d, 5), 2);
                    return 0;
                case 0x86: case 0x87: case 0x8A: case 0x8B:
                    if (d.Length < 5)
                        return 3;
                    if (!m.ReceiptOpen)
                        return 4;
                    m.Receipt += (cmd == 0x87 || cmd == 0x8A ? 1 : -1) * Amount(d, 0);
                    return 0;
                case 0x8D:
                    m.DayOpen = m.ReceiptOpen = true;
                    return 0;
                case 0x85:
                case 0x88:
                case 0x89:
                    if (!m.ReceiptOpen)
                        return 4;
                    if (cmd == 0x89)
                    {
                        p.AddRange(BitConverter.GetBytes((int)(m.Receipt * 100)));
                        return 0;
                    }
                    if (cmd == 0x85)
                    {
                        m.DayTotal += m.Receipt;
                        m.Cash += m.Receipt;
                        m.LastReceipt = m.Receipt;
                        m.DayReceipts++;
                        p.AddRange(BitConverter.GetBytes(++m.ReceiptNumber));
                    }
                    m.ReceiptOpen = false;
                    m.Receipt = 0;
                    return 0;
                case 0x8C:
                    if (m.ReceiptNumber == 0)
                        return 4;
                    m.Paper.AppendFormat(CultureInfo.InvariantCulture, "COPY RECEIPT {0} TOTAL {1:0.00}\r\n", m.ReceiptNumber, m.LastReceipt);
                    return 0;
                case 0xD7:
                    p.AddRange(BitConverter.GetBytes((short)m.LastRuError));
                    p.AddRange(Text(ErrorTexts[m.LastRuError], 40));
                    return 0;
                case 0xD9:
                    m.DayOpen = true;
                    return 0;
                case 0xE0:
                case 0xF2:
                    p.AddRange(BitConverter.GetBytes((short)m.LastZ));
                    return 0;
                case 0xE1:
                    p.AddRange(Text(m.Serial, 16));
                    return 0;
                case 0xE8:
                case 0xF5:
                    p.AddRange(BitConverter.GetBytes((int)(m.Fiscal.Sum(z => z.Total) * 100)));
                    return 0;
                case 0xF0:
                    p.AddRange(new[] { now.Day, now.Month, now.Year % 100, now.Hour, now.Minute, now.Second }.Select(x => (byte)x));
                    return 0;
                case 0xF1:
                    p.AddRange(new[] { m.DrawerOpen, m.ReceiptOpen, m.DayOpen }.Select(x => (byte)(x ? 1 : 0)));
                    return 0;
                case 0xF3:
                case 0xF4:
                case 0xF6:
                    p.AddRange(BitConverter.GetBytes((int)((cmd == 0xF3 ? m.Receipt : cmd == 0xF4 ? m.LastReceipt : m.DayTotal) * 100)));
                    return 0;
                case 0xF7:
                    p.AddRange(BitConverter.GetBytes((short)m.DayReceipts));
                    return 0;
                case 0xFF:
                    p.AddRange(Text(m.Model, 16).Concat(Text(m.FwRelease, 16)).Concat(Text(m.Serial, 16)));
                    return 0;
            }
            return 1;
        }
    }
}
