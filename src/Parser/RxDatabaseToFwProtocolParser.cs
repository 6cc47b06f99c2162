/*
 * Sends parameter and table settings held in memory to a printer over a PortInterface link,
 * reporting progress to an optional BackgroundWorker. Each public method opens the shared static
 * _port and exchanges numbered request codes through ParserUtility.WriteRequestAndReadResponse. A
 * null reply or an error code is generally thrown as an exception, then caught and returned as a
 * failed OperationResult carrying the message, and the port is closed in finally.
 * SaveRxDatabaseOnPrinter checks the printer's identity, then writes single parameters, the
 * keyboard table and other tables, skipping entries that are read-only, unselected or already
 * equal on the printer. The other methods write a flat parameter array, optionally read a report,
 * or send one special command.
 */
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.Parser
{
    /// <summary>
    /// Holds no state beyond the two static fields below, and both are reset or reopened by every
    /// public method on entry.
    /// </summary>
    public static class RxDatabaseToFwProtocolParser
    {
        /// <summary>
        /// Step counter used by ReportWorkerProgress. Each public method resets it to 0 on entry,
        /// each progress report raises it by one, and it wraps after 200, so it shows activity
        /// rather than the share of work done.
        /// </summary>
        static int progressPercentage = 0;

        /// <summary>
        /// One instance is shared by every method here. Each call opens it on entry and closes it
        /// in finally, so a second call started before the first returns would work on the same
        /// instance.
        /// </summary>
        static PortInterface _port = new PortInterface();

        /// <summary>
        /// Writes an RxDatabase to the printer in a fixed order: identity check from the printer
        /// info reply, single parameters, keyboard table, other tables, and a final info read. A
        /// null database, SingleParams or Tables returns a failed result before the port is
        /// touched. After that, every failure comes back as OperationResult(false, message),
        /// including the user declining a keyboard size mismatch. On success the database's
        /// MachineMagicKey is refreshed from the printer and the IsDifferentFromOriginal flags are
        /// cleared. bckWorker may be null, and openParams go to PortInterface.Open unchanged.
        /// </summary>
        public static OperationResult SaveRxDatabaseOnPrinter(ref RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] openParams)
        {
            // Starts the shared step counter over, so progress from an earlier call does not carry
            // into this one.
            progressPercentage = 0;

            // The three null checks run in this order and each returns its own localized message,
            // so a null database is reported before its members are looked at.
            if (database == null)
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg9"));
            }

            if (database.SingleParams == null)
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg10"));
            }

            if (database.Tables == null)
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg11"));
            }

            // request and response are reused for every exchange in this call. response is
            // overwritten by ref on each WriteRequestAndReadResponse, so each check below sees
            // only the reply to the most recent request.
            RequestBase request = new RequestBase();
            ResponseBase response = null;

            OperationResult result = null;

            try
            {
                // When Open returns false nothing is sent and the else branch returns ErrorMsg12.
                // The finally block still calls Close.
                if (_port.Open(comunicationType, openParams))
                {
                    ReportWorkerProgress(ref bckWorker);

                    // Request "001" with an empty payload. Its reply, parsed as PrinterInfoData,
                    // supplies the protocol version, model name, magic key, keyboard size and
                    // firmware release fields used for the checks and the skip rule below.
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "001", string.Empty, ref response);
                    ReportWorkerProgress(ref bckWorker);

                    // A missing reply and an error code both throw. The catch block turns them
                    // into a failed result whose text is the localized message built here.
                    if (response == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg14"));
                    }

                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        // The message combines the raw Error from the reply with the text
                        // GlobalConst.DecodeCodeError gives for it.
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }

                    PrinterInfoData data = new PrinterInfoData(response.Data);

                    // int.Parse throws FormatException on a non-numeric ProtocolVersion, and the
                    // catch block reports it as a failure. Below version 3 the database must match
                    // the printer on version string, model name and magic key. From version 3 only
                    // the magic key must match, and a keyboard size difference is left to the
                    // user.
                    if (int.Parse(data.ProtocolVersion) < 3)
                    {
                        // Any one of the three differences is enough to set a failed
                        // MachineDifferent result, which blocks every write below.
                        if ((database.Version != data.ProtocolVersion) || database.PrinterModelName != data.ModelName || (data.MachineMagicKey != database.MachineMagicKey))
                        {
                            result = new OperationResult(false, Re6Cache.Current.GetTextElement("MachineDifferent"));
                        }
                    }

                    if (int.Parse(data.ProtocolVersion) >= 3)
                    {
                        if (data.MachineMagicKey != database.MachineMagicKey)
                        {
                            result = new OperationResult(false, Re6Cache.Current.GetTextElement("MachineDifferent"));
                        }
                        else if (data.MachineMagicKey == database.MachineMagicKey)
                        {
                            // Keyboard_X_Length and Keyboard_Y_Length are parsed as ints and
                            // compared with the database's Keyboard_X and Keyboard_Y. If either
                            // differs the user is asked whether to go on. Yes leaves result null
                            // and the write proceeds; No sets a failed KeyboardDifferent result.
                            // The dialog blocks this call until it is answered.
                            if (int.Parse(data.Keyboard_X_Length) != database.Keyboard_X || int.Parse(data.Keyboard_Y_Length) != database.Keyboard_Y)
                            {
                                if (MessageBox.Show(Re6Cache.Current.GetTextElement("ForceKeyboardDifferent"), Re6Cache.Current.GetTextElement("TitleWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    result = new OperationResult(false, Re6Cache.Current.GetTextElement("KeyboardDifferent"));
                                }
                            }
                        }
                    }

                    // result is still null only when every identity check passed or the user
                    // accepted the keyboard difference. A failed result set above skips all writes
                    // and is returned once the port is closed.
                    if (result == null)
                    {
                        #region SingleParam
                        // Parameters are handled one at a time in list order. The first failing
                        // exchange throws, so parameters already written stay written on the
                        // printer and the later ones are not sent.
                        for (int i = 0; i < database.SingleParams.Count; i++)
                        {
                            // Read-only and unselected entries are logged and skipped before any
                            // traffic, so they cost no request and no progress step.
                            if (database.SingleParams[i].IsReadOnly)
                            {
                                AppLog.LogMessageOnFile("Param {0} {1} is ReadOnly ---> Not send to the printer!", database.SingleParams[i].Id, database.SingleParams[i].Description);
                                continue;
                            }

                            if (!database.SingleParams[i].SelectedForWrite)
                            {
                                AppLog.LogMessageOnFile("Param {0} {1} is NOT SelectedForWrite ---> Not send to the printer!", database.SingleParams[i].Id, database.SingleParams[i].Description);
                                continue;
                            }

                            // For a printer whose FirmwareRelease_Field_0 and Field_1 form either
                            // of the two pairs tested here, a parameter passing all three
                            // substring tests below is skipped and never written. Contains is a
                            // substring match, so an Id such as "1296" also passes the first test,
                            // but all three tests must hold for the skip.
                            if ((data.FirmwareRelease_Field_0 == 0x07 && data.FirmwareRelease_Field_1 == 0x06) || (data.FirmwareRelease_Field_0 == 0x07 && data.FirmwareRelease_Field_1 == 0x07))
                            {
                                if (database.SingleParams[i].Id.Contains("296") && database.SingleParams[i].FamilyCode.Contains("519") && database.SingleParams[i].Description.Contains("VENTIL"))
                                {
                                    AppLog.LogMessageOnFile("FW Release {0} {1} ---> Configurator FIX for FW BUG!!!!", database.FWRelease, database.FWReleaseDate);
                                    AppLog.LogMessageOnFile("Param {0} {1} is NOT ForWrite ---> Not send to the printer!", database.SingleParams[i].Id, database.SingleParams[i].Description);
                                    continue;
                                }
                            }

                            // isDifferent decides whether request "005" goes out. It is set true
                            // when the printer's value differs from the database, or
                            // unconditionally when ReadBeforeWrite is off.
                            bool isDifferent = false;
                            PrinterParamBase printerValue = null;

                            if (database.SingleParams[i].ReadBeforeWrite)
                            {
                                // Request "004" with the parameter Id returns the printer's
                                // current value for it.
                                ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "004", database.SingleParams[i].Id, ref response);
                                ReportWorkerProgress(ref bckWorker);

                                if (response == null)
                                {
                                    throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg16"), database.SingleParams[i].Id));
                                }

                                if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                {
                                    throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg17"), database.SingleParams[i].Id, response.Error, GlobalConst.DecodeCodeError(response), database.SingleParams[i].Description, database.SingleParams[i].FamilyDescription));
                                }

                                // A clone of the database param is filled with the printer's
                                // value, as for localPrinterValueAfterSave below.
                                printerValue = database.SingleParams[i].Clone();
                                ParserUtility.PrinterParamFromData(ref printerValue, response.Data);

                                // When the database entry equals the clone holding the printer's
                                // value, no write is sent, which saves one request per unchanged
                                // parameter.
                                if (!database.SingleParams[i].Equals(printerValue))
                                {
                                    isDifferent = true;
                                }
                            }
                            else
                            {
                                // Without ReadBeforeWrite the value is written blindly, costing
                                // one request instead of two when the values already match.
                                isDifferent = true;
                            }

                            if (isDifferent)
                            {
                                string data_value = string.Empty;

                                data_value += database.SingleParams[i].Id;
                                // The payload is the Id, a single U+001E character as separator,
                                // then the UIValue text, or nothing when UIValue is null. For Id
                                // "12" and value "3" the payload is 12, U+001E, 3.
                                data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });
                                data_value += database.SingleParams[i].UIValue() == null ? string.Empty : database.SingleParams[i].UIValue();

                                ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "005", data_value, ref response);
                                ReportWorkerProgress(ref bckWorker);

                                if (response == null)
                                {
                                    throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg30"), database.SingleParams[i].Id));
                                }

                                if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                {
                                    // VarIsNotWritable is not a failure by itself. The value is
                                    // read back with "004" into a fresh clone, and only a
                                    // difference between printer and database throws ErrorMsg31.
                                    // If the printer already holds the wanted value, the loop
                                    // moves on as if the write had succeeded. Any other error code
                                    // throws at once.
                                    if (response.ErrorCode == (int)ResponseErrorsEnum.VarIsNotWritable)
                                    {
                                        AppLog.LogMessageOnFile("Check if is Changed {0} {1} Param Value", database.SingleParams[i].Id, database.SingleParams[i].Description);
                                        // The clone gives PrinterParamFromData a parameter of the
                                        // same kind to fill, and it keeps the database entry
                                        // unchanged for the comparison that follows.
                                        PrinterParamBase localPrinterValueAfterSave = database.SingleParams[i].Clone();

                                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "004", database.SingleParams[i].Id, ref response);
                                        ReportWorkerProgress(ref bckWorker);

                                        if (response == null)
                                        {
                                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg16"), database.SingleParams[i].Id));
                                        }

                                        if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                        {
                                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg17"), database.SingleParams[i].Id, response.Error, GlobalConst.DecodeCodeError(response), database.SingleParams[i].Description, database.SingleParams[i].FamilyDescription));
                                        }

                                        ParserUtility.PrinterParamFromData(ref localPrinterValueAfterSave, response.Data);

                                        if (!database.SingleParams[i].Equals(localPrinterValueAfterSave))
                                        {
                                            AppLog.LogMessageOnFile("Value is Different Between Printer ({0}) and DB ({1})", localPrinterValueAfterSave, database.SingleParams[i]);
                                            // The message is built from the VarIsNotWritable code
                                            // itself, because response now holds the successful
                                            // read-back reply and not the rejected write.
                                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg31"), (int)ResponseErrorsEnum.VarIsNotWritable, GlobalConst.DecodeCodeError(((int)ResponseErrorsEnum.VarIsNotWritable).ToString()), database.SingleParams[i].Id, database.SingleParams[i].Description, database.SingleParams[i].FamilyDescription));
                                        }
                                        else
                                        {
                                            AppLog.LogMessageOnFile("Value is the Same Between Printer ({0}) and DB ({1})", localPrinterValueAfterSave, database.SingleParams[i]);
                                        }
                                    }
                                    else
                                    {
                                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg31"), response.Error, GlobalConst.DecodeCodeError(response), database.SingleParams[i].Id, database.SingleParams[i].Description, database.SingleParams[i].FamilyDescription));
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Keyboard
                        // The keyboard table is written only when it exists, IsKeyboardPresent is
                        // true and it is selected for write. There is no read-before-write
                        // comparison here, so a selected keyboard is rewritten in full every time.
                        if (database.KeyboardTable != null)
                        {
                            if (database.IsKeyboardPresent)
                            {
                                if (database.KeyboardTable.SelectedForWrite)
                                {
                                    // Request "011" with the keyboard table Id goes out before any
                                    // row, and its reply must carry no error before the rows are
                                    // sent.
                                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "011", database.KeyboardTable.Id, ref response);
                                    ReportWorkerProgress(ref bckWorker);

                                    if (response == null)
                                    {
                                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg32"));
                                    }

                                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                    {
                                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg33"), response.Error, GlobalConst.DecodeCodeError(response), database.KeyboardTable.Id));
                                    }

                                    // Each row is its own "010" request: table Id, U+001E, the
                                    // 1-based row number, U+001E, then every cell joined by U+001E
                                    // with no trailing separator. For Id "K" and row 0 holding "A"
                                    // and 5, the payload is K, 1, A and 5 separated by U+001E.
                                    for (int ii = 0; ii < database.KeyboardTable.Rows.Count; ii++)
                                    {
                                        string data_values = string.Empty;

                                        data_values += database.KeyboardTable.Id;
                                        data_values += Encoding.UTF8.GetString(new byte[] { 0x1e });

                                        data_values += (ii + 1).ToString();
                                        data_values += Encoding.UTF8.GetString(new byte[] { 0x1e });

                                        DataRow dr = database.KeyboardTable.Rows[ii];

                                        if (dr != null)
                                        {
                                            for (int j = 0; j < dr.ItemArray.Length; j++)
                                            {
                                                // DBNull cells, which DataRow uses for empty values,
                                                // also come out as an empty string because
                                                // DBNull.ToString returns one.
                                                data_values += dr.ItemArray[j] == null ? string.Empty : dr.ItemArray[j].ToString();

                                                if (j < dr.ItemArray.Length - 1)
                                                {
                                                    data_values += Encoding.UTF8.GetString(new byte[] { 0x1e });
                                                }
                                            }
                                        }

                                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "010", data_values, ref response);
                                        ReportWorkerProgress(ref bckWorker);

                                        if (response == null)
                                        {
                                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg34"), database.KeyboardTable.Id));
                                        }

                                        if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                        {
                                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg35"), response.Error, GlobalConst.DecodeCodeError(response), database.KeyboardTable.Id, database.KeyboardTable.FamilyDescription));
                                        }
                                    }
                                }
                                else
                                {
                                    // An unselected keyboard still advances the progress counter
                                    // by one step, so the bar moves even though nothing is sent.
                                    ReportWorkerProgress(ref bckWorker);
                                }
                            }
                        }
                        #endregion

                        #region Tables
                        // Tables pass the same read-only and selection filters as single
                        // parameters. A table that passes is compared with the printer when
                        // ReadBeforeWrite is set and is written otherwise.
                        for (int i = 0; i < database.Tables.Count; i++)
                        {
                            if (database.Tables[i].ReadOnly)
                            {
                                AppLog.LogMessageOnFile("Table {0} {1} is ReadOnly ---> Not send to the printer!", database.Tables[i].Id, database.Tables[i].Description);
                                continue;
                            }

                            if (!database.Tables[i].SelectedForWrite)
                            {
                                AppLog.LogMessageOnFile("Table {0} {1} is NOT SelectedForWrite ---> Not send to the printer!", database.Tables[i].Id, database.Tables[i].Description);
                                continue;
                            }

                            bool isDifferent = false;

                            if (database.Tables[i].ReadBeforeWrite)
                            {
                                // allRowsAreTheSame starts true and is cleared by a row count
                                // mismatch or by the first row whose cells differ. Reading stops
                                // at that row, since one difference is enough to rewrite the whole
                                // table.
                                bool allRowsAreTheSame = true;

                                // Request "007" with the table Id returns the table layout, parsed
                                // into TableStructureData. Of its fields, only RowCount takes part
                                // in the comparison below.
                                ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "007", database.Tables[i].Id, ref response);
                                ReportWorkerProgress(ref bckWorker);

                                if (response == null)
                                {
                                    // ErrorMsg20 and the row messages below are given the loop
                                    // index i, the table's position in database.Tables, rather
                                    // than its Id.
                                    throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg20"), i));
                                }

                                if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                {
                                    throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg20"), i, response.Error, GlobalConst.DecodeCodeError(response)));
                                }

                                TableStructureData printerTableStructure = new TableStructureData(response.Data);

                                RxTable printerTable = new RxTable();

                                printerTable.Id = printerTableStructure.Id;
                                printerTable.Description = printerTableStructure.Description;

                                printerTable.MinRowsNumber = printerTableStructure.MinRowNum;
                                printerTable.MaxRowsNumber = printerTableStructure.MaxRowNum;
                                printerTable.TemplateRowsNumber = printerTableStructure.RowCount;

                                printerTable.Flags = printerTableStructure.Flags;

                                printerTable.FamilyCode = printerTableStructure.FamilyCode;
                                printerTable.FamilyDescription = printerTableStructure.FamilyDescription;

                                printerTable.ColumnCount = printerTableStructure.ColumnCount;
                                printerTable.RowCount = printerTableStructure.RowCount;

                                // A different row count marks the table as changed without any row
                                // being read.
                                if (printerTableStructure.RowCount != database.Tables[i].Rows.Count)
                                {
                                    AppLog.LogMessageOnFile("Row number different for Table ID {0} {1} {2}", database.Tables[i].Id, database.Tables[i].FamilyCode, database.Tables[i].FamilyDescription);

                                    allRowsAreTheSame = false;
                                }
                                else
                                {
                                    for (int row = 0; row < database.Tables[i].Rows.Count; row++)
                                    {
                                        string data_value = string.Empty;

                                        // Rows are read with "009", addressed by FWIndex when it
                                        // is zero or more and by Id otherwise, then U+001E and the
                                        // 1-based row number. Writes below always address the
                                        // table by Id. For FWIndex 4 and row 0 the payload is 4,
                                        // U+001E, 1.
                                        data_value += database.Tables[i].FWIndex >= 0 ? database.Tables[i].FWIndex.ToString() : database.Tables[i].Id.ToString();
                                        data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });
                                        data_value += (row + 1).ToString();

                                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "009", data_value, ref response);
                                        ReportWorkerProgress(ref bckWorker);

                                        if (response == null)
                                        {
                                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg22"), i, row));
                                        }

                                        if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                        {
                                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg23"), i, row, response.Error, GlobalConst.DecodeCodeError(response), database.Tables[i].FamilyDescription));
                                        }

                                        // TableRowData parses the reply into a cell array to
                                        // compare with the database row's ItemArray.
                                        TableRowData trData = new TableRowData(row, database.Tables[i].Id, response.Data);

                                        object[] values = trData.GetCells();
                                        object[] db_values = database.Tables[i].Rows[row].ItemArray;

                                        // SequenceEqual compares cell by cell with object.Equals,
                                        // so length, order and boxed types must all match. A
                                        // printer cell holding the string "5" does not equal a
                                        // database cell holding the integer 5.
                                        if (!(values.SequenceEqual(db_values)))
                                        {
                                            allRowsAreTheSame = false;
                                            break;
                                        }
                                    }
                                }

                                // The outcome is only logged and stored in isDifferent. An equal
                                // table gets no "011" and no row writes.
                                if (allRowsAreTheSame)
                                {
                                    isDifferent = false;

                                    AppLog.LogMessageOnFile("Table ID {0} {1} {2} is the Same Between Printer and DB", database.Tables[i].Id, database.Tables[i].FamilyCode, database.Tables[i].FamilyDescription);
                                }
                                else
                                {
                                    isDifferent = true;

                                    AppLog.LogMessageOnFile("Table ID {0} {1} {2} is Different Between Printer and DB", database.Tables[i].Id, database.Tables[i].FamilyCode, database.Tables[i].FamilyDescription);
                                }
                            }
                            else
                            {
                                isDifferent = true;
                            }

                            if (isDifferent)
                            {
                                // As with the keyboard, request "011" with the table Id precedes
                                // the row writes, and an error in its reply stops the whole save.
                                ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "011", database.Tables[i].Id, ref response);
                                ReportWorkerProgress(ref bckWorker);

                                if (response == null)
                                {
                                    throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg36"), database.Tables[i].Id));
                                }

                                if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                {
                                    throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg37"), response.Error, GlobalConst.DecodeCodeError(response), database.Tables[i].Id, database.Tables[i].FamilyDescription));
                                }

                                // Tables with more than one column and FamilyCode "220" or "340"
                                // are sent sorted by their second column instead of in stored
                                // order. The continue at the end of that branch skips the generic
                                // row loop, so these rows are not sent twice.
                                if (database.Tables[i].Columns.Count > 1)
                                {
                                    if (database.Tables[i].FamilyCode == "220" || database.Tables[i].FamilyCode == "340")
                                    {
                                        // Clone copies the schema with no rows, which allows
                                        // column 1 to be retyped to Int64 before ImportRow copies
                                        // the rows in. The source table is left as it was. The
                                        // numeric type makes the sort numeric: values 30, 5 and 12
                                        // come out as 5, 12, 30, where a text column would give
                                        // 12, 30, 5.
                                        DataTable dt = database.Tables[i].Table.Clone();

                                        dt.Columns[1].DataType = Type.GetType("System.Int64");
                                        foreach (DataRow row in database.Tables[i].Table.Rows)
                                        {
                                            dt.ImportRow(row);
                                        }
                                        // AcceptChanges sets every imported row to Unchanged,
                                        // whatever row state it carried from the source table.
                                        dt.AcceptChanges();

                                        // The sort expression names the column by its name in the
                                        // source table, as "Name ASC", and ToTable copies the rows
                                        // in that sorted order into a new table.
                                        string sortExpression = string.Format("{0} ASC", database.Tables[i].Columns[1].ColumnName);

                                        DataView dv = dt.DefaultView;
                                        dv.Sort = sortExpression;

                                        DataTable rowsSorted = dv.ToTable();

                                        for (int row = 0; row < rowsSorted.Rows.Count; row++)
                                        {
                                            string data_value = string.Empty;

                                            data_value += database.Tables[i].Id;
                                            data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });

                                            data_value += (row + 1).ToString();
                                            data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });

                                            DataRow dr = rowsSorted.Rows[row];

                                            if (dr != null)
                                            {
                                                for (int j = 0; j < dr.ItemArray.Length; j++)
                                                {
                                                    // The first cell of each sorted row is replaced by
                                                    // its 1-based position. After sorting 30, 5 and 12,
                                                    // the rows go out with first cells 1, 2, 3 beside 5,
                                                    // 12, 30, and the stored first-column values are not
                                                    // sent.
                                                    if (j == 0)
                                                    {
                                                        data_value += (row + 1).ToString();
                                                    }
                                                    else
                                                    {
                                                        data_value += dr.ItemArray[j] == null ? string.Empty : dr.ItemArray[j].ToString();
                                                    }

                                                    if (j < dr.ItemArray.Length - 1)
                                                    {
                                                        data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });
                                                    }
                                                }
                                            }

                                            // Same "010" payload layout as the keyboard rows: Id,
                                            // row number and cells separated by U+001E.
                                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "010", data_value, ref response);
                                            ReportWorkerProgress(ref bckWorker);

                                            if (response == null)
                                            {
                                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg34"), database.Tables[i].Id));
                                            }

                                            if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                            {
                                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg35"), response.Error, GlobalConst.DecodeCodeError(response), database.Tables[i].Id, database.Tables[i].Description));
                                            }
                                        }

                                        continue;
                                    }
                                }

                                // Generic path: rows go out in the table's stored order with their
                                // cells unchanged, in the same format as the keyboard rows.
                                for (int row = 0; row < database.Tables[i].Rows.Count; row++)
                                {
                                    string data_value = string.Empty;

                                    data_value += database.Tables[i].Id;
                                    data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });

                                    data_value += (row + 1).ToString();
                                    data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });

                                    DataRow dr = database.Tables[i].Rows[row];

                                    if (dr != null)
                                    {
                                        for (int j = 0; j < dr.ItemArray.Length; j++)
                                        {
                                            data_value += dr.ItemArray[j] == null ? string.Empty : dr.ItemArray[j].ToString();

                                            if (j < dr.ItemArray.Length - 1)
                                            {
                                                data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });
                                            }
                                        }
                                    }

                                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "010", data_value, ref response);
                                    ReportWorkerProgress(ref bckWorker);

                                    if (response == null)
                                    {
                                        throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg34"), database.Tables[i].Id));
                                    }

                                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                    {
                                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg35"), response.Error, GlobalConst.DecodeCodeError(response), database.Tables[i].Id, database.Tables[i].Description));
                                    }
                                }
                            }
                        }
                        #endregion

                        // After all writes, "001" is sent again and the printer's current
                        // MachineMagicKey is copied into the database. A later save then compares
                        // against the key the printer reports now.
                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "001", string.Empty, ref response);
                        ReportWorkerProgress(ref bckWorker);

                        if (response == null)
                        {
                            throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg14"));
                        }

                        if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), response.Error, GlobalConst.DecodeCodeError(response)));
                        }

                        PrinterInfoData data_check = new PrinterInfoData(response.Data);

                        database.MachineMagicKey = data_check.MachineMagicKey;

                        // Change flags are cleared on all single parameters and tables, including
                        // those skipped as read-only or unselected, and on the keyboard table when
                        // it exists.
                        for (int i = 0; i < database.SingleParams.Count; i++)
                        {
                            database.SingleParams[i].IsDifferentFromOriginal = false;
                        }

                        for (int i = 0; i < database.Tables.Count; i++)
                        {
                            database.Tables[i].IsDifferentFromOriginal = false;
                        }

                        if (database.KeyboardTable != null)
                            database.KeyboardTable.IsDifferentFromOriginal = false;

                        // The final 200 is reported directly and leaves progressPercentage
                        // untouched.
                        ReportWorkerProgress(ref bckWorker, 200);

                        result = new OperationResult(true);
                    }
                }
                else
                {
                    // The port could not be opened, so no request was sent.
                    result = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                // Every exception thrown above ends here, including parsing errors, failed
                // exchanges and the explicit throws. Its message goes back in the failed result,
                // and finally still closes the port.
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);

                result = new OperationResult(false, ex.Message);
            }
            finally
            {
                // Close runs on every path that reaches the try, including when Open returned
                // false.
                _port.Close();
            }

            return result;
        }

        /// <summary>
        /// Reports the given value as is and leaves progressPercentage alone. The public methods
        /// use it for the closing 200 on success.
        /// </summary>
        private static void ReportWorkerProgress(ref BackgroundWorker bckWorker, int percentProgress)
        {
            if (bckWorker != null)
            {
                bckWorker.ReportProgress(percentProgress);
            }
        }

        /// <summary>
        /// Advances the shared counter by one and reports it. At 200 or more it first waits 450 ms
        /// on the calling thread and wraps to 0, so the 201st step of a run reports 1 again. A
        /// negative value is also reset to 0. Either way the reported value lies between 1 and 200.
        /// A null bckWorker only skips the report; the counter still moves.
        /// </summary>
        private static void ReportWorkerProgress(ref BackgroundWorker bckWorker)
        {
            if (progressPercentage < 0)
            {
                progressPercentage = 0;
            }
            else if (progressPercentage >= 200)
            {
                System.Threading.Thread.Sleep(450);
                progressPercentage = 0;
            }

            progressPercentage++;

            if (bckWorker != null)
            {
                bckWorker.ReportProgress(progressPercentage);
            }
        }

        /// <summary>
        /// Writes every non-read-only parameter in printerSingleParams without reading it first.
        /// When the first parameter's UIValue parses to 1, it then reads a report text through
        /// _port.ReadProtocolReport into reportString. The printer is accepted only when
        /// databaseVersion and its ProtocolVersion are the same number, and SelectedForWrite is not
        /// checked. reportString is empty on every path other than that report read.
        /// </summary>
        public static OperationResult GenerateRxReportOnPrinter(string databaseVersion, PrinterParamBase[] printerSingleParams, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, out string reportString, params object[] comunicationParams)
        {
            int reportMode = 0;
            bool reportModeIsSet = false;

            progressPercentage = 0;

            // reportString is assigned before any early return because it is an out parameter.
            reportString = string.Empty;

            if (printerSingleParams == null)
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg10"));
            }

            RequestBase request = new RequestBase();
            ResponseBase response = null;

            OperationResult result = null;

            try
            {
                if (_port.Open(comunicationType, comunicationParams))
                {
                    ReportWorkerProgress(ref bckWorker);

                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "001", string.Empty, ref response);
                    ReportWorkerProgress(ref bckWorker);

                    if (response == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg14"));
                    }

                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }

                    PrinterInfoData data = new PrinterInfoData(response.Data);

                    // Convert.ToInt16 compares numerically, so "03" and "3" match. A null string
                    // converts to 0, and a non-numeric one throws FormatException, which the catch
                    // block reports.
                    if (Convert.ToInt16(databaseVersion) != Convert.ToInt16(data.ProtocolVersion))
                    {
                        result = new OperationResult(false, Re6Cache.Current.GetTextElement("MachineDifferent"));
                    }

                    if (result == null)
                    {
                        if (printerSingleParams.Count() > 0)
                        {
                            // The mode comes from the first parameter before the loop, even if
                            // that parameter is read-only and so never sent. For UIValue "1" the
                            // report is read after the writes. For "0", "x" or null, reportMode or
                            // reportModeIsSet rules it out and reportString stays empty.
                            if (int.TryParse(printerSingleParams[0].UIValue(), out reportMode))
                            {
                                reportModeIsSet = true;
                            }
                        }

                        // Every parameter that is not read-only is written with "005" in the same
                        // Id, U+001E, value payload format used by the database save. An empty
                        // array sends nothing and still ends in success.
                        for (int i = 0; i < printerSingleParams.Count(); i++)
                        {
                            if (printerSingleParams[i].IsReadOnly)
                            {
                                AppLog.LogMessageOnFile("Param {0} {1} is ReadOnly ---> Not send to the printer!", printerSingleParams[i].Id, printerSingleParams[i].Description);
                                continue;
                            }

                            string data_value = string.Empty;

                            data_value += printerSingleParams[i].Id;
                            data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });
                            data_value += printerSingleParams[i].UIValue() == null ? string.Empty : printerSingleParams[i].UIValue();

                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "005", data_value, ref response, ref bckWorker);
                            ReportWorkerProgress(ref bckWorker);

                            if (response == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg30"), printerSingleParams[i].Id));
                            }

                            // Any error code, VarIsNotWritable included, ends the whole call here,
                            // unlike in the two save methods.
                            if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg58"), response.Error, GlobalConst.DecodeCodeError(response)));
                            }
                        }

                        if (reportModeIsSet)
                        {
                            if (reportMode == 1)
                            {
                                // The report is read only after every parameter write has
                                // succeeded, because any failure throws before this point.
                                reportString = _port.ReadProtocolReport();
                            }
                        }

                        ReportWorkerProgress(ref bckWorker, 200);

                        result = new OperationResult(true);
                    }
                }
                else
                {
                    result = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);

                result = new OperationResult(false, ex.Message);
            }
            finally
            {
                _port.Close();
            }

            return result;
        }

        /// <summary>
        /// Maps commandTag to a command code and sends it as the payload of request "090". Only the
        /// three tags in the switch are accepted. A null, empty or unknown tag returns ErrorMsg10
        /// before the port is opened, and no printer info check is made.
        /// </summary>
        public static OperationResult SendSpecialCommandOnPrinter(string commandTag, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] comunicationParams)
        {
            progressPercentage = 0;

            if (string.IsNullOrEmpty(commandTag))
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg10"));
            }

            string printerCommand = string.Empty;
            // Tags are matched case-sensitively by the switch, so "reboot" falls to the default
            // branch.
            switch (commandTag)
            {
                case "ZCLOSURE":
                    printerCommand = "100";
                    break;
                case "GO2FPU":
                    printerCommand = "777";
                    break;
                case "REBOOT":
                    printerCommand = "999";
                    break;
                default:
                    return new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg10"));
            }

            RequestBase request = new RequestBase();
            ResponseBase response = null;

            OperationResult result = null;

            try
            {
                if (_port.Open(comunicationType, comunicationParams))
                {
                    ReportWorkerProgress(ref bckWorker);

                    // One exchange only. Success means the reply carried no error code; its data
                    // is not read.
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "090", printerCommand, ref response);
                    ReportWorkerProgress(ref bckWorker);

                    if (response == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg14"));
                    }

                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }

                    ReportWorkerProgress(ref bckWorker, 200);

                    result = new OperationResult(true);
                }
                else
                {
                    result = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);

                result = new OperationResult(false, ex.Message);
            }
            finally
            {
                _port.Close();
            }

            return result;
        }

        /// <summary>
        /// Writes a flat parameter array with the same filters, read-before-write comparison and
        /// VarIsNotWritable read-back as the single-parameter part of SaveRxDatabaseOnPrinter. The
        /// printer is accepted when databaseVersion and its ProtocolVersion are the same number.
        /// Magic key, model and keyboard size are not checked, the firmware-based skip is not
        /// applied, and afterwards no change flags are cleared and no key is stored.
        /// </summary>
        public static OperationResult SaveRxPrinterParametersOnPrinter(string databaseVersion, PrinterParamBase[] printerSingleParams, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] comunicationParams)
        {
            progressPercentage = 0;

            if (printerSingleParams == null)
            {
                return new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg10"));
            }

            RequestBase request = new RequestBase();
            ResponseBase response = null;

            OperationResult result = null;

            try
            {
                if (_port.Open(comunicationType, comunicationParams))
                {
                    ReportWorkerProgress(ref bckWorker);

                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "001", string.Empty, ref response);
                    ReportWorkerProgress(ref bckWorker);

                    if (response == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg14"));
                    }

                    if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), response.Error, GlobalConst.DecodeCodeError(response)));
                    }

                    PrinterInfoData data = new PrinterInfoData(response.Data);

                    if (Convert.ToInt16(databaseVersion) != Convert.ToInt16(data.ProtocolVersion))
                    {
                        result = new OperationResult(false, Re6Cache.Current.GetTextElement("MachineDifferent"));
                    }

                    if (result == null)
                    {
                        // Parameters are processed in array order. A throw partway through leaves
                        // the earlier ones written on the printer.
                        for (int i = 0; i < printerSingleParams.Count(); i++)
                        {
                            if (printerSingleParams[i].IsReadOnly)
                            {
                                AppLog.LogMessageOnFile("Param {0} {1} is ReadOnly ---> Not send to the printer!", printerSingleParams[i].Id, printerSingleParams[i].Description);
                                continue;
                            }

                            if (!printerSingleParams[i].SelectedForWrite)
                            {
                                AppLog.LogMessageOnFile("Param {0} {1} is NOT SelectedForWrite ---> Not send to the printer!", printerSingleParams[i].Id, printerSingleParams[i].Description);
                                continue;
                            }

                            bool isDifferent = false;
                            PrinterParamBase printerValue = null;

                            // With ReadBeforeWrite, an unchanged value costs one "004" read and no
                            // write. Otherwise "005" is sent unconditionally.
                            if (printerSingleParams[i].ReadBeforeWrite)
                            {
                                ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "004", printerSingleParams[i].Id, ref response, ref bckWorker);
                                ReportWorkerProgress(ref bckWorker);

                                if (response == null)
                                {
                                    throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg16"), printerSingleParams[i].Id));
                                }

                                if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                {
                                    throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg17"), printerSingleParams[i].Id, response.Error, GlobalConst.DecodeCodeError(response), printerSingleParams[i].Description, printerSingleParams[i].FamilyDescription));
                                }

                                printerValue = printerSingleParams[i].Clone();
                                ParserUtility.PrinterParamFromData(ref printerValue, response.Data);

                                if (!printerSingleParams[i].Equals(printerValue))
                                {
                                    isDifferent = true;
                                }
                            }
                            else
                            {
                                isDifferent = true;
                            }

                            if (isDifferent)
                            {
                                string data_value = string.Empty;

                                data_value += printerSingleParams[i].Id;
                                data_value += Encoding.UTF8.GetString(new byte[] { 0x1e });
                                data_value += printerSingleParams[i].UIValue() == null ? string.Empty : printerSingleParams[i].UIValue();

                                ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "005", data_value, ref response, ref bckWorker);
                                ReportWorkerProgress(ref bckWorker);

                                if (response == null)
                                {
                                    throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg30"), printerSingleParams[i].Id));
                                }

                                if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                {
                                    // As in the database save, a rejected write counts as success
                                    // when the read-back value already equals the array entry. Any
                                    // other error code throws ErrorMsg31.
                                    if (response.ErrorCode == (int)ResponseErrorsEnum.VarIsNotWritable)
                                    {
                                        AppLog.LogMessageOnFile("Check if is Changed {0} {1} Param Value", printerSingleParams[i].Id, printerSingleParams[i].Description);
                                        PrinterParamBase localPrinterValueAfterSave = printerSingleParams[i].Clone();

                                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref request, "004", printerSingleParams[i].Id, ref response, ref bckWorker);
                                        ReportWorkerProgress(ref bckWorker);

                                        if (response == null)
                                        {
                                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg16"), printerSingleParams[i].Id));
                                        }

                                        if (response.ErrorCode != (int)ResponseErrorsEnum.NoError)
                                        {
                                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg17"), printerSingleParams[i].Id, response.Error, GlobalConst.DecodeCodeError(response), printerSingleParams[i].Description, printerSingleParams[i].FamilyDescription));
                                        }

                                        ParserUtility.PrinterParamFromData(ref localPrinterValueAfterSave, response.Data);

                                        if (!printerSingleParams[i].Equals(localPrinterValueAfterSave))
                                        {
                                            AppLog.LogMessageOnFile("Value is Different Between Printer ({0}) and DB ({1})", localPrinterValueAfterSave, printerSingleParams[i]);
                                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg31"), (int)ResponseErrorsEnum.VarIsNotWritable, GlobalConst.DecodeCodeError(((int)ResponseErrorsEnum.VarIsNotWritable).ToString()), printerSingleParams[i].Id, printerSingleParams[i].Description, printerSingleParams[i].FamilyDescription));
                                        }
                                        else
                                        {
                                            AppLog.LogMessageOnFile("Value is the Same Between Printer ({0}) and DB ({1})", localPrinterValueAfterSave, printerSingleParams[i]);
                                        }
                                    }
                                    else
                                    {
                                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg31"), response.Error, GlobalConst.DecodeCodeError(response), printerSingleParams[i].Id, printerSingleParams[i].Description, printerSingleParams[i].FamilyDescription));
                                    }
                                }
                            }
                        }

                        // Reaching this line means every selected parameter either matched, was
                        // written, or already held its value after a rejected write.
                        ReportWorkerProgress(ref bckWorker, 200);

                        result = new OperationResult(true);
                    }
                }
                else
                {
                    result = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);

                result = new OperationResult(false, ex.Message);
            }
            finally
            {
                _port.Close();
            }

            return result;
        }
    }
}
