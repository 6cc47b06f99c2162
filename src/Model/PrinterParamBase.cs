/*
 * Holds the descriptive fields every printer parameter shares. It derives read-only, mandatory,
 * read-before-write, admin and group settings from bits of the Flags string, parsed as a decimal
 * integer. Subclasses add typed default, stored and edited values and override the virtual hooks.
 * Equals checks identity fields and runtime type, then calls IsEqual for definition fields and
 * SameValue for the edited value. The base SameValue returns false, so Equals can be true only
 * through a subclass override.
 */
using System;
using TalbeVex.SelvoMex.Enums;

namespace TalbeVex.SelvoMex.Model
{
    public class PrinterParamBase : IEquatable<PrinterParamBase>, IDataAction
    {
		public bool IsDifferentFromOriginal { get; set; }

		public string Id { get; set; }

		public string FamilyCode { get; set; }

		public string FamilyDescription { get; set; }

		public string Description { get; set; }

		public int Type { get; set; }

		public string Applicability { get; set; }

		public bool Visible { get; set; }

		public bool Enable { get; set; }

		public string Bound { get; set; }

		public string Flags { get; set; }

		public int FirmwareConfigVersion { get; set; }

		/// <summary>
		/// Tests bit 1 of Flags. A null or empty Flags means false, and a non-numeric Flags makes
		/// int.Parse throw. For example, Flags "5" sets bits 1 and 4, so IsReadOnly and
		/// ReadBeforeWrite are true.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0)
				{
					if ((int.Parse(Flags) & 1) != 0)
					{
						return true;
					}

					return (false);
				}

				return false;
			}
		}

		/// <summary>
		/// Same parsing as IsReadOnly, testing bit 2.
		/// </summary>
		public bool IsMandatory
		{
			get
			{
				if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0)
				{
					if ((int.Parse(Flags) & 2) != 0)
					{
						return true;
					}

					return false;
				}

				return false;
			}
		}

		/// <summary>
		/// Same parsing, testing bit 4.
		/// </summary>
		public bool ReadBeforeWrite
		{
			get
			{
				if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0)
				{
					if ((int.Parse(Flags) & 4) != 0)
					{
						return true;
					}

					return false;
				}

				return false;
			}
		}

		private bool adminLevel;
		/// <summary>
		/// True when the field was set true or, failing that, when Flags has bit 8. Assigning false
		/// cannot clear a bit 8 that Flags carries.
		/// </summary>
		public bool AdminLevel
		{
			get
			{
				if (!adminLevel && !string.IsNullOrEmpty(Flags) && Flags.Length > 0)
				{
					if ((int.Parse(Flags) & 8) != 0)
					{
						return true;
					}

					return false;
				}

				return adminLevel;
			}

			set { adminLevel = value; }
		}

		// parameters groups by type
		public ParamTypeEnum GroupType
		{
			get
			{
				if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0)
				{
					// Bit 16 groups a parameter as Advanced, 32 as Report and 64 as Zeroing, in
					// that order; the bits 1 to 8 above do not group.
					if ((int.Parse(Flags) & 16) != 0)
					{
						return ParamTypeEnum.Advanced;
					}

					if ((int.Parse(Flags) & 32) != 0)
					{
						return ParamTypeEnum.Report;
					}

					if ((int.Parse(Flags) & 64) != 0)
					{
						return ParamTypeEnum.Zeroing;
					}

					return ParamTypeEnum.Normal;
				}

				return ParamTypeEnum.Normal;
			}
		}

		public bool SelectedForWrite { get; set; }

		public PrinterParamBase()
		{
			FamilyCode = string.Empty;
			FamilyDescription = string.Empty;
			Description = string.Empty;
			Visible = true;
			Enable = true;
			Bound = string.Empty;

			SelectedForWrite = true;
		}

		/// <summary>
		/// In the base, definitions always match, values never match and Clone yields null.
		/// </summary>
		public virtual bool IsEqual(Object obj)
		{
			return true;
		}

		public virtual string UIValue()
        {
            return string.Empty;
        }

        public virtual bool IsChanged()
        {
            return false;
        }

		public virtual bool SameValue(Object obj)
        {
            return false;
        }

		public virtual PrinterParamBase Clone()
        {
            return null;
        }

		// interface IEquatable helps Linq operations on List
		public bool Equals(PrinterParamBase other)
        {
            // The runtime type must match before IsEqual and SameValue run, because subclass
            // overrides cast the argument to their own type and would throw on a different one.
            if (this.Id != other.Id)
                return false;

            if (this.FamilyCode != other.FamilyCode)
                return false;

            if (this.Type != other.Type)
                return false;

            if (this.GetType() != other.GetType())
                return false;

            // managed by child classes
            if (!IsEqual(other))
                return false;

            if (!SameValue(other))
                return false;

            return true;
        }

		// helps binding parameters on DataGridView
		public override string ToString()
        {
            // The null-conditional guard turns a null UIValue result into an empty string instead
            // of throwing.
            return this.UIValue()?.ToString() ?? string.Empty;
        }
	}
}
