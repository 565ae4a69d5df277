/*
 * Shows markers 5 through 12 of the active trace as numeric menu entries. Each marker has a plain
 * item and a delta-reference item, and only one of each pair is visible, chosen by the marker
 * collection's DeltaRefMode. SubscribeEvents caches the active trace's marker collection. For the
 * MTB and MTC marker types it attaches collection and per-marker handlers, loads the current state
 * through updateLocalVariables and sets the item terminators; any other type switches to another
 * named menu instead. After that, the handlers keep each item's on and active flags and its
 * position in step with the collection. User clicks and numeric edits write back to the collection
 * and set SendCommit. When IsVesuvius is set, only the items for markers 5 and 6 are shown and
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// The overrides HandleSubClick, updateLocalVariables and SubscribeEvents are the entry points
    /// that BaseMenuControl calls. Everything else here is driven by them or by the collection
    /// events they attach.
    /// </summary>
    public class Marker2CwMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Makes one item of each pair visible: the reference items when refMode is true, the plain
        /// items otherwise. Items 7 to 12 are not touched when IsVesuvius is set, so the
        /// constructor hides them itself. Unlike HandleRefModeChange, this copies no flags and no
        /// positions.
        /// </summary>
        private void SetMrkrVisible(bool refMode)
        {
            if (refMode)
            {
                this.refMrkr5PE.Visible = true;
                this.refMrkr6PE.Visible = true;
                this.mrkr5PE.Visible = false;
                this.mrkr6PE.Visible = false;
                if (!this.IsVesuvius)
                {
                    this.refMrkr7PE.Visible = true;
                    this.refMrkr8PE.Visible = true;
                    this.refMrkr9PE.Visible = true;
                    this.refMrkr10PE.Visible = true;
                    this.refMrkr11PE.Visible = true;
                    this.refMrkr12PE.Visible = true;
                    this.mrkr7PE.Visible = false;
                    this.mrkr8PE.Visible = false;
                    this.mrkr9PE.Visible = false;
                    this.mrkr10PE.Visible = false;
                    this.mrkr11PE.Visible = false;
                    this.mrkr12PE.Visible = false;
                }            
            }
            else
            {
                this.refMrkr5PE.Visible = false;
                this.refMrkr6PE.Visible = false;
                this.mrkr5PE.Visible = true;
                this.mrkr6PE.Visible = true;
                if (!this.IsVesuvius)
                {
                    this.refMrkr7PE.Visible = false;
                    this.refMrkr8PE.Visible = false;
                    this.refMrkr9PE.Visible = false;
                    this.refMrkr10PE.Visible = false;
                    this.refMrkr11PE.Visible = false;
                    this.refMrkr12PE.Visible = false;
                    this.mrkr7PE.Visible = true;
                    this.mrkr8PE.Visible = true;
                    this.mrkr9PE.Visible = true;
                    this.mrkr10PE.Visible = true;
                    this.mrkr11PE.Visible = true;
                    this.mrkr12PE.Visible = true;
                }
            }        
        }
        /// <summary>
        /// Set from ActiveTrace on every SubscribeEvents call. All handlers and helpers read it
        /// through MarkerCollection, so they depend on SubscribeEvents having run at least once.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        private IMarker activeMarker = null;
        /// <summary>
        /// Mirrors the collection's DeltaRefMode. It decides which item of each pair is visible and
        /// which one receives updates.
        /// </summary>
        private bool refMode = false;
        /// <summary>
        /// Kept current by IsAnyMarkerOnChangeEvent. On-state and reference events read it to
        /// decide whether every position should be refreshed.
        /// </summary>
        private bool anyMarkerOn = false;
        /// <summary>
        /// True only while the MTB/MTC handlers are attached. UnsubscribeIfNeeded checks it, so
        /// handlers are detached at most once per subscription.
        /// </summary>
        private bool subscribeEvent = false;
        /// <summary>
        /// SubscribeEvents writes this field directly, which bypasses the MarkerType setter and its
        /// menu switching.
        /// </summary>
        private MarkerTypeEnum markerType = MarkerTypeEnum.MTNormal;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The marker number last passed to the ActiveMrkNum setter.
        /// </summary>
        private MTEnum.MarkerEnum activeMrkNum;
        private ToolStripSeparator mrkr5PESeparator;
        private ToolStripSeparator mrkr6PESeparator;
        private ToolStripSeparator mrkr7PESeparator;
        private ToolStripSeparator mrkr8PESeparator;
        private ToolStripSeparator mrkr9PESeparator;
        private ToolStripSeparator mrkr10PESeparator;
        private ToolStripSeparator mrkr11PESeparator;
        private ToolStripSeparator mrkr12PESeparator;
        private SubRMenuItem allMrkrOffFunc;
        private ToolStripSeparator allMrkrOffFuncSeparator;
        private SubRMenuItem allMrkrOnFunc;
        private ToolStripSeparator allMrkrOnFuncSeparator;
        private MarkerRMenuItem mrkr5PE;
        private MarkerRMenuItem mrkr6PE;
        private MarkerRMenuItem mrkr7PE;
        private MarkerRMenuItem mrkr8PE;
        private MarkerRMenuItem mrkr9PE;
        private MarkerRMenuItem mrkr10PE;
        private MarkerRMenuItem mrkr11PE;
        private MarkerRMenuItem mrkr12PE;
        private MarkerRMenuItem refMrkr5PE;
        private MarkerRMenuItem refMrkr6PE;
        private MarkerRMenuItem refMrkr7PE;
        private MarkerRMenuItem refMrkr8PE;
        private MarkerRMenuItem refMrkr9PE;
        private MarkerRMenuItem refMrkr10PE;
        private MarkerRMenuItem refMrkr11PE;
        private MarkerRMenuItem refMrkr12PE;
        /// <summary>
        /// Drawn between the All On/Off commands and the first marker item.
        /// </summary>
        private GroupSeparator mrkrSelectionStartGrpSeparator;

        /// <summary>
        /// Runs InitializeComponent first because every later statement uses the fields it creates.
        /// All items start in plain mode.
        /// </summary>
        public Marker2CwMenuVectorStar()
        {
            InitializeComponent();
            this.refMode = false;
            SetMrkrVisible(this.refMode);

            // Hides items 7 to 12 and their separators. The separators for markers 5 and 6 stay
            // visible.
            if (IsVesuvius)
            {
                this.refMrkr7PE.Visible = false;
                this.refMrkr8PE.Visible = false;
                this.refMrkr9PE.Visible = false;
                this.refMrkr10PE.Visible = false;
                this.refMrkr11PE.Visible = false;
                this.refMrkr12PE.Visible = false;
                this.mrkr10PE.Visible = false;
                this.mrkr10PESeparator.Visible = false;
                this.mrkr11PE.Visible = false;
                this.mrkr11PESeparator.Visible = false;
                this.mrkr12PE.Visible = false;
                this.mrkr12PESeparator.Visible = false;
                this.mrkr7PE.Visible = false;
                this.mrkr7PESeparator.Visible = false;
                this.mrkr8PE.Visible = false;
                this.mrkr8PESeparator.Visible = false;
                this.mrkr9PE.Visible = false;
                this.mrkr9PESeparator.Visible = false;                                                
            }
        }

        /// <summary>
        /// A read copies DeltaRefMode into the field without calling HandleRefModeChange. Only the
        /// setter swaps the visible item sets, and it does so only when the new value differs from
        /// the field at that moment. Reads throw if MarkerCollection has not been set yet.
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
                if (refMode != value)
                {
                    refMode = value;
                    HandleRefModeChange(refMode);
                }
            }
        }
        private bool AnyMarkerOn
        {
            get
            {
                return anyMarkerOn;
            }
            set
            {
                anyMarkerOn = value;
            }
        }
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
        /// Holds the collection cached by SubscribeEvents. Nothing else in this class assigns it.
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
        /// Inclusive range check over the enum order, Mrk5 through Mrk12. IsVesuvius is not
        /// considered here, so Mrk9 counts as in the menu even when its item is hidden.
        /// </summary>
        private bool CheckIfActiveMrkInMenu(MTEnum.MarkerEnum markerNum)
        {
            bool inMenu = false;

            if (markerNum >= MTEnum.MarkerEnum.Mrk5 &&
                markerNum <= MTEnum.MarkerEnum.Mrk12)
            {
                inMenu = true;
            }

            return inMenu;
        }

        /// <summary>
        /// Numbers outside Mrk5 to Mrk12 are ignored. In-range numbers go through the setter, so
        /// they also run HandleActiveMarkerEvent.
        /// </summary>
        private void SetActiveMrkNum(MTEnum.MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }                   
        /// <summary>
        /// The setter calls HandleActiveMarkerEvent on every assignment, even when the value is
        /// unchanged, so assigning here always re-highlights the item.
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get
            {
                return activeMrkNum;
            }
            set
            {
                activeMrkNum = value;
                HandleActiveMarkerEvent(activeMrkNum);
            }
        }
        /// <summary>
        /// Acts only when the type changes. MTB and MTC keep this menu and only retarget the
        /// terminators. MTLinearTrace and every other type detach the handlers first, so the
        /// collection no longer calls into this menu, and then switch to the named menu.
        /// </summary>
        private MarkerTypeEnum MarkerType
        {
            get
            {
                return markerType;
            }
            set
            {
                if (markerType != value)
                {
                    markerType = value;
                    switch (this.markerType)
                    {
                        case MarkerTypeEnum.MTB:
                        case MarkerTypeEnum.MTC:
                            this.SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                        case MarkerTypeEnum.MTLinearTrace:
                            UnsubscribeIfNeeded();
                            this.changeMenu("Marker2IndexBasedMenu");
                            break;
                        default:
                            UnsubscribeIfNeeded();
                            this.changeMenu("Marker2Menu");
                            break;
                    }
                }
            }
        }
      

        /// <summary>
        /// Maps the marker type to a terminator. The callers in this class reach it only for MTB or
        /// MTC, and both map to Type_B. The remaining cases cover the other types.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            Terminator.TerminatorType type = Terminator.TerminatorType.TypeU;

            switch (this.MarkerType)
            {
                case MarkerTypeEnum.MTNormal:
                    type = Terminator.TerminatorType.TypeU;
                    break;
                case MarkerTypeEnum.MTB:
                case MarkerTypeEnum.MTDac:
                case MarkerTypeEnum.MTC:
                    type = Terminator.TerminatorType.Type_B;
                    break;
                case MarkerTypeEnum.MTY:
                    type = Terminator.TerminatorType.TypeY;
                    break;
                case MarkerTypeEnum.MTZ:
                    type = Terminator.TerminatorType.TypeZ;
                    break;
                case MarkerTypeEnum.MTA:
                    type = Terminator.TerminatorType.TypeA;
                    break;
                default:
                    type = Terminator.TerminatorType.TypeX;
                    break;
            }

            // Only MTDac gets a prefix ("Dac# ") and zero decimal places. For other types the
            // decimal places keep whatever value they already had.
            string preceedingStr = "";
            if (this.markerType == MarkerTypeEnum.MTDac)
            {
                preceedingStr = "Dac# ";
                this.AssignDecimalPlaces(0);
            }
            this.AssignPreceedingString(preceedingStr);

            // Covers every marker item in the strip, hidden ones included, so both items of a pair
            // always share a terminator. Non-marker items are skipped.
            foreach (ToolStripItem item in this.rMenuStrip.Items)
            {
                if (item is MarkerRMenuItem)
                {
                    MarkerRMenuItem mrkrItem = (MarkerRMenuItem)item;
                    mrkrItem.TerminatorType = type;
                }
            }
        }
        /// <summary>
        /// Items 7 to 12 are skipped when IsVesuvius is set, matching the items that are ever
        /// shown.
        /// </summary>
        private void AssignPreceedingString(string pr)
        {
            this.refMrkr5PE.PreceedingString = pr;
            this.refMrkr6PE.PreceedingString = pr;
            this.mrkr5PE.PreceedingString = pr;
            this.mrkr6PE.PreceedingString = pr;
            if (!this.IsVesuvius)
            {
                this.refMrkr7PE.PreceedingString = pr;
                this.refMrkr8PE.PreceedingString = pr;
                this.refMrkr9PE.PreceedingString = pr;
                this.refMrkr10PE.PreceedingString = pr;
                this.refMrkr11PE.PreceedingString = pr;
                this.refMrkr12PE.PreceedingString = pr;
                this.mrkr7PE.PreceedingString = pr;
                this.mrkr8PE.PreceedingString = pr;
                this.mrkr9PE.PreceedingString = pr;
                this.mrkr10PE.PreceedingString = pr;
                this.mrkr11PE.PreceedingString = pr;
                this.mrkr12PE.PreceedingString = pr;                                                                
            }
        }       
        /// <summary>
        /// Uses the same IsVesuvius split as AssignPreceedingString.
        /// </summary>
        private void AssignDecimalPlaces(int pl)
        {
            this.refMrkr5PE.DecimalPlaces = pl;
            this.refMrkr6PE.DecimalPlaces = pl;
            this.mrkr5PE.DecimalPlaces = pl;
            this.mrkr6PE.DecimalPlaces = pl;
            if (!this.IsVesuvius)
            {
                this.refMrkr7PE.DecimalPlaces = pl;
                this.refMrkr8PE.DecimalPlaces = pl;
                this.refMrkr9PE.DecimalPlaces = pl;
                this.refMrkr10PE.DecimalPlaces = pl;
                this.refMrkr11PE.DecimalPlaces = pl;
                this.refMrkr12PE.DecimalPlaces = pl;
                this.mrkr7PE.DecimalPlaces = pl;
                this.mrkr8PE.DecimalPlaces = pl;
                this.mrkr9PE.DecimalPlaces = pl;
                this.mrkr10PE.DecimalPlaces = pl;
                this.mrkr11PE.DecimalPlaces = pl;
                this.mrkr12PE.DecimalPlaces = pl;                               
            }
        }


        /// <summary>
        /// Calls the active trace's collection directly rather than the cached one. The menu items
        /// change only when this class's handlers are invoked.
        /// </summary>
        private void allMrkrOnFunc_Click(object sender, EventArgs e)
        {
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(true);
        }

        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }

        /// <summary>
        /// Decides the action from the clicked item's state. An item that is off is turned on. An
        /// item that is on but not active becomes the active marker. An item that is on and active
        /// is turned off. For example, clicking Mkr 7 while 7 is on and 5 is active sets
        /// ActiveMarkerNum to Mrk7. SendCommit is set in finally, so it is set even after an
        /// exception that was logged.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    MarkerRMenuItem mrkrItem = (MarkerRMenuItem)item;
                    string nameStr = mrkrItem.Name;
                    MTEnum.MarkerEnum mrkrEnum = MTEnum.MarkerEnum.MrkInvalid;


                    // Matches on the Name strings assigned in InitializeComponent, so renaming an
                    // item means updating this switch. A name not listed leaves MrkInvalid, which
                    // is then used as the collection index.
                    switch (nameStr)
                    {
                        case "mrkr5PE":
                        case "refMrkr5PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk5;
                            break;
                        case "mrkr6PE":
                        case "refMrkr6PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk6;
                            break;
                        case "mrkr7PE":
                        case "refMrkr7PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk7;
                            break;
                        case "mrkr8PE":
                        case "refMrkr8PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk8;
                            break;
                        case "mrkr9PE":
                        case "refMrkr9PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk9;
                            break;
                        case "mrkr10PE":
                        case "refMrkr10PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk10;
                            break;
                        case "mrkr11PE":
                        case "refMrkr11PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk11;
                            break;
                        case "mrkr12PE":
                        case "refMrkr12PE":
                            mrkrEnum = MTEnum.MarkerEnum.Mrk12;
                            break;                        
                    }

                    if (mrkrItem.IsOn == true)
                    {
                        if (mrkrItem.IsActive == true)
                        {
                            ActiveTrace.MarkerCollection[mrkrEnum].IsOn = false;
                        }
                        else
                        {
                            ActiveTrace.MarkerCollection.ActiveMarkerNum = mrkrEnum;
                        }
                    }
                    else
                    {
                        ActiveTrace.MarkerCollection[mrkrEnum].IsOn = true;
                    }
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex);
                }
                finally
                {
                    this.SendCommit = true;
                }
            }
        }
        /// <summary>
        /// Loads the whole menu from the collection. RefMode is set first so the right item set is
        /// visible. The loop then fills both sets, so a later mode switch shows current values.
        /// ActiveMrkNum comes last because its setter reads the IsOn flags the loop has just
        /// written.
        /// </summary>
        protected override void updateLocalVariables()
        {
            RefMode = MarkerCollection.DeltaRefMode;
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;

            // intialize mark5 to mark12
            MTEnum.MarkerEnum top = MTEnum.MarkerEnum.MrkRef;
            if (this.IsVesuvius)
                top = MTEnum.MarkerEnum.Mrk7;
            // Covers Mrk5 up to but not including MrkRef, or up to but not including Mrk7 when
            // IsVesuvius is set.
            for (MTEnum.MarkerEnum m = MTEnum.MarkerEnum.Mrk5; m < top; ++m)
            {
                // Both items of a pair get the same on and active flags. The plain item shows
                // MarkerDataPointValue and the reference item shows DeltaMarkerDataPointValue.
                IMarkerRMenuItem mkr = this.GetWorkingMrkr(m);
                mkr.IsOn = MarkerCollection[m].IsOn;
                mkr.IsActive = MarkerCollection[m].IsActive;
                mkr.Position = MarkerCollection[m].MarkerDataPointValue;

                IMarkerRMenuItem mkrRef = this.GetDeltaRefWorkingMrkr(m);
                mkrRef.IsOn = mkr.IsOn;
                mkrRef.IsActive = mkr.IsActive;
                mkrRef.Position = MarkerCollection[m].DeltaMarkerDataPointValue;
            }
            // The setter runs HandleActiveMarkerEvent, which highlights the active item and, if
            // that marker is on, opens it for numeric entry.
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
            ActiveMarker = MarkerCollection.ActiveMarker;
        }

        /// <summary>
        /// Returns true for segment sweeps. It also returns true for linear and advance sweeps when
        /// CW mode is on and DAC sweep is off, and for user sweeps whose horizontal sweep type is
        /// index-based. Every other case returns false.
        /// </summary>
        private bool CheckIfUsingIndexBase()
        {
            bool usingIndexBase = false;

            switch (CurrentApp.SweepType)
            {
                case SweepTypeEnum.STLinear:
                case SweepTypeEnum.STAdvance:
                    if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn &&
                        !this.SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        usingIndexBase = true;
                    }
                    break;
                case SweepTypeEnum.STSegment:
                    usingIndexBase = true;
                    break;
                case SweepTypeEnum.STUser:
                    if (ActiveChannel.HorizontalSweepType == SegSweepType.SweepTypeIndex)
                    {
                        usingIndexBase = true;
                    }
                    break;
            }

            return usingIndexBase;
        }

        /// <summary>
        /// Calls the base first, then re-reads the collection and the marker type from ActiveTrace
        /// on every call, including calls with subscribe set to false.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
           
            base.SubscribeEvents(subscribe);
            MarkerCollection = ActiveTrace.MarkerCollection;
            // Assigns the field, not the property, so this step does not switch menus or set
            // terminators.
            markerType = MarkerCollection.MarkerType;

            if (subscribe)
            {

                switch (this.markerType)
                {
                    case MarkerTypeEnum.MTB:
                    case MarkerTypeEnum.MTC:
                        // The handlers attached here must match the ones UnsubscribeIfNeeded
                        // removes, one for one, or stale handlers stay attached to the collection.
                        MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                        MTEnum.MarkerEnum lastMrk = MTEnum.MarkerEnum.MrkRef;
                        if (this.IsVesuvius)
                            lastMrk = MTEnum.MarkerEnum.Mrk7;
                        // Uses the same per-marker range as updateLocalVariables. The reference
                        // marker gets its own handler below.
                        for (MTEnum.MarkerEnum i = MTEnum.MarkerEnum.Mrk5; i < lastMrk; ++i)
                        {
                            MarkerCollection[i].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_MarkerIsOnEvent);
                        }

                        MarkerCollection[MTEnum.MarkerEnum.MrkRef].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                        // Runs after the handlers are attached, so a change made during loading is
                        // still delivered. subscribeEvent is set before the terminator is applied.
                        updateLocalVariables();
                        subscribeEvent = true;
                        SetCorrectTerminatorBaseOnMarkerMode();
                        break;
                    case MarkerTypeEnum.MTLinearTrace:
                        // Detaches any handlers left from an earlier MTB/MTC subscription before
                        // leaving for the index-based menu.
                        UnsubscribeIfNeeded();
                        this.changeMenu("Marker2IndexBasedMenu");
                        break;
                    default:
                        UnsubscribeIfNeeded();
                        this.changeMenu("Marker2Menu");
                        break;
                    
                }

            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// Removing with a newly created delegate works because delegates compare equal when their
        /// target and method match. The flag makes a second call do nothing.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (this.subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                MTEnum.MarkerEnum lastMrk = MTEnum.MarkerEnum.MrkRef;
                if (this.IsVesuvius)
                    lastMrk = MTEnum.MarkerEnum.Mrk7;
                for (MTEnum.MarkerEnum i = MTEnum.MarkerEnum.Mrk5; i < lastMrk; ++i)
                {
                    MarkerCollection[i].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_MarkerIsOnEvent);
                }
                
                MarkerCollection[MTEnum.MarkerEnum.MrkRef].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                this.subscribeEvent = false;
            }
        }

        /// <summary>
        /// For a marker inside this menu's range, clears the active flag on all sixteen items and
        /// then sets it on the visible-set item. With IsVesuvius set, the range ends before Mrk7.
        /// For a number outside that range, it clears the first pair found active and refreshes the
        /// text box.
        /// </summary>
        private void HandleActiveMarkerEvent(MTEnum.MarkerEnum markerNum)
        {
            MTEnum.MarkerEnum top = MTEnum.MarkerEnum.MrkRef;
            if (this.IsVesuvius)
                top = MTEnum.MarkerEnum.Mrk7;
            if (markerNum >= MTEnum.MarkerEnum.Mrk5 &&
                markerNum < top)
            {
                IMarkerRMenuItem mrkr;
                if (!RefMode)
                    mrkr = this.GetWorkingMrkr(markerNum);
                else
                    mrkr = this.GetDeltaRefWorkingMrkr(markerNum);

                // Clears hidden items too, so the other set is already consistent when RefMode
                // flips.
                mrkr5PE.IsActive = mrkr6PE.IsActive = mrkr7PE.IsActive = mrkr8PE.IsActive = mrkr9PE.IsActive = mrkr10PE.IsActive =
                    mrkr11PE.IsActive = mrkr12PE.IsActive = refMrkr5PE.IsActive = refMrkr6PE.IsActive = refMrkr7PE.IsActive =
                    refMrkr8PE.IsActive = refMrkr9PE.IsActive = refMrkr10PE.IsActive = refMrkr11PE.IsActive = refMrkr12PE.IsActive = false;
                mrkr.IsActive = true;
                ActiveMarker = MarkerCollection.ActiveMarker;

                // The cast relies on MarkerRMenuItem deriving from NumericRMenuItem. Markers that
                // are off are highlighted but not opened for entry.
                if (mrkr.IsOn == true)
                    HandleNumericClick((NumericRMenuItem)mrkr);
            }
            else
            {
                // Only the first active pair in this chain is cleared. Any later active pair keeps
                // its flag.
                if (this.mrkr5PE.IsActive || this.refMrkr5PE.IsActive)
                {
                    this.mrkr5PE.IsActive = false;
                    this.refMrkr5PE.IsActive = false;
                }
                else if (this.mrkr6PE.IsActive || this.refMrkr6PE.IsActive)
                {
                    this.mrkr6PE.IsActive = false;
                    this.refMrkr6PE.IsActive = false;
                }
                else if (this.mrkr7PE.IsActive || this.refMrkr7PE.IsActive)
                {
                    this.mrkr7PE.IsActive = false;
                    this.refMrkr7PE.IsActive = false;
                }
                else if (this.mrkr8PE.IsActive || this.refMrkr8PE.IsActive)
                {
                    this.mrkr8PE.IsActive = false;
                    this.refMrkr8PE.IsActive = false;
                }
                else if (this.mrkr9PE.IsActive || this.refMrkr9PE.IsActive)
                {
                    this.mrkr9PE.IsActive = false;
                    this.refMrkr9PE.IsActive = false;
                }
                else if (this.mrkr10PE.IsActive || this.refMrkr10PE.IsActive)
                {
                    this.mrkr10PE.IsActive = false;
                    this.refMrkr10PE.IsActive = false;
                }
                else if (this.mrkr11PE.IsActive || this.refMrkr11PE.IsActive)
                {
                    this.mrkr11PE.IsActive = false;
                    this.refMrkr11PE.IsActive = false;
                }
                else if (this.mrkr12PE.IsActive || this.refMrkr12PE.IsActive)
                {
                    this.mrkr12PE.IsActive = false;
                    this.refMrkr12PE.IsActive = false;
                }

                this.UpdateTextBox();                
            }
        }

        /// <summary>
        /// Updates only the item in the visible set. Its hidden twin keeps the old flags until
        /// HandleRefModeChange copies them across. All positions are refreshed when the marker is
        /// active or when no marker is on.
        /// </summary>
        private void HandleMarkerOnEvent(MTEnum.MarkerEnum markerNum, bool isActive, bool on)
        {
            IMarkerRMenuItem mrkr;
            if (!RefMode)
                mrkr = this.GetWorkingMrkr(markerNum);
            else
                mrkr = this.GetDeltaRefWorkingMrkr(markerNum);

            mrkr.IsOn = on;
            mrkr.IsActive = isActive;
            if (isActive || !AnyMarkerOn)
            {
                if (!RefMode)
                    this.UpdateAllMarkerPosition();
                else
                    this.UpdateAllMarkerRefPosition();

                this.UpdateTextBox();
            }
        }
        

        /// <summary>
        /// Any number other than Mrk5 to Mrk12 falls back to mrkr5PE. For example, MrkRef returns
        /// the Mkr 5 item.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem wMrkr = (IMarkerRMenuItem)this.mrkr5PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mrk5:
                    wMrkr = (IMarkerRMenuItem)this.mrkr5PE;
                    break;
                case MTEnum.MarkerEnum.Mrk6:
                    wMrkr = (IMarkerRMenuItem)this.mrkr6PE;
                    break;
                case MTEnum.MarkerEnum.Mrk7:
                    wMrkr = (IMarkerRMenuItem)this.mrkr7PE;
                    break;
                case MTEnum.MarkerEnum.Mrk8:
                    wMrkr = (IMarkerRMenuItem)this.mrkr8PE;
                    break;
                case MTEnum.MarkerEnum.Mrk9:
                    wMrkr = (IMarkerRMenuItem)this.mrkr9PE;
                    break;
                case MTEnum.MarkerEnum.Mrk10:
                    wMrkr = (IMarkerRMenuItem)this.mrkr10PE;
                    break;
                case MTEnum.MarkerEnum.Mrk11:
                    wMrkr = (IMarkerRMenuItem)this.mrkr11PE;
                    break;
                case MTEnum.MarkerEnum.Mrk12:
                    wMrkr = (IMarkerRMenuItem)this.mrkr12PE;
                    break;
            }

            return wMrkr;
        }
        /// <summary>
        /// Same mapping as GetWorkingMrkr, but returns the reference items. Out-of-range numbers
        /// fall back to refMrkr5PE.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem wMrkr = (IMarkerRMenuItem)this.refMrkr5PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mrk5:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr5PE;
                    break;
                case MTEnum.MarkerEnum.Mrk6:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr6PE;
                    break;
                case MTEnum.MarkerEnum.Mrk7:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr7PE;
                    break;
                case MTEnum.MarkerEnum.Mrk8:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr8PE;
                    break;
                case MTEnum.MarkerEnum.Mrk9:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr9PE;
                    break;
                case MTEnum.MarkerEnum.Mrk10:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr10PE;
                    break;
                case MTEnum.MarkerEnum.Mrk11:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr11PE;
                    break;
                case MTEnum.MarkerEnum.Mrk12:
                    wMrkr = (IMarkerRMenuItem)this.refMrkr12PE;
                    break;
            }

            return wMrkr;
        }        
        /// <summary>
        /// Reads the delta values from the collection. Items 7 to 12 are left alone when IsVesuvius
        /// is set.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            this.refMrkr5PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk5].DeltaMarkerDataPointValue;
            this.refMrkr6PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk6].DeltaMarkerDataPointValue;
            if (!this.IsVesuvius)
            {
                this.refMrkr7PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk7].DeltaMarkerDataPointValue;
                this.refMrkr8PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk8].DeltaMarkerDataPointValue;
                this.refMrkr9PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk9].DeltaMarkerDataPointValue;
                this.refMrkr10PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk10].DeltaMarkerDataPointValue;
                this.refMrkr11PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk11].DeltaMarkerDataPointValue;
                this.refMrkr12PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk12].DeltaMarkerDataPointValue;
            }
        }
        /// <summary>
        /// Same pattern as UpdateAllMarkerRefPosition, but uses the absolute data point values.
        /// </summary>
        private void UpdateAllMarkerPosition()
        {
            this.mrkr5PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk5].MarkerDataPointValue;
            this.mrkr6PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk6].MarkerDataPointValue;

            if (!this.IsVesuvius)
            {
                this.mrkr7PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk7].MarkerDataPointValue;
                this.mrkr8PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk8].MarkerDataPointValue;
                this.mrkr9PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk9].MarkerDataPointValue;
                this.mrkr10PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk10].MarkerDataPointValue;
                this.mrkr11PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk11].MarkerDataPointValue;
                this.mrkr12PE.Position = MarkerCollection[MTEnum.MarkerEnum.Mrk12].MarkerDataPointValue;
            }
        }       
        /// <summary>
        /// Copies only the on and active flags. The position is not copied, because each set shows
        /// a different value.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }
        /// <summary>
        /// Swaps the visible set, copies the flags from the outgoing items to the incoming ones,
        /// and then reloads the incoming positions. The incoming set then matches the state the
        /// outgoing set last showed.
        /// </summary>
        private void HandleRefModeChange(bool mode)
        {
            if (mode)
            {
                this.refMrkr5PE.Visible = true;
                this.refMrkr6PE.Visible = true;
                this.mrkr5PE.Visible = false;
                this.mrkr6PE.Visible = false;
                this.CloneMarker(this.refMrkr5PE, this.mrkr5PE);
                this.CloneMarker(this.refMrkr6PE, this.mrkr6PE);
                if (!this.IsVesuvius)
                {
                    this.refMrkr7PE.Visible = true;
                    this.refMrkr8PE.Visible = true;
                    this.refMrkr9PE.Visible = true;
                    this.refMrkr10PE.Visible = true;
                    this.refMrkr11PE.Visible = true;
                    this.refMrkr12PE.Visible = true;
                    this.mrkr7PE.Visible = false;
                    this.mrkr8PE.Visible = false;
                    this.mrkr9PE.Visible = false;
                    this.mrkr10PE.Visible = false;
                    this.mrkr11PE.Visible = false;
                    this.mrkr12PE.Visible = false;
                    this.CloneMarker(this.refMrkr7PE, this.mrkr7PE);
                    this.CloneMarker(this.refMrkr8PE, this.mrkr8PE);
                    this.CloneMarker(this.refMrkr9PE, this.mrkr9PE);
                    this.CloneMarker(this.refMrkr10PE, this.mrkr10PE);
                    this.CloneMarker(this.refMrkr11PE, this.mrkr11PE);
                    this.CloneMarker(this.refMrkr12PE, this.mrkr12PE);
                }
                this.UpdateAllMarkerRefPosition();
            }
            else
            {
                this.refMrkr5PE.Visible = false;
                this.refMrkr6PE.Visible = false;
                this.mrkr5PE.Visible = true;
                this.mrkr6PE.Visible = true;
                this.CloneMarker(this.mrkr5PE, this.refMrkr5PE);
                this.CloneMarker(this.mrkr6PE, this.refMrkr6PE);
                if (!this.IsVesuvius)
                {
                    this.refMrkr7PE.Visible = false;
                    this.refMrkr8PE.Visible = false;
                    this.refMrkr9PE.Visible = false;
                    this.refMrkr10PE.Visible = false;
                    this.refMrkr11PE.Visible = false;
                    this.refMrkr12PE.Visible = false;
                    this.mrkr7PE.Visible = true;
                    this.mrkr8PE.Visible = true;
                    this.mrkr9PE.Visible = true;
                    this.mrkr10PE.Visible = true;
                    this.mrkr11PE.Visible = true;
                    this.mrkr12PE.Visible = true;
                    this.CloneMarker(this.mrkr7PE, this.refMrkr7PE);
                    this.CloneMarker(this.mrkr8PE, this.refMrkr8PE);
                    this.CloneMarker(this.mrkr9PE, this.refMrkr9PE);
                    this.CloneMarker(this.mrkr10PE, this.refMrkr10PE);
                    this.CloneMarker(this.mrkr11PE, this.refMrkr11PE);
                    this.CloneMarker(this.mrkr12PE, this.refMrkr12PE);
                }
                this.UpdateAllMarkerPosition();
            }
        }

        /// <summary>
        /// Goes through the MarkerType setter, so a change to a type other than MTB or MTC leaves
        /// this menu.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MarkerTypeEnum> e)
        {
            MarkerType = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        /// <summary>
        /// Accepts Mrk5 to Mrk12, or only Mrk5 to Mrk6 when IsVesuvius is set, plus MrkRef. The
        /// &amp;&amp; binds before the ||, so MrkRef passes regardless of top. In plain mode,
        /// MrkRef matches no case in SetMrkrPosition, so only the text box refreshes.
        /// </summary>
        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            MTEnum.MarkerEnum markerNum = e.MarkerNum;
            MTEnum.MarkerEnum top = MTEnum.MarkerEnum.Mrk12;
            if (this.IsVesuvius)
                top = MTEnum.MarkerEnum.Mrk6;
            if (markerNum >= MTEnum.MarkerEnum.Mrk5 &&
                markerNum <= top ||
                markerNum == MTEnum.MarkerEnum.MrkRef)
            {
                if (RefMode)
                {
                    this.SetRefMrkrPosition(e, markerNum);
                }
                else
                {
                    this.SetMrkrPosition(e, markerNum);
                }
                this.UpdateTextBox();
            }
        }

        /// <summary>
        /// Copies the moved marker's absolute value into its plain item. Numbers without a case
        /// change nothing.
        /// </summary>
        private void SetMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mrk5:
                    this.mrkr5PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk6:
                    this.mrkr6PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk7:
                    this.mrkr7PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk8:
                    this.mrkr8PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk9:
                    this.mrkr9PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk10:
                    this.mrkr10PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk11:
                    this.mrkr11PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk12:
                    this.mrkr12PE.Position = e.Marker.MarkerDataPointValue;
                    break;
            }
        }
        /// <summary>
        /// Copies the moved marker's delta value into its reference item.
        /// </summary>
        private void SetRefMrkrPosition(MarkerEventArgs<double> argv, MTEnum.MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.Mrk5:
                    this.refMrkr5PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk6:
                    this.refMrkr6PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk7:
                    this.refMrkr7PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk8:
                    this.refMrkr8PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk9:
                    this.refMrkr9PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk10:
                    this.refMrkr10PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk11:
                    this.refMrkr11PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Mrk12:
                    this.refMrkr12PE.Position = argv.Marker.DeltaMarkerDataPointValue;
                    break;
                // Every delta is measured against the reference marker, so moving it refreshes all
                // of the reference items.
                case MTEnum.MarkerEnum.MrkRef:
                    UpdateAllMarkerRefPosition();
                    break;
            }
        }

        /// <summary>
        /// The args carry the marker number, its active flag and the new on state.
        /// </summary>
        private void Marker2Menu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            this.HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// The reference marker's on state drives delta mode. No item in this menu stands for the
        /// reference marker, so only the mode and the positions of the visible set are refreshed.
        /// </summary>
        private void Marker2Menu_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            // Goes through the setter, so a real change swaps the visible set before the positions
            // below are refreshed.
            RefMode = args.ParamValue;
            if (args.IsActive || !AnyMarkerOn)
            {
                if (!RefMode)
                    this.UpdateAllMarkerPosition();
                else
                    this.UpdateAllMarkerRefPosition();

                this.UpdateTextBox();
            }
        }

        /// <summary>
        /// An active marker outside Mrk5 to Mrk12 hands control to MarkerCwMenu and records it as
        /// the previous menu, with no next menu.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            MTEnum.MarkerEnum markerNum = e.ParamValue;
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
            else
            {
                this.changeMenuIgnoreTextBox("MarkerCwMenu", true);
                this.PrevMenuName = "MarkerCwMenu";
                this.NextMenuName = null;
            }
        }
        
        /// <summary>
        /// Writes to the collection's active marker, not to the marker of the item that raised the
        /// event. In ref mode, a non-reference marker takes the value as a delta and the reference
        /// marker takes it as an absolute value. The value is narrowed to float. A null
        /// ActiveMarker writes nothing, and SendCommit is set in every case.
        /// </summary>
        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent numeV = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;
            try
            {

                if (ActiveMarker != null)
                {
                    if (!RefMode)
                        ActiveMarker.MarkerDataPointValue = (float)numeV.DNumericVal;
                    else
                    {
                        if (ActiveMarker.MarkerNum == MTEnum.MarkerEnum.MrkRef)
                        {
                            ActiveMarker.MarkerDataPointValue = (float)numeV.DNumericVal;
                        }
                        else
                        {
                            ActiveMarker.DeltaMarkerDataPointValue = (float)numeV.DNumericVal;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Standard designer disposal: the component container is released only when disposing is
        /// true.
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
        /// Builds the strip in this order: All Markers Off, All Markers On, the group separator,
        /// then for each marker its plain item, its reference item and a separator. Every marker
        /// item starts off at position 0 with the "Point " prefix, two decimals and a Type_B
        /// terminator, and raises mrkr_NumericValueChanged. The reference items get a MinimumVal
        /// different from the plain items' zero.
        /// </summary>
        private void InitializeComponent()
        {
            this.mrkr5PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr6PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr7PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr8PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr9PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr10PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr11PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr12PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMrkrOffFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMrkrOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMrkrOnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMrkrOnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr5PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr6PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr7PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr8PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr9PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr10PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr11PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr12PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr5PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr6PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr7PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr8PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr9PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr10PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr11PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr12PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkrSelectionStartGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Markers [CW-2]";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.allMrkrOffFunc,
            this.allMrkrOffFuncSeparator,
            this.allMrkrOnFunc,
            this.allMrkrOnFuncSeparator,
            this.mrkrSelectionStartGrpSeparator,
            this.mrkr5PE,
            this.refMrkr5PE,
            this.mrkr5PESeparator,
            this.mrkr6PE,
            this.refMrkr6PE,
            this.mrkr6PESeparator,
            this.mrkr7PE,
            this.refMrkr7PE,
            this.mrkr7PESeparator,
            this.mrkr8PE,
            this.refMrkr8PE,
            this.mrkr8PESeparator,
            this.mrkr9PE,
            this.refMrkr9PE,
            this.mrkr9PESeparator,
            this.mrkr10PE,
            this.refMrkr10PE,
            this.mrkr10PESeparator,
            this.mrkr11PE,
            this.refMrkr11PE,
            this.mrkr11PESeparator,
            this.mrkr12PE,
            this.refMrkr12PE,
            this.mrkr12PESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 1166);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // mrkr5PESeparator
            // 
            this.mrkr5PESeparator.Name = "mrkr5PESeparator";
            this.mrkr5PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr6PESeparator
            // 
            this.mrkr6PESeparator.Name = "mrkr6PESeparator";
            this.mrkr6PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr7PESeparator
            // 
            this.mrkr7PESeparator.Name = "mrkr7PESeparator";
            this.mrkr7PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr8PESeparator
            // 
            this.mrkr8PESeparator.Name = "mrkr8PESeparator";
            this.mrkr8PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr9PESeparator
            // 
            this.mrkr9PESeparator.Name = "mrkr9PESeparator";
            this.mrkr9PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr10PESeparator
            // 
            this.mrkr10PESeparator.Name = "mrkr10PESeparator";
            this.mrkr10PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr11PESeparator
            // 
            this.mrkr11PESeparator.Name = "mrkr11PESeparator";
            this.mrkr11PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr12PESeparator
            // 
            this.mrkr12PESeparator.Name = "mrkr12PESeparator";
            this.mrkr12PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allMrkrOffFunc
            // 
            this.allMrkrOffFunc.ActiveItem = false;
            this.allMrkrOffFunc.AutoSize = false;
            this.allMrkrOffFunc.HasAssociatedTable = false;
            this.allMrkrOffFunc.Name = "allMrkrOffFunc";
            this.allMrkrOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMrkrOffFunc.ParamLabel = "All Markers Off";
            this.allMrkrOffFunc.RadioGroupName = null;
            this.allMrkrOffFunc.RadioSelected = false;
            this.allMrkrOffFunc.Rollover = false;
            this.allMrkrOffFunc.ShowChecked = false;
            this.allMrkrOffFunc.ShowHasSubMenu = false;
            this.allMrkrOffFunc.Size = new System.Drawing.Size(198, 58);
            this.allMrkrOffFunc.SubMenuName = null;
            this.allMrkrOffFunc.TableName = null;
            this.allMrkrOffFunc.Text = "All Markers Off";
            this.allMrkrOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMrkrOffFunc.Click += new System.EventHandler(this.allMrkrOffFunc_Click);
            // 
            // allMrkrOffFuncSeparator
            // 
            this.allMrkrOffFuncSeparator.Name = "allMrkrOffFuncSeparator";
            this.allMrkrOffFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allMrkrOnFunc
            // 
            this.allMrkrOnFunc.ActiveItem = false;
            this.allMrkrOnFunc.AutoSize = false;
            this.allMrkrOnFunc.HasAssociatedTable = false;
            this.allMrkrOnFunc.Name = "allMrkrOnFunc";
            this.allMrkrOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMrkrOnFunc.ParamLabel = "All Markers On";
            this.allMrkrOnFunc.RadioGroupName = null;
            this.allMrkrOnFunc.RadioSelected = false;
            this.allMrkrOnFunc.Rollover = false;
            this.allMrkrOnFunc.ShowChecked = false;
            this.allMrkrOnFunc.ShowHasSubMenu = false;
            this.allMrkrOnFunc.Size = new System.Drawing.Size(198, 58);
            this.allMrkrOnFunc.SubMenuName = null;
            this.allMrkrOnFunc.TableName = null;
            this.allMrkrOnFunc.Text = "All Markers On";
            this.allMrkrOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMrkrOnFunc.Click += new System.EventHandler(this.allMrkrOnFunc_Click);
            // 
            // allMrkrOnFuncSeparator
            // 
            this.allMrkrOnFuncSeparator.Name = "allMrkrOnFuncSeparator";
            this.allMrkrOnFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr5PE
            // 
            this.mrkr5PE.ActiveItem = false;
            this.mrkr5PE.AutoSize = false;
            this.mrkr5PE.DecimalPlaces = 2;
            this.mrkr5PE.DecimalPlacesStr = "N2";
            this.mrkr5PE.DielectricVal = 1.000649;
            this.mrkr5PE.DNumericVal = 0;
            this.mrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr5PE.HasAssociatedTable = false;
            this.mrkr5PE.IsActive = false;
            this.mrkr5PE.IsOn = false;
            this.mrkr5PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr5PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr5PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr5PE.Name = "mrkr5PE";
            this.mrkr5PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr5PE.ParamLabel = "Mkr 5 [OFF]";
            this.mrkr5PE.ParamLabelVal = "Mkr 5 [OFF]";
            this.mrkr5PE.Position = 0;
            this.mrkr5PE.PreceedingString = "Point ";
            this.mrkr5PE.RadioGroupName = null;
            this.mrkr5PE.RadioSelected = false;
            this.mrkr5PE.Rollover = false;
            this.mrkr5PE.ShowChecked = false;
            this.mrkr5PE.ShowHasSubMenu = false;
            this.mrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr5PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr5PE.SubMenuName = null;
            this.mrkr5PE.TableName = null;
            this.mrkr5PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr5PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr5PE.Text = "Mkr 5 [OFF]";
            this.mrkr5PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr5PE.TrailingString = "";
            this.mrkr5PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr6PE
            // 
            this.mrkr6PE.ActiveItem = false;
            this.mrkr6PE.AutoSize = false;
            this.mrkr6PE.DecimalPlaces = 2;
            this.mrkr6PE.DecimalPlacesStr = "N2";
            this.mrkr6PE.DielectricVal = 1.000649;
            this.mrkr6PE.DNumericVal = 0;
            this.mrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr6PE.HasAssociatedTable = false;
            this.mrkr6PE.IsActive = false;
            this.mrkr6PE.IsOn = false;
            this.mrkr6PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr6PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr6PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr6PE.Name = "mrkr6PE";
            this.mrkr6PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr6PE.ParamLabel = "Mkr 6 [OFF]";
            this.mrkr6PE.ParamLabelVal = "Mkr 6 [OFF]";
            this.mrkr6PE.Position = 0;
            this.mrkr6PE.PreceedingString = "Point ";
            this.mrkr6PE.RadioGroupName = null;
            this.mrkr6PE.RadioSelected = false;
            this.mrkr6PE.Rollover = false;
            this.mrkr6PE.ShowChecked = false;
            this.mrkr6PE.ShowHasSubMenu = false;
            this.mrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr6PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr6PE.SubMenuName = null;
            this.mrkr6PE.TableName = null;
            this.mrkr6PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr6PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr6PE.Text = "Mkr 6 [OFF]";
            this.mrkr6PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr6PE.TrailingString = "";
            this.mrkr6PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr7PE
            // 
            this.mrkr7PE.ActiveItem = false;
            this.mrkr7PE.AutoSize = false;
            this.mrkr7PE.DecimalPlaces = 2;
            this.mrkr7PE.DecimalPlacesStr = "N2";
            this.mrkr7PE.DielectricVal = 1.000649;
            this.mrkr7PE.DNumericVal = 0;
            this.mrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr7PE.HasAssociatedTable = false;
            this.mrkr7PE.IsActive = false;
            this.mrkr7PE.IsOn = false;
            this.mrkr7PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr7PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr7PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr7PE.Name = "mrkr7PE";
            this.mrkr7PE.NeedRedraw = true;
            this.mrkr7PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr7PE.ParamLabel = "Mkr 7 [OFF]";
            this.mrkr7PE.ParamLabelVal = "Mkr 7 [OFF]";
            this.mrkr7PE.Position = 0;
            this.mrkr7PE.PreceedingString = "Point ";
            this.mrkr7PE.RadioGroupName = null;
            this.mrkr7PE.RadioSelected = false;
            this.mrkr7PE.Rollover = false;
            this.mrkr7PE.ShowChecked = false;
            this.mrkr7PE.ShowHasSubMenu = false;
            this.mrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr7PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr7PE.SubMenuName = null;
            this.mrkr7PE.TableName = null;
            this.mrkr7PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr7PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr7PE.Text = "Mkr 7 [OFF]";
            this.mrkr7PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr7PE.TrailingString = "";
            this.mrkr7PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr8PE
            // 
            this.mrkr8PE.ActiveItem = false;
            this.mrkr8PE.AutoSize = false;
            this.mrkr8PE.DecimalPlaces = 2;
            this.mrkr8PE.DecimalPlacesStr = "N2";
            this.mrkr8PE.DielectricVal = 1.000649;
            this.mrkr8PE.DNumericVal = 0;
            this.mrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr8PE.HasAssociatedTable = false;
            this.mrkr8PE.IsActive = false;
            this.mrkr8PE.IsOn = false;
            this.mrkr8PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr8PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr8PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr8PE.Name = "mrkr8PE";
            this.mrkr8PE.NeedRedraw = true;
            this.mrkr8PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr8PE.ParamLabel = "Mkr 8 [OFF]";
            this.mrkr8PE.ParamLabelVal = "Mkr 8 [OFF]";
            this.mrkr8PE.Position = 0;
            this.mrkr8PE.PreceedingString = "Point ";
            this.mrkr8PE.RadioGroupName = null;
            this.mrkr8PE.RadioSelected = false;
            this.mrkr8PE.Rollover = false;
            this.mrkr8PE.ShowChecked = false;
            this.mrkr8PE.ShowHasSubMenu = false;
            this.mrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr8PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr8PE.SubMenuName = null;
            this.mrkr8PE.TableName = null;
            this.mrkr8PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr8PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr8PE.Text = "Mkr 8 [OFF]";
            this.mrkr8PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr8PE.TrailingString = "";
            this.mrkr8PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr9PE
            // 
            this.mrkr9PE.ActiveItem = false;
            this.mrkr9PE.AutoSize = false;
            this.mrkr9PE.DecimalPlaces = 2;
            this.mrkr9PE.DecimalPlacesStr = "N2";
            this.mrkr9PE.DielectricVal = 1.000649;
            this.mrkr9PE.DNumericVal = 0;
            this.mrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr9PE.HasAssociatedTable = false;
            this.mrkr9PE.IsActive = false;
            this.mrkr9PE.IsOn = false;
            this.mrkr9PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr9PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr9PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr9PE.Name = "mrkr9PE";
            this.mrkr9PE.NeedRedraw = true;
            this.mrkr9PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr9PE.ParamLabel = "Mkr 9 [OFF]";
            this.mrkr9PE.ParamLabelVal = "Mkr 9 [OFF]";
            this.mrkr9PE.Position = 0;
            this.mrkr9PE.PreceedingString = "Point ";
            this.mrkr9PE.RadioGroupName = null;
            this.mrkr9PE.RadioSelected = false;
            this.mrkr9PE.Rollover = false;
            this.mrkr9PE.ShowChecked = false;
            this.mrkr9PE.ShowHasSubMenu = false;
            this.mrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr9PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr9PE.SubMenuName = null;
            this.mrkr9PE.TableName = null;
            this.mrkr9PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr9PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr9PE.Text = "Mkr 9 [OFF]";
            this.mrkr9PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr9PE.TrailingString = "";
            this.mrkr9PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr10PE
            // 
            this.mrkr10PE.ActiveItem = false;
            this.mrkr10PE.AutoSize = false;
            this.mrkr10PE.DecimalPlaces = 2;
            this.mrkr10PE.DecimalPlacesStr = "N2";
            this.mrkr10PE.DielectricVal = 1.000649;
            this.mrkr10PE.DNumericVal = 0;
            this.mrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr10PE.HasAssociatedTable = false;
            this.mrkr10PE.IsActive = false;
            this.mrkr10PE.IsOn = false;
            this.mrkr10PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr10PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr10PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr10PE.Name = "mrkr10PE";
            this.mrkr10PE.NeedRedraw = true;
            this.mrkr10PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr10PE.ParamLabel = "Mkr 10 [OFF]";
            this.mrkr10PE.ParamLabelVal = "Mkr 10 [OFF]";
            this.mrkr10PE.Position = 0;
            this.mrkr10PE.PreceedingString = "Point ";
            this.mrkr10PE.RadioGroupName = null;
            this.mrkr10PE.RadioSelected = false;
            this.mrkr10PE.Rollover = false;
            this.mrkr10PE.ShowChecked = false;
            this.mrkr10PE.ShowHasSubMenu = false;
            this.mrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr10PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr10PE.SubMenuName = null;
            this.mrkr10PE.TableName = null;
            this.mrkr10PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr10PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr10PE.Text = "Mkr 10 [OFF]";
            this.mrkr10PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr10PE.TrailingString = "";
            this.mrkr10PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr11PE
            // 
            this.mrkr11PE.ActiveItem = false;
            this.mrkr11PE.AutoSize = false;
            this.mrkr11PE.DecimalPlaces = 2;
            this.mrkr11PE.DecimalPlacesStr = "N2";
            this.mrkr11PE.DielectricVal = 1.000649;
            this.mrkr11PE.DNumericVal = 0;
            this.mrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr11PE.HasAssociatedTable = false;
            this.mrkr11PE.IsActive = false;
            this.mrkr11PE.IsOn = false;
            this.mrkr11PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr11PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr11PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr11PE.Name = "mrkr11PE";
            this.mrkr11PE.NeedRedraw = true;
            this.mrkr11PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr11PE.ParamLabel = "Mkr 11 [OFF]";
            this.mrkr11PE.ParamLabelVal = "Mkr 11 [OFF]";
            this.mrkr11PE.Position = 0;
            this.mrkr11PE.PreceedingString = "Point ";
            this.mrkr11PE.RadioGroupName = null;
            this.mrkr11PE.RadioSelected = false;
            this.mrkr11PE.Rollover = false;
            this.mrkr11PE.ShowChecked = false;
            this.mrkr11PE.ShowHasSubMenu = false;
            this.mrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr11PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr11PE.SubMenuName = null;
            this.mrkr11PE.TableName = null;
            this.mrkr11PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr11PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr11PE.Text = "Mkr 11 [OFF]";
            this.mrkr11PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr11PE.TrailingString = "";
            this.mrkr11PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr12PE
            // 
            this.mrkr12PE.ActiveItem = false;
            this.mrkr12PE.AutoSize = false;
            this.mrkr12PE.DecimalPlaces = 2;
            this.mrkr12PE.DecimalPlacesStr = "N2";
            this.mrkr12PE.DielectricVal = 1.000649;
            this.mrkr12PE.DNumericVal = 0;
            this.mrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr12PE.HasAssociatedTable = false;
            this.mrkr12PE.IsActive = false;
            this.mrkr12PE.IsOn = false;
            this.mrkr12PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr12PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr12PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr12PE.Name = "mrkr12PE";
            this.mrkr12PE.NeedRedraw = true;
            this.mrkr12PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr12PE.ParamLabel = "Mkr 12 [OFF]";
            this.mrkr12PE.ParamLabelVal = "Mkr 12 [OFF]";
            this.mrkr12PE.Position = 0;
            this.mrkr12PE.PreceedingString = "Point ";
            this.mrkr12PE.RadioGroupName = null;
            this.mrkr12PE.RadioSelected = false;
            this.mrkr12PE.Rollover = false;
            this.mrkr12PE.ShowChecked = false;
            this.mrkr12PE.ShowHasSubMenu = false;
            this.mrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr12PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr12PE.SubMenuName = null;
            this.mrkr12PE.TableName = null;
            this.mrkr12PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.mrkr12PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.mrkr12PE.Text = "Mrkr 12 [OFF]";
            this.mrkr12PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr12PE.TrailingString = "";
            this.mrkr12PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr5PE
            // 
            this.refMrkr5PE.ActiveItem = false;
            this.refMrkr5PE.AutoSize = false;
            this.refMrkr5PE.DecimalPlaces = 2;
            this.refMrkr5PE.DecimalPlacesStr = "N2";
            this.refMrkr5PE.DielectricVal = 1.000649;
            this.refMrkr5PE.DNumericVal = 0;
            this.refMrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr5PE.HasAssociatedTable = false;
            this.refMrkr5PE.IsActive = false;
            this.refMrkr5PE.IsOn = false;
            this.refMrkr5PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr5PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr5PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr5PE.Name = "refMrkr5PE";
            this.refMrkr5PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr5PE.ParamLabel = "Mkr5-Ref [OFF]";
            this.refMrkr5PE.ParamLabelVal = "Mkr5-Ref [OFF]";
            this.refMrkr5PE.Position = 0;
            this.refMrkr5PE.PreceedingString = "Point ";
            this.refMrkr5PE.RadioGroupName = null;
            this.refMrkr5PE.RadioSelected = false;
            this.refMrkr5PE.Rollover = false;
            this.refMrkr5PE.ShowChecked = false;
            this.refMrkr5PE.ShowHasSubMenu = false;
            this.refMrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr5PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr5PE.SubMenuName = null;
            this.refMrkr5PE.TableName = null;
            this.refMrkr5PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr5PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr5PE.Text = "Mkr5-Ref [OFF]";
            this.refMrkr5PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr5PE.TrailingString = "";
            this.refMrkr5PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr6PE
            // 
            this.refMrkr6PE.ActiveItem = false;
            this.refMrkr6PE.AutoSize = false;
            this.refMrkr6PE.DecimalPlaces = 2;
            this.refMrkr6PE.DecimalPlacesStr = "N2";
            this.refMrkr6PE.DielectricVal = 1.000649;
            this.refMrkr6PE.DNumericVal = 0;
            this.refMrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr6PE.HasAssociatedTable = false;
            this.refMrkr6PE.IsActive = false;
            this.refMrkr6PE.IsOn = false;
            this.refMrkr6PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr6PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr6PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr6PE.Name = "refMrkr6PE";
            this.refMrkr6PE.NeedRedraw = true;
            this.refMrkr6PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr6PE.ParamLabel = "Mkr6-Ref [OFF]";
            this.refMrkr6PE.ParamLabelVal = "Mkr6-Ref [OFF]";
            this.refMrkr6PE.Position = 0;
            this.refMrkr6PE.PreceedingString = "Point ";
            this.refMrkr6PE.RadioGroupName = null;
            this.refMrkr6PE.RadioSelected = false;
            this.refMrkr6PE.Rollover = false;
            this.refMrkr6PE.ShowChecked = false;
            this.refMrkr6PE.ShowHasSubMenu = false;
            this.refMrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr6PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr6PE.SubMenuName = null;
            this.refMrkr6PE.TableName = null;
            this.refMrkr6PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr6PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr6PE.Text = "Mkr6-Ref [OFF]";
            this.refMrkr6PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr6PE.TrailingString = "";
            this.refMrkr6PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr7PE
            // 
            this.refMrkr7PE.ActiveItem = false;
            this.refMrkr7PE.AutoSize = false;
            this.refMrkr7PE.DecimalPlaces = 2;
            this.refMrkr7PE.DecimalPlacesStr = "N2";
            this.refMrkr7PE.DielectricVal = 1.000649;
            this.refMrkr7PE.DNumericVal = 0;
            this.refMrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr7PE.HasAssociatedTable = false;
            this.refMrkr7PE.IsActive = false;
            this.refMrkr7PE.IsOn = false;
            this.refMrkr7PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr7PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr7PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr7PE.Name = "refMrkr7PE";
            this.refMrkr7PE.NeedRedraw = true;
            this.refMrkr7PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr7PE.ParamLabel = "Mkr7-Ref [OFF]";
            this.refMrkr7PE.ParamLabelVal = "Mkr7-Ref [OFF]";
            this.refMrkr7PE.Position = 0;
            this.refMrkr7PE.PreceedingString = "Point ";
            this.refMrkr7PE.RadioGroupName = null;
            this.refMrkr7PE.RadioSelected = false;
            this.refMrkr7PE.Rollover = false;
            this.refMrkr7PE.ShowChecked = false;
            this.refMrkr7PE.ShowHasSubMenu = false;
            this.refMrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr7PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr7PE.SubMenuName = null;
            this.refMrkr7PE.TableName = null;
            this.refMrkr7PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr7PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr7PE.Text = "Mkr7-Ref [OFF]";
            this.refMrkr7PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr7PE.TrailingString = "";
            this.refMrkr7PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr8PE
            // 
            this.refMrkr8PE.ActiveItem = false;
            this.refMrkr8PE.AutoSize = false;
            this.refMrkr8PE.DecimalPlaces = 2;
            this.refMrkr8PE.DecimalPlacesStr = "N2";
            this.refMrkr8PE.DielectricVal = 1.000649;
            this.refMrkr8PE.DNumericVal = 0;
            this.refMrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr8PE.HasAssociatedTable = false;
            this.refMrkr8PE.IsActive = false;
            this.refMrkr8PE.IsOn = false;
            this.refMrkr8PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr8PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr8PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr8PE.Name = "refMrkr8PE";
            this.refMrkr8PE.NeedRedraw = true;
            this.refMrkr8PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr8PE.ParamLabel = "Mkr8-Ref [OFF]";
            this.refMrkr8PE.ParamLabelVal = "Mkr8-Ref [OFF]";
            this.refMrkr8PE.Position = 0;
            this.refMrkr8PE.PreceedingString = "Point ";
            this.refMrkr8PE.RadioGroupName = null;
            this.refMrkr8PE.RadioSelected = false;
            this.refMrkr8PE.Rollover = false;
            this.refMrkr8PE.ShowChecked = false;
            this.refMrkr8PE.ShowHasSubMenu = false;
            this.refMrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr8PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr8PE.SubMenuName = null;
            this.refMrkr8PE.TableName = null;
            this.refMrkr8PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr8PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr8PE.Text = "Mkr8-Ref [OFF]";
            this.refMrkr8PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr8PE.TrailingString = "";
            this.refMrkr8PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr9PE
            // 
            this.refMrkr9PE.ActiveItem = false;
            this.refMrkr9PE.AutoSize = false;
            this.refMrkr9PE.DecimalPlaces = 2;
            this.refMrkr9PE.DecimalPlacesStr = "N2";
            this.refMrkr9PE.DielectricVal = 1.000649;
            this.refMrkr9PE.DNumericVal = 0;
            this.refMrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr9PE.HasAssociatedTable = false;
            this.refMrkr9PE.IsActive = false;
            this.refMrkr9PE.IsOn = false;
            this.refMrkr9PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr9PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr9PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr9PE.Name = "refMrkr9PE";
            this.refMrkr9PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr9PE.ParamLabel = "Mkr9-Ref [OFF]";
            this.refMrkr9PE.ParamLabelVal = "Mkr9-Ref [OFF]";
            this.refMrkr9PE.Position = 0;
            this.refMrkr9PE.PreceedingString = "Point ";
            this.refMrkr9PE.RadioGroupName = null;
            this.refMrkr9PE.RadioSelected = false;
            this.refMrkr9PE.Rollover = false;
            this.refMrkr9PE.ShowChecked = false;
            this.refMrkr9PE.ShowHasSubMenu = false;
            this.refMrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr9PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr9PE.SubMenuName = null;
            this.refMrkr9PE.TableName = null;
            this.refMrkr9PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr9PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr9PE.Text = "markerRMenuItem1";
            this.refMrkr9PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr9PE.TrailingString = "";
            this.refMrkr9PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr10PE
            // 
            this.refMrkr10PE.ActiveItem = false;
            this.refMrkr10PE.AutoSize = false;
            this.refMrkr10PE.DecimalPlaces = 2;
            this.refMrkr10PE.DecimalPlacesStr = "N2";
            this.refMrkr10PE.DielectricVal = 1.000649;
            this.refMrkr10PE.DNumericVal = 0;
            this.refMrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr10PE.HasAssociatedTable = false;
            this.refMrkr10PE.IsActive = false;
            this.refMrkr10PE.IsOn = false;
            this.refMrkr10PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr10PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr10PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr10PE.Name = "refMrkr10PE";
            this.refMrkr10PE.NeedRedraw = true;
            this.refMrkr10PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr10PE.ParamLabel = "Mkr10-Ref [OFF]";
            this.refMrkr10PE.ParamLabelVal = "Mkr10-Ref [OFF]";
            this.refMrkr10PE.Position = 0;
            this.refMrkr10PE.PreceedingString = "Point ";
            this.refMrkr10PE.RadioGroupName = null;
            this.refMrkr10PE.RadioSelected = false;
            this.refMrkr10PE.Rollover = false;
            this.refMrkr10PE.ShowChecked = false;
            this.refMrkr10PE.ShowHasSubMenu = false;
            this.refMrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr10PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr10PE.SubMenuName = null;
            this.refMrkr10PE.TableName = null;
            this.refMrkr10PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr10PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr10PE.Text = "markerRMenuItem1";
            this.refMrkr10PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr10PE.TrailingString = "";
            this.refMrkr10PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr11PE
            // 
            this.refMrkr11PE.ActiveItem = false;
            this.refMrkr11PE.AutoSize = false;
            this.refMrkr11PE.DecimalPlaces = 2;
            this.refMrkr11PE.DecimalPlacesStr = "N2";
            this.refMrkr11PE.DielectricVal = 1.000649;
            this.refMrkr11PE.DNumericVal = 0;
            this.refMrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr11PE.HasAssociatedTable = false;
            this.refMrkr11PE.IsActive = false;
            this.refMrkr11PE.IsOn = false;
            this.refMrkr11PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr11PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr11PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr11PE.Name = "refMrkr11PE";
            this.refMrkr11PE.NeedRedraw = true;
            this.refMrkr11PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr11PE.ParamLabel = "Mkr11-Ref [OFF]";
            this.refMrkr11PE.ParamLabelVal = "Mkr11-Ref [OFF]";
            this.refMrkr11PE.Position = 0;
            this.refMrkr11PE.PreceedingString = "Point ";
            this.refMrkr11PE.RadioGroupName = null;
            this.refMrkr11PE.RadioSelected = false;
            this.refMrkr11PE.Rollover = false;
            this.refMrkr11PE.ShowChecked = false;
            this.refMrkr11PE.ShowHasSubMenu = false;
            this.refMrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr11PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr11PE.SubMenuName = null;
            this.refMrkr11PE.TableName = null;
            this.refMrkr11PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr11PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr11PE.Text = "markerRMenuItem1";
            this.refMrkr11PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr11PE.TrailingString = "";
            this.refMrkr11PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr12PE
            // 
            this.refMrkr12PE.ActiveItem = false;
            this.refMrkr12PE.AutoSize = false;
            this.refMrkr12PE.DecimalPlaces = 2;
            this.refMrkr12PE.DecimalPlacesStr = "N2";
            this.refMrkr12PE.DielectricVal = 1.000649;
            this.refMrkr12PE.DNumericVal = 0;
            this.refMrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr12PE.HasAssociatedTable = false;
            this.refMrkr12PE.IsActive = false;
            this.refMrkr12PE.IsOn = false;
            this.refMrkr12PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr12PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr12PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr12PE.Name = "refMrkr12PE";
            this.refMrkr12PE.NeedRedraw = true;
            this.refMrkr12PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr12PE.ParamLabel = "Mkr12-Ref [OFF]";
            this.refMrkr12PE.ParamLabelVal = "Mkr12-Ref [OFF]";
            this.refMrkr12PE.Position = 0;
            this.refMrkr12PE.PreceedingString = "Point ";
            this.refMrkr12PE.RadioGroupName = null;
            this.refMrkr12PE.RadioSelected = false;
            this.refMrkr12PE.Rollover = false;
            this.refMrkr12PE.ShowChecked = false;
            this.refMrkr12PE.ShowHasSubMenu = false;
            this.refMrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr12PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr12PE.SubMenuName = null;
            this.refMrkr12PE.TableName = null;
            this.refMrkr12PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Comma;
            this.refMrkr12PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Type_B;
            this.refMrkr12PE.Text = "markerRMenuItem1";
            this.refMrkr12PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr12PE.TrailingString = "";
            this.refMrkr12PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrSelectionStartGrpSeparator
            // 
            this.mrkrSelectionStartGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.mrkrSelectionStartGrpSeparator.Name = "mrkrSelectionStartGrpSeparator";
            this.mrkrSelectionStartGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // Marker2CwMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "Marker2CwMenuVectorStar";
            this.Name = "Marker2CwMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [CW-2]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
