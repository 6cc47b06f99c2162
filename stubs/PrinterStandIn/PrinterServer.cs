// Stands in for the fiscal printer (a device that is not here) and speaks the protocol as the
// program's code speaks it. This file: the printer's links, TCP on 127.0.0.1 (a thread per
// connection, as ComEthernet opens several) and MQTT (the topics of src/Comunication/Mqtt.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using uPLibrary.Networking.M2Mqtt;

namespace PrinterStandIn
{
    public class PrinterServer
    {
        public readonly PrinterMemory Memory;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;
        MqttClient mqtt;

        public PrinterServer(PrinterMemory memory)
        {
            Memory = memory;
        }

        /// <summary>Listens on 127.0.0.1:port (0 = a free port) and returns the port.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// Answers on printer/{key}/res what arrives on printer/{key}/cmd (key = user + password of
        /// the program's MQTT settings), keeping the 32-byte client prefix; retained commands are old.
        /// </summary>
        public void StartMqtt(string broker, string key)
        {
            mqtt = new MqttClient(broker);
            mqtt.MqttMsgPublishReceived += (sender, e) =>
            {
                if (e.Retain || e.Message.Length <= 32)
                    return;
                byte[] answer = Answer(e.Message.Skip(32).ToArray(), false);
                if (answer.Length > 0)
                    mqtt.Publish("printer/" + key + "/res", e.Message.Take(32).Concat(answer).ToArray(), 0, false);
            };
            mqtt.Connect("standin" + Guid.NewGuid().ToString("N").Substring(0, 16), null, null);
            mqtt.Subscribe(new[] { "printer/" + key + "/cmd" }, new byte[] { 0 });
        }

        public void Stop()
        {
            if (listener != null)
                listener.Stop();
            lock (clients)
                clients.ForEach(c => c.Close());
            if (mqtt != null && mqtt.IsConnected)
                mqtt.Disconnect();
        }

        /// <summary>The answer to one request: main frame (11), CUSTOM-RU frame (01) or ENQ (05, answered 15).</summary>
        public byte[] Answer(byte[] request, bool streams)
        {
            lock (Memory)
            {
                if (request[0] == 0x05)
                    return new byte[] { 0x15 };
                return request[0] == 0x01 ? CustomRu.Answer(Memory, request) : MainProtocol.Answer(Memory, request, streams);
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // the listener was stopped
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] request;
                while ((request = ReadRequest(stream)) != null)
                {
                    byte[] answer = Answer(request, true);
                    stream.Write(answer, 0, answer.Length);
                }
            }
            catch (Exception)
            {
                // the connection was closed, by the peer or by Stop
            }
            client.Close();
            lock (clients)
                clients.Remove(client);
        }

        /// <summary>Reads up to the end of the next request, skipping bytes that start none; null at the end.</summary>
        static byte[] ReadRequest(Stream s)
        {
            int first;
            while ((first = s.ReadByte()) >= 0)
            {
                var request = new List<byte> { (byte)first };
                if (first == 0x05)
                    return request.ToArray();
                if (first == 0x11)
                {
                    int b;
                    while ((b = s.ReadByte()) >= 0)
                    {
                        request.Add((byte)b);
                        if (b == 0x1F)
                            return request.ToArray();
                    }
                    return null;
                }
                if (first == 0x01)
                {
                    // Two length bytes (little-endian), then command, data and checksum: length + 1 bytes.
                    for (int i = 0, count = 2; i < count; i++)
                    {
                        int b = s.ReadByte();
                        if (b < 0)
                            return null;
                        request.Add((byte)b);
                        if (i == 1)
                            count += (request[1] | request[2] << 8) + 1;
                    }
                    return request.ToArray();
                }
            }
            return null;
        }
    }
}
