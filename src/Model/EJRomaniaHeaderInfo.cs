namespace TalbeVex.SelvoMex.Model
{
    /// <summary>
    /// The 0x58-byte info header at offset 512 of an LDB file. The browser reads past it and uses none of
    /// its fields, so the block is kept as it is.
    /// </summary>
    public class EJRomaniaHeaderInfo
    {
        public byte[] Block { get; set; }

        public static EJRomaniaHeaderInfo ParseFromMemory(byte[] value)
        {
            return new EJRomaniaHeaderInfo() { Block = value };
        }
    }
}
