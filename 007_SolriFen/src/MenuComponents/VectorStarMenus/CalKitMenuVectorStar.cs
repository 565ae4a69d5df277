/*
 * Shows a menu panel of calibration-kit actions laid out by InitializeComponent, where each click
 * handler opens a named dialog through TableDialogController. The load action chains dialogs: OK
 * on the first shows a second dialog, and a Yes from that one (or a Yes straight from the first)
 * moves on to a third. Loading also attaches, once, a handler to the cal kit reader/writer's
 * file-count event, which reports the outcome in a message box. SubscribeEvents detaches that
 * handler when events are switched off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.VectorStarMenus
{
	public class CalKitMenuVectorStar : BaseMenuControl
	{
		private SubRMenuItem installCalKitFunc;
		private System.Windows.Forms.ToolStripSeparator installCalKitFuncSeparator;
		private SubRMenuItem restoreFactCalKitFunc;
		private System.Windows.Forms.ToolStripSeparator restoreFactCalKitFuncSeparator;
		private SubRMenuItem displayCalKitInfoFunc;
		private System.Windows.Forms.ToolStripSeparator displayCalKitInfoFuncSeparator;
        private SubRMenuItem saveCalKitFunc;
		private System.Windows.Forms.ToolStripSeparator saveCalKitSeparator;

        /// <summary>
        /// Records whether the file-count handler is attached, so repeated load clicks add it at
        /// most once and SubscribeEvents(false) removes it only after it was added.
        /// </summary>
        private bool subscribedAlready = false;

        public ICalKitFileReaderWriter CalKitManager
		{
			get
			{
				// Resolved from ActiveChannel on every access, so attaching and detaching act on
				// whichever channel is active at that moment.
				return ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess.CalKitFileReaderWriter;
			}
		}

		private System.ComponentModel.IContainer components = null;
		private GroupSeparator groupSeparator1;

		public CalKitMenuVectorStar()
		{
			InitializeComponent();

			// On non-Vesuvius builds the restore label is split over two lines; otherwise the item
			// and its own separator are both hidden.
			if(!IsVesuvius)
				restoreFactCalKitFunc.ParamLabel = "Restore Cal Kit" + Environment.NewLine + "Default Coef.";
			else
			{
				restoreFactCalKitFunc.Visible = false;
				restoreFactCalKitFuncSeparator.Visible = false;
			}
		}

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Only detaching happens here; attaching is deferred to the first load click.
            if (!subscribe && subscribedAlready)
            {
                CalKitManager.BinaryFileCountEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(CalKitManager_BinaryFileCountEvent);
                subscribedAlready = false;
            }
        }
		
		private void displayCalKitInfoFunc_Click(object sender, System.EventArgs e)
		{
			TableDialogController.ChangeDialog("CalKitInfoDialogVectorStar");
		}

		private void installCalKitFunc_Click(object sender, System.EventArgs e)
		{
            if(!subscribedAlready)
            {
                CalKitManager.BinaryFileCountEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(CalKitManager_BinaryFileCountEvent);
                subscribedAlready = true;
            }

			// Any result other than OK or Yes, such as Cancel, ends the flow without further
			// dialogs.
			switch(TableDialogController.DisplayDlgAndGetResult("InstallCalKitDialog1VectorStar"))
			{
				case DialogResult.OK:
                    DialogResult dlgRes = TableDialogController.DisplayDlgAndGetResult("InstallCalKitDialog2");
                    if (dlgRes == DialogResult.Yes)
                    {
                        TableDialogController.ChangeDialog("InstallCalKitDialog3VectorStar");
                    }
					break;

				case DialogResult.Yes:
					TableDialogController.ChangeDialog("InstallCalKitDialog3VectorStar");
					break;
			}
		}

        void CalKitManager_BinaryFileCountEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<int> e)
        {
            int i = e.Arg1;
            // Arg1 is the number of files loaded: 3 gives "Complete loaded 3 Lightning files.",
            // while 0 shows a warning instead.
            if (i != 0) MessageBox.Show("Complete loaded " + i + " Lightning files.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show("Lightning cal kit file not found.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

		private void restoreFactCalKitFunc_Click(object sender, System.EventArgs e)
		{
            TableDialogController.ChangeDialog("RstrFctryCoefDialogVectorStar");
		}
		
		private void saveCalKitFunc_Click(object sender, System.EventArgs e)
		{
            TableDialogController.ChangeDialog("SaveCalKitDialogVectorStar");
		}

		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose; the base call runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
            this.menuTitleStrip.MenuTitle = "Cal Kit/AutoCal ";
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
            // CalKitMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CalKitMenuVectorStar";
            this.Title = "Cal Kit/AutoCal ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
