namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Delay and width of one pulse of a pulse generator; Total is where the pulse ends.
    /// </summary>
    public class PulseGeneratorSetupVal : IPulseGeneratorSetupVal
    {
        public PulseGeneratorSetupVal(double delay, double width)
        {
            Delay = delay;
            Width = width;
        }

        public double Delay { get; set; }
        public double Width { get; set; }
        public double Total { get { return Delay + Width; } }
    }
}
