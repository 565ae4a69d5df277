/*
 * Keeps a microstrip calibration kit choice in step with the calibrator object, on top of the base
 * class's coax two-port setup. updateThisForm copies the calibrator, line type and method into
 * Connector, reads the kit id from the calibrator, then rebuilds the combo box from Connector's
 * list. Picking an entry decodes its index back into MicrostripKitId, and updateMTVariables writes
 * that id back to the calibrator. The info button opens either a built-in kit info dialog or the
 * user-defined kit dialog. A change reported by the user-defined dialog triggers a rebuild of the
 * list.
 */
using System;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TFRTwoPortMicrostripDlg : TFRTwoPortCoaxDlg
    {
        #region data members

        /// <summary>
        /// It is written to the calibrator in updateMTVariables and read back from it in
        /// updateThisForm, so it follows the calibrator's current kit.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId =
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.TenMil;

        private ConnectorList Connector;

        #endregion

        #region local functions

        public TFRTwoPortMicrostripDlg()
        {
            InitializeComponent();
            // Connector is taken from the base class's m_Connector only after InitializeComponent
            // has run.
            Connector = m_Connector;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Removal works with a fresh delegate because delegates compare equal when their
            // target and method match.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TFRTwoPortMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TFRTwoPortMicrostripDlg_ValueChangedEvent);
            }
        }

        private void TFRTwoPortMicrostripDlg_ValueChangedEvent(
            object sender,
            SolriFen.Events.ValueChangedEventArg e)
        {
            // Rebuilds the list from Connector and reselects the current kit.
            updateConnectorInfo();
        }

        protected override void updateThisForm()
        {
            // Connector needs these values before the base update and updateConnectorInfo run.
            // MicrostripKitId is read first so the rebuilt list selects the calibrator's kit.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            MicrostripKitId = MTCalibrator.MicrostripKitId;

            base.updateThisForm();
            updateConnectorInfo();
        }

        private void updateConnectorInfo()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            // Setting Text on a drop-down list selects the matching item, which can raise
            // SelectedIndexChanged and decode the index back into MicrostripKitId.
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        protected override void updateMTVariables()
        {
            try
            {
                // Any exception here or in the base update is logged and not rethrown.
                MTCalibrator.MicrostripKitId = MicrostripKitId;
                base.updateMTVariables();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TFRMicrostripDlg params: " + e.Message);
            }
        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(
                microstripKitSel.SelectedIndex);
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl tmpDlg = new BaseCalKitDialogControl();
            tmpDlg.LineType = LineType;
            tmpDlg.CalMethod = CalMethod;
            // Indices below userDefineStartIndexMicrostripKit are built-in kits. The rest open the
            // user-defined kit dialog.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName])
                    .MicrostripKitId = MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName])
                    .MicrostripKitId = MicrostripKitId;
            }
            // The sub-dialog name and the kit id are both set before this call.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        #endregion
    }
}
