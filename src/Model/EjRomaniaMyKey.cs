/*
 * Internal pair of an unsigned position and a string type identifier.
 */
using TalbeVex.SelvoMex.PrinterCodePages;

namespace TalbeVex.SelvoMex.Model
{
    class EjRomaniaMyKey
    {
        public ulong Pos { get; set; }
        public string TypeId { get; set; }
    }
}
