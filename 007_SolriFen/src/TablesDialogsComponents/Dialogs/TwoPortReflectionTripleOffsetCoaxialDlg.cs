/*
 * Lets the user choose a triple-offset-short coaxial connector and sex for each of two test ports,
 * plus a reference impedance, and writes them to the calibrator. When events are subscribed,
 * updateThisForm copies calibrator state into Connector, resolves both port numbers, reads each
 * port's connector type and sex into private fields, and refills both combo boxes. Combo
 * selections change only those fields and the group box captions; nothing reaches the calibrator
 * until OK runs updateMTVariables. The info buttons open a standard or user-defined sub-dialog,
 * and a value change in the user-defined one rebuilds the connector lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using Utilities = AC_MiddleTierPublic.Utilities;
using CalKitConst = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortReflectionTripleOffsetCoaxialDlg : BaseRFCalDialogControl2
    {
        private PortSel Port = new PortSel();
        private ConnectorList Connector;

        /// <summary>
        /// Pending per-port choices, kept apart from the calibrator until OK is pressed.
        /// </summary>
        private CalKitConst.SSSTConnectorId SSSTId = 0;
        private CalKitConst.SSSTConnectorId SSST2Id = 0;
        private MTEnum.ConnectorSex ConnectorSex = MTEnum.ConnectorSex.Unknown;
        private MTEnum.ConnectorSex Connector2Sex = MTEnum.ConnectorSex.Unknown;
        /// <summary>
        /// Defaults used until updateThisForm decodes the calibrator's port selection; the
        /// SSSTconnector properties index by these.
        /// </summary>
        private MTEnum.PortNumberEnum PortSelection = MTEnum.PortNumberEnum.Port1;
        private MTEnum.PortNumberEnum Port2Selection = MTEnum.PortNumberEnum.Port2;

        public TwoPortReflectionTripleOffsetCoaxialDlg()
        {
            InitializeComponent();
            Connector = m_Connector;
            referenceImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Reads the live connector object for whichever port PortSelection names, so it reflects
        /// Port1 until updateThisForm decodes the real selection.
        /// </summary>
        private ISSSTConnector SSSTconnector1
        {
            get
            { return this.MTCalibrator.SSSTParams.PortConnectors[PortSelection].Connector; }
        }
        private ISSSTConnector SSSTconnector2
        {
            get
            { return this.MTCalibrator.SSSTParams.PortConnectors[Port2Selection].Connector; }
        }


        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Each subscribe refreshes the form before hooking the handler, and unsubscribe
            // removes that same handler, so repeated subscribe cycles do not stack handlers.
            if (subscribe)
            {
                updateThisForm();
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent += TwoPortReflectionTripleOffsetCoaxialDlg_ValueChangedEvent;
            }
            else
            {
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -= TwoPortReflectionTripleOffsetCoaxialDlg_ValueChangedEvent;
            }
        }

        private void TwoPortReflectionTripleOffsetCoaxialDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// getCorrectConnectorType must run before ConnectorType is read for the item lists.
        /// Setting Text picks the item matching the encoded name, which can raise the
        /// SelectedIndexChanged handlers, so the id and sex fields must already hold the intended
        /// values.
        /// </summary>
        private void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            connector1Sel.Items.Clear();
            connector2Sel.Items.Clear();
            connector1Sel.Items.AddRange(Connector.ConnectorType);
            connector2Sel.Items.AddRange(Connector.ConnectorType);
            connector1Sel.Text = Connector.EncodeCoaxSSS(SSSTId, ConnectorSex);
            connector2Sel.Text = Connector.EncodeCoaxSSS(SSST2Id, Connector2Sex);
            updateTestPort1ConnectorLabel();
            updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Order matters: Connector needs the calibrator, line type and method first, the port
        /// numbers must be decoded before SSSTconnector1/2 are read, and the fields must be filled
        /// before updateConnectorInfo encodes them.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            PortSelection = Port.DecodePortNum(MTCalibrator.PortSelection);
            Port2Selection = Port.DecodePortNum2(MTCalibrator.PortSelection);
            SSSTId = SSSTconnector1.ConnectorType;
            SSST2Id = SSSTconnector2.ConnectorType;
            ConnectorSex = SSSTconnector1.ConnectorSex;
            Connector2Sex = SSSTconnector2.ConnectorSex;

            updateConnectorInfo();

            // The control accepts 0.01 to 10,000,000,000; a calibrator value outside that range
            // makes this assignment throw.
            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            this.Text = "Two Port Reflection Cal Setup" + NameOfDialog();
        }

        protected virtual void updateTestPort1ConnectorLabel()
        {
            testPort1GroupBox.Text = "Test Port 1 (" + Connector.getSSSTCoaxConnectorLabel(SSSTId, ConnectorSex) + ")";
        }

        protected virtual void updateTestPort2ConnectorLabel()
        {
            testPort2GroupBox.Text = "Test Port 2 (" + Connector.getSSSTCoaxConnectorLabel(SSST2Id, Connector2Sex) + ")";
        }

        /// <summary>
        /// Commits the pending choices to the calibrator, then closes the dialog.
        /// </summary>
        protected void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            Close();
        }

        /// <summary>
        /// DecodeCoaxSSS returns the id and also sets Connector.ConnectorSex, which is read
        /// straight after, so the two lines must stay in this order.
        /// </summary>
        private void connector1Sel_SelectedIndexChanged(object sender, EventArgs e)
        {
            SSSTId = Connector.DecodeCoaxSSS(connector1Sel.SelectedIndex);
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }

        private void connector2Sel_SelectedIndexChanged(object sender, EventArgs e)
        {
            SSST2Id = Connector.DecodeCoaxSSS(connector2Sel.SelectedIndex);
            Connector2Sex = Connector.ConnectorSex;
            updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Indices below UserDefineStartIndex are standard kits. The chosen sub-dialog gets port
        /// 1's pending id and sex rather than the calibrator's, and only the user-defined one also
        /// receives CalMethod.
        /// </summary>
        protected void connector1InfoButton_Click(object sender, EventArgs e)
        {
            if (connector1Sel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "StndrdInfoSSSDialog";
                ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
                ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).LineType = LineType;
            }
            else
            {
                subDialogName = "UserDefineSSSDialog";
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
            }
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Same routing as the port 1 button, using port 2's pending id and sex.
        /// </summary>
        protected void connector2InfoButton_Click(object sender, EventArgs e)
        {
            if (connector2Sel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "StndrdInfoSSSDialog";
                ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSST2Id;
                ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).LineType = LineType;
            }
            else
            {
                subDialogName = "UserDefineSSSDialog";
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = SSST2Id;
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
                ((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
            }

            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Copies the pending fields and impedance into the calibrator; if any assignment throws,
        /// the ones after it are skipped and the error is only logged.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                SSSTconnector1.ConnectorType = SSSTId;
                SSSTconnector1.ConnectorSex = ConnectorSex;
                SSSTconnector2.ConnectorType = SSST2Id;
                SSSTconnector2.ConnectorSex = Connector2Sex;
                MTCalibrator.RefImpedance = Convert.ToDouble(this.referenceImpedancePE.Value);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(String.Format("Error in updating TwoPortReflectionTripleOffsetCoax params: {0}", ex.Message));
            }
            finally
            {
                // Runs whether or not the updates succeeded, so a commit is flagged even after a
                // logged failure.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Hooked to the impedance control's Leave event; it only defers to the base handling.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
    }
}
