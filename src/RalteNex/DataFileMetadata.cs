/*
 * Field names of each record kind of the data file, in the order the import loaders build their
 * value lists: the 13 DR values first, then the record's own fields. FillNewDataRow pairs them by
 * position with the values and maps each name through the matching sdct*XMap of ImportDbMetadata.
 */
using System;
using System.Collections;

namespace RalteNex
{
    /// <summary>
    /// Until InitializeDataFileMetadata runs, every list field is null, and each call replaces all
    /// of them with new lists.
    /// </summary>
    public class DataFileMetadata
    {
        public ArrayList arlFireInformationFlds;
        public ArrayList arlFireObservationFlds;
        public ArrayList arlSettingDataFlds;
        public ArrayList arlSettingRemarksFlds;
        public ArrayList arlSpeciesMgtInterestFlds;
        public ArrayList arlStandDamageFlds;
        public ArrayList arlSettingDesignFlds;
        public ArrayList arlPlotHistoryFlds;
        public ArrayList arlPlotMeasFlds;
        public ArrayList arlPlotRemarksFlds;
        public ArrayList arlPlotDesignFlds;
        public ArrayList arlDnwdyMeasFlds;
        public ArrayList arlSfcMeasFlds;
        public ArrayList arlTreeMeasFlds;
        public ArrayList arlTreeDamageFlds;
        public ArrayList arlVegMeasByLifeformFlds;
        public ArrayList arlVegMeasBySpeciesLayerFlds;
        public ArrayList arlVegMeasBySpeciesFlds;
        public ArrayList arlWitnessTreeFlds;

        /// <summary>
        /// Always returns 0. Pairing with values goes by index, so adding, removing or reordering a
        /// name in any string here moves every later field of that record onto the wrong value.
        /// </summary>
        public Int32 InitializeDataFileMetadata()
        {
            // The DR prefix plus these six names gives 19 entries, with Fire_ID at index 13.
            arlFireInformationFlds = DrFlds("Fire_ID Fire_Name Fire_Lat_Lon_Datum Fire_Declination Image_Flag Fire_Info_Remarks");
            // The long name list is joined with a leading space on each continuation piece. A
            // missing space would merge two names into one, and a doubled space would insert an
            // empty name, so every later position would shift.
            arlFireObservationFlds = DrFlds("Fire_ID Fire_Date Fire_Time Fire_Location Observation_Location_Remarks Fire_Aspect Fire_Slope"
                + " Fire_Elevation Fire_Latitude_Deg Fire_Latitude_Min Fire_Latitude_Sec Fire_Longitude_Deg"
                + " Fire_Longitude_Min Fire_Longitude_Sec Fire_Activity Spread_Type Flame_Length Flame_Height"
                + " Flame_Depth Spread_Rate Spread_Azimuth Spotting Spotting_Distance_Min Spotting_Distance_Max"
                + " Plume_Behavior Plume_Direction_Azimuth Plume_Height Wind_Direction Wind_Speed Wind_Gust_Speed"
                + " Temperature_Dry_Bulm Temperature_Wet_Bulb Temperature_Dew_Point Relative_Humidity Percent_Cloudiness"
                + " Haines_Index Days_Since_Rain Primary_Fire_Carrier Fuel_Moisture_1 Fuel_Moisture_10 Fuel_Moisture_100"
                + " Fuel_Moisture_1000_Rotten Fuel_Moisture_1000_Sound Fuel_Model Fuel_Moisture_Soil"
                + " Fuel_Moisture_Litter Fuel_Moisture_Duff Fuel_Moisture_Moss Fuel_Moisture_Herb_Mixed"
                + " Fuel_Moisture_Crown_Mixed Fuel_Moisture_Shrub_Mixed Probability_Of_Ignition Dead_Fuel_Shading"
                + " Fuel_Continuity_Remarks");
            // A record other than a setting's or a fire's starts with its setting's unique id
            // (DRUid), a plot's record with the plot number (DRPid) next.
            arlSettingDataFlds = DrFlds("AdminRegion AdminForest District StandId SettingId ProjectName Examiner Acres Elevation Slope Aspect MeasurementDate ExamPurpose ExamCode"
                + " Owner State County LatitudeDeg LatitudeMin LatitudeSec LongitudeDeg LongitudeMin LongitudeSec LatLonDatum Declination Location"
                + " PotentialVegCode PotentialVegRefCode ExistingVegCode ExistingVegRefCode Stratum Structure FuelModel FuelPhotoReference ResidueDescCode PhotoID"
                + " SlopePosition SlopeHorzShape SlopeVertShape CapGrowingArea DistanceToSeedWall HeigthGrowthInterval RadialGrowthInterval1 RadialGrowthInterval2"
                + " PrecisionProtocol ProcRegion ProcForest UserCode Fire_ID I_M_FLAG MEASUREMENT_NO strStandOrPlot");
            // Gives 15 entries: DRUid appears at index 2 from the DR prefix and again at index 13,
            // with Remarks at 14.
            arlSettingRemarksFlds = DrFlds("DRUid Remarks");
            arlSpeciesMgtInterestFlds = DrFlds("DRUid Species Remarks");
            arlStandDamageFlds = DrFlds("DRUid DamageCategory DamageAgent DamageSeverity");
            arlSettingDesignFlds = DrFlds("DRUid SampleMethod ExpansionFactor StartingAzimuth SubpopFilter SubpopVariable SubpopMinValue SubpopMaxValue SelcritNumber Remarks");
            // The 13 DR names plus five of its own give 18 entries, with DRUid at 13 and DRPid at
            // 14.
            arlPlotHistoryFlds = DrFlds("DRUid DRPid RecordNumber HistoryCode HistoryDate");
            arlPlotMeasFlds = DrFlds("DRUid DRPid Elevation Slope Aspect SlopePosition LatitudeDeg LatitudeMin LatitudeSec LongitudeDeg LongitudeMin LongitudeSec"
                + " PotentialVegCode ExistingVegCode FuelModel UserCode");
            arlPlotRemarksFlds = DrFlds("DRUid DRPid Remarks");
            // This list is split directly rather than built by DrFlds, so its 15 names use the DR_
            // spelling. DR_UID and DR_PID each occur twice, at indices 2 and 13 and at 4 and 14.
            arlPlotDesignFlds = new ArrayList("DR_IDX DR_RNO DR_UID DR_SID DR_PID DR_TAG DR_PTYPE DR_STYPE DR_AFFINITY DR_PFLAG DR_SFLAG DR_SEQUENCE DR_STATUS DR_UID DR_PID".Split(' '));
            arlDnwdyMeasFlds = DrFlds("DRUid DRPid DRSequence FirstDuff SecondDuff FuelDepth LITTER_1 LITTER_2 DecayClass PieceCount PieceDiameter PieceLength"
                + " DiameterSmallEnd DiameterLargeEnd Weight Volume");
            arlSfcMeasFlds = DrFlds("DRUid DRPid Surface CoverPcnt");
            // Gives 28 entries, with TagId at index 15 and Remarks last at 27.
            arlTreeMeasFlds = DrFlds("DRUid DRPid TagId SpeciesCode TreeStatus TreeCount Diameter Height CrownRatio CrownClass Age Azimuth Distance DamagePresent Remarks");
            arlTreeDamageFlds = DrFlds("DRUid DRPid TagId DamageCategory DamageAgent DamageSeverity DamagePart");
            arlVegMeasByLifeformFlds = DrFlds("DRUid DRPid Lifeform CoverPcnt Height");
            arlVegMeasBySpeciesLayerFlds = DrFlds("DRUid DRPid Species Layer CoverPcnt Height LiveDead");
            arlVegMeasBySpeciesFlds = DrFlds("DRUid DRPid Species Lifeform CoverPcnt Height Maturity Shrub");
            // Gives 23 entries, and its names follow the spelling written here (TagID, DBH_DRC),
            // which differs from TagId in the tree lists.
            arlWitnessTreeFlds = DrFlds("DRUid DRPid WitnessType TagID Species DBH_DRC Diameter Azimuth Distance Remarks");
            return 0;
        }

        /// <summary>
        /// The 13 DR names followed by the record's own field names, given space-separated.
        /// </summary>
        private static ArrayList DrFlds(string names)
        {
            // A new list is created on every call, so no two record kinds share a list instance,
            // and changing one record's names leaves the others alone.
            ArrayList flds = new ArrayList("DRIdx DRRno DRUid DRSid DRPid DRTag DRPType DRSType DRAffinity DRPFlag DRSFlag DRSequence DRStatus".Split(' '));
            // The names are split on single spaces, so a leading, trailing or doubled space adds
            // an empty entry. For "DRUid Remarks", the 13 prefix names plus two give the 15
            // entries described above.
            flds.AddRange(names.Split(' '));
            return flds;
        }
    }
}
