namespace RalteNex
{
    public class JalvelinDatabase
    : System.IDisposable
    {

        #region Public Data Areas

        // JALVELIN Database Container
        public System.Data.DataSet dsetJalvelin;

        public JalvelinDbMetadata jalvelinDbMd;

        // Statements to fill JalvelinDataSet tables with DB data.
        public string strJalvelinCoverMeasurementSelectCmd;
        public string strJalvelinDataCodeSetMeasSelectCmd;
        public string strJalvelinDataCodeTreeMeasSelectCmd;
        public string strJalvelinDnwdyMeasurementSelectCmd;
        public string strJalvelinFireInfoSelectCmd;
        public string strJalvelinFireDetailsSelectCmd;
        public string strJalvelinPlotCountSelectCmd;
        public string strJalvelinSampleDesignSelectCmd;
        public string strJalvelinSelectionCriteriaSelectCmd;
        public string strJalvelinSettingDisturbanceSelectCmd;
        public string strJalvelinSettingHistorySelectCmd;
        public string strJalvelinSettingMeasurementSelectCmd;
        public string strJalvelinTreeDisturbanceSelectCmd;
        public string strJalvelinTreeMeasurementSelectCmd;
        public string strJalvelinReferencePointsSelectCmd;

        // Statements to insert records into JALVELIN tables.
        public string strJalvelinCoverMeasurementInsertCmd;
        public string strJalvelinDataCodeSetMeasInsertCmd;
        public string strJalvelinDataCodeTreeMeasInsertCmd;
        public string strJalvelinDnwdyMeasurementInsertCmd;
        public string strJalvelinFireInfoInsertCmd;
        public string strJalvelinFireDetailsInsertCmd;
        public string strJalvelinPlotCountInsertCmd;
        public string strJalvelinSampleDesignInsertCmd;
        public string strJalvelinSelectionCriteriaInsertCmd;
        public string strJalvelinSettingDisturbanceInsertCmd;
        public string strJalvelinSettingHistoryInsertCmd;
        public string strJalvelinSettingMeasurementInsertCmd;
        public string strJalvelinTreeDisturbanceInsertCmd;
        public string strJalvelinTreeMeasurementInsertCmd;
        public string strJalvelinReferencePointsInsertCmd;

        // Statements to delete records from JALVELIN tables.
        public string strJalvelinSettingMeasurementDeleteCmd;
        public string strJalvelinFireInfoDeleteCmd;
        public string strJalvelinFireDetailsDeleteCmd;

        // JALVELIN table names.
        public string strJalvelinCoverMeasurementTbl;
        public string strJalvelinDataCodeSetMeasTbl;
        public string strJalvelinDataCodeTreeMeasTbl;
        public string strJalvelinDnwdyMeasurementTbl;
        public string strJalvelinFireInfoTbl;
        public string strJalvelinFireDetailsTbl;
        public string strJalvelinPlotCountTbl;
        public string strJalvelinSampleDesignTbl;
        public string strJalvelinSelectionCriteriaTbl;
        public string strJalvelinSettingDisturbanceTbl;
        public string strJalvelinSettingHistoryTbl;
        public string strJalvelinSettingMeasurementTbl;
        public string strJalvelinTreeDisturbanceTbl;
        public string strJalvelinTreeMeasurementTbl;
        public string strJalvelinReferencePointsTbl;

        public System.Data.DataTable dtblJalvelinCoverMeasurement;
        public System.Data.DataTable dtblJalvelinDataCodeSetMeas;
        public System.Data.DataTable dtblJalvelinDataCodeTreeMeas;
        public System.Data.DataTable dtblJalvelinDnwdyMeasurement;
        public System.Data.DataTable dtblJalvelinFireInfo;
        public System.Data.DataTable dtblJalvelinFireDetails;
        public System.Data.DataTable dtblJalvelinPlotCount;
        public System.Data.DataTable dtblJalvelinSampleDesign;
        public System.Data.DataTable dtblJalvelinSelectionCriteria;
        public System.Data.DataTable dtblJalvelinSettingDisturbance;
        public System.Data.DataTable dtblJalvelinSettingHistory;
        public System.Data.DataTable dtblJalvelinSettingMeasurement;
        public System.Data.DataTable dtblJalvelinTreeDisturbance;
        public System.Data.DataTable dtblJalvelinTreeMeasurement;
        public System.Data.DataTable dtblJalvelinReferencePoints;

        #endregion

        #region Constructors and Destructors

        public JalvelinDatabase()
        {
            this.dsetJalvelin = new System.Data.DataSet("JALVELIN_DATABASE");

            this.jalvelinDbMd = new JalvelinDbMetadata();

            this.strJalvelinCoverMeasurementTbl = "JALVELIN_COVER_MEASUREMENTS";
            this.strJalvelinDataCodeSetMeasTbl = "JALVELIN_DATA_CODE_SETMEAS";
            this.strJalvelinDataCodeTreeMeasTbl = "JALVELIN_DATA_CODE_TREEMEAS";
            this.strJalvelinDnwdyMeasurementTbl = "JALVELIN_DOWN_WOODY_MEASUREMENTS";
            this.strJalvelinFireInfoTbl = "JALVELIN_FIRE_INFO";
            this.strJalvelinFireDetailsTbl = "JALVELIN_FIRE_DETAILS";
            this.strJalvelinPlotCountTbl = "JALVELIN_PLOT_COUNTS";
            this.strJalvelinSampleDesignTbl = "JALVELIN_SAMPLE_DESIGNS";
            this.strJalvelinSelectionCriteriaTbl = "JALVELIN_SELECTION_CRITERIA";
            this.strJalvelinSettingDisturbanceTbl = "JALVELIN_SETTING_DISTURBANCES";
            this.strJalvelinSettingHistoryTbl = "JALVELIN_SETTING_HISTORIES";
            this.strJalvelinSettingMeasurementTbl = "JALVELIN_SETTING_MEASUREMENTS";
            this.strJalvelinTreeDisturbanceTbl = "JALVELIN_TREE_DISTURBANCES";
            this.strJalvelinTreeMeasurementTbl = "JALVELIN_TREE_MEASUREMENTS";
            this.strJalvelinReferencePointsTbl = "JALVELIN_REFERENCE_POINTS";

            this.dtblJalvelinCoverMeasurement = new System.Data.DataTable(this.strJalvelinCoverMeasurementTbl);
            this.dtblJalvelinDataCodeSetMeas = new System.Data.DataTable(this.strJalvelinDataCodeSetMeasTbl);
            this.dtblJalvelinDataCodeTreeMeas = new System.Data.DataTable(this.strJalvelinDataCodeTreeMeasTbl);
            this.dtblJalvelinDnwdyMeasurement = new System.Data.DataTable(this.strJalvelinDnwdyMeasurementTbl);
            this.dtblJalvelinFireInfo = new System.Data.DataTable(this.strJalvelinFireInfoTbl);
            this.dtblJalvelinFireDetails = new System.Data.DataTable(this.strJalvelinFireDetailsTbl);
            this.dtblJalvelinPlotCount = new System.Data.DataTable(this.strJalvelinPlotCountTbl);
            this.dtblJalvelinSampleDesign = new System.Data.DataTable(this.strJalvelinSampleDesignTbl);
            this.dtblJalvelinSelectionCriteria = new System.Data.DataTable(this.strJalvelinSelectionCriteriaTbl);
            this.dtblJalvelinSettingDisturbance = new System.Data.DataTable(this.strJalvelinSettingDisturbanceTbl);
            this.dtblJalvelinSettingHistory = new System.Data.DataTable(this.strJalvelinSettingHistoryTbl);
            this.dtblJalvelinSettingMeasurement = new System.Data.DataTable(this.strJalvelinSettingMeasurementTbl);
            this.dtblJalvelinTreeDisturbance = new System.Data.DataTable(this.strJalvelinTreeDisturbanceTbl);
            this.dtblJalvelinTreeMeasurement = new System.Data.DataTable(this.strJalvelinTreeMeasurementTbl);
            this.dtblJalvelinReferencePoints = new System.Data.DataTable(this.strJalvelinReferencePointsTbl);
        }

        #endregion

        #region Methods
        private void ReleaseResources()
        {
        }
        public int InitializeJalvelinDatabase()
        {
            int retVal = 0;

            this.jalvelinDbMd.InitializeJalvelinDbMetadata();

            retVal = this.InitializeJalvelinDataAdapterCommands();
            retVal =  retVal | this.InitializeJalvelinDataTables();

            retVal =  retVal | this.InitializeJalvelinDataSet();
            retVal =  retVal | this.InitializeJalvelinDataAdapters();

            return retVal;
        }

        public int InitializeJalvelinDataAdapterCommands()
        {
            string strValuePlaceHolder = null;
           
            this.strJalvelinCoverMeasurementSelectCmd = "SELECT ";
            this.strJalvelinCoverMeasurementInsertCmd = "INSERT INTO ";

            this.strJalvelinCoverMeasurementInsertCmd += this.dtblJalvelinCoverMeasurement + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinCoverMeasurementColumns);

            this.strJalvelinCoverMeasurementSelectCmd += this.jalvelinDbMd.strJalvelinCoverMeasurementColumnList
                                                 + " FROM " + this.dtblJalvelinCoverMeasurement;

            this.strJalvelinCoverMeasurementInsertCmd += this.jalvelinDbMd.strJalvelinCoverMeasurementColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinCoverMeasurementInsertCmd += " RETURNING CN INTO :oracleCN";

            this.strJalvelinDataCodeSetMeasSelectCmd = "SELECT ";
            this.strJalvelinDataCodeSetMeasInsertCmd = "INSERT INTO ";

            this.strJalvelinDataCodeSetMeasInsertCmd += this.dtblJalvelinDataCodeSetMeas + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinDataCodeSetMeasColumns);

            this.strJalvelinDataCodeSetMeasSelectCmd += this.jalvelinDbMd.strJalvelinDataCodeSetMeasColumnList
                                                 + " FROM " + this.dtblJalvelinDataCodeSetMeas;

            this.strJalvelinDataCodeSetMeasInsertCmd += this.jalvelinDbMd.strJalvelinDataCodeSetMeasColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinDataCodeTreeMeasSelectCmd = "SELECT ";
            this.strJalvelinDataCodeTreeMeasInsertCmd = "INSERT INTO ";

            this.strJalvelinDataCodeTreeMeasInsertCmd += this.dtblJalvelinDataCodeTreeMeas + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinDataCodeTreeMeasColumns);

            this.strJalvelinDataCodeTreeMeasSelectCmd += this.jalvelinDbMd.strJalvelinDataCodeTreeMeasColumnList
                                                 + " FROM " + this.dtblJalvelinDataCodeTreeMeas;

            this.strJalvelinDataCodeTreeMeasInsertCmd += this.jalvelinDbMd.strJalvelinDataCodeTreeMeasColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinDnwdyMeasurementSelectCmd = "SELECT ";
            this.strJalvelinDnwdyMeasurementInsertCmd = "INSERT INTO ";

            this.strJalvelinDnwdyMeasurementInsertCmd += this.dtblJalvelinDnwdyMeasurement + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinDnwdyMeasurementColumns);

            this.strJalvelinDnwdyMeasurementSelectCmd += this.jalvelinDbMd.strJalvelinDnwdyMeasurementColumnList
                                                 + " FROM " + this.dtblJalvelinDnwdyMeasurement;

            this.strJalvelinDnwdyMeasurementInsertCmd += this.jalvelinDbMd.strJalvelinDnwdyMeasurementColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinFireInfoSelectCmd = "SELECT ";
            this.strJalvelinFireInfoInsertCmd = "INSERT INTO ";
            this.strJalvelinFireInfoDeleteCmd = "DELETE FROM ";

            this.strJalvelinFireInfoInsertCmd += this.dtblJalvelinFireInfo + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinFireInfoColumns);

            this.strJalvelinFireInfoSelectCmd += this.jalvelinDbMd.strJalvelinFireInfoColumnList
                                                 + " FROM " + this.dtblJalvelinFireInfo;

            this.strJalvelinFireInfoDeleteCmd += this.dtblJalvelinFireInfo
                                                 + " WHERE FIRE_INFO_CN = @FIRE_INFO_CN";

            this.strJalvelinFireInfoInsertCmd += this.jalvelinDbMd.strJalvelinFireInfoColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinFireDetailsSelectCmd = "SELECT ";
            this.strJalvelinFireDetailsInsertCmd = "INSERT INTO ";
            this.strJalvelinFireDetailsDeleteCmd = "DELETE FROM ";

            this.strJalvelinFireDetailsInsertCmd += this.dtblJalvelinFireDetails + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinFireDetailsColumns);

            this.strJalvelinFireDetailsSelectCmd += this.jalvelinDbMd.strJalvelinFireDetailsColumnList
                                                 + " FROM " + this.dtblJalvelinFireDetails;

            this.strJalvelinFireDetailsDeleteCmd += this.dtblJalvelinFireDetails
                                                 + " WHERE FIRE_DETAILS_CN = @FIRE_DETAILS_CN";

            this.strJalvelinFireDetailsInsertCmd += this.jalvelinDbMd.strJalvelinFireDetailsColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinPlotCountSelectCmd = "SELECT ";
            this.strJalvelinPlotCountInsertCmd = "INSERT INTO ";

            this.strJalvelinPlotCountInsertCmd += this.dtblJalvelinPlotCount + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinPlotCountColumns);

            this.strJalvelinPlotCountSelectCmd += this.jalvelinDbMd.strJalvelinPlotCountColumnList
                                                 + " FROM " + this.dtblJalvelinPlotCount;

            this.strJalvelinPlotCountInsertCmd += this.jalvelinDbMd.strJalvelinPlotCountColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinSampleDesignSelectCmd = "SELECT ";
            this.strJalvelinSampleDesignInsertCmd = "INSERT INTO ";

            this.strJalvelinSampleDesignInsertCmd += this.dtblJalvelinSampleDesign + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinSampleDesignColumns);

            this.strJalvelinSampleDesignSelectCmd += this.jalvelinDbMd.strJalvelinSampleDesignColumnList
                                                 + " FROM " + this.dtblJalvelinSampleDesign;

            this.strJalvelinSampleDesignInsertCmd += this.jalvelinDbMd.strJalvelinSampleDesignColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinSampleDesignInsertCmd += " RETURNING CN INTO :oracleCN";

            this.strJalvelinSelectionCriteriaSelectCmd = "SELECT ";
            this.strJalvelinSelectionCriteriaInsertCmd = "INSERT INTO ";

            this.strJalvelinSelectionCriteriaInsertCmd += this.dtblJalvelinSelectionCriteria + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinSelectionCriteriaColumns);

            this.strJalvelinSelectionCriteriaSelectCmd += this.jalvelinDbMd.strJalvelinSelectionCriteriaColumnList
                                                 + " FROM " + this.dtblJalvelinSelectionCriteria;

            this.strJalvelinSelectionCriteriaInsertCmd += this.jalvelinDbMd.strJalvelinSelectionCriteriaColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinSelectionCriteriaInsertCmd += " RETURNING CN INTO :oracleCN";

            this.strJalvelinSettingDisturbanceSelectCmd = "SELECT ";
            this.strJalvelinSettingDisturbanceInsertCmd = "INSERT INTO ";

            this.strJalvelinSettingDisturbanceInsertCmd += this.dtblJalvelinSettingDisturbance + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinSettingDisturbanceColumns);

            this.strJalvelinSettingDisturbanceSelectCmd += this.jalvelinDbMd.strJalvelinSettingDisturbanceColumnList
                                                 + " FROM " + this.dtblJalvelinSettingDisturbance;

            this.strJalvelinSettingDisturbanceInsertCmd += this.jalvelinDbMd.strJalvelinSettingDisturbanceColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinSettingHistorySelectCmd = "SELECT ";
            this.strJalvelinSettingHistoryInsertCmd = "INSERT INTO ";

            this.strJalvelinSettingHistoryInsertCmd += this.dtblJalvelinSettingHistory + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinSettingHistoryColumns);

            this.strJalvelinSettingHistorySelectCmd += this.jalvelinDbMd.strJalvelinSettingHistoryColumnList
                                                 + " FROM " + this.dtblJalvelinSettingHistory;

            this.strJalvelinSettingHistoryInsertCmd += this.jalvelinDbMd.strJalvelinSettingHistoryColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinSettingMeasurementSelectCmd = "SELECT ";
            this.strJalvelinSettingMeasurementInsertCmd = "INSERT INTO ";
            this.strJalvelinSettingMeasurementDeleteCmd = "DELETE FROM ";

            this.strJalvelinSettingMeasurementInsertCmd += this.dtblJalvelinSettingMeasurement + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinSettingMeasurementColumns);

            this.strJalvelinSettingMeasurementSelectCmd += this.jalvelinDbMd.strJalvelinSettingMeasurementColumnList
                                                 + " FROM " + this.dtblJalvelinSettingMeasurement;

            this.strJalvelinSettingMeasurementDeleteCmd += this.dtblJalvelinSettingMeasurement
                                                      + " WHERE CN = @CN";

            this.strJalvelinSettingMeasurementInsertCmd += this.jalvelinDbMd.strJalvelinSettingMeasurementColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinSettingMeasurementInsertCmd += " RETURNING CN INTO :oracleCN";

            this.strJalvelinTreeDisturbanceSelectCmd = "SELECT ";
            this.strJalvelinTreeDisturbanceInsertCmd = "INSERT INTO ";

            this.strJalvelinTreeDisturbanceInsertCmd += this.dtblJalvelinTreeDisturbance + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinTreeDisturbanceColumns);

            this.strJalvelinTreeDisturbanceSelectCmd += this.jalvelinDbMd.strJalvelinTreeDisturbanceColumnList
                                                 + " FROM " + this.dtblJalvelinTreeDisturbance;

            this.strJalvelinTreeDisturbanceInsertCmd += this.jalvelinDbMd.strJalvelinTreeDisturbanceColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinTreeMeasurementSelectCmd = "SELECT ";
            this.strJalvelinTreeMeasurementInsertCmd = "INSERT INTO ";

            this.strJalvelinTreeMeasurementInsertCmd += this.dtblJalvelinTreeMeasurement + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinTreeMeasurementColumns);

            this.strJalvelinTreeMeasurementSelectCmd += this.jalvelinDbMd.strJalvelinTreeMeasurementColumnList
                                                 + " FROM " + this.dtblJalvelinTreeMeasurement;

            this.strJalvelinTreeMeasurementInsertCmd += this.jalvelinDbMd.strJalvelinTreeMeasurementColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            this.strJalvelinTreeMeasurementInsertCmd += " RETURNING CN INTO :oracleCN";

            this.strJalvelinReferencePointsSelectCmd = "SELECT ";
            this.strJalvelinReferencePointsInsertCmd = "INSERT INTO ";

            this.strJalvelinReferencePointsInsertCmd += this.dtblJalvelinReferencePoints + " (";

            strValuePlaceHolder = JalvelinDatabase.CreateJalvelinValuePlaceHolderList(this.jalvelinDbMd.arlJalvelinReferencePointsColumns);

            this.strJalvelinReferencePointsSelectCmd += this.jalvelinDbMd.strJalvelinReferencePointsColumnList
                                                 + " FROM " + this.dtblJalvelinReferencePoints;

            this.strJalvelinReferencePointsInsertCmd += this.jalvelinDbMd.strJalvelinReferencePointsColumnList
                                                 + ") VALUES (" + strValuePlaceHolder + ")";

            return (0);
        }

        public int InitializeJalvelinDataAdapters()
        {
            int iRetVal = 0;
            string strTrace = null;
            System.Exception exp = null;

            strTrace = "InitializeJalvelinDataAdapters";
            iRetVal = 0;

            try
            {
            }
            catch (System.Exception exn)
            {
                exp = exn;
                System.Diagnostics.Trace.WriteLine(strTrace + ":" + exp.Message, this.ToString());
                iRetVal = 9;
            }

            return (iRetVal);
        }

        private int AddJalvelinTableDataRelationHeaders(System.Data.DataTable dataTable)
        {
            int iRetVal = 0;
            string strTrace = null;
            System.Exception exp = null;

            strTrace = "AddJalvelinTableDataRelationHeaders";
            iRetVal = 0;

            try
            {
                dataTable.Columns.Add("DR_IDX", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_RNO", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_UID", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_SID", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_PID", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_TAG", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_PTYPE", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_STYPE", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_AFFINITY", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_PFLAG", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_SFLAG", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_SEQUENCE", System.Type.GetType("System.String"));
                dataTable.Columns.Add("DR_STATUS", System.Type.GetType("System.String"));
            }
            catch (System.Exception exn)
            {
                exp = exn;
                System.Diagnostics.Trace.WriteLine(strTrace + ":" + exp.Message, this.ToString());
                iRetVal = 9;
            }

            return (iRetVal);
        }

        private int InitializeJalvelinDataTables()
        {
            int iRetVal = 0;
            int i = 0;
            int iRelHdrCnt = 0;
            string strTrace = null;
            string newJalvelinField = null;
            System.Exception exp = null;

            strTrace = "InitializeJalvelinDataTables";
            iRetVal = 0;

            iRelHdrCnt = 0;

            try
            {
                #region Initialize COVER_MEASUREMENTS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinCoverMeasurement);

                iRelHdrCnt = this.dtblJalvelinCoverMeasurement.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinCoverMeasurementColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinCoverMeasurementColumns[i].ToString();
                    this.dtblJalvelinCoverMeasurement.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinCoverMeasurementColumns.Count; ++i)
                {
                    this.dtblJalvelinCoverMeasurement.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize COVER_MEASUREMENTS

                #region Initialize DATA_CODE_SETMEAS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinDataCodeSetMeas);

                iRelHdrCnt = this.dtblJalvelinDataCodeSetMeas.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinDataCodeSetMeasColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinDataCodeSetMeasColumns[i].ToString();
                    this.dtblJalvelinDataCodeSetMeas.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinDataCodeSetMeasColumns.Count; ++i)
                {
                    this.dtblJalvelinDataCodeSetMeas.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize DATA_CODE_SETMEAS

                #region Initialize DATA_CODE_TREEMEAS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinDataCodeTreeMeas);

                iRelHdrCnt = this.dtblJalvelinDataCodeTreeMeas.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinDataCodeTreeMeasColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinDataCodeTreeMeasColumns[i].ToString();
                    this.dtblJalvelinDataCodeTreeMeas.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinDataCodeTreeMeasColumns.Count; ++i)
                {
                    this.dtblJalvelinDataCodeTreeMeas.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize DATA_CODE_TREEMEAS

                #region Initialize DNWDY_MEASUREMENTS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinDnwdyMeasurement);

                iRelHdrCnt = this.dtblJalvelinDnwdyMeasurement.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinDnwdyMeasurementColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinDnwdyMeasurementColumns[i].ToString();
                    this.dtblJalvelinDnwdyMeasurement.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinDnwdyMeasurementColumns.Count; ++i)
                {
                    this.dtblJalvelinDnwdyMeasurement.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize DNWDY_MEASUREMENTS

                #region Initialize FIRE_INFO
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinFireInfo);

                iRelHdrCnt = this.dtblJalvelinFireInfo.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinFireInfoColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinFireInfoColumns[i].ToString();
                    this.dtblJalvelinFireInfo.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinFireInfoColumns.Count; ++i)
                {
                    this.dtblJalvelinFireInfo.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize FIRE_INFO

                #region Initialize FIRE_DETAILS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinFireDetails);

                iRelHdrCnt = this.dtblJalvelinFireDetails.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinFireDetailsColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinFireDetailsColumns[i].ToString();
                    this.dtblJalvelinFireDetails.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinFireDetailsColumns.Count; ++i)
                {
                    this.dtblJalvelinFireDetails.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize FIRE_DETAILS

                #region Initialize PLOT_COUNTS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinPlotCount);

                iRelHdrCnt = this.dtblJalvelinPlotCount.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinPlotCountColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinPlotCountColumns[i].ToString();
                    this.dtblJalvelinPlotCount.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinPlotCountColumns.Count; ++i)
                {
                    this.dtblJalvelinPlotCount.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize PLOT_COUNTS

                #region Initialize SAMPLE_DESIGNS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinSampleDesign);

                iRelHdrCnt = this.dtblJalvelinSampleDesign.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSampleDesignColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinSampleDesignColumns[i].ToString();
                    this.dtblJalvelinSampleDesign.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSampleDesignColumns.Count; ++i)
                {
                    this.dtblJalvelinSampleDesign.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize SAMPLE_DESIGNS

                #region Initialize SELECTION_CRITERIA
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinSelectionCriteria);

                iRelHdrCnt = this.dtblJalvelinSelectionCriteria.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSelectionCriteriaColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinSelectionCriteriaColumns[i].ToString();
                    this.dtblJalvelinSelectionCriteria.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSelectionCriteriaColumns.Count; ++i)
                {
                    this.dtblJalvelinSelectionCriteria.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize SELECTION_CRITERIA

                #region Initialize SETTING_DISTURBANCES
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinSettingDisturbance);

                iRelHdrCnt = this.dtblJalvelinSettingDisturbance.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSettingDisturbanceColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinSettingDisturbanceColumns[i].ToString();
                    this.dtblJalvelinSettingDisturbance.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSettingDisturbanceColumns.Count; ++i)
                {
                    this.dtblJalvelinSettingDisturbance.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize SETTING_DISTURBANCES

                #region Initialize SETTING_HISTORIES
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinSettingHistory);

                iRelHdrCnt = this.dtblJalvelinSettingHistory.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSettingHistoryColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinSettingHistoryColumns[i].ToString();
                    this.dtblJalvelinSettingHistory.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSettingHistoryColumns.Count; ++i)
                {
                    this.dtblJalvelinSettingHistory.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize SETTING_HISTORIES

                #region Initialize SETTING_MEASUREMENTS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinSettingMeasurement);

                iRelHdrCnt = this.dtblJalvelinSettingMeasurement.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSettingMeasurementColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinSettingMeasurementColumns[i].ToString();
                    this.dtblJalvelinSettingMeasurement.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinSettingMeasurementColumns.Count; ++i)
                {
                    this.dtblJalvelinSettingMeasurement.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize SETTING_MEASUREMENTS

                #region Initialize TREE_DISTURBANCES
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinTreeDisturbance);

                iRelHdrCnt = this.dtblJalvelinTreeDisturbance.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinTreeDisturbanceColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinTreeDisturbanceColumns[i].ToString();
                    this.dtblJalvelinTreeDisturbance.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinTreeDisturbanceColumns.Count; ++i)
                {
                    this.dtblJalvelinTreeDisturbance.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize TREE_DISTURBANCES

                #region Initialize TREE_MEASUREMENTS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinTreeMeasurement);

                iRelHdrCnt = this.dtblJalvelinTreeMeasurement.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinTreeMeasurementColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinTreeMeasurementColumns[i].ToString();
                    this.dtblJalvelinTreeMeasurement.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinTreeMeasurementColumns.Count; ++i)
                {
                    this.dtblJalvelinTreeMeasurement.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize TREE_MEASUREMENTS

                #region Initialize REFERENCE_POINTS
                this.AddJalvelinTableDataRelationHeaders(this.dtblJalvelinReferencePoints);

                iRelHdrCnt = this.dtblJalvelinReferencePoints.Columns.Count;

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinReferencePointsColumns.Count; ++i)
                {
                    newJalvelinField = this.jalvelinDbMd.arlJalvelinReferencePointsColumns[i].ToString();
                    this.dtblJalvelinReferencePoints.Columns.Add(newJalvelinField, System.Type.GetType("System.String"));
                }

                for (i = 0; i < this.jalvelinDbMd.arlJalvelinReferencePointsColumns.Count; ++i)
                {
                    this.dtblJalvelinReferencePoints.Columns[i + iRelHdrCnt].DefaultValue = string.Empty;
                }
                #endregion Initialize REFERENCE_POINTS
            }
            catch (System.Exception exn)
            {
                exp = exn;
                System.Diagnostics.Trace.WriteLine(strTrace + ":" + exp.Message, this.ToString());
                iRetVal = 9;
            }

            return (iRetVal);
        }

        private int InitializeJalvelinDataSet()
        {
            int iRetVal = 0;
            string strTrace = null;
            System.Exception exp = null;

            strTrace = "InitializeJalvelinDataSet";
            iRetVal = 0;

            try
            {
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinCoverMeasurement);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinDataCodeSetMeas);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinDataCodeTreeMeas);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinDnwdyMeasurement);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinFireInfo);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinFireDetails);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinPlotCount);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinSampleDesign);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinSelectionCriteria);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinSettingDisturbance);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinSettingHistory);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinSettingMeasurement);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinTreeDisturbance);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinTreeMeasurement);
                this.dsetJalvelin.Tables.Add(this.dtblJalvelinReferencePoints);
            }
            catch (System.Exception exn)
            {
                exp = exn;
                System.Diagnostics.Trace.WriteLine(strTrace + ":" + exp.Message, this.ToString());
                iRetVal = 9;
            }

            return (iRetVal);
        }

        private static string CreateJalvelinValuePlaceHolderList(System.Collections.ArrayList newList)
        {
            System.Text.StringBuilder strBuilder = null;
            int cntFields = 0;
            int i = 0;
            string strRetVal = null;

            cntFields = newList.Count;
            strBuilder = new System.Text.StringBuilder();

            strBuilder.Append(":");
            strBuilder.Append(newList[0].ToString());

            for (i = 1; i < cntFields; ++i)
            {
                strBuilder.Append(",:");
                strBuilder.Append(newList[i].ToString());
            }

            strRetVal = strBuilder.ToString();

            return (strRetVal);
        }
        #endregion

        #region Dispose Methods

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.ReleaseResources();
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
