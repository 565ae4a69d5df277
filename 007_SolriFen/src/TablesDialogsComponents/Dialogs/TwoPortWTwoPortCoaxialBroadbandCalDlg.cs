using System;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Globals;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortWTwoPortCoaxialBroadbandCalDlg : TwoPortWTwoPortCoaxialDlg
    {
        /// <summary>
        /// Constructor of TwoPortWTwoPortCoaxialBroadbandCalDlg Class. It simply initializes the component
        /// </summary>
        public TwoPortWTwoPortCoaxialBroadbandCalDlg()
        {
            InitializeComponent();
            BreakPointFreqRecommendationNote.Text = GUIConstants.BroadbandCalBreakPointNote;
        }

        /// <summary>
        /// This method is called to update all the MT variable based on the value in the control
        /// </summary>
        protected override void UpdateMTVariables()
        {
            base.UpdateMTVariables();
            // Rounding is applied to the control before its value is read, so the stored frequency
            // matches what the user sees.
            Globals.HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDown);
            // The control is in GHz and the calibrator stores Hz, so 67 becomes 6.7e10.
            MTCalibrator.BroadbandCalParams.CalSubSets[CalNum.zero].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDown.Value) * 1e9;
        }

        /// <summary>
        /// This method is called to update all the controls based on the MT Cal values.
        /// </summary>
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();
            // Converts Hz back to GHz for display. Setting Value throws if the result lies outside
            // the control's Minimum and Maximum.
            this.BreakpointFreqNumericUpDown.Value = Convert.ToDecimal(MTCalibrator.BroadbandCalParams.CalSubSets[CalNum.zero].BreakPointFreq / 1e9);
        }
    }
}
