/*
 * Drives an indexed marker side menu that shows four markers and a reference marker, each in plain
 * or delta-to-reference form, and keeps those items in step with the active trace's marker
 * collection. SubscribeEvents takes the collection from ActiveTrace. When the marker type is
 * Coupling it attaches collection and per-marker handlers and loads a full snapshot through
 * updateLocalVariables; any other type hands over to another menu by name. The handlers then route
 * position, on/off, active-marker and type changes into one of two paired item sets, and RefMode
 * decides whether the mrkrNPE or the refMrkrNPE items are visible and updated. Item clicks cycle
 * marker state, and numeric edits on any marker item write back to the active marker, with a
 * commit requested after each attempt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu control whose nine marker items mirror one IMarkerCollection. The items mrkr1PE to
    /// mrkr4PE and refMrkr1PE to refMrkr4PE come in pairs that share a slot, and only one item of
    /// each pair is visible at a time. mrkrRefPE belongs to both sets.
    /// </summary>
    public class MarkerIndexBasedMenu : SolriFen.MenuComponents.BaseMenuControl
    {
        /// <summary>
        /// Backing field for ActiveMrkNum. It is written only through that property, so every
        /// assignment also refreshes the active highlight.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MarkerEnum activeMrkNum;
        private System.Windows.Forms.ToolStripSeparator mrkr1PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr2PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr3PESeparator;
        private SolriFen.MenuComponents.SubRMenuItem moreMarkerSub;
        private System.Windows.Forms.ToolStripSeparator moreMarkerSubSeparator;
        private SolriFen.MenuComponents.GroupSeparator mrkrGrpSeparator;
        private SolriFen.MenuComponents.SubRMenuItem mrkrSetupSub;
        private System.Windows.Forms.ToolStripSeparator mrkrSetupSubSeparator;
        /// <summary>
        /// Items that display the absolute index position of markers 1 to 4. They are visible when
        /// RefMode is false.
        /// </summary>
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr1PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr2PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr3PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr4PE;
        /// <summary>
        /// The reference marker item. Both GetWorkingMrkr and GetDeltaRefWorkingMrkr return it for
        /// DeltaRefMarker, so it is shown and updated in either mode.
        /// </summary>
        private SolriFen.MenuComponents.MarkerRMenuItem mrkrRefPE;
        private System.Windows.Forms.ToolStripSeparator mrkrRefPESeparator;
        /// <summary>
        /// Delta counterparts of mrkr1PE to mrkr4PE. They show DeltaMarkerDisplayIndexValue and are
        /// visible only when RefMode is true.
        /// </summary>
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr1PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr2PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr3PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr4PE;
        private SolriFen.MenuComponents.GroupSeparator mrkrsGrpSeparator;
        private SubRMenuItem mrkrSearchSub;
        private ToolStripSeparator mrkrSearchSubSeparator;
        private SubRMenuItem markerFuncSub;
        private ToolStripSeparator markerFuncSubSeparator;
        private ToolStripSeparator mrkr4PESeparator;

        /// <summary>
        /// Shows exactly one of the two four-item sets and leaves mrkrRefPE and the submenu items
        /// alone. It applies the same visibility as HandleRefModeChange but copies no state and
        /// reads no positions, so it can run before any marker collection has been assigned.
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
        #region Member Variables       
        /// <summary>
        /// Stays null until SubscribeEvents assigns it. The RefMode getter, HandleRefModeChange and
        /// updateLocalVariables all index into it, so none of them can run before that first call.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        private IMarker activeMarker = null;      
        private bool refMode = false;
        /// <summary>
        /// Fed by IsAnyMarkerOnChangeEvent. HandleMarkerOnEvent reads it to refresh positions even
        /// when the changed marker is not active, provided no marker is left on.
        /// </summary>
        private bool anyMarkerOn = false;
        private bool cwMode = false;
        /// <summary>
        /// Set to true only by the Coupling branch of SubscribeEvents. UnsubscribeIfNeeded checks
        /// it, so handlers are detached only if they were attached, and a repeated unsubscribe does
        /// nothing.
        /// </summary>
        private bool subscribeEvent = false;
        /// <summary>
        /// SubscribeEvents assigns this field directly, which skips the MarkerType setter and its
        /// menu switching. The setter runs only for changes reported by MarkerTypeChangeEvent.
        /// </summary>
        private MarkerTypeEnum markerType = MarkerTypeEnum.Marker;
        /// <summary>
        /// The page-up and page-down step, equal to one tenth of the sweep's point count after
        /// rounding. It is recomputed in updateLocalVariables; for example, 201 points gives 20.
        /// </summary>
        private int nPageIncrementFactor = 1;
        /// <summary>
        /// Taken from IsDiscreteMode. It selects a spin step of 1 when true and 0.1 when false in
        /// GetMarkerIncrementValue.
        /// </summary>
        private bool isDiscrete = false;
        private System.ComponentModel.IContainer components = null;


        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because SetMrkrVisible dereferences the designer
        /// items. The field is set instead of the RefMode property because the property setter
        /// calls HandleRefModeChange, which reads positions from MarkerCollection, and that is
        /// still null here.
        /// </summary>
        public MarkerIndexBasedMenu()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            refMode = false;
            SetMrkrVisible(refMode);
        }
        #endregion

        #region properties
        
        private bool CwMode
        {
            get { return cwMode; }
            set { cwMode = value; }
        }

        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set
            {
                anyMarkerOn = value;
            }
        }

        /// <summary>
        /// The getter re-reads DeltaRefMode from the collection on every access and overwrites the
        /// field without calling HandleRefModeChange, so a read can change the flag while the
        /// visible item set stays as it was. The setter always runs HandleRefModeChange, even when
        /// the value has not changed.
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
        /// The setter calls HandleActiveMarkerEvent on every assignment, even a repeated one, so
        /// assigning the same number re-applies the highlight.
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

        /// <summary>
        /// Returns true for Marker1 to Marker4 and for DeltaRefMarker. Any other value, such as
        /// MarkerNull, returns false.
        /// </summary>
        private bool CheckIfActiveMrkInMenu( MarkerEnum markerNum)
        {
            bool validNum = false;
            // This relies on Marker1 to Marker4 being consecutive enum values, as do the markerNum++
            // loops in this class.
            if ( (markerNum >= MarkerEnum.Marker1 && markerNum <= MarkerEnum.Marker4)
                ||markerNum==MarkerEnum.DeltaRefMarker)
            {
                validNum = true;
            }
            return validNum;
        }
        /// <summary>
        /// Numbers outside this menu are ignored here, so the highlight does not change for them.
        /// </summary>
        private void SetActiveMrkNum(MarkerEnum markerNum)
        {

            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        /// <summary>
        /// The setter acts only when the type actually changes. The dual types hand over to
        /// MarkerCwMenu, Coupling stays in this menu and resets the item terminators, and every
        /// other type goes to MarkerMenu. Handlers are detached before changeMenu, while
        /// MarkerCollection still refers to the collection they were attached to.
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
                        case MarkerTypeEnum.DualRunning:
                        case MarkerTypeEnum.DualStop:
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerCwMenu");
                            break;
                        case MarkerTypeEnum.Coupling:
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                        default:
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerMenu");
                            break;
                    }
                }
            }
        }
       

        /// <summary>
        /// Maps the current marker type to a terminator type and applies it to every marker item.
        /// When it is called from the MarkerType setter, the type is Coupling, so the result there
        /// is NoTerminator.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            Terminator.TerminatorType refType = Terminator.TerminatorType.Distance;

            switch (MarkerType)
            {
                case MarkerTypeEnum.Marker:
                    refType = Terminator.TerminatorType.Distance;
                    break;

                case MarkerTypeEnum.Coupling:
                case MarkerTypeEnum.DiscreteScalar:
                case MarkerTypeEnum.DualRunning:
                case MarkerTypeEnum.DualStop:
                    refType = Terminator.TerminatorType.NoTerminator;
                    break;
                
                case MarkerTypeEnum.DelayProfile:
                    refType = Terminator.TerminatorType.Delay;
                    break;
                case MarkerTypeEnum.Spectral:
                    refType = Terminator.TerminatorType.Epsilon;
                    break;
                case MarkerTypeEnum.TimeDomain:
                    refType = Terminator.TerminatorType.Time;
                    break;
                default:
                    refType =  Terminator.TerminatorType.Pecless;
                    break;
            }
            // An empty prefix replaces the "Index " prefix that the designer sets. Only
            // DiscreteScalar gets "Dac# " with zero decimal places; for the other types the
            // decimal places are left as they were.
            string preStr="";
            if (markerType == MarkerTypeEnum.DiscreteScalar)
            {
                preStr = "Dac# ";
                AssignDecimalPlaces(0);
            }
            AssignPreceedingString(preStr);
            // This walks every MarkerRMenuItem in the strip, hidden ones included, so both item
            // sets carry the same terminator when the mode flips.
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item is MarkerRMenuItem)
                {
                    MarkerRMenuItem mrkrItems = (MarkerRMenuItem)item;
                    mrkrItems.TerminatorType = refType;
                }
            }
        }
        
        /// <summary>
        /// Writes the same prefix to all nine marker items, so the plain and delta sets read alike
        /// whichever one is shown.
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
        /// Writes the same decimal places to all nine marker items, matching
        /// AssignPreceedingString.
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

        #endregion
        
        #region funcs
        /// <summary>
        /// Turns every marker off through ActiveTrace's collection rather than the cached
        /// MarkerCollection field.
        /// </summary>
        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }


        /// <summary>
        /// A click cycles the clicked marker: off becomes on, on but inactive becomes active, and
        /// on and active becomes off. The marker is found by the item's Name string, so renaming a
        /// designer item breaks the mapping. An unknown name leaves markerNum at MarkerNull.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    MarkerRMenuItem mrkrPE = (MarkerRMenuItem)item;
                    string name = mrkrPE.Name;
                    // If the name matches no case, the marker number stays MarkerNull. Indexing
                    // the collection with it is then covered by the catch below.
                    MarkerEnum markerNum = MarkerEnum.MarkerNull; ;
                    switch (name)
                    {
                        case "mrkr1PE":
                        case "refMrkr1PE":
                            markerNum = MarkerEnum.Marker1;
                            break;
                        case "mrkr2PE":
                        case "refMrkr2PE":
                            markerNum = MarkerEnum.Marker2;
                            break;
                        case "mrkr3PE":
                        case "refMrkr3PE":
                            markerNum = MarkerEnum.Marker3;
                            break;
                        case "mrkr4PE":
                        case "refMrkr4PE":
                            markerNum = MarkerEnum.Marker4;
                            break;
                        case "mrkrRefPE":
                            markerNum = MarkerEnum.DeltaRefMarker;
                            break;
                        
                    }
                    // The decision uses the item's own IsOn and IsActive flags, which hold the
                    // state last pushed by the collection's events, not a fresh query.
                    if (mrkrPE.IsOn)
                    {
                        if (mrkrPE.IsActive)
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
                catch (Exception ex)
                {
                    // A failure is logged and the click is otherwise dropped. The menu state is
                    // then corrected only by later collection events.
                    WriteErrorToEventLog(ex);
                }
                finally
                {
                    // The commit is requested in finally, so it is requested whether or not the
                    // marker change succeeded.
                    SendCommit = true;
                }
            }

        }

        /// <summary>
        /// Reloads the whole menu from MarkerCollection. RefMode is assigned first, which runs
        /// HandleRefModeChange and swaps the visible set, and then both sets are filled so either
        /// set is correct if the mode flips later.
        /// </summary>
        protected override void updateLocalVariables()
        {

            RefMode = MarkerCollection.DeltaRefMode;
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
            isDiscrete = MarkerCollection.IsDiscreteMode;

            MarkerEnum markerNum = MarkerEnum.Marker1;
            // marker 1-4
            for (markerNum = MarkerEnum.Marker1; markerNum <= MarkerEnum.Marker4; markerNum++)
            {
                // Each delta item copies its on and active state from its plain partner. Only the
                // position differs: the plain item takes the absolute index and the delta item
                // takes the delta index.
                IMarkerRMenuItem mrkr = GetWorkingMrkr(markerNum);
                mrkr.IsOn = MarkerCollection[markerNum].IsOn;
                mrkr.IsActive = MarkerCollection[markerNum].IsActive;
                mrkr.Position = MarkerCollection[markerNum].MarkerDisplayIndexValue;

                IMarkerRMenuItem refMrkr = GetDeltaRefWorkingMrkr(markerNum);
                refMrkr.IsOn = mrkr.IsOn;
                refMrkr.IsActive = mrkr.IsActive;
                refMrkr.Position = MarkerCollection[markerNum].DeltaMarkerDisplayIndexValue;

            }
            // marker ref.
            markerNum = MarkerEnum.DeltaRefMarker;
            // For DeltaRefMarker, GetWorkingMrkr returns mrkrRefPE, so the reference item always
            // shows its absolute index.
            IMarkerRMenuItem marker = GetWorkingMrkr(markerNum);
            marker.IsOn = MarkerCollection[markerNum].IsOn;
            marker.IsActive = MarkerCollection[markerNum].IsActive;
            marker.Position = MarkerCollection[markerNum].MarkerDisplayIndexValue;

            // Assigning through the property applies the highlight to the snapshot just loaded.
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
            ActiveMarker = MarkerCollection.ActiveMarker;
            SweepTypeEnum st = CurrentApp.SweepType;

            // Both branches below overwrite this starting value before it is used.
            double numPoints = 201;
            if (st == SweepTypeEnum.Segmented)
            {
                numPoints = TrApp.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
            }
            else
            {
                numPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
            }
            // Convert.ToInt32 rounds halves to even. For example, 201 points gives 20.1 and so 20,
            // 25 points gives 2.5 and so 2, and 35 points gives 3.5 and so 4. Fewer than 5 points
            // gives a page step of 0.
            nPageIncrementFactor = Convert.ToInt32(numPoints/10.0);

        }
        /// <summary>
        /// Returns true for Time sweeps, for LinearFreq and LinearPower when CW mode is on and no
        /// DAC sweep is running, and for Segmented sweeps whose horizontal type is IndexBase. Every
        /// other sweep type returns false.
        /// </summary>
        private bool CheckIfUsingIndexBase()
        {
            bool useIndexBase = false;
            switch (CurrentApp.SweepType)
            {
                case SweepTypeEnum.LinearFreq:
                case SweepTypeEnum.LinearPower:
                    if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn 
                        && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        useIndexBase = true;
                    }
                    break;
                case SweepTypeEnum.Time:
                    useIndexBase = true;
                    break;
                case SweepTypeEnum.Segmented:
                    if (ActiveChannel.HorizontalSweepType ==
                        SegSweepType.IndexBase)
                    {
                        useIndexBase = true;
                    }
                    break;
                default:
                    break;
            }
            return useIndexBase;
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        private bool IsInCwOrIndexedBase()
        {
            bool enable = true;
            return enable;
        }
        /// <summary>
        /// The base class runs first. Both the subscribe and unsubscribe paths then reload
        /// MarkerCollection from ActiveTrace, so UnsubscribeIfNeeded detaches handlers from
        /// whatever collection the active trace holds at that moment.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            MarkerCollection = ActiveTrace.MarkerCollection;
            // The field is set rather than the property, so no menu switch is triggered here. Only
            // the switch below picks the menu.
            markerType = MarkerCollection.MarkerType;

            if (subscribe)
            {
                switch (markerType)
                {
                    case MarkerTypeEnum.Coupling:
                        MarkerCollection.ActiveMarkerNumEvent += MarkerCollection_ActiveMarkerNumEvent;
                        MarkerCollection.MarkerPositionChangeEvent += MarkerCollection_MarkerPositionChangeEvent;
                        MarkerCollection.MarkerTypeChangeEvent += MarkerCollection_MarkerTypeChangeEvent;
                        for (MarkerEnum markerNum = MarkerEnum.Marker1; markerNum <= MarkerEnum.Marker4; markerNum++)
                        {
                            MarkerCollection[markerNum].MarkerIsOnEvent += MarkerMenu_MarkerIsOnEvent;
                        }
                        MarkerCollection[MarkerEnum.DeltaRefMarker].MarkerIsOnEvent += MarkerMenu_RefMarkerIsOnEvent;
                        MarkerCollection.IsAnyMarkerOnChangeEvent += MarkerCollection_IsAnyMarkerOnChangeEvent;
                        // The snapshot is taken after every handler is attached, and the flag is
                        // set afterwards so that a later unsubscribe detaches them.
                        updateLocalVariables();
                        subscribeEvent = true;
                        break;
                    case MarkerTypeEnum.DualRunning:
                    case MarkerTypeEnum.DualStop:
                        // Dual marker types are shown by another menu, so this one detaches
                        // anything it attached and switches away.
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerCwMenu");
                        break;
                    default:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerMenu");
                        break;
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// Detaches exactly the handlers that the Coupling branch of SubscribeEvents attached. Any
        /// handler added there must also be removed here, or it stays attached after the menu
        /// switches away.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= MarkerCollection_ActiveMarkerNumEvent;
                MarkerCollection.MarkerPositionChangeEvent -= MarkerCollection_MarkerPositionChangeEvent;
                MarkerCollection.MarkerTypeChangeEvent -= MarkerCollection_MarkerTypeChangeEvent;
                for (MarkerEnum markerNum = MarkerEnum.Marker1; markerNum <= MarkerEnum.Marker4; markerNum++)
                {
                    MarkerCollection[markerNum].MarkerIsOnEvent -= MarkerMenu_MarkerIsOnEvent;
                }
                MarkerCollection[MarkerEnum.DeltaRefMarker].MarkerIsOnEvent -= MarkerMenu_RefMarkerIsOnEvent;
                MarkerCollection.IsAnyMarkerOnChangeEvent -= MarkerCollection_IsAnyMarkerOnChangeEvent;
                subscribeEvent = false;
            }
        }

        /// <summary>
        /// For a marker in this menu, it clears the active flag on all nine items and then marks
        /// only the chosen item in the currently visible set. For DeltaRefMarker, both getters give
        /// mrkrRefPE. The marker is passed to HandleNumericClick only if it is on.
        /// </summary>
        private void HandleActiveMarkerEvent(MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                IMarkerRMenuItem tempMrkr;
                if(!RefMode)
                    tempMrkr = GetWorkingMrkr(markerNum);
                else
                    tempMrkr = GetDeltaRefWorkingMrkr(markerNum);

                for (MarkerEnum m = MarkerEnum.Marker1; m <= MarkerEnum.Marker4; m++)
                {
                    GetWorkingMrkr(m).IsActive = false;
                    GetDeltaRefWorkingMrkr(m).IsActive = false;
                }
                mrkrRefPE.IsActive = false;
                tempMrkr.IsActive = true;
                ActiveMarker = MarkerCollection.ActiveMarker;
                if (tempMrkr.IsOn)
                    HandleNumericClick((NumericRMenuItem)tempMrkr);
            }
            else
            {
                // For a marker outside this menu, it clears only the first active pair found,
                // checking in the order 1, 2, 3, 4 and then the reference marker, and then
                // refreshes the text box.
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
        /// Updates the marker's item in the visible set. Positions are reloaded only when the
        /// changed marker is active or no marker remains on. For example, when marker 2 is turned
        /// on as active in ref mode, refMrkr2PE becomes on and active and all four delta positions
        /// are re-read.
        /// </summary>
        private void HandleMarkerOnEvent(MarkerEnum markerNum, bool isActive, bool on)
        {
            IMarkerRMenuItem mrkr;
            if (!RefMode)
                mrkr = GetWorkingMrkr(markerNum);
            else
                mrkr = GetDeltaRefWorkingMrkr(markerNum);

            mrkr.IsOn = on;
            mrkr.IsActive = isActive;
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
        /// Any value other than Marker1 to Marker4 or DeltaRefMarker falls back to mrkr1PE. Callers
        /// therefore filter with CheckIfActiveMrkInMenu or loop only over in-menu values.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr(MarkerEnum markerNum)
        {
            IMarkerRMenuItem markerRMenuItem = mrkr1PE;
            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    markerRMenuItem = mrkr1PE;
                    break;
                case MarkerEnum.Marker2:
                    markerRMenuItem = mrkr2PE;
                    break;
                case MarkerEnum.Marker3:
                    markerRMenuItem = mrkr3PE;
                    break;
                case MarkerEnum.Marker4:
                    markerRMenuItem = mrkr4PE;
                    break;
                case MarkerEnum.DeltaRefMarker:
                    markerRMenuItem = mrkrRefPE;
                    break;
            }

            return markerRMenuItem;
        }

        /// <summary>
        /// Mirrors GetWorkingMrkr for the delta set, with the same fallback to the first item. It
        /// also returns mrkrRefPE for DeltaRefMarker, because the reference item has no delta twin.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MarkerEnum markerNum)
        {
            IMarkerRMenuItem markerRMenuItem = refMrkr1PE;
            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    markerRMenuItem = refMrkr1PE;
                    break;
                case MarkerEnum.Marker2:
                    markerRMenuItem = refMrkr2PE;
                    break;
                case MarkerEnum.Marker3:
                    markerRMenuItem = refMrkr3PE;
                    break;
                case MarkerEnum.Marker4:
                    markerRMenuItem = refMrkr4PE;
                    break;
                case MarkerEnum.DeltaRefMarker:
                    markerRMenuItem = mrkrRefPE;
                    break;
            }

            return markerRMenuItem;
        }

        /// <summary>
        /// Reloads all four delta positions. It is needed whenever the reference marker moves,
        /// since every delta value depends on it.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            // do not for marker-ref 
            refMrkr1PE.Position = MarkerCollection[MarkerEnum.Marker1].DeltaMarkerDisplayIndexValue;
            refMrkr2PE.Position = MarkerCollection[MarkerEnum.Marker2].DeltaMarkerDisplayIndexValue;
            refMrkr3PE.Position = MarkerCollection[MarkerEnum.Marker3].DeltaMarkerDisplayIndexValue;
            refMrkr4PE.Position = MarkerCollection[MarkerEnum.Marker4].DeltaMarkerDisplayIndexValue;
        }

        private void UpdateAllMarkerPosition()
        {
            mrkr1PE.Position = MarkerCollection[MarkerEnum.Marker1].MarkerDisplayIndexValue;
            mrkr2PE.Position = MarkerCollection[MarkerEnum.Marker2].MarkerDisplayIndexValue;
            mrkr3PE.Position = MarkerCollection[MarkerEnum.Marker3].MarkerDisplayIndexValue;
            mrkr4PE.Position = MarkerCollection[MarkerEnum.Marker4].MarkerDisplayIndexValue;
            // do not for marker-ref 
        }

        /// <summary>
        /// Copies only the on and active state. Callers reload positions afterwards, because the
        /// two sets show different position values.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to , IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

        /// <summary>
        /// Swaps the visible set, carries the on and active state over to the set now shown, and
        /// reloads that set's positions from MarkerCollection, so the collection must already be
        /// assigned.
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
        #endregion

        #region event handlers
        /// <summary>
        /// Goes through the MarkerType setter, so a type change can detach handlers and switch to
        /// another menu.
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
        /// Ignores markers outside this menu and routes the rest to the set matching the current
        /// mode before refreshing the text box.
        /// </summary>
        void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            MarkerEnum markerNum = e.MarkerNum;
            if ((markerNum >= MarkerEnum.Marker1 && markerNum <= MarkerEnum.Marker4)
                || markerNum == MarkerEnum.DeltaRefMarker)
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
        /// Writes the absolute index of the moved marker to its plain item.
        /// </summary>
        private void SetMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    mrkr1PE.Position = e.Marker.MarkerDisplayIndexValue;
                    break;
                case MarkerEnum.Marker2:
                    mrkr2PE.Position = e.Marker.MarkerDisplayIndexValue;
                    break;
                case MarkerEnum.Marker3:
                    mrkr3PE.Position = e.Marker.MarkerDisplayIndexValue;
                    break;
                case MarkerEnum.Marker4:
                    mrkr4PE.Position = e.Marker.MarkerDisplayIndexValue;
                    break;
                case MarkerEnum.DeltaRefMarker:
                    mrkrRefPE.Position = e.Marker.MarkerDisplayIndexValue;
                    break;
            }
        }

        /// <summary>
        /// A moved numbered marker updates only its own delta item. A moved reference marker shows
        /// its absolute index and also triggers a reload of every delta item, because all delta
        /// values shift with it.
        /// </summary>
        private void SetRefMrkrPosition(MarkerEventArgs<double> e, MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    refMrkr1PE.Position = e.Marker.DeltaMarkerDisplayIndexValue;
                    break;
                case MarkerEnum.Marker2:
                    refMrkr2PE.Position = e.Marker.DeltaMarkerDisplayIndexValue;
                    break;
                case MarkerEnum.Marker3:
                    refMrkr3PE.Position = e.Marker.DeltaMarkerDisplayIndexValue;
                    break;
                case MarkerEnum.Marker4:
                    refMrkr4PE.Position = e.Marker.DeltaMarkerDisplayIndexValue;
                    break;
                case MarkerEnum.DeltaRefMarker:
                    mrkrRefPE.Position = e.Marker.MarkerDisplayIndexValue;

                    UpdateAllMarkerRefPosition();
                    break;                
            }
        }
        /// <summary>
        /// Forwards the marker number, its active flag and its new on state to the shared handler.
        /// </summary>
        void MarkerMenu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// The reference marker's on state becomes the mode. RefMode is set before
        /// HandleMarkerOnEvent so the position refresh there targets the set that was just made
        /// visible.
        /// </summary>
        void MarkerMenu_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// An active marker that this menu cannot show moves the user to Marker2CwMenu. This menu
        /// is recorded as that menu's previous menu, so returning from there comes back here.
        /// </summary>
        void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MarkerEnum> e)
        {
            MarkerEnum markerNum = e.ParamValue;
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
        #endregion

        #region mrkrs clicks
       

        /// <summary>
        /// The edit is applied to ActiveMarker, not to the item that raised it. In ref mode the
        /// reference marker is moved by its absolute index and the other markers by their delta
        /// index. An exact value replaces the display index, and any other mode adds an increment
        /// to the data point value. With no active marker nothing changes, but a commit is still
        /// requested.
        /// </summary>
        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            // Both casts run before the try block, so an event argument of another type throws
            // here without reaching the finally block's commit.
            Events.NumericItemEvent numericItemEvent = (Events.NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;
            try
            {
                if (ActiveMarker != null)
                {

                    if (!RefMode)
                    {
                        if (numericItemEvent.IncrementMode == GUIEnum.IncrementMode.mtExactValue )
                            ActiveMarker.MarkerDisplayIndexValue = (float)numericItemEvent.DNumericVal;
                        else
                            ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(numericItemEvent.IncrementMode);
                    }
                    else//set delta-ref or ref marker position event based on if it is mrkr or ref.
                    {
                        
                        if (ActiveMarker.MarkerNum == MarkerEnum.DeltaRefMarker)
                        {
                            if (numericItemEvent.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.MarkerDisplayIndexValue = (float)numericItemEvent.DNumericVal;
                            else
                                ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(numericItemEvent.IncrementMode);
                        }
                        else
                        {
                            
                            if (numericItemEvent.IncrementMode == GUIEnum.IncrementMode.mtExactValue )
                                ActiveMarker.DeltaMarkerDisplayIndexValue = (float)numericItemEvent.DNumericVal;
                            else
                                ActiveMarker.DeltaMarkerDataPointValue += GetMarkerIncrementValue(numericItemEvent.IncrementMode);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are written only to the console. The marker keeps whatever value it had
                // before the failed step.
                System.Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
 
        }

        /// <summary>
        /// Spin steps are plus or minus 1 in discrete mode and plus or minus 0.1 otherwise. Page
        /// steps are plus or minus nPageIncrementFactor, for example plus 20 for 201 points. Any
        /// other mode gets 1.0.
        /// </summary>
        private float GetMarkerIncrementValue(GUIEnum.IncrementMode eIncrementMode)
        {
            float increment = 1.0f;
            switch (eIncrementMode)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    if (isDiscrete)
                        increment = 1;
                    else
                        increment = 0.1f;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    if (isDiscrete)
                        increment = -1;
                    else
                        increment = -0.1f;
                    break;
                case GUIEnum.IncrementMode.mtPageUp:                    
                    increment = nPageIncrementFactor;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    increment = -nPageIncrementFactor;
                    break;
            }
            return increment;
        }
        #endregion
        #region for designer
        /// <summary>
        /// Disposes the designer component container, if there is one, before the base control's
        /// own disposal.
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
        /// Adds the items to the strip in pairs, each plain marker directly followed by its delta
        /// twin, so whichever one is visible takes the same slot. The plain items accept values
        /// from 0 to 25000, while the delta items have a minimum of -25000 and a maximum of 25000.
        /// Every marker item's NumericValueChanged event goes to mrkr_NumericValueChanged.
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
            this.menuTitleStrip.MenuTitle = "Mkrs [Indexed]";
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
            this.mrkr1PE.DecimalPlaces = 2;
            this.mrkr1PE.DecimalPlacesStr = "N2";
            this.mrkr1PE.DielectricVal = 1.000649;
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
            this.mrkr1PE.ParamLabelVal = "Mkr 1 [OFF]";
            this.mrkr1PE.Position = 0;
            this.mrkr1PE.PreceedingString = "Index ";
            this.mrkr1PE.RadioGroupName = null;
            this.mrkr1PE.RadioSelected = false;
            this.mrkr1PE.Rollover = false;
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
            this.mrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.mrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.mrkr2PE.DielectricVal = 1.000649;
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
            this.mrkr2PE.ParamLabelVal = "Mkr 2 [OFF]";
            this.mrkr2PE.Position = 0;
            this.mrkr2PE.PreceedingString = "Index ";
            this.mrkr2PE.RadioGroupName = null;
            this.mrkr2PE.RadioSelected = false;
            this.mrkr2PE.Rollover = false;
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
            this.mrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.mrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.mrkr3PE.DielectricVal = 1.000649;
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
            this.mrkr3PE.ParamLabelVal = "Mkr 3 [OFF]";
            this.mrkr3PE.Position = 0;
            this.mrkr3PE.PreceedingString = "Index ";
            this.mrkr3PE.RadioGroupName = null;
            this.mrkr3PE.RadioSelected = false;
            this.mrkr3PE.Rollover = false;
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
            this.mrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.mrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.mrkr4PE.DielectricVal = 1.000649;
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
            this.mrkr4PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr4PE.ParamLabel = "Mkr 4 [OFF]";
            this.mrkr4PE.ParamLabelVal = "Mkr 4 [OFF]";
            this.mrkr4PE.Position = 0;
            this.mrkr4PE.PreceedingString = "Index ";
            this.mrkr4PE.RadioGroupName = null;
            this.mrkr4PE.RadioSelected = false;
            this.mrkr4PE.Rollover = false;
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
            this.mrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.mrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.mrkrRefPE.DielectricVal = 1.000649;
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
            this.mrkrRefPE.ParamLabelVal = "Ref. Mkr [OFF]";
            this.mrkrRefPE.Position = 0;
            this.mrkrRefPE.PreceedingString = "Index ";
            this.mrkrRefPE.RadioGroupName = null;
            this.mrkrRefPE.RadioSelected = false;
            this.mrkrRefPE.Rollover = false;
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
            this.mrkrRefPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.mrkrRefPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.refMrkr1PE.DecimalPlaces = 2;
            this.refMrkr1PE.DecimalPlacesStr = "N2";
            this.refMrkr1PE.DielectricVal = 1.000649;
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
            this.refMrkr1PE.ParamLabelVal = "Mkr1-Ref [OFF]";
            this.refMrkr1PE.Position = 0;
            this.refMrkr1PE.PreceedingString = "Index ";
            this.refMrkr1PE.RadioGroupName = null;
            this.refMrkr1PE.RadioSelected = false;
            this.refMrkr1PE.Rollover = false;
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
            this.refMrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.refMrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.refMrkr2PE.DielectricVal = 1.000649;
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
            this.refMrkr2PE.ParamLabelVal = "Mkr2-Ref [OFF]";
            this.refMrkr2PE.Position = 0;
            this.refMrkr2PE.PreceedingString = "Index ";
            this.refMrkr2PE.RadioGroupName = null;
            this.refMrkr2PE.RadioSelected = false;
            this.refMrkr2PE.Rollover = false;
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
            this.refMrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.refMrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.refMrkr3PE.DielectricVal = 1.000649;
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
            this.refMrkr3PE.ParamLabelVal = "Mkr3-Ref [OFF]";
            this.refMrkr3PE.Position = 0;
            this.refMrkr3PE.PreceedingString = "Index ";
            this.refMrkr3PE.RadioGroupName = null;
            this.refMrkr3PE.RadioSelected = false;
            this.refMrkr3PE.Rollover = false;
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
            this.refMrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.refMrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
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
            this.refMrkr4PE.DielectricVal = 1.000649;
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
            this.refMrkr4PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr4PE.ParamLabel = "Mkr4-Ref [OFF]";
            this.refMrkr4PE.ParamLabelVal = "Mkr4-Ref [OFF]";
            this.refMrkr4PE.Position = 0;
            this.refMrkr4PE.PreceedingString = "Index ";
            this.refMrkr4PE.RadioGroupName = null;
            this.refMrkr4PE.RadioSelected = false;
            this.refMrkr4PE.Rollover = false;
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
            this.refMrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Plus;
            this.refMrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
            this.refMrkr4PE.Text = "Mkr4-Ref [OFF]";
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
            // MarkerIndexBasedMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Marker;
            this.MenuName = "MarkerIndexBasedMenu";
            this.Name = "MarkerIndexBasedMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Mkrs [Indexed]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
