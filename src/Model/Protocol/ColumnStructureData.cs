/*
 * Describes one table column and writes its five properties, in declaration order, as
 * separator-joined text. It has no constructor that parses text.
 */
using System;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class ColumnStructureData : BaseData
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public int Type { get; set; }
        public string Bound { get; set; }
        public string DefaultValue { get; set; }

        public override string ToString()
        {
            // Placeholder {0} is the separator, so Id 3 and Description "Qty" produce "3",
            // separator, "Qty", separator, and then Type, Bound and DefaultValue.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}", separatorChar, Id, Description, Type, Bound, DefaultValue);
        }
    }
}
