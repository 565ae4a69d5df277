/*
 * Menu panel that edits a time-domain range through Start, Stop, Center and Span numeric items and
 * a Time/Distance display-unit toggle, tied to the active trace's time-domain setup.
 * SubscribeEvents caches that setup, hooks its unit and mode change events, then calls
 * updateLocalVariables to pull the current state. Unit changes go through the UnitType setter,
 * which relabels the items and calls a virtual range refresh. Here the refresh methods only zero
 * or copy values, and the numeric-change handlers are empty virtual hooks.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using SolriFen.MenuComponents.Menus;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public partial class TDBaseRangeSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// Backing field for UnitType; writing it directly skips the toggle, terminator and refresh
        /// work done by the setter.
        /// </summary>
        private TDDisplayUnitEnum unitType = TDDisplayUnitEnum.Time;
        /// <summary>
        /// Starts null and is assigned only in SubscribeEvents, so members that dereference it need
        /// that call first.
        /// </summary>
        private ITimeDomain timeDomainSetup = null;
        private TDModeEnum domainType = TDModeEnum.Gated;

        /// <summary>
        /// The base setter only stores the value; it triggers no item updates.
        /// </summary>
        protected virtual TDModeEnum DomainType
        {
            get { return domainType; }
            set { domainType = value; }
        }

        /// <summary>
        /// Converts a menu value to time. In Distance mode it goes through ConvertDistanceToTimeMKS
        /// with the reference plane's dielectric value. In Time mode it is returned unchanged, so
        /// 2.5 stays 2.5.
        /// </summary>
        protected double GetAppropMTUnit(double val)
        {
            double retVal = val;
            if (UnitType == TDDisplayUnitEnum.Distance)
            {
                retVal = UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            }

            return retVal;
        }

        protected ITimeDomain TimeDomainSetup
        {
            get { return timeDomainSetup; }
            set { timeDomainSetup = value; }
        }
        /// <summary>
        /// Distance maps to toggle Selection2 and Distance terminators. Any other value maps to
        /// Selection1 and Time terminators.
        /// </summary>
        protected virtual TDDisplayUnitEnum UnitType
        {
            get { return unitType; }
            set
            {
                unitType = value;

                if (unitType == TDDisplayUnitEnum.Distance)
                {
                    displayUnitTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    spanRangePE.TerminatorType = Terminator.TerminatorType.Distance;
                    startRangePE.TerminatorType = Terminator.TerminatorType.Distance;
                    stopRangePE.TerminatorType = Terminator.TerminatorType.Distance;
                    centerRangePE.TerminatorType = Terminator.TerminatorType.Distance;

                    // The refresh runs after the terminators switch, so the refreshed values are
                    // shown in the new unit.
                    UpdateDistanceRange();
                }
                else
                {
                    displayUnitTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    spanRangePE.TerminatorType = Terminator.TerminatorType.Time;
                    startRangePE.TerminatorType = Terminator.TerminatorType.Time;
                    stopRangePE.TerminatorType = Terminator.TerminatorType.Time;
                    centerRangePE.TerminatorType = Terminator.TerminatorType.Time;

                    UpdateTimeRange();
                }
            }
        }

        /// <summary>
        /// The no-argument refreshes zero all four items. The four-argument overloads write the
        /// values in Start, Stop, Center, Span order.
        /// </summary>
        protected virtual void UpdateDistanceRange()
        {
            startRangePE.DNumericVal = 0;
            stopRangePE.DNumericVal = 0;
            centerRangePE.DNumericVal = 0;
            spanRangePE.DNumericVal = 0;
        }

        protected virtual void UpdateDistanceRange(double start, double stop, double center, double span)
        {
            startRangePE.DNumericVal = start;
            stopRangePE.DNumericVal = stop;
            centerRangePE.DNumericVal = center;
            spanRangePE.DNumericVal = span;
        }

        protected virtual void UpdateTimeRange()
        {
            startRangePE.DNumericVal = 0;
            stopRangePE.DNumericVal = 0;
            centerRangePE.DNumericVal = 0;
            spanRangePE.DNumericVal = 0;
        }

        protected virtual void UpdateTimeRange(double start, double stop, double center, double span)
        {
            startRangePE.DNumericVal = start;
            stopRangePE.DNumericVal = stop;
            centerRangePE.DNumericVal = center;
            spanRangePE.DNumericVal = span;
        }

        #region Methods

        public TDBaseRangeSetupMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads TimeDomainSetup, so it must follow SubscribeEvents. DomainType is set before
        /// UnitType, whose setter runs the range refresh.
        /// </summary>
        protected override void updateLocalVariables()
        {
            DomainType = TimeDomainSetup.DomainType;
            UnitType = ActiveTrace.TimeDomain.DisplayUnitType;

            base.updateLocalVariables();
        }
        #endregion Methods

        #region Events

        /// <summary>
        /// The setup is re-read from ActiveTrace on both subscribe and unsubscribe, after the base
        /// subscription.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            TimeDomainSetup = ActiveTrace.TimeDomain;

            if (subscribe)
            {
                TimeDomainSetup.DisplayUnitTypeChangedEvent += new EventHandler<ThreeParamEventArgs<TDDisplayUnitEnum>>(TimeDomainSetup_DisplayUnitTypeChangedEvent);
                TimeDomainSetup.DomainTypeChangedEvent += new EventHandler<ThreeParamEventArgs<TDModeEnum>>(TimeDomainSetup_DomainTypeChangedEvent);
                // Current state is pulled after the handlers are attached.
                updateLocalVariables();
            }
            else
            {
                TimeDomainSetup.DisplayUnitTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<TDDisplayUnitEnum>>(TimeDomainSetup_DisplayUnitTypeChangedEvent);
                TimeDomainSetup.DomainTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<TDModeEnum>>(TimeDomainSetup_DomainTypeChangedEvent);
            }
        }

        private void TimeDomainSetup_DomainTypeChangedEvent(object sender, ThreeParamEventArgs<TDModeEnum> e)
        {
            DomainType = e.ParamValue;
        }

        private void TimeDomainSetup_DisplayUnitTypeChangedEvent(object sender, ThreeParamEventArgs<TDDisplayUnitEnum> e)
        {
            // Sending external unit changes through the setter relabels and refreshes the items.
            UnitType = e.ParamValue;
        }

        private void displayUnitTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection1 means Time and any other value means Distance. The unit is written to
                // the setup, not to UnitType.
                if (((ToggleRMenuItem)sender).ToggleValue == GUIEnum.ToggleSel.Selection1)
                    TimeDomainSetup.DisplayUnitType = TDDisplayUnitEnum.Time;
                else
                    TimeDomainSetup.DisplayUnitType = TDDisplayUnitEnum.Distance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs whether or not the assignment threw; a failure is only written to the
                // console.
                SendCommit = true;
            }
        }
        #endregion Events

        #region GUI Events
        /// <summary>
        /// Empty hooks, wired to NumericValueChanged in InitializeComponent.
        /// </summary>
        protected virtual void startRangePE_NumericValueChanged(object sender, EventArgs e) { }

        protected virtual void stopRangePE_NumericValueChanged(object sender, EventArgs e) { }

        protected virtual void centerRangePE_NumericValueChanged(object sender, EventArgs e) { }

        protected virtual void spanRangePE_NumericValueChanged(object sender, EventArgs e) { }
        #endregion
    }

}
