/*
 * Main window partial class that loads a parameter database from an XML file on a background
 * thread and then shows or enables controls according to what that database supports: single
 * parameters, tables, PLU import, image import, fiscal reports and keyboard configuration. It also
 * chooses the communication channel (RS232, Ethernet or MQTT shown as "Web") from saved settings
 * and the channel combo box, and keeps the status bar labels for channel, user level, encoding and
 * source file up to date. CurrentRxDb and CurrentComunicationType are the shared state: most UI
 * refreshes read one of them, and assigning CurrentRxDb is what redraws the database-dependent
 * controls. The Load handler sets things up in a fixed order: allowed parameters, shortcuts,
 * templates, menus, channel, status labels, and the default database last. Function keys F1–F8 run
 * the shortcut command stored in each shortcut button's Tag, F11 synchronises with the printer and
 * F12 toggles the shortcut bar.
 */
namespace TalbeVex.SelvoMex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    using TalbeVex.SelvoMex.Comunication;
    using TalbeVex.SelvoMex.Enums;
    using TalbeVex.SelvoMex.Forms;
    using TalbeVex.SelvoMex.Log;
    using TalbeVex.SelvoMex.Model;
    using TalbeVex.SelvoMex.Multilang;
    using TalbeVex.SelvoMex.Parser;
    using TalbeVex.SelvoMex.PrinterCodePages;
    using TalbeVex.SelvoMex.Properties;

    public partial class MainForm : BaseForm
    {
        #region Variables
        /// <summary>
        /// Built from the default preset in the constructor. The Load handler rebuilds it from the
        /// saved preset when the saved channel is RS232. SetStatusLabelCommType reads its port
        /// name, data bits, parity and stop bits.
        /// </summary>
        public SerialPortParams rs232Params;
        /// <summary>
        /// Serial preset that rs232Params is built from. It starts as Default_1, and the Load
        /// handler's catch sets it back to Default_1 when reading saved settings fails.
        /// </summary>
        public SerialDefaultSettings rs232Settings = SerialDefaultSettings.Default_1;

        /// <summary>
        /// Created with the form, so the Ethernet status label can always read Address and Port.
        /// The Load handler overwrites Address only when the saved channel is Ethernet.
        /// </summary>
        public EthernetPortParams ethParams = new EthernetPortParams();

        /// <summary>
        /// Stays null unless the saved default channel is MQTT. SetStatusLabelCommType shows "No
        /// Device selected" while it is null.
        /// </summary>
        public MqttParams mqttParams;

        /// <summary>
        /// Set to RS232 in the constructor and later replaced by the saved setting and by every
        /// combo box change. SetStatusLabelCommType uses it to pick the label format.
        /// </summary>
        public ComunicationTypeEnum CurrentComunicationType { get; set; }

        /// <summary>
        /// Used as the shortcut bar row height (40). The keyboard row in
        /// tableLayoutPanelPrinterData uses it plus 5, which gives 45.
        /// </summary>
        private const int PARAM_ROW_HEIGHT = 40;

        private const string ALLOWED_PARAMS_FILE_NAME = "AllowedParams.xml";

        /// <summary>
        /// SetMainFormFace asks this object whether keyboard configuration is allowed. The Load
        /// handler calls InitAllowedParamsList before LoadDefaultDB, which is what leads to the
        /// first SetMainFormFace call.
        /// </summary>
        private AllowedParamsMgr AllowedParMgr = new AllowedParamsMgr();

        private List<TemplateDb> templatesList;

        /// <summary>
        /// Assigning the list also enables buttonLoadDefaultData, but only when the list is
        /// non-null and has at least one template. A null or empty list disables the button.
        /// </summary>
        public List<TemplateDb> TemplatesList
        {
            get
            {
                return templatesList;
            }

            set
            {
                templatesList = value;

                if (value != null && value.Count > 0)
                {
                    buttonLoadDefaultData.Enabled = true;
                }
                else
                {
                    buttonLoadDefaultData.Enabled = false;
                }
            }
        }

        private RxDatabase currentRxDb;

        /// <summary>
        /// The setter stores the field on the caller's thread straight away, then redraws the
        /// window. From a non-UI thread the redraw is queued with BeginInvoke and runs later, so
        /// for a short time the field and the visible controls can disagree.
        /// </summary>
        internal RxDatabase CurrentRxDb
        {
            get
            {
                return currentRxDb;
            }

            set
            {
                currentRxDb = value;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate ()
                   {
                       SetMainFormFace(value);
                   });
                }
                else
                {
                    SetMainFormFace(value);
                }
            }
        }

        /// <summary>
        /// Starts by disabling PLU import, image import and the fiscal report. With a null database
        /// nothing else changes, so those three items stay disabled and all other controls keep
        /// their current state. With a database, each feature flag switches its own controls back
        /// on.
        /// </summary>
        private void SetMainFormFace(RxDatabase value)
        {
            importPLUToolStripMenuItem.Enabled = false;
            importImagesToolStripMenuItem.Enabled = false;
            fiscalReportToolStripMenuItem.Enabled = false;
            if (value != null)
            {
                importImagesToolStripMenuItem.Enabled = value.LoadImagesSupported;
                fiscalReportToolStripMenuItem.Enabled = value.FMReportSupported;
                /*************************************
				 * Gestione Parametri singoli - INIZIO
				 *************************************/
                if (value.SingleParams != null)
                {
                    // The parameter panel appears only when the database has at least one single
                    // parameter. With zero parameters or a null list it is hidden.
                    panelParamList.Visible = value.SingleParams.Count > 0;
                }
                else
                {
                    panelParamList.Visible = false;
                }

                /*************************************
                 * Gestione Parametri singoli - FINE
                 *************************************/

                /*************************************
                 * Gestione Tabelle - INIZIO
                 *************************************/
                if (value.Tables != null)
                {
                    // The table list, detail grid and action buttons are shown only when at least
                    // one table exists. The keyboard button is made visible here, but the keyboard
                    // block below can hide it again.
                    listBoxTables.Visible = value.Tables.Count > 0;

                    dataGridViewTablesDetail.Visible = value.Tables.Count > 0;
                    tableLayoutPanelParamAction.Visible = value.Tables.Count > 0;

					buttonKeyboardConfig.Visible = true;
					// PLU import is enabled only when the database reports a PLU table index of 0
					// or more. With a null table list it stays disabled from the first lines of
					// the method.
					importPLUToolStripMenuItem.Enabled = value.PLUTableIndex > -1;
                }
                else
                {
                    // With no table list, the list box stays visible, but the detail grid, action
                    // buttons and keyboard button are hidden.
                    listBoxTables.Visible = true;
                    dataGridViewTablesDetail.Visible = false;
                    tableLayoutPanelParamAction.Visible = false;
					buttonKeyboardConfig.Visible = false;

				}
				/*************************************
                 * Gestione Tabelle - FINE
                 *************************************/

				/*************************************
				 * Gestione Tastiera - INIZIO
				 *************************************/
				if (AllowedParMgr.KeyboardAllowed() == false)
				{
					// The keyboard block checks four cases in order. If keyboard configuration is
					// not allowed, the row collapses. If a keyboard table exists and a keyboard is
					// present, the row is shown and the button is enabled conditionally. If there
					// is no keyboard table, the row collapses. Otherwise (table present, keyboard
					// absent) the row is shown with the button visible but disabled.
					tableLayoutPanelPrinterData.RowStyles[1].Height = 0;
					buttonKeyboardConfig.Enabled = false;
					buttonKeyboardConfig.Visible = false;
				}
				else if (value.KeyboardTable != null && value.IsKeyboardPresent)
				{
					// Example: with AdminLevel true and no super-user bypass this is false, so the
					// button stays disabled even when the keyboard table has rows. With AdminLevel
					// false any user qualifies.
					bool isAdminEnabled = GlobalConst.SuperUserBypass || (value.KeyboardTable.AdminLevel == false);

					// Both conditions must hold: a keyboard table with zero rows leaves the button
					// disabled even for an administrator.
					buttonKeyboardConfig.Enabled = value.KeyboardTable.Rows.Count > 0 && isAdminEnabled;
					buttonKeyboardConfig.Visible = true;
					tableLayoutPanelPrinterData.RowStyles[1].Height = PARAM_ROW_HEIGHT + 5;
				}
				else if (value.KeyboardTable == null)
				{
					tableLayoutPanelPrinterData.RowStyles[1].Height = 0;
					buttonKeyboardConfig.Enabled = false;
					buttonKeyboardConfig.Visible = false;
				}
				else
				{
					tableLayoutPanelPrinterData.RowStyles[1].Height = PARAM_ROW_HEIGHT + 5;
					buttonKeyboardConfig.Enabled = false;
					buttonKeyboardConfig.Visible = true;
				}
				/*************************************
				 * Gestione Tastiera - FINE
				 *************************************/

				toolStripStatusLabelEncodingType.Text = String.Format(Re6Cache.Current.GetTextElement("EncodingType"), CustomEncoding.EncodingType);
			}
		}

        #endregion

        #region Controls
        /// <summary>
        /// Designer container for components, followed by the control fields that
        /// InitializeComponent sets up.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private BaseButton buttonLoadDefaultData;
        private BaseButton buttonLoadDataFromFile;
        private BaseButton buttonLoadDataFromPrinter;
        private BaseButton buttonSaveDataOnFile;
        private System.Windows.Forms.Panel panelParamList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamList;
        /// <summary>
        /// buttonParam_0 to buttonParam_19, together with buttonParam_20 to buttonParam_49 declared
        /// further down, give fifty numbered parameter buttons. FillParamButtonList receives the
        /// loaded SingleParams once a database opens.
        /// </summary>
        private System.Windows.Forms.Button buttonParam_0;
        private System.Windows.Forms.Button buttonParam_1;
        private System.Windows.Forms.Button buttonParam_2;
        private System.Windows.Forms.Button buttonParam_3;
        private System.Windows.Forms.Button buttonParam_4;
        private System.Windows.Forms.Button buttonParam_5;
        private System.Windows.Forms.Button buttonParam_6;
        private System.Windows.Forms.Button buttonParam_7;
        private System.Windows.Forms.Button buttonParam_8;
        private System.Windows.Forms.Button buttonParam_9;
        private System.Windows.Forms.Button buttonParam_10;
        private System.Windows.Forms.Button buttonParam_11;
        private System.Windows.Forms.Button buttonParam_12;
        private System.Windows.Forms.Button buttonParam_13;
        private System.Windows.Forms.Button buttonParam_14;
        private System.Windows.Forms.Button buttonParam_15;
        private System.Windows.Forms.Button buttonParam_16;
        private System.Windows.Forms.Button buttonParam_17;
        private System.Windows.Forms.Button buttonParam_18;
        private System.Windows.Forms.Button buttonParam_19;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParamAction;
        private BaseButton buttonActionModify;
        private BaseButton buttonActionInsert;
        private BaseButton buttonActionDelete;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comunicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serialPortSettingsToolStripMenuItem;
        /// <summary>
        /// Its items are read back as RxTable, and each selection change passes the selected table
        /// to ChangeSelectedTableView.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxTables;
        private System.Windows.Forms.ListBox listBoxTablesDetail;
        /// <summary>
        /// Set in the constructor to create no columns automatically, to format cells through a
        /// custom formatter, and to log data errors.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewTablesDetail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInfo;
        private BaseLabel labelConfigVersion;
        private System.Windows.Forms.TextBox textBoxConfigVersion;
        private BaseLabel labelFirmwareReleaseDate;
        private System.Windows.Forms.TextBox textBoxFirmwareReleaseDate;
        private BaseLabel labelPrinterModel;
        private System.Windows.Forms.TextBox textBoxPrinterModel;
        private BaseLabel labelFirmwareVersion;
        private System.Windows.Forms.TextBox textBoxFirmwareVersion;
        private BaseButton buttonActionClone;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private BaseLabel labelSerialNumber;
        private BaseMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem jkjkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button buttonParam_20;
        private System.Windows.Forms.Button buttonParam_21;
        private System.Windows.Forms.Button buttonParam_22;
        private System.Windows.Forms.Button buttonParam_23;
        private System.Windows.Forms.Button buttonParam_24;
        private System.Windows.Forms.Button buttonParam_25;
        private System.Windows.Forms.Button buttonParam_26;
        private System.Windows.Forms.Button buttonParam_27;
        private System.Windows.Forms.Button buttonParam_28;
        private System.Windows.Forms.Button buttonParam_29;
        private System.Windows.Forms.Button buttonParam_30;
        private System.Windows.Forms.Button buttonParam_31;
        private System.Windows.Forms.Button buttonParam_32;
        private System.Windows.Forms.Button buttonParam_33;
        private System.Windows.Forms.Button buttonParam_34;
        private System.Windows.Forms.Button buttonParam_35;
        private System.Windows.Forms.Button buttonParam_36;
        private System.Windows.Forms.Button buttonParam_37;
        private System.Windows.Forms.Button buttonParam_38;
        private System.Windows.Forms.Button buttonParam_39;
        private System.Windows.Forms.Button buttonParam_40;
        private System.Windows.Forms.Button buttonParam_41;
        private System.Windows.Forms.Button buttonParam_42;
        private System.Windows.Forms.Button buttonParam_43;
        private System.Windows.Forms.Button buttonParam_44;
        private System.Windows.Forms.Button buttonParam_45;
        private System.Windows.Forms.Button buttonParam_46;
        private System.Windows.Forms.Button buttonParam_47;
        private System.Windows.Forms.Button buttonParam_48;
        private System.Windows.Forms.Button buttonParam_49;
        private System.Windows.Forms.ToolStripMenuItem importPLUToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPrinterData;
        private BaseButton buttonKeyboardConfig;
        private System.Windows.Forms.ToolStripMenuItem ethernetPortSettingsToolStripMenuItem;
        /// <summary>
        /// Item index maps to channel: 0 is RS232, 1 is Ethernet, and 2 ("Web", MQTT) exists only
        /// when the MQTT settings menu is visible.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxChannel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCommType;
        private BaseButton buttonSaveDataOnPrinter;
        private System.Windows.Forms.ToolStripMenuItem importImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSourceFile;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeparator1;
        private BaseButton buttonActionDeleteAll;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem eJBrowserToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fiscalMemoryBrowserToolStripMenuItem1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelEncodingType;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeparator2;
        private System.Windows.Forms.ToolStripMenuItem adminLoginToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeparator3;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fiscalReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProtocolTools;
        private System.Windows.Forms.ToolStripMenuItem customRUTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedZeroingToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFuncionShortcut;
        /// <summary>
        /// Buttons 1 to 8 each hold a ShortcutTypeEnum command in Tag, read from the
        /// DefaultCommandF1 to F8 settings and run by the matching function key.
        /// </summary>
        private BaseButton buttonFuncionShortcut1;
        private BaseButton buttonFuncionShortcut2;
        private BaseButton buttonFuncionShortcut3;
        private BaseButton buttonFuncionShortcut4;
        private BaseButton buttonFuncionShortcut5;
        private BaseButton buttonFuncionShortcut6;
        private BaseButton buttonFuncionShortcut7;
        private BaseButton buttonFuncionShortcut8;
        /// <summary>
        /// KeyEvent never reads this button's Tag: F11 calls PrinterSyncronize directly.
        /// </summary>
        private BaseButton buttonFuncionShortcut11;
        private System.Windows.Forms.ToolStripMenuItem hideShowFuncionBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cUSTOMRUDebugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem eJBrowserToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem fiscalMemoryBrowserToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem customerTableConversionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mqttPortSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFiscalReport;
        private System.Windows.Forms.ToolStripMenuItem createCSVSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProgressInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeparator4;
        private System.Windows.Forms.ToolStripMenuItem adminCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminToolsToolStripMenuItem;
        #endregion

        #region Constructors
        public MainForm()
        {
            this.InitializeComponent();

            // KeyEvent (F12) and ShowHideFuncionButton later flip both of these settings together,
            // so the bar and its row stay in step.
            tableLayoutPanelFuncionShortcut.Visible = false;
            tableLayoutPanelMain.RowStyles[1].Height = 0; //nascondo la barra di shortcut delle funzioni

            // The serial parameters are built from the default preset here. The Load handler later
            // rebuilds them from the saved preset and port.
            rs232Params = new SerialPortParams(this.rs232Settings);

            // Default channel until the Load handler applies the combo box and saved settings.
            CurrentComunicationType = ComunicationTypeEnum.RS232;


            // Binding a data source adds no columns on its own, so the grid shows only columns
            // that are added explicitly.
            this.dataGridViewTablesDetail.AutoGenerateColumns = false;

            // When the cell style's format provider implements ICustomFormatter, the value is
            // formatted by that formatter using the style's Format string. Setting
            // FormattingApplied stops the grid from formatting the value again.
            this.dataGridViewTablesDetail.CellFormatting += (snd, ea) =>
            {
				if (ea.CellStyle.FormatProvider is ICustomFormatter)
                {
					ICustomFormatter icustFormat = ea.CellStyle.FormatProvider.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
					ea.Value = icustFormat.Format(ea.CellStyle.Format, ea.Value, ea.CellStyle.FormatProvider);
					ea.FormattingApplied = true;
				}
            };
            // Handling DataError keeps the grid from showing its default error dialog; the
            // exception is only written to the log file.
            this.dataGridViewTablesDetail.DataError += (snd, ea) =>
            {
                AppLog.LogMessageOnFile(ea.Exception);
            };

            // The order matters: allowed parameters and shortcut tags must exist before any
            // database is drawn or a key is pressed. The channel and settings must be loaded
            // before the status labels are written. The default database is opened last so
            // SetMainFormFace sees everything else in place.
            this.Load += (snd, ea) =>
            {
				InitAllowedParamsList();
				InitShortcutButtonList();

				this.TemplatesList = XMLToTemplateListParser.ReadTemplates();

                adminCommandToolStripMenuItem.Visible = GlobalConst.AdminCommandMenuVisible;
                mqttPortSettingsToolStripMenuItem.Visible = GlobalConst.MQTTPortSettingsVisible;

                // caricare qui i valori di default per la porta di comunicazione
                toolStripComboBoxChannel.Items.AddRange(new object[] { "RS232", "Ethernet" });

                // "Web" is appended only here, so index 2 exists only when MQTT settings are
                // visible.
                if (GlobalConst.MQTTPortSettingsVisible)
                {
                    toolStripComboBoxChannel.Items.AddRange(new object[] { "Web" });
                }

                // The handler is attached before SelectedIndex is set. The combo starts at -1, so
                // the assignment fires it, which sets the channel type and the settings menu
                // states.
                toolStripComboBoxChannel.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxChannel_SelectedIndexChanged);
                toolStripComboBoxChannel.SelectedIndex = GlobalConst.DefaultComType;

                try
                {
                    // The saved type is cast to int and used directly as the combo index, the same
                    // index-to-type mapping the combo handler applies in reverse. A missing or
                    // non-numeric value makes Int32.Parse throw, and the catch below runs.
                    this.CurrentComunicationType = (ComunicationTypeEnum)Int32.Parse(GlobalConst.ReadCustomAppSettings("DefaultComType"));
                    toolStripComboBoxChannel.SelectedIndex = (int)this.CurrentComunicationType;

                    switch (this.CurrentComunicationType)
                    {
                        case ComunicationTypeEnum.RS232:
                            // The port name is read into the current params first, then the object
                            // initializer copies it onto the params rebuilt from the saved preset.
                            this.rs232Params.PortName = GlobalConst.ReadCustomAppSettings("DefaultComPortName");
                            this.rs232Settings = (SerialDefaultSettings)Int32.Parse(GlobalConst.ReadCustomAppSettings("DefaultComPreconfig"));
                            this.rs232Params = new SerialPortParams(this.rs232Settings) { PortName = this.rs232Params.PortName };
                            break;

                        case ComunicationTypeEnum.Ethernet:
                            // The same DefaultComPortName key holds the IP address for Ethernet
                            // and the device ID for MQTT.
                            ethParams.Address = GlobalConst.ReadCustomAppSettings("DefaultComPortName");
                            break;

                        case ComunicationTypeEnum.MQTT:
                            mqttParams = new MqttParams { DeviceID = GlobalConst.ReadCustomAppSettings("DefaultComPortName") };
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the block ends here. Only the serial preset is reset; values
                    // assigned before the exception, such as the channel type, are kept.
                    this.rs232Settings = SerialDefaultSettings.Default_1;
                    AppLog.LogMessageOnFile(ex);
                }

				//per le terze lingue ogni volta lo considero in real-time
				toolStripStatusLabelEncodingType.Text = String.Format(Re6Cache.Current.GetTextElement("EncodingType"), CustomEncoding.EncodingType);


				// Each database menu needs both its configuration flag and the super-user bypass
				// to be visible.
				databaseToolStripMenuItem1.Visible = GlobalConst.DatabaseMenuItem1Visible && GlobalConst.SuperUserBypass;
                databaseToolStripMenuItem2.Visible = GlobalConst.DatabaseMenuItem2Visible && GlobalConst.SuperUserBypass;

                fiscalReportToolStripMenuItem.Visible = GlobalConst.FiscalReportMenuItemVisible;
                reportToolStripMenuItem.Visible = GlobalConst.FiscalReportMenuItemVisible;

                toolStripMenuItemFiscalReport.Visible = GlobalConst.CSVReportMenuItemVisible;

                // Runs after the channel settings are read, so the communication label shows the
                // loaded port or address.
                SetUserLabel();
                SetStatusLabelCommType();
                SetProtocolMenu();

                // A missing default file leaves the form without a database and keeps the controls
                // as the designer set them.
                LoadDefaultDB();
            };

            // Function keys are handled by KeyEvent when the form raises KeyUp.
            KeyUp += new KeyEventHandler(KeyEvent);
            // Settings are written back as the window closes, so the next Load can restore the
            // channel and port.
            FormClosing += this.MainForm_FormClosing;
        }

        #endregion

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The whole form is passed, so the saved values are taken from the form's current
            // state.
            GlobalConst.UpdateCustomAppSettings(this);
        }

        /// <summary>
        /// Opens the default database if it exists. The path is relative, so it is resolved against
        /// the current working directory.
        /// </summary>
        private void LoadDefaultDB()
        {
            string defaultFileName = ".\\Default\\default.xml";

            if (File.Exists(defaultFileName))
            {
                OpenDatabaseFile(defaultFileName);
            }
        }

        /// <summary>
        /// Parsing runs on a BackgroundWorker while a WaitOperation dialog is shown. The parsed
        /// database comes back through the captured tempDb local, and the OperationResult comes
        /// back as the worker result. The completion handler closes and disposes the dialog, then
        /// either installs the database or shows the error message.
        /// </summary>
        private void OpenDatabaseFile(string fileName)
        {
            WaitOperation wo = new WaitOperation();
            RxDatabase tempDb = null;

            BackgroundWorker bw = new BackgroundWorker();

            bw.DoWork += (snd, ea) =>
            {
                // The out argument writes into the captured local, which the completion handler
                // reads once the worker finishes.
                ea.Result = XMLToRxDatabaseParser.LoadRxDatabaseFromFile(out tempDb, fileName, false);
            };

            bw.RunWorkerCompleted += (snd, ea) =>
            {
                OperationResult res = ea.Result as OperationResult;

                wo.CloseDialog();

                if (res != null && res.OperationIsOK)
                {
                    // Assigning CurrentRxDb first redraws the database-dependent controls. The
                    // attribute panel, parameter buttons and table list are then filled from the
                    // same database.
                    this.CurrentRxDb = tempDb;

                    FillAttributesPanel(this.CurrentRxDb);

                    FillParamButtonList(this.CurrentRxDb.SingleParams);

                    FillTableListView(this.CurrentRxDb.Tables);

                    toolStripStatusLabelSourceFile.Text = String.Format(Re6Cache.Current.GetTextElement("SourceType"), fileName);

                    wo.DisposeDialog();
                }
                else
                {
                    // On failure CurrentRxDb is not touched, so the previously loaded database and
                    // its controls stay as they were.
                    wo.DisposeDialog();
                    MessageBox.Show(this, res.Message, Re6Cache.Current.GetTextElement("TitleError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Focus returns to the main form after the wait dialog closes, whether loading
                // succeeded or failed.
                this.Focus();
            };
            bw.RunWorkerAsync();

            wo.Show(this);
        }

        /// <summary>
        /// When the function bar is enabled, each of the eight settings keys is read, converted to
        /// an int and stored in the matching button's Tag as a ShortcutTypeEnum. Example: i = 3
        /// reads "DefaultCommandF3" into buttonFuncionShortcut3.Tag. When the bar is disabled, the
        /// tags are left untouched and only the menu item is hidden.
        /// </summary>
        private void InitShortcutButtonList()
        {
            if (GlobalConst.EnableFunctionBar == true)
            {
                hideShowFuncionBarToolStripMenuItem.Visible = true;

                for (int i = 1; i <= 8; i++)
                {
                    string appDefaultCommandFn = "";
                    switch (i)
                    {
                        case 1:
                            appDefaultCommandFn = "DefaultCommandF1";
                            break;
                        case 2:
                            appDefaultCommandFn = "DefaultCommandF2";
                            break;
                        case 3:
                            appDefaultCommandFn = "DefaultCommandF3";
                            break;
                        case 4:
                            appDefaultCommandFn = "DefaultCommandF4";
                            break;
                        case 5:
                            appDefaultCommandFn = "DefaultCommandF5";
                            break;
                        case 6:
                            appDefaultCommandFn = "DefaultCommandF6";
                            break;
                        case 7:
                            appDefaultCommandFn = "DefaultCommandF7";
                            break;
                        case 8:
                            appDefaultCommandFn = "DefaultCommandF8";
                            break;
                    }

                    ShortcutTypeEnum cmd = (ShortcutTypeEnum)(Convert.ToInt32(GlobalConst.ReadCustomAppSettings(appDefaultCommandFn)));
                    switch (i)
                    {
                        case 1:
                            buttonFuncionShortcut1.Tag = cmd;
                            break;
                        case 2:
                            buttonFuncionShortcut2.Tag = cmd;
                            break;
                        case 3:
                            buttonFuncionShortcut3.Tag = cmd;
                            break;
                        case 4:
                            buttonFuncionShortcut4.Tag = cmd;
                            break;
                        case 5:
                            buttonFuncionShortcut5.Tag = cmd;
                            break;
                        case 6:
                            buttonFuncionShortcut6.Tag = cmd;
                            break;
                        case 7:
                            buttonFuncionShortcut7.Tag = cmd;
                            break;
                        case 8:
                            buttonFuncionShortcut8.Tag = cmd;
                            break;
                    }
                }

            }
            else
            {
                hideShowFuncionBarToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// F1 to F8 pass the matching button's Tag to PerformShortcutFunctionsButton, even when the
        /// function bar is disabled and the tags were never set. F11 synchronises and F12 toggles
        /// the bar only if it is enabled; all other keys are ignored.
        /// </summary>
        private void KeyEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut1.Tag);
            }
            else if (e.KeyCode == Keys.F2)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut2.Tag);
            }
            else if (e.KeyCode == Keys.F3)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut3.Tag);
            }
            else if (e.KeyCode == Keys.F4)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut4.Tag);
            }
            else if (e.KeyCode == Keys.F5)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut5.Tag);
            }
            else if (e.KeyCode == Keys.F6)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut6.Tag);
            }
            else if (e.KeyCode == Keys.F7)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut7.Tag);
            }
            else if (e.KeyCode == Keys.F8)
            {
                PerformShortcutFunctionsButton(buttonFuncionShortcut8.Tag);
            }
            else if (e.KeyCode == Keys.F11)
            {
                PrinterSyncronize();
            }
            else if (e.KeyCode == Keys.F12)  // nascondo lo shortcur bar delle funzioni
            {
                if (GlobalConst.EnableFunctionBar)
                {
                    ShowHideFuncionButton();
                }
            }
        }
        
        /// <summary>
        /// The bar's visibility and the height of row 1 in the main layout change together, 40 when
        /// shown and 0 when hidden, so no empty gap is left behind.
        /// </summary>
        private void ShowHideFuncionButton()
        {
            tableLayoutPanelFuncionShortcut.Visible = !tableLayoutPanelFuncionShortcut.Visible;

            tableLayoutPanelMain.RowStyles[1].Height = tableLayoutPanelFuncionShortcut.Visible == true ? PARAM_ROW_HEIGHT : 0;
        }   

        private void SetProtocolMenu()
        {
            // The parent protocol menu appears when either tool is enabled, and each child item is
            // shown and enabled by its own flag.
            toolStripMenuItemProtocolTools.Visible = GlobalConst.EnableCUSTOMRUTest || GlobalConst.EnableCUSTOMRUDebug;

            customRUTestToolStripMenuItem.Visible = GlobalConst.EnableCUSTOMRUTest;
            customRUTestToolStripMenuItem.Enabled = GlobalConst.EnableCUSTOMRUTest;

            cUSTOMRUDebugToolStripMenuItem.Visible = GlobalConst.EnableCUSTOMRUDebug;
            cUSTOMRUDebugToolStripMenuItem.Enabled = GlobalConst.EnableCUSTOMRUDebug;
        }

        /// <summary>
        /// Maps the combo index to a channel type and enables only that channel's settings menu.
        /// Any other index, such as -1, changes nothing except refreshing the status label.
        /// </summary>
        private void toolStripComboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (toolStripComboBoxChannel.SelectedIndex)
            {
                case 0:
                    this.CurrentComunicationType = ComunicationTypeEnum.RS232;

                    serialPortSettingsToolStripMenuItem.Enabled = true;
                    ethernetPortSettingsToolStripMenuItem.Enabled = false;
                    mqttPortSettingsToolStripMenuItem.Enabled = false;
                    break;

                case 1:
                    this.CurrentComunicationType = ComunicationTypeEnum.Ethernet;

                    serialPortSettingsToolStripMenuItem.Enabled = false;
                    ethernetPortSettingsToolStripMenuItem.Enabled = true;
                    mqttPortSettingsToolStripMenuItem.Enabled = false;
                    break;

                case 2:
                    this.CurrentComunicationType = ComunicationTypeEnum.MQTT;

                    serialPortSettingsToolStripMenuItem.Enabled = false;
                    ethernetPortSettingsToolStripMenuItem.Enabled = false;
                    mqttPortSettingsToolStripMenuItem.Enabled = true;
                    break;
            }

            SetStatusLabelCommType();
        }

        /// <summary>
        /// The admin login item is only ever disabled here, when the super-user bypass is already
        /// active. It is never re-enabled.
        /// </summary>
        private void SetUserLabel()
        {
            if (GlobalConst.SuperUserBypass)
            {
                this.adminLoginToolStripMenuItem.Enabled = false;
            }

            string userLevel = GlobalConst.SuperUserBypass ? "ADMIN" : "GUEST";
            toolStripStatusLabelUser.Text = String.Format(Re6Cache.Current.GetTextElement("UserLevel"), userLevel);
        }

        /// <summary>
        /// Example: combo text "RS232", port "COM1", 8 data bits, a parity named "None" and stop
        /// bits with value 1 give "RS232 COM1(8N1)". Parity contributes only the first letter of
        /// its name, and stop bits contribute their numeric value. USB leaves the text empty.
        /// </summary>
        private void SetStatusLabelCommType()
        {
            string commStatusLabel = String.Empty;

            switch (this.CurrentComunicationType)
            {
                case ComunicationTypeEnum.RS232:
                    // The stop bits are cast to int, so the label shows the enum's number rather
                    // than its name.
                    commStatusLabel = String.Format("{0} {1}({2}{3}{4})", toolStripComboBoxChannel.Text, rs232Params.PortName, rs232Params.DataBits, rs232Params.Parity.ToString()[0], (int)rs232Params.StopBits);
                    break;
                case ComunicationTypeEnum.Ethernet:
                    commStatusLabel = String.Format("{0} {1}:{2}", toolStripComboBoxChannel.Text, this.ethParams.Address, this.ethParams.Port);
                    break;
                case ComunicationTypeEnum.MQTT:
                    if (this.mqttParams != null)
                    {
                        commStatusLabel = String.Format("{0} DeviceID:{1}", toolStripComboBoxChannel.Text, this.mqttParams.DeviceID);
                    }
                    else
                    {
                        // MQTT with no parameters, which happens when the saved default channel
                        // was not MQTT, still produces a label.
                        commStatusLabel = String.Format("{0} No Device selected", toolStripComboBoxChannel.Text);
                    }
                    break;
                case ComunicationTypeEnum.USB:
                    break;
            }

            toolStripStatusLabelCommType.Text = String.Format(Re6Cache.Current.GetTextElement("ComType"), commStatusLabel);
        }

        /// <summary>
        /// The "as" cast yields null when nothing is selected or the item is not an RxTable, and
        /// that null is passed on to ChangeSelectedTableView.
        /// </summary>
        private void listBoxTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            RxTable selItem = listBoxTables.SelectedItem as RxTable;
            ChangeSelectedTableView(selItem);
        }
    }  
}
