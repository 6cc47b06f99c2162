/*
 * Row whose constructor only sets RowType to "DISPDISCONNECTIONREC"; Data stays empty.
 */
namespace TalbeVex.SelvoMex.Model
{
    public class FiscMemDispDiscRecRow : FiscMemBaseRow
    {
        public FiscMemDispDiscRecRow()
            : base()
        {
            this.RowType = "DISPDISCONNECTIONREC";
        }
    }
}
