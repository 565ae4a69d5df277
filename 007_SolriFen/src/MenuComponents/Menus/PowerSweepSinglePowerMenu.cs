/*
 * Shows and edits the single-power settings of a calibrated linear power sweep as a menu of items.
 * When events are subscribed, the menu takes the sweep from TrApp and checks the sweep type and
 * calibration state to see whether this is the right power menu. If it is not, it switches to the
 * right one. Otherwise it hooks calibration-status and point-count events and loads the port,
 * single power, effective power and point count into its items. Edits to the point count and the
 * return-to-sweep item write back to the sweep, and both then set SendCommit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Events;


namespace SolriFen.MenuComponents.Menus
{
    public class PowerSweepSinglePowerMenu: BaseMenuControl
    {
        private NumericRMenuItem singlePowerPE;
        private ToolStripSeparator singlePowerPESeparator;
        private float singlePowerVal = 0;
        private SubRMenuItem rtnToSweepFunc;
        private ToolStripSeparator rtnToSweepFuncSeparator;
        private NumericRMenuItem effSinglePowerPE;
        private NumericRMenuItem powerPtsPE;
        private ToolStripSeparator powerPtsPESeparator;
        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep powerSweep = null;
        /// <summary>
        /// Records whether the two event handlers were attached, so unsubscribing removes them only
        /// after a matching subscription.
        /// </summary>
        private bool subscribeEvent = false;

        /// <summary>
        /// Stays PortNone until updateLocalVariables picks a port from the calibration setup.
        /// </summary>
        private MTEnum.PortNumberEnum calPortToUse = MTEnum.PortNumberEnum.PortNone;
        private int powerPts = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The setter mirrors the count into powerPtsPE and then calls UpdateTextBox, so every
        /// change, whether local or from the sweep event, reaches the item.
        /// </summary>
        private int PowerPts
        {
            get { return powerPts; }
            set 
            { 
                powerPts = value;
                powerPtsPE.DNumericVal = powerPts;
                UpdateTextBox();
            }
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum CalPortToUse
        {
            get { return calPortToUse; }
            set { calPortToUse = value; }
        }

        public PowerSweepSinglePowerMenu()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Scans PowerSweepSetup in its enumeration order and returns the first port that is both
        /// valid for calibration and has single power on. If no port matches, the result stays
        /// PortNone.
        /// </summary>
        private MTEnum.PortNumberEnum GetAppropPortToUse()
        {
            MTEnum.PortNumberEnum appPort = MTEnum.PortNumberEnum.PortNone;
            foreach (IRFPowerSweepPort port in MTCalibrator.ExistingCal.PowerSweepSetup)
            {
                if (port.ValidForCal && port.IsSinglePowerOn)
                {
                    appPort = port.PortNum;
                    break;
                }
            }
            return appPort;
        }

        /// <summary>
        /// Reads the value for whatever CalPortToUse holds at call time, so the port must be chosen
        /// before this runs.
        /// </summary>
        private float GetEffSinglePowerVal()
        {
            return PowerSweep.PowerSweepPortPowerCollection[CalPortToUse].EffSinglePowerValue;
        }

        /// <summary>
        /// The setter shows the new value and then re-reads the effective value from the sweep
        /// rather than deriving it from the value passed in.
        /// </summary>
        private float SinglePowerVal
        {
            get { return singlePowerVal; }
            set 
            { 
                singlePowerVal = value;
                singlePowerPE.DNumericVal = value;
                effSinglePowerPE.DNumericVal = GetEffSinglePowerVal();
            }
        }

        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
        {
            get { return TrApp.RFCalibrator; }
        }

        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep PowerSweep
        {
            get { return powerSweep; }
            set { powerSweep = value; }
        }

        private IPowerSweepPortPowerCollection PowerSweepColl
        {
            get { return PowerSweep.PowerSweepPortPowerCollection; }
        }

        /// <summary>
        /// Turns calibration status off, clears single power for the chosen port, then restores the
        /// setup's non-single point count. If a step throws, the later steps are skipped and the
        /// error is logged, but the finally block still sets SendCommit.
        /// </summary>
        private void rtnToSweepFunc_Click(object sender, EventArgs e)
        {
            try
            {
                MTCalibrator.CalStatus = false;
                PowerSweep.PowerSweepPortPowerCollection[CalPortToUse].IsSinglePowerOn = false;
                PowerSweep.NumPoints = MTCalibrator.ExistingCal.PowerSweepSetup.NonSinglePwrNumPoints;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in rtnToSweepMode of powersweep single power menu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Maps the sweep type to the menu name that should be shown; power-type sweeps choose
        /// between this menu and the general power menu.
        /// </summary>
        private string GetCorrectPowerMenu(MTEnum.SweepTypeEnum type)
        {
            string menu = "";
            switch (type)
            {
                case MTEnum.SweepTypeEnum.LinFreq:
                case MTEnum.SweepTypeEnum.LogFreq:
                case MTEnum.SweepTypeEnum.LinFreqTime:
                case MTEnum.SweepTypeEnum.LogFreqTime:
                    menu = "LinLogFreqPowerMenu";
                    break;
                case MTEnum.SweepTypeEnum.CW:
                case MTEnum.SweepTypeEnum.PowerSweep:
                case MTEnum.SweepTypeEnum.LinearPowerSweep:
                    // Power sweeps use this menu only while calibration is on and the calibrated
                    // power sweep has exactly one point.
                    if (MTCalibrator.CalStatus && 
                        MTCalibrator.ExistingCal.PowerSweepSetup.NumPoints == 1)
                    {
                        menu = "PowerSweepSinglePowerMenu";
                    }
                    else
                    {
                        menu = "PowerSweepPowerMenu";
                    }
                    break;
            }
            return menu;
        }

        /// <summary>
        /// The port is set first because the SinglePowerVal setter looks up the effective value at
        /// CalPortToUse.
        /// </summary>
        protected override void updateLocalVariables()
        {
            CalPortToUse = GetAppropPortToUse();
            SinglePowerVal = PowerSweep.PowerSweepPortPowerCollection[CalPortToUse].SinglePowerValue;
            PowerPts = PowerSweep.NumPoints;
        }

        /// <summary>
        /// PowerSweep is refreshed from TrApp on both subscribe and unsubscribe, so handlers are
        /// removed from the current sweep object. Example: with a LinFreq sweep the chosen name is
        /// LinLogFreqPowerMenu, which differs from MenuName, so the menu switches away and attaches
        /// nothing.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            PowerSweep = TrApp.LinearPowerSweep;
            if (subscribe)
            {
                string powerMenu = GetCorrectPowerMenu(CurrentApp.SweepType);
                if (powerMenu.CompareTo(MenuName) == 0)
                {
                    MTCalibrator.CalStatusEvent += new EventHandler<ThreeParamEventArgs<bool>>(MTCalibrator_CalStatusEvent);
                    PowerSweep.PowerSweepNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(PowerSweep_PowerSweepNumPointsEvent);
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    // Both this menu and the target point back to MainMenu, so returning from the
                    // target does not come back through this menu.
                    changeMenu(powerMenu);
                    PrevMenuName = "MainMenu";
                    NextMenuName = "";
                    MenuCollections[powerMenu].PrevMenuName = "MainMenu";
                }                
            }
            else
            {
                if (subscribeEvent)
                {
                    MTCalibrator.CalStatusEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MTCalibrator_CalStatusEvent);
                    PowerSweep.PowerSweepNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(PowerSweep_PowerSweepNumPointsEvent);
                    subscribeEvent = false;
                }
            }
        }

        /// <summary>
        /// Keeps the points item in step when the sweep's point count changes from elsewhere.
        /// </summary>
        void PowerSweep_PowerSweepNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
        {
            PowerPts = e.ParamValue;
        }

        /// <summary>
        /// Only a change to false switches to PowerSweepPowerMenu; a true status is ignored.
        /// </summary>
        void MTCalibrator_CalStatusEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (e.ParamValue == false)
            {
                changeMenu("PowerSweepPowerMenu");
            }
        }

        private void powerPtsPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A bad cast or conversion is caught and logged. Convert.ToInt32 on a decimal
                // rounds to the nearest integer with ties to even, so 2.5 becomes 2.
                NumericItemEvent ev = (NumericItemEvent)e;
                PowerSweep.NumPoints = Convert.ToInt32(ev.NumericVal);
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Exception occured when trying to change numpoints.", ex);
            }
            finally { SendCommit = true; }
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// Builds the menu items in display order. The single and effective power items are
        /// disabled, so they only display values. The points item, wired to
        /// powerPtsPE_NumericValueChanged, is the only editable value, and the return item is wired
        /// to rtnToSweepFunc_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.singlePowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.singlePowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rtnToSweepFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.rtnToSweepFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.effSinglePowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.powerPtsPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.powerPtsPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Single Point";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singlePowerPE,
            this.effSinglePowerPE,
            this.singlePowerPESeparator,
            this.powerPtsPE,
            this.powerPtsPESeparator,
            this.rtnToSweepFunc,
            this.rtnToSweepFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 264);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // singlePowerPE
            // 
            this.singlePowerPE.ActiveItem = false;
            this.singlePowerPE.AutoSize = false;
            this.singlePowerPE.DecimalPlaces = 14;
            this.singlePowerPE.DecimalPlacesStr = "N14";
            this.singlePowerPE.DielectricVal = 1.000649;
            this.singlePowerPE.DNumericVal = 0;
            this.singlePowerPE.Enabled = false;
            this.singlePowerPE.HasAssociatedTable = false;
            this.singlePowerPE.LabelTrailingString = "";
            this.singlePowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.singlePowerPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.singlePowerPE.MinimumVal = new decimal(new int[] {
            8000000,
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
            this.singlePowerPE.ParamLabelVal = null;
            this.singlePowerPE.PreceedingString = "";
            this.singlePowerPE.RadioGroupName = null;
            this.singlePowerPE.RadioSelected = false;
            this.singlePowerPE.Rollover = false;
            this.singlePowerPE.ShowChecked = false;
            this.singlePowerPE.ShowHasSubMenu = false;
            this.singlePowerPE.Size = new System.Drawing.Size(198, 58);
            this.singlePowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.singlePowerPE.SubMenuName = null;
            this.singlePowerPE.TableName = null;
            this.singlePowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.mW;
            this.singlePowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.singlePowerPE.Text = "Single Power";
            this.singlePowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.singlePowerPE.TrailingString = "";
            // 
            // singlePowerPESeparator
            // 
            this.singlePowerPESeparator.Name = "singlePowerPESeparator";
            this.singlePowerPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // rtnToSweepFunc
            // 
            this.rtnToSweepFunc.ActiveItem = false;
            this.rtnToSweepFunc.AutoSize = false;
            this.rtnToSweepFunc.HasAssociatedTable = false;
            this.rtnToSweepFunc.Name = "rtnToSweepFunc";
            this.rtnToSweepFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rtnToSweepFunc.ParamLabel = "Rtn. to Sweep Mode";
            this.rtnToSweepFunc.RadioGroupName = null;
            this.rtnToSweepFunc.RadioSelected = false;
            this.rtnToSweepFunc.Rollover = false;
            this.rtnToSweepFunc.ShowChecked = false;
            this.rtnToSweepFunc.ShowHasSubMenu = false;
            this.rtnToSweepFunc.Size = new System.Drawing.Size(198, 58);
            this.rtnToSweepFunc.SubMenuName = null;
            this.rtnToSweepFunc.TableName = null;
            this.rtnToSweepFunc.Text = "Rtn. to Sweep Mode";
            this.rtnToSweepFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.rtnToSweepFunc.Click += new System.EventHandler(this.rtnToSweepFunc_Click);
            // 
            // rtnToSweepFuncSeparator
            // 
            this.rtnToSweepFuncSeparator.Name = "rtnToSweepFuncSeparator";
            this.rtnToSweepFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // effSinglePowerPE
            // 
            this.effSinglePowerPE.ActiveItem = false;
            this.effSinglePowerPE.AutoSize = false;
            this.effSinglePowerPE.DecimalPlaces = 14;
            this.effSinglePowerPE.DecimalPlacesStr = "N14";
            this.effSinglePowerPE.DielectricVal = 1.000649;
            this.effSinglePowerPE.DNumericVal = 0;
            this.effSinglePowerPE.Enabled = false;
            this.effSinglePowerPE.HasAssociatedTable = false;
            this.effSinglePowerPE.LabelTrailingString = "";
            this.effSinglePowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.effSinglePowerPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.effSinglePowerPE.MinimumVal = new decimal(new int[] {
            800000,
            0,
            0,
            -2147483648});
            this.effSinglePowerPE.Name = "effSinglePowerPE";
            this.effSinglePowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.effSinglePowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.effSinglePowerPE.ParamLabel = "Effective Single Power";
            this.effSinglePowerPE.ParamLabelVal = null;
            this.effSinglePowerPE.PreceedingString = "";
            this.effSinglePowerPE.RadioGroupName = null;
            this.effSinglePowerPE.RadioSelected = false;
            this.effSinglePowerPE.Rollover = false;
            this.effSinglePowerPE.ShowChecked = false;
            this.effSinglePowerPE.ShowHasSubMenu = false;
            this.effSinglePowerPE.Size = new System.Drawing.Size(198, 58);
            this.effSinglePowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.effSinglePowerPE.SubMenuName = null;
            this.effSinglePowerPE.TableName = null;
            this.effSinglePowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.mW;
            this.effSinglePowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
            this.effSinglePowerPE.Text = "Effective Single Power";
            this.effSinglePowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.effSinglePowerPE.TrailingString = "";
            // 
            // powerPtsPE
            // 
            this.powerPtsPE.ActiveItem = false;
            this.powerPtsPE.AutoSize = false;
            this.powerPtsPE.DecimalPlaces = 0;
            this.powerPtsPE.DecimalPlacesStr = "N0";
            this.powerPtsPE.DielectricVal = 1.000649;
            this.powerPtsPE.DNumericVal = 0;
            this.powerPtsPE.HasAssociatedTable = false;
            this.powerPtsPE.LabelTrailingString = "";
            this.powerPtsPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.powerPtsPE.MaximumVal = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.powerPtsPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.powerPtsPE.Name = "powerPtsPE";
            this.powerPtsPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.powerPtsPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerPtsPE.ParamLabel = "Power Points";
            this.powerPtsPE.ParamLabelVal = null;
            this.powerPtsPE.PreceedingString = "";
            this.powerPtsPE.RadioGroupName = null;
            this.powerPtsPE.RadioSelected = false;
            this.powerPtsPE.Rollover = false;
            this.powerPtsPE.ShowChecked = false;
            this.powerPtsPE.ShowHasSubMenu = false;
            this.powerPtsPE.Size = new System.Drawing.Size(198, 58);
            this.powerPtsPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.powerPtsPE.SubMenuName = null;
            this.powerPtsPE.TableName = null;
            this.powerPtsPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.mW;
            this.powerPtsPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NotApplicable;
            this.powerPtsPE.Text = "Power Points";
            this.powerPtsPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.powerPtsPE.TrailingString = "";
            this.powerPtsPE.NumericValueChanged += new System.EventHandler(this.powerPtsPE_NumericValueChanged);
            // 
            // powerPtsPESeparator
            // 
            this.powerPtsPESeparator.Name = "powerPtsPESeparator";
            this.powerPtsPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PowerSweepSinglePowerMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PowerSweepSinglePowerMenu";
            this.Name = "PowerSweepSinglePowerMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Single Point";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
