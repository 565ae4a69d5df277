/*
 * Keeps a set of time-domain menu items in step with the active trace's time-domain setup and with
 * the current sweep state (sweep type, CW mode, harmonic sweep). Change events from those sources
 * call private property setters, which store the value and then set item selection, visibility,
 * enabled state or measurement units. Clicking a mode radio item or the display-unit toggle writes
 * the choice back to the setup object; the menu redraws only when the setup's own change events
 * come back through the subscribed handlers. TimeDomainSetup is null until SubscribeEvents runs,
 * so SubscribeEvents(true) must come before updateLocalVariables, UnitType or any handler that
 * reads the setup. InitializeComponent builds the items, and the order of its AddRange call is the
 * on-screen order.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;
    using Terminator = AC_MiddleTierPublic.Utilities.Terminator;
    using AC_MiddleTierPublic.VNAException;
    using System.Collections.Generic;

    using MTEnum = AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing;
    /// <summary>
    ///*	@class	TimeDomainMenu
    ///*	@brief	Time Domain Menu class
    /// </summary>
    public class TimeDomainMenu : BaseMenuControl
    {
        /// <summary>
        /// local unittype
        /// </summary>
        private MTEnum.TDDisplayUnitEnum unitType = MTEnum.TDDisplayUnitEnum.Time;
        /// <summary>
        /// local Time Domain object
        /// </summary>
        private ITimeDomain timeDomainSetup = null;
        /// <summary>
        /// local mode selection
        /// </summary>
        private MTEnum.TDModeEnum modeSelection = MTEnum.TDModeEnum.FreqTimeGate;
        /// <summary>
        /// local trip definition
        /// </summary>
        private MTEnum.TDTripDefinitionEnum tripDefinition = MTEnum.TDTripDefinitionEnum.OneWay;
        /// <summary>
        /// The Sweep type
        /// </summary>
        private bool isHarmonic = false;
        /// <summary>
        /// updateLocalVariables writes cwMode and sweepType directly, bypassing their setters, so
        /// that SetMenuItems runs once after all three sweep flags are loaded.
        /// </summary>
        private bool cwMode = false;
        private MTEnum.SweepTypeEnum sweepType = MTEnum.SweepTypeEnum.LINEAR;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every write goes through SetMenuItems, so a sweep-type change at once re-enables or
        /// disables the mode radio items.
        /// </summary>
        private MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set
            {
                sweepType = value;
                SetMenuItems();
            }
        }

        /// <summary>
        /// Sets the menu items visible.
        /// </summary>
        /// <param name="val">if set to <c>true</c> [val].</param>
        private void SetMenuItemsVisible(bool val)
        {
            // This changes Enabled, not Visible. With val true and no harmonic sweep, low pass is
            // disabled and the other two are enabled. With val true and a harmonic sweep, all
            // three are enabled. With val false, all three are disabled. freqNTimeGateSel is never
            // touched here, so it stays selectable.
            if (val && !isHarmonic)
            {
                timeLowPassSel.Enabled = !val;
            }
            else
            {
                timeLowPassSel.Enabled = val;
            }

            // Band pass and gated frequency follow val directly, whatever the harmonic state.
            timeBandPassSel.Enabled = val;
            freqWTimeGateSel.Enabled = val;
        }

        private void SetMenuItems()
        {
            // ccValue starts true and is cleared for segmented, custom and power sweeps, and for
            // any other sweep type when CW mode is on. For example, LINEAR with cwMode true gives
            // false, which disables low pass, band pass and gated frequency. LINEAR with cwMode
            // false and no harmonic sweep gives true, which leaves only low pass disabled.
            bool ccValue = true;
            switch (sweepType)
            {
                case MTEnum.SweepTypeEnum.SEGMENTED:
                case MTEnum.SweepTypeEnum.CUSTOM:
                case MTEnum.SweepTypeEnum.POWER:
                    ccValue = false;
                    break;
                // CW shares the default branch, so a CW sweep type alone does not disable
                // anything; only the cwMode flag does.
                case MTEnum.SweepTypeEnum.CW:
                default:
                    if (cwMode)
                        ccValue = false;
                    break;
            }
            SetMenuItemsVisible(ccValue);
        }
        private bool CwMode
        {
            get { return cwMode; }
            set
            {
                // The setter re-runs the sweep-type check because CW mode can disable the mode
                // items on its own.
                cwMode = value;
                SetMenuItems();
            }
        }
        private bool IsHarmonic
        {
            get { return isHarmonic; }
            set
            {
                // Harmonic state only changes whether low pass is enabled, and it needs the full
                // recompute because that depends on the sweep type too.
                isHarmonic = value;
                SetMenuItems();
            }
        }

        /// <summary>
        /// Gets or sets the trip definition.
        /// </summary>
        /// <value>The trip definition.</value>
        private MTEnum.TDTripDefinitionEnum TripDefinition
        {
            get { return tripDefinition; }
            set
            {
                tripDefinition = value;
                // Maps the enum to the text shown on the trip definition item. A value outside
                // these three cases still updates the field but leaves the previous text shown.
                switch (tripDefinition)
                {
                    case MTEnum.TDTripDefinitionEnum.Auto:
                        tripDefinitionSub.Selection = "Auto";
                        break;
                    case MTEnum.TDTripDefinitionEnum.OneWay:
                        tripDefinitionSub.Selection = "One-Way";
                        break;
                    case MTEnum.TDTripDefinitionEnum.RoundTrip:
                        tripDefinitionSub.Selection = "Round-Trip";
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the alias free range.
        /// </summary>
        /// <value>The alias free range.</value>
        double aliasFreeRange = 0.0;
        private double AliasFreeRange
        {
            get { return aliasFreeRange; }
            set
            {
                // The numeric item is updated straight away, so the backing field and the
                // displayed alias-free range always agree after a set.
                aliasFreeRange = value;
                aliasFreeLOPE.DNumericVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the impulse.
        /// </summary>
        /// <value>The width of the impulse.</value>
        double impulseWidth = 0.0;
        private double ImpulseWidth
        {
            get { return impulseWidth; }
            set
            {
                // Like AliasFreeRange, the setter pushes the value into impulseWidthLO so the
                // shown number follows every ImpulseWidth event.
                impulseWidth = value;
                impulseWidthLO.DNumericVal = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        private MTEnum.TDDisplayUnitEnum UnitType
        {
            get { return unitType; }
            set
            {
                unitType = value;
                // Distance selects the second toggle state and switches both numeric items to
                // length units. Any other unit shows Time and uses time units.
                if (unitType == MTEnum.TDDisplayUnitEnum.Distance)
                {
                    displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    aliasFreeLOPE.TerminatorType = Terminator.TerminatorType.LENGTH;
                    impulseWidthLO.TerminatorType = Terminator.TerminatorType.LENGTH;
                }
                else
                {
                    displayTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    aliasFreeLOPE.TerminatorType = Terminator.TerminatorType.TIME;
                    impulseWidthLO.TerminatorType = Terminator.TerminatorType.TIME;
                }
                // After the units change, both values are read again from the setup so the numbers
                // shown match the new unit. This throws if SubscribeEvents has not yet assigned
                // TimeDomainSetup.
                AliasFreeRange = TimeDomainSetup.AliasFreeRange;
                ImpulseWidth = TimeDomainSetup.ImpulseWidth;
            }
        }

        /// <summary>
        /// Gets or sets the time domain setup.
        /// </summary>
        /// <value>The time domain setup.</value>
        private ITimeDomain TimeDomainSetup
        {
            // Assigned only by SubscribeEvents from ActiveTrace.TimeDomain and read by the
            // setters, handlers and click handlers.
            get { return timeDomainSetup; }
            set { timeDomainSetup = value; }
        }

        /// <summary>
        /// Gets or sets the mode selection.
        /// </summary>
        /// <value>The mode selection.</value>
        private MTEnum.TDModeEnum ModeSelection
        {
            get { return modeSelection; }
            set
            {
                // The field is stored first, so ModeSelection already returns the new mode while
                // SetDomainTypeSelection updates the items.
                modeSelection = value;
                SetDomainTypeSelection(value);
            }
        }
        /// <summary>
        /// Selects the domain type item and updates the dependent menu items.
        /// </summary>
        /// <param name="mode"></param>
        private void SetDomainTypeSelection(MTEnum.TDModeEnum mode)
        {
            // Sets ActiveItem on the matching radio item. A mode outside the four cases highlights
            // nothing but still runs the visibility and enable logic below.
            switch (mode)
            {
                case MTEnum.TDModeEnum.FreqNoGate:
                    freqNTimeGateSel.ActiveItem = true;
                    break;
                case MTEnum.TDModeEnum.FreqTimeGate:
                    freqWTimeGateSel.ActiveItem = true;
                    break;
                case MTEnum.TDModeEnum.TimeBandPass:
                    timeBandPassSel.ActiveItem = true;
                    break;
                case MTEnum.TDModeEnum.TimeLow:
                    timeLowPassSel.ActiveItem = true;
                    break;
            }

            // Impulse width and its two separators appear only for the time modes (band pass and
            // low pass) and are hidden for both frequency modes.
            if ((mode == MTEnum.TDModeEnum.FreqNoGate ||
                  mode == MTEnum.TDModeEnum.FreqTimeGate))
            {
                impulseWidthLO.Visible = false;
                impulseWidthLOSeparator.Visible = false;
                impulseWidthGrpSeparator.Visible = false;
            }
            else
            {
                impulseWidthLO.Visible = true;
                impulseWidthLOSeparator.Visible = true;
                impulseWidthGrpSeparator.Visible = true;
            }

            // Only the ungated frequency mode locks out display unit, range, gate and trip
            // definition; gated frequency keeps them available along with the time modes.
            if ((mode != MTEnum.TDModeEnum.FreqNoGate))
            { // provide access for ALL modes to menu items EXCEPT for "Freq with No Gate"
                displayTypeTO.Enabled = true;
                rangeSetupSub.Enabled = true;
                gateSetupSub.Enabled = true;
                tripDefinitionSub.Enabled = true;
            }
            else
            {    // mode selection == MTEnum.TDModeEnum.FreqNoGate
                displayTypeTO.Enabled = false;
                rangeSetupSub.Enabled = false;
                gateSetupSub.Enabled = false;
                tripDefinitionSub.Enabled = false;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeDomainMenu"/> class.
        /// </summary>
        public TimeDomainMenu()
        {
            // The labels set after InitializeComponent replace the designer text with two-line
            // titles. Both numeric items are disabled here, so they show values without taking
            // input from this menu.
            InitializeComponent();

            // set radio button titles in two lines
            freqWTimeGateSel.ParamLabel = "Frequency, with" + Environment.NewLine + "Time Gate";
            freqNTimeGateSel.ParamLabel = "Frequency, with" + Environment.NewLine + "No Time Gate";
            aliasFreeLOPE.Enabled = false;
            impulseWidthLO.Enabled = false;

            // The top group line is hidden, so the mode group starts directly with the ungated
            // frequency item.
            startTimeDomainSelGroup.Visible = false;
        }

        /// <summary>
        /// Updates the local variables from the interface.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Reads the current sweep state straight from the application object, then applies it
            // once through SetMenuItems.
            sweepType = CurrentApp.SweepType;
            cwMode = CurrentApp.LinearFrequencySweep.CwMode.IsCwOn;
            isHarmonic = CurrentApp.LinearFrequencySweep.Frequency.IsHarmonicSweep;
            SetMenuItems();

            // UnitType goes first because its setter also reloads the alias-free range and impulse
            // width from the setup. All three reads need TimeDomainSetup to be non-null.
            UnitType = TimeDomainSetup.DisplayUnitType;
            ModeSelection = TimeDomainSetup.DomainType;
            TripDefinition = TimeDomainSetup.TripDefinition;

            base.updateLocalVariables();
        }

        /// <summary>
        /// Handles the sub click.
        /// </summary>
        /// <param name="item">The item.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Only radio SubRMenuItems, which are the four mode choices, are handled here; every
            // other item, including the submenu links, goes to the base class.
            if ((item is SubRMenuItem) && (item.IsRadio == true))
            {
                string senderName = item.Name;
                // Starting from the current mode means a radio item whose name is not listed
                // writes the unchanged mode back to the setup.
                MTEnum.TDModeEnum mode = ModeSelection;
                try
                {
                    // The case labels must match the Name values set in InitializeComponent;
                    // renaming an item without changing its case here leaves that radio item
                    // without effect.
                    switch (senderName)
                    {
                        case "freqNTimeGateSel":
                            mode = MTEnum.TDModeEnum.FreqNoGate;
                            break;
                        case "freqWTimeGateSel":
                            mode = MTEnum.TDModeEnum.FreqTimeGate;
                            break;
                        case "timeBandPassSel":
                            mode = MTEnum.TDModeEnum.TimeBandPass;
                            break;
                        case "timeLowPassSel":
                            mode = MTEnum.TDModeEnum.TimeLow;
                            break;
                    }
                    // The menu is not redrawn here; the highlight and dependent items change only
                    // when DomainTypeChangedEvent calls ModeSelection.
                    TimeDomainSetup.DomainType = mode;
                }
                catch (VNAArgumentException ex)
                {
                    // An argument rejection from the setup is shown to the user as a "Not Allowed"
                    // box, while any other exception is only logged.
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Exception caught in TimeDomainMenu.cs", ex);
                }
                finally
                {
                    // A commit is requested after every radio click, including one whose setup
                    // call threw.
                    SendCommit = true;
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        /// <summary>
        /// Subscribes and unsubscribes the events.
        /// </summary>
        /// <param name="subscribe">if set to <c>true</c> [subscribe].</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The setup is fetched again from the active trace on both subscribe and unsubscribe,
            // so unsubscribing detaches from whichever trace is active at that moment.
            TimeDomainSetup = ActiveTrace.TimeDomain;
            if (subscribe)
            {
                TimeDomainSetup.DisplayUnitTypeChangedEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.TDDisplayUnitEnum>>(TimeDomainSetup_DisplayUnitTypeChangedEvent);
                TimeDomainSetup.DomainTypeChangedEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomainSetup_DomainTypeChangedEvent);
                TimeDomainSetup.TripDefinitionChangedEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.TDTripDefinitionEnum>>(TimeDomainSetup_TripDefinitionChangedEvent);
                TimeDomainSetup.ImpulseWidthChangedEvent += new System.EventHandler<ThreeParamEventArgs<double>>(TimeDomainSetup_ImpulseWidthChangedEvent);
                CurrentApp.LinearFrequencySweep.CwMode.CwModeEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                CurrentApp.LinearFrequencySweep.Frequency.IsHarmonicSweepChangeEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(Frequency_IsHarmonicSweepChangeEvent);

                CurrentApp.SweepTypeChangeEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);

                // Pulls the current state once after attaching, so the menu is correct even before
                // any change event fires.
                updateLocalVariables();
            }
            else
            {
                // Removing a newly built delegate works because .NET delegates compare equal when
                // their target and method match.
                TimeDomainSetup.DisplayUnitTypeChangedEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.TDDisplayUnitEnum>>(TimeDomainSetup_DisplayUnitTypeChangedEvent);
                TimeDomainSetup.DomainTypeChangedEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomainSetup_DomainTypeChangedEvent);
                TimeDomainSetup.TripDefinitionChangedEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.TDTripDefinitionEnum>>(TimeDomainSetup_TripDefinitionChangedEvent);
                TimeDomainSetup.ImpulseWidthChangedEvent -= new System.EventHandler<ThreeParamEventArgs<double>>(TimeDomainSetup_ImpulseWidthChangedEvent);
                CurrentApp.LinearFrequencySweep.CwMode.CwModeEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                CurrentApp.LinearFrequencySweep.Frequency.IsHarmonicSweepChangeEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(Frequency_IsHarmonicSweepChangeEvent);
                CurrentApp.SweepTypeChangeEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }
        }

        /// <summary>
        /// Covers for the toggling between the sweep types
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            // Each handler below passes ParamValue to the matching private property, whose setter
            // does the item updates.
            SweepType = e.ParamValue;
        }

        /// <summary>
        /// Timedomains the setup_ impulse width changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AC_MiddleTierPublic.ThreeParamEventArgs&lt;System.Double&gt;"/> instance containing the event data.</param>
        void TimeDomainSetup_ImpulseWidthChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // Only the number shown changes; the unit stays as UnitType last set it.
            ImpulseWidth = e.ParamValue;
        }

        /// <summary>
        /// Timedomains the setup_ trip definition changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AC_MiddleTierPublic.ThreeParamEventArgs&lt;AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum&gt;"/> instance containing the event data.</param>
        void TimeDomainSetup_TripDefinitionChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDTripDefinitionEnum> e)
        {
            TripDefinition = e.ParamValue;
        }

        /// <summary>
        /// Handles the DomainTypeChangedEvent event of the TimeDomainSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="modeType">Type of the mode.</param>

        private void TimeDomainSetup_DomainTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDModeEnum> modeType)
        {
            // Keeps the radio highlight and dependent items in step with mode changes made
            // elsewhere, including those made by HandleSubClick.
            ModeSelection = modeType.ParamValue;
        }

        /// <summary>
        /// Handles the DisplayUnitTypeChangedEvent event of the TimeDomainSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="unit">The unit.</param>
        private void TimeDomainSetup_DisplayUnitTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDDisplayUnitEnum> unit)
        {
            UnitType = unit.ParamValue;
        }

        /// <summary>
        /// Cwmodes the cw mode event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AC_MiddleTierPublic.ThreeParamEventArgs&lt;System.Boolean&gt;"/> instance containing the event data.</param>
        private void CwMode_CwModeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // CwMode's setter re-runs SetMenuItems, so turning CW on disables the three mode
            // items.
            CwMode = e.ParamValue;
        }

        /// <summary>
        /// Handles the IsHarmonicSweepChangeEvent event of the Frequency control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void Frequency_IsHarmonicSweepChangeEvent(object sender, ThreeParamEventArgs<bool> state)
        {
            // Only the low-pass item's enabled state depends on this value.
            IsHarmonic = state.ParamValue;
        }

        /// <summary>
        /// Handles the Click event of the displayTypeTO control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void displayTypeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to ToggleRMenuItem, so this handler is only valid on the
                // display unit toggle. Selection1 maps to Time and any other state to Distance.
                GUIEnum.ToggleSel unitSelection = ((ToggleRMenuItem)sender).ToggleValue;
                if (unitSelection == GUIEnum.ToggleSel.Selection1)
                    TimeDomainSetup.DisplayUnitType = MTEnum.TDDisplayUnitEnum.Time;
                else
                    TimeDomainSetup.DisplayUnitType = MTEnum.TDDisplayUnitEnum.Distance;
            }
            catch (Exception ex)
            {
                // A failure is only written to the console; the toggle shows its new state until
                // DisplayUnitTypeChangedEvent calls UnitType.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // As with the mode radio items, a commit is requested whether or not the setup
                // accepted the unit.
                SendCommit = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it exists; the base class
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of items in AddRange sets their on-screen order. Time zoom and alias-free
        /// range, with their separators, start hidden, and only the ungated frequency item starts
        /// radio-selected.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.displayTypeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startTimeDomainSelGroup = new SolriFen.MenuComponents.GroupSeparator();
            this.freqWTimeGateSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.freqWTimeGateSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeLowPassSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.timeLowPassSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeBandPassSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.timeBandPassSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.endTimeDomainSelGroup = new SolriFen.MenuComponents.GroupSeparator();
            this.rangeSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.rangeSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gateSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.gateSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.impulseWidthLO = new SolriFen.MenuComponents.NumericRMenuItem();
            this.impulseWidthLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.impulseWidthGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.timeZoomMode = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.timeZoomModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aliasFreeLOPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.aliasFreeLOPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tripDefinitionSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tripDefinitionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.freqNTimeGateSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.freqNTimeGateSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Domain";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startTimeDomainSelGroup,
            this.freqNTimeGateSel,
            this.freqNTimeGateSelSeparator,
            this.freqWTimeGateSel,
            this.freqWTimeGateSelSeparator,
            this.timeLowPassSel,
            this.timeLowPassSelSeparator,
            this.timeBandPassSel,
            this.timeBandPassSelSeparator,
            this.endTimeDomainSelGroup,
            this.impulseWidthLO,
            this.impulseWidthLOSeparator,
            this.impulseWidthGrpSeparator,
            this.displayTypeTO,
            this.displayTypeTOSeparator,
            this.tripDefinitionSub,
            this.tripDefinitionSubSeparator,
            this.rangeSetupSub,
            this.rangeSetupSubSeparator,
            this.gateSetupSub,
            this.gateSetupSubSeparator,
            this.aliasFreeLOPE,
            this.aliasFreeLOPESeparator,
            this.timeZoomMode,
            this.timeZoomModeSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 757);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 586);
            // 
            // displayTypeTO
            // 
            this.displayTypeTO.ActiveItem = false;
            this.displayTypeTO.AutoSize = false;
            this.displayTypeTO.HasAssociatedTable = false;
            this.displayTypeTO.Name = "displayTypeTO";
            this.displayTypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayTypeTO.ParamLabel = "Display Unit";
            this.displayTypeTO.RadioGroupName = null;
            this.displayTypeTO.RadioSelected = false;
            this.displayTypeTO.Rollover = false;
            this.displayTypeTO.ShowChecked = false;
            this.displayTypeTO.ShowHasSubMenu = false;
            this.displayTypeTO.Size = new System.Drawing.Size(198, 58);
            this.displayTypeTO.SubMenuName = null;
            this.displayTypeTO.TableName = null;
            this.displayTypeTO.Text = "Display Unit";
            this.displayTypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayTypeTO.ToggleSel1 = "Time";
            this.displayTypeTO.ToggleSel2 = "Distance";
            this.displayTypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayTypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.displayTypeTO.ToolTipText = "Toggle the display unit [time/distance].";
            this.displayTypeTO.Click += new System.EventHandler(this.displayTypeTO_Click);
            // 
            // displayTypeTOSeparator
            // 
            this.displayTypeTOSeparator.Name = "displayTypeTOSeparator";
            this.displayTypeTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // startTimeDomainSelGroup
            // 
            this.startTimeDomainSelGroup.LineColor = System.Drawing.Color.DarkBlue;
            this.startTimeDomainSelGroup.Name = "startTimeDomainSelGroup";
            this.startTimeDomainSelGroup.Size = new System.Drawing.Size(179, 6);
            // 
            // freqWTimeGateSel
            // 
            this.freqWTimeGateSel.ActiveItem = false;
            this.freqWTimeGateSel.AutoSize = false;
            this.freqWTimeGateSel.HasAssociatedTable = false;
            this.freqWTimeGateSel.IsRadio = true;
            this.freqWTimeGateSel.Name = "freqWTimeGateSel";
            this.freqWTimeGateSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.freqWTimeGateSel.ParamLabel = "Freq With Time Gate";
            this.freqWTimeGateSel.RadioGroupName = "TimeDomainSelGroup";
            this.freqWTimeGateSel.RadioSelected = false;
            this.freqWTimeGateSel.Rollover = false;
            this.freqWTimeGateSel.ShowChecked = false;
            this.freqWTimeGateSel.ShowHasSubMenu = false;
            this.freqWTimeGateSel.Size = new System.Drawing.Size(198, 58);
            this.freqWTimeGateSel.SubMenuName = null;
            this.freqWTimeGateSel.TableName = null;
            this.freqWTimeGateSel.Text = "Freq With Time Gate";
            this.freqWTimeGateSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.freqWTimeGateSel.ToolTipText = "Select Frequency with Gating.";
            // 
            // freqWTimeGateSelSeparator
            // 
            this.freqWTimeGateSelSeparator.Name = "freqWTimeGateSelSeparator";
            this.freqWTimeGateSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // timeLowPassSel
            // 
            this.timeLowPassSel.ActiveItem = false;
            this.timeLowPassSel.AutoSize = false;
            this.timeLowPassSel.HasAssociatedTable = false;
            this.timeLowPassSel.IsRadio = true;
            this.timeLowPassSel.Name = "timeLowPassSel";
            this.timeLowPassSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeLowPassSel.ParamLabel = "Time, Low Pass";
            this.timeLowPassSel.RadioGroupName = "TimeDomainSelGroup";
            this.timeLowPassSel.RadioSelected = false;
            this.timeLowPassSel.Rollover = false;
            this.timeLowPassSel.ShowChecked = false;
            this.timeLowPassSel.ShowHasSubMenu = false;
            this.timeLowPassSel.Size = new System.Drawing.Size(198, 58);
            this.timeLowPassSel.SubMenuName = null;
            this.timeLowPassSel.TableName = null;
            this.timeLowPassSel.Text = "Time, Low Pass";
            this.timeLowPassSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timeLowPassSel.ToolTipText = "Select Time Low Pass. Requires Harmonic Sweep.";
            // 
            // timeLowPassSelSeparator
            // 
            this.timeLowPassSelSeparator.Name = "timeLowPassSelSeparator";
            this.timeLowPassSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // timeBandPassSel
            // 
            this.timeBandPassSel.ActiveItem = false;
            this.timeBandPassSel.AutoSize = false;
            this.timeBandPassSel.HasAssociatedTable = false;
            this.timeBandPassSel.IsRadio = true;
            this.timeBandPassSel.Name = "timeBandPassSel";
            this.timeBandPassSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeBandPassSel.ParamLabel = "Time, Band Pass";
            this.timeBandPassSel.RadioGroupName = "TimeDomainSelGroup";
            this.timeBandPassSel.RadioSelected = false;
            this.timeBandPassSel.Rollover = false;
            this.timeBandPassSel.ShowChecked = false;
            this.timeBandPassSel.ShowHasSubMenu = false;
            this.timeBandPassSel.Size = new System.Drawing.Size(198, 58);
            this.timeBandPassSel.SubMenuName = null;
            this.timeBandPassSel.TableName = null;
            this.timeBandPassSel.Text = "Time, Band Pass";
            this.timeBandPassSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timeBandPassSel.ToolTipText = "Select Time Band Pass";
            // 
            // timeBandPassSelSeparator
            // 
            this.timeBandPassSelSeparator.Name = "timeBandPassSelSeparator";
            this.timeBandPassSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // endTimeDomainSelGroup
            // 
            this.endTimeDomainSelGroup.LineColor = System.Drawing.Color.DarkBlue;
            this.endTimeDomainSelGroup.Name = "endTimeDomainSelGroup";
            this.endTimeDomainSelGroup.Size = new System.Drawing.Size(179, 6);
            // 
            // rangeSetupSub
            // 
            this.rangeSetupSub.ActiveItem = false;
            this.rangeSetupSub.AutoSize = false;
            this.rangeSetupSub.HasAssociatedTable = false;
            this.rangeSetupSub.Name = "rangeSetupSub";
            this.rangeSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rangeSetupSub.ParamLabel = "Range Setup";
            this.rangeSetupSub.RadioGroupName = null;
            this.rangeSetupSub.RadioSelected = false;
            this.rangeSetupSub.Rollover = false;
            this.rangeSetupSub.ShowChecked = false;
            this.rangeSetupSub.ShowHasSubMenu = true;
            this.rangeSetupSub.Size = new System.Drawing.Size(198, 58);
            this.rangeSetupSub.SubMenuName = "TDRangeSetupMenu";
            this.rangeSetupSub.TableName = null;
            this.rangeSetupSub.Text = "Range Setup";
            this.rangeSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rangeSetupSub.ToolTipText = "Edit the range setup.";
            // 
            // rangeSetupSubSeparator
            // 
            this.rangeSetupSubSeparator.Name = "rangeSetupSubSeparator";
            this.rangeSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // gateSetupSub
            // 
            this.gateSetupSub.ActiveItem = false;
            this.gateSetupSub.AutoSize = false;
            this.gateSetupSub.HasAssociatedTable = false;
            this.gateSetupSub.Name = "gateSetupSub";
            this.gateSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gateSetupSub.ParamLabel = "Gate Setup";
            this.gateSetupSub.RadioGroupName = null;
            this.gateSetupSub.RadioSelected = false;
            this.gateSetupSub.Rollover = false;
            this.gateSetupSub.ShowChecked = false;
            this.gateSetupSub.ShowHasSubMenu = true;
            this.gateSetupSub.Size = new System.Drawing.Size(198, 58);
            this.gateSetupSub.SubMenuName = "TDGateSetupMenu";
            this.gateSetupSub.TableName = null;
            this.gateSetupSub.Text = "Gate Setup";
            this.gateSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.gateSetupSub.ToolTipText = "Edit the gate setup";
            // 
            // gateSetupSubSeparator
            // 
            this.gateSetupSubSeparator.Name = "gateSetupSubSeparator";
            this.gateSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // impulseWidthLO
            // 
            this.impulseWidthLO.ActiveItem = false;
            this.impulseWidthLO.AutoSize = false;
            this.impulseWidthLO.DecimalPlaces = 4;
            this.impulseWidthLO.DecimalPlacesStr = "N4";
            this.impulseWidthLO.DielectricVal = 1.000649D;
            this.impulseWidthLO.DNumericVal = 0D;
            this.impulseWidthLO.Enabled = false;
            this.impulseWidthLO.HasAssociatedTable = false;
            this.impulseWidthLO.LabelTrailingString = "";
            this.impulseWidthLO.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.impulseWidthLO.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.impulseWidthLO.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.impulseWidthLO.Name = "impulseWidthLO";
            this.impulseWidthLO.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.impulseWidthLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impulseWidthLO.ParamLabel = "Impulse Width[3dB]";
            this.impulseWidthLO.ParamLabelVal = "";
            this.impulseWidthLO.PreceedingString = "";
            this.impulseWidthLO.RadioGroupName = null;
            this.impulseWidthLO.RadioSelected = false;
            this.impulseWidthLO.Rollover = false;
            this.impulseWidthLO.ShowChecked = false;
            this.impulseWidthLO.ShowHasSubMenu = false;
            this.impulseWidthLO.Size = new System.Drawing.Size(198, 58);
            this.impulseWidthLO.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.impulseWidthLO.SubMenuName = null;
            this.impulseWidthLO.TableName = null;
            this.impulseWidthLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MILLI;
            this.impulseWidthLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.LENGTH;
            this.impulseWidthLO.Text = "Impulse Width[3dB]";
            this.impulseWidthLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.impulseWidthLO.ToolTipText = "This is based on a 3dB width.";
            this.impulseWidthLO.TrailingString = "";
            // 
            // impulseWidthLOSeparator
            // 
            this.impulseWidthLOSeparator.Name = "impulseWidthLOSeparator";
            this.impulseWidthLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // impulseWidthGrpSeparator
            // 
            this.impulseWidthGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.impulseWidthGrpSeparator.Name = "impulseWidthGrpSeparator";
            this.impulseWidthGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // timeZoomMode
            // 
            this.timeZoomMode.ActiveItem = false;
            this.timeZoomMode.AutoSize = false;
            this.timeZoomMode.HasAssociatedTable = false;
            this.timeZoomMode.Name = "timeZoomMode";
            this.timeZoomMode.NeedRedraw = true;
            this.timeZoomMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeZoomMode.ParamLabel = "Time Zoom";
            this.timeZoomMode.RadioGroupName = null;
            this.timeZoomMode.RadioSelected = false;
            this.timeZoomMode.Rollover = false;
            this.timeZoomMode.Selection = "OFF";
            this.timeZoomMode.ShowChecked = false;
            this.timeZoomMode.ShowHasSubMenu = true;
            this.timeZoomMode.Size = new System.Drawing.Size(198, 58);
            this.timeZoomMode.SubMenuName = "TDTimeZoomMenu";
            this.timeZoomMode.TableName = null;
            this.timeZoomMode.Text = "Time Zoom";
            this.timeZoomMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timeZoomMode.Visible = false;
            // 
            // timeZoomModeSeparator
            // 
            this.timeZoomModeSeparator.Name = "timeZoomModeSeparator";
            this.timeZoomModeSeparator.Size = new System.Drawing.Size(179, 6);
            this.timeZoomModeSeparator.Visible = false;
            // 
            // aliasFreeLOPE
            // 
            this.aliasFreeLOPE.ActiveItem = false;
            this.aliasFreeLOPE.AutoSize = false;
            this.aliasFreeLOPE.DecimalPlaces = 4;
            this.aliasFreeLOPE.DecimalPlacesStr = "N4";
            this.aliasFreeLOPE.DielectricVal = 1.000649D;
            this.aliasFreeLOPE.DNumericVal = 0D;
            this.aliasFreeLOPE.HasAssociatedTable = false;
            this.aliasFreeLOPE.LabelTrailingString = "";
            this.aliasFreeLOPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.aliasFreeLOPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.aliasFreeLOPE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.aliasFreeLOPE.Name = "aliasFreeLOPE";
            this.aliasFreeLOPE.NeedRedraw = true;
            this.aliasFreeLOPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aliasFreeLOPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.aliasFreeLOPE.ParamLabel = "Alias Free Range";
            this.aliasFreeLOPE.ParamLabelVal = "";
            this.aliasFreeLOPE.PreceedingString = "";
            this.aliasFreeLOPE.RadioGroupName = null;
            this.aliasFreeLOPE.RadioSelected = false;
            this.aliasFreeLOPE.Rollover = false;
            this.aliasFreeLOPE.ShowChecked = false;
            this.aliasFreeLOPE.ShowHasSubMenu = false;
            this.aliasFreeLOPE.Size = new System.Drawing.Size(198, 58);
            this.aliasFreeLOPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aliasFreeLOPE.SubMenuName = null;
            this.aliasFreeLOPE.TableName = null;
            this.aliasFreeLOPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MILLI;
            this.aliasFreeLOPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TIME;
            this.aliasFreeLOPE.Text = "Alias Free Range";
            this.aliasFreeLOPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.aliasFreeLOPE.TrailingString = "";
            this.aliasFreeLOPE.Visible = false;
            // 
            // aliasFreeLOPESeparator
            // 
            this.aliasFreeLOPESeparator.Name = "aliasFreeLOPESeparator";
            this.aliasFreeLOPESeparator.Size = new System.Drawing.Size(179, 6);
            this.aliasFreeLOPESeparator.Visible = false;
            // 
            // tripDefinitionSubSeparator
            // 
            this.tripDefinitionSubSeparator.Name = "tripDefinitionSubSeparator";
            this.tripDefinitionSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // tripDefinitionSub
            // 
            this.tripDefinitionSub.ActiveItem = false;
            this.tripDefinitionSub.AutoSize = false;
            this.tripDefinitionSub.HasAssociatedTable = false;
            this.tripDefinitionSub.Name = "tripDefinitionSub";
            this.tripDefinitionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tripDefinitionSub.ParamLabel = "Time Definition";
            this.tripDefinitionSub.RadioGroupName = null;
            this.tripDefinitionSub.RadioSelected = false;
            this.tripDefinitionSub.Rollover = false;
            this.tripDefinitionSub.Selection = "Auto";
            this.tripDefinitionSub.ShowChecked = false;
            this.tripDefinitionSub.ShowHasSubMenu = true;
            this.tripDefinitionSub.Size = new System.Drawing.Size(198, 58);
            this.tripDefinitionSub.SubMenuName = "TDTimeDefinitionMenu";
            this.tripDefinitionSub.TableName = null;
            this.tripDefinitionSub.Text = "Time Definition";
            this.tripDefinitionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tripDefinitionSub.ToolTipText = "Go to the trip definition menu.";
            // 
            // freqNTimeGateSel
            // 
            this.freqNTimeGateSel.ActiveItem = false;
            this.freqNTimeGateSel.AutoSize = false;
            this.freqNTimeGateSel.HasAssociatedTable = false;
            this.freqNTimeGateSel.IsRadio = true;
            this.freqNTimeGateSel.Name = "freqNTimeGateSel";
            this.freqNTimeGateSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.freqNTimeGateSel.ParamLabel = "Freq No Time Gate";
            this.freqNTimeGateSel.RadioGroupName = "TimeDomainSelGroup";
            this.freqNTimeGateSel.RadioSelected = true;
            this.freqNTimeGateSel.Rollover = false;
            this.freqNTimeGateSel.ShowChecked = false;
            this.freqNTimeGateSel.ShowHasSubMenu = false;
            this.freqNTimeGateSel.Size = new System.Drawing.Size(198, 58);
            this.freqNTimeGateSel.SubMenuName = null;
            this.freqNTimeGateSel.TableName = null;
            this.freqNTimeGateSel.Text = "Freq No Time Gate";
            this.freqNTimeGateSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.freqNTimeGateSel.ToolTipText = "Select Frequency without gating.";
            // 
            // freqNTimeGateSelSeparator
            // 
            this.freqNTimeGateSelSeparator.Name = "freqNTimeGateSelSeparator";
            this.freqNTimeGateSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // TimeDomainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TimeDomainMenu";
            this.Name = "TimeDomainMenu";
            this.Size = new System.Drawing.Size(200, 662);
            this.Title = "Domain";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The names of the four mode radio items below are also used as string keys in
        /// HandleSubClick.
        /// </summary>
        private ToggleRMenuItem displayTypeTO;
        private ToolStripSeparator displayTypeTOSeparator;
        private GroupSeparator startTimeDomainSelGroup;
        /// <summary>
        /// These four are protected, unlike the rest, so derived menus can reach the gated
        /// frequency and low-pass items and their separators.
        /// </summary>
        protected SubRMenuItem freqWTimeGateSel;
        protected ToolStripSeparator freqWTimeGateSelSeparator;
        protected SubRMenuItem timeLowPassSel;
        protected ToolStripSeparator timeLowPassSelSeparator;
        private SubRMenuItem timeBandPassSel;
        private ToolStripSeparator timeBandPassSelSeparator;
        private GroupSeparator endTimeDomainSelGroup;
        private SubRMenuItem rangeSetupSub;
        private ToolStripSeparator rangeSetupSubSeparator;
        private SubRMenuItem gateSetupSub;
        private ToolStripSeparator gateSetupSubSeparator;
        /// <summary>
        /// Shown only in the time modes by SetDomainTypeSelection, and both its value and its unit
        /// are set from the setup.
        /// </summary>
        private NumericRMenuItem impulseWidthLO;
        private ToolStripSeparator impulseWidthLOSeparator;
        private GroupSeparator impulseWidthGrpSeparator;
        private SelectionRMenuItem timeZoomMode;
        private ToolStripSeparator timeZoomModeSeparator;
        /// <summary>
        /// Its value follows AliasFreeRange and its unit follows UnitType, even though
        /// InitializeComponent leaves it hidden.
        /// </summary>
        private NumericRMenuItem aliasFreeLOPE;
        private ToolStripSeparator aliasFreeLOPESeparator;
        private ToolStripSeparator tripDefinitionSubSeparator;
        /// <summary>
        /// Its text is set by the TripDefinition setter, and SetDomainTypeSelection turns it off in
        /// the ungated frequency mode.
        /// </summary>
        private SelectionRMenuItem tripDefinitionSub;
        private SubRMenuItem freqNTimeGateSel;
        private ToolStripSeparator freqNTimeGateSelSeparator;
    }
}
