namespace SolriFen.MenuComponents.Menus
{
    partial class TraceFormatMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.logMagSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.logMagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearMagSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearMagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.phaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.realSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.realSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.imaginarySel = new SolriFen.MenuComponents.SubRMenuItem();
            this.imaginarySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.swrSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.swrSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singleRectangularGroupSeparator = new GroupSeparator();
            this.smithImpedSel = new SelectionRMenuItem();
            this.smithImpedSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearPolarSel = new SelectionRMenuItem();
            this.linearPolarSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.circularGraphtypeGroupSeparator = new GroupSeparator();
            this.logMagAndPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.logMagAndPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearMagAndPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearMagAndPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.realAndImagSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.realAndImagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dualRectangularGraphtypeGroupSeparator = new GroupSeparator();
            this.groupDelaySel = new SolriFen.MenuComponents.SubRMenuItem();
            this.groupDelaySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.powerOutSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.powerOutSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.amPmSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.amPmSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.otherGraphtypeGroupSeparator = new GroupSeparator();
            this.powerInSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.powerInSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.amAmSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.amAmSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithAdmittanceSel = new SelectionRMenuItem();
            this.smithAdmittanceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.impedanceSel = new SelectionRMenuItem();
            this.impedanceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logPolarSel = new SelectionRMenuItem();
            this.logPolarSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trace Format";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logMagSel,
            this.logMagSelSeparator,
            this.linearMagSel,
            this.linearMagSelSeparator,
            this.phaseSel,
            this.phaseSelSeparator,
            this.realSel,
            this.realSelSeparator,
            this.imaginarySel,
            this.imaginarySelSeparator,
            this.swrSel,
            this.swrSelSeparator,
            this.impedanceSel,
            this.impedanceSelSeparator,
            this.singleRectangularGroupSeparator,
            this.smithImpedSel,
            this.smithImpedSelSeparator,
            this.smithAdmittanceSel,
            this.smithAdmittanceSelSeparator,
            this.linearPolarSel,
            this.linearPolarSelSeparator,
            this.logPolarSel,
            this.logPolarSelSeparator,
            this.circularGraphtypeGroupSeparator,
            this.logMagAndPhaseSel,
            this.logMagAndPhaseSelSeparator,
            this.linearMagAndPhaseSel,
            this.linearMagAndPhaseSelSeparator,
            this.realAndImagSel,
            this.realAndImagSelSeparator,
            this.dualRectangularGraphtypeGroupSeparator,
            this.groupDelaySel,
            this.groupDelaySelSeparator,
            this.powerOutSel,
            this.powerOutSelSeparator,
            this.powerInSel,
            this.powerInSelSeparator,
            this.amAmSel,
            this.amAmSelSeparator,
            this.amPmSel,
            this.amPmSelSeparator,
            this.otherGraphtypeGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1299);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 724);
            // 
            // logMagSel
            // 
            this.logMagSel.ActiveItem = false;
            this.logMagSel.AutoSize = false;
            this.logMagSel.HasAssociatedTable = false;
            this.logMagSel.IsRadio = true;
            this.logMagSel.Name = "logMagSel";
            this.logMagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logMagSel.ParamLabel = "Log Mag";
            this.logMagSel.RadioGroupName = "GraphTypeSelection";
            this.logMagSel.RadioSelected = false;
            this.logMagSel.Rollover = false;
            this.logMagSel.ShowChecked = false;
            this.logMagSel.ShowHasSubMenu = false;
            this.logMagSel.ShowRadio = true;
            this.logMagSel.Size = new System.Drawing.Size(198, 58);
            this.logMagSel.SubMenuName = null;
            this.logMagSel.TableName = null;
            this.logMagSel.Text = "Log Mag";
            this.logMagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.logMagSel.ToolTipText = "Set active trace graphtype to log mag";
            // 
            // logMagSelSeparator
            // 
            this.logMagSelSeparator.Name = "logMagSelSeparator";
            this.logMagSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // linearMagSel
            // 
            this.linearMagSel.ActiveItem = false;
            this.linearMagSel.AutoSize = false;
            this.linearMagSel.HasAssociatedTable = false;
            this.linearMagSel.IsRadio = true;
            this.linearMagSel.Name = "linearMagSel";
            this.linearMagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearMagSel.ParamLabel = "Linear Mag";
            this.linearMagSel.RadioGroupName = "GraphTypeSelection";
            this.linearMagSel.RadioSelected = false;
            this.linearMagSel.Rollover = false;
            this.linearMagSel.ShowChecked = false;
            this.linearMagSel.ShowHasSubMenu = false;
            this.linearMagSel.ShowRadio = true;
            this.linearMagSel.Size = new System.Drawing.Size(198, 58);
            this.linearMagSel.SubMenuName = null;
            this.linearMagSel.TableName = null;
            this.linearMagSel.Text = "Linear Mag";
            this.linearMagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearMagSelSeparator
            // 
            this.linearMagSelSeparator.Name = "linearMagSelSeparator";
            this.linearMagSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // phaseSel
            // 
            this.phaseSel.ActiveItem = false;
            this.phaseSel.AutoSize = false;
            this.phaseSel.HasAssociatedTable = false;
            this.phaseSel.IsRadio = true;
            this.phaseSel.Name = "phaseSel";
            this.phaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseSel.ParamLabel = "Phase";
            this.phaseSel.RadioGroupName = "GraphTypeSelection";
            this.phaseSel.RadioSelected = false;
            this.phaseSel.Rollover = false;
            this.phaseSel.ShowChecked = false;
            this.phaseSel.ShowHasSubMenu = false;
            this.phaseSel.ShowRadio = true;
            this.phaseSel.Size = new System.Drawing.Size(198, 58);
            this.phaseSel.SubMenuName = null;
            this.phaseSel.TableName = null;
            this.phaseSel.Text = "Phase";
            this.phaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // phaseSelSeparator
            // 
            this.phaseSelSeparator.Name = "phaseSelSeparator";
            this.phaseSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // realSel
            // 
            this.realSel.ActiveItem = false;
            this.realSel.AutoSize = false;
            this.realSel.HasAssociatedTable = false;
            this.realSel.IsRadio = true;
            this.realSel.Name = "realSel";
            this.realSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.realSel.ParamLabel = "Real";
            this.realSel.RadioGroupName = "GraphTypeSelection";
            this.realSel.RadioSelected = false;
            this.realSel.Rollover = false;
            this.realSel.ShowChecked = false;
            this.realSel.ShowHasSubMenu = false;
            this.realSel.ShowRadio = true;
            this.realSel.Size = new System.Drawing.Size(198, 58);
            this.realSel.SubMenuName = null;
            this.realSel.TableName = null;
            this.realSel.Text = "Real";
            this.realSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // realSelSeparator
            // 
            this.realSelSeparator.Name = "realSelSeparator";
            this.realSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // imaginarySel
            // 
            this.imaginarySel.ActiveItem = false;
            this.imaginarySel.AutoSize = false;
            this.imaginarySel.HasAssociatedTable = false;
            this.imaginarySel.IsRadio = true;
            this.imaginarySel.Name = "imaginarySel";
            this.imaginarySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.imaginarySel.ParamLabel = "Imaginary";
            this.imaginarySel.RadioGroupName = "GraphTypeSelection";
            this.imaginarySel.RadioSelected = false;
            this.imaginarySel.Rollover = false;
            this.imaginarySel.ShowChecked = false;
            this.imaginarySel.ShowHasSubMenu = false;
            this.imaginarySel.ShowRadio = true;
            this.imaginarySel.Size = new System.Drawing.Size(198, 58);
            this.imaginarySel.SubMenuName = null;
            this.imaginarySel.TableName = null;
            this.imaginarySel.Text = "Imaginary";
            this.imaginarySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // imaginarySelSeparator
            // 
            this.imaginarySelSeparator.Name = "imaginarySelSeparator";
            this.imaginarySelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // swrSel
            // 
            this.swrSel.ActiveItem = false;
            this.swrSel.AutoSize = false;
            this.swrSel.HasAssociatedTable = false;
            this.swrSel.IsRadio = true;
            this.swrSel.Name = "swrSel";
            this.swrSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.swrSel.ParamLabel = "VSWR";
            this.swrSel.RadioGroupName = "GraphTypeSelection";
            this.swrSel.RadioSelected = false;
            this.swrSel.Rollover = false;
            this.swrSel.ShowChecked = false;
            this.swrSel.ShowHasSubMenu = false;
            this.swrSel.ShowRadio = true;
            this.swrSel.Size = new System.Drawing.Size(198, 58);
            this.swrSel.SubMenuName = null;
            this.swrSel.TableName = null;
            this.swrSel.Text = "VSWR";
            this.swrSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // swrSelSeparator
            // 
            this.swrSelSeparator.Name = "swrSelSeparator";
            this.swrSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singleRectangularGroupSeparator
            // 
            this.singleRectangularGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.singleRectangularGroupSeparator.Name = "singleRectangularGroupSeparator";
            this.singleRectangularGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // smithImpedSel
            // 
            this.smithImpedSel.ActiveItem = false;
            this.smithImpedSel.AutoSize = false;
            this.smithImpedSel.HasAssociatedTable = false;
            this.smithImpedSel.IsRadio = true;
            this.smithImpedSel.Name = "smithImpedSel";
            this.smithImpedSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithImpedSel.ParamLabel = "Smith (R+jX)";
            this.smithImpedSel.RadioGroupName = "GraphTypeSelection";
            this.smithImpedSel.RadioSelected = false;
            this.smithImpedSel.Rollover = false;
            this.smithImpedSel.Selection = "Real/Imag";
            this.smithImpedSel.ShowChecked = false;
            this.smithImpedSel.ShowHasSubMenu = true;
            this.smithImpedSel.ShowRadio = true;
            this.smithImpedSel.Size = new System.Drawing.Size(198, 58);
            this.smithImpedSel.SubMenuName = "SmithImpedMenu";
            this.smithImpedSel.TableName = null;
            this.smithImpedSel.Text = "Smith (R+jX)";
            this.smithImpedSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithImpedSelSeparator
            // 
            this.smithImpedSelSeparator.Name = "smithImpedSelSeparator";
            this.smithImpedSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // linearPolarSel
            // 
            this.linearPolarSel.ActiveItem = false;
            this.linearPolarSel.AutoSize = false;
            this.linearPolarSel.HasAssociatedTable = false;
            this.linearPolarSel.IsRadio = true;
            this.linearPolarSel.Name = "linearPolarSel";
            this.linearPolarSel.NeedRedraw = true;
            this.linearPolarSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearPolarSel.ParamLabel = "Linear Polar";
            this.linearPolarSel.RadioGroupName = "GraphTypeSelection";
            this.linearPolarSel.RadioSelected = false;
            this.linearPolarSel.Rollover = false;
            this.linearPolarSel.Selection = "Lin/Phase";
            this.linearPolarSel.ShowChecked = false;
            this.linearPolarSel.ShowHasSubMenu = true;
            this.linearPolarSel.ShowRadio = true;
            this.linearPolarSel.Size = new System.Drawing.Size(198, 58);
            this.linearPolarSel.SubMenuName = "LinearPolarMenu";
            this.linearPolarSel.TableName = null;
            this.linearPolarSel.Text = "Linear Polar";
            this.linearPolarSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearPolarSelSeparator
            // 
            this.linearPolarSelSeparator.Name = "linearPolarSelSeparator";
            this.linearPolarSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // circularGraphtypeGroupSeparator
            // 
            this.circularGraphtypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.circularGraphtypeGroupSeparator.Name = "circularGraphtypeGroupSeparator";
            this.circularGraphtypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // logMagAndPhaseSel
            // 
            this.logMagAndPhaseSel.ActiveItem = false;
            this.logMagAndPhaseSel.AutoSize = false;
            this.logMagAndPhaseSel.HasAssociatedTable = false;
            this.logMagAndPhaseSel.IsRadio = true;
            this.logMagAndPhaseSel.Name = "logMagAndPhaseSel";
            this.logMagAndPhaseSel.NeedRedraw = true;
            this.logMagAndPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logMagAndPhaseSel.ParamLabel = "Log Mag & Phase";
            this.logMagAndPhaseSel.RadioGroupName = "GraphTypeSelection";
            this.logMagAndPhaseSel.RadioSelected = false;
            this.logMagAndPhaseSel.Rollover = false;
            this.logMagAndPhaseSel.ShowChecked = false;
            this.logMagAndPhaseSel.ShowHasSubMenu = false;
            this.logMagAndPhaseSel.ShowRadio = true;
            this.logMagAndPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.logMagAndPhaseSel.SubMenuName = null;
            this.logMagAndPhaseSel.TableName = null;
            this.logMagAndPhaseSel.Text = "Log Mag & Phase";
            this.logMagAndPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // logMagAndPhaseSelSeparator
            // 
            this.logMagAndPhaseSelSeparator.Name = "logMagAndPhaseSelSeparator";
            this.logMagAndPhaseSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // linearMagAndPhaseSel
            // 
            this.linearMagAndPhaseSel.ActiveItem = false;
            this.linearMagAndPhaseSel.AutoSize = false;
            this.linearMagAndPhaseSel.HasAssociatedTable = false;
            this.linearMagAndPhaseSel.IsRadio = true;
            this.linearMagAndPhaseSel.Name = "linearMagAndPhaseSel";
            this.linearMagAndPhaseSel.NeedRedraw = true;
            this.linearMagAndPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearMagAndPhaseSel.ParamLabel = "Linear Mag & Phase";
            this.linearMagAndPhaseSel.RadioGroupName = "GraphTypeSelection";
            this.linearMagAndPhaseSel.RadioSelected = false;
            this.linearMagAndPhaseSel.Rollover = false;
            this.linearMagAndPhaseSel.ShowChecked = false;
            this.linearMagAndPhaseSel.ShowHasSubMenu = false;
            this.linearMagAndPhaseSel.ShowRadio = true;
            this.linearMagAndPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.linearMagAndPhaseSel.SubMenuName = null;
            this.linearMagAndPhaseSel.TableName = null;
            this.linearMagAndPhaseSel.Text = "Linear Mag & Phase";
            this.linearMagAndPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearMagAndPhaseSelSeparator
            // 
            this.linearMagAndPhaseSelSeparator.Name = "linearMagAndPhaseSelSeparator";
            this.linearMagAndPhaseSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // realAndImagSel
            // 
            this.realAndImagSel.ActiveItem = false;
            this.realAndImagSel.AutoSize = false;
            this.realAndImagSel.HasAssociatedTable = false;
            this.realAndImagSel.IsRadio = true;
            this.realAndImagSel.Name = "realAndImagSel";
            this.realAndImagSel.NeedRedraw = true;
            this.realAndImagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.realAndImagSel.ParamLabel = "Real & Imag";
            this.realAndImagSel.RadioGroupName = "GraphTypeSelection";
            this.realAndImagSel.RadioSelected = false;
            this.realAndImagSel.Rollover = false;
            this.realAndImagSel.ShowChecked = false;
            this.realAndImagSel.ShowHasSubMenu = false;
            this.realAndImagSel.ShowRadio = true;
            this.realAndImagSel.Size = new System.Drawing.Size(198, 58);
            this.realAndImagSel.SubMenuName = null;
            this.realAndImagSel.TableName = null;
            this.realAndImagSel.Text = "Real & Imag";
            this.realAndImagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // realAndImagSelSeparator
            // 
            this.realAndImagSelSeparator.Name = "realAndImagSelSeparator";
            this.realAndImagSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // dualRectangularGraphtypeGroupSeparator
            // 
            this.dualRectangularGraphtypeGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.dualRectangularGraphtypeGroupSeparator.Name = "dualRectangularGraphtypeGroupSeparator";
            this.dualRectangularGraphtypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // groupDelaySel
            // 
            this.groupDelaySel.ActiveItem = false;
            this.groupDelaySel.AutoSize = false;
            this.groupDelaySel.HasAssociatedTable = false;
            this.groupDelaySel.IsRadio = true;
            this.groupDelaySel.Name = "groupDelaySel";
            this.groupDelaySel.NeedRedraw = true;
            this.groupDelaySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.groupDelaySel.ParamLabel = "Group Delay";
            this.groupDelaySel.RadioGroupName = "GraphTypeSelection";
            this.groupDelaySel.RadioSelected = false;
            this.groupDelaySel.Rollover = false;
            this.groupDelaySel.ShowChecked = false;
            this.groupDelaySel.ShowHasSubMenu = false;
            this.groupDelaySel.ShowRadio = true;
            this.groupDelaySel.Size = new System.Drawing.Size(198, 58);
            this.groupDelaySel.SubMenuName = null;
            this.groupDelaySel.TableName = null;
            this.groupDelaySel.Text = "Group Delay";
            this.groupDelaySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // groupDelaySelSeparator
            // 
            this.groupDelaySelSeparator.Name = "groupDelaySelSeparator";
            this.groupDelaySelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerOutSel
            // 
            this.powerOutSel.ActiveItem = false;
            this.powerOutSel.AutoSize = false;
            this.powerOutSel.HasAssociatedTable = false;
            this.powerOutSel.IsRadio = true;
            this.powerOutSel.Name = "powerOutSel";
            this.powerOutSel.NeedRedraw = true;
            this.powerOutSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerOutSel.ParamLabel = "Power Out";
            this.powerOutSel.RadioGroupName = "GraphTypeSelection";
            this.powerOutSel.RadioSelected = false;
            this.powerOutSel.Rollover = false;
            this.powerOutSel.ShowChecked = false;
            this.powerOutSel.ShowHasSubMenu = false;
            this.powerOutSel.ShowRadio = true;
            this.powerOutSel.Size = new System.Drawing.Size(198, 58);
            this.powerOutSel.SubMenuName = null;
            this.powerOutSel.TableName = null;
            this.powerOutSel.Text = "Power Out";
            this.powerOutSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerOutSelSeparator
            // 
            this.powerOutSelSeparator.Name = "powerOutSelSeparator";
            this.powerOutSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // amPmSel
            // 
            this.amPmSel.ActiveItem = false;
            this.amPmSel.AutoSize = false;
            this.amPmSel.HasAssociatedTable = false;
            this.amPmSel.IsRadio = true;
            this.amPmSel.Name = "amPmSel";
            this.amPmSel.NeedRedraw = true;
            this.amPmSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.amPmSel.ParamLabel = "AM-PM";
            this.amPmSel.RadioGroupName = "GraphTypeSelection";
            this.amPmSel.RadioSelected = false;
            this.amPmSel.Rollover = false;
            this.amPmSel.ShowChecked = false;
            this.amPmSel.ShowHasSubMenu = false;
            this.amPmSel.ShowRadio = true;
            this.amPmSel.Size = new System.Drawing.Size(198, 58);
            this.amPmSel.SubMenuName = null;
            this.amPmSel.TableName = null;
            this.amPmSel.Text = "AM-PM";
            this.amPmSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // amPmSelSeparator
            // 
            this.amPmSelSeparator.Name = "amPmSelSeparator";
            this.amPmSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // otherGraphtypeGroupSeparator
            // 
            this.otherGraphtypeGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.otherGraphtypeGroupSeparator.Name = "otherGraphtypeGroupSeparator";
            this.otherGraphtypeGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerInSel
            // 
            this.powerInSel.ActiveItem = false;
            this.powerInSel.AutoSize = false;
            this.powerInSel.HasAssociatedTable = false;
            this.powerInSel.IsRadio = true;
            this.powerInSel.Name = "powerInSel";
            this.powerInSel.NeedRedraw = true;
            this.powerInSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerInSel.ParamLabel = "Power In";
            this.powerInSel.RadioGroupName = "GraphTypeSelection";
            this.powerInSel.RadioSelected = false;
            this.powerInSel.Rollover = false;
            this.powerInSel.ShowChecked = false;
            this.powerInSel.ShowHasSubMenu = false;
            this.powerInSel.ShowRadio = true;
            this.powerInSel.Size = new System.Drawing.Size(198, 58);
            this.powerInSel.SubMenuName = null;
            this.powerInSel.TableName = null;
            this.powerInSel.Text = "Power In";
            this.powerInSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerInSelSeparator
            // 
            this.powerInSelSeparator.Name = "powerInSelSeparator";
            this.powerInSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // amAmSel
            // 
            this.amAmSel.ActiveItem = false;
            this.amAmSel.AutoSize = false;
            this.amAmSel.HasAssociatedTable = false;
            this.amAmSel.IsRadio = true;
            this.amAmSel.Name = "amAmSel";
            this.amAmSel.NeedRedraw = true;
            this.amAmSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.amAmSel.ParamLabel = "AM-AM";
            this.amAmSel.RadioGroupName = "GraphTypeSelection";
            this.amAmSel.RadioSelected = false;
            this.amAmSel.Rollover = false;
            this.amAmSel.ShowChecked = false;
            this.amAmSel.ShowHasSubMenu = false;
            this.amAmSel.ShowRadio = true;
            this.amAmSel.Size = new System.Drawing.Size(198, 58);
            this.amAmSel.SubMenuName = null;
            this.amAmSel.TableName = null;
            this.amAmSel.Text = "AM-AM";
            this.amAmSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // amAmSelSeparator
            // 
            this.amAmSelSeparator.Name = "amAmSelSeparator";
            this.amAmSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // smithAdmittanceSel
            // 
            this.smithAdmittanceSel.ActiveItem = false;
            this.smithAdmittanceSel.AutoSize = false;
            this.smithAdmittanceSel.HasAssociatedTable = false;
            this.smithAdmittanceSel.IsRadio = true;
            this.smithAdmittanceSel.Name = "smithAdmittanceSel";
            this.smithAdmittanceSel.NeedRedraw = true;
            this.smithAdmittanceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithAdmittanceSel.ParamLabel = "Smith (G+jB)";
            this.smithAdmittanceSel.RadioGroupName = "GraphTypeSelection";
            this.smithAdmittanceSel.RadioSelected = false;
            this.smithAdmittanceSel.Rollover = false;
            this.smithAdmittanceSel.Selection = "Real/Imag";
            this.smithAdmittanceSel.ShowChecked = false;
            this.smithAdmittanceSel.ShowHasSubMenu = true;
            this.smithAdmittanceSel.ShowRadio = true;
            this.smithAdmittanceSel.Size = new System.Drawing.Size(198, 58);
            this.smithAdmittanceSel.SubMenuName = "SmithAdmittanceMenu";
            this.smithAdmittanceSel.TableName = null;
            this.smithAdmittanceSel.Text = "Smith (G+jB)";
            this.smithAdmittanceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithAdmittanceSelSeparator
            // 
            this.smithAdmittanceSelSeparator.Name = "smithAdmittanceSelSeparator";
            this.smithAdmittanceSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // impedanceSel
            // 
            this.impedanceSel.ActiveItem = false;
            this.impedanceSel.AutoSize = false;
            this.impedanceSel.HasAssociatedTable = false;
            this.impedanceSel.IsRadio = true;
            this.impedanceSel.Name = "impedanceSel";
            this.impedanceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impedanceSel.ParamLabel = "Impedance";
            this.impedanceSel.RadioGroupName = "GraphTypeSelection";
            this.impedanceSel.RadioSelected = false;
            this.impedanceSel.Rollover = false;
            this.impedanceSel.Selection = "Magnitude";
            this.impedanceSel.ShowChecked = false;
            this.impedanceSel.ShowHasSubMenu = true;
            this.impedanceSel.ShowRadio = true;
            this.impedanceSel.Size = new System.Drawing.Size(198, 58);
            this.impedanceSel.SubMenuName = "ImpedanceGrphMenu";
            this.impedanceSel.TableName = null;
            this.impedanceSel.Text = "Impedance";
            this.impedanceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // impedanceSelSeparator
            // 
            this.impedanceSelSeparator.Name = "impedanceSelSeparator";
            this.impedanceSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // logPolarSel
            // 
            this.logPolarSel.ActiveItem = false;
            this.logPolarSel.AutoSize = false;
            this.logPolarSel.HasAssociatedTable = false;
            this.logPolarSel.IsRadio = true;
            this.logPolarSel.Name = "logPolarSel";
            this.logPolarSel.NeedRedraw = true;
            this.logPolarSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logPolarSel.ParamLabel = "Log Polar";
            this.logPolarSel.RadioGroupName = "GraphTypeSelection";
            this.logPolarSel.RadioSelected = false;
            this.logPolarSel.Rollover = false;
            this.logPolarSel.Selection = "Real/Imag";
            this.logPolarSel.ShowChecked = false;
            this.logPolarSel.ShowHasSubMenu = true;
            this.logPolarSel.ShowRadio = true;
            this.logPolarSel.Size = new System.Drawing.Size(198, 58);
            this.logPolarSel.SubMenuName = "LogPolarMenu";
            this.logPolarSel.TableName = null;
            this.logPolarSel.Text = "Log Polar";
            this.logPolarSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // logPolarSelSeparator
            // 
            this.logPolarSelSeparator.Name = "logPolarSelSeparator";
            this.logPolarSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // TraceFormatMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TraceFormatMenu";
            this.Name = "TraceFormatMenu";
            this.Size = new System.Drawing.Size(200, 800);
            this.Title = "Trace Format";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region used
       private SubRMenuItem logMagSel;
        private System.Windows.Forms.ToolStripSeparator logMagSelSeparator;
        private SubRMenuItem linearMagSel;
        private System.Windows.Forms.ToolStripSeparator linearMagSelSeparator;
        private SubRMenuItem phaseSel;
        private System.Windows.Forms.ToolStripSeparator phaseSelSeparator;
        private SubRMenuItem realSel;
        private System.Windows.Forms.ToolStripSeparator realSelSeparator;
        private SubRMenuItem imaginarySel;
        private System.Windows.Forms.ToolStripSeparator imaginarySelSeparator;
        private SubRMenuItem swrSel;
        private System.Windows.Forms.ToolStripSeparator swrSelSeparator;
        private GroupSeparator singleRectangularGroupSeparator;
        private SelectionRMenuItem smithImpedSel;
        private System.Windows.Forms.ToolStripSeparator smithImpedSelSeparator;
        private SelectionRMenuItem linearPolarSel;
        private System.Windows.Forms.ToolStripSeparator linearPolarSelSeparator;
        private SubRMenuItem logMagAndPhaseSel;
        private System.Windows.Forms.ToolStripSeparator logMagAndPhaseSelSeparator;
        private SubRMenuItem linearMagAndPhaseSel;
        private System.Windows.Forms.ToolStripSeparator linearMagAndPhaseSelSeparator;
        private SubRMenuItem realAndImagSel;
        private System.Windows.Forms.ToolStripSeparator realAndImagSelSeparator;
        private GroupSeparator dualRectangularGraphtypeGroupSeparator;
        private SubRMenuItem groupDelaySel;
        private System.Windows.Forms.ToolStripSeparator groupDelaySelSeparator;
        private SubRMenuItem powerOutSel;
        private System.Windows.Forms.ToolStripSeparator powerOutSelSeparator;
        private SubRMenuItem amPmSel;
        private System.Windows.Forms.ToolStripSeparator amPmSelSeparator;
        private GroupSeparator otherGraphtypeGroupSeparator;
        private SubRMenuItem powerInSel;
        private System.Windows.Forms.ToolStripSeparator powerInSelSeparator;
        private SubRMenuItem amAmSel;
        private System.Windows.Forms.ToolStripSeparator amAmSelSeparator;
        private GroupSeparator circularGraphtypeGroupSeparator;
        private SelectionRMenuItem smithAdmittanceSel;
        private System.Windows.Forms.ToolStripSeparator smithAdmittanceSelSeparator;
        private SelectionRMenuItem impedanceSel;
        private System.Windows.Forms.ToolStripSeparator impedanceSelSeparator;
        private SelectionRMenuItem logPolarSel;
        private System.Windows.Forms.ToolStripSeparator logPolarSelSeparator;
        #endregion
    }
}
