/*
 * Talks to a device over TCP by pinging the configured address, opening a TcpClient and keeping
 * its NetworkStream for writing messages and reading framed replies. Callers set the address and
 * port through the constructor, the properties or Connect(address, port). WriteData and each read
 * method reconnect on their own when Connected is false, so a caller can skip an explicit Connect.
 * The read methods poll the shared stream one byte at a time with 10 ms sleeps, first waiting for
 * a start marker and then collecting until an end condition, with every deadline measured from the
 * same start time. Connect, CloseConnection and WriteData log failures and return false, while the
 * read methods throw.
 */
namespace TalbeVex.SelvoMex.Comunication
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Linq;
    using System.Text;

    using TalbeVex.SelvoMex.Log;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    [System.Reflection.Obfuscation(Feature = "preserve-name-binding")]
    internal class ComEthernet
    {
        private const int MINIMUM_TIMEOUT = 8000;

        /// <summary>
        /// Stays at 9100 unless the two-argument constructor, the Port setter or Connect(address,
        /// port) replaces it.
        /// </summary>
        private int _port = 9100;

        private string _ipAdress = String.Empty;

        /// <summary>
        /// Represents the TCP connection to the device and its stream
        /// </summary>
        TcpClient clientSocket = null;
        /// <summary>
        /// Taken from clientSocket after a successful connect. Every read and write goes through
        /// it, so it is null until Connect succeeds at least once.
        /// </summary>
        NetworkStream netStream = null;
        public bool Connected
        {
            get
            {
                // Reports false before the first Connect instead of throwing, so WriteData and the
                // read methods can test it to decide whether to reconnect.
                return clientSocket == null ? false : clientSocket.Connected;
            }
        }

        /// <summary>
        /// Gets the port value being used with the ethernet
        /// </summary>
        internal int Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        internal string Adress
        {
            get
            {
                return _ipAdress;
            }
            set
            {
                _ipAdress = value;
            }
        }

        /// <summary>
        /// Port status changed event.
        /// </summary>
        internal event PortStatusEventHandler PortStatusChangedEvent
        {
            add
            {
                // Add and remove take the same lock that OnPortStatusChangedEvent uses when it
                // reads the delegate, so subscriptions changed from other threads don't race with
                // raising the event.
                lock (portStatusChangedEventLock)
                {
                    this.portStatusChangedEvent += value;
                }
            }
            remove
            {
                lock (portStatusChangedEventLock)
                {
                    this.portStatusChangedEvent -= value;
                }
            }
        }

        /// <summary>
        /// Handles port status event adding and removing
        /// </summary>
        private readonly object portStatusChangedEventLock = new object();

        /// <summary>
        /// Occurs each time the connection status changes
        /// </summary>
        private PortStatusEventHandler portStatusChangedEvent;

        #region "Constructors"
        /// <summary>
        /// Ethernet Communication class constructor
        /// </summary>
        internal ComEthernet(string adress, int port)
            : this()
        {
            this._port = port;
            this._ipAdress = adress;
        }

        /// <summary>
        /// Base constructor
        /// </summary>
        internal ComEthernet()
        {

        }

        /// <summary>
        /// Port Status Changed event handler
        /// </summary>
        /// <param name="e">Port status event argument</param>
        protected virtual void OnPortStatusChangedEvent(PortStatusEventArgs e)
        {
            PortStatusEventHandler portStatusChanged;
            // Copies the delegate under the lock and invokes the copy outside it. Handlers
            // therefore run without the lock held, and a handler removed at the same moment can't
            // leave a null reference to be called.
            lock (portStatusChangedEventLock)
            {
                portStatusChanged = this.portStatusChangedEvent;
            }

            if (portStatusChanged != null)
            {
                portStatusChanged(this, e);
            }
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Opens the port to be used with the system and is checked for availibility
        /// </summary>
        /// <param name="adress">Adress where the device are allocated</param>
        /// <param name="port">Port used</param>
        /// <returns>True = Conn ok, False = Conn fail</returns>
        internal bool Connect(string adress, int port)
        {
            this._ipAdress = adress;
            this._port = port;
            // The address and port are stored before connecting, so later automatic reconnects
            // from WriteData and the read methods reuse them.
            return this.Connect();
        }

        /// <summary>
        /// Opens the port to be used with the system and is checked for availibility
        /// </summary>
        /// <returns>True = Conn OK, False = Conn FAIL</returns>
        internal bool Connect()
        {
            AppLog.LogMessageOnFile("ComEthernet.Connect Begin");

            bool result = false;
            // Every call creates a new TcpClient and stores it in clientSocket, replacing the
            // previous one.
            this.clientSocket = new TcpClient();
            if (clientSocket.Connected)
            {
                result = true;
                AppLog.LogMessageOnFile("ComEthernet.Connect End with result {0}", result);
                return result;
            }

            try
            {
                // A string that isn't a valid IP address throws here and ends in the general
                // catch, so Connect returns false instead of throwing.
                IPAddress iPAddress = IPAddress.Parse(_ipAdress);
                
                Ping ping = new Ping();
                // The host must answer a ping before the TCP connect is tried. A failed ping ends
                // with false, with no exception and no status event.
                if (ping.Send(iPAddress).Status == IPStatus.Success)
                {
                  clientSocket.Connect(iPAddress, _port);
                  netStream = clientSocket.GetStream();
                  result = true;
                  // Opened is raised only after both the TCP connect and GetStream have succeeded.
                  OnPortStatusChangedEvent(new PortStatusEventArgs(PortStatusEventArgs.StatusType.Opened));
                }
            }
            catch (ArgumentNullException anex)
            {
                AppLog.LogMessageOnFile(anex);
            }
            catch (ArgumentOutOfRangeException arex)
            {
                AppLog.LogMessageOnFile(arex);
            }
            catch (SocketException socketEx)
            {
                AppLog.LogMessageOnFile(socketEx);
            }
            catch (ObjectDisposedException odex)
            {
                AppLog.LogMessageOnFile(odex);
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile(ex);
            }

            AppLog.LogMessageOnFile("ComEthernet.Connect End with result {0}", result);
            return result;
        }

        internal bool CloseConnection()
        {
            bool result = false;

            AppLog.LogMessageOnFile("ComEthernet.CloseConnection Begin");

            try
            {
                // Close runs only when the socket reports connected, but the Closed event is
                // raised and true is returned either way. Calling this before any Connect throws
                // on the null client, and that exception is logged and gives false.
                if (clientSocket.Connected)
                {
                    clientSocket.Close();
                }
                result = true;
                OnPortStatusChangedEvent(new PortStatusEventArgs(PortStatusEventArgs.StatusType.Closed));
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile(ex);
            }

            AppLog.LogMessageOnFile("ComEthernet.CloseConnection End with result {0}", result);
            return result;
        }

        /// <summary>
        /// This method writes the data through the communication port 
        /// </summary>
        /// <param name="msg">Message to be sended</param>
        internal bool WriteData(byte[] msg)
        {
            bool result = false;

            if (msg != null)
            {
                // The payload is logged twice: once decoded as UTF-8 text and once as bracketed
                // hex.
                AppLog.LogMessageOnFile("ComEthernet.WriteData Begin with data '{0}'", Encoding.UTF8.GetString(msg));
                string hexData = string.Empty;
                for (int i = 0; i < msg.Length; i++)
                {
                    // Each byte becomes two uppercase hex digits in brackets. For example, bytes
                    // 0x02 and 0x41 give "[02][41]".
                    hexData += String.Format("[{0:X2}]", msg[i]);
                }

                AppLog.LogMessageOnFile("ComEthernet.WriteData Begin with data {0}", hexData);
            }
            else
            {
                AppLog.LogMessageOnFile("ComEthernet.WriteData Begin with null data");
            }

            result = false;
            
                // The result of Connect isn't checked here. If the connect fails, the stream
                // access below throws, the exception is logged, and the method returns false.
                if(!Connected)
                {
                    Connect();
                }
            // Envio dos dados
            try
            {
                // Bytes already waiting in the stream are read and discarded before the write, so
                // leftovers from earlier exchanges are not returned by the next read.
                while (netStream.DataAvailable)
                {
                    netStream.ReadByte();
                }
                    // A null msg also reaches this point and throws. The exception is caught and
                    // logged, and the method returns false.
                    netStream.Write(msg, 0, msg.Length);
                result = true;
            }
            catch (ArgumentNullException anex)
            {
                AppLog.LogMessageOnFile(anex);
            }
            catch (ArgumentOutOfRangeException arex)
            {
                AppLog.LogMessageOnFile(arex);
            }
            catch (System.IO.IOException exio)
            {
                AppLog.LogMessageOnFile(exio);
            }
            catch (ObjectDisposedException odex)
            {
                AppLog.LogMessageOnFile(odex);
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("ComEthernet.WriteData End with result {0}", result);
            return result;
        }

        /// <summary>
        /// This method reads the report data from the communication port 
        /// </summary>
        /// <returns>Message Readed</returns>
        internal byte[] ReadReportData()
        {
            AppLog.LogMessageOnFile("ComEthernet.ReadReportData Begin");

            // Every read reconnects when it is not connected. If that fails, a timeout is thrown
            // at once.
            if(!Connected)
            {
                if (!Connect())
                {
                    throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHeaderEth"));
                }
            }

            List<byte> data = new List<byte>();

            // Both limits are measured from the same timeoutTime. This means timeoutReport bounds
            // the whole call, including the header wait, and not only the body.
            int timeout = GlobalConst.ReadingTimeout;
            int timeoutReport = GlobalConst.ReadingReportTimeout;
            bool headerReceived = false;
            bool footerReceived = false;
            DateTime timeoutTime = DateTime.Now;
            
            string hexOutput = String.Empty;

            // Any first byte counts as the header, and the loop stops as soon as a single byte has
            // been read.
            while (!headerReceived && DateTime.Now.Subtract(timeoutTime).TotalMilliseconds < timeout)
            {
                if (this.netStream.DataAvailable)
            {
                    data.Add(Convert.ToByte(this.netStream.ReadByte()));
                        headerReceived = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }

            // An empty buffer here means nothing arrived before ReadingTimeout elapsed.
            if (data.Count < 1)
            {
                throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHeaderEth"));
            }

            hexOutput = string.Empty;
            // Collects bytes up to and including the first 0x04 byte, which stops the loop. Bytes
            // after it stay in the stream for the next call.
            while (!footerReceived && DateTime.Now.Subtract(timeoutTime).TotalMilliseconds < timeoutReport)
            {
                if (this.netStream.DataAvailable)
            {
                byte newByte = Convert.ToByte(this.netStream.ReadByte());
                    data.Add(newByte);

                    if (newByte == 0x04)
                    {
                        footerReceived = true;
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }

            for (int i = 0; i < data.Count; i++)
            {
                hexOutput += String.Format("[{0:X2}]", data[i]);
            }

            // On timeout the partial reply is logged as hex before the exception is thrown, so the
            // log shows how much of the reply arrived.
            if (!footerReceived)
            {
                AppLog.LogMessageOnFile("ComEthernet.ReadReportData End with result {0}", hexOutput);
                throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHFooterEth"));
            }

            AppLog.LogMessageOnFile("ComEthernet.ReadReportData End with result '{0}'", Encoding.UTF8.GetString(data.ToArray()));
            AppLog.LogMessageOnFile("ComEthernet.ReadReportData End with result {0}", hexOutput);
            return data.ToArray();
        }

        /// <summary>
        /// This method reads the data from the communication port 
        /// </summary>
        /// <returns>Message Readed</returns>
        internal byte[] ReadData()
        {
            AppLog.LogMessageOnFile("ComEthernet.ReadData Begin");

            if(!Connected)
            {
                if (!Connect())
                {
                    throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHeaderEth"));
                }
            }

            List<byte> data = new List<byte>();

            int timeout = GlobalConst.ReadingTimeout;
            bool headerReceived = false;
            bool footerReceived = false;
            DateTime timeoutTime = DateTime.Now;

            string hexOutput = String.Empty;

            // Each byte is appended and the buffer is searched for the three-byte start sequence.
            // A non-negative index is taken as the position where the sequence starts, and the
            // bytes before it are removed.
            while (!headerReceived && DateTime.Now.Subtract(timeoutTime).TotalMilliseconds < timeout)
            {
                if (this.netStream.DataAvailable)
                {
                    data.Add(Convert.ToByte(this.netStream.ReadByte()));
                    int index = data.SubListIndex(0, new List<byte>() { 0x11, 0x11, 0x12 });
                    if (index > -1)
                {
                    headerReceived = true;
                        data.RemoveRange(0, index);
                }
            }
            else
            {
                    System.Threading.Thread.Sleep(10);
                }
            }

            // Fewer than three bytes means the start sequence was not found before the timeout.
            if (data.Count < 3)
            {
                throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHeaderEth"));
            }

            hexOutput = string.Empty;
            // Uses the same ReadingTimeout and start time as the header loop, so header and body
            // share one time budget. The UNIT_SEPARATOR byte ends the reply and is kept as its
            // last byte.
            while (!footerReceived && DateTime.Now.Subtract(timeoutTime).TotalMilliseconds < timeout)
            {
                if (this.netStream.DataAvailable)
            {
                byte newByte = Convert.ToByte(this.netStream.ReadByte());
                    data.Add(newByte);

                    if (newByte == GlobalConst.UNIT_SEPARATOR)
                {
                        footerReceived = true;
                }
            }
            else
            {
                    System.Threading.Thread.Sleep(10);
                }
            }

            for (int i = 0; i < data.Count; i++)
            {
                hexOutput += String.Format("[{0:X2}]", data[i]);
            }

            if (!footerReceived)
            {
                AppLog.LogMessageOnFile("ComEthernet.ReadData End with result {0}", hexOutput);
                throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHFooterEth"));
            }

            AppLog.LogMessageOnFile("ComEthernet.ReadData End with result '{0}'", Encoding.UTF8.GetString(data.ToArray()));
            AppLog.LogMessageOnFile("ComEthernet.ReadReportData End with result {0}", hexOutput);
            return data.ToArray();
        }

        /// <summary>
        /// This method reads the data from the communication port 
        /// </summary>
        /// <returns>Message Readed</returns>
        internal byte[] ReadCustomRUData()
        {
            AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData Begin");

            // As in the other read methods, a failed reconnect is reported at once as a
            // TimeoutException.
            if(!Connected)
            {
                if (!Connect())
                {
                    throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHeaderRS232"));
                }
            }

            List<byte> data = new List<byte>();

          // One ReadingCustomRUTimeout, measured from timeoutTime, covers all three phases: the
          // acknowledgement, the start byte and the length-counted body.
          int timeout = GlobalConst.ReadingCustomRUTimeout;
          bool ackARReceived = false;
          bool headerReceived = false;
          bool footerReceived = false;
          bool nakReceived = false;
          DateTime timeoutTime = DateTime.Now;

            string hexOutput = String.Empty;

            // Bytes other than ACK or NACK are skipped. Only the first ACK or NACK is kept, so
            // data[0] records which one arrived.
            while (!ackARReceived && !nakReceived && DateTime.Now.Subtract(timeoutTime).TotalMilliseconds < timeout)
          {
                if (this.netStream.DataAvailable)
            {
              byte newByte = Convert.ToByte(this.netStream.ReadByte());
                    if (newByte == GlobalConst.ACK)
            {
                        ackARReceived = true;
                    }
                    else if (newByte == GlobalConst.NACK)
                    {
                        nakReceived = true;
                    }

                    if (ackARReceived | nakReceived)
                    {
                        data.Add(newByte);
                    }
                }
                else
            {
              System.Threading.Thread.Sleep(10);
            }
          }

          if (data.Count < 1)
          {
            throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHeaderRS232"));
          }
          // A NACK ends the read with a general Exception rather than a TimeoutException, which
          // callers can tell apart from a missing reply.
          if (data[0] == GlobalConst.NACK)
          {
            throw new Exception(Multilang.Re6Cache.Current.GetTextElement("NackReceived"));
          }

            hexOutput = string.Empty;
            // Bytes before the 0x01 start byte are dropped, and the start byte is appended after
            // the acknowledgement byte.
            while (!headerReceived && DateTime.Now.Subtract(timeoutTime).TotalMilliseconds < timeout)
          {
                if (this.netStream.DataAvailable)
            {
              byte newByte = Convert.ToByte(this.netStream.ReadByte());
                    if (newByte == 0x01)
            {
              headerReceived = true;
                        data.Add(newByte);
            }
          }
            else
            {
              System.Threading.Thread.Sleep(10);
            }
          }

          // counter starts at -2 so that the two bytes after the start byte get -1 and 0 and form
          // the length field. length stays -2 until then, a value counter has already passed.
          int length = -2;
          int counter = -2;
          List<byte> lentgthData = new List<byte>();

            while (!footerReceived && DateTime.Now.Subtract(timeoutTime).TotalMilliseconds < timeout)
            {
                if (this.netStream.DataAvailable)
                {
                    counter++;
                    byte newByte = Convert.ToByte(this.netStream.ReadByte());
                    data.Add(newByte);

                    if (counter == -1 || counter == 0)
                    {
                        lentgthData.Add(newByte);
                    }
                    if (counter == 0)
                    {
                        // BitConverter reads the two bytes in the machine's byte order, and one is
                        // added to the result. For example, on a little-endian machine the bytes
                        // 05 00 give 5 + 1 = 6, so reading stops when counter reaches 6, which is
                        // six bytes after the length field.
                        length = BitConverter.ToInt16(lentgthData.ToArray(), 0) + 1;
                    }

                    // counter counts bytes past the length field, so the byte at position length
                    // is the last one kept. Nothing after it is read from the stream.
                    if (counter == length)
                    {
                        footerReceived = true;
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }

            for (int i = 0; i < data.Count; i++)
            {
                hexOutput += String.Format("[{0:X2}]", data[i]);
            }

            // The partial data is logged as hex before the timeout is thrown, showing which phase
            // the reply reached.
            if (!footerReceived)
            {
                AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result {0}", hexOutput);
                throw new TimeoutException(Multilang.Re6Cache.Current.GetTextElement("TimeoutHFooterRS232"));
            }

            AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result '{0}'", Encoding.UTF8.GetString(data.ToArray()));
            AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result {0}", hexOutput);
            // The result holds the acknowledgement byte, the start byte, the two length bytes and
            // the body, in arrival order.
            return data.ToArray();
        }

        #endregion
    }

}
