/*
 * Holds the fixed column layout of each survey table and the matching rename map from export
 * header names to column names, and keeps both in public fields that other code reads. The
 * constructor only creates empty collections. InitializeJalvelinDbMetadata must run before the fields
 * are read: it fills every column list, builds a comma-joined string from each one, and then fills
 * every map. Each table is handled by the same trio of fields: an ArrayList of columns, a string
 * joined from that list, and a StringDictionary of header-to-column entries.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;

namespace RalteNex
{
	/// <summary>
	/// One instance carries the layout of all fifteen tables, so a caller builds one, calls
	/// InitializeJalvelinDbMetadata once and then reads the public fields. Calling it again is allowed,
	/// because every list and map is cleared before it is refilled.
	/// </summary>
	public class JalvelinDbMetadata : IDisposable
	{
		#region Properties

		/// <summary>
		/// Each list holds one table's column names as strings, in the order of the Add calls. That
		/// order carries through to the matching comma-separated string, so moving an Add line also
		/// changes the column order in that string. After the constructor the lists exist but are
		/// empty until InitializeJalvelinDbTableColumns fills them.
		/// </summary>
		public ArrayList 
			arlJalvelinCoverMeasurementColumns, arlJalvelinDataCodeSetMeasColumns, 
			arlJalvelinDataCodeTreeMeasColumns,arlJalvelinDnwdyMeasurementColumns, 
			arlJalvelinPlotCountColumns, arlJalvelinSampleDesignColumns, 
			arlJalvelinSelectionCriteriaColumns, arlJalvelinSettingDisturbanceColumns,
			arlJalvelinSettingHistoryColumns, arlJalvelinSettingMeasurementColumns, 
			arlJalvelinTreeDisturbanceColumns, arlJalvelinTreeMeasurementColumns, 
			arlJalvelinReferencePointsColumns, arlJalvelinFireInfoColumns, 
			arlJalvelinFireDetailsColumns;

		/// <summary>
		/// Each string is the matching ArrayList joined with commas and no spaces, for example
		/// "SETMEAS_CN,DCDESC_CN,DATA,VPDUNIT_ID" for the set-measurement data code table. The
		/// strings stay null until InitializeJalvelinDbTableColumns runs. Each is built once from its
		/// list, so later edits to a list do not change the string until initialization runs again.
		/// </summary>
		public String 
			strJalvelinCoverMeasurementColumnList, strJalvelinDataCodeSetMeasColumnList, 
			strJalvelinDataCodeTreeMeasColumnList,strJalvelinDnwdyMeasurementColumnList, 
			strJalvelinPlotCountColumnList, strJalvelinSampleDesignColumnList, 
			strJalvelinSelectionCriteriaColumnList, strJalvelinSettingDisturbanceColumnList,
			strJalvelinSettingHistoryColumnList, strJalvelinSettingMeasurementColumnList,
			strJalvelinTreeDisturbanceColumnList, strJalvelinTreeMeasurementColumnList, 
			strJalvelinReferencePointsColumnList, strJalvelinFireInfoColumnList, 
			strJalvelinFireDetailsColumnList;

		/// <summary>
		/// In each map the key is a header name from the export and the value is the column it
		/// loads into. StringDictionary stores its keys in lower case, so lookups ignore case and
		/// the Keys collection returns lower-case names, while values keep their case. Every value
		/// below also appears in the matching column list, which is the rule to keep when adding
		/// entries.
		/// </summary>
		public StringDictionary
			sdctJalvelinCoverMeasurementXMap, sdctJalvelinDataCodeSetMeasXMap, 
			sdctJalvelinDataCodeTreeMeasXMap,sdctJalvelinDnwdyMeasurementXMap, 
			sdctJalvelinPlotCountXMap, sdctJalvelinSampleDesignXMap, 
			sdctJalvelinSelectionCriteriaXMap, sdctJalvelinSettingDisturbanceXMap,
			sdctJalvelinSettingHistoryXMap, sdctJalvelinSettingMeasurementXMap, 
			sdctJalvelinTreeDisturbanceXMap, sdctJalvelinTreeMeasurementXMap, 
			sdctJalvelinReferencePointsXMap, sdctJalvelinFireInfoXMap, 
			sdctJalvelinFireDetailsXMap;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// The constructor only allocates the collections, so nothing can be looked up until
		/// InitializeJalvelinDbMetadata has run; before that the lists and maps are empty and the comma
		/// strings are null.
		/// </summary>
		public JalvelinDbMetadata()
		{
			// One list per table. They are created here, and InitializeJalvelinDbTableColumns only clears
			// and refills them, so each reference stays the same for the life of the object.
			arlJalvelinCoverMeasurementColumns = new ArrayList();
			arlJalvelinDataCodeSetMeasColumns = new ArrayList();
			arlJalvelinDataCodeTreeMeasColumns = new ArrayList();
			arlJalvelinDnwdyMeasurementColumns  = new ArrayList();
			arlJalvelinPlotCountColumns = new ArrayList();
			arlJalvelinSampleDesignColumns = new ArrayList();
			arlJalvelinSelectionCriteriaColumns = new ArrayList();
			arlJalvelinSettingDisturbanceColumns = new ArrayList();
			arlJalvelinSettingHistoryColumns = new ArrayList();
			arlJalvelinSettingMeasurementColumns = new ArrayList();
			arlJalvelinTreeDisturbanceColumns = new ArrayList();
			arlJalvelinTreeMeasurementColumns = new ArrayList();
			arlJalvelinReferencePointsColumns = new ArrayList();
			arlJalvelinFireInfoColumns = new ArrayList();
			arlJalvelinFireDetailsColumns = new ArrayList();

			// One map per table. They are created here and refilled in place by
			// InitializeJalvelinDbTableXMaps, so any reference a caller holds to a map stays valid
			// after a second initialization.
			sdctJalvelinCoverMeasurementXMap = new StringDictionary();
			sdctJalvelinDataCodeSetMeasXMap = new StringDictionary();
			sdctJalvelinDataCodeTreeMeasXMap = new StringDictionary();
			sdctJalvelinDnwdyMeasurementXMap = new StringDictionary();
			sdctJalvelinPlotCountXMap = new StringDictionary();
			sdctJalvelinSampleDesignXMap = new StringDictionary();
			sdctJalvelinSelectionCriteriaXMap = new StringDictionary();
			sdctJalvelinSettingDisturbanceXMap = new StringDictionary();
			sdctJalvelinSettingHistoryXMap = new StringDictionary();
			sdctJalvelinSettingMeasurementXMap = new StringDictionary();
			sdctJalvelinTreeDisturbanceXMap = new StringDictionary();
			sdctJalvelinTreeMeasurementXMap = new StringDictionary();
			sdctJalvelinReferencePointsXMap = new StringDictionary();
			sdctJalvelinFireInfoXMap = new StringDictionary();
			sdctJalvelinFireDetailsXMap = new StringDictionary();
		}
		
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Fills the column lists and their comma strings first and the header maps second, and
		/// returns the two result codes combined with a bitwise OR. Both steps return 0 as written,
		/// so the result is 0 unless one of them throws, for example on a duplicate map key.
		/// </summary>
		public int InitializeJalvelinDbMetadata()
		{
			int returnCode = 0;

			// The column step must run first, because it is the one that assigns the comma
			// strings; the map step does not read the lists, so any other order would still fill
			// the maps.
			returnCode = InitializeJalvelinDbTableColumns();
			// The bitwise OR lets a nonzero code from either step survive into the result: for
			// instance 1 from the first step and 2 from the second would give 3.
			returnCode |= InitializeJalvelinDbTableXMaps();

			return returnCode;
		}

		/// <summary>
		/// For each table it clears the list, adds the column names in a fixed order, trims the
		/// spare capacity and then builds the comma string from the finished list. The blocks are
		/// independent of each other, so their order here does not matter, but inside a block the
		/// string must be built after the last Add.
		/// </summary>
		private int InitializeJalvelinDbTableColumns()
		{
			int returnCode = 0;

			// Clearing first means a second call rebuilds the list rather than appending a
			// duplicate set of names, which would otherwise double every name in the comma string.
			arlJalvelinCoverMeasurementColumns.Clear();
			arlJalvelinCoverMeasurementColumns.Add("CN");
			arlJalvelinCoverMeasurementColumns.Add("SETMEAS_CN");
			arlJalvelinCoverMeasurementColumns.Add("SELCRIT_CN");
			arlJalvelinCoverMeasurementColumns.Add("AGE");
			arlJalvelinCoverMeasurementColumns.Add("AGE_METHOD");
			arlJalvelinCoverMeasurementColumns.Add("COVER_METHOD");
			arlJalvelinCoverMeasurementColumns.Add("COVER_PERCENT");
			arlJalvelinCoverMeasurementColumns.Add("LIVE_DEAD");
			arlJalvelinCoverMeasurementColumns.Add("DATA_CODE_1");
			arlJalvelinCoverMeasurementColumns.Add("DATA_CODE_1_DEFINITION");
			arlJalvelinCoverMeasurementColumns.Add("DATA_CODE_2");
			arlJalvelinCoverMeasurementColumns.Add("DATA_CODE_2_DEFINITION");
			arlJalvelinCoverMeasurementColumns.Add("DATA_NUM_1");
			arlJalvelinCoverMeasurementColumns.Add("DATA_NUM_1_DEFINITION");
			arlJalvelinCoverMeasurementColumns.Add("DIAMETER");
			arlJalvelinCoverMeasurementColumns.Add("DIAMETER_HEIGHT");
			arlJalvelinCoverMeasurementColumns.Add("DIAMETER_METHOD");
			arlJalvelinCoverMeasurementColumns.Add("HEIGHT");
			arlJalvelinCoverMeasurementColumns.Add("HEIGHT_CLASS");
			arlJalvelinCoverMeasurementColumns.Add("LAYER");
			arlJalvelinCoverMeasurementColumns.Add("LAYER_CODE_LOCAL");
			arlJalvelinCoverMeasurementColumns.Add("LIFEFORM_CODE");
			arlJalvelinCoverMeasurementColumns.Add("LIFEFORM_MODIFIER");
			arlJalvelinCoverMeasurementColumns.Add("PRESENCE_FLAG");
			arlJalvelinCoverMeasurementColumns.Add("REMARKS");
			arlJalvelinCoverMeasurementColumns.Add("SPECIES_SYMBOL");
			arlJalvelinCoverMeasurementColumns.Add("SHRUB_AGE_CLASS");
			arlJalvelinCoverMeasurementColumns.Add("SHRUB_FORM_CLASS");
			arlJalvelinCoverMeasurementColumns.Add("SURFACE_COVER_CODE");
			arlJalvelinCoverMeasurementColumns.Add("TAG_ID");
			arlJalvelinCoverMeasurementColumns.Add("VPDUNIT_ID");
			// TrimToSize cuts the capacity down to the count of names, 31 here, because the list
			// is not grown again after this point.
			arlJalvelinCoverMeasurementColumns.TrimToSize();
			// Joining happens only after the last Add, so the string holds all 31 names, starting
			// with CN and ending with VPDUNIT_ID.
			strJalvelinCoverMeasurementColumnList = CreateJalvelinDbColumnList(arlJalvelinCoverMeasurementColumns);

			// This table, like the next one, keys its rows by a parent key column and a DCDESC_CN
			// column rather than by its own CN; its list has four names.
			arlJalvelinDataCodeSetMeasColumns.Clear();
			arlJalvelinDataCodeSetMeasColumns.Add("SETMEAS_CN");
			arlJalvelinDataCodeSetMeasColumns.Add("DCDESC_CN");
			arlJalvelinDataCodeSetMeasColumns.Add("DATA");
			arlJalvelinDataCodeSetMeasColumns.Add("VPDUNIT_ID");
			arlJalvelinDataCodeSetMeasColumns.TrimToSize();
			strJalvelinDataCodeSetMeasColumnList = CreateJalvelinDbColumnList(arlJalvelinDataCodeSetMeasColumns);

			// Same four-column layout as the set-measurement data code table, but the parent key
			// here is TREMEAS_CN rather than SETMEAS_CN.
			arlJalvelinDataCodeTreeMeasColumns.Clear();
			arlJalvelinDataCodeTreeMeasColumns.Add("TREMEAS_CN");
			arlJalvelinDataCodeTreeMeasColumns.Add("DCDESC_CN");
			arlJalvelinDataCodeTreeMeasColumns.Add("DATA");
			arlJalvelinDataCodeTreeMeasColumns.Add("VPDUNIT_ID");
			arlJalvelinDataCodeTreeMeasColumns.TrimToSize();
			strJalvelinDataCodeTreeMeasColumnList = CreateJalvelinDbColumnList(arlJalvelinDataCodeTreeMeasColumns);

			// Down woody measurement columns. Several of these are filled from export headers with
			// other names, for example FIRST_DUFF into DEPTH and PIECE_COUNT into NO_OF_PIECES, as
			// set in the header maps.
			arlJalvelinDnwdyMeasurementColumns.Clear();
			arlJalvelinDnwdyMeasurementColumns.Add("CN");
			arlJalvelinDnwdyMeasurementColumns.Add("SETMEAS_CN");
			arlJalvelinDnwdyMeasurementColumns.Add("SELCRIT_CN");
			arlJalvelinDnwdyMeasurementColumns.Add("DECAY_CLASS");
			arlJalvelinDnwdyMeasurementColumns.Add("DEPTH");
			arlJalvelinDnwdyMeasurementColumns.Add("DEPTH2");
			arlJalvelinDnwdyMeasurementColumns.Add("DIAMETER");
			arlJalvelinDnwdyMeasurementColumns.Add("DIAMETER_METHOD");
			arlJalvelinDnwdyMeasurementColumns.Add("FUEL_BED_DEPTH");
			arlJalvelinDnwdyMeasurementColumns.Add("LENGTH");
			arlJalvelinDnwdyMeasurementColumns.Add("LITTER_1");
			arlJalvelinDnwdyMeasurementColumns.Add("LITTER_2");
			arlJalvelinDnwdyMeasurementColumns.Add("NO_OF_PIECES");
			arlJalvelinDnwdyMeasurementColumns.Add("DIAMETER_SMALL_END");
			arlJalvelinDnwdyMeasurementColumns.Add("DIAMETER_LARGE_END");
			arlJalvelinDnwdyMeasurementColumns.Add("WEIGHT");
			arlJalvelinDnwdyMeasurementColumns.Add("VOLUME");
			arlJalvelinDnwdyMeasurementColumns.Add("VPDUNIT_ID");
			arlJalvelinDnwdyMeasurementColumns.TrimToSize();
			strJalvelinDnwdyMeasurementColumnList = CreateJalvelinDbColumnList(arlJalvelinDnwdyMeasurementColumns);

			// The fire info table uses FIRE_INFO_CN as its key column instead of CN and has no
			// VPDUNIT_ID column; its list has seven names.
			arlJalvelinFireInfoColumns.Clear();   
			arlJalvelinFireInfoColumns.Add("FIRE_INFO_CN");
			arlJalvelinFireInfoColumns.Add("FIRE_ID");
			arlJalvelinFireInfoColumns.Add("FIRE_NAME");
			arlJalvelinFireInfoColumns.Add("FIRE_DECLINATION");
			arlJalvelinFireInfoColumns.Add("FIRE_LAT_LON_DATUM");
			arlJalvelinFireInfoColumns.Add("IMAGE_FLAG");
			arlJalvelinFireInfoColumns.Add("FIRE_INFO_REMARKS");
			arlJalvelinFireInfoColumns.TrimToSize();
			strJalvelinFireInfoColumnList = CreateJalvelinDbColumnList(arlJalvelinFireInfoColumns);

			// Fire details rows point back to a fire through FIRE_ID_FK. The header map below
			// fills that column from the export header FIRE_ID.
			arlJalvelinFireDetailsColumns.Clear();
			arlJalvelinFireDetailsColumns.Add("FIRE_DETAILS_CN");
			arlJalvelinFireDetailsColumns.Add("FIRE_ID_FK");
			arlJalvelinFireDetailsColumns.Add("FIRE_DATE");
			arlJalvelinFireDetailsColumns.Add("FIRE_TIME");
			arlJalvelinFireDetailsColumns.Add("FIRE_LOCATION");
			arlJalvelinFireDetailsColumns.Add("DAYS_SINCE_RAIN");
			arlJalvelinFireDetailsColumns.Add("DEAD_FUEL_SHADING");
			arlJalvelinFireDetailsColumns.Add("FIRE_ACTIVITY");
			arlJalvelinFireDetailsColumns.Add("FIRE_ASPECT");
			arlJalvelinFireDetailsColumns.Add("FIRE_ELEVATION");
			arlJalvelinFireDetailsColumns.Add("FIRE_LATITUDE_DEG");
			arlJalvelinFireDetailsColumns.Add("FIRE_LATITUDE_MIN");
			arlJalvelinFireDetailsColumns.Add("FIRE_LATITUDE_SEC");
			arlJalvelinFireDetailsColumns.Add("FIRE_LONGITUDE_DEG");
			arlJalvelinFireDetailsColumns.Add("FIRE_LONGITUDE_MIN");
			arlJalvelinFireDetailsColumns.Add("FIRE_LONGITUDE_SEC");
			arlJalvelinFireDetailsColumns.Add("FIRE_SLOPE");
			arlJalvelinFireDetailsColumns.Add("FLAME_DEPTH");
			arlJalvelinFireDetailsColumns.Add("FLAME_HEIGHT");
			arlJalvelinFireDetailsColumns.Add("FLAME_LENGTH");
			arlJalvelinFireDetailsColumns.Add("FUEL_CONTINUITY_REMARKS");
			arlJalvelinFireDetailsColumns.Add("FUEL_MODEL");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_1");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_10");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_100");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_1000_ROTTEN");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_1000_SOUND");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_CROWN_MIXED");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_DUFF");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_HERB_MIXED");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_LITTER");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_MOSS");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_SHRUB_MIXED");
			arlJalvelinFireDetailsColumns.Add("FUEL_MOISTURE_SOIL");
			arlJalvelinFireDetailsColumns.Add("HAINES_INDEX");
			arlJalvelinFireDetailsColumns.Add("PERCENT_CLOUDINESS");
			arlJalvelinFireDetailsColumns.Add("PLUME_BEHAVIOR");
			arlJalvelinFireDetailsColumns.Add("PLUME_DIRECTION_AZIMUTH");
			arlJalvelinFireDetailsColumns.Add("PLUME_HEIGHT");
			arlJalvelinFireDetailsColumns.Add("PRIMARY_FIRE_CARRIER");
			arlJalvelinFireDetailsColumns.Add("PROBABILITY_OF_IGNITION");
			arlJalvelinFireDetailsColumns.Add("RELATIVE_HUMIDITY");
			arlJalvelinFireDetailsColumns.Add("SPOTTING");
			arlJalvelinFireDetailsColumns.Add("SPOTTING_DISTANCE_MIN");
			arlJalvelinFireDetailsColumns.Add("SPOTTING_DISTANCE_MAX");
			arlJalvelinFireDetailsColumns.Add("SPREAD_AZIMUTH");
			arlJalvelinFireDetailsColumns.Add("SPREAD_RATE");
			arlJalvelinFireDetailsColumns.Add("SPREAD_TYPE");
			arlJalvelinFireDetailsColumns.Add("TEMPERATURE_DEW_POINT");
			arlJalvelinFireDetailsColumns.Add("TEMPERATURE_DRY_BULB");
			arlJalvelinFireDetailsColumns.Add("TEMPERATURE_WET_BULB");
			arlJalvelinFireDetailsColumns.Add("WIND_DIRECTION");
			arlJalvelinFireDetailsColumns.Add("WIND_GUST_SPEED");
			arlJalvelinFireDetailsColumns.Add("WIND_SPEED");
			arlJalvelinFireDetailsColumns.Add("OBSERVATION_LOCATION_REMARKS");
			arlJalvelinFireDetailsColumns.TrimToSize();
			strJalvelinFireDetailsColumnList = CreateJalvelinDbColumnList(arlJalvelinFireDetailsColumns);

			// Plot count rows are tied to both a setting measurement (SETMEAS_CN) and a sample
			// design (DESIGN_CN).
			arlJalvelinPlotCountColumns.Clear();
			arlJalvelinPlotCountColumns.Add("CN");
			arlJalvelinPlotCountColumns.Add("SETMEAS_CN");
			arlJalvelinPlotCountColumns.Add("DESIGN_CN");
			arlJalvelinPlotCountColumns.Add("PLOTS_INSTALLED");
			arlJalvelinPlotCountColumns.Add("STANDARD_NO_PLOTS");
			arlJalvelinPlotCountColumns.Add("COUNT_DESCRIPTION");
			arlJalvelinPlotCountColumns.Add("VPDUNIT_ID");
			arlJalvelinPlotCountColumns.TrimToSize();
			strJalvelinPlotCountColumnList = CreateJalvelinDbColumnList(arlJalvelinPlotCountColumns);

			// Three of these columns are filled from headers with other names: SAMPLE_METHOD,
			// EXPANSION_FACTOR and STARTING_AZIMUTH.
			arlJalvelinSampleDesignColumns.Clear();
			arlJalvelinSampleDesignColumns.Add("CN");
			arlJalvelinSampleDesignColumns.Add("SETMEAS_CN");
			arlJalvelinSampleDesignColumns.Add("SELECTION_METHOD_TYPE");
			arlJalvelinSampleDesignColumns.Add("SAMPLE_EXPANSION_FACTOR");
			arlJalvelinSampleDesignColumns.Add("TRANSECT_AZIMUTH");
			arlJalvelinSampleDesignColumns.Add("REMARKS");
			arlJalvelinSampleDesignColumns.Add("VPDUNIT_ID");
			arlJalvelinSampleDesignColumns.TrimToSize();
			strJalvelinSampleDesignColumnList = CreateJalvelinDbColumnList(arlJalvelinSampleDesignColumns);

			// Selection criteria rows hang off a design through DESIGN_CN, and they have their own
			// reference column, SELCRIT_CN_OF, which no header map fills.
			arlJalvelinSelectionCriteriaColumns.Clear();
			arlJalvelinSelectionCriteriaColumns.Add("CN");
			arlJalvelinSelectionCriteriaColumns.Add("DESIGN_CN");
			arlJalvelinSelectionCriteriaColumns.Add("SELCRIT_CN_OF");
			arlJalvelinSelectionCriteriaColumns.Add("SELECTION_CRITERIA_NO");
			arlJalvelinSelectionCriteriaColumns.Add("SUBPOP_CODE_VALUE");
			arlJalvelinSelectionCriteriaColumns.Add("SUBPOP");
			arlJalvelinSelectionCriteriaColumns.Add("SUBPOP_MIN_VALUE");
			arlJalvelinSelectionCriteriaColumns.Add("SUBPOP_MAX_VALUE");
			arlJalvelinSelectionCriteriaColumns.Add("VPDUNIT_ID");
			arlJalvelinSelectionCriteriaColumns.TrimToSize();
			strJalvelinSelectionCriteriaColumnList = CreateJalvelinDbColumnList(arlJalvelinSelectionCriteriaColumns);

			// Setting-level disturbance columns. Only AGENT_CODE, CATEGORY_CODE and
			// SEVERITY_RATING_CODE have a header map entry; the effect columns have none.
			arlJalvelinSettingDisturbanceColumns.Clear();
			arlJalvelinSettingDisturbanceColumns.Add("CN");
			arlJalvelinSettingDisturbanceColumns.Add("SETMEAS_CN");
			arlJalvelinSettingDisturbanceColumns.Add("AGENT_CODE");
			arlJalvelinSettingDisturbanceColumns.Add("CATEGORY_CODE");
			arlJalvelinSettingDisturbanceColumns.Add("EFFECT_CODE");
			arlJalvelinSettingDisturbanceColumns.Add("EFFECT_SEVERITY");
			arlJalvelinSettingDisturbanceColumns.Add("SEVERITY_RATING_CODE");
			arlJalvelinSettingDisturbanceColumns.Add("VPDUNIT_ID");
			arlJalvelinSettingDisturbanceColumns.TrimToSize();
			strJalvelinSettingDisturbanceColumnList = CreateJalvelinDbColumnList(arlJalvelinSettingDisturbanceColumns);

			// Setting history has two data columns, HISTORY_CODE and HISTORY_DATE, next to its key
			// columns and DATE_ACCURACY.
			arlJalvelinSettingHistoryColumns.Clear();
			arlJalvelinSettingHistoryColumns.Add("CN");
			arlJalvelinSettingHistoryColumns.Add("SETMEAS_CN");
			arlJalvelinSettingHistoryColumns.Add("HISTORY_CODE");
			arlJalvelinSettingHistoryColumns.Add("HISTORY_DATE");
			arlJalvelinSettingHistoryColumns.Add("DATE_ACCURACY");
			arlJalvelinSettingHistoryColumns.Add("VPDUNIT_ID");
			arlJalvelinSettingHistoryColumns.TrimToSize();
			strJalvelinSettingHistoryColumnList = CreateJalvelinDbColumnList(arlJalvelinSettingHistoryColumns);

			// This is the widest setting table. Its map renames several export headers, for
			// example STAND_ID into LEVEL_1_ID and PLOT_NUMBER into LEVEL_2_ID, while the
			// LEVEL_1_ALIAS and LEVEL_2_ALIAS columns get no map entry.
			arlJalvelinSettingMeasurementColumns.Clear();
			arlJalvelinSettingMeasurementColumns.Add("CN");
			arlJalvelinSettingMeasurementColumns.Add("SETMEAS_CN_OF");
			arlJalvelinSettingMeasurementColumns.Add("AGENCY");
			arlJalvelinSettingMeasurementColumns.Add("AIRPH_CN");
			arlJalvelinSettingMeasurementColumns.Add("ASPECT");
			arlJalvelinSettingMeasurementColumns.Add("CAPABLE_GROW_AREA_PCT");
			arlJalvelinSettingMeasurementColumns.Add("COLLECTOR_VERSION");
			arlJalvelinSettingMeasurementColumns.Add("COUNTY");
			arlJalvelinSettingMeasurementColumns.Add("DATE_ACCURACY");
			arlJalvelinSettingMeasurementColumns.Add("DECLINATION");
			arlJalvelinSettingMeasurementColumns.Add("DISTRICT_NO");
			arlJalvelinSettingMeasurementColumns.Add("ELEVATION");
			arlJalvelinSettingMeasurementColumns.Add("EV_CODE");
			arlJalvelinSettingMeasurementColumns.Add("EV_REF_CODE");
			arlJalvelinSettingMeasurementColumns.Add("FIRE_INFO_FK");
			arlJalvelinSettingMeasurementColumns.Add("FOREST_ADMIN");
			arlJalvelinSettingMeasurementColumns.Add("FOREST_PROC");
			arlJalvelinSettingMeasurementColumns.Add("FUEL_MODEL");
			arlJalvelinSettingMeasurementColumns.Add("FUEL_PHOTO_REFERENCE");
			arlJalvelinSettingMeasurementColumns.Add("FUEL_PHOTO_FK");
			arlJalvelinSettingMeasurementColumns.Add("GEOREFERENCE_METHOD");
			arlJalvelinSettingMeasurementColumns.Add("GIS_LINK");
			arlJalvelinSettingMeasurementColumns.Add("HEIGHT_GROWTH_INTERVAL");
			arlJalvelinSettingMeasurementColumns.Add("I_M_FLAG");
			arlJalvelinSettingMeasurementColumns.Add("LATITUDE_DEG");
			arlJalvelinSettingMeasurementColumns.Add("LATITUDE_MIN");
			arlJalvelinSettingMeasurementColumns.Add("LATITUDE_SEC");
			arlJalvelinSettingMeasurementColumns.Add("LEVEL_1_ALIAS");
			arlJalvelinSettingMeasurementColumns.Add("LEVEL_1_ID");
			arlJalvelinSettingMeasurementColumns.Add("LEVEL_2_ALIAS");
			arlJalvelinSettingMeasurementColumns.Add("LEVEL_2_ID");
			arlJalvelinSettingMeasurementColumns.Add("LOADER_VERSION");
			arlJalvelinSettingMeasurementColumns.Add("LOCATION");
			arlJalvelinSettingMeasurementColumns.Add("LONGITUDE_DEG");
			arlJalvelinSettingMeasurementColumns.Add("LONGITUDE_MIN");
			arlJalvelinSettingMeasurementColumns.Add("LONGITUDE_SEC");
			arlJalvelinSettingMeasurementColumns.Add("LAT_LON_DATUM");
			arlJalvelinSettingMeasurementColumns.Add("MEAS_STD_ID");
			arlJalvelinSettingMeasurementColumns.Add("MEASUREMENT_NO");
			arlJalvelinSettingMeasurementColumns.Add("MEASUREMENT_DATE");
			arlJalvelinSettingMeasurementColumns.Add("MEASUREMENT_ORGANIZATION");
			arlJalvelinSettingMeasurementColumns.Add("OWNER");
			arlJalvelinSettingMeasurementColumns.Add("PROJECT_NAME");
			arlJalvelinSettingMeasurementColumns.Add("PURPOSE_CODE");
			arlJalvelinSettingMeasurementColumns.Add("PV_CODE");
			arlJalvelinSettingMeasurementColumns.Add("PV_REF_CODE");
			arlJalvelinSettingMeasurementColumns.Add("RADIAL_GROWTH_INTERVAL");
			arlJalvelinSettingMeasurementColumns.Add("RADIAL_GROWTH_INTERVAL_2");
			arlJalvelinSettingMeasurementColumns.Add("RECENT_MORTALITY_YEARS");
			arlJalvelinSettingMeasurementColumns.Add("REGION_ADMIN");
			arlJalvelinSettingMeasurementColumns.Add("REGION_PROC");
			arlJalvelinSettingMeasurementColumns.Add("REMARKS");
			arlJalvelinSettingMeasurementColumns.Add("SAMPLE_DESIGN_DW");
			arlJalvelinSettingMeasurementColumns.Add("SAMPLE_DESIGN_SC");
			arlJalvelinSettingMeasurementColumns.Add("SAMPLE_DESIGN_TREE");
			arlJalvelinSettingMeasurementColumns.Add("SAMPLE_DESIGN_VEG");
			arlJalvelinSettingMeasurementColumns.Add("SEED_WALL_DISTANCE");
			arlJalvelinSettingMeasurementColumns.Add("SETTING_ID");
			arlJalvelinSettingMeasurementColumns.Add("SETTING_SIZE");
			arlJalvelinSettingMeasurementColumns.Add("SLOPE");
			arlJalvelinSettingMeasurementColumns.Add("SLOPE_POSITION");
			arlJalvelinSettingMeasurementColumns.Add("SLOPE_SHAPE_HORIZ");
			arlJalvelinSettingMeasurementColumns.Add("SLOPE_SHAPE_VERT");
			arlJalvelinSettingMeasurementColumns.Add("STATE");
			arlJalvelinSettingMeasurementColumns.Add("STRATUM");
			arlJalvelinSettingMeasurementColumns.Add("STRUCTURE");
			arlJalvelinSettingMeasurementColumns.Add("VPDUNIT_ID");
			arlJalvelinSettingMeasurementColumns.TrimToSize();
			strJalvelinSettingMeasurementColumnList = CreateJalvelinDbColumnList(arlJalvelinSettingMeasurementColumns);

			// Tree-level disturbance mirrors the setting-level layout but is keyed to TREMEAS_CN
			// and adds three data code columns with their definitions, plus TREE_PART_CODE.
			arlJalvelinTreeDisturbanceColumns.Clear();
			arlJalvelinTreeDisturbanceColumns.Add("CN");
			arlJalvelinTreeDisturbanceColumns.Add("TREMEAS_CN");
			arlJalvelinTreeDisturbanceColumns.Add("CATEGORY_CODE");
			arlJalvelinTreeDisturbanceColumns.Add("AGENT_CODE");
			arlJalvelinTreeDisturbanceColumns.Add("DATE_ACCURACY");
			arlJalvelinTreeDisturbanceColumns.Add("DATA_CODE_1");
			arlJalvelinTreeDisturbanceColumns.Add("DATA_CODE_2");
			arlJalvelinTreeDisturbanceColumns.Add("DATA_CODE_3");
			arlJalvelinTreeDisturbanceColumns.Add("DATA_CODE_1_DEFINITION");
			arlJalvelinTreeDisturbanceColumns.Add("DATA_CODE_2_DEFINITION");
			arlJalvelinTreeDisturbanceColumns.Add("DATA_CODE_3_DEFINITION");
			arlJalvelinTreeDisturbanceColumns.Add("EFFECT_CODE");
			arlJalvelinTreeDisturbanceColumns.Add("EFFECT_SEVERITY");
			arlJalvelinTreeDisturbanceColumns.Add("SEVERITY_RATING_CODE");
			arlJalvelinTreeDisturbanceColumns.Add("TREE_PART_CODE");
			arlJalvelinTreeDisturbanceColumns.Add("VPDUNIT_ID");
			arlJalvelinTreeDisturbanceColumns.TrimToSize();
			strJalvelinTreeDisturbanceColumnList = CreateJalvelinDbColumnList(arlJalvelinTreeDisturbanceColumns);

			// The tree measurement list has 60 names. Only 23 of them have a header map entry; the
			// method, definition and flag columns are in the list but not in the map.
			arlJalvelinTreeMeasurementColumns.Clear();
			arlJalvelinTreeMeasurementColumns.Add("CN");
			arlJalvelinTreeMeasurementColumns.Add("SETMEAS_CN");
			arlJalvelinTreeMeasurementColumns.Add("SELCRIT_CN");
			arlJalvelinTreeMeasurementColumns.Add("TREMEAS_CN_OF");
			arlJalvelinTreeMeasurementColumns.Add("AGE");
			arlJalvelinTreeMeasurementColumns.Add("AGE_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("AZIMUTH");
			arlJalvelinTreeMeasurementColumns.Add("BASAL_AREA_EQUIV");
			arlJalvelinTreeMeasurementColumns.Add("CONE_SEROTINY");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_BASE_HEIGHT");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_BASE_HEIGHT_DEFINITION");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_BASE_HEIGHT_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_CLASS");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_LENGTH");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_LENGTH_DEFINITION");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_LENGTH_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_LOCAL_DEFINITION");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_RATIO");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_RATIO_DEFINITION");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_RATIO_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_WIDTH");
			arlJalvelinTreeMeasurementColumns.Add("CROWN_WIDTH_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("DIAMETER");
			arlJalvelinTreeMeasurementColumns.Add("DIAMETER_HEIGHT");
			arlJalvelinTreeMeasurementColumns.Add("DIAMETER_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("DISTANCE");
			arlJalvelinTreeMeasurementColumns.Add("DOWN_FLAG");
			arlJalvelinTreeMeasurementColumns.Add("FIRST_TREATMENT_OPTION");
			arlJalvelinTreeMeasurementColumns.Add("GROWTH_FORM");
			arlJalvelinTreeMeasurementColumns.Add("GROWTH_SAMPLE_TREE_FLAG");
			arlJalvelinTreeMeasurementColumns.Add("HEIGHT");
			arlJalvelinTreeMeasurementColumns.Add("HEIGHT_GROWTH");
			arlJalvelinTreeMeasurementColumns.Add("HEIGHT_GROWTH_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("HEIGHT_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("HEIGHT_TO_BREAK");
			arlJalvelinTreeMeasurementColumns.Add("HEIGHT_TO_BREAK_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("INDUSTRIAL_FLAG");
			arlJalvelinTreeMeasurementColumns.Add("LIFEFORM_CODE");
			arlJalvelinTreeMeasurementColumns.Add("LIVE_DEAD");
			arlJalvelinTreeMeasurementColumns.Add("LOG_DECAY_CLASS");
			arlJalvelinTreeMeasurementColumns.Add("NO_OF_STEMS");
			arlJalvelinTreeMeasurementColumns.Add("OFF_PLOT_FLAG");
			arlJalvelinTreeMeasurementColumns.Add("RADIAL_GROWTH");
			arlJalvelinTreeMeasurementColumns.Add("RADIAL_GROWTH_2");
			arlJalvelinTreeMeasurementColumns.Add("RADIAL_GROWTH_METHOD_2");
			arlJalvelinTreeMeasurementColumns.Add("RADIAL_GROWTH_METHOD");
			arlJalvelinTreeMeasurementColumns.Add("RECENT_MORTALITY_FLAG");
			arlJalvelinTreeMeasurementColumns.Add("RECENT_MORTALITY_YEARS");
			arlJalvelinTreeMeasurementColumns.Add("REMARKS");
			arlJalvelinTreeMeasurementColumns.Add("SITE_TREE_FLAG");
			arlJalvelinTreeMeasurementColumns.Add("SNAG_DECAY_CLASS");
			arlJalvelinTreeMeasurementColumns.Add("SPECIES_SYMBOL");
			arlJalvelinTreeMeasurementColumns.Add("TAG_ID");
			arlJalvelinTreeMeasurementColumns.Add("TPA_EQUIV");
			arlJalvelinTreeMeasurementColumns.Add("TREE_CLASS");
			arlJalvelinTreeMeasurementColumns.Add("TREE_COUNT");
			arlJalvelinTreeMeasurementColumns.Add("TREE_STATUS");
			arlJalvelinTreeMeasurementColumns.Add("TREE_USAGE");
			arlJalvelinTreeMeasurementColumns.Add("UNIQUE_NO");
			arlJalvelinTreeMeasurementColumns.Add("VPDUNIT_ID");
			arlJalvelinTreeMeasurementColumns.TrimToSize();
			strJalvelinTreeMeasurementColumnList = CreateJalvelinDbColumnList(arlJalvelinTreeMeasurementColumns);

			// The reference point columns end with TRAVEL_DESC, and unlike most lists here this
			// one has no VPDUNIT_ID entry.
			arlJalvelinReferencePointsColumns.Clear();
			arlJalvelinReferencePointsColumns.Add("CN");
			arlJalvelinReferencePointsColumns.Add("SETMEAS_CN");
			arlJalvelinReferencePointsColumns.Add("SPECIES_SYMBOL");
			arlJalvelinReferencePointsColumns.Add("TAG_ID");
			arlJalvelinReferencePointsColumns.Add("AZIMUTH");
			arlJalvelinReferencePointsColumns.Add("DISTANCE");
			arlJalvelinReferencePointsColumns.Add("DISTANCE_METHOD");
			arlJalvelinReferencePointsColumns.Add("DIAMETER");
			arlJalvelinReferencePointsColumns.Add("DIAMETER_METHOD");
			arlJalvelinReferencePointsColumns.Add("DIAMETER_HEIGHT");
			arlJalvelinReferencePointsColumns.Add("REMARKS");
			arlJalvelinReferencePointsColumns.Add("MONUMENT_TYPE");
			arlJalvelinReferencePointsColumns.Add("WITNESS_TYPE");
			arlJalvelinReferencePointsColumns.Add("PLOT_NAVIGATED_FROM");
			arlJalvelinReferencePointsColumns.Add("AZIMUTH_FROM_NAVIGATED_PLOT");
			arlJalvelinReferencePointsColumns.Add("DISTANCE_FROM_NAVIGATED_PLOT");
			arlJalvelinReferencePointsColumns.Add("TRAVEL_DESC");
			arlJalvelinReferencePointsColumns.TrimToSize();
			strJalvelinReferencePointsColumnList = CreateJalvelinDbColumnList(arlJalvelinReferencePointsColumns);

			// No step above sets this code, so the method returns the 0 it started with; an error
			// in this method would show up as an exception rather than as a code.
			return returnCode;
		}

		/// <summary>
		/// Refills every header map, table by table. Each block clears its map first because
		/// StringDictionary.Add throws ArgumentException when a key is already present, so a second
		/// initialization without the Clear would fail on the first entry.
		/// </summary>
		private int InitializeJalvelinDbTableXMaps()
		{
			int returnCode = 0;

			// Because keys are stored in lower case, two keys that differ only in case count as
			// duplicates here and the second Add would throw.
			sdctJalvelinCoverMeasurementXMap.Clear();							// Maps just the actual fields themselves along with their header name.
			sdctJalvelinCoverMeasurementXMap.Add("AGE",							"AGE");
			sdctJalvelinCoverMeasurementXMap.Add("COVER_PERCENT",				"COVER_PERCENT");
			sdctJalvelinCoverMeasurementXMap.Add("LIVE_DEAD",					"LIVE_DEAD");
			sdctJalvelinCoverMeasurementXMap.Add("DATA_NUM_1_DEFINITION",		"DATA_NUM_1_DEFINITION");
			sdctJalvelinCoverMeasurementXMap.Add("DIAMETER",						"DIAMETER");
			sdctJalvelinCoverMeasurementXMap.Add("DIAMETER_HEIGHT",				"DIAMETER_HEIGHT");
			sdctJalvelinCoverMeasurementXMap.Add("DIAMETER_METHOD",				"DIAMETER_METHOD");
			sdctJalvelinCoverMeasurementXMap.Add("HEIGHT",						"HEIGHT");
			sdctJalvelinCoverMeasurementXMap.Add("HEIGHT_CLASS",					"HEIGHT_CLASS");
			sdctJalvelinCoverMeasurementXMap.Add("LAYER",						"LAYER");
			sdctJalvelinCoverMeasurementXMap.Add("LIFEFORM_CODE",				"LIFEFORM_CODE");
			sdctJalvelinCoverMeasurementXMap.Add("LIFEFORM_MODIFIER",			"LIFEFORM_MODIFIER");
			// The export header MATURITY has no column of its own and is stored in the generic
			// DATA_CODE_1 column of the cover table.
			sdctJalvelinCoverMeasurementXMap.Add("MATURITY",						"DATA_CODE_1");
			sdctJalvelinCoverMeasurementXMap.Add("REMARKS",						"REMARKS");
			sdctJalvelinCoverMeasurementXMap.Add("SHRUB_AGE_CLASS",				"SHRUB_AGE_CLASS");
			sdctJalvelinCoverMeasurementXMap.Add("SHRUB_FORM_CLASS",				"SHRUB_FORM_CLASS");
			sdctJalvelinCoverMeasurementXMap.Add("SPECIES_SYMBOL",				"SPECIES_SYMBOL");
			sdctJalvelinCoverMeasurementXMap.Add("SURFACE_COVER_CODE",			"SURFACE_COVER_CODE");
			sdctJalvelinCoverMeasurementXMap.Add("TAG_ID",						"TAG_ID");
			// USER_CODE fills DATA_CODE_2 in the same way. The DATA_CODE_1_DEFINITION and
			// DATA_CODE_2_DEFINITION columns have no map entry.
			sdctJalvelinCoverMeasurementXMap.Add("USER_CODE",					"DATA_CODE_2");

			// The two data code tables each map a single header, DATA, onto their DATA column;
			// their key columns have no map entry.
			sdctJalvelinDataCodeSetMeasXMap.Clear();
			sdctJalvelinDataCodeSetMeasXMap.Add("DATA",							"DATA");

			sdctJalvelinDataCodeTreeMeasXMap.Clear();
			sdctJalvelinDataCodeTreeMeasXMap.Add("DATA",							"DATA");

			// Down woody headers are renamed in most entries: FIRST_DUFF goes to DEPTH,
			// SECOND_DUFF to DEPTH2, PIECE_DIAMETER to DIAMETER, FUEL_DEPTH to FUEL_BED_DEPTH and
			// PIECE_LENGTH to LENGTH.
			sdctJalvelinDnwdyMeasurementXMap.Clear();
			sdctJalvelinDnwdyMeasurementXMap.Add("DECAY_CLASS",					"DECAY_CLASS");
			sdctJalvelinDnwdyMeasurementXMap.Add("FIRST_DUFF",					"DEPTH");
			sdctJalvelinDnwdyMeasurementXMap.Add("SECOND_DUFF",					"DEPTH2");
			sdctJalvelinDnwdyMeasurementXMap.Add("PIECE_DIAMETER",				"DIAMETER");
			sdctJalvelinDnwdyMeasurementXMap.Add("DIAMETER_METHOD",				"DIAMETER_METHOD");
			sdctJalvelinDnwdyMeasurementXMap.Add("FUEL_DEPTH",					"FUEL_BED_DEPTH");
			sdctJalvelinDnwdyMeasurementXMap.Add("PIECE_LENGTH",					"LENGTH");
			sdctJalvelinDnwdyMeasurementXMap.Add("PIECE_COUNT",					"NO_OF_PIECES");
			sdctJalvelinDnwdyMeasurementXMap.Add("DIAMETER_SMALL_END",			"DIAMETER_SMALL_END");
			sdctJalvelinDnwdyMeasurementXMap.Add("DIAMETER_LARGE_END",			"DIAMETER_LARGE_END");
			sdctJalvelinDnwdyMeasurementXMap.Add("WEIGHT",						"WEIGHT");
			sdctJalvelinDnwdyMeasurementXMap.Add("VOLUME",						"VOLUME");
			sdctJalvelinDnwdyMeasurementXMap.Add("LITTER_1",						"LITTER_1");
			sdctJalvelinDnwdyMeasurementXMap.Add("LITTER_2",						"LITTER_2");

			// Every fire info entry maps a header onto the column of the same name. FIRE_INFO_CN,
			// the key column, is not among them.
			sdctJalvelinFireInfoXMap.Clear();
			sdctJalvelinFireInfoXMap.Add("FIRE_ID",								"FIRE_ID");
			sdctJalvelinFireInfoXMap.Add("FIRE_NAME",							"FIRE_NAME");
			sdctJalvelinFireInfoXMap.Add("FIRE_DECLINATION",						"FIRE_DECLINATION");
			sdctJalvelinFireInfoXMap.Add("FIRE_LAT_LON_DATUM",					"FIRE_LAT_LON_DATUM");
			sdctJalvelinFireInfoXMap.Add("IMAGE_FLAG",							"IMAGE_FLAG");
			sdctJalvelinFireInfoXMap.Add("FIRE_INFO_REMARKS",					"FIRE_INFO_REMARKS");

			sdctJalvelinFireDetailsXMap.Clear();
			// The same export header FIRE_ID maps to FIRE_ID in the fire info map and to
			// FIRE_ID_FK here. A lookup therefore has to use the map of the table being loaded,
			// not any map that happens to hold the key.
			sdctJalvelinFireDetailsXMap.Add("FIRE_ID",							"FIRE_ID_FK");
			sdctJalvelinFireDetailsXMap.Add("FIRE_DATE",							"FIRE_DATE");
			sdctJalvelinFireDetailsXMap.Add("FIRE_TIME",							"FIRE_TIME");
			sdctJalvelinFireDetailsXMap.Add("FIRE_LOCATION",						"FIRE_LOCATION");
			sdctJalvelinFireDetailsXMap.Add("DAYS_SINCE_RAIN",					"DAYS_SINCE_RAIN");
			sdctJalvelinFireDetailsXMap.Add("DEAD_FUEL_SHADING",					"DEAD_FUEL_SHADING");
			sdctJalvelinFireDetailsXMap.Add("FIRE_ACTIVITY",						"FIRE_ACTIVITY");
			sdctJalvelinFireDetailsXMap.Add("FIRE_ASPECT",						"FIRE_ASPECT");
			sdctJalvelinFireDetailsXMap.Add("FIRE_ELEVATION",					"FIRE_ELEVATION");
			sdctJalvelinFireDetailsXMap.Add("FIRE_LATITUDE_DEG",					"FIRE_LATITUDE_DEG");
			sdctJalvelinFireDetailsXMap.Add("FIRE_LATITUDE_MIN",					"FIRE_LATITUDE_MIN");
			sdctJalvelinFireDetailsXMap.Add("FIRE_LATITUDE_SEC",					"FIRE_LATITUDE_SEC");
			sdctJalvelinFireDetailsXMap.Add("FIRE_LONGITUDE_DEG",				"FIRE_LONGITUDE_DEG");
			sdctJalvelinFireDetailsXMap.Add("FIRE_LONGITUDE_MIN",				"FIRE_LONGITUDE_MIN");
			sdctJalvelinFireDetailsXMap.Add("FIRE_LONGITUDE_SEC",				"FIRE_LONGITUDE_SEC");
			sdctJalvelinFireDetailsXMap.Add("FIRE_SLOPE",						"FIRE_SLOPE");
			sdctJalvelinFireDetailsXMap.Add("FLAME_DEPTH",						"FLAME_DEPTH");
			sdctJalvelinFireDetailsXMap.Add("FLAME_HEIGHT",						"FLAME_HEIGHT");
			sdctJalvelinFireDetailsXMap.Add("FLAME_LENGTH",						"FLAME_LENGTH");
			sdctJalvelinFireDetailsXMap.Add("FUEL_CONTINUITY_REMARKS",			"FUEL_CONTINUITY_REMARKS");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MODEL",						"FUEL_MODEL");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_1",					"FUEL_MOISTURE_1");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_10",					"FUEL_MOISTURE_10");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_100",					"FUEL_MOISTURE_100");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_1000_ROTTEN",			"FUEL_MOISTURE_1000_ROTTEN");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_1000_SOUND",			"FUEL_MOISTURE_1000_SOUND");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_CROWN_MIXED",			"FUEL_MOISTURE_CROWN_MIXED");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_DUFF",				"FUEL_MOISTURE_DUFF");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_HERB_MIXED",			"FUEL_MOISTURE_HERB_MIXED");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_LITTER",				"FUEL_MOISTURE_LITTER");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_MOSS",				"FUEL_MOISTURE_MOSS");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_SHRUB_MIXED",			"FUEL_MOISTURE_SHRUB_MIXED");
			sdctJalvelinFireDetailsXMap.Add("FUEL_MOISTURE_SOIL",				"FUEL_MOISTURE_SOIL");
			sdctJalvelinFireDetailsXMap.Add("HAINES_INDEX",						"HAINES_INDEX");
			sdctJalvelinFireDetailsXMap.Add("PERCENT_CLOUDINESS",				"PERCENT_CLOUDINESS");
			sdctJalvelinFireDetailsXMap.Add("PLUME_BEHAVIOR",					"PLUME_BEHAVIOR");
			sdctJalvelinFireDetailsXMap.Add("PLUME_DIRECTION_AZIMUTH",			"PLUME_DIRECTION_AZIMUTH");
			sdctJalvelinFireDetailsXMap.Add("PLUME_HEIGHT",						"PLUME_HEIGHT");
			sdctJalvelinFireDetailsXMap.Add("PRIMARY_FIRE_CARRIER",				"PRIMARY_FIRE_CARRIER");
			sdctJalvelinFireDetailsXMap.Add("PROBABILITY_OF_IGNITION",			"PROBABILITY_OF_IGNITION");
			sdctJalvelinFireDetailsXMap.Add("RELATIVE_HUMIDITY",					"RELATIVE_HUMIDITY");
			sdctJalvelinFireDetailsXMap.Add("SPOTTING",							"SPOTTING");
			sdctJalvelinFireDetailsXMap.Add("SPOTTING_DISTANCE_MIN",				"SPOTTING_DISTANCE_MIN");
			sdctJalvelinFireDetailsXMap.Add("SPOTTING_DISTANCE_MAX",				"SPOTTING_DISTANCE_MAX");
			sdctJalvelinFireDetailsXMap.Add("SPREAD_AZIMUTH",					"SPREAD_AZIMUTH");
			sdctJalvelinFireDetailsXMap.Add("SPREAD_RATE",						"SPREAD_RATE");
			sdctJalvelinFireDetailsXMap.Add("SPREAD_TYPE",						"SPREAD_TYPE");
			sdctJalvelinFireDetailsXMap.Add("TEMPERATURE_DEW_POINT",				"TEMPERATURE_DEW_POINT");
			sdctJalvelinFireDetailsXMap.Add("TEMPERATURE_DRY_BULB",				"TEMPERATURE_DRY_BULB");
			sdctJalvelinFireDetailsXMap.Add("TEMPERATURE_WET_BULB",				"TEMPERATURE_WET_BULB");
			sdctJalvelinFireDetailsXMap.Add("WIND_DIRECTION",					"WIND_DIRECTION");
			sdctJalvelinFireDetailsXMap.Add("WIND_GUST_SPEED",					"WIND_GUST_SPEED");
			sdctJalvelinFireDetailsXMap.Add("WIND_SPEED",						"WIND_SPEED");
			sdctJalvelinFireDetailsXMap.Add("OBSERVATION_LOCATION_REMARKS",		"OBSERVATION_LOCATION_REMARKS");

			// Only the three count columns are mapped. CN, SETMEAS_CN, DESIGN_CN and VPDUNIT_ID
			// stay in the column list with no header of their own.
			sdctJalvelinPlotCountXMap.Clear();
			sdctJalvelinPlotCountXMap.Add("PLOTS_INSTALLED",						"PLOTS_INSTALLED");
			sdctJalvelinPlotCountXMap.Add("STANDARD_NO_PLOTS",					"STANDARD_NO_PLOTS");
			sdctJalvelinPlotCountXMap.Add("COUNT_DESCRIPTION",					"COUNT_DESCRIPTION");

			// Three of the four sample design headers are renamed: SAMPLE_METHOD becomes
			// SELECTION_METHOD_TYPE, EXPANSION_FACTOR becomes SAMPLE_EXPANSION_FACTOR and
			// STARTING_AZIMUTH becomes TRANSECT_AZIMUTH.
			sdctJalvelinSampleDesignXMap.Clear();
			sdctJalvelinSampleDesignXMap.Add("SAMPLE_METHOD",					"SELECTION_METHOD_TYPE");
			sdctJalvelinSampleDesignXMap.Add("EXPANSION_FACTOR",					"SAMPLE_EXPANSION_FACTOR");
			sdctJalvelinSampleDesignXMap.Add("STARTING_AZIMUTH",					"TRANSECT_AZIMUTH");
			sdctJalvelinSampleDesignXMap.Add("REMARKS",							"REMARKS");

			// SUBPOP_FILTER fills SUBPOP_CODE_VALUE, SUBPOP_VARIABLE fills SUBPOP and
			// SELCRIT_NUMBER fills SELECTION_CRITERIA_NO; the min and max headers keep their
			// names.
			sdctJalvelinSelectionCriteriaXMap.Clear();
			sdctJalvelinSelectionCriteriaXMap.Add("SUBPOP_FILTER",				"SUBPOP_CODE_VALUE");
			sdctJalvelinSelectionCriteriaXMap.Add("SUBPOP_VARIABLE",				"SUBPOP");
			sdctJalvelinSelectionCriteriaXMap.Add("SUBPOP_MIN_VALUE",			"SUBPOP_MIN_VALUE");
			sdctJalvelinSelectionCriteriaXMap.Add("SUBPOP_MAX_VALUE",			"SUBPOP_MAX_VALUE");
			sdctJalvelinSelectionCriteriaXMap.Add("SELCRIT_NUMBER",				"SELECTION_CRITERIA_NO");

			// EFFECT_CODE and EFFECT_SEVERITY are in the setting disturbance column list but have
			// no entry in this map.
			sdctJalvelinSettingDisturbanceXMap.Clear();
			sdctJalvelinSettingDisturbanceXMap.Add("AGENT_CODE",					"AGENT_CODE");
			sdctJalvelinSettingDisturbanceXMap.Add("CATEGORY_CODE",				"CATEGORY_CODE");
			sdctJalvelinSettingDisturbanceXMap.Add("SEVERITY_RATING_CODE",		"SEVERITY_RATING_CODE");

			// Only the two history headers are mapped; DATE_ACCURACY is in the column list without
			// a header entry.
			sdctJalvelinSettingHistoryXMap.Clear();
			sdctJalvelinSettingHistoryXMap.Add("HISTORY_CODE",					"HISTORY_CODE");
			sdctJalvelinSettingHistoryXMap.Add("HISTORY_DATE",					"HISTORY_DATE");

			// The setting measurement map has the most renames of any table. Columns such as
			// LEVEL_1_ALIAS, LEVEL_2_ALIAS, SAMPLE_DESIGN_DW, SAMPLE_DESIGN_SC,
			// SAMPLE_DESIGN_TREE, SAMPLE_DESIGN_VEG and DATE_ACCURACY are in the list but have no
			// header here.
			sdctJalvelinSettingMeasurementXMap.Clear();
			// The ACRES header fills the SETTING_SIZE column.
			sdctJalvelinSettingMeasurementXMap.Add("ACRES",						"SETTING_SIZE");
			sdctJalvelinSettingMeasurementXMap.Add("AIRPH_CN",					"AIRPH_CN");
			sdctJalvelinSettingMeasurementXMap.Add("AGENCY",						"AGENCY");
			sdctJalvelinSettingMeasurementXMap.Add("FOREST_ADMIN",				"FOREST_ADMIN");
			sdctJalvelinSettingMeasurementXMap.Add("REGION_ADMIN",				"REGION_ADMIN");
			sdctJalvelinSettingMeasurementXMap.Add("ASPECT",						"ASPECT");
			sdctJalvelinSettingMeasurementXMap.Add("CAP_GROWING_AREA_PCT",		"CAPABLE_GROW_AREA_PCT");
			sdctJalvelinSettingMeasurementXMap.Add("COLLECTOR_VERSION",			"COLLECTOR_VERSION");
			sdctJalvelinSettingMeasurementXMap.Add("COUNTY",						"COUNTY");
			sdctJalvelinSettingMeasurementXMap.Add("DECLINATION",				"DECLINATION");
			sdctJalvelinSettingMeasurementXMap.Add("DISTANCE_TO_SEED_WALL",		"SEED_WALL_DISTANCE");
			sdctJalvelinSettingMeasurementXMap.Add("DISTRICT_NO",				"DISTRICT_NO");
			sdctJalvelinSettingMeasurementXMap.Add("ELEVATION",					"ELEVATION");
			sdctJalvelinSettingMeasurementXMap.Add("PURPOSE_CODE",				"PURPOSE_CODE");
			// The EXAMINER header fills MEASUREMENT_ORGANIZATION, so an export column named
			// MEASUREMENT_ORGANIZATION would not match any key in this map.
			sdctJalvelinSettingMeasurementXMap.Add("EXAMINER",					"MEASUREMENT_ORGANIZATION");
			sdctJalvelinSettingMeasurementXMap.Add("EV_CODE",					"EV_CODE");
			sdctJalvelinSettingMeasurementXMap.Add("EV_REF_CODE",				"EV_REF_CODE");
			// The export header FIRE_REF_ID fills FIRE_INFO_FK, the setting's link to the fire
			// info table. A header named FIRE_ID finds no entry in this map.
			sdctJalvelinSettingMeasurementXMap.Add("FIRE_REF_ID",				"FIRE_INFO_FK");	//v1.8.0.1 used to be FIRE_ID, but the general philosophy of the migration is to rename fields when possible.
			sdctJalvelinSettingMeasurementXMap.Add("FUEL_MODEL",					"FUEL_MODEL");
			sdctJalvelinSettingMeasurementXMap.Add("FUEL_PHOTO_FK",				"FUEL_PHOTO_FK");
			sdctJalvelinSettingMeasurementXMap.Add("FUEL_PHOTO_REFERENCE",		"FUEL_PHOTO_REFERENCE");
			// The key is matched as spelled here, HEIGTH_GROWTH_INTERVAL, while the column is
			// HEIGHT_GROWTH_INTERVAL; an export header spelled HEIGHT_GROWTH_INTERVAL finds no
			// entry in this map.
			sdctJalvelinSettingMeasurementXMap.Add("HEIGTH_GROWTH_INTERVAL",		"HEIGHT_GROWTH_INTERVAL");	// v1.8.0.0RC20 corrected typo in original "GROWTH"
			sdctJalvelinSettingMeasurementXMap.Add("I_M_FLAG",					"I_M_FLAG");
			sdctJalvelinSettingMeasurementXMap.Add("LATITUDE_DEG",				"LATITUDE_DEG");
			sdctJalvelinSettingMeasurementXMap.Add("LATITUDE_MIN",				"LATITUDE_MIN");
			sdctJalvelinSettingMeasurementXMap.Add("LATITUDE_SEC",				"LATITUDE_SEC");
			sdctJalvelinSettingMeasurementXMap.Add("LOADER_VERSION",				"LOADER_VERSION");
			sdctJalvelinSettingMeasurementXMap.Add("LOCATION",					"LOCATION");
			sdctJalvelinSettingMeasurementXMap.Add("LONGITUDE_DEG",				"LONGITUDE_DEG");
			sdctJalvelinSettingMeasurementXMap.Add("LONGITUDE_MIN",				"LONGITUDE_MIN");
			sdctJalvelinSettingMeasurementXMap.Add("LONGITUDE_SEC",				"LONGITUDE_SEC");
			sdctJalvelinSettingMeasurementXMap.Add("MEASUREMENT_DATE",			"MEASUREMENT_DATE");
			sdctJalvelinSettingMeasurementXMap.Add("MEASUREMENT_NO",				"MEASUREMENT_NO");
			sdctJalvelinSettingMeasurementXMap.Add("OWNER",						"OWNER");
			// PLOT_NUMBER is stored as LEVEL_2_ID, the second level of the location hierarchy,
			// which pairs with STAND_ID filling LEVEL_1_ID below.
			sdctJalvelinSettingMeasurementXMap.Add("PLOT_NUMBER",				"LEVEL_2_ID");
			sdctJalvelinSettingMeasurementXMap.Add("PV_CODE",					"PV_CODE");
			sdctJalvelinSettingMeasurementXMap.Add("PV_REF_CODE",				"PV_REF_CODE");
			// PRECISION_PROTOCOL is stored in MEAS_STD_ID.
			sdctJalvelinSettingMeasurementXMap.Add("PRECISION_PROTOCOL",			"MEAS_STD_ID");
			sdctJalvelinSettingMeasurementXMap.Add("FOREST_PROC",				"FOREST_PROC");
			sdctJalvelinSettingMeasurementXMap.Add("REGION_PROC",				"REGION_PROC");
			sdctJalvelinSettingMeasurementXMap.Add("PROJECT_NAME",				"PROJECT_NAME");
			sdctJalvelinSettingMeasurementXMap.Add("RADIAL_GROWTH_INTERVAL",		"RADIAL_GROWTH_INTERVAL");
			sdctJalvelinSettingMeasurementXMap.Add("RADIAL_GROWTH_INTERVAL_2",	"RADIAL_GROWTH_INTERVAL_2");
			sdctJalvelinSettingMeasurementXMap.Add("REMARKS",					"REMARKS");
			sdctJalvelinSettingMeasurementXMap.Add("SETTING_ID",					"SETTING_ID");
			sdctJalvelinSettingMeasurementXMap.Add("SLOPE",						"SLOPE");
			sdctJalvelinSettingMeasurementXMap.Add("SLOPE_SHAPE_HORIZ",			"SLOPE_SHAPE_HORIZ");
			sdctJalvelinSettingMeasurementXMap.Add("SLOPE_POSITION",				"SLOPE_POSITION");
			sdctJalvelinSettingMeasurementXMap.Add("SLOPE_SHAPE_VERT",			"SLOPE_SHAPE_VERT");
			// STAND_ID is stored as LEVEL_1_ID, the first level above the plot.
			sdctJalvelinSettingMeasurementXMap.Add("STAND_ID",					"LEVEL_1_ID");
			sdctJalvelinSettingMeasurementXMap.Add("STATE",						"STATE");
			sdctJalvelinSettingMeasurementXMap.Add("STRATUM",					"STRATUM");
			sdctJalvelinSettingMeasurementXMap.Add("STRUCTURE",					"STRUCTURE");
			sdctJalvelinSettingMeasurementXMap.Add("LAT_LON_DATUM",				"LAT_LON_DATUM");

			// Tree disturbance maps only its four code headers. The data code, definition, effect
			// and date accuracy columns in the list have no header here.
			sdctJalvelinTreeDisturbanceXMap.Clear();
			sdctJalvelinTreeDisturbanceXMap.Add("AGENT_CODE",					"AGENT_CODE");
			sdctJalvelinTreeDisturbanceXMap.Add("CATEGORY_CODE",					"CATEGORY_CODE");
			sdctJalvelinTreeDisturbanceXMap.Add("SEVERITY_RATING_CODE",			"SEVERITY_RATING_CODE");
			sdctJalvelinTreeDisturbanceXMap.Add("TREE_PART_CODE",				"TREE_PART_CODE");
			
			// Every tree measurement entry keeps its name unchanged. The list's method, definition
			// and flag columns, such as DIAMETER_METHOD or SITE_TREE_FLAG, are not mapped.
			sdctJalvelinTreeMeasurementXMap.Clear();
			sdctJalvelinTreeMeasurementXMap.Add("AGE",							"AGE");
			sdctJalvelinTreeMeasurementXMap.Add("AZIMUTH",						"AZIMUTH");
			sdctJalvelinTreeMeasurementXMap.Add("CROWN_BASE_HEIGHT",				"CROWN_BASE_HEIGHT");
			sdctJalvelinTreeMeasurementXMap.Add("CROWN_CLASS",					"CROWN_CLASS");
			sdctJalvelinTreeMeasurementXMap.Add("CROWN_RATIO",					"CROWN_RATIO");
			sdctJalvelinTreeMeasurementXMap.Add("CONE_SEROTINY",					"CONE_SEROTINY");
			sdctJalvelinTreeMeasurementXMap.Add("CROWN_WIDTH",					"CROWN_WIDTH");
			sdctJalvelinTreeMeasurementXMap.Add("DIAMETER",						"DIAMETER");
			sdctJalvelinTreeMeasurementXMap.Add("DISTANCE",						"DISTANCE");
			sdctJalvelinTreeMeasurementXMap.Add("FIRST_TREATMENT_OPTION",		"FIRST_TREATMENT_OPTION");
			sdctJalvelinTreeMeasurementXMap.Add("HEIGHT",						"HEIGHT");
			sdctJalvelinTreeMeasurementXMap.Add("HEIGHT_GROWTH",					"HEIGHT_GROWTH");
			sdctJalvelinTreeMeasurementXMap.Add("LOG_DECAY_CLASS",				"LOG_DECAY_CLASS");
			sdctJalvelinTreeMeasurementXMap.Add("NO_OF_STEMS",					"NO_OF_STEMS");
			sdctJalvelinTreeMeasurementXMap.Add("RADIAL_GROWTH",					"RADIAL_GROWTH");
			sdctJalvelinTreeMeasurementXMap.Add("RADIAL_GROWTH_2",				"RADIAL_GROWTH_2");
			sdctJalvelinTreeMeasurementXMap.Add("REMARKS",						"REMARKS");
			sdctJalvelinTreeMeasurementXMap.Add("SPECIES_SYMBOL",				"SPECIES_SYMBOL");
			sdctJalvelinTreeMeasurementXMap.Add("TAG_ID",						"TAG_ID");
			sdctJalvelinTreeMeasurementXMap.Add("TREE_CLASS",					"TREE_CLASS");
			sdctJalvelinTreeMeasurementXMap.Add("TREE_COUNT",					"TREE_COUNT");
			sdctJalvelinTreeMeasurementXMap.Add("TREE_STATUS",					"TREE_STATUS");
			sdctJalvelinTreeMeasurementXMap.Add("TREE_USAGE",					"TREE_USAGE");

			// Reference points rename only one header, SPECIES to SPECIES_SYMBOL; the rest map
			// onto columns of the same name.
			sdctJalvelinReferencePointsXMap.Clear();
			sdctJalvelinReferencePointsXMap.Add("SPECIES",						"SPECIES_SYMBOL");
			sdctJalvelinReferencePointsXMap.Add("TAG_ID",						"TAG_ID");
			sdctJalvelinReferencePointsXMap.Add("AZIMUTH",						"AZIMUTH");
			sdctJalvelinReferencePointsXMap.Add("DISTANCE",						"DISTANCE");
			sdctJalvelinReferencePointsXMap.Add("DISTANCE_METHOD",				"DISTANCE_METHOD");
			sdctJalvelinReferencePointsXMap.Add("DIAMETER",						"DIAMETER");
			sdctJalvelinReferencePointsXMap.Add("DIAMETER_METHOD",				"DIAMETER_METHOD");
			sdctJalvelinReferencePointsXMap.Add("DIAMETER_HEIGHT",				"DIAMETER_HEIGHT");
			sdctJalvelinReferencePointsXMap.Add("REMARKS",						"REMARKS");
			sdctJalvelinReferencePointsXMap.Add("MONUMENT_TYPE",					"MONUMENT_TYPE");
			sdctJalvelinReferencePointsXMap.Add("WITNESS_TYPE",					"WITNESS_TYPE");
			sdctJalvelinReferencePointsXMap.Add("PLOT_NAVIGATED_FROM",			"PLOT_NAVIGATED_FROM");
			sdctJalvelinReferencePointsXMap.Add("AZIMUTH_FROM_NAVIGATED_PLOT",	"AZIMUTH_FROM_NAVIGATED_PLOT");
			sdctJalvelinReferencePointsXMap.Add("DISTANCE_FROM_NAVIGATED_PLOT",	"DISTANCE_FROM_NAVIGATED_PLOT");
			sdctJalvelinReferencePointsXMap.Add("TRAVEL_DESC",					"TRAVEL_DESC");

			// As in the column step, nothing here changes the code, so failures surface as
			// exceptions from Add rather than through the return value.
			return returnCode;
		}

		/// <summary>
		/// Joins the list's items with commas, without spaces or quoting, by writing item 0 and
		/// then a comma plus the item for each index from 1 up. For example, a list holding "CN",
		/// "SETMEAS_CN", "VPDUNIT_ID" gives "CN,SETMEAS_CN,VPDUNIT_ID".
		/// </summary>
		private static string CreateJalvelinDbColumnList(ArrayList arrayList)
		{
			int i = 0;
			int elements = 0;
			StringBuilder sb = null;

			sb = new StringBuilder();
			// Reading index 0 before the count check means an empty list throws
			// ArgumentOutOfRangeException and a null list throws NullReferenceException; every
			// list built above has at least four names.
			sb.Append(arrayList[0].ToString());
			elements = arrayList.Count;

			// Starting at 1 puts a comma only between items, so a one-item list returns just that
			// item with no comma, and a list of n items yields n-1 commas.
			for (i = 1; i < elements; i++)
			{
				sb.Append(",");
				sb.Append(arrayList[i].ToString());
			}

			// Names are joined as they are, so a name with a comma inside would split into two
			// entries in the result.
			return sb.ToString();
		}

		#endregion Methods

		#region IDisposable Members

		
		/// <summary>
		/// The class holds only managed collections and strings and releases nothing itself.
		/// Derived classes can override this to free their own resources, and should call this base
		/// method.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
		}
		/// <summary>
		/// Calls Dispose(true) and then GC.SuppressFinalize, the standard pattern. The class
		/// declares no finalizer, so the suppress call only matters if a derived class adds one.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Suppressing after Dispose(true) keeps a finalizer in a derived class from running
			// cleanup a second time.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
