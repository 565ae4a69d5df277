/*
 * Keeps a waveguide calibration kit choice in step with the calibrator, on top of the base class's
 * coax two-port setup. Three separate kit ids are held, one per calibration family, and CalMethod
 * picks which one is used. SOLT and SOLR share the SOLX id, SSLT uses the SSLT id and SSST uses
 * the SSST id. updateThisForm reads the matching id from the calibrator, and the combo box is
 * filled from Connector. A selection decodes the index into that id, and updateMTVariables writes
 * it back to the matching calibrator parameters. For any other CalMethod, none of the ids is read,
 * shown, decoded or written.
 */
using System;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TFRTwoPortWaveguideDlg : TFRTwoPortCoaxDlg
    {
        #region data members

        /// <summary>
        /// Each id holds its starting value until updateThisForm or a selection replaces it for the
        /// active CalMethod.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId =
            (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId)3;

        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId =
            default(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId);

        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId =
            (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId)3;

        private ConnectorList Connector;

        #endregion

        #region local functions

        public TFRTwoPortWaveguideDlg()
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
                ((UserDefineWaveguideParamDlg)DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent +=
                    new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TFRTwoPortWaveguideDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideParamDlg)DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent -=
                    new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TFRTwoPortWaveguideDlg_ValueChangedEvent);
            }
        }

        private void TFRTwoPortWaveguideDlg_ValueChangedEvent(
            object sender,
            SolriFen.Events.ValueChangedEventArg e)
        {
            // A change in the user-defined waveguide dialog rebuilds the list and reselects the
            // current kit.
            updateConnectorInfo();
        }

        protected override void updateThisForm()
        {
            // Connector needs the calibrator, line type and method before it can build or encode
            // the kit list.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            // Only the id for the active method is refreshed from the calibrator. With SSLT, for
            // example, the SOLX and SSST ids keep their values.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }

            // The id is read before updateConnectorInfo so the rebuilt list selects the
            // calibrator's kit.
            base.updateThisForm();
            updateConnectorInfo();
        }

        private void updateConnectorInfo()
        {
            waveguideKitSel.Items.Clear();
            // getCorrectConnectorType runs before ConnectorType is read, and the result replaces
            // the designer's item list.
            Connector.getCorrectConnectorType();
            waveguideKitSel.Items.AddRange(Connector.ConnectorType);

            // Setting Text selects the matching item and can raise SelectedIndexChanged, which
            // decodes that index back into the same id. For any other method no item is selected.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                    break;
            }
        }

        protected override void updateMTVariables()
        {
            try
            {
                // Only the calibrator parameters for the active method are written. The other
                // families' kit ids there are left as they were.
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                        MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                        break;
                }

                base.updateMTVariables();
            }
            catch (Exception e)
            {
                // Exceptions from the switch or from the base update are logged and not rethrown,
                // so the caller sees no failure.
                WriteErrorToEventLog("Error in updating TFRWaveguideDlg params: " + e.Message);
            }
        }

        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each family has its own decoder. With SSST and index 1, only SSSTWaveguideId
            // changes, set to DecodeWaveguideSSS(1).
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(
                        waveguideKitSel.SelectedIndex);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(
                        waveguideKitSel.SelectedIndex);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(
                        waveguideKitSel.SelectedIndex);
                    break;
            }
        }

        private void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl tmpDlg = new BaseCalKitDialogControl();
            tmpDlg.LineType = LineType;
            tmpDlg.CalMethod = CalMethod;
            // Indices below UserDefineStartIndex are built-in kits. Only SSLT and SSST have a
            // built-in info dialog chosen here.
            if (waveguideKitSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                        subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName])
                            .SSLTWaveguideId = SSLTWaveguideId;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                        subDialogName = "WvgdInfoSSSDialog";
                        ((WaveguideInfoSSSDlg)DialogCollections[subDialogName])
                            .SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
            }
            else
            {
                // The user-defined dialog is given CalMethod as well as the id so it knows which
                // family it edits.
                subDialogName = "UserDefineWvgdParamDialog";
                ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                        ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName])
                            .SOLXWaveguideId = SOLXWaveguideId;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                        ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName])
                            .SSLTWaveguideId = SSLTWaveguideId;
                        break;

                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                        ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName])
                            .SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
            }
            // The sub-dialog name and id are set before this call.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        #endregion
    }
}
