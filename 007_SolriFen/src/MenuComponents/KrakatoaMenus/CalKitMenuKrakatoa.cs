/*
 * Presents a calibration-kit menu whose click handlers open named dialogs through
 * TableDialogController. Loading a kit is the only action that keeps state. Its first click
 * attaches a handler to the kit reader/writer's binary file count event, and that handler reports
 * the count in a message box. The subscribedAlready flag allows only one attachment at a time.
 * SubscribeEvents(false) detaches the handler and clears the flag, so a later load click attaches
 * it again.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// This menu gives the user options for managing calibration kits.
    /// </summary>
    public class CalKitMenuKrakatoa : BaseMenuControl
    {
        SubRMenuItem installCalKitFunc;
        System.Windows.Forms.ToolStripSeparator installCalKitFuncSeparator;
        SubRMenuItem restoreFactCalKitFunc;
        System.Windows.Forms.ToolStripSeparator restoreFactCalKitFuncSeparator;
        SubRMenuItem displayCalKitInfoFunc;
        System.Windows.Forms.ToolStripSeparator displayCalKitInfoFuncSeparator;
        SubRMenuItem saveCalKitFunc;
        System.Windows.Forms.ToolStripSeparator saveCalKitSeparator;
        private GroupSeparator groupSeparator1;
        /// <summary>
        /// True from the first load click until SubscribeEvents(false) runs. It stops a second
        /// handler from being added, which would show each count message twice.
        /// </summary>
        private bool subscribedAlready = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// CalKitMenu constructor.
        /// </summary>
        public CalKitMenuKrakatoa()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Property for the cal kit manager.
        /// </summary>
        public ICalKitFileReaderWriter CalKitManager
        {
            // Resolved through the active channel on every read and never cached, so each
            // subscribe or unsubscribe uses the manager of whichever channel is active at that
            // moment.
            get
            { return ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess.CalKitFileReaderWriter; }
        }

        #region Subscriptions and Handlers

        /// <summary>
        /// Handles only the detaching side. Passing true adds nothing here, because attaching waits
        /// for the first load click.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (!subscribe)
            {
                // Skipping when nothing was attached avoids removing a handler that was never
                // added.
                if (subscribedAlready)
                {
                    CalKitManager.BinaryFileCountEvent -= new EventHandler<OneParamEventArg<int>>(CalKitManager_BinaryFileCountEvent);
                    subscribedAlready = false;
                }
            }
        }


        #region Event for list dialog

        private void displayCalKitInfoFunc_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("CalKitInfoDialogKrakatoa");
        }

        private void installCalKitFunc_Click(object sender, EventArgs e)
        {
            if (!subscribedAlready)
            {
                CalKitManager.BinaryFileCountEvent += new EventHandler<OneParamEventArg<int>>(CalKitManager_BinaryFileCountEvent);
                subscribedAlready = true;
            }

            // The first dialog chooses the path. OK leads to a second confirmation dialog, Yes
            // jumps straight to the third dialog, and any other result ends the flow without
            // opening anything.
            switch (TableDialogController.DisplayDlgAndGetResult("InstallCalKitDialog1Krakatoa"))
            {
                case DialogResult.OK:
                    {
                        // Only a Yes here moves on to the third dialog; any other answer stops the
                        // flow.
                        DialogResult result = TableDialogController.DisplayDlgAndGetResult("InstallCalKitDialog2");
                        if (result == DialogResult.Yes)
                        {
                            TableDialogController.ChangeDialog("InstallCalKitDialog3Krakatoa");
                        }
                    }
                    break;
                case DialogResult.Yes:
                    
                    TableDialogController.ChangeDialog("InstallCalKitDialog3Krakatoa");
                    

                    break;
            }
        }

        /// <summary>
        /// Popup message box to let user know how many cal files were loaded.
        /// </summary>
        private void CalKitManager_BinaryFileCountEvent(object sender, OneParamEventArg<int> e)
        {
            int binCount = e.Arg1;
            // A count of zero means no file was loaded, so a warning replaces the success message.
            // For example, a count of 3 shows "Complete loaded 3 Lightning files.".
            if (binCount != 0)
            {
                MessageBox.Show("Complete loaded " + binCount + " Lightning files.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Lightning cal kit file not found.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void restoreFactCalKitFunc_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("RstrFctryCoefDialogKrakatoa");
        }

        private void saveCalKitFunc_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("SaveCalKitDialogKrakatoa");
        }

        
        #endregion

        #endregion
        /// <summary>
        /// Releases the designer-created components only when disposing is true, then lets the base
        /// class release its own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.installCalKitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.installCalKitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.restoreFactCalKitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.restoreFactCalKitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayCalKitInfoFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.displayCalKitInfoFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveCalKitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveCalKitSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.groupSeparator1 = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "CalKit Options";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installCalKitFunc,
            this.installCalKitFuncSeparator,
            this.saveCalKitFunc,
            this.saveCalKitSeparator,
            this.displayCalKitInfoFunc,
            this.displayCalKitInfoFuncSeparator,
            this.groupSeparator1,
            this.restoreFactCalKitFunc,
            this.restoreFactCalKitFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(186, 276);
            // 
            // installCalKitFunc
            // 
            this.installCalKitFunc.ActiveItem = false;
            this.installCalKitFunc.AutoSize = false;
            this.installCalKitFunc.HasAssociatedTable = false;
            this.installCalKitFunc.Name = "installCalKitFunc";
            this.installCalKitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.installCalKitFunc.ParamLabel = "Load Kit/Charac.";
            this.installCalKitFunc.RadioGroupName = null;
            this.installCalKitFunc.RadioSelected = false;
            this.installCalKitFunc.Rollover = false;
            this.installCalKitFunc.ShowChecked = false;
            this.installCalKitFunc.ShowHasSubMenu = false;
            this.installCalKitFunc.ShowRadio = true;
            this.installCalKitFunc.Size = new System.Drawing.Size(198, 58);
            this.installCalKitFunc.SubMenuName = null;
            this.installCalKitFunc.TableName = null;
            this.installCalKitFunc.Text = "Load Kit/Charac.";
            this.installCalKitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.installCalKitFunc.Click += new System.EventHandler(this.installCalKitFunc_Click);
            // 
            // installCalKitFuncSeparator
            // 
            this.installCalKitFuncSeparator.Name = "installCalKitFuncSeparator";
            this.installCalKitFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // restoreFactCalKitFunc
            // 
            this.restoreFactCalKitFunc.ActiveItem = false;
            this.restoreFactCalKitFunc.AutoSize = false;
            this.restoreFactCalKitFunc.HasAssociatedTable = false;
            this.restoreFactCalKitFunc.Name = "restoreFactCalKitFunc";
            this.restoreFactCalKitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.restoreFactCalKitFunc.ParamLabel = "Restore Default Coef.";
            this.restoreFactCalKitFunc.RadioGroupName = null;
            this.restoreFactCalKitFunc.RadioSelected = false;
            this.restoreFactCalKitFunc.Rollover = false;
            this.restoreFactCalKitFunc.ShowChecked = false;
            this.restoreFactCalKitFunc.ShowHasSubMenu = false;
            this.restoreFactCalKitFunc.ShowRadio = true;
            this.restoreFactCalKitFunc.Size = new System.Drawing.Size(198, 58);
            this.restoreFactCalKitFunc.SubMenuName = null;
            this.restoreFactCalKitFunc.TableName = null;
            this.restoreFactCalKitFunc.Text = "Restore Default Coef.";
            this.restoreFactCalKitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.restoreFactCalKitFunc.Click += new System.EventHandler(this.restoreFactCalKitFunc_Click);
            // 
            // restoreFactCalKitFuncSeparator
            // 
            this.restoreFactCalKitFuncSeparator.Name = "restoreFactCalKitFuncSeparator";
            this.restoreFactCalKitFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // displayCalKitInfoFunc
            // 
            this.displayCalKitInfoFunc.ActiveItem = false;
            this.displayCalKitInfoFunc.AutoSize = false;
            this.displayCalKitInfoFunc.HasAssociatedTable = false;
            this.displayCalKitInfoFunc.Name = "displayCalKitInfoFunc";
            this.displayCalKitInfoFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayCalKitInfoFunc.ParamLabel = "Create/Edit Kit";
            this.displayCalKitInfoFunc.RadioGroupName = null;
            this.displayCalKitInfoFunc.RadioSelected = false;
            this.displayCalKitInfoFunc.Rollover = false;
            this.displayCalKitInfoFunc.ShowChecked = false;
            this.displayCalKitInfoFunc.ShowHasSubMenu = false;
            this.displayCalKitInfoFunc.ShowRadio = true;
            this.displayCalKitInfoFunc.Size = new System.Drawing.Size(198, 58);
            this.displayCalKitInfoFunc.SubMenuName = "";
            this.displayCalKitInfoFunc.TableName = null;
            this.displayCalKitInfoFunc.Text = "Create/Edit Kit";
            this.displayCalKitInfoFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayCalKitInfoFunc.Click += new System.EventHandler(this.displayCalKitInfoFunc_Click);
            // 
            // displayCalKitInfoFuncSeparator
            // 
            this.displayCalKitInfoFuncSeparator.Name = "displayCalKitInfoFuncSeparator";
            this.displayCalKitInfoFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // saveCalKitFunc
            // 
            this.saveCalKitFunc.ActiveItem = false;
            this.saveCalKitFunc.AutoSize = false;
            this.saveCalKitFunc.HasAssociatedTable = false;
            this.saveCalKitFunc.Name = "saveCalKitFunc";
            this.saveCalKitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveCalKitFunc.ParamLabel = "Save Kit/Charac.";
            this.saveCalKitFunc.RadioGroupName = null;
            this.saveCalKitFunc.RadioSelected = false;
            this.saveCalKitFunc.Rollover = false;
            this.saveCalKitFunc.ShowChecked = false;
            this.saveCalKitFunc.ShowHasSubMenu = false;
            this.saveCalKitFunc.ShowRadio = true;
            this.saveCalKitFunc.Size = new System.Drawing.Size(198, 58);
            this.saveCalKitFunc.SubMenuName = null;
            this.saveCalKitFunc.TableName = null;
            this.saveCalKitFunc.Text = "Save Kit/Charac.";
            this.saveCalKitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveCalKitFunc.Click += new System.EventHandler(this.saveCalKitFunc_Click);
            // 
            // saveCalKitSeparator
            // 
            this.saveCalKitSeparator.Name = "saveCalKitSeparator";
            this.saveCalKitSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // groupSeparator1
            // 
            this.groupSeparator1.LineColor = System.Drawing.Color.DarkBlue;
            this.groupSeparator1.Name = "groupSeparator1";
            this.groupSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // CalKitMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CalKitMenuKrakatoa";
            this.Title = "Cal Kit" ;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
