using System;



namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Middletier ELWrapper
    /// </summary>
    internal static class MtELWrapper
    {
        /// <summary>
        /// Writes informational event to Event log.
        /// </summary>
        /// <param name="eventMsg">string msg</param>
        internal static void WriteInformationToEventLog(string eventMsg)
        {
        }

        /// <summary>
        /// Writes errorevent to Event log.
        /// </summary>
        /// <param name="eventMsg">string msg</param>
        internal static void WriteErrorToEventLog(string eventMsg, Exception ex)
        {
        }

        /// <summary>
        /// Writes warning event to Event log.
        /// </summary>
        /// <param name="eventMsg">string msg</param>
        internal static void WriteWarningToEventLog(string eventMsg)
        {
        }

        /// <summary>
        /// Writes string event object to Event log.
        /// </summary>
        /// <param name="value">event object</param>
        internal static void WriteInformationToEventLog(EventLogInfo value)
        {
        }
    }
}
