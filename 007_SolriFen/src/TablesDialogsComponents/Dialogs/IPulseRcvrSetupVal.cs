/*
 * Declares receiver pulse timing: start delay, width, stop delay, and read-only Total and Span.
 */
using System;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IPulseRcvrSetupVal
    {
        double StartDelay { get; set; }
        double Width { get; set; }
        double StopDelay { get; set; }
        double Total { get; }
        double Span { get; }
    }
}
