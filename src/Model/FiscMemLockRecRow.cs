/*
 * Row whose constructor only sets RowType to "LOCKREC"; Data stays empty.
 */
namespace TalbeVex.SelvoMex.Model
{
    public class FiscMemLockRecRow : FiscMemBaseRow
    {
        public FiscMemLockRecRow()
            :base()
        {
            this.RowType = "LOCKREC";
        }
    }
}
