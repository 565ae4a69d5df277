/*
 * Declares connector settings for a calibration kit entry: connector and waveguide kit IDs, sex,
 * offset length, line loss and reference frequency. It also holds the grid combo box cell and
 * index used to pick the kit, and an equality check against another entry.
 */
using SolriFen.MainFrame;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.MenuComponents;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    public interface IMSSSTConnectorInfo
    {
        CalKitConst.SSSTConnectorId ConnectorID { get; set; }
        CalKitConst.SSSTWaveGuideKitId WaveguideKitID { get; set; }
        MTEnum.ConnectorSex ConnectorSex { get; set; }
        double OffsetLength { get; set; }
        double LineLoss { get; set; }

        double RefFrequency { get; set; } 

        DataGridViewComboBoxCell KitSelComboBox { get; set; }

        int KitSelectedIndex { get; set; }

        bool IsEqualValues(IMSSSTConnectorInfo info);
    }
}
