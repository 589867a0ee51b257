/*
 * Names, formats, justifications and column maps of the data report's sections.
 */
using System;
using System.Collections;

namespace ExamsDataReport
{
    public class DataReportMetadata
    {
        public ArrayList arlDnwdyMeasHdrFlds;
        public ArrayList arlDnwdyMeasValFormat;
        public ArrayList arlDnwdyMeasValJustify;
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
        public ArrayList arlPlotSampleDesignHdrFlds;
        public ArrayList arlPlotSampleDesignValFormat;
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
        public System.Collections.Specialized.StringDictionary sdctDnwdyMeasXMap;
        public System.Collections.Specialized.StringDictionary sdctFireBehaviorXMap;
        public System.Collections.Specialized.StringDictionary sdctFireInformationXMap;
        public System.Collections.Specialized.StringDictionary sdctFireObservationXMap;
        public System.Collections.Specialized.StringDictionary sdctFireSiteInfoXMap;
        public System.Collections.Specialized.StringDictionary sdctFireWeatherXMap;
        public System.Collections.Specialized.StringDictionary sdctFirefuelsXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotHistoryXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotMeasXMap;
        public System.Collections.Specialized.StringDictionary sdctPlotRemarksXMap;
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

        public int InitializeDataReportMetadata()
        {
            throw new NotImplementedException("DataReportMetadata: issue 4");
        }
    }
}
