/*
 * Writes a plain-text report through one StreamWriter kept in a field. CreateDataReportFile opens
 * the file and writes a header. Callers then write section titles, data titles, column headers and
 * rows, and CloseDataReportFile closes the writer. WriteDataTitle must come before WriteDataValue
 * for each table, because the stored title decides which code translations and which decay-class
 * tracking apply. WriteDataValue maps each report field to a DataRow column, turns codes into text
 * using the damage agent and severity lists, formats and pads each value, and wraps rows longer
 * than 150 characters. The damage category read from a row stays in a field, so the agent and
 * severity columns after it can use it.
 */
namespace ExamsDataReport
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    public class DataReport : System.IDisposable
    {
        /// <summary>
        /// Set by WriteDataValue while it reads DECAY_CLASS values, and cleared once the legend is
        /// written, so each down woody table call decides on its own whether a legend follows.
        /// </summary>
        bool printDecayClassLegend = false;
        DataReportMetadata dataRptMd;
        /// <summary>
        /// Receives the error text when CreateDataReportFile cannot create the report file.
        /// </summary>
        private System.Windows.Forms.TextBox outputWnd;
        /// <summary>
        /// Of these strings, applicationVersion is the one written into the report header by
        /// CreateDataReportFile.
        /// </summary>
        private string applicationVersion;
        private string loaderVersion;
        private string collectorVersion;
        private string dataVersion;

        private string currentDataTitle;
        /// <summary>
        /// Holds the raw code from the most recent CATEGORY_CODE column. The AGENT_CODE and
        /// SEVERITY_RATING_CODE lookups build their search keys from it, so the category column
        /// must come before them in fieldList. It is not cleared between rows or calls.
        /// </summary>
        private string dmgcategoryToUse;
        /// <summary>
        /// Agent entries are searched as strings: an entry matches when it begins with the category
        /// followed by "|| ", and the agent text is then cut out around " code|". Severity entries
        /// match when their first two characters equal the category.
        /// </summary>
        private System.Collections.ArrayList arlDamageAgents;
        private System.Collections.ArrayList arlDamageSeverities;

        /// <summary>
        /// Shared by every write method. All of them write to it directly, so CreateDataReportFile
        /// must have returned 0 first.
        /// </summary>
        private StreamWriter swRptFile;

        public DataReport(TextBox parentEventDisplay)
        {
            outputWnd = parentEventDisplay;
            currentDataTitle = string.Empty;
        }

        private void ReleaseResources()
        {
            if (swRptFile != null) { swRptFile.Dispose(); }
        }

        /// <summary>
        /// These setters only store their argument. CreateDataReportFile reads applicationVersion,
        /// so set it before opening the report.
        /// </summary>
        public string ApplicationVersion
        {
            set { applicationVersion = value; }
        }
        public string LoaderVersion
        {
            set { loaderVersion = value; }
        }
        public string CollectorVersion
        {
            set { collectorVersion = value; }
        }
        public string DataVersion
        {
            set { dataVersion = value; }
        }
        public System.Collections.ArrayList DamageAgents
        {
            set { arlDamageAgents = value; }
        }
        public System.Collections.ArrayList DamageSeverities
        {
            set { arlDamageSeverities = value; }
        }

        /// <summary>
        /// Creates a Data Report File for ExamsDataLoader dataset.
        /// 
        /// </summary>
        /// <returns>0 on success, > 0 on failure</returns>
        public int CreateDataReportFile(string importDataPath, string dataReportPath)
        {
            int rtnCode = 0;
            System.Exception excp = null;
            string methodName = null;
            methodName = "CreateDataReportFile";
            rtnCode = 0;

            // Any existing report at the path is removed first. This delete sits outside the try,
            // so a failure here reaches the caller as an exception rather than as code 9.
            if (System.IO.File.Exists(dataReportPath))
            {
                System.IO.File.Delete(dataReportPath);
            }

            try
            {
                swRptFile = System.IO.File.CreateText(dataReportPath);

                // The header is three lines: version and current local time, the report path, and
                // the input data path.
                swRptFile.WriteLine(
                    "ExamsDbLoader Version "
                    + applicationVersion
                    + " Data Report - " + System.DateTime.Now.ToString()
                    + "\r\nData Report File: " + dataReportPath
                    + "\r\nPDR Data File: " + importDataPath
                    );
            }
            catch (System.Exception e1)
            {
                
                excp = e1;
                System.Diagnostics.Trace.WriteLine(methodName + ":" + excp.Message, this.ToString());
                outputWnd.AppendText(excp.Message + "\r\n");
                // A return of 9 means the file could not be created. Callers should stop here,
                // because the other write methods use swRptFile without checking it.
                rtnCode = 9;
            }

            return rtnCode;
        }


        /// <summary>
        /// Closes the current Data Report txt file opened.
        /// 
        /// </summary>
        /// <returns>0 on success, > 0 on failure</returns>
        public int CloseDataReportFile()
        {
            int rtnCode = 0;

            // Closes the file and flushes buffered text. The Dispose call that follows is allowed
            // on an already closed StreamWriter.
            swRptFile.Close();

            if (swRptFile != null)
            {
                // StreamWriter implements IDisposable, so this cast succeeds, and every path
                // through the method returns 0.
                System.IDisposable disp =
                    swRptFile as System.IDisposable;
                if (disp != null)
                {
                    disp.Dispose();
                    rtnCode = 0;
                }
                else
                {
                    rtnCode = 0;
                }
            }


            return rtnCode;
        }


        /// <summary>
        /// Writes the string as its own line with no formatting or wrapping, and always returns 0.
        /// </summary>
        public int WriteDataLine(string dataString)
        {
            int returnCode = 0;
            string methodName = null;
            methodName = "WriteDataLine";
            returnCode = 0;

            swRptFile.WriteLine(dataString);


            return returnCode;
        }

        public int WriteDataTitle(string dataTitle)
        {
            int returnCode = 0;

            string methodName = null;
            methodName = "WriteDataTitle";
            returnCode = 0;
            // WriteDataValue reads this stored title. The exact, case-sensitive titles "SETTING
            // DAMAGES" and "TREE DAMAGE" turn on code translation. Titles starting with "DOWN
            // WOODY MEASUREMENT" turn on value trimming and decay-class tracking.
            currentDataTitle = dataTitle.ToString();

            // The leading line break puts one blank line between the previous output and the
            // title.
            swRptFile.WriteLine("\r\n" + dataTitle);

            return returnCode;
        }

        /// <summary>
        /// headerFieldList and fieldFormat are parallel lists matched by index. Each format is a
        /// composite format string with one placeholder, such as "{0,-10}", so headers and values
        /// that use the same format line up in columns.
        /// </summary>
        public int WriteDataHeader(System.Collections.ArrayList headerFieldList, System.Collections.ArrayList fieldFormat)
        {
            int returnCode = 0;
            
            string headerValue = null;
            int fieldMax = 0;
            string headerUnderline = null;

            string methodName = null;
            methodName = "WriteDataHeader";
            returnCode = 0;

            headerValue = null;
            headerUnderline = null;

            fieldMax = headerFieldList.Count;
            for (int i = 0; i < fieldMax; i++)
            {
                headerValue = headerFieldList[i].ToString();
                swRptFile.Write(string.Format(fieldFormat[i].ToString(), headerValue));
                // For a string argument the C format specifier has no effect, so this writes just
                // the two spaces that separate columns. WriteDataValue adds the same gap after
                // each value.
                swRptFile.Write(string.Format("{0,2:C}", "  "));
            }
            swRptFile.Write("\r\n");
            
            for (int i=0; i<fieldMax; i++)
            {
                headerValue = headerFieldList[i].ToString();
                headerUnderline = "-";
                // The underline is "-" padded with dashes to the header's length, so "PLOT" gives
                // "----" in the same column width. An empty header still gets one dash, because
                // PadLeft leaves a string unchanged when the width is not larger than its length.
                swRptFile.Write(string.Format(fieldFormat[i].ToString(), headerUnderline.PadLeft(headerValue.Length, '-')));
                swRptFile.Write(string.Format("{0,2:C}", "  "));
            }
            swRptFile.Write("\r\n");

            return returnCode;
        }

        /// <summary>
        /// Writes one line per DataRow, wrapped if needed. fieldList, fieldFormat and fieldJustify
        /// are parallel by index, and fieldXMap maps each report field name to a column name. A
        /// field that throws is traced and left out of its row, which shifts later values left. Any
        /// other failure stops the method and returns 9999.
        /// </summary>
        public int WriteDataValue(System.Collections.ArrayList fieldList, System.Collections.ArrayList fieldFormat, System.Collections.ArrayList fieldJustify, 
                                  System.Collections.Specialized.StringDictionary fieldXMap, System.Data.DataRow[] dataRows)
        {
            int returnCode = 0;
            
            string reportField = null;
            string tableField = null;
            string tableValue = null;
            string tempValue = null;
            string originalValue = null;
            
            string agentDamageCheck = null;
            string dmgAgent = null;

            string formattedValue = null;
            string justifiedValue = null;
            string printableValue = null;
            
            int iDmgCode = 0;

            int i = 0;
            int intj = 0;
            
            string severityCheck = null;
            int nSeverities = 0;
            
            int fieldMax = 0;

            int remainder = 0;

            System.Exception excp = null;
            string methodName = null;
            methodName = "WriteDataValue";
            returnCode = 0;

            reportField = string.Empty;
            tableField = string.Empty;
            tableValue = string.Empty;
            tempValue = string.Empty;
            dmgAgent = string.Empty;
            agentDamageCheck = string.Empty;
            formattedValue = string.Empty;
            justifiedValue = string.Empty;
            printableValue = string.Empty;
            severityCheck = string.Empty;
            // Slot n-1 is set to n when decay class n appears in any row, so the legend lists only
            // the classes present. For example, rows with classes 2 and 5 give {0,2,0,0,5}.
            int[] decayClassValueArray = new int[5] {0, 0, 0, 0, 0};

            i = 0;
            intj = 0;
            iDmgCode = 0;
            int tempMax = 0;

            try
            {
                for (i = 0; i < dataRows.Length; i++)
                {
                    fieldMax = fieldList.Count;
                    for (intj = 0; intj < fieldMax; intj++)
                    {
                        try
                        {
                            reportField = fieldList[intj].ToString();
                            // StringDictionary keys are case-insensitive, and a missing key
                            // returns null. ToString then throws, the catch below skips the field,
                            // and the trace names the report field that has no mapping.
                            tableField = fieldXMap[reportField].ToString();
                            tableValue = dataRows[i][tableField].ToString();
                            // The raw value is kept so the agent and severity columns can fall
                            // back to it when their lookup finds no text.
                            originalValue = tableValue.ToString();

                            // Code translation applies only under these two titles. Any other
                            // table prints its values exactly as they are stored.
                            if ((currentDataTitle.ToString() == "SETTING DAMAGES") || (currentDataTitle.ToString() == "TREE DAMAGE"))
                            {
                                if (tableField.ToString() == "CATEGORY_CODE")
                                {
                                    // The raw category is stored before tableValue is replaced. A
                                    // code not listed below, such as "35", is printed unchanged.
                                    dmgcategoryToUse = tableValue.ToString();
                                    agentDamageCheck = tableValue.ToString();
                                    if (agentDamageCheck == "10") { tableValue = "10 General Insects"; }
                                    if (agentDamageCheck == "11") { tableValue = "11 Bark Beetles"; }
                                    if (agentDamageCheck == "12") { tableValue = "12 Defoliators"; }
                                    if (agentDamageCheck == "13") { tableValue = "13 Chewing Insects"; }
                                    if (agentDamageCheck == "14") { tableValue = "14 Sucking Insects"; }
                                    if (agentDamageCheck == "15") { tableValue = "15 Boring Insects"; }
                                    if (agentDamageCheck == "16") { tableValue = "16 Seed|Cone|Flower Insects"; }
                                    if (agentDamageCheck == "17") { tableValue = "17 Gallmaker Insects"; }
                                    if (agentDamageCheck == "18") { tableValue = "18 Insect Predators"; }
                                    if (agentDamageCheck == "19") { tableValue = "19 General Diseases"; }
                                    if (agentDamageCheck == "20") { tableValue = "20 Biotic Damage)"; }
                                    if (agentDamageCheck == "21") { tableValue = "21 Root|Butt Diseases"; }
                                    if (agentDamageCheck == "22") { tableValue = "22 Stem Decays"; }
                                    if (agentDamageCheck == "23") { tableValue = "23 Parasitic|Epiphytic Plants"; }
                                    if (agentDamageCheck == "24") { tableValue = "24 Decline Complexes|Dieback|Wilts"; }
                                    if (agentDamageCheck == "25") { tableValue = "25 Foliage diseases"; }
                                    if (agentDamageCheck == "26") { tableValue = "26 Stem Rusts"; }
                                    if (agentDamageCheck == "27") { tableValue = "27 Broom Rusts"; }
                                    if (agentDamageCheck == "30") { tableValue = "30 Fire"; }
                                    if (agentDamageCheck == "40") { tableValue = "40 Animal damage"; }
                                    if (agentDamageCheck == "41") { tableValue = "41 Wild animals"; }
                                    if (agentDamageCheck == "42") { tableValue = "42 Domestic animals"; }
                                    if (agentDamageCheck == "50") { tableValue = "50 Abiotic damage"; }
                                    if (agentDamageCheck == "60") { tableValue = "60 Competition"; }
                                    if (agentDamageCheck == "70") { tableValue = "70 Human Activities"; }
                                    if (agentDamageCheck == "71") { tableValue = "71 Harvest"; }
                                    if (agentDamageCheck == "80") { tableValue = "80 Multi-Damage (Insect|Disease)"; }
                                    if (agentDamageCheck == "90") { tableValue = "90 Unknown"; }
                                    if (agentDamageCheck == "99") { tableValue = "99 Physical Effects"; }
                                }

                                if (tableField.ToString() == "AGENT_CODE")
                                {
                                    // DAMAGE AGENT LOOKUPs....
                                    agentDamageCheck = dmgcategoryToUse.ToString() + "|| ";
                                    // For example, category "11" and agent "100" give the keys
                                    // "11|| " and " 100|". The leading space and trailing bar keep
                                    // " 100|" from matching inside a longer code such as " 1100|".
                                    dmgAgent = tableValue.ToString() + "|";
                                    dmgAgent = " " + dmgAgent;
                                    tempValue = string.Empty;
                                    iDmgCode = 0;
                                    tempMax = arlDamageAgents.Count;
                                    if (tempMax != 0)
                                    {
                                        // The first entry that begins with the category key wins
                                        // and ends the scan. The text is cut from " code|" up to
                                        // the next "| ", so a segment " 100|Yes|Agent name|
                                        // 101|..." becomes " 100|Yes|Agent name".
                                        for (int agentIndex = 0; agentIndex < tempMax; agentIndex++)
                                        {
                                            tempValue = arlDamageAgents[agentIndex].ToString();
                                            iDmgCode = tempValue.IndexOf(agentDamageCheck);
                                            if (iDmgCode == 0)
                                            {
                                                iDmgCode = tempValue.IndexOf(dmgAgent);
                                                if (iDmgCode < 0) { tempValue = string.Empty; break; }
                                                tempValue = tempValue.Substring(iDmgCode);
                                                iDmgCode = tempValue.IndexOf("| ");
                                                tempValue = tempValue.Substring(0, iDmgCode);
                                                break;
                                            }
                                            tempValue = string.Empty;
                                        }
                                    }

                                    // An empty tempValue means no entry matched or the list was
                                    // empty, and the raw agent code is printed instead.
                                    if (!(string.IsNullOrEmpty(tempValue)))
                                    {
                                        // Dropping everything up to the first space removes the
                                        // leading blank. Replacing "|Yes|" then turns
                                        // "100|Yes|Agent name" into "100 Agent name", the agent
                                        // code followed by its text.
                                        iDmgCode = tempValue.IndexOf(" ") + 1;
                                        tempValue = tempValue.Substring(iDmgCode);
                                        tempValue = tempValue.Replace("|Yes|", " ");
                                        tempValue = tempValue.Replace("|No|", " ");
                                        tempValue = tempValue.Replace(dmgAgent, "");
                                        tempValue = tempValue.Replace("+", " ");
                                        tableValue = tempValue.ToString();
                                    }
                                    else
                                    {
                                        tableValue = originalValue.ToString();
                                    }
                                }

                                if (tableField.ToString() == "TREE_PART_CODE")
                                {
                                    // Tree part codes are mapped to a code plus a description.
                                    // Unknown codes pass through as they are.
                                    tempValue = tableValue.ToString();
                                    if (tempValue == "BA") { tableValue = "BA Base"; }
                                    if (tempValue == "BO") { tableValue = "BO Bole (other than top or base)"; }
                                    if (tempValue == "BT") { tableValue = "BT Bottom Third of crown"; }
                                    if (tempValue == "FO") { tableValue = "FO Foliar"; }
                                    if (tempValue == "LI") { tableValue = "LI Limb"; }
                                    if (tempValue == "MT") { tableValue = "MT Middle Third of crown"; }
                                    if (tempValue == "RO") { tableValue = "RO Roots"; }
                                    if (tempValue == "TO") { tableValue = "TO Top"; }
                                    if (tempValue == "TT") { tableValue = "TT Top Third of crown"; }
                                    if (tempValue == "UN") { tableValue = "UN Unspecified"; }
                                    if (tempValue == "WT") { tableValue = "WT Whole Tree"; }
                                }

                                if (tableField.ToString() == "SEVERITY_RATING_CODE")
                                {
                                    severityCheck = dmgcategoryToUse.ToString() + "+";

                                    dmgAgent = tableValue.ToString() + "|";
                                    dmgAgent = " " + dmgAgent;
                                    tempValue = string.Empty;
                                    // Category "99" skips the severity lookup and is printed as a
                                    // percentage, so a stored "40" becomes "40%".
                                    if (dmgcategoryToUse.ToString() != "99")
                                    {
                                        tempMax = arlDamageSeverities.Count;
                                        if (tempMax != 0)
                                        {
                                            for (int severityIndex = 0; severityIndex < tempMax; severityIndex++)
                                            {
                                                iDmgCode = 0;
                                                // Under SETTING DAMAGES the entry at index 12 is
                                                // never matched.
                                                if ((currentDataTitle.ToString() == "SETTING DAMAGES") && (severityIndex == 12))
                                                {
                                                    continue;
                                                }
                                                if ((currentDataTitle.ToString() == "TREE DAMAGE") && (severityIndex == 0))
                                                {
                                                    continue;
                                                }

                                                tempValue = arlDamageSeverities[severityIndex].ToString();
                                                // A severity entry belongs to the category when its
                                                // first two characters equal the category code, so
                                                // "22" matches entries that begin with "22".
                                                string sevcheck = tempValue.Substring(0,2);
                                                if (sevcheck == dmgcategoryToUse)
                                                {
                                                    // Adding 1 skips the leading space of " code|", so
                                                    // the text starts at the code itself. The cut at the
                                                    // next "| " keeps one rating. For example, "
                                                    // 3|Yes|Light| 4|..." with agent "3" becomes " 3
                                                    // Light".
                                                    iDmgCode = tempValue.IndexOf(dmgAgent.ToString()) + 1;
                                                    if (iDmgCode == 0) { tempValue = string.Empty; break; }
                                                    tempValue = tempValue.Substring(iDmgCode);
                                                    tempValue = tempValue.Replace("|Yes|", " ");
                                                    iDmgCode = tempValue.IndexOf("| ");
                                                    tempValue = tempValue.Substring(0, iDmgCode);
                                                    tempValue = " " + tempValue;
                                                    break;
                                                }
                                                tempValue = string.Empty;
                                            }
                                        }

                                        if (!(string.IsNullOrEmpty(tempValue)))
                                        {
                                            // Removes the agent key, plus signs and Yes or No
                                            // markers, and shortens each numbered DMR rating
                                            // phrase from 1 to 6 to a single word, which keeps
                                            // severity text short.
                                            tempValue = tempValue.Replace(dmgAgent, "");
                                            tempValue = tempValue.Replace("+", " ");
                                            tempValue = tempValue.Replace("|Yes|", " ");
                                            tempValue = tempValue.Replace("|No|", " ");
                                            tempValue = tempValue.Replace("Yes|", " ");
                                            tempValue = tempValue.Replace("No|", " ");
                                            tempValue = tempValue.Replace("Hawksworth tree DMR rating = 1;", "Hawksworth;");
                                            tempValue = tempValue.Replace("Hawksworth tree DMR rating = 2;", "Hawksworth;");
                                            tempValue = tempValue.Replace("Hawksworth tree DMR rating = 3;", "Hawksworth;");
                                            tempValue = tempValue.Replace("Hawksworth tree DMR rating = 4;", "Hawksworth;");
                                            tempValue = tempValue.Replace("Hawksworth tree DMR rating = 5;", "Hawksworth;");
                                            tempValue = tempValue.Replace("Hawksworth tree DMR rating = 6;", "Hawksworth;");
                                            tableValue = tempValue.ToString();
                                        }
                                        else
                                        {
                                            tableValue = originalValue.ToString();
                                        }
                                    }
                                    else
                                        if (dmgcategoryToUse.ToString() == "99")
                                        {
                                            tableValue = tableValue + "%";
                                        }
                                }
                            }

                            // Both tests pass only for titles that start with "DOWN WOODY
                            // MEASUREMENT", so other down woody titles get no trimming or legend.
                            if ((currentDataTitle.ToString().IndexOf("DOWN WOODY ") == 0) && (currentDataTitle.ToString().IndexOf("DOWN WOODY MEASUREMENT") == 0))
                            {
                                // Trimming here means an all-blank decay class counts as empty for
                                // the legend flag below.
                                tableValue = tableValue.ToString().Trim();
                                if (tableField.ToString() == "DECAY_CLASS")
                                {
                                    // The flag is set by any row with a decay class. A nonblank
                                    // value outside 1 to 5 sets the flag but adds no legend line.
                                    printDecayClassLegend = printDecayClassLegend || (tableValue.ToString().Length) > 0;
                                    if (tableValue.ToString() == "1") { decayClassValueArray[0] = System.Convert.ToInt32(tableValue.ToString()); }
                                    if (tableValue.ToString() == "2") { decayClassValueArray[1] = System.Convert.ToInt32(tableValue.ToString()); }
                                    if (tableValue.ToString() == "3") { decayClassValueArray[2] = System.Convert.ToInt32(tableValue.ToString()); }
                                    if (tableValue.ToString() == "4") { decayClassValueArray[3] = System.Convert.ToInt32(tableValue.ToString()); }
                                    if (tableValue.ToString() == "5") { decayClassValueArray[4] = System.Convert.ToInt32(tableValue.ToString()); }
                                }
                            }

                            // Each value gets the same format and two-space gap as its header, so
                            // the columns stay aligned.
                            formattedValue = string.Format(fieldFormat[intj].ToString(), tableValue) + string.Format("{0,2:C}", "  ");
                            // With "L", leading padding moves to the end. Format "{0,6}" on "42"
                            // gives "    42  ", which becomes "42      ". Any other justify value
                            // keeps the alignment the format produced.
                            if ((fieldJustify[intj].ToString()).Equals("L"))
                            {
                                justifiedValue = LeftJustifyString(formattedValue);
                                printableValue = printableValue + justifiedValue;
                            }
                            else
                            {
                                printableValue = printableValue + formattedValue;
                            }

                            // Cleared after each field so a later failing field's trace does not
                            // show values from the previous field.
                            reportField = string.Empty;
                            tableField = string.Empty;
                            tableValue = string.Empty;
                        }
                        catch (System.Exception e1)
                        {
                            // The failing field is left out and the loop goes on with the next
                            // field of the same row.
                            excp = e1;
                            System.Diagnostics.Trace.WriteLine("fieldXMap lookup error: " 
                                + "ReportField = " + reportField 
                                + ", TableField = " + tableField
                                + ", tblValue = " + tableValue);
                            System.Diagnostics.Trace.WriteLine(methodName + ":" + excp.Message, this.ToString());
                        }
                    }

                    // Rows of up to 150 characters are written whole. Longer rows are split into
                    // 150-character lines.
                    if (printableValue.Length <= 150)
                    {
                        swRptFile.WriteLine(printableValue);
                    }
                    else
                    
                    // REMAINING LINE EXCEEDS 150; WRAP TO NEXT LINE 
                    { 
                        // Each continuation starts with "     >> ". For example, a 320-character
                        // row prints 150 characters, then 150 of the 178 that remain after the
                        // prefix is added, then the last 36. A remainder that is only blanks
                        // becomes empty, ends the loop and is not written.
                        do 
                        { 
                            if (printableValue.Length > 150) 
                            { 
                                swRptFile.WriteLine(printableValue.Substring(0, 150));
                                printableValue = printableValue.Substring(150); 
                                tempValue = printableValue.Trim(); 
                                if (tempValue.ToString().Length > 0) 
                                { 
                                    printableValue = printableValue.Insert(0, "     >> "); 
                                } 
                                else 
                                if (tempValue.ToString().Length == 0) 
                                { 
                                    printableValue = tempValue.ToString(); 
                                }
                                remainder = printableValue.Length;
                            } 
                            else 
                            {
                                swRptFile.WriteLine(printableValue);
                                remainder = 0;
                            } 
                        } while (remainder > 0); 
                    }

                    // Cleared so the next row starts with an empty line buffer.
                    printableValue = string.Empty; 
                }

                // The legend is written once, after all rows of this call, for the classes
                // recorded in decayClassValueArray.
                if (printDecayClassLegend)
                {
                    WriteDecayClassLegend(decayClassValueArray);
                    printDecayClassLegend = false;
                }
            }
            catch (System.Exception e1)
            {
                excp = e1;
                System.Diagnostics.Trace.WriteLine(methodName + ":" + excp.Message, this.ToString());
                // OR-ing 0 with 9999 gives 9999, the failure code for an error outside the
                // per-field handling.
                returnCode = returnCode | 9999;
            }
            
            return returnCode;
        }

        public int WriteSectionTitle(string sectionTitle)
        {
            int returnCode = 0;

            string methodName = null;
            methodName = "WriteSectionTitle";
            returnCode = 0;

            // WriteLine of "\r\n" writes two line breaks, so a section title has two blank lines
            // above it, while a data title has one.
            swRptFile.WriteLine("\r\n");
            swRptFile.WriteLine(sectionTitle);

            return returnCode;
        }

        /// <summary>
        /// Moves leading spaces to the end and keeps the text's position at the left of its column.
        /// A null input throws, which is traced, and null is returned.
        /// </summary>
        public String LeftJustifyString(string str)
        {
            string paddingString = null;
            char[] charsToTrim = null;

            System.Exception excp = null;
            string methodName = null;
            methodName = "LeftJustifyString";

            paddingString = string.Empty;
            charsToTrim = new char[1] {' '};

            try
            {
                int strLength = str.Length;
                str = str.TrimStart(charsToTrim);
                // A string with no leading spaces gains no trailing space, while one with three
                // leading spaces gains exactly three.
                paddingString = paddingString.PadRight(strLength - str.Length, ' ');
                str = str + paddingString;
            }
            catch (System.Exception e1)
            {
                excp = e1;
                System.Diagnostics.Trace.WriteLine(methodName + ":" + excp.Message, this.ToString());
            }

            return str;
        }


		/// <summary>
		/// Write Decay class legend in Down Woody Measurements report.
		/// </summary>
		/// <param name="decayClassValueArray"></param>
        public void WriteDecayClassLegend(int[] decayClassValueArray)
        {
            // The legend header is always written, followed by a line for each class whose slot is
            // nonzero. The trailing line break plus WriteLine leave a blank line after it.
            string legend = null;
            legend = string.Empty;

            legend = "\r\n";
            legend = legend + "Dec (Decay Class) Legend:" + "\r\n";
            legend = legend + "-------------------------" + "\r\n";
            if (decayClassValueArray[0] != 0)
            {
                legend = legend + "1 = Bark intact, twigs present, intact texture, round shape, original wood color, no log on ground." + "\r\n";
            }
            if (decayClassValueArray[1] != 0)
            {
                legend = legend + "2 = Bark intact, twigs absent, intact|soft texture, round shape, original wood color, parts of log on ground." + "\r\n";
            }
            if (decayClassValueArray[2] != 0)
            {
                legend = legend + "3 = Bark trace,  twigs absent, hard|large pieces, round shape, original|faded wood color, bole on ground." + "\r\n";
            }
            if (decayClassValueArray[3] != 0)
            {
                legend = legend + "4 = Bark absent, twigs absent, soft blocky pieces, round|oval shape, light|faded brown color, log partially below ground." + "\r\n";
            }
            if (decayClassValueArray[4] != 0)
            {
                legend = legend + "5 = Bark absent, twigs absent, soft|powdery pieces, oval shape, faded light yellow|gray color, log mostly below ground." + "\r\n";
            }
            legend = legend + "\r\n";

            swRptFile.WriteLine(legend.ToString());
        }

        /// <summary>
        /// Disposing closes swRptFile through ReleaseResources, as CloseDataReportFile does.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    }
}
