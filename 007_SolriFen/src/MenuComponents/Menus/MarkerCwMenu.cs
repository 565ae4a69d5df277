/*
 * Shows marker 1 to 4 and the reference marker of the active trace while the marker type is
 * Frequency or Center. It keeps two parallel sets of numeric items: absolute items and delta
 * ("-Ref") items, and only the set matching the collection's delta-reference mode is visible.
 * SubscribeEvents takes the active trace's marker collection, attaches handlers and calls
 * updateLocalVariables to copy every marker's on, active and position state into the items. After
 * that, collection events push changes into the menu, and clicks or numeric edits on the items
 * write back to the collection. For Index or any other marker type it hands off to
 * "MarkerIndexBasedMenu" or "MarkerMenu" instead.
 */
#pragma warning disable CS1591
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SolriFen.Events;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// Menu control for markers. Every field that reads MarkerCollection needs SubscribeEvents to
    /// have run first, because the collection reference is null until then.
    /// </summary>
    public class MarkerCwMenu : BaseMenuControl
    {
        /// <summary>
        /// Backing field for ActiveMrkNum. Assign it through the property so the item highlighting
        /// is refreshed.
        /// </summary>
        private MTEnum.MarkerEnum activeMrkNum;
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
        /// Absolute-position items for markers 1 to 4, visible when delta-reference mode is off.
        /// </summary>
        private MarkerRMenuItem mrkr1PE;
        private MarkerRMenuItem mrkr2PE;
        private MarkerRMenuItem mrkr3PE;
        private MarkerRMenuItem mrkr4PE;
        /// <summary>
        /// Reference marker item. It stays visible in both modes and always shows the reference
        /// marker's absolute position.
        /// </summary>
        private MarkerRMenuItem mrkrRefPE;
        private ToolStripSeparator mrkrRefPESeparator;
        
        /// <summary>
        /// Delta items for markers 1 to 4, visible only in delta-reference mode. In the strip each
        /// one sits next to its absolute counterpart, so swapping visibility keeps the slot.
        /// </summary>
        private MarkerRMenuItem refMrkr1PE;
        private MarkerRMenuItem refMrkr2PE;
        private MarkerRMenuItem refMrkr3PE;
        private MarkerRMenuItem refMrkr4PE;
        private GroupSeparator mrkrsGrpSeparator;
        private SubRMenuItem mrkrSearchSub;
        private ToolStripSeparator mrkrSearchSubSeparator;
        private SubRMenuItem markerFuncSub;
        private ToolStripSeparator markerFuncSubSeparator;
        
        /// <summary>
        /// Swaps visibility between the absolute and delta sets and leaves mrkrRefPE alone. Unlike
        /// HandleRefModeChange, it copies no state and no positions.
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
        /// Replaced with ActiveTrace.MarkerCollection on each SubscribeEvents call, after the old
        /// handlers have been detached.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        private IMarker activeMarker = null;
        private bool refMode = false;
        private bool anyMarkerOn = false;
        private bool cwMode = false;
        /// <summary>
        /// True only while the Frequency/Center handlers are attached. UnsubscribeIfNeeded uses it
        /// so handlers are removed once and never from a collection they were not added to.
        /// </summary>
        private bool subscribeEvent = false;
        /// <summary>
        /// Cached marker type. SubscribeEvents writes the field directly, while event-driven
        /// changes go through MarkerType, whose setter can switch menus.
        /// </summary>
        private MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.Off;
        
        private System.ComponentModel.IContainer components = null;
        
        
        public MarkerCwMenu()
        {
            InitializeComponent();
            
            // First time init
            refMode = false;
            // Uses the field rather than the RefMode property, because the getter reads
            // MarkerCollection, which is still null at this point.
            SetMrkrVisible(refMode);
            
            // we shouldn't show this since we don't have the functionality for it
            markerFuncSub.Visible = false;
            markerFuncSubSeparator.Visible = false;
        }
        
        private bool CwMode
        {
            get
            {
                return cwMode;
            }
            set
            {
                cwMode = value;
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
        
        /// <summary>
        /// The getter resyncs with the collection's DeltaRefMode on every read, so the collection
        /// is the source of truth. The getter does not call HandleRefModeChange, so visibility is
        /// only updated when the setter runs.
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
                // The setter calls HandleRefModeChange even when the value is unchanged, which
                // re-copies the flags and refreshes the positions.
                refMode = value;
                HandleRefModeChange(refMode);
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
        /// Every assignment, including one with the same value, runs HandleActiveMarkerEvent to
        /// re-highlight the item.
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
        /// True for One to Four and for Reference; the range test relies on One to Four being
        /// contiguous in the enum. Any other number, such as InvalidMarker, returns false, which
        /// makes MarkerCollection_ActiveMarkerNumEvent move to "Marker2CwMenu".
        /// </summary>
        private bool CheckIfActiveMrkInMenu(MTEnum.MarkerEnum markerNum)
        {
            bool retVal = false;
            if ((markerNum >= MTEnum.MarkerEnum.One && markerNum <= MTEnum.MarkerEnum.Four)
                || markerNum == MTEnum.MarkerEnum.Reference)
            {
                retVal = true;
            }
            
            return retVal;
        }

            
            
        private void SetActiveMrkNum(MTEnum.MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        /// <summary>
        /// The setter acts only on a real change. Frequency and Center keep this menu and re-apply
        /// the unit terminators. Index and any other type detach the handlers before switching
        /// menus, so this menu stops receiving collection events.
        /// </summary>
        MTEnum.MarkerTypeEnum MarkerType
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
                    switch (markerType)
                    {
                        case MTEnum.MarkerTypeEnum.Frequency:
                        case MTEnum.MarkerTypeEnum.Center:
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                        case MTEnum.MarkerTypeEnum.Index:
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerIndexBasedMenu");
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
        /// Maps the current marker type to the terminator (unit) shown on the marker items; for
        /// example, Frequency or Center gives Index and Power gives Dbm. Any type not listed falls
        /// to NoMultiple.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            Terminator.TerminatorType type = Terminator.TerminatorType.Raw;
            switch (MarkerType)
            {
                case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.Off:
                    type = Terminator.TerminatorType.Raw;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.Center:
                case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.DAC:
                case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.Frequency:
                    type = Terminator.TerminatorType.Index;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.Time:
                    type = Terminator.TerminatorType.Seconds;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.Power:
                    type = Terminator.TerminatorType.Dbm;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.PortImpedance:
                    type = Terminator.TerminatorType.Ohms;
                    break;
                default:
                    type = Terminator.TerminatorType.NoMultiple;
                    break;
            }
            
            // foreach item set the type
            string preceedingStr = "";
            // Only DAC gets the "Dac# " prefix and zero decimal places. Every other type clears
            // the prefix to an empty string, replacing the designer's "Point ", and keeps whatever
            // decimal places the items already had.
            if (markerType == MTEnum.MarkerTypeEnum.DAC)
            {
                preceedingStr = "Dac# ";
                AssignDecimalPlaces(0);
            }
            AssignPreceedingString(preceedingStr);
            
            // Walks every item in the strip, hidden ones included, so both sets carry the same
            // terminator whichever mode is shown later.
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item is MarkerRMenuItem)
                {
                    MarkerRMenuItem itm = (MarkerRMenuItem)item;
                    itm.TerminatorType = type;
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
        
        private void allMrkrOffFunc_Click(object sender, System.EventArgs e)
        {
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }
        
        /// <summary>
        /// Both the absolute and the delta item of a marker map to the same marker number. A click
        /// cycles the marker: if off, it is turned on; if on but not active, it becomes the active
        /// marker; if on and active, it is turned off. For example, clicking Mkr 2 while it is on
        /// and marker 1 is active makes marker 2 active.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    MarkerRMenuItem itm = (MarkerRMenuItem)item;
                    string itmName = itm.Name;
                    MTEnum.MarkerEnum markerNum = MTEnum.MarkerEnum.InvalidMarker;
                    switch (itmName)
                    {
                        // ----- Normal reference -----------
                        case "mrkr1PE":
                        case "refMrkr1PE":
                            markerNum = MTEnum.MarkerEnum.One;
                            break;
                        case "mrkr2PE":
                        case "refMrkr2PE":
                            markerNum = MTEnum.MarkerEnum.Two;
                            break;
                        case "mrkr3PE":
                        case "refMrkr3PE":
                            markerNum = MTEnum.MarkerEnum.Three;
                            break;
                        case "mrkr4PE":
                        case "refMrkr4PE":
                            markerNum = MTEnum.MarkerEnum.Four;
                            break;
                        case "mrkrRefPE":
                            markerNum = MTEnum.MarkerEnum.Reference;
                            break;
                        
                    }
                    if (itm.IsOn)
                    {
                        if (itm.IsActive)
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
                catch (Exception e)
                {
                    // Failures are logged and swallowed. The finally block still sets SendCommit,
                    // so a commit request goes out whether or not the change succeeded.
                    WriteErrorToEventLog(e);
                }
                finally
                {
                    this.SendCommit = true;
                }
            }
        }

        // Update all the local vars with the latest value
        protected override void updateLocalVariables()
        {
            // Assigning through the setter runs HandleRefModeChange, which sets visibility. The
            // loop that follows then overwrites the copied flags with the collection's values.
            RefMode = MarkerCollection.DeltaRefMode;
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
            MTEnum.MarkerEnum mrkr = MTEnum.MarkerEnum.One;
            
            // Relies on One to Four being contiguous. Each delta item copies the on and active
            // flags from its absolute item so both sets agree, but gets the delta position instead
            // of the absolute one.
            for (mrkr = MTEnum.MarkerEnum.One; mrkr <= MTEnum.MarkerEnum.Four; mrkr++)
            {
                IMarkerRMenuItem item = GetWorkingMrkr(mrkr);
                item.IsOn = MarkerCollection[mrkr].IsOn;
                item.IsActive = MarkerCollection[mrkr].IsActive;
                item.Position = MarkerCollection[mrkr].MarkerDataPointValue;
                
                IMarkerRMenuItem refItem = GetDeltaRefWorkingMrkr(mrkr);
                refItem.IsOn = item.IsOn;
                refItem.IsActive = item.IsActive;
                refItem.Position = MarkerCollection[mrkr].DeltaMarkerDataPointValue;
            }
            
            // all marker functions has reference marker -----------------------
            mrkr = MTEnum.MarkerEnum.Reference;
            // The reference marker has no delta item, so it is handled once, outside the loop,
            // with its absolute position.
            IMarkerRMenuItem menuItm = GetWorkingMrkr(mrkr);
            menuItm.IsOn = MarkerCollection[mrkr].IsOn;
            menuItm.IsActive = MarkerCollection[mrkr].IsActive;
            menuItm.Position = MarkerCollection[mrkr].MarkerDataPointValue;
            
            // Set after all the flags are copied, so HandleActiveMarkerEvent sees current IsOn
            // values when it decides whether to open numeric entry.
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
            // Reassigned here because HandleActiveMarkerEvent sets ActiveMarker only when the
            // active number is in this menu's range.
            ActiveMarker = MarkerCollection.ActiveMarker;
        }

        // ret true if indexed base mode
        private bool CheckIfUsingIndexBase()
        {
            bool retVal = false;
            switch(CurrentApp.SweepType)
            {
                case MTEnum.SweepTypeEnum.LIN_FREQ:
                case MTEnum.SweepTypeEnum.LOG_FREQ:
                     if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn 
                        && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep) 
                    {
                        retVal = true;
                    }
                    break;
                case MTEnum.SweepTypeEnum.POWER:
                    // Index Base is in affect as CW power is off
                    retVal = true;
                    break;
                case MTEnum.SweepTypeEnum.SEGMENT:
                    // checking if in index base segment
                    if (ActiveChannel.HorizontalSweepType == MTEnum.SegSweepType.InIndexBase)
                    {
                        retVal = true;
                    }
                    break;
            }

            return retVal;
        }//end of CheckIfUsingIndexBase 

        private bool IsInCwOrIndexedBase()
        {
            return true;
        }

        /// <summary>
        /// Overrides SubscribeEvents -> registers to receive events from underlying class
        /// </summary>
        /// <example>
        /// Base class has event handling functions, and base class virtual functions to translate the date.
        ///  The SubscribeEvents should implement the GUI detail portion to subscribe the event according to
        ///  the context.
        /// </example>
        protected override void SubscribeEvents(bool subscribe)
        {
            // NOTE -1- This function, despite its name, is also called prior to leaving a
            // menu, thus the check to see if subscribing or un-subscribing.

            // NOTE -2- the call to parent's class with same param.
            base.SubscribeEvents(subscribe);
            
            // This subscribes to the specific menu's collection events
            UnsubscribeIfNeeded();
            // Taken only after the old handlers are detached, so detaching always targets the
            // collection they were attached to.
            MarkerCollection = ActiveTrace.MarkerCollection;
            // Written to the field to skip the MarkerType setter, whose change check and menu
            // switching must not run here.
            markerType = MarkerCollection.MarkerType;
            
            if (subscribe)
            {
                switch (markerType)
                {
                    case MTEnum.MarkerTypeEnum.Frequency:
                    case MTEnum.MarkerTypeEnum.Center:
                        MarkerCollection.ActiveMarkerNumEvent  += new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                        // Added EventHandlers for the Marker Collection Is Anyone So On logic
                        for (MTEnum.MarkerEnum i =  MTEnum.MarkerEnum.One; i <= MTEnum.MarkerEnum.Four; i++)
                        {
                           // Each of markers 1 to 4 reports its own on and off changes through the
                           // same handler.
                           MarkerCollection[i].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(this.MarkerMenu_MarkerIsOnEvent);
                        }
                        // The reference marker uses a separate handler, because turning it on or
                        // off also switches delta-reference mode.
                        MarkerCollection[MTEnum.MarkerEnum.Reference].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(this.MarkerMenu_RefMarkerIsOnEvent);

                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                        
                        // must update your local variables (potentially changed while you were subscribed elsewhere!)
                        updateLocalVariables();
                        
                        // Set only in this branch, so the Index and default paths leave the flag
                        // false after the detach at the top of this method.
                        subscribeEvent = true;
                        break;
                    
                    case MTEnum.MarkerTypeEnum.Index:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerIndexBasedMenu");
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

        // ---- subscribe -----
        private void UnsubscribeIfNeeded()
        {
            // Removing through a new delegate works because delegates with the same target and
            // method compare equal. The flag prevents a second detach.
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent  -= new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                // Removed EventHandlers for the Marker Collection Is Anyone So On logic
                for (MTEnum.MarkerEnum i =  MTEnum.MarkerEnum.One; i <= MTEnum.MarkerEnum.Four; i++)
                {
                   MarkerCollection[i].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(this.MarkerMenu_MarkerIsOnEvent);
                }
                MarkerCollection[MTEnum.MarkerEnum.Reference].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(this.MarkerMenu_RefMarkerIsOnEvent);

                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                subscribeEvent = false;
            }
        }
        
        /// <summary>
        /// Picks the item for the marker from the visible set, clears the highlight on all nine
        /// items, then highlights only that one. For Reference, both lookups return mrkrRefPE.
        /// </summary>
        private void HandleActiveMarkerEvent(MTEnum.MarkerEnum markerNum)
        {                       
            if (CheckIfActiveMrkInMenu(markerNum) == true)
            {
                IMarkerRMenuItem markerItem; 
                if (!RefMode)
                    markerItem = GetWorkingMrkr(markerNum);
                else
                    markerItem = GetDeltaRefWorkingMrkr(markerNum);
                
                mrkr1PE.IsActive = mrkr2PE.IsActive = mrkr3PE.IsActive = mrkr4PE.IsActive = mrkrRefPE.IsActive =
                    refMrkr1PE.IsActive = refMrkr2PE.IsActive = refMrkr3PE.IsActive = refMrkr4PE.IsActive = false;
                markerItem.IsActive = true;
               
                ActiveMarker = MarkerCollection.ActiveMarker;

                // Only a marker that is on is passed to HandleNumericClick; a highlighted marker
                // that is off stays highlighted without that call.
                if (markerItem.IsOn)
                {
                    HandleNumericClick((NumericRMenuItem)markerItem);
                }
            }
            else
            {
                // set the active menu to false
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
        /// Updates the marker's item in the visible set. Positions are refreshed only when that
        /// marker is active or when no marker is on, using the AnyMarkerOn value cached from
        /// IsAnyMarkerOnChangeEvent. For example, turning marker 2 on while marker 1 stays active
        /// updates only marker 2's flags.
        /// </summary>
        private void HandleMarkerOnEvent(MTEnum.MarkerEnum markerNum, bool isActive, bool on)
        {
            IMarkerRMenuItem markerItem;
            if (!RefMode)
                markerItem = GetWorkingMrkr(markerNum);
            else
                markerItem = GetDeltaRefWorkingMrkr(markerNum);
            
            markerItem.IsOn = on;
            markerItem.IsActive = isActive;
            
            if (isActive || !AnyMarkerOn)
            {
                if (!RefMode)
                    UpdateAllMarkerPosition();
                else
                    UpdateAllMarkerRefPosition();
                
                UpdateTextBox();
            }
        }
        
        private IMarkerRMenuItem GetWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            // Falls back to mrkr1PE for any number without a case, such as InvalidMarker.
            IMarkerRMenuItem retVal = mrkr1PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.One:
                    retVal = mrkr1PE;
                    break;
                case MTEnum.MarkerEnum.Two:
                    retVal = mrkr2PE;
                    break;
                case MTEnum.MarkerEnum.Three:
                    retVal = mrkr3PE;
                    break;
                case MTEnum.MarkerEnum.Four:
                    retVal = mrkr4PE;
                    break;
                case MTEnum.MarkerEnum.Reference:
                    retVal = mrkrRefPE;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// The reference marker has no delta item, so Reference maps to mrkrRefPE just as it does
        /// in GetWorkingMrkr.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem retVal = refMrkr1PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.One:
                    retVal = refMrkr1PE;
                    break;
                case MTEnum.MarkerEnum.Two:
                    retVal = refMrkr2PE;
                    break;
                case MTEnum.MarkerEnum.Three:
                    retVal = refMrkr3PE;
                    break;
                case MTEnum.MarkerEnum.Four:
                    retVal = refMrkr4PE;
                    break;
                case MTEnum.MarkerEnum.Reference:
                    retVal = mrkrRefPE;
                    break;
            }
            return retVal;            
        }
        
        /// <summary>
        /// Refreshes only the four delta items; mrkrRefPE keeps its absolute value.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            refMrkr1PE.Position = MarkerCollection[MTEnum.MarkerEnum.One].DeltaMarkerDataPointValue;
            refMrkr2PE.Position = MarkerCollection[MTEnum.MarkerEnum.Two].DeltaMarkerDataPointValue;
            refMrkr3PE.Position = MarkerCollection[MTEnum.MarkerEnum.Three].DeltaMarkerDataPointValue;
            refMrkr4PE.Position = MarkerCollection[MTEnum.MarkerEnum.Four].DeltaMarkerDataPointValue;
        }
        
        private void UpdateAllMarkerPosition()
        {
            mrkr1PE.Position = MarkerCollection[MTEnum.MarkerEnum.One].MarkerDataPointValue;
            mrkr2PE.Position = MarkerCollection[MTEnum.MarkerEnum.Two].MarkerDataPointValue;
            mrkr3PE.Position = MarkerCollection[MTEnum.MarkerEnum.Three].MarkerDataPointValue;
            mrkr4PE.Position = MarkerCollection[MTEnum.MarkerEnum.Four].MarkerDataPointValue;
        }
        
        /// <summary>
        /// Copies only the on and active flags. Positions are refreshed by the UpdateAll call that
        /// follows each group of clones.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

        /// <summary>
        /// Copies the flags from the set that was visible to the set becoming visible, so the user
        /// sees the same markers on and highlighted after the switch.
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
        /// Goes through the setter, so a change to Index or another type leaves this menu.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.MarkerTypeEnum> e)
        {
            MarkerType = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }
        
        
        // --- this function will fire when there is changes to the markers -----
        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            // Same range as CheckIfActiveMrkInMenu. Markers outside it only affect other menus.
            MTEnum.MarkerEnum markerNum = e.MarkerNum;
            if ((markerNum >= MTEnum.MarkerEnum.One && markerNum <= MTEnum.MarkerEnum.Four) 
                || markerNum == MTEnum.MarkerEnum.Reference)
            {
                if (RefMode)
                {
                    SetRefMrkrPosition(e, markerNum);
                }
                else
                {
                    SetMrkrPosition(e, markerNum);
                }
                // The text box is refreshed for each in-range marker, whether or not that marker
                // is active.
                UpdateTextBox();
            }
        }
        
        private void SetMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
        {
            switch(markerNum)
            {
                case MTEnum.MarkerEnum.One:
                    mrkr1PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Two:
                    mrkr2PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Three:
                    mrkr3PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Four:
                    mrkr4PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Reference:
                    mrkrRefPE.Position = e.Marker.MarkerDataPointValue;
                    break;
            }
        }
        
        /// <summary>
        /// Moving the reference marker changes every delta, so the Reference case also refreshes
        /// all four delta items.
        /// </summary>
        private void SetRefMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
        {
            switch(markerNum)
            {
                case MTEnum.MarkerEnum.One:
                    refMrkr1PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Two:
                    refMrkr2PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Three:
                    refMrkr3PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Four:
                    refMrkr4PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MTEnum.MarkerEnum.Reference:
                    mrkrRefPE.Position = e.Marker.MarkerDataPointValue;
                    UpdateAllMarkerRefPosition();
                    break;
            }
        }
        
        private void MarkerMenu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }
        
        private void MarkerMenu_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            // The reference marker's on state drives delta mode. RefMode is set first so
            // HandleMarkerOnEvent refreshes the delta set after the switch, not the old one.
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            MTEnum.MarkerEnum markerNum = e.ParamValue;
            if (CheckIfActiveMrkInMenu(markerNum) == true)
            {
                ActiveMrkNum = markerNum;
            }
            else
            {
                // An active marker outside 1 to 4 and Reference cannot be shown here, so the menu
                // moves to "Marker2CwMenu" and records this menu's name as that menu's
                // PrevMenuName.
                changeMenuIgnoreTextBox("Marker2CwMenu", true);
                NextMenuName = "Marker2CwMenu";
                MenuCollections["Marker2CwMenu"].PrevMenuName = this.MenuName;
            }
        }
        
        private void mrkr_NumericValueChanged(object sender, System.EventArgs e)
        {
            // All nine items share this handler. The new value goes to the collection's current
            // active marker, not to the marker the sender item shows.
            NumericItemEvent trigger = (NumericItemEvent)e;
            NumericRMenuItem menuItm = (NumericRMenuItem)sender;
            
            // different for Ref Marker vs. normal
            try
            {
                if (ActiveMarker != null)
                {
                    if (!RefMode)
                        ActiveMarker.MarkerDataPointValue = (float)trigger.DNumericVal;
                    else
                    {
                        // In delta mode, the reference marker still takes an absolute value, while
                        // markers 1 to 4 take a delta relative to the reference.
                        if (ActiveMarker.MarkerNum == MTEnum.MarkerEnum.Reference)
                        {
                            ActiveMarker.MarkerDataPointValue = (float)trigger.DNumericVal;
                        }
                        else
                        {
                            ActiveMarker.DeltaMarkerDataPointValue = (float)trigger.DNumericVal;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors here go to the console rather than the event log. The finally block still
                // sets SendCommit.
                System.Console.WriteLine(exp.Message);                
            }
            finally
            {
                this.SendCommit = true;
            }
                     


        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, if one exists, before letting the base control release
        /// its own resources.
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
        /// Builds the items and adds them to the strip, keeping each absolute item next to its
        /// delta item. The absolute items accept 0 to 25000. The delta items set the sign bit in
        /// the fourth int of the decimal bits, so their minimum is -25000 and they can show a
        /// negative delta. "More Markers" opens "Marker2CwMenu", the same menu reached for
        /// out-of-range active markers.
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
            this.mrkr1PE.Position = 0;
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
            this.mrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.mrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.mrkr2PE.Position = 0;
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
            this.mrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.mrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.mrkr3PE.Position = 0;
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
            this.mrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.mrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.mrkr4PE.Position = 0;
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
            this.mrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.mrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.mrkrRefPE.Position = 0;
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
            this.mrkrRefPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.mrkrRefPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.refMrkr1PE.Position = 0;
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
            this.refMrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.refMrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.refMrkr2PE.Position = 0;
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
            this.refMrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.refMrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.refMrkr3PE.Position = 0;
            this.refMrkr3PE.PreceedingString = "";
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
            this.refMrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.refMrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            this.refMrkr4PE.Position = 0;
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
            this.refMrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoMultiple;
            this.refMrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Index;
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
            // MarkerCwMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Marker;
            this.MenuName = "MarkerCwMenu";
            this.Name = "MarkerCwMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [CW-1]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning restore CS1591
