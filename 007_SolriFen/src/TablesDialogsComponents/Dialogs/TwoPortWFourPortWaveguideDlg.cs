/*
 * Runs a Windows Forms dialog that sets up one or two two-port calibrations on a four-port
 * waveguide system: Cal A on any two ports the user ticks, Cal B on the remaining two. On
 * subscribe, updateThisForm copies MTCalibrator settings into the controls. The OK handler
 * requires exactly two ticked Cal A ports, then updateMTVariables writes the controls back into
 * MTCalibrator. checkedPorts mirrors the Cal A check boxes, and SetAppropriatePort turns it into
 * the calAPort/calBPort pair that keys the TransmissionPorts entries. The waveguide kit combo
 * keeps a kit id per method family in fields until it is written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using CalMethod_Type = AC_MiddleTierPublic.MTEnum.CalMethod;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// A dialog to setup Two port cal in N1 Waveguide method.  In this case, calA can be any set of ports; while calB set is automatically determined from calA is known
    /// </summary>
    public class TwoPortWFourPortWaveguideDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Taken from the base class's m_Connector in the constructor. updateThisForm gives it
        /// MTCalibrator, LineType and CalMethod before connector types, labels or kit encodings are
        /// read from it.
        /// </summary>
        private ConnectorList Connector;

        protected Button cancelButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Button applyButton;

        /// <summary>
        /// One entry per test port, indexed by PortNumberEnum Port1 to Port4, used for the port
        /// connector labels.
        /// </summary>
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.Port4);//this is the list of user selection in the form
        /// <summary>
        /// The setter replaces the whole collection; the label and connector-info helpers read
        /// entries from whichever collection is current.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            set { collObj = value; }
            get { return collObj; }
        }
        private CheckBox p4CalACheckBox;
        private CheckBox p3CalACheckBox;
        private CheckBox p2CalACheckBox;
        private CheckBox p1CalACheckBox;
        protected Label calALoadNote;
        private RadioButton calABBLoadSel;
        private RadioButton calASlidingLoadSel;
        private CheckBox calACheckBox;
        private RadioButton calA1P2PRSel;
        private RadioButton calA1P2PFSel;
        private RadioButton calAFull2PortSel;
        private Label calAFrequencyLO;
        private NumericUpDown calAFrequencyPE;
        private Label calALossLO;
        private NumericUpDown calALossPE;
        private Label calAImpedanceLO;
        private NumericUpDown calAImpedancePe;
        private PictureBox calACalculator;
        private Label calALengthLO;
        private NumericUpDown calALengthPE;
        protected Label calASelectLineLO;
        private ComboBox calALineSelect;
        private Label calBFrequencyLO;
        private NumericUpDown calBFrequencyPE;
        private Label calBLossLO;
        private NumericUpDown calBLossPE;
        private Label calBImpedanceLO;
        private NumericUpDown calBImpedancePe;
        private PictureBox calBCalculator;
        private Label calBLengthLO;
        private NumericUpDown calBLengthPE;
        protected Label calBSelectLineLO;
        private ComboBox calBLineSelect;

        protected Label calBLoadNote;
        private RadioButton calBBBLoadSel;
        private RadioButton calBSlidingLoadSel;
        /// <summary>
        /// Mirror of the four Cal A port check boxes, indexed by PortNumberEnum. SetAppropriatePort
        /// and ValidatePortSelection read this list, not the boxes. Code that changes a box while
        /// insideCheckChangeRoutine is set must therefore update the list itself.
        /// </summary>
        private PortList checkedPorts = null;
        /// <summary>
        /// Port the user ticked most recently. updateCalACheckMark never unticks it, so adding a
        /// third port drops an older one instead. Starts at Port1.
        /// </summary>
        private PortNumberEnum lastCheckedPort = PortNumberEnum.Port1;
        private CheckBox calBCheckBox;
        private RadioButton calB1P2PRSel;
        private RadioButton calB1P2PFSel;
        private RadioButton calBFull2PortSel;
        private CheckBox p4CalBCheckBox;
        private CheckBox p3CalBCheckBox;
        private CheckBox p2CalBCheckBox;
        private CheckBox p1CalBCheckBox;
        protected GroupBox calAGrpBox;
        protected GroupBox calBGrpBox;
        protected GroupBox selectPortCalAGrpBox;
        protected GroupBox calALoadTypeGrpBox;
        protected GroupBox calACalTypeGrpBox;
        protected GroupBox calAThruRecipInfoGrpBox;
        protected GroupBox calBThruRecipInfoGrpBox;
        protected GroupBox calBLoadTypeGrpBox;
        protected GroupBox calBCalTypeGrpBox;
        protected GroupBox selectPortCalBGrpBox;
        protected Label warningLabel;
        protected Label waveguideKitLabel;
        /// <summary>
        /// Kit ids for the three method families. updateConnectorInfo loads them and
        /// waveguideParamSel_SelectedIndexChanged changes them. updateMTVariables writes only the
        /// one matching CalMethod back to MTCalibrator.
        /// </summary>
        private SOLXWaveGuideKitId SOLXWaveguideId = SOLXWaveGuideKitId.Installed;
        private SSLTWaveGuideKitId SSLTWaveguideId = SSLTWaveGuideKitId.WR42;
        private SSSTWaveGuideKitId SSSTWaveguideId = SSSTWaveGuideKitId.Installed;
        protected Button connectorInfoButton;
        protected ComboBox waveguideParamSel;
        private Panel calBPanel;
        /// <summary>
        /// The defaults, S21 for Cal A and S43 for Cal B, match the designer's initial ticks: Cal A
        /// ports 1 and 2, Cal B ports 3 and 4.
        /// </summary>
        private TransmissionPort calAPort = TransmissionPort.parameterS21;
        protected PortSel Port = new PortSel();
        private TransmissionPort calBPort = TransmissionPort.parameterS43;
        private IContainer components = null;
        /// <summary>
        /// Assigning a different pair ticks the matching Cal A boxes through updateCalAPort;
        /// assigning the current value does nothing.
        /// </summary>
        protected TransmissionPort CalAPort
        {
            set
            {
                if (calAPort != value)
                {
                    calAPort = value;
                    updateCalAPort(value);
                }
            }
            get
            {
                return calAPort;
            }
        }
        /// <summary>
        /// Unlike CalAPort, setting this only stores the value; updatePortBPorts drives the Cal B
        /// boxes from the Cal A ticks.
        /// </summary>
        protected TransmissionPort CalBPort
        {
            set
            {
                calBPort = value;
            }
            get
            {
                return calBPort;
            }
        }
        /// <summary>
        /// Ticks exactly the two Cal A boxes named by the pair. Each box whose state changes raises
        /// CalAPortCheckBox_CheckedChanged, which updates checkedPorts. Example going from S21 to
        /// S31: unticking Port2 clears its entry, then ticking Port3 makes two ticks.
        /// SetAppropriatePort then yields S31 for Cal A and S42 for Cal B, and updatePortBPorts
        /// ticks Cal B ports 2 and 4. A value outside the six listed pairs leaves the boxes
        /// unchanged.
        /// </summary>
        private void updateCalAPort(TransmissionPort p)
        {
            switch (p)
            {
                case TransmissionPort.parameterS21:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = false;
                    break;
                case TransmissionPort.parameterS31:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = false;
                    break;
                case TransmissionPort.parameterS41:
                    p1CalACheckBox.Checked = true;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = true;
                    break;
                case TransmissionPort.parameterS32:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = false;
                    break;
                case TransmissionPort.parameterS42:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = true;
                    p3CalACheckBox.Checked = false;
                    p4CalACheckBox.Checked = true;
                    break;
                case TransmissionPort.parameterS43:
                    p1CalACheckBox.Checked = false;
                    p2CalACheckBox.Checked = false;
                    p3CalACheckBox.Checked = true;
                    p4CalACheckBox.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Tells UpdateFormCalType which group of cal type radio buttons to set.
        /// </summary>
        private enum CalTypeConfig
        {
            CalConfigA,
            CalConfigB
        };

        public TwoPortWFourPortWaveguideDlg()
        {
            // The designer ticks Cal A ports 1 and 2 before attaching their CheckedChanged
            // handler, so no handler fills checkedPorts; the two entries are seeded by hand below.
            // The designer's "Ohms" text in three labels is replaced with the omega symbol.
            InitializeComponent();
            Connector = m_Connector;
            checkedPorts = new PortList(PortNumberEnum.Port4);
            checkedPorts[PortNumberEnum.Port1] = true;
            checkedPorts[PortNumberEnum.Port2] = true;
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            calAImpedanceLO.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
            calBImpedanceLO.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
            
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // On subscribe the form is refreshed from MTCalibrator first. Then one handler is
            // hooked to the ValueChangedEvent of three user-defined kit dialogs taken from
            // DialogCollections. Unsubscribing with new delegate instances works because delegates
            // to the same method on the same object compare equal.
            if (subscribe)
            {
                updateThisForm();
                (DialogCollections["UserDefineSOLLDialog"] as UserDefineSOLLDlg).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWFourPortWaveguideDlg_ValueChangedEvent);
                (DialogCollections["UserDefineSSLLDialog"] as UserDefineSSLLDlg).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWFourPortWaveguideDlg_ValueChangedEvent);
                (DialogCollections["UserDefineWvgdSSSDialog"] as UserDefineWaveguideSSSDlg).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWFourPortWaveguideDlg_ValueChangedEvent);

            }
            else
            {
                (DialogCollections["UserDefineSOLLDialog"] as UserDefineSOLLDlg).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWFourPortWaveguideDlg_ValueChangedEvent);
                (DialogCollections["UserDefineSSLLDialog"] as UserDefineSSLLDlg).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWFourPortWaveguideDlg_ValueChangedEvent);
                (DialogCollections["UserDefineWvgdSSSDialog"] as UserDefineWaveguideSSSDlg).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWFourPortWaveguideDlg_ValueChangedEvent);
            }

        }
        void TwoPortWFourPortWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // Any value change in those dialogs rebuilds the waveguide kit list and its selection
            // from Connector and MTCalibrator.
            updateConnectorInfo();
        }

        protected virtual void updateConnectorInfo()
        {
            // The designer's items are replaced by Connector.ConnectorType after
            // getCorrectConnectorType. For the current method family, the kit id is then read from
            // MTCalibrator and its encoded name assigned to Text. On a DropDownList combo this
            // selects the matching item and raises SelectedIndexChanged, which decodes the id back
            // into the same field. Other methods leave the cleared list with no selection.
            waveguideParamSel.Items.Clear();
            Connector.getCorrectConnectorType();
            waveguideParamSel.Items.AddRange(Connector.ConnectorType);
            switch (CalMethod)
            {
                case CalMethod_Type.N1SOLT:
                case CalMethod_Type.N1SOLR:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    waveguideParamSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case CalMethod_Type.N1SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    waveguideParamSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;
                case CalMethod_Type.N1SSST:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    waveguideParamSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                    break;
            }

        }

        private void updateWarning()
        {
            // The red SOLT/R warning is shown only for N1SOLT and N1SOLR; every other method hides
            // it.
            switch (CalMethod)
            {
                case CalMethod_Type.N1SOLT:
                case CalMethod_Type.N1SOLR:
                    warningLabel.Visible = true;
                    break;
                default:
                    warningLabel.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Load type settings per calibration (CalA, CalB), read and written directly in
        /// MTCalibrator.
        /// </summary>
        private ILoadTypeSubSetCollection MTLoadType
        {
            get
            {
                return MTCalibrator.LoadTypeCollection;
            }
        }

        protected virtual void updateThisForm()//this routine will update the form contents in two cal box
        {
            // Connector receives the calibrator, line type and method before anything reads labels
            // or kit lists from it.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            updateWarning();
            // Cal type radios are set before the port pair. A stored type other than the three
            // handled leaves that group's radios as they were.
            UpdateFormCalType(CalTypeConfig.CalConfigA, MTCalibrator.TwoPortCalSubSet[CalNum.CalA].CalType);
            UpdateFormCalType(CalTypeConfig.CalConfigB, MTCalibrator.TwoPortCalSubSet[CalNum.CalB].CalType);
            // The CalAPort setter ticks the Cal A boxes when the stored pair differs. The
            // resulting check box events rerun SetAppropriatePort, which also recomputes calBPort.
            // The next assignment then replaces calBPort with the stored Cal B pair.
            CalAPort = MTCalibrator.TwoPortCalSubSet[CalNum.CalA].PortSelection;
            CalBPort = MTCalibrator.TwoPortCalSubSet[CalNum.CalB].PortSelection;
            // Model values are scaled to display units: length ×1000 gives mm (0.0125 → 12.5),
            // loss ÷1000 gives dB/mm (2.5 → 0.0025), frequency ÷1e9 gives GHz (2.4e10 → 24).
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
            // control's Minimum/Maximum.
            calAImpedancePe.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].Impedance);
            calALengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[CalAPort]).Length * 1000.0);
            calALossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].LineLoss / 1000.0);
            calAFrequencyPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].RefFrequency / 1e9);
            // Index 1 is Reciprocal and index 0 is Through, following the designer's item order.
            if (MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal) calALineSelect.SelectedIndex = 1;
            else calALineSelect.SelectedIndex = 0;
            // For Cal A, anything other than Sliding shows as Broadband. The two radios share a
            // group box, so checking one clears the other.
            if (MTLoadType[CalNum.CalA].LoadType == LoadType.Sliding) calASlidingLoadSel.Checked = true;
            else
                calABBLoadSel.Checked = true;
            // Checked is assigned only when it differs, so CheckedChanged fires and enables or
            // disables calBPanel. When the value is already equal, the port group update is called
            // directly instead.
            if (calBCheckBox.Checked != MTCalibrator.TwoPortCalSubSet[CalNum.CalB].IsUsed) //this prevents the evnet is called twice
                calBCheckBox.Checked = MTCalibrator.TwoPortCalSubSet[CalNum.CalB].IsUsed;//this will call the update routine again
            else
            {
                updateEnableDisablePortGrpBox();
            }
            calBImpedancePe.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalBPort].Impedance);
            calBLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[CalBPort]).Length * 1000.0);
            calBLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalBPort].LineLoss / 1000.0);
            calBFrequencyPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalBPort].RefFrequency / 1e9);
            if (MTCalibrator.TransmissionPorts[CalBPort].UseReciprocal) calBLineSelect.SelectedIndex = 1;
            else calBLineSelect.SelectedIndex = 0;
            // For Cal B the test is inverted relative to Cal A: only Broadband shows as Broadband,
            // and any other load type selects Sliding.
            if (MTLoadType[CalNum.CalB].LoadType == LoadType.Broadband) calBBBLoadSel.Checked = true;
            else
                calBSlidingLoadSel.Checked = true;
            // Runs after both line selects are loaded, so for an S21 or S43 pair a stored
            // Reciprocal setting is shown as Through and locked.
            CheckAppropriateLineType();
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            // The title is the fixed text plus NameOfDialog(). The kit list is rebuilt last, once
            // Connector has been configured.
            this.Text = "Two Port Cal Setup" + NameOfDialog();
            updateConnectorInfo();
        }
        protected virtual void updateTestPortConnectorLabel(PortNumberEnum p)
        {
            // The group box caption is the port label followed by the coax connector label in
            // parentheses; label "Port 1" and connector text X give "Port 1(X)".
            IOnePortCalObj currentRef = CollObj[p];
            currentRef.TestPortGroupBox.Text = currentRef.Label + "(" + Connector.GetCoaxConnectorLabel(currentRef, CalMethod) + ")";
        }
        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
        }
        protected virtual void updateTestPort1ConnectorLabel()
        {
            // Each of these wrappers applies the same caption update to one of Port1 to Port4.
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port1]);
        }
        protected virtual void updateTestPort2ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port2]);
        }

        protected virtual void updateTestPort3ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port3]);
        }

        protected virtual void updateTestPort4ConnectorLabel()
        {
            updateTestPortConnectorLabel(CollObj[PortNumberEnum.Port4]);
        }

        private void updateMTSOLX()
        {
            // Each of these three setters writes the dialog's kit id for one method family into
            // MTCalibrator; updateMTVariables calls only the one matching CalMethod.
            MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
        }
        private void updateMTSSLT()
        {
            MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
        }
        private void updateMTSSST()
        {
            MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
        }
        private TwoPortCalType GetAppropriateCalACalType()
        {
            // Returns the cal type of whichever Cal A radio is checked. With none checked, the
            // FullTwoPort default is returned.
            TwoPortCalType calAType = TwoPortCalType.FullTwoPort;
            if (calAFull2PortSel.Checked)
            {
                calAType = TwoPortCalType.FullTwoPort;

            }
            else if (calA1P2PFSel.Checked)
            {
                calAType = TwoPortCalType.OnePathTwoPortForward;

            }
            else if (calA1P2PRSel.Checked)
            {
                calAType = TwoPortCalType.OnePathTwoPortReverse;
            }
            return calAType;
        }
        private TwoPortCalType GetAppropriateCalBCalType()
        {
            // Same mapping for the Cal B radios, with the same FullTwoPort default.
            TwoPortCalType calAType = TwoPortCalType.FullTwoPort;
            if (calBFull2PortSel.Checked)
            {
                calAType = TwoPortCalType.FullTwoPort;

            }
            else if (calB1P2PFSel.Checked)
            {
                calAType = TwoPortCalType.OnePathTwoPortForward;

            }
            else if (calB1P2PRSel.Checked)
            {
                calAType = TwoPortCalType.OnePathTwoPortReverse;

            }
            return calAType;
        }
        private void updateMTPortSelection()
        {
            // Pushes the Cal A pair and both cal types into TwoPortCalSubSet, and marks Cal B as
            // used exactly when its check box is ticked. Only calAPort is handed over here;
            // calBPort is not passed.
            MTCalibrator.TwoPortCalSubSet.SetCalAPort(calAPort);
            MTCalibrator.TwoPortCalSubSet[CalNum.CalA].CalType = GetAppropriateCalACalType();
            MTCalibrator.TwoPortCalSubSet[CalNum.CalB].CalType = GetAppropriateCalBCalType();
            if (calBCheckBox.Checked)
                MTCalibrator.TwoPortCalSubSet.SetCalBIsUsed(true);
            else
                MTCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);

        }

        private void UpdateFormCalType(CalTypeConfig calConfig, TwoPortCalType _2pCalType)
        {
            // Checks the radio matching the stored type in the chosen group; any other value
            // leaves that group unchanged.
            if (calConfig == CalTypeConfig.CalConfigA)
            {
                if (_2pCalType == TwoPortCalType.FullTwoPort) calAFull2PortSel.Checked = true;
                else if (_2pCalType == TwoPortCalType.OnePathTwoPortForward) calA1P2PFSel.Checked = true;
                else if (_2pCalType == TwoPortCalType.OnePathTwoPortReverse) calA1P2PRSel.Checked = true;
            }
            if (calConfig == CalTypeConfig.CalConfigB)
            {
                if (_2pCalType == TwoPortCalType.FullTwoPort) calBFull2PortSel.Checked = true;
                else if (_2pCalType == TwoPortCalType.OnePathTwoPortForward) calB1P2PFSel.Checked = true;
                else if (_2pCalType == TwoPortCalType.OnePathTwoPortReverse) calB1P2PRSel.Checked = true;
            }
        }
        private void CheckAppropriateLineType()
        {
            // S21 and S43 pairs are forced to Through (index 0) and the selector is disabled. Any
            // other pair enables it and keeps the current choice. Example: Cal A on ports 1 and 3
            // (S31) with Cal B on S42 leaves both selectors usable. Cal A on ports 1 and 2 locks
            // both, since Cal B becomes S43.
            if (CalAPort == TransmissionPort.parameterS21 || CalAPort == TransmissionPort.parameterS43)
            {
                if (calALineSelect.SelectedIndex != 0)
                    calALineSelect.SelectedIndex = 0;
                calALineSelect.Enabled = false;
            }
            else
            {
                calALineSelect.Enabled = true;
            }
            if (CalBPort == TransmissionPort.parameterS21 || CalBPort == TransmissionPort.parameterS43)
            {
                if (calBLineSelect.SelectedIndex != 0)
                    calBLineSelect.SelectedIndex = 0;
                calBLineSelect.Enabled = false;
            }
            else
            {
                calBLineSelect.Enabled = true;
            }
        }
        protected virtual void updateMTVariables()
        {
            try
            {

                // SetAppropriatePort runs first so that calAPort and calBPort match the ticked
                // boxes before values are stored under those TransmissionPorts keys.
                SetAppropriatePort();
                // Display units are converted back: mm ÷1000, dB/mm ×1000, GHz ×1e9. For example,
                // 24 GHz is stored as 2.4e10 and 12.5 mm as 0.0125.
                MTCalibrator.TransmissionPorts[CalAPort].Impedance = Convert.ToDouble(calAImpedancePe.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[CalAPort]).Length = Convert.ToDouble(calALengthPE.Value) / 1000.0;
                MTCalibrator.TransmissionPorts[CalAPort].LineLoss = Convert.ToDouble(calALossPE.Value) * 1000.0;
                MTCalibrator.TransmissionPorts[CalAPort].RefFrequency = Convert.ToDouble(calAFrequencyPE.Value) * 1e9;
                if (calALineSelect.SelectedIndex == 0) MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = false;
                else
                    MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = true;
                // Cal A is stored as Sliding when its Sliding radio is checked, otherwise as
                // Broadband; Cal B follows the same rule.
                if (calASlidingLoadSel.Checked) MTLoadType[CalNum.CalA].LoadType = LoadType.Sliding;
                else MTLoadType[CalNum.CalA].LoadType = LoadType.Broadband;
                MTCalibrator.TransmissionPorts[CalBPort].Impedance = Convert.ToDouble(calBImpedancePe.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[CalBPort]).Length = Convert.ToDouble(calBLengthPE.Value) / 1000.0;
                MTCalibrator.TransmissionPorts[CalBPort].LineLoss = Convert.ToDouble(calBLossPE.Value) * 1000.0;// convert from dB/mm -->dB/m
                MTCalibrator.TransmissionPorts[CalBPort].RefFrequency = Convert.ToDouble(calBFrequencyPE.Value) * 1e9;
                if (calBLineSelect.SelectedIndex == 0) MTCalibrator.TransmissionPorts[CalBPort].UseReciprocal = false;
                else
                    MTCalibrator.TransmissionPorts[CalBPort].UseReciprocal = true;
                if (calBSlidingLoadSel.Checked) MTLoadType[CalNum.CalB].LoadType = LoadType.Sliding;
                else MTLoadType[CalNum.CalB].LoadType = LoadType.Broadband;
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
                // Only the kit id for the current method family is written; any other method
                // writes none.
                switch (CalMethod)
                {
                    case CalMethod_Type.N1SOLT:
                    case CalMethod_Type.N1SOLR:
                        updateMTSOLX();
                        break;
                    case CalMethod_Type.N1SSLT:
                        updateMTSSLT();
                        break;
                    case CalMethod_Type.N1SSST:
                        updateMTSSST();
                        break;
                }
                // Port selection and cal types are pushed last, after the per-port line values.
                updateMTPortSelection();
            }
            catch (Exception e)
            {
                // An exception stops the remaining writes and its message goes to the event log.
                // applyButton_Click still closes the dialog afterwards.
                WriteErrorToEventLog("Error in updating response params: " + e.Message);
            }
            finally
            {
                // SendCommit is set whether or not the writes completed.
                SendCommit = true;
            }
        }

        protected bool ValidatePortSelection()
        {
            bool selected = true;
            // True only when exactly two Cal A ports are ticked in checkedPorts.
            if (checkedPorts.CheckCount != 2)
                selected = false;
            return selected;
        }
        private void applyButton_Click(object sender, EventArgs e)
        {
            // With any other number of ports ticked, an error box is shown and the dialog stays
            // open with nothing written.
            if (!ValidatePortSelection())
            {
                MessageBox.Show(this, "# of ports selected for Cal A does not equal to two.", "Not Allowed.",
   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            updateMTVariables();
            Close();
        }
        private void SetAppropriatePort()
        {
            // S21 is the fallback when the ticks reach none of the assignments below, e.g. only
            // Port3 ticked.
            TransmissionPort calAPortVar = TransmissionPort.parameterS21;
            // The nested tests pick the lowest ticked port, then the next ticked port above it.
            // With three ticks the lowest two win: ports 1, 3 and 4 give S31.
            if (checkedPorts[PortNumberEnum.Port1])
            {
                if (checkedPorts[PortNumberEnum.Port2])
                {
                    calAPortVar = TransmissionPort.parameterS21;
                }
                else
                {
                    if (checkedPorts[PortNumberEnum.Port3])
                    {
                        calAPortVar = TransmissionPort.parameterS31;
                    }
                    else
                    {
                        if (checkedPorts[PortNumberEnum.Port4])
                        {
                            calAPortVar = TransmissionPort.parameterS41;
                        }
                    }
                }
            }
            else
            {
                if (checkedPorts[PortNumberEnum.Port2])
                {
                    if (checkedPorts[PortNumberEnum.Port3])
                        calAPortVar = TransmissionPort.parameterS32;
                    else
                    {
                        if (checkedPorts[PortNumberEnum.Port4]) calAPortVar = TransmissionPort.parameterS42;
                    }
                }
                else
                {
                    if (checkedPorts[PortNumberEnum.Port3])
                    {
                        if (checkedPorts[PortNumberEnum.Port4]) calAPortVar = TransmissionPort.parameterS43;
                    }
                }
            }
            // Cal B always gets the two ports Cal A does not use: S21↔S43, S31↔S42, S41↔S32. Ports
            // 2 and 4 give S42 for Cal A and S31 for Cal B. The fields are written directly rather
            // than through CalAPort, so the boxes are not re-ticked from here. The one-path
            // captions are rewritten with forward running from the lower port to the higher.
            switch (calAPortVar)
            {
                case TransmissionPort.parameterS21:
                    calAPort = TransmissionPort.parameterS21;
                    calBPort = TransmissionPort.parameterS43;
                    calA1P2PFSel.Text = "1 Path 2 Port(1-->2)";
                    calA1P2PRSel.Text = "1 Path 2 Port(2-->1)";
                    calB1P2PFSel.Text = "1 Path 2 Port(3-->4)";
                    calB1P2PRSel.Text = "1 Path 2 Port(4-->3)";
                    break;
                case TransmissionPort.parameterS31:
                    calAPort = TransmissionPort.parameterS31;
                    calBPort = TransmissionPort.parameterS42;
                    calA1P2PFSel.Text = "1 Path 2 Port(1-->3)";
                    calA1P2PRSel.Text = "1 Path 2 Port(3-->1)";
                    calB1P2PFSel.Text = "1 Path 2 Port(2-->4)";
                    calB1P2PRSel.Text = "1 Path 2 Port(4-->2)";
                    break;
                case TransmissionPort.parameterS41:
                    calAPort = TransmissionPort.parameterS41;
                    calBPort = TransmissionPort.parameterS32;
                    calA1P2PFSel.Text = "1 Path 2 Port(1-->4)";
                    calA1P2PRSel.Text = "1 Path 2 Port(4-->1)";
                    calB1P2PFSel.Text = "1 Path 2 Port(2-->3)";
                    calB1P2PRSel.Text = "1 Path 2 Port(3-->2)";
                    break;
                case TransmissionPort.parameterS42:
                    calAPort = TransmissionPort.parameterS42;
                    calBPort = TransmissionPort.parameterS31;
                    calA1P2PFSel.Text = "1 Path 2 Port(2-->4)";
                    calA1P2PRSel.Text = "1 Path 2 Port(4-->2)";
                    calB1P2PFSel.Text = "1 Path 2 Port(1-->3)";
                    calB1P2PRSel.Text = "1 Path 2 Port(3-->1)";
                    break;
                case TransmissionPort.parameterS32:
                    calAPort = TransmissionPort.parameterS32;
                    calBPort = TransmissionPort.parameterS41;
                    calA1P2PFSel.Text = "1 Path 2 Port(2-->3)";
                    calA1P2PRSel.Text = "1 Path 2 Port(3-->2)";
                    calB1P2PFSel.Text = "1 Path 2 Port(1-->4)";
                    calB1P2PRSel.Text = "1 Path 2 Port(4-->1)";
                    break;
                case TransmissionPort.parameterS43:
                    calAPort = TransmissionPort.parameterS43;
                    calBPort = TransmissionPort.parameterS21;
                    calA1P2PFSel.Text = "1 Path 2 Port(3-->4)";
                    calA1P2PRSel.Text = "1 Path 2 Port(4-->3)";
                    calB1P2PFSel.Text = "1 Path 2 Port(1-->2)";
                    calB1P2PRSel.Text = "1 Path 2 Port(2-->1)";
                    break;
            }
            // The line select lock is reapplied because the pair may have moved to or from
            // S21/S43.
            CheckAppropriateLineType();

        }
        private void getAppropriateSOLXConnectorInfo(PortNumberEnum port, ref SOLXConnectorId id, ref ConnectorSex sex)
        {
            // Each of these three helpers copies one port's connector id for its method family,
            // and that port's connector sex, out of CollObj into the ref parameters.
            id = CollObj[port].SOLXId;
            sex = CollObj[port].ConnectorSex;
        }
        private void getAppropriateSSLTConnectorInfo(PortNumberEnum port, ref SSLTConnectorId id, ref ConnectorSex sex)
        {
            id = CollObj[port].SSLTId;
            sex = CollObj[port].ConnectorSex;
        }
        private void getAppropriateSSSTConnectorInfo(PortNumberEnum port, ref SSSTConnectorId id, ref ConnectorSex sex)
        {
            id = CollObj[port].SSSTId;
            sex = CollObj[port].ConnectorSex;
        }
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);

        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
        private void calASlidingLoadSel_CheckedChanged(object sender, EventArgs e)
        {
            // The breakpoint note under the load radios is visible only while Sliding is selected;
            // Cal B uses the same rule.
            if (calASlidingLoadSel.Checked)
            {
                calALoadNote.Visible = true;
            }
            else
            {
                calALoadNote.Visible = false;
            }
        }
        private void calBSlidingLoadSel_CheckedChanged(object sender, EventArgs e)
        {
            if (calBSlidingLoadSel.Checked)
            {
                calBLoadNote.Visible = true;
            }
            else
            {
                calBLoadNote.Visible = false;
            }
        }
     /// <summary>
     /// The button calls the ConvertPsToMm dialog for determining line lengths
     /// </summary>
     private void calACalculator_Click(object sender, EventArgs e)
     {
            // After changeDialog_Click returns, LengthInMM is read from the ConvertPsToMmDialog
            // entry in DialogCollections. It is clamped into the length control's range because
            // NumericUpDown.Value throws for out-of-range values. A conversion or cast failure is
            // logged as info and leaves the length unchanged.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try {
            decimal convertedLength = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
            if (convertedLength > calALengthPE.Maximum)
            {
                convertedLength = calALengthPE.Maximum;
            }
            else if (convertedLength < calALengthPE.Minimum)
            {
                convertedLength = calALengthPE.Minimum;
            }
            calALengthPE.Value = convertedLength;
            } catch (Exception ex){
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }
        // cal B version
        private void calBCalculator_Click(object sender, EventArgs e)
        {
            // Cal B counterpart: same dialog, with the result clamped into calBLengthPE's Minimum
            // to Maximum range.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                decimal convertedLength = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (convertedLength > calBLengthPE.Maximum)
                {
                    convertedLength = calBLengthPE.Maximum;
                }
                else if (convertedLength < calBLengthPE.Minimum)
                {
                    convertedLength = calBLengthPE.Minimum;
                }
                calBLengthPE.Value = convertedLength;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }
        private void updatePortBPorts() //when Port A ports are changed, the remaining two ports will be checked
        {
            List<bool> forCalABChecked = new List<bool>();
            forCalABChecked.Add(p1CalACheckBox.Checked);
            forCalABChecked.Add(p2CalACheckBox.Checked);
            forCalABChecked.Add(p3CalACheckBox.Checked);
            forCalABChecked.Add(p4CalACheckBox.Checked);
            // Each Cal B box is ticked exactly when its Cal A box is not, so Cal A on ports 1 and
            // 3 leaves Cal B on 2 and 4. The Cal B boxes have no CheckedChanged handler, so this
            // changes only what is shown.
            if (p1CalACheckBox.Checked)
            {
                if (p1CalBCheckBox.Checked)
                {
                    p1CalBCheckBox.Checked = false;
                }
            }
            else
            {
                p1CalBCheckBox.Checked = true;
            }
            if (p2CalACheckBox.Checked)
            {
                if (p2CalBCheckBox.Checked)
                {
                    p2CalBCheckBox.Checked = false;
                }
            }
            else
            {
                p2CalBCheckBox.Checked = true;
            }
            if (p3CalACheckBox.Checked)
            {
                if (p3CalBCheckBox.Checked)
                {
                    p3CalBCheckBox.Checked = false;
                }
            }
            else
            {
                p3CalBCheckBox.Checked = true;
            }
            if (p4CalACheckBox.Checked)
            {
                if (p4CalBCheckBox.Checked)
                {
                    p4CalBCheckBox.Checked = false;
                }
            }
            else
            {
                p4CalBCheckBox.Checked = true;
            }
        }
        private void updateCalAPortFromCheckMark()//wehne you check or uncheck a box, this function will update the port selection
        {
            // Counts ticks, stopping once past two, and recomputes the pair only at exactly two. A
            // single tick leaves calAPort and calBPort as they were.
            int checkCnt = 0;
            // The loop covers enum values from 0 through Port4.
            for (PortNumberEnum i = 0; i <= PortNumberEnum.Port4; i++)
            {
                if (checkedPorts[i]) checkCnt++;
                if (checkCnt > 2) break;
            }
            if (checkCnt == 2)
            {
                SetAppropriatePort();
            }
        }
        /// <summary>
        /// When you check a new port, this function will uncheck an old port
        /// </summary>
        private void updateCalACheckMark(PortNumberEnum p)
        {
            // When the newly ticked port p makes three ticks, the lowest ticked port that is
            // neither p nor lastCheckedPort is unticked. Example: ports 1 and 2 ticked,
            // lastCheckedPort Port1, user ticks Port3. Port1 is kept and Port2 is unticked,
            // leaving 1 and 3.
            int checkCnt = 0;
            PortNumberEnum i;
            for (i = 0; i <= PortNumberEnum.Port4; i++)
            {
                if (checkedPorts[i]) checkCnt++;
                if (checkCnt > 2) break;
            }

            if (checkCnt > 2)
            {
                for (i = 0; i <= PortNumberEnum.Port4; i++)
                {
                    if (checkedPorts[i] && i != p && i != lastCheckedPort) //uncheck this ports only
                    {
                        // The list entry is cleared here because unticking the box below re-enters
                        // CalAPortCheckBox_CheckedChanged, which returns at once while
                        // insideCheckChangeRoutine is set.
                        checkedPorts[i] = false;
                        switch (i)
                        {
                            case PortNumberEnum.Port1:
                                p1CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.Port2:
                                p2CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.Port3:
                                p3CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.Port4:
                                p4CalACheckBox.Checked = false;
                                break;
                        }
                        // Only one port is dropped, which brings the count back to two.
                        break;
                    }

                }
            }

        }
        private void updateEnableDisablePortGrpBox()
        { 
        }
        /// <summary>
        /// Set while CalAPortCheckBox_CheckedChanged runs, so nested handler calls caused by its
        /// own box changes return immediately.
        /// </summary>
        private bool insideCheckChangeRoutine;

        private void CalAPortCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (insideCheckChangeRoutine) return;
            insideCheckChangeRoutine = true;
            // Shared by all four Cal A boxes, which are told apart by control Name. Ticking
            // records the port, trims any third tick, recomputes the pair, stores lastCheckedPort
            // and refreshes the Cal B ticks. Unticking only clears the list entry, so the pair
            // keeps its last value until two are ticked again.
            PortNumberEnum p = PortNumberEnum.Port1;
            bool p_checked = false;
            switch (((CheckBox)sender).Name)
            {
                case "p1CalACheckBox":
                    p = PortNumberEnum.Port1;
                    p_checked = p1CalACheckBox.Checked;
                    break;
                case "p2CalACheckBox":
                    p = PortNumberEnum.Port2;
                    p_checked = p2CalACheckBox.Checked;
                    break;
                case "p3CalACheckBox":
                    p = PortNumberEnum.Port3;
                    p_checked = p3CalACheckBox.Checked;
                    break;
                case "p4CalACheckBox":
                    p = PortNumberEnum.Port4;
                    p_checked = p4CalACheckBox.Checked;
                    break;
            }
            if (p_checked)
            {
                checkedPorts[p] = true;
                updateCalACheckMark(p);
                updateCalAPortFromCheckMark();
                // Updated only after the trim, so the trim protects the previously ticked port as
                // well as p.
                lastCheckedPort = p;
                updatePortBPorts();
            }
            else
                checkedPorts[p] = false;
            updateEnableDisablePortGrpBox();
            insideCheckChangeRoutine = false;
        }
        private void calBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (calBCheckBox.Checked) calBPanel.Enabled = true;
            else calBPanel.Enabled = false;
            updateEnableDisablePortGrpBox();
        }

        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the selected list index back to a kit id for the current method family; other
            // methods ignore the change. The id stays in the field until updateMTVariables writes
            // it.
            switch (CalMethod)
            {
                case CalMethod_Type.N1SOLT:
                case CalMethod_Type.N1SOLR:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideParamSel.SelectedIndex);
                    break;
                case CalMethod_Type.N1SSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideParamSel.SelectedIndex); ;
                    break;
                case CalMethod_Type.N1SSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideParamSel.SelectedIndex);
                    break;
            }
        }

        private void connectorInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl DefineSOLLDialog = new BaseCalKitDialogControl();
            DefineSOLLDialog.LineType = LineType;
            DefineSOLLDialog.CalMethod = CalMethod;
            // Indices below Connector.UserDefineStartIndex() open a kit info dialog; other indices
            // open the user-defined kit editor for the method. SOLT/R falls into the default
            // branch and shows the SSL info dialog with SSLTWaveguideId.
            if (waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case CalMethod_Type.N1SSLT:
                        subDialogName = "WvgdInfoSSLDialog";
                        (DialogCollections[subDialogName] as WaveguideInfoSSLDlg).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case CalMethod_Type.N1SSST:
                        subDialogName = "WvgdInfoSSSDialog";
                        (DialogCollections[subDialogName] as WaveguideInfoSSSDlg).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                    default:
                        subDialogName = "WvgdInfoSSLDialog";
                        (DialogCollections[subDialogName] as WaveguideInfoSSLDlg).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                }
            }
            else
            {
                // Before opening, the chosen editor gets the current kit id. The SOLL and SSS
                // editors also receive the line type and method.
                switch (CalMethod)
                {
                    case CalMethod_Type.N1SOLT:
                    case CalMethod_Type.N1SOLR:
                        subDialogName = "UserDefineWvgdSOLLDialog";
                        (DialogCollections[subDialogName] as UserDefineWaveguideSOLLDlg).SOLXWaveguideId = SOLXWaveguideId;
                        (DialogCollections[subDialogName] as UserDefineWaveguideSOLLDlg).LineType = LineType;
                        (DialogCollections[subDialogName] as UserDefineWaveguideSOLLDlg).CalMethod = CalMethod;
                        break;
                    case CalMethod_Type.N1SSLT:
                        subDialogName = "UserDefineWvgdSSLLDialog";
                        (DialogCollections[subDialogName] as UserDefineWaveguideSSLLDlg).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case CalMethod_Type.N1SSST:
                        subDialogName = "UserDefineWvgdSSSDialog";
                        (DialogCollections[subDialogName] as UserDefineWaveguideSSSDlg).SSSTWaveguideId = SSSTWaveguideId;
                        (DialogCollections[subDialogName] as UserDefineWaveguideSSSDlg).LineType = LineType;
                        (DialogCollections[subDialogName] as UserDefineWaveguideSSSDlg).CalMethod = CalMethod;
                        break;
                }
            }
            // changeDialog_Click is called with the subDialogName chosen above.
            changeDialog_Click(sender, e);

        }

        private void calBCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            // Disabling calBPanel disables every Cal B control inside it, so Cal B is editable
            // only while this box is ticked.
            if (calBCheckBox.Checked) calBPanel.Enabled = true;
            else calBPanel.Enabled = false; 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Initial check states are set before any CheckedChanged handler is
        /// attached, so no handler runs during construction. The Cal B port group and calBPanel
        /// start disabled, and calACheckBox starts ticked and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TwoPortWFourPortWaveguideDlg));
            cancelButton = new Button();
            refImpedancePE = new NumericUpDown();
            refImpedanceLabel = new Label();
            applyButton = new Button();
            calAGrpBox = new GroupBox();
            calAThruRecipInfoGrpBox = new GroupBox();
            calAFrequencyLO = new Label();
            calAFrequencyPE = new NumericUpDown();
            calALossLO = new Label();
            calALossPE = new NumericUpDown();
            calAImpedanceLO = new Label();
            calAImpedancePe = new NumericUpDown();
            calACalculator = new PictureBox();
            calALengthLO = new Label();
            calALengthPE = new NumericUpDown();
            calASelectLineLO = new Label();
            calALineSelect = new ComboBox();
            calALoadTypeGrpBox = new GroupBox();
            calALoadNote = new Label();
            calABBLoadSel = new RadioButton();
            calASlidingLoadSel = new RadioButton();
            calACheckBox = new CheckBox();
            calACalTypeGrpBox = new GroupBox();
            calA1P2PRSel = new RadioButton();
            calA1P2PFSel = new RadioButton();
            calAFull2PortSel = new RadioButton();
            selectPortCalAGrpBox = new GroupBox();
            p4CalACheckBox = new CheckBox();
            p3CalACheckBox = new CheckBox();
            p2CalACheckBox = new CheckBox();
            p1CalACheckBox = new CheckBox();
            calBGrpBox = new GroupBox();
            calBCheckBox = new CheckBox();
            calBPanel = new Panel();
            calBThruRecipInfoGrpBox = new GroupBox();
            calBFrequencyLO = new Label();
            calBFrequencyPE = new NumericUpDown();
            calBLossLO = new Label();
            calBLossPE = new NumericUpDown();
            calBImpedanceLO = new Label();
            calBImpedancePe = new NumericUpDown();
            calBCalculator = new PictureBox();
            calBLengthLO = new Label();
            calBLengthPE = new NumericUpDown();
            calBSelectLineLO = new Label();
            calBLineSelect = new ComboBox();
            calBLoadTypeGrpBox = new GroupBox();
            calBLoadNote = new Label();
            calBBBLoadSel = new RadioButton();
            calBSlidingLoadSel = new RadioButton();
            calBCalTypeGrpBox = new GroupBox();
            calB1P2PRSel = new RadioButton();
            calB1P2PFSel = new RadioButton();
            calBFull2PortSel = new RadioButton();
            selectPortCalBGrpBox = new GroupBox();
            p4CalBCheckBox = new CheckBox();
            p3CalBCheckBox = new CheckBox();
            p2CalBCheckBox = new CheckBox();
            p1CalBCheckBox = new CheckBox();
            warningLabel = new Label();
            waveguideKitLabel = new Label();
            connectorInfoButton = new Button();
            waveguideParamSel = new ComboBox();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            ((ISupportInitialize)(refImpedancePE)).BeginInit();
            calAGrpBox.SuspendLayout();
            calAThruRecipInfoGrpBox.SuspendLayout();
            ((ISupportInitialize)(calAFrequencyPE)).BeginInit();
            ((ISupportInitialize)(calALossPE)).BeginInit();
            ((ISupportInitialize)(calAImpedancePe)).BeginInit();
            ((ISupportInitialize)(calACalculator)).BeginInit();
            ((ISupportInitialize)(calALengthPE)).BeginInit();
            calALoadTypeGrpBox.SuspendLayout();
            calACalTypeGrpBox.SuspendLayout();
            selectPortCalAGrpBox.SuspendLayout();
            calBGrpBox.SuspendLayout();
            calBPanel.SuspendLayout();
            calBThruRecipInfoGrpBox.SuspendLayout();
            ((ISupportInitialize)(calBFrequencyPE)).BeginInit();
            ((ISupportInitialize)(calBLossPE)).BeginInit();
            ((ISupportInitialize)(calBImpedancePe)).BeginInit();
            ((ISupportInitialize)(calBCalculator)).BeginInit();
            ((ISupportInitialize)(calBLengthPE)).BeginInit();
            calBLoadTypeGrpBox.SuspendLayout();
            calBCalTypeGrpBox.SuspendLayout();
            selectPortCalBGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(waveguideKitLabel);
            scrollablePanel.Controls.Add(connectorInfoButton);
            scrollablePanel.Controls.Add(waveguideParamSel);
            scrollablePanel.Controls.Add(warningLabel);
            scrollablePanel.Controls.Add(calBGrpBox);
            scrollablePanel.Controls.Add(calAGrpBox);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Controls.Add(refImpedancePE);
            scrollablePanel.Controls.Add(applyButton);
            scrollablePanel.Controls.Add(refImpedanceLabel);
            scrollablePanel.Size = new Size(920, 463);
            // 
            // toolStripContainer
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            toolStripContainer.ContentPanel.Size = new Size(920, 463);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new Size(920, 488);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(486, 428);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            refImpedancePE.DecimalPlaces = 3;
            refImpedancePE.Location = new Point(153, 34);
            refImpedancePE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            refImpedancePE.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            refImpedancePE.Name = "refImpedancePE";
            refImpedancePE.Size = new Size(77, 20);
            refImpedancePE.TabIndex = 1;
            refImpedancePE.Value = new decimal(new int[] { 50, 0, 0, 0 });
            refImpedancePE.Leave += new EventHandler(numericEntries_Leave_Generic);
            // 
            // refImpedanceLabel
            // 
            refImpedanceLabel.AutoSize = true;
            refImpedanceLabel.Location = new Point(31, 36);
            refImpedanceLabel.Name = "refImpedanceLabel";
            refImpedanceLabel.Size = new Size(116, 13);
            refImpedanceLabel.TabIndex = 16;
            refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // applyButton
            // 
            applyButton.Location = new Point(381, 428);
            applyButton.Name = "applyButton";
            applyButton.Size = new Size(75, 23);
            applyButton.TabIndex = 4;
            applyButton.Text = "OK";
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new EventHandler(applyButton_Click);
            // 
            // calAGrpBox
            // 
            calAGrpBox.Controls.Add(calAThruRecipInfoGrpBox);
            calAGrpBox.Controls.Add(calALoadTypeGrpBox);
            calAGrpBox.Controls.Add(calACheckBox);
            calAGrpBox.Controls.Add(calACalTypeGrpBox);
            calAGrpBox.Controls.Add(selectPortCalAGrpBox);
            calAGrpBox.Location = new Point(35, 60);
            calAGrpBox.Name = "calAGrpBox";
            calAGrpBox.Size = new Size(421, 349);
            calAGrpBox.TabIndex = 25;
            calAGrpBox.TabStop = false;
            // 
            // calAThruRecipInfoGrpBox
            // 
            calAThruRecipInfoGrpBox.Controls.Add(calAFrequencyLO);
            calAThruRecipInfoGrpBox.Controls.Add(calAFrequencyPE);
            calAThruRecipInfoGrpBox.Controls.Add(calALossLO);
            calAThruRecipInfoGrpBox.Controls.Add(calALossPE);
            calAThruRecipInfoGrpBox.Controls.Add(calAImpedanceLO);
            calAThruRecipInfoGrpBox.Controls.Add(calAImpedancePe);
            calAThruRecipInfoGrpBox.Controls.Add(calACalculator);
            calAThruRecipInfoGrpBox.Controls.Add(calALengthLO);
            calAThruRecipInfoGrpBox.Controls.Add(calALengthPE);
            calAThruRecipInfoGrpBox.Controls.Add(calASelectLineLO);
            calAThruRecipInfoGrpBox.Controls.Add(calALineSelect);
            calAThruRecipInfoGrpBox.Location = new Point(15, 207);
            calAThruRecipInfoGrpBox.Name = "calAThruRecipInfoGrpBox";
            calAThruRecipInfoGrpBox.Size = new Size(386, 127);
            calAThruRecipInfoGrpBox.TabIndex = 26;
            calAThruRecipInfoGrpBox.TabStop = false;
            calAThruRecipInfoGrpBox.Text = "Through/Reciprocal Setup";
            // 
            // calAFrequencyLO
            // 
            calAFrequencyLO.AutoSize = true;
            calAFrequencyLO.Location = new Point(238, 73);
            calAFrequencyLO.Name = "calAFrequencyLO";
            calAFrequencyLO.Size = new Size(101, 13);
            calAFrequencyLO.TabIndex = 48;
            calAFrequencyLO.Text = "@ Frequency (GHz)";
            // 
            // calAFrequencyPE
            // 
            calAFrequencyPE.DecimalPlaces = 4;
            calAFrequencyPE.Location = new Point(241, 89);
            calAFrequencyPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calAFrequencyPE.Name = "calAFrequencyPE";
            calAFrequencyPE.Size = new Size(102, 20);
            calAFrequencyPE.TabIndex = 47;
            // 
            // calALossLO
            // 
            calALossLO.AutoSize = true;
            calALossLO.Location = new Point(128, 73);
            calALossLO.Name = "calALossLO";
            calALossLO.Size = new Size(95, 13);
            calALossLO.TabIndex = 46;
            calALossLO.Text = "Line Loss (dB/mm)";
            // 
            // calALossPE
            // 
            calALossPE.DecimalPlaces = 4;
            calALossPE.Location = new Point(131, 89);
            calALossPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calALossPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            calALossPE.Name = "calALossPE";
            calALossPE.Size = new Size(102, 20);
            calALossPE.TabIndex = 45;
            // 
            // calAImpedanceLO
            // 
            calAImpedanceLO.AutoSize = true;
            calAImpedanceLO.Location = new Point(238, 24);
            calAImpedanceLO.Name = "calAImpedanceLO";
            calAImpedanceLO.Size = new Size(117, 13);
            calAImpedanceLO.TabIndex = 44;
            calAImpedanceLO.Text = "Line Impedance (ohms)";
            // 
            // calAImpedancePe
            // 
            calAImpedancePe.DecimalPlaces = 3;
            calAImpedancePe.Location = new Point(241, 40);
            calAImpedancePe.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calAImpedancePe.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            calAImpedancePe.Name = "calAImpedancePe";
            calAImpedancePe.Size = new Size(102, 20);
            calAImpedancePe.TabIndex = 43;
            calAImpedancePe.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // calACalculator
            // 
            calACalculator.Image = ((Image)(resources.GetObject("calACalculator.Image")));
            calACalculator.Location = new Point(198, 18);
            calACalculator.Name = "calACalculator";
            calACalculator.Size = new Size(13, 17);
            calACalculator.TabIndex = 42;
            calACalculator.TabStop = false;
            calACalculator.Click += new EventHandler(calACalculator_Click);
            // 
            // calALengthLO
            // 
            calALengthLO.AutoSize = true;
            calALengthLO.Location = new Point(127, 22);
            calALengthLO.Name = "calALengthLO";
            calALengthLO.Size = new Size(65, 13);
            calALengthLO.TabIndex = 41;
            calALengthLO.Text = "Length (mm)";
            // 
            // calALengthPE
            // 
            calALengthPE.DecimalPlaces = 4;
            calALengthPE.Location = new Point(130, 40);
            calALengthPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calALengthPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            calALengthPE.Name = "calALengthPE";
            calALengthPE.Size = new Size(102, 20);
            calALengthPE.TabIndex = 40;
            // 
            // calASelectLineLO
            // 
            calASelectLineLO.AutoSize = true;
            calASelectLineLO.Location = new Point(9, 23);
            calASelectLineLO.Name = "calASelectLineLO";
            calASelectLineLO.Size = new Size(60, 13);
            calASelectLineLO.TabIndex = 39;
            calASelectLineLO.Text = "Select Line";
            // 
            // calALineSelect
            // 
            calALineSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            calALineSelect.FormattingEnabled = true;
            calALineSelect.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
            calALineSelect.Location = new Point(12, 39);
            calALineSelect.Name = "calALineSelect";
            calALineSelect.Size = new Size(102, 21);
            calALineSelect.TabIndex = 38;
            // 
            // calALoadTypeGrpBox
            // 
            calALoadTypeGrpBox.Controls.Add(calALoadNote);
            calALoadTypeGrpBox.Controls.Add(calABBLoadSel);
            calALoadTypeGrpBox.Controls.Add(calASlidingLoadSel);
            calALoadTypeGrpBox.Location = new Point(14, 133);
            calALoadTypeGrpBox.Name = "calALoadTypeGrpBox";
            calALoadTypeGrpBox.Size = new Size(387, 63);
            calALoadTypeGrpBox.TabIndex = 25;
            calALoadTypeGrpBox.TabStop = false;
            calALoadTypeGrpBox.Text = "Load Type";
            // 
            // calALoadNote
            // 
            calALoadNote.AutoSize = true;
            calALoadNote.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            calALoadNote.Location = new Point(12, 48);
            calALoadNote.Name = "calALoadNote";
            calALoadNote.Size = new Size(297, 12);
            calALoadNote.TabIndex = 3;
            calALoadNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            calALoadNote.Visible = false;
            // 
            // calABBLoadSel
            // 
            calABBLoadSel.AutoSize = true;
            calABBLoadSel.Checked = true;
            calABBLoadSel.Location = new Point(10, 19);
            calABBLoadSel.Name = "calABBLoadSel";
            calABBLoadSel.Size = new Size(104, 17);
            calABBLoadSel.TabIndex = 1;
            calABBLoadSel.TabStop = true;
            calABBLoadSel.Text = "Broadband Load";
            calABBLoadSel.UseVisualStyleBackColor = true;
            // 
            // calASlidingLoadSel
            // 
            calASlidingLoadSel.AutoSize = true;
            calASlidingLoadSel.Location = new Point(141, 17);
            calASlidingLoadSel.Name = "calASlidingLoadSel";
            calASlidingLoadSel.Size = new Size(83, 17);
            calASlidingLoadSel.TabIndex = 2;
            calASlidingLoadSel.TabStop = true;
            calASlidingLoadSel.Text = "Sliding Load";
            calASlidingLoadSel.UseVisualStyleBackColor = true;
            calASlidingLoadSel.CheckedChanged += new EventHandler(calASlidingLoadSel_CheckedChanged);
            // 
            // calACheckBox
            // 
            calACheckBox.AutoSize = true;
            calACheckBox.Checked = true;
            calACheckBox.CheckState = CheckState.Checked;
            calACheckBox.Enabled = false;
            calACheckBox.Location = new Point(6, 0);
            calACheckBox.Name = "calACheckBox";
            calACheckBox.Size = new Size(87, 17);
            calACheckBox.TabIndex = 24;
            calACheckBox.Text = "Cal A Config.";
            calACheckBox.UseVisualStyleBackColor = true;
            // 
            // calACalTypeGrpBox
            // 
            calACalTypeGrpBox.Controls.Add(calA1P2PRSel);
            calACalTypeGrpBox.Controls.Add(calA1P2PFSel);
            calACalTypeGrpBox.Controls.Add(calAFull2PortSel);
            calACalTypeGrpBox.Location = new Point(14, 80);
            calACalTypeGrpBox.Name = "calACalTypeGrpBox";
            calACalTypeGrpBox.Size = new Size(387, 47);
            calACalTypeGrpBox.TabIndex = 23;
            calACalTypeGrpBox.TabStop = false;
            calACalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calA1P2PRSel
            // 
            calA1P2PRSel.AutoSize = true;
            calA1P2PRSel.Location = new Point(242, 19);
            calA1P2PRSel.Name = "calA1P2PRSel";
            calA1P2PRSel.Size = new Size(120, 17);
            calA1P2PRSel.TabIndex = 2;
            calA1P2PRSel.Text = "1 Path 2 Port (2-->1)";
            calA1P2PRSel.UseVisualStyleBackColor = true;
            // 
            // calA1P2PFSel
            // 
            calA1P2PFSel.AutoSize = true;
            calA1P2PFSel.Location = new Point(102, 19);
            calA1P2PFSel.Name = "calA1P2PFSel";
            calA1P2PFSel.Size = new Size(120, 17);
            calA1P2PFSel.TabIndex = 1;
            calA1P2PFSel.Text = "1 Path 2 Port (1-->2)";
            calA1P2PFSel.UseVisualStyleBackColor = true;
            // 
            // calAFull2PortSel
            // 
            calAFull2PortSel.AutoSize = true;
            calAFull2PortSel.Checked = true;
            calAFull2PortSel.Location = new Point(10, 19);
            calAFull2PortSel.Name = "calAFull2PortSel";
            calAFull2PortSel.Size = new Size(72, 17);
            calAFull2PortSel.TabIndex = 0;
            calAFull2PortSel.TabStop = true;
            calAFull2PortSel.Text = "Full 2 Port";
            calAFull2PortSel.UseVisualStyleBackColor = true;
            // 
            // selectPortCalAGrpBox
            // 
            selectPortCalAGrpBox.Controls.Add(p4CalACheckBox);
            selectPortCalAGrpBox.Controls.Add(p3CalACheckBox);
            selectPortCalAGrpBox.Controls.Add(p2CalACheckBox);
            selectPortCalAGrpBox.Controls.Add(p1CalACheckBox);
            selectPortCalAGrpBox.Location = new Point(14, 19);
            selectPortCalAGrpBox.Name = "selectPortCalAGrpBox";
            selectPortCalAGrpBox.Size = new Size(387, 49);
            selectPortCalAGrpBox.TabIndex = 0;
            selectPortCalAGrpBox.TabStop = false;
            selectPortCalAGrpBox.Text = "Select Two Ports";
            // 
            // p4CalACheckBox
            // 
            p4CalACheckBox.AutoSize = true;
            p4CalACheckBox.Location = new Point(288, 16);
            p4CalACheckBox.Name = "p4CalACheckBox";
            p4CalACheckBox.Size = new Size(54, 17);
            p4CalACheckBox.TabIndex = 3;
            p4CalACheckBox.Text = "Port 4";
            p4CalACheckBox.UseVisualStyleBackColor = true;
            p4CalACheckBox.CheckedChanged += new EventHandler(CalAPortCheckBox_CheckedChanged);
            // 
            // p3CalACheckBox
            // 
            p3CalACheckBox.AutoSize = true;
            p3CalACheckBox.Location = new Point(199, 16);
            p3CalACheckBox.Name = "p3CalACheckBox";
            p3CalACheckBox.Size = new Size(54, 17);
            p3CalACheckBox.TabIndex = 2;
            p3CalACheckBox.Text = "Port 3";
            p3CalACheckBox.UseVisualStyleBackColor = true;
            p3CalACheckBox.CheckedChanged += new EventHandler(CalAPortCheckBox_CheckedChanged);
            // 
            // p2CalACheckBox
            // 
            p2CalACheckBox.AutoSize = true;
            p2CalACheckBox.Checked = true;
            p2CalACheckBox.CheckState = CheckState.Checked;
            p2CalACheckBox.Location = new Point(102, 16);
            p2CalACheckBox.Name = "p2CalACheckBox";
            p2CalACheckBox.Size = new Size(54, 17);
            p2CalACheckBox.TabIndex = 1;
            p2CalACheckBox.Text = "Port 2";
            p2CalACheckBox.UseVisualStyleBackColor = true;
            p2CalACheckBox.CheckedChanged += new EventHandler(CalAPortCheckBox_CheckedChanged);
            // 
            // p1CalACheckBox
            // 
            p1CalACheckBox.AutoSize = true;
            p1CalACheckBox.Checked = true;
            p1CalACheckBox.CheckState = CheckState.Checked;
            p1CalACheckBox.Location = new Point(17, 16);
            p1CalACheckBox.Name = "p1CalACheckBox";
            p1CalACheckBox.Size = new Size(54, 17);
            p1CalACheckBox.TabIndex = 0;
            p1CalACheckBox.Text = "Port 1";
            p1CalACheckBox.UseVisualStyleBackColor = true;
            p1CalACheckBox.CheckedChanged += new EventHandler(CalAPortCheckBox_CheckedChanged);
            // 
            // calBGrpBox
            // 
            calBGrpBox.Controls.Add(calBCheckBox);
            calBGrpBox.Controls.Add(calBPanel);
            calBGrpBox.Location = new Point(477, 60);
            calBGrpBox.Margin = new Padding(1);
            calBGrpBox.Name = "calBGrpBox";
            calBGrpBox.Size = new Size(421, 349);
            calBGrpBox.TabIndex = 27;
            calBGrpBox.TabStop = false;
            // 
            // calBCheckBox
            // 
            calBCheckBox.AutoSize = true;
            calBCheckBox.Location = new Point(6, 0);
            calBCheckBox.Margin = new Padding(0);
            calBCheckBox.Name = "calBCheckBox";
            calBCheckBox.Size = new Size(87, 17);
            calBCheckBox.TabIndex = 24;
            calBCheckBox.Text = "Cal B Config.";
            calBCheckBox.UseVisualStyleBackColor = true;
            calBCheckBox.CheckedChanged += new EventHandler(calBCheckBox_CheckedChanged_1);
            // 
            // calBPanel
            // 
            calBPanel.Controls.Add(calBThruRecipInfoGrpBox);
            calBPanel.Controls.Add(calBLoadTypeGrpBox);
            calBPanel.Controls.Add(calBCalTypeGrpBox);
            calBPanel.Controls.Add(selectPortCalBGrpBox);
            calBPanel.Dock = DockStyle.Fill;
            calBPanel.Enabled = false;
            calBPanel.Location = new Point(3, 16);
            calBPanel.Margin = new Padding(0);
            calBPanel.Name = "calBPanel";
            calBPanel.Size = new Size(415, 330);
            calBPanel.TabIndex = 27;
            // 
            // calBThruRecipInfoGrpBox
            // 
            calBThruRecipInfoGrpBox.Controls.Add(calBFrequencyLO);
            calBThruRecipInfoGrpBox.Controls.Add(calBFrequencyPE);
            calBThruRecipInfoGrpBox.Controls.Add(calBLossLO);
            calBThruRecipInfoGrpBox.Controls.Add(calBLossPE);
            calBThruRecipInfoGrpBox.Controls.Add(calBImpedanceLO);
            calBThruRecipInfoGrpBox.Controls.Add(calBImpedancePe);
            calBThruRecipInfoGrpBox.Controls.Add(calBCalculator);
            calBThruRecipInfoGrpBox.Controls.Add(calBLengthLO);
            calBThruRecipInfoGrpBox.Controls.Add(calBLengthPE);
            calBThruRecipInfoGrpBox.Controls.Add(calBSelectLineLO);
            calBThruRecipInfoGrpBox.Controls.Add(calBLineSelect);
            calBThruRecipInfoGrpBox.Location = new Point(13, 191);
            calBThruRecipInfoGrpBox.Name = "calBThruRecipInfoGrpBox";
            calBThruRecipInfoGrpBox.Size = new Size(386, 127);
            calBThruRecipInfoGrpBox.TabIndex = 26;
            calBThruRecipInfoGrpBox.TabStop = false;
            calBThruRecipInfoGrpBox.Text = "Through/Reciprocal Setup";
            // 
            // calBFrequencyLO
            // 
            calBFrequencyLO.AutoSize = true;
            calBFrequencyLO.Location = new Point(238, 73);
            calBFrequencyLO.Name = "calBFrequencyLO";
            calBFrequencyLO.Size = new Size(101, 13);
            calBFrequencyLO.TabIndex = 48;
            calBFrequencyLO.Text = "@ Frequency (GHz)";
            // 
            // calBFrequencyPE
            // 
            calBFrequencyPE.DecimalPlaces = 4;
            calBFrequencyPE.Location = new Point(239, 89);
            calBFrequencyPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calBFrequencyPE.Name = "calBFrequencyPE";
            calBFrequencyPE.Size = new Size(104, 20);
            calBFrequencyPE.TabIndex = 47;
            // 
            // calBLossLO
            // 
            calBLossLO.AutoSize = true;
            calBLossLO.Location = new Point(128, 73);
            calBLossLO.Name = "calBLossLO";
            calBLossLO.Size = new Size(95, 13);
            calBLossLO.TabIndex = 46;
            calBLossLO.Text = "Line Loss (dB/mm)";
            // 
            // calBLossPE
            // 
            calBLossPE.DecimalPlaces = 4;
            calBLossPE.Location = new Point(131, 89);
            calBLossPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calBLossPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            calBLossPE.Name = "calBLossPE";
            calBLossPE.Size = new Size(102, 20);
            calBLossPE.TabIndex = 45;
            // 
            // calBImpedanceLO
            // 
            calBImpedanceLO.AutoSize = true;
            calBImpedanceLO.Location = new Point(238, 24);
            calBImpedanceLO.Name = "calBImpedanceLO";
            calBImpedanceLO.Size = new Size(117, 13);
            calBImpedanceLO.TabIndex = 44;
            calBImpedanceLO.Text = "Line Impedance (ohms)";
            // 
            // calBImpedancePe
            // 
            calBImpedancePe.DecimalPlaces = 3;
            calBImpedancePe.Location = new Point(241, 40);
            calBImpedancePe.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calBImpedancePe.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            calBImpedancePe.Name = "calBImpedancePe";
            calBImpedancePe.Size = new Size(102, 20);
            calBImpedancePe.TabIndex = 43;
            calBImpedancePe.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // calBCalculator
            // 
            calBCalculator.Image = ((Image)(resources.GetObject("calBCalculator.Image")));
            calBCalculator.Location = new Point(198, 18);
            calBCalculator.Name = "calBCalculator";
            calBCalculator.Size = new Size(13, 17);
            calBCalculator.TabIndex = 42;
            calBCalculator.TabStop = false;
            calBCalculator.Click += new EventHandler(calBCalculator_Click);
            // 
            // calBLengthLO
            // 
            calBLengthLO.AutoSize = true;
            calBLengthLO.Location = new Point(127, 22);
            calBLengthLO.Name = "calBLengthLO";
            calBLengthLO.Size = new Size(65, 13);
            calBLengthLO.TabIndex = 41;
            calBLengthLO.Text = "Length (mm)";
            // 
            // calBLengthPE
            // 
            calBLengthPE.DecimalPlaces = 4;
            calBLengthPE.Location = new Point(130, 40);
            calBLengthPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            calBLengthPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            calBLengthPE.Name = "calBLengthPE";
            calBLengthPE.Size = new Size(102, 20);
            calBLengthPE.TabIndex = 40;
            // 
            // calBSelectLineLO
            // 
            calBSelectLineLO.AutoSize = true;
            calBSelectLineLO.Location = new Point(9, 23);
            calBSelectLineLO.Name = "calBSelectLineLO";
            calBSelectLineLO.Size = new Size(60, 13);
            calBSelectLineLO.TabIndex = 39;
            calBSelectLineLO.Text = "Select Line";
            // 
            // calBLineSelect
            // 
            calBLineSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            calBLineSelect.FormattingEnabled = true;
            calBLineSelect.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
            calBLineSelect.Location = new Point(12, 39);
            calBLineSelect.Name = "calBLineSelect";
            calBLineSelect.Size = new Size(102, 21);
            calBLineSelect.TabIndex = 38;
            // 
            // calBLoadTypeGrpBox
            // 
            calBLoadTypeGrpBox.Controls.Add(calBLoadNote);
            calBLoadTypeGrpBox.Controls.Add(calBBBLoadSel);
            calBLoadTypeGrpBox.Controls.Add(calBSlidingLoadSel);
            calBLoadTypeGrpBox.Location = new Point(13, 117);
            calBLoadTypeGrpBox.Name = "calBLoadTypeGrpBox";
            calBLoadTypeGrpBox.Size = new Size(387, 63);
            calBLoadTypeGrpBox.TabIndex = 25;
            calBLoadTypeGrpBox.TabStop = false;
            calBLoadTypeGrpBox.Text = "Load Type";
            // 
            // calBLoadNote
            // 
            calBLoadNote.AutoSize = true;
            calBLoadNote.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            calBLoadNote.Location = new Point(12, 48);
            calBLoadNote.Name = "calBLoadNote";
            calBLoadNote.Size = new Size(297, 12);
            calBLoadNote.TabIndex = 3;
            calBLoadNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            calBLoadNote.Visible = false;
            // 
            // calBBBLoadSel
            // 
            calBBBLoadSel.AutoSize = true;
            calBBBLoadSel.Checked = true;
            calBBBLoadSel.Location = new Point(10, 19);
            calBBBLoadSel.Name = "calBBBLoadSel";
            calBBBLoadSel.Size = new Size(104, 17);
            calBBBLoadSel.TabIndex = 1;
            calBBBLoadSel.TabStop = true;
            calBBBLoadSel.Text = "Broadband Load";
            calBBBLoadSel.UseVisualStyleBackColor = true;
            // 
            // calBSlidingLoadSel
            // 
            calBSlidingLoadSel.AutoSize = true;
            calBSlidingLoadSel.Location = new Point(141, 17);
            calBSlidingLoadSel.Name = "calBSlidingLoadSel";
            calBSlidingLoadSel.Size = new Size(83, 17);
            calBSlidingLoadSel.TabIndex = 2;
            calBSlidingLoadSel.TabStop = true;
            calBSlidingLoadSel.Text = "Sliding Load";
            calBSlidingLoadSel.UseVisualStyleBackColor = true;
            calBSlidingLoadSel.CheckedChanged += new EventHandler(calBSlidingLoadSel_CheckedChanged);
            // 
            // calBCalTypeGrpBox
            // 
            calBCalTypeGrpBox.Controls.Add(calB1P2PRSel);
            calBCalTypeGrpBox.Controls.Add(calB1P2PFSel);
            calBCalTypeGrpBox.Controls.Add(calBFull2PortSel);
            calBCalTypeGrpBox.Location = new Point(13, 64);
            calBCalTypeGrpBox.Name = "calBCalTypeGrpBox";
            calBCalTypeGrpBox.Size = new Size(387, 47);
            calBCalTypeGrpBox.TabIndex = 23;
            calBCalTypeGrpBox.TabStop = false;
            calBCalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calB1P2PRSel
            // 
            calB1P2PRSel.AutoSize = true;
            calB1P2PRSel.Location = new Point(242, 19);
            calB1P2PRSel.Name = "calB1P2PRSel";
            calB1P2PRSel.Size = new Size(120, 17);
            calB1P2PRSel.TabIndex = 2;
            calB1P2PRSel.Text = "1 Path 2 Port (4-->3)";
            calB1P2PRSel.UseVisualStyleBackColor = true;
            // 
            // calB1P2PFSel
            // 
            calB1P2PFSel.AutoSize = true;
            calB1P2PFSel.Location = new Point(102, 19);
            calB1P2PFSel.Name = "calB1P2PFSel";
            calB1P2PFSel.Size = new Size(120, 17);
            calB1P2PFSel.TabIndex = 1;
            calB1P2PFSel.Text = "1 Path 2 Port (3-->4)";
            calB1P2PFSel.UseVisualStyleBackColor = true;
            // 
            // calBFull2PortSel
            // 
            calBFull2PortSel.AutoSize = true;
            calBFull2PortSel.Checked = true;
            calBFull2PortSel.Location = new Point(10, 19);
            calBFull2PortSel.Name = "calBFull2PortSel";
            calBFull2PortSel.Size = new Size(72, 17);
            calBFull2PortSel.TabIndex = 0;
            calBFull2PortSel.TabStop = true;
            calBFull2PortSel.Text = "Full 2 Port";
            calBFull2PortSel.UseVisualStyleBackColor = true;
            // 
            // selectPortCalBGrpBox
            // 
            selectPortCalBGrpBox.Controls.Add(p4CalBCheckBox);
            selectPortCalBGrpBox.Controls.Add(p3CalBCheckBox);
            selectPortCalBGrpBox.Controls.Add(p2CalBCheckBox);
            selectPortCalBGrpBox.Controls.Add(p1CalBCheckBox);
            selectPortCalBGrpBox.Enabled = false;
            selectPortCalBGrpBox.Location = new Point(14, 4);
            selectPortCalBGrpBox.Name = "selectPortCalBGrpBox";
            selectPortCalBGrpBox.Size = new Size(387, 49);
            selectPortCalBGrpBox.TabIndex = 0;
            selectPortCalBGrpBox.TabStop = false;
            selectPortCalBGrpBox.Text = "Cal B Ports";
            // 
            // p4CalBCheckBox
            // 
            p4CalBCheckBox.AutoSize = true;
            p4CalBCheckBox.Checked = true;
            p4CalBCheckBox.CheckState = CheckState.Checked;
            p4CalBCheckBox.Location = new Point(288, 16);
            p4CalBCheckBox.Name = "p4CalBCheckBox";
            p4CalBCheckBox.Size = new Size(54, 17);
            p4CalBCheckBox.TabIndex = 3;
            p4CalBCheckBox.Text = "Port 4";
            p4CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p3CalBCheckBox
            // 
            p3CalBCheckBox.AutoSize = true;
            p3CalBCheckBox.Checked = true;
            p3CalBCheckBox.CheckState = CheckState.Checked;
            p3CalBCheckBox.Location = new Point(199, 16);
            p3CalBCheckBox.Name = "p3CalBCheckBox";
            p3CalBCheckBox.Size = new Size(54, 17);
            p3CalBCheckBox.TabIndex = 2;
            p3CalBCheckBox.Text = "Port 3";
            p3CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p2CalBCheckBox
            // 
            p2CalBCheckBox.AutoSize = true;
            p2CalBCheckBox.Location = new Point(102, 16);
            p2CalBCheckBox.Name = "p2CalBCheckBox";
            p2CalBCheckBox.Size = new Size(54, 17);
            p2CalBCheckBox.TabIndex = 1;
            p2CalBCheckBox.Text = "Port 2";
            p2CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p1CalBCheckBox
            // 
            p1CalBCheckBox.AutoSize = true;
            p1CalBCheckBox.Location = new Point(17, 16);
            p1CalBCheckBox.Name = "p1CalBCheckBox";
            p1CalBCheckBox.Size = new Size(54, 17);
            p1CalBCheckBox.TabIndex = 0;
            p1CalBCheckBox.Text = "Port 1";
            p1CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // warningLabel
            // 
            warningLabel.AutoSize = true;
            warningLabel.ForeColor = Color.Red;
            warningLabel.Location = new Point(32, 18);
            warningLabel.Name = "warningLabel";
            warningLabel.Size = new Size(372, 13);
            warningLabel.TabIndex = 28;
            warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
            // 
            // waveguideKitLabel
            // 
            waveguideKitLabel.AutoSize = true;
            waveguideKitLabel.Location = new Point(474, 34);
            waveguideKitLabel.Name = "waveguideKitLabel";
            waveguideKitLabel.Size = new Size(80, 13);
            waveguideKitLabel.TabIndex = 29;
            waveguideKitLabel.Text = "Waveguide  Kit";
            // 
            // connectorInfoButton
            // 
            connectorInfoButton.Location = new Point(689, 29);
            connectorInfoButton.Name = "connectorInfoButton";
            connectorInfoButton.Size = new Size(111, 23);
            connectorInfoButton.TabIndex = 31;
            connectorInfoButton.Text = "Waveguide Info";
            connectorInfoButton.UseVisualStyleBackColor = true;
            connectorInfoButton.Click += new EventHandler(connectorInfoButton_Click);
            // 
            // waveguideParamSel
            // 
            waveguideParamSel.DropDownStyle = ComboBoxStyle.DropDownList;
            waveguideParamSel.FormattingEnabled = true;
            waveguideParamSel.Items.AddRange(new object[] {
            "Installed ",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            waveguideParamSel.Location = new Point(560, 31);
            waveguideParamSel.Name = "waveguideParamSel";
            waveguideParamSel.Size = new Size(123, 21);
            waveguideParamSel.TabIndex = 30;
            waveguideParamSel.SelectedIndexChanged += new EventHandler(waveguideParamSel_SelectedIndexChanged);
            // 
            // TwoPortWFourPortWaveguideDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(920, 488);
            this.Name = "TwoPortWFourPortWaveguideDlg";
            this.Text = "Two Port Cal Setup";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ((ISupportInitialize)(refImpedancePE)).EndInit();
            calAGrpBox.ResumeLayout(false);
            calAGrpBox.PerformLayout();
            calAThruRecipInfoGrpBox.ResumeLayout(false);
            calAThruRecipInfoGrpBox.PerformLayout();
            ((ISupportInitialize)(calAFrequencyPE)).EndInit();
            ((ISupportInitialize)(calALossPE)).EndInit();
            ((ISupportInitialize)(calAImpedancePe)).EndInit();
            ((ISupportInitialize)(calACalculator)).EndInit();
            ((ISupportInitialize)(calALengthPE)).EndInit();
            calALoadTypeGrpBox.ResumeLayout(false);
            calALoadTypeGrpBox.PerformLayout();
            calACalTypeGrpBox.ResumeLayout(false);
            calACalTypeGrpBox.PerformLayout();
            selectPortCalAGrpBox.ResumeLayout(false);
            selectPortCalAGrpBox.PerformLayout();
            calBGrpBox.ResumeLayout(false);
            calBGrpBox.PerformLayout();
            calBPanel.ResumeLayout(false);
            calBThruRecipInfoGrpBox.ResumeLayout(false);
            calBThruRecipInfoGrpBox.PerformLayout();
            ((ISupportInitialize)(calBFrequencyPE)).EndInit();
            ((ISupportInitialize)(calBLossPE)).EndInit();
            ((ISupportInitialize)(calBImpedancePe)).EndInit();
            ((ISupportInitialize)(calBCalculator)).EndInit();
            ((ISupportInitialize)(calBLengthPE)).EndInit();
            calBLoadTypeGrpBox.ResumeLayout(false);
            calBLoadTypeGrpBox.PerformLayout();
            calBCalTypeGrpBox.ResumeLayout(false);
            calBCalTypeGrpBox.PerformLayout();
            selectPortCalBGrpBox.ResumeLayout(false);
            selectPortCalBGrpBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
