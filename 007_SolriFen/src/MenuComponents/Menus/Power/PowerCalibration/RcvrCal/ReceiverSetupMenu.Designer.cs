using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus.Power.PowerCalibration.RcvrCal
{
    partial class ReceiverSetupMenu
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

        private void InitializeComponent()
        {
            this.port1TestTO = new ToggleRMenuItem();
            this.port1TestTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port1RefTO = new ToggleRMenuItem();
            this.port1RefTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2TestTO = new ToggleRMenuItem();
            this.port2TestTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2RefTO = new ToggleRMenuItem();
            this.port2RefTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onOffGrpSeparator = new GroupSeparator();
            this.performRcvrCalSub = new SubRMenuItem();
            this.performRcvrCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFunc = new SubRMenuItem();
            this.saveFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallFunc = new SubRMenuItem();
            this.recallFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrCalUtilitiesSub = new SubRMenuItem();
            this.rcvrCalUtilitiesSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.endSaveRecallGrpSeparator = new GroupSeparator();
            this.startSaveRecallGrpSeparator = new GroupSeparator();
            this.port3TestTO = new ToggleRMenuItem();
            this.port3TestTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port3RefTO = new ToggleRMenuItem();
            this.port3RefTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4TestTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4RefTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4TestTO = new ToggleRMenuItem();
            this.port4RefTO = new ToggleRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Receiver Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.port1TestTO,
            this.port1TestTOSeparator,
            this.port1RefTO,
            this.port1RefTOSeparator,
            this.port2TestTO,
            this.port2TestTOSeparator,
            this.port2RefTO,
            this.port2RefTOSeparator,
            this.port3TestTO,
            this.port3TestTOSeparator,
            this.port3RefTO,
            this.port3RefTOSeparator,
            this.port4TestTO,
            this.port4TestTOSeparator,
            this.port4RefTO,
            this.port4RefTOSeparator,
            this.onOffGrpSeparator,
            this.performRcvrCalSub,
            this.performRcvrCalSubSeparator,
            this.startSaveRecallGrpSeparator,
            this.saveFunc,
            this.saveFuncSeparator,
            this.recallFunc,
            this.recallFuncSeparator,
            this.endSaveRecallGrpSeparator,
            this.rcvrCalUtilitiesSub,
            this.rcvrCalUtilitiesSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(166, 824);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // port1TestTO
            // 
            this.port1TestTO.ActiveItem = false;
            this.port1TestTO.AutoSize = false;
            this.port1TestTO.HasAssociatedTable = false;
            this.port1TestTO.Name = "port1TestTO";
            this.port1TestTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1TestTO.ParamLabel = "Port 1 Test";
            this.port1TestTO.RadioGroupName = null;
            this.port1TestTO.RadioSelected = false;
            this.port1TestTO.Rollover = false;
            this.port1TestTO.ShowChecked = false;
            this.port1TestTO.ShowHasSubMenu = false;
            this.port1TestTO.ShowRadio = true;
            this.port1TestTO.Size = new System.Drawing.Size(198, 58);
            this.port1TestTO.SubMenuName = null;
            this.port1TestTO.TableName = null;
            this.port1TestTO.Text = "Port 1 Test";
            this.port1TestTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port1TestTO.ToggleSel1 = "OFF";
            this.port1TestTO.ToggleSel2 = "ON";
            this.port1TestTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port1TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port1TestTO.Click += new System.EventHandler(this.port1TestTO_Click);
            // 
            // port1TestTOSeparator
            // 
            this.port1TestTOSeparator.Name = "port1TestTOSeparator";
            this.port1TestTOSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // port1RefTO
            // 
            this.port1RefTO.ActiveItem = false;
            this.port1RefTO.AutoSize = false;
            this.port1RefTO.HasAssociatedTable = false;
            this.port1RefTO.Name = "port1RefTO";
            this.port1RefTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1RefTO.ParamLabel = "Port 1 Reference";
            this.port1RefTO.RadioGroupName = null;
            this.port1RefTO.RadioSelected = false;
            this.port1RefTO.Rollover = false;
            this.port1RefTO.ShowChecked = false;
            this.port1RefTO.ShowHasSubMenu = false;
            this.port1RefTO.ShowRadio = true;
            this.port1RefTO.Size = new System.Drawing.Size(198, 58);
            this.port1RefTO.SubMenuName = null;
            this.port1RefTO.TableName = null;
            this.port1RefTO.Text = "Port 1 Reference";
            this.port1RefTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port1RefTO.ToggleSel1 = "OFF";
            this.port1RefTO.ToggleSel2 = "ON";
            this.port1RefTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port1RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port1RefTO.Click += new System.EventHandler(this.port1RefTO_Click);
            // 
            // port1RefTOSeparator
            // 
            this.port1RefTOSeparator.Name = "port1RefTOSeparator";
            this.port1RefTOSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // port2TestTO
            // 
            this.port2TestTO.ActiveItem = false;
            this.port2TestTO.AutoSize = false;
            this.port2TestTO.HasAssociatedTable = false;
            this.port2TestTO.Name = "port2TestTO";
            this.port2TestTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2TestTO.ParamLabel = "Port 2 Test";
            this.port2TestTO.RadioGroupName = null;
            this.port2TestTO.RadioSelected = false;
            this.port2TestTO.Rollover = false;
            this.port2TestTO.ShowChecked = false;
            this.port2TestTO.ShowHasSubMenu = false;
            this.port2TestTO.ShowRadio = true;
            this.port2TestTO.Size = new System.Drawing.Size(198, 58);
            this.port2TestTO.SubMenuName = null;
            this.port2TestTO.TableName = null;
            this.port2TestTO.Text = "Port 2 Test";
            this.port2TestTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port2TestTO.ToggleSel1 = "OFF";
            this.port2TestTO.ToggleSel2 = "ON";
            this.port2TestTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port2TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port2TestTO.Click += new System.EventHandler(this.port2TestTO_Click);
            // 
            // port2TestTOSeparator
            // 
            this.port2TestTOSeparator.Name = "port2TestTOSeparator";
            this.port2TestTOSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // port2RefTO
            // 
            this.port2RefTO.ActiveItem = false;
            this.port2RefTO.AutoSize = false;
            this.port2RefTO.HasAssociatedTable = false;
            this.port2RefTO.Name = "port2RefTO";
            this.port2RefTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2RefTO.ParamLabel = "Port 2 Reference";
            this.port2RefTO.RadioGroupName = null;
            this.port2RefTO.RadioSelected = false;
            this.port2RefTO.Rollover = false;
            this.port2RefTO.ShowChecked = false;
            this.port2RefTO.ShowHasSubMenu = false;
            this.port2RefTO.ShowRadio = true;
            this.port2RefTO.Size = new System.Drawing.Size(198, 58);
            this.port2RefTO.SubMenuName = null;
            this.port2RefTO.TableName = null;
            this.port2RefTO.Text = "Port 2 Reference";
            this.port2RefTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port2RefTO.ToggleSel1 = "OFF";
            this.port2RefTO.ToggleSel2 = "ON";
            this.port2RefTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port2RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port2RefTO.Click += new System.EventHandler(this.port2RefTO_Click);
            // 
            // port2RefTOSeparator
            // 
            this.port2RefTOSeparator.Name = "port2RefTOSeparator";
            this.port2RefTOSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // onOffGrpSeparator
            // 
            this.onOffGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.onOffGrpSeparator.Name = "onOffGrpSeparator";
            this.onOffGrpSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // performRcvrCalSub
            // 
            this.performRcvrCalSub.ActiveItem = false;
            this.performRcvrCalSub.AutoSize = false;
            this.performRcvrCalSub.HasAssociatedTable = false;
            this.performRcvrCalSub.Name = "performRcvrCalSub";
            this.performRcvrCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performRcvrCalSub.ParamLabel = "Perform Rcvr Cal";
            this.performRcvrCalSub.RadioGroupName = null;
            this.performRcvrCalSub.RadioSelected = false;
            this.performRcvrCalSub.Rollover = false;
            this.performRcvrCalSub.ShowChecked = false;
            this.performRcvrCalSub.ShowHasSubMenu = true;
            this.performRcvrCalSub.ShowRadio = true;
            this.performRcvrCalSub.Size = new System.Drawing.Size(198, 58);
            this.performRcvrCalSub.SubMenuName = "PerformRcvrCalMenu";
            this.performRcvrCalSub.TableName = null;
            this.performRcvrCalSub.Text = "Perform Rcvr Cal";
            this.performRcvrCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // performRcvrCalSubSeparator
            // 
            this.performRcvrCalSubSeparator.Name = "performRcvrCalSubSeparator";
            this.performRcvrCalSubSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // saveFunc
            // 
            this.saveFunc.ActiveItem = false;
            this.saveFunc.AutoSize = false;
            this.saveFunc.HasAssociatedTable = false;
            this.saveFunc.Name = "saveFunc";
            this.saveFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveFunc.ParamLabel = "Save Cal(s)";
            this.saveFunc.RadioGroupName = null;
            this.saveFunc.RadioSelected = false;
            this.saveFunc.Rollover = false;
            this.saveFunc.ShowChecked = false;
            this.saveFunc.ShowHasSubMenu = false;
            this.saveFunc.ShowRadio = true;
            this.saveFunc.Size = new System.Drawing.Size(198, 58);
            this.saveFunc.SubMenuName = null;
            this.saveFunc.TableName = null;
            this.saveFunc.Text = "Save Cal(s)";
            this.saveFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveFunc.Click += new System.EventHandler(this.saveFunc_Click);
            // 
            // saveFuncSeparator
            // 
            this.saveFuncSeparator.Name = "saveFuncSeparator";
            this.saveFuncSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // recallFunc
            // 
            this.recallFunc.ActiveItem = false;
            this.recallFunc.AutoSize = false;
            this.recallFunc.HasAssociatedTable = false;
            this.recallFunc.Name = "recallFunc";
            this.recallFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallFunc.ParamLabel = "Recall Cal(s)";
            this.recallFunc.RadioGroupName = null;
            this.recallFunc.RadioSelected = false;
            this.recallFunc.Rollover = false;
            this.recallFunc.ShowChecked = false;
            this.recallFunc.ShowHasSubMenu = false;
            this.recallFunc.ShowRadio = true;
            this.recallFunc.Size = new System.Drawing.Size(198, 58);
            this.recallFunc.SubMenuName = null;
            this.recallFunc.TableName = null;
            this.recallFunc.Text = "Recall Cal(s)";
            this.recallFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.recallFunc.Click += new System.EventHandler(this.recallFunc_Click);
            // 
            // recallFuncSeparator
            // 
            this.recallFuncSeparator.Name = "recallFuncSeparator";
            this.recallFuncSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // rcvrCalUtilitiesSub
            // 
            this.rcvrCalUtilitiesSub.ActiveItem = false;
            this.rcvrCalUtilitiesSub.AutoSize = false;
            this.rcvrCalUtilitiesSub.HasAssociatedTable = false;
            this.rcvrCalUtilitiesSub.Name = "rcvrCalUtilitiesSub";
            this.rcvrCalUtilitiesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrCalUtilitiesSub.ParamLabel = "Rcvr Cal Utilities";
            this.rcvrCalUtilitiesSub.RadioGroupName = null;
            this.rcvrCalUtilitiesSub.RadioSelected = false;
            this.rcvrCalUtilitiesSub.Rollover = false;
            this.rcvrCalUtilitiesSub.ShowChecked = false;
            this.rcvrCalUtilitiesSub.ShowHasSubMenu = true;
            this.rcvrCalUtilitiesSub.ShowRadio = true;
            this.rcvrCalUtilitiesSub.Size = new System.Drawing.Size(198, 58);
            this.rcvrCalUtilitiesSub.SubMenuName = "RcvrCalUtilitiesMenu";
            this.rcvrCalUtilitiesSub.TableName = null;
            this.rcvrCalUtilitiesSub.Text = "Rcvr Cal Utilities";
            this.rcvrCalUtilitiesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rcvrCalUtilitiesSubSeparator
            // 
            this.rcvrCalUtilitiesSubSeparator.Name = "rcvrCalUtilitiesSubSeparator";
            this.rcvrCalUtilitiesSubSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // endSaveRecallGrpSeparator
            // 
            this.endSaveRecallGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.endSaveRecallGrpSeparator.Name = "endSaveRecallGrpSeparator";
            this.endSaveRecallGrpSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // startSaveRecallGrpSeparator
            // 
            this.startSaveRecallGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.startSaveRecallGrpSeparator.Name = "startSaveRecallGrpSeparator";
            this.startSaveRecallGrpSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // port3TestTO
            // 
            this.port3TestTO.ActiveItem = false;
            this.port3TestTO.AutoSize = false;
            this.port3TestTO.HasAssociatedTable = false;
            this.port3TestTO.Name = "port3TestTO";
            this.port3TestTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3TestTO.ParamLabel = "Port 3 Test";
            this.port3TestTO.RadioGroupName = null;
            this.port3TestTO.RadioSelected = false;
            this.port3TestTO.Rollover = false;
            this.port3TestTO.ShowChecked = false;
            this.port3TestTO.ShowHasSubMenu = false;
            this.port3TestTO.ShowRadio = true;
            this.port3TestTO.Size = new System.Drawing.Size(198, 58);
            this.port3TestTO.SubMenuName = null;
            this.port3TestTO.TableName = null;
            this.port3TestTO.Text = "Port 3 Test";
            this.port3TestTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port3TestTO.ToggleSel1 = "OFF";
            this.port3TestTO.ToggleSel2 = "ON";
            this.port3TestTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port3TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port3TestTO.Visible = false;
            // 
            // port3TestTOSeparator
            // 
            this.port3TestTOSeparator.Name = "port3TestTOSeparator";
            this.port3TestTOSeparator.Size = new System.Drawing.Size(164, 6);
            this.port3TestTOSeparator.Visible = false;
            // 
            // port3RefTO
            // 
            this.port3RefTO.ActiveItem = false;
            this.port3RefTO.AutoSize = false;
            this.port3RefTO.HasAssociatedTable = false;
            this.port3RefTO.Name = "port3RefTO";
            this.port3RefTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3RefTO.ParamLabel = "Port 3 Reference";
            this.port3RefTO.RadioGroupName = null;
            this.port3RefTO.RadioSelected = false;
            this.port3RefTO.Rollover = false;
            this.port3RefTO.ShowChecked = false;
            this.port3RefTO.ShowHasSubMenu = false;
            this.port3RefTO.ShowRadio = true;
            this.port3RefTO.Size = new System.Drawing.Size(198, 58);
            this.port3RefTO.SubMenuName = null;
            this.port3RefTO.TableName = null;
            this.port3RefTO.Text = "Port 3 Reference";
            this.port3RefTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port3RefTO.ToggleSel1 = "OFF";
            this.port3RefTO.ToggleSel2 = "ON";
            this.port3RefTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port3RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port3RefTO.Visible = false;
            // 
            // port3RefTOSeparator
            // 
            this.port3RefTOSeparator.Name = "port3RefTOSeparator";
            this.port3RefTOSeparator.Size = new System.Drawing.Size(164, 6);
            this.port3RefTOSeparator.Visible = false;
            // 
            // port4TestTOSeparator
            // 
            this.port4TestTOSeparator.Name = "port4TestTOSeparator";
            this.port4TestTOSeparator.Size = new System.Drawing.Size(164, 6);
            this.port4TestTOSeparator.Visible = false;
            // 
            // port4RefTOSeparator
            // 
            this.port4RefTOSeparator.Name = "port4RefTOSeparator";
            this.port4RefTOSeparator.Size = new System.Drawing.Size(164, 6);
            this.port4RefTOSeparator.Visible = false;
            // 
            // port4TestTO
            // 
            this.port4TestTO.ActiveItem = false;
            this.port4TestTO.AutoSize = false;
            this.port4TestTO.HasAssociatedTable = false;
            this.port4TestTO.Name = "port4TestTO";
            this.port4TestTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4TestTO.ParamLabel = "Port 4 Test";
            this.port4TestTO.RadioGroupName = null;
            this.port4TestTO.RadioSelected = false;
            this.port4TestTO.Rollover = false;
            this.port4TestTO.ShowChecked = false;
            this.port4TestTO.ShowHasSubMenu = false;
            this.port4TestTO.ShowRadio = true;
            this.port4TestTO.Size = new System.Drawing.Size(198, 58);
            this.port4TestTO.SubMenuName = null;
            this.port4TestTO.TableName = null;
            this.port4TestTO.Text = "Port 4 Test";
            this.port4TestTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port4TestTO.ToggleSel1 = "OFF";
            this.port4TestTO.ToggleSel2 = "ON";
            this.port4TestTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port4TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port4TestTO.Visible = false;
            // 
            // port4RefTO
            // 
            this.port4RefTO.ActiveItem = false;
            this.port4RefTO.AutoSize = false;
            this.port4RefTO.HasAssociatedTable = false;
            this.port4RefTO.Name = "port4RefTO";
            this.port4RefTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4RefTO.ParamLabel = "Port 4 Reference";
            this.port4RefTO.RadioGroupName = null;
            this.port4RefTO.RadioSelected = false;
            this.port4RefTO.Rollover = false;
            this.port4RefTO.ShowChecked = false;
            this.port4RefTO.ShowHasSubMenu = false;
            this.port4RefTO.ShowRadio = true;
            this.port4RefTO.Size = new System.Drawing.Size(198, 58);
            this.port4RefTO.SubMenuName = null;
            this.port4RefTO.TableName = null;
            this.port4RefTO.Text = "Port 4 Reference";
            this.port4RefTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port4RefTO.ToggleSel1 = "OFF";
            this.port4RefTO.ToggleSel2 = "ON";
            this.port4RefTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.port4RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.port4RefTO.Visible = false;
            // 
            // ReceiverSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ReceiverSetupMenu";
            this.Name = "ReceiverSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Receiver Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog saveDialog;
        private System.Windows.Forms.OpenFileDialog recallDialog;
        private ToggleRMenuItem port1TestTO;
        private System.Windows.Forms.ToolStripSeparator port1TestTOSeparator;
        private ToggleRMenuItem port1RefTO;
        private System.Windows.Forms.ToolStripSeparator port1RefTOSeparator;
        private ToggleRMenuItem port2TestTO;
        private System.Windows.Forms.ToolStripSeparator port2TestTOSeparator;
        private ToggleRMenuItem port2RefTO;
        private System.Windows.Forms.ToolStripSeparator port2RefTOSeparator;
        private GroupSeparator onOffGrpSeparator;
        private SubRMenuItem performRcvrCalSub;
        private System.Windows.Forms.ToolStripSeparator performRcvrCalSubSeparator;
        private SubRMenuItem saveFunc;
        private System.Windows.Forms.ToolStripSeparator saveFuncSeparator;
        private SubRMenuItem recallFunc;
        private System.Windows.Forms.ToolStripSeparator recallFuncSeparator;
        private SubRMenuItem rcvrCalUtilitiesSub;
        private System.Windows.Forms.ToolStripSeparator rcvrCalUtilitiesSubSeparator;
        private GroupSeparator startSaveRecallGrpSeparator;
        private GroupSeparator endSaveRecallGrpSeparator;
        private ToggleRMenuItem port3TestTO;
        private System.Windows.Forms.ToolStripSeparator port3TestTOSeparator;
        private ToggleRMenuItem port3RefTO;
        private System.Windows.Forms.ToolStripSeparator port3RefTOSeparator;
        private ToggleRMenuItem port4TestTO;
        private System.Windows.Forms.ToolStripSeparator port4TestTOSeparator;
        private ToggleRMenuItem port4RefTO;
        private System.Windows.Forms.ToolStripSeparator port4RefTOSeparator;
    }
}
