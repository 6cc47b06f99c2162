/*
 * Merges the per-report CSV files found under a chosen origin folder into one CSV per file kind in
 * an output folder, for a range of months picked on the form. The create button first checks both
 * folders with CheckUserData, then asks MonthsBetween for the months, and walks
 * origin\year\month\<Z folder> for each month. The first source met for a kind is copied whole,
 * and later ones are appended without their first line. On the first and last month, Z folders are
 * also filtered by the two numeric boxes. A progress bar and the log follow each file attempt, and
 * a final message box shows the count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TalbeVex.SelvoMex.Multilang;
using System.Linq;
using System.IO;
using TalbeVex.SelvoMex.Log;
using System.Globalization;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// A modal dialog built on BaseForm. All work runs on the UI thread inside the create button's
    /// click handler, so the form does not repaint other controls while a large range is merged.
    /// </summary>
    public class FiscalReportCSVForm : BaseForm
    {
        /// <summary>
        /// The first entry of both year lists. Year minus this constant gives the list position,
        /// e.g. 2024 - 2019 = 5, and the reverse mapping is used when reading the selection back.
        /// </summary>
        private const int YEAR_START_INDEX = 2019;
        /// <summary>
        /// Months are listed from 1, so month 3 sits at list position 2.
        /// </summary>
        private const int MONTH_START_INDEX = 1;
        /// <summary>
        /// The number of file kinds tried per Z folder. It matches the switch cases 0 to 14, and
        /// the progress bar's maximum is sized with it.
        /// </summary>
        private const int CSF_FILES_TOT_NUMBER = 15;
        /// <summary>
        /// Source name is "&lt;Z folder name&gt;_&lt;kind text&gt;.csv", so folder X12 and a kind
        /// text V give X12_V.csv.
        /// </summary>
        private const string CSF_FILE_NAME_FORMAT = "{0}_{1}.csv";
        /// <summary>
        /// Destination name is "&lt;kind text&gt;.csv", one per kind in the output folder, shared
        /// by every month and Z folder.
        /// </summary>
        private const string GLOBAL_CSF_FILE_NAME_FORMAT = "{0}.csv";

        private IContainer components;
        private Multilang.BaseButton buttonCancel;
        private TableLayoutPanel tableLayoutPanelMain;
        private Multilang.BaseLabel labelPathIN;
        private Multilang.BaseLabel labelPathOUT;
        private Multilang.BaseTextBox textBoxPathIN;
        private Multilang.BaseTextBox textBoxPathOUT;
        private Multilang.BaseButton buttonPathINLoad;
        private Multilang.BaseButton buttonPathOUTLoad;
        private Multilang.BaseLabel labelStartYear;
        private Multilang.BaseLabel labelStartMonth;
        private Multilang.BaseLabel labelStartZNum;
        private Multilang.BaseLabel labelEndYear;
        private Multilang.BaseLabel labelEndMonth;
        private Multilang.BaseLabel labelEndZNum;
        private Multilang.BaseButton buttonCreateGlobalReport;
        private ComboBox comboBoxStartYear;
        private ComboBox comboBoxEndYear;
        private ComboBox comboBoxStartMonth;
        private ComboBox comboBoxEndMonth;
        private NumericUpDown numericStartZNum;
        private NumericUpDown numericEndZNum;
        private ProgressBar progressBar;

        /// <summary>
        /// Kind texts 0 to 14 are read from Re6Cache once, when the form instance is created. They
        /// become part of both the source and destination file names, so a changed text element
        /// changes which files are found and written.
        /// </summary>
        private string CSF_FILE_0 = Re6Cache.Current.GetTextElement("CSF_FILE_0");
        private string CSF_FILE_1 = Re6Cache.Current.GetTextElement("CSF_FILE_1");
        private string CSF_FILE_2 = Re6Cache.Current.GetTextElement("CSF_FILE_2");
        private string CSF_FILE_3 = Re6Cache.Current.GetTextElement("CSF_FILE_3");
        private string CSF_FILE_4 = Re6Cache.Current.GetTextElement("CSF_FILE_4");
        private string CSF_FILE_5 = Re6Cache.Current.GetTextElement("CSF_FILE_5");
        private string CSF_FILE_6 = Re6Cache.Current.GetTextElement("CSF_FILE_6");
        private string CSF_FILE_7 = Re6Cache.Current.GetTextElement("CSF_FILE_7");
        private string CSF_FILE_8 = Re6Cache.Current.GetTextElement("CSF_FILE_8");
        private string CSF_FILE_9 = Re6Cache.Current.GetTextElement("CSF_FILE_9");
        private string CSF_FILE_10 = Re6Cache.Current.GetTextElement("CSF_FILE_10");
        private string CSF_FILE_11 = Re6Cache.Current.GetTextElement("CSF_FILE_11");
        private string CSF_FILE_12 = Re6Cache.Current.GetTextElement("CSF_FILE_12");
        private string CSF_FILE_13 = Re6Cache.Current.GetTextElement("CSF_FILE_13");
        private string CSF_FILE_14 = Re6Cache.Current.GetTextElement("CSF_FILE_14");
        private string CSF_FILE_15 = "";
        private string CSF_FILE_16 = "";
        private string CSF_FILE_17 = "";
        private string CSF_FILE_18 = "";
        private string CSF_FILE_19 = "";

        /// <summary>
        /// Designer setup runs first, so the combo boxes already hold their items when the Load
        /// handler selects them.
        /// </summary>
        public FiscalReportCSVForm()
        {
            this.InitializeComponent();
            this.Load += FiscalReportCSVForm_Load;
        }

        /// <summary>
        /// Preselects the current year and month as both start and end. For example, a date in
        /// March 2024 selects year position 5 and month position 2 in each pair of lists. It also
        /// gives the progress bar a neutral 0..1 range until a run sets the real maximum.
        /// </summary>
        private void FiscalReportCSVForm_Load(object sender, EventArgs e)
        {
            DateTime todayDate = DateTime.Now;
            comboBoxStartYear.SelectedIndex = todayDate.Year - YEAR_START_INDEX;
            comboBoxEndYear.SelectedIndex = todayDate.Year - YEAR_START_INDEX;
            comboBoxStartMonth.SelectedIndex = todayDate.Month - MONTH_START_INDEX;
            comboBoxEndMonth.SelectedIndex = todayDate.Month - MONTH_START_INDEX;
            progressBar.Minimum = 0;
            progressBar.Maximum = 1;
            progressBar.Step = 1;
        }

        /// <summary>
        /// Fills the read-only origin box from a folder dialog. Cancelling the dialog leaves the
        /// previous path unchanged.
        /// </summary>
        private void buttonPathINLoad_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowNewFolderButton = true;
            if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxPathIN.Text = folder.SelectedPath;
            }
        }

        /// <summary>
        /// Same as the origin picker, but for the output folder that receives the merged CSV files.
        /// </summary>
        private void buttonPathOUTLoad_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowNewFolderButton = true;
            if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxPathOUT.Text = folder.SelectedPath;
            }
        }

        /// <summary>
        /// Resets the bar before validation, so a failed check leaves it empty.
        /// </summary>
        private void buttonCreateGlobalReport_Click(object sender, System.EventArgs e)
        {
            progressBar.Value = 0;
            if (CheckUserData())
            {
                //-----------------------------------------
                // Create DateTime objects
                int startYear = comboBoxStartYear.SelectedIndex + YEAR_START_INDEX;
                // Adding MONTH_START_INDEX turns the list position back into a calendar month, and
                // the year adds YEAR_START_INDEX back. Both lists are filled by InitializeComponent
                // and set on load, so the indexes are valid here.
                int startMonth = comboBoxStartMonth.SelectedIndex + MONTH_START_INDEX;
                // Day 1 is used so the dates compare by month only, which MonthsBetween relies on
                // for its inclusive loop.
                DateTime startDate = new DateTime(startYear, startMonth, 1);
                int endYear = comboBoxEndYear.SelectedIndex + YEAR_START_INDEX;
                int endMonth = comboBoxEndMonth.SelectedIndex + MONTH_START_INDEX;
                DateTime endDate = new DateTime(endYear, endMonth, 1);
                //-----------------------------------------
                string[] interval = MonthsBetween(startDate, endDate);
                int importedFiles = 0;
                // The prompt shows the month count, and choosing No returns without touching any
                // file.
                if (DialogResult.Yes == MessageBox.Show(this, string.Format(Re6Cache.Current.GetTextElement("InfoCSVMsg1"), interval.Length), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // One step per file kind per month. For example, November 2023 to February
                    // 2024 gives 4 months × 15 = 60.
                    progressBar.Maximum = interval.Length * CSF_FILES_TOT_NUMBER;
                    string intervalDir = string.Empty;
                    string sourceCSFFile = string.Empty;
                    string destinationCSFFile = string.Empty;
                    for (int i = 0; i < interval.Length; i++)
                    {
                        // monthInfo[0] is the month and monthInfo[1] the year. The folder is
                        // origin\2024\3 for March 2024, with no zero padding on the month.
                        string[] monthInfo = interval[i].Split('|');
                        intervalDir = Path.Combine(textBoxPathIN.Text, monthInfo[1], monthInfo[0]);
                        if (Directory.Exists(intervalDir))
                        {
                            // Every subfolder of a month folder is treated as a candidate Z
                            // folder, in the order Directory.GetDirectories returns them. That
                            // order decides whose first line becomes the header of each merged
                            // file.
                            foreach (string zDir in Directory.GetDirectories(intervalDir))
                            {
                                string zDirName = new DirectoryInfo(zDir).Name;
                                // The folder name must be one leading character followed by digits
                                // only. A folder named "X12" gives report number 12. Any other
                                // subfolder in a month directory is logged and skipped.
                                int zNumber;
                                if (!int.TryParse(zDirName.Substring(1), out zNumber))
                                {
                                    AppLog.LogMessageOnFile(zDir + " skipped");
                                    continue;
                                }
                                // Only the first month in the list is cut by the start Z number.
                                // For example, with start 5, folder X3 is discarded there but kept
                                // in any later month.
                                if (i == 0 && zNumber < (int)numericStartZNum.Value)
                                {
                                    AppLog.LogMessageOnFile("Loop " + i + " Z value " + zNumber + " discarded");
                                    continue;
                                }
                                else if (i == interval.Length - 1 && zNumber > (int)numericEndZNum.Value)
                                {
                                    AppLog.LogMessageOnFile("Loop " + i + " Z value " + zNumber + " discarded");
                                    continue;
                                }
                                // Tries every file kind for this Z folder. Each case sets the
                                // source name inside the Z folder and the merged destination in
                                // the output folder for that kind.
                                for (int j = 0; j < CSF_FILES_TOT_NUMBER; j++)
                                {
                                    switch(j) 
                                    {
                                        case 0:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_0);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_0));
                                            break;
                                        case 1:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_1);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_1));
                                            break;
                                        case 2:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_2);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_2));
                                            break;
                                        case 3:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_3);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_3));
                                            break;
                                        case 4:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_4);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_4));
                                            break;
                                        case 5:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_5);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_5));
                                            break;
                                        case 6:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_6);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_6));
                                            break;
                                        case 7:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_7);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_7));
                                            break;
                                        case 8:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_8);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_8));
                                            break;
                                        case 9:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_9);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_9));
                                            break;
                                        case 10:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_10);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_10));
                                            break;
                                        case 11:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_11);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_11));
                                            break;
                                        case 12:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_12);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_12));
                                            break;
                                        case 13:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_13);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_13));
                                            break;
                                        case 14:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_14);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_14));
                                            break;
                                        default:
                                            sourceCSFFile = string.Format(CSF_FILE_NAME_FORMAT, zDirName, CSF_FILE_0);
                                            destinationCSFFile = Path.Combine(textBoxPathOUT.Text, string.Format(GLOBAL_CSF_FILE_NAME_FORMAT, CSF_FILE_0));
                                            break;
                                    }
                                    //-----------------------------------------
                                    string csvFile = Path.Combine(intervalDir, zDirName, sourceCSFFile);
                                    if (File.Exists(csvFile))
                                    {
                                        AppLog.LogMessageOnFile(csvFile + " exists!");
                                        // The first source found for a kind creates its
                                        // destination with all lines, header included. An output
                                        // file already present before the run is treated as an
                                        // existing destination and appended to.
                                        if (!File.Exists(destinationCSFFile))
                                        {
                                            string[] lines = File.ReadAllLines(csvFile);
                                            // A source with zero lines creates no destination, so
                                            // the next non-empty source for that kind supplies the
                                            // header instead.
                                            if (lines != null && lines.Length > 0)
                                            {
                                                AppLog.LogMessageOnFile("Create csv file " + destinationCSFFile);
                                                AppLog.LogMessageOnFile("Writing " + lines.Length + " line(s)");
                                                File.WriteAllLines(destinationCSFFile, lines);
                                                AppLog.LogMessageOnFile("Write completed!");
                                            }
                                            else
                                            {
                                                AppLog.LogMessageOnFile(csvFile + " is empty or malformed");
                                            }
                                        }
                                        else
                                        {
                                            AppLog.LogMessageOnFile(destinationCSFFile + " exists!" + destinationCSFFile);
                                            // Appends every line except the first, which is taken
                                            // as a header already present in the destination. A
                                            // 5-line source adds 4 lines, and a 1-line source adds
                                            // none.
                                            string[] lines = File.ReadAllLines(csvFile);
                                            if (lines != null)
                                            {
                                                AppLog.LogMessageOnFile("Writing " + string.Format("{0}", lines.Length - 1) + " line(s)");
                                            }
                                            File.AppendAllLines(destinationCSFFile, lines.Skip(1).Take(lines.Length - 1).ToArray());
                                            AppLog.LogMessageOnFile("Write completed!");
                                        }
                                    }
                                    else 
                                    {
                                        AppLog.LogMessageOnFile(csvFile + " not exists!");
                                    }
                                    // Counts each attempt, whether or not the source existed, so
                                    // the total is 15 for every Z folder that passed the filters.
                                    importedFiles++;
                                    // One step per attempted file. Skipped months and discarded Z
                                    // folders take no steps, so the bar can stop short of its
                                    // maximum.
                                    progressBar.PerformStep();
                                }

                            }
                        }
                        else
                        {
                            AppLog.LogMessageOnFile(intervalDir + " not exists!");
                        }
                    }
                    // Forces the bar to full before the summary, since skipped folders leave it
                    // short.
                    progressBar.Value = progressBar.Maximum;
                    // The format receives a line break and the attempt count as its two arguments.
                    MessageBox.Show(this, string.Format(Re6Cache.Current.GetTextElement("InfoCSVMsg2"), Environment.NewLine, importedFiles), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    progressBar.Value = 0;
                }
            }
        }

        /// <summary>
        /// Checks in a fixed order: origin text, output text, origin exists, output exists. It
        /// shows the error for the first failure only and returns false, and returns true only when
        /// both folders exist.
        /// </summary>
        private bool CheckUserData()
        {
            string sourceDir = textBoxPathIN.Text;
            string destinationDir = textBoxPathOUT.Text;
            if (string.IsNullOrEmpty(sourceDir))
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoCSVMsg3"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(destinationDir))
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoCSVMsg4"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!Directory.Exists(sourceDir))
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoCSVMsg5"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!Directory.Exists(destinationDir))
            {
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoCSVMsg6"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds one "month|year" string per calendar month from the earlier date's month up to
        /// the later date, both inclusive. Swapped arguments give the same ascending list. Equal
        /// dates take the else branch and yield one entry, and 2023-11-01 to 2024-02-01 gives
        /// 11|2023, 12|2023, 1|2024, 2|2024.
        /// </summary>
        public string[] MonthsBetween(DateTime startDate, DateTime endDate)
        {
            DateTime iterator;
            DateTime limit;

            List<string> monthsElement = new List<string>();

            if (endDate > startDate)
            {
                // The iterator is set to day 1, and limit keeps its own day. With first-of-month
                // inputs, the last month is included because the comparison is <=.
                iterator = new DateTime(startDate.Year, startDate.Month, 1);
                limit = endDate;
            }
            else
            {
                iterator = new DateTime(endDate.Year, endDate.Month, 1);
                limit = startDate;
            }

            while (iterator <= limit)
            {
                monthsElement.Add(string.Format("{0}|{1}", iterator.Month, iterator.Year));
                iterator = iterator.AddMonths(1);
            }
            return monthsElement.ToArray();
        }

        /// <summary>
        /// Releases the designer container when disposing explicitly, then defers to BaseForm for
        /// the rest.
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
        /// Builds the controls and places them in a 5-column, 14-row table. The year lists run 2019
        /// to 2029 to match YEAR_START_INDEX, the month lists run 1 to 12, and both Z number boxes
        /// accept 1 to 200 and start at 1. The close button returns Cancel and is the form's
        /// CancelButton, so it and Esc are the ways out while the control box is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FiscalReportCSVForm));
            this.buttonCancel = new Multilang.BaseButton();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.labelPathIN = new Multilang.BaseLabel();
            this.labelPathOUT = new Multilang.BaseLabel();
            this.textBoxPathIN = new Multilang.BaseTextBox();
            this.textBoxPathOUT = new Multilang.BaseTextBox();
            this.buttonPathINLoad = new Multilang.BaseButton();
            this.buttonPathOUTLoad = new Multilang.BaseButton();
            this.labelStartYear = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelStartZNum = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelEndYear = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelEndZNum = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.buttonCreateGlobalReport = new TalbeVex.SelvoMex.Multilang.BaseButton();
            this.comboBoxStartYear = new System.Windows.Forms.ComboBox();
            this.comboBoxEndYear = new System.Windows.Forms.ComboBox();
            this.numericStartZNum = new System.Windows.Forms.NumericUpDown();
            this.numericEndZNum = new System.Windows.Forms.NumericUpDown();
            this.labelStartMonth = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.labelEndMonth = new TalbeVex.SelvoMex.Multilang.BaseLabel();
            this.comboBoxStartMonth = new System.Windows.Forms.ComboBox();
            this.comboBoxEndMonth = new System.Windows.Forms.ComboBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStartZNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEndZNum)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(471, 324);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.Translatable = true;
            this.buttonCancel.UseVisualStyleBackColor = false;            
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 5;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonCancel, 4, 13);
            this.tableLayoutPanelMain.Controls.Add(this.labelPathIN, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelPathOUT, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPathIN, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPathOUT, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonPathINLoad, 4, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonPathOUTLoad, 4, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelStartYear, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelStartZNum, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.labelEndYear, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.labelEndZNum, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCreateGlobalReport, 1, 10);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxStartYear, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxEndYear, 1, 7);
            this.tableLayoutPanelMain.Controls.Add(this.numericStartZNum, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.numericEndZNum, 1, 8);
            this.tableLayoutPanelMain.Controls.Add(this.labelStartMonth, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelEndMonth, 2, 7);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxStartMonth, 3, 4);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxEndMonth, 3, 7);
            this.tableLayoutPanelMain.Controls.Add(this.progressBar, 1, 11);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 14;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(584, 361);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelPathIN
            // 
            this.labelPathIN.AutoSize = true;
            this.labelPathIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPathIN.Location = new System.Drawing.Point(3, 10);
            this.labelPathIN.Name = "labelPathIN";
            this.labelPathIN.Size = new System.Drawing.Size(144, 30);
            this.labelPathIN.TabIndex = 9;
            this.labelPathIN.Text = "Origin Folder";
            this.labelPathIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPathIN.Translatable = true;
            // 
            // labelPathOUT
            // 
            this.labelPathOUT.AutoSize = true;
            this.labelPathOUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPathOUT.Location = new System.Drawing.Point(3, 40);
            this.labelPathOUT.Name = "labelPathOUT";
            this.labelPathOUT.Size = new System.Drawing.Size(144, 30);
            this.labelPathOUT.TabIndex = 10;
            this.labelPathOUT.Text = "Output Folder";
            this.labelPathOUT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPathOUT.Translatable = true;
            // 
            // textBoxPathIN
            // 
            this.textBoxPathIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.SetColumnSpan(this.textBoxPathIN, 3);
            this.textBoxPathIN.Location = new System.Drawing.Point(153, 15);
            this.textBoxPathIN.Name = "textBoxPathIN";
            this.textBoxPathIN.ReadOnly = true;
            this.textBoxPathIN.Size = new System.Drawing.Size(278, 20);
            this.textBoxPathIN.TabIndex = 11;
            this.textBoxPathIN.Translatable = true;
            // 
            // textBoxPathOUT
            // 
            this.textBoxPathOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.SetColumnSpan(this.textBoxPathOUT, 3);
            this.textBoxPathOUT.Location = new System.Drawing.Point(153, 45);
            this.textBoxPathOUT.Name = "textBoxPathOUT";
            this.textBoxPathOUT.ReadOnly = true;
            this.textBoxPathOUT.Size = new System.Drawing.Size(278, 20);
            this.textBoxPathOUT.TabIndex = 12;
            this.textBoxPathOUT.Translatable = true;
            // 
            // buttonPathINLoad
            // 
            this.buttonPathINLoad.Location = new System.Drawing.Point(437, 13);
            this.buttonPathINLoad.Name = "buttonPathINLoad";
            this.buttonPathINLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonPathINLoad.TabIndex = 13;
            this.buttonPathINLoad.Text = "...";
            this.buttonPathINLoad.Translatable = true;
            this.buttonPathINLoad.UseVisualStyleBackColor = true;
            this.buttonPathINLoad.Click += new System.EventHandler(this.buttonPathINLoad_Click);
            // 
            // buttonPathOUTLoad
            // 
            this.buttonPathOUTLoad.Location = new System.Drawing.Point(437, 43);
            this.buttonPathOUTLoad.Name = "buttonPathOUTLoad";
            this.buttonPathOUTLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonPathOUTLoad.TabIndex = 14;
            this.buttonPathOUTLoad.Text = "...";
            this.buttonPathOUTLoad.Translatable = true;
            this.buttonPathOUTLoad.UseVisualStyleBackColor = true;
            this.buttonPathOUTLoad.Click += new System.EventHandler(this.buttonPathOUTLoad_Click);
            // 
            // labelStartYear
            // 
            this.labelStartYear.AutoSize = true;
            this.labelStartYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStartYear.Location = new System.Drawing.Point(3, 90);
            this.labelStartYear.Name = "labelStartYear";
            this.labelStartYear.Size = new System.Drawing.Size(144, 30);
            this.labelStartYear.TabIndex = 15;
            this.labelStartYear.Text = "Start Year";
            this.labelStartYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStartYear.Translatable = true;
            // 
            // labelStartZNum
            // 
            this.labelStartZNum.AutoSize = true;
            this.labelStartZNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStartZNum.Location = new System.Drawing.Point(3, 120);
            this.labelStartZNum.Name = "labelStartZNum";
            this.labelStartZNum.Size = new System.Drawing.Size(144, 30);
            this.labelStartZNum.TabIndex = 17;
            this.labelStartZNum.Text = "Start Z Num";
            this.labelStartZNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStartZNum.Translatable = true;
            // 
            // labelEndYear
            // 
            this.labelEndYear.AutoSize = true;
            this.labelEndYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEndYear.Location = new System.Drawing.Point(3, 155);
            this.labelEndYear.Name = "labelEndYear";
            this.labelEndYear.Size = new System.Drawing.Size(144, 30);
            this.labelEndYear.TabIndex = 18;
            this.labelEndYear.Text = "End Year";
            this.labelEndYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEndYear.Translatable = true;
            // 
            // labelEndZNum
            // 
            this.labelEndZNum.AutoSize = true;
            this.labelEndZNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEndZNum.Location = new System.Drawing.Point(3, 185);
            this.labelEndZNum.Name = "labelEndZNum";
            this.labelEndZNum.Size = new System.Drawing.Size(144, 30);
            this.labelEndZNum.TabIndex = 20;
            this.labelEndZNum.Text = "End Z Num";
            this.labelEndZNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEndZNum.Translatable = true;
            // 
            // buttonCreateGlobalReport
            // 
            this.buttonCreateGlobalReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMain.SetColumnSpan(this.buttonCreateGlobalReport, 3);
            this.buttonCreateGlobalReport.Location = new System.Drawing.Point(153, 238);
            this.buttonCreateGlobalReport.Name = "buttonCreateGlobalReport";
            this.buttonCreateGlobalReport.Size = new System.Drawing.Size(278, 50);
            this.buttonCreateGlobalReport.TabIndex = 21;
            this.buttonCreateGlobalReport.Text = "Create Global Report";
            this.buttonCreateGlobalReport.Translatable = true;
            this.buttonCreateGlobalReport.UseVisualStyleBackColor = true;
            this.buttonCreateGlobalReport.Click += new System.EventHandler(this.buttonCreateGlobalReport_Click);
            // 
            // comboBoxStartYear
            // 
            this.comboBoxStartYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxStartYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartYear.FormattingEnabled = true;
            this.comboBoxStartYear.Items.AddRange(new object[] {
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024",
            "2025",
            "2026",
            "2027",
            "2028",
            "2029"});
            this.comboBoxStartYear.Location = new System.Drawing.Point(153, 94);
            this.comboBoxStartYear.Name = "comboBoxStartYear";
            this.comboBoxStartYear.Size = new System.Drawing.Size(86, 21);
            this.comboBoxStartYear.TabIndex = 22;
            // 
            // comboBoxEndYear
            // 
            this.comboBoxEndYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxEndYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndYear.FormattingEnabled = true;
            this.comboBoxEndYear.Items.AddRange(new object[] {
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024",
            "2025",
            "2026",
            "2027",
            "2028",
            "2029"});
            this.comboBoxEndYear.Location = new System.Drawing.Point(153, 159);
            this.comboBoxEndYear.Name = "comboBoxEndYear";
            this.comboBoxEndYear.Size = new System.Drawing.Size(86, 21);
            this.comboBoxEndYear.TabIndex = 23;
            // 
            // numericStartZNum
            // 
            this.numericStartZNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.numericStartZNum.Location = new System.Drawing.Point(153, 125);
            this.numericStartZNum.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericStartZNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericStartZNum.Name = "numericStartZNum";
            this.numericStartZNum.Size = new System.Drawing.Size(80, 20);
            this.numericStartZNum.TabIndex = 26;
            this.numericStartZNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericEndZNum
            // 
            this.numericEndZNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.numericEndZNum.Location = new System.Drawing.Point(153, 190);
            this.numericEndZNum.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericEndZNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEndZNum.Name = "numericEndZNum";
            this.numericEndZNum.Size = new System.Drawing.Size(80, 20);
            this.numericEndZNum.TabIndex = 27;
            this.numericEndZNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelStartMonth
            // 
            this.labelStartMonth.AutoSize = true;
            this.labelStartMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStartMonth.Location = new System.Drawing.Point(245, 90);
            this.labelStartMonth.Name = "labelStartMonth";
            this.labelStartMonth.Size = new System.Drawing.Size(94, 30);
            this.labelStartMonth.TabIndex = 16;
            this.labelStartMonth.Text = "Start Month";
            this.labelStartMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStartMonth.Translatable = true;
            // 
            // labelEndMonth
            // 
            this.labelEndMonth.AutoSize = true;
            this.labelEndMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEndMonth.Location = new System.Drawing.Point(245, 155);
            this.labelEndMonth.Name = "labelEndMonth";
            this.labelEndMonth.Size = new System.Drawing.Size(94, 30);
            this.labelEndMonth.TabIndex = 19;
            this.labelEndMonth.Text = "End Month";
            this.labelEndMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEndMonth.Translatable = true;
            // 
            // comboBoxStartMonth
            // 
            this.comboBoxStartMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxStartMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartMonth.FormattingEnabled = true;
            this.comboBoxStartMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBoxStartMonth.Location = new System.Drawing.Point(345, 94);
            this.comboBoxStartMonth.Name = "comboBoxStartMonth";
            this.comboBoxStartMonth.Size = new System.Drawing.Size(80, 21);
            this.comboBoxStartMonth.TabIndex = 24;
            // 
            // comboBoxEndMonth
            // 
            this.comboBoxEndMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxEndMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndMonth.FormattingEnabled = true;
            this.comboBoxEndMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBoxEndMonth.Location = new System.Drawing.Point(345, 159);
            this.comboBoxEndMonth.Name = "comboBoxEndMonth";
            this.comboBoxEndMonth.Size = new System.Drawing.Size(80, 21);
            this.comboBoxEndMonth.TabIndex = 25;
            // 
            // progressBar
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.progressBar, 3);
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(153, 294);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(278, 6);
            this.progressBar.TabIndex = 28;
            // 
            // FiscalReportCSVForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FiscalReportCSVForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create CSV Global Report";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStartZNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEndZNum)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
