/*
 * Tests the CustomRU debug form's command buttons and parameter rows, the lookup of command names,
 * and the protocol parser's request frames, reply checks and Ethernet exchange. OpenForm writes a
 * command list into a temporary folder and opens the form while that folder is the working
 * directory. The Ethernet test serves fixed replies from a loopback TcpListener on a background
 * task, accepting one connection per reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using TalbeVex.SelvoMex.CustomRU;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Multilang;
using Xunit;
using static TalbeVex.SelvoMex.Tests.FormTestHelpers;

namespace TalbeVex.SelvoMex.Tests
{
    // The form reads its command list from the working directory, which these tests change.
    [CollectionDefinition("CustomRU", DisableParallelization = true)]
    public class CustomRUCollection { }

    [Collection("CustomRU")]
    public class CustomRUTests
    {

        private static CustomRUTestForm OpenForm(string commands)
        {
            string dir = TempDir();
            File.WriteAllText(Path.Combine(dir, CustomRUConst.XML_COMMAND_FILE_NAME), "<Commands>" + commands + "</Commands>");
            string old = Directory.GetCurrentDirectory();
            // The working directory belongs to the whole process, so it is changed only around the
            // form's construction and Show, and it is put back in finally even if they throw.
            Directory.SetCurrentDirectory(dir);
            try
            {
                CustomRUTestForm form = new CustomRUTestForm { ComunicationType = ComunicationTypeEnum.Ethernet, ComunicationParams = new object[] { "127.0.0.1", 9100 } };
                form.Show();
                return form;
            }
            finally
            {
                Directory.SetCurrentDirectory(old);
            }
        }

        private static string Command(string name, int position, bool enabled)
        {
            // The name doubles as the description, and Enable is written in lowercase, the form in
            // which the shipped list is compared below.
            return string.Format("<Command name=\"{0}\" description=\"{0}\"><Position>{1}</Position><Enable>{2}</Enable></Command>", name, position, enabled ? "true" : "false");
        }

        [Fact]
        public void CommandButtonsShowTheEnabledCommandsInPositionOrder()
        {
            // SCMD_FEEDING shares position 2 with SCMD_TIME_PROGRAMMING but is disabled, so it
            // gets no button and the enabled command takes that slot.
            using (CustomRUTestForm form = OpenForm(Command("SCMD_SALE", 3, true) + Command("SCMD_BEEP", 1, true) + Command("SCMD_FEEDING", 2, false) + Command("SCMD_TIME_PROGRAMMING", 2, true)))
            {
                Button[] buttons = Enumerable.Range(1, 31).Select(i => Field<Button>(form, "buttonCommand" + i)).ToArray();
                Assert.Equal(new[] { "SCMD_BEEP", "SCMD_TIME_PROGRAMMING", "SCMD_SALE" }, buttons.Where(b => b.Visible).Select(b => b.Text));
                // The first three buttons carry their CustomRUCommand in Tag, in the same order as
                // their text; the button after the last command has a null Tag.
                Assert.Equal(new byte[] { 0x13, 0x21, 0x80 }, buttons.Take(3).Select(b => ((CustomRUCommand)b.Tag).Command));
                Assert.Null(buttons[3].Tag);
            }
        }

        [Fact]
        public void ClickingACommandShowsOnlyTheParameterRowsItNeeds()
        {
            using (CustomRUTestForm form = OpenForm(Command("SCMD_SALE", 1, true) + Command("SCMD_TIME_PROGRAMMING", 2, true)))
            {
                TableLayoutPanel param = Field<TableLayoutPanel>(form, "tableLayoutPanelParam");
                Func<string[]> shown = () => param.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n).ToArray();

                Field<Button>(form, "buttonCommand1").PerformClick();
                // The sale needs four parameter rows and the time command below needs one; every
                // unused row is hidden along with its label.
                Assert.Equal(new[] { "labelParam10", "labelParam16", "labelParam3", "labelParam4", "numericParam3", "textBoxParam10", "textBoxParam16", "textBoxParam4" }, shown());
                // Each visible row is 30 high: 4 × 30 = 120, plus 6 gives the panel height 126.
                Assert.Equal(4 * 30 + 6, param.Height);
                Assert.Equal("0x80", Field<TextBox>(form, "textBoxSelectedCommand").Text);

                Field<Button>(form, "buttonCommand2").PerformClick();
                Assert.Equal(new[] { "labelParam1", "textBoxParam1" }, shown());
                Assert.Equal(30, param.GetRowHeights()[0]);
                // Rows that are not needed collapse to height 0 instead of keeping their 30.
                Assert.Equal(0, param.GetRowHeights()[2]);
            }
        }

        [Fact]
        public void CommandNamesAreTheCommandConstants()
        {
            Assert.Equal(0x80, CustomRUCommand.ParseCommand("SCMD_SALE"));
            // Only full constant names resolve; the bare name and the separator name both throw
            // ArgumentException rather than returning a value.
            Assert.Throws<ArgumentException>(() => CustomRUCommand.ParseCommand("SALE"));
            Assert.Throws<ArgumentException>(() => CustomRUCommand.ParseCommand("MACRO_COMMAND_SEPARATOR_1"));

            // The shipped list names only known commands and fills the form's 31 buttons.
            XDocument shipped = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CustomRUConst.XML_COMMAND_FILE_NAME));
            var enabled = shipped.Descendants("Command").Where(c => c.Element("Enable").Value == "true").Select(c => CustomRUCommand.ParseCommand(c.Attribute("name").Value));
            // Distinct works on the parsed bytes, so two enabled entries for one command would
            // bring the count below 31, and an unknown name throws while counting.
            Assert.Equal(31, enabled.Distinct().Count());
        }

        [Fact]
        public void RequestFrameCarriesLengthCommandDataAndChecksum()
        {
            // Checksum: the sum 03+00+80+FF+10 = 0x192, its bytes XORed: 01 ^ 92 = 93.
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x80, 0xFF, 0x10, 0x93 },
                CustomRUProtocolParser.ConvertRequestToByteArray(new CustomRURequestMessage(0x80) { Data = new byte[] { 0xFF, 0x10 } }));
            // Without data the length byte is 01, and the sum 01+00+10 = 0x11 has a zero high
            // byte, so the XOR leaves 11.
            Assert.Equal(new byte[] { 0x01, 0x01, 0x00, 0x10, 0x11 }, CustomRUProtocolParser.ConvertRequestToByteArray(new CustomRURequestMessage(0x10)));
        }

        [Fact]
        public void RepliesAreCheckedBeforeTheirDataIsRead()
        {
            // The last byte 0x59 is the sum 06+00+50+00+00+00+02+01 of the bytes from the third
            // on; the copy below ending in 58 fails the check.
            CustomRUResponseMessage good = CustomRUProtocolParser.ConvertByteArrayToResponse(new byte[] { 0x06, 0x01, 0x06, 0x00, 0x50, 0x00, 0x00, 0x00, 0x02, 0x01, 0x59 });
            Assert.Equal(0, good.ErrorCode);
            Assert.Equal(new object[] { 0, 258 }, good.Data);

            CustomRUResponseMessage badSum = CustomRUProtocolParser.ConvertByteArrayToResponse(new byte[] { 0x06, 0x01, 0x06, 0x00, 0x50, 0x00, 0x00, 0x00, 0x02, 0x01, 0x58 });
            // A failed checksum gives ErrorCode 0xFFFF and no Data at all.
            Assert.Equal(0xFFFF, badSum.ErrorCode);
            Assert.Null(badSum.Data);

            // The same valid frame with 15 instead of 06 as its first byte gives 0xFFFD.
            Assert.Equal(0xFFFD, CustomRUProtocolParser.ConvertByteArrayToResponse(new byte[] { 0x15, 0x01, 0x06, 0x00, 0x50, 0x00, 0x00, 0x00, 0x02, 0x01, 0x59 }).ErrorCode);

            // The sixth byte 05 comes back as ErrorCode and is part of the checksum, 0x59 + 5 =
            // 0x5E; such a reply has empty Data, not null.
            CustomRUResponseMessage refused = CustomRUProtocolParser.ConvertByteArrayToResponse(new byte[] { 0x06, 0x01, 0x06, 0x00, 0x50, 0x05, 0x00, 0x00, 0x02, 0x01, 0x5E });
            Assert.Equal(5, refused.ErrorCode);
            Assert.Empty(refused.Data);
        }

        [Fact]
        public void ReplyOverEthernetIsReadToItsLengthAndANackFailsTheSend()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
            // below.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The first reply ends in 1B, the sum 04+00+10+00+00+07 of its bytes from the third
            // on; the second reply is a lone 15, the ASCII NAK.
            byte[][] replies = { new byte[] { 0x06, 0x01, 0x04, 0x00, 0x10, 0x00, 0x00, 0x07, 0x1B }, new byte[] { 0x15 } };
            // A task, not a thread, so a failing test that leaves it waiting cannot end the run.
            Task.Run(() =>
            {
                foreach (byte[] reply in replies)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        stream.Read(new byte[64], 0, 64);
                        stream.Write(reply, 0, reply.Length);
                        // Waits until the program closes its side.
                        stream.Read(new byte[64], 0, 64);
                    }
                }
            });
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                CustomRUResponseMessage response;
                Assert.True(CustomRUProtocolParser.SendProtocolMessage(new CustomRURequestMessage(0x10), out response, ComunicationTypeEnum.Ethernet, "127.0.0.1", port).OperationIsOK);
                Assert.Equal(new object[] { 7 }, response.Data);

                OperationResult nack = CustomRUProtocolParser.SendProtocolMessage(new CustomRURequestMessage(0x10), out response, ComunicationTypeEnum.Ethernet, "127.0.0.1", port);
                Assert.False(nack.OperationIsOK);
                // The failure message is the current language's NackReceived text.
                Assert.Equal(Re6Cache.Current.GetTextElement("NackReceived"), nack.Message);
            }
            finally
            {
                // Stopping the listener also ends the task's wait for a connection that never
                // comes.
                listener.Stop();
            }
        }
    }
}
