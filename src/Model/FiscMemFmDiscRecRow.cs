/*
 * Row whose constructor only sets RowType to "FMDISCONNECTIONREC"; Data stays empty.
 */
namespace TalbeVex.SelvoMex.Model
{
    public class FiscMemFmDiscRecRow : FiscMemBaseRow
    {
        public FiscMemFmDiscRecRow()
            : base()
        {
            this.RowType = "FMDISCONNECTIONREC";
        }
    }
}
