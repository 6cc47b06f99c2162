/*
 * Holds one outgoing command byte and its payload, which starts empty until Data is set.
 */
namespace TalbeVex.SelvoMex.CustomRU
{
    public class CustomRURequestMessage
    {
      public byte Command { get; set; }
      public byte[] Data { get; set; }

      public CustomRURequestMessage(byte command)
      {
        this.Command = command;
        this.Data = new byte[0];
      }
    }
}
