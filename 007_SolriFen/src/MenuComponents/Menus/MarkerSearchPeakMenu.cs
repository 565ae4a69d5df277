/*
 * Drives the marker Peak menu by mirroring the active trace's marker peak search settings
 * (excursion, threshold and polarity) in its menu items and writing user edits back to the marker
 * peak object. SubscribeEvents fetches the trace's marker collection, records the active marker
 * number, hooks trace and collection events, and then pulls every value through
 * updateLocalVariables. Event handlers feed changes into private properties, whose setters update
 * the matching menu item only when the value actually differs. The graph type decides which unit
 * terminator the two numeric items show, and the marker-on and reference states decide whether the
 * whole strip is enabled. Each click and numeric-value handler here sets SendCommit in a finally
 * block, so this happens whether or not the write succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen;
using SolriFen.Events;
using AC_DisplayControl;
using Microsoft.Win32;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu control whose items act on whichever marker peak the MarkerPeak property resolves to,
    /// so the active marker number must be kept current for edits to reach the right marker.
    /// </summary>
    public class MarkerSearchPeakMenu : BaseMenuControl
    {
        /// <summary>
        /// Marker collection of the active trace, reassigned on every SubscribeEvents call before
        /// any handler or the MarkerPeak property reads it.
        /// </summary>
        IMarkerCollection mrkrCollection = null;
        /// <summary>
        /// Last non-null active marker taken from the collection; it keeps its previous value when
        /// the collection reports no active marker.
        /// </summary>
        private IMarker activeMarker = null;
        private AC_MiddleTierPublic.MTEnum.MarkerEnum activeMrkNum;

        /// <summary>
        /// Cached states combined by DetermineIfEnableMenuStrip; they are written through the
        /// RefMode and AnyMarkerOn properties so the strip's enabled state follows each change.
        /// </summary>
        bool refMode = false;
        bool anyMarkerOn = false;
        /// <summary>
        /// Last values pushed into peakExcursionPE and thresholdPE; the property setters compare
        /// against these, so an equal incoming value does not touch the menu item.
        /// </summary>
        double peakExcursion = 0;
        double threshold = 0;
        /// <summary>
        /// Starts at PEAK, which matches the designer state of the three search items being
        /// enabled.
        /// </summary>
        MTEnum.MarkerSearchType searchType = MTEnum.MarkerSearchType.PEAK;
        /// <summary>
        /// Starts at LOG_MAGNITUDE, so a trace already in that graph type does not trigger
        /// SetAppropriateTerminator through the GraphType setter.
        /// </summary>
        MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.LOG_MAGNITUDE;
        /// <summary>
        /// Starts at POSITIVE to match positivePeakPolaritySel being preselected in
        /// InitializeComponent.
        /// </summary>
        MTEnum.TransitionEnum polarityType = MTEnum.TransitionEnum.POSITIVE;

        private System.ComponentModel.IContainer components = null;

        #region Peak Menu
        private SubRMenuItem searchPeakFunc;
        private ToolStripSeparator searchPeakFuncSeparator;
        private SubRMenuItem searchLeftFunc;
        private ToolStripSeparator searchLeftFuncSeparator;
        private SubRMenuItem searchRightFunc;
        private ToolStripSeparator searchRightSeparator;
        private GroupSeparator searchFuncGrpSeparator;
        private NumericRMenuItem peakExcursionPE;
        private ToolStripSeparator peakExcursionSeparator;
        private MenuLabel peakPolarityLO;
        private ToolStripSeparator peakPolarityLOSeparator;
        private SubRMenuItem positivePeakPolaritySel;
        private ToolStripSeparator positivePeakPolaritySelSeparator;
        private SubRMenuItem negativePeakPolaritySel;
        private ToolStripSeparator negativePeakPolaritySelSeparator;
        private SubRMenuItem bothPeakPolaritySel;
        private ToolStripSeparator bothPeakPolaritySelSeparator;
        private GroupSeparator peakRelatedGrpSeparator;
        private NumericRMenuItem thresholdPE;
        private ToolStripSeparator thresholdPESeparator;
        #endregion

        #region Construcors
        /// <summary>
        /// Only builds the menu items; no trace data is read until SubscribeEvents runs.
        /// </summary>
        public MarkerSearchPeakMenu()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        protected override void updateLocalVariables()
        {
            // GraphType goes first so the terminator types are chosen before the prefix checks
            // below run, at least when the setter runs on this thread.
            GraphType = ActiveTrace.GraphType;
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
            RefMode = MarkerCollection.DeltaRefMode;
 
            // Writes the fields and items directly instead of going through PeakExcursion and
            // Threshold, so the items are refreshed even when the cached value already matches.
            peakExcursion = MarkerPeak.Excursion;
            peakExcursionPE.DNumericVal = peakExcursion;
            // When the base helper reports that the current prefix should change for this graph
            // type and value, the prefix is replaced by the one derived for the item's terminator
            // type.
            if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, peakExcursionPE.DNumericVal, peakExcursionPE.TerminatorPrefix))
                peakExcursionPE.TerminatorPrefix = ActiveTraceResTermPrefix(peakExcursionPE.TerminatorType);

            // Goes through the property, so the radio selection only changes when the polarity
            // differs from the cached one.
            PolarityType = MarkerPeak.Polarity;

            threshold = MarkerPeak.Threshold;
            thresholdPE.DNumericVal = threshold;
            if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, thresholdPE.DNumericVal, thresholdPE.TerminatorPrefix))
                thresholdPE.TerminatorPrefix = ActiveTraceResTermPrefix(thresholdPE.TerminatorType);

            UpdateTextBox();
        }
        /// <summary>
        /// Method to subscribe / unsubscribe to events
        /// </summary>
        /// <param name="subscribe">true to subscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // MarkerCollection must be set before ActiveMrkNum because the ActiveMrkNum setter and
            // MarkerPeak both read it.
            MarkerCollection = ActiveTrace.MarkerCollection;
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
         
            if (subscribe)
            {
                // The REF marker's on/off event is hooked separately from the collection events
                // because it drives RefMode rather than AnyMarkerOn.
                ActiveTrace.GraphTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                MarkerCollection[MTEnum.MarkerEnum.REF].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerSearchPeakMenu_MarkerIsOnEvent);
                MarkerCollection.MarkerPeakSetupChangeEvent += new EventHandler<MarkerEventArgs<IMarkerPeakVariable>>(MarkerCollection_MarkerPeakSetupChangeEvent);
                updateLocalVariables(); // also update local variables
            }
            else
            {
                // Removal works with new delegate instances because delegates with the same target
                // and method compare equal.
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                MarkerCollection[MTEnum.MarkerEnum.REF].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerSearchPeakMenu_MarkerIsOnEvent);
                MarkerCollection.MarkerPeakSetupChangeEvent -= new EventHandler<MarkerEventArgs<IMarkerPeakVariable>>(MarkerCollection_MarkerPeakSetupChangeEvent);            
            }
        }

        /// <summary>
        /// Radio items are handled here by mapping the item name to a polarity and writing it to
        /// MarkerPeak, while other items go to the base handler.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem && item.IsRadio) // radio type submenu only!
            {
                string name = item.Name;
                // If the name matches none of the cases, type keeps this POSITIVE value and
                // POSITIVE is what gets written.
                MTEnum.TransitionEnum type = MTEnum.TransitionEnum.POSITIVE;
                try
                {
                    switch (name)
                    {
                        case ("positivePeakPolaritySel"):
                            type = MTEnum.TransitionEnum.POSITIVE;
                            break;
                        case ("negativePeakPolaritySel"):
                            type = MTEnum.TransitionEnum.NEGATIVE;
                            break;
                        case ("bothPeakPolaritySel"):
                            type = MTEnum.TransitionEnum.BOTH;
                            break;
                        default:
                            break;
                    }

                    // The radio selection on screen is refreshed later, when the collection raises
                    // MarkerPeakSetupChangeEvent and PolarityType picks up the new value.
                    MarkerPeak.Polarity = type;
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
                finally
                {
                    // Set even when the write threw, in which case the message only went to the
                    // console.
                    SendCommit = true;
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }



        /// <summary>
        /// The strip stays usable while either a normal marker is on or the reference marker is on,
        /// and it is disabled only when both are false.
        /// </summary>
        void DetermineIfEnableMenuStrip()
        {
            if ((AnyMarkerOn || RefMode))
            {
                rMenuStrip.Enabled = true;
            }
            else
            {
                rMenuStrip.Enabled = false;
            }
        }
        private bool RefMode
        {
            get { return refMode; }
            set
            {
                refMode = value;
                DetermineIfEnableMenuStrip();
            }
        }

        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set
            {
                anyMarkerOn = value;
                DetermineIfEnableMenuStrip();
            }
        }

        /// <summary>
        /// The three search buttons are enabled only for the PEAK search type and disabled for any
        /// other type.
        /// </summary>
        private MTEnum.MarkerSearchType SearchType
        {
            get { return searchType; }
            set
            {
                searchType = value;
                if (searchType == MTEnum.MarkerSearchType.PEAK)
                {
                    searchRightFunc.Enabled = true;
                    searchLeftFunc.Enabled = true;
                    searchPeakFunc.Enabled = true;
                }
                else
                {
                    searchRightFunc.Enabled = false;
                    searchLeftFunc.Enabled = false;
                    searchPeakFunc.Enabled = false;
                }
            }
        }

        private double PeakExcursion
        {
            get { return peakExcursion; }
            set
            {
                // Exact double comparison: a value equal to the cache skips the item update, the
                // prefix check and UpdateTextBox.
                if (peakExcursion != value)
                {
                    peakExcursion = value;
                    peakExcursionPE.DNumericVal = peakExcursion;
                    if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, peakExcursionPE.DNumericVal, peakExcursionPE.TerminatorPrefix))
                        peakExcursionPE.TerminatorPrefix = ActiveTraceResTermPrefix(peakExcursionPE.TerminatorType);

                    UpdateTextBox();
                }
            }
        }

        /// <summary>
        /// Same pattern as PeakExcursion, applied to thresholdPE.
        /// </summary>
        private double Threshold
        {
            get { return threshold; }
            set
            {
                if (threshold != value)
                {
                    threshold = value;
                    thresholdPE.DNumericVal = threshold;
                    if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, thresholdPE.DNumericVal, thresholdPE.TerminatorPrefix))
                        thresholdPE.TerminatorPrefix = ActiveTraceResTermPrefix(thresholdPE.TerminatorType);


                    UpdateTextBox();
                }
            }
        }

        /// <summary>
        /// Resolves the peak object every read or write goes to. For DELTA_REF it uses M1's peak;
        /// for any other number it needs ActiveMarker to have been set by the ActiveMrkNum setter.
        /// </summary>
        IMarkerPeak MarkerPeak
        {
            get
            {
                if (ActiveMrkNum == MTEnum.MarkerEnum.DELTA_REF) // if ActiveMrkNum == ref(even null reference is returned) refPeak is derived from m1
                {
                    return MarkerCollection[MTEnum.MarkerEnum.M1].MarkerPeak;
                }
                else // otherwise return marker's own MarkerPeak
                {
                    return ActiveMarker.MarkerPeak;// return oringnal Marker peak
                }
            }
        }
        /// <summary>
        /// Only a changed value moves the radio selection, through SetPolarityType.
        /// </summary>
        private MTEnum.TransitionEnum PolarityType
        {
            get { return polarityType; }
            set
            {
                if (polarityType != value)
                {
                    polarityType = value;
                    SetPolarityType(polarityType);
                }
            }
        }
        /// <summary>
        /// Marks the matching radio item active; a value outside the three cases leaves the
        /// selection unchanged.
        /// </summary>
        void SetPolarityType(MTEnum.TransitionEnum type)
        {
            switch (type)
            {
                case (MTEnum.TransitionEnum.POSITIVE):
                    positivePeakPolaritySel.ActiveItem = true;
                    break;
                case MTEnum.TransitionEnum.NEGATIVE:
                    negativePeakPolaritySel.ActiveItem = true;
                    break;
                case MTEnum.TransitionEnum.BOTH:
                    bothPeakPolaritySel.ActiveItem = true;
                    break;
                default:
                    break;
            }
        }
		#region Private Variables
		private IMarker ActiveMarker
		{
			get { return activeMarker; }
			set { activeMarker = value; }
		}
        private IMarkerCollection MarkerCollection
        {
            get { return mrkrCollection; }
            set { mrkrCollection = value; }
        }

        /// <summary>
        /// Setting the number also reloads excursion, polarity and search type from the new active
        /// marker. MarkerPeak reads ActiveMrkNum, so the field is assigned before those reads.
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }
            set {
                activeMrkNum = value;
                if (MarkerCollection.ActiveMarker != null) // ActiveMarker could be a reference maker, therefore, it could be null
                {
                    ActiveMarker = MarkerCollection.ActiveMarker;
                    // ActiveMarker must be assigned first because MarkerPeak returns
                    // ActiveMarker.MarkerPeak for any number other than DELTA_REF.
                    PeakExcursion = MarkerPeak.Excursion;
                    PolarityType = MarkerPeak.Polarity;
                    // Threshold is not reloaded here; it is refreshed by updateLocalVariables or
                    // by MarkerPeakSetupChangeEvent.
                    SearchType = ActiveMarker.MarkerSearch.SearchType;
                }  
            }
        }
		#endregion

        #endregion


        #region Local Event Handlers


        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            // Goes through the GraphType setter, which re-chooses the terminators only when the
            // graph type really changed.
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Applies a peak setup change only when it is for the active marker number, and changes
        /// for other markers are ignored.
        /// </summary>
        void MarkerCollection_MarkerPeakSetupChangeEvent(object sender, MarkerEventArgs<IMarkerPeakVariable> e)
        {

            if (e.MarkerNum == ActiveMrkNum)
            {
                double threshold = e.ParamValue.Threshold;
                double excursion = e.ParamValue.Excursion;
                // For the two impedance graph types, both values are passed through
                // UnitConversion.FloatToDoubleRound; other graph types use them as they are.
                if (GraphType == MTEnum.GraphTypeEnum.IMPEDANCE_MAGNITUDE || GraphType == MTEnum.GraphTypeEnum.IMPEDANCE_PHASE)
                {
                    threshold = UnitConversion.FloatToDoubleRound(e.ParamValue.Threshold); // casting is different for Impedance
                    excursion = UnitConversion.FloatToDoubleRound(e.ParamValue.Excursion);

                }
                // The setter for the item the user is on is called last. Because each setter calls
                // UpdateTextBox only on a real change, if the threshold is unchanged while
                // excursion moves from 3 to 5, the excursion setter supplies the final
                // UpdateTextBox.
                if (rMenuStrip.ActiveItem.Name.CompareTo("peakExcursionPE") == 0)
                {
                    PolarityType = e.ParamValue.Polarity;
                    Threshold = threshold;
                    PeakExcursion = excursion;// do this last, text box should always be with whatever user enters last (excursion)

                }
                else if (rMenuStrip.ActiveItem.Name.CompareTo("thresholdPE") == 0)
                {
                    PolarityType = e.ParamValue.Polarity;
                    PeakExcursion = excursion;
                    Threshold = threshold;// do this last, text box should always be with whatever user enters last (threshold)

                }
                else
                {
                    // With neither numeric item active, polarity is applied last and the order of
                    // the two numeric setters does not matter.
                    PeakExcursion = excursion;
                    Threshold = threshold;

                    PolarityType = e.ParamValue.Polarity;
                }
            }
        }

        /// <summary>
        /// The REF marker's on state becomes RefMode, and the setter is skipped when the value is
        /// unchanged.
        /// </summary>
        private void MarkerSearchPeakMenu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> e)
        {
            if (e.ParamValue != RefMode)
                RefMode = e.ParamValue;
        }
        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

		/// <summary>
		/// Routes through the ActiveMrkNum setter so the displayed values follow the newly active
		/// marker.
		/// </summary>
		private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
		{
			ActiveMrkNum = e.ParamValue;
		}

        /// <summary>
        /// The three search handlers differ only in the search direction passed to
        /// MarkerPeak.Search. Failures go to the event log, and SendCommit is set in every case.
        /// </summary>
        private void searchPeakFunc_Click(object sender, EventArgs e)
        {
            try
            {
                MarkerPeak.Search(MTEnum.MarkerPeakSearchType.PEAK);
            }
            catch (Exception ex)
            {
             

                WriteErrorToEventLog("Exception caught in searchPeakFunc_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void searchLeftFunc_Click(object sender, EventArgs e)
        {
            try
            {
                MarkerPeak.Search(MTEnum.MarkerPeakSearchType.PEAK_LEFT);
            }
            catch (Exception ex)
            {
               

                WriteErrorToEventLog("Exception caught in searchLeftFunc_Click.", ex);

            }
            finally
            {
                SendCommit = true;
            }
        }

        private void searchRightFunc_Click(object sender, EventArgs e)
        {
            try
            {
                MarkerPeak.Search(MTEnum.MarkerPeakSearchType.PEAK_RIGHT);
            }
            catch (Exception ex)
            {
                
                WriteErrorToEventLog("Exception caught in searchRightFunc_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Writes the entered excursion to the active peak. The displayed item is updated back
        /// through MarkerPeakSetupChangeEvent rather than here.
        /// </summary>
        private void peakExcursionPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if the args are not a NumericItemEvent, and that lands in the
                // catch and the service log.
                NumericItemEvent v = (NumericItemEvent)e;

                // Narrowed to float for the peak object, so the stored value can differ slightly
                // from the double that was entered.
                MarkerPeak.Excursion = (float)v.DNumericVal;
            }
            catch (Exception ex)
            {

                WriteErrorToServiceLog("Exception occured when trying to change peakExcursionPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
            
        }

        /// <summary>
        /// Same flow as the excursion handler, applied to the threshold.
        /// </summary>
        private void thresholdPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent v = (NumericItemEvent)e;

                MarkerPeak.Threshold = (float)v.DNumericVal;
            }
            catch (Exception ex)
            {

                WriteErrorToServiceLog("Exception occured when trying to change thresholdPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion


        #region Display Update
		/// <summary>
		/// Only re-chooses the terminators and does not redo the prefix checks that
		/// updateLocalVariables and the setters perform.
		/// </summary>
		void AssignGraphType()
		{
			

			SetAppropriateTerminator(GraphType);
		}

        internal MTEnum.GraphTypeEnum GraphType
        {
            get { return graphType; }
            set
            {
                if (graphType != value)
                {
                    graphType = value;
                    // Graph type events may arrive off the UI thread, so the terminator update is
                    // marshalled with BeginInvoke, which is asynchronous and can run after the
                    // caller continues.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new MethodInvoker(AssignGraphType));
                    }
                    else
                    {
                        AssignGraphType();
                    }

                }
            }
        }
        /// <summary>
        /// Returns GAIN unless the trace shows response AB driven from PORT_A while the system is
        /// READY_TO_MEASURE and troubleshooting is not in SWITCH mode, in which case it returns
        /// OPEN_LOOP_GAIN.
        /// </summary>
        private Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
        {
            Terminator.TerminatorType termType = Terminator.TerminatorType.GAIN;//default;

            // When there is no trace, the GAIN default is returned.
            if (ActiveTrace != null) // neet to check null if this control is constructed in design time
            {
                IResponse r = ActiveTrace.Response;

                if (r.ParamName == MTEnum.ResponseEnum.AB && r.DrivingPort == MTEnum.PortNumberEnum.PORT_A)
                {
                    if (SystemControl.SystemState == MTEnum.SystemStateEnum.READY_TO_MEASURE // but inactive and system in R2Dport1
                        && SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != MTEnum.TroubleShootingMode.SWITCH) // if not in troubleshooting mode
                    {
                        termType = Terminator.TerminatorType.OPEN_LOOP_GAIN;
                    }
                }
            }

            return termType;

        }

        /// <summary>
        /// Gives both numeric items the same terminator type for the graph type, and every branch
        /// resets both prefixes to NONE.
        /// </summary>
        private void SetAppropriateTerminator(MTEnum.GraphTypeEnum type)
        {
            // Computed for every graph type but used only by the REAL and IMAGINARY cases.
            Terminator.TerminatorType termType = GetAppropRealGraphtypeTerminator();
            switch (type)
            {
                case MTEnum.GraphTypeEnum.REAL:
                    // Special case for (AB OL)
                    // NOTE: Determine if SetAppropRealGraphtypeTerminator is appropriate in the future as well
                    thresholdPE.TerminatorType = termType;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = termType;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.IMAGINARY:
                    thresholdPE.TerminatorType = termType;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = termType;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // The phase and time-delay related types listed here share the plain GAIN
                // terminator.
                case MTEnum.GraphTypeEnum.PHASE:
                case MTEnum.GraphTypeEnum.TIMEDELAY_VS_FREQUECNCY:
                case MTEnum.GraphTypeEnum.TIMEDELAY_VS_SWEEP_POINT:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_OFFSET:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_VARIATION:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_NOISE:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_VS_TIME:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_DRIFT:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_DEV:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_ADEV:
                case MTEnum.GraphTypeEnum.FINISE_PHASE_HADEV:
                    thresholdPE.TerminatorType = Terminator.TerminatorType.GAIN;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.GAIN;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.LINEAR_MAGNITUDE:
                    thresholdPE.TerminatorType = Terminator.TerminatorType.GAIN;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.GAIN;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.LOG_MAGNITUDE:
                    thresholdPE.TerminatorType = Terminator.TerminatorType.dB;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.dB;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.UNWRAPPED_PHASE:
                case MTEnum.GraphTypeEnum.PHASE_DEVIATION:

                    thresholdPE.TerminatorType = Terminator.TerminatorType.PHASE;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.PHASE;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.GROUP_DELAY:
                    thresholdPE.TerminatorType = Terminator.TerminatorType.DELAY;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.DELAY;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.SMITH_CHART_LIN_PHASE:
                case MTEnum.GraphTypeEnum.SMITH_CHART_LIN_TIMEDELAY:
                case MTEnum.GraphTypeEnum.SMITH_CHART_LOG_PHASE:
                case MTEnum.GraphTypeEnum.SMITH_CHART_LOG_TIMEDELAY:

                    thresholdPE.TerminatorType = Terminator.TerminatorType.MAGNITUDE;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.MAGNITUDE;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.SMITH_CHART:

                    thresholdPE.TerminatorType = Terminator.TerminatorType.GAIN;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.GAIN;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;

                case MTEnum.GraphTypeEnum.SMITH_LOAD:
                    thresholdPE.TerminatorType = Terminator.TerminatorType.dB;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.dB;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.IMPEDANCE_MAGNITUDE:

                    thresholdPE.TerminatorType = Terminator.TerminatorType.IMPEDANCE;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.IMPEDANCE;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case MTEnum.GraphTypeEnum.IMPEDANCE_PHASE:

                    thresholdPE.TerminatorType = Terminator.TerminatorType.IMPEDANCE_PHASE;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.IMPEDANCE_PHASE;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // Any graph type not listed above, including ones added to the enum later, falls
                // back to POWER, the same type the designer assigns initially.
                default:
                    thresholdPE.TerminatorType = Terminator.TerminatorType.POWER;
                    thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;

                    peakExcursionPE.TerminatorType = Terminator.TerminatorType.POWER;
                    peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
            }
        }
        #endregion

        #region destructor
        /// <summary>
        /// Disposes the components container when managed disposal is requested, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the items and adds them to rMenuStrip in display order: the search group, then
        /// excursion and threshold, then the polarity label and its three radio items. Only the
        /// search buttons get Click handlers and only the numeric items get NumericValueChanged
        /// handlers; the three radio items share one radio group and are served through
        /// HandleSubClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchPeakFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchPeakFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchLeftFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchLeftFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchRightFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchRightSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.searchFuncGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.peakExcursionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.peakExcursionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.peakPolarityLO = new SolriFen.MenuComponents.MenuLabel();
            this.peakPolarityLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.positivePeakPolaritySel = new SolriFen.MenuComponents.SubRMenuItem();
            this.positivePeakPolaritySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.negativePeakPolaritySel = new SolriFen.MenuComponents.SubRMenuItem();
            this.negativePeakPolaritySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bothPeakPolaritySel = new SolriFen.MenuComponents.SubRMenuItem();
            this.bothPeakPolaritySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.peakRelatedGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.thresholdPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.thresholdPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Peak";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchPeakFunc,
            this.searchPeakFuncSeparator,
            this.searchLeftFunc,
            this.searchLeftFuncSeparator,
            this.searchRightFunc,
            this.searchRightSeparator,
            this.searchFuncGrpSeparator,
            this.peakExcursionPE,
            this.peakExcursionSeparator,
            this.thresholdPE,
            this.thresholdPESeparator,
            this.peakPolarityLO,
            this.peakPolarityLOSeparator,
            this.positivePeakPolaritySel,
            this.positivePeakPolaritySelSeparator,
            this.negativePeakPolaritySel,
            this.negativePeakPolaritySelSeparator,
            this.bothPeakPolaritySel,
            this.bothPeakPolaritySelSeparator,
            this.peakRelatedGrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 578);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // searchPeakFunc
            // 
            this.searchPeakFunc.ActiveItem = false;
            this.searchPeakFunc.AutoSize = false;
            this.searchPeakFunc.HasAssociatedTable = false;
            this.searchPeakFunc.Name = "searchPeakFunc";
            this.searchPeakFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchPeakFunc.ParamLabel = "Search Peak";
            this.searchPeakFunc.RadioGroupName = null;
            this.searchPeakFunc.RadioSelected = false;
            this.searchPeakFunc.Rollover = false;
            this.searchPeakFunc.ShowChecked = false;
            this.searchPeakFunc.ShowHasSubMenu = false;
            this.searchPeakFunc.Size = new System.Drawing.Size(198, 58);
            this.searchPeakFunc.SubMenuName = null;
            this.searchPeakFunc.TableName = null;
            this.searchPeakFunc.Text = "Search Peak";
            this.searchPeakFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchPeakFunc.Click += new System.EventHandler(this.searchPeakFunc_Click);
            // 
            // searchPeakFuncSeparator
            // 
            this.searchPeakFuncSeparator.Name = "searchPeakFuncSeparator";
            this.searchPeakFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // searchLeftFunc
            // 
            this.searchLeftFunc.ActiveItem = false;
            this.searchLeftFunc.AutoSize = false;
            this.searchLeftFunc.HasAssociatedTable = false;
            this.searchLeftFunc.Name = "searchLeftFunc";
            this.searchLeftFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchLeftFunc.ParamLabel = "Search Left";
            this.searchLeftFunc.RadioGroupName = null;
            this.searchLeftFunc.RadioSelected = false;
            this.searchLeftFunc.Rollover = false;
            this.searchLeftFunc.ShowChecked = false;
            this.searchLeftFunc.ShowHasSubMenu = false;
            this.searchLeftFunc.Size = new System.Drawing.Size(198, 58);
            this.searchLeftFunc.SubMenuName = null;
            this.searchLeftFunc.TableName = null;
            this.searchLeftFunc.Text = "Search Left";
            this.searchLeftFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchLeftFunc.Click += new System.EventHandler(this.searchLeftFunc_Click);
            // 
            // searchLeftFuncSeparator
            // 
            this.searchLeftFuncSeparator.Name = "searchLeftFuncSeparator";
            this.searchLeftFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // searchRightFunc
            // 
            this.searchRightFunc.ActiveItem = false;
            this.searchRightFunc.AutoSize = false;
            this.searchRightFunc.HasAssociatedTable = false;
            this.searchRightFunc.Name = "searchRightFunc";
            this.searchRightFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchRightFunc.ParamLabel = "Search Right";
            this.searchRightFunc.RadioGroupName = null;
            this.searchRightFunc.RadioSelected = false;
            this.searchRightFunc.Rollover = false;
            this.searchRightFunc.ShowChecked = false;
            this.searchRightFunc.ShowHasSubMenu = false;
            this.searchRightFunc.Size = new System.Drawing.Size(198, 58);
            this.searchRightFunc.SubMenuName = null;
            this.searchRightFunc.TableName = null;
            this.searchRightFunc.Text = "Search Right";
            this.searchRightFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchRightFunc.Click += new System.EventHandler(this.searchRightFunc_Click);
            // 
            // searchRightSeparator
            // 
            this.searchRightSeparator.Name = "searchRightSeparator";
            this.searchRightSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // searchFuncGrpSeparator
            // 
            this.searchFuncGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.searchFuncGrpSeparator.Name = "searchFuncGrpSeparator";
            this.searchFuncGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // peakExcursionPE
            // 
            this.peakExcursionPE.ActiveItem = false;
            this.peakExcursionPE.AutoSize = false;
            this.peakExcursionPE.DecimalPlaces = 4;
            this.peakExcursionPE.DecimalPlacesStr = "N4";
            this.peakExcursionPE.DielectricVal = 1.0006489999999999;
            this.peakExcursionPE.DNumericVal = 3;
            this.peakExcursionPE.HasAssociatedTable = false;
            this.peakExcursionPE.LabelTrailingString = "";
            this.peakExcursionPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.peakExcursionPE.MaximumVal = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.peakExcursionPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.peakExcursionPE.Name = "peakExcursionPE";
            this.peakExcursionPE.NeedRedraw = true;
            this.peakExcursionPE.NumericVal = new decimal(new int[] {
            3000,
            0,
            0,
            196608});
            this.peakExcursionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.peakExcursionPE.ParamLabel = "Peak Excursion";
            this.peakExcursionPE.ParamLabelVal = "";
            this.peakExcursionPE.PreceedingString = "";
            this.peakExcursionPE.RadioGroupName = null;
            this.peakExcursionPE.RadioSelected = false;
            this.peakExcursionPE.Rollover = false;
            this.peakExcursionPE.ShowChecked = false;
            this.peakExcursionPE.ShowHasSubMenu = false;
            this.peakExcursionPE.Size = new System.Drawing.Size(198, 58);
            this.peakExcursionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.peakExcursionPE.SubMenuName = null;
            this.peakExcursionPE.TableName = null;
            this.peakExcursionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.peakExcursionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.POWER;
            this.peakExcursionPE.Text = "Peak Excursion";
            this.peakExcursionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.peakExcursionPE.TrailingString = "";
            this.peakExcursionPE.NumericValueChanged += new System.EventHandler(this.peakExcursionPE_NumericValueChanged);
            // 
            // peakExcursionSeparator
            // 
            this.peakExcursionSeparator.Name = "peakExcursionSeparator";
            this.peakExcursionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // peakPolarityLO
            // 
            this.peakPolarityLO.AutoSize = false;
            this.peakPolarityLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.peakPolarityLO.ForeColor = System.Drawing.Color.Blue;
            this.peakPolarityLO.Name = "peakPolarityLO";
            this.peakPolarityLO.ParamLabel = "----Peak Polarity----";
            this.peakPolarityLO.Size = new System.Drawing.Size(196, 19);
            // 
            // peakPolarityLOSeparator
            // 
            this.peakPolarityLOSeparator.Name = "peakPolarityLOSeparator";
            this.peakPolarityLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // positivePeakPolaritySel
            // 
            this.positivePeakPolaritySel.ActiveItem = false;
            this.positivePeakPolaritySel.AutoSize = false;
            this.positivePeakPolaritySel.HasAssociatedTable = false;
            this.positivePeakPolaritySel.IsRadio = true;
            this.positivePeakPolaritySel.Name = "positivePeakPolaritySel";
            this.positivePeakPolaritySel.NeedRedraw = true;
            this.positivePeakPolaritySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.positivePeakPolaritySel.ParamLabel = "Positive";
            this.positivePeakPolaritySel.RadioGroupName = "peakPolarityRadioGrp";
            this.positivePeakPolaritySel.RadioSelected = true;
            this.positivePeakPolaritySel.Rollover = false;
            this.positivePeakPolaritySel.ShowChecked = false;
            this.positivePeakPolaritySel.ShowHasSubMenu = false;
            this.positivePeakPolaritySel.Size = new System.Drawing.Size(198, 58);
            this.positivePeakPolaritySel.SubMenuName = null;
            this.positivePeakPolaritySel.TableName = null;
            this.positivePeakPolaritySel.Text = "Positive";
            this.positivePeakPolaritySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // positivePeakPolaritySelSeparator
            // 
            this.positivePeakPolaritySelSeparator.Name = "positivePeakPolaritySelSeparator";
            this.positivePeakPolaritySelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // negativePeakPolaritySel
            // 
            this.negativePeakPolaritySel.ActiveItem = false;
            this.negativePeakPolaritySel.AutoSize = false;
            this.negativePeakPolaritySel.HasAssociatedTable = false;
            this.negativePeakPolaritySel.IsRadio = true;
            this.negativePeakPolaritySel.Name = "negativePeakPolaritySel";
            this.negativePeakPolaritySel.NeedRedraw = true;
            this.negativePeakPolaritySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.negativePeakPolaritySel.ParamLabel = "Negative";
            this.negativePeakPolaritySel.RadioGroupName = "peakPolarityRadioGrp";
            this.negativePeakPolaritySel.RadioSelected = false;
            this.negativePeakPolaritySel.Rollover = false;
            this.negativePeakPolaritySel.ShowChecked = false;
            this.negativePeakPolaritySel.ShowHasSubMenu = false;
            this.negativePeakPolaritySel.Size = new System.Drawing.Size(198, 58);
            this.negativePeakPolaritySel.SubMenuName = null;
            this.negativePeakPolaritySel.TableName = null;
            this.negativePeakPolaritySel.Text = "Negative";
            this.negativePeakPolaritySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // negativePeakPolaritySelSeparator
            // 
            this.negativePeakPolaritySelSeparator.Name = "negativePeakPolaritySelSeparator";
            this.negativePeakPolaritySelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // bothPeakPolaritySel
            // 
            this.bothPeakPolaritySel.ActiveItem = false;
            this.bothPeakPolaritySel.AutoSize = false;
            this.bothPeakPolaritySel.HasAssociatedTable = false;
            this.bothPeakPolaritySel.IsRadio = true;
            this.bothPeakPolaritySel.Name = "bothPeakPolaritySel";
            this.bothPeakPolaritySel.NeedRedraw = true;
            this.bothPeakPolaritySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bothPeakPolaritySel.ParamLabel = "Both";
            this.bothPeakPolaritySel.RadioGroupName = "peakPolarityRadioGrp";
            this.bothPeakPolaritySel.RadioSelected = false;
            this.bothPeakPolaritySel.Rollover = false;
            this.bothPeakPolaritySel.ShowChecked = false;
            this.bothPeakPolaritySel.ShowHasSubMenu = false;
            this.bothPeakPolaritySel.Size = new System.Drawing.Size(198, 58);
            this.bothPeakPolaritySel.SubMenuName = null;
            this.bothPeakPolaritySel.TableName = null;
            this.bothPeakPolaritySel.Text = "Both";
            this.bothPeakPolaritySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // bothPeakPolaritySelSeparator
            // 
            this.bothPeakPolaritySelSeparator.Name = "bothPeakPolaritySelSeparator";
            this.bothPeakPolaritySelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // peakRelatedGrpSeparator
            // 
            this.peakRelatedGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.peakRelatedGrpSeparator.Name = "peakRelatedGrpSeparator";
            this.peakRelatedGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // thresholdPE
            // 
            this.thresholdPE.ActiveItem = false;
            this.thresholdPE.AutoSize = false;
            this.thresholdPE.DecimalPlaces = 4;
            this.thresholdPE.DecimalPlacesStr = "N4";
            this.thresholdPE.DielectricVal = 1.0006489999999999;
            this.thresholdPE.DNumericVal = 0;
            this.thresholdPE.HasAssociatedTable = false;
            this.thresholdPE.LabelTrailingString = "";
            this.thresholdPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.thresholdPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.thresholdPE.MinimumVal = new decimal(new int[] {
            800000,
            0,
            0,
            -2147483648});
            this.thresholdPE.Name = "thresholdPE";
            this.thresholdPE.NeedRedraw = true;
            this.thresholdPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.thresholdPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thresholdPE.ParamLabel = "Threshold";
            this.thresholdPE.ParamLabelVal = null;
            this.thresholdPE.PreceedingString = "";
            this.thresholdPE.RadioGroupName = null;
            this.thresholdPE.RadioSelected = false;
            this.thresholdPE.Rollover = false;
            this.thresholdPE.ShowChecked = false;
            this.thresholdPE.ShowHasSubMenu = false;
            this.thresholdPE.Size = new System.Drawing.Size(198, 58);
            this.thresholdPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.thresholdPE.SubMenuName = null;
            this.thresholdPE.TableName = null;
            this.thresholdPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.thresholdPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.POWER;
            this.thresholdPE.Text = "Threshold";
            this.thresholdPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.thresholdPE.TrailingString = "";
            this.thresholdPE.NumericValueChanged += new System.EventHandler(this.thresholdPE_NumericValueChanged);
            // 
            // thresholdPESeparator
            // 
            this.thresholdPESeparator.Name = "thresholdPESeparator";
            this.thresholdPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MarkerSearchPeakMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSearchPeakMenu";
            this.Name = "MarkerSearchPeakMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Peak";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
