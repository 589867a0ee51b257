/*
 * Field names of each record kind of the data file, in the order the import loaders build their
 * value lists: the 13 DR values first, then the record's own fields. FillNewDataRow pairs them by
 * position with the values and maps each name through the matching sdct*XMap of ImportDbMetadata.
 */
using System;
using System.Collections;

namespace RalteNex
{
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

        public Int32 InitializeDataFileMetadata()
        {
            arlFireInformationFlds = new ArrayList();
            arlFireInformationFlds.Add("DRIdx"); arlFireInformationFlds.Add("DRRno"); arlFireInformationFlds.Add("DRUid"); arlFireInformationFlds.Add("DRSid"); arlFireInformationFlds.Add("DRPid");
            arlFireInformationFlds.Add("DRTag"); arlFireInformationFlds.Add("DRPType"); arlFireInformationFlds.Add("DRSType"); arlFireInformationFlds.Add("DRAffinity"); arlFireInformationFlds.Add("DRPFlag");
            arlFireInformationFlds.Add("DRSFlag"); arlFireInformationFlds.Add("DRSequence"); arlFireInformationFlds.Add("DRStatus"); arlFireInformationFlds.Add("Fire_ID"); arlFireInformationFlds.Add("Fire_Name");
            arlFireInformationFlds.Add("Fire_Lat_Lon_Datum"); arlFireInformationFlds.Add("Fire_Declination"); arlFireInformationFlds.Add("Image_Flag"); arlFireInformationFlds.Add("Fire_Info_Remarks");
            arlFireObservationFlds = new ArrayList();
            arlFireObservationFlds.Add("DRIdx"); arlFireObservationFlds.Add("DRRno"); arlFireObservationFlds.Add("DRUid"); arlFireObservationFlds.Add("DRSid"); arlFireObservationFlds.Add("DRPid");
            arlFireObservationFlds.Add("DRTag"); arlFireObservationFlds.Add("DRPType"); arlFireObservationFlds.Add("DRSType"); arlFireObservationFlds.Add("DRAffinity"); arlFireObservationFlds.Add("DRPFlag");
            arlFireObservationFlds.Add("DRSFlag"); arlFireObservationFlds.Add("DRSequence"); arlFireObservationFlds.Add("DRStatus"); arlFireObservationFlds.Add("Fire_ID"); arlFireObservationFlds.Add("Fire_Date");
            arlFireObservationFlds.Add("Fire_Time"); arlFireObservationFlds.Add("Fire_Location"); arlFireObservationFlds.Add("Observation_Location_Remarks"); arlFireObservationFlds.Add("Fire_Aspect"); arlFireObservationFlds.Add("Fire_Slope");
            arlFireObservationFlds.Add("Fire_Elevation"); arlFireObservationFlds.Add("Fire_Latitude_Deg"); arlFireObservationFlds.Add("Fire_Latitude_Min"); arlFireObservationFlds.Add("Fire_Latitude_Sec"); arlFireObservationFlds.Add("Fire_Longitude_Deg");
            arlFireObservationFlds.Add("Fire_Longitude_Min"); arlFireObservationFlds.Add("Fire_Longitude_Sec"); arlFireObservationFlds.Add("Fire_Activity"); arlFireObservationFlds.Add("Spread_Type"); arlFireObservationFlds.Add("Flame_Length");
            arlFireObservationFlds.Add("Flame_Height"); arlFireObservationFlds.Add("Flame_Depth"); arlFireObservationFlds.Add("Spread_Rate"); arlFireObservationFlds.Add("Spread_Azimuth"); arlFireObservationFlds.Add("Spotting");
            arlFireObservationFlds.Add("Spotting_Distance_Min"); arlFireObservationFlds.Add("Spotting_Distance_Max"); arlFireObservationFlds.Add("Plume_Behavior"); arlFireObservationFlds.Add("Plume_Direction_Azimuth"); arlFireObservationFlds.Add("Plume_Height");
            arlFireObservationFlds.Add("Wind_Direction"); arlFireObservationFlds.Add("Wind_Speed"); arlFireObservationFlds.Add("Wind_Gust_Speed"); arlFireObservationFlds.Add("Temperature_Dry_Bulm"); arlFireObservationFlds.Add("Temperature_Wet_Bulb");
            arlFireObservationFlds.Add("Temperature_Dew_Point"); arlFireObservationFlds.Add("Relative_Humidity"); arlFireObservationFlds.Add("Percent_Cloudiness"); arlFireObservationFlds.Add("Haines_Index"); arlFireObservationFlds.Add("Days_Since_Rain");
            arlFireObservationFlds.Add("Primary_Fire_Carrier"); arlFireObservationFlds.Add("Fuel_Moisture_1"); arlFireObservationFlds.Add("Fuel_Moisture_10"); arlFireObservationFlds.Add("Fuel_Moisture_100"); arlFireObservationFlds.Add("Fuel_Moisture_1000_Rotten");
            arlFireObservationFlds.Add("Fuel_Moisture_1000_Sound"); arlFireObservationFlds.Add("Fuel_Model"); arlFireObservationFlds.Add("Fuel_Moisture_Soil"); arlFireObservationFlds.Add("Fuel_Moisture_Litter"); arlFireObservationFlds.Add("Fuel_Moisture_Duff");
            arlFireObservationFlds.Add("Fuel_Moisture_Moss"); arlFireObservationFlds.Add("Fuel_Moisture_Herb_Mixed"); arlFireObservationFlds.Add("Fuel_Moisture_Crown_Mixed"); arlFireObservationFlds.Add("Fuel_Moisture_Shrub_Mixed"); arlFireObservationFlds.Add("Probability_Of_Ignition");
            arlFireObservationFlds.Add("Dead_Fuel_Shading"); arlFireObservationFlds.Add("Fuel_Continuity_Remarks");
            // The other record kinds. A record other than a setting's starts with its setting's
            // unique id (DRUid), a plot's record with the plot number (DRPid) next.
            arlSettingDataFlds = DrFlds("AdminRegion AdminForest District StandId SettingId ProjectName Examiner Acres Elevation Slope Aspect MeasurementDate ExamPurpose ExamCode"
                + " Owner State County LatitudeDeg LatitudeMin LatitudeSec LongitudeDeg LongitudeMin LongitudeSec LatLonDatum Declination Location"
                + " PotentialVegCode PotentialVegRefCode ExistingVegCode ExistingVegRefCode Stratum Structure FuelModel FuelPhotoReference ResidueDescCode PhotoID"
                + " SlopePosition SlopeHorzShape SlopeVertShape CapGrowingArea DistanceToSeedWall HeigthGrowthInterval RadialGrowthInterval1 RadialGrowthInterval2"
                + " PrecisionProtocol ProcRegion ProcForest UserCode Fire_ID I_M_FLAG MEASUREMENT_NO strStandOrPlot");
            arlSettingRemarksFlds = DrFlds("DRUid Remarks");
            arlSpeciesMgtInterestFlds = DrFlds("DRUid Species Remarks");
            arlStandDamageFlds = DrFlds("DRUid DamageCategory DamageAgent DamageSeverity");
            arlSettingDesignFlds = DrFlds("DRUid SampleMethod ExpansionFactor StartingAzimuth SubpopFilter SubpopVariable SubpopMinValue SubpopMaxValue SelcritNumber Remarks");
            arlPlotHistoryFlds = DrFlds("DRUid DRPid RecordNumber HistoryCode HistoryDate");
            arlPlotMeasFlds = DrFlds("DRUid DRPid Elevation Slope Aspect SlopePosition LatitudeDeg LatitudeMin LatitudeSec LongitudeDeg LongitudeMin LongitudeSec"
                + " PotentialVegCode ExistingVegCode FuelModel UserCode");
            arlPlotRemarksFlds = DrFlds("DRUid DRPid Remarks");
            arlPlotDesignFlds = new ArrayList("DR_IDX DR_RNO DR_UID DR_SID DR_PID DR_TAG DR_PTYPE DR_STYPE DR_AFFINITY DR_PFLAG DR_SFLAG DR_SEQUENCE DR_STATUS DR_UID DR_PID".Split(' '));
            arlDnwdyMeasFlds = DrFlds("DRUid DRPid DRSequence FirstDuff SecondDuff FuelDepth LITTER_1 LITTER_2 DecayClass PieceCount PieceDiameter PieceLength"
                + " DiameterSmallEnd DiameterLargeEnd Weight Volume");
            arlSfcMeasFlds = DrFlds("DRUid DRPid Surface CoverPcnt");
            arlTreeMeasFlds = DrFlds("DRUid DRPid TagId SpeciesCode TreeStatus TreeCount Diameter Height CrownRatio CrownClass Age Azimuth Distance DamagePresent Remarks");
            arlTreeDamageFlds = DrFlds("DRUid DRPid TagId DamageCategory DamageAgent DamageSeverity DamagePart");
            arlVegMeasByLifeformFlds = DrFlds("DRUid DRPid Lifeform CoverPcnt Height");
            arlVegMeasBySpeciesLayerFlds = DrFlds("DRUid DRPid Species Layer CoverPcnt Height LiveDead");
            arlVegMeasBySpeciesFlds = DrFlds("DRUid DRPid Species Lifeform CoverPcnt Height Maturity Shrub");
            arlWitnessTreeFlds = DrFlds("DRUid DRPid WitnessType TagID Species DBH_DRC Diameter Azimuth Distance Remarks");
            return 0;
        }

        /// <summary>
        /// The 13 DR names followed by the record's own field names, given space-separated.
        /// </summary>
        private static ArrayList DrFlds(string names)
        {
            ArrayList flds = new ArrayList("DRIdx DRRno DRUid DRSid DRPid DRTag DRPType DRSType DRAffinity DRPFlag DRSFlag DRSequence DRStatus".Split(' '));
            flds.AddRange(names.Split(' '));
            return flds;
        }
    }
}
