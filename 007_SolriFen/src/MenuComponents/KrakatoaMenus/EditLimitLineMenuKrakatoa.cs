/*
 * Runs the "Edit Limit Line" menu, which edits the active trace's limit line. Subscribing the menu
 * takes the active trace's limit controller, switches the shared table dialog to "LimitLineTable",
 * shows it, and then runs the enable pass. Each click reaches HandleSubClick, which picks an
 * action by the item's Name. Add, clear, save and recall go to the controller, while insert and
 * delete act on the table's selected row. Unsubscribing hides the table again, and every click
 * ends by setting SendCommit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTier;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic;
using System.IO;
using AC_MiddleTierPublic.VNAException;


namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class EditLimitLineMenuKrakatoa : BaseMenuControl
    {
        #region Needed Structures

        #region Private Members

        /// <summary>
        /// Null until SubscribeEvents(true) copies it from the active trace, so every controller
        /// action depends on the menu having been subscribed first.
        /// </summary>
        private ILimitController limitController;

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

        private IContainer components = null;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or Sets the Limit Controller.
        /// </summary>
        public ILimitController LimitController
        {
            get { return this.limitController; }
            set { this.limitController = value; }
        }

        #endregion

        #endregion

        #region Constructors

        public EditLimitLineMenuKrakatoa()
        {
            // The insert item is hidden after the designer code runs, so it stays in rMenuStrip
            // but is not shown; the enable pass sets Enabled, not Visible, and leaves it hidden.
            InitializeComponent();

            // Making Insert Label Invisible

            insertLimitFunc.Visible = false;
            insertLimitSeperator.Visible = false;

        }
        #endregion

        #region Overrides

        #region BaseMenuControl Events

        protected override void updateLocalVariables()
        {
            // The base update runs first, then the enable pass reads the active trace's graph
            // type.
            base.updateLocalVariables();
            DisableItemsForSmithGraph();
        }

        private bool Is_ActiveTrace_Circular_GraphType()
        {
            // True for twelve graph types: the four "Bomb" types, SParameter, Polar and the six
            // SmithChart types. ActiveTrace must be non-null, since it is read on each comparison.
            if ((CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeBombTGD) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeBombGD) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeBombTime) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeBombPhase) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeSParameter) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeSmithChartB) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeSmithChartG) ||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeSmithChartR)||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeSmithChartS)||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeSmithChartX)||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypePolar)||
                (CurrentApp.TraceCollection.ActiveTrace.GraphType == MTEnum.GraphTypeEnum.GraphTypeSmithChartY))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Enables the menu items unless the active trace has a circular graph type.
        /// </summary>
        private void DisableItemsForSmithGraph()
        {
            ToolStripItem item;
            // For a circular graph type nothing is changed, so items keep whatever Enabled state
            // they already had. Otherwise every entry in rMenuStrip.Items is enabled, separators
            // included.
            if (Is_ActiveTrace_Circular_GraphType() == false)
            {
                foreach (object i in rMenuStrip.Items)
                {
                    item = (ToolStripItem)i;
                    item.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Gets and Subscribes events in the Call trace.
        /// </summary>
        /// <param name="subscribe">to Subscribe?</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The controller is assigned before updateLocalVariables so that later clicks act
                // on the trace that was active when the menu opened.
                LimitController = CurrentApp.TraceCollection.ActiveTrace.LimitController;
                TableDialogController.ChangeTable("LimitLineTable");
                TableDialogController.TableVisible = true;
                updateLocalVariables();
            }
            else
            {
                // The table is hidden through TableVisible only if it is showing and is the limit
                // line table. ChangeTableVisible(false) is called in every case.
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
                // Built by plain concatenation, so a DefaultData of "D:\Root" gives
                // "D:\Root\Data", and a trailing backslash in DefaultData would give a doubled
                // one.
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        /// <summary>
        /// Handles the sub-level clicks.
        /// </summary>
        /// <param name="item">Base R-Menu Item Object</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Runs on every click, before any case is chosen, so the save dialog's
                // InitialDirectory always points to an existing folder.
                if (!Directory.Exists(this.DataPath))
                {
                    Directory.CreateDirectory(this.DataPath);
                }
                // Names must match the Name values set in InitializeComponent; a name with no case
                // does nothing apart from the finally step.
                switch (item.Name)
                {
                    case "addLimitFunc":
                        LimitController.AddLimitSegment();
                        break;
                    // Insert and delete act on the row selected in the LimitLineTable entry, not
                    // through the controller.
                    case "insertLimitFunc":
                        ((LimitLineTable)TableDialogController.TableControl.TableCollection["LimitLineTable"]).insertRow();
                        break;
                    case "deleteLimitFunc":
                        ((LimitLineTable)TableDialogController.TableControl.TableCollection["LimitLineTable"]).deleteRow();
                        break;
                    case "clearAllLimitFunc":
                        LimitController.ClearAll();
                        break;
                    case "saveLimitFunc":
                        // Any exception from saving is shown to the user here. The on-screen
                        // keyboard is closed whether or not the save worked.
                        try
                        {
                            DisplayOnScreenKeyboard();
                            saveFileDialog1.InitialDirectory = DataPath;
                            saveFileDialog1.FileName = "LimitLine.lmt";
                            saveFileDialog1.Filter = "LimitLine Files (*.lmt)|*.lmt";
                            saveFileDialog1.FilterIndex = 1;
                            saveFileDialog1.OverwritePrompt = true;
                            // Any result other than Cancel is taken as confirmation.
                            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                            {
                                // The check ignores case, so "A.LMT" is kept as it is, while
                                // "limits.txt" becomes "limits.txt.lmt".
                                if (Path.GetExtension(saveFileDialog1.FileName).ToLower() != ".lmt")
                                    saveFileDialog1.FileName = saveFileDialog1.FileName + ".lmt";

                                LimitController.SaveLimit(saveFileDialog1.FileName);

                            }
                        }
                        catch (Exception error)
                        {
                            MessageBox.Show(this, error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        finally
                        {
                            CloseOnScreenKeyboard();
                        }
                        break;
                    case "recallLimitFunc":
                            // Recall has no try block of its own and shows no on-screen keyboard.
                            // Its IOException or VNAArgumentException is shown by the outer
                            // handlers, and any other exception is only logged.
                            openFileDialog1.Filter = "LimitLine Files (*.lmt)|*.lmt|All Files|*.*";
                            openFileDialog1.FilterIndex = 1;
                            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                            {
                                LimitController.RecallLimit(openFileDialog1.FileName);
                            }
                        break;
                }
            }
            catch (IOException error)
            {
                // An IOException from the directory check or from recall reaches this handler.
                // Exceptions from saving never do, because the inner catch takes them all.
                MessageBox.Show(this,error.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Stop);
            }
            catch (VNAArgumentException error)
            {
                // The exception's ParamName becomes the message box caption.
                MessageBox.Show(this,error.Message,error.ParamName,MessageBoxButtons.OK,MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception in the EditLimitLine->HandleSubClick method and the details are -> " + ex.Message);
            }
            finally
            {
                // Set after every click, including cancelled dialogs and errors.
                SendCommit = true;
            }

        }
        #endregion

        #region Control Events

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The AddRange order sets the on-screen order: Add, Insert, Delete, Clear All, a group
        /// line, then Save and Recall. Only recallLimitFunc sets NeedRedraw.
        /// </summary>
        private void InitializeComponent()
        {
            this.addLimitFunc = new SubRMenuItem();
            this.addLimitFuncSeparator = new ToolStripSeparator();
            this.deleteLimitFunc = new SubRMenuItem();
            this.deleteLimitFuncSeparator = new ToolStripSeparator();
            this.clearAllLimitFunc = new SubRMenuItem();
            this.clearAllLimitFuncSeparator = new ToolStripSeparator();
            this.limitFuncGroupSeparator = new GroupSeparator();
            this.saveLimitFunc = new SubRMenuItem();
            this.saveLimitFuncSeparator = new ToolStripSeparator();
            this.recallLimitFunc = new SubRMenuItem();
            this.recallLimitFuncSeparator = new ToolStripSeparator();
            this.saveRecallGroupSeparator = new GroupSeparator();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.insertLimitFunc = new SubRMenuItem();
            this.insertLimitSeperator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Edit Limit Line";
            this.menuTitleStrip.Size = new Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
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
            this.rMenuStrip.Size = new Size(198, 416);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new Size(198, 602);
            // 
            // addLimitFunc
            // 
            this.addLimitFunc.ActiveItem = false;
            this.addLimitFunc.AutoSize = false;
            this.addLimitFunc.HasAssociatedTable = false;
            this.addLimitFunc.Name = "addLimitFunc";
            this.addLimitFunc.Overflow = ToolStripItemOverflow.Never;
            this.addLimitFunc.ParamLabel = "Add";
            this.addLimitFunc.RadioGroupName = null;
            this.addLimitFunc.RadioSelected = false;
            this.addLimitFunc.Rollover = false;
            this.addLimitFunc.ShowChecked = false;
            this.addLimitFunc.ShowHasSubMenu = false;
            this.addLimitFunc.ShowRadio = true;
            this.addLimitFunc.Size = new Size(198, 58);
            this.addLimitFunc.SubMenuName = null;
            this.addLimitFunc.TableName = null;
            this.addLimitFunc.Text = "Add";
            this.addLimitFunc.TextDirection = ToolStripTextDirection.Horizontal;
            this.addLimitFunc.ToolTipText = "Add to the Last Limit";
            // 
            // addLimitFuncSeparator
            // 
            this.addLimitFuncSeparator.Name = "addLimitFuncSeparator";
            this.addLimitFuncSeparator.Size = new Size(196, 6);
            // 
            // deleteLimitFunc
            // 
            this.deleteLimitFunc.ActiveItem = false;
            this.deleteLimitFunc.AutoSize = false;
            this.deleteLimitFunc.HasAssociatedTable = false;
            this.deleteLimitFunc.Name = "deleteLimitFunc";
            this.deleteLimitFunc.Overflow = ToolStripItemOverflow.Never;
            this.deleteLimitFunc.ParamLabel = "Delete";
            this.deleteLimitFunc.RadioGroupName = null;
            this.deleteLimitFunc.RadioSelected = false;
            this.deleteLimitFunc.Rollover = false;
            this.deleteLimitFunc.ShowChecked = false;
            this.deleteLimitFunc.ShowHasSubMenu = false;
            this.deleteLimitFunc.ShowRadio = true;
            this.deleteLimitFunc.Size = new Size(198, 58);
            this.deleteLimitFunc.SubMenuName = null;
            this.deleteLimitFunc.TableName = null;
            this.deleteLimitFunc.Text = "Delete";
            this.deleteLimitFunc.TextDirection = ToolStripTextDirection.Horizontal;
            this.deleteLimitFunc.ToolTipText = "Delete the Selected Limit";
            // 
            // deleteLimitFuncSeparator
            // 
            this.deleteLimitFuncSeparator.Name = "deleteLimitFuncSeparator";
            this.deleteLimitFuncSeparator.Size = new Size(196, 6);
            // 
            // clearAllLimitFunc
            // 
            this.clearAllLimitFunc.ActiveItem = false;
            this.clearAllLimitFunc.AutoSize = false;
            this.clearAllLimitFunc.HasAssociatedTable = false;
            this.clearAllLimitFunc.Name = "clearAllLimitFunc";
            this.clearAllLimitFunc.Overflow = ToolStripItemOverflow.Never;
            this.clearAllLimitFunc.ParamLabel = "Clear All";
            this.clearAllLimitFunc.RadioGroupName = null;
            this.clearAllLimitFunc.RadioSelected = false;
            this.clearAllLimitFunc.Rollover = false;
            this.clearAllLimitFunc.ShowChecked = false;
            this.clearAllLimitFunc.ShowHasSubMenu = false;
            this.clearAllLimitFunc.ShowRadio = true;
            this.clearAllLimitFunc.Size = new Size(198, 58);
            this.clearAllLimitFunc.SubMenuName = null;
            this.clearAllLimitFunc.TableName = null;
            this.clearAllLimitFunc.Text = "Clear All";
            this.clearAllLimitFunc.TextDirection = ToolStripTextDirection.Horizontal;
            this.clearAllLimitFunc.ToolTipText = "Clear All Limits";
            // 
            // clearAllLimitFuncSeparator
            // 
            this.clearAllLimitFuncSeparator.Name = "clearAllLimitFuncSeparator";
            this.clearAllLimitFuncSeparator.Size = new Size(196, 6);
            // 
            // limitFuncGroupSeparator
            // 
            this.limitFuncGroupSeparator.LineColor = Color.DarkBlue;
            this.limitFuncGroupSeparator.Name = "limitFuncGroupSeparator";
            this.limitFuncGroupSeparator.Size = new Size(196, 6);
            // 
            // saveLimitFunc
            // 
            this.saveLimitFunc.ActiveItem = false;
            this.saveLimitFunc.AutoSize = false;
            this.saveLimitFunc.HasAssociatedTable = false;
            this.saveLimitFunc.Name = "saveLimitFunc";
            this.saveLimitFunc.Overflow = ToolStripItemOverflow.Never;
            this.saveLimitFunc.ParamLabel = "Save Limit";
            this.saveLimitFunc.RadioGroupName = null;
            this.saveLimitFunc.RadioSelected = false;
            this.saveLimitFunc.Rollover = false;
            this.saveLimitFunc.ShowChecked = false;
            this.saveLimitFunc.ShowHasSubMenu = false;
            this.saveLimitFunc.ShowRadio = true;
            this.saveLimitFunc.Size = new Size(198, 58);
            this.saveLimitFunc.SubMenuName = null;
            this.saveLimitFunc.TableName = null;
            this.saveLimitFunc.Text = "Save Limit";
            this.saveLimitFunc.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // saveLimitFuncSeparator
            // 
            this.saveLimitFuncSeparator.Name = "saveLimitFuncSeparator";
            this.saveLimitFuncSeparator.Size = new Size(196, 6);
            // 
            // recallLimitFunc
            // 
            this.recallLimitFunc.ActiveItem = false;
            this.recallLimitFunc.AutoSize = false;
            this.recallLimitFunc.HasAssociatedTable = false;
            this.recallLimitFunc.Name = "recallLimitFunc";
            this.recallLimitFunc.NeedRedraw = true;
            this.recallLimitFunc.Overflow = ToolStripItemOverflow.Never;
            this.recallLimitFunc.ParamLabel = "Recall Limit";
            this.recallLimitFunc.RadioGroupName = null;
            this.recallLimitFunc.RadioSelected = false;
            this.recallLimitFunc.Rollover = false;
            this.recallLimitFunc.ShowChecked = false;
            this.recallLimitFunc.ShowHasSubMenu = false;
            this.recallLimitFunc.ShowRadio = true;
            this.recallLimitFunc.Size = new Size(198, 58);
            this.recallLimitFunc.SubMenuName = null;
            this.recallLimitFunc.TableName = null;
            this.recallLimitFunc.Text = "Recall Limit";
            this.recallLimitFunc.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // recallLimitFuncSeparator
            // 
            this.recallLimitFuncSeparator.Name = "recallLimitFuncSeparator";
            this.recallLimitFuncSeparator.Size = new Size(196, 6);
            // 
            // saveRecallGroupSeparator
            // 
            this.saveRecallGroupSeparator.LineColor = Color.DarkBlue;
            this.saveRecallGroupSeparator.Name = "saveRecallGroupSeparator";
            this.saveRecallGroupSeparator.Size = new Size(196, 6);
            // 
            // insertLimitFunc
            // 
            this.insertLimitFunc.ActiveItem = false;
            this.insertLimitFunc.AutoSize = false;
            this.insertLimitFunc.HasAssociatedTable = false;
            this.insertLimitFunc.Name = "insertLimitFunc";
            this.insertLimitFunc.Overflow = ToolStripItemOverflow.Never;
            this.insertLimitFunc.ParamLabel = "Insert";
            this.insertLimitFunc.RadioGroupName = null;
            this.insertLimitFunc.RadioSelected = false;
            this.insertLimitFunc.Rollover = false;
            this.insertLimitFunc.ShowChecked = false;
            this.insertLimitFunc.ShowHasSubMenu = false;
            this.insertLimitFunc.ShowRadio = true;
            this.insertLimitFunc.Size = new Size(198, 58);
            this.insertLimitFunc.SubMenuName = null;
            this.insertLimitFunc.TableName = null;
            this.insertLimitFunc.Text = "Insert";
            this.insertLimitFunc.TextDirection = ToolStripTextDirection.Horizontal;
            this.insertLimitFunc.ToolTipText = "Insert to Selected Location";
            // 
            // insertLimitSeperator
            // 
            this.insertLimitSeperator.Name = "insertLimitSeperator";
            this.insertLimitSeperator.Size = new Size(196, 6);
            // 
            // EditLimitLineMenuKrakatoa
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.MenuName = "EditLimitLineMenuKrakatoa";
            this.Name = "EditLimitLineMenuKrakatoa";
            this.Size = new Size(200, 678);
            this.Title = "Edit Limit Line";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
