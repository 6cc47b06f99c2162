/*
 * Checks the program's foundations through their public entry points: the XML database, parameter
 * cloning, the printer encoding, the allowed-parameters filter, reply error texts, the
 * configuration file and the parsing of float values. Some tests change shared static state,
 * namely the current encoding and the application's configuration file. Each of these restores
 * that state in a finally block. This only works because the assembly turns off parallel test
 * runs, so no other test sees the changed state in the meantime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using TalbeVex.SelvoMex.PrinterCodePages;
using Xunit;

namespace TalbeVex.SelvoMex.Tests
{
    public class FoundationTests
    {
        /// <summary>
        /// The default database that is copied beside the test binaries, under Default/default.xml
        /// in the base directory.
        /// </summary>
        internal static string DefaultDb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Default", "default.xml");

        [Fact]
        public void DatabaseSavedToXmlLoadsBackWithTheSameValues()
        {
            RxDatabase db;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out db, DefaultDb).OperationIsOK);
            ((PrinterParamFloat)db.SingleParams.First(p => p.Id == "201")).CurrentUIValue = 7.5;
            db.Tables[0].Rows[1][1] = "SODA";

            string file = Path.GetTempFileName();
            Assert.True(RxDatabaseToXMLParser.SaveRxDatabaseInFile(file, db).OperationIsOK);
            RxDatabase copy;
            Assert.True(XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out copy, file).OperationIsOK);

            Assert.Equal(db.SingleParams.Select(p => p.Id + "=" + p.UIValue()), copy.SingleParams.Select(p => p.Id + "=" + p.UIValue()));
            // The stored 7.5 comes back as the UI text "7.50", with two decimals.
            Assert.Equal("7.50", copy.SingleParams.First(p => p.Id == "201").UIValue());
            // Row 1 keeps its other cells, and column 1 holds the edited "SODA".
            Assert.Equal(new object[] { "2", "SODA", "1" }, copy.Tables[0].Rows[1].ItemArray);
            Assert.Equal(24, copy.KeyboardTable.Rows.Count);
            Assert.Equal("MAGIC01", copy.MachineMagicKey);
        }

        [Fact]
        public void AClonedParameterKeepsWhetherItIsShownAndSelectedItsVersionAndAdminLevel()
        {
            // The type argument 3 is ParamBool in enumParamType.
            PrinterParamBase p = ParserUtility.PrinterParamFromData("702", "", "518", "Zeroing", "Zero cash", 3, "", "0", "", "0");
            p.Visible = false;
            p.SelectedForWrite = false;
            p.FirmwareConfigVersion = 1;
            p.AdminLevel = true;
            PrinterParamBase copy = p.Clone();
            Assert.Equal(new object[] { false, false, 1, true }, new object[] { copy.Visible, copy.SelectedForWrite, copy.FirmwareConfigVersion, copy.AdminLevel });
        }

        [Fact]
        public void CustomEncodingMapsOneBytePerCharacterInTheChosenCodePage()
        {
            try
            {
                CustomEncoding.InitializeCustomEncoding((int)EncodingTypeEnum.CP1250);
                // In Windows-1250, Š is 0x8A and č is 0xE8, one byte each.
                Assert.Equal(new byte[] { 0x41, 0x8A, 0xE8 }, CustomEncoding.GetBytesFromString("AŠč"));
                Assert.Equal("AŠč", CustomEncoding.GetUnicodeStringFromBytes(new byte[] { 0x41, 0x8A, 0xE8 }));

                CustomEncoding.InitializeCustomEncoding((int)EncodingTypeEnum.CP1252);
                // Windows-1252 has € at 0x80 but no č, so the replacement fallback writes '?' for
                // it.
                Assert.Equal(new byte[] { 0x80, (byte)'?' }, CustomEncoding.GetBytesFromString("€č"));
                Assert.Equal('€', CustomEncoding.GetUnicodeIntFromByte(0x80));
            }
            finally
            {
                // The encoding is static, so the default is put back even when an assertion fails.
                CustomEncoding.InitializeCustomEncoding(GlobalConst.DefaultEncodingType);
            }
        }

        [Fact]
        public void AllowedParamsFileFiltersParametersTablesAndKeyboard()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<AllowedParams keyboard=\"false\"><param>042/1*</param><param>310/201</param><table>220/*</table></AllowedParams>");
            var mgr = new AllowedParamsMgr();
            // Before any file is loaded, the keyboard is allowed.
            Assert.True(mgr.KeyboardAllowed());
            mgr.InitAllowedParamsList(file);

            var parameters = new List<PrinterParamBase>
            {
                new PrinterParamInt { FamilyCode = "042", Id = "101" },
                new PrinterParamInt { FamilyCode = "042", Id = "201" },
                new PrinterParamInt { FamilyCode = "310", Id = "201" },
                new PrinterParamInt { FamilyCode = "310", Id = "2010" }
            };
            var tables = new List<RxTable> { new RxTable { FamilyCode = "120", Id = "1" }, new RxTable { FamilyCode = "220", Id = "2" } };

            Assert.Equal(new[] { "042/101", "310/201" }, mgr.GetAllowedParametersFromGlob(parameters).Select(p => p.FamilyCode + "/" + p.Id));
            Assert.Equal(new[] { "2" }, mgr.GetAllowedTablesFromGlob(tables).Select(t => t.Id));
            Assert.False(mgr.KeyboardAllowed());
        }

        [Fact]
        public void ReplyErrorCodesAreDecodedFromTheirNumberOrTheReplyText()
        {
            // Error code 12 is 10 or more, so the decoded text is the reply's own Data.
            var busy = new Model.Protocol.ResponseBase { ErrorCode = 12, Data = "Refused by the user" };
            Assert.Equal("Refused by the user", GlobalConst.DecodeCodeError(busy));
            Assert.Equal(GlobalConst.DecodeCodeError("01"), GlobalConst.DecodeCodeError("77"));
            Assert.NotEqual(GlobalConst.DecodeCodeError("01"), GlobalConst.DecodeCodeError("08"));
            // Code 8 is below 10, so its text comes from DecodeCodeError's own list and must not
            // be empty.
            Assert.False(string.IsNullOrEmpty(GlobalConst.DecodeCodeError(new Model.Protocol.ResponseBase { ErrorCode = 8 })));
        }

        [Fact]
        public void SettingsWrittenAreReadBackAndTheRestOfTheConfigurationStays()
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // The whole configuration file is kept so that the finally block can write it back
            // unchanged.
            string before = File.ReadAllText(file);
            try
            {
                GlobalConst.UpdateCustomAppSettings("DefaultComPortName", "/dev/ttyS10");
                GlobalConst.UpdateCustomAppSettings("NewKey", "1");

                Assert.Equal("/dev/ttyS10", GlobalConst.ReadCustomAppSettings("DefaultComPortName"));
                Assert.Equal("1", GlobalConst.ReadCustomAppSettings("NewKey"));
                // An untouched setting and the dllmap element must survive the rewrite.
                Assert.Equal("99", GlobalConst.ReadCustomAppSettings("DefaultCommandF1"));
                Assert.Contains("<dllmap dll=\"user32.dll\"", File.ReadAllText(file));
            }
            finally
            {
                File.WriteAllText(file, before);
            }
        }

        [Fact]
        public void PrinterFloatValuesAreReadWithEitherSeparatorOrScaled()
        {
            // With 1 as the third argument, a number is read as it is, with either a comma or a
            // dot as separator.
            Assert.Equal(3.5, GlobalConst.GetDouble("3,50", false, 1, 2));
            Assert.Equal(0.25, GlobalConst.GetDouble(".25", false, 1, 2));
            // With 0, the digits are scaled by the last argument's decimals: 350 with 2 decimals
            // is 3.50.
            Assert.Equal(3.5, GlobalConst.GetDouble("350", false, 0, 2));
            Assert.Equal(350, GlobalConst.GetDouble("350", false, 1, 2));
            // With true, a malformed value gives 0, while "x" with false throws.
            Assert.Equal(0, GlobalConst.GetDouble("1.2.3", true, 0, 2));
            Assert.Throws<FormatException>(() => GlobalConst.GetDouble("x", false, 1, 2));

            // A bound given in fewer digits than its decimals: "10" with 3 decimals is 0.010.
            var grams = (PrinterParamFloat)ParserUtility.PrinterParamFromData("501", "", "310", "Taxes", "Tare", (int)enumParamType.ParamFloatDecPoint, "3|10|99999|1", "12", "0", "4");
            Assert.Equal(0.01, grams.MinValue);
            Assert.Equal(0.012, grams.DefaultValue);
        }
    }
}
