namespace SolriFen.MenuComponents.Menus.NoiseFigure {
    partial class DiffNoiseFigureDUTSParamDataMenu {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
            this.reassignPortsBtn = new SolriFen.MenuComponents.SubRMenuItem();
            this.reassignPortsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadSnpFileBtn = new SolriFen.MenuComponents.SubRMenuItem();
            this.loadSnpFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadVNAB1FileBtn = new SolriFen.MenuComponents.SubRMenuItem();
            this.loadVNAB2FileBtn = new SolriFen.MenuComponents.SubRMenuItem();
            this.loadVNAB2FileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadVNAB1FileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fileTypeLbl = new System.Windows.Forms.ToolStripLabel();
            this.fileTypeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s3pRadioBtn = new SolriFen.MenuComponents.SubRMenuItem();
            this.s4pRadioBtn = new SolriFen.MenuComponents.SubRMenuItem();
            this.txtRadioBtn = new SolriFen.MenuComponents.SubRMenuItem();
            this.s3pSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s4pSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.txtSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fileTypeGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Size = new System.Drawing.Size( 182, 41 );
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileTypeLbl,
            this.fileTypeSeparator,
            this.s3pRadioBtn,
            this.s3pSeparator,
            this.s4pRadioBtn,
            this.s4pSeparator,
            this.txtRadioBtn,
            this.txtSeparator,
            this.fileTypeGrpSeparator,
            this.reassignPortsBtn,
            this.reassignPortsSeparator,
            this.loadSnpFileBtn,
            this.loadSnpFileSeparator,
            this.loadVNAB1FileBtn,
            this.loadVNAB1FileSeparator,
            this.loadVNAB2FileBtn,
            this.loadVNAB2FileSeparator} );
            this.rMenuStrip.Size = new System.Drawing.Size( 182, 505 );
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size( 182, 32 );
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size( 182, 558 );
            // 
            // reassignPortsBtn
            // 
            this.reassignPortsBtn.ActiveItem = false;
            this.reassignPortsBtn.AutoSize = false;
            this.reassignPortsBtn.HasAssociatedTable = false;
            this.reassignPortsBtn.Name = "reassignPortsBtn";
            this.reassignPortsBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reassignPortsBtn.ParamLabel = "Reassign Ports";
            this.reassignPortsBtn.RadioGroupName = null;
            this.reassignPortsBtn.RadioSelected = false;
            this.reassignPortsBtn.Rollover = false;
            this.reassignPortsBtn.ShowChecked = false;
            this.reassignPortsBtn.ShowHasSubMenu = false;
            this.reassignPortsBtn.ShowRadio = true;
            this.reassignPortsBtn.Size = new System.Drawing.Size( 198, 58 );
            this.reassignPortsBtn.SubMenuName = null;
            this.reassignPortsBtn.TableName = null;
            this.reassignPortsBtn.Text = "Reassign Ports";
            this.reassignPortsBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reassignPortsSeparator
            // 
            this.reassignPortsSeparator.Name = "reassignPortsSeparator";
            this.reassignPortsSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // loadSnpFileBtn
            // 
            this.loadSnpFileBtn.ActiveItem = false;
            this.loadSnpFileBtn.AutoSize = false;
            this.loadSnpFileBtn.HasAssociatedTable = false;
            this.loadSnpFileBtn.Name = "loadSnpFileBtn";
            this.loadSnpFileBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadSnpFileBtn.ParamLabel = "Load SnP File";
            this.loadSnpFileBtn.RadioGroupName = null;
            this.loadSnpFileBtn.RadioSelected = false;
            this.loadSnpFileBtn.Rollover = false;
            this.loadSnpFileBtn.ShowChecked = false;
            this.loadSnpFileBtn.ShowHasSubMenu = false;
            this.loadSnpFileBtn.ShowRadio = true;
            this.loadSnpFileBtn.Size = new System.Drawing.Size( 198, 58 );
            this.loadSnpFileBtn.SubMenuName = null;
            this.loadSnpFileBtn.TableName = null;
            this.loadSnpFileBtn.Text = "Load SnP File";
            this.loadSnpFileBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadSnpFileSeparator
            // 
            this.loadSnpFileSeparator.Name = "loadSnpFileSeparator";
            this.loadSnpFileSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // loadVNAB1FileBtn
            // 
            this.loadVNAB1FileBtn.ActiveItem = false;
            this.loadVNAB1FileBtn.AutoSize = false;
            this.loadVNAB1FileBtn.HasAssociatedTable = false;
            this.loadVNAB1FileBtn.Name = "loadVNAB1FileBtn";
            this.loadVNAB1FileBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadVNAB1FileBtn.ParamLabel = "Load File for \nVNA B1";
            this.loadVNAB1FileBtn.RadioGroupName = null;
            this.loadVNAB1FileBtn.RadioSelected = false;
            this.loadVNAB1FileBtn.Rollover = false;
            this.loadVNAB1FileBtn.ShowChecked = false;
            this.loadVNAB1FileBtn.ShowHasSubMenu = false;
            this.loadVNAB1FileBtn.ShowRadio = true;
            this.loadVNAB1FileBtn.Size = new System.Drawing.Size( 198, 58 );
            this.loadVNAB1FileBtn.SubMenuName = null;
            this.loadVNAB1FileBtn.TableName = null;
            this.loadVNAB1FileBtn.Text = "Load File for \nVNA B1";
            this.loadVNAB1FileBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadVNAB2FileBtn
            // 
            this.loadVNAB2FileBtn.ActiveItem = false;
            this.loadVNAB2FileBtn.AutoSize = false;
            this.loadVNAB2FileBtn.HasAssociatedTable = false;
            this.loadVNAB2FileBtn.Name = "loadVNAB2FileBtn";
            this.loadVNAB2FileBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadVNAB2FileBtn.ParamLabel = "Load File for \nVNA B2";
            this.loadVNAB2FileBtn.RadioGroupName = null;
            this.loadVNAB2FileBtn.RadioSelected = false;
            this.loadVNAB2FileBtn.Rollover = false;
            this.loadVNAB2FileBtn.ShowChecked = false;
            this.loadVNAB2FileBtn.ShowHasSubMenu = false;
            this.loadVNAB2FileBtn.ShowRadio = true;
            this.loadVNAB2FileBtn.Size = new System.Drawing.Size( 198, 58 );
            this.loadVNAB2FileBtn.SubMenuName = null;
            this.loadVNAB2FileBtn.TableName = null;
            this.loadVNAB2FileBtn.Text = "Load File for \nVNA B2";
            this.loadVNAB2FileBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadVNAB2FileSeparator
            // 
            this.loadVNAB2FileSeparator.Name = "loadVNAB2FileSeparator";
            this.loadVNAB2FileSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // loadVNAB1FileSeparator
            // 
            this.loadVNAB1FileSeparator.Name = "loadVNAB1FileSeparator";
            this.loadVNAB1FileSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // fileTypeLbl
            // 
            this.fileTypeLbl.Font = new System.Drawing.Font( "Tahoma", 12F, ( (System.Drawing.FontStyle)( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.fileTypeLbl.ForeColor = System.Drawing.Color.Blue;
            this.fileTypeLbl.Name = "fileTypeLbl";
            this.fileTypeLbl.Size = new System.Drawing.Size( 180, 19 );
            this.fileTypeLbl.Text = "--File Type--";
            // 
            // fileTypeSeparator
            // 
            this.fileTypeSeparator.Name = "fileTypeSeparator";
            this.fileTypeSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // s3pRadioBtn
            // 
            this.s3pRadioBtn.ActiveItem = false;
            this.s3pRadioBtn.AutoSize = false;
            this.s3pRadioBtn.HasAssociatedTable = false;
            this.s3pRadioBtn.IsRadio = true;
            this.s3pRadioBtn.Name = "s3pRadioBtn";
            this.s3pRadioBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s3pRadioBtn.ParamLabel = ".s3p";
            this.s3pRadioBtn.RadioGroupName = "fileTypeGrp";
            this.s3pRadioBtn.RadioSelected = false;
            this.s3pRadioBtn.Rollover = false;
            this.s3pRadioBtn.ShowChecked = false;
            this.s3pRadioBtn.ShowHasSubMenu = false;
            this.s3pRadioBtn.ShowRadio = true;
            this.s3pRadioBtn.Size = new System.Drawing.Size( 198, 58 );
            this.s3pRadioBtn.SubMenuName = null;
            this.s3pRadioBtn.TableName = null;
            this.s3pRadioBtn.Text = ".s3p";
            this.s3pRadioBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s4pRadioBtn
            // 
            this.s4pRadioBtn.ActiveItem = false;
            this.s4pRadioBtn.AutoSize = false;
            this.s4pRadioBtn.HasAssociatedTable = false;
            this.s4pRadioBtn.IsRadio = true;
            this.s4pRadioBtn.Name = "s4pRadioBtn";
            this.s4pRadioBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s4pRadioBtn.ParamLabel = ".s4p";
            this.s4pRadioBtn.RadioGroupName = "fileTypeGrp";
            this.s4pRadioBtn.RadioSelected = true;
            this.s4pRadioBtn.Rollover = false;
            this.s4pRadioBtn.ShowChecked = false;
            this.s4pRadioBtn.ShowHasSubMenu = false;
            this.s4pRadioBtn.ShowRadio = true;
            this.s4pRadioBtn.Size = new System.Drawing.Size( 198, 58 );
            this.s4pRadioBtn.SubMenuName = null;
            this.s4pRadioBtn.TableName = null;
            this.s4pRadioBtn.Text = ".s4p";
            this.s4pRadioBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // txtRadioBtn
            // 
            this.txtRadioBtn.ActiveItem = false;
            this.txtRadioBtn.AutoSize = false;
            this.txtRadioBtn.HasAssociatedTable = false;
            this.txtRadioBtn.IsRadio = true;
            this.txtRadioBtn.Name = "txtRadioBtn";
            this.txtRadioBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.txtRadioBtn.ParamLabel = ".txt";
            this.txtRadioBtn.RadioGroupName = "fileTypeGrp";
            this.txtRadioBtn.RadioSelected = false;
            this.txtRadioBtn.Rollover = false;
            this.txtRadioBtn.ShowChecked = false;
            this.txtRadioBtn.ShowHasSubMenu = false;
            this.txtRadioBtn.ShowRadio = true;
            this.txtRadioBtn.Size = new System.Drawing.Size( 198, 58 );
            this.txtRadioBtn.SubMenuName = null;
            this.txtRadioBtn.TableName = null;
            this.txtRadioBtn.Text = ".txt";
            this.txtRadioBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s3pSeparator
            // 
            this.s3pSeparator.Name = "s3pSeparator";
            this.s3pSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // s4pSeparator
            // 
            this.s4pSeparator.Name = "s4pSeparator";
            this.s4pSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // txtSeparator
            // 
            this.txtSeparator.Name = "txtSeparator";
            this.txtSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // fileTypeGrpSeparator
            // 
            this.fileTypeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.fileTypeGrpSeparator.Name = "fileTypeGrpSeparator";
            this.fileTypeGrpSeparator.Size = new System.Drawing.Size( 180, 6 );
            // 
            // DiffNoiseFigureDUTSParamDataMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DiffNoiseFigureDUTSParamDataMenu";
            this.Size = new System.Drawing.Size( 184, 634 );
            this.rMenuStrip.ResumeLayout( false );
            this.scrollablePanel1.ResumeLayout( false );
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private SubRMenuItem reassignPortsBtn;
        private System.Windows.Forms.ToolStripSeparator reassignPortsSeparator;
        private SubRMenuItem loadSnpFileBtn;
        private System.Windows.Forms.ToolStripSeparator loadSnpFileSeparator;
        private SubRMenuItem loadVNAB1FileBtn;
        private System.Windows.Forms.ToolStripSeparator loadVNAB1FileSeparator;
        private SubRMenuItem loadVNAB2FileBtn;
        private System.Windows.Forms.ToolStripSeparator loadVNAB2FileSeparator;
        private System.Windows.Forms.ToolStripLabel fileTypeLbl;
        private System.Windows.Forms.ToolStripSeparator fileTypeSeparator;
        private SubRMenuItem s3pRadioBtn;
        private System.Windows.Forms.ToolStripSeparator s3pSeparator;
        private SubRMenuItem s4pRadioBtn;
        private System.Windows.Forms.ToolStripSeparator s4pSeparator;
        private SubRMenuItem txtRadioBtn;
        private System.Windows.Forms.ToolStripSeparator txtSeparator;
        private GroupSeparator fileTypeGrpSeparator;



    }
}
