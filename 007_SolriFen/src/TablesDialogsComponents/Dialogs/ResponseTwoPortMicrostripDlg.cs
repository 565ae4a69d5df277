/*
 * Adapts the two-port coax response dialog to microstrip kits, using a shared ConnectorList to
 * convert between combo-box indices, display strings and kit or standard ids. updateThisForm reads
 * the calibrator's state into the dialog, and the selection handlers decode each user choice into
 * a field. Those fields reach the calibrator only when updateMTVariables writes them back. The
 * Microstrip Info button opens either a built-in info dialog or a user-define dialog, and value
 * changes in the user-define dialog refill the kit list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ResponseTwoPortMicrostripDlg : ResponseTwoPortCoaxDlg
    {
        /// <summary>
        /// Taken from the inherited m_Connector after InitializeComponent has run; every encode and
        /// decode call in this dialog goes through it.
        /// </summary>
        private ConnectorList Connector;
        /// <summary>
        /// Kit chosen in this dialog: loaded from MTCalibrator in updateThisForm, changed by the
        /// kit combo box, and written back only in updateMTVariables.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId;

        //constructor
        public ResponseTwoPortMicrostripDlg()
        {
            this.InitializeComponent();            
            Connector = m_Connector;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions come first. Unsubscribing with a new delegate works because
            // delegates to the same method on the same instance compare equal.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                UserDefineMicrostripDlg UserDefineMicrostripDialog = (UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"];
                UserDefineMicrostripDialog.ValueChangedEvent += new ValueChangedEventHandler(ResponseTwoPortMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                UserDefineMicrostripDlg UserDefineMicrostripDialog = (UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"];
                UserDefineMicrostripDialog.ValueChangedEvent -= new ValueChangedEventHandler(ResponseTwoPortMicrostripDlg_ValueChangedEvent);
            }
        }

        void ResponseTwoPortMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // User-defined kit names may have changed, so the kit list is rebuilt and the current
            // kit is reselected.
            updateMicrostripInfo();
        }

        //takes care updating all of the components in this form
        protected override void updateThisForm()
        {
            // Connector must hold the current calibrator, line type and method before
            // getCorrectConnectorType or any encode runs. The kit id is read before the base
            // update, and the kit list is refilled last.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            //get the microstrip parameters
            MicrostripKitId = MTCalibrator.MicrostripKitId;

            //get the connectors for the user defineddialog
            Connector.getCorrectConnectorType();

            //call the base class updatingMethod
            base.updateThisForm();

            //update microstrip info
            updateMicrostripInfo();
            
        }

        /// <summary>
        /// Port 1 gets a fixed numbered label, whatever the connector or kit.
        /// </summary>
        protected override void updateTestPort1ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.PORT1].TestPortCheckBox.Text = "Test Port 1";
        }

        /// <summary>
        /// Port 2 gets a fixed numbered label, whatever the connector or kit.
        /// </summary>
        protected override void updateTestPort2ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.PORT2].TestPortCheckBox.Text = "Test Port 2";
        }

        //update the microstrip info section
        private void updateMicrostripInfo()
        {
            //get the microstrip kit
            microstripKitSel.Items.Clear();
            // The designer's fixed items are replaced by Connector's kit names, so edits to
            // user-defined kits show up. Setting Text then selects the entry that encodes
            // MicrostripKitId.
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);

        }

        //takes care of updating the labels
        protected override void updateConnectorInfo()
        {
            //get the correct connectors
            Connector.getCorrectConnectorType();

            //repopulate the connectors in the test ports
            foreach (IResponseObj ResponseObject in ResponseCollObj)
            {
                //remember this is a combo box
                ResponseObject.StandardSel.Items.Clear();
                // Each port's standard list is rebuilt from the types chosen by
                // getCorrectConnectorType, and that port's current standard is selected by its
                // encoded name for the active method.
                ResponseObject.StandardSel.Items.AddRange(Connector.ConnectorType);
                ResponseObject.StandardSel.Text = Connector.EncodeMicrostripConnector(ResponseObject, CalMethod);
            }

        }

        //takes care of updating all of responses in the middle tier
        override protected void updateMTVariables()
        {
            // The kit id is written before the base fields. An exception from either is logged by
            // message and not rethrown, so a failed base write can leave the kit id already
            // changed.
            try
            {
                //update the microstrip kit
                MTCalibrator.MicrostripKitId = MicrostripKitId;

                //update the communal ones
                base.updateMTVariables();
            }
            catch (Exception Ex)
            {
                WriteErrorToEventLog("Error in updating ResponseMicrostrip params: " + Ex.Message);
            }
        }
        private void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodes port 1's selected index into the id for the active method; SOLT and SOLR
            // share the SOLX id. Any other method leaves all ids as they were.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLXId = Connector.DecodeMicrostripSOLX(standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    
                    SSLTId = Connector.DecodeMicrostripSSL(standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTId = Connector.DecodeMicrostripSSS(standardSel.SelectedIndex);
                    break;
            }
        }

        private void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as the port 1 handler, but reading standardSel2 and writing the port 2
            // id fields.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLX2Id = Connector.DecodeMicrostripSOLX(standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLT2Id = Connector.DecodeMicrostripSSL(standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSST2Id = Connector.DecodeMicrostripSSS(standardSel2.SelectedIndex);
                    break;
            }
        }

        /// <summary>
        /// Stores the decoded kit only; nothing is reloaded and the calibrator is untouched until
        /// updateMTVariables.
        /// </summary>
        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //microstrip doesn't have to reload, neither does waveguide
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        /// <summary>
        /// An index below userDefineStartIndexMicrostripKit means a built-in kit and opens the info
        /// dialog; any other index opens the user-define dialog. Either dialog receives the current
        /// kit id first.
        /// </summary>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            //make sure the current microstrip info is loaded in the planar crossection of the microstrip dialog
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            // Opens the dialog named by subDialogName, so that name has to be set above before
            // this call.
            changeDialog_Click(sender, e);
        }
    }
}
