/*
 * Drives the power settings menu for a linear power sweep: point count, start and stop power,
 * offset, step size, port selection and entries to the calibration submenus. SubscribeEvents first
 * asks GetCorrectPowerMenu which menu suits the current sweep type and calibration; if another
 * menu is named, it hands over to that one instead of attaching anything here. When this menu is
 * the right one, it attaches the sweep and port-power handlers and loads every value through
 * updateLocalVariables. User edits are written into the sweep's port power collection for the
 * current port and then set SendCommit. Mid-tier change events for that port, or for NullPort_0,
 * come back through the private properties, which refresh the menu items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using GUIEnum = SolriFen.GUIEnum;
using MTEnum = AC_MiddleTierPublic.MTEnum;


namespace SolriFen.MenuComponents.Menus
{
    public class PowerSweepPowerMenu : BaseMenuControl
    {
        /// <summary>
        /// Menu items and separators built and placed on the strip in InitializeComponent; the
        /// strip order there sets the order on screen.
        /// </summary>
        private NumericRMenuItem powerPointsPE;
        private ToolStripSeparator powerPointsPESeparator;
        private GroupSeparator startPortRelatedGroupSeparator;
        /// <summary>
        /// Two-port toggle shown when no external ports test set is configured; portSelectionSub
        /// takes its place otherwise.
        /// </summary>
        private ToggleRMenuItem portSelectionTO;
        private ToolStripSeparator portSelectionTOSeparator;
        private NumericRMenuItem startPowerPE;
        private ToolStripSeparator startPowerPESeparator;
        private NumericRMenuItem stopPowerPE;
        private ToolStripSeparator stopPowerPESeparator;
        private NumericRMenuItem powerStepSizePE;
        private SubRMenuItem pwrSetupSub;
        private NumericRMenuItem powerOffsetPE;
        private ToolStripSeparator powerOffsetPESeparator;
        private NumericRMenuItem startEffPowerPE;
        private NumericRMenuItem stopEffPowerPE;
        private SelectionRMenuItem portSelectionSub;
        /// <summary>
        /// Source cal entry; GetCorrectPowerMenu shows it, its separator and hides rcvrCalSub when
        /// a power-type sweep is selected.
        /// </summary>
        private SubRMenuItem linearCalSub;
        private ToolStripSeparator linearCalSubSeparator;
        private SubRMenuItem rcvrCalSub;
        private GroupSeparator startCalGroupSeparator;
        private GroupSeparator endCalGroupSeparator;


        #region Local Variables

        /// <summary>
        /// Port whose values the menu shows and edits; every user edit and every event filter uses
        /// it.
        /// </summary>
        private MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port_1;
        /// <summary>
        /// Stays null until SubscribeEvents assigns TrApp.LinearPowerSweep, so PowerSweepColl and
        /// PortNum must not be used before then.
        /// </summary>
        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep powerSweep = null;

        //for updateLocalVariables()
        bool couple = true;
        /// <summary>
        /// Local copies of mid-tier values; couple starts true, so the title reads "Power
        /// [Coupled]" until updateLocalVariables loads the real setting.
        /// </summary>
        float powerOffset = 0.0f;
        float stepSize = 0.0f;
        int numPoints = 0;
        /// <summary>
        /// Mirrors the port's single power flag; the SinglePowerMode setter keeps the step size
        /// item's enabled state in line with it.
        /// </summary>
        bool singlePowerMode = false;

        /// <summary>
        /// Flags to help determine when to un/subscribe to an event.
        /// </summary>
        bool subscribeEvent = false;

        #endregion

        #region Constructors
        public PowerSweepPowerMenu()
        {
            InitializeComponent();
            portNum = MTEnum.PortNumberEnum.Port_1;

            // The effective start and stop items only display values read from the collection, so
            // they are disabled for input.
            stopEffPowerPE.Enabled = false;
            startEffPowerPE.Enabled = false;
        }

        #endregion

        #region Local Properties

        private bool SinglePowerMode
        {
            get { return singlePowerMode; }
            set
            {
                singlePowerMode = value;
                // In single power mode step size is disabled; any other state enables it again.
                if (value)
                    powerStepSizePE.Enabled = false;
                else
                    powerStepSizePE.Enabled = true;
            }
        }

        private int NumPoints
        {
            get { return numPoints; }
            set
            {
                numPoints = value;
                // Pushes the count into the points item before redrawing so the text shows the new
                // value.
                powerPointsPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep PowerSweep
        {
            get { return powerSweep; }
            set
            {
                powerSweep = value;
            }
        }

        private AC_MiddleTierPublic.IPowerSweepPortPowerCollection PowerSweepColl
        {
            // Read afresh on each access from PowerSweep, so it throws NullReferenceException
            // while PowerSweep is still null.
            get { return PowerSweep.PowerSweepPortPowerCollection; }
        }

        private bool Couple
        {
            get { return couple; }
            set
            {
                couple = value;
                // Coupling decides the title text, so every change retitles the menu.
                updateTitle(portNum);
            }
        }

        private float PowerOffset
        {
            get { return powerOffset; }
            set
            {
                powerOffset = value;
                // Reloads all power items for the current port from the collection, not just the
                // offset item.
                updatePortPower(portNum);

                UpdateTextBox();
            }
        }

        private float StepSize
        {
            get { return stepSize; }
            set
            {
                stepSize = value;
                powerStepSizePE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        private MTEnum.PortNumberEnum PortNum
        {
            get { return portNum; }
            set
            {
                // Unsubscribe old port number.
                SubscribePortEvents(false, portNum);

                portNum = value;
                SubscribePortEvents(true, value);

                // After the switch the items, title and selection text are reloaded for the new
                // port in that order.
                updateInternalSrcLocalVariables(portNum);
                updateTitle(portNum);
                updatePortSelection(portNum);
            }
        }

        #endregion

        /// <summary>
        /// Updates the data fields of the menu item based off
        /// the port power collection object for the specified port.
        /// </summary>
        private void updateInternalSrcLocalVariables(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            try
            {
                // Any exception, such as a missing port entry, stops the remaining assignments and
                // is only logged.
                startPowerPE.DNumericVal = PowerSweepColl[port].StartPower;
                startEffPowerPE.DNumericVal = PowerSweepColl[port].EffStartPower;
                stopPowerPE.DNumericVal = PowerSweepColl[port].StopPower;
                stopEffPowerPE.DNumericVal = PowerSweepColl[port].EffStopPower;
                powerOffsetPE.DNumericVal = PowerSweepColl[port].PowerOffset;
                double stepsize = PowerSweepColl[port].StepSize;
                // An infinite step size is not written, so the item keeps the value it had before.
                if (!Double.IsInfinity(stepsize))
                {
                    powerStepSizePE.DNumericVal = stepsize;
                }
                // Goes through the property so the step size item is enabled or disabled to match.
                this.SinglePowerMode = PowerSweepColl[port].IsSinglePowerOn;

                // update base variable, e.g. max/min for power values.
                base.updateLocalVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateInternalSrcLocalVariables.", ex);
            }
        }

        /// <summary>
        /// Updates only the menu item's power variables.
        /// (used for when changes are made on other menu items, but
        /// need to update this menu.
        /// </summary>
        private void updatePortPower(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            // Same reads as updateInternalSrcLocalVariables minus the single power flag and the
            // base refresh; used when only power values changed.
            try
            {
                startPowerPE.DNumericVal = PowerSweepColl[port].StartPower;
                startEffPowerPE.DNumericVal = PowerSweepColl[port].EffStartPower;
                stopPowerPE.DNumericVal = PowerSweepColl[port].StopPower;
                stopEffPowerPE.DNumericVal = PowerSweepColl[port].EffStopPower;
                powerOffsetPE.DNumericVal = PowerSweepColl[port].PowerOffset;
                double stepsize = PowerSweepColl[port].StepSize;
                if (!Double.IsInfinity(stepsize))
                {
                    powerStepSizePE.DNumericVal = PowerSweepColl[port].StepSize;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updatePortPower.", ex);
            }
        }

        /// <summary>
        /// Updates the local variables in the GUI related to menu content,
        /// ie data contents.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // With an external ports test set the four-port dialog item replaces the two-port
            // toggle; exactly one of the two is visible.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                portSelectionSub.Visible = true;
                portSelectionTO.Visible = false;
            }
            else
            {
                portSelectionTO.Visible = true;
                portSelectionSub.Visible = false;
            }
            // Coupling is read from the linear frequency sweep's port power collection, not from
            // the power sweep.
            Couple = CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
            NumPoints = PowerSweep.NumPoints;

            updateInternalSrcLocalVariables(portNum);
            updatePortSelection(portNum);

            updateTitle(portNum);
        }

        #region Mid-tier events.
        /// <summary>
        /// This function will subscribe/unsubscibe to power sweep events.
        /// </summary>
        /// <param name="subscribe"></param>
        private void SubscribePortEvents(bool subscribe, AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            // Removing with a new delegate works because delegates compare equal when their target
            // and method match.
            if (subscribe)
            {
                // power sweep events.
                PowerSweepColl.PowerOffsetChangedEvent += PowerSweepColl_PowerOffsetChangedEvent;
                PowerSweepColl.PowerSweepRangeEvent += new EventHandler<AC_MiddleTierPublic.PowerSweepEventArgs>(PowerSweepColl_PowerSweepRangeEvent);
                PowerSweepColl.StepSizeChangedEvent += new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(PowerSweepColl_StepSizeChangedEvent);
                PowerSweepColl.SinglePowerModeChangedEvent += PowerSweepColl_SinglePowerModeChangedEvent;
                // Coupling is tracked on the linear frequency sweep's collection, the same source
                // updateLocalVariables reads.
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent += PortPowerCollection_CouplePowerItemsChangeEvent;
               
            }
            else
            {
                PowerSweepColl.PowerOffsetChangedEvent -= PowerSweepColl_PowerOffsetChangedEvent;
                PowerSweepColl.PowerSweepRangeEvent -= new EventHandler<AC_MiddleTierPublic.PowerSweepEventArgs>(PowerSweepColl_PowerSweepRangeEvent);
                PowerSweepColl.StepSizeChangedEvent -= new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(PowerSweepColl_StepSizeChangedEvent);
                PowerSweepColl.SinglePowerModeChangedEvent -= PowerSweepColl_SinglePowerModeChangedEvent;
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent -= PortPowerCollection_CouplePowerItemsChangeEvent;
            }
        }

        void PowerSweepColl_SinglePowerModeChangedEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<bool> e)
        {
            // Not filtered by port, so a change on any port updates the step size item.
            SinglePowerMode = e.ParamValue;
        }

        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
        {
            get { return TrApp.RFCalibrator; }
        }

        private string GetCorrectPowerMenu(AC_MiddleTierPublic.MTEnum.SweepTypeEnum type)
        {
            // Sweep types not listed fall through and return this empty string.
            string currentMenu = "";

            switch (type)
            {
                case MTEnum.SweepTypeEnum.LinearFrequencySweep:
                // Frequency sweeps return the frequency power menu and leave the cal items'
                // visibility unchanged.
                case MTEnum.SweepTypeEnum.LogFrequencySweep:
            
                    currentMenu = "LinLogFreqPowerMenu";
                    break;
                case MTEnum.SweepTypeEnum.PowerSweep:
                case MTEnum.SweepTypeEnum.LinearPowerSweep:
                case MTEnum.SweepTypeEnum.PowerPowerSweep:
                case MTEnum.SweepTypeEnum.SegmentFrequencySweep:

                    // Choosing a menu for power sweeps also shows source cal and hides
                    // receiver cal on this menu.
                    linearCalSub.Visible = true;
                    linearCalSubSeparator.Visible = true;
                    rcvrCalSub.Visible = false;

                    // A calibration holding exactly one power point sends power sweeps
                    // to the single-power menu; any other point count, or no calibration, stays on
                    // this menu.
                    if (MTCalibrator.CalStatus && MTCalibrator.ExistingCal.PowerSweepSetup.NumPoints == 1)
                    {
                        currentMenu = "PowerSweepSinglePowerMenu";
                    }
                    else
                    {
                        currentMenu = "PowerSweepPowerMenu";
                    }
                    break;

            }
            return currentMenu;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // PowerSweep is assigned before either branch, so PowerSweepColl is available while
            // handlers are detached as well as attached.
            base.SubscribeEvents(subscribe);

            PowerSweep = TrApp.LinearPowerSweep;
          
            if (subscribe)
            {
                string currentMenu = GetCorrectPowerMenu(CurrentApp.SweepType);

                // Only when the chosen menu name matches this menu's MenuName are handlers
                // attached and values loaded.
                if (currentMenu.CompareTo(MenuName) == 0)
                {
                    PowerSweep.PowerSweepNumPointsEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(PowerSweep_PowerSweepNumPointsEvent);
                    SubscribePortEvents(subscribe, PortNum);
                    
                    updateLocalVariables();
                    this.subscribeEvent = true;                   
                }
                else
                {
                    // Otherwise control passes to the chosen menu, and both this menu and the
                    // target return to "MainMenu".
                    changeMenu(currentMenu);
                    PrevMenuName = "MainMenu";
                    NextMenuName = "";
                    MenuCollections[currentMenu].PrevMenuName = "MainMenu";
                }

            }
            else
            {
                // Skipped when the last subscribe redirected to another menu, because nothing was
                // attached here.
                if (subscribeEvent)
                {
                    PowerSweep.PowerSweepNumPointsEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(PowerSweep_PowerSweepNumPointsEvent);
                    SubscribePortEvents(subscribe, PortNum);
                    this.subscribeEvent = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Changes the menu's title, depends on whether it's
        /// coupled or not.
        /// </summary>
        private void updateTitle(AC_MiddleTierPublic.MTEnum.PortNumberEnum portNumber)
        {
            // Coupled settings cover every port, so the port number is ignored; uncoupled port 3
            // gives "Power [3]".
            if (Couple)
            {
                Title = "Power [Coupled]";
            }
            else
            {
                // Port values outside ports 1 to 4 leave the title as it was.
                switch (portNumber)
                {
                    case MTEnum.PortNumberEnum.Port_1:
                        Title = "Power [1]";
                        break;
                    case MTEnum.PortNumberEnum.Port_2:
                        Title = "Power [2]";
                        break;
                    case MTEnum.PortNumberEnum.Port_3:
                        Title = "Power [3]";
                        break;
                    case MTEnum.PortNumberEnum.Port_4:
                        Title = "Power [4]";
                        break;
                }
            }
        }

        /// <summary>
        /// This function is called when the port selection changes.
        /// It updates the UI.
        /// </summary>
        private void updatePortSelection(AC_MiddleTierPublic.MTEnum.PortNumberEnum portNumber)
        {
            // Only the four-port selection item carries a text; the toggle keeps its own state.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                // Port values outside ports 1 to 4 fall back to "Port 1".
                string selection = "Port 1";

                switch (portNumber)
                {
                    case MTEnum.PortNumberEnum.Port_1:
                        selection = "Port 1";
                        break;

                    case MTEnum.PortNumberEnum.Port_2:
                        selection = "Port 2";
                        break;

                    case MTEnum.PortNumberEnum.Port_3:
                        selection = "Port 3";
                        break;

                    case MTEnum.PortNumberEnum.Port_4:
                        selection = "Port 4";
                        break;
                }

                portSelectionSub.Selection = selection;
            }
        }

        #region UI Events
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            // The toggle offers only ports 1 and 2; any value other than Selection1 means port 2.
            GUIEnum.ToggleSel select = ((ToggleRMenuItem)sender).ToggleValue;
            if (select == GUIEnum.ToggleSel.Selection1)
                PortNum = MTEnum.PortNumberEnum.Port_1;
            else
                PortNum = MTEnum.PortNumberEnum.Port_2;
        }
        #endregion

        #region Mid-tier updates
        private void PowerSweepColl_StepSizeChangedEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<float> e)
        {
            // NullPort_0 is treated as a change that applies to every port, so the current port
            // also accepts it.
            if ((e.PortNumber == portNum) || (e.PortNumber == MTEnum.PortNumberEnum.NullPort_0))
            {
                StepSize = e.ParamValue;
            }
        }

        private void PowerSweepColl_PowerSweepRangeEvent(object sender, AC_MiddleTierPublic.PowerSweepEventArgs e)
        {
            // Compares with PortNum, which returns the same field as portNum in the other
            // handlers.
            if ((e.PortNumber == PortNum) || (e.PortNumber == MTEnum.PortNumberEnum.NullPort_0))
            {
                // Update UI.
                updatePortPower(PortNum);

                UpdateTextBox();
            }
        }

        private void PowerSweepColl_PowerOffsetChangedEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<float> e)
        {
            if ((e.PortNumber == portNum) || (e.PortNumber == MTEnum.PortNumberEnum.NullPort_0))
            {
                PowerOffset = e.ParamValue;
            }
        }

        void PowerSweep_PowerSweepNumPointsEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            // Not filtered by port: the point count belongs to the whole sweep.
            NumPoints = e.ParamValue;
        }

        void PortPowerCollection_CouplePowerItemsChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            // Passes through the Couple setter, which retitles the menu.
            Couple = e.ParamValue;
        }
        #endregion

        #region User Action events...

        private void powerPointsPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast throws for any other event args type; the catch logs it and the finally
                // still sets SendCommit.
                Events.NumericItemEvent ne = (Events.NumericItemEvent)e;

                // With a calibration active, spin and page steps move to the sweep's next allowed
                // count instead of the item's own increment; other non-exact modes write nothing.
                if (TrApp.RFCalibrator.CalStatus &&
                    (ne.IncrementMode != GUIEnum.IncrementMode.mtExactValue))
                {
                    if ((ne.IncrementMode == GUIEnum.IncrementMode.mtSpinUp) ||
                       (ne.IncrementMode == GUIEnum.IncrementMode.mtPageUp))
                    {
                        PowerSweep.NumPoints = PowerSweep.NumPowerPointsIncr;
                    }
                    else if ((ne.IncrementMode == GUIEnum.IncrementMode.mtSpinDown) ||
                        (ne.IncrementMode == GUIEnum.IncrementMode.mtPageDown))
                    {
                        PowerSweep.NumPoints = PowerSweep.NumPowerPointsDecr;
                    }
                }
                else
                {
                    // Convert.ToInt32 rounds half to even, so 10.5 becomes 10 and 11.5 becomes 12.
                    PowerSweep.NumPoints = Convert.ToInt32(ne.NumericVal);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change numpoints.", ex);
            }
            finally
            {
                // Runs whether or not the write succeeded.
                SendCommit = true;
            }
        }

        private void powerStepSizePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;

                // Writes only the entry for the current port; the displayed value is refreshed
                // from the collection's change event.
                PowerSweep.PowerSweepPortPowerCollection[portNum].StepSize = (float)ne.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change power stepsize.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void powerOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;

                // The collection's offset change event feeds back through PowerOffset, which
                // reloads all power items.
                PowerSweep.PowerSweepPortPowerCollection[portNum].PowerOffset = (float)ne.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change power offset.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void startPowerPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;

                // Values beyond the item's own bounds are limited by the item, not by this
                // handler.
                PowerSweep.PowerSweepPortPowerCollection[portNum].StartPower = (float)ne.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change start power.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void stopPowerPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;

                // Stop power is written like start power, for the current port only.
                PowerSweep.PowerSweepPortPowerCollection[portNum].StopPower = (float)ne.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change stop power.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void portSelectionSub_Click(object sender, EventArgs e)
        {
            DialogResult res = DialogResult.None;
            SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg dlg =
                new SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg(this.portNum);
            // The dialog result is not examined; PortNum is set from PortSelected in every case,
            // which reruns the whole setter even when the port is unchanged.
            res = dlg.ShowDialog();
            PortNum = dlg.PortSelected;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, never from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base control still releases its own resources in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container; it stays null unless components are added to it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.powerPointsPE = new NumericRMenuItem();
            this.powerPointsPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startPortRelatedGroupSeparator = new GroupSeparator();
            this.portSelectionTO = new ToggleRMenuItem();
            this.portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startPowerPE = new NumericRMenuItem();
            this.startPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopPowerPE = new NumericRMenuItem();
            this.stopPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.powerStepSizePE = new NumericRMenuItem();
            this.pwrSetupSub = new SubRMenuItem();
            this.powerOffsetPE = new NumericRMenuItem();
            this.powerOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startEffPowerPE = new NumericRMenuItem();
            this.stopEffPowerPE = new NumericRMenuItem();
            this.portSelectionSub = new SelectionRMenuItem();
            this.linearCalSub = new SubRMenuItem();
            this.linearCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrCalSub = new SubRMenuItem();
            this.startCalGroupSeparator = new GroupSeparator();
            this.endCalGroupSeparator = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerPointsPE,
            this.powerPointsPESeparator,
            this.startPortRelatedGroupSeparator,
            this.portSelectionTO,
            this.portSelectionSub,
            this.portSelectionTOSeparator,
            this.startPowerPE,
            this.startEffPowerPE,
            this.startPowerPESeparator,
            this.stopPowerPE,
            this.stopEffPowerPE,
            this.stopPowerPESeparator,
            this.powerOffsetPE,
            this.powerOffsetPESeparator,
            this.powerStepSizePE,
            this.startCalGroupSeparator,
            this.linearCalSub,
            this.linearCalSubSeparator,
            this.rcvrCalSub,
            this.endCalGroupSeparator,
            this.pwrSetupSub});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 788);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 598);
            // 
            // powerPointsPE
            // 
            this.powerPointsPE.ActiveItem = false;
            this.powerPointsPE.AutoSize = false;
            this.powerPointsPE.DecimalPlaces = 0;
            this.powerPointsPE.DecimalPlacesStr = "N0";
            this.powerPointsPE.DielectricVal = 1.000649;
            this.powerPointsPE.DNumericVal = 1D;
            this.powerPointsPE.HasAssociatedTable = false;
            this.powerPointsPE.LabelTrailingString = "";
            this.powerPointsPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.powerPointsPE.MaximumVal = new decimal(new int[] { 100001, 0, 0, 0 });
            this.powerPointsPE.MinimumVal = new decimal(new int[] { 1, 0, 0, 0 });
            this.powerPointsPE.Name = "powerPointsPE";
            this.powerPointsPE.NumericVal = new decimal(new int[] { 1000, 0, 0, 196608 });
            this.powerPointsPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerPointsPE.ParamLabel = "Power Points";
            this.powerPointsPE.ParamLabelVal = "";
            this.powerPointsPE.PreceedingString = "";
            this.powerPointsPE.RadioGroupName = null;
            this.powerPointsPE.RadioSelected = false;
            this.powerPointsPE.Rollover = false;
            this.powerPointsPE.ShowChecked = false;
            this.powerPointsPE.ShowHasSubMenu = false;
            this.powerPointsPE.ShowRadio = true;
            this.powerPointsPE.Size = new System.Drawing.Size(198, 58);
            this.powerPointsPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.powerPointsPE.SubMenuName = null;
            this.powerPointsPE.TableName = null;
            this.powerPointsPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.powerPointsPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoTerminator;
            this.powerPointsPE.Text = "Power Points";
            this.powerPointsPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.powerPointsPE.TrailingString = "";
            this.powerPointsPE.NumericValueChanged += new System.EventHandler(this.powerPointsPE_NumericValueChanged);
            // 
            // powerPointsPESeparator
            // 
            this.powerPointsPESeparator.Name = "powerPointsPESeparator";
            this.powerPointsPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // startPortRelatedGroupSeparator
            // 
            this.startPortRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.startPortRelatedGroupSeparator.Name = "startPortRelatedGroupSeparator";
            this.startPortRelatedGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Port Selection";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.ShowRadio = true;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Port Selection";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // startPowerPE
            // 
            this.startPowerPE.ActiveItem = false;
            this.startPowerPE.AutoSize = false;
            this.startPowerPE.DecimalPlaces = 4;
            this.startPowerPE.DecimalPlacesStr = "N4";
            this.startPowerPE.DielectricVal = 1.000649;
            this.startPowerPE.DNumericVal = 0D;
            this.startPowerPE.HasAssociatedTable = false;
            this.startPowerPE.LabelTrailingString = "";
            this.startPowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.startPowerPE.MaximumVal = new decimal(new int[] { 100, 0, 0, 0 });
            this.startPowerPE.MinimumVal = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.startPowerPE.Name = "startPowerPE";
            this.startPowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.startPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startPowerPE.ParamLabel = "Start ";
            this.startPowerPE.ParamLabelVal = "";
            this.startPowerPE.PreceedingString = "";
            this.startPowerPE.RadioGroupName = null;
            this.startPowerPE.RadioSelected = false;
            this.startPowerPE.Rollover = false;
            this.startPowerPE.ShowChecked = false;
            this.startPowerPE.ShowHasSubMenu = false;
            this.startPowerPE.ShowRadio = true;
            this.startPowerPE.Size = new System.Drawing.Size(198, 58);
            this.startPowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.startPowerPE.SubMenuName = null;
            this.startPowerPE.TableName = null;
            this.startPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.startPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.startPowerPE.Text = "Start ";
            this.startPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startPowerPE.TrailingString = "";
            this.startPowerPE.NumericValueChanged += new System.EventHandler(this.startPowerPE_NumericValueChanged);
            // 
            // startPowerPESeparator
            // 
            this.startPowerPESeparator.Name = "startPowerPESeparator";
            this.startPowerPESeparator.Size = new System.Drawing.Size(179, 6);
            this.startPowerPESeparator.Visible = false;
            // 
            // stopPowerPE
            // 
            this.stopPowerPE.ActiveItem = false;
            this.stopPowerPE.AutoSize = false;
            this.stopPowerPE.DecimalPlaces = 4;
            this.stopPowerPE.DecimalPlacesStr = "N4";
            this.stopPowerPE.DielectricVal = 1.000649;
            this.stopPowerPE.DNumericVal = 0D;
            this.stopPowerPE.HasAssociatedTable = false;
            this.stopPowerPE.LabelTrailingString = "";
            this.stopPowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.stopPowerPE.MaximumVal = new decimal(new int[] { 100, 0, 0, 0 });
            this.stopPowerPE.MinimumVal = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.stopPowerPE.Name = "stopPowerPE";
            this.stopPowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.stopPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopPowerPE.ParamLabel = "Stop ";
            this.stopPowerPE.ParamLabelVal = "";
            this.stopPowerPE.PreceedingString = "";
            this.stopPowerPE.RadioGroupName = null;
            this.stopPowerPE.RadioSelected = false;
            this.stopPowerPE.Rollover = false;
            this.stopPowerPE.ShowChecked = false;
            this.stopPowerPE.ShowHasSubMenu = false;
            this.stopPowerPE.ShowRadio = true;
            this.stopPowerPE.Size = new System.Drawing.Size(198, 58);
            this.stopPowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.stopPowerPE.SubMenuName = null;
            this.stopPowerPE.TableName = null;
            this.stopPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.stopPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.stopPowerPE.Text = "Stop ";
            this.stopPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopPowerPE.TrailingString = "";
            this.stopPowerPE.NumericValueChanged += new System.EventHandler(this.stopPowerPE_NumericValueChanged);
            // 
            // stopPowerPESeparator
            // 
            this.stopPowerPESeparator.Name = "stopPowerPESeparator";
            this.stopPowerPESeparator.Size = new System.Drawing.Size(179, 6);
            this.stopPowerPESeparator.Visible = false;
            // 
            // powerStepSizePE
            // 
            this.powerStepSizePE.ActiveItem = false;
            this.powerStepSizePE.AutoSize = false;
            this.powerStepSizePE.DecimalPlaces = 4;
            this.powerStepSizePE.DecimalPlacesStr = "N4";
            this.powerStepSizePE.DielectricVal = 1.000649;
            this.powerStepSizePE.DNumericVal = 0D;
            this.powerStepSizePE.HasAssociatedTable = false;
            this.powerStepSizePE.LabelTrailingString = "";
            this.powerStepSizePE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.powerStepSizePE.MaximumVal = new decimal(new int[] { 40, 0, 0, 0 });
            this.powerStepSizePE.MinimumVal = new decimal(new int[] { 0, 0, 0, 131072 });
            this.powerStepSizePE.Name = "powerStepSizePE";
            this.powerStepSizePE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.powerStepSizePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerStepSizePE.ParamLabel = "Step Size";
            this.powerStepSizePE.ParamLabelVal = "";
            this.powerStepSizePE.PreceedingString = "";
            this.powerStepSizePE.RadioGroupName = null;
            this.powerStepSizePE.RadioSelected = false;
            this.powerStepSizePE.Rollover = false;
            this.powerStepSizePE.ShowChecked = false;
            this.powerStepSizePE.ShowHasSubMenu = false;
            this.powerStepSizePE.ShowRadio = true;
            this.powerStepSizePE.Size = new System.Drawing.Size(198, 58);
            this.powerStepSizePE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.powerStepSizePE.SubMenuName = null;
            this.powerStepSizePE.TableName = null;
            this.powerStepSizePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.powerStepSizePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;
            this.powerStepSizePE.Text = "Step Size";
            this.powerStepSizePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.powerStepSizePE.TrailingString = "";
            this.powerStepSizePE.NumericValueChanged += new System.EventHandler(this.powerStepSizePE_NumericValueChanged);
            // 
            // pwrSetupSub
            // 
            this.pwrSetupSub.ActiveItem = false;
            this.pwrSetupSub.AutoSize = false;
            this.pwrSetupSub.HasAssociatedTable = false;
            this.pwrSetupSub.Name = "pwrSetupSub";
            this.pwrSetupSub.NeedRedraw = true;
            this.pwrSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pwrSetupSub.ParamLabel = "Other Setup";
            this.pwrSetupSub.RadioGroupName = null;
            this.pwrSetupSub.RadioSelected = false;
            this.pwrSetupSub.Rollover = false;
            this.pwrSetupSub.ShowChecked = false;
            this.pwrSetupSub.ShowHasSubMenu = true;
            this.pwrSetupSub.ShowRadio = true;
            this.pwrSetupSub.Size = new System.Drawing.Size(198, 58);
            this.pwrSetupSub.SubMenuName = "PowerSweepPortPowerMenu";
            this.pwrSetupSub.TableName = null;
            this.pwrSetupSub.Text = "Other Setup";
            this.pwrSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerOffsetPE
            // 
            this.powerOffsetPE.ActiveItem = false;
            this.powerOffsetPE.AutoSize = false;
            this.powerOffsetPE.DecimalPlaces = 4;
            this.powerOffsetPE.DecimalPlacesStr = "N4";
            this.powerOffsetPE.DielectricVal = 1.000649;
            this.powerOffsetPE.DNumericVal = 0D;
            this.powerOffsetPE.HasAssociatedTable = false;
            this.powerOffsetPE.LabelTrailingString = "";
            this.powerOffsetPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.powerOffsetPE.MaximumVal = new decimal(new int[] { 100, 0, 0, 0 });
            this.powerOffsetPE.MinimumVal = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.powerOffsetPE.Name = "powerOffsetPE";
            this.powerOffsetPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.powerOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerOffsetPE.ParamLabel = "Power Offset";
            this.powerOffsetPE.ParamLabelVal = null;
            this.powerOffsetPE.PreceedingString = "";
            this.powerOffsetPE.RadioGroupName = null;
            this.powerOffsetPE.RadioSelected = false;
            this.powerOffsetPE.Rollover = false;
            this.powerOffsetPE.ShowChecked = false;
            this.powerOffsetPE.ShowHasSubMenu = false;
            this.powerOffsetPE.ShowRadio = true;
            this.powerOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.powerOffsetPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.powerOffsetPE.SubMenuName = null;
            this.powerOffsetPE.TableName = null;
            this.powerOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.powerOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;
            this.powerOffsetPE.Text = "Power Offset";
            this.powerOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.powerOffsetPE.TrailingString = "";
            this.powerOffsetPE.NumericValueChanged += new System.EventHandler(this.powerOffsetPE_NumericValueChanged);
            // 
            // powerOffsetPESeparator
            // 
            this.powerOffsetPESeparator.Name = "powerOffsetPESeparator";
            this.powerOffsetPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // startEffPowerPE
            // 
            this.startEffPowerPE.ActiveItem = false;
            this.startEffPowerPE.AutoSize = false;
            this.startEffPowerPE.DecimalPlaces = 4;
            this.startEffPowerPE.DecimalPlacesStr = "N4";
            this.startEffPowerPE.DielectricVal = 1.000649;
            this.startEffPowerPE.DNumericVal = 0D;
            this.startEffPowerPE.HasAssociatedTable = false;
            this.startEffPowerPE.LabelTrailingString = "";
            this.startEffPowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.startEffPowerPE.MaximumVal = new decimal(new int[] { 500, 0, 0, 0 });
            this.startEffPowerPE.MinimumVal = new decimal(new int[] { 400, 0, 0, -2147483648 });
            this.startEffPowerPE.Name = "startEffPowerPE";
            this.startEffPowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.startEffPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startEffPowerPE.ParamLabel = "Effective Start";
            this.startEffPowerPE.ParamLabelVal = "";
            this.startEffPowerPE.PreceedingString = "";
            this.startEffPowerPE.RadioGroupName = null;
            this.startEffPowerPE.RadioSelected = false;
            this.startEffPowerPE.Rollover = false;
            this.startEffPowerPE.ShowChecked = false;
            this.startEffPowerPE.ShowHasSubMenu = false;
            this.startEffPowerPE.ShowRadio = true;
            this.startEffPowerPE.Size = new System.Drawing.Size(198, 58);
            this.startEffPowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.startEffPowerPE.SubMenuName = null;
            this.startEffPowerPE.TableName = null;
            this.startEffPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.startEffPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.startEffPowerPE.Text = "Effective Start";
            this.startEffPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startEffPowerPE.TrailingString = "";
            this.startEffPowerPE.Visible = false;
            // 
            // stopEffPowerPE
            // 
            this.stopEffPowerPE.ActiveItem = false;
            this.stopEffPowerPE.AutoSize = false;
            this.stopEffPowerPE.DecimalPlaces = 4;
            this.stopEffPowerPE.DecimalPlacesStr = "N4";
            this.stopEffPowerPE.DielectricVal = 1.000649;
            this.stopEffPowerPE.DNumericVal = 0D;
            this.stopEffPowerPE.HasAssociatedTable = false;
            this.stopEffPowerPE.LabelTrailingString = "";
            this.stopEffPowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            this.stopEffPowerPE.MaximumVal = new decimal(new int[] { 500, 0, 0, 0 });
            this.stopEffPowerPE.MinimumVal = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.stopEffPowerPE.Name = "stopEffPowerPE";
            this.stopEffPowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            this.stopEffPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopEffPowerPE.ParamLabel = "Effective Stop";
            this.stopEffPowerPE.ParamLabelVal = "";
            this.stopEffPowerPE.PreceedingString = "";
            this.stopEffPowerPE.RadioGroupName = null;
            this.stopEffPowerPE.RadioSelected = false;
            this.stopEffPowerPE.Rollover = false;
            this.stopEffPowerPE.ShowChecked = false;
            this.stopEffPowerPE.ShowHasSubMenu = false;
            this.stopEffPowerPE.ShowRadio = true;
            this.stopEffPowerPE.Size = new System.Drawing.Size(198, 58);
            this.stopEffPowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.stopEffPowerPE.SubMenuName = null;
            this.stopEffPowerPE.TableName = null;
            this.stopEffPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NoPrefix;
            this.stopEffPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.stopEffPowerPE.Text = "Effective Stop";
            this.stopEffPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopEffPowerPE.TrailingString = "";
            this.stopEffPowerPE.Visible = false;
            // 
            // portSelectionSub
            // 
            this.portSelectionSub.ActiveItem = false;
            this.portSelectionSub.AutoSize = false;
            this.portSelectionSub.HasAssociatedTable = false;
            this.portSelectionSub.Name = "portSelectionSub";
            this.portSelectionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionSub.ParamLabel = "Port Selection";
            this.portSelectionSub.RadioGroupName = null;
            this.portSelectionSub.RadioSelected = false;
            this.portSelectionSub.Rollover = false;
            this.portSelectionSub.Selection = "Port 1";
            this.portSelectionSub.ShowChecked = false;
            this.portSelectionSub.ShowHasSubMenu = false;
            this.portSelectionSub.ShowRadio = true;
            this.portSelectionSub.Size = new System.Drawing.Size(198, 58);
            this.portSelectionSub.SubMenuName = null;
            this.portSelectionSub.TableName = null;
            this.portSelectionSub.Text = "Port Selection";
            this.portSelectionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionSub.Click += new System.EventHandler(this.portSelectionSub_Click);
            // 
            // linearCalSub
            // 
            this.linearCalSub.ActiveItem = false;
            this.linearCalSub.AutoSize = false;
            this.linearCalSub.HasAssociatedTable = false;
            this.linearCalSub.Name = "linearCalSub";
            this.linearCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearCalSub.ParamLabel = "Source Cal";
            this.linearCalSub.RadioGroupName = null;
            this.linearCalSub.RadioSelected = false;
            this.linearCalSub.Rollover = false;
            this.linearCalSub.ShowChecked = false;
            this.linearCalSub.ShowHasSubMenu = true;
            this.linearCalSub.ShowRadio = true;
            this.linearCalSub.Size = new System.Drawing.Size(198, 58);
            this.linearCalSub.SubMenuName = "PowerLinearFlatnessCalibrationMenu";
            this.linearCalSub.TableName = null;
            this.linearCalSub.Text = "Source Cal";
            this.linearCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearCalSubSeparator
            // 
            this.linearCalSubSeparator.Name = "linearCalSubSeparator";
            this.linearCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // rcvrCalSub
            // 
            this.rcvrCalSub.ActiveItem = false;
            this.rcvrCalSub.AutoSize = false;
            this.rcvrCalSub.HasAssociatedTable = false;
            this.rcvrCalSub.Name = "rcvrCalSub";
            this.rcvrCalSub.NeedRedraw = true;
            this.rcvrCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrCalSub.ParamLabel = "Receiver Cal";
            this.rcvrCalSub.RadioGroupName = null;
            this.rcvrCalSub.RadioSelected = false;
            this.rcvrCalSub.Rollover = false;
            this.rcvrCalSub.ShowChecked = false;
            this.rcvrCalSub.ShowHasSubMenu = true;
            this.rcvrCalSub.ShowRadio = true;
            this.rcvrCalSub.Size = new System.Drawing.Size(198, 58);
            this.rcvrCalSub.SubMenuName = "ReceiverSetupMenu";
            this.rcvrCalSub.TableName = null;
            this.rcvrCalSub.Text = "subRMenuItem1";
            this.rcvrCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // startCalGroupSeparator
            // 
            this.startCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.startCalGroupSeparator.Name = "startCalGroupSeparator";
            this.startCalGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // endCalGroupSeparator
            // 
            this.endCalGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.endCalGroupSeparator.Name = "endCalGroupSeparator";
            this.endCalGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // PowerSweepPowerMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Power;
            this.MenuName = "PowerSweepPowerMenu";
            this.Name = "PowerSweepPowerMenu";
            this.Size = new System.Drawing.Size(200, 674);
            this.Title = "Power";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
