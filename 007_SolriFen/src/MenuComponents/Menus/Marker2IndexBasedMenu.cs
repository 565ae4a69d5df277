/*
 * Keeps eight menu rows in step with markers 5 to 12 of the active trace's marker collection and
 * writes the user's changes back to it. SubscribeEvents does one of two things: it moves to
 * another marker page when the type is not Index, or it hooks the collection and per-marker events
 * and then copies the model into the rows. UnsubscribeIfNeeded undoes those hooks once, guarded by
 * subscribeEvent. Row i always belongs to Markers[i]. Clicks and knob edits change only the model,
 * and the rows catch up through the event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Index-based page for markers mk5 to mk12, the counterpart of MarkerIndexBasedMenu that the
    /// Marker2 pages open when the marker type is Index. Each row shows its marker's point index
    /// (the delta index in delta-reference mode); like Marker2Menu, only mk5 and mk6 are shown.
    /// A click cycles a marker: off becomes on, on but inactive becomes active, and on and active
    /// becomes off. A typed index or a knob step moves the active marker.
    /// </summary>
    public class Marker2IndexBasedMenu : SolriFen.MenuComponents.BaseMenuControl
    {
        /// <summary>
        /// The order here fixes the row order: mrkrPE[i] and the label "Mkr " + (i + 5) both belong
        /// to Markers[i], so i = 0 is Mrkr5 with label "Mkr 5".
        /// </summary>
        private static readonly MarkerEnum[] Markers =
            { MarkerEnum.Mrkr5, MarkerEnum.Mrkr6, MarkerEnum.Mrkr7, MarkerEnum.Mrkr8,
              MarkerEnum.Mrkr9, MarkerEnum.Mrkr10, MarkerEnum.Mrkr11, MarkerEnum.Mrkr12 };
        private readonly MarkerRMenuItem[] mrkrPE = new MarkerRMenuItem[Markers.Length];
        private IMarkerCollection markerCollection;
        /// <summary>
        /// Set only after every handler is attached, so UnsubscribeIfNeeded can run from both the
        /// hide path and the type-change handler without detaching twice or detaching handlers that
        /// were never added.
        /// </summary>
        private bool subscribeEvent;

        public Marker2IndexBasedMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Without a collection this reads false, so the rows fall back to the absolute index.
        /// </summary>
        private bool RefMode
        {
            get { return markerCollection != null && markerCollection.DeltaRefMode; }
        }

        /// <summary>
        /// Returns -1 for any marker outside mk5 to mk12, for example Mrkr1, and callers use that
        /// to ignore it.
        /// </summary>
        private int IndexOf(MarkerEnum markerNum)
        {
            return Array.IndexOf(Markers, markerNum);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                markerCollection = ActiveTrace.MarkerCollection;
                // The redirect happens before any subscription, so subscribeEvent stays false and
                // the later hide call has nothing to detach. DualRunning and DualStop go to
                // Marker2CwMenu, and any other non-Index type goes to Marker2Menu.
                if (markerCollection.MarkerType != MarkerTypeEnum.Index)
                {
                    changeMenu(markerCollection.MarkerType == MarkerTypeEnum.DualRunning || markerCollection.MarkerType == MarkerTypeEnum.DualStop
                        ? "Marker2CwMenu" : "Marker2Menu");
                    return;
                }
                markerCollection.MarkerPositionChangeEvent += MarkerCollection_MarkerPositionChangeEvent;
                markerCollection.ActiveMarkerNumEvent += MarkerCollection_ActiveMarkerNumEvent;
                markerCollection.MarkerTypeChangeEvent += MarkerCollection_MarkerTypeChangeEvent;
                foreach (MarkerEnum markerNum in Markers)
                    markerCollection[markerNum].MarkerIsOnEvent += Marker_MarkerIsOnEvent;
                subscribeEvent = true;
                // Runs after the hooks are attached, so a change that arrives after this snapshot
                // still reaches the rows.
                updateLocalVariables();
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
                markerCollection.MarkerPositionChangeEvent -= MarkerCollection_MarkerPositionChangeEvent;
                markerCollection.ActiveMarkerNumEvent -= MarkerCollection_ActiveMarkerNumEvent;
                markerCollection.MarkerTypeChangeEvent -= MarkerCollection_MarkerTypeChangeEvent;
                foreach (MarkerEnum markerNum in Markers)
                    markerCollection[markerNum].MarkerIsOnEvent -= Marker_MarkerIsOnEvent;
                subscribeEvent = false;
            }
        }

        protected override void updateLocalVariables()
        {
            for (int i = 0; i < Markers.Length; i++)
            {
                IMarker marker = markerCollection[Markers[i]];
                mrkrPE[i].IsOn = marker.IsOn;
                mrkrPE[i].IsActive = marker.IsActive;
                mrkrPE[i].Position = RefMode ? marker.DeltaMarkerDisplayIndexValue : marker.MarkerDisplayIndexValue;
            }
        }

        private void MarkerCollection_MarkerPositionChangeEvent(object sender, MarkerEventArgs<double> e)
        {
            // Position events for mk1 to mk4 also arrive here; they give -1 and are dropped.
            int i = IndexOf(e.MarkerNum);
            if (i >= 0)
                mrkrPE[i].Position = RefMode ? markerCollection[e.MarkerNum].DeltaMarkerDisplayIndexValue : markerCollection[e.MarkerNum].MarkerDisplayIndexValue;
        }

        private void MarkerCollection_ActiveMarkerNumEvent(object sender, MarkerEventArgs<MarkerEnum> e)
        {
            updateLocalVariables();
        }

        private void Marker_MarkerIsOnEvent(object sender, MarkerEventArgs<bool> e)
        {
            updateLocalVariables();
        }

        private void MarkerCollection_MarkerTypeChangeEvent(object sender, ThreeParamEventArgs<MarkerTypeEnum> e)
        {
            // Only a switch away from Index matters. The handlers are detached before changing
            // menu so this hidden page stops reacting, and the clear flag keeps the later hide
            // call from detaching again.
            if (e.ParamValue != MarkerTypeEnum.Index)
            {
                UnsubscribeIfNeeded();
                changeMenu(e.ParamValue == MarkerTypeEnum.DualRunning || e.ParamValue == MarkerTypeEnum.DualStop
                    ? "Marker2CwMenu" : "Marker2Menu");
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // A non-marker item becomes null through the "as" cast, IndexOf then returns -1, and
            // the click is ignored.
            int i = Array.IndexOf(mrkrPE, item as MarkerRMenuItem);
            if (i < 0)
                return;
            try
            {
                // The cycle is decided from the row's cached state: an off row turns on, an on and
                // active row turns off, and an on but inactive row becomes the active marker, so
                // three clicks take mk5 from off back to off.
                if (!mrkrPE[i].IsOn)
                    markerCollection[Markers[i]].IsOn = true;
                else if (mrkrPE[i].IsActive)
                    markerCollection[Markers[i]].IsOn = false;
                else
                    markerCollection.ActiveMarkerNum = Markers[i];
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                // Set in finally, so a commit is requested even when the model call threw.
                SendCommit = true;
            }
        }

        private void mrkr_NumericValueChanged(object sender, EventArgs e)
        {
            Events.NumericItemEvent numericItemEvent = (Events.NumericItemEvent)e;
            try
            {
                IMarker marker = markerCollection.ActiveMarker;
                // A missing active marker, or an active marker in mk1 to mk4, leaves the value
                // alone, although the finally still requests a commit.
                if (marker == null || IndexOf(marker.MarkerNum) < 0)
                    return;
                // Any increment mode other than the four spin and page modes leaves step at 0,
                // which is read as a typed entry: index 100 becomes 250 when 250 is typed, 101
                // after SpinUp and 90 after PageDown.
                float step = 0f;
                switch (numericItemEvent.IncrementMode)
                {
                    case GUIEnum.IncrementMode.mtSpinUp: step = 1f; break;
                    case GUIEnum.IncrementMode.mtSpinDown: step = -1f; break;
                    case GUIEnum.IncrementMode.mtPageUp: step = 10f; break;
                    case GUIEnum.IncrementMode.mtPageDown: step = -10f; break;
                }
                // Writes whichever index the rows currently show, delta or absolute, so the edit
                // matches the displayed number.
                if (RefMode)
                    marker.DeltaMarkerDisplayIndexValue = step == 0f ? (float)numericItemEvent.DNumericVal : marker.DeltaMarkerDisplayIndexValue + step;
                else
                    marker.MarkerDisplayIndexValue = step == 0f ? (float)numericItemEvent.DNumericVal : marker.MarkerDisplayIndexValue + step;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Rows are built in code from Markers: each has a range of 0 to 25000 with no decimals,
        /// and only the first two are made visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.rMenuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuTitleStrip.MenuTitle = "Mkrs 5-12 [Indexed]";
            for (int i = 0; i < Markers.Length; i++)
            {
                string label = "Mkr " + (i + 5) + " [OFF]";
                MarkerRMenuItem item = new MarkerRMenuItem();
                item.Name = "mrkr" + (i + 5) + "PE";
                item.AutoSize = false;
                item.Size = new Size(198, 58);
                item.ParamLabel = label;
                item.ParamLabelVal = label;
                item.Text = label;
                item.PreceedingString = "Index ";
                item.TrailingString = "";
                item.DecimalPlaces = 0;
                item.MinimumVal = 0;
                item.MaximumVal = 25000;
                item.TerminatorType = Terminator.TerminatorType.NoTerminator;
                item.TerminatorPrefix = Terminator.TerminatorPrefix.Plus;
                item.Overflow = ToolStripItemOverflow.Never;
                item.Visible = i < 2;
                item.NumericValueChanged += new EventHandler(this.mrkr_NumericValueChanged);
                mrkrPE[i] = item;
                this.rMenuStrip.Items.Add(item);
            }
            this.Name = "Marker2IndexBasedMenu";
            this.rMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
