/*
 * Parses the printer identification reply into named string properties by field position. It
 * derives three integer firmware version parts from the dotted release text and can write the
 * identification back as separator-joined text. Keyboard presence, keyboard table id and codepage
 * get defaults first. Those defaults hold whenever the reply is too short to reach their
 * positions.
 */
using System;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class PrinterInfoData : BaseData
    {
        public PrinterInfoData(string blob)
        {
            //Default Values for Keyboard-Codepage
            KeyboardIsPresent = true;
            KeyboardTableID = "014";
            Codepage = GlobalConst.DefaultEncodingType.ToString();
            if (blob == null)
            {
                throw new ArgumentNullException("blob");
            }

            // Fields past index 12 are ignored. Unlike the numeric payload classes, nothing here
            // parses numbers, so no field content can make the constructor throw.
            string[] blob_array = blob.Split(this.separatorChar);

            for (int i = 0; i < blob_array.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        ProtocolVersion = blob_array[i];
                        break;
                    case 1:
                        MachineMagicKey = blob_array[i];
                        break;
                    case 2:
                        FirmwareRelease = blob_array[i];
                        break;
                    case 3:
                        ReleaseDate = blob_array[i];
                        break;
                    case 4:
                        ModelName = blob_array[i];
                        break;
                    case 5:
                        SerialNumber = blob_array[i];
                        break;
                    case 6:
                        CountryCode = blob_array[i];
                        break;
                    case 7:
                        Codepage = blob_array[i];
                        break;
                    case 8:
                        KeyboardIsPresent = ParseKeyboardPresentValue(blob_array[i]);
                        break;
                    case 9:
                        Keyboard_X_Length = blob_array[i];
                        break;
                    case 10:
                        Keyboard_Y_Length = blob_array[i];
                        break;
                    case 11:
                        KeyboardLayers = blob_array[i];
                        break;
                    case 12:
                        // Left-pads to at least three digits: "14" becomes "014" and "7" becomes
                        // "007". Longer text is kept unchanged.
                        KeyboardTableID = blob_array[i].PadLeft(3, '0');
                        break;
                    default:
                        break;
                }
            }
        }

        // printer information
        public string ProtocolVersion { get; set; }
        public string MachineMagicKey { get; set; }
        public string FirmwareRelease { get; set; }
        public int FirmwareRelease_Field_0
        {
            get
            {
                var toReturn = 0;
                if (FirmwareRelease != null)
                {
                    var splitted = FirmwareRelease.Split('.');
                    if (splitted != null && splitted.Length > 2)
                    {
                        int.TryParse(splitted[0], out toReturn);
                        return toReturn;
                    }

                    return toReturn;
                }

                return toReturn;
            }
        }
        public int FirmwareRelease_Field_1
        {
            get
            {
                var toReturn = 0;
                if (FirmwareRelease != null)
                {
                    var splitted = FirmwareRelease.Split('.');
                    if (splitted != null && splitted.Length > 2)
                    {
                        int.TryParse(splitted[1], out toReturn);
                        return toReturn;
                    }

                    return toReturn;
                }

                return toReturn;
            }
        }
        public int FirmwareRelease_Field_2
        {
            get
            {
                var toReturn = 0;
                if (FirmwareRelease != null)
                {
                    var splitted = FirmwareRelease.Split('.');
                    if (splitted != null && splitted.Length > 2)
                    {
                        int.TryParse(splitted[2], out toReturn);
                        return toReturn;
                    }

                    return toReturn;
                }

                return toReturn;
            }
        }
        public string ReleaseDate { get; set; }
        public string ModelName { get; set; }
        public string SerialNumber { get; set; }
        public string CountryCode { get; set; }
        public string Codepage { get; set; }
        public bool KeyboardIsPresent { get; set; }
        public string Keyboard_X_Length { get; set; }
        public string Keyboard_Y_Length { get; set; }
        public string KeyboardLayers { get; set; }
        public string KeyboardTableID { get; set; }

        public override string ToString()
        {
            // Writes ten fields: ProtocolVersion through Codepage, followed directly by
            // Keyboard_X_Length and Keyboard_Y_Length. KeyboardIsPresent, KeyboardLayers and
            // KeyboardTableID are not included.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}",
                                 separatorChar, ProtocolVersion, MachineMagicKey, FirmwareRelease, ReleaseDate, ModelName, SerialNumber, CountryCode, Codepage, Keyboard_X_Length, Keyboard_Y_Length);
        }

        private bool ParseKeyboardPresentValue(string data)
        {
            var toReturn = true;
            // Only the exact text "0" means no keyboard. Null, empty or any other value counts as
            // present.
            if (!string.IsNullOrEmpty(data) && data == "0")
            {
                toReturn = false;
            }

            return toReturn;
        }
    }
}
