/*
 * Handles the main form's function-bar shortcut buttons, the printer synchronization and several
 * tool menu items. Shortcut buttons 1 to 8 open a chooser; the choice is written to the
 * configuration file under DefaultCommandF1 to DefaultCommandF8 and kept in that button's Tag.
 * Button 11 starts PrinterSyncronize instead, which reads the printer on a BackgroundWorker into a
 * fresh RxDatabase while a waiting dialog is open, and only on success makes it CurrentRxDb and
 * refills the panels. The menu handlers read CurrentComunicationType and pack rs232Params,
 * ethParams or mqttParams into an object array in a fixed order for the dialog they open.
 */
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Drawing2D;

using System;
using System.ComponentModel;
using System.Data;

using System.Security.Cryptography;

using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Enums;

namespace TalbeVex.SelvoMex
{
	public partial class MainForm : TalbeVex.SelvoMex.Multilang.BaseForm
	{
        #region Button Shortcut Function
        /// <summary>
        /// Routes a click by the button's Name, so the designer names must match these strings
        /// exactly; a button whose name is not listed does nothing.
        /// </summary>
        void buttonFuncionShortcut_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;

            if (sender != null)
            {
                switch (b.Name)
                {
                    // Buttons 1 to 8 each reconfigure their own slot; the number passed selects
                    // both the settings key and the button whose Tag is updated.
                    case "buttonFuncionShortcut1":
                        ManageShortcutFunctionsButton(1);
                        break;
                    case "buttonFuncionShortcut2":
                        ManageShortcutFunctionsButton(2);
                        break;
                    case "buttonFuncionShortcut3":
                        ManageShortcutFunctionsButton(3);
                        break;
                    case "buttonFuncionShortcut4":
                        ManageShortcutFunctionsButton(4);
                        break;
                    case "buttonFuncionShortcut5":
                        ManageShortcutFunctionsButton(5);
                        break;
                    case "buttonFuncionShortcut6":
                        ManageShortcutFunctionsButton(6);
                        break;
                    case "buttonFuncionShortcut7":
                        ManageShortcutFunctionsButton(7);
                        break;
                    case "buttonFuncionShortcut8":
                        ManageShortcutFunctionsButton(8);
                        break;
                    // Button 11 has no configurable slot and always synchronizes with the printer.
                    case "buttonFuncionShortcut11":
                        PrinterSyncronize();
                        break;

                }
            }
        }
        /// <summary>
        /// Runs a shortcut by clicking the matching menu item, so the shortcut and the menu share
        /// one handler, including its checks and dialogs. The value is a boxed ShortcutTypeEnum,
        /// the form ManageShortcutFunctionsButton stores in a button's Tag; null, or a value not
        /// listed below, does nothing.
        /// </summary>
        void PerformShortcutFunctionsButton(object value)
        {
            if (value != null)
            {
                ShortcutTypeEnum shortcutType = (ShortcutTypeEnum)value;

                switch (shortcutType)
                {
                    case ShortcutTypeEnum.AdvancedCommands:
                        advancedCommandToolStripMenuItem.PerformClick();
                        break;

                    case ShortcutTypeEnum.AdvancedReport:
                        advancedReportToolStripMenuItem.PerformClick();
                        break;

                    case ShortcutTypeEnum.AdvancedZeroing:
                        advancedZeroingToolStripMenuItem.PerformClick();
                        break;

                    case ShortcutTypeEnum.CustomRUTest:
                        customRUTestToolStripMenuItem.PerformClick();
                        break;

                    case ShortcutTypeEnum.EthernetPortSettings:
                        ethernetPortSettingsToolStripMenuItem.PerformClick();
                        break;

                    case ShortcutTypeEnum.SerialPortSettings:
                        serialPortSettingsToolStripMenuItem.PerformClick();
                        break;
                    case ShortcutTypeEnum.MqttSettings:
                        mqttPortSettingsToolStripMenuItem.PerformClick();
                        break;
                }
            }
        }
        /// <summary>
        /// Lets the user pick the action of shortcut slot index (1 to 8) and stores it in two
        /// places: the configuration file, so it holds at the next start, and the button's Tag, for
        /// use in this session.
        /// </summary>
        void ManageShortcutFunctionsButton(int index)
        {
            String key = "";

            // Maps the slot to its settings key, e.g. index 3 gives "DefaultCommandF3".
            switch (index)
            {
                case 1:
                    key = "DefaultCommandF1";
                    break;

                case 2:
                    key = "DefaultCommandF2";
                    break;

                case 3:
                    key = "DefaultCommandF3";
                    break;

                case 4:
                    key = "DefaultCommandF4";
                    break;

                case 5:
                    key = "DefaultCommandF5";
                    break;

                case 6:
                    key = "DefaultCommandF6";
                    break;

                case 7:
                    key = "DefaultCommandF7";
                    break;

                case 8:
                    key = "DefaultCommandF8";
                    break;

            }

            #region Read and Manage From Configuration
            // The setting is read fresh from the file; when the key is missing the value is null,
            // which Convert.ToInt32 turns into 0, so the chooser opens on the enum's zero value.
            ShortcutTypeEnum val = (ShortcutTypeEnum)Convert.ToInt32(GlobalConst.ReadCustomAppSettings(key));

            //Read
            ShorcutListForm f = new ShorcutListForm() { SelectedValue = val };

            // The dialog result is not checked: whatever SelectedValue holds after the dialog
            // closes is written back, even when nothing was changed.
            f.ShowDialog();

            //Update
            GlobalConst.UpdateCustomAppSettings(key, ((int)f.SelectedValue).ToString());
            #endregion
            #region Perform Associated Action
            // The Tag gets the value just saved, keeping the button and the configuration file in
            // step.
            val = f.SelectedValue;

            switch (index)
            {
                case 1:
                    buttonFuncionShortcut1.Tag = val;
                    break;

                case 2:
                    buttonFuncionShortcut2.Tag = val;
                    break;

                case 3:
                    buttonFuncionShortcut3.Tag = val;
                    break;

                case 4:
                    buttonFuncionShortcut4.Tag = val;
                    break;

                case 5:
                    buttonFuncionShortcut5.Tag = val;
                    break;

                case 6:
                    buttonFuncionShortcut6.Tag = val;
                    break;

                case 7:
                    buttonFuncionShortcut7.Tag = val;
                    break;

                case 8:
                    buttonFuncionShortcut8.Tag = val;
                    break;
            }
            #endregion
        }

        #endregion
        #region Syncronize Printer
        /// <summary>
        /// Synchronization works on tempDb rather than CurrentRxDb, so a read that fails or stops
        /// halfway leaves the loaded database and panels as they were.
        /// </summary>
        void PrinterSyncronize()
        {
            WaitOperation wo = new WaitOperation();

            RxDatabase tempDb = new RxDatabase();

            BackgroundWorker bw = new BackgroundWorker();

            // Progress reporting must be on because the worker is passed to the parser, which
            // reports through it while reading.
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;

            // WinForms raises ProgressChanged on the UI thread, so the status bar can be set here
            // directly; the percentage must lie within the progress bar's range or setting Value
            // throws.
            bw.ProgressChanged += (object snd, ProgressChangedEventArgs ea) =>
            {
                this.toolStripProgressBar.Value = ea.ProgressPercentage;
            };

            // Runs on a pool thread. The printer read picks the channel parameters in the order
            // the parser expects: for RS232 baud rate, data bits, handshake, parity, port name,
            // stop bits, DTR and RTS; for Ethernet address then port.
            bw.DoWork += (object snd, DoWorkEventArgs ea) =>
            {

                try
                {
                    switch (this.CurrentComunicationType)
                    {
                        case ComunicationTypeEnum.RS232:
                            ea.Result = FwProtocolToRxDatabaseParser.SyncronizePrinter(ref tempDb,
                                ComunicationTypeEnum.RS232,
                                ref bw,
                                new object[] {
                                    this.rs232Params.BaudRate, 
                                    this.rs232Params.DataBits,  
                                    this.rs232Params.HandshakeProp,
                                    this.rs232Params.Parity,
                                    this.rs232Params.PortName, 
                                    this.rs232Params.StopBits,
                                    this.rs232Params.Dtr,
                                    this.rs232Params.Rts
                                });

                            break;

                        case ComunicationTypeEnum.Ethernet:
                            ea.Result = FwProtocolToRxDatabaseParser.SyncronizePrinter(ref tempDb,
                                ComunicationTypeEnum.Ethernet,
                                ref bw,
                                new object[] {
                                    this.ethParams.Address, 
                                    this.ethParams.Port
                                });

                            break;
                        // MQTT is not handled here: the notice is shown from the worker thread
                        // without an owner and ea.Result stays null, so the completion handler
                        // then takes its failure branch as well.
                        case ComunicationTypeEnum.MQTT:
                            MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg61"),
                                                           this.Text,
                                                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        case ComunicationTypeEnum.USB:
                            throw new NotImplementedException("USB Comunication NOT Implemented");

                        default:
                            throw new NotImplementedException("Comunication Type NOT Selected");
                    }
                }
                catch (Exception ex)
                {
                    ClearProgress();
                    // The message box is shown through Invoke so it runs on the UI thread, owned
                    // by this form.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(this,
                                        ex.Message,
                                        Re6Cache.Current.GetTextElement("TitleError"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            };

            // Runs on the UI thread once DoWork returns. Success needs an OperationResult with
            // OperationIsOK; a null or other Result goes to the error branch, which shows "Generic
            // Error" when there is no result message.
            bw.RunWorkerCompleted += (object snd, RunWorkerCompletedEventArgs ea) =>
            {
                OperationResult result = ea.Result as OperationResult;

                //Chiude la finestra di attesa
                wo.CloseDialog();
                ClearProgress();

                if (result != null && result.OperationIsOK)
                {
                    // CurrentRxDb is replaced before the panels are filled because each fill reads
                    // from it.
                    this.CurrentRxDb = tempDb;

                    FillAttributesPanel(this.CurrentRxDb);

                    FillParamButtonList(this.CurrentRxDb.SingleParams);

                    FillTableListView(this.CurrentRxDb.Tables);

                    toolStripStatusLabelSourceFile.Text = String.Format(Re6Cache.Current.GetTextElement("SourceType"), this.CurrentRxDb.PrinterModelName);
                    wo.DisposeDialog();
                }
                else
                {
                    // The waiting dialog is disposed before the error box so the box is not hidden
                    // behind it.
                    wo.DisposeDialog();
                    MessageBox.Show(this, result == null ? "Generic Error" : result.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                this.Focus();

                return;
            };

            // The worker starts before the waiting dialog is shown; the dialog is closed and
            // disposed only by the completion handler.
            bw.RunWorkerAsync();
            wo.Show(this);
        }
        #endregion

        #region Menu
        /// <summary>
        /// Show or Hide the funcion button
        /// </summary>
        private void hideShowFuncionBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideFuncionButton();
        }

        /// <summary>
        /// Opens the custom RU test dialog on the current channel. The parameter arrays keep the
        /// same order as in PrinterSyncronize, since the dialog receives them untyped.
        /// </summary>
        private void cUSTOMRUDebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object[] ComunicationParams = null;

            switch (this.CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    ComunicationParams = new object[] {
                                    this.rs232Params.BaudRate, 
                                    this.rs232Params.DataBits,  
                                    this.rs232Params.HandshakeProp,
                                    this.rs232Params.Parity,
                                    this.rs232Params.PortName, 
                                    this.rs232Params.StopBits,
                                    this.rs232Params.Dtr,
                                    this.rs232Params.Rts
                                };
                    break;

                case ComunicationTypeEnum.Ethernet:
                    ComunicationParams = new object[] {
                                    this.ethParams.Address,
                                    this.ethParams.Port
                                };

                    break;

                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException("USB Comunication NOT Implemented");

                // MQTT is refused with a notice and no dialog opens; USB and an unselected channel
                // throw out of the click handler.
                case ComunicationTypeEnum.MQTT:
                    MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg61"),
                                                           this.Text,
                                                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                default:
                    throw new NotImplementedException("Comunication Type NOT Selected");
            }

            CustomRUTestForm f = new CustomRUTestForm() { ComunicationType = this.CurrentComunicationType, ComunicationParams = ComunicationParams };

            f.ShowDialog();
        }

        /// <summary>
        /// Opens the journal browser modally; it gets nothing from this form's state.
        /// </summary>
        private void electronicJournalBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EJ.RomaniaJournalBrowserForm f = new EJ.RomaniaJournalBrowserForm();
            f.ShowDialog();
        }

        private void fiscalMemoryBrowserToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            FiscalMem.RomaniaFiscalMemBrowserForm f = new FiscalMem.RomaniaFiscalMemBrowserForm();
            f.ShowDialog();
        }

        /// <summary>
        /// Renumbers tables in the loaded database only in memory: every table whose FamilyCode
        /// contains "340" and whose Id is "13" gets Id "19". For example, tables with family "340"
        /// and ids "13" and "20" end up with "19" and "20", and the conversion counts as done.
        /// </summary>
        private void customerTableConversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Re6Cache.Current.GetTextElement("ConfirmConvertMsg"),
                               Re6Cache.Current.GetTextElement("ConfirmConvertTitle"),
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                bool convertOk = false;

                // With no database loaded, or with no table matching, convertOk stays false and
                // the warning is shown instead of the success message.
                if (currentRxDb != null)
                {
                    if (currentRxDb.Tables != null)
                    {
                        var tables = currentRxDb.Tables.Where(t => t.FamilyCode.Contains("340"));

                        if (tables != null)
                        {
                            foreach (var t in tables)
                            {
                                // The comparison ignores case, and a table that already has Id
                                // "19" is left alone and does not count as converted.
                                if (String.Compare(t.Id, "13", true) == 0)
                                {
                                    t.Id = "19";
                                    convertOk = true;
                                }
                            }
                        }
                    }
                }

                if (convertOk)
                {
                    MessageBox.Show(this,
                                               Re6Cache.Current.GetTextElement("ConversionOKMsg"),
                                               Re6Cache.Current.GetTextElement("TitleInfo"),
                                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("ConversionKOMsg"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        private void toolStripComboBoxChannel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the CSV summary dialog modally; it does not use the loaded database or the
        /// channel.
        /// </summary>
        private void createCSVSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiscalReportCSVForm f = new FiscalReportCSVForm();
            f.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Admin tools need a loaded database; without one the user is told so and no dialog opens.
        /// </summary>
        private void adminToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CurrentRxDb == null)
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg1"), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var adminToolsParams = CurrentRxDb.SingleParams.Where(p => p.GroupType == ParamTypeEnum.Advanced).ToList();

            object[] ComunicationParams = null;

            // Unlike the debug and synchronization paths, MQTT is accepted here; its array holds
            // broker URL, MQTT user, MQTT password, device id, test flag and password, in that
            // order, and expects mqttParams to be set.
            switch (this.CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    ComunicationParams = new object[] {
                                    this.rs232Params.BaudRate, 
                                    this.rs232Params.DataBits,  
                                    this.rs232Params.HandshakeProp,
                                    this.rs232Params.Parity,
                                    this.rs232Params.PortName, 
                                    this.rs232Params.StopBits,
                                    this.rs232Params.Dtr,
                                    this.rs232Params.Rts
                                };
                    break;

                case ComunicationTypeEnum.Ethernet:
                    ComunicationParams = new object[] {
                                    this.ethParams.Address,
                                    this.ethParams.Port
                                };
                    break;
                case ComunicationTypeEnum.MQTT:
                    ComunicationParams = new object[] {
                                    this.mqttParams.BrokerURL,
                                    this.mqttParams.UserMqtt,
                                    this.mqttParams.PassMqtt,
                                    this.mqttParams.DeviceID,
                                    this.mqttParams.IsTest,
                                    this.mqttParams.Password
                                };
                    break;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException("USB Comunication NOT Implemented");

                default:
                    throw new NotImplementedException("Comunication Type NOT Selected");
            }

            // ParentMap gives the dialog a reference back to this form, along with the channel
            // type and its parameters.
            AdminToolsReportForm f = new AdminToolsReportForm()
            {
                ParentMap = this,

                ComunicationType = this.CurrentComunicationType,
                ComunicationParams = ComunicationParams,
            };

            f.ShowDialog();

        }

        #region Protected Override Methods

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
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
    }
}
