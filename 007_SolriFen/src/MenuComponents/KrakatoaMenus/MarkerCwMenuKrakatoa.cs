/*
 * Runs the CW marker menu that shows markers 1–4 and the reference marker of the active trace.
 * Each of the four markers has two items: an absolute-position item and a delta-to-reference item.
 * Only one set is visible at a time, chosen by the collection's delta reference mode.
 * SubscribeEvents caches the active trace's marker collection and attaches handlers only for
 * PhaseCenter and GroupDelay marker types; for other types it hands control to another menu. While
 * attached, collection events update on/active state and positions, and clicks and numeric edits
 * write back to the collection and set SendCommit. Handlers must be detached through
 * UnsubscribeIfNeeded before the cached collection is replaced, because detaching works on
 * whatever collection is currently cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.Utilities;


using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.Utilities.Terminator;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Implementation for CW Marker Menu.
    /// </summary>
    public class MarkerCwMenuKrakatoa : BaseMenuControl
    {
        private AC_MiddleTierPublic.MTEnum.MarkerEnum   activeMrkNum;
        /// <summary>
        /// Cached copy of the active trace's marker collection. SubscribeEvents replaces it on
        /// every call, and the event handlers are attached to this instance.
        /// </summary>
        private AC_MiddleTierPublic.IMarkerCollection   mrkrCollection = null;
        private AC_MiddleTierPublic.IMarker             activeMarker = null;
        /// <summary>
        /// Local mirror of the collection's DeltaRefMode. It decides whether the absolute items or
        /// the delta items are shown and updated.
        /// </summary>
        private bool                        refMode = false;
        private bool                        anyMarkerOn = false;
        private bool                        cwMode = false;
        /// <summary>
        /// True only while the handlers from SubscribeEvents are attached to the cached collection.
        /// It keeps UnsubscribeIfNeeded from detaching twice or detaching from a collection that
        /// was never subscribed.
        /// </summary>
        private bool                        subscribeEvent = false;
        /// <summary>
        /// Kept separately from the collection so the MarkerType setter can tell whether a change
        /// event really changed the type.
        /// </summary>
        private MarkerTypeEnum              markerType = MarkerTypeEnum.Regular;

        private ToolStripSeparator mrkr1PESeparator;
        private ToolStripSeparator mrkr2PESeparator;
        private ToolStripSeparator mrkr3PESeparator;
        private ToolStripSeparator mrkr4PESeparator;
        private SubRMenuItem moreMarkerSub;
        private ToolStripSeparator moreMarkerSubSeparator;
        private GroupSeparator mrkrGrpSeparator;
        private SubRMenuItem mrkrSetupSub;
        private ToolStripSeparator mrkrSetupSubSeparator;        
        /// <summary>
        /// Absolute-position items for markers 1–4. They share menu slots with refMrkr1PE to
        /// refMrkr4PE, and only one of each pair is visible.
        /// </summary>
        private MarkerRMenuItem mrkr1PE;
        private MarkerRMenuItem mrkr2PE;
        private MarkerRMenuItem mrkr3PE;
        private MarkerRMenuItem mrkr4PE;
        /// <summary>
        /// The reference marker has a single item that stays visible in both modes. Both item
        /// lookups return it for MarkerEnum.RefMarker.
        /// </summary>
        private MarkerRMenuItem mrkrRefPE;
        private ToolStripSeparator mrkrRefPESeparator;
        /// <summary>
        /// Delta items shown in place of mrkr1PE to mrkr4PE when delta reference mode is on. Their
        /// designer minimum is negative, so a delta can go below zero.
        /// </summary>
        private MarkerRMenuItem refMrkr1PE;
        private MarkerRMenuItem refMrkr2PE;
        private MarkerRMenuItem refMrkr3PE;
        private MarkerRMenuItem refMrkr4PE;
        private GroupSeparator mrkrsGrpSeparator;
        private SubRMenuItem mrkrSearchSub;
        private ToolStripSeparator mrkrSearchSubSeparator;

        /// <summary>
        /// Hidden by the constructor together with its separator.
        /// </summary>
        private SubRMenuItem markerFuncSub;
        private ToolStripSeparator markerFuncSubSeparator;

        /// <summary>
        /// Sets the same visibility as HandleRefModeChange but copies no state and reads no
        /// positions. That lets the constructor use it before any marker collection exists.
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

        public MarkerCwMenuKrakatoa()
        {
            InitializeComponent();
            refMode = false;
            // Uses the refMode field rather than the RefMode property. The property getter reads
            // MarkerCollection, which is still null at this point.
            SetMrkrVisible(refMode);
            markerFuncSub.Visible = false;
            markerFuncSubSeparator.Visible = false;
        }

        private bool CwMode
        {
            get { return cwMode; }
            set { cwMode = value; }
        }

        /// <summary>
        /// Kept current by IsAnyMarkerOnChangeEvent. HandleMarkerOnEvent uses it to decide whether
        /// to refresh positions when no marker is on.
        /// </summary>
        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set { anyMarkerOn = value;}
        }

        /// <summary>
        /// The getter quietly resyncs refMode from the collection's DeltaRefMode without changing
        /// visibility, and it needs a non-null MarkerCollection. The setter always runs
        /// HandleRefModeChange, even when the value does not change.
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
        /// Setting this always runs HandleActiveMarkerEvent, even when the value is unchanged.
        /// Assigning it is therefore how the highlighted item is refreshed.
        /// </summary>
        private MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }
            set
            {
                activeMrkNum = value;
                HandleActiveMarkerEvent(activeMrkNum);
            }
        }

        private bool CheckIfActiveMrkInMenu(MarkerEnum markerNum)
        {
            bool ret = false;

            // && binds tighter than ||, so this reads as (Marker_1..Marker_4) or RefMarker. The
            // range test depends on Marker_1 to Marker_4 being consecutive enum values.
            if ((markerNum >= MarkerEnum.Marker_1) && (markerNum <= MarkerEnum.Marker_4) ||
                (markerNum == MarkerEnum.RefMarker))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Markers outside this menu are ignored here, so the active-item highlight is left
        /// unchanged for them.
        /// </summary>
        private void SetActiveMrkNum(MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        /// <summary>
        /// The setter acts only on a real change. PhaseCenter and GroupDelay stay in this menu and
        /// get new units; IndexBased and every other type detach the handlers and switch to another
        /// menu.
        /// </summary>
        private MarkerTypeEnum MarkerType
        {
            get { return markerType; }
            set
            {
                if (markerType != value)
                {
                    markerType = value;

                    switch (markerType)
                    {
                        case MarkerTypeEnum.PhaseCenter:
                        case MarkerTypeEnum.GroupDelay:
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                        case MarkerTypeEnum.IndexBased:
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerIndexBasedMenu");
                            break;
                        default:
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerMenuKrakatoa");
                            break;
                    }
                }
            }
        }

        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
			// Maps the marker type to the unit shown on the items. For example, Noise gives Hz,
			// and any type not listed falls to Degree.
			TerminatorType t = TerminatorType.DbOnly;
                    switch (MarkerType)
                    {
                        case MarkerTypeEnum.Regular:
                            t = TerminatorType.DbOnly;
                            break;
                        case MarkerTypeEnum.PhaseCenter:
                        case MarkerTypeEnum.Dac:
                        case MarkerTypeEnum.GroupDelay:
                            t = TerminatorType.Picosecond;
                            break;
                        case MarkerTypeEnum.Noise:
                            t = TerminatorType.Hz;
                            break;
                        case MarkerTypeEnum.MetricDistance:
                            t = TerminatorType.VariableMetric;
                            break;
                        case MarkerTypeEnum.InverseDistance:
                            t = TerminatorType.Variable;
                            break;
                        default:
                            t = TerminatorType.Degree;
                            break;
                    }

                    // Only Dac forces zero decimal places and a "Dac# " prefix. Other types clear
                    // the prefix (replacing the designer's "Point ") and leave decimal places
                    // unchanged.
                    if (markerType == MarkerTypeEnum.Dac)
                    {
                        AssignDecimalPlaces(0);
                        AssignPreceedingString("Dac# ");
                    }
                    else
                    {
                        AssignPreceedingString("");
                    }

                    // Applies the unit to every marker item on the strip, including hidden ones.
                    // This keeps both item sets ready whenever the mode changes.
                    foreach (ToolStripItem item in rMenuStrip.Items)
                    {
                        if (item is MarkerRMenuItem)
                        {
                            MarkerRMenuItem mItem = (MarkerRMenuItem)item;
                            mItem.TerminatorType = t;
                        }
                    }

        }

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
        /// Acts on the active trace's collection directly rather than on the cached
        /// MarkerCollection.
        /// </summary>
        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }

        protected override void HandleSubClick(SolriFen.MenuComponents.BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    MarkerRMenuItem mitem = (MarkerRMenuItem)item;

                    // The mapping depends on the item Name strings set in InitializeComponent. A
                    // name that matches no case leaves mnum as Unknown.
                    string mname = mitem.Name;
                    MarkerEnum mnum = MarkerEnum.Unknown;

                    switch (mname)
                    {
                        case "mrkr1PE":
                        case "refMrkr1PE":
                            {
                                mnum = MarkerEnum.Marker_1;
                                break;
                            }
                        case "mrkr2PE":
                        case "refMrkr2PE":
                            {
                                mnum = MarkerEnum.Marker_2;
                                break;
                            }
                        case "mrkr3PE":
                        case "refMrkr3PE":
                            {
                                mnum = MarkerEnum.Marker_3;
                                break;
                            }
                        case "mrkr4PE":
                        case "refMrkr4PE":
                            {
                                mnum = MarkerEnum.Marker_4;
                                break;
                            }
                        case "mrkrRefPE":
                            {
                                mnum = MarkerEnum.RefMarker;
                                break;
                            }
                    }

                    // The click cycles through states. A marker that is off is turned on; an on
                    // but inactive marker becomes the active one; clicking the active marker turns
                    // it off.
                    if (mitem.IsOn)
                    {
                        if (mitem.IsActive)
                        {
                            ActiveTrace.MarkerCollection[mnum].IsOn = false;
                        }
                        else
                        {
                            ActiveTrace.MarkerCollection.ActiveMarkerNum = mnum;
                        }
                    }
                    else
                    {
                        ActiveTrace.MarkerCollection[mnum].IsOn = true;
                    }
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog(e);                
                }
                finally
                {
                    // Set in finally, so a commit is requested even when the collection call
                    // throws and the error is logged.
                    SendCommit = true;
                }
            }
        }

        protected override void updateLocalVariables()
        {
            // Goes through the RefMode setter, so visibility, item-state copying and position
            // refresh happen before the loop below overwrites the state.
            RefMode = MarkerCollection.DeltaRefMode;
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;

            MarkerEnum enm = MarkerEnum.Marker_1;

            // Steps the enum with + 1, which depends on Marker_1 to Marker_4 being consecutive.
            // Both items of each pair are filled in whichever set is visible, so switching modes
            // later shows current values.
            for (enm = MarkerEnum.Marker_1; enm <= MarkerEnum.Marker_4; enm = enm + 1)
            {
                IMarkerRMenuItem targetItem = GetWorkingMrkr(enm);
                targetItem.IsOn = MarkerCollection[enm].IsOn;
                targetItem.IsActive = MarkerCollection[enm].IsActive;
                targetItem.Position = MarkerCollection[enm].MarkerDataPointValue;

                // The delta item copies on/active from the absolute item but shows
                // DeltaMarkerDataPointValue instead of the absolute position.
                IMarkerRMenuItem refItem = GetDeltaRefWorkingMrkr(enm);
                refItem.IsOn = targetItem.IsOn;
                refItem.IsActive = targetItem.IsActive;
                refItem.Position = MarkerCollection[enm].DeltaMarkerDataPointValue;
            }

            // The reference marker has only its absolute item, so GetWorkingMrkr returns mrkrRefPE
            // for it.
            enm = MarkerEnum.RefMarker;
            IMarkerRMenuItem refTargetItem = GetWorkingMrkr(enm);
            refTargetItem.IsOn = MarkerCollection[enm].IsOn;
            refTargetItem.IsActive = MarkerCollection[enm].IsActive;
            refTargetItem.Position = MarkerCollection[enm].MarkerDataPointValue;

            // Assigning through the property runs HandleActiveMarkerEvent, which highlights the
            // item. ActiveMarker is then set again from the collection.
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
            ActiveMarker = MarkerCollection.ActiveMarker;
        }

        private bool CheckIfUsingIndexBase()
        {
            bool ret = false;          
            
            // Returns true for frequency sweeps only when CW is on and no DAC sweep is running.
            // List sweeps always return true, discrete segmented sweeps return true, and every
            // other sweep type returns false.
            switch (CurrentApp.SweepType)
            {
                case SweepTypeEnum.LinearFrequency:
                case SweepTypeEnum.LogFrequency:
                    if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                        ret = true;
                    break;
                case SweepTypeEnum.List:
                    ret = true;
                    break;
                case SweepTypeEnum.Segmented:
                    if (ActiveChannel.HorizontalSweepType == SegSweepType.Discrete)
                        ret = true;
                    break;
                default:
                    break;
            }
            return ret;
        }

        // this menu only use in CW modes, but just in case we stop working some day in the future.
        private bool IsInCwOrIndexedBase()
        {
            bool ret = true;
            return ret;        
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Handlers are removed from the collection they were attached to before the cached
            // collection is re-read from the active trace, which happens on every call.
            UnsubscribeIfNeeded();
            MarkerCollection = ActiveTrace.MarkerCollection;
            // Assigns the field rather than MarkerType, which skips the setter. No terminator
            // update or menu switch comes from this line; the switch below decides the menu.
            markerType = MarkerCollection.MarkerType;

            if (subscribe)
            {
                switch (markerType)
                {
                    case MarkerTypeEnum.PhaseCenter:
                    case MarkerTypeEnum.GroupDelay:
                            
                        // The same handlers, including the five per-marker IsOn handlers below,
                        // must be removed in UnsubscribeIfNeeded, or the old collection keeps
                        // calling into this menu.
                        MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                        for (MarkerEnum enm = MarkerEnum.Marker_1; enm <= MarkerEnum.Marker_4; enm = enm + 1)
                        {
                            MarkerCollection[enm].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_MarkerIsOnEvent);
                        }

                        MarkerCollection[MarkerEnum.RefMarker].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);

                        // Pulls the current state once after attaching, so the menu is correct
                        // before any event arrives.
                        updateLocalVariables();
                        subscribeEvent = true;

                        break;
                    // Marker types this menu does not display leave without attaching handlers, so
                    // subscribeEvent stays false.
                    case MarkerTypeEnum.IndexBased:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerIndexBasedMenu");
                        break;
                    default:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerMenuKrakatoa");
                        break;
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                // Removing with a new delegate works because delegates compare equal when target
                // and method match.
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                for (MarkerEnum enm = MarkerEnum.Marker_1; enm <= MarkerEnum.Marker_4; enm = enm + 1)
                {
                    MarkerCollection[enm].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_MarkerIsOnEvent);
                }

                MarkerCollection[MarkerEnum.RefMarker].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenuKrakatoa_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);

                // Cleared only after detaching, so a later SubscribeEvents can attach again.
                subscribeEvent = false;
            }
        }

        private void HandleActiveMarkerEvent(MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                IMarkerRMenuItem eItem;

                // For RefMarker both lookups return mrkrRefPE, so the mode only affects markers
                // 1–4.
                if (!RefMode)
                    eItem = GetWorkingMrkr(markerNum);
                else
                    eItem = GetDeltaRefWorkingMrkr(markerNum);
                
                // Clears all nine flags before setting one, so at most one item shows as active.
                mrkr1PE.IsActive = mrkr2PE.IsActive = mrkr3PE.IsActive = mrkr4PE.IsActive = mrkrRefPE.IsActive =
                    refMrkr1PE.IsActive = refMrkr2PE.IsActive = refMrkr3PE.IsActive = refMrkr4PE.IsActive = false;
                eItem.IsActive = true;
                ActiveMarker = MarkerCollection.ActiveMarker;

                // Only an item that is on is handed to HandleNumericClick. An active marker that
                // is off stays highlighted but is not given to the numeric handler.
                if (eItem.IsOn)
                    HandleNumericClick((NumericRMenuItem)eItem);
            }
            else
            {
                // The active marker is outside this menu, so the highlight is cleared. Only the
                // first active pair found in the order 1, 2, 3, 4, reference is cleared, which is
                // enough while at most one item is active.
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

        private void HandleMarkerOnEvent(MarkerEnum markerNum, bool isActive, bool on)
        {
          
            IMarkerRMenuItem eItem;

            // Reads RefMode through its getter, which may resync refMode from the collection
            // before the item set is chosen.
            if (!RefMode)
                eItem = GetWorkingMrkr(markerNum);
            else
                eItem = GetDeltaRefWorkingMrkr(markerNum);
            
            eItem.IsOn = on;
            eItem.IsActive = isActive;

            // Positions are refreshed only when the changed marker is active or no marker is on.
            // The refresh covers markers 1–4 and does not update mrkrRefPE's position.
            if (isActive || !AnyMarkerOn)
            {
                if (!RefMode)
                    UpdateAllMarkerPosition();
                else
                    UpdateAllMarkerRefPosition();
            
                UpdateTextBox();
            }
        }

        private IMarkerRMenuItem GetWorkingMrkr(MarkerEnum markerNum)
        {
            // Any marker number not handled below falls back to mrkr1PE rather than returning
            // null.
            IMarkerRMenuItem workingItem = mrkr1PE;

            switch(markerNum)
            {
                case MarkerEnum.Marker_1:
                    workingItem = mrkr1PE;
                    break;
                case MarkerEnum.Marker_2:
                    workingItem = mrkr2PE;
                    break;
                case MarkerEnum.Marker_3:
                    workingItem = mrkr3PE;
                    break;
                case MarkerEnum.Marker_4:
                    workingItem = mrkr4PE;
                    break;
                case MarkerEnum.RefMarker:
                    workingItem = mrkrRefPE;
                    break;
            }
            return workingItem;
        }

        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MarkerEnum markerNum)
        {
            // Any marker number not handled below falls back to refMrkr1PE.
            IMarkerRMenuItem workingItem = refMrkr1PE;

            switch (markerNum)
            {
                case MarkerEnum.Marker_1:
                    workingItem = refMrkr1PE;
                    break;
                case MarkerEnum.Marker_2:
                    workingItem = refMrkr2PE;
                    break;
                case MarkerEnum.Marker_3:
                    workingItem = refMrkr3PE;
                    break;
                case MarkerEnum.Marker_4:
                    workingItem = refMrkr4PE;
                    break;
                case MarkerEnum.RefMarker:
                    workingItem = mrkrRefPE;
                    break;
            }
            return workingItem;
        }

        private void UpdateAllMarkerRefPosition()
        {
            refMrkr1PE.Position = MarkerCollection[MarkerEnum.Marker_1].DeltaMarkerDataPointValue;
            refMrkr2PE.Position = MarkerCollection[MarkerEnum.Marker_2].DeltaMarkerDataPointValue;
            refMrkr3PE.Position = MarkerCollection[MarkerEnum.Marker_3].DeltaMarkerDataPointValue;
            refMrkr4PE.Position = MarkerCollection[MarkerEnum.Marker_4].DeltaMarkerDataPointValue;
        }

        private void UpdateAllMarkerPosition()
        {
            mrkr1PE.Position = MarkerCollection[MarkerEnum.Marker_1].MarkerDataPointValue;
            mrkr2PE.Position = MarkerCollection[MarkerEnum.Marker_2].MarkerDataPointValue;
            mrkr3PE.Position = MarkerCollection[MarkerEnum.Marker_3].MarkerDataPointValue;
            mrkr4PE.Position = MarkerCollection[MarkerEnum.Marker_4].MarkerDataPointValue;
        }

        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            // Copies only on and active state. Positions differ between the two sets, so callers
            // re-read them from the collection afterwards.
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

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

                // Copies state from the outgoing absolute items into the delta items before
                // loading delta positions.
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

                // Copies state back from the delta items into the absolute items before loading
                // absolute positions.
                CloneMarker(mrkr1PE, refMrkr1PE);
                CloneMarker(mrkr2PE, refMrkr2PE);
                CloneMarker(mrkr3PE, refMrkr3PE);
                CloneMarker(mrkr4PE, refMrkr4PE);
 
                UpdateAllMarkerPosition();
            }
        }

        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MarkerTypeEnum> e)
        {
            // Goes through the MarkerType setter, which can detach the handlers and switch menus
            // while this event is still being handled.
            MarkerType = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            MarkerEnum markerNum = e.MarkerNum;

            // Changes for markers outside this menu are ignored, so the text box is not refreshed
            // for them.
            if (markerNum >= MarkerEnum.Marker_1 && markerNum <= MarkerEnum.Marker_4 || markerNum == MarkerEnum.RefMarker)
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
  
        private void SetMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {
             switch(markerNum)
            {
                case MarkerEnum.Marker_1:
                    mrkr1PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.Marker_2:
                    mrkr2PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.Marker_3:
                    mrkr3PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.Marker_4:
                    mrkr4PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.RefMarker:
                    mrkrRefPE.Position = e.Marker.MarkerDataPointValue;
                    break;
            }
        }

        private void SetRefMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MarkerEnum.Marker_1:
                    refMrkr1PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.Marker_2:
                    refMrkr2PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.Marker_3:
                    refMrkr3PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.Marker_4:
                    refMrkr4PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.RefMarker:
                    // In delta mode a reference marker move also re-reads all four delta values.
                    // Its own item still shows its absolute position.
                    mrkrRefPE.Position = e.Marker.MarkerDataPointValue;
                    UpdateAllMarkerRefPosition();
                    break;
            }
        }

        private void MarkerMenuKrakatoa_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        private void MarkerMenuKrakatoa_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            // Turning the reference marker on enters delta mode and turning it off leaves it. The
            // RefMode setter swaps the item sets before HandleMarkerOnEvent picks which one to
            // update.
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MarkerEnum> e)
        {
            MarkerEnum markerNum = e.ParamValue;

            // A marker outside this menu becoming active sends the user to Marker2CwMenu.
            // PrevMenuName is then set so that menu returns here.
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
            else
            {
                changeMenuIgnoreTextBox("Marker2CwMenu", true);
                NextMenuName = "Marker2CwMenu";
                MenuCollections["Marker2CwMenu"].PrevMenuName = MenuName;
            }        
        }

        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            // Both casts assume the sender is one of the nine marker items, which are the only
            // items wired to this handler in InitializeComponent.
            SolriFen.Events.NumericItemEvent args = (SolriFen.Events.NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;

            try
            {
                // The value is written to the collection's active marker, not to the marker of the
                // item that raised the event. With no active marker, nothing is written.
                if (ActiveMarker != null)
                {
                    if (!RefMode)
                        ActiveMarker.MarkerDataPointValue = (float)args.DNumericVal;
                    else
                    {
                        // In delta mode the reference marker still takes an absolute position,
                        // while markers 1–4 take a delta from it.
                        if (ActiveMarker.MarkerNum == MarkerEnum.RefMarker)
                        {
                            ActiveMarker.MarkerDataPointValue = (float)args.DNumericVal;
                        }
                        else
                        {
                            // The double entered is narrowed to float before it is stored.
                            ActiveMarker.DeltaMarkerDataPointValue = (float)args.DNumericVal;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures go only to the console. SendCommit is still set in finally.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #region designerCode

        /// <summary>
        /// Stays null unless the designer adds components that need disposal, in which case Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes owned components only when called from Dispose(), not from a finalizer. The
            // base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mrkr1PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr2PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr3PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.mrkr4PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkrGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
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
            this.mrkrSearchSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.markerFuncSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.markerFuncSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Markers [CW-1]";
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
            this.rMenuStrip.Size = new System.Drawing.Size(182, 861);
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
            this.mrkr1PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr2PESeparator
            // 
            this.mrkr2PESeparator.Name = "mrkr2PESeparator";
            this.mrkr2PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr3PESeparator
            // 
            this.mrkr3PESeparator.Name = "mrkr3PESeparator";
            this.mrkr3PESeparator.Size = new System.Drawing.Size(180, 6);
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
            this.moreMarkerSub.ShowChecked = false;
            this.moreMarkerSub.ShowHasSubMenu = true;
            this.moreMarkerSub.Size = new System.Drawing.Size(198, 58);
            this.moreMarkerSub.SubMenuName = "Marker2CwMenu";
            this.moreMarkerSub.TableName = null;
            this.moreMarkerSub.Text = "More Markers";
            this.moreMarkerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkr4PESeparator
            // 
            this.mrkr4PESeparator.Name = "mrkr4PESeparator";
            this.mrkr4PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // moreMarkerSubSeparator
            // 
            this.moreMarkerSubSeparator.Name = "moreMarkerSubSeparator";
            this.moreMarkerSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkrGrpSeparator
            // 
            this.mrkrGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.mrkrGrpSeparator.Name = "mrkrGrpSeparator";
            this.mrkrGrpSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.mrkrSetupSub.ShowChecked = false;
            this.mrkrSetupSub.ShowHasSubMenu = true;
            this.mrkrSetupSub.Size = new System.Drawing.Size(198, 58);
            this.mrkrSetupSub.SubMenuName = "MarkerSetupMenu";
            this.mrkrSetupSub.TableName = null;
            this.mrkrSetupSub.Text = "Mrkr. Functions";
            this.mrkrSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkrSetupSubSeparator
            // 
            this.mrkrSetupSubSeparator.Name = "mrkrSetupSubSeparator";
            this.mrkrSetupSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr1PE
            // 
            this.mrkr1PE.ActiveItem = false;
            this.mrkr1PE.AutoSize = false;
            this.mrkr1PE.DecimalPlaces = 2;
            this.mrkr1PE.DecimalPlacesStr = "N2";
            this.mrkr1PE.DielectricVal = 1.000649D;
            this.mrkr1PE.DNumericVal = 0D;
            this.mrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr1PE.HasAssociatedTable = false;
            this.mrkr1PE.IsActive = false;
            this.mrkr1PE.IsOn = false;
            this.mrkr1PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr1PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr1PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr1PE.Name = "mrkr1PE";
            this.mrkr1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr1PE.ParamLabel = "Mkr 1 [OFF]";
            this.mrkr1PE.Position = 0D;
            this.mrkr1PE.PreceedingString = "Point ";
            this.mrkr1PE.RadioGroupName = null;
            this.mrkr1PE.RadioSelected = false;
            this.mrkr1PE.ShowChecked = false;
            this.mrkr1PE.ShowHasSubMenu = false;
            this.mrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr1PE.SubMenuName = null;
            this.mrkr1PE.TableName = null;
            this.mrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.mrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.mrkr1PE.Text = "Mkr 1 [OFF]";
            this.mrkr1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr1PE.TrailingString = "";
            this.mrkr1PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr2PE
            // 
            this.mrkr2PE.ActiveItem = false;
            this.mrkr2PE.AutoSize = false;
            this.mrkr2PE.DecimalPlaces = 2;
            this.mrkr2PE.DecimalPlacesStr = "N2";
            this.mrkr2PE.DielectricVal = 1.000649D;
            this.mrkr2PE.DNumericVal = 0D;
            this.mrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr2PE.HasAssociatedTable = false;
            this.mrkr2PE.IsActive = false;
            this.mrkr2PE.IsOn = false;
            this.mrkr2PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr2PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr2PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr2PE.Name = "mrkr2PE";
            this.mrkr2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr2PE.ParamLabel = "Mkr 2 [OFF]";
            this.mrkr2PE.Position = 0D;
            this.mrkr2PE.PreceedingString = "Point ";
            this.mrkr2PE.RadioGroupName = null;
            this.mrkr2PE.RadioSelected = false;
            this.mrkr2PE.ShowChecked = false;
            this.mrkr2PE.ShowHasSubMenu = false;
            this.mrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr2PE.SubMenuName = null;
            this.mrkr2PE.TableName = null;
            this.mrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.mrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.mrkr2PE.Text = "Mkr 2 [OFF]";
            this.mrkr2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr2PE.TrailingString = "";
            this.mrkr2PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr3PE
            // 
            this.mrkr3PE.ActiveItem = false;
            this.mrkr3PE.AutoSize = false;
            this.mrkr3PE.DecimalPlaces = 2;
            this.mrkr3PE.DecimalPlacesStr = "N2";
            this.mrkr3PE.DielectricVal = 1.000649D;
            this.mrkr3PE.DNumericVal = 0D;
            this.mrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr3PE.HasAssociatedTable = false;
            this.mrkr3PE.IsActive = false;
            this.mrkr3PE.IsOn = false;
            this.mrkr3PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr3PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr3PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr3PE.Name = "mrkr3PE";
            this.mrkr3PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr3PE.ParamLabel = "Mkr 3 [OFF]";
            this.mrkr3PE.Position = 0D;
            this.mrkr3PE.PreceedingString = "Point ";
            this.mrkr3PE.RadioGroupName = null;
            this.mrkr3PE.RadioSelected = false;
            this.mrkr3PE.ShowChecked = false;
            this.mrkr3PE.ShowHasSubMenu = false;
            this.mrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr3PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr3PE.SubMenuName = null;
            this.mrkr3PE.TableName = null;
            this.mrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.mrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.mrkr3PE.Text = "Mkr 3 [OFF]";
            this.mrkr3PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr3PE.TrailingString = "";
            this.mrkr3PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr4PE
            // 
            this.mrkr4PE.ActiveItem = false;
            this.mrkr4PE.AutoSize = false;
            this.mrkr4PE.DecimalPlaces = 2;
            this.mrkr4PE.DecimalPlacesStr = "N2";
            this.mrkr4PE.DielectricVal = 1.000649D;
            this.mrkr4PE.DNumericVal = 0D;
            this.mrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr4PE.HasAssociatedTable = false;
            this.mrkr4PE.IsActive = false;
            this.mrkr4PE.IsOn = false;
            this.mrkr4PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr4PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr4PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr4PE.Name = "mrkr4PE";
            this.mrkr4PE.NeedRedraw = true;
            this.mrkr4PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr4PE.ParamLabel = "Mkr 4 [OFF]";
            this.mrkr4PE.Position = 0D;
            this.mrkr4PE.PreceedingString = "Point ";
            this.mrkr4PE.RadioGroupName = null;
            this.mrkr4PE.RadioSelected = false;
            this.mrkr4PE.ShowChecked = false;
            this.mrkr4PE.ShowHasSubMenu = false;
            this.mrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr4PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr4PE.SubMenuName = null;
            this.mrkr4PE.TableName = null;
            this.mrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.mrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.mrkr4PE.Text = "Mkr 4 [OFF]";
            this.mrkr4PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr4PE.TrailingString = "";
            this.mrkr4PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrRefPE
            // 
            this.mrkrRefPE.ActiveItem = false;
            this.mrkrRefPE.AutoSize = false;
            this.mrkrRefPE.DecimalPlaces = 2;
            this.mrkrRefPE.DecimalPlacesStr = "N2";
            this.mrkrRefPE.DielectricVal = 1.000649D;
            this.mrkrRefPE.DNumericVal = 0D;
            this.mrkrRefPE.ForeColor = System.Drawing.Color.Black;
            this.mrkrRefPE.HasAssociatedTable = false;
            this.mrkrRefPE.IsActive = false;
            this.mrkrRefPE.IsOn = false;
            this.mrkrRefPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkrRefPE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkrRefPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkrRefPE.Name = "mrkrRefPE";
            this.mrkrRefPE.NeedRedraw = true;
            this.mrkrRefPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkrRefPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrRefPE.ParamLabel = "Ref. Mkr [OFF]";
            this.mrkrRefPE.Position = 0D;
            this.mrkrRefPE.PreceedingString = "Point ";
            this.mrkrRefPE.RadioGroupName = null;
            this.mrkrRefPE.RadioSelected = false;
            this.mrkrRefPE.ShowChecked = false;
            this.mrkrRefPE.ShowHasSubMenu = false;
            this.mrkrRefPE.Size = new System.Drawing.Size(198, 58);
            this.mrkrRefPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkrRefPE.SubMenuName = null;
            this.mrkrRefPE.TableName = null;
            this.mrkrRefPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.mrkrRefPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.mrkrRefPE.Text = "Ref. Mkr [OFF]";
            this.mrkrRefPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkrRefPE.TrailingString = "";
            this.mrkrRefPE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrRefPESeparator
            // 
            this.mrkrRefPESeparator.Name = "mrkrRefPESeparator";
            this.mrkrRefPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // refMrkr1PE
            // 
            this.refMrkr1PE.ActiveItem = false;
            this.refMrkr1PE.AutoSize = false;
            this.refMrkr1PE.DecimalPlaces = 2;
            this.refMrkr1PE.DecimalPlacesStr = "N2";
            this.refMrkr1PE.DielectricVal = 1.000649D;
            this.refMrkr1PE.DNumericVal = 0D;
            this.refMrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr1PE.HasAssociatedTable = false;
            this.refMrkr1PE.IsActive = false;
            this.refMrkr1PE.IsOn = false;
            this.refMrkr1PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr1PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr1PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr1PE.Name = "refMrkr1PE";
            this.refMrkr1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr1PE.ParamLabel = "Mkr1-Ref [OFF]";
            this.refMrkr1PE.Position = 0D;
            this.refMrkr1PE.PreceedingString = "Point ";
            this.refMrkr1PE.RadioGroupName = null;
            this.refMrkr1PE.RadioSelected = false;
            this.refMrkr1PE.ShowChecked = false;
            this.refMrkr1PE.ShowHasSubMenu = false;
            this.refMrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr1PE.SubMenuName = null;
            this.refMrkr1PE.TableName = null;
            this.refMrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.refMrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.refMrkr1PE.Text = "Mkr1-Ref [OFF]";
            this.refMrkr1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr1PE.TrailingString = "";
            this.refMrkr1PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr2PE
            // 
            this.refMrkr2PE.ActiveItem = false;
            this.refMrkr2PE.AutoSize = false;
            this.refMrkr2PE.DecimalPlaces = 2;
            this.refMrkr2PE.DecimalPlacesStr = "N2";
            this.refMrkr2PE.DielectricVal = 1.000649D;
            this.refMrkr2PE.DNumericVal = 0D;
            this.refMrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr2PE.HasAssociatedTable = false;
            this.refMrkr2PE.IsActive = false;
            this.refMrkr2PE.IsOn = false;
            this.refMrkr2PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr2PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr2PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr2PE.Name = "refMrkr2PE";
            this.refMrkr2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr2PE.ParamLabel = "Mkr2-Ref [OFF]";
            this.refMrkr2PE.Position = 0D;
            this.refMrkr2PE.PreceedingString = "Point ";
            this.refMrkr2PE.RadioGroupName = null;
            this.refMrkr2PE.RadioSelected = false;
            this.refMrkr2PE.ShowChecked = false;
            this.refMrkr2PE.ShowHasSubMenu = false;
            this.refMrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr2PE.SubMenuName = null;
            this.refMrkr2PE.TableName = null;
            this.refMrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.refMrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.refMrkr2PE.Text = "Mkr2-Ref [OFF]";
            this.refMrkr2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr2PE.TrailingString = "";
            this.refMrkr2PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr3PE
            // 
            this.refMrkr3PE.ActiveItem = false;
            this.refMrkr3PE.AutoSize = false;
            this.refMrkr3PE.DecimalPlaces = 2;
            this.refMrkr3PE.DecimalPlacesStr = "N2";
            this.refMrkr3PE.DielectricVal = 1.000649D;
            this.refMrkr3PE.DNumericVal = 0D;
            this.refMrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr3PE.HasAssociatedTable = false;
            this.refMrkr3PE.IsActive = false;
            this.refMrkr3PE.IsOn = false;
            this.refMrkr3PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr3PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr3PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr3PE.Name = "refMrkr3PE";
            this.refMrkr3PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr3PE.ParamLabel = "Mkr3-Ref [OFF]";
            this.refMrkr3PE.Position = 0D;
            this.refMrkr3PE.PreceedingString = "Point ";
            this.refMrkr3PE.RadioGroupName = null;
            this.refMrkr3PE.RadioSelected = false;
            this.refMrkr3PE.ShowChecked = false;
            this.refMrkr3PE.ShowHasSubMenu = false;
            this.refMrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr3PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr3PE.SubMenuName = null;
            this.refMrkr3PE.TableName = null;
            this.refMrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.refMrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.refMrkr3PE.Text = "Mkr3-Ref [OFF]";
            this.refMrkr3PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr3PE.TrailingString = "";
            this.refMrkr3PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr4PE
            // 
            this.refMrkr4PE.ActiveItem = false;
            this.refMrkr4PE.AutoSize = false;
            this.refMrkr4PE.DecimalPlaces = 2;
            this.refMrkr4PE.DecimalPlacesStr = "N2";
            this.refMrkr4PE.DielectricVal = 1.000649D;
            this.refMrkr4PE.DNumericVal = 0D;
            this.refMrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr4PE.HasAssociatedTable = false;
            this.refMrkr4PE.IsActive = false;
            this.refMrkr4PE.IsOn = false;
            this.refMrkr4PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr4PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr4PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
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
            this.refMrkr4PE.ParamLabel = "Mkr4-Ref [OFF]";
            this.refMrkr4PE.Position = 0D;
            this.refMrkr4PE.PreceedingString = "Point ";
            this.refMrkr4PE.RadioGroupName = null;
            this.refMrkr4PE.RadioSelected = false;
            this.refMrkr4PE.ShowChecked = false;
            this.refMrkr4PE.ShowHasSubMenu = false;
            this.refMrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr4PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr4PE.SubMenuName = null;
            this.refMrkr4PE.TableName = null;
            this.refMrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.No_Prefix;
            this.refMrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Picosecond;
            this.refMrkr4PE.Text = "Mkr4-Ref [OFF]";
            this.refMrkr4PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr4PE.TrailingString = "";
            this.refMrkr4PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrsGrpSeparator
            // 
            this.mrkrsGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.mrkrsGrpSeparator.Name = "mrkrsGrpSeparator";
            this.mrkrsGrpSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.mrkrSearchSub.ShowChecked = false;
            this.mrkrSearchSub.ShowHasSubMenu = true;
            this.mrkrSearchSub.Size = new System.Drawing.Size(198, 58);
            this.mrkrSearchSub.SubMenuName = "MarkerSearchMenu";
            this.mrkrSearchSub.TableName = null;
            this.mrkrSearchSub.Text = "subRMenuItem1";
            this.mrkrSearchSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkrSearchSubSeparator
            // 
            this.mrkrSearchSubSeparator.Name = "mrkrSearchSubSeparator";
            this.mrkrSearchSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // markerFuncSub
            // 
            this.markerFuncSub.ActiveItem = false;
            this.markerFuncSub.AutoSize = false;
            this.markerFuncSub.HasAssociatedTable = false;
            this.markerFuncSub.Name = "markerFuncSub";
            this.markerFuncSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerFuncSub.ParamLabel = "Marker Functions";
            this.markerFuncSub.RadioGroupName = null;
            this.markerFuncSub.RadioSelected = false;
            this.markerFuncSub.ShowChecked = false;
            this.markerFuncSub.ShowHasSubMenu = true;
            this.markerFuncSub.Size = new System.Drawing.Size(198, 58);
            this.markerFuncSub.SubMenuName = "MarkerFunctionMenu";
            this.markerFuncSub.TableName = null;
            this.markerFuncSub.Text = "subRMenuItem1";
            this.markerFuncSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // markerFuncSubSeparator
            // 
            this.markerFuncSubSeparator.Name = "markerFuncSubSeparator";
            this.markerFuncSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MarkerCwMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Marker;
            this.MenuName = "MarkerCwMenuKrakatoa";
            this.Name = "MarkerCwMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [CW-1]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
