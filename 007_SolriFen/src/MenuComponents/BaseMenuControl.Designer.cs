namespace SolriFen.MenuComponents
{
    partial class BaseMenuControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseMenuControl));
            this.menuSplitContainer = new System.Windows.Forms.SplitContainer();
            this.menuTitleStrip = new SolriFen.MenuComponents.MenuTitleStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.scrollablePanel1 = new CustomAutoScrollPanel.ScrollablePanel();
            this.rMenuStrip = new SolriFen.MenuComponents.RMenuStrip();
            this.menuReturnStrip1 = new SolriFen.MenuComponents.MenuReturnStrip();
            this.menuSplitContainer.Panel1.SuspendLayout();
            this.menuSplitContainer.Panel2.SuspendLayout();
            this.menuSplitContainer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuSplitContainer
            // 
            resources.ApplyResources(this.menuSplitContainer, "menuSplitContainer");
            this.menuSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.menuSplitContainer.Name = "menuSplitContainer";
            // 
            // menuSplitContainer.Panel1
            // 
            this.menuSplitContainer.Panel1.Controls.Add(this.menuTitleStrip);
            // 
            // menuSplitContainer.Panel2
            // 
            this.menuSplitContainer.Panel2.Controls.Add(this.splitContainer1);
            // 
            // menuTitleStrip
            // 
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            this.menuTitleStrip.DrawEndLine = true;
            this.menuTitleStrip.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(109)))), ((int)(((byte)(78)))));
            this.menuTitleStrip.GradientStartColor = System.Drawing.Color.White;
            this.menuTitleStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuTitleStrip.Lines = ((byte)(6));
            this.menuTitleStrip.MenuTitle = "";
            this.menuTitleStrip.Name = "menuTitleStrip";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.scrollablePanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.menuReturnStrip1);
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.AutoScrollHorizontalMaximum = 100;
            this.scrollablePanel1.AutoScrollHorizontalMinimum = 0;
            this.scrollablePanel1.AutoScrollHPos = 0;
            this.scrollablePanel1.AutoScrollVerticalMaximum = 100;
            this.scrollablePanel1.AutoScrollVerticalMinimum = 0;
            this.scrollablePanel1.AutoScrollVPos = 0;
            this.scrollablePanel1.BackColor = System.Drawing.Color.White;
            this.scrollablePanel1.Controls.Add(this.rMenuStrip);
            this.scrollablePanel1.EnableAutoScrollHorizontal = false;
            this.scrollablePanel1.EnableAutoScrollVertical = true;
            this.scrollablePanel1.Name = "scrollablePanel1";
            this.scrollablePanel1.VisibleAutoScrollHorizontal = false;
            this.scrollablePanel1.VisibleAutoScrollVertical = true;
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = null;
            this.rMenuStrip.DielectricVal = 1.000649;
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            this.rMenuStrip.FrequencyBlanking = false;
            this.rMenuStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.rMenuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.rMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.rMenuStrip.Name = "rMenuStrip";
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            this.rMenuStrip.MouseEnter += new System.EventHandler(this.rMenuStrip_MouseEnter);
            this.rMenuStrip.Click += new System.EventHandler(this.rMenuStrip_Click);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.BackButtonVisible = true;
            this.menuReturnStrip1.CanOverflow = false;
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            this.menuReturnStrip1.DrawEndLine = true;
            this.menuReturnStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(109)))), ((int)(((byte)(78)))));
            this.menuReturnStrip1.GradientStartColor = System.Drawing.Color.White;
            this.menuReturnStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuReturnStrip1.HomeButtonVisible = true;
            this.menuReturnStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuReturnStrip1.Label = "Back";
            this.menuReturnStrip1.Lines = ((byte)(6));
            this.menuReturnStrip1.Name = "menuReturnStrip1";
            this.menuReturnStrip1.NextButtonVisible = true;
            // 
            // BaseMenuControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.menuSplitContainer);
            this.Name = "BaseMenuControl";
            this.VisibleChanged += new System.EventHandler(this.BaseMenuControl_VisibleChanged);
            this.menuSplitContainer.Panel1.ResumeLayout(false);
            this.menuSplitContainer.Panel1.PerformLayout();
            this.menuSplitContainer.Panel2.ResumeLayout(false);
            this.menuSplitContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected MenuTitleStrip menuTitleStrip;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public RMenuStrip rMenuStrip;
        protected MenuReturnStrip menuReturnStrip1;
        protected internal CustomAutoScrollPanel.ScrollablePanel scrollablePanel1;
        private System.Windows.Forms.SplitContainer menuSplitContainer;

        #region IMenu Members


        bool IMenu.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        #endregion
    }
}
