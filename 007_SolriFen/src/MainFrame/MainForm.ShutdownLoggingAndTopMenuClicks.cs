/*
 * Handles the main form's startup, shutdown, remote-command hooks, printing and top-menu dispatch.
 * Startup shows the splash on its own STA thread and runs the power-up self-test. MainForm_Load
 * sets the icon and subscribes to exit requests from the middle tier. Every shutdown path (the
 * confirmation dialog, an exit request from systemControl, or a remote shut/reboot command) ends
 * in ProcessShutDownNoDialog, which unsubscribes events, saves the toolbar, closes the form and
 * calls Application.Exit. The flags m_WMShutDownInProgress, m_IsShutDown and menuIsNotDisplay are
 * shared between handlers to pick the right path. The error-log helpers forward to ELWrapper; the
 * info-log helpers do nothing.
 */
#region Using Directives

using System;
using System.Text;
using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using Microsoft.Win32;

using SolriFen.Startup;
using SolriFen.Utilities;

using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

using AC_DisplayControl;
using SolriFen.HelpSystem;

#endregion

namespace SolriFen.MainFrame
{
    public partial class MainForm : Form, IMessageFilter
    {

        #region private methods
        /// <summary>
        /// Stops the middle tier if SystemControl exists, then runs UnregisterVNADevice on a
        /// background STA thread while this thread waits on unregisterEvent. If the shutdown came
        /// through the message queue, it then replies and detaches the queue handler. Exceptions
        /// from either stage are written to the event log and not rethrown, so the caller always
        /// continues.
        /// </summary>
        private void ShutDownAppandUnRegisterDevice()
        {

            Thread vnaTerminationThread;
            Exception e;

            try
            {
                if (null != SystemControl)
                {
                    SystemControl.ShutDownApplication();
                }

                try
                {
                    // The event is cleared before the worker starts, so WaitOne waits for this
                    // run's signal and not for one left set by an earlier call.
                    unregisterEvent.Reset();
                    vnaTerminationThread = new Thread(new ThreadStart(UnregisterVNADevice));
                    vnaTerminationThread.IsBackground = true;
                    vnaTerminationThread.SetApartmentState(ApartmentState.STA);
                    vnaTerminationThread.Start();
                    // Blocks with no timeout. The calling thread resumes only after something sets
                    // unregisterEvent, normally the UnregisterVNADevice worker.
                    unregisterEvent.WaitOne();
                }
                catch (Exception ex)
                {
                    e = ex;
                    WriteErrorToEventLog("ShutDownAppandUnRegisterDevice: " + e.Message);
                }
                // The "YES" reply is sent only when m_MsgQueueShutDownInProgress was set. Clearing
                // the flag and removing MessageQueueReceiveHandler afterwards stops later queue
                // requests from being answered during teardown. The removal works because
                // delegates with the same target and method compare equal.
                if (m_MsgQueueShutDownInProgress)
                {
                    m_RespQueue.SendMessage("YES");
                    m_MsgQueueShutDownInProgress = false;
                    m_ReqQueue.ReceiveMessageEvent -= new EventHandler<OneParamEventArg<string>>(MessageQueueReceiveHandler);
                }

            }
            catch (Exception ex)
            {
                e = ex;
                WriteErrorToEventLog("ShutDownAppandUnRegisterDevice: " + e.Message);
            }
        }
        /// <summary>
        /// Forwards the current menu's TopicString to the help controller only in context-sensitive
        /// lookup mode and only while help is hidden. In any other mode or state a menu change does
        /// nothing here.
        /// </summary>
        void menuController_MenuChanged(object sender, EventArgs e)
        {

            if (m_HelpSystemController.LookupMode == LOOKUPMODE.CONTEXTSENSITIVE)
            {
                if (HelpState == HELPSTATE.HIDE)
                {
                    m_HelpSystemController.HandleHelpInvoke(LOOKUPMODE.CONTEXTSENSITIVE, HelpState, menuController.TopicString);
                }
            }
        }
        /// <summary>
        /// Reads DSPVersionNumber through a factory-built ISystemConfiguration and formats it by
        /// model. For PNA_1Port and PNA_2Port the string is split on '/'. For example, "1.2/3.4"
        /// gives "Firmware/FPGA Version: 1.2 / 3.4". A value with no '/' makes index [1] throw
        /// IndexOutOfRangeException, which this method does not catch.
        /// </summary>
        private void DisplaySplashVersionInfo()
        {
            // Fetch details from Middle Tier for version information
            IObjectFactory factory = RootFactory.Instance.GetFactory("");
            ISystemControl isc = GetSystemControl(factory);
            ISystemConfiguration isconfig = isc.Configuration;

            // Display interface & driver version information
            string infostr = string.Format("{0}", "Software Version:   ");
            string verstr = isconfig.DSPVersionNumber;
            // Only the two PNA port variants use the split firmware/FPGA format; every other model
            // shows the whole string after the "Dsp Version:" label.
            if(SystemControl.ValleNor == ValleNor.PNA_1Port || SystemControl.ValleNor == ValleNor.PNA_2Port)
            {
                string[] SoftwareFirmwareFPGA = verstr.Split(new char[] { '/' });
                infostr =  string.Format("{0}", "Firmware/FPGA Version: ") + SoftwareFirmwareFPGA[0] + @" / " + SoftwareFirmwareFPGA[1];
            }
            else
            {
                infostr = string.Format("{0}", "Dsp Version:          ") + verstr;
            }
            
        }
        /// <summary>
        /// Sets the initial splash status on the calling thread, then shows the splash from a
        /// separate background STA thread stored in m_StatusReporter. Being a background thread, it
        /// does not keep the process alive at exit.
        /// </summary>
        void startSplash()
        {
            m_splashScreen.SetStatus("Starting...");
            m_StatusReporter = new Thread(
                new ThreadStart(ShowForm));
            m_StatusReporter.IsBackground = true;
            m_StatusReporter.SetApartmentState(ApartmentState.STA);
            m_StatusReporter.Start();
        }

        /// <summary>
        /// Runs on the m_StatusReporter thread. It shows the splash, then, for models outside
        /// PNA_1Port, PNA_2Port, PNA_X and LinkJet, shows a message box when SerialNum equals
        /// "12345" and the system is not in simulation mode.
        /// </summary>
        [STAThread]
        void ShowForm()
        {
            m_splashScreen.Show();
            if (SystemControl.ValleNor == ValleNor.PNA_1Port || SystemControl.ValleNor == ValleNor.PNA_2Port || SystemControl.ValleNor == ValleNor.PNA_X || SystemControl.ValleNor == ValleNor.LinkJet)
            {
            }
            else
            {
                if (m_iSystemConfiguration.SerialNum == "12345" && !systemControl.IsSimulationMode)
                {
                    MessageBox.Show("This instrument is missing a Serial Number!");
                }
            }
        }

        #region HelpSystem Event Handler

        void HTMLHelpContentProvider_HelpSystemEvent(object sender, HelpSystemEventArgs e)
        {
            if (e.HelpState == HELPSTATE.SHOW)
            {
            }
            else if (e.HelpState == HELPSTATE.HIDE)
            {
            }
        }

        #endregion
        /// <summary>
        /// Does nothing when HoldSetup.HoldCondition.DutAut is true. Otherwise it builds a
        /// PowerUpSelfTest from the diagnostics self-test and both version numbers and shows it
        /// modally, so the caller waits until the dialog closes. Any exception is rethrown to the
        /// caller.
        /// </summary>
        private void InitializeSelfTest()
        {
            // this is now to be called from MainForm_Load ( not apartment thread).
            // this was getting called from the apartment thread and the UI was failing to appear
            // if the user did not wait for the selftest box to dissapear.
            // additionally the splash screen and startup should reflect initialization.  affecting the user.
            // it is not advisable to hold up the startup any longer.
            try
            {
                if (systemControl.HoldSetup.HoldCondition.DutAut == false)
                {
                    PowerUpSelfTest p = null;
                    // The four model families PNA_1Port, PNA_2Port, PNA_X and LinkJet pass an
                    // extra "Firmware / FPGA: " label to the self-test dialog. Other models use
                    // the three-argument constructor.
                    if (SystemControl.ValleNor == ValleNor.PNA_1Port || SystemControl.ValleNor == ValleNor.PNA_2Port || SystemControl.ValleNor == ValleNor.PNA_X ||
                        SystemControl.ValleNor == ValleNor.LinkJet)
                    {
                        p = new PowerUpSelfTest(systemControl.Diagnostics.SelfTest,
                                          systemControl.Configuration.VersionNumber,
                                          systemControl.Configuration.DSPVersionNumber, "Firmware / FPGA: ");

                    }
                    else
                    {
                        p = new PowerUpSelfTest(systemControl.Diagnostics.SelfTest,
                                          systemControl.Configuration.VersionNumber,
                                          systemControl.Configuration.DSPVersionNumber);
                    }
                    if (p != null)
                    {
                        p.ShowDialog();   // not a pop-up...
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Initializes the MainForm
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Any exception from icon setup or PerformAndReport is caught, reported as a launch
            // failure on the splash status, and not rethrown. Both the success and failure paths
            // end by subscribing to exit requests, so systemControl_ExitApplicationRequest can
            // still close the application after a failed launch.
            try
            {
                // Falls back to the resource icon only when no icon was assigned, so an icon set
                // elsewhere is kept.
                if (this.Icon == null)
                    this.Icon = new Icon(SolriFen.Properties.Resources.Icon_Final_c, new Size());
                // Passes the form icon's native handle to SetClassLong for this window's class.
                // This must run after Icon is non-null, which the previous line guarantees.
                SetClassLong(this.Handle, -14, this.Icon.Handle.ToInt32());

                PerformAndReport();

                SubscribeExitApplicationRequest(true);
            }
            catch (Exception)
            {
                m_splashScreen.DisplayStatus(LabelType.Status, "Application launch failure. Please exit and try again!");
                //This is to inform the Application Manager that App Launch process is completed.
                SubscribeExitApplicationRequest(true);
            }
        }

        /// <summary>
        /// Every WriteInfoToEventLog overload has an empty body. Calls routed here, such as the
        /// tracePrev VNAArgumentException message, leave no record.
        /// </summary>
        private void WriteInfoToEventLog(string s)
        {
            // intentional blank, for future dev use
        }

        private void WriteInfoToEventLog(Exception ex)
        {
            // intentional blank, for future dev use
        }

        private void WriteInfoToEventLog(string s, Exception ex)
        {
            // intentional blank, for future dev use
        }

        /// <summary>
        /// The three WriteErrorToEventLog overloads forward their arguments unchanged to
        /// ELWrapper.WriteErrorToEventLog.
        /// </summary>
        private void WriteErrorToEventLog(string s)
        {
            ELWrapper.WriteErrorToEventLog(s);
        }

        private void WriteErrorToEventLog(Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(ex);
        }

        private void WriteErrorToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(s, ex);
        }

        /// <summary>
        /// Every WriteInfoToServiceLog overload is also empty. VNAArgumentException messages from
        /// the channel prev/next and trace next menu cases therefore produce no log entry.
        /// </summary>
        private void WriteInfoToServiceLog(string s)
        {
            // intentional blank, for future dev use
        }
        private void WriteInfoToServiceLog(Exception ex)
        {
            // intentional blank, for future dev use
        }

        private void WriteInfoToServiceLog(string s, Exception ex)
        {
            // intentional blank, for future dev use
        }

        /// <summary>
        /// The three WriteErrorToServiceLog overloads forward unchanged to
        /// ELWrapper.WriteErrorToServiceLog.
        /// </summary>
        private void WriteErrorToServiceLog(string s)
        {
            ELWrapper.WriteErrorToServiceLog(s);
        }
        private void WriteErrorToServiceLog(Exception ex)
        {
            ELWrapper.WriteErrorToServiceLog(ex);
        }

        private void WriteErrorToServiceLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToServiceLog(s, ex);
        }


        
        /// <summary>
        /// Returns the base window parameters unchanged, so window creation behaves exactly as it
        /// would without this override.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                return cp;
            }
        }
        private void SetToAllowMinimize(Form form)
        {
            form.WindowState = FormWindowState.Minimized;
        }

        #region smiling face

        /// <summary>
        /// Removes the border and maximizes the form passed in, but hides the control box of this
        /// MainForm. When the argument is a different form, that form keeps its own control box.
        /// </summary>
        public void ScaleToFillScreen(Form form)
        {
            form.FormBorderStyle = FormBorderStyle.None;
            this.ControlBox = false;
            form.WindowState = FormWindowState.Maximized;
        }
        #endregion

        /// <summary>
        /// Has two paths, chosen by m_IsShutDown. That flag is set only by
        /// systemControl_ExitApplicationRequest in the code shown; when it is set, shutdown
        /// proceeds without asking and the flag is cleared. Otherwise a centred confirmation dialog
        /// is shown. Cancel clears m_WMShutDownInProgress so a later exit request goes through the
        /// full request path again, and any other result shuts down with the "please wait" message
        /// shown.
        /// </summary>
        private void ShutdownApp()
        {
            if (m_IsShutDown)
            {
                ProcessShutDownNoDialog(false);
                m_IsShutDown = false;
            }
            else
            {
                Rectangle r = Screen.GetBounds(this);
                // Centres the dialog within the screen's size. For example, a 1920x1080 screen and
                // a 400x200 dialog give a location of (760, 440).
                Point p = new Point((r.Width - shutdownDlg.Width) / 2, (r.Height - shutdownDlg.Height) / 2);

                shutdownDlg.SetDesktopLocation(p.X, p.Y);
                shutdownDlg.DialogMessage = "Are you sure you want to exit?";
                DialogResult ds = shutdownDlg.ShowDialog();
                // Processes pending window messages after the modal dialog returns, before the
                // choice is acted on.
                Application.DoEvents();
                if (ds == DialogResult.Cancel)
                {
                    shutdownDlg.Hide();
                    m_WMShutDownInProgress = false;
                }
                else
                    ProcessShutDownNoDialog(true);
            }
        }
        #endregion

        #region Remote API Commands
        private void setupGPIBShutdownRebootEvent()
        {
            // when API message SHUTdown or REBoot sent, then
            // process process the same as closing the application
            // exit if SHUT, hold mouse if REB.
            systemControl.gpibData.AppShutDownRebootEvent += new EventHandler<OneParamEventArg<bool>>(GPIBShutdownRebootEvent);
        }

        /// <summary>
        /// Maps the remote command's flag to the value passed to cajashutdown: Arg1 false gives 1
        /// (shutdown) and true gives 2 (reboot with mouse hold). The form shuts down first, without
        /// a dialog. Application.Exit inside ProcessShutDownNoDialog returns to this method, so
        /// cajashutdown still runs afterwards.
        /// </summary>
        public void GPIBShutdownRebootEvent(object sender, OneParamEventArg<bool> e)
        {
            int xparam = 1;  // App Exit form Back Plate, treat as a shutdown
            bool hold = e.Arg1;
            if (hold)
                xparam = 2;   // hold mouse for the duration

            // exit without dialog box on the module
            ProcessShutDownNoDialog(false);
            cajashutdown(xparam);
        }
        
        private void setupAppGetSM6449()
        {
            // Each remote query for this state raises AppGetSM6449StateEvent. The handler answers
            // it by writing the stored setting into gpibData.
            systemControl.gpibData.AppGetSM6449StateEvent += new EventHandler<OneParamEventArg<bool>>(AppGetSM6449);
        }

        /// <summary>
        /// Ignores Arg1 and copies Properties.Settings.Default.isSM6449 into gpibData.isSM6449,
        /// where the remote-command side reads the answer.
        /// </summary>
        public void AppGetSM6449(object sender, OneParamEventArg<bool> e)
        {
            systemControl.gpibData.isSM6449 = Properties.Settings.Default.isSM6449;

        }

        private void setupAppGetUnlevelEnable()
        {
            systemControl.AppGetUnlevenabledEvent += new EventHandler<OneParamEventArg<bool>>(AppGetUnlevelEnable);
        }

        /// <summary>
        /// Ignores Arg1 and refreshes systemControl.isEnableUnlevel from the saved isUnlevelEnable
        /// setting each time the middle tier raises the query event.
        /// </summary>
        public void AppGetUnlevelEnable(object sender, OneParamEventArg<bool> e)
        {
            systemControl.isEnableUnlevel = Properties.Settings.Default.isUnlevelEnable;
        }
        #endregion

        /// <summary>
        /// Wires one command handler, which changes the trace view, and one query handler, which
        /// reports it back to gpibData.
        /// </summary>
        private void setupAppSetTraceMax()
        {
            systemControl.gpibData.AppSetTraceMaxEvent += new EventHandler<OneParamEventArg<bool>>(AppSetTraceMax);
            systemControl.gpibData.AppGetTraceMaxStateEvent += new EventHandler<OneParamEventArg<bool>>(recordTraceMaxState);
        }

        /// <summary>
        /// Arg1 true maximizes the active channel's trace and false restores the normal view. The
        /// display control is looked up by ActiveChannelNumber cast to an index; an out-of-range
        /// channel throws, and nothing here catches it.
        /// </summary>
        public void AppSetTraceMax(object sender, OneParamEventArg<bool> e)
        {
            if (e.Arg1)
                displayController.DisplayControls[(int)channels.ActiveChannelNumber].SetTraceMax();
            else
                displayController.DisplayControls[(int)channels.ActiveChannelNumber].SetTraceNormal();
        }

        public void recordTraceMaxState(object sender, OneParamEventArg<bool> e)
        {
            // Reads the live trace-max state from the active channel's display control, rather
            // than a cached flag, so the remote query reflects menu-driven changes too.
            bool isTraceMaxView = displayController.DisplayControls[(int)channels.ActiveChannelNumber].isTraceMax();
            systemControl.gpibData.isMaximized = isTraceMaxView;
        }

        private void setupmaxminVNAWindow()
        {
           systemControl.gpibData.WindowMaxMinStateChangeEvent += new EventHandler<OneParamEventArg<bool>>(maxminVNAWindow);
           systemControl.gpibData.AppGetWindowMaxStateEvent += new EventHandler<OneParamEventArg<bool>>(recordWindowMaxState);
        }

        /// <summary>
        /// Stores Arg1 in menuIsNotDisplay after hiding or showing the menu. The top-menu cases
        /// read this flag to bring the menu back before opening a submenu.
        /// </summary>
        public void maxminVNAWindow(object sender, OneParamEventArg<bool> e)
        {
            // true from PC FP, false from GPIB
            HideMenu(e.Arg1);
            menuIsNotDisplay = e.Arg1;
        }

        /// <summary>
        /// Reports menuIsNotDisplay as the window-maximized state, so "maximized" here means the
        /// side menu is hidden.
        /// </summary>
        public void recordWindowMaxState(object sender, OneParamEventArg<bool> e)
        {
            //Window state must be either minimized or maximized
            bool isInMaxWindow = menuIsNotDisplay;
           systemControl.gpibData.isWindowMaximized = isInMaxWindow;
        }


        //Methods for Power Graphics Print
        public void setupPrinterGraphics()
        {
            // A remote print command raises AppExecutePrinterGraphics, which leads through
            // PrinterGraphics to the print dialog.
            systemControl.gpibData.AppExecutePrinterGraphics += new EventHandler<OneParamEventArg<bool>>(PrinterGraphics);
        }

        private void PrinterGraphics(object sender, OneParamEventArg<bool> e)
        {
            PrintPrinterGraphics();
        }

        /// <summary>
        /// Shows a print dialog owned by this form and prints only when it returns OK, forcing
        /// portrait orientation first. Failures from the dialog or from printing are logged to the
        /// event log and not rethrown.
        /// </summary>
        private void PrintPrinterGraphics()
        {
            try
            {
                PrintDialog printDialog1 = new PrintDialog();
                printDialog1.Document = printDocument;
                DialogResult result = printDialog1.ShowDialog((Control)this);
                if (result == DialogResult.OK)
                {
                    printDocument.DefaultPageSettings.Landscape = false;
                    printDocument.Print();
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Error in MainFrame printing: " + ex.Message);
            }
        }

        /// <summary>
        /// Draws two bitmaps from the temp folder under DefaultData onto the page: a text image at
        /// the top and a graph below it. Both are scaled against a usable width of PageBounds.Width
        /// - 100, with a 40-unit left and top offset. A missing or unreadable file throws; the
        /// exception is logged, and a failure on the first image also skips the second.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float x_print, y_print;
            float width = 100;
            float height = 100;
            float wrange = (float)(e.PageBounds.Width - width);

            float hrange = (float)(e.PageBounds.Height - height);
            int aleft = (int)(0.4f * width);
            int atop = (int)(0.4f * height);
            int iLeft = 0;
            int iTop = 0;
            int iWidth = 0;
            int iHeight = 0;
            string path = "";

            try
            {
                path = systemControl.SystemPath.DefaultData + "\\Temp\\txtgraph.bmp";

                // The using block disposes the bitmap after drawing, which releases the file
                // handle.
                using (Image textImage = new Bitmap(path))
                {
                    iLeft = aleft;
                    iTop = atop;
                    iWidth = textImage.Width;
                    iHeight = textImage.Height;
                    x_print = iWidth;
                    y_print = iHeight;

                    // Only a text image wider than the usable width is scaled. For example, with
                    // an 850x1100 page and a 1000x100 image, wrange is 750, so the image is drawn
                    // 750 wide and (int)(1.8*75) = 135 high at (40, 40). A narrower image is drawn
                    // at its pixel size.
                    if (x_print > wrange)
                    {
                        iWidth = (int)wrange;
                        iHeight = (int)(1.8 * (y_print * wrange / x_print));
                    }

                    e.Graphics.DrawImage(textImage, iLeft, iTop, iWidth, iHeight);
                }


                path = systemControl.SystemPath.DefaultData + "\\temp\\prtgraph.bmp";

                using (Image printimage = new Bitmap(path))
                {
                    // Places the graph below the text image with a half-offset gap and subtracts
                    // the space used from the height budget. Continuing the example, iTop = 40 +
                    // 155 = 195 and hrange = 1000 - 155 = 845.
                    iHeight = iHeight + atop / 2;
                    iLeft = aleft;
                    iTop = atop + iHeight;
                    hrange = hrange - iHeight;
                    iWidth = printimage.Width;
                    iHeight = printimage.Height;
                    x_print = iWidth;
                    y_print = iHeight;

                    iWidth = (int)(wrange);
                    // Fits the graph to the usable width while keeping its aspect ratio; the width
                    // and height factors are equal and cancel. An 800x600 graph gives 750 x 562.
                    iHeight = (int)(wrange * height * y_print / (width * x_print));

                    // If the width-fitted graph is taller than the remaining height, it is fitted
                    // to that height instead and its width shrinks in proportion. A 562-high graph
                    // fits under 845, so it is left unchanged.
                    if (iHeight > (int)hrange)
                    {
                        iHeight = (int)(hrange);
                        iWidth = (int)(hrange * width * x_print / (height * y_print));
                    }

                    e.Graphics.DrawImage(printimage, iLeft, iTop, iWidth, iHeight);
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error printing: " + ex.Message);
            }


        }

        /// <summary>
        /// Tears down in a fixed order. It stops status messages and exit requests first, so no new
        /// shutdown or status traffic arrives mid-teardown. It then detaches the help and menu
        /// handlers, optionally shows a non-modal notice, and saves the toolbar before any window
        /// closes.
        /// </summary>
        private void ProcessShutDownNoDialog(bool informUser)
        {
            // unsubscribe so no task bar messages get sent
            SubscribeToStatusMessage(false);

            // Allow time to clear any remaining messages in the queue
            System.Threading.Thread.Sleep(2);
            // make sure unsubscribed from exit requests (local & remote)
            SubscribeExitApplicationRequest(false);

            //unsubscribe from event notifications
            HTMLHelpContentProvider.HelpSystemEvent -= new HelpSystemEventHandler(HTMLHelpContentProvider_HelpSystemEvent);
           
            //Stop HelpSystem
            HelpSystemController helpsys = (object)m_HelpSystemController as HelpSystemController;
            // The cast yields null when m_HelpSystemController is null or not a
            // HelpSystemController; in that case help events are simply not unsubscribed.
            if (!(null == helpsys))
            {
                helpsys.SubscribeEvents(false);
            }
            menuController.MenuChanged -= new EventHandler(menuController_MenuChanged);
            // Visible plus Update paints the notice immediately, because the UI thread stays busy
            // with teardown and would not otherwise repaint it.
            if (informUser)
            {
                shutdownDlg.DialogMessage = "Closing application. Please wait...";
                shutdownDlg.Visible = true;
                shutdownDlg.Update();
            }

            // Serialize toolbar
            SerializeToolBar();
            // Program.m is closed only for models outside PNA_1Port, PNA_2Port, PNA_X and LinkJet;
            // for those four it is left to Application.Exit.
            if (SystemControl.ValleNor != ValleNor.PNA_1Port && SystemControl.ValleNor != ValleNor.PNA_2Port && SystemControl.ValleNor != ValleNor.PNA_X &&
                SystemControl.ValleNor != ValleNor.LinkJet)
            {
                Program.m.Close();

            }
            // The main window closes first, so its FormClosing (the middle tier's shutdown, which
            // waits for pending finalizers) runs outside Application.Exit: Mono raises FormClosing
            // there while holding its form list, which a dropped form's finalizer waits for.
            Close();
            // Exit application
            Application.Exit();
        }

        #region Event Handlers

        /// <summary>
        /// Attaches the handler when bSubscribe is true and systemControl exists, and detaches it
        /// otherwise. A true call with systemControl null does nothing, because the else branch
        /// checks for null again. Two true calls attach the handler twice, and each false call
        /// removes one copy.
        /// </summary>
        private void SubscribeExitApplicationRequest(bool bSubscribe)
        {
            if (bSubscribe && null != systemControl)
            {
                systemControl.ExitApplicationRequest += new EventHandler(systemControl_ExitApplicationRequest);
            }
            else
            {
                if (!(null == systemControl))
                {
                    systemControl.ExitApplicationRequest -= new EventHandler(systemControl_ExitApplicationRequest);
                }
            }
        }

        /// <summary>
        /// When no user-initiated exit is in progress, an exit request is treated as lost hardware.
        /// The handler re-enables the front panel, passes the warning text to LastChangeSave, and
        /// sets both flags so ShutdownApp skips the confirmation dialog. If m_WMShutDownInProgress
        /// is already set, as exitTopMenuItem_Click does before calling ExitApplication, the
        /// warning is skipped, and ShutdownApp shows the dialog unless m_IsShutDown is already set.
        /// </summary>
        void systemControl_ExitApplicationRequest(object sender, EventArgs e)
        {
            if (!m_WMShutDownInProgress)
            {
                // Re-enable Instrument front panel
                if (null != SystemControl)
                    SystemControl.DisableFrontPanel(true);

                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format("{0}{1}", "Rendalor hardware can not be detected.", Environment.NewLine));
                sb.Append(string.Format("{0}{1}", "Hardware is needed in non-simulated mode.", Environment.NewLine));
                sb.Append(string.Format("{0}{1}", "Closing Application. All un-saved data will be lost.", Environment.NewLine));

                LastChangeSave(sb.ToString());

                m_WMShutDownInProgress = true;
                m_IsShutDown = true; //when close down
            }
            ShutdownApp();
        }

        /// <summary>
        /// When called from another thread, it re-posts itself to the UI thread with BeginInvoke
        /// and returns. With a systemControl it marks a user exit and asks the middle tier to exit.
        /// Without one it exits the application directly.
        /// </summary>
        private void exitTopMenuItem_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new exitTopMenuItemHandler(exitTopMenuItem_Click),
                     new object[] { sender, e });
            }
            else if (!(null == systemControl))
            {
                m_WMShutDownInProgress = true;
                systemControl.ExitApplication();
            }
            else
            {
                Application.Exit();
            }
        }


        #region WM_SETTINGCHANGE on Windows key release

        /// <summary>
        /// Dispatches on the clicked item's Name, so sender must be a ToolStripMenuItem or the cast
        /// throws. A name with no matching case does nothing except the final message clear. Most
        /// menu cases first show the menu if menuIsNotDisplay is set, so ChangeActiveMenu acts on a
        /// visible menu.
        /// </summary>
        private void DropDownMenuItem_Click(object sender, EventArgs e)
        {
            switch (((ToolStripMenuItem)sender).Name)
            {
                #region Main Table top menu buttons

                case "saveTopMenuItem":
                    tableDialogControl.ChangeDialog("SaveSetupDialog");//save setup
                    break;
                case "saveDataTopMenuItem":
                    tableDialogControl.ChangeDialog("SaveDataDialog");//save data
                    break;
                case "recallTopMenuItem":
                    tableDialogControl.ChangeDialog("RecallSetupDialog");//recall setup
                    break;
                case "recallDataTopMenuItem":
                    tableDialogControl.ChangeDialog("RecallDataDialog");//recall data
                    break;
                case "printTopMenuItem":
                    PrintProc();
                    break;
                case "presetTopMenuItem":
                    // Presets only after the user confirms. SetBackLight is called with the Preset
                    // key both before and after DefaultSetup.
                    if (ContinueToPreset() == DialogResult.OK)
                    {
                        SetBackLight(GUIEnum.FrontPanelKeys.Preset);
                        DefaultSetup();
                        SetBackLight(GUIEnum.FrontPanelKeys.Preset);
                    }
                    break;
                case "channelMaxTopMenuItem":
                    try
                    {
                        displayController.ChannelMax();
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm channel Max " + ex.Message);
                    }
                    break;
                case "channelPrevTopMenuItem":
                    // The inner try handles a failed channel change, and the finally commits the
                    // current application whether or not the change succeeded. Both catch paths
                    // here go to empty info-log methods, so a failure in this case leaves no
                    // record. An exception from Commit itself escapes the handler.
                    try
                    {
                        try
                        {
                            channels.PrevChanActive();
                        }
                        catch (VNAArgumentException tomExc)
                        {
                            WriteInfoToServiceLog("Occurs with channelPrev in MainForm " + tomExc.Message);
                        }
                        catch (Exception srt8Exc)
                        {
                            WriteInfoToEventLog("Unexpected exception occurs in MainForm channel Prev " + srt8Exc.Message);
                        }
                    }
                    finally
                    {
                        channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;

                // Works like the previous-channel case, except unexpected exceptions go to the
                // error event log and are recorded.
                case "channelNextTopMenuItem":
                    try
                    {
                        try
                        {
                            channels.NextChanActive();
                        }
                        catch (VNAArgumentException tomExc)
                        {
                            WriteInfoToServiceLog("Occurs with channelNext in MainForm " + tomExc.Message);
                        }
                        catch (Exception srt8Exc)
                        {
                            WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click channelNextTopMenuItem " + srt8Exc.Message);
                        }
                    }
                    finally
                    {
                        channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;
                // Opens ChannelMenu first and then its ChanLayoutMenu child, passing false on the
                // second call.
                case "channelLayoutTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("ChannelMenu");
                        menuController.ChangeActiveMenu("ChanLayoutMenu",false);
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : channelLayoutTopMenuItem " + ex.Message);
                    }
                    break;
                case "channelMenuTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("ChannelMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : channelMenuTopMenuItem " + ex.Message);
                    }
                    break;

                case "frequencyTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("LinLogFrequencyMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : frequencyTopMenuItem " + ex.Message);
                    }

                    break;
                case "powerTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("LinLogFreqPowerMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : powerTopMenuItem " + ex.Message);
                    }
                    break;
                case "sweepTopMenuItem":
                    try
                    {
                        // the menu type 'sweeptype' corresponds with one of the selection lists and not the
                        // the submenu selection root  (the string)
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("SweepSetupMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : sweepTopMenuItem " + ex.Message);
                    }
                    break;
                case "averagingTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("AveragingMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : averagingTopMenuItem " + ex.Message);
                    }
                    break;

                case "traceMaxTopMenuItem":
                    try
                    {
                        // Runs TraceMax on the display control for the active channel; an invalid
                        // index is caught and logged.
                        displayController.DisplayControls[(int)channels.ActiveChannelNumber].TraceMax();
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click : traceMaxTopMenuItem " + ex.Message);
                    }
                    break;
                // Moves the active trace within the current application's trace collection and
                // always commits afterwards. The VNAArgumentException path goes to an empty
                // info-log method.
                case "tracePrevTopMenuItem":
                    try
                    {
                        try
                        {
                            channels.ActiveChannel.CurrentApplication.TraceCollection.PrevTraceActive();
                        }
                        catch (VNAArgumentException tomExc)
                        {
                            WriteInfoToEventLog("Occurs with channelNext in MainForm  Trace Prev " + tomExc.Message);
                        }
                        catch (Exception srt8Exc)
                        {
                            WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click tracePrevTopMenuItem " + srt8Exc.Message);
                        }
                    }
                    finally
                    {
                        channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;
                case "traceNextTopMenuItem":
                    try
                    {
                        try
                        {
                            channels.ActiveChannel.CurrentApplication.TraceCollection.NextTraceActive();
                        }
                        catch (VNAArgumentException tomExc)
                        {
                            WriteInfoToServiceLog("Occurs with channelNext in MainForm Trace Next " + tomExc.Message);
                        }
                        catch (Exception srt8Exc)
                        {
                            WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click traceNextTopMenuItem " + srt8Exc.Message);
                        }
                    }
                    finally
                    {
                        channels.ActiveChannel.CurrentApplication.Commit();
                    }
                    break;

                case "traceLayoutTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("TraceMenu");
                        menuController.ChangeActiveMenu("TraceLayoutMenu",false);
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click traceLayoutTopMenuItem " + ex.Message);
                    }
                    break;
                case "traceMenuTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("TraceMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click traceMenuTopMenuItem " + ex.Message);
                    }
                    break;
                case "responseTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("ResponseMenuTr");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click responseTopMenuItem " + ex.Message);
                    }
                    break;
                case "displayTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("DisplayMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click displayTopMenuItem " + ex.Message);
                    }
                    break;
                case "scaleTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("ScaleMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click scaleTopMenuItem " + ex.Message);
                    }
                    break;
                case "markerTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("MarkerMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click markerTopMenuItem " + ex.Message);
                    }
                    break;
                case "calibrationTopMenu":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("RFCalTRMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click calibrationTopMenuItem " + ex.Message);
                    }
                    break;
                case "measurementTopMenu":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("MeasurementTRMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click measurementMenuTopMenuItem " + ex.Message);
                    }
                    break;

                case "applicationTopMenu":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("ApplicationMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click ApplicationMenuTopMenuItem " + ex.Message);
                    }
                    break;

                case "calibrateMenuTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("RFCalCalibrateMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click calibrateMenuTopMenuItem " + ex.Message);
                    }
                    break;

                case "multipleSourceTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("MultipleSourceSetupMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click multipleSourceTopMenuItem " + ex.Message);
                    }
                    break;

                case "systemTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("SystemMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click systemTopMenuItem " + ex.Message);
                    }
                    break;

                #endregion Table Toolbar Menu

                #region View Menu Items-Toolbars
                case "toolBarOffTopMenuItem":
                    try
                    {
                        displayToolBarToggle();
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click toolBarOffTopMenuItem " + ex.Message);
                    }
                    break;
                case "customizeToolBarTopMenuItem":
                    try
                    {
                        customizeToolBar();
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click customizeToolBarTopMenuItem " + ex.Message);
                    }
                    break;
                #endregion View Menu

                #region Options
                case "channelTitleTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("DisplayAreaSetupMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click channeltitleTopeMenuItem " + ex.Message);
                    }
                    break;
                case "presetOptionsTopMenuItem":
                    try
                    {
                        if (menuIsNotDisplay)
                            HideMenu(false);

                        menuController.ChangeActiveMenu("PresetSetupMenu");
                    }
                    catch (Exception ex)
                    {
                        WriteErrorToEventLog("Unexpected exception occurs in MainForm DropDownMenuItem_Click presetOptionsTopMenuItem " + ex.Message);
                    }
                    break;
                #endregion

                // Toggles the menu, choosing the opposite of menuIsNotDisplay. This case does not
                // assign the flag itself.
                case "clearTopMenuItem":    // button in title bar, menu
                    if (menuIsNotDisplay)
                        HideMenu(false);
                    else
                        HideMenu(true);
                    break;   
                    
                // Maps the item's Checked state directly to the keypad-disable flag. When
                // showTable is set, the table is hidden and shown again straight after.
                case "keypadTopMenuItem":
                    if (keypadTopMenuItem.Checked)
                    {
                        mainTextBoxToolStrip.SetDisableKeyPadFlag(true);
                    }
                    else
                    {
                        mainTextBoxToolStrip.SetDisableKeyPadFlag(false);
                    }
                    if (showTable)
                    {
                        ShowTable(false);
                        ShowTable(true);
                    }
                        break;
                case "easyTestTopMenuItem":
                    EasyTestHandle();
                    break;
                case "aboutToolStripMenuItem":
                    tableDialogControl.ChangeDialog("AboutDialog");
                    break;
            }
            // Runs after every case, including unmatched names, and clears the system message
            // line.
            updateSystemMessage("");
        }

              

        #endregion

        #endregion // Event Handlers
    }
}
