/*
 * Builds the "Power" side menu as a scrolling strip of numeric entries, two-way toggles and
 * sub-menu buttons. InitializeComponent creates every item, sets its ranges, defaults and toggle
 * texts, and adds them to the strip in display order. Coloured group separators split the strip
 * into port, calibration and external-source sections. The constructor then replaces some designer
 * labels, and SubscribeEvents refreshes state only when subscribing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
    public class MFGCPowerMenu : BaseMenuControl
    {
        /// <summary>
        /// Whole numbers from 1 to 100001, starting at 1.
        /// </summary>
        private NumericRMenuItem powerPointsPE;
        private ToolStripSeparator powerPointsPESeparator;
        /// <summary>
        /// Drawn in MediumPurple to open the port group, which the WindowFrame-coloured
        /// endPortRelatedGroupSeparator closes.
        /// </summary>
        private GroupSeparator startPortRelatedGroupSeparator;
        private ToggleRMenuItem portSelectionTO;
        private ToolStripSeparator portSelectionTOSeparator;
        /// <summary>
        /// Range 0 to 40 shown with four decimals (N4); the minimum's decimal scale bits give 0.00
        /// and the starting value 0.0000.
        /// </summary>
        private NumericRMenuItem startPowerPE;
        private ToolStripSeparator startPowerPESeparator;
        private NumericRMenuItem stopPowerPE;
        /// <summary>
        /// The strip shows stop, then its separator, then center, whatever the field order here.
        /// </summary>
        private NumericRMenuItem centerPowerPE;
        private ToolStripSeparator stopPowerPESeparator;
        private ToolStripSeparator centerPowerPESeparator;
        private NumericRMenuItem spanPowerPE;
        private ToolStripSeparator spanPowerPESeparator;
        private NumericRMenuItem powerStepSizePE;
        private ToolStripSeparator powerStepSizePESeparator;
        private NumericRMenuItem portAttenuationPE;
        private ToolStripSeparator portAttenuationPESeparator;
        private ToggleRMenuItem singlePowerTO;
        private ToolStripSeparator singlePowerTOSeparator;
        private NumericRMenuItem nominalOffsetPE;
        private ToolStripSeparator nominalOffsetPESeparator;
        private GroupSeparator endPortRelatedGroupSeparator;
        private ToggleRMenuItem linearCalTO;
        private ToolStripSeparator linearCalTOSeparator;
        private SubRMenuItem performLinearCalSub;
        private ToolStripSeparator performLinearCalSubSeparator;
        private ToggleRMenuItem testRcvrCalTO;
        private ToolStripSeparator testRcvrCalTOSeparator;
        private ToggleRMenuItem refRcvrCalTO;
        private ToolStripSeparator refRcvrCalTOSeparator;
        private SubRMenuItem performRcvrCalSub;
        private ToolStripSeparator performRcvrCalSubSeparator;
        private SubRMenuItem displayPortCalsFunc;
        private ToolStripSeparator displayPortCalsFuncSeparator;
        private GroupSeparator externalSrcGroupSeparator;
        /// <summary>
        /// Whole numbers from 1 to 4, starting at 1.
        /// </summary>
        private NumericRMenuItem externalSrcSelectionPE;
        private ToolStripSeparator externalSrcSelectionPESeparator;
        private ToggleRMenuItem externalSrcStateTO;
        private ToolStripSeparator externalSrcStateTOSeparator;
        private ToggleRMenuItem extSrcFlatnessCalTO;
        private ToolStripSeparator extSrcFlatnessCalTOSeparator;
        private SubRMenuItem extSrcPerformFlatnessCal;
        private ToolStripSeparator extSrcPerformFlatnessCalSeparator;
        private System.ComponentModel.IContainer components = null;

        public MFGCPowerMenu()
        {
            // Must run first, because the label assignments below need the items it creates.
            InitializeComponent();
            // The new label replaces the designer's one-line text and splits it across two lines
            // with Environment.NewLine.
            performLinearCalSub.ParamLabel = "Perform"+System.Environment.NewLine+"Linear Cal";
            performRcvrCalSub.ParamLabel = "Perform" + System.Environment.NewLine + "Rcvr. Cal";
            displayPortCalsFunc.ParamLabel = "";
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }
        /// <summary>
        /// Subscribing refreshes cached values through updateLocalVariables, which here only calls
        /// the base version.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                updateLocalVariables();
            }
            else
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always releases its own
            // resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.powerPointsPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.powerPointsPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startPortRelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.startPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.centerPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.centerPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.spanPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.spanPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.powerStepSizePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.powerStepSizePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portAttenuationPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.portAttenuationPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singlePowerTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.singlePowerTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nominalOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.nominalOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.endPortRelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.linearCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.linearCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performLinearCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.performLinearCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testRcvrCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.testRcvrCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refRcvrCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.refRcvrCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performRcvrCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.performRcvrCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayPortCalsFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.displayPortCalsFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalSrcGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.externalSrcSelectionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.externalSrcSelectionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalSrcStateTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.externalSrcStateTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrcFlatnessCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.extSrcFlatnessCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrcPerformFlatnessCal = new SolriFen.MenuComponents.SubRMenuItem();
            this.extSrcPerformFlatnessCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 48);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerPointsPE,
            this.powerPointsPESeparator,
            this.startPortRelatedGroupSeparator,
            this.portSelectionTO,
            this.portSelectionTOSeparator,
            this.startPowerPE,
            this.startPowerPESeparator,
            this.stopPowerPE,
            this.stopPowerPESeparator,
            this.centerPowerPE,
            this.centerPowerPESeparator,
            this.spanPowerPE,
            this.spanPowerPESeparator,
            this.powerStepSizePE,
            this.powerStepSizePESeparator,
            this.portAttenuationPE,
            this.portAttenuationPESeparator,
            this.singlePowerTO,
            this.singlePowerTOSeparator,
            this.nominalOffsetPE,
            this.nominalOffsetPESeparator,
            this.endPortRelatedGroupSeparator,
            this.linearCalTO,
            this.linearCalTOSeparator,
            this.performLinearCalSub,
            this.performLinearCalSubSeparator,
            this.testRcvrCalTO,
            this.testRcvrCalTOSeparator,
            this.refRcvrCalTO,
            this.refRcvrCalTOSeparator,
            this.performRcvrCalSub,
            this.performRcvrCalSubSeparator,
            this.displayPortCalsFunc,
            this.displayPortCalsFuncSeparator,
            this.externalSrcGroupSeparator,
            this.externalSrcSelectionPE,
            this.externalSrcSelectionPESeparator,
            this.externalSrcStateTO,
            this.externalSrcStateTOSeparator,
            this.extSrcFlatnessCalTO,
            this.extSrcFlatnessCalTOSeparator,
            this.extSrcPerformFlatnessCal,
            this.extSrcPerformFlatnessCalSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1500);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 41);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 582);
            // 
            // powerPointsPE
            // 
            this.powerPointsPE.ActiveItem = false;
            this.powerPointsPE.AutoSize = false;
            this.powerPointsPE.DecimalPlaces = 0;
            this.powerPointsPE.DecimalPlacesStr = "N0";
            this.powerPointsPE.MaximumVal = new decimal(new int[] {
            100001,
            0,
            0,
            0});
            this.powerPointsPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.powerPointsPE.Name = "powerPointsPE";
            this.powerPointsPE.NumericVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.powerPointsPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerPointsPE.ParamLabel = "Power Points";
            this.powerPointsPE.RadioGroupName = null;
            this.powerPointsPE.RadioSelected = false;
            this.powerPointsPE.ShowHasSubMenu = false;
            this.powerPointsPE.Size = new System.Drawing.Size(180, 65);
            this.powerPointsPE.SubMenuName = null;
            this.powerPointsPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DecimalPlaces;
            this.powerPointsPE.Text = "Power Points";
            this.powerPointsPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerPointsPESeparator
            // 
            this.powerPointsPESeparator.Name = "powerPointsPESeparator";
            this.powerPointsPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // startPortRelatedGroupSeparator
            // 
            this.startPortRelatedGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.startPortRelatedGroupSeparator.Name = "startPortRelatedGroupSeparator";
            this.startPortRelatedGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Port Selection";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.Size = new System.Drawing.Size(180, 65);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.Text = "Port Selection";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // startPowerPE
            // 
            this.startPowerPE.ActiveItem = false;
            this.startPowerPE.AutoSize = false;
            this.startPowerPE.DecimalPlaces = 4;
            this.startPowerPE.DecimalPlacesStr = "N4";
            this.startPowerPE.MaximumVal = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.startPowerPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.startPowerPE.Name = "startPowerPE";
            this.startPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.startPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startPowerPE.ParamLabel = "Start ";
            this.startPowerPE.RadioGroupName = null;
            this.startPowerPE.RadioSelected = false;
            this.startPowerPE.ShowHasSubMenu = false;
            this.startPowerPE.Size = new System.Drawing.Size(180, 65);
            this.startPowerPE.SubMenuName = null;
            this.startPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.startPowerPE.Text = "Start ";
            this.startPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // startPowerPESeparator
            // 
            this.startPowerPESeparator.Name = "startPowerPESeparator";
            this.startPowerPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // stopPowerPE
            // 
            this.stopPowerPE.ActiveItem = false;
            this.stopPowerPE.AutoSize = false;
            this.stopPowerPE.DecimalPlaces = 4;
            this.stopPowerPE.DecimalPlacesStr = "N4";
            this.stopPowerPE.MaximumVal = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.stopPowerPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.stopPowerPE.Name = "stopPowerPE";
            this.stopPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.stopPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopPowerPE.ParamLabel = "Stop ";
            this.stopPowerPE.RadioGroupName = null;
            this.stopPowerPE.RadioSelected = false;
            this.stopPowerPE.ShowHasSubMenu = false;
            this.stopPowerPE.Size = new System.Drawing.Size(180, 65);
            this.stopPowerPE.SubMenuName = null;
            this.stopPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.stopPowerPE.Text = "Stop ";
            this.stopPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // centerPowerPE
            // 
            this.centerPowerPE.ActiveItem = false;
            this.centerPowerPE.AutoSize = false;
            this.centerPowerPE.DecimalPlaces = 4;
            this.centerPowerPE.DecimalPlacesStr = "N4";
            this.centerPowerPE.MaximumVal = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.centerPowerPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.centerPowerPE.Name = "centerPowerPE";
            this.centerPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.centerPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.centerPowerPE.ParamLabel = "Center";
            this.centerPowerPE.RadioGroupName = null;
            this.centerPowerPE.RadioSelected = false;
            this.centerPowerPE.ShowHasSubMenu = false;
            this.centerPowerPE.Size = new System.Drawing.Size(180, 65);
            this.centerPowerPE.SubMenuName = null;
            this.centerPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.centerPowerPE.Text = "Center";
            this.centerPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // stopPowerPESeparator
            // 
            this.stopPowerPESeparator.Name = "stopPowerPESeparator";
            this.stopPowerPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // centerPowerPESeparator
            // 
            this.centerPowerPESeparator.Name = "centerPowerPESeparator";
            this.centerPowerPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // spanPowerPE
            // 
            this.spanPowerPE.ActiveItem = false;
            this.spanPowerPE.AutoSize = false;
            this.spanPowerPE.DecimalPlaces = 4;
            this.spanPowerPE.DecimalPlacesStr = "N4";
            this.spanPowerPE.MaximumVal = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.spanPowerPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.spanPowerPE.Name = "spanPowerPE";
            this.spanPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.spanPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.spanPowerPE.ParamLabel = "Span";
            this.spanPowerPE.RadioGroupName = null;
            this.spanPowerPE.RadioSelected = false;
            this.spanPowerPE.ShowHasSubMenu = false;
            this.spanPowerPE.Size = new System.Drawing.Size(180, 65);
            this.spanPowerPE.SubMenuName = null;
            this.spanPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.spanPowerPE.Text = "Span";
            this.spanPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // spanPowerPESeparator
            // 
            this.spanPowerPESeparator.Name = "spanPowerPESeparator";
            this.spanPowerPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerStepSizePE
            // 
            this.powerStepSizePE.ActiveItem = false;
            this.powerStepSizePE.AutoSize = false;
            this.powerStepSizePE.DecimalPlaces = 4;
            this.powerStepSizePE.DecimalPlacesStr = "N4";
            this.powerStepSizePE.MaximumVal = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.powerStepSizePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.powerStepSizePE.Name = "powerStepSizePE";
            this.powerStepSizePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.powerStepSizePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerStepSizePE.ParamLabel = "Step Size";
            this.powerStepSizePE.RadioGroupName = null;
            this.powerStepSizePE.RadioSelected = false;
            this.powerStepSizePE.ShowHasSubMenu = false;
            this.powerStepSizePE.Size = new System.Drawing.Size(180, 65);
            this.powerStepSizePE.SubMenuName = null;
            this.powerStepSizePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.powerStepSizePE.Text = "Step Size";
            this.powerStepSizePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerStepSizePESeparator
            // 
            this.powerStepSizePESeparator.Name = "powerStepSizePESeparator";
            this.powerStepSizePESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portAttenuationPE
            // 
            this.portAttenuationPE.ActiveItem = false;
            this.portAttenuationPE.AutoSize = false;
            this.portAttenuationPE.DecimalPlaces = 4;
            this.portAttenuationPE.DecimalPlacesStr = "N4";
            this.portAttenuationPE.MaximumVal = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.portAttenuationPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.portAttenuationPE.Name = "portAttenuationPE";
            this.portAttenuationPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.portAttenuationPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portAttenuationPE.ParamLabel = "Attenuation";
            this.portAttenuationPE.RadioGroupName = null;
            this.portAttenuationPE.RadioSelected = false;
            this.portAttenuationPE.ShowHasSubMenu = false;
            this.portAttenuationPE.Size = new System.Drawing.Size(180, 65);
            this.portAttenuationPE.SubMenuName = null;
            this.portAttenuationPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.portAttenuationPE.Text = "Attenuation";
            this.portAttenuationPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portAttenuationPESeparator
            // 
            this.portAttenuationPESeparator.Name = "portAttenuationPESeparator";
            this.portAttenuationPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singlePowerTO
            // 
            this.singlePowerTO.ActiveItem = false;
            this.singlePowerTO.AutoSize = false;
            this.singlePowerTO.Name = "singlePowerTO";
            this.singlePowerTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singlePowerTO.ParamLabel = "Single Power";
            this.singlePowerTO.RadioGroupName = null;
            this.singlePowerTO.RadioSelected = false;
            this.singlePowerTO.ShowHasSubMenu = false;
            this.singlePowerTO.Size = new System.Drawing.Size(180, 65);
            this.singlePowerTO.SubMenuName = null;
            this.singlePowerTO.Text = "Single Power";
            this.singlePowerTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.singlePowerTO.ToggleSel1 = "OFF";
            this.singlePowerTO.ToggleSel2 = "ON";
            this.singlePowerTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.singlePowerTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // singlePowerTOSeparator
            // 
            this.singlePowerTOSeparator.Name = "singlePowerTOSeparator";
            this.singlePowerTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // nominalOffsetPE
            // 
            this.nominalOffsetPE.ActiveItem = false;
            this.nominalOffsetPE.AutoSize = false;
            this.nominalOffsetPE.DecimalPlaces = 4;
            this.nominalOffsetPE.DecimalPlacesStr = "N4";
            this.nominalOffsetPE.MaximumVal = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nominalOffsetPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.nominalOffsetPE.Name = "nominalOffsetPE";
            this.nominalOffsetPE.NeedRedraw = true;
            this.nominalOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            this.nominalOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nominalOffsetPE.ParamLabel = "Nominal Offset";
            this.nominalOffsetPE.RadioGroupName = null;
            this.nominalOffsetPE.RadioSelected = false;
            this.nominalOffsetPE.ShowHasSubMenu = false;
            this.nominalOffsetPE.Size = new System.Drawing.Size(180, 65);
            this.nominalOffsetPE.SubMenuName = null;
            this.nominalOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.nominalOffsetPE.Text = "Nominal Offset";
            this.nominalOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // nominalOffsetPESeparator
            // 
            this.nominalOffsetPESeparator.Name = "nominalOffsetPESeparator";
            this.nominalOffsetPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // endPortRelatedGroupSeparator
            // 
            this.endPortRelatedGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.endPortRelatedGroupSeparator.Name = "endPortRelatedGroupSeparator";
            this.endPortRelatedGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // linearCalTO
            // 
            this.linearCalTO.ActiveItem = false;
            this.linearCalTO.AutoSize = false;
            this.linearCalTO.Name = "linearCalTO";
            this.linearCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearCalTO.ParamLabel = "Linear Cal";
            this.linearCalTO.RadioGroupName = null;
            this.linearCalTO.RadioSelected = false;
            this.linearCalTO.ShowHasSubMenu = false;
            this.linearCalTO.Size = new System.Drawing.Size(180, 65);
            this.linearCalTO.SubMenuName = null;
            this.linearCalTO.Text = "Linear Cal";
            this.linearCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.linearCalTO.ToggleSel1 = "OFF";
            this.linearCalTO.ToggleSel2 = "ON";
            this.linearCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.linearCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.linearCalTO.ToolTipText = "Turn cal on/off for selected port.";
            // 
            // linearCalTOSeparator
            // 
            this.linearCalTOSeparator.Name = "linearCalTOSeparator";
            this.linearCalTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // performLinearCalSub
            // 
            this.performLinearCalSub.ActiveItem = false;
            this.performLinearCalSub.AutoSize = false;
            this.performLinearCalSub.Name = "performLinearCalSub";
            this.performLinearCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performLinearCalSub.ParamLabel = "Perform Linear Cal";
            this.performLinearCalSub.RadioGroupName = null;
            this.performLinearCalSub.RadioSelected = false;
            this.performLinearCalSub.ShowHasSubMenu = true;
            this.performLinearCalSub.Size = new System.Drawing.Size(180, 65);
            this.performLinearCalSub.SubMenuName = "PerformLinearCalMenu";
            this.performLinearCalSub.Text = "Perform Linear Cal";
            this.performLinearCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // performLinearCalSubSeparator
            // 
            this.performLinearCalSubSeparator.Name = "performLinearCalSubSeparator";
            this.performLinearCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // testRcvrCalTO
            // 
            this.testRcvrCalTO.ActiveItem = false;
            this.testRcvrCalTO.AutoSize = false;
            this.testRcvrCalTO.Name = "testRcvrCalTO";
            this.testRcvrCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testRcvrCalTO.ParamLabel = "Test Rcvr. Cal";
            this.testRcvrCalTO.RadioGroupName = null;
            this.testRcvrCalTO.RadioSelected = false;
            this.testRcvrCalTO.ShowHasSubMenu = false;
            this.testRcvrCalTO.Size = new System.Drawing.Size(180, 65);
            this.testRcvrCalTO.SubMenuName = null;
            this.testRcvrCalTO.Text = "Test Rcvr. Cal";
            this.testRcvrCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.testRcvrCalTO.ToggleSel1 = "OFF";
            this.testRcvrCalTO.ToggleSel2 = "ON";
            this.testRcvrCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.testRcvrCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // testRcvrCalTOSeparator
            // 
            this.testRcvrCalTOSeparator.Name = "testRcvrCalTOSeparator";
            this.testRcvrCalTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // refRcvrCalTO
            // 
            this.refRcvrCalTO.ActiveItem = false;
            this.refRcvrCalTO.AutoSize = false;
            this.refRcvrCalTO.Name = "refRcvrCalTO";
            this.refRcvrCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refRcvrCalTO.ParamLabel = "Ref. Rcvr. Cal";
            this.refRcvrCalTO.RadioGroupName = null;
            this.refRcvrCalTO.RadioSelected = false;
            this.refRcvrCalTO.ShowHasSubMenu = false;
            this.refRcvrCalTO.Size = new System.Drawing.Size(180, 65);
            this.refRcvrCalTO.SubMenuName = null;
            this.refRcvrCalTO.Text = "Ref. Rcvr. Cal";
            this.refRcvrCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refRcvrCalTO.ToggleSel1 = "OFF";
            this.refRcvrCalTO.ToggleSel2 = "ON";
            this.refRcvrCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.refRcvrCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // refRcvrCalTOSeparator
            // 
            this.refRcvrCalTOSeparator.Name = "refRcvrCalTOSeparator";
            this.refRcvrCalTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // performRcvrCalSub
            // 
            this.performRcvrCalSub.ActiveItem = false;
            this.performRcvrCalSub.AutoSize = false;
            this.performRcvrCalSub.Name = "performRcvrCalSub";
            this.performRcvrCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performRcvrCalSub.ParamLabel = "Perform Rcvr. Cal";
            this.performRcvrCalSub.RadioGroupName = null;
            this.performRcvrCalSub.RadioSelected = false;
            this.performRcvrCalSub.ShowHasSubMenu = true;
            this.performRcvrCalSub.Size = new System.Drawing.Size(180, 65);
            this.performRcvrCalSub.SubMenuName = "PerformRcvrCalMenu";
            this.performRcvrCalSub.Text = "Perform Rcvr. Cal";
            this.performRcvrCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // performRcvrCalSubSeparator
            // 
            this.performRcvrCalSubSeparator.Name = "performRcvrCalSubSeparator";
            this.performRcvrCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayPortCalsFunc
            // 
            this.displayPortCalsFunc.ActiveItem = false;
            this.displayPortCalsFunc.AutoSize = false;
            this.displayPortCalsFunc.Name = "displayPortCalsFunc";
            this.displayPortCalsFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayPortCalsFunc.ParamLabel = "Display Ports Calibration";
            this.displayPortCalsFunc.RadioGroupName = null;
            this.displayPortCalsFunc.RadioSelected = false;
            this.displayPortCalsFunc.ShowHasSubMenu = false;
            this.displayPortCalsFunc.Size = new System.Drawing.Size(180, 65);
            this.displayPortCalsFunc.SubMenuName = null;
            this.displayPortCalsFunc.Text = "Display Ports Calibration";
            this.displayPortCalsFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // displayPortCalsFuncSeparator
            // 
            this.displayPortCalsFuncSeparator.Name = "displayPortCalsFuncSeparator";
            this.displayPortCalsFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // externalSrcGroupSeparator
            // 
            this.externalSrcGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.externalSrcGroupSeparator.Name = "externalSrcGroupSeparator";
            this.externalSrcGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // externalSrcSelectionPE
            // 
            this.externalSrcSelectionPE.ActiveItem = false;
            this.externalSrcSelectionPE.AutoSize = false;
            this.externalSrcSelectionPE.DecimalPlaces = 0;
            this.externalSrcSelectionPE.DecimalPlacesStr = "N0";
            this.externalSrcSelectionPE.MaximumVal = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.externalSrcSelectionPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.externalSrcSelectionPE.Name = "externalSrcSelectionPE";
            this.externalSrcSelectionPE.NeedRedraw = true;
            this.externalSrcSelectionPE.NumericVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.externalSrcSelectionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalSrcSelectionPE.ParamLabel = "External Source";
            this.externalSrcSelectionPE.RadioGroupName = null;
            this.externalSrcSelectionPE.RadioSelected = false;
            this.externalSrcSelectionPE.ShowHasSubMenu = false;
            this.externalSrcSelectionPE.Size = new System.Drawing.Size(180, 65);
            this.externalSrcSelectionPE.SubMenuName = null;
            this.externalSrcSelectionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DecimalPlaces;
            this.externalSrcSelectionPE.Text = "External Source";
            this.externalSrcSelectionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalSrcSelectionPESeparator
            // 
            this.externalSrcSelectionPESeparator.Name = "externalSrcSelectionPESeparator";
            this.externalSrcSelectionPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // externalSrcStateTO
            // 
            this.externalSrcStateTO.ActiveItem = false;
            this.externalSrcStateTO.AutoSize = false;
            this.externalSrcStateTO.Name = "externalSrcStateTO";
            this.externalSrcStateTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalSrcStateTO.ParamLabel = "State";
            this.externalSrcStateTO.RadioGroupName = null;
            this.externalSrcStateTO.RadioSelected = false;
            this.externalSrcStateTO.ShowHasSubMenu = false;
            this.externalSrcStateTO.Size = new System.Drawing.Size(180, 65);
            this.externalSrcStateTO.SubMenuName = null;
            this.externalSrcStateTO.Text = "State";
            this.externalSrcStateTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.externalSrcStateTO.ToggleSel1 = "Inactive";
            this.externalSrcStateTO.ToggleSel2 = "Active";
            this.externalSrcStateTO.ToggleType = SolriFen.GUIEnum.ToggleType.ActiveInactive;
            this.externalSrcStateTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // externalSrcStateTOSeparator
            // 
            this.externalSrcStateTOSeparator.Name = "externalSrcStateTOSeparator";
            this.externalSrcStateTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // extSrcFlatnessCalTO
            // 
            this.extSrcFlatnessCalTO.ActiveItem = false;
            this.extSrcFlatnessCalTO.AutoSize = false;
            this.extSrcFlatnessCalTO.Name = "extSrcFlatnessCalTO";
            this.extSrcFlatnessCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrcFlatnessCalTO.ParamLabel = "Flatness Cal";
            this.extSrcFlatnessCalTO.RadioGroupName = null;
            this.extSrcFlatnessCalTO.RadioSelected = false;
            this.extSrcFlatnessCalTO.ShowHasSubMenu = false;
            this.extSrcFlatnessCalTO.Size = new System.Drawing.Size(180, 65);
            this.extSrcFlatnessCalTO.SubMenuName = null;
            this.extSrcFlatnessCalTO.Text = "Flatness Cal";
            this.extSrcFlatnessCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrcFlatnessCalTO.ToggleSel1 = "OFF";
            this.extSrcFlatnessCalTO.ToggleSel2 = "ON";
            this.extSrcFlatnessCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.extSrcFlatnessCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.extSrcFlatnessCalTO.ToolTipText = "Turn ext. src flatness cal on/off.";
            // 
            // extSrcFlatnessCalTOSeparator
            // 
            this.extSrcFlatnessCalTOSeparator.Name = "extSrcFlatnessCalTOSeparator";
            this.extSrcFlatnessCalTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // extSrcPerformFlatnessCal
            // 
            this.extSrcPerformFlatnessCal.ActiveItem = false;
            this.extSrcPerformFlatnessCal.AutoSize = false;
            this.extSrcPerformFlatnessCal.Name = "extSrcPerformFlatnessCal";
            this.extSrcPerformFlatnessCal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrcPerformFlatnessCal.ParamLabel = "Perform Flatness Cal";
            this.extSrcPerformFlatnessCal.RadioGroupName = null;
            this.extSrcPerformFlatnessCal.RadioSelected = false;
            this.extSrcPerformFlatnessCal.ShowHasSubMenu = false;
            this.extSrcPerformFlatnessCal.Size = new System.Drawing.Size(180, 65);
            this.extSrcPerformFlatnessCal.SubMenuName = null;
            this.extSrcPerformFlatnessCal.Text = "Perform Flatness Cal";
            this.extSrcPerformFlatnessCal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // extSrcPerformFlatnessCalSeparator
            // 
            this.extSrcPerformFlatnessCalSeparator.Name = "extSrcPerformFlatnessCalSeparator";
            this.extSrcPerformFlatnessCalSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MFGCPowerMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MFGCPowerMenu";
            this.Name = "MFGCPowerMenu";
            this.Size = new System.Drawing.Size(200, 674);
            this.Title = "Power";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
