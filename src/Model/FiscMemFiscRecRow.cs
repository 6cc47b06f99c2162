/*
 * Row whose constructor only sets RowType to "FISCREC"; Data stays empty.
 */
namespace TalbeVex.SelvoMex.Model
{
    public class FiscMemFiscRecRow : FiscMemBaseRow
    {
        public FiscMemFiscRecRow()
            :base()
        {
            this.RowType = "FISCREC";
        }
    }
}
