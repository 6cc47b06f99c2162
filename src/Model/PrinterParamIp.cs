/*
 * A text-valued parameter with default, stored and edited strings and no definition fields of its
 * own. IsEqual therefore stays the base version, which always returns true.
 */
using System;

namespace TalbeVex.SelvoMex.Model
{
    public class PrinterParamIp : PrinterParamBase
    {
        public string DefaultValue { get; set; }
        public string CurrentDBValue { get; set; }
        public string CurrentUIValue { get; set; }

        public override bool SameValue(object obj)
        {
            // String == compares contents, so two separate instances with equal text match.
            PrinterParamIp p = (PrinterParamIp)obj;

            if (CurrentUIValue == p.CurrentUIValue)
            {
                return true;
            }

            return (false);
        }

        public override string UIValue()
        {
            // A null edited value makes this call throw NullReferenceException, and ToString
            // inherits that through UIValue.
            return CurrentUIValue.ToString();
        }

        public override bool IsChanged()
        {
            // Null and an empty string differ here, so moving from null to "" counts as a change.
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

        public override PrinterParamBase Clone()
        {
            // Copies all properties except IsDifferentFromOriginal.
            PrinterParamIp p = new PrinterParamIp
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
    }
}
