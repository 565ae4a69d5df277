/*
 * Declares burst timing values with a derived Total, a Validate check against a given pri, an
 * ErrorFound flag and an invalid-value label.
 */
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IPulseGeneratorBurstSetupVal
    {
        Label InvalidLabel { get; set; }
        double Period { get; set; }
        uint Num { get; set; }
        double Delay { get; set; }
        double Width { get; set; }
        double Total { get; }

        void Validate(double pri);

        bool ErrorFound { get; }
        
    }
}
