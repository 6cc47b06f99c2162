/*
 * Lists the parameter families and tables of DB as checkable rows, and reads the checked ones from
 * the printer. The rows are sorted by family code. On OK, the checked family codes, plus the
 * keyboard table if its box is ticked, choose items from DB, and DB's lists are cut down to just
 * those. A BackgroundWorker then loads them over the channel in CurrentComunicationType and
 * reports progress to the bar. On success the dialog closes with OK; on failure DB's full lists
 * are restored and an error is shown. DB, AllowedParMgr and the parameters for the chosen channel
 * must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalbeVex.SelvoMex.Comunication;
using TalbeVex.SelvoMex.Enums;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Parser;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class SelectParamToReadForm : BaseForm
    {
        public RxDatabase DB { get; set; }
        public AllowedParamsMgr AllowedParMgr { get; set; }
        public SerialPortParams Rs232Params { get; set; }
        public EthernetPortParams EthParams { get; set; }
        public MqttParams MqttParams { get; set; }
        public ComunicationTypeEnum CurrentComunicationType { get; set; }

        /// <summary>
        /// Holds the family codes of the checked rows, in grid order, and is rebuilt on every read.
        /// The bool cast needs every checkbox cell to hold a bool, which FillParamList ensures by
        /// adding each row with false.
        /// </summary>
        private int[] ItemSelected
        {
            get
            {
                List<int> result = new List<int>();
                for (int i = 0; i < dataGridViewParamList.Rows.Count; i++)
                {
                    if ((bool)dataGridViewParamList.Rows[i].Cells[ColumnParamToSave.Index].Value == true)
                    {
                        result.Add((int)dataGridViewParamList.Rows[i].Cells[ColumnParamCode.Index].Value);
                    }
                }
                return result.ToArray();
            }
        }

        public SelectParamToReadForm()
        {
            InitializeComponent();

            // The list is filled on Load rather than in the constructor because DB and
            // AllowedParMgr are assigned after construction; a null DB throws here.
            Load += (snd, ea) =>
            {
                FillParamList(DB.SingleParams, DB.Tables);
            };
        }

        /// <summary>
        /// A null list is treated as empty. Admin-level items are dropped unless the bypass is on,
        /// then the allowed-item filters run, and only Normal parameters are kept.
        /// </summary>
        private void FillParamList(List<PrinterParamBase> parameters, List<RxTable> tables)
        {
            if (parameters == null) { parameters = new List<PrinterParamBase>(); }
            if (tables == null) { tables = new List<RxTable>(); }

            if (!GlobalConst.SuperUserBypass)
            {
                parameters = parameters.Where(p => p.AdminLevel == false).ToList();
                tables = tables.Where(t => t.AdminLevel == false).ToList();
            }

            parameters = AllowedParMgr.GetAllowedParametersFromGlob(parameters);
            tables = AllowedParMgr.GetAllowedTablesFromGlob(tables);
            
            parameters = parameters.Where(p => p.GroupType == ParamTypeEnum.Normal).ToList();
            // Makes one row per family code, taking the description from the family's first
            // parameter. Tables are not grouped, so two tables with the same code, or a table
            // sharing a code with a parameter family, give duplicate codes in the grid.
            var parGroup = parameters.GroupBy(p => p.FamilyCode).Select(grp => new
            {
                Key = grp.Key,
                Description = grp.FirstOrDefault().FamilyDescription,
                Parameters = grp.ToList()
            }).ToArray();


            DataTable dt = new DataTable();
            dt.Columns.Add("Key", typeof(int));
            dt.Columns.Add("Description", typeof(string));

            for (int i = 0; i < parGroup.Length; i++)
            {
                // int.Parse throws on a non-numeric family code. The Key column is typed int, so
                // sorting is numeric: codes "10" and "2" come out as 2, 10.
                dt.Rows.Add(int.Parse(parGroup[i].Key), parGroup[i].Description);
            }

            for (int i = 0; i < tables.Count; i++)
            {
                dt.Rows.Add(int.Parse(tables[i].FamilyCode), tables[i].FamilyDescription);
            }

            // Sets the sort on dt's DefaultView and returns a new sorted copy, leaving dt's own
            // row order unchanged.
            DataTable dtSorted = ResortDataTable(dt, "Key", "ASC");

            for (int i = 0; i < dtSorted.Rows.Count; i++)
            {
                dataGridViewParamList.Rows.Add(dtSorted.Rows[i]["Key"], dtSorted.Rows[i]["Description"], false);
            }
        }

        private DataTable ResortDataTable(DataTable dt, string colName, string direction)
        {
            dt.DefaultView.Sort = colName + " " + direction;
            return dt.DefaultView.ToTable();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            bool loadKeyboardConfiguration = checkBoxKeyboardTable.Checked;

            // Goes on if any row is checked or the keyboard box is ticked; with neither, the
            // dialog just closes with OK and nothing is read.
            if (ItemSelected.Length > 0 | loadKeyboardConfiguration)
            {

                List<PrinterParamBase> parameters = new List<PrinterParamBase>();
                List<RxTable> tables = new List<RxTable>();

                // Distinct removes the duplicate codes that FillParamList can produce.
                int[] selectedCodes = ItemSelected.Distinct().ToArray();
                for (int i = 0; i < selectedCodes.Length; i++)
                {
                    // Matches on family code across all of DB's parameters and tables, so items of
                    // a checked family that the grid filters hid, such as non-Normal parameters,
                    // are included as well.
                    parameters.AddRange(DB.SingleParams.Where(p => int.Parse(p.FamilyCode) == selectedCodes[i]).ToList());
                    tables.AddRange(DB.Tables.Where(t => int.Parse(t.FamilyCode) == selectedCodes[i]).ToList());
                }

                if (loadKeyboardConfiguration)
                {
                    tables.Add(DB.KeyboardTable);
                }

                // DB's lists are replaced in place with only the selected items, so the read below
                // fetches just those; the full lists are put back if the read fails.
                List<PrinterParamBase> allParams = new List<PrinterParamBase>(DB.SingleParams);
                List<RxTable> allTables = new List<RxTable>(DB.Tables);
                DB.SingleParams.Clear();
                DB.Tables.Clear();

                DB.SingleParams.AddRange(parameters);
                DB.Tables.AddRange(tables);

                WaitOperation wo = new WaitOperation();
                // tempDb is passed by ref, so the parser may replace it; DB takes that value only
                // on success.
                RxDatabase tempDb = DB;
                var backgroundWorker = new BackgroundWorker()
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };

                // Runs on the UI thread. The bar's Maximum is 200, so reported values must lie
                // between 0 and 200.
                backgroundWorker.ProgressChanged += (snd, ea) =>
                {
                    progressBar.Value = ea.ProgressPercentage;
                };

                // Runs on a worker thread. An exception is shown through Invoke and leaves
                // ea.Result null, as does MQTT with null MqttParams, so the completed handler then
                // takes its failure path as well.
                backgroundWorker.DoWork += (snd, ea) =>
                {
                    try
                    {
                        switch (CurrentComunicationType)
                        {
                            case ComunicationTypeEnum.RS232: ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseDetailFromPrinter(ref tempDb, ComunicationTypeEnum.RS232, ref backgroundWorker, new object[] { Rs232Params.BaudRate, Rs232Params.DataBits, Rs232Params.HandshakeProp, Rs232Params.Parity, Rs232Params.PortName, Rs232Params.StopBits, Rs232Params.Dtr, Rs232Params.Rts }); break;
                            case ComunicationTypeEnum.Ethernet: ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseDetailFromPrinter(ref tempDb, ComunicationTypeEnum.Ethernet, ref backgroundWorker, new object[] { EthParams.Address, EthParams.Port }); break;
                            case ComunicationTypeEnum.USB: throw new NotImplementedException("USB Comunication NOT Implemented");
                            case ComunicationTypeEnum.MQTT: if (MqttParams != null) ea.Result = FwProtocolToRxDatabaseParser.LoadRxDatabaseDetailFromPrinter(ref tempDb, ComunicationTypeEnum.MQTT, ref backgroundWorker, new object[] { MqttParams.BrokerURL, MqttParams.UserMqtt, MqttParams.PassMqtt }); break;
                            default: throw new NotImplementedException("Comunication Type NOT Selected");
                        }
                    }
                    catch (Exception exc)
                    {
                        ClearProgress();
                        this.Invoke((MethodInvoker)delegate ()
                        {
                            MessageBox.Show(this, exc.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        });
                    }
                };

                // Runs on the UI thread. A null or not-OK result restores the full lists saved
                // before the read and reports res.Message, or "Generic Error" when there is no
                // result.
                backgroundWorker.RunWorkerCompleted += (snd, ea) =>
                {
                    OperationResult res = ea.Result as OperationResult;
                    wo.CloseDialog();
                    ClearProgress();

                    if (res != null && res.OperationIsOK)
                    {
                        DB = tempDb;
                        base.DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        wo.DisposeDialog();
                        DB.SingleParams.Clear();
                        DB.SingleParams.AddRange(allParams);
                        DB.Tables.Clear();
                        DB.Tables.AddRange(allTables);
                        MessageBox.Show(this, res == null ? "Generic Error" : res.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Focus();
                };

                backgroundWorker.RunWorkerAsync();
                // The worker is started before the wait dialog is shown; that dialog is closed
                // only in the completed handler.
                wo.Show(this);
            }
            else
            {
                base.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void dataGridViewParamList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on any other cell of a data row toggles that row's checkbox. Clicks on the
            // checkbox column itself are left to the grid, and header clicks (RowIndex -1) are
            // ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex != ColumnParamToSave.Index)
            {
                this.dataGridViewParamList[ColumnParamToSave.Index, e.RowIndex].Value = !(bool)this.dataGridViewParamList[ColumnParamToSave.Index, e.RowIndex].Value;
            }
        }

        private void dataGridViewParamList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Called from the worker thread (in the DoWork catch) and from the UI thread, so the reset
        /// is sent through BeginInvoke when needed.
        /// </summary>
        private void ClearProgress()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    progressBar.Value = 0;
                });
            }
            else
            {
                progressBar.Value = 0;
            }
        }

        private void baseButtonSelectAllParams_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dataGridViewParamList.Rows.Count; i++)
            {
                this.dataGridViewParamList[ColumnParamToSave.Index, i].Value = true;
            }
        }

        private void baseButtonInvertSelectionParams_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dataGridViewParamList.Rows.Count; i++)
            {
                // Flips each row's checkbox; this relies on each cell holding a bool, as
                // FillParamList sets.
                this.dataGridViewParamList[ColumnParamToSave.Index, i].Value = !(bool)this.dataGridViewParamList[ColumnParamToSave.Index, i].Value;
            }
        }
    }
}
