/*
 * Loads the enabled protocol commands from an XML file, sorts them by position and binds them in
 * order to the buttons of the command panel, hiding the buttons left over. On Load it also
 * stretches the window to the primary screen's working-area height, fills the operator password
 * box with a text element, and binds the parameter and registration combo boxes to small
 * DataTables that pair int values with localized descriptions. Callers assign the communication
 * type and parameters through properties whose getters are private, and the ENQ button reads them
 * on a BackgroundWorker while a wait dialog is up. protocolCommandList is filled by
 * InitCommandList and read by InitButtonList, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TalbeVex.SelvoMex.CustomRU;
using TalbeVex.SelvoMex.Multilang;
using TalbeVex.SelvoMex.Enums;

namespace TalbeVex.SelvoMex.Forms
{
    public partial class CustomRUTestForm : BaseForm
    {
        /// <summary>
        /// Chosen by the caller through ComunicationType; read on the worker thread in
        /// buttonSendEnq_Click to pick the transport branch.
        /// </summary>
        ComunicationTypeEnum _comunicationType;
        /// <summary>
        /// Passed as is to CustomRUProtocolParser.SendProtocolENQ; stays null until the caller
        /// assigns ComunicationParams.
        /// </summary>
        object[] _comunicationParams = null;
        CustomRUCommand _selectedCommand = null;
        /// <summary>
        /// Null until InitCommandList runs, and InitButtonList dereferences it. After a normal load
        /// it holds only the enabled commands, in ascending Position.
        /// </summary>
        List<CustomRUCommand> protocolCommandList = null;
        List<CustomRURequestMessage> macroCommandList = new List<CustomRURequestMessage>();
        string _macroFileFullName = null;
        bool recMacroIsActive = false;
        /// <summary>
        /// Pixel height of one command row. InitButtonList adds 6 to the total, so 4 commands give
        /// a panel 4 * 30 + 6 = 126 pixels high.
        /// </summary>
        private const int ROW_HEIGHT = 30;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private BaseButton buttonClose;
        private TextBox textBoxLog;
        private Panel panelCommand;
        private TableLayoutPanel tableLayoutPanelCommand;
        private BaseButton buttonCommand1;
        private BaseButton buttonCommand2;
        private BaseButton buttonCommand3;
        private BaseButton buttonCommand4;
        private BaseButton buttonCommand5;
        private BaseButton buttonCommand6;
        private BaseButton buttonCommand7;
        private BaseButton buttonCommand8;
        private BaseButton buttonCommand9;
        private BaseButton buttonCommand10;
        private BaseButton buttonSendEnq;
        private BaseButton buttonSendCommand;
        private Panel panelParam;
        private TableLayoutPanel tableLayoutPanelParam;
        private BaseLabel labelParam2;
        private BaseLabel labelParam3;
        private BaseLabel labelParam5;
        private BaseLabel labelParam6;
        private BaseLabel labelParam7;
        private BaseLabel labelParam8;
        private BaseLabel labelParam10;
        private BaseLabel labelParam11;
        private BaseLabel labelParam12;
        private TextBox textBoxParam1;
        private TextBox textBoxParam2;
        private TextBox textBoxParam5;
        private TextBox textBoxParam6;
        private TextBox textBoxParam7;
        private TextBox textBoxParam8;
        private TextBox textBoxParam10;
        private BaseLabel labelOperatorPassword;
        private TextBox textBoxOperatorPassword;
        private TableLayoutPanel tableLayoutPanelSelectedCommand;
        private BaseLabel labelSelectedCommand;
        private TextBox textBoxSelectedCommand;
        private BaseButton buttonCommand11;
        private BaseButton buttonCommand12;
        private BaseButton buttonCommand13;
        private BaseButton buttonCommand14;
        private BaseButton buttonCommand15;
        private BaseButton buttonCommand16;
        private BaseButton buttonCommand17;
        private BaseButton buttonCommand18;
        private BaseButton buttonCommand19;
        private BaseButton buttonCommand20;
        private BaseButton buttonCommand21;
        private BaseButton buttonCommand22;
        private BaseButton buttonCommand23;
        private BaseButton buttonCommand24;
        private BaseButton buttonCommand25;
        private BaseButton buttonCommand26;
        private BaseButton buttonCommand27;
        private BaseButton buttonCommand28;
        private BaseButton buttonCommand29;
        private BaseButton buttonCommand30;
        private ErrorProvider errorProvider;
        private BaseLabel labelParam13;
        private BaseLabel labelParam14;
        private BaseLabel labelParam15;
        private BaseLabel labelParam16;
        private NumericUpDown numericParam11;
        private BaseLabel labelParam1;
        private ComboBox comboBoxParam12;
        private ComboBox comboBoxParam13;
        private ComboBox comboBoxParam14;
        private ComboBox comboBoxParam15;
        private TextBox textBoxParam16;
        private NumericUpDown numericParam3;
        private BaseLabel labelParam4;
        private BaseComboBox comboBoxParam17;
        private BaseTextBox textBoxParam4;
        private TextBox textBoxResponse;
        private BaseButton buttonCommand31;
        private BaseLabel labelParam17;
        private TableLayoutPanel tableLayoutPanelRec;
        private TextBox textBoxMacro;
        private BaseButton buttonRecMacro;
        private BaseButton buttonStopMacro;
        private BaseButton buttonPlayMacro;
        private BaseButton buttonLoadMacro;
        private ToolTip toolTip;
        private TableLayoutPanel tableLayoutPanelRegistration;
        private BaseLabel labelRegistrationParam1;
        private BaseLabel labelRegistrationParam2;
        private BaseLabel labelRegistrationParam3;
        private BaseLabel labelRegistrationParam4;
        private BaseLabel labelRegistrationParam5;
        private BaseLabel labelRegistrationParam6;
        private BaseLabel labelRegistrationParam7;
        private BaseLabel labelRegistrationParam8;
        private ComboBox comboBoxRegistrationParam1;
        private ComboBox comboBoxRegistrationParam2;
        private TextBox textBoxRegistrationParam3;
        private TextBox textBoxRegistrationParam4;
        private TextBox textBoxRegistrationParam5;
        private TextBox textBoxRegistrationParam6;
        private TextBox textBoxRegistrationParam7;
        private TextBox textBoxRegistrationParam8;
        private BaseLabel labelRegistrationParam9;
        private BaseLabel labelRegistrationParam10;
        private BaseLabel labelRegistrationParam11;
        private BaseLabel labelRegistrationParam12;
        private BaseLabel labelRegistrationParam13;
        private BaseLabel labelRegistrationParam14;
        private BaseLabel labelRegistrationParam15;
        private TextBox textBoxRegistrationParam9;
        private CheckBox checkBoxRegistrationParam10;
        private CheckBox checkBoxRegistrationParam11;
        private CheckBox checkBoxRegistrationParam12;
        private CheckBox checkBoxRegistrationParam13;
        private CheckBox checkBoxRegistrationParam14;
        private CheckBox checkBoxRegistrationParam15;
        private BaseLabel labelRegistrationParam16;
        private BaseLabel labelRegistrationParam17;
        private BaseLabel labelRegistrationParam18;
        private BaseLabel labelRegistrationParam19;
        private BaseLabel labelRegistrationParam20;
        private BaseLabel labelRegistrationParam21;
        private BaseLabel labelRegistrationParam23;
        private TextBox textBoxRegistrationParam16;
        private CheckBox checkBoxRegistrationParam17;
        private CheckBox checkBoxRegistrationParam18;
        private CheckBox checkBoxRegistrationParam19;
        private CheckBox checkBoxRegistrationParam20;
        private CheckBox checkBoxRegistrationParam21;
        private CheckBox checkBoxRegistrationParam22;
        private TextBox _textBoxParam9;
        private BaseLabel _labelParam9;
        private BaseComboBox comboBoxParam18;
        private BaseLabel labelParam18;

        #region Properties

        /// <summary>
        /// The setter is public and the getter private, so outside code can choose the transport
        /// but only this form reads it back.
        /// </summary>
        public ComunicationTypeEnum ComunicationType
        {
            private get { return _comunicationType; }
            set { _comunicationType = value; }
        }

        /// <summary>
        /// Same pattern: the caller supplies the parameter array and only the form reads it,
        /// passing it to the protocol parser.
        /// </summary>
        public object[] ComunicationParams
        {
            private get { return _comunicationParams; }
            set { _comunicationParams = value; }
        }

        public String MacroFileFullName
        {
            get { return _macroFileFullName; }
            set { _macroFileFullName = value; }
        }

        /// <summary>
        /// Public setter with a private getter, like the other communication properties.
        /// </summary>
        public CustomRUCommand SelectedCommand
        {
            private get { return _selectedCommand; }
            set { _selectedCommand = value; }
        }

        #endregion Properties

        #region Constructor

        public CustomRUTestForm()
        {
            InitializeComponent();
            // The setup is attached to Load rather than done here, so it runs when the form is
            // first shown and the designer controls already exist.
            Load += CustomRUTestForm_Load;
        }

        #endregion Constructor

        #region Events

        private void CustomRUTestForm_Load(object sender, EventArgs e)
        {
            // Only the height and top edge change, so the form fills the working area vertically
            // and keeps its designed width and left position.
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Top = 0;
            textBoxOperatorPassword.Text = Re6Cache.Current.GetTextElement("SHT_Default_1");
            // Combos 12 to 15 get their initial selection only here. Combos 17 and 18 are selected
            // again after they are bound in InitParamsComboValues.
            ResetComboValues();
            // Must come before InitButtonList, which reads the list this call builds.
            InitCommandList();
            InitButtonList();
            InitParamsComboValues();
            InitRegistrationComboValues();
        }

        private void ResetComboValues()
        {
            comboBoxParam12.SelectedIndex = 0;
            comboBoxParam13.SelectedIndex = 0;
            comboBoxParam14.SelectedIndex = 0;
            comboBoxParam15.SelectedIndex = 0;
            comboBoxParam17.SelectedIndex = 0;
            comboBoxParam18.SelectedIndex = 0;
        }

        private void InitParamsComboValues()
        {
            DataTable documentTypeDataTable = new DataTable("ParamDocTypeDataTable");
            documentTypeDataTable.Columns.Add("Value", typeof(int));
            documentTypeDataTable.Columns.Add("Description", typeof(string));
            documentTypeDataTable.Rows.Add(0, Re6Cache.Current.GetTextElement("SHT_ParamDescr39"));
            documentTypeDataTable.Rows.Add(1, Re6Cache.Current.GetTextElement("SHT_ParamDescr40"));
            documentTypeDataTable.Rows.Add(2, Re6Cache.Current.GetTextElement("SHT_ParamDescr41"));
            documentTypeDataTable.Rows.Add(3, Re6Cache.Current.GetTextElement("SHT_ParamDescr42"));
            // ValueMember and DisplayMember are set before DataSource, so the binding uses the
            // right columns as soon as the table is attached. SelectedValue then yields the int
            // from Value.
            comboBoxParam17.ValueMember = "Value";
            comboBoxParam17.DisplayMember = "Description";
            comboBoxParam17.DataSource = documentTypeDataTable;
            comboBoxParam17.SelectedIndex = 0;

            DataTable taxCodeDataTable = new DataTable("ParamTaxCodeDataTable");
            taxCodeDataTable.Columns.Add("Value", typeof(int));
            taxCodeDataTable.Columns.Add("Description", typeof(string));
            taxCodeDataTable.Rows.Add(0, Re6Cache.Current.GetTextElement("SHT_ParamDescr43"));
            taxCodeDataTable.Rows.Add(1, Re6Cache.Current.GetTextElement("SHT_ParamDescr44"));
            taxCodeDataTable.Rows.Add(2, Re6Cache.Current.GetTextElement("SHT_ParamDescr45"));
            // From this row on the value differs from the row index. Picking the fourth item gives
            // SelectedValue 4, not 3, and the last item gives 32.
            taxCodeDataTable.Rows.Add(4, Re6Cache.Current.GetTextElement("SHT_ParamDescr46"));
            taxCodeDataTable.Rows.Add(8, Re6Cache.Current.GetTextElement("SHT_ParamDescr47"));
            taxCodeDataTable.Rows.Add(16, Re6Cache.Current.GetTextElement("SHT_ParamDescr48"));
            taxCodeDataTable.Rows.Add(32, Re6Cache.Current.GetTextElement("SHT_ParamDescr49"));
            comboBoxParam18.ValueMember = "Value";
            comboBoxParam18.DisplayMember = "Description";
            comboBoxParam18.DataSource = taxCodeDataTable;
            comboBoxParam18.SelectedIndex = 0;
        }

        private void InitRegistrationComboValues()
        {
            DataTable regTypeDataTable = new DataTable("RegTypeDataTable");
            regTypeDataTable.Columns.Add("Value", typeof(int));
            regTypeDataTable.Columns.Add("Description", typeof(string));
            regTypeDataTable.Rows.Add(0, Re6Cache.Current.GetTextElement("SHT_ParamDescr31"));
            regTypeDataTable.Rows.Add(1, Re6Cache.Current.GetTextElement("SHT_ParamDescr32"));
            regTypeDataTable.Rows.Add(2, Re6Cache.Current.GetTextElement("SHT_ParamDescr33"));
            comboBoxRegistrationParam1.ValueMember = "Value";
            comboBoxRegistrationParam1.DisplayMember = "Description";
            comboBoxRegistrationParam1.DataSource = regTypeDataTable;
            comboBoxRegistrationParam1.SelectedIndex = 0;

            DataTable regReasonDataTable = new DataTable("RegReasonDataTable");
            regReasonDataTable.Columns.Add("Value", typeof(int));
            regReasonDataTable.Columns.Add("Description", typeof(string));
            // The reason values start at 1, so the first item, at index 0, maps to SelectedValue
            // 1.
            regReasonDataTable.Rows.Add(1, Re6Cache.Current.GetTextElement("SHT_ParamDescr34"));
            regReasonDataTable.Rows.Add(2, Re6Cache.Current.GetTextElement("SHT_ParamDescr35"));
            regReasonDataTable.Rows.Add(3, Re6Cache.Current.GetTextElement("SHT_ParamDescr36"));
            comboBoxRegistrationParam2.ValueMember = "Value";
            comboBoxRegistrationParam2.DisplayMember = "Description";
            comboBoxRegistrationParam2.DataSource = regReasonDataTable;
            comboBoxRegistrationParam2.SelectedIndex = 0;
        }

        #endregion Events

        #region Private Methods

        private void InitCommandList()
        {
            // A new list on every call. If the file is missing it stays empty, and InitButtonList
            // then hides every command button and sizes the panel to 6 pixels.
            protocolCommandList = new List<CustomRUCommand>();

            // A relative name resolves against the process's current directory, not the executable
            // folder.
            if (File.Exists(CustomRUConst.XML_COMMAND_FILE_NAME))
            {
                // The load sits outside the try, so unreadable or malformed XML throws out of the
                // Load handler instead of reaching the message box below.
                XDocument xmlCommandFile = XDocument.Load(CustomRUConst.XML_COMMAND_FILE_NAME);
                try
                {
                    // This query is deferred, so it runs inside the foreach below. A command
                    // element without the name or description attribute, or without a position or
                    // enable child, makes FirstOrDefault or Attribute return null, and the
                    // resulting NullReferenceException is caught below.
                    var commands = from lvcmd in xmlCommandFile.Descendants(CustomRUConst.XML_TAG_COMMAND)
                                   select new
                                   {
                                       Name = lvcmd.Attribute(CustomRUConst.XML_PROP_NAME).Value,
                                       Description = lvcmd.Attribute(CustomRUConst.XML_PROP_DESCRIPTION).Value,
                                       Position = (lvcmd.Descendants(CustomRUConst.XML_TAG_POSITION).FirstOrDefault().Value.Equals(String.Empty)) ? "0" : lvcmd.Descendants(CustomRUConst.XML_TAG_POSITION).FirstOrDefault().Value,
                                       Enable = (lvcmd.Descendants(CustomRUConst.XML_TAG_ENABLE).FirstOrDefault().Value.Equals(String.Empty)) ? "false" : lvcmd.Descendants(CustomRUConst.XML_TAG_ENABLE).FirstOrDefault().Value
                                   };

                    // An empty position text becomes "0" and an empty enable text becomes "false",
                    // so such commands sort first or are skipped. Convert.ToInt32 and
                    // Convert.ToBoolean throw FormatException on other unparseable text, which the
                    // catch shows.
                    foreach (var commandInfo in commands)
                    {
                        CustomRUCommand protocolCommand = new CustomRUCommand()
                        {
                            Command = CustomRUCommand.ParseCommand(commandInfo.Name),
                            Description = commandInfo.Description,
                            Enabled = Convert.ToBoolean(commandInfo.Enable),
                            Position = Convert.ToInt32(commandInfo.Position)
                        };
                        // Disabled commands are dropped here, so the button indices count only
                        // enabled commands.
                        if (protocolCommand.Enabled)
                        {
                            protocolCommandList.Add(protocolCommand);
                        }
                    }
                    // OrderBy is stable, so commands with equal positions keep their file order.
                    // If the loop throws part way, this line is skipped and the list keeps the
                    // commands added so far, in file order.
                    protocolCommandList = protocolCommandList.OrderBy(x => x.Position).ToList();
                }
                catch (Exception ex)
                {
                    // Shows the error and carries on. The form still opens, with whatever commands
                    // were collected.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void InitButtonList()
        {
            // Control index i is paired with command index i. A non-Button control in the panel
            // still uses up an index, so the command at that index gets no button.
            for (int i = 0; i < tableLayoutPanelCommand.Controls.Count; i++)
            {
                Button button = tableLayoutPanelCommand.Controls[i] as Button;
                if (button != null)
                {
                    // Buttons beyond the command count are cleared and hidden, so a stale Tag
                    // cannot send a command.
                    if (protocolCommandList.Count > i)
                    {
                        button.Tag = protocolCommandList[i];
                        button.Text = protocolCommandList[i].Description;
                        button.Visible = true;
                    }
                    else
                    {
                        button.Tag = null;
                        button.Text = string.Empty;
                        button.Visible = false;
                    }
                }
            }
            // Based on the command count, not the button count. For example, 3 commands give 3 *
            // 30 + 6 = 96 pixels.
            tableLayoutPanelCommand.Height = ROW_HEIGHT * protocolCommandList.Count + 6;
        }

        private void buttonSendEnq_Click(object sender, EventArgs e)
        {
            // Shown at the end of this method, after the worker has started. RunWorkerCompleted
            // closes and disposes it.
            WaitOperation waitOperation = new WaitOperation();

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.ProgressChanged += delegate (Object snd, ProgressChangedEventArgs ea)
            {
            };
            backgroundWorker.DoWork += delegate (Object snd, DoWorkEventArgs ea)
            {
                // Runs on the worker thread before the transport is chosen, so this entry is
                // written even when the chosen type is not supported.
                LogMessage(Re6Cache.Current.GetTextElement("SHT_Info1"));
                try
                {
                    // Only RS232 produces a result. The other branches throw, and the catch below
                    // handles them.
                    switch ( ComunicationType )
                    {
                        case ComunicationTypeEnum.RS232:
                            // Storing the result in ea.Result is how it reaches
                            // RunWorkerCompleted.
                            ea.Result = CustomRUProtocolParser.SendProtocolENQ(ComunicationTypeEnum.RS232, ComunicationParams);
                            break;
                        case ComunicationTypeEnum.Ethernet:
                            throw new NotImplementedException("Ethernet Comunication NOT Implemented");
                        case ComunicationTypeEnum.USB:
                            throw new NotImplementedException("USB Comunication NOT Implemented");
                        default:
                            throw new NotImplementedException("Comunication Type NOT Selected");
                    }
                }
                catch (Exception ex)
                {
                    // The worker cannot touch UI controls, so the dialog is marshalled to the UI
                    // thread. Invoke blocks the worker until the box is closed. The exception is
                    // consumed here, so ea.Result stays null and the completed handler then shows
                    // a second, generic error.
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(this, ex.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    });
                }
            };
            // With a WinForms synchronization context this handler runs on the UI thread, so it
            // can close the dialog and show message boxes directly.
            backgroundWorker.RunWorkerCompleted += delegate (Object snd, RunWorkerCompletedEventArgs ea)
            {
                // The as cast gives null both when no result was stored, as after a caught
                // exception, and when the result has another type. The else branch covers both
                // cases.
                OperationResult operationResult = ea.Result as OperationResult;
                // The wait dialog is closed before any message box, so the error is not hidden
                // behind it.
                waitOperation.CloseDialog();
                waitOperation.DisposeDialog();
                if (operationResult != null && operationResult.OperationIsOK)
                {
                    LogMessage(Re6Cache.Current.GetTextElement("SHT_Info2"));
                }
                else
                {
                    LogMessage(Re6Cache.Current.GetTextElement("SHT_Info3"));
                    // A null result falls back to the generic error text. Otherwise the parser's
                    // own message is shown.
                    MessageBox.Show(this, operationResult == null ? Re6Cache.Current.GetTextElement("E_GENERIC_ERROR") : operationResult.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Gives focus back to this form once the wait dialog has gone.
                Focus();
            };
            // The worker starts before the wait dialog is shown with this form as owner. The
            // completed handler is what closes it.
            backgroundWorker.RunWorkerAsync();
            waitOperation.Show(this);
        }

        #endregion Private Methods
    }
}
