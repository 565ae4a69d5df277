/*
 * Lets the user edit the search ranges for the active trace of the active channel and choose the
 * range, search type and tracking flag for each marker. The trace has its own search range, and
 * there are twenty banded search ranges. Each time the control becomes visible, SubscribeEvents
 * captures the current application and trace. updateLocalVariables then picks the domain, the unit
 * terminator and the banded range collection, and fills both grids. Middle-tier change events are
 * wired up so rows refresh while the dialog is open. Range cells hold read-only text such as "1.5
 * GHz": clicking one loads it into a shared numeric tool strip, and value changes from the strip
 * are written back as text while start is kept below stop. OK releases the events, parses every
 * row back to base units and writes ranges and marker settings to the middle tier; Cancel closes
 * without writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.Utilities;
using System.Globalization;
using SolriFen.Events;
using SolriFen.MenuComponents;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class BandedSearchRangeConfigDlg : BaseDialogControl
    {
        #region Private Data members

        //Components
        private System.ComponentModel.IContainer components = null; //required designer variable
        /// <summary>
        /// One unit decoder per terminator kind, created once for the life of the dialog.
        /// ConvertToBaseUnits, UpdateTextBox and the tool strip setup pick one by the terminator
        /// field to turn the unit text after the number (the "GHz" in "1.5 GHz") into a unit
        /// prefix.
        /// </summary>
        private FreqTerminatorSel freqTermSel;
        private TimeTerminatorSel timeTermSel;
        private DistanceTerminatorSel distanceTermSel;
        private AbsolutePowerTerminatorSel absolutePowerTermSel;
        private RelativePowerTerminatorSel powerTermSel;
        private UnitLessTerminatorSel unitlessTermSel;


        //Variables
        private ITrace activeTrace = null;
        /// <summary>
        /// Display titles built by UpdateTitle, e.g. "Channel 1" and "Trace 2". TraceStr is also
        /// the label of search-range row 0 and the first item of every marker's range combo box, so
        /// it must be set before either grid is filled.
        /// </summary>
        private string ChannelStr = String.Empty;
        private string TraceStr = String.Empty;
        /// <summary>
        /// Separates the number from the unit text in every range cell string. All parsing in this
        /// class splits on this single space.
        /// </summary>
        private readonly char splitter = ' ';
        /// <summary>
        /// Banded range collection for activeDomain, taken from the application's dictionary. Rows
        /// 1 to 20 of SearchRangeGridView read from and write to it, and subscription and
        /// unsubscription both use whatever instance is held here at the time.
        /// </summary>
        private IBandedMarkerSearchRangeCollection activeSearchRange;

        //Used to determine the active domain.
        private BandedSearchRangeDomainEnum activeDomain = BandedSearchRangeDomainEnum.X_AXIS_FREQ;
        /// <summary>
        /// Unit kind of the active trace, set together with activeDomain by UpdateMarkerDomain. It
        /// chooses the decoder used to parse cell text, which tool strip setup runs on a cell
        /// click, and the unit passed to formatting in the default branch of
        /// GetAppropriateRangeString.
        /// </summary>
        private Terminator.TerminatorType terminator = Terminator.TerminatorType.FREQ;

        //for TextBox
        private TextBoxNumeric mActiveTextBox = null;
        private readonly NumericRMenuItem txtBoxSender = new NumericRMenuItem();
        /// <summary>
        /// Single numeric controller shared by all range cells. Each cell click reconfigures its
        /// value, unit and limits before it is handed to textBoxToolStrip. Its NumericValueChanged
        /// event is the route by which a number edited in the strip reaches the grid.
        /// </summary>
        private readonly NumericRMenuItem textboxNumericSender = new NumericRMenuItem();
        /// <summary>
        /// Records whether SetActiveMActiveTextBoxColor last recolored mActiveTextBox, so
        /// ShowHideTextStrip restores the normal colors only when they were changed.
        /// </summary>
        private bool mActiveTextBoxColorChange = false;
        private ButtonNumericWithLabel selectedTextItem = null;

        #endregion Private Data members

        #region Property
        /// <summary>
        /// Get Frequency Blanking ON/OFF from UserPreferences
        /// </summary>
        private bool IsFrequencyBlanking
        {
            get
            {
                // Read on every formatting call rather than cached, so a change of the blanking
                // preference shows on the next row refresh.
                return SystemControl.IsBlankFrequency;
            }

        }

        /// <summary>
        /// Passed, together with the blanking flag, to each HelperClass formatting call.
        /// </summary>
        private bool IsDisplayFreq
        {
            get
            {
                return SystemControl.IsDisplayFrequencyLabel;
            }
        }
        #endregion Property
        #region Constructor / Destructor
        /// <summary>
        /// Standard Constructor
        /// </summary>
        public BandedSearchRangeConfigDlg()
            : base()
        {
            // Designer setup must run first, because the lines below use the grids it creates.
            InitializeComponent();
            // Decoders for the unit text in range cells; they are used only for parsing, never for
            // display.
            freqTermSel = new FreqTerminatorSel();
            timeTermSel = new TimeTerminatorSel();
            distanceTermSel = new DistanceTerminatorSel();
            absolutePowerTermSel = new AbsolutePowerTerminatorSel();
            powerTermSel = new RelativePowerTerminatorSel();
            unitlessTermSel = new UnitLessTerminatorSel();

            // changed datagridview column header font to bold
            this.MarkerAssignDataGrid.ColumnHeadersDefaultCellStyle.Font = new Font(this.MarkerAssignDataGrid.ColumnHeadersDefaultCellStyle.Font, FontStyle.Bold);
            this.SearchRangeGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.SearchRangeGridView.ColumnHeadersDefaultCellStyle.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, so the check guards the Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Component Designer generated code

        #region Event & Handler
        /// <summary>
        /// Changed when the Visible of the Control changed, subscribe event when user about to open the window.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                // The base handler runs first. Then, once a channel collection is present, events
                // are hooked when the control turns visible and released when it turns hidden. As
                // a result the dialog reloads fresh middle-tier state every time it is shown.
                base.OnVisibleChanged(e);               
                if (Channels != null)
                {
                    SubscribeEvents(this.Visible);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in OnVisibleChanged of BandedSearchRangeConfigDlg",ex);
            }
        }

        /// <summary>
        /// to be called whenever control is made visible or invisible
        /// </summary>
        /// <param name="subscribe"></param>
        protected virtual void SubscribeEvents(Boolean subscribe)
        {
            try
            {
                if (subscribe)
                {
                    // Application and trace are captured at the moment of showing and kept in
                    // fields. Every later read and write goes to this trace, even if another trace
                    // becomes active while the dialog is open.
                    CurrentApp = Channels.ActiveChannel.CurrentApplication;
                    activeTrace = CurrentApp.TraceCollection.ActiveTrace;
                    // Added on each show and removed in UnsubscribeToEvents, so one handler stays
                    // attached per visible period.
                    textboxNumericSender.NumericValueChanged += new EventHandler(textboxNumericSender_NumericValueChanged);
                    // This sets activeDomain and activeSearchRange, which the subscription below depends on.
                    // UnsubscribeToEvents must see the same collection, or the handler stays attached.
                    updateLocalVariables();

                    //Subscribe Event
                    activeSearchRange.SearchRangeChangeEvent += new EventHandler<TwoParamEventArgs<BandedSearchRangeEnum, BandedSearchRangeDomainEnum>>(BandedSearchRangeConfigDlg_SearchRangeChangeEvent);
                    // A change to the trace's own search range refreshes row 0 of the range grid.
                    activeTrace.MarkerCollection.SearchRange.SearchRangeChangeEvent += new EventHandler<ThreeParamEventArgs<MarkerSearchRangeEnum>>(SearchRange_SearchRangeChangeEvent);
                    // The row index in MarkerAssignDataGrid equals the MarkerEnum value. That is
                    // what lets the per-marker handlers pass e.MarkerNum straight to
                    // UpdateMarkerSetupRow as a row number.
                    for (MarkerEnum markerNum = MarkerEnum.MARKER1; markerNum <= MarkerEnum.MARKER12; markerNum++)
                    {
                        activeTrace.MarkerCollection[markerNum].MarkerSearchRangeSelectionChangeEvent += new EventHandler<MarkerEventArgs<AC_MiddleTierPublic.MTEnum.BandedSearchRangeSelectionEnum>>(BandedSearchRangeConfigDlg_MarkerSearchRangeSelectionChangeEvent);
                        activeTrace.MarkerCollection[markerNum].MarkerSearch.SearchTypeChangeEvent += new EventHandler<MarkerEventArgs<MarkerSearchType>>(MarkerSearch_SearchTypeChangeEvent);
                        activeTrace.MarkerCollection[markerNum].MarkerSearch.TrackingChangeEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerSearch_TrackingChangeEvent);
                        activeTrace.MarkerCollection[markerNum].MarkerSearch.TrackAndCenterChangeEvent += new EventHandler<MarkerEventArgs<bool>>(MarkerSearch_TrackAndCenterChangeEvent);
                    }
                }
                else
                {
                    // Hiding releases every handler added in the branch above.
                    UnsubscribeToEvents();
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in SubscribeEvents of BandedSearchRangeConfigDlg", ex);
            }
        }

        /// <summary>
        /// Removal with a newly built delegate works because delegates compare equal when their
        /// target and method match. This method must run against the same activeTrace and
        /// activeSearchRange that were captured at subscribe time. configBtn_Click also calls it
        /// directly before writing values back.
        /// </summary>
        private void UnsubscribeToEvents()
        {
            //Un-Subscribe Event
            textboxNumericSender.NumericValueChanged -= new EventHandler(textboxNumericSender_NumericValueChanged);
            activeSearchRange.SearchRangeChangeEvent -= new EventHandler<TwoParamEventArgs<BandedSearchRangeEnum, BandedSearchRangeDomainEnum>>(BandedSearchRangeConfigDlg_SearchRangeChangeEvent);
            activeTrace.MarkerCollection.SearchRange.SearchRangeChangeEvent -= new EventHandler<ThreeParamEventArgs<MarkerSearchRangeEnum>>(SearchRange_SearchRangeChangeEvent);
            for (MarkerEnum markerNum = MarkerEnum.MARKER1; markerNum <= MarkerEnum.MARKER12; markerNum++)
            {
                activeTrace.MarkerCollection[markerNum].MarkerSearchRangeSelectionChangeEvent -= new EventHandler<MarkerEventArgs<AC_MiddleTierPublic.MTEnum.BandedSearchRangeSelectionEnum>>(BandedSearchRangeConfigDlg_MarkerSearchRangeSelectionChangeEvent);
                activeTrace.MarkerCollection[markerNum].MarkerSearch.SearchTypeChangeEvent -= new EventHandler<MarkerEventArgs<MarkerSearchType>>(MarkerSearch_SearchTypeChangeEvent);
                activeTrace.MarkerCollection[markerNum].MarkerSearch.TrackingChangeEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerSearch_TrackingChangeEvent);
                activeTrace.MarkerCollection[markerNum].MarkerSearch.TrackAndCenterChangeEvent -= new EventHandler<MarkerEventArgs<bool>>(MarkerSearch_TrackAndCenterChangeEvent);
            }
        }


        /// <summary>
        /// A change to any one marker's tracking, track-and-center, search type or range selection
        /// rebuilds that marker's whole row from the model.
        /// </summary>
        void MarkerSearch_TrackingChangeEvent(object sender, MarkerEventArgs<bool> e)
        {
            UpdateMarkerSetupRow((int)e.MarkerNum);
        }

        void MarkerSearch_TrackAndCenterChangeEvent(object sender, MarkerEventArgs<bool> e)
        {
            UpdateMarkerSetupRow((int)e.MarkerNum);
        }

        void MarkerSearch_SearchTypeChangeEvent(object sender, MarkerEventArgs<MarkerSearchType> e)
        {
            UpdateMarkerSetupRow((int)e.MarkerNum);
        }
        void BandedSearchRangeConfigDlg_MarkerSearchRangeSelectionChangeEvent(object sender, MarkerEventArgs<AC_MiddleTierPublic.MTEnum.BandedSearchRangeSelectionEnum> e)
        {
            UpdateMarkerSetupRow((int)e.MarkerNum);
        }

        /// <summary>
        /// Any change to the trace range redraws row 0 only, whatever the event arguments say.
        /// </summary>
        void SearchRange_SearchRangeChangeEvent(object sender, ThreeParamEventArgs<MarkerSearchRangeEnum> e)
        {
            UpdateRangeRow(0);
        }
        /// <summary>
        /// Changes from other domains are filtered out: the row is refreshed only if the event's
        /// domain matches the one shown or the sender is the shown collection. Arg1 is the range
        /// enum, and adding one gives the grid row because row 0 holds the trace range; e.g. enum
        /// value 4 updates row 5.
        /// </summary>
        void BandedSearchRangeConfigDlg_SearchRangeChangeEvent(object sender, TwoParamEventArgs<BandedSearchRangeEnum, BandedSearchRangeDomainEnum> e)
        {
            if (activeDomain == e.Arg2 || sender == activeSearchRange)
            {
                UpdateRangeRow((int)e.Arg1 + 1);
            }
        }

        delegate void UpdateMarkerSetupRowDelegate(int index);
        private void UpdateMarkerSetupRow(int index)
        {
            try
            {
                // Middle-tier events may arrive on another thread. In that case the call is re-run
                // synchronously on the control's thread through Invoke and the calling thread
                // returns here, so grid cells are only touched from the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateMarkerSetupRowDelegate(UpdateMarkerSetupRow), new object[] { index });
                    return;
                }

                IMarkerCollection markerColl = MarkerColl;
                DataGridViewRow row = MarkerAssignDataGrid.Rows[index];
                // The combo items are rebuilt before their values are set, so the value written
                // stays inside the item list.
                ConfigureSearchRangeComboBox(index);
                ConfigureSearchTypeComboBox(index);
                ((DataGridViewCheckBoxCell)row.Cells[BandedDataGridHelper.ColTracking]).Value = markerColl[(MarkerEnum)index].MarkerSearch.Tracking;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in UpdateMarkerSetupRow of BandedSearchRangeConfigDlg", ex);
            }
        }

        delegate void UpdateRangeRowDelegate(int index);
        void UpdateRangeRow(int index)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateRangeRowDelegate(UpdateRangeRow), new object[] { index });
                    return;
                }
                // Row 0 is the trace's own range; rows 1 to 20 map to the banded range enum value
                // row minus one. The layout matches InitializeSearchRangeGridView, and the two
                // must be kept in step.
                DataGridViewRow row = SearchRangeGridView.Rows[index];
                switch (index)
                {
                    case 0:
                        row.Cells[BandedDataGridHelper.ColRangeNum].Value = TraceStr;
                        // In the segmented domain the trace range is held as data-point values
                        // rather than positions, so different fields are read.
                        if (activeDomain == BandedSearchRangeDomainEnum.SEGMENTED)
                        {
                            row.Cells[BandedDataGridHelper.ColStartRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StartDataPointValue, terminator, true);
                            row.Cells[BandedDataGridHelper.ColStopRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StopDataPointValue, terminator, true);
                        }
                        else
                        {
                            row.Cells[BandedDataGridHelper.ColStartRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StartPosition, terminator, true);
                            row.Cells[BandedDataGridHelper.ColStopRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StopPosition, terminator, true);
                        }
                        // The orange background sets the trace range row apart from the banded
                        // ones.
                        row.DefaultCellStyle.BackColor = Color.Orange;
                        break;
                    default:
                        // E.g. row 3 reads enum value 2 and is labelled "Range 3".
                        BandedSearchRangeEnum range = (BandedSearchRangeEnum)(index - 1);

                        row.Cells[BandedDataGridHelper.ColRangeNum].Value = GetRangeString(index);
                        row.Cells[BandedDataGridHelper.ColStartRange].Value = GetAppropriateRangeString(activeSearchRange[range].StartPosition, terminator, false);
                        row.Cells[BandedDataGridHelper.ColStopRange].Value = GetAppropriateRangeString(activeSearchRange[range].StopPosition, terminator, false);
                        break;
                }


                // Clears the selection highlight so a refreshed row is not left looking selected.
                row.Selected = false;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in UpdateRangeRow of BandedSearchRangeConfigDlg", ex);
            }
        }
        #endregion Event & Handler

        #region Methods

        private double GetDielectric()
        {
            // Takes the dielectric value from the application's reference plane. It is used for
            // every conversion between time and distance. When there is no reference plane, the
            // fixed value 1.000649 is used.
            if (SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.ReferencePlane != null)
            {
                return (SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.ReferencePlane.DielectricVal);
            }
            else
                return 1.000649;
        }

        private double GetAppropriateDistancePosition(double position)
        {
            // Converts a stored time position to a distance for display.
            // GetAppropriateTimePositionFromDistancePosition is the inverse used when writing
            // back, so a distance range round-trips through the same dielectric value.
            return UnitConversion.ConvertTimeToDistanceMKS(position, GetDielectric());
        }
        private double GetAppropriateTimePositionFromDistancePosition(double position)
        {
            return UnitConversion.ConvertDistanceToTimeMKS(position, GetDielectric());
        }

        /// <summary>
        /// Gets Description String
        /// </summary>
        /// <param name="position"></param>
        /// <param name="tmType"></param>
        /// <param name="isTraceRange"></param>
        /// <returns></returns>
        private string GetAppropriateRangeString(double position, Terminator.TerminatorType tmType, bool isTraceRange)           
        {            
            string description = String.Empty;

            // Formatting is chosen by the marker type of the active trace, not by tmType, which
            // only matters in the default branch. E.g. a trace whose type has no case here falls
            // to the default and is formatted with the terminator set by UpdateMarkerDomain.
            switch (ActiveTraceDomain)
            {
                case MarkerTypeEnum.CAT_LEAKAGE_RATIO:
                case MarkerTypeEnum.EVM:
                    description = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(position, Terminator.TerminatorType.EMPTY, 2);
                    break;
                case MarkerTypeEnum.COUNT:
                    description = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(position, Terminator.TerminatorType.TIME);
                    break;
                case MarkerTypeEnum.COUNT_ERROR_FREE:
                    description = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(position, Terminator.TerminatorType.COUNTERRFREE);
                    break;
                //vector modulation error
                case MarkerTypeEnum.EVM_WITH_MAGNITUDE_ERROR:
                    description = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(position, Terminator.TerminatorType.EMPTY, 2);
                    break;
                case MarkerTypeEnum.DAC:
                    // DAC positions are cast to an unsigned integer before formatting, so any
                    // fractional part is dropped.
                    description = GetDacRangeString((uint)position);
                    break;
                case MarkerTypeEnum.DISTANCE:
                    // Positions are stored as time. The distance string converts them to distance
                    // with the current dielectric first.
                    description = GetDistanceRangeString(position, Terminator.TerminatorType.DIS);
                    break;
                case MarkerTypeEnum.TIME:
                    // With a CW time axis in use, the value is shown with two decimals instead of
                    // going through RoundTimeValAppropriately and the time range formatter.
                    if (Channels.ActiveChannel.IsCWTimeAxisAllowedAndInUse())
                    {
                        description = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWDecimal(position, Terminator.TerminatorType.TIME, 2);
                    }
                    else
                    {
                        description = GetTimeRangeString(position, Terminator.TerminatorType.TIME);
                    }
                    break;
                default:
                    Terminator.TerminatorType type = tmType;
                    // With frequency blanking on, frequency values are masked as "XXXX" in the
                    // grid instead of being formatted.
                    if (IsFrequencyBlanking && type == Terminator.TerminatorType.FREQ)
                    {
                        description = "XXXX";
                    }
                    else
                    {
                        description = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(position, type);
                    }
                    break;
            }

            return description;
        }

        /// <summary>
        /// Gets Frequency String
        /// </summary>
        /// <param name="val"></param>
        /// <param name="tmType"></param>
        /// <returns></returns>
        private string GetFreqRangeString(double val, Terminator.TerminatorType tmType)
        {
            Terminator.TerminatorPrefix tmPrefix = Terminator.TerminatorPrefix.MEGA;
            // GetFreqString returns the number and, through tmPrefix, the prefix it scaled to. The
            // prefix and unit texts are looked up by enum index and appended after a space, giving
            // the "number unit" form that the parsers here split on.
            string retStr = HelperClass.GetFreqString(val, tmType, out tmPrefix, IsDisplayFreq, IsFrequencyBlanking);

            return (retStr + " " + Terminator.TerminatorPrefixString[(int)tmPrefix] + Terminator.TerminatorTypeString[(int)tmType]);
        }

        private double RoundTimeValAppropriately(double val)
        {
            double retVal = val;
            // Rounds to a number of decimal places that grows as the value shrinks. Values up to
            // 1e-9, including zero and negatives, pass through unchanged; up to 1e-5 keep 12
            // places, up to 0.01 keep 9, up to 1 keep 6, and anything larger keeps 3. E.g. 2.34567
            // becomes 2.346, and 0.0012345678912 becomes 0.001234568.
            if (val <= 0.000000001)
            {
                retVal = val;
            }
            else if (val <= 0.00001)
            {
                retVal = Math.Round(val, 12);
            }
            else if (val <= 0.01)
            {
                retVal = Math.Round(val, 9);
            }
            else if (val <= 1)
            {
                retVal = Math.Round(val, 6);
            }
            else
            {
                retVal = Math.Round(val, 3);
            }
            return retVal;
        }
        /// <summary>
        /// Gets Time String
        /// </summary>
        /// <param name="val"></param>
        /// <param name="tmType"></param>
        /// <returns></returns>
        private string GetTimeRangeString(double val, Terminator.TerminatorType tmType)
        {
            return HelperClass.GetTimeRangeString(RoundTimeValAppropriately(val), tmType, IsDisplayFreq, IsFrequencyBlanking);
        }

        private string GetDistanceRangeString(double val, Terminator.TerminatorType tmType)
        {
            double newValue = GetAppropriateDistancePosition(val);
            // Reuses the time range formatter for the converted distance value, passing the DIS
            // terminator it was given.
            return HelperClass.GetTimeRangeString(newValue, tmType, IsDisplayFreq, IsFrequencyBlanking);
        }
        /// <summary>
        /// Gets Dac string
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetDacRangeString(uint val)
        {
            return HelperClass.GetDacRangeString(val, IsDisplayFreq, IsFrequencyBlanking);
        }
        /// <summary>
        /// Set Appropriate Channel title
        /// </summary>
        private void SetAppropriateChannelStr()
        {
            // ChannelNumber is zero-based, so channel 0 shows as "Channel 1" and its label as
            // "[Channel 1]". Invariant culture keeps the digits the same on any locale.
            int channelNum = (int)Channels.ActiveChannel.ChannelNumber + 1;
            ChannelStr = "Channel " + channelNum.ToString(CultureInfo.InvariantCulture);
            ChannelLabel.Text = "[" + ChannelStr + "]";
        }

        /// <summary>
        /// Set Appropriate Trace title
        /// </summary>
        private void SetAppropriateTraceStr()
        {
            // Traces use the same zero-based shift. TraceStr therefore always contains "Trace",
            // which GetAppropriateSearchRangeSelection relies on when mapping a combo value back.
            int tracenum = (int)activeTrace.TraceNum + 1;
            TraceStr = "Trace " + tracenum.ToString(CultureInfo.InvariantCulture);
            TraceLabel.Text = "[" + TraceStr + "]";
        }

        /// <summary>
        /// UpdateNote
        /// </summary>
        private void UpdateNote()
        {
            // Rewritten on every show so it names the current trace instead of the designer's
            // placeholder text.
            SearchRangeStateNote.Text = "Note: "+ TraceStr + " pertains to the current active  trace range." + Environment.NewLine +
                                        "          Range1..20 are defined per Channel.";
        }

        /// <summary>
        /// Updates the Title which signifies which channel and trace number the ranges are being adjusted for.
        /// </summary>
        private void UpdateTitle()
        {
            // Both strings must be set before the title is composed from them.
            SetAppropriateChannelStr();
            SetAppropriateTraceStr();
            this.Text = "Banded Search Range Configuration(" + ChannelStr + ";" + TraceStr + ")";
        }

        /// <summary>
        /// Gets the banded search ranges for the application.
        /// </summary>
        private IDictionary<BandedSearchRangeDomainEnum, IBandedMarkerSearchRangeCollection> MTSearchRanges
        {
            get
            {
                // One banded range collection per domain; updateLocalVariables picks the entry for
                // activeDomain.
                return Channels.ActiveChannel.CurrentApplication.BandedSearchRangeCollection;
            }
        }

        /// <summary>
        /// Gets the active trace domain.
        /// </summary>
        private MarkerTypeEnum ActiveTraceDomain
        {
            get
            {
                // The marker type of the captured trace's marker collection decides both how
                // ranges are formatted and which domain is chosen.
                return MarkerColl.MarkerType;
            }
        }

        //Gets the Range string from the current counter
        private string GetRangeString(int rangeNumber)
        {
            // E.g. GetRangeString(3) gives "Range 3", the same text that
            // ConfigureSearchRangeComboBox puts in its items and
            // GetAppropriateSearchRangeSelection parses.
            return "Range " + rangeNumber;
        }

        //needs to be called when the user goes into this screen.
        private void InitializeSearchRangeGridView()
        {
            try
            {
                SearchRangeGridView.AllowUserToAddRows = false;
                // 21 rows: row 0 for the trace range and rows 1 to 20 for the banded ranges.
                // AllowUserToAddRows is turned off first so that no new-row placeholder is counted
                // in RowCount.
                SearchRangeGridView.RowCount = 21;

                for (int i = 0; i < SearchRangeGridView.Rows.Count; i++)
                {
                    SearchRangeGridView.Rows[i].Visible = true;
                }

                for (int i = 0; i < SearchRangeGridView.Rows.Count; i++)
                {
                    DataGridViewRow row = SearchRangeGridView.Rows[i];
                    row.Visible = true;
                    switch (i)
                    {
                        case 0:
                            row.Cells[BandedDataGridHelper.ColRangeNum].Value = TraceStr;

                            // The segmented domain shows data-point values for the trace row;
                            // every other domain shows positions.
                            if (activeDomain == BandedSearchRangeDomainEnum.SEGMENTED)
                            {
                                row.Cells[BandedDataGridHelper.ColStartRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StartDataPointValue, terminator, true);
                                row.Cells[BandedDataGridHelper.ColStopRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StopDataPointValue, terminator, true);
                            }
                            else
                            {
                                row.Cells[BandedDataGridHelper.ColStartRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StartPosition, terminator, true);
                                row.Cells[BandedDataGridHelper.ColStopRange].Value = GetAppropriateRangeString(MarkerColl.SearchRange.StopPosition, terminator, true);
                            }


                            row.DefaultCellStyle.BackColor = Color.Orange;
                            break;
                        default:
                            // E.g. i = 1 reads enum value 0 and is labelled "Range 1".
                            BandedSearchRangeEnum range = (BandedSearchRangeEnum)(i - 1);

                            row.Cells[BandedDataGridHelper.ColRangeNum].Value = GetRangeString(i);
                            row.Cells[BandedDataGridHelper.ColStartRange].Value = GetAppropriateRangeString(activeSearchRange[range].StartPosition, terminator, false);
                            row.Cells[BandedDataGridHelper.ColStopRange].Value = GetAppropriateRangeString(activeSearchRange[range].StopPosition, terminator, false);
                            break;


                    }
                    row.Selected = false;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in InitializeSearchRangeGridView of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void ConfigureSearchRangeComboBox(int row)
        {
            try
            {
                // The list is rebuilt each time so its first item tracks the current TraceStr. It
                // holds the trace name followed by "Range 1" to "Range 20", 21 items in all,
                // replacing the designer's placeholder items.
                DataGridViewComboBoxCell rangingCell = (DataGridViewComboBoxCell)MarkerAssignDataGrid.Rows[row].Cells["MarkerAssociatedSearchRangeCol"];
                List<string> rangeTypes = new List<string>();
                rangeTypes.Add(TraceStr);

                for (int i = 1; i <= 20; i++)
                {
                    rangeTypes.Add("Range " + i);
                }

                // A combo cell whose value is not among its items makes the grid raise DataError.
                // So the old value is kept only if it is still listed; otherwise the cell falls
                // back to the trace item.
                object currentVal = rangingCell.Value;
                rangingCell.Items.Clear();
                rangingCell.Items.AddRange(rangeTypes.ToArray());

                if (currentVal == null || !rangeTypes.Contains(currentVal.ToString()))
                    rangingCell.Value = rangeTypes[0];

                // The model's selection then overrides the cell through SetRangeSel, which ignores
                // hidden rows and values that are not in the list.
                SetRangeSel(row, ConvertMTRangeSelToAppropriateString(MarkerColl[(MarkerEnum)row].SearchRangeSelection));
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in ConfigureSearchRangeComboBox of BandedSearchRangeConfigDlg", ex);
            }
        }

        /// <summary>
        /// Inverse of GetAppropriateSearchTypeSelection. The four strings must match the items
        /// built in ConfigureSearchTypeComboBox, and any unlisted type is shown as "Maximum".
        /// </summary>
        private string ConvertMTSearchTypeToAppropriateString(MarkerSearchType type)
        {
            string retVal;
            switch (type)
            {
                case MarkerSearchType.MIN:
                    retVal = "Minimum";
                    break;
                case MarkerSearchType.PEAK:
                    retVal = "Peak";
                    break;
                case MarkerSearchType.TARGET:
                    retVal = "Target";
                    break;
                case MarkerSearchType.MAXIMUM:
                default:
                    retVal = "Maximum";
                    break;
            }
            return retVal;
        }

        private string ConvertMTRangeSelToAppropriateString(BandedSearchRangeSelectionEnum range)
        {
            string retVal;
            // USE_TRACE shows as the trace name. Any other value shows as its enum value plus one,
            // so a value of 0 reads "Range 1", mirroring the grid's row numbering.
            if (range == BandedSearchRangeSelectionEnum.USE_TRACE)
            {
                //Trace Range
                retVal = TraceStr;
            }
            else
            {
                //Banded Range
                retVal = GetRangeString((int)range + 1);
            }
            return retVal;
        }
        private void ConfigureSearchTypeComboBox(int row)
        {
            try
            {
                // The four items are rebuilt in the same order as the designer's column items, and
                // the old value is kept only if it is still among them.
                DataGridViewComboBoxCell searchTypeCell = (DataGridViewComboBoxCell)MarkerAssignDataGrid.Rows[row].Cells["MarkerSearchTypeCol"];
                List<string> searchTypes = new List<string>();

                searchTypes.Add("Maximum");
                searchTypes.Add("Minimum");
                searchTypes.Add("Peak");
                searchTypes.Add("Target");

                object currentVal = searchTypeCell.Value;
                searchTypeCell.Items.Clear();
                searchTypeCell.Items.AddRange(searchTypes.ToArray());

                if (currentVal == null || !searchTypes.Contains(currentVal.ToString()))
                    searchTypeCell.Value = searchTypes[0];

                // The model's search type then replaces whatever the cell held.
                SetSearchType(row, ConvertMTSearchTypeToAppropriateString(MarkerColl[(MarkerEnum)row].MarkerSearch.SearchType));
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in ConfigureSearchTypeComboBox of BandedSearchRangeConfigDlg", ex);
            }
        }

        private IMarkerCollection MarkerColl
        {
            get
            {
                // Always the marker collection of the trace captured at subscribe time, not a
                // fresh lookup of the active trace.
                return activeTrace.MarkerCollection;
            }
        }

        /// <summary>
        /// Initializes the markerRangeGridview based on Marker Templates
        /// </summary>
        private void InitializeMarkerRangeGridView()
        {
            try
            {
                MarkerAssignDataGrid.AllowUserToAddRows = false;
                // One row per marker. Row i is marker (MarkerEnum)i and shows i+1 as its number,
                // e.g. row 0 shows "1".
                MarkerAssignDataGrid.RowCount = (int)MarkerEnum.NUM_MARKER;
                IMarkerCollection markerColl = MarkerColl;
                for (int i = 0; i < (int)MarkerEnum.NUM_MARKER; i++)
                {
                    DataGridViewRow row = MarkerAssignDataGrid.Rows[i];
                    row.Visible = true;
                    row.Cells[BandedDataGridHelper.ColMarkerNum].Value = (i + 1).ToString();
                    ConfigureSearchRangeComboBox(i);
                    ConfigureSearchTypeComboBox(i);
                    ((DataGridViewCheckBoxCell)row.Cells[BandedDataGridHelper.ColTracking]).Value = markerColl[(MarkerEnum)i].MarkerSearch.Tracking;
                    row.Selected = false;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in InitializeMarkerRangeGridView of BandedSearchRangeConfigDlg", ex);
            }
        }

        /// <summary>
        /// Sets the active domain. Defaults to X_AXIS_FREQ.
        /// </summary>
        private void UpdateMarkerDomain()
        {
            // Sets the domain and, through the out parameter, the terminator in one call, so the
            // two fields always come from the same marker type.
            activeDomain = HelperClass.ConvertMarkerTypeToBandedSearchDomain(ActiveTraceDomain, out terminator);
        }


        /// <summary>
        ///  private updateLocalVariables
        /// </summary>
        private void updateLocalVariables()
        {
            try
            {
                // The order matters. The tool strip is hidden so no stale cell edit survives, the
                // titles set the TraceStr that both grids use, and the domain is chosen before the
                // collection lookup. Only then are the grids filled.
                ShowHideTextStrip(false);
                UpdateTitle();
                UpdateNote();
                
                UpdateMarkerDomain();
                // A domain without its own collection falls back to the X_AXIS_FREQ collection.
                if (MTSearchRanges.ContainsKey(activeDomain))
                {
                    activeSearchRange = MTSearchRanges[activeDomain];
                }
                else
                {
                    activeSearchRange = MTSearchRanges[BandedSearchRangeDomainEnum.X_AXIS_FREQ];
                }

                InitializeSearchRangeGridView();
                InitializeMarkerRangeGridView();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in updateLocalVariables of BandedSearchRangeConfigDlg", ex);
            }
        }

        private MarkerSearchType GetAppropriateSearchTypeSelection(string val)
        {
            // Unknown text, like "Target" itself, maps to TARGET.
            switch (val)
            {
                case "Maximum": return MarkerSearchType.MAXIMUM;
                case "Minimum": return MarkerSearchType.MIN;
                case "Peak": return MarkerSearchType.PEAK;
                case "Target":
                default: return MarkerSearchType.TARGET;
            }
        }

        private BandedSearchRangeSelectionEnum GetAppropriateSearchRangeSelection(string val)
        {
            BandedSearchRangeSelectionEnum retVal = BandedSearchRangeSelectionEnum.USE_TRACE;

            // The trace check comes first, matching the trace item such as "Trace 2". Exact "Range
            // n" text for n from 1 to 20 maps to RANGEn. Anything else, including a "Range" text
            // with no exact match, becomes USE_TRACE.
            if (val.Contains("Trace")) //Range Selection is Current Trace
            {
                retVal = BandedSearchRangeSelectionEnum.USE_TRACE;
            }
            else if (val.Contains("Range")) //Range Selection is a Banded Range
            {
                switch (val)
                {
                    case "Range 1": retVal = BandedSearchRangeSelectionEnum.RANGE1; break;
                    case "Range 2": retVal = BandedSearchRangeSelectionEnum.RANGE2; break;
                    case "Range 3": retVal = BandedSearchRangeSelectionEnum.RANGE3; break;
                    case "Range 4": retVal = BandedSearchRangeSelectionEnum.RANGE4; break;
                    case "Range 5": retVal = BandedSearchRangeSelectionEnum.RANGE5; break;
                    case "Range 6": retVal = BandedSearchRangeSelectionEnum.RANGE6; break;
                    case "Range 7": retVal = BandedSearchRangeSelectionEnum.RANGE7; break;
                    case "Range 8": retVal = BandedSearchRangeSelectionEnum.RANGE8; break;
                    case "Range 9": retVal = BandedSearchRangeSelectionEnum.RANGE9; break;
                    case "Range 10": retVal = BandedSearchRangeSelectionEnum.RANGE10; break;
                    case "Range 11": retVal = BandedSearchRangeSelectionEnum.RANGE11; break;
                    case "Range 12": retVal = BandedSearchRangeSelectionEnum.RANGE12; break;
                    case "Range 13": retVal = BandedSearchRangeSelectionEnum.RANGE13; break;
                    case "Range 14": retVal = BandedSearchRangeSelectionEnum.RANGE14; break;
                    case "Range 15": retVal = BandedSearchRangeSelectionEnum.RANGE15; break;
                    case "Range 16": retVal = BandedSearchRangeSelectionEnum.RANGE16; break;
                    case "Range 17": retVal = BandedSearchRangeSelectionEnum.RANGE17; break;
                    case "Range 18": retVal = BandedSearchRangeSelectionEnum.RANGE18; break;
                    case "Range 19": retVal = BandedSearchRangeSelectionEnum.RANGE19; break;
                    case "Range 20": retVal = BandedSearchRangeSelectionEnum.RANGE20; break;
                    default: retVal = BandedSearchRangeSelectionEnum.USE_TRACE; break;
                }
            }

            return retVal;
        }


        private void SendMarkerGridViewItemsToMT()
        {
            try
            {
                IMarkerCollection markerColl = MarkerColl;
                // Writes each marker row back in order: range selection, then tracking, then
                // search type.
                for (int i = 0; i < (int)MarkerEnum.NUM_MARKER; i++)
                {
                    IMarker marker = markerColl[(MarkerEnum)i];
                    DataGridViewRow row = MarkerAssignDataGrid.Rows[i];

                    DataGridViewComboBoxCell rangeCell = (DataGridViewComboBoxCell)row.Cells[BandedDataGridHelper.ColRangeSel];
                    marker.SearchRangeSelection = GetAppropriateSearchRangeSelection((string)rangeCell.Value);

                    DataGridViewCheckBoxCell trackingCell = row.Cells[BandedDataGridHelper.ColTracking] as DataGridViewCheckBoxCell;
                    // A tracking cell with no value counts as off.
                    bool tracking = (trackingCell != null && trackingCell.Value != null && (bool)trackingCell.Value);
                    marker.MarkerSearch.Tracking = tracking;

                    DataGridViewComboBoxCell searchTypeCell = (DataGridViewComboBoxCell)row.Cells[BandedDataGridHelper.ColSearchType];
                    marker.MarkerSearch.SearchType = GetAppropriateSearchTypeSelection((string)searchTypeCell.Value);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in SendMarkerItemsToMT().", ex);
            }
        }

        /// <summary>
        /// Parses cell text like "1.5 GHz" into a base-unit double. The first token is the number.
        /// When two spaces leave an empty middle token, e.g. "1  us" splitting into "1", "" and
        /// "us", the third token is moved into the second slot. The unit token is decoded by the
        /// selector for the current terminator and scaled to MKS units; text with no unit token is
        /// left unscaled.
        /// </summary>
        private double ConvertToBaseUnits(string strVal)
        {
            decimal retVal = new decimal(0);
            string[] valarr = strVal.Split(splitter);
            if (valarr.Length > 0)
                retVal = Convert.ToDecimal(valarr[0]);
            if (valarr.Length > 2)
            {
                valarr[1] = valarr[2];
            }
            if (valarr.Length > 1)
            {
                switch (terminator)
                {
                    case Terminator.TerminatorType.FREQ:
                        retVal = UnitConversion.ConvertToMKSUnitRtnDec(freqTermSel.decodeTerminator(valarr[1]), retVal, Terminator.TerminatorType.FREQ);
                        break;
                    case Terminator.TerminatorType.DIS:
                        retVal = UnitConversion.ConvertToMKSUnitRtnDec(distanceTermSel.decodeTerminator(valarr[1]), retVal, Terminator.TerminatorType.DIS);
                        break;
                    case Terminator.TerminatorType.TIME:
                        retVal = UnitConversion.ConvertToMKSUnitRtnDec(timeTermSel.decodeTerminator(valarr[1]), retVal, Terminator.TerminatorType.TIME);
                        break;
                    case Terminator.TerminatorType.ABSPOW:
                        retVal = UnitConversion.ConvertToMKSUnitRtnDec(absolutePowerTermSel.decodeTerminator(valarr[1]), retVal, Terminator.TerminatorType.ABSPOW);
                        break;
                    case Terminator.TerminatorType.POW:
                        retVal = UnitConversion.ConvertToMKSUnitRtnDec(powerTermSel.decodeTerminator(valarr[1]), retVal, Terminator.TerminatorType.POW);
                        break;
                    default:
                        retVal = UnitConversion.ConvertToMKSUnitRtnDec(unitlessTermSel.decodeTerminator(valarr[1]), retVal, Terminator.TerminatorType.UNITLESS);
                        break;
                }
            }
            // Formatting to 13 significant digits in scientific notation and parsing back trims
            // conversion noise from the result. E.g. a scaled value of 1500000000 becomes
            // "1.500000000000E09" and comes back as 1.5E9.
            return Convert.ToDouble(retVal.ToString("0.000000000000E00"));
        }

        private void SendSearchRangeGridViewItemsToMT()
        {
            try
            {
                // Row 0 writes the trace's own range to the marker collection; rows 1 to 20 write
                // banded range i minus one. In both cases distance values are converted back to
                // time positions before they are stored.
                for (int i = 0; i < SearchRangeGridView.Rows.Count; i++)
                {
                    DataGridViewRow row = SearchRangeGridView.Rows[i];
                    row.Visible = true;
                    switch (i)
                    {
                        case 0:
                            if (activeDomain == BandedSearchRangeDomainEnum.SEGMENTED)
                            {
                                // In the segmented domain the trace row is stored as float
                                // data-point values with no distance conversion.
                                MarkerColl.SearchRange.StopDataPointValue = (float)ConvertToBaseUnits(row.Cells[BandedDataGridHelper.ColStopRange].Value.ToString());
                                MarkerColl.SearchRange.StartDataPointValue = (float)ConvertToBaseUnits(row.Cells[BandedDataGridHelper.ColStartRange].Value.ToString());
                            }
                            else
                            {
                                double stopPos = ConvertToBaseUnits(row.Cells[BandedDataGridHelper.ColStopRange].Value.ToString());
                                double startPos = ConvertToBaseUnits(row.Cells[BandedDataGridHelper.ColStartRange].Value.ToString());
                                if (terminator == Terminator.TerminatorType.DIS)
                                {
                                    stopPos = GetAppropriateTimePositionFromDistancePosition(stopPos);
                                    startPos = GetAppropriateTimePositionFromDistancePosition(startPos);
                                }
                                MarkerColl.SearchRange.StopPosition = stopPos;
                                MarkerColl.SearchRange.StartPosition = startPos;
                            }
                            break;
                        default:
                            {
                                double stopPos = ConvertToBaseUnits(row.Cells[BandedDataGridHelper.ColStopRange].Value.ToString());
                                double startPos = ConvertToBaseUnits(row.Cells[BandedDataGridHelper.ColStartRange].Value.ToString());
                                if (terminator == Terminator.TerminatorType.DIS)
                                {
                                    stopPos = GetAppropriateTimePositionFromDistancePosition(stopPos);
                                    startPos = GetAppropriateTimePositionFromDistancePosition(startPos);
                                }
                                // E.g. row 1 is written to enum value 0.
                                BandedSearchRangeEnum range = (BandedSearchRangeEnum)(i - 1);
                                activeSearchRange[range].StopPosition = stopPos;
                                activeSearchRange[range].StartPosition = startPos;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in SendSearchRangeGridViewItemsToMT() of BandedSearchRangeConfigDlg.", ex);
            }
        }

        #endregion Methods
         
        #region Event Handler      
        private void configBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Events are released first so the writes below do not fire handlers that redraw
                // rows from the model while later cells are still being read. For example, in the
                // segmented branch a new stop value would otherwise redraw row 0 before its start
                // cell is parsed.
                UnsubscribeToEvents();
                SendSearchRangeGridViewItemsToMT();
                SendMarkerGridViewItemsToMT();
                this.Close();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in configBtn_Click of BandedSearchRangeConfigDlg", ex);
            }
            finally
            {
                // Runs even when the write-back throws, so the commit flag is raised whenever OK
                // is pressed.
                this.SendCommit = true;
            }
        }
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing back, so grid edits are discarded.
            this.Close();
        }

        /// <summary>
        /// Sets the text box back to the original color.
        /// </summary>
        private void SetNormalMActiveTextBoxColor()
        {
            // Does nothing while no text box has been set.
            if (mActiveTextBox != null)
            {
                mActiveTextBox.BackColor = System.Drawing.Color.White;
                mActiveTextBox.ForeColor = System.Drawing.Color.Black;
                mActiveTextBoxColorChange = false;
            }
        }

        /// <summary>
        /// Sets the text box to the Active color.
        /// </summary>
        private void SetActiveMActiveTextBoxColor()
        {
            if (mActiveTextBox != null)
            {
                mActiveTextBox.BackColor = System.Drawing.Color.Orange;
                mActiveTextBox.ForeColor = System.Drawing.Color.Black;
                mActiveTextBoxColorChange = true;
            }
        }

        //Should always compare the two data grid a little to make sure we are still in a valid range.
        //hack to update the data grid view value now that the numeric value has changed.
        private void textboxNumericSender_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The tool strip reports a base-unit number. It is rescaled to a display prefix
                // and written into the current cell as "value prefixunit", the same form the
                // parsers read.
                NumericItemEvent tArg = (NumericItemEvent)e;
                Terminator.TerminatorPrefix tmPrefix = Terminator.TerminatorPrefix.EMPTY;
                decimal consVal = UnitConversion.ConvertToCurrentUnit(tArg.NumericVal, textboxNumericSender.TerminatorType, out tmPrefix);
                string txtVal = Convert.ToDouble(consVal).ToString(CultureInfo.InvariantCulture) + " "
                            + Terminator.TerminatorPrefixString[(int)tmPrefix] + Terminator.TerminatorTypeString[(int)textboxNumericSender.TerminatorType];

                SearchRangeGridView.CurrentCell.Value = txtVal;

                //Compare the two rows changed
                int col = SearchRangeGridView.CurrentCell.ColumnIndex;
                int row = SearchRangeGridView.CurrentCell.RowIndex;
                string name = SearchRangeGridView.Columns[col].Name;

                // Minimum gap kept between start and stop: twice the collection's current step
                // size.
                double stepSize = (2 * activeSearchRange.GetCurrentStepSize());
                double dValLeft; double dValRight; double dNewVal; double leftRet;

                // Start and stop columns are adjacent, with start to the left of stop, so col+1
                // and col-1 reach the partner cell.
                if (String.CompareOrdinal(name, BandedDataGridHelper.ColStartRange) == 0)
                {
                    dValLeft = ConvertToBaseUnits(SearchRangeGridView.Rows[row].Cells[col + 1].Value.ToString());
                    dValRight = ConvertToBaseUnits(txtVal);
                    // Editing start: here dValLeft holds the stop value and dValRight the new
                    // start. If the start reaches the stop, or comes within the gap of it, the
                    // stop is pushed to start plus gap. E.g. stop 10 MHz, new start 9.9 MHz, step
                    // 0.1 MHz: the gap is 0.2, and 9.9 + 0.2 = 10.1 > 10, so the stop becomes 10.1
                    // MHz.
                    if (dValRight >= dValLeft || dValRight + stepSize > dValLeft) //if should sub stepsize to get left.
                    {
                        dNewVal = dValRight + stepSize;
                        // For a distance trace, the pushed value goes through the distance-to-time
                        // conversion before it is formatted.
                        if (ActiveTraceDomain == MarkerTypeEnum.DISTANCE)
                        {
                            dNewVal = GetAppropriateTimePositionFromDistancePosition(dNewVal);
                        }
                        SearchRangeGridView.Rows[row].Cells[col + 1].Value = GetAppropriateRangeString(dNewVal, terminator, true);
                    }
                }
                else if (String.CompareOrdinal(name, BandedDataGridHelper.ColStopRange) == 0)
                {
                    dValLeft = ConvertToBaseUnits(SearchRangeGridView.Rows[row].Cells[col - 1].Value.ToString());
                    dValRight = ConvertToBaseUnits(txtVal);
                    // Editing stop: if the new stop reaches the start, or comes within the gap of
                    // it, the start is pulled to stop minus gap, floored at 0. E.g. start 5 MHz,
                    // new stop 5.1 MHz, gap 0.2: 5.1 - 0.2 = 4.9 < 5, so the start becomes 4.9
                    // MHz.
                    if (dValRight <= dValLeft || dValRight - stepSize < dValLeft) //if should add stepsize to get right.
                    {
                        leftRet = dValRight - stepSize;
                        if (leftRet < 0)
                        {
                            leftRet = 0;
                        }
                        if (ActiveTraceDomain == MarkerTypeEnum.DISTANCE)
                        {
                            leftRet = GetAppropriateTimePositionFromDistancePosition(leftRet);
                        }
                        SearchRangeGridView.Rows[row].Cells[col - 1].Value =GetAppropriateRangeString(leftRet, terminator, true);
                    }
                }
                // Re-seeds the strip from the cell text just written, so strip and cell show the
                // same prefix.
                UpdateTextBoxValue();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in textboxNumericSender_NumericValueChanged of BandedSearchRangeConfigDlg.", ex);
            }
        }

        /// <summary>
        /// Updates the text box values.
        /// </summary>
        private void UpdateTextBoxValue()
        {
            // Skipped while the strip is absent or disabled.
            if (textboxNumericSender == null || textBoxToolStrip == null || !textBoxToolStrip.Enabled)
                return;
            UpdateTextBox(SearchRangeGridView.CurrentCell.Value.ToString());
        }

        /// <summary>
        /// uses static text box to update the value.
        /// </summary>
        /// <param name="strValue"></param>
        private void UpdateTextBox(string strValue)
        {
            // Uses the same split as ConvertToBaseUnits, but loads the number and unit prefix into
            // the shared controller and reassigns it to the strip. A bare number with no unit
            // token keeps the previous prefix.
            string[] valarr = strValue.Split(splitter);
            int len = valarr.Length;

            if (len > 0)
            {
                if (len > 1)
                {
                    textboxNumericSender.NumericVal = Convert.ToDecimal(valarr[0]);
                    if (len > 2) // used to take care of the 1 space and 2 spaces, if use only 1 element convert to not cause index out of bound
                    {
                        valarr[1] = valarr[2];
                    }
                    if (terminator == Terminator.TerminatorType.FREQ)
                    {
                        textboxNumericSender.TerminatorPrefix = freqTermSel.decodeTerminator(valarr[1]);
                    }
                    else if (terminator == Terminator.TerminatorType.TIME)
                    {
                        textboxNumericSender.TerminatorPrefix = timeTermSel.decodeTerminator(valarr[1]);
                    }
                    else if (terminator == Terminator.TerminatorType.DIS)
                    {
                        textboxNumericSender.TerminatorPrefix = distanceTermSel.decodeTerminator(valarr[1]);
                    }
                    else if (terminator == Terminator.TerminatorType.POW)
                    {
                        textboxNumericSender.TerminatorPrefix = powerTermSel.decodeTerminator(valarr[1]);
                    }
                    else if (terminator == Terminator.TerminatorType.ABSPOW)
                    {
                        textboxNumericSender.TerminatorPrefix = absolutePowerTermSel.decodeTerminator(valarr[1]);
                    }
                    else
                    {
                        textboxNumericSender.TerminatorPrefix = unitlessTermSel.decodeTerminator(valarr[1]);
                    }
                }
                else if (len == 1)
                {
                    textboxNumericSender.NumericVal = Convert.ToDecimal(valarr[0]);
                }
                textBoxToolStrip.Controller = textboxNumericSender;
            }
        }


        /// <summary>
        /// is called whenever a cell text box is clicked.
        /// calls assignTextBoxControl to assign the value
        /// </summary>
        /// <param name="customCol"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void SetNumericTextBoxValue(CustomDataGridViewTextBoxColumn customCol, int row, int col)
        {
            // Masked cells carry no number to edit. In that case the strip is shown, given -1 and
            // hidden again, and the click goes no further.
            if (SearchRangeGridView.Rows[row].Cells[col].Value != null)
            {
                if (SearchRangeGridView.Rows[row].Cells[col].Value.ToString().Contains("XXXXXX"))
                {
                    //Should not come in here...
                    ShowHideTextStrip(true);
                    if (textBoxToolStrip != null)
                    {
                        textBoxToolStrip.NumericVal = -1;
                    }
                    ShowHideTextStrip(false);
                    return; //weird case where we should do nothing if the value starts with XXX.
                }
            }
            // Each setup loads value, unit, decimal places and limits into textboxNumericSender
            // before the strip is shown.
            switch (terminator)
            {
                case Terminator.TerminatorType.FREQ:
                    InitializeTextBoxToolStripForFreq(row, col, customCol);
                    break;
                case Terminator.TerminatorType.TIME:
                    InitializeTextBoxToolStripForTime(row, col, customCol);
                    break;
                case Terminator.TerminatorType.DIS:
                    InitializeTextBoxToolStripForDistance(row, col, customCol);
                    break;
                case Terminator.TerminatorType.ABSPOW:
                    InitializeTextBoxToolStripForPower(row, col, customCol);
                    break;
                case Terminator.TerminatorType.UNITLESS:
                    InitializeTextBoxToolStripForNumeric(row, col, customCol);
                    break;
            }
            ShowHideTextStrip(true);
        }

        private void InitializeTextBoxToolStripForFreq(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            string[] valarr = SearchRangeGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);

            textboxNumericSender.NumericVal = Convert.ToDecimal(valarr[0]);
            textboxNumericSender.TerminatorType = Terminator.TerminatorType.FREQ;
            textboxNumericSender.TerminatorPrefix = freqTermSel.decodeTerminator(valarr[1]);
            textboxNumericSender.DecimalPlaces = (UnitConversion.GetMaxDecimalPerTerminatorType(Terminator.TerminatorType.FREQ));

            // Frequency limits: the upper limit is the decimal with all 96 mantissa bits set, i.e.
            // decimal.MaxValue, and the lower limit is 0.
            AssignTextBoxControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn,
                                 new decimal(-1, -1, -1, false, 0), 0);
        }
        private void InitializeTextBoxToolStripForPower(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            string[] valarr = SearchRangeGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);

            if (SearchRangeGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                textboxNumericSender.NumericVal = Convert.ToDecimal(valarr[0]);
            }
            else
            {
                textboxNumericSender.NumericVal = new decimal(1);
            }
            textboxNumericSender.TerminatorType = Terminator.TerminatorType.ABSPOW;
            textboxNumericSender.TerminatorPrefix = Terminator.TerminatorPrefix.EMPTY;
            textboxNumericSender.DecimalPlaces = (UnitConversion.GetMaxDecimalPerTerminatorType(Terminator.TerminatorType.ABSPOW));

            // Absolute power is limited to the range -100 to 100 and has no unit prefix.
            AssignTextBoxControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn,
                                 new decimal(100), new decimal(-100));


        }
        private void InitializeTextBoxToolStripForTime(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            string[] valarr = SearchRangeGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);

            if (valarr.Length > 2)//if there are 2 spaces used, only happens when time is 1us. parse always assumes 1 space
            {
                valarr[1] = valarr[2];
            }

            textboxNumericSender.NumericVal = Convert.ToDecimal(valarr[0]);
            textboxNumericSender.TerminatorType = Terminator.TerminatorType.TIME;
            textboxNumericSender.TerminatorPrefix = timeTermSel.decodeTerminator(valarr[1]);
            textboxNumericSender.DecimalPlaces = (UnitConversion.GetMaxDecimalPerTerminatorType(Terminator.TerminatorType.TIME));

            // Time limits are decimal.MaxValue and, with the sign flag set, decimal.MinValue, so
            // negative times are accepted.
            AssignTextBoxControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn,
                                 new decimal(-1, -1, -1, false, 0), new decimal(-1, -1, -1, true, 0));


        }
        private void InitializeTextBoxToolStripForDistance(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            string[] valarr = SearchRangeGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);

            if (valarr.Length > 2)//if there are 2 spaces used, only happens when time is 1us. parse always assumes 1 space
            {
                valarr[1] = valarr[2];
            }

            textboxNumericSender.NumericVal = Convert.ToDecimal(valarr[0]);
            textboxNumericSender.TerminatorType = Terminator.TerminatorType.DIS;
            textboxNumericSender.TerminatorPrefix = distanceTermSel.decodeTerminator(valarr[1]);
            textboxNumericSender.DecimalPlaces = (UnitConversion.GetMaxDecimalPerTerminatorType(Terminator.TerminatorType.DIS));

            // Distance uses the same open limits as time.
            AssignTextBoxControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn,
                                 new decimal(-1, -1, -1, false, 0), new decimal(-1, -1, -1, true, 0));
        }
        private void InitializeTextBoxToolStripForNumeric(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            textboxNumericSender.TerminatorType = Terminator.TerminatorType.EMPTY;
            // Unitless values are whole numbers bounded by the column's MaximumVal above and 0
            // below.
            textboxNumericSender.DecimalPlaces = (0);
            if (SearchRangeGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                textboxNumericSender.NumericVal = Convert.ToDecimal(SearchRangeGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString());
            }
            else
            {
                textboxNumericSender.NumericVal = new decimal(1);
            }
            AssignTextBoxControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn,
                                   customDataGridViewTextBoxColumn.MaximumVal, 0);
        }

        private void AssignTextBoxControl(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn, decimal max, decimal min)
        {
            try
            {
                textboxNumericSender.MaximumVal = max;
                textboxNumericSender.MinimumVal = min;
                textboxNumericSender.SmallIncrement = customDataGridViewTextBoxColumn.SmallIncrement;
                textboxNumericSender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;
                textBoxToolStrip.Label = SearchRangeGridView.Columns[ColIndex].HeaderText;
                textboxNumericSender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;
                textboxNumericSender.ParamLabelVal = SearchRangeGridView.Columns[ColIndex].HeaderText;
                // Assigned last so the strip takes the controller with its limits, increments and
                // label already set.
                textBoxToolStrip.Controller = textboxNumericSender;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in AssignTextBoxControl of BandedSearchRangeConfigDlg",ex);
            }
        }

        /// <summary>
        /// Show Hide the txt strip
        /// </summary>
        /// <param name="val"></param>
        delegate void ShowHideTextDelegate(bool val);
        private void ShowHideTextStrip(bool val)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Same thread marshalling as UpdateMarkerSetupRow.
                    this.Invoke(new ShowHideTextDelegate(ShowHideTextStrip), new object[] { val });
                    return;
                }

                // Acts only on an actual change of visibility. Hiding also restores the
                // highlighted text box colors and clears the selected item.
                if (textBoxPanel.Visible != val)
                {
                    textBoxPanel.Visible = val;
                    if (!val)
                    {
                        if (mActiveTextBoxColorChange)
                        {
                            SetNormalMActiveTextBoxColor();
                        }
                        SetSelectedTextItem(false);
                  
                    }
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in ShowHideTextStrip of BandedSearchRangeConfigDlg",ex);
            }
        }

        private void SetSelectedTextItem(bool val)
        {
            if (selectedTextItem != null)
                selectedTextItem.IsSelected = val;
        }
        #region item launcher events
        private void SearchRangeGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView gridview = (DataGridView)sender;
                DataGridViewCellEventArgs args = e;
                int RowIndex = args.RowIndex;
                int Colindex = args.ColumnIndex;

                // Header clicks give a negative index and just hide the strip.
                if (RowIndex < 0 || Colindex < 0)
                {
                    ShowHideTextStrip(false);
                    return;
                }
                string strName = SearchRangeGridView.Columns[Colindex].Name;

                //determines which column was clicked, since column count is known, hard-code for simplicity.
                switch (strName.ToUpper(CultureInfo.InvariantCulture))
                {
                    case "STARTRANGECOL":
                        SetNumericTextBoxValue(StartRangeCol, RowIndex, Colindex);
                        break;
                    case "STOPRANGECOL":
                        SetNumericTextBoxValue(StopRangeCol, RowIndex, Colindex);
                        break;
                    default:
                        ShowHideTextStrip(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in SearchRangeGridView_CellClick of BandedSearchRangeConfigDlg", ex);
            }
        }



        /// <summary>
        /// Celll Content clicked, used mainly for the combo box content changed, otherwise events handled in the CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerAssignDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reloads the editing control from the cell so a combo choice shows at once.
            MarkerAssignDataGrid.RefreshEdit();
        }

        /// <summary>
        /// Cell clicked, hides the text strip and toggles the tracking check box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkerAssignDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowHideTextStrip(false);
            // Manually Handle the Check Box so we can only check it when the cell is not ReadOnly
            DataGridViewCheckBoxCell trackingCell = MarkerAssignDataGrid.CurrentCell as DataGridViewCheckBoxCell;

            // If this is the cell clicked Switch the Check State
            if (trackingCell != null && !trackingCell.ReadOnly)
            {
                // Toggles the tracking check box on a single click, treating a null value as
                // unchecked. RefreshEdit shows the new state, and NotifyCurrentCellDirty marks the
                // cell as edited.
                trackingCell.Value = ((trackingCell.Value == null || !(bool)trackingCell.Value) ? true : false);
                MarkerAssignDataGrid.RefreshEdit();
                MarkerAssignDataGrid.NotifyCurrentCellDirty(true);
            }
        }
        private void TrackingAllOnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only visible grid cells change; the markers themselves are updated on OK.
                for (int i = 0; i < MarkerAssignDataGrid.RowCount; i++)
                {
                    if (MarkerAssignDataGrid.Rows[i].Visible)
                    {
                        MarkerAssignDataGrid.Rows[i].Cells[BandedDataGridHelper.ColTracking].Value = TrackingAllOnCheckBox.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in TrackingAllOnCheckBox_CheckedChanged of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void AllTrackingOn_Click(object sender, EventArgs e)
        {
            // Setting CheckState raises CheckedChanged only when the state actually changes.
            TrackingAllOnCheckBox.CheckState = CheckState.Checked;
        }

        private void AllTrackingOff_Click(object sender, EventArgs e)
        {
            TrackingAllOnCheckBox.CheckState = CheckState.Unchecked;
        }

        private void AllTraceRangeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowHideTextStrip(false);
                for (int i = 0; i < MarkerAssignDataGrid.RowCount; i++)
                {
                    // SetRangeSel skips hidden rows, so only visible markers change.
                    SetRangeSel(i, TraceStr);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in AllTraceRangeBtn_Click of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void AllMaximumBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of these buttons passes one of the four strings listed in
                // ConfigureSearchTypeComboBox.
                SetAllToDefineSearchType("Maximum");
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in AllMaximumBtn_Click of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void AllMinimumBtn_Click(object sender, EventArgs e)
        {
            try
            {
                SetAllToDefineSearchType("Minimum");
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in AllMinimumBtn_Click of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void AllTargetBtn_Click(object sender, EventArgs e)
        {
            try
            {
                SetAllToDefineSearchType("Target");
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in AllTargetBtn_Click of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void AllPeakBtn_Click(object sender, EventArgs e)
        {
            try
            {
                SetAllToDefineSearchType("Peak");
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in AllPeakBtn_Click of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void SetAllToDefineSearchType(string type)
        {
            try
            {
                ShowHideTextStrip(false );
                for (int i = 0; i < MarkerAssignDataGrid.RowCount; i++)
                {
                    SetSearchType(i, type);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in SetAllToDefineSearchType of BandedSearchRangeConfigDlg", ex);
            }
        }

        private void SetSearchType(int row, string type)
        {
            // Hidden rows, and values missing from the item list, are ignored, which keeps the
            // combo value inside its items.
            if (MarkerAssignDataGrid.Rows[row].Visible)
            {
                DataGridViewComboBoxCell typeCell = (DataGridViewComboBoxCell)MarkerAssignDataGrid.Rows[row].Cells[BandedDataGridHelper.ColSearchType];
                if (typeCell.Items.Contains(type))
                {
                    typeCell.Value = type;
                }
            }
        }

        private void SetRangeSel(int row, string type)
        {
            // Same guards as SetSearchType, applied to the range-selection column.
            if (MarkerAssignDataGrid.Rows[row].Visible)
            {
                DataGridViewComboBoxCell typeCell = (DataGridViewComboBoxCell)MarkerAssignDataGrid.Rows[row].Cells[BandedDataGridHelper.ColRangeSel];
                if (typeCell.Items.Contains(type))
                {
                    typeCell.Value = type;
                }
            }
        }


        private void ClearAllRangesBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowHideTextStrip(false);
                // Starts at row 1, so the trace range in row 0 is left alone. Each banded range is
                // set to a formatted zero, and nothing reaches the middle tier until OK.
                for (int i = 1; i < SearchRangeGridView.Rows.Count; i++)
                {
                    DataGridViewRow row = SearchRangeGridView.Rows[i];
                    row.Visible = true;
                    row.Cells[BandedDataGridHelper.ColStartRange].Value = GetAppropriateRangeString(0, terminator, false);
                    row.Cells[BandedDataGridHelper.ColStopRange].Value = GetAppropriateRangeString(0, terminator, false);
                    row.Selected = false;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in ClearAllRangesBtn_Click of BandedSearchRangeConfigDlg", ex);
            }
        }

        #endregion item launcher events
        #endregion Event Handler

        #region Code Generated by Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SearchRangeGrpBox = new System.Windows.Forms.GroupBox();
            this.ChannelLabel = new System.Windows.Forms.Label();
            this.SearchRangeGridView = new System.Windows.Forms.DataGridView();
            this.SearchRangeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartRangeCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.StopRangeCol = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.SearchRangeStateNote = new System.Windows.Forms.Label();
            this.AllTraceRangeBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.configBtn = new System.Windows.Forms.Button();
            this.EditRangeGrpBox = new System.Windows.Forms.GroupBox();
            this.TraceLabel = new System.Windows.Forms.Label();
            this.TrackingAllOnCheckBox = new System.Windows.Forms.CheckBox();
            this.QuickActionsButtonsGroupBox = new System.Windows.Forms.GroupBox();
            this.AllTargetBtn = new System.Windows.Forms.Button();
            this.AllPeakBtn = new System.Windows.Forms.Button();
            this.AllMinimumBtn = new System.Windows.Forms.Button();
            this.AllMaximumBtn = new System.Windows.Forms.Button();
            this.MarkerAssignDataGrid = new System.Windows.Forms.DataGridView();
            this.MarkerNumCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarkerAssociatedSearchRangeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MarkerSearchTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MarkerTrackingCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.textBoxPanel = new System.Windows.Forms.Panel();
            this.textBoxToolStrip = new SolriFen.TextBoxComponents.TextBoxToolStrip();
            this.ClearAllRangesBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SearchRangeGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchRangeGridView)).BeginInit();
            this.EditRangeGrpBox.SuspendLayout();
            this.QuickActionsButtonsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MarkerAssignDataGrid)).BeginInit();
            this.textBoxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.scrollablePanel.Controls.Add(this.ClearAllRangesBtn);
            this.scrollablePanel.Controls.Add(this.textBoxPanel);
            this.scrollablePanel.Controls.Add(this.EditRangeGrpBox);
            this.scrollablePanel.Controls.Add(this.configBtn);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.SearchRangeGrpBox);
            this.scrollablePanel.Dock = System.Windows.Forms.DockStyle.None;
            this.scrollablePanel.Size = new System.Drawing.Size(872, 679);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(871, 682);
            this.toolStripContainer.Size = new System.Drawing.Size(871, 682);
            // 
            // SearchRangeGrpBox
            // 
            this.SearchRangeGrpBox.BackColor = System.Drawing.SystemColors.Control;
            this.SearchRangeGrpBox.Controls.Add(this.ChannelLabel);
            this.SearchRangeGrpBox.Controls.Add(this.SearchRangeGridView);
            this.SearchRangeGrpBox.Controls.Add(this.SearchRangeStateNote);
            this.SearchRangeGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchRangeGrpBox.Location = new System.Drawing.Point(10, 54);
            this.SearchRangeGrpBox.Name = "SearchRangeGrpBox";
            this.SearchRangeGrpBox.Size = new System.Drawing.Size(425, 542);
            this.SearchRangeGrpBox.TabIndex = 5;
            this.SearchRangeGrpBox.TabStop = false;
            this.SearchRangeGrpBox.Text = "Define Search Range ";
            // 
            // ChannelLabel
            // 
            this.ChannelLabel.AutoSize = true;
            this.ChannelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelLabel.Location = new System.Drawing.Point(139, 0);
            this.ChannelLabel.Name = "ChannelLabel";
            this.ChannelLabel.Size = new System.Drawing.Size(86, 16);
            this.ChannelLabel.TabIndex = 54;
            this.ChannelLabel.Text = "[Channel 1]";
            // 
            // SearchRangeGridView
            // 
            this.SearchRangeGridView.AllowUserToAddRows = false;
            this.SearchRangeGridView.AllowUserToDeleteRows = false;
            this.SearchRangeGridView.AllowUserToResizeColumns = false;
            this.SearchRangeGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            this.SearchRangeGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.SearchRangeGridView.ColumnHeadersHeight = 40;
            this.SearchRangeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SearchRangeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SearchRangeNum,
            this.StartRangeCol,
            this.StopRangeCol});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SearchRangeGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.SearchRangeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.SearchRangeGridView.Location = new System.Drawing.Point(13, 54);
            this.SearchRangeGridView.MultiSelect = false;
            this.SearchRangeGridView.Name = "SearchRangeGridView";
            this.SearchRangeGridView.RowHeadersVisible = false;
            this.SearchRangeGridView.RowHeadersWidth = 45;
            this.SearchRangeGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SearchRangeGridView.RowTemplate.Height = 25;
            this.SearchRangeGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SearchRangeGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SearchRangeGridView.Size = new System.Drawing.Size(401, 468);
            this.SearchRangeGridView.TabIndex = 53;
            this.SearchRangeGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SearchRangeGridView_CellClick);
            // 
            // SearchRangeNum
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SearchRangeNum.DefaultCellStyle = dataGridViewCellStyle5;
            this.SearchRangeNum.HeaderText = "Range";
            this.SearchRangeNum.MaxInputLength = 25;
            this.SearchRangeNum.Name = "SearchRangeNum";
            this.SearchRangeNum.ReadOnly = true;
            this.SearchRangeNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SearchRangeNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SearchRangeNum.Width = 80;
            // 
            // StartRangeCol
            // 
            this.StartRangeCol.HeaderText = "Start Range";
            this.StartRangeCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.StartRangeCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.StartRangeCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartRangeCol.Name = "StartRangeCol";
            this.StartRangeCol.ReadOnly = true;
            this.StartRangeCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StartRangeCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartRangeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StartRangeCol.ToolTipText = "Start value of search range";
            this.StartRangeCol.Width = 150;
            // 
            // StopRangeCol
            // 
            this.StopRangeCol.HeaderText = "Stop Range";
            this.StopRangeCol.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.StopRangeCol.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.StopRangeCol.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StopRangeCol.Name = "StopRangeCol";
            this.StopRangeCol.ReadOnly = true;
            this.StopRangeCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StopRangeCol.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StopRangeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StopRangeCol.Width = 150;
            // 
            // SearchRangeStateNote
            // 
            this.SearchRangeStateNote.AutoSize = true;
            this.SearchRangeStateNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchRangeStateNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.SearchRangeStateNote.Location = new System.Drawing.Point(6, 18);
            this.SearchRangeStateNote.Name = "SearchRangeStateNote";
            this.SearchRangeStateNote.Size = new System.Drawing.Size(331, 32);
            this.SearchRangeStateNote.TabIndex = 50;
            this.SearchRangeStateNote.Text = "Note: Trace1 pertains to the current active  trace range.\r\n            Range1..2" +
                "0 are defined per Channel.";
            // 
            // AllTraceRangeBtn
            // 
            this.AllTraceRangeBtn.BackColor = System.Drawing.Color.LightGray;
            this.AllTraceRangeBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.AllTraceRangeBtn.FlatAppearance.BorderSize = 0;
            this.AllTraceRangeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AllTraceRangeBtn.ForeColor = System.Drawing.Color.Black;
            this.AllTraceRangeBtn.Location = new System.Drawing.Point(20, 12);
            this.AllTraceRangeBtn.Name = "AllTraceRangeBtn";
            this.AllTraceRangeBtn.Size = new System.Drawing.Size(102, 48);
            this.AllTraceRangeBtn.TabIndex = 0;
            this.AllTraceRangeBtn.Text = "Set all to use Trace Range";
            this.AllTraceRangeBtn.UseVisualStyleBackColor = false;
            this.AllTraceRangeBtn.Click += new System.EventHandler(this.AllTraceRangeBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cancelBtn.Location = new System.Drawing.Point(445, 609);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(91, 35);
            this.cancelBtn.TabIndex = 19;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // configBtn
            // 
            this.configBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.configBtn.Location = new System.Drawing.Point(339, 609);
            this.configBtn.Name = "configBtn";
            this.configBtn.Size = new System.Drawing.Size(91, 35);
            this.configBtn.TabIndex = 18;
            this.configBtn.Text = "OK";
            this.configBtn.UseVisualStyleBackColor = true;
            this.configBtn.Click += new System.EventHandler(this.configBtn_Click);
            // 
            // EditRangeGrpBox
            // 
            this.EditRangeGrpBox.Controls.Add(this.TraceLabel);
            this.EditRangeGrpBox.Controls.Add(this.TrackingAllOnCheckBox);
            this.EditRangeGrpBox.Controls.Add(this.QuickActionsButtonsGroupBox);
            this.EditRangeGrpBox.Controls.Add(this.MarkerAssignDataGrid);
            this.EditRangeGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditRangeGrpBox.Location = new System.Drawing.Point(445, 57);
            this.EditRangeGrpBox.Name = "EditRangeGrpBox";
            this.EditRangeGrpBox.Size = new System.Drawing.Size(407, 539);
            this.EditRangeGrpBox.TabIndex = 22;
            this.EditRangeGrpBox.TabStop = false;
            this.EditRangeGrpBox.Text = "Assign Search Range and Settings to Markers";
            // 
            // TraceLabel
            // 
            this.TraceLabel.AutoSize = true;
            this.TraceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TraceLabel.Location = new System.Drawing.Point(284, 0);
            this.TraceLabel.Name = "TraceLabel";
            this.TraceLabel.Size = new System.Drawing.Size(71, 16);
            this.TraceLabel.TabIndex = 59;
            this.TraceLabel.Text = "[Trace 1]";
            // 
            // TrackingAllOnCheckBox
            // 
            this.TrackingAllOnCheckBox.AutoSize = true;
            this.TrackingAllOnCheckBox.Location = new System.Drawing.Point(340, 74);
            this.TrackingAllOnCheckBox.Name = "TrackingAllOnCheckBox";
            this.TrackingAllOnCheckBox.Size = new System.Drawing.Size(15, 14);
            this.TrackingAllOnCheckBox.TabIndex = 57;
            this.TrackingAllOnCheckBox.UseVisualStyleBackColor = true;
            this.TrackingAllOnCheckBox.CheckedChanged += new System.EventHandler(this.TrackingAllOnCheckBox_CheckedChanged);
            // 
            // QuickActionsButtonsGroupBox
            // 
            this.QuickActionsButtonsGroupBox.Controls.Add(this.AllTargetBtn);
            this.QuickActionsButtonsGroupBox.Controls.Add(this.AllPeakBtn);
            this.QuickActionsButtonsGroupBox.Controls.Add(this.AllTraceRangeBtn);
            this.QuickActionsButtonsGroupBox.Controls.Add(this.AllMinimumBtn);
            this.QuickActionsButtonsGroupBox.Controls.Add(this.AllMaximumBtn);
            this.QuickActionsButtonsGroupBox.Location = new System.Drawing.Point(17, 410);
            this.QuickActionsButtonsGroupBox.Name = "QuickActionsButtonsGroupBox";
            this.QuickActionsButtonsGroupBox.Size = new System.Drawing.Size(368, 120);
            this.QuickActionsButtonsGroupBox.TabIndex = 56;
            this.QuickActionsButtonsGroupBox.TabStop = false;
            // 
            // AllTargetBtn
            // 
            this.AllTargetBtn.BackColor = System.Drawing.Color.LightGray;
            this.AllTargetBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.AllTargetBtn.FlatAppearance.BorderSize = 0;
            this.AllTargetBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AllTargetBtn.ForeColor = System.Drawing.Color.Black;
            this.AllTargetBtn.Location = new System.Drawing.Point(251, 66);
            this.AllTargetBtn.Name = "AllTargetBtn";
            this.AllTargetBtn.Size = new System.Drawing.Size(102, 48);
            this.AllTargetBtn.TabIndex = 59;
            this.AllTargetBtn.Text = "Set all Search Type to Targ.";
            this.AllTargetBtn.UseVisualStyleBackColor = false;
            this.AllTargetBtn.Click += new System.EventHandler(this.AllTargetBtn_Click);
            // 
            // AllPeakBtn
            // 
            this.AllPeakBtn.BackColor = System.Drawing.Color.LightGray;
            this.AllPeakBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.AllPeakBtn.FlatAppearance.BorderSize = 0;
            this.AllPeakBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AllPeakBtn.ForeColor = System.Drawing.Color.Black;
            this.AllPeakBtn.Location = new System.Drawing.Point(137, 66);
            this.AllPeakBtn.Name = "AllPeakBtn";
            this.AllPeakBtn.Size = new System.Drawing.Size(102, 48);
            this.AllPeakBtn.TabIndex = 58;
            this.AllPeakBtn.Text = "Set all Search Type to Peak";
            this.AllPeakBtn.UseVisualStyleBackColor = false;
            this.AllPeakBtn.Click += new System.EventHandler(this.AllPeakBtn_Click);
            // 
            // AllMinimumBtn
            // 
            this.AllMinimumBtn.BackColor = System.Drawing.Color.LightGray;
            this.AllMinimumBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.AllMinimumBtn.FlatAppearance.BorderSize = 0;
            this.AllMinimumBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AllMinimumBtn.ForeColor = System.Drawing.Color.Black;
            this.AllMinimumBtn.Location = new System.Drawing.Point(251, 12);
            this.AllMinimumBtn.Name = "AllMinimumBtn";
            this.AllMinimumBtn.Size = new System.Drawing.Size(102, 48);
            this.AllMinimumBtn.TabIndex = 57;
            this.AllMinimumBtn.Text = "Set all Search Type to Min.";
            this.AllMinimumBtn.UseVisualStyleBackColor = false;
            this.AllMinimumBtn.Click += new System.EventHandler(this.AllMinimumBtn_Click);
            // 
            // AllMaximumBtn
            // 
            this.AllMaximumBtn.BackColor = System.Drawing.Color.LightGray;
            this.AllMaximumBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.AllMaximumBtn.FlatAppearance.BorderSize = 0;
            this.AllMaximumBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AllMaximumBtn.ForeColor = System.Drawing.Color.Black;
            this.AllMaximumBtn.Location = new System.Drawing.Point(137, 12);
            this.AllMaximumBtn.Name = "AllMaximumBtn";
            this.AllMaximumBtn.Size = new System.Drawing.Size(102, 48);
            this.AllMaximumBtn.TabIndex = 56;
            this.AllMaximumBtn.Text = "Set all Search Type to Max.";
            this.AllMaximumBtn.UseVisualStyleBackColor = false;
            this.AllMaximumBtn.Click += new System.EventHandler(this.AllMaximumBtn_Click);
            // 
            // MarkerAssignDataGrid
            // 
            this.MarkerAssignDataGrid.AllowUserToResizeColumns = false;
            this.MarkerAssignDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            this.MarkerAssignDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.MarkerAssignDataGrid.ColumnHeadersHeight = 40;
            this.MarkerAssignDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MarkerAssignDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MarkerNumCol,
            this.MarkerAssociatedSearchRangeCol,
            this.MarkerSearchTypeCol,
            this.MarkerTrackingCol});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.MarkerAssignDataGrid.DefaultCellStyle = dataGridViewCellStyle7;
            this.MarkerAssignDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.MarkerAssignDataGrid.Location = new System.Drawing.Point(17, 51);
            this.MarkerAssignDataGrid.MultiSelect = false;
            this.MarkerAssignDataGrid.Name = "MarkerAssignDataGrid";
            this.MarkerAssignDataGrid.RowHeadersVisible = false;
            this.MarkerAssignDataGrid.RowHeadersWidth = 45;
            this.MarkerAssignDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.MarkerAssignDataGrid.RowTemplate.Height = 25;
            this.MarkerAssignDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MarkerAssignDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MarkerAssignDataGrid.Size = new System.Drawing.Size(368, 345);
            this.MarkerAssignDataGrid.TabIndex = 54;
            this.MarkerAssignDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MarkerAssignDataGrid_CellClick);
            this.MarkerAssignDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MarkerAssignDataGrid_CellContentClick);
            // 
            // MarkerNumCol
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MarkerNumCol.DefaultCellStyle = dataGridViewCellStyle8;
            this.MarkerNumCol.HeaderText = "Mrk Num";
            this.MarkerNumCol.MaxInputLength = 2;
            this.MarkerNumCol.Name = "MarkerNumCol";
            this.MarkerNumCol.ReadOnly = true;
            this.MarkerNumCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarkerNumCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MarkerNumCol.Width = 50;
            // 
            // MarkerAssociatedSearchRangeCol
            // 
            this.MarkerAssociatedSearchRangeCol.HeaderText = "Associated Search Range";
            this.MarkerAssociatedSearchRangeCol.Items.AddRange(new object[] {
            "Trace ",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11"});
            this.MarkerAssociatedSearchRangeCol.Name = "MarkerAssociatedSearchRangeCol";
            this.MarkerAssociatedSearchRangeCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MarkerAssociatedSearchRangeCol.Width = 120;
            // 
            // MarkerSearchTypeCol
            // 
            this.MarkerSearchTypeCol.HeaderText = "Search Type";
            this.MarkerSearchTypeCol.Items.AddRange(new object[] {
            "Maximum",
            "Minimum",
            "Peak",
            "Target"});
            this.MarkerSearchTypeCol.Name = "MarkerSearchTypeCol";
            this.MarkerSearchTypeCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MarkerSearchTypeCol.Width = 118;
            // 
            // MarkerTrackingCol
            // 
            this.MarkerTrackingCol.HeaderText = "Tracking              ";
            this.MarkerTrackingCol.Name = "MarkerTrackingCol";
            this.MarkerTrackingCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarkerTrackingCol.ToolTipText = "Check to turn tracking on for the current marker.";
            this.MarkerTrackingCol.Width = 80;
            // 
            // textBoxPanel
            // 
            this.textBoxPanel.Controls.Add(this.textBoxToolStrip);
            this.textBoxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.textBoxPanel.Name = "textBoxPanel";
            this.textBoxPanel.Size = new System.Drawing.Size(868, 51);
            this.textBoxPanel.TabIndex = 4;
            this.textBoxPanel.Visible = false;
            // 
            // textBoxToolStrip
            // 
            this.textBoxToolStrip.Controller = null;
            this.textBoxToolStrip.DecimalPlaces = 2;
            this.textBoxToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxToolStrip.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxToolStrip.KeyBoardFilter = null;
            this.textBoxToolStrip.Label = "";
            this.textBoxToolStrip.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.textBoxToolStrip.Location = new System.Drawing.Point(0, 0);
            this.textBoxToolStrip.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.textBoxToolStrip.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.textBoxToolStrip.MinimumSize = new System.Drawing.Size(0, 35);
            this.textBoxToolStrip.Name = "textBoxToolStrip";
            this.textBoxToolStrip.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxToolStrip.ParamLabel = "Stop Range";
            this.textBoxToolStrip.ShowCloseButton = false;
            this.textBoxToolStrip.Size = new System.Drawing.Size(868, 51);
            this.textBoxToolStrip.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxToolStrip.Stretch = true;
            this.textBoxToolStrip.TabIndex = 0;
            this.textBoxToolStrip.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.EMPTY;
            this.textBoxToolStrip.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TIME;
            this.textBoxToolStrip.Text = "Stop Range";
            // 
            // ClearAllRangesBtn
            // 
            this.ClearAllRangesBtn.BackColor = System.Drawing.Color.LightGray;
            this.ClearAllRangesBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ClearAllRangesBtn.FlatAppearance.BorderSize = 0;
            this.ClearAllRangesBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ClearAllRangesBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearAllRangesBtn.ForeColor = System.Drawing.Color.Black;
            this.ClearAllRangesBtn.Location = new System.Drawing.Point(23, 602);
            this.ClearAllRangesBtn.Name = "ClearAllRangesBtn";
            this.ClearAllRangesBtn.Size = new System.Drawing.Size(102, 48);
            this.ClearAllRangesBtn.TabIndex = 23;
            this.ClearAllRangesBtn.Text = "Clear all Ranges";
            this.ClearAllRangesBtn.UseVisualStyleBackColor = false;
            this.ClearAllRangesBtn.Click += new System.EventHandler(this.ClearAllRangesBtn_Click);
            // 
            // BandedSearchRangeConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(871, 682);
            this.DialogName = "";
            this.Name = "BandedSearchRangeConfigDlg";
            this.Text = "Banded Search Range Configuration";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.SearchRangeGrpBox.ResumeLayout(false);
            this.SearchRangeGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchRangeGridView)).EndInit();
            this.EditRangeGrpBox.ResumeLayout(false);
            this.EditRangeGrpBox.PerformLayout();
            this.QuickActionsButtonsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MarkerAssignDataGrid)).EndInit();
            this.textBoxPanel.ResumeLayout(false);
            this.textBoxPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox SearchRangeGrpBox;
        private System.Windows.Forms.Button configBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button AllTraceRangeBtn;
        private System.Windows.Forms.Label SearchRangeStateNote;
        private System.Windows.Forms.GroupBox EditRangeGrpBox;
        private System.Windows.Forms.Panel textBoxPanel;
        private TextBoxComponents.TextBoxToolStrip textBoxToolStrip;
        /// <summary>
        /// Column order SearchRangeNum, StartRangeCol, StopRangeCol is relied on by the col+1 and
        /// col-1 partner lookups in the value-change handler.
        /// </summary>
        private System.Windows.Forms.DataGridView SearchRangeGridView;
        /// <summary>
        /// Row i corresponds to MarkerEnum value i for every read and write.
        /// </summary>
        private System.Windows.Forms.DataGridView MarkerAssignDataGrid;
        private System.Windows.Forms.GroupBox QuickActionsButtonsGroupBox;
        private System.Windows.Forms.Button AllMinimumBtn;
        private System.Windows.Forms.Button AllMaximumBtn;
        private System.Windows.Forms.CheckBox TrackingAllOnCheckBox;
        private System.Windows.Forms.Button AllPeakBtn;
        private System.Windows.Forms.Button AllTargetBtn;
        private System.Windows.Forms.Label TraceLabel;
        private System.Windows.Forms.Label ChannelLabel;
        private DataGridViewTextBoxColumn MarkerNumCol;
        private DataGridViewComboBoxColumn MarkerAssociatedSearchRangeCol;
        private DataGridViewComboBoxColumn MarkerSearchTypeCol;
        private DataGridViewCheckBoxColumn MarkerTrackingCol;
        private DataGridViewTextBoxColumn SearchRangeNum;
        /// <summary>
        /// Also supplies the increments for the numeric strip and, for unitless values, its
        /// maximum.
        /// </summary>
        private CustomDataGridViewTextBoxColumn StartRangeCol;
        private CustomDataGridViewTextBoxColumn StopRangeCol;
        private Button ClearAllRangesBtn;
    }
}
