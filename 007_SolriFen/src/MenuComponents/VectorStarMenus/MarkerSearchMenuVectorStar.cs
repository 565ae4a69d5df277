/*
 * Shows and edits the marker search settings of the active marker on the active trace.
 * SubscribeEvents takes the marker collection from ActiveTrace, hooks the collection's
 * active-marker and any-marker-on events plus the reference marker's on event, then calls
 * updateLocalVariables to pull the current state. The AnyMarkerOn and RefMode setters re-evaluate
 * which items are enabled. The ActiveMrkNum setter copies the search type and tracking flag from
 * the active marker into the display. Clicks on the radio items and the tracking toggle write back
 * to ActiveMarker.MarkerSearch and then set SendCommit.
 */
using System;
using System.Windows.Forms;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Provides the menu functionality for a menu that controls markers
    /// </summary>
    public partial class MarkerSearchMenuVectorStar : BaseMenuControl
    {
        #region Private Member Variables
        /// <summary>
        /// Stays null until SubscribeEvents runs, so updateLocalVariables and the ActiveMrkNum
        /// setter depend on a subscribe call having happened first.
        /// </summary>
        private AC_MiddleTierPublic.IMarkerCollection mrkrCollection = null;
        private AC_MiddleTierPublic.IMarker activeMarker= null;
        private AC_MiddleTierPublic.MTEnum.MarkerEnum activeMrkNum;
        
        private AC_MiddleTierPublic.MTEnum.MarkerSearchType searchType = AC_MiddleTierPublic.MTEnum.MarkerSearchType.Max;
        private bool trackingMode = false;

        private bool refMode = false;
        private bool anyMarkerOn = false;
        #endregion

        #region constructor



        /// <summary>
        /// Initializes an instance of the MarkerSearchMenuVectorStar class
        /// </summary>
        public MarkerSearchMenuVectorStar()
        {
            InitializeComponent();

            // When IsVesuvius is true, the tracking toggle and the Advanced Search entry are
            // hidden together with their separators.
            if (IsVesuvius)
            {
                // No tracking on Vesuvius!
                trackingTO.Visible = false;
                trackingTOSeparator.Visible = false;

                // No Advanced Search on Vesuvius!
                advancedSearchSubSeparator.Visible = false;
                advancedSearchSub.Visible = false;
            }
        }
        #endregion

        #region Menu Enablement
        /// <summary>
        /// The four search radio items and the tracking toggle are enabled only while at least one
        /// marker is on or reference mode is on; advancedSearchSub is never changed here. For
        /// example, AnyMarkerOn false with RefMode true still enables them all.
        /// </summary>
        private void DetermineIfEnableMenuStrip()
        {
            if (AnyMarkerOn || RefMode)
            {
                maxSearchSelection.Enabled = true;
                minSearchSelection.Enabled = true;
                peakSearchSelection.Enabled = true;
                targetSearchSelection.Enabled = true;
                trackingTO.Enabled = true;
 
            }
            else
            {
                maxSearchSelection.Enabled = false; 
                minSearchSelection.Enabled = false;  
                peakSearchSelection.Enabled = false; 
                targetSearchSelection.Enabled = false; 
                trackingTO.Enabled = false;
            }

        }

        /// <summary>
        /// The setter re-runs the enablement check on every assignment, even when the value does
        /// not change.
        /// </summary>
        private bool RefMode
        {
            get { return refMode; }
            set
            {
                refMode = value;
                DetermineIfEnableMenuStrip();
            }
        }

        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set
            {
                anyMarkerOn = value;
                DetermineIfEnableMenuStrip();
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Assigning through this property, not the field, also marks the matching radio item
        /// active.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MarkerSearchType SearchType
        {
            get { return searchType; }
            set
            {
                searchType = value;
                SetSearchType(value);
            }
        }
        /// <summary>
        /// Only updates the toggle's display: true shows Selection2 ("ON") and false shows
        /// Selection1 ("OFF"). It never writes to the marker.
        /// </summary>
        private bool TrackingMode
        {
            get { return trackingMode; }
            set
            {
                trackingMode = value;

                if (value)
                    trackingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    trackingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;

            }
        }

        /// <summary>
        /// Sets ActiveItem on the item that matches the given type. A type outside these four cases
        /// changes nothing.
        /// </summary>
        private void SetSearchType(AC_MiddleTierPublic.MTEnum.MarkerSearchType type)
        {
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.Max:
                    maxSearchSelection.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.Min:
                    minSearchSelection.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.Peak:
                    peakSearchSelection.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.MarkerSearchType.Target:
                    targetSearchSelection.ActiveItem = true;
                    break;

            }

        }

        /// <summary>
        /// Sets/Gets the Active Marker
        /// </summary>
        private AC_MiddleTierPublic.IMarker ActiveMarker
        {
            get { return activeMarker; }
            set { activeMarker = value; }
        }
        private AC_MiddleTierPublic.IMarkerCollection MarkerCollection
        {
            get { return mrkrCollection; }
            set { mrkrCollection = value; }
        }

        /// <summary>
        /// Stores the number, but the display sync reads MarkerCollection.ActiveMarker rather than
        /// this number. If the collection has no active marker, ActiveMarker keeps its previous
        /// value and the display is left as it was.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }
            set
            {
                activeMrkNum = value;

                // Update the GUI 
                if (MarkerCollection.ActiveMarker != null)
                {
                    ActiveMarker = MarkerCollection.ActiveMarker;

                    // Synchronize the gui with the active marker selected
                    SearchType = ActiveMarker.MarkerSearch.SearchType;
                    TrackingMode = ActiveMarker.MarkerSearch.Tracking;

                }

            }
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// HandleSubClick provides the processing for click events 
        /// in the scrollable panel for this control.  A click on one 
        /// of the search radio items sets the search type of the 
        /// active marker.
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            /* Make sure we clicked a radio menu item. */
            if (item.IsRadio)
            {
                try
                {
                    // Defaults to Max, so a radio item whose name matches no case sets the search
                    // type to Max. For example, an item named "peakSearchSelection" yields Peak.
                    AC_MiddleTierPublic.MTEnum.MarkerSearchType newSearchType =
                        AC_MiddleTierPublic.MTEnum.MarkerSearchType.Max;

                    switch (item.Name)
                    {
                        case "maxSearchSelection":
                            newSearchType = 
                                AC_MiddleTierPublic.MTEnum.MarkerSearchType.Max;
                            break;

                        case "minSearchSelection":
                            newSearchType =
                                AC_MiddleTierPublic.MTEnum.MarkerSearchType.Min;
                            break;

                        case "peakSearchSelection":
                            newSearchType =
                                AC_MiddleTierPublic.MTEnum.MarkerSearchType.Peak;
                            break;

                        case "targetSearchSelection":
                            newSearchType =
                                AC_MiddleTierPublic.MTEnum.MarkerSearchType.Target;
                            break;
                    }

                    // Any exception raised here, including one from ActiveMarker still being null,
                    // is caught and written to the event log.
                    ActiveMarker.MarkerSearch.SearchType = newSearchType;

                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex);

                }
                finally
                {
                    // Set in finally, so it happens whether or not the assignment succeeded.
                    this.SendCommit = true;
                }

            }

        }

        #endregion

        #region
        /// <summary>
        /// Invoked whenever a frontend update has been 
        /// recognized.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Update local variables to current settings
            // in the middle tier.
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;

            // Runs between the two enablement updates. The enabled state after this method
            // reflects both AnyMarkerOn and RefMode, because the RefMode setter runs last and
            // re-checks both.
            ActiveMrkNum = MarkerCollection.ActiveMarkerNum;

            RefMode = MarkerCollection.DeltaRefMode;

        }

        #endregion

        #region Event Subscription Methods

        /// <summary>
        /// Subscribes event handlers for GUI events generated by 
        /// the user.
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);


            // Re-read from ActiveTrace on every call, both subscribe and unsubscribe, so handlers
            // are added to or removed from the collection the trace holds at that moment.
            MarkerCollection = ActiveTrace.MarkerCollection;
            if (subscribe)
            {
                MarkerCollection.ActiveMarkerNumEvent += 
                    new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum>>
                    (MarkerCollection_ActiveMarkerNumEvent);

                MarkerCollection.IsAnyMarkerOnChangeEvent +=
                    new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>
                    (MarkerCollection_IsAnyMarkerOnChangeEvent);

                // The reference marker's on/off state is what drives RefMode.
                MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.M_Ref].MarkerIsOnEvent +=
                    new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<bool>>
                    (MarkerSearchMenuVectorStar_MarkerIsOnEvent);

                // Pulls the current middle-tier state right away so the menu is correct without
                // waiting for the first change event.
                updateLocalVariables();
            }
            else
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // they have the same target and method.
                MarkerCollection.ActiveMarkerNumEvent -=
                    new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum>>
                    (MarkerCollection_ActiveMarkerNumEvent);

                MarkerCollection.IsAnyMarkerOnChangeEvent -=
                    new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>
                    (MarkerCollection_IsAnyMarkerOnChangeEvent);

                MarkerCollection[AC_MiddleTierPublic.MTEnum.MarkerEnum.M_Ref].MarkerIsOnEvent -=
                    new EventHandler<AC_MiddleTierPublic.MarkerEventArgs<bool>>
                    (MarkerSearchMenuVectorStar_MarkerIsOnEvent);

            }
        }

        /// <summary>
        /// Assigns only on a real change, which avoids re-running the enablement check when the
        /// value is the same.
        /// </summary>
        void MarkerSearchMenuVectorStar_MarkerIsOnEvent(object sender, AC_MiddleTierPublic.MarkerEventArgs<bool> e)
        {

            // Change in ref mode only
            if (e.ParamValue != RefMode)
                RefMode = e.ParamValue;
        }

        /// <summary>
        /// Method for handling an active marker change event
        /// </summary>
        /// <param name="sender">Middle Tier Marker Collection</param>
        /// <param name="e">The Marker Enumeration Change</param>
        private void MarkerCollection_ActiveMarkerNumEvent(object sender, AC_MiddleTierPublic.MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum> e)
        {
            // Goes through the ActiveMrkNum setter, which resynchronizes the search type and
            // tracking display.
            ActiveMrkNum = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            // The setter recomputes which items are enabled.
            AnyMarkerOn = e.ParamValue;
        }

        private void trackingTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the toggle's value at click time. Selection1 ("OFF") turns tracking off,
                // and any other value turns it on.
                GUIEnum.ToggleSel toggleValue = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleValue == GUIEnum.ToggleSel.Selection1)
                    ActiveMarker.MarkerSearch.Tracking = false;
                else
                    ActiveMarker.MarkerSearch.Tracking = true;

            }
            catch (Exception ex)
            {
                // Unlike HandleSubClick, errors here go to the console, not the event log.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Set in finally, so it happens even when updating the marker fails.
                SendCommit = true;
            }
        }
        #endregion
    }

}
