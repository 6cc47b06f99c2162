/*
 * Wraps a SerialPort for a request/response device protocol: settings are kept in fields, applied
 * to the port by OpenPort, and then used by the write and read methods. WriteData and SendENQ
 * clear the input buffer before sending, so the read methods see only the reply that follows. Each
 * read method polls BytesToRead against a deadline measured from one start time and keeps the
 * bytes it collects. It throws TimeoutException when the framing bytes it expects do not arrive in
 * time. Each method that touches the port reopens it first if it is closed. The file also holds a
 * list-search extension used for header matching, and a holder for Ethernet address and port
 * defaults.
 */
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;

namespace TalbeVex.SelvoMex.Comunication {
    [Obfuscation(Feature = "preserve-name-binding")]
    internal class ComSerial {
        /// <summary>
        /// Created once in the constructor and reconfigured in place by OpenPort, so its settings
        /// are replaced on each open rather than the object being rebuilt.
        /// </summary>
        SerialPort comPort;
        /// <summary>
        /// Snapshot of the port names present when this instance was built; OpenPort refuses any
        /// name not in it, so a port attached later is not accepted until a new ComSerial is
        /// created.
        /// </summary>
        List<string> portNames;
        Parity _parity = Parity.None;
        Handshake _handshake = Handshake.None;
        bool _rts = false;
        bool _dtr = false;

        // Events
        public event PortStatusEventHandler PortStatusChangedEvent {
            // Subscribing and unsubscribing take the same lock that OnPortStatusChangedEvent uses
            // to read the delegate, so a change made on another thread is never lost.
            add {
                lock (portStatusChangedEventLock) { portStatusChangedEvent += value; }
            }
            remove {
                lock (portStatusChangedEventLock) { portStatusChangedEvent -= value; }
            }
        }
        protected virtual void OnPortStatusChangedEvent(PortStatusEventArgs e) {
            PortStatusEventHandler handler;

            // The delegate is copied under the lock and invoked outside it, so handlers never run
            // while holding the lock, and a concurrent remove cannot empty the field between the
            // null check and the call. In this class only ClosePort raises the event.
            lock (portStatusChangedEventLock) {
                handler = portStatusChangedEvent;
            }
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// Applied to comPort by OpenPort. The read loops call ReadByte only after BytesToRead is
        /// above zero, so their own deadlines come from GlobalConst rather than from these values.
        /// </summary>
        const int READ_TIMEOUT = 500;
        const int WRITE_TIMEOUT = 500;

        private readonly object portStatusChangedEventLock = new object();
        private PortStatusEventHandler portStatusChangedEvent;

        int _baudRate = 38400;
        StopBits _stopBits = StopBits.One;
        int _dataBits = 8;
        string _portName = string.Empty;
        public ComSerial() {
            comPort = new SerialPort();
            portNames = new List<string>(SerialPort.GetPortNames());
        }

        public bool IsOpened {
            get {
                return comPort != null && comPort.IsOpen;
            }
        }

        /// <summary>
        /// This setter and the others below only store the value; nothing reaches comPort until the
        /// next OpenPort call.
        /// </summary>
        public int BaudRate {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        public Parity Parity {
            get { return _parity; }
            set {
                _parity = value;
            }
        }

        public StopBits  StopBits {
            get { return _stopBits; }
            set {
                _stopBits = value;
            }
        }

        public int DataBits {
            get { return _dataBits; }
            set {
                _dataBits =value;
            }
        }

        public string PortName {
            get { return _portName; }
            set {
                _portName = value;
            }
        }

        public Handshake HandshakeProp {
            get { return _handshake; }
            set {
                _handshake = value;
            }
        }

        public bool Dtr {
            get { return _dtr; }
            set { _dtr = value; }
        }

        public bool Rts {
            get { return _rts; }
            set { _rts = value; }
        }

        /// <summary>
        /// Closes any open port, stores every setting so later parameterless reopens reuse them,
        /// then opens through OpenPort().
        /// </summary>
        internal bool OpenPort(int baudRate,
                               int dataBits,
                               StopBits stopBits,
                               Parity parity,
                               string portName,
                               Handshake handshake,
                               bool dtr,
                               bool rts) {
            if (comPort.IsOpen) {
                comPort.Close();
            }
            _baudRate = baudRate;
            _dataBits = dataBits;
            _stopBits = stopBits;
            _parity = parity;
            _portName = portName;
            _handshake = handshake;
            _dtr = dtr;
            _rts = rts;
            return OpenPort();
        }

        internal bool OpenPort() {
            AppLog.LogMessageOnFile("ComSerial.OpenPort Begin");
            bool isOpened = false;
            try {
                // Closing first lets the settings below be changed, since values such as PortName
                // cannot be set while the port is open.
                if (comPort.IsOpen) {
                    comPort.Close();
                }
                comPort.BaudRate = _baudRate;
                comPort.DataBits = _dataBits;
                comPort.StopBits = _stopBits;
                comPort.Parity = _parity;
                comPort.PortName = _portName;
                comPort.Handshake = _handshake;
                comPort.DtrEnable = _dtr;
                comPort.RtsEnable = _rts;

                comPort.ReadTimeout = READ_TIMEOUT;
                comPort.WriteTimeout = WRITE_TIMEOUT;
                // A name that is empty or was absent at construction returns false here, before
                // Open. This path skips the closing log line, and the port stays closed even if it
                // was open on entry.
                if (string.IsNullOrEmpty(comPort.PortName) || !portNames.Contains(comPort.PortName)) {
                    return false;
                }
                comPort.Open();
                isOpened = true;
            }
            catch (InvalidOperationException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (ArgumentOutOfRangeException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (ArgumentException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (IOException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (UnauthorizedAccessException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (Exception ex) {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("ComSerial.OpenPort End with result {0}", isOpened);
            return isOpened;
        }

        /// <summary>
        /// isClosed becomes true whether or not the port was open, and the Closed status is raised
        /// in both cases. If a handler throws, the exception is caught and logged, but the result
        /// stays true because it was set before the event.
        /// </summary>
        internal bool ClosePort() {
            AppLog.LogMessageOnFile("ComSerial.ClosePort Begin");
            bool isClosed = false;
            try {
                if (comPort.IsOpen) {
                    comPort.Close();
                }
                isClosed = true;
                OnPortStatusChangedEvent(new PortStatusEventArgs(PortStatusEventArgs.StatusType.Closed));
            }
            catch (Exception ex) {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("ComSerial.ClosePort End with result {0}", isClosed);
            return isClosed;
        }

        /// <summary>
        /// The payload is logged twice: once decoded as UTF-8 text, and once as hex, so bytes that
        /// cannot be printed stay visible. For example { 0x41, 0x0D } logs as "[41][0D]". A null
        /// msg skips the logging, then fails at msg.Length inside the try and returns false.
        /// </summary>
        internal bool WriteData(byte[] msg) {
            if (msg != null) {
                AppLog.LogMessageOnFile("ComSerial.WriteData Begin with data '{0}'", Encoding.UTF8.GetString(msg));
                string printableData = string.Empty;
                for (int i = 0; i < msg.Length; i++) {
                    printableData += string.Format("[{0:X2}]", msg[i]);
                }
                AppLog.LogMessageOnFile("ComSerial.WriteData Begin with data {0}", printableData);
            }
            else {
                AppLog.LogMessageOnFile("ComSerial.WriteData Begin with null data");
            }
            bool isWritten = false;
            // OpenPort's result is ignored. If the open fails, Write raises
            // InvalidOperationException on the closed port, which is caught below and yields
            // false.
            if (!comPort.IsOpen) {
                OpenPort();
            }
            try {
                // Stale input is dropped before sending, so whatever ReadData and the other
                // readers collect afterwards belongs to this message's reply.
                comPort.DiscardInBuffer();
                comPort.Write(msg, 0, msg.Length);
                isWritten = true;
            }
            catch (InvalidOperationException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (ArgumentNullException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (TimeoutException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (Exception ex) {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("ComSerial.WriteData End with result {0}", isWritten);
            return isWritten;
        }

        /// <summary>
        /// Sends the single byte 0x05 and returns true only if a byte equal to GlobalConst.NACK
        /// arrives within GlobalConst.ENQReadingTimeout milliseconds. Any other byte received is
        /// read and dropped. A failed write skips the wait and returns false.
        /// </summary>
        internal bool SendENQ() {
            AppLog.LogMessageOnFile("ComSerial.SendENQ Begin");
            bool resultWrite = false;
            bool nackDetected = false;
            byte[] msg = new byte[] { 0x05 };
            if (!comPort.IsOpen) {
                OpenPort();
            }
            try {
                comPort.DiscardInBuffer();
                comPort.Write(msg, 0, msg.Length);
                resultWrite = true;
            }
            catch (InvalidOperationException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (ArgumentNullException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (TimeoutException ex) {
                AppLog.LogMessageOnFile(ex);
            }
            catch (Exception ex) {
                AppLog.LogMessageOnFile(ex);
            }
            AppLog.LogMessageOnFile("ComSerial.SendENQ WriteData End with resultWrite {0}", resultWrite);
            if (resultWrite) {
                DateTime Tstart = DateTime.Now;
                int timeout = GlobalConst.ENQReadingTimeout;
                // The loop polls every 50 ms while nothing is waiting, and it ends either on the
                // NACK byte or when the elapsed time reaches the timeout.
                while (!nackDetected &&
                        DateTime.Now.Subtract(Tstart).TotalMilliseconds < timeout) {
                    if (comPort.BytesToRead > 0) {
                        if (Convert.ToByte(comPort.ReadByte()) == GlobalConst.NACK) {
                            nackDetected = true;
                        }
                    }
                    else {
                        Thread.Sleep(50);
                    }
                }
            }
            AppLog.LogMessageOnFile("ComSerial.SendENQ ReadData End with nackDetected {0}", nackDetected);
            return nackDetected;
        }

        /// <summary>
        /// Collects one reply framed by the header 0x11 0x11 0x12 and ending at
        /// GlobalConst.UNIT_SEPARATOR. The returned array starts at the header and includes the
        /// terminator.
        /// </summary>
        internal byte[] ReadData() {
            AppLog.LogMessageOnFile("ComSerial.ReadData Begin");
            if (!comPort.IsOpen) {
                OpenPort();
            }
            List<byte> buffer = new List<byte>();
            int timeout = GlobalConst.ReadingTimeout;
            bool footerRead = false;
            bool headerRead = false;
            DateTime Tstart = DateTime.Now;
            string printableData = string.Empty;

            // Each byte is appended, and the whole buffer is searched again for the header. For
            // example, receiving AA 11 11 12 gives offset 1, and RemoveRange(0, 1) leaves the
            // buffer starting at 11 11 12.
            while (!headerRead &&
                    DateTime.Now.Subtract(Tstart).TotalMilliseconds < timeout) {
                if (comPort.BytesToRead > 0) {
                    buffer.Add(Convert.ToByte(comPort.ReadByte()));
                    int headerOffset = buffer.SubListIndex<byte>(0, new List<byte> { 0x11, 0x11, 0x12 });
                    if (headerOffset > -1) {
                        headerRead = true;
                        // Rimuovo tutti i byte prima dell'header
                        buffer.RemoveRange(0, headerOffset);
                    }
                }
                else {
                    Thread.Sleep(10);
                }
            }
            // With fewer than three bytes gathered the header cannot be present, so the header
            // timeout message is thrown.
            if (buffer.Count < 3) {
                throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHeaderRS232"));
            }
            printableData = string.Empty;
            // The footer phase reuses Tstart, so GlobalConst.ReadingTimeout bounds the header and
            // footer phases together rather than each on its own.
            while (!footerRead &&
                    DateTime.Now.Subtract(Tstart).TotalMilliseconds < timeout) {
                if (comPort.BytesToRead > 0) {
                    byte readByte = Convert.ToByte(comPort.ReadByte());
                    buffer.Add(readByte);
                    if (readByte == GlobalConst.UNIT_SEPARATOR) {
                        footerRead = true;
                    }
                }
                else {
                    Thread.Sleep(10);
                }
            }
            // The hex dump is built before the footer check, so a partial frame is still logged
            // when the timeout is thrown.
            for (int i = 0; i < buffer.Count; i++) {
                printableData += string.Format("[{0:X2}]", buffer[i]);
            }
            if (!footerRead) {
                AppLog.LogMessageOnFile("ComSerial.ReadData End with result {0}", printableData);
                throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHFooterRS232"));
            }
            AppLog.LogMessageOnFile("ComSerial.ReadData End with result '{0}'", System.Text.Encoding.UTF8.GetString(buffer.ToArray()));
            AppLog.LogMessageOnFile("ComSerial.ReadData End with result {0}", printableData);
            return buffer.ToArray();
        }

        /// <summary>
        /// Treats the first byte received as the whole header. It then reads until byte 0x04, so
        /// the returned array is the first byte followed by everything up to and including 0x04.
        /// </summary>
        internal byte[] ReadReportData() {
            AppLog.LogMessageOnFile("ComSerial.ReadReportData Begin");
            if (!comPort.IsOpen) {
                OpenPort();
            }
            List<byte> buffer = new List<byte>();
            int timeout = GlobalConst.ReadingTimeout;
            int reportTimeout = GlobalConst.ReadingReportTimeout;
            bool footerRead = false;
            bool headerRead = false;
            DateTime Tstart = DateTime.Now;
            string printableData = string.Empty;

            while (!headerRead &&
                    DateTime.Now.Subtract(Tstart).TotalMilliseconds < timeout) {
                if (comPort.BytesToRead > 0) {
                    buffer.Add(Convert.ToByte(comPort.ReadByte()));
                    // Il primo è l'unico byte di risposta
                    headerRead = true;
                }
                else {
                    Thread.Sleep(10);
                }
            }
            if (buffer.Count < 1) {
                throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHeaderRS232"));
            }
            printableData = string.Empty;
            // The footer deadline is GlobalConst.ReadingReportTimeout but is measured from the
            // same Tstart as the header wait, so the time spent waiting for the first byte comes
            // out of it.
            while (!footerRead &&
                    DateTime.Now.Subtract(Tstart).TotalMilliseconds < reportTimeout) {
                if (comPort.BytesToRead > 0) {
                    byte readByte = Convert.ToByte(comPort.ReadByte());
                    buffer.Add(readByte);
                    if (readByte == 0x04) {
                        footerRead = true;
                    }
                }
                else {
                    Thread.Sleep(10);
                }
            }
            for (int i = 0; i < buffer.Count; i++) {
                printableData += string.Format("[{0:X2}]", buffer[i]);
            }
            if (!footerRead) {
                AppLog.LogMessageOnFile("ComSerial.ReadReportData End with result {0}", printableData);
                throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHFooterRS232"));
            }
            AppLog.LogMessageOnFile("ComSerial.ReadReportData End with result '{0}'", System.Text.Encoding.UTF8.GetString(buffer.ToArray()));
            AppLog.LogMessageOnFile("ComSerial.ReadReportData End with result {0}", printableData);
            return buffer.ToArray();
        }

        /// <summary>
        /// Reads a reply in three phases under one deadline, GlobalConst.ReadingCustomRUTimeout,
        /// counted from Tstart. First it waits for GlobalConst.ACK or NACK, then for a 0x01 byte,
        /// then for a two-byte length followed by that many bytes plus one.
        /// </summary>
        internal byte[] ReadCustomRUData() {
            AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData Begin");
            if (!comPort.IsOpen) {
                OpenPort();
            }
            List<byte> buffer = new List<byte>();
            int timeout = GlobalConst.ReadingCustomRUTimeout;
            bool ackReceived = false;
            bool nack = false;
            bool headerRead = false;
            bool footerRead = false;
            DateTime Tstart = DateTime.Now;
            string printableData = string.Empty;

            // Bytes before the ACK or NACK are read and discarded; only the matching byte is kept,
            // so the buffer holds at most that one byte when this loop ends.
            while (!ackReceived && !nack &&
                    DateTime.Now.Subtract(Tstart).TotalMilliseconds < timeout) {
                if (comPort.BytesToRead > 0) {
                    byte readByte = Convert.ToByte(comPort.ReadByte());
                    if (readByte == GlobalConst.ACK) {
                        ackReceived = true;
                    } else if (readByte == GlobalConst.NACK) {
                        nack = true;
                    }
                    if (ackReceived | nack) {
                        buffer.Add(readByte);
                    }
                }
                else {
                    Thread.Sleep(10);
                }
            }
            if (buffer.Count < 1) {
                throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHeaderRS232"));
            }
            // A NACK as the first kept byte ends the read with a plain Exception carrying the
            // "NackReceived" text, instead of a timeout.
            if (buffer[0] == GlobalConst.NACK) {
                throw new Exception(Re6Cache.Current.GetTextElement("NackReceived"));
            }
            printableData = string.Empty;
            // Bytes other than 0x01 are discarded here. If 0x01 never arrives, the deadline has
            // already passed, so the next loop does not run and the footer timeout is thrown.
            while (!headerRead &&
                    DateTime.Now.Subtract(Tstart).TotalMilliseconds < timeout) {
                if (comPort.BytesToRead > 0) {
                    byte readByte = Convert.ToByte(comPort.ReadByte());
                    if (readByte == 0x01) {
                        headerRead = true;
                        buffer.Add(readByte);
                    }
                }
                else {
                    Thread.Sleep(10);
                }
            }

            // Both counters start at -2, so the first two bytes after 0x01 reach counts -1 and 0
            // and are saved as the length. dataLength cannot match before count 0, because it
            // still holds -2 while the count is -1.
            int dataLength = -2;
            int dataCounter = -2;
            List<byte> tmpData = new List<byte>();
            while (!footerRead &&
                    DateTime.Now.Subtract(Tstart).TotalMilliseconds < timeout) {
                if (comPort.BytesToRead > 0) {
                    // Aumento il contatto dei byte ricevuti
                    dataCounter++;
                    byte readByte = Convert.ToByte(comPort.ReadByte());
                    buffer.Add(readByte);
                    // Salvo i byte contenenti la lunghezza
                    if (dataCounter == -1 || dataCounter == 0) {
                        tmpData.Add(readByte);
                    }
                    if (dataCounter == 0) {
                        // The length is decoded by BitConverter in the platform's byte order, then
                        // 1 is added. For example, bytes 03 00 give 3, so dataLength is 4, and the
                        // frame ends after four more bytes: three of data and one extra. Bytes FF
                        // FF give -1 and end the frame at the length itself.
                        dataLength = (BitConverter.ToInt16(tmpData.ToArray(), 0) + 1);
                    }
                    if (dataCounter == dataLength) {
                        footerRead = true;
                    }
                }
                else {
                    Thread.Sleep(10);
                }
            }
            // La traccia sul log avviene ugualmente per debug in caso di errore in lettura
            for (int i = 0; i < buffer.Count; i++) {
                printableData += string.Format("[{0:X2}]", buffer[i]);
            }
            if (!footerRead) {
                AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result {0}", printableData);
                throw new TimeoutException(Re6Cache.Current.GetTextElement("TimeoutHFooterRS232"));
            }

            AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result '{0}'", System.Text.Encoding.UTF8.GetString(buffer.ToArray()));
            AppLog.LogMessageOnFile("ComSerial.ReadCustomRUData End with result {0}", printableData);
            return buffer.ToArray();
        }



    }

    public static class MyExtensions {
        /// <summary>
        /// Returns the first index at or after start where every element of sublist matches in
        /// order, or -1 if there is none. Elements are compared with Equals, and the loop bound
        /// keeps i + j within the list. An empty sublist matches at start.
        /// </summary>
        public static int SubListIndex<T>(this IList<T> list, int start, IList<T> sublist) {
            for (int i = start; i < list.Count - sublist.Count + 1; i++) {
                int j = 0;
                while (j < sublist.Count && sublist[j].Equals(list[i + j])) {
                    j++;
                }
                if (j == sublist.Count) {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// Holds an Ethernet address and port. Each defaults to empty and 9100 unless the matching
    /// GlobalConst value is non-empty.
    /// </summary>
    public class EthernetPortParams {
        int _port = 9100;
        string _address = string.Empty;
        public EthernetPortParams() {
            if (!string.IsNullOrEmpty(GlobalConst.DefaultEthernetPortIp)) {
                _address = GlobalConst.DefaultEthernetPortIp;
            }
            if (!string.IsNullOrEmpty(GlobalConst.DefaultEthernetPortNumber)){
                // int.Parse throws FormatException if the configured port text is not a valid
                // integer, so a bad setting makes the constructor fail.
                _port = int.Parse(GlobalConst.DefaultEthernetPortNumber);
            }
        }

        public int Port {
            get { return _port; }
            set {
                _port=value; 
            }
        }

        public string Address {
            get { return _address; }
            set {
                _address = value;
            }
        }

    }

}
