namespace SolriFen.MainFrame
{
    partial class MainFormNoDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormNoDisplay));
            this.displayToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.displayDialogSplitContainer = new System.Windows.Forms.SplitContainer();
            this.tableController = new SolriFen.TablesDialogsComponents.TableController(AC_MiddleTier.RootFactory.Instance.GetFactory(""));
            this.mainToolBar = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mainTextBoxToolStrip = new SolriFen.TextBoxComponents.TextBoxToolStrip();
            this.displayMenuSplitContainer = new System.Windows.Forms.SplitContainer();
            this.menuController = new SolriFen.MenuComponents.MenuController();
            this.topMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.recallTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRecallToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.printTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.presetTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.channelMaxTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelPrevTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelNextTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelLayoutTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelRelatedTopMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.frequencyTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sweepTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averagingTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.traceMaxTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tracePrevTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceNextTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceLayoutTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceRelatedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.responseTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markerTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolBarTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelTitleTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.systemTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.triggerIFCalTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.presetOptionsTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtnToLocalTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemStatusStrip = new System.Windows.Forms.StatusStrip();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.largeIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.displayToolStripContainer.ContentPanel.SuspendLayout();
            this.displayToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.displayToolStripContainer.SuspendLayout();
            this.displayDialogSplitContainer.Panel2.SuspendLayout();
            this.displayDialogSplitContainer.SuspendLayout();
            this.mainToolBar.SuspendLayout();
            this.displayMenuSplitContainer.Panel1.SuspendLayout();
            this.displayMenuSplitContainer.Panel2.SuspendLayout();
            this.displayMenuSplitContainer.SuspendLayout();
            this.topMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // displayToolStripContainer
            // 
            // 
            // displayToolStripContainer.ContentPanel
            // 
            this.displayToolStripContainer.ContentPanel.Controls.Add(this.displayDialogSplitContainer);
            resources.ApplyResources(this.displayToolStripContainer.ContentPanel, "displayToolStripContainer.ContentPanel");
            resources.ApplyResources(this.displayToolStripContainer, "displayToolStripContainer");
            this.displayToolStripContainer.LeftToolStripPanelVisible = false;
            this.displayToolStripContainer.Name = "displayToolStripContainer";
            this.displayToolStripContainer.RightToolStripPanelVisible = false;
            // 
            // displayToolStripContainer.TopToolStripPanel
            // 
            this.displayToolStripContainer.TopToolStripPanel.Controls.Add(this.mainTextBoxToolStrip);
            this.displayToolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolBar);
            // 
            // displayDialogSplitContainer
            // 
            resources.ApplyResources(this.displayDialogSplitContainer, "displayDialogSplitContainer");
            this.displayDialogSplitContainer.Name = "displayDialogSplitContainer";
            // 
            // displayDialogSplitContainer.Panel1
            // 
            this.displayDialogSplitContainer.Panel1.BackColor = System.Drawing.Color.Black;
            // 
            // displayDialogSplitContainer.Panel2
            // 
            this.displayDialogSplitContainer.Panel2.Controls.Add(this.tableController);
            // 
            // tableController
            // 
            this.tableController.Channels = null;
            resources.ApplyResources(this.tableController, "tableController");
            this.tableController.FrequencyBlanking = false;
            this.tableController.Name = "tableController";
            this.tableController.SystemControl = null;
            this.tableController.TableVisible = false;
            this.tableController.ShowTableEvent += new System.EventHandler(this.tableController_ShowTableEvent);
            // 
            // mainToolBar
            // 
            resources.ApplyResources(this.mainToolBar, "mainToolBar");
            this.mainToolBar.ImageScalingSize = new System.Drawing.Size(50, 65);
            this.mainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator6,
            this.helpToolStripButton});
            this.mainToolBar.Name = "mainToolBar";
            this.mainToolBar.Stretch = true;
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Name = "printToolStripButton";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cutToolStripButton, "cutToolStripButton");
            this.cutToolStripButton.Name = "cutToolStripButton";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.Name = "copyToolStripButton";
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pasteToolStripButton, "pasteToolStripButton");
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
            this.helpToolStripButton.Name = "helpToolStripButton";
            // 
            // mainTextBoxToolStrip
            // 
            this.mainTextBoxToolStrip.Controller = null;
            this.mainTextBoxToolStrip.DecimalPlaces = 0;
            resources.ApplyResources(this.mainTextBoxToolStrip, "mainTextBoxToolStrip");
            this.mainTextBoxToolStrip.KeyBoardFilter = null;
            this.mainTextBoxToolStrip.Label = "Start";
            this.mainTextBoxToolStrip.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mainTextBoxToolStrip.Maximum = new decimal(new int[] {
            100001,
            0,
            0,
            0});
            this.mainTextBoxToolStrip.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.mainTextBoxToolStrip.MinimumSize = new System.Drawing.Size(0, 35);
            this.mainTextBoxToolStrip.Name = "mainTextBoxToolStrip";
            this.mainTextBoxToolStrip.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mainTextBoxToolStrip.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mainTextBoxToolStrip.Stretch = true;
            this.mainTextBoxToolStrip.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mainTextBoxToolStrip.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            // 
            // displayMenuSplitContainer
            // 
            resources.ApplyResources(this.displayMenuSplitContainer, "displayMenuSplitContainer");
            this.displayMenuSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.displayMenuSplitContainer.Name = "displayMenuSplitContainer";
            // 
            // displayMenuSplitContainer.Panel1
            // 
            this.displayMenuSplitContainer.Panel1.Controls.Add(this.displayToolStripContainer);
            resources.ApplyResources(this.displayMenuSplitContainer.Panel1, "displayMenuSplitContainer.Panel1");
            // 
            // displayMenuSplitContainer.Panel2
            // 
            this.displayMenuSplitContainer.Panel2.Controls.Add(this.menuController);
            this.displayMenuSplitContainer.TabStop = false;
            // 
            // menuController
            // 
            this.menuController.Channels = null;
            resources.ApplyResources(this.menuController, "menuController");
            this.menuController.FrequencyBlanking = false;
            this.menuController.KeyBoardFilter = null;
            this.menuController.Name = "menuController";
            this.menuController.NextActiveMenuName = " ";
            this.menuController.NumericTextBoxStrip = null;
            this.menuController.SystemControl = null;
            this.menuController.TableDialogController = null;
            this.menuController.HideMenuEvent += new System.EventHandler(this.menuController_HideMenuEvent);
            // 
            // topMenuStrip
            // 
            resources.ApplyResources(this.topMenuStrip, "topMenuStrip");
            this.topMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileTopMenu,
            this.channelTopMenu,
            this.traceTopMenu,
            this.applicationTopMenu,
            this.toolsTopMenu,
            this.systemTopMenu,
            this.utilitiesTopMenu,
            this.helpTopMenu});
            this.topMenuStrip.Name = "topMenuStrip";
            // 
            // fileTopMenu
            // 
            this.fileTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recallTopMenuItem,
            this.saveTopMenuItem,
            this.saveRecallToolStripSeparator,
            this.printTopMenuItem,
            this.printPreviewTopMenuItem,
            this.toolStripSeparator2,
            this.presetTopMenuItem,
            this.exitTopMenuItem});
            this.fileTopMenu.Name = "fileTopMenu";
            resources.ApplyResources(this.fileTopMenu, "fileTopMenu");
            this.fileTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.fileTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // recallTopMenuItem
            // 
            resources.ApplyResources(this.recallTopMenuItem, "recallTopMenuItem");
            this.recallTopMenuItem.Name = "recallTopMenuItem";
            this.recallTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // saveTopMenuItem
            // 
            resources.ApplyResources(this.saveTopMenuItem, "saveTopMenuItem");
            this.saveTopMenuItem.Name = "saveTopMenuItem";
            this.saveTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // saveRecallToolStripSeparator
            // 
            this.saveRecallToolStripSeparator.Name = "saveRecallToolStripSeparator";
            resources.ApplyResources(this.saveRecallToolStripSeparator, "saveRecallToolStripSeparator");
            // 
            // printTopMenuItem
            // 
            resources.ApplyResources(this.printTopMenuItem, "printTopMenuItem");
            this.printTopMenuItem.Name = "printTopMenuItem";
            this.printTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // printPreviewTopMenuItem
            // 
            resources.ApplyResources(this.printPreviewTopMenuItem, "printPreviewTopMenuItem");
            this.printPreviewTopMenuItem.Name = "printPreviewTopMenuItem";
            this.printPreviewTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // presetTopMenuItem
            // 
            this.presetTopMenuItem.Name = "presetTopMenuItem";
            resources.ApplyResources(this.presetTopMenuItem, "presetTopMenuItem");
            this.presetTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // exitTopMenuItem
            // 
            this.exitTopMenuItem.Name = "exitTopMenuItem";
            resources.ApplyResources(this.exitTopMenuItem, "exitTopMenuItem");
            this.exitTopMenuItem.Click += new System.EventHandler(this.exitTopMenuItem_Click);
            // 
            // channelTopMenu
            // 
            this.channelTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.channelMaxTopMenuItem,
            this.channelPrevTopMenuItem,
            this.channelNextTopMenuItem,
            this.channelLayoutTopMenuItem,
            this.channelRelatedTopMenuItemSeparator,
            this.frequencyTopMenuItem,
            this.powerTopMenuItem,
            this.sweepTopMenuItem,
            this.averagingTopMenuItem});
            this.channelTopMenu.Name = "channelTopMenu";
            resources.ApplyResources(this.channelTopMenu, "channelTopMenu");
            this.channelTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.channelTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // channelMaxTopMenuItem
            // 
            this.channelMaxTopMenuItem.Name = "channelMaxTopMenuItem";
            resources.ApplyResources(this.channelMaxTopMenuItem, "channelMaxTopMenuItem");
            this.channelMaxTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // channelPrevTopMenuItem
            // 
            this.channelPrevTopMenuItem.Name = "channelPrevTopMenuItem";
            resources.ApplyResources(this.channelPrevTopMenuItem, "channelPrevTopMenuItem");
            this.channelPrevTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // channelNextTopMenuItem
            // 
            this.channelNextTopMenuItem.Name = "channelNextTopMenuItem";
            resources.ApplyResources(this.channelNextTopMenuItem, "channelNextTopMenuItem");
            this.channelNextTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // channelLayoutTopMenuItem
            // 
            this.channelLayoutTopMenuItem.Name = "channelLayoutTopMenuItem";
            resources.ApplyResources(this.channelLayoutTopMenuItem, "channelLayoutTopMenuItem");
            this.channelLayoutTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // channelRelatedTopMenuItemSeparator
            // 
            this.channelRelatedTopMenuItemSeparator.Name = "channelRelatedTopMenuItemSeparator";
            resources.ApplyResources(this.channelRelatedTopMenuItemSeparator, "channelRelatedTopMenuItemSeparator");
            // 
            // frequencyTopMenuItem
            // 
            this.frequencyTopMenuItem.Name = "frequencyTopMenuItem";
            resources.ApplyResources(this.frequencyTopMenuItem, "frequencyTopMenuItem");
            this.frequencyTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // powerTopMenuItem
            // 
            this.powerTopMenuItem.Name = "powerTopMenuItem";
            resources.ApplyResources(this.powerTopMenuItem, "powerTopMenuItem");
            this.powerTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // sweepTopMenuItem
            // 
            this.sweepTopMenuItem.Name = "sweepTopMenuItem";
            resources.ApplyResources(this.sweepTopMenuItem, "sweepTopMenuItem");
            this.sweepTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // averagingTopMenuItem
            // 
            this.averagingTopMenuItem.Name = "averagingTopMenuItem";
            resources.ApplyResources(this.averagingTopMenuItem, "averagingTopMenuItem");
            this.averagingTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // traceTopMenu
            // 
            this.traceTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.traceMaxTopMenuItem,
            this.tracePrevTopMenuItem,
            this.traceNextTopMenuItem,
            this.traceLayoutTopMenuItem,
            this.traceMenuTopMenuItem,
            this.traceRelatedSeparator,
            this.responseTopMenuItem,
            this.displayTopMenuItem,
            this.scaleTopMenuItem,
            this.markerTopMenuItem});
            this.traceTopMenu.Name = "traceTopMenu";
            resources.ApplyResources(this.traceTopMenu, "traceTopMenu");
            this.traceTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.traceTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // traceMaxTopMenuItem
            // 
            this.traceMaxTopMenuItem.Name = "traceMaxTopMenuItem";
            resources.ApplyResources(this.traceMaxTopMenuItem, "traceMaxTopMenuItem");
            this.traceMaxTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // tracePrevTopMenuItem
            // 
            this.tracePrevTopMenuItem.Name = "tracePrevTopMenuItem";
            resources.ApplyResources(this.tracePrevTopMenuItem, "tracePrevTopMenuItem");
            this.tracePrevTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // traceNextTopMenuItem
            // 
            this.traceNextTopMenuItem.Name = "traceNextTopMenuItem";
            resources.ApplyResources(this.traceNextTopMenuItem, "traceNextTopMenuItem");
            this.traceNextTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // traceLayoutTopMenuItem
            // 
            this.traceLayoutTopMenuItem.Name = "traceLayoutTopMenuItem";
            resources.ApplyResources(this.traceLayoutTopMenuItem, "traceLayoutTopMenuItem");
            this.traceLayoutTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // traceMenuTopMenuItem
            // 
            this.traceMenuTopMenuItem.Name = "traceMenuTopMenuItem";
            resources.ApplyResources(this.traceMenuTopMenuItem, "traceMenuTopMenuItem");
            this.traceMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // traceRelatedSeparator
            // 
            this.traceRelatedSeparator.Name = "traceRelatedSeparator";
            resources.ApplyResources(this.traceRelatedSeparator, "traceRelatedSeparator");
            // 
            // responseTopMenuItem
            // 
            this.responseTopMenuItem.Name = "responseTopMenuItem";
            resources.ApplyResources(this.responseTopMenuItem, "responseTopMenuItem");
            this.responseTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // displayTopMenuItem
            // 
            this.displayTopMenuItem.Name = "displayTopMenuItem";
            resources.ApplyResources(this.displayTopMenuItem, "displayTopMenuItem");
            this.displayTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // scaleTopMenuItem
            // 
            this.scaleTopMenuItem.Name = "scaleTopMenuItem";
            resources.ApplyResources(this.scaleTopMenuItem, "scaleTopMenuItem");
            this.scaleTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // markerTopMenuItem
            // 
            this.markerTopMenuItem.Name = "markerTopMenuItem";
            resources.ApplyResources(this.markerTopMenuItem, "markerTopMenuItem");
            this.markerTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // applicationTopMenu
            // 
            this.applicationTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calibrationTopMenuItem,
            this.measurementTopMenuItem,
            this.applicationTopMenuItem});
            this.applicationTopMenu.Name = "applicationTopMenu";
            resources.ApplyResources(this.applicationTopMenu, "applicationTopMenu");
            this.applicationTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.applicationTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // calibrationTopMenuItem
            // 
            this.calibrationTopMenuItem.Name = "calibrationTopMenuItem";
            resources.ApplyResources(this.calibrationTopMenuItem, "calibrationTopMenuItem");
            this.calibrationTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // measurementTopMenuItem
            // 
            this.measurementTopMenuItem.Name = "measurementTopMenuItem";
            resources.ApplyResources(this.measurementTopMenuItem, "measurementTopMenuItem");
            this.measurementTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // applicationTopMenuItem
            // 
            this.applicationTopMenuItem.Name = "applicationTopMenuItem";
            resources.ApplyResources(this.applicationTopMenuItem, "applicationTopMenuItem");
            this.applicationTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // toolsTopMenu
            // 
            this.toolsTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeToolBarTopMenuItem,
            this.channelTitleTopMenuItem});
            this.toolsTopMenu.Name = "toolsTopMenu";
            resources.ApplyResources(this.toolsTopMenu, "toolsTopMenu");
            this.toolsTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.toolsTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // customizeToolBarTopMenuItem
            // 
            this.customizeToolBarTopMenuItem.Name = "customizeToolBarTopMenuItem";
            resources.ApplyResources(this.customizeToolBarTopMenuItem, "customizeToolBarTopMenuItem");
            // 
            // channelTitleTopMenuItem
            // 
            this.channelTitleTopMenuItem.Name = "channelTitleTopMenuItem";
            resources.ApplyResources(this.channelTitleTopMenuItem, "channelTitleTopMenuItem");
            // 
            // systemTopMenu
            // 
            this.systemTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemTopMenuItem,
            this.triggerIFCalTopMenuItem});
            this.systemTopMenu.Name = "systemTopMenu";
            resources.ApplyResources(this.systemTopMenu, "systemTopMenu");
            this.systemTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.systemTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // systemTopMenuItem
            // 
            this.systemTopMenuItem.Name = "systemTopMenuItem";
            resources.ApplyResources(this.systemTopMenuItem, "systemTopMenuItem");
            this.systemTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // triggerIFCalTopMenuItem
            // 
            this.triggerIFCalTopMenuItem.Name = "triggerIFCalTopMenuItem";
            resources.ApplyResources(this.triggerIFCalTopMenuItem, "triggerIFCalTopMenuItem");
            this.triggerIFCalTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // utilitiesTopMenu
            // 
            this.utilitiesTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presetOptionsTopMenuItem,
            this.toolStripSeparator1,
            this.clearTopMenuItem,
            this.rtnToLocalTopMenuItem});
            this.utilitiesTopMenu.Name = "utilitiesTopMenu";
            resources.ApplyResources(this.utilitiesTopMenu, "utilitiesTopMenu");
            this.utilitiesTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.utilitiesTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // presetOptionsTopMenuItem
            // 
            this.presetOptionsTopMenuItem.Name = "presetOptionsTopMenuItem";
            resources.ApplyResources(this.presetOptionsTopMenuItem, "presetOptionsTopMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // clearTopMenuItem
            // 
            this.clearTopMenuItem.Name = "clearTopMenuItem";
            resources.ApplyResources(this.clearTopMenuItem, "clearTopMenuItem");
            // 
            // rtnToLocalTopMenuItem
            // 
            this.rtnToLocalTopMenuItem.Name = "rtnToLocalTopMenuItem";
            resources.ApplyResources(this.rtnToLocalTopMenuItem, "rtnToLocalTopMenuItem");
            // 
            // helpTopMenu
            // 
            this.helpTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
            this.helpTopMenu.Name = "helpTopMenu";
            resources.ApplyResources(this.helpTopMenu, "helpTopMenu");
            this.helpTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.helpTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // systemStatusStrip
            // 
            this.systemStatusStrip.AllowMerge = false;
            resources.ApplyResources(this.systemStatusStrip, "systemStatusStrip");
            this.systemStatusStrip.Name = "systemStatusStrip";
            this.systemStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // largeIconImageList
            // 
            this.largeIconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeIconImageList.ImageStream")));
            this.largeIconImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.largeIconImageList.Images.SetKeyName(0, "Trace 32.bmp");
            this.largeIconImageList.Images.SetKeyName(1, "Amplitude 32.bmp");
            this.largeIconImageList.Images.SetKeyName(2, "Average 32.bmp");
            this.largeIconImageList.Images.SetKeyName(3, "Frequency 32.bmp");
            this.largeIconImageList.Images.SetKeyName(4, "Marker 32.bmp");
            this.largeIconImageList.Images.SetKeyName(5, "Marker to Peak 32.bmp");
            this.largeIconImageList.Images.SetKeyName(6, "Scale 32.bmp");
            this.largeIconImageList.Images.SetKeyName(7, "Sweep 32.bmp");
            this.largeIconImageList.Images.SetKeyName(8, "FileCheck 32.bmp");
            this.largeIconImageList.Images.SetKeyName(9, "Help 32.bmp");
            this.largeIconImageList.Images.SetKeyName(10, "Preset 32.bmp");
            this.largeIconImageList.Images.SetKeyName(11, "Print 32.bmp");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.SystemColors.WindowFrame;
            // 
            // MainFormNoDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.displayMenuSplitContainer);
            this.Controls.Add(this.systemStatusStrip);
            this.Controls.Add(this.topMenuStrip);
            this.MainMenuStrip = this.topMenuStrip;
            this.Name = "MainFormNoDisplay";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.displayToolStripContainer.ContentPanel.ResumeLayout(false);
            this.displayToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.displayToolStripContainer.TopToolStripPanel.PerformLayout();
            this.displayToolStripContainer.ResumeLayout(false);
            this.displayToolStripContainer.PerformLayout();
            this.displayDialogSplitContainer.Panel2.ResumeLayout(false);
            this.displayDialogSplitContainer.ResumeLayout(false);
            this.mainToolBar.ResumeLayout(false);
            this.mainToolBar.PerformLayout();
            this.displayMenuSplitContainer.Panel1.ResumeLayout(false);
            this.displayMenuSplitContainer.Panel2.ResumeLayout(false);
            this.displayMenuSplitContainer.ResumeLayout(false);
            this.topMenuStrip.ResumeLayout(false);
            this.topMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip topMenuStrip;
        private System.Windows.Forms.StatusStrip systemStatusStrip;
        private System.Windows.Forms.ToolStripMenuItem channelTopMenu;
        private System.Windows.Forms.ToolStripMenuItem fileTopMenu;
        private System.Windows.Forms.ToolStripMenuItem recallTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator saveRecallToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsTopMenu;
        private System.Windows.Forms.ToolStripMenuItem customizeToolBarTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelTitleTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopMenu;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationTopMenu;
        private System.Windows.Forms.ToolStripMenuItem systemTopMenu;
        private System.Windows.Forms.ToolStripMenuItem utilitiesTopMenu;
        private System.Windows.Forms.ToolStripMenuItem presetTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelMaxTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelNextTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelPrevTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator channelRelatedTopMenuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem calibrationTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem measurementTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presetOptionsTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem clearTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rtnToLocalTopMenuItem;
        private System.Windows.Forms.SplitContainer displayMenuSplitContainer;
        private System.Windows.Forms.ToolStripContainer displayToolStripContainer;
        private System.Windows.Forms.ToolStrip mainToolBar;
        private SolriFen.MenuComponents.MenuController menuController;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private SolriFen.TextBoxComponents.TextBoxToolStrip mainTextBoxToolStrip;
        private System.Windows.Forms.SplitContainer displayDialogSplitContainer;
        private SolriFen.TablesDialogsComponents.TableController tableController;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolStripMenuItem systemTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelLayoutTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceTopMenu;
        private System.Windows.Forms.ToolStripMenuItem traceMaxTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frequencyTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sweepTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem averagingTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tracePrevTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceNextTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceLayoutTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator traceRelatedSeparator;
        private System.Windows.Forms.ToolStripMenuItem responseTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markerTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem triggerIFCalTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceMenuTopMenuItem;
        internal System.Windows.Forms.ImageList largeIconImageList;
        private System.Windows.Forms.ImageList imageList1;
    }
}
