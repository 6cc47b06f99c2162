// Small replacement for the M2Mqtt MQTT client library, written from the MQTT 3.1.1
// protocol specification. It holds only the members src/Comunication/Mqtt.cs calls.
using System;

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    /// <summary>An application message received from the broker (a PUBLISH packet).</summary>
    public class MqttMsgPublishEventArgs : EventArgs
    {
        internal MqttMsgPublishEventArgs(string topic, byte[] message, byte qosLevel, bool retain)
        {
            Topic = topic;
            Message = message;
            QosLevel = qosLevel;
            Retain = retain;
        }

        public string Topic { get; }
        public byte[] Message { get; }
        public byte QosLevel { get; }
        public bool Retain { get; }
    }
}
