/*
 * A setup menu that lets the user switch modular mode on or off, pick a receiver configuration
 * from a radio group, toggle a high-stability state, choose an external module and open the
 * source-equation dialog. Its state comes from the modular setup object of the active channel's
 * current application, read through ModSetup. That state is copied into the menu items by the
 * private RcvrConfig, ModularEnabled and HighStabilityHB3State setters, which change only what is
 * on screen. User clicks write back to that setup object, or to the application's config type, and
 * the setup object's change events return through the same setters. SubscribeEvents(true)
 * refreshes every item through updateLocalVariables before hooking those events, and
 * SubscribeEvents(false) unhooks them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using AC_MiddleTierPublic;
using SolriFen.Properties;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Overrides three BaseMenuControl hooks: SubscribeEvents, updateLocalVariables and
    /// HandleSubClick. The toggle, external-module and radio handlers finish by setting SendCommit
    /// to true.
    /// </summary>
    public class ModularSetupMenu : BaseMenuControl
    {
        #region Constructors
        /// <summary>
        /// Disposes the designer container only when called with disposing true, then always lets
        /// the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Fields
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the check in Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        private GroupSeparator ModularGroupSeparator;
        private SolriFen.MenuComponents.SubRMenuItem extSourceEqnFunc;
        private System.Windows.Forms.ToolStripSeparator extSourceEqnFuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem extModuleSub;
        private System.Windows.Forms.ToolStripSeparator extModuleSubSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem modularTO;
        private SolriFen.MenuComponents.SubRMenuItem broadBandSel;
        private MenuLabel rcvrConfigLO;
        private System.Windows.Forms.ToolStripSeparator rcvrConfigLOSeparator;
        private System.Windows.Forms.ToolStripSeparator broadbandSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem mmWaveAlcCalSub;
        private SolriFen.MenuComponents.SubRMenuItem broadBandExtSel;
        private System.Windows.Forms.ToolStripSeparator broadBandExtSelSeparator;
        private MenuLabel MA25300ALabel;
        private MenuLabel menuLabel374X;
        private SolriFen.MenuComponents.SubRMenuItem broadBand220ExtSel;
        private MenuLabel MA25400ALabel;
        private System.Windows.Forms.ToolStripSeparator broadBand220ExtSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem NLTLModuleBandsSub;
        private System.Windows.Forms.ToolStripSeparator NLTLModuleBandsSubSeparator;
        private SolriFen.MenuComponents.SubRMenuItem mmWaveGuideBandsSub;
        private System.Windows.Forms.ToolStripSeparator mmWaveGuideBandssubpSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem highStabilityTO;
        private System.Windows.Forms.ToolStripSeparator highStabilityTOSeparator;
        private MenuLabel highStabilityLabel;
        private SubRMenuItem broadBand175ExtSel;
        private MenuLabel MA25350ALabel;
        private System.Windows.Forms.ToolStripSeparator broadBand175ExtSelSeparator;
        /// <summary>
        /// Backing fields for the three private setter properties below; they hold what the menu
        /// currently shows, not what the hardware holds.
        /// </summary>
        private bool modularEnabled = false;
        private bool highStabilityHB3State=false;
        /// <summary>
        /// Starts at BroadbandTo125, which matches broadBandSel being the radio item the designer
        /// marks as selected.
        /// </summary>
        private MTEnum.ModularRcvrConfig rcvrConfig = MTEnum.ModularRcvrConfig.BroadbandTo125;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ModularGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.extSourceEqnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.extSourceEqnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extModuleSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.extModuleSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modularTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.broadBandSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadbandSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrConfigLO = new SolriFen.MenuComponents.MenuLabel();
            this.rcvrConfigLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mmWaveAlcCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadBandExtSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadBandExtSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MA25300ALabel = new SolriFen.MenuComponents.MenuLabel();
            this.menuLabel374X = new SolriFen.MenuComponents.MenuLabel();
            this.broadBand220ExtSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.MA25400ALabel = new SolriFen.MenuComponents.MenuLabel();
            this.broadBand220ExtSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NLTLModuleBandsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.NLTLModuleBandsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mmWaveGuideBandssubpSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mmWaveGuideBandsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.highStabilityTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.highStabilityTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.highStabilityLabel = new SolriFen.MenuComponents.MenuLabel();
            this.broadBand175ExtSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadBand175ExtSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MA25350ALabel = new SolriFen.MenuComponents.MenuLabel();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "3739 Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(279, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modularTO,
            this.ModularGroupSeparator,
            this.rcvrConfigLO,
            this.rcvrConfigLOSeparator,
            this.broadBand220ExtSel,
            this.MA25400ALabel,
            this.broadBand220ExtSelSeparator,
            this.broadBand175ExtSel,
            this.MA25350ALabel,
            this.broadBand175ExtSelSeparator,
            this.highStabilityTO,
            this.highStabilityLabel,
            this.highStabilityTOSeparator,
            this.broadBandExtSel,
            this.MA25300ALabel,
            this.broadBandExtSelSeparator,
            this.broadBandSel,
            this.menuLabel374X,
            this.broadbandSelSeparator,
            this.NLTLModuleBandsSub,
            this.NLTLModuleBandsSubSeparator,
            this.mmWaveGuideBandsSub,
            this.mmWaveGuideBandssubpSeparator,
            this.extModuleSub,
            this.extModuleSubSeparator,
            this.extSourceEqnFunc,
            this.extSourceEqnFuncSeparator,
            this.mmWaveAlcCalSub});
            this.rMenuStrip.Size = new System.Drawing.Size(258, 871);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(279, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(279, 786);
            // 
            // ModularGroupSeparator
            // 
            this.ModularGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ModularGroupSeparator.Name = "ModularGroupSeparator";
            this.ModularGroupSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // extSourceEqnFunc
            // 
            this.extSourceEqnFunc.ActiveItem = false;
            this.extSourceEqnFunc.AutoSize = false;
            this.extSourceEqnFunc.DoubleClickEnabled = true;
            this.extSourceEqnFunc.HasAssociatedTable = false;
            this.extSourceEqnFunc.Name = "extSourceEqnFunc";
            this.extSourceEqnFunc.NeedRedraw = true;
            this.extSourceEqnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSourceEqnFunc.ParamLabel = "Ext.  Source Eqn";
            this.extSourceEqnFunc.RadioGroupName = null;
            this.extSourceEqnFunc.RadioSelected = false;
            this.extSourceEqnFunc.Rollover = false;
            this.extSourceEqnFunc.ShowChecked = false;
            this.extSourceEqnFunc.ShowHasSubMenu = false;
            this.extSourceEqnFunc.ShowRadio = true;
            this.extSourceEqnFunc.Size = new System.Drawing.Size(198, 58);
            this.extSourceEqnFunc.SubMenuName = null;
            this.extSourceEqnFunc.TableName = null;
            this.extSourceEqnFunc.Text = "Ext.  Source Eqn";
            this.extSourceEqnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSourceEqnFunc.Click += new System.EventHandler(this.extSourceEqnFunc_Click);
            // 
            // extSourceEqnFuncSeparator
            // 
            this.extSourceEqnFuncSeparator.Name = "extSourceEqnFuncSeparator";
            this.extSourceEqnFuncSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // extModuleSub
            // 
            this.extModuleSub.ActiveItem = false;
            this.extModuleSub.AutoSize = false;
            this.extModuleSub.HasAssociatedTable = false;
            this.extModuleSub.Name = "extModuleSub";
            this.extModuleSub.NeedRedraw = true;
            this.extModuleSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extModuleSub.ParamLabel = "External Module";
            this.extModuleSub.RadioGroupName = null;
            this.extModuleSub.RadioSelected = false;
            this.extModuleSub.Rollover = false;
            this.extModuleSub.Selection = "WR-10 Extended";
            this.extModuleSub.ShowChecked = false;
            this.extModuleSub.ShowHasSubMenu = true;
            this.extModuleSub.ShowRadio = true;
            this.extModuleSub.Size = new System.Drawing.Size(198, 58);
            this.extModuleSub.SubMenuName = "";
            this.extModuleSub.TableName = null;
            this.extModuleSub.Text = "External Module";
            this.extModuleSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extModuleSub.Click += new System.EventHandler(this.extModuleSub_Click);
            // 
            // extModuleSubSeparator
            // 
            this.extModuleSubSeparator.Name = "extModuleSubSeparator";
            this.extModuleSubSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // modularTO
            // 
            this.modularTO.ActiveItem = false;
            this.modularTO.AutoSize = false;
            this.modularTO.HasAssociatedTable = false;
            this.modularTO.Name = "modularTO";
            this.modularTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modularTO.ParamLabel = "Modular";
            this.modularTO.RadioGroupName = null;
            this.modularTO.RadioSelected = false;
            this.modularTO.Rollover = false;
            this.modularTO.ShowChecked = false;
            this.modularTO.ShowHasSubMenu = false;
            this.modularTO.ShowRadio = true;
            this.modularTO.Size = new System.Drawing.Size(198, 58);
            this.modularTO.SubMenuName = null;
            this.modularTO.TableName = null;
            this.modularTO.Text = "Modular";
            this.modularTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.modularTO.ToggleSel1 = "OFF";
            this.modularTO.ToggleSel2 = "ON";
            this.modularTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.modularTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.modularTO.Click += new System.EventHandler(this.modularTO_Click);
            // 
            // broadBandSel
            // 
            this.broadBandSel.ActiveItem = false;
            this.broadBandSel.AutoSize = false;
            this.broadBandSel.DoubleClickEnabled = true;
            this.broadBandSel.HasAssociatedTable = false;
            this.broadBandSel.IsRadio = true;
            this.broadBandSel.Name = "broadBandSel";
            this.broadBandSel.NeedRedraw = true;
            this.broadBandSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.broadBandSel.ParamLabel = "Broadband";
            this.broadBandSel.RadioGroupName = "RcvrConfigGrp";
            this.broadBandSel.RadioSelected = true;
            this.broadBandSel.Rollover = false;
            this.broadBandSel.ShowChecked = false;
            this.broadBandSel.ShowHasSubMenu = false;
            this.broadBandSel.ShowRadio = true;
            this.broadBandSel.Size = new System.Drawing.Size(198, 58);
            this.broadBandSel.SubMenuName = null;
            this.broadBandSel.TableName = null;
            this.broadBandSel.Text = "Broadband";
            this.broadBandSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadbandSelSeparator
            // 
            this.broadbandSelSeparator.Name = "broadbandSelSeparator";
            this.broadbandSelSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // rcvrConfigLO
            // 
            this.rcvrConfigLO.AutoSize = false;
            this.rcvrConfigLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rcvrConfigLO.ForeColor = System.Drawing.Color.Blue;
            this.rcvrConfigLO.Name = "rcvrConfigLO";
            this.rcvrConfigLO.ParamLabel = "-- Rcvr. Config.--";
            this.rcvrConfigLO.Size = new System.Drawing.Size(196, 19);
            this.rcvrConfigLO.Text = "-- Rcvr. Config.--";
            // 
            // rcvrConfigLOSeparator
            // 
            this.rcvrConfigLOSeparator.Name = "rcvrConfigLOSeparator";
            this.rcvrConfigLOSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // mmWaveAlcCalSub
            // 
            this.mmWaveAlcCalSub.ActiveItem = false;
            this.mmWaveAlcCalSub.AutoSize = false;
            this.mmWaveAlcCalSub.DoubleClickEnabled = true;
            this.mmWaveAlcCalSub.HasAssociatedTable = false;
            this.mmWaveAlcCalSub.Name = "mmWaveAlcCalSub";
            this.mmWaveAlcCalSub.NeedRedraw = true;
            this.mmWaveAlcCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mmWaveAlcCalSub.ParamLabel = "mmWave ALC Cal";
            this.mmWaveAlcCalSub.RadioGroupName = null;
            this.mmWaveAlcCalSub.RadioSelected = false;
            this.mmWaveAlcCalSub.Rollover = false;
            this.mmWaveAlcCalSub.ShowChecked = false;
            this.mmWaveAlcCalSub.ShowHasSubMenu = true;
            this.mmWaveAlcCalSub.ShowRadio = true;
            this.mmWaveAlcCalSub.Size = new System.Drawing.Size(198, 58);
            this.mmWaveAlcCalSub.SubMenuName = "ModularMMAlcCalMenu";
            this.mmWaveAlcCalSub.TableName = null;
            this.mmWaveAlcCalSub.Text = "mmWave ALC Cal";
            this.mmWaveAlcCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadBandExtSel
            // 
            this.broadBandExtSel.ActiveItem = false;
            this.broadBandExtSel.AutoSize = false;
            this.broadBandExtSel.DoubleClickEnabled = true;
            this.broadBandExtSel.HasAssociatedTable = false;
            this.broadBandExtSel.IsRadio = true;
            this.broadBandExtSel.Name = "broadBandExtSel";
            this.broadBandExtSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.broadBandExtSel.ParamLabel = "Broadband to 145G";
            this.broadBandExtSel.RadioGroupName = "RcvrConfigGrp";
            this.broadBandExtSel.RadioSelected = false;
            this.broadBandExtSel.Rollover = false;
            this.broadBandExtSel.ShowChecked = false;
            this.broadBandExtSel.ShowHasSubMenu = false;
            this.broadBandExtSel.ShowRadio = true;
            this.broadBandExtSel.Size = new System.Drawing.Size(198, 58);
            this.broadBandExtSel.SubMenuName = null;
            this.broadBandExtSel.TableName = null;
            this.broadBandExtSel.Text = "Broadband to 145G";
            this.broadBandExtSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadBandExtSelSeparator
            // 
            this.broadBandExtSelSeparator.Name = "broadBandExtSelSeparator";
            this.broadBandExtSelSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // MA25300ALabel
            // 
            this.MA25300ALabel.AutoSize = false;
            this.MA25300ALabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MA25300ALabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.MA25300ALabel.Name = "MA25300ALabel";
            this.MA25300ALabel.ParamLabel = "(MA25300A)";
            this.MA25300ALabel.Size = new System.Drawing.Size(196, 19);
            // 
            // menuLabel374X
            // 
            this.menuLabel374X.AutoSize = false;
            this.menuLabel374X.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuLabel374X.ForeColor = System.Drawing.Color.DodgerBlue;
            this.menuLabel374X.Name = "menuLabel374X";
            this.menuLabel374X.ParamLabel = "(374xx)";
            this.menuLabel374X.Size = new System.Drawing.Size(196, 19);
            // 
            // broadBand220ExtSel
            // 
            this.broadBand220ExtSel.ActiveItem = false;
            this.broadBand220ExtSel.AutoSize = false;
            this.broadBand220ExtSel.DoubleClickEnabled = true;
            this.broadBand220ExtSel.HasAssociatedTable = false;
            this.broadBand220ExtSel.IsRadio = true;
            this.broadBand220ExtSel.Name = "broadBand220ExtSel";
            this.broadBand220ExtSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.broadBand220ExtSel.ParamLabel = "Broadband to 220G";
            this.broadBand220ExtSel.RadioGroupName = "RcvrConfigGrp";
            this.broadBand220ExtSel.RadioSelected = false;
            this.broadBand220ExtSel.Rollover = false;
            this.broadBand220ExtSel.ShowChecked = false;
            this.broadBand220ExtSel.ShowHasSubMenu = false;
            this.broadBand220ExtSel.ShowRadio = true;
            this.broadBand220ExtSel.Size = new System.Drawing.Size(198, 58);
            this.broadBand220ExtSel.SubMenuName = null;
            this.broadBand220ExtSel.TableName = null;
            this.broadBand220ExtSel.Text = "Broadband to 220G";
            this.broadBand220ExtSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            //
            // MA25400ALabel
            //
            this.MA25400ALabel.AutoSize = false;
            this.MA25400ALabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MA25400ALabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.MA25400ALabel.Name = "MA25400ALabel";
            this.MA25400ALabel.ParamLabel = "(MA25400A)";
            this.MA25400ALabel.Size = new System.Drawing.Size(196, 19);
            this.MA25400ALabel.Text = "(MA25400A)";
            // 
            // broadBand220ExtSelSeparator
            // 
            this.broadBand220ExtSelSeparator.Name = "broadBand220ExtSelSeparator";
            this.broadBand220ExtSelSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // NLTLModuleBandsSub
            // 
            this.NLTLModuleBandsSub.ActiveItem = false;
            this.NLTLModuleBandsSub.AutoSize = false;
            this.NLTLModuleBandsSub.DoubleClickEnabled = true;
            this.NLTLModuleBandsSub.HasAssociatedTable = false;
            this.NLTLModuleBandsSub.IsRadio = true;
            this.NLTLModuleBandsSub.Name = "NLTLModuleBandsSub";
            this.NLTLModuleBandsSub.NeedRedraw = true;
            this.NLTLModuleBandsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NLTLModuleBandsSub.ParamLabel = "NLTL Module Bands";
            this.NLTLModuleBandsSub.RadioGroupName = "RcvrConfigGrp";
            this.NLTLModuleBandsSub.RadioSelected = false;
            this.NLTLModuleBandsSub.Rollover = false;
            this.NLTLModuleBandsSub.ShowChecked = false;
            this.NLTLModuleBandsSub.ShowHasSubMenu = true;
            this.NLTLModuleBandsSub.ShowRadio = true;
            this.NLTLModuleBandsSub.Size = new System.Drawing.Size(198, 58);
            this.NLTLModuleBandsSub.SubMenuName = "NLTLModuleBandsMenu";
            this.NLTLModuleBandsSub.TableName = null;
            this.NLTLModuleBandsSub.Text = "NLTL Module Bands";
            this.NLTLModuleBandsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // NLTLModuleBandsSubSeparator
            // 
            this.NLTLModuleBandsSubSeparator.Name = "NLTLModuleBandsSubSeparator";
            this.NLTLModuleBandsSubSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // mmWaveGuideBandssubpSeparator
            // 
            this.mmWaveGuideBandssubpSeparator.Name = "mmWaveGuideBandssubpSeparator";
            this.mmWaveGuideBandssubpSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // mmWaveGuideBandsSub
            // 
            this.mmWaveGuideBandsSub.ActiveItem = false;
            this.mmWaveGuideBandsSub.AutoSize = false;
            this.mmWaveGuideBandsSub.DoubleClickEnabled = true;
            this.mmWaveGuideBandsSub.HasAssociatedTable = false;
            this.mmWaveGuideBandsSub.IsRadio = true;
            this.mmWaveGuideBandsSub.Name = "mmWaveGuideBandsSub";
            this.mmWaveGuideBandsSub.NeedRedraw = true;
            this.mmWaveGuideBandsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mmWaveGuideBandsSub.ParamLabel = "mmWave waveguide bands";
            this.mmWaveGuideBandsSub.RadioGroupName = "RcvrConfigGrp";
            this.mmWaveGuideBandsSub.RadioSelected = false;
            this.mmWaveGuideBandsSub.Rollover = false;
            this.mmWaveGuideBandsSub.ShowChecked = false;
            this.mmWaveGuideBandsSub.ShowHasSubMenu = true;
            this.mmWaveGuideBandsSub.ShowRadio = true;
            this.mmWaveGuideBandsSub.Size = new System.Drawing.Size(198, 58);
            this.mmWaveGuideBandsSub.SubMenuName = "mmWaveGuideBandsMenu";
            this.mmWaveGuideBandsSub.TableName = null;
            this.mmWaveGuideBandsSub.Text = "mmWave waveguide bands";
            this.mmWaveGuideBandsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // highStabilityTO
            // 
            this.highStabilityTO.ActiveItem = false;
            this.highStabilityTO.AutoSize = false;
            this.highStabilityTO.HasAssociatedTable = false;
            this.highStabilityTO.Name = "highStabilityTO";
            this.highStabilityTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.highStabilityTO.ParamLabel = "High Stability";
            this.highStabilityTO.RadioGroupName = null;
            this.highStabilityTO.RadioSelected = false;
            this.highStabilityTO.Rollover = false;
            this.highStabilityTO.ShowChecked = false;
            this.highStabilityTO.ShowHasSubMenu = false;
            this.highStabilityTO.ShowRadio = true;
            this.highStabilityTO.Size = new System.Drawing.Size(198, 58);
            this.highStabilityTO.SubMenuName = null;
            this.highStabilityTO.TableName = null;
            this.highStabilityTO.Text = "High Stability";
            this.highStabilityTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.highStabilityTO.ToggleSel1 = "OFF";
            this.highStabilityTO.ToggleSel2 = "ON";
            this.highStabilityTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.highStabilityTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.highStabilityTO.Click += new System.EventHandler(this.highStabilityTO_Click);
            // 
            // highStabilityTOSeparator
            // 
            this.highStabilityTOSeparator.Name = "highStabilityTOSeparator";
            this.highStabilityTOSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // highStabilityLabel
            // 
            this.highStabilityLabel.AutoSize = false;
            this.highStabilityLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highStabilityLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.highStabilityLabel.Name = "highStabilityLabel";
            this.highStabilityLabel.ParamLabel = "Limits Dynamic Range";
            this.highStabilityLabel.Size = new System.Drawing.Size(196, 19);
            this.highStabilityLabel.Text = "Limits Dynamic Range";
            // 
            // broadBand175ExtSel
            // 
            this.broadBand175ExtSel.ActiveItem = false;
            this.broadBand175ExtSel.AutoSize = false;
            this.broadBand175ExtSel.DoubleClickEnabled = true;
            this.broadBand175ExtSel.HasAssociatedTable = false;
            this.broadBand175ExtSel.IsRadio = true;
            this.broadBand175ExtSel.Name = "broadBand175ExtSel";
            this.broadBand175ExtSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.broadBand175ExtSel.ParamLabel = "Broadband to 175G";
            this.broadBand175ExtSel.RadioGroupName = "RcvrConfigGrp";
            this.broadBand175ExtSel.RadioSelected = false;
            this.broadBand175ExtSel.Rollover = false;
            this.broadBand175ExtSel.ShowChecked = false;
            this.broadBand175ExtSel.ShowHasSubMenu = false;
            this.broadBand175ExtSel.ShowRadio = true;
            this.broadBand175ExtSel.Size = new System.Drawing.Size(198, 58);
            this.broadBand175ExtSel.SubMenuName = null;
            this.broadBand175ExtSel.TableName = null;
            this.broadBand175ExtSel.Text = "Broadband to 175G";
            this.broadBand175ExtSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadBand175ExtSelSeparator
            // 
            this.broadBand175ExtSelSeparator.Name = "broadBand175ExtSelSeparator";
            this.broadBand175ExtSelSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // MA25350ALabel
            // 
            this.MA25350ALabel.AutoSize = false;
            this.MA25350ALabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MA25350ALabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.MA25350ALabel.Name = "MA25350ALabel";
            this.MA25350ALabel.ParamLabel = "(MA25350A) ";
            this.MA25350ALabel.Size = new System.Drawing.Size(196, 19);
            this.MA25350ALabel.Text = "(MA25350A) ";
            // 
            // ModularSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);

            this.Margin = new System.Windows.Forms.Padding(5);
            this.MenuName = "ModularSetupMenu";
            this.Name = "ModularSetupMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Size = new System.Drawing.Size(283, 862);
            this.Title = "3739 Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Member Variables
        /// <summary>
        /// Setting this stores the value and then does two things: it selects the radio item that
        /// shows the configuration, and it decides whether the two external-module items are
        /// enabled. It does not write to ModSetup; HandleSubClick does that. Example: assigning
        /// BroadbandTo220 selects broadBand220ExtSel if it is not already selected and disables
        /// extModuleSub and extSourceEqnFunc.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ModularRcvrConfig RcvrConfig
        {
            get { return rcvrConfig; }
            set
            {
                rcvrConfig = value;
                bool enable = true;

                switch (rcvrConfig) {
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo145:
                        enable = false;
                        // The item is marked only when it is not already shown as selected, so the
                        // RcvrConfigGrp radio group moves to this item.
                        if (!broadBandExtSel.RadioSelected) {
                            broadBandExtSel.RadioSelected = true;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo220:
                        enable = false;
                        if (!broadBand220ExtSel.RadioSelected) {
                            broadBand220ExtSel.RadioSelected = true;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo175:
                        enable = false;
                        if (!broadBand175ExtSel.RadioSelected) {
                            broadBand175ExtSel.RadioSelected = true;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo125:
                        enable = false;
                        if (!broadBandSel.RadioSelected) {
                            broadBandSel.RadioSelected = true;
                        }
                        break;
                    // BroadbandTo110 and BroadbandTo56 have no radio item of their own in this
                    // menu. They only disable the external items and leave the radio selection
                    // unchanged.
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo110:
                        enable = false;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo56:
                        enable = false;
                        break;
                    // The waveguide configuration marks the waveguide-bands item and keeps the
                    // external items enabled.
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.WaveguideAbove110:
                        if (!mmWaveGuideBandsSub.RadioSelected)
                            mmWaveGuideBandsSub.RadioSelected = true;
                        enable = true;
                        break;
                    // The NLTL configuration enables the external items but marks no radio item.
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.MTMW_NLTL_Modular:
                        enable = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo170:
                        enable = false;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.BroadbandTo200:
                        enable = false;
                        break;
                    // Any other value leaves enable at its initial true.
                    default:
                        break;
                }

                // Both external items share one flag. The module text is then rebuilt from
                // ModSetup so extModuleSub.Selection follows every configuration change.
                extModuleSub.Enabled = enable;
                extSourceEqnFunc.Enabled = enable;
                updateExternalModule();

            }
        }

        /// <summary>
        /// true shows Selection2 and false shows Selection1 on highStabilityTO, which the designer
        /// labels ON and OFF.
        /// </summary>
        private bool HighStabilityHB3State
        {
            get { return highStabilityHB3State; }
            set
            {
                highStabilityHB3State = value;
                if (value)
                {
                    highStabilityTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    highStabilityTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Same mapping as HighStabilityHB3State, applied to modularTO: true shows ON (Selection2)
        /// and false shows OFF (Selection1).
        /// </summary>
        private bool ModularEnabled
        {
            get { return modularEnabled; }
            set
            {
                modularEnabled = value;
                if (value)
                {
                    modularTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    modularTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }


        #endregion
        /// <summary>
        /// After designer setup, the labels are replaced with two-line versions joined by
        /// Environment.NewLine so the text wraps inside the item.
        /// </summary>
        public ModularSetupMenu()
        {
            InitializeComponent();
            NLTLModuleBandsSub.ParamLabel = "NLTL Module" + System.Environment.NewLine + "Bands";
            mmWaveGuideBandsSub.ParamLabel = "mmWave" + System.Environment.NewLine + "WG Bands";
            broadBandSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 125GHz";
            mmWaveAlcCalSub.ParamLabel = "mmWave ALC" + System.Environment.NewLine + "Cal";
            broadBandExtSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 145GHz";
            broadBand220ExtSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 220GHz";
            broadBand175ExtSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 175GHz";
        }

        /// <summary>
        /// Shows the 175 GHz item, its separator and its label only when the DebugUI application
        /// setting is on. updateLocalVariables calls this last, so it overrides the visibility the
        /// option checks set for these three items.
        /// </summary>
        private void SetBroadband175Visibility()
        {
            bool dbgVisible = Settings.Default.DebugUI;
            broadBand175ExtSel.Visible = dbgVisible;
            broadBand175ExtSelSeparator.Visible = dbgVisible;
            MA25350ALabel.Visible = dbgVisible;
        }

        /// <summary>
        /// Restores the default two-line labels. In particular the 125 GHz text is reset before
        /// updateLocalVariables may rewrite it to 110, so repeated refreshes always start from the
        /// same text.
        /// </summary>
        private void updateTextLabelsForCondorSwitched()
        {
            broadBandSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 125GHz";
            mmWaveAlcCalSub.ParamLabel = "mmWave ALC" + System.Environment.NewLine + "Cal";
            broadBandExtSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 145GHz";
            broadBand220ExtSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 220GHz";
            broadBand175ExtSel.ParamLabel = "Broadband" + System.Environment.NewLine + "to 175GHz";
        }

        #region Properties
        /// <summary>
        /// Looked up on every access and never cached, so each use follows whichever channel is
        /// active at that moment.
        /// </summary>
        private IModularSetup ModSetup
        {
            get { return Channels.ActiveChannel.CurrentApplication.ModularSetup; }
        }
        #endregion


        /// <summary>
        /// Refreshes the whole menu in a fixed order: labels reset, option-driven visibility and
        /// enabling, state pulled from ModSetup, the IMD view check, then high-stability
        /// visibility, which reads the RcvrConfig value just set, and finally the debug-only 175
        /// GHz visibility.
        /// </summary>
        protected override void updateLocalVariables()
        {
            updateTextLabelsForCondorSwitched();            

            // If any of options ModularBB_080, ModularBB_084 or ModularBB_086 is present, the
            // broadband radio items are shown and the modular toggle is labelled "BB/mmWave".
            // Otherwise they are hidden and the toggle reads "mmWave".
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 || SystemControl.Configuration.OptionsAvailable.ModularBB_084 || SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                broadBandSel.Visible = true;
                broadbandSelSeparator.Visible = true;
                modularTO.ParamLabel = "BB/mmWave";

                broadBandExtSel.Visible = true;
                broadBand220ExtSel.Visible = true;
                broadBand175ExtSel.Visible = true;
                broadBandExtSelSeparator.Visible = true;

                // With option 086 the broadband label becomes "Broadband" + NewLine + "to 110GHz"
                // and the three extended items are disabled. Without it, any 110 reverts to 125
                // and the extended items are enabled.
                if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                {
                    broadBandSel.ParamLabel = broadBandSel.ParamLabel.Replace("125", "110");                  
                    broadBandExtSel.Enabled = false;
                    broadBand220ExtSel.Enabled = false;
                    broadBand175ExtSel.Enabled = false;
                }
                else
                {
                    broadBandSel.ParamLabel = broadBandSel.ParamLabel.Replace("110","125");                    
                    broadBandExtSel.Enabled = true;
                    broadBand220ExtSel.Enabled = true;
                    broadBand175ExtSel.Enabled = true;
                }

                // applyOption084Rules can re-enable all four broadband items, so the 086 check is
                // repeated after it to keep the three extended items disabled.
                applyOption084Rules();

                if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                {
                    broadBandExtSel.Enabled = false;
                    broadBand220ExtSel.Enabled = false;
                    broadBand175ExtSel.Enabled = false;
                }
            }
            else
            {
                broadBandSel.Visible = false;
                broadbandSelSeparator.Visible = false;

                broadBandExtSel.Visible = false;
                broadBandExtSelSeparator.Visible = false;

                broadBand220ExtSel.Visible = false;
                broadBand220ExtSelSeparator.Visible = false;

                broadBand175ExtSel.Visible = false;
                broadBand175ExtSelSeparator.Visible = false;

                modularTO.ParamLabel = "mmWave";
            }            

            // Assigning through the setters makes the toggles and radio selection match the setup
            // object. RcvrConfig must be set before SetVisibleHighStabilityHB3State reads it
            // below.
            ModularEnabled = ModSetup.IsEnabled;            
            RcvrConfig = ModSetup.RcvrConfig;            
            HighStabilityHB3State = ModSetup.HighStabilityHB3State;
            // While an IMD view setup exists and is on, the waveguide-bands item is disabled and
            // its tooltip explains why. If there is no IMD view setup, or it is off, the item is
            // enabled and the tooltip cleared.
            if (CurrentApp.IMDViewSetup != null && CurrentApp.IMDViewSetup.IsOn) {
                mmWaveGuideBandsSub.Enabled = false;
                mmWaveGuideBandsSub.ToolTipText = GUIConstants.NotAvailableToolTipText + GUIConstants.IMDView;
            } else {
                mmWaveGuideBandsSub.Enabled = true;
                mmWaveGuideBandsSub.ToolTipText = "";
            }

            SetVisibleHighStabilityHB3State();

            SetBroadband175Visibility();
        }

        /// <summary>
        /// Shows the high-stability toggle, its label and its separator only for BroadbandTo200,
        /// BroadbandTo220, BroadbandTo250 and BroadbandTo175. For example, BroadbandTo145 hides all
        /// three.
        /// </summary>
        private void SetVisibleHighStabilityHB3State()
        {
            bool visible;

            if (RcvrConfig == MTEnum.ModularRcvrConfig.BroadbandTo200 || RcvrConfig == MTEnum.ModularRcvrConfig.BroadbandTo220 ||
                RcvrConfig == MTEnum.ModularRcvrConfig.BroadbandTo250 || RcvrConfig == MTEnum.ModularRcvrConfig.BroadbandTo175)
            {
                visible = true;
            }
            else
            {
                visible = false;
            }

            highStabilityLabel.Visible = visible;
            highStabilityTO.Visible = visible;
            highStabilityTOSeparator.Visible = visible;
        }

        /// <summary>
        /// Disables all four broadband items when option 084 is present and the model type is not
        /// MTMW_37xxx. In every other case it enables all four, which is why the caller applies the
        /// 086 rule again afterwards.
        /// </summary>
        private void applyOption084Rules()
        {
            if (SystemControl.Configuration.ModelType != MTEnum.Model.MTMW_37xxx && SystemControl.Configuration.OptionsAvailable.ModularBB_084)
            {
                broadBandSel.Enabled = false;
                broadBandExtSel.Enabled = false;
                broadBand220ExtSel.Enabled = false;
                broadBand175ExtSel.Enabled = false;
            }
            else
            {
                broadBandSel.Enabled = true;
                broadBandExtSel.Enabled = true;
                broadBand220ExtSel.Enabled = true;
                broadBand175ExtSel.Enabled = true;
            }
        }

        /// <summary>
        /// The base class subscribes first. On subscribe the menu is refreshed before the four
        /// handlers are hooked, so it shows current values before any change event arrives.
        /// Removing with a new delegate works because delegates compare equal when target and
        /// method match. The IMD view handler is hooked or unhooked only if IMDViewSetup is
        /// non-null at that moment.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();               
                ModSetup.ModularEnabledChangeEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(ModSetup_ModularEnabledChangeEvent);
                ModSetup.RcvrConfigChangeEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.ModularRcvrConfig>>(ModSetup_RcvrConfigChangeEvent);
                if (CurrentApp.IMDViewSetup != null) CurrentApp.IMDViewSetup.IsOnChangedEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);
                ModSetup.HighStabilityHB3StateEvent += new System.EventHandler<ThreeParamEventArgs<bool>>(ModSetup_HighStabilityHB3StateEvent);
            }
            else
            {                
                ModSetup.RcvrConfigChangeEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.ModularRcvrConfig>>(ModSetup_RcvrConfigChangeEvent);
                ModSetup.ModularEnabledChangeEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(ModSetup_ModularEnabledChangeEvent);                
                if (CurrentApp.IMDViewSetup != null) CurrentApp.IMDViewSetup.IsOnChangedEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(IMDViewSetup_IsOnChangedEvent);
                ModSetup.HighStabilityHB3StateEvent -= new System.EventHandler<ThreeParamEventArgs<bool>>(ModSetup_HighStabilityHB3StateEvent);
            }
        }

        /// <summary>
        /// A change to the IMD view state triggers a full refresh, because it decides whether the
        /// waveguide-bands item is enabled.
        /// </summary>
        private void IMDViewSetup_IsOnChangedEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            updateLocalVariables();
        }

        /// <summary>
        /// These change handlers pass e.ParamValue into the private setters, which update only the
        /// menu and never write back to ModSetup.
        /// </summary>
        private void ModSetup_ModularEnabledChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            ModularEnabled = e.ParamValue;
        }

        private void ModSetup_HighStabilityHB3StateEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            HighStabilityHB3State = e.ParamValue;
        }

        /// <summary>
        /// Going through RcvrConfig also re-marks the radio item, re-enables or disables the
        /// external items and refreshes the module text.
        /// </summary>
        private void ModSetup_RcvrConfigChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ModularRcvrConfig> e)
        {
            RcvrConfig = e.ParamValue;
        }

        private void TestSetControl_BandIdChangeEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.TestSetConst.TestSetBand> e)
        {
            updateExternalModule();
        }       

        /// <summary>
        /// The module text comes from HelperClass.GetExtModuleStr applied to the current ModSetup.
        /// Both RcvrConfig and extModuleSub_Click call this after they change state.
        /// </summary>
        private void updateExternalModule()
        {
            extModuleSub.Selection = SolriFen.Globals.HelperClass.GetExtModuleStr(ModSetup);
        }

        /// <summary>
        /// Fetches the dialog stored under "ModifySrcEqnDialog" and initialises it with the current
        /// external-module text and the active channel's measurement type before switching to it.
        /// Any failure, such as a missing key, a failed cast or an exception from Initialize, is
        /// logged, and ChangeDialog is then not reached.
        /// </summary>
        private void extSourceEqnFunc_Click(object sender, EventArgs e)
        {
            try
            {
                ((ModifySourceEquationDlg)(TableDialogController.DialogControl.DialogCollection["ModifySrcEqnDialog"])).Initialize(true, extModuleSub.Selection, ActiveChannel.ApplicationMeasurementType);
                TableDialogController.ChangeDialog("ModifySrcEqnDialog");
            }
            catch (Exception ex)
            { WriteErrorToEventLog(ex.Message); }
        }

        private void highStabilityTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The toggle value read from the sender decides what is written. Selection1 (OFF)
                // writes false to ModSetup and any other value writes true.
                GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;                

                if (sel == SolriFen.GUIEnum.ToggleSel.Selection1)
                    ModSetup.HighStabilityHB3State = false;
                else
                    ModSetup.HighStabilityHB3State = true;
            }
            catch (Exception ex)
            { WriteErrorToEventLog(ex.Message); }
            finally
            {
                SendCommit = true; // if you don't update hardware, you will still need to send button
            }
        }

        /// <summary>
        /// Changes the application's config type, not ModSetup.IsEnabled: OFF selects Single and ON
        /// selects Modular. The menu toggle itself is updated only through
        /// ModularEnabledChangeEvent.
        /// </summary>
        private void modularTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;                

                if (sel == SolriFen.GUIEnum.ToggleSel.Selection1)
                    CurrentApp.AppConfigType = MTEnum.AppConfigType.Single;
                else
                    CurrentApp.AppConfigType = MTEnum.AppConfigType.Modular;
            }
            catch (VNAException.VNAArgumentException ex)
            {
                // An argument rejection is shown to the user in an error box titled with the
                // exception's ParamName. Any other exception is only logged.
                SendCommit = true;
                MessageBox.Show(this, ex.Message, ex.ParamName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            { WriteErrorToEventLog(ex.Message); }
            finally
            {
                SendCommit = true; // if you don't update hardware, you will still need to send button
            }
        }

        private void extModuleSub_Click(object sender, EventArgs e)
        {
            // Opens a modal module-selection dialog seeded with the current OML band, VDI band,
            // OML flag and VDI module type.
            ExtModuleSelectionDlg dialog = new SolriFen.TablesDialogsComponents.Dialogs.ExtModuleSelectionDlg(true, ModSetup.BandId, ModSetup.VDIBandId, ModSetup.IsOML, ModSetup.VDITestSetAccess.ModuleType);

            DialogResult dlgResult = dialog.ShowDialog();

            try
            {
                // The dialog's values are written back in this order. If one assignment throws an
                // argument exception, the later ones are skipped without a message.
                ModSetup.VDITestSetAccess.ModuleType = dialog.VdiModuleType;
                ModSetup.BandId = dialog.OmlBand;
                ModSetup.VDIBandId = dialog.VdiBand;                
            }
            catch (VNAException.VNAArgumentException)
            {
                // nothing to do
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.ToString());
            }
            finally
            {
                // Runs whether or not the writes succeeded, so the module text always matches what
                // ModSetup now holds.
                updateExternalModule();
                SendCommit = true;
            }
        }

        /// <summary>
        /// Handles clicks on SubRMenuItems marked as radio items by mapping the item's Name to a
        /// receiver configuration. Other items go to the base class.
        /// </summary>
        protected override void HandleSubClick(SolriFen.MenuComponents.BaseRMenuItem item)
        {
            if (item is SubRMenuItem && item.IsRadio)
            {
                // It has multiple radio options, act accordingly
                string itemName = item.Name;
                // This local shadows the field and starts from the shown configuration. A radio
                // item not listed in the switch, such as NLTLModuleBandsSub, therefore writes the
                // current configuration back unchanged.
                MTEnum.ModularRcvrConfig rcvrConfig = RcvrConfig;

                try
                {
                    switch (itemName)
                    {
                        case "broadBandExtSel":
                            rcvrConfig = MTEnum.ModularRcvrConfig.BroadbandTo145;
                            break;
                        case "broadBand220ExtSel":
                            rcvrConfig = MTEnum.ModularRcvrConfig.BroadbandTo220;
                            break;
                        case "broadBand175ExtSel":
                            rcvrConfig = MTEnum.ModularRcvrConfig.BroadbandTo175;
                            break;
                        case "broadBandSel":
                            rcvrConfig = MTEnum.ModularRcvrConfig.BroadbandTo125;
                            break;
                        default:
                            break;
                    }

                    // If the setup object rejects the configuration with an argument exception,
                    // the user sees a "Not Allowed" information box.
                    ModSetup.RcvrConfig = rcvrConfig;
                }                
                catch (VNAException.VNAArgumentException ex)
                {
                    SendCommit = true;
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Exception caught in ModularSetupMenu.cs", ex);
                }
                finally
                {
                    // Recomputes high-stability visibility from RcvrConfig. That field changes
                    // only when the setup object's change event has come back through
                    // ModSetup_RcvrConfigChangeEvent.
                    SetVisibleHighStabilityHB3State();
                    SendCommit = true;
                }
            }
            else
                base.HandleSubClick(item);
        }       
    }
}
