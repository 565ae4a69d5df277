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
}
}
