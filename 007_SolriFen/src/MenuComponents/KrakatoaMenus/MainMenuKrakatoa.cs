/*
 * Builds the top-level menu as a strip of submenu buttons, where each SubRMenuItem names the
 * submenu it opens through SubMenuName. InitializeComponent lays the items out in a fixed order,
 * with a ToolStripSeparator after most entries and two GroupSeparators splitting the strip into
 * three groups. The constructor runs InitializeComponent first, then adjusts items that depend on
 * the ISystemConfiguration it receives. Items that depend on live system state are set in
 * updateLocalVariables. SubscribeEvents calls it each time events are subscribed, so their
 * visibility is recomputed whenever the menu is hooked up again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen;
using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public partial class MainMenuKrakatoa : BaseMenuControl
    {
        #region Component components
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each menu item is followed by its own separator in rMenuStrip, so code that hides an
        /// item also hides that separator.
        /// </summary>
        private SubRMenuItem channelMenuSub;
        private ToolStripSeparator channelMenuSubSeparator;
        private SubRMenuItem frequencyMenuSub;
        private ToolStripSeparator frequencyMenuSubSeparator;
        private SubRMenuItem powerMenuSub;
        private ToolStripSeparator powerMenuSubSeparator;
        private SubRMenuItem sweepSetupMenuSub;
        private ToolStripSeparator sweepMenuSubSeparator;
        private SubRMenuItem averagingMenuSub;
        private ToolStripSeparator averagingMenuSubSeparator;
        private SubRMenuItem calibrationMenuSub;
        private ToolStripSeparator calibrationMenuSubSeparator;
        private SubRMenuItem measurementMenuSub;
        private ToolStripSeparator measurementMenuSubSeparator;
        private SubRMenuItem applicationMenuSub;
        private SubRMenuItem traceMenuSub;
        private ToolStripSeparator traceMenuSubSeparator;
        private SubRMenuItem responseMenuSub;
        private ToolStripSeparator responseMenuSubSeparator;
        private SubRMenuItem displayMenuSub;
        private ToolStripSeparator displayMenuSubSeparator;
        private SubRMenuItem scaleMenuSub;
        private ToolStripSeparator scaleMenuSubSeparator;
        private SubRMenuItem markerMenuSub;
        private ToolStripSeparator markerMenuSubSeparator;
        private SubRMenuItem systemMenuSub;
        private ToolStripSeparator systemMenuSubSeparator;
        private SubRMenuItem fileMenuSub;
        private ToolStripSeparator fileSubSeparator;
        private ToolStripSeparator applicationSubSeparator;
        /// <summary>
        /// In strip order, the first group separator sits after the application separator and the
        /// second after the marker separator, just before System and File.
        /// </summary>
        private GroupSeparator chanTraceGroupSeparator;
        private GroupSeparator traceSystemGroupSeparator;
        private SubRMenuItem timeDMenuSub;
        private ToolStripSeparator timeDSubSeparator; 
        #endregion

        #region Constructor
        //*****************************************************************************
        //Constructor
        //*****************************************************************************
        public MainMenuKrakatoa(ISystemConfiguration sysConfig)
            : base()
        {
            InitializeComponent();

            // Replaces the single-line designer label "Sweep Setup" with a two-line label; it must
            // run after InitializeComponent, which would otherwise set the label back.
            sweepSetupMenuSub.ParamLabel = "Sweep" + Environment.NewLine + "Setup";

            menuReturnStrip1.HomeButtonVisible = false;

            fileMenuSub.Enabled = true;

            //Do not display Channel menu if system not supporting it
            if (sysConfig.MaxChannelAvailable <= 1)
            {
                // A MaxChannelAvailable of 0 or 1 hides the item and its separator; a value of 2
                // leaves both shown.
                channelMenuSub.Visible = false;
                channelMenuSubSeparator.Visible = false;
            }
        }
        #endregion

        #region updateLocalVariables_Members();
        //*****************************************************************************
        // updateLocalVariables_Members()
        //*****************************************************************************
        protected override void updateLocalVariables()
        {
            // Any exception while reading SystemControl is swallowed, leaving the items as they
            // were, and the base update still runs afterward.
            try
            {
                // The time domain items show if the TimeDomain_002 option is available or ValleNor
                // is ANW, so ANW without the option still shows them.
                bool TimeDomainAvail = ((SystemControl.Configuration.OptionsAvailable.TimeDomain_002) || 
                                        (SystemControl.ValleNor == MTEnum.ValleNor.ANW));
                timeDMenuSub.Visible =  TimeDomainAvail;
                timeDSubSeparator.Visible = TimeDomainAvail;

                // For Low Cost, there is no Source, and instead has a reference level
                if (SystemControl.ValleNor == MTEnum.ValleNor.ANW)
                {
                    // Only ANW hides the power items here; no other branch makes them visible
                    // again.
                    powerMenuSub.Visible = false;
                    powerMenuSubSeparator.Visible = false;
                }

            }
            catch (Exception)
            {
            }

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs before the local refresh, so base state is in place when
            // updateLocalVariables reads it.
            base.SubscribeEvents(subscribe);

            // Only subscribing refreshes the items; unsubscribing does nothing beyond the base
            // call.
            if (subscribe)
            {
                updateLocalVariables();
            }
            else
            {
            }
        }

        #endregion

        #region Dispose(bool disposing)
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuKrakatoa));
            this.channelMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.channelMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.frequencyMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.frequencyMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.powerMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.powerMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepSetupMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.sweepMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.averagingMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.averagingMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calibrationMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.calibrationMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measurementMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.measurementMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.applicationMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.responseMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.responseMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.displayMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.scaleMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.scaleMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.markerMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.markerMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.systemMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.systemMenuSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fileMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.fileSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.applicationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.chanTraceGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.traceSystemGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.timeDMenuSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.timeDSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Main Menu";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.channelMenuSub,
            this.channelMenuSubSeparator,
            this.frequencyMenuSub,
            this.frequencyMenuSubSeparator,
            this.powerMenuSub,
            this.powerMenuSubSeparator,
            this.sweepSetupMenuSub,
            this.sweepMenuSubSeparator,
            this.averagingMenuSub,
            this.averagingMenuSubSeparator,
            this.calibrationMenuSub,
            this.calibrationMenuSubSeparator,
            this.measurementMenuSub,
            this.measurementMenuSubSeparator,
            this.timeDMenuSub,
            this.timeDSubSeparator,
            this.applicationMenuSub,
            this.applicationSubSeparator,
            this.chanTraceGroupSeparator,
            this.traceMenuSub,
            this.traceMenuSubSeparator,
            this.responseMenuSub,
            this.responseMenuSubSeparator,
            this.displayMenuSub,
            this.displayMenuSubSeparator,
            this.scaleMenuSub,
            this.scaleMenuSubSeparator,
            this.markerMenuSub,
            this.markerMenuSubSeparator,
            this.traceSystemGroupSeparator,
            this.systemMenuSub,
            this.systemMenuSubSeparator,
            this.fileMenuSub,
            this.fileSubSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // channelMenuSub
            // 
            this.channelMenuSub.ActiveItem = true;
            resources.ApplyResources(this.channelMenuSub, "channelMenuSub");
            this.channelMenuSub.HasAssociatedTable = false;
            this.channelMenuSub.Name = "channelMenuSub";
            this.channelMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.channelMenuSub.ParamLabel = "Channel";
            this.channelMenuSub.RadioGroupName = null;
            this.channelMenuSub.RadioSelected = false;
            this.channelMenuSub.Rollover = true;
            this.channelMenuSub.ShowChecked = false;
            this.channelMenuSub.ShowHasSubMenu = true;
            this.channelMenuSub.ShowRadio = true;
            this.channelMenuSub.SubMenuName = "ChannelMenu";
            this.channelMenuSub.TableName = null;
            this.channelMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // channelMenuSubSeparator
            // 
            this.channelMenuSubSeparator.Name = "channelMenuSubSeparator";
            resources.ApplyResources(this.channelMenuSubSeparator, "channelMenuSubSeparator");
            // 
            // frequencyMenuSub
            // 
            this.frequencyMenuSub.ActiveItem = false;
            resources.ApplyResources(this.frequencyMenuSub, "frequencyMenuSub");
            this.frequencyMenuSub.HasAssociatedTable = false;
            this.frequencyMenuSub.Name = "frequencyMenuSub";
            this.frequencyMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.frequencyMenuSub.ParamLabel = "Frequency";
            this.frequencyMenuSub.RadioGroupName = null;
            this.frequencyMenuSub.RadioSelected = false;
            this.frequencyMenuSub.Rollover = false;
            this.frequencyMenuSub.ShowChecked = false;
            this.frequencyMenuSub.ShowHasSubMenu = true;
            this.frequencyMenuSub.ShowRadio = true;
            this.frequencyMenuSub.SubMenuName = "LinLogFrequencyMenu";
            this.frequencyMenuSub.TableName = null;
            this.frequencyMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // frequencyMenuSubSeparator
            // 
            this.frequencyMenuSubSeparator.Name = "frequencyMenuSubSeparator";
            resources.ApplyResources(this.frequencyMenuSubSeparator, "frequencyMenuSubSeparator");
            // 
            // powerMenuSub
            // 
            this.powerMenuSub.ActiveItem = false;
            resources.ApplyResources(this.powerMenuSub, "powerMenuSub");
            this.powerMenuSub.HasAssociatedTable = false;
            this.powerMenuSub.Name = "powerMenuSub";
            this.powerMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerMenuSub.ParamLabel = "Power";
            this.powerMenuSub.RadioGroupName = null;
            this.powerMenuSub.RadioSelected = false;
            this.powerMenuSub.Rollover = false;
            this.powerMenuSub.ShowChecked = false;
            this.powerMenuSub.ShowHasSubMenu = true;
            this.powerMenuSub.ShowRadio = true;
            this.powerMenuSub.SubMenuName = "LinLogFreqPowerMenu";
            this.powerMenuSub.TableName = null;
            this.powerMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerMenuSubSeparator
            // 
            this.powerMenuSubSeparator.Name = "powerMenuSubSeparator";
            resources.ApplyResources(this.powerMenuSubSeparator, "powerMenuSubSeparator");
            // 
            // sweepSetupMenuSub
            // 
            this.sweepSetupMenuSub.ActiveItem = false;
            resources.ApplyResources(this.sweepSetupMenuSub, "sweepSetupMenuSub");
            this.sweepSetupMenuSub.HasAssociatedTable = false;
            this.sweepSetupMenuSub.Name = "sweepSetupMenuSub";
            this.sweepSetupMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepSetupMenuSub.ParamLabel = "Sweep Setup";
            this.sweepSetupMenuSub.RadioGroupName = null;
            this.sweepSetupMenuSub.RadioSelected = false;
            this.sweepSetupMenuSub.Rollover = false;
            this.sweepSetupMenuSub.ShowChecked = false;
            this.sweepSetupMenuSub.ShowHasSubMenu = true;
            this.sweepSetupMenuSub.ShowRadio = true;
            this.sweepSetupMenuSub.SubMenuName = "SweepSetupMenu";
            this.sweepSetupMenuSub.TableName = null;
            this.sweepSetupMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sweepMenuSubSeparator
            // 
            this.sweepMenuSubSeparator.Name = "sweepMenuSubSeparator";
            resources.ApplyResources(this.sweepMenuSubSeparator, "sweepMenuSubSeparator");
            // 
            // averagingMenuSub
            // 
            this.averagingMenuSub.ActiveItem = false;
            resources.ApplyResources(this.averagingMenuSub, "averagingMenuSub");
            this.averagingMenuSub.HasAssociatedTable = false;
            this.averagingMenuSub.Name = "averagingMenuSub";
            this.averagingMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.averagingMenuSub.ParamLabel = "Averaging";
            this.averagingMenuSub.RadioGroupName = null;
            this.averagingMenuSub.RadioSelected = false;
            this.averagingMenuSub.Rollover = false;
            this.averagingMenuSub.ShowChecked = false;
            this.averagingMenuSub.ShowHasSubMenu = true;
            this.averagingMenuSub.ShowRadio = true;
            this.averagingMenuSub.SubMenuName = "AveragingMenu";
            this.averagingMenuSub.TableName = null;
            this.averagingMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // averagingMenuSubSeparator
            // 
            this.averagingMenuSubSeparator.Name = "averagingMenuSubSeparator";
            resources.ApplyResources(this.averagingMenuSubSeparator, "averagingMenuSubSeparator");
            // 
            // calibrationMenuSub
            // 
            this.calibrationMenuSub.ActiveItem = false;
            resources.ApplyResources(this.calibrationMenuSub, "calibrationMenuSub");
            this.calibrationMenuSub.HasAssociatedTable = false;
            this.calibrationMenuSub.Name = "calibrationMenuSub";
            this.calibrationMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calibrationMenuSub.ParamLabel = "Calibration";
            this.calibrationMenuSub.RadioGroupName = null;
            this.calibrationMenuSub.RadioSelected = false;
            this.calibrationMenuSub.Rollover = false;
            this.calibrationMenuSub.ShowChecked = false;
            this.calibrationMenuSub.ShowHasSubMenu = true;
            this.calibrationMenuSub.ShowRadio = true;
            this.calibrationMenuSub.SubMenuName = "RFCalTRMenu";
            this.calibrationMenuSub.TableName = null;
            this.calibrationMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calibrationMenuSubSeparator
            // 
            this.calibrationMenuSubSeparator.Name = "calibrationMenuSubSeparator";
            resources.ApplyResources(this.calibrationMenuSubSeparator, "calibrationMenuSubSeparator");
            // 
            // measurementMenuSub
            // 
            this.measurementMenuSub.ActiveItem = false;
            resources.ApplyResources(this.measurementMenuSub, "measurementMenuSub");
            this.measurementMenuSub.HasAssociatedTable = false;
            this.measurementMenuSub.Name = "measurementMenuSub";
            this.measurementMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measurementMenuSub.ParamLabel = "Measurement";
            this.measurementMenuSub.RadioGroupName = null;
            this.measurementMenuSub.RadioSelected = false;
            this.measurementMenuSub.Rollover = false;
            this.measurementMenuSub.ShowChecked = false;
            this.measurementMenuSub.ShowHasSubMenu = true;
            this.measurementMenuSub.ShowRadio = true;
            this.measurementMenuSub.SubMenuName = "MeasurementTRMenu";
            this.measurementMenuSub.TableName = null;
            this.measurementMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measurementMenuSubSeparator
            // 
            this.measurementMenuSubSeparator.Name = "measurementMenuSubSeparator";
            resources.ApplyResources(this.measurementMenuSubSeparator, "measurementMenuSubSeparator");
            // 
            // applicationMenuSub
            // 
            this.applicationMenuSub.ActiveItem = false;
            resources.ApplyResources(this.applicationMenuSub, "applicationMenuSub");
            this.applicationMenuSub.HasAssociatedTable = false;
            this.applicationMenuSub.Name = "applicationMenuSub";
            this.applicationMenuSub.NeedRedraw = true;
            this.applicationMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applicationMenuSub.ParamLabel = "Application";
            this.applicationMenuSub.RadioGroupName = null;
            this.applicationMenuSub.RadioSelected = false;
            this.applicationMenuSub.Rollover = false;
            this.applicationMenuSub.ShowChecked = false;
            this.applicationMenuSub.ShowHasSubMenu = true;
            this.applicationMenuSub.ShowRadio = true;
            this.applicationMenuSub.SubMenuName = "ApplicationMenu";
            this.applicationMenuSub.TableName = null;
            this.applicationMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // traceMenuSub
            // 
            this.traceMenuSub.ActiveItem = false;
            resources.ApplyResources(this.traceMenuSub, "traceMenuSub");
            this.traceMenuSub.HasAssociatedTable = false;
            this.traceMenuSub.Name = "traceMenuSub";
            this.traceMenuSub.NeedRedraw = true;
            this.traceMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceMenuSub.ParamLabel = "Trace";
            this.traceMenuSub.RadioGroupName = null;
            this.traceMenuSub.RadioSelected = false;
            this.traceMenuSub.Rollover = false;
            this.traceMenuSub.ShowChecked = false;
            this.traceMenuSub.ShowHasSubMenu = true;
            this.traceMenuSub.ShowRadio = true;
            this.traceMenuSub.SubMenuName = "TraceMenu";
            this.traceMenuSub.TableName = null;
            this.traceMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // traceMenuSubSeparator
            // 
            this.traceMenuSubSeparator.Name = "traceMenuSubSeparator";
            resources.ApplyResources(this.traceMenuSubSeparator, "traceMenuSubSeparator");
            // 
            // responseMenuSub
            // 
            this.responseMenuSub.ActiveItem = false;
            resources.ApplyResources(this.responseMenuSub, "responseMenuSub");
            this.responseMenuSub.HasAssociatedTable = false;
            this.responseMenuSub.Name = "responseMenuSub";
            this.responseMenuSub.NeedRedraw = true;
            this.responseMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.responseMenuSub.ParamLabel = "Response";
            this.responseMenuSub.RadioGroupName = null;
            this.responseMenuSub.RadioSelected = false;
            this.responseMenuSub.Rollover = false;
            this.responseMenuSub.ShowChecked = false;
            this.responseMenuSub.ShowHasSubMenu = true;
            this.responseMenuSub.ShowRadio = true;
            this.responseMenuSub.SubMenuName = "ResponseMenuTr";
            this.responseMenuSub.TableName = null;
            this.responseMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // responseMenuSubSeparator
            // 
            this.responseMenuSubSeparator.Name = "responseMenuSubSeparator";
            resources.ApplyResources(this.responseMenuSubSeparator, "responseMenuSubSeparator");
            // 
            // displayMenuSub
            // 
            this.displayMenuSub.ActiveItem = false;
            resources.ApplyResources(this.displayMenuSub, "displayMenuSub");
            this.displayMenuSub.HasAssociatedTable = false;
            this.displayMenuSub.Name = "displayMenuSub";
            this.displayMenuSub.NeedRedraw = true;
            this.displayMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayMenuSub.ParamLabel = "Display";
            this.displayMenuSub.RadioGroupName = null;
            this.displayMenuSub.RadioSelected = false;
            this.displayMenuSub.Rollover = false;
            this.displayMenuSub.ShowChecked = false;
            this.displayMenuSub.ShowHasSubMenu = true;
            this.displayMenuSub.ShowRadio = true;
            this.displayMenuSub.SubMenuName = "DisplayMenu";
            this.displayMenuSub.TableName = null;
            this.displayMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // displayMenuSubSeparator
            // 
            this.displayMenuSubSeparator.Name = "displayMenuSubSeparator";
            resources.ApplyResources(this.displayMenuSubSeparator, "displayMenuSubSeparator");
            // 
            // scaleMenuSub
            // 
            this.scaleMenuSub.ActiveItem = false;
            resources.ApplyResources(this.scaleMenuSub, "scaleMenuSub");
            this.scaleMenuSub.HasAssociatedTable = false;
            this.scaleMenuSub.Name = "scaleMenuSub";
            this.scaleMenuSub.NeedRedraw = true;
            this.scaleMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.scaleMenuSub.ParamLabel = "Scale";
            this.scaleMenuSub.RadioGroupName = null;
            this.scaleMenuSub.RadioSelected = false;
            this.scaleMenuSub.Rollover = false;
            this.scaleMenuSub.ShowChecked = false;
            this.scaleMenuSub.ShowHasSubMenu = true;
            this.scaleMenuSub.ShowRadio = true;
            this.scaleMenuSub.SubMenuName = "ScaleMenu";
            this.scaleMenuSub.TableName = null;
            this.scaleMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // scaleMenuSubSeparator
            // 
            this.scaleMenuSubSeparator.Name = "scaleMenuSubSeparator";
            resources.ApplyResources(this.scaleMenuSubSeparator, "scaleMenuSubSeparator");
            // 
            // markerMenuSub
            // 
            this.markerMenuSub.ActiveItem = false;
            resources.ApplyResources(this.markerMenuSub, "markerMenuSub");
            this.markerMenuSub.HasAssociatedTable = false;
            this.markerMenuSub.Name = "markerMenuSub";
            this.markerMenuSub.NeedRedraw = true;
            this.markerMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerMenuSub.ParamLabel = "Marker";
            this.markerMenuSub.RadioGroupName = null;
            this.markerMenuSub.RadioSelected = false;
            this.markerMenuSub.Rollover = false;
            this.markerMenuSub.ShowChecked = false;
            this.markerMenuSub.ShowHasSubMenu = true;
            this.markerMenuSub.ShowRadio = true;
            this.markerMenuSub.SubMenuName = "MarkerMenu";
            this.markerMenuSub.TableName = null;
            this.markerMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // markerMenuSubSeparator
            // 
            this.markerMenuSubSeparator.Name = "markerMenuSubSeparator";
            resources.ApplyResources(this.markerMenuSubSeparator, "markerMenuSubSeparator");
            // 
            // systemMenuSub
            // 
            this.systemMenuSub.ActiveItem = false;
            resources.ApplyResources(this.systemMenuSub, "systemMenuSub");
            this.systemMenuSub.HasAssociatedTable = false;
            this.systemMenuSub.Name = "systemMenuSub";
            this.systemMenuSub.NeedRedraw = true;
            this.systemMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.systemMenuSub.ParamLabel = "System";
            this.systemMenuSub.RadioGroupName = null;
            this.systemMenuSub.RadioSelected = false;
            this.systemMenuSub.Rollover = false;
            this.systemMenuSub.ShowChecked = false;
            this.systemMenuSub.ShowHasSubMenu = true;
            this.systemMenuSub.ShowRadio = true;
            this.systemMenuSub.SubMenuName = "SystemMenu";
            this.systemMenuSub.TableName = null;
            this.systemMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // systemMenuSubSeparator
            // 
            this.systemMenuSubSeparator.Name = "systemMenuSubSeparator";
            resources.ApplyResources(this.systemMenuSubSeparator, "systemMenuSubSeparator");
            // 
            // fileMenuSub
            // 
            this.fileMenuSub.ActiveItem = false;
            resources.ApplyResources(this.fileMenuSub, "fileMenuSub");
            this.fileMenuSub.HasAssociatedTable = false;
            this.fileMenuSub.Name = "fileMenuSub";
            this.fileMenuSub.NeedRedraw = true;
            this.fileMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fileMenuSub.ParamLabel = "File";
            this.fileMenuSub.RadioGroupName = null;
            this.fileMenuSub.RadioSelected = false;
            this.fileMenuSub.Rollover = false;
            this.fileMenuSub.ShowChecked = false;
            this.fileMenuSub.ShowHasSubMenu = true;
            this.fileMenuSub.ShowRadio = true;
            this.fileMenuSub.SubMenuName = "FileMenu";
            this.fileMenuSub.TableName = null;
            this.fileMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // fileSubSeparator
            // 
            this.fileSubSeparator.Name = "fileSubSeparator";
            resources.ApplyResources(this.fileSubSeparator, "fileSubSeparator");
            // 
            // applicationSubSeparator
            // 
            this.applicationSubSeparator.Name = "applicationSubSeparator";
            resources.ApplyResources(this.applicationSubSeparator, "applicationSubSeparator");
            // 
            // chanTraceGroupSeparator
            // 
            this.chanTraceGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.chanTraceGroupSeparator.Name = "chanTraceGroupSeparator";
            resources.ApplyResources(this.chanTraceGroupSeparator, "chanTraceGroupSeparator");
            // 
            // traceSystemGroupSeparator
            // 
            this.traceSystemGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.traceSystemGroupSeparator.Name = "traceSystemGroupSeparator";
            resources.ApplyResources(this.traceSystemGroupSeparator, "traceSystemGroupSeparator");
            // 
            // timeDMenuSub
            // 
            this.timeDMenuSub.ActiveItem = false;
            resources.ApplyResources(this.timeDMenuSub, "timeDMenuSub");
            this.timeDMenuSub.HasAssociatedTable = false;
            this.timeDMenuSub.Name = "timeDMenuSub";

            this.timeDMenuSub.NeedRedraw = true;
            this.timeDMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeDMenuSub.ParamLabel = "Time Domain";
            this.timeDMenuSub.RadioGroupName = null;
            this.timeDMenuSub.RadioSelected = false;
            this.timeDMenuSub.Rollover = false;
            this.timeDMenuSub.ShowChecked = false;
            this.timeDMenuSub.ShowHasSubMenu = true;
            this.timeDMenuSub.ShowRadio = true;
            this.timeDMenuSub.SubMenuName = "TimeDomain";
            this.timeDMenuSub.TableName = null;
            this.timeDMenuSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timeDSubSeparator
            // 
            this.timeDSubSeparator.Name = "timeDSubSeparator";
            resources.ApplyResources(this.timeDSubSeparator, "timeDSubSeparator");
            // 
            // MainMenuKrakatoa
            // 
            resources.ApplyResources(this, "$this");
            this.MenuName = "MainMenuKrakatoa";
            this.Name = "MainMenuKrakatoa";
            this.Title = "Main Menu";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
} 
