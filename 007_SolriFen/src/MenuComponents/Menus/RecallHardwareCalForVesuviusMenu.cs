/*
 * Offers six hardware calibration types as menu items. Choosing one opens a file dialog filtered
 * to that type's extension and, if a file is picked, loads it through
 * SystemControl.Diagnostics.HardwareCal.VesuviusCal. HandleSubClick runs on the UI thread, stores
 * the chosen path in pathName and the type in CalType, then starts HandleRecall asynchronously
 * with a delegate's BeginInvoke. HandleRecall reads those two fields on the worker thread, calls
 * the matching Load method, and reports a false result or a VNASystemException back on the UI
 * thread. Both methods set SendCommit in their finally blocks.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.VNAException;

    public class RecallHardwareCalForVesuviusMenu : BaseMenuControl
    {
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

        /// <summary>
        /// Defaults to PowerCal, which has no case in HandleRecall, so a recall started before any
        /// menu item sets this would load nothing.
        /// </summary>
        private MTEnum.HardwareCalEnum calType = MTEnum.HardwareCalEnum.PowerCal;

        internal MTEnum.HardwareCalEnum CalType
        {
            get { return calType; }
            set { calType = value; }
        }

        // Event delegate
        internal delegate void HandleRecallDelegateHandler();

        internal delegate void ShowProgressDelegateHandler();

        /// <summary>
        /// Path chosen in the file dialog. HandleSubClick writes it on the UI thread through
        /// GetPathName's ref parameter, and HandleRecall reads it on the worker thread.
        /// </summary>
        private string pathName = "";

        /// <summary>
        /// Progress text that HandleRecall picks for each calibration type and that ShowProgressBar
        /// uses as the dialog message.
        /// </summary>
        private string recallMsg = "";

        private MarqueProgress progressDlg = null;

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// constructor of RecallHardwareCalMenu
        /// </summary>
        public RecallHardwareCalForVesuviusMenu()
        {
            InitializeComponent();
            // One dialog instance is created here and reused by every GetPathName call.
            recallDialog = new OpenFileDialog();
           
        }

        /// <summary>
        /// HandleRecall runs off the UI thread. When InvokeRequired is true, this method re-posts
        /// itself through Invoke with the same text and returns, so the message box is shown on the
        /// control's own thread.
        /// </summary>
        private void ShowUnsuccesfullRecall(string infoStr)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ShowUnsuccesfullRecall), infoStr);
                return;
            }
            MessageBox.Show(this, infoStr,
                "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Shows the message box directly with no InvokeRequired check, so it must be called on the
        /// UI thread.
        /// </summary>
        private void ShowSuccesfullRecall(string infoStr)
        {
            MessageBox.Show(this, infoStr,
                "Recalled Success.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
            }
        }
        
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        /// <summary>
        /// Builds a MarqueProgress from the current recallMsg and shows it modally, blocking the
        /// calling thread until the dialog closes. Any exception is written to the event log rather
        /// than rethrown.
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

        /// <summary>
        /// Runs on a thread-pool thread started by HandleSubClick, so it relies on CalType and
        /// pathName having been set before BeginInvoke. Each case sets recallMsg, calls the
        /// matching VesuviusCal loader with pathName, and shows a failure message when the loader
        /// returns false. A CalType with no case, such as PowerCal, does nothing.
        /// </summary>
        private void HandleRecall()
        {
            try
            {
                bool success = false;
                switch (CalType)
                {
                    case MTEnum.HardwareCalEnum.TimeBaseCal:
                        recallMsg = "Recalling Time Base Cal In Progress...";
                        success = SystemControl.Diagnostics.HardwareCal.VesuviusCal.LoadTimeBaseCal(pathName);
                        if (!success) ShowUnsuccesfullRecall("Time Base Cal Recalled Invalid.");
                        break;
                    case MTEnum.HardwareCalEnum.IFNormalization:
                        recallMsg = "Recalling IFNormalization cal In Progress...";
                        success = SystemControl.Diagnostics.HardwareCal.VesuviusCal.LoadIFNormalizationCal(pathName);
                        if (!success) ShowUnsuccesfullRecall("IFNormalization cal Recalled Invalid.");
                        break;
                    case MTEnum.HardwareCalEnum.KFactor:
                        recallMsg = "Recalling K-Factor Cal In Progress...";
                        success = SystemControl.Diagnostics.HardwareCal.VesuviusCal.LoadKFactorCal(pathName);
                        if (!success) ShowUnsuccesfullRecall("K-Factor Cal Recalled Invalid.");
                        break;
                    case MTEnum.HardwareCalEnum.VCO:
                        recallMsg = "Recalling VCO Cal In Progress...";
                        success = SystemControl.Diagnostics.HardwareCal.VesuviusCal.LoadVCOCal(pathName);
                        if (!success) ShowUnsuccesfullRecall("VCO Recalled Invalid.");
                        break;
                    case MTEnum.HardwareCalEnum.FlatnessPower:
                        recallMsg = "Recalling Flatness Cal In Progress...";
                        success = SystemControl.Diagnostics.HardwareCal.VesuviusCal.LoadFlatnessPowerCal(pathName);
                        if (!success) ShowUnsuccesfullRecall("Flatness Cal Recalled Invalid.");
                        break;
                    case MTEnum.HardwareCalEnum.All:
                        recallMsg = "Recalling All HW. Cal In Progress...";
                        success = SystemControl.Diagnostics.HardwareCal.VesuviusCal.LoadAllHardwareCal(pathName);
                        if (!success) ShowUnsuccesfullRecall("All HW. Cal Recalled Invalid.");
                        break;
                }   
            }
            catch (VNASystemException vnaEx)
            {
                string vnaMsg = vnaEx.Message;
                // This catch runs on the worker thread, so Invoke moves the message box onto the
                // UI thread.
                Invoke((MethodInvoker)delegate { MessageBox.Show(this, vnaMsg); });
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in HandleRecall of RecallHardwareCalMenu.", ex);
            }
            finally
            {
                // SendCommit is set after every outcome: success, a false result, or an exception.
                SendCommit = true;
            }   
        }

        /// <summary>
        /// Each item follows the same pattern: clear pathName, ask GetPathName for a file using
        /// that item's title and extension filter, and only if the user confirms, set CalType and
        /// start HandleRecall asynchronously. Cancelling the dialog leaves CalType unchanged and
        /// starts nothing. An item name not in the switch does nothing apart from the finally
        /// block.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                string itemName = item.Name;

                // Cleared first so that a cancelled dialog leaves no path from an earlier recall.
                pathName = "";
                bool selected = false;
                RecallHardwareCalForVesuviusMenu.HandleRecallDelegateHandler handler;
                IAsyncResult res;

                switch (itemName)
                {
                    case "timeBaseCalSel":
                        selected = GetPathName("Recall Time Base Cal", "(Time Base Cal Files)(*.tbc)|*.tbc",
                            ref pathName);
                        if (selected == true)
                        {
                            // CalType must be assigned before BeginInvoke, because HandleRecall
                            // reads it on the worker thread as soon as it starts.
                            CalType = MTEnum.HardwareCalEnum.TimeBaseCal;
                            handler = new RecallHardwareCalForVesuviusMenu.HandleRecallDelegateHandler(HandleRecall);
                            // BeginInvoke queues HandleRecall on the thread pool and returns at
                            // once, so HandleSubClick finishes, and its finally sets SendCommit,
                            // before the load completes.
                            res = handler.BeginInvoke(null, null);
                        }
                        break;
                    case "ifNormalizationCalSel":
                        selected = GetPathName("Recall IFNormalization Cal", "(IFNormalization Cal Files)(*.ifn)|*.ifn",
                                ref pathName);
                        if (selected == true)
                        {
                            CalType = MTEnum.HardwareCalEnum.IFNormalization;

                            handler = new RecallHardwareCalForVesuviusMenu.HandleRecallDelegateHandler(HandleRecall);
                            res = handler.BeginInvoke(null, null);
                        }
                        break;
                    case "kFactorCalSel":
                        selected = GetPathName("Recall K-Factor Cal", "(K-Factor Cal Files)(*.kfc)|*.kfc",
                                ref pathName);
                        if (selected == true)
                        {
                            CalType = MTEnum.HardwareCalEnum.KFactor;

                            handler = new RecallHardwareCalForVesuviusMenu.HandleRecallDelegateHandler(HandleRecall);
                            res = handler.BeginInvoke(null, null);
                        }
                        break;
                    case "vcoCalSel":
                        selected = GetPathName("VCO Cal", "(VCO Cal Files)(*.vco)|*.vco",
                            ref pathName);
                        if (selected == true)
                        {
                            CalType = MTEnum.HardwareCalEnum.VCO;
                            handler = new RecallHardwareCalForVesuviusMenu.HandleRecallDelegateHandler(HandleRecall);
                            res = handler.BeginInvoke(null, null);
                        }
                        break;
                    case "flatnessCalSel":
                        selected = GetPathName("Recall Flatness Cal", "(Flatness Cal Files)(*.flc)|*.flc",
                            ref pathName);
                        if (selected == true)
                        {
                            CalType = MTEnum.HardwareCalEnum.FlatnessPower;

                            handler = new RecallHardwareCalForVesuviusMenu.HandleRecallDelegateHandler(HandleRecall);
                            res = handler.BeginInvoke(null, null);
                        }
                        break;
                    case "allCalSel":
                        selected = GetPathName("Recall All Hardware Cal", "(ALL Cal Files)(*.ahc)|*.ahc",
                            ref pathName);
                        if (selected == true)
                        {
                            CalType = MTEnum.HardwareCalEnum.All;
                            handler = new RecallHardwareCalForVesuviusMenu.HandleRecallDelegateHandler(HandleRecall);
                            res = handler.BeginInvoke(null, null);
                        }
                        break;
                }
            }
            catch (VNAArgumentException vnaArgEx)
            {
                // Only the AttenuationNotValid code produces a message; any other
                // VNAArgumentException is caught with nothing shown.
                if (vnaArgEx.ErrorCode == ExceptionEnum.AttenuationNotValid)
                {
                    MessageBox.Show(this, vnaArgEx.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (VNASystemException vnaSysEx)
            {
                MessageBox.Show(this, vnaSysEx.Message);
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside HandleRecall never reach these handlers, because it
                // runs on another thread and catches its own.
                WriteErrorToEventLog("Exception caught in HandleSubClick of RecallHardwareCalMenu.cs.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }


        /// <summary>
        /// Folder the dialog opens in, built by appending to the system's default data path; for
        /// example, a DefaultData of D gives D\Data.
        /// </summary>
        private String DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// Shows the shared OpenFileDialog with the given title and filter, creating DataPath first
        /// if it is missing, and writes the chosen file into pathName. It returns false when the
        /// user closes the dialog without OK. HandleSubClick passes the pathName field by ref, so
        /// the parameter of the same name writes straight into that field.
        /// </summary>
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
            bool retValue = true;
            
            try
            {
                recallDialog.Title = title;

                if (!Directory.Exists(DataPath))
                    Directory.CreateDirectory(DataPath);

                recallDialog.InitialDirectory = DataPath;

                // Clearing FileName keeps a name from an earlier recall from being offered again,
                // since the same dialog instance is reused.
                recallDialog.FileName = "";
                recallDialog.Filter = filterStr;

                recallDialog.FilterIndex = 2;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes, so browsing does not change relative paths used elsewhere.
                recallDialog.RestoreDirectory = true;

                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;
                }
                else
                {
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in recalling.", ex);
            }

            return retValue;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region COMPONENT DESIGNER GENERATED CODE
        private void InitializeComponent()
        {
            this.timeBaseCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.timeBaseCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ifNormalizationCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.ifNormalizationCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.kFactorCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.kFactorCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.vcoCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.vcoCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flatnessCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.flatnessCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.allCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            this.vcoCalSel,
            this.vcoCalSelSeparator,
            this.flatnessCalSel,
            this.flatnessCalSelSeparator,
            this.allCalSel,
            this.allCalSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 404);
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
            this.kFactorCalSel.ParamLabel = "K-Factor Cal";
            this.kFactorCalSel.RadioGroupName = null;
            this.kFactorCalSel.RadioSelected = false;
            this.kFactorCalSel.Rollover = false;
            this.kFactorCalSel.ShowChecked = false;
            this.kFactorCalSel.ShowHasSubMenu = false;
            this.kFactorCalSel.ShowRadio = true;
            this.kFactorCalSel.Size = new System.Drawing.Size(198, 58);
            this.kFactorCalSel.SubMenuName = null;
            this.kFactorCalSel.TableName = null;
            this.kFactorCalSel.Text = "K-Factor Cal";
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
            // RecallHardwareCalForVesuviusMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RecallHardwareCalMenu";
            this.Name = "RecallHardwareCalForVesuviusMenu";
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
