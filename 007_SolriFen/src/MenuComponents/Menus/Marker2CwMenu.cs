/*
 * Drives the CW marker page for markers 5 to 12, though only the Mrkr5 and Mrkr6 items are ever
 * made visible, each as a plain item and a delta-ref twin that trade places when the collection's
 * delta-ref mode changes. SubscribeEvents must run first: it caches the active trace's marker
 * collection and marker type, hooks collection and per-marker events for frequency-style marker
 * types, and calls updateLocalVariables to copy on, active and position state into the items.
 * Later collection events keep the items in step, while clicks and numeric edits write back to the
 * collection and set SendCommit. Index and other marker types hand over to other menus by name.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using MarkerEnum = AC_MiddleTierPublic.MTEnum.MarkerEnum;
using MarkerTypeEnum = AC_MiddleTierPublic.MTEnum.MarkerTypeEnum;

namespace SolriFen.MenuComponents.Menus
{
    public partial class Marker2CwMenu : BaseMenuControl
    {
        /// <summary>
        /// Stays null until SubscribeEvents assigns it, so RefMode and every handler that reads
        /// MarkerCollection need SubscribeEvents to have run first.
        /// </summary>
        IMarkerCollection mrkrCollection = null;
        IMarker activeMarker = null;
        /// <summary>
        /// Last marker number routed through ActiveMrkNum; its setter always reruns
        /// HandleActiveMarkerEvent, even when the value repeats.
        /// </summary>
        MTEnum.MarkerEnum activeMrkNum;

        /// <summary>
        /// Cached copy of the collection's DeltaRefMode, which decides whether the plain or the
        /// delta-ref item of a pair is shown and updated.
        /// </summary>
        bool refMode = false;
        /// <summary>
        /// Kept current by IsAnyMarkerOnChangeEvent; HandleMarkerOnEvent uses it to refresh
        /// positions when no marker is left on.
        /// </summary>
        bool anyMarkerOn = false;

        /// <summary>
        /// SubscribeEvents writes this field directly, which skips the MarkerType setter's menu
        /// switching and terminator setup.
        /// </summary>
        MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.None;
        /// <summary>
        /// True only between a subscribing SubscribeEvents call and UnsubscribeIfNeeded, so
        /// handlers are never removed twice.
        /// </summary>
        bool subscribeEvent = false;


        public Marker2CwMenu()
        {
            // The designer creates all sixteen marker items, and the lines below hide every item
            // above Mrkr6, leaving the Mrkr5 and Mrkr6 plain items shown.
            InitializeComponent();
            refMode = false;
            SetMrkrVisible(refMode);

            refMrkr7PE.Visible = false;
            refMrkr8PE.Visible = false;
            refMrkr9PE.Visible = false;
            refMrkr10PE.Visible = false;
            refMrkr11PE.Visible = false;
            refMrkr12PE.Visible = false;

            // The separators of markers 7 to 12 are hidden with their items, so no empty divider
            // lines remain; the Mrkr5 and Mrkr6 separators stay visible.
            mrkr10PE.Visible = false;
            mrkr10PESeparator.Visible = false;
            mrkr11PE.Visible = false;
            mrkr11PESeparator.Visible = false;
            mrkr12PE.Visible = false;
            mrkr12PESeparator.Visible = false;
            mrkr7PE.Visible = false;
            mrkr7PESeparator.Visible = false;
            mrkr8PE.Visible = false;
            mrkr8PESeparator.Visible = false;
            mrkr9PE.Visible = false;
            mrkr9PESeparator.Visible = false;
        }


        /// <summary>
        /// Shows one item of each Mrkr5/Mrkr6 pair and hides the other, without copying state;
        /// HandleRefModeChange does the same swap and also copies state.
        /// </summary>
        private void SetMrkrVisible(bool refMode)
        {
            if (refMode)
            {
                //set mrkr ref
                refMrkr5PE.Visible = true;
                refMrkr6PE.Visible = true;

                mrkr5PE.Visible = false;
                mrkr6PE.Visible = false;
            }
            else
            {
                refMrkr5PE.Visible = false;
                refMrkr6PE.Visible = false;

                mrkr5PE.Visible = true;
                mrkr6PE.Visible = true;
            }
        }


        #region LocalVariables

        /// <summary>
        /// The getter silently re-syncs the cached flag from the collection without calling
        /// HandleRefModeChange, so item visibility changes only through the setter.
        /// </summary>
        private bool RefMode
        {
            get
            {
                //for class instanziation sync start
                if (refMode != MarkerCollection.DeltaRefMode)
                    refMode = MarkerCollection.DeltaRefMode;
                return refMode;
            }

            set
            {
                // Rewriting the same mode does nothing, so assigning it on every refresh in
                // updateLocalVariables is cheap and swaps the items only on a real change.
                if (refMode != value)
                {
                    refMode = value;
                    HandleRefModeChange(refMode);
                }
            }

        }

        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set { anyMarkerOn = value; }
        }

        private MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }

            set
            {
                activeMrkNum = value;
                HandleActiveMarkerEvent(activeMrkNum);
            }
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
        /// Relies on MarkerEnum ordering: any value from Mrkr5 to Mrkr12 inclusive counts as
        /// belonging to this menu, everything else does not.
        /// </summary>
        private bool CheckIfActiveMrkInMenu(MarkerEnum markerNum)
        {
            bool result = false;
            if (markerNum >= MarkerEnum.Mrkr5 && markerNum <= MarkerEnum.Mrkr12)
            {
                result = true;
            }
            return result;
        }

        private void SetActiveMrkNum(MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        private MarkerTypeEnum MarkerType
        {
            get { return markerType; }
            set
            {
                // Runs only on an actual type change, which MarkerCollection_MarkerTypeChangeEvent
                // reports.
                if (markerType != value)
                {
                    // Unsubscribing before markerType is overwritten lets UnsubscribeIfNeeded
                    // compute its loop bound from the old type, matching the markers that were
                    // subscribed.
                    if (value != MarkerTypeEnum.LinearFrequency && value != MarkerTypeEnum.SegmentedFrequency)
                        UnsubscribeIfNeeded();
                    markerType = value;

                    switch (markerType)
                    {
                       

                        //LINEAR FREQ
                        case MarkerTypeEnum.LinearFrequency:
                        // Linear and segmented frequency stay on this menu and only retune the
                        // items' terminators; Dac takes the default branch here and moves to
                        // Marker2Menu.
                        case MarkerTypeEnum.SegmentedFrequency:
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;

                        //LIST FREQ
                        case MarkerTypeEnum.Index: UnsubscribeIfNeeded();
                            // The earlier UnsubscribeIfNeeded call already cleared subscribeEvent,
                            // so this second call is a no-op before handing over to the
                            // index-based menu.
                            changeMenu("Marker2IndexBasedMenu"); break;

                        default: UnsubscribeIfNeeded();
                            changeMenu("Marker2Menu"); break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the current marker type to a numeric-entry terminator, so entry on a frequency
        /// marker ends in GHz units, a linear sweep in dBm and an EW sweep in microseconds.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            Terminator.TerminatorType type = Terminator.TerminatorType.ONLY_NUM_ALLOWED;
            switch (MarkerType)
            {
                case MTEnum.MarkerTypeEnum.None: type = Terminator.TerminatorType.ONLY_NUM_ALLOWED; break;
                case MTEnum.MarkerTypeEnum.LinearFrequency:
                case MTEnum.MarkerTypeEnum.Dac:
                case MTEnum.MarkerTypeEnum.SegmentedFrequency:  type = Terminator.TerminatorType.GHZ_ENTRY; break;
                case MTEnum.MarkerTypeEnum.LinearSweep: type = Terminator.TerminatorType.DBM_ENTRY; break;
                case MTEnum.MarkerTypeEnum.EWSweep: type = Terminator.TerminatorType.US_ENTRY; break;
                case MTEnum.MarkerTypeEnum.ListFrequency: type = Terminator.TerminatorType.NO_TERM_ENTRY; break;
                default: type = Terminator.TerminatorType.NO_NUMBERS_ENTRY; break;
            }

            string pr = "";
            // Dac markers are whole numbers, so the four visible items get a "Dac# " prefix and
            // zero decimal places; other types get an empty prefix but keep their current decimal
            // places.
            if (markerType == MTEnum.MarkerTypeEnum.Dac)
            {
                pr = "Dac# ";
                AssignDecimalPlaces(0);
            }
            AssignPreceedingString(pr);

            MarkerRMenuItem mrkr;
            // The terminator goes to every MarkerRMenuItem in the strip, hidden ones included,
            // while prefix and decimal places only touch the Mrkr5 and Mrkr6 pairs.
            foreach (ToolStripItem t in rMenuStrip.Items)
            {
                if (t is MarkerRMenuItem)
                {
                    mrkr = (MarkerRMenuItem)t;
                    mrkr.TerminatorType = type;
                }

            }
        }

        private void AssignPreceedingString(string pr)
        {
            refMrkr5PE.PreceedingString = pr;
            refMrkr6PE.PreceedingString = pr;
            mrkr5PE.PreceedingString = pr;
            mrkr6PE.PreceedingString = pr;
        }

        private void AssignDecimalPlaces(int pl)
        {
            refMrkr5PE.DecimalPlaces = pl;
            refMrkr6PE.DecimalPlaces = pl;
            mrkr5PE.DecimalPlaces = pl;
            mrkr6PE.DecimalPlaces = pl;
        }

        #endregion



        #region allMrkr

        private void allMrkrOnFunc_Click(object sender, EventArgs e)
        {
            // Turns every marker of the active trace on; the items update through the collection
            // events rather than being set here.
            this.ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(true);
        }

        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
            this.ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }


        #endregion


        /// <summary>
        /// Click rule for a marker item: off turns it on, on but not active makes it the active
        /// marker, and on and active turns it off.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    MarkerRMenuItem mrkr = (MarkerRMenuItem)item;

                    //default is error
                    MarkerEnum markerNum = MarkerEnum.Error;
                    // The case labels must match the designer Name strings; both items of a pair
                    // map to the same marker, so plain and ref clicks act alike.
                    switch (mrkr.Name)
                    {
                        case "mrkr5PE":
                        case "refMrkr5PE": markerNum = MarkerEnum.Mrkr5; break;

                        case "mrkr6PE":
                        case "refMrkr6PE": markerNum = MarkerEnum.Mrkr6; break;

                        case "mrkr7PE":
                        case "refMrkr7PE": markerNum = MarkerEnum.Mrkr7; break;

                        case "mrkr8PE":
                        case "refMrkr8PE": markerNum = MarkerEnum.Mrkr8; break;

                        case "mrkr9PE":
                        case "refMrkr9PE": markerNum = MarkerEnum.Mrkr9; break;

                        case "mrkr10PE":
                        case "refMrkr10PE": markerNum = MarkerEnum.Mrkr10; break;

                        case "mrkr11PE":
                        case "refMrkr11PE": markerNum = MarkerEnum.Mrkr11; break;

                        case "mrkr12PE":
                        case "refMrkr12PE": markerNum = MarkerEnum.Mrkr12; break;

                        default:
                            // An unmatched name leaves markerNum at Error, which is then used as
                            // the collection index; any exception is logged by the catch below.
                            break;
                    }


                    //DO THE SELECT SEE AND SUB IDEAS
                    //who gets the input
                    if (mrkr.IsOn)
                    {
                        //me
                        if (mrkr.IsActive)
                        {
                            //if the same turn it off
                            ActiveTrace.MarkerCollection[markerNum].IsOn = false;

                        }
                        else
                        {
                            //else set the active marker
                            ActiveTrace.MarkerCollection.ActiveMarkerNum = markerNum;
                        }
                    }
                    else
                    {
                        //not on so turn it on
                        ActiveTrace.MarkerCollection[markerNum].IsOn = true;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged rather than rethrown, so a failed click leaves the menu
                    // open.
                    WriteErrorToEventLog(ex);
                }
                finally
                {
                    // Set on success and failure alike, so the click always reports a commit.
                    SendCommit = true;
                }
            }
        }




        /// <summary>
        /// Refreshes the whole menu from the collection; SubscribeEvents calls it once the handlers
        /// are hooked.
        /// </summary>
        protected override void updateLocalVariables()
        {
            //get local variables
            this.RefMode = this.MarkerCollection.DeltaRefMode;
            this.AnyMarkerOn = this.MarkerCollection.IsAnyMarkerOn;

            MarkerEnum markerNum = MarkerEnum.Mrkr5;
            MarkerEnum markerEnd = MarkerEnum.Num_Markers;

            // The bound here reads the type from ActiveTrace directly, which is the same
            // collection that SubscribeEvents cached.
            if(ActiveTrace.MarkerCollection.MarkerType != MarkerTypeEnum.SegmentedFrequency)
            {
                markerEnd = MarkerEnum.Mrkr7;
            }
            else
            {
                markerEnd = MarkerEnum.Num_Markers;
            }

            IMarkerRMenuItem crntMrkr, drMrkr;
            // markerEnd is an exclusive bound. Mrkr7 limits the loop to Mrkr5 and Mrkr6, and only
            // segmented frequency runs on to the last marker before Num_Markers. The plain and ref
            // items mirror the same on and active state, but the ref item shows the delta
            // position.
            for (markerNum = MarkerEnum.Mrkr5; markerNum < markerEnd; markerNum++)
            {
                //update the markers
                crntMrkr = GetWorkingMrkr(markerNum);
                // Position holds the absolute data-point value for plain items and
                // DeltaMarkerDataPointValue for the ref twins, so each pair shows both views.
                crntMrkr.IsOn = MarkerCollection[markerNum].IsOn;
                crntMrkr.IsActive = MarkerCollection[markerNum].IsActive;
                crntMrkr.Position = MarkerCollection[markerNum].MarkerDataPointValue;

                drMrkr = GetDeltaRefWorkingMrkr(markerNum);
                drMrkr.IsOn = crntMrkr.IsOn;
                drMrkr.IsActive = crntMrkr.IsActive;
                drMrkr.Position =  MarkerCollection[markerNum].DeltaMarkerDataPointValue;

               
            }
            // Goes through the property setter, so HandleActiveMarkerEvent highlights the active
            // item and may route numeric input to it.
            ActiveMrkNum = this.MarkerCollection.ActiveMarkerNum;
            ActiveMarker = this.MarkerCollection.ActiveMarker;

            //the other ones get caught by them selfs
        }

        /// <summary>
        /// Returns true when the sweep is addressed by list or index: a linear or log sweep in CW
        /// mode that is not a DAC sweep, a list-frequency sweep, or a segmented sweep whose
        /// horizontal type is a frequency list.
        /// </summary>
        private bool CheckIfUsingIndexBase()
        {
            bool isUsingList = false;
            switch (this.CurrentApp.SweepType)
            {
                case MTEnum.SweepTypeEnum.LinearSweep:
                case MTEnum.SweepTypeEnum.LogSweep:
                    //of no freqlist
                    if (this.CurrentApp.LinearFrequencySweep.CwMode.IsCwOn && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        isUsingList = true;
                    }
                    break;

                case MTEnum.SweepTypeEnum.ListFrequency: isUsingList = true; break;

                case MTEnum.SweepTypeEnum.SegmentedSweep:
                    if (this.ActiveChannel.HorizontalSweepType == MTEnum.SegSweepType.ListFreq)
                    {
                        isUsingList = true;
                    }
                    break;


                default:
                    break;
            }

            return isUsingList;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base call runs before the collection is cached, and the unsubscribe branch also
            // recaches it, so UnsubscribeIfNeeded detaches from the active trace's current
            // collection.
            base.SubscribeEvents(subscribe);
            //this will make sure when event for others is hit it will sub this
            MarkerCollection = this.ActiveTrace.MarkerCollection;
            markerType = MarkerCollection.MarkerType;


            if (subscribe)
            {
                switch (markerType)
                {
                    //anything about freq
                    case MTEnum.MarkerTypeEnum.LinearFrequency:
                    // Dac counts as a frequency type here and keeps this menu, although the
                    // MarkerType setter sends a later change to Dac to Marker2Menu.
                    case MTEnum.MarkerTypeEnum.Dac:
                    case MTEnum.MarkerTypeEnum.SegmentedFrequency:

                        MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                        MarkerEnum markerNum, markerEnd;
                        // Same bound rule as updateLocalVariables: Mrkr5 and Mrkr6 only, or every
                        // marker up to Num_Markers for segmented frequency.
                        if(markerType != MTEnum.MarkerTypeEnum.SegmentedFrequency)
                        {
                            markerEnd = MarkerEnum.Mrkr7;
                        }
                        else
                        {
                            markerEnd = MarkerEnum.Num_Markers;
                        }

                        for (markerNum = MarkerEnum.Mrkr5; markerNum < markerEnd; markerNum++)
                        {
                            MarkerCollection[markerNum].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_MarkerIsOnEvent);

                        }
                        // The Ref marker's on event is hooked separately because it also toggles
                        // RefMode.
                        MarkerCollection[MarkerEnum.Ref].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                        // Runs after hooking so the items start in step with the collection, and
                        // before subscribeEvent is set, so an exception here leaves the flag
                        // false.
                        updateLocalVariables();
                        subscribeEvent = true;
                        break;
                    //Index (uses list and index)
                    case MTEnum.MarkerTypeEnum.Index: UnsubscribeIfNeeded();
                        changeMenu("Marker2IndexBasedMenu"); break;

                    default: UnsubscribeIfNeeded();
                        changeMenu("Marker2Menu"); break;
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }

        }


        /// <summary>
        /// Must remove exactly the handlers SubscribeEvents added; delegate removal matches on
        /// target and method, so fresh delegate instances still detach them.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                MarkerEnum markerNum, markerEnd;
                // Recomputes the marker range from markerType, so that field must still hold the
                // type that was used when subscribing.
                if (markerType != MTEnum.MarkerTypeEnum.SegmentedFrequency)
                {
                    markerEnd = MarkerEnum.Mrkr7;
                }
                else
                {
                    markerEnd = MarkerEnum.Num_Markers;
                }

                for (markerNum = MarkerEnum.Mrkr5; markerNum < markerEnd; markerNum++)
                {
                    MarkerCollection[markerNum].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_MarkerIsOnEvent);

                }
                MarkerCollection[MarkerEnum.Ref].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                subscribeEvent = false;
            }
        }



        private void HandleActiveMarkerEvent(MarkerEnum markerNum)
        {

            // Accepts Mrkr5 up to but not including Num_Markers; anything else clears the active
            // highlight instead.
            if (markerNum >= MarkerEnum.Mrkr5 && markerNum < MarkerEnum.Num_Markers)
            {
                //valid
                IMarkerRMenuItem mrkr;
                if (!RefMode)
                    mrkr = GetWorkingMrkr(markerNum);
                else
                    mrkr = GetDeltaRefWorkingMrkr(markerNum);

                // Clearing all sixteen items first keeps at most one item active, whichever pair
                // or mode held the highlight before.
                mrkr5PE.IsActive = mrkr6PE.IsActive = mrkr7PE.IsActive = mrkr8PE.IsActive = mrkr9PE.IsActive = mrkr10PE.IsActive =
                    mrkr11PE.IsActive = mrkr12PE.IsActive = refMrkr5PE.IsActive = refMrkr6PE.IsActive = refMrkr7PE.IsActive =
                    refMrkr8PE.IsActive = refMrkr9PE.IsActive = refMrkr10PE.IsActive = refMrkr11PE.IsActive = refMrkr12PE.IsActive = false;
                mrkr.IsActive = true;
                this.ActiveMarker = this.MarkerCollection.ActiveMarker;

                // Only an item that is on takes keyboard input; the cast assumes the marker item
                // is a NumericRMenuItem.
                if (mrkr.IsOn)
                    //make sure user input hits it 

                    HandleNumericClick((NumericRMenuItem)mrkr);

            }
            else
            {
                //unsel ef
                if (mrkr5PE.IsActive || refMrkr5PE.IsActive)
                {
                    // Because of the one-active rule above, an else-if chain is enough: only the
                    // first pair found active is cleared.
                    mrkr5PE.IsActive = false;
                    refMrkr5PE.IsActive = false;
                }
                else if (mrkr6PE.IsActive || refMrkr6PE.IsActive)
                {
                    mrkr6PE.IsActive = false;
                    refMrkr6PE.IsActive = false;
                }
                else if (mrkr7PE.IsActive || refMrkr7PE.IsActive)
                {
                    mrkr7PE.IsActive = false;
                    refMrkr7PE.IsActive = false;
                }
                else if (mrkr8PE.IsActive || refMrkr8PE.IsActive)
                {
                    mrkr8PE.IsActive = false;
                    refMrkr8PE.IsActive = false;
                }
                else if (mrkr9PE.IsActive || refMrkr9PE.IsActive)
                {
                    mrkr9PE.IsActive = false;
                    refMrkr9PE.IsActive = false;
                }
                else if (mrkr10PE.IsActive || refMrkr10PE.IsActive)
                {
                    mrkr10PE.IsActive = false;
                    refMrkr10PE.IsActive = false;
                }
                else if (mrkr11PE.IsActive || refMrkr11PE.IsActive)
                {
                    mrkr11PE.IsActive = false;
                    refMrkr11PE.IsActive = false;
                }
                else if (mrkr12PE.IsActive || refMrkr12PE.IsActive)
                {
                    mrkr12PE.IsActive = false;
                    refMrkr12PE.IsActive = false;
                }


                UpdateTextBox();
            }

        }



        /// <summary>
        /// Handles an on or off change from one marker, including the Ref marker through
        /// Marker2Menu_RefMarkerIsOnEvent.
        /// </summary>
        private void HandleMarkerOnEvent(MarkerEnum markerNum, bool isActive, bool on)
        {
            IMarkerRMenuItem mrkr;
            if (!RefMode)
                mrkr = GetWorkingMrkr(markerNum);
            else
                mrkr = GetDeltaRefWorkingMrkr(markerNum);
            // GetWorkingMrkr and GetDeltaRefWorkingMrkr fall back to the Mrkr5 items for any other
            // number, so without this guard a Ref marker event would overwrite the Mkr 5 item's
            // state.
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                mrkr.IsOn = on;

                mrkr.IsActive = isActive;
            }
            // Positions are refreshed when the changed marker is active or when no marker is left
            // on, and only for the two visible items of the current mode.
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
        /// Unmatched numbers, such as Ref or Error, return mrkr5PE rather than null, so callers
        /// must range-check before writing.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr(MarkerEnum markerNum)
        {
            IMarkerRMenuItem mrkr = mrkr5PE;
            switch (markerNum)
            {
                case MarkerEnum.Mrkr5: mrkr = mrkr5PE; break;
                case MarkerEnum.Mrkr6: mrkr = mrkr6PE; break;
                case MarkerEnum.Mrkr7: mrkr = mrkr7PE; break;
                case MarkerEnum.Mrkr8: mrkr = mrkr8PE; break;
                case MarkerEnum.Mrkr9: mrkr = mrkr9PE; break;
                case MarkerEnum.Mrkr10: mrkr = mrkr10PE; break;
                case MarkerEnum.Mrkr11: mrkr = mrkr11PE; break;
                case MarkerEnum.Mrkr12: mrkr = mrkr12PE; break;
            }
            return mrkr;
        }

        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MarkerEnum markerNum)
        {
            IMarkerRMenuItem mrkr = refMrkr5PE;
            switch (markerNum)
            {
                case MarkerEnum.Mrkr5: mrkr = refMrkr5PE; break;
                case MarkerEnum.Mrkr6: mrkr = refMrkr6PE; break;
                case MarkerEnum.Mrkr7: mrkr = refMrkr7PE; break;
                case MarkerEnum.Mrkr8: mrkr = refMrkr8PE; break;
                case MarkerEnum.Mrkr9: mrkr = refMrkr9PE; break;
                case MarkerEnum.Mrkr10: mrkr = refMrkr10PE; break;
                case MarkerEnum.Mrkr11: mrkr = refMrkr11PE; break;
                case MarkerEnum.Mrkr12: mrkr = refMrkr12PE; break;
            }
            return mrkr;
        }

      

        /// <summary>
        /// Only markers 5 and 6 are refreshed, since their items are the only ones shown.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {

            this.refMrkr5PE.Position = this.MarkerCollection[MarkerEnum.Mrkr5].DeltaMarkerDataPointValue;
            this.refMrkr6PE.Position = this.MarkerCollection[MarkerEnum.Mrkr6].DeltaMarkerDataPointValue;
        }

        private void UpdateAllMarkerPosition()
        {

            this.mrkr5PE.Position = this.MarkerCollection[MarkerEnum.Mrkr5].MarkerDataPointValue;
            this.mrkr6PE.Position = this.MarkerCollection[MarkerEnum.Mrkr6].MarkerDataPointValue;
        }


        /// <summary>
        /// Copies only the on and active state; position is not copied because the two twins show
        /// different values and are reloaded from the collection afterward.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;

        }

        private void HandleRefModeChange(bool mode)
        {
            if (mode)
            {
                //set mrkr ref
                refMrkr5PE.Visible = true;
                refMrkr6PE.Visible = true;

                mrkr5PE.Visible = false;
                mrkr6PE.Visible = false;
               
                // State is copied from the outgoing item to the incoming one before positions
                // load, so the newly shown item keeps the highlight and on flag.
                CloneMarker(refMrkr5PE, mrkr5PE);
                CloneMarker(refMrkr6PE, mrkr6PE);
                UpdateAllMarkerRefPosition();
            }
            else
            {
                refMrkr5PE.Visible = false;
                refMrkr6PE.Visible = false;

                mrkr5PE.Visible = true;
                mrkr6PE.Visible = true;
                
                CloneMarker(mrkr5PE, refMrkr5PE);
                CloneMarker(mrkr6PE, refMrkr6PE);
                UpdateAllMarkerPosition();
            }
        }


        /// <summary>
        /// Routes through the MarkerType setter, which may retune terminators, unsubscribe or
        /// switch to another menu.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MarkerTypeEnum> e)
        {
            //mrkr types has changed
            MarkerType = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            MarkerEnum markerNum = e.MarkerNum;
            // Only Mrkr5, Mrkr6 and Ref can pass, and Ref also has to compare at or above Mrkr5 in
            // MarkerEnum; moves of other markers are ignored.
            if ((markerNum >= MarkerEnum.Mrkr5) && (markerNum <= MarkerEnum.Mrkr6 || markerNum == MarkerEnum.Ref))
            {

                // In plain mode a Ref move matches no case in SetMrkrPosition, so only the text
                // box refreshes.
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



        private void SetMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {

            switch (markerNum)
            {
                case MarkerEnum.Mrkr5: mrkr5PE.Position = e.Marker.MarkerDataPointValue; break;
                case MarkerEnum.Mrkr6: mrkr6PE.Position = e.Marker.MarkerDataPointValue; break;
                case MarkerEnum.Mrkr7: mrkr7PE.Position = e.Marker.MarkerDataPointValue; break;
                case MarkerEnum.Mrkr8: mrkr8PE.Position = e.Marker.MarkerDataPointValue; break;
                case MarkerEnum.Mrkr9: mrkr9PE.Position = e.Marker.MarkerDataPointValue; break;
                case MarkerEnum.Mrkr10: mrkr10PE.Position = e.Marker.MarkerDataPointValue; break;
                case MarkerEnum.Mrkr11: mrkr11PE.Position = e.Marker.MarkerDataPointValue; break;
                case MarkerEnum.Mrkr12: mrkr12PE.Position = e.Marker.MarkerDataPointValue; break;
            }
        }

        private void SetRefMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {

            switch (markerNum)
            {
                case MarkerEnum.Mrkr5: refMrkr5PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                case MarkerEnum.Mrkr6: refMrkr6PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                case MarkerEnum.Mrkr7: refMrkr7PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                case MarkerEnum.Mrkr8: refMrkr8PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                case MarkerEnum.Mrkr9: refMrkr9PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                case MarkerEnum.Mrkr10: refMrkr10PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                case MarkerEnum.Mrkr11: refMrkr11PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                case MarkerEnum.Mrkr12: refMrkr12PE.Position = e.Marker.DeltaMarkerDataPointValue; break;
                // Moving the Ref marker changes every delta, so both visible ref items are
                // reloaded instead of one.
                case MarkerEnum.Ref: UpdateAllMarkerRefPosition(); break;
                default: break;
            }
        }


        private void Marker2Menu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        private void Marker2Menu_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            // RefMode is set first so that the swap happens and HandleMarkerOnEvent then picks its
            // item from the newly shown set.
            this.RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MarkerEnum> e)
        {
            MarkerEnum newActiveMarkerNum = e.ParamValue;
            // A new active marker outside Mrkr5 to Mrkr12 belongs to another page, so control
            // moves to MarkerCwMenu, which also becomes the back target with no next menu.
            if (CheckIfActiveMrkInMenu(newActiveMarkerNum))
            {
                ActiveMrkNum = newActiveMarkerNum;
            }
            else
            {
                changeMenuIgnoreTextBox("MarkerCwMenu", true);
                PrevMenuName = "MarkerCwMenu";
                NextMenuName = null;
            }
        }

        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            // Both casts run outside the try block, so only failures while writing to the marker
            // reach the catch.
            Events.NumericItemEvent numEvent = (Events.NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;

            try
            {
                // The value goes to the collection's active marker, whichever item raised the
                // event; with no active marker the edit is dropped.
                if (this.ActiveMarker != null)
                {
                    if (!RefMode)
                        this.ActiveMarker.MarkerDataPointValue = (float)numEvent.DNumericVal;
                    else
                    {
                        // In ref mode the Ref marker itself still takes an absolute position,
                        // while any other marker takes its offset from Ref; for example, entering
                        // 2.5 on Mkr 5 sets Mrkr5's delta to 2.5.
                        if (this.ActiveMarker.MarkerNum == MarkerEnum.Ref)
                        {
                            this.ActiveMarker.MarkerDataPointValue = (float)numEvent.DNumericVal;
                        }
                        else
                        {
                            this.ActiveMarker.DeltaMarkerDataPointValue = (float)numEvent.DNumericVal;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Failures are only printed to the console, unlike HandleSubClick, which writes
                // them to the event log.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
    }
}
