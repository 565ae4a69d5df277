namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Gate timing of one pulse receiver: the measurement starts StartDelay after the pulse,
    /// lasts Width and the window closes at StopDelay.
    /// </summary>
    public class PulseRcvrSetupVal : IPulseRcvrSetupVal
    {
        public double StartDelay { get; set; }
        public double Width { get; set; }
        public double StopDelay { get; set; }

        /// <summary>End of the measurement: start delay plus width.</summary>
        public double Total { get { return StartDelay + Width; } }

        /// <summary>Time between start and stop delay.</summary>
        public double Span { get { return StopDelay - StartDelay; } }
    }
}
