/*
 * Opens a fiscal-memory document from a .txt or .xml file, shows its records 50 at a time in a
 * grid, and writes the loaded document back out. Opening and exporting each run on a
 * BackgroundWorker while a WaitOperation dialog is shown. Loading parses the file into xDoc, calls
 * InitCounters to set the page bounds from the root's child elements, then marshals
 * ShowDataOnTable(1) onto the UI thread. The page buttons move currentPageNum between
 * minCurrentPageNum and maxCurrentPageNum. Only the elements of the shown page become typed row
 * objects, through GetRowFromXMLNode, which picks a parser by element name. xDoc, fmRowsCollection
 * and the page counters are shared between the worker-thread load, the export and the UI handlers.
 */
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.PrinterCodePages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace TalbeVex.SelvoMex.FiscalMem
{
    public partial class FiscalMemBrowserForm : BaseForm
    {
        /// <summary>
        /// Filter shared by the open and save dialogs. The extension of the chosen path, not the
        /// filter entry, later decides how the file is read or written. FilterIndex is 1-based, so
        /// index 1 preselects the TXT entry.
        /// </summary>
        const string FILE_DIALOG_EXTENSION = "TXT files (*.txt)|*.txt|XML files (*.xml)|*.xml";

        /// <summary>
        /// 1-based number of the page on the grid. It indexes fmRowsCollection as (currentPageNum -
        /// 1) * rowPageNum.
        /// </summary>
        int currentPageNum;
        const int rowPageNum = 50;

        /// <summary>
        /// Total page count: whole pages plus one if any rows remain. For 120 elements, 120 / 50 =
        /// 2 with 20 left over, so it becomes 3. It stays 0 until InitCounters runs.
        /// </summary>
        int maxCurrentPageNum;
        /// <summary>
        /// Set to 1 by InitCounters and only read afterwards. Before any load it is 0, like
        /// maxCurrentPageNum.
        /// </summary>
        int minCurrentPageNum;

        /// <summary>
        /// Number of rows on the last page, from Count() % rowPageNum. A value of 0 means the last
        /// page is full, and ShowDataOnTable then takes a full rowPageNum range from it.
        /// </summary>
        int lastPageRowNumber;
        /// <summary>
        /// Whole document as last parsed by LoadFiscMemFile on the worker thread. Export saves this
        /// object as it is, not the grid contents.
        /// </summary>
        XDocument xDoc;
        /// <summary>
        /// Root child elements handed over by InitCounters as an array. Count() and ToList() are
        /// called on it again for every page shown.
        /// </summary>
        IEnumerable<XElement> fmRowsCollection;

        public FiscalMemBrowserForm()
        {
            // The designer label text "{0}/{0}" is replaced on Load. Because both counters are
            // still 0 at that point, the label reads "0/0" until a file is loaded.
            InitializeComponent();

            // Event Registration
            this.Load += (snd, ea) => { FormatCounterLabel(); };
        }

        #region Events Handler
        /// <summary>
        /// Asks for a file, then loads it off the UI thread. LoadFiscMemFile fills the grid itself
        /// through Invoke, so the completion handler only has to report failures.
        /// </summary>
        private void buttonOpenFiscalMem_Click(object sender, EventArgs e)
        {
            // Creates the Open File Dialog
            OpenFileDialog openFD = new OpenFileDialog();

            // Set file type to selectable extensions
            openFD.Filter = FILE_DIALOG_EXTENSION;
            // Preselects the first filter entry (TXT). RestoreDirectory puts the working directory
            // back after the dialog closes.
            openFD.FilterIndex = 1;
            openFD.RestoreDirectory = true;

            // Promppt user to select a file
            if (openFD.ShowDialog() == DialogResult.OK)
            {
                // Create a WaitOperation Instance
                WaitOperation wo = new WaitOperation();

                // Create a BackGroundWorker instance                
                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

                // Add DoWork Event Handler to the BackGroundWorker
                bw.DoWork += (snd, ea) =>
                {
                    // Runs on the worker thread. LoadFiscMemFile touches controls only through
                    // this.Invoke, so reaching the form from here relies on that marshalling.
                    ea.Result = LoadFiscMemFile(openFD.FileName);
                };

                // Add RunWorkerCompleted Event Handler to the BackGroundWorker
                bw.RunWorkerCompleted += (snd, ea) =>
                {
                    // RunWorkerCompleted is raised back on the thread that started the worker, so
                    // the wait dialog can be closed and disposed directly here.
                    wo.CloseDialog();
                    wo.DisposeDialog();

                    // The OperationResult returned by LoadFiscMemFile arrives through ea.Result. A
                    // result that is not OK has its Message shown in an error box. Success shows
                    // nothing, because the grid has already been filled.
                    OperationResult result = ea.Result as OperationResult;
                    if ((result == null) || (!result.OperationIsOK))
                    {
                        MessageBox.Show(this, result.Message,
                            Re6Cache.Current.GetTextElement("TitleError"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Brings focus back to the browser once the wait dialog is gone.
                    this.Focus();
                };

                // Start Async Operation Execution
                bw.RunWorkerAsync();
                // Display WaitDialog
                wo.Show(this);
            }
        }

        /// <summary>
        /// Export needs a loaded document with at least one root element. Otherwise the user gets
        /// the "Error_FM_1" error text and no dialog opens. The format follows the chosen file's
        /// extension, as SaveFiscMemFile decides.
        /// </summary>
        private void buttonExportFiscalMem_Click(object sender, EventArgs e)
        {
            // fmRowsCollection is only set by a load that got as far as InitCounters, so the count
            // check covers both "nothing loaded" and "document without records".
            if ((xDoc != null) && (fmRowsCollection != null) && (fmRowsCollection.Count() > 0))
            {
                // Creates the Save File Dialog
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                // Set file type to selectable extensions
                saveFileDialog.Filter = FILE_DIALOG_EXTENSION;
                // Same filter as the open dialog. Index 1 preselects TXT, so the default save is
                // the text form.
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                // Promppt user to select a file
                if ((saveFileDialog.ShowDialog() == DialogResult.OK) && (!string.IsNullOrEmpty(saveFileDialog.FileName)))
                {
                    // Create a WaitOperation Instance
                    WaitOperation wo = new WaitOperation();

                    // Create a BackGroundWorker instance 
                    System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();

                    // Add DoWork Event Handler to the BackGroundWorker
                    bw.DoWork += (snd, ea) =>
                    {
                        // SaveFiscMemFile reads xDoc on the worker thread and touches no controls.
                        ea.Result = SaveFiscMemFile(saveFileDialog.FileName);
                    };

                    // Add RunWorkerCompleted Event Handler to the BackGroundWorker
                    bw.RunWorkerCompleted += (snd, ea) =>
                    {
                        wo.CloseDialog();
                        wo.DisposeDialog();

                        OperationResult result = ea.Result as OperationResult;
                        // Only an OK result gets the "InfoMsg3" confirmation. Any other result
                        // shows its Message as an error.
                        if ((result != null) && (result.OperationIsOK))
                        {
                            MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg3"),
                                Re6Cache.Current.GetTextElement("TitleInfo"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(this, result.Message,
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Gives the form focus back after the message box.
                        this.Focus();
                    };

                    // Start Async Operation Execution
                    bw.RunWorkerAsync();
                    // Display WaitDialog
                    wo.Show(this);
                }
            }
            else
            {
                // Shown when export is pressed before a document with records has been loaded.
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_FM_1"),
                Re6Cache.Current.GetTextElement("TitleError"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves one page back, never below minCurrentPageNum. Example with 3 pages: from page 3 it
        /// goes to 2 and both buttons are enabled; from page 2 it goes to 1 and this button is
        /// disabled.
        /// </summary>
        private void buttonPageDown_Click(object sender, EventArgs e)
        {
            if (currentPageNum > minCurrentPageNum)
            {
                // Decrement happens only while above the first page. The else branch pins the page
                // to the minimum.
                currentPageNum--;
            }
            else
            {
                currentPageNum = minCurrentPageNum;
            }

            // Ensure buttonPageUp is Enabled
            buttonPageUp.Enabled = true;
            // Update buttonPageDown enabling
            if (currentPageNum > minCurrentPageNum)
            {
                buttonPageDown.Enabled = true;
            }
            else
            {
                buttonPageDown.Enabled = false;
            }

            // Refreshes both the counter label and the grid for the new currentPageNum.
            ShowDataOnTable();
        }

        /// <summary>
        /// Mirror of buttonPageDown_Click: moves one page forward, never past maxCurrentPageNum.
        /// With 3 pages, going from 2 to 3 disables this button and leaves the back button enabled.
        /// </summary>
        private void buttonPageUp_Click(object sender, EventArgs e)
        {
            // The increment is bounded by maxCurrentPageNum, so the range taken in ShowDataOnTable
            // never starts past the last page.
            if (currentPageNum < maxCurrentPageNum)
            {
                currentPageNum++;
            }
            else
            {
                currentPageNum = maxCurrentPageNum;
            }

            // Ensure buttonPageDown is Enabled
            buttonPageDown.Enabled = true;
            // Update buttonPageUp enabling
            if (currentPageNum < maxCurrentPageNum)
            {
                // The forward button stays usable only while there is a further page.
                buttonPageUp.Enabled = true;
            }
            else
            {
                buttonPageUp.Enabled = false;
            }

            // Renders the page that currentPageNum now points at.
            ShowDataOnTable();
        }

        #endregion

        #region  Private Methods
        /// <summary>
        /// Maps one record element to its typed row by comparing the element name exactly, so the
        /// match is case-sensitive and has no namespace. HWIREC is handled by
        /// GetHviRecRowFromXMLNode. Any other name yields a plain FiscMemBaseRow, so every element
        /// still takes one grid row.
        /// </summary>
        private Model.FiscMemBaseRow GetRowFromXMLNode(XElement node)
        {
            if (node.Name == "ZREC")
            {
                return GetZRecRowFromXMLNode(node);
            }
            else if (node.Name == "SERNUMREC")
            {
                return GetSerNumRecRowFromXMLNode(node);
            }
            else if (node.Name == "FISCREC")
            {
                return GetFiscRecRowFromXMLNode(node);
            }
            else if (node.Name == "TECHINTERVREC")
            {
                return GetTechIntRecFromXMLNode(node);
            }
            else if (node.Name == "VATREC")
            {
                return GetVatRecRowFromXMLNode(node);
            }
            else if (node.Name == "HWIREC")
            {
                return GetHviRecRowFromXMLNode(node);
            }
            else if (node.Name == "FMDISCONNECTIONREC")
            {
                return GetDisconnectRecRowFromXMLNode(node);
            }
            else if (node.Name == "PERIODICNOTICEREC")
            {
                return GetPeriodicRecRowFromXMLNode(node);
            }
            else if (node.Name == "HEADER")
            {
                return GetHeaderRowFromXMLNode(node);
            }
            else if (node.Name == "DISPDISCONNECTIONREC")
            {
                return GetDispDisconnectRecRowFromXMLNode(node);
            }
            else if (node.Name == "PRNDISCONNECTIONREC")
            {
                return GetPrnDisconnectRecRowFromXMLNode(node);
            }
            else if (node.Name == "LOCKREC")
            {
                return GetLockRecRowFromXMLNode(node);
            }
            else
            {
                // Fallback for element names outside the list above: an empty base row rather than
                // null.
                return new FiscMemBaseRow();
            }
        }
        /// <summary>
        /// Every per-record parser follows this pattern. It returns null only for a null node. Each
        /// field is set only when its child element exists. The first parse failure is logged and
        /// ends the parsing, and the object built so far is returned with its remaining fields at
        /// their defaults.
        /// </summary>
        private FiscMemSerNumRecRow GetSerNumRecRowFromXMLNode(XElement node)
        {
            FiscMemSerNumRecRow result = null;

            try
            {
                if (node != null)
                {
                    // The row is created before any field is parsed. A later exception therefore
                    // still returns this instance, partly filled, instead of null.
                    result = new FiscMemSerNumRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        // int.Parse throws on empty or non-numeric text. The catch below then logs
                        // the error, and SERIALNUMBER is not read.
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    valueNode = node.Element("SERIALNUMBER");
                    if (valueNode != null)
                    {                        
                        result.SerialNumber = valueNode.Value;
                    }                    
                }
            }
            catch (Exception ex)
            {
                // All parsers log under the same "GetRowFromXMLNode" prefix, so the log line does
                // not tell which record type failed.
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// LOCKREC parser: reads ZNUM and a timestamp built from the DATE and TIME children.
        /// </summary>
        private FiscMemLockRecRow GetLockRecRowFromXMLNode(XElement node)
        {
            FiscMemLockRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemLockRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    // Time is set only when both DATE and TIME exist. With just one of them it
                    // keeps the default DateTime.
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        // DATE (yyyy/MM/dd) and TIME (HH:mm:ss) are joined with '-' to match the
                        // pattern. Invariant culture keeps '/' and ':' literal, whatever the
                        // machine's regional settings. Text in any other layout throws
                        // FormatException, which is logged.
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// DISPDISCONNECTIONREC parser: ZNUM plus the DATE/TIME pair, parsed the same way as for
        /// LOCKREC.
        /// </summary>
        private FiscMemDispDiscRecRow GetDispDisconnectRecRowFromXMLNode(XElement node)
        {
            FiscMemDispDiscRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemDispDiscRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    // Both parts are required. Otherwise Time stays at its default value.
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// PRNDISCONNECTIONREC parser: ZNUM plus the DATE/TIME timestamp.
        /// </summary>
        private FiscMemPrnDiscRecRow GetPrnDisconnectRecRowFromXMLNode(XElement node)
        {
            FiscMemPrnDiscRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemPrnDiscRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    // A missing DATE or TIME leaves Time unset. Malformed text throws and is
                    // logged.
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// HEADER parser: ZNUM plus up to nine text lines ROW_1 to ROW_9, copied verbatim. Only the
        /// ZNUM parse can throw here.
        /// </summary>
        private FiscMemHeaderRow GetHeaderRowFromXMLNode(XElement node)
        {
            FiscMemHeaderRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemHeaderRow();

                    // If ZNUM is not numeric, the exception skips all ROW_n copies, and the header
                    // row is returned with empty text fields.
                    XElement valueNode = node.Element("ZNUM");
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    valueNode = node.Element("ROW_1");
                    if (valueNode != null)
                    {                        
                        // Header lines are taken without trimming. Leading and trailing spaces
                        // inside a line were already kept by the line-level Trim in
                        // LoadFiscMemFile, because that Trim only touches the ends of each
                        // physical line.
                        result.Row_1 = valueNode.Value;
                    }                    
                    valueNode = node.Element("ROW_2");
                    if (valueNode != null)
                    {
                        result.Row_2 = valueNode.Value;
                    }
                    valueNode = node.Element("ROW_3");
                    if (valueNode != null)
                    {
                        result.Row_3 = valueNode.Value;
                    }
                    valueNode = node.Element("ROW_4");
                    if (valueNode != null)
                    {
                        result.Row_4 = valueNode.Value;
                    }
                    valueNode = node.Element("ROW_5");
                    if (valueNode != null)
                    {
                        result.Row_5 = valueNode.Value;
                    }
                    valueNode = node.Element("ROW_6");
                    if (valueNode != null)
                    {
                        result.Row_6 = valueNode.Value;
                    }
                    valueNode = node.Element("ROW_7");
                    if (valueNode != null)
                    {
                        result.Row_7 = valueNode.Value;
                    }
                    valueNode = node.Element("ROW_8");
                    if (valueNode != null)
                    {
                        result.Row_8 = valueNode.Value;
                    }
                    valueNode = node.Element("ROW_9");
                    if (valueNode != null)
                    {
                        result.Row_9 = valueNode.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }


        /// <summary>
        /// HWIREC parser: ZNUM plus the DATE/TIME timestamp, stored in a FiscMemHwiRecRow.
        /// </summary>
        private FiscMemHwiRecRow GetHviRecRowFromXMLNode(XElement node)
        {
            FiscMemHwiRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemHwiRecRow();

                    XElement valueNode = node.Element("ZNUM");
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    // Time is filled only when both children are present.
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// FMDISCONNECTIONREC parser: ZNUM plus the DATE/TIME timestamp.
        /// </summary>
        private FiscMemFmDiscRecRow GetDisconnectRecRowFromXMLNode(XElement node)
        {
            FiscMemFmDiscRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemFmDiscRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    // Same rule as the other disconnection records: both parts or no timestamp.
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// PERIODICNOTICEREC parser: ZNUM, the DATE/TIME timestamp, and an expiry timestamp from
        /// EXPIRYDATE/EXPIRYTIME in the same layout.
        /// </summary>
        private FiscMemPeriodNoticeRecRow GetPeriodicRecRowFromXMLNode(XElement node)
        {
            FiscMemPeriodNoticeRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemPeriodNoticeRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        // If this parse throws, the expiry pair is never read, and ExpirationTime
                        // keeps its default.
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // The two locals are reused for the expiry pair. Both must exist for
                    // ExpirationTime to be set.
                    valueNodeDate = node.Element("EXPIRYDATE");
                    valueNodeTime = node.Element("EXPIRYTIME");
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.ExpirationTime = DateTime.ParseExact(String.Format("{0}-{1}",
                            valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss",
                            System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// TECHINTERVREC parser: same fields and rules as the periodic notice (ZNUM, Time,
        /// ExpirationTime), stored in a FiscMemTechIntRecRow.
        /// </summary>
        private FiscMemTechIntRecRow GetTechIntRecFromXMLNode(XElement node)
        {
            FiscMemTechIntRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemTechIntRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // The expiry pair is read only after the main timestamp parsed without error.
                    valueNodeDate = node.Element("EXPIRYDATE");
                    valueNodeTime = node.Element("EXPIRYTIME");
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.ExpirationTime = DateTime.ParseExact(String.Format("{0}-{1}",
                            valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss",
                            System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// VATREC parser: ZNUM, the DATE/TIME timestamp and five tax amounts VAT_A_TAX to
        /// VAT_E_TAX.
        /// </summary>
        private FiscMemVatRecRow GetVatRecRowFromXMLNode(XElement node)
        {
            FiscMemVatRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemVatRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    valueNode = node.Element("VAT_A_TAX");
                    if (valueNode != null)
                    {                        
                        // Comma decimals become dot decimals before the invariant-culture parse,
                        // so "12,50" and "12.50" both give 12.50. Text that still holds more than
                        // one dot after the replace fails to parse. The error is logged, and the
                        // later rates stay 0.
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_A_Tax = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    valueNode = node.Element("VAT_B_TAX");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_B_Tax = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    valueNode = node.Element("VAT_C_TAX");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_C_Tax = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    valueNode = node.Element("VAT_D_TAX");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_D_Tax = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    valueNode = node.Element("VAT_E_TAX");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_E_Tax = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// FISCREC parser: only ZNUM and the DATE/TIME timestamp are taken.
        /// </summary>
        private FiscMemFiscRecRow GetFiscRecRowFromXMLNode(XElement node)
        {
            FiscMemFiscRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemFiscRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    XElement valueNodeDate = node.Element("DATE");
                    XElement valueNodeTime = node.Element("TIME");
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                       // Same yyyy/MM/dd-HH:mm:ss pattern and invariant culture as the other
                       // timestamp parsers.
                       result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value,
                            valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss",
                            System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// ZREC parser: the richest record. It reads the Z number, a timestamp from ZDATE/ZTIME
        /// (not DATE/TIME), the HWI text, integer counters and decimal totals, and a taxable and
        /// gross amount for each of the VAT groups A to E. Fields are read in this order, so the
        /// first malformed value leaves all later fields at their defaults.
        /// </summary>
        private FiscMemZRecRow GetZRecRowFromXMLNode(XElement node)
        {
            FiscMemZRecRow result = null;

            try
            {
                if (node != null)
                {
                    result = new FiscMemZRecRow();

                    XElement valueNode = node.Element("ZNUM");                    
                    if (valueNode != null)
                    {
                        result.ZNumber = int.Parse(valueNode.Value);
                    }
                    // ZREC uses its own element names for the timestamp. Both must be present, in
                    // the same combined pattern as the other records.
                    XElement valueNodeDate = node.Element("ZDATE");
                    XElement valueNodeTime = node.Element("ZTIME");
                    if ((valueNodeDate != null) && (valueNodeTime != null))
                    {
                        result.Time = DateTime.ParseExact(String.Format("{0}-{1}", valueNodeDate.Value, valueNodeTime.Value), "yyyy/MM/dd-HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    valueNode = node.Element("HWI");
                    if (valueNode != null)
                    {                        
                        // The HWI text is stored unparsed in the HVI property.
                        result.HVI = valueNode.Value;
                    }
                    valueNode = node.Element("PRNDISC");
                    if (valueNode != null)
                    {                        
                        result.PRNDisc = int.Parse(valueNode.Value);
                    }

                    valueNode = node.Element("MFDISC");
                    if (valueNode != null)
                    {                        
                        result.MFDisc = int.Parse(valueNode.Value);
                    }

                    valueNode = node.Element("GTOT");
                    if (valueNode != null)
                    {
                        // Decimal totals get the same comma-to-dot normalisation as the VAT record
                        // before the invariant parse. For example, "1500,75" becomes 1500.75.
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.GTot = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("NREFUND");
                    if (valueNode != null)
                    {                        
                        // Count fields go through int.Parse on the raw text. A decimal separator
                        // here makes the parse throw.
                        result.NRefund = int.Parse(valueNode.Value);
                    }

                    valueNode = node.Element("TREFUND");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.TRefund = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("NNEG");
                    if (valueNode != null)
                    {                        
                        result.NNeg = int.Parse(valueNode.Value);
                    }

                    valueNode = node.Element("TNEG");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.TNeg = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("NDISCOUNT");
                    if (valueNode != null)
                    {                        
                        result.NDiscount = int.Parse(valueNode.Value);
                    }

                    valueNode = node.Element("TDISCOUNT");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.TDiscount = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("NFISCT");
                    if (valueNode != null)
                    {                        
                        result.NFiscT = int.Parse(valueNode.Value);
                    }

                    valueNode = node.Element("NTRAINT");
                    if (valueNode != null)
                    {                        
                        result.NTraint = int.Parse(valueNode.Value);
                    }

                    valueNode = node.Element("TTRAINT");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.TTraint = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // For each VAT group, taxable and gross are read as a pair in the same
                    // normalised decimal form, from A through E.
                    valueNode = node.Element("VAT_A_TAXABLE");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_A_Taxable = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_A_GROSS");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_A_Gross = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_B_TAXABLE");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_B_Taxable = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_B_GROSS");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_B_Gross = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }


                    valueNode = node.Element("VAT_C_TAXABLE");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_C_Taxable = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_C_GROSS");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_C_Gross = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_D_TAXABLE");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_D_Taxable = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_D_GROSS");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_D_Gross = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_E_TAXABLE");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_E_Taxable = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    valueNode = node.Element("VAT_E_GROSS");
                    if (valueNode != null)
                    {
                        string safeDecimalString = valueNode.Value.Replace(",", ".");
                        result.VAT_E_Gross = decimal.Parse(safeDecimalString, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// Writes the whole loaded document, chosen by the path's extension tested
        /// case-insensitively through ToUpper/Contains. ".xml" goes through XDocument.Save. ".txt"
        /// takes the document's string form and turns it into bytes with CustomEncoding. Exceptions
        /// become a failed result carrying the exception message.
        /// </summary>
        private OperationResult SaveFiscMemFile(String filePath)
        {
            OperationResult result;

            try
            {
                // For "C:\out\fm.TXT" this is ".TXT", which passes the ToUpper().Contains("TXT")
                // test.
                string fileExtension = Path.GetExtension(filePath);

                // Save File content

                if (fileExtension.ToUpper().Contains("XML"))
                {
                    // XDocument.Save writes an XML file with an XML declaration.
                    xDoc.Save(filePath);
                }
                else if (fileExtension.ToUpper().Contains("TXT"))
                {
                    // XDocument.ToString() gives indented markup without the XML declaration.
                    // Those characters are what CustomEncoding turns into the file bytes.
                    byte[] buff = CustomEncoding.GetBytesFromString(xDoc.ToString());
                    File.WriteAllBytes(filePath, buff);
                }

                // Reached once the branch for the extension has run without throwing.
                result = new OperationResult(true);
            }
            catch (Exception exc)
            {
                result = new OperationResult(false, exc.Message);
            }
            return result;
        }

        /// <summary>
        /// Runs on the worker thread. It reads the file, parses it into xDoc, checks the structure,
        /// sets the counters, and shows page 1 through Invoke. Every failure is reported as a
        /// message in the returned result, with a text fetched by key from Re6Cache.Current.
        /// </summary>
        private OperationResult LoadFiscMemFile(String filePath)
        {
            // The result starts out as a failure. Only the success path at the end turns it OK, so
            // any early exit reports an error.
            OperationResult result = new OperationResult(false, "Unknow Error");

            // A missing file skips parsing and gets the "Error_EJ_10" message.
            if (File.Exists(filePath))
            {
                try
                {
                    // Only the extension is checked: a ".txt" and a ".xml" file go through the
                    // same decoding and parsing.
                    string fileExtension = Path.GetExtension(filePath);

                    // Load File content
                    if ((fileExtension.ToUpper().Contains("TXT")) || (fileExtension.ToUpper().Contains("XML")))
                    {
                        // It's a TXT or XML File! Continue

                        // Get Unicode String
                        string[] lines = Regex.Split(CustomEncoding.GetUnicodeStringFromBytes(File.ReadAllBytes(filePath)), "\r\n");

                        // The decoded text is split on "\r\n", each line is trimmed and the lines
                        // are joined with nothing in between. Indentation and line breaks
                        // disappear before parsing; for example, "<FM>\r\n  <ZREC>" becomes
                        // "<FM><ZREC>". A lone "\n" is not a split point, so it stays inside its
                        // piece.
                        StringBuilder sb = new StringBuilder();
                        foreach (string line in lines)
                        {
                            string safeString = line.Trim();
                            sb.Append(safeString);                            
                        }
                        // XDocument.Parse throws XmlException on malformed text, which is caught
                        // below with the "Error_EJ_8" prefix. xDoc is assigned here, before the FM
                        // check.
                        xDoc = XDocument.Parse(sb.ToString());
                    }
                    else
                    {
                        // It's NOT a TXT or XML File! Throw an Exception
                        throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_5"));
                    }


                    if (xDoc == null)
                    {
                        throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_6"));
                    }

                    // Searches every depth, not only the root, and requires exactly one element
                    // named FM. Zero or several FM elements fail with "Error_EJ_7".
                    var fmNodes = xDoc.Descendants("FM").ToArray();

                    if ((fmNodes == null) || (fmNodes.Count() != 1))
                    {
                        throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_7"));
                    }

                    // The pages are built from the root's direct children. InitCounters is called
                    // on this worker thread and marshals its own control changes through Invoke.
                    InitCounters(xDoc.Root.Elements().ToArray());
                    // Invoke blocks the worker until the UI thread has drawn page 1. An exception
                    // raised there, such as the out-of-bounds check in ShowDataOnTable(int), comes
                    // back here and lands in the general catch.
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        // With no root children, maxCurrentPageNum is 0, so page 1 is out of
                        // bounds. The load then ends with the "Error_EJ_9" message.
                        ShowDataOnTable(1);
                    }));

                    // Success clears the "Unknow Error" message that was set at the start.
                    result.OperationIsOK = true;
                    result.Message = string.Empty;
                }
                catch (XmlException xmlEx)
                {
                    // A parsing error gets its own text, followed by the parser's message.
                    result.Message = Re6Cache.Current.GetTextElement("Error_EJ_8") + xmlEx.Message;
                }
                catch (Exception exc)
                {
                    // Any other failure, including the ArgumentExceptions thrown above, is
                    // reported with the "Error_EJ_9" prefix and the exception message.
                    result.Message = Re6Cache.Current.GetTextElement("Error_EJ_9") + exc.Message;
                }
            }
            else
            {
                // Reached only when File.Exists is false for the chosen path.
                result.Message = Re6Cache.Current.GetTextElement("Error_EJ_10");
            }

            return result;
        }

        /// <summary>
        /// Converts one page of elements into row objects, one per element and in the same order.
        /// The array can mix subclasses of FiscMemBaseRow, since each element is converted on its
        /// own.
        /// </summary>
        private FiscMemBaseRow[] GetRowsFromXML(IEnumerable<XElement> nodes)
        {
            List<FiscMemBaseRow> result = new List<FiscMemBaseRow>();

            foreach (XElement node in nodes)
            {
                result.Add(GetRowFromXMLNode(node));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Redraws the label and the grid for currentPageNum. The page's slice starts at
        /// (currentPageNum - 1) * 50. It has lastPageRowNumber rows on a partial last page and 50
        /// otherwise. With 120 elements, page 3 takes rows 100 to 119; with 100 elements, page 2
        /// takes rows 50 to 99.
        /// </summary>
        private void ShowDataOnTable()
        {
            // Format Counter Label
            FormatCounterLabel();

            // With nothing loaded or an empty collection, the else branch shows "0/0" and empties
            // the grid.
            if ((fmRowsCollection != null) && (fmRowsCollection.Count() > 0))
            {
                // Detect Last Page
                if ((currentPageNum == maxCurrentPageNum) && (lastPageRowNumber > 0))
                {
                    // It's the LAST PAGE and lastPageRowNumber!=0: Take LastPage Data
                    dataGridViewFiscMem.DataSource = GetRowsFromXML(fmRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, lastPageRowNumber));
                }
                else
                {
                    // It isn't the LAST PAGE and/or lastPageRowNumber=0: Take Data
                    dataGridViewFiscMem.DataSource = GetRowsFromXML(fmRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, rowPageNum));
                }
            }
            else
            {
                // Update Page Counter
                FormatCounterLabel(0, 0);
                // Clears the grid when there is nothing to show.
                dataGridViewFiscMem.DataSource = null;
            }
        }

        /// <summary>
        /// Jumps to a given page after checking it lies within [minCurrentPageNum,
        /// maxCurrentPageNum]. An out-of-range number throws ArgumentException and leaves
        /// currentPageNum unchanged.
        /// </summary>
        private void ShowDataOnTable(int newCurrentPageNumber)
        {
            if ((newCurrentPageNumber < minCurrentPageNum) || (newCurrentPageNumber > maxCurrentPageNum))
            {
                // This also fires for page 1 of an empty document, because maxCurrentPageNum is
                // then 0.
                throw new ArgumentException("New CurrentPageNumber out of Bounds");
            }
            else
            {
                // The new page is stored first, because ShowDataOnTable() reads currentPageNum
                // both for the label and for the range.
                currentPageNum = newCurrentPageNumber;
                ShowDataOnTable();
            }
        }
        #endregion

        /// <summary>
        /// Shows "current/total" from the counters. Before any load this reads "0/0".
        /// </summary>
        private void FormatCounterLabel()
        {
            // Update Counter
            labelPaegCounter.Text = String.Format("{0}/{1}", currentPageNum, maxCurrentPageNum);
        }

        /// <summary>
        /// Shows explicit numbers, used for the "0/0" state when there are no rows.
        /// </summary>
        private void FormatCounterLabel(int curNum, int totNum)
        {
            // Update Counter
            labelPaegCounter.Text = String.Format("{0}/{1}", curNum, totNum);
        }

        /// <summary>
        /// Resets paging for a newly loaded element set. It runs on the worker thread, so every
        /// control change is wrapped in this.Invoke, while the plain fields are set directly. It
        /// must run before ShowDataOnTable(1), whose bounds check and range depend on these
        /// counters.
        /// </summary>
        private void InitCounters(IEnumerable<XElement> newEJRowsCollection)
        {
            // The collection is stored before the counts are taken, because the counts below are
            // read from this field.
            fmRowsCollection = newEJRowsCollection;
            
            // Disable buttonPageDown and buttonPageUp
            this.Invoke(new MethodInvoker(delegate()
            {
                // Both buttons are switched off first, so state left over from a previous file
                // cannot carry over.
                buttonPageDown.Enabled = false;
                buttonPageUp.Enabled = false;
            }));

            // Initializes Page Counters
            minCurrentPageNum = currentPageNum = 1;
            // Integer division gives the number of full pages. For example, 120 / 50 = 2.
            maxCurrentPageNum = fmRowsCollection.Count() / rowPageNum;
            // The remainder is the row count of a partial last page. For example, 120 % 50 = 20,
            // and 100 % 50 = 0 means no partial page.
            lastPageRowNumber = fmRowsCollection.Count() % rowPageNum;            
            if (lastPageRowNumber > 0)
            {
                // A partial last page adds one page: 120 elements give 3 pages.
                maxCurrentPageNum++;
            }
            this.Invoke(new MethodInvoker(delegate()
            {
                // The label now shows "1/total", or "1/0" when the collection is empty.
                FormatCounterLabel();
            }));
            // Enable buttonPageDown and buttonPageUp (if need)
            if (maxCurrentPageNum > 1)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    // Only the forward button is enabled, and only when there is more than one
                    // page. Paging always starts on page 1, so the back button stays off.
                    buttonPageUp.Enabled = true;
                }));
            }
        }
    }
}
