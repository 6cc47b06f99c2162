// Small replacement for the M2Mqtt MQTT client library, written from the MQTT 3.1.1
// protocol specification. It holds only the members src/Comunication/Mqtt.cs calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    /// <summary>MQTT 3.1.1 client over plain TCP (port 1883), clean session, QoS 0/1/2.</summary>
    public class MqttClient
    {
        /// <summary>
        /// M2Mqtt raises its events from a separate dispatch thread. In this stub the handler runs
        /// inside the read loop, so no further packet, acknowledgement or PINGRESP is read until
        /// the handler returns.
        /// </summary>
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);

        /// <summary>Raised on the background reader thread for each application message received.</summary>
        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;

        private const int BrokerPort = 1883;
        private const int KeepAliveSeconds = 60;
        private const int AckTimeoutMs = 10000;

        // Control packet types (MQTT 3.1.1, 2.2.1): high nibble of the fixed header.
        private const byte CONNECT = 1, CONNACK = 2, PUBLISH = 3, PUBACK = 4, PUBREC = 5, PUBREL = 6,
            PUBCOMP = 7, SUBSCRIBE = 8, SUBACK = 9, PINGREQ = 12, PINGRESP = 13, DISCONNECT = 14;

        private readonly string host;
        private readonly object writeLock = new object();
        // Guards tcp, stream, pinger, pending and incomingQos2; also the monitor acknowledgements pulse.
        private readonly object stateLock = new object();
        private readonly Dictionary<ushort, byte> pending = new Dictionary<ushort, byte>(); // packet id -> awaited packet type
        private readonly HashSet<ushort> incomingQos2 = new HashSet<ushort>(); // QoS 2 ids delivered, PUBREL not yet seen
        private TcpClient tcp;
        private NetworkStream stream;
        private Thread reader;
        private Timer pinger;
        private volatile bool connected;
        private volatile bool pingOutstanding;
        private int lastId;

        public MqttClient(string brokerHostName)
        {
            if (brokerHostName == null) throw new ArgumentNullException("brokerHostName");
            host = brokerHostName;
        }

        public bool IsConnected { get { return connected; } }

        /// <summary>Opens the connection and returns the CONNACK return code (0 = accepted).</summary>
        public byte Connect(string clientId, string username, string password)
        {
            if (clientId == null) throw new ArgumentNullException("clientId");
            TcpClient old;
            lock (stateLock) old = tcp;
            Drop(old);

            // A failed connection surfaces here as the raw SocketException. M2Mqtt wraps a failure
            // to connect in its MqttConnectionException.
            var client = new TcpClient(host, BrokerPort); // host name or IP literal; SocketException on failure
            client.NoDelay = true;
            NetworkStream s = client.GetStream();
            lock (stateLock)
            {
                tcp = client;
                stream = s;
                pending.Clear();
                incomingQos2.Clear();
                pingOutstanding = false;
            }

            bool hasUser = !string.IsNullOrEmpty(username);
            bool hasPass = hasUser && !string.IsNullOrEmpty(password); // password flag needs the user name flag
            var body = new MemoryStream();
            PutString(body, "MQTT");
            body.WriteByte(4); // protocol level 3.1.1
            body.WriteByte((byte)(0x02 | (hasUser ? 0x80 : 0) | (hasPass ? 0x40 : 0))); // clean session
            PutId(body, KeepAliveSeconds);
            PutString(body, clientId);
            if (hasUser) PutString(body, username);
            if (hasPass) PutString(body, password);

            byte code;
            try
            {
                Send(CONNECT << 4, body.ToArray());
                s.ReadTimeout = AckTimeoutMs;
                int header = ReadByte(s);
                byte[] ack = ReadExactly(s, ReadRemainingLength(s));
                if (header != CONNACK << 4 || ack.Length != 2) throw new IOException("MQTT: expected CONNACK");
                code = ack[1];
                s.ReadTimeout = Timeout.Infinite;
            }
            catch
            {
                Drop(client);
                throw;
            }
            if (code != 0)
            {
                Drop(client); // refused: the server closes the connection anyway
                return code;
            }

            connected = true;
            reader = new Thread(() => ReadLoop(client, s)) { IsBackground = true, Name = "MQTT reader" };
            reader.Start();
            lock (stateLock)
            {
                if (tcp == client)
                    pinger = new Timer(Ping, client, KeepAliveSeconds * 1000, KeepAliveSeconds * 1000);
            }
            return 0;
        }

        /// <summary>Sends SUBSCRIBE, waits for SUBACK (up to a timeout) and returns the packet id.</summary>
        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            if (topics == null) throw new ArgumentNullException("topics");
            if (qosLevels == null) throw new ArgumentNullException("qosLevels");
            if (topics.Length == 0 || topics.Length != qosLevels.Length)
                throw new ArgumentException("MQTT: one QoS level is needed for each topic");
            ushort id = NextId();
            var body = new MemoryStream();
            PutId(body, id);
            for (int i = 0; i < topics.Length; i++)
            {
                if (qosLevels[i] > 2) throw new ArgumentOutOfRangeException("qosLevels");
                PutString(body, topics[i]);
                body.WriteByte(qosLevels[i]);
            }
            // M2Mqtt's Subscribe queues the packet and returns at once, reporting SUBACK through
            // an event. This stub blocks the caller until SUBACK arrives, the connection drops or
            // 10 seconds pass, and it returns the same id in every case, so a missing SUBACK goes
            // unreported.
            SendAndWait(SUBSCRIBE << 4 | 0x02, body.ToArray(), id, SUBACK);
            return id;
        }

        /// <summary>
        /// Publishes a message. QoS 1 waits for PUBACK, QoS 2 for PUBREC/PUBREL/PUBCOMP (up to a timeout;
        /// not when called from the reader thread). Returns the packet id (0 for QoS 0).
        /// </summary>
        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            if (topic == null) throw new ArgumentNullException("topic");
            if (qosLevel > 2) throw new ArgumentOutOfRangeException("qosLevel");
            ushort id = qosLevel > 0 ? NextId() : (ushort)0;
            var body = new MemoryStream();
            PutString(body, topic);
            if (qosLevel > 0) PutId(body, id);
            if (message != null) body.Write(message, 0, message.Length);
            int header = PUBLISH << 4 | qosLevel << 1 | (retain ? 1 : 0);
            if (qosLevel == 0) Send(header, body.ToArray());
            else SendAndWait(header, body.ToArray(), id, qosLevel == 1 ? PUBACK : PUBCOMP);
            return id;
        }

        /// <summary>Sends DISCONNECT and closes the socket.</summary>
        public void Disconnect()
        {
            TcpClient c;
            lock (stateLock) c = tcp;
            try
            {
                if (connected) Send(DISCONNECT << 4, new byte[0]);
            }
            catch (Exception)
            {
                // the socket is closed below anyway
            }
            Drop(c);
        }

        private void ReadLoop(TcpClient client, NetworkStream s)
        {
            try
            {
                while (true)
                {
                    int header = ReadByte(s);
                    byte[] body = ReadExactly(s, ReadRemainingLength(s));
                    Handle(header, body);
                }
            }
            catch (Exception)
            {
                // socket closed, broken, or protocol error: the connection ends
            }
            Drop(client);
        }

        private void Handle(int header, byte[] body)
        {
            switch (header >> 4)
            {
                case PUBLISH: OnPublish(header, body); break;
                case PUBACK: Acked(GetId(body, 0), PUBACK); break;
                case PUBREC: Send(PUBREL << 4 | 0x02, IdBytes(GetId(body, 0))); break;
                case PUBCOMP: Acked(GetId(body, 0), PUBCOMP); break;
                case SUBACK: Acked(GetId(body, 0), SUBACK); break;
                case PUBREL:
                    ushort id = GetId(body, 0);
                    lock (stateLock) incomingQos2.Remove(id);
                    Send(PUBCOMP << 4, IdBytes(id));
                    break;
                case PINGRESP: pingOutstanding = false; break;
                default: break; // nothing else is expected by a client; ignore it
            }
        }

        private void OnPublish(int header, byte[] body)
        {
            int qos = (header >> 1) & 3;
            if (qos == 3) throw new IOException("MQTT: PUBLISH with QoS 3");
            int topicLength = GetId(body, 0);
            int pos = 2 + topicLength;
            ushort id = 0;
            if (qos > 0)
            {
                id = GetId(body, pos);
                pos += 2;
            }
            var payload = new byte[body.Length - pos];
            Buffer.BlockCopy(body, pos, payload, 0, payload.Length);

            bool deliver = true;
            if (qos == 2)
                lock (stateLock) deliver = incomingQos2.Add(id); // a resent PUBLISH before PUBREL is not delivered again
            if (deliver)
            {
                MqttMsgPublishEventHandler handler = MqttMsgPublishReceived;
                if (handler != null)
                {
                    try { handler(this, new MqttMsgPublishEventArgs(payload, (header & 1) != 0)); }
                    catch (Exception) { /* a failing handler must not end the connection */ }
                }
            }
            if (qos == 1) Send(PUBACK << 4, IdBytes(id));
            else if (qos == 2) Send(PUBREC << 4, IdBytes(id));
        }

        private void Acked(ushort id, byte type)
        {
            lock (stateLock)
            {
                byte awaited;
                if (pending.TryGetValue(id, out awaited) && awaited == type)
                {
                    pending.Remove(id);
                    Monitor.PulseAll(stateLock);
                }
            }
        }

        private void SendAndWait(int header, byte[] body, ushort id, byte awaited)
        {
            lock (stateLock) pending[id] = awaited;
            Send(header, body);
            if (Thread.CurrentThread == reader) return; // the reader finishes the exchange itself
            DateTime end = DateTime.UtcNow.AddMilliseconds(AckTimeoutMs);
            lock (stateLock)
            {
                while (connected && pending.ContainsKey(id))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0) break;
                    Monitor.Wait(stateLock, left);
                }
                pending.Remove(id);
            }
        }

        private void Ping(object state)
        {
            var client = (TcpClient)state;
            if (pingOutstanding)
            {
                Drop(client); // no PINGRESP within a whole keep-alive period
                return;
            }
            pingOutstanding = true;
            try { Send(PINGREQ << 4, new byte[0]); }
            catch (Exception) { Drop(client); }
        }

        private void Send(int header, byte[] body)
        {
            TcpClient c;
            NetworkStream s;
            lock (stateLock)
            {
                c = tcp;
                s = stream;
            }
            if (s == null) throw new InvalidOperationException("MQTT: not connected");
            if (body.Length > 268435455) throw new ArgumentException("MQTT: packet too large");

            var packet = new MemoryStream(body.Length + 5);
            packet.WriteByte((byte)header);
            int length = body.Length;
            do
            {
                int digit = length % 128;
                length /= 128;
                packet.WriteByte((byte)(length > 0 ? digit | 0x80 : digit));
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            try
            {
                lock (writeLock) s.Write(packet.GetBuffer(), 0, (int)packet.Length);
            }
            catch (IOException)
            {
                Drop(c);
                throw;
            }
        }

        private void Drop(TcpClient client)
        {
            lock (stateLock)
            {
                if (client == null || client != tcp) return;
                connected = false;
                tcp = null;
                stream = null;
                if (pinger != null)
                {
                    pinger.Dispose();
                    pinger = null;
                }
                Monitor.PulseAll(stateLock);
            }
            client.Close();
        }

        private ushort NextId()
        {
            int id;
            do id = Interlocked.Increment(ref lastId) & 0xFFFF; while (id == 0); // packet id 0 is not allowed
            return (ushort)id;
        }

        private static int ReadRemainingLength(Stream s)
        {
            int value = 0;
            for (int shift = 0; shift < 28; shift += 7)
            {
                int b = ReadByte(s);
                value |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0) return value;
            }
            throw new IOException("MQTT: malformed remaining length");
        }

        private static int ReadByte(Stream s)
        {
            int b = s.ReadByte();
            if (b < 0) throw new EndOfStreamException("MQTT: connection closed");
            return b;
        }

        private static byte[] ReadExactly(Stream s, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = s.Read(buffer, read, count - read);
                if (n <= 0) throw new EndOfStreamException("MQTT: connection closed");
                read += n;
            }
            return buffer;
        }

        private static ushort GetId(byte[] b, int offset)
        {
            if (b.Length < offset + 2) throw new IOException("MQTT: packet too short");
            return (ushort)(b[offset] << 8 | b[offset + 1]);
        }

        private static byte[] IdBytes(ushort id)
        {
            return new[] { (byte)(id >> 8), (byte)id };
        }

        private static void PutId(Stream m, int value)
        {
            m.WriteByte((byte)(value >> 8));
            m.WriteByte((byte)value);
        }

        private static void PutString(Stream m, string s)
        {
            if (s == null) throw new ArgumentNullException("s");
            byte[] b = Encoding.UTF8.GetBytes(s);
            if (b.Length > 65535) throw new ArgumentException("MQTT: string longer than 65535 bytes");
            PutId(m, b.Length);
            m.Write(b, 0, b.Length);
        }
    }
}
