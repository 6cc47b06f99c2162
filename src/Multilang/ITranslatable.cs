/*
 * Declared without an access modifier, so the interface is internal to its assembly.
 */
namespace TalbeVex.SelvoMex.Multilang
{
    interface ITranslatable
    {
        bool Translatable { get; set; }
    }
}
