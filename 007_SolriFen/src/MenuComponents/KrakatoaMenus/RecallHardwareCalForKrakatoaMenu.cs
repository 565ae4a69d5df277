/*
 * Offers a menu of hardware calibration types; picking one opens a file dialog filtered to that
 * type's extension and, on OK, loads the chosen file off the UI thread. HandleSubClick drives the
 * flow: GetPathName fills the pathName field, CalType is set, then HandleRecall is started through
 * a delegate's BeginInvoke so it runs on a thread-pool thread. HandleRecall reads those two
 * fields, calls the matching KrakatoaCal load routine and, when that returns false, reports
 * failure through ShowUnsuccesfullRecall, which marshals back to the UI thread. Both handlers set
 * SendCommit to true when they end, whatever the outcome.
 */
namespace SolriFen.MenuComponents.KrakatoaMenus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using ACMT = AC_MiddleTier;
    using AC_MiddleTierPublic;
    using VNAException = AC_MiddleTierPublic.VNAException;
    using MTEnum = AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// Menu control whose items are told apart by their Name strings in HandleSubClick, so the
    /// designer names and the case labels must stay in step.
    /// </summary>
    public class RecallHardwareCalForKrakatoaMenu : BaseMenuControl
    {
        #region Private Variables
        private OpenFileDialog recallDialog;
        private SubRMenuItem timeBaseCalSel;
        private ToolStripSeparator timeBaseCalSelSeparator;
        private SubRMenuItem ifNormalizationCalSel;
        private ToolStripSeparator ifNormalizationCalSelSeparator;
        private SubRMenuItem kFactorCalSel;
        private ToolStripSeparator kFactorCalSelSeparator;
        private SubRMenuItem vcoCalSel;
        private ToolStripSeparator vcoCalSelSeparator;
        private SubRMenuItem flatnessCalSel;
        private ToolStripSeparator flatnessCalSelSeparator;
        private SubRMenuItem allCalSel;
        private ToolStripSeparator allCalSelSeparator;
        private SubRMenuItem ALCCalSel;
        private ToolStripSeparator ALCCalSeparator;
        private SubRMenuItem LOCalSel;
        private ToolStripSeparator LOCalSeparator;
        /// <summary>
        /// Type loaded by the next HandleRecall; starts as ALC, but HandleSubClick overwrites it
        /// before every recall it starts.
        /// </summary>
        private MTEnum.HardwareCalEnum calType = MTEnum.HardwareCalEnum.ALC;
        /// <summary>
        /// Full path of the chosen file; written on the UI thread by GetPathName and read later by
        /// HandleRecall on a worker thread.
        /// </summary>
        private String pathName = "";
        /// <summary>
        /// Progress text that HandleRecall sets for the chosen type and that ShowProgressBar uses
        /// as its dialog message.
        /// </summary>
        private String recallMsg = "";
        private MarqueProgress progressDlg = null;
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// The hidden items are still added to the strip by InitializeComponent and keep their
        /// cases in HandleSubClick; they are only made invisible here.
        /// </summary>
        public RecallHardwareCalForKrakatoaMenu()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            //Turning off the unused menu items
            ifNormalizationCalSel.Visible = false;
            // Each hidden item's separator is hidden as well, so no empty divider is left where
            // the item was.
            ifNormalizationCalSelSeparator.Visible = false;
            vcoCalSel.Visible = false;
            vcoCalSelSeparator.Visible = false;
            flatnessCalSel.Visible = false;
            flatnessCalSelSeparator.Visible = false;

            // One dialog serves every recall; GetPathName resets its title, filter and file name
            // each time.
            recallDialog = new OpenFileDialog();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read by HandleRecall to pick the load routine, so it must be set before the recall
        /// delegate is started, because HandleRecall runs later on another thread.
        /// </summary>
        internal MTEnum.HardwareCalEnum CalType
        {
            get { return calType; }
            set { calType = value; }
        }
        #endregion

        #region Private Methods
        // Showing the message box
        private void ShowUnsuccesfullRecall(String infoStr)
        {
            // HandleRecall calls this from a thread-pool thread, so it re-enters itself on the
            // control's UI thread before showing the box; Invoke holds the worker until the modal
            // box is closed.
            if (InvokeRequired)
            {
                Invoke(new Action<String>(ShowUnsuccesfullRecall), infoStr);
                return;
            }
            MessageBox.Show(this, infoStr, "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Shows the box on the calling thread with no marshaling, so a caller must already be on
        /// the UI thread.
        /// </summary>
        private void ShowSuccesfullRecall(String infoStr)
        {
            MessageBox.Show(this, infoStr, "Recalled Success.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
                
        #region Protected Methods
        /// <summary>
        /// On subscribe, local state is refreshed right after the base class has wired its events;
        /// on unsubscribe only the base runs.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        /// <summary>
        /// Adds nothing of its own; all refreshing is done by the base class.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        /// <summary>
        /// Shows a modal marquee dialog captioned with whatever recallMsg holds at that moment;
        /// ShowDialog blocks the calling thread until the dialog closes, and any exception is
        /// logged instead of thrown.
        /// </summary>
        private void ShowProgressBar()
        {
            try
            {
                progressDlg = new MarqueProgress(recallMsg, "Recalling File");
                progressDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in ShowProgressBar() of RecallHardwareCalMenu.", ex);
            }
        }

        internal delegate void ShowProgressDelegateHandler();

        internal delegate void HandleRecallDelegateHandler();

        /// <summary>
        /// Runs on the worker thread started by HandleSubClick. It reads CalType and pathName, sets
        /// recallMsg, calls the matching load routine and shows the failure box only when that
        /// routine returns false; a successful load shows nothing here, and a type with no case
        /// reaches default and does nothing.
        /// </summary>
        private void HandleRecall()
        {
            try
            {
                #region Recall
                bool recallSuccessful = false;//A flag to check whether or not the file recalled successfully

                // Example: clicking the item labelled "IF Filter Cal" sets IFFilter, so this runs
                // LoadIFFilterCal on the chosen .iffc file and, if it returns false, shows
                // "IFFilter cal Recall Invalid." on the UI thread.
                switch (CalType)
                {
                    case MTEnum.HardwareCalEnum.KTimeBase:
                        recallMsg = "Recalling Time Base Cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadTimeBaseCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("Time Base Cal Recalled Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.IFNormalization:
                        recallMsg = "Recalling IFNormalization cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadIFNormalizationCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("IFNormalization cal Recalled Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.KFactor:
                        recallMsg = "Recalling K-Factor Cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadKFactorCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("K-Factor Cal Recall Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.IFFilter :
                        recallMsg = "Recalling IFFilter cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadIFFilterCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("IFFilter cal Recall Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.VCO:
                        recallMsg = "Recalling VCO Cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadVCOCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("VCO Recalled Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.LO:
                        recallMsg = "Recalling LO Cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadLOCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("LO Recalled Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.ALC:
                        recallMsg = "Recalling ALC Cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadALCCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("ALC Recalled Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.FlatnessPower:
                        recallMsg = "Recalling Flatness Cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadFlatnessPowerCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("Flatness Cal Recalled Invalid.");
                        }
                        break;

                    case MTEnum.HardwareCalEnum.ALL:
                        recallMsg = "Recalling All HW. Cal In Progress...";
                        recallSuccessful = SystemControl.Diagnostics.HardwareCal.KrakatoaCal.LoadAllHardwareCal(pathName);
                        if (!recallSuccessful)
                        {
                            ShowUnsuccesfullRecall("All HW. Cal Recalled Invalid.");
                        }
                        break;
                    default:
                        break;
                }
                #endregion
            }
            catch (VNAException.VNASystemException ex)
            {
                // System exceptions from a load routine show their message in a plain box with no
                // owner window, raised from this worker thread.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is only logged; the user sees no message.
                WriteErrorToEventLog("Error in HandleRecall of RecallHardwareCalMenu.", ex);
            }
            finally
            {
                // Runs after success, failure or exception alike, so SendCommit is set once the
                // load attempt has ended.
                SendCommit = true;
            }
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread. It clears pathName, asks for a file with the title and extension
        /// filter of the clicked item, and only when the dialog returns OK sets CalType and starts
        /// HandleRecall asynchronously. BeginInvoke returns at once, so this method finishes and
        /// sets SendCommit before the load itself has run; cancelling the dialog skips the recall.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)//Handles all the possible selections on the menu.
        {
            try
            {
                string itemName = item.Name as string;
                // Each selection starts with no path, so an earlier click's file is not carried
                // over.
                pathName = "";
                bool pathStatus = false;//Checks if the file pathes selected from the dialog box are valid

                #region Invoke Recall
                switch (itemName)
                {
                    case "timeBaseCalSel":
                        pathStatus = GetPathName("Recall Time Base Cal", "(Time Base Cal Files)(*.tbc)|*.tbc", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.KTimeBase;
                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            // BeginInvoke queues HandleRecall on a thread-pool thread; the
                            // returned IAsyncResult is held only in this local.
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    case "ifNormalizationCalSel":
                        pathStatus = GetPathName("Recall IFNormalization Cal", "(IFNormalization Cal Files)(*.ifn)|*.ifn", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.IFNormalization;

                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    // This item is labelled "IF Filter Cal" in the designer, and its case asks for
                    // .iffc files and sets IFFilter, not KFactor.
                    case "kFactorCalSel":
                        pathStatus = GetPathName("Recall IF Filter Cal", "(IF Filter Cal Files)(*.iffc)|*.iffc", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.IFFilter;
                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    case "vcoCalSel":
                        pathStatus = GetPathName("VCO Cal", "(VCO Cal Files)(*.vco)|*.vco", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.VCO;
                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    case "LOCalSel":
                        pathStatus = GetPathName("LO Cal", "(LO Cal Files)(*.lo)|*.lo", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.LO;
                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    case "ALCCalSel":
                        pathStatus = GetPathName("ALC Cal", "(ALC Cal Files)(*.alc)|*.alc", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.ALC;
                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    case "flatnessCalSel":
                        pathStatus = GetPathName("Recall Flatness Cal", "(Flatness Cal Files)(*.flc)|*.flc", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.FlatnessPower;
                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    case "allCalSel":
                        // Passes a single .ahc file to LoadAllHardwareCal rather than one file per
                        // calibration type.
                        pathStatus = GetPathName("Recall All Hardware Cal", "(ALL Cal Files)(*.ahc)|*.ahc", ref pathName);

                        if (pathStatus)
                        {
                            CalType = MTEnum.HardwareCalEnum.ALL;
                            HandleRecallDelegateHandler recall = new HandleRecallDelegateHandler(HandleRecall);
                            IAsyncResult ar = recall.BeginInvoke(null, null);
                        }
                        break;

                    // An item whose Name has no case here, such as one added only in the designer,
                    // does nothing when clicked.
                    default:
                        break;
                }
                #endregion
            }
            catch (VNAException.VNAArgumentException ex)
            {
                // Only permission errors are shown to the user; an argument error with any other
                // code ends the click with no message.
                if (ex.ErrorCode == VNAException.ExceptionEnum.PermissionsError)
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (VNAException.VNASystemException ex)
            {
                MessageBox.Show(this, ex.Message);
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are logged, and the dialog or recall for this click is
                // abandoned.
                WriteErrorToEventLog("Exception caught in HandleSubClick of RecallHardwareCalMenu.cs.", ex);
            }
            finally
            {
                // Set on every exit from this method, including a cancelled dialog or an item with
                // no case.
                SendCommit = true;
            }
        }

        #region DataPath
        /// <summary>
        /// Default data folder with a Data subfolder appended; if DefaultData were D:\Cal, the
        /// dialog would open in D:\Cal\Data.
        /// </summary>
        private String DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + @"\Data";
            }
        }
        #endregion
        

        /// <summary>
        /// Shows the shared dialog in DataPath and writes the chosen file through the ref argument,
        /// which HandleSubClick passes as the pathName field itself, so this parameter shadows the
        /// field and assignments land in it. Returns false only when the dialog closes with a
        /// result other than OK.
        /// </summary>
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
            bool ret = true;
            try
            {
                recallDialog.Title = title;
                // The folder is created if missing so the dialog opens in a folder that exists.
                if (!System.IO.Directory.Exists(DataPath))
                    System.IO.Directory.CreateDirectory(DataPath);
                recallDialog.InitialDirectory = DataPath;
                // Cleared so the name picked in an earlier recall is not offered again.
                recallDialog.FileName = "";
                recallDialog.Filter = filterStr;
                recallDialog.FilterIndex = 2;
                // Makes the dialog put the process's current directory back after it closes, so
                // browsing elsewhere does not shift later relative paths.
                recallDialog.RestoreDirectory = true;

                // Only OK writes a path; cancel or close leaves pathName as it was and makes the
                // method return false.
                if (recallDialog.ShowDialog() == DialogResult.OK)
                    pathName = recallDialog.FileName;
                else
                    ret = false;
            }
            catch (Exception ex)
            {
                // Errors from the folder check or the dialog are logged rather than thrown to
                // HandleSubClick.
                WriteErrorToEventLog("Error in recalling.", ex);
            }
            return ret;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing from code; the base class then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the menu items and separators; the order given to AddRange is the display order:
        /// Time Base, IF Normalization, IF Filter, LO, ALC, VCO, Flatness, then All. Each item's
        /// Name must match a case in HandleSubClick, and the constructor hides three of these items
        /// after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.timeBaseCalSel = new SubRMenuItem();
            this.timeBaseCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ifNormalizationCalSel = new SubRMenuItem();
            this.ifNormalizationCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.kFactorCalSel = new SubRMenuItem();
            this.kFactorCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.vcoCalSel = new SubRMenuItem();
            this.vcoCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flatnessCalSel = new SubRMenuItem();
            this.flatnessCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allCalSel = new SubRMenuItem();
            this.allCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ALCCalSel = new SubRMenuItem();
            this.ALCCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LOCalSel = new SubRMenuItem();
            this.LOCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Recall Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeBaseCalSel,
            this.timeBaseCalSelSeparator,
            this.ifNormalizationCalSel,
            this.ifNormalizationCalSelSeparator,
            this.kFactorCalSel,
            this.kFactorCalSelSeparator,
            this.LOCalSel,
            this.LOCalSeparator,
            this.ALCCalSel,
            this.ALCCalSeparator,
            this.vcoCalSel,
            this.vcoCalSelSeparator,
            this.flatnessCalSel,
            this.flatnessCalSelSeparator,
            this.allCalSel,
            this.allCalSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 538);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // timeBaseCalSel
            // 
            this.timeBaseCalSel.ActiveItem = false;
            this.timeBaseCalSel.AutoSize = false;
            this.timeBaseCalSel.HasAssociatedTable = false;
            this.timeBaseCalSel.Name = "timeBaseCalSel";
            this.timeBaseCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeBaseCalSel.ParamLabel = "Time Base Cal";
            this.timeBaseCalSel.RadioGroupName = null;
            this.timeBaseCalSel.RadioSelected = false;
            this.timeBaseCalSel.Rollover = false;
            this.timeBaseCalSel.ShowChecked = false;
            this.timeBaseCalSel.ShowHasSubMenu = false;
            this.timeBaseCalSel.ShowRadio = true;
            this.timeBaseCalSel.Size = new System.Drawing.Size(198, 58);
            this.timeBaseCalSel.SubMenuName = null;
            this.timeBaseCalSel.TableName = null;
            this.timeBaseCalSel.Text = "Time Base Cal";
            this.timeBaseCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timeBaseCalSelSeparator
            // 
            this.timeBaseCalSelSeparator.Name = "timeBaseCalSelSeparator";
            this.timeBaseCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ifNormalizationCalSel
            // 
            this.ifNormalizationCalSel.ActiveItem = false;
            this.ifNormalizationCalSel.AutoSize = false;
            this.ifNormalizationCalSel.HasAssociatedTable = false;
            this.ifNormalizationCalSel.Name = "ifNormalizationCalSel";
            this.ifNormalizationCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ifNormalizationCalSel.ParamLabel = "IF Normalization Cal";
            this.ifNormalizationCalSel.RadioGroupName = null;
            this.ifNormalizationCalSel.RadioSelected = false;
            this.ifNormalizationCalSel.Rollover = false;
            this.ifNormalizationCalSel.ShowChecked = false;
            this.ifNormalizationCalSel.ShowHasSubMenu = false;
            this.ifNormalizationCalSel.ShowRadio = true;
            this.ifNormalizationCalSel.Size = new System.Drawing.Size(198, 58);
            this.ifNormalizationCalSel.SubMenuName = null;
            this.ifNormalizationCalSel.TableName = null;
            this.ifNormalizationCalSel.Text = "IF Normalization Cal";
            this.ifNormalizationCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ifNormalizationCalSelSeparator
            // 
            this.ifNormalizationCalSelSeparator.Name = "ifNormalizationCalSelSeparator";
            this.ifNormalizationCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // kFactorCalSel
            // 
            this.kFactorCalSel.ActiveItem = false;
            this.kFactorCalSel.AutoSize = false;
            this.kFactorCalSel.HasAssociatedTable = false;
            this.kFactorCalSel.Name = "kFactorCalSel";
            this.kFactorCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.kFactorCalSel.ParamLabel = "IF Filter Cal";
            this.kFactorCalSel.RadioGroupName = null;
            this.kFactorCalSel.RadioSelected = false;
            this.kFactorCalSel.Rollover = false;
            this.kFactorCalSel.ShowChecked = false;
            this.kFactorCalSel.ShowHasSubMenu = false;
            this.kFactorCalSel.ShowRadio = true;
            this.kFactorCalSel.Size = new System.Drawing.Size(198, 58);
            this.kFactorCalSel.SubMenuName = null;
            this.kFactorCalSel.TableName = null;
            this.kFactorCalSel.Text = "IF Filter Cal";
            this.kFactorCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // kFactorCalSelSeparator
            // 
            this.kFactorCalSelSeparator.Name = "kFactorCalSelSeparator";
            this.kFactorCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // vcoCalSel
            // 
            this.vcoCalSel.ActiveItem = false;
            this.vcoCalSel.AutoSize = false;
            this.vcoCalSel.HasAssociatedTable = false;
            this.vcoCalSel.Name = "vcoCalSel";
            this.vcoCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.vcoCalSel.ParamLabel = "VCO Cal";
            this.vcoCalSel.RadioGroupName = null;
            this.vcoCalSel.RadioSelected = false;
            this.vcoCalSel.Rollover = false;
            this.vcoCalSel.ShowChecked = false;
            this.vcoCalSel.ShowHasSubMenu = false;
            this.vcoCalSel.ShowRadio = true;
            this.vcoCalSel.Size = new System.Drawing.Size(198, 58);
            this.vcoCalSel.SubMenuName = null;
            this.vcoCalSel.TableName = null;
            this.vcoCalSel.Text = "VCO Cal";
            this.vcoCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // vcoCalSelSeparator
            // 
            this.vcoCalSelSeparator.Name = "vcoCalSelSeparator";
            this.vcoCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // flatnessCalSel
            // 
            this.flatnessCalSel.ActiveItem = false;
            this.flatnessCalSel.AutoSize = false;
            this.flatnessCalSel.HasAssociatedTable = false;
            this.flatnessCalSel.Name = "flatnessCalSel";
            this.flatnessCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.flatnessCalSel.ParamLabel = "Flatness Cal";
            this.flatnessCalSel.RadioGroupName = null;
            this.flatnessCalSel.RadioSelected = false;
            this.flatnessCalSel.Rollover = false;
            this.flatnessCalSel.ShowChecked = false;
            this.flatnessCalSel.ShowHasSubMenu = false;
            this.flatnessCalSel.ShowRadio = true;
            this.flatnessCalSel.Size = new System.Drawing.Size(198, 58);
            this.flatnessCalSel.SubMenuName = null;
            this.flatnessCalSel.TableName = null;
            this.flatnessCalSel.Text = "Flatness Cal";
            this.flatnessCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // flatnessCalSelSeparator
            // 
            this.flatnessCalSelSeparator.Name = "flatnessCalSelSeparator";
            this.flatnessCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allCalSel
            // 
            this.allCalSel.ActiveItem = false;
            this.allCalSel.AutoSize = false;
            this.allCalSel.HasAssociatedTable = false;
            this.allCalSel.Name = "allCalSel";
            this.allCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allCalSel.ParamLabel = "All Calibrations";
            this.allCalSel.RadioGroupName = null;
            this.allCalSel.RadioSelected = false;
            this.allCalSel.Rollover = false;
            this.allCalSel.ShowChecked = false;
            this.allCalSel.ShowHasSubMenu = false;
            this.allCalSel.ShowRadio = true;
            this.allCalSel.Size = new System.Drawing.Size(198, 58);
            this.allCalSel.SubMenuName = null;
            this.allCalSel.TableName = null;
            this.allCalSel.Text = "All Calibrations";
            this.allCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // allCalSelSeparator
            // 
            this.allCalSelSeparator.Name = "allCalSelSeparator";
            this.allCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ALCCalSel
            // 
            this.ALCCalSel.ActiveItem = false;
            this.ALCCalSel.AutoSize = false;
            this.ALCCalSel.HasAssociatedTable = false;
            this.ALCCalSel.Name = "ALCCalSel";
            this.ALCCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ALCCalSel.ParamLabel = "ALC Cal";
            this.ALCCalSel.RadioGroupName = null;
            this.ALCCalSel.RadioSelected = false;
            this.ALCCalSel.Rollover = false;
            this.ALCCalSel.ShowChecked = false;
            this.ALCCalSel.ShowHasSubMenu = false;
            this.ALCCalSel.ShowRadio = true;
            this.ALCCalSel.Size = new System.Drawing.Size(198, 58);
            this.ALCCalSel.SubMenuName = null;
            this.ALCCalSel.TableName = null;
            this.ALCCalSel.Text = "ALC Cal";
            this.ALCCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ALCCalSeparator
            // 
            this.ALCCalSeparator.Name = "ALCCalSeparator";
            this.ALCCalSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // LOCalSel
            // 
            this.LOCalSel.ActiveItem = false;
            this.LOCalSel.AutoSize = false;
            this.LOCalSel.HasAssociatedTable = false;
            this.LOCalSel.Name = "LOCalSel";
            this.LOCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LOCalSel.ParamLabel = "LO Cal";
            this.LOCalSel.RadioGroupName = null;
            this.LOCalSel.RadioSelected = false;
            this.LOCalSel.Rollover = false;
            this.LOCalSel.ShowChecked = false;
            this.LOCalSel.ShowHasSubMenu = false;
            this.LOCalSel.ShowRadio = true;
            this.LOCalSel.Size = new System.Drawing.Size(198, 58);
            this.LOCalSel.SubMenuName = null;
            this.LOCalSel.TableName = null;
            this.LOCalSel.Text = "LO Cal";
            this.LOCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // LOCalSeparator
            // 
            this.LOCalSeparator.Name = "LOCalSeparator";
            this.LOCalSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RecallHardwareCalForKrakatoaMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RecallHardwareCalMenu";
            this.Name = "RecallHardwareCalForKrakatoaMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Recall Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
