/*
 * Holds the dialog-side state of a pulse setup and writes it into a middle-tier IPulse object.
 * That state covers four pulse generators, four receivers, PRI/PRF timing, sync type, measurement
 * mode and power-calibration leveling. The constructor builds the generator and receiver
 * dictionaries from designer controls and configures the pulse graph, so InitializeComponent has
 * to run before anything else. Property setters tie values to controls: setting a value updates
 * the matching widgets and the visibility of dependent panels, and a PRI change also reaches every
 * generator and the graph. Change handlers write back through those same properties, where
 * equality checks stop leveling mode and receiver coupling from re-entering. updateMTVariables
 * copies all of it into the object held in definePulseSetup, which has to be assigned through
 * pulseSetup first.
 */
#region Using directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using SolriFen.DisplayComponents;
using SolriFen.TablesDialogsComponents.DialogItems;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

using PulseGraphUI;

using SolriFen.MenuComponents;
using SolriFen.TextBoxComponents;

#endregion Using directives

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Description of PulseConfigDlg.
    /// </summary>
    public partial class PulseConfigDlg : BaseDialogControl
    {
        private ulong PulseSamplingFreq;
        /// <summary>
        /// Display names for the four receivers; a SortedList keeps them in enum-value order, not
        /// in the order they were added.
        /// </summary>
        private SortedList<MTEnum.PulseReceiverType, string> rcvrList;
        /// <summary>
        /// Middle-tier pulse object that updateMTVariables writes into; only the pulseSetup setter
        /// assigns it, and MTPulseSetup reads it.
        /// </summary>
        private AC_MiddleTierPublic.IPulse definePulseSetup;
        private double markerX1;
        private double markerX2;

        private StatusStrip statusStrip;
        private Panel menuPanel;
        private Panel markerPanel;
        private Button markerZoomOutBtn;
        private Button markerZoomInBtn;
        private Button returnBtn;
        private Panel dataPanel;
        private Panel tabCtrlPanel;
        private Panel graphPanel;
        private Panel textBoxPanel;
        private TextBoxToolStrip textBoxToolStrip;
        private ButtonNumericWithLabel prfPE;
        private ButtonNumericWithLabel priPE;
        private Panel syncPanel;
        private Label pg4GraphLO;
        private Label pg3GraphLO;
        private Label receiverGraphLO;
        private Label syncExtGraphLO;
        private Label syncGrphLO;
        private Label pg1GraphLO;
        private Label pg2GraphLO;
        private Label pg1GraphOffLO;
        private Label pg2GraphOffLO;
        private Label pg3GraphOffLO;
        private Label pg4GraphOffLO;
        private Label stopTimeGraphLO;
        private Label startTimeGraphLO;
        private Button timingSummaryTable;
        private ButtonToWithSelection syncSelection;
        private Panel syncGraphPanel;
        private Panel pg4GraphPanel;
        private Panel measurementGraphPanel;
        private Panel pg2GraphPanel;
        private Panel pg3GraphPanel;
        private Panel pg1GraphPanel;
        private GroupBox markerGrpBox;
        private Panel graphDrawingPanel;
        private ButtonToggle zoomMarkerTO;
        private Button cancelBtn;
        private Label measurementModeGraphLO;
        private TabControl tabControl1;
        private TabPage PG1;
        private PulseGeneratorSetup pulseGeneratorSetup1;
        private TabPage PG2;
        private PulseGeneratorSetup pulseGeneratorSetup2;
        private TabPage PG3;
        private PulseGeneratorSetup pulseGeneratorSetup3;
        private TabPage PG4;
        private PulseGeneratorSetup pulseGeneratorSetup4;
        private TabPage measurementPage;
        private Panel pulseMeasurementPanel;
        private Label rcvrMeasErrorNote;
        private Panel numberOfPtsOrPulsesPanel;
        private TextBoxNumeric numberOfPointsOrPulsesPE;
        private Label numberOfPointsOrPulsesLO;
        private Panel rcvrPanel;
        private Panel rcvrSelPanel;
        private Label rcvrLO;
        protected ComboBox rcvrComboBox;
        private Panel measurementWidthPanel;
        private TextBoxNumeric measurementWidthPE;
        private Label measurementWidthLO;
        private Panel rcvrDelayPanel;
        private Panel delayRangePanel;
        private Panel startDelayPanel;
        private TextBoxNumeric startDelayPE;
        private Label startDelayLO;
        private Panel stopDelayPanel;
        private TextBoxNumeric stopDelayPE;
        private Label stopDelayLO;
        private Panel delayOnlyPanel;
        private TextBoxNumeric delayOnlyPE;
        private Label delayOnlyLO;
        private CheckBox coupleRcvrCheckBox;
        private GroupBox measurementModeGrpBox;
        private RadioButton pulseToPulseSel;
        private RadioButton pointInPulseSel;
        private RadioButton profileSel;
        private CheckBox externalTriggerMarkingCheckBox;
        private CheckBox PGEnabledOnlyDuringMeasurementCheckbox;
        private Panel numberOfPtsOrContinuousAcquisitionPanel;
        private Panel continuousAcquistionPanel;
        private CheckBox continuousAcquisitionCheckBox;
        private RadioButton continousProfileSel;
        private RadioButton continuousPointInPulseSel;
        private ButtonNumericWithLabel PEResolutionButton;
        private ButtonToggle continousAcquisitionControlTypeTO;
        private Panel CProfilingNumPointsPanel;
        private TextBoxNumeric CProfilingPointsPE;
        private Label cProfilingNumPointsLabel;
        private TabPage calPage;
        private Panel panel1;
        private TextBoxNumeric pulsedPowerGateStart;
        private Label gateStartLabel;
        private Panel panel2;
        private TextBoxNumeric pulsedPowerGateStop;
        private Label gateStopLabel;
        private CheckBox pulsedPowerChkBox;
        private Label pulsedLabel;
        private GroupBox gateGroupBox;
        private GroupBox PowerCalGroupBox;
        private GroupBox LevelingModeGroupBox;
        private RadioButton PerPointLevelingModeSel;
        private RadioButton PerSweepLevelingModeSel;
        private RadioButton RealTimeCWLevelingModeSel;
        private Label PulsedPowerCalNoteWtih3739;
        private Panel PerPointLevelingTolerancePanel;
        private TextBoxNumeric PerPointLevelingTolerancePE;
        private Label PerPointLevelingToleranceLabel;
        private Label PerPointToleranceNote;
        private Label pulsedGateWidthLabel;

        private SolriFen.MenuComponents.NumericRMenuItem txtBoxSender = new NumericRMenuItem();
        private SolriFen.MenuComponents.NumericRMenuItem textboxNumericSender = new NumericRMenuItem();
        private SolriFen.MenuComponents.NumericRMenuItem dataGridNumericSender = new NumericRMenuItem();

        private MTEnum.PulseGeneratorName activeGenName = MTEnum.PulseGeneratorName.A;
        private BackgroundWorker m_Worker = new BackgroundWorker();
        private BackgroundWorker mGrid_Worker = new BackgroundWorker();
        private TextBoxNumeric externTextBoxNumeric = null;
        /// <summary>
        /// The default PRI and PRF are reciprocals: 10e-6 times 100e3 is 1, so 10 microseconds
        /// matches 100 kHz.
        /// </summary>
        private double pri = 10e-6;
        /// <summary>
        /// Keyed by generator name. PG1Data to PG4Data and ActivePGSetup index this directly, so
        /// each of A, B1, B2 and B3 must stay present or those lookups throw KeyNotFoundException.
        /// </summary>
        private IDictionary<AC_MiddleTierPublic.MTEnum.PulseGeneratorName,
            IPulseGenerator> pgVal = null;
        /// <summary>
        /// Per-receiver width, start delay and stop delay; updateMTVariables copies every entry
        /// into the matching middle-tier measurement.
        /// </summary>
        private IDictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType,
            IPulseRcvrSetupVal> rcvrSetupVal = null;
        private int numPointsOrPulses = 1; //Required for measurement
        private int cProfilingNumPoints = 1; //Required for cProfiling with number of points
        private AC_MiddleTierPublic.MTEnum.PulseSyncType syncTypeVal = AC_MiddleTierPublic.MTEnum.PulseSyncType.INTERNAL; //Required for saving configuration parameters
        
        private IPulseDisplay pulseDisplay = null;

        private MTEnum.PulseLevelingMode levelingMode = MTEnum.PulseLevelingMode.RealTimeCW;

        //stimulus arrays
        private List<double> SampleTime = new List<double>();
        /// <summary>
        /// Filled by ReadData alongside SampleTime, so index i in each list describes the same
        /// sample.
        /// </summary>
        private List<short> SyncData = new List<short>();
        private List<short> MeasData = new List<short>();
        //data counter
        private int dataCount = 0;

        private PulseGraphUI.IPulseGraph pulseGraph = null;

        private bool coupleRcvr = true; //receiver setting : by default, A1 A2 B1 B2 are all the same

        private double prf = 100e3;

        private IPulseStatus status = null;

        private AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType continuousAcquisitionControlType
            = AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType.Not_Defined;
        private bool markerIsOn = false;


        private ButtonNumericWithLabel selectedTextItem = null;
        private bool mActiveTextBoxColorChange = false;

        /// <summary>
        /// Starting measurement mode; SetNumPtsOrPulseVisible and updateMTVariables branch on it.
        /// </summary>
        private MTEnum.PulseMode mode = MTEnum.PulseMode.DIP;

        private bool insidePulseModeCheckedChanged = false;
        private bool doNotUpdateMT = false;

        private TextBoxNumeric mActiveTextBox = null;

        /// <summary>
        /// Receiver selected at start-up; updateMTVariables sends it as the active receiver.
        /// </summary>
        private MTEnum.PulseReceiverType rcvrType = MTEnum.PulseReceiverType.B2;        

        private System.ComponentModel.IContainer components = null;

        public PulseConfigDlg()
        {
            // Must come first, because the dictionaries and graph below take the designer-created
            // controls as arguments.
            InitializeComponent();

            this.Text = GUIConstants.PulseView + " Configuration";
            timingSummaryTable.Text = "Display Timing" + Environment.NewLine + "Summary Table";

            pgVal = new Dictionary<MTEnum.PulseGeneratorName, IPulseGenerator>();
            // Ties each generator name to its own setup control, labels, tab page and plot, in the
            // pairing A-PG1, B1-PG2, B2-PG3, B3-PG4.
            pgVal.Add(MTEnum.PulseGeneratorName.A, new PulseGenerators(pulseGeneratorSetup1, pg1GraphLO, pg1GraphOffLO, PG1, null, PulseGraphUI.PlotName.PG1));
            pgVal.Add(MTEnum.PulseGeneratorName.B1, new PulseGenerators(pulseGeneratorSetup2, pg2GraphLO, pg2GraphOffLO, PG2, null, PulseGraphUI.PlotName.PG2));
            pgVal.Add(MTEnum.PulseGeneratorName.B2, new PulseGenerators(pulseGeneratorSetup3, pg3GraphLO, pg3GraphOffLO, PG3, null, PulseGraphUI.PlotName.PG3));
            pgVal.Add(MTEnum.PulseGeneratorName.B3, new PulseGenerators(pulseGeneratorSetup4, pg4GraphLO, pg4GraphOffLO, PG4, null, PulseGraphUI.PlotName.PG4));

            // Each receiver starts with its own default setup object. With coupling on, the four
            // are meant to hold the same values.
            rcvrSetupVal = new Dictionary<MTEnum.PulseReceiverType, IPulseRcvrSetupVal>();
            rcvrSetupVal.Add(MTEnum.PulseReceiverType.A1, new PulseRcvrSetupVal());
            rcvrSetupVal.Add(MTEnum.PulseReceiverType.A2, new PulseRcvrSetupVal());
            rcvrSetupVal.Add(MTEnum.PulseReceiverType.B1, new PulseRcvrSetupVal());
            rcvrSetupVal.Add(MTEnum.PulseReceiverType.B2, new PulseRcvrSetupVal());

            rcvrList = new SortedList<MTEnum.PulseReceiverType, string>();
            rcvrList.Add(MTEnum.PulseReceiverType.A1, "A1");
            rcvrList.Add(MTEnum.PulseReceiverType.A2, "A2");
            rcvrList.Add(MTEnum.PulseReceiverType.B1, "B1");
            rcvrList.Add(MTEnum.PulseReceiverType.B2, "B2");

            pulseDisplay = new PulseDisplay();

            // The graph draws into graphDrawingPanel, so that panel has to exist before this line;
            // the style calls after it only set colors and marker shapes.
            pulseGraph = new PulseGraphUI.PulseGraph(graphDrawingPanel);
            pulseGraph.SetPlotAreaColor(System.Drawing.Color.Black);
            pulseGraph.SetMarkerLineStyle(PulseGraphUI.MarkerLineStyle.DashDot);
            pulseGraph.SetMarkerPointerStyle(PulseGraphUI.MarkerPointStyle.Triangle);
            pulseGraph.SetMarkerColor(System.Drawing.Color.Gray);
            pulseGraph.XaxisVisbile(false);

            // Runs after the graph is created and styled.
            GetSyncMarkerXPositions();

            continousAcquisitionControlTypeTO.ToolTipText = "Select control type for CPIP and CProf." + Environment.NewLine
                + "Synch-controlled requires trigger out to be" + Environment.NewLine
                + "connected to pulse Synch In for marking." + Environment.NewLine
                + "Ensure proper cable connection.";
        }

        /// <summary>
        /// The setter only acts on a real change. When SetLevelingMode checks a radio button and
        /// its change handler sets the same mode again, this test makes that second set do nothing.
        /// </summary>
        private MTEnum.PulseLevelingMode LevelingMode
        {
            get { return levelingMode; }
            set
            {
                if (!(levelingMode == value))
                {
                    levelingMode = value;
                    SetLevelingMode(levelingMode);
                }
            }
        }

        /// <summary>
        /// Checks the radio button for the given mode, touching it only when it is not already
        /// checked, then shows or hides the per-point tolerance panel.
        /// </summary>
        private void SetLevelingMode(MTEnum.PulseLevelingMode mode)
        {
            switch (mode)
            {
                case MTEnum.PulseLevelingMode.RealTimeCW:
                // Any mode other than PerSweep or PerPoint falls here and selects the real-time CW
                // button.
                default:
                    if (!RealTimeCWLevelingModeSel.Checked)
                    {
                        RealTimeCWLevelingModeSel.Checked = true;
                    }
                    break;
                case MTEnum.PulseLevelingMode.PerSweep:
                    if (!PerSweepLevelingModeSel.Checked)
                    {
                        PerSweepLevelingModeSel.Checked = true;
                    }
                    break;
                case MTEnum.PulseLevelingMode.PerPoint:
                    if (!PerPointLevelingModeSel.Checked)
                    {
                        PerPointLevelingModeSel.Checked = true;
                    }
                    break;
            }
            SetPerPointToleranceVisible(mode);
        }

        private void SetPerPointToleranceVisible(MTEnum.PulseLevelingMode mode)
        {
            if (mode == MTEnum.PulseLevelingMode.PerPoint)
            {
                PerPointLevelingTolerancePanel.Visible = true;
            }
            else
            {
                PerPointLevelingTolerancePanel.Visible = false;
            }
        }

        /// <summary>
        /// Maps the checked leveling radio button back to a mode and stores it through
        /// LevelingMode.
        /// </summary>
        private void LevelingModeSel_CheckedChanged(object sender, EventArgs e)
        {
            var newLevelingMode = LevelingMode;
            var radioBtn = (RadioButton)sender;
            // A radio group raises CheckedChanged on the button being unchecked too; this test
            // ignores that one so only the new selection counts.
            if (radioBtn.Checked)
            {
                // Matches on the control's Name string. A name not listed leaves newLevelingMode
                // at the current mode, which makes the setter below a no-op.
                switch (radioBtn.Name)
                {
                    case "RealTimeCWLevelingModeSel":
                        if (RealTimeCWLevelingModeSel.Checked)
                        {
                            newLevelingMode = MTEnum.PulseLevelingMode.RealTimeCW;
                        }
                        break;
                    case "PerPointLevelingModeSel":
                        if (PerPointLevelingModeSel.Checked)
                        {
                            newLevelingMode = MTEnum.PulseLevelingMode.PerPoint;
                        }
                        break;
                    case "PerSweepLevelingModeSel":
                        if (PerSweepLevelingModeSel.Checked)
                        {
                            newLevelingMode = MTEnum.PulseLevelingMode.PerSweep;
                        }
                        break;
                }
                // Called directly because the LevelingMode setter only refreshes the panel when
                // the value changes.
                SetPerPointToleranceVisible(newLevelingMode);
                LevelingMode = newLevelingMode;
            }
        }

        /// <summary>
        /// Sample lists of each generator, read and written through pgVal: PG1 is generator A, PG2
        /// is B1, PG3 is B2 and PG4 is B3, the same pairing the constructor uses.
        /// </summary>
        private List<short> PG1Data
        {
            get { return pgVal[MTEnum.PulseGeneratorName.A].PulseData; }
            set { pgVal[MTEnum.PulseGeneratorName.A].PulseData = value; }
        }
        private List<short> PG2Data
        {
            get { return pgVal[MTEnum.PulseGeneratorName.B1].PulseData; }
            set { pgVal[MTEnum.PulseGeneratorName.B1].PulseData = value; }
        }
        private List<short> PG3Data
        {
            get { return pgVal[MTEnum.PulseGeneratorName.B2].PulseData; }
            set { pgVal[MTEnum.PulseGeneratorName.B2].PulseData = value; }
        }
        private List<short> PG4Data
        {
            get { return pgVal[MTEnum.PulseGeneratorName.B3].PulseData; }
            set { pgVal[MTEnum.PulseGeneratorName.B3].PulseData = value; }
        }

        /// <summary>
        /// Validity comes only from whether the receiver error note is shown, so any code that
        /// shows that note marks the setup invalid.
        /// </summary>
        private bool MeasurementSetupValid
        {
            get { return !rcvrMeasErrorNote.Visible; }
        }

        private bool PG1SetupValid
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Setting the count re-runs ValidateMeasurementSetup right away, so the error note
        /// reflects the new value.
        /// </summary>
        private int NumPointsOrPulses
        {
            get
            {
                return numPointsOrPulses;
            }
            set
            {
                numPointsOrPulses = value;
                ValidateMeasurementSetup();
            }
        }

        private int CProfilingNumPoints
        {
            get
            {
                return cProfilingNumPoints;
            }
            set
            {
                cProfilingNumPoints = value;
                ValidateMeasurementSetup();
            }
        }

        /// <summary>
        /// Turns N_A into INTERNAL and passes every other value through; for example N_A becomes
        /// INTERNAL and EXT_RISING stays EXT_RISING.
        /// </summary>
        private MTEnum.PulseSyncType ValidateSyncType(MTEnum.PulseSyncType p)
        {
            var newSyncType = p;
            if (p == MTEnum.PulseSyncType.N_A)
                newSyncType = MTEnum.PulseSyncType.INTERNAL;
            return newSyncType;
        }

        /// <summary>
        /// Gives the display text for a sync type; an unlisted value shows as "N/A".
        /// </summary>
        private string GetSyncType(MTEnum.PulseSyncType type)
        {
            var syncName = "N/A";

            switch (type)
            {
                case MTEnum.PulseSyncType.INTERNAL:
                    syncName = "INTERNAL";
                    break;
                case MTEnum.PulseSyncType.EXT_FALLING:
                    syncName = "EXT. FALLING";
                    break;
                case MTEnum.PulseSyncType.EXT_RISING:
                    syncName = "EXT. RISING";
                    break;
                case MTEnum.PulseSyncType.CONTINUOUS:
                    syncName = "CONTINUOUS";
                    break;
                case MTEnum.PulseSyncType.N_A: //This is just for code completeness sake.
                default:
                    syncName = "N/A";
                    break;
            }

            return syncName;
        }

        /// <summary>
        /// The stored value goes through ValidateSyncType. The graph label is built from the raw
        /// value, and the button text from the stored one.
        /// </summary>
        private MTEnum.PulseSyncType SyncTypeVal
        {
            get
            {
                return syncTypeVal;
            }
            set
            {
                syncTypeVal = ValidateSyncType(value);
                syncExtGraphLO.Text = GetSyncType(value);
                syncSelection.Text = GetSyncType(syncTypeVal);
                // These two visibility checks read syncTypeVal, so they must run after it is
                // assigned above.
                SetNumPtsOrPulseVisible();
                SetExternalTriggerMarkingVisible();
            }
        }

        /// <summary>
        /// The trigger-marking checkbox is shown only for the two external sync types and hidden
        /// for the rest.
        /// </summary>
        private void SetExternalTriggerMarkingVisible()
        {
            switch (syncTypeVal)
            {
                case MTEnum.PulseSyncType.EXT_FALLING:
                case MTEnum.PulseSyncType.EXT_RISING:
                    externalTriggerMarkingCheckBox.Visible = true;
                    break;
                default:
                    externalTriggerMarkingCheckBox.Visible = false;
                    break;
            }
        }

        private void SetContinuousAcquisitionPanel(bool visible)
        {
            continuousAcquistionPanel.Visible = false;//In this version, this feature is not available.
        }

        /// <summary>
        /// Chooses which count panel fits the sync type and mode. With CONTINUOUS sync, CWPIP, CWIP
        /// and CWProfiling hide both count panels and CWPAP shows only the profiling-points panel.
        /// Other CONTINUOUS modes show the points-or-pulses panel and leave the profiling panel as
        /// it was. With any other sync, CWPAP shows the profiling panel, CWPIP and CWProfiling hide
        /// both, and everything else shows the points-or-pulses panel. For example, EXT_RISING with
        /// CWPAP hides the points-or-pulses panel and shows the profiling-points panel.
        /// </summary>
        private void SetNumPtsOrPulseVisible()
        {

            if (syncTypeVal == MTEnum.PulseSyncType.CONTINUOUS)
            {
                switch (mode)
                {
                    case MTEnum.PulseMode.CWPIP:
                    case MTEnum.PulseMode.CWIP:
                    case MTEnum.PulseMode.CWProfiling:
                        numberOfPtsOrPulsesPanel.Visible = false;
                        CProfilingNumPointsPanel.Visible = false;
                        if (mode == MTEnum.PulseMode.CWPIP || mode == MTEnum.PulseMode.CWProfiling)
                        {
                            SetContinuousAcquisitionPanel(true);
                        }
                        else
                        {
                            SetContinuousAcquisitionPanel(false);
                        }
                        break;
                    case MTEnum.PulseMode.CWPAP:
                        numberOfPtsOrPulsesPanel.Visible = false;
                        CProfilingNumPointsPanel.Visible = true;
                        SetContinuousAcquisitionPanel(false);
                        break;
                    default:
                        numberOfPtsOrPulsesPanel.Visible = true;
                        SetContinuousAcquisitionPanel(false);
                        break;
                }
            }
            else
            {
                switch (mode)
                {
                    case MTEnum.PulseMode.CWPIP:
                    case MTEnum.PulseMode.CWProfiling:
                        numberOfPtsOrPulsesPanel.Visible = false;
                        CProfilingNumPointsPanel.Visible = false;
                        SetContinuousAcquisitionPanel(true);
                        break;
                    case MTEnum.PulseMode.CWPAP:
                        numberOfPtsOrPulsesPanel.Visible = false;
                        CProfilingNumPointsPanel.Visible = true;
                        SetContinuousAcquisitionPanel(true);
                        break;
                    case MTEnum.PulseMode.DIP:
                        numberOfPtsOrPulsesPanel.Visible = true;
                        CProfilingNumPointsPanel.Visible = false;
                        SetContinuousAcquisitionPanel(false);
                        break;
                    default:
                        numberOfPtsOrPulsesPanel.Visible = true;
                        CProfilingNumPointsPanel.Visible = false;
                        SetContinuousAcquisitionPanel(false);
                        break;
                }
            }
            
        }

        /// <summary>
        /// Each click hides the text strip and moves the sync type to the next value.
        /// </summary>
        private void syncSelection_Click(object sender, EventArgs e)
        {
            ShowHideTextStrip(false);
            // Adds one to the enum's numeric value; the setter then turns N_A into INTERNAL and
            // refreshes the labels and panels.
            SyncTypeVal = SyncTypeVal + 1;
        }

        /// <summary>
        /// Gives out the receiver dictionary itself. Assigning a new one changes what
        /// updateMTVariables iterates.
        /// </summary>
        internal IDictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType,
            IPulseRcvrSetupVal> RcvrSetupVal
        {
            get { return rcvrSetupVal; }
            set { rcvrSetupVal = value; }
        }

        private AC_MiddleTierPublic.IPulse MTPulseSetup
        {
            get { return definePulseSetup; }
        }

        /// <summary>
        /// Keeps the field and the checkbox in step. handleRcvrIfCouple runs only when the coupled
        /// state actually flips.
        /// </summary>
        private bool CoupleRcvr
        {
            get { return coupleRcvr; }
            set
            {
                bool origRcvrCoupled = coupleRcvr;
                coupleRcvr = value;
                if (coupleRcvr == true)
                {
                    // The checkbox is changed only when it differs, so no needless CheckedChanged
                    // event fires for a value already shown.
                    if (!coupleRcvrCheckBox.Checked)
                    {
                        coupleRcvrCheckBox.Checked = true;
                    }
                }
                else
                {
                    if (coupleRcvrCheckBox.Checked)
                    {
                        coupleRcvrCheckBox.Checked = false;
                    }
                }
                if (coupleRcvr != origRcvrCoupled)
                {
                    handleRcvrIfCouple();
                }                                   
            }
        }

        private AC_MiddleTierPublic.IPulse pulseSetup
        {
            get { return definePulseSetup; }
            set
            {
                definePulseSetup = value;
            }
        }

        private AC_MiddleTierPublic.MTEnum.PulseGeneratorName ActiveGenName
        {
            get
            {
                return activeGenName;
            }
            set
            {
                activeGenName = value;
            }
        }
        /// <summary>
        /// Setup of the generator named by ActiveGenName, which starts as A.
        /// </summary>
        private IPulseGeneratorSetup ActivePGSetup
        {
            get { return pgVal[ActiveGenName].Setup; }
        }

        /// <summary>
        /// Setting PRI updates PRF first, then passes the new PRI to every generator, then redraws
        /// the pulses and relabels the x axis.
        /// </summary>
        private double Pri
        {
            get { return pri; }
            set
            {
                pri = value;

                ChangePriUpdatePrf();

                // Runs after ChangePriUpdatePrf, so generators revalidate their bursts against the
                // PRI that has just been set.
                InformPGOfPRIChange();
                
                //Redraw
                RedrawAllPulse();
                UpdateGraphXAxisLable();
            }
        }
        /// <summary>
        /// Runs for all four generators, enabled or not, so every burst setup is checked against
        /// the current PRI.
        /// </summary>
        private void InformPGOfPRIChange()
        {
            foreach (KeyValuePair<MTEnum.PulseGeneratorName, IPulseGenerator> item in pgVal)
            {                
                item.Value.Setup.Pri = Pri;
                item.Value.Setup.BurstSetupVal.Validate(PriInSec); //This comes after Pri setting. You check if your burst component setting is valid if Pri changes.
            }
        }

        /// <summary>
        /// Setting PRF updates PRI through ChangePrfUpdatePri and then redraws; this setter does
        /// not call InformPGOfPRIChange itself.
        /// </summary>
        private double Prf
        {
            get { return prf; }
            set
            {
                prf = value;

                ChangePrfUpdatePri();
                //Redraw
                RedrawAllPulse();
            }
        }

        /// <summary>
        /// Reads tab-separated sample rows from case1.txt in the working directory and appends them
        /// to the time, sync, generator and measurement lists, counting rows in dataCount.
        /// </summary>
        private void ReadData()
        {
            string readLine;
            string[] valuesInLine = null;

            string delimValue = "\t";
            char[] split = delimValue.ToCharArray();

            string[] allPulseData = System.IO.File.ReadAllLines("case1.txt");

            foreach (string line in allPulseData)
            {
                readLine = line;
                // Skips empty lines and lines starting with '!'.
                if (readLine.Length == 0 || readLine[0] == '!')
                {
                    continue;
                }
                else
                {
                    // Column use: 1 is time, 2 is PG4, 3 is PG1, 4 is measurement, 5 is PG3, 6 is
                    // sync and 7 is PG2; column 0 is not read. A row with fewer than eight fields
                    // throws IndexOutOfRangeException.
                    valuesInLine = line.Split(split);

                    SampleTime.Add(Convert.ToDouble(valuesInLine[1]));

                    SyncData.Add(Convert.ToInt16(valuesInLine[6]));

                    // Appends to the list that PG1Data returns from generator A's setup; the same
                    // holds for the other generators below.
                    PG1Data.Add(Convert.ToInt16(valuesInLine[3]));

                    PG2Data.Add(Convert.ToInt16(valuesInLine[7]));

                    PG3Data.Add(Convert.ToInt16(valuesInLine[5]));

                    PG4Data.Add(Convert.ToInt16(valuesInLine[2]));

                    MeasData.Add(Convert.ToInt16(valuesInLine[4]));

                    ++dataCount;
                }
            }
        }

        /// <summary>
        /// Copies every dialog setting into MTPulseSetup: receiver choice, mode, counts, timing,
        /// sync, power calibration, receivers, generators and flags.
        /// </summary>
        private void updateMTVariables() //All MT objects must be updated.
        {
            try
            {
                MTPulseSetup.ActiveRcvrSelection = RcvrType;
                MTPulseSetup.CoupleRcvrInfo = CoupleRcvr;
                MTPulseSetup.PulseMode = Mode;
                try
                {
                    // Sends only the count that fits the mode: CWPAP sends the profiling points,
                    // CWPIP and CWProfiling send no count, and every other mode sends
                    // points-or-pulses.
                    if (Mode == MTEnum.PulseMode.CWPAP)
                    {
                        MTPulseSetup.CProfilingNumPoints = Convert.ToUInt32(CProfilingNumPoints);
                    }
                    else if (Mode != MTEnum.PulseMode.CWPIP && Mode != MTEnum.PulseMode.CWProfiling) //N/A for continuous sweep
                    {
                        // Convert.ToUInt32 throws OverflowException on a negative count; the inner
                        // catch lets the rest of the copy go on.
                        MTPulseSetup.ModeSelectedNumberOfPointsOrPulses = Convert.ToUInt32(NumPointsOrPulses);
                    }
                }
                catch (Exception)
                {

                }
                MTPulseSetup.ContinuousAcquisitionControlType = ContinuousAcquisitionControlType;
                MTPulseSetup.ADCFreq = convertResolutionToClockFreq();
                // Sends the PRI through PriInSec, not the raw pri field.
                MTPulseSetup.PRI = PriInSec;
                
                MTPulseSetup.SyncType = SyncTypeVal;
                MTPulseSetup.PulsePowerCal.UsePulsedPower = pulsedPowerChkBox.Checked;
                // Gate start and stop go through UnitConversion.ConvertToMKSUnit as time values,
                // using each text box's own terminator prefix.
                MTPulseSetup.PulsePowerCal.GateStart = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(pulsedPowerGateStart.DecimalVal), Terminator.TerminatorType.TimeT,
                        pulsedPowerGateStart.TerminatorPrefix);
                MTPulseSetup.PulsePowerCal.GateStop = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(pulsedPowerGateStop.DecimalVal), Terminator.TerminatorType.TimeT,
                        pulsedPowerGateStop.TerminatorPrefix);
                MTPulseSetup.LevelingMode = LevelingMode;
                // The middle tier takes the tolerance as a float, so the decimal value is narrowed
                // here.
                MTPulseSetup.PerPointLevelingTolerance = (float)PerPointLevelingTolerancePE.DecimalVal;

                //Setup the Receivers
                foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseRcvrSetupVal> item in rcvrSetupVal)
                {
                    // Indexes PulseMeasurements by each local receiver key, so the middle tier
                    // must hold an entry for each of A1, A2, B1 and B2.
                    MTPulseSetup.PulseMeasurements[item.Key].MeasurementWidth
                        = item.Value.Width;

                    MTPulseSetup.PulseMeasurements[item.Key].StartDelay
                        = item.Value.StartDelay;

                    MTPulseSetup.PulseMeasurements[item.Key].StopDelay
                        = item.Value.StopDelay;
                }

                //Setup the Pulse generators
                foreach (KeyValuePair<MTEnum.PulseGeneratorName, IPulseGenerator> setUpItem in pgVal)
                {
                    //Get the mt correspond MT Burst and Pulse Element to GUI components
                    AC_MiddleTierPublic.IPulseGenerator mtPulseGen = MTPulseSetup.PulseGenerators[setUpItem.Key];

                    // Copies enable state, polarity and label, then the four burst values, then
                    // the four pulse entries, and finally the generator mode.
                    mtPulseGen.IsEnable = setUpItem.Value.Setup.EnablePulseGenerator;
                    mtPulseGen.IsInvertedPolarity = setUpItem.Value.Setup.InvertedPolarity;
                    mtPulseGen.Label = setUpItem.Value.Setup.PulseGeneratorName;

                    //Update the burst setting
                    mtPulseGen.BurstSetup.Delay = setUpItem.Value.Setup.BurstSetupVal.Delay;
                    mtPulseGen.BurstSetup.NumberOfBursts = setUpItem.Value.Setup.BurstSetupVal.Num;
                    mtPulseGen.BurstSetup.Period = setUpItem.Value.Setup.BurstSetupVal.Period;
                    mtPulseGen.BurstSetup.Width = setUpItem.Value.Setup.BurstSetupVal.Width;

                    // Always copies exactly four pulse entries, so both PulseInfo collections need
                    // at least four elements.
                    for (int i = 0; i < 4; ++i)
                    {
                        mtPulseGen.PulseInfo[i].Delay = setUpItem.Value.Setup.PulseInfo[i].Delay;
                        mtPulseGen.PulseInfo[i].Width = setUpItem.Value.Setup.PulseInfo[i].Width;
                    }

                    mtPulseGen.Mode = setUpItem.Value.Setup.GeneratorMode;
                }

                                
                // Sends whether the zoom marker is on, as the MarkerIsOn property reports it.
                MTPulseSetup.ZoomMarkerIsOn = MarkerIsOn;


                //The load and save of .has or .pas files.
                MTPulseSetup.CheckForSaveRestoreSpecialParameters(false, ContinuousAcquisitionControlType);
                // These two flags come straight from the checkbox states at the moment of the
                // call.
                MTPulseSetup.IsExternalTriggerMarking = externalTriggerMarkingCheckBox.Checked;
                MTPulseSetup.ContinuousAcquisitionForPIP = continuousAcquisitionCheckBox.Checked;
            }
            catch (Exception)
            {
            }
        }
    }
}
