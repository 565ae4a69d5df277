/*
 * Lets the user choose a microstrip calibration kit for the LRL/M two-port setup and keeps that
 * choice in MicrostripKitId between the combo box and the middle-tier calibrator. On load,
 * updateThisForm copies the calibrator's kit id in, then rebuilds the combo list from Connector.
 * On commit, updateMTVariables writes the id back before the base dialog saves its own values. The
 * info button opens either the built-in kit info dialog or the user-defined kit editor. Value
 * changes in that editor rebuild the kit list again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// TwoPortWFourPortLRLMicrostripDlg consists of Microstrip cal kits
    /// </summary>
    public partial class TwoPortWFourPortLRLMicrostripDlg : TwoPortWFourPortLRLCoaxialDlg
    {
        /// <summary>
        /// The selected kit as the calibrator sees it; it stays None until a selection or
        /// updateThisForm sets it.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.None;

        public TwoPortWFourPortLRLMicrostripDlg()
        {

            InitializeComponent();            
        }

        #region GUI event handlers

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Connector maps the combo position to a kit id, so the list order must match
            // Connector's kit list.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
            
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Indexes below Connector's user-defined start are built-in kits, which get the
            // read-only info dialog; the rest open the editor.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)
                    DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            // subDialogName must be set before this call, since the base handler opens the
            // sub-dialog by that name.
            changeDialog_Click(sender, e);
        }
        
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            //Open the subDialog here.
            base.changeDialog_Click(sender, e);
        }
        #endregion
        
        /// <summary>
        /// Subscribes to events.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscriptions run first in both directions, and this dialog then adds or
            // removes its own handler on the user-defined editor.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)
                     DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(TwoPortWFourPortLRLMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)
                     DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(TwoPortWFourPortLRLMicrostripDlg_ValueChangedEvent);
            }
        }

        void TwoPortWFourPortLRLMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // An edit in the user-defined editor can change kit names, so the combo list is
            // rebuilt.
            updateConnectorInfo();
            
        }
    

        protected override void updateThisForm()
        {
            // Connector gets the current calibrator before updateConnectorInfo asks it for the kit
            // list and kit names.
            Connector.MTCalibrator = MTCalibrator;
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            updateConnectorInfo();
            base.updateThisForm();
        }

        private void updateConnectorInfo()
        {
            // The designer's fixed items are replaced by Connector's list, so user-defined names
            // appear as edited.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            // Setting Text selects the item with that name, which fires SelectedIndexChanged and
            // decodes MicrostripKitId again.
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        protected override void updateMTVariables()
        {
            try
            {
                // update middle tier with connector and other info
                MTCalibrator.MicrostripKitId = MicrostripKitId;
                base.updateMTVariables();
            }
            catch (Exception e)
            {
                // The error is logged, not rethrown; if the kit id assignment throws,
                // base.updateMTVariables is skipped.
                WriteErrorToEventLog("Error in updating TwoPortWFourPortMicrostripDlg: " +
                   e.Message);
            }
        }

    }
}
