using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex
{
    /// <summary>
    /// The program's constants, and the settings it reads from the appSettings of its
    /// configuration file (a missing key keeps the default written here).
    /// </summary>
    public static partial class GlobalConst
    {
        public const byte ACK = 0x06;
        public const byte NACK = 0x15;
        public const byte UNIT_SEPARATOR = 0x1F;

        public const int EJ_ID_CHAR_NUMBER = 6;
        public const int EJ_Z_CHAR_NUMBER = 4;
        public const int EJ_TNUM_CHAR_NUMBER = 4;
        public const int EJ_RTYPE_CHAR_NUMBER = 8;

        public const string DecimalSeparatorChar = ".";

        // The configuration file as it is at start, read once for the settings below.
        private static readonly XDocument StartupConfig = LoadConfigFile();

        public static int DefaultEncodingType = ReadInt("DefaultEncodingType", (int)PrinterCodePages.EncodingTypeEnum.CP1252);

        public static int ReadingTimeout = ReadInt("ReadingTimeout", 5000);
        public static int ReadingReportTimeout = ReadInt("ReadingReportTimeout", 60000);
        public static int ReadingCustomRUTimeout = ReadInt("ReadingCustomRUTimeout", 5000);
        public static int ENQReadingTimeout = ReadInt("ENQReadingTimeout", 1000);
        public static int UserConfirmTimeout = ReadInt("UserConfirmTimeout", 60000);

        // The channel list index shown before the saved DefaultComType setting is applied.
        public const int DefaultComType = 0;
        public static string DefaultEthernetPortIp = ReadSetting(StartupConfig, "DefaultEthernetPortIp");
        public static string DefaultEthernetPortNumber = ReadSetting(StartupConfig, "DefaultEthernetPortNumber");
        public static bool MQTT_TestENV = ReadBool("MQTT_TestENV");

        public static bool AdminCommandMenuVisible = ReadBool("AdminCommandMenuVisible");
        public static bool MQTTPortSettingsVisible = ReadBool("MQTTPortSettingsVisible");
        public static bool FiscalReportMenuItemVisible = ReadBool("FiscalReportMenuItemVisible");
        public static bool CSVReportMenuItemVisible = ReadBool("CSVReportMenuItemVisible");
        public static bool EnableFunctionBar = ReadBool("EnableFunctionBar");
        public static bool EnableCUSTOMRUTest = ReadBool("EnableCUSTOMRUTest");
        public static bool EnableCUSTOMRUDebug = ReadBool("EnableCUSTOMRUDebug");
        public static bool DatabaseMenuItem1Visible = ReadBool("DatabaseMenuItem1Visible");
        public static bool DatabaseMenuItem2Visible = ReadBool("DatabaseMenuItem2Visible");

        /// <summary>
        /// Set by a successful administrator login (PasswordForm).
        /// </summary>
        public static bool SuperUserBypass;

        // Texts of the reply error codes 0-8.
        private static readonly string[] ErrorTextKeys =
        {
            "E_SUCCESS", "E_GENERIC_ERROR", "E_COMMAND_NOT_SUPPE_COMMAND_NOT_SUPPOE_COMMAND_NOT_SUPPORTED",
            "E_BCC_ERROR", "E_WRONG_PARAM_NUMBER", "E_INVALID_PARAM", "E_INVALID_VALUE", "E_FILE_ERROR",
            "E_ZEROSET_REQUIRED"
        };

        /// <summary>
        /// The text of a reply's error: below 10 the text of its code, from 10 up the reply's own
        /// data.
        /// </summary>
        public static string DecodeCodeError(ResponseBase response)
        {
            if (response == null)
                return string.Empty;

            return response.ErrorCode < 10 ? DecodeCodeError(response.Error) : response.ErrorMessage;
        }

        public static string DecodeCodeError(string code)
        {
            int value;
            if (!int.TryParse(code, out value) || value < 0 || value >= ErrorTextKeys.Length)
                value = 1;

            return Re6Cache.Current.GetTextElement(ErrorTextKeys[value]);
        }

        /// <summary>
        /// Reads a decimal number written with '.' or ',' as separator. Text typed by the user
        /// (fromUI) that is no number gives 0. A printer value without a separator, under firmware
        /// config version 0, is a whole number scaled by its decimals ("350" with 2 is 3.50).
        /// </summary>
        public static double GetDouble(string text, bool fromUI, int fwConfigVersion, int numberOfDecimals)
        {
            string value = (text ?? string.Empty).Trim().Replace(',', '.');
            if (value.Length == 0 || value == "." || value == "-")
                return 0;

            if (value.StartsWith("."))
                value = "0" + value;

            double result;
            if (fromUI)
                return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;

            result = double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (fwConfigVersion == 0 && numberOfDecimals > 0 && !value.Contains("."))
                result /= Math.Pow(10, numberOfDecimals);

            return result;
        }

        public static DateTime UnixTimeStampToDateTime(uint unixTimeStamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimeStamp);
        }

        /// <summary>
        /// Reads the setting from the program's configuration file as it is now, so a value
        /// written by UpdateCustomAppSettings is seen at once; null when there is none.
        /// </summary>
        public static string ReadCustomAppSettings(string key)
        {
            return ReadSetting(LoadConfigFile(), key);
        }

        /// <summary>
        /// Writes the setting into the program's configuration file, so it holds at the next start;
        /// the rest of the file is kept as it is.
        /// </summary>
        public static void UpdateCustomAppSettings(string key, string value)
        {
            XDocument config = LoadConfigFile();
            XElement setting = FindAppSetting(config, key);
            if (setting == null)
            {
                XElement appSettings = config.Root.Element("appSettings");
                if (appSettings == null)
                    config.Root.Add(appSettings = new XElement("appSettings"));
                appSettings.Add(setting = new XElement("add", new XAttribute("key", key)));
            }

            setting.SetAttributeValue("value", value);
            config.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }

        private static XDocument LoadConfigFile()
        {
            string fileName = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return File.Exists(fileName) ? XDocument.Load(fileName) : new XDocument(new XElement("configuration"));
        }

        private static string ReadSetting(XDocument config, string key)
        {
            XElement setting = FindAppSetting(config, key);
            return setting == null ? null : (string)setting.Attribute("value");
        }

        private static XElement FindAppSetting(XDocument config, string key)
        {
            XElement appSettings = config.Root.Element("appSettings");
            return appSettings == null ? null : appSettings.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == key);
        }

        private static int ReadInt(string key, int defaultValue)
        {
            int value;
            return int.TryParse(ReadSetting(StartupConfig, key), out value) ? value : defaultValue;
        }

        private static bool ReadBool(string key)
        {
            bool value;
            return bool.TryParse(ReadSetting(StartupConfig, key), out value) && value;
        }
    }
}
