/*
 * Holds the column layout for thirteen target tables: an ordered list of column names per table,
 * the same names joined into one comma-separated string, and a dictionary from exported record
 * field names to column names. The constructor only creates empty collections. Callers must run
 * InitializeImportDbMetadata before reading any list, string or map; until then the lists and maps
 * are empty and the strings are null. Initialization fills the lists and strings first, then the
 * maps, clearing each collection before refilling it. All of this lives in public fields that
 * callers read directly, and disposal releases nothing.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;

namespace RalteNex
{
    /// <summary>
    /// Implements IDisposable only as a pattern. It owns no unmanaged resources, and disposing
    /// leaves every list, string and map intact and readable.
    /// </summary>
    public class ImportDbMetadata: IDisposable
    {
        /// <summary>
        /// Each ArrayList holds one table's column names as strings, in a fixed order that
        /// InitializePdrDbTableColumns sets. The fields are public and writable, so any caller can
        /// reorder or change the lists after initialization. Index positions matter: the matching
        /// column-list string is built from this order, and most tables share the same first
        /// thirteen entries.
        /// </summary>
        public System.Collections.ArrayList arlCoverDataColumns;
        public System.Collections.ArrayList arlDnwdyMeasColumns;
        public System.Collections.ArrayList arlPlotHistoryColumns;
		public System.Collections.ArrayList arlPlotDesignColumns;
        public System.Collections.ArrayList arlSettingDesignColumns;
        public System.Collections.ArrayList arlSettingDataColumns;
        public System.Collections.ArrayList arlStandDamageColumns;
        public System.Collections.ArrayList arlTreeDamageColumns;
        public System.Collections.ArrayList arlTreeMeasColumns;
        public System.Collections.ArrayList arlVersionColumns;
        public System.Collections.ArrayList arlReferencePointsColumns;
        // FIRE
        public System.Collections.ArrayList arlFireInformationColumns;
        /// <summary>
        /// Like the other lists, this one is created empty in the constructor and stays empty until
        /// InitializePdrDbTableColumns fills it.
        /// </summary>
        public System.Collections.ArrayList arlFireObservationColumns;

        /// <summary>
        /// Each string is the matching ArrayList joined with commas by CreatePdrDbTableColumnList
        /// at initialization time. It is a snapshot, not a view: changing a list afterwards does
        /// not update its string until InitializePdrDbTableColumns runs again. Each string is null
        /// from construction until that first run.
        /// </summary>
        public string strCoverDataColumnList;
        public string strDnwdyMeasColumnList;
        public string strPlotHistoryColumnList;
		public string strPlotDesignColumnList;
        public string strSettingDesignColumnList;
        public string strSettingDataColumnList;
        public string strStandDamageColumnList;
        public string strTreeDamageColumnList;
        public string strTreeMeasColumnList;
        public string strVersionColumnList;
        public string strReferencePointsColumnList;
        // FIRE
        public string strFireInformationColumnList;
        /// <summary>
        /// Like the other column-list strings, this one is assigned only inside
        /// InitializePdrDbTableColumns.
        /// </summary>
        public string strFireObservationColumnList;

        /// <summary>
        /// Each StringDictionary maps an exported record field name (the key) to a database column
        /// name (the value) for one table. StringDictionary stores keys in lower case, so lookups
        /// ignore case: "DRIdx" and "dridx" are the same key. Values may repeat, which lets several
        /// exported fields land on the same column. Looking up an absent key with the indexer
        /// returns null rather than throwing.
        /// </summary>
        public System.Collections.Specialized.StringDictionary sdctCoverDataXMap;
        public System.Collections.Specialized.StringDictionary sdctDnwdyMeasXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotHistoryXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotDesignXMap;
        public System.Collections.Specialized.StringDictionary sdctSettingDesignXMap;
        public System.Collections.Specialized.StringDictionary sdctSettingDataXMap;
        public System.Collections.Specialized.StringDictionary sdctStandDamageXMap;
        public System.Collections.Specialized.StringDictionary sdctTreeDamageXMap;
        public System.Collections.Specialized.StringDictionary sdctTreeMeasXMap;
        public System.Collections.Specialized.StringDictionary sdctVersionXMap;
        public System.Collections.Specialized.StringDictionary sdctReferencePointsXMap;
        //FIRE
        public System.Collections.Specialized.StringDictionary sdctFireInformationXMap;
        /// <summary>
        /// Filled only by InitializePdrDbTableXMaps; empty before that call.
        /// </summary>
        public System.Collections.Specialized.StringDictionary sdctFireObservationXMap;

        /// <summary>
        /// Creates every list and dictionary empty and leaves the column-list strings null. No
        /// table data is loaded here, so a freshly constructed instance is not usable until
        /// InitializeImportDbMetadata has run.
        /// </summary>
        public ImportDbMetadata()
        {

            // These instances are created once and kept for the object's lifetime. Initialization
            // calls Clear on them rather than replacing them, so a caller that cached a reference
            // to a list still sees the refreshed contents after re-initialization.
            this.arlCoverDataColumns =new System.Collections.ArrayList();
            this.arlDnwdyMeasColumns=new System.Collections.ArrayList();
            this.arlPlotHistoryColumns=new System.Collections.ArrayList();
			this.arlPlotDesignColumns=new System.Collections.ArrayList();
            this.arlSettingDesignColumns=new System.Collections.ArrayList();
            this.arlSettingDataColumns=new System.Collections.ArrayList();
            this.arlStandDamageColumns=new System.Collections.ArrayList();
            this.arlTreeDamageColumns=new System.Collections.ArrayList();
            this.arlTreeMeasColumns=new System.Collections.ArrayList();
            this.arlVersionColumns=new System.Collections.ArrayList();
            this.arlReferencePointsColumns=new System.Collections.ArrayList();
            //FIRE
            this.arlFireInformationColumns=new System.Collections.ArrayList();
            this.arlFireObservationColumns=new System.Collections.ArrayList();

            // The dictionaries follow the same rule as the lists: created once here, then cleared
            // and refilled in place by InitializePdrDbTableXMaps.
            this.sdctCoverDataXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctDnwdyMeasXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctPlotHistoryXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctPlotDesignXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctSettingDesignXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctSettingDataXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctStandDamageXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctTreeDamageXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctTreeMeasXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctVersionXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctReferencePointsXMap=new System.Collections.Specialized.StringDictionary();
            //FIRE
            this.sdctFireInformationXMap=new System.Collections.Specialized.StringDictionary();
            this.sdctFireObservationXMap=new System.Collections.Specialized.StringDictionary();
        }

        /// <summary>
        /// Intentionally empty. The object holds only managed collections and strings, none of
        /// which need explicit release, so Dispose(true) reaches this method and does nothing.
        /// </summary>
        private void DisposeManaged() 
        {
        }

        /// <summary>
        /// Public entry point that loads all table metadata. Call it after construction and before
        /// reading any field. It can be called again, because both steps clear their collections
        /// before adding. It returns an integer status in which zero means success.
        /// </summary>
        public int InitializeImportDbMetadata()
        {
            // Starts at zero so that a fully successful run returns zero.
            int intErrorCode = 0;

            // Column lists and strings are built before the maps. The two steps do not read each
            // other's data, so this order is not needed for correctness, but both must finish
            // before callers use the fields.
            intErrorCode = this.InitializePdrDbTableColumns();
            // The bitwise OR keeps any nonzero bit from either step. Both steps always return
            // zero, so the result is zero whenever no exception occurs. Exceptions, such as
            // a duplicate key in a map, are not turned into codes; they propagate to the caller.
            intErrorCode = intErrorCode | this.InitializePdrDbTableXMaps();

            // A zero return means both the column lists and the maps were rebuilt; a caller cannot
            // tell from this value which step set a bit.
            return intErrorCode;
        }

        /// <summary>
        /// Fills each table's column ArrayList in a fixed order, trims it, and stores its
        /// comma-joined string. Each block follows the same three-part pattern: Clear, a sequence
        /// of Add calls, then TrimToSize and CreatePdrDbTableColumnList. The position of each Add
        /// in a block is the column's position in both the list and its string.
        /// </summary>
        private int InitializePdrDbTableColumns()
        {
            // Never changed below, so this method returns zero unless an exception escapes.
            int intErrorCode = 0;

            // Clearing first makes the method re-runnable. Without it, a second call would append
            // a second copy of every name, and the joined string would list each column twice.
            this.arlCoverDataColumns.Clear();
            // These thirteen DR_ columns, from DR_IDX to DR_STATUS, open every table except the
            // version table, always in this same order. So in those twelve tables, indexes 0 to 12
            // mean the same column. The table's own columns start at index 13.
            this.arlCoverDataColumns.Add("DR_IDX");
            this.arlCoverDataColumns.Add("DR_RNO");
            this.arlCoverDataColumns.Add("DR_UID");
            this.arlCoverDataColumns.Add("DR_SID");
            this.arlCoverDataColumns.Add("DR_PID");
            this.arlCoverDataColumns.Add("DR_TAG");
            this.arlCoverDataColumns.Add("DR_PTYPE");
            this.arlCoverDataColumns.Add("DR_STYPE");
            this.arlCoverDataColumns.Add("DR_AFFINITY");
            this.arlCoverDataColumns.Add("DR_PFLAG");
            this.arlCoverDataColumns.Add("DR_SFLAG");
            this.arlCoverDataColumns.Add("DR_SEQUENCE");
            this.arlCoverDataColumns.Add("DR_STATUS");
            // Unlike several other tables, cover data has no UNUSED column after the shared
            // prefix, so AGE sits directly at index 13.
            this.arlCoverDataColumns.Add("AGE");
            this.arlCoverDataColumns.Add("COVER_PERCENT");
            this.arlCoverDataColumns.Add("LIVE_DEAD");
            this.arlCoverDataColumns.Add("DIAMETER");
            this.arlCoverDataColumns.Add("HEIGHT");
            this.arlCoverDataColumns.Add("LAYER");
            this.arlCoverDataColumns.Add("LIFEFORM_CODE");
            this.arlCoverDataColumns.Add("SHRUB_AGE_CLASS");
            this.arlCoverDataColumns.Add("SHRUB_FORM_CLASS");
            this.arlCoverDataColumns.Add("SPECIES_SYMBOL");
            this.arlCoverDataColumns.Add("SURFACE_COVER_CODE");
            this.arlCoverDataColumns.Add("USER_CODE");
            // The last entry: cover data ends with 26 columns, 13 shared plus 13 of its own.
            this.arlCoverDataColumns.Add("REMARKS");
            // Shrinks the list's capacity to its count of 26. The list is not meant to grow after
            // this point, so the spare capacity would only waste memory.
            this.arlCoverDataColumns.TrimToSize();
            // Produces "DR_IDX,DR_RNO,...,REMARKS" with no spaces. The list must hold at least one
            // name here, or CreatePdrDbTableColumnList fails.
            this.strCoverDataColumnList=CreatePdrDbTableColumnList(arlCoverDataColumns);

            // Same clear-fill-trim-join pattern for the second list, which ends with 30 columns.
            this.arlDnwdyMeasColumns.Clear();
            this.arlDnwdyMeasColumns.Add("DR_IDX");
            this.arlDnwdyMeasColumns.Add("DR_RNO");
            this.arlDnwdyMeasColumns.Add("DR_UID");
            this.arlDnwdyMeasColumns.Add("DR_SID");
            this.arlDnwdyMeasColumns.Add("DR_PID");
            this.arlDnwdyMeasColumns.Add("DR_TAG");
            this.arlDnwdyMeasColumns.Add("DR_PTYPE");
            this.arlDnwdyMeasColumns.Add("DR_STYPE");
            this.arlDnwdyMeasColumns.Add("DR_AFFINITY");
            this.arlDnwdyMeasColumns.Add("DR_PFLAG");
            this.arlDnwdyMeasColumns.Add("DR_SFLAG");
            this.arlDnwdyMeasColumns.Add("DR_SEQUENCE");
            this.arlDnwdyMeasColumns.Add("DR_STATUS");
            // The UNUSED column occupies index 13, right after the shared prefix. FIRST_DUFF then
            // lands at index 14, so each later column is shifted one place compared with a table
            // that has no UNUSED slot.
            this.arlDnwdyMeasColumns.Add("UNUSED");
            this.arlDnwdyMeasColumns.Add("FIRST_DUFF");
            this.arlDnwdyMeasColumns.Add("SECOND_DUFF");
            this.arlDnwdyMeasColumns.Add("FUEL_DEPTH");
			// LITTER_1 through TWIG_3 are five separate columns, inserted between FUEL_DEPTH and
			// DECAY_CLASS. They count toward the 30 positions like any other name.
			this.arlDnwdyMeasColumns.Add("LITTER_1");
			this.arlDnwdyMeasColumns.Add("LITTER_2");
			this.arlDnwdyMeasColumns.Add("TWIG_1");
			this.arlDnwdyMeasColumns.Add("TWIG_2");
			this.arlDnwdyMeasColumns.Add("TWIG_3");
            this.arlDnwdyMeasColumns.Add("DECAY_CLASS");
            this.arlDnwdyMeasColumns.Add("PIECE_COUNT");
            this.arlDnwdyMeasColumns.Add("PIECE_DIAMETER");
            this.arlDnwdyMeasColumns.Add("PIECE_LENGTH");
            this.arlDnwdyMeasColumns.Add("DIAMETER_SMALL_END");
            this.arlDnwdyMeasColumns.Add("DIAMETER_LARGE_END");
            this.arlDnwdyMeasColumns.Add("WEIGHT");
			this.arlDnwdyMeasColumns.Add("VOLUME");
            // Capacity is trimmed to the 30 entries just added.
            this.arlDnwdyMeasColumns.TrimToSize();
            this.strDnwdyMeasColumnList=CreatePdrDbTableColumnList(arlDnwdyMeasColumns);

            // Fire information table: the shared thirteen-column prefix followed by six fire
            // columns, 19 in total, with no UNUSED slot.
            this.arlFireInformationColumns.Clear();
            this.arlFireInformationColumns.Add("DR_IDX");
            this.arlFireInformationColumns.Add("DR_RNO");
            this.arlFireInformationColumns.Add("DR_UID");
            this.arlFireInformationColumns.Add("DR_SID");
            this.arlFireInformationColumns.Add("DR_PID");
            this.arlFireInformationColumns.Add("DR_TAG");
            this.arlFireInformationColumns.Add("DR_PTYPE");
            this.arlFireInformationColumns.Add("DR_STYPE");
            this.arlFireInformationColumns.Add("DR_AFFINITY");
            this.arlFireInformationColumns.Add("DR_PFLAG");
            this.arlFireInformationColumns.Add("DR_SFLAG");
            this.arlFireInformationColumns.Add("DR_SEQUENCE");
            this.arlFireInformationColumns.Add("DR_STATUS");
            // FIRE_ID is the first non-prefix column, at index 13. The fire observation list below
            // also places FIRE_ID at index 13.
            this.arlFireInformationColumns.Add("FIRE_ID");
            this.arlFireInformationColumns.Add("FIRE_NAME");
            this.arlFireInformationColumns.Add("FIRE_LAT_LON_DATUM");
            this.arlFireInformationColumns.Add("FIRE_DECLINATION");
            this.arlFireInformationColumns.Add("IMAGE_FLAG");
            this.arlFireInformationColumns.Add("FIRE_INFO_REMARKS");
            this.arlFireInformationColumns.TrimToSize();
            // The joined string for this table ends in ",IMAGE_FLAG,FIRE_INFO_REMARKS".
            this.strFireInformationColumnList=CreatePdrDbTableColumnList(arlFireInformationColumns);

            // Fire observation table: the largest fire table, with 67 columns, 13 shared plus 54
            // observation columns. Like fire information, it has no UNUSED slot.
            this.arlFireObservationColumns.Clear();
            this.arlFireObservationColumns.Add("DR_IDX");
            this.arlFireObservationColumns.Add("DR_RNO");
            this.arlFireObservationColumns.Add("DR_UID");
            this.arlFireObservationColumns.Add("DR_SID");
            this.arlFireObservationColumns.Add("DR_PID");
            this.arlFireObservationColumns.Add("DR_TAG");
            this.arlFireObservationColumns.Add("DR_PTYPE");
            this.arlFireObservationColumns.Add("DR_STYPE");
            this.arlFireObservationColumns.Add("DR_AFFINITY");
            this.arlFireObservationColumns.Add("DR_PFLAG");
            this.arlFireObservationColumns.Add("DR_SFLAG");
            this.arlFireObservationColumns.Add("DR_SEQUENCE");
            this.arlFireObservationColumns.Add("DR_STATUS");
            this.arlFireObservationColumns.Add("FIRE_ID");
            // Date and time are stored as two separate columns, FIRE_DATE at index 14 and
            // FIRE_TIME at index 15.
            this.arlFireObservationColumns.Add("FIRE_DATE");
            this.arlFireObservationColumns.Add("FIRE_TIME");
            this.arlFireObservationColumns.Add("FIRE_LOCATION");
            this.arlFireObservationColumns.Add("OBSERVATION_LOCATION_REMARKS");
            this.arlFireObservationColumns.Add("FIRE_ASPECT");
            this.arlFireObservationColumns.Add("FIRE_SLOPE");
            this.arlFireObservationColumns.Add("FIRE_ELEVATION");
            // Latitude and longitude are each split into three columns for degrees, minutes and
            // seconds, six positions in all, from index 21 to 26.
            this.arlFireObservationColumns.Add("FIRE_LATITUDE_DEG");
            this.arlFireObservationColumns.Add("FIRE_LATITUDE_MIN");
            this.arlFireObservationColumns.Add("FIRE_LATITUDE_SEC");
            this.arlFireObservationColumns.Add("FIRE_LONGITUDE_DEG");
            this.arlFireObservationColumns.Add("FIRE_LONGITUDE_MIN");
            this.arlFireObservationColumns.Add("FIRE_LONGITUDE_SEC");
            this.arlFireObservationColumns.Add("FIRE_ACTIVITY");
            this.arlFireObservationColumns.Add("SPREAD_TYPE");
            this.arlFireObservationColumns.Add("FLAME_LENGTH");
            this.arlFireObservationColumns.Add("FLAME_HEIGHT");
            this.arlFireObservationColumns.Add("FLAME_DEPTH");
            this.arlFireObservationColumns.Add("SPREAD_RATE");
            this.arlFireObservationColumns.Add("SPREAD_AZIMUTH");
            this.arlFireObservationColumns.Add("SPOTTING");
            this.arlFireObservationColumns.Add("SPOTTING_DISTANCE_MIN");
            this.arlFireObservationColumns.Add("SPOTTING_DISTANCE_MAX");
            this.arlFireObservationColumns.Add("PLUME_BEHAVIOR");
            this.arlFireObservationColumns.Add("PLUME_DIRECTION_AZIMUTH");
            this.arlFireObservationColumns.Add("PLUME_HEIGHT");
            this.arlFireObservationColumns.Add("WIND_DIRECTION");
            this.arlFireObservationColumns.Add("WIND_SPEED");
            this.arlFireObservationColumns.Add("WIND_GUST_SPEED");
            this.arlFireObservationColumns.Add("TEMPERATURE_DRY_BULB");
            this.arlFireObservationColumns.Add("TEMPERATURE_WET_BULB");
            this.arlFireObservationColumns.Add("TEMPERATURE_DEW_POINT");
            this.arlFireObservationColumns.Add("RELATIVE_HUMIDITY");
            this.arlFireObservationColumns.Add("PERCENT_CLOUDINESS");
            this.arlFireObservationColumns.Add("HAINES_INDEX");
            this.arlFireObservationColumns.Add("DAYS_SINCE_RAIN");
            this.arlFireObservationColumns.Add("PRIMARY_FIRE_CARRIER");
            // The fuel moisture columns run as a group from index 51 to 63, with FUEL_MODEL placed
            // within the group at index 56.
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_1");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_10");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_100");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_1000_ROTTEN");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_1000_SOUND");
            this.arlFireObservationColumns.Add("FUEL_MODEL");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_SOIL");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_LITTER");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_DUFF");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_MOSS");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_HERB_MIXED");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_CROWN_MIXED");
            this.arlFireObservationColumns.Add("FUEL_MOISTURE_SHRUB_MIXED");
            this.arlFireObservationColumns.Add("PROBABILITY_OF_IGNITION");
            this.arlFireObservationColumns.Add("DEAD_FUEL_SHADING");
            this.arlFireObservationColumns.Add("FUEL_CONTINUITY_REMARKS");
            // Trims the list to its 67 entries before it is joined.
            this.arlFireObservationColumns.TrimToSize();
            this.strFireObservationColumnList=CreatePdrDbTableColumnList(arlFireObservationColumns);

            // Plot history table: 16 columns, the shared prefix, UNUSED at index 13, then
            // HISTORY_CODE and HISTORY_DATE.
            this.arlPlotHistoryColumns.Clear();
            this.arlPlotHistoryColumns.Add("DR_IDX");
            this.arlPlotHistoryColumns.Add("DR_RNO");
            this.arlPlotHistoryColumns.Add("DR_UID");
            this.arlPlotHistoryColumns.Add("DR_SID");
            this.arlPlotHistoryColumns.Add("DR_PID");
            this.arlPlotHistoryColumns.Add("DR_TAG");
            this.arlPlotHistoryColumns.Add("DR_PTYPE");
            this.arlPlotHistoryColumns.Add("DR_STYPE");
            this.arlPlotHistoryColumns.Add("DR_AFFINITY");
            this.arlPlotHistoryColumns.Add("DR_PFLAG");
            this.arlPlotHistoryColumns.Add("DR_SFLAG");
            this.arlPlotHistoryColumns.Add("DR_SEQUENCE");
            this.arlPlotHistoryColumns.Add("DR_STATUS");
            this.arlPlotHistoryColumns.Add("UNUSED");
            this.arlPlotHistoryColumns.Add("HISTORY_CODE");
            this.arlPlotHistoryColumns.Add("HISTORY_DATE");
            this.arlPlotHistoryColumns.TrimToSize();
            // The string for this table is the 13 prefix names followed by
            // ",UNUSED,HISTORY_CODE,HISTORY_DATE".
            this.strPlotHistoryColumnList=CreatePdrDbTableColumnList(arlPlotHistoryColumns);

			// Plot design table: only the thirteen shared DR_ columns and nothing else. Its
			// column-list string is therefore identical to the shared prefix,
			// "DR_IDX,...,DR_STATUS".
			this.arlPlotDesignColumns.Clear();
			this.arlPlotDesignColumns.Add("DR_IDX");
			this.arlPlotDesignColumns.Add("DR_RNO");
			this.arlPlotDesignColumns.Add("DR_UID");
			this.arlPlotDesignColumns.Add("DR_SID");
			this.arlPlotDesignColumns.Add("DR_PID");
			this.arlPlotDesignColumns.Add("DR_TAG");
			this.arlPlotDesignColumns.Add("DR_PTYPE");
			this.arlPlotDesignColumns.Add("DR_STYPE");
			this.arlPlotDesignColumns.Add("DR_AFFINITY");
			this.arlPlotDesignColumns.Add("DR_PFLAG");
			this.arlPlotDesignColumns.Add("DR_SFLAG");
			this.arlPlotDesignColumns.Add("DR_SEQUENCE");
			this.arlPlotDesignColumns.Add("DR_STATUS");
			this.arlPlotDesignColumns.TrimToSize();
			this.strPlotDesignColumnList=CreatePdrDbTableColumnList(arlPlotDesignColumns);
			
            // Setting design table: 24 columns, the shared prefix, UNUSED at index 13, then ten
            // design columns ending with REMARKS.
            this.arlSettingDesignColumns.Clear();
            this.arlSettingDesignColumns.Add("DR_IDX");
            this.arlSettingDesignColumns.Add("DR_RNO");
            this.arlSettingDesignColumns.Add("DR_UID");
            this.arlSettingDesignColumns.Add("DR_SID");
            this.arlSettingDesignColumns.Add("DR_PID");
            this.arlSettingDesignColumns.Add("DR_TAG");
            this.arlSettingDesignColumns.Add("DR_PTYPE");
            this.arlSettingDesignColumns.Add("DR_STYPE");
            this.arlSettingDesignColumns.Add("DR_AFFINITY");
            this.arlSettingDesignColumns.Add("DR_PFLAG");
            this.arlSettingDesignColumns.Add("DR_SFLAG");
            this.arlSettingDesignColumns.Add("DR_SEQUENCE");
            this.arlSettingDesignColumns.Add("DR_STATUS");
            this.arlSettingDesignColumns.Add("UNUSED");
            this.arlSettingDesignColumns.Add("SAMPLE_METHOD");
            this.arlSettingDesignColumns.Add("EXPANSION_FACTOR");
            this.arlSettingDesignColumns.Add("STARTING_AZIMUTH");
            this.arlSettingDesignColumns.Add("CRITERIA_CONDITION");
            this.arlSettingDesignColumns.Add("SUBPOP_FILTER");
            this.arlSettingDesignColumns.Add("SUBPOP_VARIABLE");
            this.arlSettingDesignColumns.Add("SUBPOP_MIN_VALUE");
            this.arlSettingDesignColumns.Add("SUBPOP_MAX_VALUE");
            this.arlSettingDesignColumns.Add("SELCRIT_NUMBER");
            this.arlSettingDesignColumns.Add("REMARKS");
            this.arlSettingDesignColumns.TrimToSize();
            // The joined string keeps the order used here, with SAMPLE_METHOD before
            // EXPANSION_FACTOR.
            this.strSettingDesignColumnList=CreatePdrDbTableColumnList(arlSettingDesignColumns);

            // Setting data table: the widest table, with 72 columns, the shared prefix, UNUSED at
            // index 13, then 58 setting columns. Both COLLECTOR_VERSION and LOADER_VERSION appear
            // here, as well as in the separate version table.
            this.arlSettingDataColumns.Clear();
            this.arlSettingDataColumns.Add("DR_IDX");
            this.arlSettingDataColumns.Add("DR_RNO");
            this.arlSettingDataColumns.Add("DR_UID");
            this.arlSettingDataColumns.Add("DR_SID");
            this.arlSettingDataColumns.Add("DR_PID");
            this.arlSettingDataColumns.Add("DR_TAG");
            this.arlSettingDataColumns.Add("DR_PTYPE");
            this.arlSettingDataColumns.Add("DR_STYPE");
            this.arlSettingDataColumns.Add("DR_AFFINITY");
            this.arlSettingDataColumns.Add("DR_PFLAG");
            this.arlSettingDataColumns.Add("DR_SFLAG");
            this.arlSettingDataColumns.Add("DR_SEQUENCE");
            this.arlSettingDataColumns.Add("DR_STATUS");
            this.arlSettingDataColumns.Add("UNUSED");
            this.arlSettingDataColumns.Add("ACRES");
            this.arlSettingDataColumns.Add("FOREST_ADMIN");
            this.arlSettingDataColumns.Add("REGION_ADMIN");
            this.arlSettingDataColumns.Add("ASPECT");
            this.arlSettingDataColumns.Add("CAP_GROWING_AREA_PCT");
            this.arlSettingDataColumns.Add("COLLECTOR_VERSION");
            this.arlSettingDataColumns.Add("COUNTY");
            this.arlSettingDataColumns.Add("DISTANCE_TO_SEED_WALL");
            this.arlSettingDataColumns.Add("DISTRICT_NO");
            this.arlSettingDataColumns.Add("ELEVATION");
            this.arlSettingDataColumns.Add("EXAM_CODE");
            this.arlSettingDataColumns.Add("PURPOSE_CODE");
            this.arlSettingDataColumns.Add("EXAMINER");
            this.arlSettingDataColumns.Add("EV_CODE");
            this.arlSettingDataColumns.Add("EV_REF_CODE");
            this.arlSettingDataColumns.Add("FUEL_MODEL");
            this.arlSettingDataColumns.Add("FUEL_PHOTO_FK");
            this.arlSettingDataColumns.Add("FUEL_PHOTO_REFERENCE");
            // GPS coordinates are single columns, while the LATITUDE and LONGITUDE values that
            // follow are split into DEG, MIN and SEC columns.
            this.arlSettingDataColumns.Add("GPS_LATITUDE");
            this.arlSettingDataColumns.Add("GPS_LONGITUDE");
            this.arlSettingDataColumns.Add("HEIGTH_GROWTH_INTERVAL");
            this.arlSettingDataColumns.Add("LATITUDE_DEG");
            this.arlSettingDataColumns.Add("LATITUDE_MIN");
            this.arlSettingDataColumns.Add("LATITUDE_SEC");
            this.arlSettingDataColumns.Add("LOADER_VERSION");
            this.arlSettingDataColumns.Add("LOCATION");
            this.arlSettingDataColumns.Add("LONGITUDE_DEG");
            this.arlSettingDataColumns.Add("LONGITUDE_MIN");
            this.arlSettingDataColumns.Add("LONGITUDE_SEC");
            this.arlSettingDataColumns.Add("MEASUREMENT_DATE");
            this.arlSettingDataColumns.Add("OWNER");
            this.arlSettingDataColumns.Add("AIRPH_CN");
            this.arlSettingDataColumns.Add("PLOT_NUMBER");
            this.arlSettingDataColumns.Add("PV_CODE");
            this.arlSettingDataColumns.Add("PV_REF_CODE");
            this.arlSettingDataColumns.Add("PRECISION_PROTOCOL");
            this.arlSettingDataColumns.Add("FOREST_PROC");
            this.arlSettingDataColumns.Add("REGION_PROC");
            this.arlSettingDataColumns.Add("PROJECT_NAME");
            this.arlSettingDataColumns.Add("RADIAL_GROWTH_INTERVAL");
            this.arlSettingDataColumns.Add("RADIAL_GROWTH_INTERVAL_2");
            this.arlSettingDataColumns.Add("REMARKS");
            this.arlSettingDataColumns.Add("SETTING_ID");
            this.arlSettingDataColumns.Add("SLOPE");
            this.arlSettingDataColumns.Add("SLOPE_SHAPE_HORIZ");
            this.arlSettingDataColumns.Add("SLOPE_POSITION");
            this.arlSettingDataColumns.Add("SLOPE_SHAPE_VERT");
            this.arlSettingDataColumns.Add("STAND_ID");
            this.arlSettingDataColumns.Add("STAND_OR_PLOT");
            this.arlSettingDataColumns.Add("STATE");
            this.arlSettingDataColumns.Add("STRATUM");
            this.arlSettingDataColumns.Add("STRUCTURE");
            this.arlSettingDataColumns.Add("USER_CODE");
            this.arlSettingDataColumns.Add("LAT_LON_DATUM");
            this.arlSettingDataColumns.Add("MEASUREMENT_NO");
            this.arlSettingDataColumns.Add("DECLINATION");
            // FIRE_REF_ID is the setting table's column for a fire identifier. Its name differs
            // from FIRE_ID in the two fire tables.
            this.arlSettingDataColumns.Add("FIRE_REF_ID");
			this.arlSettingDataColumns.Add("I_M_FLAG");
            // Trims the 72-entry list before joining.
            this.arlSettingDataColumns.TrimToSize();
            this.strSettingDataColumnList=CreatePdrDbTableColumnList(arlSettingDataColumns);

            // Stand damage table: 17 columns, the shared prefix, UNUSED at index 13, then agent,
            // category and severity codes.
            this.arlStandDamageColumns.Clear();
            this.arlStandDamageColumns.Add("DR_IDX");
            this.arlStandDamageColumns.Add("DR_RNO");
            this.arlStandDamageColumns.Add("DR_UID");
            this.arlStandDamageColumns.Add("DR_SID");
            this.arlStandDamageColumns.Add("DR_PID");
            this.arlStandDamageColumns.Add("DR_TAG");
            this.arlStandDamageColumns.Add("DR_PTYPE");
            this.arlStandDamageColumns.Add("DR_STYPE");
            this.arlStandDamageColumns.Add("DR_AFFINITY");
            this.arlStandDamageColumns.Add("DR_PFLAG");
            this.arlStandDamageColumns.Add("DR_SFLAG");
            this.arlStandDamageColumns.Add("DR_SEQUENCE");
            this.arlStandDamageColumns.Add("DR_STATUS");
            this.arlStandDamageColumns.Add("UNUSED");
            this.arlStandDamageColumns.Add("AGENT_CODE");
            this.arlStandDamageColumns.Add("CATEGORY_CODE");
            this.arlStandDamageColumns.Add("SEVERITY_RATING_CODE");
            this.arlStandDamageColumns.TrimToSize();
            this.strStandDamageColumnList=CreatePdrDbTableColumnList(arlStandDamageColumns);

            // Tree damage table: 19 columns. It repeats the stand damage codes and adds TAG_ID at
            // index 14 and TREE_PART_CODE at index 17.
            this.arlTreeDamageColumns.Clear();
            this.arlTreeDamageColumns.Add("DR_IDX");
            this.arlTreeDamageColumns.Add("DR_RNO");
            this.arlTreeDamageColumns.Add("DR_UID");
            this.arlTreeDamageColumns.Add("DR_SID");
            this.arlTreeDamageColumns.Add("DR_PID");
            this.arlTreeDamageColumns.Add("DR_TAG");
            this.arlTreeDamageColumns.Add("DR_PTYPE");
            this.arlTreeDamageColumns.Add("DR_STYPE");
            this.arlTreeDamageColumns.Add("DR_AFFINITY");
            this.arlTreeDamageColumns.Add("DR_PFLAG");
            this.arlTreeDamageColumns.Add("DR_SFLAG");
            this.arlTreeDamageColumns.Add("DR_SEQUENCE");
            this.arlTreeDamageColumns.Add("DR_STATUS");
            this.arlTreeDamageColumns.Add("UNUSED");
            this.arlTreeDamageColumns.Add("TAG_ID");
            this.arlTreeDamageColumns.Add("AGENT_CODE");
            this.arlTreeDamageColumns.Add("CATEGORY_CODE");
            this.arlTreeDamageColumns.Add("TREE_PART_CODE");
            this.arlTreeDamageColumns.Add("SEVERITY_RATING_CODE");
            this.arlTreeDamageColumns.TrimToSize();
            this.strTreeDamageColumnList=CreatePdrDbTableColumnList(arlTreeDamageColumns);

            // Tree measurement table:
            arlTreeMeasColumns.Clear();
            arlTreeMeasColumns.Add("DR_IDX");
            arlTreeMeasColumns.Add("DR_RNO");
            arlTreeMeasColumns.Add("DR_UID");
            arlTreeMeasColumns.Add("DR_SID");
            arlTreeMeasColumns.Add("DR_PID");
            arlTreeMeasColumns.Add("DR_TAG");
            arlTreeMeasColumns.Add("DR_PTYPE");
            arlTreeMeasColumns.Add("DR_STYPE");
            arlTreeMeasColumns.Add("DR_AFFINITY");
            arlTreeMeasColumns.Add("DR_PFLAG");
            arlTreeMeasColumns.Add("DR_SFLAG");
            arlTreeMeasColumns.Add("DR_SEQUENCE");
            arlTreeMeasColumns.Add("DR_STATUS");
            arlTreeMeasColumns.Add("UNUSED");
            // After the prefix and UNUSED, the tree columns begin at index 14 with AGE. AZIMUTH
            // and DISTANCE are placed last, at indexes 39 and 40, for 41 columns in total.
            arlTreeMeasColumns.Add("AGE");
            arlTreeMeasColumns.Add("CONE_SEROTINY");
            arlTreeMeasColumns.Add("CROWN_BASE_HEIGHT");
            arlTreeMeasColumns.Add("CROWN_CLASS");
            arlTreeMeasColumns.Add("CROWN_RATIO");
            arlTreeMeasColumns.Add("CROWN_WIDTH");
            arlTreeMeasColumns.Add("DAMAGE_PRESENT");
            arlTreeMeasColumns.Add("DIAMETER");
            arlTreeMeasColumns.Add("FIRST_TREATMENT_OPTION");
            arlTreeMeasColumns.Add("HEIGHT");
            arlTreeMeasColumns.Add("HEIGHT_GROWTH");
            arlTreeMeasColumns.Add("LOG_DECAY_CLASS");
            arlTreeMeasColumns.Add("NO_OF_STEMS");
            arlTreeMeasColumns.Add("RADIAL_GROWTH");
            arlTreeMeasColumns.Add("RADIAL_GROWTH_2");
            arlTreeMeasColumns.Add("REMARKS");
            arlTreeMeasColumns.Add("SITE_GROWTH");
            arlTreeMeasColumns.Add("SPECIES_SYMBOL");
            arlTreeMeasColumns.Add("STATUS");
            arlTreeMeasColumns.Add("TAG_ID");
            arlTreeMeasColumns.Add("TREE_COUNT");
            arlTreeMeasColumns.Add("TREE_CLASS");
            arlTreeMeasColumns.Add("TREE_STATUS");
            arlTreeMeasColumns.Add("TREE_USAGE");
            arlTreeMeasColumns.Add("USER_CODE");
            arlTreeMeasColumns.Add("AZIMUTH");
            arlTreeMeasColumns.Add("DISTANCE");
            arlTreeMeasColumns.TrimToSize();
            this.strTreeMeasColumnList = CreatePdrDbTableColumnList(arlTreeMeasColumns);

            // Reference points table: the shared prefix with no UNUSED slot, then thirteen point
            // columns, 26 in total. TAG_ID sits at index 15.
            arlReferencePointsColumns.Clear();
            arlReferencePointsColumns.Add("DR_IDX");
            arlReferencePointsColumns.Add("DR_RNO");
            arlReferencePointsColumns.Add("DR_UID");
            arlReferencePointsColumns.Add("DR_SID");
            arlReferencePointsColumns.Add("DR_PID");
            arlReferencePointsColumns.Add("DR_TAG");
            arlReferencePointsColumns.Add("DR_PTYPE");
            arlReferencePointsColumns.Add("DR_STYPE");
            arlReferencePointsColumns.Add("DR_AFFINITY");
            arlReferencePointsColumns.Add("DR_PFLAG");
            arlReferencePointsColumns.Add("DR_SFLAG");
            arlReferencePointsColumns.Add("DR_SEQUENCE");
            arlReferencePointsColumns.Add("DR_STATUS");
            arlReferencePointsColumns.Add("MONUMENT_TYPE");
            arlReferencePointsColumns.Add("WITNESS_TYPE");
            arlReferencePointsColumns.Add("TAG_ID");
            arlReferencePointsColumns.Add("SPECIES");
            arlReferencePointsColumns.Add("DBH_DRC");
            arlReferencePointsColumns.Add("DIAMETER");
            arlReferencePointsColumns.Add("AZIMUTH");
            arlReferencePointsColumns.Add("DISTANCE");
            arlReferencePointsColumns.Add("REMARKS");
            arlReferencePointsColumns.Add("TRAVEL_DESC");
            //NP&FP
            arlReferencePointsColumns.Add("PLOT_NAVIGATED_FROM");
            arlReferencePointsColumns.Add("AZIMUTH_FROM_NAVIGATED_PLOT");
            arlReferencePointsColumns.Add("DISTANCE_FROM_NAVIGATED_PLOT");
            arlReferencePointsColumns.TrimToSize();
            this.strReferencePointsColumnList = CreatePdrDbTableColumnList(arlReferencePointsColumns);
       
            // Version table: the one table without the DR_ prefix, only four columns. Its string
            // is built as "LOADER_VERSION,XSD_VERSION,DB_VERSION,COLLECTOR_VERSION".
            this.arlVersionColumns.Clear();
            this.arlVersionColumns.Add("LOADER_VERSION");
            this.arlVersionColumns.Add("XSD_VERSION");
            this.arlVersionColumns.Add("DB_VERSION");
            this.arlVersionColumns.Add("COLLECTOR_VERSION");
            this.arlVersionColumns.TrimToSize();
            this.strVersionColumnList = CreatePdrDbTableColumnList(arlVersionColumns);


            // Returns the untouched zero from the start of the method.
            return intErrorCode;
        }

        /// <summary>
        /// Fills each table's dictionary from exported field name to column name. Every block
        /// clears its dictionary first. StringDictionary.Add throws ArgumentException when a key is
        /// already present, and since keys ignore case, "Remarks" and "REMARKS" in one block would
        /// collide. Any new entry needs a key that is unique within its own table's block,
        /// regardless of case.
        /// </summary>
        private int InitializePdrDbTableXMaps()
        {
            // Never changed below, so the method returns zero when every Add succeeds; a duplicate
            // key throws instead of setting a code.
            int intErrorCode=0;
            // Without this Clear, a second initialization would throw on the very first Add,
            // because "DRIdx" would already be present.
            this.sdctCoverDataXMap.Clear();
            // Exported names for the shared prefix use a mixed-case form without underscores, such
            // as "DRIdx" for DR_IDX. The same thirteen keys open most blocks below, but the plot
            // design and version maps use other key spellings.
            this.sdctCoverDataXMap.Add("DRIdx","DR_IDX");
            this.sdctCoverDataXMap.Add("DRRno","DR_RNO");
            this.sdctCoverDataXMap.Add("DRUid","DR_UID");
            this.sdctCoverDataXMap.Add("DRSid","DR_SID");
            this.sdctCoverDataXMap.Add("DRPid","DR_PID");
            this.sdctCoverDataXMap.Add("DRTag","DR_TAG");
            this.sdctCoverDataXMap.Add("DRPType","DR_PTYPE");
            this.sdctCoverDataXMap.Add("DRSType","DR_STYPE");
            this.sdctCoverDataXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctCoverDataXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctCoverDataXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctCoverDataXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctCoverDataXMap.Add("DRStatus","DR_STATUS");
            // Looking up "CoverPcnt" returns "COVER_PERCENT"; so does "coverpcnt", because keys
            // are stored and compared in lower case.
            this.sdctCoverDataXMap.Add("Age","AGE");
            this.sdctCoverDataXMap.Add("CoverPcnt","COVER_PERCENT");
            this.sdctCoverDataXMap.Add("LiveDead","LIVE_DEAD");
            this.sdctCoverDataXMap.Add("Diameter","DIAMETER");
            this.sdctCoverDataXMap.Add("Height","HEIGHT");
            this.sdctCoverDataXMap.Add("Layer","LAYER");
            this.sdctCoverDataXMap.Add("Lifeform","LIFEFORM_CODE");
            this.sdctCoverDataXMap.Add("Maturity","SHRUB_AGE_CLASS");
            this.sdctCoverDataXMap.Add("Shrub","SHRUB_FORM_CLASS");
            this.sdctCoverDataXMap.Add("Species","SPECIES_SYMBOL");
            this.sdctCoverDataXMap.Add("Surface","SURFACE_COVER_CODE");
            this.sdctCoverDataXMap.Add("UserField","USER_CODE");
            this.sdctCoverDataXMap.Add("Remarks","REMARKS");

            // Downed woody measurement map. The key "unused" maps to the UNUSED column at index 13
            // of the matching list.
            this.sdctDnwdyMeasXMap.Clear();
            this.sdctDnwdyMeasXMap.Add("DRIdx","DR_IDX");
            this.sdctDnwdyMeasXMap.Add("DRRno","DR_RNO");
            this.sdctDnwdyMeasXMap.Add("DRUid","DR_UID");
            this.sdctDnwdyMeasXMap.Add("DRSid","DR_SID");
            this.sdctDnwdyMeasXMap.Add("DRPid","DR_PID");
            this.sdctDnwdyMeasXMap.Add("DRTag","DR_TAG");
            this.sdctDnwdyMeasXMap.Add("DRPType","DR_PTYPE");
            this.sdctDnwdyMeasXMap.Add("DRSType","DR_STYPE");
            this.sdctDnwdyMeasXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctDnwdyMeasXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctDnwdyMeasXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctDnwdyMeasXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctDnwdyMeasXMap.Add("DRStatus","DR_STATUS");
            this.sdctDnwdyMeasXMap.Add("unused","UNUSED");
            this.sdctDnwdyMeasXMap.Add("FirstDuff","FIRST_DUFF");
            this.sdctDnwdyMeasXMap.Add("SecondDuff","SECOND_DUFF");
            this.sdctDnwdyMeasXMap.Add("FuelDepth","FUEL_DEPTH");
            this.sdctDnwdyMeasXMap.Add("DecayClass","DECAY_CLASS");
            this.sdctDnwdyMeasXMap.Add("PieceCount","PIECE_COUNT");
            this.sdctDnwdyMeasXMap.Add("PieceDiameter","PIECE_DIAMETER");
            this.sdctDnwdyMeasXMap.Add("PieceLength","PIECE_LENGTH");
            this.sdctDnwdyMeasXMap.Add("DiameterSmallEnd","DIAMETER_SMALL_END");
            this.sdctDnwdyMeasXMap.Add("DiameterLargeEnd","DIAMETER_LARGE_END");
            this.sdctDnwdyMeasXMap.Add("Weight","WEIGHT");
            this.sdctDnwdyMeasXMap.Add("Volume","VOLUME");
            // Here the exported key is spelled exactly like the column name, so "LITTER_1" maps to
            // "LITTER_1".
            this.sdctDnwdyMeasXMap.Add("LITTER_1","LITTER_1");
            this.sdctDnwdyMeasXMap.Add("LITTER_2","LITTER_2");

            // FIRE
            this.sdctFireInformationXMap.Clear();
            this.sdctFireInformationXMap.Add("DRIdx","DR_IDX");
            this.sdctFireInformationXMap.Add("DRRno","DR_RNO");
            this.sdctFireInformationXMap.Add("DRUid","DR_UID");
            this.sdctFireInformationXMap.Add("DRSid","DR_SID");
            this.sdctFireInformationXMap.Add("DRPid","DR_PID");
            this.sdctFireInformationXMap.Add("DRTag","DR_TAG");
            this.sdctFireInformationXMap.Add("DRPType","DR_PTYPE");
            this.sdctFireInformationXMap.Add("DRSType","DR_STYPE");
            this.sdctFireInformationXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctFireInformationXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctFireInformationXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctFireInformationXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctFireInformationXMap.Add("DRStatus","DR_STATUS");
            // "Fire_ID" maps to FIRE_ID in this dictionary. Each table has its own dictionary, so
            // the same key can map to a different column elsewhere.
            this.sdctFireInformationXMap.Add("Fire_ID","FIRE_ID");
            this.sdctFireInformationXMap.Add("Fire_Name","FIRE_NAME");
            this.sdctFireInformationXMap.Add("Fire_Lat_Lon_Datum","FIRE_LAT_LON_DATUM");
            this.sdctFireInformationXMap.Add("Fire_Declination","FIRE_DECLINATION");
            this.sdctFireInformationXMap.Add("Image_Flag","IMAGE_FLAG");
            this.sdctFireInformationXMap.Add("Fire_Info_Remarks","FIRE_INFO_REMARKS");

            // Fire observation map: the thirteen prefix keys and 54 observation keys, one key for
            // each observation column.
            this.sdctFireObservationXMap.Clear();
            this.sdctFireObservationXMap.Add("DRIdx","DR_IDX");
            this.sdctFireObservationXMap.Add("DRRno","DR_RNO");
            this.sdctFireObservationXMap.Add("DRUid","DR_UID");
            this.sdctFireObservationXMap.Add("DRSid","DR_SID");
            this.sdctFireObservationXMap.Add("DRPid","DR_PID");
            this.sdctFireObservationXMap.Add("DRTag","DR_TAG");
            this.sdctFireObservationXMap.Add("DRPType","DR_PTYPE");
            this.sdctFireObservationXMap.Add("DRSType","DR_STYPE");
            this.sdctFireObservationXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctFireObservationXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctFireObservationXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctFireObservationXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctFireObservationXMap.Add("DRStatus","DR_STATUS");
            this.sdctFireObservationXMap.Add("Fire_ID","FIRE_ID");
            this.sdctFireObservationXMap.Add("Fire_Date","FIRE_DATE");
            this.sdctFireObservationXMap.Add("Fire_Time","FIRE_TIME");
            this.sdctFireObservationXMap.Add("Fire_Location","FIRE_LOCATION");
            this.sdctFireObservationXMap.Add("Observation_Location_Remarks","OBSERVATION_LOCATION_REMARKS");
            this.sdctFireObservationXMap.Add("Fire_Aspect","FIRE_ASPECT");
            this.sdctFireObservationXMap.Add("Fire_Slope","FIRE_SLOPE");
            this.sdctFireObservationXMap.Add("Fire_Elevation","FIRE_ELEVATION");
            // Each coordinate part has its own key, so a record supplies degrees, minutes and
            // seconds as three separate fields, matching the three columns each.
            this.sdctFireObservationXMap.Add("Fire_Latitude_Deg","FIRE_LATITUDE_DEG");
            this.sdctFireObservationXMap.Add("Fire_Latitude_Min","FIRE_LATITUDE_MIN");
            this.sdctFireObservationXMap.Add("Fire_Latitude_Sec","FIRE_LATITUDE_SEC");
            this.sdctFireObservationXMap.Add("Fire_Longitude_Deg","FIRE_LONGITUDE_DEG");
            this.sdctFireObservationXMap.Add("Fire_Longitude_Min","FIRE_LONGITUDE_MIN");
            this.sdctFireObservationXMap.Add("Fire_Longitude_Sec","FIRE_LONGITUDE_SEC");
            this.sdctFireObservationXMap.Add("Fire_Activity","FIRE_ACTIVITY");
            this.sdctFireObservationXMap.Add("Spread_Type","SPREAD_TYPE");
            this.sdctFireObservationXMap.Add("Flame_Length","FLAME_LENGTH");
            this.sdctFireObservationXMap.Add("Flame_Height","FLAME_HEIGHT");
            this.sdctFireObservationXMap.Add("Flame_Depth","FLAME_DEPTH");
            this.sdctFireObservationXMap.Add("Spread_Rate","SPREAD_RATE");
            this.sdctFireObservationXMap.Add("Spread_Azimuth","SPREAD_AZIMUTH");
            this.sdctFireObservationXMap.Add("Spotting","SPOTTING");
            this.sdctFireObservationXMap.Add("Spotting_Distance_Min","SPOTTING_DISTANCE_MIN");
            this.sdctFireObservationXMap.Add("Spotting_Distance_Max","SPOTTING_DISTANCE_MAX");
            this.sdctFireObservationXMap.Add("Plume_Behavior","PLUME_BEHAVIOR");
            this.sdctFireObservationXMap.Add("Plume_Direction_Azimuth","PLUME_DIRECTION_AZIMUTH");
            this.sdctFireObservationXMap.Add("Plume_Height","PLUME_HEIGHT");
            this.sdctFireObservationXMap.Add("Wind_Direction","WIND_DIRECTION");
            this.sdctFireObservationXMap.Add("Wind_Speed","WIND_SPEED");
            this.sdctFireObservationXMap.Add("Wind_Gust_Speed","WIND_GUST_SPEED");
            this.sdctFireObservationXMap.Add("Temperature_Dry_Bulm","TEMPERATURE_DRY_BULB");
            this.sdctFireObservationXMap.Add("Temperature_Wet_Bulb","TEMPERATURE_WET_BULB");
            this.sdctFireObservationXMap.Add("Temperature_Dew_Point","TEMPERATURE_DEW_POINT");
            this.sdctFireObservationXMap.Add("Relative_Humidity","RELATIVE_HUMIDITY");
            this.sdctFireObservationXMap.Add("Percent_Cloudiness","PERCENT_CLOUDINESS");
            this.sdctFireObservationXMap.Add("Haines_Index","HAINES_INDEX");
            this.sdctFireObservationXMap.Add("Days_Since_Rain","DAYS_SINCE_RAIN");
            this.sdctFireObservationXMap.Add("Primary_Fire_Carrier","PRIMARY_FIRE_CARRIER");
            // Keys differing only by a numeric suffix, such as "Fuel_Moisture_1",
            // "Fuel_Moisture_10" and "Fuel_Moisture_100", are distinct strings and do not collide.
            this.sdctFireObservationXMap.Add("Fuel_Moisture_1","FUEL_MOISTURE_1");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_10","FUEL_MOISTURE_10");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_100","FUEL_MOISTURE_100");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_1000_Rotten","FUEL_MOISTURE_1000_ROTTEN");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_1000_Sound","FUEL_MOISTURE_1000_SOUND");
            this.sdctFireObservationXMap.Add("Fuel_Model","FUEL_MODEL");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_Soil","FUEL_MOISTURE_SOIL");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_Litter","FUEL_MOISTURE_LITTER");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_Duff","FUEL_MOISTURE_DUFF");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_Moss","FUEL_MOISTURE_MOSS");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_Herb_Mixed","FUEL_MOISTURE_HERB_MIXED");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_Crown_Mixed","FUEL_MOISTURE_CROWN_MIXED");
            this.sdctFireObservationXMap.Add("Fuel_Moisture_Shrub_Mixed","FUEL_MOISTURE_SHRUB_MIXED");
            this.sdctFireObservationXMap.Add("Probability_Of_Ignition","PROBABILITY_OF_IGNITION");
            this.sdctFireObservationXMap.Add("Dead_Fuel_Shading","DEAD_FUEL_SHADING");
            this.sdctFireObservationXMap.Add("Fuel_Continuity_Remarks","FUEL_CONTINUITY_REMARKS");

            
            // Plot history map: the prefix keys, two keys that both resolve to UNUSED, and two
            // history keys.
            this.sdctPlotHistoryXMap.Clear();
            this.sdctPlotHistoryXMap.Add("DRIdx","DR_IDX");
            this.sdctPlotHistoryXMap.Add("DRRno","DR_RNO");
            this.sdctPlotHistoryXMap.Add("DRUid","DR_UID");
            this.sdctPlotHistoryXMap.Add("DRSid","DR_SID");
            this.sdctPlotHistoryXMap.Add("DRPid","DR_PID");
            this.sdctPlotHistoryXMap.Add("DRTag","DR_TAG");
            this.sdctPlotHistoryXMap.Add("DRPType","DR_PTYPE");
            this.sdctPlotHistoryXMap.Add("DRSType","DR_STYPE");
            this.sdctPlotHistoryXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctPlotHistoryXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctPlotHistoryXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctPlotHistoryXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctPlotHistoryXMap.Add("DRStatus","DR_STATUS");
            // StringDictionary allows duplicate values, so "SettingId" and "RecordNumber" both map
            // to UNUSED. A lookup of either key returns "UNUSED".
            this.sdctPlotHistoryXMap.Add("SettingId","UNUSED");
            this.sdctPlotHistoryXMap.Add("RecordNumber","UNUSED");
            // The history keys map to the last two columns, HISTORY_CODE at index 14 and
            // HISTORY_DATE at index 15.
            this.sdctPlotHistoryXMap.Add("HistoryCode","HISTORY_CODE");
            this.sdctPlotHistoryXMap.Add("HistoryDate","HISTORY_DATE");

			// Plot design map: every key matches its column name exactly. This matches the
			// thirteen-column list for the table, which holds only the shared prefix.
			this.sdctPlotDesignXMap.Clear();
			this.sdctPlotDesignXMap.Add("DR_IDX","DR_IDX");
			this.sdctPlotDesignXMap.Add("DR_RNO","DR_RNO");
			this.sdctPlotDesignXMap.Add("DR_UID","DR_UID");
			this.sdctPlotDesignXMap.Add("DR_SID","DR_SID");
			this.sdctPlotDesignXMap.Add("DR_PID","DR_PID");
			this.sdctPlotDesignXMap.Add("DR_TAG","DR_TAG");
			this.sdctPlotDesignXMap.Add("DR_PTYPE","DR_PTYPE");
			this.sdctPlotDesignXMap.Add("DR_STYPE","DR_STYPE");
			this.sdctPlotDesignXMap.Add("DR_AFFINITY","DR_AFFINITY");
			this.sdctPlotDesignXMap.Add("DR_PFLAG","DR_PFLAG");
			this.sdctPlotDesignXMap.Add("DR_SFLAG","DR_SFLAG");
			this.sdctPlotDesignXMap.Add("DR_SEQUENCE","DR_SEQUENCE");
			this.sdctPlotDesignXMap.Add("DR_STATUS","DR_STATUS");


            // Setting design map: prefix keys, "unused", then the design keys.
            this.sdctSettingDesignXMap.Clear();
            this.sdctSettingDesignXMap.Add("DRIdx","DR_IDX");
            this.sdctSettingDesignXMap.Add("DRRno","DR_RNO");
            this.sdctSettingDesignXMap.Add("DRUid","DR_UID");
            this.sdctSettingDesignXMap.Add("DRSid","DR_SID");
            this.sdctSettingDesignXMap.Add("DRPid","DR_PID");
            this.sdctSettingDesignXMap.Add("DRTag","DR_TAG");
            this.sdctSettingDesignXMap.Add("DRPType","DR_PTYPE");
            this.sdctSettingDesignXMap.Add("DRSType","DR_STYPE");
            this.sdctSettingDesignXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctSettingDesignXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctSettingDesignXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctSettingDesignXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctSettingDesignXMap.Add("DRStatus","DR_STATUS");
            this.sdctSettingDesignXMap.Add("unused","UNUSED");
            // Entries are added in a different order from the column list, with EXPANSION_FACTOR
            // before SAMPLE_METHOD. This has no effect, because a StringDictionary has no
            // meaningful enumeration order. Only the ArrayLists and their strings fix the column
            // order.
            this.sdctSettingDesignXMap.Add("ExpansionFactor","EXPANSION_FACTOR");
            this.sdctSettingDesignXMap.Add("SampleMethod","SAMPLE_METHOD");
            this.sdctSettingDesignXMap.Add("StartingAzimuth","STARTING_AZIMUTH");
            this.sdctSettingDesignXMap.Add("CriteriaCondition","CRITERIA_CONDITION");
            this.sdctSettingDesignXMap.Add("SubpopFilter","SUBPOP_FILTER");
            this.sdctSettingDesignXMap.Add("SubpopVariable","SUBPOP_VARIABLE");
            this.sdctSettingDesignXMap.Add("SubpopMinValue","SUBPOP_MIN_VALUE");
            this.sdctSettingDesignXMap.Add("SubpopMaxValue","SUBPOP_MAX_VALUE");
            this.sdctSettingDesignXMap.Add("SelcritNumber","SELCRIT_NUMBER");
            this.sdctSettingDesignXMap.Add("Remarks","REMARKS");

            // Setting data map: prefix keys, "unused", and the setting keys in roughly
            // alphabetical key order. As with every map, that order does not affect lookups.
            this.sdctSettingDataXMap.Clear();
            this.sdctSettingDataXMap.Add("DRIdx","DR_IDX");
            this.sdctSettingDataXMap.Add("DRRno","DR_RNO");
            this.sdctSettingDataXMap.Add("DRUid","DR_UID");
            this.sdctSettingDataXMap.Add("DRSid","DR_SID");
            this.sdctSettingDataXMap.Add("DRPid","DR_PID");
            this.sdctSettingDataXMap.Add("DRTag","DR_TAG");
            this.sdctSettingDataXMap.Add("DRPType","DR_PTYPE");
            this.sdctSettingDataXMap.Add("DRSType","DR_STYPE");
            this.sdctSettingDataXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctSettingDataXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctSettingDataXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctSettingDataXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctSettingDataXMap.Add("DRStatus","DR_STATUS");
            this.sdctSettingDataXMap.Add("unused","UNUSED");
            this.sdctSettingDataXMap.Add("Acres","ACRES");
            // Several keys reverse the word order of their column, so "AdminForest" maps to
            // FOREST_ADMIN, and "ProcForest" below maps to FOREST_PROC.
            this.sdctSettingDataXMap.Add("AdminForest","FOREST_ADMIN");
            this.sdctSettingDataXMap.Add("AdminRegion","REGION_ADMIN");
            this.sdctSettingDataXMap.Add("Aspect","ASPECT");
            this.sdctSettingDataXMap.Add("CapGrowingArea","CAP_GROWING_AREA_PCT");
            this.sdctSettingDataXMap.Add("County","COUNTY");
            this.sdctSettingDataXMap.Add("Declination","DECLINATION");
            this.sdctSettingDataXMap.Add("DistanceToSeedWall","DISTANCE_TO_SEED_WALL");
            this.sdctSettingDataXMap.Add("District","DISTRICT_NO");
            this.sdctSettingDataXMap.Add("Elevation","ELEVATION");
            this.sdctSettingDataXMap.Add("ExamCode","EXAM_CODE");
            this.sdctSettingDataXMap.Add("Examiner","EXAMINER");
            this.sdctSettingDataXMap.Add("ExamPurpose","PURPOSE_CODE");
            this.sdctSettingDataXMap.Add("ExistingVegCode","EV_CODE");
            this.sdctSettingDataXMap.Add("ExistingVegRefCode","EV_REF_CODE");
            // Here "Fire_ID" maps to FIRE_REF_ID, while in both fire maps it maps to FIRE_ID. The
            // table being loaded decides which dictionary is consulted.
            this.sdctSettingDataXMap.Add("Fire_ID","FIRE_REF_ID");
            this.sdctSettingDataXMap.Add("FuelModel","FUEL_MODEL");
            this.sdctSettingDataXMap.Add("FuelPhotoReference","FUEL_PHOTO_REFERENCE");
            this.sdctSettingDataXMap.Add("HeigthGrowthInterval","HEIGTH_GROWTH_INTERVAL");
            // Keys written in column form, such as "I_M_FLAG" and "MEASUREMENT_NO", map to
            // themselves.
            this.sdctSettingDataXMap.Add("I_M_FLAG","I_M_FLAG");
            this.sdctSettingDataXMap.Add("LatLonDatum","LAT_LON_DATUM");
            this.sdctSettingDataXMap.Add("LatitudeDeg","LATITUDE_DEG");
            this.sdctSettingDataXMap.Add("LatitudeMin","LATITUDE_MIN");
            this.sdctSettingDataXMap.Add("LatitudeSec","LATITUDE_SEC");
            this.sdctSettingDataXMap.Add("Location","LOCATION");
            this.sdctSettingDataXMap.Add("LongitudeDeg","LONGITUDE_DEG");
            this.sdctSettingDataXMap.Add("LongitudeMin","LONGITUDE_MIN");
            this.sdctSettingDataXMap.Add("LongitudeSec","LONGITUDE_SEC");
            this.sdctSettingDataXMap.Add("MEASUREMENT_NO","MEASUREMENT_NO");
            this.sdctSettingDataXMap.Add("MeasurementDate","MEASUREMENT_DATE");
            this.sdctSettingDataXMap.Add("Owner","OWNER");
            // The exported name and the column name share no words here: "PhotoID" maps to
            // AIRPH_CN, and "ResidueDescCode" below maps to FUEL_PHOTO_FK.
            this.sdctSettingDataXMap.Add("PhotoID","AIRPH_CN");
            this.sdctSettingDataXMap.Add("PlotNumber","PLOT_NUMBER");
            this.sdctSettingDataXMap.Add("PotentialVegCode","PV_CODE");
            this.sdctSettingDataXMap.Add("PotentialVegRefCode","PV_REF_CODE");
            this.sdctSettingDataXMap.Add("PrecisionProtocol","PRECISION_PROTOCOL");
            this.sdctSettingDataXMap.Add("ProcForest","FOREST_PROC");
            this.sdctSettingDataXMap.Add("ProcRegion","REGION_PROC");
            this.sdctSettingDataXMap.Add("ProjectName","PROJECT_NAME");
            this.sdctSettingDataXMap.Add("ResidueDescCode","FUEL_PHOTO_FK");
            this.sdctSettingDataXMap.Add("RadialGrowthInterval1","RADIAL_GROWTH_INTERVAL");
            this.sdctSettingDataXMap.Add("RadialGrowthInterval2","RADIAL_GROWTH_INTERVAL_2");
            this.sdctSettingDataXMap.Add("SettingId","SETTING_ID");
            this.sdctSettingDataXMap.Add("Slope","SLOPE");
            this.sdctSettingDataXMap.Add("SlopeHorzShape","SLOPE_SHAPE_HORIZ");
            this.sdctSettingDataXMap.Add("SlopePosition","SLOPE_POSITION");
            this.sdctSettingDataXMap.Add("SlopeVertShape","SLOPE_SHAPE_VERT");
            this.sdctSettingDataXMap.Add("StandId","STAND_ID");
            this.sdctSettingDataXMap.Add("State","STATE");
            this.sdctSettingDataXMap.Add("Stratum","STRATUM");
            // These three keys carry a "str" prefix. They are matched exactly as written, ignoring
            // case, so an exported field must use the same spelling to resolve.
            this.sdctSettingDataXMap.Add("strCollecterVersion","COLLECTOR_VERSION");
            this.sdctSettingDataXMap.Add("strLoaderVersion","LOADER_VERSION");
            this.sdctSettingDataXMap.Add("strStandOrPlot","STAND_OR_PLOT");
            this.sdctSettingDataXMap.Add("Structure","STRUCTURE");
            this.sdctSettingDataXMap.Add("UserCode","USER_CODE");
            // Setting and plot remarks fill the REMARKS of their SETTING_DATA or PLOT_DATA row.
            this.sdctSettingDataXMap.Add("Remarks","REMARKS");

            // Stand damage map: prefix keys plus three damage keys, with no "unused" entry.
            this.sdctStandDamageXMap.Clear();
            this.sdctStandDamageXMap.Add("DRIdx","DR_IDX");
            this.sdctStandDamageXMap.Add("DRRno","DR_RNO");
            this.sdctStandDamageXMap.Add("DRUid","DR_UID");
            this.sdctStandDamageXMap.Add("DRSid","DR_SID");
            this.sdctStandDamageXMap.Add("DRPid","DR_PID");
            this.sdctStandDamageXMap.Add("DRTag","DR_TAG");
            this.sdctStandDamageXMap.Add("DRPType","DR_PTYPE");
            this.sdctStandDamageXMap.Add("DRSType","DR_STYPE");
            this.sdctStandDamageXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctStandDamageXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctStandDamageXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctStandDamageXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctStandDamageXMap.Add("DRStatus","DR_STATUS");
            this.sdctStandDamageXMap.Add("DamageAgent","AGENT_CODE");
            this.sdctStandDamageXMap.Add("DamageCategory","CATEGORY_CODE");
            this.sdctStandDamageXMap.Add("DamageSeverity","SEVERITY_RATING_CODE");
            // Tree damage map starts here. It reuses the stand damage keys, adds "DamagePart" and
            // "TagId", and lives in its own dictionary, so the repeated keys do not collide.
            this.sdctTreeDamageXMap.Clear();
            this.sdctTreeDamageXMap.Add("DRIdx","DR_IDX");
            this.sdctTreeDamageXMap.Add("DRRno","DR_RNO");
            this.sdctTreeDamageXMap.Add("DRUid","DR_UID");
            this.sdctTreeDamageXMap.Add("DRSid","DR_SID");
            this.sdctTreeDamageXMap.Add("DRPid","DR_PID");
            this.sdctTreeDamageXMap.Add("DRTag","DR_TAG");
            this.sdctTreeDamageXMap.Add("DRPType","DR_PTYPE");
            this.sdctTreeDamageXMap.Add("DRSType","DR_STYPE");
            this.sdctTreeDamageXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctTreeDamageXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctTreeDamageXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctTreeDamageXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctTreeDamageXMap.Add("DRStatus","DR_STATUS");
            this.sdctTreeDamageXMap.Add("DamageAgent","AGENT_CODE");
            this.sdctTreeDamageXMap.Add("DamageCategory","CATEGORY_CODE");
            this.sdctTreeDamageXMap.Add("DamagePart","TREE_PART_CODE");
            this.sdctTreeDamageXMap.Add("DamageSeverity","SEVERITY_RATING_CODE");
            this.sdctTreeDamageXMap.Add("TagId","TAG_ID");

            // Tree measurement map: prefix keys, then the tree keys. Three keys, "unused",
            // "PlotNumber" and "SettingId", all resolve to UNUSED.
            this.sdctTreeMeasXMap.Clear();
            this.sdctTreeMeasXMap.Add("DRIdx","DR_IDX");
            this.sdctTreeMeasXMap.Add("DRRno","DR_RNO");
            this.sdctTreeMeasXMap.Add("DRUid","DR_UID");
            this.sdctTreeMeasXMap.Add("DRSid","DR_SID");
            this.sdctTreeMeasXMap.Add("DRPid","DR_PID");
            this.sdctTreeMeasXMap.Add("DRTag","DR_TAG");
            this.sdctTreeMeasXMap.Add("DRPType","DR_PTYPE");
            this.sdctTreeMeasXMap.Add("DRSType","DR_STYPE");
            this.sdctTreeMeasXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctTreeMeasXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctTreeMeasXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctTreeMeasXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctTreeMeasXMap.Add("DRStatus","DR_STATUS");
            this.sdctTreeMeasXMap.Add("unused","UNUSED");
            this.sdctTreeMeasXMap.Add("Age","AGE");
            this.sdctTreeMeasXMap.Add("Azimuth","AZIMUTH");
            this.sdctTreeMeasXMap.Add("ConeSerotiny","CONE_SEROTINY");
            this.sdctTreeMeasXMap.Add("CrownBaseHeight","CROWN_BASE_HEIGHT");
            this.sdctTreeMeasXMap.Add("CrownClass","CROWN_CLASS");
            this.sdctTreeMeasXMap.Add("CrownRatio","CROWN_RATIO");
            this.sdctTreeMeasXMap.Add("CrownWidth","CROWN_WIDTH");
            this.sdctTreeMeasXMap.Add("DamagePresent","DAMAGE_PRESENT");
            this.sdctTreeMeasXMap.Add("Diameter","DIAMETER");
            this.sdctTreeMeasXMap.Add("Distance","DISTANCE");
            this.sdctTreeMeasXMap.Add("Height","HEIGHT");
            this.sdctTreeMeasXMap.Add("HeightGrowth","HEIGHT_GROWTH");
            // "LogSnagDecay" feeds LOG_DECAY_CLASS, and "WildlifeUse" further down feeds
            // TREE_USAGE. Both are examples where a column name cannot be derived from its key.
            this.sdctTreeMeasXMap.Add("LogSnagDecay","LOG_DECAY_CLASS");
            this.sdctTreeMeasXMap.Add("NumberOfStems","NO_OF_STEMS");
            this.sdctTreeMeasXMap.Add("PlotNumber","UNUSED");
            this.sdctTreeMeasXMap.Add("RadialGrowth1","RADIAL_GROWTH");
            this.sdctTreeMeasXMap.Add("RadialGrowth2","RADIAL_GROWTH_2");
            this.sdctTreeMeasXMap.Add("Remarks","REMARKS");
            this.sdctTreeMeasXMap.Add("SettingId","UNUSED");
            this.sdctTreeMeasXMap.Add("SiteGrowth","SITE_GROWTH");
            this.sdctTreeMeasXMap.Add("SpeciesCode","SPECIES_SYMBOL");
            this.sdctTreeMeasXMap.Add("TreeStatus","TREE_STATUS");
            this.sdctTreeMeasXMap.Add("TagId","TAG_ID");
            this.sdctTreeMeasXMap.Add("TreeClass","TREE_CLASS");
            this.sdctTreeMeasXMap.Add("TreeCount","TREE_COUNT");
            this.sdctTreeMeasXMap.Add("TreatmentOption","FIRST_TREATMENT_OPTION");
            this.sdctTreeMeasXMap.Add("UserCode","USER_CODE");
            this.sdctTreeMeasXMap.Add("WildlifeUse","TREE_USAGE");
            
            // Reference points map: prefix keys and the point keys. "TagID" here differs in case
            // from "TagId" in the tree maps, which makes no difference to lookups.
            this.sdctReferencePointsXMap.Clear();
            this.sdctReferencePointsXMap.Add("DRIdx","DR_IDX");
            this.sdctReferencePointsXMap.Add("DRRno","DR_RNO");
            this.sdctReferencePointsXMap.Add("DRUid","DR_UID");
            this.sdctReferencePointsXMap.Add("DRSid","DR_SID");
            this.sdctReferencePointsXMap.Add("DRPid","DR_PID");
            this.sdctReferencePointsXMap.Add("DRTag","DR_TAG");
            this.sdctReferencePointsXMap.Add("DRPType","DR_PTYPE");
            this.sdctReferencePointsXMap.Add("DRSType","DR_STYPE");
            this.sdctReferencePointsXMap.Add("DRAffinity","DR_AFFINITY");
            this.sdctReferencePointsXMap.Add("DRPFlag","DR_PFLAG");
            this.sdctReferencePointsXMap.Add("DRSFlag","DR_SFLAG");
            this.sdctReferencePointsXMap.Add("DRSequence","DR_SEQUENCE");
            this.sdctReferencePointsXMap.Add("DRStatus","DR_STATUS");
            this.sdctReferencePointsXMap.Add("Monument_Type","MONUMENT_TYPE");
            this.sdctReferencePointsXMap.Add("WitnessType","WITNESS_TYPE");
            this.sdctReferencePointsXMap.Add("TagID","TAG_ID");
            this.sdctReferencePointsXMap.Add("Species","SPECIES");
            this.sdctReferencePointsXMap.Add("DBH_DRC","DBH_DRC");
            this.sdctReferencePointsXMap.Add("Diameter","DIAMETER");
            this.sdctReferencePointsXMap.Add("Azimuth","AZIMUTH");
            this.sdctReferencePointsXMap.Add("Distance","DISTANCE");
            this.sdctReferencePointsXMap.Add("Remarks","REMARKS");
            this.sdctReferencePointsXMap.Add("TravelDescription","TRAVEL_DESC");
            //NP&FP
            this.sdctReferencePointsXMap.Add("Plot_Navigated_From","PLOT_NAVIGATED_FROM");
            this.sdctReferencePointsXMap.Add("Azimuth_NP","AZIMUTH_FROM_NAVIGATED_PLOT");
            this.sdctReferencePointsXMap.Add("Distance_NP","DISTANCE_FROM_NAVIGATED_PLOT");

            // Version map: each of the four keys equals its column name, so a lookup returns its
            // own key.
            this.sdctVersionXMap.Clear();
            this.sdctVersionXMap.Add("LOADER_VERSION","LOADER_VERSION");
            this.sdctVersionXMap.Add("XSD_VERSION","XSD_VERSION");
            this.sdctVersionXMap.Add("DB_VERSION","DB_VERSION");
            this.sdctVersionXMap.Add("COLLECTOR_VERSION","COLLECTOR_VERSION");
            // Returns the zero set at the start; an ArgumentException from any duplicate Add would
            // have left the method before this point.
            return intErrorCode;
        }

        /// <summary>
        /// Joins a list's elements with commas, in list order, calling ToString on each element.
        /// For example, ["LOADER_VERSION","XSD_VERSION","DB_VERSION","COLLECTOR_VERSION"] yields
        /// "LOADER_VERSION,XSD_VERSION,DB_VERSION,COLLECTOR_VERSION". The method is static and
        /// reads nothing but its argument.
        /// </summary>
        private static string CreatePdrDbTableColumnList(System.Collections.ArrayList arrayList)
        {
            int intIndex=0;
            int intCount=0;
            System.Text.StringBuilder stbColumnList=null;

            intIndex=0;
            intCount=0;
            // A StringBuilder avoids creating a new string on every append. For the 72-entry
            // setting data list, that saves 143 intermediate strings.
            stbColumnList= new System.Text.StringBuilder();
            // The first element is written with no leading comma, so the list must contain at
            // least one element. An empty list makes arrayList[0] throw
            // ArgumentOutOfRangeException, and a null element throws NullReferenceException from
            // ToString.
            stbColumnList.Append(arrayList[0].ToString());
            intCount=arrayList.Count;

            // Starting at index 1 puts exactly one comma before each later element. For a list of
            // n names the result holds n−1 commas; for a one-element list the loop does not run
            // and the result is just that name.
            for(intIndex=1;intIndex<intCount;intIndex++)
            {
                // Only a comma is inserted, with no space, so "A" and "B" become "A,B".
                stbColumnList.Append(",");
                stbColumnList.Append(arrayList[intIndex].ToString());
            }
            // Returns a new string; the list itself is not modified.
            return stbColumnList.ToString();
        }
		
		/// <summary>
		/// Standard dispose pattern core. When disposing is true, the call came from Dispose() and
		/// managed cleanup runs; when false, nothing happens.
		/// </summary>
		protected virtual void Dispose(bool disposing)
        {
            // Managed cleanup is limited to explicit disposal. No finalizer is declared in this
            // class, so the false branch is reached only if a derived class calls it.
            if(disposing)
            {
                // Calls the empty DisposeManaged, so disposal has no visible effect on the
                // object's fields.
                this.DisposeManaged();
            }
        }

        /// <summary>
        /// Public IDisposable entry point. It can be called more than once without error, because
        /// the cleanup path does nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since cleanup has already
            // been done through Dispose.
            GC.SuppressFinalize(this);
        }
    }

}
