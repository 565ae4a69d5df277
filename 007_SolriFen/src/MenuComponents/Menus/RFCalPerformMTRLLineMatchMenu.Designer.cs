namespace SolriFen.MenuComponents.Menus
{
    public partial class RFCalPerformMTRLLineMatchMenu
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Line1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line4Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line5Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line6Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line7Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line7FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line8Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line8FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line9Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line9FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Line10Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.Line10FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PortXMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.PortXMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PortYMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.PortYMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.reflectiveDevicesSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.reflectiveDeviceSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portLabel = new SolriFen.MenuComponents.MenuLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EffectiveLengthNote = new SolriFen.MenuComponents.MenuLabel();
            this.EffectiveLengthNoteSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 929);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(181, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Lines/Matches";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EffectiveLengthNote,
            this.EffectiveLengthNoteSeparator,
            this.portLabel,
            this.toolStripSeparator1,
            this.Line1Func,
            this.Line1FuncSeparator,
            this.Line2Func,
            this.Line2FuncSeparator,
            this.Line3Func,
            this.Line3FuncSeparator,
            this.Line4Func,
            this.Line4FuncSeparator,
            this.Line5Func,
            this.Line5FuncSeparator,
            this.Line6Func,
            this.Line6FuncSeparator,
            this.Line7Func,
            this.Line7FuncSeparator,
            this.Line8Func,
            this.Line8FuncSeparator,
            this.Line9Func,
            this.Line9FuncSeparator,
            this.Line10Func,
            this.Line10FuncSeparator,
            this.PortXMatchFunc,
            this.PortXMatchFuncSeparator,
            this.PortYMatchFunc,
            this.PortYMatchFuncSeparator,
            this.reflectiveDevicesSub,
            this.reflectiveDeviceSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 929);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // Line1Func
            // 
            this.Line1Func.ActiveItem = false;
            this.Line1Func.AutoSize = false;
            this.Line1Func.HasAssociatedTable = false;
            this.Line1Func.Name = "Line1Func";
            this.Line1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line1Func.ParamLabel = "Line 1";
            this.Line1Func.RadioGroupName = null;
            this.Line1Func.RadioSelected = false;
            this.Line1Func.Rollover = false;
            this.Line1Func.Selection = "0.000 mm";
            this.Line1Func.ShowChecked = false;
            this.Line1Func.ShowHasSubMenu = false;
            this.Line1Func.ShowRadio = true;
            this.Line1Func.Size = new System.Drawing.Size(198, 58);
            this.Line1Func.SubMenuName = null;
            this.Line1Func.TableName = null;
            this.Line1Func.Text = "Line 1";
            this.Line1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line1FuncSeparator
            // 
            this.Line1FuncSeparator.Name = "Line1FuncSeparator";
            this.Line1FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line2Func
            // 
            this.Line2Func.ActiveItem = false;
            this.Line2Func.AutoSize = false;
            this.Line2Func.HasAssociatedTable = false;
            this.Line2Func.Name = "Line2Func";
            this.Line2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line2Func.ParamLabel = "Line 2";
            this.Line2Func.RadioGroupName = null;
            this.Line2Func.RadioSelected = false;
            this.Line2Func.Rollover = false;
            this.Line2Func.Selection = "0.000 mm";
            this.Line2Func.ShowChecked = false;
            this.Line2Func.ShowHasSubMenu = false;
            this.Line2Func.ShowRadio = true;
            this.Line2Func.Size = new System.Drawing.Size(198, 58);
            this.Line2Func.SubMenuName = null;
            this.Line2Func.TableName = null;
            this.Line2Func.Text = "Line 2";
            this.Line2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line2FuncSeparator
            // 
            this.Line2FuncSeparator.Name = "Line2FuncSeparator";
            this.Line2FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line3Func
            // 
            this.Line3Func.ActiveItem = false;
            this.Line3Func.AutoSize = false;
            this.Line3Func.HasAssociatedTable = false;
            this.Line3Func.Name = "Line3Func";
            this.Line3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line3Func.ParamLabel = "Line 3";
            this.Line3Func.RadioGroupName = null;
            this.Line3Func.RadioSelected = false;
            this.Line3Func.Rollover = false;
            this.Line3Func.Selection = "0.000 mm";
            this.Line3Func.ShowChecked = false;
            this.Line3Func.ShowHasSubMenu = false;
            this.Line3Func.ShowRadio = true;
            this.Line3Func.Size = new System.Drawing.Size(198, 58);
            this.Line3Func.SubMenuName = null;
            this.Line3Func.TableName = null;
            this.Line3Func.Text = "Line 3";
            this.Line3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line3FuncSeparator
            // 
            this.Line3FuncSeparator.Name = "Line3FuncSeparator";
            this.Line3FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line4Func
            // 
            this.Line4Func.ActiveItem = false;
            this.Line4Func.AutoSize = false;
            this.Line4Func.HasAssociatedTable = false;
            this.Line4Func.Name = "Line4Func";
            this.Line4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line4Func.ParamLabel = "Line 4";
            this.Line4Func.RadioGroupName = null;
            this.Line4Func.RadioSelected = false;
            this.Line4Func.Rollover = false;
            this.Line4Func.Selection = "0.000 mm";
            this.Line4Func.ShowChecked = false;
            this.Line4Func.ShowHasSubMenu = false;
            this.Line4Func.ShowRadio = true;
            this.Line4Func.Size = new System.Drawing.Size(198, 58);
            this.Line4Func.SubMenuName = null;
            this.Line4Func.TableName = null;
            this.Line4Func.Text = "Line 4";
            this.Line4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line4FuncSeparator
            // 
            this.Line4FuncSeparator.Name = "Line4FuncSeparator";
            this.Line4FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line5Func
            // 
            this.Line5Func.ActiveItem = false;
            this.Line5Func.AutoSize = false;
            this.Line5Func.HasAssociatedTable = false;
            this.Line5Func.Name = "Line5Func";
            this.Line5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line5Func.ParamLabel = "Line 5";
            this.Line5Func.RadioGroupName = null;
            this.Line5Func.RadioSelected = false;
            this.Line5Func.Rollover = false;
            this.Line5Func.Selection = "0.000 mm";
            this.Line5Func.ShowChecked = false;
            this.Line5Func.ShowHasSubMenu = false;
            this.Line5Func.ShowRadio = true;
            this.Line5Func.Size = new System.Drawing.Size(198, 58);
            this.Line5Func.SubMenuName = null;
            this.Line5Func.TableName = null;
            this.Line5Func.Text = "Line 5";
            this.Line5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line5FuncSeparator
            // 
            this.Line5FuncSeparator.Name = "Line5FuncSeparator";
            this.Line5FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line6Func
            // 
            this.Line6Func.ActiveItem = false;
            this.Line6Func.AutoSize = false;
            this.Line6Func.HasAssociatedTable = false;
            this.Line6Func.Name = "Line6Func";
            this.Line6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line6Func.ParamLabel = "Line 6";
            this.Line6Func.RadioGroupName = null;
            this.Line6Func.RadioSelected = false;
            this.Line6Func.Rollover = false;
            this.Line6Func.Selection = "0.000 mm";
            this.Line6Func.ShowChecked = false;
            this.Line6Func.ShowHasSubMenu = false;
            this.Line6Func.ShowRadio = true;
            this.Line6Func.Size = new System.Drawing.Size(198, 58);
            this.Line6Func.SubMenuName = null;
            this.Line6Func.TableName = null;
            this.Line6Func.Text = "Line 6";
            this.Line6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line6FuncSeparator
            // 
            this.Line6FuncSeparator.Name = "Line6FuncSeparator";
            this.Line6FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line7Func
            // 
            this.Line7Func.ActiveItem = false;
            this.Line7Func.AutoSize = false;
            this.Line7Func.HasAssociatedTable = false;
            this.Line7Func.Name = "Line7Func";
            this.Line7Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line7Func.ParamLabel = "Line 7";
            this.Line7Func.RadioGroupName = null;
            this.Line7Func.RadioSelected = false;
            this.Line7Func.Rollover = false;
            this.Line7Func.Selection = "0.000 mm";
            this.Line7Func.ShowChecked = false;
            this.Line7Func.ShowHasSubMenu = false;
            this.Line7Func.ShowRadio = true;
            this.Line7Func.Size = new System.Drawing.Size(198, 58);
            this.Line7Func.SubMenuName = null;
            this.Line7Func.TableName = null;
            this.Line7Func.Text = "Line 7";
            this.Line7Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line7FuncSeparator
            // 
            this.Line7FuncSeparator.Name = "Line7FuncSeparator";
            this.Line7FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line8Func
            // 
            this.Line8Func.ActiveItem = false;
            this.Line8Func.AutoSize = false;
            this.Line8Func.HasAssociatedTable = false;
            this.Line8Func.Name = "Line8Func";
            this.Line8Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line8Func.ParamLabel = "Line 8";
            this.Line8Func.RadioGroupName = null;
            this.Line8Func.RadioSelected = false;
            this.Line8Func.Rollover = false;
            this.Line8Func.Selection = "0.000 mm";
            this.Line8Func.ShowChecked = false;
            this.Line8Func.ShowHasSubMenu = false;
            this.Line8Func.ShowRadio = true;
            this.Line8Func.Size = new System.Drawing.Size(198, 58);
            this.Line8Func.SubMenuName = null;
            this.Line8Func.TableName = null;
            this.Line8Func.Text = "Line 8";
            this.Line8Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line8FuncSeparator
            // 
            this.Line8FuncSeparator.Name = "Line8FuncSeparator";
            this.Line8FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line9Func
            // 
            this.Line9Func.ActiveItem = false;
            this.Line9Func.AutoSize = false;
            this.Line9Func.HasAssociatedTable = false;
            this.Line9Func.Name = "Line9Func";
            this.Line9Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line9Func.ParamLabel = "Line 9";
            this.Line9Func.RadioGroupName = null;
            this.Line9Func.RadioSelected = false;
            this.Line9Func.Rollover = false;
            this.Line9Func.Selection = "0.000 mm";
            this.Line9Func.ShowChecked = false;
            this.Line9Func.ShowHasSubMenu = false;
            this.Line9Func.ShowRadio = true;
            this.Line9Func.Size = new System.Drawing.Size(198, 58);
            this.Line9Func.SubMenuName = null;
            this.Line9Func.TableName = null;
            this.Line9Func.Text = "Line 9";
            this.Line9Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line9FuncSeparator
            // 
            this.Line9FuncSeparator.Name = "Line9FuncSeparator";
            this.Line9FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Line10Func
            // 
            this.Line10Func.ActiveItem = false;
            this.Line10Func.AutoSize = false;
            this.Line10Func.HasAssociatedTable = false;
            this.Line10Func.Name = "Line10Func";
            this.Line10Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Line10Func.ParamLabel = "Line 10";
            this.Line10Func.RadioGroupName = null;
            this.Line10Func.RadioSelected = false;
            this.Line10Func.Rollover = false;
            this.Line10Func.Selection = "0.000 mm";
            this.Line10Func.ShowChecked = false;
            this.Line10Func.ShowHasSubMenu = false;
            this.Line10Func.ShowRadio = true;
            this.Line10Func.Size = new System.Drawing.Size(198, 58);
            this.Line10Func.SubMenuName = null;
            this.Line10Func.TableName = null;
            this.Line10Func.Text = "Line 10";
            this.Line10Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // Line10FuncSeparator
            // 
            this.Line10FuncSeparator.Name = "Line10FuncSeparator";
            this.Line10FuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // PortXMatchFunc
            // 
            this.PortXMatchFunc.ActiveItem = false;
            this.PortXMatchFunc.AutoSize = false;
            this.PortXMatchFunc.HasAssociatedTable = false;
            this.PortXMatchFunc.Name = "PortXMatchFunc";
            this.PortXMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PortXMatchFunc.ParamLabel = "Match";
            this.PortXMatchFunc.RadioGroupName = null;
            this.PortXMatchFunc.RadioSelected = false;
            this.PortXMatchFunc.Rollover = false;
            this.PortXMatchFunc.Selection = "Port 1";
            this.PortXMatchFunc.ShowChecked = false;
            this.PortXMatchFunc.ShowHasSubMenu = false;
            this.PortXMatchFunc.ShowRadio = true;
            this.PortXMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.PortXMatchFunc.SubMenuName = null;
            this.PortXMatchFunc.TableName = null;
            this.PortXMatchFunc.Text = "Match";
            this.PortXMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PortXMatchFuncSeparator
            // 
            this.PortXMatchFuncSeparator.Name = "PortXMatchFuncSeparator";
            this.PortXMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // PortYMatchFunc
            // 
            this.PortYMatchFunc.ActiveItem = false;
            this.PortYMatchFunc.AutoSize = false;
            this.PortYMatchFunc.HasAssociatedTable = false;
            this.PortYMatchFunc.Name = "PortYMatchFunc";
            this.PortYMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PortYMatchFunc.ParamLabel = "Match";
            this.PortYMatchFunc.RadioGroupName = null;
            this.PortYMatchFunc.RadioSelected = false;
            this.PortYMatchFunc.Rollover = false;
            this.PortYMatchFunc.Selection = "Port 2";
            this.PortYMatchFunc.ShowChecked = false;
            this.PortYMatchFunc.ShowHasSubMenu = false;
            this.PortYMatchFunc.ShowRadio = true;
            this.PortYMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.PortYMatchFunc.SubMenuName = null;
            this.PortYMatchFunc.TableName = null;
            this.PortYMatchFunc.Text = "Match";
            this.PortYMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PortYMatchFuncSeparator
            // 
            this.PortYMatchFuncSeparator.Name = "PortYMatchFuncSeparator";
            this.PortYMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // reflectiveDevicesSub
            // 
            this.reflectiveDevicesSub.ActiveItem = false;
            this.reflectiveDevicesSub.AutoSize = false;
            this.reflectiveDevicesSub.HasAssociatedTable = false;
            this.reflectiveDevicesSub.Name = "reflectiveDevicesSub";
            this.reflectiveDevicesSub.NeedRedraw = true;
            this.reflectiveDevicesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reflectiveDevicesSub.ParamLabel = "Reflective Devices";
            this.reflectiveDevicesSub.RadioGroupName = null;
            this.reflectiveDevicesSub.RadioSelected = false;
            this.reflectiveDevicesSub.Rollover = false;
            this.reflectiveDevicesSub.ShowChecked = false;
            this.reflectiveDevicesSub.ShowHasSubMenu = true;
            this.reflectiveDevicesSub.ShowRadio = true;
            this.reflectiveDevicesSub.Size = new System.Drawing.Size(198, 58);
            this.reflectiveDevicesSub.SubMenuName = "RFCalPerformLRXReflectiveMenu";
            this.reflectiveDevicesSub.TableName = null;
            this.reflectiveDevicesSub.Text = "Reflective Devices";
            this.reflectiveDevicesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reflectiveDeviceSubSeparator
            // 
            this.reflectiveDeviceSubSeparator.Name = "reflectiveDeviceSubSeparator";
            this.reflectiveDeviceSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = false;
            this.portLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portLabel.ForeColor = System.Drawing.Color.Blue;
            this.portLabel.Name = "portLabel";
            this.portLabel.ParamLabel = "Port 1-3";
            this.portLabel.Size = new System.Drawing.Size(196, 19);
            this.portLabel.Text = "Port 1-3";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // EffectiveLengthNote
            // 
            this.EffectiveLengthNote.AutoSize = false;
            this.EffectiveLengthNote.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EffectiveLengthNote.ForeColor = System.Drawing.Color.DarkBlue;
            this.EffectiveLengthNote.Name = "EffectiveLengthNote";
            this.EffectiveLengthNote.ParamLabel = "*Eff. Length Shown";
            this.EffectiveLengthNote.Size = new System.Drawing.Size(196, 19);
            this.EffectiveLengthNote.Text = "*Eff. Length Shown";
            // 
            // EffectiveLengthNoteSeparator
            // 
            this.EffectiveLengthNoteSeparator.Name = "EffectiveLengthNoteSeparator";
            this.EffectiveLengthNoteSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // RFCalPerformMTRLLineMatchMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformMTRLLineMatch";
            this.Name = "RFCalPerformMTRLLineMatchMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Lines/Matches";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SelectionRMenuItem Line1Func;
        private System.Windows.Forms.ToolStripSeparator Line1FuncSeparator;
        private SelectionRMenuItem Line2Func;
        private System.Windows.Forms.ToolStripSeparator Line2FuncSeparator;
        private SelectionRMenuItem Line3Func;
        private System.Windows.Forms.ToolStripSeparator Line3FuncSeparator;
        private SelectionRMenuItem Line4Func;
        private System.Windows.Forms.ToolStripSeparator Line4FuncSeparator;
        private SelectionRMenuItem Line5Func;
        private System.Windows.Forms.ToolStripSeparator Line5FuncSeparator;
        private SelectionRMenuItem Line6Func;
        private System.Windows.Forms.ToolStripSeparator Line6FuncSeparator;
        private SelectionRMenuItem Line7Func;
        private System.Windows.Forms.ToolStripSeparator Line7FuncSeparator;
        private SelectionRMenuItem Line8Func;
        private System.Windows.Forms.ToolStripSeparator Line8FuncSeparator;
        private SelectionRMenuItem Line9Func;
        private System.Windows.Forms.ToolStripSeparator Line9FuncSeparator;
        private SelectionRMenuItem Line10Func;
        private System.Windows.Forms.ToolStripSeparator Line10FuncSeparator;
        private SelectionRMenuItem PortXMatchFunc;
        private System.Windows.Forms.ToolStripSeparator PortXMatchFuncSeparator;
        private SelectionRMenuItem PortYMatchFunc;
        private System.Windows.Forms.ToolStripSeparator PortYMatchFuncSeparator;
        private SubRMenuItem reflectiveDevicesSub;
        private System.Windows.Forms.ToolStripSeparator reflectiveDeviceSubSeparator;
        private MenuLabel portLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private MenuLabel EffectiveLengthNote;
        private System.Windows.Forms.ToolStripSeparator EffectiveLengthNoteSeparator;

    }
}
