namespace SolriFen.MenuComponents.Menus {
    partial class ChannelSweepConfigMenu {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SweepActiveChannelSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.SweepActiveChannelSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ChannelConfigSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.ChannelConfigSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ch. Sweep Config";
            this.menuTitleStrip.Size = new System.Drawing.Size( 198, 41 );
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.SweepActiveChannelSelectionTO,
            this.SweepActiveChannelSelectionSeparator,
            this.ChannelConfigSelection,
            this.ChannelConfigSelectionSeparator} );
            this.rMenuStrip.Size = new System.Drawing.Size( 198, 136 );
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size( 198, 32 );
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size( 198, 602 );
            // 
            // SweepActiveChannelSelectionTO
            // 
            this.SweepActiveChannelSelectionTO.ActiveItem = false;
            this.SweepActiveChannelSelectionTO.AutoSize = false;
            this.SweepActiveChannelSelectionTO.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.SweepActiveChannelSelectionTO.HasAssociatedTable = false;
            this.SweepActiveChannelSelectionTO.Name = "SweepActiveChannelSelectionTO";
            this.SweepActiveChannelSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SweepActiveChannelSelectionTO.ParamLabel = "Sweep Only Active Ch.";
            this.SweepActiveChannelSelectionTO.RadioGroupName = null;
            this.SweepActiveChannelSelectionTO.RadioSelected = false;
            this.SweepActiveChannelSelectionTO.Rollover = true;
            this.SweepActiveChannelSelectionTO.ShowChecked = false;
            this.SweepActiveChannelSelectionTO.ShowHasSubMenu = false;
            this.SweepActiveChannelSelectionTO.ShowRadio = true;
            this.SweepActiveChannelSelectionTO.Size = new System.Drawing.Size( 198, 58 );
            this.SweepActiveChannelSelectionTO.SubMenuName = null;
            this.SweepActiveChannelSelectionTO.TableName = null;
            this.SweepActiveChannelSelectionTO.Text = "Sweep Only Active Ch.";
            this.SweepActiveChannelSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SweepActiveChannelSelectionTO.ToggleSel1 = "OFF";
            this.SweepActiveChannelSelectionTO.ToggleSel2 = "ON";
            this.SweepActiveChannelSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.SweepActiveChannelSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.SweepActiveChannelSelectionTO.Click += new System.EventHandler( this.SweepActiveChannelSelectionTO_Click );
            // 
            // SweepActiveChannelSelectionSeparator
            // 
            this.SweepActiveChannelSelectionSeparator.Name = "SweepActiveChannelSelectionSeparator";
            this.SweepActiveChannelSelectionSeparator.Size = new System.Drawing.Size( 196, 6 );
            // 
            // ChannelConfigSelection
            // 
            this.ChannelConfigSelection.ActiveItem = false;
            this.ChannelConfigSelection.AutoSize = false;
            this.ChannelConfigSelection.HasAssociatedTable = false;
            this.ChannelConfigSelection.Name = "ChannelConfigSelection";
            this.ChannelConfigSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ChannelConfigSelection.ParamLabel = "Channel Sweep Config";
            this.ChannelConfigSelection.RadioGroupName = null;
            this.ChannelConfigSelection.RadioSelected = false;
            this.ChannelConfigSelection.Rollover = false;
            this.ChannelConfigSelection.ShowChecked = false;
            this.ChannelConfigSelection.ShowHasSubMenu = true;
            this.ChannelConfigSelection.ShowRadio = true;
            this.ChannelConfigSelection.Size = new System.Drawing.Size( 198, 58 );
            this.ChannelConfigSelection.SubMenuName = null;
            this.ChannelConfigSelection.TableName = null;
            this.ChannelConfigSelection.Text = "Channel Sweep Config";
            this.ChannelConfigSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ChannelConfigSelection.Click += new System.EventHandler( this.ChannelConfigSelection_Click );
            // 
            // ChannelConfigSelectionSeparator
            // 
            this.ChannelConfigSelectionSeparator.Name = "ChannelConfigSelectionSeparator";
            this.ChannelConfigSelectionSeparator.Size = new System.Drawing.Size( 196, 6 );
            // 
            // ChannelSweepConfigMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Application;
            this.MenuName = "ChannelSweepConfigMenu";
            this.Name = "ChannelSweepConfigMenu";
            this.Size = new System.Drawing.Size( 200, 678 );
            this.Title = "Ch. Sweep Config";
            this.rMenuStrip.ResumeLayout( false );
            this.scrollablePanel1.ResumeLayout( false );
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private ToggleRMenuItem SweepActiveChannelSelectionTO;
        private System.Windows.Forms.ToolStripSeparator SweepActiveChannelSelectionSeparator;
        private SubRMenuItem ChannelConfigSelection;
        private System.Windows.Forms.ToolStripSeparator ChannelConfigSelectionSeparator;
    }
}
