/*
 * Sends PAL diagnostics to two singleton logs and to the trace output, tagging every entry with
 * the IndepTM source. Info messages to the event log are gated by writeInfoToCaja, and debug trace
 * is gated by writeDebug. Both are process-wide static flags changed through their setters. Error
 * messages and all service log writes are never gated. The exception overloads log Source and
 * Message, and the error overloads also add the base exception's Source.
 */
using System;
using BrireZo;
using System.Diagnostics;

namespace PAL
{
    static class PalELWrapper
    {
        /// <summary>
        /// Off by default, so WriteToDebugWindow prints nothing until SetDebugFlag(true) is called.
        /// </summary>
        internal static bool writeDebug = false;
        /// <summary>
        /// On by default. It affects only the info overloads that write to the event log.
        /// </summary>
        internal static bool writeInfoToCaja = true;
        
        internal static ManagedEventLog EventLog
        {
            get
            {
                return ManagedEventLog.Instance;
            }
        }

        internal static void WriteInfoToEventLog(string s)
        {
            if (writeInfoToCaja)
            {
                EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.IndepTM, s);
            }
        }

        internal static void WriteInfoToEventLog(Exception ex)
        {
            if (writeInfoToCaja)
            {
                // The parts are joined without a separator, so the text reads like "Source:
                // XMessage: Y".
                var s = "Source: " + ex.Source + "Message: " + ex.Message;
                EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.IndepTM, s);
            }
        }

        internal static void WriteInfoToEventLog(string s, Exception ex)
        {
            if (writeInfoToCaja)
            {
                var s1 = s + " Source: " + ex.Source + "Message: " + ex.Message;
                EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.IndepTM, s1);
            }
        }

        internal static void WriteErrorToEventLog(string s)
        {
            EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.IndepTM, s);
        }

        internal static void WriteErrorToEventLog(Exception ex)
        {
            var s = "Source: " + ex.Source + "Message: " + ex.Message;
            // GetBaseException walks to the innermost exception, so for a wrapped failure this
            // names the source of the root cause.
            var s1 = "Base Source: " + ex.GetBaseException().Source;
            EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.IndepTM, s + s1);
        }


        internal static void WriteErrorToEventLog(string s, Exception ex)
        {
            var s1 = s + " Source: " + ex.Source + "Message: " + ex.Message;
            var s2 = "Base Source: " + ex.GetBaseException().Source;
            EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.IndepTM, s1 + s2);
        }

        internal static ManagedServiceLog ServiceLog
        {
            get
            {
                return ManagedServiceLog.Instance;
            }
        }

        internal static void WriteInfoToServiceLog(string s)
        {
            // Unlike the event log info path, service log writes ignore writeInfoToCaja.
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.IndepTM, s);
        }

        internal static void WriteInfoToServiceLog(Exception ex)
        {
            var s = "Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.IndepTM, s);
        }

        internal static void WriteInfoToServiceLog(string s, Exception ex)
        {
            var message = s + " Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.IndepTM, message);
        }

        internal static void WriteErrorToServiceLog(string s)
        {
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.IndepTM, s);
        }

        internal static void WriteErrorToServiceLog(Exception ex)
        {
            var s = "Source: " + ex.Source + "Message: " + ex.Message;
            var s1 = "Base Source: " + ex.GetBaseException().Source;
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.IndepTM, s + s1);
        }


        internal static void WriteErrorToServiceLog(string s, Exception ex)
        {
            var message = s + " Source: " + ex.Source + "Message: " + ex.Message;
            var message1 = "Base Source: " + ex.GetBaseException().Source;
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.IndepTM, message + message1);
        }

        internal static void SetWriteInfoToCaja(bool write)
        {
            writeInfoToCaja = write;
        }

        internal static void SetDebugFlag(bool debug)
        {
            writeDebug = debug;
        }

        internal static void WriteToDebugWindow(string s)
        {
            if (writeDebug)
                Trace.WriteLine(s);
        }

        internal static void WriteToDebugWindowSpecial(string s)
        {
            // Unlike WriteToDebugWindow, this writes regardless of the debug flag.
            Trace.WriteLine(s);
        }

        internal static void WriteToDebugWindowAndInfoToEventLog(string s)
        {
            // The two outputs are gated separately. Trace needs writeDebug and the event log needs
            // writeInfoToCaja, so either, both or neither may appear.
            if (writeDebug)
                Trace.WriteLine(s);
            WriteInfoToEventLog(s);
        }
    }
}
