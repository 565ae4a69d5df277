/*
 * Adds a breakpoint frequency entry to the three-port coaxial calibration dialog. The box shows
 * GHz, while the CAL_A calibration subset stores Hz. updateThisForm divides by 1e9, and
 * updateMTVariables multiplies by 1e9 after the base class has written its own settings.
 */
using System;
using SolriFen.Globals;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ThreePortCalCoaxialBroadbandCalDlg : ThreePortCalCoaxialDlg
    {
        public ThreePortCalCoaxialBroadbandCalDlg()
        {
            InitializeComponent();
            BreakPointFreqRecommendationNote.Text = GUIConstants.BroadbandCalBreakPointNote;
        }

        #region Protected functions
        protected override void updateMTVariables()
        {
            base.updateMTVariables();

            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDown);
            // Example: 67 in the box is stored as 6.7e10 Hz, and updateThisForm turns it back into
            // 67.
            MTCalibrator.BroadbandCalParams.CalSubSets[CalNum.CAL_A].BreakPointFreq =
                        Convert.ToDouble(BreakpointFreqNumericUpDown.Value) * 1e9;
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();
            BreakpointFreqNumericUpDown.Value = Convert.ToDecimal(
                MTCalibrator.BroadbandCalParams.CalSubSets[CalNum.CAL_A].BreakPointFreq /
                1e9);

        }
        #endregion
    }
}
