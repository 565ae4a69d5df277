/*
 * Provides the advanced noise figure settings menu. InitializeComponent builds the menu items, and
 * the constructor sets their starting enabled and visible state. updateLocalVariables rebuilds
 * that state from the active noise figure, its device characterization and the noise figure
 * collection, and picks a layout from which of the two noise figure option flags is on. Clicks on
 * toggles and recall items write back into those objects and set SendCommit. SubscribeEvents
 * attaches handlers to change events from the same objects, and those handlers call
 * updateLocalVariables or UpdateReceiverChannel so the menu follows changes made elsewhere.
 */
namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    using System;
    using System.Windows.Forms;

    using SolriFen.Globals;

    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.VNAException;

    /// <summary>
    /// Noise Figure Advanced Setup Menu
    /// </summary>
    public class NoiseFigureAdvancedMenu : BaseMenuControl
    {
        #region Components

        /// <summary>
        /// the component designer private variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Fields

        private NumericRMenuItem LossBeforeDutPE;
        private System.Windows.Forms.ToolStripSeparator LossBeforeDutSeperator;
        private NumericRMenuItem LossAfterDutPE;
        private System.Windows.Forms.ToolStripSeparator LossAfterDutSeperator;
        private System.Windows.Forms.ToolStripSeparator NoiseReceiverChannelSeparator;
        private ToggleRMenuItem NoiseCalInterpolationTO;
        private System.Windows.Forms.ToolStripSeparator NoiseCalInterpolationSeparator;
        private System.Windows.Forms.OpenFileDialog getRecallNetworkExtractionFileDialog = null;
        /// <summary>
        /// Last S2P paths picked for de-embedding and embedding. GetNetworkExtraction clears each
        /// one before its prompt and fills it by reference.
        /// NoiseFigure_UpdateNetworkPathChangeEvent refreshes them from the noise figure.
        /// </summary>
        private string NWPathDeEmbed = string.Empty;
        private string NWPathEmbed = string.Empty;
        private System.Windows.Forms.OpenFileDialog getRecieverCalOffsetFileDialog = null;
      
        /// <summary>
        /// Its text is a receiver name chosen by GetAppropriateReceiverLabel, and it opens its own
        /// submenu; this class only sets its text and enabled state.
        /// </summary>
        private SelectionRMenuItem NoiseFigureReceiverChannelSelect;
        private SubRMenuItem RcvrCalOffset;
        private System.Windows.Forms.ToolStripSeparator RcvrCalOffsetSeparator;
        /// <summary>
        /// Shown only in the layout where the embed and de-embed toggles and recall items are
        /// hidden. Its click opens a dialog instead of changing a value here.
        /// </summary>
        private SubRMenuItem NWExtraction;
        private System.Windows.Forms.ToolStripSeparator NWExtractionSeparator;
        private ToggleRMenuItem NetworkExtractionTO;
        private System.Windows.Forms.ToolStripSeparator NetworkExtractionTOSeparator;
        private SubRMenuItem RecallNetworkExtraction;
        private System.Windows.Forms.ToolStripSeparator RecallNetworkExtractionSeparator;
        private ToggleRMenuItem NetworkExtractionEmbedTO;
        private System.Windows.Forms.ToolStripSeparator NetworkExtractionEmbedSeparator;
        private SubRMenuItem RecallNetworkExtractionEmbedFile;
        private System.Windows.Forms.ToolStripSeparator RecallNwExtractionEmbedFileSeparator;
        /// <summary>
        /// The first selection reads Insertion and stands for NoiseFigureGainType.User. The second
        /// reads Available and is written back as Setup; see GainType and UserGainTypeTO_Click.
        /// </summary>
        private ToggleRMenuItem UserGainTypeTO;
        private System.Windows.Forms.ToolStripSeparator UserGainTypeTOSeparator;
        /// <summary>
        /// Receiver Channel enum value
        /// </summary>
        private MTEnum.DiffNoiseFigureRcvrChannelEnum currentReceiverChannel;
        
       

        #endregion Fields 

        #region Methods


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed
        /// resources should be disposed; otherwise, 
        /// false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources in components are released only when called with disposing true;
            // the base class then releases its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates every item, sets its labels, ranges and toggle texts, and adds the items to
        /// rMenuStrip. The AddRange order is the on-screen order, so UserGainTypeTO appears between
        /// the interpolation toggle and the receiver cal offset item. Layout is suspended on the
        /// strip, the panel and the control while items are added, and resumed at the end. Both
        /// loss items allow -100 to 100 dB with one decimal place: the minimum uses the same 100 as
        /// the maximum, with the sign bit set in the last element of the decimal bits array.
        /// </summary>
        private void InitializeComponent()
        {
            this.LossBeforeDutPE = new NumericRMenuItem();
            this.LossBeforeDutSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.LossAfterDutPE = new NumericRMenuItem();
            this.LossAfterDutSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.NoiseReceiverChannelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NoiseCalInterpolationTO = new ToggleRMenuItem();
            this.NoiseCalInterpolationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NoiseFigureReceiverChannelSelect = new SelectionRMenuItem();
            this.RcvrCalOffset = new SubRMenuItem();
            this.RcvrCalOffsetSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NWExtraction = new SubRMenuItem();
            this.NetworkExtractionTO = new ToggleRMenuItem();
            this.NWExtractionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NetworkExtractionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.RecallNetworkExtraction = new SubRMenuItem();
            this.RecallNetworkExtractionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NetworkExtractionEmbedTO = new ToggleRMenuItem();
            this.NetworkExtractionEmbedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.RecallNetworkExtractionEmbedFile = new SubRMenuItem();
            this.RecallNwExtractionEmbedFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.UserGainTypeTO = new ToggleRMenuItem();
            this.UserGainTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NF Advanced";
            this.menuTitleStrip.Size = new System.Drawing.Size(210, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LossBeforeDutPE,
            this.LossBeforeDutSeperator,
            this.LossAfterDutPE,
            this.LossAfterDutSeperator,
            this.NoiseFigureReceiverChannelSelect,
            this.NoiseReceiverChannelSeparator,
            this.NoiseCalInterpolationTO,
            this.NoiseCalInterpolationSeparator,
            this.UserGainTypeTO,
            this.UserGainTypeTOSeparator,
            this.RcvrCalOffset,
            this.RcvrCalOffsetSeparator,
            this.NWExtraction,
            this.NWExtractionSeparator,
            this.NetworkExtractionTO,
            this.NetworkExtractionTOSeparator,
            this.RecallNetworkExtraction,
            this.RecallNetworkExtractionSeparator,
            this.NetworkExtractionEmbedTO,
            this.NetworkExtractionEmbedSeparator,
            this.RecallNetworkExtractionEmbedFile,
            this.RecallNwExtractionEmbedFileSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(193, 739);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(210, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(210, 558);
            // 
            // LossBeforeDutPE
            // 
            this.LossBeforeDutPE.ActiveItem = false;
            this.LossBeforeDutPE.AutoSize = false;
            this.LossBeforeDutPE.DecimalPlaces = 1;
            this.LossBeforeDutPE.DecimalPlacesStr = "N1";
            this.LossBeforeDutPE.DielectricVal = 1.00064899244926D;
            this.LossBeforeDutPE.DNumericVal = 0;
            this.LossBeforeDutPE.HasAssociatedTable = false;
            this.LossBeforeDutPE.LabelTrailingString = "";
            this.LossBeforeDutPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.LossBeforeDutPE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.LossBeforeDutPE.MinimumVal = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.LossBeforeDutPE.Name = "LossBeforeDutPE";
            this.LossBeforeDutPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LossBeforeDutPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LossBeforeDutPE.ParamLabel = "Loss Before DUT";
            this.LossBeforeDutPE.ParamLabelVal = "Loss Before DUT";
            this.LossBeforeDutPE.PreceedingString = "";
            this.LossBeforeDutPE.RadioGroupName = null;
            this.LossBeforeDutPE.RadioSelected = false;
            this.LossBeforeDutPE.Rollover = false;
            this.LossBeforeDutPE.ShowChecked = false;
            this.LossBeforeDutPE.ShowHasSubMenu = false;
            this.LossBeforeDutPE.ShowRadio = true;
            this.LossBeforeDutPE.Size = new System.Drawing.Size(198, 58);
            this.LossBeforeDutPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LossBeforeDutPE.SubMenuName = null;
            this.LossBeforeDutPE.TableName = null;
            this.LossBeforeDutPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Dec;
            this.LossBeforeDutPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;
            this.LossBeforeDutPE.Text = "Loss Before DUT";
            this.LossBeforeDutPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.LossBeforeDutPE.TrailingString = "";
            // 
            // LossBeforeDutSeperator
            // 
            this.LossBeforeDutSeperator.Name = "LossBeforeDutSeperator";
            this.LossBeforeDutSeperator.Size = new System.Drawing.Size(191, 6);
            // 
            // LossAfterDutPE
            // 
            this.LossAfterDutPE.ActiveItem = false;
            this.LossAfterDutPE.AutoSize = false;
            this.LossAfterDutPE.DecimalPlaces = 1;
            this.LossAfterDutPE.DecimalPlacesStr = "N1";
            this.LossAfterDutPE.DielectricVal = 1.00064899244926D;
            this.LossAfterDutPE.DNumericVal = 0;
            this.LossAfterDutPE.HasAssociatedTable = false;
            this.LossAfterDutPE.LabelTrailingString = "";
            this.LossAfterDutPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.LossAfterDutPE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.LossAfterDutPE.MinimumVal = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.LossAfterDutPE.Name = "LossAfterDutPE";
            this.LossAfterDutPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LossAfterDutPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LossAfterDutPE.ParamLabel = "Loss After DUT";
            this.LossAfterDutPE.ParamLabelVal = "Loss After DUT";
            this.LossAfterDutPE.PreceedingString = "";
            this.LossAfterDutPE.RadioGroupName = null;
            this.LossAfterDutPE.RadioSelected = false;
            this.LossAfterDutPE.Rollover = false;
            this.LossAfterDutPE.ShowChecked = false;
            this.LossAfterDutPE.ShowHasSubMenu = false;
            this.LossAfterDutPE.ShowRadio = true;
            this.LossAfterDutPE.Size = new System.Drawing.Size(198, 58);
            this.LossAfterDutPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.LossAfterDutPE.SubMenuName = null;
            this.LossAfterDutPE.TableName = null;
            this.LossAfterDutPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Dec;
            this.LossAfterDutPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;
            this.LossAfterDutPE.Text = "Loss After DUT";
            this.LossAfterDutPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.LossAfterDutPE.TrailingString = "";
            // 
            // LossAfterDutSeperator
            // 
            this.LossAfterDutSeperator.Name = "LossAfterDutSeperator";
            this.LossAfterDutSeperator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseReceiverChannelSeparator
            // 
            this.NoiseReceiverChannelSeparator.Name = "NoiseReceiverChannelSeparator";
            this.NoiseReceiverChannelSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseCalInterpolationTO
            // 
            this.NoiseCalInterpolationTO.ActiveItem = false;
            this.NoiseCalInterpolationTO.AutoSize = false;
            this.NoiseCalInterpolationTO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoiseCalInterpolationTO.HasAssociatedTable = false;
            this.NoiseCalInterpolationTO.Name = "NoiseCalInterpolationTO";
            this.NoiseCalInterpolationTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NoiseCalInterpolationTO.ParamLabel = "Inter/Extrapolation";
            this.NoiseCalInterpolationTO.RadioGroupName = null;
            this.NoiseCalInterpolationTO.RadioSelected = false;
            this.NoiseCalInterpolationTO.Rollover = false;
            this.NoiseCalInterpolationTO.ShowChecked = false;
            this.NoiseCalInterpolationTO.ShowHasSubMenu = false;
            this.NoiseCalInterpolationTO.ShowRadio = true;
            this.NoiseCalInterpolationTO.Size = new System.Drawing.Size(198, 58);
            this.NoiseCalInterpolationTO.SubMenuName = null;
            this.NoiseCalInterpolationTO.TableName = null;
            this.NoiseCalInterpolationTO.Text = "Inter/Extrapolation";
            this.NoiseCalInterpolationTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NoiseCalInterpolationTO.ToggleSel1 = "OFF";
            this.NoiseCalInterpolationTO.ToggleSel2 = "ON";
            this.NoiseCalInterpolationTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.NoiseCalInterpolationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            // 
            // NoiseCalInterpolationSeparator
            // 
            this.NoiseCalInterpolationSeparator.Name = "NoiseCalInterpolationSeparator";
            this.NoiseCalInterpolationSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseFigureReceiverChannelSelect
            // 
            this.NoiseFigureReceiverChannelSelect.ActiveItem = false;
            this.NoiseFigureReceiverChannelSelect.AutoSize = false;
            this.NoiseFigureReceiverChannelSelect.HasAssociatedTable = false;
            this.NoiseFigureReceiverChannelSelect.Name = "NoiseFigureReceiverChannelSelect";
            this.NoiseFigureReceiverChannelSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NoiseFigureReceiverChannelSelect.ParamLabel = "Receiver Channel";
            this.NoiseFigureReceiverChannelSelect.RadioGroupName = null;
            this.NoiseFigureReceiverChannelSelect.RadioSelected = false;
            this.NoiseFigureReceiverChannelSelect.Rollover = false;
            this.NoiseFigureReceiverChannelSelect.Selection = "B2";
            this.NoiseFigureReceiverChannelSelect.ShowChecked = false;
            this.NoiseFigureReceiverChannelSelect.ShowHasSubMenu = true;
            this.NoiseFigureReceiverChannelSelect.ShowRadio = true;
            this.NoiseFigureReceiverChannelSelect.Size = new System.Drawing.Size(198, 58);
            this.NoiseFigureReceiverChannelSelect.SubMenuName = "NoiseFigureReceiverChannelMenu";
            this.NoiseFigureReceiverChannelSelect.TableName = null;
            this.NoiseFigureReceiverChannelSelect.Text = "Receiver Channel";
            this.NoiseFigureReceiverChannelSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RcvrCalOffset
            // 
            this.RcvrCalOffset.ActiveItem = false;
            this.RcvrCalOffset.AutoSize = false;
            this.RcvrCalOffset.HasAssociatedTable = false;
            this.RcvrCalOffset.Name = "RcvrCalOffset";
            this.RcvrCalOffset.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RcvrCalOffset.ParamLabel = "Receiver Cal Offset";
            this.RcvrCalOffset.RadioGroupName = null;
            this.RcvrCalOffset.RadioSelected = false;
            this.RcvrCalOffset.Rollover = false;
            this.RcvrCalOffset.ShowChecked = false;
            this.RcvrCalOffset.ShowHasSubMenu = true;
            this.RcvrCalOffset.ShowRadio = true;
            this.RcvrCalOffset.Size = new System.Drawing.Size(198, 58);
            this.RcvrCalOffset.SubMenuName = "DiffNFRcvrCalOffsetMenu";
            this.RcvrCalOffset.TableName = null;
            this.RcvrCalOffset.Text = "Receiver Cal Offset";
            this.RcvrCalOffset.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RcvrCalOffsetSeparator
            // 
            this.RcvrCalOffsetSeparator.Name = "RcvrCalOffsetSeparator";
            this.RcvrCalOffsetSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NWExtraction
            // 
            this.NWExtraction.ActiveItem = false;
            this.NWExtraction.AutoSize = false;
            this.NWExtraction.HasAssociatedTable = false;
            this.NWExtraction.Name = "NWExtraction";
            this.NWExtraction.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NWExtraction.ParamLabel = "NW Extraction \nEmbed/De-embed";
            this.NWExtraction.RadioGroupName = null;
            this.NWExtraction.RadioSelected = false;
            this.NWExtraction.Rollover = false;
            this.NWExtraction.ShowChecked = false;
            this.NWExtraction.ShowHasSubMenu = false;
            this.NWExtraction.ShowRadio = true;
            this.NWExtraction.Size = new System.Drawing.Size(198, 58);
            this.NWExtraction.SubMenuName = null;
            this.NWExtraction.TableName = null;
            this.NWExtraction.Text = "NW Extraction \nEmbed/De-embed";
            this.NWExtraction.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NWExtraction.Click += new System.EventHandler(this.NWExtraction_Click);
            // 
            // NetworkExtractionTO
            // 
            this.NetworkExtractionTO.ActiveItem = false;
            this.NetworkExtractionTO.AutoSize = false;
            this.NetworkExtractionTO.HasAssociatedTable = false;
            this.NetworkExtractionTO.Name = "NetworkExtractionTO";
            this.NetworkExtractionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NetworkExtractionTO.ParamLabel = "NW Extract.-De-embed";
            this.NetworkExtractionTO.RadioGroupName = null;
            this.NetworkExtractionTO.RadioSelected = false;
            this.NetworkExtractionTO.Rollover = false;
            this.NetworkExtractionTO.ShowChecked = false;
            this.NetworkExtractionTO.ShowHasSubMenu = false;
            this.NetworkExtractionTO.ShowRadio = true;
            this.NetworkExtractionTO.Size = new System.Drawing.Size(198, 58);
            this.NetworkExtractionTO.SubMenuName = null;
            this.NetworkExtractionTO.TableName = null;
            this.NetworkExtractionTO.Text = "NW Extract.-De-embed";
            this.NetworkExtractionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NetworkExtractionTO.ToggleSel1 = "OFF";
            this.NetworkExtractionTO.ToggleSel2 = "ON";
            this.NetworkExtractionTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.NetworkExtractionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.NetworkExtractionTO.Click += new System.EventHandler(this.ExtractNetworkTO_Click);
            // 
            // NWExtractionSeparator
            // 
            this.NWExtractionSeparator.Name = "NWExtractionSeparator";
            this.NWExtractionSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NetworkExtractionTOSeparator
            // 
            this.NetworkExtractionTOSeparator.Name = "NetworkExtractionTOSeparator";
            this.NetworkExtractionTOSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // RecallNetworkExtraction
            // 
            this.RecallNetworkExtraction.ActiveItem = false;
            this.RecallNetworkExtraction.AutoSize = false;
            this.RecallNetworkExtraction.HasAssociatedTable = false;
            this.RecallNetworkExtraction.Name = "RecallNetworkExtraction";
            this.RecallNetworkExtraction.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RecallNetworkExtraction.ParamLabel = "Recall NW Extract. \n- De-embed";
            this.RecallNetworkExtraction.RadioGroupName = null;
            this.RecallNetworkExtraction.RadioSelected = false;
            this.RecallNetworkExtraction.Rollover = false;
            this.RecallNetworkExtraction.ShowChecked = false;
            this.RecallNetworkExtraction.ShowHasSubMenu = false;
            this.RecallNetworkExtraction.ShowRadio = true;
            this.RecallNetworkExtraction.Size = new System.Drawing.Size(198, 58);
            this.RecallNetworkExtraction.SubMenuName = null;
            this.RecallNetworkExtraction.TableName = null;
            this.RecallNetworkExtraction.Text = "Recall NW Extract. \n- De-embed";
            this.RecallNetworkExtraction.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RecallNetworkExtractionSeparator
            // 
            this.RecallNetworkExtractionSeparator.Name = "RecallNetworkExtractionSeparator";
            this.RecallNetworkExtractionSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NetworkExtractionEmbedTO
            // 
            this.NetworkExtractionEmbedTO.ActiveItem = false;
            this.NetworkExtractionEmbedTO.AutoSize = false;
            this.NetworkExtractionEmbedTO.HasAssociatedTable = false;
            this.NetworkExtractionEmbedTO.Name = "NetworkExtractionEmbedTO";
            this.NetworkExtractionEmbedTO.NeedRedraw = true;
            this.NetworkExtractionEmbedTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NetworkExtractionEmbedTO.ParamLabel = "NW Extract.-Embed";
            this.NetworkExtractionEmbedTO.RadioGroupName = null;
            this.NetworkExtractionEmbedTO.RadioSelected = false;
            this.NetworkExtractionEmbedTO.Rollover = true;
            this.NetworkExtractionEmbedTO.ShowChecked = false;
            this.NetworkExtractionEmbedTO.ShowHasSubMenu = false;
            this.NetworkExtractionEmbedTO.ShowRadio = true;
            this.NetworkExtractionEmbedTO.Size = new System.Drawing.Size(198, 58);
            this.NetworkExtractionEmbedTO.SubMenuName = null;
            this.NetworkExtractionEmbedTO.TableName = null;
            this.NetworkExtractionEmbedTO.Text = "NW Extract.-Embed";
            this.NetworkExtractionEmbedTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NetworkExtractionEmbedTO.ToggleSel1 = "OFF";
            this.NetworkExtractionEmbedTO.ToggleSel2 = "ON";
            this.NetworkExtractionEmbedTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.NetworkExtractionEmbedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.NetworkExtractionEmbedTO.Click += new System.EventHandler(this.NetworkExtractionEmbedTO_Click);
            // 
            // NetworkExtractionEmbedSeparator
            // 
            this.NetworkExtractionEmbedSeparator.Name = "NetworkExtractionEmbedSeparator";
            this.NetworkExtractionEmbedSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // RecallNetworkExtractionEmbedFile
            // 
            this.RecallNetworkExtractionEmbedFile.ActiveItem = false;
            this.RecallNetworkExtractionEmbedFile.AutoSize = false;
            this.RecallNetworkExtractionEmbedFile.HasAssociatedTable = false;
            this.RecallNetworkExtractionEmbedFile.Name = "RecallNetworkExtractionEmbedFile";
            this.RecallNetworkExtractionEmbedFile.NeedRedraw = true;
            this.RecallNetworkExtractionEmbedFile.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RecallNetworkExtractionEmbedFile.ParamLabel = "Recall NW Extract. \n- Embed File";
            this.RecallNetworkExtractionEmbedFile.RadioGroupName = null;
            this.RecallNetworkExtractionEmbedFile.RadioSelected = false;
            this.RecallNetworkExtractionEmbedFile.Rollover = false;
            this.RecallNetworkExtractionEmbedFile.ShowChecked = false;
            this.RecallNetworkExtractionEmbedFile.ShowHasSubMenu = false;
            this.RecallNetworkExtractionEmbedFile.ShowRadio = true;
            this.RecallNetworkExtractionEmbedFile.Size = new System.Drawing.Size(198, 58);
            this.RecallNetworkExtractionEmbedFile.SubMenuName = null;
            this.RecallNetworkExtractionEmbedFile.TableName = null;
            this.RecallNetworkExtractionEmbedFile.Text = "subRMenuItem1";
            this.RecallNetworkExtractionEmbedFile.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RecallNwExtractionEmbedFileSeparator
            // 
            this.RecallNwExtractionEmbedFileSeparator.Name = "RecallNwExtractionEmbedFileSeparator";
            this.RecallNwExtractionEmbedFileSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // UserGainTypeTO
            // 
            this.UserGainTypeTO.ActiveItem = false;
            this.UserGainTypeTO.AutoSize = false;
            this.UserGainTypeTO.HasAssociatedTable = false;
            this.UserGainTypeTO.Name = "UserGainTypeTO";
            this.UserGainTypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.UserGainTypeTO.ParamLabel = "Gain Type";
            this.UserGainTypeTO.RadioGroupName = null;
            this.UserGainTypeTO.RadioSelected = false;
            this.UserGainTypeTO.Rollover = false;
            this.UserGainTypeTO.ShowChecked = false;
            this.UserGainTypeTO.ShowHasSubMenu = false;
            this.UserGainTypeTO.ShowRadio = true;
            this.UserGainTypeTO.Size = new System.Drawing.Size(198, 58);
            this.UserGainTypeTO.SubMenuName = null;
            this.UserGainTypeTO.TableName = null;
            this.UserGainTypeTO.Text = "Gain Type";
            this.UserGainTypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.UserGainTypeTO.ToggleSel1 = "Insertion";
            this.UserGainTypeTO.ToggleSel2 = "Available";
            this.UserGainTypeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.UserGainTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.UserGainTypeTO.Click += new System.EventHandler(this.UserGainTypeTO_Click);
            // 
            // UserGainTypeTOSeparator
            // 
            this.UserGainTypeTOSeparator.Name = "UserGainTypeTOSeparator";
            this.UserGainTypeTOSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseFigureAdvancedMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "NoiseFigureAdvancedMenu";
            this.Size = new System.Drawing.Size(212, 634);
            this.Title = "NF Advanced";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Create Menu
        /// </summary>
        public NoiseFigureAdvancedMenu()
        {
            // Designer setup runs first so that every item exists before the starting state below
            // is applied.
            InitializeComponent();

            // Both loss items start at 0.0 and are hidden from the start.
            this.LossBeforeDutPE.DNumericVal = 0.0;
            this.LossAfterDutPE.DNumericVal = 0.0;
            // Stays disabled until updateLocalVariables runs; only its DifferentialNoiseFigure_048
            // branch enables this item.
            NoiseFigureReceiverChannelSelect.Enabled = false;
           
            this.LossBeforeDutPE.Visible = false;
            this.LossBeforeDutSeperator.Visible = false;
            this.LossAfterDutPE.Visible = false;
            this.LossAfterDutSeperator.Visible = false;
            
            this.NoiseReceiverChannelSeparator.Visible = true;

            this.NoiseCalInterpolationTO.Enabled = false;
            this.NoiseCalInterpolationSeparator.Visible = true;

            
            this.RecallNetworkExtraction.Visible = true;
            this.RecallNetworkExtractionSeparator.Visible = true;

            this.NetworkExtractionTO.Visible = true;
            // Both on/off toggles start disabled. updateLocalVariables enables each one only when
            // the noise figure reports a valid file path for it.
            this.NetworkExtractionTO.Enabled = false;
            this.NetworkExtractionTOSeparator.Visible = true;

            this.RecallNetworkExtractionEmbedFile.Visible = true;
            this.RecallNwExtractionEmbedFileSeparator.Visible = true;

            this.NetworkExtractionEmbedTO.Visible = true;
            this.NetworkExtractionEmbedTO.Enabled = false;
            this.NetworkExtractionEmbedSeparator.Visible = true;

            getRecieverCalOffsetFileDialog = new System.Windows.Forms.OpenFileDialog();
            getRecallNetworkExtractionFileDialog = new System.Windows.Forms.OpenFileDialog();
            
        }

        private static string lastDirectory = null;

        /// <summary>
        /// Built on each read by appending the Data subfolder to the default data path.
        /// GetNetworkExtraction passes it to HelperClass.GetRecallPathName as the data folder
        /// argument.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }

        /// <summary>
        /// Handle Sub click events.
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // RecallNetworkExtraction asks for a de-embed file (false) and
            // RecallNetworkExtractionEmbedFile for an embed file (true). Every item, including
            // these two, is then passed on to the base handler.
            if (item == RecallNetworkExtraction)
                GetNetworkExtraction(false);
            else
            if (item == RecallNetworkExtractionEmbedFile)
                GetNetworkExtraction(true);

            base.HandleSubClick(item);
        }
        /// <summary>
        /// Fetched through the active noise figure on every access, so each use works on whichever
        /// noise figure is active at that moment; nothing is cached.
        /// </summary>
        private IAbstractNoiseFigureDeviceChar DeviceCharacterization
        {
            get
            {
                return TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization();
            }
        }
        /// <summary>
        /// The active noise figure, read fresh from the collection on each access like
        /// DeviceCharacterization.
        /// </summary>
        private IAbstractNoiseFigure NoiseFigure
        {
            get
            {
                return TrApp.NoiseFigureCollection.ActiveNoiseFigure;
            }
        }
        /// <summary>
        /// Prompts for an S2P file. When the prompt returns true, it checks the file for warnings,
        /// stores the path on the active noise figure and turns the matching embed or de-embed flag
        /// on. A false result leaves the noise figure untouched. The finally block calls
        /// updateLocalVariables so check marks and toggle states match the model after success,
        /// cancel or error.
        /// </summary>
        private void GetNetworkExtraction(bool bEmbed)
        {
            bool result = false;
            try
            {
                if (bEmbed)
                {
                    // Cleared first, so a cancelled prompt leaves this field empty rather than
                    // holding the previous path.
                    NWPathEmbed = "";
                    result = HelperClass.GetRecallPathName("Select S2P File for Network Embedding",
                        "(S2P Files)(*.s2p)|*.s2p", ref NWPathEmbed, DataPath, "NoiseFigureAdvancedMenu");
                    if (result)
                    {
                        // Runs before the path is stored, so an exception from the check leaves
                        // the noise figure's path and flag unchanged.
                        CheckForWarningsInSnpfile(NWPathEmbed);
                        this.NoiseFigure.StrNoiseFigureEmbedNetworkPath = NWPathEmbed;
                        // Set only after the path is stored, so when the flag turns on here its
                        // file path is already in place.
                        DeviceCharacterization.IsNetworkEmbedOn = true;
                    }
                }
                else
                {
                    NWPathDeEmbed = "";
                    result = HelperClass.GetRecallPathName("Select S2P File for Network DeEmbedding",
                        "(S2P Files)(*.s2p)|*.s2p", ref NWPathDeEmbed, DataPath, "NoiseFigureAdvancedMenu");
                    if (result)
                    {
                        CheckForWarningsInSnpfile(NWPathDeEmbed);
                        this.NoiseFigure.StrNoiseFigureNetworkPath = NWPathDeEmbed;
                        DeviceCharacterization.IsNetworkDeembedOn = true;
                    }
                }


            }
            catch (VNAArgumentException ex)
            {
                // Argument errors are told apart by code. Out-of-range is shown as a
                // frequency-overlap message, M100003013 as an invalid file, and any other code
                // ends without a message.
                if (ex.ErrorCode == ExceptionEnum.VNAArgumentOutOfRangeException)
                {
                    MessageBox.Show(this, "Freq range in S2P file should overlap with the current sweep frequency.",
                                "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (ex.ErrorCode == ExceptionEnum.M100003013)
                    {
                        MessageBox.Show(this, "Invalid S2P file.", "Fail",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            catch (VNASystemException exSys)
            {
                MessageBox.Show(this, exSys.Message);

            }
            catch (Exception ex)
            {
                // Any other exception is only logged; the user sees no message.
                WriteErrorToEventLog("Exception caught in ifPathS2PBrowseBtn_Click of NbyNDlg.cs.", ex);

            }
            finally
            {
                updateLocalVariables();
            }

        }
        /// <summary>
        /// Validates the file through the noise figure only when the collection's DUT configuration
        /// is StandardS2PFile; for any other configuration it returns NoiseFigureOk without
        /// checking. AutoDeviceEmbColOutofRange is treated as a warning: a box says extrapolation
        /// is used, and the status is still returned.
        /// </summary>
        private NoiseFigureErrorEnum CheckForWarningsInSnpfile(string filename)
        {
            NoiseFigureErrorEnum eReturn = NoiseFigureErrorEnum.NoiseFigureOk;
            if (TrApp.NoiseFigureCollection.DiffNFDUTConfig == DiffNoiseFigureDUTConfig.StandardS2PFile)
                eReturn = this.NoiseFigure.IsValidS2PFile(filename);

            if (eReturn == NoiseFigureErrorEnum.AutoDeviceEmbColOutofRange)
            {
                MessageBox.Show(this, "Extrapolation process is used.", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return eReturn;
        }

        /// <summary>
        /// Reads the sender's current ToggleValue. Selection1 (OFF) turns de-embedding off.
        /// Selection2 (ON) first raises NeedToReInterpolateNetwork and then turns de-embedding on,
        /// so the re-interpolation request is already set when the on flag changes. Exceptions are
        /// only written to the console, and SendCommit is set in finally even when the change
        /// throws.
        /// </summary>
        private void ExtractNetworkTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel state = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (state == GUIEnum.ToggleSel.Selection1)
                    DeviceCharacterization.IsNetworkDeembedOn = false;
                else
                {
                    DeviceCharacterization.NeedToReInterpolateNetwork = true;
                    DeviceCharacterization.IsNetworkDeembedOn = true;
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as ExtractNetworkTO_Click, but for the embed flag. OFF clears
        /// IsNetworkEmbedOn; ON sets NeedToReInterpolateNetwork and then IsNetworkEmbedOn.
        /// SendCommit is set in finally either way.
        /// </summary>
        private void NetworkExtractionEmbedTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel state = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (state == GUIEnum.ToggleSel.Selection1)
                    DeviceCharacterization.IsNetworkEmbedOn = false;
                else
                {
                    DeviceCharacterization.NeedToReInterpolateNetwork = true;
                    DeviceCharacterization.IsNetworkEmbedOn = true;
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        private void NetworkExtractionEmbed_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Handle updating local variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // When both option flags are on, this block runs first and the
            // DifferentialNoiseFigure_048 block below overrides it. The network extraction items
            // end up hidden with NWExtraction shown, the gain type toggle is visible, and the
            // receiver item is enabled unless UpdateReceiverChannel finds both receivers.
            if (SystemControl.Configuration.OptionsAvailable.NoiseFigure_041)
            {
                Title = "NF Advanced";
                NoiseFigureReceiverChannelSelect.Enabled = false;
                // Under this option the receiver item is fixed: it is disabled and labelled for
                // Rcvr_Single2. GetAppropriateReceiverLabel turns that into B2, or into Port 4
                // when the external ports test set is on in ModBB.
                NoiseFigureReceiverChannelSelect.Selection = GetAppropriateReceiverLabel(MTEnum.DiffNoiseFigureRcvrChannelEnum.Rcvr_Single2);
                DisplayNWExtractionMenuItems(true);

                // Each toggle's enabled state and its recall item's check mark follow file-path
                // validity. The toggle value is set separately, from the on flag.
                if (this.NoiseFigure.IsValidNetworkFilePathDeEmbed())
                {
                    RecallNetworkExtraction.ShowChecked = true;
                    NetworkExtractionTO.Enabled = true;
                }
                else
                {
                    RecallNetworkExtraction.ShowChecked = false;
                    NetworkExtractionTO.Enabled = false;
                }

                if (DeviceCharacterization.IsNetworkDeembedOn)
                {
                    NetworkExtractionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    NetworkExtractionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }

                if (this.NoiseFigure.IsValidNetworkFilePathEmbed())
                {
                    RecallNetworkExtractionEmbedFile.ShowChecked = true;
                    NetworkExtractionEmbedTO.Enabled = true;
                }
                else
                {
                    RecallNetworkExtractionEmbedFile.ShowChecked = false;
                    NetworkExtractionEmbedTO.Enabled = false;
                }

                if (DeviceCharacterization.IsNetworkEmbedOn)
                {
                    NetworkExtractionEmbedTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    NetworkExtractionEmbedTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }

                SetVisibleGainType(false);
            }
            if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                Title = "NF Advanced";
                NoiseFigureReceiverChannelSelect.Enabled = true;

                // Reads the receiver channel from the device characterization. For both receivers
                // it also retitles the menu and disables the item that was just enabled.
                UpdateReceiverChannel();

                DisplayNWExtractionMenuItems(false);

                SetVisibleGainType(true);
                // Assigning the property also moves UserGainTypeTO to match the collection's gain
                // type.
                GainType = TrApp.NoiseFigureCollection.GainType;
            }
            // The base refresh runs last, after this menu's items are set.
            base.updateLocalVariables();
        }

        private void SetVisibleGainType(bool visible)
        {
            UserGainTypeTO.Visible = visible;
            UserGainTypeTOSeparator.Visible = visible;
        }

        /// <summary>
        /// Subscribe events.
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes or unsubscribes first, in both directions.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Handlers are attached only when the menu applies to ExternalMode; otherwise the
                // menu unsubscribes and switches to the application menu. updateLocalVariables is
                // called after attaching so the items show the current model state before any
                // change event arrives.
                if (IsMenuApplicable(ApplicationMeasurementEnum.ExternalMode))
                {
                    DeviceCharacterization.IsNetworkDeembedOnChangeEvent += new EventHandler<OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkDeembedOnChangeEvent);
                    DeviceCharacterization.IsNetworkEmbedOnChangeEvent += new EventHandler<OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkEmbedOnChangeEvent);
                    this.NoiseFigure.UpdateNetworkPathChangeEvent += new EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>(NoiseFigure_UpdateNetworkPathChangeEvent);
                    DeviceCharacterization.ReceiverChannelEvent += new EventHandler<OneParamEventArg<DiffNoiseFigureRcvrChannelEnum>>(DeviceCharacterization_ReceiverChannelChangeEvent);
                    if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                    {
                        // Gain type events are attached only under the DifferentialNoiseFigure_048
                        // option, the only branch that shows the gain type toggle. They are
                        // detached under the same condition below.
                        TrApp.NoiseFigureCollection.GainTypeChangeEvent += new EventHandler<OneParamEventArg<NoiseFigureGainType>>(NoiseFigureCollection_GainTypeChangeEvent);
                    }
                    TrApp.NoiseFigureCollection.DUTConfigChangeEvent += new EventHandler<OneParamEventArg<DiffNoiseFigureDUTConfig>>(NoiseFigureCollection_DUTConfigChangeEvent);
                    updateLocalVariables();
                }
                else
                    UnsubscribeEventAndChangeToAppMenu();
            }
            else
            {
                // Removal uses new delegate instances, which works because delegates with the same
                // target and method compare equal. Detaching is not gated on ExternalMode.
                DeviceCharacterization.IsNetworkDeembedOnChangeEvent -= new EventHandler<OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkDeembedOnChangeEvent);
                DeviceCharacterization.IsNetworkEmbedOnChangeEvent -= new EventHandler<OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkEmbedOnChangeEvent);
                this.NoiseFigure.UpdateNetworkPathChangeEvent -= new EventHandler<TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum>>(NoiseFigure_UpdateNetworkPathChangeEvent);
                DeviceCharacterization.ReceiverChannelEvent -= new EventHandler<OneParamEventArg<DiffNoiseFigureRcvrChannelEnum>>(DeviceCharacterization_ReceiverChannelChangeEvent);
                TrApp.NoiseFigureCollection.DUTConfigChangeEvent -= new EventHandler<OneParamEventArg<DiffNoiseFigureDUTConfig>>(NoiseFigureCollection_DUTConfigChangeEvent);
                if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                {
                    TrApp.NoiseFigureCollection.GainTypeChangeEvent -= new EventHandler<OneParamEventArg<NoiseFigureGainType>>(NoiseFigureCollection_GainTypeChangeEvent);
                }

            }
        }

        /// <summary>
        /// Arg1 picks which cached path to refresh: Embed_Network copies the embed path from the
        /// noise figure, and any other EmbedType copies the de-embed path. Only the fields change
        /// here; no menu item is updated.
        /// </summary>
        private void NoiseFigure_UpdateNetworkPathChangeEvent(object sender, TwoParamEventArgs<EmbedType, DiffNoiseFigureReceiverTypeEnum> e)
        {
            EmbedType nwPath = e.Arg1;
            if (nwPath == EmbedType.Embed_Network)
                NWPathEmbed = this.NoiseFigure.StrNoiseFigureEmbedNetworkPath;
            else
                NWPathDeEmbed = this.NoiseFigure.StrNoiseFigureNetworkPath;
        }

        /// <summary>
        /// Both on-flag changes refresh the whole menu through updateLocalVariables, which sets the
        /// toggle values from the flags.
        /// </summary>
        private void DeviceCharacterization_IsNetworkDeembedOnChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateLocalVariables();
        }

        private void DeviceCharacterization_IsNetworkEmbedOnChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateLocalVariables();
        }
        /// <summary>
        /// Receiver channel and DUT configuration changes refresh only the receiver item and, for
        /// both receivers, the title; they do not rerun updateLocalVariables.
        /// </summary>
        private void DeviceCharacterization_ReceiverChannelChangeEvent(object sender, OneParamEventArg<DiffNoiseFigureRcvrChannelEnum> e)
        {
            UpdateReceiverChannel();
        }

        private void NoiseFigureCollection_DUTConfigChangeEvent(object sender, OneParamEventArg<DiffNoiseFigureDUTConfig> e)
        {
            UpdateReceiverChannel();
        }

        /// <summary>
        /// Maps a receiver channel to its label. With the external ports test set on and the app in
        /// ModBB, Rcvr_Both gives Port 2 and Port 4, Rcvr_Single1 gives Port 2, and anything else
        /// gives Port 4. Otherwise the same cases give B1 and B2, B1, and B2. For example,
        /// Rcvr_Single2 without the test set returns B2.
        /// </summary>
        private string GetAppropriateReceiverLabel(DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            // The starting value is always replaced, since both switches have a default case.
            string retString = "B2";
            if (SystemControl.Configuration.IsExternalPortsTestSetOn && CurrentApp.IsInModBB)
            {
                switch (rcvrChan)
                {
                    case DiffNoiseFigureRcvrChannelEnum.Rcvr_Both:
                        retString = "Port 2 and Port 4";
                        break;
                    case DiffNoiseFigureRcvrChannelEnum.Rcvr_Single1:
                        retString = "Port 2";
                        break;
                    default:
                        retString = "Port 4";
                        break;
                }             
            }
            else
            {
                switch (rcvrChan)
                {
                    case DiffNoiseFigureRcvrChannelEnum.Rcvr_Both:
                        retString = "B1 and B2";
                        break;
                    case DiffNoiseFigureRcvrChannelEnum.Rcvr_Single1:
                        retString = "B1";
                        break;
                    default:
                        retString = "B2";
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// Caches the channel in currentReceiverChannel and sets the item's label. Rcvr_Single1 and
        /// Rcvr_Single2 change only the label. Any other value is treated as both receivers, which
        /// also retitles the menu Diff. NF Advanced and disables the item. Only
        /// updateLocalVariables sets the title back to NF Advanced, and it does so before calling
        /// here.
        /// </summary>
        private void UpdateReceiverChannel()
        {
            currentReceiverChannel = DeviceCharacterization.ReceiverChannel;                        
            if (currentReceiverChannel == DiffNoiseFigureRcvrChannelEnum.Rcvr_Single1)
            {
                NoiseFigureReceiverChannelSelect.Selection = GetAppropriateReceiverLabel(DiffNoiseFigureRcvrChannelEnum.Rcvr_Single1);
            }
            else
                if (currentReceiverChannel == DiffNoiseFigureRcvrChannelEnum.Rcvr_Single2)
                {
                    NoiseFigureReceiverChannelSelect.Selection = GetAppropriateReceiverLabel(DiffNoiseFigureRcvrChannelEnum.Rcvr_Single2);
                }
                else
                {
                    this.Title = "Diff. NF Advanced";
                    NoiseFigureReceiverChannelSelect.Enabled = false;
                    NoiseFigureReceiverChannelSelect.Selection = GetAppropriateReceiverLabel(DiffNoiseFigureRcvrChannelEnum.Rcvr_Both);
                }
        }
        

        /// <summary>
        /// Opens the network extraction dialog by name through TableDialogController. This item is
        /// visible only after DisplayNWExtractionMenuItems(false) has run.
        /// </summary>
        private void NWExtraction_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("DiffNFNtwrkExtractionEDEDlg");
        }

        /// <summary>
        /// Switches between two exclusive layouts. True shows the de-embed and embed toggles and
        /// recall items with their separators and hides NWExtraction. False does the reverse,
        /// leaving NWExtraction as the single entry.
        /// </summary>
        private void DisplayNWExtractionMenuItems(bool isVisible)
        {
            this.NetworkExtractionTO.Visible = isVisible;
            this.NetworkExtractionTOSeparator.Visible = isVisible;
            this.RecallNetworkExtraction.Visible = isVisible;
            this.RecallNetworkExtractionSeparator.Visible = isVisible;
            this.NetworkExtractionEmbedTO.Visible = isVisible;
            this.NetworkExtractionEmbedSeparator.Visible = isVisible;
            this.RecallNetworkExtractionEmbedFile.Visible = isVisible;
            this.RecallNwExtractionEmbedFileSeparator.Visible = isVisible;
            this.NWExtraction.Visible = !isVisible;
            this.NWExtractionSeparator.Visible = !isVisible;
        }

        private NoiseFigureGainType gainType;
        /// <summary>
        /// Setting the value also updates UserGainTypeTO: User selects Selection1 (Insertion), and
        /// every other gain type selects Selection2 (Available).
        /// </summary>
        private NoiseFigureGainType GainType
        {
            set
            {
                gainType = value;
                if (gainType == NoiseFigureGainType.User)
                {
                    UserGainTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    UserGainTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
            get
            {
                return gainType;
            }
        }

        /// <summary>
        /// Keeps the toggle in step when the gain type is changed elsewhere.
        /// </summary>
        private void NoiseFigureCollection_GainTypeChangeEvent(object sender, OneParamEventArg<NoiseFigureGainType> e)
        {
            GainType = e.Arg1;
        }

        /// <summary>
        /// Writes the toggle back to the collection: Selection1 sets User and Selection2 sets
        /// Setup, so Setup, shown as Available, round-trips through GainType. Errors are logged,
        /// and SendCommit is set in finally regardless.
        /// </summary>
        private void UserGainTypeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel state = ((ToggleRMenuItem)sender).ToggleValue;
                if (state == GUIEnum.ToggleSel.Selection1)
                    TrApp.NoiseFigureCollection.GainType = NoiseFigureGainType.User;
                else
                    TrApp.NoiseFigureCollection.GainType = NoiseFigureGainType.Setup;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UserGainTypeTO_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion Methods 

    }
}
