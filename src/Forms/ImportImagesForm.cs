using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Model.Protocol;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;

namespace TalbeVex.SelvoMex.Forms
{
    /// <summary>
    /// Picks an image file and one of the printer's image slots, and sends the image there.
    /// </summary>
    public partial class ImportImagesForm : BaseForm
    {
        /// <summary>
        /// Set by the caller before showing the form; the upload passes them on unchanged.
        /// </summary>
        public BmpInfoData ImagesData { get; set; }
        public RxDatabase CurrentDb { get; set; }
        public ComunicationTypeEnum ComunicationType { private get; set; }
        public object[] ComunicationParams { private get; set; }

        private LocalBitmap image;

        public ImportImagesForm()
        {
            InitializeComponent();

            Load += ImportImagesForm_Load;
        }

        void ImportImagesForm_Load(object sender, EventArgs e)
        {
            // The printer's slots are numbered from 1 to the count it reports.
            numericUpDownImageNumber.Maximum = ImagesData.ImagesNumber;
        }

        private void buttonOpenImage_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "Image files (*.bmp;*.jpg;*.jpeg;*.png;*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    image = new LocalBitmap(dialog.FileName);
                    textBoxImageFile.Text = dialog.FileName;
                    // The preview shows a copy, so the worker never reads the bitmap being painted.
                    if (pictureBoxImage.Image != null)
                    {
                        pictureBoxImage.Image.Dispose();
                    }
                    pictureBoxImage.Image = new Bitmap(image.Bitmap);
                }
                catch (Exception ex)
                {
                    AppLog.LogMessageOnFile(ex);
                    MessageBox.Show(this, ex.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonSendImage_Click(object sender, EventArgs e)
        {
            int imageIndex = (int)numericUpDownImageNumber.Value;
            LocalBitmap toSend = image;
            var bw = new BackgroundWorker { WorkerReportsProgress = true };

            bw.ProgressChanged += (snd, ea) =>
            {
                progressBar.Value = ea.ProgressPercentage;
            };

            // SaveImageOnPrinter returns every failure as a result; it does not throw.
            bw.DoWork += (snd, ea) =>
            {
                ea.Result = ImageToFwProtocolParser.SaveImageOnPrinter(toSend, imageIndex, CurrentDb, ComunicationType, ref bw, ComunicationParams);
            };

            bw.RunWorkerCompleted += (snd, ea) =>
            {
                progressBar.Value = 0;
                tableLayoutPanelMain.Enabled = true;

                var opRes = ea.Error == null ? ea.Result as OperationResult : new OperationResult(false, ea.Error.Message);
                if (opRes != null && opRes.OperationIsOK)
                {
                    MessageBox.Show(this, Re6Cache.Current.GetTextElement("InfoMsg3"), Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, opRes == null ? "Generic Error" : opRes.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            // The controls, Close included, stay disabled until the upload ends.
            tableLayoutPanelMain.Enabled = false;
            progressBar.Value = 0;
            bw.RunWorkerAsync();
        }
    }
}
