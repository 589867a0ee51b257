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
            return 0;
        }
    }
}
