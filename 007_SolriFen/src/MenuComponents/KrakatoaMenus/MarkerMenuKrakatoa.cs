/*
 * Mirrors the active trace's marker collection into a right-hand menu of nine marker items: four
 * plain marker items, four delta items labelled MarkerN-Ref, and one reference item shared by both
 * modes. SubscribeEvents binds to the active trace's collection. For types that need index-based
 * entry it hands off to another menu; otherwise it sets the unit terminator, attaches collection
 * event handlers and pulls the current state through updateLocalVariables. Collection events then
 * keep the items' on, active and position state in step, and the delta reference mode decides
 * which set of four is visible. User actions flow back through HandleSubClick (on, off, activate)
 * and mrkr_NumericValueChanged (position entry or stepping), and both request a commit through
 * SendCommit. The subscribeEvent flag records whether handlers are attached, so detaching only
 * happens after a matching attach.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using MarkerPublic = AC_MiddleTierPublic.IMarker;
using MarkerCollectionPublic = AC_MiddleTierPublic.IMarkerCollection;
using AC_MiddleTierPublic.Utilities;


namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Overrides the BaseMenuControl hooks SubscribeEvents, updateLocalVariables and
    /// HandleSubClick; the marker items it drives are created and wired in InitializeComponent.
    /// </summary>
    public class MarkerMenuKrakatoa : BaseMenuControl
    {
        #region Private class member

        private const int NUM_OF_POINTS = 201;
        /// <summary>
        /// Rebound to ActiveTrace.MarkerCollection at the start of every SubscribeEvents call; the
        /// handlers and updateLocalVariables all read through it, so they must not run before that
        /// call.
        /// </summary>
        private MarkerCollectionPublic mrkrCollection = null;
        private MarkerPublic activeMarker = null;
        /// <summary>
        /// Cached delta reference mode; the RefMode getter resyncs it from the collection on every
        /// read, so the collection's DeltaRefMode is what counts.
        /// </summary>
        private bool refMode = false;
        /// <summary>
        /// Set by updateLocalVariables and by IsAnyMarkerOnChangeEvent; HandleMarkerOnEvent
        /// refreshes positions whenever it is false.
        /// </summary>
        private bool anyMarkerOn = false;
        /// <summary>
        /// True only while the collection handlers are attached; it keeps UnsubscribeIfNeeded from
        /// removing handlers that were never added, including after SubscribeEvents hands off to
        /// another menu.
        /// </summary>
        private bool subscribeEvent = false;
        private MTEnum.MarkerEnum activeMrkNum;
        /// <summary>
        /// Compared by the MarkerType setter to detect a change; SubscribeEvents and
        /// CheckIfUsingIndexBase write this field directly, which skips the setter's menu
        /// switching.
        /// </summary>
        private MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.Normal;
        private MTEnum.SegSweepType horizontalSweepType = MTEnum.SegSweepType.Frequency;
        /// <summary>
        /// Chooses the spin step in GetMarkerIncrementValue: whole data points when true, tenths
        /// otherwise.
        /// </summary>
        private bool isDiscrete = false;
        private const int MKR_LARGE_INCR_FACTOR = 20;
        /// <summary>
        /// Page up and page down step in data points, recomputed in updateLocalVariables as a tenth
        /// of the point count and never below 1.
        /// </summary>
        private int nPageIncrementFactor = 1;
        #endregion

        #region Constructor

        /// <summary>
        /// Starts in non-delta mode, so the plain items show and the delta items are hidden until
        /// the collection state is read.
        /// </summary>
        public MarkerMenuKrakatoa()
        {
            InitializeComponent();
            refMode = false;
            SetMrkrVisible(refMode);
        }
        #endregion

        #region Private properties

        private MTEnum.SegSweepType HorizontalSweepType
        {
            get { return horizontalSweepType; }
            set { horizontalSweepType = value;}
        }

        /// <summary>
        /// Converts a typed value to the unit passed to the marker. For electrical delay markers
        /// the value is treated as a distance and turned into time using the current reference
        /// plane's dielectric value; every other type passes through unchanged.
        /// </summary>
        protected double GetAppropMTUnit(double val)
        {
            double tmp = val;
            if (MarkerType == MTEnum.MarkerTypeEnum.ElecDelay)
            {
                tmp = UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }

            return tmp;
        }

        /// <summary>
        /// Applies one prefix to all nine items; SetCorrectTerminatorBaseOnMarkerMode passes the
        /// DAC prefix for DAC markers and an empty prefix for every other type.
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
        /// Sets display precision on all nine items; its only caller passes 0 for DAC markers so
        /// their values show as whole numbers.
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
        /// The setter acts only on a real change. NotMarker and SinglePower move to the CW menu,
        /// and IndexBased moves to the index-based menu, each after detaching handlers. Every other
        /// type stays here and only retunes the unit terminator.
        /// </summary>
        private MTEnum.MarkerTypeEnum MarkerType
        {
            get { return markerType; }
            set {
                if (markerType != value)
                {
                    markerType = value;
                    switch (markerType)
                    {
                        case MTEnum.MarkerTypeEnum.NotMarker:
                        case MTEnum.MarkerTypeEnum.SinglePower:
                            // Detach before leaving so the collection stops calling back into a
                            // menu that is no longer shown.
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerCwMenu");
                            break;
                        case MTEnum.MarkerTypeEnum.IndexBased:
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerIndexBasedMenu");
                            break;
                        default:
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the plain and delta positions for markers 1 to 4 and the reference position from
        /// the collection. The loop relies on Mkr1 through Mkr4 being consecutive enum values,
        /// since it steps with ++.
        /// </summary>
        private void UpdatePositionalVal()
        {
            MTEnum.MarkerEnum iMrkrNum = MTEnum.MarkerEnum.Mkr1;
            for (iMrkrNum = MTEnum.MarkerEnum.Mkr1; iMrkrNum <= MTEnum.MarkerEnum.Mkr4; iMrkrNum++)
            {
                IMarkerRMenuItem item = GetWorkingMrkr(iMrkrNum);
                item.Position = MarkerCollection[iMrkrNum].MarkerPosition;
                IMarkerRMenuItem itemR = GetDeltaRefWorkingMrkr(iMrkrNum);
                itemR.Position = MarkerCollection[iMrkrNum].DeltaMarkerPosition;
            }
            iMrkrNum = MTEnum.MarkerEnum.Ref;
            IMarkerRMenuItem refitem = GetWorkingMrkr(iMrkrNum);
            refitem.Position = MarkerCollection[iMrkrNum].MarkerPosition;
        }

        /// <summary>
        /// Maps the marker type to the unit suffix of every marker item. Normal gives GHz,
        /// ElecDelay gives distance, Bandpass gives percent, BandpassCW gives time, the index-style
        /// and DAC types give amplitude, and anything else gives none. For example, a switch to
        /// ElecDelay selects Distance and then reloads all positions through UpdatePositionalVal.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            Terminator.TerminatorType termType = Terminator.TerminatorType.Ghz;
            switch(MarkerType)
            {
                case MTEnum.MarkerTypeEnum.Normal:
                    termType = Terminator.TerminatorType.Ghz;
                    break;
                case MTEnum.MarkerTypeEnum.SinglePower:
                case MTEnum.MarkerTypeEnum.IndexBased:
                case MTEnum.MarkerTypeEnum.DacMkr:
                case MTEnum.MarkerTypeEnum.NotMarker:
                    termType = Terminator.TerminatorType.Amplitude;
                    break;
                case MTEnum.MarkerTypeEnum.ElecDelay:
                    termType = Terminator.TerminatorType.Distance;
                    UpdatePositionalVal();
                    break;
                case MTEnum.MarkerTypeEnum.Bandpass:
                    termType = Terminator.TerminatorType.Percent;
                    break;
                case MTEnum.MarkerTypeEnum.BandpassCW:
                    termType = Terminator.TerminatorType.Time;
                    UpdatePositionalVal();
                    break;
                default:
                    termType = Terminator.TerminatorType.None;
                    break;
            }
            // Reset to empty on each call, so leaving DAC mode removes the DAC prefix from all
            // items.
            string strPreceed = "";
            if (markerType == MTEnum.MarkerTypeEnum.DacMkr)
            {
                strPreceed = "Dac# ";
                AssignDecimalPlaces(0);
            }
            AssignPreceedingString(strPreceed);
            
            // Only MarkerRMenuItem entries carry a terminator; separators and submenu entries in
            // the strip are skipped.
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item is MarkerRMenuItem)
                {
                    MarkerRMenuItem mrkItem = (MarkerRMenuItem)item;
                    mrkItem.TerminatorType = termType;
                }
            }
        }
        #endregion

        #region Private properties

        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set { anyMarkerOn = value; }
        }

        /// <summary>
        /// The getter always reports the collection's DeltaRefMode and updates the cache silently,
        /// without touching visibility. Only the setter runs HandleRefModeChange, which is why
        /// updateLocalVariables assigns it to bring the visible item set in line.
        /// </summary>
        private bool RefMode
        {
            get
            {
                if (refMode != MarkerCollection.DeltaRefMode)
                    refMode = MarkerCollection.DeltaRefMode;
                return refMode;

            }
            set
            {
                refMode = value;
                HandleRefModeChange(refMode);

            }
        }

        /// <summary>
        /// The marker that mrkr_NumericValueChanged writes to; it is filled by updateLocalVariables
        /// and HandleActiveMarkerEvent, and numeric edits are ignored while it is null.
        /// </summary>
        private MarkerPublic ActiveMarker
        {
            get { return activeMarker; }
            set { activeMarker = value; }
        }

        private MarkerCollectionPublic MarkerCollection
        {
            get { return mrkrCollection; }
            set { mrkrCollection = value; }
        }
       
        /// <summary>
        /// Every assignment re-runs HandleActiveMarkerEvent, even when the number is unchanged.
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }
            set
            {
                activeMrkNum = value;
                HandleActiveMarkerEvent(activeMrkNum);
            }
        }

        #endregion

        #region Private call back subroutines
        /// <summary>
        /// True for markers 1 through 4 and the reference, the only markers with items in this
        /// menu. Because &amp;&amp; binds tighter than ||, the range test and the Ref test are
        /// alternatives; any other value returns false.
        /// </summary>
        private bool CheckIfActiveMrkInMenu(MTEnum.MarkerEnum markerNum)
        {
            bool bActive = false;
            if (markerNum >= MTEnum.MarkerEnum.Mkr1 && markerNum <= MTEnum.MarkerEnum.Mkr4 || markerNum == MTEnum.MarkerEnum.Ref)
            {
                bActive = true;
            }

            return bActive;

        }

        /// <summary>
        /// Filters out markers this menu cannot show before the ActiveMrkNum setter runs
        /// HandleActiveMarkerEvent.
        /// </summary>
        private void SetActiveMrkNum(MTEnum.MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        /// <summary>
        /// Shows either the four delta items or the four plain items, never both, and leaves the
        /// reference item untouched. Unlike HandleRefModeChange it copies no on, active or position
        /// state.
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
        /// Acts on the active trace's collection directly rather than on the cached
        /// MarkerCollection.
        /// </summary>
        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
            // Warning: Raised commit does not happen for this case!!!!!!
            // All other case, commit was set by HandleSubClick function. 
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }
        
        /// <summary>
        /// Turns a click on a marker item into a collection change. The item name picks the marker,
        /// and a plain item and its delta item map to the same number. For example, clicking
        /// refMrkr2PE while Mkr2 is on but not active makes Mkr2 active; clicking it again while
        /// active turns Mkr2 off; clicking it while off turns it on.
        /// </summary>
        protected override void  HandleSubClick(BaseRMenuItem item)
        {
 	        if (item is MarkerRMenuItem)
            {
                try
                {
                    MarkerRMenuItem mItem = (MarkerRMenuItem)item;
                    string itemName = mItem.Name;
                    MTEnum.MarkerEnum markerNum = MTEnum.MarkerEnum.NotApp; 
                    switch (itemName)
                    {
                        case "mrkr1PE":
                        case "refMrkr1PE":
                            markerNum = MTEnum.MarkerEnum.Mkr1;
                            break;
                        case "mrkr2PE":
                        case "refMrkr2PE":
                            markerNum = MTEnum.MarkerEnum.Mkr2;
                            break;
                        case "mrkr3PE":
                        case "refMrkr3PE":
                            markerNum = MTEnum.MarkerEnum.Mkr3;
                            break;
                        case "mrkr4PE":
                        case "refMrkr4PE":
                            markerNum = MTEnum.MarkerEnum.Mkr4;
                            break;
                        case "mrkrRefPE":
                            markerNum = MTEnum.MarkerEnum.Ref;
                            break;
                    }
                    if (mItem.IsOn)
                    {
                        if (mItem.IsActive)
                        {
                            ActiveTrace.MarkerCollection[markerNum].IsOn = false;
                        }
                        else
                        {
                            ActiveTrace.MarkerCollection.ActiveMarkerNum = markerNum;
                        }
                    }
                    else
                    {
                        ActiveTrace.MarkerCollection[markerNum].IsOn = true;
                    }
                }

                catch (Exception E)
                {
                    WriteErrorToEventLog(E);
                }
                finally
                {
                    // Set in finally, so a commit is requested even after an exception has been
                    // logged.
                    SendCommit = true;
                    //Raise commit
                }
            }

        }

        /// <summary>
        /// Pulls the full marker state into the items: delta mode first, which fixes visibility,
        /// then type, then on, active and position for every plain and delta item, then the active
        /// marker. RefMode must be settled before ActiveMrkNum, because HandleActiveMarkerEvent
        /// picks the plain or the delta item from it. Any exception is logged and the remaining
        /// steps are skipped.
        /// </summary>
        protected override void updateLocalVariables()
        {
            try
            {
                RefMode = MarkerCollection.DeltaRefMode;
                AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
                // Assigned through the setter, so a type that needs index-based entry switches
                // menus from here.
                MarkerType = MarkerCollection.MarkerType;
                isDiscrete = MarkerCollection.IsDiscreteMode;

                MTEnum.MarkerEnum mrkrNum = MTEnum.MarkerEnum.Mkr1;
                for (mrkrNum = MTEnum.MarkerEnum.Mkr1; mrkrNum <= MTEnum.MarkerEnum.Mkr4; mrkrNum++)
                {
                    IMarkerRMenuItem item = GetWorkingMrkr(mrkrNum);
                    item.IsOn = MarkerCollection[mrkrNum].IsOn;
                    item.IsActive = MarkerCollection[mrkrNum].IsActive;
                    item.Position = MarkerCollection[mrkrNum].MarkerPosition;
                    // The delta item copies on and active state from the plain item but shows the
                    // collection's delta position.
                    IMarkerRMenuItem itemR = GetDeltaRefWorkingMrkr(mrkrNum);
                    itemR.IsOn = item.IsOn;
                    itemR.IsActive = item.IsActive;
                    itemR.Position = MarkerCollection[mrkrNum].DeltaMarkerPosition;
                }
                mrkrNum = MTEnum.MarkerEnum.Ref;
                IMarkerRMenuItem refitem = GetWorkingMrkr(mrkrNum);
                refitem.IsOn = MarkerCollection[mrkrNum].IsOn;
                refitem.IsActive = MarkerCollection[mrkrNum].IsActive;
                refitem.Position = MarkerCollection[mrkrNum].MarkerPosition;

                // Assigned through the setter, so the active item is marked and, if it is on,
                // handed to HandleNumericClick.
                ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
                ActiveMarker = MarkerCollection.ActiveMarker;
                MTEnum.SweepTypeEnum sweepType = CurrentApp.SweepType;
                // Only a starting value; both branches below replace it with the sweep's real
                // point count.
                double pointToUse = 201;
                if (sweepType == MTEnum.SweepTypeEnum.Segmented)
                {
                    pointToUse = (double)TrApp.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
                }
                else
                {
                    pointToUse = (double)CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                }

                // A tenth of the point count, rounded by Convert.ToInt32, which rounds halves to
                // even. For example, 201 points gives 20.1, which rounds to 20; 5 points gives
                // 0.5, which rounds to 0 and is then raised to 1.
                nPageIncrementFactor = Convert.ToInt32(pointToUse / 10);
                if (nPageIncrementFactor < 1)
                    nPageIncrementFactor = 1;

            }
            catch (Exception E)
            {
                WriteErrorToEventLog("Exception caught in updateLocalVariables() of MarkerMenuKrakatoa.cs.", E);
            }

        }

        /// <summary>
        /// Used by CheckIfUsingIndexBase to index the per-port power settings of a power sweep.
        /// </summary>
        private MTEnum.PortNumberEnum GetActiveTraceDrivingPort()
        {
            return ActiveTrace.Response.DrivingPort;
        }

        // Certain mode doesn't allow using data point for scrolling
        private bool CheckIfUsingIndexBase()
        {
            // Returns true when the sweep setup calls for index-based marker entry and stores the
            // matching type straight into markerType, without the setter's menu switch. For
            // example, a Listed sweep always gives IndexBased, and a Frequency or Time sweep in CW
            // mode gives NotMarker unless troubleshooting reports a DAC sweep.
            bool bIndexBased = false;
            switch (CurrentApp.SweepType)
            {
                case MTEnum.SweepTypeEnum.Frequency:
                case MTEnum.SweepTypeEnum.Time:
                    if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        markerType = MTEnum.MarkerTypeEnum.NotMarker;
                        bIndexBased = true;
                    }
                    break;
                case MTEnum.SweepTypeEnum.Power:
                    if(TrApp.LinearPowerSweep.PowerSweepPortPowerCollection[GetActiveTraceDrivingPort()].IsSinglePowerOn &&
                        !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        markerType = MTEnum.MarkerTypeEnum.SinglePower;
                        bIndexBased = true;
                    }
                    break;
                case MTEnum.SweepTypeEnum.Listed:
                    // ListFrequency has number as base
                    bIndexBased = true;
                    markerType = MTEnum.MarkerTypeEnum.IndexBased;
                    break;
                case MTEnum.SweepTypeEnum.Segmented:
                    if (ActiveChannel.HorizontalSweepType == MTEnum.SegSweepType.Dac)
                    {
                        markerType = MTEnum.MarkerTypeEnum.IndexBased;
                        bIndexBased = true;
                    }
                    break;
            }
            return bIndexBased;
        }

        /// <summary>
        /// Always detaches from the current collection before rebinding to the active trace's
        /// collection. Doing it in this order means a trace change never leaves handlers on the old
        /// collection. Unsubscribing takes the same path, minus the re-attach.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            UnsubscribeIfNeeded();
            MarkerCollection = ActiveTrace.MarkerCollection;
            // Written to the field rather than the setter, so the switch below decides the menu
            // change itself.
            markerType = MarkerCollection.MarkerType;
            // Keep this special case for Marker CW
            if (subscribe)
            {
                // handle the case where the index base is used such as CW,
                // Dac, Power
                switch (markerType)
                {
                    case MTEnum.MarkerTypeEnum.NotMarker:
                    case MTEnum.MarkerTypeEnum.SinglePower:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerCwMenu");
                        break;
                    case MTEnum.MarkerTypeEnum.IndexBased:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerIndexBasedMenu");
                        break;
                    default:
                        // This is the only branch that attaches handlers, and subscribeEvent is
                        // set last so that UnsubscribeIfNeeded removes exactly this set.
                        SetCorrectTerminatorBaseOnMarkerMode();

                        //subscribe to event handler for report marker position setting
                        MarkerCollection.ActiveMarkerNumEvent += new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                        for (MTEnum.MarkerEnum iMarkerNum = MTEnum.MarkerEnum.Mkr1; iMarkerNum <= MTEnum.MarkerEnum.Mkr4; iMarkerNum++)
                        {
                            MarkerCollection[iMarkerNum].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_MarkerIsOnEvent);
                        }
                        MarkerCollection[MTEnum.MarkerEnum.Ref].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);

                        // Initial sync after attaching, so later events build on the collection's
                        // current state.
                        updateLocalVariables();
                        subscribeEvent = true;
                        break;
                }

            }
            else
            {
                UnsubscribeIfNeeded();
            }
            
        }

        /// <summary>
        /// Removes the same nine handlers that SubscribeEvents adds. Delegate removal matches by
        /// target and method, so the new delegate instances here detach the ones added earlier.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                for (MTEnum.MarkerEnum iMarkerNum = MTEnum.MarkerEnum.Mkr1; iMarkerNum <= MTEnum.MarkerEnum.Mkr4; iMarkerNum++)
                {
                    MarkerCollection[iMarkerNum].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_MarkerIsOnEvent);
                }
                MarkerCollection[MTEnum.MarkerEnum.Ref].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                subscribeEvent = false;
            }

        }


        /// <summary>
        /// For a marker shown here, clears the active flag on all nine items, marks the item of the
        /// current mode and refreshes ActiveMarker. If that marker is on, the item is passed to
        /// HandleNumericClick. For any other marker it clears the first active plain or delta pair
        /// it finds and refreshes the text box.
        /// </summary>
        private void HandleActiveMarkerEvent(MTEnum.MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                IMarkerRMenuItem tempMrk;
                if (!RefMode)
                    tempMrk = GetWorkingMrkr(markerNum);
                else
                    tempMrk = GetDeltaRefWorkingMrkr(markerNum);


                // Clearing every item first keeps at most one item marked active.
                mrkr1PE.IsActive = mrkr2PE.IsActive = mrkr3PE.IsActive = mrkr4PE.IsActive = mrkrRefPE.IsActive =
                    refMrkr1PE.IsActive = refMrkr2PE.IsActive = refMrkr3PE.IsActive = refMrkr4PE.IsActive = false;
                tempMrk.IsActive = true;
                ActiveMarker = MarkerCollection.ActiveMarker;
                if (tempMrk.IsOn)
                    HandleNumericClick((NumericRMenuItem)tempMrk);
            }
            else
            {
                // We need to reset the all the other marker not active if the current
                // active marker is number other than 1-4 or ref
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
        /// Applies an on or off change to the item of the current mode. Positions and the text box
        /// are refreshed only when the marker is active or when no marker is on any more, as last
        /// reported by IsAnyMarkerOnChangeEvent or updateLocalVariables.
        /// </summary>
        private void HandleMarkerOnEvent(MTEnum.MarkerEnum markerNum, bool isActive, bool on)
        {
            IMarkerRMenuItem tempMrk;
            if (!RefMode)
                tempMrk = GetWorkingMrkr(markerNum);
            else
                tempMrk = GetDeltaRefWorkingMrkr(markerNum);

            tempMrk.IsOn = on;
            tempMrk.IsActive = isActive;
            if (isActive || !AnyMarkerOn)
            {
                if( !RefMode)
                    UpdateAllMarkerPosition();
                else
                    UpdateAllMarkerRefPosition();
                
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Plain item lookup: Ref maps to the shared reference item, and any value outside 1 to 4
        /// and Ref falls back to marker 1's item.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem tempMrk = mrkr1PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mkr1:
                        tempMrk = mrkr1PE;
                    break;
                case MTEnum.MarkerEnum.Mkr2:
                        tempMrk = mrkr2PE;
                    break;
                case MTEnum.MarkerEnum.Mkr3:
                        tempMrk = mrkr3PE;
                    break;
                case MTEnum.MarkerEnum.Mkr4:
                        tempMrk = mrkr4PE;
                    break;
                case MTEnum.MarkerEnum.Ref:
                    tempMrk = mrkrRefPE;
                    break;
            }
            
            return tempMrk;
        }

        /// <summary>
        /// Delta item lookup: the reference has no delta item, so Ref returns the same reference
        /// item as GetWorkingMrkr, and unlisted values fall back to refMrkr1PE.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem tempMrk = refMrkr1PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mkr1:
                    tempMrk = refMrkr1PE;
                    break;
                case MTEnum.MarkerEnum.Mkr2:
                    tempMrk = refMrkr2PE;
                    break;
                case MTEnum.MarkerEnum.Mkr3:
                    tempMrk = refMrkr3PE;
                    break;
                case MTEnum.MarkerEnum.Mkr4:
                    tempMrk = refMrkr4PE;
                    break;
                case MTEnum.MarkerEnum.Ref:
                    tempMrk = mrkrRefPE;
                    break;
            }

            return tempMrk;
        }

        /// <summary>
        /// Reloads all four delta positions, which is needed whenever the reference moves, because
        /// every delta depends on it.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            refMrkr1PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr1].DeltaMarkerPosition;
            refMrkr2PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr2].DeltaMarkerPosition;
            refMrkr3PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr3].DeltaMarkerPosition;
            refMrkr4PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr4].DeltaMarkerPosition;
        }

        private void UpdateAllMarkerPosition()
        {
            mrkr1PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr1].MarkerPosition;
            mrkr2PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr2].MarkerPosition;
            mrkr3PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr3].MarkerPosition;
            mrkr4PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mkr4].MarkerPosition;
        }

        /// <summary>
        /// Copies only on and active state; positions are reloaded separately because plain and
        /// delta items show different values.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

        /// <summary>
        /// Swaps the visible set, passes on and active state from the outgoing items to the
        /// incoming ones, and reloads positions for the incoming set. For example, entering delta
        /// mode with Marker 2 active makes Marker2-Ref active and shows Mkr2's delta position.
        /// </summary>
        private void HandleRefModeChange(bool mode)
        {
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

        /// <summary>
        /// Sets the spin and page steps on all nine items. A small step below 1 is raised to 1, and
        /// the large step is used as given. A conversion failure is logged and leaves the remaining
        /// items unchanged.
        /// </summary>
        private void AdjustMarkersIncrementValue(double dIncrementVal, double dLargeIncrement)
        {
            try
            {
                if (dIncrementVal < 1)
                    dIncrementVal = 1;
                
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
            catch (Exception E)
            {
                WriteErrorToEventLog(E);
            }            
        }

        /// <summary>
        /// Goes through the MarkerType setter, so a type change from the collection can switch
        /// menus or retune units.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.MarkerTypeEnum> e)
        {
            MarkerType = e.ParamValue;
        }

        /// <summary>
        /// Only records the flag; HandleMarkerOnEvent reads it on the next on or off change.
        /// </summary>
        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        // Make sure to update the value if user changes the numeric values. 
        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {

            // Markers outside 1 to 4 and Ref are ignored. In delta mode the delta item takes the
            // marker's DeltaMarkerPosition rather than the event value.
            MTEnum.MarkerEnum markerNumber = e.MarkerNum;
            if ((markerNumber >= MTEnum.MarkerEnum.Mkr1 && markerNumber <= MTEnum.MarkerEnum.Mkr4)
                || markerNumber == MTEnum.MarkerEnum.Ref)
            {
                if (RefMode)
                {
                    SetRefMrkrPosition(e, markerNumber);
                }
                else
                {
                    SetMrkrPosition(e, markerNumber);
                }
                UpdateTextBox();
            }

        }

        /// <summary>
        /// Copies the event value straight into the plain item; unlisted marker numbers change
        /// nothing.
        /// </summary>
        private void SetMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mkr1:
                    mrkr1PE.Position = e.ParamValue; ;
                    break;
                case MTEnum.MarkerEnum.Mkr2:
                    mrkr2PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.Mkr3:
                    mrkr3PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.Mkr4:
                    mrkr4PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.Ref:
                    mrkrRefPE.Position = e.ParamValue;
                    break;
            }
 
        }

        /// <summary>
        /// For markers 1 to 4 the delta item reads DeltaMarkerPosition from the event's marker, not
        /// from ParamValue. A moved reference shifts every delta, so that case also reloads all
        /// four delta positions.
        /// </summary>
        private void SetRefMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mkr1:
                    refMrkr1PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.Mkr2:
                    refMrkr2PE.Position = e.Marker.DeltaMarkerPosition ;
                    break;
                case MTEnum.MarkerEnum.Mkr3:
                    refMrkr3PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.Mkr4:
                    refMrkr4PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.Ref:
                    mrkrRefPE.Position = e.ParamValue;
                    UpdateAllMarkerRefPosition();
                    break;
            }
        }

        /// <summary>
        /// Fires for markers 1 to 4 only; the reference marker has its own handler.
        /// </summary>
        private void MarkerMenuKrakatoa_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// Turning the reference on or off also switches delta mode, so RefMode is assigned first
        /// to change visibility before HandleMarkerOnEvent picks a plain or delta item.
        /// </summary>
        private void MarkerMenuKrakatoa_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// When a marker without an item here becomes active, the menu switches to Marker2Menu and
        /// stores this menu's name as that menu's PrevMenuName.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, AC_MiddleTierPublic.MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            MTEnum.MarkerEnum markerNum = e.ParamValue;
            if(CheckIfActiveMrkInMenu(markerNum))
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
       
        #endregion

        /// <summary>
        /// Releases the designer container before the base class disposal.
        /// </summary>
        protected override void  Dispose(bool disposing)
        {
 	        if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region NumericValueChange call back function

        /// <summary>
        /// Writes a numeric edit to the active marker. An exact value sets a position after
        /// GetAppropMTUnit conversion, and any other mode moves the data point value by
        /// GetMarkerIncrementValue. In delta mode the reference still edits its own position, while
        /// markers 1 to 4 edit their delta position or delta data point. For example, page up on
        /// marker 3 with 201 points adds 20 to its data point value.
        /// </summary>
        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            // The casts assume the sender is a numeric menu item that raises NumericItemEvent, as
            // wired to all nine items in InitializeComponent.
            NumericItemEvent ie = (NumericItemEvent)e;
            NumericRMenuItem temp = (NumericRMenuItem)sender;
            try
            {
                if (ActiveMarker != null)
                {
                    if (!RefMode)
                    {
                        if (ie.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                            ActiveMarker.MarkerPosition = GetAppropMTUnit(ie.DNumericVal);
                        else
                            ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(ie.IncrementMode);

                    }
                    else
                    {
                        if (ActiveMarker.MarkerNum == MTEnum.MarkerEnum.Ref)
                        {
                            if (ie.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.MarkerPosition = GetAppropMTUnit(ie.DNumericVal);
                            else
                                ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(ie.IncrementMode);
                        }
                        else
                        {
                            if (ie.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.DeltaMarkerPosition = GetAppropMTUnit(ie.DNumericVal);
                            else
                                ActiveMarker.DeltaMarkerDataPointValue += GetMarkerIncrementValue(ie.IncrementMode);
                        }
                    }
                }
            }
            catch (Exception fault)
            {
                // Errors go only to the console; the finally block still requests a commit.
                Console.WriteLine(fault.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Spin steps are plus or minus one data point in discrete mode and plus or minus 0.1
        /// otherwise, and page steps are plus or minus nPageIncrementFactor. Any other mode returns
        /// 1, though mrkr_NumericValueChanged never calls this for the exact value mode.
        /// </summary>
        private float GetMarkerIncrementValue(GUIEnum.IncrementMode eIncrementMode)
        {
            float fval = 1;
            switch (eIncrementMode)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    if (isDiscrete)
                        fval = 1;
                    else
                        fval = 0.1f;
                    break;

                case GUIEnum.IncrementMode.mtSpinDown:
                    if (isDiscrete)
                        fval = -1;
                    else
                        fval = -0.1f;
                    break;

                case GUIEnum.IncrementMode.mtPageUp:
                    fval = nPageIncrementFactor;
                    break;

                case GUIEnum.IncrementMode.mtPageDown:
                    fval = -nPageIncrementFactor;
                    break;
            }
            return fval;
        }
        #endregion

        #region Designer Generated Code
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Menu Item Definitions
        private ToolStripSeparator mrkr1PESeparator;
        private ToolStripSeparator mrkr2PESeparator;
        private ToolStripSeparator mrkr3PESeparator;
        private SubRMenuItem moreMarkerSub;
        private ToolStripSeparator mrkr4PESeparator;
        private SubRMenuItem mrkrSetupSub;
        private ToolStripSeparator mrkrSetupSubSeparator;
        private MarkerRMenuItem mrkr1PE;
        private MarkerRMenuItem mrkr2PE;
        private MarkerRMenuItem mrkr3PE;
        private MarkerRMenuItem mrkr4PE;
        private MarkerRMenuItem mrkrRefPE;
        private ToolStripSeparator mrkrRefPESeparator;
        private MarkerRMenuItem refMrkr1PE;
        private MarkerRMenuItem refMrkr2PE;
        private MarkerRMenuItem refMrkr3PE;
        private MarkerRMenuItem refMrkr4PE;
        private GroupSeparator mrkrsGrpSeparator;
        private SubRMenuItem mrkrSearchSub;
        private SubRMenuItem markerFuncSub;
        private ToolStripSeparator markerFuncSubSeparator;
        private ToolStripSeparator mrkrSearchSeparator;

        #endregion

        /// <summary>
        /// Builds the nine marker items with identical numeric settings and wires each to
        /// mrkr_NumericValueChanged. They are added to rMenuStrip with every plain item directly
        /// followed by its delta item, so visibility alone decides which one of each pair appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.mrkr1PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr2PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr3PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.mrkr4PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkrSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.mrkrSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr1PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr2PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr3PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr4PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkrRefPE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkrRefPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refMrkr1PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr2PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr3PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr4PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkrsGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.mrkrSearchSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.markerFuncSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.markerFuncSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkrSearchSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            this.mrkrsGrpSeparator,
            this.mrkrSetupSub,
            this.mrkrSetupSubSeparator,
            this.mrkrSearchSub,
            this.mrkrSearchSeparator,
            this.markerFuncSub,
            this.markerFuncSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 849);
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
            this.mrkr1PE.DielectricVal = 1.000649D;
            this.mrkr1PE.DNumericVal = 0;
            this.mrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr1PE.HasAssociatedTable = false;
            this.mrkr1PE.IsActive = false;
            this.mrkr1PE.IsOn = false;
            this.mrkr1PE.LabelTrailingString = "";
            this.mrkr1PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr1PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr1PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr1PE.Name = "mrkr1PE";
            this.mrkr1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr1PE.ParamLabel = "Marker 1 [OFF]";
            this.mrkr1PE.ParamLabelVal = "Marker 1 [OFF]";
            this.mrkr1PE.Position = 0D;
            this.mrkr1PE.PreceedingString = "";
            this.mrkr1PE.RadioGroupName = null;
            this.mrkr1PE.RadioSelected = false;
            this.mrkr1PE.Rollover = false;
            this.mrkr1PE.ShowChecked = false;
            this.mrkr1PE.ShowHasSubMenu = false;
            this.mrkr1PE.ShowRadio = true;
            this.mrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr1PE.SubMenuName = null;
            this.mrkr1PE.TableName = null;
            this.mrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            this.mrkr2PE.DielectricVal = 1.000649D;
            this.mrkr2PE.DNumericVal = 0;
            this.mrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr2PE.HasAssociatedTable = false;
            this.mrkr2PE.IsActive = false;
            this.mrkr2PE.IsOn = false;
            this.mrkr2PE.LabelTrailingString = "";
            this.mrkr2PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr2PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr2PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr2PE.Name = "mrkr2PE";
            this.mrkr2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr2PE.ParamLabel = "Marker 2 [OFF]";
            this.mrkr2PE.ParamLabelVal = "Marker 2 [OFF]";
            this.mrkr2PE.Position = 0D;
            this.mrkr2PE.PreceedingString = "";
            this.mrkr2PE.RadioGroupName = null;
            this.mrkr2PE.RadioSelected = false;
            this.mrkr2PE.Rollover = false;
            this.mrkr2PE.ShowChecked = false;
            this.mrkr2PE.ShowHasSubMenu = false;
            this.mrkr2PE.ShowRadio = true;
            this.mrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr2PE.SubMenuName = null;
            this.mrkr2PE.TableName = null;
            this.mrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            this.mrkr3PE.DielectricVal = 1.000649D;
            this.mrkr3PE.DNumericVal = 0;
            this.mrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr3PE.HasAssociatedTable = false;
            this.mrkr3PE.IsActive = false;
            this.mrkr3PE.IsOn = false;
            this.mrkr3PE.LabelTrailingString = "";
            this.mrkr3PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr3PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr3PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr3PE.Name = "mrkr3PE";
            this.mrkr3PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr3PE.ParamLabel = "Marker 3 [OFF]";
            this.mrkr3PE.ParamLabelVal = "Marker 3 [OFF]";
            this.mrkr3PE.Position = 0D;
            this.mrkr3PE.PreceedingString = "";
            this.mrkr3PE.RadioGroupName = null;
            this.mrkr3PE.RadioSelected = false;
            this.mrkr3PE.Rollover = false;
            this.mrkr3PE.ShowChecked = false;
            this.mrkr3PE.ShowHasSubMenu = false;
            this.mrkr3PE.ShowRadio = true;
            this.mrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr3PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr3PE.SubMenuName = null;
            this.mrkr3PE.TableName = null;
            this.mrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            this.mrkr4PE.DielectricVal = 1.000649D;
            this.mrkr4PE.DNumericVal = 0;
            this.mrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr4PE.HasAssociatedTable = false;
            this.mrkr4PE.IsActive = false;
            this.mrkr4PE.IsOn = false;
            this.mrkr4PE.LabelTrailingString = "";
            this.mrkr4PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr4PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr4PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr4PE.Name = "mrkr4PE";
            this.mrkr4PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr4PE.ParamLabel = "Marker 4 [OFF]";
            this.mrkr4PE.ParamLabelVal = "Marker 4 [OFF]";
            this.mrkr4PE.Position = 0D;
            this.mrkr4PE.PreceedingString = "";
            this.mrkr4PE.RadioGroupName = null;
            this.mrkr4PE.RadioSelected = false;
            this.mrkr4PE.Rollover = false;
            this.mrkr4PE.ShowChecked = false;
            this.mrkr4PE.ShowHasSubMenu = false;
            this.mrkr4PE.ShowRadio = true;
            this.mrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr4PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr4PE.SubMenuName = null;
            this.mrkr4PE.TableName = null;
            this.mrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            this.mrkrRefPE.DielectricVal = 1.000649D;
            this.mrkrRefPE.DNumericVal = 0;
            this.mrkrRefPE.ForeColor = System.Drawing.Color.Black;
            this.mrkrRefPE.HasAssociatedTable = false;
            this.mrkrRefPE.IsActive = false;
            this.mrkrRefPE.IsOn = false;
            this.mrkrRefPE.LabelTrailingString = "";
            this.mrkrRefPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkrRefPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkrRefPE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkrRefPE.Name = "mrkrRefPE";
            this.mrkrRefPE.NeedRedraw = true;
            this.mrkrRefPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkrRefPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrRefPE.ParamLabel = "Ref. Marker [OFF]";
            this.mrkrRefPE.ParamLabelVal = "Ref. Marker [OFF]";
            this.mrkrRefPE.Position = 0D;
            this.mrkrRefPE.PreceedingString = "";
            this.mrkrRefPE.RadioGroupName = null;
            this.mrkrRefPE.RadioSelected = false;
            this.mrkrRefPE.Rollover = false;
            this.mrkrRefPE.ShowChecked = false;
            this.mrkrRefPE.ShowHasSubMenu = false;
            this.mrkrRefPE.ShowRadio = true;
            this.mrkrRefPE.Size = new System.Drawing.Size(198, 58);
            this.mrkrRefPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkrRefPE.SubMenuName = null;
            this.mrkrRefPE.TableName = null;
            this.mrkrRefPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkrRefPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
            this.mrkrRefPE.Text = "Ref. Marker [OFF]";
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
            this.refMrkr1PE.DielectricVal = 1.000649D;
            this.refMrkr1PE.DNumericVal = 0;
            this.refMrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr1PE.HasAssociatedTable = false;
            this.refMrkr1PE.IsActive = false;
            this.refMrkr1PE.IsOn = false;
            this.refMrkr1PE.LabelTrailingString = "";
            this.refMrkr1PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr1PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr1PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr1PE.Name = "refMrkr1PE";
            this.refMrkr1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr1PE.ParamLabel = "Marker1-Ref [OFF]";
            this.refMrkr1PE.ParamLabelVal = "Marker1-Ref [OFF]";
            this.refMrkr1PE.Position = 0D;
            this.refMrkr1PE.PreceedingString = "";
            this.refMrkr1PE.RadioGroupName = null;
            this.refMrkr1PE.RadioSelected = false;
            this.refMrkr1PE.Rollover = false;
            this.refMrkr1PE.ShowChecked = false;
            this.refMrkr1PE.ShowHasSubMenu = false;
            this.refMrkr1PE.ShowRadio = true;
            this.refMrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr1PE.SubMenuName = null;
            this.refMrkr1PE.TableName = null;
            this.refMrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            this.refMrkr2PE.DielectricVal = 1.000649D;
            this.refMrkr2PE.DNumericVal = 0;
            this.refMrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr2PE.HasAssociatedTable = false;
            this.refMrkr2PE.IsActive = false;
            this.refMrkr2PE.IsOn = false;
            this.refMrkr2PE.LabelTrailingString = "";
            this.refMrkr2PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr2PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr2PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr2PE.Name = "refMrkr2PE";
            this.refMrkr2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr2PE.ParamLabel = "Marker2-Ref [OFF]";
            this.refMrkr2PE.ParamLabelVal = "Marker2-Ref [OFF]";
            this.refMrkr2PE.Position = 0D;
            this.refMrkr2PE.PreceedingString = "";
            this.refMrkr2PE.RadioGroupName = null;
            this.refMrkr2PE.RadioSelected = false;
            this.refMrkr2PE.Rollover = false;
            this.refMrkr2PE.ShowChecked = false;
            this.refMrkr2PE.ShowHasSubMenu = false;
            this.refMrkr2PE.ShowRadio = true;
            this.refMrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr2PE.SubMenuName = null;
            this.refMrkr2PE.TableName = null;
            this.refMrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            this.refMrkr3PE.DielectricVal = 1.000649D;
            this.refMrkr3PE.DNumericVal = 0;
            this.refMrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr3PE.HasAssociatedTable = false;
            this.refMrkr3PE.IsActive = false;
            this.refMrkr3PE.IsOn = false;
            this.refMrkr3PE.LabelTrailingString = "";
            this.refMrkr3PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr3PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr3PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr3PE.Name = "refMrkr3PE";
            this.refMrkr3PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr3PE.ParamLabel = "Marker3-Ref [OFF]";
            this.refMrkr3PE.ParamLabelVal = "Marker3-Ref [OFF]";
            this.refMrkr3PE.Position = 0D;
            this.refMrkr3PE.PreceedingString = "";
            this.refMrkr3PE.RadioGroupName = null;
            this.refMrkr3PE.RadioSelected = false;
            this.refMrkr3PE.Rollover = false;
            this.refMrkr3PE.ShowChecked = false;
            this.refMrkr3PE.ShowHasSubMenu = false;
            this.refMrkr3PE.ShowRadio = true;
            this.refMrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr3PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr3PE.SubMenuName = null;
            this.refMrkr3PE.TableName = null;
            this.refMrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            this.refMrkr4PE.DielectricVal = 1.000649D;
            this.refMrkr4PE.DNumericVal = 0;
            this.refMrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr4PE.HasAssociatedTable = false;
            this.refMrkr4PE.IsActive = false;
            this.refMrkr4PE.IsOn = false;
            this.refMrkr4PE.LabelTrailingString = "";
            this.refMrkr4PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr4PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr4PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr4PE.Name = "refMrkr4PE";
            this.refMrkr4PE.NeedRedraw = true;
            this.refMrkr4PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr4PE.ParamLabel = "Marker4-Ref [OFF]";
            this.refMrkr4PE.ParamLabelVal = "Marker4-Ref [OFF]";
            this.refMrkr4PE.Position = 0D;
            this.refMrkr4PE.PreceedingString = "";
            this.refMrkr4PE.RadioGroupName = null;
            this.refMrkr4PE.RadioSelected = false;
            this.refMrkr4PE.Rollover = false;
            this.refMrkr4PE.ShowChecked = false;
            this.refMrkr4PE.ShowHasSubMenu = false;
            this.refMrkr4PE.ShowRadio = true;
            this.refMrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr4PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr4PE.SubMenuName = null;
            this.refMrkr4PE.TableName = null;
            this.refMrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ghz;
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
            // mrkrSearchSeparator
            // 
            this.mrkrSearchSeparator.Name = "mrkrSearchSeparator";
            this.mrkrSearchSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MarkerMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Marker;
            this.MenuName = "MarkerMenuKrakatoa";
            this.Name = "MarkerMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [1]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
