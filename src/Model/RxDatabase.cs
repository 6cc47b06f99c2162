/*
 * Gathers what is read from one printer: identity and firmware strings, loose parameters, tables,
 * enum tables and keyboard settings. The firmware release numbers are parsed from the dotted
 * FWRelease string on every read. Setting CharCodePage can reinitialize the shared CustomEncoding,
 * so its effect reaches beyond this instance.
 */
using TalbeVex.SelvoMex.Model.Protocol;
using System.Collections.Generic;
using System;
using System.Linq;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.PrinterCodePages;

namespace TalbeVex.SelvoMex.Model
{
    public class RxDatabase
    {
        public string Version { get; set; }
        public string MachineMagicKey { get; set; }
		public string FWRelease { get; set; }

		public int FWRelease_Field_0
		{
			get
			{
				var res = 0;

				// Needs at least three dot-separated parts, or the field is 0. "1.20.3" gives 1,
				// 20 and 3, "1.20" gives 0 for all three, and a non-numeric part gives 0 for that
				// field. A null FWRelease makes Split throw.
				var tks = FWRelease.Split('.');

				if (tks != null && tks.Length > 2)
				{
					int.TryParse(tks[0], out res);
					return res;
				}
				return res;
			}
		}

		public int FWRelease_Field_1
		{
			get
			{
				var res = 0;

				// Same rule as FWRelease_Field_0, taking the second part.
				var tks = FWRelease.Split('.');

				if (tks != null && tks.Length > 2)
				{
					int.TryParse(tks[1], out res);
					return res;
				}
				return res;
			}
		}

		public int FWRelease_Field_2
		{
			get
			{
				var res = 0;

				// Same rule, taking the third part.
				var tks = FWRelease.Split('.');

				if (tks != null && tks.Length > 2)
				{
					int.TryParse(tks[2], out res);
					return res;
				}
				return res;
			}
		}

		public string FWReleaseDate { get; set; }
        public string PrinterModelName { get; set; }
        public string PrinterSerialNumber { get; set; }
        public string PrinterCountryCode { get; set; }

        public int PLUTableIndex
        {
            get
            {
                int idx = -1;
                // Returns the position of the first table whose FamilyCode is "220", or -1 when
                // none matches.
                for (int i = 0; i < this.Tables.Count; i++)
                {
                    RxTable table = this.Tables[i];

                    if (table.FamilyCode == "220")
                    {
                        idx = i;
                        break;
                    }
                }

                return idx;
            }
        }

        public bool LoadImagesSupported { get; set; }

		public bool FMReportSupported
		{
			get
			{
				// Reports true regardless of any assignment, which the setter discards.
				return true;
			}
			set { }
		}

		public BmpInfoData ImagesData { get; set; }
        public List<PrinterParamBase> SingleParams { get; set; }
        public List<RxTable> Tables { get; set; }
        public List<EnumTable> EnumTables { get; set; }
        public RxTable KeyboardTable { get; set; }

        private string charCodePage;

        public RxDatabase()
        {
			IsKeyboardPresent = true;
			KeyboardTableID = "014";

			// Sets the field directly, bypassing the CharCodePage setter, so construction does not
			// touch CustomEncoding.
			charCodePage = GlobalConst.DefaultEncodingType.ToString();

            SingleParams = new List<PrinterParamBase>();
            Tables = new List<RxTable>();
            EnumTables = new List<EnumTable>();
        }

        public string CharCodePage
        {
            get { return charCodePage; }
            set
            {
                // The string is stored before parsing, so a non-numeric value is kept, its parse
                // error is only logged, and the encoding stays as it was.
                charCodePage = value;

                try
                {
                    var codePage = int.Parse(charCodePage);

                    // Reinitializes only when the number differs from the current encoding type,
                    // so repeating the same page does no work.
                    if (codePage != (int)CustomEncoding.EncodingType)
                    {
                        CustomEncoding.InitializeCustomEncoding(codePage);
                    }
                }
                catch (Exception e)
                {
                    AppLog.LogMessageOnFile(e);
                }
            }
        }

		public bool IsKeyboardPresent { get; set; }

		public int Keyboard_X { get; set; }
		public int Keyboard_Y { get; set; }

		public int KeyboardLayers { get; set; }

		public string KeyboardTableID { get; set; }

        public RxDatabase Clone()
        {
            // GetRange gives fresh lists holding the same elements. CharCodePage, ImagesData,
            // LoadImagesSupported, IsKeyboardPresent, KeyboardLayers and KeyboardTableID are not
            // copied and keep the copy's constructor values.
            RxDatabase db = new RxDatabase
            {
                MachineMagicKey = this.MachineMagicKey,
                FWRelease = this.FWRelease,
                FWReleaseDate = this.FWReleaseDate,
                PrinterModelName = this.PrinterModelName,
                PrinterSerialNumber = this.PrinterSerialNumber,
                SingleParams = this.SingleParams.GetRange(0,this.SingleParams.Count),
                Tables = this.Tables.GetRange(0,this.Tables.Count),
                EnumTables = this.EnumTables.GetRange(0,this.EnumTables.Count),
                Version = this.Version,
                KeyboardTable = this.KeyboardTable,
                PrinterCountryCode = this.PrinterCountryCode,
                Keyboard_X = this.Keyboard_X,
                Keyboard_Y = this.Keyboard_Y
            };

            return db;
        }
    }
}
