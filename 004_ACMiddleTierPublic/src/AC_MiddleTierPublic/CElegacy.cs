/*
 * Defines two event argument types that carry a calibration status string, one also carrying an
 * integer percent complete. Values are set only through the constructor. RefreshState holds two
 * process-wide static flags.
 */
using System;

#pragma warning disable 0067

namespace AC_MiddleTierPublic
{
    public class CalStatusEventArgs : System.EventArgs
    {
        private String calStatus;
        public CalStatusEventArgs(String calStatus)
        {
            this.calStatus = calStatus;
        }
        public String CalStatus
        {
            get { return this.calStatus; }
        }
    }

    public class PercentCompleteCalStatusEventArgs : System.EventArgs
    {
        private int percentComplete;
        private String calStatus;
        
        public PercentCompleteCalStatusEventArgs(int percentComplete, String calStatus)
        {
            this.percentComplete = percentComplete;
            this.calStatus = calStatus;
        }
        public int PercentComplete
        {
            get { return percentComplete; }
        }
        public String CalStatus
        {
            get { return this.calStatus; }
        }
    }


    public class RefreshState
    {
        /// <summary>
        /// Static and writable without locking, so a change here is seen by every reader in the
        /// process.
        /// </summary>
        public static bool DoNotRefreshOnIdle = false;
        public static bool IsSimulation = false;
    }

}
