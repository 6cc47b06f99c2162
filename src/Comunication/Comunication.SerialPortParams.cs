/*
 * Holds serial-line settings that start at 38400 baud, 8 data bits and one stop bit. It can also
 * select a configured port name and apply one of four preset profiles. The parameterless
 * constructor runs first in every case, so the port-name lookup always happens before a preset
 * overrides the line settings.
 */
using System;
using System.IO.Ports;

namespace TalbeVex.SelvoMex.Comunication
{
    /// <summary>
    /// Ecentially Serial Port DataBags
    /// </summary>
    public class SerialPortParams
	{
        #region  HIDE DEFAULT PROP
	    int _baudRate = 38400;
	    /// <summary>
	    /// Stays at the enum default Parity.None unless a preset or the setter changes it; the same
	    /// holds for _handshake with Handshake.None.
	    /// </summary>
	    Parity _parity;
	    StopBits _stopBits = StopBits.One;
        int _dataBits = 8;
        string _portName = String.Empty;
        Handshake _handshake;
        bool _rts = false;
        bool _dtr = false;
        #endregion

        public SerialPortParams()
		{
            // The configured name is used only if a port with that name exists right now, compared
            // case-insensitively. The system's spelling of the name is stored; otherwise PortName
            // stays empty.
            if (!String.IsNullOrEmpty(GlobalConst.ReadCustomAppSettings("DefaultComPortName")))
            {
                //Get the Serial Port Names:
                foreach (String s in SerialPort.GetPortNames())
                {
                    if (String.Compare(GlobalConst.ReadCustomAppSettings("DefaultComPortName"), s, true) == 0)
                    {
                        _portName = s;
                        break;
                    }
                }
            }
        }

        public SerialPortParams(SerialDefaultSettings rs232Settings)
            : this()
        {
            // Default_1 repeats the field defaults. Manual, or any value not listed, keeps the
            // defaults and the port name found by this().
            switch(rs232Settings)
            {
                case SerialDefaultSettings.Default_1:       //MATRIX
                    _baudRate = 38400;
                    _dataBits = 8;
                    _parity = Parity.None;
                    _stopBits = StopBits.One;
                    _handshake = Handshake.None;
                    _rts = false;
                    _dtr = false;
                    break;
                case SerialDefaultSettings.Default_2:       //ACX
                    _baudRate = 19200;
                    // Default_2 is the only preset with 7 data bits, odd parity and RTS on.
                    _dataBits = 7;
                    _parity = Parity.Odd;
                    _stopBits = StopBits.One;
                    _handshake = Handshake.None;
                    _rts = true;
                    _dtr = false;
                    break;
                case SerialDefaultSettings.Default_3:       //ACX CX2_400
                    _baudRate = 57600;
                    _dataBits = 8;
                    _parity = Parity.None;
                    _stopBits = StopBits.One;
                    _handshake = Handshake.None;
                    _rts = false;
                    _dtr = false;
                    break;
                case SerialDefaultSettings.Default_4:       //may2k
                    _baudRate = 115200;
                    _dataBits = 8;
                    _parity = Parity.None;
                    _stopBits = StopBits.One;
                    _handshake = Handshake.None;
                    _rts = false;
                    _dtr = false;
                    break;
            }
        }

        #region PROPS

        /// <summary>
        /// BoudRate 
        /// </summary>
        public int BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        /// <summary>
        /// Parity param
        /// </summary>
        public Parity Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        /// <summary>
        /// StopBits param
        /// </summary>
        public StopBits StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }

        /// <summary>
        /// DataBits param
        /// </summary>
        public int DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }

        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        public Handshake HandshakeProp
        {
            get { return _handshake; }
            set { _handshake = value; }
        }

        public bool Dtr
        {
            get { return _dtr; }
            set { _dtr = value; }
        }

        public bool Rts
        {
            get { return _rts; }
            set { _rts = value; }
        }
        #endregion        
    }
}
