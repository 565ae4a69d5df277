namespace SolriFen.TablesDialogsComponents
{
partial class IMDConfig : SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl
{
    private System.Windows.Forms.Label tone1EffPowerLabel;
    private System.Windows.Forms.Label port1RcvrAttenLabel;
    private System.Windows.Forms.Label tone1SrcAttenLabel;
    private System.Windows.Forms.Label tone1SweptFreqPowerLabel;
    private System.Windows.Forms.Label tone1StartFreqLabel;
    private System.Windows.Forms.GroupBox sweptFreqSetupGrpBox;
    private System.Windows.Forms.Label DeltaLabel;
    private System.Windows.Forms.Label centerFreqStartLabel;
    private System.Windows.Forms.ComboBox IMDModeSel;
    private System.Windows.Forms.Label IMDModeLabel;
    private System.Windows.Forms.Label tone2EffPowerLabel;
    private System.Windows.Forms.Label port2RcvrAttenLabel;
    private System.Windows.Forms.Label tone2SrcAttenLabel;
    private System.Windows.Forms.Label tone2SweptFreqPowerLabel;
    private System.Windows.Forms.Label tone2StartFreqLabel;
    private System.Windows.Forms.DataGridView responseGridView;
    private System.Windows.Forms.Label tone2StopFreqLabel;
    private System.Windows.Forms.Label tone1StopFreqLabel;
    private System.Windows.Forms.Label centerFreqStopLabel;
    private SolriFen.TextBoxComponents.TextBoxToolStrip ToolStrip;
    private System.Windows.Forms.Button responseConfigButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button doneButton;
    private System.Windows.Forms.Label productIFBWLabel;
    private System.Windows.Forms.Label toneIFBWLabel;
    private System.Windows.Forms.GroupBox rcvrAttenGrpBox;
    private System.Windows.Forms.PictureBox currentConnectionImageBox;
    private System.Windows.Forms.Label tone1SVFreqLabel;
    private System.Windows.Forms.Label tone2SVFreqLabel;
    private System.Windows.Forms.Label tone1SVSrcAttenLabel;
    private System.Windows.Forms.Label tone1SVPowerLabel;
    private System.Windows.Forms.Label tone2SVSrcAttenLabel;
    private System.Windows.Forms.Label tone2SVPowerLabel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox SVSetupGrpBox;
    private System.Windows.Forms.Label SVCenterFreqLabel;
    private System.Windows.Forms.Label SVDeltaLabel;
    private System.Windows.Forms.NumericUpDown SVOrderSelect;
    private System.Windows.Forms.Label SVOrderLabel;
    private System.Windows.Forms.CheckBox secondOrderCheckBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric SVCenterFreqTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric SVToneDeltaTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric sweptFreqCenterFreqStartTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric sweptFreqCenterFreqStopTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric sweptFreqDeltaOffsetTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SVPowerTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SVPowerTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SweptFreqPowerTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SweptFreqPowerTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric IFBWProductTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric numPointsTextBox;
    private System.Windows.Forms.Label numPointsLabel;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SrcAttenTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SrcAttenTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SVSrcAttenTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SVSrcAttenTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric port2RcvrAttenTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric port1RcvrAttenTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric IFBWToneTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SVFreqTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SVFreqTextBox;
    private System.Windows.Forms.Label tone1SweptFreqPower54GLabel;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SweptFreqPower54GTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SweptFreqPower54GTextBox;
    private System.Windows.Forms.Label tone2SweptFreqPower54GLabel;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SVPower54GTextBox;
    private System.Windows.Forms.Label tone1SVPower54GLabel;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SVPower54GTextBox;
    private System.Windows.Forms.Label tone2SVPower54GLabel;
    private System.Windows.Forms.Label tone1EffectivePower;
    private System.Windows.Forms.GroupBox SVOrderSelectGrpBox;
    private System.Windows.Forms.ComboBox rcvrPortSel;
    private System.Windows.Forms.Label rcvrPortLabel;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SweptFreqStartTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone1SweptFreqStopTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SweptFreqStopTextBox;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tone2SweptFreqStartTextBox;
    private System.Windows.Forms.GroupBox gainRangingGrpBox;
    private System.Windows.Forms.ComboBox gainRangingStateSel;
    private System.Windows.Forms.RadioButton gainRangingManualRadio;
    private System.Windows.Forms.RadioButton gainRangingAutoRadio;
    private System.Windows.Forms.PictureBox currentModeImageBox;
    private System.Windows.Forms.PictureBox greenDotImgBox;
    private System.Windows.Forms.PictureBox yellowDotImgBox;
    private System.Windows.Forms.GroupBox tone2GrpBox;
    private System.Windows.Forms.GroupBox tone1GrpBox;
    private System.Windows.Forms.ComboBox tone1SourceSel;
    private System.Windows.Forms.ComboBox tone2SourceSel;
    private System.Windows.Forms.Panel tone1sweptFreqPanel;
    private System.Windows.Forms.Panel tone2sweptFreqPanel;
    private System.Windows.Forms.Panel tone2SVPanel;
    private System.Windows.Forms.Panel tone1SVPanel;
    private System.Windows.Forms.Label ExtSrcReqLabel;
    private System.Windows.Forms.ErrorProvider externalSrcErrorProvider;
    private System.Windows.Forms.Button RefreshSrcBtn;
    private System.Windows.Forms.ToolTip RefreshSrcToolTip;
    private System.Windows.Forms.CheckBox chboxReduceSpurs;
    private System.Windows.Forms.Button resetButton;
    private System.Windows.Forms.CheckBox coupleIntSrcPowerCheckbox;
    private System.Windows.Forms.CheckBox CheckBoxLogSamples;
    private System.Windows.Forms.Label LabelFs;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric TextBoxFs;
    private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric TextBoxNumberSamples;
    private System.Windows.Forms.CheckBox CheckBoxDFT;
    private System.Windows.Forms.Label LabelNumberSamples;
    private System.Windows.Forms.ComboBox ComboBoxSweepTypeSel;
    private System.Windows.Forms.Label LabelIMDSweepType;
    private System.Windows.Forms.Label tone2EffectivePower;
    private System.Windows.Forms.Label internalSourcesLabel;
    private System.Windows.Forms.Label internalSource2Label;
    private System.Windows.Forms.Label internalSource1Label;
    private System.Windows.Forms.Label externalSourceRightLabel;
    private System.Windows.Forms.Label externalSourceLeftLabel;
    private System.Windows.Forms.Label externalSourceSingleLabel;
    private System.Windows.Forms.Label externalSourcesLabel;
    private System.Windows.Forms.Label internalCombinerLabel;
    private System.Windows.Forms.Label externalCombinerLabel;
    private System.Windows.Forms.Label internalSourceSingleLabel;
    private System.Windows.Forms.CheckBox CheckBoxUserNumSamples;
    private System.Windows.Forms.Label condorMainModuleLabel;
    private System.Windows.Forms.Label condorAuxModuleLabel;
    private System.Windows.Forms.Timer TimerAnimation;
    private System.Windows.Forms.Button ButtonDeleteResponses;
    private System.Windows.Forms.Timer TimerFreqErrorAnimation;
    private System.Windows.Forms.CheckBox CheckBoxAllIncluded;
    private System.Windows.Forms.CheckBox CheckBoxAllToBeDeleted;
    private System.Windows.Forms.Panel PanelImageBox;
    private System.Windows.Forms.GroupBox GroupBoxResponseType;
    private System.Windows.Forms.Button ButtonAddResponse;
    private System.Windows.Forms.RadioButton RadioButtonTypeTonePower;
    private System.Windows.Forms.RadioButton RadioButtonTypeRelativeToCarrier;
    private System.Windows.Forms.RadioButton RadioButtonTypeIP;
    private System.Windows.Forms.RadioButton RadioButtonTypeAsymmetry;
    private System.Windows.Forms.RadioButton RadioButtonTypeToneGain;
    private System.Windows.Forms.GroupBox GroupBoxResponseOrder;
    private System.Windows.Forms.RadioButton RadioButtonOrder7;
    private System.Windows.Forms.RadioButton RadioButtonOrder5;
    private System.Windows.Forms.RadioButton RadioButtonOrder3;
    private System.Windows.Forms.RadioButton RadioButtonOrder2;
    private System.Windows.Forms.RadioButton RadioButtonOrder1;
    private System.Windows.Forms.RadioButton RadioButtonOrder9;
    private System.Windows.Forms.GroupBox GroupBoxRefPlane;
    private System.Windows.Forms.RadioButton RadioButtonOutput;
    private System.Windows.Forms.RadioButton RadioButtonInput;
    private System.Windows.Forms.GroupBox GroupBoxSide;
    private System.Windows.Forms.RadioButton RadioButtonMaxPower;
    private System.Windows.Forms.RadioButton RadioButtonMinPower;
    private System.Windows.Forms.RadioButton RadioButtonAvgPower;
    private System.Windows.Forms.RadioButton RadioButtonHigherFreq;
    private System.Windows.Forms.RadioButton RadioButtonLowerFreq;
    private System.Windows.Forms.GroupBox GroupBoxRefTone;
    private System.Windows.Forms.RadioButton RadioButtonRefMaxPower;
    private System.Windows.Forms.RadioButton RadioButtonRefMinPower;
    private System.Windows.Forms.RadioButton RadioButtonRefAvgPower;
    private System.Windows.Forms.RadioButton RadioButtonRefHigherFreq;
    private System.Windows.Forms.RadioButton RadioButtonRefLowerFreq;
    private System.Windows.Forms.DataGridViewCheckBoxColumn ChkIncludeTrace;
    private System.Windows.Forms.DataGridViewTextBoxColumn traceNumCol;
    private System.Windows.Forms.DataGridViewTextBoxColumn traceNameCol;
    private System.Windows.Forms.DataGridViewTextBoxColumn responseCol;
    private System.Windows.Forms.DataGridViewTextBoxColumn orderCol;
    private System.Windows.Forms.DataGridViewTextBoxColumn sideCol;
    private System.Windows.Forms.DataGridViewTextBoxColumn refPlaneCol;
    private System.Windows.Forms.DataGridViewTextBoxColumn refToneCol;
    private System.Windows.Forms.DataGridViewCheckBoxColumn ChkDeleteTrace;
    private AC_MiddleTierPublic.IIMDView defineIMDView;
    private AC_MiddleTierPublic.IIMDView applyIMDView;
    private IMDTraceSelectDlg traceConfig;
    internal AC_MiddleTierPublic.MTEnum.TraceEnum ActiveTraceNum;
    private System.Drawing.Color SelectedCellBackColor;
    private System.Drawing.Color SelectedCellForeColor;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tone1EffPowerLabel = new System.Windows.Forms.Label();
        this.port1RcvrAttenLabel = new System.Windows.Forms.Label();
        this.tone1SrcAttenLabel = new System.Windows.Forms.Label();
        this.tone1SweptFreqPowerLabel = new System.Windows.Forms.Label();
        this.tone1StartFreqLabel = new System.Windows.Forms.Label();
        this.sweptFreqSetupGrpBox = new System.Windows.Forms.GroupBox();
        this.DeltaLabel = new System.Windows.Forms.Label();
        this.centerFreqStartLabel = new System.Windows.Forms.Label();
        this.IMDModeSel = new System.Windows.Forms.ComboBox();
        this.IMDModeLabel = new System.Windows.Forms.Label();
        this.tone2EffPowerLabel = new System.Windows.Forms.Label();
        this.port2RcvrAttenLabel = new System.Windows.Forms.Label();
        this.tone2SrcAttenLabel = new System.Windows.Forms.Label();
        this.tone2SweptFreqPowerLabel = new System.Windows.Forms.Label();
        this.tone2StartFreqLabel = new System.Windows.Forms.Label();
        this.responseGridView = new System.Windows.Forms.DataGridView();
        this.tone2StopFreqLabel = new System.Windows.Forms.Label();
        this.tone1StopFreqLabel = new System.Windows.Forms.Label();
        this.centerFreqStopLabel = new System.Windows.Forms.Label();
        this.ToolStrip = new SolriFen.TextBoxComponents.TextBoxToolStrip();
        this.responseConfigButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.doneButton = new System.Windows.Forms.Button();
        this.productIFBWLabel = new System.Windows.Forms.Label();
        this.toneIFBWLabel = new System.Windows.Forms.Label();
        this.rcvrAttenGrpBox = new System.Windows.Forms.GroupBox();
        this.currentConnectionImageBox = new System.Windows.Forms.PictureBox();
        this.tone1SVFreqLabel = new System.Windows.Forms.Label();
        this.tone2SVFreqLabel = new System.Windows.Forms.Label();
        this.tone1SVSrcAttenLabel = new System.Windows.Forms.Label();
        this.tone1SVPowerLabel = new System.Windows.Forms.Label();
        this.tone2SVSrcAttenLabel = new System.Windows.Forms.Label();
        this.tone2SVPowerLabel = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.SVSetupGrpBox = new System.Windows.Forms.GroupBox();
        this.SVCenterFreqLabel = new System.Windows.Forms.Label();
        this.SVDeltaLabel = new System.Windows.Forms.Label();
        this.SVOrderSelect = new System.Windows.Forms.NumericUpDown();
        this.SVOrderLabel = new System.Windows.Forms.Label();
        this.secondOrderCheckBox = new System.Windows.Forms.CheckBox();
        this.SVCenterFreqTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.SVToneDeltaTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.sweptFreqCenterFreqStartTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.sweptFreqCenterFreqStopTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.sweptFreqDeltaOffsetTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone1SVPowerTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SVPowerTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone1SweptFreqPowerTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SweptFreqPowerTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.IFBWProductTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.numPointsTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.numPointsLabel = new System.Windows.Forms.Label();
        this.tone1SrcAttenTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SrcAttenTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone1SVSrcAttenTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SVSrcAttenTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.port2RcvrAttenTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.port1RcvrAttenTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.IFBWToneTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SVFreqTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone1SVFreqTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone1SweptFreqPower54GLabel = new System.Windows.Forms.Label();
        this.tone1SweptFreqPower54GTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SweptFreqPower54GTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SweptFreqPower54GLabel = new System.Windows.Forms.Label();
        this.tone1SVPower54GTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone1SVPower54GLabel = new System.Windows.Forms.Label();
        this.tone2SVPower54GTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SVPower54GLabel = new System.Windows.Forms.Label();
        this.tone1EffectivePower = new System.Windows.Forms.Label();
        this.SVOrderSelectGrpBox = new System.Windows.Forms.GroupBox();
        this.rcvrPortSel = new System.Windows.Forms.ComboBox();
        this.rcvrPortLabel = new System.Windows.Forms.Label();
        this.tone1SweptFreqStartTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone1SweptFreqStopTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SweptFreqStopTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.tone2SweptFreqStartTextBox = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.gainRangingGrpBox = new System.Windows.Forms.GroupBox();
        this.gainRangingStateSel = new System.Windows.Forms.ComboBox();
        this.gainRangingManualRadio = new System.Windows.Forms.RadioButton();
        this.gainRangingAutoRadio = new System.Windows.Forms.RadioButton();
        this.currentModeImageBox = new System.Windows.Forms.PictureBox();
        this.greenDotImgBox = new System.Windows.Forms.PictureBox();
        this.yellowDotImgBox = new System.Windows.Forms.PictureBox();
        this.tone2GrpBox = new System.Windows.Forms.GroupBox();
        this.tone1GrpBox = new System.Windows.Forms.GroupBox();
        this.tone1SourceSel = new System.Windows.Forms.ComboBox();
        this.tone2SourceSel = new System.Windows.Forms.ComboBox();
        this.tone1sweptFreqPanel = new System.Windows.Forms.Panel();
        this.tone2sweptFreqPanel = new System.Windows.Forms.Panel();
        this.tone2SVPanel = new System.Windows.Forms.Panel();
        this.tone1SVPanel = new System.Windows.Forms.Panel();
        this.ExtSrcReqLabel = new System.Windows.Forms.Label();
        this.externalSrcErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        this.RefreshSrcBtn = new System.Windows.Forms.Button();
        this.RefreshSrcToolTip = new System.Windows.Forms.ToolTip(this.components);
        this.chboxReduceSpurs = new System.Windows.Forms.CheckBox();
        this.resetButton = new System.Windows.Forms.Button();
        this.coupleIntSrcPowerCheckbox = new System.Windows.Forms.CheckBox();
        this.CheckBoxLogSamples = new System.Windows.Forms.CheckBox();
        this.LabelFs = new System.Windows.Forms.Label();
        this.TextBoxFs = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.TextBoxNumberSamples = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
        this.CheckBoxDFT = new System.Windows.Forms.CheckBox();
        this.LabelNumberSamples = new System.Windows.Forms.Label();
        this.ComboBoxSweepTypeSel = new System.Windows.Forms.ComboBox();
        this.LabelIMDSweepType = new System.Windows.Forms.Label();
        this.tone2EffectivePower = new System.Windows.Forms.Label();
        this.internalSourcesLabel = new System.Windows.Forms.Label();
        this.internalSource2Label = new System.Windows.Forms.Label();
        this.internalSource1Label = new System.Windows.Forms.Label();
        this.externalSourceRightLabel = new System.Windows.Forms.Label();
        this.externalSourceLeftLabel = new System.Windows.Forms.Label();
        this.externalSourceSingleLabel = new System.Windows.Forms.Label();
        this.externalSourcesLabel = new System.Windows.Forms.Label();
        this.internalCombinerLabel = new System.Windows.Forms.Label();
        this.externalCombinerLabel = new System.Windows.Forms.Label();
        this.internalSourceSingleLabel = new System.Windows.Forms.Label();
        this.CheckBoxUserNumSamples = new System.Windows.Forms.CheckBox();
        this.condorMainModuleLabel = new System.Windows.Forms.Label();
        this.condorAuxModuleLabel = new System.Windows.Forms.Label();
        this.TimerAnimation = new System.Windows.Forms.Timer(this.components);
        this.ButtonDeleteResponses = new System.Windows.Forms.Button();
        this.TimerFreqErrorAnimation = new System.Windows.Forms.Timer(this.components);
        this.CheckBoxAllIncluded = new System.Windows.Forms.CheckBox();
        this.CheckBoxAllToBeDeleted = new System.Windows.Forms.CheckBox();
        this.PanelImageBox = new System.Windows.Forms.Panel();
        this.GroupBoxResponseType = new System.Windows.Forms.GroupBox();
        this.ButtonAddResponse = new System.Windows.Forms.Button();
        this.RadioButtonTypeTonePower = new System.Windows.Forms.RadioButton();
        this.RadioButtonTypeRelativeToCarrier = new System.Windows.Forms.RadioButton();
        this.RadioButtonTypeIP = new System.Windows.Forms.RadioButton();
        this.RadioButtonTypeAsymmetry = new System.Windows.Forms.RadioButton();
        this.RadioButtonTypeToneGain = new System.Windows.Forms.RadioButton();
        this.GroupBoxResponseOrder = new System.Windows.Forms.GroupBox();
        this.RadioButtonOrder7 = new System.Windows.Forms.RadioButton();
        this.RadioButtonOrder5 = new System.Windows.Forms.RadioButton();
        this.RadioButtonOrder3 = new System.Windows.Forms.RadioButton();
        this.RadioButtonOrder2 = new System.Windows.Forms.RadioButton();
        this.RadioButtonOrder1 = new System.Windows.Forms.RadioButton();
        this.RadioButtonOrder9 = new System.Windows.Forms.RadioButton();
        this.GroupBoxRefPlane = new System.Windows.Forms.GroupBox();
        this.RadioButtonOutput = new System.Windows.Forms.RadioButton();
        this.RadioButtonInput = new System.Windows.Forms.RadioButton();
        this.GroupBoxSide = new System.Windows.Forms.GroupBox();
        this.RadioButtonMaxPower = new System.Windows.Forms.RadioButton();
        this.RadioButtonMinPower = new System.Windows.Forms.RadioButton();
        this.RadioButtonAvgPower = new System.Windows.Forms.RadioButton();
        this.RadioButtonHigherFreq = new System.Windows.Forms.RadioButton();
        this.RadioButtonLowerFreq = new System.Windows.Forms.RadioButton();
        this.GroupBoxRefTone = new System.Windows.Forms.GroupBox();
        this.RadioButtonRefMaxPower = new System.Windows.Forms.RadioButton();
        this.RadioButtonRefMinPower = new System.Windows.Forms.RadioButton();
        this.RadioButtonRefAvgPower = new System.Windows.Forms.RadioButton();
        this.RadioButtonRefHigherFreq = new System.Windows.Forms.RadioButton();
        this.RadioButtonRefLowerFreq = new System.Windows.Forms.RadioButton();
        this.ChkIncludeTrace = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.traceNumCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.traceNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.responseCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.orderCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.sideCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.refPlaneCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.refToneCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ChkDeleteTrace = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.responseGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SVOrderSelect)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentConnectionImageBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentModeImageBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.greenDotImgBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.yellowDotImgBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.externalSrcErrorProvider)).BeginInit();
        this.scrollablePanel.SuspendLayout();
        this.toolStripContainer.ContentPanel.SuspendLayout();
        this.toolStripContainer.SuspendLayout();
        this.sweptFreqSetupGrpBox.SuspendLayout();
        this.rcvrAttenGrpBox.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SVSetupGrpBox.SuspendLayout();
        this.SVOrderSelectGrpBox.SuspendLayout();
        this.gainRangingGrpBox.SuspendLayout();
        this.tone2GrpBox.SuspendLayout();
        this.tone1GrpBox.SuspendLayout();
        this.tone1sweptFreqPanel.SuspendLayout();
        this.tone2sweptFreqPanel.SuspendLayout();
        this.tone2SVPanel.SuspendLayout();
        this.tone1SVPanel.SuspendLayout();
        this.PanelImageBox.SuspendLayout();
        this.GroupBoxResponseType.SuspendLayout();
        this.GroupBoxResponseOrder.SuspendLayout();
        this.GroupBoxRefPlane.SuspendLayout();
        this.GroupBoxSide.SuspendLayout();
        this.GroupBoxRefTone.SuspendLayout();
        this.SuspendLayout();
        // 
        // scrollablePanel
        // 
        this.scrollablePanel.Controls.Add(this.IMDModeLabel);
        this.scrollablePanel.Controls.Add(this.IMDModeSel);
        this.scrollablePanel.Controls.Add(this.LabelIMDSweepType);
        this.scrollablePanel.Controls.Add(this.ComboBoxSweepTypeSel);
        this.scrollablePanel.Controls.Add(this.chboxReduceSpurs);
        this.scrollablePanel.Controls.Add(this.coupleIntSrcPowerCheckbox);
        this.scrollablePanel.Controls.Add(this.RefreshSrcBtn);
        this.scrollablePanel.Controls.Add(this.ExtSrcReqLabel);
        this.scrollablePanel.Controls.Add(this.groupBox1);
        this.scrollablePanel.Controls.Add(this.PanelImageBox);
        this.scrollablePanel.Controls.Add(this.sweptFreqSetupGrpBox);
        this.scrollablePanel.Controls.Add(this.SVSetupGrpBox);
        this.scrollablePanel.Controls.Add(this.gainRangingGrpBox);
        this.scrollablePanel.Controls.Add(this.rcvrAttenGrpBox);
        this.scrollablePanel.Controls.Add(this.toneIFBWLabel);
        this.scrollablePanel.Controls.Add(this.IFBWToneTextBox);
        this.scrollablePanel.Controls.Add(this.productIFBWLabel);
        this.scrollablePanel.Controls.Add(this.IFBWProductTextBox);
        this.scrollablePanel.Controls.Add(this.rcvrPortLabel);
        this.scrollablePanel.Controls.Add(this.rcvrPortSel);
        this.scrollablePanel.Controls.Add(this.CheckBoxDFT);
        this.scrollablePanel.Controls.Add(this.CheckBoxLogSamples);
        this.scrollablePanel.Controls.Add(this.LabelFs);
        this.scrollablePanel.Controls.Add(this.TextBoxFs);
        this.scrollablePanel.Controls.Add(this.LabelNumberSamples);
        this.scrollablePanel.Controls.Add(this.TextBoxNumberSamples);
        this.scrollablePanel.Controls.Add(this.CheckBoxUserNumSamples);
        this.scrollablePanel.Controls.Add(this.currentConnectionImageBox);
        this.scrollablePanel.Controls.Add(this.internalSourcesLabel);
        this.scrollablePanel.Controls.Add(this.externalSourcesLabel);
        this.scrollablePanel.Controls.Add(this.internalSource1Label);
        this.scrollablePanel.Controls.Add(this.internalSource2Label);
        this.scrollablePanel.Controls.Add(this.internalSourceSingleLabel);
        this.scrollablePanel.Controls.Add(this.externalSourceSingleLabel);
        this.scrollablePanel.Controls.Add(this.externalSourceLeftLabel);
        this.scrollablePanel.Controls.Add(this.externalSourceRightLabel);
        this.scrollablePanel.Controls.Add(this.internalCombinerLabel);
        this.scrollablePanel.Controls.Add(this.externalCombinerLabel);
        this.scrollablePanel.Controls.Add(this.condorMainModuleLabel);
        this.scrollablePanel.Controls.Add(this.condorAuxModuleLabel);
        this.scrollablePanel.Controls.Add(this.tone1EffPowerLabel);
        this.scrollablePanel.Controls.Add(this.tone1EffectivePower);
        this.scrollablePanel.Controls.Add(this.tone2EffPowerLabel);
        this.scrollablePanel.Controls.Add(this.tone2EffectivePower);
        this.scrollablePanel.Controls.Add(this.yellowDotImgBox);
        this.scrollablePanel.Controls.Add(this.greenDotImgBox);
        this.scrollablePanel.Controls.Add(this.responseGridView);
        this.scrollablePanel.Controls.Add(this.GroupBoxResponseType);
        this.scrollablePanel.Controls.Add(this.GroupBoxResponseOrder);
        this.scrollablePanel.Controls.Add(this.GroupBoxSide);
        this.scrollablePanel.Controls.Add(this.GroupBoxRefPlane);
        this.scrollablePanel.Controls.Add(this.GroupBoxRefTone);
        this.scrollablePanel.Controls.Add(this.ButtonAddResponse);
        this.scrollablePanel.Controls.Add(this.ButtonDeleteResponses);
        this.scrollablePanel.Controls.Add(this.resetButton);
        this.scrollablePanel.Controls.Add(this.responseConfigButton);
        this.scrollablePanel.Controls.Add(this.doneButton);
        this.scrollablePanel.Controls.Add(this.cancelButton);
        this.scrollablePanel.Controls.Add(this.ToolStrip);
        // 
        // tone1EffPowerLabel
        // 
        this.tone1EffPowerLabel.Location = new System.Drawing.Point(731, 345);
        this.tone1EffPowerLabel.Text = "Tone 1 Eff. Power:";
        this.tone1EffPowerLabel.AutoSize = true;
        this.tone1EffPowerLabel.BackColor = System.Drawing.Color.Transparent;
        this.tone1EffPowerLabel.Tag = "imageText";
        this.tone1EffPowerLabel.Name = "tone1EffPowerLabel";
        // 
        // port1RcvrAttenLabel
        // 
        this.port1RcvrAttenLabel.Location = new System.Drawing.Point(8, 23);
        this.port1RcvrAttenLabel.Size = new System.Drawing.Size(95, 17);
        this.port1RcvrAttenLabel.Text = "Port 1 Atten:";
        this.port1RcvrAttenLabel.Name = "port1RcvrAttenLabel";
        // 
        // tone1SrcAttenLabel
        // 
        this.tone1SrcAttenLabel.Location = new System.Drawing.Point(0, 107);
        this.tone1SrcAttenLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1SrcAttenLabel.Text = "Src Atten:";
        this.tone1SrcAttenLabel.Name = "tone1SrcAttenLabel";
        // 
        // tone1SweptFreqPowerLabel
        // 
        this.tone1SweptFreqPowerLabel.Location = new System.Drawing.Point(0, 55);
        this.tone1SweptFreqPowerLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1SweptFreqPowerLabel.Text = "Power:";
        this.tone1SweptFreqPowerLabel.Name = "tone1SweptFreqPowerLabel";
        // 
        // tone1StartFreqLabel
        // 
        this.tone1StartFreqLabel.Location = new System.Drawing.Point(0, 3);
        this.tone1StartFreqLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1StartFreqLabel.Text = "Start Freq:";
        this.tone1StartFreqLabel.Name = "tone1StartFreqLabel";
        // 
        // sweptFreqSetupGrpBox
        // 
        this.sweptFreqSetupGrpBox.Controls.Add(this.centerFreqStartLabel);
        this.sweptFreqSetupGrpBox.Controls.Add(this.sweptFreqCenterFreqStartTextBox);
        this.sweptFreqSetupGrpBox.Controls.Add(this.centerFreqStopLabel);
        this.sweptFreqSetupGrpBox.Controls.Add(this.sweptFreqCenterFreqStopTextBox);
        this.sweptFreqSetupGrpBox.Controls.Add(this.DeltaLabel);
        this.sweptFreqSetupGrpBox.Controls.Add(this.sweptFreqDeltaOffsetTextBox);
        this.sweptFreqSetupGrpBox.Controls.Add(this.numPointsLabel);
        this.sweptFreqSetupGrpBox.Controls.Add(this.numPointsTextBox);
        this.sweptFreqSetupGrpBox.Location = new System.Drawing.Point(10, 320);
        this.sweptFreqSetupGrpBox.Size = new System.Drawing.Size(270, 125);
        this.sweptFreqSetupGrpBox.Text = "Swept Frequency Setup";
        this.sweptFreqSetupGrpBox.Name = "sweptFreqSetupGrpBox";
        // 
        // DeltaLabel
        // 
        this.DeltaLabel.Location = new System.Drawing.Point(8, 73);
        this.DeltaLabel.Size = new System.Drawing.Size(95, 17);
        this.DeltaLabel.Text = "Tone Delta:";
        this.DeltaLabel.Name = "DeltaLabel";
        // 
        // centerFreqStartLabel
        // 
        this.centerFreqStartLabel.Location = new System.Drawing.Point(8, 23);
        this.centerFreqStartLabel.Size = new System.Drawing.Size(95, 17);
        this.centerFreqStartLabel.Text = "Center Start:";
        this.centerFreqStartLabel.Name = "centerFreqStartLabel";
        // 
        // IMDModeSel
        // 
        this.IMDModeSel.Location = new System.Drawing.Point(88, 8);
        this.IMDModeSel.Size = new System.Drawing.Size(120, 21);
        this.IMDModeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.IMDModeSel.DisplayMember = "Key";
        this.IMDModeSel.ValueMember = "Value";
        this.IMDModeSel.Name = "IMDModeSel";
        this.IMDModeSel.SelectedIndexChanged += new System.EventHandler(this.IMDModeIndexSelectionChanged);
        this.IMDModeSel.Enter += new System.EventHandler(this.nonToolStripControl_Enter);
        // 
        // IMDModeLabel
        // 
        this.IMDModeLabel.Location = new System.Drawing.Point(10, 11);
        this.IMDModeLabel.Size = new System.Drawing.Size(75, 17);
        this.IMDModeLabel.Text = "IMD Mode:";
        this.IMDModeLabel.Name = "IMDModeLabel";
        // 
        // tone2EffPowerLabel
        // 
        this.tone2EffPowerLabel.Location = new System.Drawing.Point(731, 369);
        this.tone2EffPowerLabel.Text = "Tone 2 Eff. Power:";
        this.tone2EffPowerLabel.AutoSize = true;
        this.tone2EffPowerLabel.BackColor = System.Drawing.Color.Transparent;
        this.tone2EffPowerLabel.Tag = "imageText";
        this.tone2EffPowerLabel.Name = "tone2EffPowerLabel";
        // 
        // port2RcvrAttenLabel
        // 
        this.port2RcvrAttenLabel.Location = new System.Drawing.Point(8, 48);
        this.port2RcvrAttenLabel.Size = new System.Drawing.Size(95, 17);
        this.port2RcvrAttenLabel.Text = "Port 2 Atten:";
        this.port2RcvrAttenLabel.Name = "port2RcvrAttenLabel";
        // 
        // tone2SrcAttenLabel
        // 
        this.tone2SrcAttenLabel.Location = new System.Drawing.Point(0, 107);
        this.tone2SrcAttenLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2SrcAttenLabel.Text = "Src Atten:";
        this.tone2SrcAttenLabel.Name = "tone2SrcAttenLabel";
        // 
        // tone2SweptFreqPowerLabel
        // 
        this.tone2SweptFreqPowerLabel.Location = new System.Drawing.Point(0, 55);
        this.tone2SweptFreqPowerLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2SweptFreqPowerLabel.Text = "Power:";
        this.tone2SweptFreqPowerLabel.Name = "tone2SweptFreqPowerLabel";
        // 
        // tone2StartFreqLabel
        // 
        this.tone2StartFreqLabel.Location = new System.Drawing.Point(0, 3);
        this.tone2StartFreqLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2StartFreqLabel.Text = "Start Freq:";
        this.tone2StartFreqLabel.Name = "tone2StartFreqLabel";
        // 
        // responseGridView
        // 
        this.responseGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.ChkIncludeTrace,
        this.traceNumCol,
        this.traceNameCol,
        this.responseCol,
        this.orderCol,
        this.sideCol,
        this.refPlaneCol,
        this.refToneCol,
        this.ChkDeleteTrace});
        this.responseGridView.Location = new System.Drawing.Point(290, 580);
        this.responseGridView.Size = new System.Drawing.Size(670, 230);
        this.responseGridView.AllowUserToAddRows = false;
        this.responseGridView.AllowUserToDeleteRows = false;
        this.responseGridView.AllowUserToResizeRows = false;
        this.responseGridView.ReadOnly = true;
        this.responseGridView.RowHeadersVisible = false;
        this.responseGridView.MultiSelect = false;
        this.responseGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.responseGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.responseGridView.ColumnHeadersHeight = 24;
        this.responseGridView.Name = "responseGridView";
        this.responseGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.responseGridView_CellClick);
        this.responseGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.responseGridView_CellDoubleClick);
        this.responseGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.responseGridView_CellEnter);
        this.responseGridView.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.responseGridView_CellLeave);
        this.responseGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.responseGridView_CellPainting);
        this.responseGridView.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.responseGridView_RowStateChanged);
        this.responseGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.responseGridView_RowsAdded);
        this.responseGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.responseGridView_RowsRemoved);
        this.responseGridView.Enter += new System.EventHandler(this.nonToolStripControl_Enter);
        // 
        // tone2StopFreqLabel
        // 
        this.tone2StopFreqLabel.Location = new System.Drawing.Point(0, 29);
        this.tone2StopFreqLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2StopFreqLabel.Text = "Stop Freq:";
        this.tone2StopFreqLabel.Name = "tone2StopFreqLabel";
        // 
        // tone1StopFreqLabel
        // 
        this.tone1StopFreqLabel.Location = new System.Drawing.Point(0, 29);
        this.tone1StopFreqLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1StopFreqLabel.Text = "Stop Freq:";
        this.tone1StopFreqLabel.Name = "tone1StopFreqLabel";
        // 
        // centerFreqStopLabel
        // 
        this.centerFreqStopLabel.Location = new System.Drawing.Point(8, 48);
        this.centerFreqStopLabel.Size = new System.Drawing.Size(95, 17);
        this.centerFreqStopLabel.Text = "Center Stop:";
        this.centerFreqStopLabel.Name = "centerFreqStopLabel";
        // 
        // ToolStrip
        // 
        this.ToolStrip.Location = new System.Drawing.Point(10, 920);
        this.ToolStrip.Size = new System.Drawing.Size(950, 46);
        this.ToolStrip.Visible = false;
        this.ToolStrip.ShowCloseButton = false;
        this.ToolStrip.Label = "";
        this.ToolStrip.Controller = null;
        this.ToolStrip.Name = "ToolStrip";
        // 
        // responseConfigButton
        // 
        this.responseConfigButton.Location = new System.Drawing.Point(626, 872);
        this.responseConfigButton.Size = new System.Drawing.Size(106, 36);
        this.responseConfigButton.Text = "Response Config";
        this.responseConfigButton.UseVisualStyleBackColor = true;
        this.responseConfigButton.Name = "responseConfigButton";
        this.responseConfigButton.Click += new System.EventHandler(this.responseConfigButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(870, 872);
        this.cancelButton.Size = new System.Drawing.Size(90, 36);
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // doneButton
        // 
        this.doneButton.Location = new System.Drawing.Point(770, 872);
        this.doneButton.Size = new System.Drawing.Size(90, 36);
        this.doneButton.Text = "Done";
        this.doneButton.UseVisualStyleBackColor = true;
        this.doneButton.Name = "doneButton";
        this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
        // 
        // productIFBWLabel
        // 
        this.productIFBWLabel.Location = new System.Drawing.Point(10, 768);
        this.productIFBWLabel.Size = new System.Drawing.Size(100, 17);
        this.productIFBWLabel.Text = "IM Product IFBW:";
        this.productIFBWLabel.Name = "productIFBWLabel";
        // 
        // toneIFBWLabel
        // 
        this.toneIFBWLabel.Location = new System.Drawing.Point(10, 743);
        this.toneIFBWLabel.Size = new System.Drawing.Size(100, 17);
        this.toneIFBWLabel.Text = "Main Tone IFBW:";
        this.toneIFBWLabel.Name = "toneIFBWLabel";
        // 
        // rcvrAttenGrpBox
        // 
        this.rcvrAttenGrpBox.Controls.Add(this.port1RcvrAttenLabel);
        this.rcvrAttenGrpBox.Controls.Add(this.port1RcvrAttenTextBox);
        this.rcvrAttenGrpBox.Controls.Add(this.port2RcvrAttenLabel);
        this.rcvrAttenGrpBox.Controls.Add(this.port2RcvrAttenTextBox);
        this.rcvrAttenGrpBox.Location = new System.Drawing.Point(10, 660);
        this.rcvrAttenGrpBox.Size = new System.Drawing.Size(270, 75);
        this.rcvrAttenGrpBox.Text = "Receiver Attenuation";
        this.rcvrAttenGrpBox.Name = "rcvrAttenGrpBox";
        // 
        // currentConnectionImageBox
        // 
        this.currentConnectionImageBox.Location = new System.Drawing.Point(290, 320);
        this.currentConnectionImageBox.Size = new System.Drawing.Size(670, 255);
        this.currentConnectionImageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.currentConnectionImageBox.TabStop = false;
        this.currentConnectionImageBox.Name = "currentConnectionImageBox";
        // 
        // tone1SVFreqLabel
        // 
        this.tone1SVFreqLabel.Location = new System.Drawing.Point(0, 3);
        this.tone1SVFreqLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1SVFreqLabel.Text = "Freq:";
        this.tone1SVFreqLabel.Name = "tone1SVFreqLabel";
        // 
        // tone2SVFreqLabel
        // 
        this.tone2SVFreqLabel.Location = new System.Drawing.Point(0, 3);
        this.tone2SVFreqLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2SVFreqLabel.Text = "Freq:";
        this.tone2SVFreqLabel.Name = "tone2SVFreqLabel";
        // 
        // tone1SVSrcAttenLabel
        // 
        this.tone1SVSrcAttenLabel.Location = new System.Drawing.Point(0, 81);
        this.tone1SVSrcAttenLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1SVSrcAttenLabel.Text = "Src Atten:";
        this.tone1SVSrcAttenLabel.Name = "tone1SVSrcAttenLabel";
        // 
        // tone1SVPowerLabel
        // 
        this.tone1SVPowerLabel.Location = new System.Drawing.Point(0, 29);
        this.tone1SVPowerLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1SVPowerLabel.Text = "Power:";
        this.tone1SVPowerLabel.Name = "tone1SVPowerLabel";
        // 
        // tone2SVSrcAttenLabel
        // 
        this.tone2SVSrcAttenLabel.Location = new System.Drawing.Point(0, 81);
        this.tone2SVSrcAttenLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2SVSrcAttenLabel.Text = "Src Atten:";
        this.tone2SVSrcAttenLabel.Name = "tone2SVSrcAttenLabel";
        // 
        // tone2SVPowerLabel
        // 
        this.tone2SVPowerLabel.Location = new System.Drawing.Point(0, 29);
        this.tone2SVPowerLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2SVPowerLabel.Text = "Power:";
        this.tone2SVPowerLabel.Name = "tone2SVPowerLabel";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.tone1GrpBox);
        this.groupBox1.Controls.Add(this.tone2GrpBox);
        this.groupBox1.Location = new System.Drawing.Point(10, 36);
        this.groupBox1.Size = new System.Drawing.Size(700, 280);
        this.groupBox1.Text = "Tone Setup";
        this.groupBox1.Name = "groupBox1";
        // 
        // SVSetupGrpBox
        // 
        this.SVSetupGrpBox.Controls.Add(this.SVCenterFreqLabel);
        this.SVSetupGrpBox.Controls.Add(this.SVCenterFreqTextBox);
        this.SVSetupGrpBox.Controls.Add(this.SVDeltaLabel);
        this.SVSetupGrpBox.Controls.Add(this.SVToneDeltaTextBox);
        this.SVSetupGrpBox.Controls.Add(this.SVOrderSelectGrpBox);
        this.SVSetupGrpBox.Location = new System.Drawing.Point(10, 450);
        this.SVSetupGrpBox.Size = new System.Drawing.Size(270, 125);
        this.SVSetupGrpBox.Text = "Spectrum View Setup";
        this.SVSetupGrpBox.Name = "SVSetupGrpBox";
        // 
        // SVCenterFreqLabel
        // 
        this.SVCenterFreqLabel.Location = new System.Drawing.Point(8, 23);
        this.SVCenterFreqLabel.Size = new System.Drawing.Size(95, 17);
        this.SVCenterFreqLabel.Text = "Center Freq:";
        this.SVCenterFreqLabel.Name = "SVCenterFreqLabel";
        // 
        // SVDeltaLabel
        // 
        this.SVDeltaLabel.Location = new System.Drawing.Point(8, 48);
        this.SVDeltaLabel.Size = new System.Drawing.Size(95, 17);
        this.SVDeltaLabel.Text = "Tone Delta:";
        this.SVDeltaLabel.Name = "SVDeltaLabel";
        // 
        // SVOrderSelect
        // 
        this.SVOrderSelect.Location = new System.Drawing.Point(80, 18);
        this.SVOrderSelect.Size = new System.Drawing.Size(50, 20);
        this.SVOrderSelect.Minimum = 1m;
        this.SVOrderSelect.Maximum = 9m;
        this.SVOrderSelect.Increment = 2m;
        this.SVOrderSelect.Value = 3m;
        this.SVOrderSelect.Name = "SVOrderSelect";
        // 
        // SVOrderLabel
        // 
        this.SVOrderLabel.Location = new System.Drawing.Point(8, 21);
        this.SVOrderLabel.Size = new System.Drawing.Size(70, 17);
        this.SVOrderLabel.Text = "Max Order:";
        this.SVOrderLabel.Name = "SVOrderLabel";
        // 
        // secondOrderCheckBox
        // 
        this.secondOrderCheckBox.Location = new System.Drawing.Point(140, 18);
        this.secondOrderCheckBox.Size = new System.Drawing.Size(110, 20);
        this.secondOrderCheckBox.Text = "Include 2nd";
        this.secondOrderCheckBox.Name = "secondOrderCheckBox";
        // 
        // SVCenterFreqTextBox
        // 
        this.SVCenterFreqTextBox.Location = new System.Drawing.Point(105, 20);
        this.SVCenterFreqTextBox.Size = new System.Drawing.Size(150, 20);
        this.SVCenterFreqTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.SVCenterFreqTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.SVCenterFreqTextBox.MaximumVal = 1000000000000m;
        this.SVCenterFreqTextBox.MinimumVal = 0m;
        this.SVCenterFreqTextBox.SmallIncrement = 1m;
        this.SVCenterFreqTextBox.LargeIncrement = 10m;
        this.SVCenterFreqTextBox.TextBoxLabel = "Center Freq";
        this.SVCenterFreqTextBox.Name = "SVCenterFreqTextBox";
        this.SVCenterFreqTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.SVCenterFreqTextBox.TextChanged += new System.EventHandler(this.freqTextBox_TextChanged);
        // 
        // SVToneDeltaTextBox
        // 
        this.SVToneDeltaTextBox.Location = new System.Drawing.Point(105, 45);
        this.SVToneDeltaTextBox.Size = new System.Drawing.Size(150, 20);
        this.SVToneDeltaTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.SVToneDeltaTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.SVToneDeltaTextBox.MaximumVal = 1000000000000m;
        this.SVToneDeltaTextBox.MinimumVal = 0m;
        this.SVToneDeltaTextBox.SmallIncrement = 1m;
        this.SVToneDeltaTextBox.LargeIncrement = 10m;
        this.SVToneDeltaTextBox.TextBoxLabel = "Tone Delta";
        this.SVToneDeltaTextBox.Name = "SVToneDeltaTextBox";
        this.SVToneDeltaTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.SVToneDeltaTextBox.TextChanged += new System.EventHandler(this.freqTextBox_TextChanged);
        // 
        // sweptFreqCenterFreqStartTextBox
        // 
        this.sweptFreqCenterFreqStartTextBox.Location = new System.Drawing.Point(105, 20);
        this.sweptFreqCenterFreqStartTextBox.Size = new System.Drawing.Size(150, 20);
        this.sweptFreqCenterFreqStartTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.sweptFreqCenterFreqStartTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.sweptFreqCenterFreqStartTextBox.MaximumVal = 1000000000000m;
        this.sweptFreqCenterFreqStartTextBox.MinimumVal = 0m;
        this.sweptFreqCenterFreqStartTextBox.SmallIncrement = 1m;
        this.sweptFreqCenterFreqStartTextBox.LargeIncrement = 10m;
        this.sweptFreqCenterFreqStartTextBox.TextBoxLabel = "Center Freq Start";
        this.sweptFreqCenterFreqStartTextBox.Name = "sweptFreqCenterFreqStartTextBox";
        this.sweptFreqCenterFreqStartTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.sweptFreqCenterFreqStartTextBox.TextChanged += new System.EventHandler(this.freqTextBox_TextChanged);
        // 
        // sweptFreqCenterFreqStopTextBox
        // 
        this.sweptFreqCenterFreqStopTextBox.Location = new System.Drawing.Point(105, 45);
        this.sweptFreqCenterFreqStopTextBox.Size = new System.Drawing.Size(150, 20);
        this.sweptFreqCenterFreqStopTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.sweptFreqCenterFreqStopTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.sweptFreqCenterFreqStopTextBox.MaximumVal = 1000000000000m;
        this.sweptFreqCenterFreqStopTextBox.MinimumVal = 0m;
        this.sweptFreqCenterFreqStopTextBox.SmallIncrement = 1m;
        this.sweptFreqCenterFreqStopTextBox.LargeIncrement = 10m;
        this.sweptFreqCenterFreqStopTextBox.TextBoxLabel = "Center Freq Stop";
        this.sweptFreqCenterFreqStopTextBox.Name = "sweptFreqCenterFreqStopTextBox";
        this.sweptFreqCenterFreqStopTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.sweptFreqCenterFreqStopTextBox.TextChanged += new System.EventHandler(this.freqTextBox_TextChanged);
        // 
        // sweptFreqDeltaOffsetTextBox
        // 
        this.sweptFreqDeltaOffsetTextBox.Location = new System.Drawing.Point(105, 70);
        this.sweptFreqDeltaOffsetTextBox.Size = new System.Drawing.Size(150, 20);
        this.sweptFreqDeltaOffsetTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.sweptFreqDeltaOffsetTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.sweptFreqDeltaOffsetTextBox.MaximumVal = 1000000000000m;
        this.sweptFreqDeltaOffsetTextBox.MinimumVal = 0m;
        this.sweptFreqDeltaOffsetTextBox.SmallIncrement = 1m;
        this.sweptFreqDeltaOffsetTextBox.LargeIncrement = 10m;
        this.sweptFreqDeltaOffsetTextBox.TextBoxLabel = "Tone Delta";
        this.sweptFreqDeltaOffsetTextBox.Name = "sweptFreqDeltaOffsetTextBox";
        this.sweptFreqDeltaOffsetTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.sweptFreqDeltaOffsetTextBox.TextChanged += new System.EventHandler(this.freqTextBox_TextChanged);
        // 
        // tone1SVPowerTextBox
        // 
        this.tone1SVPowerTextBox.Location = new System.Drawing.Point(75, 26);
        this.tone1SVPowerTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SVPowerTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone1SVPowerTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SVPowerTextBox.MaximumVal = 100m;
        this.tone1SVPowerTextBox.MinimumVal = -100m;
        this.tone1SVPowerTextBox.SmallIncrement = 1m;
        this.tone1SVPowerTextBox.LargeIncrement = 10m;
        this.tone1SVPowerTextBox.TextBoxLabel = "Tone 1 Power";
        this.tone1SVPowerTextBox.Name = "tone1SVPowerTextBox";
        this.tone1SVPowerTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SVPowerTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // tone2SVPowerTextBox
        // 
        this.tone2SVPowerTextBox.Location = new System.Drawing.Point(75, 26);
        this.tone2SVPowerTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SVPowerTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone2SVPowerTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SVPowerTextBox.MaximumVal = 100m;
        this.tone2SVPowerTextBox.MinimumVal = -100m;
        this.tone2SVPowerTextBox.SmallIncrement = 1m;
        this.tone2SVPowerTextBox.LargeIncrement = 10m;
        this.tone2SVPowerTextBox.TextBoxLabel = "Tone 2 Power";
        this.tone2SVPowerTextBox.Name = "tone2SVPowerTextBox";
        this.tone2SVPowerTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SVPowerTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // tone1SweptFreqPowerTextBox
        // 
        this.tone1SweptFreqPowerTextBox.Location = new System.Drawing.Point(75, 52);
        this.tone1SweptFreqPowerTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SweptFreqPowerTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone1SweptFreqPowerTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SweptFreqPowerTextBox.MaximumVal = 100m;
        this.tone1SweptFreqPowerTextBox.MinimumVal = -100m;
        this.tone1SweptFreqPowerTextBox.SmallIncrement = 1m;
        this.tone1SweptFreqPowerTextBox.LargeIncrement = 10m;
        this.tone1SweptFreqPowerTextBox.TextBoxLabel = "Tone 1 Power";
        this.tone1SweptFreqPowerTextBox.Name = "tone1SweptFreqPowerTextBox";
        this.tone1SweptFreqPowerTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SweptFreqPowerTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // tone2SweptFreqPowerTextBox
        // 
        this.tone2SweptFreqPowerTextBox.Location = new System.Drawing.Point(75, 52);
        this.tone2SweptFreqPowerTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SweptFreqPowerTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone2SweptFreqPowerTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SweptFreqPowerTextBox.MaximumVal = 100m;
        this.tone2SweptFreqPowerTextBox.MinimumVal = -100m;
        this.tone2SweptFreqPowerTextBox.SmallIncrement = 1m;
        this.tone2SweptFreqPowerTextBox.LargeIncrement = 10m;
        this.tone2SweptFreqPowerTextBox.TextBoxLabel = "Tone 2 Power";
        this.tone2SweptFreqPowerTextBox.Name = "tone2SweptFreqPowerTextBox";
        this.tone2SweptFreqPowerTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SweptFreqPowerTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // IFBWProductTextBox
        // 
        this.IFBWProductTextBox.Location = new System.Drawing.Point(115, 765);
        this.IFBWProductTextBox.Size = new System.Drawing.Size(165, 20);
        this.IFBWProductTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.IFBWProductTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.IFBWProductTextBox.MaximumVal = 1000000m;
        this.IFBWProductTextBox.MinimumVal = 1m;
        this.IFBWProductTextBox.SmallIncrement = 1m;
        this.IFBWProductTextBox.LargeIncrement = 10m;
        this.IFBWProductTextBox.TextBoxLabel = "IM Product IFBW";
        this.IFBWProductTextBox.Name = "IFBWProductTextBox";
        this.IFBWProductTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        // 
        // numPointsTextBox
        // 
        this.numPointsTextBox.Location = new System.Drawing.Point(105, 95);
        this.numPointsTextBox.Size = new System.Drawing.Size(150, 20);
        this.numPointsTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.numPointsTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.numPointsTextBox.MaximumVal = 25000m;
        this.numPointsTextBox.MinimumVal = 2m;
        this.numPointsTextBox.SmallIncrement = 1m;
        this.numPointsTextBox.LargeIncrement = 10m;
        this.numPointsTextBox.TextBoxLabel = "Number of Points";
        this.numPointsTextBox.Name = "numPointsTextBox";
        this.numPointsTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        // 
        // numPointsLabel
        // 
        this.numPointsLabel.Location = new System.Drawing.Point(8, 98);
        this.numPointsLabel.Size = new System.Drawing.Size(95, 17);
        this.numPointsLabel.Text = "# of Points:";
        this.numPointsLabel.Name = "numPointsLabel";
        // 
        // tone1SrcAttenTextBox
        // 
        this.tone1SrcAttenTextBox.Location = new System.Drawing.Point(75, 104);
        this.tone1SrcAttenTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SrcAttenTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone1SrcAttenTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SrcAttenTextBox.MaximumVal = 70m;
        this.tone1SrcAttenTextBox.MinimumVal = 0m;
        this.tone1SrcAttenTextBox.SmallIncrement = 1m;
        this.tone1SrcAttenTextBox.LargeIncrement = 10m;
        this.tone1SrcAttenTextBox.TextBoxLabel = "Tone 1 Src Atten";
        this.tone1SrcAttenTextBox.Name = "tone1SrcAttenTextBox";
        this.tone1SrcAttenTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SrcAttenTextBox.TextChanged += new System.EventHandler(this.SrcAtten1TextBox_TextChanged);
        // 
        // tone2SrcAttenTextBox
        // 
        this.tone2SrcAttenTextBox.Location = new System.Drawing.Point(75, 104);
        this.tone2SrcAttenTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SrcAttenTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone2SrcAttenTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SrcAttenTextBox.MaximumVal = 70m;
        this.tone2SrcAttenTextBox.MinimumVal = 0m;
        this.tone2SrcAttenTextBox.SmallIncrement = 1m;
        this.tone2SrcAttenTextBox.LargeIncrement = 10m;
        this.tone2SrcAttenTextBox.TextBoxLabel = "Tone 2 Src Atten";
        this.tone2SrcAttenTextBox.Name = "tone2SrcAttenTextBox";
        this.tone2SrcAttenTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SrcAttenTextBox.TextChanged += new System.EventHandler(this.SrcAtten2TextBox_TextChanged);
        // 
        // tone1SVSrcAttenTextBox
        // 
        this.tone1SVSrcAttenTextBox.Location = new System.Drawing.Point(75, 78);
        this.tone1SVSrcAttenTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SVSrcAttenTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone1SVSrcAttenTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SVSrcAttenTextBox.MaximumVal = 70m;
        this.tone1SVSrcAttenTextBox.MinimumVal = 0m;
        this.tone1SVSrcAttenTextBox.SmallIncrement = 1m;
        this.tone1SVSrcAttenTextBox.LargeIncrement = 10m;
        this.tone1SVSrcAttenTextBox.TextBoxLabel = "Tone 1 Src Atten";
        this.tone1SVSrcAttenTextBox.Name = "tone1SVSrcAttenTextBox";
        this.tone1SVSrcAttenTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SVSrcAttenTextBox.TextChanged += new System.EventHandler(this.SrcAtten1TextBox_TextChanged);
        // 
        // tone2SVSrcAttenTextBox
        // 
        this.tone2SVSrcAttenTextBox.Location = new System.Drawing.Point(75, 78);
        this.tone2SVSrcAttenTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SVSrcAttenTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone2SVSrcAttenTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SVSrcAttenTextBox.MaximumVal = 70m;
        this.tone2SVSrcAttenTextBox.MinimumVal = 0m;
        this.tone2SVSrcAttenTextBox.SmallIncrement = 1m;
        this.tone2SVSrcAttenTextBox.LargeIncrement = 10m;
        this.tone2SVSrcAttenTextBox.TextBoxLabel = "Tone 2 Src Atten";
        this.tone2SVSrcAttenTextBox.Name = "tone2SVSrcAttenTextBox";
        this.tone2SVSrcAttenTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SVSrcAttenTextBox.TextChanged += new System.EventHandler(this.SrcAtten2TextBox_TextChanged);
        // 
        // port2RcvrAttenTextBox
        // 
        this.port2RcvrAttenTextBox.Location = new System.Drawing.Point(105, 45);
        this.port2RcvrAttenTextBox.Size = new System.Drawing.Size(150, 20);
        this.port2RcvrAttenTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.port2RcvrAttenTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.port2RcvrAttenTextBox.MaximumVal = 70m;
        this.port2RcvrAttenTextBox.MinimumVal = 0m;
        this.port2RcvrAttenTextBox.SmallIncrement = 1m;
        this.port2RcvrAttenTextBox.LargeIncrement = 10m;
        this.port2RcvrAttenTextBox.TextBoxLabel = "Port 2 Rcvr Atten";
        this.port2RcvrAttenTextBox.Name = "port2RcvrAttenTextBox";
        this.port2RcvrAttenTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        // 
        // port1RcvrAttenTextBox
        // 
        this.port1RcvrAttenTextBox.Location = new System.Drawing.Point(105, 20);
        this.port1RcvrAttenTextBox.Size = new System.Drawing.Size(150, 20);
        this.port1RcvrAttenTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.port1RcvrAttenTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.port1RcvrAttenTextBox.MaximumVal = 70m;
        this.port1RcvrAttenTextBox.MinimumVal = 0m;
        this.port1RcvrAttenTextBox.SmallIncrement = 1m;
        this.port1RcvrAttenTextBox.LargeIncrement = 10m;
        this.port1RcvrAttenTextBox.TextBoxLabel = "Port 1 Rcvr Atten";
        this.port1RcvrAttenTextBox.Name = "port1RcvrAttenTextBox";
        this.port1RcvrAttenTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        // 
        // IFBWToneTextBox
        // 
        this.IFBWToneTextBox.Location = new System.Drawing.Point(115, 740);
        this.IFBWToneTextBox.Size = new System.Drawing.Size(165, 20);
        this.IFBWToneTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.IFBWToneTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.IFBWToneTextBox.MaximumVal = 1000000m;
        this.IFBWToneTextBox.MinimumVal = 1m;
        this.IFBWToneTextBox.SmallIncrement = 1m;
        this.IFBWToneTextBox.LargeIncrement = 10m;
        this.IFBWToneTextBox.TextBoxLabel = "Main Tone IFBW";
        this.IFBWToneTextBox.Name = "IFBWToneTextBox";
        this.IFBWToneTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        // 
        // tone2SVFreqTextBox
        // 
        this.tone2SVFreqTextBox.Location = new System.Drawing.Point(75, 0);
        this.tone2SVFreqTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SVFreqTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.tone2SVFreqTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SVFreqTextBox.MaximumVal = 1000000000000m;
        this.tone2SVFreqTextBox.MinimumVal = 0m;
        this.tone2SVFreqTextBox.SmallIncrement = 1m;
        this.tone2SVFreqTextBox.LargeIncrement = 10m;
        this.tone2SVFreqTextBox.TextBoxLabel = "Tone 2 Freq";
        this.tone2SVFreqTextBox.ReadOnly = true;
        this.tone2SVFreqTextBox.Name = "tone2SVFreqTextBox";
        this.tone2SVFreqTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SVFreqTextBox.TextChanged += new System.EventHandler(this.tone2SVFreqTextBox_TextChanged);
        // 
        // tone1SVFreqTextBox
        // 
        this.tone1SVFreqTextBox.Location = new System.Drawing.Point(75, 0);
        this.tone1SVFreqTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SVFreqTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.tone1SVFreqTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SVFreqTextBox.MaximumVal = 1000000000000m;
        this.tone1SVFreqTextBox.MinimumVal = 0m;
        this.tone1SVFreqTextBox.SmallIncrement = 1m;
        this.tone1SVFreqTextBox.LargeIncrement = 10m;
        this.tone1SVFreqTextBox.TextBoxLabel = "Tone 1 Freq";
        this.tone1SVFreqTextBox.ReadOnly = true;
        this.tone1SVFreqTextBox.Name = "tone1SVFreqTextBox";
        this.tone1SVFreqTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SVFreqTextBox.TextChanged += new System.EventHandler(this.tone1SVFreqTextBox_TextChanged);
        // 
        // tone1SweptFreqPower54GLabel
        // 
        this.tone1SweptFreqPower54GLabel.Location = new System.Drawing.Point(0, 81);
        this.tone1SweptFreqPower54GLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1SweptFreqPower54GLabel.Text = "Power @54GHz:";
        this.tone1SweptFreqPower54GLabel.Name = "tone1SweptFreqPower54GLabel";
        // 
        // tone1SweptFreqPower54GTextBox
        // 
        this.tone1SweptFreqPower54GTextBox.Location = new System.Drawing.Point(75, 78);
        this.tone1SweptFreqPower54GTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SweptFreqPower54GTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone1SweptFreqPower54GTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SweptFreqPower54GTextBox.MaximumVal = 100m;
        this.tone1SweptFreqPower54GTextBox.MinimumVal = -100m;
        this.tone1SweptFreqPower54GTextBox.SmallIncrement = 1m;
        this.tone1SweptFreqPower54GTextBox.LargeIncrement = 10m;
        this.tone1SweptFreqPower54GTextBox.TextBoxLabel = "Tone 1 Power @54GHz";
        this.tone1SweptFreqPower54GTextBox.Name = "tone1SweptFreqPower54GTextBox";
        this.tone1SweptFreqPower54GTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SweptFreqPower54GTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // tone2SweptFreqPower54GTextBox
        // 
        this.tone2SweptFreqPower54GTextBox.Location = new System.Drawing.Point(75, 78);
        this.tone2SweptFreqPower54GTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SweptFreqPower54GTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone2SweptFreqPower54GTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SweptFreqPower54GTextBox.MaximumVal = 100m;
        this.tone2SweptFreqPower54GTextBox.MinimumVal = -100m;
        this.tone2SweptFreqPower54GTextBox.SmallIncrement = 1m;
        this.tone2SweptFreqPower54GTextBox.LargeIncrement = 10m;
        this.tone2SweptFreqPower54GTextBox.TextBoxLabel = "Tone 2 Power @54GHz";
        this.tone2SweptFreqPower54GTextBox.Name = "tone2SweptFreqPower54GTextBox";
        this.tone2SweptFreqPower54GTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SweptFreqPower54GTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // tone2SweptFreqPower54GLabel
        // 
        this.tone2SweptFreqPower54GLabel.Location = new System.Drawing.Point(0, 81);
        this.tone2SweptFreqPower54GLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2SweptFreqPower54GLabel.Text = "Power @54GHz:";
        this.tone2SweptFreqPower54GLabel.Name = "tone2SweptFreqPower54GLabel";
        // 
        // tone1SVPower54GTextBox
        // 
        this.tone1SVPower54GTextBox.Location = new System.Drawing.Point(75, 52);
        this.tone1SVPower54GTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SVPower54GTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone1SVPower54GTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SVPower54GTextBox.MaximumVal = 100m;
        this.tone1SVPower54GTextBox.MinimumVal = -100m;
        this.tone1SVPower54GTextBox.SmallIncrement = 1m;
        this.tone1SVPower54GTextBox.LargeIncrement = 10m;
        this.tone1SVPower54GTextBox.TextBoxLabel = "Tone 1 Power @54GHz";
        this.tone1SVPower54GTextBox.Name = "tone1SVPower54GTextBox";
        this.tone1SVPower54GTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SVPower54GTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // tone1SVPower54GLabel
        // 
        this.tone1SVPower54GLabel.Location = new System.Drawing.Point(0, 55);
        this.tone1SVPower54GLabel.Size = new System.Drawing.Size(74, 17);
        this.tone1SVPower54GLabel.Text = "Power @54GHz:";
        this.tone1SVPower54GLabel.Name = "tone1SVPower54GLabel";
        // 
        // tone2SVPower54GTextBox
        // 
        this.tone2SVPower54GTextBox.Location = new System.Drawing.Point(75, 52);
        this.tone2SVPower54GTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SVPower54GTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm;
        this.tone2SVPower54GTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SVPower54GTextBox.MaximumVal = 100m;
        this.tone2SVPower54GTextBox.MinimumVal = -100m;
        this.tone2SVPower54GTextBox.SmallIncrement = 1m;
        this.tone2SVPower54GTextBox.LargeIncrement = 10m;
        this.tone2SVPower54GTextBox.TextBoxLabel = "Tone 2 Power @54GHz";
        this.tone2SVPower54GTextBox.Name = "tone2SVPower54GTextBox";
        this.tone2SVPower54GTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SVPower54GTextBox.TextChanged += new System.EventHandler(this.PowerTextBox_TextChanged);
        // 
        // tone2SVPower54GLabel
        // 
        this.tone2SVPower54GLabel.Location = new System.Drawing.Point(0, 55);
        this.tone2SVPower54GLabel.Size = new System.Drawing.Size(74, 17);
        this.tone2SVPower54GLabel.Text = "Power @54GHz:";
        this.tone2SVPower54GLabel.Name = "tone2SVPower54GLabel";
        // 
        // tone1EffectivePower
        // 
        this.tone1EffectivePower.Location = new System.Drawing.Point(858, 345);
        this.tone1EffectivePower.Text = "0 dBm";
        this.tone1EffectivePower.AutoSize = true;
        this.tone1EffectivePower.BackColor = System.Drawing.Color.Transparent;
        this.tone1EffectivePower.Tag = "imageText";
        this.tone1EffectivePower.Name = "tone1EffectivePower";
        // 
        // SVOrderSelectGrpBox
        // 
        this.SVOrderSelectGrpBox.Controls.Add(this.SVOrderLabel);
        this.SVOrderSelectGrpBox.Controls.Add(this.SVOrderSelect);
        this.SVOrderSelectGrpBox.Controls.Add(this.secondOrderCheckBox);
        this.SVOrderSelectGrpBox.Location = new System.Drawing.Point(8, 70);
        this.SVOrderSelectGrpBox.Size = new System.Drawing.Size(254, 48);
        this.SVOrderSelectGrpBox.Text = "Order";
        this.SVOrderSelectGrpBox.Name = "SVOrderSelectGrpBox";
        // 
        // rcvrPortSel
        // 
        this.rcvrPortSel.Location = new System.Drawing.Point(115, 790);
        this.rcvrPortSel.Size = new System.Drawing.Size(165, 21);
        this.rcvrPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.rcvrPortSel.DisplayMember = "Key";
        this.rcvrPortSel.ValueMember = "Value";
        this.rcvrPortSel.Name = "rcvrPortSel";
        this.rcvrPortSel.Enter += new System.EventHandler(this.nonToolStripControl_Enter);
        // 
        // rcvrPortLabel
        // 
        this.rcvrPortLabel.Location = new System.Drawing.Point(10, 793);
        this.rcvrPortLabel.Size = new System.Drawing.Size(100, 17);
        this.rcvrPortLabel.Text = "Receiver Port:";
        this.rcvrPortLabel.Name = "rcvrPortLabel";
        // 
        // tone1SweptFreqStartTextBox
        // 
        this.tone1SweptFreqStartTextBox.Location = new System.Drawing.Point(75, 0);
        this.tone1SweptFreqStartTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SweptFreqStartTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.tone1SweptFreqStartTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SweptFreqStartTextBox.MaximumVal = 1000000000000m;
        this.tone1SweptFreqStartTextBox.MinimumVal = 0m;
        this.tone1SweptFreqStartTextBox.SmallIncrement = 1m;
        this.tone1SweptFreqStartTextBox.LargeIncrement = 10m;
        this.tone1SweptFreqStartTextBox.TextBoxLabel = "Tone 1 Start Freq";
        this.tone1SweptFreqStartTextBox.ReadOnly = true;
        this.tone1SweptFreqStartTextBox.Name = "tone1SweptFreqStartTextBox";
        this.tone1SweptFreqStartTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SweptFreqStartTextBox.TextChanged += new System.EventHandler(this.tone1SweptFreqStartTextBox_TextChanged);
        // 
        // tone1SweptFreqStopTextBox
        // 
        this.tone1SweptFreqStopTextBox.Location = new System.Drawing.Point(75, 26);
        this.tone1SweptFreqStopTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone1SweptFreqStopTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.tone1SweptFreqStopTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone1SweptFreqStopTextBox.MaximumVal = 1000000000000m;
        this.tone1SweptFreqStopTextBox.MinimumVal = 0m;
        this.tone1SweptFreqStopTextBox.SmallIncrement = 1m;
        this.tone1SweptFreqStopTextBox.LargeIncrement = 10m;
        this.tone1SweptFreqStopTextBox.TextBoxLabel = "Tone 1 Stop Freq";
        this.tone1SweptFreqStopTextBox.ReadOnly = true;
        this.tone1SweptFreqStopTextBox.Name = "tone1SweptFreqStopTextBox";
        this.tone1SweptFreqStopTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone1SweptFreqStopTextBox.TextChanged += new System.EventHandler(this.tone1SweptFreqStopTextBox_TextChanged);
        // 
        // tone2SweptFreqStopTextBox
        // 
        this.tone2SweptFreqStopTextBox.Location = new System.Drawing.Point(75, 26);
        this.tone2SweptFreqStopTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SweptFreqStopTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.tone2SweptFreqStopTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SweptFreqStopTextBox.MaximumVal = 1000000000000m;
        this.tone2SweptFreqStopTextBox.MinimumVal = 0m;
        this.tone2SweptFreqStopTextBox.SmallIncrement = 1m;
        this.tone2SweptFreqStopTextBox.LargeIncrement = 10m;
        this.tone2SweptFreqStopTextBox.TextBoxLabel = "Tone 2 Stop Freq";
        this.tone2SweptFreqStopTextBox.ReadOnly = true;
        this.tone2SweptFreqStopTextBox.Name = "tone2SweptFreqStopTextBox";
        this.tone2SweptFreqStopTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SweptFreqStopTextBox.TextChanged += new System.EventHandler(this.tone2SweptFreqStopTextBox_TextChanged);
        // 
        // tone2SweptFreqStartTextBox
        // 
        this.tone2SweptFreqStartTextBox.Location = new System.Drawing.Point(75, 0);
        this.tone2SweptFreqStartTextBox.Size = new System.Drawing.Size(88, 20);
        this.tone2SweptFreqStartTextBox.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.tone2SweptFreqStartTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
        this.tone2SweptFreqStartTextBox.MaximumVal = 1000000000000m;
        this.tone2SweptFreqStartTextBox.MinimumVal = 0m;
        this.tone2SweptFreqStartTextBox.SmallIncrement = 1m;
        this.tone2SweptFreqStartTextBox.LargeIncrement = 10m;
        this.tone2SweptFreqStartTextBox.TextBoxLabel = "Tone 2 Start Freq";
        this.tone2SweptFreqStartTextBox.ReadOnly = true;
        this.tone2SweptFreqStartTextBox.Name = "tone2SweptFreqStartTextBox";
        this.tone2SweptFreqStartTextBox.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
        this.tone2SweptFreqStartTextBox.TextChanged += new System.EventHandler(this.tone2SweptFreqStartTextBox_TextChanged);
        // 
        // gainRangingGrpBox
        // 
        this.gainRangingGrpBox.Controls.Add(this.gainRangingAutoRadio);
        this.gainRangingGrpBox.Controls.Add(this.gainRangingManualRadio);
        this.gainRangingGrpBox.Controls.Add(this.gainRangingStateSel);
        this.gainRangingGrpBox.Location = new System.Drawing.Point(10, 580);
        this.gainRangingGrpBox.Size = new System.Drawing.Size(270, 75);
        this.gainRangingGrpBox.Text = "Gain Ranging";
        this.gainRangingGrpBox.Name = "gainRangingGrpBox";
        // 
        // gainRangingStateSel
        // 
        this.gainRangingStateSel.Location = new System.Drawing.Point(90, 44);
        this.gainRangingStateSel.Size = new System.Drawing.Size(120, 21);
        this.gainRangingStateSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.gainRangingStateSel.DisplayMember = "Key";
        this.gainRangingStateSel.ValueMember = "Value";
        this.gainRangingStateSel.Enabled = false;
        this.gainRangingStateSel.Name = "gainRangingStateSel";
        // 
        // gainRangingManualRadio
        // 
        this.gainRangingManualRadio.Location = new System.Drawing.Point(10, 45);
        this.gainRangingManualRadio.Size = new System.Drawing.Size(70, 20);
        this.gainRangingManualRadio.Text = "Manual";
        this.gainRangingManualRadio.Name = "gainRangingManualRadio";
        this.gainRangingManualRadio.CheckedChanged += new System.EventHandler(this.gainRangingRadio_CheckChanged);
        // 
        // gainRangingAutoRadio
        // 
        this.gainRangingAutoRadio.Location = new System.Drawing.Point(10, 20);
        this.gainRangingAutoRadio.Size = new System.Drawing.Size(70, 20);
        this.gainRangingAutoRadio.Text = "Auto";
        this.gainRangingAutoRadio.Checked = true;
        this.gainRangingAutoRadio.Name = "gainRangingAutoRadio";
        this.gainRangingAutoRadio.CheckedChanged += new System.EventHandler(this.gainRangingRadio_CheckChanged);
        // 
        // currentModeImageBox
        // 
        this.currentModeImageBox.Location = new System.Drawing.Point(0, 0);
        this.currentModeImageBox.Size = new System.Drawing.Size(238, 274);
        this.currentModeImageBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.currentModeImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.currentModeImageBox.TabStop = false;
        this.currentModeImageBox.Name = "currentModeImageBox";
        this.currentModeImageBox.Click += new System.EventHandler(this.currentModeImageBox_Click);
        this.currentModeImageBox.BackgroundImageChanged += new System.EventHandler(this.currentModeImageBox_BackgroundImageChanged);
        // 
        // greenDotImgBox
        // 
        this.greenDotImgBox.Location = new System.Drawing.Point(573, 376);
        this.greenDotImgBox.Size = new System.Drawing.Size(10, 10);
        this.greenDotImgBox.BackColor = System.Drawing.Color.LimeGreen;
        this.greenDotImgBox.TabStop = false;
        this.greenDotImgBox.Name = "greenDotImgBox";
        // 
        // yellowDotImgBox
        // 
        this.yellowDotImgBox.Location = new System.Drawing.Point(516, 376);
        this.yellowDotImgBox.Size = new System.Drawing.Size(10, 10);
        this.yellowDotImgBox.BackColor = System.Drawing.Color.Yellow;
        this.yellowDotImgBox.TabStop = false;
        this.yellowDotImgBox.Name = "yellowDotImgBox";
        // 
        // tone2GrpBox
        // 
        this.tone2GrpBox.Controls.Add(this.tone2SourceSel);
        this.tone2GrpBox.Controls.Add(this.tone2sweptFreqPanel);
        this.tone2GrpBox.Controls.Add(this.tone2SVPanel);
        this.tone2GrpBox.Location = new System.Drawing.Point(352, 18);
        this.tone2GrpBox.Size = new System.Drawing.Size(340, 255);
        this.tone2GrpBox.Text = "Tone 2";
        this.tone2GrpBox.Name = "tone2GrpBox";
        // 
        // tone1GrpBox
        // 
        this.tone1GrpBox.Controls.Add(this.tone1SourceSel);
        this.tone1GrpBox.Controls.Add(this.tone1sweptFreqPanel);
        this.tone1GrpBox.Controls.Add(this.tone1SVPanel);
        this.tone1GrpBox.Location = new System.Drawing.Point(6, 18);
        this.tone1GrpBox.Size = new System.Drawing.Size(340, 255);
        this.tone1GrpBox.Text = "Tone 1";
        this.tone1GrpBox.Name = "tone1GrpBox";
        // 
        // tone1SourceSel
        // 
        this.tone1SourceSel.Location = new System.Drawing.Point(8, 20);
        this.tone1SourceSel.Size = new System.Drawing.Size(220, 21);
        this.tone1SourceSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.tone1SourceSel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.tone1SourceSel.DisplayMember = "Key";
        this.tone1SourceSel.ValueMember = "Value";
        this.tone1SourceSel.Name = "tone1SourceSel";
        this.tone1SourceSel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SourceSel_DrawItem);
        this.tone1SourceSel.SelectedIndexChanged += new System.EventHandler(this.SourceSel_SelectedIndexChanged);
        this.tone1SourceSel.Enter += new System.EventHandler(this.nonToolStripControl_Enter);
        // 
        // tone2SourceSel
        // 
        this.tone2SourceSel.Location = new System.Drawing.Point(8, 20);
        this.tone2SourceSel.Size = new System.Drawing.Size(220, 21);
        this.tone2SourceSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.tone2SourceSel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.tone2SourceSel.DisplayMember = "Key";
        this.tone2SourceSel.ValueMember = "Value";
        this.tone2SourceSel.Name = "tone2SourceSel";
        this.tone2SourceSel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SourceSel_DrawItem);
        this.tone2SourceSel.SelectedIndexChanged += new System.EventHandler(this.SourceSel_SelectedIndexChanged);
        this.tone2SourceSel.Enter += new System.EventHandler(this.nonToolStripControl_Enter);
        // 
        // tone1sweptFreqPanel
        // 
        this.tone1sweptFreqPanel.Controls.Add(this.tone1StartFreqLabel);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SweptFreqStartTextBox);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1StopFreqLabel);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SweptFreqStopTextBox);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SweptFreqPowerLabel);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SweptFreqPowerTextBox);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SweptFreqPower54GLabel);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SweptFreqPower54GTextBox);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SrcAttenLabel);
        this.tone1sweptFreqPanel.Controls.Add(this.tone1SrcAttenTextBox);
        this.tone1sweptFreqPanel.Location = new System.Drawing.Point(4, 50);
        this.tone1sweptFreqPanel.Size = new System.Drawing.Size(165, 140);
        this.tone1sweptFreqPanel.Name = "tone1sweptFreqPanel";
        // 
        // tone2sweptFreqPanel
        // 
        this.tone2sweptFreqPanel.Controls.Add(this.tone2StartFreqLabel);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SweptFreqStartTextBox);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2StopFreqLabel);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SweptFreqStopTextBox);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SweptFreqPowerLabel);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SweptFreqPowerTextBox);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SweptFreqPower54GLabel);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SweptFreqPower54GTextBox);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SrcAttenLabel);
        this.tone2sweptFreqPanel.Controls.Add(this.tone2SrcAttenTextBox);
        this.tone2sweptFreqPanel.Location = new System.Drawing.Point(4, 50);
        this.tone2sweptFreqPanel.Size = new System.Drawing.Size(165, 140);
        this.tone2sweptFreqPanel.Name = "tone2sweptFreqPanel";
        // 
        // tone2SVPanel
        // 
        this.tone2SVPanel.Controls.Add(this.tone2SVFreqLabel);
        this.tone2SVPanel.Controls.Add(this.tone2SVFreqTextBox);
        this.tone2SVPanel.Controls.Add(this.tone2SVPowerLabel);
        this.tone2SVPanel.Controls.Add(this.tone2SVPowerTextBox);
        this.tone2SVPanel.Controls.Add(this.tone2SVPower54GLabel);
        this.tone2SVPanel.Controls.Add(this.tone2SVPower54GTextBox);
        this.tone2SVPanel.Controls.Add(this.tone2SVSrcAttenLabel);
        this.tone2SVPanel.Controls.Add(this.tone2SVSrcAttenTextBox);
        this.tone2SVPanel.Location = new System.Drawing.Point(171, 50);
        this.tone2SVPanel.Size = new System.Drawing.Size(165, 140);
        this.tone2SVPanel.Name = "tone2SVPanel";
        // 
        // tone1SVPanel
        // 
        this.tone1SVPanel.Controls.Add(this.tone1SVFreqLabel);
        this.tone1SVPanel.Controls.Add(this.tone1SVFreqTextBox);
        this.tone1SVPanel.Controls.Add(this.tone1SVPowerLabel);
        this.tone1SVPanel.Controls.Add(this.tone1SVPowerTextBox);
        this.tone1SVPanel.Controls.Add(this.tone1SVPower54GLabel);
        this.tone1SVPanel.Controls.Add(this.tone1SVPower54GTextBox);
        this.tone1SVPanel.Controls.Add(this.tone1SVSrcAttenLabel);
        this.tone1SVPanel.Controls.Add(this.tone1SVSrcAttenTextBox);
        this.tone1SVPanel.Location = new System.Drawing.Point(171, 50);
        this.tone1SVPanel.Size = new System.Drawing.Size(165, 140);
        this.tone1SVPanel.Name = "tone1SVPanel";
        // 
        // ExtSrcReqLabel
        // 
        this.ExtSrcReqLabel.Location = new System.Drawing.Point(890, 11);
        this.ExtSrcReqLabel.Size = new System.Drawing.Size(70, 17);
        this.ExtSrcReqLabel.Text = "Ext Src Req.";
        this.ExtSrcReqLabel.ForeColor = System.Drawing.Color.Red;
        this.ExtSrcReqLabel.Visible = false;
        this.ExtSrcReqLabel.Name = "ExtSrcReqLabel";
        // 
        // RefreshSrcBtn
        // 
        this.RefreshSrcBtn.Location = new System.Drawing.Point(765, 6);
        this.RefreshSrcBtn.Size = new System.Drawing.Size(120, 25);
        this.RefreshSrcBtn.Text = "Refresh Ext Sources";
        this.RefreshSrcBtn.UseVisualStyleBackColor = true;
        this.RefreshSrcBtn.Name = "RefreshSrcBtn";
        this.RefreshSrcBtn.Click += new System.EventHandler(this.RefreshSrcBtn_Click);
        // 
        // chboxReduceSpurs
        // 
        this.chboxReduceSpurs.Location = new System.Drawing.Point(485, 9);
        this.chboxReduceSpurs.Size = new System.Drawing.Size(110, 20);
        this.chboxReduceSpurs.Text = "Reduce Spurs";
        this.chboxReduceSpurs.Name = "chboxReduceSpurs";
        // 
        // resetButton
        // 
        this.resetButton.Location = new System.Drawing.Point(514, 872);
        this.resetButton.Size = new System.Drawing.Size(106, 36);
        this.resetButton.Text = "Reset Responses";
        this.resetButton.UseVisualStyleBackColor = true;
        this.resetButton.Name = "resetButton";
        this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
        // 
        // coupleIntSrcPowerCheckbox
        // 
        this.coupleIntSrcPowerCheckbox.Location = new System.Drawing.Point(600, 9);
        this.coupleIntSrcPowerCheckbox.Size = new System.Drawing.Size(160, 20);
        this.coupleIntSrcPowerCheckbox.Text = "Couple Int Src Power";
        this.coupleIntSrcPowerCheckbox.Name = "coupleIntSrcPowerCheckbox";
        this.coupleIntSrcPowerCheckbox.CheckedChanged += new System.EventHandler(this.coupleIntSrcPowerCheckbox_CheckedChanged);
        // 
        // CheckBoxLogSamples
        // 
        this.CheckBoxLogSamples.Location = new System.Drawing.Point(80, 818);
        this.CheckBoxLogSamples.Size = new System.Drawing.Size(110, 20);
        this.CheckBoxLogSamples.Text = "Log Samples";
        this.CheckBoxLogSamples.Name = "CheckBoxLogSamples";
        // 
        // LabelFs
        // 
        this.LabelFs.Location = new System.Drawing.Point(10, 846);
        this.LabelFs.Size = new System.Drawing.Size(100, 17);
        this.LabelFs.Text = "Sampling Freq:";
        this.LabelFs.Name = "LabelFs";
        // 
        // TextBoxFs
        // 
        this.TextBoxFs.Location = new System.Drawing.Point(115, 843);
        this.TextBoxFs.Size = new System.Drawing.Size(165, 20);
        this.TextBoxFs.ReadOnly = true;
        this.TextBoxFs.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
        this.TextBoxFs.TextBoxLabel = "Sampling Freq";
        this.TextBoxFs.Name = "TextBoxFs";
        // 
        // TextBoxNumberSamples
        // 
        this.TextBoxNumberSamples.Location = new System.Drawing.Point(115, 868);
        this.TextBoxNumberSamples.Size = new System.Drawing.Size(165, 20);
        this.TextBoxNumberSamples.Enabled = false;
        this.TextBoxNumberSamples.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
        this.TextBoxNumberSamples.TextBoxLabel = "Number of Samples";
        this.TextBoxNumberSamples.Name = "TextBoxNumberSamples";
        // 
        // CheckBoxDFT
        // 
        this.CheckBoxDFT.Location = new System.Drawing.Point(10, 818);
        this.CheckBoxDFT.Size = new System.Drawing.Size(60, 20);
        this.CheckBoxDFT.Text = "DFT";
        this.CheckBoxDFT.Name = "CheckBoxDFT";
        // 
        // LabelNumberSamples
        // 
        this.LabelNumberSamples.Location = new System.Drawing.Point(10, 871);
        this.LabelNumberSamples.Size = new System.Drawing.Size(100, 17);
        this.LabelNumberSamples.Text = "# of Samples:";
        this.LabelNumberSamples.Name = "LabelNumberSamples";
        // 
        // ComboBoxSweepTypeSel
        // 
        this.ComboBoxSweepTypeSel.Location = new System.Drawing.Point(305, 8);
        this.ComboBoxSweepTypeSel.Size = new System.Drawing.Size(168, 21);
        this.ComboBoxSweepTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ComboBoxSweepTypeSel.DisplayMember = "Key";
        this.ComboBoxSweepTypeSel.ValueMember = "Value";
        this.ComboBoxSweepTypeSel.Name = "ComboBoxSweepTypeSel";
        this.ComboBoxSweepTypeSel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSweepTypeSel_SelectedIndexChanged);
        this.ComboBoxSweepTypeSel.Enter += new System.EventHandler(this.nonToolStripControl_Enter);
        // 
        // LabelIMDSweepType
        // 
        this.LabelIMDSweepType.Location = new System.Drawing.Point(222, 11);
        this.LabelIMDSweepType.Size = new System.Drawing.Size(80, 17);
        this.LabelIMDSweepType.Text = "Sweep Type:";
        this.LabelIMDSweepType.Name = "LabelIMDSweepType";
        // 
        // tone2EffectivePower
        // 
        this.tone2EffectivePower.Location = new System.Drawing.Point(858, 369);
        this.tone2EffectivePower.Text = "0 dBm";
        this.tone2EffectivePower.AutoSize = true;
        this.tone2EffectivePower.BackColor = System.Drawing.Color.Transparent;
        this.tone2EffectivePower.Tag = "imageText";
        this.tone2EffectivePower.Name = "tone2EffectivePower";
        // 
        // internalSourcesLabel
        // 
        this.internalSourcesLabel.Location = new System.Drawing.Point(498, 345);
        this.internalSourcesLabel.Text = "Internal Sources";
        this.internalSourcesLabel.AutoSize = true;
        this.internalSourcesLabel.BackColor = System.Drawing.Color.Transparent;
        this.internalSourcesLabel.Name = "internalSourcesLabel";
        // 
        // internalSource2Label
        // 
        this.internalSource2Label.Location = new System.Drawing.Point(579, 364);
        this.internalSource2Label.Text = "2";
        this.internalSource2Label.AutoSize = true;
        this.internalSource2Label.BackColor = System.Drawing.Color.Transparent;
        this.internalSource2Label.Name = "internalSource2Label";
        // 
        // internalSource1Label
        // 
        this.internalSource1Label.Location = new System.Drawing.Point(522, 364);
        this.internalSource1Label.Text = "1";
        this.internalSource1Label.AutoSize = true;
        this.internalSource1Label.BackColor = System.Drawing.Color.Transparent;
        this.internalSource1Label.Name = "internalSource1Label";
        // 
        // externalSourceRightLabel
        // 
        this.externalSourceRightLabel.Location = new System.Drawing.Point(383, 364);
        this.externalSourceRightLabel.Text = "2";
        this.externalSourceRightLabel.AutoSize = true;
        this.externalSourceRightLabel.BackColor = System.Drawing.Color.Transparent;
        this.externalSourceRightLabel.Tag = "imageText";
        this.externalSourceRightLabel.Name = "externalSourceRightLabel";
        // 
        // externalSourceLeftLabel
        // 
        this.externalSourceLeftLabel.Location = new System.Drawing.Point(330, 364);
        this.externalSourceLeftLabel.Text = "1";
        this.externalSourceLeftLabel.AutoSize = true;
        this.externalSourceLeftLabel.BackColor = System.Drawing.Color.Transparent;
        this.externalSourceLeftLabel.Tag = "imageText";
        this.externalSourceLeftLabel.Name = "externalSourceLeftLabel";
        // 
        // externalSourceSingleLabel
        // 
        this.externalSourceSingleLabel.Location = new System.Drawing.Point(357, 364);
        this.externalSourceSingleLabel.Text = "1";
        this.externalSourceSingleLabel.AutoSize = true;
        this.externalSourceSingleLabel.BackColor = System.Drawing.Color.Transparent;
        this.externalSourceSingleLabel.Tag = "imageText";
        this.externalSourceSingleLabel.Name = "externalSourceSingleLabel";
        // 
        // externalSourcesLabel
        // 
        this.externalSourcesLabel.Location = new System.Drawing.Point(304, 345);
        this.externalSourcesLabel.Text = "External Sources";
        this.externalSourcesLabel.AutoSize = true;
        this.externalSourcesLabel.BackColor = System.Drawing.Color.Transparent;
        this.externalSourcesLabel.Tag = "imageText";
        this.externalSourcesLabel.Name = "externalSourcesLabel";
        // 
        // internalCombinerLabel
        // 
        this.internalCombinerLabel.Location = new System.Drawing.Point(600, 535);
        this.internalCombinerLabel.Text = "Internal Combiner";
        this.internalCombinerLabel.AutoSize = true;
        this.internalCombinerLabel.BackColor = System.Drawing.Color.Transparent;
        this.internalCombinerLabel.Tag = "imageText";
        this.internalCombinerLabel.Name = "internalCombinerLabel";
        // 
        // externalCombinerLabel
        // 
        this.externalCombinerLabel.Location = new System.Drawing.Point(667, 535);
        this.externalCombinerLabel.Text = "External Combiner";
        this.externalCombinerLabel.AutoSize = true;
        this.externalCombinerLabel.BackColor = System.Drawing.Color.Transparent;
        this.externalCombinerLabel.Tag = "imageText";
        this.externalCombinerLabel.Name = "externalCombinerLabel";
        // 
        // internalSourceSingleLabel
        // 
        this.internalSourceSingleLabel.Location = new System.Drawing.Point(551, 364);
        this.internalSourceSingleLabel.Text = "1";
        this.internalSourceSingleLabel.AutoSize = true;
        this.internalSourceSingleLabel.BackColor = System.Drawing.Color.Transparent;
        this.internalSourceSingleLabel.Name = "internalSourceSingleLabel";
        // 
        // CheckBoxUserNumSamples
        // 
        this.CheckBoxUserNumSamples.Location = new System.Drawing.Point(10, 893);
        this.CheckBoxUserNumSamples.Size = new System.Drawing.Size(200, 20);
        this.CheckBoxUserNumSamples.Text = "User Defined # of Samples";
        this.CheckBoxUserNumSamples.Name = "CheckBoxUserNumSamples";
        this.CheckBoxUserNumSamples.CheckedChanged += new System.EventHandler(this.CheckBoxUserNumSamples_CheckedChanged);
        // 
        // condorMainModuleLabel
        // 
        this.condorMainModuleLabel.Location = new System.Drawing.Point(469, 502);
        this.condorMainModuleLabel.Text = "Module 1";
        this.condorMainModuleLabel.AutoSize = true;
        this.condorMainModuleLabel.BackColor = System.Drawing.Color.Transparent;
        this.condorMainModuleLabel.Tag = "imageText";
        this.condorMainModuleLabel.Name = "condorMainModuleLabel";
        // 
        // condorAuxModuleLabel
        // 
        this.condorAuxModuleLabel.Location = new System.Drawing.Point(550, 532);
        this.condorAuxModuleLabel.Text = "Aux Module";
        this.condorAuxModuleLabel.AutoSize = true;
        this.condorAuxModuleLabel.BackColor = System.Drawing.Color.Transparent;
        this.condorAuxModuleLabel.Tag = "imageText";
        this.condorAuxModuleLabel.Name = "condorAuxModuleLabel";
        // 
        // ButtonDeleteResponses
        // 
        this.ButtonDeleteResponses.Location = new System.Drawing.Point(402, 872);
        this.ButtonDeleteResponses.Size = new System.Drawing.Size(106, 36);
        this.ButtonDeleteResponses.Text = "Delete Responses";
        this.ButtonDeleteResponses.UseVisualStyleBackColor = true;
        this.ButtonDeleteResponses.Enabled = false;
        this.ButtonDeleteResponses.Name = "ButtonDeleteResponses";
        this.ButtonDeleteResponses.Click += new System.EventHandler(this.ButtonDeleteResponses_Click);
        // 
        // CheckBoxAllIncluded
        // 
        this.CheckBoxAllIncluded.Location = new System.Drawing.Point(18, 5);
        this.CheckBoxAllIncluded.Size = new System.Drawing.Size(15, 14);
        this.CheckBoxAllIncluded.Name = "CheckBoxAllIncluded";
        this.CheckBoxAllIncluded.Click += new System.EventHandler(this.CheckBoxAllIncluded_CheckedChanged);
        // 
        // CheckBoxAllToBeDeleted
        // 
        this.CheckBoxAllToBeDeleted.Location = new System.Drawing.Point(638, 5);
        this.CheckBoxAllToBeDeleted.Size = new System.Drawing.Size(15, 14);
        this.CheckBoxAllToBeDeleted.Name = "CheckBoxAllToBeDeleted";
        this.CheckBoxAllToBeDeleted.Click += new System.EventHandler(this.CheckBoxDeleteResponseHeader_CheckedChanged);
        // 
        // PanelImageBox
        // 
        this.PanelImageBox.Controls.Add(this.currentModeImageBox);
        this.PanelImageBox.Location = new System.Drawing.Point(720, 40);
        this.PanelImageBox.Size = new System.Drawing.Size(240, 276);
        this.PanelImageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.PanelImageBox.Name = "PanelImageBox";
        // 
        // GroupBoxResponseType
        // 
        this.GroupBoxResponseType.Controls.Add(this.RadioButtonTypeTonePower);
        this.GroupBoxResponseType.Controls.Add(this.RadioButtonTypeRelativeToCarrier);
        this.GroupBoxResponseType.Controls.Add(this.RadioButtonTypeIP);
        this.GroupBoxResponseType.Controls.Add(this.RadioButtonTypeAsymmetry);
        this.GroupBoxResponseType.Controls.Add(this.RadioButtonTypeToneGain);
        this.GroupBoxResponseType.Location = new System.Drawing.Point(290, 815);
        this.GroupBoxResponseType.Size = new System.Drawing.Size(670, 50);
        this.GroupBoxResponseType.Text = "Response Type";
        this.GroupBoxResponseType.Visible = false;
        this.GroupBoxResponseType.Name = "GroupBoxResponseType";
        // 
        // ButtonAddResponse
        // 
        this.ButtonAddResponse.Location = new System.Drawing.Point(290, 872);
        this.ButtonAddResponse.Size = new System.Drawing.Size(106, 36);
        this.ButtonAddResponse.Text = "(+)Add Response";
        this.ButtonAddResponse.UseVisualStyleBackColor = true;
        this.ButtonAddResponse.Name = "ButtonAddResponse";
        this.ButtonAddResponse.Click += new System.EventHandler(this.ButtonAddResponse_Click);
        // 
        // RadioButtonTypeTonePower
        // 
        this.RadioButtonTypeTonePower.Location = new System.Drawing.Point(10, 20);
        this.RadioButtonTypeTonePower.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonTypeTonePower.Text = "Tone Power";
        this.RadioButtonTypeTonePower.Name = "RadioButtonTypeTonePower";
        this.RadioButtonTypeTonePower.CheckedChanged += new System.EventHandler(this.RadioButtonTypeTonePower_CheckedChanged);
        // 
        // RadioButtonTypeRelativeToCarrier
        // 
        this.RadioButtonTypeRelativeToCarrier.Location = new System.Drawing.Point(125, 20);
        this.RadioButtonTypeRelativeToCarrier.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonTypeRelativeToCarrier.Text = "Rel. to Carrier";
        this.RadioButtonTypeRelativeToCarrier.Name = "RadioButtonTypeRelativeToCarrier";
        this.RadioButtonTypeRelativeToCarrier.CheckedChanged += new System.EventHandler(this.RadioButtonTypeRelativeToCarrier_CheckedChanged);
        // 
        // RadioButtonTypeIP
        // 
        this.RadioButtonTypeIP.Location = new System.Drawing.Point(240, 20);
        this.RadioButtonTypeIP.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonTypeIP.Text = "IP";
        this.RadioButtonTypeIP.Name = "RadioButtonTypeIP";
        this.RadioButtonTypeIP.CheckedChanged += new System.EventHandler(this.RadioButtonTypeIP_CheckedChanged);
        // 
        // RadioButtonTypeAsymmetry
        // 
        this.RadioButtonTypeAsymmetry.Location = new System.Drawing.Point(355, 20);
        this.RadioButtonTypeAsymmetry.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonTypeAsymmetry.Text = "Asymmetry";
        this.RadioButtonTypeAsymmetry.Name = "RadioButtonTypeAsymmetry";
        this.RadioButtonTypeAsymmetry.CheckedChanged += new System.EventHandler(this.RadioButtonTypeAsymmetry_CheckedChanged);
        // 
        // RadioButtonTypeToneGain
        // 
        this.RadioButtonTypeToneGain.Location = new System.Drawing.Point(470, 20);
        this.RadioButtonTypeToneGain.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonTypeToneGain.Text = "Tone Gain";
        this.RadioButtonTypeToneGain.Name = "RadioButtonTypeToneGain";
        this.RadioButtonTypeToneGain.CheckedChanged += new System.EventHandler(this.RadioButtonTypeToneGain_CheckedChanged);
        // 
        // GroupBoxResponseOrder
        // 
        this.GroupBoxResponseOrder.Controls.Add(this.RadioButtonOrder1);
        this.GroupBoxResponseOrder.Controls.Add(this.RadioButtonOrder2);
        this.GroupBoxResponseOrder.Controls.Add(this.RadioButtonOrder3);
        this.GroupBoxResponseOrder.Controls.Add(this.RadioButtonOrder5);
        this.GroupBoxResponseOrder.Controls.Add(this.RadioButtonOrder7);
        this.GroupBoxResponseOrder.Controls.Add(this.RadioButtonOrder9);
        this.GroupBoxResponseOrder.Location = new System.Drawing.Point(290, 815);
        this.GroupBoxResponseOrder.Size = new System.Drawing.Size(670, 50);
        this.GroupBoxResponseOrder.Text = "Order";
        this.GroupBoxResponseOrder.Visible = false;
        this.GroupBoxResponseOrder.Name = "GroupBoxResponseOrder";
        this.GroupBoxResponseOrder.VisibleChanged += new System.EventHandler(this.GroupBoxResponseOrder_VisibleChanged);
        // 
        // RadioButtonOrder7
        // 
        this.RadioButtonOrder7.Location = new System.Drawing.Point(410, 20);
        this.RadioButtonOrder7.Size = new System.Drawing.Size(98, 22);
        this.RadioButtonOrder7.Text = "7";
        this.RadioButtonOrder7.Name = "RadioButtonOrder7";
        this.RadioButtonOrder7.CheckedChanged += new System.EventHandler(this.RadioButtonOrder7_CheckedChanged);
        // 
        // RadioButtonOrder5
        // 
        this.RadioButtonOrder5.Location = new System.Drawing.Point(310, 20);
        this.RadioButtonOrder5.Size = new System.Drawing.Size(98, 22);
        this.RadioButtonOrder5.Text = "5";
        this.RadioButtonOrder5.Name = "RadioButtonOrder5";
        this.RadioButtonOrder5.CheckedChanged += new System.EventHandler(this.RadioButtonOrder5_CheckedChanged);
        // 
        // RadioButtonOrder3
        // 
        this.RadioButtonOrder3.Location = new System.Drawing.Point(210, 20);
        this.RadioButtonOrder3.Size = new System.Drawing.Size(98, 22);
        this.RadioButtonOrder3.Text = "3";
        this.RadioButtonOrder3.Name = "RadioButtonOrder3";
        this.RadioButtonOrder3.CheckedChanged += new System.EventHandler(this.RadioButtonOrder3_CheckedChanged);
        // 
        // RadioButtonOrder2
        // 
        this.RadioButtonOrder2.Location = new System.Drawing.Point(110, 20);
        this.RadioButtonOrder2.Size = new System.Drawing.Size(98, 22);
        this.RadioButtonOrder2.Text = "2";
        this.RadioButtonOrder2.Name = "RadioButtonOrder2";
        this.RadioButtonOrder2.CheckedChanged += new System.EventHandler(this.RadioButtonOrder2_CheckedChanged);
        // 
        // RadioButtonOrder1
        // 
        this.RadioButtonOrder1.Location = new System.Drawing.Point(10, 20);
        this.RadioButtonOrder1.Size = new System.Drawing.Size(98, 22);
        this.RadioButtonOrder1.Text = "1";
        this.RadioButtonOrder1.Name = "RadioButtonOrder1";
        this.RadioButtonOrder1.CheckedChanged += new System.EventHandler(this.RadioButtonOrder1_CheckedChanged);
        // 
        // RadioButtonOrder9
        // 
        this.RadioButtonOrder9.Location = new System.Drawing.Point(510, 20);
        this.RadioButtonOrder9.Size = new System.Drawing.Size(98, 22);
        this.RadioButtonOrder9.Text = "9";
        this.RadioButtonOrder9.Name = "RadioButtonOrder9";
        this.RadioButtonOrder9.CheckedChanged += new System.EventHandler(this.RadioButtonOrder9_CheckedChanged);
        // 
        // GroupBoxRefPlane
        // 
        this.GroupBoxRefPlane.Controls.Add(this.RadioButtonInput);
        this.GroupBoxRefPlane.Controls.Add(this.RadioButtonOutput);
        this.GroupBoxRefPlane.Location = new System.Drawing.Point(290, 815);
        this.GroupBoxRefPlane.Size = new System.Drawing.Size(670, 50);
        this.GroupBoxRefPlane.Text = "Ref Plane";
        this.GroupBoxRefPlane.Visible = false;
        this.GroupBoxRefPlane.Name = "GroupBoxRefPlane";
        this.GroupBoxRefPlane.VisibleChanged += new System.EventHandler(this.GroupBoxRefPlane_VisibleChanged);
        // 
        // RadioButtonOutput
        // 
        this.RadioButtonOutput.Location = new System.Drawing.Point(125, 20);
        this.RadioButtonOutput.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonOutput.Text = "Output";
        this.RadioButtonOutput.Name = "RadioButtonOutput";
        this.RadioButtonOutput.CheckedChanged += new System.EventHandler(this.RadioButtonOutput_CheckedChanged);
        // 
        // RadioButtonInput
        // 
        this.RadioButtonInput.Location = new System.Drawing.Point(10, 20);
        this.RadioButtonInput.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonInput.Text = "Input";
        this.RadioButtonInput.Name = "RadioButtonInput";
        this.RadioButtonInput.CheckedChanged += new System.EventHandler(this.RadioButtonInput_CheckedChanged);
        // 
        // GroupBoxSide
        // 
        this.GroupBoxSide.Controls.Add(this.RadioButtonLowerFreq);
        this.GroupBoxSide.Controls.Add(this.RadioButtonHigherFreq);
        this.GroupBoxSide.Controls.Add(this.RadioButtonAvgPower);
        this.GroupBoxSide.Controls.Add(this.RadioButtonMinPower);
        this.GroupBoxSide.Controls.Add(this.RadioButtonMaxPower);
        this.GroupBoxSide.Location = new System.Drawing.Point(290, 815);
        this.GroupBoxSide.Size = new System.Drawing.Size(670, 50);
        this.GroupBoxSide.Text = "Side";
        this.GroupBoxSide.Visible = false;
        this.GroupBoxSide.Name = "GroupBoxSide";
        this.GroupBoxSide.VisibleChanged += new System.EventHandler(this.GroupBoxSide_VisibleChanged);
        // 
        // RadioButtonMaxPower
        // 
        this.RadioButtonMaxPower.Location = new System.Drawing.Point(470, 20);
        this.RadioButtonMaxPower.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonMaxPower.Text = "Max Power";
        this.RadioButtonMaxPower.Name = "RadioButtonMaxPower";
        this.RadioButtonMaxPower.CheckedChanged += new System.EventHandler(this.RadioButtonMaxPower_CheckedChanged);
        // 
        // RadioButtonMinPower
        // 
        this.RadioButtonMinPower.Location = new System.Drawing.Point(355, 20);
        this.RadioButtonMinPower.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonMinPower.Text = "Min Power";
        this.RadioButtonMinPower.Name = "RadioButtonMinPower";
        this.RadioButtonMinPower.CheckedChanged += new System.EventHandler(this.RadioButtonMinPower_CheckedChanged);
        // 
        // RadioButtonAvgPower
        // 
        this.RadioButtonAvgPower.Location = new System.Drawing.Point(240, 20);
        this.RadioButtonAvgPower.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonAvgPower.Text = "Avg Power";
        this.RadioButtonAvgPower.Name = "RadioButtonAvgPower";
        this.RadioButtonAvgPower.CheckedChanged += new System.EventHandler(this.RadioButtonAvgPower_CheckedChanged);
        // 
        // RadioButtonHigherFreq
        // 
        this.RadioButtonHigherFreq.Location = new System.Drawing.Point(125, 20);
        this.RadioButtonHigherFreq.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonHigherFreq.Text = "Higher Freq";
        this.RadioButtonHigherFreq.Name = "RadioButtonHigherFreq";
        this.RadioButtonHigherFreq.CheckedChanged += new System.EventHandler(this.RadioButtonHigherFreq_CheckedChanged);
        // 
        // RadioButtonLowerFreq
        // 
        this.RadioButtonLowerFreq.Location = new System.Drawing.Point(10, 20);
        this.RadioButtonLowerFreq.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonLowerFreq.Text = "Lower Freq";
        this.RadioButtonLowerFreq.Name = "RadioButtonLowerFreq";
        this.RadioButtonLowerFreq.CheckedChanged += new System.EventHandler(this.RadioButtonLowerFreq_CheckedChanged);
        // 
        // GroupBoxRefTone
        // 
        this.GroupBoxRefTone.Controls.Add(this.RadioButtonRefLowerFreq);
        this.GroupBoxRefTone.Controls.Add(this.RadioButtonRefHigherFreq);
        this.GroupBoxRefTone.Controls.Add(this.RadioButtonRefAvgPower);
        this.GroupBoxRefTone.Controls.Add(this.RadioButtonRefMinPower);
        this.GroupBoxRefTone.Controls.Add(this.RadioButtonRefMaxPower);
        this.GroupBoxRefTone.Location = new System.Drawing.Point(290, 815);
        this.GroupBoxRefTone.Size = new System.Drawing.Size(670, 50);
        this.GroupBoxRefTone.Text = "Ref Tone";
        this.GroupBoxRefTone.Visible = false;
        this.GroupBoxRefTone.Name = "GroupBoxRefTone";
        this.GroupBoxRefTone.VisibleChanged += new System.EventHandler(this.GroupBoxRefTone_VisibleChanged);
        // 
        // RadioButtonRefMaxPower
        // 
        this.RadioButtonRefMaxPower.Location = new System.Drawing.Point(470, 20);
        this.RadioButtonRefMaxPower.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonRefMaxPower.Text = "Max Power";
        this.RadioButtonRefMaxPower.Name = "RadioButtonRefMaxPower";
        this.RadioButtonRefMaxPower.CheckedChanged += new System.EventHandler(this.RadioButtonRefMaxPower_CheckedChanged);
        // 
        // RadioButtonRefMinPower
        // 
        this.RadioButtonRefMinPower.Location = new System.Drawing.Point(355, 20);
        this.RadioButtonRefMinPower.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonRefMinPower.Text = "Min Power";
        this.RadioButtonRefMinPower.Name = "RadioButtonRefMinPower";
        this.RadioButtonRefMinPower.CheckedChanged += new System.EventHandler(this.RadioButtonRefMinPower_CheckedChanged);
        // 
        // RadioButtonRefAvgPower
        // 
        this.RadioButtonRefAvgPower.Location = new System.Drawing.Point(240, 20);
        this.RadioButtonRefAvgPower.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonRefAvgPower.Text = "Avg Power";
        this.RadioButtonRefAvgPower.Name = "RadioButtonRefAvgPower";
        this.RadioButtonRefAvgPower.CheckedChanged += new System.EventHandler(this.RadioButtonRefAvgPower_CheckedChanged);
        // 
        // RadioButtonRefHigherFreq
        // 
        this.RadioButtonRefHigherFreq.Location = new System.Drawing.Point(125, 20);
        this.RadioButtonRefHigherFreq.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonRefHigherFreq.Text = "Higher Freq";
        this.RadioButtonRefHigherFreq.Name = "RadioButtonRefHigherFreq";
        this.RadioButtonRefHigherFreq.CheckedChanged += new System.EventHandler(this.RadioButtonRefHigherFreq_CheckedChanged);
        // 
        // RadioButtonRefLowerFreq
        // 
        this.RadioButtonRefLowerFreq.Location = new System.Drawing.Point(10, 20);
        this.RadioButtonRefLowerFreq.Size = new System.Drawing.Size(110, 22);
        this.RadioButtonRefLowerFreq.Text = "Lower Freq";
        this.RadioButtonRefLowerFreq.Name = "RadioButtonRefLowerFreq";
        this.RadioButtonRefLowerFreq.CheckedChanged += new System.EventHandler(this.RadioButtonRefLowerFreq_CheckedChanged);
        // 
        // ChkIncludeTrace
        // 
        this.ChkIncludeTrace.HeaderText = "Include";
        this.ChkIncludeTrace.Name = "ChkIncludeTrace";
        this.ChkIncludeTrace.Width = 50;
        this.ChkIncludeTrace.ReadOnly = true;
        this.ChkIncludeTrace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // traceNumCol
        // 
        this.traceNumCol.HeaderText = "Trace";
        this.traceNumCol.Name = "traceNumCol";
        this.traceNumCol.Width = 50;
        this.traceNumCol.ReadOnly = true;
        this.traceNumCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.traceNumCol.Name = "traceNumCol";
        // 
        // traceNameCol
        // 
        this.traceNameCol.HeaderText = "Name";
        this.traceNameCol.Name = "traceNameCol";
        this.traceNameCol.Width = 150;
        this.traceNameCol.ReadOnly = true;
        this.traceNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.traceNameCol.Name = "traceNameCol";
        // 
        // responseCol
        // 
        this.responseCol.HeaderText = "Response";
        this.responseCol.Name = "responseCol";
        this.responseCol.Width = 90;
        this.responseCol.ReadOnly = true;
        this.responseCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.responseCol.Name = "responseCol";
        // 
        // orderCol
        // 
        this.orderCol.HeaderText = "Order";
        this.orderCol.Name = "orderCol";
        this.orderCol.Width = 50;
        this.orderCol.ReadOnly = true;
        this.orderCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.orderCol.Name = "orderCol";
        // 
        // sideCol
        // 
        this.sideCol.HeaderText = "Side";
        this.sideCol.Name = "sideCol";
        this.sideCol.Width = 80;
        this.sideCol.ReadOnly = true;
        this.sideCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.sideCol.Name = "sideCol";
        // 
        // refPlaneCol
        // 
        this.refPlaneCol.HeaderText = "Ref Plane";
        this.refPlaneCol.Name = "refPlaneCol";
        this.refPlaneCol.Width = 70;
        this.refPlaneCol.ReadOnly = true;
        this.refPlaneCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.refPlaneCol.Name = "refPlaneCol";
        // 
        // refToneCol
        // 
        this.refToneCol.HeaderText = "Ref Tone";
        this.refToneCol.Name = "refToneCol";
        this.refToneCol.Width = 80;
        this.refToneCol.ReadOnly = true;
        this.refToneCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.refToneCol.Name = "refToneCol";
        // 
        // ChkDeleteTrace
        // 
        this.ChkDeleteTrace.HeaderText = "Delete";
        this.ChkDeleteTrace.Name = "ChkDeleteTrace";
        this.ChkDeleteTrace.Width = 50;
        this.ChkDeleteTrace.ReadOnly = true;
        this.ChkDeleteTrace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // TimerAnimation
        // 
        this.TimerAnimation.Interval = 3000;
        this.TimerAnimation.Tick += new System.EventHandler(this.TimerAnimation_Tick);
        this.TimerFreqErrorAnimation.Interval = 500;
        this.externalSrcErrorProvider.ContainerControl = this;
        this.RefreshSrcToolTip.SetToolTip(this.RefreshSrcBtn, "Query the external sources again");
        this.scrollablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.scrollablePanel_Paint);
        this.scrollablePanel.Size = new System.Drawing.Size(974, 700);
        this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(974, 700);
        this.toolStripContainer.Size = new System.Drawing.Size(974, 700);
        // 
        // IMDConfig
        // 
        this.AcceptButton = this.doneButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(974, 700);
        this.Name = "IMDConfig";
        this.Text = "IMD Configuration";
        this.Load += new System.EventHandler(this.updateLocalVariables);
        this.Shown += new System.EventHandler(this.IMDConfig_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.responseGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SVOrderSelect)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentConnectionImageBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentModeImageBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.greenDotImgBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.yellowDotImgBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.externalSrcErrorProvider)).EndInit();
        this.sweptFreqSetupGrpBox.ResumeLayout(false);
        this.rcvrAttenGrpBox.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.SVSetupGrpBox.ResumeLayout(false);
        this.SVOrderSelectGrpBox.ResumeLayout(false);
        this.gainRangingGrpBox.ResumeLayout(false);
        this.tone2GrpBox.ResumeLayout(false);
        this.tone1GrpBox.ResumeLayout(false);
        this.tone1sweptFreqPanel.ResumeLayout(false);
        this.tone2sweptFreqPanel.ResumeLayout(false);
        this.tone2SVPanel.ResumeLayout(false);
        this.tone1SVPanel.ResumeLayout(false);
        this.PanelImageBox.ResumeLayout(false);
        this.GroupBoxResponseType.ResumeLayout(false);
        this.GroupBoxResponseOrder.ResumeLayout(false);
        this.GroupBoxRefPlane.ResumeLayout(false);
        this.GroupBoxSide.ResumeLayout(false);
        this.GroupBoxRefTone.ResumeLayout(false);
        this.sweptFreqSetupGrpBox.PerformLayout();
        this.rcvrAttenGrpBox.PerformLayout();
        this.groupBox1.PerformLayout();
        this.SVSetupGrpBox.PerformLayout();
        this.SVOrderSelectGrpBox.PerformLayout();
        this.gainRangingGrpBox.PerformLayout();
        this.tone2GrpBox.PerformLayout();
        this.tone1GrpBox.PerformLayout();
        this.tone1sweptFreqPanel.PerformLayout();
        this.tone2sweptFreqPanel.PerformLayout();
        this.tone2SVPanel.PerformLayout();
        this.tone1SVPanel.PerformLayout();
        this.PanelImageBox.PerformLayout();
        this.GroupBoxResponseType.PerformLayout();
        this.GroupBoxResponseOrder.PerformLayout();
        this.GroupBoxRefPlane.PerformLayout();
        this.GroupBoxSide.PerformLayout();
        this.GroupBoxRefTone.PerformLayout();
        this.scrollablePanel.ResumeLayout(false);
        this.scrollablePanel.PerformLayout();
        this.toolStripContainer.ContentPanel.ResumeLayout(false);
        this.toolStripContainer.ResumeLayout(false);
        this.toolStripContainer.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
}
