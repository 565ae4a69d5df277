/*
 * Builds the calibration-kit menu, where each item hands control to a named dialog through
 * TableDialogController. The load item also attaches a handler to the active channel's cal kit
 * reader/writer. That handler reports the number of binary files loaded in a message box. A flag
 * shared between the load click and SubscribeEvents keeps the handler attached at most once and
 * lets it be detached when the menu unsubscribes. The restore-defaults item is built but hidden at
 * construction.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using AC_MiddleTierPublic;
using AC_MiddleTier;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// This class represents the Cal Kit Menu. It is a derived class from the BaseMenuControl, and this class represents
    /// an instance of a menu navigational object. This object consists of potential sub-menu items, and may have an owning parent
    /// menu item. This menu displays a scroll bar on the right-hand size if the menu height exceeds the max height permitted from the
    /// underlying menu container.
    /// </summary>
    public class CalKitMenu : BaseMenuControl
    {
        #region Private member variables
        // Must always keep track if we already subscribed to the calKitManager
        private bool subscribedAlready = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public CalKitMenu()
            : base()
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates the restore item and its
            // separator; hiding them afterwards keeps both in rMenuStrip but out of view.
            this.restoreFactCalKitFunc.Visible = false;
            this.restoreFactCalKitFuncSeparator.Visible = false;
        }

        /// <summary>
        /// Walks from ActiveChannel down to the cal kit reader/writer on every read, so each attach
        /// or detach acts on whichever channel is active at that moment.
        /// </summary>
        public ICalKitFileReaderWriter CalKitManager
        {
            get
            {
                return ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess.CalKitFileReaderWriter;
            }
        }

        #region Overridden Event Handling

        /// <summary>
        /// This action defines the rountine to execute when this Menu is SubscribingEvents/UnSubscribing depending
        /// of the boolean value passed to the subscribe parameter.
        /// </summary>
        /// <param name="subscribe">If this menu is Subscribing to events, this parameter will be true, otherwise will be set to false.</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Subscribing adds nothing beyond the base here, because the file-count handler is
            // attached lazily by the load click; only the detach path needs the flag.
            if (!subscribe)
            {
                // The flag stops removal of a handler that was never added, and clearing it lets a
                // later load click attach the handler again.
                if (subscribedAlready)
                {
                    CalKitManager.BinaryFileCountEvent -= new EventHandler<OneParamEventArg<int>>(CalKitManager_BinaryFileCountEvent);
                    subscribedAlready = false;
                }
            }
        }
        #endregion

        #region SubMenu events
        private void displayCalKitInfoFunc_Click(object sender, System.EventArgs e)
        {
            this.TableDialogController.ChangeDialog("CalKitInfoDialog");
        }

        private void installCalKitFunc_Click(object sender, System.EventArgs e)
        {
            // Register so the dialog can listen to possible events
            if (!subscribedAlready)
            {
                // Without the flag, every load click would add another copy of the handler, and
                // each file-count event would show the message box once per click.
                CalKitManager.BinaryFileCountEvent += new EventHandler<OneParamEventArg<int>>(CalKitManager_BinaryFileCountEvent);
                subscribedAlready = true;
            }

            DialogResult d1;

            // Two routes reach the third dialog: OK on the first and then Yes on the second, or
            // Yes on the first directly. Any other result, such as Cancel, ends here without
            // changing dialogs.
            d1 = this.TableDialogController.DisplayDlgAndGetResult("InstallCalKitDialog1");
            if (d1 == DialogResult.OK)
            {
                System.Windows.Forms.DialogResult d2 = this.TableDialogController.DisplayDlgAndGetResult("InstallCalKitDialog2");
                if (d2 == DialogResult.Yes)
                {
                    this.TableDialogController.ChangeDialog("InstallCalKitDialog3");
                }
            }
            else if (d1 == DialogResult.Yes)
            {
                this.TableDialogController.ChangeDialog("InstallCalKitDialog3");
            }
        }

        private void CalKitManager_BinaryFileCountEvent(object sender, OneParamEventArg<int> e)
        {
            int nrBinFiles = e.Arg1;
            // A count of 3, for example, shows "Complete loaded 3 Lightning files."; only a count
            // of exactly zero takes the not-found warning branch.
            if (nrBinFiles != 0)
                MessageBox.Show("Complete loaded " + nrBinFiles + " Lightning files.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("Lightning cal kit file not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void restoreFactCalKitFunc_Click(object sender, System.EventArgs e)
        {
            this.TableDialogController.ChangeDialog("RstrFctryCoefDialog");
        }

        private void saveCalKitFunc_Click(object sender, System.EventArgs e)
        {
            this.TableDialogController.ChangeDialog("SaveCalKitDialog");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Designer components are released only on an explicit dispose, while the base call
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.menuTitleStrip.MenuTitle = "Cal Kit/AutoCal ";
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
            this.installCalKitFuncSeparator.Name = "installCalKitFuncSeparator";
            this.installCalKitFuncSeparator.Size = new System.Drawing.Size(184, 6);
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
            this.restoreFactCalKitFuncSeparator.Name = "restoreFactCalKitFuncSeparator";
            this.restoreFactCalKitFuncSeparator.Size = new System.Drawing.Size(184, 6);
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
            this.displayCalKitInfoFuncSeparator.Name = "displayCalKitInfoFuncSeparator";
            this.displayCalKitInfoFuncSeparator.Size = new System.Drawing.Size(184, 6);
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
            this.saveCalKitSeparator.Name = "saveCalKitSeparator";
            this.saveCalKitSeparator.Size = new System.Drawing.Size(184, 6);
            this.groupSeparator1.LineColor = System.Drawing.Color.DarkBlue;
            this.groupSeparator1.Name = "groupSeparator1";
            this.groupSeparator1.Size = new System.Drawing.Size(184, 6);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CalKitMenu";
            this.Title = "Cal Kit/AutoCal ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These are created and ordered in InitializeComponent, where each separator follows its
        /// item in rMenuStrip and groupSeparator1 sets the restore item apart from the rest.
        /// </summary>
        private SubRMenuItem installCalKitFunc;
        private ToolStripSeparator installCalKitFuncSeparator;
        private SubRMenuItem restoreFactCalKitFunc;
        private ToolStripSeparator restoreFactCalKitFuncSeparator;
        private SubRMenuItem displayCalKitInfoFunc;
        private ToolStripSeparator displayCalKitInfoFuncSeparator;
        private SubRMenuItem saveCalKitFunc;
        private ToolStripSeparator saveCalKitSeparator;
        private SolriFen.MenuComponents.GroupSeparator groupSeparator1;
        #endregion
    }
}
