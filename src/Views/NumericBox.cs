/*
 * A text box that accepts only numeric input within MinValue..MaxValue, with a configurable
 * decimal separator and a limit on digits after it. The KeyPress handler builds the text a
 * keystroke would produce and rejects it if it falls out of range, has too many decimals or holds
 * a second separator. ProcessCmdKey turns Backspace, Delete and the period, comma and
 * numpad-decimal keys into KeyPress calls, so those keys pass through the same filter. Value and
 * IsValid read the text through GlobalConst.GetDouble.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Views;

namespace TalbeVex.SelvoMex.Views
{
    public class NumericBox: System.Windows.Forms.TextBox
    {
        private System.ComponentModel.IContainer components = null;

        #region Const

        private const double DEFAULT_VALUE = 0.0;

        #endregion

        #region VendingTouchRX_NativeDLL

        /// <summary>
        /// With map type 2, MapVirtualKey translates a virtual-key code into its unshifted
        /// character, which is how the key filter gets the characters to compare against.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int MapVirtualKey(uint uCode, uint uMapType);

        #endregion

        #region Property

        /// <summary>
        /// Specifies the character used to separate the decimal part
        /// </summary>
        private char SEPARATOR;
        public char SeparatorChar
        {
            get { return SEPARATOR; }
            set { SEPARATOR = value; }
        }

        /// <summary>
        /// Specifies whether the decimal point is present
        /// </summary>
        public bool DecimalSeparatorIsPresent
        {
            get
            {
                if (Text.Contains(SEPARATOR))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Specifies minimum value
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// Specifies maximum value
        /// </summary>
        public double MaxValue { get; set; }

        /// <summary>
        /// Specifies the number of decimal places
        /// </summary>
        public int DecimalPlaces { get; set; }

        /// <summary>
        /// Specifies whether it is the decimal value
        /// </summary>
        public bool IsDecimal { get; set; }

        /// <summary>
        /// Specifies value
        /// </summary>
        public double Value
        {
            // Uses the same fixed GetDouble arguments as IsValid and the key filter, so all three
            // read the text the same way.
            get { return GlobalConst.GetDouble(Text, true, 0, 2); }
            set
            {
                // Values outside the range are ignored and Text keeps its old content. For
                // example, with DecimalPlaces 2 and separator ',', 3.14159 is written as "3,14".
                if (value >= MinValue && value <= MaxValue)
                {
                    var formatInfo = new System.Globalization.NumberFormatInfo();
                    formatInfo.NumberDecimalSeparator = SeparatorChar.ToString();
                    formatInfo.NumberDecimalDigits = DecimalPlaces;
                    Text = value.ToString(string.Format("F{0}", DecimalPlaces), formatInfo);
                }
            }
        }

        /// <summary>
        /// Returns TRUE if the value is valid
        /// </summary>
        public bool IsValid
        {
            get
            {
                var value = GlobalConst.GetDouble(Text, true, 0, 2);
                if (value >= MinValue && value <= MaxValue)
                    return true;
                else
                    return false;
            }
        } //IsValid

        #endregion

        #region Constructor

        public NumericBox()
        {
            InitializeComponent();

            // Both bounds start at zero, so only zero is in range until the caller sets a real
            // range.
            MinValue = DEFAULT_VALUE;
            MaxValue = DEFAULT_VALUE;

            //Set separator
            SEPARATOR = GlobalConst.DecimalSeparatorChar[0];

            //Set events
            KeyPress += NumericBox_KeyPress;

        }

        /// <summary>
        /// KeyPress filter: setting e.Handled to true drops the character, false lets the text box
        /// insert it.
        /// </summary>
        private void NumericBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Keys
            var delKey = Convert.ToChar(MapVirtualKey(46, 2));
            var backKey = Convert.ToChar(MapVirtualKey(8, 2));
            var periodKey = Convert.ToChar(MapVirtualKey(190, 2));
            var decimalKey = Convert.ToChar(MapVirtualKey(110, 2));
            var commaKey = Convert.ToChar(MapVirtualKey(188, 2));

            var textbox = sender as TextBox;

            // The key replaces the current selection. For example, with Text "12", the caret after
            // '1' and no selection, pressing '5' gives "152".
            int startSelection = textbox.SelectionStart;
            int endSelection = textbox.SelectionStart + textbox.SelectionLength;
            string resultString = textbox.Text.Substring(0, startSelection) + e.KeyChar.ToString() + textbox.Text.Substring(endSelection);

            //Split
            string[] components = resultString.Split(SEPARATOR);

            // A digit must keep the whole value in range. The decimal check below then overrides
            // the range result: with DecimalPlaces 2, "1.234" splits into "1" and "234", and 3 > 2
            // rejects it.
            if (char.IsDigit(e.KeyChar))
            {
                //Check range
                var value = GlobalConst.GetDouble(resultString, true, 0, 2);
                if (value >= MinValue && value <= MaxValue)
                    e.Handled = false;
                else
                    e.Handled = true;

                //Check decimal places
                if (components.Length > 1 && components[1].Length > DecimalPlaces)
                {
                    e.Handled = true; //not valid
                    return;
                }
            }
            else
            {
                // Delete and Backspace are accepted without a range check, so the remaining text
                // may be out of range. IsValid reports that case.
                if (e.KeyChar == delKey || e.KeyChar == backKey) //Handle the Delete and Backspace key
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    if (SEPARATOR == '.')
                    {
                        if (e.KeyChar == periodKey || e.KeyChar == decimalKey)
                        {
                            // More than two parts means the text would contain two separators, so
                            // the second one is rejected.
                            if (components.Length > 2)
                            {
                                e.Handled = true; //not valid
                                return;
                            }
                            e.Handled = false;
                            return;
                        }
                    }
                    else
                    {
                        // With ',' as separator only the comma key is accepted. Period and numpad
                        // decimal fall through and are rejected.
                        if (SEPARATOR == ',')
                        {
                            if (e.KeyChar == commaKey)
                            {
                                if (components.Length > 2)
                                {
                                    e.Handled = true; //not valid
                                    return;
                                }
                                e.Handled = false;
                                return;
                            }
                        }
                    }
                    //All others characters
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Runs before KeyPress for command keys. When IsDecimal is set, any separator-like key
        /// reaches the filter as SEPARATOR. Base processing still runs afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var delKey = Convert.ToChar(MapVirtualKey((uint)keyData, 2));

            if (keyData == Keys.Back || keyData == Keys.Delete)
            {
                OnKeyPress(new KeyPressEventArgs(delKey));
            }
            else if (IsDecimal)
            {
                if (keyData == Keys.OemPeriod || keyData == Keys.Decimal
                    || keyData == Keys.Oemcomma)
                {
                    OnKeyPress(new KeyPressEventArgs(SEPARATOR));
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the container created in InitializeComponent before the text box itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion


    }
}
