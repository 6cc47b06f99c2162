/*
 * One parameter id and value, written as the id, the separator and the value.
 */
namespace TalbeVex.SelvoMex.Model.Protocol
{
    public class ParamValueData : BaseData
    {
        public int Id { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return string.Format("{1}{0}{2}", separatorChar, Id, Value);
        }
    }
}
