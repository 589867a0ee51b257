/*
 * Produces a plain-text import report. It starts with a header naming the data file, then lists
 * the settings whose rows loaded cleanly, then error lines built from DataTable row and column
 * errors and operation errors, and finally lists the settings that did not load. Initialize must
 * run first: it builds the lookup from database column and DR_PTYPE names to display names, and it
 * opens the StreamWriter that every later write shares through FormatAndWriteString.
 * WriteLoadSummary ends by writing the ERRORS heading, so the error writers called after it fill
 * that section. Close or Dispose then releases the file. Failures inside each step are sent to
 * Trace and swallowed, and every int method returns 0.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;

//===========================================================================================================================================
///
/// Load Error Report
///
/// This class generates an error report during data import.  The report shows which settings and measurement rows did not
/// load and lists what was incorrect with the data.  
///
//===========================================================================================================================================
namespace RalteNex
{
	/// <summary>
	///   Class to hold error report for import
	/// </summary>
	public class LoadErrorReport : IDisposable
	{
		/// <summary>
		/// Written into the report header by CreateReportFile. It stays null, and so prints as
		/// nothing, unless ApplicationVersion is set before Initialize.
		/// </summary>
		private string					applicationVersion;
		/// <summary>
		/// Maps database column names and DR_PTYPE values to the names printed in the report. It is
		/// filled by InitializeJalvelinToPdrXMap and read only by WriteLoadErrors. StringDictionary keys
		/// are case-insensitive, and its indexer returns null for an absent key.
		/// </summary>
		private StringDictionary	sdctJalvelinToPdrXMap;
		/// <summary>
		/// Shared by every write. It is null until CreateReportFile succeeds and stays null if
		/// creating the file fails.
		/// </summary>
		private StreamWriter			swReportFile;

		/// <summary>
		///   Constructor
		/// </summary>
		public LoadErrorReport()
		{
			// Created once here so that InitializeJalvelinToPdrXMap refills the same instance with
			// Clear instead of replacing it.
			sdctJalvelinToPdrXMap	= new StringDictionary();
		}

		/// <summary>
		///   Dispose method
		/// </summary>
		public void Dispose()
		{
			// Releases the report file through Close, which callers may also call on its own
			// beforehand.
			Dispose( true );

			GC.SuppressFinalize(this);
		}

		/// <summary>
		///   Stores the Application version
		/// </summary>
		public string ApplicationVersion 
		{ 
			// Write-only. The value is read only when the header is written, so setting it after
			// Initialize does not change the report.
			set
			{ 
				applicationVersion = value; 
			}
		}

		/// <summary>
		///   Initializes the report
		/// </summary>
		/// <param name="reportPath"></param>
		/// <param name="importDataPath"></param>
		/// <returns></returns>
		public int Initialize( string reportPath, string importDataPath )
		{
			int iRetVal=0;

			// Both helpers always return 0 and trace their own failures, so the combined result is
			// 0 even when the file could not be created.
			iRetVal = iRetVal | InitializeJalvelinToPdrXMap();

			iRetVal = iRetVal | CreateReportFile( reportPath, importDataPath );

			return iRetVal;
		}

		/// <summary>
		///   Replaces the JALVELIN element names in the report files with PDR element names
		/// </summary>
		private int InitializeJalvelinToPdrXMap()
		{
			string strMethodName = "InitializeJalvelinToPdrXMap";
			Exception exc = null;

			try
			{
				// Clearing first lets Initialize run again. StringDictionary.Add throws
				// ArgumentException on a key already present, and inside this try that would skip
				// every entry after it.
				this.sdctJalvelinToPdrXMap.Clear();
				// Several keys share one display name, e.g. DEPTH and FIRST_DUFF both print as
				// First Duff, and AGENCY and OWNER both print as Owner, so the report shows them
				// alike.
				this.sdctJalvelinToPdrXMap.Add("ACRES", "Acres");
				this.sdctJalvelinToPdrXMap.Add("AGE", "Age");
				this.sdctJalvelinToPdrXMap.Add("AGENCY", "Owner");
				this.sdctJalvelinToPdrXMap.Add("AGENT", "Damage Agent");
				this.sdctJalvelinToPdrXMap.Add("AGENT_CODE", "Damage Agent");
				this.sdctJalvelinToPdrXMap.Add("ASPECT", "Aspect");
				this.sdctJalvelinToPdrXMap.Add("CAP_GROWING_AREA", "Cap Growing Area");
				this.sdctJalvelinToPdrXMap.Add("CAPABLE_GROW_AREA_PCT", "Cap Growing Area");
				this.sdctJalvelinToPdrXMap.Add("CATEGORY", "Damage Category");
				this.sdctJalvelinToPdrXMap.Add("CATEGORY_CODE", "Damage Category");
				this.sdctJalvelinToPdrXMap.Add("COLLECTOR_VERSION", "Collector Version");
				this.sdctJalvelinToPdrXMap.Add("CONE_SEROTINY", "Cone Serotiny");
				this.sdctJalvelinToPdrXMap.Add("COUNTY", "County");
				this.sdctJalvelinToPdrXMap.Add("COVER_PERCENT", "Cover Percent");
				this.sdctJalvelinToPdrXMap.Add("CROWN_BASE_HEIGHT", "Crown Base Height");
				this.sdctJalvelinToPdrXMap.Add("CROWN_CLASS", "Crown Class");
				this.sdctJalvelinToPdrXMap.Add("CROWN_RATIO", "Crown Ratio");
				this.sdctJalvelinToPdrXMap.Add("CROWN_WIDTH", "Crown Width");
				this.sdctJalvelinToPdrXMap.Add("DAMAGE_PRESENT", "Damage Present");
				this.sdctJalvelinToPdrXMap.Add("DECAY_CLASS", "Decay Class");
				this.sdctJalvelinToPdrXMap.Add("DEPTH", "First Duff");
				this.sdctJalvelinToPdrXMap.Add("DEPTH2", "Second Duff");
				this.sdctJalvelinToPdrXMap.Add("DIAMETER", "Diameter");
				this.sdctJalvelinToPdrXMap.Add("DISTANCE_TO_SEED_WALL", "Distance To SeedWall");
				this.sdctJalvelinToPdrXMap.Add("DISTRICT_NO", "District");
				this.sdctJalvelinToPdrXMap.Add("ELEVATION", "Elevation");
				this.sdctJalvelinToPdrXMap.Add("EV_CODE", "Existing Veg Code");
				this.sdctJalvelinToPdrXMap.Add("EV_REF_CODE", "Existing Veg Ref Code");
				this.sdctJalvelinToPdrXMap.Add("EXAM_CODE", "Exam Code");
				this.sdctJalvelinToPdrXMap.Add("EXAM_PURPOSE", "Exam Purpose");
				this.sdctJalvelinToPdrXMap.Add("EXAMINER", "Examiner");
				this.sdctJalvelinToPdrXMap.Add("EXPANSION_FACTOR", "Expansion Factor");
				this.sdctJalvelinToPdrXMap.Add("FIRST_DUFF", "First Duff");
				this.sdctJalvelinToPdrXMap.Add("FIRST_TREATMENT_OPTION", "TreatmentOption");
				this.sdctJalvelinToPdrXMap.Add("FOREST_ADMIN", "Admin Forest");
				this.sdctJalvelinToPdrXMap.Add("FOREST_PROC", "Proc Forest");
				this.sdctJalvelinToPdrXMap.Add("FUEL_BED_DEPTH", "Fuel Depth");
				this.sdctJalvelinToPdrXMap.Add("FUEL_DEPTH", "Fuel Depth");
				this.sdctJalvelinToPdrXMap.Add("FUEL_MODEL", "Fuel Model");
				this.sdctJalvelinToPdrXMap.Add("FUEL_PHOTO_FK", "Residue Desc Code");
				this.sdctJalvelinToPdrXMap.Add("FUEL_PHOTO_REFERENCE", "Fuel Photo Reference");
				this.sdctJalvelinToPdrXMap.Add("HEIGHT", "Height");
				this.sdctJalvelinToPdrXMap.Add("HEIGHT_GROWTH", "Height Growth");
				this.sdctJalvelinToPdrXMap.Add("HEIGTH_GROWTH_INTERVAL", "Heigth Growth Interval");
				this.sdctJalvelinToPdrXMap.Add("HISTORY_CODE", "History Code");
				this.sdctJalvelinToPdrXMap.Add("HISTORY_DATE", "History Date");
				this.sdctJalvelinToPdrXMap.Add("LATITUDE_DEG", "Latitude Deg");
				this.sdctJalvelinToPdrXMap.Add("LATITUDE_MIN", "Latitude Min");
				this.sdctJalvelinToPdrXMap.Add("LATITUDE_SEC", "Latitude Sec");
				this.sdctJalvelinToPdrXMap.Add("LAYER", "Layer Code");
				this.sdctJalvelinToPdrXMap.Add("LAYER_CODE_LOCAL", "Layer Code");
				this.sdctJalvelinToPdrXMap.Add("LENGTH", "Piece Length");
				this.sdctJalvelinToPdrXMap.Add("LEVEL_1_ID", "Stand Number");
				this.sdctJalvelinToPdrXMap.Add("LEVEL_2_ID", "Plot Number");
				this.sdctJalvelinToPdrXMap.Add("LIFEFORM_CODE", "Life Form Code");
				this.sdctJalvelinToPdrXMap.Add("LIVE_DEAD", "Live Dead");
				this.sdctJalvelinToPdrXMap.Add("LOADER_VERSION", "Loader Version");
				this.sdctJalvelinToPdrXMap.Add("LOCATION", "Location");
				this.sdctJalvelinToPdrXMap.Add("LOG_DECAY_CLASS", "Log Snag Decay");
				this.sdctJalvelinToPdrXMap.Add("LOG_SNAG_DECAY", "Log Snag Decay");
				this.sdctJalvelinToPdrXMap.Add("LONGITUDE_DEG", "Longitude Deg");
				this.sdctJalvelinToPdrXMap.Add("LONGITUDE_MIN", "Longitude Min");
				this.sdctJalvelinToPdrXMap.Add("LONGITUDE_SEC", "Longitude Sec");
				this.sdctJalvelinToPdrXMap.Add("MATURITY", "Maturity");
				this.sdctJalvelinToPdrXMap.Add("MEASUREMENT_DATE", "Measurement Date");
				this.sdctJalvelinToPdrXMap.Add("MEASUREMENT_ORGANIZATION", "Examiner");
				this.sdctJalvelinToPdrXMap.Add("NO_OF_PIECES", "Piece Count");
				this.sdctJalvelinToPdrXMap.Add("NO_OF_STEMS", "Number Of Stems");
				this.sdctJalvelinToPdrXMap.Add("OWNER", "Owner");
				this.sdctJalvelinToPdrXMap.Add("PART", "Damage Part");
				this.sdctJalvelinToPdrXMap.Add("PURPOSE_CODE", "Exam Purpose");
				this.sdctJalvelinToPdrXMap.Add("AIRPH_CN", "Photo ID");
				this.sdctJalvelinToPdrXMap.Add("PIECE_COUNT", "Piece Count");
				this.sdctJalvelinToPdrXMap.Add("PIECE_DIAMETER", "Piece Diameter");
				this.sdctJalvelinToPdrXMap.Add("PIECE_LENGTH", "Piece Length");
				this.sdctJalvelinToPdrXMap.Add("PLOT_NUMBER", "Plot Number");
				this.sdctJalvelinToPdrXMap.Add("PLOTS_INSTALLED", "Plots Installed");
				this.sdctJalvelinToPdrXMap.Add("PRECISION_PROTOCOL", "Precision Protocol");
				this.sdctJalvelinToPdrXMap.Add("PROJECT_NAME", "Project Name");
				this.sdctJalvelinToPdrXMap.Add("PV_CODE", "Potential Veg Code");
				this.sdctJalvelinToPdrXMap.Add("PV_REF_CODE", "Potential Veg Ref Code");
				this.sdctJalvelinToPdrXMap.Add("RADIAL_GROWTH", "Radial Growth");
				this.sdctJalvelinToPdrXMap.Add("RADIAL_GROWTH_2", "Radial Growth2");
				this.sdctJalvelinToPdrXMap.Add("RADIAL_GROWTH_INTERVAL", "Radial Growth Interval");
				this.sdctJalvelinToPdrXMap.Add("RADIAL_GROWTH_INTERVAL_2", "Radial Growth Interval");
				this.sdctJalvelinToPdrXMap.Add("REGION_ADMIN", "Admin Region");
				this.sdctJalvelinToPdrXMap.Add("REGION_PROC", "Proc Region");
				this.sdctJalvelinToPdrXMap.Add("REMARKS", "Remarks");
				this.sdctJalvelinToPdrXMap.Add("SAMPLE_METHOD", "Sample Method");
				this.sdctJalvelinToPdrXMap.Add("SECOND_DUFF", "Second Duff");
				this.sdctJalvelinToPdrXMap.Add("SEED_WALL_DISTANCE", "Distance To SeedWall");
				this.sdctJalvelinToPdrXMap.Add("SELCRIT_CN", "Selection Criteria");
				this.sdctJalvelinToPdrXMap.Add("SELECTION_METHOD_TYPE", "Selection Method");
				this.sdctJalvelinToPdrXMap.Add("SETTING_ID", "Setting Id");
				this.sdctJalvelinToPdrXMap.Add("SETTING_SIZE", "Acres");
				this.sdctJalvelinToPdrXMap.Add("SEVERITY", "Damage Severity");
				this.sdctJalvelinToPdrXMap.Add("SITE_GROWTH", "Site Growth");
				this.sdctJalvelinToPdrXMap.Add("SLOPE", "Slope");
				this.sdctJalvelinToPdrXMap.Add("SLOPE_SHAPE_HORIZ", "Slope Horz Shape");
				this.sdctJalvelinToPdrXMap.Add("SLOPE_POSITION", "Slope Position");
				this.sdctJalvelinToPdrXMap.Add("SLOPE_SHAPE_VERT", "Slope Vert Shape");
				this.sdctJalvelinToPdrXMap.Add("SPECIES_SYMBOL", "Species");
				this.sdctJalvelinToPdrXMap.Add("STAND_ID", "Stand Number");
				this.sdctJalvelinToPdrXMap.Add("STARTING_AZIMUTH", "Starting Azimuth");
				this.sdctJalvelinToPdrXMap.Add("STATE", "State");
				this.sdctJalvelinToPdrXMap.Add("STATUS", "Status");
				this.sdctJalvelinToPdrXMap.Add("STRATUM", "Stratum");
				this.sdctJalvelinToPdrXMap.Add("STRUCTURE", "Structure");
				this.sdctJalvelinToPdrXMap.Add("SUBPOP_FILTER", "Subpop Filter");
				this.sdctJalvelinToPdrXMap.Add("SUBPOP_MAX_VALUE", "Subpop Max Value");
				this.sdctJalvelinToPdrXMap.Add("SUBPOP_MIN_VALUE", "Subpop Min Value");
				this.sdctJalvelinToPdrXMap.Add("SUBPOP_VARIABLE", "Subpop Variable");
				this.sdctJalvelinToPdrXMap.Add("SURFACE_COVER_CODE", "Surface");
				this.sdctJalvelinToPdrXMap.Add("TAG_ID", "Tag Id");
				this.sdctJalvelinToPdrXMap.Add("TRANSECT_AZIMUTH", "Starting Azimuth");
				this.sdctJalvelinToPdrXMap.Add("TREE_CLASS", "Tree Class");
				this.sdctJalvelinToPdrXMap.Add("TREE_COUNT", "Tree Count");
				this.sdctJalvelinToPdrXMap.Add("USER_CODE", "User Code");
				this.sdctJalvelinToPdrXMap.Add("LAT_LON_DATUM", "Lat Lon Datum");
				this.sdctJalvelinToPdrXMap.Add("VOLUME", "Volume");
				this.sdctJalvelinToPdrXMap.Add("WEIGHT", "Weight");
				this.sdctJalvelinToPdrXMap.Add("TREE_PART_CODE", "Tree Part");
				this.sdctJalvelinToPdrXMap.Add("TREE_USAGE", "Wildlife Use");
				this.sdctJalvelinToPdrXMap.Add("VEGCOV_DATA", "Veg Data");
				this.sdctJalvelinToPdrXMap.Add("SURCOV_DATA", "Sur Data");
				this.sdctJalvelinToPdrXMap.Add("DNWDY_DATA", "Dnwdy Data");
				this.sdctJalvelinToPdrXMap.Add("TREE_DATA", "Tree Data");
				this.sdctJalvelinToPdrXMap.Add("DNWDY_DESIGN", "Dnwdy Design");
				this.sdctJalvelinToPdrXMap.Add("VEGCOV_DESIGN", "Veg Design");
				this.sdctJalvelinToPdrXMap.Add("SURCOV_DESIGN", "Sur Design");
				this.sdctJalvelinToPdrXMap.Add("TREE_DESIGN", "Tree Design");
				this.sdctJalvelinToPdrXMap.Add("TREE_DAMAGE", "Tree Damage");
				this.sdctJalvelinToPdrXMap.Add("STAND_DAMAGE", "Stand Damage");
				this.sdctJalvelinToPdrXMap.Add("PLOT_HISTORY", "Plot History");
				this.sdctJalvelinToPdrXMap.Add("SPCMGT_INTEREST", "Mgt Species");
				this.sdctJalvelinToPdrXMap.Add("SETTING_DATA", "Setting Data");
				this.sdctJalvelinToPdrXMap.Add("PLOT_DATA", "Plot Data");
			}
			catch( Exception exc1 )
			{
				exc = exc1;

				// A failure here leaves the map partly filled, and later lookups of the names not
				// yet added return null.
				Trace.WriteLine(strMethodName + ":" + exc.Message, this.ToString() );
			}

			// Always 0, whether or not the map was filled.
			return 0;
		}

		/// <summary>
		///   Opens the error report
		/// </summary>
		private int CreateReportFile( string reportPath, string importDataPath )
		{
			string strReportFilePath;
			string strMethodName = "CreateReportFile";
			Exception exc = null;

			strReportFilePath = reportPath;

			try
			{
				// The report this instance had open is closed, and any earlier report at the same
				// path is removed, so each run starts a fresh file rather than appending.
				Close();
				if (File.Exists(strReportFilePath))
				{
					File.Delete(strReportFilePath);
				}

				swReportFile = File.CreateText(strReportFilePath);
				// AutoFlush pushes each line to disk as it is written, so the file holds
				// everything up to the last write even if Close is never reached.
				swReportFile.AutoFlush = true;

				FormatAndWriteString("====================================================================");
				// The header type comes from the path. Text ExamsPcPdrDataErrors found after
				// position 0 gives DATA ERRORS: for example, C:\Logs\ExamsPcPdrDataErrors.txt
				// matches at index 8. A path lacking that text, or starting with it, gives LOAD
				// REPORT.
				if (reportPath.LastIndexOf("ExamsPcPdrDataErrors") > 0)
				{
					FormatAndWriteString("EXAMSDBLOADER VERSION " + applicationVersion + " - DATA ERRORS - " + DateTime.Now.ToString());
				}
				else
				{
					FormatAndWriteString("EXAMSDBLOADER VERSION " + applicationVersion + " - LOAD REPORT - " + DateTime.Now.ToString());
				}
				FormatAndWriteString("====================================================================");
				FormatAndWriteString(" ");

				FormatAndWriteString("PDR Data File: " + importDataPath);
				FormatAndWriteString(" ");
			}
			catch( Exception exc1 )
			{
				exc = exc1;

				// If the file cannot be created, swReportFile stays null. Every later
				// FormatAndWriteString call then traces an exception instead of writing, and Close
				// skips the null writer.
				Trace.WriteLine(strMethodName + ":" + exc.Message, this.ToString() );
				Trace.WriteLine("Log file: " + strReportFilePath + " - could not be created.", "File creation error..");
			}

			return 0;
		}

		/// <summary>
		///   Writes the summary for the settings that loaded successfully
		/// </summary>
		/// <param name="dataRow"></param>
		/// <returns></returns>
		public int WriteLoadSummary( DataRow[] dataRow )
		{
			string strMethodName = "WriteLoadSummary:DataRow";
			Exception exc = null;

			int i;
			string strSettingInfo = null;

			// The heading is written outside the try, so it appears even when the row loop fails.
			FormatAndWriteString("-------------------------------------");
			FormatAndWriteString("LIST OF SUCCESSFULLY LOADED SETTINGS:");

			try
			{
				FormatAndWriteString(" ");
				for (i=0;i<dataRow.Length;i++)
				{
					// A row counts as loaded only when DR_STATUS is neither UNLOADED nor ERROR and
					// the row has no row or column error. This is the exact complement of the test
					// in WriteUnloadedSummary, so each row appears in exactly one of the two
					// lists.
					if (!dataRow[i]["DR_STATUS"].ToString().Equals("UNLOADED") &&
						!dataRow[i].HasErrors &&
						!dataRow[i]["DR_STATUS"].ToString().Equals("ERROR"))
					{
						// Each row needs DR_STATUS, DR_SID and MEASUREMENT_DATE columns. A missing
						// column throws, and the catch ends the list at that row.
						strSettingInfo = "Setting: " + dataRow[i]["DR_SID"].ToString() + " - " + dataRow[i]["MEASUREMENT_DATE"].ToString();
						FormatAndWriteString(strSettingInfo);
					}
				}
				FormatAndWriteString(" ");
			}
			catch( Exception exc1 )
			{
				exc = exc1;

				Trace.WriteLine(strMethodName + ":" + exc.Message, this.ToString() );
			}

			FormatAndWriteString(" ");

			// This heading opens the section that WriteLoadErrors and WriteOperationErrors write
			// into, so this method runs before them for their lines to fall under it.
			FormatAndWriteString("-------");
			FormatAndWriteString("ERRORS:");

			return 0;
		}

		/// <summary>
		///   Writes the DataTable errors to the report
		/// </summary>
		/// <param name="dataTable"></param>
		/// <returns></returns>
		public int WriteLoadErrors( DataTable dataTable )
		{
			string strMethodName = "WriteLoadErrors:DataTable";
			Exception exc = null;

			string strErrorDescription = null;
			string strSettingInfo = null;
			string strSettingID = null;
			string strSettingAUID = null;
			string strSettingInfoOld = null;

			DataRow[] errors = null;
			DataColumn[] columnInError = null;

			try
			{
				// GetErrors returns only rows whose HasErrors is true, which covers both a
				// row-level RowError and column errors.
				errors = dataTable.GetErrors();

				for (int iRow=0; iRow < errors.Length; iRow++)
				{
					strSettingInfo = errors[iRow]["DR_UID"].ToString();
					// DR_UID is split at its last underscore: ABC_12_3 gives setting ID ABC_12 and
					// AUID 3. With no underscore, LastIndexOf returns -1, Substring(0, -1) throws,
					// and the catch ends all remaining rows.
					strSettingID   = strSettingInfo.Substring(0, strSettingInfo.LastIndexOf('_'));
					strSettingAUID = strSettingInfo.Substring(strSettingInfo.LastIndexOf('_') + 1);
					string strPlotID = errors[iRow]["DR_PID"].ToString();
					string strTagId =  errors[iRow]["DR_TAG"].ToString();
					// RowError is empty rather than null when only column errors exist, so only
					// rows with a row-level message get the line below.
					strErrorDescription = errors[iRow].RowError;

					if (strErrorDescription.Length > 0)
					{
						// The row line names as much location as is present: plot and tag, plot
						// only, or the setting alone. A tag without a plot falls to the
						// setting-only form.
						if ( strPlotID.Length > 0 && strTagId.Length > 0 )
						{
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID + ", Plot: " + strPlotID + ", Tag: " + strTagId + " <=> ERROR: " + strErrorDescription;
						}
						else if ( strPlotID.Length > 0 && strTagId.Length <= 0 )
						{
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID + ", Plot: " + strPlotID + " <=> ERROR: " + strErrorDescription;
						}
						else
						{
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID + " <=> ERROR: " + strErrorDescription;
						}

						// Each row-level message gets its own blank line before it, apart from the
						// strSettingInfoOld grouping used for column lines.
						FormatAndWriteString(" ");
						FormatAndWriteString(strErrorDescription);
					}

					// Each column error becomes its own line, so a row with a row error and two
					// column errors writes three entries.
					columnInError = errors[iRow].GetColumnsInError();

					for (int iColumn = 0; iColumn < columnInError.Length; iColumn++)
					{
						// The line layout depends on the table. Down woody lines show the plot
						// type and the bad value but not the column name. Selection criteria lines
						// show neither value nor column. Tree and disturbance lines translate the
						// column name through the map, and all other tables print the raw column
						// name.
						if (dataTable.TableName.Equals("JALVELIN_DOWN_WOODY_MEASUREMENTS"))
						{
							// Every layout looks up DR_PTYPE in the map. An absent key yields
							// null, ToString on it throws NullReferenceException, and the catch
							// ends this table's report.
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID +
								"\r\n\tPlot: " + errors[iRow]["DR_PID"].ToString() + 
								",  " + sdctJalvelinToPdrXMap[errors[iRow]["DR_PTYPE"].ToString()].ToString() +
								" " + errors[iRow][columnInError[iColumn].Ordinal].ToString() +
								" <=> ERROR: " + errors[iRow].GetColumnError(columnInError[iColumn].Ordinal);
						}
						else if (dataTable.TableName.Equals("JALVELIN_SELECTION_CRITERIA"))
						{
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID +
								"\r\n\t" + errors[iRow]["DR_PID"].ToString() + 
								"  " + sdctJalvelinToPdrXMap[errors[iRow]["DR_PTYPE"].ToString()].ToString() + 
								" <=> ERROR: " + errors[iRow].GetColumnError(columnInError[iColumn].Ordinal);
						}
						else if (dataTable.TableName.Equals("JALVELIN_TREE_MEASUREMENTS"))
						{
							// Tree lines also look up the column name itself, so every column that
							// can carry an error in this table needs a map entry to be reported.
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID +
								"\r\n\tPlot: " + errors[iRow]["DR_PID"].ToString() + 
								",  " + sdctJalvelinToPdrXMap[errors[iRow]["DR_PTYPE"].ToString()].ToString() +
								",  " + sdctJalvelinToPdrXMap[columnInError[iColumn].ColumnName].ToString() +
								" = " + errors[iRow][columnInError[iColumn].Ordinal].ToString() +
								" <=> ERROR: " + errors[iRow].GetColumnError(columnInError[iColumn].Ordinal);
						}
						else if (dataTable.TableName.Equals("JALVELIN_TREE_DISTURBANCES"))
						{
							// Disturbance lines add the tag from DR_TAG between the plot type and
							// the translated column name.
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID +
								"\r\n\tPlot: " + errors[iRow]["DR_PID"].ToString() + 
								",  " + sdctJalvelinToPdrXMap[errors[iRow]["DR_PTYPE"].ToString()].ToString() +
								",  Tag Id = " + errors[iRow]["DR_TAG"].ToString() +
								",  " + sdctJalvelinToPdrXMap[columnInError[iColumn].ColumnName].ToString() +
								" = " + errors[iRow][columnInError[iColumn].Ordinal].ToString() +
								" <=> ERROR: " + errors[iRow].GetColumnError(columnInError[iColumn].Ordinal);
						}
						else	// default case for all other tables which do not require pertinent plot/tag detail
						{
							// Unlike the tree tables, the column name is printed as stored, so no
							// map entry is needed for it here.
							strErrorDescription = "Setting: " + strSettingID + " - " + strSettingAUID +
								"\r\n\tPlot: " + errors[iRow]["DR_PID"].ToString() + 
								",  " + sdctJalvelinToPdrXMap[errors[iRow]["DR_PTYPE"].ToString()].ToString() +
								",  " + columnInError[iColumn].ColumnName +
								" = " + errors[iRow][columnInError[iColumn].Ordinal].ToString() +
								" <=> ERROR: " + errors[iRow].GetColumnError(columnInError[iColumn].Ordinal);
						}

						// Column-error lines are grouped by setting: a blank line is written only
						// when the setting ID differs from the previous column-error line. For
						// example, two errors for A then one for B write blank, A, A, blank, B.
						// strSettingInfoOld starts null, so the first line always gets a blank.
						if (strSettingID.Equals(strSettingInfoOld))
						{
							FormatAndWriteString(strErrorDescription);
						}
						else
						{
							FormatAndWriteString(" ");
							FormatAndWriteString(strErrorDescription);
						}

						// Updated only for column-error lines. Row-level lines above neither read
						// nor change it.
						strSettingInfoOld = strSettingID;
					}
				}
			}	// End of try
			catch( Exception exc1 )
			{
				exc = exc1;

				// Any thrown exception abandons the rest of this table's errors, and the lines
				// already written stay in the file.
				Trace.WriteLine(strMethodName + ":" + exc.Message, this.ToString() );
			}

			return 0;
		}

		/// <summary>
		///   Write errors encountered during save
		/// </summary>
		public int WriteOperationErrors( ArrayList arrayList )
		{
			string strError = null;

			FormatAndWriteString(" ");

			// There is no try block here, so a null list or a null element throws to the caller
			// instead of being traced.
			for (int iError=0; iError < arrayList.Count; iError++)
			{
				// Elements may be of any type, and only their ToString text appears after the
				// prefix.
				strError = "Operation <=> ERROR: " + arrayList[iError].ToString();
				FormatAndWriteString(strError);
			}

			return 0;
		}

		/// <summary>
		///   Writes the summary for the settings that did not load
		/// </summary>
		/// <returns></returns>
		public int WriteUnloadedSummary( DataRow[] dataRow)
		{
			string strMethodName = "WriteUnloadedSummary:DataRow";
			Exception exc = null;

			bool bStatus = false;

			int i;
			string strSettingInfo = null;

			// FormatAndWriteString adds its own line ending, so this leaves two line breaks before
			// the heading.
			FormatAndWriteString("\r\n");

			FormatAndWriteString("-----------------------------------");
			FormatAndWriteString("LIST OF SETTINGS THAT DID NOT LOAD:");

			try
			{
				FormatAndWriteString(" ");
				for (i=0;i<dataRow.Length;i++)
				{
					// Reset for each row so that one unloaded setting does not mark the rows after
					// it.
					bStatus = false;

					if (dataRow[i]["DR_STATUS"].ToString().Equals("UNLOADED"))
					{
						bStatus = true;
					}

					if (dataRow[i].HasErrors) 
					{
						bStatus = true;
					}

					if (dataRow[i]["DR_STATUS"].ToString().Equals("ERROR"))
					{
						bStatus = true;
					}

					// Any one of the three checks marks the row as not loaded. A new condition
					// added here needs its negation added to the test in WriteLoadSummary to keep
					// the two lists disjoint.
					if (bStatus)
					{
						strSettingInfo = "Setting: " + dataRow[i]["DR_SID"].ToString() + " - " + dataRow[i]["MEASUREMENT_DATE"].ToString();
						FormatAndWriteString(strSettingInfo);
					}
				}
				FormatAndWriteString(" ");
			}
			catch( Exception exc1 )
			{
				exc = exc1;

				Trace.WriteLine(strMethodName + ":" + exc.Message, this.ToString() );
			}

			return 0;
		}

		/// <summary>
		///   Write the errors to the load report file
		/// </summary>
		private int FormatAndWriteString( string stringToWrite )
		{
			string strMethodName = "FormatAndWriteString";
			Exception exc = null;

			try
			{
				// Every report line passes through here. This is the one place where a write
				// failure is absorbed, so callers never see it.
				swReportFile.WriteLine(stringToWrite);
			}
			catch( Exception exc1 )
			{
				exc = exc1;

				// With a null writer, this traces once for every attempted line.
				Trace.WriteLine(strMethodName + ":" + exc.Message, this.ToString() );
			}

			return 0;
		}

		/// <summary>
		///   Dispose of the stream writer
		/// </summary>
		public int Close()
		{
			// The null check covers the case where Initialize was not called or the file could not
			// be created. The field is not reset, so Dispose after an explicit Close closes the
			// same StreamWriter a second time, which StreamWriter permits.
			if (swReportFile != null)
			{
				swReportFile.Close();
			}

			return 0;
		}

		protected virtual void Dispose (bool disposing)
		{
			// Only the managed StreamWriter is held, so a call with disposing false releases
			// nothing.
			if (disposing)
			{
				// free managed resources
				Close();
			}
		}
	}
}
