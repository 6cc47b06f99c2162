/*
 * Checks the frame RequestBase builds. It is three leading bytes, command "005", the length as the
 * four ASCII digits "0004", and the four data characters. Then come the two characters from
 * CalculateCheckSum and a closing 0x1F.
 */
using TalbeVex.SelvoMex.Model.Protocol;
using Xunit;

namespace TalbeVex.SelvoMex.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void RequestFrameCarriesCommandLengthDataAndChecksum()
        {
            var request = new RequestBase { Command = "005", Data = "12\u001E1", DataLength = 4 };
            request.CheckSum = request.CalculateCheckSum();

            Assert.Equal(new byte[] { 0x11, 0x11, 0x12, (byte)'0', (byte)'0', (byte)'5', (byte)'0', (byte)'0', (byte)'0', (byte)'4',
                (byte)'1', (byte)'2', 0x1E, (byte)'1', (byte)'1', (byte)'D', 0x1F }, request.GetBytes(true));
        }
    }
}
