/*
 * Lets the user set up a mixed-mode (balanced port) measurement on one trace or on all traces. The
 * user picks one of three layouts (two differential pairs, or one pair with one or two
 * singletons), assigns instrument ports to the pairs and singletons, and picks a response. Each
 * time the control becomes visible it takes the active channel's application and its active trace.
 * UpdateSelectionDueToTraceNumChange then copies that trace's stored pairs, singletons and
 * responses into fields and into three cached IPortSetup objects, one per layout.
 * setVisiblePortSelectionsBaseOnType shows the panels, picture and port buttons for the checked
 * layout radio and loads that layout's cached ports into the buttons. Port clicks step a port, the
 * port Apply validates and writes pairs, and the response Apply buttons write the response
 * remembered for the current layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using AC_MiddleTierPublic;

using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs {
    public partial class MixedModeDlg : BaseDialogControl {
        // private variables.
        private Button cancelBtn;
        private GroupBox defineTypeGrpBox;
        private RadioButton diffAndSingletonRadioBtn;
        private RadioButton twoDiffRadioBtn;
        private GroupBox twoDiffPortGrpBox;
        private PictureBox twoDiffPic;
        private Label select2diffLO;
        private RadioButton diffAndOneSingletonRadioBtn;
        private MTEnum.PortNumberEnum portIVal = MTEnum.PortNumberEnum.PORT1;
        private MTEnum.PortNumberEnum portJVal = MTEnum.PortNumberEnum.PORT2;
        private MTEnum.PortNumberEnum portXVal = MTEnum.PortNumberEnum.PORT3;
        private MTEnum.PortNumberEnum portYVal = MTEnum.PortNumberEnum.PORT4;
        /// <summary>
        /// Singleton port for the one-singleton layout, shown on portXAlt. It is kept apart so that
        /// this layout's choice never overwrites portXVal, which the other two layouts share.
        /// </summary>
        private MTEnum.PortNumberEnum portXValAlt = MTEnum.PortNumberEnum.PORT3;
        private Button portY;
        private Button portX;
        private Button portJ;
        private Button portI;
        private Label portLO;
        private Button donePortSelection;
        /// <summary>
        /// Layout on show; it starts at TWO_DIFF to match the radio checked in the designer. The
        /// field is assigned only inside the MixedModeType setter, and several setters below act
        /// only when it names their own layout.
        /// </summary>
        private MTEnum.MixedModeType mixedModeType = MTEnum.MixedModeType.TWO_DIFF;
        /// <summary>
        /// Per-layout pair and singleton selections read from the working trace. Their property
        /// setters turn them into port numbers and refresh the buttons only for the layout on show.
        /// </summary>
        private MTEnum.MixedModePortPairEnum pair1For2diff = MTEnum.MixedModePortPairEnum.PAIR1;
        private MTEnum.MixedModePortPairEnum pair2For2diff = MTEnum.MixedModePortPairEnum.PAIR11;
        private MTEnum.MixedModePortPairEnum pair1For1Diff2Singleton = MTEnum.MixedModePortPairEnum.PAIR1;
        private MTEnum.MixedModePortPairEnum pair1For1Diff1Singleton = MTEnum.MixedModePortPairEnum.PAIR1;
        private MTEnum.MixedModeSingleEndedPortEnum singleton1For2Singleton = MTEnum.MixedModeSingleEndedPortEnum.SINGLE_3;
        private MTEnum.MixedModeSingleEndedPortEnum singleton2For2Singleton = MTEnum.MixedModeSingleEndedPortEnum.SINGLE_4;
        private MTEnum.MixedModeSingleEndedPortEnum singleton1For1Singleton = MTEnum.MixedModeSingleEndedPortEnum.SINGLE_3;
        /// <summary>
        /// Three response groups are docked to fill the same panel;
        /// setVisiblePortSelectionsBaseOnType keeps only the group for the current layout visible.
        /// </summary>
        private GroupBox selectResponseTwoDiff;
        private ButtonRadio sd2d2;
        private ButtonRadio sd1d2;
        private ButtonRadio sd2d1;
        private ButtonRadio sd1d1;
        private Panel selectResponsePanel;
        private ButtonRadio sd2c2;
        private ButtonRadio sd1c2;
        private ButtonRadio sd2c1;
        private ButtonRadio sd1c1;
        private ButtonRadio sc2c2;
        private ButtonRadio sc1c2;
        private ButtonRadio sc2c1;
        private ButtonRadio sc1c1;
        private ButtonRadio sc2d2;
        private ButtonRadio sc1d2;
        private ButtonRadio sc2d1;
        private ButtonRadio sc1d1;
        /// <summary>
        /// Trace whose settings the dialog edits; change it through TraceSelectedNum so that the
        /// dialog reloads from the new trace.
        /// </summary>
        private MTEnum.TraceEnum traceSelectedNum = MTEnum.TraceEnum.TRACE_1;

        /// <summary>
        /// Looked up again on every access, with the enum's integer value boxed to object as the
        /// key, so it always follows the current CurrentApp and traceSelectedNum.
        /// </summary>
        private ITrace WorkingTrace {
            get { return CurrentApp.TraceCollection[(object)(int)traceSelectedNum]; }
        }

        /// <summary>
        /// Track the mix mode response.
        /// </summary>
        private IMixedModeResponse CurrentMixMode {
            // Reaches the same MixedMode object that the Apply handlers write through
            // WorkingTrace.
            get { return WorkingTrace.MixedMode; }
        }

        /// <summary>
        /// Routes the remembered response to one of three fields chosen by mixedModeType, so each
        /// layout keeps its own choice while the user switches between layouts. The getter falls
        /// back to SC1C1, and the setter drops the value, when the type matches none of the three
        /// cases. The response handlers write through this property, so a button checked while
        /// mixedModeType still names the old layout stores into that old layout's field.
        /// </summary>
        private MTEnum.MixedModeEnum LastSelectedMixedMode {
            get {
                MTEnum.MixedModeEnum response = MTEnum.MixedModeEnum.SC1C1;
                switch (mixedModeType) {
                    case MTEnum.MixedModeType.TWO_DIFF:
                    response = lastSelectedTwoDiff;
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON:
                    response = lastSelectedOneDiffOneSingleton;
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS:
                    response = lastSelectedOneDiffTwoSingleton;
                    break;
                    default:
                    break;
                }
                return response;
            }
            set {
                switch (mixedModeType) {
                    case MTEnum.MixedModeType.TWO_DIFF:
                    lastSelectedTwoDiff = value;
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON:
                    lastSelectedOneDiffOneSingleton = value;
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS:
                    lastSelectedOneDiffTwoSingleton = value;
                    break;
                    default:
                    break;
                }
            }
        }
        /// <summary>
        /// The one-singleton group reuses the two-singleton button names with a different suffix;
        /// its handler matches on these exact Name strings.
        /// </summary>
        private GroupBox selectResponseOneSingleton;
        private ButtonRadio sccOneSingleton;
        private ButtonRadio sddOneSingleton;
        private ButtonRadio sdcOneSingleton;
        private ButtonRadio scdOneSingleton;
        private ButtonRadio scyOneSingleton;
        private ButtonRadio sdxOneSingleton;
        private ButtonRadio sdyOneSingleton;
        private ButtonRadio scxOneSingleton;
        private ButtonRadio sycOneSingleton;
        private ButtonRadio sxdOneSingleton;
        private ButtonRadio sxcOneSingleton;
        private ButtonRadio sydOneSingleton;
        private ButtonRadio syyOneSingleton;
        private ButtonRadio sxxOneSingleton;
        private ButtonRadio sxyOneSingleton;
        private ButtonRadio syxOneSingleton;
        private GroupBox selectResponseTwoSingletons;
        private Label oneDiff2SingletonNote;
        private ButtonRadio syxTwoSingletons;
        private ButtonRadio syyTwoSingletons;
        private ButtonRadio sxxTwoSingletons;
        private ButtonRadio sxyTwoSingletons;
        private ButtonRadio sccTwoSingletons;
        private ButtonRadio sddTwoSingletons;
        private ButtonRadio sdcTwoSingletons;
        private ButtonRadio scdTwoSingletons;
        private ButtonRadio scyTwoSingletons;
        private ButtonRadio sdxTwoSingletons;
        private ButtonRadio sdyTwoSingletons;
        private ButtonRadio scxTwoSingletons;
        private ButtonRadio sycTwoSingletons;
        private ButtonRadio sxdTwoSingletons;
        private ButtonRadio sxcTwoSingletons;
        private ButtonRadio sydTwoSingletons;
        private GroupBox groupBox1;
        private Label oneSingletonNote;
        /// <summary>
        /// One cached port assignment per layout. AssignPortSetup fills each from the trace,
        /// portPairType_CheckedChanged refreshes each from the buttons, and
        /// setVisiblePortSelectionsBaseOnType loads it back into the buttons when that layout is
        /// shown. Switching layouts therefore restores the ports last set for that layout.
        /// </summary>
        private IPortSetup twoDiffSetup = new PortSetup();
        private IPortSetup twoSingletonSetup = new PortSetup();
        private IPortSetup oneSingletonSetup = new PortSetup();
        private Panel dutPicPanel;
        private PictureBox onediff2SingletonsPic;
        private PictureBox oneDiff1SingletonPic;
        private Button portXAlt;
        private Button selectTraceBtn;
        private Button applyResponse1Dif1Singleton;
        private Button applyResponse1Diff2Singletons;
        private Button applyResponse2diff;
        private GroupBox changeTraceGrpBox;
        /// <summary>
        /// Remembered response per layout, one default of each kind.
        /// UpdateSelectionDueToTraceNumChange overwrites all three from the trace's setups.
        /// </summary>
        private MTEnum.MixedModeEnum lastSelectedTwoDiff = MTEnum.MixedModeEnum.SC1C1;
        private MTEnum.MixedModeEnum lastSelectedOneDiffTwoSingleton = MTEnum.MixedModeEnum.SCC;
        private MTEnum.MixedModeEnum lastSelectedOneDiffOneSingleton = MTEnum.MixedModeEnum.SCC_ONE_S;
        private CheckBox applyToAllTraces;
        /// <summary>
        /// Last response pushed to the buttons through MixedModeResponseType. Apply reads
        /// LastSelectedMixedMode, not this field.
        /// </summary>
        private MTEnum.MixedModeEnum mixedModeResponseType = MTEnum.MixedModeEnum.SC1C1;

        /// <summary>
        /// Only builds the controls; trace data is loaded later, when the control becomes visible.
        /// </summary>
        public MixedModeDlg() {
            InitializeComponent();
        }

        /// <summary>
        /// Loading is tied to visibility: each time the control is shown, it reconnects to the
        /// active channel and reloads from the active trace. The Channels check skips this while
        /// there is no channel collection.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            if (Channels != null) {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Assigning TraceSelectedNum reloads every field and cache from the trace. Only after that
        /// can the radio state be turned into visible panels and port buttons, so these two calls
        /// must run in this order.
        /// </summary>
        protected void updateBaseLocalVariables() {
            TraceSelectedNum = CurrentApp.TraceCollection.ActiveTraceNum;
            setVisiblePortSelectionsBaseOnType();
        }

        /// <summary>
        /// Hiding the control takes the empty branch, so nothing is saved or released when it goes
        /// away.
        /// </summary>
        protected void SubscribeEvents(bool subscribe) {
            if (subscribe) {
                // CurrentApp must be set before the reload, because WorkingTrace reads the trace
                // collection through it.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                updateBaseLocalVariables();
            } else {
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Re-enables the whole control and asks for a repaint.
		/// </summary>
		private void UpdateStatusLabel() {
			Enabled = true;
			Invalidate();
		}



        /// <summary>
        /// Stores the response and checks the one button that shows it, searching across all three
        /// response groups. Each case sets Checked only when it is false, so the button's
        /// CheckedChanged handler is not raised for a value already shown. When the handler is
        /// raised, it records the value through LastSelectedMixedMode under the current
        /// mixedModeType. A value with no case only updates the field.
        /// </summary>
        private MTEnum.MixedModeEnum MixedModeResponseType {
            get { return mixedModeResponseType; }
            set { 
                mixedModeResponseType = value;
                switch (value) {
                    case MTEnum.MixedModeEnum.SD1D1:
                    if(!sd1d1.Checked) { sd1d1.Checked = true; }
                    break;
                    // SCC without a suffix belongs to the two-singleton group, matching the
                    // handler that maps sccTwoSingletons to SCC.
                    case MTEnum.MixedModeEnum.SCC:
                    if(!sccTwoSingletons.Checked) { sccTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC1C1:
                    if(!sc1c1.Checked) { sc1c1.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC1C2:
                    if(!sc1c2.Checked) { sc1c2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC1D1:
                    if(!sc1d1.Checked) { sc1d1.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC1D2:
                    if(!sc1d2.Checked) { sc1d2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC2C1:
                    if(!sc2c1.Checked) { sc2c1.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC2C2:
                    if(!sc2c2.Checked) { sc2c2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC2D1:
                    if(!sc2d1.Checked) { sc2d1.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SC2D2:
                    if(!sc2d2.Checked) { sc2d2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SCC_ONE_S:
                    if(!sccOneSingleton.Checked) { sccOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SCD_ONE_S:
                    if(!scdOneSingleton.Checked) { scdOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SCD_TWO_S:
                    if(!scdTwoSingletons.Checked) { scdTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SCX_ONE_S:
                    if(!scxOneSingleton.Checked) { scxOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SCX_TWO_S:
                    if(!scxTwoSingletons.Checked) { scxTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SCY_TWO_S:
                    if(!scyTwoSingletons.Checked) { scyTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SD1C1:
                    if(!sd1c1.Checked) { sd1c1.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SD1C2:
                    if(!sd1c2.Checked) { sd1c2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SD1D2:
                    if(!sd1d2.Checked) { sd1d2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SD2C1:
                    if(!sd2c1.Checked) { sd2c1.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SD2C2:
                    if(!sd2c2.Checked) { sd2c2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SD2D1:
                    if(!sd2d1.Checked) { sd2d1.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SD2D2:
                    if(!sd2d2.Checked) { sd2d2.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SDC_ONE_S:
                    if(!sdcOneSingleton.Checked) { sdcOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SDC_TWO_S:
                    if(!sdcTwoSingletons.Checked) { sdcTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SDD_ONE_S:
                    if(!sddOneSingleton.Checked) { sddOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SDD_TWO_S:
                    if(!sddTwoSingletons.Checked) { sddTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SDX_ONE_S:
                    if(!sdxOneSingleton.Checked) { sdxOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SDX_TWO_S:
                    if(!sdxTwoSingletons.Checked) { sdxTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SDY_TWO_S:
                    if(!sdyTwoSingletons.Checked) { sdyTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SXC_ONE_S:
                    if(!sxcOneSingleton.Checked) { sxcOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SXC_TWO_S:
                    if(!sxcTwoSingletons.Checked) { sxcTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SXD_ONE_S:
                    if(!sxdOneSingleton.Checked) { sxdOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SXD_TWO_S:
                    if(!sxdTwoSingletons.Checked) { sxdTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SXX_ONE_S:
                    if(!sxxOneSingleton.Checked) { sxxOneSingleton.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SXX_TWO_S:
                    if(!sxxTwoSingletons.Checked) { sxxTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SXY_TWO_S:
                    if(!sxyTwoSingletons.Checked) { sxyTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SYC_TWO_S:
                    if(!sycTwoSingletons.Checked) { sycTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SYD_TWO_S:
                    if(!sydTwoSingletons.Checked) { sydTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SYX_TWO_S:
                    if(!syxTwoSingletons.Checked) { syxTwoSingletons.Checked = true; }
                    break;
                    case MTEnum.MixedModeEnum.SYY_TWO_S:
                    if(!syyTwoSingletons.Checked) { syyTwoSingletons.Checked = true; }
                    break;
                    default:
                    break;
                }
            }
        }

        private MTEnum.MixedModePortPairEnum Pair1For2diff {
            get { return pair1For2diff; }
            set { 
                pair1For2diff = value;
                if (mixedModeType == MTEnum.MixedModeType.TWO_DIFF) {
                    // Starting values handed in by ref; whatever the helper leaves in them is what
                    // the buttons show.
                    MTEnum.PortNumberEnum tempI = MTEnum.PortNumberEnum.PORT1;
                    MTEnum.PortNumberEnum tempJ = MTEnum.PortNumberEnum.PORT2;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref tempI, ref tempJ, value);
                    PortIVal = tempI;
                    PortJVal = tempJ;
                }
            }
        }

        /// <summary>
        /// Second pair of the two-differential layout; its ports go to the X and Y buttons under
        /// the same layout check.
        /// </summary>
        private MTEnum.MixedModePortPairEnum Pair2For2diff {
            get { return pair2For2diff; }
            set { 
                pair2For2diff = value;
                if (mixedModeType == MTEnum.MixedModeType.TWO_DIFF) {
                    MTEnum.PortNumberEnum tempX = MTEnum.PortNumberEnum.PORT1;
                    MTEnum.PortNumberEnum tempY = MTEnum.PortNumberEnum.PORT2;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref tempX, ref tempY, value);
                    PortXVal = tempX;
                    PortYVal = tempY;
                }
            }
        }

        private MTEnum.MixedModePortPairEnum Pair1For1Diff2Singleton {
            get { return pair1For1Diff2Singleton; }
            set { 
                pair1For1Diff2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS) {
                    MTEnum.PortNumberEnum tempI = MTEnum.PortNumberEnum.PORT1;
                    MTEnum.PortNumberEnum tempJ = MTEnum.PortNumberEnum.PORT2;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref tempI, ref tempJ, value);
                    PortIVal = tempI;
                    PortJVal = tempJ;
                }
            }
        }

        private MTEnum.MixedModePortPairEnum Pair1For1Diff1Singleton {
            get { return pair1For1Diff1Singleton; }
            set { 
                pair1For1Diff1Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON) {
                    MTEnum.PortNumberEnum tempI = MTEnum.PortNumberEnum.PORT1;
                    MTEnum.PortNumberEnum tempJ = MTEnum.PortNumberEnum.PORT2;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref tempI, ref tempJ, value);
                    PortIVal = tempI;
                    PortJVal = tempJ;
                }
            }
        }

        /// <summary>
        /// GetSingletonPortPair converts the singleton into one port, starting from PORT3. The
        /// result goes to the X button only in the two-singleton layout.
        /// </summary>
        private MTEnum.MixedModeSingleEndedPortEnum Singleton1For2Singleton {
            get { return singleton1For2Singleton; }
            set {
                singleton1For2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS) {
                    MTEnum.PortNumberEnum tempX = MTEnum.PortNumberEnum.PORT3;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref tempX, value);
                    PortXVal = tempX;
                }
            }
        }

        /// <summary>
        /// Second singleton of that layout; its port goes to the Y button.
        /// </summary>
        private MTEnum.MixedModeSingleEndedPortEnum Singleton2For2Singleton {
            get { return singleton2For2Singleton; }
            set {
                singleton2For2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS) {
                    MTEnum.PortNumberEnum tempY = MTEnum.PortNumberEnum.PORT3;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref tempY, value);
                    PortYVal = tempY;
                }
            }
        }

        /// <summary>
        /// The result goes to portXAlt, the only singleton button visible in the one-singleton
        /// layout, rather than to portX.
        /// </summary>
        private MTEnum.MixedModeSingleEndedPortEnum Singleton1For1Singleton {
            get { return singleton1For1Singleton; }
            set {
                singleton1For1Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON) {
                    MTEnum.PortNumberEnum tempX = MTEnum.PortNumberEnum.PORT3;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref tempX, value);
                    PortXValAlt = tempX;
                }
            }
        }
		/// <summary>
		/// Every port setter passes the value through ValidatePort and then repaints its button's
		/// text and colour, so the field and the button stay in step. The click handlers step ports
		/// only through these setters.
		/// </summary>
		private MTEnum.PortNumberEnum PortIVal {
			get { return portIVal; }
			set {
				portIVal = ValidatePort(value);
				portI.Text = GetPortStr(portIVal);
				portI.BackColor = GetPortColor(portIVal);
			}
		}

		private MTEnum.PortNumberEnum PortJVal {
			get { return portJVal; }
			set {
				portJVal = ValidatePort(value);
				portJ.Text = GetPortStr(portJVal);
				portJ.BackColor = GetPortColor(portJVal);
			}
		}

		private MTEnum.PortNumberEnum PortXVal {
			get { return portXVal; }
			set {
				portXVal = ValidatePort(value);
				portX.Text = GetPortStr(portXVal);
				portX.BackColor = GetPortColor(portXVal);
			}
		}

		private MTEnum.PortNumberEnum PortXValAlt {
			get { return portXValAlt; }
			set {
				portXValAlt = ValidatePort(value);
				portXAlt.Text = GetPortStr(portXValAlt);
				portXAlt.BackColor = GetPortColor(portXValAlt);
			}
		}

		private MTEnum.PortNumberEnum PortYVal {
			get { return portYVal; }
			set {
				portYVal = ValidatePort(value);
				portY.Text = GetPortStr(portYVal);
				portY.BackColor = GetPortColor(portYVal);
			}
		}

        /// <summary>
        /// Only NONE is changed, to PORT1; every other value is kept as given. This is what brings
        /// a click that steps onto NONE back to the first port.
        /// </summary>
        private MTEnum.PortNumberEnum ValidatePort(MTEnum.PortNumberEnum p) {
            MTEnum.PortNumberEnum response = p;
            if (p == MTEnum.PortNumberEnum.NONE) response = MTEnum.PortNumberEnum.PORT1;
            return response;
        }

        /// <summary>
        /// Values other than the four ports keep the N/A text, as NONE does.
        /// </summary>
        private string GetPortStr(MTEnum.PortNumberEnum p) {
            string str = "N/A";
            switch (p) {
                case MTEnum.PortNumberEnum.PORT1:
                str = "Port 1";
                break;
                case MTEnum.PortNumberEnum.PORT2:
                str = "Port 2";
                break;
                case MTEnum.PortNumberEnum.PORT3:
                str = "Port 3";
                break;
                case MTEnum.PortNumberEnum.PORT4:
                str = "Port 4";
                break;
                case MTEnum.PortNumberEnum.NONE:
                str = "N/A";
                break;
                default:
                break;
                }                
            return str;
        }

        /// <summary>
        /// Shows, in the blue label, the port summary text stored in the working trace's setup for
        /// the given layout. Any other type leaves the label unchanged.
        /// </summary>
        private void UpdatePortLabel(MTEnum.MixedModeType t) {
            switch (t) {
                    case MTEnum.MixedModeType.TWO_DIFF:
                    portLO.Text = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.PortLabel;
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON:
                    portLO.Text = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.PortLabel;
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS:
                    portLO.Text = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.PortLabel;
                    break;
                    default:
                    break;
            }
        }

        /// <summary>
        /// Unknown ports fall back to yellow, the same colour as port 1.
        /// </summary>
        private Color GetPortColor(MTEnum.PortNumberEnum p) {
            Color col = System.Drawing.Color.Yellow;
            switch (p) {
                case MTEnum.PortNumberEnum.PORT1:
                col = Port1Color;
                break;
                case MTEnum.PortNumberEnum.PORT2:
                col = Port2Color;
                break;
                case MTEnum.PortNumberEnum.PORT3:
                col = Port3Color;
                break;
                case MTEnum.PortNumberEnum.PORT4:
                col = Port4Color;
                break;
                default:
                break;
            }
            return col;
        }
        /// <summary>
        /// These colours match the designer's initial button colours, so a reloaded dialog looks
        /// the same as a fresh one. The validation message relies on this colour coding.
        /// </summary>
        private Color Port1Color {
            get { return Color.Yellow; }
        }

        private Color Port2Color {
            get { return Color.FromArgb(128, 255, 128); }
        }

        private Color Port3Color {
            get { return Color.FromArgb(255, 192, 128);}
        }

        private Color Port4Color {
            get { return Color.FromArgb(128, 255, 255);}
        }


        /// <summary>
        /// Shared by the three layout radios. It runs for each radio whose state changes, so one
        /// switch of layout calls it more than once. mixedModeType still names the layout on show
        /// until setVisiblePortSelectionsBaseOnType updates it. So the switch first files the
        /// current button ports into that layout's cache and puts that layout's stored response on
        /// its button; only then are the new layout's ports loaded.
        /// </summary>
        private void portPairType_CheckedChanged(object sender, EventArgs e) {

            switch (MixedModeType) {
                case MTEnum.MixedModeType.TWO_DIFF:
                twoDiffSetup.AssignPorts(portIVal, portJVal, portXVal, portYVal);
                MixedModeResponseType = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.ResponseType;
                twoDiffPortGrpBox.Text = "Assign DUT Ports to VNA Ports(2 Diff)";
                break;
                case MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS:
                twoSingletonSetup.AssignPorts(portIVal, portJVal, portXVal, portYVal);
                MixedModeResponseType = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.ResponseType;
                twoDiffPortGrpBox.Text = "Assign DUT Ports to VNA Ports(1 Diff, 2 Singletons)";
                break;
                case MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON:
                // This layout keeps its singleton on portXValAlt and has no fourth port, so NONE
                // fills the last slot.
                OneSingletonSetup.AssignPorts(portIVal, portJVal, portXValAlt, MTEnum.PortNumberEnum.NONE);
                MixedModeResponseType = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.ResponseType;
                twoDiffPortGrpBox.Text = "Assign DUT Ports to VNA Ports(1 Diff, 1 Singletons)";
                break;
                default:
                break;
            }            
            // Reads the radios rather than mixedModeType, so it follows whichever radio is checked
            // now.
            setVisiblePortSelectionsBaseOnType();
        }

        /// <summary>
        /// Picks the layout from the radios, testing two singletons first, then one singleton, with
        /// two differential pairs as the fallback when neither is checked. Each branch hides the
        /// other two response groups and pictures and shows the matching port buttons. It sets
        /// MixedModeType, which also updates the port label, and then loads that layout's cached
        /// ports into the buttons.
        /// </summary>
        private void setVisiblePortSelectionsBaseOnType() {

            if (diffAndSingletonRadioBtn.Checked) {
                selectResponseOneSingleton.Visible = false;
                selectResponseTwoSingletons.Visible = true;
                selectResponseTwoDiff.Visible = false;
                portY.Enabled = true;
                portXAlt.Visible = false;
                portX.Visible = true;
                portY.Visible = true;
                oneDiff1SingletonPic.Visible = false;
                onediff2SingletonsPic.Visible = true;
                twoDiffPic.Visible = false;
                // The radio for this layout is already checked here, so the MixedModeType setter
                // does not raise the radio handler again.
                MixedModeType = MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS;
                PortIVal = twoSingletonSetup.PortI;
                PortJVal = twoSingletonSetup.PortJ;
                PortXVal = twoSingletonSetup.PortX;
                PortYVal = twoSingletonSetup.PortY;
            } else if (diffAndOneSingletonRadioBtn.Checked) {
                selectResponseOneSingleton.Visible = true;
                selectResponseTwoSingletons.Visible = false;
                selectResponseTwoDiff.Visible = false;
                // This layout uses portXAlt instead of portX and has no Y port, so Y is both
                // hidden and disabled.
                portY.Enabled = false;
                portXAlt.Visible = true;
                portX.Visible = false;
                portY.Visible = false;
                oneDiff1SingletonPic.Visible = true;
                onediff2SingletonsPic.Visible = false;
                twoDiffPic.Visible = false;
                MixedModeType = MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON;
                PortIVal = OneSingletonSetup.PortI;
                PortJVal = OneSingletonSetup.PortJ;
                PortXValAlt = OneSingletonSetup.PortX;
            } else {
                selectResponseOneSingleton.Visible = false;
                selectResponseTwoSingletons.Visible = false;
                selectResponseTwoDiff.Visible = true;
                portY.Enabled = true;
                portXAlt.Visible = false;
                portX.Visible = true;
                portY.Visible = true;
                oneDiff1SingletonPic.Visible = false;
                onediff2SingletonsPic.Visible = false;
                twoDiffPic.Visible = true;
                MixedModeType = MTEnum.MixedModeType.TWO_DIFF;
                PortIVal = twoDiffSetup.PortI;
                PortJVal = twoDiffSetup.PortJ;
                PortXVal = twoDiffSetup.PortX;
                PortYVal = twoDiffSetup.PortY;
            }
        }

        /// <summary>
        /// Keeps the layout radios in step with the field. A radio is checked only if it is not
        /// already. Checking it raises portPairType_CheckedChanged, which comes back here through
        /// setVisiblePortSelectionsBaseOnType, and this guard is what ends that loop. The port
        /// label is refreshed on every assignment.
        /// </summary>
        private MTEnum.MixedModeType MixedModeType {
            get { return mixedModeType; }
            set {
                mixedModeType = value;

                switch (value) {
                    case MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON:
                    if (!diffAndOneSingletonRadioBtn.Checked) {diffAndOneSingletonRadioBtn.Checked = true;}
                    break;
                    case MTEnum.MixedModeType.TWO_DIFF:
                    if (!twoDiffRadioBtn.Checked) {twoDiffRadioBtn.Checked = true;}
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS:
                    if(!diffAndSingletonRadioBtn.Checked) {diffAndSingletonRadioBtn.Checked = true; }
                    break;
                    default:
                    break;
                }
                UpdatePortLabel(value);
            }
        }

        /// <summary>
        /// Each click moves the port one enum step up and repaints the button. For example, Port 2
        /// clicked once becomes PORT3 and takes the port 3 colour; a step onto NONE returns to
        /// PORT1 through ValidatePort. The click also enables the port Apply button.
        /// </summary>
        private void portI_Click(object sender, EventArgs e) {
            HandlePortClick();
            PortIVal = PortIVal+1;
        }

        private void portJ_Click(object sender, EventArgs e) {
            HandlePortClick();
            PortJVal = PortJVal+1;
        }

        private void portX_Click(object sender, EventArgs e) {
            HandlePortClick();
            PortXVal = PortXVal+1;
        }

        private void portY_Click(object sender, EventArgs e) {
            HandlePortClick();
            PortYVal = PortYVal+1;
        }

        /// <summary>
        /// Steps the one-singleton layout's own singleton button, leaving portXVal for the other
        /// layouts unchanged.
        /// </summary>
        private void portXAlt_Click(object sender, EventArgs e) {
            HandlePortClick();
            PortXValAlt = PortXValAlt + 1;
        }

        /// <summary>
        /// Raised for the button being checked and for any button being unchecked; only the checked
        /// one is recorded. Each control's designer Name is matched to a response, so a renamed
        /// control would no longer have its selection stored.
        /// </summary>
        private void twoDiffResponseSelect_CheckedChanged(object sender, EventArgs e) {
            ButtonRadio b = (ButtonRadio)(sender);
            if (b.Checked)
                switch (((ButtonRadio)sender).Name) {
                    case "sc1c1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1C1;
                    break;
                    case "sc1c2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1C2;
                    break;
                    case "sc1d1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1D1;
                    break;
                    case "sc1d2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC1D2;
                    break;
                    case "sc2c1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2C1;
                    break;
                    case "sc2c2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2C2;
                    break;
                    case "sc2d1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2D1;
                    break;
                    case "sc2d2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SC2D2;
                    break;
                    case "sd1c1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1C1;
                    break;
                    case "sd1c2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1C2;
                    break;
                    case "sd1d1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1D1;
                    break;
                    case "sd1d2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD1D2;
                    break;
                    case "sd2c1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2C1;
                    break;
                    case "sd2c2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2C2;
                    break;
                    case "sd2d1":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2D1;
                    break;
                    case "sd2d2":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SD2D2;
                    break;
                default:
                    break;
                }
        }

        /// <summary>
        /// Same scheme for the two-singleton group. The stored value goes into whichever layout
        /// field mixedModeType selects at that moment.
        /// </summary>
        private void twoSingletonsResponseSelect_CheckedChanged(object sender, EventArgs e) {
            ButtonRadio b = (ButtonRadio)(sender);
            if (b.Checked)
                switch (((ButtonRadio)sender).Name) {
                    case "sxxTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXX_TWO_S;
                    break;
                    case "sxyTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXY_TWO_S;
                    break;
                    case "syxTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYX_TWO_S;
                    break;
                    case "syyTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYY_TWO_S;
                    break;
                    case "sxdTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXD_TWO_S;
                    break;
                    case "sxcTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXC_TWO_S;
                    break;
                    case "sydTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYD_TWO_S;
                    break;
                    case "sycTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYC_TWO_S;
                    break;
                    case "sdxTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDX_TWO_S;
                    break;
                    case "sdyTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDY_TWO_S;
                    break;
                    case "scxTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCX_TWO_S;
                    break;
                    case "scyTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCY_TWO_S;
                    break;
                    case "sccTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCC;
                    break;
                    case "scdTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCD_TWO_S;
                    break;
                    case "sdcTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDC_TWO_S;
                    break;
                    case "sddTwoSingletons":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDD_TWO_S;
                    break;
                    default:
                    break;
                }
        }

        /// <summary>
        /// Same scheme for the one-singleton group. Its buttons are matched by their OneSingleton
        /// names.
        /// </summary>
        private void oneSingletonResponseSelect_CheckedChanged(object sender, EventArgs e) {
            ButtonRadio b = (ButtonRadio)sender;
            if (b.Checked) {
                switch (b.Name) {
                    case "sxxOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXX_ONE_S;
                    break;
                    case "sxyOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXY_TWO_S;
                    break;
                    case "syxOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYX_TWO_S;
                    break;
                    case "syyOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYY_TWO_S;
                    break;
                    case "sxdOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXD_ONE_S;
                    break;
                    case "sxcOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SXC_ONE_S;
                    break;
                    case "sydOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYD_TWO_S;
                    break;
                    case "sycOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SYC_TWO_S;
                    break;
                    case "sdxOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDX_ONE_S;
                    break;
                    case "sdyOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDY_TWO_S;
                    break;
                    case "scxOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCX_ONE_S;
                    break;
                    case "scyOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCY_TWO_S;
                    break;
                    case "sccOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCC_ONE_S;
                    break;
                    case "scdOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SCD_ONE_S;
                    break;
                    case "sdcOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDC_ONE_S;
                    break;
                    case "sddOneSingleton":
                    LastSelectedMixedMode = MTEnum.MixedModeEnum.SDD_ONE_S;
                    break;
                    default:
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the trace picker modally, seeded with the current trace, and then assigns the
        /// trace it reports. Assigning through TraceSelectedNum reloads everything from that trace,
        /// replacing port choices that were not yet applied, even when the same trace comes back.
        /// </summary>
        private void selectTraceBtn_Click(object sender, EventArgs e) {
            DialogResult dr = DialogResult.None;

            TraceSelectionDlg tsd = new TraceSelectionDlg(SystemControl.ColorConfig, traceSelectedNum);
            dr = tsd.ShowDialog();
            TraceSelectedNum = tsd.TraceSelected; 
        }

        /// <summary>
        /// The field is set first, because the reload reaches the trace through WorkingTrace, which
        /// reads traceSelectedNum.
        /// </summary>
        private MTEnum.TraceEnum TraceSelectedNum {
            get { return traceSelectedNum; }
            set {
                traceSelectedNum = value;
                selectTraceBtn.Text = GetAppropriateTraceString(value);
                UpdateSelectionDueToTraceNumChange();
            }
        }

        /// <summary>
        /// Covers traces 1 to 16; any other value shows Tr 1.
        /// </summary>
        private string GetAppropriateTraceString(MTEnum.TraceEnum tr) {
            string s = @"Tr 1";
            switch (tr) {
                case MTEnum.TraceEnum.TRACE_1:
                s = @"Tr 1";
                break;
                case MTEnum.TraceEnum.TRACE_2:
                s = @"Tr 2";
                break;
                case MTEnum.TraceEnum.TRACE_3:
                s = @"Tr 3";
                break;
                case MTEnum.TraceEnum.TRACE_4:
                s = @"Tr 4";
                break;
                case MTEnum.TraceEnum.TRACE_5:
                s = @"Tr 5";
                break;
                case MTEnum.TraceEnum.TRACE_6:
                s = @"Tr 6";
                break;
                case MTEnum.TraceEnum.TRACE_7:
                s = @"Tr 7";
                break;
                case MTEnum.TraceEnum.TRACE_8:
                s = @"Tr 8";
                break;
                case MTEnum.TraceEnum.TRACE_9:
                s = @"Tr 9";
                break;
                case MTEnum.TraceEnum.TRACE_10:
                s = @"Tr 10";
                break;
                case MTEnum.TraceEnum.TRACE_11:
                s = @"Tr 11";
                break;
                case MTEnum.TraceEnum.TRACE_12:
                s = @"Tr 12";
                break;
                case MTEnum.TraceEnum.TRACE_13:
                s = @"Tr 13";
                break;
                case MTEnum.TraceEnum.TRACE_14:
                s = @"Tr 14";
                break;
                case MTEnum.TraceEnum.TRACE_15:
                s = @"Tr 15";
                break;
                case MTEnum.TraceEnum.TRACE_16:
                s = @"Tr 16";
                break;
            }
            return s;
        }

        /// <summary>
        /// The port Apply button starts disabled after each trace load. The first port click, or
        /// ticking apply-to-all, enables it.
        /// </summary>
        private void HandlePortClick() {
            if (!donePortSelection.Enabled) donePortSelection.Enabled = true;
        }

        private bool CheckPortIsEqual(MTEnum.PortNumberEnum p1, MTEnum.PortNumberEnum p2) {
            bool response = false;
            if (p1 == p2) response = true;
            return response;
        }

        /// <summary>
        /// Checks all six pairings among I, J, X and Y. Once one pair matches, the if blocks skip
        /// the later checks, since the result cannot become true again. Example: I=1, J=2, X=3, Y=3
        /// passes the first five checks and fails on X equal to Y, so the error box is shown and
        /// false is returned. The two-singleton layout also uses this check, because it uses the
        /// same four ports.
        /// </summary>
        private bool ValidatePortSelectionForTwoPairs() {
            bool success = true;
                success = CheckPortIsEqual(PortIVal, PortJVal) ? false : success;
                success = CheckPortIsEqual(PortIVal, PortYVal) ? false : success;
                success = CheckPortIsEqual(PortIVal, PortXVal) ? false : success;
            if (success) {
                success = CheckPortIsEqual(PortJVal, PortXVal) ? false : success;
                success = CheckPortIsEqual(PortJVal, PortYVal) ? false : success;
            }
            if (success)
                success = CheckPortIsEqual(PortXVal, PortYVal) ? false : success;

            if (!success) {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return success;
        }

        /// <summary>
        /// Writes two pairs built from the button ports. With apply-to-all, every trace in the
        /// application gets the pairs, the two-differential type and the MIXED_MODE response.
        /// Otherwise only the working trace gets the type and pairs, and its response is left as it
        /// was. Exceptions are swallowed here, so the log in donePortSelection_Click never receives
        /// them.
        /// </summary>
        private void HandleDonePortSelectionForTwoPairs() {
            try {
                if (ValidatePortSelectionForTwoPairs()) {
                    if (applyToAllTraces.Checked) {
                        MTEnum.MixedModePortPairEnum pair1 = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal);
                        MTEnum.MixedModePortPairEnum pair2 = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortXVal, PortYVal);
                        foreach (ITrace tr in CurrentApp.TraceCollection) {
                            tr.MixedModePortSettings.TwoDifferentialSetup.AssignPortSelection(pair1, pair2);
                            tr.MixedMode.SetType(MTEnum.MixedModeType.TWO_DIFF);
                            tr.SetResponse(MTEnum.ResponseEnum.MIXED_MODE);
                        }
                    } else {
                        WorkingTrace.MixedMode.SetType(MTEnum.MixedModeType.TWO_DIFF);
                        WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.AssignPortSelection(AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal), AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortXVal, PortYVal));
                    }
                    
                    // Refreshes the label from the working trace, which both branches have just
                    // updated.
                    UpdatePortLabel(MTEnum.MixedModeType.TWO_DIFF);
                }

            } catch (Exception) {

            } finally {
                // Set whether validation failed, the write succeeded or an exception was
                // swallowed.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow for one pair and two singletons. X becomes the first single-ended port and Y
        /// the second, in that order, after the same four-port uniqueness check.
        /// </summary>
        private void HandleDonePortSelectionForTwoSingletons() {
            try {
                if (ValidatePortSelectionForTwoPairs()) {
                    if (applyToAllTraces.Checked) {
                        MTEnum.MixedModePortPairEnum pair = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal);
                        MTEnum.MixedModeSingleEndedPortEnum port3 = AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXVal);
                        MTEnum.MixedModeSingleEndedPortEnum port4 = AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortYVal);
                        foreach (ITrace tr in CurrentApp.TraceCollection) {
                            tr.MixedModePortSettings.OneDiffTwoSingletonsSetup.AssignPortSelection(pair, port3, port4);
                            tr.MixedMode.SetType(MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS);
                            tr.SetResponse(MTEnum.ResponseEnum.MIXED_MODE);
                        }
                    } else {
                        WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.AssignPortSelection(AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal), AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXVal), AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortYVal));
                        WorkingTrace.MixedMode.SetType(MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS);
                    }
                    
                    UpdatePortLabel(MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS);
                }

            } catch (Exception) {

            } finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Only three ports take part: I, J and the alternate singleton. Y is not checked, because
        /// this layout does not use it. Example: I=1, J=2, alternate=1 fails on the second check.
        /// </summary>
        private bool ValidatePortSelectionForOneSingleton() {
            bool success = true;
            success = CheckPortIsEqual(PortIVal, PortJVal) ? false : success;
            success = CheckPortIsEqual(PortIVal, PortXValAlt) ? false : success;
            success = CheckPortIsEqual(PortJVal, PortXValAlt) ? false : success;

            if (!success) {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return success;
        }
        
        /// <summary>
        /// Same flow for one pair and one singleton, taking the singleton from portXValAlt.
        /// </summary>
        private void HandleDonePortSelectionForOneSingleton() {
            try {
                if (ValidatePortSelectionForOneSingleton()) {
                    if (applyToAllTraces.Checked) {
                        MTEnum.MixedModePortPairEnum pair = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal);
                        MTEnum.MixedModeSingleEndedPortEnum port = AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXValAlt);
                        foreach (ITrace tr in CurrentApp.TraceCollection) {
                            tr.MixedModePortSettings.OneDiffOneSingletonSetup.AssignPortSelection(pair, port);
                            tr.MixedMode.SetType(MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON);
                            tr.SetResponse(MTEnum.ResponseEnum.MIXED_MODE);
                        }
                    } else {
                        WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.AssignPortSelection(AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal), AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXValAlt));
                        WorkingTrace.MixedMode.SetType(MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON);
                    }
                    
                    UpdatePortLabel(MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON);
                }

            } catch (Exception) {

            } finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Dispatches on the layout on show; an unknown layout does nothing but still sets
        /// SendCommit. The three handlers catch their own exceptions, so this log covers only
        /// failures outside them.
        /// </summary>
        private void donePortSelection_Click(object sender, EventArgs e) {
            try {
                switch (MixedModeType) {
                    case MTEnum.MixedModeType.TWO_DIFF:
                    HandleDonePortSelectionForTwoPairs();
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS:
                    HandleDonePortSelectionForTwoSingletons();
                    break;
                    case MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON:
                    HandleDonePortSelectionForOneSingleton();
                    break;
                } 
            } catch (Exception ex) {
                WriteErrorToEventLog("Exception caught in donePortSelectionClick of MixedModeDlg.", ex);
            } finally {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared by all three response Apply buttons; only the group for the current layout is
        /// visible. It writes that layout's remembered response, read at click time, to the working
        /// trace only, ignoring apply-to-all, and switches the trace's response to MIXED_MODE.
        /// </summary>
        private void applyResponse_Click(object sender, EventArgs e) {
            try {
                WorkingTrace.MixedMode.ResponseType = LastSelectedMixedMode; 
                WorkingTrace.SetResponse(MTEnum.ResponseEnum.MIXED_MODE); 
            } catch (Exception ex) {
                WriteErrorToEventLog("Exception caught in applyResponseClick of MixedModeDlg.", ex);
            } finally {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Reloads the dialog from the working trace. The port Apply button is disabled and
        /// apply-to-all is cleared, so nothing is written until the user acts again. The type is
        /// set first, because the pair and singleton setters below refresh the buttons only for the
        /// current layout. Each AssignPortSetup call follows its own setters, since it reads those
        /// properties.
        /// </summary>
        private void UpdateSelectionDueToTraceNumChange() {
            donePortSelection.Enabled = false;
            applyToAllTraces.Checked = false;
            // Setting the type and the response may check radios whose handlers write the caches
            // and the remembered response. The AssignPortSetup calls and the last three
            // assignments below then overwrite those values with the trace's stored ones.
            MixedModeType = WorkingTrace.MixedMode.Type;
            MixedModeResponseType = WorkingTrace.MixedMode.ResponseType;

            Singleton1For1Singleton = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.SingleEndedPort1;
            Pair1For1Diff1Singleton = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.Pair1;
            AssignPortSetup(MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON);
 
            Singleton1For2Singleton = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort1;
            Singleton2For2Singleton = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort2;
            Pair1For1Diff2Singleton = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.Pair1;
            AssignPortSetup(MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS);
            
            Pair1For2diff = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.Pair1;
            Pair2For2diff = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.Pair2;
            AssignPortSetup(MTEnum.MixedModeType.TWO_DIFF);

            // Written to the fields directly, not through LastSelectedMixedMode, so all three
            // layouts are refreshed whatever mixedModeType is.
            lastSelectedOneDiffOneSingleton = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.ResponseType;
            lastSelectedOneDiffTwoSingleton = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.ResponseType;
            lastSelectedTwoDiff = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.ResponseType;

        }  
        /// <summary>
        /// Rebuilds one layout's cached ports from the stored pair and singleton properties,
        /// without touching the buttons. The temporaries start at PORT1 and the helpers fill them
        /// by ref. The one-singleton layout has no fourth port and stores NONE there.
        /// </summary>
        private void AssignPortSetup(MTEnum.MixedModeType type) {

            MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.PORT1;
            MTEnum.PortNumberEnum p2 = MTEnum.PortNumberEnum.PORT1;
            MTEnum.PortNumberEnum p3 = MTEnum.PortNumberEnum.PORT1;
            MTEnum.PortNumberEnum p4 = MTEnum.PortNumberEnum.PORT1;

            switch (type) {
                case MTEnum.MixedModeType.ONE_DIFF_1_SINGLETON:
                AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, Pair1For1Diff1Singleton);
                AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref p3, Singleton1For1Singleton);
                oneSingletonSetup.AssignPorts(p1, p2, p3, MTEnum.PortNumberEnum.NONE);
                break;
                case MTEnum.MixedModeType.ONE_DIFF_2_SINGLETONS:
                AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, Pair1For1Diff2Singleton);
                AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref p3, Singleton1For2Singleton);
                AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref p4, Singleton2For2Singleton);
                twoSingletonSetup.AssignPorts(p1, p2, p3, p4);
                break;
                case MTEnum.MixedModeType.TWO_DIFF:                        
                AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, Pair1For2diff);
                AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p3, ref p4, Pair2For2diff);
                twoDiffSetup.AssignPorts(p1, p2, p3, p4);
                break;
                default:
                break;
            }
        }

        #region implementation of IPortSetup Property only
        /// <summary>
        /// Exposes the three caches within the assembly. The dialog reads and fills these objects
        /// through the fields or these properties, so replacing one changes what the dialog uses
        /// from then on.
        /// </summary>
        internal IPortSetup TwoDiffSetup {
            get { return twoDiffSetup; }
            set { twoDiffSetup = value; }
        }

        internal IPortSetup TwoSingletonSetup {
            get { return twoSingletonSetup; }
            set { twoSingletonSetup = value; }
        }

        internal IPortSetup OneSingletonSetup {
            get { return oneSingletonSetup; }
            set { oneSingletonSetup = value; }
        }
        #endregion
        /// <summary>
        /// Ticking apply-to-all enables the port Apply button, so the current ports can be pushed
        /// to every trace without clicking a port first. Unticking leaves the button as it is.
        /// </summary>
        private void applyToAllTraces_CheckedChanged(object sender, EventArgs e) {
            if (applyToAllTraces.Checked) {
                if (!donePortSelection.Enabled) donePortSelection.Enabled = true;
            }
        }


    }//public class MixedModeDlg
}//namespace SolriFen.TablesDialogsComponents.Dialogs
