/*
 * Shows a borderless popup of seven shortcut buttons and reports which one the user picked. On
 * Load each button gets its enum value as its Tag. A click reads that Tag back into SelectedValue
 * and closes the form, while Escape closes it without changing the value. A caller can set
 * SelectedValue before showing the form to highlight the current choice, then read it after the
 * form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;


namespace TalbeVex.SelvoMex.Forms
{
    public partial class ShorcutListForm : Form
    {

        ShortcutTypeEnum selectedValue { get; set; }
        public ShortcutTypeEnum SelectedValue
        {
            get { return selectedValue; }
            set
            {
                selectedValue = value;
                // Only the matching button is coloured, and a value with no case leaves every
                // button unchanged.
                switch (selectedValue)
                {
                    case ShortcutTypeEnum.AdvancedCommands:
                        buttonShortCut1.BackColor = Color.LightYellow;
                        break;
                    case ShortcutTypeEnum.AdvancedReport:
                        buttonShortCut2.BackColor = Color.LightYellow;
                        break;
                    case ShortcutTypeEnum.AdvancedZeroing:
                        buttonShortCut3.BackColor = Color.LightYellow;
                        break;
                    case ShortcutTypeEnum.SerialPortSettings:
                        buttonShortCut4.BackColor = Color.LightYellow;
                        break;
                    case ShortcutTypeEnum.EthernetPortSettings:
                        buttonShortCut5.BackColor = Color.LightYellow;
                        break;
                    case ShortcutTypeEnum.CustomRUTest:
                        buttonShortCut6.BackColor = Color.LightYellow;
                        break;
                    case ShortcutTypeEnum.Empty:
                        buttonShortCut7.BackColor = Color.LightYellow;
                        break;
                    default:
                        break;
                }
            }
        }
        public ShorcutListForm()
        {
            InitializeComponent();
            Load += ShorcutListForm_Load;
            // KeyPreview is on in the designer, so the form sees Escape even while a button has
            // focus.
            KeyUp += KeyEvent;
        }

        private void KeyEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void ShorcutListForm_Load(object sender, EventArgs e)
        {
            SetButtonsTag();
        }

        /// <summary>
        /// The Tag order must match the button rows and the switch in SelectedValue; for example,
        /// the fourth row maps to SerialPortSettings.
        /// </summary>
        private void SetButtonsTag()
        {
            buttonShortCut1.Tag = ShortcutTypeEnum.AdvancedCommands;
            buttonShortCut2.Tag = ShortcutTypeEnum.AdvancedReport;
            buttonShortCut3.Tag = ShortcutTypeEnum.AdvancedZeroing;
            buttonShortCut4.Tag = ShortcutTypeEnum.SerialPortSettings;
            buttonShortCut5.Tag = ShortcutTypeEnum.EthernetPortSettings;
            buttonShortCut6.Tag = ShortcutTypeEnum.CustomRUTest;
            buttonShortCut7.Tag = ShortcutTypeEnum.Empty;
        }

        private void buttonShortCut_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            if (b != null)
                SelectedValue = (ShortcutTypeEnum)b.Tag;
            Close();
        }
    }
}
