/*
 * A boolean printer parameter holding default, stored and edited values. IsChanged compares the
 * edited value with the stored one, and SameValue compares the edited values of two instances.
 * UIValue renders the edited value as "1" or "0".
 */
using TalbeVex.SelvoMex.Enums;
using System;

namespace TalbeVex.SelvoMex.Model
{
    //This is the class to be used to represents each Epson Parameter; the class is very similar to the xml database.
    public class PrinterParamBool : PrinterParamBase
    {
        public bool DefaultValue { get; set; }
        public bool CurrentDBValue { get; set; }
        public bool CurrentUIValue { get; set; }

        public PrinterParamBool()
        {
        }

        public override bool IsEqual(Object obj)
        {
            // It has no definition fields of its own, so this defers to the base, which always
            // returns true.
            return base.IsEqual(obj as PrinterParamBase);
        }

        public override bool SameValue(Object obj)
        {
            // The cast succeeds here because Equals has already matched both runtime types. A
            // direct call with another type throws InvalidCastException.
            var p = (PrinterParamBool)obj;

            if (CurrentUIValue == p.CurrentUIValue)
            {
                return true;
            }

			return false;
        }

		public override PrinterParamBase Clone()
        {
            // Copies every property except IsDifferentFromOriginal, which stays false in the copy.
            PrinterParamBool p = new PrinterParamBool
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
                Id = this.Id,
                Type = this.Type
            };

            return p;
        }

		public override string UIValue()
        {
            if (CurrentUIValue == true)
            {
                return "1";
            }
            else
            {
                return "0";
            }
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
