/*
 * Shows the marker search range of the active trace in a menu and lets the user edit it: two
 * toggles control whether the range is applied and whether it is coupled to all traces, and two
 * numeric items hold the start and stop values. SubscribeEvents takes the marker collection from
 * the active trace, hooks its change events and those of its SearchRange and the channel markers,
 * and then pulls the current state in through updateLocalVariables. Middle-tier events flow into
 * private properties whose setters refresh the menu items. User edits flow the other way through
 * the click and NumericValueChanged handlers, which write into SearchRange and then set
 * SendCommit. Values are converted by marker type: Real, Imag, Mag and MagSquared use data point
 * values, Time converts between distance and time using the reference plane dielectric value, and
 * every other type passes positions through unchanged.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public partial class MarkerSearchRangeMenu : BaseMenuControl
    {
        /// <summary>
        /// Cached collection from the active trace, assigned in SubscribeEvents. SearchRange reads
        /// through it, so it stays null until the first subscribe.
        /// </summary>
        IMarkerCollection mrkrCollection = null;
        IMarker activeMarker = null;
        /// <summary>
        /// The exact channel markers object that received the couple subscription, kept so that
        /// unsubscribing detaches from that same instance even if ChannelMarkers later resolves to
        /// another one.
        /// </summary>
        IChanMarker subscribedChanMarkers = null;

        bool refMode = false;
        bool anyMarkerOn = false;
        
        /// <summary>
        /// Last start and stop values shown, in menu units: seconds for Time markers, data point
        /// values for Real, Imag, Mag and MagSquared, and raw positions otherwise.
        /// </summary>
        double startRange = 0;
        double stopRange = 0;

        bool applySearchRange = false;
        bool coupleSearchRange = false;

        /// <summary>
        /// Starts at Dielectric, whose terminator type is none, the same as the designer's start
        /// item setting; the MarkerType setter reacts only to a value different from this.
        /// </summary>
        MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.Dielectric;

        MTEnum.MarkerEnum activeMrkNum;


        public MarkerSearchRangeMenu()
        {
            this.InitializeComponent();
        }        
        #region Overridden Methods         

        /// <summary>
        /// Pulls every value through its property setter so the menu items refresh;
        /// MarkerCollection must already be set. If the marker type changed, UpdatePositionalVal
        /// runs twice: once from the MarkerType setter and once at the end.
        /// </summary>
        protected override void updateLocalVariables()
        {
            AnyMarkerOn             = this.MarkerCollection.IsAnyMarkerOn;
            RefMode                 = this.MarkerCollection.DeltaRefMode;
            MarkerType              = this.MarkerCollection.MarkerType;

            CoupleSearchRange       = this.ChannelMarkers.CoupleSearchRange;    // Apply to all Traces
            ApplySearchRange        = this.MarkerCollection.SearchRange.ApplySearchRange;

            UpdatePositionalVal();
        }

          /// <summary>
          /// On subscribe the collection is re-read from the active trace. On unsubscribe the
          /// cached collection is kept, so handlers detach from the collection they were attached
          /// to, not from whatever the trace now holds.
          /// </summary>
          protected override void  SubscribeEvents   ( bool subscribe )
	      {
 		        base.SubscribeEvents(subscribe);

                // The collection is re-read from the active trace when subscribing, and SearchRange
                // reads through it, so this has to come before any SearchRange access in either
                // branch.
                if (subscribe || MarkerCollection == null)
                    MarkerCollection    = this.ActiveTrace.MarkerCollection;
                // Runs in both branches, so ActiveMarker is refreshed from the collection even
                // while unsubscribing.
                ActiveMrkNum        = MarkerCollection.ActiveMarkerNum;

                if (subscribe)
                {
                    // Subscribe to changes
                    MarkerCollection.ActiveMarkerNumEvent           += new EventHandler<MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                    MarkerCollection.MarkerTypeChangeEvent          += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MarkerTypeEnum>>(this.MarkerCollection_MarkerTypeChangeEvent);

                    this.SearchRange.ApplySearchRangeChangeEvent    += new EventHandler<ThreeParamEventArgs<bool>>(SearchRange_ApplySearchRangeChangeEvent);
                    this.SearchRange.SearchRangeChangeEvent         += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MarkerSearchRangeEnum>>(SearchRange_SearchRangeChangeEvent);
                    this.SearchRange.MouseDownEvent                 += new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.MarkerSearchRangeEnum>>(SearchRange_MouseDownEvent);
                    
                    // Remembered here so the else branch can remove the handler from this same
                    // instance.
                    subscribedChanMarkers = this.ChannelMarkers;
                    subscribedChanMarkers.CoupleMarkerSearchRangeChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(ChannelMarkers_CoupleMarkerSearchRangeChangeEvent);

                    // Runs after all hooks are in place, so the menu shows the state as of
                    // subscription.
                    this.updateLocalVariables();
                }
                else
                {
                    // UnSubscribe to changes
                    MarkerCollection.ActiveMarkerNumEvent           -= new EventHandler<MarkerEventArgs<AC_MiddleTierPublic.MTEnum.MarkerEnum>>(MarkerCollection_ActiveMarkerNumEvent);
                    MarkerCollection.MarkerTypeChangeEvent          -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MarkerTypeEnum>>(this.MarkerCollection_MarkerTypeChangeEvent);

                    this.SearchRange.ApplySearchRangeChangeEvent    -= new EventHandler<ThreeParamEventArgs<bool>>(SearchRange_ApplySearchRangeChangeEvent);
                    (subscribedChanMarkers ?? this.ChannelMarkers).CoupleMarkerSearchRangeChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ChannelMarkers_CoupleMarkerSearchRangeChangeEvent);
                    this.SearchRange.SearchRangeChangeEvent         -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MarkerSearchRangeEnum>>(SearchRange_SearchRangeChangeEvent);
                    this.SearchRange.MouseDownEvent                 -= new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.MarkerSearchRangeEnum>>(SearchRange_MouseDownEvent);
                }
	      }        
        #endregion
        

       
        #region Support Methods
        /// <summary>
        /// Unit conversion is dependent upon marker type.
        /// </summary>
        protected double GetAppropMTUnit(double val)
        {
            // Only Time markers are converted, from distance to time using the reference plane
            // dielectric value; Linear and every other type return val unchanged.
            // SendStartRangeToMT and SendStopRangeToMT apply the reverse conversion.
            double retVal = val;

            // Conversion based upon Marker Type
            if (this.MarkerType == MTEnum.MarkerTypeEnum.Time)
            {
                retVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertDistanceToTimeMKS(val, this.CurrentApp.ReferencePlane.DielectricVal);
            }

            return retVal;
        }

        /// <summary>
        /// Terminator Unit Conversion
        /// </summary>
        private void SetCorrectTerminatorBaseOnMarkerMode()
        {
            // Picks the unit suffix shown on both numeric items from the marker type; any type not
            // listed here falls to the default and gets degree.
            Terminator.TerminatorType termSuffix = Terminator.TerminatorType.none;
            switch (this.MarkerType)
            {
                case MTEnum.MarkerTypeEnum.Linear:
                    termSuffix = Terminator.TerminatorType.meter;
                    break;

                case MTEnum.MarkerTypeEnum.Real:
                case MTEnum.MarkerTypeEnum.Imag:
                case MTEnum.MarkerTypeEnum.Mag:
                case MTEnum.MarkerTypeEnum.MagSquared:
                    termSuffix = Terminator.TerminatorType.linear;
                    break;

                case MTEnum.MarkerTypeEnum.Time:
                    termSuffix = Terminator.TerminatorType.second;
                    break;

                case MTEnum.MarkerTypeEnum.Dielectric:
                    termSuffix = Terminator.TerminatorType.none;
                    break;

                case MTEnum.MarkerTypeEnum.LossInDB:
                    termSuffix = Terminator.TerminatorType.dB;
                    break;

                default:
                    termSuffix = Terminator.TerminatorType.degree;
                    break;
            }

            // Update param list.
            this.startRangePE.TerminatorType = termSuffix;
            // Start and stop always carry the same suffix because both are set from one switch.
            this.stopRangePE.TerminatorType = termSuffix;
        }

        #endregion
        
        #region Business Logic

        /// <summary>
        /// Setter acts only on a real change: the suffix is set first, then both values are
        /// re-read, so new numbers appear with the matching unit.
        /// </summary>
        private MTEnum.MarkerTypeEnum MarkerType
        {
            get
            {
                return this.markerType;
            }
            set
            {
                if (this.markerType != value)
                {
                    this.markerType = value;
                    this.SetCorrectTerminatorBaseOnMarkerMode();
                    this.UpdatePositionalVal();
                }
            }
        }

        /// <summary>
        /// Mirrors the channel-wide coupling flag. Selection2 ("YES") means true and Selection1
        /// ("NO") means false; the toggle is rewritten on every set, even when the value is
        /// unchanged.
        /// </summary>
        private bool CoupleSearchRange
        {
            get
            {
                return this.coupleSearchRange;
            }
            set
            {
                this.coupleSearchRange = value;

                if (this.coupleSearchRange)
                    this.coupleSearchRangeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    this.coupleSearchRangeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same mapping for the per-trace apply flag: Selection2 ("ON") means true and Selection1
        /// ("OFF") means false.
        /// </summary>
        private bool ApplySearchRange
        {
            get
            {
                return this.applySearchRange;
            }
            set
            {
                this.applySearchRange = value;

                if (this.applySearchRange)
                    this.searchRangeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    this.searchRangeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Stores the value and pushes it into the start item's DNumericVal, so the field and the
        /// displayed value stay equal.
        /// </summary>
        private double StartRange
        {
            get
            {
                return this.startRange;
            }
            set
            {
                this.startRange = value;
                this.startRangePE.DNumericVal = this.startRange;
                // Validate Text Box
                this.UpdateTextBox();
            }
        }

        /// <summary>
        /// Stop counterpart of StartRange; stores the value and writes it to the stop item.
        /// </summary>
        private double StopRange
        {
            get
            {
                return this.stopRange;
            }
            set
            {
                this.stopRange = value;
                this.stopRangePE.DNumericVal = this.stopRange;
                this.UpdateTextBox();
            }
        }

        private void DetermineIfEnableMenuStrip()
        {
        }
        /// <summary>
        /// Stored only; the setter calls DetermineIfEnableMenuStrip after each assignment.
        /// </summary>
        private bool RefMode
        {
            get
            {
                return this.refMode;
            }
            set
            {
                this.refMode = value;
                this.DetermineIfEnableMenuStrip();
            }
        }

        private bool AnyMarkerOn
        {
            get
            {
                return this.anyMarkerOn;
            }
            set
            {
                this.anyMarkerOn = value;
                this.DetermineIfEnableMenuStrip();
            }
        }

        /// <summary>
        /// Resolved through MarkerCollection on every access, so after SubscribeEvents swaps the
        /// collection this refers to the new collection's range. Throws NullReferenceException
        /// while MarkerCollection is null.
        /// </summary>
        private IMarkerSearchRange SearchRange
        {
            get
            {
                return this.MarkerCollection.SearchRange;
            }
        }

        private IMarker ActiveMarker
        {
            get
            {
                return this.activeMarker;
            }
            set
            {
                this.activeMarker = value;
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
        /// Resolved fresh on each access through the active channel's current application, which is
        /// why SubscribeEvents stores the instance it hooked.
        /// </summary>
        private IChanMarker ChannelMarkers
        {
            get
            {
                return this.ActiveChannel.CurrentApplication.Markers;
            }
        }

        /// <summary>
        /// Setter stores the number; ActiveMarker is replaced only when the collection reports an
        /// active marker, otherwise the previous marker is kept.
        /// </summary>
        private MTEnum.MarkerEnum ActiveMrkNum
        {
            get
            {
                return this.activeMrkNum;
            }
            set
            {
                this.activeMrkNum = value;

                if (this.MarkerCollection.ActiveMarker != null) // marker exists
                {
                    this.ActiveMarker = this.MarkerCollection.ActiveMarker;
                }
            }
        }
        #endregion

        #region Middle Tier Communication
        
        // triggered when MT notifies change
        private void UpdatePositionalVal()
        {            
            // Read from MT
            switch (this.MarkerType)
            {
                // Amplitude-type markers search by data point value instead of by position.
                case MTEnum.MarkerTypeEnum.Real:
                case MTEnum.MarkerTypeEnum.Imag:
                case MTEnum.MarkerTypeEnum.Mag:
                case MTEnum.MarkerTypeEnum.MagSquared:
                    StartRange      = this.SearchRange.StartDataPointValue;
                    StopRange       = this.SearchRange.StopDataPointValue;
                    break;

                case MTEnum.MarkerTypeEnum.Linear:
                // Linear passes through GetAppropMTUnit unchanged; only Time is converted from
                // distance to seconds.
                case MTEnum.MarkerTypeEnum.Time:
                    StartRange      = this.GetAppropMTUnit( this.SearchRange.StartPosition);
                    StopRange       = this.GetAppropMTUnit( this.SearchRange.StopPosition );
                    break;

                default:
                    // Every remaining type, Dielectric and LossInDB included, shows the raw
                    // position.
                    StartRange      = this.SearchRange.StartPosition;
                    StopRange       = this.SearchRange.StopPosition;
                    break;
            }

            
        }

        /// <summary>
        /// Routes through the MarkerType setter, so suffix and values update only when the type
        /// actually changed.
        /// </summary>
        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.MarkerTypeEnum> e)
        {
            this.MarkerType = e.ParamValue;
        }
        
        /// <summary>
        /// Whichever bound changed, both start and stop are re-read.
        /// </summary>
        private void SearchRange_SearchRangeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum> e)
        {
            this.UpdatePositionalVal();
        }

        /// <summary>
        /// Keeps the coupling toggle in step with changes to the channel markers.
        /// </summary>
        private void ChannelMarkers_CoupleMarkerSearchRangeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.CoupleSearchRange = e.ParamValue;
        }

        /// <summary>
        /// Keeps the apply toggle in step with changes made to the search range.
        /// </summary>
        private void SearchRange_ApplySearchRangeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.ApplySearchRange = e.ParamValue;
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.AnyMarkerOn = e.ParamValue;
        }

        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MTEnum.MarkerEnum> e)
        {
            // Refreshes ActiveMarker through the ActiveMrkNum setter.
            this.ActiveMrkNum = e.ParamValue;
        }
        #endregion

        #region Menu Events
        /// <summary>
        /// Reads the toggle state from the clicked item; Selection1 ("NO") writes false and
        /// anything else writes true to the channel-wide coupling flag. Failures go to the console,
        /// and SendCommit is set in finally, so a commit is flagged even when the write throws.
        /// </summary>
        private void coupleMarkerTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleValue = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleValue == GUIEnum.ToggleSel.Selection1) // Set False
                    this.ChannelMarkers.CoupleSearchRange = false;
                else
                    this.ChannelMarkers.CoupleSearchRange = true;
            }
            catch (Exception except)
            {
                Console.WriteLine(except.Message);
            }
            finally
            {
                base.SendCommit = true;
            }
        }
        /// <summary>
        /// Same pattern for the per-trace apply flag, written into SearchRange of the cached
        /// collection.
        /// </summary>
        private void searchRangeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleValue = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleValue == GUIEnum.ToggleSel.Selection1) // Set False
                    this.SearchRange.ApplySearchRange = false;
                else
                    this.SearchRange.ApplySearchRange = true;
            }
            catch (Exception except)
            {
                Console.WriteLine(except.Message);
            }
            finally
            {
                base.SendCommit = true;
            }
        }

        /// <summary>
        /// Reverse of UpdatePositionalVal for the start bound. Amplitude types are narrowed to
        /// float, so digits beyond single precision are lost; Time values are converted back to
        /// distance before being stored as a position.
        /// </summary>
        private void SendStartRangeToMT(double valToSend)
        {
            switch (this.MarkerType)
            {
                case MTEnum.MarkerTypeEnum.Real:
                case MTEnum.MarkerTypeEnum.Imag:
                case MTEnum.MarkerTypeEnum.Mag:
                case MTEnum.MarkerTypeEnum.MagSquared:
                    // Cast to float because the data point value is written as a float, not a
                    // double.
                    this.SearchRange.StartDataPointValue = (float)valToSend;
                    break;

                default:
                    // Linear and the other position types are written without conversion; only
                    // Time needs the time-to-distance step.
                    if (this.MarkerType == MTEnum.MarkerTypeEnum.Time)
                        valToSend = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertTimeToDistanceMKS(valToSend, this.CurrentApp.ReferencePlane.DielectricVal);
                    this.SearchRange.StartPosition = valToSend;
                    break;
            }
        }
        /// <summary>
        /// Stop-bound counterpart of SendStartRangeToMT, with the same float narrowing and Time
        /// conversion.
        /// </summary>
        private void SendStopRangeToMT(double valToSend)
        {
            switch (this.MarkerType)
            {
                case MTEnum.MarkerTypeEnum.Real:
                case MTEnum.MarkerTypeEnum.Imag:
                case MTEnum.MarkerTypeEnum.Mag:
                case MTEnum.MarkerTypeEnum.MagSquared:
                    this.SearchRange.StopDataPointValue = (float)valToSend;
                    break;

                default:
                    if (this.MarkerType == MTEnum.MarkerTypeEnum.Time)
                        valToSend = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertTimeToDistanceMKS(valToSend, this.CurrentApp.ReferencePlane.DielectricVal);
                    this.SearchRange.StopPosition = valToSend;
                    break;
            }
        }
        /// <summary>
        /// The event arguments are cast to NumericItemEvent; any other argument type throws
        /// InvalidCastException, which is logged. SendCommit is set whether or not the send
        /// succeeded.
        /// </summary>
        private void startRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
        {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                this.SendStartRangeToMT(numEvent.DNumericVal);
            }
			catch(Exception ex)
			{
                this.WriteErrorToServiceLog( "Exception occured when trying to change " +
						"startRangePE_NumericValueChanged Value.",ex);
			}
			finally
			{
                base.SendCommit = true;
			}
        }

        /// <summary>
        /// Same flow as startRangePE_NumericValueChanged, sending to the stop bound.
        /// </summary>
        private void stopRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                this.SendStopRangeToMT(numEvent.DNumericVal);
            }
            catch (Exception ex)
            {
                this.WriteErrorToServiceLog( "Exception occured when trying to change " +
						"stopRangePE_NumericValueChanged Value.",ex);
            }
            finally
            {
                base.SendCommit = true;
            }
        }

        #endregion
        #region Mouse Events
        /// <summary>
        /// Raised by SearchRange with the bound that was pressed. When the range is applied, Start
        /// or Stop triggers PerformClick on the matching numeric item; any other value, or a range
        /// that is off, does nothing.
        /// </summary>
        private void SearchRange_MouseDownEvent(object sender, OneParamEventArg<MTEnum.MarkerSearchRangeEnum> e)
        {
            // Only do this if searchrange is on.
            if (this.ApplySearchRange)
            {
                if (e.Arg1 == MTEnum.MarkerSearchRangeEnum.Start)
                    this.startRangePE.PerformClick();
                else if (e.Arg1 == MTEnum.MarkerSearchRangeEnum.Stop)
                    this.stopRangePE.PerformClick();
            }
        }
        #endregion

    }
}
