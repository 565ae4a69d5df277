/*
 * Builds the deembedding tools menu, whose four entries each open a named dialog through
 * TableDialogController. The 4-port entry and the sequential extraction entry are shown or hidden
 * according to the system configuration: the external ports test set and the UFX_021 option. That
 * visibility is refreshed on each subscribe. Both network extraction entries call PromptEDE first,
 * then choose a UFX or plain dialog name from the same option flag.
 */
using System;
using System.Collections.Generic;
using SolriFen.Globals;

namespace SolriFen.MenuComponents
{
    public class RFDeembeddingToolsMenu : BaseRFCal
    {
        public RFDeembeddingToolsMenu()
        {

            InitializeComponent();
            // These replace the single-line designer labels with two-line versions. They must
            // follow InitializeComponent or the designer values would overwrite them; Text keeps
            // the designer value.
            manualAdapterRemovalSel.ParamLabel = "Perform Manual" + System.Environment.NewLine + "Adapter Removal";
            ntwkExtractionSel.ParamLabel = "2 Port" + System.Environment.NewLine + "Networks";
            NtwkExtraction4PortFixtureSel.ParamLabel = "4 Port" + System.Environment.NewLine + "Networks";
            SequentalExtractionSel.ParamLabel = "Sequential Extraction" + System.Environment.NewLine + "(Peeling)";
        }

        /// <summary>
        /// Visibility is applied before the base refresh runs.
        /// </summary>
        protected override void updateLocalVariables()
        {
            Set4PortItemsVisible(SystemControl.Configuration.IsExternalPortsTestSetOn);
            SetOption21ItemsVisible(SystemControl.Configuration.OptionsAvailable.UFX_021);
            base.updateLocalVariables();
        }

        /// <summary>
        /// The entry and its separator are toggled together so that no stray separator remains when
        /// the entry is hidden.
        /// </summary>
        private void SetOption21ItemsVisible(bool visible)
        {
            SequentalExtractionSel.Visible = visible;
            SequentialExtractionSelSeparator.Visible = visible;
        }

        /// <summary>
        /// Same pairing as SetOption21ItemsVisible, driven by IsExternalPortsTestSetOn.
        /// </summary>
        private void Set4PortItemsVisible(bool visible)
        {
            NtwkExtraction4PortFixtureSel.Visible = visible;
            NtwkExtraction4PortFixtureSeparator.Visible = visible;
        }

        #region Subscribe Events

        /// <summary>
        /// Only subscribing refreshes visibility; unsubscribing leaves the items as they are.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        #endregion

        #region Menu Item Handlers
        private void manualAdapterRemovalSel_Click(object sender, EventArgs e)
        {
            ShowAppropriateDialog("ManualAdapterRemovalDlg");
        }
        /// <summary>
        /// Every entry opens its dialog by name through this single call.
        /// </summary>
        private void ShowAppropriateDialog(string dlgName)
        {
            TableDialogController.ChangeDialog(dlgName);
        }

        /// <summary>
        /// Example: with UFX_021 true this opens "NetworkExtraction2PMainUFXDlg", otherwise
        /// "NetworkExtraction2PMainDlg"; PromptEDE runs first in both cases.
        /// </summary>
        private void ntwkExtractionSel_Click(object sender, EventArgs e)
        {
            PromptEDE();

            string dlgName;

            if (SystemControl.Configuration.OptionsAvailable.UFX_021)
            {
                dlgName = "NetworkExtraction2PMainUFXDlg";
            }
            else
            {
                dlgName = "NetworkExtraction2PMainDlg";
            }

            ShowAppropriateDialog(dlgName);
        }

        /// <summary>
        /// Any exception is logged and swallowed, so the caller still opens its dialog. SendCommit
        /// is set only when the prompt returns normally.
        /// </summary>
        private void PromptEDE()
        {
            try
            {
                HelperClass.PromptToTurnEDEOff(CurrentApp.AppAccessPoint.EmbeddingDeembedding);
                SendCommit = true;
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caugth in PromptEDE.", e);
            }

        }

        /// <summary>
        /// Same flow as the 2-port handler; the names differ only by the missing "2P".
        /// </summary>
        private void NtwkExtraction4PortFixtureSel_Click(object sender, EventArgs e)
        {
            PromptEDE();

            string dlgName;

            if (SystemControl.Configuration.OptionsAvailable.UFX_021)
            {
                dlgName = "NetworkExtractionMainUFXDlg";
            }
            else
            {
                dlgName = "NetworkExtractionMainDlg";
            }

            ShowAppropriateDialog(dlgName);
        }

        /// <summary>
        /// Rechecks the option flag, so a click does nothing when UFX_021 is off.
        /// </summary>
        private void SequentalExtractionSel_Click(object sender, EventArgs e)
        {
            if (SystemControl.Configuration.OptionsAvailable.UFX_021)
            {
                string dlgName = "SequentialExtractionDlg";
                ShowAppropriateDialog(dlgName);
            }
        }
        
        #endregion

        #region Component Designer generated code
        private SubRMenuItem manualAdapterRemovalSel;
        private System.Windows.Forms.ToolStripSeparator manualAdapterRemovalSelSeparator;
        private SubRMenuItem ntwkExtractionSel;
        private System.Windows.Forms.ToolStripSeparator ntwkExtractionSelSeparator;
        private MenuLabel NtwkExtractionLabel;
        private SubRMenuItem NtwkExtraction4PortFixtureSel;
        private System.Windows.Forms.ToolStripSeparator NtwkExtraction4PortFixtureSeparator;
        private System.Windows.Forms.ToolStripSeparator NtwkExtractionLabelSeparator;
        private SubRMenuItem SequentalExtractionSel;
        private System.Windows.Forms.ToolStripSeparator SequentialExtractionSelSeparator;
        private GroupSeparator NtwkExtractiongGroupSeparator;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing is true, then defers to the
            // base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order sets the display order: heading label, 2-port, 4-port, sequential
        /// extraction, group separator, then manual adapter removal.
        /// </summary>
        private void InitializeComponent()
        {
            this.manualAdapterRemovalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.manualAdapterRemovalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ntwkExtractionSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.ntwkExtractionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NtwkExtraction4PortFixtureSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.NtwkExtraction4PortFixtureSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NtwkExtractionLabel = new SolriFen.MenuComponents.MenuLabel();
            this.NtwkExtractionLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SequentalExtractionSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.SequentialExtractionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NtwkExtractiongGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Deembedding Tools";
            this.menuTitleStrip.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.menuTitleStrip.Size = new System.Drawing.Size(256, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NtwkExtractionLabel,
            this.NtwkExtractionLabelSeparator,
            this.ntwkExtractionSel,
            this.ntwkExtractionSelSeparator,
            this.NtwkExtraction4PortFixtureSel,
            this.NtwkExtraction4PortFixtureSeparator,
            this.SequentalExtractionSel,
            this.NtwkExtractiongGroupSeparator,
            this.SequentialExtractionSelSeparator,
            this.manualAdapterRemovalSel,
            this.manualAdapterRemovalSelSeparator});
            this.rMenuStrip.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.rMenuStrip.Size = new System.Drawing.Size(256, 304);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.menuReturnStrip1.Size = new System.Drawing.Size(256, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(256, 724);
            // 
            // manualAdapterRemovalSel
            // 
            this.manualAdapterRemovalSel.ActiveItem = false;
            this.manualAdapterRemovalSel.AutoSize = false;
            this.manualAdapterRemovalSel.HasAssociatedTable = false;
            this.manualAdapterRemovalSel.Name = "manualAdapterRemovalSel";
            this.manualAdapterRemovalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualAdapterRemovalSel.ParamLabel = "Perform Manual Adapter Removal";
            this.manualAdapterRemovalSel.RadioGroupName = null;
            this.manualAdapterRemovalSel.RadioSelected = false;
            this.manualAdapterRemovalSel.Rollover = false;
            this.manualAdapterRemovalSel.ShowChecked = false;
            this.manualAdapterRemovalSel.ShowHasSubMenu = false;
            this.manualAdapterRemovalSel.ShowRadio = true;
            this.manualAdapterRemovalSel.Size = new System.Drawing.Size(198, 58);
            this.manualAdapterRemovalSel.SubMenuName = null;
            this.manualAdapterRemovalSel.TableName = null;
            this.manualAdapterRemovalSel.Text = "Perform Manual Adapter Removal";
            this.manualAdapterRemovalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.manualAdapterRemovalSel.Click += new System.EventHandler(this.manualAdapterRemovalSel_Click);
            // 
            // manualAdapterRemovalSelSeparator
            // 
            this.manualAdapterRemovalSelSeparator.Name = "manualAdapterRemovalSelSeparator";
            this.manualAdapterRemovalSelSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // ntwkExtractionSel
            // 
            this.ntwkExtractionSel.ActiveItem = false;
            this.ntwkExtractionSel.AutoSize = false;
            this.ntwkExtractionSel.HasAssociatedTable = false;
            this.ntwkExtractionSel.Name = "ntwkExtractionSel";
            this.ntwkExtractionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ntwkExtractionSel.ParamLabel = "Network Extraction";
            this.ntwkExtractionSel.RadioGroupName = null;
            this.ntwkExtractionSel.RadioSelected = false;
            this.ntwkExtractionSel.Rollover = false;
            this.ntwkExtractionSel.ShowChecked = false;
            this.ntwkExtractionSel.ShowHasSubMenu = false;
            this.ntwkExtractionSel.ShowRadio = true;
            this.ntwkExtractionSel.Size = new System.Drawing.Size(198, 58);
            this.ntwkExtractionSel.SubMenuName = null;
            this.ntwkExtractionSel.TableName = null;
            this.ntwkExtractionSel.Text = "Network Extraction";
            this.ntwkExtractionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ntwkExtractionSel.Click += new System.EventHandler(this.ntwkExtractionSel_Click);
            // 
            // ntwkExtractionSelSeparator
            // 
            this.ntwkExtractionSelSeparator.Name = "ntwkExtractionSelSeparator";
            this.ntwkExtractionSelSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // NtwkExtraction4PortFixtureSel
            // 
            this.NtwkExtraction4PortFixtureSel.ActiveItem = false;
            this.NtwkExtraction4PortFixtureSel.AutoSize = false;
            this.NtwkExtraction4PortFixtureSel.HasAssociatedTable = false;
            this.NtwkExtraction4PortFixtureSel.Name = "NtwkExtraction4PortFixtureSel";
            this.NtwkExtraction4PortFixtureSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NtwkExtraction4PortFixtureSel.ParamLabel = "Network Extraction 4 Port";
            this.NtwkExtraction4PortFixtureSel.RadioGroupName = null;
            this.NtwkExtraction4PortFixtureSel.RadioSelected = false;
            this.NtwkExtraction4PortFixtureSel.Rollover = false;
            this.NtwkExtraction4PortFixtureSel.ShowChecked = false;
            this.NtwkExtraction4PortFixtureSel.ShowHasSubMenu = false;
            this.NtwkExtraction4PortFixtureSel.ShowRadio = true;
            this.NtwkExtraction4PortFixtureSel.Size = new System.Drawing.Size(198, 58);
            this.NtwkExtraction4PortFixtureSel.SubMenuName = null;
            this.NtwkExtraction4PortFixtureSel.TableName = null;
            this.NtwkExtraction4PortFixtureSel.Text = "Network Extraction 4 Port";
            this.NtwkExtraction4PortFixtureSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NtwkExtraction4PortFixtureSel.Click += new System.EventHandler(this.NtwkExtraction4PortFixtureSel_Click);
            // 
            // NtwkExtraction4PortFixtureSeparator
            // 
            this.NtwkExtraction4PortFixtureSeparator.Name = "NtwkExtraction4PortFixtureSeparator";
            this.NtwkExtraction4PortFixtureSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // NtwkExtractionLabel
            // 
            this.NtwkExtractionLabel.AutoSize = false;
            this.NtwkExtractionLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NtwkExtractionLabel.ForeColor = System.Drawing.Color.Blue;
            this.NtwkExtractionLabel.Name = "NtwkExtractionLabel";
            this.NtwkExtractionLabel.ParamLabel = "--Ntwk. Extraction--";
            this.NtwkExtractionLabel.Size = new System.Drawing.Size(196, 19);
            this.NtwkExtractionLabel.Text = "--Ntwk. Extraction--";
            // 
            // NtwkExtractionLabelSeparator
            // 
            this.NtwkExtractionLabelSeparator.Name = "NtwkExtractionLabelSeparator";
            this.NtwkExtractionLabelSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // SequentalExtractionSel
            // 
            this.SequentalExtractionSel.ActiveItem = false;
            this.SequentalExtractionSel.AutoSize = false;
            this.SequentalExtractionSel.HasAssociatedTable = false;
            this.SequentalExtractionSel.Name = "SequentalExtractionSel";
            this.SequentalExtractionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SequentalExtractionSel.ParamLabel = "Sequential Extraction";
            this.SequentalExtractionSel.RadioGroupName = null;
            this.SequentalExtractionSel.RadioSelected = false;
            this.SequentalExtractionSel.Rollover = false;
            this.SequentalExtractionSel.ShowChecked = false;
            this.SequentalExtractionSel.ShowHasSubMenu = false;
            this.SequentalExtractionSel.ShowRadio = true;
            this.SequentalExtractionSel.Size = new System.Drawing.Size(198, 58);
            this.SequentalExtractionSel.SubMenuName = null;
            this.SequentalExtractionSel.TableName = null;
            this.SequentalExtractionSel.Text = "Sequential Extraction";
            this.SequentalExtractionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SequentalExtractionSel.Click += new System.EventHandler(this.SequentalExtractionSel_Click);
            // 
            // SequentialExtractionSelSeparator
            // 
            this.SequentialExtractionSelSeparator.Name = "SequentialExtractionSelSeparator";
            this.SequentialExtractionSelSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // NtwkExtractiongGroupSeparator
            // 
            this.NtwkExtractiongGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.NtwkExtractiongGroupSeparator.Name = "NtwkExtractiongGroupSeparator";
            this.NtwkExtractiongGroupSeparator.Size = new System.Drawing.Size(251, 6);
            // 
            // RFDeembeddingToolsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.MenuName = "RFDeembeddingToolsMenu";
            this.Name = "RFDeembeddingToolsMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.Title = "Deembedding Tools";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
