/*
 * Builds and sends one request from the command test form: it takes the command in
 * SelectedCommand, reads the operator password and the command's parameters from the form's text
 * boxes, combo boxes, numeric box and check boxes, and packs them into a byte payload. Building
 * goes in two steps. The password is checked first and its four bytes open the payload. A second
 * switch then appends the parameters for the command in a fixed order. A field that fails is
 * marked on errorProvider and nothing is sent. A request that passes is added to macroCommandList
 * when recMacroIsActive is set, and it is passed to SendCommandToPrinter either way.
 */
using TalbeVex.SelvoMex.CustomRU;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.PrinterCodePages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class CustomRUTestForm : BaseForm
    {

        /// <summary>
        /// Handles the send button. The request goes out only if isOk is still true after both
        /// switches. On any failure the method instead leaves an error mark on the bad control, or
        /// shows a message box, and sends nothing.
        /// </summary>
        private void buttonSendCommand_Click(object sender, EventArgs e)
        {
            // Clearing first removes the marks left by an earlier click, so only the errors from
            // this attempt are shown.
            errorProvider.Clear();
            if (SelectedCommand != null)
            {
                // Collects the payload in send order: the password bytes first, then the command's
                // parameters. It becomes the request's Data, and because it is local, bytes added
                // before a failed field are simply dropped.
                List<byte> paramData = new List<byte>();

                // passOk is set by the first switch once the password parses. isOk is set by the
                // second switch once the last parameter of the command is accepted. Both start
                // false, so any break before that point sends nothing.
                bool isOk = false;
                bool passOk = false;
                String inS = String.Empty;
                Int64 parIn = 0;

                // Lists every command code that carries the operator password. A code outside this
                // list leaves passOk false, so the method returns below without a message and
                // without an error mark.
                switch (SelectedCommand.Command)
                {
                    case 0x10:  // EnterTestMode
                    case 0x11:  // ExitTestMode
                    case 0x13:  // CheckStateRAM
                    case 0x16:  // CheckStateEEPROM
                    case 0x1D:
                    case 0x1E:  // CheckStateFM
                    case 0x1F:  // CheckStateKM
                    case 0x21:
                    case 0x22:
                    case 0x23:
                    case 0x25:
                    case 0x28:
                    case 0x29:
                    case 0x40:  // X_Report
                    case 0x41:  // Z_Report
                    case 0x50:
                    case 0x51:
                    case 0x80:
                    case 0x81:
                    case 0x82:
                    case 0x83:
                    case 0x84:
                    case 0x85:
                    case 0x86:
                    case 0x87:
                    case 0x88:  // RW_RetrOfSell
                    case 0x89:  // RW_Shift
                    case 0x8A:
                    case 0x8B:
                    case 0x8C:  // RW_Cashout
                    case 0x8D:
                    case 0xD6:  // RW_VAT
                    case 0xD7:  // RW_LocalTaxes
                    case 0xD8:
                    case 0xD9:  // RW_ExciseVariant
                    case 0xF1:  // ReadAllSmen
                    case 0xFC:  // LoadDefaultKKT
                    case 0xFF:  // RW_KeyKKM
                        // verifica password 6 caratteri
                        inS = textBoxOperatorPassword.Text.PadRight(6, '0');
                        // The password text is padded on the right with '0' to six characters
                        // before parsing. So "12" is read as 120000 and an empty box as 0, while
                        // text longer than six characters is kept whole.
                        if (Int64.TryParse(inS, out parIn))
                        {
                            // non sente la diferenza tra 0 e ffffffff
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 4));
                            // The password is written with a width of four bytes by the parser and
                            // is always the start of the payload.
                            passOk = true;
                        }
                        else
                            errorProvider.SetError(textBoxOperatorPassword, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));

                        break;
                    default:
                        break;
                }

                // A password that does not parse, or a command that takes none, stops here.
                // Parameter fields are therefore checked and marked only after the password is
                // valid.
                if (!passOk)
                    return;

                // Appends each command's own parameters after the password. Every failing field
                // gets its error mark and a break, which leaves isOk false.
                switch (SelectedCommand.Command)
                {
                    case 0x10:  // EnterTestMode
                    case 0x11:  // ExitTestMode
                    case 0x13:  // CheckStateRAM
                    case 0x16:  // CheckStateEEPROM
                    case 0x1E:  // CheckStateFM
                    case 0x1F:  // CheckStateKM
                    case 0x88:  // RW_RetrOfSell
                    case 0x8C:  // RW_Cashout
                    case 0xFC:  // LoadDefaultKKT
                    case 0xFF:  // RW_KeyKKM
                    case 0xF1:  // ReadAllSmen
                    case 0xD9:  // RW_ExciseVariant
                    case 0xD7:  // RW_LocalTaxes
                    case 0x89:  // RW_Smen
                    case 0x41:  // Z_Report
                    case 0x40:  // X_Report
                        // These commands send the password alone, so their payload is four bytes.
                        isOk = true;
                        break;
                    case 0x21:
                                // Second
                        inS = textBoxParam1.Text;

                        // Time 3 and 4 digit ok from 00 to 59 for minutes and second
                        if (Regex.Match(inS, "^[0-2][0-9][0-5][0-9][0-5][0-9]$").Success)
                        {
                            // The anchored pattern already requires exactly six characters, so
                            // this padding leaves the text unchanged. The time is HHMMSS, so
                            // "235959" gives the bytes 23, 59 and 59. The hour pattern also
                            // accepts values such as 29.
                            inS = inS.PadLeft(6, '0');
                            // ora
                            paramData.Add(Convert.ToByte(inS.Substring(0, 2)));
                            // minutti
                            paramData.Add(Convert.ToByte(inS.Substring(2, 2)));
                            // secondi
                            paramData.Add(Convert.ToByte(inS.Substring(4, 2)));

                            // The password and the three time bytes make a payload of seven bytes.
                            isOk = true;
                        }
                        else
                            errorProvider.SetError(textBoxParam1, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));

                        break;
                    case 0x22:
                    case 0x23:
                                // GG
                        inS = textBoxParam1.Text;
                        // Date as DDMMYY, anchored: "311224" gives the bytes 31, 12 and 24. The
                        // pattern allows values such as day 39 or month 19.
                        if (Regex.Match(inS, "^[0-3][0-9][0-1][0-9][0-9][0-9]$").Success)
                        {
                            // As in the time case, the anchored pattern fixes the length at six,
                            // so the padding changes nothing.
                            inS = inS.PadLeft(6, '0');
                            // Convert.ToByte reads each pair as a decimal number, so a leading
                            // zero is dropped: "05" gives the byte 5.
                            paramData.Add(Convert.ToByte(inS.Substring(0, 2)));
                            paramData.Add(Convert.ToByte(inS.Substring(2, 2)));
                            paramData.Add(Convert.ToByte(inS.Substring(4, 2)));

                            isOk = true;
                        }
                        else
                            errorProvider.SetError(textBoxParam1, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        break;
                    // Padding on the left with '0' up to the box's MaxLength keeps the number the
                    // same but adds zero characters, so the "[0-1]" test passes whenever any
                    // padding happened. With MaxLength 3, "7" becomes "007" and is sent as the
                    // byte 7, and an empty box becomes all zeros and sends 0. The range check to
                    // 255 is the test that limits the value.
                    case 0x25:
                                // N. repetition
                        inS = textBoxParam1.Text.PadLeft(textBoxParam1.MaxLength, '0');
                        // Unanchored: the text must hold a 0 or 1 and also parse as a number
                        // from 0 to 255.
                        if (Regex.Match(inS, "[0-1]").Success && Int64.TryParse(inS, out parIn) && parIn >= 0 && parIn <= 255)
                        {
                            // Only values from 0 to 255 reach this point, so both conversions
                            // succeed.
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));

                            isOk = true;
                        }
                        else
                            errorProvider.SetError(textBoxParam1, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        break;
                    // Uses the same padding, checks and one-byte encoding as the repetition count
                    // above, so any number from 0 to 255 is sent as its own value.
                    case 0x28:
                        // flag
                        inS = textBoxParam1.Text.PadLeft(textBoxParam1.MaxLength, '0');
                        if (Regex.Match(inS, "[0-1]").Success && Int64.TryParse(inS, out parIn) && parIn >= 0 && parIn <= 255)
                        {
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));

                            isOk = true;
                        }
                        else
                            errorProvider.SetError(textBoxParam1, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        break;
                    // Two bytes follow the password. The first is a flag checked like the
                    // single-byte cases above but with the class "[0-2]", and the second is a
                    // repetition count.
                    case 0x29:
                        // flag
                        inS = textBoxParam1.Text.PadLeft(textBoxParam1.MaxLength, '0');
                        if (Regex.Match(inS, "[0-2]").Success && Int64.TryParse(inS, out parIn) && parIn >= 0 && parIn <= 255)
                        {
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));
                        }
                        else
                        {
                            // A bad flag ends the case here, so the second box is neither checked
                            // nor marked.
                            errorProvider.SetError(textBoxParam1, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // N. repetition
                        inS = textBoxParam2.Text.PadLeft(textBoxParam2.MaxLength, '0');
                        // The anchored alternation accepts one to three digits with a value of at
                        // most 255, so "255", "099" and "7" pass and "256" fails. The text is
                        // matched after padding to MaxLength, so the padded text itself must be no
                        // longer than three characters.
                        if (Regex.Match(inS, @"^([01]?[0-9]?[0-9]|2[0-4][0-9]|25[0-5])$").Success)
                        {
                            // The pattern has already bounded the value to 255, so both
                            // conversions succeed and one byte is added.
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));

                            isOk = true;
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam2, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        break;
                    // Parses the fourth parameter box as a whole number and sends it in five bytes
                    // after the password, nine bytes in all.
                    case 0x50:
                    case 0x51:
                        inS = textBoxParam4.Text.PadLeft(textBoxParam5.MaxLength, '0');
                        // Int64.TryParse accepts only an optional sign and digits, with
                        // surrounding white space. The leading zeros from padding do not change
                        // the value, and an empty box becomes zero as long as the padding width is
                        // above zero.
                        if (Int64.TryParse(inS, out parIn))
                        {
                            // non sente la diferenza tra 0 e ffffffff
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));

                            isOk = true;
                        }
                        else
                            errorProvider.SetError(textBoxParam4, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        break;
                    // For these five commands the payload after the password holds, in order, the
                    // amount in five bytes, the fourth box in five bytes, one byte from the tenth
                    // box and the fixed-width description. The first field that fails ends the
                    // case.
                    case 0x80:
                    case 0x81:
                    case 0x82:
                    case 0x83:
                    case 0x84:
                        // Amount
                        parIn = Convert.ToInt64(numericParam3.Value * 1000);
                        // The amount is scaled by 1000 before conversion, so 12.345 becomes 12345.
                        // Convert.ToInt64 rounds a decimal to the nearest whole number, with
                        // halves going to the even one, so 0.0005 becomes 0 and is rejected. Zero
                        // and negative amounts fail, and the upper bound is the largest ten-digit
                        // value.
                        if (parIn > 0 && parIn <= 9999999999)
                        {
                            // The scaled amount is written with a width of five bytes.
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));
                        }
                        else
                        {
                            errorProvider.SetError(numericParam3, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        // The fourth box is parsed like the single value of the 0x50 case and also
                        // written in five bytes.
                        inS = textBoxParam4.Text.PadLeft(textBoxParam4.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam4, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        inS = textBoxParam10.Text.PadLeft(textBoxParam10.MaxLength, '0');
                        // "[0-16]" is a character class of the digits 0 to 6 and 1, not the
                        // numbers 0 to 16. It is unanchored, so the text must also parse as a
                        // number from 0 to 255.
                        if (Regex.Match(inS, "[0-16]").Success && Int64.TryParse(inS, out parIn) && parIn >= 0 && parIn <= 255)
                        {
                            // The value has already passed the range check up to 255, so the byte
                            // conversion succeeds.
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam10, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        inS = textBoxParam16.Text;
                        // The description may be shorter than MAX_DESCRIPTION_LENGTH. The loop
                        // below adds one zero byte per missing character, counted from the number
                        // of characters rather than from the encoded bytes. Text longer than the
                        // limit is marked and nothing is sent.
                        if (inS.Length <= CustomRUConst.MAX_DESCRIPTION_LENGTH)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < CustomRUConst.MAX_DESCRIPTION_LENGTH; i++)
                            {
                                paramData.Add(0);
                            }
                            // isOk is set only here, after the last of the four fields has been
                            // accepted.
                            isOk = true;
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam16, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        }
                        break;
                    // Reads five boxes, from the fifth to the ninth, each parsed as a whole number
                    // and written in five bytes, which gives 25 bytes after the password. The
                    // first box that does not parse is marked and the rest are skipped.
                    case 0x85:
                        inS = textBoxParam5.Text.PadLeft(textBoxParam5.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam5, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        inS = textBoxParam6.Text.PadLeft(textBoxParam6.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam6, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        inS = textBoxParam7.Text.PadLeft(textBoxParam7.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam7, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        inS = textBoxParam8.Text.PadLeft(textBoxParam8.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam8, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        // The ninth box is read the same way as the four before it, and only its
                        // success sets isOk.
                        inS = _textBoxParam9.Text.PadLeft(_textBoxParam9.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));

                            isOk = true;
                        }
                        else
                        {
                            errorProvider.SetError(_textBoxParam9, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        }
                        break;
                    // These four commands send one five-byte value from the fourth box after the
                    // password.
                    case 0x86:
                    case 0x87:
                    case 0x8A:
                    case 0x8B:
                               // regYN flag
                        inS = textBoxParam4.Text.PadLeft(textBoxParam5.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            // non sente la diferenza tra 0 e ffffffff
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));

                            isOk = true;
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam4, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        }
                        break;
                    // Sends one byte from the combo box's selected value, then two five-byte
                    // values from the fifth and sixth boxes.
                    case 0xD6:  // RW_VAT
                                // VAT_n N Vat Num
                        inS = comboBoxParam17.SelectedValue.ToString();
                        // The "[0-3]" test is unanchored, so it passes when the text of the
                        // selected value contains any digit from 0 to 3. The value is then parsed
                        // as a number and sent as one byte.
                        if (Regex.Match(inS, "[0-3]").Success)
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));
                        else
                        {
                            errorProvider.SetError(comboBoxParam17, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        // VAT_ON OnOff Vat
                        inS = textBoxParam5.Text.PadLeft(textBoxParam5.MaxLength, '0');
                        if (Int64.TryParse(inS, out parIn))
                        {
                            // non sente la diferenza tra 0 e ffffffff
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam5, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        // VAT data IN
                        inS = textBoxParam6.Text.PadLeft(textBoxParam5.MaxLength, '0');
                        // Only this last value sets isOk, so the case is sent only when all three
                        // fields are accepted.
                        if (Int64.TryParse(inS, out parIn))
                        {
                            // non sente la diferenza tra 0 e ffffffff
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 5));

                            isOk = true;
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam6, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        break;
                    // Sends one byte from the seventeenth combo box, then one from the eighteenth.
                    case 0x8D:
                                // ExciseProdNum
                        inS = comboBoxParam17.SelectedValue.ToString();
                        if (Regex.Match(inS, "[0-3]").Success)
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));
                        else
                        {
                            errorProvider.SetError(comboBoxParam17, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                        }
                        // CurCC
                        inS = comboBoxParam18.SelectedValue.ToString();
                        // CurCC is parsed as a whole number and written with a width of one byte.
                        // Whether the request is sent depends on this value parsing.
                        if (Int64.TryParse(inS, out parIn))
                        {
                            // non sente la diferenza tra 0 e ffffffff
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 1));

                            isOk = true;
                        }
                        else
                        {
                            errorProvider.SetError(comboBoxParam18, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        break;
                    // Sends the fixed tag number 1008 in two bytes, a version byte of 0, a length
                    // byte and then the name text without padding. "ABC" therefore gives 2 + 1 + 1
                    // + 3 bytes after the password when each character encodes to one byte.
                    case 0xD8:
                                // TagType
                        inS = "1008";
                        // The constant always parses, so the two tag bytes are always added.
                        if (Int64.TryParse(inS, out parIn))
                        {
                            paramData.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(parIn, 2));
                        }
                        // Version
                        paramData.Add(Convert.ToByte(0));
                        // LenTXT
                        inS = textBoxParam16.Text;
                        // The length byte counts the characters of the text and is taken before
                        // the MAX_OFD_LENGTH check below.
                        paramData.Add(Convert.ToByte(Convert.ToInt16(inS.Length)));
                        // Name
                        inS = textBoxParam16.Text;
                        // Unlike the fixed-width fields, the name is sent at its own length, and
                        // the length byte before it marks where it ends.
                        if (inS.Length <= CustomRUConst.MAX_OFD_LENGTH)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            isOk = true;
                        }
                        else
                        {
                            errorProvider.SetError(textBoxParam16, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        break;
                    // Builds the payload in this order: two bytes from the combo boxes, then text
                    // fields 250, 250, 12, 12, 10, 20 and 64 wide, six check-box bytes, a field 12
                    // wide and six more check-box bytes. With one byte per character that is 644
                    // bytes after the password, 648 in all.
                    case 0x1D:
                                // nClerk
                        inS = comboBoxRegistrationParam1.SelectedValue.ToString();
                        // Uses the same unanchored digit test and one-byte encoding as the VAT
                        // number. The print mode below is handled the same way.
                        if (Regex.Match(inS, "[0-3]").Success)
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));
                        else
                        {
                            errorProvider.SetError(comboBoxRegistrationParam1, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        // prnMode
                        inS = comboBoxRegistrationParam2.SelectedValue.ToString();
                        if (Regex.Match(inS, "[0-3]").Success)
                            paramData.Add(Convert.ToByte(Convert.ToInt16(inS)));
                        else
                        {
                            errorProvider.SetError(comboBoxRegistrationParam2, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }
                        // cClerkProg
                        inS = textBoxRegistrationParam3.Text;
                        // The text fields of this command have a fixed width and are padded with
                        // zero bytes up to it. A field that is too long is marked and ends the
                        // case without setting isOk, so nothing is sent.
                        if (inS.Length <= 250)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            // The padding is counted in characters of the text, so the field has
                            // its fixed width when each character encodes to one byte.
                            for (int i = inS.Length; i < 250; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam3, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // cClerkName
                        inS = textBoxRegistrationParam4.Text;
                        if (inS.Length <= 250)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < 250; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam4, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // cCityName
                        inS = textBoxRegistrationParam5.Text;
                        if (inS.Length <= 12)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < 12; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam5, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // cRegDate
                        inS = textBoxRegistrationParam6.Text;
                        if (inS.Length <= 12)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < 12; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam6, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // cRegNumber
                        inS = textBoxRegistrationParam7.Text;
                        if (inS.Length <= 10)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < 10; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam7, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // cRegNameOrg
                        inS = textBoxRegistrationParam8.Text;
                        if (inS.Length <= 20)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < 20; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam8, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // URL FNS
                        inS = textBoxRegistrationParam9.Text;
                        if (inS.Length <= 64)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < 64; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam9, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // flag1
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam10.Checked));
                        // flag2
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam11.Checked));
                        // nClerkID
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam12.Checked));
                        // flag3
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam13.Checked));
                        // INN
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam14.Checked));
                        // cRegAddress
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam15.Checked));
                        // reg_addr
                        inS = textBoxRegistrationParam16.Text;
                        // This field sits between the two groups of check-box bytes, so its offset
                        // depends on the six bytes written before it.
                        if (inS.Length <= 12)
                        {
                            paramData.AddRange(CustomEncoding.GetBytesFromString(inS));
                            for (int i = inS.Length; i < 12; i++)
                            {
                                paramData.Add(0);
                            }
                        }
                        else
                        {
                            errorProvider.SetError(textBoxRegistrationParam16, Re6Cache.Current.GetTextElement("E_VALUE_NOT_VAILD"));
                            break;
                        }

                        // cRegStreet
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam17.Checked));
                        // cRegHouse
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam18.Checked));
                        // cRegSegment
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam19.Checked));
                        // cRegBuild
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam20.Checked));
                        // dopParam
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam21.Checked));
                        // flag4
                        paramData.Add(CustomRUProtocolParser.ConvertBoolToByte(checkBoxRegistrationParam22.Checked));

                        // Reaching this point means every text field fitted its width, since the
                        // check-box bytes cannot fail.
                        isOk = true;
                        break;

                    default: // Print massage invalid command
                        MessageBox.Show(Re6Cache.Current.GetTextElement("E_COMMAND_NOT_VAILD"),
                            Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // The request is built only when isOk is set. Otherwise the error marks stay
                // visible and nothing is recorded or sent.
                if (isOk)
                {
                    // The command code of SelectedCommand goes into the message, and the collected
                    // bytes become its Data.
                    CustomRURequestMessage req = new CustomRURequestMessage(SelectedCommand.Command)
                    {
                        Data = paramData.ToArray()
                    };

                    // While macro recording is on, the request is also stored in macroCommandList
                    // and logged with the command's description. It is still sent at once below.
                    if (recMacroIsActive)
                    {
                        macroCommandList.Add(req);
                        LogMessage(Re6Cache.Current.GetTextElement("MACRO_ADD"), SelectedCommand.Description);
                    }

                    // The single request is wrapped in a one-element array for
                    // SendCommandToPrinter.
                    SendCommandToPrinter(new CustomRURequestMessage[] { req });
                }
            } else
            {
                // With no command selected, no field is checked and only this message box is
                // shown.
                MessageBox.Show(Re6Cache.Current.GetTextElement("E_COMMAND_NOT_SELECTED"),
                    Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
