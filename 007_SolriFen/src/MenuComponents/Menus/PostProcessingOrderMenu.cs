/*
 * Builds a "Processing Order" menu with two radio groups: one sets the order of the impedance
 * transform and the reference plane, the other sets the order of trace math and group delay.
 * Clicks write the chosen order to CurrentApp and set SendCommit. CurrentApp's priority events and
 * updateLocalVariables write the current order back through the two private properties, whose
 * setters mark the matching radio item active. SubscribeEvents attaches both event handlers and
 * then refreshes, so the menu shows the live state as soon as it subscribes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class PostProcessingOrderMenu : BaseMenuControl
    {
        private MTEnum.PostProcessingTypeEnum postProcessingType;
        /// <summary>
        /// Setting this property also moves the radio selection, so assign through it rather than
        /// the field whenever the displayed item must follow the value.
        /// </summary>
        private MTEnum.PostProcessingTypeEnum PostProcessingType
        {
            get
            {
                return postProcessingType;
            }

            set
            {
                postProcessingType = value;
                SetSelection(value);
            }
        }

        private MTEnum.GroupDelayOrderTypeEnum groupDelayOrderType = MTEnum.GroupDelayOrderTypeEnum.TraceMath2PostProcessing;
        /// <summary>
        /// Starts as TraceMath2PostProcessing, which matches the designer default where
        /// traceMathBeforeGrpDelay is the selected radio item; the setter moves the selection the
        /// same way PostProcessingType does.
        /// </summary>
        public MTEnum.GroupDelayOrderTypeEnum GroupDelayOrderType
        {
            get
            {
                return groupDelayOrderType;
            }

            set
            {
                groupDelayOrderType = value;
                SetGroupDelayOrderSelection(value);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PostProcessingOrderMenu()
        {
            InitializeComponent();

            // The constructor runs after InitializeComponent, so these two-line labels replace the
            // single-line labels set there.
            impedanceRefPlane.ParamLabel = "Imped. Transform" + Environment.NewLine + "Before Reference Plane";
            refPlaneImpedance.ParamLabel = "Reference Plane" + Environment.NewLine + "Before Imped. Transform";

            groupDelayBeforeTraceMath.ParamLabel = "Group Delay Before" + Environment.NewLine + "Trace Math";
            traceMathBeforeGrpDelay.ParamLabel = "Trace Math Before" + Environment.NewLine + "Group Delay";

            // Forces the group delay section visible after InitializeComponent, whatever the
            // applied resources set.
            traceGrpSeparator.Visible = true;
            groupDelayOrderLbl.Visible = true;
            groupDelayOrderLblSeparator.Visible = true;
            traceMathBeforeGrpDelay.Visible = true;
            traceMathBeforeGrpDelaySeparator.Visible = true;
            groupDelayBeforeTraceMath.Visible = true;
            groupDelayBeforeTraceMathSeparator.Visible = true;
        }

        /// <summary>
        /// Only a known value marks its item active; any other enum value leaves the items as they
        /// are, and nothing here clears the item that is not chosen.
        /// </summary>
        private void SetSelection(MTEnum.PostProcessingTypeEnum val)
        {
            switch (val)
            {
                case MTEnum.PostProcessingTypeEnum.Imped2RefPlaneTransform:
                    impedanceRefPlane.ActiveItem = true;
                    break;

                case MTEnum.PostProcessingTypeEnum.RefPlane2ImpedTransform:
                    refPlaneImpedance.ActiveItem = true;
                    break;
            }
        }
        /// <summary>
        /// Follows the same pattern for the group delay pair: TraceMath2PostProcessing activates
        /// traceMathBeforeGrpDelay, PostProcessing2TraceMath activates groupDelayBeforeTraceMath,
        /// and other values change nothing.
        /// </summary>
        private void SetGroupDelayOrderSelection(MTEnum.GroupDelayOrderTypeEnum val)
        {
            switch (val)
            {
                case MTEnum.GroupDelayOrderTypeEnum.TraceMath2PostProcessing:
                    traceMathBeforeGrpDelay.ActiveItem = true;
                    break;

                case MTEnum.GroupDelayOrderTypeEnum.PostProcessing2TraceMath:
                    groupDelayBeforeTraceMath.ActiveItem = true;
                    break;
            }
        }


        /// <summary>
        /// Only the reference plane pair is mapped here; the group delay items have their own Click
        /// handlers further down.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Starting from the stored value means an item whose Name matches neither case
                // sends the current order back unchanged rather than an arbitrary one.
                MTEnum.PostProcessingTypeEnum postProcessingPriority = postProcessingType;

                switch (item.Name)
                {
                    // These case strings must equal the Name values assigned in
                    // InitializeComponent; if an item is renamed there and the label here is not,
                    // its click falls through and re-sends the old order.
                    case "impedanceRefPlane":
                        postProcessingPriority = MTEnum.PostProcessingTypeEnum.Imped2RefPlaneTransform;
                        break;

                    case "refPlaneImpedance":
                        postProcessingPriority = MTEnum.PostProcessingTypeEnum.RefPlane2ImpedTransform;
                        break;
                }

                CurrentApp.PostProcessingPriority = postProcessingPriority;
            }
            catch (Exception ex)
            {
                // Errors here go only to the console, while the group delay handlers log through
                // WriteErrorToEventLog.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Setting SendCommit in finally means it happens even when the CurrentApp setter
                // throws.
                SendCommit = true;
            }
        }


        /// <summary>
        /// Assigns through the properties so both radio groups reflect CurrentApp before the base
        /// refresh runs.
        /// </summary>
        protected override void updateLocalVariables()
        {
            PostProcessingType = CurrentApp.PostProcessingPriority;
            GroupDelayOrderType = CurrentApp.GroupDelayPriority;
            base.updateLocalVariables();
        }

        /// <summary>
        /// The -= lines build new delegate instances; removal still works because delegates compare
        /// equal by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.PostProcessingPriorityEvent += new EventHandler<ThreeParamEventArgs<MTEnum.PostProcessingTypeEnum>>(CurrentApp_PostProcessingPriorityEvent);
                CurrentApp.GroupDelayPriorityEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GroupDelayOrderTypeEnum>>(CurrentApp_GroupDelayPriorityEvent);
                // Refreshing after the handlers are attached means a change raised in between
                // still arrives through an event.
                updateLocalVariables();
            }
            else
            {
                CurrentApp.PostProcessingPriorityEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PostProcessingTypeEnum>>(CurrentApp_PostProcessingPriorityEvent);
                CurrentApp.GroupDelayPriorityEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GroupDelayOrderTypeEnum>>(CurrentApp_GroupDelayPriorityEvent);
            }
        }

        /// <summary>
        /// Goes through the property so the radio selection follows the reported value.
        /// </summary>
        private void CurrentApp_GroupDelayPriorityEvent(object sender, ThreeParamEventArgs<MTEnum.GroupDelayOrderTypeEnum> e)
        {
            GroupDelayOrderType = e.ParamValue;
        }

        private void CurrentApp_PostProcessingPriorityEvent(object sender, ThreeParamEventArgs<MTEnum.PostProcessingTypeEnum> e)
        {
            PostProcessingType = e.ParamValue;
        }

        private void traceMathBeforeGrpDelay_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the order only to CurrentApp; this handler does not itself change
                // groupDelayOrderType or the menu selection.
                CurrentApp.GroupDelayPriority = MTEnum.GroupDelayOrderTypeEnum.TraceMath2PostProcessing;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in tracemathBeforeGrpDelay_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void groupDelayBeforeTraceMath_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentApp.GroupDelayPriority = MTEnum.GroupDelayOrderTypeEnum.PostProcessing2TraceMath;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in GroupDelayBeforeTraceMath_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostProcessingOrderMenu));
            this.impedanceRefPlane = new SolriFen.MenuComponents.SubRMenuItem();
            this.impedanceRefPlaneSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refPlaneImpedance = new SolriFen.MenuComponents.SubRMenuItem();
            this.refPlaneImpedanceSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.traceMathBeforeGrpDelay = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceMathBeforeGrpDelaySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.groupDelayBeforeTraceMath = new SolriFen.MenuComponents.SubRMenuItem();
            this.groupDelayBeforeTraceMathSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refPlaneOrderLbl = new SolriFen.MenuComponents.MenuLabel();
            this.refPlaneOrderLblSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.groupDelayOrderLbl = new SolriFen.MenuComponents.MenuLabel();
            this.groupDelayOrderLblSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            this.menuTitleStrip.MenuTitle = "Processing Order";
            // 
            // rMenuStrip
            // 
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refPlaneOrderLbl,
            this.refPlaneOrderLblSeparator,
            this.impedanceRefPlane,
            this.impedanceRefPlaneSeparator,
            this.refPlaneImpedance,
            this.refPlaneImpedanceSeparator,
            this.traceGrpSeparator,
            this.groupDelayOrderLbl,
            this.groupDelayOrderLblSeparator,
            this.traceMathBeforeGrpDelay,
            this.traceMathBeforeGrpDelaySeparator,
            this.groupDelayBeforeTraceMath,
            this.groupDelayBeforeTraceMathSeparator});
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // impedanceRefPlane
            // 
            this.impedanceRefPlane.ActiveItem = false;
            resources.ApplyResources(this.impedanceRefPlane, "impedanceRefPlane");
            this.impedanceRefPlane.HasAssociatedTable = false;
            this.impedanceRefPlane.IsRadio = true;
            this.impedanceRefPlane.Name = "impedanceRefPlane";
            this.impedanceRefPlane.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impedanceRefPlane.ParamLabel = "1.Impedance2.Ref. Plane";
            this.impedanceRefPlane.RadioGroupName = "postProcessRadioGrp";
            this.impedanceRefPlane.RadioSelected = true;
            this.impedanceRefPlane.Rollover = false;
            this.impedanceRefPlane.ShowChecked = false;
            this.impedanceRefPlane.ShowHasSubMenu = false;
            this.impedanceRefPlane.SubMenuName = null;
            this.impedanceRefPlane.TableName = null;
            this.impedanceRefPlane.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // impedanceRefPlaneSeparator
            // 
            this.impedanceRefPlaneSeparator.Name = "impedanceRefPlaneSeparator";
            resources.ApplyResources(this.impedanceRefPlaneSeparator, "impedanceRefPlaneSeparator");
            // 
            // refPlaneImpedance
            // 
            this.refPlaneImpedance.ActiveItem = false;
            resources.ApplyResources(this.refPlaneImpedance, "refPlaneImpedance");
            this.refPlaneImpedance.HasAssociatedTable = false;
            this.refPlaneImpedance.IsRadio = true;
            this.refPlaneImpedance.Name = "refPlaneImpedance";
            this.refPlaneImpedance.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refPlaneImpedance.ParamLabel = "1.Ref. Plane 2. Impedance";
            this.refPlaneImpedance.RadioGroupName = "postProcessRadioGrp";
            this.refPlaneImpedance.RadioSelected = false;
            this.refPlaneImpedance.Rollover = false;
            this.refPlaneImpedance.ShowChecked = false;
            this.refPlaneImpedance.ShowHasSubMenu = false;
            this.refPlaneImpedance.SubMenuName = null;
            this.refPlaneImpedance.TableName = null;
            this.refPlaneImpedance.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // refPlaneImpedanceSeparator
            // 
            this.refPlaneImpedanceSeparator.Name = "refPlaneImpedanceSeparator";
            resources.ApplyResources(this.refPlaneImpedanceSeparator, "refPlaneImpedanceSeparator");
            // 
            // traceGrpSeparator
            // 
            this.traceGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.traceGrpSeparator.Name = "traceGrpSeparator";
            resources.ApplyResources(this.traceGrpSeparator, "traceGrpSeparator");
            // 
            // traceMathBeforeGrpDelay
            // 
            this.traceMathBeforeGrpDelay.ActiveItem = false;
            resources.ApplyResources(this.traceMathBeforeGrpDelay, "traceMathBeforeGrpDelay");
            this.traceMathBeforeGrpDelay.HasAssociatedTable = false;
            this.traceMathBeforeGrpDelay.IsRadio = true;
            this.traceMathBeforeGrpDelay.Name = "traceMathBeforeGrpDelay";
            this.traceMathBeforeGrpDelay.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceMathBeforeGrpDelay.ParamLabel = "Trace Math Before Group Delay";
            this.traceMathBeforeGrpDelay.RadioGroupName = "groupDelayOrder";
            this.traceMathBeforeGrpDelay.RadioSelected = true;
            this.traceMathBeforeGrpDelay.Rollover = false;
            this.traceMathBeforeGrpDelay.ShowChecked = false;
            this.traceMathBeforeGrpDelay.ShowHasSubMenu = false;
            this.traceMathBeforeGrpDelay.SubMenuName = null;
            this.traceMathBeforeGrpDelay.TableName = null;
            this.traceMathBeforeGrpDelay.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceMathBeforeGrpDelay.Click += new System.EventHandler(this.traceMathBeforeGrpDelay_Click);
            // 
            // traceMathBeforeGrpDelaySeparator
            // 
            this.traceMathBeforeGrpDelaySeparator.Name = "traceMathBeforeGrpDelaySeparator";
            resources.ApplyResources(this.traceMathBeforeGrpDelaySeparator, "traceMathBeforeGrpDelaySeparator");
            // 
            // groupDelayBeforeTraceMath
            // 
            this.groupDelayBeforeTraceMath.ActiveItem = false;
            resources.ApplyResources(this.groupDelayBeforeTraceMath, "groupDelayBeforeTraceMath");
            this.groupDelayBeforeTraceMath.HasAssociatedTable = false;
            this.groupDelayBeforeTraceMath.IsRadio = true;
            this.groupDelayBeforeTraceMath.Name = "groupDelayBeforeTraceMath";
            this.groupDelayBeforeTraceMath.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.groupDelayBeforeTraceMath.ParamLabel = "Group Delay Before Trace Math";
            this.groupDelayBeforeTraceMath.RadioGroupName = "groupDelayOrder";
            this.groupDelayBeforeTraceMath.RadioSelected = false;
            this.groupDelayBeforeTraceMath.Rollover = false;
            this.groupDelayBeforeTraceMath.ShowChecked = false;
            this.groupDelayBeforeTraceMath.ShowHasSubMenu = false;
            this.groupDelayBeforeTraceMath.SubMenuName = null;
            this.groupDelayBeforeTraceMath.TableName = null;
            this.groupDelayBeforeTraceMath.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.groupDelayBeforeTraceMath.Click += new System.EventHandler(this.groupDelayBeforeTraceMath_Click);
            // 
            // groupDelayBeforeTraceMathSeparator
            // 
            this.groupDelayBeforeTraceMathSeparator.Name = "groupDelayBeforeTraceMathSeparator";
            resources.ApplyResources(this.groupDelayBeforeTraceMathSeparator, "groupDelayBeforeTraceMathSeparator");
            // 
            // refPlaneOrderLbl
            // 
            resources.ApplyResources(this.refPlaneOrderLbl, "refPlaneOrderLbl");
            this.refPlaneOrderLbl.ForeColor = System.Drawing.Color.Blue;
            this.refPlaneOrderLbl.Name = "refPlaneOrderLbl";
            this.refPlaneOrderLbl.ParamLabel = "Ref. Plane Order";
            // 
            // refPlaneOrderLblSeparator
            // 
            this.refPlaneOrderLblSeparator.Name = "refPlaneOrderLblSeparator";
            resources.ApplyResources(this.refPlaneOrderLblSeparator, "refPlaneOrderLblSeparator");
            // 
            // groupDelayOrderLbl
            // 
            resources.ApplyResources(this.groupDelayOrderLbl, "groupDelayOrderLbl");
            this.groupDelayOrderLbl.ForeColor = System.Drawing.Color.Blue;
            this.groupDelayOrderLbl.Name = "groupDelayOrderLbl";
            this.groupDelayOrderLbl.ParamLabel = "Group Delay Order";
            // 
            // groupDelayOrderLblSeparator
            // 
            this.groupDelayOrderLblSeparator.Name = "groupDelayOrderLblSeparator";
            resources.ApplyResources(this.groupDelayOrderLblSeparator, "groupDelayOrderLblSeparator");
            // 
            // PostProcessingOrderMenu
            // 
            resources.ApplyResources(this, "$this");
            this.MenuName = "PostProcessingOrderMenu";
            this.Name = "PostProcessingOrderMenu";
            this.Title = "Processing Order";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent assigns these fields. The protected ones are reachable from
        /// subclasses, which may override the virtual InitializeComponent.
        /// </summary>
        protected SolriFen.MenuComponents.SubRMenuItem impedanceRefPlane;
        protected System.Windows.Forms.ToolStripSeparator impedanceRefPlaneSeparator;
        protected SolriFen.MenuComponents.SubRMenuItem refPlaneImpedance;
        protected System.Windows.Forms.ToolStripSeparator refPlaneImpedanceSeparator;
        protected SolriFen.MenuComponents.GroupSeparator traceGrpSeparator;
        private SolriFen.MenuComponents.SubRMenuItem traceMathBeforeGrpDelay;
        private System.Windows.Forms.ToolStripSeparator traceMathBeforeGrpDelaySeparator;
        private SolriFen.MenuComponents.SubRMenuItem groupDelayBeforeTraceMath;
        private System.Windows.Forms.ToolStripSeparator groupDelayBeforeTraceMathSeparator;
        protected SolriFen.MenuComponents.MenuLabel refPlaneOrderLbl;
        protected System.Windows.Forms.ToolStripSeparator refPlaneOrderLblSeparator;
        private SolriFen.MenuComponents.MenuLabel groupDelayOrderLbl;
        private System.Windows.Forms.ToolStripSeparator groupDelayOrderLblSeparator;
    }
}
