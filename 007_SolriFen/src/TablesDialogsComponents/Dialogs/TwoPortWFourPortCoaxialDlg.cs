/*
 * Edits a two-port calibration on a four-port setup: Cal A uses a chosen pair of ports and Cal B
 * uses the remaining two, and the settings are copied between this form and MTCalibrator.
 * SubscribeEvents fills the form through updateThisForm, which reads the port pairs, cal types,
 * thru or reciprocal line values, load types and per-port connector choices. The OK button checks
 * that exactly two Cal A ports are selected, then updateMTVariables writes everything back. The
 * checkedPorts list, lastCheckedPort and the calAPort and calBPort fields are shared by the
 * check-box handlers. Those handlers keep two Cal A ports, derive Cal B as the complement and
 * relabel the one-path radio buttons. Per-port connector state lives in CollObj, tied to the four
 * kit combo boxes, and CalMethod decides whether the SOLX, SSLT or SSST connector family is read
 * and written.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SolriFen.Events;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// Cal A is always fully configurable, while Cal B is an optional second two-port cal on the
    /// ports Cal A leaves free. Its panel stays disabled until calBCheckBox is checked.
    /// </summary>
    public class TwoPortWFourPortCoaxialDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Alias of the base class's m_Connector, assigned in the constructor. It builds the kit
        /// combo-box item lists and converts combo indices to and from connector ids and labels.
        /// </summary>
        protected ConnectorList Connector;
        protected Button cancelButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Button standardInfoButton;
        protected Label selectStandardLabel;
        protected ComboBox standardSel;
        protected Button applyButton;
        protected ComboBox standardSel2;
        protected Label selectStandardLabel2;
        protected Button standardInfoButton2;
        protected GroupBox port2GroupBox;
        protected GroupBox port1GroupBox;
        private RadioButton p2Load2;
        private RadioButton p2Load1;
        private Label p2SelectBBTypeLO;
        private RadioButton p1Load2;
        private RadioButton p1Load1;
        private Label label1;
        protected GroupBox port3GroupBox;
        private RadioButton p3Load2;
        private RadioButton p3Load1;
        private Label p3SelectBBTypeLO;
        protected ComboBox standardSel3;
        protected Label selectStandardLabel3;
        protected Button standardInfoButton3;
        protected GroupBox port4GroupBox;
        private RadioButton p4Load2;
        private RadioButton p4Load1;
        private Label p4SelectBBTypeLO;
        protected ComboBox standardSel4;
        protected Label selectStandardLabel4;
        protected Button standardInfoButton4;
        private CheckBox p4CalACheckBox;
        private CheckBox p3CalACheckBox;
        private CheckBox p2CalACheckBox;
        private CheckBox p1CalACheckBox;
        protected Label calALoadNote;
        private RadioButton calABBLoadSel;
        private RadioButton calASlidingLoadSel;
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
        private CheckBox calBCheckBox;
        private RadioButton calB1P2PRSel;
        private RadioButton calB1P2PFSel;
        private RadioButton calBFull2PortSel;
        private CheckBox p4CalBCheckBox;
        private CheckBox p3CalBCheckBox;
        private CheckBox p2CalBCheckBox;
        private CheckBox p1CalBCheckBox;
        protected GroupBox calAGrpBox;
        protected GroupBox testPortGroupBox;
        protected GroupBox calBGrpBox;
        protected GroupBox selectPortCalAGrpBox;
        protected GroupBox calALoadTypeGrpBox;
        protected GroupBox calACalTypeGrpBox;
        protected GroupBox calAThruRecipInfoGrpBox;
        protected GroupBox calBThruRecipInfoGrpBox;
        protected GroupBox calBLoadTypeGrpBox;
        protected GroupBox calBCalTypeGrpBox;
        protected GroupBox selectPortCalBGrpBox;
        protected Panel p2SelectBBLoadPanel;
        protected Panel p1SelectBBLoadPanel;
        protected Panel p3SelectBBLoadPanel;
        protected Panel p4SelectBBLoadPanel;
        private Panel calBPanel;
        protected Label calBReciprocalLO;
        protected Label calAReciprocalLO;

        // for load cal kit
        protected Button LoadCalKitPort1;
        protected Button LoadCalKitPort2;
        protected Button LoadCalKitPort4;
        protected Button LoadCalKitPort3;

        /// <summary>
        /// Tells UpdateFormCalType, GetSelPortGb and UpdatePortGpCalType which block of radio
        /// buttons or port check boxes to use.
        /// </summary>
        private enum CalTypeConfig
        {
            CalConfigA,
            CalConfigB
        } ;

        /// <summary>
        /// The setter acts only when the value actually changes, and then re-ticks the Cal A port
        /// check boxes to match. Code that assigns the calAPort field directly, such as
        /// updatePortSelection and SetAppropriatePort, skips that check-box update.
        /// </summary>
        protected TransmissionPort CalAPort
        {
            get
            {
                return this.calAPort;
            }
            set
            {
                // Skipping equal values avoids re-setting the check boxes. Each change to a check
                // box raises CalAPortCheckBox_CheckedChanged unless a guard flag is set.
                if (this.calAPort != value)
                {
                    this.calAPort = value;
                    this.updateCalAPort( value );
                }
            }
        }

        /// <summary>
        /// Unlike CalAPort, this setter only stores the value and touches no controls. The Cal B
        /// check boxes are driven by updatePortBPorts and updatePortSelection instead.
        /// </summary>
        protected TransmissionPort CalBPort
        {
            get
            {
                return this.calBPort;
            }
            set
            {
                this.calBPort = value;
            }
        }

        /// <summary>
        /// Maps a port pair to the four Cal A check boxes, ticking exactly the two ports named in
        /// the pair. For example, Port24 ticks ports 2 and 4 and clears ports 1 and 3. A value
        /// outside the six listed pairs leaves the boxes unchanged.
        /// </summary>
        private void updateCalAPort( TransmissionPort p )
        {
            switch ( p )
            {
                case TransmissionPort.Port12:
                    this.p1CalACheckBox.Checked = true;
                    this.p2CalACheckBox.Checked = true;
                    this.p3CalACheckBox.Checked = false;
                    this.p4CalACheckBox.Checked = false;
                    break;

                case TransmissionPort.Port13:
                    this.p1CalACheckBox.Checked = true;
                    this.p2CalACheckBox.Checked = false;
                    this.p3CalACheckBox.Checked = true;
                    this.p4CalACheckBox.Checked = false;
                    break;

                case TransmissionPort.Port14:
                    this.p1CalACheckBox.Checked = true;
                    this.p2CalACheckBox.Checked = false;
                    this.p3CalACheckBox.Checked = false;
                    this.p4CalACheckBox.Checked = true;
                    break;

                case TransmissionPort.Port23:
                    this.p1CalACheckBox.Checked = false;
                    this.p2CalACheckBox.Checked = true;
                    this.p3CalACheckBox.Checked = true;
                    this.p4CalACheckBox.Checked = false;
                    break;

                case TransmissionPort.Port24:
                    this.p1CalACheckBox.Checked = false;
                    this.p2CalACheckBox.Checked = true;
                    this.p3CalACheckBox.Checked = false;
                    this.p4CalACheckBox.Checked = true;
                    break;

                case TransmissionPort.Port34:
                    this.p1CalACheckBox.Checked = false;
                    this.p2CalACheckBox.Checked = false;
                    this.p3CalACheckBox.Checked = true;
                    this.p4CalACheckBox.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Holds one per-port object for each of the four test ports. Each object carries that
        /// port's combo box, group box, connector ids, sex, load selection and PortSelection. Every
        /// per-port property below reads and writes through this collection.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            get
            {
                return this.collObj;
            }
            set
            {
                this.collObj = value;
            }

        }
        /// <summary>
        /// Created for four ports. The constructor binds each entry to its kit combo box and port
        /// group box, so the indexer returns the entry for a given port.
        /// </summary>
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection( PortNumberEnum.PortFour );

        /// <summary>
        /// The port the user ticked most recently. When a third Cal A port is ticked,
        /// updateCalACheckMark keeps this port and the new one, and clears another.
        /// </summary>
        private PortNumberEnum lastCheckedPort = PortNumberEnum.PortOne;

        /// <summary>
        /// One flag per port, true for ports currently selected for Cal A. ValidatePortSelection
        /// requires exactly two true entries, and SetAppropriatePort turns the pair into a
        /// TransmissionPort value.
        /// </summary>
        private PortList checkedPorts = null;
        /// <summary>
        /// Defaults match the designer state: Cal A on ports 1 and 2, and Cal B on ports 3 and 4.
        /// </summary>
        private TransmissionPort calAPort = TransmissionPort.Port12;
        private TransmissionPort calBPort = TransmissionPort.Port34;
        /// <summary>
        /// True only while SubscribeEvents refreshes the form. The kit combo handlers then skip
        /// recomputing the thru length, so loading stored settings does not overwrite the stored
        /// length.
        /// </summary>
        private bool isInitState = false;
        protected PortSel Port = new PortSel();
        /// <summary>
        /// Re-entry guard for CalAPortCheckBox_CheckedChanged. The handler itself sets and clears
        /// check boxes, which would otherwise raise the same event again inside it.
        /// </summary>
        private bool insideCheckChangeRoutine = false;
        /// <summary>
        /// Set while updatePortSelection loads stored settings. The Cal A check-box handler then
        /// ignores the programmatic changes instead of treating them as user clicks.
        /// </summary>
        private bool ignoreValidation = false;
        private IContainer components = null;

        public TwoPortWFourPortCoaxialDlg()
        {

            // The controls must exist before checkedPorts and the per-port combo bindings below
            // can refer to them.
            this.InitializeComponent();
            this.Connector = this.m_Connector;
            // Ports 1 and 2 are marked to agree with the designer, which starts p1CalACheckBox and
            // p2CalACheckBox checked.
            this.checkedPorts = new PortList( PortNumberEnum.PortFour );
            this.checkedPorts[PortNumberEnum.PortOne] = true;
            this.checkedPorts[PortNumberEnum.PortTwo] = true;

            this.refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
            this.calAImpedanceLO.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
            this.calBImpedanceLO.Text = "Line Impedance (" + Terminator.GreekOmega + ")";
            // Binds each port's object to its combo box and enclosing group box. Later code
            // reaches these controls through StandardSel and TestPortGroupBox, for example to
            // refill items or retitle the box.
            this.collObj[PortNumberEnum.PortOne].SetComboBoxObj( this.standardSel, this.port1GroupBox );
            this.collObj[PortNumberEnum.PortTwo].SetComboBoxObj( this.standardSel2, this.port2GroupBox );
            this.collObj[PortNumberEnum.PortThree].SetComboBoxObj( this.standardSel3, this.port3GroupBox );
            this.collObj[PortNumberEnum.PortFour].SetComboBoxObj( this.standardSel4, this.port4GroupBox );
        }


        /// <summary>
        /// The SOLX connector settings per port in MTCalibrator. They are used when CalMethod is
        /// TRADITIONAL or FOUR_PT_ECAL.
        /// </summary>
        protected ISOLXCalPortCollection SOLXport
        {
            get { return this.MTCalibrator.SolxParams.PortConnectors; }
        }

        /// <summary>
        /// The SSLT connector settings per port. They are used when CalMethod is ONE_PT_ECAL.
        /// </summary>
        protected ISSLTCalPortCollection SSLTport
        {
            get { return this.MTCalibrator.SSLTParams.PortConnectors; }
        }

        /// <summary>
        /// The SSST connector settings per port. They are used when CalMethod is THREE_PT_ECAL.
        /// </summary>
        protected ISSSTCalPortCollection SSSTport
        {
            get { return this.MTCalibrator.SSSTParams.PortConnectors; }
        }

        /// <summary>
        /// Port 1's SOLX connector id in CollObj. SOLX2Id to SOLX4Id below do the same for ports 2
        /// to 4, and the SSLT, SSST, sex and selection groups follow the same pattern.
        /// </summary>
        protected SOLXConnectorId SOLXId
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortOne].SOLXId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortOne].SOLXId = value;
            }
        }

        protected SOLXConnectorId SOLX2Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortTwo].SOLXId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortTwo].SOLXId = value;
            }
        }

        protected SOLXConnectorId SOLX3Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortThree].SOLXId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortThree].SOLXId = value;
            }
        }

        protected SOLXConnectorId SOLX4Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortFour].SOLXId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortFour].SOLXId = value;
            }
        }

        /// <summary>
        /// SSLT connector ids per port, set from the kit combo boxes when CalMethod is ONE_PT_ECAL.
        /// </summary>
        protected SSLTConnectorId SSLTId
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortOne].SSLTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortOne].SSLTId = value;
            }
        }

        protected SSLTConnectorId SSLT2Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortTwo].SSLTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortTwo].SSLTId = value;
            }
        }

        protected SSLTConnectorId SSLT3Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortThree].SSLTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortThree].SSLTId = value;
            }
        }

        protected SSLTConnectorId SSLT4Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortFour].SSLTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortFour].SSLTId = value;
            }
        }

        /// <summary>
        /// SSST connector ids per port, set from the kit combo boxes when CalMethod is
        /// THREE_PT_ECAL.
        /// </summary>
        protected SSSTConnectorId SSSTId
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortOne].SSSTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortOne].SSSTId = value;
            }
        }

        protected SSSTConnectorId SSST2Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortTwo].SSSTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortTwo].SSSTId = value;
            }
        }

        protected SSSTConnectorId SSST3Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortThree].SSSTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortThree].SSSTId = value;
            }
        }

        protected SSSTConnectorId SSST4Id
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortFour].SSSTId;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortFour].SSSTId = value;
            }
        }

        /// <summary>
        /// Connector sex per port, copied from Connector.ConnectorSex after each kit combo decode.
        /// Standard Info passes it on to the sub-dialog.
        /// </summary>
        protected ConnectorSex ConnectorSex
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortOne].ConnectorSex;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortOne].ConnectorSex = value;
            }
        }

        protected ConnectorSex Connector2Sex
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortTwo].ConnectorSex;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortTwo].ConnectorSex = value;
            }
        }

        protected ConnectorSex Connector3Sex
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortThree].ConnectorSex;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortThree].ConnectorSex = value;
            }
        }

        protected ConnectorSex Connector4Sex
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortFour].ConnectorSex;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortFour].ConnectorSex = value;
            }
        }

        /// <summary>
        /// The PortSelection of each per-port object. The updateMT methods use it as the index into
        /// the MTCalibrator port collections.
        /// </summary>
        protected PortNumberEnum PortSelection
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortOne].PortSelection;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortOne].PortSelection = value;
            }
        }

        protected PortNumberEnum Port2Selection
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortTwo].PortSelection;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortTwo].PortSelection = value;
            }
        }

        protected PortNumberEnum Port3Selection
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortThree].PortSelection;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortThree].PortSelection = value;
            }
        }

        protected PortNumberEnum Port4Selection
        {
            get
            {
                return this.CollObj[PortNumberEnum.PortFour].PortSelection;
            }
            set
            {
                this.CollObj[PortNumberEnum.PortFour].PortSelection = value;
            }
        }

        /// <summary>
        /// On subscribe, refreshes the whole form and listens for edits in the SOLL and SSLL
        /// user-define sub-dialogs. On unsubscribe, it detaches those same handlers. Both
        /// sub-dialogs must exist in DialogCollections under these keys, or the casts fail.
        /// </summary>
        protected override void SubscribeEvents( bool subscribe )
        {
            base.SubscribeEvents( subscribe );

            if ( subscribe )
            {
                // Marks the refresh as initial load. Combo index changes raised by updateThisForm
                // then leave the Cal A and Cal B thru lengths as loaded from MTCalibrator.
                this.isInitState = true;
                this.updateThisForm();
                ( (UserDefineSOLLDlg)this.DialogCollections["UserDefineSOLLDialog"] ).ValueChangedEvent += new ValueChangedEventHandler( this.TwoPortWFourPortCoaxialDlg_ValueChangedEvent );
                ( (UserDefineSSLLDlg)this.DialogCollections["UserDefineSSLLDialog"] ).ValueChangedEvent += new ValueChangedEventHandler( this.TwoPortWFourPortCoaxialDlg_ValueChangedEvent );
                this.isInitState = false;
            }
            else
            {
                ( (UserDefineSOLLDlg)this.DialogCollections["UserDefineSOLLDialog"] ).ValueChangedEvent -= new ValueChangedEventHandler( this.TwoPortWFourPortCoaxialDlg_ValueChangedEvent );
                ( (UserDefineSSLLDlg)this.DialogCollections["UserDefineSSLLDialog"] ).ValueChangedEvent -= new ValueChangedEventHandler( this.TwoPortWFourPortCoaxialDlg_ValueChangedEvent );
            }
        }

        /// <summary>
        /// Puts the thru length of a kit into the length box of whichever cal owns the port. If the
        /// port is one of the Cal A ports, the Cal A length changes; otherwise Cal B's changes. For
        /// example, with Cal A on ports 1 and 3, a change on port 2 writes calBLengthPE.
        /// </summary>
        private void SetPortThruLenngth( PortNumberEnum p, SOLXConnectorId solxId )
        {
            if ( this.checkedPorts[p] )
                this.calALengthPE.Value = this.GetTrueLength( solxId );
            else
                this.calBLengthPE.Value = this.GetTrueLength( solxId );
        }

        /// <summary>
        /// Raised when a user-define sub-dialog changes a value. The kit lists and labels are
        /// rebuilt so that a renamed or edited user kit shows up in the combo boxes.
        /// </summary>
        private void TwoPortWFourPortCoaxialDlg_ValueChangedEvent( object sender, ValueChangedEventArg e )
        {
            this.updateConnectorInfo();
        }

        /// <summary>
        /// Rebuilds every port's kit combo list from Connector.ConnectorType, then reselects the
        /// current kit by text and retitles the port group box. For a drop-down-list combo, setting
        /// Text selects the matching item, which raises that port's SelectedIndexChanged handler.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            // Lets Connector prepare the connector list for the current line type and cal method
            // before the items are copied into the combo boxes.
            this.Connector.getCorrectConnectorType();
            foreach ( IOnePortCalObj collObj in this.CollObj )
            {
                collObj.StandardSel.Items.Clear();
                collObj.StandardSel.Items.AddRange( this.Connector.ConnectorType );
                collObj.StandardSel.Text = this.Connector.EncodeCoaxConnector( collObj, this.CalMethod );
                this.updateTestPortConnectorLabel( collObj );
            }
        }

        /// <summary>
        /// The load-type choice is hidden for THREE_PT_ECAL and shown for every other method, for
        /// Cal A and Cal B together.
        /// </summary>
        private void SetVisibleItems()
        {
            if ( this.CalMethod == CalMethod.THREE_PT_ECAL )
            {
                this.calALoadTypeGrpBox.Visible = false;
                this.calBLoadTypeGrpBox.Visible = false;
            }
            else
            {
                this.calBLoadTypeGrpBox.Visible = true;
                this.calALoadTypeGrpBox.Visible = true;
            }
        }

        /// <summary>
        /// The load-type settings for Cal A and Cal B, indexed by CalNum.
        /// </summary>
        private ILoadTypeSubSetCollection MTLoadType
        {
            get { return this.MTCalibrator.LoadTypeCollection; }
        }

        /// <summary>
        /// Loads the Cal A and Cal B cal types and port pairs from MTCalibrator into the radio
        /// buttons and check boxes. ignoreValidation is held true throughout, so the check-box
        /// events raised here do not run the user-click logic.
        /// </summary>
        protected void updatePortSelection()
        {
            this.ignoreValidation = true;
            // Clears every port flag first. Only the two ports of the stored Cal A pair are then
            // marked, so no stale third port survives.
            this.checkedPorts.SetAllValuesTo( false );
            this.UpdateFormCalType( CalTypeConfig.CalConfigA, this.MTCalibrator.TwoPortCalSubSet[CalNum.CalA].CalType );
            this.UpdateFormCalType( CalTypeConfig.CalConfigB, this.MTCalibrator.TwoPortCalSubSet[CalNum.CalB].CalType );

            // Written to the fields, not the properties, so the CalAPort setter does not tick
            // check boxes. The switch below sets all eight boxes explicitly.
            this.calAPort = this.MTCalibrator.TwoPortCalSubSet[CalNum.CalA].PortSelection;
            this.calBPort = this.MTCalibrator.TwoPortCalSubSet[CalNum.CalB].PortSelection;
            // For each stored Cal A pair, Cal B gets the other two ports, and lastCheckedPort is
            // set to the lower port of the Cal A pair. For example, Port23 ticks Cal A ports 2 and
            // 3 and Cal B ports 1 and 4.
            switch ( this.calAPort )
            {
                case TransmissionPort.Port12:
                    this.checkedPorts[PortNumberEnum.PortOne] = true;
                    this.checkedPorts[PortNumberEnum.PortTwo] = true;
                    this.lastCheckedPort = PortNumberEnum.PortOne;
                    this.p1CalACheckBox.Checked = true;
                    this.p2CalACheckBox.Checked = true;
                    this.p3CalACheckBox.Checked = false;
                    this.p4CalACheckBox.Checked = false;
                    this.p1CalBCheckBox.Checked = false;
                    this.p2CalBCheckBox.Checked = false;
                    this.p3CalBCheckBox.Checked = true;
                    this.p4CalBCheckBox.Checked = true;
                    break;

                case TransmissionPort.Port13:
                    this.checkedPorts[PortNumberEnum.PortOne] = true;
                    this.checkedPorts[PortNumberEnum.PortThree] = true;
                    this.lastCheckedPort = PortNumberEnum.PortOne;
                    this.p1CalACheckBox.Checked = true;
                    this.p2CalACheckBox.Checked = false;
                    this.p3CalACheckBox.Checked = true;
                    this.p4CalACheckBox.Checked = false;
                    this.p1CalBCheckBox.Checked = false;
                    this.p2CalBCheckBox.Checked = true;
                    this.p3CalBCheckBox.Checked = false;
                    this.p4CalBCheckBox.Checked = true;
                    break;

                case TransmissionPort.Port14:
                    this.checkedPorts[PortNumberEnum.PortOne] = true;
                    this.checkedPorts[PortNumberEnum.PortFour] = true;
                    this.lastCheckedPort = PortNumberEnum.PortOne;
                    this.p1CalACheckBox.Checked = true;
                    this.p2CalACheckBox.Checked = false;
                    this.p3CalACheckBox.Checked = false;
                    this.p4CalACheckBox.Checked = true;
                    this.p1CalBCheckBox.Checked = false;
                    this.p2CalBCheckBox.Checked = true;
                    this.p3CalBCheckBox.Checked = true;
                    this.p4CalBCheckBox.Checked = false;
                    break;

                case TransmissionPort.Port23:
                    this.checkedPorts[PortNumberEnum.PortTwo] = true;
                    this.checkedPorts[PortNumberEnum.PortThree] = true;
                    this.lastCheckedPort = PortNumberEnum.PortTwo;
                    this.p1CalACheckBox.Checked = false;
                    this.p2CalACheckBox.Checked = true;
                    this.p3CalACheckBox.Checked = true;
                    this.p4CalACheckBox.Checked = false;
                    this.p1CalBCheckBox.Checked = true;
                    this.p2CalBCheckBox.Checked = false;
                    this.p3CalBCheckBox.Checked = false;
                    this.p4CalBCheckBox.Checked = true;
                    break;

                case TransmissionPort.Port24:
                    this.checkedPorts[PortNumberEnum.PortTwo] = true;
                    this.checkedPorts[PortNumberEnum.PortFour] = true;
                    this.lastCheckedPort = PortNumberEnum.PortTwo;
                    this.p1CalACheckBox.Checked = false;
                    this.p2CalACheckBox.Checked = true;
                    this.p3CalACheckBox.Checked = false;
                    this.p4CalACheckBox.Checked = true;
                    this.p1CalBCheckBox.Checked = true;
                    this.p2CalBCheckBox.Checked = false;
                    this.p3CalBCheckBox.Checked = true;
                    this.p4CalBCheckBox.Checked = false;
                    break;

                case TransmissionPort.Port34:
                    this.checkedPorts[PortNumberEnum.PortThree] = true;
                    this.checkedPorts[PortNumberEnum.PortFour] = true;
                    this.lastCheckedPort = PortNumberEnum.PortThree;
                    this.p1CalACheckBox.Checked = false;
                    this.p2CalACheckBox.Checked = false;
                    this.p3CalACheckBox.Checked = true;
                    this.p4CalACheckBox.Checked = true;
                    this.p1CalBCheckBox.Checked = true;
                    this.p2CalBCheckBox.Checked = true;
                    this.p3CalBCheckBox.Checked = false;
                    this.p4CalBCheckBox.Checked = false;
                    break;
            }
            this.ignoreValidation = false;
        }

        /// <summary>
        /// Refreshes the whole form from MTCalibrator. Connector must receive the calibrator, line
        /// type and method before any kit decoding, and port selection must be loaded before the
        /// line values, because CalAPort and CalBPort pick which transmission port to read.
        /// </summary>
        protected virtual void updateThisForm()
        {
            this.SetVisibleItems();
            this.Connector.MTCalibrator = this.MTCalibrator;
            this.Connector.LineType = this.LineType;
            this.Connector.CalMethod = this.CalMethod;
            this.updatePortSelection();

            // The form shows scaled units. A stored length is multiplied by 1000 for the mm box,
            // for example 0.0125 becomes 12.5. Loss is divided by 1000 for the dB/mm box, for
            // example 2.5 becomes 0.0025. Frequency is divided by 1e9 for the GHz box, for example
            // 5e9 becomes 5. updateMTVariables reverses each of these scalings.
            this.calAImpedancePe.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalAPort].Impedance );
            this.calALengthPE.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalAPort].Length * 1000.0 );
            this.calALossPE.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalAPort].LineLoss / 1000.0 );
            this.calAFrequencyPE.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalAPort].RefFrequency / 1000000000.0 );
            // Index 0 of the line combo is Through and index 1 is Reciprocal, matching the
            // designer item order.
            if( this.MTCalibrator.TransmissionPorts[this.CalAPort].UseReciprocal )
                this.calALineSelect.SelectedIndex = 1;
            else
                this.calALineSelect.SelectedIndex = 0;

            // Setting the check box only when it differs raises calBCheckBox_CheckedChanged, which
            // updates the port group boxes. In the other branch that update is called directly, so
            // it runs once either way.
            if( this.calBCheckBox.Checked != this.MTCalibrator.TwoPortCalSubSet[CalNum.CalB].IsUsed )
                this.calBCheckBox.Checked = this.MTCalibrator.TwoPortCalSubSet[CalNum.CalB].IsUsed;
            else
                this.updateEnableDisablePortGrpBox();

            // Any load type other than sliding is shown as broadband.
            if( this.MTLoadType[CalNum.CalA].LoadType == LoadType.SlidingLoadType )
            {
                this.calASlidingLoadSel.Checked = true;
            }
            else
            {
                this.calABBLoadSel.Checked = true;
            }

            this.calBImpedancePe.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalBPort].Impedance );
            this.calBLengthPE.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalBPort].Length * 1000.0 );
            this.calBLossPE.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalBPort].LineLoss / 1000.0 );
            this.calBFrequencyPE.Value = Convert.ToDecimal( this.MTCalibrator.TransmissionPorts[this.CalBPort ].RefFrequency / 1000000000.0 );
            if( this.MTCalibrator.TransmissionPorts[this.CalBPort].UseReciprocal )
                this.calBLineSelect.SelectedIndex = 1;
            else
                this.calBLineSelect.SelectedIndex = 0;

            if( this.MTLoadType[CalNum.CalB].LoadType == LoadType.SlidingLoadType )
            {
                this.calBSlidingLoadSel.Checked = true;
            }
            else
            {
                this.calBBBLoadSel.Checked = true;
            }

            // After both line combos are set, forces Through and disables the combo for a 1-2 or
            // 3-4 pair, in line with the on-form note that reciprocal is not allowed there.
            this.CheckAppropriateLineType();

            // Copies each port's connector id, sex and load choice from the MTCalibrator
            // collection that matches CalMethod into CollObj. Then it ticks that port's Load 1 or
            // Load 2 radio button.
            foreach ( IOnePortCalObj collObj in this.CollObj )
            {
                switch ( this.CalMethod )
                {
                    case CalMethod.TRADITIONAL:
                    case CalMethod.FOUR_PT_ECAL:
                        {
                            collObj.SOLXId = this.SOLXport[collObj.PortSelection].Connector.ConnectorType;
                            collObj.ConnectorSex = this.SOLXport[collObj.PortSelection].Connector.ConnectorSex;
                            collObj.LoadSelection = this.SOLXport[collObj.PortSelection].LoadSelection;
                            break;
                        }
                    case CalMethod.ONE_PT_ECAL:
                        {
                            collObj.SSLTId = this.SSLTport[collObj.PortSelection].Connector.ConnectorType;
                            collObj.ConnectorSex = this.SSLTport[collObj.PortSelection].Connector.ConnectorSex;
                            collObj.LoadSelection = this.SSLTport[collObj.PortSelection].LoadSelection;
                            break;
                        }
                    case CalMethod.THREE_PT_ECAL:
                        {
                            collObj.SSSTId = this.SSSTport[collObj.PortSelection].Connector.ConnectorType;
                            collObj.ConnectorSex = this.SSSTport[collObj.PortSelection].Connector.ConnectorSex;
                            collObj.LoadSelection = this.SSSTport[collObj.PortSelection].LoadSelection;
                            break;

                        }

                }

                // Checking Load 1 unchecks Load 2 in the same panel. That raises the Load 2
                // handler, which writes LoadOne back into CollObj, so the two stay consistent.
                switch( collObj.PortSelection )
                {
                    case PortNumberEnum.PortOne:
                        if( collObj.LoadSelection == LoadSelection.LoadOne )
                            this.p1Load1.Checked = true;
                        else
                            this.p1Load2.Checked = true;
                        break;
                    case PortNumberEnum.PortTwo:
                        if( collObj.LoadSelection == LoadSelection.LoadOne )
                            this.p2Load1.Checked = true;
                        else
                            this.p2Load2.Checked = true;
                        break;
                    case PortNumberEnum.PortThree:
                        if( collObj.LoadSelection == LoadSelection.LoadOne )
                            this.p3Load1.Checked = true;
                        else
                            this.p3Load2.Checked = true;
                        break;
                    case PortNumberEnum.PortFour:
                        if( collObj.LoadSelection == LoadSelection.LoadOne )
                            this.p4Load1.Checked = true;
                        else
                            this.p4Load2.Checked = true;
                        break;
                }
            }

            // The kit combo boxes are refreshed last. Their change handlers read
            // CalMethod-specific ids that the loop above has just loaded into CollObj.
            this.refImpedancePE.Value = Convert.ToDecimal( this.MTCalibrator.RefImpedance );
            this.Text = "Two Port Cal Setup" + this.NameOfDialog();
            this.updateConnectorInfo();

        }

        /// <summary>
        /// Titles a port's group box with its label followed by the kit label in parentheses. This
        /// happens only for coaxial and microstrip line types; other line types leave the title
        /// unchanged.
        /// </summary>
        protected virtual void updateTestPortConnectorLabel( PortNumberEnum p )
        {
            IOnePortCalObj c = this.CollObj[p];
            if ( this.LineType == LineType.Coaxial || this.LineType == LineType.Microstrip )
                c.TestPortGroupBox.Text = c.Label + "(" + this.Connector.GetCoaxConnectorLabel( c, this.CalMethod ) + ")";
        }

        protected virtual void updateTestPortConnectorLabel( IOnePortCalObj r )
        {
            if ( this.LineType == LineType.Coaxial || this.LineType == LineType.Microstrip )
                r.TestPortGroupBox.Text = r.Label + "(" + this.Connector.GetCoaxConnectorLabel( r, this.CalMethod ) + ")";
        }

        /// <summary>
        /// Per-port wrappers called at the end of each kit combo handler, so the group box title
        /// follows the newly chosen kit.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel()
        {
            this.updateTestPortConnectorLabel( this.CollObj[PortNumberEnum.PortOne] );
        }

        protected virtual void updateTestPort2ConnectorLabel()
        {
            this.updateTestPortConnectorLabel( this.CollObj[PortNumberEnum.PortTwo] );
        }

        protected virtual void updateTestPort3ConnectorLabel()
        {
            this.updateTestPortConnectorLabel( this.CollObj[PortNumberEnum.PortThree] );
        }

        protected virtual void updateTestPort4ConnectorLabel()
        {
            this.updateTestPortConnectorLabel( this.CollObj[PortNumberEnum.PortFour] );
        }

        /// <summary>
        /// Writes each port's SOLX id, sex and load choice back into MTCalibrator, keyed by the
        /// port's PortSelection. updateMTSSLT and updateMTSSST below do the same for the other
        /// connector families.
        /// </summary>
        private void updateMTSOLX()
        {
            foreach ( IOnePortCalObj portCalObj in this.CollObj )
            {
                PortNumberEnum p = portCalObj.PortSelection;
                this.SOLXport[p].Connector.ConnectorType = portCalObj.SOLXId;
                this.SOLXport[p].Connector.ConnectorSex = portCalObj.ConnectorSex;
                this.SOLXport[p].LoadSelection = portCalObj.LoadSelection;
            }
        }

        private void updateMTSSLT()
        {
            foreach ( IOnePortCalObj portCalObj in this.CollObj )
            {
                PortNumberEnum p = portCalObj.PortSelection;
                this.SSLTport[p].Connector.ConnectorType = portCalObj.SSLTId;
                this.SSLTport[p].Connector.ConnectorSex = portCalObj.ConnectorSex;
                this.SSLTport[p].LoadSelection = portCalObj.LoadSelection;
            }
        }

        private void updateMTSSST()
        {
            foreach ( IOnePortCalObj portCalObj in this.CollObj )
            {
                PortNumberEnum p = portCalObj.PortSelection;
                this.SSSTport[p].Connector.ConnectorType = portCalObj.SSSTId;
                this.SSSTport[p].Connector.ConnectorSex = portCalObj.ConnectorSex;
                this.SSSTport[p].LoadSelection = portCalObj.LoadSelection;
            }
        }

        /// <summary>
        /// Returns the cal type of the checked Cal A radio button. Full 2 Port is the default when
        /// none is checked. The forward one-path button maps to Port1Thru and the reverse one to
        /// Port2Thru.
        /// </summary>
        private TwoPortCalType GetAppropriateCalACalType()
        {
            TwoPortCalType calType = TwoPortCalType.PortFull2Port;
            if( this.calAFull2PortSel.Checked )
            {
                calType = TwoPortCalType.PortFull2Port;
            }
            else if( this.calA1P2PFSel.Checked )
            {
                calType = TwoPortCalType.Port1Thru;
            }
            else if( this.calA1P2PRSel.Checked )
            {
                calType = TwoPortCalType.Port2Thru;
            }
            return calType;
        }

        /// <summary>
        /// Same mapping as for Cal A, applied to the Cal B radio buttons.
        /// </summary>
        private TwoPortCalType GetAppropriateCalBCalType()
        {
            TwoPortCalType calType = TwoPortCalType.PortFull2Port;
            if( this.calBFull2PortSel.Checked )
            {
                calType = TwoPortCalType.PortFull2Port;
            }
            else if( this.calB1P2PFSel.Checked )
            {
                calType = TwoPortCalType.Port1Thru;
            }
            else if( this.calB1P2PRSel.Checked )
            {
                calType = TwoPortCalType.Port2Thru;
            }
            return calType;
        }

        /// <summary>
        /// Stores the Cal A pair, both cal types and whether Cal B is used. Only the Cal A pair is
        /// passed here; no Cal B pair is handed to TwoPortCalSubSet in this method.
        /// </summary>
        private void updateMTPortSelection()
        {
            this.MTCalibrator.TwoPortCalSubSet.SetCalAPort( this.calAPort );
            this.MTCalibrator.TwoPortCalSubSet[CalNum.CalA].CalType = this.GetAppropriateCalACalType();
            this.MTCalibrator.TwoPortCalSubSet[CalNum.CalB].CalType = this.GetAppropriateCalBCalType();

            if( this.calBCheckBox.Checked )
                this.MTCalibrator.TwoPortCalSubSet.SetCalBIsUsed( true );
            else
                this.MTCalibrator.TwoPortCalSubSet.SetCalBIsUsed( false );
        }

        /// <summary>
        /// Ticks the radio button for a stored cal type in the chosen block. A type other than the
        /// three listed leaves the block as it is.
        /// </summary>
        private void UpdateFormCalType( CalTypeConfig calConfig, TwoPortCalType _2pCalType )
        {
            if( calConfig == CalTypeConfig.CalConfigA )
            {
                if( _2pCalType == TwoPortCalType.PortFull2Port )
                    this.calAFull2PortSel.Checked = true;
                else if( _2pCalType == TwoPortCalType.Port1Thru )
                    this.calA1P2PFSel.Checked = true;
                else if( _2pCalType == TwoPortCalType.Port2Thru )
                    this.calA1P2PRSel.Checked = true;
            }
            if( calConfig == CalTypeConfig.CalConfigB )
            {
                if( _2pCalType == TwoPortCalType.PortFull2Port )
                    this.calBFull2PortSel.Checked = true;
                else if( _2pCalType == TwoPortCalType.Port1Thru )
                    this.calB1P2PFSel.Checked = true;
                else if( _2pCalType == TwoPortCalType.Port2Thru )
                    this.calB1P2PRSel.Checked = true;
            }
        }

        /// <summary>
        /// Pairs 1-2 and 3-4 must use a Through line: the combo is reset to index 0 and disabled.
        /// Every other pair re-enables it. Because Cal B is the complement of Cal A, both combos
        /// are locked together for 1-2 and 3-4, and both unlocked for any other split.
        /// </summary>
        private void CheckAppropriateLineType()
        {
            if( this.CalAPort == TransmissionPort.Port12 || this.CalAPort == TransmissionPort.Port34 )
            {
                if( this.calALineSelect.SelectedIndex != 0 )
                    this.calALineSelect.SelectedIndex = 0;
                this.calALineSelect.Enabled = false;
            }
            else
            {
                this.calALineSelect.Enabled = true;
            }

            if( this.CalBPort == TransmissionPort.Port12 || this.CalBPort == TransmissionPort.Port34 )
            {
                if( this.calBLineSelect.SelectedIndex != 0 )
                    this.calBLineSelect.SelectedIndex = 0;
                this.calBLineSelect.Enabled = false;
            }
            else
            {
                this.calBLineSelect.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the form back into MTCalibrator. SetAppropriatePort must run first so calAPort
        /// and calBPort reflect the ticked boxes, and the line values below are stored under the
        /// right transmission ports.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                this.SetAppropriatePort();
                this.MTCalibrator.TransmissionPorts[this.CalAPort].Impedance = Convert.ToDouble( this.calAImpedancePe.Value );
                // Reverses the display scaling: mm divided by 1000, dB/mm times 1000, and GHz
                // times 1e9. For example, 12.5 mm is stored as 0.0125 and 2 GHz as 2e9.
                this.MTCalibrator.TransmissionPorts[this.CalAPort].Length = Convert.ToDouble( this.calALengthPE.Value ) / 1000.0;
                this.MTCalibrator.TransmissionPorts[this.CalAPort].LineLoss = Convert.ToDouble( this.calALossPE.Value ) * 1000.0;
                this.MTCalibrator.TransmissionPorts[this.CalAPort].RefFrequency = Convert.ToDouble( this.calAFrequencyPE.Value ) * 1000000000.0;
                if( this.calALineSelect.SelectedIndex == 0 )
                    this.MTCalibrator.TransmissionPorts[this.CalAPort].UseReciprocal = false;
                else
                    this.MTCalibrator.TransmissionPorts[this.CalAPort].UseReciprocal = true;

                if( this.calASlidingLoadSel.Checked )
                    this.MTLoadType[CalNum.CalA].LoadType = LoadType.SlidingLoadType;
                else
                    this.MTLoadType[CalNum.CalA].LoadType = LoadType.BroadBandLoadType;


                this.MTCalibrator.TransmissionPorts[this.CalBPort].Impedance = Convert.ToDouble( this.calBImpedancePe.Value );
                this.MTCalibrator.TransmissionPorts[this.CalBPort].Length = Convert.ToDouble( this.calBLengthPE.Value ) / 1000.0;
                this.MTCalibrator.TransmissionPorts[this.CalBPort].LineLoss = Convert.ToDouble( this.calBLossPE.Value ) * 1000.0;
                this.MTCalibrator.TransmissionPorts[this.CalBPort].RefFrequency = Convert.ToDouble( this.calBFrequencyPE.Value ) * 1000000000.0;
                if( this.calBLineSelect.SelectedIndex == 0 )
                    this.MTCalibrator.TransmissionPorts[this.CalBPort].UseReciprocal = false;
                else
                    this.MTCalibrator.TransmissionPorts[this.CalBPort].UseReciprocal = true;

                if( this.calBSlidingLoadSel.Checked )
                    this.MTLoadType[CalNum.CalB].LoadType = LoadType.SlidingLoadType;
                else
                    this.MTLoadType[CalNum.CalB].LoadType = LoadType.BroadBandLoadType;

                this.MTCalibrator.RefImpedance = Convert.ToDouble( this.refImpedancePE.Value );
                // Writes only the connector family used by the current method; the other families
                // in MTCalibrator are left unchanged.
                switch ( this.CalMethod )
                {
                    case CalMethod.TRADITIONAL:
                    case CalMethod.FOUR_PT_ECAL:
                        this.updateMTSOLX();
                        break;
                    case CalMethod.ONE_PT_ECAL:
                        this.updateMTSSLT();
                        break;
                    case CalMethod.THREE_PT_ECAL:
                        this.updateMTSSST();
                        break;
                }

                // Port pair, cal types and the Cal B usage flag are written last.
                this.updateMTPortSelection();
            }
            catch ( Exception e )
            {
                this.WriteErrorToEventLog( "Error in updating response params: " + e.Message );
            }
            finally
            {
                // Runs whether or not an exception occurred, so a commit is requested even after a
                // partial update.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// True only when exactly two Cal A ports are flagged. This is the only check made before
        /// the form is written back.
        /// </summary>
        protected bool ValidatePortSelection()
        {
            bool result = true;
            if( this.checkedPorts.CheckCount != 2 )
                result = false;
            return result;
        }

        /// <summary>
        /// On a bad port count, the dialog stays open with an error box. Otherwise the values are
        /// written and the dialog closes.
        /// </summary>
        private void applyButton_Click( object sender, EventArgs e )
        {
            if( !this.ValidatePortSelection() )
            {
                MessageBox.Show( this, "# of ports selected for Cal A does not equal to two.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            else
            {
                this.updateMTVariables();
                this.Close();
            }
        }

        /// <summary>
        /// Turns the two flagged ports into a pair by taking the lowest flagged port with the next
        /// flagged port above it. For example, ports 2 and 4 give Port24. If fewer than two are
        /// flagged, the result falls back to Port12 or to the initial Port12 default.
        /// </summary>
        private void SetAppropriatePort()
        {
            TransmissionPort calAPort = TransmissionPort.Port12;
            if( this.checkedPorts[PortNumberEnum.PortOne] )
            {
                if( this.checkedPorts[PortNumberEnum.PortTwo] )
                {
                    calAPort = TransmissionPort.Port12;
                }
                else if( this.checkedPorts[PortNumberEnum.PortThree] )
                {
                    calAPort = TransmissionPort.Port13;
                }
                else if( this.checkedPorts[PortNumberEnum.PortFour] )
                {
                    calAPort = TransmissionPort.Port14;
                }
            }
            else if( this.checkedPorts[PortNumberEnum.PortTwo] )
            {
                if( this.checkedPorts[PortNumberEnum.PortThree] )
                    calAPort = TransmissionPort.Port23;
                else if( this.checkedPorts[PortNumberEnum.PortFour] )
                    calAPort = TransmissionPort.Port24;
            }
            else if( this.checkedPorts[PortNumberEnum.PortThree] )
            {
                if( this.checkedPorts[PortNumberEnum.PortFour] )
                    calAPort = TransmissionPort.Port34;
            }

            // Cal B always gets the complementary pair: 12 with 34, 13 with 24, and 14 with 23.
            // The one-path radio captions are rewritten to show the forward and reverse direction
            // of each pair.
            switch ( calAPort )
            {
                case TransmissionPort.Port12:
                    this.calAPort = TransmissionPort.Port12;
                    this.calBPort = TransmissionPort.Port34;
                    this.calA1P2PFSel.Text = "1 Path 2 Port(1-->2)";
                    this.calA1P2PRSel.Text = "1 Path 2 Port(2-->1)";
                    this.calB1P2PFSel.Text = "1 Path 2 Port(3-->4)";
                    this.calB1P2PRSel.Text = "1 Path 2 Port(4-->3)";
                    break;
                case TransmissionPort.Port13:
                    this.calAPort = TransmissionPort.Port13;
                    this.calBPort = TransmissionPort.Port24;
                    this.calA1P2PFSel.Text = "1 Path 2 Port(1-->3)";
                    this.calA1P2PRSel.Text = "1 Path 2 Port(3-->1)";
                    this.calB1P2PFSel.Text = "1 Path 2 Port(2-->4)";
                    this.calB1P2PRSel.Text = "1 Path 2 Port(4-->2)";
                    break;
                case TransmissionPort.Port14:
                    this.calAPort = TransmissionPort.Port14;
                    this.calBPort = TransmissionPort.Port23;
                    this.calA1P2PFSel.Text = "1 Path 2 Port(1-->4)";
                    this.calA1P2PRSel.Text = "1 Path 2 Port(4-->1)";
                    this.calB1P2PFSel.Text = "1 Path 2 Port(2-->3)";
                    this.calB1P2PRSel.Text = "1 Path 2 Port(3-->2)";
                    break;
                case TransmissionPort.Port24:
                    this.calAPort = TransmissionPort.Port24;
                    this.calBPort = TransmissionPort.Port13;
                    this.calA1P2PFSel.Text = "1 Path 2 Port(2-->4)";
                    this.calA1P2PRSel.Text = "1 Path 2 Port(4-->2)";
                    this.calB1P2PFSel.Text = "1 Path 2 Port(1-->3)";
                    this.calB1P2PRSel.Text = "1 Path 2 Port(3-->1)";
                    break;
                case TransmissionPort.Port23:
                    this.calAPort = TransmissionPort.Port23;
                    this.calBPort = TransmissionPort.Port14;
                    this.calA1P2PFSel.Text = "1 Path 2 Port(2-->3)";
                    this.calA1P2PRSel.Text = "1 Path 2 Port(3-->2)";
                    this.calB1P2PFSel.Text = "1 Path 2 Port(1-->4)";
                    this.calB1P2PRSel.Text = "1 Path 2 Port(4-->1)";
                    break;
                case TransmissionPort.Port34:
                    this.calAPort = TransmissionPort.Port34;
                    this.calBPort = TransmissionPort.Port12;
                    this.calA1P2PFSel.Text = "1 Path 2 Port(3-->4)";
                    this.calA1P2PRSel.Text = "1 Path 2 Port(4-->3)";
                    this.calB1P2PFSel.Text = "1 Path 2 Port(1-->2)";
                    this.calB1P2PRSel.Text = "1 Path 2 Port(2-->1)";
                    break;
            }
            // The new pair may be 1-2 or 3-4, so the line-type lock is recomputed after the ports
            // change.
            this.CheckAppropriateLineType();
        }

        /// <summary>
        /// These three helpers copy one port's connector id and sex out of CollObj through ref
        /// parameters. Each covers a different connector family.
        /// </summary>
        private void getAppropriateSOLXConnectorInfo( PortNumberEnum port, ref SOLXConnectorId id, ref ConnectorSex sex )
        {
            id = this.CollObj[port].SOLXId;
            sex = this.CollObj[port].ConnectorSex;
        }

        private void getAppropriateSSLTConnectorInfo( PortNumberEnum port, ref SSLTConnectorId id, ref ConnectorSex sex )
        {
            id = this.CollObj[port].SSLTId;
            sex = this.CollObj[port].ConnectorSex;
        }

        private void getAppropriateSSSTConnectorInfo( PortNumberEnum port, ref SSSTConnectorId id, ref ConnectorSex sex )
        {
            id = this.CollObj[port].SSSTId;
            sex = this.CollObj[port].ConnectorSex;
        }

        /// <summary>
        /// Shared by the four Standard Info buttons. The button's Name picks the port. The selected
        /// kit index then decides between the user-define dialog and the fixed standard-info dialog
        /// for the current method. The chosen sub-dialog receives the port's connector id and sex
        /// before it is shown.
        /// </summary>
        private void standardInfoButtonGeneric_Click( object sender, EventArgs e )
        {
            BaseCalKitDialogControl standardCalKitDlg = new BaseCalKitDialogControl();
            standardCalKitDlg.LineType = this.LineType;
            standardCalKitDlg.CalMethod = this.CalMethod;
            ComboBox standardSelObj = this.standardSel;
            ConnectorSex sex = this.ConnectorSex;
            PortNumberEnum p = PortNumberEnum.PortOne;

            // The defaults above apply only if a button with another name is wired here; the four
            // designer buttons each hit a case.
            switch ( ( (Button)sender ).Name )
            {
                case "standardInfoButton":
                    {
                        standardSelObj = this.CollObj[PortNumberEnum.PortOne].StandardSel;
                        p = PortNumberEnum.PortOne;
                        break;
                    }
                case "standardInfoButton2":
                    {
                        standardSelObj = this.CollObj[PortNumberEnum.PortTwo].StandardSel;
                        p = PortNumberEnum.PortTwo;
                        break;
                    }
                case "standardInfoButton3":
                    {
                        standardSelObj = this.CollObj[PortNumberEnum.PortThree].StandardSel;
                        p = PortNumberEnum.PortThree;
                        break;
                    }
                case "standardInfoButton4":
                    {
                        standardSelObj = this.CollObj[PortNumberEnum.PortFour].StandardSel;
                        p = PortNumberEnum.PortFour;
                        break;
                    }
            }
            sex = this.CollObj[p].ConnectorSex;
            switch ( this.CalMethod )
            {
                case CalMethod.TRADITIONAL:
                case CalMethod.FOUR_PT_ECAL:
                    SOLXConnectorId sId = SOLXConnectorId.TUserDefine;
                    this.getAppropriateSOLXConnectorInfo( p, ref sId, ref sex );
                    // Combo indices at or above Connector.UserDefineStartIndex() are user-defined
                    // kits. Those open the editable dialog; lower indices open the read-only
                    // standard info.
                    if( standardSelObj.SelectedIndex >= this.Connector.UserDefineStartIndex() )
                    {
                        this.subDialogName = "UserDefineSOLLDialog";
                        ( (UserDefineSOLLDlg)this.DialogCollections[this.subDialogName] ).ConnectorId = sId;
                        ( (UserDefineSOLLDlg)this.DialogCollections[this.subDialogName] ).Sex = sex;
                    }
                    else
                    {
                        this.subDialogName = "StndrdInfoSOLXDialog";
                        ( (StandardInfoSOLXDlg)this.DialogCollections[this.subDialogName] ).ConnectorId = sId;
                        ( (StandardInfoSOLXDlg)this.DialogCollections[this.subDialogName] ).Sex = sex;
                    }
                    break;
                case CalMethod.ONE_PT_ECAL:
                    SSLTConnectorId sslId = SSLTConnectorId.Empty;
                    this.getAppropriateSSLTConnectorInfo( p, ref sslId, ref sex );
                    if( standardSelObj.SelectedIndex >= this.Connector.UserDefineStartIndex() )
                    {
                        this.subDialogName = "UserDefineSSLLDialog";
                        ( (UserDefineSSLLDlg)this.DialogCollections[this.subDialogName] ).ConnectorId = sslId;
                        ( (UserDefineSSLLDlg)this.DialogCollections[this.subDialogName] ).Sex = sex;
                    }
                    else
                    {
                        this.subDialogName = "StndrdInfoSSLDialog";
                        ( (StandardInfoOffsetShortDlg)this.DialogCollections[this.subDialogName] ).ConnectorId = sslId;
                        ( (StandardInfoOffsetShortDlg)this.DialogCollections[this.subDialogName] ).Sex = sex;
                    }
                    break;
                case CalMethod.THREE_PT_ECAL:
                    SSSTConnectorId sslCId = SSSTConnectorId.Empty;
                    this.getAppropriateSSSTConnectorInfo( p, ref sslCId, ref sex );
                    if( standardSelObj.SelectedIndex >= this.Connector.UserDefineStartIndex() )
                    {
                        this.subDialogName = "UserDefineSSSDialog";
                        ( (UserDefineSSSDlg)this.DialogCollections[this.subDialogName] ).ConnectorId = sslCId;
                        ( (UserDefineSSSDlg)this.DialogCollections[this.subDialogName] ).Sex = sex;
                        ( (UserDefineSSSDlg)this.DialogCollections[this.subDialogName] ).LineType = this.LineType;
                        ( (UserDefineSSSDlg)this.DialogCollections[this.subDialogName] ).CalMethod = this.CalMethod;

                    }
                    else
                    {
                        this.subDialogName = "StndrdInfoSSSDialog";
                        ( (StandardInfoTripleOffsetShortDlg)this.DialogCollections[this.subDialogName] ).ConnectorId = sslCId;
                        ( (StandardInfoTripleOffsetShortDlg)this.DialogCollections[this.subDialogName] ).Sex = sex;
                        ( (StandardInfoTripleOffsetShortDlg)this.DialogCollections[this.subDialogName] ).LineType = this.LineType;
                    }
                    break;
            }
            // Opens the sub-dialog whose key was stored in subDialogName.
            this.changeDialog_Click( sender, e );
        }

        protected override void changeDialog_Click( object sender, EventArgs e )
        {
            base.changeDialog_Click( sender, e );

        }

        /// <summary>
        /// Decodes port 1's selected index into the id for the current method. For SOLX, the thru
        /// length is recomputed before the new id is stored, because the check compares the
        /// previous id with the new one: moving to or from a T cal kit updates the length. Sex is
        /// then copied from Connector and the group title refreshed.
        /// </summary>
        protected virtual void standardSel_SelectedIndexChanged( object sender, EventArgs e )
        {
            switch ( this.CalMethod )
            {
                case CalMethod.TRADITIONAL:
                case CalMethod.FOUR_PT_ECAL:
                    SOLXConnectorId id = this.Connector.DecodeCoaxSOLX( this.standardSel.SelectedIndex );
                    // Skipped during the initial refresh, so a length loaded from MTCalibrator is
                    // not replaced.
                    if( !this.isInitState && ( this.IsCoaxTCalKit( this.SOLXId ) || this.IsCoaxTCalKit( id ) ) )
                    {
                        this.SetPortThruLenngth( PortNumberEnum.PortOne, id );
                    }
                    this.SOLXId = id;
                    break;
                case CalMethod.ONE_PT_ECAL:
                    this.SSLTId = this.Connector.DecodeCoaxSSL( this.standardSel.SelectedIndex );
                    break;
                case CalMethod.THREE_PT_ECAL:
                    this.SSSTId = this.Connector.DecodeCoaxSSS( this.standardSel.SelectedIndex );
                    break;

            }
            this.ConnectorSex = this.Connector.ConnectorSex;
            this.updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// Same steps as port 1, for port 2's combo box and properties.
        /// </summary>
        protected virtual void standardSel2_SelectedIndexChanged( object sender, EventArgs e )
        {
            switch ( this.CalMethod )
            {
                case CalMethod.TRADITIONAL:
                case CalMethod.FOUR_PT_ECAL:
                    SOLXConnectorId id = this.Connector.DecodeCoaxSOLX( this.standardSel2.SelectedIndex );
                    if( !this.isInitState && ( this.IsCoaxTCalKit( this.SOLX2Id ) || this.IsCoaxTCalKit( id ) ) )
                    {
                        this.SetPortThruLenngth( PortNumberEnum.PortTwo, id );
                    }
                    this.SOLX2Id = id;
                    break;
                case CalMethod.ONE_PT_ECAL:
                    this.SSLT2Id = this.Connector.DecodeCoaxSSL( this.standardSel2.SelectedIndex );
                    break;
                case CalMethod.THREE_PT_ECAL:
                    this.SSST2Id = this.Connector.DecodeCoaxSSS( this.standardSel2.SelectedIndex );
                    break;

            }
            this.Connector2Sex = this.Connector.ConnectorSex;
            this.updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Same steps as port 1, for port 3's combo box and properties.
        /// </summary>
        protected virtual void standardSel3_SelectedIndexChanged( object sender, EventArgs e )
        {
            switch ( this.CalMethod )
            {
                case CalMethod.TRADITIONAL:
                case CalMethod.FOUR_PT_ECAL:
                    SOLXConnectorId id = this.Connector.DecodeCoaxSOLX( this.standardSel3.SelectedIndex );
                    if( !this.isInitState && ( this.IsCoaxTCalKit( this.SOLX3Id ) || this.IsCoaxTCalKit( id ) ) )
                    {
                        this.SetPortThruLenngth( PortNumberEnum.PortThree, id );
                    }
                    this.SOLX3Id = id;
                    break;
                case CalMethod.ONE_PT_ECAL:
                    this.SSLT3Id = this.Connector.DecodeCoaxSSL( this.standardSel3.SelectedIndex );
                    break;
                case CalMethod.THREE_PT_ECAL:
                    this.SSST3Id = this.Connector.DecodeCoaxSSS( this.standardSel3.SelectedIndex );
                    break;

            }
            this.Connector3Sex = this.Connector.ConnectorSex;
            this.updateTestPort3ConnectorLabel();
        }

        /// <summary>
        /// Same steps as port 1, for port 4's combo box and properties.
        /// </summary>
        protected virtual void standardSel4_SelectedIndexChanged( object sender, EventArgs e )
        {
            switch ( this.CalMethod )
            {
                case CalMethod.TRADITIONAL:
                case CalMethod.FOUR_PT_ECAL:
                    SOLXConnectorId id = this.Connector.DecodeCoaxSOLX( this.standardSel4.SelectedIndex );
                    if( !this.isInitState && ( this.IsCoaxTCalKit( this.SOLX4Id ) || this.IsCoaxTCalKit( id ) ) )
                    {
                        this.SetPortThruLenngth( PortNumberEnum.PortFour, id );
                    }
                    this.SOLX4Id = id;
                    break;
                case CalMethod.ONE_PT_ECAL:
                    this.SSLT4Id = this.Connector.DecodeCoaxSSL( this.standardSel4.SelectedIndex );
                    break;
                case CalMethod.THREE_PT_ECAL:
                    this.SSST4Id = this.Connector.DecodeCoaxSSS( this.standardSel4.SelectedIndex );
                    break;

            }
            this.Connector4Sex = this.Connector.ConnectorSex;
            this.updateTestPort4ConnectorLabel();
        }

        protected override void numericEntries_Leave_Generic( object sender, EventArgs e )
        {
            base.numericEntries_Leave_Generic( sender, e );
        }

        /// <summary>
        /// Shows the broadband-below-breakpoint note only while sliding load is selected for Cal A.
        /// </summary>
        private void calASlidingLoadSel_CheckedChanged( object sender, EventArgs e )
        {
            if( this.calASlidingLoadSel.Checked )
            {
                this.calALoadNote.Visible = true;
            }
            else
            {
                this.calALoadNote.Visible = false;
            }
        }

        /// <summary>
        /// Shows the same note for Cal B while its sliding load is selected.
        /// </summary>
        private void calBSlidingLoadSel_CheckedChanged( object sender, EventArgs e )
        {
            if( this.calBSlidingLoadSel.Checked )
            {
                this.calBLoadNote.Visible = true;
            }
            else
            {
                this.calBLoadNote.Visible = false;
            }
        }

        private void calALineSelect_SelectedIndexChanged( object sender, EventArgs e )
        {
        }

        private void calBLineSelect_SelectedIndexChanged( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Opens the ps-to-mm converter and reads its result into the Cal A length box. The value
        /// is clamped to the box's Minimum and Maximum first, because setting a NumericUpDown
        /// outside that range throws. A failure is logged as information and leaves the length
        /// unchanged.
        /// </summary>
        private void calACalculator_Click( object sender, EventArgs e )
        {
            this.subDialogName = "ConvertPsToMmDialog";
            this.changeDialog_Click( sender, e );
            try
            {
                Decimal lengthInMM = Convert.ToDecimal( ( (ConvertpsTOmmDlg)this.DialogCollections[this.subDialogName] ).LengthInMM );
                if( lengthInMM > this.calALengthPE.Maximum )
                {
                    lengthInMM = this.calALengthPE.Maximum;
                }
                else if( lengthInMM < this.calALengthPE.Minimum )
                {
                    lengthInMM = this.calALengthPE.Minimum;
                }
                this.calALengthPE.Value = lengthInMM;
            }
            catch ( Exception ex )
            {
                this.WriteInfoToEventLog( "Error in convert from ps to mm: " + ex.Message );
            }
        }

        /// <summary>
        /// Same converter flow as for Cal A, writing the Cal B length box.
        /// </summary>
        private void calBCalculator_Click( object sender, EventArgs e )
        {
            this.subDialogName = "ConvertPsToMmDialog";
            this.changeDialog_Click( sender, e );
            try
            {
                Decimal lengthInMM = Convert.ToDecimal( ( (ConvertpsTOmmDlg)this.DialogCollections[this.subDialogName] ).LengthInMM );
                if( lengthInMM > this.calBLengthPE.Maximum )
                {
                    lengthInMM = this.calBLengthPE.Maximum;
                }
                else if( lengthInMM < this.calBLengthPE.Minimum )
                {
                    lengthInMM = this.calBLengthPE.Minimum;
                }
                this.calBLengthPE.Value = lengthInMM;
            }
            catch ( Exception ex )
            {
                this.WriteInfoToEventLog( "Error in convert from ps to mm: " + ex.Message );
            }
        }

        /// <summary>
        /// Makes each Cal B port box the inverse of its Cal A box. For example, Cal A ports 1 and 3
        /// leave Cal B with ports 2 and 4. The Cal B boxes have no CheckedChanged handler, so these
        /// writes cause no further events.
        /// </summary>
        private void updatePortBPorts()
        {
            if( this.p1CalACheckBox.Checked )
            {
                if( this.p1CalBCheckBox.Checked )
                {
                    this.p1CalBCheckBox.Checked = false;
                }
            }
            else
            {
                this.p1CalBCheckBox.Checked = true;
            }

            if( this.p2CalACheckBox.Checked )
            {
                if( this.p2CalBCheckBox.Checked )
                {
                    this.p2CalBCheckBox.Checked = false;
                }
            }
            else
            {
                this.p2CalBCheckBox.Checked = true;
            }

            if( this.p3CalACheckBox.Checked )
            {
                if( this.p3CalBCheckBox.Checked )
                {
                    this.p3CalBCheckBox.Checked = false;
                }
            }
            else
            {
                this.p3CalBCheckBox.Checked = true;
            }

            if( this.p4CalACheckBox.Checked )
            {
                if( this.p4CalBCheckBox.Checked )
                {
                    this.p4CalBCheckBox.Checked = false;
                }
            }
            else
            {
                this.p4CalBCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Recomputes the pair only when exactly two ports are flagged. The scan stops as soon as a
        /// third is counted, since that state is resolved by updateCalACheckMark.
        /// </summary>
        private void updateCalAPortFromCheckMark()
        {
            Int32 checked_count = 0;
            for( PortNumberEnum p = PortNumberEnum.PortOne; p <= PortNumberEnum.PortFour; p++ )
            {
                if( this.checkedPorts[p] )
                    checked_count++;
                if( checked_count > 2 )
                    break;
            }

            if( checked_count == 2 )
            {
                this.SetAppropriatePort();
            }
        }

        /// <summary>
        /// Called after port p has been flagged. If that makes three, the scan clears the first
        /// flagged port that is neither p nor lastCheckedPort. For example, with ports 1 and 2
        /// flagged, last = 1, and port 3 then ticked, port 2 is cleared, leaving 1 and 3.
        /// </summary>
        private void updateCalACheckMark( PortNumberEnum p )
        {
            Int32 checked_count = 0;
            PortNumberEnum itr = PortNumberEnum.PortOne;
            for( ; itr <= PortNumberEnum.PortFour; itr++ )
            {
                if( this.checkedPorts[itr] )
                    checked_count++;
                if( checked_count > 2 )
                    break;
            }

            if( checked_count > 2 )
            {
                itr = PortNumberEnum.PortOne;
                for( ; itr <= PortNumberEnum.PortFour; itr++ )
                {
                    if( this.checkedPorts[itr] && itr != p && itr != this.lastCheckedPort )
                    {
                        this.checkedPorts[itr] = false;
                        switch ( itr )
                        {
                            case PortNumberEnum.PortOne:
                                // Unticking the box raises CalAPortCheckBox_CheckedChanged again,
                                // but insideCheckChangeRoutine is still set, so that call returns
                                // at once.
                                this.p1CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PortTwo:
                                this.p2CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PortThree:
                                this.p3CalACheckBox.Checked = false;
                                break;
                            case PortNumberEnum.PortFour:
                                this.p4CalACheckBox.Checked = false;
                                break;
                        }
                        // Only one port is dropped, which brings three flags back to two.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies each cal type to its port group boxes. When Cal B is off, every Cal B port box
        /// is disabled, while Cal A's cal type still sets the enabled state of its two boxes.
        /// </summary>
        private void updateEnableDisablePortGrpBox()
        {
            this.UpdatePortGpCalType( CalTypeConfig.CalConfigA, this.GetAppropriateCalACalType() );
            if( this.calBCheckBox.Checked )
                this.UpdatePortGpCalType( CalTypeConfig.CalConfigB, this.GetAppropriateCalBCalType() );
            else
            {
                List<GroupBox> ListOfGrpBox = this.GetSelPortGb( CalTypeConfig.CalConfigB );
                foreach( GroupBox gb in ListOfGrpBox )
                    gb.Enabled = false;
            }

        }

        /// <summary>
        /// Handles a user tick on a Cal A port box. Ticking adds the port, drops a third one if
        /// needed, recomputes the pair and refreshes the Cal B boxes. Unticking is refused by
        /// re-checking the box, so the user changes the pair only by ticking a new port.
        /// </summary>
        private void CalAPortCheckBox_CheckedChanged( object sender, EventArgs e )
        {
            // Programmatic loading in updatePortSelection sets every box itself, so none of this
            // logic should run then.
            if( this.ignoreValidation )
                return;
            if( this.insideCheckChangeRoutine )
                return;
            else
                this.insideCheckChangeRoutine = true;

            PortNumberEnum p = PortNumberEnum.PortOne;
            Boolean status = false;
            switch ( ( (CheckBox)sender ).Name )
            {
                case "p1CalACheckBox":
                    p = PortNumberEnum.PortOne;
                    status = this.p1CalACheckBox.Checked;
                    break;
                case "p2CalACheckBox":
                    p = PortNumberEnum.PortTwo;
                    status = this.p2CalACheckBox.Checked;
                    break;
                case "p3CalACheckBox":
                    p = PortNumberEnum.PortThree;
                    status = this.p3CalACheckBox.Checked;
                    break;
                case "p4CalACheckBox":
                    p = PortNumberEnum.PortFour;
                    status = this.p4CalACheckBox.Checked;
                    break;
            }
            // lastCheckedPort is updated after updateCalACheckMark, so that call still protects
            // the previous last port. The new port is protected through p.
            if( status )
            {
                this.checkedPorts[p] = true;
                this.updateCalACheckMark( p );
                this.updateCalAPortFromCheckMark();
                this.lastCheckedPort = p;
                this.updatePortBPorts();
            }
            else
            {
                ( (CheckBox)sender ).Checked = true;
            }
            // Runs after a tick or a refused untick, so the port group boxes match the current
            // pair.
            this.updateEnableDisablePortGrpBox();

            this.insideCheckChangeRoutine = false;
        }

        /// <summary>
        /// Lists the port group boxes whose check box is ticked for the chosen cal, in port order 1
        /// to 4. UpdatePortGpCalType relies on that order to tell the first port of the pair from
        /// the second.
        /// </summary>
        private List<GroupBox> GetSelPortGb( CalTypeConfig calConfig )
        {
            List<GroupBox> listOfGrpBoxes = new List<GroupBox>();
            switch( calConfig )
            {
                case CalTypeConfig.CalConfigA:
                    if( this.p1CalACheckBox.Checked )
                        listOfGrpBoxes.Add( this.port1GroupBox );
                    if( this.p2CalACheckBox.Checked )
                        listOfGrpBoxes.Add( this.port2GroupBox );
                    if( this.p3CalACheckBox.Checked )
                        listOfGrpBoxes.Add( this.port3GroupBox );
                    if( this.p4CalACheckBox.Checked )
                        listOfGrpBoxes.Add( this.port4GroupBox );
                    break;
                case CalTypeConfig.CalConfigB:
                    if( this.p1CalBCheckBox.Checked )
                        listOfGrpBoxes.Add( this.port1GroupBox );
                    if( this.p2CalBCheckBox.Checked )
                        listOfGrpBoxes.Add( this.port2GroupBox );
                    if( this.p3CalBCheckBox.Checked )
                        listOfGrpBoxes.Add( this.port3GroupBox );
                    if( this.p4CalBCheckBox.Checked )
                        listOfGrpBoxes.Add( this.port4GroupBox );
                    break;
            }
            return listOfGrpBoxes;
        }

        /// <summary>
        /// Enables the port boxes that a cal type needs. Full 2 Port enables both boxes, Port1Thru
        /// only the lower-numbered one and Port2Thru only the higher. For example, Cal A on ports 2
        /// and 4 with Port1Thru enables port 2 and disables port 4. Nothing changes unless exactly
        /// two boxes are listed.
        /// </summary>
        private void UpdatePortGpCalType( CalTypeConfig calConfig, TwoPortCalType calType )
        {
            List<GroupBox> listOfGrpBoxes = this.GetSelPortGb( calConfig );
            if( listOfGrpBoxes.Count != 2 )
                return;

            switch( calType )
            {
                case TwoPortCalType.PortFull2Port:
                    listOfGrpBoxes[0].Enabled = true;
                    listOfGrpBoxes[1].Enabled = true;
                    break;
                case TwoPortCalType.Port1Thru:
                    listOfGrpBoxes[0].Enabled = true;
                    listOfGrpBoxes[1].Enabled = false;
                    break;
                case TwoPortCalType.Port2Thru:
                    listOfGrpBoxes[0].Enabled = false;
                    listOfGrpBoxes[1].Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Both the newly checked and the newly unchecked radio button raise CheckedChanged. Acting
        /// only on the checked one updates once per change, and the button's parent group box tells
        /// whether Cal A or Cal B changed.
        /// </summary>
        private void CalTypeSel_CheckedChanged( object sender, EventArgs e )
        {
            if( sender != null )
            {
                RadioButton a = sender as RadioButton;
                if( a.Checked )
                {
                    if( this.calACalTypeGrpBox.Controls.Contains( a ) )
                        this.UpdatePortGpCalType( CalTypeConfig.CalConfigA, this.GetAppropriateCalACalType() );
                    else if( this.calBCalTypeGrpBox.Controls.Contains( a ) )
                        this.UpdatePortGpCalType( CalTypeConfig.CalConfigB, this.GetAppropriateCalBCalType() );
                }
            }
        }

        /// <summary>
        /// When unused, the whole Cal B panel is disabled and its port groups are switched off.
        /// </summary>
        /// <summary>
        /// Whether cal B is used (its check box).
        /// </summary>
        protected bool IsCalBEnabled
        {
            get { return this.calBCheckBox.Checked; }
        }

        /// <summary>
        /// Enables or disables the whole Cal B panel, then re-applies port box enabling. With Cal B
        /// unused, its ports' group boxes are also disabled.
        /// </summary>
        protected virtual void calBCheckBox_CheckedChanged( object sender, EventArgs e )
        {
            if( this.calBCheckBox.Checked )
                this.calBPanel.Enabled = true;
            else
                this.calBPanel.Enabled = false;
            this.updateEnableDisablePortGrpBox();
        }

        /// <summary>
        /// Only Load 2 has a handler. Its checked state alone decides the port's load choice,
        /// because the panel makes Load 1 the opposite.
        /// </summary>
        private void p1Load2_CheckedChanged( object sender, EventArgs e )
        {
            if( this.p1Load2.Checked )
            {
                this.CollObj[PortNumberEnum.PortOne].LoadSelection = LoadSelection.LoadTwo;
            }
            else
            {
                this.CollObj[PortNumberEnum.PortOne].LoadSelection = LoadSelection.LoadOne;
            }
        }

        private void p2Load2_CheckedChanged( object sender, EventArgs e )
        {
            if( this.p2Load2.Checked )
            {
                this.CollObj[PortNumberEnum.PortTwo].LoadSelection = LoadSelection.LoadTwo;
            }
            else
            {
                this.CollObj[PortNumberEnum.PortTwo].LoadSelection = LoadSelection.LoadOne;
            }
        }

        private void p3Load2_CheckedChanged( object sender, EventArgs e )
        {
            if( this.p3Load2.Checked )
            {
                this.CollObj[PortNumberEnum.PortThree].LoadSelection = LoadSelection.LoadTwo;
            }
            else
            {
                this.CollObj[PortNumberEnum.PortThree].LoadSelection = LoadSelection.LoadOne;
            }
        }

        private void p4Load2_CheckedChanged( object sender, EventArgs e )
        {
            if( this.p4Load2.Checked )
            {
                this.CollObj[PortNumberEnum.PortFour].LoadSelection = LoadSelection.LoadTwo;
            }
            else
            {
                this.CollObj[PortNumberEnum.PortFour].LoadSelection = LoadSelection.LoadOne;
            }
        }

        /// <summary>
        /// Shared by the four Load Cal Kit buttons. When loading reports Yes, the kit lists are
        /// rebuilt so the loaded kit appears in every port's combo box.
        /// </summary>
        private void LoadCalKitPort_Click( object sender, EventArgs e )
        {
            if ( this.LoadCalKitPort() == DialogResult.Yes )
                this.updateConnectorInfo();
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base dialog cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds all controls and nests them in group boxes and panels. The starting state is Cal
        /// A on ports 1 and 2, Cal B on ports 3 and 4 with its panel disabled, Full 2 Port,
        /// broadband load and Load 1 on every port. It also wires each control's events to the
        /// handlers in this class.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( TwoPortWFourPortCoaxialDlg ) );
            this.cancelButton = new Button();
            this.refImpedancePE = new NumericUpDown();
            this.refImpedanceLabel = new Label();
            this.standardInfoButton = new Button();
            this.selectStandardLabel = new Label();
            this.standardSel = new ComboBox();
            this.applyButton = new Button();
            this.port1GroupBox = new GroupBox();
            this.LoadCalKitPort1 = new Button();
            this.p1SelectBBLoadPanel = new Panel();
            this.p1Load2 = new RadioButton();
            this.p1Load1 = new RadioButton();
            this.label1 = new Label();
            this.port2GroupBox = new GroupBox();
            this.LoadCalKitPort2 = new Button();
            this.p2SelectBBLoadPanel = new Panel();
            this.p2Load2 = new RadioButton();
            this.p2Load1 = new RadioButton();
            this.p2SelectBBTypeLO = new Label();
            this.standardSel2 = new ComboBox();
            this.selectStandardLabel2 = new Label();
            this.standardInfoButton2 = new Button();
            this.port3GroupBox = new GroupBox();
            this.LoadCalKitPort3 = new Button();
            this.p3SelectBBLoadPanel = new Panel();
            this.p3Load2 = new RadioButton();
            this.p3Load1 = new RadioButton();
            this.p3SelectBBTypeLO = new Label();
            this.standardSel3 = new ComboBox();
            this.selectStandardLabel3 = new Label();
            this.standardInfoButton3 = new Button();
            this.port4GroupBox = new GroupBox();
            this.LoadCalKitPort4 = new Button();
            this.p4SelectBBLoadPanel = new Panel();
            this.p4Load2 = new RadioButton();
            this.p4Load1 = new RadioButton();
            this.p4SelectBBTypeLO = new Label();
            this.standardSel4 = new ComboBox();
            this.selectStandardLabel4 = new Label();
            this.standardInfoButton4 = new Button();
            this.calAGrpBox = new GroupBox();
            this.calAThruRecipInfoGrpBox = new GroupBox();
            this.calAReciprocalLO = new Label();
            this.calAFrequencyLO = new Label();
            this.calAFrequencyPE = new NumericUpDown();
            this.calALossLO = new Label();
            this.calALossPE = new NumericUpDown();
            this.calAImpedanceLO = new Label();
            this.calAImpedancePe = new NumericUpDown();
            this.calACalculator = new PictureBox();
            this.calALengthLO = new Label();
            this.calALengthPE = new NumericUpDown();
            this.calASelectLineLO = new Label();
            this.calALineSelect = new ComboBox();
            this.calALoadTypeGrpBox = new GroupBox();
            this.calALoadNote = new Label();
            this.calABBLoadSel = new RadioButton();
            this.calASlidingLoadSel = new RadioButton();
            this.calACalTypeGrpBox = new GroupBox();
            this.calA1P2PRSel = new RadioButton();
            this.calA1P2PFSel = new RadioButton();
            this.calAFull2PortSel = new RadioButton();
            this.selectPortCalAGrpBox = new GroupBox();
            this.p4CalACheckBox = new CheckBox();
            this.p3CalACheckBox = new CheckBox();
            this.p2CalACheckBox = new CheckBox();
            this.p1CalACheckBox = new CheckBox();
            this.testPortGroupBox = new GroupBox();
            this.calBGrpBox = new GroupBox();
            this.calBCheckBox = new CheckBox();
            this.calBPanel = new Panel();
            this.calBThruRecipInfoGrpBox = new GroupBox();
            this.calBReciprocalLO = new Label();
            this.calBFrequencyLO = new Label();
            this.calBFrequencyPE = new NumericUpDown();
            this.calBLossLO = new Label();
            this.calBLossPE = new NumericUpDown();
            this.calBImpedanceLO = new Label();
            this.calBImpedancePe = new NumericUpDown();
            this.calBCalculator = new PictureBox();
            this.calBLengthLO = new Label();
            this.calBLengthPE = new NumericUpDown();
            this.calBSelectLineLO = new Label();
            this.calBLineSelect = new ComboBox();
            this.calBLoadTypeGrpBox = new GroupBox();
            this.calBLoadNote = new Label();
            this.calBBBLoadSel = new RadioButton();
            this.calBSlidingLoadSel = new RadioButton();
            this.calBCalTypeGrpBox = new GroupBox();
            this.calB1P2PRSel = new RadioButton();
            this.calB1P2PFSel = new RadioButton();
            this.calBFull2PortSel = new RadioButton();
            this.selectPortCalBGrpBox = new GroupBox();
            this.p4CalBCheckBox = new CheckBox();
            this.p3CalBCheckBox = new CheckBox();
            this.p2CalBCheckBox = new CheckBox();
            this.p1CalBCheckBox = new CheckBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ( (ISupportInitialize)( this.refImpedancePE ) ).BeginInit();
            this.port1GroupBox.SuspendLayout();
            this.p1SelectBBLoadPanel.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.p2SelectBBLoadPanel.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.p3SelectBBLoadPanel.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.p4SelectBBLoadPanel.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            ( (ISupportInitialize)( this.calAFrequencyPE ) ).BeginInit();
            ( (ISupportInitialize)( this.calALossPE ) ).BeginInit();
            ( (ISupportInitialize)( this.calAImpedancePe ) ).BeginInit();
            ( (ISupportInitialize)( this.calACalculator ) ).BeginInit();
            ( (ISupportInitialize)( this.calALengthPE ) ).BeginInit();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.calACalTypeGrpBox.SuspendLayout();
            this.selectPortCalAGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.calBPanel.SuspendLayout();
            this.calBThruRecipInfoGrpBox.SuspendLayout();
            ( (ISupportInitialize)( this.calBFrequencyPE ) ).BeginInit();
            ( (ISupportInitialize)( this.calBLossPE ) ).BeginInit();
            ( (ISupportInitialize)( this.calBImpedancePe ) ).BeginInit();
            ( (ISupportInitialize)( this.calBCalculator ) ).BeginInit();
            ( (ISupportInitialize)( this.calBLengthPE ) ).BeginInit();
            this.calBLoadTypeGrpBox.SuspendLayout();
            this.calBCalTypeGrpBox.SuspendLayout();
            this.selectPortCalBGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add( this.calBGrpBox );
            this.scrollablePanel.Controls.Add( this.testPortGroupBox );
            this.scrollablePanel.Controls.Add( this.calAGrpBox );
            this.scrollablePanel.Controls.Add( this.cancelButton );
            this.scrollablePanel.Controls.Add( this.refImpedancePE );
            this.scrollablePanel.Controls.Add( this.applyButton );
            this.scrollablePanel.Controls.Add( this.refImpedanceLabel );
            this.scrollablePanel.Size = new Size( 920, 663 );
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new Size( 920, 663 );
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new Size( 920, 688 );
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point( 476, 632 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size( 75, 23 );
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new Point( 153, 22 );
            this.refImpedancePE.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.refImpedancePE.Minimum = new decimal( new int[] { 1, 0, 0, 131072 } );
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new Size( 77, 20 );
            this.refImpedancePE.TabIndex = 1;
            this.refImpedancePE.Value = new decimal( new int[] { 50, 0, 0, 0 } );
            this.refImpedancePE.Leave += new EventHandler( this.numericEntries_Leave_Generic );
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new Point( 31, 24 );
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new Size( 116, 13 );
            this.refImpedanceLabel.TabIndex = 16;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new Point( 264, 15 );
            this.standardInfoButton.Name = "standardInfoButton";
            this.standardInfoButton.Size = new Size( 91, 23 );
            this.standardInfoButton.TabIndex = 3;
            this.standardInfoButton.Text = "Standard Info";
            this.standardInfoButton.UseVisualStyleBackColor = true;
            this.standardInfoButton.Click += new EventHandler( this.standardInfoButtonGeneric_Click );
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.AutoSize = true;
            this.selectStandardLabel.Location = new Point( 10, 20 );
            this.selectStandardLabel.Name = "selectStandardLabel";
            this.selectStandardLabel.Size = new Size( 95, 13 );
            this.selectStandardLabel.TabIndex = 15;
            this.selectStandardLabel.Text = "Cal Kit";
            // 
            // standardSel
            // 
            this.standardSel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.standardSel.FormattingEnabled = true;
            this.standardSel.Items.AddRange( new object[] { "SMA (M)" } );
            this.standardSel.Location = new Point( 141, 15 );
            this.standardSel.Name = "standardSel";
            this.standardSel.Size = new Size( 110, 21 );
            this.standardSel.TabIndex = 2;
            this.standardSel.SelectedIndexChanged += new EventHandler( this.standardSel_SelectedIndexChanged );
            // 
            // applyButton
            // 
            this.applyButton.Location = new Point( 371, 632 );
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size( 75, 23 );
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler( this.applyButton_Click );
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add( this.LoadCalKitPort1 );
            this.port1GroupBox.Controls.Add( this.p1SelectBBLoadPanel );
            this.port1GroupBox.Controls.Add( this.standardSel );
            this.port1GroupBox.Controls.Add( this.selectStandardLabel );
            this.port1GroupBox.Controls.Add( this.standardInfoButton );
            this.port1GroupBox.Location = new Point( 14, 19 );
            this.port1GroupBox.Name = "port1GroupBox";
            this.port1GroupBox.Size = new Size( 407, 87 );
            this.port1GroupBox.TabIndex = 2;
            this.port1GroupBox.TabStop = false;
            this.port1GroupBox.Text = "Test Port 1";
            // 
            // LoadCalKitPort1
            // 
            this.LoadCalKitPort1.Location = new Point( 264, 53 );
            this.LoadCalKitPort1.Name = "LoadCalKitPort1";
            this.LoadCalKitPort1.Size = new Size( 91, 23 );
            this.LoadCalKitPort1.TabIndex = 22;
            this.LoadCalKitPort1.Text = "Load Cal Kit";
            this.LoadCalKitPort1.UseVisualStyleBackColor = true;
            this.LoadCalKitPort1.Click += new EventHandler( this.LoadCalKitPort_Click );
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Controls.Add( this.p1Load2 );
            this.p1SelectBBLoadPanel.Controls.Add( this.p1Load1 );
            this.p1SelectBBLoadPanel.Controls.Add( this.label1 );
            this.p1SelectBBLoadPanel.Location = new Point( 7, 47 );
            this.p1SelectBBLoadPanel.Name = "p1SelectBBLoadPanel";
            this.p1SelectBBLoadPanel.Size = new Size( 256, 27 );
            this.p1SelectBBLoadPanel.TabIndex = 21;
            // 
            // p1Load2
            // 
            this.p1Load2.AutoSize = true;
            this.p1Load2.Location = new Point( 186, 9 );
            this.p1Load2.Name = "p1Load2";
            this.p1Load2.Size = new Size( 58, 17 );
            this.p1Load2.TabIndex = 2;
            this.p1Load2.Text = "Load 2";
            this.p1Load2.UseVisualStyleBackColor = true;
            this.p1Load2.CheckedChanged += new EventHandler( this.p1Load2_CheckedChanged );
            // 
            // p1Load1
            // 
            this.p1Load1.AutoSize = true;
            this.p1Load1.Checked = true;
            this.p1Load1.Location = new Point( 116, 9 );
            this.p1Load1.Name = "p1Load1";
            this.p1Load1.Size = new Size( 58, 17 );
            this.p1Load1.TabIndex = 1;
            this.p1Load1.TabStop = true;
            this.p1Load1.Text = "Load 1";
            this.p1Load1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 3, 11 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 84, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Select BB Load:";
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Controls.Add( this.LoadCalKitPort2 );
            this.port2GroupBox.Controls.Add( this.p2SelectBBLoadPanel );
            this.port2GroupBox.Controls.Add( this.standardSel2 );
            this.port2GroupBox.Controls.Add( this.selectStandardLabel2 );
            this.port2GroupBox.Controls.Add( this.standardInfoButton2 );
            this.port2GroupBox.Location = new Point( 15, 116 );
            this.port2GroupBox.Name = "port2GroupBox";
            this.port2GroupBox.Size = new Size( 407, 86 );
            this.port2GroupBox.TabIndex = 3;
            this.port2GroupBox.TabStop = false;
            this.port2GroupBox.Text = "Test Port 2";
            // 
            // LoadCalKitPort2
            // 
            this.LoadCalKitPort2.Location = new Point( 263, 52 );
            this.LoadCalKitPort2.Name = "LoadCalKitPort2";
            this.LoadCalKitPort2.Size = new Size( 91, 23 );
            this.LoadCalKitPort2.TabIndex = 20;
            this.LoadCalKitPort2.Text = "Load Cal Kit";
            this.LoadCalKitPort2.UseVisualStyleBackColor = true;
            this.LoadCalKitPort2.Click += new EventHandler( this.LoadCalKitPort_Click );
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Controls.Add( this.p2Load2 );
            this.p2SelectBBLoadPanel.Controls.Add( this.p2Load1 );
            this.p2SelectBBLoadPanel.Controls.Add( this.p2SelectBBTypeLO );
            this.p2SelectBBLoadPanel.Location = new Point( 7, 46 );
            this.p2SelectBBLoadPanel.Name = "p2SelectBBLoadPanel";
            this.p2SelectBBLoadPanel.Size = new Size( 255, 27 );
            this.p2SelectBBLoadPanel.TabIndex = 19;
            // 
            // p2Load2
            // 
            this.p2Load2.AutoSize = true;
            this.p2Load2.Location = new Point( 185, 9 );
            this.p2Load2.Name = "p2Load2";
            this.p2Load2.Size = new Size( 58, 17 );
            this.p2Load2.TabIndex = 2;
            this.p2Load2.Text = "Load 2";
            this.p2Load2.UseVisualStyleBackColor = true;
            this.p2Load2.CheckedChanged += new EventHandler( this.p2Load2_CheckedChanged );
            // 
            // p2Load1
            // 
            this.p2Load1.AutoSize = true;
            this.p2Load1.Checked = true;
            this.p2Load1.Location = new Point( 115, 9 );
            this.p2Load1.Name = "p2Load1";
            this.p2Load1.Size = new Size( 58, 17 );
            this.p2Load1.TabIndex = 1;
            this.p2Load1.TabStop = true;
            this.p2Load1.Text = "Load 1";
            this.p2Load1.UseVisualStyleBackColor = true;
            // 
            // p2SelectBBTypeLO
            // 
            this.p2SelectBBTypeLO.AutoSize = true;
            this.p2SelectBBTypeLO.Location = new Point( 3, 11 );
            this.p2SelectBBTypeLO.Name = "p2SelectBBTypeLO";
            this.p2SelectBBTypeLO.Size = new Size( 84, 13 );
            this.p2SelectBBTypeLO.TabIndex = 0;
            this.p2SelectBBTypeLO.Text = "Select BB Load:";
            // 
            // standardSel2
            // 
            this.standardSel2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.standardSel2.FormattingEnabled = true;
            this.standardSel2.Items.AddRange( new object[] { "SMA (M)" } );
            this.standardSel2.Location = new Point( 140, 15 );
            this.standardSel2.Name = "standardSel2";
            this.standardSel2.Size = new Size( 110, 21 );
            this.standardSel2.TabIndex = 2;
            this.standardSel2.SelectedIndexChanged += new EventHandler( this.standardSel2_SelectedIndexChanged );
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.AutoSize = true;
            this.selectStandardLabel2.Location = new Point( 9, 20 );
            this.selectStandardLabel2.Name = "selectStandardLabel2";
            this.selectStandardLabel2.Size = new Size( 95, 13 );
            this.selectStandardLabel2.TabIndex = 15;
            this.selectStandardLabel2.Text = "Cal Kit";
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new Point( 263, 15 );
            this.standardInfoButton2.Name = "standardInfoButton2";
            this.standardInfoButton2.Size = new Size( 91, 23 );
            this.standardInfoButton2.TabIndex = 3;
            this.standardInfoButton2.Text = "Standard Info";
            this.standardInfoButton2.UseVisualStyleBackColor = true;
            this.standardInfoButton2.Click += new EventHandler( this.standardInfoButtonGeneric_Click );
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Controls.Add( this.LoadCalKitPort3 );
            this.port3GroupBox.Controls.Add( this.p3SelectBBLoadPanel );
            this.port3GroupBox.Controls.Add( this.standardSel3 );
            this.port3GroupBox.Controls.Add( this.selectStandardLabel3 );
            this.port3GroupBox.Controls.Add( this.standardInfoButton3 );
            this.port3GroupBox.Location = new Point( 445, 19 );
            this.port3GroupBox.Name = "port3GroupBox";
            this.port3GroupBox.Size = new Size( 398, 87 );
            this.port3GroupBox.TabIndex = 23;
            this.port3GroupBox.TabStop = false;
            this.port3GroupBox.Text = "Test Port 3";
            // 
            // LoadCalKitPort3
            // 
            this.LoadCalKitPort3.Location = new Point( 263, 51 );
            this.LoadCalKitPort3.Name = "LoadCalKitPort3";
            this.LoadCalKitPort3.Size = new Size( 91, 23 );
            this.LoadCalKitPort3.TabIndex = 20;
            this.LoadCalKitPort3.Text = "Load Cal Kit";
            this.LoadCalKitPort3.UseVisualStyleBackColor = true;
            this.LoadCalKitPort3.Click += new EventHandler( this.LoadCalKitPort_Click );
            // 
            // p3SelectBBLoadPanel
            // 
            this.p3SelectBBLoadPanel.Controls.Add( this.p3Load2 );
            this.p3SelectBBLoadPanel.Controls.Add( this.p3Load1 );
            this.p3SelectBBLoadPanel.Controls.Add( this.p3SelectBBTypeLO );
            this.p3SelectBBLoadPanel.Location = new Point( 7, 46 );
            this.p3SelectBBLoadPanel.Name = "p3SelectBBLoadPanel";
            this.p3SelectBBLoadPanel.Size = new Size( 258, 27 );
            this.p3SelectBBLoadPanel.TabIndex = 19;
            // 
            // p3Load2
            // 
            this.p3Load2.AutoSize = true;
            this.p3Load2.Location = new Point( 181, 9 );
            this.p3Load2.Name = "p3Load2";
            this.p3Load2.Size = new Size( 58, 17 );
            this.p3Load2.TabIndex = 2;
            this.p3Load2.Text = "Load 2";
            this.p3Load2.UseVisualStyleBackColor = true;
            this.p3Load2.CheckedChanged += new EventHandler( this.p3Load2_CheckedChanged );
            // 
            // p3Load1
            // 
            this.p3Load1.AutoSize = true;
            this.p3Load1.Checked = true;
            this.p3Load1.Location = new Point( 115, 9 );
            this.p3Load1.Name = "p3Load1";
            this.p3Load1.Size = new Size( 58, 17 );
            this.p3Load1.TabIndex = 1;
            this.p3Load1.TabStop = true;
            this.p3Load1.Text = "Load 1";
            this.p3Load1.UseVisualStyleBackColor = true;
            // 
            // p3SelectBBTypeLO
            // 
            this.p3SelectBBTypeLO.AutoSize = true;
            this.p3SelectBBTypeLO.Location = new Point( 3, 11 );
            this.p3SelectBBTypeLO.Name = "p3SelectBBTypeLO";
            this.p3SelectBBTypeLO.Size = new Size( 84, 13 );
            this.p3SelectBBTypeLO.TabIndex = 0;
            this.p3SelectBBTypeLO.Text = "Select BB Load:";
            // 
            // standardSel3
            // 
            this.standardSel3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.standardSel3.FormattingEnabled = true;
            this.standardSel3.Items.AddRange( new object[] { "SMA (M)" } );
            this.standardSel3.Location = new Point( 136, 15 );
            this.standardSel3.Name = "standardSel3";
            this.standardSel3.Size = new Size( 110, 21 );
            this.standardSel3.TabIndex = 2;
            this.standardSel3.SelectedIndexChanged += new EventHandler( this.standardSel3_SelectedIndexChanged );
            // 
            // selectStandardLabel3
            // 
            this.selectStandardLabel3.AutoSize = true;
            this.selectStandardLabel3.Location = new Point( 11, 18 );
            this.selectStandardLabel3.Name = "selectStandardLabel3";
            this.selectStandardLabel3.Size = new Size( 95, 13 );
            this.selectStandardLabel3.TabIndex = 15;
            this.selectStandardLabel3.Text = "Cal Kit";
            // 
            // standardInfoButton3
            // 
            this.standardInfoButton3.Location = new Point( 263, 15 );
            this.standardInfoButton3.Name = "standardInfoButton3";
            this.standardInfoButton3.Size = new Size( 91, 23 );
            this.standardInfoButton3.TabIndex = 3;
            this.standardInfoButton3.Text = "Standard Info";
            this.standardInfoButton3.UseVisualStyleBackColor = true;
            this.standardInfoButton3.Click += new EventHandler( this.standardInfoButtonGeneric_Click );
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Controls.Add( this.LoadCalKitPort4 );
            this.port4GroupBox.Controls.Add( this.p4SelectBBLoadPanel );
            this.port4GroupBox.Controls.Add( this.standardSel4 );
            this.port4GroupBox.Controls.Add( this.selectStandardLabel4 );
            this.port4GroupBox.Controls.Add( this.standardInfoButton4 );
            this.port4GroupBox.Location = new Point( 442, 116 );
            this.port4GroupBox.Name = "port4GroupBox";
            this.port4GroupBox.Size = new Size( 398, 86 );
            this.port4GroupBox.TabIndex = 24;
            this.port4GroupBox.TabStop = false;
            this.port4GroupBox.Text = "Test Port 4";
            // 
            // LoadCalKitPort4
            // 
            this.LoadCalKitPort4.Location = new Point( 263, 52 );
            this.LoadCalKitPort4.Name = "LoadCalKitPort4";
            this.LoadCalKitPort4.Size = new Size( 92, 23 );
            this.LoadCalKitPort4.TabIndex = 20;
            this.LoadCalKitPort4.Text = "Load Cal Kit";
            this.LoadCalKitPort4.UseVisualStyleBackColor = true;
            this.LoadCalKitPort4.Click += new EventHandler( this.LoadCalKitPort_Click );
            // 
            // p4SelectBBLoadPanel
            // 
            this.p4SelectBBLoadPanel.Controls.Add( this.p4Load2 );
            this.p4SelectBBLoadPanel.Controls.Add( this.p4Load1 );
            this.p4SelectBBLoadPanel.Controls.Add( this.p4SelectBBTypeLO );
            this.p4SelectBBLoadPanel.Location = new Point( 7, 46 );
            this.p4SelectBBLoadPanel.Name = "p4SelectBBLoadPanel";
            this.p4SelectBBLoadPanel.Size = new Size( 261, 27 );
            this.p4SelectBBLoadPanel.TabIndex = 19;
            // 
            // p4Load2
            // 
            this.p4Load2.AutoSize = true;
            this.p4Load2.Location = new Point( 183, 7 );
            this.p4Load2.Name = "p4Load2";
            this.p4Load2.Size = new Size( 58, 17 );
            this.p4Load2.TabIndex = 2;
            this.p4Load2.Text = "Load 2";
            this.p4Load2.UseVisualStyleBackColor = true;
            this.p4Load2.CheckedChanged += new EventHandler( this.p4Load2_CheckedChanged );
            // 
            // p4Load1
            // 
            this.p4Load1.AutoSize = true;
            this.p4Load1.Checked = true;
            this.p4Load1.Location = new Point( 115, 9 );
            this.p4Load1.Name = "p4Load1";
            this.p4Load1.Size = new Size( 58, 17 );
            this.p4Load1.TabIndex = 1;
            this.p4Load1.TabStop = true;
            this.p4Load1.Text = "Load 1";
            this.p4Load1.UseVisualStyleBackColor = true;
            // 
            // p4SelectBBTypeLO
            // 
            this.p4SelectBBTypeLO.AutoSize = true;
            this.p4SelectBBTypeLO.Location = new Point( 3, 11 );
            this.p4SelectBBTypeLO.Name = "p4SelectBBTypeLO";
            this.p4SelectBBTypeLO.Size = new Size( 84, 13 );
            this.p4SelectBBTypeLO.TabIndex = 0;
            this.p4SelectBBTypeLO.Text = "Select BB Load:";
            // 
            // standardSel4
            // 
            this.standardSel4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.standardSel4.FormattingEnabled = true;
            this.standardSel4.Items.AddRange( new object[] { "SMA (M)" } );
            this.standardSel4.Location = new Point( 138, 15 );
            this.standardSel4.Name = "standardSel4";
            this.standardSel4.Size = new Size( 110, 21 );
            this.standardSel4.TabIndex = 2;
            this.standardSel4.SelectedIndexChanged += new EventHandler( this.standardSel4_SelectedIndexChanged );
            // 
            // selectStandardLabel4
            // 
            this.selectStandardLabel4.AutoSize = true;
            this.selectStandardLabel4.Location = new Point( 15, 20 );
            this.selectStandardLabel4.Name = "selectStandardLabel4";
            this.selectStandardLabel4.Size = new Size( 95, 13 );
            this.selectStandardLabel4.TabIndex = 15;
            this.selectStandardLabel4.Text = "Cal Kit";
            // 
            // standardInfoButton4
            // 
            this.standardInfoButton4.Location = new Point( 263, 15 );
            this.standardInfoButton4.Name = "standardInfoButton4";
            this.standardInfoButton4.Size = new Size( 91, 23 );
            this.standardInfoButton4.TabIndex = 3;
            this.standardInfoButton4.Text = "Standard Info";
            this.standardInfoButton4.UseVisualStyleBackColor = true;
            this.standardInfoButton4.Click += new EventHandler( this.standardInfoButtonGeneric_Click );
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add( this.calAThruRecipInfoGrpBox );
            this.calAGrpBox.Controls.Add( this.calALoadTypeGrpBox );
            this.calAGrpBox.Controls.Add( this.calACalTypeGrpBox );
            this.calAGrpBox.Controls.Add( this.selectPortCalAGrpBox );
            this.calAGrpBox.Location = new Point( 34, 48 );
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new Size( 421, 334 );
            this.calAGrpBox.TabIndex = 25;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "Cal A Config.";
            // 
            // calAThruRecipInfoGrpBox
            // 
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calAReciprocalLO );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calAFrequencyLO );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calAFrequencyPE );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calALossLO );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calALossPE );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calAImpedanceLO );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calAImpedancePe );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calACalculator );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calALengthLO );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calALengthPE );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calASelectLineLO );
            this.calAThruRecipInfoGrpBox.Controls.Add( this.calALineSelect );
            this.calAThruRecipInfoGrpBox.Location = new Point( 15, 193 );
            this.calAThruRecipInfoGrpBox.Name = "calAThruRecipInfoGrpBox";
            this.calAThruRecipInfoGrpBox.Size = new Size( 386, 127 );
            this.calAThruRecipInfoGrpBox.TabIndex = 26;
            this.calAThruRecipInfoGrpBox.TabStop = false;
            this.calAThruRecipInfoGrpBox.Text = "Through/Reciprocal Setup";
            // 
            // calAReciprocalLO
            // 
            this.calAReciprocalLO.AutoSize = true;
            this.calAReciprocalLO.Font = new Font( "Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.calAReciprocalLO.Location = new Point( 4, 102 );
            this.calAReciprocalLO.Name = "calAReciprocalLO";
            this.calAReciprocalLO.Size = new Size( 192, 12 );
            this.calAReciprocalLO.TabIndex = 49;
            this.calAReciprocalLO.Text = "* Reciprocal not allowed between 1-2 and 3-4.";
            // 
            // calAFrequencyLO
            // 
            this.calAFrequencyLO.AutoSize = true;
            this.calAFrequencyLO.Location = new Point( 238, 63 );
            this.calAFrequencyLO.Name = "calAFrequencyLO";
            this.calAFrequencyLO.Size = new Size( 101, 13 );
            this.calAFrequencyLO.TabIndex = 48;
            this.calAFrequencyLO.Text = "@ Frequency (GHz)";
            // 
            // calAFrequencyPE
            // 
            this.calAFrequencyPE.DecimalPlaces = 4;
            this.calAFrequencyPE.Location = new Point( 241, 79 );
            this.calAFrequencyPE.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calAFrequencyPE.Name = "calAFrequencyPE";
            this.calAFrequencyPE.Size = new Size( 102, 20 );
            this.calAFrequencyPE.TabIndex = 47;
            // 
            // calALossLO
            // 
            this.calALossLO.AutoSize = true;
            this.calALossLO.Location = new Point( 126, 63 );
            this.calALossLO.Name = "calALossLO";
            this.calALossLO.Size = new Size( 95, 13 );
            this.calALossLO.TabIndex = 46;
            this.calALossLO.Text = "Line Loss (dB/mm)";
            // 
            // calALossPE
            // 
            this.calALossPE.DecimalPlaces = 4;
            this.calALossPE.Location = new Point( 129, 79 );
            this.calALossPE.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calALossPE.Minimum = new decimal( new int[] { 1410065408, 2, 0, -2147483648 } );
            this.calALossPE.Name = "calALossPE";
            this.calALossPE.Size = new Size( 102, 20 );
            this.calALossPE.TabIndex = 45;
            // 
            // calAImpedanceLO
            // 
            this.calAImpedanceLO.AutoSize = true;
            this.calAImpedanceLO.Location = new Point( 238, 24 );
            this.calAImpedanceLO.Name = "calAImpedanceLO";
            this.calAImpedanceLO.Size = new Size( 117, 13 );
            this.calAImpedanceLO.TabIndex = 44;
            this.calAImpedanceLO.Text = "Line Impedance (ohms)";
            // 
            // calAImpedancePe
            // 
            this.calAImpedancePe.DecimalPlaces = 3;
            this.calAImpedancePe.Location = new Point( 241, 40 );
            this.calAImpedancePe.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calAImpedancePe.Minimum = new decimal( new int[] { 1, 0, 0, 131072 } );
            this.calAImpedancePe.Name = "calAImpedancePe";
            this.calAImpedancePe.Size = new Size( 102, 20 );
            this.calAImpedancePe.TabIndex = 43;
            this.calAImpedancePe.Value = new decimal( new int[] { 50, 0, 0, 0 } );
            // 
            // calACalculator
            // 
            this.calACalculator.Image = ( (Image)( resources.GetObject( "calACalculator.Image" ) ) );
            this.calACalculator.Location = new Point( 198, 18 );
            this.calACalculator.Name = "calACalculator";
            this.calACalculator.Size = new Size( 13, 17 );
            this.calACalculator.TabIndex = 42;
            this.calACalculator.TabStop = false;
            this.calACalculator.Click += new EventHandler( this.calACalculator_Click );
            // 
            // calALengthLO
            // 
            this.calALengthLO.AutoSize = true;
            this.calALengthLO.Location = new Point( 127, 22 );
            this.calALengthLO.Name = "calALengthLO";
            this.calALengthLO.Size = new Size( 65, 13 );
            this.calALengthLO.TabIndex = 41;
            this.calALengthLO.Text = "Length (mm)";
            // 
            // calALengthPE
            // 
            this.calALengthPE.DecimalPlaces = 4;
            this.calALengthPE.Location = new Point( 130, 40 );
            this.calALengthPE.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calALengthPE.Minimum = new decimal( new int[] { 1410065408, 2, 0, -2147483648 } );
            this.calALengthPE.Name = "calALengthPE";
            this.calALengthPE.Size = new Size( 102, 20 );
            this.calALengthPE.TabIndex = 40;
            // 
            // calASelectLineLO
            // 
            this.calASelectLineLO.AutoSize = true;
            this.calASelectLineLO.Location = new Point( 9, 23 );
            this.calASelectLineLO.Name = "calASelectLineLO";
            this.calASelectLineLO.Size = new Size( 60, 13 );
            this.calASelectLineLO.TabIndex = 39;
            this.calASelectLineLO.Text = "Select Line";
            // 
            // calALineSelect
            // 
            this.calALineSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.calALineSelect.FormattingEnabled = true;
            this.calALineSelect.Items.AddRange( new object[] { "Through", "Reciprocal" } );
            this.calALineSelect.Location = new Point( 12, 39 );
            this.calALineSelect.Name = "calALineSelect";
            this.calALineSelect.Size = new Size( 102, 21 );
            this.calALineSelect.TabIndex = 38;
            this.calALineSelect.SelectedIndexChanged += new EventHandler( this.calALineSelect_SelectedIndexChanged );
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Controls.Add( this.calALoadNote );
            this.calALoadTypeGrpBox.Controls.Add( this.calABBLoadSel );
            this.calALoadTypeGrpBox.Controls.Add( this.calASlidingLoadSel );
            this.calALoadTypeGrpBox.Location = new Point( 14, 127 );
            this.calALoadTypeGrpBox.Name = "calALoadTypeGrpBox";
            this.calALoadTypeGrpBox.Size = new Size( 387, 60 );
            this.calALoadTypeGrpBox.TabIndex = 25;
            this.calALoadTypeGrpBox.TabStop = false;
            this.calALoadTypeGrpBox.Text = "Load Type";
            // 
            // calALoadNote
            // 
            this.calALoadNote.AutoSize = true;
            this.calALoadNote.Font = new Font( "Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.calALoadNote.Location = new Point( 15, 39 );
            this.calALoadNote.Name = "calALoadNote";
            this.calALoadNote.Size = new Size( 297, 12 );
            this.calALoadNote.TabIndex = 3;
            this.calALoadNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            this.calALoadNote.Visible = false;
            // 
            // calABBLoadSel
            // 
            this.calABBLoadSel.AutoSize = true;
            this.calABBLoadSel.Checked = true;
            this.calABBLoadSel.Location = new Point( 10, 19 );
            this.calABBLoadSel.Name = "calABBLoadSel";
            this.calABBLoadSel.Size = new Size( 104, 17 );
            this.calABBLoadSel.TabIndex = 1;
            this.calABBLoadSel.TabStop = true;
            this.calABBLoadSel.Text = "Broadband Load";
            this.calABBLoadSel.UseVisualStyleBackColor = true;
            // 
            // calASlidingLoadSel
            // 
            this.calASlidingLoadSel.AutoSize = true;
            this.calASlidingLoadSel.Location = new Point( 141, 17 );
            this.calASlidingLoadSel.Name = "calASlidingLoadSel";
            this.calASlidingLoadSel.Size = new Size( 83, 17 );
            this.calASlidingLoadSel.TabIndex = 2;
            this.calASlidingLoadSel.TabStop = true;
            this.calASlidingLoadSel.Text = "Sliding Load";
            this.calASlidingLoadSel.UseVisualStyleBackColor = true;
            this.calASlidingLoadSel.CheckedChanged += new EventHandler( this.calASlidingLoadSel_CheckedChanged );
            // 
            // calACalTypeGrpBox
            // 
            this.calACalTypeGrpBox.Controls.Add( this.calA1P2PRSel );
            this.calACalTypeGrpBox.Controls.Add( this.calA1P2PFSel );
            this.calACalTypeGrpBox.Controls.Add( this.calAFull2PortSel );
            this.calACalTypeGrpBox.Location = new Point( 14, 74 );
            this.calACalTypeGrpBox.Name = "calACalTypeGrpBox";
            this.calACalTypeGrpBox.Size = new Size( 387, 47 );
            this.calACalTypeGrpBox.TabIndex = 23;
            this.calACalTypeGrpBox.TabStop = false;
            this.calACalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calA1P2PRSel
            // 
            this.calA1P2PRSel.AutoSize = true;
            this.calA1P2PRSel.Location = new Point( 242, 19 );
            this.calA1P2PRSel.Name = "calA1P2PRSel";
            this.calA1P2PRSel.Size = new Size( 120, 17 );
            this.calA1P2PRSel.TabIndex = 2;
            this.calA1P2PRSel.Text = "1 Path 2 Port (2-->1)";
            this.calA1P2PRSel.UseVisualStyleBackColor = true;
            this.calA1P2PRSel.CheckedChanged += new EventHandler( this.CalTypeSel_CheckedChanged );
            // 
            // calA1P2PFSel
            // 
            this.calA1P2PFSel.AutoSize = true;
            this.calA1P2PFSel.Location = new Point( 102, 19 );
            this.calA1P2PFSel.Name = "calA1P2PFSel";
            this.calA1P2PFSel.Size = new Size( 120, 17 );
            this.calA1P2PFSel.TabIndex = 1;
            this.calA1P2PFSel.Text = "1 Path 2 Port (1-->2)";
            this.calA1P2PFSel.UseVisualStyleBackColor = true;
            this.calA1P2PFSel.CheckedChanged += new EventHandler( this.CalTypeSel_CheckedChanged );
            // 
            // calAFull2PortSel
            // 
            this.calAFull2PortSel.AutoSize = true;
            this.calAFull2PortSel.Checked = true;
            this.calAFull2PortSel.Location = new Point( 10, 19 );
            this.calAFull2PortSel.Name = "calAFull2PortSel";
            this.calAFull2PortSel.Size = new Size( 72, 17 );
            this.calAFull2PortSel.TabIndex = 0;
            this.calAFull2PortSel.TabStop = true;
            this.calAFull2PortSel.Text = "Full 2 Port";
            this.calAFull2PortSel.UseVisualStyleBackColor = true;
            this.calAFull2PortSel.CheckedChanged += new EventHandler( this.CalTypeSel_CheckedChanged );
            // 
            // selectPortCalAGrpBox
            // 
            this.selectPortCalAGrpBox.Controls.Add( this.p4CalACheckBox );
            this.selectPortCalAGrpBox.Controls.Add( this.p3CalACheckBox );
            this.selectPortCalAGrpBox.Controls.Add( this.p2CalACheckBox );
            this.selectPortCalAGrpBox.Controls.Add( this.p1CalACheckBox );
            this.selectPortCalAGrpBox.Location = new Point( 14, 19 );
            this.selectPortCalAGrpBox.Name = "selectPortCalAGrpBox";
            this.selectPortCalAGrpBox.Size = new Size( 387, 49 );
            this.selectPortCalAGrpBox.TabIndex = 0;
            this.selectPortCalAGrpBox.TabStop = false;
            this.selectPortCalAGrpBox.Text = "Select Two Ports for Cal A";
            // 
            // p4CalACheckBox
            // 
            this.p4CalACheckBox.AutoSize = true;
            this.p4CalACheckBox.Location = new Point( 288, 16 );
            this.p4CalACheckBox.Name = "p4CalACheckBox";
            this.p4CalACheckBox.Size = new Size( 54, 17 );
            this.p4CalACheckBox.TabIndex = 3;
            this.p4CalACheckBox.Text = "Port 4";
            this.p4CalACheckBox.UseVisualStyleBackColor = true;
            this.p4CalACheckBox.CheckedChanged += new EventHandler( this.CalAPortCheckBox_CheckedChanged );
            // 
            // p3CalACheckBox
            // 
            this.p3CalACheckBox.AutoSize = true;
            this.p3CalACheckBox.Location = new Point( 199, 16 );
            this.p3CalACheckBox.Name = "p3CalACheckBox";
            this.p3CalACheckBox.Size = new Size( 54, 17 );
            this.p3CalACheckBox.TabIndex = 2;
            this.p3CalACheckBox.Text = "Port 3";
            this.p3CalACheckBox.UseVisualStyleBackColor = true;
            this.p3CalACheckBox.CheckedChanged += new EventHandler( this.CalAPortCheckBox_CheckedChanged );
            // 
            // p2CalACheckBox
            // 
            this.p2CalACheckBox.AutoSize = true;
            this.p2CalACheckBox.Checked = true;
            this.p2CalACheckBox.CheckState = CheckState.Checked;
            this.p2CalACheckBox.Location = new Point( 102, 16 );
            this.p2CalACheckBox.Name = "p2CalACheckBox";
            this.p2CalACheckBox.Size = new Size( 54, 17 );
            this.p2CalACheckBox.TabIndex = 1;
            this.p2CalACheckBox.Text = "Port 2";
            this.p2CalACheckBox.UseVisualStyleBackColor = true;
            this.p2CalACheckBox.CheckedChanged += new EventHandler( this.CalAPortCheckBox_CheckedChanged );
            // 
            // p1CalACheckBox
            // 
            this.p1CalACheckBox.AutoSize = true;
            this.p1CalACheckBox.Checked = true;
            this.p1CalACheckBox.CheckState = CheckState.Checked;
            this.p1CalACheckBox.Location = new Point( 17, 16 );
            this.p1CalACheckBox.Name = "p1CalACheckBox";
            this.p1CalACheckBox.Size = new Size( 54, 17 );
            this.p1CalACheckBox.TabIndex = 0;
            this.p1CalACheckBox.Text = "Port 1";
            this.p1CalACheckBox.UseVisualStyleBackColor = true;
            this.p1CalACheckBox.CheckedChanged += new EventHandler( this.CalAPortCheckBox_CheckedChanged );
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Controls.Add( this.port1GroupBox );
            this.testPortGroupBox.Controls.Add( this.port2GroupBox );
            this.testPortGroupBox.Controls.Add( this.port4GroupBox );
            this.testPortGroupBox.Controls.Add( this.port3GroupBox );
            this.testPortGroupBox.Location = new Point( 34, 388 );
            this.testPortGroupBox.Name = "testPortGroupBox";
            this.testPortGroupBox.Size = new Size( 863, 226 );
            this.testPortGroupBox.TabIndex = 26;
            this.testPortGroupBox.TabStop = false;
            this.testPortGroupBox.Text = "Test Ports";
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add( this.calBCheckBox );
            this.calBGrpBox.Controls.Add( this.calBPanel );
            this.calBGrpBox.Location = new Point( 476, 48 );
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new Size( 421, 334 );
            this.calBGrpBox.TabIndex = 27;
            this.calBGrpBox.TabStop = false;
            // 
            // calBCheckBox
            // 
            this.calBCheckBox.AutoSize = true;
            this.calBCheckBox.Location = new Point( 6, 0 );
            this.calBCheckBox.Name = "calBCheckBox";
            this.calBCheckBox.Size = new Size( 87, 17 );
            this.calBCheckBox.TabIndex = 24;
            this.calBCheckBox.Text = "Cal B Config.";
            this.calBCheckBox.UseVisualStyleBackColor = true;
            this.calBCheckBox.CheckedChanged += new EventHandler( this.calBCheckBox_CheckedChanged );
            // 
            // calBPanel
            // 
            this.calBPanel.Controls.Add( this.calBThruRecipInfoGrpBox );
            this.calBPanel.Controls.Add( this.calBLoadTypeGrpBox );
            this.calBPanel.Controls.Add( this.calBCalTypeGrpBox );
            this.calBPanel.Controls.Add( this.selectPortCalBGrpBox );
            this.calBPanel.Dock = DockStyle.Fill;
            this.calBPanel.Enabled = false;
            this.calBPanel.Location = new Point( 3, 16 );
            this.calBPanel.Margin = new Padding( 0 );
            this.calBPanel.Name = "calBPanel";
            this.calBPanel.Size = new Size( 415, 315 );
            this.calBPanel.TabIndex = 27;
            // 
            // calBThruRecipInfoGrpBox
            // 
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBReciprocalLO );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBFrequencyLO );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBFrequencyPE );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBLossLO );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBLossPE );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBImpedanceLO );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBImpedancePe );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBCalculator );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBLengthLO );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBLengthPE );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBSelectLineLO );
            this.calBThruRecipInfoGrpBox.Controls.Add( this.calBLineSelect );
            this.calBThruRecipInfoGrpBox.Location = new Point( 13, 180 );
            this.calBThruRecipInfoGrpBox.Name = "calBThruRecipInfoGrpBox";
            this.calBThruRecipInfoGrpBox.Size = new Size( 386, 127 );
            this.calBThruRecipInfoGrpBox.TabIndex = 26;
            this.calBThruRecipInfoGrpBox.TabStop = false;
            this.calBThruRecipInfoGrpBox.Text = "Through/Reciprocal Setup";
            // 
            // calBReciprocalLO
            // 
            this.calBReciprocalLO.AutoSize = true;
            this.calBReciprocalLO.Font = new Font( "Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.calBReciprocalLO.Location = new Point( 11, 102 );
            this.calBReciprocalLO.Name = "calBReciprocalLO";
            this.calBReciprocalLO.Size = new Size( 192, 12 );
            this.calBReciprocalLO.TabIndex = 50;
            this.calBReciprocalLO.Text = "* Reciprocal not allowed between 1-2 and 3-4.";
            // 
            // calBFrequencyLO
            // 
            this.calBFrequencyLO.AutoSize = true;
            this.calBFrequencyLO.Location = new Point( 238, 63 );
            this.calBFrequencyLO.Name = "calBFrequencyLO";
            this.calBFrequencyLO.Size = new Size( 101, 13 );
            this.calBFrequencyLO.TabIndex = 48;
            this.calBFrequencyLO.Text = "@ Frequency (GHz)";
            // 
            // calBFrequencyPE
            // 
            this.calBFrequencyPE.DecimalPlaces = 4;
            this.calBFrequencyPE.Location = new Point( 241, 79 );
            this.calBFrequencyPE.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calBFrequencyPE.Name = "calBFrequencyPE";
            this.calBFrequencyPE.Size = new Size( 102, 20 );
            this.calBFrequencyPE.TabIndex = 47;
            // 
            // calBLossLO
            // 
            this.calBLossLO.AutoSize = true;
            this.calBLossLO.Location = new Point( 128, 63 );
            this.calBLossLO.Name = "calBLossLO";
            this.calBLossLO.Size = new Size( 95, 13 );
            this.calBLossLO.TabIndex = 46;
            this.calBLossLO.Text = "Line Loss (dB/mm)";
            // 
            // calBLossPE
            // 
            this.calBLossPE.DecimalPlaces = 4;
            this.calBLossPE.Location = new Point( 131, 79 );
            this.calBLossPE.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calBLossPE.Minimum = new decimal( new int[] { 1410065408, 2, 0, -2147483648 } );
            this.calBLossPE.Name = "calBLossPE";
            this.calBLossPE.Size = new Size( 102, 20 );
            this.calBLossPE.TabIndex = 45;
            // 
            // calBImpedanceLO
            // 
            this.calBImpedanceLO.AutoSize = true;
            this.calBImpedanceLO.Location = new Point( 238, 24 );
            this.calBImpedanceLO.Name = "calBImpedanceLO";
            this.calBImpedanceLO.Size = new Size( 117, 13 );
            this.calBImpedanceLO.TabIndex = 44;
            this.calBImpedanceLO.Text = "Line Impedance (ohms)";
            // 
            // calBImpedancePe
            // 
            this.calBImpedancePe.DecimalPlaces = 3;
            this.calBImpedancePe.Location = new Point( 241, 40 );
            this.calBImpedancePe.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calBImpedancePe.Minimum = new decimal( new int[] { 1, 0, 0, 131072 } );
            this.calBImpedancePe.Name = "calBImpedancePe";
            this.calBImpedancePe.Size = new Size( 102, 20 );
            this.calBImpedancePe.TabIndex = 43;
            this.calBImpedancePe.Value = new decimal( new int[] { 50, 0, 0, 0 } );
            // 
            // calBCalculator
            // 
            this.calBCalculator.Image = ( (Image)( resources.GetObject( "calBCalculator.Image" ) ) );
            this.calBCalculator.Location = new Point( 198, 18 );
            this.calBCalculator.Name = "calBCalculator";
            this.calBCalculator.Size = new Size( 13, 17 );
            this.calBCalculator.TabIndex = 42;
            this.calBCalculator.TabStop = false;
            this.calBCalculator.Click += new EventHandler( this.calBCalculator_Click );
            // 
            // calBLengthLO
            // 
            this.calBLengthLO.AutoSize = true;
            this.calBLengthLO.Location = new Point( 127, 22 );
            this.calBLengthLO.Name = "calBLengthLO";
            this.calBLengthLO.Size = new Size( 65, 13 );
            this.calBLengthLO.TabIndex = 41;
            this.calBLengthLO.Text = "Length (mm)";
            // 
            // calBLengthPE
            // 
            this.calBLengthPE.DecimalPlaces = 4;
            this.calBLengthPE.Location = new Point( 130, 40 );
            this.calBLengthPE.Maximum = new decimal( new int[] { 1410065408, 2, 0, 0 } );
            this.calBLengthPE.Minimum = new decimal( new int[] { 1410065408, 2, 0, -2147483648 } );
            this.calBLengthPE.Name = "calBLengthPE";
            this.calBLengthPE.Size = new Size( 102, 20 );
            this.calBLengthPE.TabIndex = 40;
            // 
            // calBSelectLineLO
            // 
            this.calBSelectLineLO.AutoSize = true;
            this.calBSelectLineLO.Location = new Point( 9, 23 );
            this.calBSelectLineLO.Name = "calBSelectLineLO";
            this.calBSelectLineLO.Size = new Size( 60, 13 );
            this.calBSelectLineLO.TabIndex = 39;
            this.calBSelectLineLO.Text = "Select Line";
            // 
            // calBLineSelect
            // 
            this.calBLineSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.calBLineSelect.FormattingEnabled = true;
            this.calBLineSelect.Items.AddRange( new object[] { "Through", "Reciprocal" } );
            this.calBLineSelect.Location = new Point( 12, 39 );
            this.calBLineSelect.Name = "calBLineSelect";
            this.calBLineSelect.Size = new Size( 102, 21 );
            this.calBLineSelect.TabIndex = 38;
            this.calBLineSelect.SelectedIndexChanged += new EventHandler( this.calBLineSelect_SelectedIndexChanged );
            // 
            // calBLoadTypeGrpBox
            // 
            this.calBLoadTypeGrpBox.Controls.Add( this.calBLoadNote );
            this.calBLoadTypeGrpBox.Controls.Add( this.calBBBLoadSel );
            this.calBLoadTypeGrpBox.Controls.Add( this.calBSlidingLoadSel );
            this.calBLoadTypeGrpBox.Location = new Point( 12, 111 );
            this.calBLoadTypeGrpBox.Name = "calBLoadTypeGrpBox";
            this.calBLoadTypeGrpBox.Size = new Size( 387, 60 );
            this.calBLoadTypeGrpBox.TabIndex = 25;
            this.calBLoadTypeGrpBox.TabStop = false;
            this.calBLoadTypeGrpBox.Text = "Load Type";
            // 
            // calBLoadNote
            // 
            this.calBLoadNote.AutoSize = true;
            this.calBLoadNote.Font = new Font( "Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.calBLoadNote.Location = new Point( 12, 39 );
            this.calBLoadNote.Name = "calBLoadNote";
            this.calBLoadNote.Size = new Size( 297, 12 );
            this.calBLoadNote.TabIndex = 3;
            this.calBLoadNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            this.calBLoadNote.Visible = false;
            // 
            // calBBBLoadSel
            // 
            this.calBBBLoadSel.AutoSize = true;
            this.calBBBLoadSel.Checked = true;
            this.calBBBLoadSel.Location = new Point( 10, 19 );
            this.calBBBLoadSel.Name = "calBBBLoadSel";
            this.calBBBLoadSel.Size = new Size( 104, 17 );
            this.calBBBLoadSel.TabIndex = 1;
            this.calBBBLoadSel.TabStop = true;
            this.calBBBLoadSel.Text = "Broadband Load";
            this.calBBBLoadSel.UseVisualStyleBackColor = true;
            // 
            // calBSlidingLoadSel
            // 
            this.calBSlidingLoadSel.AutoSize = true;
            this.calBSlidingLoadSel.Location = new Point( 141, 17 );
            this.calBSlidingLoadSel.Name = "calBSlidingLoadSel";
            this.calBSlidingLoadSel.Size = new Size( 83, 17 );
            this.calBSlidingLoadSel.TabIndex = 2;
            this.calBSlidingLoadSel.TabStop = true;
            this.calBSlidingLoadSel.Text = "Sliding Load";
            this.calBSlidingLoadSel.UseVisualStyleBackColor = true;
            this.calBSlidingLoadSel.CheckedChanged += new EventHandler( this.calBSlidingLoadSel_CheckedChanged );
            // 
            // calBCalTypeGrpBox
            // 
            this.calBCalTypeGrpBox.Controls.Add( this.calB1P2PRSel );
            this.calBCalTypeGrpBox.Controls.Add( this.calB1P2PFSel );
            this.calBCalTypeGrpBox.Controls.Add( this.calBFull2PortSel );
            this.calBCalTypeGrpBox.Location = new Point( 11, 58 );
            this.calBCalTypeGrpBox.Name = "calBCalTypeGrpBox";
            this.calBCalTypeGrpBox.Size = new Size( 387, 47 );
            this.calBCalTypeGrpBox.TabIndex = 23;
            this.calBCalTypeGrpBox.TabStop = false;
            this.calBCalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calB1P2PRSel
            // 
            this.calB1P2PRSel.AutoSize = true;
            this.calB1P2PRSel.Location = new Point( 242, 19 );
            this.calB1P2PRSel.Name = "calB1P2PRSel";
            this.calB1P2PRSel.Size = new Size( 120, 17 );
            this.calB1P2PRSel.TabIndex = 2;
            this.calB1P2PRSel.Text = "1 Path 2 Port (4-->3)";
            this.calB1P2PRSel.UseVisualStyleBackColor = true;
            this.calB1P2PRSel.CheckedChanged += new EventHandler( this.CalTypeSel_CheckedChanged );
            // 
            // calB1P2PFSel
            // 
            this.calB1P2PFSel.AutoSize = true;
            this.calB1P2PFSel.Location = new Point( 102, 19 );
            this.calB1P2PFSel.Name = "calB1P2PFSel";
            this.calB1P2PFSel.Size = new Size( 120, 17 );
            this.calB1P2PFSel.TabIndex = 1;
            this.calB1P2PFSel.Text = "1 Path 2 Port (3-->4)";
            this.calB1P2PFSel.UseVisualStyleBackColor = true;
            this.calB1P2PFSel.CheckedChanged += new EventHandler( this.CalTypeSel_CheckedChanged );
            // 
            // calBFull2PortSel
            // 
            this.calBFull2PortSel.AutoSize = true;
            this.calBFull2PortSel.Checked = true;
            this.calBFull2PortSel.Location = new Point( 10, 19 );
            this.calBFull2PortSel.Name = "calBFull2PortSel";
            this.calBFull2PortSel.Size = new Size( 72, 17 );
            this.calBFull2PortSel.TabIndex = 0;
            this.calBFull2PortSel.TabStop = true;
            this.calBFull2PortSel.Text = "Full 2 Port";
            this.calBFull2PortSel.UseVisualStyleBackColor = true;
            this.calBFull2PortSel.CheckedChanged += new EventHandler( this.CalTypeSel_CheckedChanged );
            // 
            // selectPortCalBGrpBox
            // 
            this.selectPortCalBGrpBox.Controls.Add( this.p4CalBCheckBox );
            this.selectPortCalBGrpBox.Controls.Add( this.p3CalBCheckBox );
            this.selectPortCalBGrpBox.Controls.Add( this.p2CalBCheckBox );
            this.selectPortCalBGrpBox.Controls.Add( this.p1CalBCheckBox );
            this.selectPortCalBGrpBox.Enabled = false;
            this.selectPortCalBGrpBox.Location = new Point( 12, 3 );
            this.selectPortCalBGrpBox.Name = "selectPortCalBGrpBox";
            this.selectPortCalBGrpBox.Size = new Size( 387, 49 );
            this.selectPortCalBGrpBox.TabIndex = 0;
            this.selectPortCalBGrpBox.TabStop = false;
            this.selectPortCalBGrpBox.Text = "Cal B Ports";
            // 
            // p4CalBCheckBox
            // 
            this.p4CalBCheckBox.AutoSize = true;
            this.p4CalBCheckBox.Checked = true;
            this.p4CalBCheckBox.CheckState = CheckState.Checked;
            this.p4CalBCheckBox.Location = new Point( 288, 16 );
            this.p4CalBCheckBox.Name = "p4CalBCheckBox";
            this.p4CalBCheckBox.Size = new Size( 54, 17 );
            this.p4CalBCheckBox.TabIndex = 3;
            this.p4CalBCheckBox.Text = "Port 4";
            this.p4CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p3CalBCheckBox
            // 
            this.p3CalBCheckBox.AutoSize = true;
            this.p3CalBCheckBox.Checked = true;
            this.p3CalBCheckBox.CheckState = CheckState.Checked;
            this.p3CalBCheckBox.Location = new Point( 199, 16 );
            this.p3CalBCheckBox.Name = "p3CalBCheckBox";
            this.p3CalBCheckBox.Size = new Size( 54, 17 );
            this.p3CalBCheckBox.TabIndex = 2;
            this.p3CalBCheckBox.Text = "Port 3";
            this.p3CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p2CalBCheckBox
            // 
            this.p2CalBCheckBox.AutoSize = true;
            this.p2CalBCheckBox.Location = new Point( 102, 16 );
            this.p2CalBCheckBox.Name = "p2CalBCheckBox";
            this.p2CalBCheckBox.Size = new Size( 54, 17 );
            this.p2CalBCheckBox.TabIndex = 1;
            this.p2CalBCheckBox.Text = "Port 2";
            this.p2CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p1CalBCheckBox
            // 
            this.p1CalBCheckBox.AutoSize = true;
            this.p1CalBCheckBox.Location = new Point( 17, 16 );
            this.p1CalBCheckBox.Name = "p1CalBCheckBox";
            this.p1CalBCheckBox.Size = new Size( 54, 17 );
            this.p1CalBCheckBox.TabIndex = 0;
            this.p1CalBCheckBox.Text = "Port 1";
            this.p1CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // TwoPortWFourPortCoaxialDlg
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.ClientSize = new Size( 920, 688 );
            this.Name = "TwoPortWFourPortCoaxialDlg";
            this.Text = "Two Port Cal Setup";
            this.scrollablePanel.ResumeLayout( false );
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            ( (ISupportInitialize)( this.refImpedancePE ) ).EndInit();
            this.port1GroupBox.ResumeLayout( false );
            this.port1GroupBox.PerformLayout();
            this.p1SelectBBLoadPanel.ResumeLayout( false );
            this.p1SelectBBLoadPanel.PerformLayout();
            this.port2GroupBox.ResumeLayout( false );
            this.port2GroupBox.PerformLayout();
            this.p2SelectBBLoadPanel.ResumeLayout( false );
            this.p2SelectBBLoadPanel.PerformLayout();
            this.port3GroupBox.ResumeLayout( false );
            this.port3GroupBox.PerformLayout();
            this.p3SelectBBLoadPanel.ResumeLayout( false );
            this.p3SelectBBLoadPanel.PerformLayout();
            this.port4GroupBox.ResumeLayout( false );
            this.port4GroupBox.PerformLayout();
            this.p4SelectBBLoadPanel.ResumeLayout( false );
            this.p4SelectBBLoadPanel.PerformLayout();
            this.calAGrpBox.ResumeLayout( false );
            this.calAThruRecipInfoGrpBox.ResumeLayout( false );
            this.calAThruRecipInfoGrpBox.PerformLayout();
            ( (ISupportInitialize)( this.calAFrequencyPE ) ).EndInit();
            ( (ISupportInitialize)( this.calALossPE ) ).EndInit();
            ( (ISupportInitialize)( this.calAImpedancePe ) ).EndInit();
            ( (ISupportInitialize)( this.calACalculator ) ).EndInit();
            ( (ISupportInitialize)( this.calALengthPE ) ).EndInit();
            this.calALoadTypeGrpBox.ResumeLayout( false );
            this.calALoadTypeGrpBox.PerformLayout();
            this.calACalTypeGrpBox.ResumeLayout( false );
            this.calACalTypeGrpBox.PerformLayout();
            this.selectPortCalAGrpBox.ResumeLayout( false );
            this.selectPortCalAGrpBox.PerformLayout();
            this.testPortGroupBox.ResumeLayout( false );
            this.calBGrpBox.ResumeLayout( false );
            this.calBGrpBox.PerformLayout();
            this.calBPanel.ResumeLayout( false );
            this.calBThruRecipInfoGrpBox.ResumeLayout( false );
            this.calBThruRecipInfoGrpBox.PerformLayout();
            ( (ISupportInitialize)( this.calBFrequencyPE ) ).EndInit();
            ( (ISupportInitialize)( this.calBLossPE ) ).EndInit();
            ( (ISupportInitialize)( this.calBImpedancePe ) ).EndInit();
            ( (ISupportInitialize)( this.calBCalculator ) ).EndInit();
            ( (ISupportInitialize)( this.calBLengthPE ) ).EndInit();
            this.calBLoadTypeGrpBox.ResumeLayout( false );
            this.calBLoadTypeGrpBox.PerformLayout();
            this.calBCalTypeGrpBox.ResumeLayout( false );
            this.calBCalTypeGrpBox.PerformLayout();
            this.selectPortCalBGrpBox.ResumeLayout( false );
            this.selectPortCalBGrpBox.PerformLayout();
            this.ResumeLayout( false );
        }

    }
}
