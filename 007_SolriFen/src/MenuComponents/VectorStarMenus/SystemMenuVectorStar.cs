/*
 * A System menu control that lists Setup, Utility, Remote Interface, Network Interface, Self-Test,
 * Event Log, Rear Panel and Diagnostics entries, with a separator after each one. On Vesuvius
 * hardware the constructor hides Setup, Remote Interface, Network Interface and Rear Panel.
 * Diagnostics is gated by a flag. HandleSubClick sets the flag when troubleshooting mode is on or
 * the password dialog validates, and HandleSubMenuOrText only passes the Diagnostics click to the
 * base class while the flag is true. SubscribeEvents clears the flag and hooks the
 * troubleshooting-mode event, which keeps Self-Test disabled while that mode is active.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTier;
using BrireZo;
using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// This is a menu control which will be shown as the system menu
    /// </summary>
    public class SystemMenuVectorStar : BaseMenuControl
    {
        #region Controls

        /// <summary>
        /// Each submenu or action item is paired with the separator below it, so hiding an item
        /// also requires hiding its separator.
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
        /// <summary>
        /// Gate for opening the Diagnostics submenu, read by HandleSubMenuOrText and written by
        /// HandleSubClick and SubscribeEvents.
        /// </summary>
        private bool AllowToGoToDiagnostics
        {
            get { return allowToGoToDiagnostics; }
            set 
            { 
                allowToGoToDiagnostics = value;
            }
        }
        private bool allowToGoToDiagnostics = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer layout first, because the steps below change properties of the items
        /// it creates.
        /// </summary>
        public SystemMenuVectorStar()
        {
            InitializeComponent();

            // These replace the designer's single-line labels with two-line labels split by
            // Environment.NewLine.
            remoteInterfaceSub.ParamLabel = "Remote" + Environment.NewLine + "Interface";
            networkInterfaceSub.ParamLabel = "Network" + Environment.NewLine + "Interface";
            rearPanelSub.ParamLabel = "Rear Panel" + Environment.NewLine + "Output";

            setupSub.Enabled = true;

            networkInterfaceSub.Enabled = true;

            rearPanelSub.Enabled = true;

            // Hides four entries together with their separators, so the remaining entries show no
            // doubled divider lines.
            if (IsVesuvius)
            {
                setupSub.Visible = false;
                setupSubSeparator.Visible = false;

                remoteInterfaceSub.Visible = false;
                remoteInterfaceSubSeparator.Visible = false;

                networkInterfaceSub.Visible = false;
                networkInterfaceSubSeparator.Visible = false;

                rearPanelSub.Visible = false;
                rearPanelSubSeparator.Visible = false;
            }
        }
        /// <summary>
        /// Update local variables when this control was shown.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Runs the base refresh first, then syncs the Self-Test item with the current
            // troubleshooting state.
            base.updateLocalVariables();
            // Update Self-Test enabled status when shown
            setTroubleshootingTestDisable();
        }
        /// <summary>
        /// If we are in troubleshooting mode, disable self-test
        /// else enable self-test
        /// </summary>
        private void setTroubleshootingTestDisable()
        {
            // Self-Test is enabled exactly when troubleshooting mode is off.
            if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode)
                selfTestFunc.Enabled = false;
            else
                selfTestFunc.Enabled = true;
        }
        /// <summary>
        /// Handle on Sub Menu\Submode of this menu control
        /// </summary>
        /// <param name="e"></param>
        /// <param name="item"></param>
        protected override void HandleSubMenuOrText(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            // Matches on the item's Name, so this depends on the designer name "diagnosticsSub"
            // staying unchanged.
            string subName = item.Name;
            if (subName.CompareTo("diagnosticsSub") == 0)
            {
                // While the flag is false, the Diagnostics click is dropped and no submenu opens.
                if(AllowToGoToDiagnostics)
                    base.HandleSubMenuOrText(e, item);
            }
            else
            {
                base.HandleSubMenuOrText(e, item);
            }
        }
        /// <summary>
        /// Handle Sub Menu/table control clicks
        /// Diagnostics, uses a password dialog if not in Troubleshooting mode
        /// otherwise goes directly into Diagnostics.
        /// Remote Interface is a table control, the displaying is done in the base class
        /// since table control is a base class.
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string subName = item.Name;
            // Only Diagnostics is handled here. Other items, including the table-backed Remote
            // Interface, go to the base class.
            if (subName.CompareTo("diagnosticsSub") == 0)
            {
                try
                {
                    // In troubleshooting mode, access is granted without asking for a password.
                    if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode)
                    {
                        AllowToGoToDiagnostics = true;
                    }
                    else
                    {
                        DialogResult tempDiagResult = DialogResult.None;

                        // The on-screen keyboard is opened before the modal password dialog and
                        // closed after it returns, so a password can be typed on the device.
                        DisplayOnScreenKeyboard();

                        // Call to show Diagnostic Password in a dialog
                        // and get the result of the last validate.
                        tempDiagResult = TableDialogController.DisplayDlgAndGetResult("DiagnosticPasswordDlg");

                        CloseOnScreenKeyboard();

                        // The grant comes from the dialog's last validation state, not from its
                        // DialogResult. If the cast or lookup throws, the flag keeps its previous
                        // value.
                        AllowToGoToDiagnostics = ((SolriFen.TablesDialogsComponents.Dialogs.DiagnosticPasswordDlg)
                                                            TableDialogController.DialogControl.DialogCollection["DiagnosticPasswordDlg"])
                                                  .GetLastValidateState();
                    }
                }
                catch (Exception exc)
                {
                    // Exceptions are logged rather than rethrown, so a failing dialog does not
                    // break the menu.
                    WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenuVectorStar.cs.", exc);
                } 
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        /// <summary>
        /// Subscribe or unsubscribe to local events.
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Clears any earlier grant whenever events are attached or detached, so a password
            // entered during one showing does not carry over to the next.
            AllowToGoToDiagnostics = false;

            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // After subscribing, updateLocalVariables immediately applies the current
                // troubleshooting state, because the event fires only on later changes.
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(this.TroubleShooting_InTroubleShootingModeChange);
                updateLocalVariables();
            }
            else
            {
                // Removing the handler works with a new delegate because delegates compare equal
                // by target and method.
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(this.TroubleShooting_InTroubleShootingModeChange);                
            }
        }
        /// <summary>
        /// Call setTroubleshootingTestDisable if TroubleShooting mode state changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            // Re-evaluates the Self-Test enabled state whenever the troubleshooting mode changes.
            setTroubleshootingTestDisable();
        }
        /// <summary>
        /// Handle Self-Test Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selfTestFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // Vesuvius hardware opens its own Self-Test dialog. All other hardware opens the
                // standard one.
                if (IsVesuvius)
                    TableDialogController.ChangeDialog("SelfTestDialogVesuvius");
                else
                    TableDialogController.ChangeDialog("SelfTestDialog");
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception caught in selfTestFunc_Click.", exc);
            }
        }
        /// <summary>
        /// Handle Event Log Menu item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventLogFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts Event Viewer from a fixed Windows path. Failures such as a missing file
                // are logged below.
                System.Diagnostics.Process.Start("C:\\WINDOWS\\system32\\eventvwr.exe");
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception caught in eventLogFunc_Click.", exc);
            }
        }
        /// <summary>
        /// Shows the diagnostic password dialog and reads the result
        /// of the last validation.
        /// </summary>
        private void HandleDiagnostics()
        {
            // Shows the password dialog and reads the validation state, as the non-troubleshooting
            // branch of HandleSubClick does. It opens no keyboard and stores the result only in a
            // local variable.
            try
            {
                DialogResult tempDiagResult = DialogResult.None;

                // Call to show Diagnostic Password in a dialog
                // and get the result of the last validate.
                tempDiagResult = TableDialogController.DisplayDlgAndGetResult("DiagnosticPasswordDlg");

                bool validated = ((SolriFen.TablesDialogsComponents.Dialogs.DiagnosticPasswordDlg)
                    TableDialogController.DialogControl.DialogCollection["DiagnosticPasswordDlg"])
                    .GetLastValidateState();
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenuVectorStar.cs.", exc);
            } 
        }
        #region Designer generated
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal. The base class is
            // always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order sets the on-screen order. Items that open submenus name them in
        /// SubMenuName. Only Self-Test and Event Log have Click handlers wired.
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
            // SystemMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.System;
            this.MenuName = "SystemMenuVectorStar";
            this.Name = "SystemMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "System";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
