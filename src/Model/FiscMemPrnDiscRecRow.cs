/*
 * Row whose constructor only sets RowType to "PRNDISCONNECTIONREC"; Data stays empty.
 */
namespace TalbeVex.SelvoMex.Model
{
    public class FiscMemPrnDiscRecRow : FiscMemBaseRow
    {
        public FiscMemPrnDiscRecRow()
            : base()
        {
            this.RowType = "PRNDISCONNECTIONREC";
        }
    }
}
