/*
 * Shows a report in a read-only, fixed-width text box and lets the user save it as a text file.
 * The caller sets ReportText before the form loads, and the Load handler copies it into the box
 * once. Later changes to ReportText are not shown. Saving writes each displayed line to the chosen
 * file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    public class AdvancedReportViewerForm : BaseForm
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private BaseButton buttonClose;
        private RichTextBox richTextBoxReport;
        private BaseButton buttonSaveOnFile;

        /// <summary>
        /// Read only once, by the Load handler.
        /// </summary>
        public string ReportText { get; set; }

        public AdvancedReportViewerForm()
        {
            this.InitializeComponent();
            this.Load += AdvancedReportViewerForm_Load;
        }

        private void AdvancedReportViewerForm_Load(object sender, EventArgs e)
        {
            this.richTextBoxReport.Text = this.ReportText;
        }

        private void buttonSaveOnFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveReportDialog = new SaveFileDialog
            {
                Filter = "txt files (*.txt)|*.txt",
                RestoreDirectory = true
            };
            if (saveReportDialog.ShowDialog() == DialogResult.OK)
            {
                // Passing false overwrites an existing file instead of appending; Encoding.Unicode
                // writes UTF-16 little-endian with a byte-order mark.
                using (StreamWriter sw = new StreamWriter(saveReportDialog.FileName, false, System.Text.Encoding.Unicode))
                {
                    // WriteLine ends each line with the writer's default newline.
                    for (int i = 0; i < this.richTextBoxReport.Lines.Length; i++)
                    {
                        sw.WriteLine(this.richTextBoxReport.Lines[i]);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so this stays null and only the base
            // disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The report fills the stretching left cell, while the save and close buttons sit in a
        /// fixed 100-pixel right column. Making buttonClose the CancelButton lets Escape close the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedReportViewerForm));
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.buttonClose = new BaseButton();
            this.richTextBoxReport = new RichTextBox();
            this.buttonSaveOnFile = new BaseButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonClose, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.richTextBoxReport, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonSaveOnFile, 1, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new Size(634, 412);
            this.tableLayoutPanelMain.TabIndex = 0;
            this.buttonClose.Anchor = AnchorStyles.Top;
            this.buttonClose.BackColor = Color.White;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(537, 385);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(94, 23);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Close";
            this.buttonClose.Translatable = true;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.richTextBoxReport.Dock = DockStyle.Fill;
            this.richTextBoxReport.Font = new Font("Courier New", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.richTextBoxReport.Location = new Point(3, 3);
            this.richTextBoxReport.Name = "richTextBoxReport";
            this.richTextBoxReport.ReadOnly = true;
            this.richTextBoxReport.Size = new Size(528, 376);
            this.richTextBoxReport.TabIndex = 11;
            this.richTextBoxReport.Text = "";
            this.buttonSaveOnFile.Anchor = AnchorStyles.Bottom;
            this.buttonSaveOnFile.BackColor = Color.White;
            this.buttonSaveOnFile.Location = new Point(537, 356);
            this.buttonSaveOnFile.Name = "buttonSaveOnFile";
            this.buttonSaveOnFile.Size = new Size(94, 23);
            this.buttonSaveOnFile.TabIndex = 12;
            this.buttonSaveOnFile.Text = "Save on File";
            this.buttonSaveOnFile.Translatable = true;
            this.buttonSaveOnFile.UseVisualStyleBackColor = false;
            this.buttonSaveOnFile.Click += this.buttonSaveOnFile_Click;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(634, 412);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedReportViewerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Viewer";
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
