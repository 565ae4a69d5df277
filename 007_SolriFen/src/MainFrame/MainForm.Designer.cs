namespace SolriFen.MainFrame
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.displayToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.displayDialogSplitContainer = new System.Windows.Forms.SplitContainer();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.btnCloseHelp = new System.Windows.Forms.Button();
            this.m_webBrowser = new System.Windows.Forms.WebBrowser();
            this.vnaDisplayControl = new AC_DisplayControl.VnaDisplayControl();
            this.markerTable = new AC_DisplayControl.MarkerTable();
            this.tableController = new SolriFen.TablesDialogsComponents.TableController(this.m_objectFactory);
            this.mainTextBoxToolStrip = new SolriFen.TextBoxComponents.TextBoxToolStrip();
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
            this.displayMenuSplitContainer = new System.Windows.Forms.SplitContainer();
            this.menuController = new SolriFen.MenuComponents.MenuController(this.m_objectFactory);
            this.topMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.recallTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recallDataTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDataTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRecallToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.printTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.channelTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencyTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sweepTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averagingTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelRelatedTopMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.channelMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelMaxTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelPrevTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelNextTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.responseTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markerTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceRelatedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceMaxTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tracePrevTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceNextTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrateMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleSourceTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.systemTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemTopMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolBarOffTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolBarTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarRelatedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.channelTitleTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelTitleTopMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.presetTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presetOptionsTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.easyTestSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.clearTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keypadTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.easyTestTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InstrumentOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.browseHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSensitiveHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemStatusStrip = new System.Windows.Forms.StatusStrip();
            this.systemMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.warningLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.referenceStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.remoteLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.activeChannelLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sweepPortLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sweepPort1Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.sweepPort2Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.sweepPort3Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.sweepPort4Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.largeIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStripToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btn_OnScreenKeyboard = new System.Windows.Forms.Button();
            this.displayToolStripContainer.ContentPanel.SuspendLayout();
            this.displayToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.displayToolStripContainer.SuspendLayout();
            this.displayDialogSplitContainer.Panel1.SuspendLayout();
            this.displayDialogSplitContainer.Panel2.SuspendLayout();
            this.displayDialogSplitContainer.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            this.mainToolBar.SuspendLayout();
            this.displayMenuSplitContainer.Panel1.SuspendLayout();
            this.displayMenuSplitContainer.Panel2.SuspendLayout();
            this.displayMenuSplitContainer.SuspendLayout();
            this.topMenuStrip.SuspendLayout();
            this.systemStatusStrip.SuspendLayout();
            this.SuspendLayout();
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
            this.displayToolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolBar);
            this.displayToolStripContainer.TopToolStripPanel.Controls.Add(this.mainTextBoxToolStrip);
            //
            // displayDialogSplitContainer
            //
            resources.ApplyResources(this.displayDialogSplitContainer, "displayDialogSplitContainer");
            this.displayDialogSplitContainer.Name = "displayDialogSplitContainer";
            //
            // displayDialogSplitContainer.Panel1
            //
            this.displayDialogSplitContainer.Panel1.Controls.Add(this.pnlHelp);
            this.displayDialogSplitContainer.Panel1.Controls.Add(this.vnaDisplayControl);
            //
            // displayDialogSplitContainer.Panel2
            //
            this.displayDialogSplitContainer.Panel2.Controls.Add(this.markerTable);
            this.displayDialogSplitContainer.Panel2.Controls.Add(this.tableController);
            //
            // pnlHelp
            //
            this.pnlHelp.Controls.Add(this.btn_OnScreenKeyboard);
            this.pnlHelp.Controls.Add(this.btnCloseHelp);
            this.pnlHelp.Controls.Add(this.m_webBrowser);
            resources.ApplyResources(this.pnlHelp, "pnlHelp");
            this.pnlHelp.Name = "pnlHelp";
            //
            // btnCloseHelp
            //
            resources.ApplyResources(this.btnCloseHelp, "btnCloseHelp");
            this.btnCloseHelp.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCloseHelp.Name = "btnCloseHelp";
            this.btnCloseHelp.UseVisualStyleBackColor = false;
            this.btnCloseHelp.Click += new System.EventHandler(this.btnCloseHelp_Click);
            //
            // m_webBrowser
            //
            resources.ApplyResources(this.m_webBrowser, "m_webBrowser");
            this.m_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_webBrowser.Name = "m_webBrowser";
            this.m_webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.m_webBrowser_DocumentCompleted);
            //
            // vnaDisplayControl
            //
            this.vnaDisplayControl.BackgroundColor = System.Drawing.Color.Black;
            this.vnaDisplayControl.ChannelLayout = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.ChannelMaximized;
            resources.ApplyResources(this.vnaDisplayControl, "vnaDisplayControl");
            this.vnaDisplayControl.Name = "vnaDisplayControl";
            //
            // markerTable
            //
            this.markerTable.ChannelCollection = null;
            resources.ApplyResources(this.markerTable, "markerTable");
            this.markerTable.MkrTable = null;
            this.markerTable.Name = "markerTable";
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
            // mainTextBoxToolStrip
            //
            this.mainTextBoxToolStrip.Controller = null;
            this.mainTextBoxToolStrip.DecimalPlaces = 0;
            resources.ApplyResources(this.mainTextBoxToolStrip, "mainTextBoxToolStrip");
            this.mainTextBoxToolStrip.KeyBoardFilter = null;
            this.mainTextBoxToolStrip.Label = "";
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
            this.mainTextBoxToolStrip.ParamLabel = "Start";
            this.mainTextBoxToolStrip.ShowCloseButton = true;
            this.mainTextBoxToolStrip.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mainTextBoxToolStrip.Stretch = true;
            this.mainTextBoxToolStrip.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.CarraigeReturn;
            this.mainTextBoxToolStrip.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Enter;
            this.mainTextBoxToolStrip.VisibleChanged += new System.EventHandler(this.mainTextBoxToolStrip_VisibleChanged);
            this.mainTextBoxToolStrip.BackColor = System.Drawing.Color.White;
            //
            // mainToolBar
            //
            resources.ApplyResources(this.mainToolBar, "mainToolBar");
            this.mainToolBar.CanOverflow = false;
            this.mainToolBar.ImageScalingSize = new System.Drawing.Size(40, 50);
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
            this.mainToolBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mainToolBar_ItemClicked);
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
            this.menuController.TopicString = "MainMenu";
            this.menuController.HideMenuEvent += new System.EventHandler(this.menuController_HideMenuEvent);
            //
            // topMenuStrip
            //
            resources.ApplyResources(this.topMenuStrip, "topMenuStrip");
            this.topMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileTopMenu,
            this.mainTopMenu,
            this.channelTopMenu,
            this.traceTopMenu,
            this.calibrationTopMenu,
            this.measurementTopMenu,
            this.applicationTopMenu,
            this.utilitiesTopMenu,
            this.helpTopMenu});
            this.topMenuStrip.Name = "topMenuStrip";
            this.topMenuStrip.BackColor = System.Drawing.Color.White;
            //
            // fileTopMenu
            //
            this.fileTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recallTopMenuItem,
            this.recallDataTopMenuItem,
            this.saveTopMenuItem,
            this.saveDataTopMenuItem,
            this.saveRecallToolStripSeparator,
            this.printTopMenuItem,
            this.toolStripSeparator2,
            this.exitTopMenuItem});
            resources.ApplyResources(this.fileTopMenu, "fileTopMenu");
            this.fileTopMenu.Name = "fileTopMenu";
            this.fileTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.fileTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            //
            // recallTopMenuItem
            //
            resources.ApplyResources(this.recallTopMenuItem, "recallTopMenuItem");
            this.recallTopMenuItem.Name = "recallTopMenuItem";
            this.recallTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // recallDataTopMenuItem
            //
            resources.ApplyResources(this.recallDataTopMenuItem, "recallDataTopMenuItem");
            this.recallDataTopMenuItem.Name = "recallDataTopMenuItem";
            this.recallDataTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // saveTopMenuItem
            //
            resources.ApplyResources(this.saveTopMenuItem, "saveTopMenuItem");
            this.saveTopMenuItem.Name = "saveTopMenuItem";
            this.saveTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // saveDataTopMenuItem
            //
            resources.ApplyResources(this.saveDataTopMenuItem, "saveDataTopMenuItem");
            this.saveDataTopMenuItem.Name = "saveDataTopMenuItem";
            this.saveDataTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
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
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            //
            // exitTopMenuItem
            //
            this.exitTopMenuItem.Name = "exitTopMenuItem";
            resources.ApplyResources(this.exitTopMenuItem, "exitTopMenuItem");
            this.exitTopMenuItem.Click += new System.EventHandler(this.exitTopMenuItem_Click);
            //
            // mainTopMenu
            //
            this.mainTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.frequencyTopMenuItem,
            this.powerTopMenuItem,
            this.sweepTopMenuItem,
            this.averagingTopMenuItem});
            resources.ApplyResources(this.mainTopMenu, "mainTopMenu");
            this.mainTopMenu.Name = "mainTopMenu";
            this.mainTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.mainTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            //
            // channelTopMenu
            //
            this.channelTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.channelRelatedTopMenuItemSeparator,
            this.channelMenuTopMenuItem,
            this.channelMaxTopMenuItem,
            this.channelPrevTopMenuItem,
            this.channelNextTopMenuItem});
            resources.ApplyResources(this.channelTopMenu, "channelTopMenu");
            this.channelTopMenu.Name = "channelTopMenu";
            this.channelTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.channelTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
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
            // channelRelatedTopMenuItemSeparator
            //
            this.channelRelatedTopMenuItemSeparator.Name = "channelRelatedTopMenuItemSeparator";
            resources.ApplyResources(this.channelRelatedTopMenuItemSeparator, "channelRelatedTopMenuItemSeparator");
            //
            // channelMenuTopMenuItem
            //
            this.channelMenuTopMenuItem.Name = "channelMenuTopMenuItem";
            resources.ApplyResources(this.channelMenuTopMenuItem, "channelMenuTopMenuItem");
            this.channelMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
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
            // traceTopMenu
            //
            this.traceTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.responseTopMenuItem,
            this.displayTopMenuItem,
            this.scaleTopMenuItem,
            this.markerTopMenuItem,
            this.traceRelatedSeparator,
            this.traceMenuTopMenuItem,
            this.traceMaxTopMenuItem,
            this.tracePrevTopMenuItem,
            this.traceNextTopMenuItem});
            resources.ApplyResources(this.traceTopMenu, "traceTopMenu");
            this.traceTopMenu.Name = "traceTopMenu";
            this.traceTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.traceTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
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
            // traceRelatedSeparator
            //
            this.traceRelatedSeparator.Name = "traceRelatedSeparator";
            resources.ApplyResources(this.traceRelatedSeparator, "traceRelatedSeparator");
            //
            // traceMenuTopMenuItem
            //
            this.traceMenuTopMenuItem.Name = "traceMenuTopMenuItem";
            resources.ApplyResources(this.traceMenuTopMenuItem, "traceMenuTopMenuItem");
            this.traceMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // traceMaxTopMenuItem
            //
            resources.ApplyResources(this.traceMaxTopMenuItem, "traceMaxTopMenuItem");
            this.traceMaxTopMenuItem.Name = "traceMaxTopMenuItem";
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
            // calibrationTopMenu
            //
            this.calibrationTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calibrationMenuTopMenuItem,
            this.calibrateMenuTopMenuItem});
            resources.ApplyResources(this.calibrationTopMenu, "calibrationTopMenu");
            this.calibrationTopMenu.Name = "calibrationTopMenu";
            this.calibrationTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.calibrationTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.calibrationTopMenu.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // calibrationMenuTopMenuItem
            //
            this.calibrationMenuTopMenuItem.Name = "calibrationMenuTopMenuItem";
            resources.ApplyResources(this.calibrationMenuTopMenuItem, "calibrationMenuTopMenuItem");
            this.calibrationMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // calibrateMenuTopMenuItem
            //
            this.calibrateMenuTopMenuItem.Name = "calibrateMenuTopMenuItem";
            resources.ApplyResources(this.calibrateMenuTopMenuItem, "calibrateMenuTopMenuItem");
            this.calibrateMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // measurementTopMenu
            //
            this.measurementTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measurementMenuTopMenuItem});
            resources.ApplyResources(this.measurementTopMenu, "measurementTopMenu");
            this.measurementTopMenu.Name = "measurementTopMenu";
            this.measurementTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.measurementTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.measurementTopMenu.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // measurementMenuTopMenuItem
            //
            this.measurementMenuTopMenuItem.Name = "measurementMenuTopMenuItem";
            resources.ApplyResources(this.measurementMenuTopMenuItem, "measurementMenuTopMenuItem");
            this.measurementMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // applicationTopMenu
            //
            this.applicationTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applicationMenuTopMenuItem,
            this.multipleSourceTopMenuItem});
            resources.ApplyResources(this.applicationTopMenu, "applicationTopMenu");
            this.applicationTopMenu.Name = "applicationTopMenu";
            this.applicationTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.applicationTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.applicationTopMenu.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // applicationMenuTopMenuItem
            //
            this.applicationMenuTopMenuItem.Name = "applicationMenuTopMenuItem";
            resources.ApplyResources(this.applicationMenuTopMenuItem, "applicationMenuTopMenuItem");
            this.applicationMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // multipleSourceTopMenuItem
            //
            this.multipleSourceTopMenuItem.Name = "multipleSourceTopMenuItem";
            resources.ApplyResources(this.multipleSourceTopMenuItem, "multipleSourceTopMenuItem");
            this.multipleSourceTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // utilitiesTopMenu
            //
            this.utilitiesTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemTopMenuItem,
            this.systemTopMenuItemSeparator,
            this.toolBarOffTopMenuItem,
            this.customizeToolBarTopMenuItem,
            this.toolBarRelatedSeparator,
            this.channelTitleTopMenuItem,
            this.channelTitleTopMenuItemSeparator,
            this.presetTopMenuItem,
            this.presetOptionsTopMenuItem,
            this.toolStripSeparator1,
            this.clearTopMenuItem,
            this.keypadTopMenuItem,
            this.easyTestSeparator,
            this.easyTestTopMenuItem,
            this.InstrumentOptionsMenuItem});
            resources.ApplyResources(this.utilitiesTopMenu, "utilitiesTopMenu");
            this.utilitiesTopMenu.Name = "utilitiesTopMenu";
            this.utilitiesTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.utilitiesTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            //
            // systemTopMenuItem
            //
            this.systemTopMenuItem.Name = "systemTopMenuItem";
            resources.ApplyResources(this.systemTopMenuItem, "systemTopMenuItem");
            this.systemTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // systemTopMenuItemSeparator
            //
            this.systemTopMenuItemSeparator.Name = "systemTopMenuItemSeparator";
            resources.ApplyResources(this.systemTopMenuItemSeparator, "systemTopMenuItemSeparator");
            //
            // toolBarOffTopMenuItem
            //
            this.toolBarOffTopMenuItem.CheckOnClick = true;
            this.toolBarOffTopMenuItem.Name = "toolBarOffTopMenuItem";
            resources.ApplyResources(this.toolBarOffTopMenuItem, "toolBarOffTopMenuItem");
            this.toolBarOffTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // customizeToolBarTopMenuItem
            //
            this.customizeToolBarTopMenuItem.Name = "customizeToolBarTopMenuItem";
            resources.ApplyResources(this.customizeToolBarTopMenuItem, "customizeToolBarTopMenuItem");
            this.customizeToolBarTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // toolBarRelatedSeparator
            //
            this.toolBarRelatedSeparator.Name = "toolBarRelatedSeparator";
            resources.ApplyResources(this.toolBarRelatedSeparator, "toolBarRelatedSeparator");
            //
            // channelTitleTopMenuItem
            //
            this.channelTitleTopMenuItem.Name = "channelTitleTopMenuItem";
            resources.ApplyResources(this.channelTitleTopMenuItem, "channelTitleTopMenuItem");
            this.channelTitleTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // channelTitleTopMenuItemSeparator
            //
            this.channelTitleTopMenuItemSeparator.Name = "channelTitleTopMenuItemSeparator";
            resources.ApplyResources(this.channelTitleTopMenuItemSeparator, "channelTitleTopMenuItemSeparator");
            //
            // presetTopMenuItem
            //
            this.presetTopMenuItem.Name = "presetTopMenuItem";
            resources.ApplyResources(this.presetTopMenuItem, "presetTopMenuItem");
            this.presetTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // presetOptionsTopMenuItem
            //
            this.presetOptionsTopMenuItem.Name = "presetOptionsTopMenuItem";
            resources.ApplyResources(this.presetOptionsTopMenuItem, "presetOptionsTopMenuItem");
            this.presetOptionsTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            //
            // clearTopMenuItem
            //
            this.clearTopMenuItem.CheckOnClick = true;
            this.clearTopMenuItem.Name = "clearTopMenuItem";
            resources.ApplyResources(this.clearTopMenuItem, "clearTopMenuItem");
            this.clearTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // keypadTopMenuItem
            //
            this.keypadTopMenuItem.CheckOnClick = true;
            this.keypadTopMenuItem.Name = "keypadTopMenuItem";
            this.keypadTopMenuItem.Text = "Keypad";
            resources.ApplyResources(this.keypadTopMenuItem, "keypadTopMenuItem");
            this.keypadTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // easyTestSeparator
            //
            this.easyTestSeparator.Name = "easyTestSeparator";
            resources.ApplyResources(this.easyTestSeparator, "easyTestSeparator");
            //
            // easyTestTopMenuItem
            //
            this.easyTestTopMenuItem.CheckOnClick = false;
            this.easyTestTopMenuItem.Name = "easyTestTopMenuItem";
            this.easyTestTopMenuItem.Text = "easyTest";
            resources.ApplyResources(this.easyTestTopMenuItem, "easyTestTopMenuItem");
            this.easyTestTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // InstrumentOptionsMenuItem
            //
            this.InstrumentOptionsMenuItem.Name = "InstrumentOptionsMenuItem";
            resources.ApplyResources(this.InstrumentOptionsMenuItem, "InstrumentOptionsMenuItem");
            this.InstrumentOptionsMenuItem.Click += new System.EventHandler(this.InstrumentOptionsMenuItem_Click);
            //
            // helpTopMenu
            //
            this.helpTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.favoritesToolStripMenuItem,
            this.toolStripSeparator5,
            this.contextSensitiveHelpMenuItem,
            this.aboutToolStripMenuItem});
            resources.ApplyResources(this.helpTopMenu, "helpTopMenu");
            this.helpTopMenu.Name = "helpTopMenu";
            this.helpTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            this.helpTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            //
            // contentsToolStripMenuItem
            //
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.HandleHelpMenuItemClicked);
            //
            // indexToolStripMenuItem
            //
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.HandleHelpMenuItemClicked);
            //
            // searchToolStripMenuItem
            //
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.HandleHelpMenuItemClicked);
            //
            // favoritesToolStripMenuItem
            //
            this.favoritesToolStripMenuItem.Name = "favoritesToolStripMenuItem";
            resources.ApplyResources(this.favoritesToolStripMenuItem, "favoritesToolStripMenuItem");
            this.favoritesToolStripMenuItem.Click += new System.EventHandler(this.HandleHelpMenuItemClicked);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            //
            // browseHelpMenuItem
            //
            this.browseHelpMenuItem.Name = "browseHelpMenuItem";
            resources.ApplyResources(this.browseHelpMenuItem, "browseHelpMenuItem");
            this.browseHelpMenuItem.Click += new System.EventHandler(this.HandleHelpMenuItemClicked);
            //
            // contextSensitiveHelpMenuItem
            //
            this.contextSensitiveHelpMenuItem.Name = "contextSensitiveHelpMenuItem";
            resources.ApplyResources(this.contextSensitiveHelpMenuItem, "contextSensitiveHelpMenuItem");
            this.contextSensitiveHelpMenuItem.Click += new System.EventHandler(this.HandleHelpMenuItemClicked);
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            //
            // systemStatusStrip
            //
            this.systemStatusStrip.AllowMerge = false;
            this.systemStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemMessageLabel,
            this.warningLabel,
            this.statusLabel,
            this.referenceStatusLabel,
            this.remoteLabel,
            this.activeChannelLabel,
            this.sweepPortLabel,
            this.sweepPort1Label,
            this.sweepPort2Label,
            this.sweepPort3Label,
            this.sweepPort4Label,
            this.timeLabel});
            resources.ApplyResources(this.systemStatusStrip, "systemStatusStrip");
            this.systemStatusStrip.Name = "systemStatusStrip";
            this.systemStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.systemStatusStrip.BackColor = System.Drawing.Color.White;
            //
            // systemMessageLabel
            //
            this.systemMessageLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.systemMessageLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            resources.ApplyResources(this.systemMessageLabel, "systemMessageLabel");
            this.systemMessageLabel.Name = "systemMessageLabel";
            this.systemMessageLabel.Spring = true;
            //
            // warningLabel
            //
            resources.ApplyResources(this.warningLabel, "warningLabel");
            this.warningLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.warningLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Padding = new System.Windows.Forms.Padding(2);
            this.warningLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.warningLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // statusLabel
            //
            this.statusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.statusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Padding = new System.Windows.Forms.Padding(2);
            resources.ApplyResources(this.statusLabel, "statusLabel");
            statusLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            statusLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // referenceStatusLabel
            //
            this.referenceStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.referenceStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.referenceStatusLabel.Name = "referenceStatusLabel";
            this.referenceStatusLabel.Padding = new System.Windows.Forms.Padding(2);
            resources.ApplyResources(this.referenceStatusLabel, "referenceStatusLabel");
            this.referenceStatusLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.referenceStatusLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // remoteLabel
            //
            this.remoteLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.remoteLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.remoteLabel.Name = "remoteLabel";
            this.remoteLabel.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            resources.ApplyResources(this.remoteLabel, "remoteLabel");
            this.remoteLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.remoteLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // activeChannelLabel
            //
            this.activeChannelLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.activeChannelLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.activeChannelLabel.Name = "activeChannelLabel";
            resources.ApplyResources(this.activeChannelLabel, "activeChannelLabel");
            this.activeChannelLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.activeChannelLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // sweepPortLabel
            //
            this.sweepPortLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.sweepPortLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sweepPortLabel.Name = "sweepPortLabel";
            this.sweepPortLabel.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            resources.ApplyResources(this.sweepPortLabel, "sweepPortLabel");
            this.sweepPortLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.sweepPortLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // sweepPort1Label
            //
            resources.ApplyResources(this.sweepPort1Label, "sweepPort1Label");
            this.sweepPort1Label.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.sweepPort1Label.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sweepPort1Label.Name = "sweepPort1Label";
            this.sweepPort1Label.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.sweepPort1Label.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // sweepPort2Label
            //
            resources.ApplyResources(this.sweepPort2Label, "sweepPort2Label");
            this.sweepPort2Label.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.sweepPort2Label.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sweepPort2Label.Name = "sweepPort2Label";
            this.sweepPort2Label.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.sweepPort2Label.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // sweepPort3Label
            //
            resources.ApplyResources(this.sweepPort3Label, "sweepPort3Label");
            this.sweepPort3Label.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.sweepPort3Label.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sweepPort3Label.Name = "sweepPort3Label";
            this.sweepPort3Label.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.sweepPort3Label.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // sweepPort4Label
            //
            resources.ApplyResources(this.sweepPort4Label, "sweepPort4Label");
            this.sweepPort4Label.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.sweepPort4Label.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sweepPort4Label.Name = "sweepPort4Label";
            this.sweepPort4Label.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.sweepPort4Label.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            //
            // timeLabel
            //
            resources.ApplyResources(this.timeLabel, "timeLabel");
            this.timeLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.timeLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Padding = new System.Windows.Forms.Padding(2);
            this.timeLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.timeLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
            this.timeLabel.DoubleClick += new System.EventHandler(this.timeLabel_DoubleClick);
            this.timeLabel.DoubleClickEnabled = true;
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
            this.largeIconImageList.Images.SetKeyName(0, "");
            this.largeIconImageList.Images.SetKeyName(1, "");
            this.largeIconImageList.Images.SetKeyName(2, "");
            this.largeIconImageList.Images.SetKeyName(3, "Scale 32.bmp");
            this.largeIconImageList.Images.SetKeyName(4, "");
            this.largeIconImageList.Images.SetKeyName(5, "");
            this.largeIconImageList.Images.SetKeyName(6, "");
            this.largeIconImageList.Images.SetKeyName(7, "Response 32.bmp");
            this.largeIconImageList.Images.SetKeyName(8, "Calibration 32.bmp");
            this.largeIconImageList.Images.SetKeyName(9, "");
            this.largeIconImageList.Images.SetKeyName(10, "");
            this.largeIconImageList.Images.SetKeyName(11, "");
            this.largeIconImageList.Images.SetKeyName(12, "");
            this.largeIconImageList.Images.SetKeyName(13, "");
            this.largeIconImageList.Images.SetKeyName(14, "");
            this.largeIconImageList.Images.SetKeyName(15, "");
            this.largeIconImageList.Images.SetKeyName(16, "");
            this.largeIconImageList.Images.SetKeyName(17, "System 32.bmp");
            this.largeIconImageList.Images.SetKeyName(18, "ChannelMax 32.bmp");
            this.largeIconImageList.Images.SetKeyName(19, "ChannelNext 32.bmp");
            this.largeIconImageList.Images.SetKeyName(20, "ChannelPrev 32.bmp");
            this.largeIconImageList.Images.SetKeyName(21, "TraceMax32.bmp");
            this.largeIconImageList.Images.SetKeyName(22, "TraceNext32.bmp");
            this.largeIconImageList.Images.SetKeyName(23, "TracePrevious32.bmp");
            this.largeIconImageList.Images.SetKeyName(24, "Marker to Peak 32.bmp");
            this.largeIconImageList.Images.SetKeyName(25, "MarkerToPeakLeft32.bmp");
            this.largeIconImageList.Images.SetKeyName(26, "MarkerToPeakRight32.bmp");
            this.largeIconImageList.Images.SetKeyName(27, "MarkerToMax32.bmp");
            this.largeIconImageList.Images.SetKeyName(28, "MarkerToMin32.bmp");
            this.largeIconImageList.Images.SetKeyName(29, "MarkerOff32.bmp");
            this.largeIconImageList.Images.SetKeyName(30, "Hold32.bmp");
            this.largeIconImageList.Images.SetKeyName(31, "Continue32.bmp");
            this.largeIconImageList.Images.SetKeyName(32, "TDomain 32.png");
            this.largeIconImageList.Images.SetKeyName(33, "EasyTest 32.bmp");
            this.largeIconImageList.Images.SetKeyName(34, "Preset 32.bmp");
            //
            // clockTimer
            //
            this.clockTimer.Enabled = true;
            this.clockTimer.Interval = 5000;
            this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
            //
            // btn_OnScreenKeyboard
            //
            resources.ApplyResources(this.btn_OnScreenKeyboard, "btn_OnScreenKeyboard");
            this.btn_OnScreenKeyboard.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_OnScreenKeyboard.Name = "btn_OnScreenKeyboard";
            this.btn_OnScreenKeyboard.UseVisualStyleBackColor = false;
            this.btn_OnScreenKeyboard.Click += new System.EventHandler(this.btn_OnScreenKeyboard_Click);
            //
            // MainForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.displayMenuSplitContainer);
            this.Controls.Add(this.systemStatusStrip);
            this.Controls.Add(this.topMenuStrip);
            this.MainMenuStrip = this.topMenuStrip;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.displayToolStripContainer.ContentPanel.ResumeLayout(false);
            this.displayToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.displayToolStripContainer.TopToolStripPanel.PerformLayout();
            this.displayToolStripContainer.ResumeLayout(false);
            this.displayToolStripContainer.PerformLayout();
            this.displayDialogSplitContainer.Panel1.ResumeLayout(false);
            this.displayDialogSplitContainer.Panel2.ResumeLayout(false);
            this.displayDialogSplitContainer.ResumeLayout(false);
            this.pnlHelp.ResumeLayout(false);
            this.mainToolBar.ResumeLayout(false);
            this.mainToolBar.PerformLayout();
            this.displayMenuSplitContainer.Panel1.ResumeLayout(false);
            this.displayMenuSplitContainer.Panel2.ResumeLayout(false);
            this.displayMenuSplitContainer.ResumeLayout(false);
            this.topMenuStrip.ResumeLayout(false);
            this.topMenuStrip.PerformLayout();
            this.systemStatusStrip.ResumeLayout(false);
            this.systemStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
