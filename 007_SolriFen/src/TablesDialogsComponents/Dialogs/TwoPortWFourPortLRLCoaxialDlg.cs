/*
 * Collects the settings for up to two LRL/LRX coaxial calibrations on a four-port setup, Cal A and
 * an optional Cal B, and writes them into the calibrator's LRX parameter subsets.
 * updateMTVariables drives the write: it sets the reference impedance, calls updateLRXParams,
 * which selects each tab in turn and runs the per-calibration update, and then pushes the port
 * choice. Each per-calibration update reads its tab's controls, scales the numbers, and maps
 * combo-box indices to device and reflection types through encodeDeviceType and
 * GetAppropriateReflectionTypeToUse. The CalAPort setter keeps the Cal A and Cal B port radio
 * buttons in complementary pairs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class TwoPortWFourPortLRLCoaxialDlg : BaseRFCalDlg
	{
        /// <summary>
        /// Filled from the base class's m_Connector in the constructor, after the designer code has
        /// run.
        /// </summary>
        protected ConnectorList      Connector;

        #region dialog control variables
        /// <summary>
        /// Read as a double into MTCalibrator.RefImpedance by updateMTVariables before any LRX
        /// parameters are written.
        /// </summary>
        protected NumericUpDown refImpedancePE;
        /// <summary>
        /// updateLRXParams switches this control's selected tab for each pass and then restores the
        /// tab the user had open.
        /// </summary>
        private TabControl tabCtrllor;
        private TabPage calATab;
        private TabPage calBTab;
        protected Label refImpedanceLabel;
        protected GroupBox calAGrpBox;
        private CheckBox calACheckBox;
        protected GroupBox selectPortCalAGrpBox;
        protected GroupBox referencePlanLocationGrpBoxCalA;
        protected RadioButton refPlaneLocMiddleCalA;
        protected RadioButton refPlaneLocEndCalA;
        private GroupBox bandDefGrpBoxCalA;
        private Panel numberOfBndPanelCalA;
        protected Label numberOfBandLOCalA;
        private RadioButton oneBandSelCalA;
        private Panel band2PanelCalA;
        private GroupBox band2GrpBoxCalA;
        private Panel band1PanelCalA;
        private GroupBox band1GrpBoxCalA;
        private RadioButton twoBandSelCalA;
        private GroupBox breakPtGrpBoxCalA;
        private Button calculateButtonCalA;
        protected RadioButton useRecommendValueCalA;
        protected TextBox bandBreakPtValueTextBoxCalA;
        protected RadioButton defineOwnValueCalA;
        protected NumericUpDown defineOwnValueCalAPE;
        protected TextBox device1LineCalA;
        protected Label device1LabelCalA;
        protected Button device2MatchInfoButtonCalA;
        protected ComboBox device2TypeSelCalA;
        protected Label device2LabelCalA;
        protected ComboBox typeOfReflectionB1CalA;
        protected Label b1TypeOfReflectionLOCalA;
        private GroupBox useMatchB1CalAGrpBox;
        private RadioButton usePort2MatchB1CalA;
        private RadioButton usePort1MatchB1CalA;
        private Panel lineLengthPanelB1CalA;
        private Panel useMatchB1PanelCalA;
        protected Label device2LineLengthLabelCalA;
        protected NumericUpDown device2LineLengthCalAPE;
        protected ComboBox typeOfReflectionB2CalA;
        protected Label b2TypeOfReflectionLOCalA;
        protected Button device4MatchInfoButtonCalA;
        protected Label device4LabelCalA;
        protected NumericUpDown device3LossFreqCalAPE;
        protected NumericUpDown device3LineLossCalAPE;
        protected Label device3LossFreqLabelCalA;
        protected Label device3LineLossLabelCalA;
        protected NumericUpDown device3LineLengthCalAPE;
        protected Label device3LineLengthLabelCalA;
        protected Label device3LabelCalA;
        protected ComboBox device3TypeSelCalA;
        protected ComboBox device4TypeSelCalA;
        private GroupBox reflectionComponentGrpBoxCalA;
        protected GroupBox calBGrpBox;
        private GroupBox reflectionComponentGrpBoxCalB;
        protected NumericUpDown shortOffsetLengthCalBPE;
        protected Label shortOffsetLengthLabelCalB;
        protected NumericUpDown openOffsetLengthCalBPE;
        protected Label openOffsetLengthLabelCalB;
        private GroupBox bandDefGrpBoxCalB;
        private Panel band2PanelCalB;
        private GroupBox breakPtGrpBoxCalB;
        protected RadioButton defineOwnValueCalB;
        protected NumericUpDown defineOwnValueCalBPE;
        protected RadioButton useRecommendValueCalB;
        protected TextBox bandBreakPtValueTextBoxCalB;
        private Button calculateButtonCalB;
        private GroupBox band2GrpBoxCalB;
        protected ComboBox device4TypeSelCalB;
        protected ComboBox device3TypeSelCalB;
        protected ComboBox typeOfReflectionB2CalB;
        protected Label b2TypeOfReflectionLOCalB;
        protected Button device4MatchInfoButtonCalB;
        protected Label device4LabelCalB;
        protected Label device3LabelCalB;
        private Panel band1PanelCalB;
        private GroupBox band1GrpBoxCalB;
        protected ComboBox typeOfReflectionB1CalB;
        protected Label b1TypeOfReflectionLOCalB;
        protected Button device2MatchInfoButtonCalB;
        protected ComboBox device2TypeSelCalB;
        protected Label device2LabelCalB;
        protected NumericUpDown device1LossFreqCalBPE;
        protected NumericUpDown device1LineLossCalBPE;
        protected Label device1LossFreqLabelCalB;
        protected Label device1LineLossLabelCalB;
        protected NumericUpDown device1LineLengthCalBPE;
        protected Label device1LineLengthLabelCalB;
        protected TextBox device1LineCalB;
        protected Label device1LabelCalB;
        private Panel numberOfBndPanelCalB;
        private RadioButton twoBandSelCalB;
        private RadioButton oneBandSelCalB;
        protected Label numberOfBandLOCalB;
        protected GroupBox referencePlanLocationGrpBoxCalB;
        protected RadioButton refPlaneLocMiddleCalB;
        protected RadioButton refPlaneLocEndCalB;
        /// <summary>
        /// Gates three things: the Cal B write in updateLRXParams, the SetCalBIsUsed flag in
        /// updateMTPortSelection, and the Cal B half of ValidateLineLength.
        /// </summary>
        private CheckBox calBCheckBox;
        protected GroupBox selectPortCalBGrpBox;
        protected Button cancelButton;
        protected Button okButton;
        private Panel tabBPanel;
        private Panel device3LinePanelCalA;
        private Panel device1LinePanelCalA;
        protected Label device1LineLengthLabelCalA;
        protected NumericUpDown device1LineLengthCalAPE;
        protected Label device1LineLossLabelCalA;
        protected Label device1LossFreqLabelCalA;
        protected NumericUpDown device1LineLossCalAPE;
        protected NumericUpDown device1LossFreqCalAPE;
        private Panel device1LinePanelCalB;
        private Panel device3LinePanelCalB;
        protected Label device3LineLengthLabelCalB;
        protected NumericUpDown device3LineLengthCalBPE;
        protected Label device3LineLossLabelCalB;
        protected NumericUpDown device3LineLossCalBPE;
        protected Label device3LossFreqLabelCalB;
        protected NumericUpDown device3LossFreqCalBPE;
        private Panel openLikePanelCalB;
        private Panel shortLikePanelCalB;
        private Panel shortLikePanelCalA;
        protected NumericUpDown shortOffsetLengthCalAPE;
        protected Label shortOffsetLengthLabelCalA;
        private Panel openLikePanelCalA;
        protected Label openOffsetLengthLabelCalA;
        protected NumericUpDown openOffsetLengthCalAPE;
        private Panel device2LineMatchPanelCalA;
        private Panel device4LineMatchPanelCalA;
        private Panel useMatchB2PanelCalA;
        private GroupBox useMatchB2CalAGrpBox;
        private RadioButton usePort2MatchB2CalA;
        private RadioButton usePort1MatchB2CalA;
        private Panel lineLengthPanelB2CalA;
        protected NumericUpDown device4LineLengthCalAPE;
        protected Label device4LineLengthLabelCalA;
        private Panel device2LineMatchPanelCalB;
        private Panel lineLengthPanelB1CalB;
        protected NumericUpDown device2LineLengthCalBPE;
        protected Label device2LineLengthLabelCalB;
        private Panel useMatchB1PanelCalB;
        private GroupBox useMatchB1CalBGrpBox;
        private RadioButton usePort2MatchB1CalB;
        private RadioButton usePort1MatchB1CalB;
        private Panel device4LineMatchPanelCalB;
        private Panel useMatchB2PanelCalB;
        private GroupBox useMatchB2CalBGrpBox;
        private RadioButton usePort2MatchB2CalB;
        private RadioButton usePort1MatchB2CalB;
        private Panel lineLengthPanelB2CalB;
        protected NumericUpDown device4LineLengthCalBPE;
        protected Label device4LineLengthLabelCalB;

        #endregion
        /// <summary>
        /// These eight port-pair buttons are checked only through updateCalAPort, one button on
        /// each tab per port choice.
        /// </summary>
        private RadioButton twoThreeCalA;
        private RadioButton oneFourCalA;
        private RadioButton twoFourCalA;
        private RadioButton oneThreeCalA;
        private RadioButton twoThreeCalB;
        private RadioButton oneFourCalB;
        private RadioButton twoFourCalB;
        private RadioButton oneThreeCalB;

        double upperFreqCalA = 0;
        double lowerFreqCalA = 0;
        double upperFreqCalB = 0;
        double lowerFreqCalB = 0;
        /// <summary>
        /// Starts as a collection for PortNumberEnum.CalPortTwo and can be swapped through CollObj.
        /// The update methods here do not use it.
        /// </summary>
        IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.CalPortTwo);


        /// <summary>
        /// The setter acts only when the value changes. On a change it also re-checks the radio
        /// buttons on both tabs, so assigning the current value again leaves the UI untouched.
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
                    updateCalAPort(value);
                }
            }
        }

        /// <summary>
        /// This initializer sets the backing field directly and so bypasses updateCalAPort. The
        /// radio buttons therefore keep their designer state until CalAPort is first changed.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TransmissionPort calAPort = TransmissionPort.P13;

        /// <summary>
        /// Unlike CalAPort, setting this property only stores the value and changes no control.
        /// </summary>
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
        /// P24 uses the two ports that the default Cal A pair, P13, leaves free.
        /// </summary>
        private TransmissionPort calBPort = TransmissionPort.P24;

        /// <summary>
        /// Each Cal A pair also checks the Cal B pair built from the remaining two ports. For
        /// example, P14 checks 1-4 on Cal A and 2-3 on Cal B. P12, P34 and any other value match no
        /// case, so no button changes.
        /// </summary>
        void updateCalAPort(TransmissionPort p)
        {
            switch (p)
            {
                case TransmissionPort.P13: 
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    break;

                case TransmissionPort.P14: 
                    oneFourCalA.Checked = true;
                    twoThreeCalB.Checked = true;
                    break;

                case TransmissionPort.P23: 
                    twoThreeCalA.Checked = true;
                    oneFourCalB.Checked = true;
                    break;

                case TransmissionPort.P24: 
                    twoFourCalA.Checked = true;
                    oneThreeCalB.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Gives outside code read and replace access to the one-port collection. The setter stores
        /// whatever it is given, null included.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            get
            {
                return collObj;
            }
            set
            {
                collObj = value;
            }

        }

        protected PortSel Port = new PortSel();

        /// <summary>
        /// Reads through to the base calibrator on every access rather than keeping its own copy.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXCal LRXParams
		{
			get
			{
				return base.MTCalibrator.LRXParams;
			}
		}
		/// <summary>
		/// Designer-managed container for the dialog's components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		

		/// <summary>
		/// InitializeComponent must run first, because the lines after it read controls and fields
		/// that the designer code creates.
		/// </summary>
		public TwoPortWFourPortLRLCoaxialDlg()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Connector = m_Connector;
            
            // The label shows the ohm symbol taken from Terminator.GreekOmega next to the
            // reference impedance field.
            refImpedanceLabel.Text	= "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

       
        
        protected bool ValidatePortSelection()
        {
            bool tempBool = true;
          
            return tempBool;           

        }

        /// <summary>
        /// Rejects the P12 and P34 pairings. These are exactly the Cal A values that updateCalAPort
        /// has no case for, so no matching Cal B pair could be shown for them.
        /// </summary>
        protected bool ValidateAppropriatePortSelection()
        {
            bool b = true;
            if(calAPort == TransmissionPort.P12 || calAPort == TransmissionPort.P34)
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Sends the calAPort field to the calibrator, while Cal B is passed on only as a used or
        /// not-used flag taken from its check box.
        /// </summary>
        void updateMTPortSelection()
        {
            MTCalibrator.LRXParams.LRXSubSetCollections.SetCalAPort(calAPort);
            if(calBCheckBox.Checked)
                MTCalibrator.LRXParams.LRXSubSetCollections.SetCalBIsUsed(true);
            else
                MTCalibrator.LRXParams.LRXSubSetCollections.SetCalBIsUsed(false);
        }

		/// <summary>
		/// Maps a combo-box index to a device type for one standard in the given subset. For
		/// DUTInputStandard and TransmissionStandard, 0 means OPEN and 1 means SHORT. For
		/// DUTOutputStandard, 0 means OPEN, 1 means LINE and 2 means DELAYLINE. Any other index,
		/// including -1 when nothing is selected, leaves the device's Type as it was.
		/// </summary>
		protected void encodeDeviceType(int index, LRXDevicesNum deviceNum, ILRXSubSet LRXport)
		{
            if(deviceNum == LRXDevicesNum.DUTInputStandard || deviceNum == LRXDevicesNum.TransmissionStandard)  // Comboboxes 2 and 4
            {
                switch(index)
                {
                    case 0: 
                        LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.OPEN;
                        break;

                    case 1: 
                        LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.SHORT;
                        break;
                }
            }
            else if(deviceNum == LRXDevicesNum.DUTOutputStandard) 
            {
                switch(index)
                {
                    case 0:
                        {
                            LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.OPEN;
                            break;
                        }
                    case 1:
                        {
                            LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.LINE;
                            // For a LINE, the output standard copies the line model of the
                            // Connection device. The update methods therefore write the thru line
                            // before calling here, so the copy picks up the new values.
                            LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[LRXDevicesNum.Connection].LineModel.Length;
                            LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[LRXDevicesNum.Connection].LineModel.LineLoss;
                            LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[LRXDevicesNum.Connection].LineModel.RefFrequency;
                            break;
                        }
                    case 2:
                        {
                            LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.DELAYLINE;
                            // A DELAYLINE copies DUTInputStandard's line model as it stands when
                            // this runs. In the update methods that is before device 2's length
                            // field is written, and the visible device 3 fields then overwrite all
                            // three values.
                            LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[LRXDevicesNum.DUTInputStandard].LineModel.Length;
                            LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[LRXDevicesNum.DUTInputStandard].LineModel.LineLoss;
                            LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[LRXDevicesNum.DUTInputStandard].LineModel.RefFrequency;
                            break;
                        }
                }
            }
		}

	
        /// <summary>
        /// Index 0 gives USE_SHORT_LIKE, 1 gives USE_OPEN_LIKE and 2 gives USE_THROUGH. Any other
        /// index, such as -1 for an empty selection, returns the USE_OPEN_LIKE default set before
        /// the switch.
        /// </summary>
        protected LRXReflectionTypeUse GetAppropriateReflectionTypeToUse(int index)
        {
            LRXReflectionTypeUse tempType = LRXReflectionTypeUse.USE_OPEN_LIKE;
   
            switch(index)
            {
                case 0:
                    tempType = LRXReflectionTypeUse.USE_SHORT_LIKE;
                    break;

                case 1:
                    tempType = LRXReflectionTypeUse.USE_OPEN_LIKE;
                    break;

                case 2:
                    tempType = LRXReflectionTypeUse.USE_THROUGH;
                    break;
            }
            return tempType;
        }

        /// <summary>
        /// Copies the Cal A tab into subset CalNumOne of LRXParamsColl. Fields whose controls are
        /// not Visible are skipped and keep their earlier values in the subset.
        /// </summary>
        protected virtual void updateLRXParamsCalA()
        {
            try
            {
                ILRXSubSet tempSub = LRXParamsColl[CalNum.CalNumOne];

                // Only the two radio buttons are tested: if End is not checked, the location
                // becomes AtMiddle.
                if(refPlaneLocEndCalA.Checked)
                {
                    tempSub.RefPlaneLocation = LRXRefPlaneLocation.AtEnd;
                }
                else
                {
                    tempSub.RefPlaneLocation = LRXRefPlaneLocation.AtMiddle;
                }
                if(oneBandSelCalA.Checked)
                {
                    tempSub.NumBands = 1;
                }
                else
                {
                    tempSub.NumBands = 2;
                }
                ILRXDevice thruLine = tempSub.LRXDevice[LRXDevicesNum.Connection];
                // Each NumericUpDown decimal is converted to double and scaled. Length is divided
                // by 1000, so 25 becomes 0.025. Loss is multiplied by 1000, and frequency by 1e9,
                // so 2.5 becomes 2.5e9.
                thruLine.LineModel.Length     = Convert.ToDouble(device1LineLengthCalAPE.Value)/1000;
                thruLine.LineModel.LineLoss = Convert.ToDouble(device1LineLossCalAPE.Value) * 1000;
                thruLine.LineModel.RefFrequency = Convert.ToDouble(device1LossFreqCalAPE.Value) * 1.0e9;
                // This must run after the thru line is written, because index 1 for device 3
                // copies the Connection line model.
                encodeDeviceType(device2TypeSelCalA.SelectedIndex, LRXDevicesNum.DUTInputStandard, tempSub);

                encodeDeviceType(device3TypeSelCalA.SelectedIndex, LRXDevicesNum.DUTOutputStandard, tempSub);

                encodeDeviceType(device4TypeSelCalA.SelectedIndex, LRXDevicesNum.TransmissionStandard, tempSub);

                // Visible is false for a hidden field and also for one on a hidden tab or panel.
                // Such a length is left unchanged rather than overwritten.
                if(device2LineLengthCalAPE.Visible)
                    tempSub.LRXDevice[LRXDevicesNum.DUTInputStandard].LineModel.Length   = Convert.ToDouble(device2LineLengthCalAPE.Value)/1000;
                if(device3LineLengthCalAPE.Visible)
                {
                    tempSub.LRXDevice[LRXDevicesNum.DUTOutputStandard].LineModel.Length  = Convert.ToDouble(device3LineLengthCalAPE.Value)/1000;
                    tempSub.LRXDevice[LRXDevicesNum.DUTOutputStandard].LineModel.LineLoss  = Convert.ToDouble(device3LineLossCalAPE.Value) * 1000;
                    tempSub.LRXDevice[LRXDevicesNum.DUTOutputStandard].LineModel.RefFrequency   = Convert.ToDouble(device3LossFreqCalAPE.Value) * 1.0e9;
                }
                if(device4LineLengthCalAPE.Visible)
                    tempSub.LRXDevice[LRXDevicesNum.TransmissionStandard].LineModel.Length   = Convert.ToDouble(device4LineLengthCalAPE.Value)/1000;

                tempSub.Band1ReflectionTypeToUse        = GetAppropriateReflectionTypeToUse(typeOfReflectionB1CalA.SelectedIndex);
                tempSub.Band2ReflectionTypeToUse        = GetAppropriateReflectionTypeToUse(typeOfReflectionB2CalA.SelectedIndex);

                // A checked port 1 button gives A_MATCH, and anything else gives B_MATCH. This is
                // written only while the panel is shown.
                if(useMatchB1PanelCalA.Visible)
                {
                    if(usePort1MatchB1CalA.Checked)
                    {
                        tempSub.LRXDevice[LRXDevicesNum.DUTInputStandard].MatchModel.MatchUseInALRM = LRXMatchType.A_MATCH;
                    }
                    else
                    {
                        tempSub.LRXDevice[LRXDevicesNum.DUTInputStandard].MatchModel.MatchUseInALRM = LRXMatchType.B_MATCH;
                    }
                }
                if(useMatchB2PanelCalA.Visible)
                {
                    if(usePort1MatchB2CalA.Checked)
                    {
                        tempSub.LRXDevice[LRXDevicesNum.TransmissionStandard].MatchModel.MatchUseInALRM = LRXMatchType.A_MATCH;
                    }
                    else
                    {
                        tempSub.LRXDevice[LRXDevicesNum.TransmissionStandard].MatchModel.MatchUseInALRM = LRXMatchType.B_MATCH;
                    }
                }

                // Either value is scaled by 1e9, so an entry of 3 becomes a break point of 3e9.
                if(useRecommendValueCalA.Checked)
                    tempSub.BreakPointFrequency = Convert.ToDouble(bandBreakPtValueTextBoxCalA.Text)*1.0e9;
                else
                     tempSub.BreakPointFrequency = Convert.ToDouble(defineOwnValueCalAPE.Value)*1.0e9;

                // Offset lengths are divided by 1000, the same scaling as the line lengths, and
                // each is written only while its short-like or open-like panel is shown.
                if(shortLikePanelCalA.Visible)
                    tempSub.ReflectComponent.ShortLike.OffsetLength	   =	Convert.ToDouble(shortOffsetLengthCalAPE.Value)/1000;
                if(openLikePanelCalA.Visible)
                    tempSub.ReflectComponent.OpenLike.OffsetLength	   =	Convert.ToDouble(openOffsetLengthCalAPE.Value)/1000;
            }
            catch (Exception excep)
            {
                // The error is logged and then rethrown, so updateLRXParams stops before setting
                // SendCommit.
                WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial paramsCalA: "+excep.Message);
                throw (excep);
            }
        }

        /// <summary>
        /// Works like updateLRXParamsCalA, but on subset CalNumTwo and the Cal B tab's controls,
        /// with the same scaling and the same skipping of hidden fields.
        /// </summary>
        protected virtual void updateLRXParamsCalB()
        {
            try
            {
                ILRXSubSet tempSub = LRXParamsColl[CalNum.CalNumTwo];

                if(refPlaneLocEndCalB.Checked)
                {
                    tempSub.RefPlaneLocation = LRXRefPlaneLocation.AtEnd;
                }
                else
                {
                    tempSub.RefPlaneLocation = LRXRefPlaneLocation.AtMiddle;
                }
                if(oneBandSelCalB.Checked)
                {
                    tempSub.NumBands = 1;
                }
                else
                {
                    tempSub.NumBands = 2;
                }
                ILRXDevice thruLine = tempSub.LRXDevice[LRXDevicesNum.Connection];
                thruLine.LineModel.Length     = Convert.ToDouble(device1LineLengthCalBPE.Value)/1000;
                thruLine.LineModel.LineLoss = Convert.ToDouble(device1LineLossCalBPE.Value) * 1000;
                thruLine.LineModel.RefFrequency = Convert.ToDouble(device1LossFreqCalBPE.Value) * 1.0e9;

                // As in Cal A, this comes after the thru line write, so a LINE on device 3 copies
                // the new Connection values.
                encodeDeviceType(device2TypeSelCalB.SelectedIndex, LRXDevicesNum.DUTInputStandard, tempSub);

                encodeDeviceType(device3TypeSelCalB.SelectedIndex, LRXDevicesNum.DUTOutputStandard, tempSub);

                encodeDeviceType(device4TypeSelCalB.SelectedIndex, LRXDevicesNum.TransmissionStandard, tempSub);

                if(device2LineLengthCalBPE.Visible)
                    tempSub.LRXDevice[LRXDevicesNum.DUTInputStandard].LineModel.Length   = Convert.ToDouble(device2LineLengthCalBPE.Value)/1000;
                if(device3LineLengthCalBPE.Visible)
                {
                    tempSub.LRXDevice[LRXDevicesNum.DUTOutputStandard].LineModel.Length  = Convert.ToDouble(device3LineLengthCalBPE.Value)/1000;
                    tempSub.LRXDevice[LRXDevicesNum.DUTOutputStandard].LineModel.LineLoss  = Convert.ToDouble(device3LineLossCalBPE.Value) * 1000;
                    tempSub.LRXDevice[LRXDevicesNum.DUTOutputStandard].LineModel.RefFrequency   = Convert.ToDouble(device3LossFreqCalBPE.Value) * 1.0e9;
                }
                if(device4LineLengthCalBPE.Visible)
                    tempSub.LRXDevice[LRXDevicesNum.TransmissionStandard].LineModel.Length   = Convert.ToDouble(device4LineLengthCalBPE.Value)/1000;

               
                tempSub.Band1ReflectionTypeToUse        = GetAppropriateReflectionTypeToUse(typeOfReflectionB1CalB.SelectedIndex);
                tempSub.Band2ReflectionTypeToUse        = GetAppropriateReflectionTypeToUse(typeOfReflectionB2CalB.SelectedIndex);

				if(useMatchB1CalBGrpBox.Visible)
				{
					if(usePort1MatchB1CalB.Checked)
					{
						tempSub.LRXDevice[LRXDevicesNum.DUTInputStandard].MatchModel.MatchUseInALRM = LRXMatchType.A_MATCH;
					}
					else
					{
						tempSub.LRXDevice[LRXDevicesNum.DUTInputStandard].MatchModel.MatchUseInALRM = LRXMatchType.B_MATCH;
					}
				}
				if(useMatchB2PanelCalB.Visible)
				{
					if(usePort1MatchB2CalB.Checked)
					{
						tempSub.LRXDevice[LRXDevicesNum.TransmissionStandard].MatchModel.MatchUseInALRM = LRXMatchType.A_MATCH;
					}
					else
					{
						tempSub.LRXDevice[LRXDevicesNum.TransmissionStandard].MatchModel.MatchUseInALRM = LRXMatchType.B_MATCH;
					}
				}

				if(useRecommendValueCalB.Checked)
					tempSub.BreakPointFrequency = Convert.ToDouble(bandBreakPtValueTextBoxCalB.Text)*1.0e9;
				else
					tempSub.BreakPointFrequency = Convert.ToDouble(defineOwnValueCalBPE.Value)*1.0e9;

                if(shortLikePanelCalB.Visible)
                    tempSub.ReflectComponent.ShortLike.OffsetLength	   =	Convert.ToDouble(shortOffsetLengthCalBPE.Value)/1000;
                if(openLikePanelCalB.Visible)
                    tempSub.ReflectComponent.OpenLike.OffsetLength	   =	Convert.ToDouble(openOffsetLengthCalBPE.Value)/1000;
            }
            catch (Exception excep)
            {
                // The error is logged and rethrown to updateLRXParams, which logs it again.
                WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial paramsCalB: "+excep.Message);
                throw (excep);
            }
        }
        
        /// <summary>
        /// Both calibrations are written here. The Cal B pass runs only when its check box is
        /// ticked, so an unticked Cal B keeps whatever values it held before. Failures are logged
        /// and passed to the caller, and no commit is requested for a partial update.
        /// </summary>
        protected virtual void updateLRXParams()
        {
            try
            {
                // In WinForms, controls on a tab page that is not selected report Visible as
                // false. Each pass therefore selects its tab first, otherwise every Visible-gated
                // field would be skipped. The original tab is kept so it can be restored
                // afterwards.
                TabPage temp = tabCtrllor.SelectedTab;
                tabCtrllor.SelectedTab = calATab;
                updateLRXParamsCalA();
                if(calBCheckBox.Checked)
                {
                    tabCtrllor.SelectedTab = calBTab;
                    updateLRXParamsCalB();
                }
                tabCtrllor.SelectedTab = temp;
                // The commit flag is raised only once both updates have completed.
                SendCommit = true;
            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial params: "+excep.Message);
                // A bare throw passes the exception on with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// The order matters: reference impedance first, then the LRX subsets, then the port
        /// selection. Exceptions are logged here and not passed on, so the caller is not told of a
        /// failure. A throw in updateMTPortSelection still leaves SendCommit as updateLRXParams set
        /// it.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {	
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
                updateLRXParams();
                updateMTPortSelection();
                SendCommit = true;
            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Error in updating response params: "+excep.Message);
            }
        }

        /// <summary>
        /// The two checks are chained with else-if, so at most one error box appears per call. The
        /// port pair is checked only if the first check passes.
        /// </summary>
        protected virtual bool ValidateEntries()
        {
            bool b = true;

            if(!ValidatePortSelection())
            {
                b = false;
                 MessageBox.Show(this, "# of ports selected for Cal A does not equal to two.", "Not Allowed.", 
                    MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            else if(!ValidateAppropriatePortSelection())
            {
                b = false;
                 MessageBox.Show(this, "1-2 and 3-4 combos are not allowed.  Please select a different port pair.", "Not Allowed.", 
                    MessageBoxButtons.OK,MessageBoxIcon.Error);

            }

            return b;
        }

        /// <summary>
		///Verify that the first line lengths for DUT input and output are the same.
		///If not, set the lengths to be the same, based on which standard is being
        ///used (line or delay line), and reflect that  in the GUI.
		/// </summary>
		private bool ValidateLineLength()
		{
			bool resultCalA = false;
            // When device 2's length is hidden, the equality check is skipped and the result stays
            // false.
            if(device2LineLengthCalAPE.Visible)
            {
                if(device1LineLengthCalAPE.Value == device2LineLengthCalAPE.Value)
                {
                    resultCalA = true;
                }
            }

            if(resultCalA == false)
            {
                if(device3TypeSelCalA.Visible)
                {
                    // Any index other than 1 or 2 leaves device 3's length as it is.
                    switch (device3TypeSelCalA.SelectedIndex)
                    {
                        case 1:
                        {
                            device3LineLengthCalAPE.Value = device1LineLengthCalAPE.Value;
							break;
                        }
                        // Index 2, "Use device 2", takes the device 2 length.
                        case 2:
                        {
                            device3LineLengthCalAPE.Value = device2LineLengthCalAPE.Value;
							break;
                        }
                    }

                    // The copied device 3 length counts as valid only when device 4's length field
                    // is shown and equal to it.
                    if(device4LineLengthCalAPE.Visible)  //use line only.
                    {
                        if(device3LineLengthCalAPE.Value == device4LineLengthCalAPE.Value)
                        {
                            resultCalA = true;
                        }
                    }
                } 
            }

			// Cal B is examined only when Cal A failed and the Cal B box is ticked, and it reuses
			// the same result variable.
			if((resultCalA == false) && (calBCheckBox.Checked))
			{
				if(device2LineLengthCalBPE.Visible)
				{
					if(device1LineLengthCalBPE.Value == device2LineLengthCalBPE.Value)
					{
						resultCalA = true;
					}
				}
				if(resultCalA == false)
				{
					if(device3TypeSelCalB.Visible)
					{
						switch (device3TypeSelCalB.SelectedIndex)
						{
							case 1:
							{
								device3LineLengthCalBPE.Value = device1LineLengthCalBPE.Value;
								break;
							}
							case 2:
							{
								device3LineLengthCalBPE.Value = device2LineLengthCalBPE.Value;
								break;
							}
						}
						if(device4LineLengthCalBPE.Visible)  //use line only.
						{
							if(device3LineLengthCalBPE.Value == device4LineLengthCalBPE.Value)
							{
								resultCalA = true;
							}
						}
					} 
				}
			}
			// True if either calibration passed its check. When Cal A passes, Cal B is neither
			// checked nor adjusted.
			return resultCalA;
		}
	}
}
