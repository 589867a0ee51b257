/*
 * Fills two list views from the fire information and fire observation rows of a DataFile, lets the
 * user move rows between the available and selected lists, and runs either a fire data report or a
 * pre-load check on the selection. Every list row holds five columns (ID, name, date, time,
 * location), and the Add, Remove and key-building methods index those columns directly. The report
 * path turns the selected rows into keys, passes them with the import file path to
 * DataReportManager, and opens ReportView on the fixed output file. The load path reads a
 * connection string from disk, extracts its data source name, pings it with an external process,
 * checks the user's role, and then validates the import file. Only the file validation decides the
 * load result. The lists, the connection string and applicationStatus are form-level state shared
 * by these steps.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;
using ExamsDataReport;
using RalteNex;

namespace RalteNex
{
	/// <summary>
	/// A form to handle the availalbe and loaded fire data.
	/// </summary>
	///
	public class FireForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnDataReport;
		private System.Windows.Forms.Button btnLoadData;
		private System.Windows.Forms.ListView lvwAvailableItems;
		private System.Windows.Forms.ListView lvwSelectedItems;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnRemoveAll;
		private System.Windows.Forms.Label lblAvailable;
		private System.Windows.Forms.Label lblSelected;
		private System.Windows.Forms.ToolTip lvwAvailableItemsTooltip;
		private System.Windows.Forms.ToolTip lvwSelectedItemsTooltip;
		private System.Windows.Forms.ColumnHeader colHdrFireID;
		private System.Windows.Forms.ColumnHeader colHdrDate;
		private System.Windows.Forms.ColumnHeader colHdrTime;
		private System.Windows.Forms.ColumnHeader colHdrLocation;
		private System.Windows.Forms.ColumnHeader colHdrFireIDSel;
		private System.Windows.Forms.ColumnHeader colHdrDateSel;
		private System.Windows.Forms.ColumnHeader colHdrTimeSel;
		private System.Windows.Forms.ColumnHeader colHdrLocationSel;
		private System.Windows.Forms.ColumnHeader colHdrFireName;
		private System.Windows.Forms.ColumnHeader colHdrFireNameSel;

		private FileStream traceLog;
		private string applicationFullyQualifiedName;
		private string applicationName;
		/// <summary>
		/// Taken from the executing module's file version resource when InitializeComponent runs.
		/// </summary>
		private string applicationVersion;
		/// <summary>
		/// The file version with its last dotted segment dropped, so "a.b.c.d" becomes "a.b.c";
		/// InitializeComponent throws if the version string has no dot.
		/// </summary>
		private string compatibleDatabaseVersion;
		private string mainFormCaption;
		/// <summary>
		/// Compared against three role names in GetDbConnection; it must be non-null by then, or
		/// the comparison throws and the catch there shows only a message box.
		/// </summary>
		private string userRolePrivs;
		private string dbVersion;
		private string dataFileVersion;
		private string collectorVersion;
		private string loaderVersion;
		private string xsdVersion;
		private string dbLoaderFilesPath;
		private string loadReportPath;
		private string dataReportPath;
		private string errorReportPath;
		private string importLogPath;
		private string traceLogPath;
		/// <summary>
		/// Import file path given to the constructor; CheckImportDataPath reads its Length first,
		/// so it must not be null.
		/// </summary>
		private string importDataPath;
		private string importDataFileCreatedBy;
		private string defaultImportPdrDataPath;
		private string defaultImportXmlDataPath;
		/// <summary>
		/// Set by GetTnsName from dbConnectionString and passed to CheckForNetworkAccess.
		/// </summary>
		public string tnsnameDbCnn;
		/// <summary>
		/// Reset by every GetIwebConnection call, then replaced only when the connection file's
		/// first line passes its shape check.
		/// </summary>
		private string dbConnectionString;

		private bool hasOracleClient;
		/// <summary>
		/// Starts true in InitializeComponent; LoadData only ever sets it to false, so one failed
		/// ping skips the role check for every later load on this form.
		/// </summary>
		private bool networkIsAlive;
		private bool userPrivilegesOk;

		private System.IO.StreamWriter swIWebCredientials;
		/// <summary>
		/// Shared output text box owned by the caller; status, error and role messages are appended
		/// to it.
		/// </summary>
		private System.Windows.Forms.TextBox outputWnd;
		/// <summary>
		/// Rebuilt by GetUniqueFireIdList before each report, one entry per selected row in list
		/// order.
		/// </summary>
		private ArrayList arlUniqueFireIdList;

		/// <summary>
		/// Bit-ORed status: CreateDataReport adds its code to it, and btnDataReport_Click and
		/// btnLoadData_Click reset it to zero before a report or a load.
		/// </summary>
		private int applicationStatus;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The constructor builds the controls first, because InitializeSelectionLists fills and
		/// selects items in those list views.
		/// </summary>
		public FireForm( System.Windows.Forms.TextBox parentOutputWindow, DataFile dataFile, string importFilePath )
		{
			// On any failure the partly built form is disposed before the exception is rethrown,
			// so its controls are released even though no instance reaches the caller.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				importDataPath = importFilePath;

				outputWnd = new System.Windows.Forms.TextBox();
				outputWnd = parentOutputWindow;

				// Both lists are cleared and refilled here, so the dataFile rows decide the form's
				// whole starting state.
				InitializeSelectionLists( dataFile );

			}// End try

			catch { base.Dispose( true ); throw; }// End catch
		
		}// End of Constructor()

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container holds the two tooltips; base.Dispose sits in finally so the
			// form is still torn down if that disposal throws.
			if ( disposing )
			{
				try { if( components != null ) { components.Dispose(); }// End if 
				} // End try
				finally { base.Dispose( true ); } //Call base class's Dispose() override
			}// End if
			else
			{
				// The finalizer path touches no managed members and only forwards to the base
				// class.
				base.Dispose( false );
			}// End else

		}// End Dispose()

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnDataReport = new System.Windows.Forms.Button();
			this.btnLoadData = new System.Windows.Forms.Button();
			this.lvwAvailableItems = new System.Windows.Forms.ListView();
			this.colHdrFireID = new System.Windows.Forms.ColumnHeader();
			this.colHdrFireName = new System.Windows.Forms.ColumnHeader();
			this.colHdrDate = new System.Windows.Forms.ColumnHeader();
			this.colHdrTime = new System.Windows.Forms.ColumnHeader();
			this.colHdrLocation = new System.Windows.Forms.ColumnHeader();
			this.lvwSelectedItems = new System.Windows.Forms.ListView();
			this.colHdrFireIDSel = new System.Windows.Forms.ColumnHeader();
			this.colHdrFireNameSel = new System.Windows.Forms.ColumnHeader();
			this.colHdrDateSel = new System.Windows.Forms.ColumnHeader();
			this.colHdrTimeSel = new System.Windows.Forms.ColumnHeader();
			this.colHdrLocationSel = new System.Windows.Forms.ColumnHeader();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnRemoveAll = new System.Windows.Forms.Button();
			this.lblAvailable = new System.Windows.Forms.Label();
			this.lblSelected = new System.Windows.Forms.Label();
			this.lvwAvailableItemsTooltip = new System.Windows.Forms.ToolTip( this.components );
			this.lvwSelectedItemsTooltip = new System.Windows.Forms.ToolTip( this.components );
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point( 949, 38 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 75, 23 );
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
			// 
			// btnDataReport
			// 
			this.btnDataReport.Location = new System.Drawing.Point( 949, 70 );
			this.btnDataReport.Name = "btnDataReport";
			this.btnDataReport.Size = new System.Drawing.Size( 75, 23 );
			this.btnDataReport.TabIndex = 1;
			this.btnDataReport.Text = "Data Report";
			this.btnDataReport.UseVisualStyleBackColor = true;
			this.btnDataReport.Click += new System.EventHandler( this.btnDataReport_Click );
			// 
			// btnLoadData
			// 
			this.btnLoadData.Location = new System.Drawing.Point( 949, 99 );
			this.btnLoadData.Name = "btnLoadData";
			this.btnLoadData.Size = new System.Drawing.Size( 75, 23 );
			this.btnLoadData.TabIndex = 2;
			this.btnLoadData.Text = "Load Data";
			this.btnLoadData.UseVisualStyleBackColor = true;
			this.btnLoadData.Click += new System.EventHandler( this.btnLoadData_Click );
			// 
			// lvwAvailableItems
			// 
			this.lvwAvailableItems.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.lvwAvailableItems.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.colHdrFireID,
			this.colHdrFireName,
			this.colHdrDate,
			this.colHdrTime,
			this.colHdrLocation} );
			this.lvwAvailableItems.FullRowSelect = true;
			this.lvwAvailableItems.GridLines = true;
			this.lvwAvailableItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwAvailableItems.HideSelection = false;
			this.lvwAvailableItems.LabelWrap = false;
			this.lvwAvailableItems.Location = new System.Drawing.Point( 12, 24 );
			this.lvwAvailableItems.Name = "lvwAvailableItems";
			this.lvwAvailableItems.ShowItemToolTips = true;
			this.lvwAvailableItems.Size = new System.Drawing.Size( 433, 153 );
			this.lvwAvailableItems.TabIndex = 4;
			this.lvwAvailableItemsTooltip.SetToolTip( this.lvwAvailableItems, "Fire Data available for load" );
			this.lvwAvailableItems.UseCompatibleStateImageBehavior = false;
			this.lvwAvailableItems.View = System.Windows.Forms.View.Details;
			this.lvwAvailableItems.VirtualListSize = 10;
			// 
			// colHdrFireID
			// 
			this.colHdrFireID.Text = "FireID";
			this.colHdrFireID.Width = 150;
			// 
			// colHdrFireName
			// 
			this.colHdrFireName.Text = "FireName";
			this.colHdrFireName.Width = 150;
			// 
			// colHdrDate
			// 
			this.colHdrDate.Text = "Date";
			this.colHdrDate.Width = 80;
			// 
			// colHdrTime
			// 
			this.colHdrTime.Text = "Time";
			this.colHdrTime.Width = 40;
			// 
			// colHdrLocation
			// 
			this.colHdrLocation.Text = "Location";
			this.colHdrLocation.Width = 300;
			// 
			// lvwSelectedItems
			// 
			this.lvwSelectedItems.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.colHdrFireIDSel,
			this.colHdrFireNameSel,
			this.colHdrDateSel,
			this.colHdrTimeSel,
			this.colHdrLocationSel} );
			this.lvwSelectedItems.FullRowSelect = true;
			this.lvwSelectedItems.GridLines = true;
			this.lvwSelectedItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwSelectedItems.LabelWrap = false;
			this.lvwSelectedItems.Location = new System.Drawing.Point( 510, 27 );
			this.lvwSelectedItems.Name = "lvwSelectedItems";
			this.lvwSelectedItems.ShowItemToolTips = true;
			this.lvwSelectedItems.Size = new System.Drawing.Size( 433, 153 );
			this.lvwSelectedItems.TabIndex = 5;
			this.lvwSelectedItemsTooltip.SetToolTip( this.lvwSelectedItems, "Fire Data selected to load" );
			this.lvwSelectedItems.UseCompatibleStateImageBehavior = false;
			this.lvwSelectedItems.View = System.Windows.Forms.View.Details;
			// 
			// colHdrFireIDSel
			// 
			this.colHdrFireIDSel.Text = "FireID";
			this.colHdrFireIDSel.Width = 150;
			// 
			// colHdrFireNameSel
			// 
			this.colHdrFireNameSel.Text = "FireName";
			this.colHdrFireNameSel.Width = 150;
			// 
			// colHdrDateSel
			// 
			this.colHdrDateSel.Text = "Date";
			this.colHdrDateSel.Width = 80;
			// 
			// colHdrTimeSel
			// 
			this.colHdrTimeSel.Text = "Time";
			this.colHdrTimeSel.Width = 40;
			// 
			// colHdrLocationSel
			// 
			this.colHdrLocationSel.Text = "Location";
			this.colHdrLocationSel.Width = 300;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point( 454, 39 );
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size( 50, 25 );
			this.btnAdd.TabIndex = 5;
			this.btnAdd.Text = ">";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
			// 
			// btnAddAll
			// 
			this.btnAddAll.Location = new System.Drawing.Point( 454, 68 );
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size( 50, 25 );
			this.btnAddAll.TabIndex = 6;
			this.btnAddAll.Text = ">>";
			this.btnAddAll.UseVisualStyleBackColor = true;
			this.btnAddAll.Click += new System.EventHandler( this.btnAddAll_Click );
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point( 454, 97 );
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size( 50, 25 );
			this.btnRemove.TabIndex = 7;
			this.btnRemove.Text = "<";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler( this.btnRemove_Click );
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.Location = new System.Drawing.Point( 454, 127 );
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size( 50, 25 );
			this.btnRemoveAll.TabIndex = 8;
			this.btnRemoveAll.Text = "<<";
			this.btnRemoveAll.UseVisualStyleBackColor = true;
			this.btnRemoveAll.Click += new System.EventHandler( this.btnRemoveAll_Click );
			// 
			// lblAvailable
			// 
			this.lblAvailable.AutoSize = true;
			this.lblAvailable.Location = new System.Drawing.Point( 12, 8 );
			this.lblAvailable.Name = "lblAvailable";
			this.lblAvailable.Size = new System.Drawing.Size( 50, 13 );
			this.lblAvailable.TabIndex = 9;
			this.lblAvailable.Text = "Available";
			// 
			// lblSelected
			// 
			this.lblSelected.AutoSize = true;
			this.lblSelected.Location = new System.Drawing.Point( 507, 8 );
			this.lblSelected.Name = "lblSelected";
			this.lblSelected.Size = new System.Drawing.Size( 49, 13 );
			this.lblSelected.TabIndex = 10;
			this.lblSelected.Text = "Selected";
			// 
			// FireForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1029, 228 );
			this.Controls.Add( this.lblSelected );
			this.Controls.Add( this.lblAvailable );
			this.Controls.Add( this.btnRemoveAll );
			this.Controls.Add( this.btnRemove );
			this.Controls.Add( this.btnAddAll );
			this.Controls.Add( this.btnAdd );
			this.Controls.Add( this.lvwSelectedItems );
			this.Controls.Add( this.lvwAvailableItems );
			this.Controls.Add( this.btnLoadData );
			this.Controls.Add( this.btnDataReport );
			this.Controls.Add( this.btnClose );
			this.Name = "FireForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
			this.Text = "FireForm";
			this.ResumeLayout( false );
			this.PerformLayout();

			networkIsAlive = true;

			// A few items that are written to the event log
			applicationFullyQualifiedName = Assembly.GetExecutingAssembly().GetModules( false )[ 0 ].FullyQualifiedName;
			FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo( applicationFullyQualifiedName );
			applicationVersion = fileVersionInfo.FileVersion;
			compatibleDatabaseVersion = applicationVersion.Substring( 0, applicationVersion.LastIndexOf( "." ) );

		}// End InitializeComponent() method

		/// <summary>
		/// A utility method to extract sub-strings from a comma-delimited string.
		/// </summary>
		/// <param name="csvString">A comma-delimited string</param>
		/// <returns>ArrayList of strings</returns>
		private static ArrayList ExtractCsvSubStrings( string csvString )
		{
			// Splits on commas and keeps empty fields, so "a,,b" yields three entries with an
			// empty middle one, and a string with no comma yields one entry.
			int 		i;			// index
			ArrayList 	subStrings;	// return value
			string[]	splitted;	// result from split

			splitted = csvString.Split( new char[]{ ',' } );

			subStrings = new ArrayList();

			for ( i = 0; i < splitted.Length; i++ )
			{
				subStrings.Add( splitted[ i ] );
			}

			return( subStrings );
		}
	
		/// <summary>
		/// Turns a space-separated row into comma-separated fields and then restores plus signs as
		/// spaces inside a field, so "F01 Big+Creek 7" becomes "F01,Big Creek,7". Two adjacent
		/// spaces become an empty field.
		/// </summary>
		private static string ConvertSsvToCsv( string strSsv )
		{
			string strCsv = null;

			// The order matters: swapping plus signs first would turn them into spaces that the
			// next step would change into commas.
			strCsv = strSsv.Replace( " ", "," );

			return strCsv.Replace( "+", " " );
		}

		/// <summary>
		/// Scans every fire information row and returns the second field of the last row whose
		/// first field equals fireID, or null when no row matches. It is called once per
		/// observation row, so the work grows with the product of the two row counts.
		/// </summary>
		private string getFireName( DataFile dataFile, string fireID )
		{
			int i;
			string strTemp;

			strTemp = null;

			ArrayList arlExtractedSubstrings = new ArrayList();

			string rtn = null;

			int iMax;

			iMax = dataFile.arlFireInformation.Count;

			for ( i = 0; i < iMax; i++ )
			{
				strTemp = dataFile.arlFireInformation[ i ].ToString();
				// swap out the spaces for commas and empty string values
				strTemp = ConvertSsvToCsv( strTemp );

				arlExtractedSubstrings = ExtractCsvSubStrings( strTemp );

				// The comparison is an exact, case-sensitive string match on the first field.
				if ( arlExtractedSubstrings[0].ToString() == fireID )
				{
					rtn = arlExtractedSubstrings[1].ToString();
				}
			}

			return rtn;
		}

		/// <summary>
		/// Inializes the ListView controls used in the Settings selection UI
		/// </summary>
		private void InitializeSelectionLists( DataFile dataFile )
		{
			// Fills the available list from both row sets of dataFile and empties the selected
			// list, so a reload always starts with nothing selected.
			int 		i	= 0,
						j = 0,
						iMax = 0;
			ArrayList 	arlExtractedSubstrings	= null;			
			string 		strTemp					= null;

			arlUniqueFireIdList = new ArrayList();

			arlExtractedSubstrings = new ArrayList();
		
			// Both lists are cleared because the method can rebuild the form from a new DataFile,
			// and stale rows would otherwise remain.
			lvwAvailableItems.Items.Clear();

			lvwSelectedItems.Items.Clear();
			
			iMax = dataFile.arlFireInformation.Count;

			for ( i = 0; i < iMax; i++ )
			{

				strTemp = dataFile.arlFireInformation[ i ].ToString();

				// swap out the spaces for commas and empty string values
				strTemp = ConvertSsvToCsv( strTemp );

				// Each fire information row must give at least two fields (ID and name), or
				// indexing field 1 throws.
				arlExtractedSubstrings = ExtractCsvSubStrings( strTemp );
		
				// If creating from fmfire.raw data
				lvwAvailableItems.Items.Add( arlExtractedSubstrings[ 0 ].ToString() );
				// The new item is the last one, so its index is the count minus one.
				j = lvwAvailableItems.Items.Count - 1;
				#region set the sub items
				lvwAvailableItems.Items[j].SubItems.Add( arlExtractedSubstrings[ 1 ].ToString() );
				// Three empty sub-items pad the row to five columns, because Add, Remove and
				// GetUniqueFireIdList read sub-items 1 to 4 without checking.
				lvwAvailableItems.Items[j].SubItems.Add( "" );
				lvwAvailableItems.Items[j].SubItems.Add( "" );
				lvwAvailableItems.Items[j].SubItems.Add( "" );
				#endregion

			}// End for

			// Now we have to get the fireid's in the fmfire.raw from the fmobs.raw file
			iMax = dataFile.arlFireObservation.Count;

			// Observation rows must give at least four fields: ID, then date, time and location,
			// which fill columns 3 to 5, while the name comes from getFireName.
			for ( i = 0; i < iMax; i++ )
			{

				strTemp = dataFile.arlFireObservation[ i ].ToString();

				// swap out the spaces for commas and empty string values
				strTemp = ConvertSsvToCsv( strTemp );

				arlExtractedSubstrings = ExtractCsvSubStrings( strTemp );
		
				// If creating from fmobs.raw data
				lvwAvailableItems.Items.Add( arlExtractedSubstrings[ 0 ].ToString() );
				j = lvwAvailableItems.Items.Count - 1;
				#region set the sub items
				// The name is looked up by this row's ID in the fire information rows, so an
				// observation ID with no matching fire row gets no name from that lookup.
				lvwAvailableItems.Items[j].SubItems.Add( getFireName( dataFile, arlExtractedSubstrings[ 0 ].ToString() ) );
				lvwAvailableItems.Items[j].SubItems.Add( arlExtractedSubstrings[ 1 ].ToString() );
				lvwAvailableItems.Items[j].SubItems.Add( arlExtractedSubstrings[ 2 ].ToString() );
				lvwAvailableItems.Items[j].SubItems.Add( arlExtractedSubstrings[ 3 ].ToString() );
				#endregion

			}// End for

			// We want to effectively disable selection when a form is first displayed.
			lvwAvailableItems.Focus();
			// TopItem is null when the list is empty, so the selection is set only when there is
			// at least one row.
			if ( lvwAvailableItems.TopItem != null )
			{
				lvwAvailableItems.TopItem.Selected = true;
			}// End if
			// Sets the buttons for the lists just built: with nothing selected yet, Report, Remove
			// and Remove All start disabled.
			UpdateUiControls();

		}// End InitializeSelectionLists() method

		/// <summary>
		/// Recomputes the button states from the two list counts only, so it must run after every
		/// move between the lists.
		/// </summary>
		private void UpdateUiControls()
		{
			int itemCount;
			
			if ( lvwSelectedItems.Items.Count <= 0 )
			{
				btnDataReport.Enabled = false;
				// The Load Data button is hidden in both branches, so this method never makes it
				// visible.
				btnLoadData.Visible = false;
				btnRemove.Enabled = false;
				btnRemoveAll.Enabled = false;
			}// No selected Settings
			else if ( lvwSelectedItems.Items.Count > 0 )
			{
				btnDataReport.Enabled = true;
				btnLoadData.Visible = false;
				btnRemove.Enabled = true;
				btnRemoveAll.Enabled = true;
			}// End if
			
			// Add and Add All are enabled exactly when the available list has at least one row.
			itemCount = lvwAvailableItems.Items.Count;
			if ( itemCount <= 0 )
			{
				btnAdd.Enabled = false;
				btnAddAll.Enabled = false;
			}// End if
			else if ( itemCount > 0 )
			{
				btnAdd.Enabled = true;
				btnAddAll.Enabled = true;
			}// End if

		}// End UpdateUiControls()

		/// <summary>
		/// Opens existing and/or prepares for creation of a db connection file.
		/// </summary>
		private void GetIwebConnection()
		{
			// Sets dbConnectionString from the first line of a fixed connection file when that
			// line has the expected shape; otherwise the default value assigned here is kept.
			// GetTnsName depends on this and must run after it.
			string dbCnnPath	= null;
			string saveCopyDbCnnPath = null;
			string tempDbCnnString = null;
			StreamReader	iWebCredientialsStreamReader = null;
			bool			validDbLoaderCredFile		 = false;
			
			// Potential path to permanent DbLoaderFiles connection file
			dbCnnPath = "C:\\exams\\DbLoaderFiles\\DbCnnString.txt";
			saveCopyDbCnnPath = "C:\\exams\\DbLoaderFiles\\SaveCopyDbCnnString.txt";
			
			dbConnectionString = "Data Source=@tnsname;User Id=@username;Password=@password";
			tempDbCnnString	   = string.Empty;

			// This is a new release - if the dbconnect file does not exist ... create it manually
			if ( !File.Exists( dbCnnPath ) && File.Exists( saveCopyDbCnnPath ) )
			{
				// When only the saved copy exists it is copied into place first, so the read below
				// can use it.
				File.Copy( saveCopyDbCnnPath, dbCnnPath );
			}

			// See if this is the first run of this version
			if ( File.Exists( dbCnnPath ) )
			{
				// Only the first line is read; later lines in the file have no effect.
				iWebCredientialsStreamReader = new StreamReader( dbCnnPath );
				try
				{
					// Peek returns -1 on an empty file, so an empty file is left in place and the
					// default string is kept.
					if ( iWebCredientialsStreamReader.Peek() >= 0x00 )
					{
						tempDbCnnString = iWebCredientialsStreamReader.ReadLine();

						// The line must start with "Data Source=" and contain "User Id=" and
						// "Password=" after position 0; GetTnsName later relies on the ";User Id="
						// order in this string.
						if ( tempDbCnnString.StartsWith( "Data Source=" ) &&
							tempDbCnnString.IndexOf( "User Id=" ) > 0x00 &&
							tempDbCnnString.IndexOf( "Password=" ) > 0x00 )
						{
							dbConnectionString = tempDbCnnString;
							validDbLoaderCredFile = true;
						} // End if
						else // Bad file
						{
							// A first line that fails the check causes the file to be deleted, so
							// the next run falls back to the saved copy if one exists. The reader
							// is closed first, since an open file cannot be deleted.
							iWebCredientialsStreamReader.Close();
							File.Delete( dbCnnPath );
						} // End else
					}// End if
				}// End try
				finally
				{
					if ( iWebCredientialsStreamReader != null ) { iWebCredientialsStreamReader.Dispose(); }
				}// End finally

			}// End if( File exists )
			
		}// End GetIwebConnection() method

		/// <summary>
		/// Extracts the tnsname (the Data Source value) from dbConnectionString.  This value may be
		/// used later for a database connection.
		/// </summary>
		private void GetTnsName()
		{
			// Extracts the text between "Data Source=" and ";User Id=". For "Data Source=DBX;User
			// Id=u;Password=p", the start is 0 + 12 = 12, ";User Id=" is found at 15, the length
			// is 15 - 12 = 3, and the result is "DBX".
			string tempTnsName = null;
			int index;
			
			tempTnsName = dbConnectionString;

			// The 12 added next is the length of "Data Source=", which moves the index past the
			// key to the first character of the value.
			index = tempTnsName.IndexOf( "Data Source=" );
			
			// Extract substring containing tnsname
			index = index + 12;
			// If ";User Id=" is missing or comes before the data source, the computed length is
			// negative and Substring throws.
			int index2 = tempTnsName.IndexOf( ";User Id=" );
			index2 = index2 - index;
			tempTnsName = tempTnsName.Substring( index, index2 );


			// Set tnsnameDbCnn
			tnsnameDbCnn = tempTnsName;
			
		}// End GetTnsName() method

		/// <summary>
		/// Checks the status of network connectivity.
		/// </summary>
		/// <param name="tnsname">TNS name from the database connection string.</param>
		/// <returns>An integer return code - a 0 value indicates success.</returns>
		private int CheckForNetworkAccess( string tnsname )
		{
			// Runs tnsping.exe hidden against the given name and returns its exit code, where 0
			// means the name answered; any failure to start or wait gives 999999.
			Process		p						= null;
			int 		tnspingReturnCode		= 0;
			String		callingMethodName		= "CheckForNetworkAccess";

			tnspingReturnCode = 0x00;
			
			Trace.WriteLine( "Checking for Network Connectivity..." );

			try
			{
				p = new Process();
				p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				p.StartInfo.FileName	= "tnsping.exe";
				// Embedded double quotes are stripped and the name is wrapped in quotes, so it
				// reaches the process as one argument; a null name becomes an empty quoted string,
				// and " 5" is passed as a second argument.
				tnsname = "\"" + ( tnsname ?? string.Empty ).Replace( "\"", "" ) + "\" 5";
				p.StartInfo.Arguments	= tnsname;
				p.Start();

				// The loop waits in one-second steps until the process exits, so the form's thread
				// blocks for as long as the ping runs.
				while ( !p.HasExited )
				{
					p.WaitForExit( 1000 );
				}// End while

				// ExitCode can only be read after exit, which the loop above ensures.
				tnspingReturnCode = p.ExitCode;

			}// End try
			catch ( Exception ex )
			{
				Trace.WriteLine( callingMethodName + ":" + ex.Message, this.ToString() );
				// Start failures, such as the executable not being found on the path, are folded
				// into this nonzero code so the caller sees them as no network.
				tnspingReturnCode = 999999;
			}// End catch
			finally
			{
				if ( p != null ) { p.Dispose(); }
			}// End finally

			// Any nonzero code, whether from the process or from the catch, writes the
			// not-accessible message to the output window and trace.
			if ( tnspingReturnCode != 0x00 )
			{
				Trace.WriteLine( "FSVeg Database is not accessible (Cannot ping Oracle Instance)." );
				outputWnd.AppendText( "FSVeg Database is not accessible (Cannot ping Oracle Instance)!\r\n" );
			}// End if

			return tnspingReturnCode;

		}// End CheckForNetworkAccess() method

		/// <summary>
		/// Checks that the user's database role allows data to be loaded.
		/// </summary>
		/// <returns>An integer return code - a 0 value indicates success.</returns>
		private int GetDbConnection()
		{
			// Checks userRolePrivs against three accepted role names and returns 0x09 when none
			// match, or 0 when one matches; an exception is shown in a message box and still
			// returns 0.
			int 				returnValue		= 0;
			string 				message, roleMessage;
			ApplicationUtility 	au				= null;
			roleMessage							= null;
			message								= null;
			
			try
			{
				au = new ApplicationUtility();

				// The match is exact and case-sensitive, so a lower-case role name is rejected.
				if ( !userRolePrivs.Equals("JALVELIN_WIZARD") &&
					 !userRolePrivs.Equals("JALVELIN_SUMMARY") && 
					 !userRolePrivs.Equals("JALVELIN_DATA_COLLECTOR") )
				{
					// The returned code is reported only as a number; LoadData does not read it,
					// so the outcome reaches the user only as output text.
					returnValue			= returnValue | 0x09;
					userPrivilegesOk	= false;
					message				= "Data cannot be loaded into FSVeg. This could be caused because:\r\n" +
										  "• your user id does not have Oracle privileges\r\n" +
										  "• or you do not have Stand Examiner privileges in FSVeg.\r\n\r\n" +
										  "See your system administrator to solve these problems.\r\n";
					
					outputWnd.AppendText( message + "\r\n" );
					Trace.WriteLine( "Insufficient user privileges." );
					Trace.WriteLine( message );
				}// End if
				else
				{
					roleMessage = "Your FSVeg Role: " + userRolePrivs.ToLower() + "\r\n";
					outputWnd.AppendText( roleMessage );
					Trace.WriteLine( roleMessage );

				}// End else
			
			}// End try
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message );
				Trace.WriteLine( "ERROR: " + ex.Message, this.ToString() );
			}// End catch

			return returnValue;

		}// End GetDbConnection()

		/// <summary>
		/// Ensures there is a PDR File to load into FSVeg.
		/// </summary>
		/// <returns>An integer return code - a 0 value indicates success.</returns>
		private int CheckImportDataPath()
		{
			// Runs its checks in sequence, each only when all earlier ones passed, and ORs 0x63
			// into the result on any failure, so the result is always 0 or 0x63. Any failure shows
			// one message box and appends the last message to the output window.
			int					returnValue			= 0x00;
			string				message				= null;
			FileInfo			importFile			= null;
			StreamReader		sr					= null;
			StreamReader		xr					= null;
			String				fileReadLine		= null;

			// first see if there is a string in the constructor
			if ( importDataPath.Length == 0x00 )
			{
				// An empty path fails at once, and the file checks below are skipped.
				message = "The required PDR File specification has not been provided!";
				returnValue = returnValue | 0x63;
			}// End if

			// See if the pdr data file exists
			if ( returnValue == 0x00 )
			{
				// A path to a missing file fails here and skips the size and content checks.
				if ( !File.Exists( importDataPath ) )
				{
					message = "The conversion file requested,  \"" + importDataPath +
						"\",  could not be found!";

					Trace.WriteLine( message, this.ToString() );
					returnValue = returnValue | 0x63;
				}// End if
			}// End if

			if ( returnValue == 0x00 )
			{
				if ( File.Exists( importDataPath ) )
				{
					importFile = new FileInfo( importDataPath );

					// Files of 10000 bytes or less fail regardless of extension, so an empty file
					// never reaches the content check.
					if ( importFile.Length > 10000 )
					{
						// The extension match ignores case, so a file ending in ".PDR" passes
						// as a PDR file.
						if ( importFile.Extension.Equals( ".pdr", StringComparison.OrdinalIgnoreCase ) ||
							importFile.Extension.Equals( ".cse", StringComparison.OrdinalIgnoreCase ) ||
							importFile.Extension.Equals( ".im", StringComparison.OrdinalIgnoreCase ) ) 
						{
							sr = new StreamReader( importDataPath );
							try
							{
								if ( sr.Peek() >= 0x00 )
								{
									fileReadLine = sr.ReadLine();
									// The first line must contain "Exams"; a file whose reader
									// reports no data at Peek passes without this check.
									if ( fileReadLine.IndexOf( "Exams" ) < 0 )
									{
										message = importDataPath + " is not a valid PDR File!";
										Trace.WriteLine( message, this.ToString() );
										returnValue = returnValue | 0x63;
									}// End if
								}// End if
							}// End try
							catch ( Exception ex )
							{
								Trace.WriteLine( ex.Message + this.ToString() );
								returnValue = returnValue | 0x63;
							}// End catch
							finally
							{
								if ( sr != null ) { sr.Dispose(); }
							}// End finally
						}// End if
						else if ( importFile.Extension.Equals( ".xml", StringComparison.OrdinalIgnoreCase ) )
						{
							xr = new StreamReader( importDataPath );
							try
							{
								if ( xr.Peek() >= 0x00 )
								{
									fileReadLine = xr.ReadLine();
									// The first line must contain the XML declaration with version
									// "1.0" in double quotes; a 12,000-byte ".xml" file that
									// starts with version='1.0' in single quotes fails.
									if ( fileReadLine.IndexOf( "<?xml version=\"1.0\"" ) < 0 )
									{
										message = importDataPath + " is not a valid XML File!";
										Trace.WriteLine( message, this.ToString() );
										returnValue = returnValue | 0x63;
									}// End if
								}// End if
							}// End try
							catch ( Exception ex )
							{
								Trace.WriteLine( ex.Message + this.ToString() );
								returnValue = returnValue | 0x63;
							}// End catch
							finally
							{
								if ( xr != null ) { xr.Dispose(); }
							}// End finally
						}// End else						
						else
						{
							message = importDataPath + " is not a valid PDR or XML File!";
							Trace.WriteLine( message, this.ToString() );
							returnValue = returnValue | 0x63;
						}// End else
					}// End if
					else
					{
						// This branch covers files that exist but are too small.
						message = importDataPath + " is not a valid PDR or XML File!";
						Trace.WriteLine( message, this.ToString() );
						returnValue = returnValue | 0x63;
					}// End else
				}// End if
			}// End if

			// Only the last message is shown, because each failing step overwrites message and
			// later steps are skipped.
			if ( returnValue != 0x00 )
			{
				MessageBox.Show( message + 
					"\n\nPlease close this application and ensure the ExamsPC Application is installed and\n" +
					"setup properly with data entered and saved for at least one Setting.",
					"Data Upload",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error );
				Trace.WriteLine( message, this.ToString() );
				outputWnd.AppendText( message + "\r\n" );
			}// End if

			return returnValue;

		}// End CheckImportDataPath()

		/// <summary>
		/// Database version check; currently always reports success.
		/// </summary>
		/// <returns>An integer return code - a 0 value indicates success.</returns>
		private int CheckDatabaseVersion()
		{
			// Always returns 0, so no database version ever blocks a step that checks it.
			int 	returnValue			= 0x00;

			return returnValue;

		}// End CheckDatabaseVersion()

		/// <summary>
		///	Primary routine for parsing and loading pdr data into the FSVeg database.
		/// </summary>
		/// <returns>An integer return code - a 0 value indicates success.</returns>
		private int LoadData()
		{
			// Runs the pre-load checks in order: connection string, data source name, ping, role
			// check, and then import file validation when rows are selected. Only
			// CheckImportDataPath decides the returned code.
			int returnValue = 0x00;
			string confirmationMessage = null;

			// Must run first: GetTnsName parses the dbConnectionString that this call sets.
			GetIwebConnection();
			GetTnsName();

			// Any nonzero ping code, including 999999 from a start failure, turns off the role
			// check.
			if ( CheckForNetworkAccess( this.tnsnameDbCnn ) != 0x00 )
			{
				networkIsAlive = false;
			}// End if

			// The role check's result is not used, so a rejected role still lets the file check
			// and the completion message run.
			if ( networkIsAlive )
			{
				GetDbConnection();
			}// End if

			// With no selected rows the method shows a warning and returns 0, so an empty
			// selection does not count as a failure.
			if ( lvwSelectedItems.Items.Count > 0 )
			{
				Cursor.Current = Cursors.WaitCursor;

				// Returns 0 or 0x63; btnLoadData_Click ORs that code into applicationStatus.
				returnValue = CheckImportDataPath();

				if ( returnValue != 0x00 )
				{
					outputWnd.AppendText( "\r\nLoading Fire forms into FSVeg Failed.\r\n" );
					Trace.WriteLine( "\r\nLoading into FSVeg Failed." );
					outputWnd.AppendText( "Errors were encountered" );
				}// End if
				else
				{
					outputWnd.AppendText( "\r\nLoading Fire forms into FSVeg Complete.\r\n" );
					Trace.WriteLine( "\r\nLoading Fire forms into FSVeg Complete." );
					outputWnd.AppendText( "Successful" );
				}// End else

				// Both lists are emptied whether validation passed or failed, so the user cannot
				// retry with the same rows on this form.
				lvwAvailableItems.Items.Clear();

				lvwSelectedItems.Items.Clear();

				UpdateUiControls();
			
				Cursor.Current = Cursors.Default;
			}// End if
			else 
			{
				confirmationMessage = "No Settings have been selected for load.\n\n" +
					"Please select at least one Setting from the\n" +
					"Available list before attempting load.";
	
				MessageBox.Show( confirmationMessage, "Load Data",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				// Returns 0 directly and skips the list clearing, so the available rows stay as
				// they were.
				return 0;
			}// End else

			return returnValue;
		
		}// End LoadData()

		/// <summary>
		/// Reflects user's Setting selection choices that are and are not 
		/// available for Setting load.
		/// </summary>
		private void Add()
		{
			// Moves rows from the available list to the end of the selected list. With nothing
			// selected it moves the first row, with one selected row it moves that row, and with
			// several selected rows it moves them all, lowest index first.
			int i;
			int j = 0;
			
			string fireID;
			string location;
			string date;
			string time;
			string fireName;
			fireID = null;
			location = null;
			date = null;
			time = null;
			fireName = null;
			i = 0;
			j = 0;
			
			if ( lvwAvailableItems.Items.Count > 0 )
			{
				int selectedItemCount;
				selectedItemCount = lvwAvailableItems.SelectedIndices.Count;
				// With no selection the first row is moved anyway, so Add always moves at least
				// one row from a non-empty list.
				if ( selectedItemCount == 0 )
				{
					fireID = lvwAvailableItems.Items[ 0 ].Text;
					fireName = lvwAvailableItems.Items[ 0 ].SubItems[ 1 ].Text;
					date = lvwAvailableItems.Items[ 0 ].SubItems[ 2 ].Text;
					time = lvwAvailableItems.Items[ 0 ].SubItems[ 3 ].Text;
					location = lvwAvailableItems.Items[ 0 ].SubItems[ 4 ].Text;

					// New rows are appended, so the selected list keeps the order in which rows
					// were added, not their original order.
					lvwSelectedItems.Items.Add( fireID );
					j = lvwSelectedItems.Items.Count - 1;
					lvwSelectedItems.Items[ j ].SubItems.Add( fireName );
					lvwSelectedItems.Items[ j ].SubItems.Add( date );
					lvwSelectedItems.Items[ j ].SubItems.Add( time );
					lvwSelectedItems.Items[ j ].SubItems.Add( location );
					lvwAvailableItems.Items.RemoveAt( 0 );
				}// End if
				else if ( selectedItemCount == 1 )
				{
					i = lvwAvailableItems.SelectedIndices[ 0 ];

					fireID = lvwAvailableItems.Items[ i ].Text;
					fireName = lvwAvailableItems.Items[ i ].SubItems[ 1 ].Text;
					date = lvwAvailableItems.Items[ i ].SubItems[ 2 ].Text;
					time = lvwAvailableItems.Items[ i ].SubItems[ 3 ].Text;
					location = lvwAvailableItems.Items[ i ].SubItems[ 4 ].Text;

					lvwSelectedItems.Items.Add( fireID );
					j = lvwSelectedItems.Items.Count - 1;
					lvwSelectedItems.Items[ j ].SubItems.Add( fireName );
					lvwSelectedItems.Items[ j ].SubItems.Add( date );
					lvwSelectedItems.Items[ j ].SubItems.Add( time );
					lvwSelectedItems.Items[ j ].SubItems.Add( location );
					lvwAvailableItems.Items.RemoveAt( i );
				}// End else if
				else if ( selectedItemCount > 1 )
				{
					// Removing a row also drops it from SelectedIndices, so index 0 always names
					// the next lowest selected row. For selected indices 1 and 3 in five rows, row
					// 1 moves first, the former row 3 shifts to index 2, and it moves next.
					do
					{
						i = lvwAvailableItems.SelectedIndices[ 0 ];
						
						fireID = lvwAvailableItems.Items[ i ].Text;
						fireName = lvwAvailableItems.Items[ i ].SubItems[ 1 ].Text;
						date = lvwAvailableItems.Items[ i ].SubItems[ 2 ].Text;
						time = lvwAvailableItems.Items[ i ].SubItems[ 3 ].Text;
						location = lvwAvailableItems.Items[ i ].SubItems[ 4 ].Text;

						lvwSelectedItems.Items.Add( fireID );
						j = lvwSelectedItems.Items.Count - 1;
						lvwSelectedItems.Items[ j ].SubItems.Add( fireName );
						lvwSelectedItems.Items[ j ].SubItems.Add( date );
						lvwSelectedItems.Items[ j ].SubItems.Add( time );
						lvwSelectedItems.Items[ j ].SubItems.Add( location );
						lvwAvailableItems.Items.RemoveAt( i );
					} while ( lvwAvailableItems.SelectedIndices.Count > 0 );

				}// End else if
			}// End if
		}// End Add()

		/// <summary>
		/// Moves all available Setting selections to selected Setting list.
		/// </summary>
		private void AddAll()
		{
			// Moves every available row to the selected list by always taking index 0, which keeps
			// their relative order.
			int i;

			string fireID;
			string location;
			string date;
			string time;
			string fireName;
			fireID = null;
			location = null;
			date = null;
			time = null;
			fireName = null;
			i = 0;
			
			if ( lvwAvailableItems.Items.Count > 0 )
			{
				// The outer count check is repeated by the loop condition, so an empty list simply
				// does nothing.
				while ( lvwAvailableItems.Items.Count > 0 )
				{
					fireID = lvwAvailableItems.Items[ 0 ].Text;
					fireName = lvwAvailableItems.Items[ 0 ].SubItems[ 1 ].Text;
					date = lvwAvailableItems.Items[ 0 ].SubItems[ 2 ].Text;
					time = lvwAvailableItems.Items[ 0 ].SubItems[ 3 ].Text;
					location = lvwAvailableItems.Items[ 0 ].SubItems[ 4 ].Text;

					lvwSelectedItems.Items.Add( fireID );
					i = lvwSelectedItems.Items.Count - 1;
					lvwSelectedItems.Items[ i ].SubItems.Add( fireName );
					lvwSelectedItems.Items[ i ].SubItems.Add( date );
					lvwSelectedItems.Items[ i ].SubItems.Add( time );
					lvwSelectedItems.Items[ i ].SubItems.Add( location );
					lvwAvailableItems.Items.RemoveAt( 0 );

				}// End while

			}// End if
		
		}// End AddAll()

		/// <summary>
		/// Removes a Setting and its seedlings from the list of Settings to
		/// be loaded. Reflects user's Setting selection choices that
		/// are and are not available for Setting load.
		/// </summary>
		private void Remove()
		{
			// Mirrors Add in the other direction: with no selection it moves the first
			// selected-list row, with one selection it moves that row, and with several it moves
			// them all, lowest index first, onto the end of the available list.
			int i;
			int j = 0;

			string fireID;
			string location;
			string date;
			string time;
			string fireName;
			fireID = null;
			location = null;
			date = null;
			time = null;
			fireName = null;
			i = 0;
			j = 0;

			if ( lvwSelectedItems.Items.Count > 0 )
			{
				int selectedItemCount;
				selectedItemCount = lvwSelectedItems.SelectedIndices.Count;
				if ( selectedItemCount == 0 )
				{
					// The row is marked selected just before it is moved out, so the mark does not
					// survive in either list.
					lvwSelectedItems.Items[ 0 ].Selected = true;
					fireID = lvwSelectedItems.Items[ 0 ].Text;
					fireName = lvwSelectedItems.Items[ 0 ].SubItems[ 1 ].Text;
					date = lvwSelectedItems.Items[ 0 ].SubItems[ 2 ].Text;
					time = lvwSelectedItems.Items[ 0 ].SubItems[ 3 ].Text;
					location = lvwSelectedItems.Items[ 0 ].SubItems[ 4 ].Text;

					lvwAvailableItems.Items.Add( fireID );
					j = lvwAvailableItems.Items.Count - 1;
					lvwAvailableItems.Items[ j ].SubItems.Add( fireName );
					lvwAvailableItems.Items[ j ].SubItems.Add( date );
					lvwAvailableItems.Items[ j ].SubItems.Add( time );
					lvwAvailableItems.Items[ j ].SubItems.Add( location );
					lvwSelectedItems.Items.RemoveAt( 0 );
				}// End if
				else if ( selectedItemCount == 1 )
				{
					i = lvwSelectedItems.SelectedIndices[ 0 ];

					fireID = lvwSelectedItems.Items[ i ].Text;
					fireName = lvwSelectedItems.Items[ i ].SubItems[ 1 ].Text;
					date = lvwSelectedItems.Items[ i ].SubItems[ 2 ].Text;
					time = lvwSelectedItems.Items[ i ].SubItems[ 3 ].Text;
					location = lvwSelectedItems.Items[ i ].SubItems[ 4 ].Text;

					lvwAvailableItems.Items.Add( fireID );
					j = lvwAvailableItems.Items.Count - 1;
					lvwAvailableItems.Items[ j ].SubItems.Add( fireName );
					lvwAvailableItems.Items[ j ].SubItems.Add( date );
					lvwAvailableItems.Items[ j ].SubItems.Add( time );
					lvwAvailableItems.Items[ j ].SubItems.Add( location );
					lvwSelectedItems.Items.RemoveAt( i );
				}// End else if
				else if ( selectedItemCount > 1 )
				{
					// As in Add, each removal shrinks SelectedIndices, so taking index 0 on each
					// pass reaches every selected row and then ends.
					do
					{
						i = lvwSelectedItems.SelectedIndices[ 0 ];

						fireID = lvwSelectedItems.Items[ i ].Text;
						fireName = lvwSelectedItems.Items[ i ].SubItems[ 1 ].Text;
						date = lvwSelectedItems.Items[ i ].SubItems[ 2 ].Text;
						time = lvwSelectedItems.Items[ i ].SubItems[ 3 ].Text;
						location = lvwSelectedItems.Items[ i ].SubItems[ 4 ].Text;

						lvwAvailableItems.Items.Add( fireID );
						j = lvwAvailableItems.Items.Count - 1;
						lvwAvailableItems.Items[ j ].SubItems.Add( fireName );
						lvwAvailableItems.Items[ j ].SubItems.Add( date );
						lvwAvailableItems.Items[ j ].SubItems.Add( time );
						lvwAvailableItems.Items[ j ].SubItems.Add( location );
						lvwSelectedItems.Items.RemoveAt( i );

					} while ( lvwSelectedItems.SelectedIndices.Count > 0 );
				}// End else if
			}// End if

		}// End Remove()

		/// <summary>
		/// Moves all selected saplings and seedlings to unselected status.
		/// Reflects user's Setting selection choices that are
		/// and are not available for Setting load.
		/// </summary>
		private void RemoveAll()
		{
			// Moves every selected row back to the end of the available list, always taking index
			// 0 so their order is kept.
			int i;

			string fireID;
			string location;
			string date;
			string time;
			string fireName;
			fireID = null;
			location = null;
			date = null;
			time = null;
			fireName = null;
			i = 0;

			if ( lvwSelectedItems.Items.Count > 0 )
			{

				while ( lvwSelectedItems.Items.Count > 0 )
				{
					fireID = lvwSelectedItems.Items[ 0 ].Text;
					fireName = lvwSelectedItems.Items[ 0 ].SubItems[ 1 ].Text;
					date = lvwSelectedItems.Items[ 0 ].SubItems[ 2 ].Text;
					time = lvwSelectedItems.Items[ 0 ].SubItems[ 3 ].Text;
					location = lvwSelectedItems.Items[ 0 ].SubItems[ 4 ].Text;

					lvwAvailableItems.Items.Add( fireID );
					i = lvwAvailableItems.Items.Count - 1;
					lvwAvailableItems.Items[ i ].SubItems.Add( fireName );
					lvwAvailableItems.Items[ i ].SubItems.Add( date );
					lvwAvailableItems.Items[ i ].SubItems.Add( time );
					lvwAvailableItems.Items[ i ].SubItems.Add( location );
					lvwSelectedItems.Items.RemoveAt( 0 );
				}// End while

			}// End if

		}// End RemoveAll()

		/// <summary>
		/// Builds the list of unique fire ids from the selected items.
		/// </summary>
		private void GetUniqueFireIdList()
		{
			// Builds one key per selected row, in list order. A row with an empty date column
			// gives its ID alone, and any other row gives "ID_date_time_location", so ID "F01",
			// date "D", time "T" and location "L" give "F01_D_T_L". Duplicate rows give duplicate
			// keys.
			int i;
			string fireIDstring;

			fireIDstring = null;
			
			// Cleared first so that keys from an earlier report do not carry over.
			arlUniqueFireIdList.Clear();

			for ( i = 0; i < lvwSelectedItems.Items.Count; i++ )
			{
				// if there is no date, use the fire id alone
				if ( lvwSelectedItems.Items[ i ].SubItems[2].Text == "" )
				{ 
					// Rows from fire information have blank date, time and location columns, so
					// they take this branch.
					fireIDstring = "" + lvwSelectedItems.Items[ i ].Text;
				}// End if
				else
				{
					// Observation rows carry date, time and location, so these are joined to the
					// ID to tell apart observations of the same fire.
					fireIDstring = lvwSelectedItems.Items[ i ].Text + "_" + lvwSelectedItems.Items[ i ].SubItems[ 2 ].Text + "_" +
									lvwSelectedItems.Items[ i ].SubItems[ 3 ].Text + "_" + lvwSelectedItems.Items[ i ].SubItems[ 4 ].Text;
				}// End else

				arlUniqueFireIdList.Add( fireIDstring );
				
			}// End for i
			
			
		}// GetUniqueFireIdList()


		/// <summary>
		/// Builds the key list from the current selection, has DataReportManager write the fire
		/// report for the import file to a fixed path, and ORs its return code into
		/// applicationStatus.
		/// </summary>
		private int CreateDataReport()
		{
			int rtnCode;
			DataReportManager drm = null;

			// The return code
			rtnCode = 0x00;

			// Reset the report button's label and colors and give it focus
			DisableControls();

			// Calling this resets the arlUniqueFireIdList with the data that is selected
			GetUniqueFireIdList();

			// Create the DataReportManager
			drm = new DataReportManager( this.outputWnd );

			// The path to the data report file
			dataReportPath = "C:\\exams\\DbLoaderFiles\\FireData_drpt.txt";

			// The report reads importDataPath and writes to dataReportPath; btnDataReport_Click
			// later checks that this same path exists.
			rtnCode = drm.CreateFireReport( this.importDataPath, dataReportPath, arlUniqueFireIdList );	

			// applicationStatus is reset by btnDataReport_Click, so the status holds this report's
			// code.
			this.applicationStatus = this.applicationStatus | rtnCode;

			// Give the report button focus and set its label
			EnableControls();

			return rtnCode;
		}// End CreateDataReport() method


		/// <summary>
		/// Restores the button labels to their original values.
		/// </summary>
		private void ResetControls()
		{
			// Sets the report button's label to "Data Report", resets its colors and gives it
			// focus.
			btnDataReport.Text = "Data Report";
			btnDataReport.ForeColor = System.Drawing.Color.Black;

			btnDataReport.BackColor = System.Drawing.SystemColors.Control;
		
			btnDataReport.Focus();

		}// End ResetControls()

		/// <summary>
		/// Changes only the report button's label, colors and focus; no control's Enabled state
		/// changes here.
		/// </summary>
		private void DisableControls()
		{
			btnDataReport.Text = "Data Report";
			btnDataReport.ForeColor = System.Drawing.Color.Black;
			btnDataReport.BackColor = System.Drawing.SystemColors.Control;
			btnDataReport.Focus();

		}// End DisableControls()


		private void EnableControls()
		{
			// Gives the report button focus and sets its label; any exception is traced and not
			// rethrown, so a caller's flow continues.
			try
			{
				btnDataReport.Focus();
				btnDataReport.Text = "Data Report";
			
			}// End try
			catch ( Exception ex )
			{
				Trace.WriteLine( "FireForm::EnableControls - " + ex.Message );
			}// End catch

		}// End EnableControls()


		/// <summary>
		/// Close this form
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Close this form
			this.Close();
		}// End Close button click event

		/// <summary>
		/// Adds the selected Setting(s)
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Records the first selected index before the move so that a row at the same position
			// can be selected afterwards, which lets the user keep clicking to move rows one by
			// one.
			int i = 0;

			if ( lvwAvailableItems.Items.Count > 0 )
			{
				if ( lvwAvailableItems.SelectedItems.Count > 0 )
				{
					i = lvwAvailableItems.SelectedIndices[ 0 ];
				}// End if
				else
				{
					i = 0;
				}// End else
			}// End if
				
			// Add moves the row or rows, and the code below restores a selection in whichever list
			// still has rows.
			Add();

			int count = lvwAvailableItems.Items.Count;

			if ( count > 0 )
			{
				lvwAvailableItems.Focus();
				// If rows remain past position i, the row that slid into that slot is selected.
				if ( i < count )
				{
					lvwAvailableItems.Items[ i ].Selected = true;
				}// End if
				else
				{
					// When the last row was moved, i equals the new count, so the row before it is
					// selected: with three rows and index 2 moved, index 1 is selected.
					lvwAvailableItems.Items[ i - 1 ].Selected = true;
				}// End else
			}// End if
			else if ( lvwSelectedItems.Items.Count > 0 )
			{
				lvwSelectedItems.Focus();
				// Reached only when the available list is empty and the selected list has rows, so
				// TopItem is not null here.
				lvwSelectedItems.TopItem.Selected = true;
			}// End else if
			
			UpdateUiControls();

		}// End Add button click event
		
		/// <summary>
		/// Adds all Setting(s)
		/// </summary>
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			// After everything moves, the selected list gets focus and its first row is selected,
			// as long as that list has rows.
			AddAll();

			if ( lvwSelectedItems.Items.Count > 0 )
			{
				lvwSelectedItems.Focus();
				lvwSelectedItems.TopItem.Selected = true;
			}// End if

			UpdateUiControls();
		}// End AddAll button click event

		/// <summary>
		/// Removes the selected Setting(s)
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Mirrors btnAdd_Click for the selected list: it records the first selected index,
			// removes, and then reselects at the same position or the one before it.
			int i = 0;
			
			if ( lvwSelectedItems.Items.Count > 0 )
			{
				if ( lvwSelectedItems.SelectedItems.Count > 0 )
				{
					i = lvwSelectedItems.SelectedIndices[ 0 ];
				}// End if
				else
				{
					i = 0;
				}// End else
			}// End if

			Remove();

			int count = lvwSelectedItems.Items.Count;

			if ( count > 0 )
			{
				lvwSelectedItems.Focus();
				if ( i < count )
				{
					lvwSelectedItems.Items[ i ].Selected = true;
				}// End if
				else
				{
					// For the last row removed, i equals the new count, so the row before it is
					// selected.
					lvwSelectedItems.Items[ i - 1 ].Selected = true;
				}// End else
			}// End if
			else if ( lvwAvailableItems.Items.Count > 0 )
			{
				lvwAvailableItems.Focus();
				lvwAvailableItems.TopItem.Selected = true;
			}// End else if

			UpdateUiControls();
			
		}// End Remove button click event

		/// <summary>
		/// Removes all Setting(s)
		/// </summary>
		private void btnRemoveAll_Click(object sender, System.EventArgs e)
		{
			// After everything moves back, the available list gets focus and its first row is
			// selected.
			RemoveAll();
			
			if ( lvwAvailableItems.Items.Count > 0 )
			{
				lvwAvailableItems.Focus();
				lvwAvailableItems.TopItem.Selected = true;
			}// End if

			UpdateUiControls();
		}// End RemoveAll button click event

		/// <summary>
		/// Open the ReportView form.
		/// </summary>
		private void btnDataReport_Click(object sender, System.EventArgs e)
		{
			// Builds the report and opens it in ReportView only when the output file exists and
			// applicationStatus is not exactly 0x63.
			ReportView rptViewForm = null;

			this.applicationStatus = 0x00;
			CreateDataReport();

			// The check is for equality with 0x63, so any other nonzero status still lets an
			// existing report file be shown.
			if ( File.Exists( this.dataReportPath ) && this.applicationStatus != 0x63 )
			{
				rptViewForm = new ReportView();
			
				// The full path is handed to ReportView so that it does not depend on the current
				// directory.
				dataReportPath = Path.GetFullPath( dataReportPath );
				rptViewForm.DataReportFilePath = dataReportPath;
				rptViewForm.ShowDialog();
			}// End if
			else if ( this.applicationStatus != 0x63 )
			{
				MessageBox.Show( "The Data Report is not yet available for viewing!\n\n" +
					"The report will not be available if unexpected application\n" +
					"errors occurred during startup or data conversion.\n\n" +
					"Startup, data conversion, progress, and other application\n" +
					"information can be viewed in the application's event\n" +
					"display window.",
					"View Data Report",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information );	
			}// End else if
		}// End btnDataReport button click event
		
		/// <summary>
		/// Load the pdr data into the FSVeg database.
		/// </summary>
		private void btnLoadData_Click(object sender, System.EventArgs e)
		{
			// Clears earlier status before the load, so after a load applicationStatus reflects
			// only LoadData's code.
			DisableControls();
		
			this.applicationStatus = 0x00;
			this.applicationStatus = this.applicationStatus | LoadData();

			EnableControls();
		
		}// End btnLoadData button click event
		
		
	}// End of FireForm class definition
}// End of namespace
