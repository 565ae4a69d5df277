/*
 * Shows a power sweep's port power settings as a side menu. It holds a port selector, single power
 * mode and value, the read-only effective single power, and port power coupling, plus entries that
 * lead to the attenuator and external source menus. On subscribe it checks whether the active
 * sweep type belongs to this menu and otherwise hands over to the matching power menu. If the menu
 * does apply, it hooks model events and pulls current values into its items through
 * updateLocalVariables. User actions write to the sweep model and set SendCommit, and model change
 * events flow back through the private properties, whose setters keep field, menu item and title
 * in step; the selected port filters those events and picks which per-port entry is read and
 * written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// PowerSweepPortPowerMenu class which specifies qualities of a Power Sweep Port Setup Menu.
    /// </summary>
    public class PowerSweepPortPowerMenu : BaseMenuControl
    {
        #region Private Member Variable

        /// <summary>
        /// Port whose settings are shown and edited; starts at PortA, matching the "Port 1" default
        /// of both port selection items. Change it through PortNum so subscriptions, displayed
        /// values and title follow.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.PortA;
        private AC_MiddleTierPublic.MTEnum.ValleNor m_ValleNor;
        /// <summary>
        /// Set from TrApp.LinearPowerSweep each time SubscribeEvents runs and null until then, so
        /// PowerSweepColl and the click handlers depend on that call having happened first.
        /// </summary>
        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep powerSweep = null;
        /// <summary>
        /// Starts true, which matches couplePwrTO's designer default of Selection1 ("Coupled").
        /// </summary>
        private bool couple = true;
        /// <summary>
        /// Starts false, which matches singlePowerTO's designer default of Selection1 ("OFF").
        /// </summary>
        private bool singlePowerMode = false;
        private float singlePowerVal = 0;
        
        //The current RF Cal Status

        private bool rfCalStatus = false;

        /// <summary>
        /// The boolean to decide if this class should subscribe events.
        /// </summary>
        private bool subscribeEvent = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Class constructor that takes as an argument the VNA model.
        /// </summary>
        public PowerSweepPortPowerMenu( AC_MiddleTierPublic.MTEnum.ValleNor valleNor)
        {
            // InitializeComponent has to run before the label change below, because extSrcSetup is
            // only created inside it.
            InitializeComponent();
            m_ValleNor =valleNor;

            // This changes the "Ext. Src. Pwr" to "External Source Power"
            extSrcSetup.ParamLabel = "External Source" + Environment.NewLine + "Power";
        }
        #endregion

        #region Menu Components, local variables and related methods

        /// <summary>
        /// The effective value is read from the model entry of the current port rather than worked
        /// out here, so the display shows whatever the model derives from the single power value.
        /// </summary>
        private float GetEffSinglePowerVal()
        {
            return PowerSweep.PowerSweepPortPowerCollection[portNum].EffSinglePowerValue;
        }

        /// <summary>
        /// The setter keeps three things in step: the cached field, the editable Single Power item,
        /// and the read-only effective value re-read from the model; UpdateTextBox then refreshes
        /// the shown text.
        /// </summary>
        private float SinglePowerVal
        {
            get
            {
                return singlePowerVal;
            }
            set
            {
                singlePowerVal = value;
                singlePowerPE.DNumericVal = value;
                effSinglePwrValLO.DNumericVal = GetEffSinglePowerVal();
                UpdateTextBox();
            }
        }

        /// <summary>
        /// True maps to Selection2 ("ON") and false to Selection1 ("OFF"), matching the designer
        /// labels of singlePowerTO.
        /// </summary>
        private bool SinglePowerMode
        {
            get
            {
                return singlePowerMode;
            }
            set
            {
                singlePowerMode = value;
                if (value)
                    singlePowerTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    singlePowerTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private bool RfCalStatus
        {
            get
            {
                return rfCalStatus;
            }
            set
            {

                rfCalStatus = value;

                // Because && binds tighter than ||, coupling is locked when the existing cal is a
                // power sweep that must be coupled, or whenever more than one port was used during
                // the cal, whatever its sweep type.
                if (value == true)
                {                   
                    // If the cal was done with a power sweep that must be coupled, or more than one
                    // port was used during the cal, then the "Couple Power" menu item is disabled.
                    if ((TrApp.RFCalibrator.ExistingCal.CalSweepType == MTEnum.SweepTypeEnum.PowerSweep) &&
                        (TrApp.RFCalibrator.ExistingCal.PowerSweepSetup.MustBeCoupled) ||
                        TrApp.RFCalibrator.ExistingCal.PowerSweepSetup.NumPortUsedDuringCal > 1)
                    {
                        couplePwrTO.Enabled = false;
                    }
                    else // For other sweep types or other conditions the "Couple Power" menu item is enabled.
                    {
                        couplePwrTO.Enabled = true;
                    }
                }
                else // if no calibration is applied the "Couple Power menu item is always enabled.
                {
                    couplePwrTO.Enabled = true;
                }
            }
        }
        private ILinearPowerSweep PowerSweep
        {
            get
            {
                return powerSweep;
            }
            set
            {
                powerSweep = value;
            }
        }

        /// <summary>
        /// Dereferences PowerSweep, so it throws NullReferenceException until SubscribeEvents has
        /// assigned the sweep.
        /// </summary>
        private IPowerSweepPortPowerCollection PowerSweepColl
        {
            get
            {
                return PowerSweep.PowerSweepPortPowerCollection;
            }
        }

        /// <summary>
        /// The setter also refreshes the title, since the title shows "[C]" while coupled and the
        /// port number otherwise.
        /// </summary>
        private bool Couple
        {
            get
            {
                return couple;
            }
            set
            {
                couple = value;
                if (couple)
                {
                    couplePwrTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    couplePwrTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                updateTitle(portNum);
            }
        }

        private MTEnum.PortNumberEnum PortNum
        {
            get
            {
                return portNum;
            }
            set
            {
                // Handlers are detached while portNum still holds the old port and reattached
                // after it changes; values for the new port are then loaded and the title and port
                // submenu text updated. Incoming events are compared against portNum, so the old
                // port's events stop being shown once it changes.
                this.SubscribePortEvents(false, portNum);
                portNum = value;
                this.SubscribePortEvents(true, value);
                updateInternalSrcLocalVariables(portNum);
                updateTitle(portNum);

                updatePortSelectionSub(value);
            }
        }

        private void updatePortSelectionSub(MTEnum.PortNumberEnum p)
        {
            // Only the submenu used with the external ports test set gets its text here. Example:
            // PortC gives "Port 3"; any port outside A to D keeps "Port 1".
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                string selectionString="Port 1";
                switch (p)
                {
                    case MTEnum.PortNumberEnum.PortA:
                        selectionString = "Port 1";
                        break;
                    case MTEnum.PortNumberEnum.PortB:
                        selectionString = "Port 2";
                        break;
                    case MTEnum.PortNumberEnum.PortC:
                        selectionString = "Port 3";
                        break;
                    case MTEnum.PortNumberEnum.PortD:
                        selectionString = "Port 4";
                        break;
                }
                portSelectionSub.Selection = selectionString;
                
            }
        }

        /// <summary>
        /// Runs when the menu subscribes. Cal status is set before coupling so the Couple item's
        /// Enabled state is right, and setting Couple also refreshes the title before the per-port
        /// values are loaded.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // With the external ports test set on, the port selection submenu is shown;
            // otherwise the port selection toggle is shown.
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

            // Updates our local variable.
            RfCalStatus = TrApp.RFCalibrator.CalStatus;
            // Coupling is read from the power sweep's collection, while the Couple toggle writes
            // to, and the coupling change event comes from,
            // CurrentApp.LinearFrequencySweep.PortPowerCollection.
            Couple = TrApp.LinearPowerSweep.PowerSweepPortPowerCollection.IntSrcPowerIsCoupled;

            updateInternalSrcLocalVariables(portNum);

            // The attenuators entry is enabled only when option 061 or 062 is reported available.
            attenuatorsSub.Enabled = Option6162Available();

            UpdateTextBox();

        }

        /// <summary>
        /// Removing with a newly built delegate works because delegates to the same method on the
        /// same instance compare equal, so each -= undoes one earlier +=.
        /// </summary>
        private void SubscribePortEvents(bool subscribe, MTEnum.PortNumberEnum port)
        {
            if (subscribe)
            {
                PowerSweepColl.SinglePowerModeChangedEvent += new EventHandler<PortRelatedParamEventArgs<bool>>(PowerSweepColl_SinglePowerModeChangedEvent);
                PowerSweepColl.SinglePowerValueChangedEvent += new EventHandler<PortRelatedParamEventArgs<float>>(PowerSweepColl_SinglePowerValueChangedEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(PortPowerCollection_CouplePowerItemsChangeEvent);
                TrApp.RFCalibrator.CalStatusEvent += new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
            }
            else
            {
                PowerSweepColl.SinglePowerModeChangedEvent -= new EventHandler<PortRelatedParamEventArgs<bool>>(PowerSweepColl_SinglePowerModeChangedEvent);
                PowerSweepColl.SinglePowerValueChangedEvent -= new EventHandler<PortRelatedParamEventArgs<float>>(PowerSweepColl_SinglePowerValueChangedEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(PortPowerCollection_CouplePowerItemsChangeEvent);
                TrApp.RFCalibrator.CalStatusEvent -= new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
            }

        }

        /// <summary>
        /// CW time, frequency, point and segment sweeps map to "PowerSetupMenu"; power and
        /// multi-port sweeps map to this menu; any other sweep type leaves the name empty.
        /// </summary>
        private string GetCorrectPowerMenu(MTEnum.SweepTypeEnum type)
        {
            String currentPowerMenuName = "";

            switch (type)
            {
                case MTEnum.SweepTypeEnum.CWTime:
                case MTEnum.SweepTypeEnum.Freq:
                case MTEnum.SweepTypeEnum.Point:
                case MTEnum.SweepTypeEnum.Segment:
                    currentPowerMenuName = "PowerSetupMenu";
                    break;

                case MTEnum.SweepTypeEnum.PowerSweep:
                case MTEnum.SweepTypeEnum.MultiPort:
                    currentPowerMenuName = "PowerSweepPortPowerMenu";
                    break;
            }

            return currentPowerMenuName;
        }

        /// <summary>
        /// The subscribe events for this class.
        /// </summary>
        /// <param name="subscribe">The boolean to subscribe or unsubscribe.</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Get the pointer to the base class functionality on subscribing 
            // to events.
            base.SubscribeEvents(subscribe);

            // Refreshed on both subscribe and unsubscribe so that PowerSweepColl, used by
            // SubscribePortEvents, resolves against the current sweep object.
            PowerSweep = TrApp.LinearPowerSweep;


            if (subscribe == true)
            {
                // Get the power menu that should be displayed based on the sweep type.
                string pwrMenu = GetCorrectPowerMenu(CurrentApp.SweepType);

                // If the menu for the sweep type is different than the current
                // menu name then we change the menu to the specified one.
                if (pwrMenu.CompareTo(MenuName) == 0)
                {
                    // Port events are attached and the flag set only in this branch, so
                    // UnsubscribeIfNeeded later detaches exactly what was attached here.
                    SubscribePortEvents(subscribe, this.PortNum);
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    // The sweep type belongs to the other power menu, so this menu releases its
                    // handlers and switches away. The target's previous menu is set to
                    // "LinLogFreqPowerMenu" so its return path leads there.
                    UnsubscribeIfNeeded();
                    changeMenu(pwrMenu);
                    PrevMenuName = "PowerSweepPowerMenu";
                    NextMenuName = "";

                    MenuCollections[pwrMenu].PrevMenuName = "LinLogFreqPowerMenu";
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// The flag keeps handlers from being detached twice, for example on an unsubscribe that
        /// follows a menu switch which already detached them.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent == true)
            {
                SubscribePortEvents(false, this.PortNum);
                subscribeEvent = false;
            }
        }

        private void RFCalibrator_CalStatusEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            RfCalStatus = e.ParamValue;
        }

        /// <summary>
        /// Example: with PortB selected, an event for PortA is ignored, while one for PortB or
        /// PortAll updates the field and both numeric items.
        /// </summary>
        private void PowerSweepColl_SinglePowerValueChangedEvent(object sender, PortRelatedParamEventArgs<float> e)
        {
            if (e.PortNumber == portNum || e.PortNumber == MTEnum.PortNumberEnum.PortAll)
            {
                SinglePowerVal = e.ParamValue;
            }
        }

        private void PowerSweepColl_SinglePowerModeChangedEvent(object sender, PortRelatedParamEventArgs<bool> e)
        {
            if (e.PortNumber == portNum || e.PortNumber == MTEnum.PortNumberEnum.PortAll)
            {
                SinglePowerMode = e.ParamValue;
            }
        }

        /// <summary>
        /// The event args carry no port, so every coupling change is applied regardless of the
        /// selected port.
        /// </summary>
        private void PortPowerCollection_CouplePowerItemsChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            Couple = e.ParamValue;
        }
        private bool Option6162Available()
        {
            bool used = false;
            if (SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_061 || SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_062)
            {
                used = true;
            }
            
            return used;
        }
        /// <summary>
        /// Updates the internal source related parameters.
        /// </summary>
        /// <param name="port">The port to get the data from.</param>
        private void updateInternalSrcLocalVariables(MTEnum.PortNumberEnum port)
        {
            SinglePowerMode = PowerSweepColl[port].IsSinglePowerOn;
            SinglePowerVal = PowerSweepColl[port].SinglePowerValue;

            base.updateLocalVariables();
        }

        /// <summary>
        /// Same per-port reads as updateInternalSrcLocalVariables, without the base class refresh.
        /// </summary>
        private void updatePortPower(MTEnum.PortNumberEnum port)
        {
            SinglePowerMode = PowerSweepColl[port].IsSinglePowerOn;
            SinglePowerVal = PowerSweepColl[port].SinglePowerValue;
        }
        /// <summary>
        /// The function updates the title of the menu to reflect the port it should set 
        /// source power values for.
        /// </summary>
        /// <param name="portNumber"></param>
        private void updateTitle(MTEnum.PortNumberEnum portNumber)
        {
            // The coupled state wins over the port; a port outside A to D, such as PortAll, leaves
            // the previous title in place.
            if (Couple)
            {
                Title = "Power Setup[C]";
            }
            else
            {
                switch ( portNumber )
                {
                    case MTEnum.PortNumberEnum.PortA:
                        Title = "Power Setup [1]";
                        break;
                    case MTEnum.PortNumberEnum.PortB:
                        Title = "Power Setup [2]";
                        break;
                    case MTEnum.PortNumberEnum.PortC:
                        Title = "Power Setup [3]";
                        break;
                    case MTEnum.PortNumberEnum.PortD:
                        Title = "Power Setup [4]";
                        break;
                }
            }

        }

        /// <summary>
        /// The event args are cast to NumericItemEvent and the value is written to the model for
        /// the current port. The display updates when the model raises
        /// SinglePowerValueChangedEvent, and the finally block sets SendCommit even if the write
        /// throws.
        /// </summary>
        private void singlePowerPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent sr = (NumericItemEvent)e;
                         
                    PowerSweep.PowerSweepPortPowerCollection[portNum].SinglePowerValue = (float)sr.NumericVal;
                }
                catch (Exception err)
                {
                   WriteErrorToServiceLog("Exception occured when trying to change single power value.",err);
                }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 ("OFF") turns single power off for the current port, and any other selection
        /// turns it on. SendCommit is set in finally even after a failure.
        /// </summary>
        private void singlePowerTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem toggleSrc = (ToggleRMenuItem)sender;

                GUIEnum.ToggleSel i = toggleSrc.ToggleValue;
                if (i == GUIEnum.ToggleSel.Selection1)
                    PowerSweep.PowerSweepPortPowerCollection[portNum].IsSinglePowerOn = false;
                else
                    PowerSweep.PowerSweepPortPowerCollection[portNum].IsSinglePowerOn = true;
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Exception caught when trying to set single power mode.",err);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Wired to couplePwrTO. Selection1 ("Coupled") couples port power and the other selection
        /// uncouples it; failures only reach the console, and SendCommit is still set.
        /// </summary>
        private void powerSetupTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem samePowerSrc = (ToggleRMenuItem)sender;

                GUIEnum.ToggleSel i = samePowerSrc.ToggleValue;
                if (i == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = true;
                else
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = false;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// This toggle has two states, so it can only reach Port 1 and Port 2; the other ports are
        /// selected through portSelectionSub's dialog.
        /// </summary>
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            ToggleRMenuItem toggleSrc = (ToggleRMenuItem)sender;

            GUIEnum.ToggleSel i = toggleSrc.ToggleValue;
            if (i == GUIEnum.ToggleSel.Selection1)
                PortNum = MTEnum.PortNumberEnum.PortA;
            else
                PortNum = MTEnum.PortNumberEnum.PortB;
        }
        /// <summary>
        /// The dialog opens with the current port preselected. PortNum is then taken from
        /// PortSelected whatever the dialog result, which re-runs the full port change.
        /// </summary>
        private void portSelectionSub_Click(object sender, EventArgs e)
        {
            DialogResult ans = DialogResult.None;
            SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg fp = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg(portNum);


            ans = fp.ShowDialog();

            PortNum = fp.PortSelected;
        }

        #endregion

        #region Components Designer File Generated Code

        /// <summary>
        /// Created in InitializeComponent; several start hidden, and updateLocalVariables switches
        /// the visibility of only the port selection toggle and submenu.
        /// </summary>
        private SolriFen.MenuComponents.GroupSeparator extSourceGroupSeparator;
        private SolriFen.MenuComponents.GroupSeparator portRelatedGrpSeparator;
        private ToggleRMenuItem portSelectionTO;
        private NumericRMenuItem effSinglePwrValLO;
        private System.Windows.Forms.ToolStripSeparator portSelectionSeparator;
        private NumericRMenuItem singlePowerPE;
        private System.Windows.Forms.ToolStripSeparator singlePowerSeparator;
        private ToggleRMenuItem singlePowerTO;
        private SubRMenuItem extSrcSetup;
        private System.Windows.Forms.ToolStripSeparator extSrcSetupSubSeparator;
        private SubRMenuItem attenuatorsSub;
        private System.Windows.Forms.ToolStripSeparator attenuatorsSubSeparator;
        private ToggleRMenuItem couplePwrTO;
        private System.Windows.Forms.ToolStripSeparator couplePwrTOSeparator;
        private SelectionRMenuItem portSelectionSub;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the Designer and optionally 
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged
        /// resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then always lets the
            // base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items are added to rMenuStrip in display order, with layout suspended while their
        /// properties are set. The MenuName set near the end is the name SubscribeEvents compares
        /// with the menu chosen for the sweep type.
        /// </summary>
        private void InitializeComponent()
        {
            this.extSourceGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.extSrcSetup = new SolriFen.MenuComponents.SubRMenuItem();
            this.extSrcSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.attenuatorsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.attenuatorsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.couplePwrTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.couplePwrTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.portSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singlePowerTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.singlePowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.singlePowerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portRelatedGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.effSinglePwrValLO = new SolriFen.MenuComponents.NumericRMenuItem();
            this.portSelectionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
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
                this.portSelectionTO,
                this.portSelectionSub,
                this.portSelectionSeparator,
                this.singlePowerTO,
                this.singlePowerPE,
                this.effSinglePwrValLO,
                this.singlePowerSeparator,
                this.portRelatedGrpSeparator,
                this.attenuatorsSub,
                this.attenuatorsSubSeparator,
                this.couplePwrTO,
                this.couplePwrTOSeparator,
                this.extSrcSetup,
                this.extSrcSetupSubSeparator,
                this.extSourceGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 532);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 724);
            // 
            // extSourceGroupSeparator
            // 
            this.extSourceGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.extSourceGroupSeparator.Name = "extSourceGroupSeparator";
            this.extSourceGroupSeparator.Size = new System.Drawing.Size(196, 6);
            this.extSourceGroupSeparator.Visible = false;
            // 
            // extSrcSetup
            // 
            this.extSrcSetup.ActiveItem = false;
            this.extSrcSetup.AutoSize = false;
            this.extSrcSetup.HasAssociatedTable = false;
            this.extSrcSetup.Name = "extSrcSetup";
            this.extSrcSetup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrcSetup.ParamLabel = "Ext. Source. Pwr.";
            this.extSrcSetup.RadioGroupName = null;
            this.extSrcSetup.RadioSelected = false;
            this.extSrcSetup.Rollover = false;
            this.extSrcSetup.ShowChecked = false;
            this.extSrcSetup.ShowHasSubMenu = true;
            this.extSrcSetup.ShowRadio = true;
            this.extSrcSetup.Size = new System.Drawing.Size(198, 58);
            this.extSrcSetup.SubMenuName = "ExternalSrcSetupMenu";
            this.extSrcSetup.TableName = null;
            this.extSrcSetup.Text = "Ext. Source. Pwr.";
            this.extSrcSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrcSetup.Visible = false;
            // 
            // extSrcSetupSubSeparator
            // 
            this.extSrcSetupSubSeparator.Name = "extSrcSetupSubSeparator";
            this.extSrcSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            this.extSrcSetupSubSeparator.Visible = false;
            // 
            // attenuatorsSub
            // 
            this.attenuatorsSub.ActiveItem = false;
            this.attenuatorsSub.AutoSize = false;
            this.attenuatorsSub.HasAssociatedTable = false;
            this.attenuatorsSub.Name = "attenuatorsSub";
            this.attenuatorsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.attenuatorsSub.ParamLabel = "Attenuators";
            this.attenuatorsSub.RadioGroupName = null;
            this.attenuatorsSub.RadioSelected = false;
            this.attenuatorsSub.Rollover = false;
            this.attenuatorsSub.ShowChecked = false;
            this.attenuatorsSub.ShowHasSubMenu = true;
            this.attenuatorsSub.ShowRadio = true;
            this.attenuatorsSub.Size = new System.Drawing.Size(198, 58);
            this.attenuatorsSub.SubMenuName = "SystemAttenuatorsMenu";
            this.attenuatorsSub.TableName = null;
            this.attenuatorsSub.Text = "Attenuators";
            this.attenuatorsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.attenuatorsSub.Visible = false;
            // 
            // attenuatorsSubSeparator
            // 
            this.attenuatorsSubSeparator.Name = "attenuatorsSubSeparator";
            this.attenuatorsSubSeparator.Size = new System.Drawing.Size(196, 6);
            this.attenuatorsSubSeparator.Visible = false;
            // 
            // couplePwrTO
            // 
            this.couplePwrTO.ActiveItem = false;
            this.couplePwrTO.AutoSize = false;
            this.couplePwrTO.HasAssociatedTable = false;
            this.couplePwrTO.Name = "couplePwrTO";
            this.couplePwrTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.couplePwrTO.ParamLabel = "Port Power";
            this.couplePwrTO.RadioGroupName = null;
            this.couplePwrTO.RadioSelected = false;
            this.couplePwrTO.Rollover = false;
            this.couplePwrTO.ShowChecked = false;
            this.couplePwrTO.ShowHasSubMenu = false;
            this.couplePwrTO.ShowRadio = true;
            this.couplePwrTO.Size = new System.Drawing.Size(198, 58);
            this.couplePwrTO.SubMenuName = null;
            this.couplePwrTO.TableName = null;
            this.couplePwrTO.Text = "Port Power";
            this.couplePwrTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.couplePwrTO.ToggleSel1 = "Coupled";
            this.couplePwrTO.ToggleSel2 = "Not Coupled";
            this.couplePwrTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.couplePwrTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.couplePwrTO.ToolTipText = "When coupled all internal source power for all port in active channel are coupled." +
                "";
            this.couplePwrTO.Click += new System.EventHandler(this.powerSetupTO_Click);
            // 
            // couplePwrTOSeparator
            // 
            this.couplePwrTOSeparator.Name = "couplePwrTOSeparator";
            this.couplePwrTOSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionSeparator
            // 
            this.portSelectionSeparator.Name = "portSelectionSeparator";
            this.portSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // singlePowerTO
            // 
            this.singlePowerTO.ActiveItem = false;
            this.singlePowerTO.AutoSize = false;
            this.singlePowerTO.HasAssociatedTable = false;
            this.singlePowerTO.Name = "singlePowerTO";
            this.singlePowerTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singlePowerTO.ParamLabel = "Single Power Mode";
            this.singlePowerTO.RadioGroupName = null;
            this.singlePowerTO.RadioSelected = false;
            this.singlePowerTO.Rollover = false;
            this.singlePowerTO.ShowChecked = false;
            this.singlePowerTO.ShowHasSubMenu = false;
            this.singlePowerTO.ShowRadio = true;
            this.singlePowerTO.Size = new System.Drawing.Size(198, 58);
            this.singlePowerTO.SubMenuName = null;
            this.singlePowerTO.TableName = null;
            this.singlePowerTO.Text = "Single Power Mode";
            this.singlePowerTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.singlePowerTO.ToggleSel1 = "OFF";
            this.singlePowerTO.ToggleSel2 = "ON";
            this.singlePowerTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.singlePowerTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.singlePowerTO.Click += new System.EventHandler(this.singlePowerTO_Click);
            // 
            // singlePowerPE
            // 
            this.singlePowerPE.ActiveItem = false;
            this.singlePowerPE.AutoSize = false;
            this.singlePowerPE.DecimalPlaces = 4;
            this.singlePowerPE.DecimalPlacesStr = "N4";
            this.singlePowerPE.DielectricVal = 1.000649;
            this.singlePowerPE.DNumericVal = 0D;
            this.singlePowerPE.HasAssociatedTable = false;
            this.singlePowerPE.LabelTrailingString = "";
            this.singlePowerPE.LargeIncrement = new decimal(new int[] {
                5,
                0,
                0,
                0});
            this.singlePowerPE.MaximumVal = new decimal(new int[] {
                500,
                0,
                0,
                0});
            this.singlePowerPE.MinimumVal = new decimal(new int[] {
                500,
                0,
                0,
                -2147483648});
            this.singlePowerPE.Name = "singlePowerPE";
            this.singlePowerPE.NumericVal = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.singlePowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singlePowerPE.ParamLabel = "Single Power";
            this.singlePowerPE.ParamLabelVal = "";
            this.singlePowerPE.PreceedingString = "";
            this.singlePowerPE.RadioGroupName = null;
            this.singlePowerPE.RadioSelected = false;
            this.singlePowerPE.Rollover = false;
            this.singlePowerPE.ShowChecked = false;
            this.singlePowerPE.ShowHasSubMenu = false;
            this.singlePowerPE.ShowRadio = true;
            this.singlePowerPE.Size = new System.Drawing.Size(198, 58);
            this.singlePowerPE.SmallIncrement = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.singlePowerPE.SubMenuName = null;
            this.singlePowerPE.TableName = null;
            this.singlePowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DB;
            this.singlePowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            this.singlePowerPE.Text = "Single Power";
            this.singlePowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.singlePowerPE.TrailingString = "";
            this.singlePowerPE.NumericValueChanged += new System.EventHandler(this.singlePowerPE_NumericValueChanged);
            // 
            // singlePowerSeparator
            // 
            this.singlePowerSeparator.Name = "singlePowerSeparator";
            this.singlePowerSeparator.Size = new System.Drawing.Size(196, 6);
            this.singlePowerSeparator.Visible = false;
            // 
            // portRelatedGrpSeparator
            // 
            this.portRelatedGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.portRelatedGrpSeparator.Name = "portRelatedGrpSeparator";
            this.portRelatedGrpSeparator.Size = new System.Drawing.Size(196, 6);
            this.portRelatedGrpSeparator.Visible = false;
            // 
            // effSinglePwrValLO
            // 
            this.effSinglePwrValLO.ActiveItem = false;
            this.effSinglePwrValLO.AutoSize = false;
            this.effSinglePwrValLO.DecimalPlaces = 4;
            this.effSinglePwrValLO.DecimalPlacesStr = "N4";
            this.effSinglePwrValLO.DielectricVal = 1.000649;
            this.effSinglePwrValLO.DNumericVal = 0D;
            this.effSinglePwrValLO.Enabled = false;
            this.effSinglePwrValLO.HasAssociatedTable = false;
            this.effSinglePwrValLO.LabelTrailingString = "";
            this.effSinglePwrValLO.LargeIncrement = new decimal(new int[] {
                5,
                0,
                0,
                0});
            this.effSinglePwrValLO.MaximumVal = new decimal(new int[] {
                1000,
                0,
                0,
                0});
            this.effSinglePwrValLO.MinimumVal = new decimal(new int[] {
                1000,
                0,
                0,
                -2147483648});
            this.effSinglePwrValLO.Name = "effSinglePwrValLO";
            this.effSinglePwrValLO.NumericVal = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.effSinglePwrValLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.effSinglePwrValLO.ParamLabel = "Effective Single Power";
            this.effSinglePwrValLO.ParamLabelVal = null;
            this.effSinglePwrValLO.PreceedingString = "";
            this.effSinglePwrValLO.RadioGroupName = null;
            this.effSinglePwrValLO.RadioSelected = false;
            this.effSinglePwrValLO.Rollover = false;
            this.effSinglePwrValLO.ShowChecked = false;
            this.effSinglePwrValLO.ShowHasSubMenu = false;
            this.effSinglePwrValLO.ShowRadio = true;
            this.effSinglePwrValLO.Size = new System.Drawing.Size(198, 58);
            this.effSinglePwrValLO.SmallIncrement = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.effSinglePwrValLO.SubMenuName = null;
            this.effSinglePwrValLO.TableName = null;
            this.effSinglePwrValLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DB;
            this.effSinglePwrValLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            this.effSinglePwrValLO.Text = "Effective Single Power";
            this.effSinglePwrValLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.effSinglePwrValLO.TrailingString = "";
            this.effSinglePwrValLO.Visible = false;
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
            // PowerSweepPortPowerMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Power;
            this.MenuName = "PowerSweepPortPowerMenu";
            this.Name = "PowerSweepPortPowerMenu";
            this.Size = new System.Drawing.Size(200, 800);
            this.Title = "Power";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
