using System;

namespace SolriFen.MenuComponents.Menus {
    public class HoldFunctionsMenu : BaseMenuControl {
        private AC_MiddleTierPublic.MTEnum.HoldFunctionEnum holdFunctions;

        private SubRMenuItem holdSel;
        private System.Windows.Forms.ToolStripSeparator holdSelSeparator;
        private SubRMenuItem continueSel;
        private System.Windows.Forms.ToolStripSeparator continueSelSeparator;
        private SubRMenuItem singleSweepHoldSel;
        private System.Windows.Forms.ToolStripSeparator singleSweepHoldSelSeparator;

        private GroupSeparator holdSelectionGrpSeparator;

        private SubRMenuItem restartSweepFunc;
        private System.Windows.Forms.ToolStripSeparator restartSweepFuncSeparator;

        private GroupSeparator singleChannelGrpSeparator;

        private SubRMenuItem holdAllChanFunc;
        private System.Windows.Forms.ToolStripSeparator holdAllChanFuncSeparator;
        private SubRMenuItem continuousAllChanFunc;
        private System.Windows.Forms.ToolStripSeparator continuousAllChanFuncSeparator;
        private SubRMenuItem singleSweepHoldAllChanFunc;
        private System.Windows.Forms.ToolStripSeparator singleSweepHoldAllChanFuncSeparator;
        private SubRMenuItem restartAllChanFunc;
        private System.Windows.Forms.ToolStripSeparator restartAllChanFuncSeparator;

        private GroupSeparator allChannelGrpSeparator;

        private SubRMenuItem holdConditionsSub;
        private System.Windows.Forms.ToolStripSeparator holdConditionsSubSeparator;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HoldFunctionsMenu() {
            InitializeComponent();
            singleSweepHoldSel.ParamLabel = "Single Sweep" + System.Environment.NewLine + "&& Hold";
            holdAllChanFunc.ParamLabel = "Hold" + System.Environment.NewLine + "All Channels";
            continuousAllChanFunc.ParamLabel = "Continuous" + System.Environment.NewLine + "All Channels";
            singleSweepHoldAllChanFunc.ParamLabel = "Single Sweep && Hold" + System.Environment.NewLine + "All Channels";
            restartAllChanFunc.ParamLabel = "Restart" + System.Environment.NewLine + "All Channels";
            holdAllChanFunc.Visible = false;
            holdAllChanFuncSeparator.Visible = false;
            continuousAllChanFunc.Visible = false;
            continuousAllChanFuncSeparator.Visible = false;
            singleSweepHoldAllChanFunc.Visible = false;
            singleSweepHoldAllChanFuncSeparator.Visible = false;
            restartAllChanFunc.Visible = false;
            restartAllChanFuncSeparator.Visible = false;
            continueSel.ParamLabel = "Sweep";

            holdConditionsSub.Visible = false;
            holdConditionsSubSeparator.Visible = false;

            holdSelectionGrpSeparator.Visible = false;
            singleChannelGrpSeparator.Visible = false;
            allChannelGrpSeparator.Visible = false;

            restartSweepFunc.Visible = false;
            restartSweepFuncSeparator.Visible = false; 
        }

        private AC_MiddleTierPublic.MTEnum.HoldFunctionEnum HoldFunctions {
            get {return holdFunctions; }
            set { 
                holdFunctions = value;
                SetHoldFunctions(value); 
            }
        }
        
        private void SetHoldFunctions(AC_MiddleTierPublic.MTEnum.HoldFunctionEnum func) {
            switch (func) {
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.hold:
                    holdSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.continuous:
                    continueSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.HoldFunctionEnum.singleSweepAndHold:
                    singleSweepHoldSel.ActiveItem = true;
                    break;
            }

        }


        protected override void HandleSubClick(BaseRMenuItem item) {
            string itemName = item.Name;
            try {
                switch (itemName) {         // respect item sequence in the menu
                    case "holdSel":
                        holdSel.ActiveItem = true;
                        ActiveChannel.Hold.HoldChannel();                        
                        break;
                    case "continueSel":
                        continueSel.ActiveItem = true;
                        ActiveChannel.Hold.RestartSweep();                        
                        break; 
                    case "singleSweepHoldSel":
                        singleSweepHoldSel.ActiveItem = true;
                        ActiveChannel.Hold.SingleSweepHoldChannel();
                        break;
                    case "restartSweepFunc":
                        ActiveChannel.Hold.RestartSweep();
                        break;

                    case "holdAllChanFunc":
                        SystemControl.HoldSetup.HoldAllChannels();
                        break;
                    case "continuousAllChanFunc":
                        SystemControl.HoldSetup.ContinuosAllChannels();
                        break;
                    case "singleSweepHoldAllChanFunc":
                        SystemControl.HoldSetup.SingleSweepHoldAllChannels();
                        break;
                    case "restartAllChanFunc":
                        SystemControl.HoldSetup.RestartAllChannels();
                        break;



                }
            } catch (Exception ex) {
                System.Console.WriteLine(ex.Message);
            } finally {
                SendCommit = true;
            }
        }

        protected override void updateLocalVariables() {
            HoldFunctions = ActiveChannel.Hold.Function;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe) {
            base.SubscribeEvents(subscribe);
            if (subscribe) {
                ActiveChannel.Hold.HoldFunctionEvent += new EventHandler(Hold_HoldFunctionEvent);
                updateLocalVariables();
            } else {
                ActiveChannel.Hold.HoldFunctionEvent -= new EventHandler(Hold_HoldFunctionEvent);
            }
        }

        private void Hold_HoldFunctionEvent(object sender, EventArgs e) {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.HoldFunctionEnum> args =
                (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.HoldFunctionEnum>)(object)e;
            HoldFunctions = args.ParamValue;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.holdSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.continueSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.continueSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singleSweepHoldSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.singleSweepHoldSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.holdSelectionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.restartSweepFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.restartSweepFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singleChannelGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.holdAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.continuousAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.continuousAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singleSweepHoldAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.singleSweepHoldAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.restartAllChanFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.restartAllChanFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allChannelGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.holdConditionsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.holdConditionsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Hold Functions";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.ActiveItem = this.continueSel;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.holdSel,
            this.holdSelSeparator,
            this.continueSel,
            this.continueSelSeparator,
            this.singleSweepHoldSel,
            this.singleSweepHoldSelSeparator,
            this.holdSelectionGrpSeparator,
            this.restartSweepFunc,
            this.restartSweepFuncSeparator,
            this.singleChannelGrpSeparator,
            this.holdAllChanFunc,
            this.holdAllChanFuncSeparator,
            this.continuousAllChanFunc,
            this.continuousAllChanFuncSeparator,
            this.singleSweepHoldAllChanFunc,
            this.singleSweepHoldAllChanFuncSeparator,
            this.restartAllChanFunc,
            this.restartAllChanFuncSeparator,
            this.allChannelGrpSeparator,
            this.holdConditionsSub,
            this.holdConditionsSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 623);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // holdSel
            // 
            this.holdSel.ActiveItem = false;
            this.holdSel.AutoSize = false;
            this.holdSel.HasAssociatedTable = false;
            this.holdSel.IsRadio = true;
            this.holdSel.Name = "holdSel";
            this.holdSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdSel.ParamLabel = "Hold";
            this.holdSel.RadioGroupName = "HoldSelection";
            this.holdSel.RadioSelected = false;
            this.holdSel.ShowChecked = false;
            this.holdSel.ShowHasSubMenu = false;
            this.holdSel.Size = new System.Drawing.Size(198, 58);
            this.holdSel.SubMenuName = null;
            this.holdSel.TableName = null;
            this.holdSel.Text = "Hold";
            this.holdSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // holdSelSeparator
            // 
            this.holdSelSeparator.Name = "holdSelSeparator";
            this.holdSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // continueSel
            // 
            this.continueSel.ActiveItem = true;
            this.continueSel.AutoSize = false;
            this.continueSel.HasAssociatedTable = false;
            this.continueSel.IsRadio = true;
            this.continueSel.Name = "continueSel";
            this.continueSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.continueSel.ParamLabel = "Continue";
            this.continueSel.RadioGroupName = "HoldSelection";
            this.continueSel.RadioSelected = true;
            this.continueSel.ShowChecked = false;
            this.continueSel.ShowHasSubMenu = false;
            this.continueSel.Size = new System.Drawing.Size(198, 58);
            this.continueSel.SubMenuName = null;
            this.continueSel.TableName = null;
            this.continueSel.Text = "Continue";
            this.continueSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // continueSelSeparator
            // 
            this.continueSelSeparator.Name = "continueSelSeparator";
            this.continueSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleSweepHoldSel
            // 
            this.singleSweepHoldSel.ActiveItem = false;
            this.singleSweepHoldSel.AutoSize = false;
            this.singleSweepHoldSel.HasAssociatedTable = false;
            this.singleSweepHoldSel.IsRadio = true;
            this.singleSweepHoldSel.Name = "singleSweepHoldSel";
            this.singleSweepHoldSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singleSweepHoldSel.ParamLabel = "Single Sweep And Hold";
            this.singleSweepHoldSel.RadioGroupName = "HoldSelection";
            this.singleSweepHoldSel.RadioSelected = false;
            this.singleSweepHoldSel.ShowChecked = false;
            this.singleSweepHoldSel.ShowHasSubMenu = false;
            this.singleSweepHoldSel.Size = new System.Drawing.Size(198, 58);
            this.singleSweepHoldSel.SubMenuName = null;
            this.singleSweepHoldSel.TableName = null;
            this.singleSweepHoldSel.Text = "Single Sweep And Hold";
            this.singleSweepHoldSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // singleSweepHoldSelSeparator
            // 
            this.singleSweepHoldSelSeparator.Name = "singleSweepHoldSelSeparator";
            this.singleSweepHoldSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // holdSelectionGrpSeparator
            // 
            this.holdSelectionGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.holdSelectionGrpSeparator.Name = "holdSelectionGrpSeparator";
            this.holdSelectionGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // restartSweepFunc
            // 
            this.restartSweepFunc.ActiveItem = false;
            this.restartSweepFunc.AutoSize = false;
            this.restartSweepFunc.HasAssociatedTable = false;
            this.restartSweepFunc.Name = "restartSweepFunc";
            this.restartSweepFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.restartSweepFunc.ParamLabel = "Restart Sweep";
            this.restartSweepFunc.RadioGroupName = null;
            this.restartSweepFunc.RadioSelected = false;
            this.restartSweepFunc.ShowChecked = false;
            this.restartSweepFunc.ShowHasSubMenu = false;
            this.restartSweepFunc.Size = new System.Drawing.Size(198, 58);
            this.restartSweepFunc.SubMenuName = null;
            this.restartSweepFunc.TableName = null;
            this.restartSweepFunc.Text = "Restart Sweep";
            this.restartSweepFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // restartSweepFuncSeparator
            // 
            this.restartSweepFuncSeparator.Name = "restartSweepFuncSeparator";
            this.restartSweepFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleChannelGrpSeparator
            // 
            this.singleChannelGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.singleChannelGrpSeparator.Name = "singleChannelGrpSeparator";
            this.singleChannelGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // holdAllChanFunc
            // 
            this.holdAllChanFunc.ActiveItem = false;
            this.holdAllChanFunc.AutoSize = false;
            this.holdAllChanFunc.HasAssociatedTable = false;
            this.holdAllChanFunc.Name = "holdAllChanFunc";
            this.holdAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdAllChanFunc.ParamLabel = "Hold All Channels";
            this.holdAllChanFunc.RadioGroupName = null;
            this.holdAllChanFunc.RadioSelected = false;
            this.holdAllChanFunc.ShowChecked = false;
            this.holdAllChanFunc.ShowHasSubMenu = false;
            this.holdAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.holdAllChanFunc.SubMenuName = null;
            this.holdAllChanFunc.TableName = null;
            this.holdAllChanFunc.Text = "Hold All Channels";
            this.holdAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // holdAllChanFuncSeparator
            // 
            this.holdAllChanFuncSeparator.Name = "holdAllChanFuncSeparator";
            this.holdAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // continuousAllChanFunc
            // 
            this.continuousAllChanFunc.ActiveItem = false;
            this.continuousAllChanFunc.AutoSize = false;
            this.continuousAllChanFunc.HasAssociatedTable = false;
            this.continuousAllChanFunc.Name = "continuousAllChanFunc";
            this.continuousAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.continuousAllChanFunc.ParamLabel = "Continuous All Channels";
            this.continuousAllChanFunc.RadioGroupName = null;
            this.continuousAllChanFunc.RadioSelected = false;
            this.continuousAllChanFunc.ShowChecked = false;
            this.continuousAllChanFunc.ShowHasSubMenu = false;
            this.continuousAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.continuousAllChanFunc.SubMenuName = null;
            this.continuousAllChanFunc.TableName = null;
            this.continuousAllChanFunc.Text = "Continuous All Channels";
            this.continuousAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // continuousAllChanFuncSeparator
            // 
            this.continuousAllChanFuncSeparator.Name = "continuousAllChanFuncSeparator";
            this.continuousAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleSweepHoldAllChanFunc
            // 
            this.singleSweepHoldAllChanFunc.ActiveItem = false;
            this.singleSweepHoldAllChanFunc.AutoSize = false;
            this.singleSweepHoldAllChanFunc.HasAssociatedTable = false;
            this.singleSweepHoldAllChanFunc.Name = "singleSweepHoldAllChanFunc";
            this.singleSweepHoldAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singleSweepHoldAllChanFunc.ParamLabel = "Single Sweep, Hold All Channels";
            this.singleSweepHoldAllChanFunc.RadioGroupName = null;
            this.singleSweepHoldAllChanFunc.RadioSelected = false;
            this.singleSweepHoldAllChanFunc.ShowChecked = false;
            this.singleSweepHoldAllChanFunc.ShowHasSubMenu = false;
            this.singleSweepHoldAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.singleSweepHoldAllChanFunc.SubMenuName = null;
            this.singleSweepHoldAllChanFunc.TableName = null;
            this.singleSweepHoldAllChanFunc.Text = "Single Sweep, Hold All Channels";
            this.singleSweepHoldAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // singleSweepHoldAllChanFuncSeparator
            // 
            this.singleSweepHoldAllChanFuncSeparator.Name = "singleSweepHoldAllChanFuncSeparator";
            this.singleSweepHoldAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // restartAllChanFunc
            // 
            this.restartAllChanFunc.ActiveItem = false;
            this.restartAllChanFunc.AutoSize = false;
            this.restartAllChanFunc.HasAssociatedTable = false;
            this.restartAllChanFunc.Name = "restartAllChanFunc";
            this.restartAllChanFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.restartAllChanFunc.ParamLabel = "Restart All Channels";
            this.restartAllChanFunc.RadioGroupName = null;
            this.restartAllChanFunc.RadioSelected = false;
            this.restartAllChanFunc.ShowChecked = false;
            this.restartAllChanFunc.ShowHasSubMenu = false;
            this.restartAllChanFunc.Size = new System.Drawing.Size(198, 58);
            this.restartAllChanFunc.SubMenuName = null;
            this.restartAllChanFunc.TableName = null;
            this.restartAllChanFunc.Text = "Restart All Channels";
            this.restartAllChanFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // restartAllChanFuncSeparator
            // 
            this.restartAllChanFuncSeparator.Name = "restartAllChanFuncSeparator";
            this.restartAllChanFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // allChannelGrpSeparator
            // 
            this.allChannelGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.allChannelGrpSeparator.Name = "allChannelGrpSeparator";
            this.allChannelGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // holdConditionsSub
            // 
            this.holdConditionsSub.ActiveItem = false;
            this.holdConditionsSub.AutoSize = false;
            this.holdConditionsSub.HasAssociatedTable = false;
            this.holdConditionsSub.Name = "holdConditionsSub";
            this.holdConditionsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.holdConditionsSub.ParamLabel = "Hold Conditions";
            this.holdConditionsSub.RadioGroupName = null;
            this.holdConditionsSub.RadioSelected = false;
            this.holdConditionsSub.ShowChecked = false;
            this.holdConditionsSub.ShowHasSubMenu = true;
            this.holdConditionsSub.Size = new System.Drawing.Size(198, 58);
            this.holdConditionsSub.SubMenuName = "HoldConditionsMenu";
            this.holdConditionsSub.TableName = null;
            this.holdConditionsSub.Text = "Hold Conditions";
            this.holdConditionsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // holdConditionsSubSeparator
            // 
            this.holdConditionsSubSeparator.Name = "holdConditionsSubSeparator";
            this.holdConditionsSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // HoldFunctionsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "HoldFunctionsMenu";
            this.Name = "HoldFunctionsMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Hold Functions";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
