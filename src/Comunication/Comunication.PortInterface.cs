/*
 * Gives the rest of the program one entry point for talking to a printer over a serial line, an
 * Ethernet connection or MQTT, so callers need not care which transport is in use. Open stores the
 * chosen ComunicationTypeEnum and creates the matching transport object if it does not exist yet.
 * Each later write, read or close call switches on that stored type and forwards to the same
 * object, so Open must run before any of them. Incoming frames are turned into ResponseBase
 * objects or report strings by private parsers that slice fixed offsets and map bytes through the
 * printer code page. USB is recognised, but each of its cases throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TalbeVex.SelvoMex.Enums;
using System.IO.Ports;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Comunication
{    
    /// <summary>
    /// Keeps at most one object per transport. Each is created on the first Open of its type and
    /// then kept, so reopening the same type reuses it, while switching type leaves the earlier
    /// object in its field.
    /// </summary>
    public class PortInterface
    {
        /// <summary>
        /// Serial transport, created by Open for RS232. In the RS232 branches an
        /// ArgumentNullException thrown for a null field means Open was never called for that type,
        /// not that an argument was null.
        /// </summary>
        ComSerial _serialport;
        ComEthernet _ethport;
        Mqtt _mqttport;

        /// <summary>
        /// Current Type of Comunication, set by Open Method
        /// </summary>
        public ComunicationTypeEnum CurrentComunicationType { get; private set; }

        /// <summary>
        /// Check if Port is opend or not.
        /// </summary>
        public bool PortIsOpened { get; private set; }

        /// <summary>
        /// Open selected port type with provided params
        /// </summary>
        /// <param name="comunicationType">type of port to open</param>
        /// <param name="openParams">parameters to use, depends on port type</param>
        /// <returns>return true is port is opened</returns>
        public bool Open(ComunicationTypeEnum comunicationType, params object[] openParams)
        {
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Open Begin");
            bool resultOpen = false;
            
            // The type is stored before the parameters are checked, so if the check below throws,
            // later calls still dispatch on the new type.
            CurrentComunicationType = comunicationType;
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    // RS232 needs at least eight entries: [0] and [1] int, [2] Handshake, [3]
                    // Parity, [4] string, [5] StopBits, [6] and [7] bool. They are cast directly,
                    // so an entry of the wrong type throws InvalidCastException.
                    if (openParams == null || openParams.Length < 8)
                    {
                        throw new System.ArgumentNullException();
                    }                    
                    if (_serialport == null) { _serialport = new ComSerial(); }

                    // The entries reach OpenPort in the order 0, 1, 5, 3, 4, 2, 6, 7, not in index
                    // order. Callers must therefore fill the array by the index layout above, not
                    // by OpenPort's parameter order.
                    PortIsOpened = _serialport.OpenPort(
                        (int)openParams[0],
                        (int)openParams[1],
                        (StopBits)openParams[5],
                        (System.IO.Ports.Parity)openParams[3],
                        (string)openParams[4],
                        (System.IO.Ports.Handshake)openParams[2],
                        (bool)openParams[6],
                        (bool)openParams[7]);
                    resultOpen = PortIsOpened;
                    break;

                case ComunicationTypeEnum.Ethernet:
                    // Ethernet expects a host string at [0] and an int at [1], passed to Connect
                    // in that order.
                    if (openParams == null || openParams.Length < 2)
                    {
                        throw new System.ArgumentNullException();
                    }
                    if (_ethport == null) { _ethport = new ComEthernet(); }
                    PortIsOpened = _ethport.Connect((string)openParams[0], (int)openParams[1]);
                    resultOpen = PortIsOpened;
                    break;

                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();

                case ComunicationTypeEnum.MQTT:
                    // MQTT casts [0], [1] and [2] to string and passes them to Connect in that
                    // order.
                    if (_mqttport == null) { _mqttport = new Mqtt(); }
                    PortIsOpened = _mqttport.Connect(
                        (string)openParams[0],
                        (string)openParams[1],
                        (string)openParams[2]);
                    resultOpen = PortIsOpened;
                    break;

            }
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Open End with result {0}", resultOpen);
            return resultOpen;
        }

        /// <summary>
        /// Write raw data bytes on port
        /// </summary>
        /// <param name="data">data to write</param>
        public void Write(byte[] data)
        {
            if (data != null)
            {
                // The payload is logged as UTF-8 text, so binary bytes look garbled in the log,
                // but the data sent is unchanged.
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Write Begin with data '{0}'", Encoding.UTF8.GetString(data));
            }
            else
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Write Begin with null data");
            }

            // PortIsOpened is false after a failed Open or after any Close, so Write refuses to
            // send until a later Open succeeds. The message text comes from the localized text
            // cache.
            if (!PortIsOpened)
                throw new System.InvalidOperationException(Re6Cache.Current.GetTextElement("ErrorMsg8"));

            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    _serialport.WriteData(data);
                    break;
                case ComunicationTypeEnum.Ethernet:
                    if (_ethport == null) { throw new System.ArgumentNullException(); }
                    _ethport.WriteData(data);
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (_mqttport == null) { throw new System.ArgumentNullException(); }
                    _mqttport.WriteData(data);
                    break;
                
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Write protocol message on port
        /// </summary>
        /// <param name="request">protocol message to wirte</param>
        public void WriteProtocolMessage(Model.Protocol.RequestBase request)
        {
            if (request != null)
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.WriteProtocolMessage Begin with Command:'{0}' Data:'{1}'", request.Command, request.Data);
            }
            else 
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.WriteProtocolMessage Begin with null request");
            }

            // Unlike Write, this method has no PortIsOpened check; it only needs Open to have
            // created the transport for the current type. Each branch serialises the request with
            // GetBytes(true) and sends the resulting array.
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    List<byte> data = new List<byte>();
                    data.AddRange(request.GetBytes(true));
                    _serialport.WriteData(data.ToArray());
                    break;
                case ComunicationTypeEnum.Ethernet:
                    if (_ethport == null) { throw new System.ArgumentNullException(); }
                    List<byte> data2 = new List<byte>();
                    data2.AddRange(request.GetBytes(true));
                    _ethport.WriteData(data2.ToArray());
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (_mqttport == null) { throw new System.ArgumentNullException(); }
                    List<byte> data3 = new List<byte>();
                    data3.AddRange(request.GetBytes(true));
                    _mqttport.WriteData(data3.ToArray());
                    break;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only function that work over RS232 port.
        /// Read single char from PRINTER that shuold be: 0x05
        /// If printer has read char 0x05, answer with ack.
        /// </summary>
        /// <returns>bool value that indicate successfully operation</returns>
        public bool SendENQ()
        {
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.SendENQ Begin");
            bool result = false;
            // Only RS232 performs the ENQ exchange. Ethernet and USB throw, and MQTT or any other
            // type reaches the default case and returns false without touching a port.
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    result = _serialport.SendENQ();
                    break;
                case ComunicationTypeEnum.Ethernet:
                    throw new NotImplementedException();
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
                default:
                    result = false;
                    break;
            }
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.SendENQ End with result {0}", result);
            return result;
        }

        /// <summary>
        /// Read protocol message from printer
        /// </summary>
        /// <returns>response protocol message read from printer</returns>
        public Model.Protocol.ResponseBase ReadProtocolMessage()
        {
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadProtocolMessage Begin");
            byte[] printerData = null;
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    printerData = _serialport.ReadData();
                    break;
                case ComunicationTypeEnum.Ethernet:
                    if (_ethport == null) { throw new System.ArgumentNullException(); }
                    printerData = _ethport.ReadData();
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (_mqttport == null) { throw new System.ArgumentNullException(); }
                    printerData = _mqttport.ReadData();
                    break;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
            }

            // The frame is always parsed with the code-page mapping on. A null or too-short frame
            // gives null rather than an exception, and callers must handle that.
            Model.Protocol.ResponseBase result = ParseResponseMessage(printerData, true);
            if (result != null)
            {
                // DecodeCodeError is used here only to make the log line readable.
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadProtocolMessage End with Error {0}: {1}; Data:'{2}'", result.Error, GlobalConst.DecodeCodeError(result), result.Data);
            }
            else
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadProtocolMessage End with null response");
            }
            return result;
        }

        /// <summary>
        /// Read custom data from RU printer, bytes are in "data" field.
        /// </summary>
        /// <returns></returns>
        public byte[] ReadCustomRUData()
        {
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadCustomRUData Begin");

            byte[] printerData = null;
            // The bytes come back exactly as the transport delivers them, with no frame parsing; a
            // null read is logged and passed through.
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    printerData = _serialport.ReadCustomRUData();
                    break;
                case ComunicationTypeEnum.Ethernet:
                    if (_ethport == null) { throw new System.ArgumentNullException(); }
                    printerData = _ethport.ReadCustomRUData();
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (_mqttport == null) { throw new System.ArgumentNullException(); }
                    printerData = _mqttport.ReadCustomRUData();
                    break;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
            }

            if (printerData != null)
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadCustomRUData End with printerData length {0}", printerData.Length);
            }
            else
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadCustomRUData End with null response");
            }

            return printerData;
        }

        /// <summary>
        /// Read Report Data from Printers, if Data file has been opened with Select Report Command
        /// </summary>
        /// <returns></returns>
        public string ReadProtocolReport()
        {
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadProtocolReport Begin");

            byte[] printerData = null;
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    printerData = _serialport.ReadReportData();
                    break;
                case ComunicationTypeEnum.Ethernet:
                    if (_ethport == null) { throw new System.ArgumentNullException(); }
                    printerData = _ethport.ReadReportData();
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (_mqttport == null) { throw new System.ArgumentNullException(); }
                    printerData = _mqttport.ReadReportData();
                    break;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
            }

            // A null or empty read becomes string.Empty, never null, which is why the check below
            // uses IsNullOrEmpty.
            string result = ParseResportMessage(printerData, true);

            if (String.IsNullOrEmpty(result))
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.ReadProtocolReport End with null or empty response");
            }
            return result;
        }

        /// <summary>
        /// Used only from PortInterface class
        /// </summary>
        /// <param name="printerData">raw bytes data readed</param>
        /// <returns></returns>
        [Obsolete("Use Overload Version with UseEncoding Input Param", false)]
        Model.Protocol.ResponseBase ParseResponseMessage(byte[] printerData)
        {
            Model.Protocol.ResponseBase returnValue = null;
            // Uses the same frame layout and checks as the useEncoding overload below, but always
            // decodes the data bytes as plain ASCII.
            if (printerData == null || printerData.Length < 15)
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("Impossible to parse ResponseBase Message");
            } 
            else 
            {
                returnValue = new Model.Protocol.ResponseBase();

                returnValue.Command = Encoding.ASCII.GetString(GetSubArray(printerData, 3, 3));
                returnValue.ErrorCode = int.Parse(Encoding.ASCII.GetString(GetSubArray(printerData, 6, 2)));
                returnValue.DataLength = int.Parse(Encoding.ASCII.GetString(GetSubArray(printerData, 8, 4)), System.Globalization.NumberStyles.HexNumber);
                // Multi Line Communication Restultion has a length of 65535 or 0xFFFF !!! bytes. 12 already used, 3 endliln
                if (returnValue.DataLength == 65535)
                {
                    returnValue.Data = Encoding.ASCII.GetString(GetSubArray(printerData, 12, printerData.Length - 15));
                }
                else
                {
                    returnValue.Data = Encoding.ASCII.GetString(GetSubArray(printerData, 12, returnValue.DataLength));
                }

                returnValue.CheckSum = int.Parse(Encoding.ASCII.GetString(GetSubArray(printerData, printerData.Length - 3, 2)), System.Globalization.NumberStyles.HexNumber);
            }
            return returnValue;
        }
        /// <summary>
        /// Used only from PortInterface class
        /// </summary>
        /// <param name="printerData">raw bytes data readed</param>
        /// <returns></returns>
        Model.Protocol.ResponseBase ParseResponseMessage(byte[] printerData, bool useEncoding)
        {
            Model.Protocol.ResponseBase returnValue = null;
            // A frame needs at least 15 bytes: a 12-byte header and a 3-byte trailer. The header
            // holds the command in bytes 3–5, two decimal error-code digits in 6–7 and four hex
            // length digits in 8–11. The first two trailer bytes are the hex checksum. Null or
            // shorter input is logged and null is returned.
            if (printerData == null || printerData.Length < 15)
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("Impossible to parse ResponseBase Message");
            }
            else
            {
                returnValue = new Model.Protocol.ResponseBase();
                returnValue.Command = Encoding.ASCII.GetString(GetSubArray(printerData, 3, 3));
                // int.Parse throws FormatException on non-numeric text. It is not caught here, so
                // it reaches the caller of ReadProtocolMessage.
                returnValue.ErrorCode = int.Parse(Encoding.ASCII.GetString(GetSubArray(printerData, 6, 2)));
                // Example: the ASCII text "002A" parses as hex to 42, so 42 data bytes are taken
                // starting at index 12.
                returnValue.DataLength = int.Parse(Encoding.ASCII.GetString(GetSubArray(printerData, 8, 4)), System.Globalization.NumberStyles.HexNumber);
                if (useEncoding)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    byte[] dataToParse = null;
                    // 0xFFFF marks a response whose real length is not in the header, so every
                    // byte between header and trailer is taken. For example, a 40-byte frame gives
                    // 40 − 15 = 25 data bytes at indexes 12–36.
                    if (returnValue.DataLength == 65535)
                    {
                        dataToParse = GetSubArray(printerData, 12, printerData.Length - 15);
                    }
                    else
                    {
                        // If the declared length runs past the end of the array, GetSubArray
                        // returns fewer bytes instead of throwing.
                        dataToParse = GetSubArray(printerData, 12, returnValue.DataLength);
                    }

                    for (int i = 0; i < dataToParse.Length; i++)
                    {
                        // Each byte is mapped to a Unicode code point through the printer
                        // code-page table, and one char is appended per kept byte. Data can
                        // therefore be shorter than DataLength.
                        int unicodeInt = PrinterCodePages.CustomEncoding.GetUnicodeIntFromByte(dataToParse[i]);
                        // DO NOT ADD CHARS LESS THAN 30 !
                        // For some charachter and some printers show CHAR = 0x0A at th end of the DATA !
                        if (unicodeInt >= 30)
                        {
                            strBuilder.Append(Convert.ToChar(unicodeInt));
                        }
                    }

                    returnValue.Data = strBuilder.ToString();
                }
                else
                {
                    // Multi Line Communication Restultion has a length of 65535 or 0xFFFF !!! bytes. 12 already used, 3 endliln
                    if (returnValue.DataLength == 65535)
                    {
                        returnValue.Data = Encoding.ASCII.GetString(GetSubArray(printerData, 12, printerData.Length - 15));
                    }
                    else
                    {
                        returnValue.Data = Encoding.ASCII.GetString(GetSubArray(printerData, 12, returnValue.DataLength));
                    }
                }
                // The checksum is read from the bytes at Length−3 and Length−2, counted from the
                // end. It is found in the same place whatever length the header declares.
                returnValue.CheckSum = int.Parse(Encoding.ASCII.GetString(GetSubArray(printerData, printerData.Length - 3, 2)), System.Globalization.NumberStyles.HexNumber);
            }
            return returnValue;
        }

        /// <summary>
        /// Turns a report read into text. Unlike the response parser, it keeps code points 10 and
        /// 13 so line breaks survive, and its lower threshold is 32 rather than 30. Null or empty
        /// input gives string.Empty.
        /// </summary>
        string ParseResportMessage(byte[] printerData, bool useEncoding)
        {
            string returnValue = string.Empty;
            if (printerData == null || printerData.Length < 1)
            {
                TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("Impossible to parse Report Response Message");
            }
            else
            {
                if (useEncoding)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    for (int i = 0; i < printerData.Length; i++)
                    {
                        int unicodeInt = PrinterCodePages.CustomEncoding.GetUnicodeIntFromByte(printerData[i]);
                        if (unicodeInt >= 32 || unicodeInt == 13 || unicodeInt == 10)
                        {
                            strBuilder.Append(Convert.ToChar(unicodeInt));
                        }
                    }
                    returnValue = strBuilder.ToString();
                }
                else
                {
                    // GetSubArray over the whole array yields a copy of every byte, which is then
                    // decoded as ASCII.
                    returnValue = Encoding.ASCII.GetString(GetSubArray(printerData, 0, printerData.Length));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Read raw data bytes from port.
        /// In modbus return only data portion of the message
        /// </summary>
        /// <returns>Raw bytes readed</returns>
        public byte[] Read()
        {
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Read Begin");
            byte[] printerData = null;

            if (!PortIsOpened)
                throw new System.InvalidOperationException(Re6Cache.Current.GetTextElement("ErrorMsg8"));

            // Only RS232 is served, and its data comes back raw without frame parsing. For MQTT no
            // case matches, so null is returned after logging; Ethernet and USB throw.
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    printerData = _serialport.ReadData();
                    break;
                case ComunicationTypeEnum.Ethernet:
                    throw new NotImplementedException();
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
            }
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Read End");
            return printerData;
        }

        /// <summary>
        /// Close Open port
        /// </summary>
        /// <returns>true if port has been closed</returns>
        public bool Close()
        {
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Close Begin");
            bool closeResult = false;
            // PortIsOpened is cleared whatever the transport reports. After any Close, Write and
            // Read therefore refuse to run until Open succeeds again. The transport object stays
            // in its field for reuse.
            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    if (_serialport == null) { throw new System.ArgumentNullException(); }
                    closeResult = _serialport.ClosePort();
                    PortIsOpened = false;
                    break;
                case ComunicationTypeEnum.Ethernet:
                    if (_ethport == null) { throw new System.ArgumentNullException(); }
                    closeResult = _ethport.CloseConnection();
                    PortIsOpened = false;
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (_mqttport == null) { throw new System.ArgumentNullException(); }
                    closeResult = _mqttport.CloseConnection();
                    PortIsOpened = false;
                    break;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException();
            }
            TalbeVex.SelvoMex.Log.AppLog.LogMessageOnFile("PortInterface.Close End with result {0}", closeResult);
            return closeResult;
        }

        /// <summary>
        /// Skip and Take clamp to the array bounds, so an out-of-range start or length gives a
        /// shorter or empty array instead of throwing. Clone then returns a further copy.
        /// </summary>
        private byte[] GetSubArray(byte[] inputArray, int startIndex, int length)
        {
            return inputArray.Skip(startIndex).Take(length).ToArray().Clone() as byte[];
        }
                
    }

    /// <summary>
    /// Class to store port data
    /// </summary>
    internal class PortStatusEventArgs : EventArgs
    {
        /// <summary>
        /// The status is fixed at construction and has no setter, so each status change needs a new
        /// instance.
        /// </summary>
        StatusType status;

        public PortStatusEventArgs(StatusType newStatus)
        {
            status = newStatus;
        }

        public StatusType Status
        {
            get { return status; }
        }

        public enum StatusType
        {
            Closed, Opened
        }
    }
    /// <summary>
    /// Signature for handlers that receive an open or closed status through PortStatusEventArgs.
    /// </summary>
    internal delegate void PortStatusEventHandler(object sender, PortStatusEventArgs e);
}
