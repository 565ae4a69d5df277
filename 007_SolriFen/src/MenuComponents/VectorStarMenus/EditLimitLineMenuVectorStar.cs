/*
 * Implements the Edit Limit Line menu panel for the active trace, with Add, Insert, Delete, Clear
 * All, Save Limit and Recall Limit items. When events are subscribed and the active trace's graph
 * type is not circular, it binds that trace's limit controller and shows the limit line table.
 * updateLocalVariables then enables or disables every strip item according to the graph type.
 * Clicks are dispatched by item name in HandleSubClick, either to the limit controller or to row
 * operations on the limit line table. Unsubscribing hides the table when it is the limit line
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using SolriFen.MenuComponents;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Summary description for EditLimitLineMenu.
    /// </summary>
    public class EditLimitLineMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Assigned in SubscribeEvents from the active trace, but only when its graph type is not
        /// circular; the add, clear, save and recall cases call through it.
        /// </summary>
        ILimitController limitController;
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

        public ILimitController LimitController
        {
            get { return this.limitController; }
            set { this.limitController = value; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public EditLimitLineMenuVectorStar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Hides the Insert item and its separator only; the item stays in rMenuStrip and its
            // case in HandleSubClick remains.
            if (IsVesuvius)
            {
                insertLimitFunc.Visible = false;
                insertLimitSeperator.Visible = false;
            }
        }

        /// <summary>
        /// This protected function is called when the menu needs to be updated and any local variables referenced by the menu need to be initialized
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            // Runs after the base update, so item Enabled states follow the active trace's graph
            // type on every refresh.
            this.DisableItemsForSmithGraph();
        }

        /// <summary>
        /// Returns true for the twelve Smith, polar, SWR and VSWR types listed; any other graph
        /// type returns false.
        /// </summary>
        private bool Is_ActiveTrace_Circular_GraphType()
        {
            if ((CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_Smith)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_NormalizedSmith)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_Polar)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_SwrSmith)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_VSWR)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_ImpedanceSmith)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_ImpedanceNormalizedSmith)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_AdmittanceSmith)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_AdmittanceNormalizedSmith)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_AdmittancePolar)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_SwrPolar)
                || (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.mtGT_ComplexZ11ImpedancePolar))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Toggles Enabled on every strip item, separators included, without touching Visible, so
        /// items hidden in the constructor stay hidden.
        /// </summary>
        private void DisableItemsForSmithGraph()
        {
            if (Is_ActiveTrace_Circular_GraphType())
            {
                foreach (ToolStripItem item in this.rMenuStrip.Items)
                {
                    item.Enabled = false;
                }
            }
            else
            {
                foreach (ToolStripItem item in this.rMenuStrip.Items)
                {
                    item.Enabled = true;
                }
            }
        }

        /// <summary>
        /// This public virtual function is called whenever the menu needs to subscribe and unsubscribe to events
        /// </summary>
        /// <param name="subscribe">Boolean that specifies whether events need to be subscribed or not.</param>
        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // For circular graphs the controller is not rebound and the table is not shown;
                // the following update disables the menu items instead.
                if (!Is_ActiveTrace_Circular_GraphType())
                {
                    this.LimitController = CurrentApp.TraceCollection.ActiveTrace.LimitController;
                    // The table is switched before it is made visible, so the limit line table is
                    // the one shown.
                    this.TableDialogController.ChangeTable("LimitLineTable");
                    this.TableDialogController.TableVisible = true;
                }
                this.updateLocalVariables();
            }
            else
            {
                // Hides the table only when it is visible and is the limit line table, so another
                // menu's table is left alone; ChangeTableVisible(false) runs in either case.
                if (this.TableDialogController.TableControl.Visible)
                {
                    if (this.TableDialogController.ActiveTableName.CompareTo("LimitLineTable") == 0)
                        this.TableDialogController.TableVisible = false;
                }
                this.TableDialogController.ChangeTableVisible(false);
            }
        }

        /// <summary>
        /// This property returns the Data Path
        /// </summary>
        private string DataPath
        {
            get
            {           
                    // Appends a backslash and "Data" to the default data path, so a DefaultData of
                    // D:\Inst yields D:\Inst\Data.
                    return this.SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }


        /// <summary>
        /// This virtual function handles events resulting from the clicking of submenu items
        /// </summary>
        /// <param name="item">The item clicked in the menu</param>		
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                //check if data directory is there else create.
                if (!Directory.Exists(this.DataPath))
                {
                    // Runs on every click, whatever the item, so the save dialog's initial
                    // directory exists; an IOException from creating it is reported by the outer
                    // handler.
                    Directory.CreateDirectory(this.DataPath);
                }

                // Cases match the Name values set in InitializeComponent, so renaming an item
                // requires changing its case; an unmatched name does nothing except set
                // SendCommit.
                switch (item.Name)
                {
                    case "addLimitFunc":
                        this.LimitController.AddLimitSegment();
                        break;
                    // Insert and Delete act on rows of the LimitLineTable found in the table
                    // collection, not through LimitController; a failed cast would fall to the
                    // general handler and only be logged.
                    case "insertLimitFunc":
                        ((LimitLineTable)this.TableDialogController.TableControl.TableCollection["LimitLineTable"]).insertRow();
                        break;
                    case "deleteLimitFunc":
                        ((LimitLineTable)this.TableDialogController.TableControl.TableCollection["LimitLineTable"]).deleteRow();
                        break;
                    case "clearAllLimitFunc":
                        this.LimitController.ClearAll();
                        break;
                    case "saveLimitFunc":
                        #region "SAVE CODE"
                        // Saving and recalling the limit limit
                        try
                        {
                            // The on-screen keyboard lets the user type a file name; the finally
                            // block closes it even if the dialog or the save throws.
                            this.DisplayOnScreenKeyboard();
                            saveFileDialog1.InitialDirectory = this.DataPath;
                            saveFileDialog1.FileName = "LimitLine.lmt";
                            saveFileDialog1.Filter = "LimitLine Files (*.lmt)|*.lmt";
                            saveFileDialog1.FilterIndex = 1;
                            // The user is asked before an existing file is replaced.
                            saveFileDialog1.OverwritePrompt = true;
                            // Any result other than Cancel saves to the chosen FileName.
                            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                            {
                                this.LimitController.SaveLimit(this.saveFileDialog1.FileName);
                            }
                        }
                        catch (Exception saveEx)
                        {
                            // Save errors of any type are shown here, so they never reach the
                            // outer IOException or VNAArgumentException handlers.
                            MessageBox.Show(this, saveEx.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            this.CloseOnScreenKeyboard();
                        }
                        #endregion
                        break;
                    case "recallLimitFunc":
                        #region "RECALL CODE"
                        // Recall sets no initial directory and shows no keyboard; the All Files
                        // filter lets a file with another extension reach RecallLimit, whose
                        // errors go to the outer handlers.
                        openFileDialog1.Filter = "LimitLine Files (*.lmt)|*.lmt|All Files|*.*";
                        openFileDialog1.FilterIndex = 1;
                        if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                            this.LimitController.RecallLimit(this.openFileDialog1.FileName);
                        }
                        #endregion
                        break;
                }
            }
            catch (IOException ie)
            {
                // File system errors, including those from directory creation or recall, are shown
                // to the user.
                MessageBox.Show(this, ie.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (VNAArgumentException vae)
            {
                // The exception's ParamName becomes the message box caption.
                MessageBox.Show(this, vae.Message, vae.ParamName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other exception is only written to the event log, and the user sees no
                // message.
                this.WriteErrorToEventLog("Exception in the EditLimitLine->HandleSubClick method and the details are -> " + ex.Message);
            }
            finally
            {
                // Set after every click, including failed and unmatched ones.
                this.SendCommit = true;
            }
        }

        #region Component Designer generated code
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

        /// <summary>
        /// The order passed to AddRange sets the display order, so Insert appears after Add even
        /// though it is created last.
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
            this.menuTitleStrip.MenuTitle = "Edit Limit Line";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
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
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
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
            this.addLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.deleteLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.saveLimitFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // recallLimitFunc
            // 
            this.recallLimitFunc.ActiveItem = false;
            this.recallLimitFunc.AutoSize = false;
            this.recallLimitFunc.HasAssociatedTable = false;
            this.recallLimitFunc.Name = "recallLimitFunc";
            this.recallLimitFunc.NeedRedraw = true;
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
            // EditLimitLineMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "EditLimitLineMenuVectorStar";
            this.Name = "EditLimitLineMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Edit Limit Line";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
