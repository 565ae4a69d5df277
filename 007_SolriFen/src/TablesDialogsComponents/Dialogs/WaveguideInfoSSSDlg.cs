/*
 * Fills this read-only dialog with one SSST waveguide kit's values when it loads. The caller sets
 * SSSTWaveguideId first, and OnLoad then uses it to look up the kit through kitInfo. Values are
 * scaled to the units in the labels before being shown.
 */
using System;
using System.Windows.Forms;
using SolriFen;
using SolriFen.TablesDialogsComponents;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents.Dialog_Items;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Derived from BaseDialogControl. Displays the read-only information of an SSST waveguide cal kit.
    /// </summary>
    public partial class WaveguideInfoSSSDlg : BaseDialogControl
    {
        /// <summary>
        /// Must be set before the dialog loads, because OnLoad uses it as the key into kitInfo.
        /// </summary>
        public CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId;
        private ISSSTWaveGuideKitCollection kitInfo
        {
            // The getter runs on every access, so each read uses whichever channel is active at
            // that moment.
            get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess.SSSTWaveGuideKits; }
        }
        public WaveguideInfoSSSDlg() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            double cutoffFreq = kitInfo[SSSTWaveguideId].CutOffFreq;           
            double Short1OffsetLength = kitInfo[SSSTWaveguideId].Short1OffsetLength;
            double Short2OffsetLength = kitInfo[SSSTWaveguideId].Short2OffsetLength;
            double Short3OffsetLength = kitInfo[SSSTWaveguideId].Short3OffsetLength;

            // Divides by 1e9 to match the GHz label, so 6.557e9 is shown as "6.557".
            cutoffFreqPE.Text = Convert.ToString(cutoffFreq / 1e9);
            // Multiplies by 1000 to match the mm label, so 0.0125 is shown as "12.5".
            short1OffsetLengthPE.Text = Convert.ToString(Short1OffsetLength * 1000);
            short2OffsetLengthPE.Text = Convert.ToString(Short2OffsetLength * 1000);
            short3OffsetLengthPE.Text = Convert.ToString(Short3OffsetLength * 1000);
            dielectricPE.Text = kitInfo[SSSTWaveguideId].Dieletric.ToString();
            kitLabelPE.Text = kitInfo[SSSTWaveguideId].Label;
            serialNumberPE.Text = kitInfo[SSSTWaveguideId].SerialNumber;
        }
    }
}
