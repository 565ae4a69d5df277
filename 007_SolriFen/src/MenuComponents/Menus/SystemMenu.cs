/*
 * The System menu control shows sub-menu entries and two direct functions: Self-Test and Event
 * Log. It lets the user into the diagnostics sub-menu only in one of two cases: troubleshooting
 * mode is active, or the diagnostic password dialog reports a valid entry. The click on that entry
 * is checked in HandleSubClick, which sets AllowToGoToDiagnostics, and in HandleSubMenuOrText,
 * which reads that flag before letting the base class open the sub-menu. SubscribeEvents clears
 * the flag and ties the Self-Test item's enabled state to troubleshooting-mode change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using SolriFen.MenuComponents;

namespace SolriFen.MenuComponents.Menus
{
    public class SystemMenu : BaseMenuControl
    {
        /// <summary>
        /// Gate for opening the diagnostics sub-menu. It is set by HandleSubClick and cleared on
        /// every SubscribeEvents call, so a password accepted once does not carry over to the next
        /// subscription cycle.
        /// </summary>
        private bool allowToGoToDiagnostics = false;
        private bool AllowToGoToDiagnostics
        {
            get { return allowToGoToDiagnostics; }
            set { allowToGoToDiagnostics = value; }
        }

        #region Constructor and Dispose
        /// <summary>
        /// Replaces the designer's single-line labels with two-line ones and shows only the network
        /// interface entry among these four. Utility, diagnostics, self-test and event log keep the
        /// visibility set by the designer.
        /// </summary>
        public SystemMenu()
        {
            InitializeComponent();

            remoteInterfaceSub.ParamLabel = "Remote" + Environment.NewLine + "Interface";
            networkInterfaceSub.ParamLabel = "Network" + Environment.NewLine + "Interface";
            rearPanelSub.ParamLabel = "Rear Panel" + Environment.NewLine + "Output";

            setupSub.Enabled = true;
            networkInterfaceSub.Enabled = true;
            rearPanelSub.Enabled = true;

            setupSub.Visible = false;
            setupSubSeparator.Visible = false;
            remoteInterfaceSub.Visible = false;
            remoteInterfaceSubSeparator.Visible = false;
            networkInterfaceSub.Visible = true;
            networkInterfaceSubSeparator.Visible = true;
            rearPanelSub.Visible = false;
            rearPanelSubSeparator.Visible = false;
        }
        #endregion

        #region Setup local variables
        /// <summary>
        /// Runs the base refresh, then recomputes whether Self-Test may be clicked from the current
        /// troubleshooting state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            setTroubleshootingTestDisable();
        }
        #endregion

        /// <summary>
        /// Self-Test is disabled while troubleshooting mode is on and enabled otherwise.
        /// </summary>
        private void setTroubleshootingTestDisable()
        {
            if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode == true)
            {
                selfTestFunc.Enabled = false;
            }
            else
            {
                selfTestFunc.Enabled = true;
            }

        }

        /// <summary>
        /// For the diagnostics entry, the base handling runs only when the gate flag is true.
        /// Otherwise the click is dropped and the sub-menu does not open. Every other item goes
        /// straight to the base class.
        /// </summary>
        protected override void HandleSubMenuOrText(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            string strProcedure = item.Name;

            if (strProcedure.CompareTo("diagnosticsSub") == 0)
            {
                if (AllowToGoToDiagnostics == true)
                    base.HandleSubMenuOrText(e, item);
            }
            else
            {
                base.HandleSubMenuOrText(e, item);
            }
        }



        /// <summary>
        /// For the diagnostics entry, troubleshooting mode grants access without a password.
        /// Otherwise the password dialog is shown with the on-screen keyboard around it. If an
        /// exception is thrown, it is logged and the flag keeps its earlier value.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string strProcedure = item.Name;

            if (strProcedure.CompareTo("diagnosticsSub") == 0)
            {
                try
                {
                    if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode == true)
                    {
                        AllowToGoToDiagnostics = true;
                    }
                    else
                    {
                        DialogResult ret = DialogResult.None;
                        DisplayOnScreenKeyboard();
                        ret = TableDialogController.DisplayDlgAndGetResult("DiagnosticPasswordDlg");
                        CloseOnScreenKeyboard();
                        // Access is decided by the dialog instance's last validation state, not by
                        // the returned DialogResult, so cancelling or failing validation leaves
                        // the flag false.
                        AllowToGoToDiagnostics = ((SolriFen.TablesDialogsComponents.Dialogs.DiagnosticPasswordDlg)
                            (TableDialogController.DialogControl.DialogCollection["DiagnosticPasswordDlg"])).GetLastValidateState();

                    }
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", ex);
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }



        /// <summary>
        /// Clearing the flag first forces a fresh password check each time the menu subscribes or
        /// unsubscribes. Removing a newly built delegate still works because delegates with the
        /// same target and method compare equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            AllowToGoToDiagnostics = false;
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                // Refreshes at once, because troubleshooting mode may have changed while this menu
                // was not listening.
                updateLocalVariables();
            }
            else
            {
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
            }
        }

        /// <summary>
        /// Keeps Self-Test enabled or disabled in step with the troubleshooting mode as it changes.
        /// </summary>
        void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            setTroubleshootingTestDisable();
        }

        /// <summary>
        /// Switches to the self-test dialog by its registered name; any failure is logged instead
        /// of propagating.
        /// </summary>
        private void selfTestFunc_Click(object sender, EventArgs e)
        {
            try
            {
                TableDialogController.ChangeDialog("SelfTestDialogVesuvius");
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in selfTestFunc_Click.", ex);
            }
        }

        private void eventLogFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the Windows Event Viewer from a fixed system path; if it cannot be
                // started, the exception is logged.
                System.Diagnostics.Process.Start("C:\\WINDOWS\\system32\\eventvwr.exe");
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eventLogFunc_Click.", ex);
            }

        }

        /// <summary>
        /// Shows the password dialog without the on-screen keyboard and reads its validation state
        /// into a local that is neither stored nor returned.
        /// </summary>
        private void HandleDiagnostics()
        {
            try
            {
                DialogResult ret = DialogResult.None;
                ret = TableDialogController.DisplayDlgAndGetResult("DiagnosticPasswordDlg");
                bool flag = ((SolriFen.TablesDialogsComponents.Dialogs.DiagnosticPasswordDlg)
                    (TableDialogController.DialogControl.DialogCollection["DiagnosticPasswordDlg"])).GetLastValidateState();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", ex);
            }
        }



        #region Dispose Component
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.setupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.setupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.utilitySub = new SolriFen.MenuComponents.SubRMenuItem();
            this.utilitySubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.remoteInterfaceSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.remoteInterfaceSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.networkInterfaceSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.networkInterfaceSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.diagnosticsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.rearPanelSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.diagnosticsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rearPanelSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selfTestFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.selfTestFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eventLogFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.eventLogFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "System";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupSub,
            this.setupSubSeparator,
            this.utilitySub,
            this.utilitySubSeparator,
            this.remoteInterfaceSub,
            this.remoteInterfaceSubSeparator,
            this.networkInterfaceSub,
            this.networkInterfaceSubSeparator,
            this.selfTestFunc,
            this.selfTestFuncSeparator,
            this.eventLogFunc,
            this.eventLogFuncSeparator,
            this.rearPanelSub,
            this.rearPanelSubSeparator,
            this.diagnosticsSub,
            this.diagnosticsSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 538);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // setupSub
            // 
            this.setupSub.ActiveItem = false;
            this.setupSub.AutoSize = false;
            this.setupSub.HasAssociatedTable = false;
            this.setupSub.Name = "setupSub";
            this.setupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.setupSub.ParamLabel = "Setup";
            this.setupSub.RadioGroupName = null;
            this.setupSub.RadioSelected = false;
            this.setupSub.Rollover = false;
            this.setupSub.ShowChecked = false;
            this.setupSub.ShowHasSubMenu = true;
            this.setupSub.Size = new System.Drawing.Size(198, 58);
            this.setupSub.SubMenuName = "SystemSetupMenu";
            this.setupSub.TableName = null;
            this.setupSub.Text = "Setup";
            this.setupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // setupSubSeparator
            // 
            this.setupSubSeparator.Name = "setupSubSeparator";
            this.setupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // utilitySub
            // 
            this.utilitySub.ActiveItem = false;
            this.utilitySub.AutoSize = false;
            this.utilitySub.HasAssociatedTable = false;
            this.utilitySub.Name = "utilitySub";
            this.utilitySub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.utilitySub.ParamLabel = "Utility";
            this.utilitySub.RadioGroupName = null;
            this.utilitySub.RadioSelected = false;
            this.utilitySub.Rollover = false;
            this.utilitySub.ShowChecked = false;
            this.utilitySub.ShowHasSubMenu = true;
            this.utilitySub.Size = new System.Drawing.Size(198, 58);
            this.utilitySub.SubMenuName = "SystemUtilityMenu";
            this.utilitySub.TableName = null;
            this.utilitySub.Text = "Utility";
            this.utilitySub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // utilitySubSeparator
            // 
            this.utilitySubSeparator.Name = "utilitySubSeparator";
            this.utilitySubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // remoteInterfaceSub
            // 
            this.remoteInterfaceSub.ActiveItem = false;
            this.remoteInterfaceSub.AutoSize = false;
            this.remoteInterfaceSub.HasAssociatedTable = false;
            this.remoteInterfaceSub.Name = "remoteInterfaceSub";
            this.remoteInterfaceSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.remoteInterfaceSub.ParamLabel = "Remote Interface";
            this.remoteInterfaceSub.RadioGroupName = null;
            this.remoteInterfaceSub.RadioSelected = false;
            this.remoteInterfaceSub.Rollover = false;
            this.remoteInterfaceSub.ShowChecked = false;
            this.remoteInterfaceSub.ShowHasSubMenu = true;
            this.remoteInterfaceSub.Size = new System.Drawing.Size(198, 58);
            this.remoteInterfaceSub.SubMenuName = "SystemRemoteInterfaceMenu";
            this.remoteInterfaceSub.TableName = null;
            this.remoteInterfaceSub.Text = "Remote Interface";
            this.remoteInterfaceSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // remoteInterfaceSubSeparator
            // 
            this.remoteInterfaceSubSeparator.Name = "remoteInterfaceSubSeparator";
            this.remoteInterfaceSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // networkInterfaceSub
            // 
            this.networkInterfaceSub.ActiveItem = false;
            this.networkInterfaceSub.AutoSize = false;
            this.networkInterfaceSub.HasAssociatedTable = false;
            this.networkInterfaceSub.Name = "networkInterfaceSub";
            this.networkInterfaceSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.networkInterfaceSub.ParamLabel = "Ntwrk Interface";
            this.networkInterfaceSub.RadioGroupName = null;
            this.networkInterfaceSub.RadioSelected = false;
            this.networkInterfaceSub.Rollover = false;
            this.networkInterfaceSub.ShowChecked = false;
            this.networkInterfaceSub.ShowHasSubMenu = true;
            this.networkInterfaceSub.Size = new System.Drawing.Size(198, 58);
            this.networkInterfaceSub.SubMenuName = "NetworkInterfaceMenu";
            this.networkInterfaceSub.TableName = null;
            this.networkInterfaceSub.Text = "Ntwrk Interface";
            this.networkInterfaceSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // networkInterfaceSubSeparator
            // 
            this.networkInterfaceSubSeparator.Name = "networkInterfaceSubSeparator";
            this.networkInterfaceSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // diagnosticsSub
            // 
            this.diagnosticsSub.ActiveItem = false;
            this.diagnosticsSub.AutoSize = false;
            this.diagnosticsSub.HasAssociatedTable = false;
            this.diagnosticsSub.Name = "diagnosticsSub";
            this.diagnosticsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.diagnosticsSub.ParamLabel = "Diagnostics";
            this.diagnosticsSub.RadioGroupName = null;
            this.diagnosticsSub.RadioSelected = false;
            this.diagnosticsSub.Rollover = false;
            this.diagnosticsSub.ShowChecked = false;
            this.diagnosticsSub.ShowHasSubMenu = true;
            this.diagnosticsSub.Size = new System.Drawing.Size(198, 58);
            this.diagnosticsSub.SubMenuName = "DiagnosticsMenu";
            this.diagnosticsSub.TableName = null;
            this.diagnosticsSub.Text = "Diagnostics";
            this.diagnosticsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rearPanelSub
            // 
            this.rearPanelSub.ActiveItem = false;
            this.rearPanelSub.AutoSize = false;
            this.rearPanelSub.HasAssociatedTable = false;
            this.rearPanelSub.Name = "rearPanelSub";
            this.rearPanelSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rearPanelSub.ParamLabel = "Rear Panel";
            this.rearPanelSub.RadioGroupName = null;
            this.rearPanelSub.RadioSelected = false;
            this.rearPanelSub.Rollover = false;
            this.rearPanelSub.ShowChecked = false;
            this.rearPanelSub.ShowHasSubMenu = true;
            this.rearPanelSub.Size = new System.Drawing.Size(198, 58);
            this.rearPanelSub.SubMenuName = "SystemRearPanelMenu";
            this.rearPanelSub.TableName = null;
            this.rearPanelSub.Text = "Rear Panel";
            this.rearPanelSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // diagnosticsSubSeparator
            // 
            this.diagnosticsSubSeparator.Name = "diagnosticsSubSeparator";
            this.diagnosticsSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rearPanelSubSeparator
            // 
            this.rearPanelSubSeparator.Name = "rearPanelSubSeparator";
            this.rearPanelSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // selfTestFunc
            // 
            this.selfTestFunc.ActiveItem = false;
            this.selfTestFunc.AutoSize = false;
            this.selfTestFunc.HasAssociatedTable = false;
            this.selfTestFunc.Name = "selfTestFunc";
            this.selfTestFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.selfTestFunc.ParamLabel = "Self-Test";
            this.selfTestFunc.RadioGroupName = null;
            this.selfTestFunc.RadioSelected = false;
            this.selfTestFunc.Rollover = false;
            this.selfTestFunc.ShowChecked = false;
            this.selfTestFunc.ShowHasSubMenu = false;
            this.selfTestFunc.Size = new System.Drawing.Size(198, 58);
            this.selfTestFunc.SubMenuName = null;
            this.selfTestFunc.TableName = null;
            this.selfTestFunc.Text = "Self-Test";
            this.selfTestFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.selfTestFunc.Click += new System.EventHandler(this.selfTestFunc_Click);
            // 
            // selfTestFuncSeparator
            // 
            this.selfTestFuncSeparator.Name = "selfTestFuncSeparator";
            this.selfTestFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // eventLogFunc
            // 
            this.eventLogFunc.ActiveItem = false;
            this.eventLogFunc.AutoSize = false;
            this.eventLogFunc.HasAssociatedTable = false;
            this.eventLogFunc.Name = "eventLogFunc";
            this.eventLogFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eventLogFunc.ParamLabel = "Event Log";
            this.eventLogFunc.RadioGroupName = null;
            this.eventLogFunc.RadioSelected = false;
            this.eventLogFunc.Rollover = false;
            this.eventLogFunc.ShowChecked = false;
            this.eventLogFunc.ShowHasSubMenu = false;
            this.eventLogFunc.Size = new System.Drawing.Size(198, 58);
            this.eventLogFunc.SubMenuName = null;
            this.eventLogFunc.TableName = null;
            this.eventLogFunc.Text = "Event Log";
            this.eventLogFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eventLogFunc.Click += new System.EventHandler(this.eventLogFunc_Click);
            // 
            // eventLogFuncSeparator
            // 
            this.eventLogFuncSeparator.Name = "eventLogFuncSeparator";
            this.eventLogFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // SystemMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.System;
            this.MenuName = "SystemMenu";
            this.Name = "SystemMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "System";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Components
        private IContainer components = null;


        /// <summary>
        /// The on-screen order of these items is set by the AddRange call in InitializeComponent,
        /// not by field order.
        /// </summary>
        private SubRMenuItem setupSub;
        private ToolStripSeparator setupSubSeparator;
        private SubRMenuItem utilitySub;
        private ToolStripSeparator utilitySubSeparator;
        private SubRMenuItem remoteInterfaceSub;
        private ToolStripSeparator remoteInterfaceSubSeparator;
        private SubRMenuItem networkInterfaceSub;
        private ToolStripSeparator networkInterfaceSubSeparator;
        private SubRMenuItem diagnosticsSub;
        private SubRMenuItem rearPanelSub;
        private ToolStripSeparator diagnosticsSubSeparator;
        private ToolStripSeparator rearPanelSubSeparator;
        private SubRMenuItem selfTestFunc;
        private ToolStripSeparator selfTestFuncSeparator;
        private SubRMenuItem eventLogFunc;
        private ToolStripSeparator eventLogFuncSeparator;

        #endregion
    }
}
