/*
 * Builds and runs a dialog for configuring a four-port mTRL calibration made of two two-port cals,
 * A and B, on coaxial lines. When events are subscribed, it reads the calibrator's mTRL parameters
 * into the controls. When the user presses OK or saves a kit, it validates the line tables and
 * thru choices and writes everything back to the calibrator. Most per-cal control work is
 * delegated to a helper that receives references to this form's controls. Calibrator change events
 * are marshalled onto the UI thread and routed to that same helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Two-tab mTRL setup form (Cal A on tab index 0, Cal B on index 1) layered on the shared RF
    /// cal dialog base, which supplies MTCalibrator, LineType, SendCommit and the sub-dialog
    /// switching used here.
    /// </summary>
    public class FourPortCalMTRLCoaxialDlg : BaseRFCalDlg
    {
        /// <summary>
        /// Holds references to most of this form's controls, assigned in InitializeCommonFunctions,
        /// and does the per-cal reading, writing, validation and match-dialog work, so it must be
        /// wired before any Update method runs.
        /// </summary>
        private HelperClassForMTRLAndLRL.TwoPortAndFourPortMTRLCommonFunctions commonFunctions;
        /// <summary>
        /// Tracks the X/Y/Z/W port letters, the four thru info buttons and the swap configuration;
        /// the thru and port properties below read and write through it.
        /// </summary>
        private HelperClassForMTRLAndLRL.LRLAndMTRLCollectionObjects lrlAndmtrlCollObj;
        /// <summary>
        /// Created lazily by the first confirmed Restore Defaults and reused by later ones, so the
        /// defaults are built only once per dialog instance.
        /// </summary>
        private IMTRLCal defaultMTRLPort;
        /// <summary>
        /// Replaced with a fresh clone every time Cal A is refreshed, so edits made in the match
        /// info dialog are discarded by Restore Defaults or a kit load; on commit it is compared
        /// with the live model and passed to UpdateMTRLParamsByCal.
        /// </summary>
        private IMTRLMatchModel matchInfoCalA;  //make a copy of the MatchComponent for Cal A
        /// <summary>
        /// Same lifecycle as the Cal A copy, refreshed only when Cal B is updated.
        /// </summary>
        private IMTRLMatchModel matchInfoCalB;  //make a copy of the MatchComponent for Cal B

        #region Controls written in Code

        /// <summary>
        /// Handed to the helper, which refreshes it whenever the calibrator raises
        /// RefImpedanceEvent.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.Label refImpedanceLabel;
        private System.Windows.Forms.GroupBox thruSelectGrpBox;
        protected System.Windows.Forms.GroupBox calBPortSelectionGrpBox;
        protected System.Windows.Forms.GroupBox calPortSelectionGrpBox;
        private System.Windows.Forms.Panel picturePanel;
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.Label portZLabel;
        private System.Windows.Forms.Label portXLabel;
        /// <summary>
        /// The four thru check boxes are set from the calibrator in UpdateThruItems, checked by
        /// ValidateEntries, and written back in UpdateMTThrus.
        /// </summary>
        private System.Windows.Forms.CheckBox thruXZCheck;
        private System.Windows.Forms.Button thruXZInfo;
        private System.Windows.Forms.Label portWLabel;
        private System.Windows.Forms.Label portYLabel;
        private System.Windows.Forms.Button thruXWInfo;
        private System.Windows.Forms.CheckBox thruYWCheck;
        private System.Windows.Forms.Button thruYWInfo;
        private System.Windows.Forms.CheckBox thruYZCheck;
        private System.Windows.Forms.Button thruYZInfo;
        private System.Windows.Forms.CheckBox thruXWCheck;
        protected System.Windows.Forms.GroupBox fullCalConfigGrpBox;
        /// <summary>
        /// The Cal B group box is disabled in the designer, so these buttons only display the Cal B
        /// pair that the helper derives from the Cal A choice.
        /// </summary>
        private System.Windows.Forms.RadioButton twoFourCalB;
        private System.Windows.Forms.RadioButton twoThreeCalB;
        private System.Windows.Forms.RadioButton oneFourCalB;
        private System.Windows.Forms.RadioButton oneThreeCalB;
        /// <summary>
        /// Each of the four Cal A buttons is wired to CalAPortPair_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.RadioButton twoFourCalA;
        private System.Windows.Forms.RadioButton twoThreeCalA;
        private System.Windows.Forms.RadioButton oneFourCalA;
        private System.Windows.Forms.RadioButton oneThreeCalA;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Cancel button; its DialogResult.Cancel closes the form without running any commit code.
        /// </summary>
        protected System.Windows.Forms.Button button1;
        /// <summary>
        /// OK button, wired to applyButton_Click.
        /// </summary>
        protected System.Windows.Forms.Button okButton;
        /// <summary>
        /// Tab index doubles as the cal selector: lengthRepRadioButton_CheckedChanged maps index 0
        /// to Cal A and any other index to Cal B, and UpdateMTRLParams switches tabs while writing.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtrllor;
        private System.Windows.Forms.TabPage calATab;
        protected System.Windows.Forms.GroupBox calAGrpBox;
        protected System.Windows.Forms.GroupBox lineRepresentationAGrpBox;
        protected System.Windows.Forms.RadioButton phyLengthARadioButton;
        protected System.Windows.Forms.RadioButton delayARadioButton;
        protected System.Windows.Forms.RadioButton lengthARadioButton;
        protected System.Windows.Forms.Button restoreDefaultABtn;
        private System.Windows.Forms.GroupBox lastLoadedAGrpBox;
        private System.Windows.Forms.TextBox kitNameATextBox;
        protected System.Windows.Forms.Button loadAButton;
        protected System.Windows.Forms.Label kitNameALabel;
        protected System.Windows.Forms.Button saveAButton;
        private System.Windows.Forms.GroupBox reflectionComponentGrpBoxCalA;
        protected System.Windows.Forms.GroupBox referencePlanLocationGrpBoxCalA;
        protected System.Windows.Forms.RadioButton refPlaneLocMiddleCalA;
        protected System.Windows.Forms.RadioButton refPlaneLocEndCalA;
        private System.Windows.Forms.TabPage calBTab;
        protected System.Windows.Forms.GroupBox calBGrpBox;
        protected System.Windows.Forms.NumericUpDown dielectricPE;
        protected System.Windows.Forms.Label dielectricLabel;
        private System.Windows.Forms.GroupBox lastLoadedBGrpBox;
        private System.Windows.Forms.TextBox kitNameBTextBox;
        protected System.Windows.Forms.Button loadBButton;
        protected System.Windows.Forms.Label kitNameBLabel;
        protected System.Windows.Forms.Button saveBButton;
        protected System.Windows.Forms.Button restoreDefaultBBtn;
        protected System.Windows.Forms.GroupBox lineRepresentationBGrpBox;
        protected System.Windows.Forms.RadioButton phyLengthBRadioButton;
        protected System.Windows.Forms.RadioButton delayBRadioButton;
        protected System.Windows.Forms.RadioButton lengthBRadioButton;
        protected System.Windows.Forms.GroupBox referencePlanLocationGrpBoxCalB;
        protected System.Windows.Forms.RadioButton refPlaneLocMiddleCalB;
        protected System.Windows.Forms.RadioButton refPlaneLocEndCalB;
        protected System.Windows.Forms.Label EffectiveLengthNoteCalA;
        protected System.Windows.Forms.Label EffectiveLengthNoteCalB;
        /// <summary>
        /// Line definition grid for Cal A; UpdateThisFormByCal fills it, and ValidateEntries reads
        /// its effectiveLengthCol header for the warning text.
        /// </summary>
        private TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl mtrlLineDefTableControlCalA;
        private TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl mtrlLineDefTableControlCalB;
        protected System.Windows.Forms.Label shortOffsetLengthLabel;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalAPE;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalAPE;
        protected System.Windows.Forms.Label openOffsetLengthLabel;
        protected System.Windows.Forms.Label reflectionTypeLabel;
        private System.Windows.Forms.CheckBox useMatchCalA;
        protected System.Windows.Forms.Button matchInfoBtnCalA;
        private System.Windows.Forms.CheckBox optLenSuperWeightChkBoxCalA;
        private System.Windows.Forms.GroupBox ReflCompCalBGrpbox;
        private System.Windows.Forms.CheckBox optLenSuperWeightChkBoxCalB;
        protected System.Windows.Forms.Button matchInfoBtnCalB;
        private System.Windows.Forms.CheckBox useMatchCalB;
        protected System.Windows.Forms.Label reflectionTypeLabelCalB;
        private System.Windows.Forms.ComboBox reflectionTypeDropBoxCalB;
        protected System.Windows.Forms.Label openOffsetLengthLabelCalB;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalBPE;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalBPE;
        protected System.Windows.Forms.Label shortOffsetLengthLabelCalB;
        private System.Windows.Forms.ComboBox reflectionTypeDropBoxCalA;
        private System.Windows.Forms.Button swapCalBButoon;
        private System.Windows.Forms.Button swapCalAbutton;
        private System.Windows.Forms.CheckBox passivityCheckBoxCalA;
        private System.Windows.Forms.CheckBox passivityCheckBoxCalB;
        #endregion

        #region Member Variables

        /// <summary>
        /// True only while SubscribeEvents runs; UpdateThisFormByCal passes it to the line table so
        /// the table can tell start-up filling from later refreshes.
        /// </summary>
        protected bool isInitialization = false;

        /// <summary>
        /// Used to determine the calA port assigments
        /// </summary>
        TransmissionPort calAPort = TransmissionPort.Trans13;

        /// <summary>
        /// Used to determine the calB port assigments
        /// </summary>
        TransmissionPort calBPort = TransmissionPort.Trans24;

        /// <summary>
        /// Per-cal line representation used by the helper when converting line values. An entry
        /// exists only after UpdateThisFormByCal has run for that cal, and UpdateMTRLParams reads
        /// both entries.
        /// </summary>
        Dictionary<CalNum, LRXLineRepresentation> lineRepresentation = new Dictionary<CalNum, LRXLineRepresentation>();

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// Reads through to the calibrator on every access instead of caching the object.
        /// </summary>
        IMTRLCal MTRLParams { get { return MTCalibrator.MTRLParams; } }

        /// <summary>
        /// Pushes a new pair to the port helper only when the value actually changes, so assigning
        /// the same pair twice does not relabel the ports.
        /// </summary>
        protected TransmissionPort CalAPort
        {
            get { return calAPort; }
            set
            {
                if (calAPort != value)
                {
                    calAPort = value;
                    lrlAndmtrlCollObj.UpdateIndividualPort(value);
                }
            }
        }

        /// <summary>
        /// Unlike CalAPort, the setter stores the value without notifying the port helper.
        /// </summary>
        protected TransmissionPort CalBPort
        {
            get { return calBPort; }
            set
            {
                calBPort = value;
            }
        }

        #region Internal properties for individual port assignment controls
        /// <summary>
        /// The port-letter and thru-pair properties in this region forward straight to
        /// lrlAndmtrlCollObj, so their values follow the current Cal A selection and swap state
        /// held there.
        /// </summary>
        internal PortNumberEnum XPort
        {
            get { return lrlAndmtrlCollObj.XPort; }
            set { lrlAndmtrlCollObj.XPort = value; }
        }

        internal PortNumberEnum YPort
        {
            get { return lrlAndmtrlCollObj.YPort; }
            set { lrlAndmtrlCollObj.YPort = value; }
        }

        internal PortNumberEnum WPort
        {
            get { return lrlAndmtrlCollObj.WPort; }
            set { lrlAndmtrlCollObj.WPort = value; }
        }

        internal PortNumberEnum ZPort
        {
            get { return lrlAndmtrlCollObj.ZPort; }
            set { lrlAndmtrlCollObj.ZPort = value; }
        }

        internal TransmissionPort YZPort
        {
            get { return lrlAndmtrlCollObj.YZPort; }
            set { lrlAndmtrlCollObj.YZPort = value; }
        }

        internal TransmissionPort YWPort
        {
            get { return lrlAndmtrlCollObj.YWPort; }
            set { lrlAndmtrlCollObj.YWPort = value; }
        }

        internal TransmissionPort XZPort
        {
            get { return lrlAndmtrlCollObj.XZPort; }
            set { lrlAndmtrlCollObj.XZPort = value; }
        }
        internal TransmissionPort XYPort
        {
            get { return lrlAndmtrlCollObj.XYPort; }
            set { lrlAndmtrlCollObj.XYPort = value; }
        }
        /// <summary>
        /// Exposed as WZPort but backed by the helper's ZWPort member.
        /// </summary>
        internal TransmissionPort WZPort
        {
            get { return lrlAndmtrlCollObj.ZWPort; }
            set { lrlAndmtrlCollObj.ZWPort = value; }
        }
        internal TransmissionPort XWPort
        {
            get { return lrlAndmtrlCollObj.XWPort; }
            set { lrlAndmtrlCollObj.XWPort = value; }
        }

        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first, because both Initialize helpers copy control
        /// references and would otherwise store nulls.
        /// </summary>
        public FourPortCalMTRLCoaxialDlg()
        {
            // Creates the child controls and sets their designer defaults.
            InitializeComponent();
            InitializeCommonFunctions();
            InitializeLRLAndMTRLCollObjects();

            // Replaces the designer's group box text with a version that adds the physical-length
            // note; Cal B receives identical text.
            reflectionComponentGrpBoxCalA.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1 and is based on physical length.)";
            ReflCompCalBGrpbox.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1 and is based on physical length.)";
        }

        #endregion

        #region Other Initializations
        /// <summary>
        /// Reuses an existing helper if there is one and reassigns only the label and info-button
        /// references, so calling this again does not lose the port or swap state.
        /// </summary>
        private void InitializeLRLAndMTRLCollObjects()
        {
            if (lrlAndmtrlCollObj == null)
                lrlAndmtrlCollObj = new HelperClassForMTRLAndLRL.LRLAndMTRLCollectionObjects();

            lrlAndmtrlCollObj.portXLabel = portXLabel;
            lrlAndmtrlCollObj.portYLabel = portYLabel;
            lrlAndmtrlCollObj.portZLabel = portZLabel;
            lrlAndmtrlCollObj.portWLabel = portWLabel;
            lrlAndmtrlCollObj.thruXZInfo = thruXZInfo;
            lrlAndmtrlCollObj.thruYZInfo = thruYZInfo;
            lrlAndmtrlCollObj.thruYWInfo = thruYWInfo;
            lrlAndmtrlCollObj.thruXWInfo = thruXWInfo;
        }

        /// <summary>
        /// Always builds a new helper, then hands it every control it reads or writes for either
        /// cal, including all eight port radio buttons.
        /// </summary>
        private void InitializeCommonFunctions()
        {
            commonFunctions = new HelperClassForMTRLAndLRL.TwoPortAndFourPortMTRLCommonFunctions();
            commonFunctions.refImpedancePE = refImpedancePE;
            commonFunctions.dielectricPE = dielectricPE;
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
            commonFunctions.twoThreeCalA = twoThreeCalA ;
            commonFunctions.oneFourCalB = oneFourCalB;
            commonFunctions.twoFourCalA = twoFourCalA;
            commonFunctions.oneThreeCalB = oneThreeCalB;
            // The table controls are already assigned at this point, so the helper can clear them;
            // the two passivity boxes are assigned afterwards.
            commonFunctions.ClearMTRLLineTableControl();
            commonFunctions.enforcedPassivityCalA = passivityCheckBoxCalA;
            commonFunctions.enforcedPassivityCalB = passivityCheckBoxCalB;
        }

        #endregion

        #region Event Handlers 

        #region General Event Handlers(Subscribing, Initialization)
        /// <summary>
        /// Subscribes to or detaches from the calibrator's change events, with isInitialization set
        /// for the whole call. Removing works with freshly created delegates because C# matches
        /// delegates by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            isInitialization = true;
            base.SubscribeEvents(subscribe);
            // Fetched once and shared by both branches, so subscribe and unsubscribe touch the
            // same sub-set objects.
            IMTRLSubSetCollection mtrlParam = MTCalibrator.MTRLParams.MTRLSubSetCollections;
            if (subscribe)
            {
                // Sets the window title from the line type before the form is filled.
                ChangeNameOfTheDialog();
                MTCalibrator.RefImpedanceEvent+=new EventHandler(MTCalibrator_RefImpedanceEvent);
                // The loop relies on the CalNum values running consecutively from Cal_A to Cal_B,
                // which makes two passes here.
                for (CalNum calNum = CalNum.Cal_A; calNum <= CalNum.Cal_B; calNum++)
                {
                    mtrlParam[calNum].ReflectPlaneLocationChangedEvent += new EventHandler<TwoParamEventArgs<LRXRefPlaneLocation, CalNum>>(MTRLSubSet_ReflectPlaneLocationChangedEvent);
                    mtrlParam[calNum].LineRepresentationChangedEvent += new EventHandler<TwoParamEventArgs<LRXLineRepresentation, CalNum>>(MTRLSubSet_LineRepresentationChangedEvent);
                    mtrlParam[calNum].ReflectComponent.ReflectionTypeToUseChangedEvent += new EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>(MTRLSubSet_ReflectionTypeToUseChangedEvent);
                    mtrlParam[calNum].ReflectComponent.OpenLike.OffsetLengthChangedEvent += new EventHandler<TwoParamEventArgs<double, CalNum>>(MTRLSubSet_OpenOffsetLengthChangedEvent);
                    mtrlParam[calNum].ReflectComponent.ShortLike.OffsetLengthChangedEvent += new EventHandler<TwoParamEventArgs<double, CalNum>>(MTRLSubSet_ShortOffsetLengthChangedEvent);
                    mtrlParam[calNum].UseMatchChangedEvent += new EventHandler<TwoParamEventArgs<bool, CalNum>>(MTRLSubSet_UseMatchChangedEvent);
                    mtrlParam[calNum].UseOptimalLengthChangedEvent += new EventHandler<TwoParamEventArgs<bool, CalNum>>(MTRLSubSet_UseOptimalLengthChangedEvent);
                    mtrlParam[calNum].PortSelectionChangedEvent += new EventHandler<TwoParamEventArgs<TransmissionPort, CalNum>>(MTRLSubSet_PortSelectionChangedEvent);
                    mtrlParam[calNum].ReflectComponent.EnforcedPassivityChangedEvent += new EventHandler<TwoParamEventArgs<bool, CalNum>>(MTRLSubSet_EnforcedPassivityChangedEvent);

                    // Number-of-lines changes are per cal; the inner loop then attaches handlers
                    // to each line model from Line1 to Line10.
                    mtrlParam[calNum].NumLineChangedEvent += new EventHandler<TwoParamEventArgs<short, CalNum>>(MTRLSubSet_NumLineChangedEvent);
                    // Every one of the ten line slots is hooked, whatever number of lines is
                    // currently in use, so a later increase in line count needs no resubscription.
                    for (LRXDevicesNum lineNum = LRXDevicesNum.Line1; lineNum <= LRXDevicesNum.Line10; lineNum++)
                    {
                        mtrlParam[calNum].MTRLDevice[lineNum].LineModel.LineLossChangedEvent += new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(MTRLSubSet_LineLossChangedEvent);
                        // The cast is required because LineLengthChangedEvent is declared on
                        // ILineReflectCalLineModel rather than on the base line model type.
                        mtrlParam[calNum].MTRLDevice[lineNum].LineModel.RefFrequencyChangedEvent += new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(MTRLSubSet_RefFrequencyChangedEvent);
                        ((ILineReflectCalLineModel)mtrlParam[calNum].MTRLDevice[lineNum].LineModel).LineLengthChangedEvent += new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(MTRLSubSet_LineLengthChangedEvent);
                    }
                }
                // Runs after every handler is attached and while isInitialization is still true.
                UpdateThisForm();
            }
            else
            {
                // The unsubscribe branch mirrors the subscribe branch one for one; an event added
                // above needs a matching removal here.
                MTCalibrator.RefImpedanceEvent-= new EventHandler(MTCalibrator_RefImpedanceEvent);
                for (CalNum calNum = CalNum.Cal_A; calNum <= CalNum.Cal_B; calNum++)
                {
                    mtrlParam[calNum].ReflectPlaneLocationChangedEvent -= new EventHandler<TwoParamEventArgs<LRXRefPlaneLocation, CalNum>>(MTRLSubSet_ReflectPlaneLocationChangedEvent);
                    mtrlParam[calNum].LineRepresentationChangedEvent -= new EventHandler<TwoParamEventArgs<LRXLineRepresentation,CalNum>>(MTRLSubSet_LineRepresentationChangedEvent);
                    mtrlParam[calNum].ReflectComponent.ReflectionTypeToUseChangedEvent -= new EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>>(MTRLSubSet_ReflectionTypeToUseChangedEvent);
                    mtrlParam[calNum].ReflectComponent.OpenLike.OffsetLengthChangedEvent -= new EventHandler<TwoParamEventArgs<double, CalNum>>(MTRLSubSet_OpenOffsetLengthChangedEvent);
                    mtrlParam[calNum].ReflectComponent.ShortLike.OffsetLengthChangedEvent -= new EventHandler<TwoParamEventArgs<double, CalNum>>(MTRLSubSet_ShortOffsetLengthChangedEvent);
                    mtrlParam[calNum].UseMatchChangedEvent -= new EventHandler<TwoParamEventArgs<bool, CalNum>>(MTRLSubSet_UseMatchChangedEvent);
                    mtrlParam[calNum].UseOptimalLengthChangedEvent -= new EventHandler<TwoParamEventArgs<bool, CalNum>>(MTRLSubSet_UseOptimalLengthChangedEvent);
                    mtrlParam[calNum].PortSelectionChangedEvent -= new EventHandler<TwoParamEventArgs<TransmissionPort, CalNum>>(MTRLSubSet_PortSelectionChangedEvent);
                    mtrlParam[calNum].ReflectComponent.EnforcedPassivityChangedEvent -= new EventHandler<TwoParamEventArgs<bool, CalNum>>(MTRLSubSet_EnforcedPassivityChangedEvent);

                    mtrlParam[calNum].NumLineChangedEvent -= new EventHandler<TwoParamEventArgs<short, CalNum>>(MTRLSubSet_NumLineChangedEvent);
                    for (LRXDevicesNum lineNum = LRXDevicesNum.Line1; lineNum <= LRXDevicesNum.Line10; lineNum++)
                    {
                        mtrlParam[calNum].MTRLDevice[lineNum].LineModel.LineLossChangedEvent -= new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(MTRLSubSet_LineLossChangedEvent);
                        mtrlParam[calNum].MTRLDevice[lineNum].LineModel.RefFrequencyChangedEvent -= new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(MTRLSubSet_RefFrequencyChangedEvent);
                        ((ILineReflectCalLineModel)mtrlParam[calNum].MTRLDevice[lineNum].LineModel).LineLengthChangedEvent -= new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(MTRLSubSet_LineLengthChangedEvent);
                    }
                }
            }
            // Cleared on both paths.
            isInitialization = false;
        }

        /// <summary>
        /// Order matters here. Non-cal values come first, then the port pair, read into calAPort
        /// and calBPort by ref. The swap configuration is copied in before the port labels are
        /// redrawn, then each cal is filled, and the thru check boxes come last because they look
        /// up thrus by the current port mapping.
        /// </summary>
        protected virtual void UpdateThisForm()
        {
            UpdateNonCalSpecificParams();
            UpdateAllPortRelatedItems();
            // Copied before UpdateThrusAndPorts so the port letters and thru buttons reflect any
            // swap stored in the calibrator.
            lrlAndmtrlCollObj.SwapPortConfig = MTCalibrator.MTRLParams.MTRLSubSetCollections.SwapPortConfig;
            UpdateThrusAndPorts();

            // Passes the live calibrator parameters; Restore Defaults uses the same method with a
            // default instance instead.
            UpdateThisFormByCal(MTRLParams, CalNum.Cal_A);
            UpdateThisFormByCal(MTRLParams, CalNum.Cal_B);
            // Must follow the port update, since XWPort and the other keys depend on the current
            // Cal A pair and swap state.
            UpdateThruItems();
        }


        /// <summary>
        /// Update the dialog by cal port
        /// </summary>
        /// <param name="mtrlPort"></param>
        /// <param name="calNum"></param>
        private void UpdateThisFormByCal(IMTRLCal mtrlPort, CalNum calNum = CalNum.Cal_A)
        {
            // Exceptions are logged, not rethrown, so a failure here leaves that cal's controls
            // partly filled and the dialog stays open.
            try
            {
                // The sub-set comes from the mtrlPort argument, which is either the calibrator's
                // parameters or the default copy, not necessarily the live calibrator.
                IMTRLSubSet mtrlSubSet = mtrlPort.MTRLSubSetCollections[calNum];
                // reset to 0 because if the OnScreenKeyBoard changes the values after the changed 
                // event is fired the MT value is changed to the last programmed value;
                lineRepresentation[calNum] = LRXLineRepresentation.Attenuation;
                // Also refreshes the match clone for this cal.
                UpdateNonMTRLTableControlsForCal(mtrlSubSet, calNum);

                // Starts from the widest range, 0 to Double.MaxValue, and lets the active
                // application narrow both ends through the ref arguments before the table uses
                // them.
                double startFreq = 0;
                double stopFreq = Double.MaxValue;
                SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.GetAppropriateStartStopFreq(ref startFreq, ref stopFreq);
                // Picks the Cal A or Cal B table through the helper and fills it from the sub-set,
                // using the frequency range just computed.
                commonFunctions.GetMtrlLineDefTableControlByCalNum(calNum).UpdateControl(mtrlSubSet, MTCalibrator,startFreq,stopFreq, isInitialization);
                
                // Applies the sub-set's stored representation over the Attenuation value reset
                // above, using the dictionary as the helper's record of the current mode.
                commonFunctions.SetLineRepresentationforCal(mtrlSubSet.LineRepresentation, calNum, lineRepresentation);
                // Flags the base dialog to commit.
                SendCommit = true;
            }
            catch (ArgumentException ex)
            {
                // ArgumentException gets its own message so that failures while changing the
                // representation can be told apart in the event log.
                WriteErrorToEventLog("Exception occured when changing the line representation in UpdateThisFormByCal method in FourPortCalMTRLCoaxialDlg.cs file " + ex.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occured in UpdateThisFormByCal method in FourPortCalMTRLCoaxialDlg.cs file " + ex.Message);
            }
        }


        /// <summary>
        /// Update the thru items
        /// </summary>
        private void UpdateThruItems()
        {
            // Looks up each thru by the pair the port helper maps to that check box, so the same
            // box can stand for a different physical pair after a port change or swap.
            IDictionary<TransmissionPort, IThruRecipModel> thru = MTCalibrator.TransmissionPorts;
            if (thru[XWPort].IsIncluded)
                thruXWCheck.Checked = true;
            else
                thruXWCheck.Checked = false;
            if (thru[XZPort].IsIncluded)
                thruXZCheck.Checked = true;
            else
                thruXZCheck.Checked = false;
            if (thru[YWPort].IsIncluded)
                thruYWCheck.Checked = true;
            else
                thruYWCheck.Checked = false;
            if (thru[YZPort].IsIncluded)
                thruYZCheck.Checked = true;
            else
                thruYZCheck.Checked = false;
        }

        /// <summary>
        /// Maps the selected tab's radio buttons to a representation. "Effective Length" maps to
        /// Attenuation and "Delay" to RelativeDelay. Anything else, including no button checked,
        /// falls through to PhysicalLength.
        /// </summary>
        private LRXLineRepresentation GetLineRepresentationRadioButtonChecked(CalNum calNum)
        {
            if ((calNum == CalNum.Cal_A && lengthARadioButton.Checked) || (calNum == CalNum.Cal_B && lengthBRadioButton.Checked))
                return LRXLineRepresentation.Attenuation;
            else if ((calNum == CalNum.Cal_A && delayARadioButton.Checked) || (calNum == CalNum.Cal_B && delayBRadioButton.Checked))
                return LRXLineRepresentation.RelativeDelay;
            else
                return LRXLineRepresentation.PhysicalLength;
        }

        /// <summary>
        /// Lets the helper fill the non-table controls, then replaces this cal's match clone, so
        /// any edits in the match dialog are dropped on each refresh.
        /// </summary>
        private void UpdateNonMTRLTableControlsForCal(IMTRLSubSet mtrlSubSet, CalNum calNum)
        {
            commonFunctions.UpdateNonMTRLTableControlsforCal(mtrlSubSet, calNum);
            if (calNum == CalNum.Cal_A)
            {
                // Clones the live model so the dialog can edit match data without touching the
                // calibrator until commit.
                mtrlSubSet.MatchModel.CreateMemberwiseClone(out matchInfoCalA);
            }
            else
            {
                mtrlSubSet.MatchModel.CreateMemberwiseClone(out matchInfoCalB); 
            }
        }

        /// <summary>
        /// update the non Cal specific parameters
        /// </summary>
        protected virtual void UpdateNonCalSpecificParams()
        {
            // Values shared by both cals, such as reference impedance and dielectric, handled by
            // the helper for the current line type and application.
            commonFunctions.UpdateNonCalSpecificParams(MTCalibrator, LineType, CurrentApp);
        }

        /// <summary>
        /// The helper sets the radio buttons and writes both port fields directly by ref, bypassing
        /// the CalAPort setter, then the port letters and thrus are redrawn.
        /// </summary>
        private void UpdateAllPortRelatedItems()
        {
            commonFunctions.UpdatePortSelection(MTCalibrator,ref calAPort, ref calBPort);
            UpdateThrusAndPorts();
        }

        /// <summary>
        /// Shorthand for one cal's sub-set in the calibrator.
        /// </summary>
        IMTRLSubSet GetAppropMTRLSubSet(CalNum type)
        {
            return MTCalibrator.MTRLParams.MTRLSubSetCollections[type];
        }

        /// <summary>
        /// RadioButton raises CheckedChanged on both the button being cleared and the one being
        /// set, so one user click runs this twice; the helper receives the sender and updates both
        /// pairs by ref.
        /// </summary>
        private void CalAPortPair_CheckedChanged(object sender, EventArgs e)
        {
            commonFunctions.ChangeCalAPortAssignments(sender,ref calAPort, ref calBPort);
            UpdateThrusAndPorts();
        }

        /// <summary>
        /// All four info buttons share one sub-dialog instance. The pair is set on it first, then
        /// the base class switches to the dialog named in subDialogName.
        /// </summary>
        private void thruXWInfo_Click(object sender, EventArgs e)
        {
            // Must be set before changeDialog_Click, which uses it to choose the target dialog.
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections[subDialogName]).SetTrPort(XWPort);
            changeDialog_Click(sender, e);
        }

        private void thruXZInfo_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections[subDialogName]).SetTrPort(XZPort);
            changeDialog_Click(sender, e);
        }

        private void thruYZInfo_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections[subDialogName]).SetTrPort(YZPort);
            changeDialog_Click(sender, e);
        }

        private void thruYWInfo_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg)DialogCollections[subDialogName]).SetTrPort(YWPort);
            changeDialog_Click(sender, e);
        }

        #endregion

        #region MTRL Table Communication

        /// <summary>
        /// The cal is taken from the selected tab rather than the sender, so a button on the hidden
        /// tab changing state would be treated as belonging to the visible cal.
        /// </summary>
        void lengthRepRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            commonFunctions.SetLineValuebyRepresentationforCal(tabCtrllor.SelectedIndex == 0 ? CalNum.Cal_A : CalNum.Cal_B, lineRepresentation);
        }
        #endregion
        #region Validation and Miscellaneous routines

        /// <summary>
        /// Runs two checks in order and shows at most one message. If the table check fails, the
        /// thru check is skipped.
        /// </summary>
        bool ValidateEntries()
        {
            bool validEntries = true;
          
            // The helper's check covers the line tables of both cals.
            if(!commonFunctions.ValidateEntriesForMTRLTable(MTRLParams))
            {
                validEntries = false;
                string message = "At least one of the entries in the ";
                // The column header text is read from each grid, so the message follows whatever
                // the table currently calls its effective length column.
                message += mtrlLineDefTableControlCalA.GetGridView().Columns["effectiveLengthCol"].HeaderText +" column for Cal A ";
                message += "and "+ mtrlLineDefTableControlCalB.GetGridView().Columns["effectiveLengthCol"].HeaderText +" column for Cal B ";
                message += "should be different.";

                MessageBox.Show(this, message, "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!lrlAndmtrlCollObj.ValidateThrus(thruXWCheck.Checked, thruXZCheck.Checked, thruYWCheck.Checked, thruYZCheck.Checked))
            {
                // Thru validity is decided by the port helper from the four check box states, in
                // the order XW, XZ, YW, YZ.
                validEntries = false;
                string message = "At least one thru must be selected.";

                MessageBox.Show(this, message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return validEntries;
        }

        #endregion

        #region Middle Tier Communication

        /// <summary>
        /// When the user exits this dialog, the MTCalibrator parameters should be updated according to
        /// the new users input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                // On a failed validation the user has already seen a message box and the dialog
                // stays open with nothing committed.
                if (ValidateEntries())
                {
                    UpdateMTVariables();
                    // Closes only after the calibrator has been updated.
                    this.Close(); //close this dialog box
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in applyButton_Clicked method: " + ex.Message);
                MessageBox.Show(this, "Error Occured: " + ex.Message, "MTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns true if any of the four match loads (Port1 and Port2 of each cal) differs
        /// between the calibrator and the dialog's clones. The || stops calling the compare helper
        /// once a change is found.
        /// </summary>
        bool CheckForMatchInfoChanges()
        {
            bool valueChanged = false;
            PortNumberEnum newPortA = PortNumberEnum.Port1;
            PortNumberEnum newPortB = PortNumberEnum.Port2;
            
            // Fills newPortA and newPortB from Cal A's stored pair, starting from the defaults
            // Port1 and Port2.
            HelperClass.GetPortEnumPairFromTransmissionPort(ref newPortA, ref newPortB, MTRLParams.MTRLSubSetCollections[CalNum.Cal_A].PortSelection);
            
            // Match models are indexed by Port1 and Port2 for each two-port cal.
            ILoadModel matchInfoPort1=MTRLParams.MTRLSubSetCollections[CalNum.Cal_A].MatchModel.Matches[PortNumberEnum.Port1];
            ILoadModel matchInfoPort2=MTRLParams.MTRLSubSetCollections[CalNum.Cal_A].MatchModel.Matches[PortNumberEnum.Port2];
            ILoadModel matchInfoCalAPort1 = matchInfoCalA.Matches[PortNumberEnum.Port1];
            ILoadModel matchInfoCalAPort2 = matchInfoCalA.Matches[PortNumberEnum.Port2];

            valueChanged = valueChanged || HelperClass.CheckIfMatchInfoChanged(matchInfoPort1, matchInfoCalAPort1);
            valueChanged = valueChanged || HelperClass.CheckIfMatchInfoChanged(matchInfoPort2, matchInfoCalAPort2);

            matchInfoPort1=MTRLParams.MTRLSubSetCollections[CalNum.Cal_B].MatchModel.Matches[PortNumberEnum.Port1];
            matchInfoPort2=MTRLParams.MTRLSubSetCollections[CalNum.Cal_B].MatchModel.Matches[PortNumberEnum.Port2];
            // The Cal A variable names are reused here to hold Cal B's clone entries.
            matchInfoCalAPort1 = matchInfoCalB.Matches[PortNumberEnum.Port1];
            matchInfoCalAPort2 = matchInfoCalB.Matches[PortNumberEnum.Port2];

            valueChanged = valueChanged || HelperClass.CheckIfMatchInfoChanged(matchInfoPort1, matchInfoCalAPort1);
            valueChanged = valueChanged || HelperClass.CheckIfMatchInfoChanged(matchInfoPort2, matchInfoCalAPort2);

            return valueChanged;
        }

        /// <summary>
        /// The match check runs first so the comparison uses the calibrator's match values from
        /// before this commit. Then substrate parameters, per-cal parameters, thrus, port pair and
        /// finally the swap configuration are written. A failure in any step is logged, skips the
        /// remaining steps, and still sets SendCommit.
        /// </summary>
        protected virtual void UpdateMTVariables()
        {
            try
            {
                // Only raises the changed flag; the match values themselves are written by
                // UpdateMTRLParamsByCal.
                if(CheckForMatchInfoChanges())
                    MTRLParams.SetMatchInfoChanged();
                commonFunctions.UpdateMTSubstrateParams(MTCalibrator, LineType, CurrentApp);
                UpdateMTRLParams();
                UpdateMTThrus();
                UpdateMTPortSelection();
                // Copies the swap state from the port helper back into the calibrator, the reverse
                // of the copy in UpdateThisForm.
                MTCalibrator.MTRLParams.MTRLSubSetCollections.SwapPortConfig = lrlAndmtrlCollObj.SwapPortConfig;

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UpdateMTVariables() of FourPortCalMTRLCoaxialDlg" + ex.Message);
            }
            finally
            {
                SendCommit = true; // this needs to be there
            }
        }

        /// <summary>
        /// Only Cal A's pair is sent; the calibrator is given no separate Cal B pair from this
        /// dialog.
        /// </summary>
        void UpdateMTPortSelection()
        {
            MTCalibrator.MTRLParams.MTRLSubSetCollections.SetCalAPort(calAPort);
        }

        /// <summary>
        /// The two same-side pairs XY and WZ are always excluded, and only the four cross thrus
        /// follow their check boxes. For example, with the default 1,3 pair and no swap, checking
        /// only XZ leaves exactly one thru included.
        /// </summary>
        protected virtual void UpdateMTThrus()
        {
            try
            {
                // These keys come from the port helper, so they name different physical pairs
                // after a port change or swap.
                MTCalibrator.TransmissionPorts[XYPort].IsIncluded = false;
                MTCalibrator.TransmissionPorts[WZPort].IsIncluded = false;
                MTCalibrator.TransmissionPorts[XWPort].IsIncluded = thruXWCheck.Checked;
                MTCalibrator.TransmissionPorts[XZPort].IsIncluded = thruXZCheck.Checked;
                MTCalibrator.TransmissionPorts[YWPort].IsIncluded = thruYWCheck.Checked;
                MTCalibrator.TransmissionPorts[YZPort].IsIncluded = thruYZCheck.Checked;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UpdateMTThrus() of FourPortCalMTRLCoaxialDlg" + ex.Message);
            }
            finally
            {
                SendCommit = true; // this needs to be there
            }
        }

        /// <summary>
        /// Each cal's tab is made current while that cal is written, then the user's original tab
        /// is restored. Both lineRepresentation entries must already exist.
        /// </summary>
        protected virtual void UpdateMTRLParams()
        {
            try
            {
                // Saved so the user sees no tab change once the commit finishes.
                int oldSelectedIndex = tabCtrllor.SelectedIndex;
                tabCtrllor.SelectedIndex = 0;
                commonFunctions.UpdateMTRLParamsByCal(MTRLParams, CalNum.Cal_A, lineRepresentation[CalNum.Cal_A],matchInfoCalA,matchInfoCalB);
                tabCtrllor.SelectedIndex = 1;
                commonFunctions.UpdateMTRLParamsByCal(MTRLParams, CalNum.Cal_B, lineRepresentation[CalNum.Cal_B], matchInfoCalA, matchInfoCalB);
                tabCtrllor.SelectedIndex = oldSelectedIndex;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating FourPortCalMTRLCoaxialDlg params in Middle Tier " + ex.Message);
            }
            finally
            {
                SendCommit = true; // this needs to be there
            }
        }

        /// <summary>
        /// Name the dialog according to the Line Type
        /// </summary>
        private void ChangeNameOfTheDialog()
        {
            if (LineType == LineType.Coaxial)
            {
                Text = "Four Port Cal Setup (mTRL, Coaxial)";
            }
            else if (LineType == LineType.NDCoaxial)
            {
                Text = "Four Port Cal Setup (mTRL, Non-Dispersive)";
            }
        }

        /// <summary>
        /// Edits the dialog's clone for Cal A, not the calibrator's model; the clone is committed
        /// only through UpdateMTVariables.
        /// </summary>
        private void matchInfoBtnCalA_Clicked(object sender, EventArgs e)
        {
            commonFunctions.ShowMatchInfoDlgForMTRL(matchInfoCalA, calAPort, CalNum.Cal_A);
        }

        private void matchInfoBtnCalB_Clicked(object sender, EventArgs e)
        {
            commonFunctions.ShowMatchInfoDlgForMTRL(matchInfoCalB, calBPort, CalNum.Cal_B);
        }

        /// <summary>
        /// The Match Info button is shown only while Use Match is checked.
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
        /// Restore the Cal A or Cal B to defaults
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "This will restore default values and changes made to the current Cal. parameters will be lost.\n\nClick \"OK\" to continue.", "Restore Defaults", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.OK)
            {
                if (defaultMTRLPort == null)
                {
                    // Built on first use and kept in defaultMTRLPort for later restores.
                    MTRLParams.CreateDefaultInstance(out defaultMTRLPort);
                }

                CalNum calNum;
                // Any sender other than the Cal A button, including the Cal B button, restores Cal
                // B.
                if (sender == restoreDefaultABtn)
                {
                    calNum = CalNum.Cal_A;
                    kitNameATextBox.Text = String.Empty;
                    // The kit name is cleared in the text box, the live parameters and the default
                    // copy, so neither source brings the old name back.
                    MTRLParams.MTRLSubSetCollections[CalNum.Cal_A].LastLoadedCAlKitName = String.Empty;
                    defaultMTRLPort.MTRLSubSetCollections[CalNum.Cal_A].LastLoadedCAlKitName = String.Empty;
                }
                else
                {
                    calNum = CalNum.Cal_B;
                    kitNameBTextBox.Text = String.Empty;
                    MTRLParams.MTRLSubSetCollections[CalNum.Cal_B].LastLoadedCAlKitName = String.Empty;
                    defaultMTRLPort.MTRLSubSetCollections[CalNum.Cal_B].LastLoadedCAlKitName = String.Empty;
                }
                // Refilling from the defaults also replaces this cal's match clone and resets its
                // line representation.
                UpdateThisFormByCal(defaultMTRLPort, calNum);
                // Non-cal values such as impedance and dielectric are reset too, so restoring one
                // cal affects values shared with the other.
                commonFunctions.UpdateNonCalSpecificParamsToDefaults(LineType);
            }
        }
        #endregion

        /// <summary>
        /// Default kit folder, created on demand by save and load.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData; }
        }
        /// <summary>
        /// Static, so the last used folder is shared by every instance of this dialog for the life
        /// of the process.
        /// </summary>
        private static string lastDirectory = null;

        #region Save/ Load in the XML format

        /// <summary>
        /// One handler serves both Save buttons; the sender selects the cal.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (sender == saveAButton)
                saveCalKit(CalNum.Cal_A);
            else if (sender == saveBButton)
                saveCalKit(CalNum.Cal_B);
        }

        /// <summary>
        /// One handler serves both Load buttons; the sender selects the cal.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            if (sender == loadAButton)
                loadCalKit(CalNum.Cal_A);
            else if (sender == loadBButton)
                loadCalKit(CalNum.Cal_B);
        }

        /// <summary>
        /// Checks only the line tables, not the thru selection, before committing the whole dialog
        /// to the calibrator. The dialog is closed only when isSave is false, and the result
        /// reports whether the commit happened.
        /// </summary>
        bool ValidateAndUpdateMT(bool isSave = false)
        {
            bool validationSucceeded = false;
            if (commonFunctions.ValidateEntriesForMTRLTable(MTRLParams))
            {
                UpdateMTVariables();
                if (!isSave)    //close the dialog only if it is loading
                {
                    Close();
                }

                validationSucceeded = true;
            }

            return validationSucceeded;
        }


        /// <summary>
        /// The whole dialog is validated and committed to the calibrator first, because the kit
        /// file is written from the calibrator's parameters, not from the controls. If validation
        /// fails, nothing is written and no file dialog appears.
        /// </summary>
        private void saveCalKit(CalNum calNum)
        {
            try
            {
                //check if the dialog is valid
                if (ValidateAndUpdateMT(true))
                {
                    // Ensures the default folder exists so it can serve as the fallback start
                    // folder.
                    if (!Directory.Exists(DataPath))
                    {
                        Directory.CreateDirectory(DataPath);
                    }
                    //handling the case when the lastDirectory is null or still doesn't exist initially
                    if (lastDirectory == null || !Directory.Exists(lastDirectory))
                    {
                        lastDirectory = DataPath;
                    }
                    saveFileDialog1.InitialDirectory = lastDirectory;

                    saveFileDialog1.Title = "Save Cal Kit";
                    saveFileDialog1.Filter = GUIConstants.mTRLFilter;

                    saveFileDialog1.FilterIndex = 1;
                    // Restores the process's current directory after the file dialog closes.
                    saveFileDialog1.RestoreDirectory = true;

                    // The suggested file name depends on the cal being saved.
                    if (calNum == CalNum.Cal_A)
                        saveFileDialog1.FileName = "CalAKit.mlcf";
                    else
                        saveFileDialog1.FileName = "CalBKit.mlcf";
                    // Shows the on-screen keyboard for the file name; the finally block closes it
                    // on every path, including validation failure.
                    SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The check is case-sensitive and matches the extension anywhere in the
                        // name. For example, "kit" becomes "kit.mlcf", while "kit.Mlcf" becomes
                        // "kit.Mlcf.mlcf".
                        if (!saveFileDialog1.FileName.Contains(".mlcf") &&
                            !saveFileDialog1.FileName.Contains(".MLCF"))
                        {
                            //To ensure that the file is saved in .mlcf format only
                            saveFileDialog1.FileName = saveFileDialog1.FileName + ".mlcf";
                        }
                        if (calNum == CalNum.Cal_A)
                        {
                            // An empty kit name is replaced by a default before writing, and the
                            // text box keeps the default name afterwards.
                            if (kitNameATextBox.Text == "")
                            {
                                kitNameATextBox.Text = "mTRL Cal A Kit";
                            }
                            // The line type is stored with the kit so loading can detect a
                            // different line type.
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
                        // Remembers the chosen file's folder for the next save or load.
                        Globals.HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastDirectory);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in saveCalKit "+ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "mTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }               
            finally
            {
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }
        /// <summary>
        /// Load the Cal Kit for Cal A or Cal B
        /// </summary>
        /// <param name="calNum"></param>
        private void loadCalKit(CalNum calNum)
        {
            // Stays true unless the file read reports invalid data.
            bool isValid = true;
            try
            {
                //Loading properties FROM the file
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                //handling the case when the lastDirectory is null or still doesn't exist initially
                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }
                openFileDialog1.InitialDirectory = lastDirectory;
                openFileDialog1.Title = "Load Cal Kit";
                openFileDialog1.Filter = GUIConstants.mTRLFilter;
                openFileDialog1.FilterIndex = 1;
                // The file dialog refuses missing files and paths, so the reader is given an
                // existing file.
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                // Any result other than Cancel is treated as confirmation.
                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    string filename = openFileDialog1.FileName.Trim();
                    LineType newLineType = LineType;
                    // The reader writes straight into the calibrator's parameters for this cal and
                    // reports the kit's line type through the out argument.
                    isValid = MTCalibrator.MTRLParams.ReadKitFromXMLFile(filename, out newLineType, calNum);
                    if (isValid)
                    {
                        // If the kit's line type differs from the current one, the calibrator's
                        // line type is switched and this dialog is closed after refreshing.
                        if (MTCalibrator.LineType != newLineType)
                        {
                            MTCalibrator.LineType = newLineType;
                            // Only the loaded cal and the non-cal values are refreshed; the other
                            // cal's controls are left as they are.
                            updateThisFormOnLoading(calNum); //this also restores back to default values for non caldependent items also;
                            Close();
                        }
                        else
                        {
                            updateThisFormOnLoading(calNum); //this also restores back to default values for non caldependent items also;
                        }
                    }
                    else
                    {
                        // On invalid data the message names the file, and the folder is still
                        // remembered below.
                        MessageBox.Show(this, "The selected " + filename + " has some invalid data. Please select a different file.", "Loading", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    //The method is used to get the last Loaded Directory path
                    Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName.ToString(), ref lastDirectory);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in loadCalKit " + ex.Message);
                // The exception is logged and then shown to the user in a message box, as in save.
                MessageBox.Show(this, "Error Occured " + ex.Message, "mTRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the shared values and the loaded cal only; the port pair, thrus and the other
        /// cal are not reread.
        /// </summary>
        protected void updateThisFormOnLoading(CalNum calNum)
        {
            UpdateNonCalSpecificParams();
            UpdateThisFormByCal(MTRLParams, calNum);
        }
        #endregion

        #region MT Events

		/// <summary>
		/// The calibrator may raise this from another thread. Invoke runs the refresh synchronously
		/// on the UI thread and blocks the raising thread until it finishes.
		/// </summary>
		public void MTCalibrator_RefImpedanceEvent(object sender, EventArgs e)
		{
            // Passes the calibrator so the helper can read the new impedance.
            MethodInvoker method = new MethodInvoker(() => { commonFunctions.UpdateRefImpedance(MTCalibrator); });
            this.Invoke(method);
		}

        /// <summary>
        /// Each handler below follows the same pattern: wrap the helper call in a MethodInvoker and
        /// Invoke it so the controls are touched only on the UI thread. Arg1 is the new value and
        /// Arg2 is the cal.
        /// </summary>
        private void MTRLSubSet_ReflectPlaneLocationChangedEvent(object sender, TwoParamEventArgs<LRXRefPlaneLocation, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker( () =>  commonFunctions.UpdateRefPlaneLocation(e.Arg1, e.Arg2));
            this.Invoke(method);
        }

        private void MTRLSubSet_LineRepresentationChangedEvent(object sender, TwoParamEventArgs<LRXLineRepresentation, CalNum> e)
        {
            // Also updates the shared lineRepresentation dictionary, keeping it in step with the
            // calibrator's representation.
            MethodInvoker method = new MethodInvoker(() => commonFunctions.SetLineRepresentationforCal(e.Arg1, e.Arg2,lineRepresentation));
            this.Invoke(method);
        }

        private void MTRLSubSet_ReflectionTypeToUseChangedEvent(object sender, TwoParamEventArgs<LRXReflectionTypeUse, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateReflectionType(e.Arg1,e.Arg2));
            this.Invoke(method);
        }

        private void MTRLSubSet_OpenOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateOpenOffsetLength(e.Arg1,e.Arg2));
            this.Invoke(method);
        }

        private void MTRLSubSet_ShortOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateShortOffsetLength(e.Arg1, e.Arg2));
            this.Invoke(method);
        }

        private void MTRLSubSet_UseMatchChangedEvent(object sender, TwoParamEventArgs<bool, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateUseMatch(e.Arg1, e.Arg2));
            this.Invoke(method);
        }

        private void MTRLSubSet_UseOptimalLengthChangedEvent(object sender, TwoParamEventArgs<bool, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateOptimalLength(e.Arg1, e.Arg2));
            this.Invoke(method);
        }

        private void MTRLSubSet_EnforcedPassivityChangedEvent(object sender, TwoParamEventArgs<bool, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateEnforcedPassivity(e.Arg1, e.Arg2));
            this.Invoke(method);
        }


        /// <summary>
        /// Arg1 is the new line count for the cal in Arg2.
        /// </summary>
        private void MTRLSubSet_NumLineChangedEvent(object sender, TwoParamEventArgs<short, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateNumberOfLines(e.Arg1,e.Arg2));
            this.Invoke(method);
        }

        /// <summary>
        /// The three-argument events carry the new value, the line number and then the cal.
        /// </summary>
        private void MTRLSubSet_LineLossChangedEvent(object sender, ThreeParamEventArgs<double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateLineLoss(e.Arg1, e.Arg2, e.Arg3));
            this.Invoke(method);
        }

        private void MTRLSubSet_RefFrequencyChangedEvent(object sender, ThreeParamEventArgs<double, LRXDevicesNum, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateLineRefFrequency(e.Arg1, e.Arg2, e.Arg3));
            this.Invoke(method);
        }

        void MTRLSubSet_LineLengthChangedEvent(object sender, ThreeParamEventArgs<double, LRXDevicesNum, CalNum> e)
        {
            // Needs the representation dictionary so the new length is shown in the cal's current
            // units.
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdateLineLength(e.Arg1, e.Arg2, e.Arg3,lineRepresentation));
            this.Invoke(method);
        }

        /// <summary>
        /// Rereads both pairs into the fields by ref, but unlike CalAPortPair_CheckedChanged it
        /// does not redraw the port letters or thrus.
        /// </summary>
        private void MTRLSubSet_PortSelectionChangedEvent(object sender, TwoParamEventArgs<TransmissionPort, CalNum> e)
        {
            MethodInvoker method = new MethodInvoker(() => commonFunctions.UpdatePortSelection(MTCalibrator,ref calAPort,ref calBPort));
            this.Invoke(method);
        }

        /// <summary>
        /// The swap is recorded in the port helper and the letters are redrawn. It reaches the
        /// calibrator only when UpdateMTVariables copies SwapPortConfig on commit.
        /// </summary>
        private void swapCalAButton_Click(object sender, EventArgs e)
        {
            lrlAndmtrlCollObj.SetSwappedConfig(LRXmTRLSwapCalPorts.CalASwap, MTCalibrator, false);
            UpdateThrusAndPorts();
        }

        private void swapCalBButton_Click(object sender, EventArgs e)
        {
            lrlAndmtrlCollObj.SetSwappedConfig(LRXmTRLSwapCalPorts.CalBSwap, MTCalibrator, false);
            UpdateThrusAndPorts();
        }

        /// <summary>
        /// Creates the port helper if it is missing, then redraws the thru buttons and port letters
        /// for the current Cal A pair.
        /// </summary>
        private void UpdateThrusAndPorts()
        {
            if (lrlAndmtrlCollObj == null)
                InitializeLRLAndMTRLCollObjects();

            lrlAndmtrlCollObj.UpdateThruPorts(calAPort);
            lrlAndmtrlCollObj.UpdateIndividualPort(calAPort);
        }
        #endregion
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose with a container present, then
            // lets the base form release its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.fullCalConfigGrpBox = new System.Windows.Forms.GroupBox();
            this.calBPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.twoFourCalB = new System.Windows.Forms.RadioButton();
            this.twoThreeCalB = new System.Windows.Forms.RadioButton();
            this.oneFourCalB = new System.Windows.Forms.RadioButton();
            this.oneThreeCalB = new System.Windows.Forms.RadioButton();
            this.calPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.twoFourCalA = new System.Windows.Forms.RadioButton();
            this.twoThreeCalA = new System.Windows.Forms.RadioButton();
            this.oneFourCalA = new System.Windows.Forms.RadioButton();
            this.oneThreeCalA = new System.Windows.Forms.RadioButton();
            this.thruSelectGrpBox = new System.Windows.Forms.GroupBox();
            this.picturePanel = new System.Windows.Forms.Panel();
            this.swapCalBButoon = new System.Windows.Forms.Button();
            this.swapCalAbutton = new System.Windows.Forms.Button();
            this.thruYWCheck = new System.Windows.Forms.CheckBox();
            this.thruYWInfo = new System.Windows.Forms.Button();
            this.thruYZCheck = new System.Windows.Forms.CheckBox();
            this.thruYZInfo = new System.Windows.Forms.Button();
            this.thruXWCheck = new System.Windows.Forms.CheckBox();
            this.thruXWInfo = new System.Windows.Forms.Button();
            this.thruXZCheck = new System.Windows.Forms.CheckBox();
            this.portWLabel = new System.Windows.Forms.Label();
            this.portYLabel = new System.Windows.Forms.Label();
            this.portZLabel = new System.Windows.Forms.Label();
            this.portXLabel = new System.Windows.Forms.Label();
            this.thruXZInfo = new System.Windows.Forms.Button();
            this.picture = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabCtrllor = new System.Windows.Forms.TabControl();
            this.calATab = new System.Windows.Forms.TabPage();
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.matchInfoBtnCalA = new System.Windows.Forms.Button();
            this.optLenSuperWeightChkBoxCalA = new System.Windows.Forms.CheckBox();
            this.useMatchCalA = new System.Windows.Forms.CheckBox();
            this.lineRepresentationAGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalA = new System.Windows.Forms.Label();
            this.phyLengthARadioButton = new System.Windows.Forms.RadioButton();
            this.delayARadioButton = new System.Windows.Forms.RadioButton();
            this.lengthARadioButton = new System.Windows.Forms.RadioButton();
            this.restoreDefaultABtn = new System.Windows.Forms.Button();
            this.lastLoadedAGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameATextBox = new System.Windows.Forms.TextBox();
            this.loadAButton = new System.Windows.Forms.Button();
            this.kitNameALabel = new System.Windows.Forms.Label();
            this.saveAButton = new System.Windows.Forms.Button();
            this.reflectionComponentGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalA = new System.Windows.Forms.CheckBox();
            this.reflectionTypeLabel = new System.Windows.Forms.Label();
            this.reflectionTypeDropBoxCalA = new System.Windows.Forms.ComboBox();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.referencePlanLocationGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.refPlaneLocMiddleCalA = new System.Windows.Forms.RadioButton();
            this.refPlaneLocEndCalA = new System.Windows.Forms.RadioButton();
            this.mtrlLineDefTableControlCalA = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl();
            this.calBTab = new System.Windows.Forms.TabPage();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.optLenSuperWeightChkBoxCalB = new System.Windows.Forms.CheckBox();
            this.ReflCompCalBGrpbox = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalB = new System.Windows.Forms.CheckBox();
            this.reflectionTypeLabelCalB = new System.Windows.Forms.Label();
            this.reflectionTypeDropBoxCalB = new System.Windows.Forms.ComboBox();
            this.openOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.openOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.matchInfoBtnCalB = new System.Windows.Forms.Button();
            this.mtrlLineDefTableControlCalB = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl();
            this.useMatchCalB = new System.Windows.Forms.CheckBox();
            this.lastLoadedBGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameBTextBox = new System.Windows.Forms.TextBox();
            this.loadBButton = new System.Windows.Forms.Button();
            this.kitNameBLabel = new System.Windows.Forms.Label();
            this.saveBButton = new System.Windows.Forms.Button();
            this.restoreDefaultBBtn = new System.Windows.Forms.Button();
            this.lineRepresentationBGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalB = new System.Windows.Forms.Label();
            this.phyLengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.delayBRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.referencePlanLocationGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.refPlaneLocMiddleCalB = new System.Windows.Forms.RadioButton();
            this.refPlaneLocEndCalB = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.fullCalConfigGrpBox.SuspendLayout();
            this.calBPortSelectionGrpBox.SuspendLayout();
            this.calPortSelectionGrpBox.SuspendLayout();
            this.thruSelectGrpBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.tabCtrllor.SuspendLayout();
            this.calATab.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.lastLoadedAGrpBox.SuspendLayout();
            this.reflectionComponentGrpBoxCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            this.calBTab.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.ReflCompCalBGrpbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            this.lastLoadedBGrpBox.SuspendLayout();
            this.lineRepresentationBGrpBox.SuspendLayout();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.button1);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.tabCtrllor);
            this.scrollablePanel.Controls.Add(this.fullCalConfigGrpBox);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Size = new System.Drawing.Size(934, 615);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(934, 615);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(934, 640);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(142, 11);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(77, 20);
            this.refImpedancePE.TabIndex = 2;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(25, 13);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 17;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // fullCalConfigGrpBox
            // 
            this.fullCalConfigGrpBox.Controls.Add(this.calBPortSelectionGrpBox);
            this.fullCalConfigGrpBox.Controls.Add(this.calPortSelectionGrpBox);
            this.fullCalConfigGrpBox.Controls.Add(this.thruSelectGrpBox);
            this.fullCalConfigGrpBox.Location = new System.Drawing.Point(24, 37);
            this.fullCalConfigGrpBox.Name = "fullCalConfigGrpBox";
            this.fullCalConfigGrpBox.Size = new System.Drawing.Size(863, 364);
            this.fullCalConfigGrpBox.TabIndex = 21;
            this.fullCalConfigGrpBox.TabStop = false;
            this.fullCalConfigGrpBox.Text = "Full Four Port Cal Config(Requires 2 two port cals A and B)";
            // 
            // calBPortSelectionGrpBox
            // 
            this.calBPortSelectionGrpBox.Controls.Add(this.twoFourCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.twoThreeCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.oneFourCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.oneThreeCalB);
            this.calBPortSelectionGrpBox.Enabled = false;
            this.calBPortSelectionGrpBox.Location = new System.Drawing.Point(453, 21);
            this.calBPortSelectionGrpBox.Name = "calBPortSelectionGrpBox";
            this.calBPortSelectionGrpBox.Size = new System.Drawing.Size(391, 43);
            this.calBPortSelectionGrpBox.TabIndex = 2;
            this.calBPortSelectionGrpBox.TabStop = false;
            this.calBPortSelectionGrpBox.Text = "Cal B Ports";
            // 
            // twoFourCalB
            // 
            this.twoFourCalB.AutoSize = true;
            this.twoFourCalB.Checked = true;
            this.twoFourCalB.Location = new System.Drawing.Point(248, 19);
            this.twoFourCalB.Name = "twoFourCalB";
            this.twoFourCalB.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalB.TabIndex = 13;
            this.twoFourCalB.TabStop = true;
            this.twoFourCalB.Text = "2,4";
            this.twoFourCalB.UseVisualStyleBackColor = true;
            // 
            // twoThreeCalB
            // 
            this.twoThreeCalB.AutoSize = true;
            this.twoThreeCalB.Location = new System.Drawing.Point(168, 19);
            this.twoThreeCalB.Name = "twoThreeCalB";
            this.twoThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalB.TabIndex = 15;
            this.twoThreeCalB.Text = "2,3";
            this.twoThreeCalB.UseVisualStyleBackColor = true;
            // 
            // oneFourCalB
            // 
            this.oneFourCalB.AutoSize = true;
            this.oneFourCalB.Location = new System.Drawing.Point(97, 19);
            this.oneFourCalB.Name = "oneFourCalB";
            this.oneFourCalB.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalB.TabIndex = 14;
            this.oneFourCalB.Text = "1,4";
            this.oneFourCalB.UseVisualStyleBackColor = true;
            // 
            // oneThreeCalB
            // 
            this.oneThreeCalB.AutoSize = true;
            this.oneThreeCalB.Location = new System.Drawing.Point(20, 19);
            this.oneThreeCalB.Name = "oneThreeCalB";
            this.oneThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalB.TabIndex = 12;
            this.oneThreeCalB.Text = "1,3";
            this.oneThreeCalB.UseVisualStyleBackColor = true;
            // 
            // calPortSelectionGrpBox
            // 
            this.calPortSelectionGrpBox.Controls.Add(this.twoFourCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.twoThreeCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.oneFourCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.oneThreeCalA);
            this.calPortSelectionGrpBox.Location = new System.Drawing.Point(20, 21);
            this.calPortSelectionGrpBox.Name = "calPortSelectionGrpBox";
            this.calPortSelectionGrpBox.Size = new System.Drawing.Size(419, 43);
            this.calPortSelectionGrpBox.TabIndex = 1;
            this.calPortSelectionGrpBox.TabStop = false;
            this.calPortSelectionGrpBox.Text = "Cal A (Select Two Ports[1-2, 3-4 combos not allowed])";
            // 
            // twoFourCalA
            // 
            this.twoFourCalA.AutoSize = true;
            this.twoFourCalA.Location = new System.Drawing.Point(238, 19);
            this.twoFourCalA.Name = "twoFourCalA";
            this.twoFourCalA.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalA.TabIndex = 9;
            this.twoFourCalA.Text = "2,4";
            this.twoFourCalA.UseVisualStyleBackColor = true;
            this.twoFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // twoThreeCalA
            // 
            this.twoThreeCalA.AutoSize = true;
            this.twoThreeCalA.Location = new System.Drawing.Point(159, 19);
            this.twoThreeCalA.Name = "twoThreeCalA";
            this.twoThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalA.TabIndex = 11;
            this.twoThreeCalA.Text = "2,3";
            this.twoThreeCalA.UseVisualStyleBackColor = true;
            this.twoThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneFourCalA
            // 
            this.oneFourCalA.AutoSize = true;
            this.oneFourCalA.Location = new System.Drawing.Point(88, 19);
            this.oneFourCalA.Name = "oneFourCalA";
            this.oneFourCalA.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalA.TabIndex = 10;
            this.oneFourCalA.Text = "1,4";
            this.oneFourCalA.UseVisualStyleBackColor = true;
            this.oneFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneThreeCalA
            // 
            this.oneThreeCalA.AutoSize = true;
            this.oneThreeCalA.Checked = true;
            this.oneThreeCalA.Location = new System.Drawing.Point(12, 19);
            this.oneThreeCalA.Name = "oneThreeCalA";
            this.oneThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalA.TabIndex = 8;
            this.oneThreeCalA.TabStop = true;
            this.oneThreeCalA.Text = "1,3";
            this.oneThreeCalA.UseVisualStyleBackColor = true;
            this.oneThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // thruSelectGrpBox
            // 
            this.thruSelectGrpBox.Controls.Add(this.picturePanel);
            this.thruSelectGrpBox.Location = new System.Drawing.Point(20, 75);
            this.thruSelectGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.thruSelectGrpBox.Name = "thruSelectGrpBox";
            this.thruSelectGrpBox.Size = new System.Drawing.Size(824, 279);
            this.thruSelectGrpBox.TabIndex = 1;
            this.thruSelectGrpBox.TabStop = false;
            this.thruSelectGrpBox.Text = "Thru Selection (*Requires at least one more thru)";
            // 
            // picturePanel
            // 
            this.picturePanel.Controls.Add(this.swapCalBButoon);
            this.picturePanel.Controls.Add(this.swapCalAbutton);
            this.picturePanel.Controls.Add(this.thruYWCheck);
            this.picturePanel.Controls.Add(this.thruYWInfo);
            this.picturePanel.Controls.Add(this.thruYZCheck);
            this.picturePanel.Controls.Add(this.thruYZInfo);
            this.picturePanel.Controls.Add(this.thruXWCheck);
            this.picturePanel.Controls.Add(this.thruXWInfo);
            this.picturePanel.Controls.Add(this.thruXZCheck);
            this.picturePanel.Controls.Add(this.portWLabel);
            this.picturePanel.Controls.Add(this.portYLabel);
            this.picturePanel.Controls.Add(this.portZLabel);
            this.picturePanel.Controls.Add(this.portXLabel);
            this.picturePanel.Controls.Add(this.thruXZInfo);
            this.picturePanel.Controls.Add(this.picture);
            this.picturePanel.Location = new System.Drawing.Point(166, 22);
            this.picturePanel.Name = "picturePanel";
            this.picturePanel.Size = new System.Drawing.Size(484, 239);
            this.picturePanel.TabIndex = 0;
            // 
            // swapCalBButoon
            // 
            this.swapCalBButoon.Location = new System.Drawing.Point(205, 209);
            this.swapCalBButoon.Name = "swapCalBButoon";
            this.swapCalBButoon.Size = new System.Drawing.Size(75, 23);
            this.swapCalBButoon.TabIndex = 14;
            this.swapCalBButoon.Text = "Swap";
            this.swapCalBButoon.UseVisualStyleBackColor = true;
            this.swapCalBButoon.Click += new System.EventHandler(this.swapCalBButton_Click);
            // 
            // swapCalAbutton
            // 
            this.swapCalAbutton.Location = new System.Drawing.Point(205, 5);
            this.swapCalAbutton.Name = "swapCalAbutton";
            this.swapCalAbutton.Size = new System.Drawing.Size(75, 23);
            this.swapCalAbutton.TabIndex = 13;
            this.swapCalAbutton.Text = "Swap";
            this.swapCalAbutton.UseVisualStyleBackColor = true;
            this.swapCalAbutton.Click += new System.EventHandler(this.swapCalAButton_Click);
            // 
            // thruYWCheck
            // 
            this.thruYWCheck.AutoSize = true;
            this.thruYWCheck.Location = new System.Drawing.Point(396, 97);
            this.thruYWCheck.Name = "thruYWCheck";
            this.thruYWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYWCheck.TabIndex = 12;
            this.thruYWCheck.UseVisualStyleBackColor = true;
            // 
            // thruYWInfo
            // 
            this.thruYWInfo.Location = new System.Drawing.Point(396, 108);
            this.thruYWInfo.Name = "thruYWInfo";
            this.thruYWInfo.Size = new System.Drawing.Size(72, 26);
            this.thruYWInfo.TabIndex = 11;
            this.thruYWInfo.Text = "ThruY-W";
            this.thruYWInfo.UseVisualStyleBackColor = true;
            this.thruYWInfo.Click += new System.EventHandler(this.thruYWInfo_Click);
            // 
            // thruYZCheck
            // 
            this.thruYZCheck.AutoSize = true;
            this.thruYZCheck.Location = new System.Drawing.Point(194, 148);
            this.thruYZCheck.Name = "thruYZCheck";
            this.thruYZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYZCheck.TabIndex = 10;
            this.thruYZCheck.UseVisualStyleBackColor = true;
            // 
            // thruYZInfo
            // 
            this.thruYZInfo.Location = new System.Drawing.Point(207, 148);
            this.thruYZInfo.Name = "thruYZInfo";
            this.thruYZInfo.Size = new System.Drawing.Size(72, 26);
            this.thruYZInfo.TabIndex = 9;
            this.thruYZInfo.Text = "ThruY-Z";
            this.thruYZInfo.UseVisualStyleBackColor = true;
            this.thruYZInfo.Click += new System.EventHandler(this.thruYZInfo_Click);
            // 
            // thruXWCheck
            // 
            this.thruXWCheck.AutoSize = true;
            this.thruXWCheck.Location = new System.Drawing.Point(194, 69);
            this.thruXWCheck.Name = "thruXWCheck";
            this.thruXWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXWCheck.TabIndex = 8;
            this.thruXWCheck.UseVisualStyleBackColor = true;
            // 
            // thruXWInfo
            // 
            this.thruXWInfo.Location = new System.Drawing.Point(207, 69);
            this.thruXWInfo.Name = "thruXWInfo";
            this.thruXWInfo.Size = new System.Drawing.Size(72, 26);
            this.thruXWInfo.TabIndex = 7;
            this.thruXWInfo.Text = "ThruX-W";
            this.thruXWInfo.UseVisualStyleBackColor = true;
            this.thruXWInfo.Click += new System.EventHandler(this.thruXWInfo_Click);
            // 
            // thruXZCheck
            // 
            this.thruXZCheck.AutoSize = true;
            this.thruXZCheck.Checked = true;
            this.thruXZCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thruXZCheck.Location = new System.Drawing.Point(13, 95);
            this.thruXZCheck.Name = "thruXZCheck";
            this.thruXZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXZCheck.TabIndex = 6;
            this.thruXZCheck.UseVisualStyleBackColor = true;
            // 
            // portWLabel
            // 
            this.portWLabel.AutoSize = true;
            this.portWLabel.BackColor = System.Drawing.Color.MediumTurquoise;
            this.portWLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portWLabel.Location = new System.Drawing.Point(365, 196);
            this.portWLabel.Name = "portWLabel";
            this.portWLabel.Size = new System.Drawing.Size(41, 13);
            this.portWLabel.TabIndex = 4;
            this.portWLabel.Text = "Port 4";
            // 
            // portYLabel
            // 
            this.portYLabel.AutoSize = true;
            this.portYLabel.BackColor = System.Drawing.Color.YellowGreen;
            this.portYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portYLabel.Location = new System.Drawing.Point(365, 30);
            this.portYLabel.Name = "portYLabel";
            this.portYLabel.Size = new System.Drawing.Size(41, 13);
            this.portYLabel.TabIndex = 3;
            this.portYLabel.Text = "Port 3";
            // 
            // portZLabel
            // 
            this.portZLabel.AutoSize = true;
            this.portZLabel.BackColor = System.Drawing.Color.Orange;
            this.portZLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portZLabel.Location = new System.Drawing.Point(74, 196);
            this.portZLabel.Name = "portZLabel";
            this.portZLabel.Size = new System.Drawing.Size(41, 13);
            this.portZLabel.TabIndex = 2;
            this.portZLabel.Text = "Port 2";
            // 
            // portXLabel
            // 
            this.portXLabel.AutoSize = true;
            this.portXLabel.BackColor = System.Drawing.Color.Yellow;
            this.portXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portXLabel.Location = new System.Drawing.Point(74, 30);
            this.portXLabel.Name = "portXLabel";
            this.portXLabel.Size = new System.Drawing.Size(41, 13);
            this.portXLabel.TabIndex = 1;
            this.portXLabel.Text = "Port 1";
            // 
            // thruXZInfo
            // 
            this.thruXZInfo.Location = new System.Drawing.Point(13, 106);
            this.thruXZInfo.Name = "thruXZInfo";
            this.thruXZInfo.Size = new System.Drawing.Size(72, 26);
            this.thruXZInfo.TabIndex = 5;
            this.thruXZInfo.Text = "ThruX-Z";
            this.thruXZInfo.UseVisualStyleBackColor = true;
            this.thruXZInfo.Click += new System.EventHandler(this.thruXZInfo_Click);
            // 
            // picture
            // 
            this.picture.Image = global::SolriFen.Properties.Resources.fourPortCalLRLThruPicVerySmall;
            this.picture.Location = new System.Drawing.Point(1, 0);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(482, 239);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture.TabIndex = 0;
            this.picture.TabStop = false;
            // 
            // tabCtrllor
            // 
            this.tabCtrllor.Controls.Add(this.calATab);
            this.tabCtrllor.Controls.Add(this.calBTab);
            this.tabCtrllor.Location = new System.Drawing.Point(24, 407);
            this.tabCtrllor.Name = "tabCtrllor";
            this.tabCtrllor.SelectedIndex = 0;
            this.tabCtrllor.Size = new System.Drawing.Size(863, 581);
            this.tabCtrllor.TabIndex = 19;
            // 
            // calATab
            // 
            this.calATab.Controls.Add(this.calAGrpBox);
            this.calATab.Location = new System.Drawing.Point(4, 22);
            this.calATab.Name = "calATab";
            this.calATab.Padding = new System.Windows.Forms.Padding(3);
            this.calATab.Size = new System.Drawing.Size(855, 555);
            this.calATab.TabIndex = 0;
            this.calATab.Text = "Cal A";
            this.calATab.UseVisualStyleBackColor = true;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.matchInfoBtnCalA);
            this.calAGrpBox.Controls.Add(this.optLenSuperWeightChkBoxCalA);
            this.calAGrpBox.Controls.Add(this.useMatchCalA);
            this.calAGrpBox.Controls.Add(this.lineRepresentationAGrpBox);
            this.calAGrpBox.Controls.Add(this.restoreDefaultABtn);
            this.calAGrpBox.Controls.Add(this.lastLoadedAGrpBox);
            this.calAGrpBox.Controls.Add(this.reflectionComponentGrpBoxCalA);
            this.calAGrpBox.Controls.Add(this.referencePlanLocationGrpBoxCalA);
            this.calAGrpBox.Controls.Add(this.mtrlLineDefTableControlCalA);
            this.calAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(849, 549);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "Cal A Config.";
            // 
            // matchInfoBtnCalA
            // 
            this.matchInfoBtnCalA.Location = new System.Drawing.Point(113, 449);
            this.matchInfoBtnCalA.Name = "matchInfoBtnCalA";
            this.matchInfoBtnCalA.Size = new System.Drawing.Size(90, 27);
            this.matchInfoBtnCalA.TabIndex = 43;
            this.matchInfoBtnCalA.Text = "Match Info";
            this.matchInfoBtnCalA.UseVisualStyleBackColor = true;
            this.matchInfoBtnCalA.Click += new System.EventHandler(this.matchInfoBtnCalA_Clicked);
            // 
            // optLenSuperWeightChkBoxCalA
            // 
            this.optLenSuperWeightChkBoxCalA.AutoSize = true;
            this.optLenSuperWeightChkBoxCalA.Location = new System.Drawing.Point(221, 455);
            this.optLenSuperWeightChkBoxCalA.Name = "optLenSuperWeightChkBoxCalA";
            this.optLenSuperWeightChkBoxCalA.Size = new System.Drawing.Size(176, 17);
            this.optLenSuperWeightChkBoxCalA.TabIndex = 44;
            this.optLenSuperWeightChkBoxCalA.Text = "Optimal Length Super-Weighing";
            this.optLenSuperWeightChkBoxCalA.UseVisualStyleBackColor = true;
            // 
            // useMatchCalA
            // 
            this.useMatchCalA.AutoSize = true;
            this.useMatchCalA.Location = new System.Drawing.Point(30, 455);
            this.useMatchCalA.Name = "useMatchCalA";
            this.useMatchCalA.Size = new System.Drawing.Size(78, 17);
            this.useMatchCalA.TabIndex = 42;
            this.useMatchCalA.Text = "Use Match";
            this.useMatchCalA.UseVisualStyleBackColor = true;
            this.useMatchCalA.Click +=new EventHandler(useMatchInfoCalA_CheckedChanged);
            // 
            // lineRepresentationAGrpBox
            // 
            this.lineRepresentationAGrpBox.Controls.Add(this.EffectiveLengthNoteCalA);
            this.lineRepresentationAGrpBox.Controls.Add(this.phyLengthARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.delayARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.lengthARadioButton);
            this.lineRepresentationAGrpBox.Location = new System.Drawing.Point(360, 22);
            this.lineRepresentationAGrpBox.Name = "lineRepresentationAGrpBox";
            this.lineRepresentationAGrpBox.Size = new System.Drawing.Size(469, 49);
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
            this.EffectiveLengthNoteCalA.TabIndex = 8;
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
            this.phyLengthARadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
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
            this.delayARadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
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
            this.lengthARadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // restoreDefaultABtn
            // 
            this.restoreDefaultABtn.Location = new System.Drawing.Point(428, 499);
            this.restoreDefaultABtn.Name = "restoreDefaultABtn";
            this.restoreDefaultABtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultABtn.TabIndex = 28;
            this.restoreDefaultABtn.Text = "Restore Defaults";
            this.restoreDefaultABtn.UseVisualStyleBackColor = true;
            this.restoreDefaultABtn.Click += new EventHandler(restoreDefaultBtn_Click);
            // 
            // lastLoadedAGrpBox
            // 
            this.lastLoadedAGrpBox.Controls.Add(this.kitNameATextBox);
            this.lastLoadedAGrpBox.Controls.Add(this.loadAButton);
            this.lastLoadedAGrpBox.Controls.Add(this.kitNameALabel);
            this.lastLoadedAGrpBox.Controls.Add(this.saveAButton);
            this.lastLoadedAGrpBox.Location = new System.Drawing.Point(14, 482);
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
            // kitNameALabel
            // 
            this.kitNameALabel.AutoSize = true;
            this.kitNameALabel.Location = new System.Drawing.Point(-1, -35);
            this.kitNameALabel.Name = "kitNameALabel";
            this.kitNameALabel.Size = new System.Drawing.Size(112, 13);
            this.kitNameALabel.TabIndex = 21;
            this.kitNameALabel.Text = "Last Loaded Kit Name";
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
            // reflectionComponentGrpBoxCalA
            // 
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.passivityCheckBoxCalA);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.reflectionTypeLabel);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.reflectionTypeDropBoxCalA);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.openOffsetLengthLabel);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.openOffsetLengthCalAPE);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.shortOffsetLengthCalAPE);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.shortOffsetLengthLabel);
            this.reflectionComponentGrpBoxCalA.Location = new System.Drawing.Point(14, 381);
            this.reflectionComponentGrpBoxCalA.Name = "reflectionComponentGrpBoxCalA";
            this.reflectionComponentGrpBoxCalA.Size = new System.Drawing.Size(815, 57);
            this.reflectionComponentGrpBoxCalA.TabIndex = 27;
            this.reflectionComponentGrpBoxCalA.TabStop = false;
            this.reflectionComponentGrpBoxCalA.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1)";
            // 
            // passivityCheckBoxCalA
            // 
            this.passivityCheckBoxCalA.AutoSize = true;
            this.passivityCheckBoxCalA.Location = new System.Drawing.Point(207, 27);
            this.passivityCheckBoxCalA.Name = "passivityCheckBoxCalA";
            this.passivityCheckBoxCalA.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBoxCalA.TabIndex = 45;
            this.passivityCheckBoxCalA.Text = "Enforce Passivity";
            this.passivityCheckBoxCalA.UseVisualStyleBackColor = true;
            // 
            // reflectionTypeLabel
            // 
            this.reflectionTypeLabel.AutoSize = true;
            this.reflectionTypeLabel.Location = new System.Drawing.Point(13, 28);
            this.reflectionTypeLabel.Name = "reflectionTypeLabel";
            this.reflectionTypeLabel.Size = new System.Drawing.Size(82, 13);
            this.reflectionTypeLabel.TabIndex = 41;
            this.reflectionTypeLabel.Text = "Reflection Type";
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
            this.reflectionTypeDropBoxCalA.Location = new System.Drawing.Point(100, 25);
            this.reflectionTypeDropBoxCalA.Name = "reflectionTypeDropBoxCalA";
            this.reflectionTypeDropBoxCalA.Size = new System.Drawing.Size(75, 21);
            this.reflectionTypeDropBoxCalA.TabIndex = 40;
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(338, 27);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabel.TabIndex = 39;
            this.openOffsetLengthLabel.Text = "Open-like Offset Length (mm)";
            // 
            // openOffsetLengthCalAPE
            // 
            this.openOffsetLengthCalAPE.DecimalPlaces = 4;
            this.openOffsetLengthCalAPE.Location = new System.Drawing.Point(487, 25);
            this.openOffsetLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthCalAPE.Name = "openOffsetLengthCalAPE";
            this.openOffsetLengthCalAPE.Size = new System.Drawing.Size(75, 20);
            this.openOffsetLengthCalAPE.TabIndex = 38;
            // 
            // shortOffsetLengthCalAPE
            // 
            this.shortOffsetLengthCalAPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalAPE.Location = new System.Drawing.Point(724, 25);
            this.shortOffsetLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthCalAPE.Name = "shortOffsetLengthCalAPE";
            this.shortOffsetLengthCalAPE.Size = new System.Drawing.Size(75, 20);
            this.shortOffsetLengthCalAPE.TabIndex = 37;
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(579, 27);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabel.TabIndex = 36;
            this.shortOffsetLengthLabel.Text = "Short-like Offset Length (mm)";
            // 
            // referencePlanLocationGrpBoxCalA
            // 
            this.referencePlanLocationGrpBoxCalA.Controls.Add(this.refPlaneLocMiddleCalA);
            this.referencePlanLocationGrpBoxCalA.Controls.Add(this.refPlaneLocEndCalA);
            this.referencePlanLocationGrpBoxCalA.Location = new System.Drawing.Point(14, 22);
            this.referencePlanLocationGrpBoxCalA.Name = "referencePlanLocationGrpBoxCalA";
            this.referencePlanLocationGrpBoxCalA.Size = new System.Drawing.Size(329, 49);
            this.referencePlanLocationGrpBoxCalA.TabIndex = 25;
            this.referencePlanLocationGrpBoxCalA.TabStop = false;
            this.referencePlanLocationGrpBoxCalA.Text = "Reference Plane Location";
            // 
            // refPlaneLocMiddleCalA
            // 
            this.refPlaneLocMiddleCalA.AutoSize = true;
            this.refPlaneLocMiddleCalA.Location = new System.Drawing.Point(219, 19);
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
            // mtrlLineDefTableControlCalA
            // 
            this.mtrlLineDefTableControlCalA.Location = new System.Drawing.Point(11, 77);
            this.mtrlLineDefTableControlCalA.Name = "mtrlLineDefTableControlCalA";
            this.mtrlLineDefTableControlCalA.Size = new System.Drawing.Size(818, 298);
            this.mtrlLineDefTableControlCalA.TabIndex = 32;
            // 
            // calBTab
            // 
            this.calBTab.Controls.Add(this.calBGrpBox);
            this.calBTab.Location = new System.Drawing.Point(4, 22);
            this.calBTab.Name = "calBTab";
            this.calBTab.Padding = new System.Windows.Forms.Padding(3);
            this.calBTab.Size = new System.Drawing.Size(855, 555);
            this.calBTab.TabIndex = 1;
            this.calBTab.Text = "Cal B";
            this.calBTab.UseVisualStyleBackColor = true;
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.optLenSuperWeightChkBoxCalB);
            this.calBGrpBox.Controls.Add(this.ReflCompCalBGrpbox);
            this.calBGrpBox.Controls.Add(this.matchInfoBtnCalB);
            this.calBGrpBox.Controls.Add(this.mtrlLineDefTableControlCalB);
            this.calBGrpBox.Controls.Add(this.useMatchCalB);
            this.calBGrpBox.Controls.Add(this.lastLoadedBGrpBox);
            this.calBGrpBox.Controls.Add(this.restoreDefaultBBtn);
            this.calBGrpBox.Controls.Add(this.lineRepresentationBGrpBox);
            this.calBGrpBox.Controls.Add(this.referencePlanLocationGrpBoxCalB);
            this.calBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(849, 549);
            this.calBGrpBox.TabIndex = 27;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "Cal B Config.";
            // 
            // optLenSuperWeightChkBoxCalB
            // 
            this.optLenSuperWeightChkBoxCalB.AutoSize = true;
            this.optLenSuperWeightChkBoxCalB.Location = new System.Drawing.Point(221, 455);
            this.optLenSuperWeightChkBoxCalB.Name = "optLenSuperWeightChkBoxCalB";
            this.optLenSuperWeightChkBoxCalB.Size = new System.Drawing.Size(176, 17);
            this.optLenSuperWeightChkBoxCalB.TabIndex = 44;
            this.optLenSuperWeightChkBoxCalB.Text = "Optimal Length Super-Weighing";
            this.optLenSuperWeightChkBoxCalB.UseVisualStyleBackColor = true;
            // 
            // ReflCompCalBGrpbox
            // 
            this.ReflCompCalBGrpbox.Controls.Add(this.passivityCheckBoxCalB);
            this.ReflCompCalBGrpbox.Controls.Add(this.reflectionTypeLabelCalB);
            this.ReflCompCalBGrpbox.Controls.Add(this.reflectionTypeDropBoxCalB);
            this.ReflCompCalBGrpbox.Controls.Add(this.openOffsetLengthLabelCalB);
            this.ReflCompCalBGrpbox.Controls.Add(this.openOffsetLengthCalBPE);
            this.ReflCompCalBGrpbox.Controls.Add(this.shortOffsetLengthCalBPE);
            this.ReflCompCalBGrpbox.Controls.Add(this.shortOffsetLengthLabelCalB);
            this.ReflCompCalBGrpbox.Location = new System.Drawing.Point(14, 381);
            this.ReflCompCalBGrpbox.Name = "ReflCompCalBGrpbox";
            this.ReflCompCalBGrpbox.Size = new System.Drawing.Size(815, 59);
            this.ReflCompCalBGrpbox.TabIndex = 42;
            this.ReflCompCalBGrpbox.TabStop = false;
            this.ReflCompCalBGrpbox.Text = "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1)";
            // 
            // passivityCheckBoxCalB
            // 
            this.passivityCheckBoxCalB.AutoSize = true;
            this.passivityCheckBoxCalB.Location = new System.Drawing.Point(207, 27);
            this.passivityCheckBoxCalB.Name = "passivityCheckBoxCalB";
            this.passivityCheckBoxCalB.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBoxCalB.TabIndex = 46;
            this.passivityCheckBoxCalB.Text = "Enforce Passivity";
            this.passivityCheckBoxCalB.UseVisualStyleBackColor = true;
            // 
            // reflectionTypeLabelCalB
            // 
            this.reflectionTypeLabelCalB.AutoSize = true;
            this.reflectionTypeLabelCalB.Location = new System.Drawing.Point(13, 28);
            this.reflectionTypeLabelCalB.Name = "reflectionTypeLabelCalB";
            this.reflectionTypeLabelCalB.Size = new System.Drawing.Size(82, 13);
            this.reflectionTypeLabelCalB.TabIndex = 41;
            this.reflectionTypeLabelCalB.Text = "Reflection Type";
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
            this.reflectionTypeDropBoxCalB.Location = new System.Drawing.Point(100, 25);
            this.reflectionTypeDropBoxCalB.Name = "reflectionTypeDropBoxCalB";
            this.reflectionTypeDropBoxCalB.Size = new System.Drawing.Size(75, 21);
            this.reflectionTypeDropBoxCalB.TabIndex = 40;
            // 
            // openOffsetLengthLabelCalB
            // 
            this.openOffsetLengthLabelCalB.AutoSize = true;
            this.openOffsetLengthLabelCalB.Location = new System.Drawing.Point(338, 27);
            this.openOffsetLengthLabelCalB.Name = "openOffsetLengthLabelCalB";
            this.openOffsetLengthLabelCalB.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabelCalB.TabIndex = 39;
            this.openOffsetLengthLabelCalB.Text = "Open-like Offset Length (mm)";
            // 
            // openOffsetLengthCalBPE
            // 
            this.openOffsetLengthCalBPE.DecimalPlaces = 4;
            this.openOffsetLengthCalBPE.Location = new System.Drawing.Point(487, 25);
            this.openOffsetLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthCalBPE.Name = "openOffsetLengthCalBPE";
            this.openOffsetLengthCalBPE.Size = new System.Drawing.Size(75, 20);
            this.openOffsetLengthCalBPE.TabIndex = 38;
            // 
            // shortOffsetLengthCalBPE
            // 
            this.shortOffsetLengthCalBPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalBPE.Location = new System.Drawing.Point(724, 25);
            this.shortOffsetLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthCalBPE.Name = "shortOffsetLengthCalBPE";
            this.shortOffsetLengthCalBPE.Size = new System.Drawing.Size(75, 20);
            this.shortOffsetLengthCalBPE.TabIndex = 37;
            // 
            // shortOffsetLengthLabelCalB
            // 
            this.shortOffsetLengthLabelCalB.AutoSize = true;
            this.shortOffsetLengthLabelCalB.Location = new System.Drawing.Point(579, 27);
            this.shortOffsetLengthLabelCalB.Name = "shortOffsetLengthLabelCalB";
            this.shortOffsetLengthLabelCalB.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabelCalB.TabIndex = 36;
            this.shortOffsetLengthLabelCalB.Text = "Short-like Offset Length (mm)";
            // 
            // matchInfoBtnCalB
            // 
            this.matchInfoBtnCalB.Location = new System.Drawing.Point(113, 449);
            this.matchInfoBtnCalB.Name = "matchInfoBtnCalB";
            this.matchInfoBtnCalB.Size = new System.Drawing.Size(90, 27);
            this.matchInfoBtnCalB.TabIndex = 43;
            this.matchInfoBtnCalB.Text = "Match Info";
            this.matchInfoBtnCalB.UseVisualStyleBackColor = true;
            this.matchInfoBtnCalB.Click +=new EventHandler(matchInfoBtnCalB_Clicked);
            // 
            // mtrlLineDefTableControlCalB
            // 
            this.mtrlLineDefTableControlCalB.Location = new System.Drawing.Point(11, 77);
            this.mtrlLineDefTableControlCalB.Name = "mtrlLineDefTableControlCalB";
            this.mtrlLineDefTableControlCalB.Size = new System.Drawing.Size(826, 298);
            this.mtrlLineDefTableControlCalB.TabIndex = 41;
            // 
            // useMatchCalB
            // 
            this.useMatchCalB.AutoSize = true;
            this.useMatchCalB.Location = new System.Drawing.Point(30, 455);
            this.useMatchCalB.Name = "useMatchCalB";
            this.useMatchCalB.Size = new System.Drawing.Size(78, 17);
            this.useMatchCalB.TabIndex = 42;
            this.useMatchCalB.Text = "Use Match";
            this.useMatchCalB.UseVisualStyleBackColor = true;
            this.useMatchCalB.Click +=new EventHandler(useMatchInfoCalB_CheckedChanged);
            // 
            // lastLoadedBGrpBox
            // 
            this.lastLoadedBGrpBox.Controls.Add(this.kitNameBTextBox);
            this.lastLoadedBGrpBox.Controls.Add(this.loadBButton);
            this.lastLoadedBGrpBox.Controls.Add(this.kitNameBLabel);
            this.lastLoadedBGrpBox.Controls.Add(this.saveBButton);
            this.lastLoadedBGrpBox.Location = new System.Drawing.Point(14, 482);
            this.lastLoadedBGrpBox.Name = "lastLoadedBGrpBox";
            this.lastLoadedBGrpBox.Size = new System.Drawing.Size(330, 61);
            this.lastLoadedBGrpBox.TabIndex = 40;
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
            // kitNameBLabel
            // 
            this.kitNameBLabel.AutoSize = true;
            this.kitNameBLabel.Location = new System.Drawing.Point(-1, -35);
            this.kitNameBLabel.Name = "kitNameBLabel";
            this.kitNameBLabel.Size = new System.Drawing.Size(112, 13);
            this.kitNameBLabel.TabIndex = 21;
            this.kitNameBLabel.Text = "Last Loaded Kit Name";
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
            this.restoreDefaultBBtn.Location = new System.Drawing.Point(428, 499);
            this.restoreDefaultBBtn.Name = "restoreDefaultBBtn";
            this.restoreDefaultBBtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultBBtn.TabIndex = 39;
            this.restoreDefaultBBtn.Text = "Restore Defaults";
            this.restoreDefaultBBtn.UseVisualStyleBackColor = true;
            this.restoreDefaultBBtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // lineRepresentationBGrpBox
            // 
            this.lineRepresentationBGrpBox.Controls.Add(this.EffectiveLengthNoteCalB);
            this.lineRepresentationBGrpBox.Controls.Add(this.phyLengthBRadioButton);
            this.lineRepresentationBGrpBox.Controls.Add(this.delayBRadioButton);
            this.lineRepresentationBGrpBox.Controls.Add(this.lengthBRadioButton);
            this.lineRepresentationBGrpBox.Location = new System.Drawing.Point(359, 22);
            this.lineRepresentationBGrpBox.Name = "lineRepresentationBGrpBox";
            this.lineRepresentationBGrpBox.Size = new System.Drawing.Size(469, 49);
            this.lineRepresentationBGrpBox.TabIndex = 38;
            this.lineRepresentationBGrpBox.TabStop = false;
            this.lineRepresentationBGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalB
            // 
            this.EffectiveLengthNoteCalB.AutoSize = true;
            this.EffectiveLengthNoteCalB.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNoteCalB.Location = new System.Drawing.Point(12, 33);
            this.EffectiveLengthNoteCalB.Name = "EffectiveLengthNoteCalB";
            this.EffectiveLengthNoteCalB.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNoteCalB.TabIndex = 8;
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
            this.phyLengthBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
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
            this.delayBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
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
            this.lengthBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // referencePlanLocationGrpBoxCalB
            // 
            this.referencePlanLocationGrpBoxCalB.Controls.Add(this.refPlaneLocMiddleCalB);
            this.referencePlanLocationGrpBoxCalB.Controls.Add(this.refPlaneLocEndCalB);
            this.referencePlanLocationGrpBoxCalB.Location = new System.Drawing.Point(14, 22);
            this.referencePlanLocationGrpBoxCalB.Name = "referencePlanLocationGrpBoxCalB";
            this.referencePlanLocationGrpBoxCalB.Size = new System.Drawing.Size(329, 49);
            this.referencePlanLocationGrpBoxCalB.TabIndex = 35;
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
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(469, 1000);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 35);
            this.button1.TabIndex = 30;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(333, 1000);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 35);
            this.okButton.TabIndex = 29;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 6;
            this.dielectricPE.Location = new System.Drawing.Point(374, 13);
            this.dielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.dielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(89, 20);
            this.dielectricPE.TabIndex = 114;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(320, 15);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 115;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // FourPortCalMTRLCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 640);
            this.Name = "FourPortCalMTRLCoaxialDlg";
            this.Text = "Four Port Cal Setup(LRL/LRM, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.fullCalConfigGrpBox.ResumeLayout(false);
            this.calBPortSelectionGrpBox.ResumeLayout(false);
            this.calBPortSelectionGrpBox.PerformLayout();
            this.calPortSelectionGrpBox.ResumeLayout(false);
            this.calPortSelectionGrpBox.PerformLayout();
            this.thruSelectGrpBox.ResumeLayout(false);
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.tabCtrllor.ResumeLayout(false);
            this.calATab.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.lastLoadedAGrpBox.ResumeLayout(false);
            this.lastLoadedAGrpBox.PerformLayout();
            this.reflectionComponentGrpBoxCalA.ResumeLayout(false);
            this.reflectionComponentGrpBoxCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            this.calBTab.ResumeLayout(false);
            this.calBGrpBox.ResumeLayout(false);
            this.calBGrpBox.PerformLayout();
            this.ReflCompCalBGrpbox.ResumeLayout(false);
            this.ReflCompCalBGrpbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            this.lastLoadedBGrpBox.ResumeLayout(false);
            this.lastLoadedBGrpBox.PerformLayout();
            this.lineRepresentationBGrpBox.ResumeLayout(false);
            this.lineRepresentationBGrpBox.PerformLayout();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
