/*
 * Holds only compile-time constants: a command file name with the XML element and attribute names
 * read from it, two length caps, a two-byte separator, one-byte command codes and four integer
 * error codes. It has no state or methods; other code reads these values directly. Because they
 * are const, their values are copied into each assembly that uses them, so changing one needs
 * those assemblies rebuilt too.
 */
namespace TalbeVex.SelvoMex.CustomRU
{
    public static class CustomRUConst
    {
        /// <summary>
        /// XML names are case-sensitive, so the capitalised element names and the lowercase
        /// attribute names must match the file exactly.
        /// </summary>
        public const string XML_COMMAND_FILE_NAME = "CUSTOMRUCommands.xml";
        public const string XML_TAG_COMMAND = "Command";
        public const string XML_TAG_POSITION = "Position";
        public const string XML_TAG_ENABLE = "Enable";
        public const string XML_PROP_NAME = "name";
        public const string XML_PROP_DESCRIPTION = "description";
        /// <summary>
        /// These are bare limits that nothing here checks, so each caller must compare lengths
        /// against them itself; 255 is also the largest value one unsigned byte holds.
        /// </summary>
        public const int MAX_DESCRIPTION_LENGTH = 40;
        public const int MAX_OFD_LENGTH = 255;
        /// <summary>
        /// The pair is ASCII carriage return then line feed, the usual CRLF order.
        /// </summary>
        public const byte MACRO_COMMAND_SEPARATOR_1 = 0x0D;
        public const byte MACRO_COMMAND_SEPARATOR_2 = 0x0A;
        /// <summary>
        /// Command codes are single bytes and the list is not sorted: SCMD_GET_DEVICE_TYPE (0xFC)
        /// sits between 0x8D and 0xD6.
        /// </summary>
        public const byte SCMD_SHORT_STATUS_REQUEST = 0x10;
        public const byte SCMD_STATUS_FR_REQUEST = 0x11;
        public const byte SCMD_BEEP = 0x13;
        public const byte SCMD_THECNOLOGICAL_RESET = 0x16;
        public const byte SCMD_TIME_PROGRAMMING = 0x21;
        public const byte SCMD_DATE_PROGRAMMING = 0x22;
        public const byte SCMD_DATE_PROGRAMMING_CONFIRM = 0x23;
        public const byte SCMD_CUT_A_CHECK = 0x25;
        public const byte SCMD_OPEN_CASH_DRAWER = 0x28;
        public const byte SCMD_FEEDING = 0x29;
        public const byte SCMD_DAILY_REPORT_NO_CLEAR = 0x40;
        public const byte SCMD_DAILY_REPORT_CLEAR = 0x41;
        public const byte SCMD_DEPOSIT = 0x50;
        public const byte SCMD_WITHDRAWAL = 0x51;
        public const byte SCMD_SALE = 0x80;
        public const byte SCMD_PURCHASE = 0x81;
        public const byte SCMD_SALE_RETURN = 0x82;
        public const byte SCMD_PURCHASE_RETURN = 0x83;
        public const byte SCMD_ENTRY_REVERSE = 0x84;
        public const byte SCMD_CHECK_CLOSING = 0x85;
        public const byte SCMD_DISCOUNT = 0x86;
        public const byte SCMD_EXTRA_CHARGE = 0x87;
        public const byte SCMD_CHECK_CANCELLATION = 0x88;
        public const byte SCMD_CHECK_SUBTOTAL = 0x89;
        public const byte SCMD_DISCOUNT_REVERSE = 0x8A;
        public const byte SCMD_EXTRA_CHARGE_REVERSE = 0x8B;
        public const byte SCMD_DOCUMENT_REPEAT = 0x8C;
        public const byte SCMD_OPEN_A_CHECK = 0x8D;
        public const byte SCMD_GET_DEVICE_TYPE = 0xFC;
        public const byte SCMD_CHECK_CORRECTION_PAYMENT = 0xD6;
        public const byte SCMD_GET_LAST_ERROR = 0xD7;
        public const byte SCMD_SEND_OFD_DATA = 0xD8;
        public const byte SCMD_OPEN_DAY = 0xD9;
        public const byte SCMD_FM_GET_STATUS = 0xE0;
        public const byte SCMD_FM_GET_SERIAL_NUMBER = 0xE1;
        public const byte SCMD_FM_GET_EXP_DATE = 0xE2;
        public const byte SCMD_FM_GET_MEM_VERSION = 0xE3;
        public const byte SCMD_FM_GET_OFD_STATUS = 0xE4;
        public const byte SCMD_FM_GET_DOCUMENT_BY_NUMBER = 0xE5;
        public const byte SCMD_FM_GET_DOCUMENT_ACK_FROM_SERVER = 0xE6;
        public const byte SCMD_FM_GET_DOCUMENT_NACK_NUM_FROM_SERVER = 0xE7;
        public const byte SCMD_FM_GET_FISC_TOTALS = 0xE8;
        public const byte SCMD_FM_GET_STVL = 0xE9;
        public const byte SCMD_FM_GET_DOCUMENT = 0xEA;
        public const byte SCMD_FM_GET_DOCUMENT_TVL = 0xEB;
        public const byte SCMD_FM_GET_SESSION_PARAMS = 0xEC;
        public const byte SCMD_GET_DATE = 0xF0;
        public const byte SCMD_PRN_STATUS_1 = 0xF1;
        public const byte SCMD_PRN_STATUS_2 = 0xF2;
        public const byte SCMD_RECEIPT_STATUS = 0xF3;
        public const byte SCMD_LAST_RECEIPT_STATUS = 0xF4;
        public const byte SCMD_GRAND_TOTAL_STATUS = 0xF5;
        public const byte SCMD_DAY_TOTAL_STATUS = 0xF6;
        public const byte SCMD_TICKET_TOTAL_STATUS = 0xF7;
        public const byte SCMD_GET_PRINTER_INFO = 0xFF;

        /// <summary>
        /// SCMD_SET_PARAM_FAMILY_ROW (0x0A) in this low-range block has the same value as
        /// MACRO_COMMAND_SEPARATOR_2.
        /// </summary>
        public const byte SCMD_GET_PARAM_FAMILY = 0x04;
        public const byte SCMD_SET_PARAM_FAMILY = 0x05;
        public const byte SCMD_GET_PARAM_FAMILY_ROW = 0x09;
        public const byte SCMD_SET_PARAM_FAMILY_ROW = 0x0A;
        public const byte SCMD_REGISTRATION_OPEN = 0x1D;
        public const byte SCMD_REGISTRATION_CLOSE = 0x1E;
        public const byte SCMD_REPORT_1 = 0x1F;

        /// <summary>
        /// These are int, not byte, and each name gives the value in decimal; for example 0x0FFFF
        /// is 65535, the largest unsigned 16-bit value.
        /// </summary>
        public const int SERR_00000 = 0x00000;
        public const int SERR_65533 = 0x0FFFD;
        public const int SERR_65534 = 0x0FFFE;
        public const int SERR_65535 = 0x0FFFF;


    }
}
