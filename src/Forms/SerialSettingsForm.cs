/*
 * Shows a dialog for picking a serial port plus either one of four fixed line presets or manual
 * settings, and writes the choice into a SerialPortParams. On Load the combo boxes are filled with
 * port names and with the Parity, StopBits and Handshake enum names, and only then does
 * RefreshFormValues select the incoming preset or values. Every radio button shares one
 * CheckedChanged handler that enables the manual panel for the manual option only and copies a
 * preset into the combo boxes. Ok parses the combo texts through SaveParams and closes with
 * DialogResult.OK only if parsing succeeded; the caller then reads Params and CurrentSettings.
 */
using System;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class SerialSettingsForm : BaseForm
    {
        /// <summary>
        /// Which radio button is selected; the CheckedChanged handler keeps it in step with the UI,
        /// so after Ok it names the preset that produced Params.
        /// </summary>
        public SerialDefaultSettings CurrentSettings { get; set; }
        private SerialPortParams _portParams;

        /// <summary>
        /// Chains to the parameterless constructor, whose default SerialPortParams is then replaced
        /// by param; a null param is tolerated because RefreshFormValues and SaveParams both check
        /// for null.
        /// </summary>
        public SerialSettingsForm(SerialPortParams param, SerialDefaultSettings defSettings)
            : this()
        {
            _portParams = param;
            CurrentSettings = defSettings;
        }

        public SerialSettingsForm()
        {
            InitializeComponent();
            _portParams = new SerialPortParams();
            Load += SerialSettingsForm_Load;
        }

        private void SerialSettingsForm_Load(object sender, EventArgs e)
        {
            // The lists must be filled before RefreshFormValues, because the combo boxes are
            // DropDownList and their Text assignments can only select an item that already exists.
            SetPortNameValues(comboBoxPortNumber);
            SetParityValues(comboBoxParity);
            SetStopBitValues(comboBoxStopBit);
            SetHandshakeValues(comboBoxHandshake);
            RefreshFormValues();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Every value is parsed before any field of _portParams is assigned, so a parse
                // failure leaves the existing values untouched.
                SaveParams();
            }
            catch (FormatException)
            {
                // Convert.ToInt32 throws this on empty or non-numeric text; the dialog simply
                // stays open with no message.
                return;
            }
            catch (OverflowException)
            {
                return;
            }
            catch (ArgumentException)
            {
                // Enum.Parse throws this for an empty string or a name the enum lacks.
                return;
            }
            // buttonOk has no DialogResult of its own, so OK is set here and only after a
            // successful save.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Assigning a new value after Load does not refresh the controls.
        /// </summary>
        public SerialPortParams Params { get { return _portParams; } set { _portParams = value; } }

        private void RefreshFormValues()
        {
            if (_portParams != null)
            {
                // The port name is applied for every preset, not only for manual settings.
                comboBoxPortNumber.Text = _portParams.PortName;
            }
            // Setting Checked raises radioButtonDefaultSettings_CheckedChanged, which fills the
            // combo boxes for the chosen preset; an unlisted value checks no button and leaves the
            // panel disabled as set in the designer.
            switch (CurrentSettings)
            {
                case SerialDefaultSettings.Default_1:
                    radioButtonDefaultSettings1.Checked = true;
                    break;
                case SerialDefaultSettings.Default_2:
                    radioButtonDefaultSettings2.Checked = true;
                    break;
                case SerialDefaultSettings.Default_3:
                    radioButtonDefaultSettings3.Checked = true;
                    break;
                case SerialDefaultSettings.Default_4:
                    radioButtonDefaultSettings4.Checked = true;
                    break;
                case SerialDefaultSettings.Manual:
                    radioButtonManualSettings.Checked = true;
                    // The values are written after the radio is checked; the handler's manual
                    // branch only updates CurrentSettings, so these assignments stay in place.
                    if (_portParams != null)
                    {
                        comboBoxBaudRate.Text = _portParams.BaudRate.ToString();
                        comboBoxParity.Text = _portParams.Parity.ToString();
                        comboBoxStopBit.Text = _portParams.StopBits.ToString();
                        comboBoxDataBit.Text = _portParams.DataBits.ToString();
                        comboBoxHandshake.Text = _portParams.HandshakeProp.ToString();
                        checkBoxDtrEnable.Checked = _portParams.Dtr;
                        checkBoxRtsEnable.Checked = _portParams.Rts;
                    }
                    break;
            }
        }

        private void SaveParams()
        {
            if (_portParams == null)
            {
                _portParams = new SerialPortParams();
            }
            // For example, baud "57600", parity "None", stop bits "One", data bits "8", handshake
            // "None" parse to 57600, Parity.None, StopBits.One, 8 and Handshake.None.
            int baudRate = Convert.ToInt32(comboBoxBaudRate.Text);
            Parity parity = (Parity)Enum.Parse(typeof(Parity), comboBoxParity.Text);
            StopBits stopBits = (StopBits)Enum.Parse(typeof(StopBits), comboBoxStopBit.Text);
            int dataBits = Convert.ToInt32(comboBoxDataBit.Text);
            Handshake handshake = (Handshake)Enum.Parse(typeof(Handshake), comboBoxHandshake.Text);
            _portParams.PortName = comboBoxPortNumber.Text;
            _portParams.BaudRate = baudRate;
            _portParams.Parity = parity;
            _portParams.StopBits = stopBits;
            _portParams.DataBits = dataBits;
            _portParams.HandshakeProp = handshake;
            _portParams.Dtr = checkBoxDtrEnable.Checked;
            _portParams.Rts = checkBoxRtsEnable.Checked;
        }

        public void SetPortNameValues(object obj)
        {
            foreach (string s in SerialPort.GetPortNames())
            {
                // A COM name keeps only the digits after "COM", e.g. "COM12x" becomes "COM12";
                // other names (Mono's /dev/ttyS10) are listed as they are, so they can be opened.
                String formatCom = s.StartsWith("COM") ? String.Format("COM{0}", RemoveSpecialChars(s.Substring(3))) : s;
                ((ComboBox)obj).Items.Add(formatCom);
            }
        }

        private string RemoveSpecialChars(string input)
        {
            // Drops every non-digit, e.g. "12x" becomes "12".
            return Regex.Replace(input, "[^0-9]", string.Empty);
        }

        public void SetParityValues(object obj)
        {
            // Items are the enum member names, so the Text that Enum.Parse in SaveParams reads
            // always matches one of them.
            foreach (string s in Enum.GetNames(typeof(Parity)))
            {
                ((ComboBox)obj).Items.Add(s);
            }
        }

        public void SetStopBitValues(object obj)
        {
            foreach (string s in Enum.GetNames(typeof(StopBits)))
            {
                ((ComboBox)obj).Items.Add(s);
            }
        }

        public void SetHandshakeValues(object obj)
        {
            foreach (string s in Enum.GetNames(typeof(Handshake)))
            {
                ((ComboBox)obj).Items.Add(s);
            }
        }

        /// <summary>
        /// Runs once for the button being unchecked and once for the one being checked; both runs
        /// read the current Checked states, so the second run leaves the final values.
        /// </summary>
        private void radioButtonDefaultSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Only manual mode lets the user edit the combo boxes; the presets overwrite them in
            // code.
            panelSettings.Enabled = radioButtonManualSettings.Checked;
            if (radioButtonDefaultSettings1.Checked)
            {
                comboBoxBaudRate.Text = "38400";
                comboBoxParity.Text = Parity.None.ToString();
                comboBoxStopBit.Text = StopBits.One.ToString();
                comboBoxDataBit.Text = (8).ToString();
                comboBoxHandshake.Text = Handshake.None.ToString();
                checkBoxRtsEnable.Checked = false;
                checkBoxDtrEnable.Checked = false;
                CurrentSettings = SerialDefaultSettings.Default_1;
            }
            else if (radioButtonDefaultSettings2.Checked)
            {
                // Matches the label 7O1: 19200 baud, odd parity, 7 data bits, one stop bit, with
                // RTS turned on, unlike the other presets.
                comboBoxBaudRate.Text = "19200";
                comboBoxParity.Text = Parity.Odd.ToString();
                comboBoxStopBit.Text = StopBits.One.ToString();
                comboBoxDataBit.Text = (7).ToString();
                comboBoxHandshake.Text = Handshake.None.ToString();
                checkBoxRtsEnable.Checked = true;
                checkBoxDtrEnable.Checked = false;
                CurrentSettings = SerialDefaultSettings.Default_2;
            }
            else if (radioButtonDefaultSettings3.Checked)
            {
                comboBoxBaudRate.Text = "57600";
                comboBoxParity.Text = Parity.None.ToString();
                comboBoxStopBit.Text = StopBits.One.ToString();
                comboBoxDataBit.Text = (8).ToString();
                comboBoxHandshake.Text = Handshake.None.ToString();
                checkBoxRtsEnable.Checked = false;
                checkBoxDtrEnable.Checked = false;
                CurrentSettings = SerialDefaultSettings.Default_3;
            }
            else if (radioButtonDefaultSettings4.Checked)
            {
                comboBoxBaudRate.Text = "115200";
                comboBoxParity.Text = Parity.None.ToString();
                comboBoxStopBit.Text = StopBits.One.ToString();
                comboBoxDataBit.Text = (8).ToString();
                comboBoxHandshake.Text = Handshake.None.ToString();
                checkBoxRtsEnable.Checked = false;
                checkBoxDtrEnable.Checked = false;
                CurrentSettings = SerialDefaultSettings.Default_4;
            }
            else
            {
                // The combo boxes keep whatever they last held, so switching from a preset to
                // manual starts from that preset's values.
                CurrentSettings = SerialDefaultSettings.Manual;
            }

        }
    }
}
