/*
 * Builds the File menu panel. The Recall and Save items open dialogs by name through
 * TableDialogController, and Preset and Exit go to SystemControl. Printing shares one
 * printDocument and one bitmap path under DefaultData\Temp. CaptureAndPrint writes a fresh bitmap
 * through the native call, then prints in landscape. PrintProc, which the Print item uses, prints
 * whatever bitmap that path already holds, in portrait. In both cases the PrintPage handler loads
 * the file and scales it onto the page.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Windows.Forms;
	using System.Reflection;
	using System.Runtime.InteropServices; 

	public class FileMenu : BaseMenuControl
    {
        private SubRMenuItem recallSetupFunc;
        private System.Windows.Forms.ToolStripSeparator recallSetupFuncSeparator;
        private SubRMenuItem saveSetupFunc;
        private System.Windows.Forms.ToolStripSeparator saveSetupFuncSeparator;
        private SubRMenuItem printFunc;
        private GroupSeparator saveRecallGrpSeparator;
        private System.Windows.Forms.ToolStripSeparator printFuncSeparator;
        private SubRMenuItem presetFunc;
        private System.Windows.Forms.ToolStripSeparator presetFuncSeparator;
        private SubRMenuItem exitFunc;
        private System.Windows.Forms.ToolStripSeparator exitFuncSeparator;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintDialog printDialog;
		private SubRMenuItem recallDataFunc;
		private System.Windows.Forms.ToolStripSeparator recallDataFuncSeparator;
		private SubRMenuItem saveDataFunc;
		private System.Windows.Forms.ToolStripSeparator saveDataFuncSeparator;

		/// <summary>
		/// Native export that writes a bitmap to the given path; the filename is marshalled as an
		/// ANSI string.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("cajabmp.dll", EntryPoint = "write_bitmap", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public static extern bool write_bitmap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string filename, bool table);




       /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FileMenu()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
			// Hidden after InitializeComponent so the designer's settings cannot show them again;
			// Preset stays reachable only if other code makes these visible.
			presetFunc.Visible = false;
			presetFuncSeparator.Visible = false;
        }

		internal void Print()
		{
			// From a non-UI thread this only queues the work and returns at once, so callers must
			// not expect the print to have finished.
			if (this.InvokeRequired)
				this.BeginInvoke(new MethodInvoker(CaptureAndPrint));
			else
				CaptureAndPrint();
		}

		internal void CaptureAndPrint()
		{
			try
			{
				string filename = SystemControl.SystemPath.DefaultData + "\\Temp\\image.bmp";

				// Must run before printing, because printDocument_PrintPage reads this same path;
				// the flag passed is the inverse of MarkerTable.
				write_bitmap(filename, !SystemControl.MarkerController.MarkerTable);

				PrintDialog dlg = new PrintDialog();
				dlg.Document = printDocument;
				DialogResult dr = dlg.ShowDialog(this);
				if (dr == DialogResult.OK)
				{
					// Set on DefaultPageSettings, so landscape persists on the shared
					// printDocument until PrintPrinterGraphics sets portrait.
					printDocument.DefaultPageSettings.Landscape = true;
					printDocument.Print();
				}
			}
			catch (Exception ex)
			{
				// Errors from the native write, the dialog or the print job are logged here and
				// not rethrown.
				this.WriteErrorToEventLog("Error in MainFrame.PrintProc " + ex.Message);
			}
		}

		private void PrintPrinterGraphics()
		{

			try
			{

				PrintDialog dlg = new PrintDialog();
				dlg.Document = printDocument;
				DialogResult dr = dlg.ShowDialog(this);
				if (dr == DialogResult.OK)
				{
					printDocument.DefaultPageSettings.Landscape = false;
					printDocument.Print();
				}
			}
			catch (Exception ex)
			{
				this.WriteErrorToEventLog("Error in MainFrame printing: " + ex.Message);
			}
		}
		/// <summary>
		/// Returns without waiting: the print runs on the window's thread, where its dialogs open. It
		/// prints in portrait whatever image.bmp last held, since no new capture is written here.
		/// </summary>
		internal void PrintProc()
		{
	
			MainFrame.PrintDelegateHandler printHandler = new MainFrame.PrintDelegateHandler(this.PrintPrinterGraphics);
			IAsyncResult ar = this.BeginInvoke(printHandler);
	
		}


		/// <summary>
		/// PageBounds are in hundredths of an inch, so 100 is one inch of total margin and 40 is
		/// the offset. For a portrait page of 850x1100 and an image of 1000x800, the usable area is
		/// 750x1000. The height is 750*800/1000 = 600, so the image draws as 750x600 at (40,40). On
		/// a landscape page of 1100x850 the height comes to 800, which exceeds 750, so it becomes
		/// 750 and the width becomes 937.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				string filename = SystemControl.SystemPath.DefaultData + "\\Temp\\image.bmp";

				// Disposing releases GDI+'s lock on the file, so the next write_bitmap can
				// overwrite it.
				using (Image image = new Bitmap(filename))
				{
					float w = image.Width;
					float h = image.Height;
					float w1 = e.PageBounds.Width;
					float h1 = e.PageBounds.Height;

					float horzInches = 100;
					float vertInches = 100;

					int xAdj = (int)(0.4 * horzInches);
					int yAdj = (int)(0.4 * vertInches);

					w1 -= horzInches;
					h1 -= vertInches;

					int w2 = (int)w1;
					int h2 = (int)((w1 * vertInches * h) / (horzInches * w));

					if (h2 > h1)
					{
						h2 = (int)h1;
						w2 = (int)((h1 * horzInches * w) / (vertInches * h));
					}

					e.Graphics.DrawImage(image, xAdj, yAdj, w2, h2);

				}

			}
			catch (Exception ex)
			{
				// A missing or unreadable image.bmp ends up here and is shown to the user rather
				// than logged.
				System.Windows.Forms.MessageBox.Show("Error printing: \r\n" + ex.Message);
			}
		}

		private void printFunc_Click(object sender, System.EventArgs e)
		{
			PrintProc();
		}

		private void recallFunc_Click(object sender, System.EventArgs e)
		{
			// These strings must match the dialog names known to TableDialogController.
			TableDialogController.ChangeDialog("RecallSetupDialog");
		}

		private void saveFunc_Click(object sender, System.EventArgs e)
		{
			TableDialogController.ChangeDialog("SaveSetupDialog");
		}

		private void recallDataFunc_Click(object sender, System.EventArgs e)
		{
			TableDialogController.ChangeDialog("RecallDataDialog");
		}

		private void saveDataFunc_Click(object sender, System.EventArgs e)
		{
			TableDialogController.ChangeDialog("FileMenuSaveDataDialog");
		}

		private void presetFunc_Click(object sender, System.EventArgs e)
		{
			try
			{
			    SystemControl.Preset();
			}
			catch (Exception ex)
			{
				this.WriteInfoToEventLog("Error in MainForm Preset, Message:" + ex.Message);
			}
			finally
			{
				// Commit runs whether Preset succeeded or threw.
				this.CurrentApp.Commit();
			}
		}

		private void exitFunc_Click(object sender, System.EventArgs e)
		{
			// Falls back to a plain Application.Exit when no SystemControl is attached.
			if (null != this.SystemControl)
			{
				this.SystemControl.ExitApplication();
			}
			else
			{
				Application.Exit();
			}
		}

		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// The AddRange order sets the on-screen order, with saveRecallGrpSeparator closing the
        /// recall/save group before Print.
        /// </summary>
        private void InitializeComponent()
        {
			this.recallSetupFunc = new SubRMenuItem();
			this.recallSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.saveSetupFunc = new SubRMenuItem();
			this.saveSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.printFunc = new SubRMenuItem();
			this.saveRecallGrpSeparator = new GroupSeparator();
			this.printFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.presetFunc = new SubRMenuItem();
			this.presetFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exitFunc = new SubRMenuItem();
			this.exitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.recallDataFunc = new SubRMenuItem();
			this.recallDataFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.saveDataFunc = new SubRMenuItem();
			this.saveDataFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "File";
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recallSetupFunc,
            this.recallSetupFuncSeparator,
            this.recallDataFunc,
            this.recallDataFuncSeparator,
            this.saveSetupFunc,
            this.saveSetupFuncSeparator,
            this.saveDataFunc,
            this.saveDataFuncSeparator,
            this.saveRecallGrpSeparator,
            this.printFunc,
            this.printFuncSeparator,
            this.presetFunc,
            this.presetFuncSeparator,
            this.exitFunc,
            this.exitFuncSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(186, 477);
			// 
			// recallSetupFunc
			// 
			this.recallSetupFunc.ActiveItem = false;
			this.recallSetupFunc.AutoSize = false;
			this.recallSetupFunc.HasAssociatedTable = false;
			this.recallSetupFunc.Name = "recallSetupFunc";
			this.recallSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.recallSetupFunc.ParamLabel = "Recall Setup";
			this.recallSetupFunc.RadioGroupName = null;
			this.recallSetupFunc.RadioSelected = false;
			this.recallSetupFunc.Rollover = false;
			this.recallSetupFunc.ShowChecked = false;
			this.recallSetupFunc.ShowHasSubMenu = false;
			this.recallSetupFunc.Size = new System.Drawing.Size(198, 58);
			this.recallSetupFunc.SubMenuName = null;
			this.recallSetupFunc.TableName = null;
			this.recallSetupFunc.Text = "Recall Setup";
			this.recallSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.recallSetupFunc.Click += new System.EventHandler(this.recallFunc_Click);
			// 
			// recallSetupFuncSeparator
			// 
			this.recallSetupFuncSeparator.Name = "recallSetupFuncSeparator";
			this.recallSetupFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// saveSetupFunc
			// 
			this.saveSetupFunc.ActiveItem = false;
			this.saveSetupFunc.AutoSize = false;
			this.saveSetupFunc.HasAssociatedTable = false;
			this.saveSetupFunc.Name = "saveSetupFunc";
			this.saveSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.saveSetupFunc.ParamLabel = "Save Setup";
			this.saveSetupFunc.RadioGroupName = null;
			this.saveSetupFunc.RadioSelected = false;
			this.saveSetupFunc.Rollover = false;
			this.saveSetupFunc.ShowChecked = false;
			this.saveSetupFunc.ShowHasSubMenu = false;
			this.saveSetupFunc.Size = new System.Drawing.Size(198, 58);
			this.saveSetupFunc.SubMenuName = null;
			this.saveSetupFunc.TableName = null;
			this.saveSetupFunc.Text = "Save Setup";
			this.saveSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.saveSetupFunc.Click += new System.EventHandler(this.saveFunc_Click);
			// 
			// saveSetupFuncSeparator
			// 
			this.saveSetupFuncSeparator.Name = "saveSetupFuncSeparator";
			this.saveSetupFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// printFunc
			// 
			this.printFunc.ActiveItem = false;
			this.printFunc.AutoSize = false;
			this.printFunc.HasAssociatedTable = false;
			this.printFunc.Name = "printFunc";
			this.printFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.printFunc.ParamLabel = "Print";
			this.printFunc.RadioGroupName = null;
			this.printFunc.RadioSelected = false;
			this.printFunc.Rollover = false;
			this.printFunc.ShowChecked = false;
			this.printFunc.ShowHasSubMenu = false;
			this.printFunc.Size = new System.Drawing.Size(198, 58);
			this.printFunc.SubMenuName = null;
			this.printFunc.TableName = null;
			this.printFunc.Text = "Print";
			this.printFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.printFunc.Click += new System.EventHandler(this.printFunc_Click);
			// 
			// saveRecallGrpSeparator
			// 
			this.saveRecallGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.saveRecallGrpSeparator.Name = "saveRecallGrpSeparator";
			this.saveRecallGrpSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// printFuncSeparator
			// 
			this.printFuncSeparator.Name = "printFuncSeparator";
			this.printFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// presetFunc
			// 
			this.presetFunc.ActiveItem = false;
			this.presetFunc.AutoSize = false;
			this.presetFunc.HasAssociatedTable = false;
			this.presetFunc.Name = "presetFunc";
			this.presetFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.presetFunc.ParamLabel = "Preset";
			this.presetFunc.RadioGroupName = null;
			this.presetFunc.RadioSelected = false;
			this.presetFunc.Rollover = false;
			this.presetFunc.ShowChecked = false;
			this.presetFunc.ShowHasSubMenu = false;
			this.presetFunc.Size = new System.Drawing.Size(198, 58);
			this.presetFunc.SubMenuName = null;
			this.presetFunc.TableName = null;
			this.presetFunc.Text = "Preset";
			this.presetFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.presetFunc.Click += new System.EventHandler(this.presetFunc_Click);
			// 
			// presetFuncSeparator
			// 
			this.presetFuncSeparator.Name = "presetFuncSeparator";
			this.presetFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// exitFunc
			// 
			this.exitFunc.ActiveItem = false;
			this.exitFunc.AutoSize = false;
			this.exitFunc.HasAssociatedTable = false;
			this.exitFunc.Name = "exitFunc";
			this.exitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.exitFunc.ParamLabel = "Exit";
			this.exitFunc.RadioGroupName = null;
			this.exitFunc.RadioSelected = false;
			this.exitFunc.Rollover = false;
			this.exitFunc.ShowChecked = false;
			this.exitFunc.ShowHasSubMenu = false;
			this.exitFunc.Size = new System.Drawing.Size(198, 58);
			this.exitFunc.SubMenuName = null;
			this.exitFunc.TableName = null;
			this.exitFunc.Text = "Exit";
			this.exitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.exitFunc.Click += new System.EventHandler(this.exitFunc_Click);
			// 
			// exitFuncSeparator
			// 
			this.exitFuncSeparator.Name = "exitFuncSeparator";
			this.exitFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// printDocument
			// 
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.UseEXDialog = true;
			// 
			// recallDataFunc
			// 
			this.recallDataFunc.ActiveItem = false;
			this.recallDataFunc.AutoSize = false;
			this.recallDataFunc.HasAssociatedTable = false;
			this.recallDataFunc.Name = "recallDataFunc";
			this.recallDataFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.recallDataFunc.ParamLabel = "Recall Data";
			this.recallDataFunc.RadioGroupName = null;
			this.recallDataFunc.RadioSelected = false;
			this.recallDataFunc.Rollover = false;
			this.recallDataFunc.ShowChecked = false;
			this.recallDataFunc.ShowHasSubMenu = false;
			this.recallDataFunc.Size = new System.Drawing.Size(198, 58);
			this.recallDataFunc.SubMenuName = null;
			this.recallDataFunc.TableName = null;
			this.recallDataFunc.Text = "Recall Data";
			this.recallDataFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.recallDataFunc.Click += new System.EventHandler(this.recallDataFunc_Click);
			// 
			// recallDataFuncSeparator
			// 
			this.recallDataFuncSeparator.Name = "recallDataFuncSeparator";
			this.recallDataFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// saveDataFunc
			// 
			this.saveDataFunc.ActiveItem = false;
			this.saveDataFunc.AutoSize = false;
			this.saveDataFunc.HasAssociatedTable = false;
			this.saveDataFunc.Name = "saveDataFunc";
			this.saveDataFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.saveDataFunc.ParamLabel = "Save Data";
			this.saveDataFunc.RadioGroupName = null;
			this.saveDataFunc.RadioSelected = false;
			this.saveDataFunc.Rollover = false;
			this.saveDataFunc.ShowChecked = false;
			this.saveDataFunc.ShowHasSubMenu = false;
			this.saveDataFunc.Size = new System.Drawing.Size(198, 58);
			this.saveDataFunc.SubMenuName = null;
			this.saveDataFunc.TableName = null;
			this.saveDataFunc.Text = "Save Data";
			this.saveDataFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.saveDataFunc.Click += new System.EventHandler(this.saveDataFunc_Click);
			// 
			// saveDataFuncSeparator
			// 
			this.saveDataFuncSeparator.Name = "saveDataFuncSeparator";
			this.saveDataFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// FileMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MenuName = "FileMenu";
			this.Name = "FileMenu";
			this.Title = "File";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
