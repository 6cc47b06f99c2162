using System;
using System.Reflection;

namespace TalbeVex.SelvoMex.CustomRU
{
    /// <summary>
    /// One command of the command list file (CustomRUConst.XML_COMMAND_FILE_NAME): its code, the
    /// text of its button, whether it gets a button and its place among the buttons.
    /// </summary>
    public class CustomRUCommand
    {
        public byte Command { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public int Position { get; set; }

        /// <summary>
        /// Gives the code of a command from its name in CustomRUConst, e.g. "SCMD_SALE" gives 0x80.
        /// A name that is not an SCMD_ constant throws ArgumentException.
        /// </summary>
        public static byte ParseCommand(string name)
        {
            FieldInfo field = (name != null && name.StartsWith("SCMD_")) ? typeof(CustomRUConst).GetField(name) : null;
            if (field == null)
            {
                throw new ArgumentException("Unknown CUSTOM-RU command: " + name);
            }
            return (byte)field.GetValue(null);
        }
    }
}
