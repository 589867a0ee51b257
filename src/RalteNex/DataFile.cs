/*
 * Keeps each survey table in its own public ArrayList, plus a pointer to a native object and a
 * disposed flag. Defining TRACE makes the Trace.WriteLine calls here compile in. Calling Dispose()
 * passes true to Dispose(bool), which then calls ReleaseResources, and finally stops finalization
 * for this object.
 */
#define TRACE
using System;
using System.Collections;
using System.Diagnostics;

namespace RalteNex
{
	#region DataFile
    public partial class DataFile : System.IDisposable
    {
		#region public structures

		#region Version Information
		public ArrayList	arlVersionInformation;
		#endregion

    	#region Design Descriptions
		public ArrayList	arlDnwdySettingDesign;
		public ArrayList	arlDnwdySettingDesignRemarks;
		public ArrayList	arlSettingData;
		public ArrayList	arlSettingRemarks;
		public ArrayList	arlSfcSettingDesign;
		public ArrayList	arlSfcSettingDesignRemarks;
		public ArrayList	arlSpeciesMgtInterest;
		public ArrayList	arlSettingDamage;
		public ArrayList	arlTreeSettingDesign;
		public ArrayList	arlTreeSettingDesignRemarks;
		public ArrayList	arlVegSettingDesign;
		public ArrayList	arlVegSettingDesignRemarks;
		#endregion

		#region Plot Descriptions
		public ArrayList	arlDnwdyMeas;
		public ArrayList	arlDnwdyPlotDesign;
		public ArrayList	arlPlotHistory;
		public ArrayList	arlPlotMeas;
		public ArrayList	arlPlotRemarks;
		public ArrayList	arlSfcPlotDesign;
		public ArrayList	arlTreePlotDesign;
		public ArrayList	arlVegPlotDesign;
		public ArrayList	arlSfcMeas;
		public ArrayList	arlTreeMeas;
		public ArrayList	arlTreeDamage;
		public ArrayList	arlVegMeasByLifeform;
		public ArrayList	arlVegMeasBySpeciesLayer;
		public ArrayList	arlVegMeasBySpecies;
		public ArrayList	arlWitnessTree;
		public ArrayList	arlWitnessNavigation;
		#endregion

		#region Fire Data
		public ArrayList	arlFireInformation;
		public ArrayList	arlFireObservation;
		public ArrayList	arlFireObservationSiteInfo;
		public ArrayList	arlFireObservationBehavior;
		public ArrayList	arlFireObservationWeather;
		public ArrayList	arlFireObservationFuels;
		#endregion

		#region Lookup Tables
		public ArrayList	arlDamageAgents;
		public ArrayList	arlDamageSeverities;
		#endregion

		#endregion

        /// <summary>
        /// Pointer to a native object. The class needs unsafe code enabled to compile.
        /// </summary>
        private unsafe UMDataFile* umPdrFile;
        private bool bDisposed;
		/// <summary>
		/// Writes a trace line under the category "DataFile::Dispose", then sets bDisposed. It does
		/// not call Dispose(bool).
		/// </summary>
		public void DisposeNow()
		{
			Trace.WriteLine("disposing object","DataFile::Dispose");
            bDisposed = true;
		}

		/// <summary>
		/// Dispose() passes true, and false does nothing.
		/// </summary>
		protected virtual void Dispose (bool disposing) {
			if (disposing) ReleaseResources ();
		}

        public void Dispose() {
            Dispose (true);
            // Tells the GC not to finalize this object, because disposal has already run.
            GC.SuppressFinalize (this);
        }
    }
    #endregion
}
