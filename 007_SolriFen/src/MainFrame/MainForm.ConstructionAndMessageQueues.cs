/*
 * Builds and tears down the instrument's main window. The two constructors pick a device, may
 * start the splash screen, and then run Initialize. Initialize brings up the event logs, the
 * graphics (with retries), the designer components, the system control and its events, and the
 * menus and status labels for each model. MessageQueueReceiveHandler answers another client's
 * "RequestInstrument" over the request and response queues and, when allowed, queues a shutdown on
 * the window's thread. WndProc turns the message that reports lost hardware into a close after
 * offering to save the setup. On a normal close, the FormClosing handler registered by the mode
 * setup saves the toolbar and then unregisters the device.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Threading;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Security;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier;

using Direct3D = Microsoft.DirectX.Direct3D;

using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Startup;
using SolriFen.Utilities;
using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MainFrame
{
    public partial class MainForm : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// MessageQueueReceiveHandler sends its replies on m_RespQueue and calls
        /// m_ReqQueue.ReceiveMessage(-1) after a request is answered or ignored.
        /// </summary>
        private WinMessageQueue m_SendQueue = null;
        private WinMessageQueue m_RecvQueue = null;
        private WinMessageQueue m_ReqQueue = null;
        private WinMessageQueue m_RespQueue = null;

        #region SHAREDERATE  
        /// <summary>
        /// Shared UI state that other parts of the partial class read and write. The initial values
        /// are what the form shows before the instrument reports anything.
        /// </summary>
        bool menuIsNotDisplay = false;
        bool showTable = false;
        ISystemControl systemControl = null;
        ISystemConfiguration m_iSystemConfiguration = null;
        public GUIEnum.TopMenuItem activeTopMenuItem = GUIEnum.TopMenuItem.None;

        /// <summary>
        /// Set by the field initializer, so it holds the time at which the form instance was
        /// created.
        /// </summary>
        DateTime currTime = DateTime.Now;
        bool inRemote = false;
        PortNumberEnum drivingPort = PortNumberEnum.PORT1;
        bool displayMarkerTable = false;
        bool tablePanelCollapse = true;
        string statusMessage = "";
        TriggerMode triggerStatus = TriggerMode.MANUAL;
        
        /// <summary>
        /// Counters and scratch values for the status bar's system messages; they start empty or at
        /// zero.
        /// </summary>
        int systemMessageCounter = 0;
        DisplayInfoType infoTypeMsg = DisplayInfoType.None;
        string tempMenuString = "";

        /// <summary>
        /// Both frequency references start as INTERNAL until the configuration reports otherwise.
        /// </summary>
        TenMHzReference tenMHzRefType = TenMHzReference.INTERNAL;
        HundredMHzReference hundredMHzRefType = HundredMHzReference.INTERNAL;

        #endregion SHAREDERATE

        #region SHUTDOWNTAG
        /// <summary>
        /// Shutdown flags. m_WMShutDownInProgress makes the lost-hardware handling in WndProc run
        /// only once. While m_MsgQueueInitializationInProgress is true, every instrument request is
        /// refused. m_MsgQueueShutDownInProgress is set just before a queue-driven shutdown is
        /// queued.
        /// </summary>
        private bool m_IsShutDown = false;
        private bool m_WMShutDownInProgress = false;
        private bool m_MsgQueueInitializationInProgress = false;
        private bool m_MsgQueueShutDownInProgress = false;
        private bool m_UserSimulationMode = false;


        /// <summary>
        /// HANDLE CLIENT SHUTDOWN
        /// The method is called when a client requests the instrument.
        /// While the instrument is initializing or busy, "NO" is sent back.
        /// Otherwise "WAIT" is sent back, the user is told and the
        /// application is shut down.
        /// </summary>
        private void MessageQueueReceiveHandler(object sender, AC_MiddleTierPublic.OneParamEventArg<string> e)
        {
            // The message text is the only thing the handler looks at; the sender is ignored.
            string sMsg = e.Arg1;
            switch (sMsg)
            {
                // "RequestInstrument" is the only message acted on. Any other text goes to the
                // default branch, which only calls ReceiveMessage(-1) on the request queue.
                case "RequestInstrument":
                    // While queue initialization is running, the request is refused without
                    // looking at the system state.
                    if (m_MsgQueueInitializationInProgress)
                    {
                        this.m_RespQueue.SendMessage("NO");
                        this.m_ReqQueue.ReceiveMessage(-1);
                        return;
                    }
                    else
                    {
                        // The instrument is refused while it is ready for commands or in any of
                        // the listed busy states. Every state not listed here falls to default and
                        // gives the instrument up.
                        switch (systemControl.SystemState)
                        {
                            case SystemStateEnum.READY_FOR_COMMAND:
                            case SystemStateEnum.BUSY_HOLDING:
                            case SystemStateEnum.BUSY_SINGLE:
                            case SystemStateEnum.BUSY_SWEEPING:
                            case SystemStateEnum.BUSY_MODIFYING:
                            case SystemStateEnum.BUSY_CHANGE_FOLDER:
                            case SystemStateEnum.BUSY_CONTINUAL:
                            case SystemStateEnum.BUSY_UTILITIES:
                                // A refusal is followed by ReceiveMessage(-1). The "WAIT" branch
                                // below does not make that call.
                                this.m_RespQueue.SendMessage("NO");
                                this.m_ReqQueue.ReceiveMessage(-1);
                                break;
                            default:
                                // "WAIT" goes out before the message box. The requester gets its
                                // answer at once, while this thread stays blocked until the user
                                // clicks OK.
                                this.m_RespQueue.SendMessage("WAIT");
                                MessageBox.Show("ShockLine Server has requested the Instrument." + Environment.NewLine
                                    + "Closing Application.  All un-saved data will be lost."
                                    , "Server Request", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                // Set before the shutdown is queued, so the flag is already true
                                // by the time ProcessShutDownNoDialog runs on the UI thread.
                                m_MsgQueueShutDownInProgress = true;

                                //Shutdown Application, on the window's thread: this handler runs on the
                                //queue's receive thread, where Mono's Close does not wait for the window
                                BeginInvoke(new MethodInvoker(delegate { ProcessShutDownNoDialog(false); }));
                                break;
                        }
                        return;
                    }
                default:
                    this.m_ReqQueue.ReceiveMessage(-1);
                    break;
            }
            return;
        }
        /// <summary>
        /// WndProc intercepts the message that reports that the instrument
        /// hardware can no longer be detected. The front panel is disabled,
        /// the user may save the setup and the application is closed.
        /// </summary>
        /// <param name="msg"></param>
        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            StringBuilder sb;

            // Only the message numbered 1040 is intercepted; all other messages go straight to the
            // base handler without change.
            if (msg.Msg == 1040)
            {
                // The flag is set after the first pass, so a repeated 1040 shows no second dialog
                // and reaches the base handler with its number unchanged.
                if (!m_WMShutDownInProgress)
                {
                    // SystemControl can still be null if Initialize failed before it was assigned.
                    // In that case the front panel is not disabled, but the save prompt and the
                    // close still happen.
                    if (this.SystemControl != null)
                        this.SystemControl.DisableFrontPanel(true);

                    sb = new StringBuilder();
                    sb.Append(string.Format("{0}{1}", "Rendalor hardware can not be detected.", System.Environment.NewLine));
                    sb.Append(string.Format("{0}{1}", "Hardware is needed in non-simulated mode.", System.Environment.NewLine));
                    sb.Append(string.Format("{0}{1}", "Closing Application. All un-saved data will be lost.", System.Environment.NewLine));

                    // LastChangeSave blocks on a Yes/No dialog, so any save dialog it opens comes
                    // before the rewritten close message is processed.
                    LastChangeSave(sb.ToString());

                    //Turn the message into WM_CLOSE
                    msg.Msg = 16;

                    m_WMShutDownInProgress = true;
                }
            }
            // For an intercepted message, base now processes a close, which runs the normal
            // closing path including MainForm_FormClosing.
            base.WndProc(ref msg);
        }
        #endregion SHUTDOWNTAG

        #region Construction
        /// <summary>
        /// Constructor used when the caller names a device. argDeviceId is passed to the
        /// HandleNIDeviceCreation overload that takes it; apart from that, it matches the
        /// parameterless constructor.
        /// </summary>
        public MainForm(uint argDeviceId)
        {
            // Runs first, so an unsupported remote session throws before any splash, device or
            // graphics work starts.
            CheckIfInRemoteDesktop();
            IObjectFactory objectFactory = RootFactory.Instance.GetFactory("");
            // Reset before device discovery. HandleNIDeviceCreation fills numDevices through ref
            // and returns deviceId, and GetSystemControl inside Initialize reads both, so they
            // must be set before Initialize runs.
            numDevices = 0;
            deviceId = 0;
            // The splash form is always created, even when it is not shown, because Initialize's
            // catch blocks write failure text to it.
            m_splashScreen = new frmSplash();
            if (SolriFen.Properties.Settings.Default.ShowSplash)
            {
                startSplash();
            }
            deviceId = HandleNIDeviceCreation(objectFactory, argDeviceId, ref numDevices);
            Initialize(objectFactory);
        }

        /// <summary>
        /// Constructor used without an explicit device; HandleNIDeviceCreation decides the device
        /// id on its own.
        /// </summary>
        public MainForm()
        {
            CheckIfInRemoteDesktop();
            IObjectFactory objectFactory = RootFactory.Instance.GetFactory("");
            numDevices = 0;
            deviceId = 0;
            m_splashScreen = new frmSplash();
            if (SolriFen.Properties.Settings.Default.ShowSplash)
            {
                startSplash();
            }
            deviceId = HandleNIDeviceCreation(objectFactory, ref numDevices);
            Initialize(objectFactory);
        }

        /// <summary>
        /// Order matters here. Logs come first, then graphics, the table dialog controller, the
        /// designer components, the system control, the window limits, the model-specific menus and
        /// finally the port labels. A VNASystemException minimizes the window and is rethrown. A
        /// SecurityException or any other exception minimizes the window, puts a status line on the
        /// splash screen and is swallowed.
        /// </summary>
        void Initialize(IObjectFactory objectFactory)
        {
            try
            {
                // A failure to get the two log singletons is only shown in a message box;
                // initialization goes on.
                try
                {
                    Mel = BrireZo.ManagedEventLog.GetInstance();
                    Msl = BrireZo.ManagedServiceLog.GetInstance();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This call is outside the inner try, so if it throws, the general catch at the
                // end handles it.
                mElog = BrireZo.ManagedEventLog.GetInstance();

                //The display device may not be ready yet, so retry for a while.
                try
                {
                    // Graphics get a first try after a 3 s wait, then up to 20 more tries 1 s
                    // apart. If the first try and retries 0 through 18 all fail, the failure of
                    // retry 19 throws VNASystemException. That exception passes through the outer
                    // catch and is rethrown, after about 23 s of sleeping in total.
                    Thread.Sleep(3000);
                    InitializeGraphics();
                }
                catch (Exception)
                {
                    for (int retry = 0; retry < 20; retry++)
                    {
                        Thread.Sleep(1000);
                        try
                        {
                            InitializeGraphics();
                            break;
                        }
                        catch (Exception)
                        {
                            if (retry == 19)
                            {
                                throw new VNASystemException(ExceptionEnum.DISPLAY_CONTROL_FAILURE, "Issue when creating DisplayControl.", "Displaycontrol Isssue.");
                            }
                        }
                    }
                }

                // Uses the m_objectFactory field, which is set by its own initializer, not the
                // objectFactory parameter.
                tableDialogControl = new TableDialogController(m_objectFactory);
                try
                {
                    // Any failure while building the designer components is reported as the same
                    // display-control exception, so the outer catch rethrows it instead of
                    // swallowing it.
                    InitializeComponent();
                }
                catch (Exception)
                {
                    throw new VNASystemException(ExceptionEnum.DISPLAY_CONTROL_FAILURE, "Issue when creating DisplayControl.", "Displaycontrol Isssue.");
                }

                this.Icon = new Icon(SolriFen.Properties.Resources.Icon_Final_c, new Size());
                this.WindowState = FormWindowState.Minimized;

                // The system control is fetched and its events subscribed only while one of the
                // two fields is null, so the handlers are attached once per fetch.
                if (systemControl == null || m_iSystemConfiguration == null)
                {
                    systemControl = GetSystemControl(objectFactory);
                    m_iSystemConfiguration = systemControl.Configuration;
                    systemControl.TDOptionChangedEvent += new EventHandler<OneParamEventArg<bool>>(systemControl_TDOptionChangedEvent);
                    SystemControl.PortChangedEvent += new EventHandler<OneParamEventArg<PortNumberEnum>>(SystemControl_PortChangedEvent);
                }

                // Window limits and trace limits are set after the system control exists, before
                // the model-specific menu setup.
                setupmaxminVNAWindow();
                setupAppSetTraceMax();

                // YUKON systems get the reduced menu set; every other model goes through
                // handleInstrumentMode. Both register MainForm_FormClosing.
                if (systemControl.ValleNor == MTEnum.ValleNor.YUKON)
                    handleVesuvuviusMode();
                else
                    handleInstrumentMode();

                ((Control)markerTable).Visible = false;
                menuController.MenuChanged += new EventHandler(menuController_MenuChanged);
                keypadTopMenuItem.Checked = false;

                // Maps each port to its status-bar label. PORT3 and PORT4 are added only for
                // KRAKATOA with the external ports test set on; otherwise their labels are hidden.
                m_dctSwpPortLabel = new Dictionary<PortNumberEnum, ToolStripStatusLabel>();
                m_dctSwpPortLabel.Add(PortNumberEnum.PORT1, sweepPort1Label);
                m_dctSwpPortLabel.Add(PortNumberEnum.PORT2, sweepPort2Label);
                if (systemControl.ValleNor == MTEnum.ValleNor.KRAKATOA && systemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    m_dctSwpPortLabel.Add(PortNumberEnum.PORT3, sweepPort3Label);
                    m_dctSwpPortLabel.Add(PortNumberEnum.PORT4, sweepPort4Label);
                }
                else
                {
                    sweepPort3Label.Visible = false;
                    sweepPort4Label.Visible = false;
                }

                // This runs after the mode handler has made the sweep labels visible. For ONEPORT,
                // or KITTYHAWK without the FTDI backplane, it hides them again, so moving it
                // earlier would leave them shown.
                if (systemControl.ValleNor == MTEnum.ValleNor.ONEPORT
                    || (systemControl.ValleNor == MTEnum.ValleNor.KITTYHAWK && !SystemControl.Configuration.FTDIBackPlaneAvailable))
                {
                    sweepPortLabel.Visible = false;
                    sweepPort1Label.Visible = false;
                    sweepPort2Label.Visible = false;
                }
            }
            catch (VNASystemException ex)
            {
                // The exception is kept in m_dummyexceptionbucket before the window is minimized
                // and the exception rethrown to the constructor's caller.
                m_dummyexceptionbucket = ex;
                this.WindowState = FormWindowState.Minimized;
                throw;
            }
            catch (SecurityException ex)
            {
                m_dummyexceptionbucket = ex;
                this.WindowState = FormWindowState.Minimized;
                m_splashScreen.DisplayStatus(LabelType.Status, "Administrator rights are required to be able to launch this application");
            }
            catch (Exception ex)
            {
                m_dummyexceptionbucket = ex;
                this.WindowState = FormWindowState.Minimized;
                m_splashScreen.DisplayStatus(LabelType.Status, "Application initialization failed!");
            }
        }

        /// <summary>
        /// Raised by the system control when the driving port changes, possibly off the UI thread.
        /// </summary>
        void SystemControl_PortChangedEvent(object sender, OneParamEventArg<PortNumberEnum> e)
        {
            // Nothing happens when the reported port equals the current one. Otherwise DrivingPort
            // is updated on the raising thread, and the label update runs on the UI thread through
            // BeginInvoke when needed.
            if (DrivingPort != e.Arg1)
            {
                DrivingPort = e.Arg1;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(updateDrivingPort));
                }
                else
                {
                    updateDrivingPort();
                }
            }
        }

        /// <summary>
        /// With numDevices at 0, the factory is asked with key only; otherwise the deviceId chosen
        /// by the constructor is passed as well.
        /// </summary>
        ISystemControl GetSystemControl(IObjectFactory objectFactory)
        {
            ISystemControl control = null;
            if (numDevices == 0)
            {
                control = objectFactory.GetSystemControl(key);
            }
            else
            {
                control = objectFactory.GetSystemControl(deviceId, key);
            }
            return control;
        }
        #endregion Construction

        #region Private Functions
        /// <summary>
        /// Throws only when the session is a terminal-server session and IsVistaAndUp returns
        /// false. The message box is shown first, with this form as its owner.
        /// </summary>
        void CheckIfInRemoteDesktop()
        {
            if (SystemInformation.TerminalServerSession && !IsVistaAndUp())
            {
                MessageBox.Show(this, "Remote Desktop not supported by current application/OS." + Environment.NewLine +
                        "DirectX2005 does not support remote desktop with current OS."
                        , "Remote Desktop Not Supported."
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand);

                throw new Exception("Remote Desktop not supported by current application/OS. DirectX2005 does not support remote desktop with current OS.");
            }
        }

        /// <summary>
        /// Returns true only for Win32NT with a major version of exactly 6. For example, 6.1 gives
        /// true, while any other major version, lower or higher, gives false.
        /// </summary>
        bool IsVistaAndUp()
        {
            bool result = false;
            OperatingSystem envOS = Environment.OSVersion;

            if (envOS.Platform == PlatformID.Win32NT && envOS.Version.Major == 6)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Shows errMsg with a Yes/No question about saving. Yes opens the save-setup dialog
        /// through the table dialog controller. The call returns once the user has answered.
        /// </summary>
        internal void LastChangeSave(string errMsg)
        {
            Form frm = null;

            // if the form is dispose, could not use it to display dialog.
            // in this scenario, create a top level frm
            if (!this.IsDisposed)
            {
                frm = (Form)this;
            }
            else
            {
                frm = new Form();
                frm.TopMost = true;
            }

            #region Handle fatal error
            string errorMsg = string.Format("{0}{1}{2}", errMsg, Environment.NewLine, "Do you want to save the setup/data before the application is closed?");
            // The caption comes from this.Text even when the owner is the substitute form.
            DialogResult dr = MessageBox.Show(frm, errorMsg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (dr == DialogResult.Yes)
            {
                //Setup
                DialogController dc = this.tableDialogControl.DialogControl;
                // Yes only activates "SaveSetupDialog"; No returns without doing anything.
                dc.ChangeActiveDialogs("SaveSetupDialog", false);
            }

            #endregion
        }

        /// <summary>
        /// Registered at the end of each mode handler's try block, so it is attached only if that
        /// setup ran to the end. The toolbar is saved before the device is unregistered and the
        /// application shut down.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SerializeToolBar();

            ShutDownAppandUnRegisterDevice();
        }

        /// <summary>
        /// Set by the constructors from device discovery and read by GetSystemControl.
        /// </summary>
        uint deviceId = 0;
        int numDevices = 0;
        /// <summary>
        /// Serial numbers and slot passed to SetSystemControlSerialNumber by the mode handlers.
        /// serialNumK2 is used only when the external ports test set is on.
        /// </summary>
        uint serialNum = 0;
        uint serialNumK2 = 0;
        uint serialNumMolly = 0;
        uint slotNum = 0;
        bool doUpdateStatusMessage = true;
        bool useFakeMeasData = false;
        bool bypassPhaseLckCheck = false;
        bool? lateRecallDetachedFormsAllCh = null;
        /// <summary>
        /// When this equals 1, KRAKATOA shows the four-port title, and UnregisterVNADevice also
        /// unregisters device 1.
        /// </summary>
        int m_Enable4Port = 0;
        IObjectFactory m_objectFactory = RootFactory.Instance.GetFactory("");
        public bool isEasyTestInProg = false;
        /// <summary>
        /// Starts at -1. UnregisterVNADevice unregisters only when this is 0 or more.
        /// </summary>
        int _DeviceId = -1;
        Exception m_dummyexceptionbucket = null;

        /// <summary>
        /// unregisterEvent is set at the end of UnregisterVNADevice only when no unregister call
        /// failed; a failed call throws before reaching the Set.
        /// </summary>
        AutoResetEvent serializationDoneEvent = new AutoResetEvent(false);
        AutoResetEvent unregisterEvent = new AutoResetEvent(false);

        #region Load/Handle InstrumentInitializationMode
        /// <summary>
        /// Setup for YUKON systems. Removes the channel menu items and hides the channel menu and
        /// label, trims the utilities menu, numbers the remaining top menus 1 to 7 with Application
        /// hidden, and passes the serial numbers to the system control. Any exception is logged and
        /// swallowed, so Initialize continues.
        /// </summary>
        void handleVesuvuviusMode()
        {
            try
            {
                //Remove Channel Menu
                channelTopMenu.DropDownItems.Remove(channelTitleTopMenuItem);
                channelTopMenu.DropDownItems.Remove(channelRelatedTopMenuItemSeparator);
                channelTopMenu.DropDownItems.Remove(channelMenuTopMenuItem);
                channelTopMenu.DropDownItems.Remove(channelMaxTopMenuItem);
                channelTopMenu.DropDownItems.Remove(channelNextTopMenuItem);
                channelTopMenu.DropDownItems.Remove(channelPrevTopMenuItem);

                // Once its items are removed, the channel menu is also hidden, and the
                // active-channel label goes with it.
                channelTopMenu.Visible = false;

                this.activeChannelLabel.Visible = false;

                //Remove Utility Menu
                utilitiesTopMenu.DropDownItems.Remove(channelTitleTopMenuItem);
                utilitiesTopMenu.DropDownItems.Remove(channelTitleTopMenuItemSeparator);
                utilitiesTopMenu.DropDownItems.Remove(presetOptionsTopMenuItem);
                utilitiesTopMenu.DropDownItems.Remove(toolStripSeparator1);
                utilitiesTopMenu.DropDownItems.Remove(InstrumentOptionsMenuItem);

                //Setting the string of menu

                clearTopMenuItem.Text = "&6.Clear";
                // Captions use & so the digit after it underlines as the menu's access key.
                aboutToolStripMenuItem.Text = "&1.About Rendalor";

                fileTopMenu.Text = "&1 File";
                fileTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.ShiftKey;
                mainTopMenu.Text = "&2 Main";
                mainTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.RButton | Keys.ShiftKey;

                traceTopMenu.Text = "&3 Trace";
                traceTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.RButton | Keys.ShiftKey;
                calibrationTopMenu.Text = "&4 Calibration";
                calibrationTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.MButton | Keys.ShiftKey;
                measurementTopMenu.Text = "&5 Measurement";
                measurementTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.MButton | Keys.ShiftKey;
                applicationTopMenu.Visible = false;
                // With the Application menu hidden, its shortcut is cleared so the hidden menu
                // cannot be reached from the keyboard.
                applicationTopMenu.ShortcutKeys = Keys.None;
                utilitiesTopMenu.Text = "&6 Utilities";
                utilitiesTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.RButton | Keys.MButton | Keys.ShiftKey;
                helpTopMenu.Text = "&7 Help";
                helpTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey;


                //Restore the default background color for menu items.                
                fileTopMenu.BackColor = Color.White;
                mainTopMenu.BackColor = Color.White;
                traceTopMenu.BackColor = Color.White;
                calibrationTopMenu.BackColor = Color.White;
                measurementTopMenu.BackColor = Color.White;
                applicationTopMenu.BackColor = Color.White;
                utilitiesTopMenu.BackColor = Color.White;
                helpTopMenu.BackColor = Color.White;

                remoteLabel.Visible = false;

                sweepPort1Label.Visible = true;
                sweepPort2Label.Visible = true;
                sweepPortLabel.Visible = true;

                // With the external ports test set on, index 1 gets serialNum and index 0 gets
                // serialNumK2. Without it, only index 0 is set, and it gets serialNum.
                if (systemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    systemControl.SetSystemControlSerialNumber((uint)1
                        , this.serialNum, this.serialNumMolly, this.slotNum);
                    systemControl.SetSystemControlSerialNumber((uint)0
                        , this.serialNumK2, this.serialNumMolly, this.slotNum);
                }
                else
                {
                    systemControl.SetSystemControlSerialNumber((uint)0
                        , this.serialNum, this.serialNumMolly, this.slotNum);
                }

                contextSensitiveHelpMenuItem.Enabled = false;
                contextSensitiveHelpMenuItem.Visible = false;

                // Registered last in the try, so it is skipped if any earlier step throws.
                this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            }
            catch (Exception e)
            {
                this.WriteErrorToEventLog("Exception caught on handling vesuvius on startup.", e);
            }
        }

        /// <summary>
        /// Setup for all non-YUKON models. Sets the window title by model and port count, numbers
        /// the top menus 1 to 9 including Channels and Application, and passes the serial numbers
        /// to the system control. As in the YUKON setup, exceptions are logged and swallowed.
        /// </summary>
        void handleInstrumentMode()
        {
            try
            {
                //Set up form title text.
                if (this.SystemControl.ValleNor == MTEnum.ValleNor.KRAKATOA)
                {
                    // For KRAKATOA, m_Enable4Port equal to 1 selects the four-port title; any
                    // other value selects the two-port title.
                    if (m_Enable4Port == 1)
                        this.Text = "Rendalor ShockLine MS46524A";
                    else
                        this.Text = "Rendalor ShockLine MS46522A";
                }
                else if (this.SystemControl.ValleNor == MTEnum.ValleNor.KITTYHAWK)
                {
                    // For KITTYHAWK, the title depends on whether the FTDI backplane is available.
                    // A model not matched by any branch keeps its existing title.
                    if (this.SystemControl.Configuration.FTDIBackPlaneAvailable)
                        this.Text = "Rendalor Shockline MS46322A";
                    else
                        this.Text = "Rendalor Shockline MS46122A";
                }
                else if (this.SystemControl.ValleNor == MTEnum.ValleNor.ONEPORT)
                {
                    this.Text = "Rendalor Shockline MS46121A";
                }

                utilitiesTopMenu.DropDownItems.Remove(InstrumentOptionsMenuItem);
                aboutToolStripMenuItem.Text = "&1.About Rendalor";
                fileTopMenu.Text = "&1 File";
                fileTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.ShiftKey;
                mainTopMenu.Text = "&2 Main";
                mainTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.RButton | Keys.ShiftKey;
                channelTopMenu.Text = "&3 Channels";
                channelTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.RButton | Keys.ShiftKey;
                traceTopMenu.Text = "&4 Trace";
                traceTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.MButton | Keys.ShiftKey;
                calibrationTopMenu.Text = "&5 Calibration";
                calibrationTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.MButton | Keys.ShiftKey;
                measurementTopMenu.Text = "&6 Measurement";
                measurementTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.RButton | Keys.MButton | Keys.ShiftKey;
                applicationTopMenu.Text = "&7 Application";
                applicationTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey;
                utilitiesTopMenu.Text = "&8 Utilities";
                utilitiesTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.Back | Keys.ShiftKey;
                helpTopMenu.Text = "&9 Help";
                helpTopMenu.ShortcutKeys = Keys.Alt | Keys.Space | Keys.LButton | Keys.Back | Keys.ShiftKey;

                // With one channel or fewer available, the channel menu is disabled and its
                // shortcut cleared.
                if (!(1 < this.SystemControl.Configuration.MaxChannelAvailable))
                {
                    this.channelTopMenu.Enabled = false;
                    channelTopMenu.ShortcutKeys = Keys.None;
                }

                if (this.SystemControl.ValleNor == MTEnum.ValleNor.ONEPORT)
                {
                    // ONEPORT systems get the power menu item disabled.
                    powerTopMenuItem.Enabled = false;
                }

                //Restore the default background color for menu items.                
                fileTopMenu.BackColor = Color.White;
                mainTopMenu.BackColor = Color.White;
                channelTopMenu.BackColor = Color.White;
                traceTopMenu.BackColor = Color.White;
                calibrationTopMenu.BackColor = Color.White;
                measurementTopMenu.BackColor = Color.White;
                applicationTopMenu.BackColor = Color.White;
                utilitiesTopMenu.BackColor = Color.White;
                helpTopMenu.BackColor = Color.White;

                //Disable Remote while
                remoteLabel.Visible = false;

                sweepPort1Label.Visible = true;
                sweepPort2Label.Visible = true;
                sweepPortLabel.Visible = true;

                // Same serial-number split as the YUKON setup: with the test set, index 1 gets
                // serialNum and index 0 gets serialNumK2; without it, index 0 gets serialNum.
                if (systemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    systemControl.SetSystemControlSerialNumber((uint)1
                        , this.serialNum, this.serialNumMolly, this.slotNum);
                    systemControl.SetSystemControlSerialNumber((uint)0
                        , this.serialNumK2, this.serialNumMolly, this.slotNum);
                }
                else
                {
                    systemControl.SetSystemControlSerialNumber((uint)0
                        , this.serialNum, this.serialNumMolly, this.slotNum);
                }
                contextSensitiveHelpMenuItem.Enabled = false;
                contextSensitiveHelpMenuItem.Visible = false;
                // As in the YUKON setup, the closing handler is attached only if everything before
                // it succeeded.
                this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            }
            catch (Exception e)
            {
                this.WriteErrorToEventLog("Exception caught on handling vesuvius on startup.", e);
            }
        }

        #endregion Load/Handle InstrumentInitializationMode

        /// <summary>
        /// Unregisters the driver device that matches the model, but only when _DeviceId is 0 or
        /// more. A failed unregister shows a message and throws, and an unknown model throws
        /// VNAArgumentException. unregisterEvent is set only after every branch has passed.
        /// </summary>
        void UnregisterVNADevice()
        {
            if (MTEnum.ValleNor.YUKON == this.SystemControl.ValleNor)
            {
                if (0 <= this._DeviceId)
                {
                    DriverWrapper_Vesuvius.WD_Vesuvius_RetType ret = DriverWrapper_Vesuvius.VesuviusDriverWrapper.WD_Vesuvius_UnRegisterDevice((uint)this._DeviceId);
                    if (ret != DriverWrapper_Vesuvius.WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                    {
                        MessageBox.Show(this, "Cannot Unregister NI-5630 device. ");
                        throw new Exception("Cannot Unregister NI-5630 device.  ");
                    }
                }
            }
            else
            {
                if (this.SystemControl.ValleNor == MTEnum.ValleNor.KRAKATOA)
                {
                    if (0 <= this._DeviceId)
                    {
                        DriverConstants.WD_Driver_RetType ret = DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_UnRegisterDevice((uint)this._DeviceId);
                        if (ret != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            MessageBox.Show(this, "Cannot Unregister NI-5632 device.  ");
                            throw new Exception("Cannot Unregister NI-5632 device.");
                        }

                        // A four-port KRAKATOA also has a second device, which is always
                        // unregistered as id 1 after the primary one.
                        if (1 == this.m_Enable4Port)
                        {
                            ret = DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_UnRegisterDevice(1);
                            if (ret != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                MessageBox.Show(this, "Cannot Unregister secondary NI-5632 device.  ");
                                throw new Exception("Cannot Unregister secondary NI-5632 device.");
                            }
                        }

                    }
                }
                else if (this.SystemControl.ValleNor == MTEnum.ValleNor.KITTYHAWK)
                {
                    if (0 <= this._DeviceId)
                    {
                        DriverConstants.WD_Driver_RetType ret = DriverWrapper_KittyHawk.KittyHawkDriverWrapper.WD_Driver_UnRegisterDevice((uint)this._DeviceId);
                        if (ret != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            MessageBox.Show(this, "Cannot Unregister KittyHawk device. ");
                            throw new Exception("Cannot Unregister KittyHawk device.  ");
                        }
                    }
                }
                else if (this.SystemControl.ValleNor == MTEnum.ValleNor.ONEPORT)
                {
                    if (0 <= this._DeviceId)
                    {
                        DriverConstants.WD_Driver_RetType ret = DriverWrapper_ONEPort.ONEPortDriverWrapper.WD_Driver_UnRegisterDevice((uint)this._DeviceId);
                        if (ret != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            MessageBox.Show(this, "Cannot Unregister ONEPort device. ");
                            throw new Exception("Cannot Unregister ONEPort device.  ");
                        }
                    }
                }
                else
                {
                    // Every model other than YUKON, KRAKATOA, KITTYHAWK and ONEPORT ends here,
                    // whatever the value of _DeviceId.
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(ExceptionEnum.ONLY_PRODUCT_ID_SUPPORTED, "unknown product id", "productid");
                }
            }
            // Signals any thread waiting on unregisterEvent that unregistration has finished.
            unregisterEvent.Set();
            return;
        }

        /// <summary>
        /// The shutdown dialog is created together with the form, so it exists before any shutdown
        /// begins.
        /// </summary>
        ShuttingDownDlg shutdownDlg = new ShuttingDownDlg();
        PowerCalType pwrCalType = PowerCalType.NOTSET;
        IAsyncResult powerCalDlgDisplayResult = null;
        HandleDisplayingPowerCalDialog displayPowerCalDelegate = null;
        /// <summary>
        /// Object used by other parts of the partial class to serialize access with lock.
        /// </summary>
        object localLock = new object();
        /// <summary>
        /// Whether .NET 3.0 ("Indigo") or a later framework is installed: the 3.0 setup key, or a
        /// runtime of version 4 or later, which includes it.
        /// </summary>
        private bool IsIndigoOrGreater()
        {
            // A runtime of major version 4 or later returns true without reading the registry.
            // Otherwise, the result is whether the v3.0 setup key exists under LocalMachine; the
            // key is disposed by using.
            if (Environment.Version.Major >= 4)
                return true;
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.0"))
            {
                return key != null;
            }
        }

        string WindowsVersion
        {
            get
            {
                // Both branches return the same text: the service pack followed by the OS version
                // string. For example, "Windows/ .Net = Sp Service Pack 1, Microsoft Windows NT
                // 6.1.7601 Service Pack 1."
                string IndigoString = "Windows/ .Net = Sp " + Environment.OSVersion.ServicePack +
                                          ", " + Environment.OSVersion.ToString() + ".";

                 if ( this.IsIndigoOrGreater() == false )
                    return "Windows/ .Net = Sp " + Environment.OSVersion.ServicePack +
                                              ", " + Environment.OSVersion.ToString() + ".";
                 else
                     return IndigoString;
            }
        }


        #endregion //Private Functions

        #region Properties


        #endregion Properties

        #region Internal Variables
        /// <summary>
        /// Length limits of 25 and 60 for the status message and the system message.
        /// </summary>
        int maxStatusMessageLength = 25;
        int maxSystemMessageLength = 60;

        Process timedateProc = null;
        #endregion Internal Variables

        #region DataStructureInSystemMemory
        //==================================================================================================================//
        #endregion DataStructureInSystemMemory

        #region ApplicationSettingTableCode
        //==================================================================================================================//
        #endregion ApplicationSettingTableCode

        #region MemoryTableCode

        #endregion MemoryTableCode

        #region SegmentTableControlCode

        #endregion SegmentTableControlCode

        #region MarkerTableControl

        #endregion MarkerTableControl
        //==================================================================================================================//
        #region To Display Fail Sign

        bool failFlag = false;
        string failChannel = "";
        /// <summary>
        /// The limit-fail sign dialog is created with the form and is reused rather than rebuilt
        /// for each failure.
        /// </summary>
        LimitFailSignDlg failSign = new LimitFailSignDlg();
        
        #endregion To Display Fail Sign
        //==================================================================================================================//

        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        NonMarqueProgress presetDlg = null;
        /// <summary>
        /// Preset handling starts IDLE, with no progress dialog until one is created.
        /// </summary>
        PresetStateEnum presetState = PresetStateEnum.IDLE;
        Process m_keyBoard = null;
    }
}
