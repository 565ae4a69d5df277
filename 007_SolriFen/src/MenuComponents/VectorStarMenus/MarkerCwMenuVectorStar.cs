/*
 * Drives a menu of four marker entries plus a reference-marker entry for the active trace's marker
 * collection. It copies each marker's on/active state and position from that collection into the
 * menu items, and writes user edits back. SubscribeEvents binds to the collection only for the
 * Table and DielectricConstant marker types; any other type hands control to a different menu
 * through changeMenu. Markers 1 to 4 each have two items, a plain one (mrkrNPE) and a
 * delta-reference one (refMrkrNPE), and RefMode decides which set is visible and which set the
 * events update. The subscribeEvent flag records whether handlers are attached, so
 * UnsubscribeIfNeeded detaches them once, and updateLocalVariables resyncs everything after
 * attaching.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.Events;


using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Summary description for MarkerCwMenuVectorStar.
    /// </summary>
    public class MarkerCwMenuVectorStar : BaseMenuControl
    {
        #region member variables

        /// <summary>
        /// The collection this menu mirrors, assigned from ActiveTrace in SubscribeEvents; the
        /// handlers and updateLocalVariables dereference it without a null check, so it must be set
        /// before they run.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        private IMarker activeMarker = null;
        /// <summary>
        /// Local copy of the collection's DeltaRefMode; the RefMode getter re-reads the collection
        /// on every access, so this field can lag until the next read.
        /// </summary>
        private bool refMode = false;
        /// <summary>
        /// Written by IsAnyMarkerOnChangeEvent and updateLocalVariables; HandleMarkerOnEvent
        /// refreshes positions when no marker remains on.
        /// </summary>
        private bool anyMarkerOn = false;
        private bool cwMode = false;

        /// <summary>
        /// Backing field for ActiveMrkNum; assigning through the property instead of this field
        /// also runs HandleActiveMarkerEvent.
        /// </summary>
        MarkerEnum activeMrkNum;

        private ToolStripSeparator mrkr1PESeparator;
        private ToolStripSeparator mrkr2PESeparator;
        private ToolStripSeparator mrkr3PESeparator;
        private ToolStripSeparator mrkr4PESeparator;
        private SubRMenuItem moreMarkerSub;
        private ToolStripSeparator moreMarkerSubSeparator;
        private GroupSeparator mrkrGrpSeparator;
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
        private ToolStripSeparator mrkrSearchSubSeparator;
        private SubRMenuItem markerFuncSub;
        private ToolStripSeparator markerFuncSubSeparator;

        /// <summary>
        /// True only while the collection handlers are attached, so each -= pass in
        /// UnsubscribeIfNeeded follows a matching += pass.
        /// </summary>
        bool subscribeEvent = false;

        /// <summary>
        /// Starts as Normal; SubscribeEvents writes the field directly and bypasses the MarkerType
        /// setter, so it makes its own menu switch on the type.
        /// </summary>
        private MarkerTypeEnum markerType = MarkerTypeEnum.Normal;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructor / dispose

        public MarkerCwMenuVectorStar()
            :
            base()
        {
            InitializeComponent();
            
            // Sets the field, not the RefMode property, so HandleRefModeChange and the collection
            // read in the getter are skipped while MarkerCollection is still null.
            refMode = false;
            // Starts with the plain marker items shown and the delta-reference items hidden.
            SetMrkrVisible(refMode);

            // hide this for Vesuvius
            if ( IsVesuvius )
            {
                this.markerFuncSub.Visible = false;
                this.markerFuncSubSeparator.Visible = false;
            }
        }

        #endregion

        #region properties

        private bool CwMode
        {
            set { cwMode = value; }
            get { return cwMode; }
        }

        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set { anyMarkerOn = value; }
        }

        /// <summary>
        /// The setter swaps the visible item set and copies state through HandleRefModeChange. The
        /// getter resyncs the field from MarkerCollection.DeltaRefMode on every read, so it throws
        /// a NullReferenceException before MarkerCollection is assigned and always reports the
        /// collection's value.
        /// </summary>
        private bool RefMode
        {
            set
            {
                refMode = value;
                HandleRefModeChange(refMode);
            }
            get
            {
                if (refMode != MarkerCollection.DeltaRefMode)
                    refMode = MarkerCollection.DeltaRefMode;

                return refMode;
            }
        }

        private IMarker ActiveMarker
        {
            set { this.activeMarker = value; }
            get { return activeMarker; }
        }

        private IMarkerCollection MarkerCollection
        {
            set { this.mrkrCollection = value; }
            get { return this.mrkrCollection; }
        }

        /// <summary>
        /// Setting this always runs HandleActiveMarkerEvent, even when the value is unchanged, so
        /// it can reopen numeric entry on the active item.
        /// </summary>
        private MarkerEnum ActiveMrkNum
        {
            set
            {
                activeMrkNum = value;
                HandleActiveMarkerEvent(activeMrkNum);
            }
            get
            {
                return activeMrkNum;
            }
        }

        /// <summary>
        /// Accepts enum values from Marker1 to Marker4 inclusive, plus MarkerRef; for example
        /// Marker2 gives true, and any value outside that range other than MarkerRef gives false.
        /// </summary>
        private bool CheckIfActiveMrkInMenu( MarkerEnum markerNum )
        {
            bool b = false;

            if ( ( ( markerNum >= MarkerEnum.Marker1 ) &&
                   ( markerNum <= MarkerEnum.Marker4 ) ) ||
                   ( markerNum == MarkerEnum.MarkerRef ) )
            {
                b = true;
            }

            return b;
        }

        /// <summary>
        /// Marker numbers this menu has no item for are dropped instead of assigned.
        /// </summary>
        private void SetActiveMrkNum( MarkerEnum markerNum )
        {
            if ( CheckIfActiveMrkInMenu(markerNum) )
            {
                ActiveMrkNum = markerNum;
            }
        }

        /// <summary>
        /// The setter reacts only to a real change. Table and DielectricConstant stay in this menu
        /// and only retune the display, SearchableTable moves to the index-based menu, and every
        /// other type returns to the standard vector-star marker menu after the handlers are
        /// detached.
        /// </summary>
        private MarkerTypeEnum MarkerType
        {
            get { return markerType; }
            set
            {
                if (markerType != value)
                {
                    markerType = value;

                    switch ( markerType )
                    {
                        case MarkerTypeEnum.Table:
                        case MarkerTypeEnum.DielectricConstant:
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                        case MarkerTypeEnum.SearchableTable:
                            UnsubscribeIfNeeded();
                            this.changeMenu( "MarkerIndexBasedMenu" );
                            break;
                        default:
                            UnsubscribeIfNeeded();
                            changeMenu( "MarkerMenuVectorStar" );
                            break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Maps the current marker type to a unit terminator and pushes it to every MarkerRMenuItem
        /// in rMenuStrip; for example Impedance gives Ohms, Length gives Meters, and a type with no
        /// case falls back to DBM.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            TerminatorType ttype = TerminatorType.Hz;

            switch ( MarkerType )
            {
                case MarkerTypeEnum.Normal:
                    ttype = TerminatorType.Hz;
                    break;
                case MarkerTypeEnum.Table:
                case MarkerTypeEnum.Dac:
                case MarkerTypeEnum.DielectricConstant:
                    ttype = TerminatorType.NumberValue;
                    break;
                case MarkerTypeEnum.Group:
                    ttype = TerminatorType.SecTime;
                    break;
                case MarkerTypeEnum.Impedance:
                    ttype = TerminatorType.Ohms;
                    break;
                case MarkerTypeEnum.Length:
                    ttype = TerminatorType.Meters;
                    break;
                default:
                    ttype = TerminatorType.DBM;
                    break;
            }
            
            // Only Dac gets the "Dac# " prefix and zero decimal places; every other type clears
            // the prefix and leaves the decimal places as they were.
            string preceed = "";

            if ( markerType == MarkerTypeEnum.Dac )
            {
                preceed = "Dac# ";
                AssignDecimalPlaces(0);
            }

            AssignPreceedingString(preceed);
            
            // Hidden items are still in rMenuStrip, so both the plain and the delta-reference sets
            // receive the terminator.
            foreach ( ToolStripItem item in rMenuStrip.Items )
            {
                if ( item is MarkerRMenuItem )
                {
                    MarkerRMenuItem mrItem = (MarkerRMenuItem)item;
                    mrItem.TerminatorType = ttype;
                }
            }
        }

        /// <summary>
        /// Gives all nine marker items the same prefix, so both sets stay consistent when RefMode
        /// switches the visible set.
        /// </summary>
        private void AssignPreceedingString( string pr )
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
        /// Sets decimal places on all nine marker items, for the same reason as the prefix.
        /// </summary>
        private void AssignDecimalPlaces( int pl )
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
        /// Acts on ActiveTrace.MarkerCollection directly rather than on the cached MarkerCollection
        /// field.
        /// </summary>
        private void allMrkrOffFunc_Click(object sender, System.EventArgs e)
        {
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }

        #region RMenu overloads

        /// <summary>
        /// Maps the clicked item's Name to a marker number, pairing each plain item with its delta
        /// twin, then cycles that marker. Off becomes on, on but inactive becomes the active
        /// marker, and on and active turns off. For example, clicking mrkr2PE while marker 2 is on
        /// but inactive makes Marker2 the collection's active marker.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if ( item is MarkerRMenuItem )
            {
                try
                {
                    MarkerRMenuItem markerItem = (MarkerRMenuItem)item;

                    string nm = markerItem.Name;

                    MarkerEnum en = MarkerEnum.None;

                    switch (nm)
                    {
                        case "mrkr1PE":
                        case "refMrkr1PE":
                            en = MarkerEnum.Marker1;
                            break;
                        case "mrkr2PE":
                        case "refMrkr2PE":
                            en = MarkerEnum.Marker2;
                            break;
                        case "mrkr3PE":
                        case "refMrkr3PE":
                            en = MarkerEnum.Marker3;
                            break;
                        case "mrkr4PE":
                        case "refMrkr4PE":
                            en = MarkerEnum.Marker4;
                            break;
                        case "mrkrRefPE":
                            en = MarkerEnum.MarkerRef;
                            break;
                    }

                    if (markerItem.IsOn)
                    {
                        if (markerItem.IsActive)
                        {
                            ActiveTrace.MarkerCollection[en].IsOn = false;
                        }
                        else
                        {
                            ActiveTrace.MarkerCollection.ActiveMarkerNum = en;
                        }
                    }
                    else
                    {
                        ActiveTrace.MarkerCollection[en].IsOn = true;
                    }

                }
                catch (Exception e)
                {
                    // Errors are logged and not rethrown, so a failed click does not escape the
                    // menu.
                    WriteErrorToEventLog(e);
                }
                finally
                {
                    // Runs whether or not the change succeeded, so a commit is requested after
                    // every marker item click.
                    this.SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Full resync from the collection: ref mode, the any-on flag, then for each of markers 1
        /// to 4 the plain item with its absolute position and the delta twin with the same flags
        /// and its delta position. Assigning ActiveMrkNum near the end runs HandleActiveMarkerEvent
        /// against the freshly copied state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Goes through the RefMode setter, so visibility and cloned flags are settled before
            // the per-marker values are written.
            RefMode = MarkerCollection.DeltaRefMode;
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;

            MarkerEnum mrknum = MarkerEnum.None;

            // Marker4 + 1 makes the bound inclusive, covering Marker1 through Marker4.
            for (mrknum = MarkerEnum.Marker1; mrknum < MarkerEnum.Marker4 + 1; mrknum++)
            {
                IMarkerRMenuItem mrkr = GetWorkingMrkr(mrknum);

                mrkr.IsOn = MarkerCollection[mrknum].IsOn;
                mrkr.IsActive = MarkerCollection[mrknum].IsActive;
                mrkr.Position = MarkerCollection[mrknum].MarkerDataPointValue;

                IMarkerRMenuItem mrkrRef = GetDeltaRefWorkingMrkr(mrknum);

                mrkrRef.IsOn = mrkr.IsOn;
                mrkrRef.IsActive = mrkr.IsActive;
                mrkrRef.Position = MarkerCollection[mrknum].DeltaMarkerDataPointValue;
            }


            // handle marker Ref
            mrknum = MarkerEnum.MarkerRef;

            // The reference item belongs to both sets, so it is filled once, with its absolute
            // position.
            IMarkerRMenuItem mrkrRefref = GetWorkingMrkr(mrknum);

            mrkrRefref.IsOn = MarkerCollection[mrknum].IsOn;
            mrkrRefref.IsActive = MarkerCollection[mrknum].IsActive;
            mrkrRefref.Position = MarkerCollection[mrknum].MarkerDataPointValue;

            // handle other stuff
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;
            ActiveMarker = MarkerCollection.ActiveMarker;
        }

        /// <summary>
        /// Returns true when markers are index based: a Frequency or Power sweep with CW on and no
        /// DAC sweep, any PhaseOffset sweep, or a Segment sweep whose horizontal type is Index. Any
        /// other sweep type returns false.
        /// </summary>
        private bool CheckIfUsingIndexBase()
        {
            bool usingIndexBase = false;

            switch (CurrentApp.SweepType)
            {
                // check if it's CW time or using index base
                case SweepTypeEnum.Frequency:
                case SweepTypeEnum.Power:
                    if (CurrentApp.LinearFrequencySweep.CwMode.IsCwOn &&
                        !SystemControl.Diagnostics.TroubleShooting.IsDacSweep)
                    {
                        usingIndexBase = true;
                    }
                    break;
                case SweepTypeEnum.PhaseOffset:
                    usingIndexBase = true;
                    break;
                case SweepTypeEnum.Segment:
                    if (ActiveChannel.HorizontalSweepType == SegSweepType.Index)
                    {
                        usingIndexBase = true;
                    }
                    break;
            }

            return usingIndexBase;
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        private bool IsInCwOrIndexedBase()
        {
            bool returnVal = true;
            
            return returnVal;
        }

        /// <summary>
        /// Detaches any earlier handlers, rebinds to the active trace's collection and reads its
        /// marker type into the field. For Table and DielectricConstant it attaches
        /// collection-level and per-marker handlers, resyncs through updateLocalVariables and sets
        /// subscribeEvent; other types leave for another menu without attaching anything.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Must run before MarkerCollection is reassigned, because it removes handlers from the
            // collection currently stored in the field.
            UnsubscribeIfNeeded();
            MarkerCollection = ActiveTrace.MarkerCollection;
            markerType = MarkerCollection.MarkerType;

            if (subscribe)
            {
                switch (markerType)
                {
                    case MarkerTypeEnum.Table:
                    case MarkerTypeEnum.DielectricConstant:
                        MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                        for (MarkerEnum mrknum = MarkerEnum.Marker1; mrknum <= MarkerEnum.Marker4; mrknum++)
                        {
                            MarkerCollection[mrknum].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_MarkerIsOnEvent);
                        }

                        // The reference marker gets its own handler because its on/off state also
                        // drives RefMode.
                        MarkerCollection[MarkerEnum.MarkerRef].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);


                        updateLocalVariables();

                        subscribeEvent = true;

                        break;
                    case MarkerTypeEnum.SearchableTable:
                        UnsubscribeIfNeeded();
                        this.changeMenu( "MarkerIndexBasedMenu" );
                        break;
                    default:
                        UnsubscribeIfNeeded();
                       changeMenu( "MarkerMenuVectorStar" );
                        break;
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// Each -= builds a new delegate, and removal still works because delegates to the same
        /// method on the same instance compare equal.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                for (MarkerEnum mrknum = MarkerEnum.Marker1; mrknum <= MarkerEnum.Marker4; mrknum++)
                {
                    MarkerCollection[mrknum].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_MarkerIsOnEvent);
                }

                MarkerCollection[MarkerEnum.MarkerRef].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerMenuVectorStar_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);

                subscribeEvent = false;
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// For a menu marker, it picks the item from the visible set, clears IsActive on all nine
        /// items, marks the chosen one, refreshes ActiveMarker and opens numeric entry when that
        /// marker is on. For any other number it clears the first active pair it finds, checking
        /// markers 1 to 4 and then the reference item, and refreshes the text box.
        /// </summary>
        private void HandleActiveMarkerEvent( MarkerEnum markerNum )
        {
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                IMarkerRMenuItem mrkr = null;

                if ( !RefMode )
                    mrkr = GetWorkingMrkr(markerNum);
                else
                    mrkr = GetDeltaRefWorkingMrkr(markerNum);

                // The chained assignment clears both sets, since the previously active item may be
                // in either.
                mrkr1PE.IsActive = mrkr2PE.IsActive = mrkr3PE.IsActive = mrkr4PE.IsActive = mrkrRefPE.IsActive =
                    refMrkr1PE.IsActive = refMrkr2PE.IsActive = refMrkr3PE.IsActive = refMrkr4PE.IsActive = false;
                mrkr.IsActive = true;

                ActiveMarker = MarkerCollection.ActiveMarker;

                if (mrkr.IsOn) HandleNumericClick((NumericRMenuItem)mrkr);
            }
            else
            {
                if ( mrkr1PE.IsActive || refMrkr1PE.IsActive )
                {
                    mrkr1PE.IsActive = false;
                    refMrkr1PE.IsActive = false;
                }
                else if ( mrkr2PE.IsActive || refMrkr2PE.IsActive )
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
        /// Updates the flags of the item in the visible set. Positions and the text box are
        /// refreshed only when the changed marker is active or no marker remains on; for example,
        /// turning on an inactive marker 3 while marker 1 is on updates only its flags.
        /// </summary>
        private void HandleMarkerOnEvent( MarkerEnum markerNum, bool isActive, bool on )
        {
            IMarkerRMenuItem mrkr = null;

            if ( !RefMode )
                mrkr = GetWorkingMrkr( markerNum );
            else
                mrkr = GetDeltaRefWorkingMrkr( markerNum );

            mrkr.IsOn = on;
            mrkr.IsActive = isActive;

            if ( isActive || !AnyMarkerOn )
            {
                if ( !RefMode )
                    UpdateAllMarkerPosition();
                else
                    UpdateAllMarkerRefPosition();

                UpdateTextBox();
            }
        }

        #endregion

        /// <summary>
        /// Falls back to mrkr1PE for numbers with no case, so callers always get an item.
        /// </summary>
        private IMarkerRMenuItem GetWorkingMrkr( MarkerEnum markerNum )
        {
            IMarkerRMenuItem mrkr = mrkr1PE;

            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    mrkr = mrkr1PE;
                    break;
                case MarkerEnum.Marker2:
                    mrkr = mrkr2PE;
                    break;
                case MarkerEnum.Marker3:
                    mrkr = mrkr3PE;
                    break;
                case MarkerEnum.Marker4:
                    mrkr = mrkr4PE;
                    break;
                case MarkerEnum.MarkerRef:
                    mrkr = mrkrRefPE;
                    break;
            }
            return mrkr;
        }

        /// <summary>
        /// MarkerRef maps to the same mrkrRefPE as in GetWorkingMrkr, since the reference marker
        /// has no delta twin.
        /// </summary>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr( MarkerEnum markerNum )
        {
            IMarkerRMenuItem mrkr = refMrkr1PE;

            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    mrkr = refMrkr1PE;
                    break;
                case MarkerEnum.Marker2:
                    mrkr = refMrkr2PE;
                    break;
                case MarkerEnum.Marker3:
                    mrkr = refMrkr3PE;
                    break;
                case MarkerEnum.Marker4:
                    mrkr = refMrkr4PE;
                    break;
                case MarkerEnum.MarkerRef:
                    mrkr = mrkrRefPE;
                    break;
            }

            return mrkr;
        }

        /// <summary>
        /// Reads delta values for markers 1 to 4 only; the reference item is not touched here.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            refMrkr1PE.Position = MarkerCollection[MarkerEnum.Marker1].DeltaMarkerDataPointValue;
            refMrkr2PE.Position = MarkerCollection[MarkerEnum.Marker2].DeltaMarkerDataPointValue;
            refMrkr3PE.Position = MarkerCollection[MarkerEnum.Marker3].DeltaMarkerDataPointValue;
            refMrkr4PE.Position = MarkerCollection[MarkerEnum.Marker4].DeltaMarkerDataPointValue;
        }

        private void UpdateAllMarkerPosition()
        {
            mrkr1PE.Position = MarkerCollection[MarkerEnum.Marker1].MarkerDataPointValue;
            mrkr2PE.Position = MarkerCollection[MarkerEnum.Marker2].MarkerDataPointValue;
            mrkr3PE.Position = MarkerCollection[MarkerEnum.Marker3].MarkerDataPointValue;
            mrkr4PE.Position = MarkerCollection[MarkerEnum.Marker4].MarkerDataPointValue;
        }

        #region local menu manipulation methods

        /// <summary>
        /// Called from the constructor; HandleRefModeChange does the same visibility swap and also
        /// copies state and positions.
        /// </summary>
        private void SetMrkrVisible( bool refMode )
        {
            if ( refMode )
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
        /// Copies only IsActive and IsOn; positions differ between the sets and are reloaded
        /// separately.
        /// </summary>
        private void CloneMarker( IMarkerRMenuItem to, IMarkerRMenuItem from )
        {
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

        /// <summary>
        /// Shows the set for the new mode, copies the on/active flags from the set being hidden,
        /// then loads that set's positions from the collection, so switching modes keeps each
        /// marker's state.
        /// </summary>
        private void HandleRefModeChange( bool mode )
        {
            if ( mode )
            {
                refMrkr1PE.Visible = true;
                refMrkr2PE.Visible = true;
                refMrkr3PE.Visible = true;
                refMrkr4PE.Visible = true;

                mrkr1PE.Visible = false;
                mrkr2PE.Visible = false;
                mrkr3PE.Visible = false;
                mrkr4PE.Visible = false;

                CloneMarker( refMrkr1PE, mrkr1PE );
                CloneMarker( refMrkr2PE, mrkr2PE );
                CloneMarker( refMrkr3PE, mrkr3PE );
                CloneMarker( refMrkr4PE, mrkr4PE );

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

                CloneMarker( mrkr1PE, refMrkr1PE );
                CloneMarker( mrkr2PE, refMrkr2PE );
                CloneMarker( mrkr3PE, refMrkr3PE );
                CloneMarker( mrkr4PE, refMrkr4PE );

                UpdateAllMarkerPosition();
            }
        }

        #endregion marker collection events

        #region marker/marker collection event handler

        /// <summary>
        /// Goes through the MarkerType setter, which may detach handlers and leave this menu.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent( object sender, ThreeParamEventArgs<MarkerTypeEnum> e )
        {
            MarkerType = e.ParamValue;
        }
            
        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        /// <summary>
        /// Ignores markers that have no item here, writes the new position into the visible set,
        /// then refreshes the text box.
        /// </summary>
        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            MarkerEnum markerNum = e.MarkerNum;

            if ((markerNum >= MarkerEnum.Marker1 && markerNum <= MarkerEnum.Marker4) || markerNum == MarkerEnum.MarkerRef)
            {
                if ( RefMode )
                {
                    SetRefMrkrPosition( e, markerNum );
                }
                else
                {
                    SetMrkrPosition( e, markerNum );
                }

                UpdateTextBox();
            }
        }

        private void SetMrkrPosition( MarkerEventArgs<double> e, MarkerEnum markerNum )
        {
            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    mrkr1PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.Marker2:
                    mrkr2PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.Marker3:
                    mrkr3PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.Marker4:
                    mrkr4PE.Position = e.Marker.MarkerDataPointValue;
                    break;
                case MarkerEnum.MarkerRef:
                    mrkrRefPE.Position = e.Marker.MarkerDataPointValue;
                    break;
            }
        }

        /// <summary>
        /// When the reference marker moves, every delta position moves with it, so all four delta
        /// items are reloaded along with the reference item's own absolute position.
        /// </summary>
        private void SetRefMrkrPosition( MarkerEventArgs<double> e, MarkerEnum markerNum )
        {
            switch (markerNum)
            {
                case MarkerEnum.Marker1:
                    refMrkr1PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.Marker2:
                    refMrkr2PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.Marker3:
                    refMrkr3PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.Marker4:
                    refMrkr4PE.Position = e.Marker.DeltaMarkerDataPointValue;
                    break;
                case MarkerEnum.MarkerRef:
                    mrkrRefPE.Position = e.Marker.MarkerDataPointValue;
                    UpdateAllMarkerRefPosition();
                    break;
            }
        }


        private void MarkerMenuVectorStar_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// Turning the reference marker on enters delta-reference mode and turning it off leaves
        /// it; this happens before the flags are written, so they land in the set that is now
        /// visible.
        /// </summary>
        private void MarkerMenuVectorStar_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            RefMode = args.ParamValue;
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        /// <summary>
        /// If the new active marker has no item here, switches to Marker2CwMenu and records this
        /// menu as its previous menu, so returning comes back here.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MarkerEnum> e)
        {
            MarkerEnum markerNum = e.ParamValue;

            if ( CheckIfActiveMrkInMenu(markerNum) )
            {
                ActiveMrkNum = markerNum;
            }
            else
            {
                this.changeMenuIgnoreTextBox( "Marker2CwMenu", true );

                NextMenuName = "Marker2CwMenu";

                MenuCollections["Marker2CwMenu"].PrevMenuName = MenuName;
            }
        }

        #endregion

        /// <summary>
        /// Writes the edited value into the active marker. Outside ref mode it sets the absolute
        /// position; in ref mode it sets the delta position, except for the reference marker, which
        /// takes the absolute value. The double from DNumericVal is narrowed to float.
        /// </summary>
        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent erNew = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;

            try
            {
                    if ( ActiveMarker != null )
                    {
                        if ( !RefMode )
                            ActiveMarker.MarkerDataPointValue = (float)erNew.DNumericVal;
                        else
                        {
                            if ( ActiveMarker.MarkerNum == MarkerEnum.MarkerRef )
                            {
                                ActiveMarker.MarkerDataPointValue = (float)erNew.DNumericVal;
                            }
                            else
                            {
                                ActiveMarker.DeltaMarkerDataPointValue = (float)erNew.DNumericVal;
                            }
                        }
                    }
            }
            catch ( Exception ee )
            {
                // Exceptions are printed and swallowed, and SendCommit is still set in the finally
                // block.
                System.Console.WriteLine( ee.Message );
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Disposes the designer container before the base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mrkr1PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr2PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr3PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSub = new SubRMenuItem();
            this.mrkr4PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkrGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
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
            this.mrkrsGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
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
            this.moreMarkerSub.SubMenuName = "Marker2Menu";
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
            this.mrkr1PE.DNumericVal = 0;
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
            this.mrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.mrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.mrkr2PE.DNumericVal = 0;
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
            this.mrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.mrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.mrkr3PE.DNumericVal = 0;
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
            this.mrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.mrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.mrkr4PE.DNumericVal = 0;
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
            this.mrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.mrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.mrkrRefPE.DNumericVal = 0;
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
            this.mrkrRefPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.mrkrRefPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.refMrkr1PE.DNumericVal = 0;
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
            this.refMrkr1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.refMrkr1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.refMrkr2PE.DNumericVal = 0;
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
            this.refMrkr2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.refMrkr2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.refMrkr3PE.DNumericVal = 0;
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
            this.refMrkr3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.refMrkr3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            this.refMrkr4PE.DNumericVal = 0;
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
            this.refMrkr4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nothing;
            this.refMrkr4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberValue;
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
            // MarkerCwMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Marker;
            this.MenuName = "MarkerCwMenuVectorStar";
            this.Name = "MarkerCwMenuVectorStar";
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
