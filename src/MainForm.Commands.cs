/*
 * Handles the main window's menu and button commands: loading a template database, editing
 * parameter families, writing the current database to the printer, and opening the tools that talk
 * to the printer. These handlers share CurrentRxDb, the selected CurrentComunicationType, and the
 * rs232Params, ethParams and mqttParams settings. The settings handlers replace those settings and
 * the printer commands read them. Printer tools get the active link's settings as an untyped
 * object array, while the save command passes them straight to RxDatabaseToFwProtocolParser on a
 * BackgroundWorker. Long operations show a WaitOperation dialog right after RunWorkerAsync and
 * close it in RunWorkerCompleted before reporting the OperationResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Parser;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Enums;

namespace TalbeVex.SelvoMex
{
    public partial class MainForm : BaseForm
    {

        /// <summary>
        /// Writes the loaded database to the printer after the user picks what to save. A database
        /// must be loaded. Any dialog result other than OK leaves CurrentRxDb and the printer
        /// untouched.
        /// </summary>
        private void buttonSaveDataOnPrinter_Click(object sender, EventArgs e)
        {
            if (CurrentRxDb == null)
            {
                // Nessun file caricato
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg1"),
                    Re6Cache.Current.GetTextElement("TitleInfo"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The dialog works on the database and the allowed-parameter manager given here. Its
            // DB property is read back on OK, so the instance it returns becomes the one that is
            // saved.
            SelectParamToSaveForm saveForm = new SelectParamToSaveForm()
            {
                DB = CurrentRxDb,
                AllowedParMgr = this.AllowedParMgr
            };
            saveForm.ShowDialog();

            if (saveForm.DialogResult == DialogResult.OK)
            {
                CurrentRxDb = saveForm.DB;

                // The wait dialog is created before the worker so the completion handler can close
                // and dispose this same instance.
                WaitOperation wo = new WaitOperation();

                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                // ProgressChanged is raised on the thread that started the worker, here the UI
                // thread, so the progress bar is set directly. The worker itself is passed by ref
                // to the parser, so progress reported during the save arrives here.
                worker.ProgressChanged += delegate(object snd, ProgressChangedEventArgs ea)
                {
                    toolStripProgressBar.Value = ea.ProgressPercentage;
                };
                // Runs on a thread-pool thread. The database is copied into a local because the
                // parser takes it by ref. Whatever instance the parser leaves there is written
                // back to CurrentRxDb only after the call returns.
                worker.DoWork += delegate(object snd, DoWorkEventArgs ea)
                {
                    // Export Data on Printer
                    RxDatabase rxDbToSave = CurrentRxDb;
                    // Every link type uses the same parser call with its own trailing settings:
                    // eight serial values, address and port, or broker URL, user and password.
                    switch (CurrentComunicationType)
                    {
                        case ComunicationTypeEnum.RS232:
                            ea.Result = RxDatabaseToFwProtocolParser.SaveRxDatabaseOnPrinter(ref rxDbToSave, ComunicationTypeEnum.RS232, ref worker,
                                rs232Params.BaudRate,
                                rs232Params.DataBits,
                                rs232Params.HandshakeProp,
                                rs232Params.Parity,
                                rs232Params.PortName,
                                rs232Params.StopBits,
                                rs232Params.Dtr,
                                rs232Params.Rts);
                            break;
                        case ComunicationTypeEnum.Ethernet:
                            ea.Result = RxDatabaseToFwProtocolParser.SaveRxDatabaseOnPrinter(ref rxDbToSave, ComunicationTypeEnum.Ethernet, ref worker,
                                ethParams.Address,
                                ethParams.Port);
                            break;
                        case ComunicationTypeEnum.MQTT:
                            // With MQTT selected but no stored settings, ea.Result stays null. The
                            // completion handler then finds no OperationResult and shows the
                            // "Generic Error" text.
                            if (mqttParams != null)
                                ea.Result = RxDatabaseToFwProtocolParser.SaveRxDatabaseOnPrinter(ref rxDbToSave, ComunicationTypeEnum.MQTT, ref worker,
                                    mqttParams.BrokerURL, 
                                    mqttParams.UserMqtt, 
                                    mqttParams.PassMqtt);
                            break;
                        case ComunicationTypeEnum.USB:
                            // An exception thrown inside DoWork is caught by BackgroundWorker and
                            // arrives as ea.Error in RunWorkerCompleted. There it is reported
                            // through the generic error message.
                            throw new NotImplementedException("USB Comunication NOT Implemented");                            
                        default:
                            throw new NotImplementedException("Comunication Type NOT Selected"); 
                    }
                    CurrentRxDb = rxDbToSave;
                };
                // Runs on the UI thread once DoWork ends, whether it returned or threw. The wait
                // dialog is closed and disposed and the progress bar reset before any message box
                // appears.
                worker.RunWorkerCompleted += delegate(object snd, RunWorkerCompletedEventArgs ea)
                {
                    wo.CloseDialog();
                    wo.DisposeDialog();

                    ClearProgress();

                    // RunWorkerCompletedEventArgs.Result throws when Error is set, so Result is
                    // read only for a clean run. A failed run falls into the error branch with
                    // result null.
                    OperationResult result = (ea.Error == null) ? ea.Result as OperationResult : null;
                    if (result != null && result.OperationIsOK)
                    {
                        MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg1"),
                            Re6Cache.Current.GetTextElement("TitleInfo"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The ErrorMsg2 text is formatted with a newline and the detail string.
                        // The detail is the parser's message, or "Generic Error" when no
                        // OperationResult came back.
                        MessageBox.Show(this, String.Format(
                            Re6Cache.Current.GetTextElement("ErrorMsg2"),
                            Environment.NewLine,
                            (result == null) ? "Generic Error": result.Message),
                            Re6Cache.Current.GetTextElement("TitleError"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Forzo il rientro nel programma
                    this.Focus();
                };

                // The worker starts before the wait dialog is shown. Show is modeless, so this
                // handler returns at once and the form keeps processing messages while the save
                // runs.
                worker.RunWorkerAsync();
                wo.Show(this);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutForm = new AboutBox();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// On OK, both the serial parameter set and the chosen preset are replaced and the status
        /// bar is refreshed. The port name and preset are also stored through
        /// GlobalConst.UpdateCustomAppSettings. Any other result changes nothing.
        /// </summary>
        private void serialPortSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SerialSettingsForm serialSettings = new SerialSettingsForm(
                this.rs232Params,
                this.rs232Settings);

            serialSettings.ShowDialog();

            if (serialSettings.DialogResult != DialogResult.OK)
                return;

            this.rs232Params = serialSettings.Params;
            this.rs232Settings = serialSettings.CurrentSettings;

            SetStatusLabelCommType();

            GlobalConst.UpdateCustomAppSettings("DefaultComPortName", serialSettings.Params.PortName);
            // The preset enum is stored as its integer value in text form, so code reading this
            // setting back must parse it as a number.
            GlobalConst.UpdateCustomAppSettings("DefaultComPreconfig", ((int)this.rs232Settings).ToString());
        }

        /// <summary>
        /// Replaces only the in-memory Ethernet settings and refreshes the status bar. Unlike the
        /// serial handler, nothing is passed to UpdateCustomAppSettings.
        /// </summary>
        private void ethernetPortSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EthernetSettingsForm ethernetSettings = new EthernetSettingsForm(this.ethParams);

            ethernetSettings.ShowDialog();

            if (ethernetSettings.DialogResult != DialogResult.OK)
                return;

            this.ethParams = ethernetSettings.Params;

            SetStatusLabelCommType();
        }

        /// <summary>
        /// OK stores the new MQTT settings and Cancel clears them to null, which the save command
        /// then reports as a generic error. Any other dialog result keeps the previous settings.
        /// The status label is refreshed in every case.
        /// </summary>
        private void mqttPortSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MqttSettingsForm mqttSettings = new MqttSettingsForm(this.mqttParams);

            mqttSettings.ShowDialog();

            switch (mqttSettings.DialogResult)
            {
                case DialogResult.OK:
                    this.mqttParams = mqttSettings.Params;
                    break;
                case DialogResult.Cancel:
                    this.mqttParams = null;
                    break;
            }

            SetStatusLabelCommType();
        }

        /// <summary>
        /// Shared click handler for the parameter-family buttons. It does nothing unless the sender
        /// is a Button and a database with SingleParams is loaded.
        /// </summary>
        private void buttonParam_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // The caption is matched exactly against FamilyDescription. Admin-level entries are
            // then dropped unless the super-user bypass is on, and the allowed-parameter list is
            // applied last. For example, 10 family parameters with 3 admin-level ones leave 7 for
            // a normal user before the allowed list filters further.
            if (btn != null && CurrentRxDb != null && CurrentRxDb.SingleParams != null)
            {
                // List of all parameters subsections that reports to the specific button
                PrinterParamBase[] pParams = CurrentRxDb.SingleParams.Where(
                    p => p.FamilyDescription == btn.Text).ToArray();

                // Se non è l'utente di backdoor toglie i parametri amministrativi
                if (!GlobalConst.SuperUserBypass)
                    pParams = pParams.Where(p => !p.AdminLevel).ToArray();

                // Recupera solamente i parametri Abilitati dal XML dell'XPos
                pParams = AllowedParMgr.GetAllowedParametersFromGlob(pParams.ToList()).ToArray();

                PrinterParamSettingsForm pForm = new PrinterParamSettingsForm()
                {
                    PrinterParameters = pParams
                };

                pForm.ShowDialog();

                if (pForm.DialogResult != DialogResult.OK)
                    return;

                // Only OK merges the edited parameters back through UpdateRxDatabase. Cancelling
                // discards whatever was changed in the dialog.
                UpdateRxDatabase(pForm.PrinterParameters);
            }
        }

        /// <summary>
        /// Loads a template chosen from TemplatesList in the background. The file path is the
        /// application base directory, then XML\Templates\, then the template's FileName. For
        /// example, FileName "a.xml" becomes &lt;base&gt;XML\Templates\a.xml.
        /// </summary>
        private void buttonLoadDefaultData_Click(object sender, EventArgs e)
        {
            // Shows templates list
            SelectTemplateForm stForm = new SelectTemplateForm();
            stForm.Templates = this.TemplatesList;

            if (stForm.ShowDialog() == DialogResult.OK)
            {
                // Check if item has been selected
                if (stForm.SelectedItem != null &&
                    !String.IsNullOrEmpty(stForm.SelectedItem.FileName))
                {
                    WaitOperation wo = new WaitOperation();
                    // tempDb is filled through the out parameter inside DoWork and read in
                    // RunWorkerCompleted. CurrentRxDb is replaced only when the load reports
                    // success, so a failed load keeps the previously loaded database.
                    RxDatabase tempDb = null;

                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += delegate(object snd, DoWorkEventArgs ea)
                    {
                        ea.Result = XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out tempDb,                            
                            String.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"XML\Templates\", stForm.SelectedItem.FileName), false);
                    };
                    worker.RunWorkerCompleted += delegate(object snd, RunWorkerCompletedEventArgs ea)
                    {
                        wo.CloseDialog();

                        OperationResult result = ea.Result as OperationResult;

                        if (result != null && result.OperationIsOK)
                        {
                            // The new database is shown by rebuilding the attributes panel, the
                            // parameter buttons and the table list, then naming the template file
                            // in the status bar.
                            CurrentRxDb = tempDb;

                            FillAttributesPanel(CurrentRxDb);
                            FillParamButtonList(CurrentRxDb.SingleParams);
                            FillTableListView(CurrentRxDb.Tables);
                            toolStripStatusLabelSourceFile.Text = String.Format(Re6Cache.Current.GetTextElement("SourceType"), stForm.SelectedItem.FileName);
                            
                            wo.DisposeDialog();
                        }
                        else
                        {
                            // Display error
                            wo.DisposeDialog();
                            MessageBox.Show(this, result.Message,
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Forzo il rientro nel programma
                        this.Focus();
                    };

                    worker.RunWorkerAsync();
                    wo.Show(this);
                }
                else
                {
                    // Reached when the template dialog returns OK with no item selected or with an
                    // item whose FileName is empty.
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg3"),
                        Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// A double-click on a table cell runs the modify button's Click handler, so both paths
        /// share one editing flow.
        /// </summary>
        private void dataGridViewTablesDetail_CellDoubleClick(object sender,
                                                              DataGridViewCellEventArgs e)
        {
            buttonActionModify.PerformClick();
        }

        /// <summary>
        /// The level is read back whatever the dialog result, so the value the dialog holds on
        /// closing becomes the application log level.
        /// </summary>
        private void logSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogForm logForm = new LogForm()
            {
                CurrentLogLevel = AppLog.LogLevel
            };

            logForm.ShowDialog();

            AppLog.LogLevel = logForm.CurrentLogLevel;
        }

        /// <summary>
        /// Requires a loaded database. The PLU table is found by its index, PLUTableIndex, within
        /// Tables.
        /// </summary>
        private void importPLUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportPLUForm pluForm = new ImportPLUForm();

            pluForm.PLUTable = CurrentRxDb.Tables[CurrentRxDb.PLUTableIndex];
            pluForm.ShowDialog();
        }

        /// <summary>
        /// Requires a loaded database. The keyboard dialog receives the printer model, the keyboard
        /// table and its grid size as X_Length and Y_Length.
        /// </summary>
        private void buttonKeyboardConfig_Click(object sender, EventArgs e)
        {
            KeyboardForm kbForm = new KeyboardForm();

            kbForm.PrinterModelName = CurrentRxDb.PrinterModelName;
            kbForm.KeyboardTable = CurrentRxDb.KeyboardTable;
            kbForm.X_Length = CurrentRxDb.Keyboard_X;
            kbForm.Y_Length = CurrentRxDb.Keyboard_Y;
            kbForm.ShowDialog();
        }

        /// <summary>
        /// Checks for unsaved edits in the single parameters first, then the tables, then the
        /// keyboard table, and stops at the first change. With no database loaded nothing is
        /// checked and the form closes without asking.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Checks if there are Databases changes not saved
            bool changesPresent = false;
            if (CurrentRxDb != null)
            {
                for (int i = 0; i < CurrentRxDb.SingleParams.Count; i++)
                {
                    if (CurrentRxDb.SingleParams[i].IsDifferentFromOriginal)
                    {
                        changesPresent = true;
                        break;
                    }
                }

                if (!changesPresent)
                {
                    for (int i = 0; i < CurrentRxDb.Tables.Count; i++)
                    {
                        if (CurrentRxDb.Tables[i].IsDifferentFromOriginal)
                        {
                            changesPresent = true;
                            break;
                        }
                    }
                }

                // The keyboard table is kept out of Tables, so it is checked apart.
                if (!changesPresent && CurrentRxDb.KeyboardTable != null)
                    changesPresent = CurrentRxDb.KeyboardTable.IsDifferentFromOriginal;
            }

            // Answering No sets e.Cancel and keeps the form open. Yes lets it close without saving
            // the edits.
            if (changesPresent)
            {
                if (MessageBox.Show(Re6Cache.Current.GetTextElement("InfoMsg2"),
                            this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    e.Cancel = true;
            }

            // Called after e.Cancel is decided, so the base handling and Closing subscribers see
            // the final choice.
            base.OnClosing(e);
        }

        /// <summary>
        /// Opens the image import dialog with the active link's settings. The link type is checked
        /// before the database. MQTT shows ErrorMsg61 and returns, USB or no selection throws, and
        /// only then is a loaded database with ImagesData required.
        /// </summary>
        private void importImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object[] commObj = null;

            switch(CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    // The array carries no names, so position alone identifies each value. The
                    // order is baud rate, data bits, handshake, parity, port name, stop bits, DTR,
                    // RTS, the same order the save command passes to the parser.
                    commObj = new object[] { 
                                        rs232Params.BaudRate,
                                        rs232Params.DataBits,
                                        rs232Params.HandshakeProp,
                                        rs232Params.Parity,
                                        rs232Params.PortName,
                                        rs232Params.StopBits,
                                        rs232Params.Dtr,
                                        rs232Params.Rts };
                    break;
                case ComunicationTypeEnum.Ethernet:
                    // Ethernet arrays hold two elements, the address followed by the port.
                    commObj = new object[] {
                                        ethParams.Address,
                                        ethParams.Port };
                    break;
                case ComunicationTypeEnum.MQTT:
                    MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg61"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException("USB Comunication NOT Implemented");
                default:
                    throw new NotImplementedException("Comunication Type NOT Selected");                    
            }

            if (this.CurrentRxDb != null && this.CurrentRxDb.ImagesData != null)
            {
                ImportImagesForm iiForm = new ImportImagesForm();
                iiForm.ImagesData = this.CurrentRxDb.ImagesData;
                iiForm.CurrentDb = this.CurrentRxDb;
                iiForm.ComunicationType = this.CurrentComunicationType;
                iiForm.ComunicationParams = commObj;
                iiForm.ShowDialog();
            }
            else
            {
                // File xml non opportuno
                MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg38"),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Methods

        /// <summary>
        /// Resets the progress bar to zero from any thread. Off the UI thread the reset is queued
        /// with BeginInvoke and the method returns without waiting for it.
        /// </summary>
        private void ClearProgress()
        {
            if (this.InvokeRequired)
            {
                // Call delegate
                this.BeginInvoke(
                    new MethodInvoker(() => {
                        // Update Progress Bar
                        toolStripProgressBar.Value = 0;
                    })
                );
            }
            else
            {
                // Update Progress Bar
                toolStripProgressBar.Value = 0;
            }
        }

        #endregion // Methods

        private void eJBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EJ.JournalBrowserForm jbForm = new EJ.JournalBrowserForm();
            jbForm.ShowDialog();
        }

        private void fiscalMemoryBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiscalMem.FiscalMemBrowserForm fmForm = new FiscalMem.FiscalMemBrowserForm();
            fmForm.ShowDialog();
        }

        /// <summary>
        /// After a successful login, refreshes the user label and shows each database menu item
        /// only when its configuration flag and the super-user bypass are both set. It then
        /// rebuilds the parameter buttons and table list from the loaded database.
        /// </summary>
        private void adminLoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasswordForm pForm = new PasswordForm();
            if (pForm.ShowDialog() == DialogResult.OK)
            {
                this.SetUserLabel();

                this.databaseToolStripMenuItem1.Visible = GlobalConst.DatabaseMenuItem1Visible && GlobalConst.SuperUserBypass;
                this.databaseToolStripMenuItem2.Visible = GlobalConst.DatabaseMenuItem2Visible && GlobalConst.SuperUserBypass;

                if (CurrentRxDb != null)
                {
                    if (CurrentRxDb.SingleParams != null)
                    {
                        FillParamButtonList(CurrentRxDb.SingleParams);
                    }
                    if (CurrentRxDb.Tables != null)
                    {
                        FillTableListView(CurrentRxDb.Tables);
                    }

                    if (CurrentRxDb.KeyboardTable != null && CurrentRxDb.IsKeyboardPresent)
                    {
                        // A non-admin keyboard table is usable by anyone, an admin-level one only
                        // with the bypass. The table must also have at least one row. For example,
                        // an admin-level table with 5 rows is disabled for a normal user and
                        // enabled with the bypass, while a table with 0 rows is always disabled.
                        bool enabled = GlobalConst.SuperUserBypass || !CurrentRxDb.KeyboardTable.AdminLevel;
                        this.buttonKeyboardConfig.Enabled = CurrentRxDb.KeyboardTable.Rows.Count > 0 && enabled;
                    }
                    else
                        this.buttonKeyboardConfig.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Needs only the link settings, not a loaded database. As in the image import handler,
        /// MQTT is refused and USB or no selection throws.
        /// </summary>
        private void fiscalReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object[] commObj = null;

            switch(CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    commObj = new object[] { 
                                        rs232Params.BaudRate,
                                        rs232Params.DataBits,
                                        rs232Params.HandshakeProp,
                                        rs232Params.Parity,
                                        rs232Params.PortName,
                                        rs232Params.StopBits,
                                        rs232Params.Dtr,
                                        rs232Params.Rts };
                    break;
                case ComunicationTypeEnum.Ethernet:
                    commObj = new object[] {
                                        ethParams.Address,
                                        ethParams.Port };
                    break;
                case ComunicationTypeEnum.MQTT:
                    MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg61"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException("USB Comunication NOT Implemented");
                default:
                    throw new NotImplementedException("Comunication Type NOT Selected");                    
            }

            FiscalReportForm frForm = new FiscalReportForm()
            {
                ComunicationType = this.CurrentComunicationType,
                ComunicationParams = commObj
            };
                        
            frForm.ShowDialog();
        }

        private void customRUTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // The test tool path is relative to the current working directory, not to the
            // application folder. Standard output is redirected but never read. The path is made
            // full with the system's separators, which Mono needs to start it.
            Process process = new Process();
            ProcessStartInfo info = new ProcessStartInfo(Path.GetFullPath(Path.Combine("RUSProtocolTEST", "Custom.Fiscal.RUSProtocolTEST.exe")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process.StartInfo = info;
            // Start returns once the process has launched. This handler neither waits for it to
            // exit nor reads its output.
            process.Start();          
        }

        /// <summary>
        /// Opens the advanced configuration dialog for the SingleParams whose GroupType is
        /// Advanced. The database check comes first, so with nothing loaded the user sees ErrorMsg1
        /// even if MQTT is selected.
        /// </summary>
        private void groupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentRxDb == null)
            {
                // Nessun file caricato
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg1"),
                    Re6Cache.Current.GetTextElement("TitleInfo"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Recupera solamente i parametri Gruppo
            List<PrinterParamBase> paramGroupList = CurrentRxDb.SingleParams.Where(
                    p => p.GroupType == ParamTypeEnum.Advanced).ToList();

            object[] commObj = null;

            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    commObj = new object[] { 
                                        rs232Params.BaudRate,
                                        rs232Params.DataBits,
                                        rs232Params.HandshakeProp,
                                        rs232Params.Parity,
                                        rs232Params.PortName,
                                        rs232Params.StopBits,
                                        rs232Params.Dtr,
                                        rs232Params.Rts };
                    break;
                case ComunicationTypeEnum.Ethernet:
                    commObj = new object[] {
                                        ethParams.Address,
                                        ethParams.Port };
                    break;
                case ComunicationTypeEnum.MQTT:
                    MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg61"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException("USB Comunication NOT Implemented");
                default:
                    throw new NotImplementedException("Comunication Type NOT Selected");                    
            }

            // The dialog gets this form as ParentMap, the link type, the positional settings
            // array, the database version and the allowed-parameter manager. Any further filtering
            // is left to the dialog, since none is applied here.
            AdvancedConfigurationForm acForm = new AdvancedConfigurationForm()
            {
                ParentMap = this,
                Params = paramGroupList,
                ComunicationType = CurrentComunicationType,
                ComunicationParams = commObj,
                DBVersion = this.currentRxDb.Version,
                allowedParMgr = AllowedParMgr
            };

            acForm.ShowDialog();
        }

        /// <summary>
        /// Same flow as the advanced configuration command, but it selects parameters whose
        /// GroupType is Report and opens AdvancedReportForm.
        /// </summary>
        private void advancedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentRxDb == null)
            {
                // Nessun file caricato
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg1"),
                    Re6Cache.Current.GetTextElement("TitleInfo"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Recupera solamente i parametri Gruppo
            List<PrinterParamBase> paramReportList = CurrentRxDb.SingleParams.Where(
                    p => p.GroupType == ParamTypeEnum.Report).ToList();

            object[] commObj = null;

            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    commObj = new object[] { 
                                        rs232Params.BaudRate,
                                        rs232Params.DataBits,
                                        rs232Params.HandshakeProp,
                                        rs232Params.Parity,
                                        rs232Params.PortName,
                                        rs232Params.StopBits,
                                        rs232Params.Dtr,
                                        rs232Params.Rts };
                    break;
                case ComunicationTypeEnum.Ethernet:
                    commObj = new object[] {
                                        ethParams.Address,
                                        ethParams.Port };
                    break;
                case ComunicationTypeEnum.MQTT:
                    MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg61"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException("USB Comunication NOT Implemented");
                default:
                    throw new NotImplementedException("Comunication Type NOT Selected");                    
            }

            AdvancedReportForm arForm = new AdvancedReportForm()
            {
                ParentMap = this,
                Params = paramReportList,
                ComunicationType = CurrentComunicationType,
                ComunicationParams = commObj,
                DBVersion = this.currentRxDb.Version,
                allowedParMgr = AllowedParMgr
            };

            arForm.ShowDialog();
        }

        /// <summary>
        /// Same flow again, selecting parameters whose GroupType is Zeroing for
        /// AdvancedZeroingForm.
        /// </summary>
        private void advancedZeroingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentRxDb == null)
            {
                // Nessun file caricato
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg1"),
                    Re6Cache.Current.GetTextElement("TitleInfo"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Recupera solamente i parametri Gruppo
            List<PrinterParamBase> paramZeroingList = CurrentRxDb.SingleParams.Where(
                    p => p.GroupType == ParamTypeEnum.Zeroing).ToList();

            object[] commObj = null;

            switch (CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    commObj = new object[] { 
                                        rs232Params.BaudRate,
                                        rs232Params.DataBits,
                                        rs232Params.HandshakeProp,
                                        rs232Params.Parity,
                                        rs232Params.PortName,
                                        rs232Params.StopBits,
                                        rs232Params.Dtr,
                                        rs232Params.Rts };
                    break;
                case ComunicationTypeEnum.Ethernet:
                    commObj = new object[] {
                                        ethParams.Address,
                                        ethParams.Port };
                    break;
                case ComunicationTypeEnum.MQTT:
                    MessageBox.Show(Re6Cache.Current.GetTextElement("ErrorMsg61"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                case ComunicationTypeEnum.USB:
                    throw new NotImplementedException("USB Comunication NOT Implemented");
                default:
                    throw new NotImplementedException("Comunication Type NOT Selected");                    
            }

            AdvancedZeroingForm azForm = new AdvancedZeroingForm()
            {
                ParentMap = this,
                Params = paramZeroingList,
                ComunicationType = CurrentComunicationType,
                ComunicationParams = commObj,
                DBVersion = this.currentRxDb.Version,
                allowedParMgr = this.AllowedParMgr
            };

            azForm.ShowDialog();
        }

        #region File AllowedParams.xml Management

        /// <summary>
        /// Loads the allowed-parameter list named by ALLOWED_PARAMS_FILE_NAME into AllowedParMgr.
        /// That same manager filters the family buttons' parameters and is handed to the save and
        /// advanced dialogs.
        /// </summary>
        private void InitAllowedParamsList()
        {
            this.AllowedParMgr.InitAllowedParamsList(ALLOWED_PARAMS_FILE_NAME);
        }

        #endregion
    }
}
