/*
 * Keeps a side menu of marker bandwidth-search settings in step with the active trace's marker
 * collection: a search on/off toggle, a loss value, high and low shape factors and an
 * include-in-search toggle. SubscribeEvents hooks the trace and collection events and then calls
 * updateLocalVariables, which seeds the cached values through property setters that also push each
 * value into its menu item. Collection events come back through those same setters. The item
 * handlers write user edits into the active marker's parameters or the collection and then set
 * SendCommit. The graph type picks the unit terminator shown by the three numeric items, and the
 * marker-on and reference-marker states decide whether the items are enabled.
 */
using System;
using System.Windows.Forms;

using static SolriFen.GUIEnum;
using SolriFen.Events;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public partial class MarkerFilterParametersMenu : BaseMenuControl
    {
        /// <summary>
        /// Number of the marker the collection reports as active; its setter also reloads the
        /// cached parameters from that marker.
        /// </summary>
        private MTEnum.MarkerEnum activeMrkNum;
        private ToggleRMenuItem bandwidthTO;
        private ToolStripSeparator bandwidthTOSeparator;
        private NumericRMenuItem bandwidthValuePE;
        private ToolStripSeparator bandwidthValuePESeparator;
        private GroupSeparator bwParamGrpSeparator;
        /// <summary>
        /// Stays null until SubscribeEvents copies it from ActiveTrace, so any member that reads
        /// MarkerCollection must run after that.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        /// <summary>
        /// Set only by the ActiveMrkNum setter, and only when the collection's active marker is
        /// non-null. The numeric and include handlers write through it, and a null here ends up in
        /// their catch blocks.
        /// </summary>
        private IMarker activeMarker = null;
        private MenuLabel shapeFactorLO;
        private ToolStripSeparator shapeFactorSeparator;
        private NumericRMenuItem shapeFactorHighPE;
        private ToolStripSeparator shapeFactorHighSeparator;
        private NumericRMenuItem shapeFactorLowPE;
        private ToolStripSeparator shapeFactorLowPESeparator;
        private ToggleRMenuItem includeShapeFactorTO;
        private ToolStripSeparator includeShapeFactorSeparator;
        /// <summary>
        /// False matches the designer's starting toggle, Selection1, which shows "OFF".
        /// </summary>
        private bool applyBw = false;
        /// <summary>
        /// Cached loss value, mirrored into bandwidthValuePE.DNumericVal by the BWValue setter.
        /// </summary>
        private double bwValue = 0;
        /// <summary>
        /// Either this or anyMarkerOn being true enables the four parameter items.
        /// </summary>
        private bool refMode = false;
        private bool anyMarkerOn = false;

        /// <summary>
        /// The shape-factor caches hold doubles, but the handlers store user edits on the marker as
        /// float.
        /// </summary>
        private double highShapeFactor = 0;
        private double lowShapeFactor = 0;
        /// <summary>
        /// True matches the designer's starting include toggle, Selection1, which shows "YES".
        /// </summary>
        private bool includeShapeFactor = true;

        public MarkerFilterParametersMenu()
        {
            // Builds the items only; the trace and collection events are hooked later in
            // SubscribeEvents.
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Maps true to Selection1 ("YES") and false to Selection2 ("NO"), the reverse of the
        /// ApplyBW mapping. It only updates the display; the marker is written in
        /// includeShapeFactorTO_Click.
        /// </summary>
        private bool IncludeShapeFactor
        {
            get { return includeShapeFactor; }
            set
            {
                includeShapeFactor = value;
                if (includeShapeFactor)
                    includeShapeFactorTO.ToggleValue = ToggleSel.Selection1;
                else
                    includeShapeFactorTO.ToggleValue = ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Setter pattern shared with HighShapeFactor and BWValue: cache the value, push it into
        /// the item, maybe swap the item's prefix, then refresh the text.
        /// </summary>
        private double LowShapeFactor
        {
            get { return lowShapeFactor; }
            set
            {
                lowShapeFactor = value;
                shapeFactorLowPE.DNumericVal = value;
                // The base-class check gets the trace's current graph type (read from ActiveTrace,
                // not the cached GraphType), the item's value and its prefix. When it returns
                // true, the prefix is replaced by the one ActiveTraceResTermPrefix gives for the
                // item's terminator type.
                if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, shapeFactorLowPE.DNumericVal, shapeFactorLowPE.TerminatorPrefix))
                    shapeFactorLowPE.TerminatorPrefix = ActiveTraceResTermPrefix(shapeFactorLowPE.TerminatorType);
                // Runs after both the value and the prefix have been set on the item.
                UpdateTextBox();
                
            }
        }
        /// <summary>
        /// Same sequence as LowShapeFactor, aimed at shapeFactorHighPE.
        /// </summary>
        private double HighShapeFactor
        {
            get { return highShapeFactor; }
            set
            {
                highShapeFactor = value;
                shapeFactorHighPE.DNumericVal = value;
                if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, shapeFactorHighPE.DNumericVal, shapeFactorHighPE.TerminatorPrefix))
                    shapeFactorHighPE.TerminatorPrefix = ActiveTraceResTermPrefix(shapeFactorHighPE.TerminatorType);
                UpdateTextBox();
                
            }
        }
        /// <summary>
        /// Same sequence as LowShapeFactor, aimed at bandwidthValuePE.
        /// </summary>
        private double BWValue
        {
            get { return bwValue; }
            set
            {
                bwValue = value;
                bandwidthValuePE.DNumericVal = value;
                if (CheckUpdateDefaultTerminatorPrefix(ActiveTrace.GraphType, bandwidthValuePE.DNumericVal, bandwidthValuePE.TerminatorPrefix))
                    bandwidthValuePE.TerminatorPrefix = ActiveTraceResTermPrefix(bandwidthValuePE.TerminatorType);
                UpdateTextBox();
                
            }
        }
        /// <summary>
        /// Maps true to Selection2 ("ON") and false to Selection1 ("OFF"). It only updates the
        /// display; the collection is written in bandwidthTO_Click.
        /// </summary>
        private bool ApplyBW
        {
            get { return applyBw; }
            set 
            { 
                applyBw = value;
                if (applyBw)
                    bandwidthTO.ToggleValue = ToggleSel.Selection2;
                else
                    bandwidthTO.ToggleValue = ToggleSel.Selection1;
            }
        }
        /// <summary>
        /// Pulls the full menu state from the collection. The order matters: GraphType, then the
        /// two enable inputs, then ActiveMrkNum (which caches ActiveMarker), then the search flag,
        /// and last the values, which overwrite whatever the ActiveMrkNum setter loaded.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // If this runs off the UI thread, the terminator update is queued with BeginInvoke, so
            // it may land after the values below are set.
            GraphType = ActiveTrace.GraphType;
            // AnyMarkerOn and RefMode each rerun the enable logic when assigned.
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
            RefMode = MarkerCollection.DeltaRefMode;
            // When the collection has an active marker, this setter already loads the four values
            // from it. The branch below then replaces them.
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
            ApplyBW = MarkerCollection.ApplyBandwidthSearch;

            //Get the parameters for the Notch Value.
            if (ActiveMrkNum == MTEnum.MarkerEnum.eNotch)
            {
                // For the notch marker, the loss value comes from eMrk1's NotchParameters, while
                // the shape factors and the include flag come from eMrk1's BandwidthParameters.
                BWValue = MarkerCollection[MTEnum.MarkerEnum.eMrk1].NotchParameters.DefinedValue;
                LowShapeFactor = MarkerCollection[MTEnum.MarkerEnum.eMrk1].BandwidthParameters.LowShapeFactor;
                HighShapeFactor = MarkerCollection[MTEnum.MarkerEnum.eMrk1].BandwidthParameters.HighShapeFactor;
                IncludeShapeFactor = MarkerCollection[MTEnum.MarkerEnum.eMrk1].BandwidthParameters.IncludeShapeFactorInSearch;
            }
            else
            {
                // Relies on ActiveMarker having just been cached by the ActiveMrkNum assignment
                // above.
                BWValue = ActiveMarker.BandwidthParameters.DefinedValue;
                LowShapeFactor = ActiveMarker.BandwidthParameters.LowShapeFactor;
                HighShapeFactor = ActiveMarker.BandwidthParameters.HighShapeFactor;
                IncludeShapeFactor = ActiveMarker.BandwidthParameters.IncludeShapeFactorInSearch;
            }
                
        }
        /// <summary>
        /// Enables the four parameter items when either flag is set. For example, AnyMarkerOn false
        /// with RefMode true still enables them. The bandwidthTO toggle is never changed here.
        /// </summary>
        private void DetermineIfEnableMenuStrip()
        {
            if (AnyMarkerOn  || RefMode)
            {
                bandwidthValuePE.Enabled = true;
                shapeFactorHighPE.Enabled = true;
                shapeFactorLowPE.Enabled = true;
                includeShapeFactorTO.Enabled = true;
            }
            else 
            {
                bandwidthValuePE.Enabled = false;
                shapeFactorHighPE.Enabled = false;
                shapeFactorLowPE.Enabled = false;
                includeShapeFactorTO.Enabled = false;
            }
        }
        /// <summary>
        /// Every assignment reruns the enable logic, even when the value is unchanged.
        /// </summary>
        private bool RefMode
        {
            get { return refMode; }
            set
            {
                refMode = value;
                DetermineIfEnableMenuStrip();
            }
        }
        /// <summary>
        /// Every assignment reruns the enable logic, even when the value is unchanged.
        /// </summary>
        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set
            {
                anyMarkerOn = value;
                DetermineIfEnableMenuStrip();
            }
        }
        #endregion

        #region Event Subscriptions

        /// <summary>
        /// The base class subscribes first. Then, when subscribing, the menu state is seeded only
        /// after all handlers are attached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Read before both branches, so removal acts on whichever collection the trace holds
            // at that moment.
            MarkerCollection = ActiveTrace.MarkerCollection;
            if (subscribe)
            {
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.ApplyBandwidthSearchChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_ApplyBandwidthSearchChangeEvent);
                MarkerCollection.MarkerBandwidthSetupChangeEvent += new EventHandler<MarkerEventArgs<IBandwidthNotchParameters>>(MarkerCollection_MarkerBandwidthSetupChangeEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                // Only the reference marker's on/off state feeds RefMode; other markers arrive
                // through IsAnyMarkerOnChangeEvent.
                MarkerCollection[MTEnum.MarkerEnum.eRefMrk].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerFilterParametersMenu_MarkerIsOnEvent);


                // Seeds the cached state once the handlers are in place.
                updateLocalVariables();
            }
            else
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.ApplyBandwidthSearchChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_ApplyBandwidthSearchChangeEvent);
                MarkerCollection.MarkerBandwidthSetupChangeEvent -= new EventHandler<MarkerEventArgs<IBandwidthNotchParameters>>(MarkerCollection_MarkerBandwidthSetupChangeEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                MarkerCollection[MTEnum.MarkerEnum.eRefMrk].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerFilterParametersMenu_MarkerIsOnEvent);
            }
        }

        /// <summary>
        /// Goes through the GraphType setter, which does nothing when the type is unchanged.
        /// </summary>
        void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;
        }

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
        /// Assigning the number refreshes the four cached values from the collection's ActiveMarker
        /// property, not from a lookup by the new number.
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }
            set
            {
                activeMrkNum = value;
                // The loss value, the shape factors and the include flag are refreshed on a marker switch.
                if (MarkerCollection.ActiveMarker != null)
                {
                    // If the collection has no active marker, ActiveMarker keeps the previous
                    // marker and the menu keeps its old values.
                    ActiveMarker = MarkerCollection.ActiveMarker;
                    BWValue = ActiveMarker.BandwidthParameters.DefinedValue;
                    LowShapeFactor = ActiveMarker.BandwidthParameters.LowShapeFactor;
                    HighShapeFactor = ActiveMarker.BandwidthParameters.HighShapeFactor;
                    IncludeShapeFactor = ActiveMarker.BandwidthParameters.IncludeShapeFactorInSearch;
                }
            }
        }
        /// <summary>
        /// Ignores setup changes for markers other than the active one. Otherwise it copies the
        /// loss value, both shape factors and the include flag into the menu.
        /// </summary>
        private void MarkerCollection_MarkerBandwidthSetupChangeEvent(object sender, MarkerEventArgs<IBandwidthNotchParameters> e)
        {
            if (e.MarkerNum == ActiveMrkNum)
            {
                double DefVal = e.ParamValue.DefinedValue;
                double HighVal = e.ParamValue.HighShapeFactor;
                double LowVal = e.ParamValue.LowShapeFactor;
                // Only the distance and time graph types run the three values through
                // UnitConversion.FloatToDoubleRound; all other types use them as received.
                if (GraphType == MTEnum.GraphTypeEnum.eRMTFTDRdist || GraphType == MTEnum.GraphTypeEnum.eRMTFTDRtim)
                {
                    //distance and time use float.
                    DefVal = UnitConversion.FloatToDoubleRound(e.ParamValue.DefinedValue);
                    HighVal = UnitConversion.FloatToDoubleRound(e.ParamValue.HighShapeFactor);
                    LowVal = UnitConversion.FloatToDoubleRound(e.ParamValue.LowShapeFactor);
                }

                // Each of these setters calls UpdateTextBox, so the text refreshes once per value.
                BWValue = DefVal;
                HighShapeFactor = HighVal;
                LowShapeFactor = LowVal;
                IncludeShapeFactor = e.ParamValue.IncludeShapeFactorInSearch;
            }
        }
        /// <summary>
        /// Assigns only on a real change, so a repeated on/off report does not rerun the enable
        /// logic.
        /// </summary>
        private void MarkerFilterParametersMenu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> e)
        {
            //Only reference mode is considered here as relative mode is done within the display graph as it alters the MarkerCollection.IsAnyMarkerOnChangeEvent
            if (e.ParamValue != RefMode)
                RefMode = e.ParamValue;
        }
        /// <summary>
        /// Sets whether any marker is on, which reruns the enable logic.
        /// </summary>
        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        /// <summary>
        /// Routes through the ActiveMrkNum setter, which reloads the displayed parameters.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            ActiveMrkNum = e.ParamValue;
        }
        /// <summary>
        /// Updates only the toggle display; the collection already holds the new flag.
        /// </summary>
        private void MarkerCollection_ApplyBandwidthSearchChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            ApplyBW = e.ParamValue;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Writes the edited loss value into the active marker's bandwidth parameters.
        /// </summary>
        private void bandwidthValuePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // An event argument of any other type throws InvalidCastException, which the catch
                // logs.
                NumericItemEvent et = (NumericItemEvent)e;
                // The double is narrowed to float before it is stored. For example, 0.1 is stored
                // as 0.100000001490116….
                ActiveMarker.BandwidthParameters.DefinedValue = (float)et.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change bandwidth Value.", ex);
            }
            finally
            {
                // Runs in finally, so the commit flag is set even when the write failed.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Reads the toggle's ToggleValue as it stands when the handler runs, and sets the
        /// collection's search flag from it.
        /// </summary>
        private void bandwidthTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleSel tSel = ((ToggleRMenuItem)sender).ToggleValue;
                // Selection1 ("OFF") turns the search off, and any other selection turns it on.
                if(tSel == ToggleSel.Selection1)
                    MarkerCollection.ApplyBandwidthSearch = false;
                else
                    MarkerCollection.ApplyBandwidthSearch = true;

            }
            catch (Exception ex)
            {
                // Errors here go only to the console, while the numeric handlers write to the
                // service log.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 ("YES") includes the shape factor in the search, and any other selection
        /// excludes it.
        /// </summary>
        private void includeShapeFactorTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleSel tSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (tSel == ToggleSel.Selection1)
                    ActiveMarker.BandwidthParameters.IncludeShapeFactorInSearch = true;
                else
                    ActiveMarker.BandwidthParameters.IncludeShapeFactorInSearch = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the loss-value handler: cast, narrow to float, store on the active marker,
        /// log failures, set SendCommit.
        /// </summary>
        private void shapeFactorLowPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent et = (NumericItemEvent)e;
                ActiveMarker.BandwidthParameters.LowShapeFactor = (float)et.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change shapeFactorLowPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the loss-value handler, writing HighShapeFactor instead.
        /// </summary>
        private void shapeFactorHighPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent et = (NumericItemEvent)e;
                ActiveMarker.BandwidthParameters.HighShapeFactor = (float)et.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change shapeFactorHighPE_NumericValueChanged Value.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        /// <summary>
        /// Reads the graphType field when it runs, so a call queued by BeginInvoke uses the latest
        /// type, not the one set when it was queued.
        /// </summary>
        private void AssignGraphType()
        {
            SetAppropriateTerminator(GraphType);
            
        }

        /// <summary>
        /// Because the field starts at eRMTFTDRphs, a first assignment of that same type changes
        /// nothing. The items then keep the designer's pdB terminators.
        /// </summary>
        MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.eRMTFTDRphs;
        internal MTEnum.GraphTypeEnum GraphType
        {
            get { return graphType; }
            set
            {
                // Terminators are recomputed only on an actual change of graph type.
                if (graphType != value)
                {
                    graphType = value;
                    // Item properties are only touched on the control's UI thread; from other
                    // threads the update is posted without waiting for it.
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
        /// Returns pLinearMag unless every condition holds: a trace exists, its response is
        /// eVNAMeasurement1 driven from port 1, the system is in the trouble-shooting state, and
        /// the troubleshooting mode is not eGenOn. In that case it returns pReal.
        /// </summary>
        private Terminator.TerminatorType GetAppropRealGraphtypeTerminator()
        {
            Terminator.TerminatorType real = Terminator.TerminatorType.pLinearMag;
            if (ActiveTrace != null)
            {
                IResponse res = ActiveTrace.Response;
                // Assumes a non-null Response whenever ActiveTrace is set.
                if (res.ParamName == MTEnum.ResponseEnum.eVNAMeasurement1 && res.DrivingPort == MTEnum.PortNumberEnum.ePort1)
                {
                    if (SystemControl.SystemState == MTEnum.SystemStateEnum.eTrouble_Shooting &&
                        SystemControl.Diagnostics.TroubleShooting.TroubleshootingMode != MTEnum.TroubleShootingMode.eGenOn)
                    {
                        real = Terminator.TerminatorType.pReal;
                    }
                }
            }
            return real;
        }

        /// <summary>
        /// Gives all three numeric items the same terminator type for the given graph type, with
        /// the pStarting prefix. Graph types not listed leave the items as they are.
        /// </summary>
        private void SetAppropriateTerminator(MTEnum.GraphTypeEnum type)
        {
            // Computed on every call, though only the two Smith chart cases use it.
            Terminator.TerminatorType real = GetAppropRealGraphtypeTerminator();
            switch (type)
            {
                // These magnitude and time graph types show values in dB.
                case MTEnum.GraphTypeEnum.eRMTFTDRmag: 
                case MTEnum.GraphTypeEnum.eSMCTimGamma:
                case MTEnum.GraphTypeEnum.eSMCTimTDR:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pdB;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pdB;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pdB;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // The phase graph type shows values in degrees.
                case MTEnum.GraphTypeEnum.eRMTFTDRphs:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pDegress;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pDegress;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pDegress;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // Measurement, alignment and comparison graph types show values as linear
                // magnitude.
                case MTEnum.GraphTypeEnum.eCmprCompDelCmplx:
                case MTEnum.GraphTypeEnum.eCmprCompDelMag:
                case MTEnum.GraphTypeEnum.eRMTmeasSigCmplx:
                case MTEnum.GraphTypeEnum.eRMTmeasSigMag:
                case MTEnum.GraphTypeEnum.eRMTmeasmag_VSis_Same:
                case MTEnum.GraphTypeEnum.eRMTmeasmag_VSis_SameSmoothed:
                case MTEnum.GraphTypeEnum.eRMTmeasDF_Same:
                case MTEnum.GraphTypeEnum.eRMTmeasDFcmplx_Same:
                case MTEnum.GraphTypeEnum.eRMTalignmscCmplx:
                case MTEnum.GraphTypeEnum.eRMTalignmscMag:
                case MTEnum.GraphTypeEnum.eRMTFTDRtxVrx:
                case MTEnum.GraphTypeEnum.eRMTdiffrmtTest:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // Uses pReal or pLinearMag, depending on the trouble-shooting check above.
                case MTEnum.GraphTypeEnum.eSMCSmithmag:
                    bandwidthValuePE.TerminatorType = real;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = real;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;

                    shapeFactorLowPE.TerminatorType = real;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                case MTEnum.GraphTypeEnum.eRMTmeasReal_Same:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // Both frequency graph types show values in Hz.
                case MTEnum.GraphTypeEnum.eRMTFTDRfreq:
                case MTEnum.GraphTypeEnum.eRMTFTDRfreqSmoothed:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pHz;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pHz;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pHz;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                case MTEnum.GraphTypeEnum.eSMCSmithRetLoss:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pdB;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pdB;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pdB;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // The impedance graph type is given the degrees terminator.
                case MTEnum.GraphTypeEnum.eRMTFTDRimped:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pDegress;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pDegress;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pDegress;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // The volts graph type is given the volts terminator.
                case MTEnum.GraphTypeEnum.eRMTFTDRvolts:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pVolts;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pVolts;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pVolts;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                case MTEnum.GraphTypeEnum.eSMCSmithmscCmplx:
                    bandwidthValuePE.TerminatorType = real;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = real;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = real;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                case MTEnum.GraphTypeEnum.eRMTFTDRretLoss:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pdB;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pdB;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pdB;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                case MTEnum.GraphTypeEnum.eRMTmeasImag_Same:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pLinearMag;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // The four power meter graph types show values in dBm.
                case MTEnum.GraphTypeEnum.ePwrMtrAvgCmplx:
                case MTEnum.GraphTypeEnum.ePwrMtrAvgMag:
                case MTEnum.GraphTypeEnum.ePwrMtrCmplx:
                case MTEnum.GraphTypeEnum.ePwrMtrMag:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pdBm;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pdBm;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pdBm;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // Distance shows values in feet. It is one of the two types whose incoming values
                // are rounded in the setup change handler.
                case MTEnum.GraphTypeEnum.eRMTFTDRdist:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pFeet;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pFeet;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pFeet;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
                // Time shows values in seconds and shares the float rounding applied to distance.
                case MTEnum.GraphTypeEnum.eRMTFTDRtim:
                    bandwidthValuePE.TerminatorType = Terminator.TerminatorType.pS;
                    bandwidthValuePE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorHighPE.TerminatorType = Terminator.TerminatorType.pS;
                    shapeFactorHighPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    shapeFactorLowPE.TerminatorType = Terminator.TerminatorType.pS;
                    shapeFactorLowPE.TerminatorPrefix = Terminator.TerminatorPrefix.pStarting;
                    break;
            }
        }
    }
}
