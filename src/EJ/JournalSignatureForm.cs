/*
 * Checks the electronic journal signature for one Z number the user picks. The owner fills
 * EJRowsCollection; the verify click then filters those rows, joins the printer's signature from
 * its signature rows, and hashes with SHA-1 the rows left between the header and tail markers.
 * CreateSHA1HashString turns the digest into hex, ValidateSHA1HashData compares it with the
 * printer's value, and ShowResultMessage shows the outcome in green or red. Each failure path
 * writes a log line and shows a localized error box.
 */
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TalbeVex.SelvoMex.EJ
{
    public partial class JournalSignatureForm : BaseForm
    {
        /// <summary>
        /// Must be set by the owner before the verify button is used, since a null or empty array
        /// stops the check with the Error_EJ_2 message; only this form reads it.
        /// </summary>
        public EJRow[] EJRowsCollection { private get; set; }


        public JournalSignatureForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Clears the result label and both signature boxes first, so a run that fails early never
        /// leaves an older result on screen.
        /// </summary>
        private void buttonVerifySignature_Click(object sender, EventArgs e)
        {
            ClearResultMessage();

            textBoxCalculatedSignature.Text = string.Empty;
            textBoxPrinterSignature.Text = string.Empty;

            if (string.IsNullOrEmpty(numericBoxZNumber.Text))
            {
                AppLog.LogMessageOnFile("Z Number is Null or Empty!");
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_12"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if ((EJRowsCollection == null) || (EJRowsCollection.Count() == 0))
            {
                AppLog.LogMessageOnFile("EJ tot Found or Database Row(s) Number is 0!");
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_2"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            AppLog.LogMessageOnFile("Verify Signature Begin");

            string printerSignature = string.Empty;
            string finalCalculatedSignature = string.Empty;

            try
            {
                // Parsing sits inside the try, so bad text ends in the Error_EJ_11 box instead of
                // escaping the click handler.
                int zNumSelected = int.Parse(numericBoxZNumber.Text);
                AppLog.LogMessageOnFile(string.Format("Z Num Selected = {0}", zNumSelected));

                // Filtro i dati per il numero di Z richiesto
                List<EJRow> currentEJRows = EJRowsCollection.Where(xRows => xRows.ZNumber == zNumSelected).OrderBy(xRows => xRows.ID).ToList();
                // The list above is ordered by ID, so both the joined signature and the hash input
                // follow journal order; an empty list means no row carries this Z number.
                if (currentEJRows.Count > 0)
                {
                    // Individuo righe Header, Tail e dati firma se esistono
                    IEnumerable<EJRow> headerSignature = currentEJRows.Where(xRows => xRows.RType == "2000000".PadLeft(GlobalConst.EJ_RTYPE_CHAR_NUMBER, '0'));
                    IEnumerable<EJRow> tailSignature = currentEJRows.Where(xRows => xRows.RType == "10000000".PadLeft(GlobalConst.EJ_RTYPE_CHAR_NUMBER, '0'));
                    // Each RType code is left-padded with zeros to
                    // GlobalConst.EJ_RTYPE_CHAR_NUMBER characters before comparing, so matches
                    // depend on that width.
                    IEnumerable<EJRow> realSignature = currentEJRows.Where(xRows => xRows.RType == "4000000".PadLeft(GlobalConst.EJ_RTYPE_CHAR_NUMBER, '0'));

                    if (realSignature.Count() > 0)
                    {
                        foreach (EJRow currentEJRow in realSignature.ToArray())
                        {
                            // A signature can span several rows, so their trimmed texts are joined
                            // in ID order.
                            printerSignature += currentEJRow.Text.Trim();
                        }
                        AppLog.LogMessageOnFile(string.Format("Printer Signature = '{0}'", printerSignature));

                        textBoxPrinterSignature.Text = printerSignature;

                        if (headerSignature.Count() > 0)
                        {
                            // Tolgo dalla lista tutti gli elementi con ID inferiori all'ID max del tag di Start
                            int maxID = headerSignature.Max(x => x.ID);
                            // Removal is inclusive, so the header rows themselves are dropped
                            // along with everything before them; for example, with header rows at
                            // IDs 5 and 7, every row with an ID up to 7 goes.
                            int removedRows = currentEJRows.RemoveAll(x => x.ID <= maxID);
                            AppLog.LogMessageOnFile(string.Format("Header Rows Removed Num = '{0}'", removedRows));
                        }

                        if (tailSignature.Count() > 0)
                        {
                            // Tolgo dalla lista tutti gli elementi con ID superiori all'ID min del tag di Stop
                            int minID = tailSignature.Min(x => x.ID);
                            // Also inclusive: with tail rows at IDs 20 and 22, every row from ID
                            // 20 on is dropped. When both markers exist, only rows strictly
                            // between the last header and the first tail remain.
                            int removedRows = currentEJRows.RemoveAll(x => x.ID >= minID);
                            AppLog.LogMessageOnFile(string.Format("Tail Rows Removed Num = '{0}'", removedRows));
                        }

                        // Calcolo l'Hash
                        using (SHA1 sha1 = SHA1.Create())
                        {
                            // Each remaining row's bytes are fed in order as one stream. The last
                            // row goes through TransformFinalBlock, which completes the digest so
                            // sha1.Hash can be read.
                            for (int i = 0; i < currentEJRows.Count; i++)
                            {
                                if (i == currentEJRows.Count - 1)
                                    sha1.TransformFinalBlock(currentEJRows[i].TextByteValue, 0, currentEJRows[i].TextByteValue.Length);
                                else
                                    sha1.TransformBlock(currentEJRows[i].TextByteValue, 0, currentEJRows[i].TextByteValue.Length, null, 0);
                            }

                            finalCalculatedSignature = CreateSHA1HashString(sha1.Hash);
                            AppLog.LogMessageOnFile(string.Format("SW Calculated Signature = '{0}'", finalCalculatedSignature));

                            textBoxCalculatedSignature.Text = finalCalculatedSignature;
                            ShowResultMessage(ValidateSHA1HashData(finalCalculatedSignature, printerSignature));
                        }
                    }
                    else
                    {
                        AppLog.LogMessageOnFile("Signature not Found!");
                        MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_3"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    AppLog.LogMessageOnFile("Z Number not Found!");
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_4"), Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                AppLog.LogMessageOnFile(ex);
                MessageBox.Show(this, Re6Cache.Current.GetTextElement("Error_EJ_11") + ex.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Logged on every path past the two early returns, including after a caught exception.
            AppLog.LogMessageOnFile("Verify Signature End");
        }


        /// <summary>
        /// Writes each byte as two uppercase hex digits, so a 20-byte SHA-1 digest becomes a
        /// 40-character string; for example, bytes 0x0A and 0xFF give "0AFF".
        /// </summary>
        private string CreateSHA1HashString(byte[] inputData)
        {
            StringBuilder sb = new StringBuilder(inputData.Length * 2);

            if (inputData != null)
            {
                foreach (byte currentByte in inputData)
                {
                    sb.Append(currentByte.ToString("X2"));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Compares ignoring case, so a printer value of "0aff" matches the calculated "0AFF".
        /// </summary>
        private bool ValidateSHA1HashData(string inputData, string storedHashData)
        {
            if (string.Compare(inputData, storedHashData, true) == 0)
                return true;

            return false;
        }

        private void ClearResultMessage()
        {
            labelCheckResult.ForeColor = Color.Black;
            labelCheckResult.Text = string.Empty;
        }

        /// <summary>
        /// Resets the label first, then shows EJ_InfoMsg1 in green when the signatures match, or
        /// EJ_InfoMsg2 in red when they do not.
        /// </summary>
        private void ShowResultMessage(bool isValid)
        {
            ClearResultMessage();

            if (isValid)
            {
                labelCheckResult.ForeColor = Color.Green;
                labelCheckResult.Text = Re6Cache.Current.GetTextElement("EJ_InfoMsg1");
            }
            else
            {
                labelCheckResult.ForeColor = Color.Red;
                labelCheckResult.Text = Re6Cache.Current.GetTextElement("EJ_InfoMsg2");
            }

        }
    }
}
