// Small replacement for the M2Mqtt MQTT client library, written from the MQTT 3.1.1
// protocol specification. It holds only the members src/Comunication/Mqtt.cs calls.
using System;

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    /// <summary>An application message received from the broker (a PUBLISH packet).</summary>
    public class MqttMsgPublishEventArgs : EventArgs
    {
        internal MqttMsgPublishEventArgs(byte[] message, bool retain)
        {
            Message = message;
            Retain = retain;
        }

        public byte[] Message { get; }
        public bool Retain { get; }
    }
}
