/*
 * Shows the active test set's external module band and opens the external source equation dialog.
 * Subscribing refreshes the band text once, then attaches to BandIdChangeEvent so the text follows
 * later changes; unsubscribing detaches the handler. The band is stored only as extModuleSub's
 * Selection text, and that same text is handed to the dialog together with the channel's
 * measurement type.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Setup of the broadband / mmWave application with the 3738 test set, the twin of the 3739
    /// ModularSetupMenu: the external module's waveguide band (chosen in ExternalModuleMenu, shown
    /// here) and the external source equations.
    /// </summary>
    public class BBorMMWaveSetupMenu : BaseMenuControl
    {
        private SelectionRMenuItem extModuleSub;
        private ToolStripSeparator extModuleSubSeparator;
        private SubRMenuItem extSourceEqnFunc;
        private ToolStripSeparator extSourceEqnFuncSeparator;

        private System.ComponentModel.IContainer components = null;

        public BBorMMWaveSetupMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolved through Channels.ActiveChannel on every access rather than cached, so each call
        /// reaches whichever test set is current at that moment.
        /// </summary>
        private ITestSetControl TestSetControl
        {
            get { return Channels.ActiveChannel.CurrentApplication.TestSet; }
        }

        private void updateExternalModule()
        {
            // Selection receives the enum name of BandId, the string later passed to the source
            // equation dialog.
            extModuleSub.Selection = TestSetControl.BandId.ToString();
        }

        protected override void updateLocalVariables()
        {
            // Writes this menu's own item first, then lets the base class refresh the rest.
            updateExternalModule();
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
                TestSetControl.BandIdChangeEvent += new EventHandler<ThreeParamEventArgs<TestSetConst.TestSetBand>>(TestSetControl_BandIdChangeEvent);
            }
            else
            {
                // Removal with a new delegate still detaches the handler, because delegates to the
                // same method on the same instance compare equal.
                TestSetControl.BandIdChangeEvent -= new EventHandler<ThreeParamEventArgs<TestSetConst.TestSetBand>>(TestSetControl_BandIdChangeEvent);
            }
        }

        private void TestSetControl_BandIdChangeEvent(object sender, ThreeParamEventArgs<TestSetConst.TestSetBand> e)
        {
            updateExternalModule();
        }

        private void extSourceEqnFunc_Click(object sender, EventArgs e)
        {
            // A failure in the lookup, the cast or Initialize is caught and logged, and
            // ChangeDialog is then skipped, so the dialog is not shown.
            try
            {
                ((ModifySourceEquationDlg)(TableDialogController.DialogControl.DialogCollection["ModifySrcEqnDialog"])).Initialize(true, extModuleSub.Selection, ActiveChannel.ApplicationMeasurementType);
                // Initialize must run before this switch so the dialog opens already set to the
                // displayed band, with the same "ModifySrcEqnDialog" key used for both.
                TableDialogController.ChangeDialog("ModifySrcEqnDialog");
            }
            catch (Exception ex)
            { WriteErrorToEventLog(ex.Message); }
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

        #region Component Designer generated code
        /// <summary>
        /// extModuleSub only names ExternalModuleMenu as its submenu; extSourceEqnFunc is the only
        /// item given a Click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.extModuleSub = new SelectionRMenuItem();
            this.extModuleSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSourceEqnFunc = new SubRMenuItem();
            this.extSourceEqnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "BB/mmWave Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extModuleSub,
            this.extModuleSubSeparator,
            this.extSourceEqnFunc,
            this.extSourceEqnFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 140);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // extModuleSub
            // 
            this.extModuleSub.AutoSize = false;
            this.extModuleSub.Name = "extModuleSub";
            this.extModuleSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extModuleSub.ParamLabel = "External Module";
            this.extModuleSub.Size = new System.Drawing.Size(198, 58);
            this.extModuleSub.Text = "External Module";
            this.extModuleSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extModuleSub.ShowHasSubMenu = true;
            this.extModuleSub.SubMenuName = "ExternalModuleMenu";
            // 
            // extModuleSubSeparator
            // 
            this.extModuleSubSeparator.Name = "extModuleSubSeparator";
            this.extModuleSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extSourceEqnFunc
            // 
            this.extSourceEqnFunc.AutoSize = false;
            this.extSourceEqnFunc.Name = "extSourceEqnFunc";
            this.extSourceEqnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSourceEqnFunc.ParamLabel = "Ext. Source Eqn";
            this.extSourceEqnFunc.Size = new System.Drawing.Size(198, 58);
            this.extSourceEqnFunc.Text = "Ext. Source Eqn";
            this.extSourceEqnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSourceEqnFunc.Click += new System.EventHandler(this.extSourceEqnFunc_Click);
            // 
            // extSourceEqnFuncSeparator
            // 
            this.extSourceEqnFuncSeparator.Name = "extSourceEqnFuncSeparator";
            this.extSourceEqnFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // BBorMMWaveSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "BBorMMWaveSetupMenu";
            this.Name = "BBorMMWaveSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "BB/mmWave Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
