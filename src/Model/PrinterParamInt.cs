/*
 * An integer printer parameter with nullable default, stored and edited values and a range with a
 * step. IsEqual checks range and step as the definition. SameValue and IsChanged compare the
 * nullable edited value, where null matches only null.
 */
using System;

namespace TalbeVex.SelvoMex.Model
{
    //This is the class to be used to represents each Epson Parameters; the class is very similar to the xml database.
    public class PrinterParamInt : PrinterParamBase
    {
        public int? DefaultValue { get; set; }
        public int? CurrentDBValue { get; set; }
        public int? CurrentUIValue { get; set; }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public int StepValue { get; set; }

        public PrinterParamInt()
        {
            // The defaults give a 0 to 100 range in steps of 1.
            MinValue = 0;
            MaxValue = 100;
            StepValue = 1;
        }

        public override bool IsEqual(object obj)
        {
            // The cast relies on Equals having matched runtime types before calling this.
            PrinterParamInt p = (PrinterParamInt)obj;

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
            PrinterParamInt p = (PrinterParamInt)obj;

            if (this.CurrentUIValue == p.CurrentUIValue)
            {
                return true;
            }

			return false;
        }

		public override string UIValue()
        {
            // Nullable ToString yields an empty string when no edited value is set, so an unset
            // parameter displays blank. An edited value of 42 displays as "42".
            return CurrentUIValue.ToString();
        }

        public override bool IsChanged()
        {
            // For example, a stored 5 and an edited null count as changed.
            if (this.CurrentUIValue != this.CurrentDBValue)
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

        public override PrinterParamBase Clone()
        {
            // Copies range and step along with the values; IsDifferentFromOriginal is left false
            // in the copy.
            PrinterParamInt p = new PrinterParamInt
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
                Id = this.Id,
                Type = this.Type
            };

            return p;
        }
    }
}
