/*
 * Edits one-port waveguide calibration settings kept on MTCalibrator. SubscribeEvents(true) calls
 * updateThisForm, which copies the calibrator's port, kit id, load type and reference impedance
 * into fields and controls. The control event handlers then keep CalPort, SOLXWaveguideId and
 * SSLTWaveguideId in step with the selections. OK calls updateMTVariables to write those values
 * back. The info button passes the current kit id to a sub-dialog before switching to it, and
 * changes reported by the two user-defined waveguide dialogs rebuild the kit list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;


using SolriFen;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class OnePortCalSetupSOLXWaveguideDlg : BaseRFCalDialogControl2
    {
        #region Declarations

        ConnectorList Connector;
        /// <summary>
        /// Starts at userDefine1 until updateThisForm reads the calibrator under SOLT or SOLR. Only
        /// the id that matches CalMethod is loaded or written back.
        /// </summary>
        CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId = CalKitConst.SOLXWaveGuideKitId.userDefine1;
        CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId = default(CalKitConst.SSLTWaveGuideKitId);


        /// <summary>
        /// Set from testPortSel and copied to MTCalibrator.PortSelection on OK.
        /// </summary>
        protected CalPort CalPort = CalPort.CALPORT_1;

        PortSel Port = new PortSel();
        loadSel LoadSel = new loadSel();

        #endregion

        #region Constructor
        public OnePortCalSetupSOLXWaveguideDlg()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, so every later handler works on this same
            // ConnectorList.
            Connector = m_Connector;

            referenceImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
        }
        #endregion

        #region C++ Event Subscript routine
        /// <summary>
        /// Subscribing first refreshes the form and then attaches the same handler to both
        /// user-defined waveguide dialogs. Unsubscribing detaches that handler from both, so the
        /// two branches must name the same dialogs.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateThisForm();
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortCalSetupSOLXWaveguideDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortCalSetupSOLXWaveguideDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortCalSetupSOLXWaveguideDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortCalSetupSOLXWaveguideDlg_ValueChangedEvent);
            }
        }

        /// <summary>
        /// Either user-defined dialog reporting a change rebuilds the kit list, so edited entries
        /// show here.
        /// </summary>
        void OnePortCalSetupSOLXWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }
        #endregion

        #region Service Routines

        protected virtual void updateThisForm()
        {
            // Connector gets the current calibrator, line type and method before
            // updateConnectorInfo rebuilds the list from it.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            // For any method other than SOLR, SOLT or WMR, neither id is refreshed and the
            // warning's visibility stays as it was.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    warningLabel.Visible = true;
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.WMR:
                    warningLabel.Visible = false;
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
            }

            updateConnectorInfo();

            testPortSel.Items.Clear();
            testPortSel.Items.AddRange(Port.OnePortSelList());

            // Selecting the encoded port fires testPortSel_SelectedIndexChanged, which sets
            // CalPort from the new index.
            testPortSel.Text = Port.EncodeByCalPort(MTCalibrator.PortSelection);

            // Checking a radio button fires its CheckedChanged handler, which sets note1's
            // visibility.
            if (LoadType == LoadType.CALLOADTYPE_BROADBAND)
                broadbandLoadRadioButton.Checked = true;
            else
                slidingLoadRadioButton.Checked = true;

            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            note1.Text = LoadSel.BBloadNote;

            Text = "Full One Port Cal" + NameOfDialog();
        }

        /// <summary>
        /// Clears and refills the kit list, then selects the entry for the current method's id.
        /// Setting Text raises waveguideParamSel_SelectedIndexChanged, which decodes the index back
        /// into that id.
        /// </summary>
        protected void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();

            waveguideParamSel.Items.Clear();
            waveguideParamSel.Items.AddRange(Connector.ConnectorType);
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    waveguideParamSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.WMR:
                     waveguideParamSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                     break;
            }
        }

        /// <summary>
        /// Writes the values before closing. The designer gives this button DialogResult.OK.
        /// </summary>
        protected void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            Close();
        }

        /// <summary>
        /// Runs when the button is checked and when it is unchecked, and hides the note both times.
        /// </summary>
        protected void broadbandLoadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            note1.Visible = false;
        }

        /// <summary>
        /// Runs on both check and uncheck, and shows the note both times.
        /// </summary>
        protected void slidingLoadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            note1.Visible = true;
        }

        private void testPortSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PortSel turns the list position into a CalPort value.
            CalPort = Port.DecodePortSel(testPortSel.SelectedIndex);
        }

        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodes the index into the id for the active method only, so the other id keeps its
            // value.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideParamSel.SelectedIndex);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.WMR:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideParamSel.SelectedIndex);
                    break;
            }
        }

        protected void connectorInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl tempDlg = new BaseCalKitDialogControl();
            tempDlg.LineType = LineType;
            tempDlg.CalMethod = CalMethod;

            // Entries below UserDefineStartIndex go to the SSL info dialog with SSLTWaveguideId
            // whatever the method. Entries at or above it go to the user-defined dialog for
            // SOLT/SOLR or WMR.
            if (waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                subDialogName = "WvgdInfoSSLDialog";
                ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
            }
            else
            {
                // For any other method, subDialogName is left as it was.
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                        subDialogName = "UserDefineWvgdSOLLDialog";
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.WMR:
                        subDialogName = "UserDefineWvgdSSLLDialog";
                        ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                }
            }

            // The target dialog already holds the kit id before the switch.
            changeDialog_Click(sender, e);
        }


        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Writes the port, the active method's kit id, the load type and the impedance to
        /// MTCalibrator. Any exception is logged and the rest of the writes are skipped.
        /// </summary>
        protected virtual void updateMTVariables()
        {

            try
            {
                MTCalibrator.PortSelection = CalPort;

                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.WMR:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;
                }

                // Sliding load maps to CALLOADTYPE_MANUAL.
                if (broadbandLoadRadioButton.Checked)
                    MTCalibrator.LoadType = LoadType.CALLOADTYPE_BROADBAND;
                else
                    MTCalibrator.LoadType = LoadType.CALLOADTYPE_MANUAL;

                // The designer limits the decimal to 0.01 through 10,000,000,000 with three
                // places, so a default of 50 becomes 50.0.
                MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);
            }
            catch (Exception Ex)
            {
                WriteErrorToEventLog("Error in updating OnePortCalSOLXWaveguide params: " + Ex.Message);
            }
            finally
            {
                // Set in finally, so it runs even when a write threw.
                SendCommit = true;
            }
        }
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        #endregion
    }
}
