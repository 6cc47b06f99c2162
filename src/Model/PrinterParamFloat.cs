/*
 * A decimal-valued printer parameter with range, step, decimal count and separator settings.
 * UIValue builds its text in three parts (whole digits, separator, fractional digits), so the
 * separator can be swapped for DecimalSeparator or dropped. FirmwareConfigVersion 1 or higher
 * forces both the leading zero and the separator to appear. Definition equality covers range and
 * step only, and value equality and IsChanged compare doubles exactly.
 */
using TalbeVex.SelvoMex.Tools;
using System;
using System.Globalization;
using System.Text;

namespace TalbeVex.SelvoMex.Model
{
    //This is the class to be used to represents each Epson Parameters; the class is very similar to the xml database.
    public class PrinterParamFloat : PrinterParamBase
    {
        public double DefaultValue { get; set; }
        public double CurrentDBValue { get; set; }
        public double CurrentUIValue { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double StepValue { get; set; }
        public int NumberOfDecimals { get; set; }
		public bool UseDecimalSeparatorInString { get; set; }
		public char DecimalSeparator { get; set; }
		public bool IsPercentage { get; set; }

        public PrinterParamFloat()
        {
            // The defaults give a 0 to 100 range in steps of 1. The decimal separator is the first
            // character of GlobalConst.DecimalSeparatorChar.
            MinValue = 0.0;
            MaxValue = 100.0;
            StepValue = 1.0;

			DecimalSeparator = GlobalConst.DecimalSeparatorChar[0];
			UseDecimalSeparatorInString = true;
		}

        public override bool IsEqual(Object obj)
        {
            PrinterParamFloat p = (PrinterParamFloat)obj;

            if (MinValue != p.MinValue)
            {
                return false;
            }

            if (MaxValue != p.MaxValue)
            {
                return false;
            }

            if (StepValue != p.StepValue)
            {
                return false;
            }

			return (base.IsEqual(obj as PrinterParamBase));
		}

		public override bool SameValue(Object obj)
        {
            PrinterParamFloat p = (PrinterParamFloat)obj;

            if (CurrentUIValue == p.CurrentUIValue)
            {
                return true;
            }

			return (false);
        }

		public override string UIValue()
        {
            var sb = new StringBuilder();
            // The mask is "0" followed by the invariant separator and one zero per decimal, so
            // NumberOfDecimals 2 gives "0.00". Formatting rounds to that many places.
            var mask = "0";

			if (this.NumberOfDecimals > 0)
			{
				mask += CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;

				for (int i = 0; i < this.NumberOfDecimals; i++)
				{
					mask += "0";
				}
			}

			var temp = CurrentUIValue.ToString(mask, CultureInfo.InvariantCulture);
			// Splitting on the invariant separator gives the whole part and, when decimals exist,
			// the fractional part.
			var tokens = temp.Split(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator.ToCharArray());

            if (tokens != null && tokens.Length > 0)
            {
                // Below config version 1 a lone "0" whole part is left out, so 0.5 with two
                // decimals gives the separator then "50" by default. With no decimals, a zero
                // value gives an empty string.
                if (FirmwareConfigVersion >= 1 || tokens[0] != "0")
                {
                    sb.Append(tokens[0]);
                }
            }

			// following check removes the Decimal Separator Char when floats do not have decimals
			if (this.UseDecimalSeparatorInString == true || FirmwareConfigVersion >= 1)
			{
				if (this.NumberOfDecimals > 0)
				{
					sb.Append(this.DecimalSeparator);
				}
			}

            // For example, 3.14159 with two decimals formats as "3.14" and comes out as "3", the
            // separator, then "14".
            if (tokens != null && tokens.Length > 1)
            {
                for (int i = 0; i < tokens[1].Length; i++)
                {
                    if (i < this.NumberOfDecimals)
                    {
                        sb.Append(tokens[1][i]);
                    }
                }
            }

            return sb.ToString();
        }

		public override PrinterParamBase Clone()
        {
            // UseDecimalSeparatorInString, DecimalSeparator and IsPercentage are not copied, so
            // the copy holds the constructor's values for them.
            PrinterParamFloat p = new PrinterParamFloat
            {
                Applicability = this.Applicability,
                Bound = this.Bound,
                CurrentDBValue = this.CurrentDBValue,
                CurrentUIValue = this.CurrentUIValue,
                DefaultValue = this.DefaultValue,
                Description = this.Description,
                Enable = this.Enable,
                FamilyCode = this.FamilyCode,
                FamilyDescription = this.FamilyDescription,
                Flags = this.Flags,
                Visible = this.Visible,
                SelectedForWrite = this.SelectedForWrite,
                FirmwareConfigVersion = this.FirmwareConfigVersion,
                AdminLevel = this.AdminLevel,
                MinValue = this.MinValue,
                MaxValue = this.MaxValue,
                StepValue = this.StepValue,
                NumberOfDecimals = this.NumberOfDecimals,
                Id = this.Id,
                Type = this.Type
            };

            return p;
        }

        public override bool IsChanged()
        {
            if (CurrentUIValue != CurrentDBValue)
            {
                return true;
            }

			return false;
        }

		// helps binding parameters on DataGridView
		public override string ToString()
		{
			return this.UIValue();
		}
	}
}
