/*
 * Sets up a full one-port triple-offset-short waveguide calibration and serves as the base of the
 * two-port variant. When events are subscribed, the form is refilled from MTCalibrator and a
 * handler is attached to the user-defined waveguide dialog, so the kit list is rebuilt whenever
 * that dialog reports a change. The combo handlers only record the chosen port and kit id in
 * fields. The OK button then runs updateMTVariables, which writes those fields and the reference
 * impedance to the calibrator, sets SendCommit and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

using SolriFen.TablesDialogsComponents;
using SolriFen.Events;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class OnePortCalSetupTripleOffsetWaveguideDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Refers to the object in m_Connector and is assigned in the constructor after
        /// InitializeComponent.
        /// </summary>
        private ConnectorList Connector;
        private PortSel Port = new PortSel();
        /// <summary>
        /// X_Band is only the initial value; updateThisForm replaces it with the calibrator's kit
        /// id.
        /// </summary>
        private CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId = CalKitConst.SSSTWaveGuideKitId.X_Band;
        /// <summary>
        /// Protected so a subclass can set it before calling base.updateMTVariables.
        /// </summary>
        protected CalPort CalPort = CalPort.CALPORT_1;

        #region constructors
        public OnePortCalSetupTripleOffsetWaveguideDlg()
        {
            InitializeComponent();
            Connector = m_Connector;
            referenceImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
        }
        #endregion

        #region event subscriptions
        protected override void SubscribeEvents(bool subscribe)
        {
            // The handler is added when subscribing and removed when unsubscribing, so repeated
            // subscribe cycles don't stack handlers.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Each subscribe reloads the form from the calibrator's current state.
                updateThisForm();
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent += OnePortCalSetupTripleOffsetWaveguideDlg_ValueChangedEvent;   
            }
            else
            {
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent -= OnePortCalSetupTripleOffsetWaveguideDlg_ValueChangedEvent;
            }
           
        }

        void OnePortCalSetupTripleOffsetWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }
        #endregion

        #region Form manipulation
        protected virtual void updateThisForm()
        {
            // The calibrator, line type and cal method are set on Connector before
            // updateConnectorInfo asks it for connector types.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            // Read before updateConnectorInfo, which uses it to pick the combo text.
            SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
            updateConnectorInfo();

            testPortSel.Items.Clear();
            testPortSel.Items.AddRange(Port.OnePortSelList());
            testPortSel.Text = Port.EncodeByCalPort(MTCalibrator.PortSelection);
            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            this.Text = "Full One Port Cal" + NameOfDialog();
        }

        protected void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            // Items are rebuilt each time so the list reflects any user-defined kits changed in
            // the other dialog.
            waveguideKitSel.Items.Clear();
            waveguideKitSel.Items.AddRange(Connector.ConnectorType);
            waveguideKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
        }

        protected void applyButton_Click(object sender, EventArgs e)
        {
            // Virtual, so a subclass override writes its own values before the base values are
            // written.
            updateMTVariables();
            Close();  
        }

        private void testPortSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the decoded port; the calibrator is only updated on OK.
            CalPort = Port.DecodePortSel(testPortSel.SelectedIndex);
        }
       
        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo index back to a kit id for storing on OK.
            SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideKitSel.SelectedIndex);
        }

        protected void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below UserDefineStartIndex are built-in kits and open the info dialog. All
            // other indices open the user-define dialog, which also receives the line type and cal
            // method.
            if (waveguideKitSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "WvgdInfoSSSDialog";
                ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
            }
            else
            {
                subDialogName = "UserDefineWvgdSSSDialog";
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
                
            }
            // Runs after the target dialog has been chosen and configured above.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            
            base.changeDialog_Click(sender, e);

        }

        #endregion

        #region MiddleTier manipulation
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.PortSelection = CalPort;
                MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);   
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortCalTripleOffsetWaveguide params: " + ex.Message);
            }
            finally
            {
                // Runs in finally, so SendCommit is set even when one of the writes throws.
                SendCommit = true;
            }
        }
        #endregion

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
    }
}
