/*
 * Loads a fiscal memory XML file with a .txt or .xml extension, shows its records 50 to a page in
 * a grid, and exports them back to text or XML. Loading and exporting run on a BackgroundWorker
 * while a WaitOperation dialog is shown. A load stores the parsed XDocument in xDoc and the root's
 * child elements in fmRowsCollection, and the pager, the grid and the export all read these.
 * InitCounters must run before ShowDataOnTable, because the page bounds it sets decide which slice
 * of fmRowsCollection GetRowFromXMLNode turns into typed row objects for the grid. The text export
 * writes each ZREC amount as its difference from the previous ZREC.
 */
using System;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Multilang;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using TalbeVex.SelvoMex.Model;
using System.IO;
using System.Text;
using TalbeVex.SelvoMex.PrinterCodePages;
using System.Globalization;
using System.Text.RegularExpressions;
using TalbeVex.SelvoMex.Forms;
using TalbeVex.SelvoMex.Log;
using System.Linq;
using System.Resources;
using TalbeVex.SelvoMex.Tools;

namespace TalbeVex.SelvoMex.FiscalMem
{
    /// <summary>
    /// Form that holds the loaded document and the paging state. Handlers run on the UI thread,
    /// except LoadFiscMemFile and SaveFiscMemFile, which run inside BackgroundWorker.DoWork; any
    /// control work started from there goes through Invoke.
    /// </summary>
    public class RomaniaFiscalMemBrowserForm : BaseForm
    {
        #region Constants

        /// <summary>
        /// Dialog filter with a single entry, so FilterIndex 1 selects it. The loader and the
        /// exporter also accept an XML extension, which this filter does not list.
        /// </summary>
        const string FILE_DIALOG_EXTENSION = "TXT files (*.txt)|*.txt";

        /// <summary>
        /// Marker written before and after each record name in the text export, giving header lines
        /// such as ###ZREC###.
        /// </summary>
        const string HEADER_INT = "###";

        /// <summary>
        /// Record element names, matched against the root's child elements. ZREC also controls the
        /// blank-line separation and the difference calculation in the text export.
        /// </summary>
        const string TAG_NAME_ZREC = "ZREC";
        const string TAG_NAME_SERNUMREC = "SERNUMREC";
        const string TAG_NAME_FISCREC = "FISCREC";
        const string TAG_NAME_VATREC = "VATREC";
        /// <summary>
        /// HEADER records carry up to nine text rows, which GetHeaderRowFromXMLNode reads.
        /// </summary>
        const string TAG_NAME_HEADER = "HEADER";

        /// <summary>
        /// Field names inside a ZREC. ZDATE and ZTIME are joined into one timestamp, and GTOT and
        /// the VAT_x_TAXABLE/VAT_x_GROSS values are the amounts the text export turns into per-ZREC
        /// differences.
        /// </summary>
        const string TAG_NAME_ZNUM = "ZNUM";
        const string TAG_NAME_ZDATE = "ZDATE";
        const string TAG_NAME_ZTIME = "ZTIME";
        const string TAG_NAME_HWI = "HWI";
        const string TAG_NAME_GTOT = "GTOT";
        const string TAG_NAME_NRBONURI = "NRBONURI";
        const string TAG_NAME_TOTZILINC = "TOTZILINC";
        const string TAG_NAME_TOTTVA = "TOTTVA";
        /// <summary>
        /// Letters A to E are read into FiscMemZRecRow for the grid. The text export handles all
        /// eight letters A to H, so F, G and H reach only the exported text.
        /// </summary>
        const string TAG_NAME_VAT_A_TAXABLE = "VAT_A_TAXABLE";
        const string TAG_NAME_VAT_A_GROSS = "VAT_A_GROSS";
        const string TAG_NAME_VAT_B_TAXABLE = "VAT_B_TAXABLE";
        const string TAG_NAME_VAT_B_GROSS = "VAT_B_GROSS";
        const string TAG_NAME_VAT_C_TAXABLE = "VAT_C_TAXABLE";
        const string TAG_NAME_VAT_C_GROSS = "VAT_C_GROSS";
        const string TAG_NAME_VAT_D_TAXABLE = "VAT_D_TAXABLE";
        const string TAG_NAME_VAT_D_GROSS = "VAT_D_GROSS";
        const string TAG_NAME_VAT_E_TAXABLE = "VAT_E_TAXABLE";
        const string TAG_NAME_VAT_E_GROSS = "VAT_E_GROSS";
        const string TAG_NAME_VAT_F_TAXABLE = "VAT_F_TAXABLE";
        const string TAG_NAME_VAT_F_GROSS = "VAT_F_GROSS";
        const string TAG_NAME_VAT_G_TAXABLE = "VAT_G_TAXABLE";
        const string TAG_NAME_VAT_G_GROSS = "VAT_G_GROSS";
        const string TAG_NAME_VAT_H_TAXABLE = "VAT_H_TAXABLE";
        const string TAG_NAME_VAT_H_GROSS = "VAT_H_GROSS";

        #endregion

        #region Fields

        /// <summary>
        /// 1-based index of the page shown in the grid. Once InitCounters has run it stays between
        /// minCurrentPageNum and maxCurrentPageNum; before any load it is 0.
        /// </summary>
        private int currentPageNum;
        /// <summary>
        /// Rows per grid page. The page count in InitCounters and the slice offsets in
        /// ShowDataOnTable both depend on it.
        /// </summary>
        private const int rowPageNum = 50;
        /// <summary>
        /// Page count, rounded up. For example, 120 rows give 120 / 50 = 2, plus one for the 20
        /// leftover rows, so 3.
        /// </summary>
        private int maxCurrentPageNum;
        /// <summary>
        /// Set to 1 by InitCounters and not changed anywhere else in this form.
        /// </summary>
        private int minCurrentPageNum;
        /// <summary>
        /// Number of rows on the final page. It is 0 when the row count is an exact multiple of
        /// rowPageNum, and then the last page is full.
        /// </summary>
        private int lastPageRowNumber;

        /// <summary>
        /// The whole parsed document, kept so the XML export can save it unchanged. Any load that
        /// parses replaces it, including one that then fails the FM element check.
        /// </summary>
        XDocument xDoc;
        /// <summary>
        /// The root's child elements as an array. Each one becomes one grid row and one block of
        /// the text export.
        /// </summary>
        IEnumerable<XElement> fmRowsCollection; 

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private BaseButton buttonOpenFiscalMem;
        private BaseButton buttonExportFiscalMem;
        private BaseButton buttonExit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNavigation;
        private BaseButton buttonPageDown;
        private BaseButton buttonPageUp;
        private BaseLabel labelPaegCounter;
        /// <summary>
        /// Grid whose DataSource is replaced with a new array of row objects on every page change.
        /// </summary>
        private BaseDataGridView dataGridViewFiscMem;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls, then leaves the first counter update to the Load event. At that
        /// point the designer placeholder text becomes 0/0, because both page fields are still 0.
        /// </summary>
        public RomaniaFiscalMemBrowserForm()
        {
            InitializeComponent();
            this.Load += (snd, ea) =>
            {
                this.FormatCounterLabel();
            };

        }
        #endregion

        // -------------------------------------------------------------------
        // EVENT HANDLER
        // -------------------------------------------------------------------
        #region EventHandlers

        private void buttonOpenFiscalMem_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the current document, rows and page as they were.
            var openFD = new OpenFileDialog();
            openFD.Filter = FILE_DIALOG_EXTENSION;
            openFD.FilterIndex = 1;
            openFD.RestoreDirectory = true;
            if (openFD.ShowDialog() == DialogResult.OK)
            {
                // Shown non-modally after the worker starts; the completion handler closes and
                // disposes it.
                var waitFrm = new WaitOperation();
                var bgw = new BackgroundWorker();
                // DoWork runs on a thread-pool thread, so LoadFiscMemFile has to reach the
                // controls through Invoke. Its OperationResult comes back through ea.Result.
                bgw.DoWork += (snd, ea) =>
                {
                    ea.Result = LoadFiscMemFile(openFD.FileName);
                };
                // RunWorkerCompleted is raised on the UI thread, because the worker was started
                // from it. This lets the handler close the wait dialog and show a message box
                // directly.
                bgw.RunWorkerCompleted += (snd, ea) =>
                {
                    waitFrm.CloseDialog();
                    waitFrm.DisposeDialog();
                    // The result is read with as, so anything that is not an OperationResult is
                    // treated as null.
                    var or = ea.Result as OperationResult;
                    // Only failures are reported here. A successful load has already filled the
                    // grid from inside LoadFiscMemFile.
                    if (or == null || !or.OperationIsOK)
                    {
                        MessageBox.Show(this, or.Message, Re6Cache.Current.GetTextElement("TitleError"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Gives focus back to the form once the wait dialog and any message box are
                    // gone.
                    this.Focus();
                };
                // The worker is started before Show. The completion handler is queued to this same
                // UI thread, so it cannot run until Show has returned and the dialog exists to be
                // closed.
                bgw.RunWorkerAsync();
                waitFrm.Show(this);
            }
        }

        /// <summary>
        /// Exports only when a document is loaded and it has at least one root child. Otherwise it
        /// shows Error_FM_1 without opening a dialog.
        /// </summary>
        private void buttonExportFiscalMem_Click(object sender, EventArgs e)
        {
            if (xDoc != null && fmRowsCollection != null && fmRowsCollection.Count() > 0)
            {
                var saveFD = new SaveFileDialog();
                saveFD.Filter = FILE_DIALOG_EXTENSION;
                saveFD.FilterIndex = 1;
                saveFD.RestoreDirectory = true;
                // Goes on only after OK with a non-empty path. The extension of that path later
                // decides between XML and text output in SaveFiscMemFile.
                if (saveFD.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(saveFD.FileName))
                {
                    var waitFrm = new WaitOperation();
                    var bgw = new BackgroundWorker();
                    // SaveFiscMemFile runs on the worker thread. It only reads xDoc and
                    // fmRowsCollection and touches no control.
                    bgw.DoWork += (snd, ea) =>
                    {
                        ea.Result = SaveFiscMemFile(saveFD.FileName);
                    };
                    bgw.RunWorkerCompleted += (snd, ea) =>
                    {
                        waitFrm.CloseDialog();
                        waitFrm.DisposeDialog();
                        var or = ea.Result as OperationResult;
                        // A successful export shows InfoMsg3; any other outcome shows the message
                        // carried in the OperationResult.
                        if (or != null && or.OperationIsOK)
                        {
                            MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg3"),
                                Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(this, or.Message, Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.Focus();
                    };
                    // Same start-then-show order as the open handler, for the same reason.
                    bgw.RunWorkerAsync();
                    waitFrm.Show(this);
                }
            }
            else
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_FM_1"), Re6Cache.Current.GetTextElement("TitleError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Steps one page back, stopping at minCurrentPageNum, then sets the buttons. Forward is
        /// always possible after a step back, and back stays enabled only while lower pages remain.
        /// For example, with 3 pages, going from page 2 to page 1 disables this button and leaves
        /// forward enabled.
        /// </summary>
        private void buttonPageDown_Click(object sender, EventArgs e)
        {
            if (currentPageNum > minCurrentPageNum)
            {
                currentPageNum--;
            }
            else
            {
                currentPageNum = minCurrentPageNum;
            }
            this.buttonPageUp.Enabled = true;
            if (currentPageNum > minCurrentPageNum)
            {
                this.buttonPageDown.Enabled = true;
            }
            else
            {
                this.buttonPageDown.Enabled = false;
            }
            // Rebinds the grid and rewrites the counter label for the new page.
            ShowDataOnTable();
        }

        /// <summary>
        /// Mirror of buttonPageDown_Click. It steps forward, stopping at maxCurrentPageNum. For
        /// example, with 3 pages, going from page 2 to page 3 disables this button and enables
        /// back.
        /// </summary>
        private void buttonPageUp_Click(object sender, EventArgs e)
        {
            if (currentPageNum < maxCurrentPageNum)
            {
                currentPageNum++;
            }
            else
            {
                currentPageNum = maxCurrentPageNum;
            }
            this.buttonPageDown.Enabled = true;
            if (currentPageNum < maxCurrentPageNum)
            {
                this.buttonPageUp.Enabled = true;
            }
            else
            {
                this.buttonPageUp.Enabled = false;
            }
            ShowDataOnTable();
        }

        #endregion

        // -------------------------------------------------------------------
        // PRIVATE METHODS
        // -------------------------------------------------------------------
        #region Private methods
        private FiscMemBaseRow GetRowFromXMLNode(XElement node)
        {
            // Picks a parser by element name. The XName is compared with a plain string through
            // XName's implicit conversion, so only names without a namespace match. Each element
            // passed in yields exactly one row object, so a page slice of N elements always binds
            // N grid rows.
            if (node.Name == TAG_NAME_ZREC)
            {
                return GetZRecRowFromXMLNode(node);
            }
            else if (node.Name == TAG_NAME_SERNUMREC)
            {
                return GetSerNumRecRowFromXMLNode(node);
            }
            else if (node.Name == TAG_NAME_FISCREC)
            {
                return GetFiscRecRowFromXMLNode(node);
            }
            else if (node.Name == "TECHINTERVREC")
            {
                return GetTechIntRecFromXMLNode(node);
            }
            else if (node.Name == TAG_NAME_VATREC)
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
            else if (node.Name == TAG_NAME_HEADER)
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
                // Any other record name falls back to an empty base row, which keeps the row count
                // equal to the slice size.
                return new FiscMemBaseRow();
            }
        }
        /// <summary>
        /// Reads ZNUM and SERIALNUMBER when they are present; a missing element leaves its property
        /// at the default. All the parsers below follow this pattern. A null node gives null. A
        /// parse failure is logged and the partly filled object is returned, so every field after
        /// the failing one keeps its default.
        /// </summary>
        private FiscMemSerNumRecRow GetSerNumRecRowFromXMLNode(XElement node)
        {
            FiscMemSerNumRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemSerNumRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        // int.Parse uses the current culture and throws on empty or non-numeric
                        // text, which sends control to the catch below.
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("SERIALNUMBER");
                    if (e != null)
                    {
                        result.SerialNumber = e.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every parser logs under the same GetRowFromXMLNode prefix. The appended
                // exception text, including its stack trace, shows which method failed.
                AppLog.LogMessageOnFile("GetRowFromXMLNode -> " + ex);
            }
            return result;
        }

        /// <summary>
        /// Same shape as the other timed records: ZNUM plus a timestamp built from DATE and TIME.
        /// </summary>
        private FiscMemLockRecRow GetLockRecRowFromXMLNode(XElement node)
        {
            FiscMemLockRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemLockRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    // The timestamp is set only when both DATE and TIME exist. If only one is
                    // present, Time stays at its default.
                    if (e != null && eTime != null)
                    {
                        // The two texts are joined with a hyphen and parsed against
                        // yyyy/MM/dd-HH:mm:ss in the invariant culture. The date must use slashes
                        // and the time must be 24-hour with seconds; any other shape throws
                        // FormatException, which the catch below handles.
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Identical to GetLockRecRowFromXMLNode except for the row type it fills.
        /// </summary>
        private FiscMemDispDiscRecRow GetDispDisconnectRecRowFromXMLNode(XElement node)
        {
            FiscMemDispDiscRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemDispDiscRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Identical to GetLockRecRowFromXMLNode except for the row type it fills.
        /// </summary>
        private FiscMemPrnDiscRecRow GetPrnDisconnectRecRowFromXMLNode(XElement node)
        {
            FiscMemPrnDiscRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemPrnDiscRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Copies ZNUM and the elements ROW_1 to ROW_9 into Row_1 to Row_9. The rows are copied
        /// verbatim, so only a bad ZNUM can end the parse early, and in that case every Row
        /// property stays unset.
        /// </summary>
        private FiscMemHeaderRow GetHeaderRowFromXMLNode(XElement node)
        {
            FiscMemHeaderRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemHeaderRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("ROW_1");
                    if (e != null)
                    {
                        result.Row_1 = e.Value;
                    }
                    e = node.Element("ROW_2");
                    if (e != null)
                    {
                        result.Row_2 = e.Value;
                    }
                    e = node.Element("ROW_3");
                    if (e != null)
                    {
                        result.Row_3 = e.Value;
                    }
                    e = node.Element("ROW_4");
                    if (e != null)
                    {
                        result.Row_4 = e.Value;
                    }
                    e = node.Element("ROW_5");
                    if (e != null)
                    {
                        result.Row_5 = e.Value;
                    }
                    e = node.Element("ROW_6");
                    if (e != null)
                    {
                        result.Row_6 = e.Value;
                    }
                    e = node.Element("ROW_7");
                    if (e != null)
                    {
                        result.Row_7 = e.Value;
                    }
                    e = node.Element("ROW_8");
                    if (e != null)
                    {
                        result.Row_8 = e.Value;
                    }
                    e = node.Element("ROW_9");
                    if (e != null)
                    {
                        result.Row_9 = e.Value;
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
        /// Handles HWIREC elements. It reads ZNUM and a DATE/TIME timestamp, like the disconnection
        /// records.
        /// </summary>
        private FiscMemHwiRecRow GetHviRecRowFromXMLNode(XElement node)
        {
            FiscMemHwiRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemHwiRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Handles FMDISCONNECTIONREC elements in the same way as the other disconnection parsers.
        /// </summary>
        private FiscMemFmDiscRecRow GetDisconnectRecRowFromXMLNode(XElement node)
        {
            FiscMemFmDiscRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemFmDiscRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Besides the usual DATE/TIME pair, it reads EXPIRYDATE and EXPIRYTIME into ExpirationTime
        /// using the same format. If the first timestamp fails to parse, the expiry is never read.
        /// </summary>
        private FiscMemPeriodNoticeRecRow GetPeriodicRecRowFromXMLNode(XElement node)
        {
            FiscMemPeriodNoticeRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemPeriodNoticeRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                    e = node.Element("EXPIRYDATE");
                    eTime = node.Element("EXPIRYTIME");
                    if (e != null && eTime != null)
                    {
                        result.ExpirationTime = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Same fields and parsing as GetPeriodicRecRowFromXMLNode, filling a FiscMemTechIntRecRow
        /// instead.
        /// </summary>
        private FiscMemTechIntRecRow GetTechIntRecFromXMLNode(XElement node)
        {
            FiscMemTechIntRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemTechIntRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                    e = node.Element("EXPIRYDATE");
                    eTime = node.Element("EXPIRYTIME");
                    if (e != null && eTime != null)
                    {
                        result.ExpirationTime = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Reads ZNUM, the DATE/TIME timestamp and VAT_A_TAX to VAT_E_TAX. No other VAT letters are
        /// read for this record.
        /// </summary>
        private FiscMemVatRecRow GetVatRecRowFromXMLNode(XElement node)
        {
            FiscMemVatRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemVatRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                    e = node.Element("VAT_A_TAX");
                    if (e != null)
                    {
                        // Commas become dots before an invariant-culture parse, so 12,50 and 12.50
                        // both give 12.50.
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_A_Tax = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("VAT_B_TAX");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_B_Tax = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("VAT_C_TAX");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_C_Tax = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("VAT_D_TAX");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_D_Tax = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("VAT_E_TAX");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_E_Tax = decimal.Parse(eValue, CultureInfo.InvariantCulture);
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
        /// Reads only ZNUM and the DATE/TIME timestamp.
        /// </summary>
        private FiscMemFiscRecRow GetFiscRecRowFromXMLNode(XElement node)
        {
            FiscMemFiscRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemFiscRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element("DATE");
                    XElement eTime = node.Element("TIME");
                    if (e != null && eTime != null)
                    {
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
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
        /// Fills the Z record row. HWI is read as text; PRNDISC, MFDISC, NREFUND, NNEG, NDISCOUNT,
        /// NFISCT and NTRAINT as integers; GTOT, TREFUND, TNEG, TDISCOUNT, TTRAINT and the A to E
        /// taxable and gross values as decimals. Fields are read in code order, so a failure stops
        /// at that field and the later ones keep their defaults.
        /// </summary>
        private FiscMemZRecRow GetZRecRowFromXMLNode(XElement node)
        {
            FiscMemZRecRow result = null;
            try
            {
                if (node != null)
                {
                    result = new FiscMemZRecRow();
                    XElement e = node.Element(TAG_NAME_ZNUM);
                    if (e != null)
                    {
                        result.ZNumber = int.Parse(e.Value);
                    }
                    e = node.Element(TAG_NAME_ZDATE);
                    XElement eTime = node.Element(TAG_NAME_ZTIME);
                    if (e != null && eTime != null)
                    {
                        // Unlike the other records, the Z record takes its timestamp from ZDATE
                        // and ZTIME.
                        result.Time = DateTime.ParseExact(string.Format("{0}-{1}", e.Value, eTime.Value), "yyyy/MM/dd-HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_HWI);
                    if (e != null)
                    {
                        result.HVI = e.Value;
                    }
                    e = node.Element("PRNDISC");
                    if (e != null)
                    {
                        result.PRNDisc = int.Parse(e.Value);
                    }
                    e = node.Element("MFDISC");
                    if (e != null)
                    {
                        result.MFDisc = int.Parse(e.Value);
                    }
                    e = node.Element(TAG_NAME_GTOT);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        // Grid amounts keep their decimals, so 1500,25 is read as 1500.25. The
                        // text export instead goes through FormatXMLValueToLong and works in
                        // hundredths.
                        result.GTot = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("NREFUND");
                    if (e != null)
                    {
                        result.NRefund = int.Parse(e.Value);
                    }
                    e = node.Element("TREFUND");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.TRefund = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("NNEG");
                    if (e != null)
                    {
                        result.NNeg = int.Parse(e.Value);
                    }
                    e = node.Element("TNEG");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.TNeg = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("NDISCOUNT");
                    if (e != null)
                    {
                        result.NDiscount = int.Parse(e.Value);
                    }
                    e = node.Element("TDISCOUNT");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.TDiscount = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element("NFISCT");
                    if (e != null)
                    {
                        result.NFiscT = int.Parse(e.Value);
                    }
                    e = node.Element("NTRAINT");
                    if (e != null)
                    {
                        result.NTraint = int.Parse(e.Value);
                    }
                    e = node.Element("TTRAINT");
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.TTraint = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_A_TAXABLE);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_A_Taxable = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_A_GROSS);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_A_Gross = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_B_TAXABLE);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_B_Taxable = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_B_GROSS);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_B_Gross = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_C_TAXABLE);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_C_Taxable = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_C_GROSS);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_C_Gross = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_D_TAXABLE);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_D_Taxable = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_D_GROSS);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_D_Gross = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_E_TAXABLE);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_E_Taxable = decimal.Parse(eValue, CultureInfo.InvariantCulture);
                    }
                    e = node.Element(TAG_NAME_VAT_E_GROSS);
                    if (e != null)
                    {
                        string eValue = e.Value.Replace(",", ".");
                        result.VAT_E_Gross = decimal.Parse(eValue, CultureInfo.InvariantCulture);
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
        /// Turns an amount text into hundredths by deleting every comma and dot and parsing what is
        /// left; for example, 1.234,56 becomes 123456. This matches the amount only when the text
        /// has exactly two decimal digits, since 12,5 would become 125 and be written back as 1,25.
        /// Null or unparsable text gives 0.
        /// </summary>
        private long FormatXMLValueToLong(object value)
        {
            long result = 0;
            if (value != null && long.TryParse(value.ToString().Replace(",", "").Replace(".", ""), out result))
            {
                return result;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reverse of FormatXMLValueToLong for the export. Integer division by 100 gives the units,
        /// and the remainder, padded to two digits, gives the decimals, joined by a comma. For
        /// example, 123456 gives 1234,56 and 5 gives 0,05.
        /// </summary>
        private string FormatLongToAmountTxt(long value)
        {
            long i = value / 100;
            long d = value % 100;
            return string.Format("{0},{1}", i, d.ToString().PadLeft(2, '0'));
        }

        /// <summary>
        /// Chooses the output by extension, ignoring case. An extension containing XML saves xDoc
        /// as it is; one containing TXT writes the text report. Any other extension writes nothing
        /// and still returns success. An exception becomes a failed OperationResult carrying its
        /// message.
        /// </summary>
        private OperationResult SaveFiscMemFile(string filePath)
        {
            OperationResult result;
            try
            {
                string ext = Path.GetExtension(filePath);
                if (ext.ToUpper().Contains("XML"))
                {
                    this.xDoc.Save(filePath);
                }
                else if (ext.ToUpper().Contains("TXT"))
                {
                    // Text report layout: for each root child, a ###Name### line followed by one
                    // Name:Value line per child element, with an empty line before every ZREC
                    // block.
                    var sb = new StringBuilder();
                    if (this.fmRowsCollection != null && this.fmRowsCollection.Count() > 0)
                    {
                        // An array gives the index access needed to look back from a ZREC to
                        // earlier rows.
                        XElement[] xElementArray = this.fmRowsCollection.ToArray();
                        for (int i = 0; i < xElementArray.Length; i++)
                        {
                            XElement row = xElementArray[i];
                            // The blank line goes before the header, so when the first row is a
                            // ZREC the file begins with an empty line.
                            if (row.Name != null && row.Name.LocalName.CompareTo(TAG_NAME_ZREC) == 0)
                            {
                                sb.Append(Environment.NewLine);
                            }
                            sb.Append(HEADER_INT);
                            sb.Append(row.Name);
                            sb.Append(HEADER_INT);
                            sb.Append(Environment.NewLine);
                            // ZREC amounts are written as the change since the previous ZREC, not
                            // as stored.
                            if (row.Name != null && row.Name.LocalName.CompareTo(TAG_NAME_ZREC) == 0)
                            {
                                // Running values in hundredths for GTOT and each VAT letter A to
                                // H. An amount element missing from this row stays 0.
                                long totalValue = 0;
                                long vatATaxable = 0;
                                long vatAGross = 0;
                                long vatBTaxable = 0;
                                long vatBGross = 0;
                                long vatCTaxable = 0;
                                long vatCGross = 0;
                                long vatDTaxable = 0;
                                long vatDGross = 0;
                                long vatETaxable = 0;
                                long vatEGross = 0;
                                long vatFTaxable = 0;
                                long vatFGross = 0;
                                long vatGTaxable = 0;
                                long vatGGross = 0;
                                long vatHTaxable = 0;
                                long vatHGross = 0;
                                // Each child node is handled as an XElement, so a ZREC is expected
                                // to contain only elements. The loader drops whitespace nodes,
                                // which keeps this true for files it parsed.
                                XNode[] rowContent = (row.Nodes() == null ? new XNode[0] : row.Nodes().ToArray());
                                // First pass: load this ZREC's own amounts.
                                foreach (XNode nod in rowContent)
                                {
                                    if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_GTOT) == 0)
                                    {
                                        totalValue = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_A_TAXABLE) == 0)
                                    {
                                        vatATaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_A_GROSS) == 0)
                                    {
                                        vatAGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_B_TAXABLE) == 0)
                                    {
                                        vatBTaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_B_GROSS) == 0)
                                    {
                                        vatBGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_C_TAXABLE) == 0)
                                    {
                                        vatCTaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_C_GROSS) == 0)
                                    {
                                        vatCGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_D_TAXABLE) == 0)
                                    {
                                        vatDTaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_D_GROSS) == 0)
                                    {
                                        vatDGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_E_TAXABLE) == 0)
                                    {
                                        vatETaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_E_GROSS) == 0)
                                    {
                                        vatEGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_F_TAXABLE) == 0)
                                    {
                                        vatFTaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_F_GROSS) == 0)
                                    {
                                        vatFGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_G_TAXABLE) == 0)
                                    {
                                        vatGTaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_G_GROSS) == 0)
                                    {
                                        vatGGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_H_TAXABLE) == 0)
                                    {
                                        vatHTaxable = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_H_GROSS) == 0)
                                    {
                                        vatHGross = this.FormatXMLValueToLong((nod as XElement).Value);
                                    }
                                }
                                // Second pass: walk back to the nearest earlier ZREC, skipping
                                // other record types, and subtract its amounts. For example, GTOT
                                // 1500,00 here and 1000,00 there gives 150000 - 100000 = 50000,
                                // written as 500,00. The first ZREC has no predecessor and keeps
                                // its own values.
                                for (int j = i - 1; j >= 0; j--)
                                {
                                    XElement prevRow = xElementArray[j];
                                    if (prevRow.Name != null && prevRow.Name.LocalName.CompareTo(TAG_NAME_ZREC) == 0)
                                    {
                                        // Only amounts named in the earlier ZREC are subtracted; a
                                        // letter missing there counts as 0.
                                        XNode[] prevRowContent = (prevRow.Nodes() == null ? new XNode[0] : prevRow.Nodes().ToArray());
                                        foreach (XNode nod in prevRowContent)
                                        {
                                            if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_GTOT) == 0)
                                            {
                                                totalValue -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_A_TAXABLE) == 0)
                                            {
                                                vatATaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_A_GROSS) == 0)
                                            {
                                                vatAGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_B_TAXABLE) == 0)
                                            {
                                                vatBTaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_B_GROSS) == 0)
                                            {
                                                vatBGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_C_TAXABLE) == 0)
                                            {
                                                vatCTaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_C_GROSS) == 0)
                                            {
                                                vatCGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_D_TAXABLE) == 0)
                                            {
                                                vatDTaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_D_GROSS) == 0)
                                            {
                                                vatDGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_E_TAXABLE) == 0)
                                            {
                                                vatETaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_E_GROSS) == 0)
                                            {
                                                vatEGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_F_TAXABLE) == 0)
                                            {
                                                vatFTaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_F_GROSS) == 0)
                                            {
                                                vatFGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_G_TAXABLE) == 0)
                                            {
                                                vatGTaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_G_GROSS) == 0)
                                            {
                                                vatGGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_H_TAXABLE) == 0)
                                            {
                                                vatHTaxable -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                            else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_H_GROSS) == 0)
                                            {
                                                vatHGross -= this.FormatXMLValueToLong((nod as XElement).Value);
                                            }
                                        }
                                        // Stops at the first ZREC found, so only the immediately
                                        // preceding Z record is used.
                                        break;
                                    }
                                }
                                // Third pass: write every child in document order. Amount elements
                                // are replaced with the computed differences, and all others, such
                                // as ZNUM or ZDATE, are copied verbatim.
                                foreach (XNode nod in rowContent)
                                {
                                    sb.Append((nod as XElement).Name);
                                    sb.Append(":");
                                    if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_GTOT) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(totalValue));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_A_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatATaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_A_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatAGross));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_B_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatBTaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_B_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatBGross));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_C_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatCTaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_C_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatCGross));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_D_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatDTaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_D_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatDGross));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_E_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatETaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_E_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatEGross));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_F_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatFTaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_F_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatFGross));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_G_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatGTaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_G_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatGGross));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_H_TAXABLE) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatHTaxable));
                                    }
                                    else if ((nod as XElement).Name.LocalName.CompareTo(TAG_NAME_VAT_H_GROSS) == 0)
                                    {
                                        sb.Append(this.FormatLongToAmountTxt(vatHGross));
                                    }
                                    else
                                    {
                                        sb.Append((nod as XElement).Value);
                                    }
                                    sb.Append(Environment.NewLine);
                                }
                            }
                            else
                            {
                                // Records other than ZREC have their element values copied as they
                                // are.
                                XNode[] rowContent = (row.Nodes() == null ? new XNode[0] : row.Nodes().ToArray());
                                foreach (XNode nod in rowContent)
                                {
                                    sb.Append((nod as XElement).Name);
                                    sb.Append(":");
                                    sb.Append((nod as XElement).Value);
                                    sb.Append(Environment.NewLine);
                                }
                            }
                        }
                    }
                    // CustomEncoding turns the report into bytes, and WriteAllBytes replaces any
                    // existing file. The loader reads files back through
                    // CustomEncoding.GetUnicodeStringFromBytes.
                    byte[] buffer = CustomEncoding.GetBytesFromString(sb.ToString());
                    File.WriteAllBytes(filePath, buffer);
                }
                result = new OperationResult(true);
            }
            catch (Exception ex)
            {
                result = new OperationResult(false, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Runs on the worker thread. It reads and parses the file, requires exactly one FM
        /// element, then sets the page bounds and shows page 1 through Invoke. The result starts as
        /// a failure and is set to OK only after all of this succeeds.
        /// </summary>
        private OperationResult LoadFiscMemFile(string filePath)
        {
            // Every path that does not reach the end of the try replaces only the message, so the
            // result stays a failure.
            OperationResult result = new OperationResult(false, "Unknow Error");
            if (File.Exists(filePath))
            {
                try
                {
                    var ext = Path.GetExtension(filePath);
                    // Both .txt and .xml files are parsed as XML. The match is a substring test on
                    // the upper-cased extension.
                    if (ext.ToUpper().Contains("TXT") || ext.ToUpper().Contains("XML"))
                    {
                        // The decoded text is split on CRLF only, so a file with bare LF line
                        // endings stays a single line here.
                        string[] lines = Regex.Split(CustomEncoding.GetUnicodeStringFromBytes(File.ReadAllBytes(filePath)), "\r\n");

                        var sb = new StringBuilder();

                        // Each line is trimmed and all lines are joined with no separator. This
                        // removes indentation between elements, and text that continues across a
                        // line break is joined without a space.
                        for (int i = 0; i < lines.Length; i++)
                        {
                            string line = lines[i].Trim();
                            sb.Append(line);
                        }

                        var readerSettings = new XmlReaderSettings();
                        // DTDs are refused and no resolver is set, so the parser does not fetch
                        // external resources. Whitespace-only nodes are dropped.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        readerSettings.IgnoreWhitespace = true;
                        using (var reader = XmlReader.Create(new StringReader(sb.ToString()), readerSettings))
                        {
                            xDoc = XDocument.Load(reader);
                        }
                    }
                    else
                    {
                        // Any other extension is rejected with Error_EJ_5. The general catch below
                        // reports it behind the Error_EJ_9 prefix.
                        throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_5"));
                    }

                    if (xDoc == null)
                    {
                        throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_6"));
                    }

                    // Descendants searches the whole tree, so the check is that exactly one FM
                    // element exists anywhere. The rows, however, are taken from the root's direct
                    // children.
                    XElement[] fm = xDoc.Descendants("FM").ToArray();

                    // Zero or several FM elements raise Error_EJ_7, which also ends up behind the
                    // Error_EJ_9 prefix.
                    if (fm == null || fm.Count() != 1)
                    {
                        throw new ArgumentException(Re6Cache.Current.GetTextElement("Error_EJ_7"));
                    }

                    // The root's child elements become the row set. InitCounters writes the shared
                    // paging fields from this worker thread and marshals its own control updates.
                    InitCounters(xDoc.Root.Elements().ToArray());

                    // ShowDataOnTable binds the grid, so it must run on the UI thread. Invoke
                    // waits for it and rethrows its exceptions here. For example, with zero root
                    // children maxCurrentPageNum is 0, so page 1 is out of bounds and the load
                    // ends with the Error_EJ_9 message.
                    this.Invoke((MethodInvoker)delegate
                    {
                        ShowDataOnTable(1);
                    });

                    result.OperationIsOK = true;
                    result.Message = string.Empty;
                }
                catch (XmlException ex)
                {
                    // Malformed XML is reported as the Error_EJ_8 text followed by the parser's
                    // own message.
                    result.Message = Re6Cache.Current.GetTextElement("Error_EJ_8") + ex.Message;
                }
                catch (Exception ex)
                {
                    result.Message = Re6Cache.Current.GetTextElement("Error_EJ_9") + ex.Message;
                }
            }
            else
            {
                // A path that does not exist gives Error_EJ_10, and nothing is read or changed.
                result.Message = Re6Cache.Current.GetTextElement("Error_EJ_10");
            }
            return result;
        }

        /// <summary>
        /// Turns one page of elements into typed row objects in the same order. The grid is bound
        /// to the resulting array.
        /// </summary>
        private FiscMemBaseRow[] GetRowsFromXML(IEnumerable<XElement> nodes)
        {
            var result = new List<FiscMemBaseRow>();
            foreach (XElement e in nodes)
            {
                result.Add(this.GetRowFromXMLNode(e));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Rewrites the label and binds the current page. The slice starts at (currentPageNum - 1)
        /// * rowPageNum and is full length, except on the last page when lastPageRowNumber is
        /// non-zero. With 120 rows, page 2 covers rows 50 to 99 and page 3 starts at 100 with 20
        /// rows. With 100 rows, lastPageRowNumber is 0, so page 2 takes a full 50 starting at 50.
        /// </summary>
        private void ShowDataOnTable()
        {
            FormatCounterLabel();
            if (fmRowsCollection != null && fmRowsCollection.Count() > 0)
            {
                if (currentPageNum == maxCurrentPageNum && lastPageRowNumber > 0)
                {
                    // ToList copies the row set on every call so that GetRange can take the slice.
                    // GetRange throws if the slice runs past the end; the page bounds keep it
                    // inside.
                    this.dataGridViewFiscMem.DataSource = GetRowsFromXML(fmRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, lastPageRowNumber));
                }
                else
                {
                    this.dataGridViewFiscMem.DataSource = GetRowsFromXML(fmRowsCollection.ToList().GetRange((currentPageNum - 1) * rowPageNum, rowPageNum));
                }
            }
            else
            {
                // With no rows, the label reads 0/0 and the grid is emptied, replacing the label
                // text written at the top.
                FormatCounterLabel(0, 0);
                this.dataGridViewFiscMem.DataSource = null;
            }
        }

        /// <summary>
        /// Jumps to a page after checking it against the current bounds. Before any load both
        /// bounds are 0, so every page is rejected. The navigation buttons are left alone;
        /// InitCounters sets them for page 1.
        /// </summary>
        private void ShowDataOnTable(int newCurrentPageNumber)
        {
            if (newCurrentPageNumber < minCurrentPageNum || newCurrentPageNumber > maxCurrentPageNum)
            {
                throw new ArgumentException("New CurrentPageNumber out of Bounds");
            }
            this.currentPageNum = newCurrentPageNumber;
            ShowDataOnTable();
        }

        /// <summary>
        /// Shows current/total, for example 2/3. Before any load both fields are 0, which gives
        /// 0/0.
        /// </summary>
        private void FormatCounterLabel()
        {
            this.labelPaegCounter.Text = string.Format("{0}/{1}", this.currentPageNum, this.maxCurrentPageNum);
        }

        /// <summary>
        /// Writes explicit numbers; used to show 0/0 when there is nothing to display.
        /// </summary>
        private void FormatCounterLabel(int curNum, int totNum)
        {
            this.labelPaegCounter.Text = string.Format("{0}/{1}", curNum, totNum);
        }

        /// <summary>
        /// Replaces the row set and resets paging to page 1. It runs on the worker thread, so every
        /// control change goes through Invoke while the plain fields are set directly. Both buttons
        /// are disabled first, and only forward is re-enabled, and only when there is more than one
        /// page.
        /// </summary>
        private void InitCounters(IEnumerable<XElement> newEJRowsCollection)
        {
            fmRowsCollection = newEJRowsCollection;
            this.Invoke((MethodInvoker)delegate
            {
                this.buttonPageDown.Enabled = false;
                this.buttonPageUp.Enabled = false;
            });

            this.minCurrentPageNum = this.currentPageNum = 1;
            // Zero rows give 0 pages and a remainder of 0.
            this.maxCurrentPageNum = fmRowsCollection.Count() / rowPageNum;
            this.lastPageRowNumber = fmRowsCollection.Count() % rowPageNum;
            // For example, 120 rows give 2 full pages and 20 leftovers, so the count becomes 3 and
            // the last page shows 20 rows.
            if (this.lastPageRowNumber > 0)
            {
                this.maxCurrentPageNum++;
            }

            this.Invoke((MethodInvoker)delegate
            {
                FormatCounterLabel();
            });

            // A single page needs no navigation, so both buttons stay disabled.
            if (maxCurrentPageNum > 1)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.buttonPageUp.Enabled = true;
                });
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the component container only on an explicit dispose, not from a finalizer, then
        /// lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a table of 4 columns by 5 rows. The open and export buttons sit in the 70-pixel
        /// top row, followed by a 20-pixel gap and the grid spanning all columns in the stretching
        /// row. Next comes a 40-pixel navigation bar with back, counter and forward, and the close
        /// button sits at the bottom right. Both page buttons start disabled, the close button only
        /// sets DialogResult.Cancel, and Load replaces the label's placeholder text.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiscalMemBrowserForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOpenFiscalMem = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonExportFiscalMem = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonExit = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.tableLayoutPanelNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPageDown = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.buttonPageUp = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.labelPaegCounter = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.dataGridViewFiscMem = new TalbeVex.SelvoMex.Multilang.BaseDataGridView();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiscMem)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonOpenFiscalMem, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonExportFiscalMem, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonExit, 3, 4);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelNavigation, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewFiscMem, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 5;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(784, 562);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // buttonOpenFiscalMem
            // 
            this.buttonOpenFiscalMem.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonOpenFiscalMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOpenFiscalMem.Image = global::TalbeVex.SelvoMex.Properties.Resources.EJ_openfile_icon;
            this.buttonOpenFiscalMem.Location = new System.Drawing.Point(3, 3);
            this.buttonOpenFiscalMem.Name = "buttonOpenFiscalMem";
            this.buttonOpenFiscalMem.Size = new System.Drawing.Size(190, 64);
            this.buttonOpenFiscalMem.TabIndex = 0;
            this.buttonOpenFiscalMem.Text = "Open Fiscal Memory File";
            this.buttonOpenFiscalMem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonOpenFiscalMem.Translatable = true;
            this.buttonOpenFiscalMem.UseVisualStyleBackColor = false;
            this.buttonOpenFiscalMem.Click += new System.EventHandler(this.buttonOpenFiscalMem_Click);
            // 
            // buttonExportFiscalMem
            // 
            this.buttonExportFiscalMem.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.buttonExportFiscalMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExportFiscalMem.Image = global::TalbeVex.SelvoMex.Properties.Resources.EJ_save_icon;
            this.buttonExportFiscalMem.Location = new System.Drawing.Point(199, 3);
            this.buttonExportFiscalMem.Name = "buttonExportFiscalMem";
            this.buttonExportFiscalMem.Size = new System.Drawing.Size(190, 64);
            this.buttonExportFiscalMem.TabIndex = 1;
            this.buttonExportFiscalMem.Text = "Export Fiscal Memory File";
            this.buttonExportFiscalMem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonExportFiscalMem.Translatable = true;
            this.buttonExportFiscalMem.UseVisualStyleBackColor = false;
            this.buttonExportFiscalMem.Click += new System.EventHandler(this.buttonExportFiscalMem_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonExit.FlatAppearance.BorderSize = 2;
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.Location = new System.Drawing.Point(656, 527);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(125, 30);
            this.buttonExit.TabIndex = 4;
            this.buttonExit.Text = "Close";
            this.buttonExit.Translatable = true;
            this.buttonExit.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelNavigation
            // 
            this.tableLayoutPanelNavigation.ColumnCount = 3;
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelNavigation, 4);
            this.tableLayoutPanelNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelNavigation.Controls.Add(this.buttonPageDown, 0, 0);
            this.tableLayoutPanelNavigation.Controls.Add(this.buttonPageUp, 2, 0);
            this.tableLayoutPanelNavigation.Controls.Add(this.labelPaegCounter, 1, 0);
            this.tableLayoutPanelNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelNavigation.Location = new System.Drawing.Point(3, 485);
            this.tableLayoutPanelNavigation.Name = "tableLayoutPanelNavigation";
            this.tableLayoutPanelNavigation.RowCount = 1;
            this.tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelNavigation.Size = new System.Drawing.Size(778, 34);
            this.tableLayoutPanelNavigation.TabIndex = 3;
            // 
            // buttonPageDown
            // 
            this.buttonPageDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonPageDown.Enabled = false;
            this.buttonPageDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonPageDown.FlatAppearance.BorderSize = 2;
            this.buttonPageDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPageDown.Location = new System.Drawing.Point(248, 3);
            this.buttonPageDown.Name = "buttonPageDown";
            this.buttonPageDown.Size = new System.Drawing.Size(100, 28);
            this.buttonPageDown.TabIndex = 0;
            this.buttonPageDown.Text = "<<";
            this.buttonPageDown.Translatable = true;
            this.buttonPageDown.UseVisualStyleBackColor = true;
            this.buttonPageDown.Click += new System.EventHandler(this.buttonPageDown_Click);
            // 
            // buttonPageUp
            // 
            this.buttonPageUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonPageUp.Enabled = false;
            this.buttonPageUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.buttonPageUp.FlatAppearance.BorderSize = 2;
            this.buttonPageUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPageUp.Location = new System.Drawing.Point(429, 3);
            this.buttonPageUp.Name = "buttonPageUp";
            this.buttonPageUp.Size = new System.Drawing.Size(100, 28);
            this.buttonPageUp.TabIndex = 2;
            this.buttonPageUp.Text = ">>";
            this.buttonPageUp.Translatable = true;
            this.buttonPageUp.UseVisualStyleBackColor = true;
            this.buttonPageUp.Click += new System.EventHandler(this.buttonPageUp_Click);
            // 
            // labelPaegCounter
            // 
            this.labelPaegCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPaegCounter.AutoSize = true;
            this.labelPaegCounter.Location = new System.Drawing.Point(354, 10);
            this.labelPaegCounter.Name = "labelPaegCounter";
            this.labelPaegCounter.Size = new System.Drawing.Size(69, 13);
            this.labelPaegCounter.TabIndex = 1;
            this.labelPaegCounter.Text = "{0}/{0}";
            this.labelPaegCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPaegCounter.Translatable = true;
            // 
            // dataGridViewFiscMem
            // 
            this.dataGridViewFiscMem.AllowUserToAddRows = false;
            this.dataGridViewFiscMem.AllowUserToDeleteRows = false;
            this.dataGridViewFiscMem.AllowUserToResizeRows = false;
            this.dataGridViewFiscMem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewFiscMem.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewFiscMem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanelMain.SetColumnSpan(this.dataGridViewFiscMem, 4);
            this.dataGridViewFiscMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFiscMem.Location = new System.Drawing.Point(3, 93);
            this.dataGridViewFiscMem.MultiSelect = false;
            this.dataGridViewFiscMem.Name = "dataGridViewFiscMem";
            this.dataGridViewFiscMem.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewFiscMem.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFiscMem.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewFiscMem.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewFiscMem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiscMem.Size = new System.Drawing.Size(778, 386);
            this.dataGridViewFiscMem.TabIndex = 2;
            this.dataGridViewFiscMem.Translatable = true;
            // 
            // RomaniaFiscalMemBrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RomaniaFiscalMemBrowserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fiscal Memory Browser";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelNavigation.ResumeLayout(false);
            this.tableLayoutPanelNavigation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiscMem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
