namespace TalbeVex.SelvoMex.Model
{
    /// <summary>
    /// One 0x58-byte owner entry of an LDB file (ten of them from offset 1024). The browser reads
    /// past them and uses none of their fields, so the block is kept as it is.
    /// </summary>
    public class EJRomaniaHeaderOwner
    {
        public byte[] Block { get; set; }

        public static EJRomaniaHeaderOwner ParseFromMemory(byte[] value)
        {
            return new EJRomaniaHeaderOwner() { Block = value };
        }
    }
}
