/*
 * Extends the coax two-port transmission dialog so the user can also pick a microstrip or
 * waveguide calibration kit from one combo box. The choices live in four id fields: one for
 * microstrip, and one for each waveguide calibration family (SOLT and SOLR share one, then SSLT
 * and SSST). updateThisForm reads the ids from MTCalibrator and relabels the controls, then
 * updateConnectorInfo fills the combo box from Connector and shows the current id's name. A
 * selection change decodes the index back into the matching field, and updateMTVariables writes
 * the fields back to MTCalibrator. The info button opens a built-in or a user-defined sub-dialog,
 * depending on whether the selected index is below the user-defined start index, and edits made in
 * the user-defined dialogs rebuild the combo box through their ValueChangedEvent.
 */
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortTransmissionMicrostripDlg : TwoPortTransmissionCoaxDlg
    {
        /// <summary>
        /// These defaults hold until updateThisForm copies the calibrator's values in. Each field
        /// is read and written only for its own line type and method family, so switching method
        /// keeps the other families' choices.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.Kit10Mil;
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId.Standard;
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId.Standard;
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId.Standard;

        /// <summary>
        /// Alias of the inherited m_Connector, set in the constructor. It supplies the kit name
        /// lists and the mappings between ids, display names and list indexes.
        /// </summary>
        private ConnectorList Connector;

        public TwoPortTransmissionMicrostripDlg()
        {
            InitializeComponent();
            // Assigned after InitializeComponent. Every method below uses Connector without a null
            // check.
            Connector = m_Connector;
        }

        /// <summary>
        /// The user-defined dialogs' handlers are added and removed along with the base
        /// subscriptions. Both dialogs are looked up by key in DialogCollections, so those keys
        /// must be present whenever this runs.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += TwoPortTransmissionMicrostripDlg_ValueChangedEvent;
                ((UserDefineWaveguideParamDlg)DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent += TwoPortTransmissionMicrostripDlg_ValueChangedEvent;
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= TwoPortTransmissionMicrostripDlg_ValueChangedEvent;
                ((UserDefineWaveguideParamDlg)DialogCollections["UserDefineWvgdParamDialog"]).ValueChangedEvent -= TwoPortTransmissionMicrostripDlg_ValueChangedEvent;
            }
        }

        /// <summary>
        /// A change in either user-defined dialog can alter a kit's entry, so the combo box is
        /// rebuilt from Connector rather than patched.
        /// </summary>
        private void TwoPortTransmissionMicrostripDlg_ValueChangedEvent(Object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// Order matters here. Connector first gets the current calibrator, line type and method so
        /// its lists match them. Then the ids are pulled from MTCalibrator and the base form
        /// updates. Only after that is the combo box rebuilt, using the fresh ids.
        /// </summary>
        protected override void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Microstrip)
            {
                microstripKitLabel.Text = "Microstrip Kit";
                microstripInfoButton.Text = "Microstrip Info";
                MicrostripKitId = MTCalibrator.MicrostripKitId;
            }
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide)
            {
                // For waveguide, only the id of the current method family is refreshed. A method
                // other than SOLT, SOLR, SSLT or SSST leaves all three fields untouched.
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

                microstripKitLabel.Text = "Waveguide Kit";
                microstripInfoButton.Text = "Waveguide Info";
            }

            base.updateThisForm();

            updateConnectorInfo();
        }

        /// <summary>
        /// Clears before adding, so repeated calls do not duplicate items, and the designer's fixed
        /// item list is replaced. For line types other than Microstrip and Waveguide the list is
        /// left empty.
        /// </summary>
        private void updateConnectorInfo()
        {
            microstripKitSel.Items.Clear();

            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Microstrip)
            {
                microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
                // Selection is made by text: the id is encoded to its display name, and the
                // DropDownList selects the item with that name if one exists.
                microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
            }
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide)
            {
                Connector.getCorrectConnectorType();
                microstripKitSel.Items.AddRange(Connector.ConnectorType);
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                        microstripKitSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                        microstripKitSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                        microstripKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors the reads in updateThisForm: only the id for the current line type and method is
        /// written, and then the base writes its own values. Any exception, including one from the
        /// base, is caught and logged, so the caller receives no failure signal.
        /// </summary>
        protected override void updateMTVariables()
        {
            try
            {
                if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Microstrip)
                {
                    MTCalibrator.MicrostripKitId = MicrostripKitId;
                }
                else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide)
                {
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
                }

                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating TwoPortTramsmissionMicrostrip params: " + ex.Message);
            }
        }

        /// <summary>
        /// Index-to-id decoding must follow the order in which updateConnectorInfo filled the list.
        /// Line types other than Microstrip and Waveguide are ignored.
        /// </summary>
        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    // SelectedIndex is -1 when no item is selected, and it is passed to the
                    // decoder unchanged. The decoders turn list positions into ids, so they depend
                    // on the list order set by updateConnectorInfo.
                    MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                            SOLXWaveguideId = Connector.DecodeWaveguideSOLX(microstripKitSel.SelectedIndex);
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                            SSLTWaveguideId = Connector.DecodeWaveguideSSL(microstripKitSel.SelectedIndex);
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                            SSSTWaveguideId = Connector.DecodeWaveguideSSS(microstripKitSel.SelectedIndex);
                            break;
                    }
                    break;
            }
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl c = new BaseCalKitDialogControl();
            c.LineType = LineType;
            c.CalMethod = CalMethod;
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Microstrip)
            {
                // Indexes below userDefineStartIndexMicrostripKit open the info dialog; indexes at
                // or above it open the user-defined editor. For example, with a start index of 3,
                // index 2 opens McrstrpInfoDialog and index 3 opens UserDefineMcrstrpDialog. In
                // both cases the target dialog receives the current MicrostripKitId before it is
                // shown.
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
            }
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide)
            {
                // Waveguide takes its boundary from the UserDefineStartIndex() call rather than
                // from the microstrip field, because its list comes from ConnectorType.
                if (microstripKitSel.SelectedIndex < Connector.UserDefineStartIndex())
                {
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                            subDialogName = "WvgdInfoSSLDialog";
                            ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                            subDialogName = "WvgdInfoSSSDialog";
                            ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                            break;
                    }
                }
                else
                {
                    // One user-defined waveguide dialog serves all three families. It receives the
                    // method first, then only that family's id.
                    subDialogName = "UserDefineWvgdParamDialog";
                    ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                            ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                            ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                            ((UserDefineWaveguideParamDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                            break;
                    }
                } 
            }
            // The base handler shows the dialog named by subDialogName, so that name must be set
            // before this call.
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Adds nothing to the base behaviour; the info button reaches the base handler through
        /// this override.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }
    }
}
