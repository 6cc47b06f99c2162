/*
 * Turns one separator-delimited text record into a configuration parameter, reading fields by
 * their position in one of two layouts chosen by the caller. Each split position is matched
 * against a layout enum, and positions that match no field are ignored. After parsing, Type must
 * fall between 1 and 11 or construction fails. ToString writes the fields back with the same
 * separator in a fixed order that does not follow either input layout.
 */
using System;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    /// <summary>
    /// Dato di struttura codifica dei parametri di configurazione
    /// </summary>
    public class ParamStructureData : BaseData
    {
        /// <summary>
        /// Delegates with isColumn false, so a blob given here is read with the row layout.
        /// </summary>
        public ParamStructureData(string blob) : this(blob,false)
        {
        }

        public ParamStructureData(string blob, bool isColumn)
        {
            if (blob == null)
            {
                throw new ArgumentNullException("blob");
            }

            // The default Split keeps empty segments, so an empty field still takes up its
            // position and later fields stay aligned.
            String[] s = blob.Split(separatorChar);

            if (isColumn)
            {
                for (int i = 0; i < s.Length; i++)
                {
                    // If the blob is shorter than the layout, the fields it lacks stay null and
                    // Type stays 0. Extra trailing segments fall through without a match.
                    switch (i)
                    {
                        case (int)PSColumnFields.FAMILY_CODE:
                            FamilyCode = s[i];
                            break;
                        case (int)PSColumnFields.ID:
                            Id = s[i];
                            break;
                        case (int)PSColumnFields.DESCRIPTION:
                            String descr = s[i];
                            // Only the column layout removes dots from the description, so
                            // "Max.val." is stored as "Maxval". The row layout keeps the text
                            // unchanged.
                            if (!String.IsNullOrEmpty(descr) && descr.Contains(".")) {
                                descr = descr.Replace(".", "");
                            }
                            Description = descr;
                            break;
                        case (int)PSColumnFields.TYPE:
                            // Int32.Parse throws on empty or non-numeric text and on values
                            // outside the int range, so a bad type aborts construction.
                            Type = Int32.Parse(s[i]);
                            break;
                        case (int)PSColumnFields.BOUND:
                            Bound = s[i];
                            break;
                        case (int)PSColumnFields.DEFAULT_VALUE:
                            DefaultValue = s[i];
                            break;
                    }
                }
            }
            else
            {
                // The row layout also fills FamilyDescription and Flags, which the column layout
                // never sets.
                for (int i = 0; i < s.Length; i++)
                {
                    switch (i)
                    {
                        case (int)PSRowFields.ID:
                            Id = s[i];
                            break;
                        case (int)PSRowFields.DESCRIPTION:
                            Description = s[i];
                            break;
                        case (int)PSRowFields.FAMILY_CODE:
                            FamilyCode = s[i];
                            break;
                        case (int)PSRowFields.FAMILY_DESCRIPTION:
                            FamilyDescription = s[i];
                            break;
                        case (int)PSRowFields.TYPE:
                            Type = Int32.Parse(s[i]);
                            break;
                        case (int)PSRowFields.BOUND:
                            Bound = s[i];
                            break;
                        case (int)PSRowFields.DEFAULT_VALUE:
                            DefaultValue = s[i];
                            break;
                        case (int)PSRowFields.FLAGS:
                            Flags = s[i];
                            break;
                    }
                }
            }

            // A blob too short to reach the type field leaves Type at 0 and is rejected here.
            if (Type < 1 || Type > 11)
            {
                throw new ArgumentException(string.Format("Type {0} out of boud for Param {1} {2}", Type, Id, Description));
            }
        }

        public string Id { get; set; }

        public string FamilyCode { get; set; }

        public string FamilyDescription { get; set; }
        
        public string Description { get; set; }
        
        public int Type { get; set; }
        
        public string Bound { get; set; }
        
        public string DefaultValue { get; set; }
        
        private string flags; 

        /// <summary>
        /// Whenever Description contains "CODFISC/PIVA", the getter returns "02" and ignores any
        /// stored value. The setter still stores the value it is given.
        /// </summary>
        public string Flags { 
            get
            {
                if (!String.IsNullOrEmpty(Description) && Description.Contains("CODFISC/PIVA"))
                {
                    return "02";
                } else
                {
                    return flags;
                }
            }
            set
            {
                flags = value;
            } 
        }

        public override string ToString()
        {
            // Placeholder 0 is the separator. FamilyDescription is not written, and Flags goes
            // through its getter override.
            return String.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}", separatorChar,  Id, FamilyCode, Description, Type, Bound, DefaultValue, Flags);
        }

    }
}
