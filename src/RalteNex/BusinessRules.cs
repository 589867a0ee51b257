/*
 * Derives and checks database-ready values for setting, plot, tree, damage, vegetation, surface
 * cover and down woody rows. Each public rule method takes the row being built (newRow), and
 * usually the source row (dataRow), and writes method codes, flags, blanked fields, or a DR_STATUS
 * of ERROR with a column error. Every rule method catches any exception, writes it to Trace under
 * its own name, keeps the message in the field s and returns 999. Otherwise it returns 0, except
 * VegMeasIsValid, which returns 1 or 0 as a verdict. The constructor builds the layer and regional
 * species lookups once. Setting records in IM_Flag whether I_M_FLAG was "UseIM", and DnwdyMeas
 * reads that flag later, so a setting row must be processed before its down woody rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;

namespace RalteNex {
    /// <summary>
    /// Dispose releases nothing, because none of the fields holds a disposable object; the
    /// collections below are plain string containers built once per instance.
    /// </summary>
    public class BusinessRules : IDisposable {
        #region Instance variables
        /// <summary>
        /// Maps a vegetation layer code to a lifeform code, e.g. "SL" gives "SH" and "TOG" gives
        /// "GR". The field is public and mutable, so callers can change entries after construction.
        /// StringDictionary keys are case-insensitive.
        /// </summary>
        public StringDictionary sdctVegLayerToLifeformXMap;
        /// <summary>
        /// Maps a layer code to a height class, e.g. "RE" gives "TS" and "TAL" gives an empty
        /// string. VegMeas reads it with the indexer, which returns null for an unknown code, so
        /// the ToString call there throws and the method returns 999.
        /// </summary>
        public StringDictionary sdctVegLayerToHeightClassXMap;
        /// <summary>
        /// Tree class codes filled by InitializeStringCollection, mixing one-letter and two-letter
        /// codes.
        /// </summary>
        public StringCollection scolTreeClassCodes;

        /// <summary>
        /// Per-region species lists for vegetation diameters. VegMeas consults only R2 to R5, where
        /// membership changes DIAMETER_HEIGHT from "4.5" to "0.0".
        /// </summary>
        private StringCollection scolVegDiaSpeciesR1;
        private StringCollection scolVegDiaSpeciesR2;
        private StringCollection scolVegDiaSpeciesR3;
        private StringCollection scolVegDiaSpeciesR4;
        private StringCollection scolVegDiaSpeciesR5;
        private StringCollection scolVegDiaSpeciesR6;
        private StringCollection scolVegDiaSpeciesR7;
        private StringCollection scolVegDiaSpeciesR8;
        private StringCollection scolVegDiaSpeciesR9;
        private StringCollection scolVegDiaSpeciesR10;

        /// <summary>
        /// Set by Setting and read by DnwdyMeas. It persists between calls, so each down woody row
        /// uses the value from the most recent Setting call on this instance, and false before any.
        /// </summary>
        private bool IM_Flag = false;
	    private string loaderVersion;

	    /// <summary>
	    /// Scratch strings shared by all methods; s also holds the message of the last exception
	    /// caught by any rule method. Tree and Plot overwrite them on every call, so concurrent
	    /// calls on one instance would overwrite each other's values.
	    /// </summary>
	    private string s;
	    private string s1;
	    private string s2;
        #endregion

        /// <summary>
        /// The collections are created before InitializeStringCollection runs, because that method
        /// calls Clear and Add on each of them and would throw on a null field.
        /// </summary>
        public BusinessRules() {
            this.sdctVegLayerToLifeformXMap = new StringDictionary();
            this.sdctVegLayerToHeightClassXMap = new StringDictionary();
            this.scolVegDiaSpeciesR1 = new StringCollection();
            this.scolVegDiaSpeciesR2 = new StringCollection();
            this.scolVegDiaSpeciesR3 = new StringCollection();
            this.scolVegDiaSpeciesR4 = new StringCollection();
            this.scolVegDiaSpeciesR5 = new StringCollection();
            this.scolVegDiaSpeciesR6 = new StringCollection();
            this.scolVegDiaSpeciesR7 = new StringCollection();
            this.scolVegDiaSpeciesR8 = new StringCollection();
            this.scolVegDiaSpeciesR9 = new StringCollection();
            this.scolVegDiaSpeciesR10 = new StringCollection();
            this.scolTreeClassCodes = new StringCollection();

            InitializeStringCollection();
        }

        /// <summary>
        /// Cleanup resources.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                // Properly dispose managed resources.
                DisposeManagedResources();
            }
        }

        /// <summary>
        /// Dispose managed resource(s).
        /// </summary>
        private void DisposeManagedResources() {
            // Release managed resources by calling Dispose on all members that implement IDisposable, such as other components.
        }

        #region IDisposable Members
        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization; since no field is disposable, the
        /// call has no further effect.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region "BusinessRules Class Implementation"

        // Setter for the Loader Version
        public string LoaderVersion {
            // Stores the given text in loaderVersion.
            set { this.loaderVersion = value; }
        }

        /// <summary>
        /// Marks a species management interest row as present by setting PRESENCE_FLAG to "P".
        /// Returns 0, or 999 if the assignment throws, for example when the row has no such column.
        /// </summary>
        public int SpeciesMgtInterest(DataRow newRow) {
            string procName = "SpeciesMgtInterest";
            int returnValue = 0;
            Exception ex = null;

            try {
                newRow["PRESENCE_FLAG"] = "P";
            }catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Decides whether a vegetation measurement row should be loaded. It returns 1 when the
        /// fields its DR_STYPE needs are filled and COVER_PERCENT parses to more than zero, 0
        /// otherwise, and 999 when parsing fails. COVER_BY_LIFEFORM needs only a cover,
        /// COVER_BY_SPECIES_LAYER also needs SPECIES_SYMBOL, and COVER_BY_SPECIES needs
        /// LIFEFORM_CODE, SPECIES_SYMBOL and a cover. Any other DR_STYPE gives 0. Example: "12.5"
        /// gives 1, "0" or "-3" gives 0, and "abc" gives 999.
        /// </summary>
        public int VegMeasIsValid(DataRow newRow) {
            string procName = "VegMeasIsValid";
            int returnValue = 0;
            Exception ex = null;

            int setTrue = 1;
            int setFalse = 0;

            string speciesSymbol = null;
            string lifeformCode = null;
            string cover = null;

            try {
                if (newRow["DR_STYPE"].ToString().Equals("COVER_BY_LIFEFORM")) {
                    cover = newRow["COVER_PERCENT"].ToString();
                    if (newRow["COVER_PERCENT"].ToString().Length > 0) {
                        if (double.Parse(newRow["COVER_PERCENT"].ToString()) > 0) {
                            returnValue = setTrue;
                        } else {
                            returnValue = setFalse;
                        }
                    } else {
                        returnValue = setFalse;
                    }
                } else if (newRow["DR_STYPE"].ToString().Equals("COVER_BY_SPECIES_LAYER")) {
                    speciesSymbol = newRow["SPECIES_SYMBOL"].ToString();
                    if (newRow["SPECIES_SYMBOL"].ToString().Length > 0 && newRow["COVER_PERCENT"].ToString().Length > 0) {
                        if (double.Parse(newRow["COVER_PERCENT"].ToString()) > 0) {
                            returnValue = setTrue;
                        } else {
                            returnValue = setFalse;
                        }
                    } else {
                        returnValue = setFalse;
                    }
                } else if (newRow["DR_STYPE"].ToString().Equals("COVER_BY_SPECIES")) {
                    lifeformCode = newRow["LIFEFORM_CODE"].ToString();
                    if (newRow["LIFEFORM_CODE"].ToString().Length > 0 && newRow["SPECIES_SYMBOL"].ToString().Length > 0 && newRow["COVER_PERCENT"].ToString().Length > 0) {
                        if (double.Parse(newRow["COVER_PERCENT"].ToString()) > 0) {
                            returnValue = setTrue;
                        } else {
                            returnValue = setFalse;
                        }
                    } else {
                        returnValue = setFalse;
                    }
                }
            } catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                // Only double.Parse can throw before returnValue is assigned, so it is still 0
                // here and the result is exactly 999.
                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Fills method codes for a vegetation measurement row: AGE gives AGE_METHOD "DE",
        /// COVER_PERCENT gives COVER_METHOD "E", a layer gives HEIGHT_CLASS from the height-class
        /// map, and DATA_CODE_2 gives a fixed definition. procRegion is compared with two-digit
        /// strings, so "2" does not match "02".
        /// </summary>
        public int VegMeas(DataRow newRow, DataRow dataRow, string procRegion) {
            string procName = "VegMeas";
            int returnValue = 0;
            Exception ex = null;

            try {
                if (newRow["AGE"].ToString().Length > 0) {
                    newRow["AGE_METHOD"] = "DE";
                }

                if (newRow["COVER_PERCENT"].ToString().Length > 0) {
                    newRow["COVER_METHOD"] = "E";
                }

                // The test reads LAYER from newRow but the lookup key comes from dataRow. A key
                // missing from the map yields null, the ToString call throws, and the method ends
                // with 999, skipping the diameter rules below.
                if (newRow["LAYER"].ToString().Length > 0) {
                    newRow["HEIGHT_CLASS"] = sdctVegLayerToHeightClassXMap[dataRow["LAYER"].ToString()].ToString();
                }

                if (newRow["DATA_CODE_2"].ToString().Length > 0) {
                    newRow["DATA_CODE_2_DEFINITION"] = "CSE USER FIELD";
                }

                // A diameter sets DIAMETER_METHOD to "E" and defaults DIAMETER_HEIGHT to "4.5". In
                // regions 02 to 05, a species on that region's list gets "0.0" instead. Example:
                // region "03" with species "JUMO" gives "0.0", while region "01" or "06" always
                // keeps "4.5" because no list is checked.
                if (newRow["DIAMETER"].ToString().Length > 0) {
                    newRow["DIAMETER_METHOD"] = "E";
                    newRow["DIAMETER_HEIGHT"] = "4.5";
                    if (procRegion.Equals("02")) {
                        if (scolVegDiaSpeciesR2.Contains(newRow["SPECIES_SYMBOL"].ToString())) {
                            newRow["DIAMETER_HEIGHT"] = "0.0";
                        }
                    } else if (procRegion.Equals("03")) {
                        if (scolVegDiaSpeciesR3.Contains(newRow["SPECIES_SYMBOL"].ToString())) {
                            newRow["DIAMETER_HEIGHT"] = "0.0";
                        }
                    } else if (procRegion.Equals("04")) {
                        if (scolVegDiaSpeciesR4.Contains(newRow["SPECIES_SYMBOL"].ToString())) {
                            newRow["DIAMETER_HEIGHT"] = "0.0";
                        }
                    } else if (procRegion.Equals("05")) {
                        if (scolVegDiaSpeciesR5.Contains(newRow["SPECIES_SYMBOL"].ToString())) {
                            newRow["DIAMETER_HEIGHT"] = "0.0";
                        }
                    }
                } else
                {
                    // Without a diameter, both the height and the method are blanked, so no value
                    // from the source survives here.
                    newRow["DIAMETER_HEIGHT"] = "";
                    newRow["DIAMETER_METHOD"] = "";
                }
            }catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Gives a surface cover row COVER_METHOD "E" when the source row, not newRow, has a cover
        /// percent; otherwise COVER_METHOD is left unchanged.
        /// </summary>
        public int SfcMeas(DataRow newRow, DataRow dataRow) {
            string procName = "SfcMeas";
            int returnValue = 0;
            Exception ex = null;

            try {
                if (dataRow["COVER_PERCENT"].ToString().Length > 0) {
                    newRow["COVER_METHOD"] = "E";
                }
            }catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Gives a down woody row DIAMETER_METHOD "E" when the source row has PIECE_DIAMETER.
        /// </summary>
        public int DnwdyMeas(DataRow newRow, DataRow dataRow) {
            string procName = "DnwdyMeas";
            int returnValue = 0;
            Exception ex = null;

            try {
                if (dataRow["PIECE_DIAMETER"].ToString().Length > 0) {
                    newRow["DIAMETER_METHOD"] = "E";
                }
                // LITTER_1 and LITTER_2 are kept only when the last Setting call found I_M_FLAG
                // equal to "UseIM"; otherwise both are blanked.
                if (!this.IM_Flag) {
                    newRow["LITTER_1"] = "";
                    newRow["LITTER_2"] = "";
                }
            } catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Copies a plot history code without leading zeros and turns a four-digit year into a full
        /// date. Nothing is done when HISTORY_CODE is empty, and a code with no HISTORY_DATE marks
        /// the row as ERROR.
        /// </summary>
        public int PlotHistory(DataRow newRow, DataRow dataRow) {
            string procName = "PlotHistory";
            int returnValue = 0;
            Exception ex = null;
            String dateAsString;
            String historyCodeAsString;
            char[] trimChar = new char[1] { '0' };

            int yearOfHistory;

            try {
                historyCodeAsString = dataRow["HISTORY_CODE"].ToString();
                if(!(historyCodeAsString.Length == 0)) {
                    // TrimStart removes every leading '0', so "007" becomes "7" and "000" becomes
                    // an empty string.
                    newRow["HISTORY_CODE"] = historyCodeAsString.TrimStart(trimChar);
                    dateAsString = dataRow["HISTORY_DATE"].ToString();
                    if (!(dateAsString.Length == 0)) {
                        // Int32.Parse throws on non-numeric text such as "1999a", which ends the
                        // method with 999 after HISTORY_CODE has already been written.
                        yearOfHistory = Int32.Parse(dateAsString);
                        // Years outside 1701 to 2100 inclusive are passed over, and HISTORY_DATE
                        // and DATE_ACCURACY keep whatever newRow already held.
                        if (yearOfHistory >= 1701 && yearOfHistory <= 2100) {
                            // Example: "1999" becomes "1/1/1999", which DateToOracleDate formats
                            // as "01-Jan-1999". January 1st reads the same whether the culture
                            // puts the month or the day first.
                            dateAsString = "1/1/" + dateAsString;
                            newRow["HISTORY_DATE"] = DateToOracleDate(dateAsString);
                            if (newRow["HISTORY_DATE"].ToString().Length > 0) {
                                newRow["DATE_ACCURACY"] = "YEAR";
                            }
                        }
                    } else {
                        newRow["DR_STATUS"] = "ERROR";
                        newRow.SetColumnError("HISTORY_DATE", "Date is either invalid or missing!");
                    }
                }
            }catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Every design row gets one installed plot and one standard plot. COUNT_DESCRIPTION is set
        /// only for the four known DR_PTYPE values and is otherwise left unchanged. String.Equals
        /// is ordinal and case-sensitive, so "tree_design" does not match.
        /// </summary>
        public int PlotDesign(DataRow newRow, DataRow dataRow) {
            string procName = "PlotDesign";
            int returnValue = 0;
            Exception ex = null;

            try {
                newRow["PLOTS_INSTALLED"] = "1";
                newRow["STANDARD_NO_PLOTS"] = "1";
                if(String.Equals(dataRow["DR_PTYPE"].ToString(), "DNWDY_DESIGN")) {
                    newRow["COUNT_DESCRIPTION"] = "(d.1) down woody plot v1.7";
                } else if(String.Equals(dataRow["DR_PTYPE"].ToString(), "SURCOV_DESIGN")) {
                    newRow["COUNT_DESCRIPTION"] = "(s.1) surf cov plot v1.7";
                } else if(String.Equals(dataRow["DR_PTYPE"].ToString(), "VEGCOV_DESIGN")) {
                    newRow["COUNT_DESCRIPTION"] = "(v.1) veg comp plot v1.7";
                } else if(String.Equals(dataRow["DR_PTYPE"].ToString(), "TREE_DESIGN")) {
                    newRow["COUNT_DESCRIPTION"] = "(t.1) tree plot v1.7";
                }
              }catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Prepares a setting row. It copies the agency and forest, trims the fuel photo reference,
        /// checks the measurement date and declination, writes fixed aliases, records the I_M_FLAG
        /// choice in IM_Flag, and splits the four-character DR_STYPE into sample design codes. A
        /// failed check sets DR_STATUS to ERROR with a column error, and processing continues. An
        /// exception stops processing with 999 and leaves the fields already written.
        /// </summary>
        public int Setting(DataRow newRow, DataRow dataRow) {
            string procName = "Setting";
            int returnValue = 0;
            Exception ex = null;
            char[] trimChar;
            string s;
            char[] sampleDesignChars;
            DateTime sessionTime;
            DateTime measDate;
            double DeclinationDegree;
            try {
                newRow["AGENCY"] = dataRow["OWNER"].ToString();
                // A FOREST_ADMIN already present in newRow wins; FOREST_PROC from the source is
                // only a fallback.
                if (newRow["FOREST_ADMIN"].ToString().Length == 0) {
                    newRow["FOREST_ADMIN"] = dataRow["FOREST_PROC"].ToString();
                }
                if (newRow["FUEL_PHOTO_REFERENCE"].ToString().Length > 0) {
                    trimChar = new char[1] { '0' };
                    // Leading zeros are removed, e.g. "0042" becomes "42".
                    newRow["FUEL_PHOTO_REFERENCE"] = newRow["FUEL_PHOTO_REFERENCE"].ToString().TrimStart(trimChar);
                }

                sessionTime = DateTime.Now;
                // The check parses MEASUREMENT_DATE from newRow. DateTime.Parse throws on empty or
                // unreadable text, the method returns 999, and every step below is skipped,
                // including the IM_Flag update.
                measDate = DateTime.Parse(newRow["MEASUREMENT_DATE"].ToString());
                DateTime addThirtyDays = sessionTime.AddDays(30);
                // The limit carries the current time of day. A date-only value 30 days ahead is
                // midnight and passes, while one 31 days ahead fails.
                if (measDate > addThirtyDays) {
                    newRow["DR_STATUS"] = "ERROR";
                    newRow.SetColumnError("MEASUREMENT_DATE", "More than 30 days in the future.");
                }

                // The stored date is rebuilt from the source row's MEASUREMENT_DATE in dd-MMM-yyyy
                // form, replacing the value that was just checked.
                newRow["MEASUREMENT_DATE"] = DateToOracleDate(dataRow["MEASUREMENT_DATE"].ToString());

                // Only the exact text "UseIM" sets the flag. Anything else, including "Y", blanks
                // I_M_FLAG and clears IM_Flag, and DnwdyMeas depends on this state.
                if (newRow["I_M_FLAG"].ToString() == "UseIM") {
                    newRow["I_M_FLAG"] = "Y";
                    IM_Flag = true;
                } else {
                    newRow["I_M_FLAG"] = "";
                    IM_Flag = false;
                }

                if (newRow["DECLINATION"].ToString().Length > 0) {
                    DeclinationDegree = Convert.ToDouble(newRow["DECLINATION"].ToString());

                    if (DeclinationDegree < -45 || DeclinationDegree > 45) {
                        newRow["DR_STATUS"] = "ERROR";
                        newRow.SetColumnError("DECLINATION", "Must be between -45.0 degrees and 45.0 degrees.");
                    }
                }

                newRow["GEOREFERENCE_METHOD"] = "GEODETIC";
                newRow["RECENT_MORTALITY_YEARS"] = "5";

                newRow["DATE_ACCURACY"] = "DAY";
                newRow["RECENT_MORTALITY_YEARS"] = "5";

                newRow["LEVEL_1_ALIAS"] = "STAND";
                newRow["LEVEL_2_ALIAS"] = "PLOT";

                s = dataRow["DR_STYPE"].ToString();
                // DR_STYPE needs at least four characters; a shorter value throws at an index
                // below and the method returns 999 with the sample design fields unset. The third
                // character is recoded: '0' stays, '1' becomes '2', '2' or '3' become '1', and
                // anything else stays.
                sampleDesignChars = dataRow["DR_STYPE"].ToString().ToCharArray();
                if (sampleDesignChars[2] == '0') {
                    //Do nothing...
                } else if (sampleDesignChars[2] == '1') {
                    sampleDesignChars[2] = '2';
                } else if (sampleDesignChars[2] == '2' || sampleDesignChars[2] == '3') {
                    sampleDesignChars[2] = '1';
                }

                // Characters map by position: first to tree, second to vegetation, third (after
                // recoding) to down woody, fourth to surface cover. Example: "1213" gives TREE
                // "1", VEG "2", DW "2" and SC "3".
                newRow["SAMPLE_DESIGN_TREE"] = sampleDesignChars[0].ToString();
                newRow["SAMPLE_DESIGN_VEG"] = sampleDesignChars[1].ToString();
                newRow["SAMPLE_DESIGN_DW"] = sampleDesignChars[2].ToString();
                newRow["SAMPLE_DESIGN_SC"] = sampleDesignChars[3].ToString();

                if (newRow["SAMPLE_DESIGN_TREE"] == string.Empty) {
                    newRow["SAMPLE_DESIGN_TREE"] = "0";
                }

                if (newRow["SAMPLE_DESIGN_VEG"] == string.Empty) {
                    newRow["SAMPLE_DESIGN_VEG"] = "0";
                }

                if (newRow["SAMPLE_DESIGN_DW"] == string.Empty) {
                    newRow["SAMPLE_DESIGN_DW"] = "0";
                }

                if (newRow["SAMPLE_DESIGN_SC"] == string.Empty) {
                    newRow["SAMPLE_DESIGN_SC"] = "0";
                }
            } catch (System.Exception e) {
                ex = e;
                // this.s is needed here because the local s declared above shadows the field.
                this.s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// For a damage row whose CATEGORY_CODE is "99", moves AGENT_CODE to EFFECT_CODE and
        /// SEVERITY_RATING_CODE to EFFECT_SEVERITY, then blanks the three source fields. Other
        /// categories are left untouched.
        /// </summary>
        public int SettingDamage(DataRow newRow) {
            string procName = "SettingDamage";
            int returnValue = 0;
            Exception ex = null;

            try {
                if (newRow["CATEGORY_CODE"].ToString().Equals("99")) {

                    // The copies must come before the blanking below, or the effect fields would
                    // receive empty strings.
                    newRow["EFFECT_CODE"] = newRow["AGENT_CODE"].ToString();
                    newRow["EFFECT_SEVERITY"] = newRow["SEVERITY_RATING_CODE"].ToString();
                    newRow["CATEGORY_CODE"] = "";
                    newRow["AGENT_CODE"] = "";
                    newRow["SEVERITY_RATING_CODE"] = "";
                }
            }catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Fills a plot row: LEVEL_1_ID is the last four characters of DR_SID, LEVEL_2_ID is
        /// DR_PID, and EV_REF_CODE and PV_REF_CODE come from parentDataRow. Trace messages from
        /// this method are labelled "DataRow".
        /// </summary>
        public int Plot(DataRow newRow, DataRow dataRow, DataRow parentDataRow) {
            string procName = "DataRow";
            int returnValue = 0;
            Exception ex = null;

            try {
                newRow["GEOREFERENCE_METHOD"] = "GEODETIC";
                
                s = dataRow["DR_SID"].ToString();
                // Example: DR_SID "0306010042" gives "0042". A DR_SID shorter than four characters
                // makes Substring throw, and the method returns 999. This overwrites the shared
                // field s.
                s = s.Substring(s.Length - 4, 4);
                newRow["LEVEL_1_ID"] = s;
                newRow["LEVEL_1_ALIAS"] = "STAND";

                newRow["LEVEL_2_ID"] = dataRow["DR_PID"].ToString();
                newRow["LEVEL_2_ALIAS"] = "PLOT";

                newRow["EV_REF_CODE"] = parentDataRow["EV_REF_CODE"].ToString();
                newRow["PV_REF_CODE"] = parentDataRow["PV_REF_CODE"].ToString();

                // DECLINATION is always blanked on plot rows.
                newRow["DECLINATION"] = "";
            } catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Moves agent and severity into the effect fields as SettingDamage does, with one extra
        /// step: for agent "001", the HEIGHT of treeRow is copied into HEIGHT_TO_BREAK on treeRow
        /// rather than on the damage row.
        /// </summary>
        public int TreeDamage(DataRow newRow, DataRow treeRow) {
            string procName = "TreeDamage";
            int returnValue = 0;
            Exception ex = null;

            try {
                if (newRow["CATEGORY_CODE"].ToString().Equals("99")) {
                    // The agent test must run before AGENT_CODE is blanked below.
                    if (newRow["AGENT_CODE"].ToString().Equals("001")) {
                        treeRow["HEIGHT_TO_BREAK"] = treeRow["HEIGHT"].ToString();
                        if (treeRow["HEIGHT_TO_BREAK"] != String.Empty) {
                            treeRow["HEIGHT_TO_BREAK_METHOD"] = "M";
                        }

                    }
                    newRow["EFFECT_CODE"] = newRow["AGENT_CODE"].ToString();
                    newRow["EFFECT_SEVERITY"] = newRow["SEVERITY_RATING_CODE"].ToString();
                    newRow["CATEGORY_CODE"] = "";
                    newRow["AGENT_CODE"] = "";
                    newRow["SEVERITY_RATING_CODE"] = "";
                }
            }catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// Derives method codes, the live or dead state, and the down and sample flags for a tree
        /// row. The age rule reads the source row, while the diameter height and most flags read
        /// newRow. It uses the shared fields s, s1 and s2 as scratch, so their values change on
        /// every call.
        /// </summary>
        public int Tree(DataRow newRow, DataRow dataRow) {
            string procName = "Tree";
            int returnValue = 0;
            Exception ex = null;

            try {            
                s = dataRow["AGE"].ToString();
                s1 = dataRow["DIAMETER"].ToString();
                s2 = dataRow["NO_OF_STEMS"].ToString();

                // An empty stem count counts as zero for the age rule.
                if (s2.Length == 0) {
                    s2 = "0";
                }

                // With both an age and a diameter, a diameter over 3.0 with no stems gives "DM";
                // otherwise the result is "TM", because for whole numbers the second test is the
                // exact opposite of the first. Examples: "5.2" with no stems gives DM, "2.0" gives
                // TM, and "5.2" with "3" stems gives TM. A non-numeric value throws and returns
                // 999.
                if (s.Length > 0 && s1.Length > 0) {
                    if (double.Parse(s1) > 3.0 && int.Parse(s2) <= 0) {
                        newRow["AGE_METHOD"] = "DM";
                    }
                    else if (double.Parse(s1) <= 3.0 || int.Parse(s2) >= 1) {
                        newRow["AGE_METHOD"] = "TM";
                    }
                }

                if (newRow["CROWN_BASE_HEIGHT"].ToString().Length > 0) {
                    newRow["CROWN_BASE_HEIGHT_METHOD"] = "M";
                    newRow["CROWN_BASE_HEIGHT_DEFINITION"] = "U";
                }

                if (newRow["CROWN_RATIO"].ToString().Length > 0) {
                    newRow["CROWN_RATIO_METHOD"] = "E";
                    newRow["CROWN_RATIO_DEFINITION"] = "U";
                }

                if (newRow["CROWN_WIDTH"].ToString().Length > 0) {
                    newRow["CROWN_WIDTH_METHOD"] = "EA";
                }

                if (newRow["DIAMETER"].ToString().Length > 0) {
                    newRow["DIAMETER_METHOD"] = "M";

                    s = newRow["NO_OF_STEMS"].ToString();
                    s2 = "S";
                    s1 = newRow["TREE_STATUS"].ToString();

                    s1 = s1.Trim();
                    s2 = s2.Trim();

                    // TREE_STATUS is trimmed before the comparison, so " S " counts as "S".
                    if (String.Compare(s1, s2) == 0) {
                        // Without a positive stem count, status "S" gives DIAMETER_HEIGHT "1" and
                        // any other status gives "4.5". With one or more stems, either status
                        // gives "0.0". Example: status "L" with stems "2" gives "0.0". A
                        // non-numeric NO_OF_STEMS makes Convert.ToInt32 throw.
                        if (s.Length <= 0 || Convert.ToInt32(s) <= 0) {
                            newRow["DIAMETER_HEIGHT"] = "1";
                        } else if (s.Length > 0) {
                            newRow["DIAMETER_HEIGHT"] = "0.0";
                        }
                    } else {
                        if (s.Length <= 0 || Convert.ToInt32(s) <= 0) {
                            newRow["DIAMETER_HEIGHT"] = "4.5";
                        } else if (s.Length > 0) {
                            newRow["DIAMETER_HEIGHT"] = "0.0";
                        }
                    }
                } else
                {
                    newRow["DIAMETER_HEIGHT"] = "";
                }

                if (newRow["HEIGHT"].ToString().Length > 0) {
                    newRow["HEIGHT_METHOD"] = "M";
                }

                if (newRow["HEIGHT_GROWTH"].ToString().Length > 0) {
                    newRow["HEIGHT_GROWTH_METHOD"] = "M";
                }

                newRow["LIFEFORM_CODE"] = "TR";

                if (newRow["RADIAL_GROWTH"].ToString().Length > 0) {
                    newRow["RADIAL_GROWTH_METHOD"] = "M";
                }

                if (newRow["RADIAL_GROWTH_2"].ToString().Length > 0) {
                    newRow["RADIAL_GROWTH_METHOD_2"] = "M";
                }
                
                // LOG_DECAY_CLASS is read here before the status rule below can move it into
                // SNAG_DECAY_CLASS, so a status "D" tree with class "1" still gets the flag.
                if (newRow["LOG_DECAY_CLASS"].ToString().Equals("1")) {
                    newRow["RECENT_MORTALITY_FLAG"] = "Y";
                }

                s = newRow["TREE_STATUS"].ToString();

                // Status X is down and dead, Y is down and live, L is live, and D and S are dead.
                // Any other value leaves LIVE_DEAD and DOWN_FLAG as they were.
                if (s.Equals("X")) {
                    newRow["DOWN_FLAG"] = "Y";
                    newRow["LIVE_DEAD"] = "D";
                } else if (s.Equals("Y")) {
                    newRow["DOWN_FLAG"] = "Y";
                    newRow["LIVE_DEAD"] = "L";
                } else if (s.Equals("L")) {
                    newRow["LIVE_DEAD"] = "L";
                } else if (s.Equals("D")) {
                    newRow["LIVE_DEAD"] = "D";
                    // For status D, the decay class moves from LOG_DECAY_CLASS to
                    // SNAG_DECAY_CLASS, and the log field is blanked.
                    newRow["SNAG_DECAY_CLASS"] = newRow["LOG_DECAY_CLASS"].ToString();
                    newRow["LOG_DECAY_CLASS"] = "";
                } else if (s.Equals("S")) {
                    newRow["LIVE_DEAD"] = "D";
                }

                // SITE_GROWTH comes from the source row. B sets both the growth sample and site
                // tree flags, G sets only the growth flag, and S sets only the site flag. F sets
                // the site and off-plot flags and blanks TPA_EQUIV and BASAL_AREA_EQUIV.
                s = dataRow["SITE_GROWTH"].ToString();

                if (s.Equals("B")) {
                    newRow["GROWTH_SAMPLE_TREE_FLAG"] = "Y";
                    newRow["SITE_TREE_FLAG"] = "Y";
                } else if (s.Equals("G")) {
                    newRow["GROWTH_SAMPLE_TREE_FLAG"] = "Y";
                } else if (s.Equals("S")) {
                    newRow["SITE_TREE_FLAG"] = "Y";
                } else if (s.Equals("F")) {
                    newRow["SITE_TREE_FLAG"] = "Y";
                    newRow["OFF_PLOT_FLAG"] = "Y";

                    newRow["TPA_EQUIV"] = "";
                    newRow["BASAL_AREA_EQUIV"] = "";
                }

                // A usage of "NO" is stored as empty.
                if (newRow["TREE_USAGE"].ToString().Equals("NO")) {
                    newRow["TREE_USAGE"] = "";
                }
            } catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }

        /// <summary>
        /// For a witness tree, DBH_DRC "DBH" sets DIAMETER_HEIGHT to the number 4.5 and "DRC"
        /// assigns null. Any other value leaves it unchanged. A diameter gives DIAMETER_METHOD "M".
        /// </summary>
        public int WitnessTree(DataRow newRow, DataRow witnessTreeRow) {
            string procName = "WitnessTree";
            int returnValue = 0;
            Exception ex = null;

            try {
                if (witnessTreeRow["DBH_DRC"].ToString() == "DBH") {
                    newRow["DIAMETER_HEIGHT"] = 4.5;
                }

                if (witnessTreeRow["DBH_DRC"].ToString() == "DRC") {
                    newRow["DIAMETER_HEIGHT"] = null;
                }

                if (newRow["DIAMETER"].ToString().Length > 0) {
                    newRow["DIAMETER_METHOD"] = "M";
                }
            } catch (System.Exception e) {
                ex = e;
                s = ex.Message;
                Trace.WriteLine(procName + ":" + ex.Message, this.ToString());

                returnValue = returnValue | 999;
            }
            return returnValue;
        }
       
        /// <summary>
        /// Initialize all StringDictionaries and StringCollections to the appropriate
        /// String mapping
        /// </summary>
        private int InitializeStringCollection() {
            // Clears each collection before adding, so a second call rebuilds the same contents;
            // without the Clear calls, the StringDictionary Add calls would throw on duplicate
            // keys. Always returns 0.
            int returnValue = 0;
            
            this.scolTreeClassCodes.Clear();
            this.scolTreeClassCodes.Add("D");
            this.scolTreeClassCodes.Add("H");
            this.scolTreeClassCodes.Add("S");
            this.scolTreeClassCodes.Add("U");

            this.scolTreeClassCodes.Add("AC");
            this.scolTreeClassCodes.Add("DE");
            this.scolTreeClassCodes.Add("GS");
            this.scolTreeClassCodes.Add("RF");
            this.scolTreeClassCodes.Add("RN");
            this.scolTreeClassCodes.Add("SV");
            this.scolTreeClassCodes.Add("UA");
            this.scolTreeClassCodes.Add("US");
            this.scolTreeClassCodes.Add("WS");

            this.scolTreeClassCodes.Add("LG");

            this.sdctVegLayerToLifeformXMap.Clear();
            // The empty key maps an empty layer to an empty lifeform, so a lookup of "" returns ""
            // rather than null.
            this.sdctVegLayerToLifeformXMap.Add("", "");
            this.sdctVegLayerToLifeformXMap.Add("OV", "TR");
            this.sdctVegLayerToLifeformXMap.Add("RE", "TR");
            this.sdctVegLayerToLifeformXMap.Add("SL", "SH");
            this.sdctVegLayerToLifeformXMap.Add("SM", "SH");
            this.sdctVegLayerToLifeformXMap.Add("ST", "SH");
            this.sdctVegLayerToLifeformXMap.Add("TAL", "AL");
            this.sdctVegLayerToLifeformXMap.Add("TFU", "FU");
            this.sdctVegLayerToLifeformXMap.Add("TLC", "LC");
            this.sdctVegLayerToLifeformXMap.Add("TLI", "LI");
            this.sdctVegLayerToLifeformXMap.Add("TNP", "NP");
            this.sdctVegLayerToLifeformXMap.Add("TOF", "FB");
            this.sdctVegLayerToLifeformXMap.Add("TOG", "GR");
            this.sdctVegLayerToLifeformXMap.Add("TOH", "HB");
            this.sdctVegLayerToLifeformXMap.Add("TOS", "SH");
            this.sdctVegLayerToLifeformXMap.Add("TOT", "TR");
            this.sdctVegLayerToLifeformXMap.Add("TOV", "TR");
            this.sdctVegLayerToLifeformXMap.Add("TSA", "TR");
            this.sdctVegLayerToLifeformXMap.Add("TSS", "SS");
            this.sdctVegLayerToLifeformXMap.Add("TUN", "UN");
            this.sdctVegLayerToLifeformXMap.Add("TV", "");
            this.sdctVegLayerToLifeformXMap.Add("TVI", "VI");
            this.sdctVegLayerToLifeformXMap.Add("TVP", "VP");

            this.sdctVegLayerToHeightClassXMap.Clear();
            // Same keys as the lifeform map. "OV" and "TOV" give "TT", "RE" and "TSA" give "TS",
            // "SL", "SM" and "ST" map to themselves, and the other "T" codes give an empty height
            // class.
            this.sdctVegLayerToHeightClassXMap.Add("", "");
            this.sdctVegLayerToHeightClassXMap.Add("OV", "TT");
            this.sdctVegLayerToHeightClassXMap.Add("RE", "TS");
            this.sdctVegLayerToHeightClassXMap.Add("SL", "SL");
            this.sdctVegLayerToHeightClassXMap.Add("SM", "SM");
            this.sdctVegLayerToHeightClassXMap.Add("ST", "ST");
            this.sdctVegLayerToHeightClassXMap.Add("TAL", "");
            this.sdctVegLayerToHeightClassXMap.Add("TFU", "");
            this.sdctVegLayerToHeightClassXMap.Add("TLC", "");
            this.sdctVegLayerToHeightClassXMap.Add("TLI", "");
            this.sdctVegLayerToHeightClassXMap.Add("TNP", "");
            this.sdctVegLayerToHeightClassXMap.Add("TOF", "");
            this.sdctVegLayerToHeightClassXMap.Add("TOG", "");
            this.sdctVegLayerToHeightClassXMap.Add("TOH", "");
            this.sdctVegLayerToHeightClassXMap.Add("TOS", "");
            this.sdctVegLayerToHeightClassXMap.Add("TOT", "");
            this.sdctVegLayerToHeightClassXMap.Add("TOV", "TT");
            this.sdctVegLayerToHeightClassXMap.Add("TSA", "TS");
            this.sdctVegLayerToHeightClassXMap.Add("TSS", "");
            this.sdctVegLayerToHeightClassXMap.Add("TUN", "");
            this.sdctVegLayerToHeightClassXMap.Add("TV", "");
            this.sdctVegLayerToHeightClassXMap.Add("TVI", "");
            this.sdctVegLayerToHeightClassXMap.Add("TVP", "");

            this.scolVegDiaSpeciesR1.Clear();
            // R1 and R6 to R10 hold only an empty string, and VegMeas does not read them.
            this.scolVegDiaSpeciesR1.Add("");

            this.scolVegDiaSpeciesR2.Clear();
            // Species that take DIAMETER_HEIGHT "0.0" in region 02. StringCollection.Contains is
            // case-sensitive, so "acgl" would not match.
            this.scolVegDiaSpeciesR2.Add("ACGL");
            this.scolVegDiaSpeciesR2.Add("ACGR3");
            this.scolVegDiaSpeciesR2.Add("ACNE2");
            this.scolVegDiaSpeciesR2.Add("CELTI");
            this.scolVegDiaSpeciesR2.Add("CEIN7");
            this.scolVegDiaSpeciesR2.Add("CELE3");
            this.scolVegDiaSpeciesR2.Add("CEMO2");
            this.scolVegDiaSpeciesR2.Add("CEMOP");
            this.scolVegDiaSpeciesR2.Add("CUAR");
            this.scolVegDiaSpeciesR2.Add("FRAXI");
            this.scolVegDiaSpeciesR2.Add("FRPE");
            this.scolVegDiaSpeciesR2.Add("JUCO11");
            this.scolVegDiaSpeciesR2.Add("JUCO6");
            this.scolVegDiaSpeciesR2.Add("JUDE2");
            this.scolVegDiaSpeciesR2.Add("JUMO");
            this.scolVegDiaSpeciesR2.Add("JUOC");
            this.scolVegDiaSpeciesR2.Add("JUOS");
            this.scolVegDiaSpeciesR2.Add("JUPI");
            this.scolVegDiaSpeciesR2.Add("JUSC2");
            this.scolVegDiaSpeciesR2.Add("JUVI");
            this.scolVegDiaSpeciesR2.Add("PIAR5");
            this.scolVegDiaSpeciesR2.Add("PIDI3");
            this.scolVegDiaSpeciesR2.Add("PIED");
            this.scolVegDiaSpeciesR2.Add("PIMO");
            this.scolVegDiaSpeciesR2.Add("PLWR2");
            this.scolVegDiaSpeciesR2.Add("PROSO");
            this.scolVegDiaSpeciesR2.Add("QUAR");
            this.scolVegDiaSpeciesR2.Add("QUEM");
            this.scolVegDiaSpeciesR2.Add("QUGA");
            this.scolVegDiaSpeciesR2.Add("QUGR3");
            this.scolVegDiaSpeciesR2.Add("QUHY");
            this.scolVegDiaSpeciesR2.Add("QUERC");
            this.scolVegDiaSpeciesR2.Add("QUMA2");
            this.scolVegDiaSpeciesR2.Add("QUOB");
            this.scolVegDiaSpeciesR2.Add("QUPA4");
            this.scolVegDiaSpeciesR2.Add("RONE");
            this.scolVegDiaSpeciesR2.Add("SALIX");
            this.scolVegDiaSpeciesR2.Add("TAMAR2");
            this.scolVegDiaSpeciesR2.Add("TARA");

            // Region 03 list, checked when procRegion is "03".
            this.scolVegDiaSpeciesR3.Clear();
            this.scolVegDiaSpeciesR3.Add("ACGL");
            this.scolVegDiaSpeciesR3.Add("ACGR3");
            this.scolVegDiaSpeciesR3.Add("ACNE2");
            this.scolVegDiaSpeciesR3.Add("ALINT");
            this.scolVegDiaSpeciesR3.Add("ALOB2");
            this.scolVegDiaSpeciesR3.Add("ARAR2");
            this.scolVegDiaSpeciesR3.Add("ARXA80");
            this.scolVegDiaSpeciesR3.Add("ARPR");
            this.scolVegDiaSpeciesR3.Add("CELAR");
            this.scolVegDiaSpeciesR3.Add("CEIN7");
            this.scolVegDiaSpeciesR3.Add("CELE3");
            this.scolVegDiaSpeciesR3.Add("CEMO2");
            this.scolVegDiaSpeciesR3.Add("CEMOP");
            this.scolVegDiaSpeciesR3.Add("COSE16");
            this.scolVegDiaSpeciesR3.Add("COSES");
            this.scolVegDiaSpeciesR3.Add("CUAR");
            this.scolVegDiaSpeciesR3.Add("FRGO");
            this.scolVegDiaSpeciesR3.Add("FRVE2");
            this.scolVegDiaSpeciesR3.Add("JUMA");
            this.scolVegDiaSpeciesR3.Add("JUCO11");
            this.scolVegDiaSpeciesR3.Add("JUCO6");
            this.scolVegDiaSpeciesR3.Add("JUDE2");
            this.scolVegDiaSpeciesR3.Add("JUNIP");
            this.scolVegDiaSpeciesR3.Add("JUMO");
            this.scolVegDiaSpeciesR3.Add("JUOS");
            this.scolVegDiaSpeciesR3.Add("JUPI");
            this.scolVegDiaSpeciesR3.Add("JUSC2");
            this.scolVegDiaSpeciesR3.Add("PIDI3");
            this.scolVegDiaSpeciesR3.Add("PIED");
            this.scolVegDiaSpeciesR3.Add("PIMO");
            this.scolVegDiaSpeciesR3.Add("PLWR2");
            this.scolVegDiaSpeciesR3.Add("PROSO");
            this.scolVegDiaSpeciesR3.Add("QUAR");
            this.scolVegDiaSpeciesR3.Add("QUCH2");
            this.scolVegDiaSpeciesR3.Add("QUERC");
            this.scolVegDiaSpeciesR3.Add("QUEM");
            this.scolVegDiaSpeciesR3.Add("QUGA");
            this.scolVegDiaSpeciesR3.Add("QUGR3");
            this.scolVegDiaSpeciesR3.Add("QUHY");
            this.scolVegDiaSpeciesR3.Add("QUOB");
            this.scolVegDiaSpeciesR3.Add("QUPA4");
            this.scolVegDiaSpeciesR3.Add("QURU4");
            this.scolVegDiaSpeciesR3.Add("QUTO2");
            this.scolVegDiaSpeciesR3.Add("QUTU2");
            this.scolVegDiaSpeciesR3.Add("RONE");
            this.scolVegDiaSpeciesR3.Add("SALIX");
            this.scolVegDiaSpeciesR3.Add("SAAM2");
            this.scolVegDiaSpeciesR3.Add("SABE2");
            this.scolVegDiaSpeciesR3.Add("SABO");
            this.scolVegDiaSpeciesR3.Add("SAEX");
            this.scolVegDiaSpeciesR3.Add("SAGL");
            this.scolVegDiaSpeciesR3.Add("SAGO");
            this.scolVegDiaSpeciesR3.Add("SALUL");
            this.scolVegDiaSpeciesR3.Add("SALA6");
            this.scolVegDiaSpeciesR3.Add("SALI");
            this.scolVegDiaSpeciesR3.Add("SALUC");
            this.scolVegDiaSpeciesR3.Add("SAMO2");
            this.scolVegDiaSpeciesR3.Add("SAPL2");
            this.scolVegDiaSpeciesR3.Add("SASC");
            this.scolVegDiaSpeciesR3.Add("SATA");
            this.scolVegDiaSpeciesR3.Add("TAMAR2");
            this.scolVegDiaSpeciesR3.Add("VACAP");

            // Region 04 list, checked when procRegion is "04".
            this.scolVegDiaSpeciesR4.Clear();
            this.scolVegDiaSpeciesR4.Add("ACGL");
            this.scolVegDiaSpeciesR4.Add("ACGR3");
            this.scolVegDiaSpeciesR4.Add("ACNE2");
            this.scolVegDiaSpeciesR4.Add("ACRU");
            this.scolVegDiaSpeciesR4.Add("BEPA");
            this.scolVegDiaSpeciesR4.Add("CELE3");
            this.scolVegDiaSpeciesR4.Add("CEMO2");
            this.scolVegDiaSpeciesR4.Add("JUCO6");
            this.scolVegDiaSpeciesR4.Add("JUCOM2");
            this.scolVegDiaSpeciesR4.Add("JUMO");
            this.scolVegDiaSpeciesR4.Add("JUOC");
            this.scolVegDiaSpeciesR4.Add("JUOS");
            this.scolVegDiaSpeciesR4.Add("JUSC2");
            this.scolVegDiaSpeciesR4.Add("PIED");
            this.scolVegDiaSpeciesR4.Add("PIMO");
            this.scolVegDiaSpeciesR4.Add("QUGA");
            this.scolVegDiaSpeciesR4.Add("SABO");
            this.scolVegDiaSpeciesR4.Add("SALIX");

            // Region 05 list, checked when procRegion is "05"; it is the shortest of the four
            // lists.
            this.scolVegDiaSpeciesR5.Clear();
            this.scolVegDiaSpeciesR5.Add("CUBA");
            this.scolVegDiaSpeciesR5.Add("CUFO2");
            this.scolVegDiaSpeciesR5.Add("CUPRE");
            this.scolVegDiaSpeciesR5.Add("CUMA");
            this.scolVegDiaSpeciesR5.Add("JUOC");
            this.scolVegDiaSpeciesR5.Add("JUOS");
            this.scolVegDiaSpeciesR5.Add("PIMO");

            this.scolVegDiaSpeciesR6.Clear();
            this.scolVegDiaSpeciesR6.Add("");

            this.scolVegDiaSpeciesR7.Clear();
            this.scolVegDiaSpeciesR7.Add("");

            this.scolVegDiaSpeciesR8.Clear();
            this.scolVegDiaSpeciesR8.Add("");

            this.scolVegDiaSpeciesR9.Clear();
            this.scolVegDiaSpeciesR9.Add("");

            this.scolVegDiaSpeciesR10.Clear();
            this.scolVegDiaSpeciesR10.Add("");

            return returnValue;
        }

        /// <summary>
        /// Parses any text DateTime.Parse accepts under the current culture and returns day,
        /// three-letter English month and four-digit year. For example, "3/5/2010" in a month-first
        /// culture gives "05-Mar-2010". Empty or unreadable text throws, and the calling rule
        /// method catches it and returns 999.
        /// </summary>
        private static string DateToOracleDate(string dateString) {
            string formattedDateString;
            DateTime validDate = DateTime.Parse(dateString);

            formattedDateString = validDate.ToString("dd-MMM-yyyy",
            System.Globalization.DateTimeFormatInfo.InvariantInfo);

            return formattedDateString;
        }

        #endregion
    }
}
