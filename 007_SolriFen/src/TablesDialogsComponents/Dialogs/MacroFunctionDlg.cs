/*
 * Presents a dialog that gathers a set of calibration file paths and a few hardware settings,
 * saves that set to an XML file, recalls it, and applies it to the instrument model. Each editable
 * value lives twice, in a text box and in a matching edit* string field. Leave handlers, Browse
 * handlers and Recall copy text into the fields, and the Load, Save and Apply paths read the
 * fields. Load handlers show a marquee progress dialog on a thread-pool thread while the middle
 * tier loads the file, then close it once its window exists. Showing the dialog captures
 * CurrentApp and TrReflection and subscribes to an RF combiner mismatch event; IsFreqSweep and the
 * sweep accessors need those captured values, so the handlers rely on the dialog having been shown
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SolriFen.Globals;
using AC_MiddleTierPublic;
using System.Threading;
using System.IO;
using SolriFen.Properties;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Relies on Channels, SystemControl, CurrentApp, TrReflection, SendCommit and
    /// WriteErrorToEventLog as members of the dialog. The choice between flatness power cals (.fpc,
    /// frequency sweeps) and linear power cals (.ppc, CW point or power sweep) runs through nearly
    /// every handler via IsFreqSweep.
    /// </summary>
    public class MacroFunctionDlg : BaseDialogControl
    {
        #region Private Fields
        /// <summary>
        /// Text for the progress dialog. It is set before each BeginInvoke of ShowProgressBar,
        /// which reads it on the worker thread when it builds the MarqueProgress.
        /// </summary>
        private string recallMsg = "";
        /// <summary>
        /// Pending values that have been edited but not yet applied. Cal file paths are kept as
        /// typed, browsed or recalled, and the hardware cal fields may hold "Default" to leave that
        /// cal alone. Load, Save and Apply read these fields, not the text boxes.
        /// </summary>
        private string editP1UserPowerCal = "";
        private string editP2UserPowerCal = "";
        private string editALCBase3739Cal = "";
        private string editLO3739Cal = "";
        private string editLOCal = "";
        /// <summary>
        /// Break frequencies as text, in GHz per the labels. They are only written to the config
        /// file by UpdateHardwareConfigurationVariables and are never sent to the instrument model
        /// directly.
        /// </summary>
        private string editSrcBreakFreq = "";
        private string editRcvrBreakFreq = "";
        /// <summary>
        /// Phase lock delay in milliseconds as text, or "OFF" when the sweep delay type is not
        /// PHASE_LOCK. PhaseLockDelayLoad converts it to seconds when it is applied.
        /// </summary>
        private string editPhaseLockDelay = "";
        /// <summary>
        /// Auto IF cal interval in minutes as text. "0" is turned into "OFF" wherever it is read
        /// back, and "OFF" makes the config file's AutoIFCalTurnOff setting False.
        /// </summary>
        private string editAutoIFCalInterval = "";
        /// <summary>
        /// Result of the last RF combiner tag check. It is reset to MATCH before each power cal
        /// load and overwritten by whichever mismatch event fires during that load.
        /// </summary>
        private MTEnum.MismatchLevelEnum rfCombinerCalFileTagMismatch =
            AC_MiddleTierPublic.MTEnum.MismatchLevelEnum.MATCH;

        /// <summary>
        /// The handlers and PowerCalLoadFile go through this property. It adds nothing beyond the
        /// field.
        /// </summary>
        private MTEnum.MismatchLevelEnum RFCombinerCalFileTagMismatch
        {
            get { return rfCombinerCalFileTagMismatch; }
            set { rfCombinerCalFileTagMismatch = value; }
        }


        /// <summary>
        /// Receives the mismatch level from the frequency sweep port power collection as an int and
        /// stores it as a MismatchLevelEnum. A C# enum cast does not check the value, so any int is
        /// stored as given.
        /// </summary>
        private void PortPowerCollection_RFCombinerStateMismatchCalFileEvent(object sender, OneParamEventArg<int> e)
        {
            RFCombinerCalFileTagMismatch = (MTEnum.MismatchLevelEnum)e.Arg1;
        }

        /// <summary>
        /// Same as the frequency sweep handler, but attached to the power sweep collection.
        /// SubscribeEvents attaches one of the two, chosen by IsFreqSweep.
        /// </summary>
        private void PowerSweepPortPowerCol_RFCombinerStateMismatchCalFileEvent(object sender, OneParamEventArg<int> e)
        {
            RFCombinerCalFileTagMismatch = (MTEnum.MismatchLevelEnum)e.Arg1;
        }
        #endregion Private Fields

        #region Private Variables
        /// <summary>
        /// These are static, so the last folder used for each file type survives closing and
        /// reopening the dialog for the life of the process. A null or deleted folder falls back to
        /// DataPath.
        /// </summary>
        private static string lastFPCDirectory = null;
        private static string lastPPCDirectory = null;
        private static string lastMBBALCDirectory = null;
        private static string lastMBLCDirectory = null;
        private static string lastSLCDirectory = null;
        private static string lastSaveMacroXMLDirectory = null;
        private static string lastOpenMacroXMLDirectory = null;
        #endregion Private Variables

        #region Private Delegates
        /// <summary>
        /// Shared with the worker thread: ShowProgressBar assigns it there and CloseProgressBar
        /// polls it from the calling thread. Each load resets it to null before starting the
        /// worker, so the poll cannot see a dialog from an earlier load.
        /// </summary>
        MarqueProgress progressDlg = null;
        /// <summary>
        /// Signature of ShowProgressBar, so that BeginInvoke can run it on a thread-pool thread.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();
        #endregion Private Delegates

        #region Terminal Constructor

        #region Constructor
        /// <summary>
        /// Seeds the edit fields from saved settings and from the active channel. Nothing reaches
        /// the text boxes until UpdateLocalVariables runs when the dialog becomes visible.
        /// </summary>
        public MacroFunctionDlg()
        {
            InitializeComponent();
            ErrorMessagesDisable();

            // A true AutoIFCalTurnOff means a timed turn-off is set, so its interval is shown;
            // false shows "OFF".
            if (Settings.Default.AutoIFCalTurnOff)
            {
                editAutoIFCalInterval = Settings.Default.AutoIFCalTurnOffInterval.ToString();
            }
            else
            {
                editAutoIFCalInterval = "OFF";
            }
            editRcvrBreakFreq = Settings.Default.CondorReceiverPointFreq.ToString();
            editSrcBreakFreq = Settings.Default.CondorBreakPointFreq.ToString();

            if ((Channels != null) && (Channels.ActiveChannel != null) && (Channels.ActiveChannel.CurrentApplication != null))
            {
                // CW point and power sweep use linear cals, and every other sweep type uses
                // flatness cals. This is the same rule as IsFreqSweep, which cannot be used here
                // because CurrentApp is not set yet.
                if ((Channels.ActiveChannel.CurrentApplication.SweepType == MTEnum.SweepTypeEnum.CW_POINT) ||
                    (Channels.ActiveChannel.CurrentApplication.SweepType == MTEnum.SweepTypeEnum.POWER_SWEEP))
                {
                    editP1UserPowerCal = Channels.ActiveChannel.UserPort1LinearPowerCalFile;
                    editP2UserPowerCal = Channels.ActiveChannel.UserPort2LinearPowerCalFile;
                }
                else
                {
                    editP1UserPowerCal = Channels.ActiveChannel.UserPort1FlatPowerCalFile;
                    editP2UserPowerCal = Channels.ActiveChannel.UserPort2FlatPowerCalFile;
                }
                // SweepDelay is in seconds and is shown in ms, so 0.002 becomes "2".
                if (Channels.ActiveChannel.CurrentApplication.SweepTime.SweepDelayType == MTEnum.SweepDelayType.PHASE_LOCK)
                    editPhaseLockDelay = (Channels.ActiveChannel.CurrentApplication.SweepTime.SweepDelay*1000.0)
                        .ToString();
                else
                    editPhaseLockDelay = "OFF";
            }
            // The hardware cal paths come from SystemControl rather than from the channel, so they
            // are the same whichever channel is active.
            if (SystemControl != null)
            {
                editALCBase3739Cal = SystemControl.ALCBase3739CalFile;
                editLO3739Cal = SystemControl.LO3739CalFile;
                editLOCal = SystemControl.LOCalFile;
            }
        }
        #endregion Constructor

        #endregion Terminal Constructor

        #region Terminal Properties

        #region Overriden Methods
        /// <summary>
        /// Becoming visible subscribes to the mismatch event and refreshes the text boxes; becoming
        /// hidden unsubscribes. The handler is therefore attached only while the dialog is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);

            }
        }
        #endregion Overriden Methods

        #region Support Methods
        /// <summary>
        /// Captures the active channel's application and TrReflection before subscribing, because
        /// IsFreqSweep and the MTFreqSweep and MTPowerSweep properties read them.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                TrReflection = Channels.ActiveChannel.TransmisionReflection;
                if (IsFreqSweep()) MTFreqSweep.PortPowerCollection.RFCombinerStateMismatchCalFileEvent += PortPowerCollection_RFCombinerStateMismatchCalFileEvent;
                else MTPowerSweep.PowerSweepPortPowerCollection.RFCombinerStateMismatchCalFileEvent += PowerSweepPortPowerCol_RFCombinerStateMismatchCalFileEvent;
                // Runs after subscribing, so the ON/OFF labels reflect the collection that was
                // just captured.
                UpdateLocalVariables();
            }
            else
            {
                // Removal uses IsFreqSweep with the CurrentApp captured at the last subscribe.
                if (IsFreqSweep()) MTFreqSweep.PortPowerCollection.RFCombinerStateMismatchCalFileEvent -= PortPowerCollection_RFCombinerStateMismatchCalFileEvent;
                else MTPowerSweep.PowerSweepPortPowerCollection.RFCombinerStateMismatchCalFileEvent -= PowerSweepPortPowerCol_RFCombinerStateMismatchCalFileEvent;
            }
        }

        #endregion Support Methods

        #endregion Terminal Properties

        #region Private Methods

        #region Support Methods
        /// <summary>
        /// Runs on a thread-pool thread, where ShowDialog blocks with its own message loop until
        /// CloseForm is called. Any exception is logged, so the thread still ends and
        /// CloseProgressBar stops waiting.
        /// </summary>
        void ShowProgressBar()
        {
            try
            {
                progressDlg = new MarqueProgress(recallMsg, "Recalling File");
                progressDlg.ShowDialog();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in ShowProgressBar() of RecallFlatTestPowerCalMenu.", e);
            }
        }
        /// <summary>
        /// Waits until the progress thread has created the dialog's window, or has ended without one.
        /// </summary>
        void CloseProgressBar(IAsyncResult asyncProgress)
        {
            // Polls every 10 ms. Without waiting for the handle, a load that finishes before the
            // worker creates the window would leave the dialog open afterwards. If the worker
            // ended with progressDlg still null, nothing is closed.
            while ((progressDlg == null || !progressDlg.IsHandleCreated) && !asyncProgress.IsCompleted)
                Thread.Sleep(10);
            if (progressDlg != null) progressDlg.CloseForm();
        }
        /// <summary>
        /// Returns false for CW point and power sweep and true for every other sweep type. It reads
        /// CurrentApp, so it depends on SubscribeEvents(true) having run.
        /// </summary>
        public bool IsFreqSweep()
        {
            if ((CurrentApp.SweepType == MTEnum.SweepTypeEnum.CW_POINT) ||
                    (CurrentApp.SweepType == MTEnum.SweepTypeEnum.POWER_SWEEP))
                return false;
            else return true;
        }
        /// <summary>
        /// Sets the Port 1 and Port 2 ON/OFF labels from the cal-applied flags of the current
        /// sweep's collection: flatness flags for frequency sweeps, linear flags otherwise.
        /// </summary>
        private void CheckIfPowerCalsAreApplied()
        {
            // Without the external test set, the Port 2 label also reflects PORT_3. With it, each
            // label reflects the internal port or its external counterpart.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn == false)
            {
                if (IsFreqSweep())
                {
                    if (MTFreqSweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_1].IsFlatnessCalApplied) { P1OnOffLabel.Text = "( ON )"; }
                    else { P1OnOffLabel.Text = "( OFF )"; }
                    if ((MTFreqSweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_2].IsFlatnessCalApplied) ||
                        (MTFreqSweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_3].IsFlatnessCalApplied)) { P2OnOffLabel.Text = "( ON )"; }
                    else { P2OnOffLabel.Text = "( OFF )"; }
                }
                else
                {
                    if (MTPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.PORT_1].IsLinearCalApplied) { P1OnOffLabel.Text = "( ON )"; }
                    else { P1OnOffLabel.Text = "( OFF )"; }
                    if ((MTPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.PORT_2].IsLinearCalApplied) ||
                        (MTPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.PORT_3].IsLinearCalApplied)) { P2OnOffLabel.Text = "( ON )"; }
                    else { P2OnOffLabel.Text = "( OFF )"; }
                }
            }
            else
            {
                if (IsFreqSweep())
                {
                    if(MTFreqSweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_1].IsFlatnessCalApplied ||
                        MTFreqSweep.PortPowerCollection[MTEnum.PortNumberEnum.EXTERNAL_PORT_1].IsFlatnessCalApplied) 
                    { P1OnOffLabel.Text = "( ON )"; }
                    else { P1OnOffLabel.Text = "( OFF )"; }
                    if (MTFreqSweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_2].IsFlatnessCalApplied ||
                        MTFreqSweep.PortPowerCollection[MTEnum.PortNumberEnum.EXTERNAL_PORT_2].IsFlatnessCalApplied) 
                    { P2OnOffLabel.Text = "( ON )"; }
                    else { P2OnOffLabel.Text = "( OFF )"; }
                }
                else
                {
                    if (MTPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.PORT_1].IsLinearCalApplied ||
                        MTPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.EXTERNAL_PORT_1].IsLinearCalApplied) 
                    { P1OnOffLabel.Text = "( ON )"; }
                    else { P1OnOffLabel.Text = "( OFF )"; }
                    if (MTPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.PORT_2].IsLinearCalApplied ||
                        MTPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.EXTERNAL_PORT_2].IsLinearCalApplied) 
                    { P2OnOffLabel.Text = "( ON )"; }
                    else { P2OnOffLabel.Text = "( OFF )"; }
                }
            }
        }


        /// <summary>
        /// Copies every edit field into its text box, turning an auto IF interval of "0" into
        /// "OFF", then refreshes the ON/OFF labels. This is how the text boxes are filled when the
        /// dialog becomes visible.
        /// </summary>
        void UpdateLocalVariables()
        {
            ErrorMessagesDisable();

            if (editAutoIFCalInterval == "0") { editAutoIFCalInterval = "OFF"; }

            AutoIFCalOFFTextBox.Text = editAutoIFCalInterval;
            RcvrBreakPointFreqTextBox.Text = editRcvrBreakFreq;
            SrcBreakPointFreqTextBox.Text = editSrcBreakFreq;
            PhaseLockDelayTextBox.Text = editPhaseLockDelay;
            P1PowerCalTextBox.Text = editP1UserPowerCal;
            P2PowerCalTextBox.Text = editP2UserPowerCal;
            ALCBaseCalTextBox.Text = editALCBase3739Cal;
            LO3739SrcLevelCalTextBox.Text = editLO3739Cal;
            LOSrcLevelCalTextBox.Text = editLOCal;

            CheckIfPowerCalsAreApplied();
        }

        /// <summary>
        /// Default data folder. Each Browse, Save and Recall creates it if missing and uses it as
        /// the fallback start folder.
        /// </summary>
        string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData; }
        }

        /// <summary>
        /// Prefix for the config file path. The file name is appended to it directly, so it has to
        /// end with a separator.
        /// </summary>
        string StartupPath
        {
            get { return SystemControl.SystemPath.StartupPath; }
        }

        /// <summary>
        /// Both sweep accessors go through TrReflection, which is captured in SubscribeEvents.
        /// </summary>
        AC_MiddleTierPublic.Sweep.ILinearFrequencySweep MTFreqSweep
        {
            get { return TrReflection.LinearFrequencySweep; }
        }

        AC_MiddleTierPublic.Sweep.ILinearPowerSweep MTPowerSweep
        {
            get { return TrReflection.LinearPowerSweep; }
        }
        #endregion Support Methods

        #region Button Click
        /// <summary>
        /// Loads the Port 1 cal named in editP1UserPowerCal, not in the text box; the text box is
        /// first reset to that value. An empty field does nothing. On success the path is stored on
        /// the channel as a flat or linear cal according to the sweep type; otherwise "The file
        /// load failed" is shown.
        /// </summary>
        private void P1PowerCalLoadButton_Click(object sender, EventArgs e)
        {
            P1PowerCalErrLabel1.Visible = false;
            P1PowerCalErrLabel2.Visible = false;

            P1PowerCalTextBox.Text = editP1UserPowerCal;
            Thread.Sleep(1);
            if (editP1UserPowerCal != "")
            {
                if (PowerCalLoadFile(MTEnum.PortNumberEnum.PORT_1))
                {
                    if (IsFreqSweep()) { Channels.ActiveChannel.UserPort1FlatPowerCalFile = editP1UserPowerCal; }
                    else { Channels.ActiveChannel.UserPort1LinearPowerCalFile = editP1UserPowerCal; }
                    CheckIfPowerCalsAreApplied();
                }
                else { P1PowerCalErrLabel1.Visible = true; }
            }
        }
        /// <summary>
        /// Port 2 counterpart of the Port 1 load handler. It stores into the channel's Port 2
        /// properties and shows the Port 2 failure label.
        /// </summary>
        private void P2PowerCalLoadButton_Click(object sender, EventArgs e)
        {
            P2PowerCalErrLabel1.Visible = false;
            P2PowerCalErrLabel2.Visible = false;

            P2PowerCalTextBox.Text = editP2UserPowerCal;
            Thread.Sleep(1);
            if (editP2UserPowerCal != "")
            {
                if (PowerCalLoadFile(MTEnum.PortNumberEnum.PORT_2))
                {
                    if (IsFreqSweep()) { Channels.ActiveChannel.UserPort2FlatPowerCalFile = editP2UserPowerCal; }
                    else { Channels.ActiveChannel.UserPort2LinearPowerCalFile = editP2UserPowerCal; }
                    CheckIfPowerCalsAreApplied();
                }
                else { P2PowerCalErrLabel1.Visible = true; }
            }
        }
        /// <summary>
        /// Updates both the text box and editP1UserPowerCal only when the user picks a file; cancel
        /// leaves both unchanged. Nothing is loaded until Load or Apply is pressed.
        /// </summary>
        private void P1PowerCalBrowseButton_Click(object sender, EventArgs e)
        {
            bool retVal = true;
            string filename = "";

            P1PowerCalErrLabel1.Visible = false;
            P1PowerCalErrLabel2.Visible = false;
            retVal = PowerCalOpenFile(MTEnum.PortNumberEnum.PORT_1, out filename);
            if (retVal)
            {
                P1PowerCalTextBox.Text = filename;
                editP1UserPowerCal = filename;
            }
        }
        private void P2PowerCalBrowseButton_Click(object sender, EventArgs e)
        {
            bool retVal = true;
            string filename = "";

            P2PowerCalErrLabel1.Visible = false;
            P2PowerCalErrLabel2.Visible = false;
            retVal = PowerCalOpenFile(MTEnum.PortNumberEnum.PORT_2, out filename);
            if (retVal)
            {
                P2PowerCalTextBox.Text = filename;
                editP2UserPowerCal = filename;
            }
        }
        /// <summary>
        /// Shows the per-port open dialog, filtered to .fpc or .ppc by sweep type and starting in
        /// the last folder used for that type. It returns true with the chosen path, or false with
        /// an empty path on cancel. Errors are logged and rethrown to the click handler.
        /// </summary>
        private bool PowerCalOpenFile(MTEnum.PortNumberEnum port, out string fileNameAndPath)
        {
            bool retVal = false;
            fileNameAndPath = "";
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                // Both remembered folders are checked here, even though the sweep type decides
                // which one is used.
                if ((lastFPCDirectory == null) || (!Directory.Exists(lastFPCDirectory))) lastFPCDirectory = DataPath;
                if ((lastPPCDirectory == null) || (!Directory.Exists(lastPPCDirectory))) lastPPCDirectory = DataPath;

                OpenFileDialog openFileDialog;
                if (port == MTEnum.PortNumberEnum.PORT_1) { openFileDialog = openFileP1PowerCalDialog; }
                else { openFileDialog = openFileP2PowerCalDialog; }
                if (IsFreqSweep())
                {
                    openFileDialog.InitialDirectory = lastFPCDirectory;
                    openFileDialog.Filter = "User Flatness Power Cal Files (*.fpc)|*.fpc";
                }
                else
                {
                    openFileDialog.InitialDirectory = lastPPCDirectory;
                    openFileDialog.Filter = "User Linear Power Cal Files (*.ppc)|*.ppc";
                }
                openFileDialog.FilterIndex = 1;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;

                if (openFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    fileNameAndPath = openFileDialog.FileName;
                    retVal = true;
                    // Remembers the chosen file's folder for the next browse of the same type.
                    if (IsFreqSweep()) HelperClass.SetLastDirectoryPath(openFileDialog.FileName, ref lastFPCDirectory);
                    else HelperClass.SetLastDirectoryPath(openFileDialog.FileName, ref lastPPCDirectory);
                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Error in PowerCalLoad " + ex.Message);
                throw ex;
            }
            return retVal;
        }
        /// <summary>
        /// Loads the port's pending cal file into the current sweep's port power collection. The
        /// result is false for a missing file, for an extension that doesn't suit the sweep type or
        /// isn't exactly ".fpc" or ".ppc", for a failed load and for an exception. The progress
        /// dialog covers only the load call itself.
        /// </summary>
        public bool PowerCalLoadFile(MTEnum.PortNumberEnum port)
        {
            bool retVal = false;
            string File = "";
            string ext = "";

            // Reset first, so that a mismatch from an earlier load cannot trigger a warning now;
            // events raised during this load set it again.
            RFCombinerCalFileTagMismatch = MTEnum.MismatchLevelEnum.MATCH;
            recallMsg = "Recalling Cal into " + port.ToString() + " in Progress...";
            IAsyncResult asyncProgress = null;
            progressDlg = null;
            try
            {
                if (port == MTEnum.PortNumberEnum.PORT_1) { File = editP1UserPowerCal; }
                else { File = editP2UserPowerCal; }
                // A return inside the try still runs the finally, so SendCommit is set here too.
                // No warning is shown because retVal is false.
                if (!System.IO.File.Exists(File)) return retVal;

                bool res;
                ShowProgressDelegateHandler progressPbarHandler = this.ShowProgressBar;

                // GetExtension keeps the dot and the case: "cal.FPC" gives ".FPC", which matches
                // neither branch, so nothing loads and false is returned with no message.
                ext = Path.GetExtension(File);
                if (ext == ".fpc")
                {
                    // A flatness cal needs a frequency sweep; in CW point or power sweep the user
                    // is told and nothing loads.
                    if (!IsFreqSweep())
                    {
                        System.Windows.Forms.MessageBox.Show(this, "The Recalling File is a Flatness Power Cal!", "Flatness Cal Recall.", 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return retVal;
                    }
                    // Starts the progress dialog on a worker thread and then loads on this thread.
                    // CloseProgressBar waits for the dialog window before closing it.
                    asyncProgress = progressPbarHandler.BeginInvoke(null, null);
                    res = MTFreqSweep.PortPowerCollection.LoadFlatnessCal(File);
                    CloseProgressBar(asyncProgress);

                    if (!res)
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Flatness Cal Recall Invalid.",
                        "Recall Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else { retVal = true; }
                }
                else if (ext == ".ppc")
                {
                    if (IsFreqSweep())
                    {
                        System.Windows.Forms.MessageBox.Show(this, "The Recalling File is a Linear Power Cal!", "Linear Cal Recall.",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return retVal;
                    }
                    asyncProgress = progressPbarHandler.BeginInvoke(null, null);
                    res = MTPowerSweep.PowerSweepPortPowerCollection.LoadLinearCal(File);
                    CloseProgressBar(asyncProgress);
                    if (!res)
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Linear Cal Recall Invalid.",
                        "Recall Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else { retVal = true; }
                }
            }
            catch (Exception ex)
            {
                // Closes the dialog if the exception came after the worker started, since the
                // close call in the try was skipped.
                if (asyncProgress != null) CloseProgressBar(asyncProgress);
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs on every exit path. The RF combiner warning is shown only after a
                // successful load, reading the level that the mismatch event set during that load.
                SendCommit = true;
                if (retVal)
                {
                    CheckForRFCombinerswitchWarning(port);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Shows one warning for each non-MATCH level: MISMATCH, MISSING, PARTIAL_MATCH and
        /// PARTIAL_MISSING. Any other level shows nothing.
        /// </summary>
        void CheckForRFCombinerswitchWarning(MTEnum.PortNumberEnum port)
        {
            string heading = "Loading cal file into " + port.ToString() + "...";
            if (RFCombinerCalFileTagMismatch == MTEnum.MismatchLevelEnum.MISMATCH)
            {
                System.Windows.Forms.MessageBox.Show(this, "Use of this particular power cal requires that the source \rout redirection switch state be changed.", heading,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (RFCombinerCalFileTagMismatch == MTEnum.MismatchLevelEnum.MISSING)
            {
                System.Windows.Forms.MessageBox.Show(this, "This particular power cal was generated with option 32 installed, \rtherefore you will not be able to use it", heading,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (RFCombinerCalFileTagMismatch == MTEnum.MismatchLevelEnum.PARTIAL_MATCH)
            {
                System.Windows.Forms.MessageBox.Show(this, "This particular power cal was generated on 2 port system \rand redirection of source 2 out to port 1.", heading,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (RFCombinerCalFileTagMismatch == MTEnum.MismatchLevelEnum.PARTIAL_MISSING)
            {
                System.Windows.Forms.MessageBox.Show(this, "This particular power cal was generated on 2 port system \rand redirection of source 2 out to port 1. Use of the cal requires \rthat the source out redirection switch state be changed.", heading,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// "Default" and an empty field skip loading. A path that does not end in exactly ".mbbalc"
        /// shows the failure label without a load. On success the path is stored in
        /// SystemControl.ALCBase3739CalFile.
        /// </summary>
        private void ALCBaseLoadButton_Click(object sender, EventArgs e)
        {
            ALCBaseCalErrLabel1.Visible = false;
            ALCBaseCalErrLabel2.Visible = false;

            ALCBaseCalTextBox.Text = editALCBase3739Cal;
            Thread.Sleep(1);
            if (editALCBase3739Cal == "Default") return;
            if (editALCBase3739Cal != "")
            {
                if (Path.GetExtension(editALCBase3739Cal) != ".mbbalc")
                {
                    ALCBaseCalErrLabel1.Visible = true;
                }
                else if (ALCBaseLoad() == true)
                {
                    SystemControl.ALCBase3739CalFile = editALCBase3739Cal;
                }
                else { ALCBaseCalErrLabel1.Visible = true; }
            }
        }
        /// <summary>
        /// Only a chosen file replaces the text box and editALCBase3739Cal.
        /// </summary>
        private void ALCBaseBrowseButton_Click(object sender, EventArgs e)
        {
            string filename = "";
            ALCBaseCalErrLabel1.Visible = false;
            ALCBaseCalErrLabel2.Visible = false;

            bool retVal = ALCBaseOpenFile(out filename);
            if (retVal)
            {
                ALCBaseCalTextBox.Text = filename;
                editALCBase3739Cal = filename;
            }
        }
        /// <summary>
        /// Same pattern as PowerCalOpenFile, but for .mbbalc files with their own remembered
        /// folder. Errors are logged and rethrown.
        /// </summary>
        private bool ALCBaseOpenFile(out string fileNameAndPath)
        {
            bool retVal = false;
            fileNameAndPath = "";
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                if ((lastMBBALCDirectory == null) || (!Directory.Exists(lastMBBALCDirectory)))
                {
                    lastMBBALCDirectory = DataPath;
                }
                openFileALCBaseCalDialog.InitialDirectory = lastMBBALCDirectory;
                openFileALCBaseCalDialog.Filter = "3739 ALC Base Cal Files (*.mbbalc)|*.mbbalc";
                openFileALCBaseCalDialog.FilterIndex = 1;
                openFileALCBaseCalDialog.CheckFileExists = true;
                openFileALCBaseCalDialog.CheckPathExists = true;

                if (openFileALCBaseCalDialog.ShowDialog() != DialogResult.Cancel)
                {
                    fileNameAndPath = openFileALCBaseCalDialog.FileName;
                    retVal = true;
                    HelperClass.SetLastDirectoryPath(openFileALCBaseCalDialog.FileName, ref lastMBBALCDirectory);
                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Error in ALCBaseLoad " + ex.Message);
                throw ex;
            }
            return retVal;
        }
        /// <summary>
        /// Loads editALCBase3739Cal into the modular BB ALC cal under a progress dialog. A missing
        /// file returns false before the dialog starts. An invalid load shows a message and returns
        /// false, and an exception is logged and also returns false.
        /// </summary>
        private bool ALCBaseLoad()
        {
            bool retVal = false;
            ShowProgressDelegateHandler progressPbarHandler = this.ShowProgressBar;
            IAsyncResult asyncProgress = null;
            progressDlg = null;

            try
            {
                if(!File.Exists(editALCBase3739Cal)) return retVal;
                recallMsg = "Recalling ALC Base Cal In Progress...";
                asyncProgress = progressPbarHandler.BeginInvoke(null, null);
                retVal = SystemControl.Diagnostics.HardwareCal.ModularBBStdAlcCal.LoadCal(editALCBase3739Cal);
                CloseProgressBar(asyncProgress);

                if (!retVal)
                {
                    System.Windows.Forms.MessageBox.Show(this, "BB/mmWave 3739 TestSet Base ALC Cal Recalled Invalid.",
                    "Recall Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // Needed because the close call in the try is skipped when LoadCal throws.
                if (asyncProgress != null) CloseProgressBar(asyncProgress);
                WriteErrorToEventLog("Error in HandleRecall of RecallHardwareCalMenu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
            return retVal;
        }

        /// <summary>
        /// retVal is true here and is passed to LOSrcLoad as its modBBCal argument, which selects
        /// editLO3739Cal and the modular BB LO cal. The path must end in ".mblc"; on success it is
        /// stored in SystemControl.LO3739CalFile.
        /// </summary>
        private void LO3739SrcLoadButton_Click(object sender, EventArgs e)
        {
            bool retVal = true;
            LO3739SrcLevelErrLabel1.Visible = false;
            LO3739SrcLevelErrLabel2.Visible = false;

            LO3739SrcLevelCalTextBox.Text = editLO3739Cal;
            Thread.Sleep(1);
            if (editLO3739Cal == "Default") return;
            if (editLO3739Cal != "")
            {
                if (Path.GetExtension(editLO3739Cal) != ".mblc") { LO3739SrcLevelErrLabel1.Visible = true; }
                else 
                {
                    if (LOSrcLoad(retVal)) 
                    { 
                        SystemControl.LO3739CalFile = editLO3739Cal; 
                    }
                    else 
                    { 
                        LO3739SrcLevelErrLabel1.Visible = true; 
                    }
                }
            }
        }
        /// <summary>
        /// A modelBBCal of true makes LOSrcOpenFile filter for .mblc files and use the .mblc
        /// folder.
        /// </summary>
        private void LO3739SrcBrowseButton_Click(object sender, EventArgs e)
        {
            bool retVal = false;
            bool modelBBCal = true;
            string filename = "";
            LO3739SrcLevelErrLabel1.Visible = false;
            LO3739SrcLevelErrLabel2.Visible = false;
            retVal = LOSrcOpenFile(out filename, modelBBCal);
            if (retVal) { LO3739SrcLevelCalTextBox.Text = filename; editLO3739Cal = filename; }
        }

        /// <summary>
        /// retVal is false here, so LOSrcLoad loads editLOCal into the LO1 LO cal. The path must
        /// end in ".slc"; on success it is stored in SystemControl.LOCalFile.
        /// </summary>
        private void LOSrcLoadButton_Click(object sender, EventArgs e)
        {
            bool retVal = false;

            LOSrcLevelErrLabel1.Visible = false;
            LOSrcLevelErrLabel2.Visible = false;

            LOSrcLevelCalTextBox.Text = editLOCal;
            Thread.Sleep(1);
            if (editLOCal == "Default") return;
            if (editLOCal != "")
            {
                if (Path.GetExtension(editLOCal) != ".slc") { LOSrcLevelErrLabel1.Visible = true; }
                else  
                {
                    if (LOSrcLoad(retVal) == true) 
                    { 
                        SystemControl.LOCalFile = editLOCal; 
                    }
                    else 
                    { 
                        LOSrcLevelErrLabel1.Visible = true; 
                    }
                }
            }
        }
        /// <summary>
        /// A modelBBCal of false makes LOSrcOpenFile filter for .slc files and use the .slc folder.
        /// </summary>
        private void LOSrcBrowseButton_Click(object sender, EventArgs e)
        {
            bool retVal = false;
            bool modelBBCal = false;
            string filename = "";
            LOSrcLevelErrLabel1.Visible = false;
            LOSrcLevelErrLabel2.Visible = false;
            retVal = LOSrcOpenFile(out filename, modelBBCal);
            if (retVal) { LOSrcLevelCalTextBox.Text = filename; editLOCal = filename; }
        }
        /// <summary>
        /// Uses one open dialog for both LO cal kinds and switches the filter and start folder by
        /// modBBCal. Unlike the other open helpers, an exception here is logged and false is
        /// returned rather than rethrown.
        /// </summary>
        private bool LOSrcOpenFile(out string fileNameAndPath, bool modBBCal)
        {
            bool retVal = false;
            fileNameAndPath = "";
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                if ((lastMBLCDirectory == null) || (!Directory.Exists(lastMBLCDirectory))) lastMBLCDirectory = DataPath;
                if ((lastSLCDirectory == null) || (!Directory.Exists(lastSLCDirectory))) lastSLCDirectory = DataPath;

                if (modBBCal)
                {
                    openFileLOSrcLevelCalDialog.InitialDirectory = lastMBLCDirectory;
                    openFileLOSrcLevelCalDialog.Filter = "3739 LO Src Level Cal Files (*.mblc)|*.mblc";
                }
                else
                {
                    openFileLOSrcLevelCalDialog.InitialDirectory = lastSLCDirectory;
                    openFileLOSrcLevelCalDialog.Filter = "LO Src Level Cal Files (*.slc)|*.slc";
                }

                openFileLOSrcLevelCalDialog.FilterIndex = 1;
                openFileLOSrcLevelCalDialog.CheckFileExists = true;
                openFileLOSrcLevelCalDialog.CheckPathExists = true;

                if (openFileLOSrcLevelCalDialog.ShowDialog() != DialogResult.Cancel)
                {
                    fileNameAndPath = openFileLOSrcLevelCalDialog.FileName;
                    retVal = true;
                    if (modBBCal) HelperClass.SetLastDirectoryPath(openFileLOSrcLevelCalDialog.FileName, ref lastMBLCDirectory);
                    else HelperClass.SetLastDirectoryPath(openFileLOSrcLevelCalDialog.FileName, ref lastSLCDirectory);
                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Error in LOSrcLoad " + ex.Message);
            }
            return retVal;
        }
        /// <summary>
        /// modBBCal picks both the source field and the target cal: true loads editLO3739Cal into
        /// ModularBBLoCal, and false loads editLOCal into LoCals[LO1]. The progress dialog is
        /// closed in the finally, so it also closes after an exception.
        /// </summary>
        private bool LOSrcLoad(bool modBBCal)
        {
            string File = "";
            bool retVal = false;
            ShowProgressDelegateHandler progressPbarHandler = this.ShowProgressBar;
            IAsyncResult asyncProgress = null;
            progressDlg = null;

            try
            {
                if (modBBCal) File = editLO3739Cal; else File = editLOCal;
                if (!System.IO.File.Exists(File)) return retVal;

                recallMsg = "Recalling LO Level Cal In Progress...";
                asyncProgress = progressPbarHandler.BeginInvoke(null, null);
                if (modBBCal) retVal = SystemControl.Diagnostics.HardwareCal.ModularBBLoCal.LoadCal(File);
                else retVal = SystemControl.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.LO1].LoadCal(File);

                if (!retVal)
                {
                    // These message boxes have no owner and use DefaultDesktopOnly, whereas the
                    // power cal and ALC messages are owned by this dialog.
                    if (modBBCal) { System.Windows.Forms.MessageBox.Show("BB/mmWave 3739 TestSet LO Cal Recalled Invalid.", "Recall Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly); }
                    else { System.Windows.Forms.MessageBox.Show("LO Cal Recalled Invalid.", "Recall Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly); }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in HandleRecall of RecallHardwareCalMenu.", ex);
            }
            finally
            {
                if (asyncProgress != null) CloseProgressBar(asyncProgress);
                SendCommit = true;
            }
            return retVal;
        }

        private bool PhaseLockDelayLoad()
        {
            bool retVal = false;

            try
            {
                PhaseLockDelayTextBox.Text = editPhaseLockDelay;
                Thread.Sleep(1);
                CurrentApp.SweepTime.SweepDelayType = MTEnum.SweepDelayType.PHASE_LOCK;
                Double userInput = Convert.ToDouble(editPhaseLockDelay);
                CurrentApp.SweepTime.SweepDelay = ((userInput) / 1000.0);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in PhaseLockDelayLoad " + ex.Message);
            }
            retVal = true;
            return retVal;
        }

        /// <summary>
        /// Handles Leave for the four numeric text boxes after the base handler, choosing the box
        /// by its control Name. Each case copies the box's text into the matching edit field. For
        /// the auto IF box, "0" becomes "OFF" in both the box and the field.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
            SolriFen.MainTextBoxComponents.NumericTextBox tb = (SolriFen.MainTextBoxComponents.NumericTextBox)sender;
            string tbname = tb.Name;
            switch (tbname)
            {
                case "SrcBreakPointFreqTextBox": editSrcBreakFreq = SrcBreakPointFreqTextBox.Text; break;
                case "RcvrBreakPointFreqTextBox": editRcvrBreakFreq = RcvrBreakPointFreqTextBox.Text; break;
                case "AutoIFCalOFFTextBox":
                    editAutoIFCalInterval = AutoIFCalOFFTextBox.Text;
                    if (editAutoIFCalInterval == "0") { AutoIFCalOFFTextBox.Text = "OFF"; editAutoIFCalInterval = "OFF"; }
                    break;
                case "PhaseLockDelayTextBox": editPhaseLockDelay = PhaseLockDelayTextBox.Text; break;
                default: break;
            }
        }

        /// <summary>
        /// Shows the instrument's current values without touching the edit fields. The cal boxes
        /// get only the file name, so leaving one of those boxes copies that bare name into its
        /// edit field. The delay, interval and break frequencies follow the same rules as the
        /// constructor.
        /// </summary>
        private void CurrentSetupButton_Click(object sender, EventArgs e)
        {
            ErrorMessagesDisable();
            if (IsFreqSweep())
            {
                P1PowerCalTextBox.Text = Path.GetFileName(Channels.ActiveChannel.UserPort1FlatPowerCalFile);
                P2PowerCalTextBox.Text = Path.GetFileName(Channels.ActiveChannel.UserPort2FlatPowerCalFile);
            }
            else
            {
                P1PowerCalTextBox.Text = Path.GetFileName(Channels.ActiveChannel.UserPort1LinearPowerCalFile);
                P2PowerCalTextBox.Text = Path.GetFileName(Channels.ActiveChannel.UserPort2LinearPowerCalFile);
            }
            CheckIfPowerCalsAreApplied();
            ALCBaseCalTextBox.Text = Path.GetFileName(SystemControl.ALCBase3739CalFile);
            LO3739SrcLevelCalTextBox.Text = Path.GetFileName(SystemControl.LO3739CalFile);
            LOSrcLevelCalTextBox.Text = Path.GetFileName(SystemControl.LOCalFile);

            // A SweepDelay of 0.01 s shows as "10" ms.
            if (CurrentApp.SweepTime.SweepDelayType == MTEnum.SweepDelayType.PHASE_LOCK)
                PhaseLockDelayTextBox.Text = (CurrentApp.SweepTime.SweepDelay * 1000.0).ToString();
            else
                PhaseLockDelayTextBox.Text = "OFF";

            if (Settings.Default.AutoIFCalTurnOff)
            {
                AutoIFCalOFFTextBox.Text = Settings.Default.AutoIFCalTurnOffInterval.ToString();
            }
            else
            {
                AutoIFCalOFFTextBox.Text = "OFF";
            }
            RcvrBreakPointFreqTextBox.Text = Settings.Default.CondorReceiverPointFreq.ToString();
            SrcBreakPointFreqTextBox.Text = Settings.Default.CondorBreakPointFreq.ToString();
        }
        /// <summary>
        /// Writes the edit fields, not the text boxes, to an XML file under a MacroSetup root. The
        /// power cal element names depend on the sweep type at save time, so the power cals of a
        /// saved setup are read back only in a matching sweep type. Errors are logged and rethrown,
        /// and the on-screen keyboard is closed in every case.
        /// </summary>
        private void SaveSetupButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                if ((lastSaveMacroXMLDirectory == null) || (!Directory.Exists(lastSaveMacroXMLDirectory)))
                {
                    lastSaveMacroXMLDirectory = DataPath;
                }
                saveFileDialog1.InitialDirectory = lastSaveMacroXMLDirectory;
                saveFileDialog1.Title = "Save Macro Setup";
                saveFileDialog1.Filter = "Save Macro Setup Files (*.xml)|*.xml";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;

                // Shown before the save dialog, so the file name can be typed on the on-screen
                // keyboard.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastSaveMacroXMLDirectory);
                    // Checks for ".xml" anywhere in the name: "setup" becomes "setup.xml", while
                    // "a.xml.old" is kept as it is.
                    if (!saveFileDialog1.FileName.Contains(".xml"))
                    {
                        saveFileDialog1.FileName = saveFileDialog1.FileName + ".xml";
                    }
                    // With a null encoding, XmlTextWriter writes UTF-8.
                    XmlTextWriter xmlSave = new XmlTextWriter(saveFileDialog1.FileName, null);
                    xmlSave.Formatting = Formatting.Indented;
                    xmlSave.WriteStartDocument();
                    xmlSave.WriteComment("Macro File Name: MacroSetup.xml");
                    xmlSave.WriteComment("all values in standard units");
                    // The element order here must match the forward-only reading order in
                    // RecallSetupButton_Click.
                    xmlSave.WriteStartElement("MacroSetup");
                    if (IsFreqSweep())
                    {
                        xmlSave.WriteElementString("P1FlatnessPowerCal", editP1UserPowerCal);
                        xmlSave.WriteElementString("P2FlatnessPowerCal", editP2UserPowerCal);
                    }
                    else
                    {
                        xmlSave.WriteElementString("P1LinearPowerCal", editP1UserPowerCal);
                        xmlSave.WriteElementString("P2LinearPowerCal", editP2UserPowerCal);
                    }
                    xmlSave.WriteElementString("ALCBase3739Cal", editALCBase3739Cal);
                    xmlSave.WriteElementString("LO3739Cal", editLO3739Cal);
                    xmlSave.WriteElementString("LOCal", editLOCal);
                    xmlSave.WriteElementString("SourceBreakFrequency", editSrcBreakFreq);
                    xmlSave.WriteElementString("ReceiverBreakFrequency", editRcvrBreakFreq);
                    xmlSave.WriteElementString("AutoIFCalOffInterval", editAutoIFCalInterval);
                    xmlSave.WriteElementString("PhaseLockDelay", editPhaseLockDelay);
                    xmlSave.WriteEndElement();
                    xmlSave.WriteEndDocument();
                    xmlSave.Flush();
                    xmlSave.Close();
                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Error in save macro setup " + ex.Message);
                throw ex;
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// Reopens the same file from the start, so the next ReadToFollowing can still find later
        /// elements after a missing one moved the reader to the end. The resolver is cleared, as on
        /// the first open.
        /// </summary>
        void RestartReader(ref XmlTextReader rd)
        {
            rd.Close();
            rd = new XmlTextReader(openFileDialog1.FileName);
            rd.XmlResolver = null;
        }
        /// <summary>
        /// Reads a saved setup into the text boxes in the order Save writes the elements. On
        /// success the finally copies every text box into its edit field. On cancel, exception or
        /// failure it restores every text box from its edit field, so the fields and boxes agree
        /// either way.
        /// </summary>
        private void RecallSetupButton_Click(object sender, EventArgs e)
        {
            bool retVal = false;
            bool isFound = false;

            ErrorMessagesDisable();
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                if ((lastOpenMacroXMLDirectory == null) || (!Directory.Exists(lastOpenMacroXMLDirectory)))
                {
                    lastOpenMacroXMLDirectory = DataPath;
                }
                openFileDialog1.InitialDirectory = lastOpenMacroXMLDirectory;
                openFileDialog1.Title = "Load Macro Setup";
                openFileDialog1.Filter = "Load Macro Setup Files (*.xml)|*.xml";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;

                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    // With a null XmlResolver, the reader does not resolve external DTDs or
                    // entities.
                    XmlTextReader openXML = new XmlTextReader(openFileDialog1.FileName);
                    openXML.XmlResolver = null;
                    // Positions the reader at the root, so the searches start inside it.
                    openXML.ReadToFollowing("MacroSetup");
                    HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastOpenMacroXMLDirectory);
                    if (IsFreqSweep())
                    {
                        // ReadToFollowing only searches forward and, on a miss, leaves the reader
                        // at the end of the file. So a missing element clears its box and restarts
                        // the reader.
                        isFound = openXML.ReadToFollowing("P1FlatnessPowerCal");
                        // ReadElementContentAsString also moves past the element, ready for the
                        // next search.
                        if (isFound) P1PowerCalTextBox.Text = openXML.ReadElementContentAsString();
                        else { RestartReader(ref openXML); P1PowerCalTextBox.Text = ""; }
                        isFound = openXML.ReadToFollowing("P2FlatnessPowerCal");
                        if (isFound) P2PowerCalTextBox.Text = openXML.ReadElementContentAsString();
                        else { RestartReader(ref openXML); P2PowerCalTextBox.Text = ""; }
                    }
                    else
                    {
                        
                        isFound = openXML.ReadToFollowing("P1LinearPowerCal");
                        if(isFound) P1PowerCalTextBox.Text = openXML.ReadElementContentAsString();
                        else { RestartReader(ref openXML); P1PowerCalTextBox.Text = ""; }
                        isFound = openXML.ReadToFollowing("P2LinearPowerCal");
                        if (isFound) P2PowerCalTextBox.Text = openXML.ReadElementContentAsString();
                        else { RestartReader(ref openXML); P2PowerCalTextBox.Text = ""; }
                    }

                    // A missing hardware cal element leaves its text box at its current value.
                    isFound = openXML.ReadToFollowing("ALCBase3739Cal");
                    if (isFound) ALCBaseCalTextBox.Text = openXML.ReadElementContentAsString();

                    isFound = openXML.ReadToFollowing("LO3739Cal");
                    if (isFound) LO3739SrcLevelCalTextBox.Text = openXML.ReadElementContentAsString();

                    isFound = openXML.ReadToFollowing("LOCal");
                    if (isFound) LOSrcLevelCalTextBox.Text = openXML.ReadElementContentAsString();
                    else { openXML.Close(); openXML = new XmlTextReader(openFileDialog1.FileName); openXML.XmlResolver = null; }

                    isFound = openXML.ReadToFollowing("SourceBreakFrequency");
                    if (isFound) SrcBreakPointFreqTextBox.Text = openXML.ReadElementContentAsString();
                    isFound = openXML.ReadToFollowing("ReceiverBreakFrequency");
                    if (isFound) RcvrBreakPointFreqTextBox.Text = openXML.ReadElementContentAsString();
                    isFound = openXML.ReadToFollowing("AutoIFCalOffInterval");
                    if (isFound) AutoIFCalOFFTextBox.Text = openXML.ReadElementContentAsString();
                    isFound = openXML.ReadToFollowing("PhaseLockDelay");
                    if (isFound) PhaseLockDelayTextBox.Text = openXML.ReadElementContentAsString();

                    // Reached only when every read succeeded; malformed XML throws into the catch
                    // and leaves retVal false.
                    retVal = true;
                    openXML.Close();
                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Error in load macro setup " + ex.Message);
                System.Windows.Forms.MessageBox.Show(this, "The specified file is invalid", "Recall Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (retVal) 
                { 
                    editP1UserPowerCal = P1PowerCalTextBox.Text;
                    editP2UserPowerCal = P2PowerCalTextBox.Text;
                    editALCBase3739Cal = ALCBaseCalTextBox.Text;
                    editLO3739Cal = LO3739SrcLevelCalTextBox.Text;
                    editLOCal = LOSrcLevelCalTextBox.Text;
                    editSrcBreakFreq = SrcBreakPointFreqTextBox.Text;
                    editRcvrBreakFreq = RcvrBreakPointFreqTextBox.Text;
                    editAutoIFCalInterval = AutoIFCalOFFTextBox.Text;
                    editPhaseLockDelay = PhaseLockDelayTextBox.Text;
                }
                else 
                {
                    P1PowerCalTextBox.Text = editP1UserPowerCal;
                    P2PowerCalTextBox.Text = editP2UserPowerCal;
                    ALCBaseCalTextBox.Text = editALCBase3739Cal;
                    LO3739SrcLevelCalTextBox.Text = editLO3739Cal;
                    LOSrcLevelCalTextBox.Text = editLOCal;
                    SrcBreakPointFreqTextBox.Text = editSrcBreakFreq;
                    RcvrBreakPointFreqTextBox.Text = editRcvrBreakFreq;
                    AutoIFCalOFFTextBox.Text = editAutoIFCalInterval;
                    PhaseLockDelayTextBox.Text = editPhaseLockDelay;
                }
            }
        }

        /// <summary>
        /// Hides both error labels of every cal row.
        /// </summary>
        private void ErrorMessagesDisable()
        {
            ALCBaseCalErrLabel1.Visible = false;
            LO3739SrcLevelErrLabel1.Visible = false;
            LOSrcLevelErrLabel1.Visible = false;
            P1PowerCalErrLabel1.Visible = false;
            P2PowerCalErrLabel1.Visible = false;

            ALCBaseCalErrLabel2.Visible = false;
            LO3739SrcLevelErrLabel2.Visible = false;
            LOSrcLevelErrLabel2.Visible = false;
            P1PowerCalErrLabel2.Visible = false;
            P2PowerCalErrLabel2.Visible = false;
        }

        /// <summary>
        /// Writes the break frequencies and the auto IF cal settings into SolriFen.exe.config under
        /// StartupPath. The group box notes that these take effect only after a relaunch. Any
        /// error, such as a missing or read-only config, is ignored.
        /// </summary>
        private void UpdateHardwareConfigurationVariables()
        {
            // No separator is added between StartupPath and the file name.
            string file = StartupPath + "SolriFen.exe.config";
            XmlDocument xdoc = new XmlDocument();

            // The text boxes are reset from the fields before the write, so they show the values
            // being written.
            SrcBreakPointFreqTextBox.Text = editSrcBreakFreq;
            RcvrBreakPointFreqTextBox.Text = editRcvrBreakFreq;
            if (editAutoIFCalInterval == "0") 
            { 
                editAutoIFCalInterval = "OFF"; 
            }
            AutoIFCalOFFTextBox.Text = editAutoIFCalInterval;

            Thread.Sleep(1);

            try
            {
                xdoc.Load(file);
                // Each setting element holds its value in its first child, whose text is replaced.
                XmlNodeList nodeList = xdoc.SelectNodes("/configuration/applicationSettings/SolriFen.Properties.Settings/setting");
                foreach (XmlElement node in nodeList)
                {
                    if (node.GetAttribute("name") == "CondorBreakPointFreq")
                    {
                        node.FirstChild.InnerText = editSrcBreakFreq;
                    }
                    else if (node.GetAttribute("name") == "CondorReceiverPointFreq")
                    {
                        node.FirstChild.InnerText = editRcvrBreakFreq;
                    }
                    else if (node.GetAttribute("name") == "AutoIFCalTurnOffInterval")
                    {
                        node.FirstChild.InnerText = editAutoIFCalInterval;
                    }
                    else if (node.GetAttribute("name") == "AutoIFCalTurnOff")
                    {
                        // "OFF" or "0" turns the timed IF cal off, and any other text turns it on;
                        // for example "30" writes True with an interval of "30".
                        if ((editAutoIFCalInterval == "0") || (editAutoIFCalInterval == "OFF")) 
                            node.FirstChild.InnerText = "False";
                        else
                            node.FirstChild.InnerText = "True";
                    }
                }
                xdoc.Save(file);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Applies the pending set in a fixed order: the Port 1 cal, a 1 s pause, the Port 2 cal,
        /// ALC base, 3739 LO and LO, then the config file, then the phase lock delay unless it is
        /// "OFF" or empty. Each load handler first resets its box from the edit field, so what is
        /// applied is the last value typed, browsed or recalled. A failed load shows its label and
        /// the later steps still run.
        /// </summary>
        private void ApplySetupButton_Click(object sender, EventArgs e)
        {
            try
            {
                ErrorMessagesDisable();
                P1PowerCalLoadButton_Click(sender, e);
                Thread.Sleep(1000);
                P2PowerCalLoadButton_Click(sender, e);
                ALCBaseLoadButton_Click(sender, e);
                LO3739SrcLoadButton_Click(sender, e);
                LOSrcLoadButton_Click(sender, e);
                UpdateHardwareConfigurationVariables();
                if((editPhaseLockDelay != "OFF") && (editPhaseLockDelay != "")) PhaseLockDelayLoad();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in Applying New Macro " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Button Click

        #region Leave Events

        /// <summary>
        /// Each Leave handler copies its text box into the matching edit field, which is how typed
        /// paths reach Load, Save and Apply.
        /// </summary>
        private void ALCBaseCalTextBox_Leave(object sender, EventArgs e)
        {
            editALCBase3739Cal = ALCBaseCalTextBox.Text;
        }
        private void LO3739SrcLevelCalTextBox_Leave(object sender, EventArgs e)
        {
            editLO3739Cal = LO3739SrcLevelCalTextBox.Text;
        }
        private void LOSrcLevelCalTextBox_Leave(object sender, EventArgs e)
        {
            editLOCal = LOSrcLevelCalTextBox.Text;
        }
        private void P1PowerCalTextBox_Leave(object sender, EventArgs e)
        {
            editP1UserPowerCal = P1PowerCalTextBox.Text;
        }
        private void P2PowerCalTextBox_Leave(object sender, EventArgs e)
        {
            editP2UserPowerCal = P2PowerCalTextBox.Text;
        }
        #endregion Leave Events

        #endregion Private Methods

        #region Members
        private System.Windows.Forms.TextBox P2PowerCalTextBox;
        private System.Windows.Forms.TextBox P1PowerCalTextBox;
        private System.Windows.Forms.Button P1PowerCalBrowseBtn;
        private System.Windows.Forms.GroupBox userPowerCalGroupBox;
        private System.Windows.Forms.Label Port2PowerCallabel;
        private System.Windows.Forms.Label Port1PowerCallabel;
        private System.Windows.Forms.Button P2PowerCalBrowseButton;
        private System.Windows.Forms.GroupBox HW3739CalGroupBox;
        private System.Windows.Forms.Button LO3739SrcBrowseButton;
        private System.Windows.Forms.Label LO3739SrcCalLabel;
        private System.Windows.Forms.Label ALCBaseCalLabel;
        private System.Windows.Forms.TextBox ALCBaseCalTextBox;
        private System.Windows.Forms.Button ALCBaseBrowseButton;
        private System.Windows.Forms.TextBox LO3739SrcLevelCalTextBox;
        private System.Windows.Forms.GroupBox HWCfgGroupBox;
        private System.Windows.Forms.Label RcvrBreakFreqLabel;
        private System.Windows.Forms.Label SrcBreakFreqLabel;
        private System.Windows.Forms.Label AutoIFCalOFFLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RecallSetupButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button ApplySetupButton;
        private System.Windows.Forms.Button SaveSetupButton;
        private System.Windows.Forms.GroupBox PhaseLockDelayGroupBox;
        /// <summary>
        /// The two port dialogs are separate objects. Their filter and start folder are set again
        /// on every browse.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileP1PowerCalDialog;
        private System.Windows.Forms.OpenFileDialog openFileP2PowerCalDialog;
        private System.Windows.Forms.OpenFileDialog openFileALCBaseCalDialog;
        private System.Windows.Forms.OpenFileDialog openFileLOSrcLevelCalDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// These four numeric boxes share numericEntries_Leave_Generic for their Leave event.
        /// </summary>
        private SolriFen.MainTextBoxComponents.NumericTextBox AutoIFCalOFFTextBox;
        private SolriFen.MainTextBoxComponents.NumericTextBox RcvrBreakPointFreqTextBox;
        private SolriFen.MainTextBoxComponents.NumericTextBox SrcBreakPointFreqTextBox;
        private System.Windows.Forms.Label ALCBaseCalErrLabel1;
        private System.Windows.Forms.Label LO3739SrcLevelErrLabel1;
        private System.Windows.Forms.Label P2PowerCalErrLabel1;
        private System.Windows.Forms.Label P1PowerCalErrLabel1;
        private SolriFen.MainTextBoxComponents.NumericTextBox PhaseLockDelayTextBox;
        private System.Windows.Forms.Button P1PowerCalLoadButton;
        private System.Windows.Forms.Button LO3739SrcLoadButton;
        private System.Windows.Forms.Button ALCBaseLoadButton;
        private System.Windows.Forms.Button P2PowerCalLoadButton;
        private System.Windows.Forms.Button CurrentSetupButton;
        private System.Windows.Forms.GroupBox SetupGroupBox;
        private System.Windows.Forms.Label P1PowerCalErrLabel2;
        private System.Windows.Forms.Label P2PowerCalErrLabel2;
        private System.Windows.Forms.Label ALCBaseCalErrLabel2;
        private System.Windows.Forms.Label LO3739SrcLevelErrLabel2;
        private System.Windows.Forms.Label P2OnOffLabel;
        private System.Windows.Forms.Label P1OnOffLabel;
        private System.Windows.Forms.GroupBox HWCalGroupBox;
        private System.Windows.Forms.Label LOSrcLevelErrLabel2;
        private System.Windows.Forms.Button LOSrcLoadButton;
        private System.Windows.Forms.Label LOSrcLevelErrLabel1;
        private System.Windows.Forms.Button LOSrcBrowseButton;
        private System.Windows.Forms.Label LOSrcCalLabel;
        private System.Windows.Forms.TextBox LOSrcLevelCalTextBox;

        /// <summary>
        /// Designer container; it is disposed together with the dialog.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base class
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.P1PowerCalTextBox = new System.Windows.Forms.TextBox();
            this.P2PowerCalTextBox = new System.Windows.Forms.TextBox();
            this.P1PowerCalBrowseBtn = new System.Windows.Forms.Button();
            this.userPowerCalGroupBox = new System.Windows.Forms.GroupBox();
            this.P2OnOffLabel = new System.Windows.Forms.Label();
            this.P1OnOffLabel = new System.Windows.Forms.Label();
            this.P2PowerCalErrLabel2 = new System.Windows.Forms.Label();
            this.P1PowerCalErrLabel2 = new System.Windows.Forms.Label();
            this.P2PowerCalLoadButton = new System.Windows.Forms.Button();
            this.P1PowerCalLoadButton = new System.Windows.Forms.Button();
            this.P2PowerCalErrLabel1 = new System.Windows.Forms.Label();
            this.P1PowerCalErrLabel1 = new System.Windows.Forms.Label();
            this.P2PowerCalBrowseButton = new System.Windows.Forms.Button();
            this.Port2PowerCallabel = new System.Windows.Forms.Label();
            this.Port1PowerCallabel = new System.Windows.Forms.Label();
            this.HW3739CalGroupBox = new System.Windows.Forms.GroupBox();
            this.LO3739SrcLevelErrLabel2 = new System.Windows.Forms.Label();
            this.ALCBaseCalErrLabel2 = new System.Windows.Forms.Label();
            this.LO3739SrcLoadButton = new System.Windows.Forms.Button();
            this.ALCBaseLoadButton = new System.Windows.Forms.Button();
            this.ALCBaseCalErrLabel1 = new System.Windows.Forms.Label();
            this.LO3739SrcLevelErrLabel1 = new System.Windows.Forms.Label();
            this.LO3739SrcBrowseButton = new System.Windows.Forms.Button();
            this.LO3739SrcCalLabel = new System.Windows.Forms.Label();
            this.ALCBaseCalLabel = new System.Windows.Forms.Label();
            this.ALCBaseCalTextBox = new System.Windows.Forms.TextBox();
            this.ALCBaseBrowseButton = new System.Windows.Forms.Button();
            this.LO3739SrcLevelCalTextBox = new System.Windows.Forms.TextBox();
            this.HWCfgGroupBox = new System.Windows.Forms.GroupBox();
            this.AutoIFCalOFFTextBox = new SolriFen.MainTextBoxComponents.NumericTextBox();
            this.RcvrBreakPointFreqTextBox = new SolriFen.MainTextBoxComponents.NumericTextBox();
            this.SrcBreakPointFreqTextBox = new SolriFen.MainTextBoxComponents.NumericTextBox();
            this.AutoIFCalOFFLabel = new System.Windows.Forms.Label();
            this.RcvrBreakFreqLabel = new System.Windows.Forms.Label();
            this.SrcBreakFreqLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SaveSetupButton = new System.Windows.Forms.Button();
            this.ApplySetupButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.RecallSetupButton = new System.Windows.Forms.Button();
            this.PhaseLockDelayGroupBox = new System.Windows.Forms.GroupBox();
            this.PhaseLockDelayTextBox = new SolriFen.MainTextBoxComponents.NumericTextBox();
            this.openFileP1PowerCalDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileP2PowerCalDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileALCBaseCalDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileLOSrcLevelCalDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.CurrentSetupButton = new System.Windows.Forms.Button();
            this.SetupGroupBox = new System.Windows.Forms.GroupBox();
            this.HWCalGroupBox = new System.Windows.Forms.GroupBox();
            this.LOSrcLevelErrLabel2 = new System.Windows.Forms.Label();
            this.LOSrcLoadButton = new System.Windows.Forms.Button();
            this.LOSrcLevelErrLabel1 = new System.Windows.Forms.Label();
            this.LOSrcBrowseButton = new System.Windows.Forms.Button();
            this.LOSrcCalLabel = new System.Windows.Forms.Label();
            this.LOSrcLevelCalTextBox = new System.Windows.Forms.TextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.userPowerCalGroupBox.SuspendLayout();
            this.HW3739CalGroupBox.SuspendLayout();
            this.HWCfgGroupBox.SuspendLayout();
            this.PhaseLockDelayGroupBox.SuspendLayout();
            this.SetupGroupBox.SuspendLayout();
            this.HWCalGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.HWCalGroupBox);
            this.scrollablePanel.Controls.Add(this.SetupGroupBox);
            this.scrollablePanel.Controls.Add(this.PhaseLockDelayGroupBox);
            this.scrollablePanel.Controls.Add(this.CloseButton);
            this.scrollablePanel.Controls.Add(this.ApplySetupButton);
            this.scrollablePanel.Controls.Add(this.HWCfgGroupBox);
            this.scrollablePanel.Controls.Add(this.HW3739CalGroupBox);
            this.scrollablePanel.Controls.Add(this.userPowerCalGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(573, 522);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(573, 522);
            this.toolStripContainer.Size = new System.Drawing.Size(573, 522);
            // 
            // P1PowerCalTextBox
            // 
            this.P1PowerCalTextBox.Location = new System.Drawing.Point(96, 30);
            this.P1PowerCalTextBox.Name = "P1PowerCalTextBox";
            this.P1PowerCalTextBox.Size = new System.Drawing.Size(190, 20);
            this.P1PowerCalTextBox.TabIndex = 0;
            this.P1PowerCalTextBox.TabStop = false;
            this.P1PowerCalTextBox.Leave += new System.EventHandler(this.P1PowerCalTextBox_Leave);
            // 
            // P2PowerCalTextBox
            // 
            this.P2PowerCalTextBox.Location = new System.Drawing.Point(96, 65);
            this.P2PowerCalTextBox.Name = "P2PowerCalTextBox";
            this.P2PowerCalTextBox.Size = new System.Drawing.Size(190, 20);
            this.P2PowerCalTextBox.TabIndex = 1;
            this.P2PowerCalTextBox.TabStop = false;
            this.P2PowerCalTextBox.Leave += new System.EventHandler(this.P2PowerCalTextBox_Leave);
            // 
            // P1PowerCalBrowseBtn
            // 
            this.P1PowerCalBrowseBtn.Location = new System.Drawing.Point(297, 27);
            this.P1PowerCalBrowseBtn.Name = "P1PowerCalBrowseBtn";
            this.P1PowerCalBrowseBtn.Size = new System.Drawing.Size(90, 25);
            this.P1PowerCalBrowseBtn.TabIndex = 2;
            this.P1PowerCalBrowseBtn.Text = "Browse";
            this.P1PowerCalBrowseBtn.UseVisualStyleBackColor = true;
            this.P1PowerCalBrowseBtn.Click += new System.EventHandler(this.P1PowerCalBrowseButton_Click);
            // 
            // userPowerCalGroupBox
            // 
            this.userPowerCalGroupBox.Controls.Add(this.P2OnOffLabel);
            this.userPowerCalGroupBox.Controls.Add(this.P1OnOffLabel);
            this.userPowerCalGroupBox.Controls.Add(this.P2PowerCalErrLabel2);
            this.userPowerCalGroupBox.Controls.Add(this.P1PowerCalErrLabel2);
            this.userPowerCalGroupBox.Controls.Add(this.P2PowerCalLoadButton);
            this.userPowerCalGroupBox.Controls.Add(this.P1PowerCalLoadButton);
            this.userPowerCalGroupBox.Controls.Add(this.P2PowerCalErrLabel1);
            this.userPowerCalGroupBox.Controls.Add(this.P1PowerCalErrLabel1);
            this.userPowerCalGroupBox.Controls.Add(this.P2PowerCalBrowseButton);
            this.userPowerCalGroupBox.Controls.Add(this.Port2PowerCallabel);
            this.userPowerCalGroupBox.Controls.Add(this.Port1PowerCallabel);
            this.userPowerCalGroupBox.Controls.Add(this.P1PowerCalTextBox);
            this.userPowerCalGroupBox.Controls.Add(this.P1PowerCalBrowseBtn);
            this.userPowerCalGroupBox.Controls.Add(this.P2PowerCalTextBox);
            this.userPowerCalGroupBox.Location = new System.Drawing.Point(30, 9);
            this.userPowerCalGroupBox.Name = "userPowerCalGroupBox";
            this.userPowerCalGroupBox.Size = new System.Drawing.Size(511, 100);
            this.userPowerCalGroupBox.TabIndex = 3;
            this.userPowerCalGroupBox.TabStop = false;
            this.userPowerCalGroupBox.Text = "User Power Cals";
            // 
            // P2OnOffLabel
            // 
            this.P2OnOffLabel.AutoSize = true;
            this.P2OnOffLabel.Location = new System.Drawing.Point(51, 69);
            this.P2OnOffLabel.Name = "P2OnOffLabel";
            this.P2OnOffLabel.Size = new System.Drawing.Size(39, 13);
            this.P2OnOffLabel.TabIndex = 13;
            this.P2OnOffLabel.Text = "( OFF )";
            // 
            // P1OnOffLabel
            // 
            this.P1OnOffLabel.AutoSize = true;
            this.P1OnOffLabel.Location = new System.Drawing.Point(51, 33);
            this.P1OnOffLabel.Name = "P1OnOffLabel";
            this.P1OnOffLabel.Size = new System.Drawing.Size(39, 13);
            this.P1OnOffLabel.TabIndex = 12;
            this.P1OnOffLabel.Text = "( OFF )";
            // 
            // P2PowerCalErrLabel2
            // 
            this.P2PowerCalErrLabel2.AutoSize = true;
            this.P2PowerCalErrLabel2.ForeColor = System.Drawing.Color.Red;
            this.P2PowerCalErrLabel2.Location = new System.Drawing.Point(118, 51);
            this.P2PowerCalErrLabel2.Name = "P2PowerCalErrLabel2";
            this.P2PowerCalErrLabel2.Size = new System.Drawing.Size(171, 13);
            this.P2PowerCalErrLabel2.TabIndex = 11;
            this.P2PowerCalErrLabel2.Text = "Please enter a valid file name/path";
            // 
            // P1PowerCalErrLabel2
            // 
            this.P1PowerCalErrLabel2.AutoSize = true;
            this.P1PowerCalErrLabel2.ForeColor = System.Drawing.Color.Red;
            this.P1PowerCalErrLabel2.Location = new System.Drawing.Point(118, 14);
            this.P1PowerCalErrLabel2.Name = "P1PowerCalErrLabel2";
            this.P1PowerCalErrLabel2.Size = new System.Drawing.Size(171, 13);
            this.P1PowerCalErrLabel2.TabIndex = 10;
            this.P1PowerCalErrLabel2.Text = "Please enter a valid file name/path";
            // 
            // P2PowerCalLoadButton
            // 
            this.P2PowerCalLoadButton.Location = new System.Drawing.Point(405, 61);
            this.P2PowerCalLoadButton.Name = "P2PowerCalLoadButton";
            this.P2PowerCalLoadButton.Size = new System.Drawing.Size(90, 25);
            this.P2PowerCalLoadButton.TabIndex = 9;
            this.P2PowerCalLoadButton.Text = "Load";
            this.P2PowerCalLoadButton.UseVisualStyleBackColor = true;
            this.P2PowerCalLoadButton.Click += new System.EventHandler(this.P2PowerCalLoadButton_Click);
            // 
            // P1PowerCalLoadButton
            // 
            this.P1PowerCalLoadButton.Location = new System.Drawing.Point(405, 27);
            this.P1PowerCalLoadButton.Name = "P1PowerCalLoadButton";
            this.P1PowerCalLoadButton.Size = new System.Drawing.Size(90, 25);
            this.P1PowerCalLoadButton.TabIndex = 8;
            this.P1PowerCalLoadButton.Text = "Load";
            this.P1PowerCalLoadButton.UseVisualStyleBackColor = true;
            this.P1PowerCalLoadButton.Click += new System.EventHandler(this.P1PowerCalLoadButton_Click);
            // 
            // P2PowerCalErrLabel1
            // 
            this.P2PowerCalErrLabel1.AutoSize = true;
            this.P2PowerCalErrLabel1.ForeColor = System.Drawing.Color.Red;
            this.P2PowerCalErrLabel1.Location = new System.Drawing.Point(196, 51);
            this.P2PowerCalErrLabel1.Name = "P2PowerCalErrLabel1";
            this.P2PowerCalErrLabel1.Size = new System.Drawing.Size(93, 13);
            this.P2PowerCalErrLabel1.TabIndex = 7;
            this.P2PowerCalErrLabel1.Text = "The file load failed";
            // 
            // P1PowerCalErrLabel1
            // 
            this.P1PowerCalErrLabel1.AutoSize = true;
            this.P1PowerCalErrLabel1.ForeColor = System.Drawing.Color.Red;
            this.P1PowerCalErrLabel1.Location = new System.Drawing.Point(196, 14);
            this.P1PowerCalErrLabel1.Name = "P1PowerCalErrLabel1";
            this.P1PowerCalErrLabel1.Size = new System.Drawing.Size(93, 13);
            this.P1PowerCalErrLabel1.TabIndex = 6;
            this.P1PowerCalErrLabel1.Text = "The file load failed";
            // 
            // P2PowerCalBrowseButton
            // 
            this.P2PowerCalBrowseButton.Location = new System.Drawing.Point(297, 61);
            this.P2PowerCalBrowseButton.Name = "P2PowerCalBrowseButton";
            this.P2PowerCalBrowseButton.Size = new System.Drawing.Size(90, 25);
            this.P2PowerCalBrowseButton.TabIndex = 5;
            this.P2PowerCalBrowseButton.Text = "Browse";
            this.P2PowerCalBrowseButton.UseVisualStyleBackColor = true;
            this.P2PowerCalBrowseButton.Click += new System.EventHandler(this.P2PowerCalBrowseButton_Click);
            // 
            // Port2PowerCallabel
            // 
            this.Port2PowerCallabel.AutoSize = true;
            this.Port2PowerCallabel.Location = new System.Drawing.Point(19, 69);
            this.Port2PowerCallabel.Name = "Port2PowerCallabel";
            this.Port2PowerCallabel.Size = new System.Drawing.Size(35, 13);
            this.Port2PowerCallabel.TabIndex = 4;
            this.Port2PowerCallabel.Text = "Port 2";
            // 
            // Port1PowerCallabel
            // 
            this.Port1PowerCallabel.AutoSize = true;
            this.Port1PowerCallabel.Location = new System.Drawing.Point(19, 33);
            this.Port1PowerCallabel.Name = "Port1PowerCallabel";
            this.Port1PowerCallabel.Size = new System.Drawing.Size(35, 13);
            this.Port1PowerCallabel.TabIndex = 3;
            this.Port1PowerCallabel.Text = "Port 1";
            // 
            // HW3739CalGroupBox
            // 
            this.HW3739CalGroupBox.Controls.Add(this.LO3739SrcLevelErrLabel2);
            this.HW3739CalGroupBox.Controls.Add(this.ALCBaseCalErrLabel2);
            this.HW3739CalGroupBox.Controls.Add(this.LO3739SrcLoadButton);
            this.HW3739CalGroupBox.Controls.Add(this.ALCBaseLoadButton);
            this.HW3739CalGroupBox.Controls.Add(this.ALCBaseCalErrLabel1);
            this.HW3739CalGroupBox.Controls.Add(this.LO3739SrcLevelErrLabel1);
            this.HW3739CalGroupBox.Controls.Add(this.LO3739SrcBrowseButton);
            this.HW3739CalGroupBox.Controls.Add(this.LO3739SrcCalLabel);
            this.HW3739CalGroupBox.Controls.Add(this.ALCBaseCalLabel);
            this.HW3739CalGroupBox.Controls.Add(this.ALCBaseCalTextBox);
            this.HW3739CalGroupBox.Controls.Add(this.ALCBaseBrowseButton);
            this.HW3739CalGroupBox.Controls.Add(this.LO3739SrcLevelCalTextBox);
            this.HW3739CalGroupBox.Location = new System.Drawing.Point(30, 114);
            this.HW3739CalGroupBox.Name = "HW3739CalGroupBox";
            this.HW3739CalGroupBox.Size = new System.Drawing.Size(511, 100);
            this.HW3739CalGroupBox.TabIndex = 6;
            this.HW3739CalGroupBox.TabStop = false;
            this.HW3739CalGroupBox.Text = "3739 Hardware Cals ";
            // 
            // LO3739SrcLevelErrLabel2
            // 
            this.LO3739SrcLevelErrLabel2.AutoSize = true;
            this.LO3739SrcLevelErrLabel2.ForeColor = System.Drawing.Color.Red;
            this.LO3739SrcLevelErrLabel2.Location = new System.Drawing.Point(116, 50);
            this.LO3739SrcLevelErrLabel2.Name = "LO3739SrcLevelErrLabel2";
            this.LO3739SrcLevelErrLabel2.Size = new System.Drawing.Size(171, 13);
            this.LO3739SrcLevelErrLabel2.TabIndex = 13;
            this.LO3739SrcLevelErrLabel2.Text = "Please enter a valid file name/path";
            // 
            // ALCBaseCalErrLabel2
            // 
            this.ALCBaseCalErrLabel2.AutoSize = true;
            this.ALCBaseCalErrLabel2.ForeColor = System.Drawing.Color.Red;
            this.ALCBaseCalErrLabel2.Location = new System.Drawing.Point(116, 14);
            this.ALCBaseCalErrLabel2.Name = "ALCBaseCalErrLabel2";
            this.ALCBaseCalErrLabel2.Size = new System.Drawing.Size(171, 13);
            this.ALCBaseCalErrLabel2.TabIndex = 12;
            this.ALCBaseCalErrLabel2.Text = "Please enter a valid file name/path";
            // 
            // LO3739SrcLoadButton
            // 
            this.LO3739SrcLoadButton.Location = new System.Drawing.Point(405, 61);
            this.LO3739SrcLoadButton.Name = "LO3739SrcLoadButton";
            this.LO3739SrcLoadButton.Size = new System.Drawing.Size(90, 25);
            this.LO3739SrcLoadButton.TabIndex = 11;
            this.LO3739SrcLoadButton.Text = "Load";
            this.LO3739SrcLoadButton.UseVisualStyleBackColor = true;
            this.LO3739SrcLoadButton.Click += new System.EventHandler(this.LO3739SrcLoadButton_Click);
            // 
            // ALCBaseLoadButton
            // 
            this.ALCBaseLoadButton.Location = new System.Drawing.Point(405, 27);
            this.ALCBaseLoadButton.Name = "ALCBaseLoadButton";
            this.ALCBaseLoadButton.Size = new System.Drawing.Size(90, 25);
            this.ALCBaseLoadButton.TabIndex = 10;
            this.ALCBaseLoadButton.Text = "Load";
            this.ALCBaseLoadButton.UseVisualStyleBackColor = true;
            this.ALCBaseLoadButton.Click += new System.EventHandler(this.ALCBaseLoadButton_Click);
            // 
            // ALCBaseCalErrLabel1
            // 
            this.ALCBaseCalErrLabel1.AutoSize = true;
            this.ALCBaseCalErrLabel1.ForeColor = System.Drawing.Color.Red;
            this.ALCBaseCalErrLabel1.Location = new System.Drawing.Point(193, 14);
            this.ALCBaseCalErrLabel1.Name = "ALCBaseCalErrLabel1";
            this.ALCBaseCalErrLabel1.Size = new System.Drawing.Size(93, 13);
            this.ALCBaseCalErrLabel1.TabIndex = 8;
            this.ALCBaseCalErrLabel1.Text = "The file load failed";
            // 
            // LO3739SrcLevelErrLabel1
            // 
            this.LO3739SrcLevelErrLabel1.AutoSize = true;
            this.LO3739SrcLevelErrLabel1.ForeColor = System.Drawing.Color.Red;
            this.LO3739SrcLevelErrLabel1.Location = new System.Drawing.Point(193, 50);
            this.LO3739SrcLevelErrLabel1.Name = "LO3739SrcLevelErrLabel1";
            this.LO3739SrcLevelErrLabel1.Size = new System.Drawing.Size(93, 13);
            this.LO3739SrcLevelErrLabel1.TabIndex = 9;
            this.LO3739SrcLevelErrLabel1.Text = "The file load failed";
            // 
            // LO3739SrcBrowseButton
            // 
            this.LO3739SrcBrowseButton.Location = new System.Drawing.Point(295, 61);
            this.LO3739SrcBrowseButton.Name = "LO3739SrcBrowseButton";
            this.LO3739SrcBrowseButton.Size = new System.Drawing.Size(90, 25);
            this.LO3739SrcBrowseButton.TabIndex = 5;
            this.LO3739SrcBrowseButton.Text = "Browse";
            this.LO3739SrcBrowseButton.UseVisualStyleBackColor = true;
            this.LO3739SrcBrowseButton.Click += new System.EventHandler(this.LO3739SrcBrowseButton_Click);
            // 
            // LO3739SrcCalLabel
            // 
            this.LO3739SrcCalLabel.AutoSize = true;
            this.LO3739SrcCalLabel.Location = new System.Drawing.Point(17, 69);
            this.LO3739SrcCalLabel.Name = "LO3739SrcCalLabel";
            this.LO3739SrcCalLabel.Size = new System.Drawing.Size(69, 13);
            this.LO3739SrcCalLabel.TabIndex = 4;
            this.LO3739SrcCalLabel.Text = "LO Src Level";
            // 
            // ALCBaseCalLabel
            // 
            this.ALCBaseCalLabel.AutoSize = true;
            this.ALCBaseCalLabel.Location = new System.Drawing.Point(32, 31);
            this.ALCBaseCalLabel.Name = "ALCBaseCalLabel";
            this.ALCBaseCalLabel.Size = new System.Drawing.Size(54, 13);
            this.ALCBaseCalLabel.TabIndex = 3;
            this.ALCBaseCalLabel.Text = "ALC Base";
            // 
            // ALCBaseCalTextBox
            // 
            this.ALCBaseCalTextBox.Location = new System.Drawing.Point(94, 28);
            this.ALCBaseCalTextBox.Name = "ALCBaseCalTextBox";
            this.ALCBaseCalTextBox.Size = new System.Drawing.Size(190, 20);
            this.ALCBaseCalTextBox.TabIndex = 0;
            this.ALCBaseCalTextBox.TabStop = false;
            this.ALCBaseCalTextBox.Leave += new System.EventHandler(this.ALCBaseCalTextBox_Leave);
            // 
            // ALCBaseBrowseButton
            // 
            this.ALCBaseBrowseButton.Location = new System.Drawing.Point(295, 27);
            this.ALCBaseBrowseButton.Name = "ALCBaseBrowseButton";
            this.ALCBaseBrowseButton.Size = new System.Drawing.Size(90, 25);
            this.ALCBaseBrowseButton.TabIndex = 2;
            this.ALCBaseBrowseButton.Text = "Browse";
            this.ALCBaseBrowseButton.UseVisualStyleBackColor = true;
            this.ALCBaseBrowseButton.Click += new System.EventHandler(this.ALCBaseBrowseButton_Click);
            // 
            // LO3739SrcLevelCalTextBox
            // 
            this.LO3739SrcLevelCalTextBox.Location = new System.Drawing.Point(94, 64);
            this.LO3739SrcLevelCalTextBox.Name = "LO3739SrcLevelCalTextBox";
            this.LO3739SrcLevelCalTextBox.Size = new System.Drawing.Size(190, 20);
            this.LO3739SrcLevelCalTextBox.TabIndex = 1;
            this.LO3739SrcLevelCalTextBox.TabStop = false;
            this.LO3739SrcLevelCalTextBox.Leave += new System.EventHandler(this.LO3739SrcLevelCalTextBox_Leave);
            // 
            // HWCfgGroupBox
            // 
            this.HWCfgGroupBox.Controls.Add(this.AutoIFCalOFFTextBox);
            this.HWCfgGroupBox.Controls.Add(this.RcvrBreakPointFreqTextBox);
            this.HWCfgGroupBox.Controls.Add(this.SrcBreakPointFreqTextBox);
            this.HWCfgGroupBox.Controls.Add(this.AutoIFCalOFFLabel);
            this.HWCfgGroupBox.Controls.Add(this.RcvrBreakFreqLabel);
            this.HWCfgGroupBox.Controls.Add(this.SrcBreakFreqLabel);
            this.HWCfgGroupBox.Location = new System.Drawing.Point(30, 287);
            this.HWCfgGroupBox.Name = "HWCfgGroupBox";
            this.HWCfgGroupBox.Size = new System.Drawing.Size(387, 125);
            this.HWCfgGroupBox.TabIndex = 7;
            this.HWCfgGroupBox.TabStop = false;
            this.HWCfgGroupBox.Text = "Hardware Configuration (* Require Re-Launch)";
            // 
            // AutoIFCalOFFTextBox
            // 
            this.AutoIFCalOFFTextBox.CurrentKey = '\0';
            this.AutoIFCalOFFTextBox.CurrentKeyType = SolriFen.GUIEnum.TextBoxKeyType.None;
            this.AutoIFCalOFFTextBox.Location = new System.Drawing.Point(238, 88);
            this.AutoIFCalOFFTextBox.Name = "AutoIFCalOFFTextBox";
            this.AutoIFCalOFFTextBox.Size = new System.Drawing.Size(100, 20);
            this.AutoIFCalOFFTextBox.TabIndex = 9;
            this.AutoIFCalOFFTextBox.TabStop = false;
            this.AutoIFCalOFFTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AutoIFCalOFFTextBox.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // RcvrBreakPointFreqTextBox
            // 
            this.RcvrBreakPointFreqTextBox.CurrentKey = '\0';
            this.RcvrBreakPointFreqTextBox.CurrentKeyType = SolriFen.GUIEnum.TextBoxKeyType.None;
            this.RcvrBreakPointFreqTextBox.Location = new System.Drawing.Point(238, 59);
            this.RcvrBreakPointFreqTextBox.Name = "RcvrBreakPointFreqTextBox";
            this.RcvrBreakPointFreqTextBox.Size = new System.Drawing.Size(100, 20);
            this.RcvrBreakPointFreqTextBox.TabIndex = 8;
            this.RcvrBreakPointFreqTextBox.TabStop = false;
            this.RcvrBreakPointFreqTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RcvrBreakPointFreqTextBox.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // SrcBreakPointFreqTextBox
            // 
            this.SrcBreakPointFreqTextBox.CurrentKey = '\0';
            this.SrcBreakPointFreqTextBox.CurrentKeyType = SolriFen.GUIEnum.TextBoxKeyType.None;
            this.SrcBreakPointFreqTextBox.Location = new System.Drawing.Point(238, 30);
            this.SrcBreakPointFreqTextBox.Name = "SrcBreakPointFreqTextBox";
            this.SrcBreakPointFreqTextBox.Size = new System.Drawing.Size(100, 20);
            this.SrcBreakPointFreqTextBox.TabIndex = 7;
            this.SrcBreakPointFreqTextBox.TabStop = false;
            this.SrcBreakPointFreqTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SrcBreakPointFreqTextBox.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // AutoIFCalOFFLabel
            // 
            this.AutoIFCalOFFLabel.AutoSize = true;
            this.AutoIFCalOFFLabel.Location = new System.Drawing.Point(105, 91);
            this.AutoIFCalOFFLabel.Name = "AutoIFCalOFFLabel";
            this.AutoIFCalOFFLabel.Size = new System.Drawing.Size(113, 13);
            this.AutoIFCalOFFLabel.TabIndex = 6;
            this.AutoIFCalOFFLabel.Text = "Auto IF Cal OFF ( min )";
            // 
            // RcvrBreakFreqLabel
            // 
            this.RcvrBreakFreqLabel.AutoSize = true;
            this.RcvrBreakFreqLabel.Location = new System.Drawing.Point(48, 62);
            this.RcvrBreakFreqLabel.Name = "RcvrBreakFreqLabel";
            this.RcvrBreakFreqLabel.Size = new System.Drawing.Size(170, 13);
            this.RcvrBreakFreqLabel.TabIndex = 4;
            this.RcvrBreakFreqLabel.Text = "Receiver Break Frequency ( GHz )";
            // 
            // SrcBreakFreqLabel
            // 
            this.SrcBreakFreqLabel.AutoSize = true;
            this.SrcBreakFreqLabel.Location = new System.Drawing.Point(56, 31);
            this.SrcBreakFreqLabel.Name = "SrcBreakFreqLabel";
            this.SrcBreakFreqLabel.Size = new System.Drawing.Size(161, 13);
            this.SrcBreakFreqLabel.TabIndex = 3;
            this.SrcBreakFreqLabel.Text = "Source Break Frequency ( GHz )";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(96, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Phase Lock Delay ( ms )";
            // 
            // SaveSetupButton
            // 
            this.SaveSetupButton.Location = new System.Drawing.Point(14, 100);
            this.SaveSetupButton.Name = "SaveSetupButton";
            this.SaveSetupButton.Size = new System.Drawing.Size(90, 25);
            this.SaveSetupButton.TabIndex = 10;
            this.SaveSetupButton.Text = "Save";
            this.SaveSetupButton.UseVisualStyleBackColor = true;
            this.SaveSetupButton.Click += new System.EventHandler(this.SaveSetupButton_Click);
            // 
            // ApplySetupButton
            // 
            this.ApplySetupButton.Location = new System.Drawing.Point(148, 474);
            this.ApplySetupButton.Name = "ApplySetupButton";
            this.ApplySetupButton.Size = new System.Drawing.Size(90, 25);
            this.ApplySetupButton.TabIndex = 11;
            this.ApplySetupButton.Text = "Apply";
            this.ApplySetupButton.UseVisualStyleBackColor = true;
            this.ApplySetupButton.Click += new System.EventHandler(this.ApplySetupButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(332, 474);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(90, 25);
            this.CloseButton.TabIndex = 12;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // RecallSetupButton
            // 
            this.RecallSetupButton.Location = new System.Drawing.Point(14, 65);
            this.RecallSetupButton.Name = "RecallSetupButton";
            this.RecallSetupButton.Size = new System.Drawing.Size(90, 25);
            this.RecallSetupButton.TabIndex = 13;
            this.RecallSetupButton.Text = "Recall";
            this.RecallSetupButton.UseVisualStyleBackColor = true;
            this.RecallSetupButton.Click += new System.EventHandler(this.RecallSetupButton_Click);
            // 
            // PhaseLockDelayGroupBox
            // 
            this.PhaseLockDelayGroupBox.Controls.Add(this.PhaseLockDelayTextBox);
            this.PhaseLockDelayGroupBox.Controls.Add(this.label1);
            this.PhaseLockDelayGroupBox.Location = new System.Drawing.Point(30, 416);
            this.PhaseLockDelayGroupBox.Name = "PhaseLockDelayGroupBox";
            this.PhaseLockDelayGroupBox.Size = new System.Drawing.Size(387, 45);
            this.PhaseLockDelayGroupBox.TabIndex = 14;
            this.PhaseLockDelayGroupBox.TabStop = false;
            // 
            // PhaseLockDelayTextBox
            // 
            this.PhaseLockDelayTextBox.CurrentKey = '\0';
            this.PhaseLockDelayTextBox.CurrentKeyType = SolriFen.GUIEnum.TextBoxKeyType.None;
            this.PhaseLockDelayTextBox.Location = new System.Drawing.Point(238, 13);
            this.PhaseLockDelayTextBox.Name = "PhaseLockDelayTextBox";
            this.PhaseLockDelayTextBox.Size = new System.Drawing.Size(100, 20);
            this.PhaseLockDelayTextBox.TabIndex = 10;
            this.PhaseLockDelayTextBox.TabStop = false;
            this.PhaseLockDelayTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PhaseLockDelayTextBox.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // CurrentSetupButton
            // 
            this.CurrentSetupButton.Location = new System.Drawing.Point(14, 29);
            this.CurrentSetupButton.Name = "CurrentSetupButton";
            this.CurrentSetupButton.Size = new System.Drawing.Size(90, 25);
            this.CurrentSetupButton.TabIndex = 15;
            this.CurrentSetupButton.Text = "Current";
            this.CurrentSetupButton.UseVisualStyleBackColor = true;
            this.CurrentSetupButton.Click += new System.EventHandler(this.CurrentSetupButton_Click);
            // 
            // SetupGroupBox
            // 
            this.SetupGroupBox.Controls.Add(this.SaveSetupButton);
            this.SetupGroupBox.Controls.Add(this.CurrentSetupButton);
            this.SetupGroupBox.Controls.Add(this.RecallSetupButton);
            this.SetupGroupBox.Location = new System.Drawing.Point(423, 287);
            this.SetupGroupBox.Name = "SetupGroupBox";
            this.SetupGroupBox.Size = new System.Drawing.Size(118, 174);
            this.SetupGroupBox.TabIndex = 16;
            this.SetupGroupBox.TabStop = false;
            this.SetupGroupBox.Text = "Setup";
            // 
            // HWCalGroupBox
            // 
            this.HWCalGroupBox.Controls.Add(this.LOSrcLevelErrLabel2);
            this.HWCalGroupBox.Controls.Add(this.LOSrcLoadButton);
            this.HWCalGroupBox.Controls.Add(this.LOSrcLevelErrLabel1);
            this.HWCalGroupBox.Controls.Add(this.LOSrcBrowseButton);
            this.HWCalGroupBox.Controls.Add(this.LOSrcCalLabel);
            this.HWCalGroupBox.Controls.Add(this.LOSrcLevelCalTextBox);
            this.HWCalGroupBox.Location = new System.Drawing.Point(30, 220);
            this.HWCalGroupBox.Name = "HWCalGroupBox";
            this.HWCalGroupBox.Size = new System.Drawing.Size(511, 60);
            this.HWCalGroupBox.TabIndex = 14;
            this.HWCalGroupBox.TabStop = false;
            this.HWCalGroupBox.Text = "Hardware Cals ";
            // 
            // LOSrcLevelErrLabel2
            // 
            this.LOSrcLevelErrLabel2.AutoSize = true;
            this.LOSrcLevelErrLabel2.ForeColor = System.Drawing.Color.Red;
            this.LOSrcLevelErrLabel2.Location = new System.Drawing.Point(116, 14);
            this.LOSrcLevelErrLabel2.Name = "LOSrcLevelErrLabel2";
            this.LOSrcLevelErrLabel2.Size = new System.Drawing.Size(171, 13);
            this.LOSrcLevelErrLabel2.TabIndex = 13;
            this.LOSrcLevelErrLabel2.Text = "Please enter a valid file name/path";
            // 
            // LOSrcLoadButton
            // 
            this.LOSrcLoadButton.Location = new System.Drawing.Point(405, 25);
            this.LOSrcLoadButton.Name = "LOSrcLoadButton";
            this.LOSrcLoadButton.Size = new System.Drawing.Size(90, 25);
            this.LOSrcLoadButton.TabIndex = 11;
            this.LOSrcLoadButton.Text = "Load";
            this.LOSrcLoadButton.UseVisualStyleBackColor = true;
            this.LOSrcLoadButton.Click += new System.EventHandler(this.LOSrcLoadButton_Click);
            // 
            // LOSrcLevelErrLabel1
            // 
            this.LOSrcLevelErrLabel1.AutoSize = true;
            this.LOSrcLevelErrLabel1.ForeColor = System.Drawing.Color.Red;
            this.LOSrcLevelErrLabel1.Location = new System.Drawing.Point(193, 14);
            this.LOSrcLevelErrLabel1.Name = "LOSrcLevelErrLabel1";
            this.LOSrcLevelErrLabel1.Size = new System.Drawing.Size(93, 13);
            this.LOSrcLevelErrLabel1.TabIndex = 9;
            this.LOSrcLevelErrLabel1.Text = "The file load failed";
            // 
            // LOSrcBrowseButton
            // 
            this.LOSrcBrowseButton.Location = new System.Drawing.Point(295, 25);
            this.LOSrcBrowseButton.Name = "LOSrcBrowseButton";
            this.LOSrcBrowseButton.Size = new System.Drawing.Size(90, 25);
            this.LOSrcBrowseButton.TabIndex = 5;
            this.LOSrcBrowseButton.Text = "Browse";
            this.LOSrcBrowseButton.UseVisualStyleBackColor = true;
            this.LOSrcBrowseButton.Click += new System.EventHandler(this.LOSrcBrowseButton_Click);
            // 
            // LOSrcCalLabel
            // 
            this.LOSrcCalLabel.AutoSize = true;
            this.LOSrcCalLabel.Location = new System.Drawing.Point(17, 33);
            this.LOSrcCalLabel.Name = "LOSrcCalLabel";
            this.LOSrcCalLabel.Size = new System.Drawing.Size(69, 13);
            this.LOSrcCalLabel.TabIndex = 4;   
            this.LOSrcCalLabel.Text = "LO Src Level";
            // 
            // LOSrcLevelCalTextBox
            // 
            this.LOSrcLevelCalTextBox.Location = new System.Drawing.Point(94, 28);
            this.LOSrcLevelCalTextBox.Name = "LOSrcLevelCalTextBox";
            this.LOSrcLevelCalTextBox.Size = new System.Drawing.Size(190, 20);
            this.LOSrcLevelCalTextBox.TabIndex = 1;
            this.LOSrcLevelCalTextBox.TabStop = false;
            this.LOSrcLevelCalTextBox.Leave += new System.EventHandler(this.LOSrcLevelCalTextBox_Leave);
            // 
            // MacroFunctionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 522);
            this.Name = "MacroFunctionDlg";
            this.Text = "Macro Function";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.userPowerCalGroupBox.ResumeLayout(false);
            this.userPowerCalGroupBox.PerformLayout();
            this.HW3739CalGroupBox.ResumeLayout(false);
            this.HW3739CalGroupBox.PerformLayout();
            this.HWCfgGroupBox.ResumeLayout(false);
            this.HWCfgGroupBox.PerformLayout();
            this.PhaseLockDelayGroupBox.ResumeLayout(false);
            this.PhaseLockDelayGroupBox.PerformLayout();
            this.SetupGroupBox.ResumeLayout(false);
            this.HWCalGroupBox.ResumeLayout(false);
            this.HWCalGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Members
    }
}
