namespace TalbeVex.SelvoMex.Model
{
    /// <summary>
    /// The 0x28-byte format header at offset 0 of an LDB file. The browser reads past it and uses none of
    /// its fields, so the block is kept as it is.
    /// </summary>
    public class EJRomaniaHeaderFormat
    {
        public byte[] Block { get; set; }

        public static EJRomaniaHeaderFormat ParseFromMemory(byte[] value)
        {
            return new EJRomaniaHeaderFormat() { Block = value };
        }
    }
}
