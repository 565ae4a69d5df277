using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
    partial class HardwareCalibrationForVesuviusMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        public MTEnum.PowerMeterTypeEnum PowerMeterType
        {
            get
            {
                return powerMeterType;
            }
            set
            {
                powerMeterType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public MTEnum.HardwareCalEnum HardwareCalType
        {
            get
            {
                return hardwareCalType;
            }
            set
            {
                hardwareCalType = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private MTEnum.HardwareCalEnum hardwareCalType = MTEnum.HardwareCalEnum.NotSet;

        /// <summary>
        /// 
        /// </summary>
        private MTEnum.PowerMeterTypeEnum powerMeterType;

        /// <summary>
        /// 
        /// </summary>
        private GroupSeparator saveRecallGrpSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem saveCalSub;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator saveCalSubSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem recallCalSub;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator recallCalSubSeparator;


        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem ifNormalizationSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ifNormalizationSelSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem timeBaseCalSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator timeBaseCalSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem kFactorSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator kFactorCalSelSeparator;

        /// <summary>
        /// Constructor: creates the menu items and sets the IF normalization label.
        /// </summary>
        public HardwareCalibrationForVesuviusMenu()
        {
            InitializeComponent();

            ifNormalizationSel.ParamLabel = "Trigger" + System.Environment.NewLine + "IF Normalization"; 
        }        

        /// <summary>
        /// Updates local variables (based on what's in the persistence area).
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        /// <summary>
        /// Use this method to attach or remove event handlers, both for MenuControl instances and for Core VNA event hubs
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
            }
            else
            {

            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalMenu_ChangePMType(object sender, OneParamEventArg<bool> e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HardwareCalibrationMenu_ChangeDialogResult(object sender, OneParamEventArg<DialogResult> e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isDialogOn"></param>
        private void queryPowerMeterAndChangeMenu(bool isDialogOn)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isDialogOn"></param>
        private void queryPowerMeterForSQMPowerCal(bool isDialogOn)        
        {            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ifNormalizationSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.Diagnostics.HardwareCal.IFCal.PerformIfNormalization();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeBaseCalSel_Click(object sender, EventArgs e)
        {
            ((TablesDialogsComponents.Dialogs.BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection
                ["BaseHardwareCalDialogControl"]).HardwareCalType = MTEnum.HardwareCalEnum.VesuviusTimeBaseCal;
            TableDialogController.ChangeDialog("TimeBaseCalDialog");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kFactorSel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("Connect a short to port 1" + System.Environment.NewLine +
                    "and select OK to perform cal.", "Performing K-Factor Cal", MessageBoxButtons.OKCancel);

                if (result == DialogResult.OK)
                {
                    SystemControl.Diagnostics.HardwareCal.VesuviusCal.PerformKfactorCal();
                    SendCommit = true;
                }
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void handredMHzCalibrationSel_Click(object sender, EventArgs e)
        {
            ((TablesDialogsComponents.Dialogs.BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = MTEnum.HardwareCalEnum.HundredMHz;
            TableDialogController.ChangeDialog("TimeBaseCalDialog");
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
            this.saveRecallGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.saveCalSub = new SubRMenuItem();
            this.saveCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recallCalSub = new SubRMenuItem();
            this.recallCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ifNormalizationSel = new SubRMenuItem();
            this.ifNormalizationSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeBaseCalSel = new SubRMenuItem();
            this.timeBaseCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.kFactorSel = new SubRMenuItem();
            this.kFactorCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Hardware Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ifNormalizationSel,
            this.ifNormalizationSelSeparator,
            this.timeBaseCalSel,
            this.timeBaseCalSeparator,
            this.kFactorSel,
            this.kFactorCalSelSeparator,
            this.saveRecallGrpSeparator,
            this.saveCalSub,
            this.saveCalSubSeparator,
            this.recallCalSub,
            this.recallCalSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // saveRecallGrpSeparator
            // 
            this.saveRecallGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.saveRecallGrpSeparator.Name = "saveRecallGrpSeparator";
            this.saveRecallGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // saveCalSub
            // 
            this.saveCalSub.ActiveItem = false;
            this.saveCalSub.AutoSize = false;
            this.saveCalSub.HasAssociatedTable = false;
            this.saveCalSub.Name = "saveCalSub";
            this.saveCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveCalSub.ParamLabel = "Save Cal";
            this.saveCalSub.RadioGroupName = null;
            this.saveCalSub.RadioSelected = false;
            this.saveCalSub.Rollover = false;
            this.saveCalSub.ShowChecked = false;
            this.saveCalSub.ShowHasSubMenu = true;
            this.saveCalSub.ShowRadio = true;
            this.saveCalSub.Size = new System.Drawing.Size(198, 58);
            this.saveCalSub.SubMenuName = "SaveHardwareCalForVesuviusMenu";
            this.saveCalSub.TableName = null;
            this.saveCalSub.Text = "Save Cal";
            this.saveCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // saveCalSubSeparator
            // 
            this.saveCalSubSeparator.Name = "saveCalSubSeparator";
            this.saveCalSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // recallCalSub
            // 
            this.recallCalSub.ActiveItem = false;
            this.recallCalSub.AutoSize = false;
            this.recallCalSub.HasAssociatedTable = false;
            this.recallCalSub.Name = "recallCalSub";
            this.recallCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.recallCalSub.ParamLabel = "Recall Cal";
            this.recallCalSub.RadioGroupName = null;
            this.recallCalSub.RadioSelected = false;
            this.recallCalSub.Rollover = false;
            this.recallCalSub.ShowChecked = false;
            this.recallCalSub.ShowHasSubMenu = true;
            this.recallCalSub.ShowRadio = true;
            this.recallCalSub.Size = new System.Drawing.Size(198, 58);
            this.recallCalSub.SubMenuName = "RecallHardwareCalForVesuviusMenu";
            this.recallCalSub.TableName = null;
            this.recallCalSub.Text = "Recall Cal";
            this.recallCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // recallCalSubSeparator
            // 
            this.recallCalSubSeparator.Name = "recallCalSubSeparator";
            this.recallCalSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ifNormalizationSel
            // 
            this.ifNormalizationSel.ActiveItem = false;
            this.ifNormalizationSel.AutoSize = false;
            this.ifNormalizationSel.HasAssociatedTable = false;
            this.ifNormalizationSel.Name = "ifNormalizationSel";
            this.ifNormalizationSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ifNormalizationSel.ParamLabel = "Trigger IF-Normalization";
            this.ifNormalizationSel.RadioGroupName = null;
            this.ifNormalizationSel.RadioSelected = false;
            this.ifNormalizationSel.Rollover = false;
            this.ifNormalizationSel.ShowChecked = false;
            this.ifNormalizationSel.ShowHasSubMenu = false;
            this.ifNormalizationSel.ShowRadio = true;
            this.ifNormalizationSel.Size = new System.Drawing.Size(198, 58);
            this.ifNormalizationSel.SubMenuName = null;
            this.ifNormalizationSel.TableName = null;
            this.ifNormalizationSel.Text = "Trigger IF-Normalization";
            this.ifNormalizationSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ifNormalizationSel.Click += new System.EventHandler(this.ifNormalizationSel_Click);
            // 
            // ifNormalizationSelSeparator
            // 
            this.ifNormalizationSelSeparator.Name = "ifNormalizationSelSeparator";
            this.ifNormalizationSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // timeBaseCalSel
            // 
            this.timeBaseCalSel.ActiveItem = false;
            this.timeBaseCalSel.AutoSize = false;
            this.timeBaseCalSel.HasAssociatedTable = false;
            this.timeBaseCalSel.Name = "timeBaseCalSel";
            this.timeBaseCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeBaseCalSel.ParamLabel = "Time Base Cal";
            this.timeBaseCalSel.RadioGroupName = null;
            this.timeBaseCalSel.RadioSelected = false;
            this.timeBaseCalSel.Rollover = false;
            this.timeBaseCalSel.ShowChecked = false;
            this.timeBaseCalSel.ShowHasSubMenu = false;
            this.timeBaseCalSel.ShowRadio = true;
            this.timeBaseCalSel.Size = new System.Drawing.Size(198, 58);
            this.timeBaseCalSel.SubMenuName = null;
            this.timeBaseCalSel.TableName = null;
            this.timeBaseCalSel.Text = "Time Base Cal";
            this.timeBaseCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timeBaseCalSel.Click += new System.EventHandler(this.timeBaseCalSel_Click);
            // 
            // timeBaseCalSeparator
            // 
            this.timeBaseCalSeparator.Name = "timeBaseCalSeparator";
            this.timeBaseCalSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // kFactorSel
            // 
            this.kFactorSel.ActiveItem = false;
            this.kFactorSel.AutoSize = false;
            this.kFactorSel.HasAssociatedTable = false;
            this.kFactorSel.Name = "kFactorSel";
            this.kFactorSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.kFactorSel.ParamLabel = "K-Factor Cal";
            this.kFactorSel.RadioGroupName = null;
            this.kFactorSel.RadioSelected = false;
            this.kFactorSel.Rollover = false;
            this.kFactorSel.ShowChecked = false;
            this.kFactorSel.ShowHasSubMenu = false;
            this.kFactorSel.ShowRadio = true;
            this.kFactorSel.Size = new System.Drawing.Size(198, 58);
            this.kFactorSel.SubMenuName = null;
            this.kFactorSel.TableName = null;
            this.kFactorSel.Text = "K-Factor Cal";
            this.kFactorSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.kFactorSel.Click += new System.EventHandler(this.kFactorSel_Click);
            // 
            // kFactorCalSelSeparator
            // 
            this.kFactorCalSelSeparator.Name = "kFactorCalSelSeparator";
            this.kFactorCalSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // HardwareCalibrationForVesuviusMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "HardwareCalibrationForVesuviusMenu";
            this.Name = "HardwareCalibrationForVesuviusMenu";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Hardware Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
