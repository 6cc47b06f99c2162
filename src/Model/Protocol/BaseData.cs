/*
 * Base class for protocol payload types; supplies the character with code 0x1E as the field
 * separator.
 */
using System;

namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class BaseData
    {
        protected char separatorChar = Convert.ToChar(0x1E);
        public BaseData() { }
    }
}
