/*
 * Names, formats, justifications and column maps of the data report's sections.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace ExamsDataReport
{
    /// <summary>
    /// Holds, for each section of the data report, parallel lists of column header labels,
    /// composite format strings and justification codes. It also holds a dictionary from each
    /// header label to the field name that column's value is read from. Every field is null until
    /// InitializeDataReportMetadata runs, and each call after that replaces all lists and
    /// dictionaries with new objects instead of appending to them. Within a section the lists line
    /// up by index, so column i is described by element i of each list, and column order lives only
    /// in the header list. The fire sections add a separate header format list.
    /// </summary>
    public class DataReportMetadata
    {
        /// <summary>
        /// Each section uses the same field pattern: HdrFlds holds the header labels, ValFormat
        /// holds one composite format string per column, ValJustify holds one justification code
        /// per column, and the matching sdct dictionary maps each label to a field name. Because
        /// the fields are public and mutable, any entry added to one list must also be added at the
        /// same position in its siblings. Otherwise index i in one list starts describing a
        /// different column than index i in the others.
        /// </summary>
        public ArrayList arlDnwdyMeasHdrFlds;
        public ArrayList arlDnwdyMeasValFormat;
        public ArrayList arlDnwdyMeasValJustify;
        /// <summary>
        /// The fire sections are the only ones with a HdrFormat list. Their header labels and
        /// values get separate format strings, so a header can be left-aligned while its value is
        /// formatted right-aligned and then re-justified by its "L" code.
        /// </summary>
        public ArrayList arlFireBehaviorHdrFlds;
        public ArrayList arlFireBehaviorHdrFormat;
        public ArrayList arlFireBehaviorValFormat;
        public ArrayList arlFireBehaviorValJustify;
        public ArrayList arlFireInformationHdrFlds;
        public ArrayList arlFireInformationHdrFormat;
        public ArrayList arlFireInformationValFormat;
        public ArrayList arlFireInformationValJustify;
        public ArrayList arlFireObservationHdrFlds;
        public ArrayList arlFireObservationHdrFormat;
        public ArrayList arlFireObservationValFormat;
        public ArrayList arlFireObservationValJustify;
        public ArrayList arlFireSiteInfoHdrFlds;
        public ArrayList arlFireSiteInfoHdrFormat;
        public ArrayList arlFireSiteInfoValFormat;
        public ArrayList arlFireSiteInfoValJustify;
        public ArrayList arlFireWeatherHdrFlds;
        public ArrayList arlFireWeatherHdrFormat;
        public ArrayList arlFireWeatherValFormat;
        public ArrayList arlFireWeatherValJustify;
        /// <summary>
        /// Firefuels is split into two header blocks, Sct1 and Sct2, but both blocks share the
        /// single sdctFirefuelsXMap dictionary. The second block reuses the first block's FIRE ID,
        /// DATE and TIME labels without adding them to the map a second time.
        /// </summary>
        public ArrayList arlFirefuelsSct1HdrFlds;
        public ArrayList arlFirefuelsSct1HdrFormat;
        public ArrayList arlFirefuelsSct1ValFormat;
        public ArrayList arlFirefuelsSct1ValJustify;
        public ArrayList arlFirefuelsSct2HdrFlds;
        public ArrayList arlFirefuelsSct2HdrFormat;
        public ArrayList arlFirefuelsSct2ValFormat;
        public ArrayList arlFirefuelsSct2ValJustify;
        public ArrayList arlPlotHistoryHdrFlds;
        public ArrayList arlPlotHistoryValFormat;
        public ArrayList arlPlotHistoryValJustify;
        public ArrayList arlPlotMeasHdrFlds;
        public ArrayList arlPlotMeasValFormat;
        public ArrayList arlPlotMeasValJustify;
        public ArrayList arlPlotRemarksHdrFlds;
        public ArrayList arlPlotRemarksValFormat;
        public ArrayList arlPlotRemarksValJustify;
        /// <summary>
        /// Unlike every other section, plots by sample design has only a header list and a value
        /// format list. It has no ValJustify list and no XMap dictionary, so code that expects
        /// those two fields for every section finds nothing declared for this one.
        /// </summary>
        public ArrayList arlPlotSampleDesignHdrFlds;
        public ArrayList arlPlotSampleDesignValFormat;
        /// <summary>
        /// The three SettingData blocks each have their own three lists, but they all resolve
        /// labels through the one sdctSettingDataXMap declared below.
        /// </summary>
        public ArrayList arlSettingDataSct1HdrFlds;
        public ArrayList arlSettingDataSct1ValFormat;
        public ArrayList arlSettingDataSct1ValJustify;
        public ArrayList arlSettingDataSct2HdrFlds;
        public ArrayList arlSettingDataSct2ValFormat;
        public ArrayList arlSettingDataSct2ValJustify;
        public ArrayList arlSettingDataSct3HdrFlds;
        public ArrayList arlSettingDataSct3ValFormat;
        public ArrayList arlSettingDataSct3ValJustify;
        public ArrayList arlSettingDesignHdrFlds;
        public ArrayList arlSettingDesignValFormat;
        public ArrayList arlSettingDesignValJustify;
        public ArrayList arlSettingRemarksHdrFlds;
        public ArrayList arlSettingRemarksValFormat;
        public ArrayList arlSettingRemarksValJustify;
        public ArrayList arlSfcMeasHdrFlds;
        public ArrayList arlSfcMeasValFormat;
        public ArrayList arlSfcMeasValJustify;
        public ArrayList arlSpeciesMgtIntHdrFlds;
        public ArrayList arlSpeciesMgtIntValFormat;
        public ArrayList arlSpeciesMgtIntValJustify;
        public ArrayList arlStandDamageHdrFlds;
        public ArrayList arlStandDamageValFormat;
        public ArrayList arlStandDamageValJustify;
        public ArrayList arlTreeDamageHdrFlds;
        public ArrayList arlTreeDamageValFormat;
        public ArrayList arlTreeDamageValJustify;
        public ArrayList arlTreeMeasurementHdrFlds;
        public ArrayList arlTreeMeasurementValFormat;
        public ArrayList arlTreeMeasurementValJustify;
        public ArrayList arlTreeRemarksHdrFlds;
        public ArrayList arlTreeRemarksValFormat;
        public ArrayList arlTreeRemarksValJustify;
        public ArrayList arlVegMeasByLifeformHdrFlds;
        public ArrayList arlVegMeasByLifeformValFormat;
        public ArrayList arlVegMeasByLifeformValJustify;
        public ArrayList arlVegMeasBySpeciesHdrFlds;
        public ArrayList arlVegMeasBySpeciesLayerHdrFlds;
        public ArrayList arlVegMeasBySpeciesLayerValFormat;
        public ArrayList arlVegMeasBySpeciesLayerValJustify;
        public ArrayList arlVegMeasBySpeciesValFormat;
        public ArrayList arlVegMeasBySpeciesValJustify;
        public ArrayList arlWitnessTreesHdrFlds;
        public ArrayList arlWitnessTreesRemarksHdrFlds;
        public ArrayList arlWitnessTreesRemarksValFormat;
        public ArrayList arlWitnessTreesRemarksValJustify;
        public ArrayList arlWitnessTreesTravelHdrFlds;
        public ArrayList arlWitnessTreesTravelValFormat;
        public ArrayList arlWitnessTreesTravelValJustify;
        public ArrayList arlWitnessTreesValFormat;
        public ArrayList arlWitnessTreesValJustify;
        /// <summary>
        /// StringDictionary stores its keys in lower case and compares them case-insensitively, so
        /// "REGION" and "region" name the same entry. Its indexer returns null for a label that was
        /// never added and throws on a null key. Add throws an ArgumentException when a key is
        /// already present, which is why labels must be unique within each dictionary. The
        /// dictionary is hash-based and keeps no order, so column order always comes from the
        /// HdrFlds list.
        /// </summary>
        public System.Collections.Specialized.StringDictionary sdctDnwdyMeasXMap;
        public System.Collections.Specialized.StringDictionary sdctFireBehaviorXMap;
        public System.Collections.Specialized.StringDictionary sdctFireInformationXMap;
        public System.Collections.Specialized.StringDictionary sdctFireObservationXMap;
        public System.Collections.Specialized.StringDictionary sdctFireSiteInfoXMap;
        public System.Collections.Specialized.StringDictionary sdctFireWeatherXMap;
        /// <summary>
        /// A single map shared by Firefuels Sct1 and Sct2. It is created only in the Sct1 block, so
        /// the Sct2 block must keep running after it or its Add calls would hit a null reference.
        /// </summary>
        public System.Collections.Specialized.StringDictionary sdctFirefuelsXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotHistoryXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotMeasXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotRemarksXMap;
        /// <summary>
        /// A single map shared by all three SettingData blocks. A label reused across those blocks
        /// would make Add throw, so the three blocks currently use 39 distinct labels between them.
        /// </summary>
        public System.Collections.Specialized.StringDictionary sdctSettingDataXMap;
        public System.Collections.Specialized.StringDictionary sdctSettingDesignXMap;
        public System.Collections.Specialized.StringDictionary sdctSettingRemarksXMap;
        public System.Collections.Specialized.StringDictionary sdctSfcMeasXMap;
        public System.Collections.Specialized.StringDictionary sdctSpeciesMgtIntXMap;
        public System.Collections.Specialized.StringDictionary sdctStandDamageXMap;
        public System.Collections.Specialized.StringDictionary sdctTreeDamageXMap;
        public System.Collections.Specialized.StringDictionary sdctTreeMeasurementXMap;
        public System.Collections.Specialized.StringDictionary sdctTreeRemarksXMap;
        public System.Collections.Specialized.StringDictionary sdctVegMeasByLifeformXMap;
        public System.Collections.Specialized.StringDictionary sdctVegMeasBySpeciesLayerXMap;
        public System.Collections.Specialized.StringDictionary sdctVegMeasBySpeciesXMap;
        public System.Collections.Specialized.StringDictionary sdctWitnessTreesRemarksXMap;
        public System.Collections.Specialized.StringDictionary sdctWitnessTreesTravelXMap;
        public System.Collections.Specialized.StringDictionary sdctWitnessTreesXMap;

        /// <summary>
        /// Fills every list and dictionary in one pass, section by section, and returns 0 on every
        /// path that completes. Success carries no other status. A failure surfaces only as an
        /// exception, such as the ArgumentException that StringDictionary.Add raises on a duplicate
        /// label. That exception would leave the sections processed so far newly built and the rest
        /// holding whatever they held before the call. Calling the method again rebuilds everything
        /// from scratch, so repeated calls do not accumulate duplicates. Callers still holding the
        /// old list objects keep the old contents.
        /// </summary>
        public int InitializeDataReportMetadata()
        {
            // Setting: three blocks of one SETTING_DATA row sharing one column map. "L" moves the padding of a
            // right-aligned value to its end; any other justification keeps the alignment of the format.
            arlSettingDataSct1HdrFlds = new ArrayList();
            arlSettingDataSct1ValFormat = new ArrayList();
            arlSettingDataSct1ValJustify = new ArrayList();
            // The shared setting map is created only here, before the first block. The Sct2 and
            // Sct3 blocks add to it without creating it, so moving either block above this line
            // would throw a NullReferenceException.
            sdctSettingDataXMap = new StringDictionary();
            // A negative alignment pads on the right. For example, String.Format("{0,-6}", "R1")
            // gives "R1" followed by four spaces. Composite formatting never truncates, so a value
            // longer than six characters simply widens its column.
            arlSettingDataSct1HdrFlds.Add("REGION"); arlSettingDataSct1ValFormat.Add("{0,-6}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("REGION", "REGION_ADMIN");
            arlSettingDataSct1HdrFlds.Add("FOREST"); arlSettingDataSct1ValFormat.Add("{0,-6}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("FOREST", "FOREST_ADMIN");
            arlSettingDataSct1HdrFlds.Add("DISTRICT"); arlSettingDataSct1ValFormat.Add("{0,-8}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("DISTRICT", "DISTRICT_NO");
            arlSettingDataSct1HdrFlds.Add("STAND"); arlSettingDataSct1ValFormat.Add("{0,-6}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("STAND", "STAND_ID");
            arlSettingDataSct1HdrFlds.Add("SETTING"); arlSettingDataSct1ValFormat.Add("{0,-7}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("SETTING", "SETTING_ID");
            arlSettingDataSct1HdrFlds.Add("MEAS DATE"); arlSettingDataSct1ValFormat.Add("{0,-10}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("MEAS DATE", "MEASUREMENT_DATE");
            arlSettingDataSct1HdrFlds.Add("EXAM"); arlSettingDataSct1ValFormat.Add("{0,-4}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("EXAM", "EXAM_CODE");
            arlSettingDataSct1HdrFlds.Add("PURPOSE"); arlSettingDataSct1ValFormat.Add("{0,-7}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("PURPOSE", "PURPOSE_CODE");
            // The EXAMINER column is 15 wide. A 20-character examiner name would print all 20
            // characters and push every later column on the row five positions to the right,
            // because the format string pads but never cuts.
            arlSettingDataSct1HdrFlds.Add("EXAMINER"); arlSettingDataSct1ValFormat.Add("{0,-15}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("EXAMINER", "EXAMINER");
            arlSettingDataSct1HdrFlds.Add("PROJECT"); arlSettingDataSct1ValFormat.Add("{0,-25}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("PROJECT", "PROJECT_NAME");
            // ACRES is the only right-aligned column in this block. For example, "{0,8}" applied
            // to 12.5 gives four spaces followed by "12.5". The format string carries no numeric
            // format specifier, so the digits shown are whatever the value's own ToString
            // produces.
            arlSettingDataSct1HdrFlds.Add("ACRES"); arlSettingDataSct1ValFormat.Add("{0,8}"); arlSettingDataSct1ValJustify.Add("R"); sdctSettingDataXMap.Add("ACRES", "ACRES");

            // Only the three lists are created here. The map already exists and gains this block's
            // 15 entries, none of which repeats a Sct1 label.
            arlSettingDataSct2HdrFlds = new ArrayList();
            arlSettingDataSct2ValFormat = new ArrayList();
            arlSettingDataSct2ValJustify = new ArrayList();
            arlSettingDataSct2HdrFlds.Add("OWNER"); arlSettingDataSct2ValFormat.Add("{0,-5}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("OWNER", "OWNER");
            arlSettingDataSct2HdrFlds.Add("STATE"); arlSettingDataSct2ValFormat.Add("{0,-5}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("STATE", "STATE");
            arlSettingDataSct2HdrFlds.Add("COUNTY"); arlSettingDataSct2ValFormat.Add("{0,-6}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("COUNTY", "COUNTY");
            // The six latitude and longitude parts all use the same right-aligned width of 7,
            // matching the LAT and LON columns of the plot measurement block. Values from the two
            // sections therefore line up at the same widths.
            arlSettingDataSct2HdrFlds.Add("LAT DEG"); arlSettingDataSct2ValFormat.Add("{0,7}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("LAT DEG", "LATITUDE_DEG");
            arlSettingDataSct2HdrFlds.Add("LAT MIN"); arlSettingDataSct2ValFormat.Add("{0,7}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("LAT MIN", "LATITUDE_MIN");
            arlSettingDataSct2HdrFlds.Add("LAT SEC"); arlSettingDataSct2ValFormat.Add("{0,7}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("LAT SEC", "LATITUDE_SEC");
            arlSettingDataSct2HdrFlds.Add("LON DEG"); arlSettingDataSct2ValFormat.Add("{0,7}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("LON DEG", "LONGITUDE_DEG");
            arlSettingDataSct2HdrFlds.Add("LON MIN"); arlSettingDataSct2ValFormat.Add("{0,7}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("LON MIN", "LONGITUDE_MIN");
            arlSettingDataSct2HdrFlds.Add("LON SEC"); arlSettingDataSct2ValFormat.Add("{0,7}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("LON SEC", "LONGITUDE_SEC");
            // DATUM, which maps to LAT_LON_DATUM, is left-aligned text. It sits between the
            // right-aligned coordinate columns and DECL, so its padding falls on its right rather
            // than its left.
            arlSettingDataSct2HdrFlds.Add("DATUM"); arlSettingDataSct2ValFormat.Add("{0,-6}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("DATUM", "LAT_LON_DATUM");
            arlSettingDataSct2HdrFlds.Add("DECL"); arlSettingDataSct2ValFormat.Add("{0,4}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("DECL", "DECLINATION");
            arlSettingDataSct2HdrFlds.Add("ELEV"); arlSettingDataSct2ValFormat.Add("{0,5}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("ELEV", "ELEVATION");
            arlSettingDataSct2HdrFlds.Add("SLOPE"); arlSettingDataSct2ValFormat.Add("{0,5}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("SLOPE", "SLOPE");
            arlSettingDataSct2HdrFlds.Add("ASPECT"); arlSettingDataSct2ValFormat.Add("{0,6}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("ASPECT", "ASPECT");
            // LOCATION is left-aligned at 25, the same width as PROJECT in the first block, and it
            // ends the second setting row.
            arlSettingDataSct2HdrFlds.Add("LOCATION"); arlSettingDataSct2ValFormat.Add("{0,-25}"); arlSettingDataSct2ValJustify.Add("R"); sdctSettingDataXMap.Add("LOCATION", "LOCATION");

            // The third block again creates only its lists. Its 13 labels are added to the shared
            // setting map, and none of them repeats a label already used in Sct1 or Sct2.
            arlSettingDataSct3HdrFlds = new ArrayList();
            arlSettingDataSct3ValFormat = new ArrayList();
            arlSettingDataSct3ValJustify = new ArrayList();
            arlSettingDataSct3HdrFlds.Add("PV CODE"); arlSettingDataSct3ValFormat.Add("{0,-7}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("PV CODE", "PV_CODE");
            arlSettingDataSct3HdrFlds.Add("PV REF"); arlSettingDataSct3ValFormat.Add("{0,-6}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("PV REF", "PV_REF_CODE");
            arlSettingDataSct3HdrFlds.Add("EV CODE"); arlSettingDataSct3ValFormat.Add("{0,-7}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("EV CODE", "EV_CODE");
            arlSettingDataSct3HdrFlds.Add("EV REF"); arlSettingDataSct3ValFormat.Add("{0,-6}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("EV REF", "EV_REF_CODE");
            arlSettingDataSct3HdrFlds.Add("STRATUM"); arlSettingDataSct3ValFormat.Add("{0,-7}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("STRATUM", "STRATUM");
            arlSettingDataSct3HdrFlds.Add("STRUCTURE"); arlSettingDataSct3ValFormat.Add("{0,-9}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("STRUCTURE", "STRUCTURE");
            arlSettingDataSct3HdrFlds.Add("FUEL MODEL"); arlSettingDataSct3ValFormat.Add("{0,-10}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("FUEL MODEL", "FUEL_MODEL");
            arlSettingDataSct3HdrFlds.Add("FUEL PHOTO"); arlSettingDataSct3ValFormat.Add("{0,-10}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("FUEL PHOTO", "FUEL_PHOTO_REFERENCE");
            arlSettingDataSct3HdrFlds.Add("SLOPE POS"); arlSettingDataSct3ValFormat.Add("{0,-9}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("SLOPE POS", "SLOPE_POSITION");
            // The growth interval columns are right-aligned, with widths 11 and 12 equal to the
            // lengths of their labels. The map value is used exactly as it is spelled here, since
            // it is the string stored for later lookup.
            arlSettingDataSct3HdrFlds.Add("HT GROW INT"); arlSettingDataSct3ValFormat.Add("{0,11}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("HT GROW INT", "HEIGTH_GROWTH_INTERVAL");
            arlSettingDataSct3HdrFlds.Add("RAD GROW INT"); arlSettingDataSct3ValFormat.Add("{0,12}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("RAD GROW INT", "RADIAL_GROWTH_INTERVAL");
            arlSettingDataSct3HdrFlds.Add("PRECISION"); arlSettingDataSct3ValFormat.Add("{0,-9}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("PRECISION", "PRECISION_PROTOCOL");
            arlSettingDataSct3HdrFlds.Add("USER CODE"); arlSettingDataSct3ValFormat.Add("{0,-9}"); arlSettingDataSct3ValJustify.Add("R"); sdctSettingDataXMap.Add("USER CODE", "USER_CODE");

            arlSettingRemarksHdrFlds = new ArrayList();
            arlSettingRemarksValFormat = new ArrayList();
            arlSettingRemarksValJustify = new ArrayList();
            // Setting remarks get their own dictionary. Their "REMARKS" value also appears in
            // several other maps, which is allowed because only keys need to be unique within a
            // single dictionary, while values may repeat freely.
            sdctSettingRemarksXMap = new StringDictionary();
            // A single column 100 wide, left-aligned, so a remark shorter than 100 characters is
            // padded with trailing spaces up to 100.
            arlSettingRemarksHdrFlds.Add("SETTING REMARKS"); arlSettingRemarksValFormat.Add("{0,-100}"); arlSettingRemarksValJustify.Add("R"); sdctSettingRemarksXMap.Add("SETTING REMARKS", "REMARKS");

            // Damage tables: the category comes before the agent and severity it keys.
            arlStandDamageHdrFlds = new ArrayList();
            arlStandDamageValFormat = new ArrayList();
            arlStandDamageValJustify = new ArrayList();
            sdctStandDamageXMap = new StringDictionary();
            // CATEGORY, AGENT and SEVERITY use widths 34, 36 and 28, the same as the tree damage
            // block below. The two damage tables therefore format their shared columns at matching
            // widths.
            arlStandDamageHdrFlds.Add("CATEGORY"); arlStandDamageValFormat.Add("{0,-34}"); arlStandDamageValJustify.Add("R"); sdctStandDamageXMap.Add("CATEGORY", "CATEGORY_CODE");
            arlStandDamageHdrFlds.Add("AGENT"); arlStandDamageValFormat.Add("{0,-36}"); arlStandDamageValJustify.Add("R"); sdctStandDamageXMap.Add("AGENT", "AGENT_CODE");
            arlStandDamageHdrFlds.Add("SEVERITY"); arlStandDamageValFormat.Add("{0,-28}"); arlStandDamageValJustify.Add("R"); sdctStandDamageXMap.Add("SEVERITY", "SEVERITY_RATING_CODE");

            arlSpeciesMgtIntHdrFlds = new ArrayList();
            arlSpeciesMgtIntValFormat = new ArrayList();
            arlSpeciesMgtIntValJustify = new ArrayList();
            sdctSpeciesMgtIntXMap = new StringDictionary();
            // SPECIES maps to SPECIES_SYMBOL here and in the tree and vegetation blocks, while the
            // witness tree block maps the same label to a different value. Each dictionary is
            // separate, so the same label can resolve to different field names in different
            // sections.
            arlSpeciesMgtIntHdrFlds.Add("SPECIES"); arlSpeciesMgtIntValFormat.Add("{0,-8}"); arlSpeciesMgtIntValJustify.Add("R"); sdctSpeciesMgtIntXMap.Add("SPECIES", "SPECIES_SYMBOL");
            arlSpeciesMgtIntHdrFlds.Add("REMARKS"); arlSpeciesMgtIntValFormat.Add("{0,-60}"); arlSpeciesMgtIntValJustify.Add("R"); sdctSpeciesMgtIntXMap.Add("REMARKS", "REMARKS");

            arlSettingDesignHdrFlds = new ArrayList();
            arlSettingDesignValFormat = new ArrayList();
            arlSettingDesignValJustify = new ArrayList();
            sdctSettingDesignXMap = new StringDictionary();
            arlSettingDesignHdrFlds.Add("METHOD"); arlSettingDesignValFormat.Add("{0,-8}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("METHOD", "SAMPLE_METHOD");
            // Setting design mixes left-aligned codes with right-aligned numbers. EXP FACTOR,
            // START AZ, MIN, MAX and SELCRIT use positive widths, so their padding goes before the
            // value.
            arlSettingDesignHdrFlds.Add("EXP FACTOR"); arlSettingDesignValFormat.Add("{0,10}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("EXP FACTOR", "EXPANSION_FACTOR");
            arlSettingDesignHdrFlds.Add("START AZ"); arlSettingDesignValFormat.Add("{0,8}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("START AZ", "STARTING_AZIMUTH");
            arlSettingDesignHdrFlds.Add("SUBPOP FILTER"); arlSettingDesignValFormat.Add("{0,-13}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("SUBPOP FILTER", "SUBPOP_FILTER");
            arlSettingDesignHdrFlds.Add("SUBPOP VARIABLE"); arlSettingDesignValFormat.Add("{0,-15}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("SUBPOP VARIABLE", "SUBPOP_VARIABLE");
            // Short labels like MIN and MAX are safe here because this dictionary is private to
            // the section. The same labels added to a shared map would collide with any other
            // block using them.
            arlSettingDesignHdrFlds.Add("MIN"); arlSettingDesignValFormat.Add("{0,8}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("MIN", "SUBPOP_MIN_VALUE");
            arlSettingDesignHdrFlds.Add("MAX"); arlSettingDesignValFormat.Add("{0,8}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("MAX", "SUBPOP_MAX_VALUE");
            arlSettingDesignHdrFlds.Add("SELCRIT"); arlSettingDesignValFormat.Add("{0,7}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("SELCRIT", "SELCRIT_NUMBER");
            arlSettingDesignHdrFlds.Add("REMARKS"); arlSettingDesignValFormat.Add("{0,-40}"); arlSettingDesignValJustify.Add("R"); sdctSettingDesignXMap.Add("REMARKS", "REMARKS");

            // Plot: measurement and remarks blocks of one PLOT_DATA row.
            arlPlotMeasHdrFlds = new ArrayList();
            arlPlotMeasValFormat = new ArrayList();
            arlPlotMeasValJustify = new ArrayList();
            sdctPlotMeasXMap = new StringDictionary();
            // The PLOT label maps to DR_PID rather than to a field named after the label. A lookup
            // by label therefore returns "DR_PID", not "PLOT".
            arlPlotMeasHdrFlds.Add("PLOT"); arlPlotMeasValFormat.Add("{0,-6}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("PLOT", "DR_PID");
            // ELEV, SLOPE and ASPECT repeat the widths 5, 5 and 6 used for the same labels in the
            // second setting block. Plot rows and setting rows therefore pad these values
            // identically.
            arlPlotMeasHdrFlds.Add("ELEV"); arlPlotMeasValFormat.Add("{0,5}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("ELEV", "ELEVATION");
            arlPlotMeasHdrFlds.Add("SLOPE"); arlPlotMeasValFormat.Add("{0,5}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("SLOPE", "SLOPE");
            arlPlotMeasHdrFlds.Add("ASPECT"); arlPlotMeasValFormat.Add("{0,6}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("ASPECT", "ASPECT");
            arlPlotMeasHdrFlds.Add("SLOPE POS"); arlPlotMeasValFormat.Add("{0,-9}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("SLOPE POS", "SLOPE_POSITION");
            arlPlotMeasHdrFlds.Add("LAT DEG"); arlPlotMeasValFormat.Add("{0,7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("LAT DEG", "LATITUDE_DEG");
            arlPlotMeasHdrFlds.Add("LAT MIN"); arlPlotMeasValFormat.Add("{0,7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("LAT MIN", "LATITUDE_MIN");
            arlPlotMeasHdrFlds.Add("LAT SEC"); arlPlotMeasValFormat.Add("{0,7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("LAT SEC", "LATITUDE_SEC");
            arlPlotMeasHdrFlds.Add("LON DEG"); arlPlotMeasValFormat.Add("{0,7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("LON DEG", "LONGITUDE_DEG");
            arlPlotMeasHdrFlds.Add("LON MIN"); arlPlotMeasValFormat.Add("{0,7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("LON MIN", "LONGITUDE_MIN");
            arlPlotMeasHdrFlds.Add("LON SEC"); arlPlotMeasValFormat.Add("{0,7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("LON SEC", "LONGITUDE_SEC");
            // The PV CODE, EV CODE, FUEL MODEL and USER CODE columns reuse the third setting
            // block's widths of 7, 7, 10 and 9, all left-aligned.
            arlPlotMeasHdrFlds.Add("PV CODE"); arlPlotMeasValFormat.Add("{0,-7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("PV CODE", "PV_CODE");
            arlPlotMeasHdrFlds.Add("EV CODE"); arlPlotMeasValFormat.Add("{0,-7}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("EV CODE", "EV_CODE");
            arlPlotMeasHdrFlds.Add("FUEL MODEL"); arlPlotMeasValFormat.Add("{0,-10}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("FUEL MODEL", "FUEL_MODEL");
            arlPlotMeasHdrFlds.Add("USER CODE"); arlPlotMeasValFormat.Add("{0,-9}"); arlPlotMeasValJustify.Add("R"); sdctPlotMeasXMap.Add("USER CODE", "USER_CODE");

            arlPlotRemarksHdrFlds = new ArrayList();
            arlPlotRemarksValFormat = new ArrayList();
            arlPlotRemarksValJustify = new ArrayList();
            sdctPlotRemarksXMap = new StringDictionary();
            // A single remarks column 100 wide, left-aligned, with a dictionary of its own, so its
            // "PLOT REMARKS" key cannot clash with SETTING REMARKS.
            arlPlotRemarksHdrFlds.Add("PLOT REMARKS"); arlPlotRemarksValFormat.Add("{0,-100}"); arlPlotRemarksValJustify.Add("R"); sdctPlotRemarksXMap.Add("PLOT REMARKS", "REMARKS");

            arlPlotHistoryHdrFlds = new ArrayList();
            arlPlotHistoryValFormat = new ArrayList();
            arlPlotHistoryValJustify = new ArrayList();
            sdctPlotHistoryXMap = new StringDictionary();
            // Two left-aligned columns, a 7-wide code and an 8-wide date. The date value is placed
            // into its width as whatever text it formats to, since no date format is given.
            arlPlotHistoryHdrFlds.Add("HISTORY"); arlPlotHistoryValFormat.Add("{0,-7}"); arlPlotHistoryValJustify.Add("R"); sdctPlotHistoryXMap.Add("HISTORY", "HISTORY_CODE");
            arlPlotHistoryHdrFlds.Add("DATE"); arlPlotHistoryValFormat.Add("{0,-8}"); arlPlotHistoryValJustify.Add("R"); sdctPlotHistoryXMap.Add("DATE", "HISTORY_DATE");

            arlTreeMeasurementHdrFlds = new ArrayList();
            arlTreeMeasurementValFormat = new ArrayList();
            arlTreeMeasurementValJustify = new ArrayList();
            sdctTreeMeasurementXMap = new StringDictionary();
            // TAG is 6 wide and left-aligned here and in every witness tree and tree remark or
            // damage block. That keeps the tag column the same width across all the tree sections.
            arlTreeMeasurementHdrFlds.Add("TAG"); arlTreeMeasurementValFormat.Add("{0,-6}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("TAG", "TAG_ID");
            arlTreeMeasurementHdrFlds.Add("SPECIES"); arlTreeMeasurementValFormat.Add("{0,-8}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("SPECIES", "SPECIES_SYMBOL");
            arlTreeMeasurementHdrFlds.Add("STATUS"); arlTreeMeasurementValFormat.Add("{0,-6}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("STATUS", "TREE_STATUS");
            // COUNT, DBH and HEIGHT are right-aligned at widths 5, 6 and 6. For example, "{0,6}"
            // applied to 14.2 gives two spaces followed by "14.2".
            arlTreeMeasurementHdrFlds.Add("COUNT"); arlTreeMeasurementValFormat.Add("{0,5}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("COUNT", "TREE_COUNT");
            arlTreeMeasurementHdrFlds.Add("DBH"); arlTreeMeasurementValFormat.Add("{0,6}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("DBH", "DIAMETER");
            arlTreeMeasurementHdrFlds.Add("HEIGHT"); arlTreeMeasurementValFormat.Add("{0,6}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("HEIGHT", "HEIGHT");
            // CR is right-aligned while CC, the next column, is left-aligned, both at width 4. A
            // value of 40 in CR prints as two spaces and "40", while "D" in CC prints as "D" and
            // three spaces.
            arlTreeMeasurementHdrFlds.Add("CR"); arlTreeMeasurementValFormat.Add("{0,4}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("CR", "CROWN_RATIO");
            arlTreeMeasurementHdrFlds.Add("CC"); arlTreeMeasurementValFormat.Add("{0,-4}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("CC", "CROWN_CLASS");
            arlTreeMeasurementHdrFlds.Add("AGE"); arlTreeMeasurementValFormat.Add("{0,4}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("AGE", "AGE");
            arlTreeMeasurementHdrFlds.Add("AZIMUTH"); arlTreeMeasurementValFormat.Add("{0,7}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("AZIMUTH", "AZIMUTH");
            arlTreeMeasurementHdrFlds.Add("DISTANCE"); arlTreeMeasurementValFormat.Add("{0,8}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("DISTANCE", "DISTANCE");
            // DAMAGE closes the row as a left-aligned column 6 wide and maps to DAMAGE_PRESENT.
            arlTreeMeasurementHdrFlds.Add("DAMAGE"); arlTreeMeasurementValFormat.Add("{0,-6}"); arlTreeMeasurementValJustify.Add("R"); sdctTreeMeasurementXMap.Add("DAMAGE", "DAMAGE_PRESENT");

            arlWitnessTreesHdrFlds = new ArrayList();
            arlWitnessTreesValFormat = new ArrayList();
            arlWitnessTreesValJustify = new ArrayList();
            sdctWitnessTreesXMap = new StringDictionary();
            // TYPE comes first in the witness tree row, ahead of the 6-wide TAG that the other
            // tree sections put first.
            arlWitnessTreesHdrFlds.Add("TYPE"); arlWitnessTreesValFormat.Add("{0,-6}"); arlWitnessTreesValJustify.Add("R"); sdctWitnessTreesXMap.Add("TYPE", "WITNESS_TYPE");
            arlWitnessTreesHdrFlds.Add("TAG"); arlWitnessTreesValFormat.Add("{0,-6}"); arlWitnessTreesValJustify.Add("R"); sdctWitnessTreesXMap.Add("TAG", "TAG_ID");
            // Here SPECIES maps to "SPECIES", whereas the tree measurement map sends the same
            // label to "SPECIES_SYMBOL". Copying an entry between sections therefore needs its map
            // value checked as well as its label.
            arlWitnessTreesHdrFlds.Add("SPECIES"); arlWitnessTreesValFormat.Add("{0,-8}"); arlWitnessTreesValJustify.Add("R"); sdctWitnessTreesXMap.Add("SPECIES", "SPECIES");
            // DBH/DRC is a left-aligned 7-wide code, while DIAMETER after it is a right-aligned
            // 8-wide value. The slash in the label is part of the dictionary key as written.
            arlWitnessTreesHdrFlds.Add("DBH/DRC"); arlWitnessTreesValFormat.Add("{0,-7}"); arlWitnessTreesValJustify.Add("R"); sdctWitnessTreesXMap.Add("DBH/DRC", "DBH_DRC");
            arlWitnessTreesHdrFlds.Add("DIAMETER"); arlWitnessTreesValFormat.Add("{0,8}"); arlWitnessTreesValJustify.Add("R"); sdctWitnessTreesXMap.Add("DIAMETER", "DIAMETER");
            arlWitnessTreesHdrFlds.Add("AZIMUTH"); arlWitnessTreesValFormat.Add("{0,7}"); arlWitnessTreesValJustify.Add("R"); sdctWitnessTreesXMap.Add("AZIMUTH", "AZIMUTH");
            arlWitnessTreesHdrFlds.Add("DISTANCE"); arlWitnessTreesValFormat.Add("{0,8}"); arlWitnessTreesValJustify.Add("R"); sdctWitnessTreesXMap.Add("DISTANCE", "DISTANCE");

            arlWitnessTreesRemarksHdrFlds = new ArrayList();
            arlWitnessTreesRemarksValFormat = new ArrayList();
            arlWitnessTreesRemarksValJustify = new ArrayList();
            sdctWitnessTreesRemarksXMap = new StringDictionary();
            // Witness remarks pair the 6-wide tag with a 100-wide left-aligned remark, the same
            // shape as the tree remarks block.
            arlWitnessTreesRemarksHdrFlds.Add("TAG"); arlWitnessTreesRemarksValFormat.Add("{0,-6}"); arlWitnessTreesRemarksValJustify.Add("R"); sdctWitnessTreesRemarksXMap.Add("TAG", "TAG_ID");
            arlWitnessTreesRemarksHdrFlds.Add("REMARKS"); arlWitnessTreesRemarksValFormat.Add("{0,-100}"); arlWitnessTreesRemarksValJustify.Add("R"); sdctWitnessTreesRemarksXMap.Add("REMARKS", "REMARKS");

            arlWitnessTreesTravelHdrFlds = new ArrayList();
            arlWitnessTreesTravelValFormat = new ArrayList();
            arlWitnessTreesTravelValJustify = new ArrayList();
            sdctWitnessTreesTravelXMap = new StringDictionary();
            arlWitnessTreesTravelHdrFlds.Add("TAG"); arlWitnessTreesTravelValFormat.Add("{0,-6}"); arlWitnessTreesTravelValJustify.Add("R"); sdctWitnessTreesTravelXMap.Add("TAG", "TAG_ID");
            // TRAVEL maps to TRAVEL_DESC, left-aligned at 100. The tag column ahead of it keeps
            // the same width as the witness tree row.
            arlWitnessTreesTravelHdrFlds.Add("TRAVEL"); arlWitnessTreesTravelValFormat.Add("{0,-100}"); arlWitnessTreesTravelValJustify.Add("R"); sdctWitnessTreesTravelXMap.Add("TRAVEL", "TRAVEL_DESC");

            arlTreeDamageHdrFlds = new ArrayList();
            arlTreeDamageValFormat = new ArrayList();
            arlTreeDamageValJustify = new ArrayList();
            sdctTreeDamageXMap = new StringDictionary();
            // Tree damage has the stand damage columns plus TAG in front and PART between AGENT
            // and SEVERITY. That makes five columns whose left-aligned widths total 6 + 34 + 36 +
            // 32 + 28 = 136 characters before any separators.
            arlTreeDamageHdrFlds.Add("TAG"); arlTreeDamageValFormat.Add("{0,-6}"); arlTreeDamageValJustify.Add("R"); sdctTreeDamageXMap.Add("TAG", "TAG_ID");
            arlTreeDamageHdrFlds.Add("CATEGORY"); arlTreeDamageValFormat.Add("{0,-34}"); arlTreeDamageValJustify.Add("R"); sdctTreeDamageXMap.Add("CATEGORY", "CATEGORY_CODE");
            arlTreeDamageHdrFlds.Add("AGENT"); arlTreeDamageValFormat.Add("{0,-36}"); arlTreeDamageValJustify.Add("R"); sdctTreeDamageXMap.Add("AGENT", "AGENT_CODE");
            arlTreeDamageHdrFlds.Add("PART"); arlTreeDamageValFormat.Add("{0,-32}"); arlTreeDamageValJustify.Add("R"); sdctTreeDamageXMap.Add("PART", "TREE_PART_CODE");
            arlTreeDamageHdrFlds.Add("SEVERITY"); arlTreeDamageValFormat.Add("{0,-28}"); arlTreeDamageValJustify.Add("R"); sdctTreeDamageXMap.Add("SEVERITY", "SEVERITY_RATING_CODE");

            arlTreeRemarksHdrFlds = new ArrayList();
            arlTreeRemarksValFormat = new ArrayList();
            arlTreeRemarksValJustify = new ArrayList();
            sdctTreeRemarksXMap = new StringDictionary();
            arlTreeRemarksHdrFlds.Add("TAG"); arlTreeRemarksValFormat.Add("{0,-6}"); arlTreeRemarksValJustify.Add("R"); sdctTreeRemarksXMap.Add("TAG", "TAG_ID");
            // The 6-wide tag is followed by a 100-wide remark, so one row spans at least 106
            // characters.
            arlTreeRemarksHdrFlds.Add("REMARKS"); arlTreeRemarksValFormat.Add("{0,-100}"); arlTreeRemarksValJustify.Add("R"); sdctTreeRemarksXMap.Add("REMARKS", "REMARKS");

            arlVegMeasByLifeformHdrFlds = new ArrayList();
            arlVegMeasByLifeformValFormat = new ArrayList();
            arlVegMeasByLifeformValJustify = new ArrayList();
            sdctVegMeasByLifeformXMap = new StringDictionary();
            // A 8-wide left-aligned lifeform code is followed by right-aligned COVER at 5 and
            // HEIGHT at 6. The last two match the vegetation species blocks below.
            arlVegMeasByLifeformHdrFlds.Add("LIFEFORM"); arlVegMeasByLifeformValFormat.Add("{0,-8}"); arlVegMeasByLifeformValJustify.Add("R"); sdctVegMeasByLifeformXMap.Add("LIFEFORM", "LIFEFORM_CODE");
            arlVegMeasByLifeformHdrFlds.Add("COVER"); arlVegMeasByLifeformValFormat.Add("{0,5}"); arlVegMeasByLifeformValJustify.Add("R"); sdctVegMeasByLifeformXMap.Add("COVER", "COVER_PERCENT");
            arlVegMeasByLifeformHdrFlds.Add("HEIGHT"); arlVegMeasByLifeformValFormat.Add("{0,6}"); arlVegMeasByLifeformValJustify.Add("R"); sdctVegMeasByLifeformXMap.Add("HEIGHT", "HEIGHT");

            arlVegMeasBySpeciesLayerHdrFlds = new ArrayList();
            arlVegMeasBySpeciesLayerValFormat = new ArrayList();
            arlVegMeasBySpeciesLayerValJustify = new ArrayList();
            sdctVegMeasBySpeciesLayerXMap = new StringDictionary();
            // LAYER sits between species and cover as a 5-wide left-aligned code, and LIVE/DEAD
            // closes the row at a width of 9.
            arlVegMeasBySpeciesLayerHdrFlds.Add("SPECIES"); arlVegMeasBySpeciesLayerValFormat.Add("{0,-8}"); arlVegMeasBySpeciesLayerValJustify.Add("R"); sdctVegMeasBySpeciesLayerXMap.Add("SPECIES", "SPECIES_SYMBOL");
            arlVegMeasBySpeciesLayerHdrFlds.Add("LAYER"); arlVegMeasBySpeciesLayerValFormat.Add("{0,-5}"); arlVegMeasBySpeciesLayerValJustify.Add("R"); sdctVegMeasBySpeciesLayerXMap.Add("LAYER", "LAYER");
            arlVegMeasBySpeciesLayerHdrFlds.Add("COVER"); arlVegMeasBySpeciesLayerValFormat.Add("{0,5}"); arlVegMeasBySpeciesLayerValJustify.Add("R"); sdctVegMeasBySpeciesLayerXMap.Add("COVER", "COVER_PERCENT");
            arlVegMeasBySpeciesLayerHdrFlds.Add("HEIGHT"); arlVegMeasBySpeciesLayerValFormat.Add("{0,6}"); arlVegMeasBySpeciesLayerValJustify.Add("R"); sdctVegMeasBySpeciesLayerXMap.Add("HEIGHT", "HEIGHT");
            arlVegMeasBySpeciesLayerHdrFlds.Add("LIVE/DEAD"); arlVegMeasBySpeciesLayerValFormat.Add("{0,-9}"); arlVegMeasBySpeciesLayerValJustify.Add("R"); sdctVegMeasBySpeciesLayerXMap.Add("LIVE/DEAD", "LIVE_DEAD");

            arlVegMeasBySpeciesHdrFlds = new ArrayList();
            arlVegMeasBySpeciesValFormat = new ArrayList();
            arlVegMeasBySpeciesValJustify = new ArrayList();
            sdctVegMeasBySpeciesXMap = new StringDictionary();
            arlVegMeasBySpeciesHdrFlds.Add("SPECIES"); arlVegMeasBySpeciesValFormat.Add("{0,-8}"); arlVegMeasBySpeciesValJustify.Add("R"); sdctVegMeasBySpeciesXMap.Add("SPECIES", "SPECIES_SYMBOL");
            arlVegMeasBySpeciesHdrFlds.Add("LIFEFORM"); arlVegMeasBySpeciesValFormat.Add("{0,-8}"); arlVegMeasBySpeciesValJustify.Add("R"); sdctVegMeasBySpeciesXMap.Add("LIFEFORM", "LIFEFORM_CODE");
            arlVegMeasBySpeciesHdrFlds.Add("COVER"); arlVegMeasBySpeciesValFormat.Add("{0,5}"); arlVegMeasBySpeciesValJustify.Add("R"); sdctVegMeasBySpeciesXMap.Add("COVER", "COVER_PERCENT");
            arlVegMeasBySpeciesHdrFlds.Add("HEIGHT"); arlVegMeasBySpeciesValFormat.Add("{0,6}"); arlVegMeasBySpeciesValJustify.Add("R"); sdctVegMeasBySpeciesXMap.Add("HEIGHT", "HEIGHT");
            // MATURITY and SHRUB FORM map to SHRUB_AGE_CLASS and SHRUB_FORM_CLASS, which are not
            // named like their labels. A lookup by label therefore returns those class field
            // names.
            arlVegMeasBySpeciesHdrFlds.Add("MATURITY"); arlVegMeasBySpeciesValFormat.Add("{0,-8}"); arlVegMeasBySpeciesValJustify.Add("R"); sdctVegMeasBySpeciesXMap.Add("MATURITY", "SHRUB_AGE_CLASS");
            arlVegMeasBySpeciesHdrFlds.Add("SHRUB FORM"); arlVegMeasBySpeciesValFormat.Add("{0,-10}"); arlVegMeasBySpeciesValJustify.Add("R"); sdctVegMeasBySpeciesXMap.Add("SHRUB FORM", "SHRUB_FORM_CLASS");

            arlSfcMeasHdrFlds = new ArrayList();
            arlSfcMeasValFormat = new ArrayList();
            arlSfcMeasValJustify = new ArrayList();
            sdctSfcMeasXMap = new StringDictionary();
            // The surface cover table has two columns: a 7-wide left-aligned code and the same
            // 5-wide right-aligned COVER column used by the vegetation blocks.
            arlSfcMeasHdrFlds.Add("SURFACE"); arlSfcMeasValFormat.Add("{0,-7}"); arlSfcMeasValJustify.Add("R"); sdctSfcMeasXMap.Add("SURFACE", "SURFACE_COVER_CODE");
            arlSfcMeasHdrFlds.Add("COVER"); arlSfcMeasValFormat.Add("{0,5}"); arlSfcMeasValJustify.Add("R"); sdctSfcMeasXMap.Add("COVER", "COVER_PERCENT");

            // Down woody: five-wide slots seven apart, as DataReportManager.DnwdyMeas lays out BROWNS rows; the
            // 1, 10 and 100 hour counts of those rows sit in PIECE_COUNT, so the generic rows show the twig columns there.
            arlDnwdyMeasHdrFlds = new ArrayList();
            arlDnwdyMeasValFormat = new ArrayList();
            arlDnwdyMeasValJustify = new ArrayList();
            sdctDnwdyMeasXMap = new StringDictionary();
            // All 16 down woody columns share the format "{0,5}" and the code "R". Any value
            // longer than five characters widens its slot instead of being cut.
            arlDnwdyMeasHdrFlds.Add("DUFF1"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("DUFF1", "FIRST_DUFF");
            arlDnwdyMeasHdrFlds.Add("DUFF2"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("DUFF2", "SECOND_DUFF");
            arlDnwdyMeasHdrFlds.Add("DEPTH"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("DEPTH", "FUEL_DEPTH");
            arlDnwdyMeasHdrFlds.Add("LIT1"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("LIT1", "LITTER_1");
            arlDnwdyMeasHdrFlds.Add("LIT2"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("LIT2", "LITTER_2");
            arlDnwdyMeasHdrFlds.Add("1HR"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("1HR", "TWIG_1");
            arlDnwdyMeasHdrFlds.Add("10HR"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("10HR", "TWIG_2");
            arlDnwdyMeasHdrFlds.Add("100HR"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("100HR", "TWIG_3");
            // COUNT maps to PIECE_COUNT. Its header and the 1HR, 10HR and 100HR headers are
            // separate dictionary keys, so each label resolves independently.
            arlDnwdyMeasHdrFlds.Add("COUNT"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("COUNT", "PIECE_COUNT");
            arlDnwdyMeasHdrFlds.Add("DEC"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("DEC", "DECAY_CLASS");
            arlDnwdyMeasHdrFlds.Add("DIAM"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("DIAM", "PIECE_DIAMETER");
            arlDnwdyMeasHdrFlds.Add("LEN"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("LEN", "PIECE_LENGTH");
            arlDnwdyMeasHdrFlds.Add("SMALL"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("SMALL", "DIAMETER_SMALL_END");
            arlDnwdyMeasHdrFlds.Add("LARGE"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("LARGE", "DIAMETER_LARGE_END");
            arlDnwdyMeasHdrFlds.Add("WT"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("WT", "WEIGHT");
            // VOL is the last of the 16 columns. Adding a column here means adding its header,
            // format, justification and map entry together, to keep the four structures aligned.
            arlDnwdyMeasHdrFlds.Add("VOL"); arlDnwdyMeasValFormat.Add("{0,5}"); arlDnwdyMeasValJustify.Add("R"); sdctDnwdyMeasXMap.Add("VOL", "VOLUME");

            // Plots by sample design: headers only, over the counts PlotsBySample formats itself.
            arlPlotSampleDesignHdrFlds = new ArrayList();
            arlPlotSampleDesignValFormat = new ArrayList();
            // SETTING is left-aligned at 25 and the four count columns are right-aligned. No
            // justification list or dictionary is created for this section.
            arlPlotSampleDesignHdrFlds.Add("SETTING"); arlPlotSampleDesignValFormat.Add("{0,-25}");
            arlPlotSampleDesignHdrFlds.Add("TREE"); arlPlotSampleDesignValFormat.Add("{0,4}");
            // The VEG COVER label is 9 characters in an 11-wide column, and the DOWN WOODY label
            // is 10 characters in a 13-wide column, so those formats leave room beyond their
            // labels.
            arlPlotSampleDesignHdrFlds.Add("VEG COVER"); arlPlotSampleDesignValFormat.Add("{0,11}");
            arlPlotSampleDesignHdrFlds.Add("SURFACE COVER"); arlPlotSampleDesignValFormat.Add("{0,13}");
            arlPlotSampleDesignHdrFlds.Add("DOWN WOODY"); arlPlotSampleDesignValFormat.Add("{0,13}");
            // Fire: the mapped columns follow the data file's fire record fields in order; the header
            // labels do not name those fields.
            arlFireInformationHdrFlds = new ArrayList();
            arlFireInformationHdrFormat = new ArrayList();
            arlFireInformationValFormat = new ArrayList();
            arlFireInformationValJustify = new ArrayList();
            sdctFireInformationXMap = new StringDictionary();
            // This shows how an "L" column comes out. The header format "{0,-7}" puts "FIRE ID",
            // exactly 7 characters, in its slot unpadded. The value format "{0,7}" turns "F12"
            // into four spaces and "F12", and the "L" code then moves those four spaces after the
            // value, giving "F12" followed by four spaces. Header and value then start in the same
            // column.
            arlFireInformationHdrFlds.Add("FIRE ID"); arlFireInformationHdrFormat.Add("{0,-7}"); arlFireInformationValFormat.Add("{0,7}"); arlFireInformationValJustify.Add("L"); sdctFireInformationXMap.Add("FIRE ID", "FIRE_ID");
            arlFireInformationHdrFlds.Add("FIRE NAME"); arlFireInformationHdrFormat.Add("{0,-20}"); arlFireInformationValFormat.Add("{0,20}"); arlFireInformationValJustify.Add("L"); sdctFireInformationXMap.Add("FIRE NAME", "FIRE_NAME");
            arlFireInformationHdrFlds.Add("DATUM"); arlFireInformationHdrFormat.Add("{0,-6}"); arlFireInformationValFormat.Add("{0,6}"); arlFireInformationValJustify.Add("L"); sdctFireInformationXMap.Add("DATUM", "FIRE_LAT_LON_DATUM");
            // DECL is the one "R" column of this section, and its header and value formats are
            // identical. "DECL" becomes " DECL" and a value of 14 becomes three spaces and "14",
            // so both end flush right in the same 5 characters.
            arlFireInformationHdrFlds.Add("DECL"); arlFireInformationHdrFormat.Add("{0,5}"); arlFireInformationValFormat.Add("{0,5}"); arlFireInformationValJustify.Add("R"); sdctFireInformationXMap.Add("DECL", "FIRE_DECLINATION");
            arlFireInformationHdrFlds.Add("IMAGE"); arlFireInformationHdrFormat.Add("{0,-5}"); arlFireInformationValFormat.Add("{0,5}"); arlFireInformationValJustify.Add("L"); sdctFireInformationXMap.Add("IMAGE", "IMAGE_FLAG");
            // The 60-wide remarks value is formatted right-aligned and then re-justified by its
            // "L" code. A short remark therefore ends up followed by its padding, the same as its
            // left-aligned header.
            arlFireInformationHdrFlds.Add("REMARKS"); arlFireInformationHdrFormat.Add("{0,-60}"); arlFireInformationValFormat.Add("{0,60}"); arlFireInformationValJustify.Add("L"); sdctFireInformationXMap.Add("REMARKS", "FIRE_INFO_REMARKS");

            arlFireObservationHdrFlds = new ArrayList();
            arlFireObservationHdrFormat = new ArrayList();
            arlFireObservationValFormat = new ArrayList();
            arlFireObservationValJustify = new ArrayList();
            sdctFireObservationXMap = new StringDictionary();
            // Every fire section from here on opens with the same FIRE ID, DATE and TIME columns,
            // at widths 7, 9 and 5, with "L" justification.
            arlFireObservationHdrFlds.Add("FIRE ID"); arlFireObservationHdrFormat.Add("{0,-7}"); arlFireObservationValFormat.Add("{0,7}"); arlFireObservationValJustify.Add("L"); sdctFireObservationXMap.Add("FIRE ID", "FIRE_ID");
            arlFireObservationHdrFlds.Add("DATE"); arlFireObservationHdrFormat.Add("{0,-9}"); arlFireObservationValFormat.Add("{0,9}"); arlFireObservationValJustify.Add("L"); sdctFireObservationXMap.Add("DATE", "FIRE_DATE");
            arlFireObservationHdrFlds.Add("TIME"); arlFireObservationHdrFormat.Add("{0,-5}"); arlFireObservationValFormat.Add("{0,5}"); arlFireObservationValJustify.Add("L"); sdctFireObservationXMap.Add("TIME", "FIRE_TIME");
            arlFireObservationHdrFlds.Add("LOCATION"); arlFireObservationHdrFormat.Add("{0,-20}"); arlFireObservationValFormat.Add("{0,20}"); arlFireObservationValJustify.Add("L"); sdctFireObservationXMap.Add("LOCATION", "FIRE_LOCATION");
            // REMARKS maps to OBSERVATION_LOCATION_REMARKS. This dictionary is separate from the
            // fire information one, so the same REMARKS key resolves to a different name there.
            arlFireObservationHdrFlds.Add("REMARKS"); arlFireObservationHdrFormat.Add("{0,-60}"); arlFireObservationValFormat.Add("{0,60}"); arlFireObservationValJustify.Add("L"); sdctFireObservationXMap.Add("REMARKS", "OBSERVATION_LOCATION_REMARKS");

            arlFireSiteInfoHdrFlds = new ArrayList();
            arlFireSiteInfoHdrFormat = new ArrayList();
            arlFireSiteInfoValFormat = new ArrayList();
            arlFireSiteInfoValJustify = new ArrayList();
            sdctFireSiteInfoXMap = new StringDictionary();
            arlFireSiteInfoHdrFlds.Add("FIRE ID"); arlFireSiteInfoHdrFormat.Add("{0,-7}"); arlFireSiteInfoValFormat.Add("{0,7}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("FIRE ID", "FIRE_ID");
            arlFireSiteInfoHdrFlds.Add("DATE"); arlFireSiteInfoHdrFormat.Add("{0,-9}"); arlFireSiteInfoValFormat.Add("{0,9}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("DATE", "FIRE_DATE");
            arlFireSiteInfoHdrFlds.Add("TIME"); arlFireSiteInfoHdrFormat.Add("{0,-5}"); arlFireSiteInfoValFormat.Add("{0,5}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("TIME", "FIRE_TIME");
            // A lookup by the OBSERVER label returns "FIRE_ASPECT", the value stored with it.
            // Renaming a label means changing it both in the header list and as the dictionary
            // key, or the indexer returns null for the new name.
            arlFireSiteInfoHdrFlds.Add("OBSERVER"); arlFireSiteInfoHdrFormat.Add("{0,-15}"); arlFireSiteInfoValFormat.Add("{0,15}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("OBSERVER", "FIRE_ASPECT");
            arlFireSiteInfoHdrFlds.Add("PILOT"); arlFireSiteInfoHdrFormat.Add("{0,-15}"); arlFireSiteInfoValFormat.Add("{0,15}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("PILOT", "FIRE_SLOPE");
            arlFireSiteInfoHdrFlds.Add("FUEL SPECIALIST"); arlFireSiteInfoHdrFormat.Add("{0,-15}"); arlFireSiteInfoValFormat.Add("{0,15}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("FUEL SPECIALIST", "FIRE_ELEVATION");
            // POINT OF, LINE AZ and NOTE are left-justified by their "L" codes at widths 8, 10 and
            // 10. Each header format has the same width as its value format, only negated.
            arlFireSiteInfoHdrFlds.Add("POINT OF"); arlFireSiteInfoHdrFormat.Add("{0,-8}"); arlFireSiteInfoValFormat.Add("{0,8}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("POINT OF", "FIRE_LATITUDE_DEG");
            arlFireSiteInfoHdrFlds.Add("LINE AZ"); arlFireSiteInfoHdrFormat.Add("{0,-10}"); arlFireSiteInfoValFormat.Add("{0,10}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("LINE AZ", "FIRE_LATITUDE_MIN");
            arlFireSiteInfoHdrFlds.Add("NOTE"); arlFireSiteInfoHdrFormat.Add("{0,-10}"); arlFireSiteInfoValFormat.Add("{0,10}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("NOTE", "FIRE_LATITUDE_SEC");
            arlFireSiteInfoHdrFlds.Add("E DATE"); arlFireSiteInfoHdrFormat.Add("{0,-9}"); arlFireSiteInfoValFormat.Add("{0,9}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("E DATE", "FIRE_LONGITUDE_DEG");
            arlFireSiteInfoHdrFlds.Add("E TIME"); arlFireSiteInfoHdrFormat.Add("{0,-6}"); arlFireSiteInfoValFormat.Add("{0,6}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("E TIME", "FIRE_LONGITUDE_MIN");
            arlFireSiteInfoHdrFlds.Add("PERIOD"); arlFireSiteInfoHdrFormat.Add("{0,-6}"); arlFireSiteInfoValFormat.Add("{0,6}"); arlFireSiteInfoValJustify.Add("L"); sdctFireSiteInfoXMap.Add("PERIOD", "FIRE_LONGITUDE_SEC");

            arlFireBehaviorHdrFlds = new ArrayList();
            arlFireBehaviorHdrFormat = new ArrayList();
            arlFireBehaviorValFormat = new ArrayList();
            arlFireBehaviorValJustify = new ArrayList();
            sdctFireBehaviorXMap = new StringDictionary();
            // Fire behavior has 16 columns. Each "L" column pairs a negative header width with a
            // positive value width of the same size, and each "R" column uses the same format for
            // header and value.
            arlFireBehaviorHdrFlds.Add("FIRE ID"); arlFireBehaviorHdrFormat.Add("{0,-7}"); arlFireBehaviorValFormat.Add("{0,7}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("FIRE ID", "FIRE_ID");
            arlFireBehaviorHdrFlds.Add("DATE"); arlFireBehaviorHdrFormat.Add("{0,-9}"); arlFireBehaviorValFormat.Add("{0,9}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("DATE", "FIRE_DATE");
            arlFireBehaviorHdrFlds.Add("TIME"); arlFireBehaviorHdrFormat.Add("{0,-5}"); arlFireBehaviorValFormat.Add("{0,5}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("TIME", "FIRE_TIME");
            arlFireBehaviorHdrFlds.Add("DIR OF TRAVEL"); arlFireBehaviorHdrFormat.Add("{0,-13}"); arlFireBehaviorValFormat.Add("{0,13}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("DIR OF TRAVEL", "FIRE_ACTIVITY");
            // FLAME LEN is an "R" column. Both header and value use "{0,9}", so the 9-character
            // label fills the slot exactly and a value of 3 prints as eight spaces and "3".
            arlFireBehaviorHdrFlds.Add("FLAME LEN"); arlFireBehaviorHdrFormat.Add("{0,9}"); arlFireBehaviorValFormat.Add("{0,9}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("FLAME LEN", "SPREAD_TYPE");
            arlFireBehaviorHdrFlds.Add("FLAME HT"); arlFireBehaviorHdrFormat.Add("{0,8}"); arlFireBehaviorValFormat.Add("{0,8}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("FLAME HT", "FLAME_LENGTH");
            arlFireBehaviorHdrFlds.Add("RESID BURN"); arlFireBehaviorHdrFormat.Add("{0,10}"); arlFireBehaviorValFormat.Add("{0,10}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("RESID BURN", "FLAME_HEIGHT");
            arlFireBehaviorHdrFlds.Add("SPREAD"); arlFireBehaviorHdrFormat.Add("{0,6}"); arlFireBehaviorValFormat.Add("{0,6}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("SPREAD", "FLAME_DEPTH");
            arlFireBehaviorHdrFlds.Add("FLAME WD"); arlFireBehaviorHdrFormat.Add("{0,8}"); arlFireBehaviorValFormat.Add("{0,8}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("FLAME WD", "SPREAD_RATE");
            // MAX SPOT switches back to "L" in the middle of right-aligned neighbors. Its header
            // is left-aligned at 8 and its value is re-justified the same way.
            arlFireBehaviorHdrFlds.Add("MAX SPOT"); arlFireBehaviorHdrFormat.Add("{0,-8}"); arlFireBehaviorValFormat.Add("{0,8}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("MAX SPOT", "SPREAD_AZIMUTH");
            arlFireBehaviorHdrFlds.Add("MOSS"); arlFireBehaviorHdrFormat.Add("{0,4}"); arlFireBehaviorValFormat.Add("{0,4}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("MOSS", "SPOTTING");
            arlFireBehaviorHdrFlds.Add("AREA"); arlFireBehaviorHdrFormat.Add("{0,5}"); arlFireBehaviorValFormat.Add("{0,5}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("AREA", "SPOTTING_DISTANCE_MIN");
            // HEAD uses a 4-wide left-aligned header over a value formatted "{0,4}" and then
            // left-justified by its "L" code.
            arlFireBehaviorHdrFlds.Add("HEAD"); arlFireBehaviorHdrFormat.Add("{0,-4}"); arlFireBehaviorValFormat.Add("{0,4}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("HEAD", "SPOTTING_DISTANCE_MAX");
            arlFireBehaviorHdrFlds.Add("FLANK"); arlFireBehaviorHdrFormat.Add("{0,-5}"); arlFireBehaviorValFormat.Add("{0,5}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("FLANK", "PLUME_BEHAVIOR");
            arlFireBehaviorHdrFlds.Add("INTERFACE"); arlFireBehaviorHdrFormat.Add("{0,-9}"); arlFireBehaviorValFormat.Add("{0,9}"); arlFireBehaviorValJustify.Add("L"); sdctFireBehaviorXMap.Add("INTERFACE", "PLUME_DIRECTION_AZIMUTH");
            arlFireBehaviorHdrFlds.Add("PLOT BURN"); arlFireBehaviorHdrFormat.Add("{0,9}"); arlFireBehaviorValFormat.Add("{0,9}"); arlFireBehaviorValJustify.Add("R"); sdctFireBehaviorXMap.Add("PLOT BURN", "PLUME_HEIGHT");

            arlFireWeatherHdrFlds = new ArrayList();
            arlFireWeatherHdrFormat = new ArrayList();
            arlFireWeatherValFormat = new ArrayList();
            arlFireWeatherValJustify = new ArrayList();
            sdctFireWeatherXMap = new StringDictionary();
            // Fire weather has 13 columns. Only SLOPE, ASPECT and HEIGHT are "R" columns; the rest
            // are left-justified.
            arlFireWeatherHdrFlds.Add("FIRE ID"); arlFireWeatherHdrFormat.Add("{0,-7}"); arlFireWeatherValFormat.Add("{0,7}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("FIRE ID", "FIRE_ID");
            arlFireWeatherHdrFlds.Add("DATE"); arlFireWeatherHdrFormat.Add("{0,-9}"); arlFireWeatherValFormat.Add("{0,9}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("DATE", "FIRE_DATE");
            arlFireWeatherHdrFlds.Add("TIME"); arlFireWeatherHdrFormat.Add("{0,-5}"); arlFireWeatherValFormat.Add("{0,5}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("TIME", "FIRE_TIME");
            // The SLOPE label resolves to WIND_DIRECTION and the ASPECT label to WIND_SPEED. Code
            // that reads by label receives those names, not names matching the headers.
            arlFireWeatherHdrFlds.Add("SLOPE"); arlFireWeatherHdrFormat.Add("{0,5}"); arlFireWeatherValFormat.Add("{0,5}"); arlFireWeatherValJustify.Add("R"); sdctFireWeatherXMap.Add("SLOPE", "WIND_DIRECTION");
            arlFireWeatherHdrFlds.Add("ASPECT"); arlFireWeatherHdrFormat.Add("{0,6}"); arlFireWeatherValFormat.Add("{0,6}"); arlFireWeatherValJustify.Add("R"); sdctFireWeatherXMap.Add("ASPECT", "WIND_SPEED");
            arlFireWeatherHdrFlds.Add("FUEL MODEL"); arlFireWeatherHdrFormat.Add("{0,-10}"); arlFireWeatherValFormat.Add("{0,10}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("FUEL MODEL", "WIND_GUST_SPEED");
            arlFireWeatherHdrFlds.Add("BURN PERIOD"); arlFireWeatherHdrFormat.Add("{0,-11}"); arlFireWeatherValFormat.Add("{0,11}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("BURN PERIOD", "TEMPERATURE_DRY_BULB");
            arlFireWeatherHdrFlds.Add("FUEL COND"); arlFireWeatherHdrFormat.Add("{0,-9}"); arlFireWeatherValFormat.Add("{0,9}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("FUEL COND", "TEMPERATURE_WET_BULB");
            arlFireWeatherHdrFlds.Add("LANDSCAPE"); arlFireWeatherHdrFormat.Add("{0,-9}"); arlFireWeatherValFormat.Add("{0,9}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("LANDSCAPE", "TEMPERATURE_DEW_POINT");
            arlFireWeatherHdrFlds.Add("STAND DENSITY"); arlFireWeatherHdrFormat.Add("{0,-13}"); arlFireWeatherValFormat.Add("{0,13}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("STAND DENSITY", "RELATIVE_HUMIDITY");
            arlFireWeatherHdrFlds.Add("STAND COND"); arlFireWeatherHdrFormat.Add("{0,-10}"); arlFireWeatherValFormat.Add("{0,10}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("STAND COND", "PERCENT_CLOUDINESS");
            arlFireWeatherHdrFlds.Add("HEIGHT"); arlFireWeatherHdrFormat.Add("{0,6}"); arlFireWeatherValFormat.Add("{0,6}"); arlFireWeatherValJustify.Add("R"); sdctFireWeatherXMap.Add("HEIGHT", "HAINES_INDEX");
            // REL THINNING is 12 characters and fills its 12-wide header exactly. It maps to
            // DAYS_SINCE_RAIN.
            arlFireWeatherHdrFlds.Add("REL THINNING"); arlFireWeatherHdrFormat.Add("{0,-12}"); arlFireWeatherValFormat.Add("{0,12}"); arlFireWeatherValJustify.Add("L"); sdctFireWeatherXMap.Add("REL THINNING", "DAYS_SINCE_RAIN");

            arlFirefuelsSct1HdrFlds = new ArrayList();
            arlFirefuelsSct1HdrFormat = new ArrayList();
            arlFirefuelsSct1ValFormat = new ArrayList();
            arlFirefuelsSct1ValJustify = new ArrayList();
            // The shared firefuels map is created here, once, and is then filled by both Sct1 and
            // Sct2.
            sdctFirefuelsXMap = new StringDictionary();
            arlFirefuelsSct1HdrFlds.Add("FIRE ID"); arlFirefuelsSct1HdrFormat.Add("{0,-7}"); arlFirefuelsSct1ValFormat.Add("{0,7}"); arlFirefuelsSct1ValJustify.Add("L"); sdctFirefuelsXMap.Add("FIRE ID", "FIRE_ID");
            arlFirefuelsSct1HdrFlds.Add("DATE"); arlFirefuelsSct1HdrFormat.Add("{0,-9}"); arlFirefuelsSct1ValFormat.Add("{0,9}"); arlFirefuelsSct1ValJustify.Add("L"); sdctFirefuelsXMap.Add("DATE", "FIRE_DATE");
            arlFirefuelsSct1HdrFlds.Add("TIME"); arlFirefuelsSct1HdrFormat.Add("{0,-5}"); arlFirefuelsSct1ValFormat.Add("{0,5}"); arlFirefuelsSct1ValJustify.Add("L"); sdctFirefuelsXMap.Add("TIME", "FIRE_TIME");
            // The WSC columns are all "R" columns with identical 6-wide header and value formats,
            // so each header and value ends in the same column.
            arlFirefuelsSct1HdrFlds.Add("WSC 1"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 1", "PRIMARY_FIRE_CARRIER");
            arlFirefuelsSct1HdrFlds.Add("WSC 2"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 2", "FUEL_MOISTURE_1");
            arlFirefuelsSct1HdrFlds.Add("WSC 3"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 3", "FUEL_MOISTURE_10");
            arlFirefuelsSct1HdrFlds.Add("WSC 4"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 4", "FUEL_MOISTURE_100");
            arlFirefuelsSct1HdrFlds.Add("WSC 5"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 5", "FUEL_MOISTURE_1000_ROTTEN");
            arlFirefuelsSct1HdrFlds.Add("WSC 6"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 6", "FUEL_MOISTURE_1000_SOUND");
            arlFirefuelsSct1HdrFlds.Add("WSC 7"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 7", "FUEL_MODEL");
            arlFirefuelsSct1HdrFlds.Add("WSC 8A"); arlFirefuelsSct1HdrFormat.Add("{0,6}"); arlFirefuelsSct1ValFormat.Add("{0,6}"); arlFirefuelsSct1ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 8A", "FUEL_MOISTURE_SOIL");

            // Only the four Sct2 lists are created here. The map from Sct1 is kept and extended,
            // since creating a new one would drop the Sct1 entries.
            arlFirefuelsSct2HdrFlds = new ArrayList();
            arlFirefuelsSct2HdrFormat = new ArrayList();
            arlFirefuelsSct2ValFormat = new ArrayList();
            arlFirefuelsSct2ValJustify = new ArrayList();
            // FIRE ID, DATE and TIME are added to the Sct2 lists but not to the shared map, where
            // Sct1 already registered them and a second Add would throw. A lookup by these labels
            // therefore returns the Sct1 values, such as "FIRE_ID".
            arlFirefuelsSct2HdrFlds.Add("FIRE ID"); arlFirefuelsSct2HdrFormat.Add("{0,-7}"); arlFirefuelsSct2ValFormat.Add("{0,7}"); arlFirefuelsSct2ValJustify.Add("L");
            arlFirefuelsSct2HdrFlds.Add("DATE"); arlFirefuelsSct2HdrFormat.Add("{0,-9}"); arlFirefuelsSct2ValFormat.Add("{0,9}"); arlFirefuelsSct2ValJustify.Add("L");
            arlFirefuelsSct2HdrFlds.Add("TIME"); arlFirefuelsSct2HdrFormat.Add("{0,-5}"); arlFirefuelsSct2ValFormat.Add("{0,5}"); arlFirefuelsSct2ValJustify.Add("L");
            // From WSC 8B on, each Sct2 label is new to the shared map. That gives the map 19
            // entries in total across both blocks.
            arlFirefuelsSct2HdrFlds.Add("WSC 8B"); arlFirefuelsSct2HdrFormat.Add("{0,6}"); arlFirefuelsSct2ValFormat.Add("{0,6}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 8B", "FUEL_MOISTURE_LITTER");
            arlFirefuelsSct2HdrFlds.Add("WSC 9"); arlFirefuelsSct2HdrFormat.Add("{0,6}"); arlFirefuelsSct2ValFormat.Add("{0,6}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 9", "FUEL_MOISTURE_DUFF");
            arlFirefuelsSct2HdrFlds.Add("WSC 10"); arlFirefuelsSct2HdrFormat.Add("{0,6}"); arlFirefuelsSct2ValFormat.Add("{0,6}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 10", "FUEL_MOISTURE_MOSS");
            arlFirefuelsSct2HdrFlds.Add("WSC 11A"); arlFirefuelsSct2HdrFormat.Add("{0,6}"); arlFirefuelsSct2ValFormat.Add("{0,6}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 11A", "FUEL_MOISTURE_HERB_MIXED");
            arlFirefuelsSct2HdrFlds.Add("WSC 11B"); arlFirefuelsSct2HdrFormat.Add("{0,6}"); arlFirefuelsSct2ValFormat.Add("{0,6}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 11B", "FUEL_MOISTURE_CROWN_MIXED");
            arlFirefuelsSct2HdrFlds.Add("WSC 11C"); arlFirefuelsSct2HdrFormat.Add("{0,6}"); arlFirefuelsSct2ValFormat.Add("{0,6}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 11C", "FUEL_MOISTURE_SHRUB_MIXED");
            arlFirefuelsSct2HdrFlds.Add("WSC 11D"); arlFirefuelsSct2HdrFormat.Add("{0,6}"); arlFirefuelsSct2ValFormat.Add("{0,6}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("WSC 11D", "PROBABILITY_OF_IGNITION");
            // The last two columns are "R" at width 13, the same for header and value. FUELBED
            // DEPTH, at 13 characters, fills its slot exactly.
            arlFirefuelsSct2HdrFlds.Add("FUELBED DEPTH"); arlFirefuelsSct2HdrFormat.Add("{0,13}"); arlFirefuelsSct2ValFormat.Add("{0,13}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("FUELBED DEPTH", "DEAD_FUEL_SHADING");
            arlFirefuelsSct2HdrFlds.Add("FUEL MOISTURE"); arlFirefuelsSct2HdrFormat.Add("{0,13}"); arlFirefuelsSct2ValFormat.Add("{0,13}"); arlFirefuelsSct2ValJustify.Add("R"); sdctFirefuelsXMap.Add("FUEL MOISTURE", "FUEL_CONTINUITY_REMARKS");
            // 0 is the only value this method returns; no code path returns anything else.
            return 0;
        }
    }
}
