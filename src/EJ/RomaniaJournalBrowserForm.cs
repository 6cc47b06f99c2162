/*
 * Loads an electronic journal from a binary .ldb file or a line-based .je file on a background
 * worker and turns it into a list of text rows. It then shows those rows 50 per page in the grid,
 * and offers date filtering, export to a UTF-16 text file and a signature-check dialog. Every
 * parsed row lives in xDocRowsCollection. Paging works only on ejRowsCollection, which
 * InitCounters replaces with a copy of the rows to show, either all of them or a filtered subset,
 * before it recomputes the page counters. After loading, InitCounters must run before
 * ShowDataOnTable, because the page bounds and slice sizes come from the counters it sets.
 * Progress goes through a static step counter that wraps at the bar's maximum of 100000.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Multilang;
using System.Configuration;
using TalbeVex.SelvoMex.Model;
using System.Threading;
using System.Xml;
using System.Text.RegularExpressions;
using System.IO;
using System.IO.Ports;
using System.Xml.Linq;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.PrinterCodePages;
using TalbeVex.SelvoMex.Forms;

namespace TalbeVex.SelvoMex.EJ
{
    public partial class RomaniaJournalBrowserForm : BaseForm
    {
        /// <summary>
        /// Open-dialog filter with two entries, so FilterIndex 1 is .ldb and 2 is .je. LoadEJFile
        /// chooses the parser from the chosen file's extension, not from the filter index.
        /// </summary>
        private const string FILE_DIALOG_EXTENSION_LOAD = "LDB files (*.ldb)|*.ldb|JE files (*.je)|*.je";
        /// <summary>
        /// Only .txt is offered. SaveEJFile writes only when the extension contains TXT and
        /// otherwise writes nothing, yet still returns a successful result.
        /// </summary>
        private const string FILE_DIALOG_EXTENSION_SAVE = "TXT files (*.txt)|*.txt";

        /// <summary>
        /// One-based page now shown. InitCounters sets it to 1, and the paging handlers keep it
        /// between minCurrentPageNum and maxCurrentPageNum.
        /// </summary>
        private int currentPageNum;
        /// <summary>
        /// Rows per page. The first row of page p is at index (p-1)*50, so page 3 starts at row
        /// 100.
        /// </summary>
        private const int rowPageNum = 50;
        /// <summary>
        /// Page count. For 120 rows, 120/50 gives 2 with 20 left over, so this becomes 3. With no
        /// rows it stays 0.
        /// </summary>
        private int maxCurrentPageNum;
        /// <summary>
        /// Set to 1 by InitCounters and stays 0 until the first load.
        /// </summary>
        private int minCurrentPageNum;
        /// <summary>
        /// Rows on the last, partial page. It is 0 when the row count is a multiple of 50, and then
        /// the last page holds a full 50 rows.
        /// </summary>
        private int lastPageRowNumber;
        /// <summary>
        /// Every row parsed from the last loaded file. The filter, the filter reset, the signature
        /// form and the export fallback all read from it.
        /// </summary>
        private List<EJRomaniaTxtRow> xDocRowsCollection;
        /// <summary>
        /// Rows currently paged, either a copy of all rows or the filtered subset. Export writes
        /// this list first when it holds any rows.
        /// </summary>
        private List<EJRomaniaTxtRow> ejRowsCollection;
        /// <summary>
        /// Kind of file last loaded, passed as Mode to the signature form. It stays LDB until a .je
        /// file loads.
        /// </summary>
        private RomaniaEJFileTypeEnum selectedEJFileType;
        /// <summary>
        /// Static, so every instance and worker steps the same counter. Only the no-value overload
        /// of ReportWorkerProgress changes it.
        /// </summary>
        private static int progressPercentage = 0;

        public RomaniaJournalBrowserForm()
        {
            this.InitializeComponent();
            // Both lists start empty rather than null, so any handler run before a load sees Count
            // 0 and takes its "nothing loaded" branch.
            xDocRowsCollection = new List<EJRomaniaTxtRow>();
            ejRowsCollection = new List<EJRomaniaTxtRow>();
            selectedEJFileType = RomaniaEJFileTypeEnum.LDB_File;

            // Without this, binding a list would add a column for each row property. Only the
            // designer columns, matched by DataPropertyName, appear.
            dataGridViewEJ.AutoGenerateColumns = false;

            this.Load += (snd, ea) =>
            {
                // Matches the 100000 wrap limit in ReportWorkerProgress, so no reported value goes
                // past the bar.
                progressBar.Maximum = 100000;
                dateTimePickerFilterDate.Value = DateTime.Now;
                // The button shows only when the EJSignatureCheckVisible setting is present and
                // parses as true. bool.Parse throws on any value other than true or false, case
                // ignored.
                buttonVerifySignature.Visible = !String.IsNullOrEmpty(ConfigurationManager.AppSettings["EJSignatureCheckVisible"]) &&
                    bool.Parse(ConfigurationManager.AppSettings["EJSignatureCheckVisible"]);
                // No file is loaded yet, so both counters are 0 and the label reads "0/0".
                FormatCounterLabel();
            };
        }

        #region Utility Methods

        /// <summary>
        /// Metodo utilizzato per formattare il counter LabelPageCounter
        /// </summary>
        private void FormatCounterLabel()
        {
            // Shows current/total, for example "2/3". A call from the worker thread must go
            // through Invoke, as InitCounters does.
            labelPaegCounter.Text = String.Format("{0}/{1}", currentPageNum, maxCurrentPageNum);
        }

        /// <summary>
        /// Metodo utilizzato per formattare il counter LabelPageCounter con i valori passati
        /// </summary>
        /// <param name="curNum">Numero pagina corrente</param>
        /// <param name="totNum">Numero pagine totali</param>
        private void FormatCounterLabel(int curNum, int totNum)
        {
            // Used to show "0/0" when nothing matches. The counter fields themselves are left
            // unchanged.
            labelPaegCounter.Text = String.Format("{0}/{1}", curNum, totNum);
        }

        /// <summary>
        /// Metodo consegna una lista di {EJRow} ester alla lettura di un EJ
        /// </summary>
        /// <param name="nodes">Righe di documenti di cui l'ASIC è a conoscenza al secondo livello del file XML</param>
        /// <returns>Array di oggetti di tipo {EJRow}</returns>
        private EJRow[] GetRowsFromXML(IEnumerable<XElement> nodes)
        {
            // Converts the nodes in input order. A node that fails partway still yields the partly
            // filled row that GetRowFromXMLNode returns.
            List<EJRow> temp = new List<EJRow>();

            foreach (var item in nodes)
            {
                temp.Add(GetRowFromXMLNode(item));
            }

            return temp.ToArray();
        }

        /// <summary>
        /// Metodo che consegna una riga carica di un movimento
        /// </summary>
        /// <param name="node">Nodo XML da convertire</param>
        /// <returns>Ritorna la riga XML del serializzato</returns>
        private EJRow GetRowFromXMLNode(XElement node)
        {
            // Passing null makes TextByteValue come from re-encoding the element text instead of
            // slicing raw file bytes.
            return GetRowFromXMLNode(node, null);
        }

        /// <summary>
        /// Metodo che consegna una riga carica di un movimento
        /// </summary>
        /// <param name="node">Nodo XML da convertire</param>
        /// <param name="originalFileData">Vettore dati del file</param>
        /// <returns>Ritorna la riga XML del serializzato</returns>
        private EJRow GetRowFromXMLNode(XElement node, byte[] originalFileData)
        {
            // Stays null only when node is null. Once the row exists, a later parse error is
            // logged and the row is returned with the fields set so far.
            EJRow temp = null;

            try
            {
                if (node != null)
                {
                    temp = new EJRow();
                    // LocalName drops any namespace, so the tag holds only the element's own name.
                    temp.TAG = (node.Name != null) ? node.Name.LocalName : string.Empty;

                    XElement currElement = node.Element("ID");
                    if (currElement != null)
                        temp.ID = int.Parse(currElement.Value);

                    currElement = node.Element("DATE");
                    var currTime = node.Element("TIME");
                    if (currElement != null && currTime != null)
                    {
                        // Set only when both DATE and TIME are present. They are joined with '-'
                        // and must match yyyy/MM/dd-HH:mm:ss exactly, or ParseExact throws.
                        temp.Time = DateTime.ParseExact(String.Format("{0}-{1}", currElement.Value, currTime.Value),
                            "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    currElement = node.Element("Z");
                    if (currElement != null)
                        temp.ZNumber = int.Parse(currElement.Value);

                    currElement = node.Element("TNUM");
                    if (currElement != null)
                        temp.TNumber = int.Parse(currElement.Value);

                    currElement = node.Element("TTYPE");
                    if (currElement != null)
                        temp.TType = currElement.Value;

                    currElement = node.Element("RTYPE");
                    if (currElement != null)
                        temp.RType = currElement.Value;

                    currElement = node.Element("LEN");
                    // LEN has to be read before TEXT, because it gives the width that the text is
                    // padded to.
                    if (currElement != null)
                        temp.TextLength = int.Parse(currElement.Value);

                    currElement = node.Element("TEXT");
                    if (currElement != null)
                    {
                        // Pads with spaces up to TextLength and leaves longer text untouched:
                        // "ABC" with LEN 5 becomes "ABC  ".
                        string currText = currElement.Value.PadRight(temp.TextLength, ' ');
                        temp.Text = currText;

                        if (originalFileData == null)
                        {
                            // The bytes are rebuilt from the padded string, so the trailing spaces
                            // added above are included.
                            byte[] currTextByte = CustomEncoding.GetBytesFromString(currText);

                            // The codepage bytes 168 and 184 stand for "≮" and "≯"; they are mapped
                            // back to '<' and '>'.
                            for (int i = 0; i < currTextByte.Length; i++)
                            {
                                if (currTextByte[i] == 168)
                                {
                                    currTextByte[i] = 60; // <
                                }
                                if (currTextByte[i] == 184)
                                {
                                    currTextByte[i] = 62; // >
                                }
                            }

                            temp.TextByteValue = currTextByte.ToArray();
                        }
                        else
                        {
                            // The whole file is decoded only to find where the TEXT element lies.
                            // The character positions found there are then used as byte offsets.
                            string unicodeXMLString = CustomEncoding.GetUnicodeStringFromBytes(originalFileData);

                            // Start is just past "TEXT>". For "<TEXT>ab</TEXT>", IndexOf gives 1,
                            // so the start is 6. The rest, "ab</TEXT>", finds TEXT at 4, and
                            // subtracting 2 for "</" gives length 2.
                            int startTextValue = unicodeXMLString.IndexOf("TEXT") + "TEXT".Length + ">".Length;
                            int endTextValue = unicodeXMLString.Substring(startTextValue).IndexOf("TEXT") - ("</").Length;

                            // Character offsets are applied directly to bytes, so the slice is the
                            // element's text only where each file byte decoded to one character.
                            temp.TextByteValue = (from elem in originalFileData.Skip(startTextValue).Take(endTextValue)
                                                  select elem).ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller gets null or a partly filled
                // row.
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }

            return temp;
        }

        /// <summary>
        /// Evento on click del bottone buttonOpenEJ.
        /// </summary>
        private void buttonOpenEJ_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFD = new OpenFileDialog();
            openFD.Filter = FILE_DIALOG_EXTENSION_LOAD;
            // Preselects the .ldb entry of the filter.
            openFD.FilterIndex = 1;
            openFD.RestoreDirectory = true;

            if (openFD.ShowDialog() == DialogResult.OK)
            {
                // Wait dialog shown while the worker runs. The completed handler closes and
                // disposes it.
                WaitOperation wo = new WaitOperation();
                BackgroundWorker bckWorker = new BackgroundWorker();
                bckWorker.WorkerReportsProgress = true;
                bckWorker.WorkerSupportsCancellation = true;
                // The worker is created on the UI thread, so this handler runs there and may set
                // progressBar.Value. Step values stay within 1..100000.
                bckWorker.ProgressChanged += (snd, ea) =>
                {
                    progressBar.Value = ea.ProgressPercentage;
                };
                bckWorker.DoWork += (snd, ea) =>
                {
                    // LoadEJFile catches its own exceptions and returns an OperationResult, which
                    // the completed handler reads from Result.
                    ea.Result = LoadEJFile(ref bckWorker, openFD.FileName);
                };
                bckWorker.RunWorkerCompleted += (snd, ea) =>
                {
                    // The wait dialog is closed before any error message is shown.
                    wo.CloseDialog();
                    wo.DisposeDialog();

                    OperationResult operationResult = ea.Result as OperationResult;

                    // Success shows nothing more, because LoadEJFile has already bound the first
                    // page.
                    if (operationResult == null || !operationResult.OperationIsOK)
                    {
                        MessageBox.Show(this, operationResult.Message, Re6Cache.Current.GetTextElement("TitleError"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    this.Focus();
                };
                // Started before the wait dialog is shown, and the completed handler closes that
                // dialog.
                bckWorker.RunWorkerAsync();
                wo.Show(this);
            }
        }

        /// <summary>
        /// Loads XML with character checking off, so characters outside XML's allowed set don't
        /// raise XmlException. MoveToContent moves the reader to the root element before
        /// XDocument.Load reads it.
        /// </summary>
        private XDocument ReadXDocumentWithInvalidCharacters(string filename)
        {
            XDocument xmlFile = null;

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.CheckCharacters = false;

            using (XmlReader reader = XmlReader.Create(filename, readerSettings))
            {
                reader.MoveToContent();
                xmlFile = XDocument.Load(reader);
            }

            return xmlFile;
        }

        /// <summary>
        /// Metedo che si occupa di caricare il file EJ scelto dall'utente.
        /// </summary>
        /// <param name="bckWorker">Riferimento al worker dell'operazione asincrona</param>
        /// <param name="filePath">Path file EJ</param>
        /// <returns></returns>
        private OperationResult LoadEJFile(ref BackgroundWorker bckWorker, string filePath)
        {
            // Resets the shared counter so this load's bar starts from zero.
            progressPercentage = 0;
            // Defaults to failure. OperationIsOK becomes true only after the first page has been
            // bound.
            OperationResult result = new OperationResult(false, "Unknow Error");

            if (File.Exists(filePath))
            {
                try
                {
                    string currExtension = Path.GetExtension(filePath);

                    // The upper-cased extension is tested with Contains, so any extension
                    // containing LDB takes this branch. It is checked before JE.
                    if (currExtension.ToUpper().Contains("LDB"))
                    {
                        ReportWorkerProgress(ref bckWorker);

                        byte[] buffFile = File.ReadAllBytes(filePath);

                        ReportWorkerProgress(ref bckWorker);

                        // Record data starts at offset 4096, so any file of 4096 bytes or less is
                        // rejected with Error_EJ_6. The previous rows stay loaded.
                        if (buffFile.Length > 4096)
                        {
                            // Cleared only after the size check passes, so a rejected file doesn't
                            // empty the current view.
                            this.xDocRowsCollection.Clear();
                            this.selectedEJFileType = RomaniaEJFileTypeEnum.LDB_File;

                            // This runs on the worker thread, so column changes go through Invoke.
                            // LDB files show all six columns, filled to the grid width.
                            this.Invoke((MethodInvoker)(() =>
                            {
                                dataGridViewEJ.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                                ColumnEJDate.Visible = true;
                                ColumnEJDocNum.Visible = true;
                                ColumnEJDocType.Visible = true;
                                ColumnEJID.Visible = true;
                                ColumnEJText.Visible = true;
                                ColumnEJZNumber.Visible = true;
                            }));

                            ReportWorkerProgress(ref bckWorker);

                            // Parses the first 0x28 bytes; the Skip offset works out to 0.
                            EJRomaniaHeaderFormat headerInfo = EJRomaniaHeaderFormat.ParseFromMemory(
                                (from elem in buffFile.Skip(0 + (0 * 0x40)).Take(0x28)
                                 select elem).ToArray());

                            ReportWorkerProgress(ref bckWorker);

                            // A 0x58-byte block starting at offset 512.
                            EJRomaniaHeaderInfo headerInfoH1 = EJRomaniaHeaderInfo.ParseFromMemory(
                                (from elem in buffFile.Skip(0 + 512).Take(0x58)
                                 select elem).ToArray());

                            ReportWorkerProgress(ref bckWorker);

                            List<EJRomaniaHeaderOwner> headerOwnerCollection = new List<EJRomaniaHeaderOwner>();
                            // Ten 0x58-byte blocks from offset 1024. Block i starts at 1024 +
                            // i*88, so block 9 starts at 1816 and ends before 1904.
                            for (int i = 0; i < 0xA; i++)
                            {
                                ReportWorkerProgress(ref bckWorker);

                                headerOwnerCollection.Add(EJRomaniaHeaderOwner.ParseFromMemory(
                                    (from elem in buffFile.Skip(1024 + (i * 0x58)).Take(0x58)
                                     select elem).ToArray()));
                            }

                            // The record scan begins right after the fixed 4096-byte area, and the
                            // progress counter restarts for it.
                            int currpos = 4096;
                            bool endOfFile = false;
                            progressPercentage = 0;

                            ReportWorkerProgress(ref bckWorker);

                            // Each pass reads a 0x28-byte base header at currpos. Near the end,
                            // Skip and Take return fewer bytes without throwing.
                            while (currpos <= buffFile.Length && !endOfFile)
                            {
                                ReportWorkerProgress(ref bckWorker);

                                EJRomaniaBaseRow baseRowInfo = EJRomaniaBaseRow.ParseFromMemory(
                                    (from elem in buffFile.Skip(currpos).Take(0x28)
                                     select elem).ToArray());

                                // Only records with TypeId 84 and AttribValid set become text
                                // rows. Each one is parsed from its full RecSize bytes, not just
                                // the header.
                                if (baseRowInfo.TypeId == 84u && baseRowInfo.AttribValid)
                                {
                                    ReportWorkerProgress(ref bckWorker);

                                    this.xDocRowsCollection.Add(EJRomaniaTxtRow.ParseFromMemory(
                                        (from elem in buffFile.Skip(currpos).Take((int)baseRowInfo.RecSize)
                                         select elem).ToArray()));
                                }

                                ReportWorkerProgress(ref bckWorker);

                                // Advances to the next record. A zero RecSize would leave currpos
                                // where it is, so the next step ends the scan.
                                currpos += (int)baseRowInfo.RecSize;

                                if (baseRowInfo.RecSize == 0)
                                {
                                    endOfFile = true;
                                }
                            }
                        }
                        else
                        {
                            throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_6"));
                        }
                    }
                    else if (currExtension.ToUpper().Contains("JE"))
                    {
                        ReportWorkerProgress(ref bckWorker);

                        byte[] buffFile = File.ReadAllBytes(filePath);

                        // An empty .je file skips this block, so the earlier rows are not cleared
                        // and are shown again below.
                        if (buffFile.Length > 0)
                        {
                            // .je files show only the Text column, sized to the cells on screen.
                            this.Invoke((MethodInvoker)(() =>
                            {
                                dataGridViewEJ.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                ColumnEJDate.Visible = false;
                                ColumnEJDocNum.Visible = false;
                                ColumnEJDocType.Visible = false;
                                ColumnEJID.Visible = false;
                                ColumnEJText.Visible = true;
                                ColumnEJZNumber.Visible = false;
                            }));

                            ReportWorkerProgress(ref bckWorker);

                            xDocRowsCollection.Clear();
                            selectedEJFileType = RomaniaEJFileTypeEnum.EJ_File;

                            ReportWorkerProgress(ref bckWorker);

                            // Decodes the whole file once and splits it only on CRLF. A bare LF
                            // stays inside its line, and a trailing CRLF leaves an empty last
                            // piece, which is parsed as a row too.
                            string unicodeXMLString = CustomEncoding.GetUnicodeStringFromBytes(buffFile);

                            ReportWorkerProgress(ref bckWorker);

                            var splittedString = Regex.Split(unicodeXMLString, "\r\n");

                            for (int i = 0; i < splittedString.Length; i++)
                            {
                                ReportWorkerProgress(ref bckWorker);

                                this.xDocRowsCollection.Add(EJRomaniaTxtRow.ParseFromEJFile(splittedString[i]));
                            }
                        }
                    }
                    else
                    {
                        // Lands in the general catch below, so the message becomes Error_EJ_9
                        // followed by Error_EJ_5.
                        throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_5"));
                    }

                    ReportWorkerProgress(ref bckWorker);

                    // Rebuilds the paging state from every row. InitCounters uses Invoke for its
                    // own control updates.
                    InitCounters(xDocRowsCollection);

                    // Reports the maximum directly so the bar ends full, without touching the
                    // shared counter.
                    ReportWorkerProgress(ref bckWorker, 100000);

                    this.Invoke((MethodInvoker)(() =>
                    {
                        // With no rows, maxCurrentPageNum is 0, so ShowDataOnTable(1) throws.
                        // Invoke rethrows it here, and the load is reported as failed.
                        ShowDataOnTable(1);
                    }));

                    result.OperationIsOK = true;
                    result.Message = string.Empty;
                }
                catch (XmlException ex)
                {
                    // XmlException is caught first and gets the Error_EJ_8 prefix. Any other
                    // exception gets Error_EJ_9.
                    result.Message = Re6Cache.Current.GetTextElement("Error_EJ_8") + ex.Message;
                }
                catch (Exception ex)
                {
                    result.Message = Re6Cache.Current.GetTextElement("Error_EJ_9") + ex.Message;
                }
            }
            else
            {
                // Reached when the chosen path no longer exists.
                result.Message = Re6Cache.Current.GetTextElement("Error_EJ_10");
            }

            return result;
        }

        /// <summary>
        /// Metodo utilizzato per il salvataggio del file EJ dalla collection del FiscalDocumentCollection caricata
        /// </summary>
        /// <param name="filePath">Path file EJ</param>
        /// <returns></returns>
        private OperationResult SaveEJFile(string filePath)
        {
            // Writes each row's Text on its own line. The current, possibly filtered, view comes
            // first, and the full list is used only when the view is empty.
            OperationResult result;

            try
            {
                string currExtension = Path.GetExtension(filePath);

                if (currExtension.ToUpper().Contains("TXT"))
                {
                    StringBuilder unicodeAsString = new StringBuilder();

                    if (ejRowsCollection != null && ejRowsCollection.Count > 0)
                    {
                        for (int i = 0; i < ejRowsCollection.Count; i++)
                        {
                            // Both branches append the same way, so the last row also ends with a
                            // line break.
                            if (i != ejRowsCollection.Count - 1)
                            {
                                unicodeAsString.AppendLine(ejRowsCollection[i].Text);
                            }
                            else
                            {
                                unicodeAsString.AppendLine(ejRowsCollection[i].Text);
                            }
                        }
                    }
                    else if (xDocRowsCollection != null && xDocRowsCollection.Count > 0)
                    {
                        for (int i = 0; i < xDocRowsCollection.Count; i++)
                        {
                            if (i != xDocRowsCollection.Count - 1)
                            {
                                unicodeAsString.AppendLine(xDocRowsCollection[i].Text);
                            }
                            else
                            {
                                unicodeAsString.AppendLine(xDocRowsCollection[i].Text);
                            }
                        }
                    }

                    // Empty only when both lists are empty. Then no file is created, yet success
                    // is still returned.
                    if (unicodeAsString.Length > 0)
                    {
                        // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark.
                        File.WriteAllText(filePath, unicodeAsString.ToString(), Encoding.Unicode);
                    }
                }

                result = new OperationResult(true);
            }
            catch (Exception ex)
            {
                // Only the exception message is passed back for the completed handler to show.
                result = new OperationResult(false, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Evento on click del bottone buttonPageDown.
        /// </summary>
        private void buttonPageDown_Click(object sender, EventArgs e)
        {
            // Steps back but never below page 1. From page 2 of 3 it moves to 1: Next is enabled
            // and Previous is disabled.
            if (currentPageNum > minCurrentPageNum)
            {
                currentPageNum--;
            }
            else
            {
                currentPageNum = minCurrentPageNum;
            }

            // Moving back always leaves a later page, so Next can be enabled without a check.
            buttonPageUp.Enabled = true;

            if (currentPageNum > minCurrentPageNum)
            {
                buttonPageDown.Enabled = true;
            }
            else
            {
                buttonPageDown.Enabled = false;
            }

            ShowDataOnTable();
        }

        /// <summary>
        /// Evento on click del bottone buttonPageUp.
        /// </summary>
        private void buttonPageUp_Click(object sender, EventArgs e)
        {
            // Steps forward but never past the last page. From page 2 of 3 it moves to 3: Previous
            // is enabled and Next is disabled.
            if (currentPageNum < maxCurrentPageNum)
            {
                currentPageNum++;
            }
            else
            {
                currentPageNum = maxCurrentPageNum;
            }

            // Moving forward always leaves an earlier page, so Previous can be enabled without a
            // check.
            buttonPageDown.Enabled = true;

            if (currentPageNum < maxCurrentPageNum)
            {
                buttonPageUp.Enabled = true;
            }
            else
            {
                buttonPageUp.Enabled = false;
            }

            ShowDataOnTable();
        }

        /// <summary>
        /// Metodo per l'aggiornamento dello stato delle {DataGridView} in base al valore di currentPageNum.
        /// </summary>
        private void ShowDataOnTable()
        {
            // Updates the label first. The grid is then bound to a fresh list copy holding only
            // this page's rows.
            FormatCounterLabel();

            if (ejRowsCollection != null && ejRowsCollection.Count() > 0)
            {
                // The last page takes only the leftover rows. For 120 rows, page 3 takes 20 rows
                // from index 100. For 100 rows the leftover is 0, so page 2 takes a full 50 from
                // index 50.
                if (currentPageNum == maxCurrentPageNum && lastPageRowNumber > 0)
                {
                    dataGridViewEJ.DataSource = ejRowsCollection.ToList<EJRomaniaTxtRow>().GetRange((currentPageNum - 1) * rowPageNum, lastPageRowNumber);
                }
                else
                {
                    dataGridViewEJ.DataSource = ejRowsCollection.ToList<EJRomaniaTxtRow>().GetRange((currentPageNum - 1) * rowPageNum, rowPageNum);
                }
            }
            else
            {
                // Nothing to page, so the label reads "0/0" and the grid is cleared.
                FormatCounterLabel(0, 0);
                dataGridViewEJ.DataSource = null;
            }
        }

        /// <summary>
        /// Aggiornamento dello stato delle {DataGridView} in base al valore del numero di pagina passato
        /// </summary>
        /// <param name="newCurrentPageNumber">Numero della nuova pagina</param>
        private void ShowDataOnTable(int newCurrentPageNumber)
        {
            // Rejects pages outside the current bounds. With no rows the maximum is 0, so even
            // page 1 throws.
            if (newCurrentPageNumber < minCurrentPageNum || newCurrentPageNumber > maxCurrentPageNum)
            {
                throw new ArgumentException("New CurrentPageNumber out of Bounds");
            }

            currentPageNum = newCurrentPageNumber;
            ShowDataOnTable();
        }

        /// <summary>
        /// Evento on click del bottone buttonVerifySignature.
        /// </summary>
        private void buttonVerifySignature_Click(object sender, EventArgs e)
        {
            // The dialog always gets every loaded row, never the filtered view, together with the
            // kind of file loaded.
            if (xDocRowsCollection != null && xDocRowsCollection.Count > 0)
            {
                RomaniaJournalSignatureForm signatureForm = new RomaniaJournalSignatureForm();
                signatureForm.EJRowsCollection = xDocRowsCollection.ToArray();
                signatureForm.Mode = selectedEJFileType;
                signatureForm.ShowDialog();
            }
        }

        /// <summary>
        /// Evento on click del bottone buttonExportEJ.
        /// </summary>
        private void buttonExportEJ_Click(object sender, EventArgs e)
        {
            // Without loaded rows it shows Error_EJ_1 and opens no dialog.
            if (xDocRowsCollection != null && xDocRowsCollection.Count() > 0)
            {
                SaveFileDialog saveFD = new SaveFileDialog();
                saveFD.Filter = FILE_DIALOG_EXTENSION_SAVE;
                saveFD.FilterIndex = 1;
                saveFD.RestoreDirectory = true;

                if (saveFD.ShowDialog() == DialogResult.OK && !String.IsNullOrEmpty(saveFD.FileName))
                {
                    // Waitoperation
                    WaitOperation wo = new WaitOperation();

                    // Esecuzione asincrona dell'export
                    BackgroundWorker bckWrk = new BackgroundWorker();
                    // SaveEJFile runs on the worker and returns its OperationResult through
                    // Result.
                    bckWrk.DoWork += (snd, ea) =>
                    {
                        // eseguo l'operazioni in modo asincrono
                        ea.Result = SaveEJFile(saveFD.FileName);
                    };
                    bckWrk.RunWorkerCompleted += (sndo, eao) =>
                    {
                        // chiusura WaitOperation
                        wo.CloseDialog();
                        wo.DisposeDialog();

                        OperationResult operationResult = eao.Result as OperationResult;

                        // Success shows the InfoMsg3 text. Any other result shows its message as
                        // an error.
                        if (operationResult != null && operationResult.OperationIsOK)
                        {
                            MessageBox.Show(this,
                                Re6Cache.Current.GetTextElement("InfoMsg3"),
                                Re6Cache.Current.GetTextElement("TitleInfo"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(this, operationResult.Message, Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.Focus();
                    };
                    bckWrk.RunWorkerAsync();
                    wo.Show(this);
                }
            }
            else
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_1"),
                    Re6Cache.Current.GetTextElement("TitleError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento on click del bottone buttonApplyFilter.
        /// </summary>
        private void buttonApplyFilter_Click(object sender, EventArgs e)
        {
            // Resets the view to a copy of all rows first. The query below reads from that copy.
            if (xDocRowsCollection != null && xDocRowsCollection.Count > 0)
            {
                DateTime filterDate = dateTimePickerFilterDate.Value;
                try
                {
                    ejRowsCollection = xDocRowsCollection.ToList<EJRomaniaTxtRow>();
                    // Converts each row's Unix timestamp to a date and compares it as yyyy/MM/dd
                    // text with the picker's date, so the time of day is ignored.
                    var filteredItems = from xRows in ejRowsCollection
                                        where GlobalConst.UnixTimeStampToDateTime(xRows.UnixTimeStamp).Date.ToString("yyyy/MM/dd") ==
                                            filterDate.ToString("yyyy/MM/dd")
                                        select xRows;

                    if (filteredItems != null && filteredItems.Count() > 0)
                    {
                        // Replaces ejRowsCollection with the matching rows and moves to page 1.
                        // The query keeps reading the copy it was built on, so it isn't affected.
                        InitCounters(filteredItems);

                        // The page is now 1, so the short slice applies only when all matches fit
                        // on one page. For 20 matches that is rows 0 to 19; for 70 it is the first
                        // 50.
                        if (currentPageNum == maxCurrentPageNum && lastPageRowNumber > 0)
                        {
                            dataGridViewEJ.DataSource = ejRowsCollection.ToList<EJRomaniaTxtRow>().GetRange((currentPageNum - 1) * rowPageNum, lastPageRowNumber);
                        }
                        else
                        {
                            dataGridViewEJ.DataSource = ejRowsCollection.ToList<EJRomaniaTxtRow>().GetRange((currentPageNum - 1) * rowPageNum, rowPageNum);
                        }
                    }
                    else
                    {
                        // No matches: ejRowsCollection keeps the full copy set above, so an export
                        // now writes every row.
                        FormatCounterLabel(0, 0);
                        dataGridViewEJ.DataSource = null;
                    }
                }
                catch (Exception ex)
                {
                    AppLog.LogMessageOnFile(ex);
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_13") + ex.Message, Re6Cache.Current.GetTextElement("TitleError"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                FormatCounterLabel(0, 0);
                dataGridViewEJ.DataSource = null;
            }
        }

        /// <summary>
        /// Evento on click del bottone buttonDeleteFilter.
        /// </summary>
        private void buttonDeleteFilter_Click(object sender, EventArgs e)
        {
            // Restores all rows and page 1. It does nothing when no file is loaded.
            if (xDocRowsCollection != null && xDocRowsCollection.Count > 0)
            {
                try
                {
                    InitCounters(xDocRowsCollection);
                    ShowDataOnTable(1);
                }
                catch (Exception ex)
                {
                    AppLog.LogMessageOnFile(ex);
                    MessageBox.Show(this, ex.Message, Re6Cache.Current.GetTextElement("TitleError"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Metodo per inizializzare i counter dopo il caricamento del documento
        /// </summary>
        /// <param name="newEJRowsCollection">Nuova collection caricata</param>
        private void InitCounters(IEnumerable<EJRomaniaTxtRow> newEJRowsCollection)
        {
            // Copies the input so that later changes to the source list don't change what is
            // paged.
            ejRowsCollection = new List<EJRomaniaTxtRow>(newEJRowsCollection);

            // Called from both the worker and the UI thread. On the UI thread, Invoke runs the
            // delegate directly.
            this.Invoke((MethodInvoker)(() =>
            {
                buttonPageDown.Enabled = false;
                buttonPageUp.Enabled = false;
            }));

            // 120 rows gives 2 full pages and 20 left over, and the increment below makes 3 pages.
            // 0 rows leaves 0 pages.
            minCurrentPageNum = currentPageNum = 1;
            maxCurrentPageNum = ejRowsCollection.Count() / rowPageNum;
            this.lastPageRowNumber = ejRowsCollection.Count() % rowPageNum;

            if (this.lastPageRowNumber > 0)
            {
                this.maxCurrentPageNum++;
            }

            this.Invoke((MethodInvoker)(() =>
            {
                FormatCounterLabel();
            }));

            // Next is enabled only when a second page exists. Previous stays off because the view
            // is on page 1.
            if (maxCurrentPageNum > 1)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    buttonPageUp.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// Metodo utilizzato per la ricerca di un testo all'interno di un possibile testo
        /// </summary>
        /// <param name="text">Testo di partenza</param>
        /// <param name="query">Testo da cercare</param>
        /// <returns></returns>
        private IEnumerable<int> FindIndexes(string text, string query)
        {
            // Yields every start index of query in text, overlaps included: "aaa" with "aa" gives
            // 0 and 1. If query is two or more characters longer than text, the count is negative
            // and Range throws at once.
            return Enumerable.Range(0, text.Length - query.Length + 1)
                             .Where(i => query.Equals(text.Substring(i, query.Length)));
        }

        /// <summary>
        /// Metodo utilizzato per segnalare uno step di avanzamento del Worker.
        /// </summary>
        /// <param name="bckWorker"></param>
        private static void ReportWorkerProgress(ref BackgroundWorker bckWorker, int percentProgress)
        {
            // Reports the given value as is and leaves the shared counter alone.
            if (bckWorker != null)
            {
                bckWorker.ReportProgress(percentProgress);
            }
        }

        /// <summary>
        /// Metodo utilizzato per segnalare uno step di avanzamento del Worker.
        /// </summary>
        /// <param name="bckWorker"></param>
        public static void ReportWorkerProgress(ref BackgroundWorker bckWorker)
        {
            // Keeps the counter within 1..100000. On reaching 100000 it pauses 450 ms and starts
            // again at 1, so the bar cycles on long files.
            if (progressPercentage < 0)
            {
                progressPercentage = 0;
            }
            else if (progressPercentage >= 100000)
            {
                Thread.Sleep(450);
                progressPercentage = 0;
            }

            progressPercentage++;

            if (bckWorker != null)
            {
                // ReportProgress requires WorkerReportsProgress, which the open handler's worker
                // sets.
                bckWorker.ReportProgress(progressPercentage);
            }
        }

        #endregion
    }
}
