/*
 * Presents the sweep delay settings of the current application's sweep time: a four-choice radio
 * group picks the delay type and a numeric entry sets the delay value. User actions flow out
 * through HandleSubClick and sweepDelayPE_NumericValueChanged into CurrentApp.SweepTime, and each
 * raises SendCommit. Changes coming back from SweepTime arrive through its two events and update
 * the cached fields and the on-screen items. SubscribeEvents(true) attaches those handlers and
 * then pulls the current values, so the menu is correct even before any event fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AC_MiddleTierPublic;
using SolriFen.Events;
using SolriFen.Utilities;

namespace SolriFen.MenuComponents.Menus.SweepSetup
{
    public class SweepDelayTypeMenu : BaseMenuControl
    {
        /// <summary>
        /// Last delay type applied to the menu; HandleSubClick compares the clicked choice against
        /// it so that SweepTime is written only on a real change.
        /// </summary>
        private MTEnum.SweepDelayType delayType;
        private double sweepDelay = 0;
        private SubRMenuItem beginSwpSelection;
        private System.Windows.Forms.ToolStripSeparator beginSwpSelectionSeparator;
        private SubRMenuItem phaseLockedSelection;
        private System.Windows.Forms.ToolStripSeparator phaseLockedSelectionSeparator;
        private SubRMenuItem loadPulseSelection;
        private System.Windows.Forms.ToolStripSeparator loadPulseSelectionSeparator;
        private SubRMenuItem levelDipSelection;
        private System.Windows.Forms.ToolStripSeparator levelDipSelectionSeparator;
        private GroupSeparator groupSeparator1;
        private NumericRMenuItem sweepDelayPE;
        private System.Windows.Forms.ToolStripSeparator sweepDelayPESeparator;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setting this keeps the cached value, the numeric item and the displayed text together,
        /// so callers should set this property rather than the field.
        /// </summary>
        private double SweepDelay
        {
            get
            {
                return sweepDelay;
            }
            set
            {
                sweepDelay = value;
                sweepDelayPE.DNumericVal = value;
                UpdateTextBox();
            }
        }
        public MTEnum.SweepDelayType SweepDelayType
        {
            get
            {
                return delayType;
            }
            set
            {
                delayType = value;
                SetDelayType(value);
            }
        }

        public SweepDelayTypeMenu()
        {
            InitializeComponent();
            Title = "Sweep Delay At";
        }
        /// <summary>
        /// Marks the item matching the type as active; a value not in the four cases changes
        /// nothing. The item shown as "Off" maps to LevelDipMode.
        /// </summary>
        private void SetDelayType(MTEnum.SweepDelayType type)
        {
            switch (type)
            {
                case MTEnum.SweepDelayType.BeginSwpMode:
                    beginSwpSelection.ActiveItem = true;
                    break;
                case MTEnum.SweepDelayType.PhaseLockedMode:
                    phaseLockedSelection.ActiveItem = true;
                    break;
                case MTEnum.SweepDelayType.LoadPulseMode:
                    loadPulseSelection.ActiveItem = true;
                    break;
                case MTEnum.SweepDelayType.LevelDipMode:
                    // grab the LevelDipMode selection and enable
                    levelDipSelection.ActiveItem = true;
                    break;
            }
        }
        /// <summary>
        /// True only for radio items that are SubRMenuItem or SelectionRMenuItem; any other click
        /// goes to the base class.
        /// </summary>
        private bool isRadio(BaseRMenuItem item)
        {
            bool radioFlag = false;
            if (item.IsRadio &&
                (item is SubRMenuItem || item is SelectionRMenuItem))
                radioFlag = true;
            return radioFlag;
        }
        /// <summary>
        /// The clicked item's Name picks the new type, starting from the current one, so an
        /// unmatched name leaves it unchanged and nothing is written. The finally block sets
        /// SendCommit and leaves the menu on every path, including a thrown exception.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (isRadio(item))
            {
                try
                {
                    MTEnum.SweepDelayType type = SweepDelayType;
                    switch (item.Name)
                    {
                        case "beginSwpSelection":
                            beginSwpSelection.ActiveItem = true;
                            type = MTEnum.SweepDelayType.BeginSwpMode;
                            break;
                        case "phaseLockedSelection":
                            phaseLockedSelection.ActiveItem = true;
                            type = MTEnum.SweepDelayType.PhaseLockedMode;
                            break;
                        case "loadPulseSelection":
                            loadPulseSelection.ActiveItem = true;
                            type = MTEnum.SweepDelayType.LoadPulseMode;
                            break;
                        case "levelDipSelection":
                            levelDipSelection.ActiveItem = true;
                            type = MTEnum.SweepDelayType.LevelDipMode;
                            break;
                    }
                    if (type != SweepDelayType)
                    {
                        CurrentApp.SweepTime.SweepDelayType = type;
                    }
                }
                catch (Exception except)
                {
                    Console.WriteLine(except.Message);
                }
                finally
                {
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
                base.HandleSubClick(item);
        }
        /// <summary>
        /// The type is applied before the delay, and both come straight from CurrentApp.SweepTime
        /// before the base class refreshes.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.SweepDelayType = CurrentApp.SweepTime.SweepDelayType;
            this.SweepDelay = CurrentApp.SweepTime.SweepDelay;
            base.updateLocalVariables();
        }
        /// <summary>
        /// The current values are pulled right after subscribing because the events report only
        /// later changes. Unsubscribing with new delegates works because delegates with the same
        /// target and method compare equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.SweepTime.SweepDelayTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(SweepTime_SweepDelayTypeEvent);
                CurrentApp.SweepTime.SweepDelayChangeEvent += new EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepDelayChangeEvent);
                updateLocalVariables();
            }
            else
            {
                CurrentApp.SweepTime.SweepDelayTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(SweepTime_SweepDelayTypeEvent);
                CurrentApp.SweepTime.SweepDelayChangeEvent -= new EventHandler<ThreeParamEventArgs<double>>(SweepTime_SweepDelayChangeEvent);
            }
        }

        private void SweepTime_SweepDelayChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            SweepDelay = e.ParamValue;
        }

        private void SweepTime_SweepDelayTypeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepDelayType> e)
        {
            this.SweepDelayType = e.ParamValue;
        }

        /// <summary>
        /// The event args must be a NumericItemEvent. An out-of-range value is written to the event
        /// log and any other failure to the console; SendCommit is set either way, but unlike a
        /// radio click the menu stays open.
        /// </summary>
        private void sweepDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numItemEvent = (NumericItemEvent)e;
                CurrentApp.SweepTime.SweepDelay = numItemEvent.DNumericVal;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException except)
            {
                WriteInfoToEventLog("Attempting to set sweep delay out of bound.", except);
            }
            catch (Exception except)
            {
                Console.WriteLine(except.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four delay-type items share one radio group, and the "Off" item is listed first and
        /// starts selected. The group separator divides the choices from the numeric delay entry,
        /// whose NumericValueChanged event is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.beginSwpSelection = new SubRMenuItem();
            this.beginSwpSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseLockedSelection = new SubRMenuItem();
            this.phaseLockedSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadPulseSelection = new SubRMenuItem();
            this.loadPulseSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.levelDipSelection = new SubRMenuItem();
            this.levelDipSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.groupSeparator1 = new GroupSeparator();
            this.sweepDelayPE = new NumericRMenuItem();
            this.sweepDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Sweep Delay At";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelDipSelection,
            this.levelDipSelectionSeparator,
            this.beginSwpSelection,
            this.beginSwpSelectionSeparator,
            this.phaseLockedSelection,
            this.phaseLockedSelectionSeparator,
            this.loadPulseSelection,
            this.loadPulseSelectionSeparator,
            this.groupSeparator1,
            this.sweepDelayPE,
            this.sweepDelayPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // beginSwpSelection
            // 
            this.beginSwpSelection.ActiveItem = false;
            this.beginSwpSelection.AutoSize = false;
            this.beginSwpSelection.HasAssociatedTable = false;
            this.beginSwpSelection.IsRadio = true;
            this.beginSwpSelection.Name = "beginSwpSelection";
            this.beginSwpSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginSwpSelection.ParamLabel = "BeginSwp";
            this.beginSwpSelection.RadioGroupName = "sweepDelayTypeRadioGroup";
            this.beginSwpSelection.RadioSelected = false;
            this.beginSwpSelection.Rollover = false;
            this.beginSwpSelection.ShowChecked = false;
            this.beginSwpSelection.ShowHasSubMenu = false;
            this.beginSwpSelection.ShowRadio = true;
            this.beginSwpSelection.Size = new System.Drawing.Size(198, 58);
            this.beginSwpSelection.SubMenuName = null;
            this.beginSwpSelection.TableName = null;
            this.beginSwpSelection.Text = "BeginSwp";
            this.beginSwpSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // beginSwpSelectionSeparator
            // 
            this.beginSwpSelectionSeparator.Name = "beginSwpSelectionSeparator";
            this.beginSwpSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // phaseLockedSelection
            // 
            this.phaseLockedSelection.ActiveItem = false;
            this.phaseLockedSelection.AutoSize = false;
            this.phaseLockedSelection.HasAssociatedTable = false;
            this.phaseLockedSelection.IsRadio = true;
            this.phaseLockedSelection.Name = "phaseLockedSelection";
            this.phaseLockedSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseLockedSelection.ParamLabel = "Phase Locked";
            this.phaseLockedSelection.RadioGroupName = "sweepDelayTypeRadioGroup";
            this.phaseLockedSelection.RadioSelected = false;
            this.phaseLockedSelection.Rollover = false;
            this.phaseLockedSelection.ShowChecked = false;
            this.phaseLockedSelection.ShowHasSubMenu = false;
            this.phaseLockedSelection.ShowRadio = true;
            this.phaseLockedSelection.Size = new System.Drawing.Size(198, 58);
            this.phaseLockedSelection.SubMenuName = null;
            this.phaseLockedSelection.TableName = null;
            this.phaseLockedSelection.Text = "Phase Locked";
            this.phaseLockedSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // phaseLockedSelectionSeparator
            // 
            this.phaseLockedSelectionSeparator.Name = "phaseLockedSelectionSeparator";
            this.phaseLockedSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // loadPulseSelection
            // 
            this.loadPulseSelection.ActiveItem = false;
            this.loadPulseSelection.AutoSize = false;
            this.loadPulseSelection.HasAssociatedTable = false;
            this.loadPulseSelection.IsRadio = true;
            this.loadPulseSelection.Name = "loadPulseSelection";
            this.loadPulseSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadPulseSelection.ParamLabel = "Load Pulse";
            this.loadPulseSelection.RadioGroupName = "sweepDelayTypeRadioGroup";
            this.loadPulseSelection.RadioSelected = false;
            this.loadPulseSelection.Rollover = false;
            this.loadPulseSelection.ShowChecked = false;
            this.loadPulseSelection.ShowHasSubMenu = false;
            this.loadPulseSelection.ShowRadio = true;
            this.loadPulseSelection.Size = new System.Drawing.Size(198, 58);
            this.loadPulseSelection.SubMenuName = null;
            this.loadPulseSelection.TableName = null;
            this.loadPulseSelection.Text = "Load Pulse";
            this.loadPulseSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadPulseSelectionSeparator
            // 
            this.loadPulseSelectionSeparator.Name = "loadPulseSelectionSeparator";
            this.loadPulseSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // levelDipSelection
            // 
            this.levelDipSelection.ActiveItem = false;
            this.levelDipSelection.AutoSize = false;
            this.levelDipSelection.HasAssociatedTable = false;
            this.levelDipSelection.IsRadio = true;
            this.levelDipSelection.Name = "levelDipSelection";
            this.levelDipSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.levelDipSelection.ParamLabel = "Off";
            this.levelDipSelection.RadioGroupName = "sweepDelayTypeRadioGroup";
            this.levelDipSelection.RadioSelected = true;
            this.levelDipSelection.Rollover = false;
            this.levelDipSelection.ShowChecked = false;
            this.levelDipSelection.ShowHasSubMenu = false;
            this.levelDipSelection.ShowRadio = true;
            this.levelDipSelection.Size = new System.Drawing.Size(198, 58);
            this.levelDipSelection.SubMenuName = null;
            this.levelDipSelection.TableName = null;
            this.levelDipSelection.Text = "Off";
            this.levelDipSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // levelDipSelectionSeparator
            // 
            this.levelDipSelectionSeparator.Name = "levelDipSelectionSeparator";
            this.levelDipSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // groupSeparator1
            // 
            this.groupSeparator1.LineColor = System.Drawing.Color.DarkBlue;
            this.groupSeparator1.Name = "groupSeparator1";
            this.groupSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // sweepDelayPE
            // 
            this.sweepDelayPE.ActiveItem = false;
            this.sweepDelayPE.AutoSize = false;
            this.sweepDelayPE.DecimalPlaces = 4;
            this.sweepDelayPE.DecimalPlacesStr = "N4";
            this.sweepDelayPE.DielectricVal = 1.000649;
            this.sweepDelayPE.DNumericVal = 0;
            this.sweepDelayPE.HasAssociatedTable = false;
            this.sweepDelayPE.LabelTrailingString = "";
            this.sweepDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sweepDelayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.sweepDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.sweepDelayPE.Name = "sweepDelayPE";
            this.sweepDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sweepDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepDelayPE.ParamLabel = "Sweep Delay";
            this.sweepDelayPE.ParamLabelVal = null;
            this.sweepDelayPE.PreceedingString = "";
            this.sweepDelayPE.RadioGroupName = null;
            this.sweepDelayPE.RadioSelected = false;
            this.sweepDelayPE.Rollover = false;
            this.sweepDelayPE.ShowChecked = false;
            this.sweepDelayPE.ShowHasSubMenu = false;
            this.sweepDelayPE.ShowRadio = true;
            this.sweepDelayPE.Size = new System.Drawing.Size(198, 58);
            this.sweepDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sweepDelayPE.SubMenuName = null;
            this.sweepDelayPE.TableName = null;
            this.sweepDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.sweepDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Time;
            this.sweepDelayPE.Text = "Sweep Delay";
            this.sweepDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sweepDelayPE.TrailingString = "";
            this.sweepDelayPE.NumericValueChanged += new System.EventHandler(this.sweepDelayPE_NumericValueChanged);
            // 
            // sweepDelayPESeparator
            // 
            this.sweepDelayPESeparator.Name = "sweepDelayPESeparator";
            this.sweepDelayPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // SweepDelayTypeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SweepDelayTypeMenu";
            this.Name = "SweepDelayTypeMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Sweep Delay At";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
   }
}
