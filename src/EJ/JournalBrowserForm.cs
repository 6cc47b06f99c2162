/*
 * Lets the user open an electronic journal file, parse it into EJRow records, and then browse,
 * filter, export and signature-check them. LoadEJFile runs on a BackgroundWorker. It splits the
 * file's raw bytes into CR LF lines, parses each line as one XML element and fills
 * xDocRowsCollection. Only rows tagged LINES go on to ejRowsCollection, which is the set the grid
 * pages, the filter narrows and the export prefers. InitCounters must run before any
 * ShowDataOnTable call, because it sets the page bounds that ShowDataOnTable(int) checks and that
 * paging reads. Work done on the worker thread reaches controls only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.PrinterCodePages;

namespace TalbeVex.SelvoMex.EJ
{
    public partial class JournalBrowserForm : BaseForm
    {
        /// <summary>
        /// Dialog filter strings in the "description|pattern" form that OpenFileDialog and
        /// SaveFileDialog expect.
        /// </summary>
        const string FILE_DIALOG_EXTENSION_LOAD = "EJS files (*.ejs)|*.ejs";
        const string FILE_DIALOG_EXTENSION_SAVE = "TXT files (*.txt)|*.txt";
        /// <summary>
        /// Paging state counted from 1: currentPageNum runs from minCurrentPageNum, which
        /// InitCounters sets to 1, up to maxCurrentPageNum. All of them stay 0 until InitCounters
        /// runs, which is why the label first reads 0/0.
        /// </summary>
        int currentPageNum;
        /// <summary>
        /// Rows per grid page; page n starts at row (n - 1) * 50.
        /// </summary>
        const int rowPageNum = 50;
        int maxCurrentPageNum;
        int minCurrentPageNum;
        /// <summary>
        /// Row count of a partial last page, or 0 when the row count divides evenly by rowPageNum
        /// and the last page is full.
        /// </summary>
        int lastPageRowNumber;

        /// <summary>
        /// Every row parsed from the last loaded file, whatever its tag; the filter and the filter
        /// reset always start again from this list.
        /// </summary>
        List<EJRow> xDocRowsCollection;
        /// <summary>
        /// Rows currently paged in the grid: the file's LINES rows, narrowed by the date filter
        /// when one matched.
        /// </summary>
        List<EJRow> ejRowsCollection;

        public JournalBrowserForm()
        {
            InitializeComponent();

            this.xDocRowsCollection = new List<EJRow>();
            this.ejRowsCollection = new List<EJRow>();

            // With generation off, the grid shows only the designer columns, each bound to an
            // EJRow property through its DataPropertyName.
            this.dataGridViewEJ.AutoGenerateColumns = false;

            this.Load += (snd, ea) =>
            {
                this.dateTimePickerFilterDate.Value = DateTime.Now;
                // A missing or empty setting hides the button; otherwise bool.Parse decides, and
                // it accepts only true or false in any letter case.
                this.buttonVerifySignature.Visible = !string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["EJSignatureCheckVisible"])
                    && bool.Parse(System.Configuration.ConfigurationManager.AppSettings["EJSignatureCheckVisible"]);
                this.FormatCounterLabel();
            };
        }

        #region Functional Methods

        /// <summary>
        /// Shows the counter from the paging fields, for example 2/3 on the second of three pages.
        /// </summary>
        private void FormatCounterLabel()
        {
            this.labelPaegCounter.Text = string.Format("{0}/{1}", currentPageNum, maxCurrentPageNum);
        }

        /// <summary>
        /// Overload for an explicit counter, such as 0/0 when there is nothing to page.
        /// </summary>
        private void FormatCounterLabel(int curNum, int totNum)
        {
            this.labelPaegCounter.Text = string.Format("{0}/{1}", curNum, totNum);
        }

        /// <summary>
        /// Converts each element in order. An element that fails partway still yields a partly
        /// filled row, since GetRowFromXMLNode logs the error and returns what it built.
        /// </summary>
        private EJRow[] GetRowsFromXML(IEnumerable<XElement> nodes)
        {
            var item = new List<EJRow>();
            foreach (var node in nodes)
            {
                item.Add(GetRowFromXMLNode(node));
            }
            return item.ToArray();
        }

        /// <summary>
        /// Passing null makes the text bytes come from re-encoding the element text rather than
        /// from a raw file line.
        /// </summary>
        private EJRow GetRowFromXMLNode(XElement node)
        {
            return this.GetRowFromXMLNode(node, null);
        }

        /// <summary>
        /// Reads the child elements ID, DATE with TIME, Z, TNUM, TTYPE, RTYPE, LEN and TEXT; a
        /// missing child leaves its property untouched. Any parse error is logged and the row built
        /// so far is returned, so callers can get a partly filled row; only a null node gives null.
        /// </summary>
        private EJRow GetRowFromXMLNode(XElement node, byte[] originalFileData)
        {
            EJRow item = null;
            try
            {
                if (node != null)
                {
                    item = new EJRow();
                    // The form later keeps only rows whose TAG is LINES for paging, filtering and
                    // signature checks.
                    item.TAG = node.Name != null ? node.Name.LocalName : string.Empty;

                    var attribute = node.Element("ID");
                    if (attribute != null)
                        item.ID = Int32.Parse(attribute.Value);

                    var date = node.Element("DATE");
                    var time = node.Element("TIME");
                    if (date != null && time != null)
                        item.Time = DateTime.ParseExact(string.Format("{0}-{1}", date.Value, time.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);

                    attribute = node.Element("Z");
                    if (attribute != null)
                        item.ZNumber = Int32.Parse(attribute.Value);

                    attribute = node.Element("TNUM");
                    if (attribute != null)
                        item.TNumber = Int32.Parse(attribute.Value);

                    attribute = node.Element("TTYPE");
                    if (attribute != null)
                        item.TType = attribute.Value;

                    attribute = node.Element("RTYPE");
                    if (attribute != null)
                        item.RType = attribute.Value;

                    attribute = node.Element("LEN");
                    if (attribute != null)
                        item.TextLength = int.Parse(attribute.Value);

                    attribute = node.Element("TEXT");
                    if (attribute != null)
                    {
                        // Text shorter than TextLength gets trailing spaces; longer text is kept
                        // whole.
                        string stringWithPad = attribute.Value.PadRight(item.TextLength, ' ');
                        item.Text = stringWithPad;
                        if (originalFileData == null)
                        {
                            // Without the raw line, the bytes are rebuilt from the padded string
                            // through CustomEncoding.
                            byte[] oldBytes = CustomEncoding.GetBytesFromString(stringWithPad);
                            for (int ii = 0; ii < oldBytes.Length; ii++)
                            {
                                // Controllo presenza caratteri di controllo precedente all'operazione di lettura file EJS
                                // per trasformare byte carattere '<' (0xA8) e byte carattere '>' (0xB8) in byte '<' (0x3C) e '>'(0x3E)
                                if (oldBytes[ii] == (byte)0xA8)
                                    oldBytes[ii] = (byte)0x3C;
                                if (oldBytes[ii] == (byte)0xB8)
                                    oldBytes[ii] = (byte)0x3E;
                            }
                            // Costruzione testo EJR così come stampato dal misuratore fiscale in uso
                            item.TextByteValue = oldBytes.ToArray();
                        }
                        else
                        {
                            // Determino l'indice di partenza della stringa 'TEXT'
                            string rawLineText = CustomEncoding.GetUnicodeStringFromBytes(originalFileData);
                            // The first occurrence of TEXT is taken as the opening tag name, and
                            // the name plus its closing '>' are skipped. For the line
                            // <LINES><TEXT>AB</TEXT></LINES>, TEXT is found at 8, so the text
                            // starts at 8 + 4 + 1 = 13.
                            var fromPosition = rawLineText.IndexOf("TEXT") + "TEXT".Length + ">".Length;
                            // Determino la lunghezza del testo all'interno dei tag 'TEXT' di interesse...
                            var lenght = rawLineText.Substring(fromPosition).IndexOf("TEXT") - "</".Length;
                            // Leggo il contenuto da una posizione 'TEXT"
                            item.TextByteValue = originalFileData.Skip(fromPosition).Take(lenght).ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The row is still returned, so one bad field does not drop the whole line.
                AppLog.LogMessageOnFile(string.Format("GetRowFromXMLNode -> {0}", ex));
            }
            return item;
        }
        #endregion

        /// <summary>
        /// Picks a file and loads it on a BackgroundWorker while a WaitOperation dialog is shown.
        /// The completion handler runs on the UI thread, closes the dialog and shows any failure
        /// message from LoadEJFile.
        /// </summary>
        private void buttonOpenEJ_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFD = new OpenFileDialog();
            openFD.Filter = FILE_DIALOG_EXTENSION_LOAD;
            openFD.FilterIndex = 1;
            openFD.RestoreDirectory = true;

            if (openFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Snippet for blocking Form UI while EJ file loading is in progress
                var wo = new WaitOperation();
                var worker = new BackgroundWorker();

                worker.DoWork += (snd, ea) =>
                {
                    // LoadEJFile runs off the UI thread, so it reaches controls only through
                    // Invoke.
                    ea.Result = this.LoadEJFile(openFD.FileName);
                };

                worker.RunWorkerCompleted += (snd, ea) =>
                {
                    wo.CloseDialog();
                    wo.DisposeDialog();

                    OperationResult res = ea.Result as OperationResult;
                    if (res == null || !res.OperationIsOK)
                    {
                        System.Windows.Forms.MessageBox.Show(this, res.Message, Re6Cache.Current.GetTextElement("TitleError"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    this.Focus();
                };

                worker.RunWorkerAsync();
                // Shown after the worker starts; RunWorkerCompleted closes and disposes it.
                wo.Show(this);
            }
        }

        /// <summary>
        /// Loads a whole XML document with CheckCharacters off, so characters outside the XML
        /// character range do not stop the reader. MoveToContent skips whatever comes before the
        /// root element.
        /// </summary>
        private XDocument ReadXDocumentWithInvalidCharacters(string filename)
        {
            XDocument xdoc = null;
            XmlReaderSettings settings = new XmlReaderSettings { CheckCharacters = false };
            using (var reader = XmlReader.Create(filename, settings))
            {
                reader.MoveToContent();
                xdoc = XDocument.Load(reader);
            }
            return xdoc;
        }

        /// <summary>
        /// Returns a result rather than throwing, and the message carries a localized prefix. Rows
        /// replace the previous contents of xDocRowsCollection.
        /// </summary>
        private OperationResult LoadEJFile(string filePath)
        {
            // Starts as a failure, so any path that does not reach the end of the try keeps
            // OperationIsOK false.
            OperationResult opResult = new OperationResult(false, "Unknow Error");
            if (File.Exists(filePath))
            {
                try
                {
                    // The test is a substring check on the upper-cased extension, so .ejs passes
                    // in any letter case. Other files raise ArgumentException, which the general
                    // catch reports with the Error_EJ_9 prefix.
                    if (Path.GetExtension(filePath).ToUpper().Contains("EJS"))
                    {
                        Byte[] fileReadAllBytes = File.ReadAllBytes(filePath);
                        var lines = new List<byte[]>();

                        int startIndex = 0;
                        int stopIndex = 0;

                        // Splits on CR LF pairs and keeps the terminator in each line; a tail with
                        // no CR LF is taken at the last byte. For the bytes A CR LF B, i = 2
                        // yields bytes 0 to 2 and i = 3 yields the single byte B. A lone CR or LF
                        // does not split. A file ending in CR LF gets no empty last line, because
                        // the first branch wins there.
                        for (int i = 0; i < fileReadAllBytes.Length; i++)
                        {
                            if (i > 0
                                && fileReadAllBytes[i - 1] == (byte)0x0D
                                && fileReadAllBytes[i] == (byte)0x0A)
                            {
                                stopIndex = i;
                                var t = fileReadAllBytes.Skip(startIndex).Take(stopIndex - startIndex + 1).ToArray();
                                lines.Add(t);
                                startIndex = i + 1;
                            }
                            else if (i == fileReadAllBytes.Length - 1)
                            {
                                var t = fileReadAllBytes.Skip(startIndex).Take(fileReadAllBytes.Length - startIndex).ToArray();
                                lines.Add(t);
                            }
                        }

                        // Cleared only after the bytes are read, so a missing file, a wrong
                        // extension or a read error leaves the earlier rows in place.
                        this.xDocRowsCollection.Clear();
                        for (int t = 0; t < lines.Count; t++)
                        {
                            var lineString = CustomEncoding.GetUnicodeStringFromBytes(lines[t]);
                            // Trimming drops the CR LF and surrounding blanks before parsing. The
                            // untrimmed raw bytes still go to GetRowFromXMLNode, whose offsets are
                            // counted from the start of that same raw line.
                            lineString = lineString.Trim();
                            if (!string.IsNullOrEmpty(lineString))
                            {
                                try
                                {
                                    // Each line must be one complete element. A line that does not
                                    // parse is logged and skipped, and the rest of the file still
                                    // loads.
                                    var node = System.Xml.Linq.XElement.Parse(lineString);
                                    this.xDocRowsCollection.Add(GetRowFromXMLNode(node, lines[t]));

                                }
                                catch (Exception ex)
                                {
                                    AppLog.LogMessageOnFile(string.Format("Normalized Node Txt {0} to XElement Parse Error = '{1}'", lineString, ex.Message));
                                }
                            }
                        }

                    }
                    else
                    {
                        throw (new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_5")));
                    }

                    // Only LINES rows are paged. With none, maxCurrentPageNum becomes 0 and
                    // ShowDataOnTable(1) throws, so the load is reported as failed while
                    // xDocRowsCollection keeps its rows.
                    this.InitCounters(this.xDocRowsCollection.Where(x => x.TAG == "LINES").ToArray());

                    // Invoke runs the grid update on the UI thread and waits for it, so an
                    // exception raised there reaches the catch blocks below.
                    this.Invoke(new MethodInvoker(() => { this.ShowDataOnTable(1); }));
                    opResult.OperationIsOK = true;
                    opResult.Message = string.Empty;

                }
                catch (System.Xml.XmlException ex)
                {
                    opResult.Message = Re6Cache.Current.GetTextElement("Error_EJ_8") + ex.Message;
                }
                catch (Exception ex)
                {
                    opResult.Message = Re6Cache.Current.GetTextElement("Error_EJ_9") + ex.Message;
                }
            }
            else
            {
                opResult.Message = Re6Cache.Current.GetTextElement("Error_EJ_10");
            }

            return opResult;
        }

        /// <summary>
        /// Writes the Text of each row on its own line, taking ejRowsCollection when it has rows
        /// and otherwise all of xDocRowsCollection. A path whose extension lacks TXT, or two empty
        /// lists, writes nothing but still returns success. Only a thrown exception returns a
        /// failure, carrying the exception's message.
        /// </summary>
        private OperationResult SaveEJFile(string filePath)
        {
            OperationResult res;
            try
            {
                if (Path.GetExtension(filePath).ToUpper().Contains("TXT"))
                {
                    var sb = new StringBuilder();
                    if (this.ejRowsCollection != null && this.ejRowsCollection.Count > 0)
                    {
                        for (int ii = 0; ii < this.ejRowsCollection.Count; ii++)
                        {
                            if (ii != this.ejRowsCollection.Count - 1)
                                sb.AppendLine(this.ejRowsCollection[ii].Text);
                            else
                                sb.AppendLine(this.ejRowsCollection[ii].Text);
                        }
                    }
                    else if (this.xDocRowsCollection != null && this.xDocRowsCollection.Count > 0)
                    {
                        for (int ii = 0; ii < this.xDocRowsCollection.Count; ii++)
                        {
                            if (ii != this.xDocRowsCollection.Count - 1)
                                sb.AppendLine(this.xDocRowsCollection[ii].Text);
                            else
                                sb.AppendLine(this.xDocRowsCollection[ii].Text);
                        }
                    }

                    if (sb.Length > 0)
                        File.WriteAllText(filePath, sb.ToString(), Encoding.Unicode);
                }

                res = new OperationResult(true);
            }
            catch (Exception ex)
            {
                res = new OperationResult(false, ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Steps back one page but never below minCurrentPageNum. The forward button is re-enabled
        /// because a later page now exists, and the back button stays on only while earlier pages
        /// remain.
        /// </summary>
        private void buttonPageDown_Click(object sender, EventArgs e)
        {
            if (this.currentPageNum > this.minCurrentPageNum)
            {
                this.currentPageNum--;
            }
            else
            {
                this.currentPageNum = this.minCurrentPageNum;
            }
            this.buttonPageUp.Enabled = true;
            if (this.currentPageNum > this.minCurrentPageNum)
            {
                this.buttonPageDown.Enabled = true;
            }
            else
            {
                this.buttonPageDown.Enabled = false;
            }
            this.ShowDataOnTable();
        }

        /// <summary>
        /// Steps forward one page, clamped at maxCurrentPageNum. The back button is re-enabled, and
        /// the forward button stays on only while a later page exists.
        /// </summary>
        private void buttonPageUp_Click(object sender, EventArgs e)
        {
            if (this.currentPageNum < this.maxCurrentPageNum)
            {
                this.currentPageNum++;
            }
            else
            {
                this.currentPageNum = this.maxCurrentPageNum;
            }
            this.buttonPageDown.Enabled = true;
            if (this.currentPageNum < this.maxCurrentPageNum)
            {
                this.buttonPageUp.Enabled = true;
            }
            else
            {
                this.buttonPageUp.Enabled = false;
            }
            this.ShowDataOnTable();
        }

        /// <summary>
        /// Binds one page of ejRowsCollection to the grid. With 120 rows, maxCurrentPageNum is 3
        /// and lastPageRowNumber is 20, so page 3 shows GetRange(100, 20) and page 2 shows
        /// GetRange(50, 50). With 100 rows, lastPageRowNumber is 0 and page 2 takes a full 50. An
        /// empty list shows 0/0 and clears the grid.
        /// </summary>
        private void ShowDataOnTable()
        {
            this.FormatCounterLabel();
            if (this.ejRowsCollection != null && this.ejRowsCollection.Count() > 0)
            {
                // A partial last page is cut to lastPageRowNumber, because GetRange throws when
                // the range runs past the end of the list.
                if (currentPageNum == maxCurrentPageNum && lastPageRowNumber > 0)
                    this.dataGridViewEJ.DataSource = this.ejRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, lastPageRowNumber);
                else
                    this.dataGridViewEJ.DataSource = this.ejRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, rowPageNum);
            }
            else
            {
                FormatCounterLabel(0,0);
                this.dataGridViewEJ.DataSource = null;
            }            
        }

        /// <summary>
        /// Checks the page against the bounds set by InitCounters and throws ArgumentException when
        /// it falls outside them. After InitCounters has run on an empty list, every page falls
        /// outside.
        /// </summary>
        private void ShowDataOnTable(int newCurrentPageNumber)
        {
            if (newCurrentPageNumber < minCurrentPageNum || newCurrentPageNumber > maxCurrentPageNum)
            {
                throw (new ArgumentException("New CurrentPageNumber out of Bounds"));
            }
            currentPageNum = newCurrentPageNumber;
            this.ShowDataOnTable();
        }

        /// <summary>
        /// Opens the signature form modally with the LINES rows of the whole file, ignoring any
        /// date filter; with nothing loaded, the click does nothing.
        /// </summary>
        private void buttonVerifySignature_Click(object sender, EventArgs e)
        {
            if (this.xDocRowsCollection != null && this.xDocRowsCollection.Count > 0)
            {
                var form = new JournalSignatureForm();
                form.EJRowsCollection = this.xDocRowsCollection.Where(x => x.TAG == "LINES").ToArray();
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Needs a loaded file. It then saves on a BackgroundWorker behind a WaitOperation dialog
        /// and, when done, shows InfoMsg3 or the error message.
        /// </summary>
        private void buttonExportEJ_Click(object sender, EventArgs e)
        {
            if (this.xDocRowsCollection != null && this.xDocRowsCollection.Count() > 0)
            {
                SaveFileDialog saveFD = new SaveFileDialog();
                saveFD.Filter = FILE_DIALOG_EXTENSION_SAVE;
                saveFD.FilterIndex = 1;
                saveFD.RestoreDirectory = true;

                if (saveFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(saveFD.FileName))
                    {
                        // Snippet for blocking Form UI while EJ file saving is in progress
                        var wo = new WaitOperation();
                        var worker = new BackgroundWorker();

                        worker.DoWork += (snd, ea) =>
                        {
                            ea.Result = this.SaveEJFile(saveFD.FileName);
                        };

                        worker.RunWorkerCompleted += (snd, ea) =>
                        {
                            wo.CloseDialog();
                            wo.DisposeDialog();

                            OperationResult res = ea.Result as OperationResult;
                            if (res != null && res.OperationIsOK)
                            {
                                System.Windows.Forms.MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg3"), Re6Cache.Current.GetTextElement("TitleInfo"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(this, res.Message, Re6Cache.Current.GetTextElement("TitleError"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            this.Focus();
                        };

                        worker.RunWorkerAsync();
                        wo.Show(this);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_1"), Re6Cache.Current.GetTextElement("TitleError"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds ejRowsCollection from the LINES rows and keeps those whose Time falls on the
        /// picked day, compared as yyyy/MM/dd text so the time of day is ignored. A match is paged
        /// from page 1. No match shows 0/0 and an empty grid, while ejRowsCollection stays the full
        /// LINES list, which a later export then writes.
        /// </summary>
        private void buttonApplyFilter_Click(object sender, EventArgs e)
        {
            if (this.xDocRowsCollection != null && this.xDocRowsCollection.Count > 0)
            {
                DateTime filterDate = dateTimePickerFilterDate.Value;
                try
                {
                    this.ejRowsCollection = this.xDocRowsCollection.Where(x => x.TAG == "LINES").ToList();
                    // Where is lazy: it reads the list assigned just above, and it runs each time
                    // Count and InitCounters enumerate it.
                    var filterEJRowsCollection = this.ejRowsCollection.Where((xRows) =>
                    {
                        return xRows.Time.Date.ToString("yyyy/MM/dd") == filterDate.ToString("yyyy/MM/dd");
                    });
                    if (filterEJRowsCollection != null && filterEJRowsCollection.Count() > 0)
                    {
                        // InitCounters replaces ejRowsCollection with the matching rows and resets
                        // paging to page 1, so the GetRange calls below read the filtered list.
                        this.InitCounters(filterEJRowsCollection);

                        if (currentPageNum == maxCurrentPageNum && lastPageRowNumber > 0)
                            this.dataGridViewEJ.DataSource = this.ejRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, lastPageRowNumber);
                        else
                            this.dataGridViewEJ.DataSource = this.ejRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, rowPageNum);
                    }
                    else
                    {
                        FormatCounterLabel(0, 0);
                        this.dataGridViewEJ.DataSource = null;
                    }                        
                }
                catch (Exception ex)
                {
                    AppLog.LogMessageOnFile(ex);
                    System.Windows.Forms.MessageBox.Show(this, string.Format("{0}{1}", Re6Cache.Current.GetTextElement("Error_EJ_13"), ex.Message), Re6Cache.Current.GetTextElement("TitleError"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                FormatCounterLabel(0, 0);
                this.dataGridViewEJ.DataSource = null;
            }                
        }

        /// <summary>
        /// Drops the date filter by paging all LINES rows again from page 1. If the file has no
        /// LINES rows, ShowDataOnTable(1) throws and the message is shown.
        /// </summary>
        private void buttonDeleteFilter_Click(object sender, EventArgs e)
        {
            if (this.xDocRowsCollection != null && this.xDocRowsCollection.Count > 0)
            {
                try
                {
                    this.InitCounters(this.xDocRowsCollection.Where(x => x.TAG == "LINES").ToArray());
                    this.ShowDataOnTable(1);
                }
                catch (Exception ex)
                {
                    AppLog.LogMessageOnFile(ex);
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, Re6Cache.Current.GetTextElement("TitleError"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies the rows into ejRowsCollection and sets the page bounds. maxCurrentPageNum is the
        /// row count divided by rowPageNum and rounded up, so 120 rows give 2 full pages plus 20
        /// rows, that is 3 pages. Control updates go through Invoke because LoadEJFile calls this
        /// from the worker thread; on the UI thread, Invoke simply runs the delegate there.
        /// </summary>
        private void InitCounters(IEnumerable<EJRow> newEJRowsCollection)
        {
            this.ejRowsCollection = new List<EJRow>(newEJRowsCollection);
            this.Invoke(new MethodInvoker(() =>
            {
                this.buttonPageDown.Enabled = false;
                this.buttonPageUp.Enabled = false;
            }));
            this.minCurrentPageNum = this.currentPageNum = 1;
            this.maxCurrentPageNum = this.ejRowsCollection.Count() / rowPageNum;
            this.lastPageRowNumber = this.ejRowsCollection.Count() % rowPageNum;
            if (lastPageRowNumber > 0)
                this.maxCurrentPageNum++;

            this.Invoke(new MethodInvoker(() =>
            {
                this.FormatCounterLabel();
            }));
            // On page 1 the back button stays disabled; the forward button is enabled only when a
            // second page exists.
            if (this.maxCurrentPageNum > 1)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.buttonPageUp.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// Lazily yields each start index i from 0 to text.Length - query.Length - 1 where the
        /// substring of query's length equals query, compared ordinally. A query longer than the
        /// text makes Enumerable.Range throw ArgumentOutOfRangeException on its negative count.
        /// </summary>
        IEnumerable<int> FindIndexes(string text, string query)
        {
            return Enumerable.Range(0, text.Length - query.Length)
                             .Where(i => query.Equals(text.Substring(i, query.Length)));
        }
    }
}
