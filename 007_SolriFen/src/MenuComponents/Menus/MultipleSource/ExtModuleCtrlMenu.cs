/*
 * Opens the external module control dialog from the page's single item and creates the dialog
 * lazily. The first click builds an ExternalModuleCtrlDlg, names it by DialogKey, gives it the
 * table dialog controller's display controller and adds it to the shared dialog collection. Every
 * click then asks the controller to change to that key, so later clicks reuse the stored instance
 * and this menu holds no dialog of its own.
 */
using System;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus.MultipleSource
{
    /// <summary>
    /// The external module control page of the multiple-source setup (its "Ext. Module Control"
    /// item): one item, which opens the external module control dialog, registered with the dialog
    /// collection the first time it is asked for.
    /// </summary>
    public class ExtModuleCtrlMenu : BaseMenuControl
    {
        /// <summary>
        /// This string is the collection key, the dialog's Name and the key passed to ChangeDialog,
        /// so all three must match.
        /// </summary>
        private const string DialogKey = "ExternalModuleCtrlDlg";
        private System.ComponentModel.IContainer components = null;
        private SubRMenuItem extModuleCtrlFunc;
        private System.Windows.Forms.ToolStripSeparator extModuleCtrlFuncSeparator;

        public ExtModuleCtrlMenu()
        {
            InitializeComponent();
            // Replaces the single-line label set in InitializeComponent with a two-line one, so it
            // must run after InitializeComponent.
            extModuleCtrlFunc.ParamLabel = "Ext. Module" + Environment.NewLine + "Control...";
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                if (item.Name == "extModuleCtrlFunc")
                {
                    // The ContainsKey guard means only the first click builds and adds a dialog,
                    // and Add is never called twice with the same key.
                    if (!TableDialogController.DialogControl.DialogCollection.ContainsKey(DialogKey))
                    {
                        ExternalModuleCtrlDlg dialog = new ExternalModuleCtrlDlg();
                        dialog.Name = DialogKey;
                        dialog.DisplayController = TableDialogController.DisplayController;
                        TableDialogController.DialogControl.DialogCollection.Add(DialogKey, dialog);
                    }
                    // Runs on every click, whether the dialog was just added or was already
                    // stored.
                    TableDialogController.ChangeDialog(DialogKey);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in HandleSubClick of ExtModuleCtrlMenu.cs.", e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.extModuleCtrlFunc = new SubRMenuItem();
            this.extModuleCtrlFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            this.menuTitleStrip.MenuTitle = "Ext. Module Control";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extModuleCtrlFunc,
            this.extModuleCtrlFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 72);
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            this.extModuleCtrlFunc.AutoSize = false;
            this.extModuleCtrlFunc.Name = "extModuleCtrlFunc";
            this.extModuleCtrlFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extModuleCtrlFunc.ParamLabel = "Ext. Module Control...";
            this.extModuleCtrlFunc.Size = new System.Drawing.Size(198, 58);
            this.extModuleCtrlFunc.Text = "Ext. Module Control...";
            this.extModuleCtrlFuncSeparator.Name = "extModuleCtrlFuncSeparator";
            this.extModuleCtrlFuncSeparator.Size = new System.Drawing.Size(180, 6);
            this.Name = "ExtModuleCtrlMenu";
            this.rMenuStrip.ResumeLayout(false);
            this.rMenuStrip.PerformLayout();
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
