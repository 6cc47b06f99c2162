/*
 * Enumerated parameter whose CurrentUIValue is a position in the Items list. IsChanged reports
 * whether CurrentUIValue differs from CurrentDBValue. SameValue compares only the CurrentUIValue
 * of two parameters. UIValue and ToString turn that position into the Index of the item stored
 * there. Clone builds a new object with its own list that holds the same ListItem objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalbeVex.SelvoMex.Model
{
    public class PrinterParamEnum: PrinterParamBase
    {
        public int DefaultValue { get; set; }
        public int CurrentDBValue { get; set; }
        public int CurrentUIValue { get; set; }
        public List<ListItem> Items { get; set; }

        public PrinterParamEnum()
            :base()
        {
            Items = new List<ListItem>();
        }
        
        /// <summary>
        /// Items must match position by position on both Index and Text before the base comparison
        /// runs. Passing a different type throws InvalidCastException at the cast, and passing null
        /// throws NullReferenceException at otherP.Items.
        /// </summary>
        public override bool IsEqual(Object obj)
        {
            PrinterParamEnum otherP = (PrinterParamEnum)obj;
            if (Items.Count != otherP.Items.Count)
                return false;
            for (int i=0; i<Items.Count; i++)
            {
                if (Items[i].Index != otherP.Items[i].Index)
                    return false;
                if (Items[i].Text != otherP.Items[i].Text)
                    return false;
            }
            return base.IsEqual(obj as PrinterParamBase);
        }

        /// <summary>
        /// Only CurrentUIValue is compared, so two parameters both at position 2 match even if
        /// their Items lists or CurrentDBValue differ.
        /// </summary>
        public override bool SameValue(Object obj)
        {
            PrinterParamEnum otherP = (PrinterParamEnum)obj;
            if (this.CurrentUIValue == otherP.CurrentUIValue)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the item's Index, not the position. With items indexed 0, 5 and 10 and
        /// CurrentUIValue 1, the result is "5". An empty list or an out-of-range position gives an
        /// empty string.
        /// </summary>
        public override string UIValue()
        {
            string valueToString = string.Empty;
            if (Items != null && Items.Count > 0
                && CurrentUIValue >= 0 && CurrentUIValue < Items.Count)          
                valueToString = Items[CurrentUIValue].Index.ToString();
            return valueToString;
        }

        public override bool IsChanged()
        {
            if (CurrentUIValue != CurrentDBValue)
                return true;
            return false;
        }


        /// <summary>
        /// Unlike UIValue, this does no range check, so an empty Items list or an out-of-range
        /// CurrentUIValue throws ArgumentOutOfRangeException.
        /// </summary>
        public override string ToString()
		{
            return Items[CurrentUIValue].Index.ToString();
		}

        public override PrinterParamBase Clone()
        {
            // ToList gives the copy its own list, but the ListItem objects inside it are shared
            // with the original, so editing an item's Text changes both.
            PrinterParamEnum pe = new PrinterParamEnum()
            {
                CurrentDBValue = this.CurrentDBValue,
                CurrentUIValue = this.CurrentUIValue,
                DefaultValue = this.DefaultValue,
                Items = this.Items == null ? null : this.Items.ToList(),
                Id = Id,
                Description = Description,
                Type = Type,
                Applicability = Applicability,
                Bound = Bound,
                Enable = Enable,
                FamilyCode = FamilyCode,
                FamilyDescription = FamilyDescription,
                Flags = Flags,
                Visible = Visible,
                SelectedForWrite = SelectedForWrite,
                FirmwareConfigVersion = FirmwareConfigVersion,
                AdminLevel = AdminLevel
            };
            return pe;
        }

        /// <summary>
        /// Searches by item Index, not by list position, and returns the Text of the first match;
        /// no match gives an empty string.
        /// </summary>
        public string GetItemDescription(int itemIndex)
        {
            string retVal = string.Empty;
            var fi = this.Items.FirstOrDefault(p => p.Index == itemIndex);
            if (fi != null)
            {
                retVal = fi.Text;
            }
            return retVal;
        }

        /// <summary>
        /// Parses the object's string form as an integer. Null and text that doesn't parse both
        /// fall back to Index 0, so "abc" returns the same description as 0.
        /// </summary>
        public string GetItemDescription(object itemIndex)
        {
            int res = 0;
            if (itemIndex == null)
                return this.GetItemDescription(res);

            if (Int32.TryParse(itemIndex.ToString(), out res))
                return this.GetItemDescription(res);

            return this.GetItemDescription(0);
        }
    }
}
