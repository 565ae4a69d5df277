/*
 * Runs the application's main window. It ties a side menu controller, a bottom table/dialog
 * controller, a toolbar, a numeric text-box strip and a front-panel keyboard filter to one shared
 * channel collection and one system control object. Top-menu clicks and front-panel keys are
 * dispatched, by item name or key, to named side menus, dialogs, preset, channel or trace
 * stepping, and printing. Channel and trace changes are followed by a Commit on the active
 * channel's application inside a finally block. Load wires and initializes the controllers in a
 * fixed order with front-panel input disabled, then enables input and starts the system.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Printing;

using BrireZo;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.TablesDialogsComponents;
using SolriFen.DisplayComponents;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MainFrame
{
	/// <summary>
	/// The main form of the application without a display area.
	/// </summary>
	public partial class MainFormNoDisplay : Form
    {
        #region Declaration

        // Raster operation codes for BitBlt
        private const int SRCCOPY = 0x00CC0020;
        /// <summary>
        /// PrintProc chooses between these two BitBlt codes through inverseVideo: SRCCOPY copies
        /// the screen pixels unchanged, while NOTSRCCOPY writes each copied pixel inverted.
        /// </summary>
        private const int NOTSRCCOPY = 0x00330008;

        // GUI Event log
        private ManagedEventLog mElog;
        private ManagedEventLog Mel;
        private ManagedServiceLog Msl;

        /// <summary>
        /// The collection that preset, channel and trace stepping and every Commit call go through.
        /// The same reference is handed to the menu and table/dialog controllers during Load, so
        /// they get whatever object is stored here at that moment.
        /// </summary>
        private IChannelCollection channels;

        /// <summary>
        /// True while the right-hand menu panel is collapsed. HideMenu keeps it in step with
        /// displayMenuSplitContainer.Panel2Collapsed, and every menu-opening path checks it first,
        /// so a hidden menu is brought back before another menu is made active.
        /// </summary>
        private bool hideMenu = false;
        /// <summary>
        /// True while the bottom table/dialog panel is shown, the opposite of
        /// displayDialogSplitContainer.Panel2Collapsed. It starts false, which matches
        /// InitializeMenuController collapsing that panel during Load.
        /// </summary>
        private bool showTable = false;

        /// <summary>
        /// Assigned by InitializeGPIB; if creation or initialization there throws, the exception is
        /// discarded without any message.
        /// </summary>
        private CSManagedGpib CSGpib;

        private DisplayController displayController = null;

        // TableDialog
        private TableDialogController tableDialogControl = null;

        // Printing
        private Image memImage;

        /// <summary>
        /// With the default false, PrintProc copies only the display panel with inverted colours;
        /// when true, it copies the whole client area unchanged.
        /// </summary>
        private bool inverseVideo = false;  // Selects the capture mode for printing.

        /// <summary>
        /// Created in MainForm_Load rather than in the constructor, so it is null until Load runs.
        /// It is handed to the menu controller and registered as an application-wide message
        /// filter, and front-panel key and knob events reach this form through it.
        /// </summary>
        private FrontPanelKeyboardFilter keyBoardFilter;

        // Tool bar
        private ToolBarContentProvider toolBarContent = null;

        /// <summary>
        /// Read by InitializeToolBar for its Configuration and by MainForm_Load to start the
        /// system, and handed to the menu controller, so it has to be assigned before Load reaches
        /// those steps.
        /// </summary>
        private ISystemControl systemControl = null;

        /// <summary>
        /// Records which top-level drop-down is open. TopMenuItem_Opened sets it only for the File,
        /// Channel and Trace menus, and TopMenuItem_Closed resets it to None when any of the eight
        /// top menus closes.
        /// </summary>
        public GUIEnum.TopMenuItem activeTopMenuItem = GUIEnum.TopMenuItem.None;
        #endregion

        #region Constructor and properties
		/// <summary>
		/// The table/dialog controller is created here, before InitializeComponent. Linking it to
		/// the channels and to the table control is left to MainForm_Load.
		/// </summary>
		public MainFormNoDisplay()
		{

            this.Mel = ManagedEventLog.GetInstance();
            this.Msl = ManagedServiceLog.GetInstance();

            this.mElog = ManagedEventLog.Instance;

            this.tableDialogControl = new TableDialogController();

			InitializeComponent();
		}

        /// <summary>
        /// ISystemControl.
        /// </summary>
        private ISystemControl SystemControl
        {
            get { return systemControl; }
            set { systemControl = value; }
        }

        /// <summary>
        /// Channel collection.
        /// </summary>
        private IChannelCollection Channels
        {
            get { return channels; }
            set { channels = value; }
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                return cp;
            }
        }
        
        /// <summary>
        /// Scales the form and its font so that the form's current size maps onto the primary
        /// monitor, removes the border and maximizes the window. Example: an 800 by 600 form on a
        /// 1600 by 1200 monitor gives a ratio of 2 both ways, so a 9-point font becomes 18 points.
        /// The font always uses the width ratio, even when the height ratio differs.
        /// </summary>
        public static void ScaleToFillScreen(Form form)
        {
            form.FormBorderStyle = FormBorderStyle.None;
            SizeF scaleRatio = new SizeF();
            scaleRatio.Width = (float)SystemInformation.PrimaryMonitorSize.Width / (float)form.Width;
            scaleRatio.Height = (float)SystemInformation.PrimaryMonitorSize.Height / (float)form.Height;
            form.Scale(scaleRatio);
            form.Font = new Font(form.Font.FontFamily, form.Font.SizeInPoints * scaleRatio.Width, form.Font.Style);
            form.WindowState = FormWindowState.Maximized;
        }

        #region Event handlers for menu items
        /// <summary>
        /// Shut down.
        /// </summary>
        private void ShutdownApp()
        {
        }
        
        /// <summary>
        /// ShutdownApp runs first. Application.Exit then asks every message loop to stop and closes
        /// the application's windows.
        /// </summary>
        private void exitTopMenuItem_Click(object sender, EventArgs e)
        {
            ShutdownApp();
            Application.Exit();
        }

        /// <summary>
        /// Event handler for most menu item clicked event.
        /// </summary>
        /// <param name="sender">DropDownButton object</param>
        /// <param name="e">Arguments</param>
        private void DropDownMenuItem_Click(object sender, EventArgs e)
        {
            // The cast assumes that only ToolStripMenuItem objects are wired to this handler, as
            // the designer does; any other sender throws InvalidCastException. The switch matches
            // the item's Name, so renaming an item in the designer makes its case stop matching,
            // with no error.
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            switch (menuItem.Name)
            {
                // Save and recall leave the side menu alone; they switch the dialog shown by the
                // table/dialog controller, which is chosen by name.
                case "saveTopMenuItem":
                    tableDialogControl.ChangeDialog("SaveSetupDialog");
                    break;

                case "recallTopMenuItem":
                    tableDialogControl.ChangeDialog("RecallSetupDialog");
                    break;

                case "printTopMenuItem":
                    PrintProc();
                    break;

                case "printPreviewTopMenuItem":
                    break;

                // Commit sits in finally, so settings DefaultSetup has already changed are
                // committed even if a later step throws; the exception still leaves the click
                // handler after the commit.
                case "presetTopMenuItem":
                    try
                    {
                        DefaultSetup();
                    }
                    finally
                    {
                        this.Channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;

                case "channelMaxTopMenuItem":
                    break;

                // ActiveChannel is read after PrevChanActive returns, so the commit goes to the
                // application of the channel that is now active.
                case "channelPrevTopMenuItem":
                    try
                    {
                        this.Channels.PrevChanActive();
                    }
                    finally
                    {
                        this.Channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;

                case "channelNextTopMenuItem":
                    try
                    {
                        this.Channels.NextChanActive();
                    }
                    finally
                    {
                        this.Channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;

                // Like every menu-opening case below, this first restores a collapsed side menu.
                // HideMenu(false) clears hideMenu and expands the panel, but leaves the numeric
                // text-box strip as it was. The parent ChannelMenu is made active before
                // ChanLayoutMenu, which is requested with false as the second argument.
                case "channelLayoutTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    this.menuController.ChangeActiveMenu("ChannelMenu");
                    this.menuController.ChangeActiveMenu("ChanLayoutMenu", false);
                    break;

                case "frequencyTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("LinLogFrequencyMenu");
                    break;

                case "powerTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("LinLogFreqPowerMenu");
                    break;

                case "sweepTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("SweepSetupMenu");
                    break;

                case "averagingTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("AveragingMenu");
                    break;

                case "traceMaxTopMenuItem":
                    break;

                // Trace stepping works inside the active channel's current application only, and
                // the commit then applies to that same application.
                case "tracePrevTopMenuItem":
                    try
                    {
                        this.Channels.ActiveChannel.CurrentApplication.TraceCollection.PrevTraceActive();
                    }
                    finally
                    {
                        this.Channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;

                case "traceNextTopMenuItem":
                    try
                    {
                        this.Channels.ActiveChannel.CurrentApplication.TraceCollection.NextTraceActive();
                    }
                    finally
                    {
                        this.Channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;

                // Same two-step pattern as the channel layout item: TraceMenu is made active
                // first, then TraceLayoutMenu with false as the second argument.
                case "traceLayoutTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("TraceMenu");
                    menuController.ChangeActiveMenu("TraceLayoutMenu", false);
                    break;

                case "traceMenuTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("TraceMenu");
                    break;

                case "responseTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("ResponseMenuTr");
                    break;

                case "displayTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("DisplayMenu");
                    break;

                case "scaleTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("ScaleMenu");
                    break;

                case "markerTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("MarkerMenu");
                    break;

                case "calibrationTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("RFCalTRMenu");
                    break;

                case "systemTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("SystemMenu");
                    break;

                case "measurementTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("MeasurementTRMenu");
                    break;

                case "applicationTopMenuItem":
                    if (hideMenu)
                        HideMenu(false);
                    menuController.ChangeActiveMenu("ApplicationMenu");
                    break;

                case "customizeToolBarTopMenuItem":
                    break;

                case "channelTitleTopMenuItem":
                    break;

                case "presetOptionsTopMenuItem":
                    break;

                case "clearTopMenuItem":
                    break;

                case "rtnToLocalTopMenuItem":
                    break;
            }
        }

        /// <summary>
        /// Event handler for opened event of TopMenuItem.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">Arguments</param>
        private void TopMenuItem_Opened(object sender, EventArgs e)
        {
            // The cast assumes this handler is attached only to top-level ToolStripMenuItems.
            // Application, Tools, System, Utilities and Help have no case, so opening one of them
            // leaves activeTopMenuItem unchanged.
            string name = ((ToolStripMenuItem)sender).Name;
            switch (name)
            {
                case "fileTopMenu":
                    activeTopMenuItem = GUIEnum.TopMenuItem.File;
                    break;
                case "channelTopMenu":
                    activeTopMenuItem = GUIEnum.TopMenuItem.Channel;
                    break;
                case "traceTopMenu":
                    activeTopMenuItem = GUIEnum.TopMenuItem.Trace;
                    break;

            }
        }

        /// <summary>
        /// Event handler for closed event of TopMenuItem.
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">Arguments</param>
        private void TopMenuItem_Closed(object sender, EventArgs e)
        {
            activeTopMenuItem = GUIEnum.TopMenuItem.None;
        }



        #endregion

        #region Event handlers for MainForm, ToolBar and MenuController

        /// <summary>
        /// Front-panel input is disabled and all backlights are lit while the middle tier, the
        /// table/dialog controller, the menu controller and the toolbar are set up. Only then is
        /// the filter installed, the backlights cleared, the key and knob handlers attached and
        /// input enabled, so no key reaches a controller before it is wired. The system is started
        /// last.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            keyBoardFilter = new FrontPanelKeyboardFilter(this);
            keyBoardFilter.DisableFrontPanel(true);
            keyBoardFilter.SetBackLight(GUIEnum.FrontPanelKeys.All);

            InitializeMiddleTier();

            // The table/dialog controller is initialized before the menu controller, which
            // receives it as its TableDialogController.
            InitializeTableDialogController();

            InitializeMenuController();
        
            // InitializeToolBar reads SystemControl.Configuration, so systemControl has to be set
            // by this point.
            InitializeToolBar();

            Application.AddMessageFilter(keyBoardFilter);

            keyBoardFilter.SetBackLight(GUIEnum.FrontPanelKeys.None);
            keyBoardFilter.OnKeyPressed+=new EventHandler<Events.FrontPanelKeyEventArg>(keyBoardFilter_OnKeyPressed);
            keyBoardFilter.OnKnobEvent+=new EventHandler<Events.FrontPanelKnobEventArg>(keyBoardFilter_OnKnobEvent);
            keyBoardFilter.DisableFrontPanel(false);

            // Start the middletier
            this.systemControl.StartSystem();
        }

        /// <summary>
        /// Every key first restores a collapsed side menu. This includes Preset and any key without
        /// a case below, which change nothing else. Each menu key opens the same named menu as the
        /// matching top-menu item, so a menu name that changes has to be changed in both switches.
        /// </summary>
        private void ServicePanelKeyReceived(GUIEnum.FrontPanelKeys key)
        {
            if (hideMenu)
                HideMenu(false);

            switch (key)
            {
                case GUIEnum.FrontPanelKeys.Calibration:
                    menuController.ChangeActiveMenu("RFCalTRMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Measurement):
                    menuController.ChangeActiveMenu("MeasurementTRMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Application):
                    menuController.ChangeActiveMenu("ApplicationMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.System):
                    menuController.ChangeActiveMenu("SystemMenu");
                    break;
                // Like the Preset menu item, the front-panel Preset key commits afterwards.
                case (GUIEnum.FrontPanelKeys.Preset):
                    try
                    {
                        DefaultSetup();
                    }
                    finally
                    {
                        this.Channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;
                case (GUIEnum.FrontPanelKeys.Frequency):
                    menuController.ChangeActiveMenu("LinLogFrequencyMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Power):
                    menuController.ChangeActiveMenu("LinLogFreqPowerMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Sweep):
                    menuController.ChangeActiveMenu("SweepSetupMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Average):
                    menuController.ChangeActiveMenu("AveragingMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Response):
                    menuController.ChangeActiveMenu("ResponseMenuTr");
                    break;
                case (GUIEnum.FrontPanelKeys.Display):
                    menuController.ChangeActiveMenu("DisplayMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Scale):
                    menuController.ChangeActiveMenu("ScaleMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Marker):
                    menuController.ChangeActiveMenu("MarkerMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Channel):
                    menuController.ChangeActiveMenu("ChannelMenu");
                    break;
                case (GUIEnum.FrontPanelKeys.Trace):
                    menuController.ChangeActiveMenu("TraceMenu");
                    break;
            }
        }

        private void keyBoardFilter_OnKnobEvent(object sender, Events.FrontPanelKnobEventArg e)
        {
        }

        /// <summary>
        /// Key events from the filter are passed on unchanged to ServicePanelKeyReceived.
        /// </summary>
        private void keyBoardFilter_OnKeyPressed(object sender, Events.FrontPanelKeyEventArg e)
        {
            ServicePanelKeyReceived(e.Key);
        }

        #endregion

        #region Initialization
        private void InitializeMiddleTier()
        {
        }

        /// <summary>
        /// The large icon list is attached to the strip first. The content provider then gets the
        /// strip and the system configuration, and builds the buttons before loading the items.
        /// </summary>
        private void InitializeToolBar()
        {
            this.mainToolBar.ImageList = this.largeIconImageList;

            this.toolBarContent = new ToolBarContentProvider(this.mainToolBar, SystemControl.Configuration);
            this.toolBarContent.CreateToolBarButtons();
            this.toolBarContent.LoadToolBarItems();
        }

        /// <summary>
        /// Resets each channel from ChannelA through ChannelP to the IQ baseband analyzer with four
        /// display traces. The loop steps the enum's underlying value by one. Traces are set by
        /// index: response[i] and graphType[i] go to trace i, so both arrays need four entries in
        /// matching order. Example: index 2 gets II_QIndexOne, drawn as LogMag. Afterwards trace
        /// one is active and the sub-channel layout is set.
        /// </summary>
        private void DefaultSetup()
        {
            // Set default channel, trace, graph type, response and application 
            this.Channels.ChannelLayout = ChannelSubChannelLayoutEnum.Channel_Subchannel_full;
            // Layout and active channel are set on the collection before the per-channel loop.
            this.Channels.ActiveChannelNumber = ChannelEnum.ChannelA;

            ApplicationEnum chanApp = ApplicationEnum.IQBasebandAnalyzerApp;
            ResponseEnum[] response = new ResponseEnum[] { ResponseEnum.IIndexOne,
                                                ResponseEnum.QIndexOne,
                                                ResponseEnum.II_QIndexOne,
                                                ResponseEnum.IIndexChanFrontEnd };
            GraphTypeEnum[] graphType = new GraphTypeEnum[] {
                GraphTypeEnum.IQ_Freq_IndexOne,
                GraphTypeEnum.LogMag,
                GraphTypeEnum.LogMag,
                GraphTypeEnum.IQ_Freq_IndexOne };

            for (ChannelEnum ch = ChannelEnum.ChannelA; ch <= ChannelEnum.ChannelP; ++ch)
            {
                this.Channels[ch].ApplicationType = chanApp;
                // The display trace count is set to 4 before the four traces are reached by index
                // 0 to 3 below.
                this.Channels[ch].CurrentApplication.NumberOfDisplayTrace = 4;

                int iTrace = 0;
                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].SetResponse(response[iTrace]);
                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].GraphType = graphType[iTrace];
                ++iTrace;

                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].SetResponse(response[iTrace]);
                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].GraphType = graphType[iTrace];
                ++iTrace;

                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].SetResponse(response[iTrace]);
                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].GraphType = graphType[iTrace];
                ++iTrace;

                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].SetResponse(response[iTrace]);
                this.Channels[ch].CurrentApplication.TraceCollection[(TraceEnum)iTrace].GraphType = graphType[iTrace];

                this.Channels[ch].CurrentApplication.TraceCollection.ActiveTraceNum = TraceEnum.TraceOne;
                this.Channels[ch].CurrentApplication.SubChannelLayout = ChannelSubChannelLayoutEnum.AllTraceChIndexOne;
            }
        }

        /// <summary>
        /// Gives the shared objects to the menu controller before InitializeController runs, so its
        /// initialization has them. Collapsing displayDialogSplitContainer.Panel2 hides the bottom
        /// table/dialog area at start, in step with showTable being false; a later ShowTableEvent
        /// expands it.
        /// </summary>
        private void InitializeMenuController()
        {
            this.menuController.DisplayController = this.displayController;
            this.menuController.SystemControl = this.systemControl;
            this.menuController.Channels = this.channels;
            this.menuController.TableDialogController = this.tableDialogControl;
            this.menuController.NumericTextBoxStrip = this.mainTextBoxToolStrip;
            this.menuController.KeyBoardFilter = this.keyBoardFilter;
            this.menuController.InitializeController();
            this.displayDialogSplitContainer.Panel2Collapsed = true;

            this.mElog.WriteInfoToCajaNueva("Menu Controller Initialize");
        }

        /// <summary>
        /// Gives the table/dialog controller the channel collection and the table control created
        /// by the designer before its InitializeController runs.
        /// </summary>
        private void InitializeTableDialogController()
        {
            this.tableDialogControl.DisplayController = this.displayController;
            this.tableDialogControl.Channels = this.channels;
            this.tableDialogControl.TableControl = this.tableController;
            this.tableDialogControl.InitializeController();
        }

        /// <summary>
        /// Creates the GPIB object and initializes it with systemControl.
        /// </summary>
        private void InitializeGPIB()
        {
            try
            {
                CSGpib = new CSManagedGpib();
                CSGpib.InitCSGpib(systemControl);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Controller Event Handlers
        private void menuController_HideMenuEvent(object sender, EventArgs e)
        {
            // The argument has to be a OneParamEventArg<bool> carrying the wanted hidden state, or
            // the cast throws. A repeated value is ignored. Example: hideMenu is false and Arg1 is
            // true, so the panel collapses and the text-box strip is hidden; a second true event
            // then does nothing.
            OneParamEventArg<bool> ope = (OneParamEventArg<bool>)e;
            if (!this.hideMenu.Equals(ope.Arg1))
            {
                this.hideMenu = ope.Arg1;
                this.HideMenu(this.hideMenu);
            }
        }

        /// <summary>
        /// Hide or unhide the menu at the right hand side.
        /// </summary>
        /// <param name="hide">True: to hide menu</param>
        private void HideMenu(bool hide)
        {
            // Menu-opening paths also call this directly with false. Hiding also hides the numeric
            // text-box strip, but unhiding does not show it again.
            this.hideMenu = hide;
            this.displayMenuSplitContainer.Panel2Collapsed = hide;
            if (hide)
            {
                this.mainTextBoxToolStrip.Visible = false;
            }
        }


        /// <summary>
        /// Hide or unhide the table/dialog panel at the bottom.
        /// </summary>
        /// <param name="hide">True: to unhide panel</param>
        private void ShowTable(bool hide)
        {
            // showTable stores the argument as given and the collapse flag gets its negation, so
            // the two always stay opposite.
            this.showTable = hide;
            this.displayDialogSplitContainer.Panel2Collapsed = !hide;
        }

        private void tableController_ShowTableEvent(object sender, EventArgs e)
        {
            // Same pattern as the menu event: the argument is cast to OneParamEventArg<bool>, and
            // the panel changes only when Arg1 differs from showTable.
            OneParamEventArg<bool> ope = (OneParamEventArg<bool>)e;
            if (!this.showTable.Equals(ope.Arg1))
            {
                this.showTable = ope.Arg1;
                this.ShowTable(this.showTable);
            }
        }
        #endregion

        #region Printing
        /// <summary>
        /// Captures the screen into memory and prints it.
        /// </summary>
        private void PrintProc()
        {
            // Each call replaces memImage with a new capture and then opens a print dialog. The
            // dialog opens even if capture failed; in that case the page prints whatever memImage
            // last held.
            try
            {
                Graphics screenGraphics = this.CreateGraphics();
                Size formSize = this.Size;
                // The bitmap is sized to the whole form, border included, while the copy covers
                // only the client area or the display panel, so only its upper-left part is
                // written.
                this.memImage = new Bitmap(formSize.Width, formSize.Height, screenGraphics);
                Graphics memoryGraphics = Graphics.FromImage(this.memImage);
                IntPtr screenDC = screenGraphics.GetHdc();
                IntPtr memoryDC = memoryGraphics.GetHdc();
                if (inverseVideo)
                {
                    WinAPI.BitBlt(memoryDC, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height,
                        screenDC, 0, 0, SRCCOPY);
                }
                else
                {
                    // Copies only the display panel of the split container, taking the source from
                    // the panel's position in the form's client area, and writes every pixel
                    // inverted. The print therefore reverses the black display background and the
                    // colors drawn on it.
                    Point panelOrigin = this.PointToClient(this.displayDialogSplitContainer.Panel1.PointToScreen(Point.Empty));
                    WinAPI.BitBlt(memoryDC, 0, 0, this.displayDialogSplitContainer.Panel1.Width, this.displayDialogSplitContainer.Panel1.Height,
                        screenDC, panelOrigin.X, panelOrigin.Y, NOTSRCCOPY);
                }
                // Each HDC has to be released before its Graphics is used again, because GDI+
                // rejects calls on a Graphics while its device context is out.
                screenGraphics.ReleaseHdc(screenDC);
                memoryGraphics.ReleaseHdc(memoryDC);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error opening file: \r\n" + exc.Message);
            }

            // The dialog is bound to printDocument, so the printer chosen in it is the one used
            // when Print raises PrintPage.
            PrintDialog pd = new PrintDialog();
            pd.Document = this.printDocument;
 
            DialogResult result = pd.ShowDialog();
            if (result == DialogResult.OK)
                this.printDocument.Print();
       }

        /// <summary>
        /// Draws the captured bitmap at the page's top-left corner. HasMorePages stays false, so
        /// exactly one page prints. Drawing errors are shown in a message box instead of being
        /// passed to the print controller.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                e.Graphics.DrawImage(this.memImage, 0, 0);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error printing: \r\n" + exc.Message);
            }
        }
        #endregion
    }
}
