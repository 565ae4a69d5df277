/*
 * Builds a tabbed dialog that edits time-domain measurement settings for up to sixteen display
 * traces of the active channel's application. Each trace has one prebuilt TraceTabPanel, and a
 * trailing '+' tab adds a trace. The Init* methods, called through InitOneTraceTab, fill each
 * panel from its trace. The matching Update* methods write the panel back when Apply, OK or Apply
 * All is pressed, and each write pass ends with Commit and Autoscale. Tab position equals trace
 * index throughout, so tabCtrlTD.SelectedIndex doubles as the trace number, and a coupling row
 * pairs two traces through each panel's one-based TraceCouple value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;

using AC_MiddleTierPublic;

using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs.Time_Domain;
using SolriFen.TablesDialogsComponents.DialogItems;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog that owns the panel and tab arrays, the trace count it last saw, and the coupling row
    /// shared by all tabs.
    /// </summary>
    public class TDMeasurementSetup : BaseDialogControl
    {
        private Button btnApplyTD;
        private Button btnOkTD;
        private Button btnCancelTD;

        /// <summary>
        /// Sixteen panels, one per possible trace, built once by BaseInitTabsPanels and reused.
        /// Index i always belongs to trace i, captioned TR(i+1), and the array keeps all sixteen
        /// even when fewer traces are shown.
        /// </summary>
        private TraceTabPanel[] panels = new TraceTabPanel[16];
        /// <summary>
        /// Tab pages paired with the panels by index. Only the first traceCount of them sit in
        /// tabCtrlTD at a time, and the '+' tab always follows them.
        /// </summary>
        private TabPage[] tabs = new TabPage[16];
        /// <summary>
        /// Page order is trace order: page i shows panels[i] for trace i, and the last page is the
        /// '+' tab.
        /// </summary>
        public TabControl tabCtrlTD;

        /// <summary>
        /// Copy of the application's NumberOfDisplayTrace as last seen. It starts at 0, so the
        /// first InitTraceTabs call rebuilds the tab strip. It also bounds the loops in Apply All
        /// and TraceNum_ValueChange.
        /// </summary>
        private int traceCount = 0;
        private Button btnApplyAll;
        /// <summary>
        /// Used as both the caption and the Name of the trailing tab.
        /// tabCtrlTD_SelectedIndexChanged compares the Name to tell the add-a-trace tab from a
        /// trace tab.
        /// </summary>
        String NEWTAB_NAME = "    +     ";
        private GroupBox TraceCplGroupBox;
        private Label freqTGLabel;
        private Label traceNoLabel;
        private Label cplTracesLabel;
        private Panel panel4;
        /// <summary>
        /// Enable/Disable pair for trace coupling. Both radios raise CheckedChanged into
        /// eblCoupling_CheckedChanged, which decides whether the partner spinner can be used.
        /// </summary>
        public SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio diseblCoupling;
        public SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio eblCoupling;
        /// <summary>
        /// Spinner that picks the partner trace, one-based, from 1 up to the number of display
        /// traces. Only its first tool-strip item performs the coupling, through TraceNum_Click.
        /// </summary>
        private SpinGroup traceNum;
        private Panel panel3;
        /// <summary>
        /// ON/OFF pair for frequency-with-time-gate on the partner. TraceNum_Click reads onBtnFTG
        /// when deciding the partner's domain mode.
        /// </summary>
        public SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio offBtnFTG;
        public SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio onBtnFTG;

        public TDMeasurementSetup()
        {
            // InitializeComponent has to run first, because the hooks, limits and panel setup
            // below reach into controls it creates, including the tab control that InitTraceTabs
            // fills.
            InitializeComponent();

            // add event handler for display type changes in spinners, code behind... otherwise spinner unitType and displayTypecomboboxes need to be changed together
            traceNum.unitToolStrip.Items[0].Click += new EventHandler(TraceNum_Click);

            // A value change only re-checks whether coupling to the chosen number is allowed. The
            // coupling itself happens only when the tool-strip item is clicked.
            traceNum.numericUpDown.ValueChanged += new EventHandler(TraceNum_ValueChange);
            // The bounds start at the panel array's size of 16. InitTraceTabs and the add-trace
            // path narrow Maximum to the real trace count.
            traceNum.numericUpDown.Minimum = 1;
            traceNum.numericUpDown.Maximum = 16;
            traceNum.numericUpDown.Value = 1;

            // All sixteen panels must exist before InitTraceTabs indexes them.
            BaseInitTabsPanels();
            // Two ports is only a starting layout; OnShown initialises again with the instrument's
            // port count. traceCount then already matches, so that later call takes the
            // re-initialise branch and keeps the existing tabs.
            InitTraceTabs(2);   // set for VNA
        }

        void BaseInitTabsPanels()
        {
            // Clearing drops only the references to earlier panels and tabs. Every slot is
            // recreated in the loop, so this method rebuilds the whole set.
            Array.Clear(panels, 0, panels.Length);
            Array.Clear(tabs, 0, tabs.Length);

            for (int i = 0; i < 16; i++)
            {
                // set up panels to be populated
                string TrNum = "  TR" + (i + 1) + "    ";
                // Captions run from TR1 to TR16 with spaces on both sides to widen the tab; for
                // example, i = 0 gives '  TR1    '.
                panels[i] = new TraceTabPanel();

                tabs[i] = new TabPage(TrNum);
                tabs[i].SuspendLayout();

                // set up panels
                panels[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                panels[i].BackColor = Color.Transparent;
                panels[i].BackgroundImageLayout = ImageLayout.Center;
                panels[i].Location = new Point(7, 6);
                panels[i].Name = "traceTabPanel" + (i + 1);
                panels[i].TabIndex = i;
                // The low-pass and band-pass radios of every panel share one handler. That handler
                // reads the selected tab's panel, not the sender, so a change on a hidden panel
                // still re-evaluates the visible one.
                panels[i].rbtnTDLowPass.CheckedChanged += new System.EventHandler(this.TDLowBandPass_CheckedChanged);
                panels[i].rbtnTDBandPass.CheckedChanged += new System.EventHandler(this.TDLowBandPass_CheckedChanged);
                // Every panel starts with a two-port response layout. InitTraceTabs and the
                // add-trace path call InitResponse again with the real port count.
                panels[i].InitResponse(2);

                tabs[i].BackColor = Color.Transparent;
                // The panel goes into its tab here, once. The tab itself joins tabCtrlTD only when
                // its trace is shown.
                tabs[i].Controls.Add(panels[i]);
                tabs[i].Location = new Point(4, 22);
                tabs[i].Name = "tdTraceTab" + (i + 1);
                tabs[i].Padding = new Padding(0);
                tabs[i].Size = new Size(800, 600);
                tabs[i].UseVisualStyleBackColor = true;
                // ResumeLayout(false) lifts the suspension without running the pending layout yet.
                tabs[i].ResumeLayout(false);
            }

        }

        void InitTraceTabs(int NumPorts)
        {
            // The active channel's application is read again on every call. All Init* and Update*
            // methods then work on this CurrentApp.
            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            // The tabs are rebuilt only when the displayed trace count differs from the last one
            // seen; otherwise the existing tabs are just refreshed. For example, traceCount 0 with
            // 4 displayed traces rebuilds TR1 to TR4 plus '+', and a later call with 4 traces only
            // refreshes.
            if (traceCount != CurrentApp.TraceCollection.NumberOfDisplayTrace)
            {
                tabCtrlTD.SuspendLayout();
                // Clearing removes the pages from the control without disposing them, so the
                // prebuilt pages in tabs can be added again.
                tabCtrlTD.Controls.Clear();

                traceCount = CurrentApp.TraceCollection.NumberOfDisplayTrace;
                // The partner spinner may not name a trace that has no tab.
                traceNum.numericUpDown.Maximum = CurrentApp.TraceCollection.NumberOfDisplayTrace;

                for (int i = 0; i < traceCount; i++)
                {
                    // initialize this trace settings
                    panels[i].InitResponse(NumPorts);

                    //draw tab
                    tabCtrlTD.Controls.Add(tabs[i]);
                    // InitResponse runs before this so the panel already has the response buttons
                    // for the port count when InitTraceTabResponse checks one of them.
                    InitOneTraceTab(i);
                }
                //create last tab
                TabPage newTab = new TabPage(NEWTAB_NAME);
                // The '+' tab always goes last, so its index equals the trace count. The add-trace
                // handler uses that index as the index of the new trace.
                newTab.Name = NEWTAB_NAME;
                
                tabCtrlTD.Controls.Add(newTab);

                tabCtrlTD.ResumeLayout(false);
            }
            else
            {
                for (int i = 0; i < traceCount; i++)
                {
                    // Same port re-initialisation as the rebuild branch, for an unchanged trace
                    // count.
                    panels[i].InitResponse(NumPorts);
                    //initialize this trace settings
                    InitOneTraceTab(i);
                }
            }

            // The coupling row follows whichever tab is selected after the rebuild or refresh.
            RefreshCoupling();
        }

        #region GetMeasSettings

        // for private functions init all the settings for selected tab
        void InitOneTraceTab(int TrNum)
        {
            // Fills one panel from trace TrNum. InitDomainMode runs first because
            // InitDomainResponse picks between the impulse/step and phasor buttons by which domain
            // radio is now checked; the other steps read only trace or application state. Each
            // step catches its own exceptions, so one failing read leaves that group of controls
            // as it was while the rest still load.
            InitDomainMode(TrNum);
            InitDomainResponse(TrNum);
            InitTraceTabResponse(TrNum);
            InitTraceTabFormat(TrNum);
            InitDomainUnit(TrNum);
            InitTimeDefinition(TrNum);
            InitDielectric(TrNum);
            InitRangeSetup(TrNum);
            InitGateSetup(TrNum);
            InitCoupling(TrNum);

        }

        // Get (Read) protected functions
        void InitCoupling(int TrNum)
        {
            // The trace stores its partner as a zero-based TraceEnum, while the panel keeps it
            // one-based like the tab captions. For example, CoupledTraceNum with value 2 gives
            // TraceCouple 3, which is TR3. A panel whose TraceCouple equals its own index + 1
            // counts as uncoupled.
            try {
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                panels[TrNum].TraceCouple = ((int)tr.CoupledTraceNum + 1);

            } catch (Exception) { }
        }

        void UpdateCoupling(int TrNum)
        {
            // Reverse of InitCoupling: TraceCouple 3 writes enum value 2. Any failure, such as no
            // trace at TrNum, is swallowed.
            try {
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                tr.CoupledTraceNum = (MTEnum.TraceEnum)(panels[TrNum].TraceCouple - 1);
            } catch (Exception) { }
        }

        void InitDomainMode(int TrNum)
        {
            // Frequency-only is checked first as the fallback. A mode the switch does not list, or
            // a failing read, still leaves one mode selected.
            panels[TrNum].rbtnTDFreqNoTG.Checked = true;
            try {

                ITrace tr = CurrentApp.TraceCollection[TrNum];
                switch (tr.TimeDomain.DomainType) {
                    case (MTEnum.TDModeEnum.TDMODE_LOWPASS):
                        panels[TrNum].rbtnTDLowPass.Checked = true;
                        break;
                    case (MTEnum.TDModeEnum.TDMODE_BANDPASS):
                        panels[TrNum].rbtnTDBandPass.Checked = true;
                        break;
                    case (MTEnum.TDModeEnum.TDMODE_FREQ_TIMEGATE):
                        panels[TrNum].rbtnTDFreqTG.Checked = true;
                        break;
                    case (MTEnum.TDModeEnum.TDMODE_FREQ_ONLY):
                        panels[TrNum].rbtnTDFreqNoTG.Checked = true;
                        break;
                }

                // 06/10/08 Correlate DCResponse with Low-Pass Option
                double difFreq = ((CurrentApp.StopRange - CurrentApp.StartRange) / (CurrentApp.DataPoints - 1));
                // The spacing is (stop - start) / (points - 1), and low pass is offered only when
                // the start equals that spacing, so every point is a whole multiple of the start.
                // For example, start 10, stop 1000 and 100 points give 990 / 99 = 10, which
                // enables low pass. Start 20 gives 980 / 99, not 20, so low pass is disabled.
                if (CurrentApp.StartRange != difFreq) {
                    panels[TrNum].rbtnTDLowPass.Enabled = false;
                } else {
                    panels[TrNum].rbtnTDLowPass.Enabled = true;
                }
            } catch (Exception) { }

        }

        void UpdateDomainMode(int TrNum)
        {
            // Writes the first checked mode in the order low pass, band pass, frequency with time
            // gate, frequency only. If none is checked, the trace's mode is left unchanged.
            try {
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    if (panels[TrNum].rbtnTDLowPass.Checked) {
                        tr.TimeDomain.DomainType = MTEnum.TDModeEnum.TDMODE_LOWPASS;
                    } else if (panels[TrNum].rbtnTDBandPass.Checked) {
                        tr.TimeDomain.DomainType = MTEnum.TDModeEnum.TDMODE_BANDPASS;
                    } else if (panels[TrNum].rbtnTDFreqTG.Checked) {
                        tr.TimeDomain.DomainType = MTEnum.TDModeEnum.TDMODE_FREQ_TIMEGATE;
                    } else if (panels[TrNum].rbtnTDFreqNoTG.Checked) {
                        tr.TimeDomain.DomainType = MTEnum.TDModeEnum.TDMODE_FREQ_ONLY;
                    }
                }
            } catch (Exception) { }
        }

        void InitDomainResponse(int TrNum)
        {

            // Depends on the mode radios that InitDomainMode has just set. In low pass, an impulse
            // response checks Impulse and any other response checks Step. In band pass,
            // IsPhaseImpulse drives the phasor ON/OFF pair. The frequency modes disable Impulse
            // and Step, and this method does not enable them again.
            try {
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    if (panels[TrNum].rbtnTDLowPass.Checked) {
                        if (tr.TimeDomain.RangeSetup.Response == MTEnum.TDResponseEnum.TDRESPONSE_IMPULSE) {
                            panels[TrNum].rbtnImpulse.Checked = true;
                        } else {
                            panels[TrNum].rbtnStep.Checked = true;
                        }
                    } else if (panels[TrNum].rbtnTDBandPass.Checked) {
                        if (tr.TimeDomain.RangeSetup.IsPhaseImpulse) {
                            panels[TrNum].phasorON.Checked = true;
                        } else {
                            panels[TrNum].phasorOFF.Checked = true;
                        }
                    } else {
                        panels[TrNum].rbtnImpulse.Enabled = false;
                        panels[TrNum].rbtnStep.Enabled = false;
                    }
                }
            } catch (Exception) { }

        }

        void UpdateDomainResponse(int TrNum)
        {
            // Only the group that matches the checked mode is written: the response type for low
            // pass and IsPhaseImpulse for band pass. The frequency modes write nothing here.
            try {
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    if (panels[TrNum].rbtnTDLowPass.Checked) {
                        if (panels[TrNum].rbtnImpulse.Checked) {
                            tr.TimeDomain.RangeSetup.Response = MTEnum.TDResponseEnum.TDRESPONSE_IMPULSE;
                        } else {
                            tr.TimeDomain.RangeSetup.Response = MTEnum.TDResponseEnum.TDRESPONSE_STEP;
                        }
                    } else if (panels[TrNum].rbtnTDBandPass.Checked) {
                        tr.TimeDomain.RangeSetup.IsPhaseImpulse = panels[TrNum].phasorON.Checked;
                    }
                }
            } catch (Exception) { }
        }

        void InitDomainUnit(int TrNum)
        {
            try {
                // Any display unit other than time, not only distance, shows as distance.
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    if (tr.TimeDomain.DisplayUnitType == MTEnum.TDDisplayUnitEnum.TDDISPLAY_TIME) {
                        panels[TrNum].rbtnTime.Checked = true;
                    } else {
                        panels[TrNum].rbtnDistance.Checked = true;
                    }
                }
            } catch (Exception) {
            }
        }

        void UpdatetDomainUnit(int TrNum)
        {
            try {
                // Both update passes run this before UpdateRangeSetup and UpdateGateSetup, which
                // convert the panel's start and stop using the DisplayUnitType written here.
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    if (panels[TrNum].rbtnTime.Checked) {
                        tr.TimeDomain.DisplayUnitType = MTEnum.TDDisplayUnitEnum.TDDISPLAY_TIME;
                    } else {
                        tr.TimeDomain.DisplayUnitType = MTEnum.TDDisplayUnitEnum.TDDISPLAY_DISTANCE;
                    }
                }
            } catch (Exception) {
            }
        }

        void InitTimeDefinition(int TrNum)
        {
            try {
                // A trip definition outside the three listed leaves the panel's current radio
                // checked.
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    switch (tr.TimeDomain.TripDefinition) {
                        case (MTEnum.TDTripDefinitionEnum.TDTRIP_AUTO):
                            panels[TrNum].rbtnAuto.Checked = true;
                            break;
                        case (MTEnum.TDTripDefinitionEnum.TDTRIP_ONE_WAY):
                            panels[TrNum].rbtnOneWay.Checked = true;
                            break;
                        case (MTEnum.TDTripDefinitionEnum.TDTRIP_ROUND_TRIP):
                            panels[TrNum].rbtnRoundTrip.Checked = true;
                            break;
                    }
                }
            } catch (Exception) {
            }
        }

        void UpdateTimeDefinition(int TrNum)
        {
            try {
                // The checked button is found by walking the time-definition panel from rbtnAuto,
                // and the mapping goes by the button's caption. If a caption on the panel stops
                // matching 'Auto', 'One Way' or 'Round Trip', that choice is no longer written.
                ButtonRadio rbtnCheckedDef = GetCheckedButton(panels[TrNum].timeDefPanel, panels[TrNum].rbtnAuto);
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null && rbtnCheckedDef != null) {
                    switch (rbtnCheckedDef.Text) {
                        case ("Auto"):
                            tr.TimeDomain.TripDefinition = MTEnum.TDTripDefinitionEnum.TDTRIP_AUTO;
                            break;
                        case ("One Way"):
                            tr.TimeDomain.TripDefinition = MTEnum.TDTripDefinitionEnum.TDTRIP_ONE_WAY;
                            break;
                        case ("Round Trip"):
                            tr.TimeDomain.TripDefinition = MTEnum.TDTripDefinitionEnum.TDTRIP_ROUND_TRIP;
                            break;
                    }
                }

            } catch (Exception) {
            }
        }

        void InitTraceTabResponse(int TrNum)
        {
            try {
                // Plain S-parameters check their own button directly. For MixedMode, the sub-type
                // picks one of sixteen SD/SC buttons, with the enum's letter pair (DD, DC, CD, CC)
                // following the button's D/C order. For example, MIXEDMODE_SDC12 checks btnSD1C2.
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    switch (tr.Response.ParamName) {
                        case MTEnum.ResponseEnum.S11:
                            panels[TrNum].btnS11.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S12:
                            panels[TrNum].btnS12.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S21:
                            panels[TrNum].btnS21.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S22:
                            panels[TrNum].btnS22.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S33:
                            panels[TrNum].btnS33.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S44:
                            panels[TrNum].btnS44.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S13:
                            panels[TrNum].btnS13.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S31:
                            panels[TrNum].btnS31.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S14:
                            panels[TrNum].btnS14.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S41:
                            panels[TrNum].btnS41.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S23:
                            panels[TrNum].btnS23.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S32:
                            panels[TrNum].btnS32.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S24:
                            panels[TrNum].btnS24.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S42:
                            panels[TrNum].btnS42.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S34:
                            panels[TrNum].btnS34.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.S43:
                            panels[TrNum].btnS43.Checked = true;
                            break;
                        case MTEnum.ResponseEnum.MixedMode:
                            switch (tr.MixedMode.ResponseType) {
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDD11:
                                    panels[TrNum].btnSD1D1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDD12:
                                    panels[TrNum].btnSD1D2.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDD21:
                                    panels[TrNum].btnSD2D1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDD22:
                                    panels[TrNum].btnSD2D2.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDC11:
                                    panels[TrNum].btnSD1C1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDC12:
                                    panels[TrNum].btnSD1C2.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDC21:
                                    panels[TrNum].btnSD2C1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SDC22:
                                    panels[TrNum].btnSD2C2.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCD11:
                                    panels[TrNum].btnSC1D1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCD12:
                                    panels[TrNum].btnSC1D2.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCD21:
                                    panels[TrNum].btnSC2D1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCD22:
                                    panels[TrNum].btnSC2D2.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCC11:
                                    panels[TrNum].btnSC1C1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCC12:
                                    panels[TrNum].btnSC1C2.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCC21:
                                    panels[TrNum].btnSC2C1.Checked = true;
                                    break;
                                case MTEnum.MixedModeEnum.MIXEDMODE_SCC22:
                                    panels[TrNum].btnSC2C2.Checked = true;
                                    break;

                            }
                            break;
                    }
                }
            } catch (Exception) {
            }
        }

        void UpdateTraceResponse(int TrNum)
        {
            try {
                // The walk starts at btnS11 in the response panel's tab order and returns the
                // first button that is both enabled and checked. That button's caption decides
                // what is written.
                ButtonRadio rbtnCheckedResp = GetCheckedButton(panels[TrNum].responsePanel, panels[TrNum].btnS11);
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null && rbtnCheckedResp != null) {
                    // Membership is a substring test on this comma-joined list, not an exact match
                    // on one entry. Plain captions such as 'S21' never occur in it, because every
                    // entry has C or D after the S, so they fall to the else branch.
                    String sdmStr = "SC1C1,SC1C2,SC1D1,SC1D2,SC2C1,SC2C1,SC2C2,SC2D1,SC2D2,SD1C1,SD1C2,SD1D1,SD1D2,SD2C1,SD2C2,SD2D1,SD2D2";
                    if (sdmStr.Contains(rbtnCheckedResp.Text)) {
                        switch (rbtnCheckedResp.Text) {
                            case ("SC1C1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCC11;
                                break;
                            case ("SC1C2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCC12;
                                break;
                            case ("SC1D1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCD11;
                                break;
                            case ("SC1D2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCD12;
                                break;
                            case ("SC2C1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCC21;
                                break;
                            case ("SC2C2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCC22;
                                break;
                            case ("SC2D1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCD21;
                                break;
                            case ("SC2D2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SCD22;
                                break;
                            case ("SD1C1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDC11;
                                break;
                            case ("SD1C2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDC12;
                                break;
                            case ("SD1D1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDD11;
                                break;
                            case ("SD1D2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDD12;
                                break;
                            case ("SD2C1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDC21;
                                break;
                            case ("SD2C2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDC22;
                                break;
                            case ("SD2D1"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDD21;
                                break;
                            case ("SD2D2"):
                                tr.MixedMode.ResponseType = MTEnum.MixedModeEnum.MIXEDMODE_SDD22;
                                break;
                        }
                        // For every caption that passed the list test, the mixed-mode sub-type is
                        // set first and SetResponse(MixedMode) follows.
                        tr.SetResponse(MTEnum.ResponseEnum.MixedMode);
                    } else {
                        switch (rbtnCheckedResp.Text) {
                            case ("S11"):
                                tr.SetResponse(MTEnum.ResponseEnum.S11);
                                break;
                            case ("S12"):
                                tr.SetResponse(MTEnum.ResponseEnum.S12);
                                break;
                            case ("S21"):
                                tr.SetResponse(MTEnum.ResponseEnum.S21);
                                break;
                            case ("S22"):
                                tr.SetResponse(MTEnum.ResponseEnum.S22);
                                break;
                            case ("S33"):
                                tr.SetResponse(MTEnum.ResponseEnum.S33);
                                break;
                            case ("S44"):
                                tr.SetResponse(MTEnum.ResponseEnum.S44);
                                break;
                            case ("S13"):
                                tr.SetResponse(MTEnum.ResponseEnum.S13);
                                break;
                            case ("S31"):
                                tr.SetResponse(MTEnum.ResponseEnum.S31);
                                break;
                            case ("S14"):
                                tr.SetResponse(MTEnum.ResponseEnum.S14);
                                break;
                            case ("S41"):
                                tr.SetResponse(MTEnum.ResponseEnum.S41);
                                break;
                            case ("S24"):
                                tr.SetResponse(MTEnum.ResponseEnum.S24);
                                break;
                            case ("S42"):
                                tr.SetResponse(MTEnum.ResponseEnum.S42);
                                break;
                            case ("S23"):
                                tr.SetResponse(MTEnum.ResponseEnum.S23);
                                break;
                            case ("S32"):
                                tr.SetResponse(MTEnum.ResponseEnum.S32);
                                break;
                            case ("S34"):
                                tr.SetResponse(MTEnum.ResponseEnum.S34);
                                break;
                            case ("S43"):
                                tr.SetResponse(MTEnum.ResponseEnum.S43);
                                break;
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        void InitTraceTabFormat(int TrNum)
        {
            try {
                // Several graph types share a button and differ only by dropdown text. The four
                // impedance kinds plus Inductance and Capacitance check btnImpedance, and the four
                // Smith kinds check btnSmith. UpdateTraceFormat matches the same dropdown strings,
                // so the two lists must change together.
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null) {
                    switch (tr.GraphType) {
                        case MTEnum.GraphTypeEnum.LogMag:
                            panels[TrNum].btnLogMag.Checked = true;
                            break;
                        case MTEnum.GraphTypeEnum.LinMag:
                            panels[TrNum].btnLinMag.Checked = true;
                            break;
                        case MTEnum.GraphTypeEnum.Phase:
                            panels[TrNum].btnPhase.Checked = true;
                            break;
                        case MTEnum.GraphTypeEnum.Real:
                            panels[TrNum].btnReal.Checked = true;
                            break;
                        case MTEnum.GraphTypeEnum.Imag:
                            panels[TrNum].btnImag.Checked = true;
                            break;
                        case MTEnum.GraphTypeEnum.Swr:
                            panels[TrNum].btnVSWR.Checked = true;
                            break;
                        case MTEnum.GraphTypeEnum.ImpedanceImaginary:
                            panels[TrNum].btnImpedance.Checked = true;
                            // Imaginary impedance is set as the Impedance button plus the
                            // 'Imaginary' dropdown entry, not the plain Imaginary button.
                            panels[TrNum].impedanceDDown.Text = "Imaginary";
                            break;
                        case MTEnum.GraphTypeEnum.ImpedanceMagnitude:
                            panels[TrNum].btnImpedance.Checked = true;
                            panels[TrNum].impedanceDDown.Text = "Magnitude";
                            break;
                        case MTEnum.GraphTypeEnum.ImpedanceReal:
                            panels[TrNum].btnImpedance.Checked = true;
                            panels[TrNum].impedanceDDown.Text = "Real";
                            break;
                        case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                            panels[TrNum].btnImpedance.Checked = true;
                            panels[TrNum].impedanceDDown.Text = "Real&Imaginary";
                            break;
                        case MTEnum.GraphTypeEnum.SmithImpedance:
                            panels[TrNum].btnSmith.Checked = true;
                            panels[TrNum].smithDDown.Text = "Impedance";
                            break;
                        case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                            panels[TrNum].btnSmith.Checked = true;
                            panels[TrNum].smithDDown.Text = "Lin/Phase";
                            break;
                        case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                            panels[TrNum].btnSmith.Checked = true;
                            panels[TrNum].smithDDown.Text = "Log/Phase";
                            break;
                        case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                            panels[TrNum].btnSmith.Checked = true;
                            panels[TrNum].smithDDown.Text = "Real/Imag";
                            break;
                        case MTEnum.GraphTypeEnum.GroupDelay:
                            panels[TrNum].btnGroupDelay.Checked = true;
                            break;
                        case MTEnum.GraphTypeEnum.Inductance:
                            panels[TrNum].btnImpedance.Checked = true;
                            panels[TrNum].impedanceDDown.Text = "Inductance";
                            break;
                        case MTEnum.GraphTypeEnum.Capacitance:
                            panels[TrNum].btnImpedance.Checked = true;
                            panels[TrNum].impedanceDDown.Text = "Capacitance";
                            break;
                    }
                }
            } catch (Exception) {
            }
        }

        void UpdateTraceFormat(int TrNum)
        {
            try {
                // Button captions select the graph type, and for 'Impedance' and 'Smith(R+X j)'
                // the dropdown text picks the exact kind. A caption or dropdown text that is not
                // listed leaves GraphType unchanged. For example, Impedance with the dropdown on
                // 'Inductance' writes GraphTypeEnum.Inductance.
                ButtonRadio rbtnCheckedFormat = GetCheckedButton(panels[TrNum].traceFormatPanel, panels[TrNum].btnLogMag);
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null && rbtnCheckedFormat != null) {
                    switch (rbtnCheckedFormat.Text) {
                        case ("Log Mag"):
                            tr.GraphType = MTEnum.GraphTypeEnum.LogMag;
                            break;
                        case ("Lin Mag"):
                            tr.GraphType = MTEnum.GraphTypeEnum.LinMag;
                            break;
                        case ("Phase"):
                            tr.GraphType = MTEnum.GraphTypeEnum.Phase;
                            break;
                        case ("Real"):
                            tr.GraphType = MTEnum.GraphTypeEnum.Real;
                            break;
                        case ("Imaginary"):
                            tr.GraphType = MTEnum.GraphTypeEnum.Imag;
                            break;
                        case ("VSWR"):
                            tr.GraphType = MTEnum.GraphTypeEnum.Swr;
                            break;
                        case ("Group Delay"):
                            tr.GraphType = MTEnum.GraphTypeEnum.GroupDelay;
                            break;
                        case ("Impedance"):
                            switch (panels[TrNum].impedanceDDown.Text) {
                                case ("Imaginary"):
                                    tr.GraphType = MTEnum.GraphTypeEnum.ImpedanceImaginary;
                                    break;
                                case ("Magnitude"):
                                    tr.GraphType = MTEnum.GraphTypeEnum.ImpedanceMagnitude;
                                    break;
                                case ("Real"):
                                    tr.GraphType = MTEnum.GraphTypeEnum.ImpedanceReal;
                                    break;
                                case ("Real&Imaginary"):
                                    tr.GraphType = MTEnum.GraphTypeEnum.ImpedanceRealImag;
                                    break;
                                case ("Inductance"):
                                    tr.GraphType = MTEnum.GraphTypeEnum.Inductance;
                                    break;
                                case ("Capacitance"):
                                    tr.GraphType = MTEnum.GraphTypeEnum.Capacitance;
                                    break;
                            }
                            break;
                                      
                        case ("Smith(R+X j)"):
                            switch (panels[TrNum].smithDDown.Text) {
                                case ("Impedance"): tr.GraphType = MTEnum.GraphTypeEnum.SmithImpedance;
                                    break;
                                case ("Lin/Phase"): tr.GraphType = MTEnum.GraphTypeEnum.SmithImpedanceLinPhase;
                                    break;
                                case ("Log/Phase"): tr.GraphType = MTEnum.GraphTypeEnum.SmithImpedanceLogPhase;
                                    break;
                                case ("Real/Imag"): tr.GraphType = MTEnum.GraphTypeEnum.SmithImpedanceRealImag;
                                    break;
                            }
                            break;
                       
                    }
                }
            } catch (Exception) {
            }
        }

        void InitDielectric(int TrNum)
        {
            try {
                // The dielectric belongs to the application's reference plane, not to the trace,
                // so every panel loads the same value. Only the user-defined case also loads the
                // numeric value.
                if (CurrentApp.ReferencePlane != null) {
                    switch (CurrentApp.ReferencePlane.DielectricType) {
                        case (MTEnum.DielectricEnum.DIELECTRIC_AIR):
                            panels[TrNum].rbtnAir.Checked = true;
                            break;
                        case (MTEnum.DielectricEnum.DIELECTRIC_TEFLON):
                            panels[TrNum].rbtnTeflon.Checked = true;
                            break;
                        case (MTEnum.DielectricEnum.DIELECTRIC_POLYETHYLENE):
                            panels[TrNum].rbtnPoly.Checked = true;
                            break;
                        case (MTEnum.DielectricEnum.DIELECTRIC_MICROTHREAD):
                            panels[TrNum].rbtnMicroT.Checked = true;
                            break;
                        case (MTEnum.DielectricEnum.DIELECTRIC_OTHER):
                            panels[TrNum].btnUserDef.Checked = true;
                            // Assigning a value outside the spinner's range throws. The catch then
                            // keeps the spinner's old number while the user-defined button is
                            // already checked.
                            panels[TrNum].dielValue.Value = (decimal)CurrentApp.ReferencePlane.OtherValue;
                            break;
                    }
                }
            } catch (Exception) {
            }
        }

        void UpdateDielectric(int TrNum)
        {
            try {
                // Writes the shared reference plane from this one panel. During Apply All every
                // tab writes it in turn, so the panel of the highest-numbered trace is the one
                // left in effect.
                if (CurrentApp.ReferencePlane != null) {
                    if (panels[TrNum].rbtnAir.Checked) {
                        CurrentApp.ReferencePlane.DielectricType =
                        MTEnum.DielectricEnum.DIELECTRIC_AIR;
                    } else if (panels[TrNum].rbtnTeflon.Checked) {
                        CurrentApp.ReferencePlane.DielectricType =
                        MTEnum.DielectricEnum.DIELECTRIC_TEFLON;
                    } else if (panels[TrNum].rbtnPoly.Checked) {
                        CurrentApp.ReferencePlane.DielectricType =
                        MTEnum.DielectricEnum.DIELECTRIC_POLYETHYLENE;
                    } else if (panels[TrNum].rbtnMicroT.Checked) {
                        CurrentApp.ReferencePlane.DielectricType =
                        MTEnum.DielectricEnum.DIELECTRIC_MICROTHREAD;
                    } else if (panels[TrNum].btnUserDef.Checked) {
                        CurrentApp.ReferencePlane.DielectricType =
                        MTEnum.DielectricEnum.DIELECTRIC_OTHER;
                        // The user-defined value is written only together with DIELECTRIC_OTHER.
                        // The other choices leave OtherValue untouched.
                        CurrentApp.ReferencePlane.OtherValue = (double)panels[TrNum].dielValue.Value;
                    }
                }
            } catch (Exception) {
            }
        }

        void InitRangeSetup(int TrNum)
        {
            try {
                // Loads the range start and stop, DC term, window shape and alias-free range. The
                // nested null checks let a trace without time-domain data leave the panel as it
                // was.
                ITrace tr = CurrentApp.TraceCollection[TrNum];

                if (tr != null && tr.TimeDomain != null && tr.TimeDomain.RangeSetup != null) {
                    // The instrument stores the range in time. It is converted to distance for
                    // display only when the trace's unit is distance.
                    // Stop goes first, as in TraceTabPanel.CopyToTrace: the panel pulls a start
                    // above its stop down to that stop.
                    panels[TrNum].RSStopSpinGroup.SetValue(GetAppropDisplayUnit(tr.TimeDomain.DisplayUnitType, tr.TimeDomain.RangeSetup.Stop), false);
                    // The second argument is false for both start and stop alike.
                    panels[TrNum].RSStartSpinGroup.SetValue(GetAppropDisplayUnit(tr.TimeDomain.DisplayUnitType, tr.TimeDomain.RangeSetup.Start), false);

                    // A DC term other than the two listed leaves the combo box text as it was. The
                    // numeric DC value loads only for 'Other'.
                    if (tr.TimeDomain.RangeSetup.DCTerm == MTEnum.TDDCTerm.TDDC_EXTRAPOLATE)
                        panels[TrNum].DCTermComboBox.Text = "Auto-Extrapolate";
                    else if (tr.TimeDomain.RangeSetup.DCTerm == MTEnum.TDDCTerm.TDDC_OTHER) {
                        panels[TrNum].DCTermComboBox.Text = "Other";
                        panels[TrNum].DCTermUpDown.numericUpDown.Value = (decimal)tr.TimeDomain.RangeSetup.OtherValue;
                    }

                    // Kaiser-Bessel beta and Dolph-Chebyshev gamma share the single advSelWSUpDown
                    // spinner. Only the parameter of the active shape is loaded into it.
                    switch (tr.TimeDomain.RangeSetup.Shape) {
                        case (MTEnum.TDWindowShapeEnum.TDWINDOW_RECTANGULAR):
                            panels[TrNum].WShapeComboBox.Text = "Rectangular";
                            break;
                        case (MTEnum.TDWindowShapeEnum.TDWINDOW_NOMINAL):
                            panels[TrNum].WShapeComboBox.Text = "Nominal";
                            break;
                        case (MTEnum.TDWindowShapeEnum.TDWINDOW_MINSIDELOBE):
                            panels[TrNum].WShapeComboBox.Text = "Min Side Lobe";
                            break;
                        case (MTEnum.TDWindowShapeEnum.TDWINDOW_LOWSIDELOBE):
                            panels[TrNum].WShapeComboBox.Text = "Low Side Lobe";
                            break;
                        case (MTEnum.TDWindowShapeEnum.TDWINDOW_KAISERBESSEL):
                            panels[TrNum].WShapeComboBox.Text = "Kaiser-Bessel";
                            panels[TrNum].advSelWSUpDown.numericUpDown.Value = (decimal)tr.TimeDomain.RangeSetup.KaiserBesselBeta;
                            break;
                        case (MTEnum.TDWindowShapeEnum.TDWINDOW_DOLPHCHEBYSHEV):
                            panels[TrNum].WShapeComboBox.Text = "Dolph-Chebyshev";
                            panels[TrNum].advSelWSUpDown.numericUpDown.Value = (decimal)tr.TimeDomain.RangeSetup.DolphChebyShevGamma;
                            break;
                    }

                    // The alias spinner takes the start spinner's prefix and unit type so it shows
                    // the same units as the range. The trace's AliasFreeRange is then converted
                    // with that type and prefix before display.
                    panels[TrNum].aliasUpDown.TerminatorPrefix = panels[TrNum].RSStartSpinGroup.numericUpDown.TerminatorPrefix;
                    panels[TrNum].aliasUpDown.TMType = panels[TrNum].RSStartSpinGroup.UnitType;
                    panels[TrNum].aliasUpDown.Value =
                    (decimal)UnitConversion.ConvertToMKSUnit(tr.TimeDomain.AliasFreeRange, panels[TrNum].aliasUpDown.TMType, panels[TrNum].aliasUpDown.TerminatorPrefix);
                }
            } catch (Exception) {
            }
        }
        double GetAppropUnit(MTEnum.TDDisplayUnitEnum UnitType, double val)
        {
            // Turns a panel value into the instrument's time value. In distance mode it converts
            // distance to time using the reference plane's dielectric value; in time mode the
            // value passes through. This is the inverse of GetAppropDisplayUnit.
            double ret = val;
            if (UnitType == MTEnum.TDDisplayUnitEnum.TDDISPLAY_DISTANCE) {
                ret = UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }
            return ret;
        }

        protected double GetAppropDisplayUnit(MTEnum.TDDisplayUnitEnum UnitType,
        double val)
        {
            // Turns a stored time into what the panel shows: a distance when the unit is distance,
            // otherwise the value unchanged. In distance mode a null ReferencePlane makes this
            // throw, and the callers' catch blocks absorb it.
            double ret = val;
            if (UnitType == MTEnum.TDDisplayUnitEnum.TDDISPLAY_DISTANCE) {
                ret = UnitConversion.ConvertTimeToDistanceMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }
            return ret;
        }

        void UpdateRangeSetup(int TrNum)
        {
            try {
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null && tr.TimeDomain != null && tr.TimeDomain.RangeSetup != null) {
                    // DisplayUnitType was written by UpdatetDomainUnit just before, so the
                    // conversion uses the unit the panel shows. UpdateDielectric has also already
                    // written the dielectric the conversion reads. A start above the trace's stop
                    // would not stand (the range keeps start below stop), so the stop is written
                    // first then.
                    if (GetAppropUnit(tr.TimeDomain.DisplayUnitType, panels[TrNum].RSStartSpinGroup.GetValue()) > tr.TimeDomain.RangeSetup.Stop)
                        tr.TimeDomain.RangeSetup.Stop = GetAppropUnit(tr.TimeDomain.DisplayUnitType, panels[TrNum].RSStopSpinGroup.GetValue());
                    // Example in time units: the trace's stop is 10 ns and the panel shows start
                    // 15 ns, stop 20 ns. Because 15 > 10, stop 20 is written first, then start 15,
                    // then stop 20 again. With panel start 2 ns and stop 8 ns the early write is
                    // skipped, and start 2 then stop 8 are written.
                    tr.TimeDomain.RangeSetup.Start = GetAppropUnit(tr.TimeDomain.DisplayUnitType,
                    panels[TrNum].RSStartSpinGroup.GetValue());
                    tr.TimeDomain.RangeSetup.Stop = GetAppropUnit(tr.TimeDomain.DisplayUnitType,
                    panels[TrNum].RSStopSpinGroup.GetValue());

                    // Any DC-term text other than 'Auto-Extrapolate' writes TDDC_OTHER together
                    // with the spinner's value.
                    if (panels[TrNum].DCTermComboBox.Text == "Auto-Extrapolate")
                        tr.TimeDomain.RangeSetup.DCTerm = MTEnum.TDDCTerm.TDDC_EXTRAPOLATE;
                    else {
                        tr.TimeDomain.RangeSetup.DCTerm = MTEnum.TDDCTerm.TDDC_OTHER;
                        tr.TimeDomain.RangeSetup.OtherValue = Convert.ToDouble(panels[TrNum].DCTermUpDown.numericUpDown.Value);
                    }

                    // An unlisted shape text leaves the trace's window shape unchanged. Beta or
                    // gamma is written only with its own shape.
                    switch (panels[TrNum].WShapeComboBox.Text) {
                        case ("Rectangular"):
                            tr.TimeDomain.RangeSetup.Shape = MTEnum.TDWindowShapeEnum.TDWINDOW_RECTANGULAR;
                            break;
                        case ("Nominal"):
                            tr.TimeDomain.RangeSetup.Shape = MTEnum.TDWindowShapeEnum.TDWINDOW_NOMINAL;
                            break;
                        case ("Min Side Lobe"):
                            tr.TimeDomain.RangeSetup.Shape = MTEnum.TDWindowShapeEnum.TDWINDOW_MINSIDELOBE;
                            break;
                        case ("Low Side Lobe"):
                            tr.TimeDomain.RangeSetup.Shape = MTEnum.TDWindowShapeEnum.TDWINDOW_LOWSIDELOBE;
                            break;
                        case ("Kaiser-Bessel"):
                            tr.TimeDomain.RangeSetup.Shape = MTEnum.TDWindowShapeEnum.TDWINDOW_KAISERBESSEL;
                            tr.TimeDomain.RangeSetup.KaiserBesselBeta = Convert.ToDouble(panels[TrNum].advSelWSUpDown.numericUpDown.Value);
                            break;
                        case ("Dolph-Chebyshev"):
                            tr.TimeDomain.RangeSetup.Shape = MTEnum.TDWindowShapeEnum.TDWINDOW_DOLPHCHEBYSHEV;
                            tr.TimeDomain.RangeSetup.DolphChebyShevGamma = Convert.ToDouble(panels[TrNum].advSelWSUpDown.numericUpDown.Value);
                            break;
                    }
                }
            } catch (Exception) {
            }
        }

        void UpdateGateSetup(int TrNum)
        {
            try {
                // Mirrors UpdateRangeSetup for the gate. It writes start and stop with the same
                // conversion, then the gate function, notch and shape.
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null && tr.TimeDomain != null && tr.TimeDomain.GateSetup != null) {
                    // As for the range: the stop first when the start lies above the gate's stop.
                    if (GetAppropUnit(tr.TimeDomain.DisplayUnitType, panels[TrNum].GSStartSpinGroup.GetValue()) > tr.TimeDomain.GateSetup.Stop)
                        tr.TimeDomain.GateSetup.Stop = GetAppropUnit(tr.TimeDomain.DisplayUnitType, panels[TrNum].GSStopSpinGroup.GetValue());
                    // Example: the gate's stop is 5 ns and the panel shows start 6 ns, stop 9 ns.
                    // Because 6 > 5, stop 9 is written first, then start 6 and stop 9 again.
                    tr.TimeDomain.GateSetup.Start = GetAppropUnit(tr.TimeDomain.DisplayUnitType, panels[TrNum].GSStartSpinGroup.GetValue());
                    tr.TimeDomain.GateSetup.Stop = GetAppropUnit(tr.TimeDomain.DisplayUnitType, panels[TrNum].GSStopSpinGroup.GetValue());

                    //06/24/08
                    if (panels[TrNum].btnGateDisplay.Checked)
                        tr.TimeDomain.GateSetup.Function = MTEnum.TDGateFunctionEnum.TDGATE_DISPLAY;
                    else if (panels[TrNum].btnGateOn.Checked)
                        tr.TimeDomain.GateSetup.Function = MTEnum.TDGateFunctionEnum.TDGATE_ON;
                    else
                        tr.TimeDomain.GateSetup.Function = MTEnum.TDGateFunctionEnum.TDGATE_OFF;

                    // The gate function above falls back to off when neither Display nor On is
                    // checked. Notch reads only btnNotchOn, so anything but On writes false.
                    tr.TimeDomain.GateSetup.Notch = panels[TrNum].btnNotchOn.Checked;

                    // Gate shapes keep beta and gamma in their own spinner, advSelGSUpDown.
                    // Unlisted text leaves the gate shape unchanged.
                    switch (panels[TrNum].GShapeComboBox.Text) {
                        case ("Wide"):
                            tr.TimeDomain.GateSetup.Shape = MTEnum.TDGateShapeEnum.TDGATE_WIDE;
                            break;
                        case ("Maximum"):
                            tr.TimeDomain.GateSetup.Shape = MTEnum.TDGateShapeEnum.TDGATE_MAXIMUM;
                            break;
                        case ("Minimum"):
                            tr.TimeDomain.GateSetup.Shape = MTEnum.TDGateShapeEnum.TDGATE_MINIMUM;
                            break;
                        case ("Nominal"):
                            tr.TimeDomain.GateSetup.Shape = MTEnum.TDGateShapeEnum.TDGATE_NOMINAL;
                            break;
                        case ("Kaiser-Bessel"):
                            tr.TimeDomain.GateSetup.Shape = MTEnum.TDGateShapeEnum.TDGATE_KAISERBESSEL;
                            tr.TimeDomain.GateSetup.KaiserBesselBeta = Convert.ToDouble(panels[TrNum].advSelGSUpDown.numericUpDown.Value);
                            break;
                        case ("Dolph-Chebyshev"):
                            tr.TimeDomain.GateSetup.Shape = MTEnum.TDGateShapeEnum.TDGATE_DOLPHCHEBYSHEV;
                            tr.TimeDomain.GateSetup.DolphChebyShevGamma = Convert.ToDouble(panels[TrNum].advSelGSUpDown.numericUpDown.Value);
                            break;
                    }
                }
            } catch (Exception) {
            }
        }

        void InitGateSetup(int TrNum)
        {
            try {
                // Loads the gate the way InitRangeSetup loads the range: stop before start,
                // converted to distance when the trace shows distance.
                ITrace tr = CurrentApp.TraceCollection[TrNum];
                if (tr != null && tr.TimeDomain != null && tr.TimeDomain.GateSetup != null) {
                    panels[TrNum].GSStopSpinGroup.SetValue(GetAppropDisplayUnit(tr.TimeDomain.DisplayUnitType, tr.TimeDomain.GateSetup.Stop), false);
                    panels[TrNum].GSStartSpinGroup.SetValue(GetAppropDisplayUnit(tr.TimeDomain.DisplayUnitType, tr.TimeDomain.GateSetup.Start), false);

                    //06/24/08
                    if (tr.TimeDomain.GateSetup.Function == MTEnum.TDGateFunctionEnum.TDGATE_DISPLAY)
                        panels[TrNum].btnGateDisplay.Checked = true;
                    else if (tr.TimeDomain.GateSetup.Function == MTEnum.TDGateFunctionEnum.TDGATE_ON)
                        panels[TrNum].btnGateOn.Checked = true;
                    else
                        panels[TrNum].btnGateOff.Checked = true;

                    // Exactly one of the notch pair is checked, following the trace's boolean.
                    if (tr.TimeDomain.GateSetup.Notch)
                        panels[TrNum].btnNotchOn.Checked = true;
                    else
                        panels[TrNum].btnNotchOff.Checked = true;

                    // Kaiser-Bessel and Dolph-Chebyshev load their parameter into the shared gate
                    // spinner. Other shapes leave the spinner alone.
                    switch (tr.TimeDomain.GateSetup.Shape) {
                        case (MTEnum.TDGateShapeEnum.TDGATE_WIDE):
                            panels[TrNum].GShapeComboBox.Text = "Wide";
                            break;
                        case (MTEnum.TDGateShapeEnum.TDGATE_MAXIMUM):
                            panels[TrNum].GShapeComboBox.Text = "Maximum";
                            break;
                        case (MTEnum.TDGateShapeEnum.TDGATE_MINIMUM):
                            panels[TrNum].GShapeComboBox.Text = "Minimum";
                            break;
                        case (MTEnum.TDGateShapeEnum.TDGATE_NOMINAL):
                            panels[TrNum].GShapeComboBox.Text = "Nominal";
                            break;
                        case (MTEnum.TDGateShapeEnum.TDGATE_KAISERBESSEL):
                            panels[TrNum].GShapeComboBox.Text = "Kaiser-Bessel";
                            panels[TrNum].advSelGSUpDown.numericUpDown.Value = (decimal)tr.TimeDomain.GateSetup.KaiserBesselBeta;
                            break;
                        case (MTEnum.TDGateShapeEnum.TDGATE_DOLPHCHEBYSHEV):
                            panels[TrNum].GShapeComboBox.Text = "Dolph-Chebyshev";
                            panels[TrNum].advSelGSUpDown.numericUpDown.Value = (decimal)tr.TimeDomain.GateSetup.DolphChebyShevGamma;
                            break;
                    }
                }
            } catch (Exception) {
            }
        }
        #endregion

        // update current app current trace for all the setttings
        void UpdateSelectedTrace()
        {
            // The selected tab index serves as the trace index, which holds because tabs are
            // always added in trace order. The order below matters: mode before response, and
            // display unit and dielectric before range and gate, which convert with both. Every
            // write reaches the trace before the one Commit, and the trace is then autoscaled.
            int TrNum = tabCtrlTD.SelectedIndex;

            UpdateDomainMode(TrNum);
            UpdateDomainResponse(TrNum);

            UpdateTraceResponse(TrNum);
            UpdateTraceFormat(TrNum);
            UpdatetDomainUnit(TrNum);

            UpdateTimeDefinition(TrNum);
            UpdateDielectric(TrNum);
            UpdateRangeSetup(TrNum);
            UpdateGateSetup(TrNum);
            UpdateCoupling(TrNum);

            try {
                CurrentApp.Commit();
                // Autoscale runs only if Commit did not throw, since both share one catch.
                CurrentApp.TraceCollection[TrNum].Autoscale();
            } catch (Exception) {
            }
        }

        void UpdateTraceTab(int TabNum)
        {
            // Same pass as UpdateSelectedTrace for an explicit tab index. It is used for the
            // coupled partner and for Apply All, and each call does its own Commit and Autoscale.
            UpdateDomainMode(TabNum);
            UpdateDomainResponse(TabNum);

            UpdateTraceResponse(TabNum);
            UpdateTraceFormat(TabNum);
            UpdatetDomainUnit(TabNum);

            UpdateTimeDefinition(TabNum);
            UpdateDielectric(TabNum);
            UpdateRangeSetup(TabNum);
            UpdateGateSetup(TabNum);

            UpdateCoupling(TabNum);

            try {
                CurrentApp.Commit();
                CurrentApp.TraceCollection[TabNum].Autoscale();
            } catch (Exception) { }
        }

        // this function scans root controls of the given box
        //  and returns checked radio button
        ButtonRadio GetCheckedButton(Panel box, Control startCtl)
        {
            // Walks box's controls in tab order from startCtl, nested ones included, and returns
            // the first ButtonRadio that is enabled and checked. Controls before startCtl are
            // never visited. If none qualifies, the last ButtonRadio visited comes back rather
            // than null; null comes back only when no ButtonRadio was visited.
            ButtonRadio RetBtn = null;
            Control ctl = null;
            try {
                ctl = startCtl;
                while (ctl != null) {
                    if (ctl is ButtonRadio) {
                        RetBtn = (ButtonRadio)ctl;
                        if (RetBtn.Enabled && RetBtn.Checked)
                            return RetBtn;
                    }
                    ctl = box.GetNextControl(ctl, true);
                }
            } catch (Exception) { }
            return RetBtn;
        }

        // this function scans root controls of the given box
        //  and returns true if checked radio button is updated to be reflection type
        bool IsResponseReflection(int TraceNum)
        {
            // Returns true when the checked response caption is in this list, whose entries all
            // repeat one port number (S11, SD1D1, SC1D1 and so on). Like UpdateTraceResponse, it
            // uses a substring test on the joined list.
            String sdmStr = "S11,S22,S33,S44,SD1D1,SD2D2,SC1C1,SC2C2,SC1D1,SC2D2,SD1C1,SD2C2";

            ButtonRadio rbtnCheckedResp = GetCheckedButton(panels[TraceNum].responsePanel, panels[TraceNum].btnS11);
            if (rbtnCheckedResp != null && sdmStr.Contains(rbtnCheckedResp.Text))
                return true;

            return false;
        }

        // this function controls root controls of the given box
        //  either to enable or disable them
        void EnableBoxControls(GroupBox box, Control startCtl, bool EnableFlag)
        {
            // Sets Enabled on startCtl and on every control after it in box's tab order, nested
            // ones included. An exception stops the walk silently.
            Control ctl = null;
            try {
                ctl = startCtl;
                while (ctl != null) {
                    ctl.Enabled = EnableFlag;
                    ctl = box.GetNextControl(ctl, true);
                }
            } catch (Exception) {
            }
        }

        private void btnApplyTD_Click(object sender, EventArgs e)
        {
            // Writes the selected trace first. If its panel names another trace as partner,
            // meaning TraceCouple differs from its own number, the partner's tab is written too.
            // For example, tab 0 with TraceCouple 3 also applies tab 2.
            UpdateSelectedTrace();
            int iTab = tabCtrlTD.SelectedIndex;
            if (panels[iTab].TraceCouple != iTab + 1) {
                UpdateTraceTab(panels[iTab].TraceCouple - 1);
            }

        }

        private void btnOkTD_Click(object sender, EventArgs e)
        {
            // Same writes as Apply, then the dialog closes.
            UpdateSelectedTrace();
            int iTab = tabCtrlTD.SelectedIndex;
            if (panels[iTab].TraceCouple != iTab + 1) {
                UpdateTraceTab(panels[iTab].TraceCouple - 1);
            }
            Close();
        }

        private void btnCancelTD_Click(object sender, EventArgs e)
        {
            // Closes only after confirmation and writes nothing still pending. Settings already
            // sent by Apply or Apply All, and traces added with '+', stay in the application.
            if (MessageBox.Show("Pressing Cancel will lose all the entered information. Do you want to cancel?",
            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                Close();
            }
        }

        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            // Writes every shown trace tab in order, each with its own Commit and Autoscale.
            for (int i = 0; i < traceCount; i++)
                UpdateTraceTab(i);
        }

        protected override void OnShown(EventArgs e)
        {
            //if on UV or DV or DV4 then set port count to 1
            if (SystemControl.ValleNor == MTEnum.ValleNor.UVNA) {
                // UVNA uses a one-port response layout, and every other configuration uses the
                // maximum port count including an external test set. This call is what applies the
                // real port count after the constructor's two.
                InitTraceTabs(1);
                // Without the TimeDomain_002 option, the dialog shrinks from 748 to 639 pixels
                // high, the buttons move up to y = 609 and the coupling row is hidden.
                if (!SystemControl.Configuration.OptionsAvailable.TimeDomain_002) {
                    // resize for no user-interactivity components to show on DV-S
                    this.ClientSize = new System.Drawing.Size(1043, 639);
                    scrollablePanel.Size = new System.Drawing.Size(1043, 639);
                    btnCancelTD.Location = new System.Drawing.Point(629, 609);
                    btnOkTD.Location = new System.Drawing.Point(526, 609);
                    btnApplyTD.Location = new System.Drawing.Point(423, 609);
                    btnApplyAll.Location = new System.Drawing.Point(319, 609);

                    // coupling row is not needed
                    TraceCplGroupBox.Visible = false;

                    // set controls for 'Trace n' window
                    for (int tabInc = 0; tabInc < 16; tabInc++) {
                        // Removing with a new delegate works because delegates to the same method
                        // on the same object compare equal. This detaches the low-pass radio on
                        // all sixteen panels, so only band pass still drives the coupling handler.
                        panels[tabInc].rbtnTDLowPass.CheckedChanged -= new System.EventHandler(this.TDLowBandPass_CheckedChanged);

                        panels[tabInc].rbtnTDLowPass.Visible = false;
                        panels[tabInc].rbtnTDFreqTG.Visible = false;

                        // With low pass and time-gated frequency hidden, frequency-only moves to
                        // the panel's top-left corner.
                        panels[tabInc].rbtnTDFreqNoTG.Location = new System.Drawing.Point(1, 1);

                        panels[tabInc].timeDefLabel.Visible = false;
                        panels[tabInc].rbtnRoundTrip.Visible = false;
                        panels[tabInc].rbtnOneWay.Visible = false;
                        panels[tabInc].rbtnAuto.Visible = false;

                        panels[tabInc].mixedModeLabel.Visible = false;

                        panels[tabInc].DCTermLabel.Visible = false;
                        panels[tabInc].DCTermComboBox.Visible = false;
                    }
                }
            } else {
                InitTraceTabs(SystemControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal);
            }

            base.OnShown(e);
        }

        private void eblCoupling_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the Enable and Disable radios: the partner spinner can be used only while
            // Enable is checked.
            if (eblCoupling.Checked) {
                traceNum.Enabled = true;
            } else {
                traceNum.Enabled = false;
            }
        }

        private void TraceNum_ValueChange(object sender, EventArgs e)
        {

            // Disables the couple action, the spinner's tool strip, when the chosen number is the
            // selected trace itself or another trace is already coupled to that number. For
            // example, with TR2 coupled to TR3 (panels[1].TraceCouple = 3) and TR1 selected,
            // choosing 3 finds k = 1 and disables the tool strip.
            int iTab = tabCtrlTD.SelectedIndex;
            int TrNum = Convert.ToInt32(traceNum.numericUpDown.Value);
            Boolean CPL = false;
            for (int k = 0; k < traceCount; k++) {
                if (k == iTab)
                    continue;
                // A panel that points at its own number is uncoupled and is not counted.
                if (panels[k].TraceCouple == TrNum) {
                    if (panels[k].TraceCouple != k + 1) {
                        CPL = true;
                        break;
                    }
                } 

            }
            if (TrNum == iTab + 1 || CPL)
                traceNum.unitToolStrip.Enabled = false;
            else
                traceNum.unitToolStrip.Enabled = true;

         
        }

        //keep track of what trace used with which trace
        private void TraceNum_Click(object sender, EventArgs e)
        {
            // Parseable typed text is clamped to the spinner's Minimum and Maximum and pushed into
            // Value, so the target trace below is taken from Value.
            decimal parsed = traceNum.numericUpDown.Value;
            if (!decimal.TryParse(traceNum.numericUpDown.Text, out parsed)) {
                traceNum.numericUpDown.Text = parsed.ToString();
            } else {
                if (parsed < traceNum.numericUpDown.Minimum) parsed = traceNum.numericUpDown.Minimum;
                if (parsed > traceNum.numericUpDown.Maximum) parsed = traceNum.numericUpDown.Maximum;
                traceNum.numericUpDown.Text = parsed.ToString();
                if (parsed != traceNum.numericUpDown.Value) traceNum.numericUpDown.Value = parsed;
            }

            //both indexes are zero-based
            int iTabOld = Convert.ToInt32(traceNum.numericUpDown.Value) - 1;
            // For example, spinner value 3 with TR1 selected gives iTabOld 2 and iTab 0.
            int iTab = tabCtrlTD.SelectedIndex;

            //do nothing IF no change in trace nums
            if (iTab == iTabOld)
                return;

            // copy old to new, if couple IS off and change made only
            panels[iTab].CopyToTrace(panels[iTabOld]);

            //06/24/08, reset to Log Mag
            panels[iTabOld].btnLogMag.Checked = true;

            // The partner becomes a time-gated frequency trace only when the selected trace is low
            // pass, S11, in time units and not phase, and the FTG ON button is checked. Otherwise
            // its domain mode is not touched here.
            if (!panels[iTab].btnPhase.Checked &&
                panels[iTab].rbtnTDLowPass.Checked &&
                onBtnFTG.Checked &&
                panels[iTab].btnS11.Checked &&
                panels[iTab].rbtnTime.Checked) {
                panels[iTabOld].rbtnTDFreqTG.Checked = true;
            }

            //also update the tab window
            panels[iTab].TraceCouple = iTabOld + 1;
            // Both panels now name each other, one-based, and RefreshCoupling, the Apply buttons
            // and UpdateCoupling read these values. Nothing reaches the instrument until Apply or
            // OK.
            panels[iTabOld].TraceCouple = iTab + 1;
        }

        private void tabCtrlTD_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                // Selecting the '+' tab turns it into a new trace. Its index equals the current
                // trace count, so idx becomes the new trace's index. When sixteen traces are
                // already shown, idx is 16 and the selection jumps back to tab 0 instead.
                int idx = tabCtrlTD.SelectedIndex;
                if (tabCtrlTD.SelectedTab.Name == NEWTAB_NAME) {
                    //max support is 16 traces
                    if (idx >= 16) {
                        tabCtrlTD.SelectedIndex = 0;
                        return;
                    }
                    // The display trace count is raised in the application at once, not on Apply.
                    // traceCount and the spinner maximum follow it.
                    CurrentApp.TraceCollection.NumberOfDisplayTrace++;
                    traceCount = CurrentApp.TraceCollection.NumberOfDisplayTrace;

                    traceNum.numericUpDown.Maximum = CurrentApp.TraceCollection.NumberOfDisplayTrace;

                    tabCtrlTD.SuspendLayout();

                    //move "add new trace" tab to the right
                    TabPage tbpTemp = tabCtrlTD.SelectedTab;
                    // The '+' page is removed and re-added after the new trace's page so that it
                    // stays last. For example, with 3 traces the '+' at index 3 becomes TR4, and
                    // '+' moves to index 4.
                    tabCtrlTD.Controls.RemoveAt(idx);
                    // The new panel is laid out for the maximum port count with an external test
                    // set, the same value OnShown uses outside UVNA.
                    panels[idx].InitResponse(SystemControl.Configuration.MaxPortsAvailableWithExtTestSetIntVal);
                    tabCtrlTD.Controls.Add(tabs[idx]);
                    tabCtrlTD.Controls.Add(tbpTemp);
                    tabs[idx].ResumeLayout(false);
                    InitOneTraceTab(idx);

                } else {
                    // For an ordinary tab, only the coupling row is refreshed for that trace.
                    RefreshCoupling();
                }
            } catch (Exception) {

            }
        }

        private void RefreshCoupling()
        {
            // Shows the selected trace's partner in the spinner; when that changes the value,
            // ValueChanged also re-runs TraceNum_ValueChange. A coupled trace gets every coupling
            // control enabled with Enable checked. An uncoupled trace gets them reset, and enabled
            // only when its mode is low pass or band pass.
            int iTab = tabCtrlTD.SelectedIndex;
            traceNum.numericUpDown.Value = panels[iTab].TraceCouple;

            // if trace is coupled
            if (panels[iTab].TraceCouple != (iTab + 1)) {
                eblCoupling.Enabled = true;
                diseblCoupling.Enabled = true;
                eblCoupling.Checked = true;			// 06/24/08
                offBtnFTG.Enabled = true;			// 06/24/08
                onBtnFTG.Enabled = true;			// 06/24/08
            } else {
                if (panels[iTab].rbtnTDBandPass.Checked || panels[iTab].rbtnTDLowPass.Checked) {
                    SetCoupling(true);
                } else {
                    SetCoupling(false);
                }
            }

        }

        private void TDLowBandPass_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for both radios of any panel but reads the selected tab. When low or band pass
            // turns on, the coupling controls are reset and enabled only if they were disabled, so
            // an Enable/Disable choice survives switching between the two. Any other mode disables
            // them.
            int iTab = tabCtrlTD.SelectedIndex;
            if (panels[iTab].rbtnTDBandPass.Checked || panels[iTab].rbtnTDLowPass.Checked) {
                if (!eblCoupling.Enabled) {
                    SetCoupling(true);
                }
            } else {
                SetCoupling(false);
            }
        }

        private void SetCoupling(Boolean Mode)
        {
            // set of control buttons and behavior when the coupling is enable or disable            
            diseblCoupling.Checked = true;
            // Coupling always falls back to Disable with the time gate OFF before Mode decides
            // whether the four buttons can be used. The Disable check goes through
            // eblCoupling_CheckedChanged, which greys the spinner once Enable is unchecked.
            eblCoupling.Enabled = Mode;
            diseblCoupling.Enabled = Mode;
            offBtnFTG.Checked = true;
            onBtnFTG.Enabled = Mode;
            offBtnFTG.Enabled = Mode;
        }

        #region Windows Form Designer generated code

        //required by designer
        private System.ComponentModel.IContainer components = null;

        //dispose method overridden from base class
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: the components container is disposed only when disposing is true,
            // and base.Dispose is always called.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout with the tab control, the four action buttons and the coupling
        /// group (Enable/Disable, the partner spinner and FTG ON/OFF). Coupling starts fully
        /// disabled with Disable and OFF checked, the same state SetCoupling(false) produces. The
        /// tab control is added straight to the form and brought to the front of the z-order, ahead
        /// of the tool-strip container.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDMeasurementSetup));
            this.tabCtrlTD = new System.Windows.Forms.TabControl();
            this.btnApplyTD = new System.Windows.Forms.Button();
            this.btnOkTD = new System.Windows.Forms.Button();
            this.btnCancelTD = new System.Windows.Forms.Button();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.TraceCplGroupBox = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.diseblCoupling = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.eblCoupling = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.traceNum = new SolriFen.TablesDialogsComponents.Dialogs.Time_Domain.SpinGroup();
            this.panel3 = new System.Windows.Forms.Panel();
            this.offBtnFTG = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.onBtnFTG = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.freqTGLabel = new System.Windows.Forms.Label();
            this.traceNoLabel = new System.Windows.Forms.Label();
            this.cplTracesLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.TraceCplGroupBox.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scrollablePanel.Controls.Add(this.TraceCplGroupBox);
            this.scrollablePanel.Controls.Add(this.btnApplyAll);
            this.scrollablePanel.Controls.Add(this.btnCancelTD);
            this.scrollablePanel.Controls.Add(this.btnOkTD);
            this.scrollablePanel.Controls.Add(this.btnApplyTD);
            this.scrollablePanel.Size = new System.Drawing.Size(1043, 748);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(1043, 748);
            this.toolStripContainer.Size = new System.Drawing.Size(1043, 748);
            // 
            // tabCtrlTD
            // 
            this.tabCtrlTD.ItemSize = new System.Drawing.Size(50, 25);
            this.tabCtrlTD.Location = new System.Drawing.Point(9, 13);
            this.tabCtrlTD.Margin = new System.Windows.Forms.Padding(1);
            this.tabCtrlTD.Name = "tabCtrlTD";
            this.tabCtrlTD.Padding = new System.Drawing.Point(1, 1);
            this.tabCtrlTD.SelectedIndex = 0;
            this.tabCtrlTD.Size = new System.Drawing.Size(1031, 585);
            this.tabCtrlTD.TabIndex = 0;
            this.tabCtrlTD.SelectedIndexChanged += new System.EventHandler(this.tabCtrlTD_SelectedIndexChanged);
            // 
            // btnApplyTD
            // 
            this.btnApplyTD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApplyTD.Location = new System.Drawing.Point(423, 718);
            this.btnApplyTD.Name = "btnApplyTD";
            this.btnApplyTD.Size = new System.Drawing.Size(100, 23);
            this.btnApplyTD.TabIndex = 1;
            this.btnApplyTD.Text = "APPLY";
            this.btnApplyTD.UseVisualStyleBackColor = true;
            this.btnApplyTD.Click += new System.EventHandler(this.btnApplyTD_Click);
            // 
            // btnOkTD
            // 
            this.btnOkTD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOkTD.Location = new System.Drawing.Point(526, 718);
            this.btnOkTD.Name = "btnOkTD";
            this.btnOkTD.Size = new System.Drawing.Size(100, 23);
            this.btnOkTD.TabIndex = 2;
            this.btnOkTD.Text = "OK";
            this.btnOkTD.UseVisualStyleBackColor = true;
            this.btnOkTD.Click += new System.EventHandler(this.btnOkTD_Click);
            // 
            // btnCancelTD
            // 
            this.btnCancelTD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancelTD.Location = new System.Drawing.Point(629, 718);
            this.btnCancelTD.Name = "btnCancelTD";
            this.btnCancelTD.Size = new System.Drawing.Size(100, 23);
            this.btnCancelTD.TabIndex = 3;
            this.btnCancelTD.Text = "CANCEL";
            this.btnCancelTD.UseVisualStyleBackColor = true;
            this.btnCancelTD.Click += new System.EventHandler(this.btnCancelTD_Click);
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApplyAll.Location = new System.Drawing.Point(319, 718);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(100, 23);
            this.btnApplyAll.TabIndex = 4;
            this.btnApplyAll.Text = "APPLY ALL";
            this.btnApplyAll.UseVisualStyleBackColor = true;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // TraceCplGroupBox
            // 
            this.TraceCplGroupBox.Controls.Add(this.panel4);
            this.TraceCplGroupBox.Controls.Add(this.traceNum);
            this.TraceCplGroupBox.Controls.Add(this.panel3);
            this.TraceCplGroupBox.Controls.Add(this.freqTGLabel);
            this.TraceCplGroupBox.Controls.Add(this.traceNoLabel);
            this.TraceCplGroupBox.Controls.Add(this.cplTracesLabel);
            this.TraceCplGroupBox.Location = new System.Drawing.Point(16, 600);
            this.TraceCplGroupBox.Name = "TraceCplGroupBox";
            this.TraceCplGroupBox.Size = new System.Drawing.Size(1020, 109);
            this.TraceCplGroupBox.TabIndex = 5;
            this.TraceCplGroupBox.TabStop = false;
            this.TraceCplGroupBox.Text = "Trace Coupling Definition";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.diseblCoupling);
            this.panel4.Controls.Add(this.eblCoupling);
            this.panel4.Location = new System.Drawing.Point(149, 14);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(124, 30);
            this.panel4.TabIndex = 54;
            // 
            // diseblCoupling
            // 
            this.diseblCoupling.Appearance = System.Windows.Forms.Appearance.Button;
            this.diseblCoupling.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.diseblCoupling.BorderColor = System.Drawing.Color.Transparent;
            this.diseblCoupling.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.diseblCoupling.Checked = true;
            this.diseblCoupling.Enabled = false;
            this.diseblCoupling.FillRect = false;
            this.diseblCoupling.Location = new System.Drawing.Point(65, 0);
            this.diseblCoupling.Name = "diseblCoupling";
            this.diseblCoupling.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.diseblCoupling.Size = new System.Drawing.Size(60, 28);
            this.diseblCoupling.TabIndex = 53;
            this.diseblCoupling.TabStop = true;
            this.diseblCoupling.Text = "Disable";
            this.diseblCoupling.UseVisualStyleBackColor = true;
            this.diseblCoupling.CheckedChanged += new System.EventHandler(this.eblCoupling_CheckedChanged);
            // 
            // eblCoupling
            // 
            this.eblCoupling.Appearance = System.Windows.Forms.Appearance.Button;
            this.eblCoupling.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.eblCoupling.BorderColor = System.Drawing.Color.Transparent;
            this.eblCoupling.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.eblCoupling.Enabled = false;
            this.eblCoupling.FillRect = false;
            this.eblCoupling.Location = new System.Drawing.Point(0, 0);
            this.eblCoupling.Margin = new System.Windows.Forms.Padding(0);
            this.eblCoupling.Name = "eblCoupling";
            this.eblCoupling.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.eblCoupling.Size = new System.Drawing.Size(60, 28);
            this.eblCoupling.TabIndex = 52;
            this.eblCoupling.Text = "Enable";
            this.eblCoupling.UseVisualStyleBackColor = true;
            this.eblCoupling.CheckedChanged += new System.EventHandler(this.eblCoupling_CheckedChanged);
            // 
            // traceNum
            // 
            this.traceNum.AutoSize = true;
            this.traceNum.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.traceNum.Enabled = false;
            this.traceNum.Location = new System.Drawing.Point(150, 47);
            this.traceNum.Name = "traceNum";
            this.traceNum.Size = new System.Drawing.Size(341, 29);
            this.traceNum.TabIndex = 13;
            this.traceNum.UnitParamLabel = "Start Range";
            this.traceNum.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.VALUE_UNITS;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.offBtnFTG);
            this.panel3.Controls.Add(this.onBtnFTG);
            this.panel3.Location = new System.Drawing.Point(149, 75);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(84, 27);
            this.panel3.TabIndex = 3;
            // 
            // offBtnFTG
            // 
            this.offBtnFTG.Appearance = System.Windows.Forms.Appearance.Button;
            this.offBtnFTG.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.offBtnFTG.BorderColor = System.Drawing.Color.Transparent;
            this.offBtnFTG.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.offBtnFTG.Checked = true;
            this.offBtnFTG.Enabled = false;
            this.offBtnFTG.FillRect = false;
            this.offBtnFTG.Location = new System.Drawing.Point(46, 0);
            this.offBtnFTG.Name = "offBtnFTG";
            this.offBtnFTG.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.offBtnFTG.Size = new System.Drawing.Size(38, 28);
            this.offBtnFTG.TabIndex = 53;
            this.offBtnFTG.TabStop = true;
            this.offBtnFTG.Text = "OFF";
            this.offBtnFTG.UseVisualStyleBackColor = true;
            // 
            // onBtnFTG
            // 
            this.onBtnFTG.Appearance = System.Windows.Forms.Appearance.Button;
            this.onBtnFTG.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.onBtnFTG.BorderColor = System.Drawing.Color.Transparent;
            this.onBtnFTG.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.onBtnFTG.Enabled = false;
            this.onBtnFTG.FillRect = false;
            this.onBtnFTG.Location = new System.Drawing.Point(0, 0);
            this.onBtnFTG.Margin = new System.Windows.Forms.Padding(0);
            this.onBtnFTG.Name = "onBtnFTG";
            this.onBtnFTG.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.onBtnFTG.Size = new System.Drawing.Size(38, 28);
            this.onBtnFTG.TabIndex = 52;
            this.onBtnFTG.Text = "ON";
            this.onBtnFTG.UseVisualStyleBackColor = true;
            // 
            // freqTGLabel
            // 
            this.freqTGLabel.AutoSize = true;
            this.freqTGLabel.Location = new System.Drawing.Point(6, 83);
            this.freqTGLabel.Name = "freqTGLabel";
            this.freqTGLabel.Size = new System.Drawing.Size(134, 13);
            this.freqTGLabel.TabIndex = 2;
            this.freqTGLabel.Text = "Frequency, with Time Gate";
            // 
            // traceNoLabel
            // 
            this.traceNoLabel.AutoSize = true;
            this.traceNoLabel.Location = new System.Drawing.Point(6, 53);
            this.traceNoLabel.Name = "traceNoLabel";
            this.traceNoLabel.Size = new System.Drawing.Size(75, 13);
            this.traceNoLabel.TabIndex = 1;
            this.traceNoLabel.Text = "Trace Number";
            // 
            // cplTracesLabel
            // 
            this.cplTracesLabel.AutoSize = true;
            this.cplTracesLabel.Location = new System.Drawing.Point(6, 23);
            this.cplTracesLabel.Name = "cplTracesLabel";
            this.cplTracesLabel.Size = new System.Drawing.Size(76, 13);
            this.cplTracesLabel.TabIndex = 0;
            this.cplTracesLabel.Text = "Couple Traces";
            // 
            // TDMeasurementSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1043, 748);
            this.Controls.Add(this.tabCtrlTD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TDMeasurementSetup";
            this.Text = "Time Domain Measurement Setup";
            this.Controls.SetChildIndex(this.toolStripContainer, 0);
            this.Controls.SetChildIndex(this.tabCtrlTD, 0);
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.TraceCplGroupBox.ResumeLayout(false);
            this.TraceCplGroupBox.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
