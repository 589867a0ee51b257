using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ExamsDataReport;

namespace RalteNex
{
	#region using directives

	using System.ComponentModel;
	using System.Windows.Forms;

	#endregion
	/// <summary>
	/// Application main display and control form
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region private data

		private FileStream		traceLog;

		#region string data

		private string			applicationFullyQualifiedName;
		private string			applicationName;
		private string			applicationVersion;
		private string			compatibleDatabaseVersion;
		private string			mainFormCaption;
		private string 			userRolePrivs;
		private string			dbVersion;
		private string 			dataFileVersion;
		private string 			collectorVersion;
		private string 			loaderVersion;
		private string 			xsdVersion;

		private	string	 		dbLoaderFilesPath;

		private string			loadReportPath;
		private string 			dataReportPath;
		private string 			errorReportPath;
		private string 			importLogPath;
		private string 			traceLogPath;
		private string			importDataPath;
		private string 			importDataFileCreatedBy;

		private string			defaultImportPdrDataPath;
		private string			defaultImportXmlDataPath;

		private string			defaultDbConnectionString;
		public string 				tnsnameDbCnn;
		private string			dbConnectionString;

		#endregion

		#region boolean data

		private bool			hasOracleClient;
		private bool			networkIsAlive;
		private bool			userPrivilegesOk;

		#endregion

		#region writer and collection definitions

		private StreamWriter	swIWebCredientials;

		ArrayList				arlUniqueSettingIdList;

		#endregion

		#region integer control values

		private int				applicationStatus;

		#endregion

		private XmlView xmlView;

		#endregion
		#region _MainForm

		/// <summary>
		/// MainForm constructor method
		/// </summary>
		public MainForm()
		{
			bool constructed = false;

			try
			{
				#region Form Variable Definition

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				//
				// Set reference to the Xml Viewer
				//
				xmlView = new XmlView();

				//
				// Define initial constants
				//
				InitializeVariables();

				//
				// Initialize trace log
				//
				InitializeTraceLog();

				hasOracleClient = true;

				//
				// Initialize UI elements
				//
				InitializeThisForm();

				//
				// Check parameters and read data content
				//
				if (InitializeApplication() != 0)
				{
					constructed = true;
					return;
				}

				//
				// Initialize form listbox data
				//
				InitializeSelectionLists();
				constructed = true;

				#endregion
			}
			finally
			{
				if (! constructed)
				{
					base.Dispose(true);
				}
			}
		}

		#endregion

		#region _InitializeComponent

		/// <summary>
		/// MainForm Initialization Method.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarMainPanel = new System.Windows.Forms.StatusBarPanel();
			this.pnlMainControls = new System.Windows.Forms.Panel();
			this.btnCreateDataReport = new System.Windows.Forms.Button();
			this.btnLoadData = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnViewTraceLog = new System.Windows.Forms.Button();
			this.btnViewLoadReport = new System.Windows.Forms.Button();
			this.btnCheckDbAccess = new System.Windows.Forms.Button();
			this.btnCheckVersionInfo = new System.Windows.Forms.Button();
			this.tbxOutputWindow = new System.Windows.Forms.TextBox();
			this.contextMenuOutput = new System.Windows.Forms.ContextMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemCopyOutputText = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteOutput = new System.Windows.Forms.MenuItem();
			this.pnlDebugControls = new System.Windows.Forms.Panel();
			this.btnViewDataReport = new System.Windows.Forms.Button();
			this.gbxImportType = new System.Windows.Forms.GroupBox();
			this.radioButtonImportXml = new System.Windows.Forms.RadioButton();
			this.radioButtonImportPdr = new System.Windows.Forms.RadioButton();
			this.btnOpenImportFile = new System.Windows.Forms.Button();
			this.btnImportData = new System.Windows.Forms.Button();
			this.btnViewXmlData = new System.Windows.Forms.Button();
			this.btnViewTraceLog1 = new System.Windows.Forms.Button();
			this.btnViewImportLog = new System.Windows.Forms.Button();
			this.timerControlFlash = new System.Windows.Forms.Timer(this.components);
			this.timerExitSequence = new System.Windows.Forms.Timer(this.components);
			this.btnExitToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnViewLoadReportToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tbxOutputWindowToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pnlDebugControlsToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnRemoveAll = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lvwAvailableItemsToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lvwAvailableItems = new System.Windows.Forms.ListView();
			this.colHdAvailableItem = new System.Windows.Forms.ColumnHeader();
			this.colHdAvailableDate = new System.Windows.Forms.ColumnHeader();
			this.lvwSelectedItemsToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lvwSelectedItems = new System.Windows.Forms.ListView();
			this.colHdSelectedItem = new System.Windows.Forms.ColumnHeader();
			this.colHdSelectedDate = new System.Windows.Forms.ColumnHeader();
			this.btnAddToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnAddAllToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnRemoveToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnRemoveAllToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pnlViewControls = new System.Windows.Forms.Panel();
			this.pnlListBoxControls = new System.Windows.Forms.Panel();
			this.btnViewTraceLogToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnUploadDataToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnCreateDataReportToolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarMainPanel)).BeginInit();
			this.pnlMainControls.SuspendLayout();
			this.pnlDebugControls.SuspendLayout();
			this.gbxImportType.SuspendLayout();
			this.pnlViewControls.SuspendLayout();
			this.pnlListBoxControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusBar.Location = new System.Drawing.Point(0, 509);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarMainPanel});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(718, 22);
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = 4;
			this.statusBar.Text = "Status";
			this.statusBar.DoubleClick += new System.EventHandler(this.statusBar_DoubleClick);
			// 
			// statusBarMainPanel
			// 
			this.statusBarMainPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarMainPanel.Text = "Ready";
			this.statusBarMainPanel.Width = 718;
			// 
			// pnlMainControls
			// 
			this.pnlMainControls.Controls.Add(this.btnCreateDataReport);
			this.pnlMainControls.Controls.Add(this.btnLoadData);
			this.pnlMainControls.Controls.Add(this.btnClose);
			this.pnlMainControls.Location = new System.Drawing.Point(624, 20);
			this.pnlMainControls.Name = "pnlMainControls";
			this.pnlMainControls.Size = new System.Drawing.Size(88, 96);
			this.pnlMainControls.TabIndex = 0;
			// 
			// btnCreateDataReport
			// 
			this.btnCreateDataReport.BackColor = System.Drawing.SystemColors.Control;
			this.btnCreateDataReport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCreateDataReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCreateDataReport.Location = new System.Drawing.Point(4, 36);
			this.btnCreateDataReport.Name = "btnCreateDataReport";
			this.btnCreateDataReport.Size = new System.Drawing.Size(80, 24);
			this.btnCreateDataReport.TabIndex = 4;
			this.btnCreateDataReport.TabStop = false;
			this.btnCreateDataReport.Text = "Data Report";
			this.btnCreateDataReportToolTip.SetToolTip(this.btnCreateDataReport, "Create Pre-Load Data Report");
			this.btnCreateDataReport.Click += new System.EventHandler(this.btnCreateDataReport_Click);
			// 
			// btnLoadData
			// 
			this.btnLoadData.BackColor = System.Drawing.SystemColors.Control;
			this.btnLoadData.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLoadData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLoadData.Location = new System.Drawing.Point(4, 68);
			this.btnLoadData.Name = "btnLoadData";
			this.btnLoadData.Size = new System.Drawing.Size(80, 24);
			this.btnLoadData.TabIndex = 3;
			this.btnLoadData.TabStop = false;
			this.btnLoadData.Text = "Load Data";
			this.btnUploadDataToolTip.SetToolTip(this.btnLoadData, "Load Selected Settings");
			this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(4, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "&Close";
			this.btnExitToolTip.SetToolTip(this.btnClose, "Close this Db Loader instance");
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnViewTraceLog
			// 
			this.btnViewTraceLog.BackColor = System.Drawing.SystemColors.Control;
			this.btnViewTraceLog.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnViewTraceLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnViewTraceLog.Location = new System.Drawing.Point(628, 176);
			this.btnViewTraceLog.Name = "btnViewTraceLog";
			this.btnViewTraceLog.Size = new System.Drawing.Size(80, 24);
			this.btnViewTraceLog.TabIndex = 2;
			this.btnViewTraceLog.Text = "Trace Log";
			this.btnViewTraceLogToolTip.SetToolTip(this.btnViewTraceLog, "View Trace Log Information");
			this.btnViewTraceLog.Click += new System.EventHandler(this.btnViewTraceLog_Click);
			// 
			// btnViewLoadReport
			// 
			this.btnViewLoadReport.BackColor = System.Drawing.SystemColors.Control;
			this.btnViewLoadReport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnViewLoadReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnViewLoadReport.Location = new System.Drawing.Point(4, 4);
			this.btnViewLoadReport.Name = "btnViewLoadReport";
			this.btnViewLoadReport.Size = new System.Drawing.Size(80, 24);
			this.btnViewLoadReport.TabIndex = 1;
			this.btnViewLoadReport.Text = "Load Report";
			this.btnViewLoadReportToolTip.SetToolTip(this.btnViewLoadReport, "View Load Summary and Error Report");
			this.btnViewLoadReport.Click += new System.EventHandler(this.btnViewLoadReport_Click);
			// 
			// btnCheckDbAccess
			// 
			this.btnCheckDbAccess.BackColor = System.Drawing.SystemColors.Control;
			this.btnCheckDbAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCheckDbAccess.Location = new System.Drawing.Point(392, 72);
			this.btnCheckDbAccess.Name = "btnCheckDbAccess";
			this.btnCheckDbAccess.Size = new System.Drawing.Size(104, 20);
			this.btnCheckDbAccess.TabIndex = 2;
			this.btnCheckDbAccess.TabStop = false;
			this.btnCheckDbAccess.Text = "Chk Db Access";
			this.btnCheckDbAccess.Click += new System.EventHandler(this.btnCheckDbAccess_Click);
			// 
			// btnCheckVersionInfo
			// 
			this.btnCheckVersionInfo.BackColor = System.Drawing.SystemColors.Control;
			this.btnCheckVersionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCheckVersionInfo.Location = new System.Drawing.Point(500, 72);
			this.btnCheckVersionInfo.Name = "btnCheckVersionInfo";
			this.btnCheckVersionInfo.Size = new System.Drawing.Size(104, 20);
			this.btnCheckVersionInfo.TabIndex = 3;
			this.btnCheckVersionInfo.TabStop = false;
			this.btnCheckVersionInfo.Text = "Chk Version Info";
			this.btnCheckVersionInfo.Click += new System.EventHandler(this.btnCheckVersionInfo_Click);
			// 
			// tbxOutputWindow
			// 
			this.tbxOutputWindow.BackColor = System.Drawing.Color.White;
			this.tbxOutputWindow.ContextMenu = this.contextMenuOutput;
			this.tbxOutputWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxOutputWindow.Location = new System.Drawing.Point(49, 216);
			this.tbxOutputWindow.Multiline = true;
			this.tbxOutputWindow.Name = "tbxOutputWindow";
			this.tbxOutputWindow.ReadOnly = true;
			this.tbxOutputWindow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxOutputWindow.Size = new System.Drawing.Size(620, 172);
			this.tbxOutputWindow.TabIndex = 3;
			this.tbxOutputWindow.TabStop = false;
			this.tbxOutputWindow.Text = "";
			this.tbxOutputWindowToolTip.SetToolTip(this.tbxOutputWindow, "Event Display Window");
			// 
			// contextMenuOutput
			// 
			this.contextMenuOutput.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItemCopyOutputText,
            this.menuItem1,
            this.menuItemDeleteOutput});
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "-";
			// 
			// menuItemCopyOutputText
			// 
			this.menuItemCopyOutputText.Index = 1;
			this.menuItemCopyOutputText.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItemCopyOutputText.Text = "&Copy";
			this.menuItemCopyOutputText.Click += new System.EventHandler(this.menuItemCopyOutputText_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// menuItemDeleteOutput
			// 
			this.menuItemDeleteOutput.Index = 3;
			this.menuItemDeleteOutput.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuItemDeleteOutput.Text = "&Delete";
			this.menuItemDeleteOutput.Click += new System.EventHandler(this.menuItemDeleteOutput_Click);
			// 
			// pnlDebugControls
			// 
			this.pnlDebugControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDebugControls.Controls.Add(this.btnViewDataReport);
			this.pnlDebugControls.Controls.Add(this.gbxImportType);
			this.pnlDebugControls.Controls.Add(this.btnViewXmlData);
			this.pnlDebugControls.Controls.Add(this.btnViewTraceLog1);
			this.pnlDebugControls.Controls.Add(this.btnViewImportLog);
			this.pnlDebugControls.Controls.Add(this.btnCheckDbAccess);
			this.pnlDebugControls.Controls.Add(this.btnCheckVersionInfo);
			this.pnlDebugControls.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlDebugControls.Location = new System.Drawing.Point(49, 396);
			this.pnlDebugControls.Name = "pnlDebugControls";
			this.pnlDebugControls.Size = new System.Drawing.Size(620, 108);
			this.pnlDebugControls.TabIndex = 2;
			this.pnlDebugControlsToolTip.SetToolTip(this.pnlDebugControls, "CAUTION - for development, test, and debug only!");
			// 
			// btnViewDataReport
			// 
			this.btnViewDataReport.BackColor = System.Drawing.SystemColors.Control;
			this.btnViewDataReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnViewDataReport.Location = new System.Drawing.Point(500, 44);
			this.btnViewDataReport.Name = "btnViewDataReport";
			this.btnViewDataReport.Size = new System.Drawing.Size(104, 20);
			this.btnViewDataReport.TabIndex = 5;
			this.btnViewDataReport.TabStop = false;
			this.btnViewDataReport.Text = "View Data Report";
			this.btnViewDataReport.Click += new System.EventHandler(this.btnViewDataReport_Click);
			// 
			// gbxImportType
			// 
			this.gbxImportType.Controls.Add(this.radioButtonImportXml);
			this.gbxImportType.Controls.Add(this.radioButtonImportPdr);
			this.gbxImportType.Controls.Add(this.btnOpenImportFile);
			this.gbxImportType.Controls.Add(this.btnImportData);
			this.gbxImportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxImportType.Location = new System.Drawing.Point(12, 5);
			this.gbxImportType.Name = "gbxImportType";
			this.gbxImportType.Size = new System.Drawing.Size(184, 91);
			this.gbxImportType.TabIndex = 1;
			this.gbxImportType.TabStop = false;
			this.gbxImportType.Text = "Select Import";
			// 
			// radioButtonImportXml
			// 
			this.radioButtonImportXml.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonImportXml.Enabled = false;
			this.radioButtonImportXml.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonImportXml.Location = new System.Drawing.Point(12, 44);
			this.radioButtonImportXml.Name = "radioButtonImportXml";
			this.radioButtonImportXml.Size = new System.Drawing.Size(48, 20);
			this.radioButtonImportXml.TabIndex = 1;
			this.radioButtonImportXml.Text = "XML";
			// 
			// radioButtonImportPdr
			// 
			this.radioButtonImportPdr.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonImportPdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonImportPdr.Location = new System.Drawing.Point(12, 24);
			this.radioButtonImportPdr.Name = "radioButtonImportPdr";
			this.radioButtonImportPdr.Size = new System.Drawing.Size(48, 20);
			this.radioButtonImportPdr.TabIndex = 0;
			this.radioButtonImportPdr.Text = "PDR";
			this.radioButtonImportPdr.CheckedChanged += new System.EventHandler(this.radioButtonSelectImport_CheckedChanged);
			// 
			// btnOpenImportFile
			// 
			this.btnOpenImportFile.BackColor = System.Drawing.SystemColors.Control;
			this.btnOpenImportFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOpenImportFile.Location = new System.Drawing.Point(68, 20);
			this.btnOpenImportFile.Name = "btnOpenImportFile";
			this.btnOpenImportFile.Size = new System.Drawing.Size(104, 20);
			this.btnOpenImportFile.TabIndex = 2;
			this.btnOpenImportFile.TabStop = false;
			this.btnOpenImportFile.Text = "Open Import File";
			this.btnOpenImportFile.Click += new System.EventHandler(this.btnOpenImportFile_Click);
			// 
			// btnImportData
			// 
			this.btnImportData.BackColor = System.Drawing.SystemColors.Control;
			this.btnImportData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImportData.Location = new System.Drawing.Point(68, 48);
			this.btnImportData.Name = "btnImportData";
			this.btnImportData.Size = new System.Drawing.Size(104, 20);
			this.btnImportData.TabIndex = 3;
			this.btnImportData.TabStop = false;
			this.btnImportData.Text = "Import Data";
			this.btnImportData.Click += new System.EventHandler(this.btnImportData_Click);
			// 
			// btnViewXmlData
			// 
			this.btnViewXmlData.BackColor = System.Drawing.SystemColors.Control;
			this.btnViewXmlData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnViewXmlData.Location = new System.Drawing.Point(392, 44);
			this.btnViewXmlData.Name = "btnViewXmlData";
			this.btnViewXmlData.Size = new System.Drawing.Size(104, 20);
			this.btnViewXmlData.TabIndex = 4;
			this.btnViewXmlData.TabStop = false;
			this.btnViewXmlData.Text = "View Xml Data";
			this.btnViewXmlData.Click += new System.EventHandler(this.btnViewXmlData_Click);
			// 
			// btnViewTraceLog1
			// 
			this.btnViewTraceLog1.BackColor = System.Drawing.SystemColors.Control;
			this.btnViewTraceLog1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnViewTraceLog1.Location = new System.Drawing.Point(500, 16);
			this.btnViewTraceLog1.Name = "btnViewTraceLog1";
			this.btnViewTraceLog1.Size = new System.Drawing.Size(104, 20);
			this.btnViewTraceLog1.TabIndex = 3;
			this.btnViewTraceLog1.TabStop = false;
			this.btnViewTraceLog1.Text = "View Trace Log";
			this.btnViewTraceLog1.Click += new System.EventHandler(this.btnViewTraceLog_Click);
			// 
			// btnViewImportLog
			// 
			this.btnViewImportLog.BackColor = System.Drawing.SystemColors.Control;
			this.btnViewImportLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnViewImportLog.Location = new System.Drawing.Point(392, 16);
			this.btnViewImportLog.Name = "btnViewImportLog";
			this.btnViewImportLog.Size = new System.Drawing.Size(104, 20);
			this.btnViewImportLog.TabIndex = 2;
			this.btnViewImportLog.TabStop = false;
			this.btnViewImportLog.Text = "View Import Log";
			this.btnViewImportLog.Click += new System.EventHandler(this.btnViewImportLog_Click);
			// 
			// timerControlFlash
			// 
			this.timerControlFlash.Interval = 1000;
			this.timerControlFlash.Tick += new System.EventHandler(this.timerControlFlash_Tick);
			// 
			// timerExitSequence
			// 
			this.timerExitSequence.Tick += new System.EventHandler(this.timerExitSequence_Tick);
			// 
			// pnlDebugControlsToolTip
			// 
			this.pnlDebugControlsToolTip.AutomaticDelay = 200;
			this.pnlDebugControlsToolTip.AutoPopDelay = 2000;
			this.pnlDebugControlsToolTip.InitialDelay = 50;
			this.pnlDebugControlsToolTip.ReshowDelay = 50;
			// 
			// btnAdd
			// 
			this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Location = new System.Drawing.Point(288, 52);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(36, 20);
			this.btnAdd.TabIndex = 7;
			this.btnAdd.Text = ">";
			this.btnAddToolTip.SetToolTip(this.btnAdd, "Select a Setting from the Available List");
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnAddAll
			// 
			this.btnAddAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddAll.Location = new System.Drawing.Point(288, 84);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(36, 20);
			this.btnAddAll.TabIndex = 8;
			this.btnAddAll.Text = ">>";
			this.btnAddAllToolTip.SetToolTip(this.btnAddAll, "Select ALL Settings from the Available List");
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemove.Location = new System.Drawing.Point(288, 116);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(36, 20);
			this.btnRemove.TabIndex = 9;
			this.btnRemove.Text = "<";
			this.btnRemoveToolTip.SetToolTip(this.btnRemove, "Remove a  Setting from the Selected List");
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemoveAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemoveAll.Location = new System.Drawing.Point(288, 148);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size(36, 20);
			this.btnRemoveAll.TabIndex = 10;
			this.btnRemoveAll.Text = "<<";
			this.btnRemoveAllToolTip.SetToolTip(this.btnRemoveAll, "Remove ALL Settings from the Selected List");
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 11;
			this.label1.Text = "Available";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(336, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 12;
			this.label2.Text = "Selected";
			// 
			// lvwAvailableItemsToolTip
			// 
			this.lvwAvailableItemsToolTip.AutomaticDelay = 200;
			this.lvwAvailableItemsToolTip.AutoPopDelay = 2000;
			this.lvwAvailableItemsToolTip.InitialDelay = 50;
			this.lvwAvailableItemsToolTip.ReshowDelay = 50;
			// 
			// lvwAvailableItems
			// 
			this.lvwAvailableItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHdAvailableItem,
            this.colHdAvailableDate});
			this.lvwAvailableItems.FullRowSelect = true;
			this.lvwAvailableItems.GridLines = true;
			this.lvwAvailableItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwAvailableItems.LabelWrap = false;
			this.lvwAvailableItems.Location = new System.Drawing.Point(4, 20);
			this.lvwAvailableItems.Name = "lvwAvailableItems";
			this.lvwAvailableItems.Size = new System.Drawing.Size(280, 180);
			this.lvwAvailableItems.TabIndex = 5;
			this.lvwAvailableItemsToolTip.SetToolTip(this.lvwAvailableItems, "Settings available for load ");
			this.lvwAvailableItems.View = System.Windows.Forms.View.Details;
			this.lvwAvailableItems.DoubleClick += new System.EventHandler(this.lvwAvailableItems_DoubleClick);
			// 
			// colHdAvailableItem
			// 
			this.colHdAvailableItem.Text = "Setting";
			this.colHdAvailableItem.Width = 180;
			// 
			// colHdAvailableDate
			// 
			this.colHdAvailableDate.Text = "Date";
			this.colHdAvailableDate.Width = 80;
			// 
			// lvwSelectedItemsToolTip
			// 
			this.lvwSelectedItemsToolTip.AutomaticDelay = 200;
			this.lvwSelectedItemsToolTip.AutoPopDelay = 2000;
			this.lvwSelectedItemsToolTip.InitialDelay = 50;
			this.lvwSelectedItemsToolTip.ReshowDelay = 50;
			// 
			// lvwSelectedItems
			// 
			this.lvwSelectedItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHdSelectedItem,
            this.colHdSelectedDate});
			this.lvwSelectedItems.FullRowSelect = true;
			this.lvwSelectedItems.GridLines = true;
			this.lvwSelectedItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwSelectedItems.LabelWrap = false;
			this.lvwSelectedItems.Location = new System.Drawing.Point(328, 20);
			this.lvwSelectedItems.Name = "lvwSelectedItems";
			this.lvwSelectedItems.Size = new System.Drawing.Size(280, 180);
			this.lvwSelectedItems.TabIndex = 6;
			this.lvwSelectedItemsToolTip.SetToolTip(this.lvwSelectedItems, "Settings selected to load");
			this.lvwSelectedItems.View = System.Windows.Forms.View.Details;
			this.lvwSelectedItems.DoubleClick += new System.EventHandler(this.lvwSelectedItems_DoubleClick);
			// 
			// colHdSelectedItem
			// 
			this.colHdSelectedItem.Text = "Setting";
			this.colHdSelectedItem.Width = 180;
			// 
			// colHdSelectedDate
			// 
			this.colHdSelectedDate.Text = "Date";
			this.colHdSelectedDate.Width = 80;
			// 
			// btnAddToolTip
			// 
			this.btnAddToolTip.AutomaticDelay = 200;
			this.btnAddToolTip.AutoPopDelay = 2000;
			this.btnAddToolTip.InitialDelay = 50;
			this.btnAddToolTip.ReshowDelay = 50;
			// 
			// btnAddAllToolTip
			// 
			this.btnAddAllToolTip.AutomaticDelay = 200;
			this.btnAddAllToolTip.AutoPopDelay = 2000;
			this.btnAddAllToolTip.InitialDelay = 50;
			this.btnAddAllToolTip.ReshowDelay = 50;
			// 
			// btnRemoveToolTip
			// 
			this.btnRemoveToolTip.AutomaticDelay = 200;
			this.btnRemoveToolTip.AutoPopDelay = 2000;
			this.btnRemoveToolTip.InitialDelay = 50;
			this.btnRemoveToolTip.ReshowDelay = 50;
			// 
			// btnRemoveAllToolTip
			// 
			this.btnRemoveAllToolTip.AutomaticDelay = 200;
			this.btnRemoveAllToolTip.AutoPopDelay = 2000;
			this.btnRemoveAllToolTip.InitialDelay = 50;
			this.btnRemoveAllToolTip.ReshowDelay = 50;
			// 
			// pnlViewControls
			// 
			this.pnlViewControls.Controls.Add(this.btnViewLoadReport);
			this.pnlViewControls.Location = new System.Drawing.Point(624, 136);
			this.pnlViewControls.Name = "pnlViewControls";
			this.pnlViewControls.Size = new System.Drawing.Size(88, 32);
			this.pnlViewControls.TabIndex = 13;
			// 
			// pnlListBoxControls
			// 
			this.pnlListBoxControls.Controls.Add(this.lvwSelectedItems);
			this.pnlListBoxControls.Controls.Add(this.lvwAvailableItems);
			this.pnlListBoxControls.Controls.Add(this.btnAdd);
			this.pnlListBoxControls.Controls.Add(this.btnRemove);
			this.pnlListBoxControls.Controls.Add(this.btnRemoveAll);
			this.pnlListBoxControls.Controls.Add(this.btnAddAll);
			this.pnlListBoxControls.Controls.Add(this.label1);
			this.pnlListBoxControls.Controls.Add(this.label2);
			this.pnlListBoxControls.Location = new System.Drawing.Point(4, 4);
			this.pnlListBoxControls.Name = "pnlListBoxControls";
			this.pnlListBoxControls.Size = new System.Drawing.Size(612, 204);
			this.pnlListBoxControls.TabIndex = 14;
			// 
			// btnViewTraceLogToolTip
			// 
			this.btnViewTraceLogToolTip.AutomaticDelay = 200;
			this.btnViewTraceLogToolTip.AutoPopDelay = 2000;
			this.btnViewTraceLogToolTip.InitialDelay = 50;
			this.btnViewTraceLogToolTip.ReshowDelay = 50;
			// 
			// btnUploadDataToolTip
			// 
			this.btnUploadDataToolTip.AutomaticDelay = 200;
			this.btnUploadDataToolTip.AutoPopDelay = 2000;
			this.btnUploadDataToolTip.InitialDelay = 50;
			this.btnUploadDataToolTip.ReshowDelay = 50;
			// 
			// btnCreateDataReportToolTip
			// 
			this.btnCreateDataReportToolTip.AutomaticDelay = 200;
			this.btnCreateDataReportToolTip.AutoPopDelay = 2000;
			this.btnCreateDataReportToolTip.InitialDelay = 50;
			this.btnCreateDataReportToolTip.ReshowDelay = 50;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(718, 531);
			this.ControlBox = false;
			this.Controls.Add(this.pnlListBoxControls);
			this.Controls.Add(this.pnlViewControls);
			this.Controls.Add(this.pnlDebugControls);
			this.Controls.Add(this.tbxOutputWindow);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.pnlMainControls);
			this.Controls.Add(this.btnViewTraceLog);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Exams Data Report";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.DoubleClick += new System.EventHandler(this.statusBar_DoubleClick);
			((System.ComponentModel.ISupportInitialize)(this.statusBarMainPanel)).EndInit();
			this.pnlMainControls.ResumeLayout(false);
			this.pnlDebugControls.ResumeLayout(false);
			this.gbxImportType.ResumeLayout(false);
			this.pnlViewControls.ResumeLayout(false);
			this.pnlListBoxControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		//------------------------------------------------------------------
		private System.Windows.Forms.StatusBar statusBar;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnViewImportLog;
		private System.Windows.Forms.Button btnCheckDbAccess;
		private System.Windows.Forms.Button btnOpenImportFile;
		private System.Windows.Forms.Button btnImportData;
		private System.Windows.Forms.ContextMenu contextMenuOutput;
		private System.Windows.Forms.RadioButton radioButtonImportPdr;
		private System.Windows.Forms.RadioButton radioButtonImportXml;
		private System.Windows.Forms.GroupBox gbxImportType;
		private System.Windows.Forms.Timer timerControlFlash;
		private System.Windows.Forms.Button btnViewXmlData;
		private System.Windows.Forms.Timer timerExitSequence;
		private System.Windows.Forms.Button btnViewLoadReport;
		private System.Windows.Forms.StatusBarPanel statusBarMainPanel;
		private System.Windows.Forms.ToolTip btnExitToolTip;
		private System.Windows.Forms.ToolTip btnViewLoadReportToolTip;
		private System.Windows.Forms.ToolTip tbxOutputWindowToolTip;
		private System.Windows.Forms.MenuItem menuItemCopyOutputText;
		private System.Windows.Forms.MenuItem menuItemDeleteOutput;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ToolTip pnlDebugControlsToolTip;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnRemoveAll;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip btnAddToolTip;
		private System.Windows.Forms.ToolTip btnAddAllToolTip;
		private System.Windows.Forms.ToolTip btnRemoveToolTip;
		private System.Windows.Forms.ToolTip btnRemoveAllToolTip;
		private System.Windows.Forms.Panel pnlMainControls;
		private System.Windows.Forms.Panel pnlViewControls;
		private System.Windows.Forms.Panel pnlListBoxControls;
		private System.Windows.Forms.ToolTip btnViewTraceLogToolTip;
		private System.Windows.Forms.ToolTip btnUploadDataToolTip;
		private System.Windows.Forms.TextBox tbxOutputWindow;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnCreateDataReport;
		private System.Windows.Forms.ToolTip btnCreateDataReportToolTip;
		private System.Windows.Forms.Button btnViewDataReport;
		private System.Windows.Forms.Panel pnlDebugControls;
		private System.Windows.Forms.Button btnLoadData;
		private System.Windows.Forms.ListView lvwAvailableItems;
		private System.Windows.Forms.ColumnHeader colHdAvailableItem;
		private System.Windows.Forms.ColumnHeader colHdAvailableDate;
		private System.Windows.Forms.ListView lvwSelectedItems;
		private System.Windows.Forms.ToolTip lvwAvailableItemsToolTip;
		private System.Windows.Forms.ToolTip lvwSelectedItemsToolTip;
		private System.Windows.Forms.ColumnHeader colHdSelectedItem;
		private System.Windows.Forms.ColumnHeader colHdSelectedDate;
		private System.Windows.Forms.Button btnViewTraceLog;
		private System.Windows.Forms.Button btnViewTraceLog1;
		private System.Windows.Forms.Button btnCheckVersionInfo;
		#endregion

		#region button and events methods

		//------------------------------------------------------------------
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			CloseApplication();
		}
		//------------------------------------------------------------------
		private void btnLoadData_Click(object sender, System.EventArgs e)
		{
			if (userPrivilegesOk)
			{
				DisableControls();
				applicationStatus = 0;
				applicationStatus |= LoadData();		// data load
				EnableControls();
			}
			else
			{
				DisableControls();
			}
		}
		//------------------------------------------------------------------
		private void btnOpenImportFile_Click(object sender, System.EventArgs e)
		{
			tbxOutputWindow.Clear();
			OpenImportFile();

			// Reset available and selection listboxes
			InitializeSelectionLists();
		}
		//------------------------------------------------------------------
		private void statusBar_DoubleClick(object sender, System.EventArgs e)
		{
			SetDebugMode();   // CTRL and SHIFT held during the double-click toggle the debug panel
		}
		//------------------------------------------------------------------
		private void radioButtonSelectImport_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonImportPdr.Checked)
			{
				importDataPath = defaultImportPdrDataPath;
			}
			else if (radioButtonImportXml.Checked)
			{
				importDataPath = defaultImportXmlDataPath;
			}
		}
		//------------------------------------------------------------------
		private void btnImportData_Click(object sender, System.EventArgs e)
		{
			string msg = null;

			if (lvwSelectedItems.Items.Count > 0)
			{
				Cursor.Current = Cursors.WaitCursor;
				DisableControls();
				applicationStatus = 0;
				applicationStatus |= ImportData();
				EnableControls();
				Cursor.Current = Cursors.Default;
			}
			else
			{
				msg = "No Settings have been selected for import.\n\n" +
					"Please select at least one Setting from the\n" +
					"Available list before attempting import.";

				MessageBox.Show(msg, "Import Data", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		//------------------------------------------------------------------
		private void btnCreateDataReport_Click(object sender, System.EventArgs e)
		{
			ReportView rptView = null;

			// Create data report
			applicationStatus = 0;
			applicationStatus |= CreateDataReport();

			// Display data report
			if (File.Exists(dataReportPath) && applicationStatus != 99)
			{
				rptView = new ReportView();
				dataReportPath = Path.GetFullPath(dataReportPath);
				rptView.DataReportFilePath = dataReportPath;
				importDataPath = Path.GetFullPath(importDataPath).ToLower();
				rptView.ShowDialog();
			}
			else if (applicationStatus != 99)
			{
				MessageBox.Show("The Data Report is not yet available for viewing!" +
					"\n\nThe report will not be available if unexpected application" +
					"\nerrors occurred during startup or data conversion." +
					"\n\nStartup, data conversion, progress, and other application" +
					"\ninformation can be viewed in the application's event" +
					"\ndisplay window.",
					"View Data Report",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
		}
		//------------------------------------------------------------------
		private void btnViewLoadReport_Click(object sender, System.EventArgs e)
		{
			// Display load report if it exists.
			if (File.Exists(loadReportPath) && applicationStatus != 99)
			{
				System.Diagnostics.Process.Start("Notepad.exe", "\"" + loadReportPath + "\"");
			}
			else if (applicationStatus != 99)
			{
				MessageBox.Show("The Load Report is not yet available for viewing!" +
					"\n\nThe report will not be available if unexpected application" +
					"\nerrors occurred during startup or data conversion." +
					"\n\nStartup, data conversion, progress, and other application" +
					"\ninformation can be viewed in the application's event" +
					"\ndisplay window.",
					"View Load Report",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
			// Display error report if data conversion occured
			// and error report exists.
			if (File.Exists(errorReportPath) && applicationStatus == 99)
			{
				System.Diagnostics.Process.Start("Notepad.exe", "\"" + errorReportPath + "\"");
			}
		}
		//------------------------------------------------------------------
		private void btnViewImportLog_Click(object sender, EventArgs e)
		{
			// Display import log
			if (File.Exists(importLogPath))
			{
				System.Diagnostics.Process.Start("Notepad.exe", "\"" + importLogPath + "\"");
			}
			else
			{
				MessageBox.Show("The Conversion Log is not available!", "View Import Log");
			}
		}
		//------------------------------------------------------------------
		private void btnViewTraceLog_Click(object sender, EventArgs e)
		{
			// Display trace log
			if (File.Exists(traceLogPath))
			{
				System.Diagnostics.Process.Start("Notepad.exe", "\"" + traceLogPath + "\"");
			}
			else
			{
				MessageBox.Show("The Trace Log is not available!", "View Trace Log");
			}
		}
		//------------------------------------------------------------------
		private void btnViewDataReport_Click(object sender, EventArgs e)
		{
			// Display data report
			if (File.Exists(dataReportPath))
			{
				System.Diagnostics.Process.Start("Notepad.exe", "\"" + dataReportPath + "\"");
			}
			else
			{
				MessageBox.Show("The Data Report is not available!", "View Data Report");
			}
		}
		//------------------------------------------------------------------
		private void btnViewXmlData_Click(object sender, EventArgs e)
		{
			xmlView.ShowDialog();
		}
		//------------------------------------------------------------------
		private void btnCheckDbAccess_Click(object sender, EventArgs e)
		{
			CheckDbAccess();
		}
		//------------------------------------------------------------------
		private void btnCheckVersionInfo_Click(object sender, System.EventArgs e)
		{
			int status = 0;

			Cursor.Current = Cursors.WaitCursor;
			status = CheckApplicationVersionInfo();
			if (status == 0)
			{
				CheckDatabaseVersion();
			}
			Cursor.Current = Cursors.Default;
		}
		//------------------------------------------------------------------

		#endregion

		private void menuItemDeleteOutput_Click(object sender, System.EventArgs e)
		{
			tbxOutputWindow.Clear();
		}

		private void menuItemCopyOutputText_Click(object sender, System.EventArgs e)
		{
			if (tbxOutputWindow.SelectedText.Length > 0)
			{
				Clipboard.SetDataObject(tbxOutputWindow.SelectedText, true);
			}
			else
			{
				MessageBox.Show("No text was selected!", "Copy to Clipboard", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#region private methods

		//------------------------------------------------------------------
		//------------------------------------------------------------------
		private void timerControlFlash_Tick(object sender, System.EventArgs e)
		{

			if (btnViewLoadReport.BackColor != Color.DarkGray)
			{
				btnViewLoadReport.ForeColor = Color.Crimson;
				btnViewLoadReport.BackColor = Color.DarkGray;
			}
			else
			{
				btnViewLoadReport.ForeColor = Color.Black;
				btnViewLoadReport.BackColor = System.Drawing.SystemColors.Control;
			}
		}
		//------------------------------------------------------------------
		private void timerExitSequence_Tick(object sender, System.EventArgs e)
		{
			CloseApplication();
		}
		//------------------------------------------------------------------
		private void CloseApplication()
		{
			if (traceLog != null)
			{
				traceLog.Flush();
				traceLog.Close();
			}
			this.Close();
			System.Windows.Forms.Application.Exit();

		}
		//------------------------------------------------------------------
		private int CreateDataReport()
		{
			DataReportManager drMgr = null;
			int status = 0;
			string rptFileName = null;

			status = 0;

			status = CheckImportDataPath();
			if (status == 0)
			{
				DisableControls();
				GetUniqueSettingIdList();

				drMgr = new DataReportManager(tbxOutputWindow);
				rptFileName = Path.GetFileName(importDataPath);
				rptFileName = rptFileName.Substring(0, rptFileName.LastIndexOf(".")) +
					"_drpt.txt";
				drMgr.ApplicationVersion = applicationVersion;
				drMgr.LoaderVersion = loaderVersion;
				drMgr.DbVersion = "Report Only";
				drMgr.XsdVersion = xsdVersion;
				drMgr.DataFileVersion = dataFileVersion;
				drMgr.CollectorVersion = collectorVersion;
				dataReportPath = dbLoaderFilesPath + rptFileName;
				dataReportPath = dataReportPath.ToLower();
				status = drMgr.CreateDataReport(importDataPath, dataReportPath, arlUniqueSettingIdList);
				applicationStatus |= status;
				EnableControls();
				if (status == 99)
				{
					timerControlFlash.Start();
				}
			}
			return status;
		}

		//------------------------------------------------------------------
		private static int CheckFileExtension(string filePath)
		{
			string extension = null;
			int status = 0;

			extension = filePath.Substring(filePath.LastIndexOf("."));
			extension = extension.ToLower();
			if (! (extension.Equals(".pdr") || extension.Equals(".cse") || extension.Equals(".im") || extension.Equals(".xml")) )
			{
				Trace.WriteLine("The File: " + filePath + " contains an invalid file extension!");
				status = 99;
			}
			return status;
		}
		//------------------------------------------------------------------
		private int CheckImportDataPath()
		{
			int status = 0;
			string msg = null;
			FileInfo fInfo = null;
			StreamReader sReader = null;
			StreamReader xReader = null;
			string xReadLine = null;
			string strLine = null;

			xReadLine = null;
			sReader = null;
			xReader = null;

			strLine = null;
			status = 0;

			if (importDataPath.Length == 0)
			{
				msg = "The required PDR File specification has not been provided!";
				status |= 99;
			}
			if (status == 0)
			{
				if (! File.Exists(importDataPath))
				{
					msg = "The conversion file requested,  \"" + importDataPath + "\",  could not be found!";
					Trace.WriteLine(msg, this.ToString());
					status |= 99;
				}
			}
			if (status == 0)
			{
				if (File.Exists(importDataPath))
				{
					fInfo = new FileInfo(importDataPath);
					if (fInfo.Length > 10000)
					{
						if (fInfo.Extension.Equals(".pdr") ||
							fInfo.Extension.Equals(".cse") ||
							fInfo.Extension.Equals(".im"))
						{
							sReader = new StreamReader(importDataPath);
							try
							{
								if (sReader.Peek() >= 0)
								{
									// read the first line
									xReadLine = sReader.ReadLine();
									if (xReadLine.IndexOf("Exams") < 0)
									{
										msg = importDataPath +
											" is not a valid PDR File!";
										Trace.WriteLine(msg, this.ToString());
										status |= 99;
									}

								}
							}
							catch (Exception ex)
							{
								Trace.WriteLine(ex.Message + this.ToString());
								status |= 99;
							}
							finally
							{
								if (sReader != null) sReader.Dispose();
							}
						}
						else if (fInfo.Extension.Equals(".xml"))
						{
							xReader = new StreamReader(importDataPath);
							try
							{
								if (xReader.Peek() >= 0)
								{
									// read the first line
									strLine = xReader.ReadLine();
									if (strLine.IndexOf("<?xml version=\"1.0\"") < 0)
									{
										msg = importDataPath +
											" is not a valid XML File!";
										Trace.WriteLine(msg, this.ToString());
										status |= 99;
									}

								}
							}
							catch (Exception ex)
							{
								Trace.WriteLine(ex.Message + this.ToString());
								status |= 99;
							}
							finally
							{
								if (xReader != null) xReader.Dispose();
							}
						}
						else
						{
							msg = importDataPath +
								" is not a valid PDR or XML File!";
							Trace.WriteLine(msg, this.ToString());
							status |= 99;
						}
					}
					else
					{
						msg = importDataPath +
							" is not a valid PDR or XML File!";
						Trace.WriteLine(msg, this.ToString());
						status |= 99;
					}
				}
			}

			if (status != 0)
			{
				MessageBox.Show( msg +
					"\n\nPlease close this application and ensure the ExamsPC Application is installed and\n" +
					"setup properly with data entered and saved for at least one Setting.",
					"Data Upload",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
					);
				pnlMainControls.Enabled = true;
				Trace.WriteLine(msg, this.ToString());
				tbxOutputWindow.AppendText(msg + "\r\n");
				statusBarMainPanel.Text = "Errors";
			}
			return status;
		}

		//------------------------------------------------------------------
		private int ImportData()
		{
			int status = 0;
			DataFileImport dataFileImport = null;

			Cursor.Current = Cursors.WaitCursor;
			statusBarMainPanel.Text = "Converting";

			status = CheckImportDataPath();
			if (status == 0)
			{
				GetUniqueSettingIdList();
				dataFileImport = new DataFileImport(tbxOutputWindow);
				dataFileImport.ApplicationVersion = applicationVersion;
				dataFileImport.LoaderVersion = loaderVersion;
				dataFileImport.XsdVersion = xsdVersion;
				dataFileImport.DbVersion = dbVersion;
				dataFileImport.CollectorVersion = collectorVersion;
				status = dataFileImport.ImportData(importDataPath, arlUniqueSettingIdList);
				if (status == 99)
				{
					timerControlFlash.Start();
				}
			}

			if (status != 0)
			{
				tbxOutputWindow.AppendText("\r\nData Conversion Failed.\r\n");
				Trace.WriteLine("\r\nData Conversion Failed.");
				statusBarMainPanel.Text = "Errors were encountered";
			}
			else
			{
				tbxOutputWindow.AppendText("\r\nConversion Successful.\r\n");
				Trace.WriteLine("\r\nConversion Successful.");
				statusBarMainPanel.Text = "Successful";
				// the exported XML can now be opened
				radioButtonImportXml.Enabled = true;
			}

			// If exists, enable data matching report view button
			if (File.Exists(loadReportPath))
			{
				btnViewLoadReport.Enabled = true;
			}
			//else data conversion has occurred
			// so check for existence of error report
			else if (File.Exists(errorReportPath))
			{
				btnViewLoadReport.Enabled = true;
			}
			else
			{
				btnViewLoadReport.Enabled = false;
			}
			Cursor.Current = Cursors.Default;
			return status;
		}
		//------------------------------------------------------------------
		private int LoadData()
		{
			int status = 0;
			string msg = null;

			// set up Oracle connection
			GetIwebConnection();
			GetTnsName();
			if (CheckForNetworkAccess(tnsnameDbCnn) != 0)
			{
				networkIsAlive = false;
			}
			if (hasOracleClient && networkIsAlive)
			{
				GetDbConnection();
			}

			if (lvwSelectedItems.Items.Count > 0)
			{
				Cursor.Current = Cursors.WaitCursor;
				status = CheckImportDataPath();
				if (status == 0)
				{
					statusBarMainPanel.Text = "Checking Version Info";
				}

				if (status != 0)
				{
					tbxOutputWindow.AppendText("\r\nLoading into FSVeg Failed.\r\n");
					Trace.WriteLine("\r\nLoading into FSVeg Failed.");
					statusBarMainPanel.Text = "Errors were encountered";
				}
				else
				{
					tbxOutputWindow.AppendText("\r\nLoading into FSVeg Complete.\r\n");
					Trace.WriteLine("\r\nLoading into FSVeg Complete.");
					statusBarMainPanel.Text = "Successful";
				}
				lvwAvailableItems.Items.Clear();
				lvwSelectedItems.Items.Clear();
				UpdateUiControls();
				if (pnlDebugControls.Visible == true)
				{
					pnlDebugControls.Enabled = true;
				}
				Cursor.Current = Cursors.Default;
			}
			else
			{
				msg = "No Settings have been selected for load.\n\n" +
					"Please select at least one Setting from the\n" +
					"Available list before attempting load.";

				MessageBox.Show(msg, "Load Data", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return status;
		}
		//------------------------------------------------------------------
		private void GetUniqueSettingIdList()
		{
			int count;
			string strSettingId = null;

			arlUniqueSettingIdList.Clear();
			count = 0;

			while (count < lvwSelectedItems.Items.Count)
			{
				strSettingId = lvwSelectedItems.Items[count].Text + "_" +
					lvwSelectedItems.Items[count].SubItems[1].Text;
				arlUniqueSettingIdList.Add(strSettingId);
				count = count + 1;
			}
		}
		//------------------------------------------------------------------
		private int OpenImportFile()
		{
			int status = 0;

			if (radioButtonImportPdr.Checked)
			{
				status = OpenDataFile();
			}
			else if (radioButtonImportXml.Checked)
			{
				status = OpenXmlFile();
			}
			else
			{
				status = OpenDataFile();
			}
			return status;
		}
		//------------------------------------------------------------------
		private int SetDebugMode()
		{
			int formHeight;
			int debugPanelHeight;
			int status;

			status = 0;

			debugPanelHeight = pnlDebugControls.Height;
			formHeight = this.Height;

			if (ModifierKeys == (Keys.Control|Keys.Shift))
			{
				if (pnlDebugControls.Visible == true)
				{
					pnlMainControls.Enabled = true;
					pnlDebugControls.Visible = false;
					pnlDebugControls.Enabled = false;
					this.Height = formHeight - debugPanelHeight;
				}
				else
				{
					pnlMainControls.Enabled = true;
					pnlDebugControls.Visible = true;
					pnlDebugControls.Enabled = true;
					this.Height = formHeight + debugPanelHeight;
				}
			}
			this.Invalidate(true);
			return status;
		}
		//------------------------------------------------------------------
		private int CheckForNetworkAccess(string tnsname)
		{
			Process prc = null;
			int status = 0;
			string method = null;

			prc = null;
			method = "CheckForNetworkAccess";
			status = 0;

			Trace.WriteLine("Checking for Network Connectivity...");
			try
			{
				prc = new Process();
				prc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				prc.StartInfo.FileName = "tnsping.exe";
				tnsname = tnsname + " 5";
				prc.StartInfo.Arguments = tnsname;
				prc.Start();
				while(!prc.HasExited)
				{
					prc.WaitForExit(1000);
				}
				status = prc.ExitCode;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(method + ":" + ex.Message, this.ToString());
				status = 999999;
			}
			finally
			{
				if (prc != null) prc.Dispose();
			}

			if (status != 0)
			{
				Trace.WriteLine("FSVeg Database is not accessible (Cannot ping Oracle Instance).");
				tbxOutputWindow.AppendText("FSVeg Database is not accessible (Cannot ping Oracle Instance)!\r\n");
			}

			return status;
		}

		//---------------------------------------------------------------------------
		//  Logs application and data file version information
		//---------------------------------------------------------------------------
		private int CheckApplicationVersionInfo()
		{
			int status, statusBits;
			int versionCompare;
			string msg = null;

			statusBits = 0;
			Cursor.Current = Cursors.WaitCursor;

			msg = string.Empty;
			if (string.IsNullOrEmpty(dataFileVersion))
			{
				status = 1;
			}
			else
			{
				status = 0;
			}
			
			if (status == 0)
			{
				versionCompare = string.Compare(applicationVersion, dataFileVersion, true);
				Trace.WriteLine("Application Version: " + applicationVersion);
				Trace.WriteLine("Data File Version: " + dataFileVersion);
				Cursor.Current = Cursors.Default;
				status = statusBits;
			}
			else
			{
				status = 9;
			}
			return status;
		}
		//---------------------------------------------------------------------------
		//  Checks the database version
		//---------------------------------------------------------------------------
		private int CheckDatabaseVersion()
		{
			int status, statusBits;
			string msg = null;
			string strSql = null;
			string strWrk = null;

			statusBits = 0;

			msg = string.Empty;
			strWrk = string.Empty;
			strSql = string.Empty;

			status = statusBits;
			return status;
		}

		//------------------------------------------------------------------
		//  Initializes constant values
		//------------------------------------------------------------------
		private void InitializeVariables()
		{
			FileVersionInfo fileVersionInfo;

			// Get *.exe Version from application file
			fileVersionInfo = null;
			applicationFullyQualifiedName = System.Reflection.Assembly.GetExecutingAssembly().GetModules(false)[0].FullyQualifiedName;
			fileVersionInfo = FileVersionInfo.GetVersionInfo(applicationFullyQualifiedName);
			applicationVersion = fileVersionInfo.FileVersion;
			xsdVersion = applicationVersion;
			loaderVersion = "PDR_" + applicationVersion;
			userRolePrivs = "";
			dbVersion = "";
			collectorVersion = "";

			mainFormCaption = fileVersionInfo.ProductName;
			compatibleDatabaseVersion = applicationVersion.Substring(0, applicationVersion.LastIndexOf("."));
			dbLoaderFilesPath = @"C:\Exams\DbLoaderFiles\";

			loadReportPath = dbLoaderFilesPath + "LoadErrorReport.txt";
			dataReportPath = dbLoaderFilesPath + "DataReport.txt";
			errorReportPath = dbLoaderFilesPath + "ExamsPcPdrDataErrors.txt";
			importLogPath = dbLoaderFilesPath + "ImportLog.txt";
			traceLogPath = dbLoaderFilesPath + "TraceLog.txt";
			importDataPath = string.Empty;
			importDataFileCreatedBy = string.Empty;

			defaultImportPdrDataPath = @"C:\Exams\StdExams\CseData.cse";
			defaultImportXmlDataPath = dbLoaderFilesPath + @"PdrCseData.xml";

			defaultDbConnectionString = "Data Source=@tnsname;User Id=@username;Password=@password";
			dbConnectionString = defaultDbConnectionString;
			userPrivilegesOk = true;
			hasOracleClient = true;
			networkIsAlive = false;
		}

		//------------------------------------------------------------------
		//  Initializes constant values and events for this form
		//------------------------------------------------------------------
		private void InitializeThisForm()
		{
			DateTime dTime = DateTime.Now;
			string msg = null;

			// Set form caption line
			this.Text = mainFormCaption + " - Version " + applicationVersion;

			// Place initialization information into info window

			tbxOutputWindow.AppendText("Initialized " + dTime.ToString() + "\r\n" + "\r\n");
			statusBarMainPanel.Width = this.Width - 2;

			// Hide the debug panel
			pnlDebugControls.Visible = false;
			this.Height = this.Height - pnlDebugControls.Height + statusBar.Height;
			statusBar.Text = "Ready";

			// Disable Oracle Buttons if Oracle Client is not installed
			if ((hasOracleClient == false) || (networkIsAlive == false))
			{
				btnLoadData.Visible = false;
			}
			pnlMainControls.Enabled = true;
			pnlViewControls.Enabled = false;

			// Default to PDR import
			radioButtonImportPdr.Checked = true;
			radioButtonImportXml.Checked = false;

			// Control panel initialization
			if (ModifierKeys == (Keys.Control|Keys.Shift))
			{
				SetDebugMode();
			}
		}

		//---------------------------------------------------------------------------
		//  Resets view and list controls
		//---------------------------------------------------------------------------
		private void ResetControls()
		{
			timerControlFlash.Stop();

			btnViewLoadReport.Text = "Load Report";
			btnViewLoadReport.ForeColor = Color.Black;
			btnViewLoadReport.BackColor = SystemColors.Control;
			btnViewLoadReport.Focus();
			pnlViewControls.Enabled = false;
			btnViewTraceLog.Enabled = false;
			pnlListBoxControls.Enabled = false;
		}
		//------------------------------------------------------------------
		private void DisableControls()
		{
			timerControlFlash.Stop();

			btnViewLoadReport.Text = "Load Report";
			btnViewLoadReport.ForeColor = Color.Black;
			btnViewLoadReport.BackColor = SystemColors.Control;
			btnViewLoadReport.Focus();
			pnlViewControls.Enabled = false;
			btnViewTraceLog.Enabled = false;
			pnlListBoxControls.Enabled = false;
		}

		//------------------------------------------------------------------
		private void EnableControls()
		{
			try
			{
				btnViewLoadReport.Focus();
				pnlViewControls.Enabled = true;
				btnViewTraceLog.Enabled = true;
				if (applicationStatus == 99)
				{
					btnLoadData.Visible = false;
					btnViewLoadReport.Text = "Error Report";
				}
				else
				{
					btnViewLoadReport.Text = "Load Report";
				}
				pnlListBoxControls.Enabled = true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine("MainForm::EnableControls - " + ex.Message);
			}
		}

		//------------------------------------------------------------------
		private int InitializeApplication()
		{
			int status = 0;

			if (File.Exists(loadReportPath))
			{
				File.Delete(loadReportPath);
			}
			if (File.Exists(importLogPath))
			{
				File.Delete(importLogPath);
			}
			if (File.Exists(errorReportPath))
			{
				File.Delete(errorReportPath);
			}
			arlUniqueSettingIdList = new ArrayList();
			status = GetCommandLineParameters();

			UpdateUiControls();

			return status;
		}
		//------------------------------------------------------------------
		private void InitializeSelectionLists()
		{
			StringBuilder sb = null;
			ArrayList arlStrings = null;
			DataFile dFile = null;
			int status = 0;
			int length = 0;
			int count = 0;
			string strSetting = null;
			int newCount = 0;
			string item = null;
			string settingDate = null;
			FireForm fireForm = null;

			sb = null;
			arlStrings = null;
			dFile = null;

			item = null;
			settingDate = null;

			status = 0;
			length = 0;
			count = 0;
			newCount = 0;
			dFile = new DataFile();

			status = CheckFileExtension(importDataPath);
			if (status == 0)
			{
				status = dFile.OpenDataFile(importDataPath);
				if (status == 0)
				{
					sb = new StringBuilder();
					arlStrings = new ArrayList();
					lvwAvailableItems.Items.Clear();
					lvwSelectedItems.Items.Clear();

					// Get Fire Data
					length = dFile.arlFireInformation.Count;
					if (length > 0)
					{
						fireForm = new FireForm(tbxOutputWindow, dFile, importDataPath);
						fireForm.ShowDialog();
					}

					// Get Setting Data
					length = dFile.arlSettingData.Count;
					if (length > 0)
					{
						newCount = 0;
						count = 0;
						while (count < length)
						{
							//  Create report link
							strSetting = dFile.arlSettingData[count].ToString();

							//  Replace spaces with commas
							strSetting = ConvertSsvToCsv(strSetting);

							//  Create arraylist from Csv data string
							arlStrings = ExtractCsvSubStrings(strSetting);

							//  build report link string
							sb.Remove(0, sb.Length);
							sb.Append(arlStrings[0].ToString());
							sb.Append(arlStrings[1].ToString());
							sb.Append(arlStrings[2].ToString());
							sb.Append(arlStrings[3].ToString());
							sb.Append(arlStrings[4].ToString());
							item = sb.ToString();

							//  build survey date
							sb.Append(" - ");
							sb.Append(arlStrings[11].ToString());
							settingDate = arlStrings[11].ToString();

							//  Add value to list box
							lvwAvailableItems.Items.Add(item);
							newCount = lvwAvailableItems.Items.Count - 1;
							lvwAvailableItems.Items[newCount].SubItems.Add(settingDate);
							count = count + 1;
						}
						lvwAvailableItems.Focus();
						lvwAvailableItems.TopItem.Selected = true;
					}
					else
					{
						status = 99;
					}

					if (status == 0)
					{
						length = dFile.arlVersionInformation.Count;
						if (length > 0)
						{
							importDataFileCreatedBy = dFile.arlVersionInformation[0].ToString();
							dataFileVersion = importDataFileCreatedBy.Substring(0, importDataFileCreatedBy.IndexOf(" "));
							CheckApplicationVersionInfo();
							collectorVersion = "PDR_" + dataFileVersion;
							tbxOutputWindow.AppendText("Data File created by: " + importDataFileCreatedBy + "\r\n");
							Trace.WriteLine("Data File Created by: " + importDataFileCreatedBy);
						}
						else
						{
							tbxOutputWindow.AppendText("The Data File Version, " + importDataPath + ", " +
								"is invalid!" + "\r\n");
							Trace.WriteLine("Data File Version, " + importDataPath + ", is invalid!");
							status = 99;
						}
					}
				}
				else
				{
					tbxOutputWindow.AppendText("PDR Data File, " + importDataPath + ", is invalid!" + "\r\n");
					Trace.WriteLine("PDR Data File, " + importDataPath + ", is invalid!");
					status = 99;
				}
			}
			UpdateUiControls();
		}
		//------------------------------------------------------------------
		private static string ConvertSsvToCsv(string strSsv)
		{
			string strCsv = null;

			strCsv = strSsv.Replace(" ", ",");
			strCsv = strCsv.Replace(@"+", @" ");

			return strCsv;
		}
		//------------------------------------------------------------------
		private static ArrayList ExtractCsvSubStrings(string csvString)
		{
			int count;

			string[] strings = null;
			ArrayList alStrings = null;

			strings = null;
			alStrings = null;

			char[] separators = new char[1];
			separators[0] = ',';

			strings = csvString.Split(separators);
			alStrings = new ArrayList();

			count = 0;
			while (count < strings.Length)
			{
				alStrings.Add(strings[count]);
				count = count + 1;
			}
			return alStrings;
		}
		//------------------------------------------------------------------
		private int GetCommandLineParameters()
		{
			string[] args = null;
			int status = 0;

			args = System.Environment.GetCommandLineArgs();
			if (args.Length == 2)
			{
				if (args[1].Length != 0)
				{
					importDataPath = args[1].ToLower();
				}
				else
				{
					importDataPath = defaultImportPdrDataPath;
				}

				if (! File.Exists(importDataPath) || CheckFileExtension(importDataPath) != 0)
				{
					tbxOutputWindow.AppendText("The PDR File, " + importDataPath + ", does not exist or is invalid!\r\n\r\n");
					Trace.WriteLine("The PDR File, " + importDataPath + ", does not exist or is invalid!");
					status = 99;
				}
			}
			else
			{
				MessageBox.Show("Application cannot run standalone!\n\n" +
					"Please close this application and run ExamsPC_win7\nto load PDR Data!",
					"Exams Data Report - Standalone Usage Invalid",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				tbxOutputWindow.AppendText("Standalone Usage Invalid - Runtime parameters missing!\r\n");
				Trace.WriteLine("Standalone Usage Invalid - Runtime parameters missing!");
				status = 99;
			}
			return status;
		}

		//----------------------------------------------------
		private int InitializeTraceLog()
		{
			int status = 0;

			status = 0;

			try
			{
				// create a writer and open the file
				traceLog = new FileStream(traceLogPath, FileMode.Create);
				Trace.Listeners.Add(new TextWriterTraceListener(traceLog));
				Trace.AutoFlush = true;
				Trace.WriteLine(applicationName + " Version " + applicationVersion + 
					" Trace Log - Initialized: " +
					DateTime.Now.ToString("G", DateTimeFormatInfo.InvariantInfo));
				Trace.WriteLine(" ");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				status = 9;
			}
			return status;
		}

		//------------------------------------------------------------------
		private int OpenDataFile()
		{
			OpenFileDialog pdrFileDlg = null;
			int status = 0;

			status = 0;

			lvwAvailableItems.Items.Clear();
			lvwSelectedItems.Items.Clear();

			pdrFileDlg = new OpenFileDialog();

			pdrFileDlg.RestoreDirectory = true;
			pdrFileDlg.CheckFileExists = true;
			pdrFileDlg.CheckPathExists = true;
			pdrFileDlg.Filter = "PDR Files (*.pdr;*.cse;*.im)|*.pdr;*.cse;*.im";
			pdrFileDlg.Title = "Select PDR File for Import.";

            try
            {
				if (pdrFileDlg.ShowDialog() == DialogResult.OK)
				{
					importDataPath = pdrFileDlg.FileName.ToLower();
					status |= CheckFileExtension(importDataPath);
					if (status == 0)
					{
						importDataPath = pdrFileDlg.FileName.ToLower();
						if (!(
							importDataPath.IndexOf(".pdr") >= 0 ||
							importDataPath.IndexOf(".cse") >= 0 ||
							importDataPath.IndexOf(".im") >= 0 ||
							importDataPath.IndexOf(".xml") >= 0
							))
						{
							status = 99;
						}
					}
					if (status != 0)
					{
						MessageBox.Show("The file selected is not a valid PDR File!\n\n", "File Open Error",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						tbxOutputWindow.AppendText("The PDR File, " + importDataPath + ", is invalid!\r\n\r\n");
						Trace.WriteLine("The PDR File, " + importDataPath + ", is invalid!");
					}
				}
				else
				{
					importDataPath = defaultImportPdrDataPath;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				Trace.WriteLine("ERROR: " + ex.Message, this.ToString());
			}

			return status;
		}
		//------------------------------------------------------------------
		private int OpenXmlFile()
		{
			OpenFileDialog xmlFileDlg = null;
			int status = 0;

			status = 0;

			lvwAvailableItems.Items.Clear();
			lvwSelectedItems.Items.Clear();

			xmlFileDlg = new OpenFileDialog();
			xmlFileDlg.InitialDirectory = @"C:\Exams\DbLoaderFiles";

			xmlFileDlg.RestoreDirectory = true;
			xmlFileDlg.CheckFileExists = true;
			xmlFileDlg.CheckPathExists = true;
			xmlFileDlg.Filter = "XML Files (*.xml)|*.xml";
			xmlFileDlg.Title = "Select XML File for Import.";

			try
			{
				if (xmlFileDlg.ShowDialog() == DialogResult.OK)
				{
					importDataPath = xmlFileDlg.FileName.ToLower();
					status |= CheckFileExtension(importDataPath);
					if (status == 0)
					{
						importDataPath = xmlFileDlg.FileName.ToLower();
						if (!(
							importDataPath.IndexOf(".xml") >= 0
							))
						{
							status = 99;
						}
					}
					if (status != 0)
					{
						MessageBox.Show("The file selected is not a valid XML File!\n\n", "File Open Error",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						tbxOutputWindow.AppendText("The XML File, " + importDataPath + ", is invalid!\r\n\r\n");
						Trace.WriteLine("The XML File, " + importDataPath + ", is invalid!");
					}
				}
				else
				{
					importDataPath = defaultImportPdrDataPath;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				Trace.WriteLine("ERROR: " + ex.Message, this.ToString());
			}

			return status;
		}
		//------------------------------------------------------------------
		private void GetTnsName()
		{
			string name = null;
			int position = 0;
			int length = 0;

			name = dbConnectionString;

			position = name.IndexOf("Data Source=");
			position += 12;
			length = name.IndexOf(";User Id=");
			length -= position;
			name = name.Substring(position, length);

			tnsnameDbCnn = name;
		}
		//------------------------------------------------------------------
		private int GetDbConnection()
		{
			int status = 0;

			return status;
		}
		//------------------------------------------------------------------
		private void GetIwebConnection()
		{
			string dbCnnPath = null;
			StreamReader sReader = null;
			string strLine = null;
			string saveCopyDbCnnPath = null;

			dbCnnPath = @"C:\exams\DbLoaderFiles\DbCnnString.txt";
			saveCopyDbCnnPath = @"C:\exams\DbLoaderFiles\SaveCopyDbCnnString.txt";
			if (! File.Exists(dbCnnPath) && File.Exists(saveCopyDbCnnPath))
			{
				File.Copy(saveCopyDbCnnPath, dbCnnPath);
			}

			// read Iweb Credentials from file
			if (File.Exists(dbCnnPath))
			{
				try
				{
					// read the connection string line by line
					sReader = new StreamReader(dbCnnPath);
					while(sReader.Peek() >= 0)
					{
						strLine = sReader.ReadLine();
						if (strLine.IndexOf("@") > 0)
						{
							dbConnectionString = strLine;
						}
					}
				}
				finally
				{
					if (sReader != null) sReader.Dispose();
				}
			}
		}
		//------------------------------------------------------------------
		#endregion

		#region private methods - user interface

		//------------------------------------------------------------------
		private void lvwAvailableItems_DoubleClick(object sender, System.EventArgs e)
		{
			int selectedIndex = 0;

			// clear selected list items to prevent multiple selections activation
			lvwSelectedItems.SelectedItems.Clear();
			if (lvwAvailableItems.Items.Count > 0)
			{
				selectedIndex = lvwAvailableItems.SelectedIndices[0];
			}
			Add();
			int length = lvwAvailableItems.Items.Count;
			if (length > 0)
			{
				lvwAvailableItems.Focus();
				if (selectedIndex < length)
				{
					lvwAvailableItems.Items[selectedIndex].Selected = true;
				}
				else
				{
					lvwAvailableItems.Items[selectedIndex - 1].Selected = true;
				}
			}
			else if (lvwSelectedItems.Items.Count > 0)
			{
				lvwSelectedItems.Focus();
				lvwSelectedItems.TopItem.Selected = true;
			}
			UpdateUiControls();
		}
		//------------------------------------------------------------------
		private void lvwSelectedItems_DoubleClick(object sender, System.EventArgs e)
		{
			int selectedIndex = 0;
			
			// clear selected list items to prevent multiple selections activation
			lvwAvailableItems.SelectedItems.Clear();
			if (lvwSelectedItems.Items.Count > 0)
			{
				selectedIndex = lvwSelectedItems.SelectedIndices[0];
			}
			Remove();
			int length = lvwSelectedItems.Items.Count;
			if (length > 0)
			{
				lvwSelectedItems.Focus();
				if (selectedIndex < length)
				{
					lvwSelectedItems.Items[selectedIndex].Selected = true;
				}
				else
				{
					lvwSelectedItems.Items[selectedIndex - 1].Selected = true;
				}
			}
			else if (lvwAvailableItems.Items.Count > 0)
			{
				lvwAvailableItems.Focus();
				lvwAvailableItems.TopItem.Selected = true;
			}
			UpdateUiControls();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int selectedIndex = 0;

			if (lvwAvailableItems.Items.Count > 0)
			{
				if (lvwAvailableItems.SelectedItems.Count > 0)
				{
					selectedIndex = lvwAvailableItems.SelectedIndices[0];
				}
				else
				{
					selectedIndex = 0;
				}
			}
			Add();
			int length = lvwAvailableItems.Items.Count;
			if (length > 0)
			{
				lvwAvailableItems.Focus();
				if (selectedIndex < length)
				{
					lvwAvailableItems.Items[selectedIndex].Selected = true;
				}
				else
				{
					lvwAvailableItems.Items[selectedIndex - 1].Selected = true;
				}
			}
			else if (lvwSelectedItems.Items.Count > 0)
			{
				lvwSelectedItems.Focus();
				lvwSelectedItems.TopItem.Selected = true;
			}
			UpdateUiControls();
		}
		//------------------------------------------------------------------
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			AddAll();
			// Set Selected focus
			// Make sure the list has at least one item
			if (lvwSelectedItems.Items.Count > 0)
			{
				lvwSelectedItems.Focus();
				lvwSelectedItems.TopItem.Selected = true;
			}
			UpdateUiControls();
		}
		//------------------------------------------------------------------
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			int selectedIndex = 0;

			if (lvwSelectedItems.Items.Count > 0)
			{
				if (lvwSelectedItems.SelectedItems.Count > 0)
				{
					selectedIndex = lvwSelectedItems.SelectedIndices[0];
				}
				else
				{
					selectedIndex = 0;
				}
			}
			Remove();
			int length = lvwSelectedItems.Items.Count;
			if (length > 0)
			{
				lvwSelectedItems.Focus();
				if (selectedIndex < length)
				{
					lvwSelectedItems.Items[selectedIndex].Selected = true;
				}
				else
				{
					lvwSelectedItems.Items[selectedIndex - 1].Selected = true;
				}
			}
			else if (lvwAvailableItems.Items.Count > 0)
			{
				lvwAvailableItems.Focus();
				lvwAvailableItems.TopItem.Selected = true;
			}
			UpdateUiControls();
		}
		//------------------------------------------------------------------
		private void btnRemoveAll_Click(object sender, System.EventArgs e)
		{
			RemoveAll();
			// Set Available focus
			// Make sure the list has at least one item
			if (lvwAvailableItems.Items.Count > 0)
			{
				lvwAvailableItems.Focus();
				lvwAvailableItems.TopItem.Selected = true;
			}
			UpdateUiControls();
		}
		//------------------------------------------------------------------
		private void Add()
		{
			int selectedIndex, selectedCount;
			string strItem = null;
			string settingDate = null;
			int newIndex = 0;

			strItem = null;
			settingDate = null;

			selectedIndex = 0;
			newIndex = 0;

			if (lvwAvailableItems.Items.Count > 0)
			{
				selectedCount = lvwAvailableItems.SelectedIndices.Count;
				if (selectedCount == 0)
				{
					strItem = lvwAvailableItems.Items[0].Text;
					settingDate = lvwAvailableItems.Items[0].SubItems[1].Text;
					lvwSelectedItems.Items.Add(strItem);
					newIndex = lvwSelectedItems.Items.Count - 1;
					lvwSelectedItems.Items[newIndex].SubItems.Add(settingDate);
					lvwAvailableItems.Items.RemoveAt(0);
				}
				else if (selectedCount == 1)
				{
					selectedIndex = lvwAvailableItems.SelectedIndices[0];
					strItem = lvwAvailableItems.Items[selectedIndex].Text;
					settingDate = lvwAvailableItems.Items[selectedIndex].SubItems[1].Text;
					lvwSelectedItems.Items.Add(strItem);
					newIndex = lvwSelectedItems.Items.Count - 1;
					lvwSelectedItems.Items[newIndex].SubItems.Add(settingDate);
					lvwAvailableItems.Items.RemoveAt(selectedIndex);
				}
				else if (selectedCount > 1)
				{
					do
					{
						selectedIndex = lvwAvailableItems.SelectedIndices[0];
						strItem = lvwAvailableItems.Items[selectedIndex].Text;
						settingDate = lvwAvailableItems.Items[selectedIndex].SubItems[1].Text;
						lvwSelectedItems.Items.Add(strItem);
						newIndex = lvwSelectedItems.Items.Count - 1;
						lvwSelectedItems.Items[newIndex].SubItems.Add(settingDate);
						lvwAvailableItems.Items.RemoveAt(selectedIndex);
					} while (lvwAvailableItems.SelectedIndices.Count > 0);
				}
			}
		}
		//------------------------------------------------------------------
		private void AddAll()
		{
			int newIndex = 0;
			string strItem = null;
			string settingDate = null;

			strItem = null;
			settingDate = null;
			newIndex = 0;


			if (lvwAvailableItems.Items.Count > 0)
			{
				while (lvwAvailableItems.Items.Count > 0)
				{
					strItem = lvwAvailableItems.Items[0].Text;
					settingDate = lvwAvailableItems.Items[0].SubItems[1].Text;
					lvwSelectedItems.Items.Add(strItem);
					newIndex = lvwSelectedItems.Items.Count - 1;
					lvwSelectedItems.Items[newIndex].SubItems.Add(settingDate);
					lvwAvailableItems.Items.RemoveAt(0);
				}
			}
		}
		//------------------------------------------------------------------
		private void Remove()
		{
			int selectedIndex, selectedCount;
			string strItem = null;
			string settingDate = null;
			int newIndex = 0;

			strItem = null;
			settingDate = null;

			selectedIndex = 0;
			newIndex = 0;


			if (lvwSelectedItems.Items.Count > 0)
			{
				selectedCount = lvwSelectedItems.SelectedIndices.Count;
				if (selectedCount == 0)
				{
					lvwSelectedItems.Items[0].Selected = true;
					strItem = lvwSelectedItems.Items[0].Text;
					settingDate = lvwSelectedItems.Items[0].SubItems[1].Text;
					lvwAvailableItems.Items.Add(strItem);
					newIndex = lvwAvailableItems.Items.Count - 1;
					lvwAvailableItems.Items[newIndex].SubItems.Add(settingDate);
					lvwSelectedItems.Items.RemoveAt(0);
				}
				else if (selectedCount == 1)
				{
					selectedIndex = lvwSelectedItems.SelectedIndices[0];
					strItem = lvwSelectedItems.Items[selectedIndex].Text;
					settingDate = lvwSelectedItems.Items[selectedIndex].SubItems[1].Text;
					lvwAvailableItems.Items.Add(strItem);
					newIndex = lvwAvailableItems.Items.Count - 1;
					lvwAvailableItems.Items[newIndex].SubItems.Add(settingDate);
					lvwSelectedItems.Items.RemoveAt(selectedIndex);
				}
				else if (selectedCount > 1)
				{
					do
					{
						selectedIndex = lvwSelectedItems.SelectedIndices[0];
						strItem = lvwSelectedItems.Items[selectedIndex].Text;
						settingDate = lvwSelectedItems.Items[selectedIndex].SubItems[1].Text;
						lvwAvailableItems.Items.Add(strItem);
						newIndex = lvwAvailableItems.Items.Count - 1;
						lvwAvailableItems.Items[newIndex].SubItems.Add(settingDate);
						lvwSelectedItems.Items.RemoveAt(selectedIndex);
					} while (lvwSelectedItems.SelectedIndices.Count > 0);
				}
			}
		}
		//------------------------------------------------------------------
		private void RemoveAll()
		{
			int newIndex = 0;
			string strItem = null;
			string settingDate = null;

			strItem = null;
			settingDate = null;
			newIndex = 0;


			if (lvwSelectedItems.Items.Count > 0)
			{
				while (lvwSelectedItems.Items.Count > 0)
				{
					strItem = lvwSelectedItems.Items[0].Text;
					settingDate = lvwSelectedItems.Items[0].SubItems[1].Text;
					lvwAvailableItems.Items.Add(strItem);
					newIndex = lvwAvailableItems.Items.Count - 1;
					lvwAvailableItems.Items[newIndex].SubItems.Add(settingDate);
					lvwSelectedItems.Items.RemoveAt(0);
				}
			}
		}
		//------------------------------------------------------------------
		private void UpdateUiControls()
		{
			// set button enable values
			if (lvwSelectedItems.Items.Count <= 0)
			{
				btnCreateDataReport.Enabled = false;
				btnLoadData.Visible = false;
				btnRemove.Enabled = false;
				btnRemoveAll.Enabled = false;
			}
			else if (lvwSelectedItems.Items.Count > 0)
			{
				btnCreateDataReport.Enabled = true;
				btnLoadData.Visible = false;
				btnRemove.Enabled = true;
				btnRemoveAll.Enabled = true;
			}
			if (lvwAvailableItems.Items.Count <= 0)
			{
				btnAdd.Enabled = false;
				btnAddAll.Enabled = false;
			}
			else if (lvwAvailableItems.Items.Count > 0)
			{
				btnAdd.Enabled = true;
				btnAddAll.Enabled = true;
			}
		}
		//------------------------------------------------------------------
		#endregion
	}
}
