/*
 * Response message type that adds a numeric error code. It shows the code as two digits and
 * exposes Data as the error text only for codes of 10 or more.
 */
namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class ResponseBase : MessageBase
    {
        public int ErrorCode { get; set; }
        public string Error
        {
            get { return ErrorCode.ToString("00"); }
        }
        public string ErrorMessage
        {
            get
            {
                // Any code below 10, including 0 and negatives, yields an empty message. For
                // example, code 5 gives "" while code 12 returns Data.
                if (ErrorCode == 0 || ErrorCode < 10)
                {
                    return string.Empty;
                }

                return Data;
            }
        }

        public override int CalculateCheckSum()
        {
            return base.CalculateCheckSum();
        }
    }
}
