using System.Text;

namespace TalbeVex.SelvoMex.PrinterCodePages
{
    /// <summary>
    /// The printer's single-byte character set: one byte for each character, both ways. A
    /// character the code page lacks becomes '?'.
    /// </summary>
    public static class CustomEncoding
    {
        private static Encoding encoding;

        static CustomEncoding()
        {
            InitializeCustomEncoding(GlobalConst.DefaultEncodingType);
        }

        public static EncodingTypeEnum EncodingType { get; private set; }

        /// <summary>
        /// Selects the code page by its EncodingTypeEnum number. Standard and the printer's own
        /// CP9999 use the Western table 1252, EstEurope the Central European table 1250; the
        /// others are the Windows code page of that number.
        /// </summary>
        public static void InitializeCustomEncoding(int codePage)
        {
            int windowsCodePage = codePage;
            switch ((EncodingTypeEnum)codePage)
            {
                case EncodingTypeEnum.Standard:
                case EncodingTypeEnum.CP9999:
                    windowsCodePage = 1252;
                    break;
                case EncodingTypeEnum.EstEurope:
                    windowsCodePage = 1250;
                    break;
            }

            encoding = Encoding.GetEncoding(windowsCodePage, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
            EncodingType = (EncodingTypeEnum)codePage;
        }

        public static byte[] GetBytesFromString(string text)
        {
            return encoding.GetBytes(text ?? string.Empty);
        }

        public static string GetUnicodeStringFromBytes(byte[] data)
        {
            return encoding.GetString(data);
        }

        public static int GetUnicodeIntFromByte(byte data)
        {
            return encoding.GetChars(new byte[] { data })[0];
        }
    }
}
