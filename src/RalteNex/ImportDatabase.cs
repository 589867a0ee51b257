/*
 * Keeps thirteen survey tables as string-typed DataTables in one DataSet, and builds the SQL text
 * to read and write each of them. The constructor sets the table names and creates the empty
 * DataTables. InitializeImportDatabase must then run once: it loads the column metadata from
 * ImportDbMetadata, builds one SELECT and one INSERT string per table, adds a text column for
 * every metadata column, and attaches the tables to the DataSet. The metadata's column collections
 * and column list strings feed both the SQL text and the table schemas, so they must agree in
 * names, order and count. The table and DataSet steps log exceptions and return 99 instead of
 * throwing, and InitializeImportDatabase combines the step results into one code.
 */
using System;
using System.Text;
using System.Data;
using System.Diagnostics;

namespace RalteNex
{
    /// <summary>
    /// Owns the metadata object, the DataSet and the thirteen DataTables, and exposes the table
    /// names and SQL strings as public fields. Callers should read those fields only after
    /// InitializeImportDatabase has run. Implements IDisposable so instances can be used in a using
    /// block.
    /// </summary>
    public class ImportDatabase : IDisposable
    {
        /// <summary>
        /// Created in the constructor, but its column collections and column list strings are read
        /// only after InitializeImportDbMetadata has been called on it. Every SELECT, INSERT and
        /// table schema below is taken from those.
        /// </summary>
        public ImportDbMetadata importDbMd;		// Object containing database tables and columns 
        /// <summary>
        /// Named PDR_DATA and holds no tables until InitializeDataSet adds them; the order of those
        /// Add calls sets each table's index in importDs.Tables.
        /// </summary>
        public DataSet importDs;			// The database contents

        // Data Adapters
        public string strCoverDataSelectCmd;		// Used with Select()
        public string strDnwdyMeasSelectCmd;		// Used with Select()
        public string strPlotHistorySelectCmd;		// Used with Select()
        public string strPlotDesignSelectCmd;		// Used with Select()
        public string strSettingDesignSelectCmd;	// Used with Select()
        public string strSettingDataSelectCmd;		// Used with Select()
        public string strStandDamageSelectCmd;		// Used with Select()
        public string strTreeDamageSelectCmd;		// Used with Select()
        public string strTreeMeasSelectCmd;		// Used with Select()
        public string strVersionSelectCmd;		// Used with Select()
        public string strReferencePointsSelectCmd;	// Used with Select()
        public string strFireInformationSelectCmd;	// Used with Select()
        public string strFireObservationSelectCmd;	// Used with Select()

        /// <summary>
        /// Each INSERT lists the columns in metadata order, with one positional ? marker per
        /// column. Parameters must therefore be added to a command in that same column order. These
        /// strings stay null until InitializeImportDatabase runs.
        /// </summary>
        public string strCoverDataInsertCmd;		// Used with Insert()
        public string strDnwdyMeasInsertCmd;		// Used with Insert()
        public string strPlotHistoryInsertCmd;		// Used with Insert()
        public string strPlotDesignInsertCmd;		// Used with Insert()
        public string strSettingDesignInsertCmd;	// Used with Insert()
        public string strSettingDataInsertCmd;		// Used with Insert()
        public string strStandDamageInsertCmd;		// Used with Insert()
        public string strTreeDamageInsertCmd;		// Used with Insert()
        public string strTreeMeasInsertCmd;		// Used with Insert()
        public string strVersionInsertCmd;		// Used with Insert()
        public string strReferencePointsInsertCmd;	// Used with Insert()
        public string strFireInformationInsertCmd;	// Used with Insert()
        public string strFireObservationInsertCmd;	// Used with Insert()

        /// <summary>
        /// Set once in the constructor. Each DataTable takes its TableName from these, and the SQL
        /// builders read the name back from the DataTable, so changing a name here changes both.
        /// </summary>
        public string strCoverDataTbl;			// Table name
        public string strDnwdyMeasTbl;			// Table name
        public string strPlotHistoryTbl;		// Table name
        public string strPlotDesignTbl;			// Table name
        public string strSettingDesignTbl;		// Table name
        public string strSettingDataTbl;		// Table name
        public string strStandDamageTbl;		// Table name
        public string strTreeDamageTbl;			// Table name
        public string strTreeMeasTbl;			// Table name
        public string strVersionTbl;			// Table name
        public string strReferencePointsTbl;		// Table name
        public string strFireInformationTbl;		// Table name
        public string strFireObservationTbl;		// Table name

        /// <summary>
        /// Created empty in the constructor. InitializeDataTables gives them columns and
        /// InitializeDataSet adds them to importDs, so they have no schema before
        /// InitializeImportDatabase.
        /// </summary>
        public DataTable dtblCoverData;		// COVER_DATA Table within database
        public DataTable dtblDnwdyMeas;		// Down Woody Measurement Table within database
        public DataTable dtblPlotHistory;	// PLOT_HISTORY Table within database
        public DataTable dtblPlotDesign;	// PLOT_DESIGN Table within database
        public DataTable dtblSettingDesign;	// SETTING_DESIGN Table within database
        public DataTable dtblSettingData;	// SETTING_DATA Table within database
        public DataTable dtblStandDamage;	// STAND_DAMAGE Table within database
        public DataTable dtblTreeDamage;	// TREE_DAMAGE Table within database
        public DataTable dtblTreeMeas;		// TREE_DATA Table within database
        public DataTable dtblVersion;		// VERSION Table within database
        public DataTable dtblReferencePoints;	// WITNESS_TREE Table within database
        public DataTable dtblFireInformation;	// Fire information table within database
        public DataTable dtblFireObservation;	// Fire observer table within database

        // constructor
        public ImportDatabase()
        {
            // Only creates the metadata object; nothing in the constructor reads its column lists.
            importDbMd = new ImportDbMetadata();
            // When a DataSet is written as XML, its name becomes the root element name.
            importDs = new DataSet("PDR_DATA");
            strCoverDataTbl = "COVER_DATA";
            strDnwdyMeasTbl = "DNWDY_DATA";
            strPlotHistoryTbl = "PLOT_HISTORY";
            strPlotDesignTbl = "PLOT_DESIGN";
            strSettingDesignTbl = "SETTING_DESIGN";
            strSettingDataTbl = "SETTING_DATA";
            strStandDamageTbl = "STAND_DAMAGE";
            strTreeDamageTbl = "TREE_DAMAGE";
            strTreeMeasTbl = "TREE_DATA";
            strVersionTbl = "VERSION";
            strReferencePointsTbl = "WITNESS_TREE";
            strFireInformationTbl = "FIRE_INFORMATION";
            strFireObservationTbl = "FIRE_OBSERVATION";
            // Each table is named from the string field assigned just above, which is why the
            // names are set before the tables are created.
            dtblCoverData = new DataTable(strCoverDataTbl);
            dtblDnwdyMeas = new DataTable(strDnwdyMeasTbl);
            dtblPlotHistory = new DataTable(strPlotHistoryTbl);
            dtblPlotDesign = new DataTable(strPlotDesignTbl);
            dtblSettingDesign = new DataTable(strSettingDesignTbl);
            dtblSettingData = new DataTable(strSettingDataTbl);
            dtblStandDamage = new DataTable(strStandDamageTbl);
            dtblTreeDamage = new DataTable(strTreeDamageTbl);
            dtblTreeMeas = new DataTable(strTreeMeasTbl);
            dtblVersion = new DataTable(strVersionTbl);
            dtblReferencePoints = new DataTable(strReferencePointsTbl);
            dtblFireInformation = new DataTable(strFireInformationTbl);
            dtblFireObservation = new DataTable(strFireObservationTbl);
        }	// constructor

        private void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// Runs the whole setup and should be called once after construction. The metadata is
        /// initialized first, because the SQL builder and the column step both read its lists. Next
        /// come the SQL strings, which need only the constructor's table names, then the columns,
        /// and finally the DataSet. The step codes are OR-ed together: 0 means every step returned
        /// 0, and any 99 gives 99, since 99 | 99 is still 99. On a repeat call, the column and
        /// table Add calls meet names that are already present and report 99.
        /// </summary>
        public int InitializeImportDatabase()
        {
            // Overwritten rather than OR-ed by the command step, which always returns 0.
            int nRval = 0;

            // Initialize import database
            importDbMd.InitializeImportDbMetadata();
            // DataAdapter Things
            nRval = InitializeDataAdapterCommands();
            // DataTable Things	
            // add columns to tables, add defaults
            nRval |= InitializeDataTables();
            // Both this step and the next return either 0 or 99.
            nRval |= InitializeDataSet();
            nRval |= InitializeDataAdapters();

            // A nonzero value means at least one step caught an exception and wrote its message
            // through Trace.
            return nRval;
        }	// InitializeImportDatabase()


        /// <summary>
        /// Gives every table one System.String column per metadata entry, in metadata order, so
        /// every field is held as text. For ten of the tables, a second pass sets each column's
        /// DefaultValue to string.Empty, so a NewRow left partly filled holds "" rather than
        /// DBNull. All tables are handled in one try block. If one Columns.Add throws, for example
        /// DuplicateNameException on a repeated name, the tables already handled keep their
        /// columns, the rest stay empty, and the method returns 99.
        /// </summary>
        private int InitializeDataTables()
        {
            int i = 0;
            int nRval = 0;
            string strColumn = null;
            string strMethod = null;
            Exception excep = null;

            strMethod = "InitializeDataTables";

            try
            {
                // CoverData
                for (i = 0; i < importDbMd.arlCoverDataColumns.Count; i++)
                {
                    // ToString turns each metadata entry into the column name. A null entry would
                    // throw here and end the whole method with 99.
                    strColumn = importDbMd.arlCoverDataColumns[i].ToString();
                    // Type.GetType("System.String") resolves to the string type, so column values
                    // are stored and compared as text.
                    dtblCoverData.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// CoverData
                // Columns[i] is looked up by position. It matches metadata entry i only because
                // the table had no columns before the loop above.
                for (i = 0; i < importDbMd.arlCoverDataColumns.Count; i++)
                {
                    // set defaults
                    dtblCoverData.Columns[i].DefaultValue = string.Empty;
                }
                // DnwdyMeas
                for (i = 0; i < importDbMd.arlDnwdyMeasColumns.Count; i++)
                {
                    strColumn = importDbMd.arlDnwdyMeasColumns[i].ToString();
                    dtblDnwdyMeas.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for DnwdyMeas
                for (i = 0; i < importDbMd.arlDnwdyMeasColumns.Count; i++)
                {
                    // set defaults
                    dtblDnwdyMeas.Columns[i].DefaultValue = string.Empty;
                }

                // PlotHistory
                for (i = 0; i < importDbMd.arlPlotHistoryColumns.Count; i++)
                {
                    strColumn = importDbMd.arlPlotHistoryColumns[i].ToString();
                    dtblPlotHistory.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for PlotHistory
                for (i = 0; i < importDbMd.arlPlotHistoryColumns.Count; i++)
                {
                    // set defaults
                    dtblPlotHistory.Columns[i].DefaultValue = string.Empty;
                }

                // PlotDesign
                for (i = 0; i < importDbMd.arlPlotDesignColumns.Count; i++)
                {
                    strColumn = importDbMd.arlPlotDesignColumns[i].ToString();
                    dtblPlotDesign.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for PlotDesign
                for (i = 0; i < importDbMd.arlPlotDesignColumns.Count; i++)
                {
                    // set defaults
                    dtblPlotDesign.Columns[i].DefaultValue = string.Empty;
                }

                // SettingDesign
                for (i = 0; i < importDbMd.arlSettingDesignColumns.Count; i++)
                {
                    strColumn = importDbMd.arlSettingDesignColumns[i].ToString();
                    dtblSettingDesign.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for SettingDesign
                for (i = 0; i < importDbMd.arlSettingDesignColumns.Count; i++)
                {
                    // set defaults
                    dtblSettingDesign.Columns[i].DefaultValue = string.Empty;
                }

                // SettingData
                for (i = 0; i < importDbMd.arlSettingDataColumns.Count; i++)
                {
                    strColumn = importDbMd.arlSettingDataColumns[i].ToString();
                    dtblSettingData.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for SettingData
                for (i = 0; i < importDbMd.arlSettingDataColumns.Count; i++)
                {
                    // set defaults
                    dtblSettingData.Columns[i].DefaultValue = string.Empty;
                }

                // StandDamage
                for (i = 0; i < importDbMd.arlStandDamageColumns.Count; i++)
                {
                    strColumn = importDbMd.arlStandDamageColumns[i].ToString();
                    dtblStandDamage.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for StandDamage
                for (i = 0; i < importDbMd.arlStandDamageColumns.Count; i++)
                {
                    // set defaults
                    dtblStandDamage.Columns[i].DefaultValue = string.Empty;
                }

                // TreeDamage
                for (i = 0; i < importDbMd.arlTreeDamageColumns.Count; i++)
                {
                    strColumn = importDbMd.arlTreeDamageColumns[i].ToString();
                    dtblTreeDamage.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for TreeDamage
                for (i = 0; i < importDbMd.arlTreeDamageColumns.Count; i++)
                {
                    // set defaults
                    dtblTreeDamage.Columns[i].DefaultValue = string.Empty;
                }

                // TreeMeasurement
                for (i = 0; i < importDbMd.arlTreeMeasColumns.Count; i++)
                {
                    strColumn = importDbMd.arlTreeMeasColumns[i].ToString();
                    dtblTreeMeas.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for TreeMeasurement
                for (i = 0; i < importDbMd.arlTreeMeasColumns.Count; i++)
                {
                    // set defaults
                    dtblTreeMeas.Columns[i].DefaultValue = string.Empty;
                }

                // VERSION
                for (i = 0; i < importDbMd.arlVersionColumns.Count; i++)
                {
                    strColumn = importDbMd.arlVersionColumns[i].ToString();
                    dtblVersion.Columns.Add(strColumn, Type.GetType("System.String"));
                }
                for (i = 0; i < importDbMd.arlVersionColumns.Count; i++)
                {
                    // set defaults
                    dtblVersion.Columns[i].DefaultValue = string.Empty;
                }

                // ReferencePoints
                for (i = 0; i < importDbMd.arlReferencePointsColumns.Count; i++)
                {
                    // The witness tree table and the two fire tables get no default pass, so
                    // fields left unset in their new rows stay DBNull instead of empty strings.
                    strColumn = importDbMd.arlReferencePointsColumns[i].ToString();
                    dtblReferencePoints.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for ReferencePoints table

                // Fire Information
                for (i = 0; i < importDbMd.arlFireInformationColumns.Count; i++)
                {
                    strColumn = importDbMd.arlFireInformationColumns[i].ToString();
                    dtblFireInformation.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for FireInformation table

                // Fire Observer
                for (i = 0; i < importDbMd.arlFireObservationColumns.Count; i++)
                {
                    strColumn = importDbMd.arlFireObservationColumns[i].ToString();
                    dtblFireObservation.Columns.Add(strColumn, Type.GetType("System.String"));
                }	// for FireObservation table

            }
            catch (Exception e)
            {
                excep = e;
                // The category is this object's ToString, which gives the full type name
                // RalteNex.ImportDatabase because the class does not override it. The method
                // name in the message shows which step failed.
                Trace.WriteLine(strMethod + ":" + excep.Message, ToString());

                // 99 is the only failure code these initialization steps use, so callers test for
                // nonzero.
                nRval = 99;
            }

            return nRval;
        }	// InitializeDataTables()


        /// <summary>
        /// Adds the thirteen tables to importDs, where they can be found by name or by index.
        /// DataTableCollection.Add throws if a table already belongs to a DataSet or its name is
        /// taken. A repeat call is therefore caught and returns 99, and the tables added before the
        /// failure stay in place.
        /// </summary>
        private int InitializeDataSet()
        {
            int nRval = 0;
            Exception excep = null;
            string strMethod = null;

            strMethod = "InitializeDataSet";

            // Add tables to dataset
            try
            {
                // This order gives cover data index 0 and fire observation index 12 in
                // importDs.Tables.
                importDs.Tables.Add(dtblCoverData);
                importDs.Tables.Add(dtblDnwdyMeas);
                importDs.Tables.Add(dtblPlotHistory);
                importDs.Tables.Add(dtblPlotDesign);
                importDs.Tables.Add(dtblSettingDesign);
                importDs.Tables.Add(dtblSettingData);
                importDs.Tables.Add(dtblStandDamage);
                importDs.Tables.Add(dtblTreeDamage);
                importDs.Tables.Add(dtblTreeMeas);
                importDs.Tables.Add(dtblVersion);
                importDs.Tables.Add(dtblReferencePoints);
                importDs.Tables.Add(dtblFireInformation);
                importDs.Tables.Add(dtblFireObservation);
            }
            catch (Exception e)
            {
                excep = e;
                Trace.WriteLine(strMethod + ":" + excep.Message, ToString());
                nRval = 99;
            }
            return nRval;
        }	// InitializeDataSet()


        /// <summary>
        /// Builds a SELECT and an INSERT string for each table from the metadata's column list
        /// string and column count. It needs only the constructor's table names and the metadata,
        /// so it can run before the tables have columns. Concatenating a DataTable into a string
        /// uses DataTable.ToString, which returns TableName when no DisplayExpression is set. It
        /// has no try block, so an exception such as a null column collection leaves
        /// InitializeImportDatabase by throwing instead of returning 99.
        /// </summary>
        private int InitializeDataAdapterCommands()
        {
            // Reused for every table and overwritten before each INSERT is finished.
            string strPdrValuePlaceHolderList = null;

            // Cover Data 
            strCoverDataSelectCmd = "SELECT ";
            strCoverDataInsertCmd = "INSERT INTO ";

            // Gives INSERT INTO COVER_DATA ( as the start of the statement.
            strCoverDataInsertCmd += dtblCoverData + " (";
            // The marker count comes from the column collection, but the names come from
            // strCoverDataColumnList, so both must describe the same number of columns. With three
            // columns this gives ?,?,?.
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlCoverDataColumns.Count);
            // With no WHERE clause, this SELECT reads every row of the table.
            strCoverDataSelectCmd += importDbMd.strCoverDataColumnList + " FROM " + dtblCoverData;

            // With columns A, B and C, the result is INSERT INTO COVER_DATA (A, B, C) VALUES
            // (?,?,?), assuming the list string is written that way.
            strCoverDataInsertCmd += importDbMd.strCoverDataColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Down Woody Measurement
            strDnwdyMeasSelectCmd = "SELECT ";
            strDnwdyMeasInsertCmd = "INSERT INTO ";

            strDnwdyMeasInsertCmd += dtblDnwdyMeas + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlDnwdyMeasColumns.Count);
            strDnwdyMeasSelectCmd += importDbMd.strDnwdyMeasColumnList + " FROM " + dtblDnwdyMeas;

            strDnwdyMeasInsertCmd += importDbMd.strDnwdyMeasColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Plot History
            strPlotHistorySelectCmd = "SELECT ";
            strPlotHistoryInsertCmd = "INSERT INTO ";

            strPlotHistoryInsertCmd += dtblPlotHistory + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlPlotHistoryColumns.Count);
            strPlotHistorySelectCmd += importDbMd.strPlotHistoryColumnList + " FROM " + dtblPlotHistory;

            strPlotHistoryInsertCmd += importDbMd.strPlotHistoryColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Plot Design
            strPlotDesignSelectCmd = "SELECT ";
            strPlotDesignInsertCmd = "INSERT INTO ";

            strPlotDesignInsertCmd += dtblPlotDesign + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlPlotDesignColumns.Count);
            strPlotDesignSelectCmd += importDbMd.strPlotDesignColumnList + " FROM " + dtblPlotDesign;

            strPlotDesignInsertCmd += importDbMd.strPlotDesignColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Setting Design
            strSettingDesignSelectCmd = "SELECT ";
            strSettingDesignInsertCmd = "INSERT INTO ";

            strSettingDesignInsertCmd += dtblSettingDesign + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlSettingDesignColumns.Count);
            strSettingDesignSelectCmd += importDbMd.strSettingDesignColumnList + " FROM " + dtblSettingDesign;

            strSettingDesignInsertCmd += importDbMd.strSettingDesignColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Setting Data
            strSettingDataSelectCmd = "SELECT ";
            strSettingDataInsertCmd = "INSERT INTO ";

            strSettingDataInsertCmd += dtblSettingData + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlSettingDataColumns.Count);
            strSettingDataSelectCmd += importDbMd.strSettingDataColumnList + " FROM " + dtblSettingData;

            strSettingDataInsertCmd += importDbMd.strSettingDataColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Stand Damage
            strStandDamageSelectCmd = "SELECT ";
            strStandDamageInsertCmd = "INSERT INTO ";

            strStandDamageInsertCmd += dtblStandDamage + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlStandDamageColumns.Count);
            strStandDamageSelectCmd += importDbMd.strStandDamageColumnList + " FROM " + dtblStandDamage;

            strStandDamageInsertCmd += importDbMd.strStandDamageColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Tree Damage
            strTreeDamageSelectCmd = "SELECT ";
            strTreeDamageInsertCmd = "INSERT INTO ";

            strTreeDamageInsertCmd += dtblTreeDamage + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlTreeDamageColumns.Count);
            strTreeDamageSelectCmd += importDbMd.strTreeDamageColumnList + " FROM " + dtblTreeDamage;

            strTreeDamageInsertCmd += importDbMd.strTreeDamageColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Tree Measurement
            strTreeMeasSelectCmd = "SELECT ";
            strTreeMeasInsertCmd = "INSERT INTO ";

            strTreeMeasInsertCmd += dtblTreeMeas + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlTreeMeasColumns.Count);
            strTreeMeasSelectCmd += importDbMd.strTreeMeasColumnList + " FROM " + dtblTreeMeas;

            strTreeMeasInsertCmd += importDbMd.strTreeMeasColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // VERSION 
            strVersionSelectCmd = "SELECT ";
            strVersionInsertCmd = "INSERT INTO ";

            strVersionInsertCmd += dtblVersion + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlVersionColumns.Count);
            strVersionSelectCmd += importDbMd.strVersionColumnList + " FROM " + dtblVersion;

            strVersionInsertCmd += importDbMd.strVersionColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Reference Points
            strReferencePointsSelectCmd = "SELECT ";
            strReferencePointsInsertCmd = "INSERT INTO ";

            strReferencePointsInsertCmd += dtblReferencePoints + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlReferencePointsColumns.Count);
            strReferencePointsSelectCmd += importDbMd.strReferencePointsColumnList + " FROM " + dtblReferencePoints;

            strReferencePointsInsertCmd += importDbMd.strReferencePointsColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Fire information
            strFireInformationSelectCmd = "SELECT ";
            strFireInformationInsertCmd = "INSERT INTO ";

            strFireInformationInsertCmd += dtblFireInformation + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlFireInformationColumns.Count);
            strFireInformationSelectCmd += importDbMd.strFireInformationColumnList + " FROM " + dtblFireInformation;

            strFireInformationInsertCmd += importDbMd.strFireInformationColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";

            // Fire observation
            strFireObservationSelectCmd = "SELECT ";
            strFireObservationInsertCmd = "INSERT INTO ";

            strFireObservationInsertCmd += dtblFireObservation + " (";
            strPdrValuePlaceHolderList = CreatePdrValuePlaceHolderList(importDbMd.arlFireObservationColumns.Count);
            strFireObservationSelectCmd += importDbMd.strFireObservationColumnList + " FROM " + dtblFireObservation;

            strFireObservationInsertCmd += importDbMd.strFireObservationColumnList + ") VALUES (" + strPdrValuePlaceHolderList + ")";


            // Always 0: this method reports failures only by throwing.
            return 0;
        }	// InitializeDataAdapterCommands()


        private int InitializeDataAdapters()
        {
            int nRval = 0;
            string strMethod = null;
            int ndx = 0;
            string strTableName = null;
            Exception excep = null;

            strMethod = "InitializeDataAdapters";

            ndx = 0;
            strTableName = string.Empty;

            try
            {
            }
            catch (Exception e)
            {
                excep = e;
                Trace.WriteLine(strMethod + ":" + excep.Message, ToString());

                nRval = 99;
            }
            return nRval;
        }	// InitializeDataAdapters()


        /// <summary>
        /// Returns the comma-separated positional ? markers used by OLE DB and ODBC style commands.
        /// The first marker is always written, and the loop adds ",?" for each further field. So 4
        /// gives ?,?,?,? and 1 gives ?. A count of 0 or below also gives a single ?, because the
        /// loop never runs. It is static because it reads no instance state.
        /// </summary>
        private static string CreatePdrValuePlaceHolderList(int nFieldCount)
        {
            StringBuilder strBldrHolder = null;
            
            strBldrHolder = new StringBuilder();

            strBldrHolder.Append("?");
            // Starts at 1 because the first marker was already written without a leading comma.
            for (int i = 1; i < nFieldCount; i++)
            {
                strBldrHolder.Append(",?");
            }

            return strBldrHolder.ToString();
        }	// CreatePdrValuePlaceHolderList()


        /// <summary>
        /// Called with true from Dispose(), in which case it calls ReleaseManagedResources. With
        /// false, it does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.ReleaseManagedResources();
        }

        /// <summary>
        /// Public IDisposable entry point: it runs the managed cleanup path through Dispose(true).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector that this object needs no finalization, since cleanup
            // has already run.
            GC.SuppressFinalize(this);
        }

    }	// class ImportDatabase
}	// namespace RalteNex
