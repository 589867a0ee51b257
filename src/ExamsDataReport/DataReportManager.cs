/*
 * Renders imported survey tables into a fixed-width text report, one section per kind of record.
 * Each private section method filters a table of dataFileImport.importDb with a DataTable.Select
 * expression. The expression is keyed on the record type DR_PTYPE and the setting DR_UID, and for
 * plot-level sections also on the plot DR_PID. The matching rows go to the shared DataReport
 * writer, together with header, format, justification and column-map metadata taken from
 * DataReportMetadata. Most sections write nothing when their filter matches no rows. Each returns
 * the bitwise OR of the writer's return codes plus an error constant if it caught an exception, so
 * a nonzero code from any step is kept in the result.
 */
namespace ExamsDataReport
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Data;
	using System.Data.OleDb;
	using System.Diagnostics;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// Owns one importer, one metadata set and one report writer, all created in the constructor
	/// and shared by every section method, so the constructor must have run before any section is
	/// written.
	/// </summary>
	public class DataReportManager : System.IDisposable
	{
		#region "Constructors"

		/// <summary>
		/// Binds both the importer and the report writer to the caller's text box. The metadata
		/// lists and maps are initialized here because every section reads its header fields,
		/// formats, justifications and column maps from dataRptMd.
		/// </summary>
		public DataReportManager(TextBox parentEventDisplay)
		{
			outputWnd = new TextBox();

			outputWnd = parentEventDisplay;
			// The importer built here holds importDb, the set of tables that every section method
			// queries.
			this.dataFileImport = new RalteNex.DataFileImport(outputWnd);

			dataRptMd = new DataReportMetadata();
			dataRptMd.InitializeDataReportMetadata();

			// The writer is given the same text box as the importer; every Write call in this
			// class goes through this one instance.
			dataRpt = new DataReport(parentEventDisplay);

			currentDataReportPath = string.Empty;
			currentImportDataPath = string.Empty;

			arlOperationErrorList = new ArrayList();
		}

		#endregion 

		public Plots_by_Sample_Class plotsPerSample;
		/// <summary>
		/// Every section reads its rows from this importer's importDb tables; because the field is
		/// public and assignable, sections query whichever importer is assigned last.
		/// </summary>
		public RalteNex.DataFileImport dataFileImport;

		private TextBox outputWnd;
		private ArrayList arlOperationErrorList;
		private DataReport dataRpt;
		private DataReportMetadata dataRptMd;
		private string applicationVersion;
		private string loaderVersion;
		private string dbVersion;
		private string xsdVersion;
		private string collectorVersion;
		private string dataFileVersion;
		private string currentDataReportPath;
		private string currentImportDataPath;

		#region "Public Subroutines"
		/// <summary>
		/// Imports the selected settings and writes their sections, plot by plot, then the plots
		/// by sample design table. Returns 99 when the import fails, else the OR of the codes.
		/// </summary>
		public int CreateDataReport(string importDataPath, string dataReportPath, ArrayList uniqueSettingIdList)
		{
			int retVal = 0;
			DataRow[] plotRows = null;
			RalteNex.DataFile dataFile = null;
			string thisPlotId = null;

			currentImportDataPath = importDataPath;
			currentDataReportPath = dataReportPath;

			dataFileImport.ApplicationVersion = applicationVersion;
			dataFileImport.LoaderVersion = loaderVersion;
			dataFileImport.XsdVersion = xsdVersion;
			dataFileImport.DbVersion = dbVersion;
			dataFileImport.CollectorVersion = collectorVersion;
			if (dataFileImport.ImportData(importDataPath, uniqueSettingIdList) != 0)
			{
				return 99;
			}

			// The damage lookups are read from the data file itself, since the importer lets go
			// of its reader when ImportData ends.
			dataFile = new RalteNex.DataFile();
			dataFile.OpenDataFile(importDataPath);
			dataRpt.DamageAgents = dataFile.arlDamageAgents;
			dataRpt.DamageSeverities = dataFile.arlDamageSeverities;

			dataRpt.ApplicationVersion = applicationVersion;
			dataRpt.LoaderVersion = loaderVersion;
			dataRpt.CollectorVersion = collectorVersion;
			dataRpt.DataVersion = dataFileVersion;
			retVal = dataRpt.CreateDataReportFile(importDataPath, dataReportPath);
			if (retVal != 0)
			{
				return retVal;
			}

			foreach (string thisUniqueSettingId in uniqueSettingIdList)
			{
				retVal = retVal | Setting(thisUniqueSettingId);
				retVal = retVal | SettingRemarks(thisUniqueSettingId);
				retVal = retVal | StandDamage(thisUniqueSettingId);
				retVal = retVal | SpeciesMgtInt(thisUniqueSettingId);
				retVal = retVal | DesignCriteria(thisUniqueSettingId);

				plotRows = dataFileImport.importDb.dtblSettingData.Select(
					"DR_PTYPE = 'PLOT_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'");
				for (int i = 0; i < plotRows.Length; i++)
				{
					thisPlotId = plotRows[i]["DR_PID"].ToString();
					retVal = retVal | PlotMeas(thisUniqueSettingId, thisPlotId);
					retVal = retVal | PlotHistory(thisUniqueSettingId, thisPlotId);
					retVal = retVal | TreeMeas(thisUniqueSettingId, thisPlotId);
					retVal = retVal | WitnessTree(thisUniqueSettingId, thisPlotId);
					retVal = retVal | TreeDamage(thisUniqueSettingId, thisPlotId);
					retVal = retVal | TreeRemarks(thisUniqueSettingId, thisPlotId);
					retVal = retVal | VegMeas(thisUniqueSettingId, thisPlotId);
					retVal = retVal | SfcMeas(thisUniqueSettingId, thisPlotId);
					retVal = retVal | DnwdyMeas(thisUniqueSettingId, thisPlotId);
				}
			}
			retVal = retVal | PlotsBySample(uniqueSettingIdList);

			retVal = retVal | dataRpt.CloseDataReportFile();
			return retVal;
		}

		/// <summary>
		/// Imports the selected fires and writes the fire section. Returns 99 when the import
		/// fails, else the OR of the codes.
		/// </summary>
		public int CreateFireReport(string importDataPath, string dataReportPath, ArrayList uniqueFireIdList)
		{
			int retVal = 0;

			currentImportDataPath = importDataPath;
			currentDataReportPath = dataReportPath;

			if (dataFileImport.ImportFireData(importDataPath, uniqueFireIdList) != 0)
			{
				return 99;
			}

			dataRpt.ApplicationVersion = applicationVersion;
			retVal = dataRpt.CreateDataReportFile(importDataPath, dataReportPath);
			if (retVal != 0)
			{
				return retVal;
			}

			retVal = retVal | FireInformation();

			retVal = retVal | dataRpt.CloseDataReportFile();
			return retVal;
		}

		/// <summary>
		/// Stores a version string; this setter and the five that follow only assign their field.
		/// </summary>
		public string ApplicationVersion
		{
			set { applicationVersion = value; }
		}

		public string LoaderVersion
		{
			set { loaderVersion = value; }
		}

		public string DbVersion
		{
			set { dbVersion = value; }
		}

		public string XsdVersion
		{
			set { xsdVersion = value; }
		}

		public string CollectorVersion
		{
			set { collectorVersion = value; }
		}

		public string DataFileVersion
		{
			set { dataFileVersion = value; }
		}
		#endregion

		/// <summary>
		/// Writes the full-width banner, the setting title and three blocks of setting attributes
		/// for one setting. All three blocks are drawn from the same SETTING_DATA rows and share
		/// sdctSettingDataXMap, differing only in their field lists, formats and justifications.
		/// </summary>
		private int Setting(string thisUniqueSettingId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string headerRow = null;
			string methodName;

			methodName = "Setting";
			retVal = 0;

			dbRows = null;
			try
			{
				dbRows = dataFileImport.importDb.dtblSettingData.Select(
					"DR_PTYPE = 'SETTING_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'");
				// When the setting has no SETTING_DATA row, nothing is written, not even the
				// banner, and the result stays 0.
				if (dbRows.Length > 0)
				{
					headerRow = "=";
					// PadLeft fills the one-character string out to 149 characters, producing a
					// full-width rule of equals signs that marks where each setting begins.
					headerRow = headerRow.PadLeft(149, '=');
					retVal = retVal | dataRpt.WriteSectionTitle(headerRow);

					// Splits the ID at its last underscore, so an ID of ABC_DEF_7 gives the title
					// SETTING = ABC_DEF - 7. An ID with no underscore makes LastIndexOf return -1;
					// Substring(0, -1) then throws after the rule is already written, and the
					// catch adds the 9999 code.
					headerRow = "SETTING = " + thisUniqueSettingId.Substring(0, thisUniqueSettingId.LastIndexOf('_'))
						+ " - " + thisUniqueSettingId.Substring(thisUniqueSettingId.LastIndexOf('_') + 1);
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingDataSct1HdrFlds, dataRptMd.arlSettingDataSct1ValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingDataSct1HdrFlds, dataRptMd.arlSettingDataSct1ValFormat, dataRptMd.arlSettingDataSct1ValJustify,
						dataRptMd.sdctSettingDataXMap, dbRows);

					// A one-space line separates each block from the next so every header starts
					// on its own line.
					retVal = retVal | dataRpt.WriteDataLine(" ");
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingDataSct2HdrFlds, dataRptMd.arlSettingDataSct2ValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingDataSct2HdrFlds, dataRptMd.arlSettingDataSct2ValFormat, dataRptMd.arlSettingDataSct2ValJustify,
						dataRptMd.sdctSettingDataXMap, dbRows);

					retVal = retVal | dataRpt.WriteDataLine(" ");
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingDataSct3HdrFlds, dataRptMd.arlSettingDataSct3ValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingDataSct3HdrFlds, dataRptMd.arlSettingDataSct3ValFormat, dataRptMd.arlSettingDataSct3ValJustify,
						dataRptMd.sdctSettingDataXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				// Logs the method name and message with this object's ToString as the trace
				// category; the exception is not rethrown, so the caller goes on with the next
				// section.
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				// OR-ing rather than assigning keeps any codes already returned by the writer
				// while also marking that this section raised.
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Writes the remarks block for a setting from the same SETTING_DATA rows that Setting
		/// reads, using a separate remarks layout and column map; nothing is written when the
		/// setting has no such row.
		/// </summary>
		private int SettingRemarks(string thisUniqueSettingId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string headerRow = null;
			string methodName;

			methodName = "SettingRemarks";
			retVal = 0;

			dbRows = null;
			try
			{
				dbRows = dataFileImport.importDb.dtblSettingData.Select(
					"DR_PTYPE = 'SETTING_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'");
				if (dbRows.Length > 0)
				{
					headerRow = string.Empty;

					retVal = retVal | dataRpt.WriteDataLine(" ");
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingRemarksHdrFlds, dataRptMd.arlSettingRemarksValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingRemarksHdrFlds, dataRptMd.arlSettingRemarksValFormat, dataRptMd.arlSettingRemarksValJustify,
						dataRptMd.sdctSettingRemarksXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
		
			return retVal;
		}

		/// <summary>
		/// Lists setting-level damage records from dtblStandDamage. The SETTING DAMAGES title is
		/// written only when at least one record exists, so a setting without damage gets no empty
		/// heading.
		/// </summary>
		private int StandDamage(string thisUniqueSettingId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string headerRow = null;
			string methodName;

			methodName = "StandDamage";
			retVal = 0;

			dbRows = null;
			try
			{
				dbRows = dataFileImport.importDb.dtblStandDamage.Select(
					"DR_PTYPE = 'STAND_DAMAGE'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'");
				if (dbRows.Length > 0)
				{
					headerRow = "SETTING DAMAGES";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlStandDamageHdrFlds, dataRptMd.arlStandDamageValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlStandDamageHdrFlds, dataRptMd.arlStandDamageValFormat, dataRptMd.arlStandDamageValJustify,
						dataRptMd.sdctStandDamageXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Species management interest rows live in dtblCoverData next to the vegetation and
		/// surface cover rows and are told apart from them only by DR_PTYPE.
		/// </summary>
		private int SpeciesMgtInt(string thisUniqueSettingId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string headerRow = null;
			string methodName;

			methodName = "SpeciesMgtInt";
			retVal = 0;

			dbRows = null;
			try
			{
				dbRows = dataFileImport.importDb.dtblCoverData.Select(
					"DR_PTYPE = 'SPCMGT_INTEREST'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'");
				if (dbRows.Length > 0)
				{
					headerRow = "SPECIES MGT INTEREST";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSpeciesMgtIntHdrFlds, dataRptMd.arlSpeciesMgtIntValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSpeciesMgtIntHdrFlds, dataRptMd.arlSpeciesMgtIntValFormat, dataRptMd.arlSpeciesMgtIntValJustify,
						dataRptMd.sdctSpeciesMgtIntXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Writes the sample design for one setting as a general title followed by one sub-table
		/// per design type. The fixed order is tree, vegetation composition, ground surface cover,
		/// then down woody material for BROWNS, PIECE and PHOTO. All sub-tables share one layout
		/// and column map, and rows in each are sorted by DR_RNO ascending.
		/// </summary>
		private int DesignCriteria(string thisUniqueSettingId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string headerRow = null;
			string[] downWoodMaterialSampleType = {
													  "BROWNS"
													  , "PIECE"
													  , "PHOTO" };
			string filteringCondition = null;
			// Passed as the sort argument of Select, so design rows print in DR_RNO order rather
			// than in the order they sit in the table.
			string sortingCondition = " DR_RNO ASC";

			string methodName;

			methodName = "DesignCriteria";
			retVal = 0;

			dbRows = null;
			try
			{
				// This first filter has no DR_PTYPE term, so the general title appears when the
				// setting has design rows of any type, even if none of the types queried below
				// match.
				filteringCondition = "DR_UID = '" + thisUniqueSettingId + "'";
				dbRows = dataFileImport.importDb.dtblSettingDesign.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					headerRow = "SAMPLE DESIGN & SELECTION CRITERIA";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);
				}

				filteringCondition = "DR_PTYPE = 'TREE_DESIGN'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'";
				dbRows = dataFileImport.importDb.dtblSettingDesign.Select(filteringCondition, sortingCondition);
				if (dbRows.Length > 0)
				{
					headerRow = "TREE";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat, dataRptMd.arlSettingDesignValJustify,
						dataRptMd.sdctSettingDesignXMap, dbRows);
				}

				filteringCondition = "DR_PTYPE = 'VEGCOV_DESIGN'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'";
				dbRows = dataFileImport.importDb.dtblSettingDesign.Select(filteringCondition, sortingCondition);
				if (dbRows.Length > 0)
				{
					headerRow = "VEG COMPOSITION";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat, dataRptMd.arlSettingDesignValJustify,
						dataRptMd.sdctSettingDesignXMap, dbRows);
				}

				filteringCondition = "DR_PTYPE = 'SURCOV_DESIGN'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'";
				dbRows = dataFileImport.importDb.dtblSettingDesign.Select(filteringCondition, sortingCondition);
				if (dbRows.Length > 0)
				{
					headerRow = "GROUND SURFACE COVER";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat, dataRptMd.arlSettingDesignValJustify,
						dataRptMd.sdctSettingDesignXMap, dbRows);
				}

				// Each down woody sample type is queried separately so each gets its own titled
				// sub-table; a setting with only PIECE design rows prints just the PIECE block.
				for (int i = 0; i < downWoodMaterialSampleType.Length; i++)
				{
					filteringCondition = "DR_PTYPE = 'DNWDY_DESIGN'"
						+ " AND "
						+ "DR_STYPE = '" + downWoodMaterialSampleType[i] + "'"
						+ " AND "
						+ "DR_UID = '" + thisUniqueSettingId + "'";
					dbRows = dataFileImport.importDb.dtblSettingDesign.Select(filteringCondition, sortingCondition);
					if (dbRows.Length > 0)
					{
						// The type shown in the title is read from the first matched row, which
						// equals the value filtered on.
						headerRow = "DOWN WOODY MATERIAL (" + dbRows[0]["DR_STYPE"].ToString() + ")";
						retVal = retVal | dataRpt.WriteDataTitle(headerRow);
						retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat);
						retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSettingDesignHdrFlds, dataRptMd.arlSettingDesignValFormat, dataRptMd.arlSettingDesignValJustify,
							dataRptMd.sdctSettingDesignXMap, dbRows);
					}
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Writes the measurement and remarks blocks for one plot from its PLOT_DATA row. Before
		/// writing, it checks whether any tree, vegetation, surface or down woody rows exist for
		/// that plot and shows a modal warning when none do. Nothing is checked or written when the
		/// plot has no PLOT_DATA row.
		/// </summary>
		private int PlotMeas(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			DataRow[] dbRowsTree = null;
			DataRow[] dbRowsVeg = null;
			DataRow[] dbRowsSur = null;
			DataRow[] dbRowsDwdyBrowns = null;
			DataRow[] dbRowsDwdyPiece = null;
			DataRow[] dbRowsDwdyPhoto = null;
			string filteringCondition = null;
			string userMsgText = null;
			string methodName;

			methodName = "PlotMeas";
			retVal = 0;

			dbRows = null;
			dbRowsTree = null;
			dbRowsVeg = null;
			dbRowsSur = null;
			dbRowsDwdyBrowns = null;
			dbRowsDwdyPiece = null;
			dbRowsDwdyPhoto = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'PLOT_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'";
				// PLOT_DATA rows share dtblSettingData with the setting rows and are distinguished
				// by DR_PTYPE plus the plot ID.
				dbRows = dataFileImport.importDb.dtblSettingData.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					// The inner try keeps a failure in the emptiness check from skipping the plot
					// blocks below; such a failure is logged and flagged, and the blocks are still
					// written.
					try
					{
						filteringCondition = "DR_PTYPE = 'TREE_DATA'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'"
							+ " AND "
							+ "DR_PID = '" + thisPlotId + "'";
						dbRowsTree = dataFileImport.importDb.dtblTreeMeas.Select(filteringCondition);

						// Only the three vegetation cover subtypes count toward the check, the
						// same three that VegMeas prints.
						filteringCondition = "DR_PTYPE = 'VEGCOV_DATA'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'"
							+ " AND "
							+ "DR_PID = '" + thisPlotId + "'"
							+ " AND "
							+ "(DR_STYPE = 'COVER_BY_LIFEFORM'"
							+ " OR "
							+ "DR_STYPE = 'COVER_BY_SPECIES'"
							+ " OR "
							+ "DR_STYPE = 'COVER_BY_SPECIES_LAYER')";
						dbRowsVeg = dataFileImport.importDb.dtblCoverData.Select(filteringCondition);

						filteringCondition = "DR_PTYPE = 'SURCOV_DATA'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'"
							+ " AND "
							+ "DR_PID = '" + thisPlotId + "'";
						dbRowsSur = dataFileImport.importDb.dtblCoverData.Select(filteringCondition);

						filteringCondition = "DR_PTYPE = 'DNWDY_DATA'"
							+ " AND "
							+ "DR_STYPE = '" + "BROWNS" + "'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'"
							+ " AND "
							+ "DR_PID = '" + thisPlotId + "'";
						dbRowsDwdyBrowns = dataFileImport.importDb.dtblDnwdyMeas.Select(filteringCondition);

						filteringCondition = "DR_PTYPE = 'DNWDY_DATA'"
							+ " AND "
							+ "DR_STYPE = '" + "PIECE" + "'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'"
							+ " AND "
							+ "DR_PID = '" + thisPlotId + "'";
						dbRowsDwdyPiece = dataFileImport.importDb.dtblDnwdyMeas.Select(filteringCondition);

						filteringCondition = "DR_PTYPE = 'DNWDY_DATA'"
							+ " AND "
							+ "DR_STYPE = '" + "PHOTO" + "'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'"
							+ " AND "
							+ "DR_PID = '" + thisPlotId + "'";
						dbRowsDwdyPhoto = dataFileImport.importDb.dtblDnwdyMeas.Select(filteringCondition);

						// The plot counts as empty when every other query returns nothing and the
						// PHOTO query returns at most four rows. For example, a plot with no tree,
						// cover, BROWNS or PIECE rows and three PHOTO rows triggers the warning,
						// while the same plot with five PHOTO rows does not.
						if ((dbRowsTree.Length == 0) && (dbRowsVeg.Length == 0) && (dbRowsSur.Length == 0) && (dbRowsDwdyBrowns.Length == 0)
							&& (dbRowsDwdyPiece.Length == 0) && (dbRowsDwdyPhoto.Length <= 4))
						{
							userMsgText = "Setting  " + thisUniqueSettingId + ", Plot " + thisPlotId + "  \n"
								+ "contains no data.\nPlease check to make sure this is correct.";
							// MessageBox.Show blocks report generation until the user closes the
							// box.
							MessageBox.Show(userMsgText, "This plot contains no data",
								MessageBoxButtons.OK, MessageBoxIcon.Question);
						}
					}
					catch (Exception thisException)
					{
						Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
						retVal = retVal | 9999;
					}

					// The plot blocks are written whether or not the warning was shown.
					retVal = retVal | dataRpt.WriteDataTitle("PLOT MEASUREMENT");
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlPlotMeasHdrFlds, dataRptMd.arlPlotMeasValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlPlotMeasHdrFlds, dataRptMd.arlPlotMeasValFormat, dataRptMd.arlPlotMeasValJustify,
						dataRptMd.sdctPlotMeasXMap, dbRows);

					retVal = retVal | dataRpt.WriteDataLine(" ");
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlPlotRemarksHdrFlds, dataRptMd.arlPlotRemarksValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlPlotRemarksHdrFlds, dataRptMd.arlPlotRemarksValFormat, dataRptMd.arlPlotRemarksValJustify,
						dataRptMd.sdctPlotRemarksXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Prints the PLOT_HISTORY rows of one plot from dtblPlotHistory; the title and table are
		/// written only when at least one history row exists.
		/// </summary>
		private int PlotHistory(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string filteringCondition = null;
			string methodName;

			methodName = "PlotHistory";
			retVal = 0;

			dbRows = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'PLOT_HISTORY'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'";
				dbRows = dataFileImport.importDb.dtblPlotHistory.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					retVal = retVal | dataRpt.WriteDataTitle("PLOT HISTORY");

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlPlotHistoryHdrFlds, dataRptMd.arlPlotHistoryValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlPlotHistoryHdrFlds, dataRptMd.arlPlotHistoryValFormat, dataRptMd.arlPlotHistoryValJustify,
						dataRptMd.sdctPlotHistoryXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Prints the tree measurement table for one plot. TreeRemarks runs the same TREE_DATA
		/// query again to print the remarks columns as a separate table.
		/// </summary>
		private int TreeMeas(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string filteringCondition = null;
			string methodName;

			methodName = "TreeMeas";
			retVal = 0;

			dbRows = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'TREE_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'";
				dbRows = dataFileImport.importDb.dtblTreeMeas.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					retVal = retVal | dataRpt.WriteDataTitle("TREE MEASUREMENT");

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlTreeMeasurementHdrFlds, dataRptMd.arlTreeMeasurementValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlTreeMeasurementHdrFlds, dataRptMd.arlTreeMeasurementValFormat, dataRptMd.arlTreeMeasurementValJustify,
						dataRptMd.sdctTreeMeasurementXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Witness trees are read from the reference points table. With exactly one witness tree
		/// row only the main table appears; with two or more, the remarks and travel blocks follow
		/// it.
		/// </summary>
		private int WitnessTree(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string filteringCondition = null;
			string methodName;

			methodName = "WitnessTree";
			retVal = 0;

			dbRows = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'WITNESS_TREE'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'";
				dbRows = dataFileImport.importDb.dtblReferencePoints.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					retVal = retVal | dataRpt.WriteDataTitle("WITNESS TREE");

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlWitnessTreesHdrFlds, dataRptMd.arlWitnessTreesValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlWitnessTreesHdrFlds, dataRptMd.arlWitnessTreesValFormat, dataRptMd.arlWitnessTreesValJustify,
						dataRptMd.sdctWitnessTreesXMap, dbRows);

					// The remarks and travel blocks reuse the same rows with their own field lists
					// and column maps.
					retVal = retVal | dataRpt.WriteDataLine(" ");
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlWitnessTreesRemarksHdrFlds, dataRptMd.arlWitnessTreesRemarksValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlWitnessTreesRemarksHdrFlds, dataRptMd.arlWitnessTreesRemarksValFormat, dataRptMd.arlWitnessTreesRemarksValJustify,
						dataRptMd.sdctWitnessTreesRemarksXMap, dbRows);

					retVal = retVal | dataRpt.WriteDataLine(" ");
					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlWitnessTreesTravelHdrFlds, dataRptMd.arlWitnessTreesTravelValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlWitnessTreesTravelHdrFlds, dataRptMd.arlWitnessTreesTravelValFormat, dataRptMd.arlWitnessTreesTravelValJustify,
						dataRptMd.sdctWitnessTreesTravelXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Prints TREE_DAMAGE rows for one plot from dtblTreeDamage; the title is written only when
		/// damage rows exist.
		/// </summary>
		private int TreeDamage(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string filteringCondition = null;
			string methodName;

			methodName = "TreeDamage";
			retVal = 0;

			dbRows = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'TREE_DAMAGE'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'";
				dbRows = dataFileImport.importDb.dtblTreeDamage.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					retVal = retVal | dataRpt.WriteDataTitle("TREE DAMAGE");

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlTreeDamageHdrFlds, dataRptMd.arlTreeDamageValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlTreeDamageHdrFlds, dataRptMd.arlTreeDamageValFormat, dataRptMd.arlTreeDamageValJustify,
						dataRptMd.sdctTreeDamageXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Uses the same TREE_DATA rows as TreeMeas but the remarks field list and map, so each
		/// tree appears once in each table.
		/// </summary>
		private int TreeRemarks(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string filteringCondition = null;
			string methodName;

			methodName = "TreeRemarks";
			retVal = 0;

			dbRows = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'TREE_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'";
				dbRows = dataFileImport.importDb.dtblTreeMeas.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					retVal = retVal | dataRpt.WriteDataTitle("TREE REMARKS");

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlTreeRemarksHdrFlds, dataRptMd.arlTreeRemarksValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlTreeRemarksHdrFlds, dataRptMd.arlTreeRemarksValFormat, dataRptMd.arlTreeRemarksValJustify,
						dataRptMd.sdctTreeRemarksXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Prints up to three vegetation tables for one plot, each from its own subtype query and
		/// with its own layout: by lifeform, then by species and layer, then by species. A subtype
		/// with no rows adds no title.
		/// </summary>
		private int VegMeas(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string headerRow = null;
			string filteringCondition = "";
			string methodName;

			methodName = "VegMeas";
			retVal = 0;

			dbRows = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'VEGCOV_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'"
					+ " AND "
					+ "DR_STYPE = 'COVER_BY_LIFEFORM'";
				dbRows = dataFileImport.importDb.dtblCoverData.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					headerRow = "VEG COMPOSITION - COVER BY LIFEFORM";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlVegMeasByLifeformHdrFlds, dataRptMd.arlVegMeasByLifeformValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlVegMeasByLifeformHdrFlds, dataRptMd.arlVegMeasByLifeformValFormat, dataRptMd.arlVegMeasByLifeformValJustify,
						dataRptMd.sdctVegMeasByLifeformXMap, dbRows);
				}

				filteringCondition = "DR_PTYPE = 'VEGCOV_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'"
					+ " AND "
					+ "DR_STYPE = 'COVER_BY_SPECIES_LAYER'";
				dbRows = dataFileImport.importDb.dtblCoverData.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					headerRow = "VEG COMPOSITION - COVER BY SPECIES AND LAYER";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlVegMeasBySpeciesLayerHdrFlds, dataRptMd.arlVegMeasBySpeciesLayerValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlVegMeasBySpeciesLayerHdrFlds, dataRptMd.arlVegMeasBySpeciesLayerValFormat, dataRptMd.arlVegMeasBySpeciesLayerValJustify,
						dataRptMd.sdctVegMeasBySpeciesLayerXMap, dbRows);
				}

				filteringCondition = "DR_PTYPE = 'VEGCOV_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'"
					+ " AND "
					+ "DR_STYPE = 'COVER_BY_SPECIES'";
				dbRows = dataFileImport.importDb.dtblCoverData.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					headerRow = "VEG COMPOSITION - COVER BY SPECIES";
					retVal = retVal | dataRpt.WriteDataTitle(headerRow);

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlVegMeasBySpeciesHdrFlds, dataRptMd.arlVegMeasBySpeciesValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlVegMeasBySpeciesHdrFlds, dataRptMd.arlVegMeasBySpeciesValFormat, dataRptMd.arlVegMeasBySpeciesValJustify,
						dataRptMd.sdctVegMeasBySpeciesXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Prints the SURCOV_DATA rows of one plot from dtblCoverData under the same GROUND SURFACE
		/// COVER title that DesignCriteria uses for the design block.
		/// </summary>
		private int SfcMeas(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string filteringCondition = null;
			string methodName;

			methodName = "SfcMeas";
			retVal = 0;

			dbRows = null;
			try
			{
				filteringCondition = "DR_PTYPE = 'SURCOV_DATA'"
					+ " AND "
					+ "DR_UID = '" + thisUniqueSettingId + "'"
					+ " AND "
					+ "DR_PID = '" + thisPlotId + "'";
				dbRows = dataFileImport.importDb.dtblCoverData.Select(filteringCondition);
				if (dbRows.Length > 0)
				{
					retVal = retVal | dataRpt.WriteDataTitle("GROUND SURFACE COVER");

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlSfcMeasHdrFlds, dataRptMd.arlSfcMeasValFormat);
					retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlSfcMeasHdrFlds, dataRptMd.arlSfcMeasValFormat, dataRptMd.arlSfcMeasValJustify,
						dataRptMd.sdctSfcMeasXMap, dbRows);
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Prints down woody tables for one plot, one per sample type, in the order of the array
		/// below. BROWNS and BROWNS &amp; PIECE rows are laid out by hand into fixed-width text
		/// lines; every other type goes through the generic value writer. On exception this method
		/// adds 999 rather than the 9999 used by most other sections.
		/// </summary>
		private int DnwdyMeas(string thisUniqueSettingId, string thisPlotId)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string filteringCondition = null;
			string headerRow = null;
			// Each entry is compared exactly with DR_STYPE, so a combined value such as PIECE &
			// PHOTO is a type of its own here, not the union of PIECE and PHOTO.
			string[] downWoodMaterialSampleType = { 
													  "BROWNS"
													  , "PIECE"
													  , "PHOTO"
													  , "PIECE & PHOTO" 
													  , "BROWNS & PHOTO"
													  , "BROWNS & PIECE"};
			string pieceCountVal;
			string decayClassVal;
			string pieceDiamVal;
			string pieceLengthVal;
			string diamSmallEndVal;
			string diamLargeEndVal;
			string firstDuffVal;
			string secondDuffVal;
			string fuelDepthVal;
			string litter1Val;
			string litter2Val;
			bool printDecayClassLegend = false;
			// Entry k is set to k + 1 when decay class k + 1 appears on a piece row and stays 0
			// otherwise; classes 2 and 5 give {0, 2, 0, 0, 5}. The array is declared outside the
			// sample-type loop, so classes found under BROWNS are still set while BROWNS & PIECE
			// is processed.
			int[] decayClassFound = { 0, 0, 0, 0, 0 };
			string methodName;

			methodName = "DnwdyMeas";
			retVal = 0;

			dbRows = null;
			try
			{
				for (int i = 0; i < downWoodMaterialSampleType.Length; i++)
				{
					filteringCondition = "DR_PTYPE = 'DNWDY_DATA'"
						+ " AND "
						+ "DR_STYPE = '" + downWoodMaterialSampleType[i] + "'"
						+ " AND "
						+ "DR_UID = '" + thisUniqueSettingId + "'"
						+ " AND "
						+ "DR_PID = '" + thisPlotId + "'";
					dbRows = dataFileImport.importDb.dtblDnwdyMeas.Select(filteringCondition);
					if (dbRows.Length > 0)
					{
						headerRow = "DOWN WOODY MEASUREMENT (" + dbRows[0]["DR_STYPE"].ToString() + ")";
						retVal = retVal | dataRpt.WriteDataTitle(headerRow);
						retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlDnwdyMeasHdrFlds, dataRptMd.arlDnwdyMeasValFormat);
						if ((downWoodMaterialSampleType[i] == "BROWNS")
							|| (downWoodMaterialSampleType[i] == "BROWNS & PIECE"))
						{
							StringBuilder dataLine = new StringBuilder();
							// The line starts as 100 spaces. Insert shifts existing text right
							// instead of overwriting it, so each 5-character value lengthens the
							// line by 5. After inserting at 0, positions 5 and 6 still hold
							// spaces, so the value inserted at 7 lands two spaces after the first.
							dataLine.Insert(0, "                                                                                                    ");
							for (int j = 0; j < dbRows.Length; j++)
							{
								// The column at index 11 is read by position, and the digits its
								// text contains decide the row kind. Text containing 4 marks a
								// piece row that starts a new line; any other row adds its values
								// to the current line.
								string activeSubSampleType = dbRows[j][11].ToString();
								if (!activeSubSampleType.Contains("4"))
								{
									// One row can contain several digits and then fills several
									// slots; the duff, fuel depth and two litter values go into
									// the first five slots, seven characters apart.
									if (activeSubSampleType.Contains("0"))
									{
										firstDuffVal = string.Format("{0,5}", dbRows[j]["FIRST_DUFF"].ToString());
										secondDuffVal = string.Format("{0,5}", dbRows[j]["SECOND_DUFF"].ToString());
										fuelDepthVal = string.Format("{0,5}", dbRows[j]["FUEL_DEPTH"].ToString());
										litter1Val = string.Format("{0,5}", dbRows[j]["LITTER_1"].ToString());
										litter2Val = string.Format("{0,5}", dbRows[j]["LITTER_2"].ToString());

										dataLine.Insert(0, firstDuffVal);
										dataLine.Insert(7, secondDuffVal);
										dataLine.Insert(14, fuelDepthVal);
										dataLine.Insert(21, litter1Val);
										dataLine.Insert(28, litter2Val);
									}
									// Digits 1, 2 and 3 each place PIECE_COUNT in their own slot,
									// at 35, 42 or 49, so up to three counts can share one line.
									if (activeSubSampleType.Contains("1"))
									{
										pieceCountVal = string.Format("{0,5}", dbRows[j]["PIECE_COUNT"].ToString());
										dataLine.Insert(35, pieceCountVal);
									}
									if (activeSubSampleType.Contains("2"))
									{
										pieceCountVal = string.Format("{0,5}", dbRows[j]["PIECE_COUNT"].ToString());
										dataLine.Insert(42, pieceCountVal);
									}
									if (activeSubSampleType.Contains("3"))
									{
										pieceCountVal = string.Format("{0,5}", dbRows[j]["PIECE_COUNT"].ToString());
										dataLine.Insert(49, pieceCountVal);
									}
								}
								else
								{
									// The line built so far is written before a piece row starts a
									// new one; if the first row is a piece row, this writes the
									// initial all-space line.
									retVal = retVal | dataRpt.WriteDataLine(dataLine.ToString());
									pieceCountVal = string.Format("{0,5}", dbRows[j]["PIECE_COUNT"].ToString());
									decayClassVal = string.Format("{0,5}", dbRows[j]["DECAY_CLASS"].ToString());
									pieceDiamVal = string.Format("{0,5}", dbRows[j]["PIECE_DIAMETER"].ToString());
									pieceLengthVal = string.Format("{0,5}", dbRows[j]["PIECE_LENGTH"].ToString());
									diamSmallEndVal = string.Format("{0,5}", dbRows[j]["DIAMETER_SMALL_END"].ToString());
									diamLargeEndVal = string.Format("{0,5}", dbRows[j]["DIAMETER_LARGE_END"].ToString());
									// Clearing the builder and refilling it with 100 spaces gives
									// each piece row its own line, with piece fields starting at
									// offset 56, after the slots used by the other row kinds.
									dataLine.Remove(0, dataLine.Length);

									dataLine.Insert(0, "                                                                                                    ");
									dataLine.Insert(56, pieceCountVal);
									dataLine.Insert(63, decayClassVal);
									dataLine.Insert(70, pieceDiamVal);
									dataLine.Insert(77, pieceLengthVal);
									dataLine.Insert(84, diamSmallEndVal);
									dataLine.Insert(91, diamLargeEndVal);

									// The raw value is read again and trimmed for matching, so a
									// padded value such as " 3" still counts as class 3.
									decayClassVal = dbRows[j]["DECAY_CLASS"].ToString();
									decayClassVal = decayClassVal.Trim();

									// The flag is set by any piece row with a non-blank decay
									// class, even one outside 1 to 5, which marks no slot in
									// decayClassFound.
									printDecayClassLegend = printDecayClassLegend || decayClassVal.Length > 0;
									if (printDecayClassLegend)
									{
										if (decayClassVal == "1")
										{
											decayClassFound[0] = System.Convert.ToInt32(decayClassVal);
										}
										if (decayClassVal == "2")
										{
											decayClassFound[1] = System.Convert.ToInt32(decayClassVal);
										}
										if (decayClassVal == "3")
										{
											decayClassFound[2] = System.Convert.ToInt32(decayClassVal);
										}
										if (decayClassVal == "4")
										{
											decayClassFound[3] = System.Convert.ToInt32(decayClassVal);
										}
										if (decayClassVal == "5")
										{
											decayClassFound[4] = System.Convert.ToInt32(decayClassVal);
										}
									}
								}
							}
							// Writes the line left over after the loop, whether it holds values
							// from the final non-piece rows, the last piece row, or only the
							// initial spaces.
							retVal = retVal | dataRpt.WriteDataLine(dataLine.ToString());

							if (printDecayClassLegend)
							{
								// Resetting the flag lets the next sample type start clear, while
								// decayClassFound keeps the entries it already has.
								dataRpt.WriteDecayClassLegend(decayClassFound);
								printDecayClassLegend = false;
							}
						}
						else
						{
							retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlDnwdyMeasHdrFlds, dataRptMd.arlDnwdyMeasValFormat, dataRptMd.arlDnwdyMeasValJustify,
								dataRptMd.sdctDnwdyMeasXMap, dbRows);
						}
					}
				}
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(methodName + ":" + thisException.Message, ToString());
				retVal = retVal | 999;
			}
			return retVal;
		}

		/// <summary>
		/// Writes one line per setting giving how many distinct plots have tree, vegetation cover,
		/// surface cover and down woody rows, followed by a totals line. Counts come from
		/// FindDistinct on DR_PID, so a plot with many rows of one kind counts once for that kind,
		/// and it counts again under every other kind where it has rows.
		/// </summary>
		private int PlotsBySample(ArrayList uniqueSettingIdList)
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string thisUniqueSettingId = "";
			StringBuilder displayLine = new StringBuilder();
			int totalAllSampleDesign = 0;
			int totalAllTreePlots = 0;
			int totalAllVegPlots = 0;
			int totalAllSfcPlots = 0;
			int totalAllDnwdyPlots = 0;
			string treeCountString;
			string vegCountString;
			string sfcCountString;
			string dnwdyCountString;

			using (DataTable dtblTreeMeasurementTable = new DataTable())
			{
				try
				{
					string reportTitle;

					displayLine.Remove(0, displayLine.Length);

					reportTitle = "PLOTS BY SAMPLE DESIGN";
					retVal = retVal | dataRpt.WriteDataTitle(reportTitle);

					retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlPlotSampleDesignHdrFlds, dataRptMd.arlPlotSampleDesignValFormat);

					// Resets the four running totals to zero through a chain of assignments.
					totalAllSampleDesign = 0;
					totalAllTreePlots = totalAllSampleDesign;
					totalAllVegPlots = totalAllTreePlots;
					totalAllSfcPlots = totalAllVegPlots;
					totalAllDnwdyPlots = totalAllSfcPlots;

					// The list is expected to hold only strings; foreach casts each element, and
					// any other element type throws into the catch and ends the table early.
					foreach (string uniqueSettingId in uniqueSettingIdList)
					{
						thisUniqueSettingId = uniqueSettingId;

						int subTotalTreePlots = 0;
						int subTotalVegPlots = 0;
						int subTotalSfcPlots = 0;
						int subTotalDnwdyPlots = 0;

						// These queries filter by setting only, not by plot, so FindDistinct sees
						// every plot of the setting at once.
						dbRows = dataFileImport.importDb.dtblTreeMeas.Select(
							"DR_PTYPE = 'TREE_DATA'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'");
						subTotalTreePlots = FindDistinct(dbRows);
						totalAllTreePlots = totalAllTreePlots + subTotalTreePlots;

						dbRows = dataFileImport.importDb.dtblCoverData.Select(
							"DR_PTYPE = 'VEGCOV_DATA'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'");
						subTotalVegPlots = FindDistinct(dbRows);
						totalAllVegPlots = totalAllVegPlots + subTotalVegPlots;

						dbRows = dataFileImport.importDb.dtblCoverData.Select(
							"DR_PTYPE = 'SURCOV_DATA'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'");
						subTotalSfcPlots = FindDistinct(dbRows);
						totalAllSfcPlots = totalAllSfcPlots + subTotalSfcPlots;

						dbRows = dataFileImport.importDb.dtblDnwdyMeas.Select(
							"DR_PTYPE = 'DNWDY_DATA'"
							+ " AND "
							+ "DR_UID = '" + thisUniqueSettingId + "'");
						subTotalDnwdyPlots = FindDistinct(dbRows);
						totalAllDnwdyPlots = totalAllDnwdyPlots + subTotalDnwdyPlots;

						treeCountString = System.Convert.ToString(subTotalTreePlots);
						vegCountString = System.Convert.ToString(subTotalVegPlots);
						sfcCountString = System.Convert.ToString(subTotalSfcPlots);
						dnwdyCountString = System.Convert.ToString(subTotalDnwdyPlots);

						displayLine.Remove(0, displayLine.Length);
						// Each column is right-aligned in a fixed width: 26 characters for the
						// setting ID, then 5, 13, 15 and 15 for the counts. The L after each colon
						// is passed as a format string, which a string argument ignores.
						displayLine.AppendFormat("{0,26:L}{1,5:L}{2,13:L}{3,15:L}{4,15:L}",
							uniqueSettingId, treeCountString, vegCountString, sfcCountString, dnwdyCountString);
						dataRpt.WriteDataLine(displayLine.ToString());
					}

					// The embedded CRLF makes the writer receive a two-line title.
					reportTitle = "TOTAL\r\nPLOTS BY SAMPLE DESIGN";
					dataRpt.WriteDataTitle(reportTitle);

					dataRpt.WriteDataLine("--------------------------  -----------  -------------  -------------  ------------");

					string spacer;
					spacer = " ";

					treeCountString = System.Convert.ToString(totalAllTreePlots);
					vegCountString = System.Convert.ToString(totalAllVegPlots);
					sfcCountString = System.Convert.ToString(totalAllSfcPlots);
					dnwdyCountString = System.Convert.ToString(totalAllDnwdyPlots);

					displayLine.Remove(0, displayLine.Length);
					// The single-space spacer, right-aligned in 27 characters, fills the ID column
					// so the totals follow in the same widths as the per-setting counts.
					displayLine.AppendFormat("{0,27:L}{1,5:L}{2,13:L}{3,15:L}{4,15:L}",
						spacer, treeCountString, vegCountString, sfcCountString, dnwdyCountString);
					dataRpt.WriteDataLine(displayLine.ToString());
				}
				catch (Exception thisException)
				{
					Trace.WriteLine(thisException.Message, ToString());
					retVal = retVal | 999;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Counts distinct DR_PID values among the rows by keeping a list of the values already
		/// seen, so plot IDs P1, P2, P1 give 2. The comparison is case-sensitive, so P1 and p1
		/// count as two plots. Each row does a linear search of the list, so the cost grows with
		/// the square of the row count.
		/// </summary>
		private int FindDistinct(DataRow[] dataRows)
		{
			int retVal;
			StringCollection rowList = null;
			int numberOfDistinctRows;

			rowList = new StringCollection();
			rowList.Clear();
			numberOfDistinctRows = 0;
			try
			{
				// An empty array returns 0 at once; a null array throws on Length inside the try
				// and yields 9999.
				if (dataRows.Length == 0)
				{
					return 0;
				}

				for (int i = 0; i < dataRows.Length; i++)
				{
					// DR_PID is compared as text, so a null field becomes an empty string and
					// counts as one plot.
					if (!rowList.Contains(dataRows[i]["DR_PID"].ToString()))
					{
						rowList.Add(dataRows[i]["DR_PID"].ToString());
						numberOfDistinctRows = numberOfDistinctRows + 1;
					}
				}
				retVal = numberOfDistinctRows;
			}
			catch (Exception thisException)
			{
				Trace.WriteLine(thisException.Message, ToString());
				retVal = 9999;
			}
			return retVal;
		}

		/// <summary>
		/// Disposal follows the standard pattern: the public Dispose passes true, and managed
		/// cleanup belongs in ReleaseManagedResources.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseManagedResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed because cleanup has already run through Dispose(true).
			GC.SuppressFinalize(this);
		}

		private void ReleaseManagedResources()
		{
		}

		/// <summary>
		/// Writes the fire section: a full-width rule, the fire information table, then five titled
		/// tables drawn from the same dtblFireObservation rows with different layouts. Unlike the
		/// other sections it has no row-count check and no try block, so titles and headers appear
		/// even when the tables are empty, and an exception reaches the caller. Headers here take
		/// their own HdrFormat lists instead of the value formats.
		/// </summary>
		private int FireInformation()
		{
			int retVal = 0;
			DataRow[] dbRows = null;
			string headerRow = null;
			DataRow[] fireInfoRow = null;

			// Select with no filter returns every row of the table, so fire data is not limited to
			// one setting or plot.
			fireInfoRow = dataFileImport.importDb.dtblFireInformation.Select();

			headerRow = "=";
			headerRow = headerRow.PadLeft(149, '=');
			retVal = retVal | dataRpt.WriteSectionTitle(headerRow);

			retVal = retVal | dataRpt.WriteDataLine(" ");

			retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlFireInformationHdrFlds, dataRptMd.arlFireInformationHdrFormat);
			retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlFireInformationHdrFlds, dataRptMd.arlFireInformationValFormat, dataRptMd.arlFireInformationValJustify,
				dataRptMd.sdctFireInformationXMap, fireInfoRow);

			retVal = retVal | dataRpt.WriteDataLine(" ");

			// The observation rows fetched here feed the observation, site info, behavior, weather
			// and fuels tables below.
			dbRows = dataFileImport.importDb.dtblFireObservation.Select();

			retVal = retVal | dataRpt.WriteDataTitle("FIRE OBSERVATION");
			retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlFireObservationHdrFlds, dataRptMd.arlFireObservationHdrFormat);
			retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlFireObservationHdrFlds, dataRptMd.arlFireObservationValFormat, dataRptMd.arlFireObservationValJustify,
				dataRptMd.sdctFireObservationXMap, dbRows);

			retVal = retVal | dataRpt.WriteDataTitle("SITE INFO");
			retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlFireSiteInfoHdrFlds, dataRptMd.arlFireSiteInfoHdrFormat);
			retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlFireSiteInfoHdrFlds, dataRptMd.arlFireSiteInfoValFormat, dataRptMd.arlFireSiteInfoValJustify,
				dataRptMd.sdctFireSiteInfoXMap, dbRows);

			retVal = retVal | dataRpt.WriteDataTitle("BEHAVIOR");
			retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlFireBehaviorHdrFlds, dataRptMd.arlFireBehaviorHdrFormat);
			retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlFireBehaviorHdrFlds, dataRptMd.arlFireBehaviorValFormat, dataRptMd.arlFireBehaviorValJustify,
				dataRptMd.sdctFireBehaviorXMap, dbRows);

			retVal = retVal | dataRpt.WriteDataTitle("WEATHER");
			retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlFireWeatherHdrFlds, dataRptMd.arlFireWeatherHdrFormat);
			retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlFireWeatherHdrFlds, dataRptMd.arlFireWeatherValFormat, dataRptMd.arlFireWeatherValJustify,
				dataRptMd.sdctFireWeatherXMap, dbRows);

			// The fuels table is split into two header and value blocks that share one column map,
			// the same way Setting splits its attributes.
			retVal = retVal | dataRpt.WriteDataTitle("FUELS");
			retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlFirefuelsSct1HdrFlds, dataRptMd.arlFirefuelsSct1HdrFormat);
			retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlFirefuelsSct1HdrFlds, dataRptMd.arlFirefuelsSct1ValFormat, dataRptMd.arlFirefuelsSct1ValJustify,
				dataRptMd.sdctFirefuelsXMap, dbRows);
			retVal = retVal | dataRpt.WriteDataHeader(dataRptMd.arlFirefuelsSct2HdrFlds, dataRptMd.arlFirefuelsSct2HdrFormat);
			retVal = retVal | dataRpt.WriteDataValue(dataRptMd.arlFirefuelsSct2HdrFlds, dataRptMd.arlFirefuelsSct2ValFormat, dataRptMd.arlFirefuelsSct2ValJustify,
				dataRptMd.sdctFirefuelsXMap, dbRows);
			return retVal;
		}
	}
}
