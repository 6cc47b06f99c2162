/*
 * Checks an electronic journal's stored SHA-256 signature against one recomputed from the journal
 * rows, and shows the verdict in a dialog. The caller sets Mode and EJRowsCollection before the
 * form loads. Load uses Mode to decide whether the Z number can be edited. The verify button then
 * takes one of two paths. In one, the rows are selected by Z number and split by row attributes.
 * In the other, the two trailing signature lines are located from the end of the row array. Both
 * paths feed CR LF-terminated row bytes into SHA-256, render the digest as uppercase hex, compare
 * it without regard to case with the concatenated stored signature, and colour the result label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Views;

namespace TalbeVex.SelvoMex.EJ
{
    public class RomaniaJournalSignatureForm : BaseForm
    {
        #region Private Properties
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelmain;
        private BaseButton buttonVerifySignature;
        /// <summary>
        /// Z number input, limited by InitializeComponent to whole numbers from 0 to 9999; Load
        /// decides whether the user may edit it.
        /// </summary>
        private NumericBox numericBoxZNumber;
        private BaseLabel labelPrinterSignature;
        private BaseLabel labelCalculatedSignature;
        private BaseTextBox textBoxPrinterSignature;
        private BaseTextBox textBoxCalculatedSignature;
        private BaseButton buttonExit;
        private BaseLabel labelZNumber;
        /// <summary>
        /// Spans all three layout columns and shows the verdict in large text, coloured by
        /// ShowResultMessage.
        /// </summary>
        private BaseLabel labelCheckResult;
        #endregion

        #region Public Properties
        /// <summary>
        /// Journal rows to verify; it can only be set from outside and must be assigned before the
        /// verify button is pressed, since both paths start by rejecting a null or empty array.
        /// </summary>
        public EJRomaniaTxtRow[] EJRowsCollection { private get; set; }
        /// <summary>
        /// Chooses both the Load behaviour and the verification path; it must be set before the
        /// form is shown because the Load handler reads it.
        /// </summary>
        public RomaniaEJFileTypeEnum Mode { private get; set; }
        #endregion

        public RomaniaJournalSignatureForm()
        {
            InitializeComponent();
            Load += RomaniaJournalSignatureForm_Load;
        }

        #region Private Methods
        /// <summary>
        /// Only the LDB_File path reads a user-chosen Z number, so the box is editable there and
        /// read-only for EJ_File. Any other enum value leaves the designer default unchanged.
        /// </summary>
        private void RomaniaJournalSignatureForm_Load(object sender, EventArgs e)
        {
            switch (this.Mode)
            {
                case RomaniaEJFileTypeEnum.LDB_File:
                    numericBoxZNumber.ReadOnly = false;
                    break;
                case RomaniaEJFileTypeEnum.EJ_File:
                    numericBoxZNumber.ReadOnly = true;
                    break;
            }
        }

        private void buttonVerifySignature_Click(object sender, EventArgs e)
        {
            // Result label and both signature boxes are cleared first, so an early error, the
            // exception path or a missing signature never leaves the previous run's values on
            // screen.
            ClearResultMessage();
            textBoxCalculatedSignature.Text = string.Empty;
            textBoxPrinterSignature.Text = string.Empty;

            switch (Mode)
            {
                case RomaniaEJFileTypeEnum.LDB_File:
                    {
                        // This break and the one at 92 leave the whole switch, not a loop, so
                        // nothing is logged or hashed after the error box.
                        if (string.IsNullOrEmpty(numericBoxZNumber.Text))
                        {
                            AppLog.LogMessageOnFile("Z Number is Null or Empty!");
                            MessageBox.Show(
                                this,
                                Re6Cache.Current.GetTextElement("Error_EJ_12"),
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                            break;
                        }
                        if (EJRowsCollection == null || EJRowsCollection.Count() == 0)
                        {
                            AppLog.LogMessageOnFile("EJ tot Found or Database Row(s) Number is 0!");
                            MessageBox.Show(
                                this,
                                Re6Cache.Current.GetTextElement("Error_EJ_2"),
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                            break;
                        }

                        AppLog.LogMessageOnFile("Verify Signature Begin");
                      
                        string printerSHASignature = string.Empty;
                        string calculatedSHASignatue = string.Empty;
                        try
                        {
                            // Parse errors, such as text that is not an integer, fall through to
                            // the catch below. There they are reported with the Error_EJ_11 text
                            // plus the exception message.
                            int zNumSelected = Int32.Parse(numericBoxZNumber.Text);
                            AppLog.LogMessageOnFile(string.Format("Z Num Selected = {0}", zNumSelected));

                            // Only rows of the chosen Z number take part, and they are sorted by
                            // Id. Order matters because the SHA-256 result depends on the exact
                            // sequence of bytes fed in.
                            var allRows = EJRowsCollection
                                            .AsEnumerable()
                                            .Where(xRows => xRows.ClosNum == zNumSelected)
                                            .OrderBy(xRows => xRows.Id)
                                            .ToList();
                            if (allRows.Count > 0)
                            {
                                // Rows flagged AttribHashIncluded make up the hashed content, kept
                                // in the same Id order. Signature rows are selected separately by
                                // text type.
                                var extractedData = allRows
                                                        .Where(xRows => xRows.AttribHashIncluded)
                                                        .ToList();
                                // Rows of text type EJ_TEXT_SHA2_HASH hold the stored signature;
                                // their trimmed texts are joined in Id order.
                                var attribSigRows = allRows
                                                        .Where(xRows => xRows.TextType == EJRomaniaTxtRow.EJ_TEXT_SHA2_HASH)
                                                        .AsEnumerable();
                                // With no signature rows nothing is hashed, and the Error_EJ_3
                                // message is shown instead.
                                if (attribSigRows.Count() > 0)
                                {
                                    var signRows = attribSigRows.ToArray();
                                    for (int i = 0; i < signRows.Length; i++)
                                    {
                                        // Each signature row is trimmed before joining, so a
                                        // signature split over two rows of 32 characters becomes
                                        // one 64-character string.
                                        printerSHASignature += signRows[i].Text.Trim();
                                    }

                                    AppLog.LogMessageOnFile(string.Format("Printer Signature = '{0}'", printerSHASignature));
                                    this.textBoxPrinterSignature.Text = printerSHASignature;

                                    // The hash is fed one row at a time. TransformBlock is used
                                    // for every row but the last, and TransformFinalBlock for the
                                    // last, which closes the digest so mySHA256.Hash can be read
                                    // afterwards.
                                    using (SHA256 mySHA256 = SHA256.Create())
                                    {
                                        for (int i = 0; i < extractedData.Count; i++)
                                        {
                                            if (i == extractedData.Count - 1)
                                            {
                                                //Last chunk --> update last chunk and compute the final hash
                                                List<byte> lstRow = new List<byte>(extractedData[i].TextByteValue);
                                                // Every row is hashed as its bytes followed by CR
                                                // then LF. For example, row bytes "AB" contribute
                                                // "AB\r\n", so the digest covers line-terminated
                                                // text rather than the bare row values.
                                                lstRow.Add((byte)RomaniaCommandCodesEnum.CR);
                                                lstRow.Add((byte)RomaniaCommandCodesEnum.LF);
                                                mySHA256.TransformFinalBlock(lstRow.ToArray(), 0, lstRow.Count);
                                            }
                                            else
                                            {
                                                //update the hash with the next chuck of data
                                                List<byte> lstRow = new List<byte>(extractedData[i].TextByteValue);
                                                lstRow.Add((byte)RomaniaCommandCodesEnum.CR);
                                                lstRow.Add((byte)RomaniaCommandCodesEnum.LF);
                                                mySHA256.TransformBlock(lstRow.ToArray(), 0, lstRow.Count, null, 0);
                                            }
                                        }

                                        // A SHA-256 digest is 32 bytes, which CreateSHAHashString
                                        // turns into 64 uppercase hex characters.
                                        calculatedSHASignatue = CreateSHAHashString(mySHA256.Hash);
                                        AppLog.LogMessageOnFile(string.Format("SW Calculated Signature = '{0}'", calculatedSHASignatue));
                                        this.textBoxCalculatedSignature.Text = calculatedSHASignatue;

                                        // The verdict is drawn only after both text boxes are
                                        // filled, so the user can compare the two strings by eye.
                                        ShowResultMessage(ValidateSHAHashData(calculatedSHASignatue, printerSHASignature));
                                    }
                                }
                                else
                                {
                                    AppLog.LogMessageOnFile("Signature not Found!");
                                    MessageBox.Show(
                                        this,
                                        Re6Cache.Current.GetTextElement("Error_EJ_3"),
                                        Re6Cache.Current.GetTextElement("TitleError"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error
                                        );
                                }
                            }
                            else
                            {
                                // Reached when no row has a ClosNum equal to the entered Z number.
                                AppLog.LogMessageOnFile("Z Number not Found!");
                                MessageBox.Show(
                                    this,
                                    Re6Cache.Current.GetTextElement("Error_EJ_4"),
                                    Re6Cache.Current.GetTextElement("TitleError"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error
                                    );
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLog.LogMessageOnFile(ex);
                            MessageBox.Show(
                                this,
                                Re6Cache.Current.GetTextElement("Error_EJ_11") + ex.Message,
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                        }
                        AppLog.LogMessageOnFile("Verify Signature End");
                    }
                    break;
                case RomaniaEJFileTypeEnum.EJ_File:
                    {
                        if (EJRowsCollection == null || EJRowsCollection.Count() == 0)
                        {
                            AppLog.LogMessageOnFile("EJ tot Found or Database Row(s) Number is 0!");
                            MessageBox.Show(
                                this,
                                Re6Cache.Current.GetTextElement("Error_EJ_2"),
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                            break;
                        }
                        AppLog.LogMessageOnFile("Verify Signature Begin");

                        string printerSHASignature = string.Empty;
                        string calculatedSHASignatue = string.Empty;
                        try
                        {
                            // In this mode the Z number is only parsed and logged; row selection
                            // below does not use it.
                            int zNumSelected = Int32.Parse(numericBoxZNumber.Text);
                            AppLog.LogMessageOnFile(string.Format("Z Num Selected = {0}", zNumSelected));

                            List<EJRomaniaTxtRow> hashAndSignatureRows = new List<EJRomaniaTxtRow>();
                            int extractDataStoppedAtIndex = 0;
                            // Walks the array from its last row backwards, with i counting steps
                            // from the end, skipping rows whose trimmed text is empty.
                            for (int i = 0; i < EJRowsCollection.Length; i++)
                            {
                                string strLine = EJRowsCollection[(EJRowsCollection.Length - 1) - i].Text.Trim();
                                if (string.IsNullOrEmpty(strLine)) continue;

                                // Only the first two non-empty rows of exactly 32 characters met
                                // from the end are taken as signature halves.
                                if (hashAndSignatureRows.Count < 2 && strLine.Length == 32)
                                    hashAndSignatureRows.Add(EJRowsCollection[(EJRowsCollection.Length - 1) - i]);

                                // Example: 10 rows whose last two are the halves. Then i=0 adds
                                // row 9, i=1 adds row 8, and the loop stops with
                                // extractDataStoppedAtIndex = 1.
                                if (hashAndSignatureRows.Count >= 2)
                                {
                                    extractDataStoppedAtIndex = i;
                                    break;
                                }
                            }

                            // Collected from the end, the halves are reversed back into file order
                            // before being joined.
                            var signatureRows = hashAndSignatureRows.ToArray().Reverse();
                            // Takes the rows in front of the earlier signature row. With the
                            // example above, Take(10 - 1 - 1 = 8) keeps rows 0 through 7.
                            var extractedData = EJRowsCollection.Skip(0).Take((EJRowsCollection.Length-1) - extractDataStoppedAtIndex).ToArray();

                            if (signatureRows.Count() > 0)
                            {
                                var signRows = signatureRows.ToArray();
                                for (int i = 0; i < signRows.Length; i++)
                                {
                                    printerSHASignature += signRows[i].Text.Trim();
                                }

                                AppLog.LogMessageOnFile(string.Format("Printer Signature = '{0}'", printerSHASignature));
                                this.textBoxPrinterSignature.Text = printerSHASignature;

                                using (SHA256 mySHA256 = SHA256.Create())
                                {
                                    // Same per-row CR LF hashing as the LDB_File path, but over
                                    // every kept row regardless of its attributes.
                                    for (int i = 0; i < extractedData.Length; i++)
                                    {
                                        if (i == extractedData.Length - 1)
                                        {
                                            //Last chunk --> update last chunk and compute the final hash
                                            List<byte> lstRow = new List<byte>(extractedData[i].TextByteValue);
                                            lstRow.Add((byte)RomaniaCommandCodesEnum.CR);
                                            lstRow.Add((byte)RomaniaCommandCodesEnum.LF);
                                            mySHA256.TransformFinalBlock(lstRow.ToArray(), 0, lstRow.Count);
                                        }
                                        else
                                        {
                                            //update the hash with the next chuck of data
                                            List<byte> lstRow = new List<byte>(extractedData[i].TextByteValue);
                                            lstRow.Add((byte)RomaniaCommandCodesEnum.CR);
                                            lstRow.Add((byte)RomaniaCommandCodesEnum.LF);
                                            mySHA256.TransformBlock(lstRow.ToArray(), 0, lstRow.Count, null, 0);
                                        }
                                    }

                                    calculatedSHASignatue = CreateSHAHashString(mySHA256.Hash);
                                    AppLog.LogMessageOnFile(string.Format("SW Calculated Signature = '{0}'", calculatedSHASignatue));
                                    this.textBoxCalculatedSignature.Text = calculatedSHASignatue;

                                    ShowResultMessage(ValidateSHAHashData(calculatedSHASignatue, printerSHASignature));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLog.LogMessageOnFile(ex);
                            MessageBox.Show(
                                this,
                                Re6Cache.Current.GetTextElement("Error_EJ_11") + ex.Message,
                                Re6Cache.Current.GetTextElement("TitleError"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                        }
                        AppLog.LogMessageOnFile("Verify Signature End");
                    }
                    break;
            }

        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits. For example, 0x0A becomes "0A" and 0xFF
        /// becomes "FF", so the output is twice the input length.
        /// </summary>
        private string CreateSHAHashString(byte[] inputData)
        {
            // Create a new Stringbuilder to collect the bytes 
            // and create a string.
            StringBuilder sBuilder = new StringBuilder(inputData.Length*2);

            // Loop through each byte of the hashed data  
            // and format each one as a hexadecimal string.
            if (inputData != null)
            {
                for (int i = 0; i < inputData.Length; i++)
                {
                    sBuilder.Append(inputData[i].ToString("X2"));
                }
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// String.Compare with ignoreCase true uses the current culture and ignores letter case. A
        /// stored lowercase hex signature therefore still matches the uppercase string built by
        /// CreateSHAHashString.
        /// </summary>
        private bool ValidateSHAHashData(string inputData, string storedHashData)
        {
            if (String.Compare(inputData, storedHashData, true) == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Resets the label to black and empty; ShowResultMessage calls it before setting the new
        /// colour.
        /// </summary>
        private void ClearResultMessage()
        {
            this.labelCheckResult.ForeColor = Color.Black;
            this.labelCheckResult.Text = string.Empty;
        }

        /// <summary>
        /// Green with the EJ_InfoMsg1 text when the signatures match, red with EJ_InfoMsg2
        /// otherwise. Both texts come from the localisation cache.
        /// </summary>
        private void ShowResultMessage(bool isValid)
        {
            ClearResultMessage();
            if (isValid)
            {
                this.labelCheckResult.ForeColor = Color.Green;
                this.labelCheckResult.Text = Re6Cache.Current.GetTextElement("EJ_InfoMsg1");
            }
            else
            {
                this.labelCheckResult.ForeColor = Color.Red;
                this.labelCheckResult.Text = Re6Cache.Current.GetTextElement("EJ_InfoMsg2");
            }
        }
        #endregion        

        #region Designer
        /// <summary>
        /// Disposes the designer container only during explicit disposal, then lets the base form
        /// release its own resources.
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
        /// Lays out a 3-column, 6-row table. The Z number sits in row 1, the two read-only
        /// signature boxes in rows 2 and 3 spanning two columns, the result label in row 4 and
        /// Close in row 5. Close has DialogResult.Cancel and is the form's CancelButton, so
        /// clicking it or pressing Escape ends the dialog. Because ControlBox is false, these are
        /// the form's own ways to close it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelmain = new TableLayoutPanel();
            this.buttonVerifySignature = new BaseButton();
            this.labelPrinterSignature = new BaseLabel();
            this.labelCalculatedSignature = new BaseLabel();
            this.buttonExit = new BaseButton();
            this.textBoxPrinterSignature = new BaseTextBox();
            this.textBoxCalculatedSignature = new BaseTextBox();
            this.numericBoxZNumber = new NumericBox();
            this.labelZNumber = new BaseLabel();
            this.labelCheckResult = new BaseLabel();
            this.tableLayoutPanelmain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelmain
            // 
            this.tableLayoutPanelmain.BackColor = Color.White;
            this.tableLayoutPanelmain.ColumnCount = 3;
            this.tableLayoutPanelmain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelmain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelmain.Controls.Add(this.buttonVerifySignature, 2, 1);
            this.tableLayoutPanelmain.Controls.Add(this.labelPrinterSignature, 0, 2);
            this.tableLayoutPanelmain.Controls.Add(this.labelCalculatedSignature, 0, 3);
            this.tableLayoutPanelmain.Controls.Add(this.buttonExit, 2, 5);
            this.tableLayoutPanelmain.Controls.Add(this.textBoxPrinterSignature, 1, 2);
            this.tableLayoutPanelmain.Controls.Add(this.textBoxCalculatedSignature, 1, 3);
            this.tableLayoutPanelmain.Controls.Add(this.numericBoxZNumber, 1, 1);
            this.tableLayoutPanelmain.Controls.Add(this.labelZNumber, 0, 1);
            this.tableLayoutPanelmain.Controls.Add(this.labelCheckResult, 0, 4);
            this.tableLayoutPanelmain.Dock = DockStyle.Fill;
            this.tableLayoutPanelmain.Location = new Point(0, 0);
            this.tableLayoutPanelmain.Name = "tableLayoutPanelmain";
            this.tableLayoutPanelmain.RowCount = 6;
            this.tableLayoutPanelmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelmain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelmain.Size = new Size(634, 211);
            this.tableLayoutPanelmain.TabIndex = 0;
            // 
            // buttonVerifySignature
            // 
            this.buttonVerifySignature.Anchor = AnchorStyles.Left;
            this.buttonVerifySignature.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonVerifySignature.FlatAppearance.BorderSize = 2;
            this.buttonVerifySignature.FlatStyle = FlatStyle.Flat;
            this.buttonVerifySignature.Location = new Point(234, 25);
            this.buttonVerifySignature.Name = "buttonVerifySignature";
            this.buttonVerifySignature.Size = new Size(175, 30);
            this.buttonVerifySignature.TabIndex = 2;
            this.buttonVerifySignature.Text = "Verify Signature";
            this.buttonVerifySignature.Translatable = true;
            this.buttonVerifySignature.UseVisualStyleBackColor = true;
            this.buttonVerifySignature.Click += new EventHandler(this.buttonVerifySignature_Click);
            // 
            // labelPrinterSignature
            // 
            this.labelPrinterSignature.AutoSize = true;
            this.labelPrinterSignature.Dock = DockStyle.Fill;
            this.labelPrinterSignature.Location = new Point(3, 60);
            this.labelPrinterSignature.Name = "labelPrinterSignature";
            this.labelPrinterSignature.Size = new Size(119, 40);
            this.labelPrinterSignature.TabIndex = 3;
            this.labelPrinterSignature.Text = "Printer Signature";
            this.labelPrinterSignature.TextAlign = ContentAlignment.MiddleRight;
            this.labelPrinterSignature.Translatable = true;
            // 
            // labelCalculatedSignature
            // 
            this.labelCalculatedSignature.AutoSize = true;
            this.labelCalculatedSignature.Dock = DockStyle.Fill;
            this.labelCalculatedSignature.Location = new Point(3, 100);
            this.labelCalculatedSignature.Name = "labelCalculatedSignature";
            this.labelCalculatedSignature.Size = new Size(119, 40);
            this.labelCalculatedSignature.TabIndex = 5;
            this.labelCalculatedSignature.Text = "Calculated Signature";
            this.labelCalculatedSignature.TextAlign = ContentAlignment.MiddleRight;
            this.labelCalculatedSignature.Translatable = true;
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = AnchorStyles.Right;
            this.buttonExit.DialogResult = DialogResult.Cancel;
            this.buttonExit.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            this.buttonExit.FlatAppearance.BorderSize = 2;
            this.buttonExit.FlatStyle = FlatStyle.Flat;
            this.buttonExit.Location = new Point(506, 183);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(125, 25);
            this.buttonExit.TabIndex = 8;
            this.buttonExit.Text = "Close";
            this.buttonExit.Translatable = true;
            this.buttonExit.UseVisualStyleBackColor = true;
            // 
            // textBoxPrinterSignature
            // 
            this.textBoxPrinterSignature.Anchor = AnchorStyles.Left;
            this.tableLayoutPanelmain.SetColumnSpan(this.textBoxPrinterSignature, 2);
            this.textBoxPrinterSignature.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPrinterSignature.Location = new Point(128, 69);
            this.textBoxPrinterSignature.Name = "textBoxPrinterSignature";
            this.textBoxPrinterSignature.ReadOnly = true;
            this.textBoxPrinterSignature.Size = new Size(485, 21);
            this.textBoxPrinterSignature.TabIndex = 4;
            this.textBoxPrinterSignature.Translatable = true;
            // 
            // textBoxCalculatedSignature
            // 
            this.textBoxCalculatedSignature.Anchor = AnchorStyles.Left;
            this.tableLayoutPanelmain.SetColumnSpan(this.textBoxCalculatedSignature, 2);
            this.textBoxCalculatedSignature.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCalculatedSignature.Location = new Point(128, 109);
            this.textBoxCalculatedSignature.Name = "textBoxCalculatedSignature";
            this.textBoxCalculatedSignature.ReadOnly = true;
            this.textBoxCalculatedSignature.Size = new Size(485, 21);
            this.textBoxCalculatedSignature.TabIndex = 6;
            this.textBoxCalculatedSignature.Translatable = true;
            // 
            // numericBoxZNumber
            // 
            this.numericBoxZNumber.Anchor = AnchorStyles.Right;
            this.numericBoxZNumber.DecimalPlaces = 0;
            this.numericBoxZNumber.IsDecimal = false;
            this.numericBoxZNumber.Location = new Point(128, 30);
            this.numericBoxZNumber.MaxValue = 9999D;
            this.numericBoxZNumber.MinValue = 0D;
            this.numericBoxZNumber.Name = "numericBoxZNumber";
            this.numericBoxZNumber.SeparatorChar = '.';
            this.numericBoxZNumber.Size = new Size(100, 20);
            this.numericBoxZNumber.TabIndex = 1;
            this.numericBoxZNumber.Text = "0";
            this.numericBoxZNumber.TextAlign = HorizontalAlignment.Center;
            this.numericBoxZNumber.Value = 0D;
            // 
            // labelZNumber
            // 
            this.labelZNumber.AutoSize = true;
            this.labelZNumber.Dock = DockStyle.Fill;
            this.labelZNumber.Location = new Point(3, 20);
            this.labelZNumber.Name = "labelZNumber";
            this.labelZNumber.Size = new Size(119, 40);
            this.labelZNumber.TabIndex = 0;
            this.labelZNumber.Text = "Z Number";
            this.labelZNumber.TextAlign = ContentAlignment.MiddleRight;
            this.labelZNumber.Translatable = true;
            // 
            // labelCheckResult
            // 
            this.labelCheckResult.AutoSize = true;
            this.tableLayoutPanelmain.SetColumnSpan(this.labelCheckResult, 3);
            this.labelCheckResult.Dock = DockStyle.Fill;
            this.labelCheckResult.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelCheckResult.Location = new Point(3, 140);
            this.labelCheckResult.Name = "labelCheckResult";
            this.labelCheckResult.Size = new Size(628, 40);
            this.labelCheckResult.TabIndex = 9;
            this.labelCheckResult.TextAlign = ContentAlignment.MiddleCenter;
            this.labelCheckResult.Translatable = true;
            // 
            // RomaniaJournalSignatureForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new Size(634, 211);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelmain);
            this.Name = "RomaniaJournalSignatureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Electronic Journal Signature";
            this.tableLayoutPanelmain.ResumeLayout(false);
            this.tableLayoutPanelmain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
