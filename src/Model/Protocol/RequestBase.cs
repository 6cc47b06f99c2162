/*
 * Request message type whose overrides just defer to the MessageBase checksum and reset.
 */
namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class RequestBase : MessageBase
    {
        public override int CalculateCheckSum()
        {
            return base.CalculateCheckSum();
        }

        public override void ClearFields()
        {
            base.ClearFields();
        }
    }
}
