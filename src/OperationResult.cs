namespace TalbeVex.SelvoMex
{
    /// <summary>
    /// The outcome of an operation: whether it succeeded and, when it did not, why.
    /// </summary>
    public class OperationResult
    {
        public OperationResult(bool ok) : this(ok, string.Empty)
        {
        }

        public OperationResult(bool ok, string message)
        {
            OperationIsOK = ok;
            Message = message;
        }

        public bool OperationIsOK { get; set; }

        public string Message { get; set; }
    }
}
