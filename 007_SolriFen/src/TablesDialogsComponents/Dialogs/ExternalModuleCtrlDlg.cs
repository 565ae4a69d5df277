/*
 * Builds the dialog's controls, with three band group boxes docked over one shared panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class ExternalModuleCtrlDlg : BaseDialogControl
	{
		/// <summary>
		/// Every radio button shares one CheckedChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.moduleTypeGrpBox = new System.Windows.Forms.GroupBox();
			this.modularGrpBox = new System.Windows.Forms.GroupBox();
			this.highStabilityLabel = new System.Windows.Forms.Label();
			this.highStabilityChkbox = new System.Windows.Forms.CheckBox();
			this.modularBBExt220BandedModuleType = new System.Windows.Forms.RadioButton();
			this.modularBBExt220ModuleType = new System.Windows.Forms.RadioButton();
			this.modularBBExtBandedModuleType = new System.Windows.Forms.RadioButton();
			this.modularBBExtModuleType = new System.Windows.Forms.RadioButton();
			this.modularBBModuleType = new System.Windows.Forms.RadioButton();
			this.modularWBandModuleType = new System.Windows.Forms.RadioButton();
			this.modularEBandModuleType = new System.Windows.Forms.RadioButton();
			this.modularMMModuleType = new System.Windows.Forms.RadioButton();
			this.broadbandModuleType = new System.Windows.Forms.RadioButton();
			this.offModuleType = new System.Windows.Forms.RadioButton();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.modularBBGrpBox = new System.Windows.Forms.GroupBox();
			this.modularBBTabControl = new System.Windows.Forms.TabControl();
			this.modBBPg1 = new System.Windows.Forms.TabPage();
			this.modBBBand10 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand9 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand8 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand7 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand6 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand5 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand4 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand3 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand2 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand1 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBPg2 = new System.Windows.Forms.TabPage();
			this.modBBBand20 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand19 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand18 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand17 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand16 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand15 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand14 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand13 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand12 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand11 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBPg3 = new System.Windows.Forms.TabPage();
			this.modBBBand30 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand29 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand28 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand27 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand26 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand25 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand24 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand23 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand22 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand21 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBPg4 = new System.Windows.Forms.TabPage();
			this.modBBBand40 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand39 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand38 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand37 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand36 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand35 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand34 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand33 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand32 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand31 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBPg5 = new System.Windows.Forms.TabPage();
			this.modBBBand50 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand49 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand48 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand47 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand46 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand45 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand44 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand43 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand42 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.modBBBand41 = new SolriFen.TablesDialogsComponents.DialogItems.BandSetup();
			this.debugDigOutBitsPage = new System.Windows.Forms.TabPage();
			this.debugBand1 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand2 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand3 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand4 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand5 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand6 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand7 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand8 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand9 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand10 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand11 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand12 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand13 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand14 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand15 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand16 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand17 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand18 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand19 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand20 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand21 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand22 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand23 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand24 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand25 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand26 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand27 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand28 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand29 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand30 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand31 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand32 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand33 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand34 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand35 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand36 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand37 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand38 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand39 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand40 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand41 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand42 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand43 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand44 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand45 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand46 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand47 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand48 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand49 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.debugBand50 = new SolriFen.TablesDialogsComponents.DialogItems.DebugBandSetup();
			this.bbGrpBox = new System.Windows.Forms.GroupBox();
			this.bbTabControl = new System.Windows.Forms.TabControl();
			this.bbTabPage1 = new System.Windows.Forms.TabPage();
			this.bbEnabledBand38 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand41 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand42 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand50 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand49 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand48 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand47 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand46 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand45 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand44 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand43 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand31 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand32 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand40 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand39 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand37 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand36 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand35 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand34 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand33 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand21 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand22 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand30 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand29 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand28 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand27 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand26 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand25 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand24 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand23 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand11 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand12 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand20 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand19 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand18 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand17 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand16 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand15 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand14 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand13 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand1 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand2 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand10 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand9 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand8 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand7 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand6 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand5 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand4 = new System.Windows.Forms.CheckBox();
			this.bbEnabledBand3 = new System.Windows.Forms.CheckBox();
			this.modularVDIGrpBox = new System.Windows.Forms.GroupBox();
			this.modularVDITabControl = new System.Windows.Forms.TabControl();
			this.modVDIPg1 = new System.Windows.Forms.TabPage();
			this.modVDIBand8 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand7 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand10 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand9 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand6 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand5 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand4 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand3 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand2 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand1 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIPg2 = new System.Windows.Forms.TabPage();
			this.modVDIBand18 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand17 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand20 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand19 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand16 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand15 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand14 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand13 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand12 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand11 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIPg3 = new System.Windows.Forms.TabPage();
			this.modVDIBand30 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand28 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand27 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand29 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand26 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand25 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand24 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand23 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand22 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand21 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIPg4 = new System.Windows.Forms.TabPage();
			this.modVDIBand38 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand37 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand36 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand35 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand40 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand39 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand34 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand33 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand32 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand31 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIPg5 = new System.Windows.Forms.TabPage();
			this.modVDIBand48 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand47 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand46 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand45 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand44 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand43 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand50 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand49 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand42 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.modVDIBand41 = new SolriFen.TablesDialogsComponents.DialogItems.VDIBandSetup();
			this.bbDisabledNote = new System.Windows.Forms.Label();
			this.VNALevelingSelectionWhenInRFGrpBox = new System.Windows.Forms.GroupBox();
			this.VNALevelingNote = new System.Windows.Forms.Label();
			this.RFLevelingForRFSel = new System.Windows.Forms.RadioButton();
			this.MixedLevelingForRFSel = new System.Windows.Forms.RadioButton();
			this.VNALevelingForRFSel = new System.Windows.Forms.RadioButton();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.moduleTypeGrpBox.SuspendLayout();
			this.modularGrpBox.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.modularBBGrpBox.SuspendLayout();
			this.modularBBTabControl.SuspendLayout();
			this.modBBPg1.SuspendLayout();
			this.modBBPg2.SuspendLayout();
			this.modBBPg3.SuspendLayout();
			this.modBBPg4.SuspendLayout();
			this.modBBPg5.SuspendLayout();
			this.debugDigOutBitsPage.SuspendLayout();
			this.bbGrpBox.SuspendLayout();
			this.bbTabControl.SuspendLayout();
			this.bbTabPage1.SuspendLayout();
			this.modularVDIGrpBox.SuspendLayout();
			this.modularVDITabControl.SuspendLayout();
			this.modVDIPg1.SuspendLayout();
			this.modVDIPg2.SuspendLayout();
			this.modVDIPg3.SuspendLayout();
			this.modVDIPg4.SuspendLayout();
			this.modVDIPg5.SuspendLayout();
			this.VNALevelingSelectionWhenInRFGrpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.VNALevelingSelectionWhenInRFGrpBox);
			this.scrollablePanel.Controls.Add(this.bbDisabledNote);
			this.scrollablePanel.Controls.Add(this.dataPanel);
			this.scrollablePanel.Controls.Add(this.moduleTypeGrpBox);
			this.scrollablePanel.Controls.Add(this.cancelButton);
			this.scrollablePanel.Controls.Add(this.okButton);
			this.scrollablePanel.Size = new System.Drawing.Size(673, 636);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(673, 636);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(673, 661);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(244, 620);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 8;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(343, 620);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// moduleTypeGrpBox
			// 
			this.moduleTypeGrpBox.Controls.Add(this.modularGrpBox);
			this.moduleTypeGrpBox.Controls.Add(this.modularMMModuleType);
			this.moduleTypeGrpBox.Controls.Add(this.broadbandModuleType);
			this.moduleTypeGrpBox.Controls.Add(this.offModuleType);
			this.moduleTypeGrpBox.Location = new System.Drawing.Point(10, 3);
			this.moduleTypeGrpBox.Name = "moduleTypeGrpBox";
			this.moduleTypeGrpBox.Size = new System.Drawing.Size(647, 132);
			this.moduleTypeGrpBox.TabIndex = 10;
			this.moduleTypeGrpBox.TabStop = false;
			this.moduleTypeGrpBox.Text = "Module Type";
			// 
			// modularGrpBox
			// 
			this.modularGrpBox.Controls.Add(this.highStabilityLabel);
			this.modularGrpBox.Controls.Add(this.highStabilityChkbox);
			this.modularGrpBox.Controls.Add(this.modularBBExt220BandedModuleType);
			this.modularGrpBox.Controls.Add(this.modularBBExt220ModuleType);
			this.modularGrpBox.Controls.Add(this.modularBBExtBandedModuleType);
			this.modularGrpBox.Controls.Add(this.modularBBExtModuleType);
			this.modularGrpBox.Controls.Add(this.modularBBModuleType);
			this.modularGrpBox.Controls.Add(this.modularWBandModuleType);
			this.modularGrpBox.Controls.Add(this.modularEBandModuleType);
			this.modularGrpBox.Location = new System.Drawing.Point(100, 10);
			this.modularGrpBox.Name = "modularGrpBox";
			this.modularGrpBox.Size = new System.Drawing.Size(539, 109);
			this.modularGrpBox.TabIndex = 6;
			this.modularGrpBox.TabStop = false;
			this.modularGrpBox.Text = "BB/mmWave[3739]";
			// 
			// highStabilityLabel
			// 
			this.highStabilityLabel.AutoSize = true;
			this.highStabilityLabel.ForeColor = System.Drawing.Color.Blue;
			this.highStabilityLabel.Location = new System.Drawing.Point(225, 46);
			this.highStabilityLabel.Name = "highStabilityLabel";
			this.highStabilityLabel.Size = new System.Drawing.Size(92, 13);
			this.highStabilityLabel.TabIndex = 11;
			this.highStabilityLabel.Text = "*NOTE: Limits DR";
			// 
			// highStabilityChkbox
			// 
			this.highStabilityChkbox.AutoSize = true;
			this.highStabilityChkbox.Location = new System.Drawing.Point(230, 24);
			this.highStabilityChkbox.Name = "highStabilityChkbox";
			this.highStabilityChkbox.Size = new System.Drawing.Size(87, 17);
			this.highStabilityChkbox.TabIndex = 10;
			this.highStabilityChkbox.Text = "High Stability";
			this.highStabilityChkbox.UseVisualStyleBackColor = true;
			// 
			// modularBBExt220BandedModuleType
			// 
			this.modularBBExt220BandedModuleType.AutoSize = true;
			this.modularBBExt220BandedModuleType.Location = new System.Drawing.Point(333, 14);
			this.modularBBExt220BandedModuleType.Name = "modularBBExt220BandedModuleType";
			this.modularBBExt220BandedModuleType.Size = new System.Drawing.Size(168, 17);
			this.modularBBExt220BandedModuleType.TabIndex = 9;
			this.modularBBExt220BandedModuleType.Text = "BroadBand 54GHz to 220GHz\r\n";
			this.modularBBExt220BandedModuleType.UseVisualStyleBackColor = true;
			this.modularBBExt220BandedModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// modularBBExt220ModuleType
			// 
			this.modularBBExt220ModuleType.AutoSize = true;
			this.modularBBExt220ModuleType.Location = new System.Drawing.Point(30, 24);
			this.modularBBExt220ModuleType.Name = "modularBBExt220ModuleType";
			this.modularBBExt220ModuleType.Size = new System.Drawing.Size(132, 17);
			this.modularBBExt220ModuleType.TabIndex = 8;
			this.modularBBExt220ModuleType.Text = "BroadBand to 220GHz\r\n";
			this.modularBBExt220ModuleType.UseVisualStyleBackColor = true;
			this.modularBBExt220ModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// modularBBExtBandedModuleType
			// 
			this.modularBBExtBandedModuleType.AutoSize = true;
			this.modularBBExtBandedModuleType.Location = new System.Drawing.Point(333, 38);
			this.modularBBExtBandedModuleType.Name = "modularBBExtBandedModuleType";
			this.modularBBExtBandedModuleType.Size = new System.Drawing.Size(168, 17);
			this.modularBBExtBandedModuleType.TabIndex = 7;
			this.modularBBExtBandedModuleType.Text = "BroadBand 54GHz to 145GHz\r\n";
			this.modularBBExtBandedModuleType.UseVisualStyleBackColor = true;
			this.modularBBExtBandedModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// modularBBExtModuleType
			// 
			this.modularBBExtModuleType.AutoSize = true;
			this.modularBBExtModuleType.Location = new System.Drawing.Point(30, 48);
			this.modularBBExtModuleType.Name = "modularBBExtModuleType";
			this.modularBBExtModuleType.Size = new System.Drawing.Size(132, 17);
			this.modularBBExtModuleType.TabIndex = 6;
			this.modularBBExtModuleType.Text = "BroadBand to 145GHz\r\n";
			this.modularBBExtModuleType.UseVisualStyleBackColor = true;
			this.modularBBExtModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// modularBBModuleType
			// 
			this.modularBBModuleType.AutoSize = true;
			this.modularBBModuleType.Location = new System.Drawing.Point(30, 72);
			this.modularBBModuleType.Name = "modularBBModuleType";
			this.modularBBModuleType.Size = new System.Drawing.Size(132, 17);
			this.modularBBModuleType.TabIndex = 2;
			this.modularBBModuleType.Text = "BroadBand to 125GHz\r\n";
			this.modularBBModuleType.UseVisualStyleBackColor = true;
			this.modularBBModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// modularWBandModuleType
			// 
			this.modularWBandModuleType.AutoSize = true;
			this.modularWBandModuleType.Location = new System.Drawing.Point(333, 85);
			this.modularWBandModuleType.Name = "modularWBandModuleType";
			this.modularWBandModuleType.Size = new System.Drawing.Size(154, 17);
			this.modularWBandModuleType.TabIndex = 5;
			this.modularWBandModuleType.Text = "W-Band 65GHz to 110GHz\r\n";
			this.modularWBandModuleType.UseVisualStyleBackColor = true;
			this.modularWBandModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// modularEBandModuleType
			// 
			this.modularEBandModuleType.AutoSize = true;
			this.modularEBandModuleType.Location = new System.Drawing.Point(333, 62);
			this.modularEBandModuleType.Name = "modularEBandModuleType";
			this.modularEBandModuleType.Size = new System.Drawing.Size(144, 17);
			this.modularEBandModuleType.TabIndex = 3;
			this.modularEBandModuleType.Text = "E-Band 56GHz to 95GHz\r\n";
			this.modularEBandModuleType.UseVisualStyleBackColor = true;
			this.modularEBandModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// modularMMModuleType
			// 
			this.modularMMModuleType.AutoSize = true;
			this.modularMMModuleType.Location = new System.Drawing.Point(24, 89);
			this.modularMMModuleType.Name = "modularMMModuleType";
			this.modularMMModuleType.Size = new System.Drawing.Size(70, 30);
			this.modularMMModuleType.TabIndex = 4;
			this.modularMMModuleType.Text = "mmWave\r\n[3739]\r\n";
			this.modularMMModuleType.UseVisualStyleBackColor = true;
			this.modularMMModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// broadbandModuleType
			// 
			this.broadbandModuleType.AutoSize = true;
			this.broadbandModuleType.Location = new System.Drawing.Point(24, 55);
			this.broadbandModuleType.Name = "broadbandModuleType";
			this.broadbandModuleType.Size = new System.Drawing.Size(70, 30);
			this.broadbandModuleType.TabIndex = 1;
			this.broadbandModuleType.TabStop = true;
			this.broadbandModuleType.Text = "mmWave\r\n[3738]\r\n";
			this.broadbandModuleType.UseVisualStyleBackColor = true;
			this.broadbandModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// offModuleType
			// 
			this.offModuleType.AutoSize = true;
			this.offModuleType.Checked = true;
			this.offModuleType.Location = new System.Drawing.Point(24, 31);
			this.offModuleType.Name = "offModuleType";
			this.offModuleType.Size = new System.Drawing.Size(45, 17);
			this.offModuleType.TabIndex = 0;
			this.offModuleType.TabStop = true;
			this.offModuleType.Text = "OFF";
			this.offModuleType.UseVisualStyleBackColor = true;
			this.offModuleType.CheckedChanged += new System.EventHandler(this.ModuleType_CheckedChanged);
			// 
			// dataPanel
			// 
			this.dataPanel.Controls.Add(this.modularBBGrpBox);
			this.dataPanel.Controls.Add(this.bbGrpBox);
			this.dataPanel.Controls.Add(this.modularVDIGrpBox);
			this.dataPanel.Location = new System.Drawing.Point(12, 166);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(647, 363);
			this.dataPanel.TabIndex = 11;
			// 
			// modularBBGrpBox
			// 
			this.modularBBGrpBox.Controls.Add(this.modularBBTabControl);
			this.modularBBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.modularBBGrpBox.Location = new System.Drawing.Point(0, 0);
			this.modularBBGrpBox.Name = "modularBBGrpBox";
			this.modularBBGrpBox.Size = new System.Drawing.Size(647, 363);
			this.modularBBGrpBox.TabIndex = 1;
			this.modularBBGrpBox.TabStop = false;
			this.modularBBGrpBox.Text = "BB/mmWave[3739]   (Note: IF Leveling works if difference of source and LO are les" +
							"s than 100 MHz)";
			// 
			// modularBBTabControl
			// 
			this.modularBBTabControl.Controls.Add(this.modBBPg1);
			this.modularBBTabControl.Controls.Add(this.modBBPg2);
			this.modularBBTabControl.Controls.Add(this.modBBPg3);
			this.modularBBTabControl.Controls.Add(this.modBBPg4);
			this.modularBBTabControl.Controls.Add(this.modBBPg5);
			this.modularBBTabControl.Controls.Add(this.debugDigOutBitsPage);
			this.modularBBTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.modularBBTabControl.Location = new System.Drawing.Point(3, 16);
			this.modularBBTabControl.Name = "modularBBTabControl";
			this.modularBBTabControl.SelectedIndex = 0;
			this.modularBBTabControl.Size = new System.Drawing.Size(641, 344);
			this.modularBBTabControl.TabIndex = 0;
			// 
			// modBBPg1
			// 
			this.modBBPg1.AutoScroll = true;
			this.modBBPg1.Controls.Add(this.modBBBand10);
			this.modBBPg1.Controls.Add(this.modBBBand9);
			this.modBBPg1.Controls.Add(this.modBBBand8);
			this.modBBPg1.Controls.Add(this.modBBBand7);
			this.modBBPg1.Controls.Add(this.modBBBand6);
			this.modBBPg1.Controls.Add(this.modBBBand5);
			this.modBBPg1.Controls.Add(this.modBBBand4);
			this.modBBPg1.Controls.Add(this.modBBBand3);
			this.modBBPg1.Controls.Add(this.modBBBand2);
			this.modBBPg1.Controls.Add(this.modBBBand1);
			this.modBBPg1.Location = new System.Drawing.Point(4, 22);
			this.modBBPg1.Name = "modBBPg1";
			this.modBBPg1.Padding = new System.Windows.Forms.Padding(3);
			this.modBBPg1.Size = new System.Drawing.Size(633, 318);
			this.modBBPg1.TabIndex = 0;
			this.modBBPg1.Text = "Band 1- Band 10";
			this.modBBPg1.UseVisualStyleBackColor = true;
			// 
			// modBBBand10
			// 
			this.modBBBand10.DelayOn = false;
			this.modBBBand10.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand10.EnableBand = false;
			this.modBBBand10.IsDisplay = true;
			this.modBBBand10.Location = new System.Drawing.Point(317, 433);
			this.modBBBand10.Name = "modBBBand10";
			this.modBBBand10.RcvrOn = false;
			this.modBBBand10.Size = new System.Drawing.Size(279, 94);
			this.modBBBand10.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand10.SrcOn = false;
			this.modBBBand10.TabIndex = 18;
			this.modBBBand10.Title = "Band 10 Setup";
			// 
			// modBBBand9
			// 
			this.modBBBand9.DelayOn = false;
			this.modBBBand9.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand9.EnableBand = false;
			this.modBBBand9.IsDisplay = true;
			this.modBBBand9.Location = new System.Drawing.Point(20, 433);
			this.modBBBand9.Name = "modBBBand9";
			this.modBBBand9.RcvrOn = false;
			this.modBBBand9.Size = new System.Drawing.Size(279, 94);
			this.modBBBand9.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand9.SrcOn = false;
			this.modBBBand9.TabIndex = 17;
			this.modBBBand9.Title = "Band 9 Setup";
			// 
			// modBBBand8
			// 
			this.modBBBand8.DelayOn = false;
			this.modBBBand8.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand8.EnableBand = false;
			this.modBBBand8.IsDisplay = true;
			this.modBBBand8.Location = new System.Drawing.Point(317, 326);
			this.modBBBand8.Name = "modBBBand8";
			this.modBBBand8.RcvrOn = false;
			this.modBBBand8.Size = new System.Drawing.Size(279, 94);
			this.modBBBand8.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand8.SrcOn = false;
			this.modBBBand8.TabIndex = 16;
			this.modBBBand8.Title = "Band 8 Setup";
			// 
			// modBBBand7
			// 
			this.modBBBand7.DelayOn = false;
			this.modBBBand7.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand7.EnableBand = false;
			this.modBBBand7.IsDisplay = true;
			this.modBBBand7.Location = new System.Drawing.Point(20, 325);
			this.modBBBand7.Name = "modBBBand7";
			this.modBBBand7.RcvrOn = false;
			this.modBBBand7.Size = new System.Drawing.Size(279, 94);
			this.modBBBand7.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand7.SrcOn = false;
			this.modBBBand7.TabIndex = 15;
			this.modBBBand7.Title = "Band 7 Setup";
			// 
			// modBBBand6
			// 
			this.modBBBand6.DelayOn = false;
			this.modBBBand6.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand6.EnableBand = false;
			this.modBBBand6.IsDisplay = true;
			this.modBBBand6.Location = new System.Drawing.Point(317, 217);
			this.modBBBand6.Name = "modBBBand6";
			this.modBBBand6.RcvrOn = false;
			this.modBBBand6.Size = new System.Drawing.Size(279, 94);
			this.modBBBand6.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand6.SrcOn = false;
			this.modBBBand6.TabIndex = 14;
			this.modBBBand6.Title = "Band 6 Setup";
			// 
			// modBBBand5
			// 
			this.modBBBand5.DelayOn = false;
			this.modBBBand5.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand5.EnableBand = false;
			this.modBBBand5.IsDisplay = true;
			this.modBBBand5.Location = new System.Drawing.Point(20, 217);
			this.modBBBand5.Name = "modBBBand5";
			this.modBBBand5.RcvrOn = false;
			this.modBBBand5.Size = new System.Drawing.Size(279, 94);
			this.modBBBand5.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand5.SrcOn = false;
			this.modBBBand5.TabIndex = 13;
			this.modBBBand5.Title = "Band 5 Setup";
			// 
			// modBBBand4
			// 
			this.modBBBand4.DelayOn = false;
			this.modBBBand4.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand4.EnableBand = false;
			this.modBBBand4.IsDisplay = true;
			this.modBBBand4.Location = new System.Drawing.Point(317, 112);
			this.modBBBand4.Name = "modBBBand4";
			this.modBBBand4.RcvrOn = false;
			this.modBBBand4.Size = new System.Drawing.Size(279, 94);
			this.modBBBand4.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand4.SrcOn = false;
			this.modBBBand4.TabIndex = 12;
			this.modBBBand4.Title = "Band 4 Setup";
			// 
			// modBBBand3
			// 
			this.modBBBand3.DelayOn = false;
			this.modBBBand3.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand3.EnableBand = false;
			this.modBBBand3.IsDisplay = true;
			this.modBBBand3.Location = new System.Drawing.Point(20, 112);
			this.modBBBand3.Name = "modBBBand3";
			this.modBBBand3.RcvrOn = false;
			this.modBBBand3.Size = new System.Drawing.Size(279, 94);
			this.modBBBand3.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand3.SrcOn = false;
			this.modBBBand3.TabIndex = 11;
			this.modBBBand3.Title = "Band 3 Setup";
			// 
			// modBBBand2
			// 
			this.modBBBand2.DelayOn = false;
			this.modBBBand2.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand2.EnableBand = false;
			this.modBBBand2.IsDisplay = true;
			this.modBBBand2.Location = new System.Drawing.Point(317, 7);
			this.modBBBand2.Name = "modBBBand2";
			this.modBBBand2.RcvrOn = false;
			this.modBBBand2.Size = new System.Drawing.Size(279, 94);
			this.modBBBand2.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand2.SrcOn = false;
			this.modBBBand2.TabIndex = 10;
			this.modBBBand2.Title = "Band 2 Setup";
			// 
			// modBBBand1
			// 
			this.modBBBand1.DelayOn = false;
			this.modBBBand1.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand1.EnableBand = false;
			this.modBBBand1.IsDisplay = true;
			this.modBBBand1.Location = new System.Drawing.Point(20, 7);
			this.modBBBand1.Name = "modBBBand1";
			this.modBBBand1.RcvrOn = false;
			this.modBBBand1.Size = new System.Drawing.Size(279, 94);
			this.modBBBand1.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand1.SrcOn = false;
			this.modBBBand1.TabIndex = 9;
			this.modBBBand1.Title = "Band 1 Setup";
			// 
			// modBBPg2
			// 
			this.modBBPg2.AutoScroll = true;
			this.modBBPg2.Controls.Add(this.modBBBand20);
			this.modBBPg2.Controls.Add(this.modBBBand19);
			this.modBBPg2.Controls.Add(this.modBBBand18);
			this.modBBPg2.Controls.Add(this.modBBBand17);
			this.modBBPg2.Controls.Add(this.modBBBand16);
			this.modBBPg2.Controls.Add(this.modBBBand15);
			this.modBBPg2.Controls.Add(this.modBBBand14);
			this.modBBPg2.Controls.Add(this.modBBBand13);
			this.modBBPg2.Controls.Add(this.modBBBand12);
			this.modBBPg2.Controls.Add(this.modBBBand11);
			this.modBBPg2.Location = new System.Drawing.Point(4, 22);
			this.modBBPg2.Name = "modBBPg2";
			this.modBBPg2.Padding = new System.Windows.Forms.Padding(3);
			this.modBBPg2.Size = new System.Drawing.Size(633, 318);
			this.modBBPg2.TabIndex = 1;
			this.modBBPg2.Text = "Band11-Band20";
			this.modBBPg2.UseVisualStyleBackColor = true;
			// 
			// modBBBand20
			// 
			this.modBBBand20.DelayOn = false;
			this.modBBBand20.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand20.EnableBand = false;
			this.modBBBand20.IsDisplay = false;
			this.modBBBand20.Location = new System.Drawing.Point(317, 427);
			this.modBBBand20.Name = "modBBBand20";
			this.modBBBand20.RcvrOn = false;
			this.modBBBand20.Size = new System.Drawing.Size(279, 94);
			this.modBBBand20.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand20.SrcOn = false;
			this.modBBBand20.TabIndex = 28;
			this.modBBBand20.Title = "Band 20 Setup";
			// 
			// modBBBand19
			// 
			this.modBBBand19.DelayOn = false;
			this.modBBBand19.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand19.EnableBand = false;
			this.modBBBand19.IsDisplay = false;
			this.modBBBand19.Location = new System.Drawing.Point(20, 427);
			this.modBBBand19.Name = "modBBBand19";
			this.modBBBand19.RcvrOn = false;
			this.modBBBand19.Size = new System.Drawing.Size(279, 94);
			this.modBBBand19.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand19.SrcOn = false;
			this.modBBBand19.TabIndex = 27;
			this.modBBBand19.Title = "Band 19 Setup";
			// 
			// modBBBand18
			// 
			this.modBBBand18.DelayOn = false;
			this.modBBBand18.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand18.EnableBand = false;
			this.modBBBand18.IsDisplay = false;
			this.modBBBand18.Location = new System.Drawing.Point(317, 322);
			this.modBBBand18.Name = "modBBBand18";
			this.modBBBand18.RcvrOn = false;
			this.modBBBand18.Size = new System.Drawing.Size(279, 94);
			this.modBBBand18.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand18.SrcOn = false;
			this.modBBBand18.TabIndex = 26;
			this.modBBBand18.Title = "Band 18 Setup";
			// 
			// modBBBand17
			// 
			this.modBBBand17.DelayOn = false;
			this.modBBBand17.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand17.EnableBand = false;
			this.modBBBand17.IsDisplay = false;
			this.modBBBand17.Location = new System.Drawing.Point(20, 322);
			this.modBBBand17.Name = "modBBBand17";
			this.modBBBand17.RcvrOn = false;
			this.modBBBand17.Size = new System.Drawing.Size(279, 94);
			this.modBBBand17.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand17.SrcOn = false;
			this.modBBBand17.TabIndex = 25;
			this.modBBBand17.Title = "Band 17 Setup";
			// 
			// modBBBand16
			// 
			this.modBBBand16.DelayOn = false;
			this.modBBBand16.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand16.EnableBand = false;
			this.modBBBand16.IsDisplay = false;
			this.modBBBand16.Location = new System.Drawing.Point(317, 217);
			this.modBBBand16.Name = "modBBBand16";
			this.modBBBand16.RcvrOn = false;
			this.modBBBand16.Size = new System.Drawing.Size(279, 94);
			this.modBBBand16.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand16.SrcOn = false;
			this.modBBBand16.TabIndex = 24;
			this.modBBBand16.Title = "Band 16 Setup";
			// 
			// modBBBand15
			// 
			this.modBBBand15.DelayOn = false;
			this.modBBBand15.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand15.EnableBand = false;
			this.modBBBand15.IsDisplay = false;
			this.modBBBand15.Location = new System.Drawing.Point(20, 217);
			this.modBBBand15.Name = "modBBBand15";
			this.modBBBand15.RcvrOn = false;
			this.modBBBand15.Size = new System.Drawing.Size(279, 94);
			this.modBBBand15.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand15.SrcOn = false;
			this.modBBBand15.TabIndex = 23;
			this.modBBBand15.Title = "Band 15 Setup";
			// 
			// modBBBand14
			// 
			this.modBBBand14.DelayOn = false;
			this.modBBBand14.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand14.EnableBand = false;
			this.modBBBand14.IsDisplay = false;
			this.modBBBand14.Location = new System.Drawing.Point(317, 112);
			this.modBBBand14.Name = "modBBBand14";
			this.modBBBand14.RcvrOn = false;
			this.modBBBand14.Size = new System.Drawing.Size(279, 94);
			this.modBBBand14.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand14.SrcOn = false;
			this.modBBBand14.TabIndex = 22;
			this.modBBBand14.Title = "Band 14 Setup";
			// 
			// modBBBand13
			// 
			this.modBBBand13.DelayOn = false;
			this.modBBBand13.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand13.EnableBand = false;
			this.modBBBand13.IsDisplay = false;
			this.modBBBand13.Location = new System.Drawing.Point(20, 112);
			this.modBBBand13.Name = "modBBBand13";
			this.modBBBand13.RcvrOn = false;
			this.modBBBand13.Size = new System.Drawing.Size(279, 94);
			this.modBBBand13.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand13.SrcOn = false;
			this.modBBBand13.TabIndex = 21;
			this.modBBBand13.Title = "Band 13 Setup";
			// 
			// modBBBand12
			// 
			this.modBBBand12.DelayOn = false;
			this.modBBBand12.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand12.EnableBand = false;
			this.modBBBand12.IsDisplay = false;
			this.modBBBand12.Location = new System.Drawing.Point(317, 7);
			this.modBBBand12.Name = "modBBBand12";
			this.modBBBand12.RcvrOn = false;
			this.modBBBand12.Size = new System.Drawing.Size(279, 94);
			this.modBBBand12.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand12.SrcOn = false;
			this.modBBBand12.TabIndex = 20;
			this.modBBBand12.Title = "Band 12 Setup";
			// 
			// modBBBand11
			// 
			this.modBBBand11.DelayOn = false;
			this.modBBBand11.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand11.EnableBand = false;
			this.modBBBand11.IsDisplay = false;
			this.modBBBand11.Location = new System.Drawing.Point(20, 7);
			this.modBBBand11.Name = "modBBBand11";
			this.modBBBand11.RcvrOn = false;
			this.modBBBand11.Size = new System.Drawing.Size(279, 94);
			this.modBBBand11.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand11.SrcOn = false;
			this.modBBBand11.TabIndex = 19;
			this.modBBBand11.Title = "Band 11 Setup";
			// 
			// modBBPg3
			// 
			this.modBBPg3.AutoScroll = true;
			this.modBBPg3.Controls.Add(this.modBBBand30);
			this.modBBPg3.Controls.Add(this.modBBBand29);
			this.modBBPg3.Controls.Add(this.modBBBand28);
			this.modBBPg3.Controls.Add(this.modBBBand27);
			this.modBBPg3.Controls.Add(this.modBBBand26);
			this.modBBPg3.Controls.Add(this.modBBBand25);
			this.modBBPg3.Controls.Add(this.modBBBand24);
			this.modBBPg3.Controls.Add(this.modBBBand23);
			this.modBBPg3.Controls.Add(this.modBBBand22);
			this.modBBPg3.Controls.Add(this.modBBBand21);
			this.modBBPg3.Location = new System.Drawing.Point(4, 22);
			this.modBBPg3.Name = "modBBPg3";
			this.modBBPg3.Size = new System.Drawing.Size(633, 318);
			this.modBBPg3.TabIndex = 2;
			this.modBBPg3.Text = "Band21-Band30";
			this.modBBPg3.UseVisualStyleBackColor = true;
			// 
			// modBBBand30
			// 
			this.modBBBand30.DelayOn = false;
			this.modBBBand30.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand30.EnableBand = false;
			this.modBBBand30.IsDisplay = false;
			this.modBBBand30.Location = new System.Drawing.Point(317, 427);
			this.modBBBand30.Name = "modBBBand30";
			this.modBBBand30.RcvrOn = false;
			this.modBBBand30.Size = new System.Drawing.Size(279, 94);
			this.modBBBand30.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand30.SrcOn = false;
			this.modBBBand30.TabIndex = 28;
			this.modBBBand30.Title = "Band 30 Setup";
			// 
			// modBBBand29
			// 
			this.modBBBand29.DelayOn = false;
			this.modBBBand29.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand29.EnableBand = false;
			this.modBBBand29.IsDisplay = false;
			this.modBBBand29.Location = new System.Drawing.Point(20, 427);
			this.modBBBand29.Name = "modBBBand29";
			this.modBBBand29.RcvrOn = false;
			this.modBBBand29.Size = new System.Drawing.Size(279, 94);
			this.modBBBand29.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand29.SrcOn = false;
			this.modBBBand29.TabIndex = 27;
			this.modBBBand29.Title = "Band 29 Setup";
			// 
			// modBBBand28
			// 
			this.modBBBand28.DelayOn = false;
			this.modBBBand28.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand28.EnableBand = false;
			this.modBBBand28.IsDisplay = false;
			this.modBBBand28.Location = new System.Drawing.Point(317, 322);
			this.modBBBand28.Name = "modBBBand28";
			this.modBBBand28.RcvrOn = false;
			this.modBBBand28.Size = new System.Drawing.Size(279, 94);
			this.modBBBand28.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand28.SrcOn = false;
			this.modBBBand28.TabIndex = 26;
			this.modBBBand28.Title = "Band 28 Setup";
			// 
			// modBBBand27
			// 
			this.modBBBand27.DelayOn = false;
			this.modBBBand27.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand27.EnableBand = false;
			this.modBBBand27.IsDisplay = false;
			this.modBBBand27.Location = new System.Drawing.Point(20, 322);
			this.modBBBand27.Name = "modBBBand27";
			this.modBBBand27.RcvrOn = false;
			this.modBBBand27.Size = new System.Drawing.Size(279, 94);
			this.modBBBand27.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand27.SrcOn = false;
			this.modBBBand27.TabIndex = 25;
			this.modBBBand27.Title = "Band 27 Setup";
			// 
			// modBBBand26
			// 
			this.modBBBand26.DelayOn = false;
			this.modBBBand26.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand26.EnableBand = false;
			this.modBBBand26.IsDisplay = false;
			this.modBBBand26.Location = new System.Drawing.Point(317, 217);
			this.modBBBand26.Name = "modBBBand26";
			this.modBBBand26.RcvrOn = false;
			this.modBBBand26.Size = new System.Drawing.Size(279, 94);
			this.modBBBand26.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand26.SrcOn = false;
			this.modBBBand26.TabIndex = 24;
			this.modBBBand26.Title = "Band 26 Setup";
			// 
			// modBBBand25
			// 
			this.modBBBand25.DelayOn = false;
			this.modBBBand25.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand25.EnableBand = false;
			this.modBBBand25.IsDisplay = false;
			this.modBBBand25.Location = new System.Drawing.Point(20, 217);
			this.modBBBand25.Name = "modBBBand25";
			this.modBBBand25.RcvrOn = false;
			this.modBBBand25.Size = new System.Drawing.Size(279, 94);
			this.modBBBand25.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand25.SrcOn = false;
			this.modBBBand25.TabIndex = 23;
			this.modBBBand25.Title = "Band 25 Setup";
			// 
			// modBBBand24
			// 
			this.modBBBand24.DelayOn = false;
			this.modBBBand24.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand24.EnableBand = false;
			this.modBBBand24.IsDisplay = false;
			this.modBBBand24.Location = new System.Drawing.Point(317, 112);
			this.modBBBand24.Name = "modBBBand24";
			this.modBBBand24.RcvrOn = false;
			this.modBBBand24.Size = new System.Drawing.Size(279, 94);
			this.modBBBand24.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand24.SrcOn = false;
			this.modBBBand24.TabIndex = 22;
			this.modBBBand24.Title = "Band 24 Setup";
			// 
			// modBBBand23
			// 
			this.modBBBand23.DelayOn = false;
			this.modBBBand23.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand23.EnableBand = false;
			this.modBBBand23.IsDisplay = false;
			this.modBBBand23.Location = new System.Drawing.Point(20, 112);
			this.modBBBand23.Name = "modBBBand23";
			this.modBBBand23.RcvrOn = false;
			this.modBBBand23.Size = new System.Drawing.Size(279, 94);
			this.modBBBand23.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand23.SrcOn = false;
			this.modBBBand23.TabIndex = 21;
			this.modBBBand23.Title = "Band 23 Setup";
			// 
			// modBBBand22
			// 
			this.modBBBand22.DelayOn = false;
			this.modBBBand22.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand22.EnableBand = false;
			this.modBBBand22.IsDisplay = false;
			this.modBBBand22.Location = new System.Drawing.Point(317, 7);
			this.modBBBand22.Name = "modBBBand22";
			this.modBBBand22.RcvrOn = false;
			this.modBBBand22.Size = new System.Drawing.Size(279, 94);
			this.modBBBand22.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand22.SrcOn = false;
			this.modBBBand22.TabIndex = 20;
			this.modBBBand22.Title = "Band 22 Setup";
			// 
			// modBBBand21
			// 
			this.modBBBand21.DelayOn = false;
			this.modBBBand21.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand21.EnableBand = false;
			this.modBBBand21.IsDisplay = false;
			this.modBBBand21.Location = new System.Drawing.Point(20, 7);
			this.modBBBand21.Name = "modBBBand21";
			this.modBBBand21.RcvrOn = false;
			this.modBBBand21.Size = new System.Drawing.Size(279, 94);
			this.modBBBand21.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand21.SrcOn = false;
			this.modBBBand21.TabIndex = 19;
			this.modBBBand21.Title = "Band 21 Setup";
			// 
			// modBBPg4
			// 
			this.modBBPg4.AutoScroll = true;
			this.modBBPg4.Controls.Add(this.modBBBand40);
			this.modBBPg4.Controls.Add(this.modBBBand39);
			this.modBBPg4.Controls.Add(this.modBBBand38);
			this.modBBPg4.Controls.Add(this.modBBBand37);
			this.modBBPg4.Controls.Add(this.modBBBand36);
			this.modBBPg4.Controls.Add(this.modBBBand35);
			this.modBBPg4.Controls.Add(this.modBBBand34);
			this.modBBPg4.Controls.Add(this.modBBBand33);
			this.modBBPg4.Controls.Add(this.modBBBand32);
			this.modBBPg4.Controls.Add(this.modBBBand31);
			this.modBBPg4.Location = new System.Drawing.Point(4, 22);
			this.modBBPg4.Name = "modBBPg4";
			this.modBBPg4.Size = new System.Drawing.Size(633, 318);
			this.modBBPg4.TabIndex = 3;
			this.modBBPg4.Text = "Band31-Band40";
			this.modBBPg4.UseVisualStyleBackColor = true;
			// 
			// modBBBand40
			// 
			this.modBBBand40.DelayOn = false;
			this.modBBBand40.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand40.EnableBand = false;
			this.modBBBand40.IsDisplay = false;
			this.modBBBand40.Location = new System.Drawing.Point(317, 436);
			this.modBBBand40.Name = "modBBBand40";
			this.modBBBand40.RcvrOn = false;
			this.modBBBand40.Size = new System.Drawing.Size(279, 94);
			this.modBBBand40.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand40.SrcOn = false;
			this.modBBBand40.TabIndex = 28;
			this.modBBBand40.Title = "Band 40 Setup";
			// 
			// modBBBand39
			// 
			this.modBBBand39.DelayOn = false;
			this.modBBBand39.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand39.EnableBand = false;
			this.modBBBand39.IsDisplay = false;
			this.modBBBand39.Location = new System.Drawing.Point(20, 436);
			this.modBBBand39.Name = "modBBBand39";
			this.modBBBand39.RcvrOn = false;
			this.modBBBand39.Size = new System.Drawing.Size(279, 94);
			this.modBBBand39.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand39.SrcOn = false;
			this.modBBBand39.TabIndex = 27;
			this.modBBBand39.Title = "Band 39 Setup";
			// 
			// modBBBand38
			// 
			this.modBBBand38.DelayOn = false;
			this.modBBBand38.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand38.EnableBand = false;
			this.modBBBand38.IsDisplay = false;
			this.modBBBand38.Location = new System.Drawing.Point(317, 331);
			this.modBBBand38.Name = "modBBBand38";
			this.modBBBand38.RcvrOn = false;
			this.modBBBand38.Size = new System.Drawing.Size(279, 94);
			this.modBBBand38.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand38.SrcOn = false;
			this.modBBBand38.TabIndex = 26;
			this.modBBBand38.Title = "Band 38 Setup";
			// 
			// modBBBand37
			// 
			this.modBBBand37.DelayOn = false;
			this.modBBBand37.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand37.EnableBand = false;
			this.modBBBand37.IsDisplay = false;
			this.modBBBand37.Location = new System.Drawing.Point(20, 331);
			this.modBBBand37.Name = "modBBBand37";
			this.modBBBand37.RcvrOn = false;
			this.modBBBand37.Size = new System.Drawing.Size(279, 94);
			this.modBBBand37.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand37.SrcOn = false;
			this.modBBBand37.TabIndex = 25;
			this.modBBBand37.Title = "Band 37 Setup";
			// 
			// modBBBand36
			// 
			this.modBBBand36.DelayOn = false;
			this.modBBBand36.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand36.EnableBand = false;
			this.modBBBand36.IsDisplay = false;
			this.modBBBand36.Location = new System.Drawing.Point(317, 226);
			this.modBBBand36.Name = "modBBBand36";
			this.modBBBand36.RcvrOn = false;
			this.modBBBand36.Size = new System.Drawing.Size(279, 94);
			this.modBBBand36.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand36.SrcOn = false;
			this.modBBBand36.TabIndex = 24;
			this.modBBBand36.Title = "Band 36 Setup";
			// 
			// modBBBand35
			// 
			this.modBBBand35.DelayOn = false;
			this.modBBBand35.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand35.EnableBand = false;
			this.modBBBand35.IsDisplay = false;
			this.modBBBand35.Location = new System.Drawing.Point(20, 226);
			this.modBBBand35.Name = "modBBBand35";
			this.modBBBand35.RcvrOn = false;
			this.modBBBand35.Size = new System.Drawing.Size(279, 94);
			this.modBBBand35.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand35.SrcOn = false;
			this.modBBBand35.TabIndex = 23;
			this.modBBBand35.Title = "Band 35 Setup";
			// 
			// modBBBand34
			// 
			this.modBBBand34.DelayOn = false;
			this.modBBBand34.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand34.EnableBand = false;
			this.modBBBand34.IsDisplay = false;
			this.modBBBand34.Location = new System.Drawing.Point(317, 121);
			this.modBBBand34.Name = "modBBBand34";
			this.modBBBand34.RcvrOn = false;
			this.modBBBand34.Size = new System.Drawing.Size(279, 94);
			this.modBBBand34.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand34.SrcOn = false;
			this.modBBBand34.TabIndex = 22;
			this.modBBBand34.Title = "Band 34 Setup";
			// 
			// modBBBand33
			// 
			this.modBBBand33.DelayOn = false;
			this.modBBBand33.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand33.EnableBand = false;
			this.modBBBand33.IsDisplay = false;
			this.modBBBand33.Location = new System.Drawing.Point(20, 121);
			this.modBBBand33.Name = "modBBBand33";
			this.modBBBand33.RcvrOn = false;
			this.modBBBand33.Size = new System.Drawing.Size(279, 94);
			this.modBBBand33.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand33.SrcOn = false;
			this.modBBBand33.TabIndex = 21;
			this.modBBBand33.Title = "Band 33 Setup";
			// 
			// modBBBand32
			// 
			this.modBBBand32.DelayOn = false;
			this.modBBBand32.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand32.EnableBand = false;
			this.modBBBand32.IsDisplay = false;
			this.modBBBand32.Location = new System.Drawing.Point(317, 16);
			this.modBBBand32.Name = "modBBBand32";
			this.modBBBand32.RcvrOn = false;
			this.modBBBand32.Size = new System.Drawing.Size(279, 94);
			this.modBBBand32.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand32.SrcOn = false;
			this.modBBBand32.TabIndex = 20;
			this.modBBBand32.Title = "Band 32 Setup";
			// 
			// modBBBand31
			// 
			this.modBBBand31.DelayOn = false;
			this.modBBBand31.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand31.EnableBand = false;
			this.modBBBand31.IsDisplay = false;
			this.modBBBand31.Location = new System.Drawing.Point(20, 16);
			this.modBBBand31.Name = "modBBBand31";
			this.modBBBand31.RcvrOn = false;
			this.modBBBand31.Size = new System.Drawing.Size(279, 94);
			this.modBBBand31.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand31.SrcOn = false;
			this.modBBBand31.TabIndex = 19;
			this.modBBBand31.Title = "Band 31 Setup";
			// 
			// modBBPg5
			// 
			this.modBBPg5.AutoScroll = true;
			this.modBBPg5.Controls.Add(this.modBBBand50);
			this.modBBPg5.Controls.Add(this.modBBBand49);
			this.modBBPg5.Controls.Add(this.modBBBand48);
			this.modBBPg5.Controls.Add(this.modBBBand47);
			this.modBBPg5.Controls.Add(this.modBBBand46);
			this.modBBPg5.Controls.Add(this.modBBBand45);
			this.modBBPg5.Controls.Add(this.modBBBand44);
			this.modBBPg5.Controls.Add(this.modBBBand43);
			this.modBBPg5.Controls.Add(this.modBBBand42);
			this.modBBPg5.Controls.Add(this.modBBBand41);
			this.modBBPg5.Location = new System.Drawing.Point(4, 22);
			this.modBBPg5.Name = "modBBPg5";
			this.modBBPg5.Size = new System.Drawing.Size(633, 318);
			this.modBBPg5.TabIndex = 4;
			this.modBBPg5.Text = "Band41-Band50";
			this.modBBPg5.UseVisualStyleBackColor = true;
			// 
			// modBBBand50
			// 
			this.modBBBand50.DelayOn = false;
			this.modBBBand50.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand50.EnableBand = false;
			this.modBBBand50.IsDisplay = false;
			this.modBBBand50.Location = new System.Drawing.Point(317, 427);
			this.modBBBand50.Name = "modBBBand50";
			this.modBBBand50.RcvrOn = false;
			this.modBBBand50.Size = new System.Drawing.Size(279, 94);
			this.modBBBand50.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand50.SrcOn = false;
			this.modBBBand50.TabIndex = 28;
			this.modBBBand50.Title = "Band 50 Setup";
			// 
			// modBBBand49
			// 
			this.modBBBand49.DelayOn = false;
			this.modBBBand49.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand49.EnableBand = false;
			this.modBBBand49.IsDisplay = false;
			this.modBBBand49.Location = new System.Drawing.Point(20, 427);
			this.modBBBand49.Name = "modBBBand49";
			this.modBBBand49.RcvrOn = false;
			this.modBBBand49.Size = new System.Drawing.Size(279, 94);
			this.modBBBand49.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand49.SrcOn = false;
			this.modBBBand49.TabIndex = 27;
			this.modBBBand49.Title = "Band 49 Setup";
			// 
			// modBBBand48
			// 
			this.modBBBand48.DelayOn = false;
			this.modBBBand48.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand48.EnableBand = false;
			this.modBBBand48.IsDisplay = false;
			this.modBBBand48.Location = new System.Drawing.Point(317, 322);
			this.modBBBand48.Name = "modBBBand48";
			this.modBBBand48.RcvrOn = false;
			this.modBBBand48.Size = new System.Drawing.Size(279, 94);
			this.modBBBand48.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand48.SrcOn = false;
			this.modBBBand48.TabIndex = 26;
			this.modBBBand48.Title = "Band 48 Setup";
			// 
			// modBBBand47
			// 
			this.modBBBand47.DelayOn = false;
			this.modBBBand47.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand47.EnableBand = false;
			this.modBBBand47.IsDisplay = false;
			this.modBBBand47.Location = new System.Drawing.Point(20, 322);
			this.modBBBand47.Name = "modBBBand47";
			this.modBBBand47.RcvrOn = false;
			this.modBBBand47.Size = new System.Drawing.Size(279, 94);
			this.modBBBand47.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand47.SrcOn = false;
			this.modBBBand47.TabIndex = 25;
			this.modBBBand47.Title = "Band 47 Setup";
			// 
			// modBBBand46
			// 
			this.modBBBand46.DelayOn = false;
			this.modBBBand46.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand46.EnableBand = false;
			this.modBBBand46.IsDisplay = false;
			this.modBBBand46.Location = new System.Drawing.Point(317, 217);
			this.modBBBand46.Name = "modBBBand46";
			this.modBBBand46.RcvrOn = false;
			this.modBBBand46.Size = new System.Drawing.Size(279, 94);
			this.modBBBand46.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand46.SrcOn = false;
			this.modBBBand46.TabIndex = 24;
			this.modBBBand46.Title = "Band 46 Setup";
			// 
			// modBBBand45
			// 
			this.modBBBand45.DelayOn = false;
			this.modBBBand45.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand45.EnableBand = false;
			this.modBBBand45.IsDisplay = false;
			this.modBBBand45.Location = new System.Drawing.Point(20, 217);
			this.modBBBand45.Name = "modBBBand45";
			this.modBBBand45.RcvrOn = false;
			this.modBBBand45.Size = new System.Drawing.Size(279, 94);
			this.modBBBand45.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand45.SrcOn = false;
			this.modBBBand45.TabIndex = 23;
			this.modBBBand45.Title = "Band 45 Setup";
			// 
			// modBBBand44
			// 
			this.modBBBand44.DelayOn = false;
			this.modBBBand44.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand44.EnableBand = false;
			this.modBBBand44.IsDisplay = false;
			this.modBBBand44.Location = new System.Drawing.Point(317, 112);
			this.modBBBand44.Name = "modBBBand44";
			this.modBBBand44.RcvrOn = false;
			this.modBBBand44.Size = new System.Drawing.Size(279, 94);
			this.modBBBand44.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand44.SrcOn = false;
			this.modBBBand44.TabIndex = 22;
			this.modBBBand44.Title = "Band 44 Setup";
			// 
			// modBBBand43
			// 
			this.modBBBand43.DelayOn = false;
			this.modBBBand43.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand43.EnableBand = false;
			this.modBBBand43.IsDisplay = false;
			this.modBBBand43.Location = new System.Drawing.Point(20, 112);
			this.modBBBand43.Name = "modBBBand43";
			this.modBBBand43.RcvrOn = false;
			this.modBBBand43.Size = new System.Drawing.Size(279, 94);
			this.modBBBand43.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand43.SrcOn = false;
			this.modBBBand43.TabIndex = 21;
			this.modBBBand43.Title = "Band 43 Setup";
			// 
			// modBBBand42
			// 
			this.modBBBand42.DelayOn = false;
			this.modBBBand42.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand42.EnableBand = false;
			this.modBBBand42.IsDisplay = false;
			this.modBBBand42.Location = new System.Drawing.Point(317, 7);
			this.modBBBand42.Name = "modBBBand42";
			this.modBBBand42.RcvrOn = false;
			this.modBBBand42.Size = new System.Drawing.Size(279, 94);
			this.modBBBand42.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand42.SrcOn = false;
			this.modBBBand42.TabIndex = 20;
			this.modBBBand42.Title = "Band 42 Setup";
			// 
			// modBBBand41
			// 
			this.modBBBand41.DelayOn = false;
			this.modBBBand41.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modBBBand41.EnableBand = false;
			this.modBBBand41.IsDisplay = false;
			this.modBBBand41.Location = new System.Drawing.Point(20, 7);
			this.modBBBand41.Name = "modBBBand41";
			this.modBBBand41.RcvrOn = false;
			this.modBBBand41.Size = new System.Drawing.Size(279, 94);
			this.modBBBand41.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modBBBand41.SrcOn = false;
			this.modBBBand41.TabIndex = 19;
			this.modBBBand41.Title = "Band 41 Setup";
			// 
			// debugDigOutBitsPage
			// 
			this.debugDigOutBitsPage.AutoScroll = true;
			this.debugDigOutBitsPage.Controls.Add(this.debugBand1);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand2);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand3);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand4);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand5);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand6);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand7);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand8);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand9);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand10);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand11);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand12);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand13);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand14);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand15);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand16);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand17);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand18);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand19);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand20);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand21);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand22);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand23);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand24);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand25);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand26);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand27);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand28);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand29);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand30);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand31);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand32);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand33);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand34);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand35);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand36);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand37);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand38);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand39);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand40);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand41);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand42);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand43);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand44);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand45);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand46);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand47);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand48);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand49);
			this.debugDigOutBitsPage.Controls.Add(this.debugBand50);
			this.debugDigOutBitsPage.Location = new System.Drawing.Point(4, 22);
			this.debugDigOutBitsPage.Name = "debugDigOutBitsPage";
			this.debugDigOutBitsPage.Size = new System.Drawing.Size(633, 318);
			this.debugDigOutBitsPage.TabIndex = 2;
			this.debugDigOutBitsPage.Text = "DIG OUT Bits";
			this.debugDigOutBitsPage.UseVisualStyleBackColor = true;
			// 
			// debugBand1
			// 
			this.debugBand1.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand1.EnableBand = false;
			this.debugBand1.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand1.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand1.Location = new System.Drawing.Point(1, 6);
			this.debugBand1.Name = "debugBand1";
			this.debugBand1.Size = new System.Drawing.Size(305, 76);
			this.debugBand1.TabIndex = 9;
			this.debugBand1.Title = "Band 1 Setup";
			// 
			// debugBand2
			// 
			this.debugBand2.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand2.EnableBand = false;
			this.debugBand2.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand2.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand2.Location = new System.Drawing.Point(307, 6);
			this.debugBand2.Name = "debugBand2";
			this.debugBand2.Size = new System.Drawing.Size(305, 76);
			this.debugBand2.TabIndex = 10;
			this.debugBand2.Title = "Band 2 Setup";
			// 
			// debugBand3
			// 
			this.debugBand3.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand3.EnableBand = false;
			this.debugBand3.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand3.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand3.Location = new System.Drawing.Point(1, 84);
			this.debugBand3.Name = "debugBand3";
			this.debugBand3.Size = new System.Drawing.Size(305, 76);
			this.debugBand3.TabIndex = 11;
			this.debugBand3.Title = "Band 3 Setup";
			// 
			// debugBand4
			// 
			this.debugBand4.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand4.EnableBand = false;
			this.debugBand4.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand4.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand4.Location = new System.Drawing.Point(307, 84);
			this.debugBand4.Name = "debugBand4";
			this.debugBand4.Size = new System.Drawing.Size(305, 76);
			this.debugBand4.TabIndex = 12;
			this.debugBand4.Title = "Band 4 Setup";
			// 
			// debugBand5
			// 
			this.debugBand5.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand5.EnableBand = false;
			this.debugBand5.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand5.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand5.Location = new System.Drawing.Point(1, 162);
			this.debugBand5.Name = "debugBand5";
			this.debugBand5.Size = new System.Drawing.Size(305, 76);
			this.debugBand5.TabIndex = 13;
			this.debugBand5.Title = "Band 5 Setup";
			// 
			// debugBand6
			// 
			this.debugBand6.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand6.EnableBand = false;
			this.debugBand6.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand6.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand6.Location = new System.Drawing.Point(307, 162);
			this.debugBand6.Name = "debugBand6";
			this.debugBand6.Size = new System.Drawing.Size(305, 76);
			this.debugBand6.TabIndex = 14;
			this.debugBand6.Title = "Band 6 Setup";
			// 
			// debugBand7
			// 
			this.debugBand7.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand7.EnableBand = false;
			this.debugBand7.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand7.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand7.Location = new System.Drawing.Point(1, 240);
			this.debugBand7.Name = "debugBand7";
			this.debugBand7.Size = new System.Drawing.Size(305, 76);
			this.debugBand7.TabIndex = 15;
			this.debugBand7.Title = "Band 7 Setup";
			// 
			// debugBand8
			// 
			this.debugBand8.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand8.EnableBand = false;
			this.debugBand8.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand8.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand8.Location = new System.Drawing.Point(307, 240);
			this.debugBand8.Name = "debugBand8";
			this.debugBand8.Size = new System.Drawing.Size(305, 76);
			this.debugBand8.TabIndex = 16;
			this.debugBand8.Title = "Band 8 Setup";
			// 
			// debugBand9
			// 
			this.debugBand9.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand9.EnableBand = false;
			this.debugBand9.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand9.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand9.Location = new System.Drawing.Point(1, 318);
			this.debugBand9.Name = "debugBand9";
			this.debugBand9.Size = new System.Drawing.Size(305, 76);
			this.debugBand9.TabIndex = 17;
			this.debugBand9.Title = "Band 9 Setup";
			// 
			// debugBand10
			// 
			this.debugBand10.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand10.EnableBand = false;
			this.debugBand10.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand10.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand10.Location = new System.Drawing.Point(307, 318);
			this.debugBand10.Name = "debugBand10";
			this.debugBand10.Size = new System.Drawing.Size(305, 76);
			this.debugBand10.TabIndex = 18;
			this.debugBand10.Title = "Band 10 Setup";
			// 
			// debugBand11
			// 
			this.debugBand11.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand11.EnableBand = false;
			this.debugBand11.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand11.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand11.Location = new System.Drawing.Point(1, 396);
			this.debugBand11.Name = "debugBand11";
			this.debugBand11.Size = new System.Drawing.Size(305, 76);
			this.debugBand11.TabIndex = 19;
			this.debugBand11.Title = "Band 11 Setup";
			// 
			// debugBand12
			// 
			this.debugBand12.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand12.EnableBand = false;
			this.debugBand12.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand12.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand12.Location = new System.Drawing.Point(307, 396);
			this.debugBand12.Name = "debugBand12";
			this.debugBand12.Size = new System.Drawing.Size(305, 76);
			this.debugBand12.TabIndex = 20;
			this.debugBand12.Title = "Band 12 Setup";
			// 
			// debugBand13
			// 
			this.debugBand13.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand13.EnableBand = false;
			this.debugBand13.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand13.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand13.Location = new System.Drawing.Point(1, 474);
			this.debugBand13.Name = "debugBand13";
			this.debugBand13.Size = new System.Drawing.Size(305, 76);
			this.debugBand13.TabIndex = 21;
			this.debugBand13.Title = "Band 13 Setup";
			// 
			// debugBand14
			// 
			this.debugBand14.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand14.EnableBand = false;
			this.debugBand14.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand14.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand14.Location = new System.Drawing.Point(307, 474);
			this.debugBand14.Name = "debugBand14";
			this.debugBand14.Size = new System.Drawing.Size(305, 76);
			this.debugBand14.TabIndex = 22;
			this.debugBand14.Title = "Band 14 Setup";
			// 
			// debugBand15
			// 
			this.debugBand15.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand15.EnableBand = false;
			this.debugBand15.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand15.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand15.Location = new System.Drawing.Point(1, 552);
			this.debugBand15.Name = "debugBand15";
			this.debugBand15.Size = new System.Drawing.Size(305, 76);
			this.debugBand15.TabIndex = 23;
			this.debugBand15.Title = "Band 15 Setup";
			// 
			// debugBand16
			// 
			this.debugBand16.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand16.EnableBand = false;
			this.debugBand16.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand16.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand16.Location = new System.Drawing.Point(307, 552);
			this.debugBand16.Name = "debugBand16";
			this.debugBand16.Size = new System.Drawing.Size(305, 76);
			this.debugBand16.TabIndex = 24;
			this.debugBand16.Title = "Band 16 Setup";
			// 
			// debugBand17
			// 
			this.debugBand17.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand17.EnableBand = false;
			this.debugBand17.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand17.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand17.Location = new System.Drawing.Point(1, 630);
			this.debugBand17.Name = "debugBand17";
			this.debugBand17.Size = new System.Drawing.Size(305, 76);
			this.debugBand17.TabIndex = 25;
			this.debugBand17.Title = "Band 17 Setup";
			// 
			// debugBand18
			// 
			this.debugBand18.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand18.EnableBand = false;
			this.debugBand18.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand18.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand18.Location = new System.Drawing.Point(307, 630);
			this.debugBand18.Name = "debugBand18";
			this.debugBand18.Size = new System.Drawing.Size(305, 76);
			this.debugBand18.TabIndex = 26;
			this.debugBand18.Title = "Band 18 Setup";
			// 
			// debugBand19
			// 
			this.debugBand19.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand19.EnableBand = false;
			this.debugBand19.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand19.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand19.Location = new System.Drawing.Point(1, 708);
			this.debugBand19.Name = "debugBand19";
			this.debugBand19.Size = new System.Drawing.Size(305, 76);
			this.debugBand19.TabIndex = 27;
			this.debugBand19.Title = "Band 19 Setup";
			// 
			// debugBand20
			// 
			this.debugBand20.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand20.EnableBand = false;
			this.debugBand20.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand20.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand20.Location = new System.Drawing.Point(307, 708);
			this.debugBand20.Name = "debugBand20";
			this.debugBand20.Size = new System.Drawing.Size(305, 76);
			this.debugBand20.TabIndex = 28;
			this.debugBand20.Title = "Band 20 Setup";
			// 
			// debugBand21
			// 
			this.debugBand21.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand21.EnableBand = false;
			this.debugBand21.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand21.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand21.Location = new System.Drawing.Point(1, 786);
			this.debugBand21.Name = "debugBand21";
			this.debugBand21.Size = new System.Drawing.Size(305, 76);
			this.debugBand21.TabIndex = 29;
			this.debugBand21.Title = "Band 21 Setup";
			// 
			// debugBand22
			// 
			this.debugBand22.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand22.EnableBand = false;
			this.debugBand22.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand22.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand22.Location = new System.Drawing.Point(307, 786);
			this.debugBand22.Name = "debugBand22";
			this.debugBand22.Size = new System.Drawing.Size(305, 76);
			this.debugBand22.TabIndex = 30;
			this.debugBand22.Title = "Band 22 Setup";
			// 
			// debugBand23
			// 
			this.debugBand23.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand23.EnableBand = false;
			this.debugBand23.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand23.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand23.Location = new System.Drawing.Point(1, 864);
			this.debugBand23.Name = "debugBand23";
			this.debugBand23.Size = new System.Drawing.Size(305, 76);
			this.debugBand23.TabIndex = 31;
			this.debugBand23.Title = "Band 23 Setup";
			// 
			// debugBand24
			// 
			this.debugBand24.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand24.EnableBand = false;
			this.debugBand24.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand24.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand24.Location = new System.Drawing.Point(307, 864);
			this.debugBand24.Name = "debugBand24";
			this.debugBand24.Size = new System.Drawing.Size(305, 76);
			this.debugBand24.TabIndex = 32;
			this.debugBand24.Title = "Band 24 Setup";
			// 
			// debugBand25
			// 
			this.debugBand25.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand25.EnableBand = false;
			this.debugBand25.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand25.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand25.Location = new System.Drawing.Point(1, 942);
			this.debugBand25.Name = "debugBand25";
			this.debugBand25.Size = new System.Drawing.Size(305, 76);
			this.debugBand25.TabIndex = 33;
			this.debugBand25.Title = "Band 25 Setup";
			// 
			// debugBand26
			// 
			this.debugBand26.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand26.EnableBand = false;
			this.debugBand26.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand26.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand26.Location = new System.Drawing.Point(307, 942);
			this.debugBand26.Name = "debugBand26";
			this.debugBand26.Size = new System.Drawing.Size(305, 76);
			this.debugBand26.TabIndex = 34;
			this.debugBand26.Title = "Band 26 Setup";
			// 
			// debugBand27
			// 
			this.debugBand27.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand27.EnableBand = false;
			this.debugBand27.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand27.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand27.Location = new System.Drawing.Point(1, 1020);
			this.debugBand27.Name = "debugBand27";
			this.debugBand27.Size = new System.Drawing.Size(305, 76);
			this.debugBand27.TabIndex = 35;
			this.debugBand27.Title = "Band 27 Setup";
			// 
			// debugBand28
			// 
			this.debugBand28.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand28.EnableBand = false;
			this.debugBand28.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand28.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand28.Location = new System.Drawing.Point(307, 1020);
			this.debugBand28.Name = "debugBand28";
			this.debugBand28.Size = new System.Drawing.Size(305, 76);
			this.debugBand28.TabIndex = 36;
			this.debugBand28.Title = "Band 28 Setup";
			// 
			// debugBand29
			// 
			this.debugBand29.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand29.EnableBand = false;
			this.debugBand29.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand29.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand29.Location = new System.Drawing.Point(1, 1098);
			this.debugBand29.Name = "debugBand29";
			this.debugBand29.Size = new System.Drawing.Size(305, 76);
			this.debugBand29.TabIndex = 37;
			this.debugBand29.Title = "Band 29 Setup";
			// 
			// debugBand30
			// 
			this.debugBand30.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand30.EnableBand = false;
			this.debugBand30.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand30.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand30.Location = new System.Drawing.Point(307, 1098);
			this.debugBand30.Name = "debugBand30";
			this.debugBand30.Size = new System.Drawing.Size(305, 76);
			this.debugBand30.TabIndex = 38;
			this.debugBand30.Title = "Band 30 Setup";
			// 
			// debugBand31
			// 
			this.debugBand31.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand31.EnableBand = false;
			this.debugBand31.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand31.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand31.Location = new System.Drawing.Point(1, 1176);
			this.debugBand31.Name = "debugBand31";
			this.debugBand31.Size = new System.Drawing.Size(305, 76);
			this.debugBand31.TabIndex = 39;
			this.debugBand31.Title = "Band 31 Setup";
			// 
			// debugBand32
			// 
			this.debugBand32.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand32.EnableBand = false;
			this.debugBand32.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand32.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand32.Location = new System.Drawing.Point(307, 1176);
			this.debugBand32.Name = "debugBand32";
			this.debugBand32.Size = new System.Drawing.Size(305, 76);
			this.debugBand32.TabIndex = 40;
			this.debugBand32.Title = "Band 32 Setup";
			// 
			// debugBand33
			// 
			this.debugBand33.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand33.EnableBand = false;
			this.debugBand33.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand33.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand33.Location = new System.Drawing.Point(1, 1254);
			this.debugBand33.Name = "debugBand33";
			this.debugBand33.Size = new System.Drawing.Size(305, 76);
			this.debugBand33.TabIndex = 41;
			this.debugBand33.Title = "Band 33 Setup";
			// 
			// debugBand34
			// 
			this.debugBand34.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand34.EnableBand = false;
			this.debugBand34.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand34.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand34.Location = new System.Drawing.Point(307, 1254);
			this.debugBand34.Name = "debugBand34";
			this.debugBand34.Size = new System.Drawing.Size(305, 76);
			this.debugBand34.TabIndex = 42;
			this.debugBand34.Title = "Band 34 Setup";
			// 
			// debugBand35
			// 
			this.debugBand35.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand35.EnableBand = false;
			this.debugBand35.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand35.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand35.Location = new System.Drawing.Point(1, 1332);
			this.debugBand35.Name = "debugBand35";
			this.debugBand35.Size = new System.Drawing.Size(305, 76);
			this.debugBand35.TabIndex = 43;
			this.debugBand35.Title = "Band 35 Setup";
			// 
			// debugBand36
			// 
			this.debugBand36.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand36.EnableBand = false;
			this.debugBand36.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand36.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand36.Location = new System.Drawing.Point(307, 1332);
			this.debugBand36.Name = "debugBand36";
			this.debugBand36.Size = new System.Drawing.Size(305, 76);
			this.debugBand36.TabIndex = 44;
			this.debugBand36.Title = "Band 36 Setup";
			// 
			// debugBand37
			// 
			this.debugBand37.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand37.EnableBand = false;
			this.debugBand37.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand37.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand37.Location = new System.Drawing.Point(1, 1410);
			this.debugBand37.Name = "debugBand37";
			this.debugBand37.Size = new System.Drawing.Size(305, 76);
			this.debugBand37.TabIndex = 45;
			this.debugBand37.Title = "Band 37 Setup";
			// 
			// debugBand38
			// 
			this.debugBand38.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand38.EnableBand = false;
			this.debugBand38.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand38.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand38.Location = new System.Drawing.Point(307, 1410);
			this.debugBand38.Name = "debugBand38";
			this.debugBand38.Size = new System.Drawing.Size(305, 76);
			this.debugBand38.TabIndex = 46;
			this.debugBand38.Title = "Band 38 Setup";
			// 
			// debugBand39
			// 
			this.debugBand39.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand39.EnableBand = false;
			this.debugBand39.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand39.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand39.Location = new System.Drawing.Point(1, 1488);
			this.debugBand39.Name = "debugBand39";
			this.debugBand39.Size = new System.Drawing.Size(305, 76);
			this.debugBand39.TabIndex = 47;
			this.debugBand39.Title = "Band 39 Setup";
			// 
			// debugBand40
			// 
			this.debugBand40.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand40.EnableBand = false;
			this.debugBand40.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand40.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand40.Location = new System.Drawing.Point(307, 1488);
			this.debugBand40.Name = "debugBand40";
			this.debugBand40.Size = new System.Drawing.Size(305, 76);
			this.debugBand40.TabIndex = 48;
			this.debugBand40.Title = "Band 40 Setup";
			// 
			// debugBand41
			// 
			this.debugBand41.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand41.EnableBand = false;
			this.debugBand41.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand41.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand41.Location = new System.Drawing.Point(1, 1566);
			this.debugBand41.Name = "debugBand41";
			this.debugBand41.Size = new System.Drawing.Size(305, 76);
			this.debugBand41.TabIndex = 49;
			this.debugBand41.Title = "Band 41 Setup";
			// 
			// debugBand42
			// 
			this.debugBand42.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand42.EnableBand = false;
			this.debugBand42.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand42.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand42.Location = new System.Drawing.Point(307, 1566);
			this.debugBand42.Name = "debugBand42";
			this.debugBand42.Size = new System.Drawing.Size(305, 76);
			this.debugBand42.TabIndex = 50;
			this.debugBand42.Title = "Band 42 Setup";
			// 
			// debugBand43
			// 
			this.debugBand43.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand43.EnableBand = false;
			this.debugBand43.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand43.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand43.Location = new System.Drawing.Point(1, 1644);
			this.debugBand43.Name = "debugBand43";
			this.debugBand43.Size = new System.Drawing.Size(305, 76);
			this.debugBand43.TabIndex = 51;
			this.debugBand43.Title = "Band 43 Setup";
			// 
			// debugBand44
			// 
			this.debugBand44.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand44.EnableBand = false;
			this.debugBand44.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand44.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand44.Location = new System.Drawing.Point(307, 1644);
			this.debugBand44.Name = "debugBand44";
			this.debugBand44.Size = new System.Drawing.Size(305, 76);
			this.debugBand44.TabIndex = 52;
			this.debugBand44.Title = "Band 44 Setup";
			// 
			// debugBand45
			// 
			this.debugBand45.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand45.EnableBand = false;
			this.debugBand45.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand45.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand45.Location = new System.Drawing.Point(1, 1722);
			this.debugBand45.Name = "debugBand45";
			this.debugBand45.Size = new System.Drawing.Size(305, 76);
			this.debugBand45.TabIndex = 53;
			this.debugBand45.Title = "Band 45 Setup";
			// 
			// debugBand46
			// 
			this.debugBand46.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand46.EnableBand = false;
			this.debugBand46.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand46.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand46.Location = new System.Drawing.Point(307, 1722);
			this.debugBand46.Name = "debugBand46";
			this.debugBand46.Size = new System.Drawing.Size(305, 76);
			this.debugBand46.TabIndex = 54;
			this.debugBand46.Title = "Band 46 Setup";
			// 
			// debugBand47
			// 
			this.debugBand47.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand47.EnableBand = false;
			this.debugBand47.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand47.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand47.Location = new System.Drawing.Point(1, 1800);
			this.debugBand47.Name = "debugBand47";
			this.debugBand47.Size = new System.Drawing.Size(305, 76);
			this.debugBand47.TabIndex = 55;
			this.debugBand47.Title = "Band 47 Setup";
			// 
			// debugBand48
			// 
			this.debugBand48.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand48.EnableBand = false;
			this.debugBand48.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand48.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand48.Location = new System.Drawing.Point(307, 1800);
			this.debugBand48.Name = "debugBand48";
			this.debugBand48.Size = new System.Drawing.Size(305, 76);
			this.debugBand48.TabIndex = 56;
			this.debugBand48.Title = "Band 48 Setup";
			// 
			// debugBand49
			// 
			this.debugBand49.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand49.EnableBand = false;
			this.debugBand49.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand49.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand49.Location = new System.Drawing.Point(1, 1878);
			this.debugBand49.Name = "debugBand49";
			this.debugBand49.Size = new System.Drawing.Size(305, 76);
			this.debugBand49.TabIndex = 57;
			this.debugBand49.Title = "Band 49 Setup";
			// 
			// debugBand50
			// 
			this.debugBand50.Alc = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand50.EnableBand = false;
			this.debugBand50.Fsx = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand50.Fsy = AC_MiddleTierPublic.MTEnum.DigitalOutputBitStateEnum.LO;
			this.debugBand50.Location = new System.Drawing.Point(307, 1878);
			this.debugBand50.Name = "debugBand50";
			this.debugBand50.Size = new System.Drawing.Size(305, 76);
			this.debugBand50.TabIndex = 58;
			this.debugBand50.Title = "Band 50 Setup";
			// 
			// bbGrpBox
			// 
			this.bbGrpBox.Controls.Add(this.bbTabControl);
			this.bbGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bbGrpBox.Location = new System.Drawing.Point(0, 0);
			this.bbGrpBox.Name = "bbGrpBox";
			this.bbGrpBox.Size = new System.Drawing.Size(647, 363);
			this.bbGrpBox.TabIndex = 0;
			this.bbGrpBox.TabStop = false;
			this.bbGrpBox.Text = "mmWave [3738]";
			// 
			// bbTabControl
			// 
			this.bbTabControl.Controls.Add(this.bbTabPage1);
			this.bbTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bbTabControl.Location = new System.Drawing.Point(3, 16);
			this.bbTabControl.Name = "bbTabControl";
			this.bbTabControl.SelectedIndex = 0;
			this.bbTabControl.Size = new System.Drawing.Size(641, 344);
			this.bbTabControl.TabIndex = 0;
			// 
			// bbTabPage1
			// 
			this.bbTabPage1.Controls.Add(this.bbEnabledBand38);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand41);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand42);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand50);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand49);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand48);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand47);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand46);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand45);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand44);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand43);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand31);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand32);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand40);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand39);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand37);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand36);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand35);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand34);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand33);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand21);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand22);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand30);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand29);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand28);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand27);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand26);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand25);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand24);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand23);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand11);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand12);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand20);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand19);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand18);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand17);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand16);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand15);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand14);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand13);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand1);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand2);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand10);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand9);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand8);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand7);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand6);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand5);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand4);
			this.bbTabPage1.Controls.Add(this.bbEnabledBand3);
			this.bbTabPage1.Location = new System.Drawing.Point(4, 22);
			this.bbTabPage1.Name = "bbTabPage1";
			this.bbTabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.bbTabPage1.Size = new System.Drawing.Size(633, 318);
			this.bbTabPage1.TabIndex = 0;
			this.bbTabPage1.Text = "Band1-Band50";
			this.bbTabPage1.ToolTipText = "Band 1- Band X";
			this.bbTabPage1.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand38
			// 
			this.bbEnabledBand38.AutoSize = true;
			this.bbEnabledBand38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand38.Location = new System.Drawing.Point(259, 244);
			this.bbEnabledBand38.Name = "bbEnabledBand38";
			this.bbEnabledBand38.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand38.TabIndex = 65;
			this.bbEnabledBand38.Text = "Enabled Band38";
			this.bbEnabledBand38.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand41
			// 
			this.bbEnabledBand41.AutoSize = true;
			this.bbEnabledBand41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand41.Location = new System.Drawing.Point(30, 276);
			this.bbEnabledBand41.Name = "bbEnabledBand41";
			this.bbEnabledBand41.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand41.TabIndex = 64;
			this.bbEnabledBand41.Text = "Enabled Band41";
			this.bbEnabledBand41.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand42
			// 
			this.bbEnabledBand42.AutoSize = true;
			this.bbEnabledBand42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand42.Location = new System.Drawing.Point(143, 276);
			this.bbEnabledBand42.Name = "bbEnabledBand42";
			this.bbEnabledBand42.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand42.TabIndex = 55;
			this.bbEnabledBand42.Text = "Enabled Band42";
			this.bbEnabledBand42.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand50
			// 
			this.bbEnabledBand50.AutoSize = true;
			this.bbEnabledBand50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand50.Location = new System.Drawing.Point(491, 308);
			this.bbEnabledBand50.Name = "bbEnabledBand50";
			this.bbEnabledBand50.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand50.TabIndex = 63;
			this.bbEnabledBand50.Text = "Enabled Band50";
			this.bbEnabledBand50.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand49
			// 
			this.bbEnabledBand49.AutoSize = true;
			this.bbEnabledBand49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand49.Location = new System.Drawing.Point(370, 308);
			this.bbEnabledBand49.Name = "bbEnabledBand49";
			this.bbEnabledBand49.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand49.TabIndex = 62;
			this.bbEnabledBand49.Text = "Enabled Band49";
			this.bbEnabledBand49.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand48
			// 
			this.bbEnabledBand48.AutoSize = true;
			this.bbEnabledBand48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand48.Location = new System.Drawing.Point(259, 308);
			this.bbEnabledBand48.Name = "bbEnabledBand48";
			this.bbEnabledBand48.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand48.TabIndex = 61;
			this.bbEnabledBand48.Text = "Enabled Band48";
			this.bbEnabledBand48.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand47
			// 
			this.bbEnabledBand47.AutoSize = true;
			this.bbEnabledBand47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand47.Location = new System.Drawing.Point(143, 308);
			this.bbEnabledBand47.Name = "bbEnabledBand47";
			this.bbEnabledBand47.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand47.TabIndex = 60;
			this.bbEnabledBand47.Text = "Enabled Band47";
			this.bbEnabledBand47.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand46
			// 
			this.bbEnabledBand46.AutoSize = true;
			this.bbEnabledBand46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand46.Location = new System.Drawing.Point(30, 308);
			this.bbEnabledBand46.Name = "bbEnabledBand46";
			this.bbEnabledBand46.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand46.TabIndex = 59;
			this.bbEnabledBand46.Text = "Enabled Band46";
			this.bbEnabledBand46.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand45
			// 
			this.bbEnabledBand45.AutoSize = true;
			this.bbEnabledBand45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand45.Location = new System.Drawing.Point(491, 276);
			this.bbEnabledBand45.Name = "bbEnabledBand45";
			this.bbEnabledBand45.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand45.TabIndex = 58;
			this.bbEnabledBand45.Text = "Enabled Band45";
			this.bbEnabledBand45.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand44
			// 
			this.bbEnabledBand44.AutoSize = true;
			this.bbEnabledBand44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand44.Location = new System.Drawing.Point(370, 276);
			this.bbEnabledBand44.Name = "bbEnabledBand44";
			this.bbEnabledBand44.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand44.TabIndex = 57;
			this.bbEnabledBand44.Text = "Enabled Band44";
			this.bbEnabledBand44.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand43
			// 
			this.bbEnabledBand43.AutoSize = true;
			this.bbEnabledBand43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand43.Location = new System.Drawing.Point(259, 276);
			this.bbEnabledBand43.Name = "bbEnabledBand43";
			this.bbEnabledBand43.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand43.TabIndex = 56;
			this.bbEnabledBand43.Text = "Enabled Band43";
			this.bbEnabledBand43.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand31
			// 
			this.bbEnabledBand31.AutoSize = true;
			this.bbEnabledBand31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand31.Location = new System.Drawing.Point(30, 212);
			this.bbEnabledBand31.Name = "bbEnabledBand31";
			this.bbEnabledBand31.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand31.TabIndex = 54;
			this.bbEnabledBand31.Text = "Enabled Band31";
			this.bbEnabledBand31.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand32
			// 
			this.bbEnabledBand32.AutoSize = true;
			this.bbEnabledBand32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand32.Location = new System.Drawing.Point(143, 212);
			this.bbEnabledBand32.Name = "bbEnabledBand32";
			this.bbEnabledBand32.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand32.TabIndex = 45;
			this.bbEnabledBand32.Text = "Enabled Band32";
			this.bbEnabledBand32.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand40
			// 
			this.bbEnabledBand40.AutoSize = true;
			this.bbEnabledBand40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand40.Location = new System.Drawing.Point(491, 244);
			this.bbEnabledBand40.Name = "bbEnabledBand40";
			this.bbEnabledBand40.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand40.TabIndex = 53;
			this.bbEnabledBand40.Text = "Enabled Band40";
			this.bbEnabledBand40.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand39
			// 
			this.bbEnabledBand39.AutoSize = true;
			this.bbEnabledBand39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand39.Location = new System.Drawing.Point(370, 244);
			this.bbEnabledBand39.Name = "bbEnabledBand39";
			this.bbEnabledBand39.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand39.TabIndex = 52;
			this.bbEnabledBand39.Text = "Enabled Band39";
			this.bbEnabledBand39.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand37
			// 
			this.bbEnabledBand37.AutoSize = true;
			this.bbEnabledBand37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand37.Location = new System.Drawing.Point(143, 244);
			this.bbEnabledBand37.Name = "bbEnabledBand37";
			this.bbEnabledBand37.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand37.TabIndex = 50;
			this.bbEnabledBand37.Text = "Enabled Band37";
			this.bbEnabledBand37.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand36
			// 
			this.bbEnabledBand36.AutoSize = true;
			this.bbEnabledBand36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand36.Location = new System.Drawing.Point(30, 244);
			this.bbEnabledBand36.Name = "bbEnabledBand36";
			this.bbEnabledBand36.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand36.TabIndex = 49;
			this.bbEnabledBand36.Text = "Enabled Band36";
			this.bbEnabledBand36.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand35
			// 
			this.bbEnabledBand35.AutoSize = true;
			this.bbEnabledBand35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand35.Location = new System.Drawing.Point(491, 212);
			this.bbEnabledBand35.Name = "bbEnabledBand35";
			this.bbEnabledBand35.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand35.TabIndex = 48;
			this.bbEnabledBand35.Text = "Enabled Band35";
			this.bbEnabledBand35.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand34
			// 
			this.bbEnabledBand34.AutoSize = true;
			this.bbEnabledBand34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand34.Location = new System.Drawing.Point(370, 212);
			this.bbEnabledBand34.Name = "bbEnabledBand34";
			this.bbEnabledBand34.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand34.TabIndex = 47;
			this.bbEnabledBand34.Text = "Enabled Band34";
			this.bbEnabledBand34.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand33
			// 
			this.bbEnabledBand33.AutoSize = true;
			this.bbEnabledBand33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand33.Location = new System.Drawing.Point(259, 212);
			this.bbEnabledBand33.Name = "bbEnabledBand33";
			this.bbEnabledBand33.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand33.TabIndex = 46;
			this.bbEnabledBand33.Text = "Enabled Band33";
			this.bbEnabledBand33.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand21
			// 
			this.bbEnabledBand21.AutoSize = true;
			this.bbEnabledBand21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand21.Location = new System.Drawing.Point(30, 148);
			this.bbEnabledBand21.Name = "bbEnabledBand21";
			this.bbEnabledBand21.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand21.TabIndex = 44;
			this.bbEnabledBand21.Text = "Enabled Band21";
			this.bbEnabledBand21.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand22
			// 
			this.bbEnabledBand22.AutoSize = true;
			this.bbEnabledBand22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand22.Location = new System.Drawing.Point(143, 148);
			this.bbEnabledBand22.Name = "bbEnabledBand22";
			this.bbEnabledBand22.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand22.TabIndex = 35;
			this.bbEnabledBand22.Text = "Enabled Band22";
			this.bbEnabledBand22.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand30
			// 
			this.bbEnabledBand30.AutoSize = true;
			this.bbEnabledBand30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand30.Location = new System.Drawing.Point(491, 180);
			this.bbEnabledBand30.Name = "bbEnabledBand30";
			this.bbEnabledBand30.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand30.TabIndex = 43;
			this.bbEnabledBand30.Text = "Enabled Band30";
			this.bbEnabledBand30.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand29
			// 
			this.bbEnabledBand29.AutoSize = true;
			this.bbEnabledBand29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand29.Location = new System.Drawing.Point(370, 180);
			this.bbEnabledBand29.Name = "bbEnabledBand29";
			this.bbEnabledBand29.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand29.TabIndex = 42;
			this.bbEnabledBand29.Text = "Enabled Band29";
			this.bbEnabledBand29.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand28
			// 
			this.bbEnabledBand28.AutoSize = true;
			this.bbEnabledBand28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand28.Location = new System.Drawing.Point(259, 180);
			this.bbEnabledBand28.Name = "bbEnabledBand28";
			this.bbEnabledBand28.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand28.TabIndex = 41;
			this.bbEnabledBand28.Text = "Enabled Band28";
			this.bbEnabledBand28.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand27
			// 
			this.bbEnabledBand27.AutoSize = true;
			this.bbEnabledBand27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand27.Location = new System.Drawing.Point(143, 180);
			this.bbEnabledBand27.Name = "bbEnabledBand27";
			this.bbEnabledBand27.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand27.TabIndex = 40;
			this.bbEnabledBand27.Text = "Enabled Band27";
			this.bbEnabledBand27.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand26
			// 
			this.bbEnabledBand26.AutoSize = true;
			this.bbEnabledBand26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand26.Location = new System.Drawing.Point(30, 180);
			this.bbEnabledBand26.Name = "bbEnabledBand26";
			this.bbEnabledBand26.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand26.TabIndex = 39;
			this.bbEnabledBand26.Text = "Enabled Band26";
			this.bbEnabledBand26.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand25
			// 
			this.bbEnabledBand25.AutoSize = true;
			this.bbEnabledBand25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand25.Location = new System.Drawing.Point(491, 148);
			this.bbEnabledBand25.Name = "bbEnabledBand25";
			this.bbEnabledBand25.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand25.TabIndex = 38;
			this.bbEnabledBand25.Text = "Enabled Band25";
			this.bbEnabledBand25.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand24
			// 
			this.bbEnabledBand24.AutoSize = true;
			this.bbEnabledBand24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand24.Location = new System.Drawing.Point(370, 148);
			this.bbEnabledBand24.Name = "bbEnabledBand24";
			this.bbEnabledBand24.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand24.TabIndex = 37;
			this.bbEnabledBand24.Text = "Enabled Band24";
			this.bbEnabledBand24.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand23
			// 
			this.bbEnabledBand23.AutoSize = true;
			this.bbEnabledBand23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand23.Location = new System.Drawing.Point(259, 148);
			this.bbEnabledBand23.Name = "bbEnabledBand23";
			this.bbEnabledBand23.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand23.TabIndex = 36;
			this.bbEnabledBand23.Text = "Enabled Band23";
			this.bbEnabledBand23.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand11
			// 
			this.bbEnabledBand11.AutoSize = true;
			this.bbEnabledBand11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand11.Location = new System.Drawing.Point(30, 84);
			this.bbEnabledBand11.Name = "bbEnabledBand11";
			this.bbEnabledBand11.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand11.TabIndex = 34;
			this.bbEnabledBand11.Text = "Enabled Band11";
			this.bbEnabledBand11.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand12
			// 
			this.bbEnabledBand12.AutoSize = true;
			this.bbEnabledBand12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand12.Location = new System.Drawing.Point(143, 83);
			this.bbEnabledBand12.Name = "bbEnabledBand12";
			this.bbEnabledBand12.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand12.TabIndex = 25;
			this.bbEnabledBand12.Text = "Enabled Band12";
			this.bbEnabledBand12.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand20
			// 
			this.bbEnabledBand20.AutoSize = true;
			this.bbEnabledBand20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand20.Location = new System.Drawing.Point(491, 116);
			this.bbEnabledBand20.Name = "bbEnabledBand20";
			this.bbEnabledBand20.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand20.TabIndex = 33;
			this.bbEnabledBand20.Text = "Enabled Band20";
			this.bbEnabledBand20.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand19
			// 
			this.bbEnabledBand19.AutoSize = true;
			this.bbEnabledBand19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand19.Location = new System.Drawing.Point(370, 116);
			this.bbEnabledBand19.Name = "bbEnabledBand19";
			this.bbEnabledBand19.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand19.TabIndex = 32;
			this.bbEnabledBand19.Text = "Enabled Band19";
			this.bbEnabledBand19.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand18
			// 
			this.bbEnabledBand18.AutoSize = true;
			this.bbEnabledBand18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand18.Location = new System.Drawing.Point(259, 116);
			this.bbEnabledBand18.Name = "bbEnabledBand18";
			this.bbEnabledBand18.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand18.TabIndex = 31;
			this.bbEnabledBand18.Text = "Enabled Band18";
			this.bbEnabledBand18.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand17
			// 
			this.bbEnabledBand17.AutoSize = true;
			this.bbEnabledBand17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand17.Location = new System.Drawing.Point(143, 116);
			this.bbEnabledBand17.Name = "bbEnabledBand17";
			this.bbEnabledBand17.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand17.TabIndex = 30;
			this.bbEnabledBand17.Text = "Enabled Band17";
			this.bbEnabledBand17.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand16
			// 
			this.bbEnabledBand16.AutoSize = true;
			this.bbEnabledBand16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand16.Location = new System.Drawing.Point(30, 116);
			this.bbEnabledBand16.Name = "bbEnabledBand16";
			this.bbEnabledBand16.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand16.TabIndex = 29;
			this.bbEnabledBand16.Text = "Enabled Band16";
			this.bbEnabledBand16.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand15
			// 
			this.bbEnabledBand15.AutoSize = true;
			this.bbEnabledBand15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand15.Location = new System.Drawing.Point(491, 83);
			this.bbEnabledBand15.Name = "bbEnabledBand15";
			this.bbEnabledBand15.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand15.TabIndex = 28;
			this.bbEnabledBand15.Text = "Enabled Band15";
			this.bbEnabledBand15.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand14
			// 
			this.bbEnabledBand14.AutoSize = true;
			this.bbEnabledBand14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand14.Location = new System.Drawing.Point(370, 83);
			this.bbEnabledBand14.Name = "bbEnabledBand14";
			this.bbEnabledBand14.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand14.TabIndex = 27;
			this.bbEnabledBand14.Text = "Enabled Band14";
			this.bbEnabledBand14.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand13
			// 
			this.bbEnabledBand13.AutoSize = true;
			this.bbEnabledBand13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand13.Location = new System.Drawing.Point(259, 84);
			this.bbEnabledBand13.Name = "bbEnabledBand13";
			this.bbEnabledBand13.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand13.TabIndex = 26;
			this.bbEnabledBand13.Text = "Enabled Band13";
			this.bbEnabledBand13.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand1
			// 
			this.bbEnabledBand1.AutoSize = true;
			this.bbEnabledBand1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand1.Location = new System.Drawing.Point(30, 20);
			this.bbEnabledBand1.Name = "bbEnabledBand1";
			this.bbEnabledBand1.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand1.TabIndex = 24;
			this.bbEnabledBand1.Text = "Enabled Band1";
			this.bbEnabledBand1.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand2
			// 
			this.bbEnabledBand2.AutoSize = true;
			this.bbEnabledBand2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand2.Location = new System.Drawing.Point(143, 20);
			this.bbEnabledBand2.Name = "bbEnabledBand2";
			this.bbEnabledBand2.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand2.TabIndex = 15;
			this.bbEnabledBand2.Text = "Enabled Band2";
			this.bbEnabledBand2.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand10
			// 
			this.bbEnabledBand10.AutoSize = true;
			this.bbEnabledBand10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand10.Location = new System.Drawing.Point(491, 52);
			this.bbEnabledBand10.Name = "bbEnabledBand10";
			this.bbEnabledBand10.Size = new System.Drawing.Size(105, 17);
			this.bbEnabledBand10.TabIndex = 23;
			this.bbEnabledBand10.Text = "Enabled Band10";
			this.bbEnabledBand10.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand9
			// 
			this.bbEnabledBand9.AutoSize = true;
			this.bbEnabledBand9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand9.Location = new System.Drawing.Point(370, 52);
			this.bbEnabledBand9.Name = "bbEnabledBand9";
			this.bbEnabledBand9.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand9.TabIndex = 22;
			this.bbEnabledBand9.Text = "Enabled Band9";
			this.bbEnabledBand9.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand8
			// 
			this.bbEnabledBand8.AutoSize = true;
			this.bbEnabledBand8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand8.Location = new System.Drawing.Point(259, 52);
			this.bbEnabledBand8.Name = "bbEnabledBand8";
			this.bbEnabledBand8.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand8.TabIndex = 21;
			this.bbEnabledBand8.Text = "Enabled Band8";
			this.bbEnabledBand8.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand7
			// 
			this.bbEnabledBand7.AutoSize = true;
			this.bbEnabledBand7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand7.Location = new System.Drawing.Point(143, 52);
			this.bbEnabledBand7.Name = "bbEnabledBand7";
			this.bbEnabledBand7.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand7.TabIndex = 20;
			this.bbEnabledBand7.Text = "Enabled Band7";
			this.bbEnabledBand7.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand6
			// 
			this.bbEnabledBand6.AutoSize = true;
			this.bbEnabledBand6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand6.Location = new System.Drawing.Point(30, 52);
			this.bbEnabledBand6.Name = "bbEnabledBand6";
			this.bbEnabledBand6.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand6.TabIndex = 19;
			this.bbEnabledBand6.Text = "Enabled Band6";
			this.bbEnabledBand6.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand5
			// 
			this.bbEnabledBand5.AutoSize = true;
			this.bbEnabledBand5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand5.Location = new System.Drawing.Point(491, 20);
			this.bbEnabledBand5.Name = "bbEnabledBand5";
			this.bbEnabledBand5.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand5.TabIndex = 18;
			this.bbEnabledBand5.Text = "Enabled Band5";
			this.bbEnabledBand5.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand4
			// 
			this.bbEnabledBand4.AutoSize = true;
			this.bbEnabledBand4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand4.Location = new System.Drawing.Point(370, 20);
			this.bbEnabledBand4.Name = "bbEnabledBand4";
			this.bbEnabledBand4.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand4.TabIndex = 17;
			this.bbEnabledBand4.Text = "Enabled Band4";
			this.bbEnabledBand4.UseVisualStyleBackColor = true;
			// 
			// bbEnabledBand3
			// 
			this.bbEnabledBand3.AutoSize = true;
			this.bbEnabledBand3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbEnabledBand3.Location = new System.Drawing.Point(259, 20);
			this.bbEnabledBand3.Name = "bbEnabledBand3";
			this.bbEnabledBand3.Size = new System.Drawing.Size(99, 17);
			this.bbEnabledBand3.TabIndex = 16;
			this.bbEnabledBand3.Text = "Enabled Band3";
			this.bbEnabledBand3.UseVisualStyleBackColor = true;
			// 
			// modularVDIGrpBox
			// 
			this.modularVDIGrpBox.Controls.Add(this.modularVDITabControl);
			this.modularVDIGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.modularVDIGrpBox.Location = new System.Drawing.Point(0, 0);
			this.modularVDIGrpBox.Name = "modularVDIGrpBox";
			this.modularVDIGrpBox.Size = new System.Drawing.Size(647, 363);
			this.modularVDIGrpBox.TabIndex = 1;
			this.modularVDIGrpBox.TabStop = false;
			this.modularVDIGrpBox.Text = "mmWave[3739]  (Note: IF Leveling works if difference of source and LO are less t" +
							"han 100 MHz)";
			// 
			// modularVDITabControl
			// 
			this.modularVDITabControl.Controls.Add(this.modVDIPg1);
			this.modularVDITabControl.Controls.Add(this.modVDIPg2);
			this.modularVDITabControl.Controls.Add(this.modVDIPg3);
			this.modularVDITabControl.Controls.Add(this.modVDIPg4);
			this.modularVDITabControl.Controls.Add(this.modVDIPg5);
			this.modularVDITabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.modularVDITabControl.Location = new System.Drawing.Point(3, 16);
			this.modularVDITabControl.Name = "modularVDITabControl";
			this.modularVDITabControl.SelectedIndex = 0;
			this.modularVDITabControl.Size = new System.Drawing.Size(641, 344);
			this.modularVDITabControl.TabIndex = 0;
			// 
			// modVDIPg1
			// 
			this.modVDIPg1.AutoScroll = true;
			this.modVDIPg1.BackColor = System.Drawing.Color.Transparent;
			this.modVDIPg1.Controls.Add(this.modVDIBand8);
			this.modVDIPg1.Controls.Add(this.modVDIBand7);
			this.modVDIPg1.Controls.Add(this.modVDIBand10);
			this.modVDIPg1.Controls.Add(this.modVDIBand9);
			this.modVDIPg1.Controls.Add(this.modVDIBand6);
			this.modVDIPg1.Controls.Add(this.modVDIBand5);
			this.modVDIPg1.Controls.Add(this.modVDIBand4);
			this.modVDIPg1.Controls.Add(this.modVDIBand3);
			this.modVDIPg1.Controls.Add(this.modVDIBand2);
			this.modVDIPg1.Controls.Add(this.modVDIBand1);
			this.modVDIPg1.Location = new System.Drawing.Point(4, 22);
			this.modVDIPg1.Name = "modVDIPg1";
			this.modVDIPg1.Size = new System.Drawing.Size(633, 318);
			this.modVDIPg1.TabIndex = 0;
			this.modVDIPg1.Text = "Band 1- Band 10";
			this.modVDIPg1.UseVisualStyleBackColor = true;
			// 
			// modVDIBand8
			// 
			this.modVDIBand8.CommonOffsetMode = false;
			this.modVDIBand8.DelayOn = false;
			this.modVDIBand8.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand8.EnableBand = false;
			this.modVDIBand8.IsDisplay = false;
			this.modVDIBand8.Location = new System.Drawing.Point(317, 437);
			this.modVDIBand8.Name = "modVDIBand8";
			this.modVDIBand8.RcvrOn = false;
			this.modVDIBand8.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand8.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand8.SrcOn = false;
			this.modVDIBand8.TabIndex = 9;
			this.modVDIBand8.Title = "Band 8 Setup";
			this.modVDIBand8.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand7
			// 
			this.modVDIBand7.CommonOffsetMode = false;
			this.modVDIBand7.DelayOn = false;
			this.modVDIBand7.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand7.EnableBand = false;
			this.modVDIBand7.IsDisplay = false;
			this.modVDIBand7.Location = new System.Drawing.Point(20, 437);
			this.modVDIBand7.Name = "modVDIBand7";
			this.modVDIBand7.RcvrOn = false;
			this.modVDIBand7.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand7.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand7.SrcOn = false;
			this.modVDIBand7.TabIndex = 8;
			this.modVDIBand7.Title = "Band 7 Setup";
			this.modVDIBand7.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand10
			// 
			this.modVDIBand10.CommonOffsetMode = false;
			this.modVDIBand10.DelayOn = false;
			this.modVDIBand10.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand10.EnableBand = false;
			this.modVDIBand10.IsDisplay = false;
			this.modVDIBand10.Location = new System.Drawing.Point(317, 586);
			this.modVDIBand10.Name = "modVDIBand10";
			this.modVDIBand10.RcvrOn = false;
			this.modVDIBand10.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand10.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand10.SrcOn = false;
			this.modVDIBand10.TabIndex = 7;
			this.modVDIBand10.Title = "Band 10 Setup";
			this.modVDIBand10.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand9
			// 
			this.modVDIBand9.CommonOffsetMode = false;
			this.modVDIBand9.DelayOn = false;
			this.modVDIBand9.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand9.EnableBand = false;
			this.modVDIBand9.IsDisplay = false;
			this.modVDIBand9.Location = new System.Drawing.Point(20, 586);
			this.modVDIBand9.Name = "modVDIBand9";
			this.modVDIBand9.RcvrOn = false;
			this.modVDIBand9.Size = new System.Drawing.Size(279, 136);
			this.modVDIBand9.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand9.SrcOn = false;
			this.modVDIBand9.TabIndex = 6;
			this.modVDIBand9.Title = "Band 9 Setup";
			this.modVDIBand9.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand6
			// 
			this.modVDIBand6.CommonOffsetMode = false;
			this.modVDIBand6.DelayOn = false;
			this.modVDIBand6.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand6.EnableBand = false;
			this.modVDIBand6.IsDisplay = false;
			this.modVDIBand6.Location = new System.Drawing.Point(317, 290);
			this.modVDIBand6.Name = "modVDIBand6";
			this.modVDIBand6.RcvrOn = false;
			this.modVDIBand6.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand6.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand6.SrcOn = false;
			this.modVDIBand6.TabIndex = 5;
			this.modVDIBand6.Title = "Band 6 Setup";
			this.modVDIBand6.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand5
			// 
			this.modVDIBand5.CommonOffsetMode = false;
			this.modVDIBand5.DelayOn = false;
			this.modVDIBand5.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand5.EnableBand = false;
			this.modVDIBand5.IsDisplay = false;
			this.modVDIBand5.Location = new System.Drawing.Point(20, 290);
			this.modVDIBand5.Name = "modVDIBand5";
			this.modVDIBand5.RcvrOn = false;
			this.modVDIBand5.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand5.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand5.SrcOn = false;
			this.modVDIBand5.TabIndex = 4;
			this.modVDIBand5.Title = "Band 5 Setup";
			this.modVDIBand5.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand4
			// 
			this.modVDIBand4.CommonOffsetMode = false;
			this.modVDIBand4.DelayOn = false;
			this.modVDIBand4.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand4.EnableBand = false;
			this.modVDIBand4.IsDisplay = false;
			this.modVDIBand4.Location = new System.Drawing.Point(317, 148);
			this.modVDIBand4.Name = "modVDIBand4";
			this.modVDIBand4.RcvrOn = false;
			this.modVDIBand4.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand4.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand4.SrcOn = false;
			this.modVDIBand4.TabIndex = 3;
			this.modVDIBand4.Title = "Band 4 Setup";
			this.modVDIBand4.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand3
			// 
			this.modVDIBand3.CommonOffsetMode = false;
			this.modVDIBand3.DelayOn = false;
			this.modVDIBand3.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand3.EnableBand = false;
			this.modVDIBand3.IsDisplay = false;
			this.modVDIBand3.Location = new System.Drawing.Point(20, 148);
			this.modVDIBand3.Name = "modVDIBand3";
			this.modVDIBand3.RcvrOn = false;
			this.modVDIBand3.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand3.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand3.SrcOn = false;
			this.modVDIBand3.TabIndex = 2;
			this.modVDIBand3.Title = "Band 3 Setup";
			this.modVDIBand3.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand2
			// 
			this.modVDIBand2.CommonOffsetMode = false;
			this.modVDIBand2.DelayOn = false;
			this.modVDIBand2.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand2.EnableBand = false;
			this.modVDIBand2.IsDisplay = false;
			this.modVDIBand2.Location = new System.Drawing.Point(317, 9);
			this.modVDIBand2.Name = "modVDIBand2";
			this.modVDIBand2.RcvrOn = false;
			this.modVDIBand2.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand2.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand2.SrcOn = false;
			this.modVDIBand2.TabIndex = 1;
			this.modVDIBand2.Title = "Band 2 Setup";
			this.modVDIBand2.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand1
			// 
			this.modVDIBand1.CommonOffsetMode = false;
			this.modVDIBand1.DelayOn = false;
			this.modVDIBand1.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand1.EnableBand = false;
			this.modVDIBand1.IsDisplay = true;
			this.modVDIBand1.Location = new System.Drawing.Point(20, 9);
			this.modVDIBand1.Name = "modVDIBand1";
			this.modVDIBand1.RcvrOn = false;
			this.modVDIBand1.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand1.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand1.SrcOn = false;
			this.modVDIBand1.TabIndex = 0;
			this.modVDIBand1.Title = "Band 1 Setup";
			this.modVDIBand1.VCOOverangePE = new decimal(new int[] {
            250,
            0,
            0,
            0});
			// 
			// modVDIPg2
			// 
			this.modVDIPg2.AutoScroll = true;
			this.modVDIPg2.Controls.Add(this.modVDIBand18);
			this.modVDIPg2.Controls.Add(this.modVDIBand17);
			this.modVDIPg2.Controls.Add(this.modVDIBand20);
			this.modVDIPg2.Controls.Add(this.modVDIBand19);
			this.modVDIPg2.Controls.Add(this.modVDIBand16);
			this.modVDIPg2.Controls.Add(this.modVDIBand15);
			this.modVDIPg2.Controls.Add(this.modVDIBand14);
			this.modVDIPg2.Controls.Add(this.modVDIBand13);
			this.modVDIPg2.Controls.Add(this.modVDIBand12);
			this.modVDIPg2.Controls.Add(this.modVDIBand11);
			this.modVDIPg2.Location = new System.Drawing.Point(4, 22);
			this.modVDIPg2.Name = "modVDIPg2";
			this.modVDIPg2.Size = new System.Drawing.Size(633, 318);
			this.modVDIPg2.TabIndex = 1;
			this.modVDIPg2.Text = "Band 11- Band 20";
			this.modVDIPg2.UseVisualStyleBackColor = true;
			// 
			// modVDIBand18
			// 
			this.modVDIBand18.CommonOffsetMode = false;
			this.modVDIBand18.DelayOn = false;
			this.modVDIBand18.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand18.EnableBand = false;
			this.modVDIBand18.IsDisplay = false;
			this.modVDIBand18.Location = new System.Drawing.Point(317, 437);
			this.modVDIBand18.Name = "modVDIBand18";
			this.modVDIBand18.RcvrOn = false;
			this.modVDIBand18.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand18.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand18.SrcOn = false;
			this.modVDIBand18.TabIndex = 13;
			this.modVDIBand18.Title = "Band 18 Setup";
			this.modVDIBand18.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand17
			// 
			this.modVDIBand17.CommonOffsetMode = false;
			this.modVDIBand17.DelayOn = false;
			this.modVDIBand17.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand17.EnableBand = false;
			this.modVDIBand17.IsDisplay = false;
			this.modVDIBand17.Location = new System.Drawing.Point(20, 437);
			this.modVDIBand17.Name = "modVDIBand17";
			this.modVDIBand17.RcvrOn = false;
			this.modVDIBand17.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand17.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand17.SrcOn = false;
			this.modVDIBand17.TabIndex = 12;
			this.modVDIBand17.Title = "Band 17 Setup";
			this.modVDIBand17.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand20
			// 
			this.modVDIBand20.CommonOffsetMode = false;
			this.modVDIBand20.DelayOn = false;
			this.modVDIBand20.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand20.EnableBand = false;
			this.modVDIBand20.IsDisplay = false;
			this.modVDIBand20.Location = new System.Drawing.Point(317, 586);
			this.modVDIBand20.Name = "modVDIBand20";
			this.modVDIBand20.RcvrOn = false;
			this.modVDIBand20.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand20.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand20.SrcOn = false;
			this.modVDIBand20.TabIndex = 11;
			this.modVDIBand20.Title = "Band 20 Setup";
			this.modVDIBand20.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand19
			// 
			this.modVDIBand19.CommonOffsetMode = false;
			this.modVDIBand19.DelayOn = false;
			this.modVDIBand19.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand19.EnableBand = false;
			this.modVDIBand19.IsDisplay = false;
			this.modVDIBand19.Location = new System.Drawing.Point(20, 586);
			this.modVDIBand19.Name = "modVDIBand19";
			this.modVDIBand19.RcvrOn = false;
			this.modVDIBand19.Size = new System.Drawing.Size(279, 136);
			this.modVDIBand19.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand19.SrcOn = false;
			this.modVDIBand19.TabIndex = 10;
			this.modVDIBand19.Title = "Band 19 Setup";
			this.modVDIBand19.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand16
			// 
			this.modVDIBand16.CommonOffsetMode = false;
			this.modVDIBand16.DelayOn = false;
			this.modVDIBand16.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand16.EnableBand = false;
			this.modVDIBand16.IsDisplay = false;
			this.modVDIBand16.Location = new System.Drawing.Point(317, 290);
			this.modVDIBand16.Name = "modVDIBand16";
			this.modVDIBand16.RcvrOn = false;
			this.modVDIBand16.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand16.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand16.SrcOn = false;
			this.modVDIBand16.TabIndex = 9;
			this.modVDIBand16.Title = "Band 16 Setup";
			this.modVDIBand16.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand15
			// 
			this.modVDIBand15.CommonOffsetMode = false;
			this.modVDIBand15.DelayOn = false;
			this.modVDIBand15.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand15.EnableBand = false;
			this.modVDIBand15.IsDisplay = false;
			this.modVDIBand15.Location = new System.Drawing.Point(20, 290);
			this.modVDIBand15.Name = "modVDIBand15";
			this.modVDIBand15.RcvrOn = false;
			this.modVDIBand15.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand15.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand15.SrcOn = false;
			this.modVDIBand15.TabIndex = 8;
			this.modVDIBand15.Title = "Band 15 Setup";
			this.modVDIBand15.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand14
			// 
			this.modVDIBand14.CommonOffsetMode = false;
			this.modVDIBand14.DelayOn = false;
			this.modVDIBand14.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand14.EnableBand = false;
			this.modVDIBand14.IsDisplay = false;
			this.modVDIBand14.Location = new System.Drawing.Point(317, 148);
			this.modVDIBand14.Name = "modVDIBand14";
			this.modVDIBand14.RcvrOn = false;
			this.modVDIBand14.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand14.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand14.SrcOn = false;
			this.modVDIBand14.TabIndex = 7;
			this.modVDIBand14.Title = "Band 14 Setup";
			this.modVDIBand14.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand13
			// 
			this.modVDIBand13.CommonOffsetMode = false;
			this.modVDIBand13.DelayOn = false;
			this.modVDIBand13.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand13.EnableBand = false;
			this.modVDIBand13.IsDisplay = false;
			this.modVDIBand13.Location = new System.Drawing.Point(20, 148);
			this.modVDIBand13.Name = "modVDIBand13";
			this.modVDIBand13.RcvrOn = false;
			this.modVDIBand13.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand13.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand13.SrcOn = false;
			this.modVDIBand13.TabIndex = 6;
			this.modVDIBand13.Title = "Band 13 Setup";
			this.modVDIBand13.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand12
			// 
			this.modVDIBand12.CommonOffsetMode = false;
			this.modVDIBand12.DelayOn = false;
			this.modVDIBand12.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand12.EnableBand = false;
			this.modVDIBand12.IsDisplay = false;
			this.modVDIBand12.Location = new System.Drawing.Point(317, 9);
			this.modVDIBand12.Name = "modVDIBand12";
			this.modVDIBand12.RcvrOn = false;
			this.modVDIBand12.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand12.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand12.SrcOn = false;
			this.modVDIBand12.TabIndex = 2;
			this.modVDIBand12.Title = "Band 12 Setup";
			this.modVDIBand12.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand11
			// 
			this.modVDIBand11.CommonOffsetMode = false;
			this.modVDIBand11.DelayOn = false;
			this.modVDIBand11.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand11.EnableBand = false;
			this.modVDIBand11.IsDisplay = false;
			this.modVDIBand11.Location = new System.Drawing.Point(20, 9);
			this.modVDIBand11.Name = "modVDIBand11";
			this.modVDIBand11.RcvrOn = false;
			this.modVDIBand11.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand11.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand11.SrcOn = false;
			this.modVDIBand11.TabIndex = 1;
			this.modVDIBand11.Title = "Band 11 Setup";
			this.modVDIBand11.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIPg3
			// 
			this.modVDIPg3.AutoScroll = true;
			this.modVDIPg3.Controls.Add(this.modVDIBand30);
			this.modVDIPg3.Controls.Add(this.modVDIBand28);
			this.modVDIPg3.Controls.Add(this.modVDIBand27);
			this.modVDIPg3.Controls.Add(this.modVDIBand29);
			this.modVDIPg3.Controls.Add(this.modVDIBand26);
			this.modVDIPg3.Controls.Add(this.modVDIBand25);
			this.modVDIPg3.Controls.Add(this.modVDIBand24);
			this.modVDIPg3.Controls.Add(this.modVDIBand23);
			this.modVDIPg3.Controls.Add(this.modVDIBand22);
			this.modVDIPg3.Controls.Add(this.modVDIBand21);
			this.modVDIPg3.Location = new System.Drawing.Point(4, 22);
			this.modVDIPg3.Name = "modVDIPg3";
			this.modVDIPg3.Size = new System.Drawing.Size(633, 318);
			this.modVDIPg3.TabIndex = 2;
			this.modVDIPg3.Text = "Band 21- Band 30";
			this.modVDIPg3.UseVisualStyleBackColor = true;
			// 
			// modVDIBand30
			// 
			this.modVDIBand30.CommonOffsetMode = false;
			this.modVDIBand30.DelayOn = false;
			this.modVDIBand30.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand30.EnableBand = false;
			this.modVDIBand30.IsDisplay = false;
			this.modVDIBand30.Location = new System.Drawing.Point(317, 586);
			this.modVDIBand30.Name = "modVDIBand30";
			this.modVDIBand30.RcvrOn = false;
			this.modVDIBand30.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand30.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand30.SrcOn = false;
			this.modVDIBand30.TabIndex = 13;
			this.modVDIBand30.Title = "Band 30 Setup";
			this.modVDIBand30.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand28
			// 
			this.modVDIBand28.CommonOffsetMode = false;
			this.modVDIBand28.DelayOn = false;
			this.modVDIBand28.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand28.EnableBand = false;
			this.modVDIBand28.IsDisplay = false;
			this.modVDIBand28.Location = new System.Drawing.Point(317, 437);
			this.modVDIBand28.Name = "modVDIBand28";
			this.modVDIBand28.RcvrOn = false;
			this.modVDIBand28.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand28.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand28.SrcOn = false;
			this.modVDIBand28.TabIndex = 12;
			this.modVDIBand28.Title = "Band 28 Setup";
			this.modVDIBand28.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand27
			// 
			this.modVDIBand27.CommonOffsetMode = false;
			this.modVDIBand27.DelayOn = false;
			this.modVDIBand27.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand27.EnableBand = false;
			this.modVDIBand27.IsDisplay = false;
			this.modVDIBand27.Location = new System.Drawing.Point(20, 437);
			this.modVDIBand27.Name = "modVDIBand27";
			this.modVDIBand27.RcvrOn = false;
			this.modVDIBand27.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand27.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand27.SrcOn = false;
			this.modVDIBand27.TabIndex = 11;
			this.modVDIBand27.Title = "Band 27 Setup";
			this.modVDIBand27.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand29
			// 
			this.modVDIBand29.CommonOffsetMode = false;
			this.modVDIBand29.DelayOn = false;
			this.modVDIBand29.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand29.EnableBand = false;
			this.modVDIBand29.IsDisplay = false;
			this.modVDIBand29.Location = new System.Drawing.Point(20, 586);
			this.modVDIBand29.Name = "modVDIBand29";
			this.modVDIBand29.RcvrOn = false;
			this.modVDIBand29.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand29.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand29.SrcOn = false;
			this.modVDIBand29.TabIndex = 10;
			this.modVDIBand29.Title = "Band 29 Setup";
			this.modVDIBand29.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand26
			// 
			this.modVDIBand26.CommonOffsetMode = false;
			this.modVDIBand26.DelayOn = false;
			this.modVDIBand26.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand26.EnableBand = false;
			this.modVDIBand26.IsDisplay = false;
			this.modVDIBand26.Location = new System.Drawing.Point(317, 290);
			this.modVDIBand26.Name = "modVDIBand26";
			this.modVDIBand26.RcvrOn = false;
			this.modVDIBand26.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand26.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand26.SrcOn = false;
			this.modVDIBand26.TabIndex = 9;
			this.modVDIBand26.Title = "Band 26 Setup";
			this.modVDIBand26.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand25
			// 
			this.modVDIBand25.CommonOffsetMode = false;
			this.modVDIBand25.DelayOn = false;
			this.modVDIBand25.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand25.EnableBand = false;
			this.modVDIBand25.IsDisplay = false;
			this.modVDIBand25.Location = new System.Drawing.Point(20, 290);
			this.modVDIBand25.Name = "modVDIBand25";
			this.modVDIBand25.RcvrOn = false;
			this.modVDIBand25.Size = new System.Drawing.Size(279, 134);
			this.modVDIBand25.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand25.SrcOn = false;
			this.modVDIBand25.TabIndex = 8;
			this.modVDIBand25.Title = "Band 25 Setup";
			this.modVDIBand25.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand24
			// 
			this.modVDIBand24.CommonOffsetMode = false;
			this.modVDIBand24.DelayOn = false;
			this.modVDIBand24.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand24.EnableBand = false;
			this.modVDIBand24.IsDisplay = false;
			this.modVDIBand24.Location = new System.Drawing.Point(317, 148);
			this.modVDIBand24.Name = "modVDIBand24";
			this.modVDIBand24.RcvrOn = false;
			this.modVDIBand24.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand24.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand24.SrcOn = false;
			this.modVDIBand24.TabIndex = 7;
			this.modVDIBand24.Title = "Band 24 Setup";
			this.modVDIBand24.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand23
			// 
			this.modVDIBand23.CommonOffsetMode = false;
			this.modVDIBand23.DelayOn = false;
			this.modVDIBand23.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand23.EnableBand = false;
			this.modVDIBand23.IsDisplay = false;
			this.modVDIBand23.Location = new System.Drawing.Point(20, 148);
			this.modVDIBand23.Name = "modVDIBand23";
			this.modVDIBand23.RcvrOn = false;
			this.modVDIBand23.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand23.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand23.SrcOn = false;
			this.modVDIBand23.TabIndex = 6;
			this.modVDIBand23.Title = "Band 23 Setup";
			this.modVDIBand23.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand22
			// 
			this.modVDIBand22.CommonOffsetMode = false;
			this.modVDIBand22.DelayOn = false;
			this.modVDIBand22.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand22.EnableBand = false;
			this.modVDIBand22.IsDisplay = false;
			this.modVDIBand22.Location = new System.Drawing.Point(317, 9);
			this.modVDIBand22.Name = "modVDIBand22";
			this.modVDIBand22.RcvrOn = false;
			this.modVDIBand22.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand22.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand22.SrcOn = false;
			this.modVDIBand22.TabIndex = 3;
			this.modVDIBand22.Title = "Band 22 Setup";
			this.modVDIBand22.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand21
			// 
			this.modVDIBand21.CommonOffsetMode = false;
			this.modVDIBand21.DelayOn = false;
			this.modVDIBand21.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand21.EnableBand = false;
			this.modVDIBand21.IsDisplay = false;
			this.modVDIBand21.Location = new System.Drawing.Point(20, 9);
			this.modVDIBand21.Name = "modVDIBand21";
			this.modVDIBand21.RcvrOn = false;
			this.modVDIBand21.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand21.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand21.SrcOn = false;
			this.modVDIBand21.TabIndex = 2;
			this.modVDIBand21.Title = "Band 21 Setup";
			this.modVDIBand21.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIPg4
			// 
			this.modVDIPg4.AutoScroll = true;
			this.modVDIPg4.Controls.Add(this.modVDIBand38);
			this.modVDIPg4.Controls.Add(this.modVDIBand37);
			this.modVDIPg4.Controls.Add(this.modVDIBand36);
			this.modVDIPg4.Controls.Add(this.modVDIBand35);
			this.modVDIPg4.Controls.Add(this.modVDIBand40);
			this.modVDIPg4.Controls.Add(this.modVDIBand39);
			this.modVDIPg4.Controls.Add(this.modVDIBand34);
			this.modVDIPg4.Controls.Add(this.modVDIBand33);
			this.modVDIPg4.Controls.Add(this.modVDIBand32);
			this.modVDIPg4.Controls.Add(this.modVDIBand31);
			this.modVDIPg4.Location = new System.Drawing.Point(4, 22);
			this.modVDIPg4.Name = "modVDIPg4";
			this.modVDIPg4.Size = new System.Drawing.Size(633, 318);
			this.modVDIPg4.TabIndex = 3;
			this.modVDIPg4.Text = "Band 31- Band 40";
			this.modVDIPg4.UseVisualStyleBackColor = true;
			// 
			// modVDIBand38
			// 
			this.modVDIBand38.CommonOffsetMode = false;
			this.modVDIBand38.DelayOn = false;
			this.modVDIBand38.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand38.EnableBand = false;
			this.modVDIBand38.IsDisplay = false;
			this.modVDIBand38.Location = new System.Drawing.Point(317, 437);
			this.modVDIBand38.Name = "modVDIBand38";
			this.modVDIBand38.RcvrOn = false;
			this.modVDIBand38.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand38.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand38.SrcOn = false;
			this.modVDIBand38.TabIndex = 11;
			this.modVDIBand38.Title = "Band 38 Setup";
			this.modVDIBand38.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand37
			// 
			this.modVDIBand37.CommonOffsetMode = false;
			this.modVDIBand37.DelayOn = false;
			this.modVDIBand37.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand37.EnableBand = false;
			this.modVDIBand37.IsDisplay = false;
			this.modVDIBand37.Location = new System.Drawing.Point(20, 437);
			this.modVDIBand37.Name = "modVDIBand37";
			this.modVDIBand37.RcvrOn = false;
			this.modVDIBand37.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand37.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand37.SrcOn = false;
			this.modVDIBand37.TabIndex = 10;
			this.modVDIBand37.Title = "Band 37 Setup";
			this.modVDIBand37.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand36
			// 
			this.modVDIBand36.CommonOffsetMode = false;
			this.modVDIBand36.DelayOn = false;
			this.modVDIBand36.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand36.EnableBand = false;
			this.modVDIBand36.IsDisplay = false;
			this.modVDIBand36.Location = new System.Drawing.Point(317, 290);
			this.modVDIBand36.Name = "modVDIBand36";
			this.modVDIBand36.RcvrOn = false;
			this.modVDIBand36.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand36.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand36.SrcOn = false;
			this.modVDIBand36.TabIndex = 9;
			this.modVDIBand36.Title = "Band 36 Setup";
			this.modVDIBand36.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand35
			// 
			this.modVDIBand35.CommonOffsetMode = false;
			this.modVDIBand35.DelayOn = false;
			this.modVDIBand35.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand35.EnableBand = false;
			this.modVDIBand35.IsDisplay = false;
			this.modVDIBand35.Location = new System.Drawing.Point(20, 290);
			this.modVDIBand35.Name = "modVDIBand35";
			this.modVDIBand35.RcvrOn = false;
			this.modVDIBand35.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand35.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand35.SrcOn = false;
			this.modVDIBand35.TabIndex = 8;
			this.modVDIBand35.Title = "Band 35 Setup";
			this.modVDIBand35.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand40
			// 
			this.modVDIBand40.CommonOffsetMode = false;
			this.modVDIBand40.DelayOn = false;
			this.modVDIBand40.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand40.EnableBand = false;
			this.modVDIBand40.IsDisplay = false;
			this.modVDIBand40.Location = new System.Drawing.Point(317, 586);
			this.modVDIBand40.Name = "modVDIBand40";
			this.modVDIBand40.RcvrOn = false;
			this.modVDIBand40.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand40.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand40.SrcOn = false;
			this.modVDIBand40.TabIndex = 7;
			this.modVDIBand40.Title = "Band 40 Setup";
			this.modVDIBand40.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand39
			// 
			this.modVDIBand39.CommonOffsetMode = false;
			this.modVDIBand39.DelayOn = false;
			this.modVDIBand39.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand39.EnableBand = false;
			this.modVDIBand39.IsDisplay = false;
			this.modVDIBand39.Location = new System.Drawing.Point(20, 586);
			this.modVDIBand39.Name = "modVDIBand39";
			this.modVDIBand39.RcvrOn = false;
			this.modVDIBand39.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand39.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand39.SrcOn = false;
			this.modVDIBand39.TabIndex = 6;
			this.modVDIBand39.Title = "Band 39 Setup";
			this.modVDIBand39.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand34
			// 
			this.modVDIBand34.CommonOffsetMode = false;
			this.modVDIBand34.DelayOn = false;
			this.modVDIBand34.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand34.EnableBand = false;
			this.modVDIBand34.IsDisplay = false;
			this.modVDIBand34.Location = new System.Drawing.Point(317, 148);
			this.modVDIBand34.Name = "modVDIBand34";
			this.modVDIBand34.RcvrOn = false;
			this.modVDIBand34.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand34.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand34.SrcOn = false;
			this.modVDIBand34.TabIndex = 5;
			this.modVDIBand34.Title = "Band 34 Setup";
			this.modVDIBand34.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand33
			// 
			this.modVDIBand33.CommonOffsetMode = false;
			this.modVDIBand33.DelayOn = false;
			this.modVDIBand33.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand33.EnableBand = false;
			this.modVDIBand33.IsDisplay = false;
			this.modVDIBand33.Location = new System.Drawing.Point(20, 148);
			this.modVDIBand33.Name = "modVDIBand33";
			this.modVDIBand33.RcvrOn = false;
			this.modVDIBand33.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand33.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand33.SrcOn = false;
			this.modVDIBand33.TabIndex = 4;
			this.modVDIBand33.Title = "Band 33 Setup";
			this.modVDIBand33.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand32
			// 
			this.modVDIBand32.CommonOffsetMode = false;
			this.modVDIBand32.DelayOn = false;
			this.modVDIBand32.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand32.EnableBand = false;
			this.modVDIBand32.IsDisplay = false;
			this.modVDIBand32.Location = new System.Drawing.Point(317, 9);
			this.modVDIBand32.Name = "modVDIBand32";
			this.modVDIBand32.RcvrOn = false;
			this.modVDIBand32.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand32.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand32.SrcOn = false;
			this.modVDIBand32.TabIndex = 3;
			this.modVDIBand32.Title = "Band 32 Setup";
			this.modVDIBand32.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand31
			// 
			this.modVDIBand31.CommonOffsetMode = false;
			this.modVDIBand31.DelayOn = false;
			this.modVDIBand31.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand31.EnableBand = false;
			this.modVDIBand31.IsDisplay = false;
			this.modVDIBand31.Location = new System.Drawing.Point(20, 9);
			this.modVDIBand31.Name = "modVDIBand31";
			this.modVDIBand31.RcvrOn = false;
			this.modVDIBand31.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand31.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand31.SrcOn = false;
			this.modVDIBand31.TabIndex = 2;
			this.modVDIBand31.Title = "Band 31 Setup";
			this.modVDIBand31.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIPg5
			// 
			this.modVDIPg5.AutoScroll = true;
			this.modVDIPg5.Controls.Add(this.modVDIBand48);
			this.modVDIPg5.Controls.Add(this.modVDIBand47);
			this.modVDIPg5.Controls.Add(this.modVDIBand46);
			this.modVDIPg5.Controls.Add(this.modVDIBand45);
			this.modVDIPg5.Controls.Add(this.modVDIBand44);
			this.modVDIPg5.Controls.Add(this.modVDIBand43);
			this.modVDIPg5.Controls.Add(this.modVDIBand50);
			this.modVDIPg5.Controls.Add(this.modVDIBand49);
			this.modVDIPg5.Controls.Add(this.modVDIBand42);
			this.modVDIPg5.Controls.Add(this.modVDIBand41);
			this.modVDIPg5.Location = new System.Drawing.Point(4, 22);
			this.modVDIPg5.Name = "modVDIPg5";
			this.modVDIPg5.Size = new System.Drawing.Size(633, 318);
			this.modVDIPg5.TabIndex = 4;
			this.modVDIPg5.Text = "Band 41- Band 50";
			this.modVDIPg5.UseVisualStyleBackColor = true;
			// 
			// modVDIBand48
			// 
			this.modVDIBand48.CommonOffsetMode = false;
			this.modVDIBand48.DelayOn = false;
			this.modVDIBand48.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand48.EnableBand = false;
			this.modVDIBand48.IsDisplay = false;
			this.modVDIBand48.Location = new System.Drawing.Point(317, 437);
			this.modVDIBand48.Name = "modVDIBand48";
			this.modVDIBand48.RcvrOn = false;
			this.modVDIBand48.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand48.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand48.SrcOn = false;
			this.modVDIBand48.TabIndex = 11;
			this.modVDIBand48.Title = "Band 48 Setup";
			this.modVDIBand48.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand47
			// 
			this.modVDIBand47.CommonOffsetMode = false;
			this.modVDIBand47.DelayOn = false;
			this.modVDIBand47.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand47.EnableBand = false;
			this.modVDIBand47.IsDisplay = false;
			this.modVDIBand47.Location = new System.Drawing.Point(20, 437);
			this.modVDIBand47.Name = "modVDIBand47";
			this.modVDIBand47.RcvrOn = false;
			this.modVDIBand47.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand47.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand47.SrcOn = false;
			this.modVDIBand47.TabIndex = 10;
			this.modVDIBand47.Title = "Band 47 Setup";
			this.modVDIBand47.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand46
			// 
			this.modVDIBand46.CommonOffsetMode = false;
			this.modVDIBand46.DelayOn = false;
			this.modVDIBand46.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand46.EnableBand = false;
			this.modVDIBand46.IsDisplay = false;
			this.modVDIBand46.Location = new System.Drawing.Point(317, 290);
			this.modVDIBand46.Name = "modVDIBand46";
			this.modVDIBand46.RcvrOn = false;
			this.modVDIBand46.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand46.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand46.SrcOn = false;
			this.modVDIBand46.TabIndex = 9;
			this.modVDIBand46.Title = "Band 46 Setup";
			this.modVDIBand46.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand45
			// 
			this.modVDIBand45.CommonOffsetMode = false;
			this.modVDIBand45.DelayOn = false;
			this.modVDIBand45.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand45.EnableBand = false;
			this.modVDIBand45.IsDisplay = false;
			this.modVDIBand45.Location = new System.Drawing.Point(20, 290);
			this.modVDIBand45.Name = "modVDIBand45";
			this.modVDIBand45.RcvrOn = false;
			this.modVDIBand45.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand45.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand45.SrcOn = false;
			this.modVDIBand45.TabIndex = 8;
			this.modVDIBand45.Title = "Band 45 Setup";
			this.modVDIBand45.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand44
			// 
			this.modVDIBand44.CommonOffsetMode = false;
			this.modVDIBand44.DelayOn = false;
			this.modVDIBand44.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand44.EnableBand = false;
			this.modVDIBand44.IsDisplay = false;
			this.modVDIBand44.Location = new System.Drawing.Point(317, 148);
			this.modVDIBand44.Name = "modVDIBand44";
			this.modVDIBand44.RcvrOn = false;
			this.modVDIBand44.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand44.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand44.SrcOn = false;
			this.modVDIBand44.TabIndex = 7;
			this.modVDIBand44.Title = "Band 44 Setup";
			this.modVDIBand44.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand43
			// 
			this.modVDIBand43.CommonOffsetMode = false;
			this.modVDIBand43.DelayOn = false;
			this.modVDIBand43.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand43.EnableBand = false;
			this.modVDIBand43.IsDisplay = false;
			this.modVDIBand43.Location = new System.Drawing.Point(20, 148);
			this.modVDIBand43.Name = "modVDIBand43";
			this.modVDIBand43.RcvrOn = false;
			this.modVDIBand43.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand43.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand43.SrcOn = false;
			this.modVDIBand43.TabIndex = 6;
			this.modVDIBand43.Title = "Band 43 Setup";
			this.modVDIBand43.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand50
			// 
			this.modVDIBand50.CommonOffsetMode = false;
			this.modVDIBand50.DelayOn = false;
			this.modVDIBand50.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand50.EnableBand = false;
			this.modVDIBand50.IsDisplay = false;
			this.modVDIBand50.Location = new System.Drawing.Point(317, 586);
			this.modVDIBand50.Name = "modVDIBand50";
			this.modVDIBand50.RcvrOn = false;
			this.modVDIBand50.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand50.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand50.SrcOn = false;
			this.modVDIBand50.TabIndex = 5;
			this.modVDIBand50.Title = "Band 50 Setup";
			this.modVDIBand50.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand49
			// 
			this.modVDIBand49.CommonOffsetMode = false;
			this.modVDIBand49.DelayOn = false;
			this.modVDIBand49.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand49.EnableBand = false;
			this.modVDIBand49.IsDisplay = false;
			this.modVDIBand49.Location = new System.Drawing.Point(20, 586);
			this.modVDIBand49.Name = "modVDIBand49";
			this.modVDIBand49.RcvrOn = false;
			this.modVDIBand49.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand49.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand49.SrcOn = false;
			this.modVDIBand49.TabIndex = 4;
			this.modVDIBand49.Title = "Band 49 Setup";
			this.modVDIBand49.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand42
			// 
			this.modVDIBand42.CommonOffsetMode = false;
			this.modVDIBand42.DelayOn = false;
			this.modVDIBand42.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand42.EnableBand = false;
			this.modVDIBand42.IsDisplay = false;
			this.modVDIBand42.Location = new System.Drawing.Point(317, 9);
			this.modVDIBand42.Name = "modVDIBand42";
			this.modVDIBand42.RcvrOn = false;
			this.modVDIBand42.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand42.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand42.SrcOn = false;
			this.modVDIBand42.TabIndex = 3;
			this.modVDIBand42.Title = "Band 42 Setup";
			this.modVDIBand42.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// modVDIBand41
			// 
			this.modVDIBand41.CommonOffsetMode = false;
			this.modVDIBand41.DelayOn = false;
			this.modVDIBand41.DelayVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.modVDIBand41.EnableBand = false;
			this.modVDIBand41.IsDisplay = false;
			this.modVDIBand41.Location = new System.Drawing.Point(20, 9);
			this.modVDIBand41.Name = "modVDIBand41";
			this.modVDIBand41.RcvrOn = false;
			this.modVDIBand41.Size = new System.Drawing.Size(279, 133);
			this.modVDIBand41.SourceLeveling = AC_MiddleTierPublic.MTEnum.SourceLeveling.SRC_LVL;
			this.modVDIBand41.SrcOn = false;
			this.modVDIBand41.TabIndex = 2;
			this.modVDIBand41.Title = "Band 41 Setup";
			this.modVDIBand41.VCOOverangePE = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// bbDisabledNote
			// 
			this.bbDisabledNote.AutoSize = true;
			this.bbDisabledNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bbDisabledNote.ForeColor = System.Drawing.Color.Blue;
			this.bbDisabledNote.Location = new System.Drawing.Point(7, 138);
			this.bbDisabledNote.Name = "bbDisabledNote";
			this.bbDisabledNote.Size = new System.Drawing.Size(375, 13);
			this.bbDisabledNote.TabIndex = 33;
			this.bbDisabledNote.Text = "*NOTE:  To activate mmWave[3738] selection, ext src1 and 2 must be active.";
			this.bbDisabledNote.Visible = false;
			// 
			// VNALevelingSelectionWhenInRFGrpBox
			// 
			this.VNALevelingSelectionWhenInRFGrpBox.Controls.Add(this.VNALevelingNote);
			this.VNALevelingSelectionWhenInRFGrpBox.Controls.Add(this.RFLevelingForRFSel);
			this.VNALevelingSelectionWhenInRFGrpBox.Controls.Add(this.MixedLevelingForRFSel);
			this.VNALevelingSelectionWhenInRFGrpBox.Controls.Add(this.VNALevelingForRFSel);
			this.VNALevelingSelectionWhenInRFGrpBox.Location = new System.Drawing.Point(12, 536);
			this.VNALevelingSelectionWhenInRFGrpBox.Name = "VNALevelingSelectionWhenInRFGrpBox";
			this.VNALevelingSelectionWhenInRFGrpBox.Size = new System.Drawing.Size(644, 63);
			this.VNALevelingSelectionWhenInRFGrpBox.TabIndex = 34;
			this.VNALevelingSelectionWhenInRFGrpBox.TabStop = false;
			this.VNALevelingSelectionWhenInRFGrpBox.Text = "Leveling sub-choices when Source Leveling is set to RF(applies to all bands)";
			// 
			// VNALevelingNote
			// 
			this.VNALevelingNote.AutoSize = true;
			this.VNALevelingNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.VNALevelingNote.ForeColor = System.Drawing.Color.Blue;
			this.VNALevelingNote.Location = new System.Drawing.Point(6, 45);
			this.VNALevelingNote.Name = "VNALevelingNote";
			this.VNALevelingNote.Size = new System.Drawing.Size(265, 13);
			this.VNALevelingNote.TabIndex = 34;
			this.VNALevelingNote.Text = "*NOTE:  VNA leveling is not available above 125 GHz.";
			// 
			// RFLevelingForRFSel
			// 
			this.RFLevelingForRFSel.AutoSize = true;
			this.RFLevelingForRFSel.Location = new System.Drawing.Point(462, 23);
			this.RFLevelingForRFSel.Name = "RFLevelingForRFSel";
			this.RFLevelingForRFSel.Size = new System.Drawing.Size(175, 17);
			this.RFLevelingForRFSel.TabIndex = 2;
			this.RFLevelingForRFSel.TabStop = true;
			this.RFLevelingForRFSel.Text = "Never (always use RF Leveling)";
			this.RFLevelingForRFSel.UseVisualStyleBackColor = true;
			// 
			// MixedLevelingForRFSel
			// 
			this.MixedLevelingForRFSel.AutoSize = true;
			this.MixedLevelingForRFSel.Location = new System.Drawing.Point(178, 23);
			this.MixedLevelingForRFSel.Name = "MixedLevelingForRFSel";
			this.MixedLevelingForRFSel.Size = new System.Drawing.Size(265, 17);
			this.MixedLevelingForRFSel.TabIndex = 1;
			this.MixedLevelingForRFSel.TabStop = true;
			this.MixedLevelingForRFSel.Text = "Use VNA leveling when the power is set < -15 dBm";
			this.MixedLevelingForRFSel.UseVisualStyleBackColor = true;
			// 
			// VNALevelingForRFSel
			// 
			this.VNALevelingForRFSel.AutoSize = true;
			this.VNALevelingForRFSel.Location = new System.Drawing.Point(6, 23);
			this.VNALevelingForRFSel.Name = "VNALevelingForRFSel";
			this.VNALevelingForRFSel.Size = new System.Drawing.Size(148, 17);
			this.VNALevelingForRFSel.TabIndex = 0;
			this.VNALevelingForRFSel.TabStop = true;
			this.VNALevelingForRFSel.Text = "Always Use VNA Leveling";
			this.VNALevelingForRFSel.UseVisualStyleBackColor = true;
			// 
			// ExternalModuleCtrlDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(673, 661);
			this.DialogName = "ExternalModuleCtrlDlg";
			this.Name = "ExternalModuleCtrlDlg";
			this.Text = "External Module Ctrl";
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.moduleTypeGrpBox.ResumeLayout(false);
			this.moduleTypeGrpBox.PerformLayout();
			this.modularGrpBox.ResumeLayout(false);
			this.modularGrpBox.PerformLayout();
			this.dataPanel.ResumeLayout(false);
			this.modularBBGrpBox.ResumeLayout(false);
			this.modularBBTabControl.ResumeLayout(false);
			this.modBBPg1.ResumeLayout(false);
			this.modBBPg2.ResumeLayout(false);
			this.modBBPg3.ResumeLayout(false);
			this.modBBPg4.ResumeLayout(false);
			this.modBBPg5.ResumeLayout(false);
			this.debugDigOutBitsPage.ResumeLayout(false);
			this.bbGrpBox.ResumeLayout(false);
			this.bbTabControl.ResumeLayout(false);
			this.bbTabPage1.ResumeLayout(false);
			this.bbTabPage1.PerformLayout();
			this.modularVDIGrpBox.ResumeLayout(false);
			this.modularVDITabControl.ResumeLayout(false);
			this.modVDIPg1.ResumeLayout(false);
			this.modVDIPg2.ResumeLayout(false);
			this.modVDIPg3.ResumeLayout(false);
			this.modVDIPg4.ResumeLayout(false);
			this.modVDIPg5.ResumeLayout(false);
			this.VNALevelingSelectionWhenInRFGrpBox.ResumeLayout(false);
			this.VNALevelingSelectionWhenInRFGrpBox.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
