/*
 * A choice parameter whose default, stored and edited values are positions in the Items list,
 * while the text it renders is the chosen item's Index. IsEqual requires the same items in the
 * same order. The GetItemDescription overloads look an item up by Index rather than by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalbeVex.SelvoMex.Model
{
    //This is the class to be used to represents each Epson Parameters; the class is very similar to the xml database.
    public class PrinterParamList : PrinterParamBase
    {
        public int DefaultValue { get; set; }
        public int CurrentDBValue { get; set; }
        public int CurrentUIValue { get; set; }

		public List<ListItem> Items { get; set; }

        public PrinterParamList()
        {
            // Starts with an empty list so Count checks work before any items are added.
            Items = new List<ListItem>();
        }

        public override bool IsEqual(object obj)
        {
            PrinterParamList p = (PrinterParamList)obj;

            if (Items.Count != p.Items.Count)
            {
                return false;
            }

            // Items are compared pairwise by order, so the same set in another order counts as
            // different.
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Index != p.Items[i].Index)
                {
                    return false;
                }

                if (Items[i].Text != p.Items[i].Text)
                {
                    return false;
                }
            }

			return (base.IsEqual(obj as PrinterParamBase));
		}

		public override bool SameValue(Object obj)
        {
            PrinterParamList p = (PrinterParamList)obj;

            if (CurrentUIValue == p.CurrentUIValue)
            {
                return true;
            }

			return (false);
        }

		public override string UIValue()
        {
            string value = string.Empty;

            // Positions outside the list give an empty string. For example, with items whose Index
            // values are 10 and 20, position 1 renders as "20".
            if (Items != null && Items.Count > 0 && CurrentUIValue >= 0 && CurrentUIValue < Items.Count)
            {
                value = Items[CurrentUIValue].Index.ToString();
            }

            return value;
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
            // There is no range check here, so an out-of-range position throws
            // ArgumentOutOfRangeException.
            return (Items[CurrentUIValue].Index.ToString());
        }

		public override PrinterParamBase Clone()
        {
            // ToList gives the copy its own list, so adding or removing items on it leaves the
            // source list untouched.
            PrinterParamList p = new PrinterParamList
            {
                Applicability = this.Applicability,
                Bound = this.Bound,
                CurrentDBValue = this.CurrentDBValue,
                CurrentUIValue = this.CurrentUIValue,
                DefaultValue = this.DefaultValue,
                Description = this.Description,
                Items = this.Items == null ? null : this.Items.ToList(),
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

		public string GetItemDescription(int itemIndex)
		{
			string res = string.Empty;
			// Returns the Text of the first item with this Index, or an empty string if no item
			// has it.
			var it = Items.FirstOrDefault(p => p.Index == itemIndex);

			if (it != null)
			{
				res = it.Text;
			}

			return res;
		}

		public string GetItemDescription(Object itemIndex)
		{
			// Null and text that does not parse as an integer both fall back to Index 0, while
			// "20" looks up Index 20.
			int indx = 0;

			if (itemIndex == null)
			{
				return this.GetItemDescription(indx);
			}

			if (int.TryParse(itemIndex.ToString(), out indx))
			{
				return this.GetItemDescription(indx);
			}

			return this.GetItemDescription(0);
		}
	}
}
