/*
 * Shows the markers of the active trace as a menu of nine marker items and keeps them in sync both
 * ways. There are four absolute items, four delta twins, and one reference item. SubscribeEvents
 * binds MarkerCollection to the active trace's collection. For CW or index marker types it hands
 * off to a dedicated menu; otherwise it subscribes to the collection's events and copies the full
 * state in with updateLocalVariables. Collection events flow through handlers into
 * HandleMarkerOnEvent, HandleActiveMarkerEvent and the position setters, and each of these picks
 * the absolute or delta item from RefMode. User input flows back out through HandleSubClick and
 * mrkr_NumericValueChanged, which write to the collection and ActiveMarker. SubscribeEvents must
 * run before any member that reads MarkerCollection, because that field stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using GUIEnum = SolriFen.GUIEnum;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Only one item of each absolute/delta pair is visible at a time. Whichever set is showing is
    /// the one that events and edits are routed to.
    /// </summary>
    public class MarkerMenuVectorStar : BaseMenuControl
    {
        //Delta Reference Mode
        // If Off Markers 1-4 act as normal absolute markers.
        // If On  Markers 1-4 act as relative to marker 12.
        private bool refMode = false;

        /// <summary>
        /// Whether any marker is on
        /// </summary>
        private bool AnyMarkerOn
        {
            // Cached copy of the collection's any-marker-on flag. HandleMarkerOnEvent reads it to
            // decide whether to refresh every position.
            get
            {
                return anyMarkerOn;
            }

            set
            {
                anyMarkerOn = value;
            }
        }

        /// <summary>
        /// Reference marker for delta marker mode
        /// </summary>
        private bool RefMode
        {
            // Each read pulls the value from MarkerCollection.DeltaRefMode, so this throws before
            // SubscribeEvents has set the collection. The read writes the field directly and does
            // not swap item visibility; only the setter does that.
            get
            {
                if (refMode != MarkerCollection.DeltaRefMode)
                    refMode = MarkerCollection.DeltaRefMode;
                return refMode;
            }
            // The setter always runs HandleRefModeChange, even when the value is unchanged. That
            // call re-swaps visibility, copies on/active state between twins, and reloads
            // positions.
            set
            {
                refMode = value;
                HandleRefModeChange(refMode);
            }
        }

        /// <summary>
        /// Stays null until updateLocalVariables or HandleActiveMarkerEvent fills it. While it is
        /// null, mrkr_NumericValueChanged ignores edits.
        /// </summary>
        private IMarker activeMarker = null;
        /// <summary>
        /// Starting value for the point count in updateLocalVariables; each sweep branch there
        /// replaces it.
        /// </summary>
        private const int NUM_OF_POINTS = 201;

        /// <summary>
        /// Active marker cache for auto menu selection.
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
        /// Null until SubscribeEvents assigns the active trace's collection. Every handler and
        /// refresh method indexes into it.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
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

        const int MKR_LARGE_INCR_FACTOR = 20;
        private bool anyMarkerOn = false;

        /// <summary>
        /// Set only after the default branch of SubscribeEvents has added its handlers.
        /// UnsubscribeIfNeeded checks it so handlers are removed just once, and only when they were
        /// added.
        /// </summary>
        private bool subscribeEvent = false;

        private MarkerEnum activeMrkNum;

        /// <summary>
        /// Assigning this always calls HandleActiveMarkerEvent, even for the same number. Because
        /// of that, the assignment also moves the highlight and input focus.
        /// </summary>
        private MarkerEnum ActiveMrkNum
        {
            get
            {
                return activeMrkNum;
            }
            set
            {
                // Field first, then the handler, so anything the handler reads back sees the new
                // number.
                activeMrkNum = value;
                HandleActiveMarkerEvent(activeMrkNum);
            }
        }

        /// <summary>
        /// SubscribeEvents and CheckIfUsingIndexBase write this field directly, which bypasses the
        /// menu switching in the MarkerType setter.
        /// </summary>
        private MarkerTypeEnum markerType = MarkerTypeEnum.OFF;
        private SegSweepType horizontalSweepType = SegSweepType.mtFrequency;
        private SegSweepType HorizontalSweepType
        {
            get
            {
                return horizontalSweepType;
            }

            set
            {
                horizontalSweepType = value;
            }
        }
        /// <summary>
        /// Copied from the collection in updateLocalVariables. It picks whole-point or tenth-point
        /// spinner steps in GetMarkerIncrementValue.
        /// </summary>
        private bool isDiscrete = false;
        /// <summary>
        /// Page step in data points, about a tenth of the sweep's point count and never below 1.
        /// updateLocalVariables recomputes it.
        /// </summary>
        private int nPageIncrementFactor = 1;

        /// <summary>
        /// Updates the tick increment value for marker
        /// </summary>
        private float GetMarkerIncrementValue(GUIEnum.IncrementMode eIncrementMode)
        {
            // Default step for any mode the switch does not list.
            float nIncrementVal = 1;

            // Example: a continuous sweep with spin down gives -0.1, a discrete one gives -1. With
            // 201 points the page factor is 20, so page up adds 20 and page down subtracts 20.
            switch (eIncrementMode)
            {
                case GUIEnum.IncrementMode.mtSpinUp: //spinner up
                    if (isDiscrete)
                        nIncrementVal = 1;
                    else
                        nIncrementVal = 0.1f;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown: //spinner down
                    if (isDiscrete)
                        nIncrementVal = -1;
                    else
                        nIncrementVal = -0.1f;
                    break;
                case GUIEnum.IncrementMode.mtPageUp: //pageup
                    nIncrementVal = nPageIncrementFactor;
                    break;
                case GUIEnum.IncrementMode.mtPageDown: //pagedown
                    nIncrementVal = -nPageIncrementFactor;
                    break;
            }
            return nIncrementVal;
        }

        /// <summary>
        /// Get the display position that is reflective of the marker type.
        /// </summary>
        /// <param name="val">The value to represent as the position.</param>
        /// <returns></returns>
        protected double GetAppropMTUnit(double val)
        {
            // Only DELAY markers are converted, from distance to time using the reference plane's
            // dielectric value. Every other type returns the value unchanged.
            double retVal = val;
            if(MarkerType == MarkerTypeEnum.DELAY)
            {
                retVal = UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }
            return retVal;
        }

        /// <summary>
        /// Applied to all nine marker items, hidden ones included, so switching RefMode keeps the
        /// same prefix.
        /// </summary>
        private void AssignPreceedingString(string pr)
        {
            refMrkr1PE.PreceedingString = pr;
            refMrkr2PE.PreceedingString = pr;
            refMrkr3PE.PreceedingString = pr;
            refMrkr4PE.PreceedingString = pr;

            mrkr1PE.PreceedingString = pr;
            mrkr2PE.PreceedingString = pr;
            mrkr3PE.PreceedingString = pr;
            mrkr4PE.PreceedingString = pr;
            mrkrRefPE.PreceedingString = pr;
        }

        /// <summary>
        /// Like the prefix, this goes to all nine items so both twins of a pair format the same
        /// way.
        /// </summary>
        private void AssignDecimalPlaces(int pl)
        {
            refMrkr1PE.DecimalPlaces = pl;
            refMrkr2PE.DecimalPlaces = pl;
            refMrkr3PE.DecimalPlaces = pl;
            refMrkr4PE.DecimalPlaces = pl;
            mrkr1PE.DecimalPlaces = pl;
            mrkr2PE.DecimalPlaces = pl;
            mrkr3PE.DecimalPlaces = pl;
            mrkr4PE.DecimalPlaces = pl;
            mrkrRefPE.DecimalPlaces = pl;
        }

        /// <summary>
        /// Handles the type of marker mode switching the appropriate terminator
        /// </summary>
        private MarkerTypeEnum MarkerType
        {
            get
            {
                return markerType;
            }
            set
            {
                // Acts only on a real change. CW and scalar CW types unsubscribe and jump to the
                // CW marker menu. Index jumps to the index-based menu. Every other type stays here
                // and refreshes units and formatting.
                if (markerType != value)
                {
                    markerType = value;

                    switch (markerType)
                    {
                        case MarkerTypeEnum.CWFreq:
                        case MarkerTypeEnum.ScalarCWFrequency:
                            {
                                UnsubscribeIfNeeded();
                                changeMenu("MarkerCwMenu");
                                break;
                            }
                        case MarkerTypeEnum.Index:
                            {
                                UnsubscribeIfNeeded();
                                changeMenu("MarkerIndexBasedMenu");
                                break;
                            }
                        default:
                            {
                                SetCorrectTerminatorBaseOnMarkerMode();
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads every item's position from the collection without touching on/active state. It
        /// is called when the unit changes to time or delay, so the shown numbers are redrawn in
        /// the new unit.
        /// </summary>
        private void UpdatePositionalVal()
        {
            MarkerEnum numOfMarkers = MarkerEnum.MARKER1;
            numOfMarkers = MarkerEnum.MARKER1;
            IMarkerRMenuItem workingMkr;
            // Walks enum values from MARKER1 up to, but excluding, MARKER_REF. Each one fills both
            // the absolute item and its delta twin.
            for (; numOfMarkers < MarkerEnum.MARKER_REF; ++numOfMarkers)
            {
                //Normal
                workingMkr = GetWorkingMrkr(numOfMarkers);
                workingMkr.Position = MarkerCollection[numOfMarkers].MarkerPosition;
                IMarkerRMenuItem workingDeltaMkr = GetDeltaRefWorkingMrkr(numOfMarkers);
                workingDeltaMkr.Position = MarkerCollection[numOfMarkers].DeltaMarkerPosition;

            }
            // The reference marker has no delta twin, so it is filled once after the loop.
            numOfMarkers = MarkerEnum.MARKER_REF;
            workingMkr = GetWorkingMrkr(numOfMarkers);
            workingMkr.Position = MarkerCollection[numOfMarkers].MarkerPosition;
        }

        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            // Maps marker type to unit: OFF gives GHz; CW, Dac, Index and scalar CW give no unit;
            // DELAY gives IN; OneOverTime gives MHz; TIME gives NS; anything else gives dB.
            Terminator.TerminatorType tType = Terminator.TerminatorType.GHz;
            switch (MarkerType)
            {
                case MarkerTypeEnum.OFF:
                    {
                        tType = Terminator.TerminatorType.GHz;
                        break;
                    }
                case MarkerTypeEnum.CWFreq:
                case MarkerTypeEnum.Dac:
				case MarkerTypeEnum.Index:
				case MarkerTypeEnum.ScalarCWFrequency:
                    {
                        tType = Terminator.TerminatorType.None;
                        break;
                    }
                case MarkerTypeEnum.DELAY:
                    {
                        tType = Terminator.TerminatorType.IN;
                        // Positions are reloaded here because the same stored value now shows in a
                        // distance unit.
                        UpdatePositionalVal();
                        break;
                    }
                case MarkerTypeEnum.OneOverTime:
                    {
                        tType = Terminator.TerminatorType.MHz;
                        break;
                    }
                case MarkerTypeEnum.TIME:
                    {
                        tType = Terminator.TerminatorType.NS;
                        // Same reload as for DELAY, this time for the time unit.
                        UpdatePositionalVal();
                        break;
                    }
                default:
                    {
                        tType = Terminator.TerminatorType.dB;
                        break;
                    }
            }

            //Decimal place handling
            string prStr = "";
            // Only Dac markers get a prefix and whole-number display. Every other type clears the
            // prefix and gets the designer default of nine decimal places.
            if (markerType == MarkerTypeEnum.Dac)
            {
                prStr = "Dac# ";
                AssignDecimalPlaces(0);
            }
            else
            {
                AssignDecimalPlaces(9);
            }

            AssignPreceedingString(prStr);

            // Only marker items get the unit. The submenu entries and separators in the strip are
            // skipped by the type test.
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item is MarkerRMenuItem)
                {
                    MarkerRMenuItem numMi = (MarkerRMenuItem)item;
                    numMi.TerminatorType = tType;
                }
            }
        }

        /// <summary>
        /// Starts in absolute mode with the four absolute items shown and the delta twins hidden.
        /// </summary>
        public MarkerMenuVectorStar()
        {
            InitializeComponent();
            refMode = false;
            SetMrkrVisible(refMode);
            // When IsVesuvius holds, the marker functions entry and its separator are hidden.
            if (IsVesuvius)
            {
                markerFuncSub.Visible = false;
                markerFuncSubSeparator.Visible = false;
            }
        }
        /// <summary>
        /// Shows exactly one set of four items. mrkrRefPE is not touched and stays visible in both
        /// modes.
        /// </summary>
        private void SetMrkrVisible(bool refMode)
        {
            if (refMode)
            {
                refMrkr1PE.Visible = true;
                refMrkr2PE.Visible = true;
                refMrkr3PE.Visible = true;
                refMrkr4PE.Visible = true;
                mrkr1PE.Visible = false;
                mrkr2PE.Visible = false;
                mrkr3PE.Visible = false;
                mrkr4PE.Visible = false;
            }
            else
            {
                refMrkr1PE.Visible = false;
                refMrkr2PE.Visible = false;
                refMrkr3PE.Visible = false;
                refMrkr4PE.Visible = false;
                mrkr1PE.Visible = true;
                mrkr2PE.Visible = true;
                mrkr3PE.Visible = true;
                mrkr4PE.Visible = true;
            }
        }

        /// <summary>
        /// Goes through ActiveTrace directly. The menu items then update through the collection's
        /// on/off events, not from here.
        /// </summary>
        private void allMrkrOffFunc_Click(object sender, System.EventArgs e)
        {
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }

        /// <summary>
        /// The absolute item and its delta twin map to the same marker, so clicking either acts on
        /// one marker.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    MarkerRMenuItem rItem = (MarkerRMenuItem)item;
                    string name = rItem.Name;
                    MarkerEnum mNum = MarkerEnum.NUM_OF_MARKERS;
                    switch (name)
                    {
                        case "mrkr1PE":
                        case "refMrkr1PE":
                            mNum = MarkerEnum.MARKER1;
                            break;
                        case "mrkr2PE":
                        case "refMrkr2PE":
                            mNum = MarkerEnum.MARKER2;
                            break;
                        case "mrkr3PE":
                        case "refMrkr3PE":
                            mNum = MarkerEnum.MARKER3;
                            break;
                        case "mrkr4PE":
                        case "refMrkr4PE":
                            mNum = MarkerEnum.MARKER4;
                            break;
                        case "mrkrRefPE":
                            mNum = MarkerEnum.MARKER_REF;
                            break;
                    }

                    // Three outcomes: an item that is on and active is turned off; an item that is
                    // on but not active becomes the active marker; an item that is off is turned
                    // on.
                    if (rItem.IsOn)
                    {
                        if (rItem.IsActive)
                        {
                            ActiveTrace.MarkerCollection[mNum].IsOn = false;
                        }
                        else
                        {
                            ActiveTrace.MarkerCollection.ActiveMarkerNum = mNum;
                        }
                    }
                    else
                    {
                        ActiveTrace.MarkerCollection[mNum].IsOn = true;
                    }
                }
                catch (System.Exception ex)
                {
                    WriteErrorToEventLog(ex);
                }
                finally
                {
                    // Commit is flagged even when the click failed and was only logged.
                    SendCommit = true;
                }
            }
        }

        #region Update value methods


        /// <summary>
        /// Order matters. RefMode goes first so visibility is set before item states are copied.
        /// MarkerType may switch to another menu. ActiveMrkNum runs near the end so the highlight
        /// lands on items that are already filled.
        /// </summary>
        protected override void updateLocalVariables()
        {
            try
            {
                RefMode = MarkerCollection.DeltaRefMode;
                AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
                MarkerType = MarkerCollection.MarkerType;
                isDiscrete = MarkerCollection.IsDiscreteMode;

                MarkerEnum numOfMarkers = MarkerEnum.MARKER1;
                numOfMarkers = MarkerEnum.MARKER1;
                IMarkerRMenuItem workingMkr;
                for (; numOfMarkers < MarkerEnum.MARKER_REF; ++numOfMarkers)
                {
                    //Normal
                    workingMkr = GetWorkingMrkr(numOfMarkers);
                    workingMkr.IsOn = MarkerCollection[numOfMarkers].IsOn;
                    workingMkr.IsActive = MarkerCollection[numOfMarkers].IsActive;
                    workingMkr.Position = MarkerCollection[numOfMarkers].MarkerPosition;
                    IMarkerRMenuItem workingDeltaRefMkr = GetDeltaRefWorkingMrkr(numOfMarkers);
                    // Each delta twin copies on/active from its absolute item, not from the
                    // collection again, so both stay identical.
                    workingDeltaRefMkr.IsOn = workingMkr.IsOn;
                    workingDeltaRefMkr.IsActive = workingMkr.IsActive;
                    workingDeltaRefMkr.Position = MarkerCollection[numOfMarkers].DeltaMarkerPosition;
                }
                numOfMarkers = MarkerEnum.MARKER_REF;
                workingMkr = GetWorkingMrkr(numOfMarkers);
                workingMkr.IsOn = MarkerCollection[numOfMarkers].IsOn;
                workingMkr.IsActive = MarkerCollection[numOfMarkers].IsActive;
                workingMkr.Position = MarkerCollection[numOfMarkers].MarkerPosition;

                // Runs HandleActiveMarkerEvent, which may open the active item for numeric entry.
                ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
                ActiveMarker = MarkerCollection.ActiveMarker;

                SweepTypeEnum sType = CurrentApp.SweepType;

                double numPoints = NUM_OF_POINTS;

                // Segmented sweeps take the total display points from the segmented sweep. All
                // other sweep types take the linear frequency sweep's point count.
                if (sType == SweepTypeEnum.SEGMENTED)
                {
                    //Gets the appropriate number of points from the sweep.
                    numPoints = TrApp.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
                }
                else
                {
                    numPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                }

                //* Jog wheel is being incremented by 10% of number of points so the 10% value is converted and saved.
                nPageIncrementFactor = Convert.ToInt32(numPoints / 10.0);
                if (nPageIncrementFactor < 1)    // initializing the page increment to 1 if it reaches zero.
                    nPageIncrementFactor = 1;
            }
            catch (System.Exception ex)
            {
                // A failure here is logged and every later step in the block is skipped, so the
                // page factor keeps its previous value.
                WriteErrorToEventLog("Exception caught in updateLocalVariables() of MarkerMenuVectorStar.cs.", ex);
            }
        }
        #endregion

        #region moreMarkers handlers
        /// <summary>
        /// This method returns the currently active driving port for the current trace.
        /// </summary>
        /// <returns>Current driving PortNumberEnum</returns>
        private PortNumberEnum GetActiveTraceDrivingPort()
        {
            return ActiveTrace.Response.DrivingPort;
        }

        /// <summary>
        /// Also writes the markerType field as a side effect, without the setter's menu switching.
        /// CW frequency and scalar CW are excluded during a DAC troubleshooting sweep. DAC sweeps
        /// always count as index-based, and segmented sweeps do only when the channel's horizontal
        /// axis is segment index.
        /// </summary>
        private bool CheckIfUsingIndexBase()
        {
            bool usesIndexBase = false;

            switch (CurrentApp.SweepType)
            {
                case SweepTypeEnum.LINEAR_FREQUENCY:
                case SweepTypeEnum.LOG_FREQUENCY:
                    if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        markerType = MarkerTypeEnum.CWFreq;
                        usesIndexBase = true;
                    }
                    break;
                case SweepTypeEnum.LINEAR_POWER:
                    // Checks single-power mode on the port that drives the active trace.
                    if (TrApp.LinearPowerSweep.PowerSweepPortPowerCollection[GetActiveTraceDrivingPort()].IsSinglePowerOn
                        && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        markerType = MarkerTypeEnum.ScalarCWFrequency;
                        usesIndexBase = true;
                    }
                    break;
                case SweepTypeEnum.DAC_SWEEP:
                    usesIndexBase = true;
                    markerType = MarkerTypeEnum.Index;
                    break;
                case SweepTypeEnum.SEGMENTED:
                    if (ActiveChannel.HorizontalSweepType == SegSweepType.mtSegmentIndex)
                    {
                        markerType = MarkerTypeEnum.Index;
                        usesIndexBase = true;
                    }
                    break;
            }
            return usesIndexBase;
        }
        #endregion

        /// <summary>
        /// Rebinds MarkerCollection to whatever trace is active on every call. Both subscribing and
        /// unsubscribing therefore act on that trace's collection.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            MarkerCollection = ActiveTrace.MarkerCollection;
            // Read straight into the field so the setter's menu switch is not triggered here; the
            // switch below handles it.
            markerType = MarkerCollection.MarkerType;
            if (subscribe)
            {
                // For CW and index types this menu hands over to another menu and subscribes
                // nothing, so subscribeEvent stays false.
                switch (markerType)
                {
                    case MarkerTypeEnum.CWFreq:
                    case MarkerTypeEnum.ScalarCWFrequency:
                        {
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerCwMenu");
                            break;
                        }
                    case MarkerTypeEnum.Index:
                        {
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerIndexBasedMenu");
                            break;
                        }
                    default:
                        {
                            SetCorrectTerminatorBaseOnMarkerMode();

                            // Handlers registered here: active-marker change, position change, and
                            // type change on the collection; on/off for markers 1 to 4; on/off for
                            // the reference marker; and any-marker-on. UnsubscribeIfNeeded removes
                            // the same list.
                            MarkerCollection.ActiveMarkerNumEvent += new System.EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                            MarkerCollection.MarkerPositionChangeEvent += new System.EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                            MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                            for (MarkerEnum i = MarkerEnum.MARKER1; i <= MarkerEnum.MARKER4; ++i)
                                MarkerCollection[i].MarkerIsOnEvent += new System.EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_MarkerIsOnEvent);
                            MarkerCollection[MarkerEnum.MARKER_REF].MarkerIsOnEvent += new System.EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_RefMarkerIsOnEvent);
                            MarkerCollection.IsAnyMarkerOnChangeEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                            // Fills every item after the handlers are attached, so no change
                            // between the two steps is missed.
                            updateLocalVariables();
                            subscribeEvent = true;
                            break;
                        }
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// Removing a freshly built delegate works because delegates compare equal by target and
        /// method. The flag is cleared so a second call does nothing.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new System.EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new System.EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                for (MarkerEnum i = MarkerEnum.MARKER1; i <= MarkerEnum.MARKER4; ++i)
                    MarkerCollection[i].MarkerIsOnEvent -= new System.EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_MarkerIsOnEvent);
                MarkerCollection[MarkerEnum.MARKER_REF].MarkerIsOnEvent -= new System.EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                subscribeEvent = false;
            }
        }

        /// <summary>
        /// For markers this menu shows, it clears all nine highlights, highlights the one item for
        /// the current mode, caches the marker, and opens the item for numeric entry if the marker
        /// is on.
        /// </summary>
        private void HandleActiveMarkerEvent(MarkerEnum markerNum)
        {


            if (CheckIfActiveMrkInMenu(markerNum))
            {
                IMarkerRMenuItem workingMrkr;
                // In delta mode, markers 1 to 4 map to their delta twins. The reference marker
                // maps to mrkrRefPE in both modes.
                if (!RefMode)
                    workingMrkr = GetWorkingMrkr(markerNum);
                else
                {
                    workingMrkr = GetDeltaRefWorkingMrkr(markerNum);
                }
                mrkr1PE.IsActive = mrkr2PE.IsActive = mrkr3PE.IsActive = mrkr4PE.IsActive = mrkrRefPE.IsActive =
                    refMrkr1PE.IsActive = refMrkr2PE.IsActive = refMrkr3PE.IsActive = refMrkr4PE.IsActive = false;
                workingMrkr.IsActive = true;
                ActiveMarker = MarkerCollection.ActiveMarker;
                if (workingMrkr.IsOn)
                    HandleNumericClick((NumericRMenuItem)workingMrkr);
            }
            else
            {
                // For a marker outside the menu, only the first highlighted pair found in this
                // chain is cleared, then the text box is refreshed.
                if (mrkr1PE.IsActive || refMrkr1PE.IsActive)
                {
                    mrkr1PE.IsActive = false;
                    refMrkr1PE.IsActive = false;
                }
                else if (mrkr2PE.IsActive || refMrkr2PE.IsActive)
                {
                    mrkr2PE.IsActive = false;
                    refMrkr2PE.IsActive = false;
                }
                else if (mrkr3PE.IsActive || refMrkr3PE.IsActive)
                {
                    mrkr3PE.IsActive = false;
                    refMrkr3PE.IsActive = false;
                }
                else if (mrkr4PE.IsActive || refMrkr4PE.IsActive)
                {
                    mrkr4PE.IsActive = false;
                    refMrkr4PE.IsActive = false;
                }
                else if (mrkrRefPE.IsActive)
                {
                    mrkrRefPE.IsActive = false;
                }
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Accepts markers 1 to 4 and the reference marker, the only ones with items here.
        /// </summary>
        private bool CheckIfActiveMrkInMenu(MarkerEnum markerNum)
        {
            bool result = false;
            if ((markerNum >= MarkerEnum.MARKER1 && markerNum <= MarkerEnum.MARKER4) || markerNum == MarkerEnum.MARKER_REF)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Changes ActiveMrkNum, and with it the highlight, only for markers this menu shows.
        /// </summary>
        private void SetActiveMrkNum(MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        /// <summary>
        /// Updates one item, then refreshes all four positions if the event's marker is active or
        /// no marker is on.
        /// </summary>
        private void HandleMarkerOnEvent(MarkerEnum markerNum, bool isActive, bool on)
        {
            IMarkerRMenuItem workingMrkr;
            if (!RefMode)
                workingMrkr = GetWorkingMrkr(markerNum);
            else
                workingMrkr = GetDeltaRefWorkingMrkr(markerNum);
            workingMrkr.IsOn = on;
            workingMrkr.IsActive = isActive;
            // Example: turning on an inactive marker 3 while marker 1 is on skips the refresh.
            // Turning off the last marker refreshes, because AnyMarkerOn is false by then.
            if (isActive || !AnyMarkerOn)
            {
                if (!RefMode)
                    UpdateAllMarkerPosition();
                else
                    UpdateAllMarkerRefPosition();
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Returns the absolute item for a marker. Any number the switch does not list maps to the
        /// default item, mrkr1PE.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr(MarkerEnum markerNum)
        {
            IMarkerRMenuItem wMrkr = mrkr1PE;
            switch (markerNum)
            {
                case MarkerEnum.MARKER1:
                    wMrkr = mrkr1PE;
                    break;
                case MarkerEnum.MARKER2:
                    wMrkr = mrkr2PE;
                    break;
                case MarkerEnum.MARKER3:
                    wMrkr = mrkr3PE;
                    break;
                case MarkerEnum.MARKER4:
                    wMrkr = mrkr4PE;
                    break;
                case MarkerEnum.MARKER_REF:
                    wMrkr = mrkrRefPE;
                    break;
            }
            return wMrkr;
        }

        /// <summary>
        /// Delta counterpart of GetWorkingMrkr. Unlisted numbers map to refMrkr1PE, and the
        /// reference marker maps to mrkrRefPE.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MarkerEnum markerNum)
        {
            IMarkerRMenuItem wMrkr = refMrkr1PE;
            switch (markerNum)
            {
                case MarkerEnum.MARKER1:
                    wMrkr = refMrkr1PE;
                    break;
                case MarkerEnum.MARKER2:
                    wMrkr = refMrkr2PE;
                    break;
                case MarkerEnum.MARKER3:
                    wMrkr = refMrkr3PE;
                    break;
                case MarkerEnum.MARKER4:
                    wMrkr = refMrkr4PE;
                    break;
                case MarkerEnum.MARKER_REF:
                    wMrkr = mrkrRefPE;
                    break;
            }
            return wMrkr;
        }

        /// <summary>
        /// Refreshes only the four delta twins from each marker's delta position. The reference
        /// item is not touched.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            refMrkr1PE.Position = MarkerCollection[MarkerEnum.MARKER1].DeltaMarkerPosition;
            refMrkr2PE.Position = MarkerCollection[MarkerEnum.MARKER2].DeltaMarkerPosition;
            refMrkr3PE.Position = MarkerCollection[MarkerEnum.MARKER3].DeltaMarkerPosition;
            refMrkr4PE.Position = MarkerCollection[MarkerEnum.MARKER4].DeltaMarkerPosition;
        }

        /// <summary>
        /// Refreshes only the four absolute items. mrkrRefPE is left as it is.
        /// </summary>
        private void UpdateAllMarkerPosition()
        {
            mrkr1PE.Position = MarkerCollection[MarkerEnum.MARKER1].MarkerPosition;
            mrkr2PE.Position = MarkerCollection[MarkerEnum.MARKER2].MarkerPosition;
            mrkr3PE.Position = MarkerCollection[MarkerEnum.MARKER3].MarkerPosition;
            mrkr4PE.Position = MarkerCollection[MarkerEnum.MARKER4].MarkerPosition;
        }

        /// <summary>
        /// Copies only on and active. Positions differ between the twins, so callers reload them
        /// from the collection afterwards.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

        /// <summary>
        /// Shows the incoming set, copies on/active from the outgoing twins into it, then reloads
        /// the incoming set's positions from the collection.
        /// </summary>
        private void HandleRefModeChange(bool mode)
        {
            //Visible handling
            if (mode)
            {
                refMrkr1PE.Visible = true;
                refMrkr2PE.Visible = true;
                refMrkr3PE.Visible = true;
                refMrkr4PE.Visible = true;
                mrkr1PE.Visible = false;
                mrkr2PE.Visible = false;
                mrkr3PE.Visible = false;
                mrkr4PE.Visible = false;
                CloneMarker(refMrkr1PE, mrkr1PE);
                CloneMarker(refMrkr2PE, mrkr2PE);
                CloneMarker(refMrkr3PE, mrkr3PE);
                CloneMarker(refMrkr4PE, mrkr4PE);
                UpdateAllMarkerRefPosition();
            }
            else
            {
                refMrkr1PE.Visible = false;
                refMrkr2PE.Visible = false;
                refMrkr3PE.Visible = false;
                refMrkr4PE.Visible = false;
                mrkr1PE.Visible = true;
                mrkr2PE.Visible = true;
                mrkr3PE.Visible = true;
                mrkr4PE.Visible = true;
                CloneMarker(mrkr1PE, refMrkr1PE);
                CloneMarker(mrkr2PE, refMrkr2PE);
                CloneMarker(mrkr3PE, refMrkr3PE);
                CloneMarker(mrkr4PE, refMrkr4PE);
                UpdateAllMarkerPosition();
            }
        }

        #region Marker navigation methods

        /// <summary>
        /// Small steps below 1 are raised to 1, so 0.1 becomes 1; large steps are used as given. A
        /// value outside decimal's range, or NaN, throws during conversion. The error is logged,
        /// and items already assigned keep their new value.
        /// </summary>
        private void AdjustMarkersIncrementValue(double dIncrementVal, double dLargeIncrement)
        {
            try
            {
                #region handling incrementMode exceptions
                if (dIncrementVal < 1)
                    dIncrementVal = 1;
                #endregion

                // assigning increment value to the numeric menu items in the MarkersMenu.
                mrkr1PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                mrkr2PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                mrkr3PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                mrkr4PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                mrkrRefPE.SmallIncrement = Convert.ToDecimal(dIncrementVal);

                refMrkr1PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                refMrkr2PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                refMrkr3PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                refMrkr4PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);

                mrkr1PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                mrkr2PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                mrkr3PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                mrkr4PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                mrkrRefPE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);

                refMrkr1PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                refMrkr2PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                refMrkr3PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                refMrkr4PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Goes through the setter, so a change to a CW or index type leaves this menu.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MarkerTypeEnum> e)
        {
            MarkerType = e.ParamValue;
        }

        /// <summary>
        /// Only updates the cache that HandleMarkerOnEvent reads. Nothing is redrawn here.
        /// </summary>
        void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        /// <summary>
        /// Positions of markers outside the menu are ignored.
        /// </summary>
        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            MarkerEnum markerNum = e.MarkerNum;
            if ((markerNum >= MarkerEnum.MARKER1 && markerNum <= MarkerEnum.MARKER4) || markerNum == MarkerEnum.MARKER_REF)
            {
                if (RefMode)
                {
                    SetRefMrkrPosition(e, markerNum);
                }
                else
                {
                    SetMrkrPosition(e, markerNum);
                }
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Absolute mode shows the event's value as it is.
        /// </summary>
        private void SetMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MarkerEnum.MARKER1:
                    mrkr1PE.Position = e.ParamValue;
                    break;
                case MarkerEnum.MARKER2:
                    mrkr2PE.Position = e.ParamValue;
                    break;
                case MarkerEnum.MARKER3:
                    mrkr3PE.Position = e.ParamValue;
                    break;
                case MarkerEnum.MARKER4:
                    mrkr4PE.Position = e.ParamValue;
                    break;
                case MarkerEnum.MARKER_REF:
                    mrkrRefPE.Position = e.ParamValue;
                    break;
            }
        }

        /// <summary>
        /// In delta mode markers 1 to 4 show each marker's own delta position instead of the event
        /// value. Moving the reference marker changes every delta, so all four twins are refreshed.
        /// </summary>
        private void SetRefMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MarkerEnum.MARKER1:
                    refMrkr1PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MarkerEnum.MARKER2:
                    refMrkr2PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MarkerEnum.MARKER3:
                    refMrkr3PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MarkerEnum.MARKER4:
                    refMrkr4PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MarkerEnum.MARKER_REF:
                    mrkrRefPE.Position = e.ParamValue;
                    UpdateAllMarkerRefPosition();
                    break;
            }
        }

        private void MarkerMenuVectorStar_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// The reference marker's on state sets delta mode, so turning it on swaps in the delta
        /// twins. RefMode is set first so HandleMarkerOnEvent picks the item for the new mode.
        /// </summary>
        private void MarkerMenuVectorStar_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// An active marker beyond this menu's five opens the more-markers menu and records this
        /// menu as the one to return to.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MarkerEnum> e)
        {


            MarkerEnum markerNum = e.ParamValue;
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
            else
            {
                changeMenuIgnoreTextBox("Marker2Menu", true);
                NextMenuName = "Marker2Menu";
                MenuCollections["Marker2Menu"].PrevMenuName = MenuName;
            }
        }

        private void mrkr_NumericValueChanged(object sender, System.EventArgs e)
        {
            // Both casts run before the try block, so an argument of another type is not caught
            // here.
            NumericItemEvent ne = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;

            try
            {
                // An exact value sets the position, converted for DELAY markers. A step adds to
                // the data point index, for example index 100 with a discrete spin down becomes
                // 99, and page down with a factor of 20 becomes 80.
                if (ActiveMarker != null)
                {
                    if (!RefMode)
                    {
                        if (ne.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                            ActiveMarker.MarkerPosition = GetAppropMTUnit(ne.DNumericVal);
                        else
                            ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(ne.IncrementMode);
                    }
                    else
                    {
                        // In delta mode the reference marker still moves absolutely. Markers 1 to
                        // 4 move their delta position instead.
                        if (ActiveMarker.MarkerNum == MarkerEnum.MARKER_REF)
                        {// set the position
                            if (ne.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.MarkerPosition = GetAppropMTUnit(ne.DNumericVal);
                            else
                                ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(ne.IncrementMode);
                        }
                        else //delta value
                        {
                            if (ne.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.DeltaMarkerPosition = GetAppropMTUnit(ne.DNumericVal);
                            else
                                ActiveMarker.DeltaMarkerDataPointValue += GetMarkerIncrementValue(ne.IncrementMode);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors here go to the console, not the event log, and commit is still flagged
                // below.
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from a finalizer,
            // then lets the base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Strip order puts each absolute item directly before its delta twin and one shared
        /// separator, so each slot shows one visible item. All nine marker items share
        /// mrkr_NumericValueChanged. Their designer defaults of GHz, nine decimals, and steps of 1
        /// and 5 are replaced at run time by SetCorrectTerminatorBaseOnMarkerMode and
        /// AdjustMarkersIncrementValue.
        /// </summary>
        private void InitializeComponent()
        {
            this.mrkr1PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr2PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr3PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSub = new SubRMenuItem();
            this.mrkr4PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkrGrpSeparator = new GroupSeparator();
            this.mrkrSetupSub = new SubRMenuItem();
            this.mrkrSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr1PE = new MarkerRMenuItem();
            this.mrkr2PE = new MarkerRMenuItem();
            this.mrkr3PE = new MarkerRMenuItem();
            this.mrkr4PE = new MarkerRMenuItem();
            this.mrkrRefPE = new MarkerRMenuItem();
            this.mrkrRefPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refMrkr1PE = new MarkerRMenuItem();
            this.refMrkr2PE = new MarkerRMenuItem();
            this.refMrkr3PE = new MarkerRMenuItem();
            this.refMrkr4PE = new MarkerRMenuItem();
            this.mrkrsGrpSeparator = new GroupSeparator();
            this.mrkrSearchSub = new SubRMenuItem();
            this.mrkrSearchSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.markerFuncSub = new SubRMenuItem();
            this.markerFuncSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Markers [1]";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mrkr1PE,
            this.refMrkr1PE,
            this.mrkr1PESeparator,
            this.mrkr2PE,
            this.refMrkr2PE,
            this.mrkr2PESeparator,
            this.mrkr3PE,
            this.refMrkr3PE,
            this.mrkr3PESeparator,
            this.mrkr4PE,
            this.refMrkr4PE,
            this.mrkr4PESeparator,
            this.mrkrRefPE,
            this.mrkrRefPESeparator,
            this.moreMarkerSub,
            this.moreMarkerSubSeparator,
            this.mrkrsGrpSeparator,
            this.mrkrSetupSub,
            this.mrkrSetupSubSeparator,
            this.mrkrSearchSub,
            this.mrkrSearchSubSeparator,
            this.markerFuncSub,
            this.markerFuncSubSeparator,
            this.mrkrGrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 861);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // mrkr1PESeparator
            // 
            this.mrkr1PESeparator.Name = "mrkr1PESeparator";
            this.mrkr1PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr2PESeparator
            // 
            this.mrkr2PESeparator.Name = "mrkr2PESeparator";
            this.mrkr2PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr3PESeparator
            // 
            this.mrkr3PESeparator.Name = "mrkr3PESeparator";
            this.mrkr3PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // moreMarkerSub
            // 
            this.moreMarkerSub.ActiveItem = false;
            this.moreMarkerSub.AutoSize = false;
            this.moreMarkerSub.HasAssociatedTable = false;
            this.moreMarkerSub.Name = "moreMarkerSub";
            this.moreMarkerSub.NeedRedraw = true;
            this.moreMarkerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.moreMarkerSub.ParamLabel = "More Markers";
            this.moreMarkerSub.RadioGroupName = null;
            this.moreMarkerSub.RadioSelected = false;
            this.moreMarkerSub.Rollover = false;
            this.moreMarkerSub.ShowChecked = false;
            this.moreMarkerSub.ShowHasSubMenu = true;
            this.moreMarkerSub.ShowRadio = true;
            this.moreMarkerSub.Size = new System.Drawing.Size(198, 58);
            this.moreMarkerSub.SubMenuName = "Marker2Menu";
            this.moreMarkerSub.TableName = null;
            this.moreMarkerSub.Text = "More Markers";
            this.moreMarkerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkr4PESeparator
            // 
            this.mrkr4PESeparator.Name = "mrkr4PESeparator";
            this.mrkr4PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // moreMarkerSubSeparator
            // 
            this.moreMarkerSubSeparator.Name = "moreMarkerSubSeparator";
            this.moreMarkerSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkrGrpSeparator
            // 
            this.mrkrGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.mrkrGrpSeparator.Name = "mrkrGrpSeparator";
            this.mrkrGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkrSetupSub
            // 
            this.mrkrSetupSub.ActiveItem = false;
            this.mrkrSetupSub.AutoSize = false;
            this.mrkrSetupSub.HasAssociatedTable = false;
            this.mrkrSetupSub.Name = "mrkrSetupSub";
            this.mrkrSetupSub.NeedRedraw = true;
            this.mrkrSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrSetupSub.ParamLabel = "Marker Setup";
            this.mrkrSetupSub.RadioGroupName = null;
            this.mrkrSetupSub.RadioSelected = false;
            this.mrkrSetupSub.Rollover = false;
            this.mrkrSetupSub.ShowChecked = false;
            this.mrkrSetupSub.ShowHasSubMenu = true;
            this.mrkrSetupSub.ShowRadio = true;
            this.mrkrSetupSub.Size = new System.Drawing.Size(198, 58);
            this.mrkrSetupSub.SubMenuName = "MarkerSetupMenu";
            this.mrkrSetupSub.TableName = null;
            this.mrkrSetupSub.Text = "Mrkr. Functions";
            this.mrkrSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkrSetupSubSeparator
            // 
            this.mrkrSetupSubSeparator.Name = "mrkrSetupSubSeparator";
            this.mrkrSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr1PE
            // 
            this.mrkr1PE.ActiveItem = false;
            this.mrkr1PE.AutoSize = false;
            this.mrkr1PE.DecimalPlaces = 9;
            this.mrkr1PE.DecimalPlacesStr = "N9";
            this.mrkr1PE.DielectricVal = 1.000649;
            this.mrkr1PE.DNumericVal = 0;
            this.mrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr1PE.HasAssociatedTable = false;
            this.mrkr1PE.IsActive = false;
            this.mrkr1PE.IsOn = false;
            this.mrkr1PE.LabelTrailingString = "";
            this.mrkr1PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr1PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr1PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr1PE.Name = "mrkr1PE";
            this.mrkr1PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr1PE.ParamLabel = "Marker 1 [OFF]";
            this.mrkr1PE.ParamLabelVal = "Marker 1 [OFF]";
            this.mrkr1PE.Position = 0;
            this.mrkr1PE.PreceedingString = "";
            this.mrkr1PE.RadioGroupName = null;
            this.mrkr1PE.RadioSelected = false;
            this.mrkr1PE.Rollover = false;
            this.mrkr1PE.ShowChecked = false;
            this.mrkr1PE.ShowHasSubMenu = false;
            this.mrkr1PE.ShowRadio = true;
            this.mrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr1PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr1PE.SubMenuName = null;
            this.mrkr1PE.TableName = null;
            this.mrkr1PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr1PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.mrkr1PE.Text = "Marker 1 [OFF]";
            this.mrkr1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr1PE.TrailingString = "";
            this.mrkr1PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr2PE
            // 
            this.mrkr2PE.ActiveItem = false;
            this.mrkr2PE.AutoSize = false;
            this.mrkr2PE.DecimalPlaces = 9;
            this.mrkr2PE.DecimalPlacesStr = "N9";
            this.mrkr2PE.DielectricVal = 1.000649;
            this.mrkr2PE.DNumericVal = 0;
            this.mrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr2PE.HasAssociatedTable = false;
            this.mrkr2PE.IsActive = false;
            this.mrkr2PE.IsOn = false;
            this.mrkr2PE.LabelTrailingString = "";
            this.mrkr2PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr2PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr2PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr2PE.Name = "mrkr2PE";
            this.mrkr2PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr2PE.ParamLabel = "Marker 2 [OFF]";
            this.mrkr2PE.ParamLabelVal = "Marker 2 [OFF]";
            this.mrkr2PE.Position = 0;
            this.mrkr2PE.PreceedingString = "";
            this.mrkr2PE.RadioGroupName = null;
            this.mrkr2PE.RadioSelected = false;
            this.mrkr2PE.Rollover = false;
            this.mrkr2PE.ShowChecked = false;
            this.mrkr2PE.ShowHasSubMenu = false;
            this.mrkr2PE.ShowRadio = true;
            this.mrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr2PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr2PE.SubMenuName = null;
            this.mrkr2PE.TableName = null;
            this.mrkr2PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr2PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.mrkr2PE.Text = "Marker 2 [OFF]";
            this.mrkr2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr2PE.TrailingString = "";
            this.mrkr2PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr3PE
            // 
            this.mrkr3PE.ActiveItem = false;
            this.mrkr3PE.AutoSize = false;
            this.mrkr3PE.DecimalPlaces = 9;
            this.mrkr3PE.DecimalPlacesStr = "N9";
            this.mrkr3PE.DielectricVal = 1.000649;
            this.mrkr3PE.DNumericVal = 0;
            this.mrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr3PE.HasAssociatedTable = false;
            this.mrkr3PE.IsActive = false;
            this.mrkr3PE.IsOn = false;
            this.mrkr3PE.LabelTrailingString = "";
            this.mrkr3PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr3PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr3PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr3PE.Name = "mrkr3PE";
            this.mrkr3PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr3PE.ParamLabel = "Marker 3 [OFF]";
            this.mrkr3PE.ParamLabelVal = "Marker 3 [OFF]";
            this.mrkr3PE.Position = 0;
            this.mrkr3PE.PreceedingString = "";
            this.mrkr3PE.RadioGroupName = null;
            this.mrkr3PE.RadioSelected = false;
            this.mrkr3PE.Rollover = false;
            this.mrkr3PE.ShowChecked = false;
            this.mrkr3PE.ShowHasSubMenu = false;
            this.mrkr3PE.ShowRadio = true;
            this.mrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr3PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr3PE.SubMenuName = null;
            this.mrkr3PE.TableName = null;
            this.mrkr3PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr3PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.mrkr3PE.Text = "Marker 3 [OFF]";
            this.mrkr3PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr3PE.TrailingString = "";
            this.mrkr3PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr4PE
            // 
            this.mrkr4PE.ActiveItem = false;
            this.mrkr4PE.AutoSize = false;
            this.mrkr4PE.DecimalPlaces = 9;
            this.mrkr4PE.DecimalPlacesStr = "N9";
            this.mrkr4PE.DielectricVal = 1.000649;
            this.mrkr4PE.DNumericVal = 0;
            this.mrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr4PE.HasAssociatedTable = false;
            this.mrkr4PE.IsActive = false;
            this.mrkr4PE.IsOn = false;
            this.mrkr4PE.LabelTrailingString = "";
            this.mrkr4PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr4PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr4PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr4PE.Name = "mrkr4PE";
            this.mrkr4PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr4PE.ParamLabel = "Marker 4 [OFF]";
            this.mrkr4PE.ParamLabelVal = "Marker 4 [OFF]";
            this.mrkr4PE.Position = 0;
            this.mrkr4PE.PreceedingString = "";
            this.mrkr4PE.RadioGroupName = null;
            this.mrkr4PE.RadioSelected = false;
            this.mrkr4PE.Rollover = false;
            this.mrkr4PE.ShowChecked = false;
            this.mrkr4PE.ShowHasSubMenu = false;
            this.mrkr4PE.ShowRadio = true;
            this.mrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr4PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr4PE.SubMenuName = null;
            this.mrkr4PE.TableName = null;
            this.mrkr4PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr4PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.mrkr4PE.Text = "Marker 4 [OFF]";
            this.mrkr4PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr4PE.TrailingString = "";
            this.mrkr4PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrRefPE
            // 
            this.mrkrRefPE.ActiveItem = false;
            this.mrkrRefPE.AutoSize = false;
            this.mrkrRefPE.DecimalPlaces = 9;
            this.mrkrRefPE.DecimalPlacesStr = "N9";
            this.mrkrRefPE.DielectricVal = 1.000649;
            this.mrkrRefPE.DNumericVal = 0;
            this.mrkrRefPE.ForeColor = System.Drawing.Color.Black;
            this.mrkrRefPE.HasAssociatedTable = false;
            this.mrkrRefPE.IsActive = false;
            this.mrkrRefPE.IsOn = false;
            this.mrkrRefPE.LabelTrailingString = "";
            this.mrkrRefPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkrRefPE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkrRefPE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkrRefPE.Name = "mrkrRefPE";
            this.mrkrRefPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkrRefPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrRefPE.ParamLabel = "Ref. Marker [OFF]";
            this.mrkrRefPE.ParamLabelVal = "Ref. Marker [OFF]";
            this.mrkrRefPE.Position = 0;
            this.mrkrRefPE.PreceedingString = "";
            this.mrkrRefPE.RadioGroupName = null;
            this.mrkrRefPE.RadioSelected = false;
            this.mrkrRefPE.Rollover = false;
            this.mrkrRefPE.ShowChecked = false;
            this.mrkrRefPE.ShowHasSubMenu = false;
            this.mrkrRefPE.ShowRadio = true;
            this.mrkrRefPE.Size = new System.Drawing.Size(198, 58);
            this.mrkrRefPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkrRefPE.SubMenuName = null;
            this.mrkrRefPE.TableName = null;
            this.mrkrRefPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkrRefPE.TerminatorType = Terminator.TerminatorType.GHz;
            this.mrkrRefPE.Text = "Ref. Mkr [OFF]";
            this.mrkrRefPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkrRefPE.TrailingString = "";
            this.mrkrRefPE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrRefPESeparator
            // 
            this.mrkrRefPESeparator.Name = "mrkrRefPESeparator";
            this.mrkrRefPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // refMrkr1PE
            // 
            this.refMrkr1PE.ActiveItem = false;
            this.refMrkr1PE.AutoSize = false;
            this.refMrkr1PE.DecimalPlaces = 9;
            this.refMrkr1PE.DecimalPlacesStr = "N9";
            this.refMrkr1PE.DielectricVal = 1.000649;
            this.refMrkr1PE.DNumericVal = 0;
            this.refMrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr1PE.HasAssociatedTable = false;
            this.refMrkr1PE.IsActive = false;
            this.refMrkr1PE.IsOn = false;
            this.refMrkr1PE.LabelTrailingString = "";
            this.refMrkr1PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr1PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr1PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr1PE.Name = "refMrkr1PE";
            this.refMrkr1PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr1PE.ParamLabel = "Marker1-Ref [OFF]";
            this.refMrkr1PE.ParamLabelVal = "Marker1-Ref [OFF]";
            this.refMrkr1PE.Position = 0;
            this.refMrkr1PE.PreceedingString = "";
            this.refMrkr1PE.RadioGroupName = null;
            this.refMrkr1PE.RadioSelected = false;
            this.refMrkr1PE.Rollover = false;
            this.refMrkr1PE.ShowChecked = false;
            this.refMrkr1PE.ShowHasSubMenu = false;
            this.refMrkr1PE.ShowRadio = true;
            this.refMrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr1PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr1PE.SubMenuName = null;
            this.refMrkr1PE.TableName = null;
            this.refMrkr1PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr1PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.refMrkr1PE.Text = "Marker1-Ref [OFF]";
            this.refMrkr1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr1PE.TrailingString = "";
            this.refMrkr1PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr2PE
            // 
            this.refMrkr2PE.ActiveItem = false;
            this.refMrkr2PE.AutoSize = false;
            this.refMrkr2PE.DecimalPlaces = 9;
            this.refMrkr2PE.DecimalPlacesStr = "N9";
            this.refMrkr2PE.DielectricVal = 1.000649;
            this.refMrkr2PE.DNumericVal = 0;
            this.refMrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr2PE.HasAssociatedTable = false;
            this.refMrkr2PE.IsActive = false;
            this.refMrkr2PE.IsOn = false;
            this.refMrkr2PE.LabelTrailingString = "";
            this.refMrkr2PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr2PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr2PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr2PE.Name = "refMrkr2PE";
            this.refMrkr2PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr2PE.ParamLabel = "Marker2-Ref [OFF]";
            this.refMrkr2PE.ParamLabelVal = "Marker2-Ref [OFF]";
            this.refMrkr2PE.Position = 0;
            this.refMrkr2PE.PreceedingString = "";
            this.refMrkr2PE.RadioGroupName = null;
            this.refMrkr2PE.RadioSelected = false;
            this.refMrkr2PE.Rollover = false;
            this.refMrkr2PE.ShowChecked = false;
            this.refMrkr2PE.ShowHasSubMenu = false;
            this.refMrkr2PE.ShowRadio = true;
            this.refMrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr2PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr2PE.SubMenuName = null;
            this.refMrkr2PE.TableName = null;
            this.refMrkr2PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr2PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.refMrkr2PE.Text = "Marker2-Ref [OFF]";
            this.refMrkr2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr2PE.TrailingString = "";
            this.refMrkr2PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr3PE
            // 
            this.refMrkr3PE.ActiveItem = false;
            this.refMrkr3PE.AutoSize = false;
            this.refMrkr3PE.DecimalPlaces = 9;
            this.refMrkr3PE.DecimalPlacesStr = "N9";
            this.refMrkr3PE.DielectricVal = 1.000649;
            this.refMrkr3PE.DNumericVal = 0;
            this.refMrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr3PE.HasAssociatedTable = false;
            this.refMrkr3PE.IsActive = false;
            this.refMrkr3PE.IsOn = false;
            this.refMrkr3PE.LabelTrailingString = "";
            this.refMrkr3PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr3PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr3PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr3PE.Name = "refMrkr3PE";
            this.refMrkr3PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr3PE.ParamLabel = "Marker3-Ref [OFF]";
            this.refMrkr3PE.ParamLabelVal = "Marker3-Ref [OFF]";
            this.refMrkr3PE.Position = 0;
            this.refMrkr3PE.PreceedingString = "";
            this.refMrkr3PE.RadioGroupName = null;
            this.refMrkr3PE.RadioSelected = false;
            this.refMrkr3PE.Rollover = false;
            this.refMrkr3PE.ShowChecked = false;
            this.refMrkr3PE.ShowHasSubMenu = false;
            this.refMrkr3PE.ShowRadio = true;
            this.refMrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr3PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr3PE.SubMenuName = null;
            this.refMrkr3PE.TableName = null;
            this.refMrkr3PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr3PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.refMrkr3PE.Text = "Marker3-Ref [OFF]";
            this.refMrkr3PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr3PE.TrailingString = "";
            this.refMrkr3PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr4PE
            // 
            this.refMrkr4PE.ActiveItem = false;
            this.refMrkr4PE.AutoSize = false;
            this.refMrkr4PE.DecimalPlaces = 9;
            this.refMrkr4PE.DecimalPlacesStr = "N9";
            this.refMrkr4PE.DielectricVal = 1.000649;
            this.refMrkr4PE.DNumericVal = 0;
            this.refMrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr4PE.HasAssociatedTable = false;
            this.refMrkr4PE.IsActive = false;
            this.refMrkr4PE.IsOn = false;
            this.refMrkr4PE.LabelTrailingString = "";
            this.refMrkr4PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr4PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr4PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr4PE.Name = "refMrkr4PE";
            this.refMrkr4PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr4PE.ParamLabel = "Marker4-Ref [OFF]";
            this.refMrkr4PE.ParamLabelVal = "Marker4-Ref [OFF]";
            this.refMrkr4PE.Position = 0;
            this.refMrkr4PE.PreceedingString = "";
            this.refMrkr4PE.RadioGroupName = null;
            this.refMrkr4PE.RadioSelected = false;
            this.refMrkr4PE.Rollover = false;
            this.refMrkr4PE.ShowChecked = false;
            this.refMrkr4PE.ShowHasSubMenu = false;
            this.refMrkr4PE.ShowRadio = true;
            this.refMrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr4PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr4PE.SubMenuName = null;
            this.refMrkr4PE.TableName = null;
            this.refMrkr4PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr4PE.TerminatorType = Terminator.TerminatorType.GHz;
            this.refMrkr4PE.Text = "Marker4-Ref [OFF]";
            this.refMrkr4PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr4PE.TrailingString = "";
            this.refMrkr4PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrsGrpSeparator
            // 
            this.mrkrsGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.mrkrsGrpSeparator.Name = "mrkrsGrpSeparator";
            this.mrkrsGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkrSearchSub
            // 
            this.mrkrSearchSub.ActiveItem = false;
            this.mrkrSearchSub.AutoSize = false;
            this.mrkrSearchSub.HasAssociatedTable = false;
            this.mrkrSearchSub.Name = "mrkrSearchSub";
            this.mrkrSearchSub.NeedRedraw = true;
            this.mrkrSearchSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrSearchSub.ParamLabel = "Marker Search";
            this.mrkrSearchSub.RadioGroupName = null;
            this.mrkrSearchSub.RadioSelected = false;
            this.mrkrSearchSub.Rollover = false;
            this.mrkrSearchSub.ShowChecked = false;
            this.mrkrSearchSub.ShowHasSubMenu = true;
            this.mrkrSearchSub.ShowRadio = true;
            this.mrkrSearchSub.Size = new System.Drawing.Size(198, 58);
            this.mrkrSearchSub.SubMenuName = "MarkerSearchMenu";
            this.mrkrSearchSub.TableName = null;
            this.mrkrSearchSub.Text = "subRMenuItem1";
            this.mrkrSearchSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkrSearchSubSeparator
            // 
            this.mrkrSearchSubSeparator.Name = "mrkrSearchSubSeparator";
            this.mrkrSearchSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // markerFuncSub
            // 
            this.markerFuncSub.ActiveItem = false;
            this.markerFuncSub.AutoSize = false;
            this.markerFuncSub.HasAssociatedTable = false;
            this.markerFuncSub.Name = "markerFuncSub";
            this.markerFuncSub.NeedRedraw = true;
            this.markerFuncSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerFuncSub.ParamLabel = "Marker Functions";
            this.markerFuncSub.RadioGroupName = null;
            this.markerFuncSub.RadioSelected = false;
            this.markerFuncSub.Rollover = false;
            this.markerFuncSub.ShowChecked = false;
            this.markerFuncSub.ShowHasSubMenu = true;
            this.markerFuncSub.ShowRadio = true;
            this.markerFuncSub.Size = new System.Drawing.Size(198, 58);
            this.markerFuncSub.SubMenuName = "MarkerFunctionMenu";
            this.markerFuncSub.TableName = null;
            this.markerFuncSub.Text = "subRMenuItem1";
            this.markerFuncSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // markerFuncSubSeparator
            // 
            this.markerFuncSubSeparator.Name = "markerFuncSubSeparator";
            this.markerFuncSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MarkerMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Marker;
            this.MenuName = "MarkerMenuVectorStar";
            this.Name = "MarkerMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [1]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Plain separators that follow each marker pair in the strip.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator mrkr1PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr2PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr3PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr4PESeparator;
        /// <summary>
        /// Opens Marker2Menu, the same menu ActiveMarkerNumEvent jumps to for markers beyond this
        /// menu.
        /// </summary>
        private SubRMenuItem moreMarkerSub;
        private System.Windows.Forms.ToolStripSeparator moreMarkerSubSeparator;
        private GroupSeparator mrkrGrpSeparator;
        private SubRMenuItem mrkrSetupSub;
        private System.Windows.Forms.ToolStripSeparator mrkrSetupSubSeparator;
        /// <summary>
        /// Absolute items for markers 1 to 4, visible while RefMode is off.
        /// </summary>
        private MarkerRMenuItem mrkr1PE;
        private MarkerRMenuItem mrkr2PE;
        private MarkerRMenuItem mrkr3PE;
        private MarkerRMenuItem mrkr4PE;
        /// <summary>
        /// Reference marker item, shown in both modes. Delta mode maps the reference marker to it
        /// as well.
        /// </summary>
        private MarkerRMenuItem mrkrRefPE;
        private System.Windows.Forms.ToolStripSeparator mrkrRefPESeparator;
        /// <summary>
        /// Delta twins of markers 1 to 4, visible only while RefMode is on.
        /// </summary>
        private MarkerRMenuItem refMrkr1PE;
        private MarkerRMenuItem refMrkr2PE;
        private MarkerRMenuItem refMrkr3PE;
        private MarkerRMenuItem refMrkr4PE;
        private GroupSeparator mrkrsGrpSeparator;
        private SubRMenuItem mrkrSearchSub;
        private System.Windows.Forms.ToolStripSeparator mrkrSearchSubSeparator;
        /// <summary>
        /// Hidden, together with its separator, by the constructor when IsVesuvius holds.
        /// </summary>
        private SubRMenuItem markerFuncSub;
        private System.Windows.Forms.ToolStripSeparator markerFuncSubSeparator;
    }
}
