using System;

namespace TalbeVex.SelvoMex.Model
{
    /// <summary>
    /// The 0x28-byte header that starts every electronic-journal record of an LDB file.
    /// </summary>
    public class EJRomaniaBaseRow
    {
        /// <summary>
        /// RecAttributes bits: the record is valid, and the record's text is part of the signed data.
        /// </summary>
        public const uint ATTRIB_VALID = 0x1;
        public const uint ATTRIB_HASH_INCLUDED = 0x2;

        public ushort RecSize { get; set; }
        public ushort Magickey { get; set; }
        public ushort Checksum { get; set; }
        public ushort Unused1 { get; set; }
        public uint Id { get; set; }
        public uint RecAttributes { get; set; }
        public uint UnixTimeStamp { get; set; }
        public ushort ClosNum { get; set; }
        public ushort Unused2 { get; set; }
        public uint DocType { get; set; }
        public uint DocAttributes { get; set; }
        public uint DocNum { get; set; }
        public uint TypeId { get; set; }

        public bool AttribValid
        {
            get { return (RecAttributes & ATTRIB_VALID) != 0; }
        }
        public bool AttribHashIncluded
        {
            get { return (RecAttributes & ATTRIB_HASH_INCLUDED) != 0; }
        }
        public DateTime TimeStamp
        {
            get { return GlobalConst.UnixTimeStampToDateTime(UnixTimeStamp); }
        }

        /// <summary>
        /// Decodes the header. A block shorter than the header (the end of the file) gives an empty
        /// row, whose RecSize 0 ends the record walk.
        /// </summary>
        public static EJRomaniaBaseRow ParseFromMemory(byte[] value)
        {
            const int FIXED_ROW_LEN = 0x28;

            EJRomaniaBaseRow row = new EJRomaniaBaseRow();
            if (value.Length >= FIXED_ROW_LEN)
            {
                row.ReadHeader(value);
            }
            return row;
        }

        /// <summary>
        /// Fills the header fields from the first 0x28 bytes, little-endian.
        /// </summary>
        protected void ReadHeader(byte[] value)
        {
            RecSize = BitConverter.ToUInt16(value, 0);
            Magickey = BitConverter.ToUInt16(value, 2);
            Checksum = BitConverter.ToUInt16(value, 4);
            Unused1 = BitConverter.ToUInt16(value, 6);
            Id = BitConverter.ToUInt32(value, 8);
            RecAttributes = BitConverter.ToUInt32(value, 12);
            UnixTimeStamp = BitConverter.ToUInt32(value, 16);
            ClosNum = BitConverter.ToUInt16(value, 20);
            Unused2 = BitConverter.ToUInt16(value, 22);
            DocType = BitConverter.ToUInt32(value, 24);
            DocAttributes = BitConverter.ToUInt32(value, 28);
            DocNum = BitConverter.ToUInt32(value, 32);
            TypeId = BitConverter.ToUInt32(value, 36);
        }
    }
}
