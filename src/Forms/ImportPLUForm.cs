/*
 * Moves PLU rows between PLUTable and pipe-separated text files. On load, the preview grid gets
 * one read-only column per PLUTable column. Opening a file reads its rows, numbers them after the
 * largest numeric PLU already in the table, and shows them in the grid. Import Data then offers
 * each grid row to PLUTable.AddRow and removes the accepted rows from the grid. Export writes each
 * table row without its first column, which is the column that import regenerates. Two helpers
 * turn an Excel sheet into a quoted, comma-separated file through OLE DB.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Csv;
using TalbeVex.SelvoMex.Log;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class ImportPLUForm : BaseForm
    {
        /// <summary>
        /// Must be set before the form loads; the grid columns and both import and export read it.
        /// </summary>
        public RxTable PLUTable { get; set; }

        public ImportPLUForm()
        {
            InitializeComponent();

            Load += (snd, ea) =>
                        {
                            // Without a table the grid gets no columns; opening a file then fails
                            // when PLUTable is read, and the outer catch reports it.
                            if (PLUTable == null) return;

                            for (int i = 0; i < PLUTable.Columns.Count; i++)
                            {
                                var textBoxColumn = new DataGridViewTextBoxColumn();
                                // Rows are added to the grid by position, not bound by name, so
                                // grid column order follows PLUTable's column order.
                                textBoxColumn.DataPropertyName = PLUTable.Columns[i].ColumnName;
                                textBoxColumn.HeaderText = PLUTable.Columns[i].ColumnName;
                                textBoxColumn.Name = string.Format("Column_{0}", PLUTable.Columns[i].ColumnName);
                                textBoxColumn.ReadOnly = true;
                                textBoxColumn.Visible = true;
                                dataGridViewCsvData.Columns.Add(textBoxColumn);
                            }
                        };            
        }

        private void buttonOpenSourceFile_Click(object sender, EventArgs e)
        {
            ImportCsvData();
        }

        private void ImportCsvData()
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = Multilang.Re6Cache.Current.GetTextElement("FileDialogCsvFilter");
            dialog.Title = Multilang.Re6Cache.Current.GetTextElement("FileDialogCsvTitle");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var csvData = new System.Collections.Generic.List<CsvRow>();
                try
                {
                    using (var csvReader = new CsvFileReader(dialog.FileName))
                    {
                        // ReadRow fills the row it is given, so a new CsvRow is made after each
                        // add; reusing one object would leave every list entry pointing at the
                        // same row.
                        var csvRow = new CsvRow();
                        while (csvReader.ReadRow(csvRow, '|'))
                        {
                            csvData.Add(csvRow);
                            csvRow = new CsvRow();
                        }
                    }

                    // Finds the highest PLU number in the table's first column. TryParse leaves 0
                    // for text that is not a number, so such rows do not raise the maximum.
                    // Example: existing values 3, 7 and "abc" give 7, and three file rows get 8, 9
                    // and 10.
                    int maxIndex = 0;
                    foreach (DataRow dataRow in PLUTable.Table.Rows)
                    {
                        int plu;
                        int.TryParse(dataRow.Field<string>(0), out plu);
                        maxIndex = Math.Max(maxIndex, plu);
                    }

                    // Clears the previous preview, so opening a second file replaces its rows
                    // instead of adding to them.
                    dataGridViewCsvData.Rows.Clear();
                    for (int i = 0; i < csvData.Count; i++)
                    {
                        var rowData = new System.Collections.Generic.List<string>();
                        // The generated number fills the first column and the file's fields fill
                        // the rest. This matches export, which leaves out column 0.
                        rowData.Add((maxIndex + i + 1).ToString());
                        rowData.AddRange(csvData[i].ToArray());
                        // A row the grid rejects is logged and skipped, and the rest of the file
                        // still loads.
                        try
                        {
                            dataGridViewCsvData.Rows.Add(rowData.ToArray());
                        }
                        catch (Exception exc)
                        {
                            AppLog.LogMessageOnFile(exc);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures reading the file or the table are logged and shown. The grid is
                    // only cleared after reading succeeds.
                    AppLog.LogMessageOnFile(e);
                    MessageBox.Show(this, e.Message, Multilang.Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void ExportCsvData()
        {
            var dialog = new SaveFileDialog();
            dialog.Filter = Multilang.Re6Cache.Current.GetTextElement("FileDialogCsvFilter");
            dialog.Title = Multilang.Re6Cache.Current.GetTextElement("FileDialogCsvTitle");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var csvWriter = new CsvFileWriter(dialog.FileName))
                    {
                        // Writes every table row from column 1 onward with '|' between fields.
                        // Formatting with "{0}" turns a null cell into an empty field.
                        for (int i = 0; i < PLUTable.Rows.Count; i++)
                        {
                            var row = new CsvRow();
                            for (int j = 1; j < PLUTable.Columns.Count; j++)
                            {
                                row.Add(string.Format("{0}", PLUTable.Rows[i][j]));
                            }
                            csvWriter.WriteRow(row, '|');
                        }
                    }

                    // Shown only after the writer has been disposed at the end of the using block.
                    MessageBox.Show(this, Multilang.Re6Cache.Current.GetTextElement("InfoMsg3"), Multilang.Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception e)
                {
                    AppLog.LogMessageOnFile(e);
                    MessageBox.Show(this, e.Message, Multilang.Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void buttonImportData_Click(object sender, EventArgs e)
        {
            // Warns with ErrorMsg7 and does nothing when there is nothing to import.
            if (dataGridViewCsvData.Rows.Count <= 0)
            {
                MessageBox.Show(this, Multilang.Re6Cache.Current.GetTextElement("ErrorMsg7"), Multilang.Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Collects the first-cell value of each row that AddRow accepted. Rows are removed
            // only after this loop, so the row indices used here stay valid while it runs.
            var insertedRoxIndexes = new System.Collections.Generic.List<object>();
            for (int i = 0; i < dataGridViewCsvData.RowCount; i++)
            {
                var values = new System.Collections.Generic.List<object>();
                for (int j = 0; j < dataGridViewCsvData.Rows[i].Cells.Count; j++)
                {
                    values.Add(dataGridViewCsvData.Rows[i].Cells[j].Value);
                }
                if (PLUTable.AddRow(values.ToArray()).OperationIsOK)
                {
                    insertedRoxIndexes.Add(values[0]);
                }
            }

            for (int i = 0; i < insertedRoxIndexes.Count; i++)
            {
                // == on object compares references; the match works through the same object that
                // was read from the row's first cell in the loop above.
                var removedRows = dataGridViewCsvData.Rows.Cast<DataGridViewRow>().Where(obj => obj.Cells[0].Value == insertedRoxIndexes[i]).ToArray();
                if (removedRows != null)
                {
                    for (int j = 0; j < removedRows.Length; j++)
                    {
                        dataGridViewCsvData.Rows.Remove(removedRows[j]);
                    }
                }
            }

            // Rows the table rejected stay in the grid, so the user can see them and try again.
            MessageBox.Show(this, Multilang.Re6Cache.Current.GetTextElement("InfoMsg3"), Multilang.Re6Cache.Current.GetTextElement("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonSaveOnFile_Click(object sender, EventArgs e)
        {
            ExportCsvData();
        }

        /// <summary>
        /// The Excel file must exist and the output file must not exist. worksheetNumber counts
        /// from 1, so 2 reads the second entry of the schema table.
        /// </summary>
        private void CovertExcelToCsv(string excelFilePath, string csvOutputFile, int worksheetNumber = 1)
        {
            if (!File.Exists(excelFilePath)) throw new FileNotFoundException(excelFilePath);
            if (File.Exists(csvOutputFile))
                throw new ArgumentException("File exists: " + csvOutputFile);

            // HDR=NO keeps the first sheet row as data. IMEX=1 makes the Jet provider read
            // mixed-type columns as text.
            var cnnStr = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\"", excelFilePath);
            var cnn = new OleDbConnection(cnnStr);
            var dt = new DataTable();

            try
            {
                cnn.Open();
                var schemaTable = cnn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (schemaTable.Rows.Count < worksheetNumber)
                    throw new ArgumentException("The worksheet number provided cannot be found in the spreadsheet");

                // Sheet names can come back wrapped in single quotes, and these are removed before
                // the name is put in brackets.
                var worksheet = schemaTable.Rows[worksheetNumber - 1]["table_name"].ToString().Replace("'", "");

                var sql = String.Format("select * from [{0}]", worksheet);
                var da = new OleDbDataAdapter(sql, cnn);
                da.Fill(dt);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Clean up.
                cnn.Close();
            }

            // The connection is already closed here; the rows were copied into dt first. Each
            // field is quoted and inner quotes are doubled, so He said "hi" becomes "He said
            // ""hi""".
            using (var writer = new StreamWriter(csvOutputFile))
            {
                foreach (DataRow row in dt.Rows)
                {
                    var firstCol = true;
                    foreach (DataColumn column in dt.Columns)
                    {
                        if (!firstCol)
                            writer.Write(",");
                        else
                            firstCol = false;
                        var data = row[column.ColumnName].ToString().Replace("\"", "\"\"");
                        writer.Write(String.Format("\"{0}\"", data));
                    }
                    writer.WriteLine();
                }
            }
        }

        private void ConvertExcelToCSV(string sourceFile, string worksheetName, string targetFile)
        {
            // HDR=Yes makes the first sheet row the column names, so that row is not written to
            // the target file.
            string excelConnectionString2003 = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sourceFile + ";Extended Properties=" + '"' + "Excel 8.0;HDR=Yes;IMEX=1" + '"';
            string excelConnectionString2010 = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sourceFile + ";Extended Properties=" + '"' + "Excel 12.0;" + '"';

            OleDbConnection excelConnection = null;
            StreamWriter csvFile = null;
            OleDbCommand excelCommand = null;
            OleDbDataAdapter excelDataAdapter = null;
            try
            {
                excelConnection = new OleDbConnection(excelConnectionString2003);
                excelConnection.Open();
                // A null name becomes empty, ']' is doubled to escape it inside the brackets, and
                // '$' is appended, so "Sheet1" becomes [Sheet1$].
                excelCommand = new OleDbCommand("SELECT * FROM [" + (worksheetName ?? "").Replace("]", "]]") + "$]", excelConnection);
                excelCommand.CommandType = CommandType.Text;
                csvFile = new StreamWriter(targetFile);

                excelDataAdapter = new OleDbDataAdapter(excelCommand);
                DataTable dataFromExcel = new DataTable();
                excelDataAdapter.Fill(dataFromExcel);

                for (int excelRows = 0; excelRows < dataFromExcel.Rows.Count; excelRows++)
                {
                    string validExcelRow = "";
                    for (int excelCols = 0; excelCols < dataFromExcel.Columns.Count; excelCols++)
                    {
                        // Every field is quoted and followed by a comma, including the last one.
                        // For example, cells a and b give "a","b",
                        validExcelRow = validExcelRow + '"' + dataFromExcel.Rows[excelRows][excelCols].ToString().Replace("\"", "\"\"") + "\"" + ",";
                    }
                    csvFile.WriteLine(validExcelRow);
                }
                Console.WriteLine();
                Console.WriteLine("Done! Your " + sourceFile + " has been converted into " + targetFile + ".");
                Console.WriteLine();
            }
            catch (Exception excelException)
            {
                // The partial target file is closed and deleted before the error is rethrown.
                // csvFile is set to null so the finally block does not close it again.
                AppLog.LogMessageOnFile(excelException);
                if (csvFile != null)
                {
                    csvFile.Dispose();
                    csvFile = null;
                    File.Delete(targetFile);
                }
                throw;
            }
            finally
            {
                // Closes the connection only if it was opened, then disposes everything that was
                // created, whichever step failed.
                if (excelConnection != null)
                {
                    if (excelConnection.State == ConnectionState.Open)
                    {
                        excelConnection.Close();
                    }
                    excelConnection.Dispose();
                }
                if (excelCommand != null) excelCommand.Dispose();
                if (excelDataAdapter != null) excelDataAdapter.Dispose();
                if (csvFile != null)
                {
                    csvFile.Close();
                    csvFile.Dispose();
                }
            }
        }
    }
}
