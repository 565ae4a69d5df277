/*
 * Keeps a toggle item in step with the middle tier's embedding/de-embedding on/off state and lets
 * the user switch it, open the network editing dialog, and save or recall .edl circuit files.
 * State flows both ways: SubscribeEvents(true) first copies TrApp.EmbeddingDeembedding.IsOn into
 * the toggle, then listens to IsOnChangedEvent so outside changes reach the toggle, while toggle
 * clicks write back to IsOn. Save and recall both create the data folder if it is missing before
 * showing a file dialog, and both set SendCommit in their finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTier;
using System.IO;
using System.Messaging;
using System.Drawing;
using GUIEnum = SolriFen.GUIEnum;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class EmbeddingDeembeddingMenu : BaseMenuControl
    {

        private ToggleRMenuItem embeddingDeeembingTO;
        private System.Windows.Forms.ToolStripSeparator embeddingDeembeddingTOSeparator;
        private GroupSeparator embeddingDeembeddingGroupSeparator;
        private SelectionRMenuItem dutTypeSel;
        private System.Windows.Forms.ToolStripSeparator dutTypeSelSeparator;
        private SubRMenuItem editNetworkFunc;
        private System.Windows.Forms.ToolStripSeparator editNetworkFuncSeparator;
        private SubRMenuItem saveSettingFunc;
        private System.Windows.Forms.ToolStripSeparator saveSettingFuncSeparator;
        private SubRMenuItem recallSettingFunc;
        private System.Windows.Forms.ToolStripSeparator recallSettingFuncSeparator;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;
        private SubRMenuItem blankDUTType;

        /// <summary>
        /// InitializeComponent must run first because every item field is null until it does;
        /// afterwards the DUT type selector is hidden and disabled, and the blank placeholder item
        /// stays disabled.
        /// </summary>
        public EmbeddingDeembeddingMenu()
        {
            InitializeComponent();
            this.dutTypeSel.Enabled = false;
            this.dutTypeSel.Visible = false;
            this.blankDUTType.Enabled = false;
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            // In the designer setup Selection1 is labelled OFF and Selection2 ON, so IsOn false
            // maps to Selection1.
            if (TrApp.EmbeddingDeembedding.IsOn == false)
                this.embeddingDeeembingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            else
                this.embeddingDeeembingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
        }


        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe == true)
            {
                // Syncing before subscribing lets the toggle show the current state even if no
                // change event arrives later.
                this.updateLocalVariables();
                TrApp.EmbeddingDeembedding.IsOnChangedEvent += new EventHandler(this.EmbeddingDeembedding_IsOnChangedEvent);
            }
            else
                TrApp.EmbeddingDeembedding.IsOnChangedEvent -= new EventHandler(this.EmbeddingDeembedding_IsOnChangedEvent);
        }

        private void EmbeddingDeembedding_IsOnChangedEvent(object sender, EventArgs e)
        {
            // Casting through object assumes the event is raised with OneParamEventArg<Boolean>;
            // any other EventArgs type throws InvalidCastException here.
            OneParamEventArg<Boolean> eventArgsOb = (OneParamEventArg<Boolean>)(object)e;

            if (eventArgsOb.Arg1 == true)
                this.embeddingDeeembingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                this.embeddingDeeembingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }


        private void embeddingDeeembingTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel toggle = ((ToggleRMenuItem)sender).ToggleValue;
            
            try
            {
                // Selection1 (OFF) sets IsOn to false; any other toggle value sets it to true.
                if(toggle==GUIEnum.ToggleSel.Selection1)
                    TrApp.EmbeddingDeembedding.IsOn = false;
                else
                    TrApp.EmbeddingDeembedding.IsOn =  true;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                // Only these two error codes show a message box; a VNAArgumentException with any
                // other code produces no message.
                if(ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.EmbeddingDeembeddingException)
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.FileDoesNotExistException)
                    MessageBox.Show(this, ex.Message, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                // Exceptions of other types are written to the event log and not shown to the
                // user.
                WriteErrorToEventLog(ex.Message);
            }
        }

        private void editNetworkFunc_Click(object sender, EventArgs e)
        {
            // The dialog is chosen by its registered name string.
            TableDialogController.ChangeDialog("EmbedDeembedDlg");
        }

        private string DataPath
        {
            get
            {
                // The result is the default data path with a Data folder appended, so a base of
                // Base gives Base\Data.
                return SystemControl.SystemPath.DefaultData + "\\" + "Data";
            }
        }

        private void saveSettingFunc_Click(object sender, EventArgs e)
        {
            // Creating the folder first means the dialog's initial directory exists.
            if (!System.IO.Directory.Exists(DataPath))
            {
                System.IO.Directory.CreateDirectory(DataPath);
            }

            this.saveFileDialog1.InitialDirectory = DataPath;
            this.saveFileDialog1.Filter = "EmbedDeembed Files (*.edl)|*.edl";
            this.saveFileDialog1.FilterIndex = 1;
            // Proposes EmbedDeembed.edl as the default name, and OverwritePrompt asks before an
            // existing file is replaced.
            this.saveFileDialog1.FileName = "EmbedDeembed.edl";
            this.saveFileDialog1.OverwritePrompt = true;

            try 
            {
                // The on-screen keyboard is shown so a file name can be typed; the finally block
                // closes it whether the save succeeds, fails or is cancelled.
                this.DisplayOnScreenKeyboard();
                if (this.saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    TrApp.EmbeddingDeembedding.SaveCircuits(this.saveFileDialog1.FileName);
                }
            }
            catch(System.IO.IOException ex)
            {
                // IOException messages are shown as they are, while any other failure gets a
                // generic message plus an event log entry.
                MessageBox.Show(this,ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, "Failed to save Embed/Dembed file", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog("Failed to save Embed/Dembed file: " + ex.Message);
            }
            finally
            {
                this.CloseOnScreenKeyboard();
                // Set on every outcome, including cancel.
                this.SendCommit = true;
            }

        }

        private void recallSettingFunc_Click(object sender, EventArgs e)
        {
            if (!System.IO.Directory.Exists(DataPath))
            {
                System.IO.Directory.CreateDirectory(DataPath);
            }

            this.openFileDialog1.Filter = "EmbedDeembed Files (*.edl)|*.edl";
            this.openFileDialog1.FilterIndex = 1;
            try
            {
                if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    // Recall goes through TrApp.AppAccessPoint.EmbeddingDeembedding, while the
                    // other handlers use TrApp.EmbeddingDeembedding.
                    TrApp.AppAccessPoint.EmbeddingDeembedding.RecallCircuits(this.openFileDialog1.FileName);
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                // Only VNAArgumentException is caught here; other exceptions leave the method
                // after the finally block runs.
                if(ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.EmbeddingDeembeddingException)
                {
                    // An embedding error is reported only if IsOn is true after the failed recall;
                    // when it is off, nothing is shown or logged.
                    if (TrApp.EmbeddingDeembedding.IsOn == true)
                    {
                        MessageBox.Show(this, "Failed to recall Embed/Deembed file", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        WriteErrorToEventLog("Failed to recall Embed/Deembed file: " + ex.Message);
                    }
                }
                else if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.FileDoesNotExistException)
                    MessageBox.Show(this, ex.Message, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.SendCommit = true;
            }

        }

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the AddRange array sets the on-screen order, which places the blank
        /// placeholder above the hidden DUT type selector; layout is suspended while items are set
        /// up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.embeddingDeeembingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.embeddingDeembeddingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.embeddingDeembeddingGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.dutTypeSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dutTypeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editNetworkFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.editNetworkFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveSettingFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveSettingFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallSettingFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.recallSettingFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.blankDUTType = new SolriFen.MenuComponents.SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Embedding";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.embeddingDeeembingTO,
            this.embeddingDeembeddingTOSeparator,
            this.embeddingDeembeddingGroupSeparator,
            this.blankDUTType,
            this.dutTypeSel,
            this.dutTypeSelSeparator,
            this.editNetworkFunc,
            this.editNetworkFuncSeparator,
            this.saveSettingFunc,
            this.saveSettingFuncSeparator,
            this.recallSettingFunc,
            this.recallSettingFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 404);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 590);
            // 
            // embeddingDeeembingTO
            // 
            this.embeddingDeeembingTO.ActiveItem = false;
            this.embeddingDeeembingTO.AutoSize = false;
            this.embeddingDeeembingTO.HasAssociatedTable = false;
            this.embeddingDeeembingTO.Name = "embeddingDeeembingTO";
            this.embeddingDeeembingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.embeddingDeeembingTO.ParamLabel = "Embed/De-embed";
            this.embeddingDeeembingTO.RadioGroupName = null;
            this.embeddingDeeembingTO.RadioSelected = false;
            this.embeddingDeeembingTO.Rollover = false;
            this.embeddingDeeembingTO.ShowChecked = false;
            this.embeddingDeeembingTO.ShowHasSubMenu = false;
            this.embeddingDeeembingTO.Size = new System.Drawing.Size(198, 58);
            this.embeddingDeeembingTO.SubMenuName = null;
            this.embeddingDeeembingTO.TableName = null;
            this.embeddingDeeembingTO.Text = "Embed/De-embed";
            this.embeddingDeeembingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.embeddingDeeembingTO.ToggleSel1 = "OFF";
            this.embeddingDeeembingTO.ToggleSel2 = "ON";
            this.embeddingDeeembingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.embeddingDeeembingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.embeddingDeeembingTO.Click += new System.EventHandler(this.embeddingDeeembingTO_Click);
            // 
            // embeddingDeembeddingTOSeparator
            // 
            this.embeddingDeembeddingTOSeparator.Name = "embeddingDeembeddingTOSeparator";
            this.embeddingDeembeddingTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // embeddingDeembeddingGroupSeparator
            // 
            this.embeddingDeembeddingGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.embeddingDeembeddingGroupSeparator.Name = "embeddingDeembeddingGroupSeparator";
            this.embeddingDeembeddingGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // dutTypeSel
            // 
            this.dutTypeSel.ActiveItem = false;
            this.dutTypeSel.AutoSize = false;
            this.dutTypeSel.Enabled = false;
            this.dutTypeSel.HasAssociatedTable = false;
            this.dutTypeSel.Name = "dutTypeSel";
            this.dutTypeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dutTypeSel.ParamLabel = "DUT Type";
            this.dutTypeSel.RadioGroupName = null;
            this.dutTypeSel.RadioSelected = false;
            this.dutTypeSel.Rollover = false;
            this.dutTypeSel.Selection = "2 Port";
            this.dutTypeSel.ShowChecked = false;
            this.dutTypeSel.ShowHasSubMenu = true;
            this.dutTypeSel.Size = new System.Drawing.Size(198, 58);
            this.dutTypeSel.SubMenuName = null;
            this.dutTypeSel.TableName = null;
            this.dutTypeSel.Text = "DUT Type";
            this.dutTypeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dutTypeSelSeparator
            // 
            this.dutTypeSelSeparator.Name = "dutTypeSelSeparator";
            this.dutTypeSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // editNetworkFunc
            // 
            this.editNetworkFunc.ActiveItem = false;
            this.editNetworkFunc.AutoSize = false;
            this.editNetworkFunc.HasAssociatedTable = false;
            this.editNetworkFunc.Name = "editNetworkFunc";
            this.editNetworkFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.editNetworkFunc.ParamLabel = "Edit Network";
            this.editNetworkFunc.RadioGroupName = null;
            this.editNetworkFunc.RadioSelected = false;
            this.editNetworkFunc.Rollover = false;
            this.editNetworkFunc.ShowChecked = false;
            this.editNetworkFunc.ShowHasSubMenu = false;
            this.editNetworkFunc.Size = new System.Drawing.Size(198, 58);
            this.editNetworkFunc.SubMenuName = null;
            this.editNetworkFunc.TableName = null;
            this.editNetworkFunc.Text = "Edit Network";
            this.editNetworkFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.editNetworkFunc.Click += new System.EventHandler(this.editNetworkFunc_Click);
            // 
            // editNetworkFuncSeparator
            // 
            this.editNetworkFuncSeparator.Name = "editNetworkFuncSeparator";
            this.editNetworkFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // saveSettingFunc
            // 
            this.saveSettingFunc.ActiveItem = false;
            this.saveSettingFunc.AutoSize = false;
            this.saveSettingFunc.HasAssociatedTable = false;
            this.saveSettingFunc.Name = "saveSettingFunc";
            this.saveSettingFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveSettingFunc.ParamLabel = "Save Setting";
            this.saveSettingFunc.RadioGroupName = null;
            this.saveSettingFunc.RadioSelected = false;
            this.saveSettingFunc.Rollover = false;
            this.saveSettingFunc.ShowChecked = false;
            this.saveSettingFunc.ShowHasSubMenu = false;
            this.saveSettingFunc.Size = new System.Drawing.Size(198, 58);
            this.saveSettingFunc.SubMenuName = null;
            this.saveSettingFunc.TableName = null;
            this.saveSettingFunc.Text = "Save Setting";
            this.saveSettingFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveSettingFunc.Click += new System.EventHandler(this.saveSettingFunc_Click);
            // 
            // saveSettingFuncSeparator
            // 
            this.saveSettingFuncSeparator.Name = "saveSettingFuncSeparator";
            this.saveSettingFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // recallSettingFunc
            // 
            this.recallSettingFunc.ActiveItem = false;
            this.recallSettingFunc.AutoSize = false;
            this.recallSettingFunc.HasAssociatedTable = false;
            this.recallSettingFunc.Name = "recallSettingFunc";
            this.recallSettingFunc.NeedRedraw = true;
            this.recallSettingFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallSettingFunc.ParamLabel = "Recall Setting";
            this.recallSettingFunc.RadioGroupName = null;
            this.recallSettingFunc.RadioSelected = false;
            this.recallSettingFunc.Rollover = false;
            this.recallSettingFunc.ShowChecked = false;
            this.recallSettingFunc.ShowHasSubMenu = false;
            this.recallSettingFunc.Size = new System.Drawing.Size(198, 58);
            this.recallSettingFunc.SubMenuName = null;
            this.recallSettingFunc.TableName = null;
            this.recallSettingFunc.Text = "Recall Setting";
            this.recallSettingFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallSettingFunc.Click += new System.EventHandler(this.recallSettingFunc_Click);
            // 
            // recallSettingFuncSeparator
            // 
            this.recallSettingFuncSeparator.Name = "recallSettingFuncSeparator";
            this.recallSettingFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // blankDUTType
            // 
            this.blankDUTType.ActiveItem = false;
            this.blankDUTType.AutoSize = false;
            this.blankDUTType.Enabled = false;
            this.blankDUTType.HasAssociatedTable = false;
            this.blankDUTType.Name = "blankDUTType";
            this.blankDUTType.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.blankDUTType.ParamLabel = "";
            this.blankDUTType.RadioGroupName = null;
            this.blankDUTType.RadioSelected = false;
            this.blankDUTType.Rollover = false;
            this.blankDUTType.ShowChecked = false;
            this.blankDUTType.ShowHasSubMenu = false;
            this.blankDUTType.Size = new System.Drawing.Size(198, 58);
            this.blankDUTType.SubMenuName = null;
            this.blankDUTType.TableName = null;
            this.blankDUTType.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // EmbeddingDeembeddingMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "EmbeddingDeembeddingMenu";
            this.Size = new System.Drawing.Size(184, 666);
            this.Title = "Embedding";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
