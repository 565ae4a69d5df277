namespace SolriFen.MenuComponents.Menus
{
    partial class TracesResponseSetupMenu
    {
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
            this.singleEnded = new SolriFen.MenuComponents.SubRMenuItem();
            this.singleEndedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mixedModeLO = new SolriFen.MenuComponents.MenuLabel();
            this.mixedModeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twoDiffPairs = new SolriFen.MenuComponents.SubRMenuItem();
            this.twoDiffPairsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.oneDiffPairTwoSingleton = new SolriFen.MenuComponents.SubRMenuItem();
            this.onediffPairTwoSingletonsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onePairOneSingleton = new SolriFen.MenuComponents.SubRMenuItem();
            this.onePairOneSingletonSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Responses Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleEnded,
            this.singleEndedSeparator,
            this.mixedModeLO,
            this.mixedModeLOSeparator,
            this.twoDiffPairs,
            this.twoDiffPairsSeparator,
            this.oneDiffPairTwoSingleton,
            this.onediffPairTwoSingletonsSeparator,
            this.onePairOneSingleton,
            this.onePairOneSingletonSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 298);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // singleEnded
            // 
            this.singleEnded.ActiveItem = false;
            this.singleEnded.AutoSize = false;
            this.singleEnded.HasAssociatedTable = false;
            this.singleEnded.Name = "singleEnded";
            this.singleEnded.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singleEnded.ParamLabel = "Single-Ended ";
            this.singleEnded.RadioGroupName = null;
            this.singleEnded.RadioSelected = false;
            this.singleEnded.Rollover = false;
            this.singleEnded.ShowChecked = false;
            this.singleEnded.ShowHasSubMenu = false;
            this.singleEnded.ShowRadio = true;
            this.singleEnded.Size = new System.Drawing.Size(198, 58);
            this.singleEnded.SubMenuName = null;
            this.singleEnded.TableName = null;
            this.singleEnded.Text = "Single-Ended ";
            this.singleEnded.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.singleEnded.Click += new System.EventHandler(this.singleEnded_Click);
            // 
            // singleEndedSeparator
            // 
            this.singleEndedSeparator.Name = "singleEndedSeparator";
            this.singleEndedSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mixedModeLO
            // 
            this.mixedModeLO.AutoSize = false;
            this.mixedModeLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixedModeLO.ForeColor = System.Drawing.Color.Blue;
            this.mixedModeLO.Name = "mixedModeLO";
            this.mixedModeLO.ParamLabel = "---Mixed-Mode---";
            this.mixedModeLO.Size = new System.Drawing.Size(196, 19);
            this.mixedModeLO.Text = "---Mixed-Mode---";
            // 
            // mixedModeLOSeparator
            // 
            this.mixedModeLOSeparator.Name = "mixedModeLOSeparator";
            this.mixedModeLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // twoDiffPairs
            // 
            this.twoDiffPairs.ActiveItem = false;
            this.twoDiffPairs.AutoSize = false;
            this.twoDiffPairs.HasAssociatedTable = false;
            this.twoDiffPairs.Name = "twoDiffPairs";
            this.twoDiffPairs.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.twoDiffPairs.ParamLabel = "2 Diff. Pair";
            this.twoDiffPairs.RadioGroupName = null;
            this.twoDiffPairs.RadioSelected = false;
            this.twoDiffPairs.Rollover = false;
            this.twoDiffPairs.ShowChecked = false;
            this.twoDiffPairs.ShowHasSubMenu = false;
            this.twoDiffPairs.ShowRadio = true;
            this.twoDiffPairs.Size = new System.Drawing.Size(198, 58);
            this.twoDiffPairs.SubMenuName = null;
            this.twoDiffPairs.TableName = null;
            this.twoDiffPairs.Text = "2 Diff. Pair";
            this.twoDiffPairs.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.twoDiffPairs.Click += new System.EventHandler(this.twoDiffPairs_Click);
            // 
            // twoDiffPairsSeparator
            // 
            this.twoDiffPairsSeparator.Name = "twoDiffPairsSeparator";
            this.twoDiffPairsSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // oneDiffPairTwoSingleton
            // 
            this.oneDiffPairTwoSingleton.ActiveItem = false;
            this.oneDiffPairTwoSingleton.AutoSize = false;
            this.oneDiffPairTwoSingleton.HasAssociatedTable = false;
            this.oneDiffPairTwoSingleton.Name = "oneDiffPairTwoSingleton";
            this.oneDiffPairTwoSingleton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneDiffPairTwoSingleton.ParamLabel = "1 Pair, 2 Singletons";
            this.oneDiffPairTwoSingleton.RadioGroupName = null;
            this.oneDiffPairTwoSingleton.RadioSelected = false;
            this.oneDiffPairTwoSingleton.Rollover = false;
            this.oneDiffPairTwoSingleton.ShowChecked = false;
            this.oneDiffPairTwoSingleton.ShowHasSubMenu = false;
            this.oneDiffPairTwoSingleton.ShowRadio = true;
            this.oneDiffPairTwoSingleton.Size = new System.Drawing.Size(198, 58);
            this.oneDiffPairTwoSingleton.SubMenuName = null;
            this.oneDiffPairTwoSingleton.TableName = null;
            this.oneDiffPairTwoSingleton.Text = "1 Pair, 2 Singletons";
            this.oneDiffPairTwoSingleton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.oneDiffPairTwoSingleton.Click += new System.EventHandler(this.oneDiffPairTwoSingleton_Click);
            // 
            // onediffPairTwoSingletonsSeparator
            // 
            this.onediffPairTwoSingletonsSeparator.Name = "onediffPairTwoSingletonsSeparator";
            this.onediffPairTwoSingletonsSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // onePairOneSingleton
            // 
            this.onePairOneSingleton.ActiveItem = false;
            this.onePairOneSingleton.AutoSize = false;
            this.onePairOneSingleton.HasAssociatedTable = false;
            this.onePairOneSingleton.Name = "onePairOneSingleton";
            this.onePairOneSingleton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.onePairOneSingleton.ParamLabel = "1 Pair, 1 Singleton";
            this.onePairOneSingleton.RadioGroupName = null;
            this.onePairOneSingleton.RadioSelected = false;
            this.onePairOneSingleton.Rollover = false;
            this.onePairOneSingleton.ShowChecked = false;
            this.onePairOneSingleton.ShowHasSubMenu = false;
            this.onePairOneSingleton.ShowRadio = true;
            this.onePairOneSingleton.Size = new System.Drawing.Size(198, 58);
            this.onePairOneSingleton.SubMenuName = null;
            this.onePairOneSingleton.TableName = null;
            this.onePairOneSingleton.Text = "1 Pair, 1 Singleton";
            this.onePairOneSingleton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.onePairOneSingleton.Click += new System.EventHandler(this.onePairOneSingleton_Click);
            // 
            // onePairOneSingletonSeparator
            // 
            this.onePairOneSingletonSeparator.Name = "onePairOneSingletonSeparator";
            this.onePairOneSingletonSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // TracesResponseSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TracesResponseSetupMenu";
            this.Name = "TracesResponseSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Responses Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem singleEnded;
        private System.Windows.Forms.ToolStripSeparator singleEndedSeparator;
        private MenuLabel mixedModeLO;
        private System.Windows.Forms.ToolStripSeparator mixedModeLOSeparator;
        private SubRMenuItem twoDiffPairs;
        private System.Windows.Forms.ToolStripSeparator twoDiffPairsSeparator;
        private SubRMenuItem oneDiffPairTwoSingleton;
        private System.Windows.Forms.ToolStripSeparator onediffPairTwoSingletonsSeparator;
        private SubRMenuItem onePairOneSingleton;
        private System.Windows.Forms.ToolStripSeparator onePairOneSingletonSeparator;
    }
}
