namespace SolriFen.MenuComponents.KrakatoaMenus
{
    partial class EditSegmentedSweepMenuKrakatoa
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AC_MiddleTierPublic.MTEnum.SegSweepType segSweepType;
        public  AC_MiddleTierPublic.MTEnum.SegSweepType SegSweepType
        {
            set { segSweepType = value; }
            get { return segSweepType; }
        }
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
            this.addSegFunc = new SubRMenuItem();
            this.addSegFunSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteSegFunc = new SubRMenuItem();
            this.deleteSegFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllSegFunc = new SubRMenuItem();
            this.clearAllSegFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.funcGroupSeparator = new GroupSeparator();
            this.displaySegIFBWTO = new ToggleRMenuItem();
            this.displaySegIFBWTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displaySegPowerTO = new ToggleRMenuItem();
            this.displaySegPowerTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayAveragingTO = new ToggleRMenuItem();
            this.displayAveragingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayTimeTO = new ToggleRMenuItem();
            this.displayTimeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayTypeGroupSeparator = new GroupSeparator();
            this.displayOptionGroupSeparator = new GroupSeparator();
            this.saveTableFunc = new SubRMenuItem();
            this.saveTableFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallTableFunc = new SubRMenuItem();
            this.recallTableFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.displayTypeTO = new ToggleRMenuItem();
            this.displayTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Edit Seg. Sweep";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayTypeTO,
            this.displayTypeTOSeparator,
            this.displayTypeGroupSeparator,
            this.displaySegIFBWTO,
            this.displaySegIFBWTOSeparator,
            this.displaySegPowerTO,
            this.displaySegPowerTOSeparator,
            this.displayAveragingTO,
            this.displayAveragingTOSeparator,
            this.displayTimeTO,
            this.displayTimeTOSeparator,
            this.displayOptionGroupSeparator,
            this.addSegFunc,
            this.addSegFunSeparator,
            this.deleteSegFunc,
            this.deleteSegFuncSeparator,
            this.clearAllSegFunc,
            this.clearAllSegFuncSeparator,
            this.funcGroupSeparator,
            this.saveTableFunc,
            this.saveTableFuncSeparator,
            this.recallTableFunc,
            this.recallTableFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 690);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // addSegFunc
            // 
            this.addSegFunc.ActiveItem = false;
            this.addSegFunc.AutoSize = false;
            this.addSegFunc.AutoToolTip = true;
            this.addSegFunc.HasAssociatedTable = false;
            this.addSegFunc.Name = "addSegFunc";
            this.addSegFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.addSegFunc.ParamLabel = "Add";
            this.addSegFunc.RadioGroupName = null;
            this.addSegFunc.RadioSelected = false;
            this.addSegFunc.Rollover = false;
            this.addSegFunc.ShowChecked = false;
            this.addSegFunc.ShowHasSubMenu = false;
            this.addSegFunc.ShowRadio = true;
            this.addSegFunc.Size = new System.Drawing.Size(198, 58);
            this.addSegFunc.SubMenuName = null;
            this.addSegFunc.TableName = null;
            this.addSegFunc.Text = "Add";
            this.addSegFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.addSegFunc.ToolTipText = "Add to the Last Segment";
            this.addSegFunc.Click += new System.EventHandler(this.addSegFunc_Click);
            // 
            // addSegFunSeparator
            // 
            this.addSegFunSeparator.Name = "addSegFunSeparator";
            this.addSegFunSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // deleteSegFunc
            // 
            this.deleteSegFunc.ActiveItem = false;
            this.deleteSegFunc.AutoSize = false;
            this.deleteSegFunc.AutoToolTip = true;
            this.deleteSegFunc.HasAssociatedTable = false;
            this.deleteSegFunc.Name = "deleteSegFunc";
            this.deleteSegFunc.NeedRedraw = true;
            this.deleteSegFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.deleteSegFunc.ParamLabel = "Delete";
            this.deleteSegFunc.RadioGroupName = null;
            this.deleteSegFunc.RadioSelected = false;
            this.deleteSegFunc.Rollover = false;
            this.deleteSegFunc.ShowChecked = false;
            this.deleteSegFunc.ShowHasSubMenu = false;
            this.deleteSegFunc.ShowRadio = true;
            this.deleteSegFunc.Size = new System.Drawing.Size(198, 58);
            this.deleteSegFunc.SubMenuName = null;
            this.deleteSegFunc.TableName = null;
            this.deleteSegFunc.Text = "Delete";
            this.deleteSegFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.deleteSegFunc.ToolTipText = "Delete the Selected Segment";
            this.deleteSegFunc.Click += new System.EventHandler(this.deleteSegFunc_Click);
            // 
            // deleteSegFuncSeparator
            // 
            this.deleteSegFuncSeparator.Name = "deleteSegFuncSeparator";
            this.deleteSegFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // clearAllSegFunc
            // 
            this.clearAllSegFunc.ActiveItem = false;
            this.clearAllSegFunc.AutoSize = false;
            this.clearAllSegFunc.AutoToolTip = true;
            this.clearAllSegFunc.HasAssociatedTable = false;
            this.clearAllSegFunc.Name = "clearAllSegFunc";
            this.clearAllSegFunc.NeedRedraw = true;
            this.clearAllSegFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.clearAllSegFunc.ParamLabel = "Clear All Seg.";
            this.clearAllSegFunc.RadioGroupName = null;
            this.clearAllSegFunc.RadioSelected = false;
            this.clearAllSegFunc.Rollover = false;
            this.clearAllSegFunc.ShowChecked = false;
            this.clearAllSegFunc.ShowHasSubMenu = false;
            this.clearAllSegFunc.ShowRadio = true;
            this.clearAllSegFunc.Size = new System.Drawing.Size(198, 58);
            this.clearAllSegFunc.SubMenuName = null;
            this.clearAllSegFunc.TableName = null;
            this.clearAllSegFunc.Text = "Clear All Seg.";
            this.clearAllSegFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.clearAllSegFunc.Click += new System.EventHandler(this.clearAllSegFunc_Click);
            // 
            // clearAllSegFuncSeparator
            // 
            this.clearAllSegFuncSeparator.Name = "clearAllSegFuncSeparator";
            this.clearAllSegFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // funcGroupSeparator
            // 
            this.funcGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.funcGroupSeparator.Name = "funcGroupSeparator";
            this.funcGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displaySegIFBWTO
            // 
            this.displaySegIFBWTO.ActiveItem = false;
            this.displaySegIFBWTO.AutoSize = false;
            this.displaySegIFBWTO.HasAssociatedTable = false;
            this.displaySegIFBWTO.Name = "displaySegIFBWTO";
            this.displaySegIFBWTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displaySegIFBWTO.ParamLabel = "Display IFBW";
            this.displaySegIFBWTO.RadioGroupName = null;
            this.displaySegIFBWTO.RadioSelected = false;
            this.displaySegIFBWTO.Rollover = false;
            this.displaySegIFBWTO.ShowChecked = false;
            this.displaySegIFBWTO.ShowHasSubMenu = false;
            this.displaySegIFBWTO.ShowRadio = true;
            this.displaySegIFBWTO.Size = new System.Drawing.Size(198, 58);
            this.displaySegIFBWTO.SubMenuName = null;
            this.displaySegIFBWTO.TableName = null;
            this.displaySegIFBWTO.Text = "Display IFBW";
            this.displaySegIFBWTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displaySegIFBWTO.ToggleSel1 = "OFF";
            this.displaySegIFBWTO.ToggleSel2 = "ON";
            this.displaySegIFBWTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displaySegIFBWTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displaySegIFBWTO.Click += new System.EventHandler(this.displaySegIFBWTO_Click);
            // 
            // displaySegIFBWTOSeparator
            // 
            this.displaySegIFBWTOSeparator.Name = "displaySegIFBWTOSeparator";
            this.displaySegIFBWTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displaySegPowerTO
            // 
            this.displaySegPowerTO.ActiveItem = false;
            this.displaySegPowerTO.AutoSize = false;
            this.displaySegPowerTO.HasAssociatedTable = false;
            this.displaySegPowerTO.Name = "displaySegPowerTO";
            this.displaySegPowerTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displaySegPowerTO.ParamLabel = "Display Power";
            this.displaySegPowerTO.RadioGroupName = null;
            this.displaySegPowerTO.RadioSelected = false;
            this.displaySegPowerTO.Rollover = false;
            this.displaySegPowerTO.ShowChecked = false;
            this.displaySegPowerTO.ShowHasSubMenu = false;
            this.displaySegPowerTO.ShowRadio = true;
            this.displaySegPowerTO.Size = new System.Drawing.Size(198, 58);
            this.displaySegPowerTO.SubMenuName = null;
            this.displaySegPowerTO.TableName = null;
            this.displaySegPowerTO.Text = "Display Power";
            this.displaySegPowerTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displaySegPowerTO.ToggleSel1 = "OFF";
            this.displaySegPowerTO.ToggleSel2 = "ON";
            this.displaySegPowerTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displaySegPowerTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displaySegPowerTO.Click += new System.EventHandler(this.displaySegPowerTO_Click);
            // 
            // displaySegPowerTOSeparator
            // 
            this.displaySegPowerTOSeparator.Name = "displaySegPowerTOSeparator";
            this.displaySegPowerTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayAveragingTO
            // 
            this.displayAveragingTO.ActiveItem = false;
            this.displayAveragingTO.AutoSize = false;
            this.displayAveragingTO.HasAssociatedTable = false;
            this.displayAveragingTO.Name = "displayAveragingTO";
            this.displayAveragingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayAveragingTO.ParamLabel = "Display Averaging";
            this.displayAveragingTO.RadioGroupName = null;
            this.displayAveragingTO.RadioSelected = false;
            this.displayAveragingTO.Rollover = false;
            this.displayAveragingTO.ShowChecked = false;
            this.displayAveragingTO.ShowHasSubMenu = false;
            this.displayAveragingTO.ShowRadio = true;
            this.displayAveragingTO.Size = new System.Drawing.Size(198, 58);
            this.displayAveragingTO.SubMenuName = null;
            this.displayAveragingTO.TableName = "";
            this.displayAveragingTO.Text = "Display Averaging";
            this.displayAveragingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayAveragingTO.ToggleSel1 = "OFF";
            this.displayAveragingTO.ToggleSel2 = "ON";
            this.displayAveragingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayAveragingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displayAveragingTO.Click += new System.EventHandler(this.displayAveragingTO_Click);
            // 
            // displayAveragingTOSeparator
            // 
            this.displayAveragingTOSeparator.Name = "displayAveragingTOSeparator";
            this.displayAveragingTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayTimeTO
            // 
            this.displayTimeTO.ActiveItem = false;
            this.displayTimeTO.AutoSize = false;
            this.displayTimeTO.HasAssociatedTable = false;
            this.displayTimeTO.Name = "displayTimeTO";
            this.displayTimeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayTimeTO.ParamLabel = "Display Time";
            this.displayTimeTO.RadioGroupName = null;
            this.displayTimeTO.RadioSelected = false;
            this.displayTimeTO.Rollover = false;
            this.displayTimeTO.ShowChecked = false;
            this.displayTimeTO.ShowHasSubMenu = false;
            this.displayTimeTO.ShowRadio = true;
            this.displayTimeTO.Size = new System.Drawing.Size(198, 58);
            this.displayTimeTO.SubMenuName = null;
            this.displayTimeTO.TableName = null;
            this.displayTimeTO.Text = "Display Time";
            this.displayTimeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayTimeTO.ToggleSel1 = "OFF";
            this.displayTimeTO.ToggleSel2 = "ON";
            this.displayTimeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayTimeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            this.displayTimeTO.Visible = false;
            // 
            // displayTimeTOSeparator
            // 
            this.displayTimeTOSeparator.Name = "displayTimeTOSeparator";
            this.displayTimeTOSeparator.Size = new System.Drawing.Size(179, 6);
            this.displayTimeTOSeparator.Visible = false;
            // 
            // displayTypeGroupSeparator
            // 
            this.displayTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.displayTypeGroupSeparator.Name = "displayTypeGroupSeparator";
            this.displayTypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayOptionGroupSeparator
            // 
            this.displayOptionGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.displayOptionGroupSeparator.Name = "displayOptionGroupSeparator";
            this.displayOptionGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // saveTableFunc
            // 
            this.saveTableFunc.ActiveItem = false;
            this.saveTableFunc.AutoSize = false;
            this.saveTableFunc.HasAssociatedTable = false;
            this.saveTableFunc.Name = "saveTableFunc";
            this.saveTableFunc.NeedRedraw = true;
            this.saveTableFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveTableFunc.ParamLabel = "Save Table to File";
            this.saveTableFunc.RadioGroupName = null;
            this.saveTableFunc.RadioSelected = false;
            this.saveTableFunc.Rollover = false;
            this.saveTableFunc.ShowChecked = false;
            this.saveTableFunc.ShowHasSubMenu = false;
            this.saveTableFunc.ShowRadio = true;
            this.saveTableFunc.Size = new System.Drawing.Size(198, 58);
            this.saveTableFunc.SubMenuName = null;
            this.saveTableFunc.TableName = null;
            this.saveTableFunc.Text = "Save Table to File";
            this.saveTableFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveTableFunc.Click += new System.EventHandler(this.saveTableFunc_Click);
            // 
            // saveTableFuncSeparator
            // 
            this.saveTableFuncSeparator.Name = "saveTableFuncSeparator";
            this.saveTableFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // recallTableFunc
            // 
            this.recallTableFunc.ActiveItem = false;
            this.recallTableFunc.AutoSize = false;
            this.recallTableFunc.HasAssociatedTable = false;
            this.recallTableFunc.Name = "recallTableFunc";
            this.recallTableFunc.NeedRedraw = true;
            this.recallTableFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallTableFunc.ParamLabel = "Recall Table from File";
            this.recallTableFunc.RadioGroupName = null;
            this.recallTableFunc.RadioSelected = false;
            this.recallTableFunc.Rollover = false;
            this.recallTableFunc.ShowChecked = false;
            this.recallTableFunc.ShowHasSubMenu = false;
            this.recallTableFunc.ShowRadio = true;
            this.recallTableFunc.Size = new System.Drawing.Size(198, 58);
            this.recallTableFunc.SubMenuName = null;
            this.recallTableFunc.TableName = null;
            this.recallTableFunc.Text = "Recall Table from File";
            this.recallTableFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallTableFunc.Click += new System.EventHandler(this.recallTableFunc_Click);
            // 
            // recallTableFuncSeparator
            // 
            this.recallTableFuncSeparator.Name = "recallTableFuncSeparator";
            this.recallTableFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "SegmentSweepTable.xml";
            this.saveFileDialog1.InitialDirectory = "C://My Documents";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // displayTypeTO
            // 
            this.displayTypeTO.ActiveItem = false;
            this.displayTypeTO.AutoSize = false;
            this.displayTypeTO.HasAssociatedTable = false;
            this.displayTypeTO.Name = "displayTypeTO";
            this.displayTypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayTypeTO.ParamLabel = "Graph Mode";
            this.displayTypeTO.RadioGroupName = null;
            this.displayTypeTO.RadioSelected = false;
            this.displayTypeTO.Rollover = false;
            this.displayTypeTO.ShowChecked = false;
            this.displayTypeTO.ShowHasSubMenu = false;
            this.displayTypeTO.ShowRadio = true;
            this.displayTypeTO.Size = new System.Drawing.Size(198, 58);
            this.displayTypeTO.SubMenuName = null;
            this.displayTypeTO.TableName = null;
            this.displayTypeTO.Text = "Graph Mode";
            this.displayTypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayTypeTO.ToggleSel1 = "Freq Base";
            this.displayTypeTO.ToggleSel2 = "Index Base";
            this.displayTypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.FreqBaseIndexBase;
            this.displayTypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.displayTypeTO.Click += new System.EventHandler(this.displayTypeTO_Click);
            // 
            // displayTypeTOSeparator
            // 
            this.displayTypeTOSeparator.Name = "displayTypeTOSeparator";
            this.displayTypeTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // EditSegmentedSweepMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "EditSegmentedSweepMenuKrakatoa";
            this.Name = "EditSegmentedSweepMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Edit Seg. Sweep";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        SubRMenuItem addSegFunc;
        System.Windows.Forms.ToolStripSeparator addSegFunSeparator;
        SubRMenuItem deleteSegFunc;
        System.Windows.Forms.ToolStripSeparator deleteSegFuncSeparator;
        SubRMenuItem clearAllSegFunc;
        System.Windows.Forms.ToolStripSeparator clearAllSegFuncSeparator;
        GroupSeparator funcGroupSeparator;
        ToggleRMenuItem displaySegIFBWTO;
        System.Windows.Forms.ToolStripSeparator displaySegIFBWTOSeparator;
        ToggleRMenuItem displaySegPowerTO;
        System.Windows.Forms.ToolStripSeparator displaySegPowerTOSeparator;
        ToggleRMenuItem displayAveragingTO;
        System.Windows.Forms.ToolStripSeparator displayAveragingTOSeparator;
        ToggleRMenuItem displayTimeTO;
        System.Windows.Forms.ToolStripSeparator displayTimeTOSeparator;
        GroupSeparator displayTypeGroupSeparator;
        GroupSeparator displayOptionGroupSeparator;
        SubRMenuItem saveTableFunc;
        System.Windows.Forms.ToolStripSeparator saveTableFuncSeparator;
        SubRMenuItem recallTableFunc;
        System.Windows.Forms.ToolStripSeparator recallTableFuncSeparator;
        System.Windows.Forms.SaveFileDialog saveFileDialog1;
        System.Windows.Forms.OpenFileDialog openFileDialog1;
        ToggleRMenuItem displayTypeTO;
        System.Windows.Forms.ToolStripSeparator displayTypeTOSeparator;
    }
}
