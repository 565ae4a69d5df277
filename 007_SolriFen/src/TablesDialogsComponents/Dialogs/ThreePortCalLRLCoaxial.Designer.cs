using System;
using System.Windows.Forms;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ThreePortCalLRLCoaxial
    {
        private void InitializeComponent()
        {
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.selectTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.twoLrlSelect = new System.Windows.Forms.RadioButton();
            this.lrlSingletonSel = new System.Windows.Forms.RadioButton();
            this.definitionPanel = new System.Windows.Forms.Panel();
            this.lrlSingletonGrpBox = new System.Windows.Forms.GroupBox();
            this.reflectionComponentGrpBoxSingleton = new System.Windows.Forms.GroupBox();
            this.shortLikePanelCalS = new System.Windows.Forms.Panel();
            this.shortLikePECalS = new System.Windows.Forms.NumericUpDown();
            this.shortLikeLOCalS = new System.Windows.Forms.Label();
            this.openLikePanelCalS = new System.Windows.Forms.Panel();
            this.openLikeLOCalS = new System.Windows.Forms.Label();
            this.openLikePECalS = new System.Windows.Forms.NumericUpDown();
            this.bandDefGrpBoxSingleton = new System.Windows.Forms.GroupBox();
            this.band2PanelSingleton = new System.Windows.Forms.Panel();
            this.breakPtGrpBoxSingleton = new System.Windows.Forms.GroupBox();
            this.defineOwnValueSingleton = new System.Windows.Forms.RadioButton();
            this.defineNewfreqPESingleton = new System.Windows.Forms.NumericUpDown();
            this.useRecommendValueSingleton = new System.Windows.Forms.RadioButton();
            this.bandBreakPtValueTextBoxSingleton = new System.Windows.Forms.TextBox();
            this.calculateButtonSingleton = new System.Windows.Forms.Button();
            this.band2GrpBoxSingleton = new System.Windows.Forms.GroupBox();
            this.device4LineMatchPanelCalS = new System.Windows.Forms.Panel();
            this.lineLengthPanelB2CalS = new System.Windows.Forms.Panel();
            this.device4LineLengthCalSPE = new System.Windows.Forms.NumericUpDown();
            this.device4LineLengthLabelCalS = new System.Windows.Forms.Label();
            this.useMatchB2PanelCalS = new System.Windows.Forms.Panel();
            this.useMatchB2CalSGrpBox = new System.Windows.Forms.GroupBox();
            this.usePort2MatchB2CalS = new System.Windows.Forms.RadioButton();
            this.usePort1MatchB2CalS = new System.Windows.Forms.RadioButton();
            this.device3LinePanelSingleton = new System.Windows.Forms.Panel();
            this.device3LineLenghtLOSingleton = new System.Windows.Forms.Label();
            this.device3LineLenghtB2PESingleton = new System.Windows.Forms.NumericUpDown();
            this.device3LineLosLOSingleton = new System.Windows.Forms.Label();
            this.device3LineLossB2PESingleton = new System.Windows.Forms.NumericUpDown();
            this.device3LossFreqLOSingleton = new System.Windows.Forms.Label();
            this.device3LineFreqB2PESingleton = new System.Windows.Forms.NumericUpDown();
            this.device4TypeSelSingleton = new System.Windows.Forms.ComboBox();
            this.device3TypeSelSingleton = new System.Windows.Forms.ComboBox();
            this.typeOfReflectionB2Singleton = new System.Windows.Forms.ComboBox();
            this.b2TypeOfReflectionLOSingleton = new System.Windows.Forms.Label();
            this.device4MatchInfoButtonSingleton = new System.Windows.Forms.Button();
            this.device4LabelSingleton = new System.Windows.Forms.Label();
            this.device3LabelSingleton = new System.Windows.Forms.Label();
            this.band1PanelSingleton = new System.Windows.Forms.Panel();
            this.band1GrpBoxSingleton = new System.Windows.Forms.GroupBox();
            this.device2LineMatchPanelCalS = new System.Windows.Forms.Panel();
            this.lineLengthPanelB1CalS = new System.Windows.Forms.Panel();
            this.device2LineLengthCalSPE = new System.Windows.Forms.NumericUpDown();
            this.device2LineLengthLabelCalS = new System.Windows.Forms.Label();
            this.useMatchB1PanelCalS = new System.Windows.Forms.Panel();
            this.useMatchB1CalSGrpBox = new System.Windows.Forms.GroupBox();
            this.usePort2MatchB1CalS = new System.Windows.Forms.RadioButton();
            this.usePort1MatchB1CalS = new System.Windows.Forms.RadioButton();
            this.device1B1LinePanelSingleton = new System.Windows.Forms.Panel();
            this.device1LineLengthLOCalS = new System.Windows.Forms.Label();
            this.device1LineLengthCalSPE = new System.Windows.Forms.NumericUpDown();
            this.device1LineLosLOSingleton = new System.Windows.Forms.Label();
            this.device1LineLossB1PESingleton = new System.Windows.Forms.NumericUpDown();
            this.device1LossFreqLOSingleton = new System.Windows.Forms.Label();
            this.device1LineFreqB1PESingleton = new System.Windows.Forms.NumericUpDown();
            this.typeOfReflectionB1Singleton = new System.Windows.Forms.ComboBox();
            this.b1TypeOfReflectionLOSingleton = new System.Windows.Forms.Label();
            this.device2MatchInfoButtonSingleton = new System.Windows.Forms.Button();
            this.device2TypeSelSingleton = new System.Windows.Forms.ComboBox();
            this.device2LabelSingleton = new System.Windows.Forms.Label();
            this.device1LineSingleton = new System.Windows.Forms.TextBox();
            this.device1LabelSingleton = new System.Windows.Forms.Label();
            this.numberOfBandsPanelSingleton = new System.Windows.Forms.Panel();
            this.twoBandSelSingleton = new System.Windows.Forms.RadioButton();
            this.oneBandSelSingleton = new System.Windows.Forms.RadioButton();
            this.numberOfBandsLOSingleton = new System.Windows.Forms.Label();
            this.referencePlanLocationGrpBoxSingleton = new System.Windows.Forms.GroupBox();
            this.refPlaneLocMiddleSingleton = new System.Windows.Forms.RadioButton();
            this.refPlaneLocEndSingleton = new System.Windows.Forms.RadioButton();
            this.singletonPortConfiguration = new System.Windows.Forms.GroupBox();
            this.singletonPortSelection = new System.Windows.Forms.GroupBox();
            this.port4Sel = new System.Windows.Forms.RadioButton();
            this.port3Sel = new System.Windows.Forms.RadioButton();
            this.port1Sel = new System.Windows.Forms.RadioButton();
            this.port2Sel = new System.Windows.Forms.RadioButton();
            this.twoPortLRLGrpBox = new System.Windows.Forms.GroupBox();
            this.twoFourS = new System.Windows.Forms.RadioButton();
            this.twoThreeS = new System.Windows.Forms.RadioButton();
            this.oneThreeS = new System.Windows.Forms.RadioButton();
            this.oneFourS = new System.Windows.Forms.RadioButton();
            this.picturePanel = new System.Windows.Forms.Panel();
            this.thruYZCheckBox = new System.Windows.Forms.CheckBox();
            this.thruXZCheckBox = new System.Windows.Forms.CheckBox();
            this.thruYZBtn = new System.Windows.Forms.Button();
            this.singletonLO = new System.Windows.Forms.Label();
            this.thruXZBtn = new System.Windows.Forms.Button();
            this.portZLO = new System.Windows.Forms.Label();
            this.portYLO = new System.Windows.Forms.Label();
            this.portXLO = new System.Windows.Forms.Label();
            this.thruPicture = new System.Windows.Forms.PictureBox();
            this.lrlGrpBox = new System.Windows.Forms.GroupBox();
            this.tabCtrllor = new System.Windows.Forms.TabControl();
            this.calATab = new System.Windows.Forms.TabPage();
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.reflectionComponentGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.shortLikePanelCalA = new System.Windows.Forms.Panel();
            this.shortOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            this.openLikePanelCalA = new System.Windows.Forms.Panel();
            this.openOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            this.openOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.bandDefGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.band2PanelCalA = new System.Windows.Forms.Panel();
            this.breakPtGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.defineOwnValueCalA = new System.Windows.Forms.RadioButton();
            this.defineOwnValueCalAPE = new System.Windows.Forms.NumericUpDown();
            this.useRecommendValueCalA = new System.Windows.Forms.RadioButton();
            this.bandBreakPtValueTextBoxCalA = new System.Windows.Forms.TextBox();
            this.calculateButtonCalA = new System.Windows.Forms.Button();
            this.band2GrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.device4LineMatchPanelCalA = new System.Windows.Forms.Panel();
            this.useMatchB2PanelCalA = new System.Windows.Forms.Panel();
            this.useMatchB2CalAGrpBox = new System.Windows.Forms.GroupBox();
            this.usePort2MatchB2CalA = new System.Windows.Forms.RadioButton();
            this.usePort1MatchB2CalA = new System.Windows.Forms.RadioButton();
            this.lineLengthPanelB2CalA = new System.Windows.Forms.Panel();
            this.device4LineLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.device4LineLengthLabelCalA = new System.Windows.Forms.Label();
            this.device3LinePanelCalA = new System.Windows.Forms.Panel();
            this.device3LineLengthLabelCalA = new System.Windows.Forms.Label();
            this.device3LineLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.device3LineLossLabelCalA = new System.Windows.Forms.Label();
            this.device3LossFreqLabelCalA = new System.Windows.Forms.Label();
            this.device3LineLossCalAPE = new System.Windows.Forms.NumericUpDown();
            this.device3LossFreqCalAPE = new System.Windows.Forms.NumericUpDown();
            this.device4TypeSelCalA = new System.Windows.Forms.ComboBox();
            this.device3TypeSelCalA = new System.Windows.Forms.ComboBox();
            this.typeOfReflectionB2CalA = new System.Windows.Forms.ComboBox();
            this.b2TypeOfReflectionLOCalA = new System.Windows.Forms.Label();
            this.device4MatchInfoButtonCalA = new System.Windows.Forms.Button();
            this.device4LabelCalA = new System.Windows.Forms.Label();
            this.device3LabelCalA = new System.Windows.Forms.Label();
            this.band1PanelCalA = new System.Windows.Forms.Panel();
            this.band1GrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.device2LineMatchPanelCalA = new System.Windows.Forms.Panel();
            this.lineLengthPanelB1CalA = new System.Windows.Forms.Panel();
            this.device2LineLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.device2LineLengthLabelCalA = new System.Windows.Forms.Label();
            this.useMatchB1PanelCalA = new System.Windows.Forms.Panel();
            this.useMatchB1CalAGrpBox = new System.Windows.Forms.GroupBox();
            this.usePort2MatchB1CalA = new System.Windows.Forms.RadioButton();
            this.usePort1MatchB1CalA = new System.Windows.Forms.RadioButton();
            this.device1LinePanelCalA = new System.Windows.Forms.Panel();
            this.device1LineLengthLabelCalA = new System.Windows.Forms.Label();
            this.device1LineLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.device1LineLossLabelCalA = new System.Windows.Forms.Label();
            this.device1LossFreqLabelCalA = new System.Windows.Forms.Label();
            this.device1LineLossCalAPE = new System.Windows.Forms.NumericUpDown();
            this.device1LossFreqCalAPE = new System.Windows.Forms.NumericUpDown();
            this.typeOfReflectionB1CalA = new System.Windows.Forms.ComboBox();
            this.b1TypeOfReflectionLOCalA = new System.Windows.Forms.Label();
            this.device2MatchInfoButtonCalA = new System.Windows.Forms.Button();
            this.device2TypeSelCalA = new System.Windows.Forms.ComboBox();
            this.device2LabelCalA = new System.Windows.Forms.Label();
            this.device1LineCalA = new System.Windows.Forms.TextBox();
            this.device1LabelCalA = new System.Windows.Forms.Label();
            this.numberOfBndPanelCalA = new System.Windows.Forms.Panel();
            this.twoBandSelCalA = new System.Windows.Forms.RadioButton();
            this.oneBandSelCalA = new System.Windows.Forms.RadioButton();
            this.numberOfBandLOCalA = new System.Windows.Forms.Label();
            this.referencePlanLocationGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.refPlaneLocMiddleCalA = new System.Windows.Forms.RadioButton();
            this.refPlaneLocEndCalA = new System.Windows.Forms.RadioButton();
            this.calBTab = new System.Windows.Forms.TabPage();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.tabBPanel = new System.Windows.Forms.Panel();
            this.reflectionComponentGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.shortLikePanelCalB = new System.Windows.Forms.Panel();
            this.shortOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.openLikePanelCalB = new System.Windows.Forms.Panel();
            this.openOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.openOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.bandDefGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.band2PanelCalB = new System.Windows.Forms.Panel();
            this.breakPtGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.defineOwnValueCalB = new System.Windows.Forms.RadioButton();
            this.defineOwnValueCalBPE = new System.Windows.Forms.NumericUpDown();
            this.useRecommendValueCalB = new System.Windows.Forms.RadioButton();
            this.bandBreakPtValueTextBoxCalB = new System.Windows.Forms.TextBox();
            this.calculateButtonCalB = new System.Windows.Forms.Button();
            this.band2GrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.device4LineMatchPanelCalB = new System.Windows.Forms.Panel();
            this.useMatchB2PanelCalB = new System.Windows.Forms.Panel();
            this.useMatchB2CalBGrpBox = new System.Windows.Forms.GroupBox();
            this.usePort2MatchB2CalB = new System.Windows.Forms.RadioButton();
            this.usePort1MatchB2CalB = new System.Windows.Forms.RadioButton();
            this.lineLengthPanelB2CalB = new System.Windows.Forms.Panel();
            this.device4LineLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.device4LineLengthLabelCalB = new System.Windows.Forms.Label();
            this.device3LinePanelCalB = new System.Windows.Forms.Panel();
            this.device3LineLengthLabelCalB = new System.Windows.Forms.Label();
            this.device3LineLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.device3LineLossLabelCalB = new System.Windows.Forms.Label();
            this.device3LineLossCalBPE = new System.Windows.Forms.NumericUpDown();
            this.device3LossFreqLabelCalB = new System.Windows.Forms.Label();
            this.device3LossFreqCalBPE = new System.Windows.Forms.NumericUpDown();
            this.device4TypeSelCalB = new System.Windows.Forms.ComboBox();
            this.device3TypeSelCalB = new System.Windows.Forms.ComboBox();
            this.typeOfReflectionB2CalB = new System.Windows.Forms.ComboBox();
            this.b2TypeOfReflectionLOCalB = new System.Windows.Forms.Label();
            this.device4MatchInfoButtonCalB = new System.Windows.Forms.Button();
            this.device4LabelCalB = new System.Windows.Forms.Label();
            this.device3LabelCalB = new System.Windows.Forms.Label();
            this.band1PanelCalB = new System.Windows.Forms.Panel();
            this.band1GrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.device2LineMatchPanelCalB = new System.Windows.Forms.Panel();
            this.useMatchB1PanelCalB = new System.Windows.Forms.Panel();
            this.useMatchB1CalBGrpBox = new System.Windows.Forms.GroupBox();
            this.usePort2MatchB1CalB = new System.Windows.Forms.RadioButton();
            this.usePort1MatchB1CalB = new System.Windows.Forms.RadioButton();
            this.lineLengthPanelB1CalB = new System.Windows.Forms.Panel();
            this.device2LineLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.device2LineLengthLabelCalB = new System.Windows.Forms.Label();
            this.device1LinePanelCalB = new System.Windows.Forms.Panel();
            this.device1LineLengthLabelCalB = new System.Windows.Forms.Label();
            this.device1LineLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.device1LineLossLabelCalB = new System.Windows.Forms.Label();
            this.device1LineLossCalBPE = new System.Windows.Forms.NumericUpDown();
            this.device1LossFreqLabelCalB = new System.Windows.Forms.Label();
            this.device1LossFreqCalBPE = new System.Windows.Forms.NumericUpDown();
            this.typeOfReflectionB1CalB = new System.Windows.Forms.ComboBox();
            this.b1TypeOfReflectionLOCalB = new System.Windows.Forms.Label();
            this.device2MatchInfoButtonCalB = new System.Windows.Forms.Button();
            this.device2TypeSelCalB = new System.Windows.Forms.ComboBox();
            this.device2LabelCalB = new System.Windows.Forms.Label();
            this.device1LineCalB = new System.Windows.Forms.TextBox();
            this.device1LabelCalB = new System.Windows.Forms.Label();
            this.numberOfBndPanelCalB = new System.Windows.Forms.Panel();
            this.twoBandSelCalB = new System.Windows.Forms.RadioButton();
            this.oneBandSelCalB = new System.Windows.Forms.RadioButton();
            this.numberOfBandLOCalB = new System.Windows.Forms.Label();
            this.referencePlanLocationGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.refPlaneLocMiddleCalB = new System.Windows.Forms.RadioButton();
            this.refPlaneLocEndCalB = new System.Windows.Forms.RadioButton();
            this.lrlPortConfiguration = new System.Windows.Forms.GroupBox();
            this.calBPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.twoThreeCalB = new System.Windows.Forms.RadioButton();
            this.oneFourCalB = new System.Windows.Forms.RadioButton();
            this.twoFourCalB = new System.Windows.Forms.RadioButton();
            this.oneThreeCalB = new System.Windows.Forms.RadioButton();
            this.calPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.twoThreeCalA = new System.Windows.Forms.RadioButton();
            this.oneFourCalA = new System.Windows.Forms.RadioButton();
            this.twoFourCalA = new System.Windows.Forms.RadioButton();
            this.oneThreeCalA = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.singletonInfoBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.selectTypeGrpBox.SuspendLayout();
            this.definitionPanel.SuspendLayout();
            this.lrlSingletonGrpBox.SuspendLayout();
            this.reflectionComponentGrpBoxSingleton.SuspendLayout();
            this.shortLikePanelCalS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortLikePECalS)).BeginInit();
            this.openLikePanelCalS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openLikePECalS)).BeginInit();
            this.bandDefGrpBoxSingleton.SuspendLayout();
            this.band2PanelSingleton.SuspendLayout();
            this.breakPtGrpBoxSingleton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineNewfreqPESingleton)).BeginInit();
            this.band2GrpBoxSingleton.SuspendLayout();
            this.device4LineMatchPanelCalS.SuspendLayout();
            this.lineLengthPanelB2CalS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalSPE)).BeginInit();
            this.useMatchB2PanelCalS.SuspendLayout();
            this.useMatchB2CalSGrpBox.SuspendLayout();
            this.device3LinePanelSingleton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLenghtB2PESingleton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossB2PESingleton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineFreqB2PESingleton)).BeginInit();
            this.band1PanelSingleton.SuspendLayout();
            this.band1GrpBoxSingleton.SuspendLayout();
            this.device2LineMatchPanelCalS.SuspendLayout();
            this.lineLengthPanelB1CalS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalSPE)).BeginInit();
            this.useMatchB1PanelCalS.SuspendLayout();
            this.useMatchB1CalSGrpBox.SuspendLayout();
            this.device1B1LinePanelSingleton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalSPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossB1PESingleton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineFreqB1PESingleton)).BeginInit();
            this.numberOfBandsPanelSingleton.SuspendLayout();
            this.referencePlanLocationGrpBoxSingleton.SuspendLayout();
            this.singletonPortConfiguration.SuspendLayout();
            this.singletonPortSelection.SuspendLayout();
            this.twoPortLRLGrpBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPicture)).BeginInit();
            this.lrlGrpBox.SuspendLayout();
            this.tabCtrllor.SuspendLayout();
            this.calATab.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.reflectionComponentGrpBoxCalA.SuspendLayout();
            this.shortLikePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            this.openLikePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            this.bandDefGrpBoxCalA.SuspendLayout();
            this.band2PanelCalA.SuspendLayout();
            this.breakPtGrpBoxCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).BeginInit();
            this.band2GrpBoxCalA.SuspendLayout();
            this.device4LineMatchPanelCalA.SuspendLayout();
            this.useMatchB2PanelCalA.SuspendLayout();
            this.useMatchB2CalAGrpBox.SuspendLayout();
            this.lineLengthPanelB2CalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).BeginInit();
            this.device3LinePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).BeginInit();
            this.band1PanelCalA.SuspendLayout();
            this.band1GrpBoxCalA.SuspendLayout();
            this.device2LineMatchPanelCalA.SuspendLayout();
            this.lineLengthPanelB1CalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).BeginInit();
            this.useMatchB1PanelCalA.SuspendLayout();
            this.useMatchB1CalAGrpBox.SuspendLayout();
            this.device1LinePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).BeginInit();
            this.numberOfBndPanelCalA.SuspendLayout();
            this.referencePlanLocationGrpBoxCalA.SuspendLayout();
            this.calBTab.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.tabBPanel.SuspendLayout();
            this.reflectionComponentGrpBoxCalB.SuspendLayout();
            this.shortLikePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            this.openLikePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            this.bandDefGrpBoxCalB.SuspendLayout();
            this.band2PanelCalB.SuspendLayout();
            this.breakPtGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).BeginInit();
            this.band2GrpBoxCalB.SuspendLayout();
            this.device4LineMatchPanelCalB.SuspendLayout();
            this.useMatchB2PanelCalB.SuspendLayout();
            this.useMatchB2CalBGrpBox.SuspendLayout();
            this.lineLengthPanelB2CalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).BeginInit();
            this.device3LinePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).BeginInit();
            this.band1PanelCalB.SuspendLayout();
            this.band1GrpBoxCalB.SuspendLayout();
            this.device2LineMatchPanelCalB.SuspendLayout();
            this.useMatchB1PanelCalB.SuspendLayout();
            this.useMatchB1CalBGrpBox.SuspendLayout();
            this.lineLengthPanelB1CalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).BeginInit();
            this.device1LinePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).BeginInit();
            this.numberOfBndPanelCalB.SuspendLayout();
            this.referencePlanLocationGrpBoxCalB.SuspendLayout();
            this.lrlPortConfiguration.SuspendLayout();
            this.calBPortSelectionGrpBox.SuspendLayout();
            this.calPortSelectionGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoSize = true;
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.definitionPanel);
            this.scrollablePanel.Controls.Add(this.selectTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Size = new System.Drawing.Size(754, 643);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(754, 643);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(754, 668);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(24, 6);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 19;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(150, 3);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(77, 20);
            this.refImpedancePE.TabIndex = 18;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // selectTypeGrpBox
            // 
            this.selectTypeGrpBox.Controls.Add(this.twoLrlSelect);
            this.selectTypeGrpBox.Controls.Add(this.lrlSingletonSel);
            this.selectTypeGrpBox.Location = new System.Drawing.Point(27, 23);
            this.selectTypeGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.selectTypeGrpBox.Name = "selectTypeGrpBox";
            this.selectTypeGrpBox.Size = new System.Drawing.Size(696, 35);
            this.selectTypeGrpBox.TabIndex = 20;
            this.selectTypeGrpBox.TabStop = false;
            this.selectTypeGrpBox.Text = "Select Cal Type";
            // 
            // twoLrlSelect
            // 
            this.twoLrlSelect.AutoSize = true;
            this.twoLrlSelect.Checked = true;
            this.twoLrlSelect.Location = new System.Drawing.Point(208, 16);
            this.twoLrlSelect.Name = "twoLrlSelect";
            this.twoLrlSelect.Size = new System.Drawing.Size(88, 17);
            this.twoLrlSelect.TabIndex = 1;
            this.twoLrlSelect.TabStop = true;
            this.twoLrlSelect.Text = "Two LRL/Ms";
            this.twoLrlSelect.UseVisualStyleBackColor = true;
            this.twoLrlSelect.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
            // 
            // lrlSingletonSel
            // 
            this.lrlSingletonSel.AutoSize = true;
            this.lrlSingletonSel.Location = new System.Drawing.Point(31, 16);
            this.lrlSingletonSel.Name = "lrlSingletonSel";
            this.lrlSingletonSel.Size = new System.Drawing.Size(115, 17);
            this.lrlSingletonSel.TabIndex = 0;
            this.lrlSingletonSel.Text = "LRL/M + Singleton";
            this.lrlSingletonSel.UseVisualStyleBackColor = true;
            this.lrlSingletonSel.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
            // 
            // definitionPanel
            // 
            this.definitionPanel.Controls.Add(this.lrlSingletonGrpBox);
            this.definitionPanel.Controls.Add(this.lrlGrpBox);
            this.definitionPanel.Location = new System.Drawing.Point(27, 60);
            this.definitionPanel.Name = "definitionPanel";
            this.definitionPanel.Size = new System.Drawing.Size(696, 780);
            this.definitionPanel.TabIndex = 21;
            // 
            // lrlSingletonGrpBox
            // 
            this.lrlSingletonGrpBox.Controls.Add(this.reflectionComponentGrpBoxSingleton);
            this.lrlSingletonGrpBox.Controls.Add(this.bandDefGrpBoxSingleton);
            this.lrlSingletonGrpBox.Controls.Add(this.referencePlanLocationGrpBoxSingleton);
            this.lrlSingletonGrpBox.Controls.Add(this.singletonPortConfiguration);
            this.lrlSingletonGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lrlSingletonGrpBox.Location = new System.Drawing.Point(0, 0);
            this.lrlSingletonGrpBox.Name = "lrlSingletonGrpBox";
            this.lrlSingletonGrpBox.Padding = new System.Windows.Forms.Padding(1);
            this.lrlSingletonGrpBox.Size = new System.Drawing.Size(696, 780);
            this.lrlSingletonGrpBox.TabIndex = 3;
            this.lrlSingletonGrpBox.TabStop = false;
            this.lrlSingletonGrpBox.Text = "LRL/M + Singleton";
            // 
            // reflectionComponentGrpBoxSingleton
            // 
            this.reflectionComponentGrpBoxSingleton.Controls.Add(this.shortLikePanelCalS);
            this.reflectionComponentGrpBoxSingleton.Controls.Add(this.openLikePanelCalS);
            this.reflectionComponentGrpBoxSingleton.Location = new System.Drawing.Point(18, 710);
            this.reflectionComponentGrpBoxSingleton.Name = "reflectionComponentGrpBoxSingleton";
            this.reflectionComponentGrpBoxSingleton.Size = new System.Drawing.Size(640, 53);
            this.reflectionComponentGrpBoxSingleton.TabIndex = 29;
            this.reflectionComponentGrpBoxSingleton.TabStop = false;
            this.reflectionComponentGrpBoxSingleton.Text = "Reflection Component";
            // 
            // shortLikePanelCalS
            // 
            this.shortLikePanelCalS.Controls.Add(this.shortLikePECalS);
            this.shortLikePanelCalS.Controls.Add(this.shortLikeLOCalS);
            this.shortLikePanelCalS.Location = new System.Drawing.Point(362, 13);
            this.shortLikePanelCalS.Name = "shortLikePanelCalS";
            this.shortLikePanelCalS.Size = new System.Drawing.Size(255, 32);
            this.shortLikePanelCalS.TabIndex = 27;
            // 
            // shortLikePECalS
            // 
            this.shortLikePECalS.DecimalPlaces = 4;
            this.shortLikePECalS.Location = new System.Drawing.Point(163, 7);
            this.shortLikePECalS.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortLikePECalS.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortLikePECalS.Name = "shortLikePECalS";
            this.shortLikePECalS.Size = new System.Drawing.Size(89, 20);
            this.shortLikePECalS.TabIndex = 22;
            // 
            // shortLikeLOCalS
            // 
            this.shortLikeLOCalS.AutoSize = true;
            this.shortLikeLOCalS.Location = new System.Drawing.Point(3, 10);
            this.shortLikeLOCalS.Name = "shortLikeLOCalS";
            this.shortLikeLOCalS.Size = new System.Drawing.Size(143, 13);
            this.shortLikeLOCalS.TabIndex = 21;
            this.shortLikeLOCalS.Text = "Short-like Offset Length (mm)";
            // 
            // openLikePanelCalS
            // 
            this.openLikePanelCalS.Controls.Add(this.openLikeLOCalS);
            this.openLikePanelCalS.Controls.Add(this.openLikePECalS);
            this.openLikePanelCalS.Location = new System.Drawing.Point(21, 15);
            this.openLikePanelCalS.Name = "openLikePanelCalS";
            this.openLikePanelCalS.Size = new System.Drawing.Size(255, 32);
            this.openLikePanelCalS.TabIndex = 26;
            // 
            // openLikeLOCalS
            // 
            this.openLikeLOCalS.AutoSize = true;
            this.openLikeLOCalS.Location = new System.Drawing.Point(7, 10);
            this.openLikeLOCalS.Name = "openLikeLOCalS";
            this.openLikeLOCalS.Size = new System.Drawing.Size(144, 13);
            this.openLikeLOCalS.TabIndex = 19;
            this.openLikeLOCalS.Text = "Open-like Offset Length (mm)";
            // 
            // openLikePECalS
            // 
            this.openLikePECalS.DecimalPlaces = 4;
            this.openLikePECalS.Location = new System.Drawing.Point(164, 7);
            this.openLikePECalS.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openLikePECalS.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openLikePECalS.Name = "openLikePECalS";
            this.openLikePECalS.Size = new System.Drawing.Size(89, 20);
            this.openLikePECalS.TabIndex = 20;
            // 
            // bandDefGrpBoxSingleton
            // 
            this.bandDefGrpBoxSingleton.Controls.Add(this.band2PanelSingleton);
            this.bandDefGrpBoxSingleton.Controls.Add(this.band1PanelSingleton);
            this.bandDefGrpBoxSingleton.Controls.Add(this.numberOfBandsPanelSingleton);
            this.bandDefGrpBoxSingleton.Location = new System.Drawing.Point(19, 303);
            this.bandDefGrpBoxSingleton.Name = "bandDefGrpBoxSingleton";
            this.bandDefGrpBoxSingleton.Size = new System.Drawing.Size(640, 410);
            this.bandDefGrpBoxSingleton.TabIndex = 28;
            this.bandDefGrpBoxSingleton.TabStop = false;
            this.bandDefGrpBoxSingleton.Text = "Band Definition";
            // 
            // band2PanelSingleton
            // 
            this.band2PanelSingleton.Controls.Add(this.breakPtGrpBoxSingleton);
            this.band2PanelSingleton.Controls.Add(this.band2GrpBoxSingleton);
            this.band2PanelSingleton.Location = new System.Drawing.Point(10, 180);
            this.band2PanelSingleton.Name = "band2PanelSingleton";
            this.band2PanelSingleton.Size = new System.Drawing.Size(612, 214);
            this.band2PanelSingleton.TabIndex = 2;
            this.band2PanelSingleton.Visible = false;
            // 
            // breakPtGrpBoxSingleton
            // 
            this.breakPtGrpBoxSingleton.Controls.Add(this.defineOwnValueSingleton);
            this.breakPtGrpBoxSingleton.Controls.Add(this.defineNewfreqPESingleton);
            this.breakPtGrpBoxSingleton.Controls.Add(this.useRecommendValueSingleton);
            this.breakPtGrpBoxSingleton.Controls.Add(this.bandBreakPtValueTextBoxSingleton);
            this.breakPtGrpBoxSingleton.Controls.Add(this.calculateButtonSingleton);
            this.breakPtGrpBoxSingleton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.breakPtGrpBoxSingleton.Location = new System.Drawing.Point(0, 151);
            this.breakPtGrpBoxSingleton.Name = "breakPtGrpBoxSingleton";
            this.breakPtGrpBoxSingleton.Size = new System.Drawing.Size(612, 63);
            this.breakPtGrpBoxSingleton.TabIndex = 1;
            this.breakPtGrpBoxSingleton.TabStop = false;
            this.breakPtGrpBoxSingleton.Text = "Band Break Point";
            // 
            // defineOwnValueSingleton
            // 
            this.defineOwnValueSingleton.AutoSize = true;
            this.defineOwnValueSingleton.Location = new System.Drawing.Point(230, 37);
            this.defineOwnValueSingleton.Name = "defineOwnValueSingleton";
            this.defineOwnValueSingleton.Size = new System.Drawing.Size(164, 17);
            this.defineOwnValueSingleton.TabIndex = 25;
            this.defineOwnValueSingleton.Text = "Define New Frequency (GHz)";
            this.defineOwnValueSingleton.UseVisualStyleBackColor = true;
            // 
            // defineNewfreqPESingleton
            // 
            this.defineNewfreqPESingleton.DecimalPlaces = 9;
            this.defineNewfreqPESingleton.Location = new System.Drawing.Point(408, 37);
            this.defineNewfreqPESingleton.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.defineNewfreqPESingleton.Name = "defineNewfreqPESingleton";
            this.defineNewfreqPESingleton.Size = new System.Drawing.Size(161, 20);
            this.defineNewfreqPESingleton.TabIndex = 26;
            this.defineNewfreqPESingleton.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // useRecommendValueSingleton
            // 
            this.useRecommendValueSingleton.AutoSize = true;
            this.useRecommendValueSingleton.Checked = true;
            this.useRecommendValueSingleton.Location = new System.Drawing.Point(230, 17);
            this.useRecommendValueSingleton.Name = "useRecommendValueSingleton";
            this.useRecommendValueSingleton.Size = new System.Drawing.Size(202, 17);
            this.useRecommendValueSingleton.TabIndex = 24;
            this.useRecommendValueSingleton.TabStop = true;
            this.useRecommendValueSingleton.Text = "Use Recommended Frequency (GHz)";
            this.useRecommendValueSingleton.UseVisualStyleBackColor = true;
            // 
            // bandBreakPtValueTextBoxSingleton
            // 
            this.bandBreakPtValueTextBoxSingleton.Location = new System.Drawing.Point(450, 16);
            this.bandBreakPtValueTextBoxSingleton.Name = "bandBreakPtValueTextBoxSingleton";
            this.bandBreakPtValueTextBoxSingleton.ReadOnly = true;
            this.bandBreakPtValueTextBoxSingleton.Size = new System.Drawing.Size(118, 20);
            this.bandBreakPtValueTextBoxSingleton.TabIndex = 23;
            // 
            // calculateButtonSingleton
            // 
            this.calculateButtonSingleton.Location = new System.Drawing.Point(14, 21);
            this.calculateButtonSingleton.Name = "calculateButtonSingleton";
            this.calculateButtonSingleton.Size = new System.Drawing.Size(165, 31);
            this.calculateButtonSingleton.TabIndex = 22;
            this.calculateButtonSingleton.Text = "Calculate Recommend Value";
            this.calculateButtonSingleton.UseVisualStyleBackColor = true;
            this.calculateButtonSingleton.Click += new System.EventHandler(this.calculateButtonSingleton_Click);
            // 
            // band2GrpBoxSingleton
            // 
            this.band2GrpBoxSingleton.Controls.Add(this.device4LineMatchPanelCalS);
            this.band2GrpBoxSingleton.Controls.Add(this.device3LinePanelSingleton);
            this.band2GrpBoxSingleton.Controls.Add(this.device4TypeSelSingleton);
            this.band2GrpBoxSingleton.Controls.Add(this.device3TypeSelSingleton);
            this.band2GrpBoxSingleton.Controls.Add(this.typeOfReflectionB2Singleton);
            this.band2GrpBoxSingleton.Controls.Add(this.b2TypeOfReflectionLOSingleton);
            this.band2GrpBoxSingleton.Controls.Add(this.device4MatchInfoButtonSingleton);
            this.band2GrpBoxSingleton.Controls.Add(this.device4LabelSingleton);
            this.band2GrpBoxSingleton.Controls.Add(this.device3LabelSingleton);
            this.band2GrpBoxSingleton.Dock = System.Windows.Forms.DockStyle.Top;
            this.band2GrpBoxSingleton.Location = new System.Drawing.Point(0, 0);
            this.band2GrpBoxSingleton.Name = "band2GrpBoxSingleton";
            this.band2GrpBoxSingleton.Size = new System.Drawing.Size(612, 141);
            this.band2GrpBoxSingleton.TabIndex = 0;
            this.band2GrpBoxSingleton.TabStop = false;
            this.band2GrpBoxSingleton.Text = "Band 2";
            // 
            // device4LineMatchPanelCalS
            // 
            this.device4LineMatchPanelCalS.Controls.Add(this.lineLengthPanelB2CalS);
            this.device4LineMatchPanelCalS.Controls.Add(this.useMatchB2PanelCalS);
            this.device4LineMatchPanelCalS.Location = new System.Drawing.Point(223, 96);
            this.device4LineMatchPanelCalS.Margin = new System.Windows.Forms.Padding(0);
            this.device4LineMatchPanelCalS.Name = "device4LineMatchPanelCalS";
            this.device4LineMatchPanelCalS.Size = new System.Drawing.Size(340, 28);
            this.device4LineMatchPanelCalS.TabIndex = 39;
            // 
            // lineLengthPanelB2CalS
            // 
            this.lineLengthPanelB2CalS.Controls.Add(this.device4LineLengthCalSPE);
            this.lineLengthPanelB2CalS.Controls.Add(this.device4LineLengthLabelCalS);
            this.lineLengthPanelB2CalS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineLengthPanelB2CalS.Location = new System.Drawing.Point(0, 0);
            this.lineLengthPanelB2CalS.Name = "lineLengthPanelB2CalS";
            this.lineLengthPanelB2CalS.Size = new System.Drawing.Size(340, 28);
            this.lineLengthPanelB2CalS.TabIndex = 19;
            // 
            // device4LineLengthCalSPE
            // 
            this.device4LineLengthCalSPE.DecimalPlaces = 4;
            this.device4LineLengthCalSPE.Location = new System.Drawing.Point(98, 4);
            this.device4LineLengthCalSPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device4LineLengthCalSPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device4LineLengthCalSPE.Name = "device4LineLengthCalSPE";
            this.device4LineLengthCalSPE.Size = new System.Drawing.Size(63, 20);
            this.device4LineLengthCalSPE.TabIndex = 19;
            // 
            // device4LineLengthLabelCalS
            // 
            this.device4LineLengthLabelCalS.AutoSize = true;
            this.device4LineLengthLabelCalS.Location = new System.Drawing.Point(3, 7);
            this.device4LineLengthLabelCalS.Name = "device4LineLengthLabelCalS";
            this.device4LineLengthLabelCalS.Size = new System.Drawing.Size(88, 13);
            this.device4LineLengthLabelCalS.TabIndex = 1;
            this.device4LineLengthLabelCalS.Text = "Line Length (mm)";
            // 
            // useMatchB2PanelCalS
            // 
            this.useMatchB2PanelCalS.Controls.Add(this.useMatchB2CalSGrpBox);
            this.useMatchB2PanelCalS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB2PanelCalS.Location = new System.Drawing.Point(0, 0);
            this.useMatchB2PanelCalS.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB2PanelCalS.Name = "useMatchB2PanelCalS";
            this.useMatchB2PanelCalS.Size = new System.Drawing.Size(340, 28);
            this.useMatchB2PanelCalS.TabIndex = 18;
            // 
            // useMatchB2CalSGrpBox
            // 
            this.useMatchB2CalSGrpBox.Controls.Add(this.usePort2MatchB2CalS);
            this.useMatchB2CalSGrpBox.Controls.Add(this.usePort1MatchB2CalS);
            this.useMatchB2CalSGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB2CalSGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useMatchB2CalSGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB2CalSGrpBox.Name = "useMatchB2CalSGrpBox";
            this.useMatchB2CalSGrpBox.Size = new System.Drawing.Size(340, 28);
            this.useMatchB2CalSGrpBox.TabIndex = 16;
            this.useMatchB2CalSGrpBox.TabStop = false;
            // 
            // usePort2MatchB2CalS
            // 
            this.usePort2MatchB2CalS.AutoSize = true;
            this.usePort2MatchB2CalS.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchB2CalS.Name = "usePort2MatchB2CalS";
            this.usePort2MatchB2CalS.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchB2CalS.TabIndex = 2;
            this.usePort2MatchB2CalS.Text = "Use Port 2 Match";
            this.usePort2MatchB2CalS.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchB2CalS
            // 
            this.usePort1MatchB2CalS.AutoSize = true;
            this.usePort1MatchB2CalS.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchB2CalS.Name = "usePort1MatchB2CalS";
            this.usePort1MatchB2CalS.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchB2CalS.TabIndex = 1;
            this.usePort1MatchB2CalS.Text = "Use Port 1 Match";
            this.usePort1MatchB2CalS.UseVisualStyleBackColor = true;
            // 
            // device3LinePanelSingleton
            // 
            this.device3LinePanelSingleton.Controls.Add(this.device3LineLenghtLOSingleton);
            this.device3LinePanelSingleton.Controls.Add(this.device3LineLenghtB2PESingleton);
            this.device3LinePanelSingleton.Controls.Add(this.device3LineLosLOSingleton);
            this.device3LinePanelSingleton.Controls.Add(this.device3LineLossB2PESingleton);
            this.device3LinePanelSingleton.Controls.Add(this.device3LossFreqLOSingleton);
            this.device3LinePanelSingleton.Controls.Add(this.device3LineFreqB2PESingleton);
            this.device3LinePanelSingleton.Location = new System.Drawing.Point(224, 17);
            this.device3LinePanelSingleton.Name = "device3LinePanelSingleton";
            this.device3LinePanelSingleton.Size = new System.Drawing.Size(348, 47);
            this.device3LinePanelSingleton.TabIndex = 35;
            // 
            // device3LineLenghtLOSingleton
            // 
            this.device3LineLenghtLOSingleton.AutoSize = true;
            this.device3LineLenghtLOSingleton.Location = new System.Drawing.Point(3, 5);
            this.device3LineLenghtLOSingleton.Name = "device3LineLenghtLOSingleton";
            this.device3LineLenghtLOSingleton.Size = new System.Drawing.Size(88, 13);
            this.device3LineLenghtLOSingleton.TabIndex = 5;
            this.device3LineLenghtLOSingleton.Text = "Line Length (mm)";
            // 
            // device3LineLenghtB2PESingleton
            // 
            this.device3LineLenghtB2PESingleton.DecimalPlaces = 4;
            this.device3LineLenghtB2PESingleton.Location = new System.Drawing.Point(92, 3);
            this.device3LineLenghtB2PESingleton.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLenghtB2PESingleton.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLenghtB2PESingleton.Name = "device3LineLenghtB2PESingleton";
            this.device3LineLenghtB2PESingleton.Size = new System.Drawing.Size(64, 20);
            this.device3LineLenghtB2PESingleton.TabIndex = 6;
            // 
            // device3LineLosLOSingleton
            // 
            this.device3LineLosLOSingleton.AutoSize = true;
            this.device3LineLosLOSingleton.Location = new System.Drawing.Point(170, 5);
            this.device3LineLosLOSingleton.Name = "device3LineLosLOSingleton";
            this.device3LineLosLOSingleton.Size = new System.Drawing.Size(95, 13);
            this.device3LineLosLOSingleton.TabIndex = 7;
            this.device3LineLosLOSingleton.Text = "Line Loss (dB/mm)";
            // 
            // device3LineLossB2PESingleton
            // 
            this.device3LineLossB2PESingleton.DecimalPlaces = 4;
            this.device3LineLossB2PESingleton.Location = new System.Drawing.Point(275, 3);
            this.device3LineLossB2PESingleton.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLossB2PESingleton.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLossB2PESingleton.Name = "device3LineLossB2PESingleton";
            this.device3LineLossB2PESingleton.Size = new System.Drawing.Size(69, 20);
            this.device3LineLossB2PESingleton.TabIndex = 9;
            // 
            // device3LossFreqLOSingleton
            // 
            this.device3LossFreqLOSingleton.AutoSize = true;
            this.device3LossFreqLOSingleton.Location = new System.Drawing.Point(170, 26);
            this.device3LossFreqLOSingleton.Name = "device3LossFreqLOSingleton";
            this.device3LossFreqLOSingleton.Size = new System.Drawing.Size(101, 13);
            this.device3LossFreqLOSingleton.TabIndex = 8;
            this.device3LossFreqLOSingleton.Text = "@ Frequency (GHz)";
            // 
            // device3LineFreqB2PESingleton
            // 
            this.device3LineFreqB2PESingleton.DecimalPlaces = 4;
            this.device3LineFreqB2PESingleton.Location = new System.Drawing.Point(275, 24);
            this.device3LineFreqB2PESingleton.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineFreqB2PESingleton.Name = "device3LineFreqB2PESingleton";
            this.device3LineFreqB2PESingleton.Size = new System.Drawing.Size(69, 20);
            this.device3LineFreqB2PESingleton.TabIndex = 10;
            this.device3LineFreqB2PESingleton.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // device4TypeSelSingleton
            // 
            this.device4TypeSelSingleton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device4TypeSelSingleton.FormattingEnabled = true;
            this.device4TypeSelSingleton.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device4TypeSelSingleton.Location = new System.Drawing.Point(68, 74);
            this.device4TypeSelSingleton.Name = "device4TypeSelSingleton";
            this.device4TypeSelSingleton.Size = new System.Drawing.Size(95, 21);
            this.device4TypeSelSingleton.TabIndex = 33;
            this.device4TypeSelSingleton.SelectedIndexChanged += new System.EventHandler(this.device4TypeSelCalS_SelectedIndexChanged);
            // 
            // device3TypeSelSingleton
            // 
            this.device3TypeSelSingleton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device3TypeSelSingleton.FormattingEnabled = true;
            this.device3TypeSelSingleton.Items.AddRange(new object[] {
            "Use device 1",
            "Use device 2",
            "Use new line"});
            this.device3TypeSelSingleton.Location = new System.Drawing.Point(67, 19);
            this.device3TypeSelSingleton.Name = "device3TypeSelSingleton";
            this.device3TypeSelSingleton.Size = new System.Drawing.Size(96, 21);
            this.device3TypeSelSingleton.TabIndex = 17;
            this.device3TypeSelSingleton.SelectedIndexChanged += new System.EventHandler(this.device3TypeSelCalS_SelectedIndexChanged);
            // 
            // typeOfReflectionB2Singleton
            // 
            this.typeOfReflectionB2Singleton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionB2Singleton.FormattingEnabled = true;
            this.typeOfReflectionB2Singleton.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionB2Singleton.Location = new System.Drawing.Point(327, 73);
            this.typeOfReflectionB2Singleton.Name = "typeOfReflectionB2Singleton";
            this.typeOfReflectionB2Singleton.Size = new System.Drawing.Size(240, 21);
            this.typeOfReflectionB2Singleton.TabIndex = 31;
            this.typeOfReflectionB2Singleton.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionB2CalS_SelectedIndexChanged);
            // 
            // b2TypeOfReflectionLOSingleton
            // 
            this.b2TypeOfReflectionLOSingleton.AutoSize = true;
            this.b2TypeOfReflectionLOSingleton.Location = new System.Drawing.Point(227, 76);
            this.b2TypeOfReflectionLOSingleton.Name = "b2TypeOfReflectionLOSingleton";
            this.b2TypeOfReflectionLOSingleton.Size = new System.Drawing.Size(94, 13);
            this.b2TypeOfReflectionLOSingleton.TabIndex = 30;
            this.b2TypeOfReflectionLOSingleton.Text = "Type of Reflection";
            // 
            // device4MatchInfoButtonSingleton
            // 
            this.device4MatchInfoButtonSingleton.Location = new System.Drawing.Point(71, 101);
            this.device4MatchInfoButtonSingleton.Name = "device4MatchInfoButtonSingleton";
            this.device4MatchInfoButtonSingleton.Size = new System.Drawing.Size(95, 23);
            this.device4MatchInfoButtonSingleton.TabIndex = 29;
            this.device4MatchInfoButtonSingleton.Text = "Match Info";
            this.device4MatchInfoButtonSingleton.UseVisualStyleBackColor = true;
            this.device4MatchInfoButtonSingleton.Click += new System.EventHandler(this.device4MatchInfoButtonCalA_Click);
            // 
            // device4LabelSingleton
            // 
            this.device4LabelSingleton.AutoSize = true;
            this.device4LabelSingleton.Location = new System.Drawing.Point(13, 78);
            this.device4LabelSingleton.Name = "device4LabelSingleton";
            this.device4LabelSingleton.Size = new System.Drawing.Size(50, 13);
            this.device4LabelSingleton.TabIndex = 27;
            this.device4LabelSingleton.Text = "Device 4";
            // 
            // device3LabelSingleton
            // 
            this.device3LabelSingleton.AutoSize = true;
            this.device3LabelSingleton.Location = new System.Drawing.Point(12, 22);
            this.device3LabelSingleton.Name = "device3LabelSingleton";
            this.device3LabelSingleton.Size = new System.Drawing.Size(50, 13);
            this.device3LabelSingleton.TabIndex = 19;
            this.device3LabelSingleton.Text = "Device 3";
            // 
            // band1PanelSingleton
            // 
            this.band1PanelSingleton.Controls.Add(this.band1GrpBoxSingleton);
            this.band1PanelSingleton.Location = new System.Drawing.Point(10, 45);
            this.band1PanelSingleton.Name = "band1PanelSingleton";
            this.band1PanelSingleton.Size = new System.Drawing.Size(612, 129);
            this.band1PanelSingleton.TabIndex = 1;
            // 
            // band1GrpBoxSingleton
            // 
            this.band1GrpBoxSingleton.Controls.Add(this.device2LineMatchPanelCalS);
            this.band1GrpBoxSingleton.Controls.Add(this.device1B1LinePanelSingleton);
            this.band1GrpBoxSingleton.Controls.Add(this.typeOfReflectionB1Singleton);
            this.band1GrpBoxSingleton.Controls.Add(this.b1TypeOfReflectionLOSingleton);
            this.band1GrpBoxSingleton.Controls.Add(this.device2MatchInfoButtonSingleton);
            this.band1GrpBoxSingleton.Controls.Add(this.device2TypeSelSingleton);
            this.band1GrpBoxSingleton.Controls.Add(this.device2LabelSingleton);
            this.band1GrpBoxSingleton.Controls.Add(this.device1LineSingleton);
            this.band1GrpBoxSingleton.Controls.Add(this.device1LabelSingleton);
            this.band1GrpBoxSingleton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.band1GrpBoxSingleton.Location = new System.Drawing.Point(0, 0);
            this.band1GrpBoxSingleton.Name = "band1GrpBoxSingleton";
            this.band1GrpBoxSingleton.Size = new System.Drawing.Size(612, 129);
            this.band1GrpBoxSingleton.TabIndex = 0;
            this.band1GrpBoxSingleton.TabStop = false;
            this.band1GrpBoxSingleton.Text = "Band 1";
            // 
            // device2LineMatchPanelCalS
            // 
            this.device2LineMatchPanelCalS.Controls.Add(this.lineLengthPanelB1CalS);
            this.device2LineMatchPanelCalS.Controls.Add(this.useMatchB1PanelCalS);
            this.device2LineMatchPanelCalS.Location = new System.Drawing.Point(223, 92);
            this.device2LineMatchPanelCalS.Margin = new System.Windows.Forms.Padding(0);
            this.device2LineMatchPanelCalS.Name = "device2LineMatchPanelCalS";
            this.device2LineMatchPanelCalS.Size = new System.Drawing.Size(340, 28);
            this.device2LineMatchPanelCalS.TabIndex = 38;
            // 
            // lineLengthPanelB1CalS
            // 
            this.lineLengthPanelB1CalS.Controls.Add(this.device2LineLengthCalSPE);
            this.lineLengthPanelB1CalS.Controls.Add(this.device2LineLengthLabelCalS);
            this.lineLengthPanelB1CalS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineLengthPanelB1CalS.Location = new System.Drawing.Point(0, 0);
            this.lineLengthPanelB1CalS.Name = "lineLengthPanelB1CalS";
            this.lineLengthPanelB1CalS.Size = new System.Drawing.Size(340, 28);
            this.lineLengthPanelB1CalS.TabIndex = 19;
            // 
            // device2LineLengthCalSPE
            // 
            this.device2LineLengthCalSPE.DecimalPlaces = 4;
            this.device2LineLengthCalSPE.Location = new System.Drawing.Point(98, 4);
            this.device2LineLengthCalSPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device2LineLengthCalSPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device2LineLengthCalSPE.Name = "device2LineLengthCalSPE";
            this.device2LineLengthCalSPE.Size = new System.Drawing.Size(63, 20);
            this.device2LineLengthCalSPE.TabIndex = 19;
            // 
            // device2LineLengthLabelCalS
            // 
            this.device2LineLengthLabelCalS.AutoSize = true;
            this.device2LineLengthLabelCalS.Location = new System.Drawing.Point(3, 7);
            this.device2LineLengthLabelCalS.Name = "device2LineLengthLabelCalS";
            this.device2LineLengthLabelCalS.Size = new System.Drawing.Size(88, 13);
            this.device2LineLengthLabelCalS.TabIndex = 1;
            this.device2LineLengthLabelCalS.Text = "Line Length (mm)";
            // 
            // useMatchB1PanelCalS
            // 
            this.useMatchB1PanelCalS.Controls.Add(this.useMatchB1CalSGrpBox);
            this.useMatchB1PanelCalS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB1PanelCalS.Location = new System.Drawing.Point(0, 0);
            this.useMatchB1PanelCalS.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB1PanelCalS.Name = "useMatchB1PanelCalS";
            this.useMatchB1PanelCalS.Size = new System.Drawing.Size(340, 28);
            this.useMatchB1PanelCalS.TabIndex = 18;
            // 
            // useMatchB1CalSGrpBox
            // 
            this.useMatchB1CalSGrpBox.Controls.Add(this.usePort2MatchB1CalS);
            this.useMatchB1CalSGrpBox.Controls.Add(this.usePort1MatchB1CalS);
            this.useMatchB1CalSGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB1CalSGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useMatchB1CalSGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB1CalSGrpBox.Name = "useMatchB1CalSGrpBox";
            this.useMatchB1CalSGrpBox.Size = new System.Drawing.Size(340, 28);
            this.useMatchB1CalSGrpBox.TabIndex = 16;
            this.useMatchB1CalSGrpBox.TabStop = false;
            // 
            // usePort2MatchB1CalS
            // 
            this.usePort2MatchB1CalS.AutoSize = true;
            this.usePort2MatchB1CalS.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchB1CalS.Name = "usePort2MatchB1CalS";
            this.usePort2MatchB1CalS.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchB1CalS.TabIndex = 2;
            this.usePort2MatchB1CalS.Text = "Use Port 2 Match";
            this.usePort2MatchB1CalS.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchB1CalS
            // 
            this.usePort1MatchB1CalS.AutoSize = true;
            this.usePort1MatchB1CalS.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchB1CalS.Name = "usePort1MatchB1CalS";
            this.usePort1MatchB1CalS.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchB1CalS.TabIndex = 1;
            this.usePort1MatchB1CalS.Text = "Use Port 1 Match";
            this.usePort1MatchB1CalS.UseVisualStyleBackColor = true;
            // 
            // device1B1LinePanelSingleton
            // 
            this.device1B1LinePanelSingleton.Controls.Add(this.device1LineLengthLOCalS);
            this.device1B1LinePanelSingleton.Controls.Add(this.device1LineLengthCalSPE);
            this.device1B1LinePanelSingleton.Controls.Add(this.device1LineLosLOSingleton);
            this.device1B1LinePanelSingleton.Controls.Add(this.device1LineLossB1PESingleton);
            this.device1B1LinePanelSingleton.Controls.Add(this.device1LossFreqLOSingleton);
            this.device1B1LinePanelSingleton.Controls.Add(this.device1LineFreqB1PESingleton);
            this.device1B1LinePanelSingleton.Location = new System.Drawing.Point(224, 12);
            this.device1B1LinePanelSingleton.Name = "device1B1LinePanelSingleton";
            this.device1B1LinePanelSingleton.Size = new System.Drawing.Size(348, 47);
            this.device1B1LinePanelSingleton.TabIndex = 21;
            // 
            // device1LineLengthLOCalS
            // 
            this.device1LineLengthLOCalS.AutoSize = true;
            this.device1LineLengthLOCalS.Location = new System.Drawing.Point(3, 5);
            this.device1LineLengthLOCalS.Name = "device1LineLengthLOCalS";
            this.device1LineLengthLOCalS.Size = new System.Drawing.Size(88, 13);
            this.device1LineLengthLOCalS.TabIndex = 5;
            this.device1LineLengthLOCalS.Text = "Line Length (mm)";
            // 
            // device1LineLengthCalSPE
            // 
            this.device1LineLengthCalSPE.DecimalPlaces = 4;
            this.device1LineLengthCalSPE.Location = new System.Drawing.Point(92, 3);
            this.device1LineLengthCalSPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLengthCalSPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLengthCalSPE.Name = "device1LineLengthCalSPE";
            this.device1LineLengthCalSPE.Size = new System.Drawing.Size(64, 20);
            this.device1LineLengthCalSPE.TabIndex = 6;
            // 
            // device1LineLosLOSingleton
            // 
            this.device1LineLosLOSingleton.AutoSize = true;
            this.device1LineLosLOSingleton.Location = new System.Drawing.Point(170, 5);
            this.device1LineLosLOSingleton.Name = "device1LineLosLOSingleton";
            this.device1LineLosLOSingleton.Size = new System.Drawing.Size(95, 13);
            this.device1LineLosLOSingleton.TabIndex = 7;
            this.device1LineLosLOSingleton.Text = "Line Loss (dB/mm)";
            // 
            // device1LineLossB1PESingleton
            // 
            this.device1LineLossB1PESingleton.DecimalPlaces = 4;
            this.device1LineLossB1PESingleton.Location = new System.Drawing.Point(275, 3);
            this.device1LineLossB1PESingleton.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLossB1PESingleton.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLossB1PESingleton.Name = "device1LineLossB1PESingleton";
            this.device1LineLossB1PESingleton.Size = new System.Drawing.Size(69, 20);
            this.device1LineLossB1PESingleton.TabIndex = 9;
            // 
            // device1LossFreqLOSingleton
            // 
            this.device1LossFreqLOSingleton.AutoSize = true;
            this.device1LossFreqLOSingleton.Location = new System.Drawing.Point(170, 26);
            this.device1LossFreqLOSingleton.Name = "device1LossFreqLOSingleton";
            this.device1LossFreqLOSingleton.Size = new System.Drawing.Size(101, 13);
            this.device1LossFreqLOSingleton.TabIndex = 8;
            this.device1LossFreqLOSingleton.Text = "@ Frequency (GHz)";
            // 
            // device1LineFreqB1PESingleton
            // 
            this.device1LineFreqB1PESingleton.DecimalPlaces = 4;
            this.device1LineFreqB1PESingleton.Location = new System.Drawing.Point(275, 24);
            this.device1LineFreqB1PESingleton.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineFreqB1PESingleton.Name = "device1LineFreqB1PESingleton";
            this.device1LineFreqB1PESingleton.Size = new System.Drawing.Size(69, 20);
            this.device1LineFreqB1PESingleton.TabIndex = 10;
            this.device1LineFreqB1PESingleton.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // typeOfReflectionB1Singleton
            // 
            this.typeOfReflectionB1Singleton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionB1Singleton.FormattingEnabled = true;
            this.typeOfReflectionB1Singleton.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionB1Singleton.Location = new System.Drawing.Point(317, 66);
            this.typeOfReflectionB1Singleton.Name = "typeOfReflectionB1Singleton";
            this.typeOfReflectionB1Singleton.Size = new System.Drawing.Size(252, 21);
            this.typeOfReflectionB1Singleton.TabIndex = 15;
            this.typeOfReflectionB1Singleton.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionB1CalS_SelectedIndexChanged);
            // 
            // b1TypeOfReflectionLOSingleton
            // 
            this.b1TypeOfReflectionLOSingleton.AutoSize = true;
            this.b1TypeOfReflectionLOSingleton.Location = new System.Drawing.Point(222, 72);
            this.b1TypeOfReflectionLOSingleton.Name = "b1TypeOfReflectionLOSingleton";
            this.b1TypeOfReflectionLOSingleton.Size = new System.Drawing.Size(94, 13);
            this.b1TypeOfReflectionLOSingleton.TabIndex = 14;
            this.b1TypeOfReflectionLOSingleton.Text = "Type of Reflection";
            // 
            // device2MatchInfoButtonSingleton
            // 
            this.device2MatchInfoButtonSingleton.Location = new System.Drawing.Point(71, 95);
            this.device2MatchInfoButtonSingleton.Name = "device2MatchInfoButtonSingleton";
            this.device2MatchInfoButtonSingleton.Size = new System.Drawing.Size(95, 23);
            this.device2MatchInfoButtonSingleton.TabIndex = 13;
            this.device2MatchInfoButtonSingleton.Text = "Match Info";
            this.device2MatchInfoButtonSingleton.UseVisualStyleBackColor = true;
            this.device2MatchInfoButtonSingleton.Click += new System.EventHandler(this.device2MatchInfoButtonCalA_Click);
            // 
            // device2TypeSelSingleton
            // 
            this.device2TypeSelSingleton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device2TypeSelSingleton.FormattingEnabled = true;
            this.device2TypeSelSingleton.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device2TypeSelSingleton.Location = new System.Drawing.Point(71, 68);
            this.device2TypeSelSingleton.Name = "device2TypeSelSingleton";
            this.device2TypeSelSingleton.Size = new System.Drawing.Size(95, 21);
            this.device2TypeSelSingleton.TabIndex = 12;
            this.device2TypeSelSingleton.SelectedIndexChanged += new System.EventHandler(this.device2TypeSelSingleton_SelectedIndexChanged);
            // 
            // device2LabelSingleton
            // 
            this.device2LabelSingleton.AutoSize = true;
            this.device2LabelSingleton.Location = new System.Drawing.Point(12, 73);
            this.device2LabelSingleton.Name = "device2LabelSingleton";
            this.device2LabelSingleton.Size = new System.Drawing.Size(50, 13);
            this.device2LabelSingleton.TabIndex = 11;
            this.device2LabelSingleton.Text = "Device 2";
            // 
            // device1LineSingleton
            // 
            this.device1LineSingleton.Location = new System.Drawing.Point(70, 18);
            this.device1LineSingleton.Name = "device1LineSingleton";
            this.device1LineSingleton.ReadOnly = true;
            this.device1LineSingleton.Size = new System.Drawing.Size(95, 20);
            this.device1LineSingleton.TabIndex = 4;
            this.device1LineSingleton.Text = "Line";
            // 
            // device1LabelSingleton
            // 
            this.device1LabelSingleton.AutoSize = true;
            this.device1LabelSingleton.Location = new System.Drawing.Point(11, 21);
            this.device1LabelSingleton.Name = "device1LabelSingleton";
            this.device1LabelSingleton.Size = new System.Drawing.Size(50, 13);
            this.device1LabelSingleton.TabIndex = 3;
            this.device1LabelSingleton.Text = "Device 1";
            // 
            // numberOfBandsPanelSingleton
            // 
            this.numberOfBandsPanelSingleton.Controls.Add(this.twoBandSelSingleton);
            this.numberOfBandsPanelSingleton.Controls.Add(this.oneBandSelSingleton);
            this.numberOfBandsPanelSingleton.Controls.Add(this.numberOfBandsLOSingleton);
            this.numberOfBandsPanelSingleton.Location = new System.Drawing.Point(10, 16);
            this.numberOfBandsPanelSingleton.Name = "numberOfBandsPanelSingleton";
            this.numberOfBandsPanelSingleton.Size = new System.Drawing.Size(612, 25);
            this.numberOfBandsPanelSingleton.TabIndex = 0;
            // 
            // twoBandSelSingleton
            // 
            this.twoBandSelSingleton.AutoSize = true;
            this.twoBandSelSingleton.Location = new System.Drawing.Point(176, 5);
            this.twoBandSelSingleton.Name = "twoBandSelSingleton";
            this.twoBandSelSingleton.Size = new System.Drawing.Size(31, 17);
            this.twoBandSelSingleton.TabIndex = 3;
            this.twoBandSelSingleton.Text = "2";
            this.twoBandSelSingleton.UseVisualStyleBackColor = true;
            this.twoBandSelSingleton.CheckedChanged += new System.EventHandler(this.BandSelSingleton_CheckedChanged);
            // 
            // oneBandSelSingleton
            // 
            this.oneBandSelSingleton.AutoSize = true;
            this.oneBandSelSingleton.Checked = true;
            this.oneBandSelSingleton.Location = new System.Drawing.Point(118, 5);
            this.oneBandSelSingleton.Name = "oneBandSelSingleton";
            this.oneBandSelSingleton.Size = new System.Drawing.Size(31, 17);
            this.oneBandSelSingleton.TabIndex = 2;
            this.oneBandSelSingleton.TabStop = true;
            this.oneBandSelSingleton.Text = "1";
            this.oneBandSelSingleton.UseVisualStyleBackColor = true;
            this.oneBandSelSingleton.CheckedChanged += new System.EventHandler(this.BandSelSingleton_CheckedChanged);
            // 
            // numberOfBandsLOSingleton
            // 
            this.numberOfBandsLOSingleton.AutoSize = true;
            this.numberOfBandsLOSingleton.Location = new System.Drawing.Point(3, 5);
            this.numberOfBandsLOSingleton.Name = "numberOfBandsLOSingleton";
            this.numberOfBandsLOSingleton.Size = new System.Drawing.Size(92, 13);
            this.numberOfBandsLOSingleton.TabIndex = 1;
            this.numberOfBandsLOSingleton.Text = "Number of Bands:";
            // 
            // referencePlanLocationGrpBoxSingleton
            // 
            this.referencePlanLocationGrpBoxSingleton.Controls.Add(this.refPlaneLocMiddleSingleton);
            this.referencePlanLocationGrpBoxSingleton.Controls.Add(this.refPlaneLocEndSingleton);
            this.referencePlanLocationGrpBoxSingleton.Location = new System.Drawing.Point(19, 251);
            this.referencePlanLocationGrpBoxSingleton.Name = "referencePlanLocationGrpBoxSingleton";
            this.referencePlanLocationGrpBoxSingleton.Size = new System.Drawing.Size(640, 44);
            this.referencePlanLocationGrpBoxSingleton.TabIndex = 26;
            this.referencePlanLocationGrpBoxSingleton.TabStop = false;
            this.referencePlanLocationGrpBoxSingleton.Text = "Reference Plane Location";
            // 
            // refPlaneLocMiddleSingleton
            // 
            this.refPlaneLocMiddleSingleton.AutoSize = true;
            this.refPlaneLocMiddleSingleton.Location = new System.Drawing.Point(265, 19);
            this.refPlaneLocMiddleSingleton.Name = "refPlaneLocMiddleSingleton";
            this.refPlaneLocMiddleSingleton.Size = new System.Drawing.Size(100, 17);
            this.refPlaneLocMiddleSingleton.TabIndex = 2;
            this.refPlaneLocMiddleSingleton.Text = "Middle of Line 1";
            this.refPlaneLocMiddleSingleton.UseVisualStyleBackColor = true;
            // 
            // refPlaneLocEndSingleton
            // 
            this.refPlaneLocEndSingleton.AutoSize = true;
            this.refPlaneLocEndSingleton.Checked = true;
            this.refPlaneLocEndSingleton.Location = new System.Drawing.Point(10, 19);
            this.refPlaneLocEndSingleton.Name = "refPlaneLocEndSingleton";
            this.refPlaneLocEndSingleton.Size = new System.Drawing.Size(93, 17);
            this.refPlaneLocEndSingleton.TabIndex = 1;
            this.refPlaneLocEndSingleton.TabStop = true;
            this.refPlaneLocEndSingleton.Text = "Ends of Line 1";
            this.refPlaneLocEndSingleton.UseVisualStyleBackColor = true;
            // 
            // singletonPortConfiguration
            // 
            this.singletonPortConfiguration.Controls.Add(this.singletonPortSelection);
            this.singletonPortConfiguration.Controls.Add(this.twoPortLRLGrpBox);
            this.singletonPortConfiguration.Controls.Add(this.picturePanel);
            this.singletonPortConfiguration.Location = new System.Drawing.Point(19, 17);
            this.singletonPortConfiguration.Name = "singletonPortConfiguration";
            this.singletonPortConfiguration.Padding = new System.Windows.Forms.Padding(1);
            this.singletonPortConfiguration.Size = new System.Drawing.Size(639, 228);
            this.singletonPortConfiguration.TabIndex = 0;
            this.singletonPortConfiguration.TabStop = false;
            this.singletonPortConfiguration.Text = "Full Three Port Cal Config (Select two ports and Singleton)";
            // 
            // singletonPortSelection
            // 
            this.singletonPortSelection.Controls.Add(this.port4Sel);
            this.singletonPortSelection.Controls.Add(this.port3Sel);
            this.singletonPortSelection.Controls.Add(this.port1Sel);
            this.singletonPortSelection.Controls.Add(this.port2Sel);
            this.singletonPortSelection.Location = new System.Drawing.Point(345, 14);
            this.singletonPortSelection.Margin = new System.Windows.Forms.Padding(0);
            this.singletonPortSelection.Name = "singletonPortSelection";
            this.singletonPortSelection.Padding = new System.Windows.Forms.Padding(2);
            this.singletonPortSelection.Size = new System.Drawing.Size(276, 37);
            this.singletonPortSelection.TabIndex = 17;
            this.singletonPortSelection.TabStop = false;
            this.singletonPortSelection.Text = "Singleton (Select a port)";
            // 
            // port4Sel
            // 
            this.port4Sel.AutoSize = true;
            this.port4Sel.Location = new System.Drawing.Point(199, 15);
            this.port4Sel.Name = "port4Sel";
            this.port4Sel.Size = new System.Drawing.Size(53, 17);
            this.port4Sel.TabIndex = 5;
            this.port4Sel.Text = "Port 4";
            this.port4Sel.UseVisualStyleBackColor = true;
            this.port4Sel.CheckedChanged += new System.EventHandler(this.singletonPort_CheckChanged);
            // 
            // port3Sel
            // 
            this.port3Sel.AutoSize = true;
            this.port3Sel.Enabled = false;
            this.port3Sel.Location = new System.Drawing.Point(130, 15);
            this.port3Sel.Name = "port3Sel";
            this.port3Sel.Size = new System.Drawing.Size(56, 17);
            this.port3Sel.TabIndex = 7;
            this.port3Sel.Text = " Port 3";
            this.port3Sel.UseVisualStyleBackColor = true;
            this.port3Sel.CheckedChanged += new System.EventHandler(this.singletonPort_CheckChanged);
            // 
            // port1Sel
            // 
            this.port1Sel.AutoSize = true;
            this.port1Sel.Enabled = false;
            this.port1Sel.Location = new System.Drawing.Point(12, 15);
            this.port1Sel.Name = "port1Sel";
            this.port1Sel.Size = new System.Drawing.Size(53, 17);
            this.port1Sel.TabIndex = 4;
            this.port1Sel.Text = "Port 1";
            this.port1Sel.UseVisualStyleBackColor = true;
            this.port1Sel.CheckedChanged += new System.EventHandler(this.singletonPort_CheckChanged);
            // 
            // port2Sel
            // 
            this.port2Sel.AutoSize = true;
            this.port2Sel.Checked = true;
            this.port2Sel.Location = new System.Drawing.Point(71, 15);
            this.port2Sel.Name = "port2Sel";
            this.port2Sel.Size = new System.Drawing.Size(53, 17);
            this.port2Sel.TabIndex = 6;
            this.port2Sel.TabStop = true;
            this.port2Sel.Text = "Port 2";
            this.port2Sel.UseVisualStyleBackColor = true;
            this.port2Sel.CheckedChanged += new System.EventHandler(this.singletonPort_CheckChanged);
            // 
            // twoPortLRLGrpBox
            // 
            this.twoPortLRLGrpBox.Controls.Add(this.twoFourS);
            this.twoPortLRLGrpBox.Controls.Add(this.twoThreeS);
            this.twoPortLRLGrpBox.Controls.Add(this.oneThreeS);
            this.twoPortLRLGrpBox.Controls.Add(this.oneFourS);
            this.twoPortLRLGrpBox.Location = new System.Drawing.Point(10, 14);
            this.twoPortLRLGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.twoPortLRLGrpBox.Name = "twoPortLRLGrpBox";
            this.twoPortLRLGrpBox.Padding = new System.Windows.Forms.Padding(2);
            this.twoPortLRLGrpBox.Size = new System.Drawing.Size(276, 37);
            this.twoPortLRLGrpBox.TabIndex = 16;
            this.twoPortLRLGrpBox.TabStop = false;
            this.twoPortLRLGrpBox.Text = "2 Port LRL/M (1-2,3-4 combos are not allowed)";
            // 
            // twoFourS
            // 
            this.twoFourS.AutoSize = true;
            this.twoFourS.Location = new System.Drawing.Point(203, 15);
            this.twoFourS.Name = "twoFourS";
            this.twoFourS.Size = new System.Drawing.Size(40, 17);
            this.twoFourS.TabIndex = 5;
            this.twoFourS.Text = "2,4";
            this.twoFourS.UseVisualStyleBackColor = true;
            this.twoFourS.CheckedChanged += new System.EventHandler(this.singletonPortPair_CheckedChanged);
            // 
            // twoThreeS
            // 
            this.twoThreeS.AutoSize = true;
            this.twoThreeS.Location = new System.Drawing.Point(138, 15);
            this.twoThreeS.Name = "twoThreeS";
            this.twoThreeS.Size = new System.Drawing.Size(40, 17);
            this.twoThreeS.TabIndex = 7;
            this.twoThreeS.Text = "2,3";
            this.twoThreeS.UseVisualStyleBackColor = true;
            this.twoThreeS.CheckedChanged += new System.EventHandler(this.singletonPortPair_CheckedChanged);
            // 
            // oneThreeS
            // 
            this.oneThreeS.AutoSize = true;
            this.oneThreeS.Checked = true;
            this.oneThreeS.Location = new System.Drawing.Point(13, 15);
            this.oneThreeS.Name = "oneThreeS";
            this.oneThreeS.Size = new System.Drawing.Size(40, 17);
            this.oneThreeS.TabIndex = 4;
            this.oneThreeS.TabStop = true;
            this.oneThreeS.Text = "1,3";
            this.oneThreeS.UseVisualStyleBackColor = true;
            this.oneThreeS.CheckedChanged += new System.EventHandler(this.singletonPortPair_CheckedChanged);
            // 
            // oneFourS
            // 
            this.oneFourS.AutoSize = true;
            this.oneFourS.Location = new System.Drawing.Point(74, 15);
            this.oneFourS.Name = "oneFourS";
            this.oneFourS.Size = new System.Drawing.Size(40, 17);
            this.oneFourS.TabIndex = 6;
            this.oneFourS.Text = "1,4";
            this.oneFourS.UseVisualStyleBackColor = true;
            this.oneFourS.CheckedChanged += new System.EventHandler(this.singletonPortPair_CheckedChanged);
            // 
            // picturePanel
            // 
            this.picturePanel.Controls.Add(this.singletonInfoBtn);
            this.picturePanel.Controls.Add(this.thruYZCheckBox);
            this.picturePanel.Controls.Add(this.thruXZCheckBox);
            this.picturePanel.Controls.Add(this.thruYZBtn);
            this.picturePanel.Controls.Add(this.singletonLO);
            this.picturePanel.Controls.Add(this.thruXZBtn);
            this.picturePanel.Controls.Add(this.portZLO);
            this.picturePanel.Controls.Add(this.portYLO);
            this.picturePanel.Controls.Add(this.portXLO);
            this.picturePanel.Controls.Add(this.thruPicture);
            this.picturePanel.Location = new System.Drawing.Point(54, 57);
            this.picturePanel.Name = "picturePanel";
            this.picturePanel.Size = new System.Drawing.Size(523, 163);
            this.picturePanel.TabIndex = 2;
            // 
            // thruYZCheckBox
            // 
            this.thruYZCheckBox.AutoSize = true;
            this.thruYZCheckBox.Enabled = false;
            this.thruYZCheckBox.Location = new System.Drawing.Point(418, 73);
            this.thruYZCheckBox.Name = "thruYZCheckBox";
            this.thruYZCheckBox.Size = new System.Drawing.Size(15, 14);
            this.thruYZCheckBox.TabIndex = 29;
            this.thruYZCheckBox.UseVisualStyleBackColor = true;
            // 
            // thruXZCheckBox
            // 
            this.thruXZCheckBox.AutoSize = true;
            this.thruXZCheckBox.Checked = true;
            this.thruXZCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thruXZCheckBox.Location = new System.Drawing.Point(80, 73);
            this.thruXZCheckBox.Name = "thruXZCheckBox";
            this.thruXZCheckBox.Size = new System.Drawing.Size(15, 14);
            this.thruXZCheckBox.TabIndex = 28;
            this.thruXZCheckBox.UseVisualStyleBackColor = true;
            this.thruXZCheckBox.CheckedChanged += new System.EventHandler(this.thruXZCheckBox_CheckedChanged);
            // 
            // thruYZBtn
            // 
            this.thruYZBtn.Location = new System.Drawing.Point(343, 78);
            this.thruYZBtn.Name = "thruYZBtn";
            this.thruYZBtn.Size = new System.Drawing.Size(90, 24);
            this.thruYZBtn.TabIndex = 27;
            this.thruYZBtn.Text = "Thru2-3 Info";
            this.thruYZBtn.UseVisualStyleBackColor = true;
            this.thruYZBtn.Click += new System.EventHandler(this.thruYZBtn_Click);
            // 
            // singletonLO
            // 
            this.singletonLO.AutoSize = true;
            this.singletonLO.BackColor = System.Drawing.Color.White;
            this.singletonLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.singletonLO.Location = new System.Drawing.Point(231, 98);
            this.singletonLO.Name = "singletonLO";
            this.singletonLO.Size = new System.Drawing.Size(64, 13);
            this.singletonLO.TabIndex = 25;
            this.singletonLO.Text = "Singleton:";
            // 
            // thruXZBtn
            // 
            this.thruXZBtn.Location = new System.Drawing.Point(80, 79);
            this.thruXZBtn.Name = "thruXZBtn";
            this.thruXZBtn.Size = new System.Drawing.Size(90, 24);
            this.thruXZBtn.TabIndex = 24;
            this.thruXZBtn.Text = "Thru1-2 Info";
            this.thruXZBtn.UseVisualStyleBackColor = true;
            this.thruXZBtn.Click += new System.EventHandler(this.thruXZBtn_Click);
            // 
            // portZLO
            // 
            this.portZLO.AutoSize = true;
            this.portZLO.BackColor = System.Drawing.Color.DarkOrange;
            this.portZLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portZLO.Location = new System.Drawing.Point(244, 129);
            this.portZLO.Name = "portZLO";
            this.portZLO.Size = new System.Drawing.Size(41, 13);
            this.portZLO.TabIndex = 3;
            this.portZLO.Text = "Port 2";
            // 
            // portYLO
            // 
            this.portYLO.AutoSize = true;
            this.portYLO.BackColor = System.Drawing.Color.YellowGreen;
            this.portYLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portYLO.Location = new System.Drawing.Point(352, 35);
            this.portYLO.Name = "portYLO";
            this.portYLO.Size = new System.Drawing.Size(41, 13);
            this.portYLO.TabIndex = 2;
            this.portYLO.Text = "Port 3";
            // 
            // portXLO
            // 
            this.portXLO.AutoSize = true;
            this.portXLO.BackColor = System.Drawing.Color.Yellow;
            this.portXLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portXLO.Location = new System.Drawing.Point(122, 35);
            this.portXLO.Name = "portXLO";
            this.portXLO.Size = new System.Drawing.Size(41, 13);
            this.portXLO.TabIndex = 1;
            this.portXLO.Text = "Port 1";
            // 
            // thruPicture
            // 
            this.thruPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thruPicture.Image = global::SolriFen.Properties.Resources.threePortCalCoaxialLRLSingleton;
            this.thruPicture.Location = new System.Drawing.Point(0, 0);
            this.thruPicture.Name = "thruPicture";
            this.thruPicture.Size = new System.Drawing.Size(523, 163);
            this.thruPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.thruPicture.TabIndex = 0;
            this.thruPicture.TabStop = false;
            // 
            // lrlGrpBox
            // 
            this.lrlGrpBox.Controls.Add(this.tabCtrllor);
            this.lrlGrpBox.Controls.Add(this.lrlPortConfiguration);
            this.lrlGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lrlGrpBox.Location = new System.Drawing.Point(0, 0);
            this.lrlGrpBox.Name = "lrlGrpBox";
            this.lrlGrpBox.Padding = new System.Windows.Forms.Padding(1);
            this.lrlGrpBox.Size = new System.Drawing.Size(696, 780);
            this.lrlGrpBox.TabIndex = 2;
            this.lrlGrpBox.TabStop = false;
            this.lrlGrpBox.Text = "Two LRL/Ms";
            // 
            // tabCtrllor
            // 
            this.tabCtrllor.Controls.Add(this.calATab);
            this.tabCtrllor.Controls.Add(this.calBTab);
            this.tabCtrllor.Location = new System.Drawing.Point(34, 125);
            this.tabCtrllor.Name = "tabCtrllor";
            this.tabCtrllor.SelectedIndex = 0;
            this.tabCtrllor.Size = new System.Drawing.Size(638, 610);
            this.tabCtrllor.TabIndex = 21;
            this.tabCtrllor.SelectedIndexChanged += new System.EventHandler(this.tabCtrllor_SelectedIndexChanged);
            // 
            // calATab
            // 
            this.calATab.Controls.Add(this.calAGrpBox);
            this.calATab.Location = new System.Drawing.Point(4, 22);
            this.calATab.Name = "calATab";
            this.calATab.Padding = new System.Windows.Forms.Padding(3);
            this.calATab.Size = new System.Drawing.Size(630, 584);
            this.calATab.TabIndex = 0;
            this.calATab.Text = "Cal A";
            this.calATab.UseVisualStyleBackColor = true;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.reflectionComponentGrpBoxCalA);
            this.calAGrpBox.Controls.Add(this.bandDefGrpBoxCalA);
            this.calAGrpBox.Controls.Add(this.referencePlanLocationGrpBoxCalA);
            this.calAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(624, 578);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "Cal A Config.";
            // 
            // reflectionComponentGrpBoxCalA
            // 
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.shortLikePanelCalA);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.openLikePanelCalA);
            this.reflectionComponentGrpBoxCalA.Location = new System.Drawing.Point(14, 500);
            this.reflectionComponentGrpBoxCalA.Name = "reflectionComponentGrpBoxCalA";
            this.reflectionComponentGrpBoxCalA.Size = new System.Drawing.Size(591, 53);
            this.reflectionComponentGrpBoxCalA.TabIndex = 27;
            this.reflectionComponentGrpBoxCalA.TabStop = false;
            this.reflectionComponentGrpBoxCalA.Text = "Reflection Component";
            // 
            // shortLikePanelCalA
            // 
            this.shortLikePanelCalA.Controls.Add(this.shortOffsetLengthCalAPE);
            this.shortLikePanelCalA.Controls.Add(this.shortOffsetLengthLabelCalA);
            this.shortLikePanelCalA.Location = new System.Drawing.Point(282, 15);
            this.shortLikePanelCalA.Name = "shortLikePanelCalA";
            this.shortLikePanelCalA.Size = new System.Drawing.Size(255, 32);
            this.shortLikePanelCalA.TabIndex = 25;
            // 
            // shortOffsetLengthCalAPE
            // 
            this.shortOffsetLengthCalAPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalAPE.Location = new System.Drawing.Point(163, 7);
            this.shortOffsetLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthCalAPE.Name = "shortOffsetLengthCalAPE";
            this.shortOffsetLengthCalAPE.Size = new System.Drawing.Size(89, 20);
            this.shortOffsetLengthCalAPE.TabIndex = 22;
            // 
            // shortOffsetLengthLabelCalA
            // 
            this.shortOffsetLengthLabelCalA.AutoSize = true;
            this.shortOffsetLengthLabelCalA.Location = new System.Drawing.Point(3, 10);
            this.shortOffsetLengthLabelCalA.Name = "shortOffsetLengthLabelCalA";
            this.shortOffsetLengthLabelCalA.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabelCalA.TabIndex = 21;
            this.shortOffsetLengthLabelCalA.Text = "Short-like Offset Length (mm)";
            // 
            // openLikePanelCalA
            // 
            this.openLikePanelCalA.Controls.Add(this.openOffsetLengthLabelCalA);
            this.openLikePanelCalA.Controls.Add(this.openOffsetLengthCalAPE);
            this.openLikePanelCalA.Location = new System.Drawing.Point(23, 15);
            this.openLikePanelCalA.Name = "openLikePanelCalA";
            this.openLikePanelCalA.Size = new System.Drawing.Size(255, 32);
            this.openLikePanelCalA.TabIndex = 24;
            // 
            // openOffsetLengthLabelCalA
            // 
            this.openOffsetLengthLabelCalA.AutoSize = true;
            this.openOffsetLengthLabelCalA.Location = new System.Drawing.Point(7, 10);
            this.openOffsetLengthLabelCalA.Name = "openOffsetLengthLabelCalA";
            this.openOffsetLengthLabelCalA.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabelCalA.TabIndex = 19;
            this.openOffsetLengthLabelCalA.Text = "Open-like Offset Length (mm)";
            // 
            // openOffsetLengthCalAPE
            // 
            this.openOffsetLengthCalAPE.DecimalPlaces = 4;
            this.openOffsetLengthCalAPE.Location = new System.Drawing.Point(164, 7);
            this.openOffsetLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthCalAPE.Name = "openOffsetLengthCalAPE";
            this.openOffsetLengthCalAPE.Size = new System.Drawing.Size(89, 20);
            this.openOffsetLengthCalAPE.TabIndex = 20;
            // 
            // bandDefGrpBoxCalA
            // 
            this.bandDefGrpBoxCalA.Controls.Add(this.band2PanelCalA);
            this.bandDefGrpBoxCalA.Controls.Add(this.band1PanelCalA);
            this.bandDefGrpBoxCalA.Controls.Add(this.numberOfBndPanelCalA);
            this.bandDefGrpBoxCalA.Location = new System.Drawing.Point(14, 69);
            this.bandDefGrpBoxCalA.Name = "bandDefGrpBoxCalA";
            this.bandDefGrpBoxCalA.Size = new System.Drawing.Size(591, 427);
            this.bandDefGrpBoxCalA.TabIndex = 26;
            this.bandDefGrpBoxCalA.TabStop = false;
            this.bandDefGrpBoxCalA.Text = "Band Definition";
            // 
            // band2PanelCalA
            // 
            this.band2PanelCalA.Controls.Add(this.breakPtGrpBoxCalA);
            this.band2PanelCalA.Controls.Add(this.band2GrpBoxCalA);
            this.band2PanelCalA.Location = new System.Drawing.Point(10, 210);
            this.band2PanelCalA.Name = "band2PanelCalA";
            this.band2PanelCalA.Size = new System.Drawing.Size(560, 204);
            this.band2PanelCalA.TabIndex = 2;
            this.band2PanelCalA.Visible = false;
            // 
            // breakPtGrpBoxCalA
            // 
            this.breakPtGrpBoxCalA.Controls.Add(this.defineOwnValueCalA);
            this.breakPtGrpBoxCalA.Controls.Add(this.defineOwnValueCalAPE);
            this.breakPtGrpBoxCalA.Controls.Add(this.useRecommendValueCalA);
            this.breakPtGrpBoxCalA.Controls.Add(this.bandBreakPtValueTextBoxCalA);
            this.breakPtGrpBoxCalA.Controls.Add(this.calculateButtonCalA);
            this.breakPtGrpBoxCalA.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.breakPtGrpBoxCalA.Location = new System.Drawing.Point(0, 140);
            this.breakPtGrpBoxCalA.Name = "breakPtGrpBoxCalA";
            this.breakPtGrpBoxCalA.Size = new System.Drawing.Size(560, 64);
            this.breakPtGrpBoxCalA.TabIndex = 1;
            this.breakPtGrpBoxCalA.TabStop = false;
            this.breakPtGrpBoxCalA.Text = "Band Break Point";
            // 
            // defineOwnValueCalA
            // 
            this.defineOwnValueCalA.AutoSize = true;
            this.defineOwnValueCalA.Location = new System.Drawing.Point(192, 42);
            this.defineOwnValueCalA.Name = "defineOwnValueCalA";
            this.defineOwnValueCalA.Size = new System.Drawing.Size(164, 17);
            this.defineOwnValueCalA.TabIndex = 25;
            this.defineOwnValueCalA.Text = "Define New Frequency (GHz)";
            this.defineOwnValueCalA.UseVisualStyleBackColor = true;
            // 
            // defineOwnValueCalAPE
            // 
            this.defineOwnValueCalAPE.DecimalPlaces = 9;
            this.defineOwnValueCalAPE.Location = new System.Drawing.Point(363, 39);
            this.defineOwnValueCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.defineOwnValueCalAPE.Name = "defineOwnValueCalAPE";
            this.defineOwnValueCalAPE.Size = new System.Drawing.Size(161, 20);
            this.defineOwnValueCalAPE.TabIndex = 26;
            this.defineOwnValueCalAPE.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // useRecommendValueCalA
            // 
            this.useRecommendValueCalA.AutoSize = true;
            this.useRecommendValueCalA.Checked = true;
            this.useRecommendValueCalA.Location = new System.Drawing.Point(192, 19);
            this.useRecommendValueCalA.Name = "useRecommendValueCalA";
            this.useRecommendValueCalA.Size = new System.Drawing.Size(202, 17);
            this.useRecommendValueCalA.TabIndex = 24;
            this.useRecommendValueCalA.TabStop = true;
            this.useRecommendValueCalA.Text = "Use Recommended Frequency (GHz)";
            this.useRecommendValueCalA.UseVisualStyleBackColor = true;
            // 
            // bandBreakPtValueTextBoxCalA
            // 
            this.bandBreakPtValueTextBoxCalA.Location = new System.Drawing.Point(406, 16);
            this.bandBreakPtValueTextBoxCalA.Name = "bandBreakPtValueTextBoxCalA";
            this.bandBreakPtValueTextBoxCalA.ReadOnly = true;
            this.bandBreakPtValueTextBoxCalA.Size = new System.Drawing.Size(118, 20);
            this.bandBreakPtValueTextBoxCalA.TabIndex = 23;
            // 
            // calculateButtonCalA
            // 
            this.calculateButtonCalA.Location = new System.Drawing.Point(13, 19);
            this.calculateButtonCalA.Name = "calculateButtonCalA";
            this.calculateButtonCalA.Size = new System.Drawing.Size(165, 31);
            this.calculateButtonCalA.TabIndex = 22;
            this.calculateButtonCalA.Text = "Calculate Recommend Value";
            this.calculateButtonCalA.UseVisualStyleBackColor = true;
            this.calculateButtonCalA.Click += new System.EventHandler(this.calculateButtonCalA_Click);
            // 
            // band2GrpBoxCalA
            // 
            this.band2GrpBoxCalA.Controls.Add(this.device4LineMatchPanelCalA);
            this.band2GrpBoxCalA.Controls.Add(this.device3LinePanelCalA);
            this.band2GrpBoxCalA.Controls.Add(this.device4TypeSelCalA);
            this.band2GrpBoxCalA.Controls.Add(this.device3TypeSelCalA);
            this.band2GrpBoxCalA.Controls.Add(this.typeOfReflectionB2CalA);
            this.band2GrpBoxCalA.Controls.Add(this.b2TypeOfReflectionLOCalA);
            this.band2GrpBoxCalA.Controls.Add(this.device4MatchInfoButtonCalA);
            this.band2GrpBoxCalA.Controls.Add(this.device4LabelCalA);
            this.band2GrpBoxCalA.Controls.Add(this.device3LabelCalA);
            this.band2GrpBoxCalA.Dock = System.Windows.Forms.DockStyle.Top;
            this.band2GrpBoxCalA.Location = new System.Drawing.Point(0, 0);
            this.band2GrpBoxCalA.Name = "band2GrpBoxCalA";
            this.band2GrpBoxCalA.Size = new System.Drawing.Size(560, 136);
            this.band2GrpBoxCalA.TabIndex = 0;
            this.band2GrpBoxCalA.TabStop = false;
            this.band2GrpBoxCalA.Text = "Band 2";
            // 
            // device4LineMatchPanelCalA
            // 
            this.device4LineMatchPanelCalA.Controls.Add(this.useMatchB2PanelCalA);
            this.device4LineMatchPanelCalA.Controls.Add(this.lineLengthPanelB2CalA);
            this.device4LineMatchPanelCalA.Location = new System.Drawing.Point(186, 93);
            this.device4LineMatchPanelCalA.Margin = new System.Windows.Forms.Padding(0);
            this.device4LineMatchPanelCalA.Name = "device4LineMatchPanelCalA";
            this.device4LineMatchPanelCalA.Size = new System.Drawing.Size(340, 28);
            this.device4LineMatchPanelCalA.TabIndex = 38;
            // 
            // useMatchB2PanelCalA
            // 
            this.useMatchB2PanelCalA.Controls.Add(this.useMatchB2CalAGrpBox);
            this.useMatchB2PanelCalA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB2PanelCalA.Location = new System.Drawing.Point(0, 0);
            this.useMatchB2PanelCalA.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB2PanelCalA.Name = "useMatchB2PanelCalA";
            this.useMatchB2PanelCalA.Size = new System.Drawing.Size(340, 28);
            this.useMatchB2PanelCalA.TabIndex = 18;
            // 
            // useMatchB2CalAGrpBox
            // 
            this.useMatchB2CalAGrpBox.Controls.Add(this.usePort2MatchB2CalA);
            this.useMatchB2CalAGrpBox.Controls.Add(this.usePort1MatchB2CalA);
            this.useMatchB2CalAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB2CalAGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useMatchB2CalAGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB2CalAGrpBox.Name = "useMatchB2CalAGrpBox";
            this.useMatchB2CalAGrpBox.Size = new System.Drawing.Size(340, 28);
            this.useMatchB2CalAGrpBox.TabIndex = 16;
            this.useMatchB2CalAGrpBox.TabStop = false;
            // 
            // usePort2MatchB2CalA
            // 
            this.usePort2MatchB2CalA.AutoSize = true;
            this.usePort2MatchB2CalA.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchB2CalA.Name = "usePort2MatchB2CalA";
            this.usePort2MatchB2CalA.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchB2CalA.TabIndex = 2;
            this.usePort2MatchB2CalA.Text = "Use Port 2 Match";
            this.usePort2MatchB2CalA.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchB2CalA
            // 
            this.usePort1MatchB2CalA.AutoSize = true;
            this.usePort1MatchB2CalA.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchB2CalA.Name = "usePort1MatchB2CalA";
            this.usePort1MatchB2CalA.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchB2CalA.TabIndex = 1;
            this.usePort1MatchB2CalA.Text = "Use Port 1 Match";
            this.usePort1MatchB2CalA.UseVisualStyleBackColor = true;
            // 
            // lineLengthPanelB2CalA
            // 
            this.lineLengthPanelB2CalA.Controls.Add(this.device4LineLengthCalAPE);
            this.lineLengthPanelB2CalA.Controls.Add(this.device4LineLengthLabelCalA);
            this.lineLengthPanelB2CalA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineLengthPanelB2CalA.Location = new System.Drawing.Point(0, 0);
            this.lineLengthPanelB2CalA.Name = "lineLengthPanelB2CalA";
            this.lineLengthPanelB2CalA.Size = new System.Drawing.Size(340, 28);
            this.lineLengthPanelB2CalA.TabIndex = 19;
            // 
            // device4LineLengthCalAPE
            // 
            this.device4LineLengthCalAPE.DecimalPlaces = 4;
            this.device4LineLengthCalAPE.Location = new System.Drawing.Point(98, 4);
            this.device4LineLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device4LineLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device4LineLengthCalAPE.Name = "device4LineLengthCalAPE";
            this.device4LineLengthCalAPE.Size = new System.Drawing.Size(63, 20);
            this.device4LineLengthCalAPE.TabIndex = 19;
            // 
            // device4LineLengthLabelCalA
            // 
            this.device4LineLengthLabelCalA.AutoSize = true;
            this.device4LineLengthLabelCalA.Location = new System.Drawing.Point(3, 7);
            this.device4LineLengthLabelCalA.Name = "device4LineLengthLabelCalA";
            this.device4LineLengthLabelCalA.Size = new System.Drawing.Size(88, 13);
            this.device4LineLengthLabelCalA.TabIndex = 1;
            this.device4LineLengthLabelCalA.Text = "Line Length (mm)";
            // 
            // device3LinePanelCalA
            // 
            this.device3LinePanelCalA.Controls.Add(this.device3LineLengthLabelCalA);
            this.device3LinePanelCalA.Controls.Add(this.device3LineLengthCalAPE);
            this.device3LinePanelCalA.Controls.Add(this.device3LineLossLabelCalA);
            this.device3LinePanelCalA.Controls.Add(this.device3LossFreqLabelCalA);
            this.device3LinePanelCalA.Controls.Add(this.device3LineLossCalAPE);
            this.device3LinePanelCalA.Controls.Add(this.device3LossFreqCalAPE);
            this.device3LinePanelCalA.Location = new System.Drawing.Point(186, 12);
            this.device3LinePanelCalA.Margin = new System.Windows.Forms.Padding(0);
            this.device3LinePanelCalA.Name = "device3LinePanelCalA";
            this.device3LinePanelCalA.Size = new System.Drawing.Size(338, 55);
            this.device3LinePanelCalA.TabIndex = 34;
            // 
            // device3LineLengthLabelCalA
            // 
            this.device3LineLengthLabelCalA.AutoSize = true;
            this.device3LineLengthLabelCalA.Location = new System.Drawing.Point(4, 9);
            this.device3LineLengthLabelCalA.Name = "device3LineLengthLabelCalA";
            this.device3LineLengthLabelCalA.Size = new System.Drawing.Size(88, 13);
            this.device3LineLengthLabelCalA.TabIndex = 21;
            this.device3LineLengthLabelCalA.Text = "Line Length (mm)";
            // 
            // device3LineLengthCalAPE
            // 
            this.device3LineLengthCalAPE.DecimalPlaces = 4;
            this.device3LineLengthCalAPE.Location = new System.Drawing.Point(95, 5);
            this.device3LineLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLengthCalAPE.Name = "device3LineLengthCalAPE";
            this.device3LineLengthCalAPE.Size = new System.Drawing.Size(64, 20);
            this.device3LineLengthCalAPE.TabIndex = 22;
            // 
            // device3LineLossLabelCalA
            // 
            this.device3LineLossLabelCalA.AutoSize = true;
            this.device3LineLossLabelCalA.Location = new System.Drawing.Point(164, 7);
            this.device3LineLossLabelCalA.Name = "device3LineLossLabelCalA";
            this.device3LineLossLabelCalA.Size = new System.Drawing.Size(95, 13);
            this.device3LineLossLabelCalA.TabIndex = 23;
            this.device3LineLossLabelCalA.Text = "Line Loss (dB/mm)";
            // 
            // device3LossFreqLabelCalA
            // 
            this.device3LossFreqLabelCalA.AutoSize = true;
            this.device3LossFreqLabelCalA.Location = new System.Drawing.Point(158, 32);
            this.device3LossFreqLabelCalA.Name = "device3LossFreqLabelCalA";
            this.device3LossFreqLabelCalA.Size = new System.Drawing.Size(101, 13);
            this.device3LossFreqLabelCalA.TabIndex = 24;
            this.device3LossFreqLabelCalA.Text = "@ Frequency (GHz)";
            // 
            // device3LineLossCalAPE
            // 
            this.device3LineLossCalAPE.DecimalPlaces = 4;
            this.device3LineLossCalAPE.Location = new System.Drawing.Point(265, 5);
            this.device3LineLossCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLossCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLossCalAPE.Name = "device3LineLossCalAPE";
            this.device3LineLossCalAPE.Size = new System.Drawing.Size(69, 20);
            this.device3LineLossCalAPE.TabIndex = 25;
            // 
            // device3LossFreqCalAPE
            // 
            this.device3LossFreqCalAPE.DecimalPlaces = 4;
            this.device3LossFreqCalAPE.Location = new System.Drawing.Point(265, 31);
            this.device3LossFreqCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LossFreqCalAPE.Name = "device3LossFreqCalAPE";
            this.device3LossFreqCalAPE.Size = new System.Drawing.Size(69, 20);
            this.device3LossFreqCalAPE.TabIndex = 26;
            this.device3LossFreqCalAPE.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // device4TypeSelCalA
            // 
            this.device4TypeSelCalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device4TypeSelCalA.FormattingEnabled = true;
            this.device4TypeSelCalA.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device4TypeSelCalA.Location = new System.Drawing.Point(66, 69);
            this.device4TypeSelCalA.Name = "device4TypeSelCalA";
            this.device4TypeSelCalA.Size = new System.Drawing.Size(95, 21);
            this.device4TypeSelCalA.TabIndex = 33;
            this.device4TypeSelCalA.SelectedIndexChanged += new System.EventHandler(this.device4TypeSelCalA_SelectedIndexChanged);
            // 
            // device3TypeSelCalA
            // 
            this.device3TypeSelCalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device3TypeSelCalA.FormattingEnabled = true;
            this.device3TypeSelCalA.Items.AddRange(new object[] {
            "Use device 1",
            "Use device 2",
            "Use new line"});
            this.device3TypeSelCalA.Location = new System.Drawing.Point(66, 19);
            this.device3TypeSelCalA.Name = "device3TypeSelCalA";
            this.device3TypeSelCalA.Size = new System.Drawing.Size(96, 21);
            this.device3TypeSelCalA.TabIndex = 17;
            this.device3TypeSelCalA.SelectedIndexChanged += new System.EventHandler(this.device3TypeSelCalA_SelectedIndexChanged);
            // 
            // typeOfReflectionB2CalA
            // 
            this.typeOfReflectionB2CalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionB2CalA.FormattingEnabled = true;
            this.typeOfReflectionB2CalA.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionB2CalA.Location = new System.Drawing.Point(284, 69);
            this.typeOfReflectionB2CalA.Name = "typeOfReflectionB2CalA";
            this.typeOfReflectionB2CalA.Size = new System.Drawing.Size(237, 21);
            this.typeOfReflectionB2CalA.TabIndex = 31;
            this.typeOfReflectionB2CalA.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionB2CalA_SelectedIndexChanged);
            // 
            // b2TypeOfReflectionLOCalA
            // 
            this.b2TypeOfReflectionLOCalA.AutoSize = true;
            this.b2TypeOfReflectionLOCalA.Location = new System.Drawing.Point(186, 71);
            this.b2TypeOfReflectionLOCalA.Name = "b2TypeOfReflectionLOCalA";
            this.b2TypeOfReflectionLOCalA.Size = new System.Drawing.Size(94, 13);
            this.b2TypeOfReflectionLOCalA.TabIndex = 30;
            this.b2TypeOfReflectionLOCalA.Text = "Type of Reflection";
            // 
            // device4MatchInfoButtonCalA
            // 
            this.device4MatchInfoButtonCalA.Location = new System.Drawing.Point(66, 101);
            this.device4MatchInfoButtonCalA.Name = "device4MatchInfoButtonCalA";
            this.device4MatchInfoButtonCalA.Size = new System.Drawing.Size(95, 23);
            this.device4MatchInfoButtonCalA.TabIndex = 29;
            this.device4MatchInfoButtonCalA.Text = "Match Info";
            this.device4MatchInfoButtonCalA.UseVisualStyleBackColor = true;
            this.device4MatchInfoButtonCalA.Click += new System.EventHandler(this.device4MatchInfoButtonCalA_Click);
            // 
            // device4LabelCalA
            // 
            this.device4LabelCalA.AutoSize = true;
            this.device4LabelCalA.Location = new System.Drawing.Point(11, 73);
            this.device4LabelCalA.Name = "device4LabelCalA";
            this.device4LabelCalA.Size = new System.Drawing.Size(50, 13);
            this.device4LabelCalA.TabIndex = 27;
            this.device4LabelCalA.Text = "Device 4";
            // 
            // device3LabelCalA
            // 
            this.device3LabelCalA.AutoSize = true;
            this.device3LabelCalA.Location = new System.Drawing.Point(11, 22);
            this.device3LabelCalA.Name = "device3LabelCalA";
            this.device3LabelCalA.Size = new System.Drawing.Size(50, 13);
            this.device3LabelCalA.TabIndex = 19;
            this.device3LabelCalA.Text = "Device 3";
            // 
            // band1PanelCalA
            // 
            this.band1PanelCalA.Controls.Add(this.band1GrpBoxCalA);
            this.band1PanelCalA.Location = new System.Drawing.Point(10, 50);
            this.band1PanelCalA.Name = "band1PanelCalA";
            this.band1PanelCalA.Size = new System.Drawing.Size(560, 143);
            this.band1PanelCalA.TabIndex = 1;
            // 
            // band1GrpBoxCalA
            // 
            this.band1GrpBoxCalA.Controls.Add(this.device2LineMatchPanelCalA);
            this.band1GrpBoxCalA.Controls.Add(this.device1LinePanelCalA);
            this.band1GrpBoxCalA.Controls.Add(this.typeOfReflectionB1CalA);
            this.band1GrpBoxCalA.Controls.Add(this.b1TypeOfReflectionLOCalA);
            this.band1GrpBoxCalA.Controls.Add(this.device2MatchInfoButtonCalA);
            this.band1GrpBoxCalA.Controls.Add(this.device2TypeSelCalA);
            this.band1GrpBoxCalA.Controls.Add(this.device2LabelCalA);
            this.band1GrpBoxCalA.Controls.Add(this.device1LineCalA);
            this.band1GrpBoxCalA.Controls.Add(this.device1LabelCalA);
            this.band1GrpBoxCalA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.band1GrpBoxCalA.Location = new System.Drawing.Point(0, 0);
            this.band1GrpBoxCalA.Name = "band1GrpBoxCalA";
            this.band1GrpBoxCalA.Size = new System.Drawing.Size(560, 143);
            this.band1GrpBoxCalA.TabIndex = 0;
            this.band1GrpBoxCalA.TabStop = false;
            this.band1GrpBoxCalA.Text = "Band 1";
            // 
            // device2LineMatchPanelCalA
            // 
            this.device2LineMatchPanelCalA.Controls.Add(this.lineLengthPanelB1CalA);
            this.device2LineMatchPanelCalA.Controls.Add(this.useMatchB1PanelCalA);
            this.device2LineMatchPanelCalA.Location = new System.Drawing.Point(192, 99);
            this.device2LineMatchPanelCalA.Margin = new System.Windows.Forms.Padding(0);
            this.device2LineMatchPanelCalA.Name = "device2LineMatchPanelCalA";
            this.device2LineMatchPanelCalA.Size = new System.Drawing.Size(340, 28);
            this.device2LineMatchPanelCalA.TabIndex = 37;
            // 
            // lineLengthPanelB1CalA
            // 
            this.lineLengthPanelB1CalA.Controls.Add(this.device2LineLengthCalAPE);
            this.lineLengthPanelB1CalA.Controls.Add(this.device2LineLengthLabelCalA);
            this.lineLengthPanelB1CalA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineLengthPanelB1CalA.Location = new System.Drawing.Point(0, 0);
            this.lineLengthPanelB1CalA.Name = "lineLengthPanelB1CalA";
            this.lineLengthPanelB1CalA.Size = new System.Drawing.Size(340, 28);
            this.lineLengthPanelB1CalA.TabIndex = 19;
            // 
            // device2LineLengthCalAPE
            // 
            this.device2LineLengthCalAPE.DecimalPlaces = 4;
            this.device2LineLengthCalAPE.Location = new System.Drawing.Point(98, 4);
            this.device2LineLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device2LineLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device2LineLengthCalAPE.Name = "device2LineLengthCalAPE";
            this.device2LineLengthCalAPE.Size = new System.Drawing.Size(63, 20);
            this.device2LineLengthCalAPE.TabIndex = 19;
            // 
            // device2LineLengthLabelCalA
            // 
            this.device2LineLengthLabelCalA.AutoSize = true;
            this.device2LineLengthLabelCalA.Location = new System.Drawing.Point(3, 7);
            this.device2LineLengthLabelCalA.Name = "device2LineLengthLabelCalA";
            this.device2LineLengthLabelCalA.Size = new System.Drawing.Size(88, 13);
            this.device2LineLengthLabelCalA.TabIndex = 1;
            this.device2LineLengthLabelCalA.Text = "Line Length (mm)";
            // 
            // useMatchB1PanelCalA
            // 
            this.useMatchB1PanelCalA.Controls.Add(this.useMatchB1CalAGrpBox);
            this.useMatchB1PanelCalA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB1PanelCalA.Location = new System.Drawing.Point(0, 0);
            this.useMatchB1PanelCalA.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB1PanelCalA.Name = "useMatchB1PanelCalA";
            this.useMatchB1PanelCalA.Size = new System.Drawing.Size(340, 28);
            this.useMatchB1PanelCalA.TabIndex = 18;
            // 
            // useMatchB1CalAGrpBox
            // 
            this.useMatchB1CalAGrpBox.Controls.Add(this.usePort2MatchB1CalA);
            this.useMatchB1CalAGrpBox.Controls.Add(this.usePort1MatchB1CalA);
            this.useMatchB1CalAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB1CalAGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useMatchB1CalAGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB1CalAGrpBox.Name = "useMatchB1CalAGrpBox";
            this.useMatchB1CalAGrpBox.Size = new System.Drawing.Size(340, 28);
            this.useMatchB1CalAGrpBox.TabIndex = 16;
            this.useMatchB1CalAGrpBox.TabStop = false;
            // 
            // usePort2MatchB1CalA
            // 
            this.usePort2MatchB1CalA.AutoSize = true;
            this.usePort2MatchB1CalA.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchB1CalA.Name = "usePort2MatchB1CalA";
            this.usePort2MatchB1CalA.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchB1CalA.TabIndex = 2;
            this.usePort2MatchB1CalA.Text = "Use Port 2 Match";
            this.usePort2MatchB1CalA.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchB1CalA
            // 
            this.usePort1MatchB1CalA.AutoSize = true;
            this.usePort1MatchB1CalA.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchB1CalA.Name = "usePort1MatchB1CalA";
            this.usePort1MatchB1CalA.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchB1CalA.TabIndex = 1;
            this.usePort1MatchB1CalA.Text = "Use Port 1 Match";
            this.usePort1MatchB1CalA.UseVisualStyleBackColor = true;
            // 
            // device1LinePanelCalA
            // 
            this.device1LinePanelCalA.Controls.Add(this.device1LineLengthLabelCalA);
            this.device1LinePanelCalA.Controls.Add(this.device1LineLengthCalAPE);
            this.device1LinePanelCalA.Controls.Add(this.device1LineLossLabelCalA);
            this.device1LinePanelCalA.Controls.Add(this.device1LossFreqLabelCalA);
            this.device1LinePanelCalA.Controls.Add(this.device1LineLossCalAPE);
            this.device1LinePanelCalA.Controls.Add(this.device1LossFreqCalAPE);
            this.device1LinePanelCalA.Location = new System.Drawing.Point(192, 16);
            this.device1LinePanelCalA.Margin = new System.Windows.Forms.Padding(0);
            this.device1LinePanelCalA.Name = "device1LinePanelCalA";
            this.device1LinePanelCalA.Size = new System.Drawing.Size(338, 55);
            this.device1LinePanelCalA.TabIndex = 35;
            // 
            // device1LineLengthLabelCalA
            // 
            this.device1LineLengthLabelCalA.AutoSize = true;
            this.device1LineLengthLabelCalA.Location = new System.Drawing.Point(4, 9);
            this.device1LineLengthLabelCalA.Name = "device1LineLengthLabelCalA";
            this.device1LineLengthLabelCalA.Size = new System.Drawing.Size(88, 13);
            this.device1LineLengthLabelCalA.TabIndex = 21;
            this.device1LineLengthLabelCalA.Text = "Line Length (mm)";
            // 
            // device1LineLengthCalAPE
            // 
            this.device1LineLengthCalAPE.DecimalPlaces = 4;
            this.device1LineLengthCalAPE.Location = new System.Drawing.Point(95, 5);
            this.device1LineLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLengthCalAPE.Name = "device1LineLengthCalAPE";
            this.device1LineLengthCalAPE.Size = new System.Drawing.Size(64, 20);
            this.device1LineLengthCalAPE.TabIndex = 22;
            // 
            // device1LineLossLabelCalA
            // 
            this.device1LineLossLabelCalA.AutoSize = true;
            this.device1LineLossLabelCalA.Location = new System.Drawing.Point(164, 7);
            this.device1LineLossLabelCalA.Name = "device1LineLossLabelCalA";
            this.device1LineLossLabelCalA.Size = new System.Drawing.Size(95, 13);
            this.device1LineLossLabelCalA.TabIndex = 23;
            this.device1LineLossLabelCalA.Text = "Line Loss (dB/mm)";
            // 
            // device1LossFreqLabelCalA
            // 
            this.device1LossFreqLabelCalA.AutoSize = true;
            this.device1LossFreqLabelCalA.Location = new System.Drawing.Point(158, 32);
            this.device1LossFreqLabelCalA.Name = "device1LossFreqLabelCalA";
            this.device1LossFreqLabelCalA.Size = new System.Drawing.Size(101, 13);
            this.device1LossFreqLabelCalA.TabIndex = 24;
            this.device1LossFreqLabelCalA.Text = "@ Frequency (GHz)";
            // 
            // device1LineLossCalAPE
            // 
            this.device1LineLossCalAPE.DecimalPlaces = 4;
            this.device1LineLossCalAPE.Location = new System.Drawing.Point(265, 5);
            this.device1LineLossCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLossCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLossCalAPE.Name = "device1LineLossCalAPE";
            this.device1LineLossCalAPE.Size = new System.Drawing.Size(69, 20);
            this.device1LineLossCalAPE.TabIndex = 25;
            // 
            // device1LossFreqCalAPE
            // 
            this.device1LossFreqCalAPE.DecimalPlaces = 4;
            this.device1LossFreqCalAPE.Location = new System.Drawing.Point(265, 31);
            this.device1LossFreqCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LossFreqCalAPE.Name = "device1LossFreqCalAPE";
            this.device1LossFreqCalAPE.Size = new System.Drawing.Size(69, 20);
            this.device1LossFreqCalAPE.TabIndex = 26;
            this.device1LossFreqCalAPE.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // typeOfReflectionB1CalA
            // 
            this.typeOfReflectionB1CalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionB1CalA.FormattingEnabled = true;
            this.typeOfReflectionB1CalA.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionB1CalA.Location = new System.Drawing.Point(283, 74);
            this.typeOfReflectionB1CalA.Name = "typeOfReflectionB1CalA";
            this.typeOfReflectionB1CalA.Size = new System.Drawing.Size(240, 21);
            this.typeOfReflectionB1CalA.TabIndex = 15;
            this.typeOfReflectionB1CalA.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionB1CalA_SelectedIndexChanged);
            // 
            // b1TypeOfReflectionLOCalA
            // 
            this.b1TypeOfReflectionLOCalA.AutoSize = true;
            this.b1TypeOfReflectionLOCalA.Location = new System.Drawing.Point(185, 77);
            this.b1TypeOfReflectionLOCalA.Name = "b1TypeOfReflectionLOCalA";
            this.b1TypeOfReflectionLOCalA.Size = new System.Drawing.Size(94, 13);
            this.b1TypeOfReflectionLOCalA.TabIndex = 14;
            this.b1TypeOfReflectionLOCalA.Text = "Type of Reflection";
            // 
            // device2MatchInfoButtonCalA
            // 
            this.device2MatchInfoButtonCalA.Location = new System.Drawing.Point(67, 104);
            this.device2MatchInfoButtonCalA.Name = "device2MatchInfoButtonCalA";
            this.device2MatchInfoButtonCalA.Size = new System.Drawing.Size(95, 23);
            this.device2MatchInfoButtonCalA.TabIndex = 13;
            this.device2MatchInfoButtonCalA.Text = "Match Info";
            this.device2MatchInfoButtonCalA.UseVisualStyleBackColor = true;
            this.device2MatchInfoButtonCalA.Click += new System.EventHandler(this.device2MatchInfoButtonCalA_Click);
            // 
            // device2TypeSelCalA
            // 
            this.device2TypeSelCalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device2TypeSelCalA.FormattingEnabled = true;
            this.device2TypeSelCalA.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device2TypeSelCalA.Location = new System.Drawing.Point(66, 77);
            this.device2TypeSelCalA.Name = "device2TypeSelCalA";
            this.device2TypeSelCalA.Size = new System.Drawing.Size(95, 21);
            this.device2TypeSelCalA.TabIndex = 12;
            this.device2TypeSelCalA.SelectedIndexChanged += new System.EventHandler(this.device2TypeSelCalA_SelectedIndexChanged);
            // 
            // device2LabelCalA
            // 
            this.device2LabelCalA.AutoSize = true;
            this.device2LabelCalA.Location = new System.Drawing.Point(10, 77);
            this.device2LabelCalA.Name = "device2LabelCalA";
            this.device2LabelCalA.Size = new System.Drawing.Size(50, 13);
            this.device2LabelCalA.TabIndex = 11;
            this.device2LabelCalA.Text = "Device 2";
            // 
            // device1LineCalA
            // 
            this.device1LineCalA.Location = new System.Drawing.Point(66, 19);
            this.device1LineCalA.Name = "device1LineCalA";
            this.device1LineCalA.ReadOnly = true;
            this.device1LineCalA.Size = new System.Drawing.Size(95, 20);
            this.device1LineCalA.TabIndex = 4;
            this.device1LineCalA.Text = "Line";
            // 
            // device1LabelCalA
            // 
            this.device1LabelCalA.AutoSize = true;
            this.device1LabelCalA.Location = new System.Drawing.Point(10, 20);
            this.device1LabelCalA.Name = "device1LabelCalA";
            this.device1LabelCalA.Size = new System.Drawing.Size(50, 13);
            this.device1LabelCalA.TabIndex = 3;
            this.device1LabelCalA.Text = "Device 1";
            // 
            // numberOfBndPanelCalA
            // 
            this.numberOfBndPanelCalA.Controls.Add(this.twoBandSelCalA);
            this.numberOfBndPanelCalA.Controls.Add(this.oneBandSelCalA);
            this.numberOfBndPanelCalA.Controls.Add(this.numberOfBandLOCalA);
            this.numberOfBndPanelCalA.Location = new System.Drawing.Point(10, 16);
            this.numberOfBndPanelCalA.Name = "numberOfBndPanelCalA";
            this.numberOfBndPanelCalA.Size = new System.Drawing.Size(415, 30);
            this.numberOfBndPanelCalA.TabIndex = 0;
            // 
            // twoBandSelCalA
            // 
            this.twoBandSelCalA.AutoSize = true;
            this.twoBandSelCalA.Location = new System.Drawing.Point(176, 11);
            this.twoBandSelCalA.Name = "twoBandSelCalA";
            this.twoBandSelCalA.Size = new System.Drawing.Size(31, 17);
            this.twoBandSelCalA.TabIndex = 3;
            this.twoBandSelCalA.Text = "2";
            this.twoBandSelCalA.UseVisualStyleBackColor = true;
            this.twoBandSelCalA.CheckedChanged += new System.EventHandler(this.BandSelLRLCalA_CheckedChanged);
            // 
            // oneBandSelCalA
            // 
            this.oneBandSelCalA.AutoSize = true;
            this.oneBandSelCalA.Checked = true;
            this.oneBandSelCalA.Location = new System.Drawing.Point(118, 11);
            this.oneBandSelCalA.Name = "oneBandSelCalA";
            this.oneBandSelCalA.Size = new System.Drawing.Size(31, 17);
            this.oneBandSelCalA.TabIndex = 2;
            this.oneBandSelCalA.TabStop = true;
            this.oneBandSelCalA.Text = "1";
            this.oneBandSelCalA.UseVisualStyleBackColor = true;
            // 
            // numberOfBandLOCalA
            // 
            this.numberOfBandLOCalA.AutoSize = true;
            this.numberOfBandLOCalA.Location = new System.Drawing.Point(3, 11);
            this.numberOfBandLOCalA.Name = "numberOfBandLOCalA";
            this.numberOfBandLOCalA.Size = new System.Drawing.Size(92, 13);
            this.numberOfBandLOCalA.TabIndex = 1;
            this.numberOfBandLOCalA.Text = "Number of Bands:";
            // 
            // referencePlanLocationGrpBoxCalA
            // 
            this.referencePlanLocationGrpBoxCalA.Controls.Add(this.refPlaneLocMiddleCalA);
            this.referencePlanLocationGrpBoxCalA.Controls.Add(this.refPlaneLocEndCalA);
            this.referencePlanLocationGrpBoxCalA.Location = new System.Drawing.Point(14, 19);
            this.referencePlanLocationGrpBoxCalA.Name = "referencePlanLocationGrpBoxCalA";
            this.referencePlanLocationGrpBoxCalA.Size = new System.Drawing.Size(591, 44);
            this.referencePlanLocationGrpBoxCalA.TabIndex = 25;
            this.referencePlanLocationGrpBoxCalA.TabStop = false;
            this.referencePlanLocationGrpBoxCalA.Text = "Reference Plane Location";
            // 
            // refPlaneLocMiddleCalA
            // 
            this.refPlaneLocMiddleCalA.AutoSize = true;
            this.refPlaneLocMiddleCalA.Location = new System.Drawing.Point(265, 19);
            this.refPlaneLocMiddleCalA.Name = "refPlaneLocMiddleCalA";
            this.refPlaneLocMiddleCalA.Size = new System.Drawing.Size(100, 17);
            this.refPlaneLocMiddleCalA.TabIndex = 2;
            this.refPlaneLocMiddleCalA.Text = "Middle of Line 1";
            this.refPlaneLocMiddleCalA.UseVisualStyleBackColor = true;
            // 
            // refPlaneLocEndCalA
            // 
            this.refPlaneLocEndCalA.AutoSize = true;
            this.refPlaneLocEndCalA.Checked = true;
            this.refPlaneLocEndCalA.Location = new System.Drawing.Point(10, 19);
            this.refPlaneLocEndCalA.Name = "refPlaneLocEndCalA";
            this.refPlaneLocEndCalA.Size = new System.Drawing.Size(93, 17);
            this.refPlaneLocEndCalA.TabIndex = 1;
            this.refPlaneLocEndCalA.TabStop = true;
            this.refPlaneLocEndCalA.Text = "Ends of Line 1";
            this.refPlaneLocEndCalA.UseVisualStyleBackColor = true;
            // 
            // calBTab
            // 
            this.calBTab.Controls.Add(this.calBGrpBox);
            this.calBTab.Location = new System.Drawing.Point(4, 22);
            this.calBTab.Name = "calBTab";
            this.calBTab.Padding = new System.Windows.Forms.Padding(3);
            this.calBTab.Size = new System.Drawing.Size(630, 584);
            this.calBTab.TabIndex = 1;
            this.calBTab.Text = "Cal B";
            this.calBTab.UseVisualStyleBackColor = true;
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.tabBPanel);
            this.calBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(624, 578);
            this.calBGrpBox.TabIndex = 27;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "Cal B Config.";
            // 
            // tabBPanel
            // 
            this.tabBPanel.Controls.Add(this.reflectionComponentGrpBoxCalB);
            this.tabBPanel.Controls.Add(this.bandDefGrpBoxCalB);
            this.tabBPanel.Controls.Add(this.referencePlanLocationGrpBoxCalB);
            this.tabBPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBPanel.Location = new System.Drawing.Point(3, 16);
            this.tabBPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tabBPanel.Name = "tabBPanel";
            this.tabBPanel.Size = new System.Drawing.Size(618, 559);
            this.tabBPanel.TabIndex = 28;
            // 
            // reflectionComponentGrpBoxCalB
            // 
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.shortLikePanelCalB);
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.openLikePanelCalB);
            this.reflectionComponentGrpBoxCalB.Location = new System.Drawing.Point(14, 500);
            this.reflectionComponentGrpBoxCalB.Name = "reflectionComponentGrpBoxCalB";
            this.reflectionComponentGrpBoxCalB.Size = new System.Drawing.Size(591, 53);
            this.reflectionComponentGrpBoxCalB.TabIndex = 27;
            this.reflectionComponentGrpBoxCalB.TabStop = false;
            this.reflectionComponentGrpBoxCalB.Text = "Reflection Component";
            // 
            // shortLikePanelCalB
            // 
            this.shortLikePanelCalB.Controls.Add(this.shortOffsetLengthCalBPE);
            this.shortLikePanelCalB.Controls.Add(this.shortOffsetLengthLabelCalB);
            this.shortLikePanelCalB.Location = new System.Drawing.Point(283, 12);
            this.shortLikePanelCalB.Name = "shortLikePanelCalB";
            this.shortLikePanelCalB.Size = new System.Drawing.Size(255, 32);
            this.shortLikePanelCalB.TabIndex = 24;
            // 
            // shortOffsetLengthCalBPE
            // 
            this.shortOffsetLengthCalBPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalBPE.Location = new System.Drawing.Point(163, 7);
            this.shortOffsetLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthCalBPE.Name = "shortOffsetLengthCalBPE";
            this.shortOffsetLengthCalBPE.Size = new System.Drawing.Size(89, 20);
            this.shortOffsetLengthCalBPE.TabIndex = 22;
            // 
            // shortOffsetLengthLabelCalB
            // 
            this.shortOffsetLengthLabelCalB.AutoSize = true;
            this.shortOffsetLengthLabelCalB.Location = new System.Drawing.Point(3, 10);
            this.shortOffsetLengthLabelCalB.Name = "shortOffsetLengthLabelCalB";
            this.shortOffsetLengthLabelCalB.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabelCalB.TabIndex = 21;
            this.shortOffsetLengthLabelCalB.Text = "Short-like Offset Length (mm)";
            // 
            // openLikePanelCalB
            // 
            this.openLikePanelCalB.Controls.Add(this.openOffsetLengthLabelCalB);
            this.openLikePanelCalB.Controls.Add(this.openOffsetLengthCalBPE);
            this.openLikePanelCalB.Location = new System.Drawing.Point(19, 12);
            this.openLikePanelCalB.Name = "openLikePanelCalB";
            this.openLikePanelCalB.Size = new System.Drawing.Size(255, 32);
            this.openLikePanelCalB.TabIndex = 23;
            // 
            // openOffsetLengthLabelCalB
            // 
            this.openOffsetLengthLabelCalB.AutoSize = true;
            this.openOffsetLengthLabelCalB.Location = new System.Drawing.Point(7, 10);
            this.openOffsetLengthLabelCalB.Name = "openOffsetLengthLabelCalB";
            this.openOffsetLengthLabelCalB.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabelCalB.TabIndex = 19;
            this.openOffsetLengthLabelCalB.Text = "Open-like Offset Length (mm)";
            // 
            // openOffsetLengthCalBPE
            // 
            this.openOffsetLengthCalBPE.DecimalPlaces = 4;
            this.openOffsetLengthCalBPE.Location = new System.Drawing.Point(164, 7);
            this.openOffsetLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthCalBPE.Name = "openOffsetLengthCalBPE";
            this.openOffsetLengthCalBPE.Size = new System.Drawing.Size(89, 20);
            this.openOffsetLengthCalBPE.TabIndex = 20;
            // 
            // bandDefGrpBoxCalB
            // 
            this.bandDefGrpBoxCalB.Controls.Add(this.band2PanelCalB);
            this.bandDefGrpBoxCalB.Controls.Add(this.band1PanelCalB);
            this.bandDefGrpBoxCalB.Controls.Add(this.numberOfBndPanelCalB);
            this.bandDefGrpBoxCalB.Location = new System.Drawing.Point(14, 58);
            this.bandDefGrpBoxCalB.Name = "bandDefGrpBoxCalB";
            this.bandDefGrpBoxCalB.Size = new System.Drawing.Size(591, 425);
            this.bandDefGrpBoxCalB.TabIndex = 26;
            this.bandDefGrpBoxCalB.TabStop = false;
            this.bandDefGrpBoxCalB.Text = "Band Definition";
            // 
            // band2PanelCalB
            // 
            this.band2PanelCalB.Controls.Add(this.breakPtGrpBoxCalB);
            this.band2PanelCalB.Controls.Add(this.band2GrpBoxCalB);
            this.band2PanelCalB.Location = new System.Drawing.Point(10, 197);
            this.band2PanelCalB.Name = "band2PanelCalB";
            this.band2PanelCalB.Size = new System.Drawing.Size(560, 216);
            this.band2PanelCalB.TabIndex = 2;
            this.band2PanelCalB.Visible = false;
            // 
            // breakPtGrpBoxCalB
            // 
            this.breakPtGrpBoxCalB.Controls.Add(this.defineOwnValueCalB);
            this.breakPtGrpBoxCalB.Controls.Add(this.defineOwnValueCalBPE);
            this.breakPtGrpBoxCalB.Controls.Add(this.useRecommendValueCalB);
            this.breakPtGrpBoxCalB.Controls.Add(this.bandBreakPtValueTextBoxCalB);
            this.breakPtGrpBoxCalB.Controls.Add(this.calculateButtonCalB);
            this.breakPtGrpBoxCalB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.breakPtGrpBoxCalB.Location = new System.Drawing.Point(0, 142);
            this.breakPtGrpBoxCalB.Name = "breakPtGrpBoxCalB";
            this.breakPtGrpBoxCalB.Size = new System.Drawing.Size(560, 74);
            this.breakPtGrpBoxCalB.TabIndex = 1;
            this.breakPtGrpBoxCalB.TabStop = false;
            this.breakPtGrpBoxCalB.Text = "Band Break Point";
            // 
            // defineOwnValueCalB
            // 
            this.defineOwnValueCalB.AutoSize = true;
            this.defineOwnValueCalB.Location = new System.Drawing.Point(193, 42);
            this.defineOwnValueCalB.Name = "defineOwnValueCalB";
            this.defineOwnValueCalB.Size = new System.Drawing.Size(164, 17);
            this.defineOwnValueCalB.TabIndex = 25;
            this.defineOwnValueCalB.Text = "Define New Frequency (GHz)";
            this.defineOwnValueCalB.UseVisualStyleBackColor = true;
            // 
            // defineOwnValueCalBPE
            // 
            this.defineOwnValueCalBPE.DecimalPlaces = 9;
            this.defineOwnValueCalBPE.Location = new System.Drawing.Point(364, 39);
            this.defineOwnValueCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.defineOwnValueCalBPE.Name = "defineOwnValueCalBPE";
            this.defineOwnValueCalBPE.Size = new System.Drawing.Size(161, 20);
            this.defineOwnValueCalBPE.TabIndex = 26;
            this.defineOwnValueCalBPE.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // useRecommendValueCalB
            // 
            this.useRecommendValueCalB.AutoSize = true;
            this.useRecommendValueCalB.Checked = true;
            this.useRecommendValueCalB.Location = new System.Drawing.Point(193, 19);
            this.useRecommendValueCalB.Name = "useRecommendValueCalB";
            this.useRecommendValueCalB.Size = new System.Drawing.Size(202, 17);
            this.useRecommendValueCalB.TabIndex = 24;
            this.useRecommendValueCalB.TabStop = true;
            this.useRecommendValueCalB.Text = "Use Recommended Frequency (GHz)";
            this.useRecommendValueCalB.UseVisualStyleBackColor = true;
            // 
            // bandBreakPtValueTextBoxCalB
            // 
            this.bandBreakPtValueTextBoxCalB.Location = new System.Drawing.Point(407, 16);
            this.bandBreakPtValueTextBoxCalB.Name = "bandBreakPtValueTextBoxCalB";
            this.bandBreakPtValueTextBoxCalB.ReadOnly = true;
            this.bandBreakPtValueTextBoxCalB.Size = new System.Drawing.Size(118, 20);
            this.bandBreakPtValueTextBoxCalB.TabIndex = 23;
            // 
            // calculateButtonCalB
            // 
            this.calculateButtonCalB.Location = new System.Drawing.Point(15, 28);
            this.calculateButtonCalB.Name = "calculateButtonCalB";
            this.calculateButtonCalB.Size = new System.Drawing.Size(165, 31);
            this.calculateButtonCalB.TabIndex = 22;
            this.calculateButtonCalB.Text = "Calculate Recommend Value";
            this.calculateButtonCalB.UseVisualStyleBackColor = true;
            this.calculateButtonCalB.Click += new System.EventHandler(this.calculateButtonCalB_Click);
            // 
            // band2GrpBoxCalB
            // 
            this.band2GrpBoxCalB.Controls.Add(this.device4LineMatchPanelCalB);
            this.band2GrpBoxCalB.Controls.Add(this.device3LinePanelCalB);
            this.band2GrpBoxCalB.Controls.Add(this.device4TypeSelCalB);
            this.band2GrpBoxCalB.Controls.Add(this.device3TypeSelCalB);
            this.band2GrpBoxCalB.Controls.Add(this.typeOfReflectionB2CalB);
            this.band2GrpBoxCalB.Controls.Add(this.b2TypeOfReflectionLOCalB);
            this.band2GrpBoxCalB.Controls.Add(this.device4MatchInfoButtonCalB);
            this.band2GrpBoxCalB.Controls.Add(this.device4LabelCalB);
            this.band2GrpBoxCalB.Controls.Add(this.device3LabelCalB);
            this.band2GrpBoxCalB.Dock = System.Windows.Forms.DockStyle.Top;
            this.band2GrpBoxCalB.Location = new System.Drawing.Point(0, 0);
            this.band2GrpBoxCalB.Name = "band2GrpBoxCalB";
            this.band2GrpBoxCalB.Size = new System.Drawing.Size(560, 135);
            this.band2GrpBoxCalB.TabIndex = 0;
            this.band2GrpBoxCalB.TabStop = false;
            this.band2GrpBoxCalB.Text = "Band 2";
            // 
            // device4LineMatchPanelCalB
            // 
            this.device4LineMatchPanelCalB.Controls.Add(this.useMatchB2PanelCalB);
            this.device4LineMatchPanelCalB.Controls.Add(this.lineLengthPanelB2CalB);
            this.device4LineMatchPanelCalB.Location = new System.Drawing.Point(185, 92);
            this.device4LineMatchPanelCalB.Margin = new System.Windows.Forms.Padding(0);
            this.device4LineMatchPanelCalB.Name = "device4LineMatchPanelCalB";
            this.device4LineMatchPanelCalB.Size = new System.Drawing.Size(340, 28);
            this.device4LineMatchPanelCalB.TabIndex = 39;
            // 
            // useMatchB2PanelCalB
            // 
            this.useMatchB2PanelCalB.Controls.Add(this.useMatchB2CalBGrpBox);
            this.useMatchB2PanelCalB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB2PanelCalB.Location = new System.Drawing.Point(0, 0);
            this.useMatchB2PanelCalB.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB2PanelCalB.Name = "useMatchB2PanelCalB";
            this.useMatchB2PanelCalB.Size = new System.Drawing.Size(340, 28);
            this.useMatchB2PanelCalB.TabIndex = 18;
            // 
            // useMatchB2CalBGrpBox
            // 
            this.useMatchB2CalBGrpBox.Controls.Add(this.usePort2MatchB2CalB);
            this.useMatchB2CalBGrpBox.Controls.Add(this.usePort1MatchB2CalB);
            this.useMatchB2CalBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB2CalBGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useMatchB2CalBGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB2CalBGrpBox.Name = "useMatchB2CalBGrpBox";
            this.useMatchB2CalBGrpBox.Size = new System.Drawing.Size(340, 28);
            this.useMatchB2CalBGrpBox.TabIndex = 16;
            this.useMatchB2CalBGrpBox.TabStop = false;
            // 
            // usePort2MatchB2CalB
            // 
            this.usePort2MatchB2CalB.AutoSize = true;
            this.usePort2MatchB2CalB.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchB2CalB.Name = "usePort2MatchB2CalB";
            this.usePort2MatchB2CalB.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchB2CalB.TabIndex = 2;
            this.usePort2MatchB2CalB.Text = "Use Port 2 Match";
            this.usePort2MatchB2CalB.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchB2CalB
            // 
            this.usePort1MatchB2CalB.AutoSize = true;
            this.usePort1MatchB2CalB.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchB2CalB.Name = "usePort1MatchB2CalB";
            this.usePort1MatchB2CalB.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchB2CalB.TabIndex = 1;
            this.usePort1MatchB2CalB.Text = "Use Port 1 Match";
            this.usePort1MatchB2CalB.UseVisualStyleBackColor = true;
            // 
            // lineLengthPanelB2CalB
            // 
            this.lineLengthPanelB2CalB.Controls.Add(this.device4LineLengthCalBPE);
            this.lineLengthPanelB2CalB.Controls.Add(this.device4LineLengthLabelCalB);
            this.lineLengthPanelB2CalB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineLengthPanelB2CalB.Location = new System.Drawing.Point(0, 0);
            this.lineLengthPanelB2CalB.Name = "lineLengthPanelB2CalB";
            this.lineLengthPanelB2CalB.Size = new System.Drawing.Size(340, 28);
            this.lineLengthPanelB2CalB.TabIndex = 19;
            // 
            // device4LineLengthCalBPE
            // 
            this.device4LineLengthCalBPE.DecimalPlaces = 4;
            this.device4LineLengthCalBPE.Location = new System.Drawing.Point(98, 4);
            this.device4LineLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device4LineLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device4LineLengthCalBPE.Name = "device4LineLengthCalBPE";
            this.device4LineLengthCalBPE.Size = new System.Drawing.Size(63, 20);
            this.device4LineLengthCalBPE.TabIndex = 19;
            // 
            // device4LineLengthLabelCalB
            // 
            this.device4LineLengthLabelCalB.AutoSize = true;
            this.device4LineLengthLabelCalB.Location = new System.Drawing.Point(3, 7);
            this.device4LineLengthLabelCalB.Name = "device4LineLengthLabelCalB";
            this.device4LineLengthLabelCalB.Size = new System.Drawing.Size(88, 13);
            this.device4LineLengthLabelCalB.TabIndex = 1;
            this.device4LineLengthLabelCalB.Text = "Line Length (mm)";
            // 
            // device3LinePanelCalB
            // 
            this.device3LinePanelCalB.Controls.Add(this.device3LineLengthLabelCalB);
            this.device3LinePanelCalB.Controls.Add(this.device3LineLengthCalBPE);
            this.device3LinePanelCalB.Controls.Add(this.device3LineLossLabelCalB);
            this.device3LinePanelCalB.Controls.Add(this.device3LineLossCalBPE);
            this.device3LinePanelCalB.Controls.Add(this.device3LossFreqLabelCalB);
            this.device3LinePanelCalB.Controls.Add(this.device3LossFreqCalBPE);
            this.device3LinePanelCalB.Location = new System.Drawing.Point(184, 9);
            this.device3LinePanelCalB.Name = "device3LinePanelCalB";
            this.device3LinePanelCalB.Size = new System.Drawing.Size(348, 47);
            this.device3LinePanelCalB.TabIndex = 34;
            // 
            // device3LineLengthLabelCalB
            // 
            this.device3LineLengthLabelCalB.AutoSize = true;
            this.device3LineLengthLabelCalB.Location = new System.Drawing.Point(3, 5);
            this.device3LineLengthLabelCalB.Name = "device3LineLengthLabelCalB";
            this.device3LineLengthLabelCalB.Size = new System.Drawing.Size(88, 13);
            this.device3LineLengthLabelCalB.TabIndex = 5;
            this.device3LineLengthLabelCalB.Text = "Line Length (mm)";
            // 
            // device3LineLengthCalBPE
            // 
            this.device3LineLengthCalBPE.DecimalPlaces = 4;
            this.device3LineLengthCalBPE.Location = new System.Drawing.Point(92, 3);
            this.device3LineLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLengthCalBPE.Name = "device3LineLengthCalBPE";
            this.device3LineLengthCalBPE.Size = new System.Drawing.Size(64, 20);
            this.device3LineLengthCalBPE.TabIndex = 6;
            // 
            // device3LineLossLabelCalB
            // 
            this.device3LineLossLabelCalB.AutoSize = true;
            this.device3LineLossLabelCalB.Location = new System.Drawing.Point(170, 5);
            this.device3LineLossLabelCalB.Name = "device3LineLossLabelCalB";
            this.device3LineLossLabelCalB.Size = new System.Drawing.Size(95, 13);
            this.device3LineLossLabelCalB.TabIndex = 7;
            this.device3LineLossLabelCalB.Text = "Line Loss (dB/mm)";
            // 
            // device3LineLossCalBPE
            // 
            this.device3LineLossCalBPE.DecimalPlaces = 4;
            this.device3LineLossCalBPE.Location = new System.Drawing.Point(275, 3);
            this.device3LineLossCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LineLossCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device3LineLossCalBPE.Name = "device3LineLossCalBPE";
            this.device3LineLossCalBPE.Size = new System.Drawing.Size(69, 20);
            this.device3LineLossCalBPE.TabIndex = 9;
            // 
            // device3LossFreqLabelCalB
            // 
            this.device3LossFreqLabelCalB.AutoSize = true;
            this.device3LossFreqLabelCalB.Location = new System.Drawing.Point(170, 26);
            this.device3LossFreqLabelCalB.Name = "device3LossFreqLabelCalB";
            this.device3LossFreqLabelCalB.Size = new System.Drawing.Size(101, 13);
            this.device3LossFreqLabelCalB.TabIndex = 8;
            this.device3LossFreqLabelCalB.Text = "@ Frequency (GHz)";
            // 
            // device3LossFreqCalBPE
            // 
            this.device3LossFreqCalBPE.DecimalPlaces = 4;
            this.device3LossFreqCalBPE.Location = new System.Drawing.Point(275, 24);
            this.device3LossFreqCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device3LossFreqCalBPE.Name = "device3LossFreqCalBPE";
            this.device3LossFreqCalBPE.Size = new System.Drawing.Size(69, 20);
            this.device3LossFreqCalBPE.TabIndex = 10;
            this.device3LossFreqCalBPE.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // device4TypeSelCalB
            // 
            this.device4TypeSelCalB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device4TypeSelCalB.FormattingEnabled = true;
            this.device4TypeSelCalB.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device4TypeSelCalB.Location = new System.Drawing.Point(64, 65);
            this.device4TypeSelCalB.Name = "device4TypeSelCalB";
            this.device4TypeSelCalB.Size = new System.Drawing.Size(95, 21);
            this.device4TypeSelCalB.TabIndex = 33;
            this.device4TypeSelCalB.SelectedIndexChanged += new System.EventHandler(this.device4TypeSelCalB_SelectedIndexChanged);
            // 
            // device3TypeSelCalB
            // 
            this.device3TypeSelCalB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device3TypeSelCalB.FormattingEnabled = true;
            this.device3TypeSelCalB.Items.AddRange(new object[] {
            "Use device 1",
            "Use device 2",
            "Use new line"});
            this.device3TypeSelCalB.Location = new System.Drawing.Point(61, 13);
            this.device3TypeSelCalB.Name = "device3TypeSelCalB";
            this.device3TypeSelCalB.Size = new System.Drawing.Size(96, 21);
            this.device3TypeSelCalB.TabIndex = 17;
            this.device3TypeSelCalB.SelectedIndexChanged += new System.EventHandler(this.device3TypeSelCalB_SelectedIndexChanged);
            // 
            // typeOfReflectionB2CalB
            // 
            this.typeOfReflectionB2CalB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionB2CalB.FormattingEnabled = true;
            this.typeOfReflectionB2CalB.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionB2CalB.Location = new System.Drawing.Point(282, 62);
            this.typeOfReflectionB2CalB.Name = "typeOfReflectionB2CalB";
            this.typeOfReflectionB2CalB.Size = new System.Drawing.Size(240, 21);
            this.typeOfReflectionB2CalB.TabIndex = 31;
            this.typeOfReflectionB2CalB.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionB2CalB_SelectedIndexChanged);
            // 
            // b2TypeOfReflectionLOCalB
            // 
            this.b2TypeOfReflectionLOCalB.AutoSize = true;
            this.b2TypeOfReflectionLOCalB.Location = new System.Drawing.Point(184, 65);
            this.b2TypeOfReflectionLOCalB.Name = "b2TypeOfReflectionLOCalB";
            this.b2TypeOfReflectionLOCalB.Size = new System.Drawing.Size(94, 13);
            this.b2TypeOfReflectionLOCalB.TabIndex = 30;
            this.b2TypeOfReflectionLOCalB.Text = "Type of Reflection";
            // 
            // device4MatchInfoButtonCalB
            // 
            this.device4MatchInfoButtonCalB.Location = new System.Drawing.Point(68, 97);
            this.device4MatchInfoButtonCalB.Name = "device4MatchInfoButtonCalB";
            this.device4MatchInfoButtonCalB.Size = new System.Drawing.Size(95, 23);
            this.device4MatchInfoButtonCalB.TabIndex = 29;
            this.device4MatchInfoButtonCalB.Text = "Match Info";
            this.device4MatchInfoButtonCalB.UseVisualStyleBackColor = true;
            this.device4MatchInfoButtonCalB.Click += new System.EventHandler(this.device4MatchInfoButtonCalB_Click);
            // 
            // device4LabelCalB
            // 
            this.device4LabelCalB.AutoSize = true;
            this.device4LabelCalB.Location = new System.Drawing.Point(9, 69);
            this.device4LabelCalB.Name = "device4LabelCalB";
            this.device4LabelCalB.Size = new System.Drawing.Size(50, 13);
            this.device4LabelCalB.TabIndex = 27;
            this.device4LabelCalB.Text = "Device 4";
            // 
            // device3LabelCalB
            // 
            this.device3LabelCalB.AutoSize = true;
            this.device3LabelCalB.Location = new System.Drawing.Point(6, 16);
            this.device3LabelCalB.Name = "device3LabelCalB";
            this.device3LabelCalB.Size = new System.Drawing.Size(50, 13);
            this.device3LabelCalB.TabIndex = 19;
            this.device3LabelCalB.Text = "Device 3";
            // 
            // band1PanelCalB
            // 
            this.band1PanelCalB.Controls.Add(this.band1GrpBoxCalB);
            this.band1PanelCalB.Location = new System.Drawing.Point(10, 50);
            this.band1PanelCalB.Name = "band1PanelCalB";
            this.band1PanelCalB.Size = new System.Drawing.Size(560, 141);
            this.band1PanelCalB.TabIndex = 1;
            // 
            // band1GrpBoxCalB
            // 
            this.band1GrpBoxCalB.Controls.Add(this.device2LineMatchPanelCalB);
            this.band1GrpBoxCalB.Controls.Add(this.device1LinePanelCalB);
            this.band1GrpBoxCalB.Controls.Add(this.typeOfReflectionB1CalB);
            this.band1GrpBoxCalB.Controls.Add(this.b1TypeOfReflectionLOCalB);
            this.band1GrpBoxCalB.Controls.Add(this.device2MatchInfoButtonCalB);
            this.band1GrpBoxCalB.Controls.Add(this.device2TypeSelCalB);
            this.band1GrpBoxCalB.Controls.Add(this.device2LabelCalB);
            this.band1GrpBoxCalB.Controls.Add(this.device1LineCalB);
            this.band1GrpBoxCalB.Controls.Add(this.device1LabelCalB);
            this.band1GrpBoxCalB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.band1GrpBoxCalB.Location = new System.Drawing.Point(0, 0);
            this.band1GrpBoxCalB.Name = "band1GrpBoxCalB";
            this.band1GrpBoxCalB.Size = new System.Drawing.Size(560, 141);
            this.band1GrpBoxCalB.TabIndex = 0;
            this.band1GrpBoxCalB.TabStop = false;
            this.band1GrpBoxCalB.Text = "Band 1";
            // 
            // device2LineMatchPanelCalB
            // 
            this.device2LineMatchPanelCalB.Controls.Add(this.useMatchB1PanelCalB);
            this.device2LineMatchPanelCalB.Controls.Add(this.lineLengthPanelB1CalB);
            this.device2LineMatchPanelCalB.Location = new System.Drawing.Point(179, 96);
            this.device2LineMatchPanelCalB.Margin = new System.Windows.Forms.Padding(0);
            this.device2LineMatchPanelCalB.Name = "device2LineMatchPanelCalB";
            this.device2LineMatchPanelCalB.Size = new System.Drawing.Size(340, 28);
            this.device2LineMatchPanelCalB.TabIndex = 38;
            // 
            // useMatchB1PanelCalB
            // 
            this.useMatchB1PanelCalB.Controls.Add(this.useMatchB1CalBGrpBox);
            this.useMatchB1PanelCalB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB1PanelCalB.Location = new System.Drawing.Point(0, 0);
            this.useMatchB1PanelCalB.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB1PanelCalB.Name = "useMatchB1PanelCalB";
            this.useMatchB1PanelCalB.Size = new System.Drawing.Size(340, 28);
            this.useMatchB1PanelCalB.TabIndex = 18;
            // 
            // useMatchB1CalBGrpBox
            // 
            this.useMatchB1CalBGrpBox.Controls.Add(this.usePort2MatchB1CalB);
            this.useMatchB1CalBGrpBox.Controls.Add(this.usePort1MatchB1CalB);
            this.useMatchB1CalBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useMatchB1CalBGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useMatchB1CalBGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.useMatchB1CalBGrpBox.Name = "useMatchB1CalBGrpBox";
            this.useMatchB1CalBGrpBox.Size = new System.Drawing.Size(340, 28);
            this.useMatchB1CalBGrpBox.TabIndex = 16;
            this.useMatchB1CalBGrpBox.TabStop = false;
            // 
            // usePort2MatchB1CalB
            // 
            this.usePort2MatchB1CalB.AutoSize = true;
            this.usePort2MatchB1CalB.Location = new System.Drawing.Point(188, 7);
            this.usePort2MatchB1CalB.Name = "usePort2MatchB1CalB";
            this.usePort2MatchB1CalB.Size = new System.Drawing.Size(108, 17);
            this.usePort2MatchB1CalB.TabIndex = 2;
            this.usePort2MatchB1CalB.Text = "Use Port 2 Match";
            this.usePort2MatchB1CalB.UseVisualStyleBackColor = true;
            // 
            // usePort1MatchB1CalB
            // 
            this.usePort1MatchB1CalB.AutoSize = true;
            this.usePort1MatchB1CalB.Location = new System.Drawing.Point(18, 7);
            this.usePort1MatchB1CalB.Name = "usePort1MatchB1CalB";
            this.usePort1MatchB1CalB.Size = new System.Drawing.Size(108, 17);
            this.usePort1MatchB1CalB.TabIndex = 1;
            this.usePort1MatchB1CalB.Text = "Use Port 1 Match";
            this.usePort1MatchB1CalB.UseVisualStyleBackColor = true;
            // 
            // lineLengthPanelB1CalB
            // 
            this.lineLengthPanelB1CalB.Controls.Add(this.device2LineLengthCalBPE);
            this.lineLengthPanelB1CalB.Controls.Add(this.device2LineLengthLabelCalB);
            this.lineLengthPanelB1CalB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineLengthPanelB1CalB.Location = new System.Drawing.Point(0, 0);
            this.lineLengthPanelB1CalB.Name = "lineLengthPanelB1CalB";
            this.lineLengthPanelB1CalB.Size = new System.Drawing.Size(340, 28);
            this.lineLengthPanelB1CalB.TabIndex = 19;
            // 
            // device2LineLengthCalBPE
            // 
            this.device2LineLengthCalBPE.DecimalPlaces = 4;
            this.device2LineLengthCalBPE.Location = new System.Drawing.Point(98, 4);
            this.device2LineLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device2LineLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device2LineLengthCalBPE.Name = "device2LineLengthCalBPE";
            this.device2LineLengthCalBPE.Size = new System.Drawing.Size(63, 20);
            this.device2LineLengthCalBPE.TabIndex = 19;
            // 
            // device2LineLengthLabelCalB
            // 
            this.device2LineLengthLabelCalB.AutoSize = true;
            this.device2LineLengthLabelCalB.Location = new System.Drawing.Point(3, 7);
            this.device2LineLengthLabelCalB.Name = "device2LineLengthLabelCalB";
            this.device2LineLengthLabelCalB.Size = new System.Drawing.Size(88, 13);
            this.device2LineLengthLabelCalB.TabIndex = 1;
            this.device2LineLengthLabelCalB.Text = "Line Length (mm)";
            // 
            // device1LinePanelCalB
            // 
            this.device1LinePanelCalB.Controls.Add(this.device1LineLengthLabelCalB);
            this.device1LinePanelCalB.Controls.Add(this.device1LineLengthCalBPE);
            this.device1LinePanelCalB.Controls.Add(this.device1LineLossLabelCalB);
            this.device1LinePanelCalB.Controls.Add(this.device1LineLossCalBPE);
            this.device1LinePanelCalB.Controls.Add(this.device1LossFreqLabelCalB);
            this.device1LinePanelCalB.Controls.Add(this.device1LossFreqCalBPE);
            this.device1LinePanelCalB.Location = new System.Drawing.Point(181, 14);
            this.device1LinePanelCalB.Name = "device1LinePanelCalB";
            this.device1LinePanelCalB.Size = new System.Drawing.Size(348, 47);
            this.device1LinePanelCalB.TabIndex = 19;
            // 
            // device1LineLengthLabelCalB
            // 
            this.device1LineLengthLabelCalB.AutoSize = true;
            this.device1LineLengthLabelCalB.Location = new System.Drawing.Point(3, 5);
            this.device1LineLengthLabelCalB.Name = "device1LineLengthLabelCalB";
            this.device1LineLengthLabelCalB.Size = new System.Drawing.Size(88, 13);
            this.device1LineLengthLabelCalB.TabIndex = 5;
            this.device1LineLengthLabelCalB.Text = "Line Length (mm)";
            // 
            // device1LineLengthCalBPE
            // 
            this.device1LineLengthCalBPE.DecimalPlaces = 4;
            this.device1LineLengthCalBPE.Location = new System.Drawing.Point(92, 3);
            this.device1LineLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLengthCalBPE.Name = "device1LineLengthCalBPE";
            this.device1LineLengthCalBPE.Size = new System.Drawing.Size(64, 20);
            this.device1LineLengthCalBPE.TabIndex = 6;
            // 
            // device1LineLossLabelCalB
            // 
            this.device1LineLossLabelCalB.AutoSize = true;
            this.device1LineLossLabelCalB.Location = new System.Drawing.Point(170, 5);
            this.device1LineLossLabelCalB.Name = "device1LineLossLabelCalB";
            this.device1LineLossLabelCalB.Size = new System.Drawing.Size(95, 13);
            this.device1LineLossLabelCalB.TabIndex = 7;
            this.device1LineLossLabelCalB.Text = "Line Loss (dB/mm)";
            // 
            // device1LineLossCalBPE
            // 
            this.device1LineLossCalBPE.DecimalPlaces = 4;
            this.device1LineLossCalBPE.Location = new System.Drawing.Point(275, 3);
            this.device1LineLossCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LineLossCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.device1LineLossCalBPE.Name = "device1LineLossCalBPE";
            this.device1LineLossCalBPE.Size = new System.Drawing.Size(69, 20);
            this.device1LineLossCalBPE.TabIndex = 9;
            // 
            // device1LossFreqLabelCalB
            // 
            this.device1LossFreqLabelCalB.AutoSize = true;
            this.device1LossFreqLabelCalB.Location = new System.Drawing.Point(170, 26);
            this.device1LossFreqLabelCalB.Name = "device1LossFreqLabelCalB";
            this.device1LossFreqLabelCalB.Size = new System.Drawing.Size(101, 13);
            this.device1LossFreqLabelCalB.TabIndex = 8;
            this.device1LossFreqLabelCalB.Text = "@ Frequency (GHz)";
            // 
            // device1LossFreqCalBPE
            // 
            this.device1LossFreqCalBPE.DecimalPlaces = 4;
            this.device1LossFreqCalBPE.Location = new System.Drawing.Point(275, 24);
            this.device1LossFreqCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.device1LossFreqCalBPE.Name = "device1LossFreqCalBPE";
            this.device1LossFreqCalBPE.Size = new System.Drawing.Size(69, 20);
            this.device1LossFreqCalBPE.TabIndex = 10;
            this.device1LossFreqCalBPE.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // typeOfReflectionB1CalB
            // 
            this.typeOfReflectionB1CalB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfReflectionB1CalB.FormattingEnabled = true;
            this.typeOfReflectionB1CalB.Items.AddRange(new object[] {
            "Use Short-like component",
            "Use Open-like component",
            "Use both"});
            this.typeOfReflectionB1CalB.Location = new System.Drawing.Point(279, 67);
            this.typeOfReflectionB1CalB.Name = "typeOfReflectionB1CalB";
            this.typeOfReflectionB1CalB.Size = new System.Drawing.Size(246, 21);
            this.typeOfReflectionB1CalB.TabIndex = 15;
            this.typeOfReflectionB1CalB.SelectedIndexChanged += new System.EventHandler(this.typeOfReflectionB1CalB_SelectedIndexChanged);
            // 
            // b1TypeOfReflectionLOCalB
            // 
            this.b1TypeOfReflectionLOCalB.AutoSize = true;
            this.b1TypeOfReflectionLOCalB.Location = new System.Drawing.Point(181, 70);
            this.b1TypeOfReflectionLOCalB.Name = "b1TypeOfReflectionLOCalB";
            this.b1TypeOfReflectionLOCalB.Size = new System.Drawing.Size(94, 13);
            this.b1TypeOfReflectionLOCalB.TabIndex = 14;
            this.b1TypeOfReflectionLOCalB.Text = "Type of Reflection";
            // 
            // device2MatchInfoButtonCalB
            // 
            this.device2MatchInfoButtonCalB.Location = new System.Drawing.Point(62, 101);
            this.device2MatchInfoButtonCalB.Name = "device2MatchInfoButtonCalB";
            this.device2MatchInfoButtonCalB.Size = new System.Drawing.Size(95, 23);
            this.device2MatchInfoButtonCalB.TabIndex = 13;
            this.device2MatchInfoButtonCalB.Text = "Match Info";
            this.device2MatchInfoButtonCalB.UseVisualStyleBackColor = true;
            this.device2MatchInfoButtonCalB.Click += new System.EventHandler(this.device2MatchInfoButtonCalB_Click);
            // 
            // device2TypeSelCalB
            // 
            this.device2TypeSelCalB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.device2TypeSelCalB.FormattingEnabled = true;
            this.device2TypeSelCalB.Items.AddRange(new object[] {
            "Line",
            "Match"});
            this.device2TypeSelCalB.Location = new System.Drawing.Point(62, 70);
            this.device2TypeSelCalB.Name = "device2TypeSelCalB";
            this.device2TypeSelCalB.Size = new System.Drawing.Size(95, 21);
            this.device2TypeSelCalB.TabIndex = 12;
            this.device2TypeSelCalB.SelectedIndexChanged += new System.EventHandler(this.device2TypeSelCalB_SelectedIndexChanged);
            // 
            // device2LabelCalB
            // 
            this.device2LabelCalB.AutoSize = true;
            this.device2LabelCalB.Location = new System.Drawing.Point(6, 70);
            this.device2LabelCalB.Name = "device2LabelCalB";
            this.device2LabelCalB.Size = new System.Drawing.Size(50, 13);
            this.device2LabelCalB.TabIndex = 11;
            this.device2LabelCalB.Text = "Device 2";
            // 
            // device1LineCalB
            // 
            this.device1LineCalB.Location = new System.Drawing.Point(62, 15);
            this.device1LineCalB.Name = "device1LineCalB";
            this.device1LineCalB.ReadOnly = true;
            this.device1LineCalB.Size = new System.Drawing.Size(95, 20);
            this.device1LineCalB.TabIndex = 4;
            this.device1LineCalB.Text = "Line";
            // 
            // device1LabelCalB
            // 
            this.device1LabelCalB.AutoSize = true;
            this.device1LabelCalB.Location = new System.Drawing.Point(6, 16);
            this.device1LabelCalB.Name = "device1LabelCalB";
            this.device1LabelCalB.Size = new System.Drawing.Size(50, 13);
            this.device1LabelCalB.TabIndex = 3;
            this.device1LabelCalB.Text = "Device 1";
            // 
            // numberOfBndPanelCalB
            // 
            this.numberOfBndPanelCalB.Controls.Add(this.twoBandSelCalB);
            this.numberOfBndPanelCalB.Controls.Add(this.oneBandSelCalB);
            this.numberOfBndPanelCalB.Controls.Add(this.numberOfBandLOCalB);
            this.numberOfBndPanelCalB.Location = new System.Drawing.Point(10, 16);
            this.numberOfBndPanelCalB.Name = "numberOfBndPanelCalB";
            this.numberOfBndPanelCalB.Size = new System.Drawing.Size(415, 30);
            this.numberOfBndPanelCalB.TabIndex = 0;
            // 
            // twoBandSelCalB
            // 
            this.twoBandSelCalB.AutoSize = true;
            this.twoBandSelCalB.Location = new System.Drawing.Point(176, 11);
            this.twoBandSelCalB.Name = "twoBandSelCalB";
            this.twoBandSelCalB.Size = new System.Drawing.Size(31, 17);
            this.twoBandSelCalB.TabIndex = 3;
            this.twoBandSelCalB.Text = "2";
            this.twoBandSelCalB.UseVisualStyleBackColor = true;
            this.twoBandSelCalB.CheckedChanged += new System.EventHandler(this.BandSelLRLCalB_CheckedChanged);
            // 
            // oneBandSelCalB
            // 
            this.oneBandSelCalB.AutoSize = true;
            this.oneBandSelCalB.Checked = true;
            this.oneBandSelCalB.Location = new System.Drawing.Point(118, 11);
            this.oneBandSelCalB.Name = "oneBandSelCalB";
            this.oneBandSelCalB.Size = new System.Drawing.Size(31, 17);
            this.oneBandSelCalB.TabIndex = 2;
            this.oneBandSelCalB.TabStop = true;
            this.oneBandSelCalB.Text = "1";
            this.oneBandSelCalB.UseVisualStyleBackColor = true;
            // 
            // numberOfBandLOCalB
            // 
            this.numberOfBandLOCalB.AutoSize = true;
            this.numberOfBandLOCalB.Location = new System.Drawing.Point(3, 11);
            this.numberOfBandLOCalB.Name = "numberOfBandLOCalB";
            this.numberOfBandLOCalB.Size = new System.Drawing.Size(92, 13);
            this.numberOfBandLOCalB.TabIndex = 1;
            this.numberOfBandLOCalB.Text = "Number of Bands:";
            // 
            // referencePlanLocationGrpBoxCalB
            // 
            this.referencePlanLocationGrpBoxCalB.Controls.Add(this.refPlaneLocMiddleCalB);
            this.referencePlanLocationGrpBoxCalB.Controls.Add(this.refPlaneLocEndCalB);
            this.referencePlanLocationGrpBoxCalB.Location = new System.Drawing.Point(14, 12);
            this.referencePlanLocationGrpBoxCalB.Name = "referencePlanLocationGrpBoxCalB";
            this.referencePlanLocationGrpBoxCalB.Size = new System.Drawing.Size(591, 40);
            this.referencePlanLocationGrpBoxCalB.TabIndex = 25;
            this.referencePlanLocationGrpBoxCalB.TabStop = false;
            this.referencePlanLocationGrpBoxCalB.Text = "Reference Plane Location";
            // 
            // refPlaneLocMiddleCalB
            // 
            this.refPlaneLocMiddleCalB.AutoSize = true;
            this.refPlaneLocMiddleCalB.Location = new System.Drawing.Point(265, 19);
            this.refPlaneLocMiddleCalB.Name = "refPlaneLocMiddleCalB";
            this.refPlaneLocMiddleCalB.Size = new System.Drawing.Size(100, 17);
            this.refPlaneLocMiddleCalB.TabIndex = 2;
            this.refPlaneLocMiddleCalB.Text = "Middle of Line 1";
            this.refPlaneLocMiddleCalB.UseVisualStyleBackColor = true;
            // 
            // refPlaneLocEndCalB
            // 
            this.refPlaneLocEndCalB.AutoSize = true;
            this.refPlaneLocEndCalB.Checked = true;
            this.refPlaneLocEndCalB.Location = new System.Drawing.Point(10, 19);
            this.refPlaneLocEndCalB.Name = "refPlaneLocEndCalB";
            this.refPlaneLocEndCalB.Size = new System.Drawing.Size(93, 17);
            this.refPlaneLocEndCalB.TabIndex = 1;
            this.refPlaneLocEndCalB.TabStop = true;
            this.refPlaneLocEndCalB.Text = "Ends of Line 1";
            this.refPlaneLocEndCalB.UseVisualStyleBackColor = true;
            // 
            // lrlPortConfiguration
            // 
            this.lrlPortConfiguration.Controls.Add(this.calBPortSelectionGrpBox);
            this.lrlPortConfiguration.Controls.Add(this.calPortSelectionGrpBox);
            this.lrlPortConfiguration.Location = new System.Drawing.Point(12, 17);
            this.lrlPortConfiguration.Name = "lrlPortConfiguration";
            this.lrlPortConfiguration.Padding = new System.Windows.Forms.Padding(1);
            this.lrlPortConfiguration.Size = new System.Drawing.Size(680, 100);
            this.lrlPortConfiguration.TabIndex = 0;
            this.lrlPortConfiguration.TabStop = false;
            this.lrlPortConfiguration.Text = "Full Three Port Cal Config(1-2,3-4 combos are not allowed)";
            // 
            // calBPortSelectionGrpBox
            // 
            this.calBPortSelectionGrpBox.Controls.Add(this.twoThreeCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.oneFourCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.twoFourCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.oneThreeCalB);
            this.calBPortSelectionGrpBox.Location = new System.Drawing.Point(335, 29);
            this.calBPortSelectionGrpBox.Name = "calBPortSelectionGrpBox";
            this.calBPortSelectionGrpBox.Size = new System.Drawing.Size(326, 43);
            this.calBPortSelectionGrpBox.TabIndex = 4;
            this.calBPortSelectionGrpBox.TabStop = false;
            this.calBPortSelectionGrpBox.Text = "Cal B Ports(Select Port Pair, One port must be shared with Cal A)";
            // 
            // twoThreeCalB
            // 
            this.twoThreeCalB.AutoSize = true;
            this.twoThreeCalB.Checked = true;
            this.twoThreeCalB.Location = new System.Drawing.Point(176, 17);
            this.twoThreeCalB.Name = "twoThreeCalB";
            this.twoThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalB.TabIndex = 7;
            this.twoThreeCalB.TabStop = true;
            this.twoThreeCalB.Text = "2,3";
            this.twoThreeCalB.UseVisualStyleBackColor = true;
            this.twoThreeCalB.CheckedChanged += new System.EventHandler(this.calBPortPair_CheckedChanged);
            // 
            // oneFourCalB
            // 
            this.oneFourCalB.AutoSize = true;
            this.oneFourCalB.Location = new System.Drawing.Point(99, 17);
            this.oneFourCalB.Name = "oneFourCalB";
            this.oneFourCalB.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalB.TabIndex = 6;
            this.oneFourCalB.Text = "1,4";
            this.oneFourCalB.UseVisualStyleBackColor = true;
            this.oneFourCalB.CheckedChanged += new System.EventHandler(this.calBPortPair_CheckedChanged);
            // 
            // twoFourCalB
            // 
            this.twoFourCalB.AutoSize = true;
            this.twoFourCalB.Enabled = false;
            this.twoFourCalB.Location = new System.Drawing.Point(260, 17);
            this.twoFourCalB.Name = "twoFourCalB";
            this.twoFourCalB.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalB.TabIndex = 5;
            this.twoFourCalB.Text = "2,4";
            this.twoFourCalB.UseVisualStyleBackColor = true;
            this.twoFourCalB.CheckedChanged += new System.EventHandler(this.calBPortPair_CheckedChanged);
            // 
            // oneThreeCalB
            // 
            this.oneThreeCalB.AutoSize = true;
            this.oneThreeCalB.Enabled = false;
            this.oneThreeCalB.Location = new System.Drawing.Point(27, 17);
            this.oneThreeCalB.Name = "oneThreeCalB";
            this.oneThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalB.TabIndex = 4;
            this.oneThreeCalB.Text = "1,3";
            this.oneThreeCalB.UseVisualStyleBackColor = true;
            this.oneThreeCalB.CheckedChanged += new System.EventHandler(this.calBPortPair_CheckedChanged);
            // 
            // calPortSelectionGrpBox
            // 
            this.calPortSelectionGrpBox.Controls.Add(this.twoThreeCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.oneFourCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.twoFourCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.oneThreeCalA);
            this.calPortSelectionGrpBox.Location = new System.Drawing.Point(21, 29);
            this.calPortSelectionGrpBox.Name = "calPortSelectionGrpBox";
            this.calPortSelectionGrpBox.Size = new System.Drawing.Size(308, 43);
            this.calPortSelectionGrpBox.TabIndex = 3;
            this.calPortSelectionGrpBox.TabStop = false;
            this.calPortSelectionGrpBox.Text = "Cal A (Select Port Pair)";
            // 
            // twoThreeCalA
            // 
            this.twoThreeCalA.AutoSize = true;
            this.twoThreeCalA.Location = new System.Drawing.Point(167, 17);
            this.twoThreeCalA.Name = "twoThreeCalA";
            this.twoThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalA.TabIndex = 3;
            this.twoThreeCalA.Text = "2,3";
            this.twoThreeCalA.UseVisualStyleBackColor = true;
            this.twoThreeCalA.CheckedChanged += new System.EventHandler(this.calAPortPair_CheckedChanged);
            // 
            // oneFourCalA
            // 
            this.oneFourCalA.AutoSize = true;
            this.oneFourCalA.Location = new System.Drawing.Point(90, 17);
            this.oneFourCalA.Name = "oneFourCalA";
            this.oneFourCalA.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalA.TabIndex = 2;
            this.oneFourCalA.Text = "1,4";
            this.oneFourCalA.UseVisualStyleBackColor = true;
            this.oneFourCalA.CheckedChanged += new System.EventHandler(this.calAPortPair_CheckedChanged);
            // 
            // twoFourCalA
            // 
            this.twoFourCalA.AutoSize = true;
            this.twoFourCalA.Location = new System.Drawing.Point(251, 17);
            this.twoFourCalA.Name = "twoFourCalA";
            this.twoFourCalA.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalA.TabIndex = 1;
            this.twoFourCalA.Text = "2,4";
            this.twoFourCalA.UseVisualStyleBackColor = true;
            this.twoFourCalA.CheckedChanged += new System.EventHandler(this.calAPortPair_CheckedChanged);
            // 
            // oneThreeCalA
            // 
            this.oneThreeCalA.AutoSize = true;
            this.oneThreeCalA.Checked = true;
            this.oneThreeCalA.Location = new System.Drawing.Point(18, 17);
            this.oneThreeCalA.Name = "oneThreeCalA";
            this.oneThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalA.TabIndex = 0;
            this.oneThreeCalA.TabStop = true;
            this.oneThreeCalA.Text = "1,3";
            this.oneThreeCalA.UseVisualStyleBackColor = true;
            this.oneThreeCalA.CheckedChanged += new System.EventHandler(this.calAPortPair_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(381, 850);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 23;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(272, 850);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 22;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // singletonInfoBtn
            // 
            this.singletonInfoBtn.Location = new System.Drawing.Point(307, 129);
            this.singletonInfoBtn.Name = "singletonInfoBtn";
            this.singletonInfoBtn.Size = new System.Drawing.Size(90, 24);
            this.singletonInfoBtn.TabIndex = 30;
            this.singletonInfoBtn.Text = "Singleton Info";
            this.singletonInfoBtn.UseVisualStyleBackColor = true;
            this.singletonInfoBtn.Click += new System.EventHandler(this.singletonInfoBtn_Click);
            // 
            // ThreePortCalLRLCoaxial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 668);
            this.Name = "ThreePortCalLRLCoaxial";
            this.Text = "Three Port Cal Setup (LRL\\LRM, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.selectTypeGrpBox.ResumeLayout(false);
            this.selectTypeGrpBox.PerformLayout();
            this.definitionPanel.ResumeLayout(false);
            this.lrlSingletonGrpBox.ResumeLayout(false);
            this.reflectionComponentGrpBoxSingleton.ResumeLayout(false);
            this.shortLikePanelCalS.ResumeLayout(false);
            this.shortLikePanelCalS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortLikePECalS)).EndInit();
            this.openLikePanelCalS.ResumeLayout(false);
            this.openLikePanelCalS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openLikePECalS)).EndInit();
            this.bandDefGrpBoxSingleton.ResumeLayout(false);
            this.band2PanelSingleton.ResumeLayout(false);
            this.breakPtGrpBoxSingleton.ResumeLayout(false);
            this.breakPtGrpBoxSingleton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineNewfreqPESingleton)).EndInit();
            this.band2GrpBoxSingleton.ResumeLayout(false);
            this.band2GrpBoxSingleton.PerformLayout();
            this.device4LineMatchPanelCalS.ResumeLayout(false);
            this.lineLengthPanelB2CalS.ResumeLayout(false);
            this.lineLengthPanelB2CalS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalSPE)).EndInit();
            this.useMatchB2PanelCalS.ResumeLayout(false);
            this.useMatchB2CalSGrpBox.ResumeLayout(false);
            this.useMatchB2CalSGrpBox.PerformLayout();
            this.device3LinePanelSingleton.ResumeLayout(false);
            this.device3LinePanelSingleton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLenghtB2PESingleton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossB2PESingleton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineFreqB2PESingleton)).EndInit();
            this.band1PanelSingleton.ResumeLayout(false);
            this.band1GrpBoxSingleton.ResumeLayout(false);
            this.band1GrpBoxSingleton.PerformLayout();
            this.device2LineMatchPanelCalS.ResumeLayout(false);
            this.lineLengthPanelB1CalS.ResumeLayout(false);
            this.lineLengthPanelB1CalS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalSPE)).EndInit();
            this.useMatchB1PanelCalS.ResumeLayout(false);
            this.useMatchB1CalSGrpBox.ResumeLayout(false);
            this.useMatchB1CalSGrpBox.PerformLayout();
            this.device1B1LinePanelSingleton.ResumeLayout(false);
            this.device1B1LinePanelSingleton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalSPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossB1PESingleton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineFreqB1PESingleton)).EndInit();
            this.numberOfBandsPanelSingleton.ResumeLayout(false);
            this.numberOfBandsPanelSingleton.PerformLayout();
            this.referencePlanLocationGrpBoxSingleton.ResumeLayout(false);
            this.referencePlanLocationGrpBoxSingleton.PerformLayout();
            this.singletonPortConfiguration.ResumeLayout(false);
            this.singletonPortSelection.ResumeLayout(false);
            this.singletonPortSelection.PerformLayout();
            this.twoPortLRLGrpBox.ResumeLayout(false);
            this.twoPortLRLGrpBox.PerformLayout();
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPicture)).EndInit();
            this.lrlGrpBox.ResumeLayout(false);
            this.tabCtrllor.ResumeLayout(false);
            this.calATab.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.reflectionComponentGrpBoxCalA.ResumeLayout(false);
            this.shortLikePanelCalA.ResumeLayout(false);
            this.shortLikePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            this.openLikePanelCalA.ResumeLayout(false);
            this.openLikePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            this.bandDefGrpBoxCalA.ResumeLayout(false);
            this.band2PanelCalA.ResumeLayout(false);
            this.breakPtGrpBoxCalA.ResumeLayout(false);
            this.breakPtGrpBoxCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalAPE)).EndInit();
            this.band2GrpBoxCalA.ResumeLayout(false);
            this.band2GrpBoxCalA.PerformLayout();
            this.device4LineMatchPanelCalA.ResumeLayout(false);
            this.useMatchB2PanelCalA.ResumeLayout(false);
            this.useMatchB2CalAGrpBox.ResumeLayout(false);
            this.useMatchB2CalAGrpBox.PerformLayout();
            this.lineLengthPanelB2CalA.ResumeLayout(false);
            this.lineLengthPanelB2CalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalAPE)).EndInit();
            this.device3LinePanelCalA.ResumeLayout(false);
            this.device3LinePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalAPE)).EndInit();
            this.band1PanelCalA.ResumeLayout(false);
            this.band1GrpBoxCalA.ResumeLayout(false);
            this.band1GrpBoxCalA.PerformLayout();
            this.device2LineMatchPanelCalA.ResumeLayout(false);
            this.lineLengthPanelB1CalA.ResumeLayout(false);
            this.lineLengthPanelB1CalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalAPE)).EndInit();
            this.useMatchB1PanelCalA.ResumeLayout(false);
            this.useMatchB1CalAGrpBox.ResumeLayout(false);
            this.useMatchB1CalAGrpBox.PerformLayout();
            this.device1LinePanelCalA.ResumeLayout(false);
            this.device1LinePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalAPE)).EndInit();
            this.numberOfBndPanelCalA.ResumeLayout(false);
            this.numberOfBndPanelCalA.PerformLayout();
            this.referencePlanLocationGrpBoxCalA.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalA.PerformLayout();
            this.calBTab.ResumeLayout(false);
            this.calBGrpBox.ResumeLayout(false);
            this.tabBPanel.ResumeLayout(false);
            this.reflectionComponentGrpBoxCalB.ResumeLayout(false);
            this.shortLikePanelCalB.ResumeLayout(false);
            this.shortLikePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            this.openLikePanelCalB.ResumeLayout(false);
            this.openLikePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            this.bandDefGrpBoxCalB.ResumeLayout(false);
            this.band2PanelCalB.ResumeLayout(false);
            this.breakPtGrpBoxCalB.ResumeLayout(false);
            this.breakPtGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValueCalBPE)).EndInit();
            this.band2GrpBoxCalB.ResumeLayout(false);
            this.band2GrpBoxCalB.PerformLayout();
            this.device4LineMatchPanelCalB.ResumeLayout(false);
            this.useMatchB2PanelCalB.ResumeLayout(false);
            this.useMatchB2CalBGrpBox.ResumeLayout(false);
            this.useMatchB2CalBGrpBox.PerformLayout();
            this.lineLengthPanelB2CalB.ResumeLayout(false);
            this.lineLengthPanelB2CalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device4LineLengthCalBPE)).EndInit();
            this.device3LinePanelCalB.ResumeLayout(false);
            this.device3LinePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device3LossFreqCalBPE)).EndInit();
            this.band1PanelCalB.ResumeLayout(false);
            this.band1GrpBoxCalB.ResumeLayout(false);
            this.band1GrpBoxCalB.PerformLayout();
            this.device2LineMatchPanelCalB.ResumeLayout(false);
            this.useMatchB1PanelCalB.ResumeLayout(false);
            this.useMatchB1CalBGrpBox.ResumeLayout(false);
            this.useMatchB1CalBGrpBox.PerformLayout();
            this.lineLengthPanelB1CalB.ResumeLayout(false);
            this.lineLengthPanelB1CalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device2LineLengthCalBPE)).EndInit();
            this.device1LinePanelCalB.ResumeLayout(false);
            this.device1LinePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LineLossCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.device1LossFreqCalBPE)).EndInit();
            this.numberOfBndPanelCalB.ResumeLayout(false);
            this.numberOfBndPanelCalB.PerformLayout();
            this.referencePlanLocationGrpBoxCalB.ResumeLayout(false);
            this.referencePlanLocationGrpBoxCalB.PerformLayout();
            this.lrlPortConfiguration.ResumeLayout(false);
            this.calBPortSelectionGrpBox.ResumeLayout(false);
            this.calBPortSelectionGrpBox.PerformLayout();
            this.calPortSelectionGrpBox.ResumeLayout(false);
            this.calPortSelectionGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
