/*
 * Keeps a time-domain range setup menu in step with the shared range model in both directions.
 * Model change events arrive through handlers hooked up in SubscribeEvents; each one assigns a
 * private property whose setter stores the value and pushes a label or toggle state into the
 * matching menu item. User edits go the other way: the numeric and toggle handlers write to Range,
 * which is TimeDomainSetup.RangeSetup, and then set SendCommit. updateLocalVariables pulls every
 * value at once and runs right after subscribing, so the menu shows the current state before any
 * event fires. DomainType decides which items are visible for band-pass and the two low-pass
 * modes.
 */
using System;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Events;
using System.Windows.Forms;
using static SolriFen.GUIEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public partial class TDRangeSetupMenu : TDBaseRangeSetupMenu
    {
        /// <summary>
        /// Cached copies of model values; the property setters below keep each one matched to its
        /// menu item, and these initial values agree with the designer defaults (OFF, Impulse,
        /// Nominal, OFF).
        /// </summary>
        private bool phsImpulse = false;
        private TDResponseEnum response = TDResponseEnum.Impulse;
        private TDWindowShapeEnum windowShape = TDWindowShapeEnum.Nominal;
        private bool timeZoomMode = false;
        /// <summary>
        /// Has no initializer, so it starts at 0, the same as the numeric item's designer value.
        /// </summary>
        private double aliasFreeRange;
        private TDDCTerm dcTerm = TDDCTerm.AutoExtrapolate;

        /// <summary>
        /// Setting AutoExtrapolate shows a fixed label. Any other term shows Range.OtherValue
        /// formatted with its units, so that label is read from the model and not from the value
        /// being assigned.
        /// </summary>
        private TDDCTerm DcTerm
        {
            get
            {
                return dcTerm;
            }
            set
            {
                dcTerm = value;
                if (dcTerm == TDDCTerm.AutoExtrapolate)
                {
                    dcTermSub.Selection = "Auto-Extrapolate";
                }
                else
                {
                    dcTermSub.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(Range.OtherValue, Terminator.TerminatorType.A);
                }
            }
        }

        /// <summary>
        /// Only pushes the value into aliasRangePELO for display; the constructor disables that
        /// item, so the user cannot edit it there.
        /// </summary>
        private double AliasFreeRange
        {
            get
            {
                return aliasFreeRange;
            }
            set
            {
                aliasFreeRange = value;
                aliasRangePELO.DNumericVal = value;
            }
        }
        /// <summary>
        /// Only changes the ON/OFF text; the time zoom item itself stays hidden and disabled from
        /// the constructor onward.
        /// </summary>
        private bool TimeZoomMode
        {
            get
            {
                return timeZoomMode;
            }
            set
            {
                timeZoomMode = value;
                if (value)
                    timeZoomSub.Selection = "ON";
                else
                    timeZoomSub.Selection = "OFF";
            }
        }
        /// <summary>
        /// The base value is stored before visibility is changed. A mode other than the three
        /// listed leaves every item as it was, and windowShapeSub and aliasRangePELO are never
        /// touched here. In LowPassStep the later assignment wins, so the phasor impulse toggle
        /// ends hidden while the response toggle and DC term show. In LowPassImpulse it is the
        /// other way round.
        /// </summary>
        protected override TDModeEnum DomainType
        {
            get
            {
                return base.DomainType;
            }
            set
            {
                base.DomainType = value;
                switch (value)
                {
                    case TDModeEnum.BandPass:
                        phaseImpulseTO.Visible = false;
                        impulseResponseTOSeparator.Visible = false;
                        responseTO.Visible = false;
                        dcTermSub.Visible = false;
                        blankTimeZoomSub.Visible = false;
                        timeZoomSubSeparator.Visible = false;
                        break;
                    case TDModeEnum.LowPassImpulse:
                        phaseImpulseTO.Visible = true;
                        impulseResponseTOSeparator.Visible = true;
                        responseTO.Visible = false;
                        dcTermSub.Visible = false;
                        phaseImpulseTO.Visible = true;
                        blankTimeZoomSub.Visible = true;
                        timeZoomSubSeparator.Visible = true;
                        break;
                    case TDModeEnum.LowPassStep:
                        phaseImpulseTO.Visible = true;
                        impulseResponseTOSeparator.Visible = true;
                        responseTO.Visible = true;
                        dcTermSub.Visible = true;
                        phaseImpulseTO.Visible = false;
                        blankTimeZoomSub.Visible = true;
                        timeZoomSubSeparator.Visible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// True maps to Selection2, which the designer labels ON; false maps to Selection1,
        /// labelled OFF.
        /// </summary>
        private bool PhsImpulse
        {
            get
            {
                return phsImpulse;
            }
            set
            {
                phsImpulse = value;
                if (phsImpulse)
                    phaseImpulseTO.ToggleValue = ToggleSel.Selection2;
                else
                    phaseImpulseTO.ToggleValue = ToggleSel.Selection1;
            }
        }
        /// <summary>
        /// Impulse maps to Selection1; any other response value maps to Selection2, which the
        /// designer labels Step.
        /// </summary>
        private TDResponseEnum Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
                if (response == TDResponseEnum.Impulse)
                    responseTO.ToggleValue = ToggleSel.Selection1;
                else
                    responseTO.ToggleValue = ToggleSel.Selection2;
            }
        }
        /// <summary>
        /// Turns a shape into its display label. A value not listed in the switch keeps the initial
        /// "Nominal".
        /// </summary>
        private String GetAppropriateWindowShapeSelection(TDWindowShapeEnum shape)
        {
            String sel = "Nominal";
            switch (shape)
            {
                case TDWindowShapeEnum.DolphChebyshev:
                    sel = "Dolph-Chebyshev";
                    break;
                case TDWindowShapeEnum.KaiserBessel:
                    sel = "Kaiser-Bessel";
                    break;
                case TDWindowShapeEnum.LowSideLobe:
                    sel = "Low Side Lobe";
                    break;
                case TDWindowShapeEnum.MinSideLobe:
                    sel = "Min Side Lobe";
                    break;
                case TDWindowShapeEnum.Nominal:
                    sel = "Nominal";
                    break;
                case TDWindowShapeEnum.Rectangular:
                    sel = "Rectangular";
                    break;
            }
            return sel;
        }
        private TDWindowShapeEnum WindowShape
        {
            get
            {
                return windowShape;
            }
            set
            {
                windowShape = value;
                windowShapeSub.Selection = GetAppropriateWindowShapeSelection(value);
            }
        }
        /// <summary>
        /// Re-read on every access, so it always follows whatever TimeDomainSetup.RangeSetup
        /// returns at that moment. Subscribing and unsubscribing must see the same object for a
        /// handler to be removed.
        /// </summary>
        private ITimeDomainRange Range
        {
            get
            {
                return TimeDomainSetup.RangeSetup;
            }
        }

        /// <summary>
        /// Reads start, stop, center and span straight from the model, and the alias-free range
        /// from TimeDomainSetup. Metric units pick the metric distance terminator; any other unit
        /// type picks English distance, and the other update methods below make the same choice.
        /// </summary>
        protected override void UpdateDistanceRange()
        {
            startRangePE.DNumericVal = Range.Start;
            stopRangePE.DNumericVal = Range.Stop;
            centerRangePE.DNumericVal = Range.Center;
            spanRangePE.DNumericVal = Range.Span;
            if (UnitType == TDDisplayUnitEnum.Metric)
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.MetricDistance;
            }
            else
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.EnglishDistance;
            }
            aliasRangePELO.DNumericVal = TimeDomainSetup.AliasFreeRange;
        }

        /// <summary>
        /// Takes the four values from the caller, normally a range-changed event, but shows the
        /// cached AliasFreeRange rather than re-reading TimeDomainSetup.
        /// </summary>
        protected override void UpdateDistanceRange(double start, double stop, double center, double span)
        {
            startRangePE.DNumericVal = start;
            stopRangePE.DNumericVal = stop;
            centerRangePE.DNumericVal = center;
            spanRangePE.DNumericVal = span;
            if (UnitType == TDDisplayUnitEnum.Metric)
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.MetricDistance;
            }
            else
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.EnglishDistance;
            }
            aliasRangePELO.DNumericVal = AliasFreeRange;
        }

        /// <summary>
        /// Does the same as the no-argument distance update; the two differ only in the name the
        /// base class calls.
        /// </summary>
        protected override void UpdateTimeRange()
        {
            startRangePE.DNumericVal = Range.Start;
            stopRangePE.DNumericVal = Range.Stop;
            centerRangePE.DNumericVal = Range.Center;
            spanRangePE.DNumericVal = Range.Span;
            if (UnitType == TDDisplayUnitEnum.Metric)
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.MetricDistance;
            }
            else
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.EnglishDistance;
            }
            aliasRangePELO.DNumericVal = TimeDomainSetup.AliasFreeRange;
        }

        /// <summary>
        /// Rounds small positive values to a number of decimals that depends on their size. For
        /// example, 0.000123456789123 falls in the band up to 1e-2 and is rounded to 9 places,
        /// giving 0.000123457. Values above 1.0 and values at or below 1e-9, including zero and
        /// negatives, come back unchanged.
        /// </summary>
        private Double DetermineRoundingVal(Double val)
        {
            Double newVal = val;
            if (val <= 1.0e-09)
            {
                newVal = val;
            }
            else if (val <= 1.0e-05)
            {
                newVal = Math.Round(val, 12);
            }
            else if (val <= 1.0e-02)
            {
                newVal = Math.Round(val, 9);
            }
            else if (val <= 1.0)
            {
                newVal = Math.Round(val, 6);
            }
            return newVal;
        }

        /// <summary>
        /// Rounding is applied only for English units, before the four values are written into
        /// their fields.
        /// </summary>
        protected override void UpdateTimeRange(double start, double stop, double center, double span)
        {
            if (UnitType == TDDisplayUnitEnum.English)
            {
                start = DetermineRoundingVal(start);
                stop = DetermineRoundingVal(stop);
                center = DetermineRoundingVal(center);
                span = DetermineRoundingVal(span);
            }
            startRangePE.DNumericVal = start;
            stopRangePE.DNumericVal = stop;
            centerRangePE.DNumericVal = center;
            spanRangePE.DNumericVal = span;
            if (UnitType == TDDisplayUnitEnum.Metric)
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.MetricDistance;
            }
            else
            {
                aliasRangePELO.TerminatorType = Terminator.TerminatorType.EnglishDistance;
            }
            aliasRangePELO.DNumericVal = TimeDomainSetup.AliasFreeRange;
        }

        /// <summary>
        /// After the designer setup, the blank spacer item and the time zoom item are disabled, the
        /// time zoom item is kept hidden, and the alias-free range becomes display-only.
        /// </summary>
        public TDRangeSetupMenu()
        {
            InitializeComponent();
            blankTimeZoomSub.Enabled = false;
            timeZoomSub.Visible = false;
            timeZoomSub.Enabled = false;
            aliasRangePELO.Enabled = false;
        }

        /// <summary>
        /// Loads every cached value from the model through its setter, so each menu item is
        /// refreshed as well, and then lets the base class load its own values. DcTerm's label also
        /// reads Range.OtherValue.
        /// </summary>
        protected override void updateLocalVariables()
        {
            Response = Range.Response;
            PhsImpulse = Range.IsPhaseImpulse;
            WindowShape = Range.Shape;
            AliasFreeRange = TimeDomainSetup.AliasFreeRange;
            TimeZoomMode = TimeDomainSetup.TimeZoomMode;
            DcTerm = Range.DCTerm;
            base.updateLocalVariables();
        }

        /// <summary>
        /// The base class subscribes or unsubscribes its own handlers first. Removal works with
        /// freshly built delegates because delegate equality compares the target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                Range.RangeChangedEvent += new EventHandler<AC_MiddleTierPublic.SweepRangeEventArgs<double>>(Range_RangeChangedEvent);
                Range.PhaseImpulseModeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Range_PhaseImpulseModeChangedEvent);
                Range.ResponseChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TDResponseEnum>>(Range_ResponseChangedEvent);
                Range.WindowShapeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TDWindowShapeEnum>>(Range_WindowShapeChangedEvent);
                TimeDomainSetup.TimeZoomModeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomainSetup_TimeZoomModeChangedEvent);
                TimeDomainSetup.AliasFreeRangeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(TimeDomainSetup_AliasFreeRangeChangedEvent);
                Range.DCTermChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TDDCTerm>>(Range_DCTermChangedEvent);
                // Runs after the handlers are attached, so the menu starts from the current model
                // state.
                updateLocalVariables();
            }
            else
            {
                Range.RangeChangedEvent -= new EventHandler<AC_MiddleTierPublic.SweepRangeEventArgs<double>>(Range_RangeChangedEvent);
                Range.PhaseImpulseModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Range_PhaseImpulseModeChangedEvent);
                Range.ResponseChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TDResponseEnum>>(Range_ResponseChangedEvent);
                Range.WindowShapeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TDWindowShapeEnum>>(Range_WindowShapeChangedEvent);
                TimeDomainSetup.TimeZoomModeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomainSetup_TimeZoomModeChangedEvent);
                TimeDomainSetup.AliasFreeRangeChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(TimeDomainSetup_AliasFreeRangeChangedEvent);
                Range.DCTermChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TDDCTerm>>(Range_DCTermChangedEvent);
            }
        }

        void Range_DCTermChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<TDDCTerm> e)
        {
            DcTerm = e.ParamValue;
        }

        void Range_WindowShapeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<TDWindowShapeEnum> e)
        {
            WindowShape = e.ParamValue;
        }

        void TimeDomainSetup_AliasFreeRangeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            AliasFreeRange = e.ParamValue;
        }

        void TimeDomainSetup_TimeZoomModeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            TimeZoomMode = e.ParamValue;
        }

        void Range_ResponseChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<TDResponseEnum> e)
        {
            Response = e.ParamValue;
        }

        void Range_PhaseImpulseModeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            PhsImpulse = e.ParamValue;
        }

        /// <summary>
        /// Metric units go through the distance update; any other unit type goes through the time
        /// update, which is where English values get rounded. UpdateTextBox runs only after the
        /// four fields hold the new values.
        /// </summary>
        void Range_RangeChangedEvent(object sender, AC_MiddleTierPublic.SweepRangeEventArgs<double> e)
        {
            if (UnitType == TDDisplayUnitEnum.Metric)
                UpdateDistanceRange(e.Start, e.Stop, e.Center, e.Span);
            else
                UpdateTimeRange(e.Start, e.Stop, e.Center, e.Span);
            UpdateTextBox();
        }

        /// <summary>
        /// Casts the event to NumericItemEvent, converts the entered value with GetAppropMTUnit and
        /// writes it to Range.Start. A failed cast or an exception from the model is only written
        /// to the console. The finally block sets SendCommit whether or not the assignment
        /// succeeded.
        /// </summary>
        protected override void startRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ne = ((NumericItemEvent)(e));
                Range.Start = GetAppropMTUnit(ne.DNumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Follows the same pattern as the start handler, writing Range.Stop.
        /// </summary>
        protected override void stopRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ne = ((NumericItemEvent)(e));
                Range.Stop = GetAppropMTUnit(ne.DNumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Follows the same pattern, writing Range.Center.
        /// </summary>
        protected override void centerRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ne = ((NumericItemEvent)(e));
                Range.Center = GetAppropMTUnit(ne.DNumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Follows the same pattern, writing Range.Span.
        /// </summary>
        protected override void spanRangePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ne = ((NumericItemEvent)(e));
                Range.Span = GetAppropMTUnit(ne.DNumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Reads the state from the clicked toggle. Selection1, labelled OFF, turns phasor impulse
        /// off, and any other state turns it on. SendCommit is set even if the write fails.
        /// </summary>
        private void phaseImpulseTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleSel st = ((ToggleRMenuItem)sender).ToggleValue;
                if (st == ToggleSel.Selection1)
                    Range.IsPhaseImpulse = false;
                else
                    Range.IsPhaseImpulse = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 on the response toggle selects Impulse, and any other state selects Step. A
        /// failure is only written to the console.
        /// </summary>
        private void responseTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleSel st = ((ToggleRMenuItem)sender).ToggleValue;
                if (st == ToggleSel.Selection1)
                    Range.Response = TDResponseEnum.Impulse;
                else
                    Range.Response = TDResponseEnum.Step;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
    }
}
