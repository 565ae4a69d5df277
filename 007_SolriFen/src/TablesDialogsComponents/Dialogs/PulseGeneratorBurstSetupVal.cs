using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Burst of a pulse generator: Num pulses of Width, one every Period, starting after Delay.
    /// Validate shows InvalidLabel while the burst does not fit its period or the PRI.
    /// </summary>
    public class PulseGeneratorBurstSetupVal : IPulseGeneratorBurstSetupVal
    {
        private bool errorFound;

        public PulseGeneratorBurstSetupVal(double delay, double width, double period, Label invalidLabel, uint num)
        {
            Delay = delay;
            Width = width;
            Period = period;
            InvalidLabel = invalidLabel;
            Num = num;
        }

        public Label InvalidLabel { get; set; }
        public double Period { get; set; }
        public uint Num { get; set; }
        public double Delay { get; set; }
        public double Width { get; set; }

        /// <summary>End of the last pulse of the burst.</summary>
        public double Total
        {
            get { return Delay + (Num > 0 ? (Num - 1) * Period : 0.0) + Width; }
        }

        public void Validate(double pri)
        {
            // Each pulse must end within its period, and the whole burst within the PRI.
            errorFound = Width > Period || Total > pri;
            if (InvalidLabel != null)
            {
                InvalidLabel.Visible = errorFound;
            }
        }

        public bool ErrorFound
        {
            get { return errorFound; }
        }
    }
}
