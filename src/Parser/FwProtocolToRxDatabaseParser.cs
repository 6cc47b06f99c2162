/*
 * Reads a printer's configuration through one shared static port and builds an RxDatabase from the
 * protocol responses: printer info, single parameters, enum tables, tables and a keyboard table.
 * SyncronizePrinter and LoadRxDatabaseFromPrinter open the port, request printer info with "001"
 * and rebuild the caller's database. LoadRxDatabaseFromPrinter then either fills a matching XML
 * template through LoadDataFromPrinter or builds everything from the printer through the full or
 * partial loader. LoadRxDatabaseDetailFromPrinter refreshes a database whose table list is already
 * known. Failures are caught, logged and returned as failed OperationResults, and requests advance
 * a static progress counter.
 */
namespace TalbeVex.SelvoMex.Parser
{
    using TalbeVex.SelvoMex.Comunication;
    using TalbeVex.SelvoMex.Enums;
    using TalbeVex.SelvoMex.Log;
    using TalbeVex.SelvoMex.Model;
    using TalbeVex.SelvoMex.Model.Protocol;
    using TalbeVex.SelvoMex.Multilang;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// All state is static, so every call shares the same port and progress counter. An entry point
    /// opens _port, the private loaders work inside that open session, and the entry point closes
    /// it in its finally block. A private loader that needs an open port cannot be called on its
    /// own without first opening _port.
    /// </summary>
    public static class FwProtocolToRxDatabaseParser
    {
        #region Properties

        /// <summary>
        /// Counter used by the one-argument ReportWorkerProgress overload. The entry points
        /// SyncronizePrinter and LoadRxDatabaseFromPrinter reset it to 0. Each request step raises
        /// it by one, and it wraps after reaching 200. The private loaders never reset it, so their
        /// steps continue the caller's count.
        /// </summary>
        private static int progressPercentage = 0;
        /// <summary>
        /// Single port instance used by every method here and passed by ref to
        /// ParserUtility.WriteRequestAndReadResponse. Whether it is open decides how the private
        /// loaders behave. LoadFull and LoadPartial return ErrorMsg12 when it is closed, while
        /// LoadDataFromPrinter opens it only if it finds it closed.
        /// </summary>
        private static PortInterface _port = new PortInterface();

        #endregion

        #region Public Methods

        /// <summary>
        /// Sincronizza il database corrente leggendo i dati dalla stampante
        /// </summary>
        /// <param name="database"></param>
        /// <param name="comunicationType"></param>
        /// <param name="bckWorker"></param>
        /// <param name="openParams"></param>
        /// <returns></returns>
        public static OperationResult SyncronizePrinter(ref RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] openParams)
        {
            // Restarts the shared progress count, so this run reports from 1 upward wherever an
            // earlier run stopped.
            progressPercentage = 0;
            // The three null checks return before the port is touched, so these paths need no
            // Close. The caller's database is only validated here. Once printer info has been read
            // it is replaced by a new instance, and none of its params or tables are kept.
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

            // One request object and one response slot are reused for every exchange in this
            // method. Each WriteRequestAndReadResponse call overwrites chosenResponse, so it must
            // be checked right after that call and not later.
            RequestBase printerInfoRequest = new RequestBase();
            ResponseBase chosenResponse = null;
            OperationResult wResult = null;

            try
            {
                // If Open returns false, every request is skipped and the result is ErrorMsg12.
                // ParseAdminLevel and the finally block that closes the port still run.
                if (_port.Open(comunicationType, openParams))
                {
                    ReportWorkerProgress(ref bckWorker);

                    // CARICA I DATI DELLA STAMPANTE: CHIAMATA AL PROTOCOLLO A PARAMETRI SINGOLI
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "001", string.Empty, ref chosenResponse);
                    // One progress step per request: one after opening, one after the "001"
                    // exchange, one after the checks.
                    ReportWorkerProgress(ref bckWorker);

                    // INFO SULLA STAMPANTE
                    if (chosenResponse == null)
                    {
                        // A missing response becomes an exception so that the catch below logs it
                        // and turns it into a failed result. Nothing thrown inside this try leaves
                        // the method.
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg14"));
                    }
                    // Error responses are split in two. When the printer sent its own message,
                    // that text is used. Otherwise GlobalConst.DecodeCodeError builds the text
                    // from the response. Both branches use the ErrorMsg15 template and differ only
                    // in the wording passed to it.
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    ReportWorkerProgress(ref bckWorker);
                    // PrinterInfoData parses the raw Data of the "001" response, and the fields
                    // copied below come from it.
                    PrinterInfoData prInfoData = new PrinterInfoData(chosenResponse.Data);

                    // Creo il database senza table
                    database = new RxDatabase();
                    // Because database is a ref parameter, the caller's variable already points at
                    // this new instance. If a later step throws, the caller keeps this partly
                    // filled object even though the result reports failure.
                    database.Version = prInfoData.ProtocolVersion;
                    database.MachineMagicKey = prInfoData.MachineMagicKey;
                    database.FWRelease = prInfoData.FirmwareRelease;
                    database.FWReleaseDate = prInfoData.ReleaseDate;
                    database.PrinterModelName = prInfoData.ModelName;
                    database.PrinterSerialNumber = prInfoData.SerialNumber;
                    database.PrinterCountryCode = prInfoData.CountryCode;
                    database.CharCodePage = prInfoData.Codepage;
                    database.IsKeyboardPresent = prInfoData.KeyboardIsPresent;
                    database.KeyboardTableID = prInfoData.KeyboardTableID;
                    // Empty keyboard fields fall back to defaults: 2 layers, and 0 for both X and
                    // Y lengths. A non-empty value that is not an integer makes Int32.Parse throw
                    // a FormatException, and the catch turns that into a failed result. Example:
                    // "" gives 2, "3" gives 3, and "3a" fails the whole sync.
                    database.KeyboardLayers = string.IsNullOrEmpty(prInfoData.KeyboardLayers) ? 2 : Int32.Parse(prInfoData.KeyboardLayers);
                    database.Keyboard_X = string.IsNullOrEmpty(prInfoData.Keyboard_X_Length) ? 0 : Int32.Parse(prInfoData.Keyboard_X_Length);
                    database.Keyboard_Y = string.IsNullOrEmpty(prInfoData.Keyboard_Y_Length) ? 0 : Int32.Parse(prInfoData.Keyboard_Y_Length);

                    ReportWorkerProgress(ref bckWorker);
                    // se la stampante supporta le immagini l'operazione deve andar bene
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "013", string.Empty, ref chosenResponse);
                    // The image query comes after the database is built, so its outcome is written
                    // onto the new instance.
                    ReportWorkerProgress(ref bckWorker);
                    // Unlike "001", a failed or missing "013" response is not an error. Any
                    // non-NoError code, or no response at all, marks uploaded images as
                    // unsupported and leaves ImagesData null.
                    if (chosenResponse != null && chosenResponse.ErrorCode == (int)ResponseErrorsEnum.NoError)
                    {
                        // supporta le immagini caricate
                        database.LoadImagesSupported = true;
                        database.ImagesData = new BmpInfoData(chosenResponse.Data);
                    }
                    else
                    {
                        // non supporta le immagini caricate
                        database.LoadImagesSupported = false;
                        database.ImagesData = null;
                    }

                    // Reports 200 through the two-argument overload, which does not touch
                    // progressPercentage. The counter keeps its value until an entry point resets
                    // it.
                    ReportWorkerProgress(ref bckWorker, 200);
                    // Success is set only after both requests were answered. The image request's
                    // own outcome never turns success into failure.
                    wResult = new OperationResult(true);
                }
                else
                {
                    wResult = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
                // Runs after the success path and after the port-open failure path.
                // ParseAdminLevel therefore sees either the freshly built database or, if the port
                // did not open, the caller's original one. It does not run when an exception was
                // thrown earlier in the try.
                ParserUtility.ParseAdminLevel(ref database);
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);
                wResult = new OperationResult(false, ex.Message);
            }
            finally
            {
                // Close is called on every path that entered the try, including exceptions, so a
                // sync that fails midway does not leave the shared port open for the next call.
                _port.Close();
            }

            // wResult is set by this point on every path: by the success branch, the open-failure
            // branch or the catch.
            return wResult;
        }

        #region 1. All params

        /// <summary>
        /// Carica l'intero database tabelle dalla stampante
        /// </summary>
        /// <param name="database"></param>
        /// <param name="comunicationType"></param>
        /// <param name="bckWorker"></param>
        /// <param name="fullLoad"></param>
        /// <param name="openParams"></param>
        /// <returns></returns>
        public static OperationResult LoadRxDatabaseFromPrinter(ref RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, bool fullLoad, params object[] openParams)
        {
            // Same reset and validation as SyncronizePrinter. The incoming database is only
            // checked here. Every path that reaches the template lookup overwrites it, either from
            // the XML file or with a new instance.
            progressPercentage = 0;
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

            RequestBase printerInfoRequest = new RequestBase();
            ResponseBase chosenResponse = null;
            OperationResult wResult = null;

            try
            {
                // The port opened here stays open for the whole load. LoadDataFromPrinter sees it
                // open and reuses it, and LoadFull and LoadPartial require it to be open. It is
                // closed only in this method's finally block.
                if (_port.Open(comunicationType, openParams))
                {
                    ReportWorkerProgress(ref bckWorker);

                    // CARICA I DATI DELLA STAMPANTE: CHIAMATA AL PROTOCOLLO A PARAMETRI SINGOLI
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "001", string.Empty, ref chosenResponse);
                    ReportWorkerProgress(ref bckWorker);

                    // INFO SULLA STAMPANTE
                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg14"));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg15"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    ReportWorkerProgress(ref bckWorker);
                    // From here the printer-info fields decide the template file name and, when no
                    // template is used, the fields of the new database.
                    PrinterInfoData prInfoData = new PrinterInfoData(chosenResponse.Data);

                    // CERCA IL FILE CHE CONTIENE L'XML CORRISPONDENTE ALLA STAMPANTE
                    string defaultXMLPath = AppDomain.CurrentDomain.BaseDirectory + @"XML\Templates\" + String.Format("RXVRS_{0}_{1}_MOD{2}.xml", prInfoData.ProtocolVersion, prInfoData.MachineMagicKey, prInfoData.ModelName);
                    // The template path is the application base directory plus XML\Templates\ and
                    // a name built from three printer-info strings. Example: ProtocolVersion "3",
                    // MachineMagicKey "A1" and ModelName "B2" give
                    // ...\XML\Templates\RXVRS_3_A1_MODB2.xml. Any difference in those strings
                    // means a different file name, and if no such file exists the database is
                    // built from the printer instead.
                    if (System.IO.File.Exists(defaultXMLPath))
                    {
                        // TROVATO IL FILE DI CONFIGURAZIONE CARICO IL CORRISPONDENTE DATABASE DA CONFIGURARE
                        XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out database, defaultXMLPath, true);
                        // A template is used only if it loaded and matches the printer on both
                        // Version and PrinterModelName. The magic key is not compared here because
                        // it is already part of the file name. On this path the printer-info
                        // fields such as serial number, firmware release and keyboard sizes are
                        // not copied from prInfoData.
                        if (database != null && database.Version == prInfoData.ProtocolVersion && database.PrinterModelName == prInfoData.ModelName)
                        {
                            // LODA TUTTI I DATI DAI PARAMETRI AL DBASE GIA' ESISTENTE
                            wResult = LoadDataFromPrinter(ref database, comunicationType, ref bckWorker, openParams);
                        }
                        else
                        {
                            // CARICO SOLO I DATI DAI PARAMETRI NEL DATABASE
                            database = new RxDatabase();
                            // Fallback when a template file exists but did not load or does not
                            // match. The database is rebuilt from the printer-info response
                            // exactly as in the no-template branch below, with the same keyboard
                            // defaults of 2 layers and 0 for X and Y.
                            database.Version = prInfoData.ProtocolVersion;
                            database.MachineMagicKey = prInfoData.MachineMagicKey;
                            database.FWRelease = prInfoData.FirmwareRelease;
                            database.FWReleaseDate = prInfoData.ReleaseDate;
                            database.PrinterModelName = prInfoData.ModelName;
                            database.PrinterSerialNumber = prInfoData.SerialNumber;
                            database.PrinterCountryCode = prInfoData.CountryCode;
                            database.CharCodePage = prInfoData.Codepage;
                            database.IsKeyboardPresent = prInfoData.KeyboardIsPresent;
                            database.KeyboardTableID = prInfoData.KeyboardTableID;
                            database.KeyboardLayers = string.IsNullOrEmpty(prInfoData.KeyboardLayers) ? 2 : Int32.Parse(prInfoData.KeyboardLayers);
                            database.Keyboard_X = string.IsNullOrEmpty(prInfoData.Keyboard_X_Length) ? 0 : Int32.Parse(prInfoData.Keyboard_X_Length);
                            database.Keyboard_Y = string.IsNullOrEmpty(prInfoData.Keyboard_Y_Length) ? 0 : Int32.Parse(prInfoData.Keyboard_Y_Length);
                            // fullLoad chooses between two loaders. LoadFull reads enum tables,
                            // parameter structure and values, table structure, columns and rows.
                            // LoadPartial reads only enum tables, parameter structure and table
                            // headers, without values, columns or rows.
                            if (fullLoad)
                            {
                                wResult = LoadFullRxDatabaseFromPrinter(ref database, comunicationType, ref bckWorker, openParams);
                            }
                            else
                            {
                                wResult = LoadPartialRxDatabaseFromPrinter(ref database, comunicationType, ref bckWorker, openParams);
                            }
                        }
                    }
                    else
                    {
                        // CARICO SOLO I DATI DAI PARAMETRI NEL DATABASE
                        database = new RxDatabase();
                        // No template file for this printer, so the database gets the same fresh
                        // build as the mismatch case above. The printer-info mapping onto
                        // RxDatabase is written out here, in the mismatch branch and in
                        // SyncronizePrinter, so a change must be made in all three places.
                        database.Version = prInfoData.ProtocolVersion;
                        database.MachineMagicKey = prInfoData.MachineMagicKey;
                        database.FWRelease = prInfoData.FirmwareRelease;
                        database.FWReleaseDate = prInfoData.ReleaseDate;
                        database.PrinterModelName = prInfoData.ModelName;
                        database.PrinterSerialNumber = prInfoData.SerialNumber;
                        database.PrinterCountryCode = prInfoData.CountryCode;
                        database.CharCodePage = prInfoData.Codepage;
                        database.IsKeyboardPresent = prInfoData.KeyboardIsPresent;
                        database.KeyboardTableID = prInfoData.KeyboardTableID;
                        database.KeyboardLayers = string.IsNullOrEmpty(prInfoData.KeyboardLayers) ? 2 : Int32.Parse(prInfoData.KeyboardLayers);
                        database.Keyboard_X = string.IsNullOrEmpty(prInfoData.Keyboard_X_Length) ? 0 : Int32.Parse(prInfoData.Keyboard_X_Length);
                        database.Keyboard_Y = string.IsNullOrEmpty(prInfoData.Keyboard_Y_Length) ? 0 : Int32.Parse(prInfoData.Keyboard_Y_Length);
                        if (fullLoad)
                        {
                            wResult = LoadFullRxDatabaseFromPrinter(ref database, comunicationType, ref bckWorker, openParams);
                        }
                        else
                        {
                            wResult = LoadPartialRxDatabaseFromPrinter(ref database, comunicationType, ref bckWorker, openParams);
                        }
                    }

                    // Image support is queried only for a full load, and only after the database
                    // load succeeded. A partial load always ends with images marked unsupported.
                    // This block runs after both the template and the printer-built branches.
                    if (fullLoad)
                    {
                        if (wResult != null && wResult.OperationIsOK)
                        {
                            // The port is still open here because neither LoadFull nor
                            // LoadDataFromPrinter closes a port they did not open.
                            ReportWorkerProgress(ref bckWorker);
                            // se la stampante supporta le immagini l'operazione deve andar bene
                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "013", string.Empty, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse != null && chosenResponse.ErrorCode == (int)ResponseErrorsEnum.NoError)
                            {
                                // supporta le immagini caricate
                                database.LoadImagesSupported = true;
                                // BmpInfoData is built from the "013" data only when the printer
                                // answered with NoError.
                                database.ImagesData = new BmpInfoData(chosenResponse.Data);
                            }
                            else
                            {
                                // non supporta le immagini caricate
                                database.LoadImagesSupported = false;
                                database.ImagesData = null;
                            }
                            //Aggiungo 200 per sincronizzare la percentuale del ReportWorkerProgress
                            ReportWorkerProgress(ref bckWorker, 200);
                        }
                        else
                        {
                            // A failed inner load is rethrown so that the catch below logs it
                            // under this method and returns its message as this method's result.
                            throw new Exception(wResult.Message);
                        }
                    }
                    else
                    {
                        database.LoadImagesSupported = false;
                        database.ImagesData = null;
                    }
                    // Reports 200 once more for both full and partial loads. On a full load this
                    // follows the 200 already reported inside the image step.
                    ReportWorkerProgress(ref bckWorker, 200);
                }
                else
                {
                    wResult = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
                // As in SyncronizePrinter, ParseAdminLevel runs after success and after the
                // port-open failure, but not after an exception.
                ParserUtility.ParseAdminLevel(ref database);
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);
                wResult = new OperationResult(false, ex.Message);
            }
            finally
            {
                // The port is closed here even on the template and full-load paths, where the
                // inner loaders left it open on purpose.
                _port.Close();
            }

            return wResult;
        }

        /// <summary>
        /// Carica i dati delle righe delle tabelle
        /// </summary>
        /// <param name="database"></param>
        /// <param name="comunicationType"></param>
        /// <param name="bckWorker"></param>
        /// <param name="openParams"></param>
        /// <returns></returns>
        private static OperationResult LoadDataFromPrinter(ref RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] openParams)
        {
            // Called by LoadRxDatabaseFromPrinter with the port already open, after a matching
            // template loaded. It reads current values for the template's single parameters, then
            // reads every printer table's limits and rows and merges them into the template's
            // tables by family code. It creates no parameters, columns or tables of its own.
            ReportWorkerProgress(ref bckWorker);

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

            RequestBase printerInfoRequest = new RequestBase();
            ResponseBase chosenResponse = null;
            OperationResult wResult = null;
            // Remembering whether the port was already open decides who owns it. The finally block
            // closes the port only when this method opened it, so a caller's open session stays
            // usable for the image request that follows.
            bool portWasOpen = _port.PortIsOpened;

            try
            {
                // This method reuses a session that is already open. Otherwise it opens the port
                // itself and closes it in its finally block.
                if (portWasOpen || _port.Open(comunicationType, openParams))
                {
                    ReportWorkerProgress(ref bckWorker);

                    // Leggo i valori dei params
                    for (int i = 0; i < database.SingleParams.Count; i++)
                    {
                        PrinterParamBase printerParam = database.SingleParams[i];
                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "004", printerParam.Id, ref chosenResponse);
                        ReportWorkerProgress(ref bckWorker);
                        if (chosenResponse == null)
                        {
                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg16"), printerParam.Id));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg51"), chosenResponse.Error, chosenResponse.ErrorMessage));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg17"), printerParam.Id, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), printerParam.Description, printerParam.FamilyDescription));
                        }

                        // printerParam is passed by ref, so the call may reassign it. Storing it
                        // back into the list keeps the list in step either way.
                        ParserUtility.PrinterParamFromData(ref printerParam, chosenResponse.Data);

                        // aggiorno il valore del parametro
                        database.SingleParams[i] = printerParam;
                    }
                    // Chiamata al protocollo GetTablesCount
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "006", string.Empty,
                        ref chosenResponse);
                    // Table counts come from the printer, not from the template, so the loop below
                    // follows the printer's numbering.
                    ReportWorkerProgress(ref bckWorker);
                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg18"));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg19"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg19"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    // modifica dei tag delle tabelle in base a quanto restituito dal protocollo
                    int tablesCount = Int32.Parse(chosenResponse.Data);
                    // The "006" Data must be a plain integer, or Int32.Parse throws and the load
                    // fails. The count drives table indices 1 to tablesCount, sent as three-digit
                    // zero-padded strings: j = 5 gives "005" and j = 12 gives "012". A count of 0
                    // skips all tables.
                    for (int j = 1; j <= tablesCount; j++)
                    {
                        // Chiamata al protocollo GetTableInfo
                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "007", j.ToString("000"),
                            ref chosenResponse);

                        // Progress advances once per request. A load with many rows can pass 200
                        // steps and wrap the counter several times, and each wrap pauses for 450
                        // ms.
                        ReportWorkerProgress(ref bckWorker);
                        if (chosenResponse == null)
                        {
                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg20"), j));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg20"), chosenResponse.Error, chosenResponse.ErrorMessage));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg20"), j, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                        }

                        TableStructureData tableData = new TableStructureData(chosenResponse.Data);
                        RxTable currentTable = new RxTable();
                        currentTable.Id = tableData.Id;
                        currentTable.Description = tableData.Description;
                        currentTable.MinRowsNumber = tableData.MinRowNum;
                        currentTable.MaxRowsNumber = tableData.MaxRowNum;
                        currentTable.TemplateRowsNumber = tableData.RowCount;
                        currentTable.Flags = tableData.Flags;
                        currentTable.FamilyCode = tableData.FamilyCode;
                        currentTable.FamilyDescription = tableData.FamilyDescription;
                        currentTable.ColumnCount = tableData.ColumnCount;
                        currentTable.RowCount = tableData.RowCount;

                        // Family "014" updates database.KeyboardTable. Every other family updates
                        // only the first table in database.Tables with the same FamilyCode. If no
                        // table matches, the limits are not applied anywhere, and the rows read
                        // below for that family find no target either.
                        if (tableData.FamilyCode == "014")
                        {
                            //Imposto i valori minimo/massimo/attuale delle righe nella keyboardTable
                            database.KeyboardTable.MinRowsNumber = tableData.MinRowNum;
                            database.KeyboardTable.MaxRowsNumber = tableData.MaxRowNum;
                            database.KeyboardTable.TemplateRowsNumber = tableData.RowCount;
                        }
                        else
                        {
                            //Imposto i valori minimo/massimo/attuale delle righe nella normale tabella corrente
                            for (int m = 0; m < database.Tables.Count; m++)
                            {
                                if (database.Tables[m].FamilyCode == tableData.FamilyCode)
                                {
                                    database.Tables[m].MinRowsNumber = tableData.MinRowNum;
                                    database.Tables[m].MaxRowsNumber = tableData.MaxRowNum;
                                    database.Tables[m].TemplateRowsNumber = tableData.RowCount;
                                    break;
                                }
                            }
                        }

                        // Rows are numbered from 1 to RowCount. A table reporting RowCount 0 sends
                        // no "009" requests and adds no rows.
                        for (int y = 1; y <= tableData.RowCount; y++)
                        {
                            // The request key is tableData.Id, as in the other loaders. For
                            // example, table Id 2, row 5 gives "2" + U+001E + "5".
                            string content = string.Empty;
                            content += tableData.Id;
                            content += Encoding.UTF8.GetString(new byte[] { 0x1E });
                            content += y.ToString();

                            // Any failed row request stops the remaining rows and tables, and the
                            // whole load returns failure from the catch.
                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "009", content, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg22"), j, y));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg23"), chosenResponse.Error, chosenResponse.ErrorMessage));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg23"), j, y, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), tableData.FamilyDescription));
                            }

                            // TableRowData gets the same 1-based row number and table Id used in
                            // the request. GetCells may return null, and then the row is skipped.
                            TableRowData rowData = new TableRowData(y, tableData.Id, chosenResponse.Data);
                            object[] row = rowData.GetCells();

                            if (row != null)
                            {
                                // A row is accepted only where its cell count equals the target's
                                // column count, so the template's column layout must match what
                                // the printer sends. Example: a family "014" row of 4 cells
                                // against a keyboard table with 5 columns falls through to the
                                // search in database.Tables. There it is kept only if some "014"
                                // table has 4 columns, and otherwise it is discarded without
                                // error.
                                if (tableData.FamilyCode == "014" && row.Count() == database.KeyboardTable.Columns.Count)
                                {
                                    database.KeyboardTable.AddRow(row);
                                }
                                else
                                {
                                    for (int m = 0; m < database.Tables.Count; m++)
                                    {
                                        if (database.Tables[m].FamilyCode == tableData.FamilyCode && row.Count() == database.Tables[m].Columns.Count)
                                        {
                                            database.Tables[m].AddRow(row);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // Rows dropped by the column-count checks do not change this result.
                    wResult = new OperationResult(true);
                }
                else
                {
                    wResult = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);
                wResult = new OperationResult(false, ex.Message);
            }
            finally
            {
                // Only closes a port this method opened itself. When it joined the caller's
                // session, closing here would leave the caller's following "013" request without
                // an open port.
                if (!portWasOpen)
                {
                    _port.Close();
                }
            }

            return wResult;
        }

        /// <summary>
        /// Carica dalla stampante la struttura completa e i dati di parametri e tabelle
        /// </summary>
        /// <param name="database"></param>
        /// <param name="comunicationType"></param>
        /// <param name="bckWorker"></param>
        /// <param name="openParams"></param>
        /// <returns></returns>
        private static OperationResult LoadFullRxDatabaseFromPrinter(ref RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] openParams)
        {
            // Requires an open port and never opens or closes it. LoadRxDatabaseFromPrinter calls
            // it on a freshly built database, and it fills SingleParams, EnumTables, Tables and
            // KeyboardTable by appending, in a fixed order: enum tables, parameter structure,
            // parameter values, table structure, then each table's columns followed by its rows.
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

            RequestBase printerInfoRequest = new RequestBase();
            ResponseBase chosenResponse = null;
            OperationResult wResult = null;

            try
            {
                // The port state is the only gate. When the port is closed the method returns
                // ErrorMsg12 without sending anything.
                if (_port.PortIsOpened)
                {
                    ReportWorkerProgress(ref bckWorker);

                    // ENUM STRUCTURE
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "017", string.Empty, ref chosenResponse);
                    // The enum request is the first one here because later steps look up enum
                    // bounds in database.EnumTables.
                    ReportWorkerProgress(ref bckWorker);

                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg48"));
                    }
                    // Error code 4 on the "017" request is tolerated: it raises no exception and
                    // leaves EnumTables as it was. Any other non-NoError code fails the load, with
                    // the printer's message when one was sent.
                    if (chosenResponse.ErrorCode != 4 && chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg49"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != 4 && chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg49"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    // Only a NoError answer fills EnumTables, with one table added per entry of
                    // BoundList.
                    if (chosenResponse.ErrorCode == (int)ResponseErrorsEnum.NoError)
                    {
                        EnumStructureData enumStructure = new EnumStructureData(chosenResponse.Data);
                        for (int i = 0; i < enumStructure.BoundList.Count; i++)
                        {
                            database.EnumTables.Add(ParserUtility.EnumTableFromData(enumStructure.BoundList.ElementAt(i)));
                        }
                    }

                    //PARAMS INFO
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "002", string.Empty, ref chosenResponse);
                    // The "002" answer is parsed as a count and sets how many parameter
                    // definitions are fetched next.
                    ReportWorkerProgress(ref bckWorker);
                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg24"));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg25"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg25"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    // The "002" count sets how many "003" structure requests follow, indexed from
                    // 1 and zero-padded to three digits, so i = 3 gives "003". The same
                    // tablesCount variable is reused later for the "006" count.
                    int tablesCount = Int32.Parse(chosenResponse.Data);
                    for (int i = 1; i <= tablesCount; i++)
                    {
                        // Chiamata al protocollo GetTableInfo Params
                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "003", i.ToString("000"), ref chosenResponse);

                        ReportWorkerProgress(ref bckWorker);
                        if (chosenResponse == null)
                        {
                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg26"), i));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg27"), chosenResponse.Error, chosenResponse.ErrorMessage));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg27"), i, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                        }

                        ParamStructureData psd = new ParamStructureData(chosenResponse.Data);

                        //Gestione della struttura enum
                        if (psd.Type == (int)enumParamType.ParamEnum)
                        {
                            // For enum parameters, Bound holds an enum index as text, for example
                            // "7". It is parsed and replaced by the Bound of the EnumTable whose
                            // EnumIndex is 7. A non-numeric Bound makes Int32.Parse throw. An
                            // index with no matching EnumTable makes FirstOrDefault return null,
                            // and reading Bound then throws. Either way the catch ends the load.
                            string boundEnumValue = database.EnumTables.Where(el => el.EnumIndex == Int32.Parse(psd.Bound)).FirstOrDefault().Bound;
                            psd.Bound = boundEnumValue;
                        }

                        // Parameters are created here from structure only. The next loop reads
                        // each one's current data with a "004" request.
                        database.SingleParams.Add(ParserUtility.PrinterParamFromData(psd.Id, string.Empty, psd.FamilyCode,
                            psd.FamilyDescription, psd.Description, psd.Type, psd.Bound, psd.DefaultValue,
                            psd.Flags, database.Version));
                    }
                    // This loop covers the whole SingleParams list, not just the entries added
                    // above, and skips null entries.
                    for (int i = 0; i < database.SingleParams.Count; i++)
                    {
                        PrinterParamBase printerParam = database.SingleParams[i];
                        if (printerParam != null)
                        {
                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "004", printerParam.Id, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg16"), printerParam.Id));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg51"), chosenResponse.Error, chosenResponse.ErrorMessage));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg17"), printerParam.Id, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), printerParam.Description, printerParam.FamilyDescription));
                            }

                            ParserUtility.PrinterParamFromData(ref printerParam, chosenResponse.Data);

                            // aggiorno il valore del parametro
                            database.SingleParams[i] = printerParam;
                        }
                    }


                    //TABLE INFO
                    // Chiamata al protocollo GetTablesCount
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "006", string.Empty, ref chosenResponse);
                    // Table structure is read only after all parameters have values, so a
                    // parameter failure ends the load before any table request.
                    ReportWorkerProgress(ref bckWorker);
                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg18"));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg19"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg19"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    // modifica dei tag delle tabelle in base a quanto restituito dal protocollo
                    tablesCount = Int32.Parse(chosenResponse.Data);
                    for (int i = 1; i <= tablesCount; i++)
                    {
                        // Chiamata al protocollo GetTableInfo
                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "007", i.ToString("000"),
                            ref chosenResponse);

                        ReportWorkerProgress(ref bckWorker);
                        if (chosenResponse == null)
                        {
                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg20"), i));
                        }
                        // Here any error code produces ErrorMsg21 with the decoded code, whether
                        // or not the printer sent its own message.
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg21"), i, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                        }

                        TableStructureData tableData = new TableStructureData(chosenResponse.Data);
                        // FWIndex keeps the 1-based index i used in the "007" request for this
                        // table.
                        RxTable wTable = new RxTable
                        {
                            Id = tableData.Id,
                            Description = tableData.Description,
                            MinRowsNumber = tableData.MinRowNum,
                            MaxRowsNumber = tableData.MaxRowNum,
                            TemplateRowsNumber = tableData.RowCount,
                            Flags = tableData.Flags,
                            FamilyCode = tableData.FamilyCode,
                            FamilyDescription = tableData.FamilyDescription,
                            FWIndex = i,
                            ColumnCount = tableData.ColumnCount,
                            RowCount = tableData.RowCount
                        };
                        // Eseguo la richiesta per ogni colonna contenuta in ogni tabella e l'aggiungo nell'xtable
                        for (int k = 1; k <= tableData.ColumnCount; k++)
                        {
                            // Columns are requested before rows because rows are accepted only
                            // when their cell count equals wTable.Columns.Count, so reading rows
                            // first would drop every row. The key uses the table Id, not the index
                            // i, joined to the 1-based column number by the separator byte 0x1E.
                            string content = string.Empty;
                            content += tableData.Id;
                            content += Encoding.UTF8.GetString(new byte[] { 0x1E });
                            content += k.ToString();

                            // A failure on any column aborts the whole load. The partly built
                            // wTable is discarded because it is added to the database only after
                            // its rows are read.
                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "008", content, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg28"), i, k));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg29"), chosenResponse.Error, chosenResponse.ErrorMessage));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg29"), i, k, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), tableData.FamilyDescription));
                            }
                            ParamStructureData psdColumn = new ParamStructureData(chosenResponse.Data, true);

                            //Gestione della struttura enum
                            if (psdColumn.Type == (int)enumParamType.ParamEnum)
                            {
                                string boundEnumValue = database.EnumTables.Where(el => el.EnumIndex == Int32.Parse(psdColumn.Bound)).FirstOrDefault().Bound;
                                psdColumn.Bound = boundEnumValue;
                            }

                            // The override needs all four conditions. Example: Version "2", family
                            // "340", column Id "2" and type INT give type NULL, while Version "3"
                            // or column Id "3" leave the type unchanged.
                            // Int32.Parse(database.Version) runs only when the family is "340",
                            // because && stops early, and it throws for a non-numeric version.
                            if ((psdColumn.FamilyCode == "340" && Int32.Parse(database.Version) < 3) && (psdColumn.Id == "2" && psdColumn.Type == (int)PrinterParamType.INT))
                            {
                                //Correzione per la compatibilità con le versioni di protocollo precedenti alla 3
                                psdColumn.Type = (int)PrinterParamType.NULL;
                            }

                            // The last argument is true only for columns of a family "014" table.
                            wTable.AddColumn(ParserUtility.PrinterParamFromData(psdColumn.Id, string.Empty, psdColumn.FamilyCode,
                                psdColumn.FamilyDescription, psdColumn.Description, psdColumn.Type, psdColumn.Bound, psdColumn.DefaultValue,
                                psdColumn.Flags, database.Version, wTable.FamilyCode == "014"));
                        }
                        // Leggo e carico le righe della tabella corrente (i)
                        for (int j = 1; j <= tableData.RowCount; j++)
                        {
                            string content = string.Empty;
                            content += tableData.Id;
                            content += Encoding.UTF8.GetString(new byte[] { 0x1E });
                            content += j.ToString();

                            // Row requests use the same Id-plus-separator key as the column
                            // requests, with the 1-based row number.
                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "009", content, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg22"), i, j));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg23"), chosenResponse.Error, chosenResponse.ErrorMessage));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg23"), i, j, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), tableData.FamilyDescription));
                            }

                            TableRowData rowData = new TableRowData(j, tableData.Id, chosenResponse.Data);
                            object[] row = rowData.GetCells();

                            // Rows that parse to null, or whose cell count differs from the column
                            // count, are dropped without error.
                            if (row != null && row.Count() == wTable.Columns.Count)
                            {
                                wTable.AddRow(row);
                            }
                        }
                        // A family "014" table replaces database.KeyboardTable instead of joining
                        // Tables. If the printer reports more than one such table, the last one is
                        // kept.
                        if (wTable.FamilyCode == "014")
                        {
                            database.KeyboardTable = wTable;
                        }
                        else
                        {
                            database.Tables.Add(wTable);
                        }
                    }
                    // Success means every request answered NoError, or code 4 for the enum
                    // request. Rows dropped by the column-count check do not affect it.
                    wResult = new OperationResult(true);
                }
                else
                {
                    wResult = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);
                wResult = new OperationResult(false, ex.Message);
            }

            // No finally block here: the port stays open for the caller, which closes it.
            return wResult;
        }

        #endregion

        #region 2. Only table params

        /// <summary>
        /// Metodo di caricamento rapido dei dati tabelle (se stessa struttura e stessi parametri di stampa)
        /// </summary>
        /// <param name="database"></param>
        /// <param name="comunicationType"></param>
        /// <param name="bckWorker"></param>
        /// <param name="openParams"></param>
        /// <returns></returns>
        public static OperationResult LoadRxDatabaseDetailFromPrinter(ref RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] openParams)
        {
            // Refreshes a database whose table list is already known. It opens its own port
            // session and reads values for the existing single parameters. Then, for each existing
            // table, it requests columns and rows using the stored Id, ColumnCount and RowCount.
            // It sends no enum, parameter-structure or table-count requests, so enum-typed columns
            // depend on database.EnumTables already being filled.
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

            RequestBase printerInfoRequest = new RequestBase();
            ResponseBase chosenResponse = null;
            OperationResult wResult = null;

            try
            {
                // Opens the port directly and closes it in the finally block. It does not reset
                // progressPercentage, so its progress continues from the previous run's count.
                if (_port.Open(comunicationType, openParams))
                {
                    ReportWorkerProgress(ref bckWorker);
                    // Leggo i valori dei params
                    for (int i = 0; i < database.SingleParams.Count; i++)
                    {
                        PrinterParamBase printerParam = database.SingleParams[i];
                        if (printerParam != null)
                        {
                            // Null entries are skipped, and every other entry gets one "004"
                            // request keyed by its Id.
                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "004", printerParam.Id, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg16"), printerParam.Id));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg51"), chosenResponse.Error, chosenResponse.ErrorMessage));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg17"), printerParam.Id, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), printerParam.Description, printerParam.FamilyDescription));
                            }

                            ParserUtility.PrinterParamFromData(ref printerParam, chosenResponse.Data);

                            // aggiorno il valore del parametro
                            database.SingleParams[i] = printerParam;
                        }
                    }

                    // The count is taken before the loop. database.Tables keeps all its entries,
                    // including family "014", until RemoveAll runs after the loop, so the index i
                    // stays valid throughout.
                    int tablesCount = database.Tables.Count;

                    for (int i = 0; i < tablesCount; i++)
                    {
                        // Leggo e carico le colonne della tabella corrente (i)
                        for (int j = 0; j < database.Tables[i].ColumnCount; j++)
                        {
                            // The list index j is 0-based while the printer numbers columns from
                            // 1, so j = 0 requests column 1.
                            int fwColumnIndex = j + 1;
                            string content1 = string.Empty;
                            content1 += database.Tables[i].Id;
                            content1 += Encoding.UTF8.GetString(new byte[] { 0x1E });
                            content1 += fwColumnIndex.ToString();

                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "008", content1, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg28"), i, fwColumnIndex));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg29"), chosenResponse.Error, chosenResponse.ErrorMessage));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg29"), i, fwColumnIndex, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), database.Tables[i].FamilyDescription));
                            }

                            ParamStructureData psdColumn = new ParamStructureData(chosenResponse.Data, true);

                            //Gestione della struttura enum
                            if (psdColumn.Type == (int)enumParamType.ParamEnum)
                            {
                                // Same enum-bound replacement as the full loader. A missing
                                // EnumTable makes FirstOrDefault return null and the load fails
                                // through the catch.
                                string boundEnumValue = database.EnumTables.Where(el => el.EnumIndex == Int32.Parse(psdColumn.Bound)).FirstOrDefault().Bound;
                                psdColumn.Bound = boundEnumValue;
                            }

                            if ((psdColumn.FamilyCode == "340" && Int32.Parse(database.Version) < 3) && (psdColumn.Id == "2" && psdColumn.Type == (int)PrinterParamType.INT))
                            {
                                //Correzione per la compatibilità con le versioni di protocollo precedenti alla 3
                                psdColumn.Type = (int)PrinterParamType.NULL;
                            }

                            // Columns are appended to the table's existing column list. The rows
                            // below are accepted only when their cell count equals that list's
                            // total count.
                            database.Tables[i].AddColumn(ParserUtility.PrinterParamFromData(psdColumn.Id, string.Empty, psdColumn.FamilyCode,
                                psdColumn.FamilyDescription, psdColumn.Description, psdColumn.Type, psdColumn.Bound, psdColumn.DefaultValue,
                                psdColumn.Flags, database.Version, database.Tables[i].FamilyCode == "014"));
                        }

                        // Leggo i valori di ogni riga nella tabella
                        for (int j = 0; j < database.Tables[i].RowCount; j++)
                        {
                            // Rows follow the same shift from 0-based to 1-based: j = 2 requests
                            // row 3. The stored RowCount decides how many rows are read.
                            int fwRowIndex = j + 1;
                            string content = string.Empty;
                            content += database.Tables[i].Id;
                            content += Encoding.UTF8.GetString(new byte[] { 0x1E });
                            content += fwRowIndex.ToString();

                            ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "009", content, ref chosenResponse);
                            ReportWorkerProgress(ref bckWorker);
                            if (chosenResponse == null)
                            {
                                throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg22"), i, fwRowIndex));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg23"), chosenResponse.Error, chosenResponse.ErrorMessage));
                            }
                            if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                            {
                                throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg23"), i, fwRowIndex, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse), database.Tables[i].FamilyDescription));
                            }

                            // TableRowData gets the 1-based row number, the same one sent in the
                            // request.
                            TableRowData rowData = new TableRowData(fwRowIndex, database.Tables[i].Id, chosenResponse.Data);
                            object[] row = rowData.GetCells();

                            if (row != null && row.Count() == database.Tables[i].Columns.Count)
                            {
                                database.Tables[i].AddRow(row);
                            }
                        }
                        // The keyboard-family table becomes database.KeyboardTable. It stays in
                        // Tables until the loop has finished and is only then removed.
                        if (database.Tables[i].FamilyCode == "014")
                        {
                            database.KeyboardTable = database.Tables[i];
                        }
                    }

                    //Remove table 014 in table list
                    database.Tables.RemoveAll(x => x.FamilyCode == "014");

                    // Reached only when every request succeeded. Rows rejected by the column-count
                    // check do not change the outcome.
                    wResult = new OperationResult(true);
                }
                else
                {
                    wResult = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);
                wResult = new OperationResult(false, ex.Message);
            }
            finally
            {
                // Close runs on every path after the try, so a failed refresh does not leave the
                // shared port open.
                _port.Close();
            }

            return wResult;
        }

        #endregion

        #region 3. Partial params

        /// <summary>
        /// Carica parzialmente i dati dalla stamapnte
        /// </summary>
        /// <param name="database"></param>
        /// <param name="comunicationType"></param>
        /// <param name="bckWorker"></param>
        /// <param name="openParams"></param>
        /// <returns></returns>
        private static OperationResult LoadPartialRxDatabaseFromPrinter(ref RxDatabase database, ComunicationTypeEnum comunicationType, ref BackgroundWorker bckWorker, params object[] openParams)
        {
            // Builds structure only, inside the session its caller opened: enum tables, parameter
            // definitions and table headers, with no parameter values, columns or rows. Like
            // LoadFull it checks the port but never opens or closes it, and it appends to the
            // database's lists without clearing them.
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

            RequestBase printerInfoRequest = new RequestBase();
            ResponseBase chosenResponse = null;
            OperationResult wResult = null;

            try
            {
                if (_port.PortIsOpened)
                {
                    // Progress steps continue from the count the caller started.
                    ReportWorkerProgress(ref bckWorker);

                    // ENUM STRUCTURE
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "017", string.Empty, ref chosenResponse);
                    ReportWorkerProgress(ref bckWorker);

                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg48"));
                    }
                    // As in LoadFull, error code 4 on the enum request is accepted and only leaves
                    // EnumTables unfilled.
                    if (chosenResponse.ErrorCode != 4 && chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg49"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != 4 && chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg49"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    if (chosenResponse.ErrorCode == (int)ResponseErrorsEnum.NoError)
                    {
                        EnumStructureData enumStructure = new EnumStructureData(chosenResponse.Data);
                        for (int i = 0; i < enumStructure.BoundList.Count; i++)
                        {
                            database.EnumTables.Add(ParserUtility.EnumTableFromData(enumStructure.BoundList.ElementAt(i)));
                        }
                    }
                    //PARAMS INFO
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "002", string.Empty, ref chosenResponse);
                    ReportWorkerProgress(ref bckWorker);
                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg24"));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg25"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg25"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    // The "002" count drives the "003" requests, indexed from 1 and zero-padded,
                    // so i = 10 gives "010".
                    int tablesCount = Int32.Parse(chosenResponse.Data);
                    for (int i = 1; i <= tablesCount; i++)
                    {
                        // Chiamata al protocollo GetTableInfo Params
                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "003", i.ToString("000"), ref chosenResponse);

                        ReportWorkerProgress(ref bckWorker);
                        if (chosenResponse == null)
                        {
                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg26"), i));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg27"), chosenResponse.Error, chosenResponse.ErrorMessage));
                        }
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg27"), i, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                        }

                        ParamStructureData psd = new ParamStructureData(chosenResponse.Data);

                        //Gestione della struttura enum
                        if (psd.Type == (int)enumParamType.ParamEnum)
                        {
                            // Enum parameters swap their numeric Bound for the matching
                            // EnumTable's Bound, as in LoadFull. This depends on the "017" step
                            // above having filled EnumTables first.
                            string boundEnumValue = database.EnumTables.Where(el => el.EnumIndex == Int32.Parse(psd.Bound)).FirstOrDefault().Bound;
                            psd.Bound = boundEnumValue;
                        }

                        // Only structure is added here. Unlike LoadFull, no "004" value requests
                        // follow.
                        database.SingleParams.Add(ParserUtility.PrinterParamFromData(psd.Id, string.Empty, psd.FamilyCode,
                            psd.FamilyDescription, psd.Description, psd.Type, psd.Bound, psd.DefaultValue,
                            psd.Flags, database.Version));
                    }

                    // Chiamata al protocollo GetTablesCount
                    ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "006", string.Empty, ref chosenResponse);
                    ReportWorkerProgress(ref bckWorker);
                    if (chosenResponse == null)
                    {
                        throw new NullReferenceException(Re6Cache.Current.GetTextElement("ErrorMsg18"));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError && !string.IsNullOrEmpty(chosenResponse.ErrorMessage))
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg19"), chosenResponse.Error, chosenResponse.ErrorMessage));
                    }
                    if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                    {
                        throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg19"), chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                    }

                    // modifica dei tag delle tabelle in base a quanto restituito dal protocollo
                    tablesCount = Int32.Parse(chosenResponse.Data);
                    // Tables get Id, limits, counts and FWIndex but no columns or rows.
                    // ColumnCount and RowCount keep the printer's numbers, and
                    // LoadRxDatabaseDetailFromPrinter uses those numbers to fetch columns and
                    // rows.
                    for (int i = 1; i <= tablesCount; i++)
                    {
                        // Chiamata al protocollo GetTableInfo
                        ParserUtility.WriteRequestAndReadResponse(ref _port, ref printerInfoRequest, "007", i.ToString("000"), ref chosenResponse);

                        ReportWorkerProgress(ref bckWorker);
                        if (chosenResponse == null)
                        {
                            throw new NullReferenceException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg20"), i));
                        }
                        // Any error code produces ErrorMsg21 with the decoded code, as in
                        // LoadFull.
                        if (chosenResponse.ErrorCode != (int)ResponseErrorsEnum.NoError)
                        {
                            throw new ArgumentException(string.Format(Re6Cache.Current.GetTextElement("ErrorMsg21"), i, chosenResponse.Error, GlobalConst.DecodeCodeError(chosenResponse)));
                        }

                        TableStructureData tableData = new TableStructureData(chosenResponse.Data);
                        RxTable wTable = new RxTable
                        {
                            Id = tableData.Id,
                            Description = tableData.Description,
                            MinRowsNumber = tableData.MinRowNum,
                            MaxRowsNumber = tableData.MaxRowNum,
                            TemplateRowsNumber = tableData.RowCount,
                            Flags = tableData.Flags,
                            FamilyCode = tableData.FamilyCode,
                            FamilyDescription = tableData.FamilyDescription,
                            FWIndex = i,
                            ColumnCount = tableData.ColumnCount,
                            RowCount = tableData.RowCount
                        };

                        // Keyboard family "014" is stored apart from Tables. A later detail load
                        // walks only database.Tables, so it does not revisit this table.
                        if (wTable.FamilyCode == "014")
                        {
                            database.KeyboardTable = wTable;
                        }
                        else
                        {
                            database.Tables.Add(wTable);
                        }
                    }

                    // Success here means only that the structure was read. Parameter values and
                    // table contents are still empty.
                    wResult = new OperationResult(true);
                }
                else
                {
                    wResult = new OperationResult(false, Re6Cache.Current.GetTextElement("ErrorMsg12"));
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("Error Loading RxDatabase from Printer");
                AppLog.LogMessageOnFile(ex);
                wResult = new OperationResult(false, ex.Message);
            }

            // No finally block here: the port is left open for LoadRxDatabaseFromPrinter, which
            // closes it.
            return wResult;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reports the current progress to bckWorker
        /// </summary>
        /// <param name="bckWorker"></param>
        /// <param name="percentProgress"></param>
        private static void ReportWorkerProgress(ref BackgroundWorker bckWorker, int percentProgress)
        {
            // Forwards the given value unchanged and leaves progressPercentage alone, so a fixed
            // value such as 200 can be reported without disturbing the step counter. A null worker
            // makes the call do nothing.
            if (bckWorker != null)
            {
                bckWorker.ReportProgress(percentProgress);
            }
        }

        /// <summary>
        /// Reports the current progress to bckWorker using a static counter
        /// </summary>
        /// <param name="bckWorker"></param>
        public static void ReportWorkerProgress(ref BackgroundWorker bckWorker)
        {
            // A negative count is set to 0 and then raised to 1. Once the counter has reached 200,
            // the call pauses for 450 ms and restarts at 0, so it reports 1 next. Example: at 199
            // the call reports 200, and the following call sleeps, resets and reports 1. The top
            // of this scale matches the fixed 200 the entry points report at the end.
            if (progressPercentage < 0)
            {
                progressPercentage = 0;
            }
            else if (progressPercentage >= 200)
            {
                // The sleep blocks whichever thread runs the loader, and it adds 450 ms for every
                // 200 request steps.
                Thread.Sleep(450);
                progressPercentage = 0;
            }

            ++progressPercentage;
            // A null worker is allowed: the counter still advances but nothing is reported.
            // BackgroundWorker.ReportProgress throws InvalidOperationException when
            // WorkerReportsProgress is false. Inside the loaders that exception is caught and
            // fails the load.
            if (bckWorker != null)
            {
                bckWorker.ReportProgress(progressPercentage);
            }
        }

        #endregion

        #endregion
    }
}
