/*
 * Represents one text row, built either from a raw byte buffer or from a plain line of text.
 * ParseFromMemory reads a type code and a Pcmd value from fixed offsets and decodes the bytes
 * after the 48-byte fixed part into Text. It then has the base class read its header from the same
 * buffer. ParseFromEJFile fills only Text and leaves the type code at zero. TextTypeDescr turns
 * the type code into a short label, and TextByteValue re-encodes Text through CustomEncoding each
 * time it is read.
 */
using System;
using System.Linq;

namespace TalbeVex.SelvoMex.Model
{
    public class EJRomaniaTxtRow : EJRomaniaBaseRow
    {
        /// <summary>
        /// Type codes as read from bytes 40 to 43 of a raw row. They run from 1 to 48 with no gaps,
        /// and each has its own case in TextTypeDescr.
        /// </summary>
        public const uint EJ_TEXT_SCONTRINOINTERROTTO = 1;
        public const uint EJ_TEXT_BARCODE = 2;
        public const uint EJ_TEXT_ICON = 3;
        public const uint EJ_TEXT_LOGOFISC = 4;
        public const uint EJ_TEXT_BEGIN_DOC = 5;
        public const uint EJ_TEXT_END_DOC = 6;
        public const uint EJ_TEXT_START_DAY = 7;
        public const uint EJ_TEXT_END_DAY = 8;
        public const uint EJ_TEXT_SOLD_ITEM = 9;
        public const uint EJ_TEXT_PAYMENT = 10;
        public const uint EJ_TEXT_PAYMENT_RT = 11;
        public const uint EJ_TEXT_GENERIC = 12;
        public const uint EJ_TEXT_RT_STATE = 13;
        public const uint EJ_TEXT_HEADER = 14;
        public const uint EJ_TEXT_CHANGE = 15;
        public const uint EJ_TEXT_HASH = 16;
        public const uint EJ_TEXT_FISCALCODE = 17;
        public const uint EJ_TEXT_RECEIPT_TOTAL = 18;
        public const uint EJ_TEXT_RECEIPT_TOTAL_VAT = 19;
        public const uint EJ_TEXT_EXTRA_HEADER = 20;
        public const uint EJ_TEXT_DATE_TIME = 21;
        public const uint EJ_TEXT_CUSTOMER = 22;
        public const uint EJ_TEXT_TRAILER = 23;
        public const uint EJ_TEXT_SUBTOTAL = 24;
        public const uint EJ_TEXT_RECEIPT_REPORT_VAT = 25;
        public const uint EJ_TEXT_INVOICE_CONSIGNEE = 26;
        public const uint EJ_TEXT_VOID_ITEM = 27;
        public const uint EJ_TEXT_WRITEOFF_ITEM = 28;
        public const uint EJ_TEXT_VOID_REFUND_ITEM = 29;
        public const uint EJ_TEXT_REFUND_ITEM = 30;
        public const uint EJ_TEXT_VOID_DISCOUNT_ITEM = 31;
        public const uint EJ_TEXT_WRITEOFF_DISCOUNT_ITEM = 32;
        public const uint EJ_TEXT_REFUND_DISCOUNT_ITEM = 33;
        public const uint EJ_TEXT_DISCOUNT_ITEM = 34;
        public const uint EJ_TEXT_VOID_SUBTOTAL_DISCOUNT = 35;
        public const uint EJ_TEXT_WRITEOFF_SUBTOTAL_DISCOUNT = 36;
        public const uint EJ_TEXT_SUBTOTAL_DISCOUNT = 37;
        public const uint EJ_TEXT_VOID_PAYMENT = 38;
        public const uint EJ_TEXT_VOID_PAYMENT_RT = 39;
        public const uint EJ_TEXT_VOID_DEBT_COLLECT = 40;
        public const uint EJ_TEXT_DEBT_COLLECT = 41;
        public const uint EJ_TEXT_VOID_OUTFLOWS = 42;
        public const uint EJ_TEXT_VOID_INFLOWS = 43;
        public const uint EJ_TEXT_OUTFLOWS = 44;
        public const uint EJ_TEXT_INFLOWS = 45;
        public const uint EJ_TEXT_VOID_RECEIPT = 46;
        public const uint EJ_TEXT_INVOICE_RIFDOC = 47;
        public const uint EJ_TEXT_SHA2_HASH = 48;

        /// <summary>
        /// Stays 0 unless ParseFromMemory or a caller sets it; 0 and any value above 48 map to
        /// "UNKNOWN".
        /// </summary>
        public uint TextType { get; set; }
        /// <summary>
        /// Recomputed on every read. Labels don't always repeat the constant name and mix spaces
        /// with underscores, so any code matching on them must use the exact text: 18 gives
        /// "TOTAL", 11 gives "PAYMENT RT", and 21 gives "DATE_TIME".
        /// </summary>
        public string TextTypeDescr
        {
            get
            {
                // Every path through the switch overwrites this, so the property never returns an
                // empty string.
                string descr = string.Empty;
                switch (TextType)
                {
                    case EJ_TEXT_SCONTRINOINTERROTTO:
                    descr = "SCINTERROTTO";
                    break;
                case EJ_TEXT_BARCODE:
                    descr = "BARCODE";
                    break;
                case EJ_TEXT_ICON:
                    descr = "ICON";
                    break;
                case EJ_TEXT_LOGOFISC:
                    descr = "LOGOFISC";
                    break;
                case EJ_TEXT_BEGIN_DOC:
                    descr = "BEGIN_DOC";
                    break;

                case EJ_TEXT_END_DOC:
                    descr = "END_DOC";
                    break;

                case EJ_TEXT_START_DAY:
                    descr = "START_DAY";
                    break;

                case EJ_TEXT_END_DAY:
                    descr = "END_DAY";
                    break;

                case EJ_TEXT_SOLD_ITEM:
                    descr = "SOLD_ITEM";
                    break;

                case EJ_TEXT_PAYMENT:
                    descr = "PAYMENT";
                    break;

                case EJ_TEXT_PAYMENT_RT:
                    descr = "PAYMENT RT";
                    break;

                case EJ_TEXT_CHANGE:
                    descr = "CHANGE";
                    break;

                case EJ_TEXT_GENERIC:
                    descr = "GENERIC";
                    break;

                case EJ_TEXT_RT_STATE:
                    descr = "RT_STATE";
                    break;

                case EJ_TEXT_HEADER:
                    descr = "HEADER";
                    break;

                case EJ_TEXT_HASH:
                    descr = "HASH";
                    break;

                case EJ_TEXT_FISCALCODE:
                    descr = "FISCALCODE";
                    break;

                case EJ_TEXT_RECEIPT_TOTAL:
                    descr = "TOTAL";
                    break;

                case EJ_TEXT_RECEIPT_TOTAL_VAT:
                    descr = "TOTAL VAT";
                    break;

                case EJ_TEXT_CUSTOMER:
                    descr = "CUSTOMER";
                    break;

                case EJ_TEXT_TRAILER:
                    descr = "TRAILER";
                    break;

                case EJ_TEXT_INVOICE_CONSIGNEE:
                    descr = "INVOICE CONSIGNEE";
                    break;

                case EJ_TEXT_EXTRA_HEADER:
                    descr = "EXTRAHEADER";
                    break;

                case EJ_TEXT_DATE_TIME:
                    descr = "DATE_TIME";
                    break;

                case EJ_TEXT_SUBTOTAL:
                    descr = "SUBTOTAL";
                    break;


                case EJ_TEXT_RECEIPT_REPORT_VAT:
                    descr = "REPORT VAT";
                    break;
                case EJ_TEXT_VOID_ITEM:
                    descr = "VOID ITEM";
                    break;
                    

                case EJ_TEXT_WRITEOFF_ITEM:
                    descr = "WRITEOFF ITEM";
                    break;

                case EJ_TEXT_VOID_REFUND_ITEM:
                    descr = "VOID REFUND";
                    break;

                case EJ_TEXT_REFUND_ITEM:
                    descr = "REFUND";
                    break;

                case EJ_TEXT_VOID_DISCOUNT_ITEM:
                    descr = "VOID DISCOUNT ITEM";
                    break;

                case EJ_TEXT_WRITEOFF_DISCOUNT_ITEM:
                    descr = "WRITE OFF DISCOUNT ITEM";
                    break;

                case EJ_TEXT_REFUND_DISCOUNT_ITEM:
                    descr = "REFUND DISCOUNT ITEM";
                    break;

                case EJ_TEXT_DISCOUNT_ITEM:
                    descr = "DISCOUNT ITEM";
                    break;
                 
                case EJ_TEXT_VOID_SUBTOTAL_DISCOUNT:
                    descr = "VOID SBT DISCOUNT";
                    break;
                case EJ_TEXT_WRITEOFF_SUBTOTAL_DISCOUNT:
                    descr = "WRITEOFF SBT DISCOUNT";
                    break;

                case EJ_TEXT_SUBTOTAL_DISCOUNT:
                    descr = "SBT DISCOUN";
                    break;

                case EJ_TEXT_VOID_PAYMENT:
                    descr = "VOID PAYMENT";
                    break;

                case EJ_TEXT_VOID_PAYMENT_RT:
                    descr = "VOID PAYMENT RT";
                    break;

                case EJ_TEXT_VOID_DEBT_COLLECT:
                    descr = "VOID DEBT COLLECT";
                    break;

                case EJ_TEXT_DEBT_COLLECT:
                    descr = "DEBT COLLECT";
                    break;

                case EJ_TEXT_VOID_OUTFLOWS:
                    descr = "VOID OUTFLOWS";
                    break;

                case EJ_TEXT_VOID_INFLOWS:
                    descr = "VOID INFLOWS";
                    break;

                case EJ_TEXT_OUTFLOWS:
                    descr = "OUTFLOWS";
                    break;

                case EJ_TEXT_INFLOWS:
                    descr = "INFLOWS";
                    break;
                case EJ_TEXT_VOID_RECEIPT:
                    descr = "VOID_RECEIPT";
                    break;
                case EJ_TEXT_INVOICE_RIFDOC:
                    descr = "INVOICE RIFDOC";
                    break;
                case EJ_TEXT_SHA2_HASH:
                    descr = "SHA2";
                    break;
                // Reached for 0, which is the value after ParseFromEJFile, and for any code above
                // 48, such as 49.
                default:
                    descr = "UNKNOWN";
                    break;
            }

                return descr;
            }
        }
        /// <summary>
        /// Raw value from bytes 44 to 47 of the row; nothing in this class interprets it.
        /// </summary>
        public uint Pcmd { get; set; }
        /// <summary>
        /// Encoded from Text through CustomEncoding on every get, so it always follows the current
        /// Text; nothing is cached here.
        /// </summary>
        public byte[] TextByteValue {
            get
            {
                return PrinterCodePages.CustomEncoding.GetBytesFromString(this.Text);
            }
        }
        public string Text { get; set; }

        /// <summary>
        /// Reads a row from a raw buffer: bytes 40-43 give TextType, bytes 44-47 give Pcmd, and
        /// everything from byte 48 on is decoded into Text.
        /// </summary>
        public static EJRomaniaTxtRow ParseFromMemory(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // Size of the fixed part before the text. A 48-byte buffer passes and leaves no text
            // bytes to decode, while a 47-byte buffer throws.
            const int FIXED_ROW_LEN = 48;

            if (value.Length < FIXED_ROW_LEN)
            {
                throw new ArgumentException("value Length out of bound");
            }

            // BitConverter reads each integer in the machine's byte order, and Skip/Take copy each
            // four-byte slice into a new array before the conversion.
            EJRomaniaTxtRow row = new EJRomaniaTxtRow()
            {
                TextType = BitConverter.ToUInt32(value.Skip(40).Take(4).ToArray(), 0),
                Pcmd = BitConverter.ToUInt32(value.Skip(44).Take(4).ToArray(), 0),
                Text = TalbeVex.SelvoMex.PrinterCodePages.CustomEncoding.GetUnicodeStringFromBytes(value.Skip(FIXED_ROW_LEN).ToArray()),
            };
            // Runs after the initializer, so the base class reads its header from the same buffer
            // once the fields above are set.
            row.ReadHeader(value);
            return row;
        }

        /// <summary>
        /// Wraps one text line. Only Text is set, so TextType and Pcmd stay 0 and no header is
        /// read. An empty string is accepted; only null throws.
        /// </summary>
        public static EJRomaniaTxtRow ParseFromEJFile(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            
            return new EJRomaniaTxtRow()
            {
             Text = value  
            };
        }
       
    }
}
