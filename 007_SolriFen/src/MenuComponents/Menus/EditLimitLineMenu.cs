/*
 * Provides the limit-line editing menu for the active trace and routes its button clicks to the
 * trace's limit controller or to the limit-line table. On subscribe, a trace whose graph type is
 * not circular supplies its limit controller, and the "LimitLineTable" table is shown.
 * updateLocalVariables then enables every menu item, or disables every one for a circular graph.
 * HandleSubClick picks the action from the clicked item's Name: add, clear, save and recall go to
 * the controller, and insert and delete act on table rows. Save and recall use file dialogs, and
 * the Data folder is created first. On unsubscribe the table is hidden.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// LimitLine menu is opened by clicking the Limit Line button on the Measure menu.
	/// </summary>

	public class EditLimitLineMenu : BaseMenuControl
	{
		/// <summary>
		/// Set by SubscribeEvents only when the active graph is not circular. HandleSubClick uses
		/// it for add, clear, save and recall.
		/// </summary>
		private ILimitController limitController;
		public ILimitController LimitController
		{
			get
			{
				return limitController;
			}
			set
			{
				limitController = value;
			}
		}

		// If the trace type is circular (smith, admittance, impedance, polar)
		// disable the limit line menu items.
		private void DisableItemsForSmithGraph()
		{
			// Items are switched as a group, separators included, so a later non-circular trace
			// turns everything back on.
			if (Is_ActiveTrace_Circular_GraphType())
			{
				foreach(ToolStripItem item in rMenuStrip.Items)
					item.Enabled = false;
			}
			else
			{
				foreach(ToolStripItem item in rMenuStrip.Items)
					item.Enabled = true;
			}
		}

		/// <summary>
		/// Reads the active trace on each call and returns true only for the twelve listed graph
		/// types; any other value counts as non-circular.
		/// </summary>
		private bool Is_ActiveTrace_Circular_GraphType()
		{
			if ((CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLOGB
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINX
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINZ
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINY
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINADMITTANCEB
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINADMITTANCEG
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINADMITTANCEY
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINADMITTANCER
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINIMPEDANCER
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINIMPEDANCEX
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLINIMPEDANCEZ
                || CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.CIRCULARLOGIMPEDANCEZ))
				return true;
			else
				return false;
		}

		public EditLimitLineMenu()
		{
			InitializeComponent();

            // Invisible is not available in designer, so we set invisible here.
            insertLimitFunc.Visible = false;
            insertLimitSeperator.Visible = false;
		}

		protected override void updateLocalVariables()
		{
			base.updateLocalVariables();
			DisableItemsForSmithGraph();
		}

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				// For a circular graph neither the controller nor the table is touched, but
				// updateLocalVariables still runs and disables the items. ChangeTable comes before
				// TableVisible so that the table made visible is the limit-line table.
				if (!Is_ActiveTrace_Circular_GraphType())
				{
					LimitController = CurrentApp.TraceCollection.ActiveTrace.LimitController;
					TableDialogController.ChangeTable("LimitLineTable");
					TableDialogController.TableVisible = true;
				}

				updateLocalVariables();
			}
			else // unsubscribe
			{
				// TableVisible is cleared only when the limit-line table is both visible and
				// active, so another menu's table is left alone. ChangeTableVisible(false) runs in
				// either case.
				if (TableDialogController.TableControl.Visible)
				{
					if (TableDialogController.ActiveTableName.CompareTo("LimitLineTable") == 0)
						TableDialogController.TableVisible = false;
				}
				TableDialogController.ChangeTableVisible(false);
			}
		}

		private string DataPath
		{
			get
			{
				// Built on each read; a DefaultData of "C:\X" gives "C:\X\Data".
				return SystemControl.SystemPath.DefaultData + @"\Data";
			}
		}

		protected override void HandleSubClick(BaseRMenuItem item)
		{ 
			// The outer finally sets SendCommit after every click, whether an action succeeded,
			// was cancelled or threw.
			try
			{
				try
				{
					// Runs before any item's action, so a failure here ends in the IOException
					// message box and no action happens.
					if (!Directory.Exists(DataPath))
					{
						Directory.CreateDirectory(DataPath);
					}

					// Case strings must match the Name values set in InitializeComponent; an
					// unmatched name does nothing.
					switch(item.Name)
					{ 
						case "addLimitFunc":
							LimitController.AddLimitSegment();
							break;
                        case "insertLimitFunc":
                            ((LimitLineTable)this.TableDialogController.TableControl.TableCollection["LimitLineTable"]).insertRow();
                            break;
						case "deleteLimitFunc":
						    ((LimitLineTable)this.TableDialogController.TableControl.TableCollection["LimitLineTable"]).deleteRow();
						    break;
						case "clearAllLimitFunc":
							LimitController.ClearAll();
							break;
                        case "saveLimitFunc":
                            try
                            {
                                // The keyboard stays open for the dialog and is closed in finally
                                // whatever the outcome.
                                DisplayOnScreenKeyboard();
                                saveFileDialog1.InitialDirectory = DataPath; // DataPath 
                                saveFileDialog1.FileName = "LimitLine.lmt";
                                saveFileDialog1.Filter = "LimitLine Files (*.lmt)|*.lmt";
                                saveFileDialog1.FilterIndex = 1;
                                saveFileDialog1.OverwritePrompt = true;
                                // Any result other than Cancel saves. Exceptions in this case are
                                // shown to the user by the catch below, so they never reach the
                                // message boxes further down.
                                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                                {   
                                    LimitController.SaveLimit(saveFileDialog1.FileName);
                                }
                            }
                            catch (Exception saveEx)
                            {
                                MessageBox.Show(this, saveEx.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            finally
                            {
                                CloseOnScreenKeyboard();
                            }                                              
                            break;
						case "recallLimitFunc":
							// Unlike save, recall sets no InitialDirectory and has no catch of its
							// own, so its exceptions fall to the outer handlers. FilterIndex 1
							// preselects *.lmt, and All Files still allows other extensions.
							openFileDialog1.Filter = "LimitLine Files (*.lmt)|*.lmt|All Files|*.*";
							openFileDialog1.FilterIndex = 1;
							if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
							{
								LimitController.RecallLimit(openFileDialog1.FileName);
							}
							break;
						default:
							break;
					}
				}

				catch (System.IO.IOException iOe)
				{
					MessageBox.Show(this, iOe.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				catch (VNAArgumentException argumentEx)
				{
					MessageBox.Show(this, argumentEx.Message, argumentEx.ParamName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}	
	            catch (Exception e)
	            {
                    // Exceptions not caught above are only written to the event log, and the user
                    // sees nothing.
                    WriteErrorToEventLog("Exception in the EditLimitLine->HandleSubClick method and the details are -> " + e.Message);
	            }		
	        } 
	
	        finally
	        {
		        SendCommit = true;
	        }
        }

        #region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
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
            this.addLimitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.addLimitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteLimitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.deleteLimitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllLimitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.clearAllLimitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.limitFuncGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.saveLimitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveLimitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallLimitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.recallLimitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveRecallGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.insertLimitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.insertLimitSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
//
// rMenuStrip
//
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLimitFunc,
            this.addLimitFuncSeparator,
            this.insertLimitFunc,
            this.insertLimitSeperator,
            this.deleteLimitFunc,
            this.deleteLimitFuncSeparator,
            this.clearAllLimitFunc,
            this.clearAllLimitFuncSeparator,
            this.limitFuncGroupSeparator,
            this.saveLimitFunc,
            this.saveLimitFuncSeparator,
            this.recallLimitFunc,
            this.recallLimitFuncSeparator,
            this.saveRecallGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 416);
//
// menuTitleStrip
//
            this.menuTitleStrip.MenuTitle = "Edit Limit Line";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
//
// scrollablePanel1
//
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
//
// menuReturnStrip1
//
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
//
// addLimitFunc
//
            this.addLimitFunc.HasAssociatedTable = false;
            this.addLimitFunc.Name = "addLimitFunc";
            this.addLimitFunc.AutoSize = false;
            this.addLimitFunc.ActiveItem = false;
            this.addLimitFunc.ParamLabel = "Add";
            this.addLimitFunc.RadioGroupName = null;
            this.addLimitFunc.RadioSelected = false;
            this.addLimitFunc.Rollover = false;
            this.addLimitFunc.ShowChecked = false;
            this.addLimitFunc.ShowRadio = true;
            this.addLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.addLimitFunc.SubMenuName = null;
            this.addLimitFunc.ShowHasSubMenu = false;
            this.addLimitFunc.TableName = null;
            this.addLimitFunc.Text = "Add";
            this.addLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.addLimitFunc.ToolTipText = "Add to the Last Limit";
            this.addLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
//
// addLimitFuncSeparator
//
            this.addLimitFuncSeparator.Name = "addLimitFuncSeparator";
            this.addLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
//
// deleteLimitFunc
//
            this.deleteLimitFunc.HasAssociatedTable = false;
            this.deleteLimitFunc.Name = "deleteLimitFunc";
            this.deleteLimitFunc.AutoSize = false;
            this.deleteLimitFunc.ActiveItem = false;
            this.deleteLimitFunc.ParamLabel = "Delete";
            this.deleteLimitFunc.RadioGroupName = null;
            this.deleteLimitFunc.RadioSelected = false;
            this.deleteLimitFunc.Rollover = false;
            this.deleteLimitFunc.ShowChecked = false;
            this.deleteLimitFunc.ShowRadio = true;
            this.deleteLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.deleteLimitFunc.SubMenuName = null;
            this.deleteLimitFunc.ShowHasSubMenu = false;
            this.deleteLimitFunc.TableName = null;
            this.deleteLimitFunc.Text = "Delete";
            this.deleteLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.deleteLimitFunc.ToolTipText = "Delete the Selected Limit";
            this.deleteLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
//
// deleteLimitFuncSeparator
//
            this.deleteLimitFuncSeparator.Name = "deleteLimitFuncSeparator";
            this.deleteLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
//
// clearAllLimitFunc
//
            this.clearAllLimitFunc.HasAssociatedTable = false;
            this.clearAllLimitFunc.Name = "clearAllLimitFunc";
            this.clearAllLimitFunc.AutoSize = false;
            this.clearAllLimitFunc.ActiveItem = false;
            this.clearAllLimitFunc.ParamLabel = "Clear All";
            this.clearAllLimitFunc.RadioGroupName = null;
            this.clearAllLimitFunc.RadioSelected = false;
            this.clearAllLimitFunc.Rollover = false;
            this.clearAllLimitFunc.ShowChecked = false;
            this.clearAllLimitFunc.ShowRadio = true;
            this.clearAllLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.clearAllLimitFunc.SubMenuName = null;
            this.clearAllLimitFunc.ShowHasSubMenu = false;
            this.clearAllLimitFunc.TableName = null;
            this.clearAllLimitFunc.Text = "Clear All";
            this.clearAllLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.clearAllLimitFunc.ToolTipText = "Clear All Limits";
            this.clearAllLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
//
// clearAllLimitFuncSeparator
//
            this.clearAllLimitFuncSeparator.Name = "clearAllLimitFuncSeparator";
            this.clearAllLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
//
// limitFuncGroupSeparator
//
            this.limitFuncGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.limitFuncGroupSeparator.Name = "limitFuncGroupSeparator";
            this.limitFuncGroupSeparator.Size = new System.Drawing.Size(196, 6);
//
// saveLimitFunc
//
            this.saveLimitFunc.HasAssociatedTable = false;
            this.saveLimitFunc.Name = "saveLimitFunc";
            this.saveLimitFunc.AutoSize = false;
            this.saveLimitFunc.ActiveItem = false;
            this.saveLimitFunc.ParamLabel = "Save Limit";
            this.saveLimitFunc.RadioGroupName = null;
            this.saveLimitFunc.RadioSelected = false;
            this.saveLimitFunc.Rollover = false;
            this.saveLimitFunc.ShowChecked = false;
            this.saveLimitFunc.ShowRadio = true;
            this.saveLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.saveLimitFunc.SubMenuName = null;
            this.saveLimitFunc.ShowHasSubMenu = false;
            this.saveLimitFunc.TableName = null;
            this.saveLimitFunc.Text = "Save Limit";
            this.saveLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
//
// saveLimitFuncSeparator
//
            this.saveLimitFuncSeparator.Name = "saveLimitFuncSeparator";
            this.saveLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
//
// recallLimitFunc
//
            this.recallLimitFunc.HasAssociatedTable = false;
            this.recallLimitFunc.Name = "recallLimitFunc";
            this.recallLimitFunc.NeedRedraw = true;
            this.recallLimitFunc.AutoSize = false;
            this.recallLimitFunc.ActiveItem = false;
            this.recallLimitFunc.ParamLabel = "Recall Limit";
            this.recallLimitFunc.RadioGroupName = null;
            this.recallLimitFunc.RadioSelected = false;
            this.recallLimitFunc.Rollover = false;
            this.recallLimitFunc.ShowChecked = false;
            this.recallLimitFunc.ShowRadio = true;
            this.recallLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.recallLimitFunc.SubMenuName = null;
            this.recallLimitFunc.ShowHasSubMenu = false;
            this.recallLimitFunc.TableName = null;
            this.recallLimitFunc.Text = "Recall Limit";
            this.recallLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
//
// recallLimitFuncSeparator
//
            this.recallLimitFuncSeparator.Name = "recallLimitFuncSeparator";
            this.recallLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
//
// saveRecallGroupSeparator
//
            this.saveRecallGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.saveRecallGroupSeparator.Name = "saveRecallGroupSeparator";
            this.saveRecallGroupSeparator.Size = new System.Drawing.Size(196, 6);
//
// insertLimitFunc
//
            this.insertLimitFunc.ActiveItem = false;
            this.insertLimitFunc.AutoSize = false;
            this.insertLimitFunc.HasAssociatedTable = false;
            this.insertLimitFunc.Name = "insertLimitFunc";
            this.insertLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.insertLimitFunc.ParamLabel = "Insert";
            this.insertLimitFunc.RadioGroupName = null;
            this.insertLimitFunc.RadioSelected = false;
            this.insertLimitFunc.Rollover = false;
            this.insertLimitFunc.ShowChecked = false;
            this.insertLimitFunc.ShowHasSubMenu = false;
            this.insertLimitFunc.ShowRadio = true;
            this.insertLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.insertLimitFunc.SubMenuName = null;
            this.insertLimitFunc.TableName = null;
            this.insertLimitFunc.Text = "Insert";
            this.insertLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.insertLimitFunc.ToolTipText = "Insert to Selected Location";
//
// insertLimitSeperator
//
            this.insertLimitSeperator.Name = "insertLimitSeperator";
            this.insertLimitSeperator.Size = new System.Drawing.Size(196, 6);
//
// EditLimitLineMenu
//
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "EditLimitLineMenu";
            this.Name = "EditLimitLineMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Edit Limit Line";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
        /// <summary>
        /// These names are the keys HandleSubClick switches on.
        /// </summary>
        SubRMenuItem addLimitFunc;
        private ToolStripSeparator addLimitFuncSeparator;
        SubRMenuItem deleteLimitFunc;
        private ToolStripSeparator deleteLimitFuncSeparator;
        SubRMenuItem clearAllLimitFunc;
        private ToolStripSeparator clearAllLimitFuncSeparator;
        private GroupSeparator limitFuncGroupSeparator;
        SubRMenuItem saveLimitFunc;
        private ToolStripSeparator saveLimitFuncSeparator;
        SubRMenuItem recallLimitFunc;
        private ToolStripSeparator recallLimitFuncSeparator;
        private GroupSeparator saveRecallGroupSeparator;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        SubRMenuItem insertLimitFunc;
        private ToolStripSeparator insertLimitSeperator;
		#endregion
        #endregion
	}
}
