/*
 * Edits the ripple limits of the active trace from a side menu. On subscribe it binds the trace's
 * ripple limit controller and shows the "RippleLimitTable". Each click is routed by the item's
 * Name either to the controller (Add, Clear All, Save, Recall) or to the table (Insert, Delete).
 * Enabling is all-or-nothing: when the active trace uses one of the circular or
 * impedance/admittance graph types, every strip item is disabled and the controller and table are
 * not set up. Every click, whatever its outcome, ends with SendCommit set to true.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using System.IO;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

using SolriFen.TablesDialogsComponents.Tables;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// The Edit limit menu.
    /// </summary>
    public class EditRippleLimitMenu : BaseMenuControl
    {
        

        /// <summary>
        /// Assigned only in SubscribeEvents, and only when the active trace is not circular.
        /// HandleSubClick reads it for Add, Clear All, Save and Recall.
        /// </summary>
        private IRippleLimitController limitController = null;
        /// <summary>
        /// Gets or sets the Limit Controller.
        /// </summary>
        public IRippleLimitController LimitController
        {
            get { return limitController; }
            set { limitController = value; }
        }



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

        // fast ripple
        private SubRMenuItem insertLimitFunc;
        private ToolStripSeparator insertLimitSeperator;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The designer adds Insert and its separator to the strip, then they are hidden here.
        /// DisableItemsForSmithGraph changes Enabled, not Visible, so they stay hidden while their
        /// switch case remains reachable by name.
        /// </summary>
        public EditRippleLimitMenu()
        {
            this.InitializeComponent();

            // Off the insert limit menu
            this.insertLimitFunc.Visible = false;
            this.insertLimitSeperator.Visible = false;
        }


        /// <summary>
        /// Refreshes the base state first, then re-applies item enabling for the current active
        /// trace's graph type.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            DisableItemsForSmithGraph();
        }



        /// <summary>
        /// Returns true for exactly the twelve graph types compared here and false for any other.
        /// Each comparison reads CurrentApp.TraceCollection.ActiveTrace, so an active trace must
        /// exist.
        /// </summary>
        private bool Is_ActiveTrace_Circular_GraphType()
        {
            if ((CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.FIXEDREFLECTION) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.INPUTIMPEDANCE_SERIES) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.INPUTIMPEDANCE_PARALLEL) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.INPUTADMITTANCE_SERIES) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.INPUTADMITTANCE_PARALLEL) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.OUTPUTIMPEDANCE) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.OUTPUTADMITTANCE) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.TRANSMISSIONIMPEDANCE_SERIES) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.TRANSMISSIONIMPEDANCE_PARALLEL) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.TRANSMISSIONADMITTANCE_SERIES) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.TRANSMISSIONADMITTANCE_PARALLEL) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == GraphTypeEnum.SMITH))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Sets Enabled on every strip item, separators included, to the opposite of the circular
        /// check. The cast to ToolStripItem holds for every entry the designer adds.
        /// </summary>
        private void DisableItemsForSmithGraph()
        {
            if (Is_ActiveTrace_Circular_GraphType())
            {
                foreach (object citem in this.rMenuStrip.Items)
                {
                    ToolStripItem it = (ToolStripItem)citem;
                    it.Enabled = false;
                }
            }
            else
            {
                foreach (object citem in this.rMenuStrip.Items)
                {
                    ToolStripItem it = (ToolStripItem)citem;
                    it.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Subscribing binds the controller and shows the ripple table only for non-circular
        /// traces. It then calls updateLocalVariables in both cases, so the enabled state always
        /// matches the trace.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Check the SmithGraph and others
                if (!Is_ActiveTrace_Circular_GraphType())
                {
                    LimitController = CurrentApp.TraceCollection.ActiveTrace.RippleLimitController as IRippleLimitController;
                    TableDialogController.ChangeTable("RippleLimitTable");
                    TableDialogController.TableVisible = true;
                }
                updateLocalVariables();
            }
            else
            {
                // Hides the table through TableVisible only when it is showing and is the ripple
                // table, so a table owned by another menu is left alone here.
                if (this.TableDialogController.TableControl.Visible == true)
                {
                    if ((TableDialogController.ActiveTableName.CompareTo("RippleLimitTable")) == 0)
                        TableDialogController.TableVisible = false;
                }

                // Called on every unsubscribe, whichever table was active.
                this.TableDialogController.ChangeTableVisible(false);
            }
        }

        /// <summary>
        /// Appends "\Data" to the default data path with a plain string join, so a DefaultData
        /// ending in a backslash would give a doubled separator.
        /// </summary>
        private string DataPath
        {
            get
            {
                return this.SystemControl.SystemPath.DefaultData + @"\Data";
            }
        }

        /// <summary>
        /// Dispatches on item.Name, which must match the Name values set in InitializeComponent;
        /// unknown names fall to default and do nothing. IOException shows its message,
        /// VNAArgumentException uses ParamName as the caption, and any other exception is only
        /// written to the event log.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Runs before every item, even Add, so the save dialog's InitialDirectory always
                // names an existing folder.
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                switch (item.Name)
                {
                    case "addLimitFunc":
                        this.LimitController.AddLimitSegment();
                        break;
                    //fast ripple
                    case "insertLimitFunc":
                        ((RippleLimitTable)this.TableDialogController.TableControl.TableCollection["RippleLimitTable"]).insertRow();
                        break;
                    // Insert and Delete act on the table control's rows rather than the
                    // controller, which assumes "RippleLimitTable" is present in the table
                    // collection.
                    case "deleteLimitFunc":
                        ((RippleLimitTable)this.TableDialogController.TableControl.TableCollection["RippleLimitTable"]).deleteRow();
                        break;
                    case "clearAllLimitFunc":
                        this.LimitController.ClearAll();
                        break;
                    case "saveLimitFunc":
                        // Every exception from the save path is caught here and shown in a message
                        // box. The finally still closes the keyboard.
                        try
                        {
                            DisplayOnScreenKeyboard();

                            // Resets the folder and default name on every save, so the dialog
                            // always opens at the Data folder proposing RippleLimit.rlmt.
                            this.saveFileDialog1.InitialDirectory = DataPath;
                            this.saveFileDialog1.FileName = @"RippleLimit.rlmt";
                            this.saveFileDialog1.Filter = "RippleLimit Files (*.rlmt)|*.rlmt";
                            this.saveFileDialog1.FilterIndex = 1;
                            this.saveFileDialog1.OverwritePrompt = true;
                            if (this.saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                            {
                                this.LimitController.SaveLimit(this.saveFileDialog1.FileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Because this inner catch takes every exception, save errors never
                            // reach the outer IOException or VNAArgumentException handlers.
                            MessageBox.Show(this, ex.Message, "",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // Closes the keyboard opened above on success, cancel or error alike.
                            CloseOnScreenKeyboard();
                        }
                        break;
                    case "recallLimitFunc":
                        // Filter index 1 selects the .rlmt entry; the second entry lists all
                        // files. No InitialDirectory is set, so the dialog starts wherever it
                        // defaults.
                        this.openFileDialog1.Filter = "RippleLimit Files (*.rlmt)|*.rlmt|All Files|*.*";
                        this.openFileDialog1.FilterIndex = 1;

                        if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel)
                        {
                            // Errors from recall are not caught locally and go to the outer
                            // handlers.
                            this.LimitController.RecallLimit(this.openFileDialog1.FileName);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (VNAArgumentException ex)
            {
                MessageBox.Show(this, ex.Message, ex.ParamName,
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception in the EditLimitLine->HandleSubClick method and the details are -> " + ex.Message);
            }
            finally
            {
                //send commit
                this.SendCommit = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container only when disposing and only if it was created;
        /// InitializeComponent never assigns it.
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
            this.menuTitleStrip.MenuTitle = "Edit Ripple";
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
            // EditRippleLimitMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MenuName = "EditRippleLimitMenu";
            this.Name = "EditRippleLimitMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Size = new System.Drawing.Size(267, 834);
            this.Title = "Edit Ripple";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
       
    }

}
