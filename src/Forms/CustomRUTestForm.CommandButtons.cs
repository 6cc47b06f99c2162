/*
 * Handles a click on one of the command buttons and rebuilds the parameter area for the command
 * that button carries. The handler first hides both the parameter and registration panels,
 * collapses every parameter row and hides its controls, and resets every command button to white.
 * It then highlights the clicked button and stores the CustomRUCommand from its Tag in
 * SelectedCommand. A switch on the command code shows and prefills only the labels, inputs and
 * rows that code uses, counting them in rows. Finally the parameter panel is sized from that count
 * and shown again.
 */
using System;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.CustomRU;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Class for custom RU command test form processing.
    /// </summary>
    public partial class CustomRUTestForm : Multilang.BaseForm
    {
        #region " private methods"

        /// <summary>
        /// Meant to be wired to every button in tableLayoutPanelCommand; each such button is
        /// expected to carry its CustomRUCommand in Tag.
        /// </summary>
        private void buttonCommand_Click(object sender, EventArgs e)
        {
            // The as-cast gives null for any sender that is not a Button, and then the whole
            // method does nothing.
            Button sel = sender as Button;

            if (sel != null)
            {
                // Both panels are hidden while their rows and controls change and are not shown
                // again until the end. The registration panel is only made visible again by the
                // 0x1D case.
                tableLayoutPanelParam.Visible = false;
                tableLayoutPanelRegistration.Visible = false;

                // Every row except the one at index RowCount - 1 is set to an absolute height of
                // 0. A row therefore stays collapsed unless a case below gives it ROW_HEIGHT
                // again.
                for (int i = 0; i < tableLayoutPanelParam.RowCount - 1; i++)
                {
                    tableLayoutPanelParam.RowStyles[i].SizeType = SizeType.Absolute;
                    tableLayoutPanelParam.RowStyles[i].Height = 0;
                }

                // Hiding every control here means each case only has to switch on what it needs,
                // and nothing from the previously selected command stays visible.
                foreach (object o in tableLayoutPanelParam.Controls)
                {
                    Control c = o as Control;

                    if (c != null)
                    {
                        c.Visible = false;
                    }
                }

                // Collapses the registration panel's own height as well as hiding it, so it takes
                // no space for commands that do not use it.
                tableLayoutPanelRegistration.Height = 0;

                // Clears the highlight from all command buttons, so that only the button set to
                // LightYellow below stays marked.
                foreach (object o in tableLayoutPanelCommand.Controls)
	            {
                    Button b = o as Button;

                    if (b != null)
                    {
                        b.BackColor = System.Drawing.Color.White;
                    }
	            }

                sel.BackColor = System.Drawing.Color.LightYellow;

                // Counts the parameter rows the chosen case shows. The final panel height is
                // computed from it.
                int rows = 0;

                // If the Tag holds no CustomRUCommand, SelectedCommand becomes null and both
                // panels stay hidden, but the clicked button still stays highlighted.
                SelectedCommand = sel.Tag as CustomRUCommand;

                if (SelectedCommand != null)
                {
                    // Shows the code as two or more uppercase hex digits with a 0x prefix, for
                    // example 0x8D shows as "0x8D" and 0x05 as "0x05".
                    this.textBoxSelectedCommand.Text = "0x" + SelectedCommand.Command.ToString("X2");

                    // Each case makes its labels and inputs visible, sets label text from Re6Cache
                    // by resource key, sets default values and MaxLength, and gives the matching
                    // rows ROW_HEIGHT. The row index matches the control number minus one, for
                    // example textBoxParam4 sits in row 3.
                    switch (SelectedCommand.Command)
                    {
                        case 0x21:
                            this.labelParam1.Visible = true;
                            this.labelParam1.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr1");
                            this.textBoxParam1.Visible = true;
                            // Prefills the current local time as six digits, for example 14:05:09
                            // gives "140509", which fits the MaxLength of 6.
                            this.textBoxParam1.Text = DateTime.Now.ToString("HHmmss");
                            this.textBoxParam1.MaxLength = 6;
                            this.tableLayoutPanelParam.RowStyles[0].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        case 0x22:
                            this.labelParam1.Visible = true;
                            this.labelParam1.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr2");
                            this.textBoxParam1.Visible = true;
                            // Prefills today's date as two-digit day, month and year, six
                            // characters in all.
                            this.textBoxParam1.Text = DateTime.Now.ToString("ddMMyy");
                            this.textBoxParam1.MaxLength = 6;
                            this.tableLayoutPanelParam.RowStyles[0].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        // Unlike 0x21 and 0x22, this case does not set the text, so textBoxParam1
                        // keeps whatever it held before.
                        case 0x23:
                            this.labelParam1.Visible = true;
                            this.labelParam1.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr2");
                            this.textBoxParam1.Visible = true;
                            this.textBoxParam1.MaxLength = 6;
                            this.tableLayoutPanelParam.RowStyles[0].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        case 0x25:
                            this.labelParam1.Visible = true;
                            this.labelParam1.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr3");
                            this.textBoxParam1.Visible = true;
                            // Single-digit parameter, prefilled with "0" and limited to one
                            // character.
                            this.textBoxParam1.Text = "0";
                            this.textBoxParam1.MaxLength = 1;
                            this.tableLayoutPanelParam.RowStyles[0].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        case 0x28:
                            this.labelParam1.Visible = true;
                            this.labelParam1.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr4");
                            this.textBoxParam1.Visible = true;
                            this.textBoxParam1.Text = "0";
                            this.textBoxParam1.MaxLength = 1;
                            this.tableLayoutPanelParam.RowStyles[0].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        // Shows the two rows 0 and 1 with separate limits, one digit for the first
                        // value and up to three for the second, which defaults to "5". rows
                        // becomes 2.
                        case 0x29:
                            this.labelParam1.Visible = true;
                            this.labelParam1.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr5");
                            this.textBoxParam1.Visible = true;
                            this.textBoxParam1.Text = "0";
                            this.textBoxParam1.MaxLength = 1;
                            this.labelParam2.Visible = true;
                            this.labelParam2.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr6");
                            this.textBoxParam2.Visible = true;
                            this.textBoxParam2.Text = "5";
                            this.textBoxParam2.MaxLength = 3;
                            this.tableLayoutPanelParam.RowStyles[0].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[1].Height = ROW_HEIGHT;
                            rows = 2;
                            break;
                        // Both codes share one layout: only row 3, with a value of up to 12
                        // characters defaulting to "1000".
                        case 0x50:
                        case 0x51:
                            this.labelParam4.Visible = true;
                            this.labelParam4.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr7");
                            this.textBoxParam4.Visible = true;
                            this.textBoxParam4.MaxLength = 12;
                            this.textBoxParam4.Text = "1000";
                            this.tableLayoutPanelParam.RowStyles[3].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        // All five codes share a four-row layout: a numeric input defaulting to 1
                        // in row 2, a 12-character value in row 3, a two-character value in row 9,
                        // and a description in row 15. The visible rows are not adjacent.
                        case 0x80:
                        case 0x81:
                        case 0x82:
                        case 0x83:
                        case 0x84:
                            this.labelParam3.Visible = true;
                            this.labelParam3.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr8");
                            this.numericParam3.Visible = true;
                            this.numericParam3.Value = 1;
                            this.labelParam4.Visible = true;
                            this.labelParam4.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr9");
                            this.textBoxParam4.Visible = true;
                            this.textBoxParam4.MaxLength = 12;
                            this.textBoxParam4.Text = "100";
                            this.labelParam10.Visible = true;
                            this.labelParam10.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr10");
                            this.textBoxParam10.Visible = true;
                            this.textBoxParam10.MaxLength = 2;
                            this.textBoxParam10.Text = "1";
                            this.labelParam16.Visible = true;
                            this.labelParam16.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr15");
                            this.textBoxParam16.Visible = true;
                            // The default description comes from the resource cache, not a
                            // literal, and its length is capped by
                            // CustomRUConst.MAX_DESCRIPTION_LENGTH.
                            this.textBoxParam16.Text = Re6Cache.Current.GetTextElement("SHT_Default_2");
                            this.textBoxParam16.MaxLength = CustomRUConst.MAX_DESCRIPTION_LENGTH;
                            this.tableLayoutPanelParam.RowStyles[2].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[3].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[9].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[15].Height = ROW_HEIGHT;
                            rows = 4;
                            break;
                        // Same single-row layout as 0x50 and 0x51, but with a default of "10".
                        case 0x86:
                        case 0x87:
                        case 0x8A:
                        case 0x8B:
                            this.labelParam4.Visible = true;
                            this.labelParam4.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr7");
                            this.textBoxParam4.Visible = true;
                            this.textBoxParam4.MaxLength = 12;
                            this.textBoxParam4.Text = "10";
                            this.tableLayoutPanelParam.RowStyles[3].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        // Registration
                        case 0x1D:
                            // This case is the only one that shows tableLayoutPanelRegistration.
                            // It gives row 18 and the registration panel room for 23 row heights
                            // and makes every control inside the panel visible.
                            this.tableLayoutPanelRegistration.Visible = true;
                            this.tableLayoutPanelParam.RowStyles[18].Height = 23 * ROW_HEIGHT;
                            this.tableLayoutPanelRegistration.Height = 23 * ROW_HEIGHT;

                            foreach (object o in this.tableLayoutPanelRegistration.Controls)
                            {
                                Control c = o as Control;

                                if (c != null)
                                {
                                    c.Visible = true;
                                }
                            }

                            // These two check boxes start checked whenever this case runs. The
                            // other registration inputs keep the values they already had.
                            this.checkBoxRegistrationParam10.Checked = true;
                            this.checkBoxRegistrationParam17.Checked = true;
                            // rows is 22 while the registration row and panel are sized for 23 row
                            // heights. The final parameter panel height is therefore ROW_HEIGHT *
                            // 22 + 6.
                            rows = 22;
                            break;
                        // Uses five consecutive rows, 4 to 8, each a 12-character numeric-style
                        // text field. The fifth label and text box are the underscore-prefixed
                        // _labelParam9 and _textBoxParam9.
                        case 0x85:
                            this.labelParam5.Visible = true;
                            this.labelParam5.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr16");
                            this.textBoxParam5.Visible = true;
                            this.textBoxParam5.MaxLength = 12;
                            this.textBoxParam5.Text = "1000";
                            this.labelParam6.Visible = true;
                            this.labelParam6.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr17");
                            this.textBoxParam6.Visible = true;
                            this.textBoxParam6.MaxLength = 12;
                            this.textBoxParam6.Text = "0";
                            this.labelParam7.Visible = true;
                            this.labelParam7.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr18");
                            this.textBoxParam7.Visible = true;
                            this.textBoxParam7.MaxLength = 12;
                            this.textBoxParam7.Text = "0";
                            this.labelParam8.Visible = true;
                            this.labelParam8.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr19");
                            this.textBoxParam8.Visible = true;
                            this.textBoxParam8.Text = "0";
                            this.textBoxParam8.MaxLength = 12;
                            this._labelParam9.Visible = true;
                            this._labelParam9.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr37");
                            this._textBoxParam9.Visible = true;
                            this._textBoxParam9.Text = "0";
                            this._textBoxParam9.MaxLength = 12;
                            this.tableLayoutPanelParam.RowStyles[4].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[5].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[6].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[7].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[8].Height = ROW_HEIGHT;
                            rows = 5;
                            break;
                        // Shows the two combo boxes in rows 16 and 17 without changing their
                        // selection, so each keeps whatever item it last held.
                        case 0x8D:
                            this.labelParam17.Visible = true;
                            this.labelParam17.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr21");
                            this.comboBoxParam17.Visible = true;
                            this.tableLayoutPanelParam.RowStyles[16].Height = ROW_HEIGHT;
                            this.labelParam18.Visible = true;
                            this.labelParam18.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr38");
                            this.comboBoxParam18.Visible = true;
                            this.tableLayoutPanelParam.RowStyles[17].Height = ROW_HEIGHT;
                            rows = 2;
                            break;
                        // Reuses the row 4 and row 5 text boxes from 0x85 with different labels
                        // and "0" defaults, together with the row 16 combo box also used by 0x8D.
                        case 0xD6:
                            this.labelParam5.Visible = true;
                            this.labelParam5.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr22");
                            this.textBoxParam5.Visible = true;
                            this.textBoxParam5.MaxLength = 12;
                            this.textBoxParam5.Text = "0";
                            this.labelParam6.Visible = true;
                            this.labelParam6.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr23");
                            this.textBoxParam6.Visible = true;
                            this.textBoxParam6.MaxLength = 12;
                            this.textBoxParam6.Text = "0";
                            this.labelParam17.Visible = true;
                            this.labelParam17.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr21");
                            this.comboBoxParam17.Visible = true;
                            this.tableLayoutPanelParam.RowStyles[4].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[5].Height = ROW_HEIGHT;
                            this.tableLayoutPanelParam.RowStyles[16].Height = ROW_HEIGHT;
                            rows = 3;
                            break;
                        // Clears the row 15 text field and caps it at
                        // CustomRUConst.MAX_OFD_LENGTH, unlike the 0x80 to 0x84 cases, which
                        // prefill the same field with a description.
                        case 0xD8:
                            this.labelParam16.Visible = true;
                            this.labelParam16.Text = Re6Cache.Current.GetTextElement("SHT_ParamDescr30");
                            this.textBoxParam16.Visible = true;
                            this.textBoxParam16.Text = string.Empty;
                            this.textBoxParam16.MaxLength = CustomRUConst.MAX_OFD_LENGTH;
                            this.tableLayoutPanelParam.RowStyles[15].Height = ROW_HEIGHT;
                            rows = 1;
                            break;
                        // These codes take no parameters. They leave rows at 0, so the panel is
                        // shown with no visible rows.
                        case 0x10:
                        case 0x11:
                        case 0x13:
                        case 0x16:
                        case 0x1E:
                        case 0x1F:
                        case 0x40:
                        case 0x41:
                        case 0x88:
                        case 0x89:
                        case 0x8C:
                        case 0xD7:
                        case 0xD9:
                        case 0xF1:
                        case 0xFC:
                        case 0xFF:
                            break;
                        // Any other code shows an error box. The method still goes on with rows at
                        // 0, so the empty parameter panel is shown and SelectedCommand keeps the
                        // unsupported command.
                        default:
                            MessageBox.Show("Command not supported", "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                    }

                    // Height is one ROW_HEIGHT per counted row plus 6. For example, 0x85 counts 5
                    // rows and gives ROW_HEIGHT * 5 + 6, and a no-parameter code gives just 6.
                    this.tableLayoutPanelParam.Height = ROW_HEIGHT * rows + 6;
                    // Shown again only at the end, after all rows and controls for the new command
                    // have been set up.
                    this.tableLayoutPanelParam.Visible = true;
                }
            }
        }

        #endregion
    }
}
