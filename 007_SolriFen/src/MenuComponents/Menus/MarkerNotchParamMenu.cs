/*
 * Shows and edits the notch search settings of a trace's markers: the notch level, the high and
 * low shape factors relative to it, whether the shape factor is included in the search, and
 * whether notch search is applied at all. SubscribeEvents takes the active trace's marker
 * collection, hooks its change events, then calls updateLocalVariables to copy the current state
 * into the private properties. Their setters mirror each value onto its menu control. Edits in the
 * menu go the other way: control handlers write into the active marker's NotchParameters or the
 * collection's ApplyNotchSearch, then set SendCommit. Graph type changes choose the unit shown on
 * the three numeric controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GUIEnum = SolriFen.GUIEnum;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using Terminator = AC_MiddleTierPublic.Utilities.Terminator;
using AC_MiddleTierPublic;

using Conversion = AC_MiddleTierPublic.Utilities.UnitConversion;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Inherits ActiveTrace, SendCommit, the menu strips and the helpers used below, such as
    /// UpdateTextBox and WriteErrorToServiceLog, from BaseMenuControl.
    /// </summary>
    public class MarkerNotchParamMenu : BaseMenuControl
    {
        #region Private data fields
        /// <summary>
        /// Reassigned from ActiveTrace on every SubscribeEvents call. Every property that reads
        /// markers depends on it, so it must be set before updateLocalVariables runs.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        /// <summary>
        /// Target of all edits made in this menu. It is taken from the collection's active marker,
        /// or the REFERENCE marker when the collection has none.
        /// </summary>
        private IMarker activeMarker = null;

        // declare variable to store the active marker number
        private MTEnum.MarkerEnum activeMrkNum;

        //Local variables
        private bool applyNotch = false;
        /// <summary>
        /// Cached copies of the marker's notch settings. The matching properties push each one onto
        /// its numeric control as well.
        /// </summary>
        private double notchValue = (double)0;
        private double highShapeFactor = (double)0;
        private double lowShapeFactor = (double)0;
        /// <summary>
        /// These two flags together decide whether the value controls are enabled. See
        /// DetermineIfEnableMenuStrip.
        /// </summary>
        private bool refMode = false;
        private bool anyMarkerOn = false;

        /// <summary>
        /// Starts true, which matches the designer's initial YES selection on includeShapeFactorTO.
        /// </summary>
        private bool includeShapeFactor = true;

        /// <summary>
        /// Starts at IMAG. Because GraphType acts only on a change, an early assignment of IMAG
        /// does not re-run SetAppropriateTerminator, and the designer-set units stay in place.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.IMAG;
        #endregion

        #region Private method to set up object on creation
        /// <summary>
        /// constructor
        /// </summary>
        public MarkerNotchParamMenu()
        {
            // Builds the controls with their designer ranges and starting values. Marker state is
            // loaded only later, when SubscribeEvents runs.
            InitializeComponent();
        }
        #endregion

        #region Notch and shape factor properties

        /// <summary>
        /// Accessor to include shape factor in search
        /// </summary>
        private bool IncludeShapeFactor
        {
            get
            {
                return includeShapeFactor;
            }
            set
            {
                includeShapeFactor = value;

                // YES is Selection1 on this toggle, so true maps to Selection1. ApplyNotch uses
                // the opposite mapping because its ON is Selection2.
                if (includeShapeFactor)
                    includeShapeFactorTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    includeShapeFactorTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Accessor to low shape factor
        /// </summary>
        private double LowShapeFactor
        {
            get
            {
                return lowShapeFactor;
            }
            set
            {
                // Sets the cached field first, then the control. If
                // CheckUpdateDefaultTerminatorPrefix returns true, the control's unit prefix is
                // replaced with the trace's resolution prefix for its unit type, and then the text
                // is refreshed.
                lowShapeFactor = value;
                lowPE.DNumericVal = value;
                if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, lowPE.DNumericVal, lowPE.TerminatorPrefix))
                    lowPE.TerminatorPrefix = ActiveTraceResTermPrefix(lowPE.TerminatorType);
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Accessor to high shape factor
        /// </summary>
        private double HighShapeFactor
        {
            get
            {
                return highShapeFactor;
            }
            set
            {
                // Same sequence as LowShapeFactor: field, then control value, then a possible
                // prefix change, then a text refresh.
                highShapeFactor = value;
                highPE.DNumericVal = value;
                if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, highPE.DNumericVal, highPE.TerminatorPrefix))
                    highPE.TerminatorPrefix = ActiveTraceResTermPrefix(highPE.TerminatorType);
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Accessor to notch value
        /// </summary>
        private double NotchValue
        {
            get
            {
                return notchValue;
            }
            set
            {
                // Same sequence as the shape factor setters, applied to the notch level control.
                notchValue = value;
                notchValuePE.DNumericVal = value;
                if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, notchValuePE.DNumericVal, notchValuePE.TerminatorPrefix))
                    notchValuePE.TerminatorPrefix = ActiveTraceResTermPrefix(notchValuePE.TerminatorType);
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Accessor to apply notch
        /// </summary>
        private bool ApplyNotch
        {
            get
            {
                return applyNotch;
            }
            set
            {
                applyNotch = value;

                // OFF is Selection1 and ON is Selection2 on notchTO, so true selects Selection2.
                if (applyNotch)
                    notchTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    notchTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        #endregion

        #region Protected method to update local variables

        /// <summary>
        /// Order matters here. When called on the UI thread, GraphType sets the units before any
        /// value is written. The ActiveMrkNum setter assigns ActiveMarker, which the else branch
        /// below reads. The branch loads values again in every case, and takes them from REFERENCE
        /// when the number is NONE.
        /// </summary>
        protected override void updateLocalVariables()
        {
            GraphType = this.ActiveTrace.GraphType;
            AnyMarkerOn = this.MarkerCollection.IsAnyMarkerOn;
            RefMode = this.MarkerCollection.DeltaRefMode;
            ActiveMrkNum = this.MarkerCollection.ActiveMarkerNum;
            ApplyNotch = this.MarkerCollection.ApplyNotchSearch;

            // With no active marker number, the menu shows and edits the REFERENCE marker's
            // values. This matches the ActiveMarker fallback in the ActiveMrkNum setter.
            if (ActiveMrkNum == MTEnum.MarkerEnum.NONE)
            {
                NotchValue = MarkerCollection[MTEnum.MarkerEnum.REFERENCE].NotchParameters.DefinedValue;
                LowShapeFactor = MarkerCollection[MTEnum.MarkerEnum.REFERENCE].NotchParameters.LowShapeFactor;
                HighShapeFactor = MarkerCollection[MTEnum.MarkerEnum.REFERENCE].NotchParameters.HighShapeFactor;
                IncludeShapeFactor = MarkerCollection[MTEnum.MarkerEnum.REFERENCE].NotchParameters.IncludeShapeFactorInSearch;
            }
            else
            {
                NotchValue = ActiveMarker.NotchParameters.DefinedValue;
                LowShapeFactor = ActiveMarker.NotchParameters.LowShapeFactor;
                HighShapeFactor = ActiveMarker.NotchParameters.HighShapeFactor;
                IncludeShapeFactor = ActiveMarker.NotchParameters.IncludeShapeFactorInSearch;
            }

        }

        #endregion

        #region RefMode and AnyMarkerOn property

        /// <summary>
        /// Enable notch menu enabled?
        /// </summary>
        private void DetermineIfEnableMenuStrip()
        {
            // Any marker being on, or the delta reference marker being on, enables the value
            // controls. notchTO is not touched here, so it stays usable either way.
            if (AnyMarkerOn || RefMode)
            {
                notchValuePE.Enabled = true;
                highPE.Enabled = true;
                lowPE.Enabled = true;
                includeShapeFactorTO.Enabled = true;
                
            }
            else
            {
                notchValuePE.Enabled = false;
                highPE.Enabled = false;
                lowPE.Enabled = false;
                includeShapeFactorTO.Enabled = false;
            }
        }
        
        /// <summary>
        /// Accessor to Ref Mode
        /// </summary>
        private bool RefMode
        {
            get
            {
                return refMode;
            }
            set
            {
                // Each change re-evaluates which controls are enabled.
                refMode = value;
                DetermineIfEnableMenuStrip();
            }
        }

        /// <summary>
        /// Accessor to Any marker on
        /// </summary>
        private bool AnyMarkerOn
        {
            get
            {
                return anyMarkerOn;
            }
            set
            {
                // Each change re-evaluates which controls are enabled.
                anyMarkerOn = value;
                DetermineIfEnableMenuStrip();
            }
        }

        #endregion

        #region Protected method to subscribe to change events
        /// <summary>
        /// if needs to subscribe to change events
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The collection is refreshed from ActiveTrace before both subscribing and
            // unsubscribing, so handlers attach to and detach from the trace's current collection.
            MarkerCollection = ActiveTrace.MarkerCollection;

            if (subscribe)
            {
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                this.MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                this.MarkerCollection.ApplyNotchSearchChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_ApplyNotchSearchChangeEvent);
                this.MarkerCollection.MarkerNotchSetupChangeEvent += new EventHandler<MarkerEventArgs<IBandwidthNotchParameters>>(MarkerCollection_MarkerNotchSetupChangeEvent);
                this.MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                // The on/off state of the DELTAREF marker drives RefMode.
                this.MarkerCollection[MTEnum.MarkerEnum.DELTAREF].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerNotchParamMenu_MarkerIsOnEvent);

                // Runs after all handlers are attached, so the menu starts in step with the
                // collection.
                updateLocalVariables();
            }
            else
            {
                // Removing a newly created delegate still detaches the handler, because delegates
                // compare equal by target and method.
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                this.MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                this.MarkerCollection.MarkerNotchSetupChangeEvent -= new EventHandler<MarkerEventArgs<IBandwidthNotchParameters>>(MarkerCollection_MarkerNotchSetupChangeEvent);
                this.MarkerCollection.ApplyNotchSearchChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_ApplyNotchSearchChangeEvent);
                this.MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                this.MarkerCollection[MTEnum.MarkerEnum.DELTAREF].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerNotchParamMenu_MarkerIsOnEvent);
            }

        }

        /// <summary>
        /// handle the graph type changing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            // Goes through the GraphType setter, which acts only on a real change and moves unit
            // updates onto the UI thread.
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Accessor to marker
        /// </summary>
        private IMarker ActiveMarker
        {
            get
            {
                return activeMarker;
            }
            set
            {
                activeMarker = value;
            }
        }

        /// <summary>
        /// Accessor to Marker Collection
        /// </summary>
        private IMarkerCollection MarkerCollection
        {
            get
            {
                return mrkrCollection;
            }
            set
            {
                mrkrCollection = value;
            }
        }

        /// <summary>
        /// Accessor to Active Marker Num
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get
            {
                return activeMrkNum;
            }
            set
            {
                // Reads MarkerCollection, so the collection must be assigned before this setter
                // runs.
                activeMrkNum = value;

                // If the collection reports no active marker, ActiveMarker falls back to the
                // REFERENCE marker, whose values the menu shows.
                if (MarkerCollection.ActiveMarker != null)
                {
                    ActiveMarker = MarkerCollection.ActiveMarker;
                    NotchValue = ActiveMarker.NotchParameters.DefinedValue;
                    LowShapeFactor = ActiveMarker.NotchParameters.LowShapeFactor;
                    HighShapeFactor = ActiveMarker.NotchParameters.HighShapeFactor;
                    IncludeShapeFactor = ActiveMarker.NotchParameters.IncludeShapeFactorInSearch;
                }
                else
                    ActiveMarker = MarkerCollection[MTEnum.MarkerEnum.REFERENCE];

            }

        }

        /// <summary>
        /// Handle Marker notch change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerCollection_MarkerNotchSetupChangeEvent(object sender, MarkerEventArgs<IBandwidthNotchParameters> e)
        {
            // Changes to markers other than the one shown are ignored. When ActiveMrkNum is NONE,
            // only an event reporting NONE matches.
            if (e.MarkerNum == this.ActiveMrkNum)
            {
                double mySelBwVal = e.ParamValue.DefinedValue;
                double myHighValue = e.ParamValue.HighShapeFactor;
                double myLowValue = e.ParamValue.LowShapeFactor;

                // For the two pulsed graph types, each value is passed through
                // Conversion.FloatToDoubleRound before display. Other graph types use the raw
                // values.
                if ((GraphType == MTEnum.GraphTypeEnum.PULSED_COMPRESS) || (GraphType == MTEnum.GraphTypeEnum.PULSED_COMPRESS_PHASE))
                {
                    mySelBwVal = Conversion.FloatToDoubleRound(e.ParamValue.DefinedValue);
                    myHighValue = Conversion.FloatToDoubleRound(e.ParamValue.HighShapeFactor);
                    myLowValue = Conversion.FloatToDoubleRound(e.ParamValue.LowShapeFactor);
                }
                NotchValue = mySelBwVal;

                HighShapeFactor = myHighValue;
                LowShapeFactor = myLowValue;
                IncludeShapeFactor = e.ParamValue.IncludeShapeFactorInSearch;
            }

        }

      
        /// <summary>
        /// check to see if ref marker is on or off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerNotchParamMenu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> e)
        {
            // Assigns only on a change, so repeated reports do not re-run the enable logic.
            if (e.ParamValue != RefMode)
                RefMode = e.ParamValue;
        }

        /// <summary>
        /// Event handler fired when is any marker on
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Re-evaluates control enabling through the AnyMarkerOn setter.
            AnyMarkerOn = e.ParamValue;
        }

        /// <summary>
        /// whenever the active marker is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            // Goes through the ActiveMrkNum setter, which switches ActiveMarker and reloads the
            // displayed values.
            ActiveMrkNum = e.ParamValue;
        }

        /// <summary>
        /// Event handler fired when bandwidth notch is on or off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerCollection_ApplyNotchSearchChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Updates the notchTO display only. This does not write back to the collection.
            ApplyNotch = e.ParamValue;
        }

        /// <summary>
        /// Writes the edited level into the active marker as a float, which narrows the control's
        /// double. If e is not a NumericItemEvent, nie is null; the resulting exception is logged
        /// to the service log. SendCommit is set in finally, so it is set even when the write
        /// fails.
        /// </summary>
        private void notchValuePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent nie = e as SolriFen.Events.NumericItemEvent;
                this.ActiveMarker.NotchParameters.DefinedValue = (float)(nie.NumericVal);
            }
            catch (Exception ex)
            {
                this.WriteErrorToServiceLog("Exception occured when trying to change notch Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as the notch level handler, applied to HighShapeFactor.
        /// </summary>
        private void highPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent nie = e as SolriFen.Events.NumericItemEvent;
                this.ActiveMarker.NotchParameters.HighShapeFactor = (float)nie.NumericVal;
            }
            catch (Exception ex)
            {
                this.WriteErrorToServiceLog("Exception occured when trying to change highPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as the notch level handler, applied to LowShapeFactor.
        /// </summary>
        private void lowPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent nie = e as SolriFen.Events.NumericItemEvent;
                this.ActiveMarker.NotchParameters.LowShapeFactor = (float)nie.NumericVal;
            }
            catch (Exception ex)
            {
                this.WriteErrorToServiceLog("Exception occured when trying to change lowPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 (OFF) clears ApplyNotchSearch, and any other selection sets it. Errors,
        /// including a sender that is not a ToggleRMenuItem, go to the console. SendCommit is set
        /// in every case.
        /// </summary>
        private void notchTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel ts = (sender as ToggleRMenuItem).ToggleValue;

                if (ts == GUIEnum.ToggleSel.Selection1)
                    this.MarkerCollection.ApplyNotchSearch = false;
                else
                    this.MarkerCollection.ApplyNotchSearch = true;
            }
            catch (Exception msgEx)
            {
                System.Console.WriteLine(msgEx.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 (YES) sets IncludeShapeFactorInSearch on the active marker, and Selection2
        /// (NO) clears it. Errors go to the console. SendCommit is set in every case.
        /// </summary>
        private void includeShapeFactorTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel ts = (sender as ToggleRMenuItem).ToggleValue;

                if (ts == GUIEnum.ToggleSel.Selection1)
                    this.ActiveMarker.NotchParameters.IncludeShapeFactorInSearch = true;
                else
                    this.ActiveMarker.NotchParameters.IncludeShapeFactorInSearch = false;
            }
            catch (Exception msgEx)
            {
                System.Console.WriteLine(msgEx.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        
        #endregion

        #region Set appropriate default unit and auto increment values for each terminator.
        /// <summary>
        /// Reads the field when it runs, not when it was queued. If GraphType changes again before
        /// a queued call runs, the latest type is used.
        /// </summary>
        private void AssignGraphType()
        {
            SetAppropriateTerminator(this.GraphType);
        }

        /// <summary>
        /// Accessor to graph type
        /// </summary>
        internal MTEnum.GraphTypeEnum GraphType
        {
            get { return graphType; }
            set
            {
                // An assignment of the current value is ignored, so no unit update is queued.
                if (graphType != value)
                {
                    graphType = value;

                    // Graph type events can arrive off the UI thread. BeginInvoke queues the unit
                    // update asynchronously, so the controls may change after this setter returns.
                    if (InvokeRequired)
                        BeginInvoke(new MethodInvoker(AssignGraphType));
                    else
                        AssignGraphType();
                }
            }
        }
        /// <summary>
        /// Returns dB unless every condition holds. For example, trace response S21 driven from
        /// PORT1, system CALIBRATING, and a troubleshooting mode other than Automatic gives
        /// Degrees. Any missing condition, including a null ActiveTrace, gives dB.
        /// </summary>
        private Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
        {
            Terminator.TerminatorType retType = Terminator.TerminatorType.dB;

            if (ActiveTrace != null)
            {
                IResponse response = ActiveTrace.Response;
                if ((response.ParamName == MTEnum.ResponseEnum.S21) && (response.DrivingPort == MTEnum.PortNumberEnum.PORT1))
                {
                    if (SystemControl.SystemState == MTEnum.SystemStateEnum.CALIBRATING)
                    {
                        if (SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != MTEnum.TroubleShootingMode.Automatic)
                        {
                            retType = Terminator.TerminatorType.Degrees;
                        }
                    }
                }
            }

            return retType;
        }
        /// <summary>
        /// Each case sets all three numeric controls to one unit type and clears their prefix to
        /// NOPREFIX. Graph types with no case leave the controls as they were. The value setters
        /// may later change the prefix again.
        /// </summary>
        private void SetAppropriateTerminator(MTEnum.GraphTypeEnum type)
        {

            // Computed before the switch for every type, although only the SMITH and ADMITTANCE
            // cases use it.
            Terminator.TerminatorType RealGraphtypeTerminator = GetAppropRealGraphtypeTerminator();

            switch (type)
            {
                // Real-part graph types show Ohms. IMAG and PHASORS use the separate OHMS member.
                case MTEnum.GraphTypeEnum.REAL:
                case MTEnum.GraphTypeEnum.REAL_SMITH:
                case MTEnum.GraphTypeEnum.REAL_ADMITTANCE:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.Ohms;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.Ohms;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.Ohms;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.IMAG:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.OHMS;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.OHMS;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.OHMS;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.MAGNITUDE:
                case MTEnum.GraphTypeEnum.GroupDelay:
                case MTEnum.GraphTypeEnum.SWR:
                case MTEnum.GraphTypeEnum.FLATNESS:
                case MTEnum.GraphTypeEnum.PEAK_TO_PEAK_PHASE:
                case MTEnum.GraphTypeEnum.MAXIMUM_PHASE:
                case MTEnum.GraphTypeEnum.MINIMUM_PHASE:
                case MTEnum.GraphTypeEnum.Peak_To_Peak_Magnitude_Ripple:
                case MTEnum.GraphTypeEnum.LINEAR_MAG_RIPPLE:
                case MTEnum.GraphTypeEnum.LOG_MAG_RIPPLE:
                case MTEnum.GraphTypeEnum.TEMPERATURE:
                case MTEnum.GraphTypeEnum.GAUGES:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.dB;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.dB;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.dB;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.SMITH:
                    // SMITH uses the computed unit: Degrees under the calibration condition,
                    // otherwise dB.
                    notchValuePE.TerminatorType = RealGraphtypeTerminator;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = RealGraphtypeTerminator;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = RealGraphtypeTerminator;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.RETURN_LOSS:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.dB;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.dB;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.dB;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.TDR:
                case MTEnum.GraphTypeEnum.DISTANCE_TO_FAULT:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.FEET;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.FEET;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.FEET;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.Z:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.Ohms;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.Ohms;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.Ohms;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.PHASORS:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.OHMS;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.OHMS;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.OHMS;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.COMPLEX_SENSITIVITY:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.DECIMAL;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.DECIMAL;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.DECIMAL;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.ADMITTANCE:
                    // ADMITTANCE shares the computed unit with SMITH.
                    notchValuePE.TerminatorType = RealGraphtypeTerminator;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = RealGraphtypeTerminator;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = RealGraphtypeTerminator;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.Y:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.Ohms;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.Ohms;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.Ohms;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.GAIN_COMPRESS:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.dB;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.dB;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.dB;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                // These impedance graph types show no unit.
                case MTEnum.GraphTypeEnum.REC_IMPD_REAL_SMITH:
                case MTEnum.GraphTypeEnum.REC_IMPD_REAL_ADMITTANCE:
                case MTEnum.GraphTypeEnum.FILTER_IMPD_REAL_SMITH:
                case MTEnum.GraphTypeEnum.FILTER_IMPD_REAL_ADMITTANCE:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.NONE;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.NONE;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.NONE;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.PULSED_COMPRESS:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.PULSED_DB;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.PULSED_DB;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.PULSED_DB;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
                case MTEnum.GraphTypeEnum.PULSED_COMPRESS_PHASE:
                    notchValuePE.TerminatorType = Terminator.TerminatorType.PULSED_DEGREES;
                    notchValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    highPE.TerminatorType = Terminator.TerminatorType.PULSED_DEGREES;
                    highPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    lowPE.TerminatorType = Terminator.TerminatorType.PULSED_DEGREES;
                    lowPE.TerminatorPrefix = Terminator.TerminatorPrefix.NOPREFIX;
                    break;
            }

        }
    

    #endregion

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.notchTO = new ToggleRMenuItem();
            this.notchTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.notchValuePE = new NumericRMenuItem();
            this.notchValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.shapeFactorGrpSeparator = new GroupSeparator();
            this.shapeFactorLO = new MenuLabel();
            this.shapeFactorLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.highPE = new NumericRMenuItem();
            this.highPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowPE = new NumericRMenuItem();
            this.lowPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.includeShapeFactorTO = new ToggleRMenuItem();
            this.includeShapeFactorTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Notch";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notchTO,
            this.notchTOSeparator,
            this.notchValuePE,
            this.notchValuePESeparator,
            this.shapeFactorGrpSeparator,
            this.shapeFactorLO,
            this.shapeFactorLOSeparator,
            this.includeShapeFactorTO,
            this.includeShapeFactorTOSeparator,
            this.highPE,
            this.highPESeparator,
            this.lowPE,
            this.lowPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 371);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // notchTO
            // 
            this.notchTO.ActiveItem = false;
            this.notchTO.AutoSize = false;
            this.notchTO.HasAssociatedTable = false;
            this.notchTO.Name = "notchTO";
            this.notchTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.notchTO.ParamLabel = "Notch";
            this.notchTO.RadioGroupName = null;
            this.notchTO.RadioSelected = false;
            this.notchTO.Rollover = false;
            this.notchTO.ShowChecked = false;
            this.notchTO.ShowHasSubMenu = false;
            this.notchTO.Size = new System.Drawing.Size(198, 58);
            this.notchTO.SubMenuName = null;
            this.notchTO.TableName = null;
            this.notchTO.Text = "Notch";
            this.notchTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.notchTO.ToggleSel1 = "OFF";
            this.notchTO.ToggleSel2 = "ON";
            this.notchTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.notchTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.notchTO.Click += new System.EventHandler(this.notchTO_Click);
            // 
            // notchTOSeparator
            // 
            this.notchTOSeparator.Name = "notchTOSeparator";
            this.notchTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // notchValuePE
            // 
            this.notchValuePE.ActiveItem = false;
            this.notchValuePE.AutoSize = false;
            this.notchValuePE.DecimalPlaces = 4;
            this.notchValuePE.DecimalPlacesStr = "N4";
            this.notchValuePE.DielectricVal = 1.000649;
            this.notchValuePE.DNumericVal = 0;
            this.notchValuePE.HasAssociatedTable = false;
            this.notchValuePE.LabelTrailingString = "";
            this.notchValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.notchValuePE.MaximumVal = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.notchValuePE.MinimumVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.notchValuePE.Name = "notchValuePE";
            this.notchValuePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.notchValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.notchValuePE.ParamLabel = "Notch Loss Value";
            this.notchValuePE.ParamLabelVal = null;
            this.notchValuePE.PreceedingString = "";
            this.notchValuePE.RadioGroupName = null;
            this.notchValuePE.RadioSelected = false;
            this.notchValuePE.Rollover = false;
            this.notchValuePE.ShowChecked = false;
            this.notchValuePE.ShowHasSubMenu = false;
            this.notchValuePE.Size = new System.Drawing.Size(198, 58);
            this.notchValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.notchValuePE.SubMenuName = null;
            this.notchValuePE.TableName = null;
            this.notchValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NOPREFIX;
            this.notchValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms;
            this.notchValuePE.Text = "Notch Loss Value";
            this.notchValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.notchValuePE.TrailingString = "";
            this.notchValuePE.NumericValueChanged += new System.EventHandler(this.notchValuePE_NumericValueChanged);
            // 
            // notchValuePESeparator
            // 
            this.notchValuePESeparator.Name = "notchValuePESeparator";
            this.notchValuePESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // shapeFactorGrpSeparator
            // 
            this.shapeFactorGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.shapeFactorGrpSeparator.Name = "shapeFactorGrpSeparator";
            this.shapeFactorGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // shapeFactorLO
            // 
            this.shapeFactorLO.AutoSize = false;
            this.shapeFactorLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shapeFactorLO.ForeColor = System.Drawing.Color.Blue;
            this.shapeFactorLO.Name = "shapeFactorLO";
            this.shapeFactorLO.ParamLabel = "----Shape Factor----";
            this.shapeFactorLO.Size = new System.Drawing.Size(196, 19);
            this.shapeFactorLO.Text = "----Shape Factor----";
            // 
            // shapeFactorLOSeparator
            // 
            this.shapeFactorLOSeparator.Name = "shapeFactorLOSeparator";
            this.shapeFactorLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // highPE
            // 
            this.highPE.ActiveItem = false;
            this.highPE.AutoSize = false;
            this.highPE.DecimalPlaces = 4;
            this.highPE.DecimalPlacesStr = "N4";
            this.highPE.DielectricVal = 1.000649;
            this.highPE.DNumericVal = 0;
            this.highPE.HasAssociatedTable = false;
            this.highPE.LabelTrailingString = "";
            this.highPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.highPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.highPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.highPE.Name = "highPE";
            this.highPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.highPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.highPE.ParamLabel = "High(Rel. To Loss)";
            this.highPE.ParamLabelVal = null;
            this.highPE.PreceedingString = "";
            this.highPE.RadioGroupName = null;
            this.highPE.RadioSelected = false;
            this.highPE.Rollover = false;
            this.highPE.ShowChecked = false;
            this.highPE.ShowHasSubMenu = false;
            this.highPE.Size = new System.Drawing.Size(198, 58);
            this.highPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.highPE.SubMenuName = null;
            this.highPE.TableName = null;
            this.highPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NOPREFIX;
            this.highPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms;
            this.highPE.Text = "High(Rel. To Loss)";
            this.highPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.highPE.TrailingString = "";
            this.highPE.NumericValueChanged += new System.EventHandler(this.highPE_NumericValueChanged);
            // 
            // highPESeparator
            // 
            this.highPESeparator.Name = "highPESeparator";
            this.highPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // lowPE
            // 
            this.lowPE.ActiveItem = false;
            this.lowPE.AutoSize = false;
            this.lowPE.DecimalPlaces = 4;
            this.lowPE.DecimalPlacesStr = "N4";
            this.lowPE.DielectricVal = 1.000649;
            this.lowPE.DNumericVal = 0;
            this.lowPE.HasAssociatedTable = false;
            this.lowPE.LabelTrailingString = "";
            this.lowPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.lowPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowPE.Name = "lowPE";
            this.lowPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lowPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowPE.ParamLabel = "Low(Rel. To Loss)";
            this.lowPE.ParamLabelVal = null;
            this.lowPE.PreceedingString = "";
            this.lowPE.RadioGroupName = null;
            this.lowPE.RadioSelected = false;
            this.lowPE.Rollover = false;
            this.lowPE.ShowChecked = false;
            this.lowPE.ShowHasSubMenu = false;
            this.lowPE.Size = new System.Drawing.Size(198, 58);
            this.lowPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowPE.SubMenuName = null;
            this.lowPE.TableName = null;
            this.lowPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NOPREFIX;
            this.lowPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ohms;
            this.lowPE.Text = "Low(Rel. To Loss)";
            this.lowPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lowPE.TrailingString = "";
            this.lowPE.NumericValueChanged += new System.EventHandler(this.lowPE_NumericValueChanged);
            // 
            // lowPESeparator
            // 
            this.lowPESeparator.Name = "lowPESeparator";
            this.lowPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // includeShapeFactorTO
            // 
            this.includeShapeFactorTO.ActiveItem = false;
            this.includeShapeFactorTO.AutoSize = false;
            this.includeShapeFactorTO.HasAssociatedTable = false;
            this.includeShapeFactorTO.Name = "includeShapeFactorTO";
            this.includeShapeFactorTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.includeShapeFactorTO.ParamLabel = "Include In Search?";
            this.includeShapeFactorTO.RadioGroupName = null;
            this.includeShapeFactorTO.RadioSelected = false;
            this.includeShapeFactorTO.Rollover = false;
            this.includeShapeFactorTO.ShowChecked = false;
            this.includeShapeFactorTO.ShowHasSubMenu = false;
            this.includeShapeFactorTO.Size = new System.Drawing.Size(198, 58);
            this.includeShapeFactorTO.SubMenuName = null;
            this.includeShapeFactorTO.TableName = null;
            this.includeShapeFactorTO.Text = "Include In Search?";
            this.includeShapeFactorTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.includeShapeFactorTO.ToggleSel1 = "YES";
            this.includeShapeFactorTO.ToggleSel2 = "NO";
            this.includeShapeFactorTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.includeShapeFactorTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.includeShapeFactorTO.Click += new System.EventHandler(this.includeShapeFactorTO_Click);
            // 
            // includeShapeFactorTOSeparator
            // 
            this.includeShapeFactorTOSeparator.Name = "includeShapeFactorTOSeparator";
            this.includeShapeFactorTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MarkerNotchParamMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerNotchParamMenu";
            this.Name = "MarkerNotchParamMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Notch";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// OFF/ON toggle bound to the collection's ApplyNotchSearch through notchTO_Click.
        /// </summary>
        private ToggleRMenuItem notchTO;
        private System.Windows.Forms.ToolStripSeparator notchTOSeparator;
        /// <summary>
        /// Accepts values from -1000 to 1000 with four decimal places. Steps are 1 for a small
        /// increment and 5 for a large one.
        /// </summary>
        private NumericRMenuItem notchValuePE;
        private System.Windows.Forms.ToolStripSeparator notchValuePESeparator;
        private GroupSeparator shapeFactorGrpSeparator;
        private MenuLabel shapeFactorLO;
        private System.Windows.Forms.ToolStripSeparator shapeFactorLOSeparator;
        /// <summary>
        /// Accepts values from 0 to 8000000 with four decimal places. The label marks the value as
        /// relative to the notch loss.
        /// </summary>
        private NumericRMenuItem highPE;
        private System.Windows.Forms.ToolStripSeparator highPESeparator;
        /// <summary>
        /// Same range and steps as highPE, for the low shape factor.
        /// </summary>
        private NumericRMenuItem lowPE;
        private System.Windows.Forms.ToolStripSeparator lowPESeparator;
        /// <summary>
        /// YES/NO toggle whose clicks write IncludeShapeFactorInSearch on the active marker.
        /// </summary>
        private ToggleRMenuItem includeShapeFactorTO;
        private System.Windows.Forms.ToolStripSeparator includeShapeFactorTOSeparator;
        #endregion
    }

}
