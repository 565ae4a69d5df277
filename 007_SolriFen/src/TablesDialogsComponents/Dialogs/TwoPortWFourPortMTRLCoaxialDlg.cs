/*
 * Edits the two mTRL calibration sets, Cal A and Cal B, held in MTCalibrator.MTRLParams, for
 * coaxial or non-dispersive lines. At construction a shared helper object receives references to
 * this dialog's controls, and from then on it does most of the reading and writing between those
 * controls and the model. SubscribeEvents hooks the model's change events for both sets and their
 * line devices, then fills the form from the model; each handler uses Invoke to run its update on
 * the UI thread. OK, Save Kit and Load Kit first validate the line tables, then write the dialog
 * values back into the model, and save or load also write or read a kit file. Between commits the
 * dialog keeps a working copy of each cal's match model and a per-cal line representation, and
 * reads both back when values are committed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolriFen.Globals;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{   
    public class TwoPortWFourPortMTRLCoaxialDlg : BaseRFCalDlg
    {
        /// <summary>
        /// Created in InitializeComponent like the other controls, then handed to the helper in
        /// InitializeCommonFunctions.
        /// </summary>
        protected NumericUpDown refImpedancePE;
        /// <summary>
        /// Static, so every instance of this dialog shares the folder last used to save or load a
        /// kit; saveCalKit and loadCalKit fall back to DataPath when it is null, empty or no longer
        /// exists.
        /// </summary>
        private static string lastDirectory = null;
        /// <summary>
        /// Holds references to this dialog's controls and performs most transfers between them and
        /// the calibration model; it is usable only after InitializeCommonFunctions has run.
        /// </summary>
        private HelperClassForMTRLAndLRL.TwoPortAndFourPortMTRLCommonFunctions commonFunctions;
        /// <summary>
        /// True only while SubscribeEvents runs. UpdateThisFormByCal uses it to decide whether to
        /// sync the Cal B checkbox from the model, and it is also passed to the line table's
        /// UpdateControl.
        /// </summary>
        protected bool isInitialization;
        /// <summary>
        /// Current Cal A and Cal B port pairs. The helper rewrites these fields through ref
        /// parameters, which bypasses the CalAPort and CalBPort properties and their radio-button
        /// update.
        /// </summary>
        private TransmissionPort calAPort = TransmissionPort.PORT_1_3;
        private TransmissionPort calBPort = TransmissionPort.PORT_2_4;

        /// <summary>
        /// Line representation in use for each cal. The indexer assignment in UpdateThisFormByCal
        /// creates each key. UpdateMTRLParams later reads the entries with the indexer, which
        /// throws KeyNotFoundException for a cal that was never filled.
        /// </summary>
        private Dictionary<CalNum, LRXLineRepresentation> lineRepresentation = new Dictionary<CalNum, LRXLineRepresentation>();

        // Cal Kit information parameters
        private IMTRLCal defaultMTRLPort;
        /// <summary>
        /// Working copies of each cal's match model, cloned from the model in
        /// UpdateNonTableControlsforCal. The match info dialog edits these copies,
        /// CheckForMatchInfoChanges compares them with the model, and UpdateMTRLParams passes both
        /// to the helper.
        /// </summary>
        private IMTRLMatchModel matchInfoCalA;
        private IMTRLMatchModel matchInfoCalB;

        public TwoPortWFourPortMTRLCoaxialDlg()
        {
            // InitializeComponent must run before InitializeCommonFunctions, because the helper is
            // handed the control references that InitializeComponent creates; in the other order
            // it would receive nulls.
            InitializeComponent();
            InitializeCommonFunctions();
            
            // Replaces the designer text "(Ohms)" with the Greek omega symbol.
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            EffectiveLengthNoteCalA.Visible = false;
            EffectiveLengthNoteCalB.Visible = false;

            // Replaces the designer captions of both reflection group boxes with a longer note;
            // the Cal A and Cal B texts are identical.
            groupBox1.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1 and is based on physical length.)";
            groupBox2.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1 and is based on physical length.)";
            
        }

        /// <summary>
        /// Assigning a different Cal A pair also checks the matching radio buttons through
        /// UpdateCalAPort; assigning the current value does nothing. CalBPort only stores its
        /// value.
        /// </summary>
        protected TransmissionPort CalAPort
        {
            get
            {
                return calAPort;
            }
            set
            {
                if (calAPort != value)
                {
                    calAPort = value;
                    UpdateCalAPort(value);
                }
            }
        }

        protected TransmissionPort CalBPort
        {
            get
            {
                return calBPort;
            }
            set
            {
                calBPort = value;
            }
        }

        /// <summary>
        /// Read from MTCalibrator on each access rather than cached, so it follows whatever
        /// parameter object the calibrator holds.
        /// </summary>
        private IMTRLCal MTRLParams
        {
            get
            {
                return MTCalibrator.MTRLParams;
            }
        }

        /// <summary>
        /// Checks the Cal A radio for the pair and the complementary Cal B radio: 1-3 goes with
        /// 2-4, 1-4 with 2-3, and the reverse. Checking a Cal A radio raises its CheckedChanged,
        /// which runs CalAPortPair_CheckedChanged. Any other port value leaves the buttons
        /// unchanged.
        /// </summary>
        private void UpdateCalAPort(TransmissionPort port)
        {
            switch (port)
            {
                case TransmissionPort.PORT_1_3:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    break;
                case TransmissionPort.PORT_1_4:
                    oneFourCalA.Checked = true;
                    twoThreeCalB.Checked = true;
                    break;
                case TransmissionPort.PORT_2_3:
                    twoThreeCalA.Checked = true;
                    oneFourCalB.Checked = true;
                    break;
                case TransmissionPort.PORT_2_4:
                    twoFourCalA.Checked = true;
                    oneThreeCalB.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Must run after InitializeComponent. Every control the helper reads or writes, for both
        /// cals, is assigned here before the helper is used anywhere else.
        /// </summary>
        private void InitializeCommonFunctions()
        {
            commonFunctions = new HelperClassForMTRLAndLRL.TwoPortAndFourPortMTRLCommonFunctions();

            // Fill up TwoPortWFourPortMTRLCoaxialDlg's references in the helper class accordingly
            // so that we could use the dialog information in the helper class
            commonFunctions.refImpedancePE = refImpedancePE;
            commonFunctions.dielectricPE = dielectricPE;

            // Assign all line representation radiobutton objects of the dialog to the ones in helper class.
            commonFunctions.delayARadioButton = delayARadioButton;
            commonFunctions.delayBRadioButton = delayBRadioButton;
            commonFunctions.lengthARadioButton = lengthARadioButton;
            commonFunctions.lengthBRadioButton = lengthBRadioButton;
            commonFunctions.phyLengthARadioButton = phyLengthARadioButton;
            commonFunctions.phyLengthBRadioButton = phyLengthBRadioButton;

            commonFunctions.mtrlLineDefTableControlCalA = mtrlLineDefTableControlCalA;
            commonFunctions.mtrlLineDefTableControlCalB = mtrlLineDefTableControlCalB;

            commonFunctions.shortOffsetLengthCalAPE = shortOffsetLengthCalAPE;
            commonFunctions.shortOffsetLengthCalBPE = shortOffsetLengthCalBPE;

            commonFunctions.refPlaneLocEndCalA = refPlaneLocEndCalA;
            commonFunctions.refPlaneLocEndCalB = refPlaneLocEndCalB;

            commonFunctions.openOffsetLengthCalAPE = openOffsetLengthCalAPE;
            commonFunctions.openOffsetLengthCalBPE = openOffsetLengthCalBPE;
            
            commonFunctions.reflectionTypeDropBoxCalA = reflectionTypeDropBoxCalA;
            commonFunctions.reflectionTypeDropBoxCalB = reflectionTypeDropBoxCalB;

            commonFunctions.useMatchCalA = useMatchCalA;
            commonFunctions.useMatchCalB = useMatchCalB;

            commonFunctions.optLenSuperWeightChkBoxCalA = optLenSuperWeightChkBoxCalA;
            commonFunctions.optLenSuperWeightChkBoxCalB = optLenSuperWeightChkBoxCalB;

            commonFunctions.kitNameATextBox = kitNameATextBox;
            commonFunctions.kitNameBTextBox = kitNameBTextBox;

            commonFunctions.matchInfoBtnCalA = matchInfoBtnCalA;
            commonFunctions.matchInfoBtnCalB = matchInfoBtnCalB;

            commonFunctions.refPlaneLocMiddleCalA = refPlaneLocMiddleCalA;
            commonFunctions.refPlaneLocMiddleCalB = refPlaneLocMiddleCalB;

            commonFunctions.oneThreeCalA = oneThreeCalA;
            commonFunctions.twoFourCalB = twoFourCalB;
            commonFunctions.oneFourCalA = oneFourCalA;
            commonFunctions.twoThreeCalB = twoThreeCalB;
            commonFunctions.twoThreeCalA = twoThreeCalA;
            commonFunctions.oneFourCalB = oneFourCalB;
            commonFunctions.twoFourCalA = twoFourCalA;
            commonFunctions.oneThreeCalB = oneThreeCalB;

            // The line tables are cleared only after both table controls have been assigned to the
            // helper.
            commonFunctions.ClearMTRLLineTableControl();

            commonFunctions.enforcedPassivityCalA = passivityCheckBoxCalA;
            commonFunctions.enforcedPassivityCalB = passivityCheckBoxCalB;
        }

        /// <summary>
        /// Sets the title only for COAX or NON_DISPERSIVE; any other line type keeps the current
        /// title.
        /// </summary>
        private void ChangeNameOfTheDialog()
        {
            if (this.LineType == LineType.COAX)
            {
               this.Text = "Two Port Cal Setup (mTRL, Coaxial)";
            }
            else if (this.LineType == LineType.NON_DISPERSIVE)
            {
               this.Text = "Two Port Cal Setup (mTRL, Non-Dispersive)";
            }
        }

        /// <summary>
        /// Hooks or unhooks, for both cals, every model event this dialog mirrors. isInitialization
        /// stays true for the whole call, including the UpdateThisForm refresh at the end of
        /// subscribing, so that refresh also syncs the Cal B checkbox from the model.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            isInitialization = true;

            base.SubscribeEvents(subscribe);

            IMTRLSubSetCollection mtrlSubSet = MTCalibrator.MTRLParams.MTRLSubSetCollections;
            if (subscribe)
            {
                ChangeNameOfTheDialog();

                MTCalibrator.RefImpedanceEvent += MTCalibrator_RefImpedanceEvent;

                // Covers every CalNum value from CALA through CALB inclusive.
                for (CalNum calNum = CalNum.CALA; calNum <= CalNum.CALB; calNum++)
                {
                    // Enabling reference plane location radio button events
                    mtrlSubSet[calNum].ReflectPlaneLocationChangedEvent += MTRLSubSet_ReflectPlaneLocationChangedEvent; // Ends of line1 or Middle of line1
                    mtrlSubSet[calNum].LineRepresentationChangedEvent += MTRLSubSet_LineRepresentationChangedEvent; // Physical length, Effective Length or Delay
                    // End
                    mtrlSubSet[calNum].ReflectComponent.ReflectionTypeToUseChangedEvent += MTRLSubSet_ReflectionTypeToUseChangedEvent;
                    mtrlSubSet[calNum].ReflectComponent.OpenLike.OffsetLengthChangedEvent += MTRLSubSet_OpenOffsetLengthChangedEvent;
                    mtrlSubSet[calNum].ReflectComponent.ShortLike.OffsetLengthChangedEvent += MTRLSubSet_ShortOffsetLengthChangedEvent;
                    mtrlSubSet[calNum].UseMatchChangedEvent += MTRLSubSet_UseMatchChangedEvent;
                    mtrlSubSet[calNum].UseOptimalLengthChangedEvent += MTRLSubSet_UseOptimalLengthChangedEvent;

                    // Changing the tab name to either CalA or CalB when an event for port selction refreshes the control
                    mtrlSubSet[calNum].PortSelectionChangedEvent += MTRLSubSet_PortSelectionChangedEvent;

                    mtrlSubSet[calNum].ReflectComponent.EnforcedPassivityChangedEvent += MTRLSubSet_EnforcedPassivityChangedEvent;
                    mtrlSubSet[calNum].NumLineChangedEvent += MTRLSubSet_NumLineChangedEvent;

                    // Runs from LINE1 up to, but not including, MATCH1. Each line model is cast to
                    // ILineReflectCalLineModel to reach LineLengthChangedEvent, and the cast
                    // throws InvalidCastException for a model that does not implement it.
                    for (LRXDevicesNum lRXDevicesNum = LRXDevicesNum.LINE1; lRXDevicesNum < LRXDevicesNum.MATCH1; lRXDevicesNum++)
                    {
                        mtrlSubSet[calNum].MTRLDevice[lRXDevicesNum].LineModel.LineLossChangedEvent += MTRLSubSet_LineLossChangedEvent;
                        mtrlSubSet[calNum].MTRLDevice[lRXDevicesNum].LineModel.RefFrequencyChangedEvent += MTRLSubSet_RefFrequencyChangedEvent;
                        ((ILineReflectCalLineModel)mtrlSubSet[calNum].MTRLDevice[lRXDevicesNum].LineModel).LineLengthChangedEvent += MTRLSubSet_LineLengthChangedEvent;
                    }

                }

                // Update this form and tabcontrols
                UpdateThisForm();

            }
            else
            {
                // Mirrors the subscribe list one for one. Each subscription left in place keeps
                // the model holding a reference to this dialog through its delegate.
                MTCalibrator.RefImpedanceEvent -= MTCalibrator_RefImpedanceEvent;
                for (CalNum calNum = CalNum.CALA; calNum <= CalNum.CALB; calNum++)
                {
                    mtrlSubSet[calNum].ReflectPlaneLocationChangedEvent -= MTRLSubSet_ReflectPlaneLocationChangedEvent; // Ends of line1 or Middle of line1
                    mtrlSubSet[calNum].LineRepresentationChangedEvent -= MTRLSubSet_LineRepresentationChangedEvent; // Physical length, Effective Length or Delay
                    mtrlSubSet[calNum].ReflectComponent.ReflectionTypeToUseChangedEvent -= MTRLSubSet_ReflectionTypeToUseChangedEvent;
                    mtrlSubSet[calNum].ReflectComponent.OpenLike.OffsetLengthChangedEvent -= MTRLSubSet_OpenOffsetLengthChangedEvent;
                    mtrlSubSet[calNum].ReflectComponent.ShortLike.OffsetLengthChangedEvent -= MTRLSubSet_ShortOffsetLengthChangedEvent;
                    mtrlSubSet[calNum].UseMatchChangedEvent -= MTRLSubSet_UseMatchChangedEvent;
                    mtrlSubSet[calNum].UseOptimalLengthChangedEvent -= MTRLSubSet_UseOptimalLengthChangedEvent;
                    mtrlSubSet[calNum].PortSelectionChangedEvent -= MTRLSubSet_PortSelectionChangedEvent;
                    mtrlSubSet[calNum].ReflectComponent.EnforcedPassivityChangedEvent -= MTRLSubSet_EnforcedPassivityChangedEvent;
                    mtrlSubSet[calNum].NumLineChangedEvent -= MTRLSubSet_NumLineChangedEvent;

                    for (LRXDevicesNum lRXDevicesNum = LRXDevicesNum.LINE1; lRXDevicesNum < LRXDevicesNum.MATCH1; lRXDevicesNum++)
                    {
                        mtrlSubSet[calNum].MTRLDevice[lRXDevicesNum].LineModel.LineLossChangedEvent -= MTRLSubSet_LineLossChangedEvent;
                        mtrlSubSet[calNum].MTRLDevice[lRXDevicesNum].LineModel.RefFrequencyChangedEvent -= MTRLSubSet_RefFrequencyChangedEvent;
                        ((ILineReflectCalLineModel)mtrlSubSet[calNum].MTRLDevice[lRXDevicesNum].LineModel).LineLengthChangedEvent -= MTRLSubSet_LineLengthChangedEvent;
                    }
                }
            }
            isInitialization = false;
        }

        /// <summary>
        /// Refresh order: the port pair first, with the helper writing calAPort and calBPort by
        /// ref; then the shared, non per-cal parameters; then Cal A and Cal B from the live model.
        /// </summary>
        protected virtual void UpdateThisForm()
        {
            // Update port selection
            commonFunctions.UpdatePortSelection(MTCalibrator, ref calAPort, ref calBPort);

            // Update the non Cal specific parameters
            UpdateNonCalSpecificParams();			
            
            // Update parameters specific to TransmissionPort
            UpdateThisFormByCal(MTRLParams);
            UpdateThisFormByCal(MTRLParams, CalNum.CALB);
        }

        /// <summary>
        /// Fills one cal's controls from the given parameter set, which is either the live model
        /// or, from Restore Defaults, the default instance. Steps: sync the Cal B checkbox
        /// (initialization only), reset the representation entry, fill the non-table controls and
        /// clone the match model, fill the line table within the application's frequency range,
        /// then apply the sub set's representation. Exceptions are logged and not rethrown, so a
        /// failure can leave the form partly updated.
        /// </summary>
        private void UpdateThisFormByCal(IMTRLCal mtrlPort, CalNum calNum = CalNum.CALA)
        {
            try
            {
                IMTRLSubSet mtrlSubSet = mtrlPort.MTRLSubSetCollections[calNum];

                #region update Cal B group

                // Outside SubscribeEvents, for example on load or restore, the Cal B checkbox
                // keeps whatever the user set.
                if (isInitialization && calNum == CalNum.CALB)
                {
                    if (mtrlSubSet.IsUsed)
                        calBCheckBox.Checked = true;
                    else
                        calBCheckBox.Checked = false;
                    UpdateCalBGroup();
                }

                #endregion
                // Assigning through the indexer adds the key when it is missing. The zero enum
                // value stands until SetLineRepresentationforCal replaces it at the end of this
                // block, and remains if an exception occurs before then.
                lineRepresentation[calNum] = 0;

                UpdateNonTableControlsforCal(mtrlSubSet, calNum);

                // Starts from the widest range, 0 to double.MaxValue. GetAppropriateStartStopFreq
                // may narrow both values by ref before they bound the line table.
                double freqStart = 0;
                double freqStop = double.MaxValue;
                SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.GetAppropriateStartStopFreq(ref freqStart, ref freqStop);
                commonFunctions.GetMtrlLineDefTableControlByCalNum(calNum).UpdateControl(mtrlSubSet, MTCalibrator, freqStart, freqStop, isInitialization);
                commonFunctions.SetLineRepresentationforCal(mtrlSubSet.LineRepresentation, calNum, this.lineRepresentation);
                SendCommit = true;
            }
            catch (System.ArgumentException argEx)
            {
                WriteErrorToEventLog("Exception occured when changing the line representation in UpdateThisFormByCal() in TwoPortWFourPortMTRLCoaxialDlg.cs file " + argEx.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occured in UpdateThisFormByCal() in TwoPortWFourPortMTRLCoaxialDlg " + ex.Message);
            }
        }

        /// <summary>
        /// Effective Length takes priority over Delay. Physical Length is returned when neither of
        /// those is checked for the cal, including when no button in the group is checked.
        /// </summary>
        private LRXLineRepresentation GetLineRepresentationRadioButtonChecked(CalNum calNum)
        {
            if ((calNum == CalNum.CALA && lengthARadioButton.Checked) ||
                (calNum == CalNum.CALB && lengthBRadioButton.Checked))
                return LRXLineRepresentation.EFFECTIVE_LENGTH;
            else if ((calNum == CalNum.CALA && delayARadioButton.Checked) ||
                (calNum == CalNum.CALB && delayBRadioButton.Checked))
                return LRXLineRepresentation.DELAY;
            else
                return LRXLineRepresentation.PHYSICAL_LENGTH;
        }

        /// <summary>
        /// After the helper fills the non-table controls, the cal's model match data is cloned into
        /// matchInfoCalA or matchInfoCalB. The match info dialog then edits that copy, and
        /// CheckForMatchInfoChanges later compares it with the model.
        /// </summary>
        private void UpdateNonTableControlsforCal(IMTRLSubSet mtrlSubSet, CalNum calNum)
        {
            commonFunctions.UpdateNonMTRLTableControlsforCal(mtrlSubSet, calNum);

            // Update matchInfoLRLM
            if (calNum == CalNum.CALA)
            {
                mtrlSubSet.MatchModel.CreateMemberwiseClone(out matchInfoCalA);
            }
            else
            {
                mtrlSubSet.MatchModel.CreateMemberwiseClone(out matchInfoCalB);
            }
        }

        /// <summary>
        /// Cal B's controls are usable only while the Cal B checkbox is checked.
        /// </summary>
        private void UpdateCalBGroup()
        {
            if (calBCheckBox.Checked)
            {
                calBGrpBox.Enabled = true;
            }
            else
            {
                calBGrpBox.Enabled = false;
            }
        }

        /// <summary>
        /// Overridable. This version passes the calibrator, line type and current application to
        /// the helper.
        /// </summary>
        protected virtual void UpdateNonCalSpecificParams()
        {
            commonFunctions.UpdateNonCalSpecificParams(MTCalibrator, LineType, CurrentApp);
        }

        /// <summary>
        /// Returns the live model's sub set for the given cal, reading MTCalibrator directly
        /// instead of through MTRLParams.
        /// </summary>
        private IMTRLSubSet GetAppropMTRLSubSet(CalNum type)
        {
            return (MTCalibrator.MTRLParams.MTRLSubSetCollections[type]);
        }

        /// <summary>
        /// Wired to Click on all six representation radios. The cal comes from the selected tab,
        /// not from the sender: index 0 means Cal A and any other index means Cal B.
        /// </summary>
        private void lengthRepRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            commonFunctions.SetLineValuebyRepresentationforCal(this.tabCtrllor.SelectedIndex == 0 ? CalNum.CALA : CalNum.CALB, lineRepresentation);
        }

        private void calBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCalBGroup();
        }

        /// <summary>
        /// Wired to CheckedChanged on the four Cal A radios. WinForms raises that event for both
        /// the newly checked and the newly unchecked button, so one change reaches the helper
        /// twice, once per sender, and the helper may rewrite calAPort and calBPort through ref.
        /// </summary>
        private void CalAPortPair_CheckedChanged(object sender, EventArgs e)
        {
            commonFunctions.ChangeCalAPortAssignments(sender, ref calAPort, ref calBPort);
        }

        /// <summary>
        /// Opens the match info editor on the Cal A working copy, with Cal A's current port pair.
        /// </summary>
        private void matchInfoBtnCalA_Clicked(object sender, EventArgs e)
        {
            commonFunctions.ShowMatchInfoDlgForMTRL(matchInfoCalA, this.calAPort, CalNum.CALA);
        }

        /// <summary>
        /// Same as the Cal A button, using the Cal B working copy and calBPort.
        /// </summary>
        private void matchInfoBtnCalB_Clicked(object sender, EventArgs e)
        {
            commonFunctions.ShowMatchInfoDlgForMTRL(matchInfoCalB, this.calBPort, CalNum.CALB);
        }

        /// <summary>
        /// Returns true if port one or port two match data differs between the model and the
        /// working copy, for Cal A and, when its checkbox is checked, for Cal B. Each line ORs onto
        /// retVal with the existing value first, so once one comparison is true the later calls are
        /// skipped. Example: if only Cal A port 1 changed, the first call returns true and the
        /// other three are never evaluated.
        /// </summary>
        private bool CheckForMatchInfoChanges()
        {
            bool retVal = false;

            ILoadModel loadCalA_Port1 = MTRLParams.MTRLSubSetCollections[CalNum.CALA].MatchModel.Matches[PortNumberEnum.PORT_NUM_ONE];
            ILoadModel loadCalA_Port2 = MTRLParams.MTRLSubSetCollections[CalNum.CALA].MatchModel.Matches[PortNumberEnum.PORT_NUM_TWO];

            ILoadModel matchInfoCalA_Port1 = matchInfoCalA.Matches[PortNumberEnum.PORT_NUM_ONE];
            ILoadModel matchInfoCalA_Port2 = matchInfoCalA.Matches[PortNumberEnum.PORT_NUM_TWO];

            retVal = retVal || AC_MiddleTierPublic.Utilities.HelperClass.CheckIfMatchInfoChanged(loadCalA_Port1, matchInfoCalA_Port1);
            retVal = retVal || AC_MiddleTierPublic.Utilities.HelperClass.CheckIfMatchInfoChanged(loadCalA_Port2, matchInfoCalA_Port2);

            if (calBCheckBox.Checked)
            {
                ILoadModel loadCalB_Port1 = MTRLParams.MTRLSubSetCollections[CalNum.CALB].MatchModel.Matches[PortNumberEnum.PORT_NUM_ONE];
                ILoadModel loadCalB_Port2 = MTRLParams.MTRLSubSetCollections[CalNum.CALB].MatchModel.Matches[PortNumberEnum.PORT_NUM_TWO];

                ILoadModel matchInfoCalB_Port1 = matchInfoCalB.Matches[PortNumberEnum.PORT_NUM_ONE];
                ILoadModel matchInfoCalB_Port2 = matchInfoCalB.Matches[PortNumberEnum.PORT_NUM_TWO];

                retVal = retVal || AC_MiddleTierPublic.Utilities.HelperClass.CheckIfMatchInfoChanged(loadCalB_Port1, matchInfoCalB_Port1);
                retVal = retVal || AC_MiddleTierPublic.Utilities.HelperClass.CheckIfMatchInfoChanged(loadCalB_Port2, matchInfoCalB_Port2);
            }
            return retVal;
        }

        /// <summary>
        /// Commits the dialog to the model in a fixed order: match-info change check, substrate
        /// parameters, both cals, then port assignment. An exception at any step is logged and the
        /// remaining steps are skipped. SendCommit is set in every case.
        /// </summary>
        protected virtual void UpdateMTVariables()
        {
            try
            {
                // If there are changes in matchInfo update it, otherwise don't update
                if (CheckForMatchInfoChanges())
                    MTRLParams.SetMatchInfoChanged();

                // UpdateLineGroup referenceImpedance and dielectric
                commonFunctions.UpdateMTSubstrateParams(MTCalibrator, LineType, CurrentApp);

                // Update CalA and CalB
                UpdateMTRLParams();

                // Update port assignment
                UpdateMTPortSelection();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UpdateMTVariables() in TwoPortWFourPortMTRLCoaxialDlg " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        //This method will be overriden by LRLFourPortCoaxialCalDlg
        protected virtual void UpdateMTRLParams()
        {
            // Cal A is always written, and Cal B only when its checkbox is checked. Both working
            // match copies are passed in each call. Exceptions are logged here and not rethrown,
            // so UpdateMTVariables still goes on to UpdateMTPortSelection.
            try
            {
                // UpdateLineGroup Cal(CalA) values.
                commonFunctions.UpdateMTRLParamsByCal(this.MTRLParams, CalNum.CALA, this.lineRepresentation[CalNum.CALA], matchInfoCalA, matchInfoCalB);

                if (calBCheckBox.Checked)
                {
                    commonFunctions.UpdateMTRLParamsByCal(this.MTRLParams, CalNum.CALB, this.lineRepresentation[CalNum.CALB], matchInfoCalA, matchInfoCalB);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UpdateMTRLParams() in TwoPortWFourPortMTRLCoaxialDlg " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Only the Cal A pair is written to the model. Cal B's used flag follows the checkbox.
        /// </summary>
        private void UpdateMTPortSelection()
        {
            MTCalibrator.MTRLParams.MTRLSubSetCollections.SetCalAPort(calAPort);
            if (calBCheckBox.Checked)
                MTCalibrator.MTRLParams.MTRLSubSetCollections.SetCalBIsUsed(true);
            else
                MTCalibrator.MTRLParams.MTRLSubSetCollections.SetCalBIsUsed(false);
        }

        /// <summary>
        /// Wired to the OK button. If the line tables validate, the model is updated and the dialog
        /// closes; otherwise a warning is built from the effective-length column header. Example
        /// with Cal B checked: "At least one of the entries in the &lt;header&gt; column for Cal A
        /// and &lt;header&gt; column for Cal B should be different."
        /// </summary>
        private void applyButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (commonFunctions.ValidateEntriesForMTRLTable(MTRLParams))
                {
                    UpdateMTVariables();
                    this.Close();
                }
                else
                {
                    string message = "At least one of the entries in the ";
                    // The column is looked up by the name effectiveLengthCol, and its header text
                    // goes into the message, so the warning uses the same wording as the table.
                    message = message + mtrlLineDefTableControlCalA.GetGridView().Columns["effectiveLengthCol"].HeaderText + " column for Cal A ";

                    if (calBCheckBox.Checked) // if CalB is checked, then check for the CalB column too.
                    {
                        message = message + "and " + mtrlLineDefTableControlCalB.GetGridView().Columns["effectiveLengthCol"].HeaderText + " column for Cal B ";
                    }
                    message += "should be different.";
                    MessageBox.Show(this, message, "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in applyButton_Clicked method: " + ex.Message);
                MessageBox.Show(this, "Error Occured: " + ex.Message, "MTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The Match Info button is visible only while Use Match is checked. The sender is cast to
        /// CheckBox, so this handler must stay wired to a checkbox.
        /// </summary>
        private void useMatchInfoCalA_CheckedChanged(object sender, EventArgs e)
        {
            matchInfoBtnCalA.Visible = ((CheckBox)sender).Checked;
        }

        private void useMatchInfoCalB_CheckedChanged(object sender, EventArgs e)
        {
            matchInfoBtnCalB.Visible = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Shared by both Restore Defaults buttons. After the user confirms, the chosen cal's
        /// controls are refilled from a default parameter set rather than the live model, and its
        /// kit name is cleared in the text box, in the live model and in the default instance. The
        /// live model's other values for that cal change only when the dialog is committed through
        /// UpdateMTVariables.
        /// </summary>
        protected virtual void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult = MessageBox.Show(this, "This will restore default values and changes made to the current Cal. parameters will be lost.\n\nClick \"OK\" to continue.", "Restore Defaults", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dlgResult == DialogResult.OK)
            {
                // Created once and cached, so later restores reuse the same default instance.
                if (defaultMTRLPort == null)
                {
                    MTRLParams.CreateDefaultInstance(out defaultMTRLPort);
                }

                CalNum restoreCalNum;
                // Any sender other than restoreDefaultABtn restores Cal B.
                if (sender == restoreDefaultABtn)
                {
                    restoreCalNum = CalNum.CALA;
                    kitNameATextBox.Text = string.Empty;
                    MTRLParams.MTRLSubSetCollections[CalNum.CALA].LastLoadedCAlKitName = string.Empty;

                    defaultMTRLPort.MTRLSubSetCollections[CalNum.CALA].LastLoadedCAlKitName = string.Empty; // Not needed, but still required to maintain the consistency
                }
                else
                {
                    restoreCalNum = CalNum.CALB;
                    kitNameBTextBox.Text = string.Empty;
                    MTRLParams.MTRLSubSetCollections[CalNum.CALB].LastLoadedCAlKitName = string.Empty;

                    defaultMTRLPort.MTRLSubSetCollections[CalNum.CALB].LastLoadedCAlKitName = string.Empty; // Not needed, but still required to maintain the consistency
                }

                // isInitialization is false here, so the Cal B checkbox keeps its state. The
                // default match model is cloned into the working copy, replacing any edits made in
                // the match info dialog. The helper then resets the non-cal-specific parameters
                // for the current line type, whichever cal's button was used.
                UpdateThisFormByCal(defaultMTRLPort, restoreCalNum);
                commonFunctions.UpdateNonCalSpecificParamsToDefaults(LineType);
            }
        }

        /// <summary>
        /// Default data folder. saveCalKit and loadCalKit create it when it is missing and open it
        /// first when lastDirectory is unusable.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData;
            }
        }

        /// <summary>
        /// Picks the cal from the clicked button; any other sender does nothing.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (sender == saveAButton)
                saveCalKit(CalNum.CALA);
            else if (sender == saveBButton)
                saveCalKit(CalNum.CALB);
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            if (sender == loadAButton)
                loadCalKit(CalNum.CALA);
            else if (sender == loadBButton)
                loadCalKit(CalNum.CALB);
        }

        /// <summary>
        /// Validates the line tables and, on success, writes the dialog into the model and returns
        /// true. With isSave false the dialog also closes; saveCalKit passes true so the dialog
        /// stays open after saving. On failed validation nothing is written and no message is shown
        /// here.
        /// </summary>
        private bool ValidateAndUpdateMT(bool isSave = false)
        {
            bool retVal = false;
            if (commonFunctions.ValidateEntriesForMTRLTable(MTRLParams))
            {
                // Fix for modifying MT variables when "Save Kit" button is clicked.
                UpdateMTVariables();
                
                if (!isSave)
                {
                    this.Close();
                }

                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// The kit file is written from MTCalibrator.MTRLParams, not from the controls, so
        /// ValidateAndUpdateMT first commits the dialog values to the model. If validation fails,
        /// the save dialog never opens.
        /// </summary>
        private void saveCalKit(CalNum calNum)
        {
            try
            {
                // If the command fails, then the system cannot save the MTRL Cal kit.
                if (ValidateAndUpdateMT(true))
                {
                    if (!Directory.Exists(DataPath))
                    {
                        Directory.CreateDirectory(DataPath);
                    }

                    if (string.IsNullOrEmpty(lastDirectory) || !Directory.Exists(lastDirectory))
                    {
                        lastDirectory = DataPath;
                    }
                    saveFileDialog1.InitialDirectory = lastDirectory;


                    saveFileDialog1.Title = "Save Cal Kit";
                    saveFileDialog1.Filter = GUIConstants.mTRLFilter;
                    saveFileDialog1.FilterIndex = 1;
                    // RestoreDirectory puts the process working directory back after the dialog
                    // closes. The folder to reopen next time is tracked separately in
                    // lastDirectory.
                    saveFileDialog1.RestoreDirectory = true;

                    if (calNum == CalNum.CALA)
                        saveFileDialog1.FileName = "CalAKit.mlcf";
                    else
                        saveFileDialog1.FileName = "CalBKit.mlcf"; 

                    // The on-screen keyboard is shown before the save dialog opens. The finally
                    // block closes it whether the user saves, cancels or an exception occurs.
                    OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        //if the saveFileDialog1.FileName doesn't contain .mlcf, then add this string so that user can see the file after save.
                        if (!saveFileDialog1.FileName.Contains(".mlcf")
                            && !saveFileDialog1.FileName.Contains(".MLCF"))
                        {                            
                            // Appended only when the name contains neither ".mlcf" nor ".MLCF"
                            // anywhere in it. For example, "lab" becomes "lab.mlcf".
                            saveFileDialog1.FileName += ".mlcf";
                        }

                        if (calNum == CalNum.CALA)
                        {
                            // An empty kit name is replaced with a default and also written back
                            // to the text box, so the dialog shows the name stored in the file.
                            if (kitNameATextBox.Text == "")
                            {
                                kitNameATextBox.Text = "mTRL Cal A Kit";
                            }

                            MTCalibrator.MTRLParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName, kitNameATextBox.Text.ToString(), calNum);
                        }
                        else
                        {
                            if (kitNameBTextBox.Text == "")
                            {
                                kitNameBTextBox.Text = "mTRL Cal B Kit";
                            }

                            MTCalibrator.MTRLParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName, kitNameBTextBox.Text.ToString(), calNum);
                        }

                        // Updated only after a confirmed save, so a cancelled dialog keeps the
                        // previous folder.
                        Globals.HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastDirectory);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in saveCalKit " + ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "mTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// Reads one cal from a kit file into the live model, then refreshes that cal. If the
        /// file's line type differs from the calibrator's, MTCalibrator.LineType is changed and the
        /// dialog closes after refreshing. Any dialog result other than Cancel counts as a
        /// selection. lastDirectory is updated whether or not the read succeeded.
        /// </summary>
        private void loadCalKit(CalNum calNum)
        {
            bool readSuccessful = true;
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if (string.IsNullOrEmpty(lastDirectory) || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }
                openFileDialog1.InitialDirectory = lastDirectory;

                openFileDialog1.Title = "Load Cal Kit";
                openFileDialog1.Filter = GUIConstants.mTRLFilter;
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;

                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    string fileName = openFileDialog1.FileName.Trim();
                    LineType lineType = LineType;

                    readSuccessful = MTCalibrator.MTRLParams.ReadKitFromXMLFile(fileName, out lineType, calNum);
                    if (readSuccessful)
                    {
                        if (MTCalibrator.LineType != lineType)
                        {
                            // Set the new cal type, and schedule to close the dialog as the line type has change.
                            MTCalibrator.LineType = lineType;
                            updateThisFormOnLoading(calNum);
                            this.Close();
                        }
                        else
                        {
                            // Same line type. Update the dialog according to new MT.
                            updateThisFormOnLoading(calNum);
                        }
                    }
                    else
                    {
                        // A failed read leaves the dialog open, so another file can be picked.
                        MessageBox.Show(this, string.Concat("The selected ", fileName, " has some invalid data. Please select a different file."), "Loading", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in loadCalKit " + ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "mTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the shared parameters and only the given cal; the other cal's controls keep
        /// any uncommitted edits.
        /// </summary>
        protected void updateThisFormOnLoading(CalNum calNum)
        {
            // Update the non Cal specific parameters
            UpdateNonCalSpecificParams();
            
            // Update parameters specific to TransmissionPort
            UpdateThisFormByCal(MTRLParams, calNum);
        }

        /// <summary>
        /// The model event handlers below share one pattern: Invoke runs the helper call on the
        /// thread that owns the dialog's handle and blocks the raising thread until it returns.
        /// This one reloads the reference impedance from the calibrator.
        /// </summary>
        public void MTCalibrator_RefImpedanceEvent(object sender, EventArgs e)
        {
            System.Windows.Forms.MethodInvoker refImpFun = new System.Windows.Forms.MethodInvoker(() =>
            {
                commonFunctions.UpdateRefImpedance(MTCalibrator);
            }
            );

            Invoke(refImpFun);
        }

        /// <summary>
        /// Arg1 is the new plane location and Arg2 the cal it belongs to.
        /// </summary>
        private void MTRLSubSet_ReflectPlaneLocationChangedEvent(object sender, TwoParamEventArgs<LRXRefPlaneLocation, CalNum> e)
        {
            MethodInvoker mTRLSubSet_RefPlaneLocationFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateRefPlaneLocation(e.Arg1, e.Arg2);
            });
            Invoke(mTRLSubSet_RefPlaneLocationFun);
        }

        /// <summary>
        /// Arg1 is the new passivity flag and Arg2 the cal.
        /// </summary>
        private void MTRLSubSet_EnforcedPassivityChangedEvent(object sender, TwoParamEventArgs<bool, CalNum> e)
        {
            MethodInvoker mTRLSubSet_EnforcedPassivityFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateEnforcedPassivity(e.Arg1, e.Arg2);
            });
            Invoke(mTRLSubSet_EnforcedPassivityFun);
        }

        /// <summary>
        /// Arg1 is the new representation and Arg2 the cal. The helper also receives this dialog's
        /// lineRepresentation map, which UpdateMTRLParams later reads.
        /// </summary>
        private void MTRLSubSet_LineRepresentationChangedEvent(object sender, TwoParamEventArgs<LRXLineRepresentation, CalNum> e)
        {
            MethodInvoker mTRLSubSet_LineRepresentationFun = new MethodInvoker(() =>
            {
                commonFunctions.SetLineRepresentationforCal(e.Arg1, e.Arg2, this.lineRepresentation);
            });
            Invoke(mTRLSubSet_LineRepresentationFun);
        }

        /// <summary>
        /// Arg1 is the reflection type to use and Arg2 the cal.
        /// </summary>
        private void MTRLSubSet_ReflectionTypeToUseChangedEvent(object sender, TwoParamEventArgs<LRXReflectionTypeUse, CalNum> e)
        {
            MethodInvoker mTRLSubSet_ReflectionTypeUseFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateReflectionType(e.Arg1, e.Arg2);
            });
            Invoke(mTRLSubSet_ReflectionTypeUseFun);
        }

        /// <summary>
        /// Arg1 is the new open-like offset length and Arg2 the cal.
        /// </summary>
        private void MTRLSubSet_OpenOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, CalNum> e)
        {
            MethodInvoker mTRLSubSet_OpenOffsetLengthFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateOpenOffsetLength(e.Arg1, e.Arg2);
            });

            Invoke(mTRLSubSet_OpenOffsetLengthFun);
        }

        /// <summary>
        /// Arg1 is the new short-like offset length and Arg2 the cal.
        /// </summary>
        private void MTRLSubSet_ShortOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, CalNum> e)
        {
            MethodInvoker mTRLSubSet_ShortOffsetLengthFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateShortOffsetLength(e.Arg1, e.Arg2);
            });

            Invoke(mTRLSubSet_ShortOffsetLengthFun);
        }

        /// <summary>
        /// Arg1 is the new Use Match flag and Arg2 the cal.
        /// </summary>
        private void MTRLSubSet_UseMatchChangedEvent(object sender, TwoParamEventArgs<bool, CalNum> e)
        {
            MethodInvoker mTRLSubSet_UseMatchFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateUseMatch(e.Arg1, e.Arg2);
            });
            Invoke(mTRLSubSet_UseMatchFun);
        }

        /// <summary>
        /// Arg1 is the new optimal-length flag and Arg2 the cal.
        /// </summary>
        private void MTRLSubSet_UseOptimalLengthChangedEvent(object sender, TwoParamEventArgs<bool, CalNum> e)
        {
            MethodInvoker mTRLSubSet_UseOptLenFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateOptimalLength(e.Arg1, e.Arg2);
            });
            Invoke(mTRLSubSet_UseOptLenFun);
        }

        /// <summary>
        /// Arg1 is the new number of lines, a short, and Arg2 the cal.
        /// </summary>
        private void MTRLSubSet_NumLineChangedEvent(object sender, TwoParamEventArgs<short, CalNum> e)
        {
            MethodInvoker mTRLSubSet_NumLineFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateNumberOfLines(e.Arg1, e.Arg2);
            });

            Invoke(mTRLSubSet_NumLineFun);
        }

        /// <summary>
        /// The three-argument line events carry the value, the line device and the cal, in that
        /// order.
        /// </summary>
        private void MTRLSubSet_LineLossChangedEvent(object sender, ThreeParamEventArgs<double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker mTRLSubSet_LineLossFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateLineLoss(e.Arg1, e.Arg2, e.Arg3);
            });
            Invoke(mTRLSubSet_LineLossFun);
        }

        /// <summary>
        /// Arg1 is the new reference frequency for the line device in Arg2 of cal Arg3.
        /// </summary>
        private void MTRLSubSet_RefFrequencyChangedEvent(object sender, ThreeParamEventArgs<double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker mTRLSubSet_RefFrequencyFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateLineRefFrequency(e.Arg1, e.Arg2, e.Arg3);
            });
            Invoke(mTRLSubSet_RefFrequencyFun);
        }

        /// <summary>
        /// Also passes lineRepresentation, so the helper has each cal's current representation when
        /// it handles the new length.
        /// </summary>
        private void MTRLSubSet_LineLengthChangedEvent(object sender, ThreeParamEventArgs<double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker mTRLSubSet_LineLengthFun = new MethodInvoker(() =>
            {
                commonFunctions.UpdateLineLength(e.Arg1, e.Arg2, e.Arg3, this.lineRepresentation);
            });
            Invoke(mTRLSubSet_LineLengthFun);
        }

        /// <summary>
        /// Re-reads both port pairs from the calibrator into calAPort and calBPort, the same call
        /// UpdateThisForm makes first.
        /// </summary>
        private void MTRLSubSet_PortSelectionChangedEvent(object sender, TwoParamEventArgs<TransmissionPort, CalNum> e)
        {
            System.Windows.Forms.MethodInvoker updatePortSelectionFun = new System.Windows.Forms.MethodInvoker(() =>
            {
                commonFunctions.UpdatePortSelection(MTCalibrator, ref calAPort, ref calBPort);
            }
            );

            Invoke(updatePortSelectionFun);
        }    

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.tabCtrllor = new System.Windows.Forms.TabControl();
            this.calATab = new System.Windows.Forms.TabPage();
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.useMatchCalA = new System.Windows.Forms.CheckBox();
            this.matchInfoBtnCalA = new System.Windows.Forms.Button();
            this.optLenSuperWeightChkBoxCalA = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalA = new System.Windows.Forms.CheckBox();
            this.shortOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.reflectionTypeDropBoxCalA = new System.Windows.Forms.ComboBox();
            this.reflectionTypeLabel = new System.Windows.Forms.Label();
            this.mtrlLineDefTableControlCalA = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl();
            this.lineRepresentationAGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalA = new System.Windows.Forms.Label();
            this.phyLengthARadioButton = new System.Windows.Forms.RadioButton();
            this.delayARadioButton = new System.Windows.Forms.RadioButton();
            this.lengthARadioButton = new System.Windows.Forms.RadioButton();
            this.restoreDefaultABtn = new System.Windows.Forms.Button();
            this.lastLoadedAGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameATextBox = new System.Windows.Forms.TextBox();
            this.loadAButton = new System.Windows.Forms.Button();
            this.saveAButton = new System.Windows.Forms.Button();
            this.referencePlanLocationGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.refPlaneLocMiddleCalA = new System.Windows.Forms.RadioButton();
            this.refPlaneLocEndCalA = new System.Windows.Forms.RadioButton();
            this.calACheckBox = new System.Windows.Forms.CheckBox();
            this.selectPortCalAGrpBox = new System.Windows.Forms.GroupBox();
            this.twoThreeCalA = new System.Windows.Forms.RadioButton();
            this.oneFourCalA = new System.Windows.Forms.RadioButton();
            this.twoFourCalA = new System.Windows.Forms.RadioButton();
            this.oneThreeCalA = new System.Windows.Forms.RadioButton();
            this.calBTab = new System.Windows.Forms.TabPage();
            this.calBCheckBoxPanel = new System.Windows.Forms.Panel();
            this.calBCheckBox = new System.Windows.Forms.CheckBox();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.useMatchCalB = new System.Windows.Forms.CheckBox();
            this.optLenSuperWeightChkBoxCalB = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalB = new System.Windows.Forms.Label();
            this.phyLengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.delayBRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.matchInfoBtnCalB = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalB = new System.Windows.Forms.CheckBox();
            this.shortOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.openOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.reflectionTypeDropBoxCalB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mtrlLineDefTableControlCalB = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl();
            this.lastLoadedBGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameBTextBox = new System.Windows.Forms.TextBox();
            this.loadBButton = new System.Windows.Forms.Button();
            this.saveBButton = new System.Windows.Forms.Button();
            this.restoreDefaultBBtn = new System.Windows.Forms.Button();
            this.referencePlanLocationGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.refPlaneLocMiddleCalB = new System.Windows.Forms.RadioButton();
            this.refPlaneLocEndCalB = new System.Windows.Forms.RadioButton();
            this.selectPortCalBGrpBox = new System.Windows.Forms.GroupBox();
            this.twoThreeCalB = new System.Windows.Forms.RadioButton();
            this.oneFourCalB = new System.Windows.Forms.RadioButton();
            this.twoFourCalB = new System.Windows.Forms.RadioButton();
            this.oneThreeCalB = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.tabCtrllor.SuspendLayout();
            this.calATab.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.lastLoadedAGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            this.selectPortCalAGrpBox.SuspendLayout();
            this.calBTab.SuspendLayout();
            this.calBCheckBoxPanel.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            this.lastLoadedBGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            this.selectPortCalBGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.tabCtrllor);
            this.scrollablePanel.Size = new System.Drawing.Size(907, 667);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(907, 667);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(907, 692);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(142, 9);
            this.refImpedancePE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.refImpedancePE.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(77, 20);
            this.refImpedancePE.TabIndex = 2;
            this.refImpedancePE.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(20, 11);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 17;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // tabCtrllor
            // 
            this.tabCtrllor.Controls.Add(this.calATab);
            this.tabCtrllor.Controls.Add(this.calBTab);
            this.tabCtrllor.Location = new System.Drawing.Point(25, 35);
            this.tabCtrllor.Name = "tabCtrllor";
            this.tabCtrllor.SelectedIndex = 0;
            this.tabCtrllor.Size = new System.Drawing.Size(858, 612);
            this.tabCtrllor.TabIndex = 18;
            // 
            // calATab
            // 
            this.calATab.Controls.Add(this.calAGrpBox);
            this.calATab.Location = new System.Drawing.Point(4, 22);
            this.calATab.Name = "calATab";
            this.calATab.Padding = new System.Windows.Forms.Padding(3);
            this.calATab.Size = new System.Drawing.Size(850, 586);
            this.calATab.TabIndex = 0;
            this.calATab.Text = "Cal A";
            this.calATab.UseVisualStyleBackColor = true;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.useMatchCalA);
            this.calAGrpBox.Controls.Add(this.matchInfoBtnCalA);
            this.calAGrpBox.Controls.Add(this.optLenSuperWeightChkBoxCalA);
            this.calAGrpBox.Controls.Add(this.groupBox1);
            this.calAGrpBox.Controls.Add(this.mtrlLineDefTableControlCalA);
            this.calAGrpBox.Controls.Add(this.lineRepresentationAGrpBox);
            this.calAGrpBox.Controls.Add(this.restoreDefaultABtn);
            this.calAGrpBox.Controls.Add(this.lastLoadedAGrpBox);
            this.calAGrpBox.Controls.Add(this.referencePlanLocationGrpBoxCalA);
            this.calAGrpBox.Controls.Add(this.calACheckBox);
            this.calAGrpBox.Controls.Add(this.selectPortCalAGrpBox);
            this.calAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(844, 580);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "    Cal A Config.";
            // 
            // useMatchCalA
            // 
            this.useMatchCalA.AutoSize = true;
            this.useMatchCalA.Location = new System.Drawing.Point(37, 487);
            this.useMatchCalA.Name = "useMatchCalA";
            this.useMatchCalA.Size = new System.Drawing.Size(78, 17);
            this.useMatchCalA.TabIndex = 37;
            this.useMatchCalA.Text = "Use Match";
            this.useMatchCalA.UseVisualStyleBackColor = true;
            this.useMatchCalA.CheckedChanged += new System.EventHandler(this.useMatchInfoCalA_CheckedChanged);
            // 
            // matchInfoBtnCalA
            // 
            this.matchInfoBtnCalA.Location = new System.Drawing.Point(119, 481);
            this.matchInfoBtnCalA.Name = "matchInfoBtnCalA";
            this.matchInfoBtnCalA.Size = new System.Drawing.Size(90, 27);
            this.matchInfoBtnCalA.TabIndex = 38;
            this.matchInfoBtnCalA.Text = "Match Info";
            this.matchInfoBtnCalA.UseVisualStyleBackColor = true;
            this.matchInfoBtnCalA.Click += new System.EventHandler(this.matchInfoBtnCalA_Clicked);
            // 
            // optLenSuperWeightChkBoxCalA
            // 
            this.optLenSuperWeightChkBoxCalA.AutoSize = true;
            this.optLenSuperWeightChkBoxCalA.Location = new System.Drawing.Point(227, 490);
            this.optLenSuperWeightChkBoxCalA.Name = "optLenSuperWeightChkBoxCalA";
            this.optLenSuperWeightChkBoxCalA.Size = new System.Drawing.Size(176, 17);
            this.optLenSuperWeightChkBoxCalA.TabIndex = 39;
            this.optLenSuperWeightChkBoxCalA.Text = "Optimal Length Super-Weighing";
            this.optLenSuperWeightChkBoxCalA.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.passivityCheckBoxCalA);
            this.groupBox1.Controls.Add(this.shortOffsetLengthCalAPE);
            this.groupBox1.Controls.Add(this.shortOffsetLengthLabel);
            this.groupBox1.Controls.Add(this.openOffsetLengthCalAPE);
            this.groupBox1.Controls.Add(this.openOffsetLengthLabel);
            this.groupBox1.Controls.Add(this.reflectionTypeDropBoxCalA);
            this.groupBox1.Controls.Add(this.reflectionTypeLabel);
            this.groupBox1.Location = new System.Drawing.Point(20, 414);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(809, 61);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1)";
            // 
            // passivityCheckBoxCalA
            // 
            this.passivityCheckBoxCalA.AutoSize = true;
            this.passivityCheckBoxCalA.Location = new System.Drawing.Point(207, 28);
            this.passivityCheckBoxCalA.Name = "passivityCheckBoxCalA";
            this.passivityCheckBoxCalA.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBoxCalA.TabIndex = 47;
            this.passivityCheckBoxCalA.Text = "Enforce Passivity";
            this.passivityCheckBoxCalA.UseVisualStyleBackColor = true;
            // 
            // shortOffsetLengthCalAPE
            // 
            this.shortOffsetLengthCalAPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalAPE.Location = new System.Drawing.Point(724, 25);
            this.shortOffsetLengthCalAPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.shortOffsetLengthCalAPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            this.shortOffsetLengthCalAPE.Name = "shortOffsetLengthCalAPE";
            this.shortOffsetLengthCalAPE.Size = new System.Drawing.Size(75, 20);
            this.shortOffsetLengthCalAPE.TabIndex = 36;
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(579, 28);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabel.TabIndex = 35;
            this.shortOffsetLengthLabel.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthCalAPE
            // 
            this.openOffsetLengthCalAPE.DecimalPlaces = 4;
            this.openOffsetLengthCalAPE.Location = new System.Drawing.Point(487, 25);
            this.openOffsetLengthCalAPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.openOffsetLengthCalAPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            this.openOffsetLengthCalAPE.Name = "openOffsetLengthCalAPE";
            this.openOffsetLengthCalAPE.Size = new System.Drawing.Size(75, 20);
            this.openOffsetLengthCalAPE.TabIndex = 34;
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(338, 28);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabel.TabIndex = 33;
            this.openOffsetLengthLabel.Text = "Open-like Offset Length (mm)";
            // 
            // reflectionTypeDropBoxCalA
            // 
            this.reflectionTypeDropBoxCalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reflectionTypeDropBoxCalA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reflectionTypeDropBoxCalA.FormattingEnabled = true;
            this.reflectionTypeDropBoxCalA.IntegralHeight = false;
            this.reflectionTypeDropBoxCalA.ItemHeight = 13;
            this.reflectionTypeDropBoxCalA.Items.AddRange(new object[] {
            "Short-Like",
            "Open-Like"});
            this.reflectionTypeDropBoxCalA.Location = new System.Drawing.Point(100, 24);
            this.reflectionTypeDropBoxCalA.Name = "reflectionTypeDropBoxCalA";
            this.reflectionTypeDropBoxCalA.Size = new System.Drawing.Size(75, 21);
            this.reflectionTypeDropBoxCalA.TabIndex = 32;
            // 
            // reflectionTypeLabel
            // 
            this.reflectionTypeLabel.AutoSize = true;
            this.reflectionTypeLabel.Location = new System.Drawing.Point(13, 28);
            this.reflectionTypeLabel.Name = "reflectionTypeLabel";
            this.reflectionTypeLabel.Size = new System.Drawing.Size(82, 13);
            this.reflectionTypeLabel.TabIndex = 31;
            this.reflectionTypeLabel.Text = "Reflection Type";
            // 
            // mtrlLineDefTableControlCalA
            // 
            this.mtrlLineDefTableControlCalA.Location = new System.Drawing.Point(14, 109);
            this.mtrlLineDefTableControlCalA.Name = "mtrlLineDefTableControlCalA";
            this.mtrlLineDefTableControlCalA.Size = new System.Drawing.Size(815, 299);
            this.mtrlLineDefTableControlCalA.TabIndex = 32;
            // 
            // lineRepresentationAGrpBox
            // 
            this.lineRepresentationAGrpBox.Controls.Add(this.EffectiveLengthNoteCalA);
            this.lineRepresentationAGrpBox.Controls.Add(this.phyLengthARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.delayARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.lengthARadioButton);
            this.lineRepresentationAGrpBox.Location = new System.Drawing.Point(360, 55);
            this.lineRepresentationAGrpBox.Name = "lineRepresentationAGrpBox";
            this.lineRepresentationAGrpBox.Size = new System.Drawing.Size(469, 48);
            this.lineRepresentationAGrpBox.TabIndex = 31;
            this.lineRepresentationAGrpBox.TabStop = false;
            this.lineRepresentationAGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalA
            // 
            this.EffectiveLengthNoteCalA.AutoSize = true;
            this.EffectiveLengthNoteCalA.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNoteCalA.Location = new System.Drawing.Point(12, 34);
            this.EffectiveLengthNoteCalA.Name = "EffectiveLengthNoteCalA";
            this.EffectiveLengthNoteCalA.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNoteCalA.TabIndex = 6;
            this.EffectiveLengthNoteCalA.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNoteCalA.Visible = false;
            // 
            // phyLengthARadioButton
            // 
            this.phyLengthARadioButton.AutoSize = true;
            this.phyLengthARadioButton.Location = new System.Drawing.Point(344, 19);
            this.phyLengthARadioButton.Name = "phyLengthARadioButton";
            this.phyLengthARadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthARadioButton.TabIndex = 5;
            this.phyLengthARadioButton.Text = "Physical Length";
            this.phyLengthARadioButton.UseVisualStyleBackColor = true;
            this.phyLengthARadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // delayARadioButton
            // 
            this.delayARadioButton.AutoSize = true;
            this.delayARadioButton.Location = new System.Drawing.Point(192, 19);
            this.delayARadioButton.Name = "delayARadioButton";
            this.delayARadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayARadioButton.TabIndex = 4;
            this.delayARadioButton.Text = "Delay";
            this.delayARadioButton.UseVisualStyleBackColor = true;
            this.delayARadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthARadioButton
            // 
            this.lengthARadioButton.AutoSize = true;
            this.lengthARadioButton.Checked = true;
            this.lengthARadioButton.Location = new System.Drawing.Point(17, 19);
            this.lengthARadioButton.Name = "lengthARadioButton";
            this.lengthARadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthARadioButton.TabIndex = 3;
            this.lengthARadioButton.TabStop = true;
            this.lengthARadioButton.Text = "Effective Length";
            this.lengthARadioButton.UseVisualStyleBackColor = true;
            this.lengthARadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // restoreDefaultABtn
            // 
            this.restoreDefaultABtn.Location = new System.Drawing.Point(404, 530);
            this.restoreDefaultABtn.Name = "restoreDefaultABtn";
            this.restoreDefaultABtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultABtn.TabIndex = 28;
            this.restoreDefaultABtn.Text = "Restore Defaults";
            this.restoreDefaultABtn.UseVisualStyleBackColor = true;
            this.restoreDefaultABtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // lastLoadedAGrpBox
            // 
            this.lastLoadedAGrpBox.Controls.Add(this.kitNameATextBox);
            this.lastLoadedAGrpBox.Controls.Add(this.loadAButton);
            this.lastLoadedAGrpBox.Controls.Add(this.saveAButton);
            this.lastLoadedAGrpBox.Location = new System.Drawing.Point(20, 513);
            this.lastLoadedAGrpBox.Name = "lastLoadedAGrpBox";
            this.lastLoadedAGrpBox.Size = new System.Drawing.Size(330, 61);
            this.lastLoadedAGrpBox.TabIndex = 27;
            this.lastLoadedAGrpBox.TabStop = false;
            this.lastLoadedAGrpBox.Text = "Last Loaded Kit Name";
            // 
            // kitNameATextBox
            // 
            this.kitNameATextBox.Location = new System.Drawing.Point(6, 25);
            this.kitNameATextBox.MaxLength = 64;
            this.kitNameATextBox.Name = "kitNameATextBox";
            this.kitNameATextBox.Size = new System.Drawing.Size(117, 20);
            this.kitNameATextBox.TabIndex = 21;
            // 
            // loadAButton
            // 
            this.loadAButton.Location = new System.Drawing.Point(230, 15);
            this.loadAButton.Name = "loadAButton";
            this.loadAButton.Size = new System.Drawing.Size(90, 35);
            this.loadAButton.TabIndex = 7;
            this.loadAButton.Text = "Load Kit";
            this.loadAButton.UseVisualStyleBackColor = true;
            this.loadAButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // saveAButton
            // 
            this.saveAButton.Location = new System.Drawing.Point(134, 15);
            this.saveAButton.Name = "saveAButton";
            this.saveAButton.Size = new System.Drawing.Size(90, 35);
            this.saveAButton.TabIndex = 8;
            this.saveAButton.Text = "Save Kit";
            this.saveAButton.UseVisualStyleBackColor = true;
            this.saveAButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // referencePlanLocationGrpBoxCalA
            // 
            this.referencePlanLocationGrpBoxCalA.Controls.Add(this.refPlaneLocMiddleCalA);
            this.referencePlanLocationGrpBoxCalA.Controls.Add(this.refPlaneLocEndCalA);
            this.referencePlanLocationGrpBoxCalA.Location = new System.Drawing.Point(14, 56);
            this.referencePlanLocationGrpBoxCalA.Name = "referencePlanLocationGrpBoxCalA";
            this.referencePlanLocationGrpBoxCalA.Size = new System.Drawing.Size(330, 47);
            this.referencePlanLocationGrpBoxCalA.TabIndex = 25;
            this.referencePlanLocationGrpBoxCalA.TabStop = false;
            this.referencePlanLocationGrpBoxCalA.Text = "Reference Plane Location";
            // 
            // refPlaneLocMiddleCalA
            // 
            this.refPlaneLocMiddleCalA.AutoSize = true;
            this.refPlaneLocMiddleCalA.Location = new System.Drawing.Point(224, 19);
            this.refPlaneLocMiddleCalA.Name = "refPlaneLocMiddleCalA";
            this.refPlaneLocMiddleCalA.Size = new System.Drawing.Size(100, 17);
            this.refPlaneLocMiddleCalA.TabIndex = 2;
            this.refPlaneLocMiddleCalA.Text = "Middle of Line 1";
            this.refPlaneLocMiddleCalA.UseVisualStyleBackColor = true;
            // 
            // refPlaneLocEndCalA
            // 
            this.refPlaneLocEndCalA.AutoSize = true;
            this.refPlaneLocEndCalA.Checked = true;
            this.refPlaneLocEndCalA.Location = new System.Drawing.Point(10, 19);
            this.refPlaneLocEndCalA.Name = "refPlaneLocEndCalA";
            this.refPlaneLocEndCalA.Size = new System.Drawing.Size(93, 17);
            this.refPlaneLocEndCalA.TabIndex = 1;
            this.refPlaneLocEndCalA.TabStop = true;
            this.refPlaneLocEndCalA.Text = "Ends of Line 1";
            this.refPlaneLocEndCalA.UseVisualStyleBackColor = true;
            // 
            // calACheckBox
            // 
            this.calACheckBox.AutoSize = true;
            this.calACheckBox.Checked = true;
            this.calACheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calACheckBox.Enabled = false;
            this.calACheckBox.Location = new System.Drawing.Point(6, 0);
            this.calACheckBox.Name = "calACheckBox";
            this.calACheckBox.Size = new System.Drawing.Size(15, 14);
            this.calACheckBox.TabIndex = 24;
            this.calACheckBox.UseVisualStyleBackColor = true;
            // 
            // selectPortCalAGrpBox
            // 
            this.selectPortCalAGrpBox.Controls.Add(this.twoThreeCalA);
            this.selectPortCalAGrpBox.Controls.Add(this.oneFourCalA);
            this.selectPortCalAGrpBox.Controls.Add(this.twoFourCalA);
            this.selectPortCalAGrpBox.Controls.Add(this.oneThreeCalA);
            this.selectPortCalAGrpBox.Location = new System.Drawing.Point(14, 14);
            this.selectPortCalAGrpBox.Name = "selectPortCalAGrpBox";
            this.selectPortCalAGrpBox.Size = new System.Drawing.Size(815, 38);
            this.selectPortCalAGrpBox.TabIndex = 0;
            this.selectPortCalAGrpBox.TabStop = false;
            this.selectPortCalAGrpBox.Text = "Select Port Pair(1-2,3-4 combos are not allowed)";
            // 
            // twoThreeCalA
            // 
            this.twoThreeCalA.AutoSize = true;
            this.twoThreeCalA.Location = new System.Drawing.Point(265, 15);
            this.twoThreeCalA.Name = "twoThreeCalA";
            this.twoThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalA.TabIndex = 7;
            this.twoThreeCalA.Text = "2,3";
            this.twoThreeCalA.UseVisualStyleBackColor = true;
            this.twoThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneFourCalA
            // 
            this.oneFourCalA.AutoSize = true;
            this.oneFourCalA.Location = new System.Drawing.Point(128, 15);
            this.oneFourCalA.Name = "oneFourCalA";
            this.oneFourCalA.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalA.TabIndex = 6;
            this.oneFourCalA.Text = "1,4";
            this.oneFourCalA.UseVisualStyleBackColor = true;
            this.oneFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // twoFourCalA
            // 
            this.twoFourCalA.AutoSize = true;
            this.twoFourCalA.Location = new System.Drawing.Point(421, 15);
            this.twoFourCalA.Name = "twoFourCalA";
            this.twoFourCalA.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalA.TabIndex = 5;
            this.twoFourCalA.Text = "2,4";
            this.twoFourCalA.UseVisualStyleBackColor = true;
            this.twoFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneThreeCalA
            // 
            this.oneThreeCalA.AutoSize = true;
            this.oneThreeCalA.Checked = true;
            this.oneThreeCalA.Location = new System.Drawing.Point(10, 15);
            this.oneThreeCalA.Name = "oneThreeCalA";
            this.oneThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalA.TabIndex = 4;
            this.oneThreeCalA.TabStop = true;
            this.oneThreeCalA.Text = "1,3";
            this.oneThreeCalA.UseVisualStyleBackColor = true;
            this.oneThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // calBTab
            // 
            this.calBTab.Controls.Add(this.calBCheckBoxPanel);
            this.calBTab.Controls.Add(this.calBGrpBox);
            this.calBTab.Location = new System.Drawing.Point(4, 22);
            this.calBTab.Name = "calBTab";
            this.calBTab.Padding = new System.Windows.Forms.Padding(3);
            this.calBTab.Size = new System.Drawing.Size(850, 586);
            this.calBTab.TabIndex = 1;
            this.calBTab.Text = "Cal B";
            this.calBTab.UseVisualStyleBackColor = true;
            // 
            // calBCheckBoxPanel
            // 
            this.calBCheckBoxPanel.Controls.Add(this.calBCheckBox);
            this.calBCheckBoxPanel.Location = new System.Drawing.Point(9, 3);
            this.calBCheckBoxPanel.Name = "calBCheckBoxPanel";
            this.calBCheckBoxPanel.Size = new System.Drawing.Size(16, 15);
            this.calBCheckBoxPanel.TabIndex = 42;
            // 
            // calBCheckBox
            // 
            this.calBCheckBox.AutoSize = true;
            this.calBCheckBox.Location = new System.Drawing.Point(1, 0);
            this.calBCheckBox.Name = "calBCheckBox";
            this.calBCheckBox.Size = new System.Drawing.Size(15, 14);
            this.calBCheckBox.TabIndex = 24;
            this.calBCheckBox.UseVisualStyleBackColor = true;
            this.calBCheckBox.CheckedChanged += new System.EventHandler(this.calBCheckBox_CheckedChanged);
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.useMatchCalB);
            this.calBGrpBox.Controls.Add(this.optLenSuperWeightChkBoxCalB);
            this.calBGrpBox.Controls.Add(this.groupBox3);
            this.calBGrpBox.Controls.Add(this.matchInfoBtnCalB);
            this.calBGrpBox.Controls.Add(this.groupBox2);
            this.calBGrpBox.Controls.Add(this.mtrlLineDefTableControlCalB);
            this.calBGrpBox.Controls.Add(this.lastLoadedBGrpBox);
            this.calBGrpBox.Controls.Add(this.restoreDefaultBBtn);
            this.calBGrpBox.Controls.Add(this.referencePlanLocationGrpBoxCalB);
            this.calBGrpBox.Controls.Add(this.selectPortCalBGrpBox);
            this.calBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(844, 580);
            this.calBGrpBox.TabIndex = 27;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "     Cal B Config.";
            // 
            // useMatchCalB
            // 
            this.useMatchCalB.AutoSize = true;
            this.useMatchCalB.Location = new System.Drawing.Point(37, 487);
            this.useMatchCalB.Name = "useMatchCalB";
            this.useMatchCalB.Size = new System.Drawing.Size(78, 17);
            this.useMatchCalB.TabIndex = 37;
            this.useMatchCalB.Text = "Use Match";
            this.useMatchCalB.UseVisualStyleBackColor = true;
            this.useMatchCalB.CheckedChanged += new System.EventHandler(this.useMatchInfoCalB_CheckedChanged);
            // 
            // optLenSuperWeightChkBoxCalB
            // 
            this.optLenSuperWeightChkBoxCalB.AutoSize = true;
            this.optLenSuperWeightChkBoxCalB.Location = new System.Drawing.Point(227, 489);
            this.optLenSuperWeightChkBoxCalB.Name = "optLenSuperWeightChkBoxCalB";
            this.optLenSuperWeightChkBoxCalB.Size = new System.Drawing.Size(176, 17);
            this.optLenSuperWeightChkBoxCalB.TabIndex = 39;
            this.optLenSuperWeightChkBoxCalB.Text = "Optimal Length Super-Weighing";
            this.optLenSuperWeightChkBoxCalB.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.EffectiveLengthNoteCalB);
            this.groupBox3.Controls.Add(this.phyLengthBRadioButton);
            this.groupBox3.Controls.Add(this.delayBRadioButton);
            this.groupBox3.Controls.Add(this.lengthBRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(360, 57);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(469, 48);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalB
            // 
            this.EffectiveLengthNoteCalB.AutoSize = true;
            this.EffectiveLengthNoteCalB.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNoteCalB.Location = new System.Drawing.Point(12, 34);
            this.EffectiveLengthNoteCalB.Name = "EffectiveLengthNoteCalB";
            this.EffectiveLengthNoteCalB.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNoteCalB.TabIndex = 6;
            this.EffectiveLengthNoteCalB.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNoteCalB.Visible = false;
            // 
            // phyLengthBRadioButton
            // 
            this.phyLengthBRadioButton.AutoSize = true;
            this.phyLengthBRadioButton.Location = new System.Drawing.Point(344, 19);
            this.phyLengthBRadioButton.Name = "phyLengthBRadioButton";
            this.phyLengthBRadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthBRadioButton.TabIndex = 5;
            this.phyLengthBRadioButton.Text = "Physical Length";
            this.phyLengthBRadioButton.UseVisualStyleBackColor = true;
            this.phyLengthBRadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // delayBRadioButton
            // 
            this.delayBRadioButton.AutoSize = true;
            this.delayBRadioButton.Location = new System.Drawing.Point(192, 19);
            this.delayBRadioButton.Name = "delayBRadioButton";
            this.delayBRadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayBRadioButton.TabIndex = 4;
            this.delayBRadioButton.Text = "Delay";
            this.delayBRadioButton.UseVisualStyleBackColor = true;
            this.delayBRadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthBRadioButton
            // 
            this.lengthBRadioButton.AutoSize = true;
            this.lengthBRadioButton.Checked = true;
            this.lengthBRadioButton.Location = new System.Drawing.Point(17, 19);
            this.lengthBRadioButton.Name = "lengthBRadioButton";
            this.lengthBRadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthBRadioButton.TabIndex = 3;
            this.lengthBRadioButton.TabStop = true;
            this.lengthBRadioButton.Text = "Effective Length";
            this.lengthBRadioButton.UseVisualStyleBackColor = true;
            this.lengthBRadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // matchInfoBtnCalB
            // 
            this.matchInfoBtnCalB.Location = new System.Drawing.Point(119, 481);
            this.matchInfoBtnCalB.Name = "matchInfoBtnCalB";
            this.matchInfoBtnCalB.Size = new System.Drawing.Size(90, 27);
            this.matchInfoBtnCalB.TabIndex = 38;
            this.matchInfoBtnCalB.Text = "Match Info";
            this.matchInfoBtnCalB.UseVisualStyleBackColor = true;
            this.matchInfoBtnCalB.Click += new System.EventHandler(this.matchInfoBtnCalB_Clicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.passivityCheckBoxCalB);
            this.groupBox2.Controls.Add(this.shortOffsetLengthCalBPE);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.openOffsetLengthCalBPE);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.reflectionTypeDropBoxCalB);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(20, 415);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(809, 61);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1)";
            // 
            // passivityCheckBoxCalB
            // 
            this.passivityCheckBoxCalB.AutoSize = true;
            this.passivityCheckBoxCalB.Location = new System.Drawing.Point(207, 27);
            this.passivityCheckBoxCalB.Name = "passivityCheckBoxCalB";
            this.passivityCheckBoxCalB.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBoxCalB.TabIndex = 48;
            this.passivityCheckBoxCalB.Text = "Enforce Passivity";
            this.passivityCheckBoxCalB.UseVisualStyleBackColor = true;
            // 
            // shortOffsetLengthCalBPE
            // 
            this.shortOffsetLengthCalBPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalBPE.Location = new System.Drawing.Point(724, 23);
            this.shortOffsetLengthCalBPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.shortOffsetLengthCalBPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            this.shortOffsetLengthCalBPE.Name = "shortOffsetLengthCalBPE";
            this.shortOffsetLengthCalBPE.Size = new System.Drawing.Size(75, 20);
            this.shortOffsetLengthCalBPE.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(579, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthCalBPE
            // 
            this.openOffsetLengthCalBPE.DecimalPlaces = 4;
            this.openOffsetLengthCalBPE.Location = new System.Drawing.Point(487, 24);
            this.openOffsetLengthCalBPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.openOffsetLengthCalBPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            this.openOffsetLengthCalBPE.Name = "openOffsetLengthCalBPE";
            this.openOffsetLengthCalBPE.Size = new System.Drawing.Size(89, 20);
            this.openOffsetLengthCalBPE.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(338, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Open-like Offset Length (mm)";
            // 
            // reflectionTypeDropBoxCalB
            // 
            this.reflectionTypeDropBoxCalB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reflectionTypeDropBoxCalB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reflectionTypeDropBoxCalB.FormattingEnabled = true;
            this.reflectionTypeDropBoxCalB.IntegralHeight = false;
            this.reflectionTypeDropBoxCalB.ItemHeight = 13;
            this.reflectionTypeDropBoxCalB.Items.AddRange(new object[] {
            "Short-Like",
            "Open-Like"});
            this.reflectionTypeDropBoxCalB.Location = new System.Drawing.Point(100, 24);
            this.reflectionTypeDropBoxCalB.Name = "reflectionTypeDropBoxCalB";
            this.reflectionTypeDropBoxCalB.Size = new System.Drawing.Size(75, 21);
            this.reflectionTypeDropBoxCalB.TabIndex = 32;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Reflection Type";
            // 
            // mtrlLineDefTableControlCalB
            // 
            this.mtrlLineDefTableControlCalB.Location = new System.Drawing.Point(14, 111);
            this.mtrlLineDefTableControlCalB.Name = "mtrlLineDefTableControlCalB";
            this.mtrlLineDefTableControlCalB.Size = new System.Drawing.Size(815, 298);
            this.mtrlLineDefTableControlCalB.TabIndex = 42;
            // 
            // lastLoadedBGrpBox
            // 
            this.lastLoadedBGrpBox.Controls.Add(this.kitNameBTextBox);
            this.lastLoadedBGrpBox.Controls.Add(this.loadBButton);
            this.lastLoadedBGrpBox.Controls.Add(this.saveBButton);
            this.lastLoadedBGrpBox.Location = new System.Drawing.Point(20, 514);
            this.lastLoadedBGrpBox.Name = "lastLoadedBGrpBox";
            this.lastLoadedBGrpBox.Size = new System.Drawing.Size(330, 61);
            this.lastLoadedBGrpBox.TabIndex = 41;
            this.lastLoadedBGrpBox.TabStop = false;
            this.lastLoadedBGrpBox.Text = "Last Loaded Kit Name";
            // 
            // kitNameBTextBox
            // 
            this.kitNameBTextBox.Location = new System.Drawing.Point(6, 25);
            this.kitNameBTextBox.MaxLength = 64;
            this.kitNameBTextBox.Name = "kitNameBTextBox";
            this.kitNameBTextBox.Size = new System.Drawing.Size(117, 20);
            this.kitNameBTextBox.TabIndex = 21;
            // 
            // loadBButton
            // 
            this.loadBButton.Location = new System.Drawing.Point(230, 15);
            this.loadBButton.Name = "loadBButton";
            this.loadBButton.Size = new System.Drawing.Size(90, 35);
            this.loadBButton.TabIndex = 7;
            this.loadBButton.Text = "Load Kit";
            this.loadBButton.UseVisualStyleBackColor = true;
            this.loadBButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // saveBButton
            // 
            this.saveBButton.Location = new System.Drawing.Point(134, 15);
            this.saveBButton.Name = "saveBButton";
            this.saveBButton.Size = new System.Drawing.Size(90, 35);
            this.saveBButton.TabIndex = 8;
            this.saveBButton.Text = "Save Kit";
            this.saveBButton.UseVisualStyleBackColor = true;
            this.saveBButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // restoreDefaultBBtn
            // 
            this.restoreDefaultBBtn.Location = new System.Drawing.Point(404, 529);
            this.restoreDefaultBBtn.Name = "restoreDefaultBBtn";
            this.restoreDefaultBBtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultBBtn.TabIndex = 40;
            this.restoreDefaultBBtn.Text = "Restore Defaults";
            this.restoreDefaultBBtn.UseVisualStyleBackColor = true;
            this.restoreDefaultBBtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // referencePlanLocationGrpBoxCalB
            // 
            this.referencePlanLocationGrpBoxCalB.Controls.Add(this.refPlaneLocMiddleCalB);
            this.referencePlanLocationGrpBoxCalB.Controls.Add(this.refPlaneLocEndCalB);
            this.referencePlanLocationGrpBoxCalB.Location = new System.Drawing.Point(14, 56);
            this.referencePlanLocationGrpBoxCalB.Name = "referencePlanLocationGrpBoxCalB";
            this.referencePlanLocationGrpBoxCalB.Size = new System.Drawing.Size(326, 49);
            this.referencePlanLocationGrpBoxCalB.TabIndex = 36;
            this.referencePlanLocationGrpBoxCalB.TabStop = false;
            this.referencePlanLocationGrpBoxCalB.Text = "Reference Plane Location";
            // 
            // refPlaneLocMiddleCalB
            // 
            this.refPlaneLocMiddleCalB.AutoSize = true;
            this.refPlaneLocMiddleCalB.Location = new System.Drawing.Point(220, 19);
            this.refPlaneLocMiddleCalB.Name = "refPlaneLocMiddleCalB";
            this.refPlaneLocMiddleCalB.Size = new System.Drawing.Size(100, 17);
            this.refPlaneLocMiddleCalB.TabIndex = 2;
            this.refPlaneLocMiddleCalB.Text = "Middle of Line 1";
            this.refPlaneLocMiddleCalB.UseVisualStyleBackColor = true;
            // 
            // refPlaneLocEndCalB
            // 
            this.refPlaneLocEndCalB.AutoSize = true;
            this.refPlaneLocEndCalB.Checked = true;
            this.refPlaneLocEndCalB.Location = new System.Drawing.Point(10, 19);
            this.refPlaneLocEndCalB.Name = "refPlaneLocEndCalB";
            this.refPlaneLocEndCalB.Size = new System.Drawing.Size(93, 17);
            this.refPlaneLocEndCalB.TabIndex = 1;
            this.refPlaneLocEndCalB.TabStop = true;
            this.refPlaneLocEndCalB.Text = "Ends of Line 1";
            this.refPlaneLocEndCalB.UseVisualStyleBackColor = true;
            // 
            // selectPortCalBGrpBox
            // 
            this.selectPortCalBGrpBox.Controls.Add(this.twoThreeCalB);
            this.selectPortCalBGrpBox.Controls.Add(this.oneFourCalB);
            this.selectPortCalBGrpBox.Controls.Add(this.twoFourCalB);
            this.selectPortCalBGrpBox.Controls.Add(this.oneThreeCalB);
            this.selectPortCalBGrpBox.Enabled = false;
            this.selectPortCalBGrpBox.Location = new System.Drawing.Point(14, 14);
            this.selectPortCalBGrpBox.Name = "selectPortCalBGrpBox";
            this.selectPortCalBGrpBox.Size = new System.Drawing.Size(922, 37);
            this.selectPortCalBGrpBox.TabIndex = 35;
            this.selectPortCalBGrpBox.TabStop = false;
            this.selectPortCalBGrpBox.Text = "Cal B Ports";
            // 
            // twoThreeCalB
            // 
            this.twoThreeCalB.AutoSize = true;
            this.twoThreeCalB.Location = new System.Drawing.Point(265, 14);
            this.twoThreeCalB.Name = "twoThreeCalB";
            this.twoThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalB.TabIndex = 11;
            this.twoThreeCalB.Text = "2,3";
            this.twoThreeCalB.UseVisualStyleBackColor = true;
            // 
            // oneFourCalB
            // 
            this.oneFourCalB.AutoSize = true;
            this.oneFourCalB.Location = new System.Drawing.Point(128, 14);
            this.oneFourCalB.Name = "oneFourCalB";
            this.oneFourCalB.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalB.TabIndex = 10;
            this.oneFourCalB.Text = "1,4";
            this.oneFourCalB.UseVisualStyleBackColor = true;
            // 
            // twoFourCalB
            // 
            this.twoFourCalB.AutoSize = true;
            this.twoFourCalB.Checked = true;
            this.twoFourCalB.Location = new System.Drawing.Point(421, 14);
            this.twoFourCalB.Name = "twoFourCalB";
            this.twoFourCalB.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalB.TabIndex = 9;
            this.twoFourCalB.TabStop = true;
            this.twoFourCalB.Text = "2,4";
            this.twoFourCalB.UseVisualStyleBackColor = true;
            // 
            // oneThreeCalB
            // 
            this.oneThreeCalB.AutoSize = true;
            this.oneThreeCalB.Location = new System.Drawing.Point(10, 14);
            this.oneThreeCalB.Name = "oneThreeCalB";
            this.oneThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalB.TabIndex = 8;
            this.oneThreeCalB.Text = "1,3";
            this.oneThreeCalB.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(449, 649);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 35);
            this.cancelButton.TabIndex = 28;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(340, 649);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 35);
            this.okButton.TabIndex = 27;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.applyButton_Clicked);
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 6;
            this.dielectricPE.Location = new System.Drawing.Point(325, 9);
            this.dielectricPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.dielectricPE.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(89, 20);
            this.dielectricPE.TabIndex = 112;
            this.dielectricPE.Value = new decimal(new int[] { 1, 0, 0, 262144 });
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(271, 11);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 113;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // TwoPortWFourPortMTRLCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 692);
            this.Name = "TwoPortWFourPortMTRLCoaxialDlg";
            this.Text = "Two Port Cal Setup(LRL/M,Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.tabCtrllor.ResumeLayout(false);
            this.calATab.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.lastLoadedAGrpBox.ResumeLayout(false);
            this.lastLoadedAGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            this.selectPortCalAGrpBox.ResumeLayout(false);
            this.selectPortCalAGrpBox.PerformLayout();
            this.calBTab.ResumeLayout(false);
            this.calBCheckBoxPanel.ResumeLayout(false);
            this.calBCheckBoxPanel.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            this.calBGrpBox.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            this.lastLoadedBGrpBox.ResumeLayout(false);
            this.lastLoadedBGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            this.selectPortCalBGrpBox.ResumeLayout(false);
            this.selectPortCalBGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// lengthRepRadioButton_CheckedChanged uses SelectedIndex to pick the cal: page 0 is Cal A
        /// and page 1 is Cal B.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtrllor;
        private System.Windows.Forms.TabPage calATab;
        private System.Windows.Forms.TabPage calBTab;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.GroupBox calAGrpBox;
        protected System.Windows.Forms.GroupBox referencePlanLocationGrpBoxCalA;
        protected System.Windows.Forms.RadioButton refPlaneLocMiddleCalA;
        protected System.Windows.Forms.RadioButton refPlaneLocEndCalA;
        protected System.Windows.Forms.GroupBox calBGrpBox;
        /// <summary>
        /// Controls whether Cal B is enabled, included in the match-info comparison, written by
        /// UpdateMTRLParams and flagged as used in the model.
        /// </summary>
        private System.Windows.Forms.CheckBox calBCheckBox;
        /// <summary>
        /// Shared by both cals' Load Kit and Save Kit buttons; each use resets title, filter and
        /// folder.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.Button okButton;
        protected System.Windows.Forms.Button restoreDefaultABtn;
        private System.Windows.Forms.GroupBox lastLoadedAGrpBox;
        private System.Windows.Forms.TextBox kitNameATextBox;
        protected System.Windows.Forms.Button loadAButton;
        protected System.Windows.Forms.Button saveAButton;
        protected System.Windows.Forms.NumericUpDown dielectricPE;
        protected System.Windows.Forms.Label dielectricLabel;
        private System.Windows.Forms.CheckBox calACheckBox;
        protected System.Windows.Forms.GroupBox selectPortCalAGrpBox;
        private System.Windows.Forms.RadioButton twoThreeCalA;
        private System.Windows.Forms.RadioButton oneFourCalA;
        private System.Windows.Forms.RadioButton twoFourCalA;
        private System.Windows.Forms.RadioButton oneThreeCalA;
        private System.Windows.Forms.GroupBox lastLoadedBGrpBox;
        private System.Windows.Forms.TextBox kitNameBTextBox;
        protected System.Windows.Forms.Button loadBButton;
        protected System.Windows.Forms.Button saveBButton;
        protected System.Windows.Forms.Button restoreDefaultBBtn;
        protected System.Windows.Forms.GroupBox referencePlanLocationGrpBoxCalB;
        protected System.Windows.Forms.RadioButton refPlaneLocMiddleCalB;
        protected System.Windows.Forms.RadioButton refPlaneLocEndCalB;
        protected System.Windows.Forms.GroupBox selectPortCalBGrpBox;
        private System.Windows.Forms.RadioButton twoThreeCalB;
        private System.Windows.Forms.RadioButton oneFourCalB;
        private System.Windows.Forms.RadioButton twoFourCalB;
        private System.Windows.Forms.RadioButton oneThreeCalB;
        private System.Windows.Forms.Panel calBCheckBoxPanel;
        /// <summary>
        /// Both tables are validated together by ValidateEntriesForMTRLTable, and their
        /// effectiveLengthCol header appears in the OK warning.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl mtrlLineDefTableControlCalA;
        private SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl mtrlLineDefTableControlCalB;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Label reflectionTypeLabel;
        private System.Windows.Forms.ComboBox reflectionTypeDropBoxCalA;
        protected System.Windows.Forms.Label openOffsetLengthLabel;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalAPE;
        protected System.Windows.Forms.Label shortOffsetLengthLabel;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalAPE;
        private System.Windows.Forms.CheckBox useMatchCalA;
        protected System.Windows.Forms.Button matchInfoBtnCalA;
        private System.Windows.Forms.CheckBox optLenSuperWeightChkBoxCalA;
        protected System.Windows.Forms.GroupBox lineRepresentationAGrpBox;
        protected System.Windows.Forms.Label EffectiveLengthNoteCalA;
        protected System.Windows.Forms.RadioButton phyLengthARadioButton;
        protected System.Windows.Forms.RadioButton delayARadioButton;
        protected System.Windows.Forms.RadioButton lengthARadioButton;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.RadioButton phyLengthBRadioButton;
        protected System.Windows.Forms.RadioButton delayBRadioButton;
        protected System.Windows.Forms.RadioButton lengthBRadioButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox optLenSuperWeightChkBoxCalB;
        protected System.Windows.Forms.Button matchInfoBtnCalB;
        private System.Windows.Forms.CheckBox useMatchCalB;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalBPE;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalBPE;
        protected System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox reflectionTypeDropBoxCalB;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label EffectiveLengthNoteCalB;
        /// <summary>
        /// Passed to the helper as enforcedPassivityCalA and enforcedPassivityCalB, and updated
        /// through EnforcedPassivityChangedEvent.
        /// </summary>
        private System.Windows.Forms.CheckBox passivityCheckBoxCalA;
        private System.Windows.Forms.CheckBox passivityCheckBoxCalB;

        #endregion
    }
}
