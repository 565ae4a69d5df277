/*
 * Runs a settings dialog for eye-diagram calculations on the active trace. It copies the trace's
 * eye parameters into data-stream, jitter, noise and persistence controls, and writes the edited
 * values back when Done is pressed. While the dialog is visible it subscribes to one change event
 * per parameter on EyeDiagram.EyeParams, so outside changes refresh single controls; hiding it
 * removes those handlers. Done parses every control into EyeParamsClone and asks EyeDiagram to
 * validate the clone. Only then does it back up EyeParams into CurrentEyeParams, copy the clone
 * into EyeParams and call SetupEyeDiagram, whose error code decides the message shown and whether
 * the dialog closes.
 */
#region Using
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Bitmap=System.Drawing.Bitmap;
using System.Linq;

using AC_MiddleTierPublic;

using BrireZo;
using SolriFen.TablesDialogsComponents.DialogItems;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
#endregion

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Lives inside the base dialog's scrollablePanel. Nothing is read from the trace until the
    /// control becomes visible with Channels set, so a dialog that is only constructed shows the
    /// InitializeComponent defaults in every control.
    /// </summary>
    public class EyeDiagramSetupDlg : BaseDialogControl
    {
        #region dataStreamGrpBox

        /// <summary>
        /// Holds the signaling-format group, the three stream radios, the pattern inputs, data
        /// rate, edge times, horizontal shift and both sets of voltage-level inputs.
        /// </summary>
        private GroupBox dataStreamGrpBox;

        /// <summary>
        /// Checked at start. Together with k285streamRdBtn and usrFixdPatternRdBtn it decides the
        /// DataStream value written by SetDataStreamValue, which tests PRBS first, then K28.5, and
        /// treats anything else as the user pattern.
        /// </summary>
        private ButtonRadio prbsStreamRdBtn;

        private ButtonRadio usrFixdPatternRdBtn;

        /// <summary>
        /// ShowNRZSignalingControls disables this radio while PAM-4 is chosen. Disabling does not
        /// uncheck it, so SetDataStreamValue rejects K28.5 combined with PAM-4 on its own.
        /// </summary>
        private ButtonRadio k285streamRdBtn;

        private Label headingLbl;

        /// <summary>
        /// Parsed as a float into DataRate. Its KeyPress filter is CheckForFloatBoxEntry, so no
        /// minus sign can be typed.
        /// </summary>
        private TextBoxNumeric dataRateTxtBx;

        private Label dataRateLbl;

        private Label lowLevelLbl;

        /// <summary>
        /// Fall and rise times take digits and one decimal point, with an initial range of 0 to
        /// 800. Range checks against the data rate are left to ValidateSetupParams.
        /// </summary>
        private TextBoxNumeric fallTimeTxtBx;
        private TextBoxNumeric riseTimeTxtBx;

        private Label riseTimeLbl;

        private Label highLevelLbl;

        private Label patternLengthLbl;

        /// <summary>
        /// Drop-down list of nine lengths of the form 2^n-1, from 31 to 2097151 for odd n from 5 to
        /// 21. Both UpdatePatternLengthLabel and UpdatePatternComboBox depend on this item order by
        /// index, so the three must change together.
        /// </summary>
        private ComboBox patternLengthCmbBox;

        #endregion dataStreamGrpBox

        #region JitterGrpBox

        /// <summary>
        /// Each jitter source has a check box that enables its text boxes and sets its SettingsOn
        /// flag. The value of an unchecked source is never parsed.
        /// </summary>
        private GroupBox jitterGrpBox;

        private CheckBox dirac1ChkBx;

        private CheckBox randomRmsChkBx;

        private TextBoxNumeric sin2AmpTxtBx;

        private TextBoxNumeric sin1AmpTxtBx;

        private TextBoxNumeric randomRmsTxtBx;

        private TextBoxNumeric dirac1OffsetTxtBx;

        /// <summary>
        /// Initial range is 0 to 1. The InvalidDiracProb message says the two Dirac probabilities
        /// together may not exceed 1 when both are enabled.
        /// </summary>
        private TextBoxNumeric dirac2ProbTxtBx;

        private CheckBox dirac2ChkBx;

        private TextBoxNumeric dirac2OffsetTxtBx;

        private TextBoxNumeric dirac1ProbTxtBx;

        private CheckBox sin1ChkBx;

        private CheckBox sin2ChkBx;

        private TextBoxNumeric sin2FreqTxtBx;

        private TextBoxNumeric sin1FreqTxtBx;

        #endregion JitterGrpBox

        #region NoiseGrpBx
        
        /// <summary>
        /// Holds the AWGN noise check box and its RMS amplitude box.
        /// </summary>
        private GroupBox NoiseGrpBx;

        #endregion NoiseGrpBx
        
        #region persistanceGrpBx

        /// <summary>
        /// Holds the persistence label and its integer-only box.
        /// </summary>
        private GroupBox persistenceGrpBx;

        private Label persistenceLbl;

        /// <summary>
        /// Uses CheckForIntegerBoxEntry, so only digits and backspace are accepted, which keeps
        /// int.TryParse in UpdateEyeDiagramParamValues workable. It starts at 200 with a range of 0
        /// to 10000.
        /// </summary>
        private TextBoxNumeric persistenceTxtBx;

        private CheckBox noiseRmsAmplChkBx;

        /// <summary>
        /// Enabled only while noiseRmsAmplChkBx is checked. The InvalidNoiseRMSAmp message requires
        /// it to be below (high level - low level)/2.
        /// </summary>
        private TextBoxNumeric noiseRmsAmplTxtBx;

        private Label fallTimeLbl;

        #endregion persistanceGrpBx

        /// <summary>
        /// Closes the dialog without writing anything to EyeParams.
        /// </summary>
        private Button cancelBtn;

        /// <summary>
        /// Starts parse, validate and setup through doneBtn_Click.
        /// </summary>
        private Button doneBtn;

        /// <summary>
        /// NRZ-only low level. It is placed almost on top of twoLevelTxtBx, so
        /// ShowNRZSignalingControls must hide one set whenever it shows the other.
        /// </summary>
        private TextBoxNumeric lowLevelTxtBx;

        /// <summary>
        /// NRZ-only high level, at the same position as threeLevelTxtBx. It accepts a leading minus
        /// through CheckForNegativeValueSupportTextBox.
        /// </summary>
        private TextBoxNumeric highLevelTxtBx;

        /// <summary>
        /// Shows "Selected length is 2^n -1" for the chosen combo item. It is hidden in
        /// user-pattern mode.
        /// </summary>
        private Label displayPattLengthLbl;

        /// <summary>
        /// Multiline input capped at 64 characters. Its KeyPress filter accepts only '0', '1' and
        /// backspace, and the character count becomes PatternLength.
        /// </summary>
        private TextBox usrFxdPatternTxtBx;

        /// <summary>
        /// Static red text; no code in this class changes it.
        /// </summary>
        private Label freqPointsWarningLbl;
        /// <summary>
        /// Horizontal shift as a fraction of a bit period. It accepts a leading minus and is parsed
        /// as a float into HorizontalShift.
        /// </summary>
        private TextBoxNumeric horizontalShiftTxtBx;
        private Label horizontalShiftLbl;
        /// <summary>
        /// The four PAM-4 level boxes start at 1000, 667, 333 and 0 for levels 3 to 0. They are
        /// visible only when PAM-4 is chosen and are written to Level3 through Level0 by
        /// SetPAM4VoltageParams. Validation expects each level to be above the one below it.
        /// </summary>
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric threeLevelTxtBx;
        private System.Windows.Forms.Label threeLevelLbl;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric twoLevelTxtBx;
        private System.Windows.Forms.Label twoLevelLbl;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric oneLevelTxtBx;
        private System.Windows.Forms.Label oneLevelLbl;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric zeroLevelTxtBx;
        private System.Windows.Forms.Label zeroLevelLbl;
        /// <summary>
        /// Contains only the NRZ and PAM-4 radios, so the two exclude each other inside this
        /// container.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Shares nrzRdBtn_CheckedChanged with nrzRdBtn; that handler reads nrzRdBtn.Checked, so
        /// the result is the same whichever radio raised the event.
        /// </summary>
        private System.Windows.Forms.RadioButton pam4RdBtn;
        private System.Windows.Forms.RadioButton nrzRdBtn;
        
        /// <summary>
        /// Reassigned from the active trace every time SubscribeEvents(true) runs. Every read,
        /// write and unsubscribe in this class goes through this cached object.
        /// </summary>
        private IEyeDiagram eyediagram;
        private IEyeDiagram EyeDiagram
        {
            get { return eyediagram; }
            set { eyediagram = value; }
        }
        private IEyeDiagramParams eyeParams;
        private IEyeDiagramParams EyeParams
        {
            get { return eyeParams; }
            set { eyeParams = value; }
        }

        /// <summary>
        /// Holds the last result from ValidateSetupParams or SetupEyeDiagram. It is a field because
        /// DisplayMessage takes no arguments, which lets it be wrapped in a MethodInvoker.
        /// </summary>
        IEyeDiagramMsg msg;

        /// <summary>
        /// Container for components added in InitializeComponent. It stays null when none are
        /// added, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds every control with its starting values. The jitter and noise text boxes begin
        /// disabled to match their unchecked boxes, NRZ and PRBS begin checked, and each numeric
        /// box gets a KeyPress filter for float, integer or signed input. nrzRdBtn is checked
        /// before its CheckedChanged handler is attached, so this method never calls
        /// ShowNRZSignalingControls. The overlapping level boxes first get their visibility when
        /// UpdateLocalVariables runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataStreamGrpBox = new System.Windows.Forms.GroupBox();
            this.threeLevelTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.threeLevelLbl = new System.Windows.Forms.Label();
            this.twoLevelTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.twoLevelLbl = new System.Windows.Forms.Label();
            this.oneLevelTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.oneLevelLbl = new System.Windows.Forms.Label();
            this.zeroLevelTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.zeroLevelLbl = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pam4RdBtn = new System.Windows.Forms.RadioButton();
            this.nrzRdBtn = new System.Windows.Forms.RadioButton();
            this.horizontalShiftTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.horizontalShiftLbl = new System.Windows.Forms.Label();
            this.usrFxdPatternTxtBx = new System.Windows.Forms.TextBox();
            this.displayPattLengthLbl = new System.Windows.Forms.Label();
            this.lowLevelTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.fallTimeTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.fallTimeLbl = new System.Windows.Forms.Label();
            this.lowLevelLbl = new System.Windows.Forms.Label();
            this.riseTimeTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.riseTimeLbl = new System.Windows.Forms.Label();
            this.highLevelTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.dataRateTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.dataRateLbl = new System.Windows.Forms.Label();
            this.highLevelLbl = new System.Windows.Forms.Label();
            this.patternLengthLbl = new System.Windows.Forms.Label();
            this.patternLengthCmbBox = new System.Windows.Forms.ComboBox();
            this.usrFixdPatternRdBtn = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.k285streamRdBtn = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.prbsStreamRdBtn = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.headingLbl = new System.Windows.Forms.Label();
            this.jitterGrpBox = new System.Windows.Forms.GroupBox();
            this.sin2FreqTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.sin1FreqTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.sin2ChkBx = new System.Windows.Forms.CheckBox();
            this.sin1ChkBx = new System.Windows.Forms.CheckBox();
            this.dirac2ProbTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.dirac2ChkBx = new System.Windows.Forms.CheckBox();
            this.dirac2OffsetTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.dirac1ProbTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.dirac1ChkBx = new System.Windows.Forms.CheckBox();
            this.randomRmsChkBx = new System.Windows.Forms.CheckBox();
            this.sin2AmpTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.sin1AmpTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.randomRmsTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.dirac1OffsetTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.NoiseGrpBx = new System.Windows.Forms.GroupBox();
            this.noiseRmsAmplChkBx = new System.Windows.Forms.CheckBox();
            this.noiseRmsAmplTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.persistenceGrpBx = new System.Windows.Forms.GroupBox();
            this.persistenceLbl = new System.Windows.Forms.Label();
            this.persistenceTxtBx = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.doneBtn = new System.Windows.Forms.Button();
            this.freqPointsWarningLbl = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.dataStreamGrpBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.jitterGrpBox.SuspendLayout();
            this.NoiseGrpBx.SuspendLayout();
            this.persistenceGrpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.scrollablePanel.Controls.Add(this.freqPointsWarningLbl);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.doneBtn);
            this.scrollablePanel.Controls.Add(this.persistenceGrpBx);
            this.scrollablePanel.Controls.Add(this.NoiseGrpBx);
            this.scrollablePanel.Controls.Add(this.jitterGrpBox);
            this.scrollablePanel.Controls.Add(this.headingLbl);
            this.scrollablePanel.Controls.Add(this.dataStreamGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(641, 636);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(641, 636);
            this.toolStripContainer.Size = new System.Drawing.Size(641, 636);
            // 
            // dataStreamGrpBox
            // 
            this.dataStreamGrpBox.Controls.Add(this.threeLevelTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.threeLevelLbl);
            this.dataStreamGrpBox.Controls.Add(this.twoLevelTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.twoLevelLbl);
            this.dataStreamGrpBox.Controls.Add(this.oneLevelTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.oneLevelLbl);
            this.dataStreamGrpBox.Controls.Add(this.zeroLevelTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.zeroLevelLbl);
            this.dataStreamGrpBox.Controls.Add(this.groupBox1);
            this.dataStreamGrpBox.Controls.Add(this.horizontalShiftTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.horizontalShiftLbl);
            this.dataStreamGrpBox.Controls.Add(this.usrFxdPatternTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.displayPattLengthLbl);
            this.dataStreamGrpBox.Controls.Add(this.lowLevelTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.fallTimeTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.fallTimeLbl);
            this.dataStreamGrpBox.Controls.Add(this.lowLevelLbl);
            this.dataStreamGrpBox.Controls.Add(this.riseTimeTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.riseTimeLbl);
            this.dataStreamGrpBox.Controls.Add(this.highLevelTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.dataRateTxtBx);
            this.dataStreamGrpBox.Controls.Add(this.dataRateLbl);
            this.dataStreamGrpBox.Controls.Add(this.highLevelLbl);
            this.dataStreamGrpBox.Controls.Add(this.patternLengthLbl);
            this.dataStreamGrpBox.Controls.Add(this.patternLengthCmbBox);
            this.dataStreamGrpBox.Controls.Add(this.usrFixdPatternRdBtn);
            this.dataStreamGrpBox.Controls.Add(this.k285streamRdBtn);
            this.dataStreamGrpBox.Controls.Add(this.prbsStreamRdBtn);
            this.dataStreamGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataStreamGrpBox.Location = new System.Drawing.Point(23, 52);
            this.dataStreamGrpBox.Name = "dataStreamGrpBox";
            this.dataStreamGrpBox.Size = new System.Drawing.Size(594, 248);
            this.dataStreamGrpBox.TabIndex = 1;
            this.dataStreamGrpBox.TabStop = false;
            this.dataStreamGrpBox.Text = "Data Stream";
            // 
            // threeLevelTxtBx
            // 
            this.threeLevelTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.threeLevelTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.threeLevelTxtBx.DecimalPlaces = 0;
            this.threeLevelTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.threeLevelTxtBx.FillRect = false;
            this.threeLevelTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.threeLevelTxtBx.IsSelected = false;
            this.threeLevelTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.threeLevelTxtBx.Location = new System.Drawing.Point(449, 116);
            this.threeLevelTxtBx.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.threeLevelTxtBx.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
            this.threeLevelTxtBx.Name = "threeLevelTxtBx";
            this.threeLevelTxtBx.Size = new System.Drawing.Size(100, 20);
            this.threeLevelTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.threeLevelTxtBx.TabIndex = 18;
            this.threeLevelTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.threeLevelTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.threeLevelTxtBx.Text = "1000";
            this.threeLevelTxtBx.TextBoxLabel = "Level 3 (SE mV)";
            this.threeLevelTxtBx.ToolTipText = "";
            this.threeLevelTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForNegativeValueSupportTextBox);
            // 
            // threeLevelLbl
            // 
            this.threeLevelLbl.AutoSize = true;
            this.threeLevelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.threeLevelLbl.Location = new System.Drawing.Point(319, 116);
            this.threeLevelLbl.Name = "threeLevelLbl";
            this.threeLevelLbl.Size = new System.Drawing.Size(83, 13);
            this.threeLevelLbl.TabIndex = 17;
            this.threeLevelLbl.Text = "Level 3 (SE mV)";
            // 
            // twoLevelTxtBx
            // 
            this.twoLevelTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.twoLevelTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.twoLevelTxtBx.DecimalPlaces = 0;
            this.twoLevelTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.twoLevelTxtBx.FillRect = false;
            this.twoLevelTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.twoLevelTxtBx.IsSelected = false;
            this.twoLevelTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.twoLevelTxtBx.Location = new System.Drawing.Point(449, 144);
            this.twoLevelTxtBx.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.twoLevelTxtBx.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
            this.twoLevelTxtBx.Name = "twoLevelTxtBx";
            this.twoLevelTxtBx.Size = new System.Drawing.Size(100, 20);
            this.twoLevelTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.twoLevelTxtBx.TabIndex = 20;
            this.twoLevelTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.twoLevelTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.twoLevelTxtBx.Text = "667";
            this.twoLevelTxtBx.TextBoxLabel = "Level 2 (SE mV)";
            this.twoLevelTxtBx.ToolTipText = "";
            this.twoLevelTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForNegativeValueSupportTextBox);
            // 
            // twoLevelLbl
            // 
            this.twoLevelLbl.AutoSize = true;
            this.twoLevelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.twoLevelLbl.Location = new System.Drawing.Point(319, 147);
            this.twoLevelLbl.Name = "twoLevelLbl";
            this.twoLevelLbl.Size = new System.Drawing.Size(83, 13);
            this.twoLevelLbl.TabIndex = 19;
            this.twoLevelLbl.Text = "Level 2 (SE mV)";
            // 
            // oneLevelTxtBx
            // 
            this.oneLevelTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.oneLevelTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.oneLevelTxtBx.DecimalPlaces = 0;
            this.oneLevelTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.oneLevelTxtBx.FillRect = false;
            this.oneLevelTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oneLevelTxtBx.IsSelected = false;
            this.oneLevelTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.oneLevelTxtBx.Location = new System.Drawing.Point(449, 178);
            this.oneLevelTxtBx.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.oneLevelTxtBx.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
            this.oneLevelTxtBx.Name = "oneLevelTxtBx";
            this.oneLevelTxtBx.Size = new System.Drawing.Size(100, 20);
            this.oneLevelTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.oneLevelTxtBx.TabIndex = 22;
            this.oneLevelTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.oneLevelTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.oneLevelTxtBx.Text = "333";
            this.oneLevelTxtBx.TextBoxLabel = "Level 1 (SE mV)";
            this.oneLevelTxtBx.ToolTipText = "";
            this.oneLevelTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForNegativeValueSupportTextBox);
            // 
            // oneLevelLbl
            // 
            this.oneLevelLbl.AutoSize = true;
            this.oneLevelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oneLevelLbl.Location = new System.Drawing.Point(319, 178);
            this.oneLevelLbl.Name = "oneLevelLbl";
            this.oneLevelLbl.Size = new System.Drawing.Size(83, 13);
            this.oneLevelLbl.TabIndex = 21;
            this.oneLevelLbl.Text = "Level 1 (SE mV)";
            // 
            // zeroLevelTxtBx
            // 
            this.zeroLevelTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.zeroLevelTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.zeroLevelTxtBx.DecimalPlaces = 0;
            this.zeroLevelTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.zeroLevelTxtBx.FillRect = false;
            this.zeroLevelTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zeroLevelTxtBx.IsSelected = false;
            this.zeroLevelTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.zeroLevelTxtBx.Location = new System.Drawing.Point(449, 209);
            this.zeroLevelTxtBx.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.zeroLevelTxtBx.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
            this.zeroLevelTxtBx.Name = "zeroLevelTxtBx";
            this.zeroLevelTxtBx.Size = new System.Drawing.Size(100, 20);
            this.zeroLevelTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.zeroLevelTxtBx.TabIndex = 24;
            this.zeroLevelTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.zeroLevelTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.zeroLevelTxtBx.Text = "0";
            this.zeroLevelTxtBx.TextBoxLabel = "Level 0 (SE mV)";
            this.zeroLevelTxtBx.ToolTipText = "";
            this.zeroLevelTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForNegativeValueSupportTextBox);
            // 
            // zeroLevelLbl
            // 
            this.zeroLevelLbl.AutoSize = true;
            this.zeroLevelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zeroLevelLbl.Location = new System.Drawing.Point(319, 209);
            this.zeroLevelLbl.Name = "zeroLevelLbl";
            this.zeroLevelLbl.Size = new System.Drawing.Size(83, 13);
            this.zeroLevelLbl.TabIndex = 23;
            this.zeroLevelLbl.Text = "Level 0 (SE mV)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pam4RdBtn);
            this.groupBox1.Controls.Add(this.nrzRdBtn);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(7, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 62);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select the signaling format";
            // 
            // pam4RdBtn
            // 
            this.pam4RdBtn.AutoSize = true;
            this.pam4RdBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pam4RdBtn.Location = new System.Drawing.Point(6, 41);
            this.pam4RdBtn.Name = "pam4RdBtn";
            this.pam4RdBtn.Size = new System.Drawing.Size(57, 17);
            this.pam4RdBtn.TabIndex = 1;
            this.pam4RdBtn.Text = "PAM-4";
            this.pam4RdBtn.UseVisualStyleBackColor = true;
            this.pam4RdBtn.CheckedChanged += new System.EventHandler(this.nrzRdBtn_CheckedChanged);
            // 
            // nrzRdBtn
            // 
            this.nrzRdBtn.AutoSize = true;
            this.nrzRdBtn.Checked = true;
            this.nrzRdBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.nrzRdBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nrzRdBtn.Location = new System.Drawing.Point(6, 19);
            this.nrzRdBtn.Name = "nrzRdBtn";
            this.nrzRdBtn.Size = new System.Drawing.Size(48, 17);
            this.nrzRdBtn.TabIndex = 0;
            this.nrzRdBtn.TabStop = true;
            this.nrzRdBtn.Text = "NRZ";
            this.nrzRdBtn.UseVisualStyleBackColor = true;
            this.nrzRdBtn.CheckedChanged += new System.EventHandler(this.nrzRdBtn_CheckedChanged);
            // 
            // horizontalShiftTxtBx
            // 
            this.horizontalShiftTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.horizontalShiftTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.horizontalShiftTxtBx.DecimalPlaces = 0;
            this.horizontalShiftTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.horizontalShiftTxtBx.FillRect = false;
            this.horizontalShiftTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.horizontalShiftTxtBx.IsSelected = false;
            this.horizontalShiftTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.horizontalShiftTxtBx.Location = new System.Drawing.Point(167, 206);
            this.horizontalShiftTxtBx.MaximumVal = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.horizontalShiftTxtBx.MinimumVal = new decimal(new int[] {
            5,
            0,
            0,
            -2147418112});
            this.horizontalShiftTxtBx.Name = "horizontalShiftTxtBx";
            this.horizontalShiftTxtBx.Size = new System.Drawing.Size(100, 20);
            this.horizontalShiftTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.horizontalShiftTxtBx.TabIndex = 16;
            this.horizontalShiftTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.horizontalShiftTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.horizontalShiftTxtBx.Text = "0";
            this.horizontalShiftTxtBx.TextBoxLabel = "Horizontal shift";
            this.horizontalShiftTxtBx.ToolTipText = "";
            this.horizontalShiftTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForNegativeValueSupportTextBox);
            // 
            // horizontalShiftLbl
            // 
            this.horizontalShiftLbl.AutoSize = true;
            this.horizontalShiftLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.horizontalShiftLbl.Location = new System.Drawing.Point(10, 209);
            this.horizontalShiftLbl.MinimumSize = new System.Drawing.Size(0, 25);
            this.horizontalShiftLbl.Name = "horizontalShiftLbl";
            this.horizontalShiftLbl.Size = new System.Drawing.Size(120, 26);
            this.horizontalShiftLbl.TabIndex = 15;
            this.horizontalShiftLbl.Text = "Horizontal shift \r\n(Fraction of a Bit Period)";
            // 
            // usrFxdPatternTxtBx
            // 
            this.usrFxdPatternTxtBx.Location = new System.Drawing.Point(322, 54);
            this.usrFxdPatternTxtBx.MaxLength = 64;
            this.usrFxdPatternTxtBx.Multiline = true;
            this.usrFxdPatternTxtBx.Name = "usrFxdPatternTxtBx";
            this.usrFxdPatternTxtBx.Size = new System.Drawing.Size(227, 45);
            this.usrFxdPatternTxtBx.TabIndex = 8;
            this.usrFxdPatternTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.usrFxdPatternTxtBx_KeyPress);
            // 
            // displayPattLengthLbl
            // 
            this.displayPattLengthLbl.AutoSize = true;
            this.displayPattLengthLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayPattLengthLbl.ForeColor = System.Drawing.Color.Blue;
            this.displayPattLengthLbl.Location = new System.Drawing.Point(319, 38);
            this.displayPattLengthLbl.Name = "displayPattLengthLbl";
            this.displayPattLengthLbl.Size = new System.Drawing.Size(127, 13);
            this.displayPattLengthLbl.TabIndex = 7;
            this.displayPattLengthLbl.Text = "Selected length is 2^9 -1 ";
            // 
            // lowLevelTxtBx
            // 
            this.lowLevelTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.lowLevelTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.lowLevelTxtBx.DecimalPlaces = 0;
            this.lowLevelTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.lowLevelTxtBx.FillRect = false;
            this.lowLevelTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lowLevelTxtBx.IsSelected = false;
            this.lowLevelTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lowLevelTxtBx.Location = new System.Drawing.Point(449, 147);
            this.lowLevelTxtBx.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.lowLevelTxtBx.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
            this.lowLevelTxtBx.Name = "lowLevelTxtBx";
            this.lowLevelTxtBx.Size = new System.Drawing.Size(100, 20);
            this.lowLevelTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lowLevelTxtBx.TabIndex = 28;
            this.lowLevelTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.lowLevelTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.lowLevelTxtBx.Text = "0";
            this.lowLevelTxtBx.TextBoxLabel = " Low Level (SE mV)";
            this.lowLevelTxtBx.ToolTipText = "";
            this.lowLevelTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForNegativeValueSupportTextBox);
            // 
            // fallTimeTxtBx
            // 
            this.fallTimeTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.fallTimeTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.fallTimeTxtBx.DecimalPlaces = 0;
            this.fallTimeTxtBx.DecimalVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fallTimeTxtBx.FillRect = false;
            this.fallTimeTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fallTimeTxtBx.IsSelected = false;
            this.fallTimeTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.fallTimeTxtBx.Location = new System.Drawing.Point(167, 175);
            this.fallTimeTxtBx.MaximumVal = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.fallTimeTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fallTimeTxtBx.Name = "fallTimeTxtBx";
            this.fallTimeTxtBx.Size = new System.Drawing.Size(100, 20);
            this.fallTimeTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fallTimeTxtBx.TabIndex = 14;
            this.fallTimeTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.c_MilliCoulombs;
            this.fallTimeTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Alpha;
            this.fallTimeTxtBx.Text = "0";
            this.fallTimeTxtBx.TextBoxLabel = "Fall time (ps)";
            this.fallTimeTxtBx.ToolTipText = "";
            this.fallTimeTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // fallTimeLbl
            // 
            this.fallTimeLbl.AutoSize = true;
            this.fallTimeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fallTimeLbl.Location = new System.Drawing.Point(10, 178);
            this.fallTimeLbl.Name = "fallTimeLbl";
            this.fallTimeLbl.Size = new System.Drawing.Size(65, 13);
            this.fallTimeLbl.TabIndex = 13;
            this.fallTimeLbl.Text = "Fall time (ps)";
            // 
            // lowLevelLbl
            // 
            this.lowLevelLbl.AutoSize = true;
            this.lowLevelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lowLevelLbl.Location = new System.Drawing.Point(319, 147);
            this.lowLevelLbl.Name = "lowLevelLbl";
            this.lowLevelLbl.Size = new System.Drawing.Size(97, 13);
            this.lowLevelLbl.TabIndex = 27;
            this.lowLevelLbl.Text = "Low Level (SE mV)";
            // 
            // riseTimeTxtBx
            // 
            this.riseTimeTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.riseTimeTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.riseTimeTxtBx.DecimalPlaces = 0;
            this.riseTimeTxtBx.DecimalVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.riseTimeTxtBx.FillRect = false;
            this.riseTimeTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riseTimeTxtBx.IsSelected = false;
            this.riseTimeTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.riseTimeTxtBx.Location = new System.Drawing.Point(167, 144);
            this.riseTimeTxtBx.MaximumVal = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.riseTimeTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.riseTimeTxtBx.Name = "riseTimeTxtBx";
            this.riseTimeTxtBx.Size = new System.Drawing.Size(100, 20);
            this.riseTimeTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.riseTimeTxtBx.TabIndex = 12;
            this.riseTimeTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.c_MilliCoulombs;
            this.riseTimeTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Alpha;
            this.riseTimeTxtBx.Text = "0";
            this.riseTimeTxtBx.TextBoxLabel = " Rise time (ps)";
            this.riseTimeTxtBx.ToolTipText = "";
            this.riseTimeTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // riseTimeLbl
            // 
            this.riseTimeLbl.AutoSize = true;
            this.riseTimeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riseTimeLbl.Location = new System.Drawing.Point(10, 147);
            this.riseTimeLbl.Name = "riseTimeLbl";
            this.riseTimeLbl.Size = new System.Drawing.Size(70, 13);
            this.riseTimeLbl.TabIndex = 11;
            this.riseTimeLbl.Text = "Rise time (ps)";
            // 
            // highLevelTxtBx
            // 
            this.highLevelTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.highLevelTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.highLevelTxtBx.DecimalPlaces = 0;
            this.highLevelTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.highLevelTxtBx.FillRect = false;
            this.highLevelTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highLevelTxtBx.IsSelected = false;
            this.highLevelTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.highLevelTxtBx.Location = new System.Drawing.Point(449, 116);
            this.highLevelTxtBx.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.highLevelTxtBx.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
            this.highLevelTxtBx.Name = "highLevelTxtBx";
            this.highLevelTxtBx.Size = new System.Drawing.Size(100, 20);
            this.highLevelTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.highLevelTxtBx.TabIndex = 26;
            this.highLevelTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.highLevelTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.highLevelTxtBx.Text = "1000";
            this.highLevelTxtBx.TextBoxLabel = " High Level (SE mV)";
            this.highLevelTxtBx.ToolTipText = "";
            this.highLevelTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForNegativeValueSupportTextBox);
            // 
            // dataRateTxtBx
            // 
            this.dataRateTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.dataRateTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.dataRateTxtBx.DecimalPlaces = 0;
            this.dataRateTxtBx.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dataRateTxtBx.FillRect = false;
            this.dataRateTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataRateTxtBx.IsSelected = false;
            this.dataRateTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dataRateTxtBx.Location = new System.Drawing.Point(167, 116);
            this.dataRateTxtBx.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.dataRateTxtBx.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dataRateTxtBx.Name = "dataRateTxtBx";
            this.dataRateTxtBx.Size = new System.Drawing.Size(100, 20);
            this.dataRateTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dataRateTxtBx.TabIndex = 10;
            this.dataRateTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.dataRateTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.dataRateTxtBx.Text = "1   ";
            this.dataRateTxtBx.TextBoxLabel = " Data rate (GBPS)";
            this.dataRateTxtBx.ToolTipText = "";
            this.dataRateTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // dataRateLbl
            // 
            this.dataRateLbl.AutoSize = true;
            this.dataRateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataRateLbl.Location = new System.Drawing.Point(10, 116);
            this.dataRateLbl.Name = "dataRateLbl";
            this.dataRateLbl.Size = new System.Drawing.Size(89, 13);
            this.dataRateLbl.TabIndex = 9;
            this.dataRateLbl.Text = "Data rate (GBPS)";
            // 
            // highLevelLbl
            // 
            this.highLevelLbl.AutoSize = true;
            this.highLevelLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highLevelLbl.Location = new System.Drawing.Point(319, 116);
            this.highLevelLbl.Name = "highLevelLbl";
            this.highLevelLbl.Size = new System.Drawing.Size(99, 13);
            this.highLevelLbl.TabIndex = 25;
            this.highLevelLbl.Text = "High Level (SE mV)";
            // 
            // patternLengthLbl
            // 
            this.patternLengthLbl.AutoSize = true;
            this.patternLengthLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patternLengthLbl.Location = new System.Drawing.Point(319, 16);
            this.patternLengthLbl.Name = "patternLengthLbl";
            this.patternLengthLbl.Size = new System.Drawing.Size(118, 13);
            this.patternLengthLbl.TabIndex = 5;
            this.patternLengthLbl.Text = "Pattern length (2^n -1 ) ";
            // 
            // patternLengthCmbBox
            // 
            this.patternLengthCmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.patternLengthCmbBox.FormattingEnabled = true;
            this.patternLengthCmbBox.ItemHeight = 13;
            this.patternLengthCmbBox.Items.AddRange(new object[] {
            "31",
            "127",
            "511",
            "2047",
            "8191",
            "32767",
            "131071",
            "524287",
            "2097151"});
            this.patternLengthCmbBox.Location = new System.Drawing.Point(455, 13);
            this.patternLengthCmbBox.MaxDropDownItems = 4;
            this.patternLengthCmbBox.Name = "patternLengthCmbBox";
            this.patternLengthCmbBox.Size = new System.Drawing.Size(94, 21);
            this.patternLengthCmbBox.TabIndex = 6;
            this.patternLengthCmbBox.SelectedIndexChanged += new System.EventHandler(this.patternLengthCmbBox_SelectedIndexChanged);
            // 
            // usrFixdPatternRdBtn
            // 
            this.usrFixdPatternRdBtn.AutoSize = true;
            this.usrFixdPatternRdBtn.BackColor = System.Drawing.SystemColors.Info;
            this.usrFixdPatternRdBtn.BackGroundColor = System.Drawing.Color.White;
            this.usrFixdPatternRdBtn.BorderColor = System.Drawing.Color.Black;
            this.usrFixdPatternRdBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.usrFixdPatternRdBtn.FillRect = false;
            this.usrFixdPatternRdBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.usrFixdPatternRdBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrFixdPatternRdBtn.Location = new System.Drawing.Point(172, 66);
            this.usrFixdPatternRdBtn.Name = "usrFixdPatternRdBtn";
            this.usrFixdPatternRdBtn.Padding = new System.Windows.Forms.Padding(14);
            this.usrFixdPatternRdBtn.Size = new System.Drawing.Size(127, 20);
            this.usrFixdPatternRdBtn.TabIndex = 4;
            this.usrFixdPatternRdBtn.Text = "User fixed pattern";
            this.usrFixdPatternRdBtn.UseVisualStyleBackColor = false;
            this.usrFixdPatternRdBtn.CheckedChanged += new System.EventHandler(this.usrFixdPatternRdBtn_CheckedChanged);
            // 
            // k285streamRdBtn
            // 
            this.k285streamRdBtn.AutoSize = true;
            this.k285streamRdBtn.BackColor = System.Drawing.SystemColors.Info;
            this.k285streamRdBtn.BackGroundColor = System.Drawing.Color.White;
            this.k285streamRdBtn.BorderColor = System.Drawing.Color.Black;
            this.k285streamRdBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.k285streamRdBtn.FillRect = false;
            this.k285streamRdBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.k285streamRdBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.k285streamRdBtn.Location = new System.Drawing.Point(172, 38);
            this.k285streamRdBtn.Name = "k285streamRdBtn";
            this.k285streamRdBtn.Padding = new System.Windows.Forms.Padding(14);
            this.k285streamRdBtn.Size = new System.Drawing.Size(63, 20);
            this.k285streamRdBtn.TabIndex = 3;
            this.k285streamRdBtn.Text = "K28.5";
            this.k285streamRdBtn.UseVisualStyleBackColor = false;
            this.k285streamRdBtn.CheckedChanged += new System.EventHandler(this.k285streamRdBtn_CheckedChanged);
            // 
            // prbsStreamRdBtn
            // 
            this.prbsStreamRdBtn.AutoSize = true;
            this.prbsStreamRdBtn.BackColor = System.Drawing.SystemColors.Info;
            this.prbsStreamRdBtn.BackGroundColor = System.Drawing.Color.White;
            this.prbsStreamRdBtn.BorderColor = System.Drawing.Color.Black;
            this.prbsStreamRdBtn.Checked = true;
            this.prbsStreamRdBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prbsStreamRdBtn.FillRect = false;
            this.prbsStreamRdBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.prbsStreamRdBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prbsStreamRdBtn.Location = new System.Drawing.Point(173, 9);
            this.prbsStreamRdBtn.Name = "prbsStreamRdBtn";
            this.prbsStreamRdBtn.Padding = new System.Windows.Forms.Padding(14);
            this.prbsStreamRdBtn.Size = new System.Drawing.Size(64, 20);
            this.prbsStreamRdBtn.TabIndex = 2;
            this.prbsStreamRdBtn.TabStop = true;
            this.prbsStreamRdBtn.Text = "PRBS";
            this.prbsStreamRdBtn.UseVisualStyleBackColor = false;
            this.prbsStreamRdBtn.CheckedChanged += new System.EventHandler(this.prbsStreamRdBtn_CheckedChanged);
            // 
            // headingLbl
            // 
            this.headingLbl.AutoSize = true;
            this.headingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headingLbl.Location = new System.Drawing.Point(26, 20);
            this.headingLbl.Name = "headingLbl";
            this.headingLbl.Size = new System.Drawing.Size(573, 13);
            this.headingLbl.TabIndex = 36;
            this.headingLbl.Text = "This enables the computation of eye diagram based on the current trace parameter " +
    "for desired data stream configuration.";
            // 
            // jitterGrpBox
            // 
            this.jitterGrpBox.Controls.Add(this.sin2FreqTxtBx);
            this.jitterGrpBox.Controls.Add(this.sin1FreqTxtBx);
            this.jitterGrpBox.Controls.Add(this.sin2ChkBx);
            this.jitterGrpBox.Controls.Add(this.sin1ChkBx);
            this.jitterGrpBox.Controls.Add(this.dirac2ProbTxtBx);
            this.jitterGrpBox.Controls.Add(this.dirac2ChkBx);
            this.jitterGrpBox.Controls.Add(this.dirac2OffsetTxtBx);
            this.jitterGrpBox.Controls.Add(this.dirac1ProbTxtBx);
            this.jitterGrpBox.Controls.Add(this.dirac1ChkBx);
            this.jitterGrpBox.Controls.Add(this.randomRmsChkBx);
            this.jitterGrpBox.Controls.Add(this.sin2AmpTxtBx);
            this.jitterGrpBox.Controls.Add(this.sin1AmpTxtBx);
            this.jitterGrpBox.Controls.Add(this.randomRmsTxtBx);
            this.jitterGrpBox.Controls.Add(this.dirac1OffsetTxtBx);
            this.jitterGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jitterGrpBox.Location = new System.Drawing.Point(23, 306);
            this.jitterGrpBox.Name = "jitterGrpBox";
            this.jitterGrpBox.Size = new System.Drawing.Size(594, 188);
            this.jitterGrpBox.TabIndex = 12;
            this.jitterGrpBox.TabStop = false;
            this.jitterGrpBox.Text = "Jitter";
            // 
            // sin2FreqTxtBx
            // 
            this.sin2FreqTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sin2FreqTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.sin2FreqTxtBx.DecimalPlaces = 0;
            this.sin2FreqTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.sin2FreqTxtBx.Enabled = false;
            this.sin2FreqTxtBx.FillRect = false;
            this.sin2FreqTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sin2FreqTxtBx.IsSelected = false;
            this.sin2FreqTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sin2FreqTxtBx.Location = new System.Drawing.Point(167, 158);
            this.sin2FreqTxtBx.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.sin2FreqTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sin2FreqTxtBx.Name = "sin2FreqTxtBx";
            this.sin2FreqTxtBx.Size = new System.Drawing.Size(100, 20);
            this.sin2FreqTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sin2FreqTxtBx.TabIndex = 36;
            this.sin2FreqTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.sin2FreqTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            this.sin2FreqTxtBx.Text = "1000000";
            this.sin2FreqTxtBx.TextBoxLabel = " Sinusoidal2 frequency (Hz)";
            this.sin2FreqTxtBx.ToolTipText = "";
            this.sin2FreqTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // sin1FreqTxtBx
            // 
            this.sin1FreqTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sin1FreqTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.sin1FreqTxtBx.DecimalPlaces = 0;
            this.sin1FreqTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.sin1FreqTxtBx.Enabled = false;
            this.sin1FreqTxtBx.FillRect = false;
            this.sin1FreqTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sin1FreqTxtBx.IsSelected = false;
            this.sin1FreqTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sin1FreqTxtBx.Location = new System.Drawing.Point(167, 86);
            this.sin1FreqTxtBx.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.sin1FreqTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sin1FreqTxtBx.Name = "sin1FreqTxtBx";
            this.sin1FreqTxtBx.Size = new System.Drawing.Size(100, 20);
            this.sin1FreqTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sin1FreqTxtBx.TabIndex = 33;
            this.sin1FreqTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.sin1FreqTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            this.sin1FreqTxtBx.Text = "1000000";
            this.sin1FreqTxtBx.TextBoxLabel = " Sinusoidal1 frequency (Hz)";
            this.sin1FreqTxtBx.ToolTipText = "";
            this.sin1FreqTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // sin2ChkBx
            // 
            this.sin2ChkBx.AutoSize = true;
            this.sin2ChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sin2ChkBx.Location = new System.Drawing.Point(7, 135);
            this.sin2ChkBx.Name = "sin2ChkBx";
            this.sin2ChkBx.Size = new System.Drawing.Size(161, 43);
            this.sin2ChkBx.TabIndex = 34;
            this.sin2ChkBx.Text = "   Sinusoidal2 amplitude (ps)\r\n   \r\n   Sinusoidal2 frequency (Hz)";
            this.sin2ChkBx.UseVisualStyleBackColor = true;
            this.sin2ChkBx.CheckedChanged += new System.EventHandler(this.sin2ChkBx_CheckedChanged);
            // 
            // sin1ChkBx
            // 
            this.sin1ChkBx.AutoSize = true;
            this.sin1ChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sin1ChkBx.Location = new System.Drawing.Point(6, 63);
            this.sin1ChkBx.Name = "sin1ChkBx";
            this.sin1ChkBx.Size = new System.Drawing.Size(161, 43);
            this.sin1ChkBx.TabIndex = 31;
            this.sin1ChkBx.Text = "   Sinusoidal1 amplitude (ps)\r\n\r\n   Sinusoidal1 frequency (Hz)";
            this.sin1ChkBx.UseVisualStyleBackColor = true;
            this.sin1ChkBx.CheckedChanged += new System.EventHandler(this.sin1ChkBx_CheckedChanged);
            // 
            // dirac2ProbTxtBx
            // 
            this.dirac2ProbTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.dirac2ProbTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.dirac2ProbTxtBx.DecimalPlaces = 0;
            this.dirac2ProbTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.dirac2ProbTxtBx.Enabled = false;
            this.dirac2ProbTxtBx.FillRect = false;
            this.dirac2ProbTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirac2ProbTxtBx.IsSelected = false;
            this.dirac2ProbTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dirac2ProbTxtBx.Location = new System.Drawing.Point(449, 158);
            this.dirac2ProbTxtBx.MaximumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dirac2ProbTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dirac2ProbTxtBx.Name = "dirac2ProbTxtBx";
            this.dirac2ProbTxtBx.Size = new System.Drawing.Size(100, 20);
            this.dirac2ProbTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dirac2ProbTxtBx.TabIndex = 42;
            this.dirac2ProbTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.dirac2ProbTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.dirac2ProbTxtBx.Text = "0.1";
            this.dirac2ProbTxtBx.TextBoxLabel = "Dirac2 probability";
            this.dirac2ProbTxtBx.ToolTipText = "";
            this.dirac2ProbTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // dirac2ChkBx
            // 
            this.dirac2ChkBx.AutoSize = true;
            this.dirac2ChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirac2ChkBx.Location = new System.Drawing.Point(322, 135);
            this.dirac2ChkBx.Name = "dirac2ChkBx";
            this.dirac2ChkBx.Size = new System.Drawing.Size(116, 43);
            this.dirac2ChkBx.TabIndex = 40;
            this.dirac2ChkBx.Text = "   Dirac2 offset (ps)\r\n\r\n   Dirac2 probability";
            this.dirac2ChkBx.UseVisualStyleBackColor = true;
            this.dirac2ChkBx.CheckedChanged += new System.EventHandler(this.dirac2ChkBx_CheckedChanged);
            // 
            // dirac2OffsetTxtBx
            // 
            this.dirac2OffsetTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.dirac2OffsetTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.dirac2OffsetTxtBx.DecimalPlaces = 0;
            this.dirac2OffsetTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.dirac2OffsetTxtBx.Enabled = false;
            this.dirac2OffsetTxtBx.FillRect = false;
            this.dirac2OffsetTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirac2OffsetTxtBx.IsSelected = false;
            this.dirac2OffsetTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dirac2OffsetTxtBx.Location = new System.Drawing.Point(449, 132);
            this.dirac2OffsetTxtBx.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.dirac2OffsetTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dirac2OffsetTxtBx.Name = "dirac2OffsetTxtBx";
            this.dirac2OffsetTxtBx.Size = new System.Drawing.Size(100, 20);
            this.dirac2OffsetTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dirac2OffsetTxtBx.TabIndex = 41;
            this.dirac2OffsetTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.n_Nano;
            this.dirac2OffsetTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Numeric;
            this.dirac2OffsetTxtBx.Text = "0";
            this.dirac2OffsetTxtBx.TextBoxLabel = "Dirac2 offset (ps)";
            this.dirac2OffsetTxtBx.ToolTipText = "";
            this.dirac2OffsetTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // dirac1ProbTxtBx
            // 
            this.dirac1ProbTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.dirac1ProbTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.dirac1ProbTxtBx.DecimalPlaces = 0;
            this.dirac1ProbTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.dirac1ProbTxtBx.Enabled = false;
            this.dirac1ProbTxtBx.FillRect = false;
            this.dirac1ProbTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirac1ProbTxtBx.IsSelected = false;
            this.dirac1ProbTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dirac1ProbTxtBx.Location = new System.Drawing.Point(449, 86);
            this.dirac1ProbTxtBx.MaximumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dirac1ProbTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dirac1ProbTxtBx.Name = "dirac1ProbTxtBx";
            this.dirac1ProbTxtBx.Size = new System.Drawing.Size(100, 20);
            this.dirac1ProbTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dirac1ProbTxtBx.TabIndex = 39;
            this.dirac1ProbTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.dirac1ProbTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.dirac1ProbTxtBx.Text = "0.1";
            this.dirac1ProbTxtBx.TextBoxLabel = "Dirac1 probability";
            this.dirac1ProbTxtBx.ToolTipText = "";
            this.dirac1ProbTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // dirac1ChkBx
            // 
            this.dirac1ChkBx.AutoSize = true;
            this.dirac1ChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirac1ChkBx.Location = new System.Drawing.Point(322, 63);
            this.dirac1ChkBx.Name = "dirac1ChkBx";
            this.dirac1ChkBx.Size = new System.Drawing.Size(116, 43);
            this.dirac1ChkBx.TabIndex = 37;
            this.dirac1ChkBx.Text = "   Dirac1 offset (ps)\r\n\r\n   Dirac1 probability";
            this.dirac1ChkBx.UseVisualStyleBackColor = true;
            this.dirac1ChkBx.CheckedChanged += new System.EventHandler(this.dirac1ChkBx_CheckedChanged);
            // 
            // randomRmsChkBx
            // 
            this.randomRmsChkBx.AutoSize = true;
            this.randomRmsChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.randomRmsChkBx.Location = new System.Drawing.Point(7, 26);
            this.randomRmsChkBx.Name = "randomRmsChkBx";
            this.randomRmsChkBx.Size = new System.Drawing.Size(122, 17);
            this.randomRmsChkBx.TabIndex = 29;
            this.randomRmsChkBx.Text = "   Random RMS (ps)";
            this.randomRmsChkBx.UseVisualStyleBackColor = true;
            this.randomRmsChkBx.CheckedChanged += new System.EventHandler(this.randomRmsChkBx_CheckedChanged);
            // 
            // sin2AmpTxtBx
            // 
            this.sin2AmpTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sin2AmpTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.sin2AmpTxtBx.DecimalPlaces = 0;
            this.sin2AmpTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.sin2AmpTxtBx.Enabled = false;
            this.sin2AmpTxtBx.FillRect = false;
            this.sin2AmpTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sin2AmpTxtBx.IsSelected = false;
            this.sin2AmpTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sin2AmpTxtBx.Location = new System.Drawing.Point(167, 132);
            this.sin2AmpTxtBx.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.sin2AmpTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sin2AmpTxtBx.Name = "sin2AmpTxtBx";
            this.sin2AmpTxtBx.Size = new System.Drawing.Size(100, 20);
            this.sin2AmpTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sin2AmpTxtBx.TabIndex = 35;
            this.sin2AmpTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.c_MilliCoulombs;
            this.sin2AmpTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Alpha;
            this.sin2AmpTxtBx.Text = "0";
            this.sin2AmpTxtBx.TextBoxLabel = " Sinusoidal2 amplitude (ps)";
            this.sin2AmpTxtBx.ToolTipText = "";
            this.sin2AmpTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // sin1AmpTxtBx
            // 
            this.sin1AmpTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sin1AmpTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.sin1AmpTxtBx.DecimalPlaces = 0;
            this.sin1AmpTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.sin1AmpTxtBx.Enabled = false;
            this.sin1AmpTxtBx.FillRect = false;
            this.sin1AmpTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sin1AmpTxtBx.IsSelected = false;
            this.sin1AmpTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sin1AmpTxtBx.Location = new System.Drawing.Point(167, 60);
            this.sin1AmpTxtBx.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.sin1AmpTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sin1AmpTxtBx.Name = "sin1AmpTxtBx";
            this.sin1AmpTxtBx.Size = new System.Drawing.Size(100, 20);
            this.sin1AmpTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sin1AmpTxtBx.TabIndex = 32;
            this.sin1AmpTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.c_MilliCoulombs;
            this.sin1AmpTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Alpha;
            this.sin1AmpTxtBx.Text = "0";
            this.sin1AmpTxtBx.TextBoxLabel = " Sinusoidal1 amplitude (ps)";
            this.sin1AmpTxtBx.ToolTipText = "";
            this.sin1AmpTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // randomRmsTxtBx
            // 
            this.randomRmsTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.randomRmsTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.randomRmsTxtBx.DecimalPlaces = 0;
            this.randomRmsTxtBx.DecimalVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.randomRmsTxtBx.Enabled = false;
            this.randomRmsTxtBx.FillRect = false;
            this.randomRmsTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.randomRmsTxtBx.IsSelected = false;
            this.randomRmsTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.randomRmsTxtBx.Location = new System.Drawing.Point(167, 26);
            this.randomRmsTxtBx.MaximumVal = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.randomRmsTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.randomRmsTxtBx.Name = "randomRmsTxtBx";
            this.randomRmsTxtBx.Size = new System.Drawing.Size(100, 20);
            this.randomRmsTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.randomRmsTxtBx.TabIndex = 30;
            this.randomRmsTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.c_MilliCoulombs;
            this.randomRmsTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Alpha;
            this.randomRmsTxtBx.Text = "0";
            this.randomRmsTxtBx.TextBoxLabel = "Random RMS (ps)";
            this.randomRmsTxtBx.ToolTipText = "";
            this.randomRmsTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // dirac1OffsetTxtBx
            // 
            this.dirac1OffsetTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.dirac1OffsetTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.dirac1OffsetTxtBx.DecimalPlaces = 0;
            this.dirac1OffsetTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.dirac1OffsetTxtBx.Enabled = false;
            this.dirac1OffsetTxtBx.FillRect = false;
            this.dirac1OffsetTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirac1OffsetTxtBx.IsSelected = false;
            this.dirac1OffsetTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dirac1OffsetTxtBx.Location = new System.Drawing.Point(449, 60);
            this.dirac1OffsetTxtBx.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.dirac1OffsetTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dirac1OffsetTxtBx.Name = "dirac1OffsetTxtBx";
            this.dirac1OffsetTxtBx.Size = new System.Drawing.Size(100, 20);
            this.dirac1OffsetTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dirac1OffsetTxtBx.TabIndex = 38;
            this.dirac1OffsetTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.dirac1OffsetTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.dirac1OffsetTxtBx.Text = "0";
            this.dirac1OffsetTxtBx.TextBoxLabel = "Dirac1 offset (ps)";
            this.dirac1OffsetTxtBx.ToolTipText = "";
            this.dirac1OffsetTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // NoiseGrpBx
            // 
            this.NoiseGrpBx.Controls.Add(this.noiseRmsAmplChkBx);
            this.NoiseGrpBx.Controls.Add(this.noiseRmsAmplTxtBx);
            this.NoiseGrpBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoiseGrpBx.Location = new System.Drawing.Point(23, 502);
            this.NoiseGrpBx.Name = "NoiseGrpBx";
            this.NoiseGrpBx.Size = new System.Drawing.Size(308, 70);
            this.NoiseGrpBx.TabIndex = 27;
            this.NoiseGrpBx.TabStop = false;
            this.NoiseGrpBx.Text = "Noise (AWGN)";
            // 
            // noiseRmsAmplChkBx
            // 
            this.noiseRmsAmplChkBx.AutoSize = true;
            this.noiseRmsAmplChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noiseRmsAmplChkBx.Location = new System.Drawing.Point(7, 32);
            this.noiseRmsAmplChkBx.Name = "noiseRmsAmplChkBx";
            this.noiseRmsAmplChkBx.Size = new System.Drawing.Size(122, 17);
            this.noiseRmsAmplChkBx.TabIndex = 43;
            this.noiseRmsAmplChkBx.Text = "RMS amplitude (mV)";
            this.noiseRmsAmplChkBx.UseVisualStyleBackColor = true;
            this.noiseRmsAmplChkBx.CheckedChanged += new System.EventHandler(this.noiseRmsAmplChkBx_CheckedChanged);
            // 
            // noiseRmsAmplTxtBx
            // 
            this.noiseRmsAmplTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.noiseRmsAmplTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.noiseRmsAmplTxtBx.DecimalPlaces = 0;
            this.noiseRmsAmplTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.noiseRmsAmplTxtBx.Enabled = false;
            this.noiseRmsAmplTxtBx.FillRect = false;
            this.noiseRmsAmplTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noiseRmsAmplTxtBx.IsSelected = false;
            this.noiseRmsAmplTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.noiseRmsAmplTxtBx.Location = new System.Drawing.Point(167, 29);
            this.noiseRmsAmplTxtBx.MaximumVal = new decimal(new int[] {
            700000,
            0,
            0,
            0});
            this.noiseRmsAmplTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.noiseRmsAmplTxtBx.Name = "noiseRmsAmplTxtBx";
            this.noiseRmsAmplTxtBx.Size = new System.Drawing.Size(100, 20);
            this.noiseRmsAmplTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.noiseRmsAmplTxtBx.TabIndex = 44;
            this.noiseRmsAmplTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.m_Milli;
            this.noiseRmsAmplTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Voltage;
            this.noiseRmsAmplTxtBx.Text = "0";
            this.noiseRmsAmplTxtBx.TextBoxLabel = " RMS amplitude (mV)";
            this.noiseRmsAmplTxtBx.ToolTipText = "";
            this.noiseRmsAmplTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForFloatBoxEntry);
            // 
            // persistenceGrpBx
            // 
            this.persistenceGrpBx.Controls.Add(this.persistenceLbl);
            this.persistenceGrpBx.Controls.Add(this.persistenceTxtBx);
            this.persistenceGrpBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.persistenceGrpBx.Location = new System.Drawing.Point(336, 502);
            this.persistenceGrpBx.Name = "persistenceGrpBx";
            this.persistenceGrpBx.Size = new System.Drawing.Size(281, 70);
            this.persistenceGrpBx.TabIndex = 30;
            this.persistenceGrpBx.TabStop = false;
            this.persistenceGrpBx.Text = "Persistence";
            // 
            // persistenceLbl
            // 
            this.persistenceLbl.AutoSize = true;
            this.persistenceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.persistenceLbl.Location = new System.Drawing.Point(6, 29);
            this.persistenceLbl.Name = "persistenceLbl";
            this.persistenceLbl.Size = new System.Drawing.Size(93, 26);
            this.persistenceLbl.TabIndex = 45;
            this.persistenceLbl.Text = "Persistence\r\n(number of cycles)";
            // 
            // persistenceTxtBx
            // 
            this.persistenceTxtBx.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.persistenceTxtBx.BorderColor = System.Drawing.Color.Blue;
            this.persistenceTxtBx.DecimalPlaces = 0;
            this.persistenceTxtBx.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.persistenceTxtBx.FillRect = false;
            this.persistenceTxtBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.persistenceTxtBx.IsSelected = false;
            this.persistenceTxtBx.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.persistenceTxtBx.Location = new System.Drawing.Point(136, 29);
            this.persistenceTxtBx.MaximumVal = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.persistenceTxtBx.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.persistenceTxtBx.Name = "persistenceTxtBx";
            this.persistenceTxtBx.Size = new System.Drawing.Size(100, 20);
            this.persistenceTxtBx.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.persistenceTxtBx.TabIndex = 46;
            this.persistenceTxtBx.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.d_Space;
            this.persistenceTxtBx.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AlphaNumeric;
            this.persistenceTxtBx.Text = "200";
            this.persistenceTxtBx.TextBoxLabel = " Persistence\r\n(number of cycles)";
            this.persistenceTxtBx.ToolTipText = "";
            this.persistenceTxtBx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckForIntegerBoxEntry);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(529, 587);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(88, 33);
            this.cancelBtn.TabIndex = 48;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // doneBtn
            // 
            this.doneBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.doneBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneBtn.Location = new System.Drawing.Point(418, 587);
            this.doneBtn.Name = "doneBtn";
            this.doneBtn.Size = new System.Drawing.Size(88, 33);
            this.doneBtn.TabIndex = 47;
            this.doneBtn.Text = "Done";
            this.doneBtn.UseVisualStyleBackColor = true;
            this.doneBtn.Click += new System.EventHandler(this.doneBtn_Click);
            // 
            // freqPointsWarningLbl
            // 
            this.freqPointsWarningLbl.AutoSize = true;
            this.freqPointsWarningLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqPointsWarningLbl.ForeColor = System.Drawing.Color.Red;
            this.freqPointsWarningLbl.Location = new System.Drawing.Point(20, 575);
            this.freqPointsWarningLbl.Name = "freqPointsWarningLbl";
            this.freqPointsWarningLbl.Size = new System.Drawing.Size(392, 13);
            this.freqPointsWarningLbl.TabIndex = 37;
            this.freqPointsWarningLbl.Text = "Number of frequency points should be > 1000*DataRate (GBPS)/Bandwidth(GHz)";
            // 
            // EyeDiagramSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(641, 636);
            this.DialogName = "";
            this.Name = "EyeDiagramSetupDlg";
            this.Text = "Eye diagram calculations";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.dataStreamGrpBox.ResumeLayout(false);
            this.dataStreamGrpBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.jitterGrpBox.ResumeLayout(false);
            this.jitterGrpBox.PerformLayout();
            this.NoiseGrpBx.ResumeLayout(false);
            this.NoiseGrpBx.PerformLayout();
            this.persistenceGrpBx.ResumeLayout(false);
            this.persistenceGrpBx.PerformLayout();
            this.ResumeLayout(false);
        }
        #region Constructors // constructors

        /// <summary>
        /// Only builds the controls; binding to a trace happens in OnVisibleChanged.
        /// </summary>
        public EyeDiagramSetupDlg()
        {
            InitializeComponent();
        }

        #endregion constructors

        /// <summary>
        /// Showing the dialog subscribes and loads values, and hiding it unsubscribes. Both steps
        /// are skipped while Channels is null.
        /// </summary>
        protected override void OnVisibleChanged( EventArgs e )
        {
            base.OnVisibleChanged( e );
            if( Channels != null )
            {
                SubscribeEvents( this.Visible );
            }
        }

        /// <summary>
        /// With true it rebinds EyeDiagram to the active trace, fills every control through
        /// UpdateLocalVariables, then attaches one handler per EyeParams event. With false it
        /// detaches the same handlers. Removal works with newly built delegates because delegate
        /// equality compares target and method. Calls must alternate: two true calls in a row
        /// attach each handler twice, and false before any true reads a null EyeDiagram.
        /// </summary>
        protected void SubscribeEvents( bool subscribe )
        {
            if( subscribe )
            {
                // Read at the moment of showing. A change of active trace while the dialog stays
                // visible is not picked up until it is hidden and shown again.
                EyeDiagram = Channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.EyeDiagram;
                // Fills the controls before any handler is attached; the handlers cover only later
                // changes.
                UpdateLocalVariables();
                #region Subscribe events

                EyeDiagram.EyeParams.DataStreamChangeEvent += new EventHandler( EyeDiagram_DataStreamChangeEvent );
                EyeDiagram.EyeParams.UserFixedPatternChangeEvent += new EventHandler( EyeParams_UserFixedPatternChangeEvent );
                EyeDiagram.EyeParams.DataRateChangeEvent += new EventHandler( EyeDiagram_DataRateChangeEvent );
                EyeDiagram.EyeParams.PatternLengthChangeEvent += new EventHandler( EyeDiagram_PatternLengthChangeEvent );
                EyeDiagram.EyeParams.RiseTimeChangeEvent += new EventHandler( EyeDiagram_RiseTimeChangeEvent );
                EyeDiagram.EyeParams.FallTimeChangeEvent += new EventHandler( EyeDiagram_FallTimeChangeEvent );
                EyeDiagram.EyeParams.HighLevelChangeEvent += new EventHandler( EyeDiagram_HighLevelChangeEvent );
                EyeDiagram.EyeParams.LowLevelChangeEvent += new EventHandler( EyeDiagram_LowLevelChangeEvent );
                EyeDiagram.EyeParams.HorizontalShiftChangeEvent += new EventHandler( EyeDiagram_HorizontalShiftChangeEvent );
                EyeDiagram.EyeParams.RandomRMSChangeEvent += new EventHandler( EyeDiagram_RandomRMSChangeEvent );
                EyeDiagram.EyeParams.Sin1AmplitudeChangeEvent += new EventHandler( EyeDiagram_Sin1AmplitudeChangeEvent );
                EyeDiagram.EyeParams.Sin1FreqChangeEvent += new EventHandler( EyeDiagram_Sin1FreqChangeEvent );
                EyeDiagram.EyeParams.Sin2AmplitudeChangeEvent += new EventHandler( EyeDiagram_Sin2AmplitudeChangeEvent );
                EyeDiagram.EyeParams.Sin2FreqChangeEvent += new EventHandler( EyeDiagram_Sin2FreqChangeEvent );
                EyeDiagram.EyeParams.Dirac1OffsetChangeEvent += new EventHandler( EyeDiagram_Dirac1OffsetChangeEvent );
                EyeDiagram.EyeParams.Dirac1ProbChangeEvent += new EventHandler( EyeDiagram_Dirac1ProbChangeEvent );
                EyeDiagram.EyeParams.Dirac2OffsetChangeEvent += new EventHandler( EyeDiagram_Dirac2OffsetChangeEvent );
                EyeDiagram.EyeParams.Dirac2ProbChangeEvent += new EventHandler( EyeDiagram_Dirac2ProbChangeEvent );
                EyeDiagram.EyeParams.NoiseRMSChangeEvent += new EventHandler( EyeDiagram_NoiseRMSChangeEvent );
                EyeDiagram.EyeParams.PersistenceChangeEvent += new EventHandler( EyeDiagram_PersistenceChangeEvent );

                EyeDiagram.EyeParams.RandomRMSSettingsChangeEvent += new EventHandler( EyeDiagram_RandomRMSSettingsChangeEvent );
                EyeDiagram.EyeParams.Sin1SettingsChangeEvent += new EventHandler( EyeDiagram_Sin1SettingsChangeEvent );
                EyeDiagram.EyeParams.Sin2SettingsChangeEvent += new EventHandler( EyeDiagram_Sin2SettingsChangeEvent );
                EyeDiagram.EyeParams.Dirac1SettingsChangeEvent += new EventHandler( EyeDiagram_Dirac1SettingsChangeEvent );
                EyeDiagram.EyeParams.Dirac2SettingsChangeEvent += new EventHandler( EyeDiagram_Dirac2SettingsChangeEvent );
                EyeDiagram.EyeParams.NoiseRMSAmplSettingsChangeEvent += new EventHandler( EyeDiagram_NoiseRMSAmplSettingsChangeEvent );
                EyeDiagram.EyeParams.SignalFormatChangeEvent += new System.EventHandler(this.EyeParams_SignalFormatChangeEvent);
                EyeDiagram.EyeParams.Level0ChangeEvent += new System.EventHandler(this.EyeParams_Level0ChangeEvent);
                EyeDiagram.EyeParams.Level1ChangeEvent += new System.EventHandler(this.EyeParams_Level1ChangeEvent);
                EyeDiagram.EyeParams.Level2ChangeEvent += new System.EventHandler(this.EyeParams_Level2ChangeEvent);
                EyeDiagram.EyeParams.Level3ChangeEvent += new System.EventHandler(this.EyeParams_Level3ChangeEvent);

                #endregion
            }
            else
            {
                #region Unsubscribe events

                // Detaches from the object cached at subscribe time, even if the active trace has
                // changed since, so that EyeParams no longer calls into this dialog.
                EyeDiagram.EyeParams.DataStreamChangeEvent -= new EventHandler( EyeDiagram_DataStreamChangeEvent );
                EyeDiagram.EyeParams.UserFixedPatternChangeEvent -= new EventHandler( EyeParams_UserFixedPatternChangeEvent );
                EyeDiagram.EyeParams.DataRateChangeEvent -= new EventHandler( EyeDiagram_DataRateChangeEvent );
                EyeDiagram.EyeParams.PatternLengthChangeEvent -= new EventHandler( EyeDiagram_PatternLengthChangeEvent );
                EyeDiagram.EyeParams.RiseTimeChangeEvent -= new EventHandler( EyeDiagram_RiseTimeChangeEvent );
                EyeDiagram.EyeParams.FallTimeChangeEvent -= new EventHandler( EyeDiagram_FallTimeChangeEvent );
                EyeDiagram.EyeParams.HighLevelChangeEvent -= new EventHandler( EyeDiagram_HighLevelChangeEvent );
                EyeDiagram.EyeParams.LowLevelChangeEvent -= new EventHandler( EyeDiagram_LowLevelChangeEvent );
                EyeDiagram.EyeParams.HorizontalShiftChangeEvent -= new EventHandler( EyeDiagram_HorizontalShiftChangeEvent );
                EyeDiagram.EyeParams.RandomRMSChangeEvent -= new EventHandler( EyeDiagram_RandomRMSChangeEvent );
                EyeDiagram.EyeParams.Sin1AmplitudeChangeEvent -= new EventHandler( EyeDiagram_Sin1AmplitudeChangeEvent );
                EyeDiagram.EyeParams.Sin1FreqChangeEvent -= new EventHandler( EyeDiagram_Sin1FreqChangeEvent );
                EyeDiagram.EyeParams.Sin2AmplitudeChangeEvent -= new EventHandler( EyeDiagram_Sin2AmplitudeChangeEvent );
                EyeDiagram.EyeParams.Sin2FreqChangeEvent -= new EventHandler( EyeDiagram_Sin2FreqChangeEvent );
                EyeDiagram.EyeParams.Dirac1OffsetChangeEvent -= new EventHandler( EyeDiagram_Dirac1OffsetChangeEvent );
                EyeDiagram.EyeParams.Dirac1ProbChangeEvent -= new EventHandler( EyeDiagram_Dirac1ProbChangeEvent );
                EyeDiagram.EyeParams.Dirac2OffsetChangeEvent -= new EventHandler( EyeDiagram_Dirac2OffsetChangeEvent );
                EyeDiagram.EyeParams.Dirac2ProbChangeEvent -= new EventHandler( EyeDiagram_Dirac2ProbChangeEvent );
                EyeDiagram.EyeParams.NoiseRMSChangeEvent -= new EventHandler( EyeDiagram_NoiseRMSChangeEvent );
                EyeDiagram.EyeParams.PersistenceChangeEvent -= new EventHandler( EyeDiagram_PersistenceChangeEvent );

                EyeDiagram.EyeParams.RandomRMSSettingsChangeEvent -= new EventHandler( EyeDiagram_RandomRMSSettingsChangeEvent );
                EyeDiagram.EyeParams.Sin1SettingsChangeEvent -= new EventHandler( EyeDiagram_Sin1SettingsChangeEvent );
                EyeDiagram.EyeParams.Sin2SettingsChangeEvent -= new EventHandler( EyeDiagram_Sin2SettingsChangeEvent );
                EyeDiagram.EyeParams.Dirac1SettingsChangeEvent -= new EventHandler( EyeDiagram_Dirac1SettingsChangeEvent );
                EyeDiagram.EyeParams.Dirac2SettingsChangeEvent -= new EventHandler( EyeDiagram_Dirac2SettingsChangeEvent );
                EyeDiagram.EyeParams.NoiseRMSAmplSettingsChangeEvent -= new EventHandler( EyeDiagram_NoiseRMSAmplSettingsChangeEvent );
                EyeDiagram.EyeParams.SignalFormatChangeEvent -= new System.EventHandler(this.EyeParams_SignalFormatChangeEvent);
                EyeDiagram.EyeParams.Level0ChangeEvent -= new System.EventHandler(this.EyeParams_Level0ChangeEvent);
                EyeDiagram.EyeParams.Level1ChangeEvent -= new System.EventHandler(this.EyeParams_Level1ChangeEvent);
                EyeDiagram.EyeParams.Level2ChangeEvent -= new System.EventHandler(this.EyeParams_Level2ChangeEvent);
                EyeDiagram.EyeParams.Level3ChangeEvent -= new System.EventHandler(this.EyeParams_Level3ChangeEvent);

                #endregion

            }
        }

        /// <summary>
        /// This handler and the ones below each copy one value from the live EyeParams, not
        /// EyeParamsClone, into its control using ToString.
        /// </summary>
        private void EyeParams_UserFixedPatternChangeEvent( object sender, EventArgs e )
        {
            usrFxdPatternTxtBx.Text = EyeDiagram.EyeParams.UserFixedPattern;
        }

        /// <summary>
        /// Setting Checked raises the check box's CheckedChanged when the value actually changes,
        /// so the enabled state of the matching text boxes follows. The same holds for the other
        /// SettingsOn handlers.
        /// </summary>
        private void EyeDiagram_NoiseRMSAmplSettingsChangeEvent( object sender, EventArgs e )
        {
            noiseRmsAmplChkBx.Checked = EyeDiagram.EyeParams.NoiseRMSAmplSettingsOn;
        }

        private void EyeDiagram_Dirac2SettingsChangeEvent( object sender, EventArgs e )
        {
            dirac2ChkBx.Checked = EyeDiagram.EyeParams.Dirac2SettingsOn;
        }

        private void EyeDiagram_Dirac1SettingsChangeEvent( object sender, EventArgs e )
        {
            dirac1ChkBx.Checked = EyeDiagram.EyeParams.Dirac1SettingsOn;
        }

        private void EyeDiagram_Sin2SettingsChangeEvent( object sender, EventArgs e )
        {
            sin2ChkBx.Checked = EyeDiagram.EyeParams.Sin2SettingsOn;
        }

        private void EyeDiagram_Sin1SettingsChangeEvent( object sender, EventArgs e )
        {
            sin1ChkBx.Checked = EyeDiagram.EyeParams.Sin1SettingsOn;
        }

        private void EyeDiagram_RandomRMSSettingsChangeEvent( object sender, EventArgs e )
        {
            randomRmsChkBx.Checked = EyeDiagram.EyeParams.RandomRMSSettingsOn;
        }

        private void EyeDiagram_PersistenceChangeEvent( object sender, EventArgs e )
        {
            persistenceTxtBx.Text = EyeDiagram.EyeParams.Persistence.ToString();
        }

        private void EyeDiagram_NoiseRMSChangeEvent( object sender, EventArgs e )
        {
            noiseRmsAmplTxtBx.Text = EyeDiagram.EyeParams.NoiseRMSAmp.ToString();
        }

        private void EyeDiagram_Dirac2ProbChangeEvent( object sender, EventArgs e )
        {
            dirac2ProbTxtBx.Text = EyeDiagram.EyeParams.Dirac2Prob.ToString();
        }

        private void EyeDiagram_Dirac2OffsetChangeEvent( object sender, EventArgs e )
        {
            dirac2OffsetTxtBx.Text = EyeDiagram.EyeParams.Dirac2Offset.ToString();
        }

        private void EyeDiagram_Dirac1ProbChangeEvent( object sender, EventArgs e )
        {
            dirac1ProbTxtBx.Text = EyeDiagram.EyeParams.Dirac1Prob.ToString();
        }

        private void EyeDiagram_Dirac1OffsetChangeEvent( object sender, EventArgs e )
        {
            dirac1OffsetTxtBx.Text = EyeDiagram.EyeParams.Dirac1Offset.ToString();
        }

        private void EyeDiagram_Sin2FreqChangeEvent( object sender, EventArgs e )
        {
            sin2FreqTxtBx.Text = EyeDiagram.EyeParams.Sin2Frequency.ToString();
        }

        private void EyeDiagram_Sin2AmplitudeChangeEvent( object sender, EventArgs e )
        {
            sin2AmpTxtBx.Text = EyeDiagram.EyeParams.Sin2Amplitude.ToString();
        }

        private void EyeDiagram_Sin1FreqChangeEvent( object sender, EventArgs e )
        {
            sin1FreqTxtBx.Text = EyeDiagram.EyeParams.Sin1Frequency.ToString();
        }

        private void EyeDiagram_Sin1AmplitudeChangeEvent( object sender, EventArgs e )
        {
            sin1AmpTxtBx.Text = EyeDiagram.EyeParams.Sin1Amplitude.ToString();
        }

        private void EyeDiagram_RandomRMSChangeEvent( object sender, EventArgs e )
        {
            randomRmsTxtBx.Text = EyeDiagram.EyeParams.RandomRMS.ToString();
        }

        private void EyeDiagram_LowLevelChangeEvent( object sender, EventArgs e )
        {
            lowLevelTxtBx.Text = EyeDiagram.EyeParams.LowLevel.ToString();
        }

        private void EyeDiagram_HorizontalShiftChangeEvent( object sender, EventArgs e )
        {
            horizontalShiftTxtBx.Text = EyeDiagram.EyeParams.HorizontalShift.ToString();
        }
            
        private void EyeDiagram_HighLevelChangeEvent( object sender, EventArgs e )
        {
            highLevelTxtBx.Text = EyeDiagram.EyeParams.HighLevel.ToString();
        }

        private void EyeDiagram_FallTimeChangeEvent( object sender, EventArgs e )
        {
            fallTimeTxtBx.Text = EyeDiagram.EyeParams.FallTime.ToString();
        }

        private void EyeDiagram_RiseTimeChangeEvent( object sender, EventArgs e )
        {
            riseTimeTxtBx.Text = EyeDiagram.EyeParams.RiseTime.ToString();
        }

        /// <summary>
        /// Updates the combo index, which in turn refreshes displayPattLengthLbl through
        /// SelectedIndexChanged.
        /// </summary>
        private void EyeDiagram_PatternLengthChangeEvent( object sender, EventArgs e )
        {
            UpdatePatternComboBox();
        }

        private void EyeDiagram_DataRateChangeEvent( object sender, EventArgs e )
        {
            dataRateTxtBx.Text = EyeDiagram.EyeParams.DataRate.ToString();
        }

        /// <summary>
        /// Resets the stream radios and the pattern controls, not just a single text.
        /// </summary>
        private void EyeDiagram_DataStreamChangeEvent( object sender, EventArgs e )
        {
            UpdateDataStreamSelection();
        }
        /// <summary>
        /// Sets the format radio and the matching level-box visibility.
        /// </summary>
        private void EyeParams_SignalFormatChangeEvent(object sender, System.EventArgs e)
        {
            UpdateSignalingFormatSelection();
        }
        private void EyeParams_Level0ChangeEvent(object sender, System.EventArgs e)
        {
            zeroLevelTxtBx.Text = EyeDiagram.EyeParams.Level0.ToString();
        }
        private void EyeParams_Level1ChangeEvent(object sender, System.EventArgs e)
        {
            oneLevelTxtBx.Text = EyeDiagram.EyeParams.Level1.ToString();
        }
        private void EyeParams_Level2ChangeEvent(object sender, System.EventArgs e)
        {
            twoLevelTxtBx.Text = EyeDiagram.EyeParams.Level2.ToString();
        }
        private void EyeParams_Level3ChangeEvent(object sender, System.EventArgs e)
        {
            threeLevelTxtBx.Text = EyeDiagram.EyeParams.Level3.ToString();
        }

        /// <summary>
        /// Fills every control from EyeParams in one pass. Stream selection and pattern length come
        /// first, then the numeric texts, then the check boxes, whose handlers enable their text
        /// boxes, and finally the signaling format, which sets level visibility. An exception is
        /// logged and ends the pass, so controls after the failing step keep their previous
        /// content.
        /// </summary>
        private void UpdateLocalVariables()
        {
            try
            {
                UpdateDataStreamSelection();
                // Changing SelectedIndex raises SelectedIndexChanged, which rewrites
                // displayPattLengthLbl.
                UpdatePatternComboBox();
                dataRateTxtBx.Text = EyeDiagram.EyeParams.DataRate.ToString();
                riseTimeTxtBx.Text = EyeDiagram.EyeParams.RiseTime.ToString();
                fallTimeTxtBx.Text = EyeDiagram.EyeParams.FallTime.ToString();
                highLevelTxtBx.Text = EyeDiagram.EyeParams.HighLevel.ToString();
                lowLevelTxtBx.Text = EyeDiagram.EyeParams.LowLevel.ToString();
                horizontalShiftTxtBx.Text = EyeDiagram.EyeParams.HorizontalShift.ToString();
                randomRmsTxtBx.Text = EyeDiagram.EyeParams.RandomRMS.ToString();
                sin1AmpTxtBx.Text = EyeDiagram.EyeParams.Sin1Amplitude.ToString();
                sin2AmpTxtBx.Text = EyeDiagram.EyeParams.Sin2Amplitude.ToString();
                sin1FreqTxtBx.Text = EyeDiagram.EyeParams.Sin1Frequency.ToString();
                sin2FreqTxtBx.Text = EyeDiagram.EyeParams.Sin2Frequency.ToString();
                dirac1OffsetTxtBx.Text = EyeDiagram.EyeParams.Dirac1Offset.ToString();
                dirac2OffsetTxtBx.Text = EyeDiagram.EyeParams.Dirac2Offset.ToString();
                dirac1ProbTxtBx.Text = EyeDiagram.EyeParams.Dirac1Prob.ToString();
                dirac2ProbTxtBx.Text = EyeDiagram.EyeParams.Dirac2Prob.ToString();
                noiseRmsAmplTxtBx.Text = EyeDiagram.EyeParams.NoiseRMSAmp.ToString();
                persistenceTxtBx.Text = EyeDiagram.EyeParams.Persistence.ToString();

                randomRmsChkBx.Checked = EyeDiagram.EyeParams.RandomRMSSettingsOn;
                sin1ChkBx.Checked = EyeDiagram.EyeParams.Sin1SettingsOn;
                sin2ChkBx.Checked = EyeDiagram.EyeParams.Sin2SettingsOn;
                dirac1ChkBx.Checked = EyeDiagram.EyeParams.Dirac1SettingsOn;
                dirac2ChkBx.Checked = EyeDiagram.EyeParams.Dirac2SettingsOn;
                noiseRmsAmplChkBx.Checked = EyeDiagram.EyeParams.NoiseRMSAmplSettingsOn;
                // Runs after the level-independent controls. It alone sets which of the
                // overlapping NRZ or PAM-4 boxes are visible and whether K28.5 is enabled.
                UpdateSignalingFormatSelection();
                zeroLevelTxtBx.Text = EyeDiagram.EyeParams.Level0.ToString();
                oneLevelTxtBx.Text = EyeDiagram.EyeParams.Level1.ToString();
                twoLevelTxtBx.Text = EyeDiagram.EyeParams.Level2.ToString();
                threeLevelTxtBx.Text = EyeDiagram.EyeParams.Level3.ToString();

            }
            catch( Exception ex )
            {
                WriteErrorToEventLog( "Exception caught in UpdateLocalVariables() of Eye diagram setup dialog.", ex );
            }
        }

        /// <summary>
        /// Maps the combo index i to the text 2^(5+2i) -1. For example, index 3 gives "2^11 -1",
        /// matching the 2047 item. An index outside 0 to 8, such as -1 with no selection, leaves
        /// the text empty, so the label reads only "Selected length is ".
        /// </summary>
        private void UpdatePatternLengthLabel()
        {
            string patternLength = string.Empty;

            switch( patternLengthCmbBox.SelectedIndex )
            {

                case 0:
                    patternLength = "2^5 -1";
                    break;

                case 1:
                    patternLength = "2^7 -1";
                    break;

                case 2:
                    patternLength = "2^9 -1";
                    break;

                case 3:
                    patternLength = "2^11 -1";
                    break;

                case 4:
                    patternLength = "2^13 -1";
                    break;

                case 5:
                    patternLength = "2^15 -1";
                    break;

                case 6:
                    patternLength = "2^17 -1";
                    break;

                case 7:
                    patternLength = "2^19 -1";
                    break;

                case 8:
                    patternLength = "2^21 -1";
                    break;

            }

            displayPattLengthLbl.Text = "Selected length is " + patternLength;

        }

        /// <summary>
        /// Maps EyeParams.PatternLength, cast to MTEnum.PatternLength, to the combo index holding
        /// the same length. Any other value selects index 2 (511). The combo therefore always has a
        /// selection afterwards, which the int.Parse of its text in SetDataStreamValue relies on. A
        /// user-pattern length such as 7 shows 511 in the disabled combo.
        /// </summary>
        private void UpdatePatternComboBox()
        {
            string patternLength = string.Empty;
            switch( ( MTEnum.PatternLength )EyeDiagram.EyeParams.PatternLength )
            {

                case MTEnum.PatternLength._31:
                    patternLengthCmbBox.SelectedIndex = 0;
                    break;

                case MTEnum.PatternLength._127:
                    patternLengthCmbBox.SelectedIndex = 1;
                    break;

                case MTEnum.PatternLength._511:
                    patternLengthCmbBox.SelectedIndex = 2;
                    break;

                case MTEnum.PatternLength._2047:
                    patternLengthCmbBox.SelectedIndex = 3;
                    break;

                case MTEnum.PatternLength._8191:
                    patternLengthCmbBox.SelectedIndex = 4;
                    break;

                case MTEnum.PatternLength._32767:
                    patternLengthCmbBox.SelectedIndex = 5;
                    break;

                case MTEnum.PatternLength._131071:
                    patternLengthCmbBox.SelectedIndex = 6;
                    break;

                case MTEnum.PatternLength._524287:
                    patternLengthCmbBox.SelectedIndex = 7;
                    break;

                case MTEnum.PatternLength._2097151:
                    patternLengthCmbBox.SelectedIndex = 8;
                    break;
                default:
                    patternLengthCmbBox.SelectedIndex = 2;
                    break;

            }

        }

        /// <summary>
        /// Checks the radio for EyeParams.DataStreamSelection and sets the pattern controls to
        /// match. PRBS and K28.5 enable the combo and show the length label; the user pattern
        /// enables the text box instead. The stored UserFixedPattern is loaded in all three cases,
        /// so it is still there if the user switches back. A value outside the three cases changes
        /// nothing.
        /// </summary>
        private void UpdateDataStreamSelection()
        {
            switch (EyeDiagram.EyeParams.DataStreamSelection)
            {

                case MTEnum.DataStream.PrsBS:
                    prbsStreamRdBtn.Checked = true;
                    displayPattLengthLbl.Visible = true;
                    patternLengthCmbBox.Enabled = true;
                    usrFxdPatternTxtBx.Enabled = false;
                    usrFxdPatternTxtBx.Text = EyeDiagram.EyeParams.UserFixedPattern;
                    break;
                case MTEnum.DataStream.K285:
                    k285streamRdBtn.Checked = true;
                    displayPattLengthLbl.Visible = true;
                    patternLengthCmbBox.Enabled = true;
                    usrFxdPatternTxtBx.Enabled = false;
                    usrFxdPatternTxtBx.Text = EyeDiagram.EyeParams.UserFixedPattern;
                    break;
                case MTEnum.DataStream.UserFixedPattern:
                    usrFixdPatternRdBtn.Checked = true;
                    displayPattLengthLbl.Visible = false;
                    patternLengthCmbBox.Enabled = false;
                    usrFxdPatternTxtBx.Enabled = true;
                    usrFxdPatternTxtBx.Text = EyeDiagram.EyeParams.UserFixedPattern;
                    break;

            }

        }
        /// <summary>
        /// Checks the radio for EyeParams.SignalingFormat. Values other than NRZ and PAM4 leave the
        /// controls as they are.
        /// </summary>
        private void UpdateSignalingFormatSelection()
        {
            switch (EyeDiagram.EyeParams.SignalingFormat)
            {

                case MTEnum.SignalingFormat.NRZ:
                    nrzRdBtn.Checked = true;
                    // Called directly because if nrzRdBtn is already checked, setting Checked
                    // raises no CheckedChanged and visibility would not be refreshed.
                    ShowNRZSignalingControls(true);
                    break;
                case MTEnum.SignalingFormat.PAM4:
                    pam4RdBtn.Checked = true;
                    ShowNRZSignalingControls(false);
                    break;
            }
        }

        /// <summary>
        /// Writes the controls into EyeParamsClone, never EyeParams, so a bad entry cannot alter
        /// the live parameters. Each Set helper throws at the first field it cannot accept, and
        /// fields written before that stay in the clone. On any exception it logs, re-enables the
        /// dialog, shows the message and returns false, so doneBtn_Click skips validation and
        /// DisplayMessage.
        /// </summary>
        private bool UpdateEyeDiagramParamValues()
        {
            bool retVal = true;
            try
            {
                // Stream comes first, so the K28.5-with-PAM-4 and invalid-pattern checks fail
                // before any number is parsed.
                SetDataStreamValue();
                SetDataStreamParams();
                // Only the voltage set that is on screen is parsed. The clone keeps its earlier
                // values for the other set.
                if (nrzRdBtn.Checked)
                    SetNRZVoltageParams();
                else
                    SetPAM4VoltageParams();
                SetJitterAndNoiseParams();
                // Written last. SetDataStreamValue reads pam4RdBtn directly rather than the format
                // stored in the clone, so this order does not affect the K28.5 check.
                SetSignalingFormatValue();
                #region Set Persistence

                int val;
                // int.TryParse rejects empty text and values outside int range. For example, "200"
                // stores 200.
                if( int.TryParse( persistenceTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Persistence = val;
                else
                    throw new Exception( "Selected value for Persistence is not valid." );

                #endregion
            }
            catch( Exception ex )
            {
                WriteErrorToEventLog( "Exception caught in UpdateEyeDiagramParamValues() of Eye diagram setup dialog.", ex );
                retVal = false;
                // Needed because doneBtn_Click disabled the dialog and will not reach
                // DisplayMessage after a false return.
                this.Enabled = true;
                MessageBox.Show( ex.Message, "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );

            }

            return retVal;
        }

        

        /// <summary>
        /// For PRBS and K28.5 the length is the selected combo text parsed as an int, so "511"
        /// gives 511, and the typed pattern is still saved. For the user pattern the length is the
        /// pattern's character count, so "1100101" gives 7. With no combo selection int.Parse
        /// throws a FormatException, which the caller reports like the other errors.
        /// </summary>
        private void SetDataStreamValue()
        {
            #region Set data stream values

            if (prbsStreamRdBtn.Checked)
            {
                EyeDiagram.EyeParamsClone.DataStreamSelection = MTEnum.DataStream.PrsBS;
                EyeDiagram.EyeParamsClone.PatternLength = int.Parse(patternLengthCmbBox.Text);
                EyeDiagram.EyeParamsClone.UserFixedPattern = usrFxdPatternTxtBx.Text;
            }
            else if (k285streamRdBtn.Checked)
            {
                // K28.5 cannot be combined with PAM-4.
                if (pam4RdBtn.Checked)
                {
                    throw new Exception("K28.5 pattern is not valid when signaling format is PAM-4.");
                }
                EyeDiagram.EyeParamsClone.DataStreamSelection = MTEnum.DataStream.K285;
                EyeDiagram.EyeParamsClone.PatternLength = int.Parse(patternLengthCmbBox.Text);
                EyeDiagram.EyeParamsClone.UserFixedPattern = usrFxdPatternTxtBx.Text;
            }
            else
            {
                EyeDiagram.EyeParamsClone.DataStreamSelection = MTEnum.DataStream.UserFixedPattern;

                // Content is checked again because the KeyPress filter does not cover text placed
                // by pasting or set from code. An empty pattern is rejected as well.
                if (string.IsNullOrEmpty(usrFxdPatternTxtBx.Text) || IsInvalidPattern())
                {
                    throw new Exception("Selected value for User Fixed pattern is not valid.");
                }

                EyeDiagram.EyeParamsClone.UserFixedPattern = usrFxdPatternTxtBx.Text;
                EyeDiagram.EyeParamsClone.PatternLength = usrFxdPatternTxtBx.Text.Length;
            }

            #endregion
        }

        /// <summary>
        /// If neither radio is checked, the clone keeps its previous format.
        /// </summary>
        private void SetSignalingFormatValue()
        {
            if (nrzRdBtn.Checked)
                EyeDiagram.EyeParamsClone.SignalingFormat = MTEnum.SignalingFormat.NRZ;
            else if(pam4RdBtn.Checked) 
                EyeDiagram.EyeParamsClone.SignalingFormat = MTEnum.SignalingFormat.PAM4;
        }

        /// <summary>
        /// True when any character is something other than '0' or '1'. For example, "10a1" gives
        /// true. Empty text gives false, so callers test for empty separately.
        /// </summary>
        private bool IsInvalidPattern()
        {
            bool retVal = (usrFxdPatternTxtBx.Text.Any(i => i != '0' && i != '1'));
            return retVal;
        }

        /// <summary>
        /// Parses data rate, rise time, fall time and horizontal shift in that order and stops at
        /// the first unparsable one. Limits such as rise time below 0.4/(data rate), quoted in
        /// DisplayMessage, are checked later by ValidateSetupParams.
        /// </summary>
        private void SetDataStreamParams()
        {
            #region Set Data rate

            float val;
            if( float.TryParse( dataRateTxtBx.Text, out val ) )
                EyeDiagram.EyeParamsClone.DataRate = val;
            else
                throw new Exception( "Selected value for DataRate is not valid." );

            #endregion

            #region Set Rise time
            if( float.TryParse( riseTimeTxtBx.Text, out val ) )
                EyeDiagram.EyeParamsClone.RiseTime = val;
            else
                throw new Exception( "Selected value for RiseTime is not valid." );
            #endregion

            #region Set Fall time
            if( float.TryParse( fallTimeTxtBx.Text, out val ) )
                EyeDiagram.EyeParamsClone.FallTime = val;
            else
                throw new Exception( "Selected value for FallTime is not valid." );
            #endregion

            #region Set horizontal shift
            if( float.TryParse( horizontalShiftTxtBx.Text, out val ) )
                EyeDiagram.EyeParamsClone.HorizontalShift = val;
            else
                throw new Exception( "Selected value for HorizontalShift is not valid." );
            #endregion
        }

        /// <summary>
        /// For each jitter source and for noise, the SettingsOn flag is always written from its
        /// check box. The values are parsed only when the box is checked, so a disabled box holding
        /// stale text cannot block Done.
        /// </summary>
        private void SetJitterAndNoiseParams()
        {
            // Written even when off so the clone records the disabled state; the RandomRMS value
            // in the clone stays as it was.
            EyeDiagram.EyeParamsClone.RandomRMSSettingsOn = randomRmsChkBx.Checked;
            #region Set RandomRMS
            float val;
            if( randomRmsChkBx.Checked )
            {
                if( float.TryParse( randomRmsTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.RandomRMS = val;
                else
                    throw new Exception( "Selected value for RandomRMS is not valid." );
            }
            #endregion

            #region Set Sin 1

            // Amplitude and frequency are required together when the source is on; either one
            // failing aborts the whole update.
            EyeDiagram.EyeParamsClone.Sin1SettingsOn = sin1ChkBx.Checked;

            if( sin1ChkBx.Checked )
            {
                if( float.TryParse( sin1AmpTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Sin1Amplitude = val;
                else
                    throw new Exception( "Selected value for Sin1Amplitude is not valid." );

                if( float.TryParse( sin1FreqTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Sin1Frequency = val;
                else
                    throw new Exception( "Selected value for Sin1Frequency is not valid." );
            }

            #endregion

            #region Set Sin 2

            EyeDiagram.EyeParamsClone.Sin2SettingsOn = sin2ChkBx.Checked;

            if( sin2ChkBx.Checked )
            {
                if( float.TryParse( sin2AmpTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Sin2Amplitude = val;
                else
                    throw new Exception( "Selected value for Sin2Amplitude is not valid." );

                if( float.TryParse( sin2FreqTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Sin2Frequency = val;
                else
                    throw new Exception( "Selected value for Sin2Frequency is not valid." );
            }

            #endregion

            #region Set Dirac 1

            EyeDiagram.EyeParamsClone.Dirac1SettingsOn = dirac1ChkBx.Checked;

            if( dirac1ChkBx.Checked )
            {
                if( float.TryParse( dirac1OffsetTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Dirac1Offset = val;
                else
                    throw new Exception( "Selected value for Dirac1Offset is not valid." );

                if( float.TryParse( dirac1ProbTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Dirac1Prob = val;
                else
                    throw new Exception( "Selected value for Dirac1Prob is not valid." );
            }

            #endregion

            #region Set Dirac 2

            EyeDiagram.EyeParamsClone.Dirac2SettingsOn = dirac2ChkBx.Checked;

            if( dirac2ChkBx.Checked )
            {
                if( float.TryParse( dirac2OffsetTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Dirac2Offset = val;
                else
                    throw new Exception( "Selected value for Dirac2Offset is not valid." );

                if( float.TryParse( dirac2ProbTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.Dirac2Prob = val;
                else
                    throw new Exception( "Selected value for Dirac2Prob is not valid." );
            }

            #endregion

            #region Set noise RMS amplitude

            EyeDiagram.EyeParamsClone.NoiseRMSAmplSettingsOn = noiseRmsAmplChkBx.Checked;

            if( noiseRmsAmplChkBx.Checked )
            {
                if( float.TryParse( noiseRmsAmplTxtBx.Text, out val ) )
                    EyeDiagram.EyeParamsClone.NoiseRMSAmp = val;
                else
                    throw new Exception( "Selected value for NoiseRMSAmp is not valid." );
            }

            #endregion

        }

        /// <summary>
        /// Parses high then low level. The rule that high must exceed low is enforced by
        /// validation, which reports InvalidHighOrLowLevel.
        /// </summary>
        private void SetNRZVoltageParams()
        {
            #region Set high level
            float val;
            if( float.TryParse( highLevelTxtBx.Text, out val ) )
                EyeDiagram.EyeParamsClone.HighLevel = val;
            else
                throw new Exception( "Selected value for HighLevel is not valid." );
            #endregion

            #region Set low level
            if( float.TryParse( lowLevelTxtBx.Text, out val ) )
                EyeDiagram.EyeParamsClone.LowLevel = val;
            else
                throw new Exception( "Selected value for LowLevel is not valid." );
            #endregion
        }

        /// <summary>
        /// Parses levels 0 to 3 in order. Their increasing order is enforced by validation through
        /// InvalidLevel1 to InvalidLevel3.
        /// </summary>
        private void SetPAM4VoltageParams()
        {
            #region Set Level 0
            float val;
            if (float.TryParse(zeroLevelTxtBx.Text, out val))
                EyeDiagram.EyeParamsClone.Level0 = val;
            else
                throw new Exception("Selected value for Level 0 is not valid.");
            #endregion

            #region Set Level 1
            if (float.TryParse(oneLevelTxtBx.Text, out val))
                EyeDiagram.EyeParamsClone.Level1 = val;
            else
                throw new Exception("Selected value for Level 1 is not valid.");
            #endregion

            #region Set Level 2
            if (float.TryParse(twoLevelTxtBx.Text, out val))
                EyeDiagram.EyeParamsClone.Level2 = val;
            else
                throw new Exception("Selected value for Level 2 is not valid.");
            #endregion

            #region Set Level 3
            if (float.TryParse(threeLevelTxtBx.Text, out val))
                EyeDiagram.EyeParamsClone.Level3 = val;
            else
                throw new Exception("Selected value for Level 3 is not valid.");
            #endregion
        }

        /// <summary>
        /// Leaves EyeParams as it is. The clone may still hold values from an earlier Done that
        /// failed.
        /// </summary>
        private void cancelBtn_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Copies each listed setting from source to target one property at a time. It is used
        /// first to back up EyeParams into CurrentEyeParams, then to publish EyeParamsClone into
        /// EyeParams. A property left out of this list is neither backed up nor published.
        /// </summary>
        private void CopyEyeParamasValues(IEyeDiagramParams sourceEyeParamsValues, IEyeDiagramParams targetEyeParamsValues)
        {
            #region Copy All params values from source to target

            targetEyeParamsValues.DataStreamSelection = sourceEyeParamsValues.DataStreamSelection;
            targetEyeParamsValues.DataRate = sourceEyeParamsValues.DataRate;
            targetEyeParamsValues.RiseTime = sourceEyeParamsValues.RiseTime;
            targetEyeParamsValues.FallTime = sourceEyeParamsValues.FallTime;
            targetEyeParamsValues.HighLevel = sourceEyeParamsValues.HighLevel;
            targetEyeParamsValues.LowLevel = sourceEyeParamsValues.LowLevel;
            targetEyeParamsValues.HorizontalShift = sourceEyeParamsValues.HorizontalShift;
            targetEyeParamsValues.UserFixedPattern = sourceEyeParamsValues.UserFixedPattern;
            targetEyeParamsValues.PatternLength = sourceEyeParamsValues.PatternLength;

            targetEyeParamsValues.RandomRMSSettingsOn = sourceEyeParamsValues.RandomRMSSettingsOn;
            targetEyeParamsValues.RandomRMS = sourceEyeParamsValues.RandomRMS;

            targetEyeParamsValues.Sin1SettingsOn = sourceEyeParamsValues.Sin1SettingsOn;
            targetEyeParamsValues.Sin1Amplitude = sourceEyeParamsValues.Sin1Amplitude;
            targetEyeParamsValues.Sin1Frequency = sourceEyeParamsValues.Sin1Frequency;

            targetEyeParamsValues.Sin2SettingsOn = sourceEyeParamsValues.Sin2SettingsOn;
            targetEyeParamsValues.Sin2Amplitude = sourceEyeParamsValues.Sin2Amplitude;
            targetEyeParamsValues.Sin2Frequency = sourceEyeParamsValues.Sin2Frequency;

            targetEyeParamsValues.Dirac1SettingsOn = sourceEyeParamsValues.Dirac1SettingsOn;
            targetEyeParamsValues.Dirac1Offset = sourceEyeParamsValues.Dirac1Offset;
            targetEyeParamsValues.Dirac1Prob = sourceEyeParamsValues.Dirac1Prob;

            targetEyeParamsValues.Dirac2SettingsOn = sourceEyeParamsValues.Dirac2SettingsOn;
            targetEyeParamsValues.Dirac2Offset = sourceEyeParamsValues.Dirac2Offset;
            targetEyeParamsValues.Dirac2Prob = sourceEyeParamsValues.Dirac2Prob;

            targetEyeParamsValues.NoiseRMSAmplSettingsOn = sourceEyeParamsValues.NoiseRMSAmplSettingsOn;
            targetEyeParamsValues.NoiseRMSAmp = sourceEyeParamsValues.NoiseRMSAmp;

            targetEyeParamsValues.Persistence = sourceEyeParamsValues.Persistence;
            targetEyeParamsValues.SignalingFormat = sourceEyeParamsValues.SignalingFormat;
            targetEyeParamsValues.Level0 = sourceEyeParamsValues.Level0;
            targetEyeParamsValues.Level1 = sourceEyeParamsValues.Level1;
            targetEyeParamsValues.Level2 = sourceEyeParamsValues.Level2;
            targetEyeParamsValues.Level3 = sourceEyeParamsValues.Level3;

            #endregion
        }

        /// <summary>
        /// Flow is parse into the clone, validate the clone, copy, set up, and report. Every exit
        /// path re-enables the dialog: DisplayMessage does it after a successful parse,
        /// UpdateEyeDiagramParamValues does it on a parse failure, and the catch does it for
        /// anything else.
        /// </summary>
        private void doneBtn_Click( object sender, EventArgs e )
        {
            try
            {
                // Blocks further input while parsing, validation and setup run.
                this.Enabled = false;

                if( UpdateEyeDiagramParamValues() )
                {
                    // Validates before anything is copied. A failing code skips setup and goes
                    // straight to DisplayMessage with the dialog still open.
                    msg = EyeDiagram.ValidateSetupParams( EyeDiagram.EyeParamsClone );

                    if( msg.ErrorCode == MTEnum.EyeDiagramSetupErrorEnum.Success ||
                        msg.ErrorCode == MTEnum.EyeDiagramSetupErrorEnum.ContinueWithWarning )
                    {
                        // Before setup, copy EyeParamsClone values to EyeParams & cache the original value in CurrentEyeParams
                        // So that if there is any exception in setup, values of original object is retained
                        CopyEyeParamasValues( EyeDiagram.EyeParams, EyeDiagram.CurrentEyeParams );
                        // From here on, EyeParams holds the edited values even if SetupEyeDiagram
                        // then returns an error code.
                        CopyEyeParamasValues( EyeDiagram.EyeParamsClone, EyeDiagram.EyeParams );
                        // Setup actual eye diagram calculations.
                        msg = EyeDiagram.SetupEyeDiagram();
                    }

                    // msg holds the setup result when setup ran, otherwise the validation result.
                    // A validation ContinueWithWarning is replaced by whatever SetupEyeDiagram
                    // returns, so the warning box appears only when setup itself returns that
                    // code.
                    if( InvokeRequired )
                        Invoke( new MethodInvoker( DisplayMessage ) );
                    else
                        DisplayMessage();
                }
            }
            catch( Exception ex )
            {
                this.Enabled = true;
                WriteErrorToEventLog( ex );
            }

        }

        /// <summary>
        /// Success, InsufficentMemory and InvalidDataStream close the dialog. Every other listed
        /// code shows its text and leaves the dialog open for correction. An unlisted code only
        /// re-enables and repaints.
        /// </summary>
        private void DisplayMessage()
        {
            this.Enabled = true;

            switch( msg.ErrorCode )
            {
                case MTEnum.EyeDiagramSetupErrorEnum.Success:
                    Close();
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InsufficentMemory:
                    MessageBox.Show( this, "Memory is full.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    Close();
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidDataStream:
                    MessageBox.Show( this, "Failed to generate data stream for eye diagram processing.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    Close();
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidDataStreamSelection:
                    MessageBox.Show( this, "PRBS or K28.5 or UserFixedPattern should be selected as the data stream.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;
                case MTEnum.EyeDiagramSetupErrorEnum.InvalidUserFixedPattern:
                    MessageBox.Show(this, "Selected User Fixed Pattern is invalid.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case MTEnum.EyeDiagramSetupErrorEnum.InvalidPatternLength:
                    MessageBox.Show( this, "Pattern length is invalid.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidRiseTime:
                    MessageBox.Show( this, "Rise time value entered must be >=0 and < 0.4/(data rate).", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidFallTime:
                    MessageBox.Show( this, "Fall time value entered must be >=0 and < 0.4/(data rate).", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidHighOrLowLevel:
                    MessageBox.Show( this, "High level value must be greater than low level value.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidRandomRMS:
                    MessageBox.Show( this, "Random RMS value entered must be >=0 and < 0.4/(data rate).", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidDiracOffsets:
                    MessageBox.Show( this, "Check the Dirac Offset values entered. The values must be >=0 and < 0.4/(data rate).", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidDiracProb:
                    MessageBox.Show( this, "Sum of the two dirac probabilities cannot exceed 1 if both are enabled.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidSinusoidalAmplitudes:
                    MessageBox.Show( this, "Check the Sinusoidal amplitude values entered. The values must be >=0 and < 0.4/(data rate).", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidSinusoidalFrequencies:
                    MessageBox.Show( this, "Check the Sinusoidal frequency values entered. The values must be > 0 and < (data rate)/2.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.InvalidNoiseRMSAmp:
                    MessageBox.Show( this, "Noise RMS amplitude must be less than (high level-low level)/2.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    break;

                case MTEnum.EyeDiagramSetupErrorEnum.ContinueWithWarning:
                    MessageBox.Show( this, "Current frequency range is not wide enough.  Results may be inaccurate.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    break;
                case MTEnum.EyeDiagramSetupErrorEnum.InvalidLevel1:
                    MessageBox.Show(this, "Level 1 value must be greater than level 0 value.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case MTEnum.EyeDiagramSetupErrorEnum.InvalidLevel2:
                    MessageBox.Show(this, "Level 2 value must be greater than level 1 value.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case MTEnum.EyeDiagramSetupErrorEnum.InvalidLevel3:
                    MessageBox.Show(this, "Level 3 value must be greater than level 2 value.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
            }

            // Repaints after the enabled state and any message box changed.
            this.Invalidate();

        }

        /// <summary>
        /// Ties the text box's enabled state to the check box. The check-box handlers below follow
        /// the same pattern.
        /// </summary>
        private void randomRmsChkBx_CheckedChanged( object sender, EventArgs e )
        {
            if( randomRmsChkBx.Checked )
            {
                randomRmsTxtBx.Enabled = true;
            }
            else
            {
                randomRmsTxtBx.Enabled = false;
            }
        }

        private void noiseRmsAmplChkBx_CheckedChanged( object sender, EventArgs e )
        {
            if( noiseRmsAmplChkBx.Checked )
            {
                noiseRmsAmplTxtBx.Enabled = true;
            }
            else
            {
                noiseRmsAmplTxtBx.Enabled = false;
            }
        }

        /// <summary>
        /// Enables amplitude and frequency together, since SetJitterAndNoiseParams parses both
        /// whenever the box is checked.
        /// </summary>
        private void sin1ChkBx_CheckedChanged( object sender, EventArgs e )
        {
            if( sin1ChkBx.Checked )
            {
                sin1AmpTxtBx.Enabled = true;
                sin1FreqTxtBx.Enabled = true;
            }
            else
            {
                sin1AmpTxtBx.Enabled = false;
                sin1FreqTxtBx.Enabled = false;
            }
        }

        private void sin2ChkBx_CheckedChanged( object sender, EventArgs e )
        {
            if( sin2ChkBx.Checked )
            {
                sin2AmpTxtBx.Enabled = true;
                sin2FreqTxtBx.Enabled = true;
            }
            else
            {
                sin2AmpTxtBx.Enabled = false;
                sin2FreqTxtBx.Enabled = false;
            }
        }

        private void dirac1ChkBx_CheckedChanged( object sender, EventArgs e )
        {
            if( dirac1ChkBx.Checked )
            {
                dirac1OffsetTxtBx.Enabled = true;
                dirac1ProbTxtBx.Enabled = true;
            }
            else
            {
                dirac1OffsetTxtBx.Enabled = false;
                dirac1ProbTxtBx.Enabled = false;
            }
        }

        private void dirac2ChkBx_CheckedChanged( object sender, EventArgs e )
        {
            if( dirac2ChkBx.Checked )
            {
                dirac2OffsetTxtBx.Enabled = true;
                dirac2ProbTxtBx.Enabled = true;
            }
            else
            {
                dirac2OffsetTxtBx.Enabled = false;
                dirac2ProbTxtBx.Enabled = false;
            }
        }

        /// <summary>
        /// The checked branch switches to typed-pattern mode. The else branch restores combo mode
        /// when this radio becomes unchecked.
        /// </summary>
        private void usrFixdPatternRdBtn_CheckedChanged( object sender, EventArgs e )
        {
            if( usrFixdPatternRdBtn.Checked )
            {
                usrFxdPatternTxtBx.Enabled = true;
                patternLengthCmbBox.Enabled = false;
                displayPattLengthLbl.Visible = false;
            }
            else
            {
                usrFxdPatternTxtBx.Enabled = false;
                patternLengthCmbBox.Enabled = true;
                displayPattLengthLbl.Visible = true;
            }
        }

        private void k285streamRdBtn_CheckedChanged( object sender, EventArgs e )
        {
        }

        private void prbsStreamRdBtn_CheckedChanged( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Keeps the length label in step with the combo, for both user picks and SelectedIndex set
        /// from code.
        /// </summary>
        private void patternLengthCmbBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdatePatternLengthLabel();
        }

        /// <summary>
        /// Accepts digits, backspace (0x08) and '.'; any other key is swallowed. The sender is cast
        /// to TextBox, so this handler may only be attached to TextBox-derived controls.
        /// </summary>
        private void CheckForFloatBoxEntry( object sender, KeyPressEventArgs e )
        {
            if( !Char.IsDigit( e.KeyChar ) && e.KeyChar != 0x08 && e.KeyChar != '.' )
            {
                e.Handled = true;
            }
            // When the whole text is selected, the key replaces it, so a point is allowed.
            // Otherwise a second point is refused. For example, with "1.5" and the caret at the
            // end, '.' is dropped.
            if( !( ( ( TextBox )sender ).SelectionLength == ( ( TextBox )sender ).Text.Length ) )
            {
                if( e.KeyChar == '.' && ( ( TextBox )sender ).Text.IndexOf( '.' ) > -1 )
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Digits and backspace only, with no sign or point, so the text is always in a form
        /// int.TryParse can read.
        /// </summary>
        private void CheckForIntegerBoxEntry( object sender, KeyPressEventArgs e )
        {
            if( !Char.IsDigit( e.KeyChar ) && e.KeyChar != 0x08 )
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Like CheckForFloatBoxEntry but also accepts '-', for the level and shift boxes.
        /// </summary>
        private void CheckForNegativeValueSupportTextBox(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            if (!(((TextBox)sender).SelectionLength == ((TextBox)sender).Text.Length))
            {
                if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
                    e.Handled = true;
                // Only one minus sign is allowed, unless the whole text is selected and about to
                // be replaced.
                if (e.KeyChar == '-' && ((TextBox)sender).Text.IndexOf('-') > -1)
                    e.Handled = true;
                // A minus must go at position 0. For example, "12" with the caret at 0 accepts '-'
                // and becomes "-12", while the caret at 2 refuses it.
                if (e.KeyChar == '-' && ((TextBox)sender).SelectionStart != 0)
                    e.Handled = true;
            }
        }

        private static Func<Char, Boolean> hs = ( c => c != '0' && c != '1' );

        /// <summary>
        /// (char)Keys.Back is the backspace character, so deleting stays possible while every key
        /// other than '0' or '1' is swallowed.
        /// </summary>
        private void usrFxdPatternTxtBx_KeyPress( object sender, KeyPressEventArgs e )
        {
            switch( e.KeyChar )
            {
                case ( char )Keys.Back:
                case '0':
                case '1':
                    e.Handled = false;
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Both format radios raise this handler, so one switch calls it twice with the same
        /// outcome, because it reads only nrzRdBtn.Checked.
        /// </summary>
        private void nrzRdBtn_CheckedChanged( object sender, EventArgs e )
        {
            if( nrzRdBtn.Checked )
            {
                ShowNRZSignalingControls( true );
            }
            else
            {
                ShowNRZSignalingControls( false );
            }
        }

        /// <summary>
        /// true shows high and low, hides levels 0 to 3 and enables K28.5; false does the reverse
        /// and disables K28.5. The two sets overlap on screen, so every visibility change must go
        /// through here to keep exactly one set shown.
        /// </summary>
        private void ShowNRZSignalingControls(bool isVisible)
        {
            highLevelLbl.Visible = isVisible;
            highLevelTxtBx.Visible = isVisible;
            lowLevelLbl.Visible = isVisible;
            lowLevelTxtBx.Visible = isVisible;

            zeroLevelLbl.Visible = !isVisible;
            zeroLevelTxtBx.Visible = !isVisible;
            oneLevelLbl.Visible = !isVisible;
            oneLevelTxtBx.Visible = !isVisible;
            twoLevelLbl.Visible = !isVisible;
            twoLevelTxtBx.Visible = !isVisible;
            threeLevelLbl.Visible = !isVisible;
            threeLevelTxtBx.Visible = !isVisible;
            k285streamRdBtn.Enabled = isVisible;
        }
    }

}
