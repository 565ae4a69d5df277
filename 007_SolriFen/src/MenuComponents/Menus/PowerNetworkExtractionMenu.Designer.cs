namespace SolriFen.MenuComponents.Menus
{
    partial class PowerNetworkExtractionMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SubRMenuItem LoadNWExtractionDeembed;
        private System.Windows.Forms.ToolStripSeparator LoadNWExtractionDeembedSeparator;
        private ToggleRMenuItem NWExtractionDeembedTO;
        private System.Windows.Forms.ToolStripSeparator NWExtractionDeembedTOSeparator;
        private SubRMenuItem LoadNWExtractionEmbed;
        private System.Windows.Forms.ToolStripSeparator LoadNWExtractionEmbedSeparator;
        private ToggleRMenuItem NWExtractionEmbedTO;
        private System.Windows.Forms.ToolStripSeparator NWExtractionEmbedTOSeparator;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerNetworkExtractionMenu));
            this.LoadNWExtractionDeembed = new SolriFen.MenuComponents.SubRMenuItem();
            this.LoadNWExtractionDeembedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NWExtractionDeembedTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.NWExtractionDeembedTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LoadNWExtractionEmbed = new SolriFen.MenuComponents.SubRMenuItem();
            this.LoadNWExtractionEmbedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NWExtractionEmbedTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.NWExtractionEmbedTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NW Extraction";
            this.menuTitleStrip.Size = new System.Drawing.Size(210, 41);
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadNWExtractionEmbed,
            this.LoadNWExtractionEmbedSeparator,
            this.NWExtractionEmbedTO,
            this.NWExtractionEmbedTOSeparator,
            this.LoadNWExtractionDeembed,
            this.LoadNWExtractionDeembedSeparator,
            this.NWExtractionDeembedTO,
            this.NWExtractionDeembedTOSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // LoadNWExtractionEmbed
            // 
            this.LoadNWExtractionEmbed.ActiveItem = false;
            resources.ApplyResources(this.LoadNWExtractionEmbed, "RecallNetworkExtractionEmbedFile");
            this.LoadNWExtractionEmbed.HasAssociatedTable = false;
            this.LoadNWExtractionEmbed.Name = "RecallNetworkExtractionEmbedFile";
            this.LoadNWExtractionEmbed.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LoadNWExtractionEmbed.ParamLabel = "Load NW Extract - Embed File";
            this.LoadNWExtractionEmbed.RadioGroupName = null;
            this.LoadNWExtractionEmbed.RadioSelected = false;
            this.LoadNWExtractionEmbed.Rollover = false;
            this.LoadNWExtractionEmbed.ShowChecked = false;
            this.LoadNWExtractionEmbed.ShowHasSubMenu = false;
            this.LoadNWExtractionEmbed.ShowRadio = true;
            this.LoadNWExtractionEmbed.SubMenuName = null;
            this.LoadNWExtractionEmbed.TableName = null;
            this.LoadNWExtractionEmbed.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // LoadNWExtractionEmbedSeparator
            // 
            this.LoadNWExtractionEmbedSeparator.Name = "RecallNwExtractionEmbedFileSeparator";
            resources.ApplyResources(this.LoadNWExtractionEmbedSeparator, "RecallNwExtractionEmbedFileSeparator");
            // 
            // NWExtractionEmbedTO
            // 
            this.NWExtractionEmbedTO.ActiveItem = false;
            resources.ApplyResources(this.NWExtractionEmbedTO, "NetworkExtractionEmbedTO");
            this.NWExtractionEmbedTO.HasAssociatedTable = false;
            this.NWExtractionEmbedTO.Name = "NetworkExtractionEmbedTO";
            this.NWExtractionEmbedTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NWExtractionEmbedTO.ParamLabel = "NW Extract -Embed";
            this.NWExtractionEmbedTO.RadioGroupName = null;
            this.NWExtractionEmbedTO.RadioSelected = false;
            this.NWExtractionEmbedTO.Rollover = true;
            this.NWExtractionEmbedTO.ShowChecked = false;
            this.NWExtractionEmbedTO.ShowHasSubMenu = false;
            this.NWExtractionEmbedTO.ShowRadio = true;
            this.NWExtractionEmbedTO.SubMenuName = null;
            this.NWExtractionEmbedTO.TableName = null;
            this.NWExtractionEmbedTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NWExtractionEmbedTO.ToggleSel1 = "OFF";
            this.NWExtractionEmbedTO.ToggleSel2 = "ON";
            this.NWExtractionEmbedTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.NWExtractionEmbedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // NWExtractionEmbedTOSeparator
            // 
            this.NWExtractionEmbedTOSeparator.Name = "NetworkExtractionEmbedSeparator";
            resources.ApplyResources(this.NWExtractionEmbedTOSeparator, "NetworkExtractionEmbedSeparator");
            // 
            // LoadNWExtractionDeembed
            // 
            this.LoadNWExtractionDeembed.ActiveItem = false;
            resources.ApplyResources(this.LoadNWExtractionDeembed, "RecallNetworkExtraction");
            this.LoadNWExtractionDeembed.HasAssociatedTable = false;
            this.LoadNWExtractionDeembed.Name = "RecallNetworkExtraction";
            this.LoadNWExtractionDeembed.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LoadNWExtractionDeembed.ParamLabel = "Load NW Extract - De-embed File";
            this.LoadNWExtractionDeembed.RadioGroupName = null;
            this.LoadNWExtractionDeembed.RadioSelected = false;
            this.LoadNWExtractionDeembed.Rollover = false;
            this.LoadNWExtractionDeembed.ShowChecked = false;
            this.LoadNWExtractionDeembed.ShowHasSubMenu = false;
            this.LoadNWExtractionDeembed.ShowRadio = true;
            this.LoadNWExtractionDeembed.SubMenuName = null;
            this.LoadNWExtractionDeembed.TableName = null;
            this.LoadNWExtractionDeembed.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // LoadNWExtractionDeembedSeparator
            // 
            this.LoadNWExtractionDeembedSeparator.Name = "RecallNetworkExtractionSeparator";
            resources.ApplyResources(this.LoadNWExtractionDeembedSeparator, "RecallNetworkExtractionSeparator");
            // 
            // NWExtractionDeembedTO
            // 
            this.NWExtractionDeembedTO.ActiveItem = false;
            resources.ApplyResources(this.NWExtractionDeembedTO, "NetworkExtractionTO");
            this.NWExtractionDeembedTO.HasAssociatedTable = false;
            this.NWExtractionDeembedTO.Name = "NetworkExtractionTO";
            this.NWExtractionDeembedTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NWExtractionDeembedTO.ParamLabel = "NW Extract -De-embed";
            this.NWExtractionDeembedTO.RadioGroupName = null;
            this.NWExtractionDeembedTO.RadioSelected = false;
            this.NWExtractionDeembedTO.Rollover = true;
            this.NWExtractionDeembedTO.ShowChecked = false;
            this.NWExtractionDeembedTO.ShowHasSubMenu = false;
            this.NWExtractionDeembedTO.ShowRadio = true;
            this.NWExtractionDeembedTO.SubMenuName = null;
            this.NWExtractionDeembedTO.TableName = null;
            this.NWExtractionDeembedTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NWExtractionDeembedTO.ToggleSel1 = "OFF";
            this.NWExtractionDeembedTO.ToggleSel2 = "ON";
            this.NWExtractionDeembedTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.NWExtractionDeembedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // NWExtractionDeembedTOSeparator
            // 
            this.NWExtractionDeembedTOSeparator.Name = "NetworkExtractionTOSeparator";
            resources.ApplyResources(this.NWExtractionDeembedTOSeparator, "NetworkExtractionTOSeparator");
            // 
            // PowerNetworkExtractionMenu
            // 
            this.MenuName = "PowerNetworkExtractionMenu";
            this.Name = "PowerNetworkExtractionMenu";
            this.Title = "NW Extraction";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
