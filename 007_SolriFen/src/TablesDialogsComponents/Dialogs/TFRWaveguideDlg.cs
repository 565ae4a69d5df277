/*
 * Adds a waveguide-kit selector to the inherited coax calibration-kit dialog, where the kit id in
 * use depends on the active calibration method. One id field is kept per method family: SOLT and
 * TSD share one, and SSLT and SSST each have their own. updateThisForm loads the matching id from
 * MTCalibrator, the combo box changes it, and updateMTVariables writes it back. The combo box
 * items are rebuilt from the connector list whenever the form refreshes or the user-defined
 * parameter sub-dialog reports a value change. The info button picks a sub-dialog by comparing the
 * selected index with the connector list's user-defined start index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TFRWaveguideDlg : TFRCoaxDlg2
    {
        /// <summary>
        /// These are defaults until updateThisForm copies the calibrator's values; each path reads
        /// or writes only the field that matches CalMethod.
        /// </summary>
        private SOLXWaveGuideKitId SOLXWaveguideId = SOLXWaveGuideKitId.WAVEGUIDEID_25MIL;
        private SSLTWaveGuideKitId SSLTWaveguideId = SSLTWaveGuideKitId.WAVEGUIDEID_10MIL;
        private SSSTWaveGuideKitId SSSTWaveguideId = SSSTWaveGuideKitId.WAVEGUIDEID_25MIL;

        private ConnectorList Connector;

        public TFRWaveguideDlg()
            : base()
        {
            InitializeComponent();
            // Keeps the base class's connector list under this name for the methods below.
            Connector = m_Connector;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Passing true adds the handler and false removes it, since an equal delegate removes
            // the one added earlier; calls must pair up, or each value change would rebuild the
            // combo box more than once.
            if (subscribe)
                ((UserDefineWaveguideParamDlg)DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TFRWaveguideDlg_ValueChangedEvent);
            else
                ((UserDefineWaveguideParamDlg)DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TFRWaveguideDlg_ValueChangedEvent);
        }

        void TFRWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        protected override void updateThisForm()
        {
            // The connector list gets the current calibrator, line type and method before
            // updateConnectorInfo runs at the end of this method.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            // Copies the current method's kit id from the calibrator; any other method leaves all
            // three fields as they were.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.TSD:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }
            base.updateThisForm();
            // Runs after the base refresh, so the combo box text reflects the id just loaded.
            updateConnectorInfo();
        }

        private void updateConnectorInfo()
        {
            // Replaces the designer's fixed item list with whatever Connector.ConnectorType now
            // holds.
            waveguideKitSel.Items.Clear();
            Connector.getCorrectConnectorType();
            waveguideKitSel.Items.AddRange(Connector.ConnectorType);

            // In a DropDownList combo box, setting Text to a matching item selects it, which fires
            // SelectedIndexChanged and decodes the id back into the same field.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.TSD:
                     waveguideKitSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                     break;
                case MTEnum.CalMethod.SSLT:
                     waveguideKitSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                     break;
                case MTEnum.CalMethod.SSST:
                     waveguideKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                     break;
            }
        }

        protected override void updateMTVariables()
        {
            try
            {
                // The method's id is written before the base writes its own values; any exception
                // is logged and not rethrown.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SOLT:
                    case MTEnum.CalMethod.TSD:
                         MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                         break;
                    case MTEnum.CalMethod.SSLT:
                         MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                         break;
                    case MTEnum.CalMethod.SSST:
                         MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                         break;
                }

                base.updateMTVariables();
            }
            catch (Exception e)
            {
                base.WriteErrorToEventLog("Error in updating TFRWaveguideDlg params: " + e.Message);
            }
        }

        /// <summary>
        /// Decodes the selected index into the id field for the current method; other methods
        /// change nothing.
        /// </summary>
        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.TSD:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideKitSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideKitSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideKitSel.SelectedIndex);
                    break;
            }
        }

        private void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl bckdc = new BaseCalKitDialogControl();

            bckdc.LineType = LineType;
            bckdc.CalMethod = CalMethod;

            // Indices below UserDefineStartIndex take the standard-kit branch. If it returned 3,
            // for example, index 2 would go here and index 3 would go to the user-defined branch.
            // In the standard-kit branch, only SSLT and SSST set subDialogName.
            if (waveguideKitSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SSLT:
                        subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                        subDialogName = "WvgdInfoSSSDialog";
                        ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
            }
            else
            {
                // Opening the user-defined dialog sends the method and only the id that matches
                // it.
                subDialogName = "UserDefineWvgdParamDialog";
                ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SOLT:
                    case MTEnum.CalMethod.TSD:
                        ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSLT:
                        ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                        ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
               
            }
            // Called once the sub-dialog has been chosen and given its values.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            // Only forwards to the base implementation.
            base.changeDialog_Click(sender, e);
        }
    }
 }
