/*
 * The rest of DataFileImport: the setting list import, the XML read-back and the per-table loaders.
 */
using System;
using System.Collections;

namespace RalteNex
{
	public partial class DataFileImport
	{
        private Int32 ImportSettingList()
        {
            throw new NotImplementedException("ImportSettingList: issue 3");
        }
        private Int32 XmlFileData(string filePath)
        {
            throw new NotImplementedException("XmlFileData: issue 3");
        }
        private Int32 SettingData(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            throw new NotImplementedException("SettingData: issue 3");
        }
        private Int32 SettingRemarks(string uniqueSettingId)
        {
            throw new NotImplementedException("SettingRemarks: issue 3");
        }
        private Int32 SpeciesMgtInterest(string uniqueSettingId)
        {
            throw new NotImplementedException("SpeciesMgtInterest: issue 3");
        }
        private Int32 StandDamage(string uniqueSettingId)
        {
            throw new NotImplementedException("StandDamage: issue 3");
        }
        private Int32 DnwdySettingDesign(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            throw new NotImplementedException("DnwdySettingDesign: issue 3");
        }
        private Int32 PlotHistory(string uniqueSettingId)
        {
            throw new NotImplementedException("PlotHistory: issue 3");
        }
        private Int32 PlotMeas(string uniqueSettingId)
        {
            throw new NotImplementedException("PlotMeas: issue 3");
        }
        private Int32 PlotRemarks(string uniqueSettingId)
        {
            throw new NotImplementedException("PlotRemarks: issue 3");
        }
        private Int32 DnwdyMeas(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            throw new NotImplementedException("DnwdyMeas: issue 3");
        }
        private Int32 SfcMeas(string uniqueSettingId)
        {
            throw new NotImplementedException("SfcMeas: issue 3");
        }
        private Int32 TreeMeas(string uniqueSettingId)
        {
            throw new NotImplementedException("TreeMeas: issue 3");
        }
        private Int32 VegMeasByLifeform(string uniqueSettingId)
        {
            throw new NotImplementedException("VegMeasByLifeform: issue 3");
        }
        private Int32 VegMeasBySpeciesLayer(string uniqueSettingId)
        {
            throw new NotImplementedException("VegMeasBySpeciesLayer: issue 3");
        }
        private Int32 VegMeasBySpecies(string uniqueSettingId)
        {
            throw new NotImplementedException("VegMeasBySpecies: issue 3");
        }
        private Int32 WitnessTree(string uniqueSettingId)
        {
            throw new NotImplementedException("WitnessTree: issue 3");
        }
        private Int32 PlotDesign(ArrayList arlPlotDesign, string recordType, string uniqueSettingId)
        {
            throw new NotImplementedException("PlotDesign: issue 3");
        }
        private Int32 SettingDesign(string recordType, string uniqueSettingId, int uniqueSettingIdIndex)
        {
            throw new NotImplementedException("SettingDesign: issue 3");
        }
	}
}
