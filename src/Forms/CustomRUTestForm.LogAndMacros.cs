/*
 * Logs printer traffic into two rolling text boxes and runs lists of printer commands, including
 * recorded macros, on a background worker. LogMessage writes timestamped lines to textBoxLog,
 * either formatted text or a hex dump of raw bytes. LogResponse first hex-dumps a response into
 * that log and then writes a decoded summary to textBoxResponse; both marshal to the UI thread
 * through Invoke so the worker can call them. SendCommandToPrinter opens the port and sends and
 * logs each request; after a reply with a nonzero error code it sends command 215, built from the
 * operator password, and stops once that request is answered. Macros are saved as command and data
 * bytes closed by a two-byte separator, and playback splits a file chosen with
 * buttonLoadMacro_Click on that separator and passes the commands to SendCommandToPrinter.
 */
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.CustomRU;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class CustomRUTestForm : BaseForm
    {
        #region ---------- Private Methods

        /// <summary>
        /// Writes one summary line per response to textBoxResponse and does nothing for a null
        /// response. The line starts with the time returned by LogMessage, which also hex-dumps
        /// response.PrinterData into textBoxLog under the reply label, so the two boxes show the
        /// same timestamp for one reply. Next come the reply label, the error label with ErrorCode,
        /// and the data fields chosen by CommandEco.
        /// </summary>
        public void LogResponse(CustomRUResponseMessage response)
        {
            if (response != null)
            {
                String printString = string.Empty;
                printString += LogMessage(1, response.PrinterData).ToString("dd/MM/yyyy HH:mm:ss.fff");
                printString += " -> ";
                printString += Re6Cache.Current.GetTextElement("SHT_Info5");
                printString += " -> ";
                printString += Re6Cache.Current.GetTextElement("SHT_Info6");
                printString += string.Format(": {0}", response.ErrorCode);
                printString += " -> ";

                if (response.Data != null)
                {
                    // CommandEco decides how many Data bytes are shown and how the later ones are
                    // labelled; the first byte always gets SHT_ParamDescr24. Each field is added
                    // only when Data is long enough, so a short array just yields fewer fields,
                    // and an unlisted command adds nothing after the last arrow. For example
                    // CommandEco 80 with Data {0, 3} adds '[label24]:0 - [label25]:3', with bytes
                    // printed in decimal.
                    switch (response.CommandEco)
                    {
                        #region --------------- Singolo Valore 0
                        case 16: //CUSTOM_RU_TX_CMD_DEBUG_MEM_READ
                        case 17: //CUSTOM_RU_TX_CMD_DATE_TIME_READ
                        case 19: //CUSTOM_RU_TX_CMD_EJ_PRN_TEST
                        case 22: //CUSTOM_RU_TX_CMD_SD_READ
                        case 29: //CUSTOM_RU_TX_CMD_PARAMS_READ
                        case 30:
                        case 31: //CUSTOM_RU_TX_CMD_SN_READ
                        case 33: //CUSTOM_RU_TX_CMD_LAST_REC_CLISES_READ
                        case 34: //CUSTOM_RU_TX_CMD_LAST_REC_NO_CLISES_READ
                        case 35: //CUSTOM_RU_TX_CMD_DATE_TIME_WRITE
                        case 37: //CUSTOM_RU_TX_CMD_LAST_ERR_READ
                        case 40: //CUSTOM_RU_TX_CMD_PARAMS_WRITE
                        case 41: //CUSTOM_RU_TX_CMD_CLR_ERRORS
                        case 64: //CUSTOM_RU_TX_CMD_NON_REC_FIS_DOC_END
                        case 65: //CUSTOM_RU_TX_CMD_NON_REC_FIS_DOC_PRINT
                        case 128:
                        case 129:
                        case 130:
                        case 131:
                        case 132:
                        case 134: //CUSTOM_RU_TX_CMD_CHECK
                        case 135: //CUSTOM_RU_TX_CMD_DIAG
                        case 136: //CUSTOM_RU_TX_CMD_BLACK
                        case 138: //CUSTOM_RU_TX_CMD_ADV_PAPER
                        case 139: //CUSTOM_RU_TX_CMD_CUT_PAPER
                        case 140: //CUSTOM_RU_TX_CMD_AUTOTEST
                        case 141: //CUSTOM_RU_TX_CMD_BAUD_RATE_WRITE
                        case 214: //CUSTOM_RU_TX_CMD_EJ_LOAD_STATUS
                        case 216: //CUSTOM_RU_TX_CMD_EJ_READ
                        case 217: //CUSTOM_RU_TX_CMD_EJ_READ_OPTION
                        case 252: //CUSTOM_RU_TX_CMD_DAC_CAL
                            // These commands show only Data[0]; any further bytes are ignored.
                            if (response.Data.Length >= 1)
                            {
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr24"), response.Data[0]);
                            }
                            break;
                        #endregion --------------- Singolo Valore 0
                        #region --------------- Singolo Valore 1
                        case 80: //CUSTOM_RU_TX_CMD_SERVICE
                        case 81: //CUSTOM_RU_TX_CMD_BATT_ALARM
                            if (response.Data.Length >= 1)
                            {
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr24"), response.Data[0]);
                            }
                            if (response.Data.Length >= 2)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr25"), response.Data[1]);
                            }
                            break;
                        #endregion --------------- Singolo Valore 1
                        #region --------------- Due Valori variante 1
                        case 137: //CUSTOM_RU_TX_CMD_READ_PARAM
                            if (response.Data.Length >= 1)
                            {
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr24"), response.Data[0]);
                            }
                            if (response.Data.Length >= 2)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr26"), response.Data[1]);
                            }
                            break;
                        #endregion --------------- Due Valori variante 1
                        #region --------------- Due Valori variante 2
                        case 133: //CUSTOM_RU_TX_CMD_PRINT_RST
                            if (response.Data.Length >= 1)
                            {
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr24"), response.Data[0]);
                            }
                            if (response.Data.Length >= 2)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr27"), response.Data[1]);
                            }
                            break;
                        #endregion --------------- Due Valori variante 2
                        #region --------------- Tre Valori
                        case 215: //CUSTOM_RU_TX_CMD_EJ_RESETEJ
                            if (response.Data.Length >= 1)
                            {
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr24"), response.Data[0]);
                            }
                            if (response.Data.Length >= 2)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr28"), response.Data[1]);
                            }
                            if (response.Data.Length >= 3)
                            {
                                printString += " - ";
                                // From the third field on, values are wrapped in single quotes,
                                // unlike the first two.
                                printString += string.Format("[{0}]:'{1}'", Re6Cache.Current.GetTextElement("SHT_ParamDescr29"), response.Data[2]);
                            }
                            break;
                        #endregion --------------- Tre Valori
                        #region --------------- Quattro Valori
                        case 255: //CUSTOM_RU_TX_CMD_FACTORY
                            if (response.Data.Length >= 1)
                            {
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr24"), response.Data[0]);
                            }
                            if (response.Data.Length >= 2)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr28"), response.Data[1]);
                            }
                            if (response.Data.Length >= 3)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:'{1}'", Re6Cache.Current.GetTextElement("SHT_ParamDescr29"), response.Data[2]);
                            }
                            if (response.Data.Length >= 4)
                            {
                                printString += " - ";
                                // The fourth byte reuses the SHT_ParamDescr29 label of the third.
                                printString += string.Format("[{0}]:'{1}'", Re6Cache.Current.GetTextElement("SHT_ParamDescr29"), response.Data[3]);
                            }
                            break;
                        #endregion --------------- Quattro Valori
                        #region --------------- Quattro Valori
                        // Same four-field layout as command 255.
                        case 241: //CUSTOM_RU_TX_CMD_EJ_FORMAT
                            if (response.Data.Length >= 1)
                            {
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr24"), response.Data[0]);
                            }
                            if (response.Data.Length >= 2)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:{1}", Re6Cache.Current.GetTextElement("SHT_ParamDescr28"), response.Data[1]);
                            }
                            if (response.Data.Length >= 3)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:'{1}'", Re6Cache.Current.GetTextElement("SHT_ParamDescr29"), response.Data[2]);
                            }
                            if (response.Data.Length >= 4)
                            {
                                printString += " - ";
                                printString += string.Format("[{0}]:'{1}'", Re6Cache.Current.GetTextElement("SHT_ParamDescr29"), response.Data[3]);
                            }
                            break;
                        #endregion --------------- Quattro Valori
                        default:
                            break;
                    }
                }
                else
                {
                    // A null Data array is shown as NULL instead of an empty field list.
                    printString += "NULL";
                }

                // Every summary ends with a newline, so each response takes its own line in the
                // box.
                printString += Environment.NewLine;

                // Invoke runs the update on the thread that owns the text box and waits for it to
                // finish, which is what lets the background worker in SendCommandToPrinter call
                // this method.
                textBoxResponse.Invoke((MethodInvoker)(() =>
                {
                    // Caps the box near 200 lines: when it holds more, the 200 lines starting at
                    // index 1 are kept, so the oldest line at index 0 is dropped before the new
                    // text is appended; with 201 lines, for example, 200 remain.
                    if (textBoxResponse.Lines.Length > 200)
                    {
                        string[] updatedLines = new string[200];
                        System.Array.Copy(textBoxResponse.Lines, 1, updatedLines, 0, 200);
                        textBoxResponse.Lines = updatedLines;
                    }

                    textBoxResponse.AppendText(printString);
                    textBoxResponse.ScrollToCaret();
                }));
            }
        }

        /// <summary>
        /// Logga i messaggi scambiati con la stampante
        /// </summary>
        public DateTime LogMessage(string data, params object[] args)
        {
            // data is a composite format string filled from args by string.Format, so literal
            // braces in it must be doubled. The result is one 'timestamp -> text' line in
            // textBoxLog.
            String printString = string.Empty;
            // The time is read once and returned, so a caller can reuse the exact timestamp
            // printed here.
            DateTime result = DateTime.Now;
            printString += result.ToString("dd/MM/yyyy HH:mm:ss.fff");
            printString += " -> ";
            printString += string.Format(data, args);
            printString += Environment.NewLine;

            textBoxLog.Invoke((MethodInvoker)(() =>
            {
                // Same 200-line cap as in LogResponse, applied to textBoxLog.
                if (textBoxLog.Lines.Length > 200)
                {
                    string[] updatedLines = new string[200];
                    System.Array.Copy(textBoxLog.Lines, 1, updatedLines, 0, 200);
                    textBoxLog.Lines = updatedLines;
                }

                textBoxLog.AppendText(printString);
                textBoxLog.ScrollToCaret();
            }));

            return result;
        }

        /// <param name="direction">0 Invio - 1 Risposta</param>
        public DateTime LogMessage(int direction, byte[] data)
        {
            // Builds 'timestamp -> label -> bytes' for textBoxLog. Direction 0 takes the send
            // label SHT_Info4 and 1 the reply label SHT_Info5; any other value leaves the label
            // empty but keeps both arrows.
            String printString = string.Empty;
            DateTime result = DateTime.Now;
            printString += result.ToString("dd/MM/yyyy HH:mm:ss.fff");
            printString += " -> ";
            if (direction == 0)
            {
                printString += Re6Cache.Current.GetTextElement("SHT_Info4");
            }
            else if (direction == 1)
            {
                printString += Re6Cache.Current.GetTextElement("SHT_Info5");
            }
            printString += " -> ";
            // Each byte becomes two uppercase hex digits after a space, so {0x1B, 0x0A} gives ' 1B
            // 0A'. An empty array adds no digits; data must not be null, because its Length is
            // read directly.
            for (int i = 0; i < data.Length; i++)
            {
                printString += string.Format(" {0}", data[i].ToString("X2"));
            }

            printString += Environment.NewLine;

            // Marshalled and capped like the other log writers, so the worker thread can call it.
            textBoxLog.Invoke((MethodInvoker)(() =>
            {
                if (textBoxLog.Lines.Length > 200)
                {
                    string[] updatedLines = new string[200];
                    System.Array.Copy(textBoxLog.Lines, 1, updatedLines, 0, 200);
                    textBoxLog.Lines = updatedLines;
                }

                textBoxLog.AppendText(printString);
                textBoxLog.ScrollToCaret();
            }));

            return result;
        }

        #region ---------- Invia comandi alla stampante

        /// <summary>
        /// Sends the requests in order over one port session on a BackgroundWorker while a
        /// WaitOperation dialog is shown, and reports a failure in a message box when the worker
        /// completes. A null list returns at once, before any dialog is shown.
        /// </summary>
        private void SendCommandToPrinter(CustomRURequestMessage[] requestMexList)
        {
            if (requestMexList == null)
            {
                return;
            }

            string tmpString = string.Empty;
            long tmpLongValue = 0;
            // _port is captured by the DoWork lambda and closed in its finally block, even when
            // Open returned false.
            PortInterface _port = new PortInterface();

            WaitOperation vWaitOperation = new WaitOperation();

            BackgroundWorker vWorker = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            vWorker.ProgressChanged += (snd, ea) =>
            {
            };

            vWorker.DoWork += (snd, ea) =>
            {
                // ComunicationType and ComunicationParams are read on the worker thread when
                // DoWork runs, not when this method is called.
                switch (ComunicationType)
                {
                    case Enums.ComunicationTypeEnum.USB:
                        // Exceptions thrown outside the try block reach RunWorkerCompleted through
                        // ea.Error; the result is then not read, so for USB or an unset type only the
                        // wait dialog closes.
                        throw new NotImplementedException("USB Comunication NOT Implemented");

                    case ComunicationTypeEnum.RS232:
                    case ComunicationTypeEnum.Ethernet:
                        try
                        {
                            // A failed Open skips every request and reports ErrorMsg12 through
                            // ea.Result.
                            if (_port.Open(ComunicationType,ComunicationParams))
                            {
                                // Each request is logged as raw bytes before it is sent. A request
                                // that fails or gets no response sets a failed OperationResult,
                                // and the break leaves this for loop, not the switch, so no later
                                // request is sent.
                                for (int i = 0; i < requestMexList.Length; i++)
                                {
                                    //Invio comando alla stampante
                                    LogMessage(0, CustomRUProtocolParser.ConvertRequestToByteArray(requestMexList[i]));
                                    CustomRUResponseMessage vResponse = new CustomRUResponseMessage();
                                    // The port is passed by ref, so the finally block closes
                                    // whatever instance _port holds after the calls.
                                    OperationResult vOpRes = CustomRUProtocolParser.SendProtocolMessage(ref _port, requestMexList[i], out vResponse);
                                    if (vResponse != null && vOpRes.OperationIsOK)
                                    {
                                        LogResponse(vResponse);
                                    }
                                    else
                                    {
                                        LogMessage(Re6Cache.Current.GetTextElement("E_GENERIC_ERROR") + ": " + vOpRes.Message);
                                        ea.Result = new OperationResult(false, vOpRes.Message);
                                        break;
                                    }
                                    //Invalidazione comando alla stampante perchè abbia successo
                                    if (requestMexList[i].Command != 215 && vOpRes.OperationIsOK && vResponse.ErrorCode != 0)
                                    {
                                        //ATTENDE 50 msec
                                        System.Threading.Thread.Sleep(50);

                                        // Reached when the reply to any command other than 215
                                        // carries a nonzero ErrorCode. After a 50 ms pause the
                                        // form sends command 215 itself, so the failing command is
                                        // followed by this request.
                                        CustomRURequestMessage vRequestEjResetMex = new CustomRURequestMessage((byte)215);

                                        CustomRUResponseMessage vResetResponse = new CustomRUResponseMessage();
                                        List<byte> vByteList = new List<byte>();
                                        //Qui va il codice Manageriale
                                        tmpString = textBoxOperatorPassword.Text.PadRight(6, '0');
                                        // The operator password is right-padded with '0' to at
                                        // least six characters, parsed as a long and packed into
                                        // four bytes; '12', for example, becomes 120000. Text that
                                        // does not parse leaves Data empty, and the request is
                                        // still sent.
                                        if (long.TryParse(tmpString, out tmpLongValue))
                                        {
                                            vByteList.AddRange(CustomRUProtocolParser.ConvertIntToByteArray(tmpLongValue, 4));
                                        }
                                        vRequestEjResetMex.Data = vByteList.ToArray();
                                        // The request is logged only after it has been sent;
                                        // because LogResponse runs afterwards, the log still lists
                                        // the request before its reply.
                                        CustomRUProtocolParser.SendProtocolMessage(ref _port, vRequestEjResetMex, out vResetResponse);

                                        if (vRequestEjResetMex != null)
                                        {
                                            LogMessage(0, CustomRUProtocolParser.ConvertRequestToByteArray(vRequestEjResetMex));
                                        }

                                        // A non-null reply to command 215 becomes ea.Result and
                                        // ends the loop, so the remaining requests are skipped; a
                                        // null reply lets the loop go on with the next request.
                                        if (vResetResponse != null)
                                        {
                                            LogResponse(vResetResponse);
                                            ea.Result = vResetResponse;
                                            break;
                                        }
                                    }
                                }
                            }  
                            else
                            {
                                ea.Result = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the port or protocol are shown here and never reach
                            // ea.Error, so RunWorkerCompleted sees only the ea.Result set before
                            // the throw, possibly null. Invoke blocks the worker until the box is
                            // closed, so the port stays open until then.
                            this.Invoke((MethodInvoker)(() => MessageBox.Show(this, ex.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error)));
                        }
                        finally
                        {
                            _port.Close();
                        }

                        break;

                    default:
                        throw new NotImplementedException("Comunication Type NOT Selected");
                }
            };

            // Runs on the UI thread after DoWork ends and closes the dialog first. A
            // CustomRUResponseMessage result, which only the command 215 reply produces, is shown
            // as an error with Data[2] in decimal when it has at least three bytes. A failed
            // OperationResult shows its Message. A run where every request succeeds leaves
            // ea.Result null and shows nothing.
            vWorker.RunWorkerCompleted += (snd, ea) =>
            {
                vWaitOperation.CloseDialog();
                vWaitOperation.DisposeDialog();
                if (ea.Error == null && ea.Result != null)
                {
                    CustomRUResponseMessage bRespResult = ea.Result as CustomRUResponseMessage;
                    OperationResult bOpRes = ea.Result as OperationResult;
                    vWaitOperation.CloseDialog();
                    vWaitOperation.DisposeDialog();
                    if (bRespResult != null && bRespResult.Data != null && bRespResult.Data.Length >= 3)
                    {
                        MessageBox.Show(this, bRespResult.Data[2].ToString(), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (bOpRes != null && !bOpRes.OperationIsOK)
                    {
                        MessageBox.Show(this, bOpRes.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                this.Focus();
            };

            // The worker starts before the dialog is shown. Its completion handler is posted to
            // this UI thread, so it cannot close the dialog before Show has been called.
            vWorker.RunWorkerAsync();
            vWaitOperation.Show(this);
        }

        #endregion ---------- Invia comandi alla stampante

        #region ---------- Buttons on Click

        /// <summary>
        /// Starts a new recording: the flag is raised and any earlier recorded commands are
        /// discarded, so each recording begins from an empty list.
        /// </summary>
        private void buttonRecMacro_Click(object sender, EventArgs e)
        {
            LogMessage(Re6Cache.Current.GetTextElement("MACRO_START"));

            recMacroIsActive = true;
            macroCommandList.Clear();
        }

        /// <summary>
        /// Stops recording and asks for a file name only when commands were recorded. The dialog
        /// result is not checked: an empty FileName, as after cancelling this new dialog, skips
        /// saving, and write errors are shown in a message box instead of being thrown.
        /// </summary>
        private void buttonStopMacro_Click(object sender, EventArgs e)
        {
            LogMessage(Re6Cache.Current.GetTextElement("MACRO_STOP"));

            recMacroIsActive = false;
            if (macroCommandList != null && macroCommandList.Count > 0)
            {
                SaveFileDialog saveFiledlg = new SaveFileDialog();
                saveFiledlg.Filter = Re6Cache.Current.GetTextElement("SHT_Info7");
                saveFiledlg.Title = Re6Cache.Current.GetTextElement("SHT_Info9");
                saveFiledlg.ShowDialog();

                if (saveFiledlg.FileName != "")
                {
                    try
                    {
                        SaveMacroOnFile(saveFiledlg.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Playback needs a macro path chosen with buttonLoadMacro_Click that still exists on disk;
        /// otherwise SHT_Info11 is shown and nothing is sent.
        /// </summary>
        private void buttonPlayMacro_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(MacroFileFullName) || !File.Exists(MacroFileFullName))
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("SHT_Info11"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<CustomRURequestMessage> vListReqMex = new List<CustomRURequestMessage>();
            try
            {
                byte[] vFileBytes = File.ReadAllBytes(MacroFileFullName);

                int tmpOldIndex = 0;
                int tmpIndexDiff = 0;
                // Collects every position of the first separator byte. Only those followed by the
                // second separator end a command; a lone first separator stays inside the data.
                var crIndexes = vFileBytes.Select((s, index) => new { s, index }).Where(x => x.s == CustomRUConst.MACRO_COMMAND_SEPARATOR_1).Select(x => x.index).ToList();
                for (int i = 0; i < crIndexes.Count; i++)
                {
                    int vCurrIndex = crIndexes[i];
                    // A command runs from tmpOldIndex up to the separator pair: its first byte is
                    // the command, the rest is Data, and the next command starts two bytes later.
                    // For example {0x86, 0x01, S1, S2, 0x8B, S1, S2} gives command 0x86 with Data
                    // {0x01} and command 0x8B with empty Data. Bytes after the last pair are
                    // ignored.
                    if (vFileBytes.Length > vCurrIndex + 1 && vFileBytes[vCurrIndex + 1] == CustomRUConst.MACRO_COMMAND_SEPARATOR_2)
                    {
                        tmpIndexDiff = vCurrIndex - tmpOldIndex;
                        byte[] vCommandBytes = vFileBytes.Skip(tmpOldIndex).Take(tmpIndexDiff).ToArray();
                        // Two adjacent separator pairs give an empty slice, so reading its first
                        // byte throws and the catch below drops the whole macro.
                        CustomRURequestMessage vReqMex = new CustomRURequestMessage(vCommandBytes[0]);
                        vReqMex.Data = vCommandBytes.Skip(1).ToArray();
                        vListReqMex.Add(vReqMex);
                        tmpOldIndex = vCurrIndex + 2;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any read or parse error discards every parsed command, so nothing from that file
                // is sent.
                vListReqMex = null;
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("SHT_Info10") + " " + ex.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // A file without a separator pair gives an empty list, and nothing is sent.
            if (vListReqMex != null && vListReqMex.Count > 0)
            {
                SendCommandToPrinter(vListReqMex.ToArray());
            }
        }

        /// <summary>
        /// Writes the format that buttonPlayMacro_Click reads: for each recorded command, its
        /// command byte, its Data bytes and the two separator bytes. FileMode.Create replaces an
        /// existing file. An empty name or empty list creates no file, and each recorded command
        /// needs non-null Data.
        /// </summary>
        private void SaveMacroOnFile(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                if (macroCommandList != null && macroCommandList.Count > 0)
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    {
                        for (int i = 0; i < macroCommandList.Count; i++)
                        {
                            fs.WriteByte(macroCommandList[i].Command);
                            for (int j = 0; j < macroCommandList[i].Data.Length; j++)
                            {
                                fs.WriteByte(macroCommandList[i].Data[j]);
                            }
                            fs.WriteByte(CustomRUConst.MACRO_COMMAND_SEPARATOR_1);
                            fs.WriteByte(CustomRUConst.MACRO_COMMAND_SEPARATOR_2);
                        }

                        fs.Seek(0, SeekOrigin.Begin);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the chosen path for playback only when the dialog returns OK. textBoxMacro shows
        /// just the file name without its folder, and RestoreDirectory puts the process's current
        /// directory back after the dialog closes.
        /// </summary>
        private void buttonLoadMacro_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfiledlg = new OpenFileDialog();
            openfiledlg.Filter = Re6Cache.Current.GetTextElement("SHT_Info7");
            openfiledlg.Title = Re6Cache.Current.GetTextElement("SHT_Info8");
            openfiledlg.RestoreDirectory = true;
            if (openfiledlg.ShowDialog() == DialogResult.OK)
            {
                MacroFileFullName = openfiledlg.FileName;
                textBoxMacro.Text = openfiledlg.SafeFileName;
            }
        }

        #endregion ---------- Buttons on Click

        #endregion ---------- Private Methods

        /// <summary>
        /// Designer disposal pattern: the components container is disposed only on an explicit
        /// Dispose, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
