/*
 * Mirrors the marker state of the active trace's marker collection into a scrolling WinForms menu,
 * and sends the user's clicks and numeric edits back to that collection. SubscribeEvents reads the
 * collection from ActiveTrace. For continuous-wave, phase-time and index-based marker types it
 * hands over to another menu. For any other type it attaches change handlers and calls
 * updateLocalVariables to fill every item from the current state. After that the collection's
 * events keep the items current. HandleSubClick turns markers on, off or active, and
 * mrkr_NumericValueChanged moves the active marker. The refMode flag decides whether the plain or
 * the delta-reference item of each marker pair is shown and edited, and subscribeEvent records
 * whether handlers are attached so they are removed only once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen;
using SolriFen.Events;
using SolriFen.MenuComponents.Menus;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

    

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Each marker number from mk5 to mk12 has a plain item (mrkrNPE) and a reference item
    /// (refMrkrNPE) in adjacent strip slots. For mk5 and mk6 exactly one of the pair is visible,
    /// chosen by the reference mode. The constructor hides all items for mk7 to mk12, and nothing
    /// in this class makes them visible again.
    /// </summary>
    public class Marker2Menu : BaseMenuControl
    {
        /// <summary>
        /// Only seeds numPts in updateLocalVariables; both sweep branches there overwrite it before
        /// it is used.
        /// </summary>
        const int NUM_OF_POINTS = 201; // defined as constant until further refactoring can be done

        private const int MKR_LARGE_INCR_FACTOR = 20;

        /// <summary>
        /// Converts a value typed into a marker item into the unit the marker collection stores.
        /// For mtDist markers the value goes through UnitConversion.ConvertDistanceToTimeMKS with
        /// the current reference plane's dielectric value. Every other marker type returns the
        /// value unchanged. Only the exact-value path of mrkr_NumericValueChanged calls this; spin
        /// and page steps skip it.
        /// </summary>
        protected double GetAppropMTUnit(double val)
        {
            double output = val;
            if (MarkerType == AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.mtDist)
            {
                output = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }
            return output;
        }
              
       

        /// <summary>
        /// Cached collection, reassigned from ActiveTrace at the start of every SubscribeEvents
        /// call, before any handler is removed. Most members dereference it without a null check,
        /// so they need SubscribeEvents to have run first.
        /// </summary>
        IMarkerCollection mrkrCollection = null; 
        /// <summary>
        /// Marker that numeric edits are written to, whichever item raised the edit.
        /// mrkr_NumericValueChanged does nothing while this is null.
        /// </summary>
        IMarker activeMarker = null;
        /// <summary>
        /// Cached delta-reference mode. When true, the refMrkr items for mk5 and mk6 are shown, and
        /// positions and edits use delta values instead of absolute ones.
        /// </summary>
        bool refMode = false;
        /// <summary>
        /// Copied from the collection. HandleMarkerOnEvent refreshes positions and the text box
        /// when this is false, even if the changed marker is not active.
        /// </summary>
        bool anyMarkerOn = false;
        /// <summary>
        /// True only between a subscribe through the default branch of SubscribeEvents and the next
        /// UnsubscribeIfNeeded. It prevents detaching handlers that were never attached and,
        /// because subscribing unsubscribes first, prevents attaching the same handlers twice.
        /// </summary>
        bool subscribeEvent = false;
        /// <summary>
        /// Starts as mtNormal. The MarkerType setter acts only on a change, so a collection that is
        /// already mtNormal on the first update leaves the designer's Hz terminators and empty
        /// prefixes in place.
        /// </summary>
        MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.mtNormal;

        private AC_MiddleTierPublic.MTEnum.MarkerEnum activeMrkNum;
        
        /// <summary>
        /// Chooses the spin step in GetMarkerIncrementValue: one data point when true, a tenth of
        /// one otherwise.
        /// </summary>
        bool isDiscrete = false;
        /// <summary>
        /// Page-up and page-down step in data points, recomputed in updateLocalVariables as a tenth
        /// of the sweep's points and never below 1.
        /// </summary>
        int nPageIncrementFactor = 1;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripSeparator mrkr5PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr6PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr7PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr8PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr9PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr10PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr11PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr12PESeparator;
        private SubRMenuItem allMrkrOffFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrOffFuncSeparator;
        private SubRMenuItem allMrkrOnFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrOnFuncSeparator;
        /// <summary>
        /// Plain marker items for mk5 to mk12. They show the absolute marker position.
        /// </summary>
        private MarkerRMenuItem mrkr5PE;
        private MarkerRMenuItem mrkr6PE;
        private MarkerRMenuItem mrkr7PE;
        private MarkerRMenuItem mrkr8PE;
        private MarkerRMenuItem mrkr9PE;
        private MarkerRMenuItem mrkr10PE;
        private MarkerRMenuItem mrkr11PE;
        private MarkerRMenuItem mrkr12PE;
        /// <summary>
        /// Reference items for mk5 to mk12. They show the delta position and share the click and
        /// edit handlers with their plain twins.
        /// </summary>
        private MarkerRMenuItem refMrkr5PE;
        private MarkerRMenuItem refMrkr6PE;
        private MarkerRMenuItem refMrkr7PE;
        private MarkerRMenuItem refMrkr8PE;
        private MarkerRMenuItem refMrkr9PE;
        private MarkerRMenuItem refMrkr10PE;
        private MarkerRMenuItem refMrkr11PE;
        private MarkerRMenuItem refMrkr12PE;
        /// <summary>
        /// Placed in the strip between the all-on/all-off commands and the first marker pair.
        /// </summary>
        private GroupSeparator mrkrSelectionStartGrpSeparator;

        /// <summary>
        /// Sets the text shown before the value on the marker items.
        /// SetCorrectTerminatorBaseOnMarkerMode passes "Dac# " for target search and an empty
        /// string for every other type it handles.
        /// </summary>
        private void AssignPreceedingString(string pr)
        {
            refMrkr5PE.PreceedingString = pr;
            refMrkr6PE.PreceedingString = pr;

            mrkr5PE.PreceedingString = pr;
            mrkr6PE.PreceedingString = pr;

            refMrkr7PE.PreceedingString = pr;
            refMrkr8PE.PreceedingString = pr;
            refMrkr9PE.PreceedingString = pr;
            refMrkr10PE.PreceedingString = pr;
            refMrkr11PE.PreceedingString = pr;
            refMrkr12PE.PreceedingString = pr;

            mrkr7PE.PreceedingString = pr;
            mrkr8PE.PreceedingString = pr;
            mrkr9PE.PreceedingString = pr;
            mrkr10PE.PreceedingString = pr;
            mrkr11PE.PreceedingString = pr;
        }

        /// <summary>
        /// Applies a decimal-place count to the mk5 and mk6 pairs only. The count is set to 0 when
        /// entering target search; the designer default is 9.
        /// </summary>
        private void AssignDecimalPlaces(int pl)
        {
            refMrkr5PE.DecimalPlaces = pl;
            refMrkr6PE.DecimalPlaces = pl;

            mrkr5PE.DecimalPlaces = pl;
            mrkr6PE.DecimalPlaces = pl;
        }



        /// <summary>
        /// The setter does nothing unless the type changes. Continuous-wave and phase-time types
        /// switch to Marker2CwMenu, and index-based switches to Marker2IndexBasedMenu. Any other
        /// type stays in this menu and restyles the items for the new unit.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MarkerTypeEnum MarkerType
        {
            get { return markerType; }
            set
            {
                if (markerType != value)
                {
                    markerType = value;
                    switch (markerType)
                    {
                        case MTEnum.MarkerTypeEnum.mtContinuousWave:
                        case MTEnum.MarkerTypeEnum.mtPhaseTime:
                            // Handlers are detached before leaving, so this hidden menu stops
                            // reacting to the collection's events.
                            UnsubscribeIfNeeded();
                            this.changeMenu("Marker2CwMenu");
                            break;
                        case MTEnum.MarkerTypeEnum.mtIndexBased:
                            UnsubscribeIfNeeded();
                            this.changeMenu("Marker2IndexBasedMenu");
                            break;
                        default:
                            // The type stays in this menu, so the items only need new terminators
                            // and prefixes.
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                    }
                }
            }
        } // prop MarkerType


        /// <summary>
        /// Maps the current marker type to the unit terminator shown on every marker item. For
        /// example, mtDist gives Meters, mtGain gives dB and mtPhase gives Degrees. Target search,
        /// continuous-wave and phase-time give an empty terminator, and any type not listed gets
        /// Ohms. Target search also gets the "Dac# " prefix and zero decimal places.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            // Every branch of the switch below overwrites this starting value.
            Terminator.TerminatorType tt = Terminator.TerminatorType.Hz;
            switch (MarkerType)
            {
                case MTEnum.MarkerTypeEnum.mtNormal:
                    tt = Terminator.TerminatorType.Hz;
                    break;
                case MTEnum.MarkerTypeEnum.mtContinuousWave:
                case MTEnum.MarkerTypeEnum.mtTargetSearch:
                case MTEnum.MarkerTypeEnum.mtPhaseTime:
                    tt = Terminator.TerminatorType.mtEmpty;
                    break;
                case MTEnum.MarkerTypeEnum.mtDist:
                    tt = Terminator.TerminatorType.Meters;
                    break;
                case MTEnum.MarkerTypeEnum.mtGain:
                    tt = Terminator.TerminatorType.dB;
                    break;
                case MTEnum.MarkerTypeEnum.mtPhase:
                    tt = Terminator.TerminatorType.Degrees;
                    break;
                default:
                    tt = Terminator.TerminatorType.Ohms;
                    break;
            }

            string pr = "";
            if (markerType == AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.mtTargetSearch)
            {
                pr = "Dac# ";
                AssignDecimalPlaces(0);
            }
            AssignPreceedingString(pr);
            // Walks every MarkerRMenuItem on the strip, hidden ones included, so an item made
            // visible later already carries the right unit.
            foreach (ToolStripItem tsi in rMenuStrip.Items)
            {
                if (tsi is MarkerRMenuItem)
                {
                    MarkerRMenuItem mri = ((MarkerRMenuItem)tsi);
                    mri.TerminatorType = tt;
                }
            }
        }

        /// <summary>
        /// The parameter shadows the field of the same name; only the argument decides which half
        /// of the mk5 and mk6 pairs is shown.
        /// </summary>
        private void SetMrkrVisible(bool refMode)
        {
            if (refMode)
            {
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

        /// <summary>
        /// Builds the items, then starts in normal mode: plain mk5 and mk6 are shown, and their
        /// reference twins are hidden. Every mk7 to mk12 item, plain and reference, is hidden,
        /// along with the separators after the plain mk7 to mk12 items. The separators after mk5
        /// and mk6 stay visible.
        /// </summary>
        public Marker2Menu()
        {
            InitializeComponent();
            
            refMode = false;
            SetMrkrVisible(refMode);
            refMrkr7PE.Visible = false;
            refMrkr8PE.Visible = false;
            refMrkr9PE.Visible = false;
            refMrkr10PE.Visible = false;
            refMrkr11PE.Visible = false;
            refMrkr12PE.Visible = false;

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
        
        #region Properties
      
        
        /// <summary>
        /// Reading this copies DeltaRefMode from the collection into the cached field without
        /// touching the items. Only the setter swaps the visible pair through HandleRefModeChange,
        /// and only when the new value differs from the cached field. A read that happens after the
        /// collection changes mode therefore leaves the items unswapped, and a later set to that
        /// same value does nothing.
        /// </summary>
        bool RefMode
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



        bool AnyMarkerOn  
        { 
            get { return anyMarkerOn; } 
            set { anyMarkerOn = value; } 
        }

        IMarker ActiveMarker
        {
            get { return activeMarker; }
            set { activeMarker = value; }
        }

        IMarkerCollection MarkerCollection
        {
            get { return mrkrCollection; }
            set { mrkrCollection = value; }
        }

        /// <summary>
        /// The setter calls HandleActiveMarkerEvent on every assignment, even when the number has
        /// not changed, so each updateLocalVariables call re-runs the active-marker handling.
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
        /// <summary>
        /// Returns true for marker numbers from mk5 through mk12 by enum order. It returns false
        /// for mkRef and for any number outside that range.
        /// </summary>
        bool CheckIfActiveMrkInMenu(MTEnum.MarkerEnum markerNum)
        {
            bool empty = false;
            if (markerNum >= AC_MiddleTierPublic.MTEnum.MarkerEnum.mk5 && 
                markerNum <= AC_MiddleTierPublic.MTEnum.MarkerEnum.mk12)
            {
                empty = true;
            }
            return empty;
        }

       
       
        /// <summary>
        /// This funtion is used to set the new active marker and to update the soft key 
        /// present in the marker menu.
        /// </summary>
        /// <param name="markerNum">This specifies the new marker number</param>
        void SetActiveMrkNum(MTEnum.MarkerEnum markerNum)
        {
            if (CheckIfActiveMrkInMenu(markerNum ) )
            {
                ActiveMrkNum = markerNum;
            }
        }
         #endregion Properties       
      
        #region Event Handlers

        /// <summary>
        /// Acts on the active trace's collection directly; the items update through the subscribed
        /// on/off events rather than here.
        /// </summary>
        private void allMrkrOnFunc_Click(object sender, EventArgs e)
        {
            this.ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(true);
        }

        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
           
            this.ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }
       
        /// <summary>
        /// Maps the clicked item's Name to a marker number, so the plain and reference item of a
        /// pair act on the same marker. A click on a marker that is off turns it on. A click on one
        /// that is on but not active makes it active. A click on one that is on and active turns it
        /// off. Exceptions are logged, and SendCommit is set in the finally block in every case.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // handle marker functions
            // see if clicked item type is of type MarkerRMenuItem
            if (item is MarkerRMenuItem)     // if item which was clicked
            {
                try
                {
                    MarkerRMenuItem mri = (MarkerRMenuItem)item;
                    string name = mri.Name;

                    MTEnum.MarkerEnum markNum = MTEnum.MarkerEnum.UNKNOWN;
                    switch (name)
                    {
                        case "mrkr5PE":
                        case "refMrkr5PE":
                            markNum = MTEnum.MarkerEnum.mk5;
                            break;
                        case "mrkr6PE":
                        case "refMrkr6PE":
                            markNum = MTEnum.MarkerEnum.mk6;
                            break;
                        case "mrkr7PE":
                        case "refMrkr7PE":
                            markNum = MTEnum.MarkerEnum.mk7;
                            break;
                        case "mrkr8PE":
                        case "refMrkr8PE":
                            markNum = MTEnum.MarkerEnum.mk8;
                            break;
                        case "mrkr9PE":
                        case "refMrkr9PE":
                            markNum = MTEnum.MarkerEnum.mk9;
                            break;
                        case "mrkr10PE":
                        case "refMrkr10PE":
                            markNum = MTEnum.MarkerEnum.mk10;
                            break;
                        case "mrkr11PE":
                        case "refMrkr11PE":
                            markNum = MTEnum.MarkerEnum.mk11;
                            break;
                        case "mrkr12PE":
                        case "refMrkr12PE":
                            markNum = MTEnum.MarkerEnum.mk12;
                            break;
                        default:
                            break;
                    }

                    // These flags come from the item, which the collection's events keep in step.
                    // For example, clicking Marker 6 while off turns it on, and clicking again
                    // once it is on and active turns it off.
                    if (mri.IsOn)
                    {
                        if (mri.IsActive)  // if marker is already active, turn it off
                            this.ActiveTrace.MarkerCollection[markNum].IsOn = false;
                        else        // if marker is not active, make marker active 
                            // by setting ActiveMarkerNum property
                            this.ActiveTrace.MarkerCollection.ActiveMarkerNum = markNum;
                    }
                    else
                        this.ActiveTrace.MarkerCollection[markNum].IsOn = true;
                }
                catch (Exception e)
                {
                    this.WriteErrorToEventLog(e);
                }

                finally
                {
                    // Runs whether the marker change succeeded or threw.
                    SendCommit = true;
                }
            }  // end if
            return;
        }


       
      
        

        /// <summary>
        /// Pulls the collection's whole state into the fields and items. Reference mode is assigned
        /// first, so the visible pair is swapped before the items are filled. The MarkerType
        /// assignment may switch to another menu, but the remaining steps still run against this
        /// menu's items. Any exception stops the copy and is logged, and fields set before the
        /// failure keep their new values.
        /// </summary>
        protected override void updateLocalVariables()
        {
            try
            {
                RefMode = MarkerCollection.DeltaRefMode;
                AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
                // May call changeMenu for continuous-wave, phase-time or index-based types; the
                // lines below still run.
                MarkerType = MarkerCollection.MarkerType;
                isDiscrete = MarkerCollection.IsDiscreteMode;
                
                MTEnum.MarkerEnum i;
                IMarkerRMenuItem im;
                IMarkerRMenuItem imr;

                // The loop walks enum values from mk5 up to, but not including, this bound. The
                // same bounds are used where the on/off handlers are attached and detached.
                MTEnum.MarkerEnum end = AC_MiddleTierPublic.MTEnum.MarkerEnum.mk7;			// Currently, scaled markers only work for the first 2 markers, not all 8.
                for (i = AC_MiddleTierPublic.MTEnum.MarkerEnum.mk5; i < end; ++i)
                {
                    im = GetWorkingMrkr(i);
                    im.IsOn = MarkerCollection[i].IsOn;
                    im.IsActive = MarkerCollection[i].IsActive;
                    im.Position = MarkerCollection[i].MarkerPosition;

                    // The reference item copies on and active state from the plain item just
                    // filled, but takes the delta position rather than the absolute one.
                    imr = GetDeltaRefWorkingMrkr(i);
                    imr.IsOn = im.IsOn;
                    imr.IsActive = im.IsActive;
                    imr.Position = MarkerCollection[i].DeltaMarkerPosition;
                    
                }

                // Triggers HandleActiveMarkerEvent, which may pass the active item to
                // HandleNumericClick.
                ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
                ActiveMarker = MarkerCollection.ActiveMarker;

                // page increment factor
                MTEnum.SweepTypeEnum SweepType = CurrentApp.SweepType;
                double numPts = NUM_OF_POINTS;
                if (SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmented)
                {

                    // For linear segmented sweeps the point count is the segmented sweep's total
                    // display points. Every other sweep type reads the linear frequency sweep's
                    // point count.
                    numPts = ((AC_MiddleTierPublic.Sweep.ISegmentedSweep)TrApp.LinearSegmentedSweep.FreqBased).TotalDisplayPoints;

                }
                else
                {
                    numPts = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;   

                }
                // Convert.ToInt32 rounds half to even. For example, 201 points gives 20.1, which
                // becomes 20. 25 points gives 2.5, which becomes 2. 5 points gives 0.5, which
                // becomes 0, and the next line raises that to 1.
                nPageIncrementFactor = Convert.ToInt32((numPts / 10.0));

                if (nPageIncrementFactor < 1)
                    nPageIncrementFactor = 1;

            }

            catch (Exception e)
            {
                // Failures are only logged; the menu keeps whatever state was copied before the
                // exception.
                this.WriteErrorToEventLog(e);
            }

        
        }

  

        
        #endregion Event Handlers

        #region Methods

        #region Common to all Subscribed Events

        /// <summary>
        /// MarkerCollection is refreshed from ActiveTrace on every call, for subscribe and
        /// unsubscribe alike. The switch reads the collection's current type, not the cached
        /// markerType field.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions first, before this menu's.
            base.SubscribeEvents(subscribe);
            
            // Refreshed on every call, for subscribe and unsubscribe alike. UnsubscribeIfNeeded
            // below therefore acts on the collection read here.
            MarkerCollection = this.ActiveTrace.MarkerCollection;
            if (subscribe)
            {
                // Clearing any earlier subscription first means repeated subscribe calls never
                // attach the same handlers twice.
                UnsubscribeIfNeeded();
                // Continuous-wave, phase-time and index-based types hand over to another menu
                // without attaching anything, so subscribeEvent stays false for them.
                switch (MarkerCollection.MarkerType)
                {
                    case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.mtContinuousWave:
                    case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.mtPhaseTime:
                        this.changeMenu("Marker2CwMenu");
                        break;
                    case AC_MiddleTierPublic.MTEnum.MarkerTypeEnum.mtIndexBased: 
                        this.changeMenu("Marker2IndexBasedMenu");
                        break;
                    default:
                        AC_MiddleTierPublic.MTEnum.MarkerEnum end = AC_MiddleTierPublic.MTEnum.MarkerEnum.mk7;			// Currently, scaled markers only work for the first 2 markers, not all 8.
						// Active-marker, position and type events are attached for the whole
						// collection. The per-marker on/off events are attached in the loop below.
						MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                        // The range here must match the one in UnsubscribeIfNeeded; otherwise
                        // handlers would be left attached or removed when never added.
                        for (AC_MiddleTierPublic.MTEnum.MarkerEnum i = AC_MiddleTierPublic.MTEnum.MarkerEnum.mk5; i < end; ++i)
                        {
                            MarkerCollection[i].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_MarkerIsOnEvent);
                        }
                       
                        // The reference marker's on/off event drives reference mode through
                        // Marker2Menu_RefMarkerIsOnEvent.
                        MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.mkRef].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                        //the logic in the switch case will be run twice the menu is clicked, this is unnecessary
                        //so we need a boolean to track if we've already subscribed to the event
                        this.subscribeEvent = true;

                        // Fills the items from current state once the handlers are attached; the
                        // events keep them current after this.
                        updateLocalVariables();
                        break;
                }
               
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        #region Event Related into unsubscribe - Added to fix bad state

        /// <summary>
        /// Detaches exactly the set attached in the default branch of SubscribeEvents. Removing
        /// with new delegate instances works because C# delegate equality compares target and
        /// method. Clearing the flag makes a second call a no-op.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);
                AC_MiddleTierPublic.MTEnum.MarkerEnum end = AC_MiddleTierPublic.MTEnum.MarkerEnum.mk7;			// Currently, scaled markers only work for the first 2 markers, not all 8.
                for (AC_MiddleTierPublic.MTEnum.MarkerEnum i = AC_MiddleTierPublic.MTEnum.MarkerEnum.mk5; i < end; ++i)
                {
                    MarkerCollection[i].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_MarkerIsOnEvent);
                }
                MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.mkRef].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2Menu_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                
                subscribeEvent = false;
            }
        }
        #endregion

        /// <summary>
        /// For markers mk5 through mk6, the item is taken from whichever half reference mode shows.
        /// All sixteen items are cleared of IsActive, then that one item is marked active. If that
        /// marker is on, its item goes to HandleNumericClick. Any other number clears only the
        /// first pair found active, checked from mk5 to mk12, and then refreshes the text box.
        /// </summary>
        private void HandleActiveMarkerEvent(MTEnum.MarkerEnum markerNum)
        {
            MTEnum.MarkerEnum end = AC_MiddleTierPublic.MTEnum.MarkerEnum.mk6;			// Currently, scaled markers only work for the first 2 markers, not all 8.
            if (markerNum >= MTEnum.MarkerEnum.mk5 && markerNum <= end)
            {
                IMarkerRMenuItem mkr;
                // Reads RefMode through the getter, which re-syncs the cached field from the
                // collection.
                if (!RefMode)
                    mkr = this.GetWorkingMrkr(markerNum);
                else
                    mkr = this.GetDeltaRefWorkingMrkr(markerNum);
                mrkr5PE.IsActive = mrkr6PE.IsActive = mrkr7PE.IsActive = mrkr8PE.IsActive = mrkr9PE.IsActive = mrkr10PE.IsActive =
                    mrkr11PE.IsActive = mrkr12PE.IsActive = refMrkr5PE.IsActive = refMrkr6PE.IsActive = refMrkr7PE.IsActive =
                    refMrkr8PE.IsActive = refMrkr9PE.IsActive = refMrkr10PE.IsActive = refMrkr11PE.IsActive = refMrkr12PE.IsActive = false;
                mkr.IsActive = true;
                // Keeps the edit target in step with the collection, since
                // mrkr_NumericValueChanged writes to ActiveMarker.
                ActiveMarker = MarkerCollection.ActiveMarker;
                if ( mkr.IsOn )
                    this.HandleNumericClick( (NumericRMenuItem)mkr );
            }
            else
            {
                if (mrkr5PE.IsActive || refMrkr5PE.IsActive)
                {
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
        /// Updates the on and active state of the shown item for markers mk5 to mk12. For mkRef the
        /// lookup falls back to the mk5 item, but the range check keeps it from being written. When
        /// the changed marker is active, or no marker is on, the mk5 and mk6 positions of the shown
        /// half and the text box are refreshed.
        /// </summary>
        private void HandleMarkerOnEvent(MTEnum.MarkerEnum markerNum, bool isActive, bool on)
        {
            IMarkerRMenuItem mkr;
            if (!RefMode)
                mkr = this.GetWorkingMrkr(markerNum);
            else
                mkr = this.GetDeltaRefWorkingMrkr(markerNum);
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                mkr.IsOn = on;
                mkr.IsActive = isActive;
            }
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
        /// Maps a marker number to its plain item. Any number outside mk5 to mk12 returns mrkr5PE.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem im = mrkr5PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.mk5:
                    im = mrkr5PE;
                    break;
                case MTEnum.MarkerEnum.mk6:
                    im = mrkr6PE;
                    break;
                case MTEnum.MarkerEnum.mk7:
                    im = mrkr7PE;
                    break;
                case MTEnum.MarkerEnum.mk8:
                    im = mrkr8PE;
                    break;
                case MTEnum.MarkerEnum.mk9:
                    im = mrkr9PE;
                    break;
                case MTEnum.MarkerEnum.mk10:
                    im = mrkr10PE;
                    break;
                case MTEnum.MarkerEnum.mk11:
                    im = mrkr11PE;
                    break;
                case MTEnum.MarkerEnum.mk12:
                    im = mrkr12PE;
                    break;
            }
            return im;
        }

        /// <summary>
        /// Same mapping for the reference items. Numbers outside mk5 to mk12 return refMrkr5PE.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            IMarkerRMenuItem im = refMrkr5PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.mk5:
                    im = refMrkr5PE;
                    break;
                case MTEnum.MarkerEnum.mk6:
                    im = refMrkr6PE;
                    break;
                case MTEnum.MarkerEnum.mk7:
                    im = refMrkr7PE;
                    break;
                case MTEnum.MarkerEnum.mk8:
                    im = refMrkr8PE;
                    break;
                case MTEnum.MarkerEnum.mk9:
                    im = refMrkr9PE;
                    break;
                case MTEnum.MarkerEnum.mk10:
                    im = refMrkr10PE;
                    break;
                case MTEnum.MarkerEnum.mk11:
                    im = refMrkr11PE;
                    break;
                case MTEnum.MarkerEnum.mk12:
                    im = refMrkr12PE;
                    break;
            }
            return im;
        }

        /// <summary>
        /// Refreshes only the mk5 and mk6 reference items, from the collection's delta positions.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            refMrkr5PE.Position = MarkerCollection[MTEnum.MarkerEnum.mk5].DeltaMarkerPosition;
            refMrkr6PE.Position = MarkerCollection[MTEnum.MarkerEnum.mk6].DeltaMarkerPosition;
        }

        /// <summary>
        /// Refreshes only the mk5 and mk6 plain items, from the collection's absolute positions.
        /// </summary>
        private void UpdateAllMarkerPosition()
        {
            mrkr5PE.Position = MarkerCollection[MTEnum.MarkerEnum.mk5].MarkerPosition;
            mrkr6PE.Position = MarkerCollection[MTEnum.MarkerEnum.mk6].MarkerPosition;
        }

        /// <summary>
        /// Copies on and active state but not position; each caller reloads positions afterwards.
        /// </summary>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }


        /// <summary>
        /// Swaps which half of the mk5 and mk6 pairs is visible and carries on and active state
        /// over to the newly shown items. It then reloads positions of the kind that half displays:
        /// delta for reference items, absolute for plain ones.
        /// </summary>
        private void HandleRefModeChange(bool mode)
        {
            if (mode == true)
            {
                refMrkr5PE.Visible = true;
                refMrkr6PE.Visible = true;
                mrkr5PE.Visible = false;
                mrkr6PE.Visible = false;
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

        private void AdjustMarkersIncrementValue(double dIncrementVal, double dLargeIncrement)
        {

            try
            {
                // minimum increment value
                if (dIncrementVal < 1)
                    dIncrementVal = 1;
                mrkr5PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                mrkr6PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);

                refMrkr5PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                refMrkr6PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);

                mrkr5PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                mrkr6PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                refMrkr5PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                refMrkr6PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
            }
            catch (Exception e)
            {
                this.WriteErrorToEventLog(e);
            }       
        }

        #endregion Common methods

        #region EventHandlers

        /// <summary>
        /// Routes the new type through the MarkerType setter, which may detach the handlers and
        /// leave this menu.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MarkerTypeEnum> e)
        {
            MarkerType = e.ParamValue;
        }

		private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }
		/// <summary>
		/// Handles markers mk5 to mk12 and mkRef. In reference mode it writes delta positions taken
		/// from the event's marker; otherwise it writes the event's value. The text box is
		/// refreshed for every handled marker.
		/// </summary>
		private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
		{

			MTEnum.MarkerEnum markerNum = e.MarkerNum;
			if ((markerNum >= MTEnum.MarkerEnum.mk5 && markerNum <= MTEnum.MarkerEnum.mk12) || (markerNum == MTEnum.MarkerEnum.mkRef))
			{
				if (RefMode)
				{
					// A mkRef event here reloads the mk5 and mk6 delta positions. Outside
					// reference mode, SetMrkrPosition has no mkRef case, so only the text box
					// refreshes.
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
		/// Writes the event value to the plain item. mkRef and any other number outside mk5 to mk12
		/// are ignored.
		/// </summary>
		private void SetMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
		{
			switch (markerNum)
			{
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk5:
					mrkr5PE.Position = e.ParamValue;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk6:
					mrkr6PE.Position = e.ParamValue;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk7:
					mrkr7PE.Position = e.ParamValue;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk8:
					mrkr8PE.Position = e.ParamValue;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk9:
					mrkr9PE.Position = e.ParamValue;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk10:
					mrkr10PE.Position = e.ParamValue;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk11:
					mrkr11PE.Position = e.ParamValue;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk12:
					mrkr12PE.Position = e.ParamValue;
					break;
			}
		}

		/// <summary>
		/// Reads DeltaMarkerPosition from the event's marker rather than the event value. A mkRef
		/// event reloads the mk5 and mk6 delta positions instead.
		/// </summary>
		private void SetRefMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
		{
			switch (markerNum)
			{
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk5:
					refMrkr5PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk6:
					refMrkr6PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk7:
					refMrkr7PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk8:
					refMrkr8PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk9:
					refMrkr9PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk10:
					refMrkr10PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk11:
					refMrkr11PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mk12:
					refMrkr12PE.Position = e.Marker.DeltaMarkerPosition;
					break;
				case AC_MiddleTierPublic.MTEnum.MarkerEnum.mkRef:
					UpdateAllMarkerRefPosition();
					break;
			}
		}

        private void Marker2Menu_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// Sets RefMode before the shared handling, so HandleMarkerOnEvent picks its item from the
        /// half that matches the new mode.
        /// </summary>
        private void Marker2Menu_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// Marker numbers mk5 to mk12 become the active number here. Any other number switches to
        /// MarkerMenu and resets the back and next menu names.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            MTEnum.MarkerEnum markerNum = e.ParamValue;
            if (markerNum >= MTEnum.MarkerEnum.mk5 && markerNum <= MTEnum.MarkerEnum.mk12)
            {
                ActiveMrkNum = markerNum;
            }
            else
            {
                changeMenuIgnoreTextBox("MarkerMenu", true);
                PrevMenuName = "MarkerMenu";
                NextMenuName = "";
            }
        }

        /// <summary>
        /// Shared by all sixteen marker items. The value is always written to ActiveMarker, not to
        /// the marker of the item that raised it. In reference mode, unless the active marker is
        /// mkRef, delta values are written; otherwise absolute ones. An exact value is converted
        /// through GetAppropMTUnit, while spin and page steps are added in data points. For
        /// example, page down with 201 points gives -20, and spin up when not discrete gives +0.1.
        /// </summary>
        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent numEventArgs = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;
            try
            {
                // Returning inside the try still runs the finally block, so SendCommit is set even
                // when no marker is active.
                if (ActiveMarker == null)
                    return;

                float dataPtVal;

                if (RefMode && ActiveMarker.MarkerNum != MTEnum.MarkerEnum.mkRef)
                {
                    if (numEventArgs.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                        ActiveMarker.DeltaMarkerPosition = GetAppropMTUnit(numEventArgs.DNumericVal);
                    else
                    {
                        dataPtVal = GetMarkerIncrementValue(numEventArgs.IncrementMode);
                        ActiveMarker.DeltaMarkerDataPointValue = ActiveMarker.DeltaMarkerDataPointValue + dataPtVal;
                    }
                }
                else
                {
                    if (numEventArgs.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                        ActiveMarker.MarkerPosition = GetAppropMTUnit(numEventArgs.DNumericVal);
                    else
                    {
                        dataPtVal = GetMarkerIncrementValue(numEventArgs.IncrementMode);
                        ActiveMarker.MarkerDataPointValue = ActiveMarker.MarkerDataPointValue + dataPtVal;
                    }
                }

            }
            catch (Exception ex)
            {
                string errMsg = "Error in send marker positon in Marker2Menus.cs";
                this.WriteErrorToEventLog(errMsg, ex);
            }
            finally
            {
                // Set after every attempt, including failed or skipped ones.
                SendCommit = true;
            }
        }

        // Return marker increment value based upon marker number and marker IncrementMode
        private float GetMarkerIncrementValue(GUIEnum.IncrementMode eIncrementMode)
        {
            float retVal = 1;

            switch (eIncrementMode)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    if (isDiscrete)
                        retVal = 1.0f;
                    else
                        retVal = 0.1f;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    if (isDiscrete)
                        retVal = -1.0f;
                    else
                        retVal = -0.1f;
                    break;
                case GUIEnum.IncrementMode.mtPageUp:
                    retVal = nPageIncrementFactor;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    retVal = -nPageIncrementFactor;
                    break;
                default:
                    break;
            }
            return retVal;
        }

        #endregion EventHandlers



        #endregion Methods

        #region Component Designer generated code

        /// <summary>
        /// Disposes designer-owned components, then lets the base class release its own resources.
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
        /// Items are added in this order: all markers off, all markers on, the group separator,
        /// then for each marker number its plain item, its reference item and a separator. Twins
        /// therefore share a slot, and visibility alone decides which one shows. Every marker
        /// item's NumericValueChanged goes to mrkr_NumericValueChanged, and the two all-markers
        /// commands use Click.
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
            this.allMrkrOffFunc = new SubRMenuItem();
            this.allMrkrOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMrkrOnFunc = new SubRMenuItem();
            this.allMrkrOnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr5PE = new MarkerRMenuItem();
            this.mrkr6PE = new MarkerRMenuItem();
            this.mrkr7PE = new MarkerRMenuItem();
            this.mrkr8PE = new MarkerRMenuItem();
            this.mrkr9PE = new MarkerRMenuItem();
            this.mrkr10PE = new MarkerRMenuItem();
            this.mrkr11PE = new MarkerRMenuItem();
            this.mrkr12PE = new MarkerRMenuItem();
            this.refMrkr5PE = new MarkerRMenuItem();
            this.refMrkr6PE = new MarkerRMenuItem();
            this.refMrkr7PE = new MarkerRMenuItem();
            this.refMrkr8PE = new MarkerRMenuItem();
            this.refMrkr9PE = new MarkerRMenuItem();
            this.refMrkr10PE = new MarkerRMenuItem();
            this.refMrkr11PE = new MarkerRMenuItem();
            this.refMrkr12PE = new MarkerRMenuItem();
            this.mrkrSelectionStartGrpSeparator = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Markers [2]";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1166);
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
            this.mrkr5PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr6PESeparator
            // 
            this.mrkr6PESeparator.Name = "mrkr6PESeparator";
            this.mrkr6PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr7PESeparator
            // 
            this.mrkr7PESeparator.Name = "mrkr7PESeparator";
            this.mrkr7PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr8PESeparator
            // 
            this.mrkr8PESeparator.Name = "mrkr8PESeparator";
            this.mrkr8PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr9PESeparator
            // 
            this.mrkr9PESeparator.Name = "mrkr9PESeparator";
            this.mrkr9PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr10PESeparator
            // 
            this.mrkr10PESeparator.Name = "mrkr10PESeparator";
            this.mrkr10PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr11PESeparator
            // 
            this.mrkr11PESeparator.Name = "mrkr11PESeparator";
            this.mrkr11PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr12PESeparator
            // 
            this.mrkr12PESeparator.Name = "mrkr12PESeparator";
            this.mrkr12PESeparator.Size = new System.Drawing.Size(179, 6);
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
            this.allMrkrOffFunc.ShowRadio = true;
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
            this.allMrkrOffFuncSeparator.Size = new System.Drawing.Size(179, 6);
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
            this.allMrkrOnFunc.ShowRadio = true;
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
            this.allMrkrOnFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr5PE
            // 
            this.mrkr5PE.ActiveItem = false;
            this.mrkr5PE.AutoSize = false;
            this.mrkr5PE.DecimalPlaces = 9;
            this.mrkr5PE.DecimalPlacesStr = "N9";
            this.mrkr5PE.DielectricVal = 1.000649;
            this.mrkr5PE.DNumericVal = 0D;
            this.mrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr5PE.HasAssociatedTable = false;
            this.mrkr5PE.IsActive = false;
            this.mrkr5PE.IsOn = false;
            this.mrkr5PE.LabelTrailingString = "";
            this.mrkr5PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr5PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr5PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr5PE.Name = "mrkr5PE";
            this.mrkr5PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr5PE.ParamLabel = "Marker 5 [OFF]";
            this.mrkr5PE.ParamLabelVal = "Marker 5 [OFF]";
            this.mrkr5PE.Position = 0D;
            this.mrkr5PE.PreceedingString = "";
            this.mrkr5PE.RadioGroupName = null;
            this.mrkr5PE.RadioSelected = false;
            this.mrkr5PE.Rollover = false;
            this.mrkr5PE.ShowChecked = false;
            this.mrkr5PE.ShowHasSubMenu = false;
            this.mrkr5PE.ShowRadio = true;
            this.mrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr5PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr5PE.SubMenuName = null;
            this.mrkr5PE.TableName = null;
            this.mrkr5PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr5PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr5PE.Text = "Marker 5 [OFF]";
            this.mrkr5PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr5PE.TrailingString = "";
            this.mrkr5PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr6PE
            // 
            this.mrkr6PE.ActiveItem = false;
            this.mrkr6PE.AutoSize = false;
            this.mrkr6PE.DecimalPlaces = 9;
            this.mrkr6PE.DecimalPlacesStr = "N9";
            this.mrkr6PE.DielectricVal = 1.000649;
            this.mrkr6PE.DNumericVal = 0D;
            this.mrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr6PE.HasAssociatedTable = false;
            this.mrkr6PE.IsActive = false;
            this.mrkr6PE.IsOn = false;
            this.mrkr6PE.LabelTrailingString = "";
            this.mrkr6PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr6PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr6PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr6PE.Name = "mrkr6PE";
            this.mrkr6PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr6PE.ParamLabel = "Marker 6 [OFF]";
            this.mrkr6PE.ParamLabelVal = "Marker 6 [OFF]";
            this.mrkr6PE.Position = 0D;
            this.mrkr6PE.PreceedingString = "";
            this.mrkr6PE.RadioGroupName = null;
            this.mrkr6PE.RadioSelected = false;
            this.mrkr6PE.Rollover = false;
            this.mrkr6PE.ShowChecked = false;
            this.mrkr6PE.ShowHasSubMenu = false;
            this.mrkr6PE.ShowRadio = true;
            this.mrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr6PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr6PE.SubMenuName = null;
            this.mrkr6PE.TableName = null;
            this.mrkr6PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr6PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr6PE.Text = "Marker 6 [OFF]";
            this.mrkr6PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr6PE.TrailingString = "";
            this.mrkr6PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr7PE
            // 
            this.mrkr7PE.ActiveItem = false;
            this.mrkr7PE.AutoSize = false;
            this.mrkr7PE.DecimalPlaces = 9;
            this.mrkr7PE.DecimalPlacesStr = "N9";
            this.mrkr7PE.DielectricVal = 1.000649;
            this.mrkr7PE.DNumericVal = 0D;
            this.mrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr7PE.HasAssociatedTable = false;
            this.mrkr7PE.IsActive = false;
            this.mrkr7PE.IsOn = false;
            this.mrkr7PE.LabelTrailingString = "";
            this.mrkr7PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr7PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr7PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr7PE.Name = "mrkr7PE";
            this.mrkr7PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr7PE.ParamLabel = "Marker 7 [OFF]";
            this.mrkr7PE.ParamLabelVal = "Marker 7 [OFF]";
            this.mrkr7PE.Position = 0D;
            this.mrkr7PE.PreceedingString = "";
            this.mrkr7PE.RadioGroupName = null;
            this.mrkr7PE.RadioSelected = false;
            this.mrkr7PE.Rollover = false;
            this.mrkr7PE.ShowChecked = false;
            this.mrkr7PE.ShowHasSubMenu = false;
            this.mrkr7PE.ShowRadio = true;
            this.mrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr7PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr7PE.SubMenuName = null;
            this.mrkr7PE.TableName = null;
            this.mrkr7PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr7PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr7PE.Text = "Marker 7 [OFF]";
            this.mrkr7PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr7PE.TrailingString = "";
            this.mrkr7PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr8PE
            // 
            this.mrkr8PE.ActiveItem = false;
            this.mrkr8PE.AutoSize = false;
            this.mrkr8PE.DecimalPlaces = 9;
            this.mrkr8PE.DecimalPlacesStr = "N9";
            this.mrkr8PE.DielectricVal = 1.000649;
            this.mrkr8PE.DNumericVal = 0D;
            this.mrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr8PE.HasAssociatedTable = false;
            this.mrkr8PE.IsActive = false;
            this.mrkr8PE.IsOn = false;
            this.mrkr8PE.LabelTrailingString = "";
            this.mrkr8PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr8PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr8PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr8PE.Name = "mrkr8PE";
            this.mrkr8PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr8PE.ParamLabel = "Marker 8 [OFF]";
            this.mrkr8PE.ParamLabelVal = "Marker 8 [OFF]";
            this.mrkr8PE.Position = 0D;
            this.mrkr8PE.PreceedingString = "";
            this.mrkr8PE.RadioGroupName = null;
            this.mrkr8PE.RadioSelected = false;
            this.mrkr8PE.Rollover = false;
            this.mrkr8PE.ShowChecked = false;
            this.mrkr8PE.ShowHasSubMenu = false;
            this.mrkr8PE.ShowRadio = true;
            this.mrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr8PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr8PE.SubMenuName = null;
            this.mrkr8PE.TableName = null;
            this.mrkr8PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr8PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr8PE.Text = "Mkr 8 [OFF]";
            this.mrkr8PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr8PE.TrailingString = "";
            this.mrkr8PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr9PE
            // 
            this.mrkr9PE.ActiveItem = false;
            this.mrkr9PE.AutoSize = false;
            this.mrkr9PE.DecimalPlaces = 9;
            this.mrkr9PE.DecimalPlacesStr = "N9";
            this.mrkr9PE.DielectricVal = 1.000649;
            this.mrkr9PE.DNumericVal = 0D;
            this.mrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr9PE.HasAssociatedTable = false;
            this.mrkr9PE.IsActive = false;
            this.mrkr9PE.IsOn = false;
            this.mrkr9PE.LabelTrailingString = "";
            this.mrkr9PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr9PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr9PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr9PE.Name = "mrkr9PE";
            this.mrkr9PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr9PE.ParamLabel = "Marker 9 [OFF]";
            this.mrkr9PE.ParamLabelVal = "Marker 9 [OFF]";
            this.mrkr9PE.Position = 0D;
            this.mrkr9PE.PreceedingString = "";
            this.mrkr9PE.RadioGroupName = null;
            this.mrkr9PE.RadioSelected = false;
            this.mrkr9PE.Rollover = false;
            this.mrkr9PE.ShowChecked = false;
            this.mrkr9PE.ShowHasSubMenu = false;
            this.mrkr9PE.ShowRadio = true;
            this.mrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr9PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr9PE.SubMenuName = null;
            this.mrkr9PE.TableName = null;
            this.mrkr9PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr9PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr9PE.Text = "Mkr 9 [OFF]";
            this.mrkr9PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr9PE.TrailingString = "";
            this.mrkr9PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr10PE
            // 
            this.mrkr10PE.ActiveItem = false;
            this.mrkr10PE.AutoSize = false;
            this.mrkr10PE.DecimalPlaces = 9;
            this.mrkr10PE.DecimalPlacesStr = "N9";
            this.mrkr10PE.DielectricVal = 1.000649;
            this.mrkr10PE.DNumericVal = 0D;
            this.mrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr10PE.HasAssociatedTable = false;
            this.mrkr10PE.IsActive = false;
            this.mrkr10PE.IsOn = false;
            this.mrkr10PE.LabelTrailingString = "";
            this.mrkr10PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr10PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr10PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr10PE.Name = "mrkr10PE";
            this.mrkr10PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr10PE.ParamLabel = "Marker 10 [OFF]";
            this.mrkr10PE.ParamLabelVal = "Marker 10 [OFF]";
            this.mrkr10PE.Position = 0D;
            this.mrkr10PE.PreceedingString = "";
            this.mrkr10PE.RadioGroupName = null;
            this.mrkr10PE.RadioSelected = false;
            this.mrkr10PE.Rollover = false;
            this.mrkr10PE.ShowChecked = false;
            this.mrkr10PE.ShowHasSubMenu = false;
            this.mrkr10PE.ShowRadio = true;
            this.mrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr10PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr10PE.SubMenuName = null;
            this.mrkr10PE.TableName = null;
            this.mrkr10PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr10PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr10PE.Text = "Mkr 10 [OFF]";
            this.mrkr10PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr10PE.TrailingString = "";
            this.mrkr10PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr11PE
            // 
            this.mrkr11PE.ActiveItem = false;
            this.mrkr11PE.AutoSize = false;
            this.mrkr11PE.DecimalPlaces = 9;
            this.mrkr11PE.DecimalPlacesStr = "N9";
            this.mrkr11PE.DielectricVal = 1.000649;
            this.mrkr11PE.DNumericVal = 0D;
            this.mrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr11PE.HasAssociatedTable = false;
            this.mrkr11PE.IsActive = false;
            this.mrkr11PE.IsOn = false;
            this.mrkr11PE.LabelTrailingString = "";
            this.mrkr11PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr11PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr11PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr11PE.Name = "mrkr11PE";
            this.mrkr11PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr11PE.ParamLabel = "Marker 11 [OFF]";
            this.mrkr11PE.ParamLabelVal = "Marker 11 [OFF]";
            this.mrkr11PE.Position = 0D;
            this.mrkr11PE.PreceedingString = "";
            this.mrkr11PE.RadioGroupName = null;
            this.mrkr11PE.RadioSelected = false;
            this.mrkr11PE.Rollover = false;
            this.mrkr11PE.ShowChecked = false;
            this.mrkr11PE.ShowHasSubMenu = false;
            this.mrkr11PE.ShowRadio = true;
            this.mrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr11PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr11PE.SubMenuName = null;
            this.mrkr11PE.TableName = null;
            this.mrkr11PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr11PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr11PE.Text = "Mkr 11 [OFF]";
            this.mrkr11PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr11PE.TrailingString = "";
            this.mrkr11PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr12PE
            // 
            this.mrkr12PE.ActiveItem = false;
            this.mrkr12PE.AutoSize = false;
            this.mrkr12PE.DecimalPlaces = 9;
            this.mrkr12PE.DecimalPlacesStr = "N9";
            this.mrkr12PE.DielectricVal = 1.000649;
            this.mrkr12PE.DNumericVal = 0D;
            this.mrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr12PE.HasAssociatedTable = false;
            this.mrkr12PE.IsActive = false;
            this.mrkr12PE.IsOn = false;
            this.mrkr12PE.LabelTrailingString = "";
            this.mrkr12PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.mrkr12PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.mrkr12PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.mrkr12PE.Name = "mrkr12PE";
            this.mrkr12PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.mrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr12PE.ParamLabel = "Marker 12 [OFF]";
            this.mrkr12PE.ParamLabelVal = "Marker 12 [OFF]";
            this.mrkr12PE.Position = 0D;
            this.mrkr12PE.PreceedingString = "";
            this.mrkr12PE.RadioGroupName = null;
            this.mrkr12PE.RadioSelected = false;
            this.mrkr12PE.Rollover = false;
            this.mrkr12PE.ShowChecked = false;
            this.mrkr12PE.ShowHasSubMenu = false;
            this.mrkr12PE.ShowRadio = true;
            this.mrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr12PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.mrkr12PE.SubMenuName = null;
            this.mrkr12PE.TableName = null;
            this.mrkr12PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr12PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.mrkr12PE.Text = "Mrkr 12 [OFF]";
            this.mrkr12PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr12PE.TrailingString = "";
            this.mrkr12PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr5PE
            // 
            this.refMrkr5PE.ActiveItem = false;
            this.refMrkr5PE.AutoSize = false;
            this.refMrkr5PE.DecimalPlaces = 9;
            this.refMrkr5PE.DecimalPlacesStr = "N9";
            this.refMrkr5PE.DielectricVal = 1.000649;
            this.refMrkr5PE.DNumericVal = 0D;
            this.refMrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr5PE.HasAssociatedTable = false;
            this.refMrkr5PE.IsActive = false;
            this.refMrkr5PE.IsOn = false;
            this.refMrkr5PE.LabelTrailingString = "";
            this.refMrkr5PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr5PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr5PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr5PE.Name = "refMrkr5PE";
            this.refMrkr5PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr5PE.ParamLabel = "Marker5-Ref [OFF]";
            this.refMrkr5PE.ParamLabelVal = "Marker5-Ref [OFF]";
            this.refMrkr5PE.Position = 0D;
            this.refMrkr5PE.PreceedingString = "";
            this.refMrkr5PE.RadioGroupName = null;
            this.refMrkr5PE.RadioSelected = false;
            this.refMrkr5PE.Rollover = false;
            this.refMrkr5PE.ShowChecked = false;
            this.refMrkr5PE.ShowHasSubMenu = false;
            this.refMrkr5PE.ShowRadio = true;
            this.refMrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr5PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr5PE.SubMenuName = null;
            this.refMrkr5PE.TableName = null;
            this.refMrkr5PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr5PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr5PE.Text = "Marker5-Ref [OFF]";
            this.refMrkr5PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr5PE.TrailingString = "";
            this.refMrkr5PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr6PE
            // 
            this.refMrkr6PE.ActiveItem = false;
            this.refMrkr6PE.AutoSize = false;
            this.refMrkr6PE.DecimalPlaces = 9;
            this.refMrkr6PE.DecimalPlacesStr = "N9";
            this.refMrkr6PE.DielectricVal = 1.000649;
            this.refMrkr6PE.DNumericVal = 0D;
            this.refMrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr6PE.HasAssociatedTable = false;
            this.refMrkr6PE.IsActive = false;
            this.refMrkr6PE.IsOn = false;
            this.refMrkr6PE.LabelTrailingString = "";
            this.refMrkr6PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr6PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr6PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr6PE.Name = "refMrkr6PE";
            this.refMrkr6PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr6PE.ParamLabel = "Marker6-Ref [OFF]";
            this.refMrkr6PE.ParamLabelVal = "Marker6-Ref [OFF]";
            this.refMrkr6PE.Position = 0D;
            this.refMrkr6PE.PreceedingString = "";
            this.refMrkr6PE.RadioGroupName = null;
            this.refMrkr6PE.RadioSelected = false;
            this.refMrkr6PE.Rollover = false;
            this.refMrkr6PE.ShowChecked = false;
            this.refMrkr6PE.ShowHasSubMenu = false;
            this.refMrkr6PE.ShowRadio = true;
            this.refMrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr6PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr6PE.SubMenuName = null;
            this.refMrkr6PE.TableName = null;
            this.refMrkr6PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr6PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr6PE.Text = "Marker6-Ref [OFF]";
            this.refMrkr6PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr6PE.TrailingString = "";
            this.refMrkr6PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr7PE
            // 
            this.refMrkr7PE.ActiveItem = false;
            this.refMrkr7PE.AutoSize = false;
            this.refMrkr7PE.DecimalPlaces = 9;
            this.refMrkr7PE.DecimalPlacesStr = "N9";
            this.refMrkr7PE.DielectricVal = 1.000649;
            this.refMrkr7PE.DNumericVal = 0D;
            this.refMrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr7PE.HasAssociatedTable = false;
            this.refMrkr7PE.IsActive = false;
            this.refMrkr7PE.IsOn = false;
            this.refMrkr7PE.LabelTrailingString = "";
            this.refMrkr7PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr7PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr7PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr7PE.Name = "refMrkr7PE";
            this.refMrkr7PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr7PE.ParamLabel = "Marker7-Ref [OFF]";
            this.refMrkr7PE.ParamLabelVal = "Marker7-Ref [OFF]";
            this.refMrkr7PE.Position = 0D;
            this.refMrkr7PE.PreceedingString = "";
            this.refMrkr7PE.RadioGroupName = null;
            this.refMrkr7PE.RadioSelected = false;
            this.refMrkr7PE.Rollover = false;
            this.refMrkr7PE.ShowChecked = false;
            this.refMrkr7PE.ShowHasSubMenu = false;
            this.refMrkr7PE.ShowRadio = true;
            this.refMrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr7PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr7PE.SubMenuName = null;
            this.refMrkr7PE.TableName = null;
            this.refMrkr7PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr7PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr7PE.Text = "Marker7-Ref [OFF]";
            this.refMrkr7PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr7PE.TrailingString = "";
            this.refMrkr7PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr8PE
            // 
            this.refMrkr8PE.ActiveItem = false;
            this.refMrkr8PE.AutoSize = false;
            this.refMrkr8PE.DecimalPlaces = 9;
            this.refMrkr8PE.DecimalPlacesStr = "N9";
            this.refMrkr8PE.DielectricVal = 1.000649;
            this.refMrkr8PE.DNumericVal = 0D;
            this.refMrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr8PE.HasAssociatedTable = false;
            this.refMrkr8PE.IsActive = false;
            this.refMrkr8PE.IsOn = false;
            this.refMrkr8PE.LabelTrailingString = "";
            this.refMrkr8PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr8PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr8PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr8PE.Name = "refMrkr8PE";
            this.refMrkr8PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr8PE.ParamLabel = "Marker8-Ref [OFF]";
            this.refMrkr8PE.ParamLabelVal = "Marker8-Ref [OFF]";
            this.refMrkr8PE.Position = 0D;
            this.refMrkr8PE.PreceedingString = "";
            this.refMrkr8PE.RadioGroupName = null;
            this.refMrkr8PE.RadioSelected = false;
            this.refMrkr8PE.Rollover = false;
            this.refMrkr8PE.ShowChecked = false;
            this.refMrkr8PE.ShowHasSubMenu = false;
            this.refMrkr8PE.ShowRadio = true;
            this.refMrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr8PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr8PE.SubMenuName = null;
            this.refMrkr8PE.TableName = null;
            this.refMrkr8PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr8PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr8PE.Text = "Mkr8-Ref [OFF]";
            this.refMrkr8PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr8PE.TrailingString = "";
            this.refMrkr8PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr9PE
            // 
            this.refMrkr9PE.ActiveItem = false;
            this.refMrkr9PE.AutoSize = false;
            this.refMrkr9PE.DecimalPlaces = 9;
            this.refMrkr9PE.DecimalPlacesStr = "N9";
            this.refMrkr9PE.DielectricVal = 1.000649;
            this.refMrkr9PE.DNumericVal = 0D;
            this.refMrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr9PE.HasAssociatedTable = false;
            this.refMrkr9PE.IsActive = false;
            this.refMrkr9PE.IsOn = false;
            this.refMrkr9PE.LabelTrailingString = "";
            this.refMrkr9PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr9PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr9PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr9PE.Name = "refMrkr9PE";
            this.refMrkr9PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr9PE.ParamLabel = "Marker9-Ref [OFF]";
            this.refMrkr9PE.ParamLabelVal = "Marker9-Ref [OFF]";
            this.refMrkr9PE.Position = 0D;
            this.refMrkr9PE.PreceedingString = "";
            this.refMrkr9PE.RadioGroupName = null;
            this.refMrkr9PE.RadioSelected = false;
            this.refMrkr9PE.Rollover = false;
            this.refMrkr9PE.ShowChecked = false;
            this.refMrkr9PE.ShowHasSubMenu = false;
            this.refMrkr9PE.ShowRadio = true;
            this.refMrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr9PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr9PE.SubMenuName = null;
            this.refMrkr9PE.TableName = null;
            this.refMrkr9PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr9PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr9PE.Text = "markerRMenuItem1";
            this.refMrkr9PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr9PE.TrailingString = "";
            this.refMrkr9PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr10PE
            // 
            this.refMrkr10PE.ActiveItem = false;
            this.refMrkr10PE.AutoSize = false;
            this.refMrkr10PE.DecimalPlaces = 9;
            this.refMrkr10PE.DecimalPlacesStr = "N9";
            this.refMrkr10PE.DielectricVal = 1.000649;
            this.refMrkr10PE.DNumericVal = 0D;
            this.refMrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr10PE.HasAssociatedTable = false;
            this.refMrkr10PE.IsActive = false;
            this.refMrkr10PE.IsOn = false;
            this.refMrkr10PE.LabelTrailingString = "";
            this.refMrkr10PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr10PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr10PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr10PE.Name = "refMrkr10PE";
            this.refMrkr10PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr10PE.ParamLabel = "Marker10-Ref [OFF]";
            this.refMrkr10PE.ParamLabelVal = "Marker10-Ref [OFF]";
            this.refMrkr10PE.Position = 0D;
            this.refMrkr10PE.PreceedingString = "";
            this.refMrkr10PE.RadioGroupName = null;
            this.refMrkr10PE.RadioSelected = false;
            this.refMrkr10PE.Rollover = false;
            this.refMrkr10PE.ShowChecked = false;
            this.refMrkr10PE.ShowHasSubMenu = false;
            this.refMrkr10PE.ShowRadio = true;
            this.refMrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr10PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr10PE.SubMenuName = null;
            this.refMrkr10PE.TableName = null;
            this.refMrkr10PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr10PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr10PE.Text = "markerRMenuItem1";
            this.refMrkr10PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr10PE.TrailingString = "";
            this.refMrkr10PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr11PE
            // 
            this.refMrkr11PE.ActiveItem = false;
            this.refMrkr11PE.AutoSize = false;
            this.refMrkr11PE.DecimalPlaces = 9;
            this.refMrkr11PE.DecimalPlacesStr = "N9";
            this.refMrkr11PE.DielectricVal = 1.000649;
            this.refMrkr11PE.DNumericVal = 0D;
            this.refMrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr11PE.HasAssociatedTable = false;
            this.refMrkr11PE.IsActive = false;
            this.refMrkr11PE.IsOn = false;
            this.refMrkr11PE.LabelTrailingString = "";
            this.refMrkr11PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr11PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr11PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr11PE.Name = "refMrkr11PE";
            this.refMrkr11PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr11PE.ParamLabel = "Marker11-Ref [OFF]";
            this.refMrkr11PE.ParamLabelVal = "Marker11-Ref [OFF]";
            this.refMrkr11PE.Position = 0D;
            this.refMrkr11PE.PreceedingString = "";
            this.refMrkr11PE.RadioGroupName = null;
            this.refMrkr11PE.RadioSelected = false;
            this.refMrkr11PE.Rollover = false;
            this.refMrkr11PE.ShowChecked = false;
            this.refMrkr11PE.ShowHasSubMenu = false;
            this.refMrkr11PE.ShowRadio = true;
            this.refMrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr11PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr11PE.SubMenuName = null;
            this.refMrkr11PE.TableName = null;
            this.refMrkr11PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr11PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr11PE.Text = "markerRMenuItem1";
            this.refMrkr11PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr11PE.TrailingString = "";
            this.refMrkr11PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr12PE
            // 
            this.refMrkr12PE.ActiveItem = false;
            this.refMrkr12PE.AutoSize = false;
            this.refMrkr12PE.DecimalPlaces = 9;
            this.refMrkr12PE.DecimalPlacesStr = "N9";
            this.refMrkr12PE.DielectricVal = 1.000649;
            this.refMrkr12PE.DNumericVal = 0D;
            this.refMrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr12PE.HasAssociatedTable = false;
            this.refMrkr12PE.IsActive = false;
            this.refMrkr12PE.IsOn = false;
            this.refMrkr12PE.LabelTrailingString = "";
            this.refMrkr12PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.refMrkr12PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0 });
            this.refMrkr12PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648 });
            this.refMrkr12PE.Name = "refMrkr12PE";
            this.refMrkr12PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.refMrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr12PE.ParamLabel = "Marker12-Ref [OFF]";
            this.refMrkr12PE.ParamLabelVal = "Marker12-Ref [OFF]";
            this.refMrkr12PE.Position = 0D;
            this.refMrkr12PE.PreceedingString = "";
            this.refMrkr12PE.RadioGroupName = null;
            this.refMrkr12PE.RadioSelected = false;
            this.refMrkr12PE.Rollover = false;
            this.refMrkr12PE.ShowChecked = false;
            this.refMrkr12PE.ShowHasSubMenu = false;
            this.refMrkr12PE.ShowRadio = true;
            this.refMrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr12PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.refMrkr12PE.SubMenuName = null;
            this.refMrkr12PE.TableName = null;
            this.refMrkr12PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr12PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.refMrkr12PE.Text = "markerRMenuItem1";
            this.refMrkr12PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr12PE.TrailingString = "";
            this.refMrkr12PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrSelectionStartGrpSeparator
            // 
            this.mrkrSelectionStartGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.mrkrSelectionStartGrpSeparator.Name = "mrkrSelectionStartGrpSeparator";
            this.mrkrSelectionStartGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Marker2Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "Marker2Menu";
            this.Name = "Marker2Menu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [2]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
