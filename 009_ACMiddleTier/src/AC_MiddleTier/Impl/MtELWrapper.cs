/*
 * Gives middle-tier code static access to logging: the event-log and service-log objects come from
 * the ManagedEventLog and ManagedServiceLog singletons on each property read, and debug and trace
 * text goes to System.Diagnostics. The service-log error overloads tag each entry with the
 * Middletier source and join the exception's source, message and base-exception source without
 * separators.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.CompilerServices;

using BrireZo;

namespace AC_MiddleTier.Impl {
    static class MtELWrapper {
        /// <summary>
        /// Calls GetInstance on every read instead of caching the result.
        /// </summary>
        internal static ManagedEventLog EventLog {
            get { return ManagedEventLog.GetInstance(); }
        }
        #region EL Application Info Commands ***********************************

        internal static void WriteInfoToEventLog(string s) {
        }

        internal static void WriteInfoToEventLog(Exception ex) {
        }

        internal static void WriteInfoToEventLog(string s, Exception ex) {
        }

        #endregion EL Application Info Commands ********************************

        #region EL Application Error Commands **********************************

        internal static void WriteErrorToEventLog(string s) {
        }

        internal static void WriteErrorToEventLog(Exception ex) {
        }

        internal static void WriteErrorToEventLog(ManagedEventLog.LogSources src, Exception ex) {
        }

        internal static void WriteErrorToEventLog(string s, Exception ex) {
        }

        #endregion EL Application Error Commands *******************************

        internal static ManagedServiceLog ServiceLog {
            get { return ManagedServiceLog.GetInstance(); }
        }

        #region SL Service Log Info Commands ***********************************

        /// <summary>
        /// Forwards directly to CajaClearLog on the service log instance.
        /// </summary>
        internal static void ClearServiceLog() {
            ServiceLog.CajaClearLog();
        }

        internal static void WriteInfoToServiceLog(string s) {
        }

        internal static void WriteInfoToServiceLog(Exception ex) {
        }

        internal static void WriteInfoToServiceLog(string s, Exception ex) {
        }

        #endregion SL Server Log Info Commands **********************************

        #region SL Service Log Error Commands **********************************

        internal static void WriteErrorToServiceLog(string s) {
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.Middletier, s);
        }

        /// <summary>
        /// Joins the parts back to back; for source A, message m and base source B the entry reads
        /// "Source: AMessage: mBase Source: B". GetBaseException returns the innermost exception,
        /// or ex itself when it has no inner one.
        /// </summary>
        internal static void WriteErrorToServiceLog(Exception ex) {
            string strComp = "Source: " + ex.Source;
            strComp += ("Message: " + ex.Message);
            string base_ex = "Base Source: " + ex.GetBaseException().Source;
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.Middletier, strComp + base_ex);
        }

        /// <summary>
        /// Same text as the overload above with the caller's string and a space in front, so with
        /// "Load" the entry begins "Load Source: ".
        /// </summary>
        internal static void WriteErrorToServiceLog(string s, Exception ex) {
            string strComp = s + " Source: " + ex.Source;
            strComp += ("Message: " + ex.Message);
            string base_ex = "Base Source: " + ex.GetBaseException().Source;
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.Middletier, strComp + base_ex);
        }

        #endregion SL Server Log Error Commands *********************************

        /// <summary>
        /// Writes to the debug output (debug builds only), for tracing the schedulers' steps.
        /// </summary>
        internal static void WriteToDebugWindow(string s) {
            System.Diagnostics.Debug.WriteLine(s);
        }

        /// <summary>
        /// Writes to the trace output whatever the debug settings are.
        /// </summary>
        internal static void WriteToDebugWindowSpecial(string s) {
            // Trace.WriteLine is kept when the TRACE symbol is defined, independent of DEBUG.
            System.Diagnostics.Trace.WriteLine(s);
        }
    }
}
