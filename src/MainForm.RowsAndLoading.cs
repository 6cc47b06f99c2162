/*
 * Handles the row-editing buttons for the table selected in the main form, plus loading the
 * database from a file or a printer and saving it to a file. The row handlers each find the
 * selected table in CurrentRxDb and edit its rows, using a PrinterParamSettingsForm for new rows.
 * They then recompute the enabled state of all five row buttons from the row count and the table's
 * row limits. Saving and printer loading run on a BackgroundWorker while a WaitOperation dialog is
 * shown. Their completion handler closes that dialog, reports the outcome and, for a printer load,
 * replaces CurrentRxDb and refills the panels, buttons and table list.
 */
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Empties every table whose Id matches the selection, after a Yes/No confirmation, and
        /// then refreshes the row buttons.
        /// </summary>
        private void buttonActionDeleteAll_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the detail grid has rows and a detail entry is selected.
            if (dataGridViewTablesDetail.RowCount > 0 && listBoxTablesDetail.SelectedIndex >= 0)
            {
                if (MessageBox.Show(Re6Cache.Current.GetTextElement("ConfirmDeleteAllMsg"), Re6Cache.Current.GetTextElement("ConfirmDeleteTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // With no table selected the id becomes an empty string, so the query below
                    // only finds tables whose Id is empty.
                    string idTable = listBoxTables.SelectedValue == null ? "" : listBoxTables.SelectedValue.ToString();

                    var queryList = from p
                                    in CurrentRxDb.Tables
                                    where p.Id == idTable
                                    select p;
                    RxTable[] rowTable = queryList.ToArray();

                    // Every matching table is cleared, but only the first match drives the button
                    // states afterwards.
                    if (rowTable != null && rowTable.Length > 0)
                    {
                        foreach (RxTable rt in rowTable)
                        {
                            // A failed removal shows its message; only a successful one marks the
                            // table as changed, so failures leave the changed flag as it was.
                            OperationResult result = rt.RemoveAllRows();
                            if (!result.OperationIsOK)
                                MessageBox.Show(this, result.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                rt.IsDifferentFromOriginal = true;
                        }
                        // After a full delete the row count is 0. With MaxRowsNumber 10 and
                        // MinRowsNumber 0 this gives Clone off, Insert on, Delete off (0 > 0 is
                        // false), Modify off and DeleteAll off.
                        buttonActionClone.Enabled = rowTable[0].Rows.Count < rowTable[0].MaxRowsNumber && rowTable[0].Rows.Count > 0;
                        buttonActionInsert.Enabled = rowTable[0].Rows.Count < rowTable[0].MaxRowsNumber;
                        buttonActionDelete.Enabled = rowTable[0].Rows.Count > rowTable[0].MinRowsNumber;
                        buttonActionModify.Enabled = rowTable[0].Rows.Count > 0;
                        buttonActionDeleteAll.Enabled = rowTable[0].Rows.Count > 0 && rowTable[0].MinRowsNumber == 0;
                    }
                }
            }

        }

        /// <summary>
        /// Opens the parameter form to build one new row for the selected table and appends it when
        /// the user confirms.
        /// </summary>
        private void buttonActionInsert_Click(object sender, EventArgs e)
        {
            string idTable = listBoxTables.SelectedValue == null ? "" : listBoxTables.SelectedValue.ToString();

            var queryList = from p
                            in CurrentRxDb.Tables
                            where p.Id == idTable
                            select p;
            RxTable[] rowTable = queryList.ToArray();

            if (rowTable != null && rowTable.Length > 0)
            {
                // The form starts from the table's column types and edits them in place; after OK
                // the same PrinterParameters property is read back as the new row's values.
                var printerParamBases = rowTable[0].ColumnTypes.ToArray();
                PrinterParamSettingsForm ps = new PrinterParamSettingsForm
                {
                    KeyParamEnabled = true,
                    PrinterParameters = printerParamBases
                };
                //Calcolo Massimo id della tabella in corso
                int maxIdKeyParam = 0;
                // Finds the highest numeric key in column 0 to propose the next key. Column 0 is
                // read as a string, and a value that does not parse counts as 0. For keys "3", "7"
                // and "x" the maximum is 7 and the proposed key is "8"; an empty table proposes
                // "1".
                foreach (DataRow dr in rowTable[0].Table.Rows)
                {
                    int idKeyParam = 0;
                    Int32.TryParse(dr.Field<string>(0), out idKeyParam);
                    maxIdKeyParam = Math.Max(maxIdKeyParam, idKeyParam);
                }
                ps.SetDefaultPrinterValues((maxIdKeyParam + 1).ToString());
                ps.SetGridTitle(listBoxTables.Text);
                // The dialog is titled with the text of the button that opened it.
                ps.Text = ((Control)sender).Text;
                ps.ShowDialog();
                // Rows are added and buttons refreshed only on OK; any other result leaves the
                // table and the buttons untouched.
                if (ps.DialogResult == DialogResult.OK)
                {
                    //aggiornamento griglia tabella e altri elementi
                    OperationResult result = rowTable[0].AddRow(ps.PrinterParameters.ToArray());
                    // A failed add shows its message and leaves the changed flag alone; the
                    // buttons are still recomputed from the current row count.
                    if (!result.OperationIsOK)
                        MessageBox.Show(this, result.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        rowTable[0].IsDifferentFromOriginal = true;
                    buttonActionClone.Enabled = rowTable[0].Rows.Count < rowTable[0].MaxRowsNumber && rowTable[0].Rows.Count > 0;
                    buttonActionInsert.Enabled = rowTable[0].Rows.Count < rowTable[0].MaxRowsNumber;
                    buttonActionDelete.Enabled = rowTable[0].Rows.Count > rowTable[0].MinRowsNumber;
                    buttonActionModify.Enabled = rowTable[0].Rows.Count > 0;
                    buttonActionDeleteAll.Enabled = rowTable[0].Rows.Count > 0 && rowTable[0].MinRowsNumber == 0;
                }
            }

        }


        /// <summary>
        /// Copies the selected detail row into the parameter form in clone mode, proposes a new key
        /// and appends the edited copy as a new row on OK.
        /// </summary>
        private void buttonActionClone_Click(object sender, EventArgs e)
        {
            if (dataGridViewTablesDetail.RowCount > 0 && listBoxTablesDetail.SelectedIndex >= 0)
            {
                string idTable = listBoxTables.SelectedValue == null ? "" : listBoxTables.SelectedValue.ToString();
                // The selected detail value identifies the source row passed to GetRowValues
                // below.
                string idRef = listBoxTablesDetail.SelectedValue == null ? "" : listBoxTablesDetail.SelectedValue.ToString();

                var queryList = from p
                                in CurrentRxDb.Tables
                                where p.Id == idTable
                                select p;
                RxTable[] rowTable = queryList.ToArray();

                if (rowTable != null && rowTable.Length > 0)
                {
                    //creazione form di inserimento param
                    var printerParamBases = rowTable[0].ColumnTypes.ToArray();
                    var printerParamReadSettingsForm = new PrinterParamSettingsForm
                    {
                        KeyParamEnabled = true,
                        IsCloneParamAction = true,
                        PrinterParameters = printerParamBases
                    };
                    //Calcolo Massimo id della tabella in corso
                    int maxIdKeyParam = int.MinValue;
                    // Starting from int.MinValue, the first row lifts the maximum to at least 0,
                    // because a key that does not parse is written as 0. The guard above ensures
                    // the table has rows, so keys "2" and "5" give a proposed key of "6".
                    foreach (DataRow dr in rowTable[0].Table.Rows)
                    {
                        int idKeyParam = 0;
                        Int32.TryParse(dr.Field<string>(0), out idKeyParam);
                        maxIdKeyParam = Math.Max(maxIdKeyParam, idKeyParam);
                    }
                    // The form gets the source row's values together with the proposed key.
                    printerParamReadSettingsForm.SetParamValues(rowTable[0].GetRowValues(idRef), (maxIdKeyParam + 1).ToString());
                    printerParamReadSettingsForm.SetGridTitle(listBoxTables.Text);
                    printerParamReadSettingsForm.Text = ((Control)sender).Text;
                    printerParamReadSettingsForm.ShowDialog();
                    // Only OK adds a row; on Cancel or any other result the table is left as it
                    // was.
                    switch (printerParamReadSettingsForm.DialogResult)
                    {
                        case DialogResult.OK:
                            //aggiornamento griglia tabella e altri elementi
                            OperationResult result = rowTable[0].AddRow(printerParamReadSettingsForm.PrinterParameters.ToArray());
                            if (!result.OperationIsOK)
                                MessageBox.Show(this, result.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                rowTable[0].IsDifferentFromOriginal = true;
                            break;
                        case DialogResult.Cancel:
                            break;
                    }
                    // Unlike Insert, the buttons are recomputed whatever the dialog returned.
                    buttonActionClone.Enabled = rowTable[0].Rows.Count < rowTable[0].MaxRowsNumber && rowTable[0].Rows.Count > 0;
                    buttonActionInsert.Enabled = rowTable[0].Rows.Count < rowTable[0].MaxRowsNumber;
                    buttonActionDelete.Enabled = rowTable[0].Rows.Count > rowTable[0].MinRowsNumber;
                    buttonActionModify.Enabled = rowTable[0].Rows.Count > 0;
                    buttonActionDeleteAll.Enabled = rowTable[0].Rows.Count > 0 && rowTable[0].MinRowsNumber == 0;
                }
            }

        }

        /// <summary>
        /// Asks for a database file and hands the chosen path to OpenDatabaseFile; cancelling the
        /// dialog does nothing.
        /// </summary>
        private void buttonLoadDataFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofDialog = new OpenFileDialog();
            {
                ofDialog.Filter = Re6Cache.Current.GetTextElement("FileDialogDBFilter");
                ofDialog.Title = Re6Cache.Current.GetTextElement("FileDialogDBTitle");
            };
            if (ofDialog.ShowDialog() == DialogResult.OK)
            {
                OpenDatabaseFile(ofDialog.FileName);
            }
        }

        /// <summary>
        /// Writes CurrentRxDb to a file the user picks, on a worker thread, while a wait dialog is
        /// shown.
        /// </summary>
        private void buttonSaveDataOnFile_Click(object sender, EventArgs e)
        {
            // With no database loaded, the handler only shows an information message.
            if (CurrentRxDb == null)
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("ErrorMsg1"), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog
                {
                    Filter = Re6Cache.Current.GetTextElement("FileDialogDBFilter"),
                    Title = Re6Cache.Current.GetTextElement("FileDialogDBTitle"),
                    RestoreDirectory = true
                };
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    WaitOperation wo = new WaitOperation();
                    if (saveFileDialog1.FileName != string.Empty)
                    {
                        BackgroundWorker bw1 = new BackgroundWorker();
                        // DoWork runs on a pool thread, and its only work is the file write; the
                        // result object is passed on through ea.Result.
                        bw1.DoWork += delegate (object snd, DoWorkEventArgs ea)
                        {
                            ea.Result = RxDatabaseToXMLParser.SaveRxDatabaseInFile(saveFileDialog1.FileName, CurrentRxDb);
                        };
                        // RunWorkerCompleted is raised on the UI thread, so it can close the wait
                        // dialog and show message boxes directly.
                        bw1.RunWorkerCompleted += delegate (object snd, RunWorkerCompletedEventArgs ea)
                        {
                            wo.CloseDialog();
                            wo.DisposeDialog();
                            // Reading ea.Result when the worker threw raises an exception, so
                            // Error is checked first. Such a failure leaves result null, and the
                            // message then shows "Generic Error".
                            OperationResult result = ea.Error == null ? ea.Result as OperationResult : null;
                            if (result != null && result.OperationIsOK)
                            {
                                MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg1"), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // The ErrorMsg2 format string receives a newline, the failure text
                                // and the error title as its arguments.
                                MessageBox.Show(this, string.Format(Re6Cache.Current.GetTextElement("ErrorMsg2"), Environment.NewLine, result == null ? "Generic Error" : result.Message, Re6Cache.Current.GetTextElement("TitleError")), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            this.Focus();
                        };
                        // The worker starts before the modeless wait dialog is shown. Its
                        // completion handler is posted to the UI thread, so it cannot close the
                        // dialog before Show has returned.
                        bw1.RunWorkerAsync();
                        wo.Show(this);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the database from the printer over the selected link. Yes passes true to the
        /// parser and puts the result straight into CurrentRxDb. No passes false and then lets the
        /// user choose what to keep in SelectParamToReadForm.
        /// </summary>
        private void buttonLoadDataFromPrinter_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Re6Cache.Current.GetTextElement("InfoMsg8"), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                WaitOperation wo = new WaitOperation();
                // The parser receives dbCache by reference, and the handlers capture the variable,
                // so the completion handler sees whatever instance the parser left there.
                RxDatabase dbCache = new RxDatabase();
                BackgroundWorker bw1 = new BackgroundWorker()
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };
                // ProgressChanged runs on the UI thread, so the status bar progress can be set
                // here without Invoke.
                bw1.ProgressChanged += delegate (object snd, ProgressChangedEventArgs ea)
                {
                    toolStripProgressBar.Value = ea.ProgressPercentage;
                };
                // Each link type passes its own settings to the parser along with the worker,
                // which is passed by reference.
                bw1.DoWork += delegate (object snd, DoWorkEventArgs ea)
                {
                    try
                    {
                        switch (CurrentComunicationType)
                        {
                            case ComunicationTypeEnum.RS232:
                                ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref dbCache, ComunicationTypeEnum.RS232, ref bw1, true, rs232Params.BaudRate, rs232Params.DataBits, rs232Params.HandshakeProp, rs232Params.Parity, rs232Params.PortName, rs232Params.StopBits, rs232Params.Dtr, rs232Params.Rts);
                                break;
                            case ComunicationTypeEnum.Ethernet:
                                ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref dbCache, ComunicationTypeEnum.Ethernet, ref bw1, true, ethParams.Address, ethParams.Port);
                                break;
                            case ComunicationTypeEnum.USB:
                                throw new NotImplementedException("USB Comunication NOT Implemented");
                            case ComunicationTypeEnum.MQTT:
                                // When mqttParams is null nothing is read and ea.Result stays
                                // null, which the completion handler reports as "Generic Error".
                                if (mqttParams != null)
                                {
                                    ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref dbCache, ComunicationTypeEnum.MQTT, ref bw1, true, mqttParams.BrokerURL, mqttParams.UserMqtt, mqttParams.PassMqtt);
                                }
                                break;
                            default:
                                throw new NotImplementedException("Comunication Type NOT Selected");
                        };
                    }
                    catch (Exception exception)
                    {
                        // Exceptions are caught inside DoWork, so ea.Error stays null. The message
                        // box is marshalled to the UI thread with Invoke because this code runs on
                        // the worker thread.
                        ClearProgress();
                        this.Invoke(new MethodInvoker(() => MessageBox.Show(this, exception.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error)));
                    }
                };
                // The load counts as successful only when the worker returned an OperationResult
                // whose OperationIsOK is true. Anything else, including a null result, shows an
                // error.
                bw1.RunWorkerCompleted += delegate (object snd, RunWorkerCompletedEventArgs ea)
                {
                    OperationResult result = ea.Result as OperationResult;
                    wo.CloseDialog();
                    ClearProgress();
                    if (result != null && result.OperationIsOK)
                    {
                        // The loaded cache replaces the current database before the attributes
                        // panel, parameter buttons and table list are refilled from it. The status
                        // bar then shows the printer model.
                        CurrentRxDb = dbCache;
                        FillAttributesPanel(CurrentRxDb);
                        FillParamButtonList(CurrentRxDb.SingleParams);
                        FillTableListView(CurrentRxDb.Tables);
                        this.toolStripStatusLabelSourceFile.Text = string.Format(Re6Cache.Current.GetTextElement("SourceType"), CurrentRxDb.PrinterModelName);
                        wo.DisposeDialog();

                    }
                    else
                    {
                        wo.DisposeDialog();
                        MessageBox.Show(this, result == null ? "Generic Error" : result.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Focus();
                };
                bw1.RunWorkerAsync();
                wo.Show(this);
            }
            else
            {
                WaitOperation wo = new WaitOperation();
                RxDatabase dbCache = new RxDatabase();
                BackgroundWorker bw1 = new BackgroundWorker()
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };
                bw1.ProgressChanged += delegate (object snd, ProgressChangedEventArgs ea)
                {
                    toolStripProgressBar.Value = ea.ProgressPercentage;
                };
                // Same link handling as the Yes branch, except the parser receives false.
                bw1.DoWork += delegate (object snd, DoWorkEventArgs ea)
                {
                    try
                    {
                        switch (CurrentComunicationType)
                        {
                            case ComunicationTypeEnum.RS232:
                                ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref dbCache, ComunicationTypeEnum.RS232, ref bw1, false, rs232Params.BaudRate, rs232Params.DataBits, rs232Params.HandshakeProp, rs232Params.Parity, rs232Params.PortName, rs232Params.StopBits, rs232Params.Dtr, rs232Params.Rts);
                                break;
                            case ComunicationTypeEnum.Ethernet:
                                ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref dbCache, ComunicationTypeEnum.Ethernet, ref bw1, false, ethParams.Address, ethParams.Port);
                                break;
                            case ComunicationTypeEnum.USB:
                                throw new NotImplementedException("USB Comunication NOT Implemented");
                            case ComunicationTypeEnum.MQTT:
                                if (mqttParams != null)
                                {
                                    ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseFromPrinter(ref dbCache, ComunicationTypeEnum.MQTT, ref bw1, false, mqttParams.BrokerURL, mqttParams.UserMqtt, mqttParams.PassMqtt);
                                }
                                break;
                            default:
                                throw new NotImplementedException("Comunication Type NOT Selected");
                        };
                    }
                    catch (Exception exception)
                    {
                        ClearProgress();
                        this.Invoke(new MethodInvoker(() => MessageBox.Show(this, exception.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error)));
                    }
                };
                // On success the wait dialog is disposed before the selection form opens.
                // CurrentRxDb changes only if that form returns OK.
                bw1.RunWorkerCompleted += delegate (object snd, RunWorkerCompletedEventArgs ea)
                {
                    OperationResult result = ea.Result as OperationResult;
                    wo.CloseDialog();
                    ClearProgress();
                    if (result != null && result.OperationIsOK)
                    {
                        wo.DisposeDialog();
                        // The selection form receives the loaded cache, the allowed-parameter
                        // manager and all three sets of link settings, so it can talk to the
                        // printer again itself.
                        var promptForm = new SelectParamToReadForm
                        {
                            DB = dbCache,
                            AllowedParMgr = AllowedParMgr,
                            CurrentComunicationType = CurrentComunicationType,
                            Rs232Params = rs232Params,
                            EthParams = ethParams,
                            MqttParams = mqttParams
                        };
                        if (promptForm.ShowDialog() == DialogResult.OK)
                        {
                            // The database is taken back from the form's DB property, not from
                            // dbCache, so the form may supply a different instance.
                            CurrentRxDb = promptForm.DB;
                            FillAttributesPanel(CurrentRxDb);
                            FillParamButtonList(CurrentRxDb.SingleParams);
                            FillTableListView(CurrentRxDb.Tables);
                            this.toolStripStatusLabelSourceFile.Text = string.Format(Re6Cache.Current.GetTextElement("SourceType"), CurrentRxDb.PrinterModelName);
                        }
                    }
                    else
                    {
                        wo.DisposeDialog();
                        MessageBox.Show(this, result == null ? "Generic Error" : result.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Focus returns to the main form after the dialogs close, whatever the
                    // outcome.
                    this.Focus();
                };
                bw1.RunWorkerAsync();
                wo.Show(this);
            }

        }
    }
}
