/*
 * Turns a blob of alternating integer keys and text values into a dictionary of enumeration
 * choices.
 */
using System;
using System.Collections.Generic;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class EnumStructureData : BaseData
    {
        public EnumStructureData(string blob)
        {
            if (BoundList == null)
            {
                BoundList = new Dictionary<int, string>();
            }

            string[] blob_array = blob.Split(this.separatorChar);
            // Steps two fields at a time, pairing field i as the key with field i+1 as the value.
            // The blob therefore needs an even field count, each key must parse as an int, and a
            // repeated key makes Dictionary.Add throw.
            for (int i = 0; i < blob_array.Length; i += 2)
            {
                //0 -> "0, fiscal"
                var index = Int32.Parse(blob_array[i]);
                var value = blob_array[i + 1];

                BoundList.Add(index, value);
            }
        }

        public Dictionary<int, string> BoundList { get; set; }
    }
}
