/*
 * Builds the top-level menu of submenu entries, such as Channel, Frequency, Power and Calibration,
 * each followed by a separator and each opening the submenu named in its SubMenuName.
 * InitializeComponent creates the items, adds them to rMenuStrip in display order and applies
 * localized resources. The constructor then relabels one entry, hides the home button and sets the
 * visibility of the Channel and Application entries from the IsVesuvius and IsKrakatoa flags.
 * SubscribeEvents adds no handlers of its own; it only refreshes local state on subscribe.
 */
#define LOCALIZE
using System;
using System.Windows.Forms;
using System.Drawing;
using SolriFen.MenuComponents.VectorStarMenus;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class MainMenuVectorStar : BaseMenuControl
    {
        private SubRMenuItem channelMenuSub;
        private System.Windows.Forms.ToolStripSeparator channelMenuSubSeparator;
        private SubRMenuItem frequencyMenuSub;
        private System.Windows.Forms.ToolStripSeparator frequencyMenuSubSeparator;
        private SubRMenuItem powerMenuSub;
        private System.Windows.Forms.ToolStripSeparator powerMenuSubSeparator;
        private SubRMenuItem sweepSetupMenuSub;
        private System.Windows.Forms.ToolStripSeparator sweepMenuSubSeparator;
        private SubRMenuItem averagingMenuSub;
        private System.Windows.Forms.ToolStripSeparator averagingMenuSubSeparator;
        private SubRMenuItem calibrationMenuSub;
        private System.Windows.Forms.ToolStripSeparator calibrationMenuSubSeparator;
        private SubRMenuItem measurementMenuSub;
        private System.Windows.Forms.ToolStripSeparator measurementMenuSubSeparator;
        private SubRMenuItem applicationMenuSub;
        private SubRMenuItem traceMenuSub;
        private System.Windows.Forms.ToolStripSeparator traceMenuSubSeparator;
        private SubRMenuItem responseMenuSub;
        private System.Windows.Forms.ToolStripSeparator responseMenuSubSeparator;
        private SubRMenuItem displayMenuSub;
        private System.Windows.Forms.ToolStripSeparator displayMenuSubSeparator;
        private SubRMenuItem scaleMenuSub;
        private System.Windows.Forms.ToolStripSeparator scaleMenuSubSeparator;
        private SubRMenuItem markerMenuSub;
        private System.Windows.Forms.ToolStripSeparator markerMenuSubSeparator;
        private SubRMenuItem systemMenuSub;
        private System.Windows.Forms.ToolStripSeparator systemMenuSubSeparator;
        private SubRMenuItem fileMenuSub;
        private System.Windows.Forms.ToolStripSeparator fileSubSeparator;
        /// <summary>
        /// This separator sits right after applicationMenuSub in the strip and is shown or hidden
        /// together with it.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator applicationSubSeparator;
        /// <summary>
        /// In strip order, the channel-setup entries come before chanTraceGroupSeparator, the trace
        /// entries run up to traceSystemGroupSeparator, and System and File come after it.
        /// </summary>
        private GroupSeparator chanTraceGroupSeparator;
        private GroupSeparator traceSystemGroupSeparator;
        private System.ComponentModel.IContainer components = null;

        public MainMenuVectorStar()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, which sets the single-line label "Sweep Setup".
            // Setting it earlier would be overwritten.
            this.sweepSetupMenuSub.ParamLabel = "Sweep" + Environment.NewLine + "Setup";
            this.menuReturnStrip1.HomeButtonVisible = false;
            fileMenuSub.Enabled = true;
            // Cases: IsVesuvius true and IsKrakatoa false hides Channel and Application. Both true
            // hides only Channel, and Application keeps its designer visibility. IsVesuvius false
            // shows both.
            if(this.IsVesuvius)
            {
                this.channelMenuSub.Visible = false;
                this.channelMenuSubSeparator.Visible = false;
                if(!this.IsKrakatoa)
                {
                    this.applicationMenuSub.Visible = false;
                    this.applicationSubSeparator.Visible = false;
                }
            }
            else
            {
                this.channelMenuSub.Visible = true;
                this.channelMenuSubSeparator.Visible = true;
                this.applicationMenuSub.Visible = true;
                this.applicationSubSeparator.Visible = true;
            }
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            
        }// updateLocalVariables

        //subscribe / unsubscribe events for local menu items
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Only subscribing refreshes local variables; unsubscribing relies on the base
                // class alone.
                this.updateLocalVariables();
            }
            else
            {
            }
        }// SubscribeEvents()
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null unless the designer adds container components. It is disposed
            // only on an explicit Dispose, not from a finalizer.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuVectorStar));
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
            this.channelMenuSub.ShowChecked = false;
            this.channelMenuSub.ShowHasSubMenu = true;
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
            this.frequencyMenuSub.ShowChecked = false;
            this.frequencyMenuSub.ShowHasSubMenu = true;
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
            this.powerMenuSub.ShowChecked = false;
            this.powerMenuSub.ShowHasSubMenu = true;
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
            this.sweepSetupMenuSub.ShowChecked = false;
            this.sweepSetupMenuSub.ShowHasSubMenu = true;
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
            this.averagingMenuSub.ShowChecked = false;
            this.averagingMenuSub.ShowHasSubMenu = true;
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
            this.calibrationMenuSub.ShowChecked = false;
            this.calibrationMenuSub.ShowHasSubMenu = true;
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
            this.measurementMenuSub.ShowChecked = false;
            this.measurementMenuSub.ShowHasSubMenu = true;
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
            this.applicationMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applicationMenuSub.ParamLabel = "Application";
            this.applicationMenuSub.RadioGroupName = null;
            this.applicationMenuSub.RadioSelected = false;
            this.applicationMenuSub.ShowChecked = false;
            this.applicationMenuSub.ShowHasSubMenu = true;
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
            this.traceMenuSub.ShowChecked = false;
            this.traceMenuSub.ShowHasSubMenu = true;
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
            this.responseMenuSub.ShowChecked = false;
            this.responseMenuSub.ShowHasSubMenu = true;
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
            this.displayMenuSub.ShowChecked = false;
            this.displayMenuSub.ShowHasSubMenu = true;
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
            this.scaleMenuSub.ShowChecked = false;
            this.scaleMenuSub.ShowHasSubMenu = true;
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
            this.markerMenuSub.ShowChecked = false;
            this.markerMenuSub.ShowHasSubMenu = true;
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
            this.systemMenuSub.ShowChecked = false;
            this.systemMenuSub.ShowHasSubMenu = true;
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
            this.fileMenuSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fileMenuSub.ParamLabel = "File";
            this.fileMenuSub.RadioGroupName = null;
            this.fileMenuSub.RadioSelected = false;
            this.fileMenuSub.ShowChecked = false;
            this.fileMenuSub.ShowHasSubMenu = true;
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
            // MainMenuVectorStar
            // 
            resources.ApplyResources(this, "$this");
            this.MenuName = "MainMenuVectorStar";
            this.Name = "MainMenuVectorStar";
            this.Title = "Main Menu";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
