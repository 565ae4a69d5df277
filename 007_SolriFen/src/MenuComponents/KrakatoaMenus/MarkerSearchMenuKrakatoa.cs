/*
 * Keeps this marker search menu in step with the active trace's marker collection and writes the
 * user's choices back to the active marker. SubscribeEvents takes the collection from ActiveTrace,
 * hooks three of its events, then calls updateLocalVariables to pull the current state. Most work
 * happens in property setters: AnyMarkerOn and RefMode re-run DetermineIfEnableMenuStrip,
 * ActiveMrkNum reloads the active marker, and SearchType and TrackingMode push values onto the
 * menu items. Both click paths set SendCommit in a finally block, so it is set whether or not the
 * marker update succeeds.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen;
using SolriFen.MenuComponents;


namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public partial class MarkerSearchMenuKrakatoa : BaseMenuControl
    {

        #region Private Data Members

        /// <summary>
        /// Assigned in SubscribeEvents; updateLocalVariables and ActiveMrkNum dereference it, so
        /// they need SubscribeEvents to have run first.
        /// </summary>
        private IMarkerCollection mrkrCollection = null;
        /// <summary>
        /// Refreshed only by the ActiveMrkNum setter, and only when the collection reports a
        /// non-null active marker; both click handlers write through it.
        /// </summary>
        private IMarker activeMarker = null;
       
        private MarkerEnum activeMrkNum;
        private MarkerSearchType searchType = MarkerSearchType.SEARCHTYPE_Max;

       
        /// <summary>
        /// These three backing fields should be changed through their properties, since the setters
        /// carry the UI side effects.
        /// </summary>
        private bool trackingMode = false;
        private bool refMode = false;
        private bool anyMarkerOn = false;

        #endregion Private Data Members

        #region Private Controls Definition


        #endregion Private Controls Definition


        #region Private Methods

        /// <summary>
        /// The four search radios and the tracking toggle are enabled when either flag is true, for
        /// example AnyMarkerOn false with RefMode true still enables them. advancedSearchSub is not
        /// changed here.
        /// </summary>
        private void DetermineIfEnableMenuStrip()
        {
            //if we have one of any of the markers on toggle the menu that we can search with
            if (AnyMarkerOn || RefMode)
            {

                //enable menu
                this.maxSearchSelection.Enabled = true;
                this.minSearchSelection.Enabled = true;
                this.peakSearchSelection.Enabled = true;
                this.targetSearchSelection.Enabled = true;
                this.trackingTO.Enabled = true;
            }
            else
            {
                //disable menu
                this.maxSearchSelection.Enabled = false;
                this.minSearchSelection.Enabled = false;
                this.peakSearchSelection.Enabled = false;
                this.targetSearchSelection.Enabled = false;
                this.trackingTO.Enabled = false;
            }
        }

        #endregion Private Methods


        #region Private Properites
        /// <summary>
        /// Every assignment re-runs the enable logic, even when the value is unchanged.
        /// </summary>
        private bool RefMode
        {
            get { return refMode; }
            set
            {
                refMode = value;

                this.DetermineIfEnableMenuStrip();
            }
        }


        ///
        /// This is the flag use to determine if any marker is on.  If any are on one of the search
        /// menu options in this menu are enabled.  If none are on then we disable this menu
        ///
        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            set
            {
                anyMarkerOn = value;

                this.DetermineIfEnableMenuStrip();
            }

        }

        /// <summary>
        /// Setting this also marks the matching radio item active through SetSearchType.
        /// </summary>
        private MarkerSearchType SearchType
        {
            get { return searchType; }
            set
            {
                searchType = value;
                this.SetSearchType(value);
            }
        }
       
        /// <summary>
        /// true shows Selection2 and false shows Selection1, which the designer labels ON and OFF.
        /// </summary>
        private bool TrackingMode
        {
            get { return trackingMode; }
            set
            {
                trackingMode = value;
                if (value == true)
                    trackingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    trackingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Sets ActiveItem on the one item matching the type; a value outside these four cases
        /// leaves every item as it was.
        /// </summary>
        private void SetSearchType(MarkerSearchType type)
        {
            //visit the searchType to see which on is set
            switch (type)
            {
                case MarkerSearchType.SEARCHTYPE_Max:
                    {
                        //set the Max command to active
                        this.maxSearchSelection.ActiveItem = true;
                        break;
                    }
                case MarkerSearchType.SEARCHTYPE_Min:
                    {
                        //set the Min command to active
                        this.minSearchSelection.ActiveItem = true;
                        break;
                    }
                case MarkerSearchType.SEARCHTYPE_Peak:
                    {
                        //set the Peak command to active
                        this.peakSearchSelection.ActiveItem = true;
                        break;
                    }
                case MarkerSearchType.SEARCHTYPE_Target:
                    {
                        //set the Target command to active
                        this.targetSearchSelection.ActiveItem = true;
                        break;
                    }

            }
        }

        private IMarker ActiveMarker
        {
            get { return activeMarker; }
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
        /// The stored number is not used for the lookup; the marker comes from
        /// MarkerCollection.ActiveMarker. When that is null, the previous ActiveMarker, search type
        /// and tracking display are kept.
        /// </summary>
        private MarkerEnum ActiveMrkNum
        {
            get { return activeMrkNum; }
            set
            {
                activeMrkNum = value;

                if (MarkerCollection.ActiveMarker != null)
                {
                    ActiveMarker = MarkerCollection.ActiveMarker;

                    SearchType = ActiveMarker.MarkerSearch.SearchType;    //Max = 0, Min = 1, Peak = 2, Target = 3
                   
                    TrackingMode = ActiveMarker.MarkerSearch.Tracking;
                }
            }
        }

        #endregion Private Properites


        #region Public Events

        #endregion Public Events

        #region Public Methods

        public MarkerSearchMenuKrakatoa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only radio items are handled, so advancedSearchSub and other non-radio items do nothing
        /// here and do not set SendCommit.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            //if this menu command is a radio item then set the matching search type on the active marker

            if (item.IsRadio == true)
            {
                try
                {
                    string itmName = item.Name;
                    // Stays Max if the item name matches none of the cases below.
                    MarkerSearchType searchType = MarkerSearchType.SEARCHTYPE_Max;

                    // The strings must equal the Name values set in the designer; a renamed item
                    // would silently map to Max.
                    switch (itmName)
                    {
                        case "maxSearchSelection":
                            searchType = MarkerSearchType.SEARCHTYPE_Max;
                            break;
                        case "minSearchSelection":
                            searchType = MarkerSearchType.SEARCHTYPE_Min;
                            break;
                        case "peakSearchSelection":
                            searchType = MarkerSearchType.SEARCHTYPE_Peak;
                            break;
                        case "targetSearchSelection":
                            searchType = MarkerSearchType.SEARCHTYPE_Target;
                            break;
                    }

                    //make sure the radio is set on the active item
                    this.ActiveMarker.MarkerSearch.SearchType = searchType;

                    

                }
                catch (Exception e)
                {
                    // Errors, such as a null ActiveMarker, are logged and not rethrown.
                    this.WriteErrorToEventLog(e);
                }
                finally
                {
                    // Runs after both success and failure, so a commit is requested even when the
                    // marker was not changed.
                    this.SendCommit = true;
                }

            }


        }

        #region Marker Table Specific publics

        
        #endregion Marker Table Specific publics

        #endregion Public Methods

        #region Overriden Methods
        /// <summary>
        /// Each of the three assignments goes through a setter; AnyMarkerOn and RefMode each run
        /// the enable pass, and ActiveMrkNum reloads the search type and tracking from the active
        /// marker.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // turn search menu off if no markers on
            this.AnyMarkerOn = this.MarkerCollection.IsAnyMarkerOn;
           
            this.ActiveMrkNum = this.MarkerCollection.ActiveMarkerNum;

            this.RefMode = this.MarkerCollection.DeltaRefMode; 
        }



        /// <summary>
        /// The collection is re-read from ActiveTrace on both subscribe and unsubscribe, so removal
        /// targets whatever collection the active trace holds at that moment.
        /// </summary>
        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);
            //Subscribe To Marker Collection Events

            
            this.MarkerCollection = this.ActiveTrace.MarkerCollection;
                       
            if (subscribe)
            {
                MarkerCollection.ActiveMarkerNumEvent += new EventHandler<MarkerEventArgs<MarkerEnum>>(this.MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(this.MarkerCollection_IsAnyMarkerOnChangeEvent);
                // The on/off state of the DeltaRef_ABS marker drives RefMode, which can enable the
                // menu even when AnyMarkerOn is false.
                MarkerCollection[MarkerEnum.DeltaRef_ABS].MarkerIsOnEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerSearchMenuKrakatoa_MarkerIsOnEvent);
                // Pulls the present state after hooking events so the menu matches the collection
                // straight away.
                this.updateLocalVariables();
               
            }
            else
            {
                // Removing with a new delegate works because C# delegate equality compares the
                // target and the method.
                MarkerCollection.ActiveMarkerNumEvent -= new EventHandler<MarkerEventArgs<MarkerEnum>>(this.MarkerCollection_ActiveMarkerNumEvent);
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(this.MarkerCollection_IsAnyMarkerOnChangeEvent);
                MarkerCollection[MarkerEnum.DeltaRef_ABS].MarkerIsOnEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerSearchMenuKrakatoa_MarkerIsOnEvent);
            }
           
        }

        void MarkerSearchMenuKrakatoa_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> e)
        {
           // Assigns only on a change, which skips a redundant enable pass.
           if(e.ParamValue != this.RefMode)
                this.RefMode = e.ParamValue;
        }

        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MarkerEnum> e)
        {
            this.ActiveMrkNum = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            //based on the flag determine if we enable/disable the menu
            this.AnyMarkerOn = e.ParamValue;
        }
        #endregion Overriden Methods

        #region Event Handlers

        /// <summary>
        /// Reads the toggle value from the sender, which is wired only to trackingTO; Selection1
        /// turns tracking off and any other value turns it on.
        /// </summary>
        private void trackingTO_Click(object sender, EventArgs e)
        {
            try
            {

                GUIEnum.ToggleSel trk = ((ToggleRMenuItem)sender).ToggleValue;

                //set the tracking value on the active marker
                if (trk == GUIEnum.ToggleSel.Selection1)
                    this.ActiveMarker.MarkerSearch.Tracking = false;
                else
                    this.ActiveMarker.MarkerSearch.Tracking = true;


            }
            catch (Exception ex)
            {
                // Unlike HandleSubClick, errors here go to the console, not the event log.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Set after both success and failure, as in HandleSubClick.
                this.SendCommit = true;
            }
        }


          
        #endregion Event Handlers

        #region Private Controls And Methods

      
        #endregion Private Controls And Methods

        //dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when it exists before the base class disposes the
            // rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
    }
}
