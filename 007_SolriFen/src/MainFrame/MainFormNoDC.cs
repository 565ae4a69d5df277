/*
 * Main window of the instrument GUI. The constructor only builds the layout. MainForm_Load then
 * gets the middle-tier system control and its channel collection and passes them into the
 * table/dialog controller, the menu controller, the toolbar, the status strip, and the optional
 * GPIB link and front-panel keyboard. Top-menu clicks, toolbar clicks and front-panel keys are all
 * mapped to named soft menus through menuController. Middle-tier events (remote state, active
 * channel, lock errors, marker table) update the status strip and split panels through properties
 * that marshal onto the UI thread. The hideMenu, showTable and displayMarkerTable flags decide
 * which panels are collapsed. Printing captures the screen into memImage, and the print-page
 * handler then draws that image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen;
using SolriFen.TablesDialogsComponents;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Events;
using SolriFen.TextBoxComponents;
using SolriFen.DisplayComponents;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using BrireZo;
using static SolriFen.GUIEnum;

namespace SolriFen.MainFrame
{
	/// <summary>
	/// Main display form container
	/// </summary>
	public class MainFormNoDC : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set in the constructor; the Write*ToEventLog helpers log through the EventLog property
		/// instead of this field.
		/// </summary>
		private ManagedEventLog mElog;
        private ManagedEventLog Mel = ManagedEventLog.GetInstance();
        private BrireZo.ManagedServiceLog Msl = BrireZo.ManagedServiceLog.GetInstance();

		/// <summary>
		/// Taken from systemControl.ChannelCollection in InitializeMiddleTier, so it is null until
		/// MainForm_Load has run; menu and toolbar handlers assume load has finished.
		/// </summary>
		private IChannelCollection channels;
		private CSManagedGpib CSGpib;
		/// <summary>
		/// Created in the constructor before InitializeComponent, but only given its collaborators
		/// in InitializeTableDialogController.
		/// </summary>
		private TableDialogController tableDialogControl;
		/// <summary>
		/// Screen capture made by PrintProc and drawn by printDocument_PrintPage; each print
		/// replaces it.
		/// </summary>
		private Image memImage = null;

		/// <summary>
		/// Root middle-tier object; nearly every Initialize* step after InitializeMiddleTier reads
		/// it.
		/// </summary>
		private ISystemControl systemControl;
		/// <summary>
		/// Only created when the CreateFrontPanel setting is true; otherwise it stays null, which
		/// RemoteStateChange checks and which menuController receives as is.
		/// </summary>
		private FrontPanelKeyboardFilter keyBoardFilter;

		private ToolBarContentProvider toolBarContent;
        /// <summary>
        /// Copy of the middle tier's active channel, written through the ActiveChannel property
        /// when ActiveChannelChangeEvent fires and shown in activeChannelLabel.
        /// </summary>
        private ChannelEnum activeChannel;
        /// <summary>
        /// Last limit-test verdict; configLimitFailSign reads it to decide whether the FAIL window
        /// is shown.
        /// </summary>
        private bool isLimitTestPass;

        private MenuStrip topMenuStrip;
		private StatusStrip systemStatusStrip;
		private ToolStripMenuItem channelTopMenu;
		private ToolStripMenuItem fileTopMenu;
		private System.Windows.Forms.ToolStripMenuItem recallTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator saveRecallToolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem saveTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printPreviewTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exitTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpTopMenu;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem applicationTopMenu;
		private System.Windows.Forms.ToolStripMenuItem utilitiesTopMenu;
		private System.Windows.Forms.ToolStripMenuItem presetTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem channelMaxTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem channelNextTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem channelPrevTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator channelRelatedTopMenuItemSeparator;
		private System.Windows.Forms.ToolStripMenuItem applicationMenuTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem presetOptionsTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem clearTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rtnToLocalTopMenuItem;
		private System.Windows.Forms.SplitContainer displayMenuSplitContainer;
		private ToolStripContainer displayToolStripContainer;
		private System.Windows.Forms.ToolStrip mainToolBar;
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
		private MenuController menuController;
		private SolriFen.TextBoxComponents.TextBoxToolStrip mainTextBoxToolStrip;
		private SplitContainer displayDialogSplitContainer;
		private TableController tableController;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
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
		private System.Windows.Forms.ToolStripMenuItem traceMenuTopMenuItem;
		internal System.Windows.Forms.ImageList largeIconImageList;
		private System.Windows.Forms.ToolStripStatusLabel sweepPortLabel;
		private System.Windows.Forms.ToolStripStatusLabel warningLabel;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripStatusLabel remoteLabel;
		private System.Windows.Forms.ToolStripStatusLabel timeLabel;
		private System.Windows.Forms.Timer clockTimer;
		private System.Windows.Forms.ToolStripMenuItem channelMenuTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem systemTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator systemTopMenuItemSeparator;
		private System.Windows.Forms.ToolStripMenuItem toolBarOffTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem customizeToolBarTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolBarRelatedSeparator;
		private System.Windows.Forms.ToolStripMenuItem calibrationTopMenu;
		private System.Windows.Forms.ToolStripMenuItem channelTitleTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator channelTitleTopMenuItemSeparator;
		private System.Windows.Forms.ToolStripMenuItem calibrationMenuTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem calibrateMenuTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem measurementTopMenu;
		private System.Windows.Forms.ToolStripMenuItem measurementMenuTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem multipleSourceTopMenuItem;
		private System.Windows.Forms.ToolTip statusStripToolTip;
		private System.Windows.Forms.ToolStripStatusLabel activeChannelLabel;
		/// <summary>
		/// True while the soft-menu panel (Panel2 of displayMenuSplitContainer) is collapsed; most
		/// menu, key and toolbar commands call HideMenu(false) first to reveal it.
		/// </summary>
		private bool hideMenu = false;
		/// <summary>
		/// Table visibility last requested by tableController; when true it takes priority over the
		/// marker table in ShowMarkerTable.
		/// </summary>
		private bool showTable = false;
		private DisplayController displayController = null;
		/// <summary>
		/// Private and initialised to false; PrintProc reads it to choose between the whole-client
		/// copy and the inverted display-panel copy.
		/// </summary>
		private bool inverseVideo = false;
		/// <summary>
		/// Set while a File, Channel or Trace drop-down is open and reset to None when any top
		/// drop-down closes; other menus opening leave it unchanged.
		/// </summary>
		public TopMenuItem activeTopMenuItem = TopMenuItem.None;
        private DateTime currTime = DateTime.Now;
        private bool inRemote = false;
		private bool displayMarkerTable = false;
		/// <summary>
		/// Mirrors displayDialogSplitContainer.Panel2Collapsed; starts true so the table panel
		/// begins hidden.
		/// </summary>
		private bool tablePanelCollapse = true;
        private string statusMessage = "";
        /// <summary>
        /// One fail-sign window reused for every limit result; IsFailSignShowing records whether it
        /// is currently shown so Show and Hide are not repeated.
        /// </summary>
        private LimitFailSignDlg failSign = new LimitFailSignDlg();
        public bool IsFailSignShowing = false;
        /// <summary>
        /// Owns the image list, clock timer and tooltip created in InitializeComponent, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Main constructor
		/// </summary>
		public MainFormNoDC()
		{
            mElog = ManagedEventLog.Instance;
            // Created before InitializeComponent so the controller object already exists when the
            // load handler configures it.
            tableDialogControl = new TableDialogController();

			InitializeComponent();
			// Must follow InitializeComponent, because the split container is created there.
			displayMenuSplitContainer.SplitterDistance = 565;
		}

		private void InitializeSelfTest()
		{
            // The power-up self-test window appears only when the hold condition's DutAut flag is
            // false. ShowDialog blocks MainForm_Load until the window is closed.
            if (!systemControl.HoldSetup.HoldCondition.DutAut)
            {
                PowerUpSelfTest selfTestForm = new PowerUpSelfTest(systemControl.Diagnostics.SelfTest, systemControl.Configuration.VersionNumber, systemControl.Configuration.DSPVersionNumber);
                selfTestForm.ShowDialog();
            }
		}

		/// <summary>
		/// Runs after the form has loaded and been sent the window handle.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// While start-up runs, the front panel is created with input disabled and all
			// backlights on. Both are reversed once every controller is initialised.
			if (Properties.Settings.Default.CreateFrontPanel)
			{
				keyBoardFilter = new FrontPanelKeyboardFilter(this);
				keyBoardFilter.DisableFrontPanel(true);
				keyBoardFilter.SetBackLight(FrontPanelKeys.All);
			}

			// InitializeMiddleTier must run first, because every later step dereferences
			// systemControl or channels, which stay null until it sets them.
			InitializeMiddleTier();
			InitializeTableDialogController();
            InitializeDisplayController();
            InitializeMarkerTable();
			InitializeMenuController();
			InitializeToolBar();
			InitializeStatusBar();
			// The GPIB link is opened only when the GpibInstalled setting is on; a failure is
			// logged and loading continues.
			if (Properties.Settings.Default.GpibInstalled) InitializeGPIB();
			if (Properties.Settings.Default.CreateFrontPanel)
			{
				// The filter and its key and knob handlers are attached only now, after
				// menuController has been configured, because ServicePanelKeyReceived calls
				// straight into it.
				Application.AddMessageFilter(keyBoardFilter);
				keyBoardFilter.SetBackLight(FrontPanelKeys.None);
				keyBoardFilter.OnKeyPressed += new EventHandler<FrontPanelKeyEventArg>(keyBoardFilter_OnKeyPressed);
				keyBoardFilter.OnKnobEvent += new EventHandler<FrontPanelKnobEventArg>(keyBoardFilter_OnKnobEvent);
                keyBoardFilter.DisableFrontPanel(false);
			}
            // With PreventResize set, the form is stretched to the primary monitor and its border
            // is removed, so it cannot be resized by dragging.
            if( Properties.Settings.Default.PreventResize) 
                ScaleToFillScreen(this);

            // The self test runs after the whole UI is built and before the initialization phase
            // ends below.
            InitializeSelfTest();

			// Setting system to remote will turn off any jobs.  In particular, the
			// test port power In jobs will be stopped.   After setting InitializationPhase to false,
			// test port power In jobs will be turned back on automatically.
			systemControl.InitializationPhase = false;
			// Commits the active channel's application once the initialization phase is over.
			channels.ActiveChannel.CurrentApplication.Commit();
		}

        /// <summary>
        /// Looks up the singleton on every access; it is used by every logging helper here except
        /// the one that takes a string and an exception.
        /// </summary>
        BrireZo.ManagedEventLog EventLog
        {
            get
            {
                return BrireZo.ManagedEventLog.Instance;
            }
        }

        void WriteInfoToEventLog(string s)
        {
            EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.Middletier, s);
        }

        /// <summary>
        /// Joins the parts with no separator: Source "Dsp" and Message "timeout" give "Source:
        /// DspMessage: timeout".
        /// </summary>
        void WriteInfoToEventLog(System.Exception ex)
        {
            string str = "Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.Middletier, str);
        }

        /// <summary>
        /// Same layout as the exception-only overload, with s and a space in front, e.g. "Init
        /// failed Source: DspMessage: timeout".
        /// </summary>
        void WriteInfoToEventLog(string s, System.Exception ex)
        {
            string str = s + " Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.Middletier, str);
        }

        /// <summary>
        /// Error-level variants; the helpers above log at info level.
        /// </summary>
        void WriteErrorToEventLog(string s)
        {
            EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.Middletier, s);
        }

        void WriteErrorToEventLog(System.Exception ex)
        {
            string str = "Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.Middletier, str);
        }

        void WriteErrorToEventLog(string s, System.Exception ex)
        {
            string str = s + " Source: " + ex.Source + "Message: " + ex.Message;
            ManagedEventLog.Instance.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.Middletier, str);
        }

		/// <summary>
		/// Window class style without a close command and with double-click messages.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get{
				CreateParams cp = base.CreateParams;
				// Replaces the base class style outright instead of OR-ing bits into it, so any
				// class-style bits the base sets are dropped.
				cp.ClassStyle = 0x0208;
				return cp;
			}
		}

		/// <summary>
		/// Works out independent width and height ratios and scales the form and its children by
		/// them. Example: an 800x600 form on a 1024x768 monitor gets a 1.28 x 1.28 scale. The form
		/// is then maximized with no border.
		/// </summary>
		public static void ScaleToFillScreen(Form form)
		{ 
			form.FormBorderStyle = FormBorderStyle.None;
			SizeF scale = new SizeF();
			scale.Width = (float)SystemInformation.PrimaryMonitorSize.Width / (float)form.Width;
			scale.Height = (float)SystemInformation.PrimaryMonitorSize.Height / (float)form.Height;
			form.Scale(scale);
			form.WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Stops the middle tier; exitTopMenuItem_Click calls it before Application.Exit so the
		/// system is shut down before the message loop ends.
		/// </summary>
		private void ShutdownApp()
		{
            systemControl.ShutDownApplication();
		}

		#region Main Menu and Tool Bar Event Handling Methods
		private void exitTopMenuItem_Click(object sender, System.EventArgs e)
		{
			ShutdownApp();
			Application.Exit();			
		}

		/// <summary>
		/// Dispatches on the sender's Name as set in InitializeComponent, so renaming a menu item
		/// silently stops its case from matching, since there is no default case. The cast requires
		/// a ToolStripMenuItem sender. Empty cases do nothing.
		/// </summary>
		private void DropDownMenuItem_Click(object sender, System.EventArgs e)
		{
			switch (((ToolStripMenuItem)sender).Name){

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

				case "presetTopMenuItem":
					DefaultSetup();
					break;

				// Any exception from maximizing the channel display is logged as an error and
				// swallowed.
				case "channelMaxTopMenuItem":
                    try
                    {
                        displayController.ChannelMax();
                    }
                    catch (System.Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm channel Max " + ex.Message);
                    } 
					break;

				// Channel argument errors are logged as info. The finally block commits the
				// current application even when switching channels throws, so the middle tier is
				// committed in either outcome.
				case "channelPrevTopMenuItem":
					try
                    {
                        channels.PrevChanActive();
                    }
                    catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                    {
                        WriteInfoToEventLog("Occurs with channelPrev in MainForm " + ex.Message);
                    }
                    catch (System.Exception ex)
                    {
                        WriteInfoToEventLog("Unexpected exception occurs in MainForm channel Prev " + ex.Message);
                    }
                    finally
					{
						channels.ActiveChannel.CurrentApplication.Commit();
					}
					break;

				case "channelNextTopMenuItem":
					try
                    {
                        channels.NextChanActive();
                    }
                    catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                    {
                        WriteInfoToEventLog("Occurs with channelNext in MainForm " + ex.Message);
                    }
                    catch (System.Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click channelNextTopMenuItem " + ex.Message);
                    }
                    finally
					{
						channels.ActiveChannel.CurrentApplication.Commit();
					}
					break;

				// Opens ChannelMenu first and then ChanLayoutMenu with a false second argument, so
				// the layout menu is reached by way of the channel menu.
				case "channelLayoutTopMenuItem":
					try{
						// Reveals the soft-menu panel before switching menus, so the selected menu
						// is not left inside a collapsed panel.
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("ChannelMenu");
						menuController.ChangeActiveMenu("ChanLayoutMenu", false);
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : channelLayoutTopMenuItem " + ex.Message);
					}
					break;
				case "channelMenuTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("ChannelMenu");
					}catch(System.Exception ex){
						WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : channelMenuTopMenuItem " + ex.Message);
					}
					break;

				case "frequencyTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("LinLogFrequencyMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : frequencyTopMenuItem " + ex.Message);
					}
					break;

				case "powerTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("LinLogFreqPowerMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : powerTopMenuItem " + ex.Message);
					}
					break;

				case "sweepTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("SweepSetupMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : sweepTopMenuItem " + ex.Message);
					}
					break;

				case "averagingTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("AveragingMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : averagingTopMenuItem " + ex.Message);
					}
					break;

				// Indexes DisplayControls by the active channel number cast to int; any failure,
				// including a bad index or missing controller, is caught and logged.
				case "traceMaxTopMenuItem":
					try{
						displayController.DisplayControls[(int)(channels.ActiveChannelNumber)].TraceMax();
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : traceMaxTopMenuItem " + ex.Message);
					}
					break;

				// Same pattern as the channel Prev and Next cases, but moves within the active
				// channel's trace collection; the commit in finally runs on success or failure.
				case "tracePrevTopMenuItem":
					try
                    {
                        channels.ActiveChannel.CurrentApplication.TraceCollection.PrevTraceActive();
                    }
                    catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                    {
                        WriteInfoToEventLog("Occurs with channelNext in MainForm  Trace Prev " + ex.Message);
                    }
                    catch (System.Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click tracePrevTopMenuItem " + ex.Message);
                    }
                    finally
					{
						channels.ActiveChannel.CurrentApplication.Commit();
					}
					break;

				case "traceNextTopMenuItem":
                    try
                    {
                        channels.ActiveChannel.CurrentApplication.TraceCollection.NextTraceActive();
                    }
                    catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                    {
                        WriteInfoToEventLog("Occurs with channelNext in MainForm Trace Next " + ex.Message);
                    }
                    catch (System.Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click traceNextTopMenuItem " + ex.Message);
                    }
                    finally
					{
						channels.ActiveChannel.CurrentApplication.Commit();
					}
					break;

				case "traceLayoutTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("TraceMenu");
						menuController.ChangeActiveMenu("TraceLayoutMenu", false);
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click traceLayoutTopMenuItem " + ex.Message);
					}
					break;

				case "traceMenuTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("TraceMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click traceMenuTopMenuItem " + ex.Message);
					}
					break;

				case "responseTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("ResponseMenuTr");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click responseTopMenuItem " + ex.Message);
					}
					break;

				case "displayTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("DisplayMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click displayTopMenuItem " + ex.Message);
					}
					break;

				case "scaleTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("ScaleMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click scaleTopMenuItem " + ex.Message);
					}
					break;

				case "markerTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("MarkerMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click markerTopMenuItem " + ex.Message);
					}
					break;

					// Calibration menu
				case "calibrationMenuTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("RFCalTRMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click calibrationTopMenuItem " + ex.Message);
					}
					break;

				case "calibrateMenuTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("RFCalCalibrateMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click calibrateMenuTopMenuItem " + ex.Message);
					}
					break;

					// Measurement menu
				case "measurementMenuTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("MeasurementTRMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click measurementMenuTopMenuItem " + ex.Message);
					}
					break;

					// Application menu
				case "applicationMenuTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("ApplicationMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click ApplicationMenuTopMenuItem " + ex.Message);
					}
					break;

					// Multiple Source menu
				case "multipleSourceTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("MultipleSourceSetupMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click multipleSrcMenuTopMenuItemTopMenuItem " + ex.Message);
					}
					break;

				case "systemTopMenuItem":
					try{
						if(hideMenu) HideMenu(false);
						menuController.ChangeActiveMenu("SystemMenu");
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click systemTopMenuItem " + ex.Message);
					}
					break;

				// Flips the toolbar's visibility; the menu item's CheckOnClick flips its own check
				// mark separately, so the two stay in step only if nothing else changes the
				// toolbar.
				case "toolBarOffTopMenuItem":
					try{
						displayToolBarToggle();
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click toolBarOffTopMenuItem " + ex.Message);
					}
					break;

				case "customizeToolBarTopMenuItem":
					try{
						customizeToolBar();
					}catch(System.Exception ex){
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click customizeToolBarTopMenuItem " + ex.Message);
					}
					break;
					
				case "channelTitleTopMenuItem":
					break;

				case "presetOptionsTopMenuItem":
					break;

				case "clearTopMenuItem":
					break;

				case "rtnToLocalTopMenuItem":
					break;

				// Shows the About dialog through the dialog controller; its version text was set
				// once in InitializeTableDialogController.
				case "aboutToolStripMenuItem":
					tableDialogControl.ChangeDialog("AboutDialog");
					break;
			}
		}

		#region Handlers for updating the activeTopMenuItem enum used to select help.
		/// <summary>
		/// Only three names map to enum values; opening any other top menu leaves activeTopMenuItem
		/// as it was, which is None after the previous close.
		/// </summary>
		private void TopMenuItem_Opened(object sender, System.EventArgs e)
		{
			string compName = ((ToolStripMenuItem)sender).Name;
			switch ( compName ){
        
				case "fileTopMenu":
					activeTopMenuItem = TopMenuItem.File;
					break;

				case "channelTopMenu":
					activeTopMenuItem = TopMenuItem.Channel;
					break;

				case "traceTopMenu":
					activeTopMenuItem = TopMenuItem.Trace;
					break;
			}
		}

		/// <summary>
		/// Shared by all eight top menus, so closing any drop-down clears the selection.
		/// </summary>
		private void TopMenuItem_Closed(object sender, System.EventArgs e)
		{
			activeTopMenuItem = TopMenuItem.None;
		}
		#endregion 
		#endregion

		/// <summary>
		/// Shared by front-panel key presses and toolbar clicks. It always reveals the menu panel
		/// first, then maps the key to a soft-menu name; Preset runs DefaultSetup instead. Keys
		/// with no case, such as File or Help, only reveal the panel. Exceptions are not caught
		/// here: the toolbar caller logs them.
		/// </summary>
		private void ServicePanelKeyReceived(FrontPanelKeys key)
		{
			if(hideMenu) HideMenu(false);
			switch(key){
				// Top Level Menus
				case GUIEnum.FrontPanelKeys.Calibration:
					menuController.ChangeActiveMenu("RFCalTRMenu");
					break;

				case GUIEnum.FrontPanelKeys.Measurement:
					menuController.ChangeActiveMenu("MeasurementTRMenu");
					break;

				case GUIEnum.FrontPanelKeys.Application:
					menuController.ChangeActiveMenu("ApplicationMenu");
					break;

				case GUIEnum.FrontPanelKeys.System:
					menuController.ChangeActiveMenu("SystemMenu");
					break;

				case GUIEnum.FrontPanelKeys.Preset:
					DefaultSetup();
					break;
                    // Channel Menu
				case GUIEnum.FrontPanelKeys.Frequency:
					menuController.ChangeActiveMenu("LinLogFrequencyMenu");
					break;

				case GUIEnum.FrontPanelKeys.Power:
					menuController.ChangeActiveMenu("LinLogFreqPowerMenu");
					break;

				case GUIEnum.FrontPanelKeys.Sweep:
					menuController.ChangeActiveMenu("SweepSetupMenu");
					break;

				case GUIEnum.FrontPanelKeys.Average:
					menuController.ChangeActiveMenu("AveragingMenu");
					break;

				// Trace Menu
				case GUIEnum.FrontPanelKeys.Response:
					menuController.ChangeActiveMenu("ResponseMenuTr");
					break;

				case GUIEnum.FrontPanelKeys.Display:
					menuController.ChangeActiveMenu("DisplayMenu");
					break;

				case GUIEnum.FrontPanelKeys.Scale:
					menuController.ChangeActiveMenu("ScaleMenu");
					break;

				case GUIEnum.FrontPanelKeys.Marker:
					menuController.ChangeActiveMenu("MarkerMenu");
					break;

				case GUIEnum.FrontPanelKeys.Channel:
					menuController.ChangeActiveMenu("ChannelMenu");
					break;

				case GUIEnum.FrontPanelKeys.Trace:
					menuController.ChangeActiveMenu("TraceMenu");
					break;
			}
		}

		/// <summary>
		/// Knob turns are only written to the log; no display or menu value changes.
		/// </summary>
		private void keyBoardFilter_OnKnobEvent(object sender, FrontPanelKnobEventArg e)
		{
            WriteInfoToEventLog("Knob event not yet implemtned");
        }

		/// <summary>
		/// Forwards the front-panel key to the same routine the toolbar uses.
		/// </summary>
		private void keyBoardFilter_OnKeyPressed(object sender, FrontPanelKeyEventArg e)
		{
			ServicePanelKeyReceived(e.Key);
		}

		/// <summary>
		/// Creates MiddleTier. Initializes channels
		/// </summary>
		private void InitializeMiddleTier()
		{
            // The system control and its channel collection come from the factory before
            // deserialization, so channels refers to the same collection that the saved setup
            // fills.
            WriteInfoToEventLog("Start MT initialization");
            AC_MiddleTier.IObjectFactory fact = AC_MiddleTier.RootFactory.Instance.GetFactory("");
            systemControl = fact.GetSystemControl("");
			channels = systemControl.ChannelCollection;

            WriteInfoToEventLog("Start Deserialization");
            // A deserialization failure is only logged. The finally block still starts the system,
            // commits the active application and subscribes to remote-state and marker-table
            // events, so the form continues with whatever setup the middle tier holds.
            try
            {
                fact.DeserializeSetup(systemControl);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Error in Initialization MT " + ex.Message);
            }
            finally
            {
                 systemControl.StartSystem();
                channels.ActiveChannel.CurrentApplication.Commit();
                //subscribe to event notification
                systemControl.RemoteStateChangeEvent+= new EventHandler(systemControl_RemoteStateChangeEvent);
                systemControl.MarkerController.MarkerTableChangeEvent += new EventHandler<OneParamEventArg<bool>>(MarkerController_MarkerTableChangeEvent);
                WriteInfoToEventLog("Complete Deserialization");
            }
		}

		/// <summary>
		/// Runs on the UI thread through the InRemote setter. In remote mode, the front panel, soft
		/// menus, top menu, numeric strip and toolbar are disabled and the status label reads
		/// "Remote". Returning to local enables them again.
		/// </summary>
		private void RemoteStateChange()
		{
            if (keyBoardFilter != null)
                keyBoardFilter.DisableFrontPanel(InRemote);
            bool enabled = !InRemote;
            menuController.Enabled = enabled;
			topMenuStrip.Enabled = enabled;
			mainTextBoxToolStrip.Enabled = enabled;
			mainToolBar.Enabled = enabled;
            if (InRemote)
            {
                remoteLabel.Text = "Remote";
            }
            else
            {
                remoteLabel.Text = "Local";
            }
		}

        /// <summary>
        /// The setter stores the value before marshalling, so RemoteStateChange reads the new
        /// state. Invoke is synchronous, so the setter returns only after the UI has updated. Any
        /// failure is logged, not rethrown.
        /// </summary>
        public bool InRemote
        {
            get
            {
                return inRemote;
            }
            set
            {
                try
                {
                    inRemote = value;

                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(RemoteStateChange));
                    else
                        RemoteStateChange();
                    
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Problem when setting InRemote in MainForm. ", ex);
                }
            }
        }

		/// <summary>
		/// Expects the event arguments to be OneParamEventArg&lt;bool&gt;; any other EventArgs type
		/// throws InvalidCastException here, outside the setter's try block.
		/// </summary>
		private void systemControl_RemoteStateChangeEvent(object sender, System.EventArgs e){
            OneParamEventArg<bool> arg = (OneParamEventArg<bool>)e;
            InRemote = arg.Arg1;
		}

		/// <summary>
		/// Presets the instrument and returns the soft menu to MainMenu. A failure is logged at
		/// info level, and the finally block commits the active application either way.
		/// </summary>
		private void DefaultSetup()
		{
			try{
				systemControl.Preset();
				menuController.ChangeActiveMenu("MainMenu");
			}catch(Exception e){
                WriteInfoToEventLog("Error in MainForm Preset, Message:" + e.Message);
			}finally{
				channels.ActiveChannel.CurrentApplication.Commit();
			}
		}

		/// <summary>
		/// Initializes MenuController
		/// </summary>
		private void InitializeMenuController()
		{
            // All dependencies must be assigned before InitializeController runs, since the
            // controller is built around them. The table panel is then collapsed so start-up shows
            // no table.
            WriteInfoToEventLog("Start Menu Controller Creation");
			menuController.DisplayController = displayController;
			menuController.SystemControl = systemControl;
			menuController.Channels = channels;
			menuController.TableDialogController = tableDialogControl;
			menuController.NumericTextBoxStrip = mainTextBoxToolStrip;
			menuController.KeyBoardFilter = keyBoardFilter;

			menuController.InitializeController();

			displayDialogSplitContainer.Panel2Collapsed = true;
            WriteInfoToEventLog("Menu Controller Initialize");
		}

		/// <summary>
		/// Acts only when the requested state differs from hideMenu, so repeated events with the
		/// same value cause no layout change.
		/// </summary>
		private void menuController_HideMenuEvent(object sender, System.EventArgs e)
		{
            OneParamEventArg<bool> arg = (OneParamEventArg<bool>)e;
			if(hideMenu != arg.Arg1){
				hideMenu = arg.Arg1;
				HideMenu(hideMenu);
			}
		}
		/// <summary>
		/// Turns the menu on or off depending on hide boolean.
		/// </summary>
		/// <param name="hide"></param>
		private void HideMenu(bool hide)
		{
			// Hiding the menu also hides the numeric text-box strip. Showing the menu again does
			// not make that strip visible.
			hideMenu = hide;
			displayMenuSplitContainer.Panel2Collapsed = hide;
            if (hide)
            {
                mainTextBoxToolStrip.Visible = false;
            }
        }

		/// <summary>
		/// The setter stores the flag before marshalling, so SetTablePanelCollapse applies the new
		/// value on the UI thread.
		/// </summary>
		public bool TablePanelCollapse
		{
			get 
			{
				return tablePanelCollapse;
			}
			set 
			{
				tablePanelCollapse = value;
				if (this.InvokeRequired)
					this.Invoke(new MethodInvoker(SetTablePanelCollapse));
				else
					SetTablePanelCollapse();
			}
		}
		
		private void SetTablePanelCollapse()
		{
			displayDialogSplitContainer.Panel2Collapsed = tablePanelCollapse;
		}

		/// <summary>
		/// Initializes TableDialogController controller
		/// </summary>
		private void InitializeTableDialogController()
		{
			// The table and dialog controllers share the same systemControl and channels as the
			// menu controller. The About dialog lookup that follows InitializeController relies on
			// the dialog collection holding an AboutDlg under the "AboutDialog" key; otherwise the
			// cast throws.
			tableDialogControl.DisplayController = this.displayController;
			tableDialogControl.Channels = channels;
			tableDialogControl.TableControl = tableController;
			tableDialogControl.DialogControl.SystemControl = systemControl;
			tableDialogControl.TableControl.SystemControl = systemControl;

			tableDialogControl.InitializeController();

			((AboutDlg)tableDialogControl.DialogControl.DialogCollection["AboutDialog"]).SetSoftwareVersion(systemControl.Configuration.VersionNumber);
		}

		/// <summary>
		/// Shows or hides the TableDisplay splitter
		/// </summary>
		private void ShowTable(bool hide)
		{
			// Despite the parameter name, true shows the table: ShowTable(true) sets showTable to
			// true and TablePanelCollapse to false, opening the panel.
			showTable = hide;
			TablePanelCollapse = !hide;
		}

		/// <summary>
		/// Toggles the TableDisplay splitter
		/// </summary>
		private void ShowTable()
		{
			// Re-applies the current showTable to the panel without changing showTable itself.
			TablePanelCollapse = !showTable;
		}

		/// <summary>
		/// Event handler for TableController
		/// </summary>
		private void tableController_ShowTableEvent(object sender, System.EventArgs e)
		{
            // Acts only on a change. Showing the table first hides the marker table, then opens
            // the panel. Hiding the table while the marker table is wanted switches the marker
            // table back on and leaves the panel open; with no marker table, the panel collapses.
            OneParamEventArg<bool> arg = (OneParamEventArg<bool>)e;
			if(showTable != arg.Arg1){
				showTable = arg.Arg1;
				if(showTable){
					if(DisplayMarkerTable) SetMarkerTableVisibility(false);
					ShowTable(showTable);
				}else{
					if(DisplayMarkerTable) SetMarkerTableVisibility(true);
					else ShowTable(showTable);
				}
			}
		}

		private void SetMarkerTableVisibility(bool show)
		{
			// Currently we don't have Marker Table in Vision GUI
		}

        /// <summary>
        /// Routes the middle-tier flag through DisplayMarkerTable, whose setter marshals
        /// ShowMarkerTable onto the UI thread.
        /// </summary>
        private void MarkerController_MarkerTableChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            DisplayMarkerTable = e.Arg1;
        }

		/// <summary>
		/// Does nothing while the table is shown, because the table has priority. Otherwise the
		/// panel opens when the marker table is wanted and collapses when it is not.
		/// </summary>
		private void ShowMarkerTable()
		{
			if(!showTable)
			{
				if(displayMarkerTable)
				{
					SetMarkerTableVisibility(true);
					TablePanelCollapse = false;
				}
				else
				{
					SetMarkerTableVisibility(false);
					TablePanelCollapse = true;
				}
			}
		}

		/// <summary>
		/// The setter stores the flag before marshalling, so ShowMarkerTable sees the new value.
		/// </summary>
		private bool DisplayMarkerTable
		{
			get 
			{
                return displayMarkerTable;
            }
			set 
			{
				displayMarkerTable = value;
				if (this.InvokeRequired)
					this.Invoke(new MethodInvoker(ShowMarkerTable));
				else
					ShowMarkerTable();
			}}

		private void InitializeDisplayController()
		{
            systemControl.SystemLimitController.ShowFailSignStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
		}

        public bool  IsLimitTestPass
        {
            get
            {
                return isLimitTestPass;
            }
            set
            {
                isLimitTestPass = value;
            }
        }
        /// <summary>
        /// Stores the verdict, then updates the fail sign on the UI thread; Invoke blocks the
        /// raising thread until the update is done.
        /// </summary>
        private void SystemLimitController_LimitTestResult(object sender, TwoParamEventArgs<bool, object> e)
        {
            IsLimitTestPass = e.Arg1;
            if (this.InvokeRequired)
            {
                this.Invoke( new MethodInvoker( configLimitFailSign));
            } 
            else
                configLimitFailSign();

        }

        /// <summary>
        /// Acts only on a change of state: a fail while the sign is hidden shows a red FAIL window,
        /// and a pass while it is shown hides it. A repeated fail or a repeated pass changes
        /// nothing.
        /// </summary>
        private void configLimitFailSign()
        {
            if (!IsLimitTestPass)
            {
                if (!IsFailSignShowing)
                {
                    failSign.BackColor = System.Drawing.Color.Red;
                    failSign.limitFailLabel.Text = "FAIL";
                    failSign.limitFailLabel.BackColor = System.Drawing.Color.Red;
                    failSign.Show();
                    IsFailSignShowing = true;
                }
                else
                { }
            }    
            else
            {
                if (IsFailSignShowing)
                {
                    failSign.Hide();
                    IsFailSignShowing = false;
                }
                else { }
            }

        }

        private void SystemLimitController_ShowFailSignStateChanged(object sender, TwoParamEventArgs<bool, object> e)
        {
        }

		private void InitializeMarkerTable()
		{
		}

		/// <summary>
		/// A GPIB start-up failure is logged and the form keeps loading without remote GPIB
		/// control.
		/// </summary>
		private void InitializeGPIB()
		{
			try
			{
				CSGpib = new CSManagedGpib();
				CSGpib.InitCSGpib(systemControl);
			}
			catch (Exception ex)
			{
                WriteErrorToEventLog("Error While Opening GPIB: " + ex.Message);
			}
		}

		#region ToolBar
		/// <summary>
		/// The renderer and image list are set before the content provider creates and loads
		/// buttons, so new buttons use them. Any error is logged and start-up continues with
		/// whatever buttons were made.
		/// </summary>
		private void InitializeToolBar()
		{
			try
			{
				mainToolBar.Renderer = new RendererStyle.MenuRenderer();
				mainToolBar.ImageList = largeIconImageList;
				toolBarContent = new ToolBarContentProvider(mainToolBar, systemControl.Configuration);
				toolBarContent.CreateToolBarButtons();	
				toolBarContent.LoadToolBarItems();
			}
			catch (Exception e)
			{
                WriteErrorToEventLog("Error while creating toolbar items: " + e.Message);	
			}
        WriteInfoToEventLog("Created All Menu Toolbar Buttons");
		}

		private void displayToolBarToggle()
		{
			mainToolBar.Visible = !mainToolBar.Visible;
		}

		private void customizeToolBar()
		{
		}

		/// <summary>
		/// Matches on the clicked item's display Text, not its Name, so changing a button's text
		/// breaks its case; for example "Freq" maps to the Frequency key. Print captures and prints
		/// the screen. File and Help reach ServicePanelKeyReceived, which has no case for them, and
		/// unknown texts do nothing.
		/// </summary>
		private void mainToolBar_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if(hideMenu) HideMenu(false);
			try
			{
				switch(e.ClickedItem.Text)
				{
					case "Freq":
						ServicePanelKeyReceived(FrontPanelKeys.Frequency);
						break;
					case "Application":
						ServicePanelKeyReceived(FrontPanelKeys.Application);
						break;
					case "Trace":
						ServicePanelKeyReceived(FrontPanelKeys.Trace);
						break;
					case "File":
						ServicePanelKeyReceived(FrontPanelKeys.File);
						break;
					case "Help":
						ServicePanelKeyReceived(FrontPanelKeys.Help);
						break;
					case "Marker":
						ServicePanelKeyReceived(FrontPanelKeys.Marker);
						break;
					case "Channel":
						ServicePanelKeyReceived(FrontPanelKeys.Channel);
						break;
					case "Print":
						PrintProc();
						break;
					case "Scale":
						ServicePanelKeyReceived(FrontPanelKeys.Scale);
						break;
					case "Average":
						ServicePanelKeyReceived(FrontPanelKeys.Average);
						break;
					case "Sweep":
						ServicePanelKeyReceived(FrontPanelKeys.Sweep);
						break;
					case "Calibration":
						ServicePanelKeyReceived(FrontPanelKeys.Calibration);
						break;
					case "Display":
						ServicePanelKeyReceived(FrontPanelKeys.Display);
						break;
					case "Measurement":
						ServicePanelKeyReceived(FrontPanelKeys.Measurement);
						break;
					case "Power":
						ServicePanelKeyReceived(FrontPanelKeys.Power);
						break;
					case "Response":
						ServicePanelKeyReceived(FrontPanelKeys.Response);
						break;
					case "System":
						ServicePanelKeyReceived(FrontPanelKeys.System);
						break;
					case "Preset":
						ServicePanelKeyReceived(FrontPanelKeys.Preset);
						break;
				}
			}
			catch (Exception ex)
			{
                WriteErrorToEventLog("Unable to process toolbar click: " + ex.Message);	
			}
		}
		#endregion

		#region StatusBar
        /// <summary>
        /// Last time read by the clock; also used for the date tooltip on the time label.
        /// </summary>
        private DateTime CurrTime
        {
            get
            {
                return currTime;
            }
            set
            {
                currTime = value;
            }
        }

		/// <summary>
		/// Callable from any thread: the setter stores the text, then marshals the label update. A
		/// failure is logged, not thrown.
		/// </summary>
		public string StatusMessage
		{
			get 
			{
				return statusMessage;
			}
			set 
			{
				try
				{
					statusMessage = value;
					
					if (this.InvokeRequired)
						this.Invoke(new MethodInvoker(updateStatusMessage));
					else
						updateStatusMessage();
				
				}
				catch (Exception ex)
				{
                    WriteErrorToEventLog("Problem setting status message in MainForm. ", ex);
				}
			}
		}

		/// <summary>
		/// Callable from any thread, like StatusMessage; the label shows the enum's ToString of the
		/// stored value.
		/// </summary>
		public ChannelEnum ActiveChannel
		{
			get 
			{
				return activeChannel;
			}
			set 
			{
				try
				{
					activeChannel = value;
					
					if (this.InvokeRequired)
						this.Invoke(new MethodInvoker(updateActiveChannel));
					else
						updateActiveChannel();
				}
				catch (Exception ex)
				{
                    WriteErrorToEventLog("Problem setting active channel in MainForm. ", ex);
				}
			}
		}

		/// <summary>
		/// Seeds the clock label, subscribes to lock-error and active-channel events, and shows the
		/// current flags. activeChannel is set only by the change event, so until it fires the
		/// label shows the field's initial value.
		/// </summary>
		private void InitializeStatusBar()
		{
			CurrTime = DateTime.Now;
			timeLabel.Text = CurrTime.ToShortTimeString();
			timeLabel.ToolTipText = CurrTime.ToLongDateString();
            systemControl.LockErrEvent +=new EventHandler<OneParamEventArg<string>>(systemControl_LockErrEvent);
            channels.ActiveChannelChangeEvent +=new EventHandler(channels_ActiveChannelChangeEvent);
			warningLabel.Text = StatusMessage;
			updateStatusStripRemoteStatus();

			updateActiveChannel();
		}

        /// <summary>
        /// Expects OneParamEventArg&lt;ChannelEnum&gt;; the ActiveChannel setter then marshals the
        /// label update.
        /// </summary>
        private void channels_ActiveChannelChangeEvent(object sender, System.EventArgs e)
        {
            OneParamEventArg<ChannelEnum> arg = (OneParamEventArg<ChannelEnum>)e;
            ActiveChannel = arg.Arg1;
        }

        /// <summary>
        /// The message goes through the StatusMessage setter, and the warning label gets an error
        /// icon.
        /// </summary>
        private void systemControl_LockErrEvent(object sender, OneParamEventArg<string> e)
        {
            StatusMessage = e.Arg1;
            warningLabel.Image = System.Drawing.SystemIcons.Error.ToBitmap();
        }

		/// <summary>
		/// UI-thread helpers run directly or through Invoke by the properties above; each copies
		/// one stored value into its label.
		/// </summary>
		void updateActiveChannel()
		{
			this.activeChannelLabel.Text = ActiveChannel.ToString();
		}

		void updateStatusMessage()
		{
			this.warningLabel.Text = StatusMessage;
		}

		void updateStatusStripRemoteStatus()
		{
            if (InRemote)
            {
                remoteLabel.Text = "Remote";
            }
            else
            {
                remoteLabel.Text = "Local";
            }
		}

		/// <summary>
		/// The timer interval is set to 5000 ms in InitializeComponent, so the short-time label can
		/// lag the real clock by up to five seconds.
		/// </summary>
		private void clockTimer_Tick(object sender, System.EventArgs e)
		{
			CurrTime = DateTime.Now;
			timeLabel.Text = CurrTime.ToShortTimeString();
		}

		/// <summary>
		/// Opens the Windows Control Panel date/time page as a separate process.
		/// </summary>
		private void timeLabel_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("C:\\WINDOWS\\system32\\control.exe", "date/time");
		}
		/// <summary>
		/// Tooltip positions are relative to systemStatusStrip, and a y of -20 puts the tip 20
		/// pixels above the strip. Example: with warningLabel 300 and statusLabel 100 pixels wide
		/// and remoteLabel 80, the remote tip appears at x = 300 + 100 + 40 = 440. Right-side
		/// labels are measured back from the form's width. An unknown name shows an empty tip at x
		/// 0.
		/// </summary>
		private void statusStrip_MouseHover(object sender, EventArgs e)
		{
			string compName = ((ToolStripLabel)sender).Name;
			string displayString = "";
			int xLoc = 0;
			int yLoc = -20;
			
			switch(compName)
			{
				case "warningLabel":
					displayString = "System Messages";
					xLoc = 150;
					break;

				case "statusLabel":
					displayString = "Measurement Status";
					xLoc = warningLabel.Width;
					break;

				case "remoteLabel":
					displayString = "Remote Status";
					xLoc = warningLabel.Width + statusLabel.Width + remoteLabel.Width/2;
					break;

				case "activeChannelLabel":
					displayString = "Active Channel";
					xLoc = this.Width - timeLabel.Width - sweepPortLabel.Width - activeChannelLabel.Width;
					break;
				case "sweepPortLabel":
					displayString = "Sweeping Port";
					xLoc = this.Width - timeLabel.Width - sweepPortLabel.Width;
					break;
				case "timeLabel":
					displayString = CurrTime.ToLongDateString();
					xLoc = this.Width - 150;
					break;
            }
			
			statusStripToolTip.Show(displayString, systemStatusStrip, xLoc, yLoc);
		}

		/// <summary>
		/// Hides whatever tip the hover handler showed on the strip.
		/// </summary>
		private void statusStrip_MouseLeave(object sender, EventArgs e)
		{
			statusStripToolTip.Hide(systemStatusStrip);
		}

		#endregion

		/// <summary>
		/// Captures the screen into memImage, then asks where to print. The bitmap is form-sized.
		/// The inverseVideo branch uses the plain GDI source copy (SRCCOPY) over the client
		/// rectangle. If capture fails, the error is logged and the dialog still appears, so
		/// memImage holds the previous capture or null.
		/// </summary>
		private void PrintProc()
		{
			try
			{	// Capture image of the entire form to be printed later
				Graphics formGraphics = this.CreateGraphics();
				Size myFormSize = this.Size;
				memImage = new Bitmap(myFormSize.Width, myFormSize.Height, formGraphics);
				Graphics memGraphics = Graphics.FromImage(memImage);
				IntPtr dc1 = formGraphics.GetHdc();
				IntPtr dc2 = memGraphics.GetHdc();
				// Use a bitblt to get the bitmap
				if(inverseVideo){
                    WinAPI.BitBlt(dc2, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height, dc1, 0, 0, 0x00CC0020);
				}else{
                    // Otherwise only the display panel is copied, starting at the panel's
                    // position in the form's client area, and the inverting GDI source-copy
                    // operation flips its colours in the captured image.
                    Point panelOrigin = this.PointToClient(displayDialogSplitContainer.Panel1.PointToScreen(Point.Empty));
                    // Example: if the panel's top-left is at screen point (10,80) and the form's
                    // client area starts at (0,30), panelOrigin is (10,50), and that block is
                    // copied to (0,0) of memImage.
                    WinAPI.BitBlt(dc2, 0, 0, displayDialogSplitContainer.Panel1.Width, 
										   displayDialogSplitContainer.Panel1.Height, 
										   dc1, 
										   panelOrigin.X, 
										   panelOrigin.Y, 
                                           0x00330008);
				}
				// Both device contexts must be released before the Graphics objects are used
				// again.
				formGraphics.ReleaseHdc(dc1);
				memGraphics.ReleaseHdc(dc2);
			}
			catch (Exception e)
			{
                WriteErrorToEventLog("Error in MainFrame.PrintProc " + e.Message);
			}
		
            // Printing happens only when the user confirms with OK; Print raises PrintPage, which
            // draws memImage.
            PrintDialog printDialog1 = new PrintDialog();
            printDialog1.Document = this.printDocument;
            DialogResult result = printDialog1.ShowDialog();
			if(result == DialogResult.OK)
				this.printDocument.Print();
		}

		/// <summary>
		/// Draws the capture at the page origin; HasMorePages is never set, so exactly one page
		/// prints. Drawing errors appear in a message box rather than the event log.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				e.Graphics.DrawImage(memImage, 0, 0);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error printing: \r\n" + ex.Message);
			}
		}

        /// <summary>
        /// Disposes the component container, and with it the timer, image list and tooltip, before
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The form holds the top menu, the status strip and
        /// displayMenuSplitContainer. That container's Panel1 holds the toolbar container, whose
        /// top panel carries the toolbars and whose content holds displayDialogSplitContainer with
        /// tableController in its Panel2. Its fixed Panel2 holds menuController. The method also
        /// hooks every menu, toolbar, status-label, timer, print and load event, and starts the
        /// five-second clock timer. Most sizes and texts come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormNoDC));
            this.displayToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.displayDialogSplitContainer = new System.Windows.Forms.SplitContainer();
            this.tableController = new SolriFen.TablesDialogsComponents.TableController(AC_MiddleTier.RootFactory.Instance.GetFactory(""));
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
            this.frequencyTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sweepTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averagingTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelRelatedTopMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.channelMaxTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelPrevTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelNextTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelLayoutTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.responseTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markerTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceRelatedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceMaxTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tracePrevTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceNextTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceLayoutTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceMenuTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.warningLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.remoteLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.activeChannelLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.sweepPortLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.largeIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStripToolTip = new System.Windows.Forms.ToolTip(this.components);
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
            this.systemStatusStrip.SuspendLayout();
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
            this.displayToolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolBar);
            this.displayToolStripContainer.TopToolStripPanel.Controls.Add(this.mainTextBoxToolStrip);
            // 
            // displayDialogSplitContainer
            // 
            resources.ApplyResources(this.displayDialogSplitContainer, "displayDialogSplitContainer");
            this.displayDialogSplitContainer.Name = "displayDialogSplitContainer";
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
            this.mainTextBoxToolStrip.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MHz;
            this.mainTextBoxToolStrip.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Unit;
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
            this.menuController.HideMenuEvent += new System.EventHandler(this.menuController_HideMenuEvent);
            // 
            // topMenuStrip
            // 
            resources.ApplyResources(this.topMenuStrip, "topMenuStrip");
            this.topMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileTopMenu,
            this.channelTopMenu,
            this.traceTopMenu,
            this.calibrationTopMenu,
            this.measurementTopMenu,
            this.applicationTopMenu,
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
            resources.ApplyResources(this.fileTopMenu, "fileTopMenu");
            this.fileTopMenu.Name = "fileTopMenu";
            this.fileTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.fileTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
            // 
            // recallTopMenuItem
            // 
            this.recallTopMenuItem.Name = "recallTopMenuItem";
            resources.ApplyResources(this.recallTopMenuItem, "recallTopMenuItem");
            this.recallTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // saveTopMenuItem
            // 
            this.saveTopMenuItem.Name = "saveTopMenuItem";
            resources.ApplyResources(this.saveTopMenuItem, "saveTopMenuItem");
            this.saveTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // saveRecallToolStripSeparator
            // 
            this.saveRecallToolStripSeparator.Name = "saveRecallToolStripSeparator";
            resources.ApplyResources(this.saveRecallToolStripSeparator, "saveRecallToolStripSeparator");
            // 
            // printTopMenuItem
            // 
            this.printTopMenuItem.Name = "printTopMenuItem";
            resources.ApplyResources(this.printTopMenuItem, "printTopMenuItem");
            this.printTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // printPreviewTopMenuItem
            // 
            this.printPreviewTopMenuItem.Name = "printPreviewTopMenuItem";
            resources.ApplyResources(this.printPreviewTopMenuItem, "printPreviewTopMenuItem");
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
            this.frequencyTopMenuItem,
            this.powerTopMenuItem,
            this.sweepTopMenuItem,
            this.averagingTopMenuItem,
            this.channelRelatedTopMenuItemSeparator,
            this.channelMaxTopMenuItem,
            this.channelPrevTopMenuItem,
            this.channelNextTopMenuItem,
            this.channelLayoutTopMenuItem,
            this.channelMenuTopMenuItem});
            resources.ApplyResources(this.channelTopMenu, "channelTopMenu");
            this.channelTopMenu.Name = "channelTopMenu";
            this.channelTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.channelTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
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
            // channelMenuTopMenuItem
            // 
            this.channelMenuTopMenuItem.Name = "channelMenuTopMenuItem";
            resources.ApplyResources(this.channelMenuTopMenuItem, "channelMenuTopMenuItem");
            this.channelMenuTopMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // traceTopMenu
            // 
            this.traceTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.responseTopMenuItem,
            this.displayTopMenuItem,
            this.scaleTopMenuItem,
            this.markerTopMenuItem,
            this.traceRelatedSeparator,
            this.traceMaxTopMenuItem,
            this.tracePrevTopMenuItem,
            this.traceNextTopMenuItem,
            this.traceLayoutTopMenuItem,
            this.traceMenuTopMenuItem});
            resources.ApplyResources(this.traceTopMenu, "traceTopMenu");
            this.traceTopMenu.Name = "traceTopMenu";
            this.traceTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.traceTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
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
            // calibrationTopMenu
            // 
            this.calibrationTopMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calibrationMenuTopMenuItem,
            this.calibrateMenuTopMenuItem});
            resources.ApplyResources(this.calibrationTopMenu, "calibrationTopMenu");
            this.calibrationTopMenu.Name = "calibrationTopMenu";
            this.calibrationTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.calibrationTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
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
            this.measurementTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.measurementTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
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
            this.applicationTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.applicationTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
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
            this.presetOptionsTopMenuItem,
            this.toolStripSeparator1,
            this.clearTopMenuItem,
            this.rtnToLocalTopMenuItem});
            resources.ApplyResources(this.utilitiesTopMenu, "utilitiesTopMenu");
            this.utilitiesTopMenu.Name = "utilitiesTopMenu";
            this.utilitiesTopMenu.DropDownClosed += new System.EventHandler(this.TopMenuItem_Closed);
            this.utilitiesTopMenu.DropDownOpened += new System.EventHandler(this.TopMenuItem_Opened);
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
            // 
            // channelTitleTopMenuItemSeparator
            // 
            this.channelTitleTopMenuItemSeparator.Name = "channelTitleTopMenuItemSeparator";
            resources.ApplyResources(this.channelTitleTopMenuItemSeparator, "channelTitleTopMenuItemSeparator");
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
            resources.ApplyResources(this.helpTopMenu, "helpTopMenu");
            this.helpTopMenu.Name = "helpTopMenu";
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
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.DropDownMenuItem_Click);
            // 
            // systemStatusStrip
            // 
            this.systemStatusStrip.AllowMerge = false;
            this.systemStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.warningLabel,
            this.statusLabel,
            this.remoteLabel,
            this.activeChannelLabel,
            this.sweepPortLabel,
            this.timeLabel});
            resources.ApplyResources(this.systemStatusStrip, "systemStatusStrip");
            this.systemStatusStrip.Name = "systemStatusStrip";
            this.systemStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            // 
            // warningLabel
            // 
            this.warningLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.warningLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            resources.ApplyResources(this.warningLabel, "warningLabel");
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Padding = new System.Windows.Forms.Padding(2);
            this.warningLabel.Spring = true;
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
            this.statusLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.statusLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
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
            this.sweepPortLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.sweepPortLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.sweepPortLabel.Name = "sweepPortLabel";
            this.sweepPortLabel.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            resources.ApplyResources(this.sweepPortLabel, "sweepPortLabel");
            this.sweepPortLabel.MouseHover += new System.EventHandler(this.statusStrip_MouseHover);
            this.sweepPortLabel.MouseLeave += new System.EventHandler(this.statusStrip_MouseLeave);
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
            this.timeLabel.Click += new System.EventHandler(this.timeLabel_Click);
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
            this.largeIconImageList.Images.SetKeyName(3, "");
            this.largeIconImageList.Images.SetKeyName(4, "");
            this.largeIconImageList.Images.SetKeyName(5, "");
            this.largeIconImageList.Images.SetKeyName(6, "Scale 32.bmp");
            this.largeIconImageList.Images.SetKeyName(7, "");
            this.largeIconImageList.Images.SetKeyName(8, "");
            this.largeIconImageList.Images.SetKeyName(9, "");
            this.largeIconImageList.Images.SetKeyName(10, "");
            this.largeIconImageList.Images.SetKeyName(11, "");
            this.largeIconImageList.Images.SetKeyName(12, "Calibration 32.bmp");
            this.largeIconImageList.Images.SetKeyName(13, "");
            this.largeIconImageList.Images.SetKeyName(14, "");
            this.largeIconImageList.Images.SetKeyName(15, "Response 32.bmp");
            this.largeIconImageList.Images.SetKeyName(16, "System 32.bmp");
            this.largeIconImageList.Images.SetKeyName(17, "");
            // 
            // clockTimer
            // 
            this.clockTimer.Enabled = true;
            this.clockTimer.Interval = 5000;
            this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
            // 
            // MainFormNoDC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.displayMenuSplitContainer);
            this.Controls.Add(this.systemStatusStrip);
            this.Controls.Add(this.topMenuStrip);
            this.MainMenuStrip = this.topMenuStrip;
            this.Name = "MainFormNoDC";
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
            this.systemStatusStrip.ResumeLayout(false);
            this.systemStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
