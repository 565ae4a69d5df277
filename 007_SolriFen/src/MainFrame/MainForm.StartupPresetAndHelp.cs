/*
 * Brings the main window from construction to a running instrument, and handles preset, help,
 * taskbar, on-screen keyboard and Escape-key requests. PerformAndReport builds the front panel
 * filter, help system, middle tier, display, dialogs, menus, toolbar, status bar, GPIB and self
 * test in a fixed order. It then checks backplane, firmware and EEPROM versions and may queue an
 * upgrade, whose completion OnFirmwareUpdateComplete handles. A preset runs through DefaultSetup,
 * which shows a progress dialog from a second thread while systemControl.Preset executes. Preset
 * phases reported by the system control drive the status message through PresetState and
 * HandlePresetState.
 */
namespace SolriFen.MainFrame
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Diagnostics;
    using System.Windows.Forms;
    using SolriFen.Events;
    using SolriFen.Startup;
    using SolriFen.Properties;
    using MiddleTierPub = AC_MiddleTierPublic;
    using SolriFen.HelpSystem;
    using SolriFen.MenuComponents.Menus;
    using SolriFen.TablesDialogsComponents;
    using SolriFen.TextBoxComponents;
    using System.Runtime.InteropServices;
    using SolriFen.Options_Framework;

    public partial class MainForm : Form, IMessageFilter
    {
        #region Actions Functions

        /// <summary>
        /// Runs the startup steps one by one, each in its own try block that logs a step-specific
        /// message. The first failure is kept in exception. Most steps rethrow at once, but the
        /// external test set flag and GPIB steps only log and let startup continue. If nothing
        /// later fails, their stored exception is thrown at the very end. The outer catch logs
        /// again and rethrows, so a failure reaches the event log twice before reaching the caller.
        /// </summary>
        private void PerformAndReport()
        {
            // Filled by QueryOptionPayLoad only for VectorStar instruments; otherwise it stays
            // empty.
            string strPayLoad = String.Empty;
            bool optionFileDoesNotExist = false;

            // Holds the first exception seen in any step; each catch checks for null so a later
            // error does not replace it.
            Exception exception = null;
            try
            {
                try
                {
                    // The front panel is disabled with every key lit while the controllers are
                    // built; the hooking below enables it.
                    if (Settings.Default.CreateFrontPanel)
                    {
                        // When CreateFrontPanel is false, no filter is created here; the later
                        // hooking step is guarded by the same setting.
                        keyBoardFilter = new FrontPanelKeyboardFilter(this);
                        keyBoardFilter.DisableFrontPanel(true);
                        keyBoardFilter.SetBackLight(GUIEnum.FrontPanelKeys.All);
                    }
                }
                catch (Exception ex)
                {
                    exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on startup in creating front panel object.",
                        ex);

                    // A failure creating the front panel filter stops startup at once.
                    throw ex;
                }

                try
                {
                    // The help provider depends on systemControl and the controller renders into
                    // m_webBrowser; the static HelpSystemEvent handler is attached only after both
                    // exist.
                    m_HelpContentProvider = new HTMLHelpContentProvider(systemControl);
                    m_HelpSystemController = new HelpSystemController(this, m_HelpContentProvider, m_webBrowser);

                    HTMLHelpContentProvider.HelpSystemEvent
                        += new HelpSystemEventHandler(HTMLHelpContentProvider_HelpSystemEvent);

                    // Help starts on the main menu topic.
                    m_strTopicString = "MainMenu";
                }
                catch (Exception ex)
                {
                    exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on startup in creating Help System Objects.",
                        ex);
                    throw ex;
                }
                #region Set ExtTestSetSimulateVar
                try
                {
                    // The simulate flag is on when the setting asks for it or when m_Enable4Port
                    // equals 1; any other value of m_Enable4Port leaves the choice to the setting
                    // alone.
                    if (Settings.Default.SimulateExtTestSet || m_Enable4Port == 1)
                    {
                        systemControl.Configuration.SetExtTestSetSimulateVar(true);
                    }
                    else
                    {
                        systemControl.Configuration.SetExtTestSetSimulateVar(false);
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is logged and kept but not rethrown, so startup continues.
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on SetExtTestSetSimulateVar on startup.",
                        ex);
                }

                #endregion

                try
                {
                    InitializeMiddleTier();
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeMiddleTier.",
                        ex);

                    throw ex;
                }

                try
                {
                    CheckFor100K();
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on CheckFor100K.",
                        ex);

                    throw ex;
                }

                try
                {
                    // Options are read only on VectorStar instruments, as given by the
                    // InstrumentType setting.
                    if (GUIEnum.InstrumentType.VectorStar == this.InstrumentType)
                    {
                        Options_Framework.Utilities.AreOptionsDefined(out optionFileDoesNotExist,
                                                           systemControl.SystemPath);

                        QueryOptionPayLoad(out strPayLoad);
                        // The option string is stored in the system configuration for every model
                        // except X5601AF and X5601B; those models still query the payload but do
                        // not store it.
                        if (m_objectFactory.GetValleNor() != MiddleTierPub.MTEnum.ValleNor.X5601AF && m_objectFactory.GetValleNor() != MiddleTierPub.MTEnum.ValleNor.X5601B)
                        {
                            m_iSystemConfiguration.OptionStr = strPayLoad;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on checking options on startup.",
                        ex);

                    throw ex;
                }

                // Commits the channel A application before any display or menu controller is
                // built. This is outside a step's try block, so a failure goes straight to the
                // outer catch without a step message.
                systemControl.ChannelCollection[MiddleTierPub.MTEnum.ChannelEnum.ChannelA].CurrentApplication.Commit();

                #region Initialize Display, GPIB, StatusBar

                try
                {
                    InitializeDisplayController();
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeDisplayController on startup.",
                        ex);

                    throw ex;
                }
                
                try
                {
                    InitializeTableDialogController();
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeTableDialogController on startup.",
                        ex);

                    throw ex;
                }


                try
                {
                    InitializeMarkerTable();
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeMarkerTable on startup.",
                        ex);

                    throw ex;
                }

                try
                {
                    InitializeMenuController();
                    // Detached trace forms recorded for a late recall are restored only after the
                    // menu controller exists, and only when the nullable value has been set.
                    if (lateRecallDetachedFormsAllCh.HasValue)
                        TraceMenu.DeserializeDetachedForms(lateRecallDetachedFormsAllCh.Value);
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeMenuController on startup.",
                        ex);

                    throw ex;
                }

                try
                {
                    InitializeToolBar();
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeToolBar on startup.",
                        ex);

                    throw ex;
                }

                try
                {
                    InitializeStatusBar();
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeStatusBar on startup.",
                        ex);

                    throw ex;
                }

                try
                {
                    InitializeColorFeature(); // DisplayColors 
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeColorFeature on startup.",
                        ex);

                    throw ex;
                }
                #endregion

                try
                {
                    // Both branches call InitializeGPIB, so GPIB is initialized for every setting
                    // and model; a failure is logged and kept, not rethrown.
                    if (Settings.Default.GpibInstalled &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601A &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601RF)
                    {
                        //For 2 port
                        InitializeGPIB();
                    }
                    else    //For 4 port
                        InitializeGPIB();   // Gpib also is required 
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeGPIB on startup.",
                        ex);
                }
                try
                {
                    // The filter is registered, the backlight cleared and key and knob events
                    // hooked only when the setting is on and the model is none of X5601A, X5601AF,
                    // X5601RF and X5601B. For those four models with the setting on, the panel
                    // stays disabled with all keys lit, as set at the start.
                    if (Settings.Default.CreateFrontPanel &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601A &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601AF &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601RF && 
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601B)
                    {
                        Application.AddMessageFilter(keyBoardFilter);
                        keyBoardFilter.SetBackLight(GUIEnum.FrontPanelKeys.None);
                        keyBoardFilter.OnKeyPressed += new EventHandler<FrontPanelKeyEventArg>(keyBoardFilter_OnKeyPressed);
                        keyBoardFilter.OnKnobEvent += new EventHandler<FrontPanelKnobEventArg>(keyBoardFilter_OnKnobEvent);
                        // Enabling the panel comes last, after the handlers are attached, so no
                        // key press arrives before it can be handled.
                        keyBoardFilter.DisableFrontPanel(false);
                    }

                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on hooking front panel events on startup.",
                        ex);

                    throw ex;
                }

                try
                {
                    // Screen scaling uses the same setting-plus-model rule as the front panel
                    // hooking.
                    if (Settings.Default.PreventResize &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601A &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601AF &&
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601RF && 
                        systemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601B)
                        ScaleToFillScreen(this);
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on ScaleToFillScreen on startup.",
                        ex);

                    throw ex;
                }

                try
                {
                    // The window is maximized whether or not the scaling step ran.
                    WindowState = FormWindowState.Maximized;
                    bool continueContSweep = true;

                    // On X5601AF with IsKittyFWMMD set, both DoEvents and the self test are
                    // skipped.
                    if (systemControl.ValleNor == MiddleTierPub.MTEnum.ValleNor.X5601AF && SystemControl.Configuration.IsKittyFWMMD)
                        continueContSweep = false;

                    if (continueContSweep)
                    {
                        // DoEvents lets pending window messages, such as the repaint after
                        // maximizing, run before the self test starts.
                        Application.DoEvents();
                        InitializeSelfTest();
                    }
                }
                catch (Exception ex)
                {
                    if (exception == null)
                        exception = ex;
                    WriteErrorToEventLog(
                        "Exception caught on InitializeSelfTest on startup.",
                        ex);

                    throw ex;
                }

                // Clearing the initialization phase here also ends the window in which
                // systemControl_TDOptionChangedEvent rebuilds the toolbar on X5601B.
                systemControl.InitializationPhase = false;
                DisplayMarkerTable = systemControl.MarkerController.MarkerTable;
                // The splash screen is closed before any version dialog below is shown.
                m_splashScreen.CloseSplashScreen();


                // Commits the active channel, which can differ from channel A committed earlier.
                channels.ActiveChannel.CurrentApplication.Commit();

                // Hardware version checks run only outside simulation mode.
                if (!systemControl.IsSimulationMode)
                {
                    // float.Parse throws on text that is not a number in the current culture, and
                    // that reaches the outer catch. Example: "1.04" with the external ports test
                    // set on gives 1.04 < 1.05 and shows the error dialog; "1.05" does not.
                    float bpFpgaVersion = float.Parse(systemControl.Configuration.BackplaneFPGAVersion);

                    if ((bpFpgaVersion < 1.05f) && systemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        MessageBox.Show("An unusable version of the FPGA was detected on the backplane board. The application will not work as expected", "Incompatible Backplane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Only warns; startup continues with mismatched module firmware.
                    bool fwMismatch = !systemControl.Configuration.FWVersionsCompatible;

                    if (fwMismatch)
                    {
                        MessageBox.Show("The FW revisions on the VNA modules are not the same. The application will need them both to be the same to function correctly", "Incompatible FW Revisions", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    long recMajor, recMinor, dspMajor, dspMinor;

                    if (ReadFPGAVersionFile(out recMajor, out recMinor)) // If we failed to open the FPGA version file, no warning will be displayed.
                    {
                        // Starting from the recommended version means that on X5601B, when no
                        // channel differs, dsp equals rec.
                        dspMajor = recMajor;
                        dspMinor = recMinor;
                        // The flag means the later comparison should run. On X5601B it is set when
                        // any channel version differs from the recommended one; on other models it
                        // is true when ChannelK's version could be parsed.
                        bool dspVersionsMatch = false;

                        if (systemControl.ValleNor == MiddleTierPub.MTEnum.ValleNor.X5601B)
                        {
                            MiddleTierPub.MTEnum.ChannelEnum curChannel;
                            // lastChannel is the enum value numbered NumOfDisplayChannels - 1,
                            // e.g. 3 for four display channels; the loop visits each enum value
                            // from ChannelA up to it.
                            MiddleTierPub.MTEnum.ChannelEnum lastChannel = (MiddleTierPub.MTEnum.ChannelEnum)(systemControl.ChannelCollection.NumOfDisplayChannels - 1);
                            long chanMajor, chanMinor;
                            
                            for (curChannel = MiddleTierPub.MTEnum.ChannelEnum.ChannelA; curChannel <= lastChannel; curChannel++)
                            {
                                // Channels whose version cannot be parsed are skipped; when
                                // several differ, the last one's version is kept for the prompt.
                                if (ParseDspVersion(curChannel, out chanMajor, out chanMinor))
                                {
                                    if (chanMajor != recMajor || chanMinor != recMinor)
                                    {
                                        dspVersionsMatch = true;
                                        
                                        dspMajor = chanMajor;
                                        dspMinor = chanMinor;
                                    }
                                }
                            }
                        }
                        else
                        {
                            dspVersionsMatch = ParseDspVersion(MiddleTierPub.MTEnum.ChannelEnum.ChannelK, out dspMajor, out dspMinor);
                        }

                        if (dspVersionsMatch)
                        {
                            // Example: recommended major 2 minor 10 and a found version of major 2
                            // minor 8 differ in minor, so the user is offered an upgrade. Choosing
                            // No lets startup continue without one.
                            if (dspMajor != recMajor || dspMinor != recMinor)
                            {
                                DialogResult result = DialogResult.Cancel;
                                string message = "Your installed Firmware version does not match the version recommended for this software release.\n";
                                message += "Would you like to upgrade to the appropriate Firmware?";

                                result = MessageBox.Show(message, "Upgrade Firmware", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (result == DialogResult.Yes)
                                {
                                    // The active menu name is saved, the System key is serviced as
                                    // if pressed, and the DSP upgrade is queued for the first
                                    // sweep. The completion handler is attached afterwards and
                                    // removes itself when it runs.
                                    this.tempMenuString = this.menuController.ActiveMenuName;
                                    ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.System);
                                    systemControl.UpgradeFirmwareOnFirstSweepCallback(MiddleTierPub.MTEnum.FirmwareType.DSP);
                                    systemControl.FirmwareUpdateComplete += OnFirmwareUpdateComplete;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing version file is only logged; no dialog is shown.
                        WriteErrorToEventLog("Unable to locate Firmware Version File for this software release.");
                    }

                    // The EEPROM check runs only on X5601AF without an FTDI backplane, and only
                    // while the active menu name contains "MainMenu".
                    if (systemControl.ValleNor == MiddleTierPub.MTEnum.ValleNor.X5601AF && !systemControl.Configuration.FTDIBackPlaneAvailable && this.menuController.ActiveMenuName.Contains("MainMenu"))
                    {
                        if (!systemControl.IsValidEEPROM())
                        {
                            DialogResult result = DialogResult.Cancel;
                            string message = "Your device's EEPROM does not match the recommended EEPROM for this software release.\n";
                            message += "Would you like to upgrade the device's EEPROM?";

                            result = MessageBox.Show(message, "Upgrade EEPROM", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (result == DialogResult.Yes)
                            {
                                this.tempMenuString = this.menuController.ActiveMenuName;
                                // Same flow as the firmware prompt, but through the Diagnostics
                                // key and a Hardware upgrade.
                                ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Diagnostics);
                                systemControl.UpgradeFirmwareOnFirstSweepCallback(MiddleTierPub.MTEnum.FirmwareType.Hardware);
                                systemControl.FirmwareUpdateComplete += OnFirmwareUpdateComplete;
                            }
                        }
                    }
                }

                // Marks message queue initialization as done only after every step above has
                // finished.
                m_MsgQueueInitializationInProgress = false;

                // When user simulation mode was requested, instrument mode is restored at the end
                // of startup.
                if (m_UserSimulationMode == true)
                {
                    RestoreToInstrumentMode();
                }


                // Rethrows the first error from a step that only logged, such as GPIB, now that
                // the rest of startup has run.
                if (exception != null)
                    throw exception;

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(
                    "Exception caught in MainForm initialization. See eventlog for details",
                    ex);
                throw ex;
            }
        }

        /// <summary>
        /// ChangeMenu is marshalled to the UI thread with BeginInvoke when the event arrives on
        /// another thread. The handler then unsubscribes, so a later update does not call it again.
        /// </summary>
        private void OnFirmwareUpdateComplete(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(ChangeMenu));
            else
                this.ChangeMenu();

            systemControl.FirmwareUpdateComplete -= OnFirmwareUpdateComplete;
        }

        /// <summary>
        /// Builds the options string as the decimal payload followed by
        /// m_iSystemConfiguration.Scramble. Example: a payload of 5 gives "5" plus Scramble. Any
        /// exception gives "0" plus Scramble, and a null controller leaves the string empty.
        /// </summary>
        private void QueryOptionPayLoad(out string strPayLoad)
        {
            strPayLoad = string.Empty;

            try
            {
                // The controller is obtained through systemControl, and only a non-null result is
                // queried.
                OptionsControllerBase vectorStarOptionController
                    = VectorStarOptionController.InstanceWithSysCtrl(systemControl);

                // get license types active on the instrument
                if (null != vectorStarOptionController)
                {
                    ulong optionPayLoad = 0;

                    vectorStarOptionController.GetOptionPayLoad(out optionPayLoad);
                    string svsLicenses = optionPayLoad.ToString();
                    strPayLoad = svsLicenses + this.m_iSystemConfiguration.Scramble;
                }
            }
            catch (Exception)
            {
                strPayLoad = "0" + this.m_iSystemConfiguration.Scramble;
            }
        }

        #endregion  //  Actions Functions

        #region mainTextBoxToolStrip events and helper functions

        /// <summary>
        /// When the text-box tool strip is hidden, focus returns to the active menu. Nothing
        /// happens when the strip becomes visible or before the menu controller exists.
        /// </summary>
        private void mainTextBoxToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.mainTextBoxToolStrip.Visible)
            {
                // The edit panel was hidden; put the focus back on the menu
                if (menuController != null)
                    this.menuController.SetFocustoActiveMenu();
            }
        }

        #endregion   // mainTextBoxToolStrip events and helper functions
        #region Reset and Helper functions

        /// <summary>
        /// Presets without a progress dialog or front panel handling. Errors are logged as info
        /// only, and the active channel is committed in every case.
        /// </summary>
        private void DefaultSetupOrig()
        {
            try
            {
                systemControl.Preset();
            }
            catch (Exception e)
            {
                WriteInfoToEventLog("Error in MainForm Preset, Message:" + e.Message);
            }
            finally
            {
                channels.ActiveChannel.CurrentApplication.Commit();
            }
        }

        /// <summary>
        /// Reapplies the help mode after a preset: browse help wins when both items are checked,
        /// and null is passed when neither is.
        /// </summary>
        private void HandleHelpPreset()
        {
            ToolStripMenuItem toolStripMenuItemHelp = null;
            if (browseHelpMenuItem.Checked)
            {
                toolStripMenuItemHelp = browseHelpMenuItem;
            }
            else if (contextSensitiveHelpMenuItem.Checked)
            {
                toolStripMenuItemHelp = contextSensitiveHelpMenuItem;
            }

            HandleHelpToolStripClick(toolStripMenuItemHelp);
        }

        /// <summary>
        /// Turns status message updates and the two system control event handlers on or off
        /// together. Removal with a new delegate works because delegates compare by target and
        /// method. Calls must alternate, since subscribing twice attaches each handler twice.
        /// </summary>
        private void SubscribeToStatusMessage(bool subscribe)
        {
            if (subscribe)
            {
                this.doUpdateStatusMessage = true;
                systemControl.LockErrEvent += new EventHandler<MiddleTierPub.OneParamEventArg<string>>(systemControl_LockErrEvent);
                systemControl.SystemMessageEvent += new EventHandler<MiddleTierPub.TwoParamEventArgs<MiddleTierPub.MTEnum.DisplayInfoType, string>>(systemControl_SystemMessageEvent);
            }
            else
            {
                this.doUpdateStatusMessage = false;
                systemControl.LockErrEvent -= new EventHandler<MiddleTierPub.OneParamEventArg<string>>(systemControl_LockErrEvent);
                systemControl.SystemMessageEvent -= new EventHandler<MiddleTierPub.TwoParamEventArgs<MiddleTierPub.MTEnum.DisplayInfoType, string>>(systemControl_SystemMessageEvent);
            }
        }
        /// <summary>
        /// Resets help and hides the table, ignoring any failure of the hide. Then, only when
        /// ResetCompleteFlag is set, it runs the preset with status events off, the front panel
        /// disabled and a progress dialog shown.
        /// </summary>
        private void DefaultSetup()
        {
            HandleHelpPreset();

            try
            {
                if (tableDialogControl.TableVisible)
                {
                    tableDialogControl.TableVisible = false;
                }
            }
            catch (Exception)
            {
            }

            // When the flag is not set, the method only resets help and the table.
            if (systemControl.ResetCompleteFlag)
            {
                SubscribeToStatusMessage(false);
                if (keyBoardFilter != null)
                {
                    keyBoardFilter.DisableFrontPanel(true);
                }
                IAsyncResult ar = null;
                // The delegate's BeginInvoke runs ShowPresetDialog on a thread-pool thread, so the
                // dialog appears while Preset blocks this thread.
                ShowPresetProgressDelegateHandler sdh = new ShowPresetProgressDelegateHandler(ShowPresetDialog);

                try
                {
                    // A dialog still showing from earlier is closed first, so ShowPresetDialog
                    // creates a new one instead of returning.
                    if (presetDlg != null && presetDlg.IsDisplay)
                    {
                        presetDlg.CloseDlg();
                    }

                    if (keyBoardFilter != null)
                    {
                        keyBoardFilter.DisableFrontPanel(true);
                    }
                    ar = sdh.BeginInvoke(null, null);

                    // Preset runs on the calling thread; an exception is logged as info, and the
                    // finally block still restores the UI.
                    systemControl.Preset();
                }
                catch (Exception e)
                {
                    WriteInfoToEventLog("Error in MainForm Preset, Message:" + e.Message);
                }
                finally
                {
                    // Waits until the progress thread has created the dialog's window, or has
                    // ended without one, so a preset that ends first still closes the dialog.
                    while (ar != null && (presetDlg == null || !presetDlg.IsHandleCreated) && !ar.IsCompleted)
                        System.Threading.Thread.Sleep(10);
                    // The dialog is closed and cleared only when it is showing. EndInvoke is
                    // called only if the async call has already finished, and its errors are
                    // ignored.
                    if (presetDlg != null && presetDlg.IsDisplay)
                    {
                        presetDlg.CloseDlg();
                        presetDlg = null;
                        try
                        {
                            if (ar.IsCompleted)
                            {
                                sdh.EndInvoke(ar);
                                ar = null;
                                sdh = null;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The commit, the panel re-enable and the resubscription run on success and
                    // failure alike.
                    channels.ActiveChannel.CurrentApplication.Commit();

                    if (keyBoardFilter != null)
                    {
                        keyBoardFilter.DisableFrontPanel(false);
                    }

                    SubscribeToStatusMessage(true);
                }
                
            }
        }
        #endregion  // Reset and Helper functions

        #region  Preset Managment

        /// <summary>
        /// Setting the property stores the value and then reacts through HandlePresetState.
        /// Failures are logged, not thrown, so the stored value stays even if handling fails.
        /// </summary>
        private MiddleTierPub.MTEnum.PresetStateEnum PresetState
        {
            get
            {
                return presetState;
            }
            set
            {
                try
                {
                    presetState = value;

                    HandlePresetState();

                }
                catch (Exception e)
                {

                    WriteErrorToEventLog(
                        "Problem when setting PresetState in MainForm. ",
                        e);
                }
            }
        }
        /// <summary>
        /// The system control reports preset phases here; routing through the property keeps
        /// storage and handling together.
        /// </summary>
        private void systemControl_PresetStateChangeEvent(object sender, MiddleTierPub.OneParamEventArg<MiddleTierPub.MTEnum.PresetStateEnum> e)
        {
            PresetState = e.Arg1;
        }
        /// <summary>
        /// Does nothing if a preset dialog is already showing; otherwise creates and displays a new
        /// one. Errors are logged and not rethrown, so the async call completes and the wait loop
        /// in DefaultSetup ends.
        /// </summary>
        private void ShowPresetDialog()
        {
            try
            {
                if (presetDlg != null && presetDlg.IsDisplay)
                {
                    return;
                }
                presetDlg = new NonMarqueProgress("Presetting All Configurations", "Presetting");
                presetDlg.Display();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(
                    "Exception caught in ShowPresetProgressBar() of MainForm.",
                    e);
            }
        }
        
        /// <summary>
        /// Both begin states clear detached trace forms and show a warning message. AfterPreset
        /// clears the message and resets limit and trace math status on the display controller.
        /// Other states are ignored. A VNASystemException is shown to the user; other errors are
        /// only logged.
        /// </summary>
        private void HandlePresetState()
        {
            try
            {
                switch (PresetState)
                {
                    case MiddleTierPub.MTEnum.PresetStateEnum.BeginPreset:
                    case MiddleTierPub.MTEnum.PresetStateEnum.BeginDefaultRecall:
                        TraceMenu.ClearDetachedForms();
                        this.InfoTypeMsg = MiddleTierPub.MTEnum.DisplayInfoType.Warning;
                        updateSystemMessage("Presetting Configurations...");
                        break;

                    case MiddleTierPub.MTEnum.PresetStateEnum.AfterPreset:
                        this.InfoTypeMsg = MiddleTierPub.MTEnum.DisplayInfoType.Warning;
                        updateSystemMessage(string.Empty);
                        displayController.ResetDcLimitControllers();
                        displayController.ClearDcTraceMathStatusInfo();
                        break;
                }
            }
            catch (MiddleTierPub.VNAException.VNASystemException vnaEx)
            {
                MessageBox.Show(this, vnaEx.Message);
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(
                    "Error in HandlePreset of MainForm.",
                    e);
            }

        }
        private void m_webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
        #region hide/show taskbar

        /// <summary>
        /// The height shrinks by 36 in both branches; only the app bar state differs, always on top
        /// when showing and auto hide when hiding.
        /// </summary>
        public void TaskBarShow(bool bShow)
        {
            int TaskbarHeight;

            if (bShow == true)
            {
                TaskbarHeight = 36;
                this.Height = this.Height - TaskbarHeight;
                SetTaskbar(WinAPI.AppBarStates.AlwaysOnTop);
            }
            else
            {
                TaskbarHeight = 36;
                this.Height = this.Height - TaskbarHeight;
                SetTaskbar(WinAPI.AppBarStates.AutoHide);
            }
        }

        /// <summary>
        /// Fills an APPBARDATA with its own size, the window found by class name and the mode, then
        /// sends ABM_SETSTATE through SHAppBarMessage. The return value is cbSize, the struct size,
        /// not the result of the call.
        /// </summary>
        public static int SetTaskbar(WinAPI.AppBarStates mode)
        {
            WinAPI.APPBARDATA pData = new WinAPI.APPBARDATA();
            pData.cbSize = (uint)Marshal.SizeOf(pData);
            pData.hWnd = WinAPI.FindWindow("System_TrayWnd", null);
            pData.lParam = (int)mode;
            WinAPI.SHAppBarMessage(WinAPI.ABM_SETSTATE, ref pData);
            return (int)pData.cbSize;
        }
        #endregion             // hide/show taskbar

        #endregion
        #region Help Controls, Functions and Events

        /// <summary>
        /// Passes the clicked item on as sender, through the same entry point HandleHelpPreset uses
        /// after a preset.
        /// </summary>
        private void HandleHelpMenuItemClicked(object sender, System.EventArgs e)
        {
           HandleHelpToolStripClick(sender);
            
        }

        private void btnCloseHelp_Click(object sender, System.EventArgs e)
        {
            // Closing help goes through the same path as pressing the front-panel Help key.
            ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Help);
            
        }

        #endregion      //#region Help Controls, Functions and Events
        /// <summary>
        /// The button stays disabled until the keyboard process exits.
        /// </summary>
        private void btn_OnScreenKeyboard_Click(object sender, EventArgs e)
        {
            btn_OnScreenKeyboard.Enabled = false;

            m_keyBoard = System.Diagnostics.Process.Start("C:\\WINDOWS\\system32\\osk.exe");
            // SynchronizingObject makes Exited run on the form's thread, and EnableRaisingEvents
            // is required for Exited to fire at all.
            m_keyBoard.SynchronizingObject = this;
            m_keyBoard.EnableRaisingEvents = true;
            m_keyBoard.Exited += new EventHandler(m_keyBoard_Exited);

        }

        /// <summary>
        /// Re-enables the button and detaches the handler, so a later launch attaches exactly one.
        /// </summary>
        void m_keyBoard_Exited(object sender, EventArgs e)
        {
            btn_OnScreenKeyboard.Enabled = true;
            m_keyBoard.Exited -= new EventHandler(m_keyBoard_Exited);
        }

        #region Helper functions
        private GUIEnum.InstrumentType InstrumentType
        {
            // The setting is stored as a number and cast to the enum without a range check.
            get { return (GUIEnum.InstrumentType)SolriFen.Properties.Settings.Default.InstrumentType; }
        }


        private MiddleTierPub.Sweep.ILinearSegmentedSweep LinearSegmentedSweep
        {
            get
            {
                // Read from whichever channel is active at the time of each access.
                return channels.ActiveChannel.TransmisionReflection.LinearSegmentedSweep;
            }
        }
        #endregion


        #region TDResponse Control Event Functions and Helpers


        private void systemControl_TDOptionChangedEvent(object sender, MiddleTierPub.OneParamEventArg<bool> e)
        {
            // Runs on every model but X5601B, and on X5601B only while InitializationPhase is
            // true, which PerformAndReport clears after the self test.
            if (SystemControl.ValleNor != MiddleTierPub.MTEnum.ValleNor.X5601B || (SystemControl.ValleNor == MiddleTierPub.MTEnum.ValleNor.X5601B && SystemControl.InitializationPhase))
            {
                this.toolBarContent.ResetToolBarItems();
                // Appends the TDomain button at index Count, the end of the current item list,
                // between two resets of the toolbar items.
                this.toolBarContent.AddToolBarButton(GUIEnum.ImageIndeces.TDomain, this.toolBarContent.GetCurrentItems().Count);
                this.toolBarContent.ResetToolBarItems();
            }
        }

        #endregion //TDResponse Control Event Functions and Helpers

        #region IMessageFilter Members
        /// <summary>
        /// Handles only key-down messages, and returns false so every message still reaches normal
        /// dispatch.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                // The key code is the low 16 bits of WParam.
                Keys keyPressed = (Keys)(m.WParam.ToInt32() & 0xFFFF);
                switch (keyPressed)
                {
                    // Escape leaves remote mode and sends a GPIB go-to-local when in GPIB remote.
                    // It then removes this filter, so later Escapes are not seen until the filter
                    // is added again.
                    case Keys.Escape:
                        if (systemControl.InRemote)
                        {
                            systemControl.InRemote = false;
                        }
                        if (systemControl.GpibInRemote)
                        {
                            CSGpib.GoToLocalPushed();
                        }

                        Application.RemoveMessageFilter(this);
                        break;
                }
            }
            return false;
        }

        #endregion

        #region Auto - generated functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeDisplayControlComponent(System.ComponentModel.ComponentResourceManager resources)
        {
            // 
            // this.displayDialogSplitContainer.Panel1
            // 
            this.displayDialogSplitContainer.Panel1.Controls.Add(this.vnaDisplayControl);
            // 
            // vnaDisplayControl
            // 
            this.vnaDisplayControl.BackgroundColor = System.Drawing.Color.Black;
            this.vnaDisplayControl.ChannelLayout = AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum.OneSubChannel;

            // Applying resources after setting properties lets values stored under
            // "vnaDisplayControl" override them; the name is set last.
            resources.ApplyResources(this.vnaDisplayControl, "vnaDisplayControl");
            vnaDisplayControl.Name = "vnaDisplayControl";
        }
        #endregion
    }
}
