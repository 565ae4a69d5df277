/*
 * Shows and edits a multi-peak marker search setup for the active trace: peak excursion, threshold
 * and polarity, plus commands to run the search and to turn all markers off. SubscribeEvents binds
 * the menu to the active trace's marker collection and, on subscribe, calls updateLocalVariables
 * to pull the current values into the numeric items and the polarity radio group. User edits go
 * the other way: the numeric and radio handlers write to the multi-peak object and set SendCommit,
 * and the collection's setup-change event feeds values back through the PeakExcursion, Threshold
 * and PolarityType properties. Graph type changes, from the trace event or from
 * updateLocalVariables, choose the unit terminators for both numeric items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public partial class MarkerSearchMultiPeakMenu : BaseMenuControl
    {
        /// <summary>
        /// The peak excursion.
        /// </summary>
        private double peakExcursion = 0;

        /// <summary>
        /// The threshold.
        /// </summary>
        private double threshold = 0;

        /// <summary>
        /// The polarity type.
        /// </summary>
        private TransitionEnum polarityType = TransitionEnum.positive;

        /// <summary>
        /// The marker collection
        /// </summary>
        private IMarkerCollection mrkrCollection = null;

        /// <summary>
        /// The graph type.
        /// </summary>
        private GraphTypeEnum graphType = GraphTypeEnum.RfReturnLoss;

        /// <summary>
        /// Initializes a new instance of the <see cref="MarkerSearchMultiPeakMenu"/> class.
        /// </summary>
        public MarkerSearchMultiPeakMenu()
        {
            // InitializeComponent must run first because it creates the menu items; the next line
            // would otherwise touch a null field.
            InitializeComponent();
            // Replaces the one-line label set in InitializeComponent with a two-line one, putting
            // "Search" and "Multi Peak" on separate lines.
            this.searchMultiPeakFunc.ParamLabel = "Search" + Environment.NewLine + "Multi Peak";
        }

        /// <summary>
        /// Gets or sets the marker collection.
        /// </summary>
        /// <value>The marker collection.</value>
        private IMarkerCollection MarkerCollection
        {
            get
            {
                // Null until SubscribeEvents assigns the active trace's collection, so reads
                // before subscription return null.
                return this.mrkrCollection;
            }
            set
            {
                this.mrkrCollection = value;
            }
        }

        /// <summary>
        /// Gets the marker peak.
        /// </summary>
        /// <value>The marker peak.</value>
        private IMarkerMultiPeak MarkerPeak
        {
            get
            {
                // Looked up through the collection on every read rather than cached, so after
                // SubscribeEvents assigns another trace's collection this returns that
                // collection's multi-peak object; reading it before any collection is assigned
                // throws a NullReferenceException.
                return MarkerCollection.MultiPeak;
            }
        }

        #region Drawing Local Variables

        /// <summary>
        /// Gets or sets the peak excursion.
        /// </summary>
        /// <value>The peak excursion.</value>
        private double PeakExcursion
        {
            get
            {
                return this.peakExcursion;
            }
            set
            {
                // Exact double comparison: an equal value skips the write, the prefix check and
                // the text refresh, so an unchanged value fed back by the setup-change event does
                // no work.
                if (this.peakExcursion != value)
                {
                    this.peakExcursion = value;
                    // Pushes the value to the numeric item before the prefix check, because that
                    // check reads DNumericVal back from the item.
                    this.peakExcursionPE.DNumericVal = this.peakExcursion;

                    // CheckUpdateDefaultTerminatorPrefix decides from the graph type, the new
                    // value and the current prefix whether to replace the prefix with the active
                    // trace's resolution prefix for this item's terminator type.
                    if (this.CheckUpdateDefaultTerminatorPrefix(this.ActiveTrace.GraphType, this.peakExcursionPE.DNumericVal, this.peakExcursionPE.TerminatorPrefix))
                        this.peakExcursionPE.TerminatorPrefix = ActiveTraceResTermPrefix(this.peakExcursionPE.TerminatorType);

                    // Refreshes the displayed text once, after both value and prefix are final.
                    this.UpdateTextBox();
                }
            }
        }

        /// <summary>
        /// Gets or sets the threshold.
        /// </summary>
        /// <value>The threshold.</value>
        private double Threshold
        {
            get
            {
                return this.threshold;
            }
            set
            {
                // Same pattern as PeakExcursion: only a changed value is written through to
                // thresholdPE and re-prefixed.
                if (this.threshold != value)
                {
                    this.threshold = value;
                    this.thresholdPE.DNumericVal = this.threshold;

                    if (this.CheckUpdateDefaultTerminatorPrefix(this.ActiveTrace.GraphType, this.thresholdPE.DNumericVal, this.thresholdPE.TerminatorPrefix))
                        this.thresholdPE.TerminatorPrefix = ActiveTraceResTermPrefix(this.thresholdPE.TerminatorType);

                    this.UpdateTextBox();
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the polarity.
        /// </summary>
        /// <value>The type of the polarity.</value>
        private TransitionEnum PolarityType
        {
            get
            {
                return this.polarityType;
            }
            set
            {
                // A repeated polarity does nothing, so SetPolarityType runs only on a real change.
                if (this.polarityType != value)
                {
                    this.polarityType = value;
                    this.SetPolarityType(this.polarityType);
                }
            }
        }

        /// <summary>
        /// Sets the type of the polarity.
        /// </summary>
        /// <param name="type">The type.</param>
        private void SetPolarityType(TransitionEnum type)
        {
            // Marks the radio item that matches the polarity as active; a value outside the three
            // cases leaves every item as it was.
            switch (type)
            {
                case TransitionEnum.positive:
                    this.positiveSelection.ActiveItem = true;
                    break;
                case TransitionEnum.negative:
                    this.negativeSelection.ActiveItem = true;
                    break;
                case TransitionEnum.both:
                    this.bothSelection.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Updates the local variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Runs first so the GraphType setter assigns terminator types for the current graph
            // before the prefix checks below read TerminatorType; if this runs off the UI thread,
            // BeginInvoke in that setter defers the assignment.
            this.GraphType = this.ActiveTrace.GraphType;
            // Writes the field directly instead of through PeakExcursion, so the item and prefix
            // are refreshed even when the cached value already equals the marker's.
            this.peakExcursion = MarkerPeak.Excursion;

            this.peakExcursionPE.DNumericVal = this.peakExcursion;

            // Same prefix check as in the PeakExcursion setter, repeated because this path
            // bypasses that setter.
            if (this.CheckUpdateDefaultTerminatorPrefix(this.ActiveTrace.GraphType, this.peakExcursionPE.DNumericVal, this.peakExcursionPE.TerminatorPrefix))
                this.peakExcursionPE.TerminatorPrefix = ActiveTraceResTermPrefix(this.peakExcursionPE.TerminatorType);

            // Goes through the property, so a radio item is marked only when the polarity differs
            // from the cached one.
            this.PolarityType = MarkerPeak.Polarity;

            // Like the excursion, bypasses the Threshold setter's change check so the item is
            // always refreshed.
            this.threshold = MarkerPeak.Threshold;
            this.thresholdPE.DNumericVal = this.threshold;

            if (this.CheckUpdateDefaultTerminatorPrefix(this.ActiveTrace.GraphType, this.thresholdPE.DNumericVal, this.thresholdPE.TerminatorPrefix))
                this.thresholdPE.TerminatorPrefix = ActiveTraceResTermPrefix(this.thresholdPE.TerminatorType);

            // One text refresh covers both numeric items after all values are in place.
            this.UpdateTextBox();
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        /// <param name="subscribe">if set to <c>true</c> [subscribe].</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Lets the base class handle its own subscription work before the trace-specific
            // handlers below.
            base.SubscribeEvents(subscribe);

            // Taken from the active trace in both branches, so unsubscribing detaches from
            // whatever collection the active trace holds at that moment.
            this.MarkerCollection = this.ActiveTrace.MarkerCollection;

            if (subscribe)
            {
                // Keeps the terminators matched to the trace's graph type while the menu is
                // subscribed.
                this.ActiveTrace.GraphTypeEvent += ActiveTrace_GraphTypeEvent;
                this.MarkerCollection.MarkerMultiPeakSetupChangeEvent += this.MarkerCollection_MarkerMultiPeakSetupChangeEvent;
                // Called after the handlers are attached so the menu starts from the marker's
                // current setup.
                this.updateLocalVariables();
            }
            else
            {
                this.ActiveTrace.GraphTypeEvent -= ActiveTrace_GraphTypeEvent;
                this.MarkerCollection.MarkerMultiPeakSetupChangeEvent -= this.MarkerCollection_MarkerMultiPeakSetupChangeEvent;
            }
        }

        /// <summary>
        /// Handles the SubClick event.
        /// </summary>
        /// <param name="item">The item.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Only radio SubRMenuItems, the three polarity items, are handled here; every other
            // item goes to the base handler.
            if (item is SubRMenuItem && item.IsRadio)
            {
                String name = item.Name;
                // Default of positive: a radio item whose name matches none of the cases sets
                // positive polarity.
                TransitionEnum setType = TransitionEnum.positive;
                try
                {
                    switch (name)
                    {
                        case "positiveSelection":
                            setType = TransitionEnum.positive;
                            break;
                        case "negativeSelection":
                            setType = TransitionEnum.negative;
                            break;
                        case "bothSelection":
                            setType = TransitionEnum.both;
                            break;
                    }

                    // Writes only to the marker; the radio display follows if the collection
                    // raises its setup-change event, through PolarityType.
                    MarkerPeak.Polarity = setType;
                }
                catch (Exception ex)
                {
                    // This handler writes errors to the console, while the other handlers use the
                    // event or service log.
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // In finally, so a commit is requested whether or not the polarity write
                    // succeeded.
                    this.SendCommit = true;
                }
            }
            else
                base.HandleSubClick(item);
        }

        /// <summary>
        /// Handles the MarkerMultiPeakSetupChangeEvent event of the MarkerCollection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AC_MiddleTierPublic.MarkerEventArgs&lt;AC_MiddleTierPublic.IMarkerPeakVariable&gt;"/> instance containing the event data.</param>
        private void MarkerCollection_MarkerMultiPeakSetupChangeEvent(object sender, MarkerEventArgs<IMarkerPeakVariable> e)
        {
            // For most graph types the event values are used as they arrive.
            double thres = e.ParamValue.Threshold;
            double excur = e.ParamValue.Excursion;

            // For the two inverse SA graph types, both values are passed through
            // FloatToDoubleRound before being applied.
            if (GraphType == GraphTypeEnum.invSA || GraphType == GraphTypeEnum.invSAvLogF)
            {
                thres = AC_MiddleTierPublic.Utilities.UnitConversion.FloatToDoubleRound(e.ParamValue.Threshold);
                excur = AC_MiddleTierPublic.Utilities.UnitConversion.FloatToDoubleRound(e.ParamValue.Excursion);
            }
            // The order of the three property writes depends on the active menu item: the item
            // being edited is assigned last. For example, with peakExcursionPE active the order is
            // polarity, threshold, then excursion.
            if (this.rMenuStrip.ActiveItem.Name.CompareTo("peakExcursionPE") == 0)
            {
                PolarityType = e.ParamValue.Polarity;
                Threshold = thres;
                PeakExcursion = excur;
            }
            else if (this.rMenuStrip.ActiveItem.Name.CompareTo("thresholdPE") == 0)
            {
                PolarityType = e.ParamValue.Polarity;
                PeakExcursion = excur;
                Threshold = thres;
            }
            else
            {
                // When neither numeric item is active, polarity is applied last.
                PeakExcursion = excur;
                Threshold = thres;
                PolarityType = e.ParamValue.Polarity;
            }
        }

        /// <summary>
        /// Handles the GraphTypeEvent event of the ActiveTrace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AC_MiddleTierPublic.ThreeParamEventArgs&lt;AC_MiddleTierPublic.MTEnum.GraphTypeEnum&gt;"/> instance containing the event data.</param>
        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<GraphTypeEnum> e)
        {
            // Goes through the GraphType setter, which ignores an unchanged type and otherwise
            // reassigns terminators on the UI thread.
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Handles the Click event of the searchMultiPeakFunc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void searchMultiPeakFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // An exception from Search is written to the event log and not passed on.
                MarkerPeak.Search();
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in searchMultiPeakFunc_Click.", ex);
            }
            finally
            {
                // A commit is requested even when Search threw.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Handles the NumericValueChanged event of the peakExcursion control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void peakExcursionPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                IMarkerMultiPeak markerPeak = this.MarkerPeak;
                // The as-cast gives null when e is not a NumericItemEvent; the dereference on the
                // next line then throws and the catch logs it.
                NumericItemEvent numericEvent = e as NumericItemEvent;

                // Narrowed to float for the marker, so a double such as 0.1 is stored as the
                // nearest float, about 0.100000001.
                markerPeak.Excursion = (float)numericEvent.DNumericVal;
            }
            catch (Exception ex)
            {
                this.WriteErrorToServiceLog("Exception occured when trying to change peakExcursionPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                // A commit is requested whether or not the write succeeded.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Handles the NumericValueChanged event of the threshold control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void thresholdPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                IMarkerMultiPeak markerPeak = this.MarkerPeak;
                NumericItemEvent numericEvent = e as NumericItemEvent;

                // Same float narrowing as in the excursion handler.
                markerPeak.Threshold = (float)numericEvent.DNumericVal;
            }
            catch (Exception ex)
            {
                this.WriteErrorToServiceLog("Exception occured when trying to change thresholdPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the allMrksOff control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void allMrksOff_Click(object sender, EventArgs e)
        {
            //No cmd num need to send for this func
            this.MarkerCollection.SetAllMarkerOnOrOff(false);
        }


        #endregion

        /// <summary>
        /// Assigns the appropriate terminator based on GraphType.
        /// </summary>
        private void AssignGraphType()
        {
            // A parameterless wrapper so the GraphType setter can hand it to BeginInvoke as a
            // MethodInvoker.
            SetAppropriateTerminator(this.GraphType);
        }

        /// <summary>
        /// Gets or sets the type of the graph.
        /// </summary>
        /// <value>The type of the graph.</value>
        internal GraphTypeEnum GraphType
        {
            get
            {
                return this.graphType;
            }
            set
            {
                // An unchanged graph type skips the terminator update.
                if (this.graphType != value)
                {
                    this.graphType = value;

                    // Graph type events may arrive off the UI thread; BeginInvoke queues
                    // AssignGraphType on the control's thread and returns at once, so the
                    // terminators change later, while a call already on the UI thread updates them
                    // immediately.
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(this.AssignGraphType));
                    else
                        this.AssignGraphType();

                }
            }
        }

        /// <summary>
        ///Get the appropriate realtime graphtype terminator
        /// </summary>
        /// <returns></returns>
        private Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
        {
            // dB is returned unless every condition below holds, including when there is no active
            // trace.
            Terminator.TerminatorType terminatorType = Terminator.TerminatorType.dB;
            if (this.ActiveTrace != null)
            {
                IResponse LocalResponse = this.ActiveTrace.Response;
                // Gain needs all of: a Gain response driven from Port1, the system in Oper state,
                // and a troubleshooting mode other than ForwardReverseRatio; if any one fails, dB
                // is kept.
                if (LocalResponse.ParamName == ResponseEnum.Gain && LocalResponse.DrivingPort == PortNumberEnum.Port1)
                {
                    if (SystemControl.SystemState == SystemStateEnum.Oper && SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != TroubleShootingMode.ForwardReverseRatio)
                    {
                        terminatorType = Terminator.TerminatorType.Gain;
                    }
                }
            }
            return terminatorType;
        }

        /// <summary>
        /// Sets the appropriate terminator based on type.
        /// </summary>
        /// <param name="type">The type.</param>
        private void SetAppropriateTerminator(GraphTypeEnum type)
        {
            // Computed up front; only the RealTime and RealTimeXY cases use it.
            Terminator.TerminatorType realType = GetAppropRealGraphtypeTerminator();
            // Each case gives both numeric items the same terminator type and resets both prefixes
            // to NONE; a graph type not listed leaves both items' terminators unchanged. For
            // example, switching to Phase sets Degree on thresholdPE and peakExcursionPE.
            switch (type)
            {
                case GraphTypeEnum.SA:
                case GraphTypeEnum.RfPowerDensity_dBm_Hz:
                case GraphTypeEnum.FFTPowerDensity_dBm_Hz:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dBmHz;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dBmHz;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.RfReturnLoss:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dBmdB;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dBmdB;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.Standing_Wave:
                case GraphTypeEnum.VSWR:
                case GraphTypeEnum.PeakPowerTime:
                case GraphTypeEnum.PeakPowerPulseTime:
                case GraphTypeEnum.PeakPowerRFPwrSweptTime:
                case GraphTypeEnum.PeakPowerRFPwrSweptFrequency:
                case GraphTypeEnum.PeakPowerRFPwrSweptPower:
                case GraphTypeEnum.PeakPowerPavgSweptTime:
                case GraphTypeEnum.PeakPowerBurstTime:
                case GraphTypeEnum.PeakPowerTLPowerSweptTime:
                case GraphTypeEnum.PeakPowerAnalogModAMTime:
                case GraphTypeEnum.PeakPowerAnalogModPMTime:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dB;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dB;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // Depends on the trace: a Gain response on Port1 in Oper state, outside
                // ForwardReverseRatio troubleshooting, gives Gain; otherwise dB.
                case GraphTypeEnum.RealTime:
                    this.thresholdPE.TerminatorType = realType;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = realType;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.Magnitude:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dB;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dB;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.Phase:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.Degree;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.Degree;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.Linear:
                case GraphTypeEnum.Log_Mag:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.V;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.V;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.RfPowerDensityvLogF:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dBmHz;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dBmHz;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.RfReturnLossvLogF:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dBmdB;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dBmdB;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // Same trace-dependent choice as RealTime.
                case GraphTypeEnum.RealTimeXY:
                    this.thresholdPE.TerminatorType = realType;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = realType;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.SAvLogF:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dBmHz;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dBmHz;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.MagnitudevLogF:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dB;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dB;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;

                case GraphTypeEnum.SAiQ:
                case GraphTypeEnum.LinemISAiQ:
                case GraphTypeEnum.LinememISAiQ:
                case GraphTypeEnum.TLHigh1:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.dBm;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.dBm;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                // invSA maps to Point and invSAvLogF below maps to Hz; these are the two types
                // whose event values go through FloatToDoubleRound.
                case GraphTypeEnum.invSA:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.Point;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.Point;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
                case GraphTypeEnum.invSAvLogF:
                    this.thresholdPE.TerminatorType = Terminator.TerminatorType.Hz;
                    this.thresholdPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    this.peakExcursionPE.TerminatorType = Terminator.TerminatorType.Hz;
                    this.peakExcursionPE.TerminatorPrefix = Terminator.TerminatorPrefix.NONE;
                    break;
            }
        }
    }
}
