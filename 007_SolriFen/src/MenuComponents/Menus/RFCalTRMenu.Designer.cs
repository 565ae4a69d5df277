
namespace SolriFen.MenuComponents.Menus
{
    partial class RFCalTRMenu
    {
        private ToggleRMenuItem applyCalTO;
        private System.Windows.Forms.ToolStripSeparator applyCalTOSeparator;
        private SubRMenuItem calibrateSub;
        private System.Windows.Forms.ToolStripSeparator calibrateSubSeparator;
        private SubRMenuItem calKitSub;
        private System.Windows.Forms.ToolStripSeparator calKitSubSeparator;
        private GroupSeparator calGrpSeparator;
        private SubRMenuItem thruUpdateSub;
        private System.Windows.Forms.ToolStripSeparator thruUpdateFuncSeparator;
        private SubRMenuItem calOptionsSub;
        private System.Windows.Forms.ToolStripSeparator calOptionsSubSeparator;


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
            this.applyCalTO = new ToggleRMenuItem();
            this.applyCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calibrateSub = new SubRMenuItem();
            this.calibrateSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calKitSub = new SubRMenuItem();
            this.calKitSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calGrpSeparator = new GroupSeparator();
            this.thruUpdateSub = new SubRMenuItem();
            this.thruUpdateFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calOptionsSub = new SubRMenuItem();
            this.calOptionsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Calibration [TR]";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyCalTO,
            this.applyCalTOSeparator,
            this.calibrateSub,
            this.calibrateSubSeparator,
            this.thruUpdateSub,
            this.thruUpdateFuncSeparator,
            this.calGrpSeparator,
            this.calKitSub,
            this.calKitSubSeparator,
            this.calOptionsSub,
            this.calOptionsSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // applyCalTO
            // 
            this.applyCalTO.ActiveItem = false;
            this.applyCalTO.AutoSize = false;
            this.applyCalTO.HasAssociatedTable = false;
            this.applyCalTO.Name = "applyCalTO";
            this.applyCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applyCalTO.ParamLabel = "Cal Status";
            this.applyCalTO.RadioGroupName = null;
            this.applyCalTO.RadioSelected = false;
            this.applyCalTO.ShowChecked = false;
            this.applyCalTO.ShowHasSubMenu = false;
            this.applyCalTO.Size = new System.Drawing.Size(198, 58);
            this.applyCalTO.SubMenuName = null;
            this.applyCalTO.TableName = null;
            this.applyCalTO.Text = "Cal Status";
            this.applyCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.applyCalTO.ToggleSel1 = "OFF";
            this.applyCalTO.ToggleSel2 = "ON";
            this.applyCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.applyCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.applyCalTO.ToolTipText = "Turn calibration on/off for active channel";
            this.applyCalTO.Click += new System.EventHandler(this.applyCalTO_Click);
            // 
            // applyCalTOSeparator
            // 
            this.applyCalTOSeparator.Name = "applyCalTOSeparator";
            this.applyCalTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calibrateSub
            // 
            this.calibrateSub.ActiveItem = false;
            this.calibrateSub.AutoSize = false;
            this.calibrateSub.HasAssociatedTable = false;
            this.calibrateSub.Name = "calibrateSub";
            this.calibrateSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calibrateSub.ParamLabel = "Calibrate";
            this.calibrateSub.RadioGroupName = null;
            this.calibrateSub.RadioSelected = false;
            this.calibrateSub.ShowChecked = false;
            this.calibrateSub.ShowHasSubMenu = true;
            this.calibrateSub.Size = new System.Drawing.Size(198, 58);
            this.calibrateSub.SubMenuName = "RFCalCalibrateMenu";
            this.calibrateSub.TableName = null;
            this.calibrateSub.Text = "Calibrate";
            this.calibrateSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calibrateSub.ToolTipText = "Jump to perform cal menu";
            // 
            // calibrateSubSeparator
            // 
            this.calibrateSubSeparator.Name = "calibrateSubSeparator";
            this.calibrateSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calKitSub
            // 
            this.calKitSub.ActiveItem = false;
            this.calKitSub.AutoSize = false;
            this.calKitSub.HasAssociatedTable = false;
            this.calKitSub.Name = "calKitSub";
            this.calKitSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calKitSub.ParamLabel = "Cal Kit";
            this.calKitSub.RadioGroupName = null;
            this.calKitSub.RadioSelected = false;
            this.calKitSub.ShowChecked = false;
            this.calKitSub.ShowHasSubMenu = true;
            this.calKitSub.Size = new System.Drawing.Size(198, 58);
            this.calKitSub.SubMenuName = "CalKitMenu";
            this.calKitSub.TableName = null;
            this.calKitSub.Text = "Cal Kit";
            this.calKitSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calKitSub.ToolTipText = "Cal kit setup";
            // 
            // calKitSubSeparator
            // 
            this.calKitSubSeparator.Name = "calKitSubSeparator";
            this.calKitSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calGrpSeparator
            // 
            this.calGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.calGrpSeparator.Name = "calGrpSeparator";
            this.calGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // thruUpdateSub
            // 
            this.thruUpdateSub.ActiveItem = false;
            this.thruUpdateSub.AutoSize = false;
            this.thruUpdateSub.HasAssociatedTable = false;
            this.thruUpdateSub.Name = "thruUpdateSub";
            this.thruUpdateSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruUpdateSub.ParamLabel = "Thru Update";
            this.thruUpdateSub.RadioGroupName = null;
            this.thruUpdateSub.RadioSelected = false;
            this.thruUpdateSub.ShowChecked = false;
            this.thruUpdateSub.ShowHasSubMenu = true;
            this.thruUpdateSub.Size = new System.Drawing.Size(198, 58);
            this.thruUpdateSub.SubMenuName = "RFCalPerformThruUpdateMenu";
            this.thruUpdateSub.TableName = null;
            this.thruUpdateSub.Text = "Thru Update";
            this.thruUpdateSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruUpdateFuncSeparator
            // 
            this.thruUpdateFuncSeparator.Name = "thruUpdateFuncSeparator";
            this.thruUpdateFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calOptionsSub
            // 
            this.calOptionsSub.ActiveItem = false;
            this.calOptionsSub.AutoSize = false;
            this.calOptionsSub.HasAssociatedTable = false;
            this.calOptionsSub.Name = "calOptionsSub";
            this.calOptionsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calOptionsSub.ParamLabel = "Cal Options";
            this.calOptionsSub.RadioGroupName = null;
            this.calOptionsSub.RadioSelected = false;
            this.calOptionsSub.ShowChecked = false;
            this.calOptionsSub.ShowHasSubMenu = true;
            this.calOptionsSub.Size = new System.Drawing.Size(198, 58);
            this.calOptionsSub.SubMenuName = "RFCalOptionsMenu";
            this.calOptionsSub.TableName = null;
            this.calOptionsSub.Text = "Cal Options";
            this.calOptionsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calOptionsSubSeparator
            // 
            this.calOptionsSubSeparator.Name = "calOptionsSubSeparator";
            this.calOptionsSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalTRMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalTRMenu";
            this.Name = "RFCalTRMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Calibration [TR]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
