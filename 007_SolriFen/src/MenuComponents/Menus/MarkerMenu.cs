/*
 * Keeps the Markers menu's nine marker rows (markers 1 to 4, their delta-to-reference twins, and
 * the reference marker) in step with the active trace's marker collection, and turns the user's
 * edits on those rows into marker changes. SubscribeEvents binds the collection, hooks its events
 * and calls updateLocalVariables to load every row. Collection events then flow through handlers
 * that update row state, positions and the active highlight. User clicks and numeric edits flow
 * back through HandleSubClick and mrkr_NumericValueChanged. The marker type decides whether this
 * menu stays in use: CW, CW-power and index types unsubscribe and hand off to other menus.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;

namespace SolriFen.MenuComponents.Menus
{
    public partial class MarkerMenu : BaseMenuControl
    {
        /// <summary>
        /// Bound to ActiveTrace.MarkerCollection on every SubscribeEvents call; nearly every method
        /// reads it through MarkerCollection, so they need SubscribeEvents to have run first.
        /// </summary>
        AC_MiddleTierPublic.IMarkerCollection mrkrCollection = null;
        AC_MiddleTierPublic.IMarker activeMarker = null;
        AC_MiddleTierPublic.MTEnum.MarkerEnum activeMrkNum;
        /// <summary>
        /// Local copy of the collection's DeltaRefMode. When true the refMrkrNPE rows are shown in
        /// place of mrkrNPE and edits move delta positions.
        /// </summary>
        bool refMode = false;
        bool anyMarkerOn = false;
        /// <summary>
        /// Set only after the default branch of SubscribeEvents has attached handlers, so
        /// UnsubscribeIfNeeded detaches only what was attached and does nothing twice.
        /// </summary>
        bool subscribeEvent = false;
        /// <summary>
        /// Written directly by SubscribeEvents and CheckIfUsingIndexBase, which skips the
        /// MarkerType setter's menu switching; the setter is used when the type changes at run
        /// time.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.Standard;
        AC_MiddleTierPublic.MTEnum.SegSweepType horizontalSweepType = default(AC_MiddleTierPublic.MTEnum.SegSweepType); //if in segmented mode
        bool isDiscrete = false;
        const int NUM_OF_POINTS = 201;
        const int MKR_LARGE_INCR_FACTOR = 20;
        /// <summary>
        /// Step used for page up and page down, recomputed in updateLocalVariables from the point
        /// count and never below 1.
        /// </summary>
        int nPageIncrementFactor = 1;  //10% by default 
        /// <summary>
        /// Captured from mrkr1PE in the constructor so decimal places can be restored after Dac
        /// mode sets them to zero.
        /// </summary>
        int defaultDecimalPlaces = 0;

        private AC_MiddleTierPublic.MTEnum.SegSweepType HorizontalSweepType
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
        /// Converts a value typed by the user into what is written to the marker position. In
        /// Distance mode the distance is converted to time using the reference plane's dielectric
        /// value; every other type passes the value through unchanged.
        /// </summary>
        protected double GetAppropMTUnit(double val)
        {
            double refVal = val;
            if (MarkerType == MTEnum.MarkerTypeEnum.Distance)
                refVal = UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);

            return refVal;
        }

        /// <summary>
        /// Applies the same leading text to all nine marker rows so they always show the same
        /// prefix.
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
        /// Sets the displayed decimal places on all nine rows together; called with 0 for Dac and
        /// with defaultDecimalPlaces otherwise.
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
        /// The setter acts only when the type actually changes. CW and CW-power go to MarkerCwMenu
        /// and Index goes to MarkerIndexBasedMenu. Handlers are detached before changeMenu so this
        /// menu stops reacting to a collection it no longer shows. Any other type stays here and
        /// gets its terminators refreshed.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MarkerTypeEnum MarkerType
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
                        case MTEnum.MarkerTypeEnum.Cw:
                        case MTEnum.MarkerTypeEnum.Cwpow:
                            UnsubscribeIfNeeded();
                            changeMenu("MarkerCwMenu");
                            break;
                        case MTEnum.MarkerTypeEnum.Index:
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
        /// Reloads the stored positions of markers 1 to 4 into both their plain and delta rows, and
        /// the reference marker into its row. The loop runs MarkerNum1 through MarkerNum1 + 3,
        /// which covers four markers.
        /// </summary>
        private void UpdatePositionalVal()
        {
            MTEnum.MarkerEnum markerNum = MTEnum.MarkerEnum.MarkerNum1;
            markerNum = MTEnum.MarkerEnum.MarkerNum1;
            for (; markerNum < MTEnum.MarkerEnum.MarkerNum1 + 4; markerNum++)
            {
                IMarkerRMenuItem item = GetWorkingMrkr(markerNum);
                item.Position = MarkerCollection[markerNum].MarkerPosition;

                IMarkerRMenuItem deltaItem = GetDeltaRefWorkingMrkr(markerNum);
                deltaItem.Position = MarkerCollection[markerNum].DeltaMarkerPosition;
            }
            markerNum = MTEnum.MarkerEnum.ReferenceMarkerNum;
            IMarkerRMenuItem itemRef = GetWorkingMrkr(markerNum);
            itemRef.Position = MarkerCollection[markerNum].MarkerPosition;
        }

        /// <summary>
        /// Maps the marker type to the terminator shown on each row. Standard gives Frequency; Cw,
        /// Dac, Index and Cwpow give Index; Distance, Power and Time give their own kind; anything
        /// else gives None. Distance and Time also reload positions so the rows show values in the
        /// new unit.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            Terminator.TerminatorType termType = Terminator.TerminatorType.Frequency;
            switch (MarkerType)
            {
                case MTEnum.MarkerTypeEnum.Standard:
                    termType = Terminator.TerminatorType.Frequency;
                    break;
                case MTEnum.MarkerTypeEnum.Cw:
                case MTEnum.MarkerTypeEnum.Dac:
                case MTEnum.MarkerTypeEnum.Index:
                case MTEnum.MarkerTypeEnum.Cwpow:
                    termType = Terminator.TerminatorType.Index;
                    break;
                case MTEnum.MarkerTypeEnum.Distance:
                    termType = Terminator.TerminatorType.Distance;
                    UpdatePositionalVal();
                    break;
                case MTEnum.MarkerTypeEnum.Power:
                    termType = Terminator.TerminatorType.Power;
                    break;
                case MTEnum.MarkerTypeEnum.Time:
                    termType = Terminator.TerminatorType.Time;
                    UpdatePositionalVal();
                    break;
                default:
                    termType = Terminator.TerminatorType.None;
                    break;
            }

            string preceeding = "";
            // Only Dac gets a prefix and zero decimal places. Every other type resets the prefix
            // to empty and restores the initial decimal places.
            if (markerType == MTEnum.MarkerTypeEnum.Dac)
            {
                preceeding = "Dac# ";
                AssignDecimalPlaces(0);
            }
            else
            {
                AssignDecimalPlaces(defaultDecimalPlaces);
            }
            AssignPreceedingString(preceeding);

            // Goes over the strip's items rather than the named fields, so every MarkerRMenuItem
            // in the strip gets the terminator and separators and submenu items are skipped.
            foreach (ToolStripItem tsItem in rMenuStrip.Items)
            {
                if (tsItem is MarkerRMenuItem)
                {
                    MarkerRMenuItem mrkItem = (MarkerRMenuItem)tsItem;
                    mrkItem.TerminatorType = termType;
                }
            }
        }

        /********************* Main Functions ******************/
        public MarkerMenu()
            : base()
        {
            // InitializeComponent must run first because the lines below read and set
            // designer-created items.
            InitializeComponent();
            // The designer sets mrkr1PE to 9 decimal places, so this normally stores 9.
            defaultDecimalPlaces = mrkr1PE.DecimalPlaces;
            refMode = false;
            // No collection is bound yet, so only visibility is set here; HandleRefModeChange
            // would try to read positions.
            SetMrkrVisible(refMode);
            // The marker functions submenu and its separator are hidden and stay hidden in this
            // class.
            markerFuncSub.Visible = false;
            markerFuncSubSeparator.Visible = false;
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
        /// The getter copies the collection's DeltaRefMode into the field but does not call
        /// HandleRefModeChange, so reading it never changes visibility. The setter always calls
        /// HandleRefModeChange, even when the value is unchanged.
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

        private AC_MiddleTierPublic.IMarker ActiveMarker 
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

        private AC_MiddleTierPublic.IMarkerCollection MarkerCollection 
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
        /// Setting this runs HandleActiveMarkerEvent at once, so every assignment also moves the
        /// active highlight and may open numeric entry.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MarkerEnum ActiveMrkNum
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
        /// True for markers that have a row here: enum values 0 to 3 or the reference marker. Any
        /// other marker, for example 5 or more, belongs to Marker2Menu.
        /// </summary>
        private bool CheckIfActiveMrkInMenu(AC_MiddleTierPublic.MTEnum.MarkerEnum markerNum)
        {
            bool isInMenu = false;
            if ( ((int)markerNum >= 0 && (int)markerNum <= 3) ||
                  markerNum == MTEnum.MarkerEnum.ReferenceMarkerNum)
            {
                isInMenu = true;                
            }
            return isInMenu;
        }

        /// <summary>
        /// Only changes the active marker number when this menu can show that marker, so rows from
        /// other menus are never picked.
        /// </summary>
        private void SetActiveMrkNum(AC_MiddleTierPublic.MTEnum.MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        /// <summary>
        /// Toggles which row set is visible without copying state or positions; the reference row
        /// mrkrRefPE is shown in both modes.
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

        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
            // Turns off every marker of the active trace at once; the rows are updated later by
            // the collection's events.
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }

        /// <summary>
        /// Maps the clicked row's Name to a marker; a delta row and its plain row map to the same
        /// marker. A row that is off is turned on. A row that is on and active is turned off. A row
        /// that is on but not active becomes the active marker. An unmatched name leaves
        /// DisplayedMarkers.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    
                    MarkerRMenuItem mrkRMenuItem = (MarkerRMenuItem)item;
                    string name = mrkRMenuItem.Name;
                    MTEnum.MarkerEnum markerEnum = MTEnum.MarkerEnum.DisplayedMarkers;
                    switch (name)
                    {
                        case "mrkr1PE":
                        case "refMrkr1PE":
                            markerEnum = MTEnum.MarkerEnum.MarkerNum1;
                            break;
                        case "mrkr2PE":
                        case "refMrkr2PE":
                            markerEnum = MTEnum.MarkerEnum.MarkerNum2;
                            break;
                        case "mrkr3PE":
                        case "refMrkr3PE":
                            markerEnum = MTEnum.MarkerEnum.MarkerNum3;
                            break;
                        case "mrkr4PE":
                        case "refMrkr4PE":
                            markerEnum = MTEnum.MarkerEnum.MarkerNum4;
                            break;
                        case "mrkrRefPE":
                            markerEnum = MTEnum.MarkerEnum.ReferenceMarkerNum;
                            break;
                    }
                    if (mrkRMenuItem.IsOn)
                    {
                        if (mrkRMenuItem.IsActive)
                            ActiveTrace.MarkerCollection[markerEnum].IsOn = false;
                        else
                            ActiveTrace.MarkerCollection.ActiveMarkerNum = markerEnum;
                    }
                    else
                    {
                        ActiveTrace.MarkerCollection[markerEnum].IsOn = true;
                    }
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog(ex);
                }
                finally
                {
                    // SendCommit is set in finally, so it is raised even when the marker change
                    // throws.
                    this.SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Pulls all marker state from the collection into the rows. RefMode is assigned first so
        /// the right row set is visible before states are copied. MarkerType may switch menus as a
        /// side effect.
        /// </summary>
        protected override void updateLocalVariables()
        {
            try
            {
                RefMode = MarkerCollection.DeltaRefMode;
                AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
                MarkerType = MarkerCollection.MarkerType;
                isDiscrete = MarkerCollection.IsDiscreteMode;
                MTEnum.MarkerEnum markerNum = MTEnum.MarkerEnum.MarkerNum1;
                markerNum = MTEnum.MarkerEnum.MarkerNum1;
                for (; markerNum < MTEnum.MarkerEnum.MarkerNum1 + 4; markerNum++)
                {
                    IMarkerRMenuItem item = GetWorkingMrkr(markerNum);
                    item.IsOn = MarkerCollection[markerNum].IsOn;
                    item.IsActive = MarkerCollection[markerNum].IsActive;
                    item.Position = MarkerCollection[markerNum].MarkerPosition;

                    IMarkerRMenuItem deltaItem = GetDeltaRefWorkingMrkr(markerNum);
                    // Delta rows copy on and active state from the plain row, so both sets agree
                    // whichever is visible.
                    deltaItem.IsOn = item.IsOn;
                    deltaItem.IsActive = item.IsActive;
                    deltaItem.Position = MarkerCollection[markerNum].DeltaMarkerPosition;
                }
                markerNum = MTEnum.MarkerEnum.ReferenceMarkerNum;
                IMarkerRMenuItem itemRef = GetWorkingMrkr(markerNum);
                itemRef.IsOn = MarkerCollection[markerNum].IsOn;
                itemRef.IsActive = MarkerCollection[markerNum].IsActive;
                itemRef.Position = MarkerCollection[markerNum].MarkerPosition;
                
                // Assigning ActiveMrkNum runs HandleActiveMarkerEvent, which reads ActiveMarker;
                // ActiveMarker is still the previous value here and is refreshed on the next line.
                ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
                ActiveMarker = MarkerCollection.ActiveMarker;

                MTEnum.SweepTypeEnum test = CurrentApp.SweepType;
                double dNumPoints = NUM_OF_POINTS;
                if (test == MTEnum.SweepTypeEnum.Segmented)
                    dNumPoints = TrApp.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
                else
                    dNumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;

                // Page step is about a tenth of the points, rounded by Convert.ToInt32 to the
                // nearest even integer on ties. 201 points gives 20.1, so 20. 15 points gives 1.5,
                // so 2. 5 points gives 0.5, so 0, which the check below raises to 1.
                nPageIncrementFactor = Convert.ToInt32(dNumPoints / 10.0);
                if ((nPageIncrementFactor < 1))
                {
                    nPageIncrementFactor = 1;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateLocalVariables() of MarkerMenu.cs.", ex);
            }
        }

        /// <summary>
        /// Reads the driving port from the active trace's response settings; the cast needs the
        /// response to implement IResponseSetting.
        /// </summary>
        private MTEnum.PortNumberEnum GetActiveTraceDrivingPort()
        {
            return ((AC_MiddleTierPublic.IResponseSetting)(ActiveTrace.Response)).DrivingPort;
        }

        /// <summary>
        /// Reports whether the sweep needs index-based markers and stores the matching marker type.
        /// CW frequency sweeps give Cw, a single-power CW power sweep gives Cwpow, and same-segment
        /// segmented sweeps give Index. A DAC sweep blocks the first two. It writes the field, not
        /// the property, so no menu switch happens.
        /// </summary>
        private bool CheckIfUsingIndexBase()
        {
            bool isUsingIndexBase = false;
            switch (CurrentApp.SweepType)
            {
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Frequency:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.DacCalFreq:
                        if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                        {
                            markerType = MTEnum.MarkerTypeEnum.Cw;
                            isUsingIndexBase = true;
                        }
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.CwPowerSweep:
                    if (TrApp.LinearPowerSweep.PowerSweepPortPowerCollection[GetActiveTraceDrivingPort()].IsSinglePowerOn
                        && !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        markerType = MTEnum.MarkerTypeEnum.Cwpow;
                        isUsingIndexBase = true;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Segmented:
                        if (ActiveChannel.HorizontalSweepType == MTEnum.SegSweepType.SameSegSweep)
                        {
                            markerType = MTEnum.MarkerTypeEnum.Index;
                            isUsingIndexBase = true;
                        }
                    break;
            }
            return isUsingIndexBase;
        }

        /// <summary>
        /// Rebinds MarkerCollection to the active trace on each call, subscribe or not. When
        /// subscribing, the index-based types leave for their own menu without attaching anything.
        /// Other types refresh terminators, attach handlers and load the rows.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            MarkerCollection = ActiveTrace.MarkerCollection;
            markerType = MarkerCollection.MarkerType;
            if (subscribe)
            {
                switch (markerType)
                {
                    case MTEnum.MarkerTypeEnum.Cw:
                    case MTEnum.MarkerTypeEnum.Cwpow:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerCwMenu");
                        break;
                    case MTEnum.MarkerTypeEnum.Index:
                        UnsubscribeIfNeeded();
                        changeMenu("MarkerIndexBasedMenu");
                        break;
                    default:
                        SetCorrectTerminatorBaseOnMarkerMode();
                        MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum>>
                            (MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>
                            (MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MarkerTypeEnum>>
                            (MarkerCollection_MarkerTypeChangeEvent);
                        // Walks enum values 0 through MarkerNum4 and attaches the same on/off
                        // handler to each marker; the reference marker gets its own handler.
                        for (AC_MiddleTierPublic.MTEnum.MarkerEnum i = 0; i <= AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4; i++)
                        {
                            MarkerCollection[i].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenu_MarkerIsOnEvent);
                        }
                        MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.ReferenceMarkerNum]
                            .MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenu_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                        // Runs after the handlers are attached, so a change raised during the load
                        // still reaches this menu.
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
        /// Detaches each handler attached by SubscribeEvents. A new delegate for the same method
        /// and target compares equal, so the -= removes the one added earlier.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                for (AC_MiddleTierPublic.MTEnum.MarkerEnum i = 0; i <= AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4; i++)
                {
                    MarkerCollection[i].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenu_MarkerIsOnEvent);
                }
                MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.ReferenceMarkerNum]
                    .MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenu_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                subscribeEvent = false;
            }
        }

        /// <summary>
        /// For a marker shown here, clears IsActive on all nine rows and sets it on the row for the
        /// current mode. In ref mode the reference marker maps to mrkrRefPE. If that row is on, it
        /// is passed to HandleNumericClick. For a marker not shown here, the else-if chain clears
        /// only the first active pair it finds, then the text box is refreshed.
        /// </summary>
        private void HandleActiveMarkerEvent(AC_MiddleTierPublic.MTEnum.MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                IMarkerRMenuItem item; 

                if (!RefMode)
                    item = GetWorkingMrkr(markerNum);
                else
                    item = GetDeltaRefWorkingMrkr(markerNum);

                mrkr1PE.IsActive = mrkr2PE.IsActive = mrkr3PE.IsActive = mrkr4PE.IsActive = mrkrRefPE.IsActive =
                    refMrkr1PE.IsActive = refMrkr2PE.IsActive = refMrkr3PE.IsActive = refMrkr4PE.IsActive = false;
                item.IsActive = true;
                ActiveMarker = MarkerCollection.ActiveMarker;                
                if (item.IsOn)                    
                    HandleNumericClick((NumericRMenuItem)item);
            }
            else
            {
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
        /// Updates the on and active flags of the row for the current mode. Positions and the text
        /// box are reloaded only when the event's marker is active or no marker is on at all.
        /// </summary>
        private void HandleMarkerOnEvent(AC_MiddleTierPublic.MTEnum.MarkerEnum markerNum, bool isActive, bool on)
        {
                IMarkerRMenuItem item;

                if (!RefMode)
                    item = GetWorkingMrkr(markerNum);
                else
                    item = GetDeltaRefWorkingMrkr(markerNum);

                item.IsOn = on;
                item.IsActive = isActive;
                        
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
        /// Returns the plain row for a marker; any value other than markers 1 to 4 and the
        /// reference falls back to mrkr1PE.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr(AC_MiddleTierPublic.MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem item = mrkr1PE;
            switch (markerNum)
            {
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum1:
                    item = mrkr1PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum2:
                    item = mrkr2PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum3:
                    item = mrkr3PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4:
                    item = mrkr4PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.ReferenceMarkerNum:
                    item = mrkrRefPE;
                    break;
            }
            return item;                
        }

        /// <summary>
        /// Same mapping for delta rows. There is one reference row, so the reference marker returns
        /// mrkrRefPE in both lookups.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(AC_MiddleTierPublic.MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem item = refMrkr1PE;
            switch (markerNum)
            {
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum1:
                    item = refMrkr1PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum2:
                    item = refMrkr2PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum3:
                    item = refMrkr3PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4:
                    item = refMrkr4PE;
                    break;
                case AC_MiddleTierPublic.MTEnum.MarkerEnum.ReferenceMarkerNum:
                    item = mrkrRefPE;
                    break;
            }
            return item;                 
        }

        /// <summary>
        /// Loads the delta positions of markers 1 to 4; the reference row is not touched here.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            refMrkr1PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum1].DeltaMarkerPosition;
            refMrkr2PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum2].DeltaMarkerPosition;
            refMrkr3PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum3].DeltaMarkerPosition;
            refMrkr4PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4].DeltaMarkerPosition;
        }

        private void UpdateAllMarkerPosition()
        {
            mrkr1PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum1].MarkerPosition;
            mrkr2PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum2].MarkerPosition;
            mrkr3PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum3].MarkerPosition;
            mrkr4PE.Position = MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4].MarkerPosition;
        }

        /// <summary>
        /// Copies only on and active state. Positions are reloaded by the caller right after.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

        /// <summary>
        /// Swaps the visible row set, copies state from the rows being hidden into the rows being
        /// shown, then reloads positions for the shown set. This keeps a marker's on and active
        /// state across the mode change.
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
        /// Raises any small increment under 1 to 1.0; for example 0.25 becomes 1. It then writes
        /// the small and large step to all nine rows. A conversion error is logged and the
        /// remaining rows keep their old steps.
        /// </summary>
        private void AdjustMarkersIncrementValue(double dIncrementVal, double dLargeIncrement)
        {
            try
            {
                if (dIncrementVal < 1)
                {
                    dIncrementVal = 1.0;
                }
                mrkr1PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                mrkr2PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                mrkr3PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                mrkr4PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                mrkrRefPE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                refMrkr1PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                refMrkr2PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                refMrkr3PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);
                refMrkr4PE.SmallIncrement = System.Convert.ToDecimal(dIncrementVal);

                mrkr1PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                mrkr2PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                mrkr3PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                mrkr4PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                mrkrRefPE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                refMrkr1PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                refMrkr2PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                refMrkr3PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
                refMrkr4PE.LargeIncrement = System.Convert.ToDecimal(dLargeIncrement);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
        }

        /******************* Event ***********************/
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.MarkerTypeEnum> e)
        {
            // Goes through the MarkerType setter, so a type change from the collection can switch
            // menus or refresh terminators.
            MarkerType = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

         /// <summary>
         /// Handles the same markers as CheckIfActiveMrkInMenu. Others are ignored.
         /// </summary>
         private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
         {
             AC_MiddleTierPublic.MTEnum.MarkerEnum markerNum = e.MarkerNum;
             if ( ((int)markerNum >= 0 && (int)markerNum <= 3) ||
                  markerNum == MTEnum.MarkerEnum.ReferenceMarkerNum)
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
         /// Writes the event's new position to the matching plain row; other marker numbers are
         /// ignored.
         /// </summary>
         private void SetMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
         {
             switch (markerNum)
             {
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum1:
                     mrkr1PE.Position = e.ParamValue;                     
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum2:
                     mrkr2PE.Position = e.ParamValue; 
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum3:
                     mrkr3PE.Position = e.ParamValue; 
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4:
                     mrkr4PE.Position = e.ParamValue; 
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.ReferenceMarkerNum:
                     mrkrRefPE.Position = e.ParamValue; 
                     break;
             }            
             
         }

         /// <summary>
         /// For markers 1 to 4 the delta position is read from e.Marker rather than e.ParamValue.
         /// When the reference marker moves, every delta changes too, so all four delta rows are
         /// reloaded.
         /// </summary>
         private void SetRefMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
         {
             switch (markerNum)
             {
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum1:
                     refMrkr1PE.Position = e.Marker.DeltaMarkerPosition;
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum2:
                     refMrkr2PE.Position = e.Marker.DeltaMarkerPosition;
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum3:
                     refMrkr3PE.Position = e.Marker.DeltaMarkerPosition;
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.MarkerNum4:
                     refMrkr4PE.Position = e.Marker.DeltaMarkerPosition;
                     break;
                 case AC_MiddleTierPublic.MTEnum.MarkerEnum.ReferenceMarkerNum:
                     mrkrRefPE.Position = e.ParamValue;
                     UpdateAllMarkerRefPosition();
                     break;
             }

         }

        private void MarkerMenu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// The reference marker's on state also sets ref mode, so turning it on or off swaps the
        /// row sets before the row itself is updated.
        /// </summary>
        private void MarkerMenu_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// Markers without a row here open Marker2Menu. Setting PrevMenuName on it makes its return
        /// lead back to this menu.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum> e)
        {
            MTEnum.MarkerEnum mkrNum = e.ParamValue;
            if (CheckIfActiveMrkInMenu(mkrNum))
            {
                ActiveMrkNum = mkrNum;
            }
            else
            {
                 changeMenuIgnoreTextBox("Marker2Menu", true);
                 NextMenuName = "Marker2Menu";
                 MenuCollections["Marker2Menu"].PrevMenuName = MenuName;                
            }
        }

        /// <summary>
        /// Shared by all nine rows. The change goes to ActiveMarker, not to the row that raised it,
        /// and nothing happens when no marker is active. An exact value sets a position after
        /// GetAppropMTUnit; other modes add a step to the data-point value. In ref mode the
        /// reference marker still moves absolutely and the others move their delta.
        /// </summary>
        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent args = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;
            try
            {
                if (ActiveMarker != null)
                {
                    if (!RefMode)
                    {
                        if (args.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                            ActiveMarker.MarkerPosition = GetAppropMTUnit(args.DNumericVal);
                        else
                            ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(args.IncrementMode);
                    }
                    else
                    {
                        if (ActiveMarker.MarkerNum == MTEnum.MarkerEnum.ReferenceMarkerNum)
                        {
                            if (args.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.MarkerPosition = GetAppropMTUnit(args.DNumericVal);
                            else
                                ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(args.IncrementMode);
                        }
                        else
                        {
                            if (args.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.DeltaMarkerPosition = GetAppropMTUnit(args.DNumericVal);
                            else
                                ActiveMarker.DeltaMarkerDataPointValue += GetMarkerIncrementValue(args.IncrementMode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console only. SendCommit in finally is set even when
                // the change fails.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Returns the signed step for spin and page input. Spin moves 1 point in discrete mode and
        /// 0.1 otherwise. Page moves nPageIncrementFactor points, so 20 for 201 points. Modes not
        /// listed, such as an exact value, keep the 1.0 default.
        /// </summary>
        private float GetMarkerIncrementValue(GUIEnum.IncrementMode eIncrementMode)
        {
            float fMarkerIncrementValue = 1.0f;

            switch (eIncrementMode)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    if (isDiscrete)
                    {
                        fMarkerIncrementValue = 1.0f;
                    }
                    else
                    {
                        fMarkerIncrementValue = 0.1f;
                    }
                    break;

                case GUIEnum.IncrementMode.mtSpinDown:
                    if (isDiscrete)
                    {
                        fMarkerIncrementValue = -1.0f;
                    }
                    else
                    {
                        fMarkerIncrementValue = -0.1f;
                    }
                    break;

                case GUIEnum.IncrementMode.mtPageUp:
                    fMarkerIncrementValue = (float)nPageIncrementFactor;
                    break;

                case GUIEnum.IncrementMode.mtPageDown:
                    fMarkerIncrementValue = -(float)nPageIncrementFactor;
                    break;
            }

            return fMarkerIncrementValue;
        }

    }
}
