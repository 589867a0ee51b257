/*
 * Turns a field data file into rows of an in-memory import dataset, exports that dataset and its
 * schema as XML, validates it and writes a report of row errors. ImportData creates the log, opens
 * the data file, initializes metadata and the import database, builds parallel lists of setting
 * ids and exam levels, and then calls ImportSettingList. ImportThisSetting turns one setting's
 * four-digit exam level into category flags that decide which loaders run for it. ImportFireData
 * repeats the opening steps and then loads fire information and fire observation rows filtered by
 * the caller's id list. Every step returns an integer status combined with bitwise OR, where 0
 * means success and 99 marks a failure. The log writer, the category flags and the newRow field
 * are shared state that these methods read and overwrite in sequence.
 */
using System;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalteNex
{
	public partial class DataFileImport : IDisposable
	{
        /// <summary>
        /// Instance of the ImportDatabase object that creates a new Exams database file.
        /// </summary>
        public ImportDatabase importDb;
        
        /// <summary>
        /// Instance of the ImportDbMetadata object that holds metadata for import database tables.
        /// </summary>
        public ImportDbMetadata importDbMd;
        
        /// <summary>
        /// Instance of the DataFile object that reads data from ExamsPC/PDR project files and returns data arrays.
        /// </summary>
        private DataFile dataFile;
        
        /// <summary>
        /// Instance of the DataFileMetadata object that holds metadata for data tables of ExamsPC/PDR project files.
        /// </summary>
        private DataFileMetadata dataFMd;
        
        /// <summary>
        /// Instance of a BusinessRules object.
        /// </summary>
        private BusinessRules busRules;
        
        /// <summary>
        /// TextBox for displaying data extraction messages.
        /// </summary>
        private TextBox outputWnd;
        
        /// <summary>
        /// A string to be used as the version of this application.
        /// </summary>
        private string applicationVersion;
        
        /// <summary>
        /// A string to be used as the version of RalteNex.
        /// </summary>
        private string loaderVersion;
        
        /// <summary>
        /// A string to be used as the version of the ExamsDbLoader database schema.
        /// </summary>
        private string xsdVersion;
        
        /// <summary>
        /// A string to be used as the version of the ExamsDbLoader database.
        /// </summary>
        private string dbVersion;
        
        /// <summary>
        /// A string to be used as the version of the data collection application.
        /// </summary>
        private string collectorVersion;
        
        /// <summary>
        /// A string holding the path used to create a Project History record in the Exams database.
        /// </summary>
        private string importDataPath;
        
        /// <summary>
        /// A boolean flag for loading plot measurement data into the Exams database.
        /// </summary>
        private bool processPlotMeas;

        /// <summary>
        /// A boolean flag for loading tree measurement data into the Exams database.
        /// </summary>
        private bool processTreeMeas;

        /// <summary>
        /// A boolean flag for loading vegetation measurement data into the Exams database.
        /// </summary>
        private bool processVegMeas;

        /// <summary>
        /// A boolean flag for loading surface cover measurement data into the Exams database.
        /// </summary>
        private bool processSfcMeas;

        /// <summary>
        /// A boolean flag for loading down wood measurement data into the Exams database.
        /// </summary>
        private bool processDnwdyMeas;
        
        /// <summary>
        /// A boolean flag for loading witness tree data into the Exams database.
        /// </summary>
        private bool processWitnessTree;
        
        /// <summary>
        /// A boolean flag for loading fire forms data into the Exams database.
        /// </summary>
        private bool processFireForms;

        /// <summary>
        /// ArrayList of unique setting id to be used to verify setting data values exist before loading measurement data into the Exams database.
        /// </summary>
        private ArrayList arlUniqueIdList;
        
        /// <summary>
        /// ArrayList of selected setting id values from which missing measurement data is calculated.
        /// </summary>
        private ArrayList arlSelectedSettingIds;
        
        /// <summary>
        /// ArrayList of selected Exam Level values for verifying if Setting data exists before loading measurement data into the Exams database.
        /// </summary>
        private ArrayList arlSettingExamLevel;
        
        /// <summary>
        /// DataRow object that holds a data record for loading into a Exams database table.
        /// </summary>
        private DataRow newRow;
        
        /// <summary>
        /// Identification Number for Plot Sequence selection criteria.
        /// </summary>
        private Int32 SelcritSequenceNumber;
        
        /// <summary>
        /// StreamWriter for writing an import data log file.
        /// </summary>
        private StreamWriter swImportLogFile;

		/// <summary>
		/// Every collaborator is built here, before any import call. dataFile is the one that
		/// each import disposes and replaces when it ends, so the records it holds last only until
		/// that import finishes.
		/// </summary>
		public DataFileImport(TextBox parentEventDisplay)
		{
            outputWnd = new TextBox();
            // All user-visible messages from this class are appended to the caller's TextBox. It
            // must therefore stay alive for as long as imports run, and it must be used from the
            // thread that owns it, as Windows Forms controls require.
            outputWnd = parentEventDisplay;
			
			dataFile = new DataFile();
            importDbMd = new ImportDbMetadata();
            dataFMd = new DataFileMetadata();
            importDb = new ImportDatabase();
            busRules = new BusinessRules();

            // Create the ArrayLists for storing Import filter information.
            arlUniqueIdList = new ArrayList();
            // SetUniqueSettingIdList fills these three lists in parallel, so the same index refers
            // to the same setting record in each of them.
            arlSelectedSettingIds = new ArrayList();
            arlSettingExamLevel = new ArrayList();
            
            // Initialize with no loading of measurement data
            processTreeMeas = false;
            processVegMeas = false;
            processSfcMeas = false;
            processDnwdyMeas = false;
            // Witness trees and fire forms start switched on. ImportThisSetting overwrites the
            // four measurement flags for each setting from its exam level, so the false values set
            // here last only until a setting is processed.
            processWitnessTree = true;
            processFireForms = true;
        }
        
		/// <summary>
        /// This method is used to explicitly dispose of resources used by this class. 
		/// </summary>
		private void ReleaseResources()
		{
		}

        /// <summary>
        /// The version setters only store strings. Call them before ImportData or ImportFireData:
        /// the log header written at the start of an import reads applicationVersion, the error
        /// report is given the same value, and SetVersion copies the other four into the version
        /// row.
        /// </summary>
        public String ApplicationVersion
        {
            set { applicationVersion = value; }
        }
        
        public String LoaderVersion
        {
            set { loaderVersion = value; }
        }
        
        public String XsdVersion
        {
            set { xsdVersion = value; }
        }
        
        public String DbVersion
        {
            set { dbVersion = value; }
        }
        
        public String CollectorVersion
        {
            set { collectorVersion = value; }
        }

        /// <summary>
		/// ImportData is the entry point for initiating an import from a file containing ExamsPC or PDR Data.
		/// </summary>
		/// <param name="filePath">String representing the path of the data file.</param>
		/// <param name="uniqueSettingIdList">ArrayList of all valid unique setting id.</param>
		/// <returns>Integer error condition.</returns>
		public Int32 ImportData(string filePath, ArrayList uniqueSettingIdList)
		{
            string methodIdentity = null;
            methodIdentity = "ImportData";
            
            // Each step's code is ORed into status, so 0 | 99 gives 99 and 99 | 99 stays 99. Any
            // non-zero value means at least one step failed.
            Int32 status;
            status = 0;
            LoadErrorReport xlr;
            
            string xmlExportPath;
            xmlExportPath = null;

            string xsdExportPath;
            xsdExportPath = null;
            
            xlr = null;
            
            // The path is kept in a field because the error report below is initialized with it as
            // the source of the load. The log must be created before OpenDataFile runs, because
            // OpenDataFile writes the opened path into it.
            importDataPath = filePath;

            // Create an import log file
            status = CreateImportDataLogFile();

            // A null path skips every import step but still reaches the log close below. Any
            // non-null path enters this block, including one whose extension matches neither test.
            if (filePath != null)
            {
                // The extension test is a substring search that requires a position greater than
                // zero. A path matches when '.pdr', '.cse' or '.im' appears anywhere after its
                // first character. For example, 'plots.im' and 'plots.image' both take this
                // branch.
                if ((filePath.IndexOf(".pdr") > 0) | (filePath.IndexOf(".cse") > 0) | (filePath.IndexOf(".im") > 0))
                {
                    // Open the ExamsPC/PDR data file.
                    if (status == 0)
                    {
                        status = OpenDataFile(filePath);
                    }
                    
                    // Initialize an ImportDbMetadata object.
                    if (status == 0)
                    {
                        // Each later step runs only while status is still 0. The first step that
                        // fails therefore leaves every following initialization and the setting
                        // import undone. Inside each guard the OR is applied to 0, so it simply
                        // stores that step's code.
                        status = status | importDbMd.InitializeImportDbMetadata();
                    }

                    // Initialize a DataFileMetadata object.
                    if (status == 0)
                    {
                        status = status | dataFMd.InitializeDataFileMetadata();
                    }

                    // Initialize the import database.
                    if (status == 0)
                    {
                        status = status | importDb.InitializeImportDatabase();
                    }
                    
                    // Initialize the ArrayLists for filtering data loaded into the Exams database.
                    if (status == 0)
                    {
                        // This step must come after OpenDataFile, because it reads the setting
                        // records held by dataFile into the parallel id and exam-level lists. A
                        // file with no setting records returns 99 here, so ImportSettingList is
                        // never called.
                        status = status | SetUniqueSettingIdList(uniqueSettingIdList);
                    }
                    
                    // Import setting list.
                    if (status == 0)
                    {
                        // ImportSettingList runs last in this branch, after the filter lists and
                        // the import database are ready.
                        status = status | ImportSettingList();
                    }
                }
                else if (filePath.IndexOf(".xml") > 0)
                {
                    // The XML branch does not open a data file and does not initialize the data
                    // file metadata or the setting id lists. It loads through XmlFileData once the
                    // import metadata and import database exist.
                    if (status == 0)
                    {
                        status = status | importDbMd.InitializeImportDbMetadata();
                    }

                    if (status == 0)
                    {
                        status = status | importDb.InitializeImportDatabase();
                    }

                    if (status == 0)
                    {
                        // CheckXmlFileVersion returns 0 on every call, so this step never stops
                        // the XML branch.
                        status = status | CheckXmlFileVersion();
                    }

                    if (status == 0)
                    {
                        status = status | XmlFileData(filePath);
                    }
                }
                else
                {
                    // A path that matches none of the extensions imports nothing.
                    status = status | 99;
                }

                // Process the Import Database tables.
                if (status == 0)
                {
                    try
                    {
                        // Both export targets are fixed paths, so each run overwrites the previous
                        // run's exported data and schema.
                        xmlExportPath = "C:\\Exams\\DbLoaderFiles\\PdrCseData.xml";
                        xsdExportPath = "C:\\Exams\\DbLoaderFiles\\PdrCseData.xsd";
                        
                        // The export is written before ValidateImportData runs, so it holds the
                        // values as loaded. Down wood lengths and diameters that validation later
                        // blanks, and the column errors it sets, do not appear in these files.
                        // IgnoreSchema keeps the inline schema out of the data file, and the
                        // schema is written to its own file on the next line.
                        importDb.importDs.WriteXml(xmlExportPath, XmlWriteMode.IgnoreSchema);
                        importDb.importDs.WriteXmlSchema(xsdExportPath);

                        Trace.WriteLine("XML Export File: " + xmlExportPath);
                        Trace.WriteLine("XML Schema Export File: " + xsdExportPath);
                        
                        // ValidateSettingData and ValidatePlotHistory only write trace messages
                        // and set no row errors. A failure from those date checks alone therefore
                        // leaves importDs.HasErrors false: it produces the failure message but no
                        // error report.
                        status = status | ValidateImportData();

                        if (status != 0)
                        {
                            Trace.WriteLine("\r\nValidation Failed.");
                            outputWnd.AppendText("\r\nValidation Failed.\r\n");
                            
                            // DataSet.HasErrors is true when any row of any table carries an
                            // error. Row errors come from FillNewDataRow failures and from the
                            // down wood checks. The report object is created once, and each table
                            // that has errors is appended to it.
                            if (importDb.importDs.HasErrors)
                            {
                                xlr = new LoadErrorReport();
                                xlr.ApplicationVersion = applicationVersion;
                                // The report goes to a fixed text file path and names
                                // importDataPath as the source of the import.
                                xlr.Initialize("C:\\Exams\\DbLoaderFiles\\ExamsPcPdrDataErrors.txt", importDataPath);
                                
                                // The tables are checked in this fixed order, so their sections
                                // appear in the report in this order. Each table with errors ORs
                                // in 99. Because status is already non-zero when this block runs,
                                // its value stays 99 as long as only 99 codes were combined.
                                if (importDb.dtblCoverData.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblCoverData);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblDnwdyMeas.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblDnwdyMeas);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblPlotDesign.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblPlotDesign);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblPlotHistory.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblPlotHistory);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblSettingDesign.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblSettingDesign);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblSettingData.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblSettingData);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblStandDamage.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblStandDamage);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblTreeDamage.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblTreeDamage);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblTreeMeas.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblTreeMeas);
                                    status = status | 99;
                                }
                                
                                if (importDb.dtblFireInformation.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblFireInformation);
                                    status = status | 99;
                                }
                                if (importDb.dtblFireObservation.HasErrors)
                                {
                                    xlr.WriteLoadErrors(importDb.dtblFireObservation);
                                    status = status | 99;
                                }
                                xlr.Close();
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        // An exception while exporting, validating or writing the report is traced,
                        // shown in the output window and returns 99.
                        Trace.WriteLine(methodIdentity + ":" + e.Message, this.ToString());
                        outputWnd.AppendText(e.Message + "\r\n");
                        status = status | 99;
                    }
                }
            }
            else
            {
                // Only the trace and the window report a null path. The log file gets no message
                // about it.
                Trace.WriteLine("Import File Path is not valid.", this.ToString());
                outputWnd.AppendText("Import File Path is not valid.\r\n");

                // A null path returns 99 combined with the log-closing status.
                status = status | 99;
            }

            // Close the import log file.
            status = status | CloseImportDataLogFile();

            // dataFile is disposed whatever the outcome and replaced by a new reader, which the next
            // import on this instance opens.
            if (dataFile != null) { dataFile.Dispose(); dataFile = new DataFile(); }
            return status;
        }

        /// <summary>
        /// ImportFireData is used to import fire exam data from ExamsPC or PDR Data files.
        /// </summary>
        /// <param name="filePath">String representing the path of the data file.</param>
        /// <param name="uniqueFireIdList">ArrayList of all valid unique fire id.</param>
        /// <returns>Integer error condition.</returns>
        public Int32 ImportFireData(string filePath, ArrayList uniqueFireIdList)
        {
            string methodIdentity = null;
            methodIdentity = "ImportFireData";
            
            Int32 status;
            status = 0;
            Int32 rtn;

            // The path is stored for the same reason as in ImportData. The log is created before
            // OpenDataFile because OpenDataFile writes the opened path into it.
            importDataPath = filePath;

            // Create an import log file
            status = CreateImportDataLogFile();

            if (filePath != null)
            {
                // This uses the same substring extension test as ImportData. An XML path or any
                // other extension skips all loading and returns 99.
                if ((filePath.IndexOf(".pdr") > 0) | (filePath.IndexOf(".cse") > 0) | (filePath.IndexOf(".im") > 0))
                {
                    // Open the ExamsPC/PDR data file.
                    if (status == 0)
                    {
                        status = OpenDataFile(filePath);
                    }

                    // Initialize an ImportDbMetadata object.
                    if (status == 0)
                    {
                        status = status | importDbMd.InitializeImportDbMetadata();
                    }

                    // Initialize a DataFileMetadata object.
                    if (status == 0)
                    {
                        status = status | dataFMd.InitializeDataFileMetadata();
                    }

                    // Initialize the import database.
                    if (status == 0)
                    {
                        status = status | importDb.InitializeImportDatabase();
                    }
                    
                    // Import fire forms data.
                    if (status == 0 && processFireForms)
                    {
                    	// The two fire loaders run only when every opening step returned 0. Each
                    	// failure is ORed into status and traced by name, and both loaders filter
                    	// their records against uniqueFireIdList.
                    	rtn = FireInformation(uniqueFireIdList);
                    	if (rtn != 0) { status = status | rtn; Trace.WriteLine("FireInformation failed!"); }

                    	// FireObservation runs after FireInformation. The two fill separate tables
                    	// and share only the newRow field and the lists held by dataFile.
                    	rtn = FireObservation(uniqueFireIdList);
                    	if (rtn != 0) { status = status | rtn; Trace.WriteLine("FireObservation failed!"); }
                    }
                }
                else
                {
                    status = status | 99;
                }
            }
            
            // As in ImportData, dataFile is disposed and replaced when the fire import ends.
            status = status | CloseImportDataLogFile();
            if (dataFile != null) { dataFile.Dispose(); dataFile = new DataFile(); }
            return status;
        }
        
        /// <summary>
        /// This method Extracts the substring values of a comma-separated value string scalar.
        /// </summary>
        /// <param name="csvString">Comma-separated-value string.</param>
        /// <returns>Arraylist containing the substrings.</returns>
        public static ArrayList ExtractCsvSubStrings(string csvString)
        {
            Int32 Count;
            ArrayList alSubStrings;
            string[] arrString;
            char[] separators = null;

            arrString = null;
            alSubStrings = null;

            // String.Split keeps empty fields, so every comma marks a boundary. 'a,,b' yields
            // three items with an empty middle one, 'a,b,' yields a trailing empty item, and an
            // empty string yields one empty item. A null argument throws, because Split is called
            // on it.
            separators = new char[1];
            separators[0] = ',';

            arrString = csvString.Split(separators);
            alSubStrings = new ArrayList();

            // The parts are copied into an ArrayList so that callers get the indexed, object-typed
            // list that FillNewDataRow and the record parsers take.
            for (Count = 0; Count < arrString.Length; Count++)
            {
                alSubStrings.Add(arrString[Count]);
            }
            
            return alSubStrings;
        }
        
        #region File Operations and Utilities
        /// <summary>
        /// This method creates an import data log file.
        /// </summary>
        /// <returns>Integer error condition.</returns>
		private Int32 CreateImportDataLogFile()
		{
            string methodIdentity = null;
            methodIdentity = "CreateImportDataLogFile";

            // Declarations.
            Int32 rtn = 0;
            string filePath = null;
            filePath = null;

			// The log path is fixed, so each import replaces the previous run's log.
			filePath = "C:\\Exams\\DbLoaderFiles\\ImportLog.txt";
            
			try
			{
                // The earlier run's log is deleted first, so the new log describes only the
                // current import.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                swImportLogFile = File.CreateText(filePath);
                DateTime now = System.DateTime.Now;
                // The header reads applicationVersion, so ApplicationVersion must be set
                // before the import starts or the version prints empty. The timestamp is formatted
                // by string concatenation using the current culture.
                swImportLogFile.WriteLine("ExamsDbLoader Version " + applicationVersion + " Import Data Log - Initialized: " + now);
			}
			catch (System.Exception exc)
			{
                // A creation failure is traced and returns 99, which stops the import before
                // anything writes to swImportLogFile.
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                Trace.WriteLine("Log file: " + filePath + " - could not be created.", "File creation error..");
                rtn = rtn | 99;
			}

            return rtn;
        }

        /// <summary>
        /// This method closes an import data log file.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 CloseImportDataLogFile()
        {
            // Declarations.
            Int32 rtn = 0;
            
            // Close flushes the buffered log text to disk. The null check covers a log that was
            // never created. The field is not cleared, so it refers to the closed writer until the
            // next CreateImportDataLogFile replaces it.
            if (swImportLogFile != null) { swImportLogFile.Close(); }

            if (swImportLogFile != null) { swImportLogFile.Dispose(); }
            return rtn;
        }

        /// <summary>
        /// This method is used to parse and extract SSV data and transform it to CSV for processing by the ExamsPC methods.
        /// </summary>
        /// <param name="ssvString">The string containing a record of space-separated substring.</param>
        /// <returns>A string containing a record of comma-separated substring.</returns>
		private static string ConvertSsvToCsv(string ssvString)
		{
            // The order of the two replacements matters. Spaces become field separators first, and
            // then '+' becomes a space, so a space inside a field is written as '+' in the source
            // records. For example, 'P01 North+Ridge 12' becomes 'P01,North Ridge,12'. A trailing
            // space becomes a trailing comma, which several callers strip before splitting.
            return ssvString.Replace(" ", ",").Replace("+", " ");
		}

        /// <summary>
        /// This method Opens ExamsPC, PDR or CSE data file format that is being imported into Conversion/Exams database format.
        /// </summary>
        /// <param name="filePath">String representing the path of the data file, which must be ExamsPC, PDR or CSE format.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 OpenDataFile(string filePath)
        {
            // Declarations.
            Int32 rtn = 0;
            
            if (filePath != null)
            {
                // A path that does not exist on disk is not a valid conversion file.
                if (File.Exists(filePath))
                {
                    // This line writes to swImportLogFile, so CreateImportDataLogFile must have
                    // run before this method.
                    swImportLogFile.WriteLine(filePath + "\r\n");
                    dataFile.OpenDataFile(filePath);
                }
                else
                {
                    Trace.WriteLine(filePath + " is not a valid conversion file!", this.ToString());
                    // In ImportData and ImportFireData this 99 stops every later step, because
                    // each step is guarded by status being 0.
                    rtn = rtn | 99;
                }
            }
            else
            {
                Trace.WriteLine("\"filePath\" is not a valid string!", this.ToString());
                rtn = rtn | 99;
            }

            return rtn;
        }

        /// <summary>
        /// CheckXmlFileVersion checks nothing in the file: it always returns 0, so the XML import continues.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private static Int32 CheckXmlFileVersion()
        {
            // Declarations.
            int rtn = 0;
            // rtn is never changed, so every call reports success.
            return rtn;
        }
        
        /// <summary>
        /// This method is used to create a custom ArrayList of unique setting ids extracted from the
        /// setting data read from as ExamsPc/PDR data file. Extracted setting fields are in comma-separated-value
        /// format.
        /// </summary>
        /// <param name="uniqueSettingIdList">Validated list of unique setting ids.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 SetUniqueSettingIdList(ArrayList uniqueSettingIdList)
        {
            // Declarations.
            Int32 rtn;
            rtn = 0;

            Int32 count;
            count = 0;

            StringBuilder sbUniqueIdString = null;
            sbUniqueIdString = new StringBuilder();

            ArrayList alSubStrings = null;
            alSubStrings = new ArrayList();

            string csvString = null;
            string uniqueSettingId = null;

            // At least one setting record is required. An empty setting list returns 99 and leaves
            // the three lists as they were from any earlier call.
            if (dataFile.arlSettingData.Count > 0)
            {
                arlUniqueIdList.Clear();
                arlSelectedSettingIds.Clear();
                arlSettingExamLevel.Clear();

                // Capacity is set to the record count so the three lists hold every record without
                // growing. On a freshly cleared list, Insert at index count acts as an append,
                // which keeps one index per record across all three lists.
                arlUniqueIdList.Capacity = dataFile.arlSettingData.Count;
                arlSelectedSettingIds.Capacity = dataFile.arlSettingData.Count;
                arlSettingExamLevel.Capacity = dataFile.arlSettingData.Count;

                for (count = 0; count < dataFile.arlSettingData.Count; count++)
                {
                    // Each record is converted from space-separated to comma-separated text and
                    // then split. Index 13 is read, so a record needs at least 14 fields. A
                    // shorter record returns 99.
                    csvString = dataFile.arlSettingData[count].ToString();
                    csvString = ConvertSsvToCsv(csvString);
                    alSubStrings = ExtractCsvSubStrings(csvString);
                    if (alSubStrings.Count < 14) { rtn = rtn | 99; break; }
                    
                    // Build the unique id from the column fields.
                    sbUniqueIdString.Remove(0, sbUniqueIdString.Length);
                    // The builder is emptied before each record so one StringBuilder serves them
                    // all. The first five fields are concatenated with no separator, so 'A', 'B',
                    // 'C', 'D' and 'E' give 'ABCDE'.
                    sbUniqueIdString.Append(alSubStrings[0].ToString());
                    sbUniqueIdString.Append(alSubStrings[1].ToString());
                    sbUniqueIdString.Append(alSubStrings[2].ToString());
                    sbUniqueIdString.Append(alSubStrings[3].ToString());
                    sbUniqueIdString.Append(alSubStrings[4].ToString());
                    
                    // arlSelectedSettingIds holds the five-field key alone, for example 'ABCDE'.
                    arlSelectedSettingIds.Insert(count, sbUniqueIdString.ToString());
                    
                    // The unique id adds an underscore and field 11 to that key, so with field 11
                    // equal to 'X' the entry is 'ABCDE_X'. This is the form compared against the
                    // caller's list.
                    uniqueSettingId = sbUniqueIdString + "_" + alSubStrings[11].ToString();
                    arlUniqueIdList.Insert(count, uniqueSettingId);
                    
                    // Field 13 is stored as the setting's exam level, at the same index as its two
                    // ids.
                    arlSettingExamLevel.Insert(count, alSubStrings[13].ToString());
                    
                    // Verify that the unique setting id is valid for data loading
                    if (uniqueSettingIdList.IndexOf(uniqueSettingId) < 0)
                    {
                        // ArrayList.IndexOf uses Equals, so the match is exact and case-sensitive.
                        // A setting missing from the caller's list keeps its ids, but its exam
                        // level becomes 'NOLOAD'. That value does not match the four-digit pattern
                        // IsValidExamLevel accepts.
                        arlSettingExamLevel[count] = "NOLOAD";
                    }
                }
            }
            else
            {
                rtn = rtn | 99;
            }
            
            return rtn;
        }
        #endregion
        
        #region File Support Methods
        /// <summary>
        /// This method fills a new DataRow with a row record read from an ExamsPC/PDR data file.
        /// </summary>
        /// <param name="newDataRow">DataRow object that requires new data.</param>
        /// <param name="arlRecordData">ArrayList of the data items that will be entered into newDataRow.</param>
        /// <param name="arlRecordColumns">An ArrayList of column names corresponding to a record read from the data file.</param>
        /// <param name="sdctColumnNameXMap">A StringDictionary listing all column names from the source with cross-walked values of the destination schema.</param>
        /// <returns>The filled DataRow.</returns>
        private DataRow FillNewDataRow(DataRow newDataRow, ArrayList arlRecordData, ArrayList arlRecordColumns, System.Collections.Specialized.StringDictionary sdctColumnNameXMap)
        {
            string methodIdentity = null;
            methodIdentity = "FillNewDataRow";

            Int32 pCount;
            Int32 rtn;
            
            pCount = 0;
            rtn = 0;
            
            string columnName;
            string mappedColumnName;
            string columnData;
            
            columnName = null;
            mappedColumnName = null;
            columnData = null;

            try
            {
                // Columns and values are paired by position, so arlRecordColumns must be at least
                // as long as arlRecordData. SetVersion, FireInformation and FireObservation all
                // check that the two counts are equal before calling.
                for (pCount = 0; pCount < arlRecordData.Count; pCount++)
                {
                    columnName = arlRecordColumns[pCount].ToString();

                    // Source columns that have no entry in the name map are skipped. A record can
                    // therefore carry leading values that are never written into the row.
                    if (sdctColumnNameXMap.ContainsKey(columnName))
                    {
                        mappedColumnName = sdctColumnNameXMap[columnName].ToString();
                        columnData = arlRecordData[pCount].ToString();

                        // The string is assigned to the row, and the DataColumn converts it to the
                        // column's type. A value that cannot be converted, or a mapped name the
                        // table lacks, throws and ends the loop for all remaining columns.
                        newDataRow[mappedColumnName] = columnData;

                        // Both values are cleared after each successful write. If a later write
                        // fails, the error is then reported against the column being written at
                        // that moment.
                        mappedColumnName = string.Empty;
                        columnData = string.Empty;
                    }
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ": " + columnName + "=" + mappedColumnName + ": " + exc.Message, this.ToString());
                
                // On failure the row is marked with a column error and returned anyway, and the
                // callers still add it to their table. DataTable.HasErrors then becomes true, and
                // the row is listed when ImportData writes an error report. Columns after the
                // failing one keep their default values.
                newDataRow.SetColumnError(mappedColumnName, "Undefined Value");
                rtn = rtn | 99;
            }

            return newDataRow;
        }
        
        /// <summary>
        /// This method is used to return the record type from which down wood data was collected.
        /// </summary>
        /// <param name="uniqueSettingIdIndex">Index value of the arlDnwdySettingDesign list that corresponds to this record.</param>
        /// <returns>Character code representing the record downwood data type.</returns>
        private string GetDnwdyRecordType(int uniqueSettingIdIndex)
        {
            // Declarations.
            string dnwdyRecType;
            string strRecord;
            ArrayList alSubstringList = null;
            alSubstringList = new ArrayList();

            dnwdyRecType = null;
            strRecord = null;
            string csvRecord = null;

            dnwdyRecType = "";
            
            // The index must lie within arlDnwdySettingDesign. Nothing in this method catches an
            // out-of-range index, so that exception reaches the caller.
            strRecord = dataFile.arlDnwdySettingDesign[uniqueSettingIdIndex].ToString();
            
            // A record shorter than 10 characters is treated as having no type, and the method
            // returns an empty string.
            if (strRecord.Length >= 10)
            {
                csvRecord = ConvertSsvToCsv(strRecord);
                alSubstringList = ExtractCsvSubStrings(csvRecord);
                // Field 1 of the converted record holds the type code.
                dnwdyRecType = alSubstringList[1].ToString();
                
                // The five listed codes pass through unchanged, and the comparison is
                // case-sensitive. 'BROWNS_PHOTO' stays as it is, while 'browns', 'XYZ' or an empty
                // field are all reported as 'PIECE'.
                if (!dnwdyRecType.Equals("BROWNS")
                    && !dnwdyRecType.Equals("BROWNS_PIECE")
                    && !dnwdyRecType.Equals("BROWNS_PHOTO")
                    && !dnwdyRecType.Equals("PIECE_PHOTO")
                    && !dnwdyRecType.Equals("PHOTO"))
                {
                    dnwdyRecType = "PIECE";
                }
            }

            return dnwdyRecType;
        }

        /// <summary>
        /// This method is used to Validate a description of level of exam in order of sampled hierarchy.
        /// </summary>
        /// <param name="examLevel">String exam level where position has meaning as evaluated for the data collected and quality of the exam data.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 IsValidExamLevel(string examLevel)
        {
            // Declarations.
            Int32 rtn;
            string methodIdentity = null;
            methodIdentity = "IsValidExamLevel";
            
            rtn = 0;
            
            try
            {
                // The level must be four digits, one per category, each with its own range: first
                // 0-3, second 0-4, third 0-6, fourth 0-1. '2301' passes, '4000' fails on the first
                // digit and '230' fails on length. '0000' is rejected separately. A null value
                // makes Regex.IsMatch throw, and the handler turns that into 99. The result is 0
                // for a valid level, so callers test for == 0.
                if (!Regex.IsMatch(examLevel, "^[0-3][0-4][0-6][0-1]$") || examLevel.Equals("0000"))
                {
                    rtn = rtn | 99;
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }

            return rtn;
        }

        /// <summary>
        /// This method is used to create a Version record in the import database tables.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 SetVersion()
        {
            string methodIdentity = null;
            methodIdentity = "SetVersion";

            // Declarations.
            Int32 rtn = 0;
            ArrayList versionRecord = null;
            versionRecord = new ArrayList();
            
            try
            {
                // The four version strings are added in the order of arlVersionColumns, because
                // FillNewDataRow pairs values with column names by position.
                versionRecord.Clear();
                versionRecord.Add(loaderVersion);
                versionRecord.Add(xsdVersion);
                versionRecord.Add(dbVersion);
                versionRecord.Add(collectorVersion);
                versionRecord.TrimToSize();
                
                // If the version fields match the columns of the new data row, then import the data.
                try
                {
                    // The version row is added only when exactly as many values as columns are
                    // present.
                    if (versionRecord.Count == importDbMd.arlVersionColumns.Count)
                    {
                        // newRow is a field shared by every loader in this class. It holds the row
                        // most recently built by whichever method ran last.
                        newRow = importDb.dtblVersion.NewRow();
                        newRow = FillNewDataRow(newRow, versionRecord, importDbMd.arlVersionColumns, importDbMd.sdctVersionXMap);
                        importDb.dtblVersion.Rows.Add(newRow);
                    }
                    else
                    {
                        // A count mismatch is only traced. rtn stays 0 and no version row is
                        // added.
                        Trace.WriteLine(methodIdentity + ": PDR field count is incorrect!" + " - Found " + Convert.ToString(versionRecord.Count) + ", Expected " + Convert.ToString(importDbMd.arlVersionColumns.Count), this.ToString());
                    }
                }
                catch (System.Exception exc)
                {
                    // Errors from creating, filling or adding the row are both shown in the output
                    // window and traced, and they set the result to 99.
                    Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                    outputWnd.AppendText(exc.Message + "\r\n");
                    rtn = rtn | 99;
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }

            return rtn;
        }
        
        /// <summary>
        /// This method is used to initiate the import processes for a single setting from an Exams/PDR data file.
        /// </summary>
        /// <param name="examLevel">String exam level where position has meaning as evaluated for the data collected and quality of the exam data.</param>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <param name="uniqueSettingIdIndex">Index value of the arlUniqueIdList list that corresponds to this record.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 ImportThisSetting(string examLevel, string uniqueSettingId, int uniqueSettingIdIndex)
        {
            // Declarations.
            Int32 rtn;
            Int32 hold;
            // rtn collects the OR of every loader's status for this setting. The
            // selection-criteria sequence counter just below is a field, reset here so that
            // numbering starts at zero for each setting.
            rtn = 0;

            // Sequential processing count for plot selection criteria.
            this.SelcritSequenceNumber = 0;

            // Each digit of a valid exam level switches one category: position 0 trees, 1
            // vegetation, 2 down wood and 3 surface cover. For '2301', trees, vegetation and
            // surface cover are on and down wood is off. The flags are fields, so the loaders
            // called below see them.
            if ((IsValidExamLevel(examLevel) == 0))
            {
                // Determine which Condition data should be evaluated.
                if (examLevel[0] != '0')
                {
                    processTreeMeas = true;
                }
                else
                {
                    processTreeMeas = false;
                }

                if (examLevel[1] != '0')
                {
                    processVegMeas = true;
                }
                else
                {
                    processVegMeas = false;
                }

                if (examLevel[2] != '0')
                {
                    processDnwdyMeas = true;
                }
                else
                {
                    processDnwdyMeas = false;
                }

                if (examLevel[3] != '0')
                {
                    processSfcMeas = true;
                }
                else
                {
                    processSfcMeas = false;
                }
                
                // Determine if plot data should be imported.
                if (processTreeMeas || processVegMeas || processSfcMeas || processDnwdyMeas)
                {
                    // Plot-level tables are loaded when at least one category is on. Because
                    // IsValidExamLevel rejects '0000', every valid level sets this flag to true.
                    processPlotMeas = true;
                }
                else
                {
                    processPlotMeas = false;
                }
                
                // Create and load the setting data table.
                hold = SettingData(uniqueSettingId, uniqueSettingIdIndex);

                // Setting data is the one step that gates the rest. If it fails, nothing else is
                // loaded for this setting. After it succeeds, each loader's failure is traced by
                // name and ORed into rtn, but the following loaders still run.
                if (hold == 0)
                {
                    // Create and load the setting remarks table.
                    hold = SettingRemarks(uniqueSettingId);
                    if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("SettingRemarks failed!"); }

                    // Create and load the species management interest table.
                    hold = SpeciesMgtInterest(uniqueSettingId);
                    if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("SpeciesMgtInterest failed!"); }

                    // Create and load the stand damage data.
                    hold = StandDamage(uniqueSettingId);
                    if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("StandDamage failed!"); }
                    
                    // Create and load the tree design data.
                    if (processTreeMeas)
                    {
                        // The order is: setting-level design tables for each enabled category,
                        // then plot history, measurements and remarks, then the category
                        // measurements, then the plot design tables, and witness trees last.
                        hold = TreeSettingDesign(uniqueSettingId, uniqueSettingIdIndex);
                        if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("TreeSettingDesign failed!"); }
                    }

                    // Create and load the vegetation design data.
                    if (processVegMeas)
                    {
                        hold = VegSettingDesign(uniqueSettingId, uniqueSettingIdIndex);
                        if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("VegSettingDesign failed!"); }
                    }

                    // Create and load the surface cover design data.
                    if (processSfcMeas)
                    {
                        hold = SfcSettingDesign(uniqueSettingId, uniqueSettingIdIndex);
                        if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("SfcSettingDesign failed!"); }
                    }

                    // Create and load the down woody debris design data.
                    if (processDnwdyMeas)
                    {
                        hold = DnwdySettingDesign(uniqueSettingId, uniqueSettingIdIndex);
                        if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("DnwdySettingDesign failed!"); }
                    }

                    if (processPlotMeas)
                    {
                        // Create and load the plot history data.
                        hold = PlotHistory(uniqueSettingId);
                        if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("PlotHistory failed!"); }

                        // Create and load the plot measurements data.
                        hold = PlotMeas(uniqueSettingId);
                        if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("PlotMeas failed!"); }

                        // Create and load the plot remarks data.
                        hold = PlotRemarks(uniqueSettingId);
                        if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("PlotRemarks failed!"); }
                        
                        // Create and load the down woody debris measurement data.
                        if (processDnwdyMeas)
                        {
                            hold = DnwdyMeas(uniqueSettingId, uniqueSettingIdIndex);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("DnwdyMeas failed!"); }
                        }

                        // Create and load the surface cover measurement data.
                        if (processSfcMeas)
                        {
                            hold = SfcMeas(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("SfcMeas failed!"); }
                        }

                        // Create and load the tree measurement data.
                        if (processTreeMeas)
                        {
                            hold = TreeMeas(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("TreeMeas failed!"); }
                        }

                        // Create and load the vegetation measurement data view data.
                        if (processVegMeas)
                        {
                            // Vegetation measurements are loaded in three passes: by lifeform,
                            // then by species and layer, then by species.
                            hold = VegMeasByLifeform(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("VegMeasByLifeform failed!"); }
                            
                            hold = VegMeasBySpeciesLayer(uniqueSettingId);
                            if (hold != 0)
                            {
                                rtn = rtn | hold;
                                Trace.WriteLine("VegMeasBySpeciesLayer failed!");
                                // When the accumulated rtn equals 88888 here, the setting import
                                // ends at once, skipping species rows, plot designs and witness
                                // trees. The test is on rtn rather than hold, so it is met when
                                // every earlier step returned 0 and hold is 88888. With an earlier
                                // 99, the value becomes 99 | 88888 = 88955.
                                if (rtn == 88888) return rtn;
                            }
                            
                            hold = VegMeasBySpecies(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("VegMeasBySpecies failed!"); }
                        }
                        
                        // Create and load the tree plot design data.
                        if (processTreeMeas)
                        {
                            hold = TreePlotDesign(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("TreePlotDesign failed!"); }
                        }
                        
                        // Create and load the vegetation plot design data.
                        if (processVegMeas)
                        {
                            hold = VegPlotDesign(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("VegPlotDesign failed!"); }
                        }
                        
                        // Create and load the surface cover plot design data.
                        if (processSfcMeas)
                        {
                            hold = SfcPlotDesign(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("SfcPlotDesign failed!"); }
                        }
                        
                        // Create and load the down woody debris plot design data.
                        if (processDnwdyMeas)
                        {
                            hold = DnwdyPlotDesign(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("DnwdyPlotDesign failed!"); }
                        }

                        // Create and load the witness tree data.
                        if (processWitnessTree)
                        {
                            // processWitnessTree starts as true in the constructor.
                            hold = WitnessTree(uniqueSettingId);
                            if (hold != 0) { rtn = rtn | hold; Trace.WriteLine("WitnessTree failed!"); }
                        }
                    }
                }
                else
                {
                    // rtn becomes 99 whatever code SettingData returned, and no other table is
                    // touched for this setting.
                    rtn = rtn | 99;
                }
            }
            else
            {
                outputWnd.AppendText("Exam Level (" + examLevel + ") for Setting, " + uniqueSettingId + ", is invalid!" + "\r\n");
                Trace.WriteLine("Exam Level (" + examLevel + ")  for Setting, " + uniqueSettingId + ", is invalid!");
                // An invalid level is reported in both the window and the trace, and no table is
                // touched for this setting.
                rtn = rtn | 99;
            }

            return rtn;
        }

        /// <summary>
        /// This method is used to create and load the Dnwdy plot design data.
        /// </summary>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 DnwdyPlotDesign(string uniqueSettingId)
        {
            // Each plot-design wrapper passes its category's plot design list from the data file
            // together with a record type key. 'DNWDY_DESIGN' is the same key that
            // SettingDesignRemarks recognises for down wood remarks.
            return PlotDesign(dataFile.arlDnwdyPlotDesign, "DNWDY_DESIGN", uniqueSettingId);
        }

        /// <summary>
        /// This method is used to extract Remarks data from an ArrayList of remarks.
        /// </summary>
        /// <param name="recordType">Design record type whose remarks are requested.</param>
        /// <param name="uniqueSettingIdIndex">Index value of the setting design remarks list that corresponds to this setting.</param>
        /// <param name="designSelCritRemarksIndex">Number of the selection criterion (from 1) whose remark is returned; it indexes the fields of the remarks record.</param>
        /// <returns>String remarks text for the requested record index of an array of remarks comma-separated strings.</returns>
        private string SettingDesignRemarks(string recordType, int uniqueSettingIdIndex, Int32 designSelCritRemarksIndex)
        {
            // Declarations.
            string methodIdentity = null;
            methodIdentity = "SettingDesignRemarks";

            string plotDesignRemarksRec;
            string csvRemarks;

            ArrayList alSubstringList = null;
            alSubstringList = new ArrayList();

            string plotRemarks = null;
            plotRemarks = "";
            
            plotDesignRemarksRec = null;
            csvRemarks = null;
            
            try
                {
                    // The record type picks which remarks list is read, and the index must lie
                    // within that list. An unknown type or an index past the end leaves
                    // plotDesignRemarksRec null. The Length test below then throws, and the
                    // handler traces the error and returns an empty string.
                    if (recordType.Equals("DNWDY_DESIGN"))
                    {
                        if (uniqueSettingIdIndex <= (dataFile.arlDnwdySettingDesignRemarks.Count - 1))
                            plotDesignRemarksRec = dataFile.arlDnwdySettingDesignRemarks[uniqueSettingIdIndex].ToString();
                    }
                    else if (recordType.Equals("SURCOV_DESIGN"))
                    {
                        if (uniqueSettingIdIndex <= (dataFile.arlSfcSettingDesignRemarks.Count - 1))
                            plotDesignRemarksRec = dataFile.arlSfcSettingDesignRemarks[uniqueSettingIdIndex].ToString();
                    }
                    else if (recordType.Equals("TREE_DESIGN"))
                    {
                        if (uniqueSettingIdIndex <= (dataFile.arlTreeSettingDesignRemarks.Count - 1))
                            plotDesignRemarksRec = dataFile.arlTreeSettingDesignRemarks[uniqueSettingIdIndex].ToString();
                    }
                    else if (recordType.Equals("VEGCOV_DESIGN"))
                    {
                        if (uniqueSettingIdIndex <= (dataFile.arlVegSettingDesignRemarks.Count - 1))
                            plotDesignRemarksRec = dataFile.arlVegSettingDesignRemarks[uniqueSettingIdIndex].ToString();
                    }

                    // A record shorter than 10 characters is treated as carrying no remarks.
                    if (plotDesignRemarksRec.Length < 10) return "";

                    // Remarks with several words are stored with '+' between the words, and this
                    // conversion turns those back into spaces.
                    csvRemarks = ConvertSsvToCsv(plotDesignRemarksRec);

                    // A trailing space in the source record becomes a trailing comma. Removing it
                    // keeps Split from adding an empty last item. For example, 'Remark1 Remark2 '
                    // becomes 'Remark1,Remark2'.
                    if (csvRemarks.Substring(csvRemarks.Length - 1, 1).Equals(","))
                    {
                        csvRemarks = csvRemarks.Remove(csvRemarks.Length - 1, 1);
                    }
                    
                    alSubstringList = ExtractCsvSubStrings(csvRemarks);
                    
                    // Continuing that example, index 1 gives 'Remark2' and index 2 leaves the
                    // result as an empty string.
                    if (designSelCritRemarksIndex <= (alSubstringList.Count - 1))
                        plotRemarks = alSubstringList[designSelCritRemarksIndex].ToString();
                }
                catch (System.Exception exc)
                {
                    Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                }
            return plotRemarks;
		}
        
        /// <summary>
        /// This method is used to create and load the SfcPlotDesign plot design data.
        /// </summary>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 SfcPlotDesign(string uniqueSettingId)
        {
            // This passes the surface cover plot design list with the 'SURCOV_DESIGN' key.
            // SettingDesignRemarks recognises the same key.
            return PlotDesign(dataFile.arlSfcPlotDesign, "SURCOV_DESIGN", uniqueSettingId);
        }

        /// <summary>
        /// This method is used to create and load the surface cover setting design data.
        /// </summary>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <param name="uniqueSettingIdIndex">Index value of the arlSfcSettingDesign list that corresponds to this setting id.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 SfcSettingDesign(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            // Declarations.
            Int32 rtn = 0;
            // SfcSettingDesign passes the same 'SURCOV_DESIGN' key as SfcPlotDesign, so the
            // setting and plot design steps of one category use one record type.
            SettingDesign("SURCOV_DESIGN", uniqueSettingId, uniqueSettingIdIndex);
            return rtn;
        }

        /// <summary>
        /// This method is used to create and load the Tree plot design data.
        /// </summary>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 TreePlotDesign(string uniqueSettingId)
        {
            // This passes the tree plot design list with the 'TREE_DESIGN' key, the same key
            // TreeSettingDesign uses.
            return PlotDesign(dataFile.arlTreePlotDesign, "TREE_DESIGN", uniqueSettingId);
        }

        /// <summary>
        /// This method is used to create and load the tree setting design data.
        /// </summary>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <param name="uniqueSettingIdIndex">Index value of the arlTreeSettingDesign list that corresponds to this setting id.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 TreeSettingDesign(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            // Declarations.
            Int32 rtn = 0;
            // The setting design for trees is built by SettingDesign under the 'TREE_DESIGN' key.
            SettingDesign("TREE_DESIGN", uniqueSettingId, uniqueSettingIdIndex);
            return rtn;
        }
        
        /// <summary>
        /// This method is used to create and load the VegPlotDesign plot design data.
        /// </summary>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 VegPlotDesign(string uniqueSettingId)
        {
            // This passes the vegetation plot design list with the 'VEGCOV_DESIGN' key, the same
            // key VegSettingDesign uses.
            return PlotDesign(dataFile.arlVegPlotDesign, "VEGCOV_DESIGN", uniqueSettingId);
        }

        /// <summary>
        /// This method is used to create and load the vegetation setting design data.
        /// </summary>
        /// <param name="uniqueSettingId">String representing the concatenation of the five plot design keys.</param>
        /// <param name="uniqueSettingIdIndex">Index value of the arlVegSettingDesign list that corresponds to this setting id.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 VegSettingDesign(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            // Declarations.
            Int32 rtn = 0;
            // The setting design for vegetation is built by SettingDesign under the
            // 'VEGCOV_DESIGN' key.
            SettingDesign("VEGCOV_DESIGN", uniqueSettingId, uniqueSettingIdIndex);
            return rtn;
        }

        /// <summary>
        /// This method is used to validate data for the data tables prior to import of data into the Exams tables.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 ValidateImportData()
        {
            Int32 hold;
            Int32 rtn = 0;
            hold = 0;

            // All three checks always run, each contributing to the result by OR, so a failing
            // check does not stop the later checks from tracing problems or marking rows.
            hold = hold | ValidateSettingData();
            if (hold != 0)
            {
                Trace.WriteLine("ExamsPC/PDR Setting Data has errors!");
                rtn = rtn | hold;
            }

            hold = ValidatePlotHistory();
            if (hold != 0)
            {
                Trace.WriteLine("ExamsPC/PDR Plot History Data has errors!");
                rtn = rtn | hold;
            }

            hold = ValidateDownWoody();
            if (hold != 0)
            {
                Trace.WriteLine("ExamsPC/PDR Down Woody Data has errors!");
                rtn = rtn | hold;
            }

            return rtn;
        }

        /// <summary>
        /// This method is used to validate required and logical criteria for the SettingData table.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 ValidateSettingData()
        {
            string methodIdentity = null;
            methodIdentity = "ValidateSettingData";

            // Declarations.
            Int32 rtn;
            DataRow[] drv;
            Int32 pCount;
            string settingId;
            string measDate;
            string errorString;
            
            errorString = null;
            measDate = null;
            settingId = null;
            
            rtn = 0;
            pCount = 0;
            drv = null;
            
            try
            {
                // Only rows whose DR_PTYPE is 'SETTING_DATA' are checked. Other row types in the
                // same table are left alone.
                drv = importDb.dtblSettingData.Select("DR_PTYPE = 'SETTING_DATA'");
                
                for (pCount = 0; pCount < drv.Length; pCount++)
                {
                    settingId = drv[pCount]["DR_UID"].ToString();

                    measDate = drv[pCount]["MEASUREMENT_DATE"].ToString();
                    // The date must have a two-digit month and day and a four-digit year,
                    // separated by slashes, within the digit ranges of the pattern. '06/15/2004'
                    // passes, '6/15/2004' fails on length and '2004-06-15' fails on format.
                    if (!Regex.IsMatch(measDate, "^[0-1][0-9]/[0-3][0-9]/[1-2][0-9]{3,3}$"))
                    {
                        // A failure is traced only. No column error is set, so this row does not
                        // appear in the error report.
                        errorString = "Setting: " + ","+ settingId + ", " + " Measurement Date is invalid.";
                        Trace.WriteLine(methodIdentity + " - VALIDATION ERROR: " + errorString, this.ToString());
                        rtn = rtn | 99;
                    }
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }

            return rtn;
        }

        /// <summary>
        /// This method is used to validate required and logical criteria for the PlotHistory table.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 ValidatePlotHistory()
        {
            string methodIdentity = null;
            methodIdentity = "ValidatePlotHistory";

            // Declarations.
            Int32 rtn;
            DataRow[] drv;
            Int32 pCount;
            string settingId;
            string plotId;
            string historyDate;
            Int32 intHistoryDate;
            string errorString;
            
            errorString = null;
            historyDate = null;
            settingId = null;
            plotId = null;

            rtn = 0;
            pCount = 0;
            drv = null;

            try
            {
                drv = importDb.dtblPlotHistory.Select("DR_PTYPE = 'PLOT_DATA'");
                
                for (pCount = 0; pCount < drv.Length; pCount++)
                {
                    settingId = drv[pCount]["DR_SID"].ToString();
                    plotId = drv[pCount]["DR_PID"].ToString();
                    historyDate = drv[pCount]["HISTORY_DATE"].ToString();

                    // HISTORY_DATE must be exactly four digits between 1701 and 2100 inclusive.
                    // '1985' passes, '1700' and '2101' fail the range test, and '85' or an empty
                    // value fails the pattern. Both kinds of failure write the same message.
                    if (Regex.IsMatch(historyDate, "^[0-9]{4,4}$"))
                    {
                        // The pattern has already confirmed four digits, so this conversion cannot
                        // fail.
                        intHistoryDate = Convert.ToInt32(historyDate);
                        if ((intHistoryDate < 1701) || (intHistoryDate > (2100)))
                        {
                            errorString = "Setting, " + settingId + "  Plot:, " + plotId + ", History Date is invalid.";
                            Trace.WriteLine(methodIdentity + " - VALIDATION ERROR: " + errorString, this.ToString());
                            // As with setting data, these failures set no column error on the row.
                            rtn = rtn | 99;
                        }
                    }
                    else
                    {
                        errorString = "Setting, " + settingId + "  Plot:, " + plotId + ", History Date is invalid.";
                        Trace.WriteLine(methodIdentity + " - VALIDATION ERROR: " + errorString, this.ToString());
                        rtn = rtn | 99;
                    }
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }

            return rtn;
        }

        /// <summary>
        /// This method is used to validate required and logical criteria for the Downwoody tables.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 ValidateDownWoody()
        {
            string methodIdentity = null;
            methodIdentity = "ValidateDownWoody";

            // Declarations.
            Int32 rtn;
            DataRow[] drv;
            Int32 pCount;
            string errorString;
            errorString = null;
            Double convertedValue;
            
            rtn = 0;
            pCount = 0;
            drv = null;
            
            // Check for columns that are required for photo plot data.
            try
            {
                errorString = "Required value is missing.";
                // First pass: BROWNS rows at sequence 4 must have a decay class, a piece count and
                // a piece diameter.
                drv = importDb.dtblDnwdyMeas.Select(
                                    "DR_PTYPE = 'DNWDY_DATA'" +
                                    " AND DR_STYPE = 'BROWNS'" +
                                    " AND DR_SEQUENCE = '4'");
                
                for (pCount = 0; pCount < drv.Length; pCount++)
                {
                    // A value counts as missing when its text is empty. DBNull converts to an
                    // empty string, so null cells are caught as well. Each missing column gets its
                    // own error and ORs in 99.
                    if (drv[pCount]["DECAY_CLASS"].ToString().Length < 1)
                    {
                        drv[pCount].SetColumnError("DECAY_CLASS", errorString);
                        rtn = rtn | 99;
                    }
                    
                    if (drv[pCount]["PIECE_COUNT"].ToString().Length < 1)
                    {
                        drv[pCount].SetColumnError("PIECE_COUNT", errorString);
                        rtn = rtn | 99;
                    }
                    
                    if (drv[pCount]["PIECE_DIAMETER"].ToString().Length < 1)
                    {
                        drv[pCount].SetColumnError("PIECE_DIAMETER", errorString);
                        rtn = rtn | 99;
                    }
                    
                    // Lengths and end diameters at or below 0.001 are cleared rather than flagged.
                    // TryParse sets the out value to 0 when parsing fails, so '0.0', an empty cell
                    // or text that is not a number all end up blank, while '2.5' is kept, whatever
                    // the current culture's decimal separator.
                    Double.TryParse(drv[pCount]["PIECE_LENGTH"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out convertedValue);
                    if (convertedValue <= 0.001) { drv[pCount]["PIECE_LENGTH"] = ""; }
                    
                    Double.TryParse(drv[pCount]["DIAMETER_SMALL_END"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out convertedValue);
                    if (convertedValue <= 0.001) { drv[pCount]["DIAMETER_SMALL_END"] = ""; }
                    
                    Double.TryParse(drv[pCount]["DIAMETER_LARGE_END"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out convertedValue);
                    if (convertedValue <= 0.001) { drv[pCount]["DIAMETER_LARGE_END"] = ""; }
                }
                
                errorString = "Required value is missing.";
                // Second pass: PIECE rows with a sequence above '0' need a piece count and a piece
                // diameter but not a decay class. The same blanking of lengths and diameters
                // applies.
                drv = importDb.dtblDnwdyMeas.Select(
                                    "DR_PTYPE = 'DNWDY_DATA'" +
                                    " AND DR_STYPE = 'PIECE'" +
                                    " AND DR_SEQUENCE > '0'");
                
                for (pCount = 0; pCount < drv.Length; pCount++)
                {
                    if (drv[pCount]["PIECE_COUNT"].ToString().Length < 1)
                    {
                        drv[pCount].SetColumnError("PIECE_COUNT", errorString);
                        rtn = rtn | 99;
                    }
                    
                    if (drv[pCount]["PIECE_DIAMETER"].ToString().Length < 1)
                    {
                        drv[pCount].SetColumnError("PIECE_DIAMETER", errorString);
                        rtn = rtn | 99;
                    }
                    
                    Double.TryParse(drv[pCount]["PIECE_LENGTH"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out convertedValue);
                    if (convertedValue <= 0.001) { drv[pCount]["PIECE_LENGTH"] = ""; }
                    
                    Double.TryParse(drv[pCount]["DIAMETER_SMALL_END"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out convertedValue);
                    if (convertedValue <= 0.001) { drv[pCount]["DIAMETER_SMALL_END"] = ""; }
                    
                    Double.TryParse(drv[pCount]["DIAMETER_LARGE_END"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out convertedValue);
                    if (convertedValue <= 0.001) { drv[pCount]["DIAMETER_LARGE_END"] = ""; }
                }
                
                errorString = "Invalid value.";
                     // Third pass: for PHOTO rows with a sequence above '0', weight and volume
                     // must either both be the text '0.0' or both be something else.
                     drv = importDb.dtblDnwdyMeas.Select(
                                         "DR_PTYPE = 'DNWDY_DATA'" +
                                         " AND DR_STYPE = 'PHOTO'" +
                                         " AND DR_SEQUENCE > '0'");
                
                for (pCount = 0; pCount < drv.Length; pCount++)
                {
                    errorString = "Invalid value.";
                    // A WEIGHT of '0.0' with a VOLUME of '1.5' flags WEIGHT, and a WEIGHT of '3.2'
                    // with a VOLUME of '0.0' flags VOLUME. The comparison is on exact text, so '0'
                    // or '0.00' count as non-zero here.
                    if (drv[pCount]["WEIGHT"].ToString().Equals("0.0") && !drv[pCount]["VOLUME"].ToString().Equals("0.0"))
                    {
                        drv[pCount].SetColumnError("WEIGHT", errorString);
                        rtn = rtn | 99;
                    }
                    else if (!drv[pCount]["WEIGHT"].ToString().Equals("0.0") && drv[pCount]["VOLUME"].ToString().Equals("0.0"))
                    {
                        drv[pCount].SetColumnError("VOLUME", errorString);
                        rtn = rtn | 99;
                    }
                }
                
                drv = null;
                drv = importDb.dtblDnwdyMeas.Select("");
                
                // Check for selection criteria issues.
                drv = importDb.dtblSettingDesign.Select(
                                    "DR_PTYPE = 'DNWDY_DESIGN'" +
                                    " AND DR_STYPE = 'BROWNS'" +
                                    " AND DR_AFFINITY = 'CRITERIA'" +
                                    " AND DR_SEQUENCE > '0'");
                
                // Fourth pass: BROWNS selection-criteria rows in the setting design table, keyed
                // by DR_TAG, must carry the exact min and max text for their class. Tag '1' needs
                // '0.01' and '0.24', '2' needs '0.25' and '0.99', '3' needs '1.00' and '2.99', and
                // '4' needs a min of '3.00' with no check on max. Rows with any other tag pass
                // unchecked.
                for (pCount = 0; pCount < drv.Length; pCount++)
                {
                    // For 1-Hour Fuels
                    if (drv[pCount]["DR_TAG"].ToString().Equals("1"))
                    {
                        if (!drv[pCount]["SUBPOP_MIN_VALUE"].ToString().Equals("0.01")
                            || !drv[pCount]["SUBPOP_MAX_VALUE"].ToString().Equals("0.24"))
                        {
                            errorString = "(1Hr Fuels) Invalid Selection Criteria Min or Max.";
                            // The error is set on SUBPOP_VARIABLE, not on the min or max column. A
                            // tag '2' row with a max of '1.00' is therefore reported against
                            // SUBPOP_VARIABLE.
                            drv[pCount].SetColumnError("SUBPOP_VARIABLE", errorString);
                            rtn = rtn | 99;
                            // After an error the loop moves to the next row. Each row has a single
                            // DR_TAG, so no later tag check would apply to it anyway.
                            continue;
                        }
                    }
                    
                    // For 10-Hour Fuels
                    if (drv[pCount]["DR_TAG"].ToString().Equals("2"))
                    {
                        if (!drv[pCount]["SUBPOP_MIN_VALUE"].ToString().Equals("0.25")
                            || !drv[pCount]["SUBPOP_MAX_VALUE"].ToString().Equals("0.99"))
                        {
                            errorString = "(10Hr Fuels) Invalid Selection Criteria Min or Max.";
                            drv[pCount].SetColumnError("SUBPOP_VARIABLE", errorString);
                            rtn = rtn | 99;
                            continue;
                        }
                    }
                    
                    // For 100-Hour Fuels
                    if (drv[pCount]["DR_TAG"].ToString().Equals("3"))
                    {
                        if (!drv[pCount]["SUBPOP_MIN_VALUE"].ToString().Equals("1.00")
                            || !drv[pCount]["SUBPOP_MAX_VALUE"].ToString().Equals("2.99"))
                        {
                            errorString = "(100Hr Fuels) Invalid Selection Criteria Min or Max.";
                            drv[pCount].SetColumnError("SUBPOP_VARIABLE", errorString);
                            rtn = rtn | 99;
                            continue;
                        }
                    }
                    
                    // For 1000-Hour Fuels
                    if (drv[pCount]["DR_TAG"].ToString().Equals("4"))
                    {
                        // For the largest class only the lower bound is compared, so any max value
                        // is accepted.
                        if (!drv[pCount]["SUBPOP_MIN_VALUE"].ToString().Equals("3.00"))
                        {
                            errorString = "(1000Hr Fuels) Invalid Selection Criteria Min or Max.";
                            drv[pCount].SetColumnError("SUBPOP_VARIABLE", errorString);
                            rtn = rtn | 99;
                        }
                    }
                }
                
                drv = null;
                drv = importDb.dtblSettingDesign.Select("");
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                // An exception, such as a filter naming a column the table lacks, ends all the
                // remaining passes and returns 99.
                rtn = rtn | 99;
            }

            return rtn;
        }
        #endregion

        #region Import Fire Data
        /// <summary>
        /// This method is used to initiate the import processes for a single Fire Fuel section from an Exams/PDR data file.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 FireInformation(ArrayList uniqueFireIdList)
        {
            string methodIdentity = null;
            methodIdentity = "FireInformation";

            Int32 rtn;
            Int32 Count;
            rtn = 0;
            Count = 0;
            string csvString;
            ArrayList splitInformation;
            splitInformation = new ArrayList();
            ArrayList data;
            data = new ArrayList();

            string fireId, fireName, datum, declination, imageFlag;
            string UniqueID = string.Empty;
            string Comments = string.Empty;
            string remarks = "";
            string isLoaded = "UNLOADED";
            string recordType = "FIRE_INFORMATION";
            try
            {
                // Records are read in file order. Count numbers only the records that pass the id
                // filter.
                for (int i = 0; i < dataFile.arlFireInformation.Count; i++)
                {
                    csvString = dataFile.arlFireInformation[i].ToString();
                    csvString = ConvertSsvToCsv(csvString);

                    // A trailing comma left by a trailing space is removed before splitting. An
                    // empty record makes this Substring call throw. The outer handler then ends
                    // the loop for all remaining records and returns 99.
                    if (csvString.Substring(csvString.Length - 1, 1).Equals(","))
                    {
                        csvString = csvString.Remove(csvString.Length - 1, 1);
                    }
                    splitInformation = ExtractCsvSubStrings(csvString);

                    // The first six fields are read by position before the filter is applied. A
                    // record with fewer than six fields throws and, through the outer handler,
                    // stops the loop.
                    fireId = splitInformation[0].ToString();
                    fireName = splitInformation[1].ToString();
                    datum = splitInformation[2].ToString();
                    declination = splitInformation[3].ToString();
                    imageFlag = splitInformation[4].ToString();
                    remarks = splitInformation[5].ToString();

                    // ArrayList.Contains uses Equals, so fireId must match a list entry exactly.
                    // FireObservation instead matches the joined id_date_time_location key.
                    if (!uniqueFireIdList.Contains(fireId))
                    {
                        continue;
                    }

                    // data is reused for every record, and its 19 entries follow
                    // arlFireInformationFlds. There are 13 leading values, mostly empty, that
                    // carry a five-digit sequence, the 'FIRE_INFORMATION' marker and 'UNLOADED'.
                    // They are followed by the six record fields.
                    data.Clear();
                    data.Add("");
                    // Count++ yields its value before the increment, so the first accepted record
                    // gets '00000' and the next gets '00001'.
                    data.Add((Count++).ToString("00000"));
                    data.Add(UniqueID);
                    data.Add("");
                    data.Add(Comments);
                    data.Add("");
                    data.Add(recordType);
                    data.Add("");
                    data.Add("");
                    data.Add("");
                    data.Add("");
                    data.Add("");
                    data.Add(isLoaded);
                    data.Add(fireId);
                    data.Add(fireName);
                    data.Add(datum);
                    data.Add(declination);
                    data.Add(imageFlag);
                    data.Add(remarks);
                    
                    try
                    {
                        // A count mismatch means this layout and the metadata disagree. The record
                        // is skipped and 99 is recorded, and later records are still tried.
                        if (data.Count == dataFMd.arlFireInformationFlds.Count)
                        {
                            newRow = importDb.dtblFireInformation.NewRow();
                            newRow = FillNewDataRow(newRow, data, dataFMd.arlFireInformationFlds, importDbMd.sdctFireInformationXMap);
                            importDb.dtblFireInformation.Rows.Add(newRow);
                        }
                        else
                        {
                            Trace.WriteLine(methodIdentity + ": PDR field count is incorrect!" + " - Found " + Convert.ToString(data.Count) + ", Expected " + Convert.ToString(dataFMd.arlFireInformationFlds.Count), this.ToString());
                            rtn = rtn | 99;
                        }
                    }
                    catch (System.Exception exc)
                    {
                        Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                        outputWnd.AppendText(exc.Message + "\r\n");
                        rtn = rtn | 99;
                    }
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }

            return rtn;
        }

        /// <summary>
        /// This method is used to initiate the import processes for a single Fire Fuel section from an Exams/PDR data file.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 FireObservation(ArrayList uniqueFireIdList)
        {
            string methodIdentity = null;
            methodIdentity = "FireObservation";

            Int32 rtn = 0;
            Int32 Count;
            rtn = 0;
            Count = 0;
            string csvString;

            ArrayList data = new ArrayList();
            ArrayList splitObservation;
            splitObservation = new ArrayList();
            ArrayList splitSiteInfo;
            splitSiteInfo = new ArrayList();
            ArrayList splitBehavior;
            splitBehavior = new ArrayList();
            ArrayList splitWeather;
            splitWeather = new ArrayList();
            ArrayList splitFuels;
            splitFuels = new ArrayList();

            string remarks = string.Empty;
            string Comment = string.Empty;
            string UniqueID = string.Empty;
            string recordType = "FIRE_OBSERVATION";
            string isLoaded = "UNLOADED";
            string direction_of_travel = "";
            string flame_length = "";
            string flame_height = "";
            string resid_burn_dur = "";
            string rate_of_spread = "";
            string flame_width = "";
            string maximum_spotting = "";
            string moss = "";
            string fire_area = "";
            string head_fire = "";
            string flank_fire = "";
            string interface_fire = "";
            string plot_burn = "";

            string slope = "";
            string aspect = "";
            string fuel_model = "";
            string burn_period = "";
            string fuel_condition = "";
            string landscape_type = "";
            string stand_density = "";
            string stand_condition = "";
            string height = "";
            string relative_thinning = "";

            string woody_size_class_one = "";
            string woody_size_class_two = "";
            string woody_size_class_three = "";
            string woody_size_class_four = "";
            string woody_size_class_five = "";
            string woody_size_class_six = "";
            string woody_size_class_seven = "";
            string woody_size_class_eightA = "";
            string woody_size_class_eightB = "";
            string woody_size_class_nine = "";
            string woody_size_class_ten = "";
            string woody_size_class_elevenA = "";
            string woody_size_class_elevenB = "";
            string woody_size_class_elevenC = "";
            string woody_size_class_elevenD = "";
            string fuelbed_depth = "";
            string fuel_moisture = "";

            string fireId;
            string fireDate;
            string fireTime;
            string fireLocation;
            string Observer;
            string Pilot;
            string FuelSpecialist;
            string point_of;
            string line_az;
            string note;
            string eDate;
            string eTime;
            string ePeriod;
            bool search;

            try
            {
                // For each observation, the matching site, behavior, weather and fuels records are
                // found by scanning those four lists in full, so the work grows with the number of
                // observations times the list sizes.
                for (int i = 0; i < dataFile.arlFireObservation.Count; i++)
                {
                    csvString = dataFile.arlFireObservation[i].ToString();
                    csvString = ConvertSsvToCsv(csvString);

                    if (csvString.Substring(csvString.Length - 1, 1).Equals(","))
                    {
                        csvString = csvString.Remove(csvString.Length - 1, 1);
                    }
                    // Fields 0 to 4 are the fire id, date, time, location and remarks. A record
                    // with fewer than five fields throws, and the outer handler catches it, ending
                    // the loop.
                    splitObservation = ExtractCsvSubStrings(csvString);

                    fireId = splitObservation[0].ToString();
                    fireDate = splitObservation[1].ToString();
                    fireTime = splitObservation[2].ToString();
                    fireLocation = splitObservation[3].ToString();
                    remarks = splitObservation[4].ToString();

                    // The observation's key, its id, date, time and location joined by '_' as the
                    // fire form builds it, must be an entry of uniqueFireIdList.
                    if (!FireListContains(fireId + "_" + fireDate + "_" + fireTime + "_" + fireLocation, uniqueFireIdList))
                    {
                        continue;
                    }

                    // search is reset before each of the four lookups, so a match from an earlier
                    // lookup cannot carry over.
                    search = false;
                    for (int siteInfoCount = 0; siteInfoCount < dataFile.arlFireObservationSiteInfo.Count; siteInfoCount++)
                    {
                        csvString = dataFile.arlFireObservationSiteInfo[siteInfoCount].ToString();
                        csvString = ConvertSsvToCsv(csvString);
                        if (csvString.Substring(csvString.Length - 1, 1).Equals(","))
                        {
                            csvString = csvString.Remove(csvString.Length - 1, 1);
                        }
                        splitSiteInfo = ExtractCsvSubStrings(csvString);


                        // A companion record matches when its first three fields equal the
                        // observation's fireId, fireDate and fireTime exactly, and the first match
                        // wins. The Count > 3 test skips records too short to compare, but the
                        // reads after a match need eight fields. A shorter matching record throws
                        // to the outer handler.
                        if (splitSiteInfo.Count > 3 && splitSiteInfo[0].ToString() == fireId &&
                            splitSiteInfo[1].ToString() == fireDate && splitSiteInfo[2].ToString() == fireTime)
                        {
                            search = true;
                            break;
                        }
                    }

                    if (search)
                    {
                        Observer = splitSiteInfo[3].ToString();
                        Pilot = splitSiteInfo[4].ToString();
                        FuelSpecialist = splitSiteInfo[5].ToString();
                        string dateTime = splitSiteInfo[6].ToString();

                        // The six time-related values are all set to empty before parsing, so an
                        // empty source field leaves them empty.
                        ePeriod = "";
                        eTime = ePeriod;
                        eDate = eTime;
                        note = eDate;
                        line_az = note;
                        point_of = line_az;

                        if (dateTime != string.Empty)
                        {
                            // The spaces in this field were '+' signs in the raw record. The text
                            // is cut at its first and last space: 'A B C' gives point_of 'A',
                            // line_az 'B' and note 'C', and 'A B C D' gives a middle part of 'B
                            // C'. A non-empty value with no space makes IndexOf return -1, so
                            // Substring throws, and the outer handler catches it.
                            point_of = dateTime.Substring(0, dateTime.IndexOf(' '));
                            line_az = dateTime.Substring(dateTime.IndexOf(' ') + 1, dateTime.LastIndexOf(' ') - dateTime.IndexOf(' ') - 1);
                            note = dateTime.Substring(dateTime.LastIndexOf(' ') + 1);
                        }

                        // Field 7 is split the same way into eDate, eTime and ePeriod.
                        dateTime = splitSiteInfo[7].ToString();
                        if (dateTime != string.Empty)
                        {
                            eDate = dateTime.Substring(0, dateTime.IndexOf(' '));
                            eTime = dateTime.Substring(dateTime.IndexOf(' ') + 1, dateTime.LastIndexOf(' ') - dateTime.IndexOf(' ') - 1);
                            ePeriod = dateTime.Substring(dateTime.LastIndexOf(' ') + 1);
                        }

                    }
                    else
                    {
                        // Without a site record, the three site values and the six time values are
                        // all empty strings.
                        Observer = "";
                        Pilot = "";
                        FuelSpecialist = "";
                        ePeriod = "";
                        eTime = ePeriod;
                        eDate = eTime;
                        note = eDate;
                        line_az = note;
                        point_of = line_az;
                    }



                    search = false;
                    for (int behaviorCount = 0; behaviorCount < dataFile.arlFireObservationBehavior.Count; behaviorCount++)
                    {
                        csvString = dataFile.arlFireObservationBehavior[behaviorCount].ToString();
                        csvString = ConvertSsvToCsv(csvString);
                        if (csvString.Substring(csvString.Length - 1, 1).Equals(","))
                        {
                            csvString = csvString.Remove(csvString.Length - 1, 1);
                        }
                        splitBehavior = ExtractCsvSubStrings(csvString);

                        if (splitBehavior.Count > 3 && splitBehavior[0].ToString() == fireId &&
                            splitBehavior[1].ToString() == fireDate && splitBehavior[2].ToString() == fireTime)
                        {
                            search = true;
                            break;
                        }
                    }

                    if (search)
                    {
                        // Behavior fields 3 to 15 fill thirteen values, so a matching record needs
                        // at least 16 fields.
                        direction_of_travel = splitBehavior[3].ToString();
                        flame_length = splitBehavior[4].ToString();
                        flame_height = splitBehavior[5].ToString();
                        resid_burn_dur = splitBehavior[6].ToString();
                        rate_of_spread = splitBehavior[7].ToString();
                        flame_width = splitBehavior[8].ToString();
                        maximum_spotting = splitBehavior[9].ToString();
                        moss = splitBehavior[10].ToString();
                        fire_area = splitBehavior[11].ToString();
                        head_fire = splitBehavior[12].ToString();
                        flank_fire = splitBehavior[13].ToString();
                        interface_fire = splitBehavior[14].ToString();
                        plot_burn = splitBehavior[15].ToString();
                    }
                    else
                    {
                        // These variables are declared outside the loop. Clearing them here keeps
                        // an observation with no behavior record from inheriting the previous
                        // observation's values, and the weather and fuels branches do the same.
                        direction_of_travel = "";
                        flame_length = "";
                        flame_height = "";
                        resid_burn_dur = "";
                        rate_of_spread = "";
                        flame_width = "";
                        maximum_spotting = "";
                        moss = "";
                        fire_area = "";
                        head_fire = "";
                        flank_fire = "";
                        interface_fire = "";
                        plot_burn = "";
                    }


                    search = false;
                    for (int weatherCount = 0; weatherCount < dataFile.arlFireObservationWeather.Count; weatherCount++)
                    {
                        csvString = dataFile.arlFireObservationWeather[weatherCount].ToString();
                        csvString = ConvertSsvToCsv(csvString);
                        if (csvString.Substring(csvString.Length - 1, 1).Equals(","))
                        {
                            csvString = csvString.Remove(csvString.Length - 1, 1);
                        }
                        splitWeather = ExtractCsvSubStrings(csvString);

                        if (splitWeather.Count > 3 && splitWeather[0].ToString() == fireId &&
                            splitWeather[1].ToString() == fireDate && splitWeather[2].ToString() == fireTime)
                        {
                            search = true;
                            break;
                        }
                    }
                    if (search)
                    {
                        // Weather fields 3 to 12 fill ten values, so a matching record needs at
                        // least 13 fields.
                        slope = splitWeather[3].ToString();
                        aspect = splitWeather[4].ToString();
                        fuel_model = splitWeather[5].ToString();
                        burn_period = splitWeather[6].ToString();
                        fuel_condition = splitWeather[7].ToString();
                        landscape_type = splitWeather[8].ToString();
                        stand_density = splitWeather[9].ToString();
                        stand_condition = splitWeather[10].ToString();
                        height = splitWeather[11].ToString();
                        relative_thinning = splitWeather[12].ToString();
                    }
                    else
                    {
                        slope = "";
                        aspect = "";
                        fuel_model = "";
                        burn_period = "";
                        fuel_condition = "";
                        landscape_type = "";
                        stand_density = "";
                        stand_condition = "";
                        height = "";
                        relative_thinning = "";
                    }

                    search = false;
                    for (int fuelCount = 0; fuelCount < dataFile.arlFireObservationFuels.Count; fuelCount++)
                    {
                        csvString = dataFile.arlFireObservationFuels[fuelCount].ToString();
                        csvString = ConvertSsvToCsv(csvString);
                        if (csvString.Substring(csvString.Length - 1, 1).Equals(","))
                        {
                            csvString = csvString.Remove(csvString.Length - 1, 1);
                        }
                        splitFuels = ExtractCsvSubStrings(csvString);

                        if (splitFuels.Count > 3 && splitFuels[0].ToString() == fireId &&
                            splitFuels[1].ToString() == fireDate && splitFuels[2].ToString() == fireTime)
                        {
                            search = true;
                            break;
                        }
                    }
                    if (search)
                    {
                        // Fuels fields 3 to 19 fill seventeen values, so a matching record needs
                        // at least 20 fields.
                        woody_size_class_one = splitFuels[3].ToString();
                        woody_size_class_two = splitFuels[4].ToString();
                        woody_size_class_three = splitFuels[5].ToString();
                        woody_size_class_four = splitFuels[6].ToString();
                        woody_size_class_five = splitFuels[7].ToString();
                        woody_size_class_six = splitFuels[8].ToString();
                        woody_size_class_seven = splitFuels[9].ToString();
                        woody_size_class_eightA = splitFuels[10].ToString();
                        woody_size_class_eightB = splitFuels[11].ToString();
                        woody_size_class_nine = splitFuels[12].ToString();
                        woody_size_class_ten = splitFuels[13].ToString();
                        woody_size_class_elevenA = splitFuels[14].ToString();
                        woody_size_class_elevenB = splitFuels[15].ToString();
                        woody_size_class_elevenC = splitFuels[16].ToString();
                        woody_size_class_elevenD = splitFuels[17].ToString();
                        fuelbed_depth = splitFuels[18].ToString();
                        fuel_moisture = splitFuels[19].ToString();
                    }
                    else
                    {
                        woody_size_class_one = "";
                        woody_size_class_two = "";
                        woody_size_class_three = "";
                        woody_size_class_four = "";
                        woody_size_class_five = "";
                        woody_size_class_six = "";
                        woody_size_class_seven = "";
                        woody_size_class_eightA = "";
                        woody_size_class_eightB = "";
                        woody_size_class_nine = "";
                        woody_size_class_ten = "";
                        woody_size_class_elevenA = "";
                        woody_size_class_elevenB = "";
                        woody_size_class_elevenC = "";
                        woody_size_class_elevenD = "";
                        fuelbed_depth = "";
                        fuel_moisture = "";
                    }

                        // The row list has 67 entries. It starts with the 13 leading values laid
                        // out as in FireInformation, with 'FIRE_OBSERVATION' as the marker. Then
                        // come the five record fields, three site values, six parsed time values,
                        // and 13 behavior, 10 weather and 17 fuels values. The order must match
                        // arlFireObservationFlds, because FillNewDataRow pairs values with columns
                        // by position.
                        data.Clear();
                        data.Add("");
                        data.Add((Count++).ToString("00000"));
                        data.Add(UniqueID);
                        data.Add("");
                        data.Add(Comment);
                        data.Add("");
                        data.Add(recordType);
                        data.Add("");
                        data.Add("");
                        data.Add("");
                        data.Add("");
                        data.Add("");
                        data.Add(isLoaded);
                        data.Add(fireId);
                        data.Add(fireDate);
                        data.Add(fireTime);
                        data.Add(fireLocation);
                        data.Add(remarks);
                        data.Add(Observer);
                        data.Add(Pilot);
                        data.Add(FuelSpecialist);
                        data.Add(point_of);
                        data.Add(line_az);
                        data.Add(note);
                        data.Add(eDate);
                        data.Add(eTime);
                        data.Add(ePeriod);
                        data.Add(direction_of_travel);
                        data.Add(flame_length);
                        data.Add(flame_height);
                        data.Add(resid_burn_dur);
                        data.Add(rate_of_spread);
                        data.Add(flame_width);
                        data.Add(maximum_spotting);
                        data.Add(moss);
                        data.Add(fire_area);
                        data.Add(head_fire);
                        data.Add(flank_fire);
                        data.Add(interface_fire);
                        data.Add(plot_burn);
                        data.Add(slope);
                        data.Add(aspect);
                        data.Add(fuel_model);
                        data.Add(burn_period);
                        data.Add(fuel_condition);
                        data.Add(landscape_type);
                        data.Add(stand_density);
                        data.Add(stand_condition);
                        data.Add(height);
                        data.Add(relative_thinning);
                        data.Add(woody_size_class_one);
                        data.Add(woody_size_class_two);
                        data.Add(woody_size_class_three);
                        data.Add(woody_size_class_four);
                        data.Add(woody_size_class_five);
                        data.Add(woody_size_class_six);
                        data.Add(woody_size_class_seven);
                        data.Add(woody_size_class_eightA);
                        data.Add(woody_size_class_eightB);
                        data.Add(woody_size_class_nine);
                        data.Add(woody_size_class_ten);
                        data.Add(woody_size_class_elevenA);
                        data.Add(woody_size_class_elevenB);
                        data.Add(woody_size_class_elevenC);
                        data.Add(woody_size_class_elevenD);
                        data.Add(fuelbed_depth);
                        data.Add(fuel_moisture);

                        try
                        {
                            
                            // When the metadata field count is not 67, no row is added for this
                            // observation. 99 is recorded and the loop continues with the next
                            // observation.
                            if (data.Count == dataFMd.arlFireObservationFlds.Count)
                            {
                                    newRow = importDb.dtblFireObservation.NewRow();
                                    newRow = FillNewDataRow(newRow, data, dataFMd.arlFireObservationFlds, importDbMd.sdctFireObservationXMap);
                                    importDb.dtblFireObservation.Rows.Add(newRow);

                            }
                            else
                            {
                                Trace.WriteLine(methodIdentity + ": PDR field count is incorrect!" + " - Found " + Convert.ToString(data.Count) + ", Expected " + Convert.ToString(dataFMd.arlFireObservationFlds.Count), this.ToString());
                                rtn = rtn | 99;
                            }
                        }
                        catch (System.Exception exc)
                        {
                            Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                            outputWnd.AppendText(exc.Message + "\r\n");
                            rtn = rtn | 99;
                        }

                    }
                    
            }
            catch (System.Exception exc)
            {
                // Reaching this handler stops the whole loop, so observations after the record
                // that threw are not imported.
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }

            return rtn;
        }
        #endregion

        #region Miscellaneous Methods
        private bool FireListContains(string ID, ArrayList uniqueFireIdList)
        {
            
            // The result is true when ID equals an entry, as in FireInformation's check: with an
            // entry 'AB123', the ID 'AB123' matches while '123' and 'B1' do not.
            return uniqueFireIdList.Contains(ID);

        }
        #endregion

        #region Cleanup and Disposable Pattern Implementation

        protected virtual void Dispose(bool bdisposing)
        {
            // When bdisposing is true, cleanup is delegated to ReleaseResources. A false argument
            // does nothing here.
            if (bdisposing) { ReleaseResources(); }
        }

        /// <summary>
        /// This method is used to explicitly dispose of resources used by this class.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) is followed by GC.SuppressFinalize, so the runtime does not finalize
            // this instance after an explicit Dispose.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
