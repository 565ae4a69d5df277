/*
 * Shows and edits markers 5 through 12 of the active trace. Each marker has two menu items: a
 * normal one for absolute position and a reference one for position relative to the reference
 * marker. Only one set is visible at a time, chosen by the collection's DeltaRefMode.
 * SubscribeEvents caches ActiveTrace.MarkerCollection, attaches the collection's events and calls
 * updateLocalVariables to load every item. From then on, collection events keep the items current,
 * while clicks and numeric edits write back to the collection and set SendCommit. CW, MixerCal and
 * Index marker types send the user to other menus instead, and when IsVesuvius only markers 5 and
 * 6 are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using GUIEnum = SolriFen.GUIEnum;
using AC_MiddleTierPublic.Utilities;
using TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType;
using TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// This class should behave like other RMenu Component, however it wasn't because of the initial minimal requirement.
    /// </summary>
    public class Marker2MenuVectorStar : BaseMenuControl
    {
        #region private variable
        /// <summary>
        /// Starting value for the point count in updateLocalVariables before the sweep type
        /// supplies the real count.
        /// </summary>
        private const int NUM_OF_POINTS = 201;
        private const int MKR_LARGE_INCR_FACTOR = 20;
        /// <summary>
        /// Cached collection, assigned in SubscribeEvents from ActiveTrace.MarkerCollection. It is
        /// null until then, and updateLocalVariables, the RefMode getter and every event handler
        /// read it.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        /// <summary>
        /// Marker that numeric edits move. mrkr_NumericValueChanged does nothing while this is
        /// null.
        /// </summary>
        private IMarker activeMarker = null;
        /// <summary>
        /// Backing field for ActiveMrkNum. It is written only through the property so that
        /// HandleActiveMarkerEvent runs.
        /// </summary>
        private MTEnum.MarkerEnum activeMrkNum;

        /// <summary>
        /// Cached DeltaRefMode. True shows the refMrkr items and makes edits address delta
        /// positions; false shows the mrkr items and absolute positions.
        /// </summary>
        private bool refMode = false;
        /// <summary>
        /// Cached IsAnyMarkerOn, read by HandleMarkerOnEvent to decide whether to refresh
        /// positions.
        /// </summary>
        private bool anyMarkerOn = false;
        
        /// <summary>
        /// True only between the default branch of SubscribeEvents and the next
        /// UnsubscribeIfNeeded. It keeps detachment from running twice or without a prior attach.
        /// </summary>
        private bool subscribeEvent = false;
        /// <summary>
        /// Starts as dB, so the first SubscribeEvents takes the default branch and attaches
        /// handlers. Later values come from updateLocalVariables or the type-change event.
        /// </summary>
        private MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.dB;
        /// <summary>
        /// Cached IsDiscreteMode. It selects a spin step of 1 or 0.1 in GetMarkerIncrementValue.
        /// </summary>
        private bool isDiscrete = false;
        /// <summary>
        /// Page step in data points: about a tenth of the sweep points, never below 1. It is
        /// recomputed in updateLocalVariables.
        /// </summary>
        private int nPageIncrementFactor = 1;
        #endregion

        #region constructor & destructor
        /// <summary>
        /// Builds the designer items and shows the normal set. The collection is not fetched here;
        /// that waits for SubscribeEvents.
        /// </summary>
        public Marker2MenuVectorStar()
        {
            InitializeComponent();

            refMode = false;

            // Uses the field value false, so the normal items show and the reference items are
            // hidden. Only the field is read, so no collection is needed yet.
            SetMrkrVisible(refMode);

            // When IsVesuvius, items 7 to 12 of both sets and their separators stay hidden for the
            // life of the menu. Every later visibility switch skips those items when IsVesuvius.
            if (IsVesuvius)
            {
                //Avoiding changing everything in the form code only here for specific model.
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
        }
        #endregion

        #region property

        /// <summary>
        /// Bind refMode to the service
        /// </summary>
        private bool RefMode
        {
            // Reading syncs the field from MarkerCollection.DeltaRefMode without calling
            // HandleRefModeChange, so a read never switches which item set is visible.
            // MarkerCollection must already be assigned.
            get
            {
                if (refMode != MarkerCollection.DeltaRefMode)
                    refMode = MarkerCollection.DeltaRefMode;
                return refMode;
            }
            // Only a value different from the field triggers HandleRefModeChange, which swaps the
            // visible set and reloads positions.
            set
            {
                if (refMode != value)
                {
                    refMode = value;
                    HandleRefModeChange(refMode);
                }
            }
        }

        /// <summary>
        /// Flag that indicates if any marker is turned ON. 
        /// This value is updated by local variable updater.
        /// </summary>
        private bool AnyMarkerOn
        {
            // Written by updateLocalVariables and by the IsAnyMarkerOnChange event.
            get { return anyMarkerOn; }
            set { anyMarkerOn = value; }
        }

        private IMarker ActiveMarker
        {
            get { return activeMarker; }
            set { activeMarker = value; }
        }

        /// <summary>
        /// Plain accessor. Assigning it attaches or detaches nothing; that is done by
        /// SubscribeEvents and UnsubscribeIfNeeded.
        /// </summary>
        private IMarkerCollection MarkerCollection
        {
            get { return mrkrCollection; }
            set
            {
                mrkrCollection = value;
            }
        }

        /// <summary>
        /// Updates the menu when active marker number has changed.
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }
            // Every assignment, even of the same number, runs HandleActiveMarkerEvent, which
            // redoes the active highlight and may start numeric entry.
            set
            {
                activeMrkNum = value;
                this.HandleActiveMarkerEvent(activeMrkNum);
            }
        }

        #endregion property

        #region MarkerCollection Implementation

        /// <summary>
        /// True for FiveMarker through TwelveMarker inclusive; this relies on those enum values
        /// being consecutive. It does not look at IsVesuvius, so SevenMarker through TwelveMarker
        /// pass the check there too.
        /// </summary>
        private bool CheckIfActiveMrkInMenu(MTEnum.MarkerEnum markerNum)
        {
            bool bRet = false;

            if ((markerNum >= MTEnum.MarkerEnum.FiveMarker)  &&
               (markerNum <= MTEnum.MarkerEnum.TwelveMarker))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Updates the active marker, which can be any of markers 5-12
        /// </summary>
        /// <param name="markerNum"></param>
        private void SetActiveMrkNum(MTEnum.MarkerEnum markerNum)
        {
            // Numbers outside 5 to 12 leave ActiveMrkNum and the highlight unchanged.
            if (CheckIfActiveMrkInMenu(markerNum))
            {
                ActiveMrkNum = markerNum;
            }
        }

        #endregion


        #region other
        /// <summary>
        /// Calls the main collection's SetAllMarkerOnOrOff to turn all markers on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allMrkrOnFunc_Click(object sender, EventArgs e)
        {
            // Goes through ActiveTrace.MarkerCollection rather than the cached field. The
            // resulting IsOn events come back through the subscribed handlers to update the items.
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(true);
        }
        #endregion

        /// <summary>
        /// Calls the main collection's SetAllMarkerOnOrOff to turn all markers off.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allMrkrOffFunc_Click(object sender, EventArgs e)
        {
            // Same path as the all-on handler with false. The items change only when the
            // collection raises its IsOn events.
            ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(false);
        }

        /// <summary>
        /// Maps the clicked marker item to its marker number and applies a three-way toggle. A
        /// marker that is off is turned on; one that is on but not active becomes the active
        /// marker; one that is on and active is turned off. Example: clicking Marker 7 while it is
        /// on and marker 5 is active makes 7 active, and clicking it again turns it off.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is MarkerRMenuItem)
            {
                try
                {
                    // Both the normal and the reference item of a marker map to the same marker
                    // number. The click therefore acts the same whichever set is showing.
                    MarkerRMenuItem mrkrItem = (MarkerRMenuItem)item;
                    //this is a workaround until the menu items can adopt faster key separation technique
                    //like the other fixed setting menu items.
                    string menuName = mrkrItem.Name; //we don't need to check for prefix because it is prohibited to have the boolean's name same as the number's
                    MTEnum.MarkerEnum markerNum = MTEnum.MarkerEnum.NoMarkers;
                    // The case labels must equal the Name values set in InitializeComponent. An
                    // unmatched name leaves markerNum at NoMarkers, and any exception from using it is
                    // logged.
                    switch (menuName)
                    {
                        case "mrkr5PE":
                        case "refMrkr5PE":
                            markerNum = MTEnum.MarkerEnum.FiveMarker;
                            break;
                        case "mrkr6PE":
                        case "refMrkr6PE":
                            markerNum = MTEnum.MarkerEnum.SixMarker;
                            break;
                        case "mrkr7PE":
                        case "refMrkr7PE":
                            markerNum = MTEnum.MarkerEnum.SevenMarker;
                            break;
                        case "mrkr8PE":
                        case "refMrkr8PE":
                            markerNum = MTEnum.MarkerEnum.EightMarker;
                            break;
                        case "mrkr9PE":
                        case "refMrkr9PE":
                            markerNum = MTEnum.MarkerEnum.NineMarker;
                            break;
                        case "mrkr10PE":
                        case "refMrkr10PE":
                            markerNum = MTEnum.MarkerEnum.TenMarker;
                            break;
                        case "mrkr11PE":
                        case "refMrkr11PE":
                            markerNum = MTEnum.MarkerEnum.ElevenMarker;
                            break;
                        case "mrkr12PE":
                        case "refMrkr12PE":
                            markerNum = MTEnum.MarkerEnum.TwelveMarker;
                            break;
                    }
                    // The item's own IsOn and IsActive flags, last written by the event handlers,
                    // choose the action; the collection is not queried here.
                    if (mrkrItem.IsOn)
                    {
                        if (mrkrItem.IsActive)
                        {
                            ActiveTrace.MarkerCollection[markerNum].IsOn = false;
                        }
                        else
                        {
                            // Only the collection is changed here. The highlight moves later, when
                            // the ActiveMarkerNumEvent comes back to this menu.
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
                    this.WriteErrorToEventLog(e);
                }
                finally
                {
                    // Runs on success and on a logged failure alike, so a commit is always
                    // requested after a marker item click.
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Loads every cached value and every item from the collection. Requires MarkerCollection,
        /// so it runs only after SubscribeEvents has assigned it. Any exception is logged and ends
        /// the refresh, leaving the steps after the failing one undone.
        /// </summary>
        protected override void updateLocalVariables()
        {
            try
            {
                // RefMode comes first so that any swap of the visible set happens before the items
                // are filled below.
                RefMode = MarkerCollection.DeltaRefMode;
                AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
                // Going through the property means that a type of CW, MixerCal or Index found here
                // also detaches handlers and moves to the matching menu.
                MarkerType = MarkerCollection.MarkerType;

                isDiscrete = MarkerCollection.IsDiscreteMode;

                //update all markers state and its position
                MTEnum.MarkerEnum mkrEnum = MTEnum.MarkerEnum.FiveMarker;
                IMarkerRMenuItem mrkrItemToEdit, refMrkrItemToEdit;
                // Iterates from FiveMarker up to, but not including, endVal; when IsVesuvius the
                // loop covers only markers 5 and 6.
                MTEnum.MarkerEnum endVal = MTEnum.MarkerEnum.RefMkr;
                if (IsVesuvius)
                    endVal = MTEnum.MarkerEnum.SevenMarker;

                for (mkrEnum = MTEnum.MarkerEnum.FiveMarker; mkrEnum < endVal; mkrEnum++)
                {
                    mrkrItemToEdit = GetWorkingMrkr(mkrEnum);
                    mrkrItemToEdit.IsOn = MarkerCollection[mkrEnum].IsOn;
                    mrkrItemToEdit.IsActive = MarkerCollection[mkrEnum].IsActive;
                    mrkrItemToEdit.Position = MarkerCollection[mkrEnum].MarkerPosition;

                    refMrkrItemToEdit = GetDeltaRefWorkingMrkr(mkrEnum);
                    // The reference item copies on and active state from the normal item, but its
                    // position is the delta from the reference marker rather than the absolute
                    // position.
                    refMrkrItemToEdit.IsOn = mrkrItemToEdit.IsOn;
                    refMrkrItemToEdit.IsActive = mrkrItemToEdit.IsActive;
                    refMrkrItemToEdit.Position = MarkerCollection[mkrEnum].DeltaMarkerPosition;
                }

                // This assignment runs HandleActiveMarkerEvent, which moves the highlight and may
                // begin numeric entry. The next line sets ActiveMarker again from the collection.
                this.ActiveMrkNum = this.MarkerCollection.ActiveMarkerNum;
                ActiveMarker = MarkerCollection.ActiveMarker;

                // The point count for the page step depends on the sweep type. Segment sweeps use
                // the total display points; other types use the frequency sweep's NumPoints.
                MTEnum.SweepTypeEnum swpTyp = CurrentApp.SweepType;
                double dNumPoints = NUM_OF_POINTS;
                if (swpTyp == MTEnum.SweepTypeEnum.Segment)
                {
                    dNumPoints = TrApp.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
                }
                else
                {
                    dNumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
                }
                // Convert.ToInt32 rounds to nearest, ties to even. Example: 201 points gives 20.1,
                // rounded to 20; 1601 gives 160. With 5 points the result is 0.5, which rounds to
                // 0 and is then raised to 1.
                nPageIncrementFactor = Convert.ToInt32(dNumPoints / 10);
                if (nPageIncrementFactor < 1) nPageIncrementFactor = 1;
            }
            catch (Exception e)
            {
                this.WriteErrorToEventLog(e);
            }
        }

        /// <summary>
        /// The base is called first. MarkerCollection is refetched from ActiveTrace on both
        /// subscribe and unsubscribe, so detaching acts on the collection fetched at that moment.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            MarkerCollection = ActiveTrace.MarkerCollection;

            if (subscribe)
            {
                // Switches on the cached field. CW or MixerCal and Index hand over to their own
                // menus and attach nothing here, leaving subscribeEvent false.
                switch (markerType)
                {
                    case MTEnum.MarkerTypeEnum.CW:
                    case MTEnum.MarkerTypeEnum.MixerCal:
                        changeMenu("Marker2CwMenu");
                        break;
                    case MTEnum.MarkerTypeEnum.Index:
                        changeMenu("Marker2IndexBasedMenu");
                        break;
                    default:
                        //subscribe
                        MTEnum.MarkerEnum endVal = MTEnum.MarkerEnum.RefMkr;
                        if (IsVesuvius)
                            endVal = MTEnum.MarkerEnum.SevenMarker;

                        MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                        MarkerCollection.MarkerPositionChangeEvent += new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                        MarkerCollection.MarkerTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                        for (MTEnum.MarkerEnum i = MTEnum.MarkerEnum.FiveMarker; i < endVal; i++)
                        {
                            // One handler per marker covers markers 5 through 12, or only 5 and 6
                            // when IsVesuvius.
                            MarkerCollection[i].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2MenuVectorStar_MarkerIsOnEvent);
                        }

                        // The reference marker gets its own handler, because its on state also
                        // sets RefMode.
                        MarkerCollection[MTEnum.MarkerEnum.RefMkr].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(Marker2MenuVectorStar_RefMarkerIsOnEvent);
                        MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);

                        // The flag is set before the refresh so that a type change found by
                        // updateLocalVariables can detach these handlers through
                        // UnsubscribeIfNeeded.
                        subscribeEvent = true;
                        updateLocalVariables();
                        break;
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// Removes the same handlers SubscribeEvents attached, with the same endVal bound. A -=
        /// with a new delegate removes an attached one with the same target and method.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.MarkerPositionChangeEvent -= new EventHandler<MarkerEventArgs<double>>(MarkerCollection_MarkerPositionChangeEvent);
                MarkerCollection.MarkerTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>>(MarkerCollection_MarkerTypeChangeEvent);

                MTEnum.MarkerEnum endVal = MTEnum.MarkerEnum.RefMkr;
                if (IsVesuvius)
                    endVal = MTEnum.MarkerEnum.SevenMarker;

                for (MTEnum.MarkerEnum i = MTEnum.MarkerEnum.FiveMarker; i < endVal; i++)
                {
                    MarkerCollection[i].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2MenuVectorStar_MarkerIsOnEvent);
                }

                MarkerCollection[MTEnum.MarkerEnum.RefMkr].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(Marker2MenuVectorStar_RefMarkerIsOnEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);

                subscribeEvent = false;
            }
        }

        /// <summary>
        /// Highlights the item for the active marker in the visible set. The upper bound is
        /// TwelveMarker, or SixMarker when IsVesuvius, so under IsVesuvius an active marker 7 takes
        /// the clearing branch.
        /// </summary>
        private void HandleActiveMarkerEvent(MTEnum.MarkerEnum markerNum)
        {
            MTEnum.MarkerEnum markerNumMax = MTEnum.MarkerEnum.TwelveMarker;
            if (IsVesuvius)
                markerNumMax = MTEnum.MarkerEnum.SixMarker;
            if ((markerNum >= MTEnum.MarkerEnum.FiveMarker) && (markerNum <= markerNumMax))
            {
                IMarkerRMenuItem menuItem;
                if (!RefMode)
                {
                    menuItem = GetWorkingMrkr(markerNum);
                }
                else
                {
                    menuItem = GetDeltaRefWorkingMrkr(markerNum);
                }
                // Clears the active flag on all sixteen items, both sets, before setting the one
                // chosen. This keeps at most one item active.
                mrkr5PE.IsActive = mrkr6PE.IsActive = mrkr7PE.IsActive = mrkr8PE.IsActive = mrkr9PE.IsActive = mrkr10PE.IsActive =
                    mrkr11PE.IsActive = mrkr12PE.IsActive = refMrkr5PE.IsActive = refMrkr6PE.IsActive = refMrkr7PE.IsActive =
                    refMrkr8PE.IsActive = refMrkr9PE.IsActive = refMrkr10PE.IsActive = refMrkr11PE.IsActive = refMrkr12PE.IsActive = false;
                menuItem.IsActive = true;
                this.ActiveMarker = MarkerCollection.ActiveMarker;
                // Numeric entry starts only for a marker that is on. A marker that is active but
                // off is highlighted without starting entry.
                if (menuItem.IsOn)
                    HandleNumericClick((NumericRMenuItem)menuItem);
            }
            else
            {
                //active marker is not on this menu, clear the active state of the shown items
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

                UpdateTextBox();
            }
        }

        /// <summary>
        /// Writes on and active state to the item of the visible set. Positions and the text box
        /// refresh only when the event concerns the active marker or when no marker is on, as given
        /// by the cached AnyMarkerOn.
        /// </summary>
        private void HandleMarkerOnEvent(MTEnum.MarkerEnum markerNum, bool isActive, bool on)//Marker2MenuVectorStar_MarkerIsOnEvent
        {
            IMarkerRMenuItem menuItem;
            if (!RefMode)
            {
                menuItem = GetWorkingMrkr(markerNum);
            }
            else
            {
                menuItem = GetDeltaRefWorkingMrkr(markerNum);
            }
            menuItem.IsOn = on;
            menuItem.IsActive = isActive;

            // Refreshes all positions of the visible set rather than only this marker, because the
            // active marker and the text box depend on the current positions.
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
        /// Returns the marker that is currently shown
        /// </summary>
        /// <param name="markerNum"></param>
        /// <returns></returns>
        private IMarkerRMenuItem GetWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            // Any value without a case, for example RefMkr, falls back to mrkr5PE. Callers
            // range-check first, or loop only over markers 5 to 12.
            IMarkerRMenuItem menuItemToEdit = this.mrkr5PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.FiveMarker:
                    menuItemToEdit = mrkr5PE;
                    break;
                case MTEnum.MarkerEnum.SixMarker:
                    menuItemToEdit = mrkr6PE;
                    break;
                case MTEnum.MarkerEnum.SevenMarker:
                    menuItemToEdit = mrkr7PE;
                    break;
                case MTEnum.MarkerEnum.EightMarker:
                    menuItemToEdit = mrkr8PE;
                    break;
                case MTEnum.MarkerEnum.NineMarker:
                    menuItemToEdit = mrkr9PE;
                    break;
                case MTEnum.MarkerEnum.TenMarker:
                    menuItemToEdit = mrkr10PE;
                    break;
                case MTEnum.MarkerEnum.ElevenMarker:
                    menuItemToEdit = mrkr11PE;
                    break;
                case MTEnum.MarkerEnum.TwelveMarker:
                    menuItemToEdit = mrkr12PE;
                    break;
            }
            return menuItemToEdit;
        }

        /// <summary>
        /// Returns the marker reference that is currently shown
        /// </summary>
        /// <param name="markerNum"></param>
        /// <returns></returns>
        private IMarkerRMenuItem GetDeltaRefWorkingMrkr(MTEnum.MarkerEnum markerNum)
        {
            // Reference-set counterpart of GetWorkingMrkr, with the same fallback to refMrkr5PE
            // for values without a case.
            IMarkerRMenuItem menuItemToEdit = this.refMrkr5PE;
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.FiveMarker:
                    menuItemToEdit = refMrkr5PE;
                    break;
                case MTEnum.MarkerEnum.SixMarker:
                    menuItemToEdit = refMrkr6PE;
                    break;
                case MTEnum.MarkerEnum.SevenMarker:
                    menuItemToEdit = refMrkr7PE;
                    break;
                case MTEnum.MarkerEnum.EightMarker:
                    menuItemToEdit = refMrkr8PE;
                    break;
                case MTEnum.MarkerEnum.NineMarker:
                    menuItemToEdit = refMrkr9PE;
                    break;
                case MTEnum.MarkerEnum.TenMarker:
                    menuItemToEdit = refMrkr10PE;
                    break;
                case MTEnum.MarkerEnum.ElevenMarker:
                    menuItemToEdit = refMrkr11PE;
                    break;
                case MTEnum.MarkerEnum.TwelveMarker:
                    menuItemToEdit = refMrkr12PE;
                    break;
            }
            return menuItemToEdit;
        }

        /// <summary>
        /// Reads DeltaMarkerPosition from the collection. Markers 5 and 6 are always refreshed and
        /// markers 7 to 12 only when not IsVesuvius.
        /// </summary>
        private void UpdateAllMarkerRefPosition()
        {
            refMrkr5PE.Position = MarkerCollection[MTEnum.MarkerEnum.FiveMarker].DeltaMarkerPosition;
            refMrkr6PE.Position = MarkerCollection[MTEnum.MarkerEnum.SixMarker].DeltaMarkerPosition;
            if (!IsVesuvius)
            {
                refMrkr7PE.Position = MarkerCollection[MTEnum.MarkerEnum.SevenMarker].DeltaMarkerPosition;
                refMrkr8PE.Position = MarkerCollection[MTEnum.MarkerEnum.EightMarker].DeltaMarkerPosition;
                refMrkr9PE.Position = MarkerCollection[MTEnum.MarkerEnum.NineMarker].DeltaMarkerPosition;
                refMrkr10PE.Position = MarkerCollection[MTEnum.MarkerEnum.TenMarker].DeltaMarkerPosition;
                refMrkr11PE.Position = MarkerCollection[MTEnum.MarkerEnum.ElevenMarker].DeltaMarkerPosition;
                refMrkr12PE.Position = MarkerCollection[MTEnum.MarkerEnum.TwelveMarker].DeltaMarkerPosition;
            }
        }

        /// <summary>
        /// Absolute-position counterpart of UpdateAllMarkerRefPosition with the same IsVesuvius
        /// split.
        /// </summary>
        private void UpdateAllMarkerPosition()
        {
            mrkr5PE.Position = MarkerCollection[MTEnum.MarkerEnum.FiveMarker].MarkerPosition;
            mrkr6PE.Position = MarkerCollection[MTEnum.MarkerEnum.SixMarker].MarkerPosition;
            if (!IsVesuvius)
            {
                mrkr7PE.Position = MarkerCollection[MTEnum.MarkerEnum.SevenMarker].MarkerPosition;
                mrkr8PE.Position = MarkerCollection[MTEnum.MarkerEnum.EightMarker].MarkerPosition;
                mrkr9PE.Position = MarkerCollection[MTEnum.MarkerEnum.NineMarker].MarkerPosition;
                mrkr10PE.Position = MarkerCollection[MTEnum.MarkerEnum.TenMarker].MarkerPosition;
                mrkr11PE.Position = MarkerCollection[MTEnum.MarkerEnum.ElevenMarker].MarkerPosition;
                mrkr12PE.Position = MarkerCollection[MTEnum.MarkerEnum.TwelveMarker].MarkerPosition;
            }
        }

        /// <summary>
        /// This doesn't change the value of the marker that was copied.
        /// </summary>
        /// <param name="to"></param>
        /// <param name="from"></param>
        private void CloneMarker(IMarkerRMenuItem to, IMarkerRMenuItem from)
        {
            // Copies only the active and on flags. Positions differ between the two sets and are
            // reloaded from the collection by the caller.
            to.IsActive = from.IsActive;
            to.IsOn = from.IsOn;
        }

        /// <summary>
        /// Handles the mode change between input and reference
        /// </summary>
        /// <param name="mode"></param>
        private void HandleRefModeChange(bool mode)
        {
            // Swaps which set is visible, copies on and active state from the outgoing items to
            // the incoming ones, then reloads positions. Example: marker 7 on and active with mode
            // true gives refMrkr7PE on and active, positioned at marker 7's DeltaMarkerPosition.
            if (mode)
            {
                refMrkr5PE.Visible = true;
                refMrkr6PE.Visible = true;
                mrkr5PE.Visible = false;
                mrkr6PE.Visible = false;
                CloneMarker(refMrkr5PE, mrkr5PE);
                CloneMarker(refMrkr6PE, mrkr6PE);
                if (!IsVesuvius)
                {
                    refMrkr7PE.Visible = true;
                    refMrkr8PE.Visible = true;
                    refMrkr9PE.Visible = true;
                    refMrkr10PE.Visible = true;
                    refMrkr11PE.Visible = true;
                    refMrkr12PE.Visible = true;
                    mrkr7PE.Visible = false;
                    mrkr8PE.Visible = false;
                    mrkr9PE.Visible = false;
                    mrkr10PE.Visible = false;
                    mrkr11PE.Visible = false;
                    mrkr12PE.Visible = false;
                    CloneMarker(refMrkr7PE, mrkr7PE);
                    CloneMarker(refMrkr8PE, mrkr8PE);
                    CloneMarker(refMrkr9PE, mrkr9PE);
                    CloneMarker(refMrkr10PE, mrkr10PE);
                    CloneMarker(refMrkr11PE, mrkr11PE);
                    CloneMarker(refMrkr12PE, mrkr12PE);
                }
                // Positions are loaded after the state copy, so the newly shown items never keep
                // the other set's positions.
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

                if (!IsVesuvius)
                {
                    refMrkr7PE.Visible = false;
                    refMrkr8PE.Visible = false;
                    refMrkr9PE.Visible = false;
                    refMrkr10PE.Visible = false;
                    refMrkr11PE.Visible = false;
                    refMrkr12PE.Visible = false;
                    mrkr7PE.Visible = true;
                    mrkr8PE.Visible = true;
                    mrkr9PE.Visible = true;
                    mrkr10PE.Visible = true;
                    mrkr11PE.Visible = true;
                    mrkr12PE.Visible = true;
                    CloneMarker(mrkr7PE, refMrkr7PE);
                    CloneMarker(mrkr8PE, refMrkr8PE);
                    CloneMarker(mrkr9PE, refMrkr9PE);
                    CloneMarker(mrkr10PE, refMrkr10PE);
                    CloneMarker(mrkr11PE, refMrkr11PE);
                    CloneMarker(mrkr12PE, refMrkr12PE);

                }
                UpdateAllMarkerPosition();
            }
        }

        /// <summary>
        /// Sets spin and page steps on every item that is used. A small step below 1 is raised to
        /// 1, so 0.25 becomes 1; the large step is passed unchanged. Convert.ToDecimal throws
        /// OverflowException for NaN or out-of-range values, which is caught and logged.
        /// </summary>
        private void AdjustMarkersIncrementValue(double dIncrementVal, double dLargeIncrement)
        {
            try
            {
                if (dIncrementVal < 1) dIncrementVal = 1;
                mrkr5PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                mrkr6PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                refMrkr5PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                refMrkr6PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);

                mrkr5PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                mrkr6PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                refMrkr5PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                refMrkr6PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);

                if (!IsVesuvius)
                {
                    //SMALL increment = 1 point on the screen
                    mrkr7PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    mrkr8PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    mrkr9PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    mrkr10PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    mrkr11PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    mrkr12PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    refMrkr7PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    refMrkr8PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    refMrkr9PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    refMrkr10PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    refMrkr11PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);
                    refMrkr12PE.SmallIncrement = Convert.ToDecimal(dIncrementVal);

                    //LARGE increment = 20 pixels on the screen
                    mrkr7PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    mrkr8PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    mrkr9PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    mrkr10PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    mrkr11PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    mrkr12PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    refMrkr7PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    refMrkr8PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    refMrkr9PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    refMrkr10PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    refMrkr11PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                    refMrkr12PE.LargeIncrement = Convert.ToDecimal(dLargeIncrement);
                }
            }
            catch (Exception e)
            {
                this.WriteErrorToEventLog(e);
            }
        }

        #region Event handler
        /// <summary>
        /// Acts only on a real change. CW, MixerCal and Index detach this menu's handlers and move
        /// to their own menus; every other type stays here and updates units and formatting.
        /// </summary>
        private MTEnum.MarkerTypeEnum MarkerType
        {
            get { return markerType; }
            set
            {
                if (markerType != value)
                {
                    markerType = value;
                    switch (markerType)
                    {
                        case MTEnum.MarkerTypeEnum.CW:
                        case MTEnum.MarkerTypeEnum.MixerCal:
                            UnsubscribeIfNeeded();
                            changeMenu("Marker2CwMenu");
                            break;
                        case MTEnum.MarkerTypeEnum.Index:
                            UnsubscribeIfNeeded();
                            changeMenu("Marker2IndexBasedMenu");
                            break;
                        default:
                            // Reached for dB, Linear, Phase, Time, Dac and any other type not
                            // handled above.
                            SetCorrectTerminatorBaseOnMarkerMode();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the marker type to a display unit: dB to dB, Time to s, Linear to LogMag, Phase to
        /// deg, Dac to Hz, anything unlisted to None. The CW and MixerCal cases are reached only if
        /// this is called while those types are current, since the setter leaves the menu for them.
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            TerminatorType term = TerminatorType.dB;
            switch (MarkerType)
            {
                case MTEnum.MarkerTypeEnum.dB:
                    term = TerminatorType.dB;
                    break;
                case MTEnum.MarkerTypeEnum.CW:
                case MTEnum.MarkerTypeEnum.MixerCal:
                case MTEnum.MarkerTypeEnum.Dac:
                    term = TerminatorType.Hz;
                    break;
                case MTEnum.MarkerTypeEnum.Time:
                    term = TerminatorType.s;
                    break;
                case MTEnum.MarkerTypeEnum.Linear:
                    term = TerminatorType.LogMag;
                    break;
                case MTEnum.MarkerTypeEnum.Phase:
                    term = TerminatorType.deg;
                    break;
                default:
                    term = TerminatorType.None;
                    break;
            }
            string pr = "";
            // The field and the property hold the same value, so this test matches the switch
            // above.
            if (markerType == MTEnum.MarkerTypeEnum.Dac)
            {
                pr = "Dac# ";
                // Dac values are shown as whole numbers. Other types return to the designer's
                // decimal places.
                AssignDecimalPlaces(0);
            }
            else
            {
                // Nine decimal places restores the count set on each item in InitializeComponent.
                AssignDecimalPlaces(9);
            }
            this.AssignPreceedingString(pr);
            // Applies the unit to every marker item in the strip, hidden ones included, so both
            // sets already show the right unit when visibility swaps.
            foreach (ToolStripItem item in this.rMenuStrip.Items)
            {
                if (item is MarkerRMenuItem)
                {
                    MarkerRMenuItem mrkRItem = (MarkerRMenuItem)item;
                    mrkRItem.TerminatorType = term;
                }
            }
        }
        #endregion

        #region DisplayFunctions

        /// <summary>
        /// Sets the preceeding string of all marker items
        /// </summary>
        /// <param name="pr"></param>
        private void AssignPreceedingString(string pr)
        {
            // Applies the prefix to markers 5 and 6 always and to 7 to 12 only when not
            // IsVesuvius.
            refMrkr5PE.PreceedingString = pr;
            refMrkr6PE.PreceedingString = pr;
            mrkr5PE.PreceedingString = pr;
            mrkr6PE.PreceedingString = pr;
            if (!IsVesuvius)
            {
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
                mrkr12PE.PreceedingString = pr;
            }
        }

        /// <summary>
        /// Sets the number of decimal places of all marker items
        /// </summary>
        /// <param name="pl"></param>
        private void AssignDecimalPlaces(int pl)
        {
            // Same IsVesuvius split as AssignPreceedingString.
            refMrkr5PE.DecimalPlaces = pl;
            refMrkr6PE.DecimalPlaces = pl;
            mrkr5PE.DecimalPlaces = pl;
            mrkr6PE.DecimalPlaces = pl;
            if (!IsVesuvius)
            {
                refMrkr7PE.DecimalPlaces = pl;
                refMrkr8PE.DecimalPlaces = pl;
                refMrkr9PE.DecimalPlaces = pl;
                refMrkr10PE.DecimalPlaces = pl;
                refMrkr11PE.DecimalPlaces = pl;
                refMrkr12PE.DecimalPlaces = pl;
                mrkr7PE.DecimalPlaces = pl;
                mrkr8PE.DecimalPlaces = pl;
                mrkr9PE.DecimalPlaces = pl;
                mrkr10PE.DecimalPlaces = pl;
                mrkr11PE.DecimalPlaces = pl;
                mrkr12PE.DecimalPlaces = pl;
            }
        }

        /// <summary>
        /// Toggles visibility of markers, depending on input or ref mode
        /// </summary>
        /// <param name="refMode"></param>
        private void SetMrkrVisible(bool refMode)
        {
            // Same visibility swap as HandleRefModeChange, without copying state or reloading
            // positions. It is therefore usable before a collection exists, as in the constructor.
            if (refMode)
            {
                refMrkr5PE.Visible = true;
                refMrkr6PE.Visible = true;
                mrkr5PE.Visible = false;
                mrkr6PE.Visible = false;

                if (!IsVesuvius)
                {
                    refMrkr7PE.Visible = true;
                    refMrkr8PE.Visible = true;
                    refMrkr9PE.Visible = true;
                    refMrkr10PE.Visible = true;
                    refMrkr11PE.Visible = true;
                    refMrkr12PE.Visible = true;
                    mrkr7PE.Visible = false;
                    mrkr8PE.Visible = false;
                    mrkr9PE.Visible = false;
                    mrkr10PE.Visible = false;
                    mrkr11PE.Visible = false;
                    mrkr12PE.Visible = false;
                }
            }
            else
            {
                refMrkr5PE.Visible = false;
                refMrkr6PE.Visible = false;
                mrkr5PE.Visible = true;
                mrkr6PE.Visible = true;
                if (!IsVesuvius)
                {
                    refMrkr7PE.Visible = false;
                    refMrkr8PE.Visible = false;
                    refMrkr9PE.Visible = false;
                    refMrkr10PE.Visible = false;
                    refMrkr11PE.Visible = false;
                    refMrkr12PE.Visible = false;
                    mrkr7PE.Visible = true;
                    mrkr8PE.Visible = true;
                    mrkr9PE.Visible = true;
                    mrkr10PE.Visible = true;
                    mrkr11PE.Visible = true;
                    mrkr12PE.Visible = true;
                }
            }
        }
        #endregion


        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.MarkerTypeEnum> e)
        {
            // Assigning through the property may detach handlers and change menu.
            MarkerType = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            AnyMarkerOn = e.ParamValue;
        }

        /// <summary>
        /// Accepts markers 5 to 12 and the reference marker; others are ignored. In normal mode a
        /// reference marker event matches no case in SetMrkrPosition, so only the text box is
        /// refreshed.
        /// </summary>
        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            MTEnum.MarkerEnum markerNum = e.MarkerNum;
            if (((markerNum >= MTEnum.MarkerEnum.FiveMarker) && (markerNum <= MTEnum.MarkerEnum.TwelveMarker)) ||		// Five Six Seven Eight Nine Ten Eleven Twelve
               (markerNum == MTEnum.MarkerEnum.RefMkr))	// RefMkr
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
        /// Uses the absolute value carried by the event. Values without a case leave every item
        /// unchanged.
        /// </summary>
        private void SetMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
        {
            switch (markerNum)
            {
                case MTEnum.MarkerEnum.FiveMarker:
                    mrkr5PE.Position = e.ParamValue;

                    break;
                case MTEnum.MarkerEnum.SixMarker:
                    mrkr6PE.Position = e.ParamValue;

                    break;
                case MTEnum.MarkerEnum.SevenMarker:
                    mrkr7PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.EightMarker:
                    mrkr8PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.NineMarker:
                    mrkr9PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.TenMarker:
                    mrkr10PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.ElevenMarker:
                    mrkr11PE.Position = e.ParamValue;
                    break;
                case MTEnum.MarkerEnum.TwelveMarker:
                    mrkr12PE.Position = e.ParamValue;
                    break;


            }
        }

        /// <summary>
        /// Reads the marker's current DeltaMarkerPosition rather than the event value. When the
        /// reference marker itself moves, every delta changes, so all reference positions are
        /// reloaded.
        /// </summary>
        private void SetRefMrkrPosition(MarkerEventArgs<double> e, MTEnum.MarkerEnum markerNum)
        {
            switch (markerNum)
            {

                case MTEnum.MarkerEnum.FiveMarker:

                    refMrkr5PE.Position = e.Marker.DeltaMarkerPosition;

                    break;
                case MTEnum.MarkerEnum.SixMarker:

                    refMrkr6PE.Position = e.Marker.DeltaMarkerPosition;

                    break;
                case MTEnum.MarkerEnum.SevenMarker:
                    refMrkr7PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.EightMarker:
                    refMrkr8PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.NineMarker:
                    refMrkr9PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.TenMarker:
                    refMrkr10PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.ElevenMarker:
                    refMrkr11PE.Position = e.Marker.DeltaMarkerPosition;
                    break;
                case MTEnum.MarkerEnum.TwelveMarker:
                    refMrkr12PE.Position = e.Marker.DeltaMarkerPosition;
                    break;

                case MTEnum.MarkerEnum.RefMkr:
                    UpdateAllMarkerRefPosition();
                    break;
            }
        }

        /// <summary>
        /// Forwards the marker number, active flag and new on state unchanged.
        /// </summary>
        private void Marker2MenuVectorStar_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
        }

        private void Marker2MenuVectorStar_RefMarkerIsOnEvent(object sender, MarkerEventArgs<bool> args)
        {
            // The reference marker's new on state becomes RefMode, so turning it on or off swaps
            // the visible set through HandleRefModeChange.
            this.RefMode = args.ParamValue;
            // The item update runs only when the event's marker number is within 5 to 12;
            // otherwise just the text box is refreshed.
            if (CheckIfActiveMrkInMenu(args.MarkerNum))
                HandleMarkerOnEvent(args.MarkerNum, args.IsActive, args.ParamValue);
            else
                UpdateTextBox();

        }


        /// <summary>
        /// An active marker within 5 to 12 is highlighted here. Any other marker sends the user to
        /// MarkerMenuVectorStar, and the previous and next menu names are reset to match.
        /// </summary>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            MTEnum.MarkerEnum markerNum = e.ParamValue;
            if ((markerNum >= MTEnum.MarkerEnum.FiveMarker) && (markerNum <= MTEnum.MarkerEnum.TwelveMarker))
            {
                ActiveMrkNum = markerNum;
            }
            else
            {
                this.changeMenuIgnoreTextBox("MarkerMenuVectorStar",true);
                PrevMenuName = "MarkerMenuVectorStar";
                NextMenuName = "";
            }

        }

        /// <summary>
        /// Converts the entered value to the unit the middle tier expects for the current marker type
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        protected double GetAppropMTUnit(double val)
        {
            // Only the Time type is converted, from distance to time using the reference plane's
            // dielectric value. Every other type passes the value through unchanged.
            double dRet = val;
            if (MarkerType == MTEnum.MarkerTypeEnum.Time)
            {
                dRet = UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }
            return dRet;
        }

        /// <summary>
        /// Event handler for numeric change event (encoder turns, etc.)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            // Expects e to be a NumericItemEvent and sender a NumericRMenuItem. These casts sit
            // outside the try, so a different type throws to the caller.
            SolriFen.Events.NumericItemEvent mrkrEvArgs = (SolriFen.Events.NumericItemEvent)e;
            NumericRMenuItem mrkrItem = (NumericRMenuItem)sender;
            try
            {
                // Three targets exist. In normal mode the marker's absolute position changes. In
                // reference mode with the reference marker active, its absolute position changes.
                // Otherwise the delta from the reference marker changes. An exact entry sets a
                // position; every other mode adds a data-point step from GetMarkerIncrementValue.
                if (ActiveMarker != null)
                {
                    if (!(this.RefMode))
                    {
                        if (mrkrEvArgs.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                            ActiveMarker.MarkerPosition = GetAppropMTUnit(mrkrEvArgs.DNumericVal);
                        else
                            ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(mrkrEvArgs.IncrementMode);
                    }
                    else
                    {
                        if (ActiveMarker.MarkerNum == MTEnum.MarkerEnum.RefMkr)
                        {
                            if (mrkrEvArgs.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.MarkerPosition = GetAppropMTUnit(mrkrEvArgs.DNumericVal);
                            else
                                ActiveMarker.MarkerDataPointValue += GetMarkerIncrementValue(mrkrEvArgs.IncrementMode);
                        }
                        else
                        {
                            if (mrkrEvArgs.IncrementMode == GUIEnum.IncrementMode.mtExactValue)
                                ActiveMarker.DeltaMarkerPosition = GetAppropMTUnit(mrkrEvArgs.DNumericVal);
                            else
                                ActiveMarker.DeltaMarkerDataPointValue += GetMarkerIncrementValue(mrkrEvArgs.IncrementMode);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures from the middle tier are logged and the edit is dropped. The finally
                // block still requests a commit.
                WriteErrorToEventLog("Error in send marker positon in Marker2MenuVectorStar.cs", exc);
            }
            finally
            {
                // Set whether the edit succeeded or not.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Getter function for a value of increment to use based on parameter
        /// </summary>
        /// <param name="eIncrementMode"></param>
        /// <returns></returns>
        private float GetMarkerIncrementValue(GUIEnum.IncrementMode eIncrementMode)
        {
            // Spin steps are one data point when discrete and a tenth otherwise; page steps use
            // nPageIncrementFactor. Example: 201 points and page down give -20. Any other mode
            // falls through with +1.
            float fIncrement = 1;
            switch (eIncrementMode)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    if (isDiscrete)
                        fIncrement = 1;
                    else
                        fIncrement = 0.1f;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    if (isDiscrete)
                        fIncrement = -1;
                    else
                        fIncrement = -0.1f;
                    break;
                case GUIEnum.IncrementMode.mtPageUp:
                    fIncrement = nPageIncrementFactor;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    fIncrement = -nPageIncrementFactor;
                    break;
            }
            return fIncrement;
        }
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base release
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.mrkr5PE.DNumericVal = 0;
            this.mrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr5PE.HasAssociatedTable = false;
            this.mrkr5PE.IsActive = false;
            this.mrkr5PE.IsOn = false;
            this.mrkr5PE.LabelTrailingString = "";
            this.mrkr5PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr5PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr5PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr5PE.Name = "mrkr5PE";
            this.mrkr5PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr5PE.ParamLabel = "Marker 5 [OFF]";
            this.mrkr5PE.ParamLabelVal = "Marker 5 [OFF]";
            this.mrkr5PE.Position = 0;
            this.mrkr5PE.PreceedingString = "";
            this.mrkr5PE.RadioGroupName = null;
            this.mrkr5PE.RadioSelected = false;
            this.mrkr5PE.Rollover = false;
            this.mrkr5PE.ShowChecked = false;
            this.mrkr5PE.ShowHasSubMenu = false;
            this.mrkr5PE.ShowRadio = true;
            this.mrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr5PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr5PE.SubMenuName = null;
            this.mrkr5PE.TableName = null;
            this.mrkr5PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr5PE.TerminatorType = TerminatorType.dB;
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
            this.mrkr6PE.DNumericVal = 0;
            this.mrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr6PE.HasAssociatedTable = false;
            this.mrkr6PE.IsActive = false;
            this.mrkr6PE.IsOn = false;
            this.mrkr6PE.LabelTrailingString = "";
            this.mrkr6PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr6PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr6PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr6PE.Name = "mrkr6PE";
            this.mrkr6PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr6PE.ParamLabel = "Marker 6 [OFF]";
            this.mrkr6PE.ParamLabelVal = "Marker 6 [OFF]";
            this.mrkr6PE.Position = 0;
            this.mrkr6PE.PreceedingString = "";
            this.mrkr6PE.RadioGroupName = null;
            this.mrkr6PE.RadioSelected = false;
            this.mrkr6PE.Rollover = false;
            this.mrkr6PE.ShowChecked = false;
            this.mrkr6PE.ShowHasSubMenu = false;
            this.mrkr6PE.ShowRadio = true;
            this.mrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr6PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr6PE.SubMenuName = null;
            this.mrkr6PE.TableName = null;
            this.mrkr6PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr6PE.TerminatorType = TerminatorType.dB;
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
            this.mrkr7PE.DNumericVal = 0;
            this.mrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr7PE.HasAssociatedTable = false;
            this.mrkr7PE.IsActive = false;
            this.mrkr7PE.IsOn = false;
            this.mrkr7PE.LabelTrailingString = "";
            this.mrkr7PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr7PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr7PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr7PE.Name = "mrkr7PE";
            this.mrkr7PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr7PE.ParamLabel = "Marker 7 [OFF]";
            this.mrkr7PE.ParamLabelVal = "Marker 7 [OFF]";
            this.mrkr7PE.Position = 0;
            this.mrkr7PE.PreceedingString = "";
            this.mrkr7PE.RadioGroupName = null;
            this.mrkr7PE.RadioSelected = false;
            this.mrkr7PE.Rollover = false;
            this.mrkr7PE.ShowChecked = false;
            this.mrkr7PE.ShowHasSubMenu = false;
            this.mrkr7PE.ShowRadio = true;
            this.mrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr7PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr7PE.SubMenuName = null;
            this.mrkr7PE.TableName = null;
            this.mrkr7PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr7PE.TerminatorType = TerminatorType.dB;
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
            this.mrkr8PE.DNumericVal = 0;
            this.mrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr8PE.HasAssociatedTable = false;
            this.mrkr8PE.IsActive = false;
            this.mrkr8PE.IsOn = false;
            this.mrkr8PE.LabelTrailingString = "";
            this.mrkr8PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr8PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr8PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr8PE.Name = "mrkr8PE";
            this.mrkr8PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr8PE.ParamLabel = "Marker 8 [OFF]";
            this.mrkr8PE.ParamLabelVal = "Marker 8 [OFF]";
            this.mrkr8PE.Position = 0;
            this.mrkr8PE.PreceedingString = "";
            this.mrkr8PE.RadioGroupName = null;
            this.mrkr8PE.RadioSelected = false;
            this.mrkr8PE.Rollover = false;
            this.mrkr8PE.ShowChecked = false;
            this.mrkr8PE.ShowHasSubMenu = false;
            this.mrkr8PE.ShowRadio = true;
            this.mrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr8PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr8PE.SubMenuName = null;
            this.mrkr8PE.TableName = null;
            this.mrkr8PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr8PE.TerminatorType = TerminatorType.dB;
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
            this.mrkr9PE.DNumericVal = 0;
            this.mrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr9PE.HasAssociatedTable = false;
            this.mrkr9PE.IsActive = false;
            this.mrkr9PE.IsOn = false;
            this.mrkr9PE.LabelTrailingString = "";
            this.mrkr9PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr9PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr9PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr9PE.Name = "mrkr9PE";
            this.mrkr9PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr9PE.ParamLabel = "Marker 9 [OFF]";
            this.mrkr9PE.ParamLabelVal = "Marker 9 [OFF]";
            this.mrkr9PE.Position = 0;
            this.mrkr9PE.PreceedingString = "";
            this.mrkr9PE.RadioGroupName = null;
            this.mrkr9PE.RadioSelected = false;
            this.mrkr9PE.Rollover = false;
            this.mrkr9PE.ShowChecked = false;
            this.mrkr9PE.ShowHasSubMenu = false;
            this.mrkr9PE.ShowRadio = true;
            this.mrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr9PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr9PE.SubMenuName = null;
            this.mrkr9PE.TableName = null;
            this.mrkr9PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr9PE.TerminatorType = TerminatorType.dB;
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
            this.mrkr10PE.DNumericVal = 0;
            this.mrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr10PE.HasAssociatedTable = false;
            this.mrkr10PE.IsActive = false;
            this.mrkr10PE.IsOn = false;
            this.mrkr10PE.LabelTrailingString = "";
            this.mrkr10PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr10PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr10PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr10PE.Name = "mrkr10PE";
            this.mrkr10PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr10PE.ParamLabel = "Marker 10 [OFF]";
            this.mrkr10PE.ParamLabelVal = "Marker 10 [OFF]";
            this.mrkr10PE.Position = 0;
            this.mrkr10PE.PreceedingString = "";
            this.mrkr10PE.RadioGroupName = null;
            this.mrkr10PE.RadioSelected = false;
            this.mrkr10PE.Rollover = false;
            this.mrkr10PE.ShowChecked = false;
            this.mrkr10PE.ShowHasSubMenu = false;
            this.mrkr10PE.ShowRadio = true;
            this.mrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr10PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr10PE.SubMenuName = null;
            this.mrkr10PE.TableName = null;
            this.mrkr10PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr10PE.TerminatorType = TerminatorType.dB;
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
            this.mrkr11PE.DNumericVal = 0;
            this.mrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr11PE.HasAssociatedTable = false;
            this.mrkr11PE.IsActive = false;
            this.mrkr11PE.IsOn = false;
            this.mrkr11PE.LabelTrailingString = "";
            this.mrkr11PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr11PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr11PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr11PE.Name = "mrkr11PE";
            this.mrkr11PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr11PE.ParamLabel = "Marker 11 [OFF]";
            this.mrkr11PE.ParamLabelVal = "Marker 11 [OFF]";
            this.mrkr11PE.Position = 0;
            this.mrkr11PE.PreceedingString = "";
            this.mrkr11PE.RadioGroupName = null;
            this.mrkr11PE.RadioSelected = false;
            this.mrkr11PE.Rollover = false;
            this.mrkr11PE.ShowChecked = false;
            this.mrkr11PE.ShowHasSubMenu = false;
            this.mrkr11PE.ShowRadio = true;
            this.mrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr11PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr11PE.SubMenuName = null;
            this.mrkr11PE.TableName = null;
            this.mrkr11PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr11PE.TerminatorType = TerminatorType.dB;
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
            this.mrkr12PE.DNumericVal = 0;
            this.mrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr12PE.HasAssociatedTable = false;
            this.mrkr12PE.IsActive = false;
            this.mrkr12PE.IsOn = false;
            this.mrkr12PE.LabelTrailingString = "";
            this.mrkr12PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.mrkr12PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.mrkr12PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.mrkr12PE.Name = "mrkr12PE";
            this.mrkr12PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.mrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr12PE.ParamLabel = "Marker 12 [OFF]";
            this.mrkr12PE.ParamLabelVal = "Marker 12 [OFF]";
            this.mrkr12PE.Position = 0;
            this.mrkr12PE.PreceedingString = "";
            this.mrkr12PE.RadioGroupName = null;
            this.mrkr12PE.RadioSelected = false;
            this.mrkr12PE.Rollover = false;
            this.mrkr12PE.ShowChecked = false;
            this.mrkr12PE.ShowHasSubMenu = false;
            this.mrkr12PE.ShowRadio = true;
            this.mrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr12PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.mrkr12PE.SubMenuName = null;
            this.mrkr12PE.TableName = null;
            this.mrkr12PE.TerminatorPrefix = TerminatorPrefix.None;
            this.mrkr12PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr5PE.DNumericVal = 0;
            this.refMrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr5PE.HasAssociatedTable = false;
            this.refMrkr5PE.IsActive = false;
            this.refMrkr5PE.IsOn = false;
            this.refMrkr5PE.LabelTrailingString = "";
            this.refMrkr5PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr5PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr5PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr5PE.Name = "refMrkr5PE";
            this.refMrkr5PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr5PE.ParamLabel = "Marker5-Ref [OFF]";
            this.refMrkr5PE.ParamLabelVal = "Marker5-Ref [OFF]";
            this.refMrkr5PE.Position = 0;
            this.refMrkr5PE.PreceedingString = "";
            this.refMrkr5PE.RadioGroupName = null;
            this.refMrkr5PE.RadioSelected = false;
            this.refMrkr5PE.Rollover = false;
            this.refMrkr5PE.ShowChecked = false;
            this.refMrkr5PE.ShowHasSubMenu = false;
            this.refMrkr5PE.ShowRadio = true;
            this.refMrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr5PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr5PE.SubMenuName = null;
            this.refMrkr5PE.TableName = null;
            this.refMrkr5PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr5PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr6PE.DNumericVal = 0;
            this.refMrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr6PE.HasAssociatedTable = false;
            this.refMrkr6PE.IsActive = false;
            this.refMrkr6PE.IsOn = false;
            this.refMrkr6PE.LabelTrailingString = "";
            this.refMrkr6PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr6PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr6PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr6PE.Name = "refMrkr6PE";
            this.refMrkr6PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr6PE.ParamLabel = "Marker6-Ref [OFF]";
            this.refMrkr6PE.ParamLabelVal = "Marker6-Ref [OFF]";
            this.refMrkr6PE.Position = 0;
            this.refMrkr6PE.PreceedingString = "";
            this.refMrkr6PE.RadioGroupName = null;
            this.refMrkr6PE.RadioSelected = false;
            this.refMrkr6PE.Rollover = false;
            this.refMrkr6PE.ShowChecked = false;
            this.refMrkr6PE.ShowHasSubMenu = false;
            this.refMrkr6PE.ShowRadio = true;
            this.refMrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr6PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr6PE.SubMenuName = null;
            this.refMrkr6PE.TableName = null;
            this.refMrkr6PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr6PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr7PE.DNumericVal = 0;
            this.refMrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr7PE.HasAssociatedTable = false;
            this.refMrkr7PE.IsActive = false;
            this.refMrkr7PE.IsOn = false;
            this.refMrkr7PE.LabelTrailingString = "";
            this.refMrkr7PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr7PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr7PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr7PE.Name = "refMrkr7PE";
            this.refMrkr7PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr7PE.ParamLabel = "Marker7-Ref [OFF]";
            this.refMrkr7PE.ParamLabelVal = "Marker7-Ref [OFF]";
            this.refMrkr7PE.Position = 0;
            this.refMrkr7PE.PreceedingString = "";
            this.refMrkr7PE.RadioGroupName = null;
            this.refMrkr7PE.RadioSelected = false;
            this.refMrkr7PE.Rollover = false;
            this.refMrkr7PE.ShowChecked = false;
            this.refMrkr7PE.ShowHasSubMenu = false;
            this.refMrkr7PE.ShowRadio = true;
            this.refMrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr7PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr7PE.SubMenuName = null;
            this.refMrkr7PE.TableName = null;
            this.refMrkr7PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr7PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr8PE.DNumericVal = 0;
            this.refMrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr8PE.HasAssociatedTable = false;
            this.refMrkr8PE.IsActive = false;
            this.refMrkr8PE.IsOn = false;
            this.refMrkr8PE.LabelTrailingString = "";
            this.refMrkr8PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr8PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr8PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr8PE.Name = "refMrkr8PE";
            this.refMrkr8PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr8PE.ParamLabel = "Marker8-Ref [OFF]";
            this.refMrkr8PE.ParamLabelVal = "Marker8-Ref [OFF]";
            this.refMrkr8PE.Position = 0;
            this.refMrkr8PE.PreceedingString = "";
            this.refMrkr8PE.RadioGroupName = null;
            this.refMrkr8PE.RadioSelected = false;
            this.refMrkr8PE.Rollover = false;
            this.refMrkr8PE.ShowChecked = false;
            this.refMrkr8PE.ShowHasSubMenu = false;
            this.refMrkr8PE.ShowRadio = true;
            this.refMrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr8PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr8PE.SubMenuName = null;
            this.refMrkr8PE.TableName = null;
            this.refMrkr8PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr8PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr9PE.DNumericVal = 0;
            this.refMrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr9PE.HasAssociatedTable = false;
            this.refMrkr9PE.IsActive = false;
            this.refMrkr9PE.IsOn = false;
            this.refMrkr9PE.LabelTrailingString = "";
            this.refMrkr9PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr9PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr9PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr9PE.Name = "refMrkr9PE";
            this.refMrkr9PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr9PE.ParamLabel = "Marker9-Ref [OFF]";
            this.refMrkr9PE.ParamLabelVal = "Marker9-Ref [OFF]";
            this.refMrkr9PE.Position = 0;
            this.refMrkr9PE.PreceedingString = "";
            this.refMrkr9PE.RadioGroupName = null;
            this.refMrkr9PE.RadioSelected = false;
            this.refMrkr9PE.Rollover = false;
            this.refMrkr9PE.ShowChecked = false;
            this.refMrkr9PE.ShowHasSubMenu = false;
            this.refMrkr9PE.ShowRadio = true;
            this.refMrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr9PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr9PE.SubMenuName = null;
            this.refMrkr9PE.TableName = null;
            this.refMrkr9PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr9PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr10PE.DNumericVal = 0;
            this.refMrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr10PE.HasAssociatedTable = false;
            this.refMrkr10PE.IsActive = false;
            this.refMrkr10PE.IsOn = false;
            this.refMrkr10PE.LabelTrailingString = "";
            this.refMrkr10PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr10PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr10PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr10PE.Name = "refMrkr10PE";
            this.refMrkr10PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr10PE.ParamLabel = "Marker10-Ref [OFF]";
            this.refMrkr10PE.ParamLabelVal = "Marker10-Ref [OFF]";
            this.refMrkr10PE.Position = 0;
            this.refMrkr10PE.PreceedingString = "";
            this.refMrkr10PE.RadioGroupName = null;
            this.refMrkr10PE.RadioSelected = false;
            this.refMrkr10PE.Rollover = false;
            this.refMrkr10PE.ShowChecked = false;
            this.refMrkr10PE.ShowHasSubMenu = false;
            this.refMrkr10PE.ShowRadio = true;
            this.refMrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr10PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr10PE.SubMenuName = null;
            this.refMrkr10PE.TableName = null;
            this.refMrkr10PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr10PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr11PE.DNumericVal = 0;
            this.refMrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr11PE.HasAssociatedTable = false;
            this.refMrkr11PE.IsActive = false;
            this.refMrkr11PE.IsOn = false;
            this.refMrkr11PE.LabelTrailingString = "";
            this.refMrkr11PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr11PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr11PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr11PE.Name = "refMrkr11PE";
            this.refMrkr11PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr11PE.ParamLabel = "Marker11-Ref [OFF]";
            this.refMrkr11PE.ParamLabelVal = "Marker11-Ref [OFF]";
            this.refMrkr11PE.Position = 0;
            this.refMrkr11PE.PreceedingString = "";
            this.refMrkr11PE.RadioGroupName = null;
            this.refMrkr11PE.RadioSelected = false;
            this.refMrkr11PE.Rollover = false;
            this.refMrkr11PE.ShowChecked = false;
            this.refMrkr11PE.ShowHasSubMenu = false;
            this.refMrkr11PE.ShowRadio = true;
            this.refMrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr11PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr11PE.SubMenuName = null;
            this.refMrkr11PE.TableName = null;
            this.refMrkr11PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr11PE.TerminatorType = TerminatorType.dB;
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
            this.refMrkr12PE.DNumericVal = 0;
            this.refMrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr12PE.HasAssociatedTable = false;
            this.refMrkr12PE.IsActive = false;
            this.refMrkr12PE.IsOn = false;
            this.refMrkr12PE.LabelTrailingString = "";
            this.refMrkr12PE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0});
            this.refMrkr12PE.MaximumVal = new decimal(new int[] { -1604378624, 18, 0, 0});
            this.refMrkr12PE.MinimumVal = new decimal(new int[] { -1604378624, 18, 0, -2147483648});
            this.refMrkr12PE.Name = "refMrkr12PE";
            this.refMrkr12PE.NumericVal = new decimal(new int[] { 0, 0, 0, 0});
            this.refMrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr12PE.ParamLabel = "Marker12-Ref [OFF]";
            this.refMrkr12PE.ParamLabelVal = "Marker12-Ref [OFF]";
            this.refMrkr12PE.Position = 0;
            this.refMrkr12PE.PreceedingString = "";
            this.refMrkr12PE.RadioGroupName = null;
            this.refMrkr12PE.RadioSelected = false;
            this.refMrkr12PE.Rollover = false;
            this.refMrkr12PE.ShowChecked = false;
            this.refMrkr12PE.ShowHasSubMenu = false;
            this.refMrkr12PE.ShowRadio = true;
            this.refMrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr12PE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0});
            this.refMrkr12PE.SubMenuName = null;
            this.refMrkr12PE.TableName = null;
            this.refMrkr12PE.TerminatorPrefix = TerminatorPrefix.None;
            this.refMrkr12PE.TerminatorType = TerminatorType.dB;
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
            // Marker2MenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "Marker2MenuVectorStar";
            this.Name = "Marker2MenuVectorStar";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [2]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Separators under each marker pair. Those for 7 to 12 are hidden together with their
        /// items when IsVesuvius.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator mrkr5PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr6PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr7PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr8PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr9PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr10PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr11PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr12PESeparator;
        /// <summary>
        /// Click is wired to allMrkrOffFunc_Click in InitializeComponent.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem allMrkrOffFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrOffFuncSeparator;
        /// <summary>
        /// Click is wired to allMrkrOnFunc_Click in InitializeComponent.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem allMrkrOnFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrOnFuncSeparator;
        /// <summary>
        /// Normal set: shown while RefMode is false, positions are absolute. Each item's
        /// NumericValueChanged goes to mrkr_NumericValueChanged.
        /// </summary>
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr5PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr6PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr7PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr8PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr9PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr10PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr11PE;
        private SolriFen.MenuComponents.MarkerRMenuItem mrkr12PE;
        /// <summary>
        /// Reference set: shown while RefMode is true, positions are deltas. Each item shares the
        /// numeric handler with the normal set.
        /// </summary>
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr5PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr6PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr7PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr8PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr9PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr10PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr11PE;
        private SolriFen.MenuComponents.MarkerRMenuItem refMrkr12PE;
        /// <summary>
        /// Separator placed between the all-on and all-off items and the marker items.
        /// </summary>
        private SolriFen.MenuComponents.GroupSeparator mrkrSelectionStartGrpSeparator;

        #endregion
    }
}
