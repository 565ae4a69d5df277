/*
 * Writes AutoCal setup steps into a read-only text box. When subscribing, it takes the
 * RFCalibrator of the active channel, hooks its cal type and port selection events, and fills the
 * text at once. Each event rebuilds the text on the UI thread. The first step depends on
 * auto-sense and adapter side, and the second on adapter removal or the thru type. When
 * unsubscribing, the handlers are removed from the same stored calibrator.
 */
using System;
using System.Text;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// Instructions the AutoCal menu shows below the display while an AutoCal is set up: what to
    /// connect for the calibrator's cal type and port selection, with the module orientation,
    /// adapter removal, thru and auto-sense settings of its AutoCal parameters. It follows the
    /// calibrator's cal type and port selection events.
    /// </summary>
    public class AutoCalInstrucTable : BaseTableControl
    {
        private TextBox instructionText;
        /// <summary>
        /// Kept so that unsubscribing detaches from the calibrator that was hooked, even if the
        /// active channel has changed since.
        /// </summary>
        private IRFCalibrator calibrator;

        public AutoCalInstrucTable()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                base.SubscribeEvents(subscribe);
                calibrator = ActiveChannel.TransmisionReflection.RFCalibrator;
                calibrator.CalTypeEvent += new EventHandler(calibrator_Changed);
                calibrator.CalPortSelectionEvent += new EventHandler(calibrator_Changed);
                updateInstructions();
            }
            else if (calibrator != null)
            {
                // Removing a new delegate works because delegates compare equal by target and
                // method.
                calibrator.CalTypeEvent -= new EventHandler(calibrator_Changed);
                calibrator.CalPortSelectionEvent -= new EventHandler(calibrator_Changed);
            }
        }

        private void calibrator_Changed(object sender, EventArgs e)
        {
            // BeginInvoke queues the update on the UI thread and returns without waiting.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(updateInstructions));
            else
                updateInstructions();
        }

        private void updateInstructions()
        {
            try
            {
                IACCal ac = calibrator.ACParams;
                StringBuilder text = new StringBuilder();
                text.AppendLine("AutoCal " + calibrator.CalType.ToString() + " (" + calibrator.PortSelection.ToString() + ")");
                text.AppendLine("1. Connect the AutoCal module to the selected test ports" +
                    (ac.useAutoSense ? "; the module orientation is sensed automatically." : (ac.AdapterToLeft ? ", adapter on the left port." : ", adapter on the right port.")));
                // Adapter removal is checked first, so it wins even when useTrueThru is also set.
                if (ac.isAdapterRemoval)
                    text.AppendLine("2. Adapter removal: the calibration is done twice, with the adapter on each side.");
                else if (ac.useTrueThru)
                    text.AppendLine("2. The thru is measured through a true thru connection.");
                else
                    text.AppendLine("2. The thru is measured through the AutoCal module.");
                text.AppendLine("3. Press Begin Cal.");
                instructionText.Text = text.ToString();
            }
            catch (Exception ex)
            {
                // On failure, the text box keeps its previous instructions.
                WriteErrorToEventLog("Exception caught in updateInstructions of AutoCalInstrucTable.", ex);
            }
        }

        private void InitializeComponent()
        {
            instructionText = new TextBox();
            SuspendLayout();
            instructionText.Dock = DockStyle.Fill;
            instructionText.Multiline = true;
            instructionText.ReadOnly = true;
            instructionText.ScrollBars = ScrollBars.Vertical;
            instructionText.Name = "instructionText";
            instructionText.TabStop = false;
            Controls.Add(instructionText);
            Name = "AutoCalInstrucTable";
            Size = new System.Drawing.Size(597, 150);
            ResumeLayout(false);
        }
    }
}
