/*
 * Wraps the GUI's event log and service log, tagging every entry with the GUIMain source. The
 * exception overloads turn the text and the exception into a single line through Describe before
 * writing it as info or error.
 */
using System;
using BrireZo;

namespace SolriFen
{
    /// <summary>
    /// The GUI's event-log and service-log writer, the sibling of the middle tier's MtELWrapper and
    /// PAL's PalELWrapper. Entries go to the GUIMain source; an exception adds its source and message.
    /// </summary>
    internal static class ELWrapper
    {
        private static string Describe(string s, Exception ex)
        {
            // For s = "Save failed." and an exception with Source "X" and Message "Y" this gives
            // "Save failed. Source: X Message: Y"; with s = "" the text starts " Source:". A null
            // ex throws NullReferenceException here.
            return s + " Source: " + ex.Source + " Message: " + ex.Message;
        }

        internal static void WriteInfoToEventLog(string s)
        {
            ManagedEventLog.GetInstance().WriteInfoFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        internal static void WriteInfoToEventLog(Exception ex)
        {
            WriteInfoToEventLog(Describe("", ex));
        }

        internal static void WriteInfoToEventLog(string s, Exception ex)
        {
            WriteInfoToEventLog(Describe(s, ex));
        }

        internal static void WriteErrorToEventLog(string s)
        {
            ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        internal static void WriteErrorToEventLog(Exception ex)
        {
            WriteErrorToEventLog(Describe("", ex));
        }

        internal static void WriteErrorToEventLog(string s, Exception ex)
        {
            WriteErrorToEventLog(Describe(s, ex));
        }

        internal static void WriteErrorToCajaLog(string s)
        {
            // Unlike the other writers, this passes no log source, only the text.
            ManagedEventLog.GetInstance().WriteErrorToCajaNueva(s);
        }

        internal static void WriteInfoToServiceLog(string s)
        {
            // Service-log writers mirror the event-log ones: same Describe formatting, same
            // GUIMain source, different ManagedServiceLog singleton.
            ManagedServiceLog.GetInstance().WriteInfoFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        internal static void WriteInfoToServiceLog(Exception ex)
        {
            WriteInfoToServiceLog(Describe("", ex));
        }

        internal static void WriteInfoToServiceLog(string s, Exception ex)
        {
            WriteInfoToServiceLog(Describe(s, ex));
        }

        internal static void WriteErrorToServiceLog(string s)
        {
            ManagedServiceLog.GetInstance().WriteErrorFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        internal static void WriteErrorToServiceLog(Exception ex)
        {
            WriteErrorToServiceLog(Describe("", ex));
        }

        internal static void WriteErrorToServiceLog(string s, Exception ex)
        {
            WriteErrorToServiceLog(Describe(s, ex));
        }
    }
}
