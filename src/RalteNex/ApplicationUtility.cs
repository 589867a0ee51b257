/*
 * Gives a disposable object that follows the standard dispose pattern: the public Dispose calls
 * the protected Dispose(bool) with true, then takes the object off the finalization queue. The
 * bool overload runs the private clean-up routine only when its flag is true, and derived classes
 * may override it.
 */
using System;
using System.Data.SqlClient;


using Microsoft.VisualC;

namespace RalteNex
{
    public class ApplicationUtility : IDisposable
    {
        public ApplicationUtility()
        {
        }

        #region Implementation of IDisposable
        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds the managed clean-up. Its body is empty, so disposing changes no state.
        /// </summary>
        private void ReleaseManagedResources()
        {

        }
        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.

        protected virtual void Dispose(bool disposing)
        {
            // From the public Dispose this flag is always true. When a caller passes false, the
            // clean-up is skipped entirely.
            if (disposing)
            {
                // Dispose managed resources.
                ReleaseManagedResources();
            }
        }
        #endregion
    }
}
