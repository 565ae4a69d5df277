namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Windows.Forms;

    public class SegmentedSweepPowerMenu : BaseMenuControl
    {
        private ToggleRMenuItem intSrcPortSelectionTO;
        private ToolStripSeparator intSrcPortSelectionTOSeparator;
        private NumericRMenuItem intSrcPortAttenuationPE;
        private ToolStripSeparator intSrcPortAttenuationPESeparator;
        private GroupSeparator startCalGroupSeparator;
        private ToggleRMenuItem intSrcflatnessCalTO;
        private ToolStripSeparator intSrcflatnessCalTOSeparator;
        private SubRMenuItem intSrcPerformFlatnessCalSub;
        private ToolStripSeparator intSrcPerformFlatnessCalSubSeparator;
        private ToggleRMenuItem testRcvrCalTO;
        private ToolStripSeparator testRcvrCalTOSeparator;
        private ToggleRMenuItem refRcvrCalTO;
        private ToolStripSeparator refRcvrCalTOSeparator;
        private SubRMenuItem performRcvrCalSub;
        private ToolStripSeparator performRcvrCalSubSeparator;
        private SubRMenuItem displayIntSrcPortCalsFunc;
        private ToolStripSeparator displayIntSrcPortCalsFuncSeparator;
        private GroupSeparator stopCalGroupSeparator;
        private NumericRMenuItem externalSrcPE;
        private ToolStripSeparator externalSrcPESeparator;
        private ToggleRMenuItem externalSrcStateTO;
        private ToolStripSeparator externalSrcStateTOSeparator;
        private ToggleRMenuItem externalSrcFlatnessCalTO;
        private ToolStripSeparator externalSrcFlatnessCalTOSeparator;
        private GroupSeparator internalSrcGroupSeparator;
        private SubRMenuItem extSrcPerformFlatnessCalSub;
        private ToolStripSeparator extSrcPerfromFlatnessCalSubSeparator;
        private GroupSeparator extSourceGroupSeparator;

        private System.ComponentModel.IContainer components = null;

        public SegmentedSweepPowerMenu()
        {
            InitializeComponent();

            this.intSrcPerformFlatnessCalSub.ParamLabel = "Perform" + Environment.NewLine + "Flatness Cal";
            this.extSrcPerformFlatnessCalSub.ParamLabel = "Perform" + Environment.NewLine + "Flatness Cal";
            this.displayIntSrcPortCalsFunc.ParamLabel = " ";
            this.performRcvrCalSub.ParamLabel = "Perform" + Environment.NewLine + "Rcvr. Cal";
        }

        private void updateInternalSrcLocalVariables(int portNum)
        {
        }

        private void updateExternalSrcLocalVariables(int portNum)
        {
        }

        protected override void updateLocalVariables()
        {
            this.updateInternalSrcLocalVariables(1);
            this.updateExternalSrcLocalVariables(1);

            base.updateLocalVariables();           
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                this.updateLocalVariables();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.intSrcPortSelectionTO = new ToggleRMenuItem();
            this.intSrcPortSelectionTOSeparator = new ToolStripSeparator();
            this.intSrcPortAttenuationPE = new NumericRMenuItem();
            this.intSrcPortAttenuationPESeparator = new ToolStripSeparator();
            this.startCalGroupSeparator = new GroupSeparator();
            this.intSrcflatnessCalTO = new ToggleRMenuItem();
            this.intSrcflatnessCalTOSeparator = new ToolStripSeparator();
            this.intSrcPerformFlatnessCalSub = new SubRMenuItem();
            this.intSrcPerformFlatnessCalSubSeparator = new ToolStripSeparator();
            this.testRcvrCalTO = new ToggleRMenuItem();
            this.testRcvrCalTOSeparator = new ToolStripSeparator();
            this.refRcvrCalTO = new ToggleRMenuItem();
            this.refRcvrCalTOSeparator = new ToolStripSeparator();
            this.performRcvrCalSub = new SubRMenuItem();
            this.performRcvrCalSubSeparator = new ToolStripSeparator();
            this.displayIntSrcPortCalsFunc = new SubRMenuItem();
            this.displayIntSrcPortCalsFuncSeparator = new ToolStripSeparator();
            this.stopCalGroupSeparator = new GroupSeparator();
            this.externalSrcPE = new NumericRMenuItem();
            this.externalSrcPESeparator = new ToolStripSeparator();
            this.externalSrcStateTO = new ToggleRMenuItem();
            this.externalSrcStateTOSeparator = new ToolStripSeparator();
            this.externalSrcFlatnessCalTO = new ToggleRMenuItem();
            this.externalSrcFlatnessCalTOSeparator = new ToolStripSeparator();
            this.internalSrcGroupSeparator = new GroupSeparator();
            this.extSrcPerformFlatnessCalSub = new SubRMenuItem();
            this.extSrcPerfromFlatnessCalSubSeparator = new ToolStripSeparator();
            this.extSourceGroupSeparator = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.intSrcPortSelectionTO,
            this.intSrcPortSelectionTOSeparator,
            this.intSrcPortAttenuationPE,
            this.intSrcPortAttenuationPESeparator,
            this.startCalGroupSeparator,
            this.intSrcflatnessCalTO,
            this.intSrcflatnessCalTOSeparator,
            this.intSrcPerformFlatnessCalSub,
            this.intSrcPerformFlatnessCalSubSeparator,
            this.testRcvrCalTO,
            this.testRcvrCalTOSeparator,
            this.refRcvrCalTO,
            this.refRcvrCalTOSeparator,
            this.performRcvrCalSub,
            this.performRcvrCalSubSeparator,
            this.displayIntSrcPortCalsFunc,
            this.displayIntSrcPortCalsFuncSeparator,
            this.stopCalGroupSeparator,
            this.internalSrcGroupSeparator,
            this.externalSrcPE,
            this.externalSrcPESeparator,
            this.externalSrcStateTO,
            this.externalSrcStateTOSeparator,
            this.externalSrcFlatnessCalTO,
            this.externalSrcFlatnessCalTOSeparator,
            this.extSrcPerformFlatnessCalSub,
            this.extSrcPerfromFlatnessCalSubSeparator,
            this.extSourceGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(183, 914);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 598);
            // 
            // intSrcPortSelectionTO
            // 
            this.intSrcPortSelectionTO.ActiveItem = false;
            this.intSrcPortSelectionTO.AutoSize = false;
            this.intSrcPortSelectionTO.HasAssociatedTable = false;
            this.intSrcPortSelectionTO.Name = "intSrcPortSelectionTO";
            this.intSrcPortSelectionTO.Overflow = ToolStripItemOverflow.Never;
            this.intSrcPortSelectionTO.ParamLabel = "Port Selection";
            this.intSrcPortSelectionTO.RadioGroupName = null;
            this.intSrcPortSelectionTO.RadioSelected = false;
            this.intSrcPortSelectionTO.ShowChecked = false;
            this.intSrcPortSelectionTO.ShowHasSubMenu = false;
            this.intSrcPortSelectionTO.Size = new System.Drawing.Size(180, 65);
            this.intSrcPortSelectionTO.SubMenuName = null;
            this.intSrcPortSelectionTO.TableName = null;
            this.intSrcPortSelectionTO.Text = "Port Selection";
            this.intSrcPortSelectionTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.intSrcPortSelectionTO.ToggleSel1 = "Port1";
            this.intSrcPortSelectionTO.ToggleSel2 = "Port2";
            this.intSrcPortSelectionTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
            this.intSrcPortSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // intSrcPortSelectionTOSeparator
            // 
            this.intSrcPortSelectionTOSeparator.Name = "intSrcPortSelectionTOSeparator";
            this.intSrcPortSelectionTOSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // intSrcPortAttenuationPE
            // 
            this.intSrcPortAttenuationPE.ActiveItem = false;
            this.intSrcPortAttenuationPE.AutoSize = false;
            this.intSrcPortAttenuationPE.DecimalPlaces = 2;
            this.intSrcPortAttenuationPE.DecimalPlacesStr = "N2";
            this.intSrcPortAttenuationPE.DNumericVal = 0D;
            this.intSrcPortAttenuationPE.HasAssociatedTable = false;
            this.intSrcPortAttenuationPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.intSrcPortAttenuationPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.intSrcPortAttenuationPE.Name = "intSrcPortAttenuationPE";
            this.intSrcPortAttenuationPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.intSrcPortAttenuationPE.Overflow = ToolStripItemOverflow.Never;
            this.intSrcPortAttenuationPE.ParamLabel = "Attenuation";
            this.intSrcPortAttenuationPE.RadioGroupName = null;
            this.intSrcPortAttenuationPE.RadioSelected = false;
            this.intSrcPortAttenuationPE.ShowChecked = false;
            this.intSrcPortAttenuationPE.ShowHasSubMenu = false;
            this.intSrcPortAttenuationPE.Size = new System.Drawing.Size(180, 65);
            this.intSrcPortAttenuationPE.SubMenuName = null;
            this.intSrcPortAttenuationPE.TableName = null;
            this.intSrcPortAttenuationPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;
            this.intSrcPortAttenuationPE.Text = "Attenuation";
            this.intSrcPortAttenuationPE.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // intSrcPortAttenuationPESeparator
            // 
            this.intSrcPortAttenuationPESeparator.Name = "intSrcPortAttenuationPESeparator";
            this.intSrcPortAttenuationPESeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // startCalGroupSeparator
            // 
            this.startCalGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.startCalGroupSeparator.Name = "startCalGroupSeparator";
            this.startCalGroupSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // intSrcflatnessCalTO
            // 
            this.intSrcflatnessCalTO.ActiveItem = false;
            this.intSrcflatnessCalTO.AutoSize = false;
            this.intSrcflatnessCalTO.HasAssociatedTable = false;
            this.intSrcflatnessCalTO.Name = "intSrcflatnessCalTO";
            this.intSrcflatnessCalTO.Overflow = ToolStripItemOverflow.Never;
            this.intSrcflatnessCalTO.ParamLabel = "Flatness Cal";
            this.intSrcflatnessCalTO.RadioGroupName = null;
            this.intSrcflatnessCalTO.RadioSelected = false;
            this.intSrcflatnessCalTO.ShowChecked = false;
            this.intSrcflatnessCalTO.ShowHasSubMenu = false;
            this.intSrcflatnessCalTO.Size = new System.Drawing.Size(180, 65);
            this.intSrcflatnessCalTO.SubMenuName = null;
            this.intSrcflatnessCalTO.TableName = null;
            this.intSrcflatnessCalTO.Text = "Flatness Cal";
            this.intSrcflatnessCalTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.intSrcflatnessCalTO.ToggleSel1 = "OFF";
            this.intSrcflatnessCalTO.ToggleSel2 = "ON";
            this.intSrcflatnessCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.intSrcflatnessCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.intSrcflatnessCalTO.ToolTipText = "Int. Src Flatness Cal";
            // 
            // intSrcflatnessCalTOSeparator
            // 
            this.intSrcflatnessCalTOSeparator.Name = "intSrcflatnessCalTOSeparator";
            this.intSrcflatnessCalTOSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // intSrcPerformFlatnessCalSub
            // 
            this.intSrcPerformFlatnessCalSub.ActiveItem = false;
            this.intSrcPerformFlatnessCalSub.AutoSize = false;
            this.intSrcPerformFlatnessCalSub.HasAssociatedTable = false;
            this.intSrcPerformFlatnessCalSub.Name = "intSrcPerformFlatnessCalSub";
            this.intSrcPerformFlatnessCalSub.Overflow = ToolStripItemOverflow.Never;
            this.intSrcPerformFlatnessCalSub.ParamLabel = "Perform Flatness Cal";
            this.intSrcPerformFlatnessCalSub.RadioGroupName = null;
            this.intSrcPerformFlatnessCalSub.RadioSelected = false;
            this.intSrcPerformFlatnessCalSub.ShowChecked = false;
            this.intSrcPerformFlatnessCalSub.ShowHasSubMenu = true;
            this.intSrcPerformFlatnessCalSub.Size = new System.Drawing.Size(180, 65);
            this.intSrcPerformFlatnessCalSub.SubMenuName = "IntSrcPerformFlatnessCalMenu";
            this.intSrcPerformFlatnessCalSub.TableName = null;
            this.intSrcPerformFlatnessCalSub.Text = "Perform Flatness Cal";
            this.intSrcPerformFlatnessCalSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // intSrcPerformFlatnessCalSubSeparator
            // 
            this.intSrcPerformFlatnessCalSubSeparator.Name = "intSrcPerformFlatnessCalSubSeparator";
            this.intSrcPerformFlatnessCalSubSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // testRcvrCalTO
            // 
            this.testRcvrCalTO.ActiveItem = false;
            this.testRcvrCalTO.AutoSize = false;
            this.testRcvrCalTO.HasAssociatedTable = false;
            this.testRcvrCalTO.Name = "testRcvrCalTO";
            this.testRcvrCalTO.Overflow = ToolStripItemOverflow.Never;
            this.testRcvrCalTO.ParamLabel = "Test Rcvr. Cal";
            this.testRcvrCalTO.RadioGroupName = null;
            this.testRcvrCalTO.RadioSelected = false;
            this.testRcvrCalTO.ShowChecked = false;
            this.testRcvrCalTO.ShowHasSubMenu = false;
            this.testRcvrCalTO.Size = new System.Drawing.Size(180, 65);
            this.testRcvrCalTO.SubMenuName = null;
            this.testRcvrCalTO.TableName = null;
            this.testRcvrCalTO.Text = "Test Rcvr. Cal";
            this.testRcvrCalTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.testRcvrCalTO.ToggleSel1 = "OFF";
            this.testRcvrCalTO.ToggleSel2 = "ON";
            this.testRcvrCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.testRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // testRcvrCalTOSeparator
            // 
            this.testRcvrCalTOSeparator.Name = "testRcvrCalTOSeparator";
            this.testRcvrCalTOSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // refRcvrCalTO
            // 
            this.refRcvrCalTO.ActiveItem = false;
            this.refRcvrCalTO.AutoSize = false;
            this.refRcvrCalTO.HasAssociatedTable = false;
            this.refRcvrCalTO.Name = "refRcvrCalTO";
            this.refRcvrCalTO.NeedRedraw = true;
            this.refRcvrCalTO.Overflow = ToolStripItemOverflow.Never;
            this.refRcvrCalTO.ParamLabel = "Ref. Rcvr. Cal";
            this.refRcvrCalTO.RadioGroupName = null;
            this.refRcvrCalTO.RadioSelected = false;
            this.refRcvrCalTO.ShowChecked = false;
            this.refRcvrCalTO.ShowHasSubMenu = false;
            this.refRcvrCalTO.Size = new System.Drawing.Size(180, 65);
            this.refRcvrCalTO.SubMenuName = null;
            this.refRcvrCalTO.TableName = null;
            this.refRcvrCalTO.Text = "Ref. Rcvr. Cal";
            this.refRcvrCalTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.refRcvrCalTO.ToggleSel1 = "OFF";
            this.refRcvrCalTO.ToggleSel2 = "ON";
            this.refRcvrCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.refRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // refRcvrCalTOSeparator
            // 
            this.refRcvrCalTOSeparator.Name = "refRcvrCalTOSeparator";
            this.refRcvrCalTOSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // performRcvrCalSub
            // 
            this.performRcvrCalSub.ActiveItem = false;
            this.performRcvrCalSub.AutoSize = false;
            this.performRcvrCalSub.HasAssociatedTable = false;
            this.performRcvrCalSub.Name = "performRcvrCalSub";
            this.performRcvrCalSub.NeedRedraw = true;
            this.performRcvrCalSub.Overflow = ToolStripItemOverflow.Never;
            this.performRcvrCalSub.ParamLabel = "Perform Rcvr. Cal";
            this.performRcvrCalSub.RadioGroupName = null;
            this.performRcvrCalSub.RadioSelected = false;
            this.performRcvrCalSub.ShowChecked = false;
            this.performRcvrCalSub.ShowHasSubMenu = true;
            this.performRcvrCalSub.Size = new System.Drawing.Size(180, 65);
            this.performRcvrCalSub.SubMenuName = "PerformRcvrCalMenu";
            this.performRcvrCalSub.TableName = null;
            this.performRcvrCalSub.Text = "Perform Rcvr. Cal";
            this.performRcvrCalSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // performRcvrCalSubSeparator
            // 
            this.performRcvrCalSubSeparator.Name = "performRcvrCalSubSeparator";
            this.performRcvrCalSubSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // displayIntSrcPortCalsFunc
            // 
            this.displayIntSrcPortCalsFunc.ActiveItem = false;
            this.displayIntSrcPortCalsFunc.AutoSize = false;
            this.displayIntSrcPortCalsFunc.HasAssociatedTable = false;
            this.displayIntSrcPortCalsFunc.Name = "displayIntSrcPortCalsFunc";
            this.displayIntSrcPortCalsFunc.NeedRedraw = true;
            this.displayIntSrcPortCalsFunc.Overflow = ToolStripItemOverflow.Never;
            this.displayIntSrcPortCalsFunc.ParamLabel = "Display Port Related Cals";
            this.displayIntSrcPortCalsFunc.RadioGroupName = null;
            this.displayIntSrcPortCalsFunc.RadioSelected = false;
            this.displayIntSrcPortCalsFunc.ShowChecked = false;
            this.displayIntSrcPortCalsFunc.ShowHasSubMenu = false;
            this.displayIntSrcPortCalsFunc.Size = new System.Drawing.Size(180, 65);
            this.displayIntSrcPortCalsFunc.SubMenuName = null;
            this.displayIntSrcPortCalsFunc.TableName = null;
            this.displayIntSrcPortCalsFunc.Text = "Display Port Related Cals";
            this.displayIntSrcPortCalsFunc.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // displayIntSrcPortCalsFuncSeparator
            // 
            this.displayIntSrcPortCalsFuncSeparator.Name = "displayIntSrcPortCalsFuncSeparator";
            this.displayIntSrcPortCalsFuncSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // stopCalGroupSeparator
            // 
            this.stopCalGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.stopCalGroupSeparator.Name = "stopCalGroupSeparator";
            this.stopCalGroupSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // externalSrcPE
            // 
            this.externalSrcPE.ActiveItem = false;
            this.externalSrcPE.AutoSize = false;
            this.externalSrcPE.DecimalPlaces = 0;
            this.externalSrcPE.DecimalPlacesStr = "N0";
            this.externalSrcPE.DNumericVal = 1D;
            this.externalSrcPE.HasAssociatedTable = false;
            this.externalSrcPE.MaximumVal = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.externalSrcPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.externalSrcPE.Name = "externalSrcPE";
            this.externalSrcPE.NeedRedraw = true;
            this.externalSrcPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.externalSrcPE.Overflow = ToolStripItemOverflow.Never;
            this.externalSrcPE.ParamLabel = "External Source";
            this.externalSrcPE.RadioGroupName = null;
            this.externalSrcPE.RadioSelected = false;
            this.externalSrcPE.ShowChecked = false;
            this.externalSrcPE.ShowHasSubMenu = false;
            this.externalSrcPE.Size = new System.Drawing.Size(180, 65);
            this.externalSrcPE.SubMenuName = null;
            this.externalSrcPE.TableName = null;
            this.externalSrcPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoUnit;
            this.externalSrcPE.Text = "External Source";
            this.externalSrcPE.TextDirection = ToolStripTextDirection.Horizontal;
            this.externalSrcPE.ToolTipText = "Select External Source";
            // 
            // externalSrcPESeparator
            // 
            this.externalSrcPESeparator.Name = "externalSrcPESeparator";
            this.externalSrcPESeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // externalSrcStateTO
            // 
            this.externalSrcStateTO.ActiveItem = false;
            this.externalSrcStateTO.AutoSize = false;
            this.externalSrcStateTO.HasAssociatedTable = false;
            this.externalSrcStateTO.Name = "externalSrcStateTO";
            this.externalSrcStateTO.NeedRedraw = true;
            this.externalSrcStateTO.Overflow = ToolStripItemOverflow.Never;
            this.externalSrcStateTO.ParamLabel = "State";
            this.externalSrcStateTO.RadioGroupName = null;
            this.externalSrcStateTO.RadioSelected = false;
            this.externalSrcStateTO.ShowChecked = false;
            this.externalSrcStateTO.ShowHasSubMenu = false;
            this.externalSrcStateTO.Size = new System.Drawing.Size(180, 65);
            this.externalSrcStateTO.SubMenuName = null;
            this.externalSrcStateTO.TableName = null;
            this.externalSrcStateTO.Text = "State";
            this.externalSrcStateTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.externalSrcStateTO.ToggleSel1 = "Inactive";
            this.externalSrcStateTO.ToggleSel2 = "Active";
            this.externalSrcStateTO.ToggleType = GUIEnum.ToggleType.ActiveInactive;
            this.externalSrcStateTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            // 
            // externalSrcStateTOSeparator
            // 
            this.externalSrcStateTOSeparator.Name = "externalSrcStateTOSeparator";
            this.externalSrcStateTOSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // externalSrcFlatnessCalTO
            // 
            this.externalSrcFlatnessCalTO.ActiveItem = false;
            this.externalSrcFlatnessCalTO.AutoSize = false;
            this.externalSrcFlatnessCalTO.HasAssociatedTable = false;
            this.externalSrcFlatnessCalTO.Name = "externalSrcFlatnessCalTO";
            this.externalSrcFlatnessCalTO.NeedRedraw = true;
            this.externalSrcFlatnessCalTO.Overflow = ToolStripItemOverflow.Never;
            this.externalSrcFlatnessCalTO.ParamLabel = "Flatness Cal";
            this.externalSrcFlatnessCalTO.RadioGroupName = null;
            this.externalSrcFlatnessCalTO.RadioSelected = false;
            this.externalSrcFlatnessCalTO.ShowChecked = false;
            this.externalSrcFlatnessCalTO.ShowHasSubMenu = false;
            this.externalSrcFlatnessCalTO.Size = new System.Drawing.Size(180, 65);
            this.externalSrcFlatnessCalTO.SubMenuName = null;
            this.externalSrcFlatnessCalTO.TableName = null;
            this.externalSrcFlatnessCalTO.Text = "Flatness Cal";
            this.externalSrcFlatnessCalTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.externalSrcFlatnessCalTO.ToggleSel1 = "OFF";
            this.externalSrcFlatnessCalTO.ToggleSel2 = "ON";
            this.externalSrcFlatnessCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.externalSrcFlatnessCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.externalSrcFlatnessCalTO.ToolTipText = "Ext. Src Flatness Cal";
            // 
            // externalSrcFlatnessCalTOSeparator
            // 
            this.externalSrcFlatnessCalTOSeparator.Name = "externalSrcFlatnessCalTOSeparator";
            this.externalSrcFlatnessCalTOSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // internalSrcGroupSeparator
            // 
            this.internalSrcGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.internalSrcGroupSeparator.Name = "internalSrcGroupSeparator";
            this.internalSrcGroupSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // extSrcPerformFlatnessCalSub
            // 
            this.extSrcPerformFlatnessCalSub.ActiveItem = false;
            this.extSrcPerformFlatnessCalSub.AutoSize = false;
            this.extSrcPerformFlatnessCalSub.HasAssociatedTable = false;
            this.extSrcPerformFlatnessCalSub.Name = "extSrcPerformFlatnessCalSub";
            this.extSrcPerformFlatnessCalSub.NeedRedraw = true;
            this.extSrcPerformFlatnessCalSub.Overflow = ToolStripItemOverflow.Never;
            this.extSrcPerformFlatnessCalSub.ParamLabel = "Perform Flatness Cal";
            this.extSrcPerformFlatnessCalSub.RadioGroupName = null;
            this.extSrcPerformFlatnessCalSub.RadioSelected = false;
            this.extSrcPerformFlatnessCalSub.ShowChecked = false;
            this.extSrcPerformFlatnessCalSub.ShowHasSubMenu = true;
            this.extSrcPerformFlatnessCalSub.Size = new System.Drawing.Size(180, 65);
            this.extSrcPerformFlatnessCalSub.SubMenuName = "ExternalSourceFlatnessCal";
            this.extSrcPerformFlatnessCalSub.TableName = null;
            this.extSrcPerformFlatnessCalSub.Text = "Perform Flatness Cal";
            this.extSrcPerformFlatnessCalSub.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // extSrcPerfromFlatnessCalSubSeparator
            // 
            this.extSrcPerfromFlatnessCalSubSeparator.Name = "extSrcPerfromFlatnessCalSubSeparator";
            this.extSrcPerfromFlatnessCalSubSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // extSourceGroupSeparator
            // 
            this.extSourceGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.extSourceGroupSeparator.Name = "extSourceGroupSeparator";
            this.extSourceGroupSeparator.Size = new System.Drawing.Size(181, 6);
            // 
            // SegmentedSweepPowerMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Power;
            this.MenuName = "SegmentedSweepPowerMenu";
            this.Name = "SegmentedSweepPowerMenu";
            this.Size = new System.Drawing.Size(200, 674);
            this.Title = "Power";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
