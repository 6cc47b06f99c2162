/*
 * A string parameter with default, stored and edited text, plus length bounds and a hex-text flag.
 * Only MaxLength takes part in definition equality; MinLength and IsHexText are carried by Clone
 * but not compared. Edited and stored values are compared by string content.
 */
using System;

namespace TalbeVex.SelvoMex.Model
{
    //This is the class to be used to represents each Epson Parameters; the class is very similar to the xml database.
    public class PrinterParamString : PrinterParamBase
    {
        public string DefaultValue { get; set; }
        public string CurrentDBValue { get; set; }
        public string CurrentUIValue { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public bool IsHexText { get; set; }

        public PrinterParamString()
        {
            MaxLength = 0;
        }

        public override bool IsEqual(Object obj)
        {
            PrinterParamString p = (PrinterParamString)obj;

            if (MaxLength != p.MaxLength)
            {
                return false;
            }

			return (base.IsEqual(obj as PrinterParamBase));
		}

		public override bool SameValue(Object obj)
        {
            PrinterParamString p = (PrinterParamString)obj;

            // The cast relies on Equals having matched runtime types, and two null values count as
            // the same.
            if (CurrentUIValue == p.CurrentUIValue)
            {
                return true;
            }

			return (false);
        }

		public override string UIValue()
        {
            // A null edited value makes this throw NullReferenceException, which ToString passes
            // on.
            return CurrentUIValue.ToString();
        }

		public override PrinterParamBase Clone()
        {
            // Copies every property, including the length bounds and IsHexText, except
            // IsDifferentFromOriginal.
            PrinterParamString p = new PrinterParamString
            {
                Applicability = this.Applicability,
                Bound = this.Bound,
                CurrentDBValue = this.CurrentDBValue,
                CurrentUIValue = this.CurrentUIValue,
                DefaultValue = this.DefaultValue,
                Description = this.Description,
                MinLength = this.MinLength,
                MaxLength = this.MaxLength,
                IsHexText = this.IsHexText,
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

		public override bool IsChanged()
        {
			// Null and an empty string count as different, so moving from null to "" is a change.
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
