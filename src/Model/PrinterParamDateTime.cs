/*
 * A date or time printer parameter with nullable default, stored and edited values, and a Format
 * that picks the text layout. Format takes part in definition equality. SameValue and IsChanged
 * compare the edited value as a nullable.
 */
using System;

namespace TalbeVex.SelvoMex.Model
{
    //This is the class to be used to represents each Epson Parameters; the class is very similar to the xml database.
    public class PrinterParamDateTime : PrinterParamBase
    {
		public DateTime? DefaultValue { get; set; }
		public DateTime? CurrentDBValue { get; set; }
		public DateTime? CurrentUIValue { get; set; }

		public DateTimeFormat Format { get; set; }

        public PrinterParamDateTime()
        {
            // Without an explicit Format, values render as dates.
            Format = DateTimeFormat.DATE;
        }

        public override bool IsEqual(object obj)
        {
            var p = (PrinterParamDateTime)obj;

            if (Format != p.Format)
            {
                return false;
            }

			return (base.IsEqual(obj as PrinterParamBase));
		}

		public override bool SameValue(Object obj)
        {
            var p = (PrinterParamDateTime)obj;

			if (CurrentUIValue == p.CurrentUIValue)
            {
				return true;
            }

			return false;
        }

		public override PrinterParamBase Clone()
        {
            // Carries Format across; IsDifferentFromOriginal is left false in the copy.
            PrinterParamDateTime p = new PrinterParamDateTime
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
                Format = this.Format,
                Id = this.Id,
                Type = this.Type
            };

            return p;
        }

		public override string UIValue()
        {
            // Any Format other than DATE falls to the hour-minute layout. For example, an edited
            // time of 09:05 renders as "0905", while DATE gives eight digits: year, month, day.
            string format = (this.Format == DateTimeFormat.DATE) ? "yyyyMMdd" : "HHmm";

            // A null edited value renders as an empty string instead of throwing on .Value.
            if (!CurrentUIValue.HasValue)
            {
                return String.Empty;
            }

			return CurrentUIValue.Value.ToString(format);
        }

        public override bool IsChanged()
        {
			// Under nullable comparison, null against a value counts as changed, and null against
			// null does not.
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
