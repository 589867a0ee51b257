/*
 * Validates downed woody material selection criteria and links each downed woody measurement row
 * to the one criterion it falls under. A caller first fills a list of SelcritSubPop entries from
 * the criteria rows, using the Get method that matches the exam subtype (BROWNS, PHOTO or PIECE).
 * It then passes that list, with a setting and plot identifier, to SetDnwdyMeasSelcritCn. That
 * call selects the plot's rows from the measurement table of the JalvelinDatabase given at construction
 * and writes SELCRIT_CN on each row, or sets a column error when no single criterion fits.
 * Problems show up as DataRow column errors and as a nonzero int status; exceptions are traced and
 * folded into that status rather than thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace RalteNex {
	/// <summary>
	/// The only state is the database reference. The caller owns the ArrayList: the Get methods
	/// clear and refill it, and the Set methods only read it.
	/// </summary>
	public class DownWoodySelcrit : IDisposable {

		#region[ Fields ]

		/// <summary>
		/// ORed into the status on every validation failure or caught exception, and 0 means
		/// nothing was found. Entry statuses are also ORed together, so callers should test the
		/// result for nonzero.
		/// </summary>
		private const int VALIDATION = 999;

		/// <summary>
		/// Supplies dtblJalvelinDnwdyMeasurement, whose rows are selected here and updated in place.
		/// </summary>
		private JalvelinDatabase jalvelinDatabase;

		#endregion

		#region[ Constructors ]

		public DownWoodySelcrit(JalvelinDatabase jalvelinDatabase) {
			this.jalvelinDatabase = jalvelinDatabase;
		}

		#endregion

        #region[ Public Methods ]

        /// <summary>
        /// Dispatches on the exact, case-sensitive exam subtype; any other subtype changes nothing
        /// and returns 0. The list must already hold entries built by the Get method for the same
        /// subtype, because each Set method reads the limits and statuses differently.
        /// </summary>
        public int SetDnwdyMeasSelcritCn(string thisUniqueSettingId, string thisPlotId, string rawExamSubType, 
                ArrayList selcritSubPopArray) {
			string methodName = null;
			Exception ex = null;
            int status = 0;

			try {
				methodName = "SetDnwdyMeasSelcritCn";

				if (rawExamSubType.Equals("BROWNS")) {
					status = status | SetBrownsSelcritCn(thisUniqueSettingId, thisPlotId, selcritSubPopArray);
				} else if (rawExamSubType.Equals("PHOTO")) {
					status = status | SetPhotoSelcritCn(thisUniqueSettingId, thisPlotId, selcritSubPopArray);
				} else if (rawExamSubType.Equals("PIECE")) {
					status = status | SetPieceSelcritCn(thisUniqueSettingId, thisPlotId, selcritSubPopArray);
				}
			} catch (Exception e) {
				ex = e;
				Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
                // A caught exception is reported only through the trace and this status.
                status = status | VALIDATION;
			}
            return status; 
		}

        /// <summary>
        /// Builds one entry per selection criterion, storing SUBPOP_MIN_VALUE and SUBPOP_MAX_VALUE
        /// in the diameter fields with zero length limits. Rows must arrive grouped by
        /// SELECTION_CRITERIA_NO, because a row that repeats the previous row's number is flagged
        /// as an overlapping subpopulation instead of being added.
        /// </summary>
        public int GetBrownsSelcritSubPopArray(DataRow[] selcritRows, ArrayList selcritSubPopArray) {
            string methodName = null;
            string strTemp;

            double localMinSubPOp;
            double localMaxSubPOp;

            string localSelcritNo;
            string prevSelcritNo;
            string localSubPop;
            string localCn;
            string localDrUid;
            string localDrSeqNo;

            Exception ex = null;

            methodName = "GetBrownsSelcritSubPopArray";

            // Local variables.
            int status = 0;
            int cnt = 0;
            int subPopArrayIndex = -1;

            prevSelcritNo = string.Empty;
            localSelcritNo = string.Empty;
            localDrUid = string.Empty;
            localDrSeqNo = string.Empty;
            localSubPop = string.Empty;
            localCn = string.Empty;
            localMinSubPOp = 0.0;
            localMaxSubPOp = 0.0;

            // Clear the Array List.
            selcritSubPopArray.Clear();

            try {
                for (cnt = 0; cnt < selcritRows.Length; cnt++) {
                    // Reset on every row so no limit carries over from the previous row; TryParse
                    // also writes 0 when it fails.
                    localMaxSubPOp = 0;
                    localMinSubPOp = localMaxSubPOp;

                    localSelcritNo = selcritRows[cnt]["SELECTION_CRITERIA_NO"].ToString();
                    localSubPop = selcritRows[cnt]["SUBPOP"].ToString();
                    localDrUid = selcritRows[cnt]["DR_UID"].ToString();
                    localDrSeqNo = selcritRows[cnt]["DR_SEQUENCE"].ToString();

                    // Is the Min Value valid.
                    if (!double.TryParse(selcritRows[cnt]["SUBPOP_MIN_VALUE"].ToString(),
                            out localMinSubPOp)) {
                        strTemp = "SubPop = " + localSubPop + ", has an invalid Min value.";
                        selcritRows[cnt].SetColumnError("SUBPOP_MIN_VALUE", strTemp);
                        status = status | VALIDATION;
                    }

                    // Is the Max Value valid.
                    if (!double.TryParse(selcritRows[cnt]["SUBPOP_MAX_VALUE"].ToString(),
                            out localMaxSubPOp)) {
                        strTemp = "SubPop = " + localSubPop + " has an invalid Max value.";
                        selcritRows[cnt].SetColumnError("SUBPOP_MAX_VALUE", strTemp);
                        status = status | VALIDATION;
                    }

                    // Valid CN? Shouldn't have to worry about this. From Critter.
                    localCn = selcritRows[cnt]["CN"].ToString();
                    // Requires six or more digits and nothing else. A row that fails this test is
                    // still added to the list below, and only the status records the failure.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(localCn, "^[0-9]{6,}$")) {
                        strTemp = "SubPop = " + localSubPop +
                              ", Min = " + localMinSubPOp.ToString("F2") +
                              ", Max = " + localMaxSubPOp.ToString("F2") +
                                " has an invalid CN value.";
                        selcritRows[cnt].SetColumnError("CN", strTemp);
                        status = status | VALIDATION;
                    }

                    if (!localSelcritNo.Equals(prevSelcritNo)) {
                        subPopArrayIndex = subPopArrayIndex + 1;

                        // The status passed in is the running total for all rows so far, so once
                        // any earlier row fails, every later entry also carries VALIDATION.
                        // Example: numbers 1, 1, 2 give two entries; the second row gets the
                        // overlap error, and the entry for number 2 has a nonzero status.
                        selcritSubPopArray.Add(new SelcritSubPop(subPopArrayIndex, localDrUid, localDrSeqNo, localCn, localMinSubPOp, localMaxSubPOp, 0, 0, status));
                    } else {
                        strTemp = "Subpopulations are either not mutually exclusive as" +
                                     " defined by the Sample Designs or are not valid.";
                        selcritRows[cnt].SetColumnError("CN", strTemp);
                        status = status | VALIDATION;
                    }
                    // Only the immediately previous number is compared, so a number that reappears
                    // after a different one (1, 2, 1) creates a new entry rather than an error.
                    prevSelcritNo = localSelcritNo;
                }
            } catch (Exception e) {
                ex = e;
                Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
                status = status | VALIDATION;
            }
            return status;
        }
        
        /// <summary>
        /// Runs the same per-row checks and grouping as the Browns version. SetPhotoSelcritCn later
        /// pairs these entries with measurement rows by position rather than by their limits.
        /// </summary>
        public int GetPhotoSelcritSubPopArray(DataRow[] selcritRows, ArrayList selcritSubPopArray) {
            string methodName = null;
            string strTemp;

            double localMinSubPOp;
            double localMaxSubPOp;

            string localSelcritNo;
            string prevSelcritNo;
            string localSubPop;
            string localCn;
            string localDrUid;
            string localDrSeqNo;

            Exception ex = null;

            methodName = "GetPhotoSelcritSubPopArray";

            // Local variables.
            int status = 0;
            int cnt = 0;
            int subPopArrayIndex = -1;

            prevSelcritNo = string.Empty;
            localSelcritNo = string.Empty;
            localDrUid = string.Empty;
            localDrSeqNo = string.Empty;
            localSubPop = string.Empty;
            localCn = string.Empty;
            localMinSubPOp = 0.0;
            localMaxSubPOp = 0.0;

            // Clear the Array List.
            selcritSubPopArray.Clear();

            try {
                for (cnt = 0; cnt < selcritRows.Length; cnt++) {
                    localMaxSubPOp = 0;
                    localMinSubPOp = localMaxSubPOp;

                    localSelcritNo = selcritRows[cnt]["SELECTION_CRITERIA_NO"].ToString();
                    localSubPop = selcritRows[cnt]["SUBPOP"].ToString();
                    localDrUid = selcritRows[cnt]["DR_UID"].ToString();
                    localDrSeqNo = selcritRows[cnt]["DR_SEQUENCE"].ToString();

                    // Is the Min Value valid.
                    if (!double.TryParse(selcritRows[cnt]["SUBPOP_MIN_VALUE"].ToString(),
                            out localMinSubPOp)) {
                        strTemp = "SubPop = " + localSubPop + ", has an invalid Min value.";
                        selcritRows[cnt].SetColumnError("SUBPOP_MIN_VALUE", strTemp);
                        status = status | VALIDATION;
                    }

                    // Is the Max Value valid.
                    if (!double.TryParse(selcritRows[cnt]["SUBPOP_MAX_VALUE"].ToString(),
                            out localMaxSubPOp)) {
                        strTemp = "SubPop = " + localSubPop + " has an invalid Max value.";
                        selcritRows[cnt].SetColumnError("SUBPOP_MAX_VALUE", strTemp);
                        status = status | VALIDATION;
                    }

                    // Valid CN? Shouldn't have to worry about this. From Critter.
                    localCn = selcritRows[cnt]["CN"].ToString();
                    if (!System.Text.RegularExpressions.Regex.IsMatch(localCn, "^[0-9]{6,}$")) {
                        strTemp = "SubPop = " + localSubPop +
                              ", Min = " + localMinSubPOp.ToString("F2") +
                              ", Max = " + localMaxSubPOp.ToString("F2") +
                                " has an invalid CN value.";
                        selcritRows[cnt].SetColumnError("CN", strTemp);
                        status = status | VALIDATION;
                    }

                    if (!localSelcritNo.Equals(prevSelcritNo)) {
                        subPopArrayIndex = subPopArrayIndex + 1;

                        // As in the Browns version, the entry takes the running status, so an
                        // error on any earlier row marks this entry as well.
                        selcritSubPopArray.Add(new SelcritSubPop(subPopArrayIndex, localDrUid, localDrSeqNo, localCn, localMinSubPOp, localMaxSubPOp, 0, 0, status));
                    } else {
                        strTemp = "Subpopulations are either not mutually exclusive as" +
                                     " defined by the Sample Designs or are not valid.";
                        selcritRows[cnt].SetColumnError("CN", strTemp);
                        status = status | VALIDATION;
                    }
                    prevSelcritNo = localSelcritNo;
                }
            } catch (Exception e) {
                ex = e;
                Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
                status = status | VALIDATION;
            }
            return status;
        }

        /// <summary>
        /// Builds one entry per selection criterion, and a criterion may span up to two adjacent
        /// rows: one diameter range (SUBPOP DIA, DRC or DBH) and one length range (LGT). Example:
        /// rows (1, DIA, 3 to 20), (1, LGT, 3 to 99), (2, DIA, 20 to 999) give entry 0 with
        /// diameter 3 to 20 and length 3 to 99. They also give entry 1 with diameter 20 to 999 and
        /// length limits of 0, which GetPieceSelcritCn treats as unconstrained.
        /// </summary>
        public int GetPieceSelcritSubPopArray(DataRow[] selcritRows, ArrayList selcritSubPopArray) {
            string methodName = null;
            string strTemp;

            double localMinSubPOp;
            double localMaxSubPOp;

            double localDiamMinSubPOp;
            double localDiamMaxSubPOp;

            double localLgthMinSubPOp;
            double localLgthMaxSubPOp;

            string localSelcritNo;
            string prevSelcritNo;
            string localSubPop;
            string localCn;
            string localDrUid;
            string localDrSeqNo;

            string prevSubPop;

            Exception ex = null;

            methodName = "GetPieceSelcritSubPopArray";

            // Local variables.
            int status = 0;
            int cnt = 0;
            int subPopArrayIndex;

            subPopArrayIndex = -1;
            // Counts the rows seen for the current criterion number and is reset to 1 on each new
            // number.
            int SubPopCnt = 1;
            prevSelcritNo = string.Empty;
            localSelcritNo = string.Empty;
            localDrUid = string.Empty;
            localDrSeqNo = string.Empty;
            localSubPop = string.Empty;
            localCn = string.Empty;
            // Holds the previous row's subpopulation type. It starts as a value that no normalized
            // type equals, so the first row cannot look like a duplicate.
            prevSubPop = "NA";
            localMinSubPOp = 0.0;
            localMaxSubPOp = 0.0;
            localDiamMinSubPOp = 0;
            localDiamMaxSubPOp = 0;
            localLgthMinSubPOp = 0;
            localLgthMaxSubPOp = 0;

            // Clear the Array List.
            selcritSubPopArray.Clear();

            try {
                for (cnt = 0; cnt < selcritRows.Length; cnt++) {
                    localDiamMinSubPOp = 0;
                    localDiamMaxSubPOp = 0;
                    localLgthMinSubPOp = 0;
                    localLgthMaxSubPOp = 0;
                    localMaxSubPOp = 0;
                    localMinSubPOp = localMaxSubPOp;

                    localSelcritNo = selcritRows[cnt]["SELECTION_CRITERIA_NO"].ToString();
                    localSubPop = selcritRows[cnt]["SUBPOP"].ToString();

                    // DRC and DBH are folded into DIA so every diameter-like row uses the same
                    // range slot. An unknown type keeps its raw text, so neither range below is
                    // filled and the entry keeps zero limits.
                    if (localSubPop.Equals("DIA") || localSubPop.Equals("DRC") || localSubPop.Equals("DBH")) {
                        localSubPop = "DIA";
                    } else if (localSubPop.Equals("LGT")) {
                        localSubPop = "LGT";
                    } else {
                        strTemp = "SubPop = " + localSubPop + ", is an invalid value.";
                        selcritRows[cnt].SetColumnError("SUBPOP", strTemp);
                        status = status | VALIDATION;
                    }

                    localDrUid = selcritRows[cnt]["DR_UID"].ToString();
                    localDrSeqNo = selcritRows[cnt]["DR_SEQUENCE"].ToString();

                    // Is the Min Value valid.
                    if (!double.TryParse(selcritRows[cnt]["SUBPOP_MIN_VALUE"].ToString(),
                          out localMinSubPOp)) {
                        strTemp = "SubPop = " + localSubPop + ", has an invalid Min value.";
                        selcritRows[cnt].SetColumnError("SUBPOP_MIN_VALUE", strTemp);
                        status = status | VALIDATION;
                    }

                    // Is the Max Value valid.
                    if (!double.TryParse(selcritRows[cnt]["SUBPOP_MAX_VALUE"].ToString(),
                            out localMaxSubPOp)) {
                        strTemp = "SubPop = " + localSubPop + " has an invalid Max value.";
                        selcritRows[cnt].SetColumnError("SUBPOP_MAX_VALUE", strTemp);
                        status = status | VALIDATION;
                    }

                    // Valid CN? Shouldn't have to worry about this. From Critter.
                    localCn = selcritRows[cnt]["CN"].ToString();
                    if (!System.Text.RegularExpressions.Regex.IsMatch(localCn, "^[0-9]{6,}$")) {
                        strTemp = "SubPop = " + localSubPop +
                              ", Min = " + localMinSubPOp.ToString("F2") +
                              ", Max = " + localMaxSubPOp.ToString("F2") +
                                " has an invalid CN value.";
                        selcritRows[cnt].SetColumnError("CN", strTemp);
                        status = status | VALIDATION;
                    }

                    // Only the slot that matches the type receives the parsed limits; the other
                    // slot stays 0 from the reset at the top of the loop.
                    if (localSubPop.Equals("DIA")) {
                        localDiamMinSubPOp = localMinSubPOp;
                        localDiamMaxSubPOp = localMaxSubPOp;
                    } else if (localSubPop.Equals("LGT")) {
                        localLgthMinSubPOp = localMinSubPOp;
                        localLgthMaxSubPOp = localMaxSubPOp;
                    }

                    if (!localSelcritNo.Equals(prevSelcritNo)) {
                        subPopArrayIndex = subPopArrayIndex + 1;
                        SubPopCnt = 1;

                        selcritSubPopArray.Add(new SelcritSubPop(subPopArrayIndex, localDrUid,
                                localDrSeqNo, localCn, localDiamMinSubPOp, localDiamMaxSubPOp,
                                localLgthMinSubPOp, localLgthMaxSubPOp, status));
                    } else {
                        SubPopCnt = SubPopCnt + 1;

                        // A second row for the same criterion fills the other slot of the entry
                        // made for the first row. If it has the same type, it overwrites that slot
                        // instead.
                        SelcritSubPop mySubPop = (SelcritSubPop)selcritSubPopArray[subPopArrayIndex];
                        if (localSubPop.Equals("DIA")) {
                            mySubPop.DiamSubPopMin = localDiamMinSubPOp;
                            mySubPop.DiamSubPopMax = localDiamMaxSubPOp;
                        } else if (localSubPop.Equals("LGT")) {
                            mySubPop.LgthSubPopMin = localLgthMinSubPOp;
                            mySubPop.LgthSubPopMax = localLgthMaxSubPOp;
                        }

                        // Flags a repeat of the previous row's type, such as DIA then DIA, and any
                        // third row for the same number. DIA, LGT, DIA under one number is
                        // therefore caught by the count rather than by the type.
                        if (localSubPop.Equals(prevSubPop) || SubPopCnt > 2) {
                            strTemp = "Subpopulations are either not mutually exclusive as" +
                                            " defined by the Sample Designs or are not valid.";
                            selcritRows[cnt].SetColumnError("CN", strTemp);
                            status = status | VALIDATION;
                        }
                        // Refreshes the entry's status so errors found on the second row reach
                        // SetPieceSelcritCn, which refuses all assignments when any entry is
                        // nonzero.
                        mySubPop.Status = status;
                    }
                    prevSubPop = localSubPop;
                    prevSelcritNo = localSelcritNo;
                }
                // The entry count is written to the trace for diagnostics only.
                Trace.WriteLine("SubPopArray Cnt = " + selcritSubPopArray.Count.ToString());
            } catch (Exception e) {
                ex = e;
                Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
                status = status | VALIDATION;
            }
            return status;
        }


        #endregion	

		#region[ Private Methods]

		private void CleanUp() {
		}

		/// <summary>
		/// Doubles single quotes so an identifier can sit inside a quoted literal in a
		/// DataTable.Select filter; for example, A'B becomes A''B. A null input returns null, which
		/// the string concatenations turn into an empty literal.
		/// </summary>
		private static string EscapeFilterValue(string value) {
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Looks up Browns measurement rows by DR_SEQUENCE 1 to 4 within the given setting and
		/// plot, keeping only rows that pass the NO_OF_PIECES filter. Sequences 1 to 3 each need
		/// exactly one row and a criterion with exactly these min and max values. Sequence 4 may
		/// have several rows, and each is matched by its own DIAMETER.
		/// </summary>
		private int SetBrownsSelcritCn(string thisUniqueSettingId, string thisPlotId, ArrayList selcritSubPopArray) {
			string methodName = null;
			DataRow[] tblSelDnwdyRows = null;
			Exception ex = null;
			string strTemp = null;

			int cnt = 0;
			SelcritSubPop mySubPop;
			double diameter;

			methodName = "SetBrownsSelcritCn";

			// Local variables.
			int status = 0;

			try {
	            // Twig1 - 1Hr
	            tblSelDnwdyRows = jalvelinDatabase.dtblJalvelinDnwdyMeasurement.Select(
	                            "\tDR_PTYPE = 'DNWDY_DATA' AND DR_STYPE = 'BROWNS' AND DR_AFFINITY = 'PLOT' AND DR_SEQUENCE = '1'" +
								"\tAND DR_UID = '" + EscapeFilterValue(thisUniqueSettingId) + "'" +
								"\tAND DR_PID = '" + EscapeFilterValue(thisPlotId) + "'" +
								"\tAND NO_OF_PIECES > '0'");
				// Zero rows or several rows skip this sequence without any error.
				if(tblSelDnwdyRows.Length == 1) {
					// Get the associated Selection Criteria.
					for (cnt = 0; cnt < selcritSubPopArray.Count; cnt++) {
						mySubPop = (SelcritSubPop)selcritSubPopArray[cnt];
						// Uses exact double equality, so the stored limits must parse to these
						// same values: 0.010 matches, but 0.011 does not.
						if (mySubPop.DiamSubPopMin == 0.01 && mySubPop.DiamSubPopMax == 0.24) {
							tblSelDnwdyRows[0]["SELCRIT_CN"] = mySubPop.SelcritCn;
							break;
						}
					}
					// cnt only reaches Count when the loop ended without a break, which means no
					// criterion had these limits.
					if (cnt >= selcritSubPopArray.Count) {
						strTemp = "Twig1(1Hr Fuels): Invalid Selection Criteria Min or Max.";
						tblSelDnwdyRows[0].SetColumnError("SELCRIT_CN", strTemp);
						status = status | VALIDATION;
					}
				}
				
	            // Twig2 - 10Hr
				tblSelDnwdyRows = jalvelinDatabase.dtblJalvelinDnwdyMeasurement.Select(
	                            "\tDR_PTYPE = 'DNWDY_DATA' AND DR_STYPE = 'BROWNS' AND DR_AFFINITY = 'PLOT' AND DR_SEQUENCE = '2'" +
								"\tAND DR_UID = '" + EscapeFilterValue(thisUniqueSettingId) + "'" +
								"\tAND DR_PID = '" + EscapeFilterValue(thisPlotId) + "'" +
								"\tAND NO_OF_PIECES > '0'");
				if (tblSelDnwdyRows.Length == 1) {
					// Get the associated Selection Criteria.
					for (cnt = 0; cnt < selcritSubPopArray.Count; cnt++) {
						mySubPop = (SelcritSubPop)selcritSubPopArray[cnt];
						if (mySubPop.DiamSubPopMin == 0.25 && mySubPop.DiamSubPopMax == 0.99) {
							tblSelDnwdyRows[0]["SELCRIT_CN"] = mySubPop.SelcritCn;
							break;
						}
					}
					if (cnt >= selcritSubPopArray.Count) {
						strTemp = "Twig2(10Hr Fuels): Invalid Selection Criteria Min or Max.";
						tblSelDnwdyRows[0].SetColumnError("SELCRIT_CN", strTemp);
						status = status | VALIDATION;
					}
				}
				
	            // Twig3
				tblSelDnwdyRows = jalvelinDatabase.dtblJalvelinDnwdyMeasurement.Select(
	                            "\tDR_PTYPE = 'DNWDY_DATA' AND DR_STYPE = 'BROWNS' AND DR_AFFINITY = 'PLOT' AND DR_SEQUENCE = '3'" +
								"\tAND DR_UID = '" + EscapeFilterValue(thisUniqueSettingId) + "'" +
								"\tAND DR_PID = '" + EscapeFilterValue(thisPlotId) + "'" +
								"\tAND NO_OF_PIECES > '0'");
				if (tblSelDnwdyRows.Length == 1) {
					// Get the associated Selection Criteria.
					for (cnt = 0; cnt < selcritSubPopArray.Count; cnt++) {
						mySubPop = (SelcritSubPop)selcritSubPopArray[cnt];
						if (mySubPop.DiamSubPopMin == 1.0 && mySubPop.DiamSubPopMax == 2.99) {
							tblSelDnwdyRows[0]["SELCRIT_CN"] = mySubPop.SelcritCn;
							break;
						}
					}
					if (cnt >= selcritSubPopArray.Count) {
						strTemp = "Twig3(100Hr Fuels): Invalid Selection Criteria Min or Max.";
						tblSelDnwdyRows[0].SetColumnError("SELCRIT_CN", strTemp);
						status = status | VALIDATION;
					}
				}

	            // Twig4
				tblSelDnwdyRows = jalvelinDatabase.dtblJalvelinDnwdyMeasurement.Select(
	                            "\tDR_PTYPE = 'DNWDY_DATA' AND DR_STYPE = 'BROWNS' AND DR_AFFINITY = 'PLOT' AND DR_SEQUENCE = '4'" +
								"\tAND DR_UID = '" + EscapeFilterValue(thisUniqueSettingId) + "'" +
								"\tAND DR_PID = '" + EscapeFilterValue(thisPlotId) + "'" +
								"\tAND NO_OF_PIECES > '0'");
				// Unlike sequences 1 to 3, any number of rows is accepted here.
				if (tblSelDnwdyRows.Length > 0) {
					// Get the associated Selection Criteria.
					for (cnt = 0; cnt < selcritSubPopArray.Count; cnt++) {
						mySubPop = (SelcritSubPop)selcritSubPopArray[cnt];
						// Picks the first criterion that starts exactly at 3.0 and has a larger
						// upper limit; that upper limit bounds the diameters accepted below.
						if (mySubPop.DiamSubPopMin == 3.0 && mySubPop.DiamSubPopMax > 3.0) {
							break;
						}
					}
					if (cnt < selcritSubPopArray.Count) {
						mySubPop = (SelcritSubPop)selcritSubPopArray[cnt];
						// cnt is reused as the row index now that the criterion is held in
						// mySubPop.
						for (cnt = 0; cnt < tblSelDnwdyRows.Length; cnt++) {
							// A DIAMETER that does not parse becomes 0, which is below 3.0 and so
							// is reported as unmatched. The bounds are inclusive, so a diameter of
							// 3.0 or exactly the max is accepted.
							double.TryParse(tblSelDnwdyRows[cnt]["DIAMETER"].ToString(), out diameter);
							if (diameter >= mySubPop.DiamSubPopMin && diameter <= mySubPop.DiamSubPopMax) {
								tblSelDnwdyRows[cnt]["SELCRIT_CN"] = mySubPop.SelcritCn;
							} else {
								strTemp = "1000Hr Fuels: Cannot match " +
										" Dia = " + diameter.ToString("F1") + " to a Selection Criteria.";
								tblSelDnwdyRows[cnt].SetColumnError("SELCRIT_CN", strTemp);
								status = VALIDATION;
							}
						}
					} else {
						strTemp = "1000Hr Fuels: Invalid Selection Criteria Min or Max.";
						tblSelDnwdyRows[0].SetColumnError("SELCRIT_CN", strTemp);
						status = VALIDATION;
					}
				}
			} catch (Exception e) {
				ex = e;
				Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
				status = status | VALIDATION;
			}
			
            return status;
		}

		/// <summary>
		/// Gives each Photo measurement row in the plot the CN of the entry at the same position.
		/// The order of the Select results and the order of the entries therefore decide the
		/// pairing.
		/// </summary>
		private int SetPhotoSelcritCn(string thisUniqueSettingId, string thisPlotId, ArrayList selcritSubPopArray) {
			string methodName = null;
			DataRow[] tblSelDnwdyRows = null;

			Exception ex = null;

            int cnt = 0;
			methodName = "SetPhotoSelcritCn";

			// Local variables.
			int status = 0;

			try {

                tblSelDnwdyRows = jalvelinDatabase.dtblJalvelinDnwdyMeasurement.Select(
                            " DR_PTYPE = 'DNWDY_DATA' AND DR_STYPE = 'PHOTO'" +
                            " AND DR_AFFINITY = 'PLOT'" +
                            " AND DR_SEQUENCE > '0'" +
                            " AND DR_UID = '" + EscapeFilterValue(thisUniqueSettingId) + "'" +
                            "\tAND DR_PID = '" + EscapeFilterValue(thisPlotId) + "'"
                        );

                if (tblSelDnwdyRows.Length > 0) {
                    // Combine the status of all the subpops.
                    for (cnt = 0; cnt < selcritSubPopArray.Count; cnt++) {
                        SelcritSubPop theSubPop = (SelcritSubPop)selcritSubPopArray[cnt];
                        // Any entry built with a nonzero status blocks every assignment, including
                        // a status inherited from an earlier criteria row.
                        status = status | theSubPop.Status;
                    }

                    // All subpops are valid.
                    if (status == 0) {
                        for (cnt = 0; cnt < tblSelDnwdyRows.Length; cnt++) {
                            SelcritSubPop theSubPop = (SelcritSubPop)selcritSubPopArray[cnt];
                            tblSelDnwdyRows[cnt]["SELCRIT_CN"] = theSubPop.SelcritCn;
                        }
                    }
                }
			} catch (Exception e) {
				ex = e;
				Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
				status = status | VALIDATION;
			}
			return status;
		}

		/// <summary>
		/// Matches every Piece measurement row of the plot to a criterion by its DIAMETER and
		/// LENGTH, but only when every entry is free of errors.
		/// </summary>
		private int SetPieceSelcritCn(string thisUniqueSettingId, string thisPlotId, ArrayList selcritSubPopArray) {
			string methodName = null;
			DataRow[] tblSelDnwdyRows = null;

			Exception ex = null;

			int cnt = 0;
			string selCritCn;

			methodName = "SetPieceSelcritCn";

			// Local variables.
			int status = 0;

			try {

                tblSelDnwdyRows = jalvelinDatabase.dtblJalvelinDnwdyMeasurement.Select(
                            " DR_PTYPE = 'DNWDY_DATA' AND DR_STYPE = 'PIECE'" +
                            " AND DR_AFFINITY = 'PLOT'" +
                            " AND DR_SEQUENCE > '0'" +
                            " AND DR_UID = '" + EscapeFilterValue(thisUniqueSettingId) + "'" +
                            "\tAND DR_PID = '" + EscapeFilterValue(thisPlotId) + "'"
                        );

                if (tblSelDnwdyRows.Length > 0) {
                    // Combine the status of all the subpops.
                    for (cnt = 0; cnt < selcritSubPopArray.Count; cnt++) {
                        SelcritSubPop theSubPop = (SelcritSubPop)selcritSubPopArray[cnt];
                        status = status | theSubPop.Status;
                    }

                    // All subpops are valid.
                    if (status == 0) {
                        for (cnt = 0; cnt < tblSelDnwdyRows.Length; cnt++) {

                            // Returns either the CN or an error message, and the digit test below
                            // tells them apart.
                            selCritCn = GetPieceSelcritCn(tblSelDnwdyRows[cnt], selcritSubPopArray);
                            // Five or more digits counts as a CN. The fixed messages from
                            // GetPieceSelcritCn contain letters, so they fail this test.
                            if (Regex.IsMatch(selCritCn, "^[0-9]{5,}$")) {
                                // Clears the errors on every column of the row, not only
                                // SELCRIT_CN, before a successful assignment.
                                tblSelDnwdyRows[cnt].ClearErrors();
                                tblSelDnwdyRows[cnt]["SELCRIT_CN"] = selCritCn;
                            } else {
                                // Blanks SELCRIT_CN and puts the message on that column, so the
                                // row is not left holding an earlier CN.
                                tblSelDnwdyRows[cnt]["SELCRIT_CN"] = string.Empty;
                                tblSelDnwdyRows[cnt].SetColumnError("SELCRIT_CN", selCritCn);
                                status = status | VALIDATION;
                            }

                        }
                    } else {
                        // Only the first row is marked, and the status is already nonzero from the
                        // entries.
                        tblSelDnwdyRows[0]["SELCRIT_CN"] = string.Empty;
                        tblSelDnwdyRows[0].SetColumnError("SELCRIT_CN",
                                 "Invalid Sample Design/Selection Criteria.");
                    }
                }

			} catch (Exception e) {
				ex = e;
				Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
				status = status | VALIDATION;
			}
			return status;
		}

        /// <summary>
        /// Tests the row against every entry and returns an entry's CN only when exactly one entry
        /// matches. A dimension is tested only when both of its limits are above 0. The row matches
        /// an entry when every tested dimension contains the value, bounds included, and at least
        /// one dimension was tested.
        /// </summary>
        private string GetPieceSelcritCn(DataRow dataRow, ArrayList selcritSubPopArray) {
			string methodName = null;

			Exception ex = null;

			int cnt = 0;
			double diameter;
            double length;
			// Each dimension has three states per entry: tested and inside, tested and outside, or
			// not tested.
			int notInSubPop = 0;
			int inSubPop = 1;
			int undetermined = -1;
			int diamInSubPop = undetermined;
			int lgthInSubPop = undetermined;

			SelcritSubPop mySubPop;
			string cn;

			methodName = "GetPieceSelcritCn";
			int count = 0;

			cn = string.Empty;
			try {
				// A value that does not parse becomes 0, which lies below any positive min and so
				// fails every tested range.
				double.TryParse(dataRow["DIAMETER"].ToString(), out diameter);
				double.TryParse(dataRow["LENGTH"].ToString(), out length);
				
				// Which CN is the data row in?
				for (cnt = 0; cnt < selcritSubPopArray.Count; cnt++) {

					mySubPop = (SelcritSubPop)selcritSubPopArray[cnt];
					if (mySubPop.DiamSubPopMin > 0 && 
							mySubPop.DiamSubPopMax > 0) {
						if (diameter >= mySubPop.DiamSubPopMin && diameter <= mySubPop.DiamSubPopMax) {
							diamInSubPop = inSubPop;
						} else {
							diamInSubPop = notInSubPop;
						}
					}

					if (mySubPop.LgthSubPopMin > 0 &&
							mySubPop.LgthSubPopMax > 0) {
						if (length >= mySubPop.LgthSubPopMin && length <= mySubPop.LgthSubPopMax) {
							lgthInSubPop = inSubPop;
						} else {
							lgthInSubPop = notInSubPop;
						}
					}

					// Example: DIAMETER 5 and LENGTH 10 are checked against entries (dia 3 to 20,
					// len 3 to 99) and (dia 20 to 999, len 0 to 0). The first matches on both; the
					// second fails on diameter and has no length test. Count is 1, so the first CN
					// is returned, but a DIAMETER of exactly 20 would match both and give a count
					// of 2.
					if ((diamInSubPop == inSubPop && lgthInSubPop == inSubPop)
							|| (diamInSubPop == inSubPop && lgthInSubPop == undetermined)
							|| (diamInSubPop == undetermined && lgthInSubPop == inSubPop)) {
						count = count +1;
						cn = mySubPop.SelcritCn;
					}
					// Reset so a test result from this entry cannot carry into the next one.
					diamInSubPop = undetermined;
					lgthInSubPop = undetermined;					
				}

                // Replaces the CN picked above. The caller recognizes these texts as errors
                // because they are not all digits.
                if (count > 1) {
                    cn = "Subpopulations are either not mutually exclusive as" +
                                " defined by the Sample Designs or are not valid.";
                }else if (count < 1) {
                    cn = "Cannot match Dia = " + 
                            diameter.ToString("F1") + 
                            ", Len = " + length.ToString("F1") + 
                            " to a Selection Criteria.";
                }
			} catch (Exception e) {
				ex = e;
				Trace.WriteLine(methodName + ":" + ex.Message, this.ToString());
                // The exception text goes back to the caller, which records it as the column
                // error.
                cn = ex.Message;
			}
            return cn;
		}

        #endregion

        #region[ Overloaded Methods ]

        #region[ IDisposable Members ]

		/// <summary>
		/// CleanUp does nothing, so disposing releases nothing beyond the call itself.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				CleanUp();
			} else {
				GC.SuppressFinalize(this);
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// Holds one selection criterion as built by the Get methods: its list index, identifiers, CN,
	/// diameter and length limits, and the validation status at build time. The fields are public,
	/// and GetPieceSelcritSubPopArray changes them in place when a second row for the same
	/// criterion arrives.
	/// </summary>
	public class SelcritSubPop : IDisposable {

		/// <summary>
		/// Equals the entry's index in the list, because entries are only appended after the list
		/// is cleared.
		/// </summary>
		public int SubPopNo;
		public string DrUid;
		public string DrSeqNo;
		public string SelcritCn;
		/// <summary>
		/// For Browns and Photo entries, these fields hold the criterion's min and max whatever the
		/// subpopulation is, and the length fields stay 0.
		/// </summary>
		public double DiamSubPopMin;
		public double DiamSubPopMax;
		public double LgthSubPopMin;
		public double LgthSubPopMax;
		/// <summary>
		/// Nonzero means the criteria rows up to and including this criterion had an error.
		/// SetPhotoSelcritCn and SetPieceSelcritCn use it to block every assignment.
		/// </summary>
		public int Status;

		public SelcritSubPop(int SubPopNo, string DrUid, string DrSeqNo, string SelcritCn, 
						double DiamSubPopMin, double DiamSubPopMax, double LgthSubPopMin, double LgthSubPopMax, 
						int Status) {

			this.SubPopNo = SubPopNo;
			this.DrUid = DrUid;
			this.DrSeqNo = DrSeqNo;
			this.SelcritCn = SelcritCn;
			this.DiamSubPopMin = DiamSubPopMin;
			this.DiamSubPopMax = DiamSubPopMax;
			this.LgthSubPopMin = LgthSubPopMin;
			this.LgthSubPopMax = LgthSubPopMax;
			this.Status = Status;

		}

        #region[ Overloaded Methods ]

        private void CleanUp() {
        }

        #region[ IDisposable Members ]
        
        protected virtual void Dispose(bool disposing) {
			if (disposing) {
				CleanUp();
			} else {
				GC.SuppressFinalize(this);
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#endregion
	}
}
