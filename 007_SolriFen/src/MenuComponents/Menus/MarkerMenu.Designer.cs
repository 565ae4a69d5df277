using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    partial class MarkerMenu
    {
        private System.ComponentModel.IContainer components = null;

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
            this.mrkr1PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr2PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr3PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSub = new SubRMenuItem();
            this.mrkr4PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moreMarkerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkrGrpSeparator = new GroupSeparator();
            this.mrkrSetupSub = new SubRMenuItem();
            this.mrkrSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr1PE = new MarkerRMenuItem();
            this.mrkr2PE = new MarkerRMenuItem();
            this.mrkr3PE = new MarkerRMenuItem();
            this.mrkr4PE = new MarkerRMenuItem();
            this.mrkrRefPE = new MarkerRMenuItem();
            this.mrkrRefPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refMrkr1PE = new MarkerRMenuItem();
            this.refMrkr2PE = new MarkerRMenuItem();
            this.refMrkr3PE = new MarkerRMenuItem();
            this.refMrkr4PE = new MarkerRMenuItem();
            this.mrkrsGrpSeparator = new GroupSeparator();
            this.mrkrSearchSub = new SubRMenuItem();
            this.mrkrSearchSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.markerFuncSub = new SubRMenuItem();
            this.markerFuncSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Markers [1]";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mrkr1PE,
            this.refMrkr1PE,
            this.mrkr1PESeparator,
            this.mrkr2PE,
            this.refMrkr2PE,
            this.mrkr2PESeparator,
            this.mrkr3PE,
            this.refMrkr3PE,
            this.mrkr3PESeparator,
            this.mrkr4PE,
            this.refMrkr4PE,
            this.mrkr4PESeparator,
            this.mrkrRefPE,
            this.mrkrRefPESeparator,
            this.moreMarkerSub,
            this.moreMarkerSubSeparator,
            this.mrkrsGrpSeparator,
            this.mrkrSetupSub,
            this.mrkrSetupSubSeparator,
            this.mrkrSearchSub,
            this.mrkrSearchSubSeparator,
            this.markerFuncSub,
            this.markerFuncSubSeparator,
            this.mrkrGrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 861);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // mrkr1PESeparator
            // 
            this.mrkr1PESeparator.Name = "mrkr1PESeparator";
            this.mrkr1PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr2PESeparator
            // 
            this.mrkr2PESeparator.Name = "mrkr2PESeparator";
            this.mrkr2PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr3PESeparator
            // 
            this.mrkr3PESeparator.Name = "mrkr3PESeparator";
            this.mrkr3PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // moreMarkerSub
            // 
            this.moreMarkerSub.ActiveItem = false;
            this.moreMarkerSub.AutoSize = false;
            this.moreMarkerSub.HasAssociatedTable = false;
            this.moreMarkerSub.Name = "moreMarkerSub";
            this.moreMarkerSub.NeedRedraw = true;
            this.moreMarkerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.moreMarkerSub.ParamLabel = "More Markers";
            this.moreMarkerSub.RadioGroupName = null;
            this.moreMarkerSub.RadioSelected = false;
            this.moreMarkerSub.Rollover = false;
            this.moreMarkerSub.ShowChecked = false;
            this.moreMarkerSub.ShowHasSubMenu = true;
            this.moreMarkerSub.ShowRadio = true;
            this.moreMarkerSub.Size = new System.Drawing.Size(198, 58);
            this.moreMarkerSub.SubMenuName = "Marker2Menu";
            this.moreMarkerSub.TableName = null;
            this.moreMarkerSub.Text = "More Markers";
            this.moreMarkerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkr4PESeparator
            // 
            this.mrkr4PESeparator.Name = "mrkr4PESeparator";
            this.mrkr4PESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // moreMarkerSubSeparator
            // 
            this.moreMarkerSubSeparator.Name = "moreMarkerSubSeparator";
            this.moreMarkerSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkrGrpSeparator
            // 
            this.mrkrGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.mrkrGrpSeparator.Name = "mrkrGrpSeparator";
            this.mrkrGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkrSetupSub
            // 
            this.mrkrSetupSub.ActiveItem = false;
            this.mrkrSetupSub.AutoSize = false;
            this.mrkrSetupSub.HasAssociatedTable = false;
            this.mrkrSetupSub.Name = "mrkrSetupSub";
            this.mrkrSetupSub.NeedRedraw = true;
            this.mrkrSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrSetupSub.ParamLabel = "Marker Setup";
            this.mrkrSetupSub.RadioGroupName = null;
            this.mrkrSetupSub.RadioSelected = false;
            this.mrkrSetupSub.Rollover = false;
            this.mrkrSetupSub.ShowChecked = false;
            this.mrkrSetupSub.ShowHasSubMenu = true;
            this.mrkrSetupSub.ShowRadio = true;
            this.mrkrSetupSub.Size = new System.Drawing.Size(198, 58);
            this.mrkrSetupSub.SubMenuName = "MarkerSetupMenu";
            this.mrkrSetupSub.TableName = null;
            this.mrkrSetupSub.Text = "Mrkr. Functions";
            this.mrkrSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkrSetupSubSeparator
            // 
            this.mrkrSetupSubSeparator.Name = "mrkrSetupSubSeparator";
            this.mrkrSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkr1PE
            // 
            this.mrkr1PE.ActiveItem = false;
            this.mrkr1PE.AutoSize = false;
            this.mrkr1PE.DecimalPlaces = 9;
            this.mrkr1PE.DecimalPlacesStr = "N9";
            this.mrkr1PE.DielectricVal = 1.000649;
            this.mrkr1PE.DNumericVal = 0D;
            this.mrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr1PE.HasAssociatedTable = false;
            this.mrkr1PE.IsActive = false;
            this.mrkr1PE.IsOn = false;
            this.mrkr1PE.LabelTrailingString = "";
            this.mrkr1PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr1PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr1PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr1PE.Name = "mrkr1PE";
            this.mrkr1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr1PE.ParamLabel = "Marker 1 [OFF]";
            this.mrkr1PE.ParamLabelVal = "Marker 1 [OFF]";
            this.mrkr1PE.Position = 0D;
            this.mrkr1PE.PreceedingString = "";
            this.mrkr1PE.RadioGroupName = null;
            this.mrkr1PE.RadioSelected = false;
            this.mrkr1PE.Rollover = false;
            this.mrkr1PE.ShowChecked = false;
            this.mrkr1PE.ShowHasSubMenu = false;
            this.mrkr1PE.ShowRadio = true;
            this.mrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr1PE.SubMenuName = null;
            this.mrkr1PE.TableName = null;
            this.mrkr1PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr1PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.mrkr1PE.Text = "Marker 1 [OFF]";
            this.mrkr1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr1PE.TrailingString = "";
            this.mrkr1PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr2PE
            // 
            this.mrkr2PE.ActiveItem = false;
            this.mrkr2PE.AutoSize = false;
            this.mrkr2PE.DecimalPlaces = 9;
            this.mrkr2PE.DecimalPlacesStr = "N9";
            this.mrkr2PE.DielectricVal = 1.000649;
            this.mrkr2PE.DNumericVal = 0D;
            this.mrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr2PE.HasAssociatedTable = false;
            this.mrkr2PE.IsActive = false;
            this.mrkr2PE.IsOn = false;
            this.mrkr2PE.LabelTrailingString = "";
            this.mrkr2PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr2PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr2PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr2PE.Name = "mrkr2PE";
            this.mrkr2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr2PE.ParamLabel = "Marker 2 [OFF]";
            this.mrkr2PE.ParamLabelVal = "Marker 2 [OFF]";
            this.mrkr2PE.Position = 0D;
            this.mrkr2PE.PreceedingString = "";
            this.mrkr2PE.RadioGroupName = null;
            this.mrkr2PE.RadioSelected = false;
            this.mrkr2PE.Rollover = false;
            this.mrkr2PE.ShowChecked = false;
            this.mrkr2PE.ShowHasSubMenu = false;
            this.mrkr2PE.ShowRadio = true;
            this.mrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr2PE.SubMenuName = null;
            this.mrkr2PE.TableName = null;
            this.mrkr2PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr2PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.mrkr2PE.Text = "Marker 2 [OFF]";
            this.mrkr2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr2PE.TrailingString = "";
            this.mrkr2PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr3PE
            // 
            this.mrkr3PE.ActiveItem = false;
            this.mrkr3PE.AutoSize = false;
            this.mrkr3PE.DecimalPlaces = 9;
            this.mrkr3PE.DecimalPlacesStr = "N9";
            this.mrkr3PE.DielectricVal = 1.000649;
            this.mrkr3PE.DNumericVal = 0D;
            this.mrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr3PE.HasAssociatedTable = false;
            this.mrkr3PE.IsActive = false;
            this.mrkr3PE.IsOn = false;
            this.mrkr3PE.LabelTrailingString = "";
            this.mrkr3PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr3PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr3PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr3PE.Name = "mrkr3PE";
            this.mrkr3PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr3PE.ParamLabel = "Marker 3 [OFF]";
            this.mrkr3PE.ParamLabelVal = "Marker 3 [OFF]";
            this.mrkr3PE.Position = 0D;
            this.mrkr3PE.PreceedingString = "";
            this.mrkr3PE.RadioGroupName = null;
            this.mrkr3PE.RadioSelected = false;
            this.mrkr3PE.Rollover = false;
            this.mrkr3PE.ShowChecked = false;
            this.mrkr3PE.ShowHasSubMenu = false;
            this.mrkr3PE.ShowRadio = true;
            this.mrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr3PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr3PE.SubMenuName = null;
            this.mrkr3PE.TableName = null;
            this.mrkr3PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr3PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.mrkr3PE.Text = "Marker 3 [OFF]";
            this.mrkr3PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr3PE.TrailingString = "";
            this.mrkr3PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr4PE
            // 
            this.mrkr4PE.ActiveItem = false;
            this.mrkr4PE.AutoSize = false;
            this.mrkr4PE.DecimalPlaces = 9;
            this.mrkr4PE.DecimalPlacesStr = "N9";
            this.mrkr4PE.DielectricVal = 1.000649;
            this.mrkr4PE.DNumericVal = 0D;
            this.mrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr4PE.HasAssociatedTable = false;
            this.mrkr4PE.IsActive = false;
            this.mrkr4PE.IsOn = false;
            this.mrkr4PE.LabelTrailingString = "";
            this.mrkr4PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr4PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkr4PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkr4PE.Name = "mrkr4PE";
            this.mrkr4PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr4PE.ParamLabel = "Marker 4 [OFF]";
            this.mrkr4PE.ParamLabelVal = "Marker 4 [OFF]";
            this.mrkr4PE.Position = 0D;
            this.mrkr4PE.PreceedingString = "";
            this.mrkr4PE.RadioGroupName = null;
            this.mrkr4PE.RadioSelected = false;
            this.mrkr4PE.Rollover = false;
            this.mrkr4PE.ShowChecked = false;
            this.mrkr4PE.ShowHasSubMenu = false;
            this.mrkr4PE.ShowRadio = true;
            this.mrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr4PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr4PE.SubMenuName = null;
            this.mrkr4PE.TableName = null;
            this.mrkr4PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkr4PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.mrkr4PE.Text = "Marker 4 [OFF]";
            this.mrkr4PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr4PE.TrailingString = "";
            this.mrkr4PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrRefPE
            // 
            this.mrkrRefPE.ActiveItem = false;
            this.mrkrRefPE.AutoSize = false;
            this.mrkrRefPE.DecimalPlaces = 9;
            this.mrkrRefPE.DecimalPlacesStr = "N9";
            this.mrkrRefPE.DielectricVal = 1.000649;
            this.mrkrRefPE.DNumericVal = 0D;
            this.mrkrRefPE.ForeColor = System.Drawing.Color.Black;
            this.mrkrRefPE.HasAssociatedTable = false;
            this.mrkrRefPE.IsActive = false;
            this.mrkrRefPE.IsOn = false;
            this.mrkrRefPE.LabelTrailingString = "";
            this.mrkrRefPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkrRefPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.mrkrRefPE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.mrkrRefPE.Name = "mrkrRefPE";
            this.mrkrRefPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkrRefPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrRefPE.ParamLabel = "Ref. Marker [OFF]";
            this.mrkrRefPE.ParamLabelVal = "Ref. Marker [OFF]";
            this.mrkrRefPE.Position = 0D;
            this.mrkrRefPE.PreceedingString = "";
            this.mrkrRefPE.RadioGroupName = null;
            this.mrkrRefPE.RadioSelected = false;
            this.mrkrRefPE.Rollover = false;
            this.mrkrRefPE.ShowChecked = false;
            this.mrkrRefPE.ShowHasSubMenu = false;
            this.mrkrRefPE.ShowRadio = true;
            this.mrkrRefPE.Size = new System.Drawing.Size(198, 58);
            this.mrkrRefPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkrRefPE.SubMenuName = null;
            this.mrkrRefPE.TableName = null;
            this.mrkrRefPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.mrkrRefPE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.mrkrRefPE.Text = "Ref. Mkr [OFF]";
            this.mrkrRefPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkrRefPE.TrailingString = "";
            this.mrkrRefPE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrRefPESeparator
            // 
            this.mrkrRefPESeparator.Name = "mrkrRefPESeparator";
            this.mrkrRefPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // refMrkr1PE
            // 
            this.refMrkr1PE.ActiveItem = false;
            this.refMrkr1PE.AutoSize = false;
            this.refMrkr1PE.DecimalPlaces = 9;
            this.refMrkr1PE.DecimalPlacesStr = "N9";
            this.refMrkr1PE.DielectricVal = 1.000649;
            this.refMrkr1PE.DNumericVal = 0D;
            this.refMrkr1PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr1PE.HasAssociatedTable = false;
            this.refMrkr1PE.IsActive = false;
            this.refMrkr1PE.IsOn = false;
            this.refMrkr1PE.LabelTrailingString = "";
            this.refMrkr1PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr1PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr1PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr1PE.Name = "refMrkr1PE";
            this.refMrkr1PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr1PE.ParamLabel = "Marker1-Ref [OFF]";
            this.refMrkr1PE.ParamLabelVal = "Marker1-Ref [OFF]";
            this.refMrkr1PE.Position = 0D;
            this.refMrkr1PE.PreceedingString = "";
            this.refMrkr1PE.RadioGroupName = null;
            this.refMrkr1PE.RadioSelected = false;
            this.refMrkr1PE.Rollover = false;
            this.refMrkr1PE.ShowChecked = false;
            this.refMrkr1PE.ShowHasSubMenu = false;
            this.refMrkr1PE.ShowRadio = true;
            this.refMrkr1PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr1PE.SubMenuName = null;
            this.refMrkr1PE.TableName = null;
            this.refMrkr1PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr1PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.refMrkr1PE.Text = "Marker1-Ref [OFF]";
            this.refMrkr1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr1PE.TrailingString = "";
            this.refMrkr1PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr2PE
            // 
            this.refMrkr2PE.ActiveItem = false;
            this.refMrkr2PE.AutoSize = false;
            this.refMrkr2PE.DecimalPlaces = 9;
            this.refMrkr2PE.DecimalPlacesStr = "N9";
            this.refMrkr2PE.DielectricVal = 1.000649;
            this.refMrkr2PE.DNumericVal = 0D;
            this.refMrkr2PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr2PE.HasAssociatedTable = false;
            this.refMrkr2PE.IsActive = false;
            this.refMrkr2PE.IsOn = false;
            this.refMrkr2PE.LabelTrailingString = "";
            this.refMrkr2PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr2PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr2PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr2PE.Name = "refMrkr2PE";
            this.refMrkr2PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr2PE.ParamLabel = "Marker2-Ref [OFF]";
            this.refMrkr2PE.ParamLabelVal = "Marker2-Ref [OFF]";
            this.refMrkr2PE.Position = 0D;
            this.refMrkr2PE.PreceedingString = "";
            this.refMrkr2PE.RadioGroupName = null;
            this.refMrkr2PE.RadioSelected = false;
            this.refMrkr2PE.Rollover = false;
            this.refMrkr2PE.ShowChecked = false;
            this.refMrkr2PE.ShowHasSubMenu = false;
            this.refMrkr2PE.ShowRadio = true;
            this.refMrkr2PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr2PE.SubMenuName = null;
            this.refMrkr2PE.TableName = null;
            this.refMrkr2PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr2PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.refMrkr2PE.Text = "Marker2-Ref [OFF]";
            this.refMrkr2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr2PE.TrailingString = "";
            this.refMrkr2PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr3PE
            // 
            this.refMrkr3PE.ActiveItem = false;
            this.refMrkr3PE.AutoSize = false;
            this.refMrkr3PE.DecimalPlaces = 9;
            this.refMrkr3PE.DecimalPlacesStr = "N9";
            this.refMrkr3PE.DielectricVal = 1.000649;
            this.refMrkr3PE.DNumericVal = 0D;
            this.refMrkr3PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr3PE.HasAssociatedTable = false;
            this.refMrkr3PE.IsActive = false;
            this.refMrkr3PE.IsOn = false;
            this.refMrkr3PE.LabelTrailingString = "";
            this.refMrkr3PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr3PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr3PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr3PE.Name = "refMrkr3PE";
            this.refMrkr3PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr3PE.ParamLabel = "Marker3-Ref [OFF]";
            this.refMrkr3PE.ParamLabelVal = "Marker3-Ref [OFF]";
            this.refMrkr3PE.Position = 0D;
            this.refMrkr3PE.PreceedingString = "";
            this.refMrkr3PE.RadioGroupName = null;
            this.refMrkr3PE.RadioSelected = false;
            this.refMrkr3PE.Rollover = false;
            this.refMrkr3PE.ShowChecked = false;
            this.refMrkr3PE.ShowHasSubMenu = false;
            this.refMrkr3PE.ShowRadio = true;
            this.refMrkr3PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr3PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr3PE.SubMenuName = null;
            this.refMrkr3PE.TableName = null;
            this.refMrkr3PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr3PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.refMrkr3PE.Text = "Marker3-Ref [OFF]";
            this.refMrkr3PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr3PE.TrailingString = "";
            this.refMrkr3PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr4PE
            // 
            this.refMrkr4PE.ActiveItem = false;
            this.refMrkr4PE.AutoSize = false;
            this.refMrkr4PE.DecimalPlaces = 9;
            this.refMrkr4PE.DecimalPlacesStr = "N9";
            this.refMrkr4PE.DielectricVal = 1.000649;
            this.refMrkr4PE.DNumericVal = 0D;
            this.refMrkr4PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr4PE.HasAssociatedTable = false;
            this.refMrkr4PE.IsActive = false;
            this.refMrkr4PE.IsOn = false;
            this.refMrkr4PE.LabelTrailingString = "";
            this.refMrkr4PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr4PE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.refMrkr4PE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.refMrkr4PE.Name = "refMrkr4PE";
            this.refMrkr4PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr4PE.ParamLabel = "Marker4-Ref [OFF]";
            this.refMrkr4PE.ParamLabelVal = "Marker4-Ref [OFF]";
            this.refMrkr4PE.Position = 0D;
            this.refMrkr4PE.PreceedingString = "";
            this.refMrkr4PE.RadioGroupName = null;
            this.refMrkr4PE.RadioSelected = false;
            this.refMrkr4PE.Rollover = false;
            this.refMrkr4PE.ShowChecked = false;
            this.refMrkr4PE.ShowHasSubMenu = false;
            this.refMrkr4PE.ShowRadio = true;
            this.refMrkr4PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr4PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr4PE.SubMenuName = null;
            this.refMrkr4PE.TableName = null;
            this.refMrkr4PE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.refMrkr4PE.TerminatorType = Terminator.TerminatorType.Frequency;
            this.refMrkr4PE.Text = "Marker4-Ref [OFF]";
            this.refMrkr4PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr4PE.TrailingString = "";
            this.refMrkr4PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrsGrpSeparator
            // 
            this.mrkrsGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.mrkrsGrpSeparator.Name = "mrkrsGrpSeparator";
            this.mrkrsGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mrkrSearchSub
            // 
            this.mrkrSearchSub.ActiveItem = false;
            this.mrkrSearchSub.AutoSize = false;
            this.mrkrSearchSub.HasAssociatedTable = false;
            this.mrkrSearchSub.Name = "mrkrSearchSub";
            this.mrkrSearchSub.NeedRedraw = true;
            this.mrkrSearchSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrSearchSub.ParamLabel = "Marker Search";
            this.mrkrSearchSub.RadioGroupName = null;
            this.mrkrSearchSub.RadioSelected = false;
            this.mrkrSearchSub.Rollover = false;
            this.mrkrSearchSub.ShowChecked = false;
            this.mrkrSearchSub.ShowHasSubMenu = true;
            this.mrkrSearchSub.ShowRadio = true;
            this.mrkrSearchSub.Size = new System.Drawing.Size(198, 58);
            this.mrkrSearchSub.SubMenuName = "MarkerSearchMenu";
            this.mrkrSearchSub.TableName = null;
            this.mrkrSearchSub.Text = "subRMenuItem1";
            this.mrkrSearchSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkrSearchSubSeparator
            // 
            this.mrkrSearchSubSeparator.Name = "mrkrSearchSubSeparator";
            this.mrkrSearchSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // markerFuncSub
            // 
            this.markerFuncSub.ActiveItem = false;
            this.markerFuncSub.AutoSize = false;
            this.markerFuncSub.HasAssociatedTable = false;
            this.markerFuncSub.Name = "markerFuncSub";
            this.markerFuncSub.NeedRedraw = true;
            this.markerFuncSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerFuncSub.ParamLabel = "Marker Functions";
            this.markerFuncSub.RadioGroupName = null;
            this.markerFuncSub.RadioSelected = false;
            this.markerFuncSub.Rollover = false;
            this.markerFuncSub.ShowChecked = false;
            this.markerFuncSub.ShowHasSubMenu = true;
            this.markerFuncSub.ShowRadio = true;
            this.markerFuncSub.Size = new System.Drawing.Size(198, 58);
            this.markerFuncSub.SubMenuName = "MarkerFunctionMenu";
            this.markerFuncSub.TableName = null;
            this.markerFuncSub.Text = "subRMenuItem1";
            this.markerFuncSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // markerFuncSubSeparator
            // 
            this.markerFuncSubSeparator.Name = "markerFuncSubSeparator";
            this.markerFuncSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MarkerMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Marker;
            this.MenuName = "MarkerMenu";
            this.Name = "MarkerMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [1]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripSeparator mrkr1PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr2PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr3PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr4PESeparator;
        private SubRMenuItem moreMarkerSub;
        private System.Windows.Forms.ToolStripSeparator moreMarkerSubSeparator;
        private GroupSeparator mrkrGrpSeparator;
        private SubRMenuItem mrkrSetupSub;
        private System.Windows.Forms.ToolStripSeparator mrkrSetupSubSeparator;
        private MarkerRMenuItem mrkr1PE;
        private MarkerRMenuItem mrkr2PE;
        private MarkerRMenuItem mrkr3PE;
        private MarkerRMenuItem mrkr4PE;
        private MarkerRMenuItem mrkrRefPE;
        private System.Windows.Forms.ToolStripSeparator mrkrRefPESeparator;
        private MarkerRMenuItem refMrkr1PE;
        private MarkerRMenuItem refMrkr2PE;
        private MarkerRMenuItem refMrkr3PE;
        private MarkerRMenuItem refMrkr4PE;
        private GroupSeparator mrkrsGrpSeparator;
        private SubRMenuItem mrkrSearchSub;
        private System.Windows.Forms.ToolStripSeparator mrkrSearchSubSeparator;
        private SubRMenuItem markerFuncSub;
        private System.Windows.Forms.ToolStripSeparator markerFuncSubSeparator;
    }
}
