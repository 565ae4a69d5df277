/*
 * Provides a menu for editing the ripple limit segments of the active trace. When the menu
 * subscribes, it takes the ripple limit controller from the active trace and brings up the ripple
 * limit table. When it unsubscribes, it hides that table. Item clicks reach HandleSubClick, which
 * sends add and clear to the controller, insert and delete to the table, and save and recall
 * through file dialogs for .rlmt files. Item enabled state is refreshed from the active trace's
 * graph type whenever local variables are updated.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Tables;

#endregion

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Summary description for RippleLimitMenu.
    /// </summary>
    public class EditRippleLimitMenuKrakatoa : BaseMenuControl
    {
        #region Private Members
        /// <summary>
        /// Set from the active trace in SubscribeEvents(true), or through LimitController.
        /// HandleSubClick calls it for add, clear, save and recall.
        /// </summary>
        private IRippleLimitController limitController;

        private SubRMenuItem addLimitFunc;
        private ToolStripSeparator addLimitFuncSeparator;
        private SubRMenuItem deleteLimitFunc;
        private ToolStripSeparator deleteLimitFuncSeparator;
        private SubRMenuItem clearAllLimitFunc;
        private ToolStripSeparator clearAllLimitFuncSeparator;
        private GroupSeparator limitFuncGroupSeparator;
        private SubRMenuItem saveLimitFunc;
        private ToolStripSeparator saveLimitFuncSeparator;
        private SubRMenuItem recallLimitFunc;
        private ToolStripSeparator recallLimitFuncSeparator;
        private GroupSeparator saveRecallGroupSeparator;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private SubRMenuItem insertLimitFunc;
        private ToolStripSeparator insertLimitSeperator;
        #endregion

        #region Public Members
        public IRippleLimitController LimitController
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
        #endregion

        /// <summary>
        /// Stays null unless components are added to it; Dispose skips it when null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public EditRippleLimitMenuKrakatoa()
            : base()
        {
            InitializeComponent();
            // Insert and its separator are still added to the strip by InitializeComponent but are
            // hidden here. The visible items are Add, Delete, Clear All, Save Limit and Recall
            // Limit.
            insertLimitFunc.Visible = false;
            insertLimitSeperator.Visible = false;
        }
        #endregion

        #region Event Handlers
        #region Local Event Handlers
        protected override void updateLocalVariables()
        {
            // Base state is refreshed first, then item enabled state is set from the active
            // trace's graph type.
            base.updateLocalVariables();
            DisableItemsForSmithGraph();
        }

        /// <summary>
        /// An unified method to for readability
        /// </summary>
        /// <returns></returns>
        private bool Is_ActiveTrace_Circular_GraphType()
        {
            // Returns true for the twelve Smith graph types listed and false for any other type.
            // It reads the active trace on every call.
            if ((CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithComplexIncRef) || 
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithGC) || 
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithGL) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithGLCC) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithLg) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithLgCC) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithLgLg) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithLgLin) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithRC) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithRLCC) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithRX) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GTSmithRXCC))
                return true;
            else
                return false;
        }

        private void DisableItemsForSmithGraph()
        {
            ToolStripItem item;
            if (Is_ActiveTrace_Circular_GraphType())
            {
                foreach (object temp in rMenuStrip.Items)
                {
                    item = (ToolStripItem)temp;
                }
            }
            else
            {
                // For any graph type outside the Smith list, every item on the menu strip is
                // enabled again.
                foreach (object temp in rMenuStrip.Items)
                {
                    item = (ToolStripItem)temp;
                    item.Enabled = true;
                }
            }
        }

        #endregion

        #region Co-Apps;Co-Controller;Co-Dlg Event Handlers
        /// <summary>
        /// Overriding the method in BaseMenuControl.
        /// Win32 Hook will overide the subscription of 
        /// events for any kind of Popup window and hence
        /// to avoid that we are overidding this method
        /// and takecare of handling subscription using 
        /// context sensitive input boxes instead of Win32 
        /// input boxes
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs before the limit controller and table are set up.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The controller is fetched before updateLocalVariables and before any click,
                // because HandleSubClick calls it for four of its cases.
                LimitController = CurrentApp.TraceCollection.ActiveTrace.RippleLimitController;

                //checking the presence of RippleLimitTable
                TableDialogController.ChangeTable("RippleLimitTable");
                // ChangeTable selects the table by the same name that HandleSubClick later uses to
                // find the table for insert and delete.
                TableDialogController.TableVisible = true;

                updateLocalVariables();
            }
            else
            {
                // TableVisible is cleared only when the ripple limit table is the one showing.
                // ChangeTableVisible(false) then runs on every unsubscribe.
                if (TableDialogController.TableControl.Visible)
                {
                    if (TableDialogController.ActiveTableName.CompareTo("RippleLimitTable") == 0)
                        TableDialogController.TableVisible = false;

                }
                TableDialogController.ChangeTableVisible(false);
            }
        }
        #endregion

        #endregion

        private string DataPath
        {
            get
            {
                // Built on each read. For example, a DefaultData of C:\App gives C:\App\Data.
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        #region Menu Option Handling Methods
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // The folder is created on every click, even for add or clear, so the save
                // dialog's InitialDirectory exists.
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                // Cases match the Name values set in InitializeComponent. Any other name falls to
                // default and only reaches the finally block.
                switch (item.Name)
                {
                    case "addLimitFunc":
                        LimitController.AddLimitSegment();
                        break;

                    // Insert and Delete act on the table stored under "RippleLimitTable", cast to
                    // RippleLimitTable, rather than going through the controller.
                    case "insertLimitFunc":
                        ((RippleLimitTable)TableDialogController.TableControl.TableCollection["RippleLimitTable"]).insertRow();
                        break;

                    case "deleteLimitFunc":
                        ((RippleLimitTable)TableDialogController.TableControl.TableCollection["RippleLimitTable"]).deleteRow();
                        break;

                    case "clearAllLimitFunc":
                        LimitController.ClearAll();
                        break;

                    case "saveLimitFunc":
                        try
                        {
                            // The on-screen keyboard is shown before the dialog opens and is
                            // closed in the finally block, whether the user saves, cancels or an
                            // error occurs.
                            DisplayOnScreenKeyboard();
                            saveFileDialog1.InitialDirectory = DataPath;
                            saveFileDialog1.FileName = "RippleLimit.rlmt";
                            saveFileDialog1.Filter = "RippleLimit Files (*.rlmt)|*.rlmt";
                            saveFileDialog1.FilterIndex = 1;
                            saveFileDialog1.OverwritePrompt = true;
                            // Any result other than Cancel saves. Errors from saving are shown in
                            // a message box here instead of reaching the outer handlers.
                            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                            {
                                // The comparison ignores case. For example, "A.RLMT" is kept as it
                                // is, while "limits.txt" becomes "limits.txt.rlmt".
                                if (Path.GetExtension(saveFileDialog1.FileName).ToLower() != ".rlmt")
                                    saveFileDialog1.FileName += ".rlmt";
                                LimitController.SaveLimit(saveFileDialog1.FileName);
                            }
                        }
                        catch (Exception exc) { MessageBox.Show(this, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        finally { CloseOnScreenKeyboard(); }
                        break;

                    case "recallLimitFunc":
                        // Recall also offers All Files and passes the chosen name unchanged, with
                        // no extension check and no on-screen keyboard.
                        openFileDialog1.Filter = "RippleLimit Files (*.rlmt)|*.rlmt|All Files|*.*";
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
            catch (IOException exc)
            {
                // Covers IO failures such as those from CreateDirectory or recall, and shows the
                // exception message to the user.
                MessageBox.Show(
                     this,
                     exc.Message,
                     "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException VNAExep)
            {
                // The argument's ParamName is used as the message box caption.
                MessageBox.Show(
                    this,
                    VNAExep.Message,
                    VNAExep.ParamName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                // Any other exception is only written to the event log; the user sees no message.
                WriteErrorToEventLog("Exception in the EditLimitLine->HandleSubClick method and the details are -> " + exc.Message);
            }
            finally
            {
                // SendCommit is set after every click, including failed ones and clicks that match
                // no case.
                SendCommit = true;
            }
        }
        #endregion

        #region Clean up any resources being used.

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Edit R limit";
            this.menuTitleStrip.Size = new System.Drawing.Size(263, 41);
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
            this.rMenuStrip.Size = new System.Drawing.Size(263, 416);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(263, 32);            
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(263, 758);
            // 
            // addLimitFunc
            // 
            this.addLimitFunc.ActiveItem = false;
            this.addLimitFunc.AutoSize = false;
            this.addLimitFunc.HasAssociatedTable = false;
            this.addLimitFunc.Name = "addLimitFunc";
            this.addLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.addLimitFunc.ParamLabel = "Add";
            this.addLimitFunc.RadioGroupName = null;
            this.addLimitFunc.RadioSelected = false;
            this.addLimitFunc.Rollover = false;
            this.addLimitFunc.ShowChecked = false;
            this.addLimitFunc.ShowHasSubMenu = false;
            this.addLimitFunc.ShowRadio = true;
            this.addLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.addLimitFunc.SubMenuName = null;
            this.addLimitFunc.TableName = null;
            this.addLimitFunc.Text = "Add";
            this.addLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.addLimitFunc.ToolTipText = "Add to the Last Limit";
            // 
            // addLimitFuncSeparator
            // 
            this.addLimitFuncSeparator.Name = "addLimitFuncSeparator";
            this.addLimitFuncSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // deleteLimitFunc
            // 
            this.deleteLimitFunc.ActiveItem = false;
            this.deleteLimitFunc.AutoSize = false;
            this.deleteLimitFunc.HasAssociatedTable = false;
            this.deleteLimitFunc.Name = "deleteLimitFunc";
            this.deleteLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.deleteLimitFunc.ParamLabel = "Delete";
            this.deleteLimitFunc.RadioGroupName = null;
            this.deleteLimitFunc.RadioSelected = false;
            this.deleteLimitFunc.Rollover = false;
            this.deleteLimitFunc.ShowChecked = false;
            this.deleteLimitFunc.ShowHasSubMenu = false;
            this.deleteLimitFunc.ShowRadio = true;
            this.deleteLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.deleteLimitFunc.SubMenuName = null;
            this.deleteLimitFunc.TableName = null;
            this.deleteLimitFunc.Text = "Delete";
            this.deleteLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.deleteLimitFunc.ToolTipText = "Delete the Selected Limit";
            // 
            // deleteLimitFuncSeparator
            // 
            this.deleteLimitFuncSeparator.Name = "deleteLimitFuncSeparator";
            this.deleteLimitFuncSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // clearAllLimitFunc
            // 
            this.clearAllLimitFunc.ActiveItem = false;
            this.clearAllLimitFunc.AutoSize = false;
            this.clearAllLimitFunc.HasAssociatedTable = false;
            this.clearAllLimitFunc.Name = "clearAllLimitFunc";
            this.clearAllLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.clearAllLimitFunc.ParamLabel = "Clear All";
            this.clearAllLimitFunc.RadioGroupName = null;
            this.clearAllLimitFunc.RadioSelected = false;
            this.clearAllLimitFunc.Rollover = false;
            this.clearAllLimitFunc.ShowChecked = false;
            this.clearAllLimitFunc.ShowHasSubMenu = false;
            this.clearAllLimitFunc.ShowRadio = true;
            this.clearAllLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.clearAllLimitFunc.SubMenuName = null;
            this.clearAllLimitFunc.TableName = null;
            this.clearAllLimitFunc.Text = "Clear All";
            this.clearAllLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.clearAllLimitFunc.ToolTipText = "Clear All Limits";
            // 
            // clearAllLimitFuncSeparator
            // 
            this.clearAllLimitFuncSeparator.Name = "clearAllLimitFuncSeparator";
            this.clearAllLimitFuncSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // limitFuncGroupSeparator
            // 
            this.limitFuncGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.limitFuncGroupSeparator.Name = "limitFuncGroupSeparator";
            this.limitFuncGroupSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // saveLimitFunc
            // 
            this.saveLimitFunc.ActiveItem = false;
            this.saveLimitFunc.AutoSize = false;
            this.saveLimitFunc.HasAssociatedTable = false;
            this.saveLimitFunc.Name = "saveLimitFunc";
            this.saveLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveLimitFunc.ParamLabel = "Save Limit";
            this.saveLimitFunc.RadioGroupName = null;
            this.saveLimitFunc.RadioSelected = false;
            this.saveLimitFunc.Rollover = false;
            this.saveLimitFunc.ShowChecked = false;
            this.saveLimitFunc.ShowHasSubMenu = false;
            this.saveLimitFunc.ShowRadio = true;
            this.saveLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.saveLimitFunc.SubMenuName = null;
            this.saveLimitFunc.TableName = null;
            this.saveLimitFunc.Text = "Save Limit";
            this.saveLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // saveLimitFuncSeparator
            // 
            this.saveLimitFuncSeparator.Name = "saveLimitFuncSeparator";
            this.saveLimitFuncSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // recallLimitFunc
            // 
            this.recallLimitFunc.ActiveItem = false;
            this.recallLimitFunc.AutoSize = false;
            this.recallLimitFunc.HasAssociatedTable = false;
            this.recallLimitFunc.Name = "recallLimitFunc";
            this.recallLimitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallLimitFunc.ParamLabel = "Recall Limit";
            this.recallLimitFunc.RadioGroupName = null;
            this.recallLimitFunc.RadioSelected = false;
            this.recallLimitFunc.Rollover = false;
            this.recallLimitFunc.ShowChecked = false;
            this.recallLimitFunc.ShowHasSubMenu = false;
            this.recallLimitFunc.ShowRadio = true;
            this.recallLimitFunc.Size = new System.Drawing.Size(198, 58);
            this.recallLimitFunc.SubMenuName = null;
            this.recallLimitFunc.TableName = null;
            this.recallLimitFunc.Text = "Recall Limit";
            this.recallLimitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // recallLimitFuncSeparator
            // 
            this.recallLimitFuncSeparator.Name = "recallLimitFuncSeparator";
            this.recallLimitFuncSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // saveRecallGroupSeparator
            // 
            this.saveRecallGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.saveRecallGroupSeparator.Name = "saveRecallGroupSeparator";
            this.saveRecallGroupSeparator.Size = new System.Drawing.Size(261, 6);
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
            this.insertLimitSeperator.Size = new System.Drawing.Size(261, 6);
            // 
            // EditRippleLimitMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MenuName = "EditRippleLimitMenuKrakatoa";
            this.Name = "EditRippleLimitMenuKrakatoa";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Size = new System.Drawing.Size(267, 834);
            this.Title = "Edit R limit";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
