/*
 * A two-member date or time choice, and an interface requiring a readable and writable
 * SelectedForWrite flag.
 */
namespace TalbeVex.SelvoMex.Model
{
    public enum DateTimeFormat
    {
        DATE = 0,
        TIME = 1
    }
    public interface IDataAction
    {
        bool SelectedForWrite { get; set; }
    }
}
