/*
 * The rest of DataFileImport: the setting list import, the XML read-back and the per-table loaders.
 * Every record but a setting's starts with its setting's unique id (fields 0-4 of the setting
 * record joined, '_', field 11), and a plot's record has the plot number next. A loader keeps the
 * records of the setting it is given and adds one row per record as FireInformation does: the 13
 * DR values, then the record's fields, paired with the names of its DataFileMetadata list.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;

namespace RalteNex
{
	public partial class DataFileImport
	{
        /// <summary>
        /// Imports each selected setting, then adds the version row.
        /// </summary>
        /// <returns>Integer error condition.</returns>
        private Int32 ImportSettingList()
        {
            Int32 rtn = 0;
            Int32 hold;
            string examLevel;

            for (int count = 0; count < arlUniqueIdList.Count; count++)
            {
                // Settings missing from the caller's list carry NOLOAD and are left out.
                examLevel = arlSettingExamLevel[count].ToString();
                if (examLevel.Equals("NOLOAD")) continue;

                outputWnd.AppendText("Converting Setting " + arlUniqueIdList[count] + ", Exam Level " + examLevel + "\r\n");
                hold = ImportThisSetting(examLevel, arlUniqueIdList[count].ToString(), count);
                swImportLogFile.WriteLine("Setting " + arlUniqueIdList[count] + ", Exam Level " + examLevel + (hold == 0 ? ": imported" : ": failed"));
                rtn = rtn | hold;
            }

            rtn = rtn | SetVersion();
            return rtn;
        }

        /// <summary>
        /// Reads an exported PdrCseData.xml back into the import dataset.
        /// </summary>
        /// <param name="filePath">String representing the path of the XML file.</param>
        /// <returns>Integer error condition.</returns>
        private Int32 XmlFileData(string filePath)
        {
            Int32 rtn = 0;
            try
            {
                swImportLogFile.WriteLine(filePath + "\r\n");
                importDb.importDs.ReadXml(filePath, XmlReadMode.IgnoreSchema);
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine("XmlFileData:" + exc.Message, this.ToString());
                outputWnd.AppendText(exc.Message + "\r\n");
                rtn = rtn | 99;
            }
            return rtn;
        }

        /// <summary>
        /// Adds the SETTING_DATA row of the setting record at uniqueSettingIdIndex.
        /// </summary>
        private Int32 SettingData(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            Int32 rtn = 0;
            ArrayList data;
            try
            {
                data = DrValues(importDb.dtblSettingData, uniqueSettingId, "", "", "SETTING_DATA", "", "", "");
                data.AddRange(RecordFields(dataFile.arlSettingData[uniqueSettingIdIndex].ToString()));
                rtn = AddDataRow("SettingData", importDb.dtblSettingData, null, data, dataFMd.arlSettingDataFlds, importDbMd.sdctSettingDataXMap);
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine("SettingData:" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }
            return rtn;
        }

        private Int32 SettingRemarks(string uniqueSettingId)
        {
            return LoadRemarks("SettingRemarks", dataFile.arlSettingRemarks, uniqueSettingId, false, "SETTING_DATA", dataFMd.arlSettingRemarksFlds);
        }

        private Int32 SpeciesMgtInterest(string uniqueSettingId)
        {
            return LoadRecords("SpeciesMgtInterest", dataFile.arlSpeciesMgtInterest, uniqueSettingId, false, importDb.dtblCoverData, "SPCMGT_INTEREST", "", dataFMd.arlSpeciesMgtInterestFlds, importDbMd.sdctCoverDataXMap);
        }

        private Int32 StandDamage(string uniqueSettingId)
        {
            return LoadRecords("StandDamage", dataFile.arlSettingDamage, uniqueSettingId, false, importDb.dtblStandDamage, "STAND_DAMAGE", "", dataFMd.arlStandDamageFlds, importDbMd.sdctStandDamageXMap);
        }

        private Int32 DnwdySettingDesign(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            return SettingDesign("DNWDY_DESIGN", uniqueSettingId, uniqueSettingIdIndex);
        }

        private Int32 PlotHistory(string uniqueSettingId)
        {
            return LoadRecords("PlotHistory", dataFile.arlPlotHistory, uniqueSettingId, true, importDb.dtblPlotHistory, "PLOT_HISTORY", "", dataFMd.arlPlotHistoryFlds, importDbMd.sdctPlotHistoryXMap);
        }

        private Int32 PlotMeas(string uniqueSettingId)
        {
            return LoadRecords("PlotMeas", dataFile.arlPlotMeas, uniqueSettingId, true, importDb.dtblSettingData, "PLOT_DATA", "", dataFMd.arlPlotMeasFlds, importDbMd.sdctSettingDataXMap);
        }

        private Int32 PlotRemarks(string uniqueSettingId)
        {
            return LoadRemarks("PlotRemarks", dataFile.arlPlotRemarks, uniqueSettingId, true, "PLOT_DATA", dataFMd.arlPlotRemarksFlds);
        }

        /// <summary>
        /// Down wood rows take the setting's down wood record type as DR_STYPE (their DRSequence field fills DR_SEQUENCE).
        /// </summary>
        private Int32 DnwdyMeas(string uniqueSettingId, int uniqueSettingIdIndex)
        {
            Int32 rtn = 0;
            try
            {
                rtn = LoadRecords("DnwdyMeas", dataFile.arlDnwdyMeas, uniqueSettingId, true, importDb.dtblDnwdyMeas, "DNWDY_DATA", GetDnwdyRecordType(uniqueSettingIdIndex), dataFMd.arlDnwdyMeasFlds, importDbMd.sdctDnwdyMeasXMap);
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine("DnwdyMeas:" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }
            return rtn;
        }

        private Int32 SfcMeas(string uniqueSettingId)
        {
            return LoadRecords("SfcMeas", dataFile.arlSfcMeas, uniqueSettingId, true, importDb.dtblCoverData, "SURCOV_DATA", "", dataFMd.arlSfcMeasFlds, importDbMd.sdctCoverDataXMap);
        }

        /// <summary>
        /// Tree rows, then the damage rows of the trees.
        /// </summary>
        private Int32 TreeMeas(string uniqueSettingId)
        {
            Int32 rtn;
            rtn = LoadRecords("TreeMeas", dataFile.arlTreeMeas, uniqueSettingId, true, importDb.dtblTreeMeas, "TREE_DATA", "", dataFMd.arlTreeMeasFlds, importDbMd.sdctTreeMeasXMap);
            rtn = rtn | LoadRecords("TreeMeas", dataFile.arlTreeDamage, uniqueSettingId, true, importDb.dtblTreeDamage, "TREE_DAMAGE", "", dataFMd.arlTreeDamageFlds, importDbMd.sdctTreeDamageXMap);
            return rtn;
        }

        private Int32 VegMeasByLifeform(string uniqueSettingId)
        {
            return LoadRecords("VegMeasByLifeform", dataFile.arlVegMeasByLifeform, uniqueSettingId, true, importDb.dtblCoverData, "VEGCOV_DATA", "COVER_BY_LIFEFORM", dataFMd.arlVegMeasByLifeformFlds, importDbMd.sdctCoverDataXMap);
        }

        private Int32 VegMeasBySpeciesLayer(string uniqueSettingId)
        {
            return LoadRecords("VegMeasBySpeciesLayer", dataFile.arlVegMeasBySpeciesLayer, uniqueSettingId, true, importDb.dtblCoverData, "VEGCOV_DATA", "COVER_BY_SPECIES_LAYER", dataFMd.arlVegMeasBySpeciesLayerFlds, importDbMd.sdctCoverDataXMap);
        }

        private Int32 VegMeasBySpecies(string uniqueSettingId)
        {
            return LoadRecords("VegMeasBySpecies", dataFile.arlVegMeasBySpecies, uniqueSettingId, true, importDb.dtblCoverData, "VEGCOV_DATA", "COVER_BY_SPECIES", dataFMd.arlVegMeasBySpeciesFlds, importDbMd.sdctCoverDataXMap);
        }

        private Int32 WitnessTree(string uniqueSettingId)
        {
            return LoadRecords("WitnessTree", dataFile.arlWitnessTree, uniqueSettingId, true, importDb.dtblReferencePoints, "WITNESS_TREE", "", dataFMd.arlWitnessTreeFlds, importDbMd.sdctReferencePointsXMap);
        }

        /// <summary>
        /// A plot design record names a plot sampled with the design recordType.
        /// </summary>
        private Int32 PlotDesign(ArrayList arlPlotDesign, string recordType, string uniqueSettingId)
        {
            return LoadRecords("PlotDesign", arlPlotDesign, uniqueSettingId, true, importDb.dtblPlotDesign, recordType, "", dataFMd.arlPlotDesignFlds, importDbMd.sdctPlotDesignXMap);
        }

        /// <summary>
        /// The setting design lists hold one record per setting, in the order of the setting
        /// records: DRUid (the setting id), SampleMethod, ExpansionFactor, StartingAzimuth, then four fields
        /// (SubpopFilter, SubpopVariable, SubpopMinValue, SubpopMaxValue) per selection criterion.
        /// A setting without that design has a short placeholder record. The design row has
        /// DR_AFFINITY DESIGN; criterion k (from 1) has CRITERIA, DR_TAG and DR_SEQUENCE k, the
        /// next SelcritSequenceNumber and remark k of the setting's design remarks record.
        /// </summary>
        private Int32 SettingDesign(string recordType, string uniqueSettingId, int uniqueSettingIdIndex)
        {
            Int32 rtn = 0;
            ArrayList designs = dataFile.arlTreeSettingDesign;
            string subType = "";
            ArrayList fields;
            ArrayList data;
            try
            {
                if (recordType.Equals("VEGCOV_DESIGN")) designs = dataFile.arlVegSettingDesign;
                if (recordType.Equals("SURCOV_DESIGN")) designs = dataFile.arlSfcSettingDesign;
                if (recordType.Equals("DNWDY_DESIGN"))
                {
                    designs = dataFile.arlDnwdySettingDesign;
                    subType = GetDnwdyRecordType(uniqueSettingIdIndex);
                }

                fields = RecordFields(designs[uniqueSettingIdIndex].ToString());
                if (fields[0].ToString().Equals(uniqueSettingId))
                {
                    for (int k = 0; 4 + 4 * k <= fields.Count; k++)
                    {
                        data = DrValues(importDb.dtblSettingDesign, uniqueSettingId, "", k.ToString(), recordType, subType, (k == 0 ? "DESIGN" : "CRITERIA"), k.ToString());
                        data.AddRange(fields.GetRange(0, 4));
                        if (k == 0)
                        {
                            data.AddRange(new string[] { "", "", "", "", "", "" });
                        }
                        else
                        {
                            data.AddRange(fields.GetRange(4 * k, 4));
                            data.Add((++SelcritSequenceNumber).ToString());
                            data.Add(SettingDesignRemarks(recordType, uniqueSettingIdIndex, k));
                        }
                        rtn = rtn | AddDataRow("SettingDesign", importDb.dtblSettingDesign, null, data, dataFMd.arlSettingDesignFlds, importDbMd.sdctSettingDesignXMap);
                    }
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine("SettingDesign:" + exc.Message, this.ToString());
                rtn = rtn | 99;
            }
            return rtn;
        }

        /// <summary>
        /// Adds a row for each record of records whose field 0 is uniqueSettingId. Field 1 is the
        /// plot id (DR_PID) of plot records.
        /// </summary>
        private Int32 LoadRecords(string methodIdentity, ArrayList records, string uniqueSettingId, bool plotRecords, DataTable table, string recordType, string subType, ArrayList flds, StringDictionary map)
        {
            Int32 rtn = 0;
            ArrayList fields;
            ArrayList data;
            try
            {
                for (int i = 0; i < records.Count; i++)
                {
                    fields = RecordFields(records[i].ToString());
                    if (!fields[0].ToString().Equals(uniqueSettingId)) continue;

                    data = DrValues(table, uniqueSettingId, (plotRecords ? fields[1].ToString() : ""), "", recordType, subType, "", "");
                    data.AddRange(fields);
                    rtn = rtn | AddDataRow(methodIdentity, table, null, data, flds, map);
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
        /// Fills the REMARKS of the setting's (or plot's) row of type recordType in
        /// dtblSettingData, which keeps its DR values.
        /// </summary>
        private Int32 LoadRemarks(string methodIdentity, ArrayList records, string uniqueSettingId, bool plotRecords, string recordType, ArrayList flds)
        {
            Int32 rtn = 0;
            ArrayList fields;
            ArrayList data;
            DataRow[] rows;
            try
            {
                for (int i = 0; i < records.Count; i++)
                {
                    fields = RecordFields(records[i].ToString());
                    if (!fields[0].ToString().Equals(uniqueSettingId)) continue;

                    rows = importDb.dtblSettingData.Select("DR_PTYPE = '" + recordType + "' AND DR_UID = '" + uniqueSettingId + "' AND DR_PID = '" + (plotRecords ? fields[1].ToString() : "") + "'");
                    data = new ArrayList(rows[0].ItemArray).GetRange(0, 13);
                    data.AddRange(fields);
                    rtn = rtn | AddDataRow(methodIdentity, importDb.dtblSettingData, rows[0], data, flds, importDbMd.sdctSettingDataXMap);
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
        /// The 13 DR values of a new row of table; DR_RNO numbers the table's rows, DR_SID is the
        /// setting id without its date.
        /// </summary>
        private static ArrayList DrValues(DataTable table, string uniqueSettingId, string plotId, string tag, string recordType, string subType, string affinity, string sequence)
        {
            ArrayList data = new ArrayList();
            data.Add("");
            data.Add(table.Rows.Count.ToString("00000"));
            data.Add(uniqueSettingId);
            data.Add(uniqueSettingId.Substring(0, uniqueSettingId.LastIndexOf('_')));
            data.Add(plotId);
            data.Add(tag);
            data.Add(recordType);
            data.Add(subType);
            data.Add(affinity);
            data.Add("");
            data.Add("");
            data.Add(sequence);
            data.Add("UNLOADED");
            return data;
        }

        /// <summary>
        /// The fields of a space-separated record, a trailing space dropped.
        /// </summary>
        private static ArrayList RecordFields(string record)
        {
            string csvString = ConvertSsvToCsv(record);
            if (csvString.EndsWith(","))
            {
                csvString = csvString.Remove(csvString.Length - 1, 1);
            }
            return ExtractCsvSubStrings(csvString);
        }

        /// <summary>
        /// Fills row (a new row of table when null) the way FireInformation does: when the value
        /// and name counts differ no row is added and 99 is returned.
        /// </summary>
        private Int32 AddDataRow(string methodIdentity, DataTable table, DataRow row, ArrayList data, ArrayList flds, StringDictionary map)
        {
            Int32 rtn = 0;
            try
            {
                if (data.Count == flds.Count)
                {
                    newRow = (row == null ? table.NewRow() : row);
                    newRow = FillNewDataRow(newRow, data, flds, map);
                    if (row == null) table.Rows.Add(newRow);
                }
                else
                {
                    Trace.WriteLine(methodIdentity + ": PDR field count is incorrect!" + " - Found " + Convert.ToString(data.Count) + ", Expected " + Convert.ToString(flds.Count), this.ToString());
                    rtn = rtn | 99;
                }
            }
            catch (System.Exception exc)
            {
                Trace.WriteLine(methodIdentity + ":" + exc.Message, this.ToString());
                outputWnd.AppendText(exc.Message + "\r\n");
                rtn = rtn | 99;
            }
            return rtn;
        }
	}
}
