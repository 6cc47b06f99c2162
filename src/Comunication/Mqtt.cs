/*
 * Exchanges request and reply byte messages with a device through an MQTT broker, using the M2Mqtt
 * client. Connect subscribes to a reply topic built from user and password. WriteData prefixes
 * each payload with the 32-character client id, publishes it on the command topic and resets the
 * shared list of received chunks. The receive handler keeps replies whose first 32 bytes equal the
 * client id and appends the rest to that list under a lock. The read methods then poll the list
 * every 10 ms until a reply is complete or a timeout passes, and clear the stored last request.
 */
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace TalbeVex.SelvoMex.Comunication
{
    [System.Reflection.Obfuscation(Feature = "preserve-name-binding")]
    class Mqtt
    {
        private const int MINIMUM_TIMEOUT = 8000;

        private int _port = 9100;
        private string _userName = string.Empty;
        private string _passWord = string.Empty;
        /// <summary>
        /// Command topic for WriteData and reply topic for Connect's subscription, both "printer/"
        /// + user + password + suffix: user "ab" with password "cd" gives "printer/abcd/cmd" and
        /// "printer/abcd/res".
        /// </summary>
        private string _topicBase = string.Empty;
        private string _topicRecived = string.Empty;
        /// <summary>
        /// Fixed 32-character id that is sent to the broker, prefixed to every outgoing payload and
        /// matched against the first 32 bytes of each incoming one.
        /// </summary>
        private string _clientId = string.Empty;
        private string _brokerUrl = string.Empty;
        /// <summary>
        /// Reply chunks for the current request, in arrival order; WriteData replaces the list and
        /// the receive thread appends to it, so both go through _readedDataLock.
        /// </summary>
        private List<byte[]> _readedData;
        /// <summary>
        /// Last published payload, id prefix included; Connect resends it after a reconnect, and a
        /// completed read sets it back to null.
        /// </summary>
        private byte[] _lastSent;
        private readonly object _readedDataLock = new object();
        private readonly object portStatusChangedEventLock = new object();
        private PortStatusEventHandler portStatusChangedEvent;

        private MqttClient clientSocket;
        private NetworkStream netStream;


        internal Mqtt()
        {
            // "_rxconfigur" is 11 characters and a GUID string is 36, so Substring(0, 32) keeps
            // the prefix and the first 21 GUID characters; all are ASCII, so the id is exactly 32
            // UTF-8 bytes, as the handler's fixed split needs.
            _clientId = ("_rxconfigur" + Guid.NewGuid().ToString()).Substring(0, 32);
        }

        /// <summary>
        /// Builds the same topics as Connect(string, string, string) but does not connect.
        /// </summary>
        internal Mqtt(string brokerurl, string user, string pass) : this()
        {
            _userName = user;
            _passWord = pass;
            _brokerUrl = brokerurl;
            _topicBase = "printer/" + _userName + _passWord + "/cmd";
            _topicRecived = "printer/" + _userName + _passWord + "/res";
        }


        public bool Connected { get { return clientSocket != null && clientSocket.IsConnected; } }


        /// <summary>
        /// Adding and removing take the same lock the raiser uses to read the delegate, so handlers
        /// can subscribe from any thread.
        /// </summary>
        internal event PortStatusEventHandler PortStatusChangedEvent
        {
            add { lock (portStatusChangedEventLock) { portStatusChangedEvent += value; } }
            remove { lock (portStatusChangedEventLock) { portStatusChangedEvent -= value; } }
        }
        /// <summary>
        /// The delegate is copied under the lock and invoked outside it, so handlers run without
        /// the lock held and an unsubscribe between the null check and the call cannot null it.
        /// </summary>
        protected virtual void OnPortStatusChangedEvent(PortStatusEventArgs e)
        {
            PortStatusEventHandler handler;

            lock (portStatusChangedEventLock)
            {
                handler = portStatusChangedEvent;
            }

            if (handler != null)
            {
                handler(this, e);
            }
        }


        internal int Port { get { return _port; } set { _port = value; } }
        internal string Username { get { return _userName; } set { _userName = value; } }
        internal string Password { get { return _passWord; } set { _passWord = value; } }
        /// <summary>
        /// Setting Topic changes only the command topic; the reply topic subscribed in Connect
        /// keeps its derived value.
        /// </summary>
        internal string Topic { get { return _topicBase; } set { _topicBase = value; } }



        /// <summary>
        /// Resets credentials and both topics before connecting; if the client is already
        /// connected, Connect() returns true at once, so the new command topic is used for
        /// publishing while the subscription stays on the earlier reply topic.
        /// </summary>
        internal bool Connect(string brokerurl, string user, string pass)
        {
            _userName = user;
            _passWord = pass;
            _brokerUrl = brokerurl;
            _topicBase = "printer/" + _userName + _passWord + "/cmd";
            _topicRecived = "printer/" + _userName + _passWord + "/res";

            return Connect();
        }

        internal bool Connect()
        {
            // The environment label is only written to the log.
            string _mqttENV = (GlobalConst.MQTT_TestENV) ? "TEST" : "PROD";
            AppLog.LogMessageOnFile(string.Format("Mqtt.Connect Begin -> Environment : {0}", _mqttENV));
            bool ret = false;

            //Se già connesso esce
            if (clientSocket != null && clientSocket.IsConnected)
            {
                ret = true;
                AppLog.LogMessageOnFile("Mqtt.Connect End with result {0}", ret);
                return ret;
            }
            // Any failure below is logged and swallowed, so callers see only a false result.
            try
            {
                // A new client replaces any earlier one, and the handler is attached before
                // connecting so replies arriving right after the subscription are caught.
                clientSocket = new MqttClient(_brokerUrl);

                clientSocket.MqttMsgPublishReceived += client_MqttMsgPublishReceived;
                AppLog.LogMessageOnFile("Mqtt.Connect clientID: '{0}'", _clientId);
                // The return code from the broker is only logged; success is decided by
                // IsConnected below.
                var arrived = clientSocket.Connect(_clientId, _userName, _passWord); // this will be the clientId.
                AppLog.LogMessageOnFile("clientSocket Connect result: '{0}'", arrived);
                // QoS level 2 (exactly once) for the reply topic; the returned value is the
                // subscribe message id, logged only.
                ushort t = clientSocket.Subscribe(new string[] { _topicRecived }, new byte[] { 2 });
                AppLog.LogMessageOnFile("clientSocket Subscribe result: '{0}'", t);
                // A pending request is resent after a reconnect and its reply awaited, which can
                // block for up to ReadData's 20000 ms; the chunks collected stay in _readedData,
                // so a caller's later read sees them too.
                if (_lastSent != null)
                {
                    this.WriteData(_lastSent);
                    this.ReadData();
                }
                ret = clientSocket.IsConnected;
                if (ret)
                {
                    // The Opened event is raised only when the client reports itself connected.
                    OnPortStatusChangedEvent(new PortStatusEventArgs(PortStatusEventArgs.StatusType.Opened));
                }
            }
            catch (ArgumentNullException ane)
            {
                AppLog.LogMessageOnFile(ane);
            }
            catch (ArgumentOutOfRangeException aore)
            {
                AppLog.LogMessageOnFile(aore);
            }
            catch (SocketException se)
            {
                AppLog.LogMessageOnFile(se);
            }
            catch (ObjectDisposedException ode)
            {
                AppLog.LogMessageOnFile(ode);
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("Mqtt.Connect End with result {0}", ret);
            return ret;
        }

        /// <summary>
        /// Runs on the M2Mqtt receive thread. Whatever the names say, id holds the bytes after the
        /// first 32 and message holds the first 32; a 40-byte payload gives an 8-byte body.
        /// Payloads whose prefix is another client's id are dropped.
        /// </summary>
        internal void client_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e)
        {
            byte[] id = e.Message.Skip(32).Take(e.Message.Length - 32).ToArray<byte>();
            byte[] message = e.Message.Skip(0).Take(32).ToArray<byte>();
            AppLog.LogMessageOnFile("Mqtt.Arrived '{0}'", Encoding.UTF8.GetString(id));

            if (Encoding.UTF8.GetString(message).Equals(_clientId))
            {
                lock (_readedDataLock) { _readedData.Add(id); }
            }
        }

        /// <summary>
        /// Returns the first index where pattern occurs in src, or -1. Each start position is
        /// checked on the first byte, then from the last pattern byte back to index 1; for src
        /// {5,1,2,3} and pattern {1,2,3}, i = 1 matches src[3] and src[2] and returns 1.
        /// </summary>
        internal int Search(byte[] src, byte[] pattern)
        {
            int maxFirstCharSlot = src.Length - pattern.Length + 1;
            for (int i = 0; i < maxFirstCharSlot; i++)
            {
                if (src[i] != pattern[0]) // compare only first byte
                    continue;

                // found a match on first byte, now try to match rest of the pattern
                for (int i2 = pattern.Length - 1; i2 >= 1; i2--)
                {
                    if (src[i + i2] != pattern[i2]) break;
                    if (i2 == 1) return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// The Closed event is raised whether or not the client was still connected; if Connect
        /// never ran, clientSocket is null, the exception is logged and false is returned without
        /// an event.
        /// </summary>
        internal bool CloseConnection()
        {
            bool ret = false;
            AppLog.LogMessageOnFile("Mqtt.CloseConnection Begin");
            try
            {
                if (clientSocket.IsConnected)
                {
                    clientSocket.Disconnect();
                }
                ret = true;
                OnPortStatusChangedEvent(new PortStatusEventArgs(PortStatusEventArgs.StatusType.Closed));
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("Mqtt.CloseConnection End with result {0}", ret);
            return ret;
        }

        internal bool WriteData(Byte[] msg)
        {
            if (msg != null)
            {
                AppLog.LogMessageOnFile("Mqtt.WriteData Begin with data '{0}'", Encoding.UTF8.GetString(msg));
                string dataWrote = string.Empty;
                for (int j = 0; j < msg.Length; j++)
                {
                    // Hex dump for the log: bytes 0x41, 0x0A become "[41][0A]".
                    dataWrote += string.Format("[{0:X2}]", msg[j]);
                }
                AppLog.LogMessageOnFile("Mqtt.WriteData Begin with data {0}", dataWrote);
            }
            else
            {
                AppLog.LogMessageOnFile("Mqtt.WriteData Begin with null data");
            }

            bool ret = false;
            if (!Connected) this.Connect();
            try
            {

                // A fresh list is set before publishing, so chunks of an earlier reply are not
                // merged into this one and a fast reply is not wiped after it lands.
                lock (_readedDataLock) { _readedData = new List<byte[]>(); }
                byte[] idClient = Encoding.UTF8.GetBytes(this._clientId);
                // A payload that already holds the client id, as _lastSent does when Connect
                // resends it, is sent unchanged; otherwise the id is prepended, so a 5-byte
                // message becomes 37 bytes. A null msg fails here inside the try, and the method
                // returns false.
                var index = this.Search(msg, idClient);
                byte[] msgId = msg;
                if (index < 0)
                {
                    msgId = new byte[idClient.Length + msg.Length];
                    System.Buffer.BlockCopy(idClient, 0, msgId, 0, idClient.Length);
                    System.Buffer.BlockCopy(msg, 0, msgId, idClient.Length, msg.Length);
                }
                _lastSent = msgId;
                // QoS 0 (at most once) with the retain flag set, so the broker keeps this payload
                // as the topic's retained message.
                clientSocket.Publish(_topicBase, msgId, 0, true); // Publish a message
                ret = true;
            }
            catch (ArgumentNullException ane)
            {
                AppLog.LogMessageOnFile(ane);
            }
            catch (ArgumentOutOfRangeException aore)
            {
                AppLog.LogMessageOnFile(aore);
            }
            catch (System.IO.IOException ioe)
            {
                AppLog.LogMessageOnFile(ioe);
            }
            catch (ObjectDisposedException ode)
            {
                AppLog.LogMessageOnFile(ode);
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("Mqtt.WriteData End with result {0}", ret);
            return ret;
        }

        /// <summary>
        /// Polls for up to 20000 ms and re-merges all chunks on each pass; it ends when the last
        /// merged byte equals GlobalConst.UNIT_SEPARATOR. On timeout it returns the last merge,
        /// possibly incomplete, or null if nothing arrived.
        /// </summary>
        internal byte[] ReadReportData()
        {
            AppLog.LogMessageOnFile("Mqtt.ReadReportData Begin");
            if (!Connected) this.Connect();
            int _reportTimeout = 20000;
            bool fineLettura = false;
            DateTime t = DateTime.Now;

            byte[] res = null;
            //Attendo la risposta
            while (!fineLettura && DateTime.Now.Subtract(t).TotalMilliseconds < _reportTimeout)
            {
                if (_readedData != null && _readedData.Count > 0)
                {
                    res = this.MergeListArrived();
                    AppLog.LogMessageOnFile("Mqtt.ReadReportData End PRECUT with result '{0}'", Encoding.UTF8.GetString(res));
                    if (res[res.Length - 1] == GlobalConst.UNIT_SEPARATOR)
                    {
                        fineLettura = true;
                        // Clearing _lastSent keeps a later reconnect from resending a request that
                        // has been answered.
                        _lastSent = null;
                    }
                }
                else
                {
                    // A reconnect here also resends _lastSent through Connect, which resets
                    // _readedData.
                    if (!Connected) this.Connect();
                    Thread.Sleep(10);
                }

            }

            if (res == null)
            {
                AppLog.LogMessageOnFile("Mqtt.ReadData NULLO");
            }
            AppLog.LogMessageOnFile("Mqtt.ReadReportData End with result '{0}'", res == null ? string.Empty : Encoding.UTF8.GetString(res));
            return res;
        }

        /// <summary>
        /// Copies the chunk list under the lock, then concatenates the copy in order: chunks of 3
        /// and 4 bytes give 7 bytes, and an empty list gives an empty array.
        /// </summary>
        internal byte[] MergeListArrived()
        {
            byte[] ret = new byte[0];
            byte[][] chunks;
            lock (_readedDataLock) { chunks = _readedData.ToArray(); }
            foreach (var data in chunks)
            {
                var combinedBytes = new byte[ret.Length + data.Length];
                System.Buffer.BlockCopy(ret, 0, combinedBytes, 0, ret.Length);
                System.Buffer.BlockCopy(data, 0, combinedBytes, ret.Length, data.Length);
                ret = combinedBytes;
            }
            return ret;
        }
        /// <summary>
        /// Same loop, terminator and timeout rules as ReadReportData.
        /// </summary>
        internal byte[] ReadData()
        {
            AppLog.LogMessageOnFile("Mqtt.ReadData Begin");
            if (!Connected) this.Connect();
            int readtimeout = 20000;
            bool fineLettura = false;
            DateTime t = DateTime.Now;

            byte[] res = null;
            //Attendo la risposta
            while (!fineLettura && DateTime.Now.Subtract(t).TotalMilliseconds < readtimeout)
            {
                if (_readedData != null && _readedData.Count > 0)
                {
                    res = this.MergeListArrived();
                    AppLog.LogMessageOnFile("Mqtt.ReadData End PRECUT with result '{0}'", Encoding.UTF8.GetString(res));
                    if (res[res.Length - 1] == GlobalConst.UNIT_SEPARATOR)
                    {
                        fineLettura = true;
                        _lastSent = null;
                    }
                }
                else
                {
                    if (!Connected) this.Connect();
                    Thread.Sleep(10);
                }

            }

            if (res == null)
            {
                AppLog.LogMessageOnFile("Mqtt.ReadData NULLO");
            }
            AppLog.LogMessageOnFile("Mqtt.ReadData End with result '{0}'", res == null ? string.Empty : Encoding.UTF8.GetString(res));
            return res;
        }


        /// <summary>
        /// Reads one framed reply byte by byte from the merged chunks, all three phases sharing one
        /// deadline from the start: it skips to the first ACK or NACK (NACK throws), then skips to
        /// a byte of value 1, then reads a two-byte length and the body. Skipped bytes are not
        /// returned; the result is the ACK, the 1, the length bytes and the body.
        /// </summary>
        internal byte[] ReadCustomRUData()
        {
            AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData Begin");
            if (!Connected) this.Connect();
            List<byte> mybuf = new List<byte> { };
            int readtimeout = GlobalConst.ReadingCustomRUTimeout;
            //Attendo la risposta
            //Header
            bool headerreaded = false;
            bool ackReceived = false;
            bool nakReceived = false;

            // The reply comes in the MQTT messages that arrive after WriteData; it is read from them
            // one byte at a time.
            byte[] arrived = new byte[0];
            int readIndex = 0;
            // Each call re-merges the whole list into arrived; readIndex is a position in that
            // merged stream across all phases, which works because chunks are only appended while
            // the list is not replaced.
            Func<bool> dataAvailable = () => _readedData != null && (arrived = MergeListArrived()).Length > readIndex;
            Func<byte> readByte = () => arrived[readIndex++];

            DateTime t = DateTime.Now;
            while (!ackReceived && !nakReceived && DateTime.Now.Subtract(t).TotalMilliseconds < readtimeout)
            {
                if (dataAvailable())
                {
                    byte b = readByte();
                    if (b == GlobalConst.ACK)
                    {
                        ackReceived = true;
                    }
                    else if (b == GlobalConst.NACK)
                    {
                        nakReceived = true;
                    }
                    if (ackReceived | nakReceived)
                    {
                        //Header ricevuto
                        mybuf.Add(b);
                    }
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            //Checkaggio
            if (mybuf.Count < 1)
            {
                throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHeaderRS232"));
            }
            if (mybuf[0] == GlobalConst.NACK)
            {
                throw new Exception(Re6Cache.Current.GetTextElement("NackReceived"));
            }
            else
            {
                //Body Prologo
                while (!headerreaded && DateTime.Now.Subtract(t).TotalMilliseconds < readtimeout)
                {
                    if (dataAvailable())
                    {
                        byte b = readByte();
                        if (b == 1)
                        {
                            headerreaded = true;
                            mybuf.Add(b);
                        }
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }

                // cpointer starts at -2, so the first two bytes read (cpointer -1 and 0) form the
                // length, decoded by BitConverter in the machine's byte order, plus one. The loop
                // then reads until cpointer reaches bodyLength: on a little-endian machine, bytes
                // 03 00 give bodyLength 4 and four more bytes follow. If the header phase used up
                // the deadline, this loop does not run and the timeout below is thrown.
                int bodyLength = -2;
                int cpointer = -2;
                List<byte> bl = new List<byte>();
                bool readed = false;

                while (!readed && DateTime.Now.Subtract(t).TotalMilliseconds < readtimeout)
                {

                    if (dataAvailable())
                    {
                        cpointer++;
                        byte b = readByte();
                        mybuf.Add(b);
                        //la prima volta in cui -2 == -1 oppure la prima volta (e mi fermo) in cui 0 == 0
                        //2 byte dopo la lettura di 1 
                        if (cpointer == -1 || cpointer == 0)
                        {
                            bl.Add(b);
                        }

                        //calcolo body length
                        if (cpointer == 0)
                        {
                            bodyLength = BitConverter.ToInt16(bl.ToArray(), 0) + 1;
                        }
                        //exit
                        if (cpointer == bodyLength)
                        {
                            readed = true;
                            _lastSent = null;
                        }
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }

                }
                // Hex dump of everything kept so far, used for both the timeout log and the
                // success log.
                string appoggio = string.Empty;
                for (int j = 0; j < mybuf.Count; j++)
                {
                    appoggio += string.Format("[{0:X2}]", mybuf[j]);
                }
                // A frame that did not complete in time is logged as far as it got, then a timeout
                // is thrown.
                if (readed == false)
                {
                    AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result {0}", appoggio);
                    throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHFooterRS232"));
                }

                AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result '{0}'", Encoding.UTF8.GetString(mybuf.ToArray<byte>()));
                AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result {0}", appoggio);
            }
            return mybuf.ToArray<byte>();

        }
    }
}
