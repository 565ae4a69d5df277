/*
 * Edits the TRL-style calibration settings of two calibration sets, Cal A and Cal B, over four
 * ports, and moves values between the Windows Forms controls and MTCalibrator.TRXParams.
 * SubscribeEvents(true) sets isInitialization, attaches handlers to the middle-tier sub-sets and
 * calls UpdateThisForm, which loads the port pairs, reference impedance, dielectric, line-type
 * specific controls and each cal's band table. OK runs validation, then UpdateMTVariables writes
 * everything back and closes the form; Save Kit and Load Kit use the same validation and the
 * middle tier's XML kit read and write. Middle-tier change events are marshalled onto the UI
 * thread with Invoke and passed to the band table controls or the shared helper. The
 * lineRepresentation dictionary records, per cal, the representation its band table values are in,
 * so a conversion runs only when the chosen representation changes.
 */
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using PostProcessing = AC_MiddleTierPublic.PostProcessing;



// class to display TRL cal params for  Coax, MCT line types tho Cal Sets.
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Each tab holds one cal's port-pair radios, line-length representation radios, a
    /// TRLBandDefTableControl, reflection offsets, a passivity flag and kit load, save and restore
    /// buttons. The reference impedance, dielectric, microstrip kit and waveguide cutoff controls
    /// sit outside the tabs and apply to both cals.
    /// </summary>
    public class TwoPortWFourPortTRLDlg : BaseRFCalDlg
    {
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.TWO);
        /// <summary>
        /// The two port fields start as complementary pairs, 1-3 for Cal A and 2-4 for Cal B, and
        /// the port handlers keep them that way: Cal B gets the two ports Cal A does not use.
        /// </summary>
        private TransmissionPort calAPort = TransmissionPort.ONETHREE;
        private TransmissionPort calBPort = TransmissionPort.TWOFOUR;
        protected NumericUpDown refImpedancePE;
        private TabControl tabCtrllor;
        private TabPage calATab;
        private TabPage calBTab;
        protected Label refImpedanceLabel;
        protected GroupBox calAGrpBox;
        private GroupBox reflectionComponentGrpBoxCalA;
        protected GroupBox calBGrpBox;
        private CheckBox calBCheckBox;
        private Panel shortLikePanelCalA;
        protected NumericUpDown shortOffsetLengthCalAPE;
        protected Label shortOffsetLengthLabelCalA;
        private Panel openLikePanelCalA;
        protected Label openOffsetLengthLabelCalA;
        protected NumericUpDown openOffsetLengthCalAPE;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private TRLBandDefTableControl trlBandDefTableControlCalA;
        protected Button cancelButton;
        protected Button okButton;
        protected Button restoreDefaultABtn;
        private GroupBox lastLoadedAGrpBox;
        private TextBox kitNameATextBox;
        protected Button loadAButton;
        protected Button saveAButton;
        protected NumericUpDown dielectricPE;
        protected Label dielectricLabel;
        protected GroupBox lineRepresentationAGrpBox;
        protected RadioButton phyLengthARadioButton;
        protected RadioButton delayARadioButton;
        protected RadioButton lengthARadioButton;
        private CheckBox calACheckBox;
        protected GroupBox selectPortCalAGrpBox;
        private RadioButton twoThreeCalA;
        private RadioButton oneFourCalA;
        private RadioButton twoFourCalA;
        private RadioButton oneThreeCalA;
        private GroupBox lastLoadedBGrpBox;
        protected Label EffectiveLengthNoteCalA;
        protected Label EffectiveLengthNoteCalB;
        private TextBox kitNameBTextBox;
        protected Button loadBButton;
        protected Button saveBButton;
        protected Button restoreDefaultBBtn;
        protected GroupBox lineRepresentationGrpBox;
        protected RadioButton phyLengthBRadioButton;
        protected RadioButton delayBRadioButton;
        protected RadioButton lengthBRadioButton;
        private TRLBandDefTableControl trlBandDefTableControlCalB;
        private GroupBox reflectionComponentGrpBoxCalB;
        private Panel shortLikePanelCalB;
        protected NumericUpDown shortOffsetLengthCalBPE;
        protected Label shortOffsetLengthLabelCalB;
        private Panel openLikePanelCalB;
        protected Label openOffsetLengthLabelCalB;
        protected NumericUpDown openOffsetLengthCalBPE;
        protected GroupBox selectPortCalBGrpBox;
        private RadioButton twoThreeCalB;
        private RadioButton oneFourCalB;
        private RadioButton twoFourCalB;
        private RadioButton oneThreeCalB;
        private Panel calBCheckBoxPanel;
        private CheckBox passivityCheckBoxCalA;
        private CheckBox passivityCheckBoxCalB;
        private Label microtripKitLabel;
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;
        private NumericUpDown waveguideCutoffFreqPE;
        protected Label waveguideCutoffFrequencyLabel;
        private Panel microstripAndWaveguidePanel;
        /// <summary>
        /// Built by the middle tier on the first Restore Defaults and then reused for later
        /// restores, so its values are read but never edited here.
        /// </summary>
        private PostProcessing.Calibration.ITRXCal defaultTRXPort;
        /// <summary>
        /// Holds, per cal, the representation (effective length, delay or physical length) that the
        /// band table values are currently in. UpdateThisFormbyCal resets each entry to LENGTH;
        /// reading a cal before that has run throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<CalNum, LRXLineRepresentation> lineRepresentation = new Dictionary<CalNum, LRXLineRepresentation>();
        /// <summary>
        /// Static, so every instance of this dialog shares the last folder used by the load and
        /// save dialogs; it falls back to DataPath when it is null or the folder no longer exists.
        /// </summary>
        private static string lastDirectory = null;
        /// <summary>
        /// Backing field for MicrostripKitId. MicrostripKitSel_SelectedIndexChanged writes it
        /// directly, which skips the combo rebuild that the property setter performs.
        /// </summary>
        PostProcessing.Calibration.CalKitConst.MicrostripKitId microstripKitId = PostProcessing.Calibration.CalKitConst.MicrostripKitId.TEN_MIL;

        /// <summary>
        /// Standard form disposal: owned components are disposed only on an explicit dispose, then
        /// the base dialog cleans up.
        /// </summary>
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
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.tabCtrllor = new System.Windows.Forms.TabControl();
            this.calATab = new System.Windows.Forms.TabPage();
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.lineRepresentationAGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalA = new System.Windows.Forms.Label();
            this.phyLengthARadioButton = new System.Windows.Forms.RadioButton();
            this.delayARadioButton = new System.Windows.Forms.RadioButton();
            this.lengthARadioButton = new System.Windows.Forms.RadioButton();
            this.restoreDefaultABtn = new System.Windows.Forms.Button();
            this.trlBandDefTableControlCalA = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl();
            this.lastLoadedAGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameATextBox = new System.Windows.Forms.TextBox();
            this.loadAButton = new System.Windows.Forms.Button();
            this.saveAButton = new System.Windows.Forms.Button();
            this.reflectionComponentGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalA = new System.Windows.Forms.CheckBox();
            this.shortLikePanelCalA = new System.Windows.Forms.Panel();
            this.shortOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            this.openLikePanelCalA = new System.Windows.Forms.Panel();
            this.openOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            this.openOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.calACheckBox = new System.Windows.Forms.CheckBox();
            this.selectPortCalAGrpBox = new System.Windows.Forms.GroupBox();
            this.twoThreeCalA = new System.Windows.Forms.RadioButton();
            this.oneFourCalA = new System.Windows.Forms.RadioButton();
            this.twoFourCalA = new System.Windows.Forms.RadioButton();
            this.oneThreeCalA = new System.Windows.Forms.RadioButton();
            this.calBTab = new System.Windows.Forms.TabPage();
            this.calBCheckBoxPanel = new System.Windows.Forms.Panel();
            this.calBCheckBox = new System.Windows.Forms.CheckBox();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.lastLoadedBGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameBTextBox = new System.Windows.Forms.TextBox();
            this.loadBButton = new System.Windows.Forms.Button();
            this.saveBButton = new System.Windows.Forms.Button();
            this.restoreDefaultBBtn = new System.Windows.Forms.Button();
            this.lineRepresentationGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalB = new System.Windows.Forms.Label();
            this.phyLengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.delayBRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.trlBandDefTableControlCalB = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl();
            this.reflectionComponentGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalB = new System.Windows.Forms.CheckBox();
            this.shortLikePanelCalB = new System.Windows.Forms.Panel();
            this.shortOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.openLikePanelCalB = new System.Windows.Forms.Panel();
            this.openOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.openOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.selectPortCalBGrpBox = new System.Windows.Forms.GroupBox();
            this.twoThreeCalB = new System.Windows.Forms.RadioButton();
            this.oneFourCalB = new System.Windows.Forms.RadioButton();
            this.twoFourCalB = new System.Windows.Forms.RadioButton();
            this.oneThreeCalB = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.microtripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.waveguideCutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            this.waveguideCutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.microstripAndWaveguidePanel = new System.Windows.Forms.Panel();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.tabCtrllor.SuspendLayout();
            this.calATab.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.lastLoadedAGrpBox.SuspendLayout();
            this.reflectionComponentGrpBoxCalA.SuspendLayout();
            this.shortLikePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            this.openLikePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            this.selectPortCalAGrpBox.SuspendLayout();
            this.calBTab.SuspendLayout();
            this.calBCheckBoxPanel.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.lastLoadedBGrpBox.SuspendLayout();
            this.lineRepresentationGrpBox.SuspendLayout();
            this.reflectionComponentGrpBoxCalB.SuspendLayout();
            this.shortLikePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            this.openLikePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            this.selectPortCalBGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveguideCutoffFreqPE)).BeginInit();
            this.microstripAndWaveguidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.tabCtrllor);
            this.scrollablePanel.Controls.Add(this.microstripAndWaveguidePanel);
            this.scrollablePanel.Size = new System.Drawing.Size(751, 670);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(751, 670);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(751, 695);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(142, 9);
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
            this.refImpedancePE.TabIndex = 2;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(20, 11);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 17;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // tabCtrllor
            // 
            this.tabCtrllor.Controls.Add(this.calATab);
            this.tabCtrllor.Controls.Add(this.calBTab);
            this.tabCtrllor.Location = new System.Drawing.Point(23, 35);
            this.tabCtrllor.Name = "tabCtrllor";
            this.tabCtrllor.SelectedIndex = 0;
            this.tabCtrllor.Size = new System.Drawing.Size(699, 584);
            this.tabCtrllor.TabIndex = 18;
            // 
            // calATab
            // 
            this.calATab.Controls.Add(this.calAGrpBox);
            this.calATab.Location = new System.Drawing.Point(4, 22);
            this.calATab.Name = "calATab";
            this.calATab.Padding = new System.Windows.Forms.Padding(3);
            this.calATab.Size = new System.Drawing.Size(691, 558);
            this.calATab.TabIndex = 0;
            this.calATab.Text = "Cal A";
            this.calATab.UseVisualStyleBackColor = true;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.lineRepresentationAGrpBox);
            this.calAGrpBox.Controls.Add(this.restoreDefaultABtn);
            this.calAGrpBox.Controls.Add(this.trlBandDefTableControlCalA);
            this.calAGrpBox.Controls.Add(this.lastLoadedAGrpBox);
            this.calAGrpBox.Controls.Add(this.reflectionComponentGrpBoxCalA);
            this.calAGrpBox.Controls.Add(this.calACheckBox);
            this.calAGrpBox.Controls.Add(this.selectPortCalAGrpBox);
            this.calAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(685, 552);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "    Cal A Config.";
            // 
            // lineRepresentationAGrpBox
            // 
            this.lineRepresentationAGrpBox.Controls.Add(this.EffectiveLengthNoteCalA);
            this.lineRepresentationAGrpBox.Controls.Add(this.phyLengthARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.delayARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.lengthARadioButton);
            this.lineRepresentationAGrpBox.Location = new System.Drawing.Point(14, 58);
            this.lineRepresentationAGrpBox.Name = "lineRepresentationAGrpBox";
            this.lineRepresentationAGrpBox.Size = new System.Drawing.Size(657, 48);
            this.lineRepresentationAGrpBox.TabIndex = 31;
            this.lineRepresentationAGrpBox.TabStop = false;
            this.lineRepresentationAGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalA
            // 
            this.EffectiveLengthNoteCalA.AutoSize = true;
            this.EffectiveLengthNoteCalA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EffectiveLengthNoteCalA.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNoteCalA.Location = new System.Drawing.Point(12, 32);
            this.EffectiveLengthNoteCalA.Name = "EffectiveLengthNoteCalA";
            this.EffectiveLengthNoteCalA.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNoteCalA.TabIndex = 6;
            this.EffectiveLengthNoteCalA.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNoteCalA.Visible = false;
            // 
            // phyLengthARadioButton
            // 
            this.phyLengthARadioButton.AutoSize = true;
            this.phyLengthARadioButton.Location = new System.Drawing.Point(421, 17);
            this.phyLengthARadioButton.Name = "phyLengthARadioButton";
            this.phyLengthARadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthARadioButton.TabIndex = 5;
            this.phyLengthARadioButton.Text = "Physical Length";
            this.phyLengthARadioButton.UseVisualStyleBackColor = true;
            this.phyLengthARadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // delayARadioButton
            // 
            this.delayARadioButton.AutoSize = true;
            this.delayARadioButton.Location = new System.Drawing.Point(265, 17);
            this.delayARadioButton.Name = "delayARadioButton";
            this.delayARadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayARadioButton.TabIndex = 4;
            this.delayARadioButton.Text = "Delay";
            this.delayARadioButton.UseVisualStyleBackColor = true;
            this.delayARadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthARadioButton
            // 
            this.lengthARadioButton.AutoSize = true;
            this.lengthARadioButton.Checked = true;
            this.lengthARadioButton.Location = new System.Drawing.Point(17, 17);
            this.lengthARadioButton.Name = "lengthARadioButton";
            this.lengthARadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthARadioButton.TabIndex = 3;
            this.lengthARadioButton.TabStop = true;
            this.lengthARadioButton.Text = "Effective Length";
            this.lengthARadioButton.UseVisualStyleBackColor = true;
            this.lengthARadioButton.Click += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // restoreDefaultABtn
            // 
            this.restoreDefaultABtn.Location = new System.Drawing.Point(450, 501);
            this.restoreDefaultABtn.Name = "restoreDefaultABtn";
            this.restoreDefaultABtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultABtn.TabIndex = 28;
            this.restoreDefaultABtn.Text = "Restore Defaults";
            this.restoreDefaultABtn.UseVisualStyleBackColor = true;
            this.restoreDefaultABtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // trlBandDefTableControlCalA
            // 
            this.trlBandDefTableControlCalA.Location = new System.Drawing.Point(11, 108);
            this.trlBandDefTableControlCalA.MicrostripKitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.TEN_MIL;
            this.trlBandDefTableControlCalA.Name = "trlBandDefTableControlCalA";
            this.trlBandDefTableControlCalA.SelectedPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.ONETWO;
            this.trlBandDefTableControlCalA.Size = new System.Drawing.Size(664, 322);
            this.trlBandDefTableControlCalA.TabIndex = 21;
            // 
            // lastLoadedAGrpBox
            // 
            this.lastLoadedAGrpBox.Controls.Add(this.kitNameATextBox);
            this.lastLoadedAGrpBox.Controls.Add(this.loadAButton);
            this.lastLoadedAGrpBox.Controls.Add(this.saveAButton);
            this.lastLoadedAGrpBox.Location = new System.Drawing.Point(14, 486);
            this.lastLoadedAGrpBox.Name = "lastLoadedAGrpBox";
            this.lastLoadedAGrpBox.Size = new System.Drawing.Size(383, 61);
            this.lastLoadedAGrpBox.TabIndex = 27;
            this.lastLoadedAGrpBox.TabStop = false;
            this.lastLoadedAGrpBox.Text = "Last Loaded Kit Name";
            // 
            // kitNameATextBox
            // 
            this.kitNameATextBox.Location = new System.Drawing.Point(6, 25);
            this.kitNameATextBox.MaxLength = 64;
            this.kitNameATextBox.Name = "kitNameATextBox";
            this.kitNameATextBox.Size = new System.Drawing.Size(165, 20);
            this.kitNameATextBox.TabIndex = 21;
            // 
            // loadAButton
            // 
            this.loadAButton.Location = new System.Drawing.Point(277, 15);
            this.loadAButton.Name = "loadAButton";
            this.loadAButton.Size = new System.Drawing.Size(90, 35);
            this.loadAButton.TabIndex = 7;
            this.loadAButton.Text = "Load Kit";
            this.loadAButton.UseVisualStyleBackColor = true;
            this.loadAButton.Click += new System.EventHandler(this.loadCalButton_Click);
            // 
            // saveAButton
            // 
            this.saveAButton.Location = new System.Drawing.Point(181, 15);
            this.saveAButton.Name = "saveAButton";
            this.saveAButton.Size = new System.Drawing.Size(90, 35);
            this.saveAButton.TabIndex = 8;
            this.saveAButton.Text = "Save Kit";
            this.saveAButton.UseVisualStyleBackColor = true;
            this.saveAButton.Click += new System.EventHandler(this.saveCalButton_Click);
            // 
            // reflectionComponentGrpBoxCalA
            // 
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.passivityCheckBoxCalA);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.shortLikePanelCalA);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.openLikePanelCalA);
            this.reflectionComponentGrpBoxCalA.Location = new System.Drawing.Point(14, 428);
            this.reflectionComponentGrpBoxCalA.Name = "reflectionComponentGrpBoxCalA";
            this.reflectionComponentGrpBoxCalA.Size = new System.Drawing.Size(657, 53);
            this.reflectionComponentGrpBoxCalA.TabIndex = 27;
            this.reflectionComponentGrpBoxCalA.TabStop = false;
            this.reflectionComponentGrpBoxCalA.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line)";
            // 
            // passivityCheckBoxCalA
            // 
            this.passivityCheckBoxCalA.AutoSize = true;
            this.passivityCheckBoxCalA.Location = new System.Drawing.Point(10, 24);
            this.passivityCheckBoxCalA.Name = "passivityCheckBoxCalA";
            this.passivityCheckBoxCalA.Size = new System.Drawing.Size(113, 17);
            this.passivityCheckBoxCalA.TabIndex = 48;
            this.passivityCheckBoxCalA.Text = "Enforced Passivity";
            this.passivityCheckBoxCalA.UseVisualStyleBackColor = true;
            // 
            // shortLikePanelCalA
            // 
            this.shortLikePanelCalA.Controls.Add(this.shortOffsetLengthCalAPE);
            this.shortLikePanelCalA.Controls.Add(this.shortOffsetLengthLabelCalA);
            this.shortLikePanelCalA.Location = new System.Drawing.Point(389, 15);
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
            this.openLikePanelCalA.Location = new System.Drawing.Point(130, 15);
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
            // calACheckBox
            // 
            this.calACheckBox.AutoSize = true;
            this.calACheckBox.Checked = true;
            this.calACheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calACheckBox.Enabled = false;
            this.calACheckBox.Location = new System.Drawing.Point(6, 0);
            this.calACheckBox.Name = "calACheckBox";
            this.calACheckBox.Size = new System.Drawing.Size(15, 14);
            this.calACheckBox.TabIndex = 24;
            this.calACheckBox.UseVisualStyleBackColor = true;
            // 
            // selectPortCalAGrpBox
            // 
            this.selectPortCalAGrpBox.Controls.Add(this.twoThreeCalA);
            this.selectPortCalAGrpBox.Controls.Add(this.oneFourCalA);
            this.selectPortCalAGrpBox.Controls.Add(this.twoFourCalA);
            this.selectPortCalAGrpBox.Controls.Add(this.oneThreeCalA);
            this.selectPortCalAGrpBox.Location = new System.Drawing.Point(14, 14);
            this.selectPortCalAGrpBox.Name = "selectPortCalAGrpBox";
            this.selectPortCalAGrpBox.Size = new System.Drawing.Size(657, 38);
            this.selectPortCalAGrpBox.TabIndex = 0;
            this.selectPortCalAGrpBox.TabStop = false;
            this.selectPortCalAGrpBox.Text = "Select Port Pair(1-2,3-4 combos are not allowed)";
            // 
            // twoThreeCalA
            // 
            this.twoThreeCalA.AutoSize = true;
            this.twoThreeCalA.Location = new System.Drawing.Point(265, 15);
            this.twoThreeCalA.Name = "twoThreeCalA";
            this.twoThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalA.TabIndex = 7;
            this.twoThreeCalA.Text = "2,3";
            this.twoThreeCalA.UseVisualStyleBackColor = true;
            this.twoThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneFourCalA
            // 
            this.oneFourCalA.AutoSize = true;
            this.oneFourCalA.Location = new System.Drawing.Point(128, 15);
            this.oneFourCalA.Name = "oneFourCalA";
            this.oneFourCalA.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalA.TabIndex = 6;
            this.oneFourCalA.Text = "1,4";
            this.oneFourCalA.UseVisualStyleBackColor = true;
            this.oneFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // twoFourCalA
            // 
            this.twoFourCalA.AutoSize = true;
            this.twoFourCalA.Location = new System.Drawing.Point(421, 15);
            this.twoFourCalA.Name = "twoFourCalA";
            this.twoFourCalA.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalA.TabIndex = 5;
            this.twoFourCalA.Text = "2,4";
            this.twoFourCalA.UseVisualStyleBackColor = true;
            this.twoFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneThreeCalA
            // 
            this.oneThreeCalA.AutoSize = true;
            this.oneThreeCalA.Checked = true;
            this.oneThreeCalA.Location = new System.Drawing.Point(17, 15);
            this.oneThreeCalA.Name = "oneThreeCalA";
            this.oneThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalA.TabIndex = 4;
            this.oneThreeCalA.TabStop = true;
            this.oneThreeCalA.Text = "1,3";
            this.oneThreeCalA.UseVisualStyleBackColor = true;
            this.oneThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // calBTab
            // 
            this.calBTab.Controls.Add(this.calBCheckBoxPanel);
            this.calBTab.Controls.Add(this.calBGrpBox);
            this.calBTab.Location = new System.Drawing.Point(4, 22);
            this.calBTab.Name = "calBTab";
            this.calBTab.Padding = new System.Windows.Forms.Padding(3);
            this.calBTab.Size = new System.Drawing.Size(691, 558);
            this.calBTab.TabIndex = 1;
            this.calBTab.Text = "Cal B";
            this.calBTab.UseVisualStyleBackColor = true;
            // 
            // calBCheckBoxPanel
            // 
            this.calBCheckBoxPanel.Controls.Add(this.calBCheckBox);
            this.calBCheckBoxPanel.Location = new System.Drawing.Point(9, 3);
            this.calBCheckBoxPanel.Name = "calBCheckBoxPanel";
            this.calBCheckBoxPanel.Size = new System.Drawing.Size(16, 15);
            this.calBCheckBoxPanel.TabIndex = 42;
            // 
            // calBCheckBox
            // 
            this.calBCheckBox.AutoSize = true;
            this.calBCheckBox.Location = new System.Drawing.Point(1, 0);
            this.calBCheckBox.Name = "calBCheckBox";
            this.calBCheckBox.Size = new System.Drawing.Size(15, 14);
            this.calBCheckBox.TabIndex = 24;
            this.calBCheckBox.UseVisualStyleBackColor = true;
            this.calBCheckBox.CheckedChanged += new System.EventHandler(this.calBCheckBox_CheckedChanged);
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.lastLoadedBGrpBox);
            this.calBGrpBox.Controls.Add(this.restoreDefaultBBtn);
            this.calBGrpBox.Controls.Add(this.lineRepresentationGrpBox);
            this.calBGrpBox.Controls.Add(this.trlBandDefTableControlCalB);
            this.calBGrpBox.Controls.Add(this.reflectionComponentGrpBoxCalB);
            this.calBGrpBox.Controls.Add(this.selectPortCalBGrpBox);
            this.calBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(685, 552);
            this.calBGrpBox.TabIndex = 27;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "     Cal B Config.";
            // 
            // lastLoadedBGrpBox
            // 
            this.lastLoadedBGrpBox.Controls.Add(this.kitNameBTextBox);
            this.lastLoadedBGrpBox.Controls.Add(this.loadBButton);
            this.lastLoadedBGrpBox.Controls.Add(this.saveBButton);
            this.lastLoadedBGrpBox.Location = new System.Drawing.Point(14, 486);
            this.lastLoadedBGrpBox.Name = "lastLoadedBGrpBox";
            this.lastLoadedBGrpBox.Size = new System.Drawing.Size(383, 61);
            this.lastLoadedBGrpBox.TabIndex = 41;
            this.lastLoadedBGrpBox.TabStop = false;
            this.lastLoadedBGrpBox.Text = "Last Loaded Kit Name";
            // 
            // kitNameBTextBox
            // 
            this.kitNameBTextBox.Location = new System.Drawing.Point(6, 25);
            this.kitNameBTextBox.MaxLength = 64;
            this.kitNameBTextBox.Name = "kitNameBTextBox";
            this.kitNameBTextBox.Size = new System.Drawing.Size(165, 20);
            this.kitNameBTextBox.TabIndex = 21;
            // 
            // loadBButton
            // 
            this.loadBButton.Location = new System.Drawing.Point(277, 15);
            this.loadBButton.Name = "loadBButton";
            this.loadBButton.Size = new System.Drawing.Size(90, 35);
            this.loadBButton.TabIndex = 7;
            this.loadBButton.Text = "Load Kit";
            this.loadBButton.UseVisualStyleBackColor = true;
            this.loadBButton.Click += new System.EventHandler(this.loadCalButton_Click);
            // 
            // saveBButton
            // 
            this.saveBButton.Location = new System.Drawing.Point(181, 15);
            this.saveBButton.Name = "saveBButton";
            this.saveBButton.Size = new System.Drawing.Size(90, 35);
            this.saveBButton.TabIndex = 8;
            this.saveBButton.Text = "Save Kit";
            this.saveBButton.UseVisualStyleBackColor = true;
            this.saveBButton.Click += new System.EventHandler(this.saveCalButton_Click);
            // 
            // restoreDefaultBBtn
            // 
            this.restoreDefaultBBtn.Location = new System.Drawing.Point(450, 503);
            this.restoreDefaultBBtn.Name = "restoreDefaultBBtn";
            this.restoreDefaultBBtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultBBtn.TabIndex = 40;
            this.restoreDefaultBBtn.Text = "Restore Defaults";
            this.restoreDefaultBBtn.UseVisualStyleBackColor = true;
            this.restoreDefaultBBtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // lineRepresentationGrpBox
            // 
            this.lineRepresentationGrpBox.Controls.Add(this.EffectiveLengthNoteCalB);
            this.lineRepresentationGrpBox.Controls.Add(this.phyLengthBRadioButton);
            this.lineRepresentationGrpBox.Controls.Add(this.delayBRadioButton);
            this.lineRepresentationGrpBox.Controls.Add(this.lengthBRadioButton);
            this.lineRepresentationGrpBox.Location = new System.Drawing.Point(14, 57);
            this.lineRepresentationGrpBox.Name = "lineRepresentationGrpBox";
            this.lineRepresentationGrpBox.Size = new System.Drawing.Size(657, 49);
            this.lineRepresentationGrpBox.TabIndex = 39;
            this.lineRepresentationGrpBox.TabStop = false;
            this.lineRepresentationGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalB
            // 
            this.EffectiveLengthNoteCalB.AutoSize = true;
            this.EffectiveLengthNoteCalB.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNoteCalB.Location = new System.Drawing.Point(14, 32);
            this.EffectiveLengthNoteCalB.Name = "EffectiveLengthNoteCalB";
            this.EffectiveLengthNoteCalB.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNoteCalB.TabIndex = 7;
            this.EffectiveLengthNoteCalB.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNoteCalB.Visible = false;
            // 
            // phyLengthBRadioButton
            // 
            this.phyLengthBRadioButton.AutoSize = true;
            this.phyLengthBRadioButton.Location = new System.Drawing.Point(421, 17);
            this.phyLengthBRadioButton.Name = "phyLengthBRadioButton";
            this.phyLengthBRadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthBRadioButton.TabIndex = 5;
            this.phyLengthBRadioButton.Text = "Physical Length";
            this.phyLengthBRadioButton.UseVisualStyleBackColor = true;
            this.phyLengthBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // delayBRadioButton
            // 
            this.delayBRadioButton.AutoSize = true;
            this.delayBRadioButton.Location = new System.Drawing.Point(265, 17);
            this.delayBRadioButton.Name = "delayBRadioButton";
            this.delayBRadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayBRadioButton.TabIndex = 4;
            this.delayBRadioButton.Text = "Delay";
            this.delayBRadioButton.UseVisualStyleBackColor = true;
            this.delayBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthBRadioButton
            // 
            this.lengthBRadioButton.AutoSize = true;
            this.lengthBRadioButton.Checked = true;
            this.lengthBRadioButton.Location = new System.Drawing.Point(17, 17);
            this.lengthBRadioButton.Name = "lengthBRadioButton";
            this.lengthBRadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthBRadioButton.TabIndex = 3;
            this.lengthBRadioButton.TabStop = true;
            this.lengthBRadioButton.Text = "Effective Length";
            this.lengthBRadioButton.UseVisualStyleBackColor = true;
            this.lengthBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // trlBandDefTableControlCalB
            // 
            this.trlBandDefTableControlCalB.Location = new System.Drawing.Point(11, 108);
            this.trlBandDefTableControlCalB.MicrostripKitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.TEN_MIL;
            this.trlBandDefTableControlCalB.Name = "trlBandDefTableControlCalB";
            this.trlBandDefTableControlCalB.SelectedPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.ONETWO;
            this.trlBandDefTableControlCalB.Size = new System.Drawing.Size(666, 318);
            this.trlBandDefTableControlCalB.TabIndex = 38;
            // 
            // reflectionComponentGrpBoxCalB
            // 
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.passivityCheckBoxCalB);
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.shortLikePanelCalB);
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.openLikePanelCalB);
            this.reflectionComponentGrpBoxCalB.Location = new System.Drawing.Point(14, 428);
            this.reflectionComponentGrpBoxCalB.Name = "reflectionComponentGrpBoxCalB";
            this.reflectionComponentGrpBoxCalB.Size = new System.Drawing.Size(657, 53);
            this.reflectionComponentGrpBoxCalB.TabIndex = 37;
            this.reflectionComponentGrpBoxCalB.TabStop = false;
            this.reflectionComponentGrpBoxCalB.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of " +
    "first line)";
            // 
            // passivityCheckBoxCalB
            // 
            this.passivityCheckBoxCalB.AutoSize = true;
            this.passivityCheckBoxCalB.Location = new System.Drawing.Point(10, 24);
            this.passivityCheckBoxCalB.Name = "passivityCheckBoxCalB";
            this.passivityCheckBoxCalB.Size = new System.Drawing.Size(113, 17);
            this.passivityCheckBoxCalB.TabIndex = 48;
            this.passivityCheckBoxCalB.Text = "Enforced Passivity";
            this.passivityCheckBoxCalB.UseVisualStyleBackColor = true;
            // 
            // shortLikePanelCalB
            // 
            this.shortLikePanelCalB.Controls.Add(this.shortOffsetLengthCalBPE);
            this.shortLikePanelCalB.Controls.Add(this.shortOffsetLengthLabelCalB);
            this.shortLikePanelCalB.Location = new System.Drawing.Point(389, 15);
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
            this.openLikePanelCalB.Location = new System.Drawing.Point(130, 15);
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
            // selectPortCalBGrpBox
            // 
            this.selectPortCalBGrpBox.Controls.Add(this.twoThreeCalB);
            this.selectPortCalBGrpBox.Controls.Add(this.oneFourCalB);
            this.selectPortCalBGrpBox.Controls.Add(this.twoFourCalB);
            this.selectPortCalBGrpBox.Controls.Add(this.oneThreeCalB);
            this.selectPortCalBGrpBox.Enabled = false;
            this.selectPortCalBGrpBox.Location = new System.Drawing.Point(14, 14);
            this.selectPortCalBGrpBox.Name = "selectPortCalBGrpBox";
            this.selectPortCalBGrpBox.Size = new System.Drawing.Size(657, 37);
            this.selectPortCalBGrpBox.TabIndex = 35;
            this.selectPortCalBGrpBox.TabStop = false;
            this.selectPortCalBGrpBox.Text = "Cal B Ports";
            // 
            // twoThreeCalB
            // 
            this.twoThreeCalB.AutoSize = true;
            this.twoThreeCalB.Location = new System.Drawing.Point(265, 14);
            this.twoThreeCalB.Name = "twoThreeCalB";
            this.twoThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalB.TabIndex = 11;
            this.twoThreeCalB.Text = "2,3";
            this.twoThreeCalB.UseVisualStyleBackColor = true;
            // 
            // oneFourCalB
            // 
            this.oneFourCalB.AutoSize = true;
            this.oneFourCalB.Location = new System.Drawing.Point(128, 14);
            this.oneFourCalB.Name = "oneFourCalB";
            this.oneFourCalB.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalB.TabIndex = 10;
            this.oneFourCalB.Text = "1,4";
            this.oneFourCalB.UseVisualStyleBackColor = true;
            // 
            // twoFourCalB
            // 
            this.twoFourCalB.AutoSize = true;
            this.twoFourCalB.Checked = true;
            this.twoFourCalB.Location = new System.Drawing.Point(421, 14);
            this.twoFourCalB.Name = "twoFourCalB";
            this.twoFourCalB.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalB.TabIndex = 9;
            this.twoFourCalB.TabStop = true;
            this.twoFourCalB.Text = "2,4";
            this.twoFourCalB.UseVisualStyleBackColor = true;
            // 
            // oneThreeCalB
            // 
            this.oneThreeCalB.AutoSize = true;
            this.oneThreeCalB.Location = new System.Drawing.Point(10, 14);
            this.oneThreeCalB.Name = "oneThreeCalB";
            this.oneThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalB.TabIndex = 8;
            this.oneThreeCalB.Text = "1,3";
            this.oneThreeCalB.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(381, 625);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 35);
            this.cancelButton.TabIndex = 28;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(284, 625);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 35);
            this.okButton.TabIndex = 27;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 6;
            this.dielectricPE.Location = new System.Drawing.Point(325, 9);
            this.dielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.dielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(89, 20);
            this.dielectricPE.TabIndex = 112;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(271, 11);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 113;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // microtripKitLabel
            // 
            this.microtripKitLabel.AutoSize = true;
            this.microtripKitLabel.Location = new System.Drawing.Point(3, 7);
            this.microtripKitLabel.Name = "microtripKitLabel";
            this.microtripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microtripKitLabel.TabIndex = 114;
            this.microtripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(205, 2);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 116;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // microstripKitSel
            // 
            this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripKitSel.FormattingEnabled = true;
            this.microstripKitSel.Items.AddRange(new object[] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.microstripKitSel.Location = new System.Drawing.Point(76, 3);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 115;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.MicrostripKitSel_SelectedIndexChanged);
            // 
            // waveguideCutoffFreqPE
            // 
            this.waveguideCutoffFreqPE.DecimalPlaces = 9;
            this.waveguideCutoffFreqPE.Location = new System.Drawing.Point(142, 5);
            this.waveguideCutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.waveguideCutoffFreqPE.Name = "waveguideCutoffFreqPE";
            this.waveguideCutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.waveguideCutoffFreqPE.TabIndex = 114;
            // 
            // waveguideCutoffFrequencyLabel
            // 
            this.waveguideCutoffFrequencyLabel.AutoSize = true;
            this.waveguideCutoffFrequencyLabel.Location = new System.Drawing.Point(14, 7);
            this.waveguideCutoffFrequencyLabel.Name = "waveguideCutoffFrequencyLabel";
            this.waveguideCutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.waveguideCutoffFrequencyLabel.TabIndex = 113;
            this.waveguideCutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // microstripAndWaveguidePanel
            // 
            this.microstripAndWaveguidePanel.Controls.Add(this.waveguideCutoffFreqPE);
            this.microstripAndWaveguidePanel.Controls.Add(this.microstripInfoButton);
            this.microstripAndWaveguidePanel.Controls.Add(this.microtripKitLabel);
            this.microstripAndWaveguidePanel.Controls.Add(this.waveguideCutoffFrequencyLabel);
            this.microstripAndWaveguidePanel.Controls.Add(this.microstripKitSel);
            this.microstripAndWaveguidePanel.Location = new System.Drawing.Point(430, 4);
            this.microstripAndWaveguidePanel.Name = "microstripAndWaveguidePanel";
            this.microstripAndWaveguidePanel.Size = new System.Drawing.Size(292, 27);
            this.microstripAndWaveguidePanel.TabIndex = 117;
            // 
            // TwoPortWFourPortTRLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 695);
            this.Name = "TwoPortWFourPortTRLDlg";
            this.Text = "Two Port Cal Setup(LRL/M,Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.tabCtrllor.ResumeLayout(false);
            this.calATab.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.lastLoadedAGrpBox.ResumeLayout(false);
            this.lastLoadedAGrpBox.PerformLayout();
            this.reflectionComponentGrpBoxCalA.ResumeLayout(false);
            this.reflectionComponentGrpBoxCalA.PerformLayout();
            this.shortLikePanelCalA.ResumeLayout(false);
            this.shortLikePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            this.openLikePanelCalA.ResumeLayout(false);
            this.openLikePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            this.selectPortCalAGrpBox.ResumeLayout(false);
            this.selectPortCalAGrpBox.PerformLayout();
            this.calBTab.ResumeLayout(false);
            this.calBCheckBoxPanel.ResumeLayout(false);
            this.calBCheckBoxPanel.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            this.lastLoadedBGrpBox.ResumeLayout(false);
            this.lastLoadedBGrpBox.PerformLayout();
            this.lineRepresentationGrpBox.ResumeLayout(false);
            this.lineRepresentationGrpBox.PerformLayout();
            this.reflectionComponentGrpBoxCalB.ResumeLayout(false);
            this.reflectionComponentGrpBoxCalB.PerformLayout();
            this.shortLikePanelCalB.ResumeLayout(false);
            this.shortLikePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            this.openLikePanelCalB.ResumeLayout(false);
            this.openLikePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            this.selectPortCalBGrpBox.ResumeLayout(false);
            this.selectPortCalBGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveguideCutoffFreqPE)).EndInit();
            this.microstripAndWaveguidePanel.ResumeLayout(false);
            this.microstripAndWaveguidePanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Every assignment, including one that repeats the current id, rebuilds the kit combo
        /// through UpdateMicrostripConnectorInfo so the shown kit name matches the id.
        /// </summary>
        public PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId
        {
            get { return microstripKitId; }
            set
            {
                microstripKitId = value;
                UpdateMicrostripConnectorInfo();
            }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Acts only when the value differs; UpdateCalAPort then checks radio buttons, and their
        /// CheckedChanged handler sets the Cal B port and syncs both band tables.
        /// </summary>
        protected TransmissionPort CalAPort
        {
            get { return calAPort; }
            set
            {
                if (!value.Equals(this.calAPort))
                {
                    this.calAPort = value;
                    UpdateCalAPort(value);
                }
            }
        }
        /// <summary>
        /// Plain field access: setting this does not move the Cal B radio buttons or the band
        /// tables.
        /// </summary>
        protected TransmissionPort CalBPort
        {
            get { return calBPort; }
            set { calBPort = value; }
        }
        /// <summary>
        /// Checks the Cal A radio for the pair and the Cal B radio for the two remaining ports, for
        /// example ONEFOUR checks 1,4 on Cal A and 2,3 on Cal B. Any other value, such as ONETWO,
        /// leaves the radios as they are.
        /// </summary>
        private void UpdateCalAPort(TransmissionPort p)
        {
            switch (p)
            {
                case TransmissionPort.ONETHREE:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    break;
                case TransmissionPort.ONEFOUR:
                    oneFourCalA.Checked = true;
                    twoThreeCalB.Checked = true;
                    break;
                case TransmissionPort.TWOTHREE:
                    twoThreeCalA.Checked = true;
                    oneFourCalB.Checked = true;
                    break;
                case TransmissionPort.TWOFOUR:
                    twoFourCalA.Checked = true;
                    oneThreeCalB.Checked = true;
                    break;
            }
        }

        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }
        /// <summary>
        /// Read through MTCalibrator on every access, so it always reflects the calibrator's
        /// current TRX object rather than a cached one.
        /// </summary>
        private PostProcessing.Calibration.ITRXCal TRXParams
        {
            get { return MTCalibrator.TRXParams; }
        }

        /// <summary>
        /// Shared helper that the middle-tier event handlers use to push reference impedance,
        /// offset lengths and passivity into this form's controls.
        /// </summary>
        private readonly HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions commonFunctions;
        /// <summary>
        /// True only while SubscribeEvents runs. During that window UpdateThisFormbyCal loads the
        /// Cal B checkbox from the middle tier, and SetDielectricValuebyMicrostripKitSelection
        /// leaves the dielectric alone so a kit selection made while loading does not overwrite the
        /// stored dielectric.
        /// </summary>
        protected bool isInitialization;

        /// <summary>
        /// The three microstrip controls sit in the same panel as the waveguide controls; the line
        /// type decides which set is shown.
        /// </summary>
        private void DisplayMicrostripItems(bool isVisible)
        {
            this.microtripKitLabel.Visible = isVisible;
            this.microstripKitSel.Visible = isVisible;
            this.microstripInfoButton.Visible = isVisible;
        }
        private void DisplayWaveguideItems(bool isVisible)
        {
            this.waveguideCutoffFrequencyLabel.Visible = isVisible;
            this.waveguideCutoffFreqPE.Visible = isVisible;
        }
        #region user defined constructor
        /// <summary>
        /// This constructor has all the definition that is needed to construct this object.
        /// </summary>

        public TwoPortWFourPortTRLDlg()
        {
            // Must run first, because every following line touches controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            // Replaces the designer's "Ohms" caption with the omega symbol from Terminator.
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";

            // Each cal's band table is limited to five bands.
            this.trlBandDefTableControlCalA.SetMaxBandCount(5);
            this.trlBandDefTableControlCalB.SetMaxBandCount(5);

            EffectiveLengthNoteCalA.Visible = false;
            EffectiveLengthNoteCalB.Visible = false;

            // Gives the tables the initial 1-3 and 2-4 pairs; UpdatePortSelection later replaces
            // them with the ports stored in the middle tier.
            trlBandDefTableControlCalA.SelectedPort = CalAPort;
            trlBandDefTableControlCalB.SelectedPort = CalBPort;

            commonFunctions = new HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions();

            // Overrides the designer captions so both reflection groups also state that the offset
            // is based on physical length.
            this.reflectionComponentGrpBoxCalA.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line and is based on physical length.)";
            this.reflectionComponentGrpBoxCalB.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line and is based on physical length.)";
        }
        #endregion
        protected bool ValidatePortSelection()
        {
            bool retVal = true;
            return retVal;
        }
        /// <summary>
        /// Rejects a Cal A pair of 1-2 or 3-4; any other stored pair passes.
        /// </summary>
        protected bool ValidateAppropriatePortSelection()
        {
            bool retVal = true;
            if (CalAPort == TransmissionPort.ONETWO || CalAPort == TransmissionPort.THREEFOUR)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Pushes the current port fields into both band tables so each table labels and configures
        /// itself for its own pair.
        /// </summary>
        private void UpdateMatchPortSelection()
        {
            this.trlBandDefTableControlCalA.SelectedPort = this.CalAPort;
            this.trlBandDefTableControlCalB.SelectedPort = this.CalBPort;
        }
        /// <summary>
        /// Sends only the Cal A port and whether Cal B is used; the Cal B port is not written here.
        /// </summary>
        private void UpdateMTPortSelection()
        {
            ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)MTCalibrator.TRXParams.LRXSubSetCollections).SetCalAPort((this.CalAPort));
            if (this.calBCheckBox.Checked)
                ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)MTCalibrator.TRXParams.LRXSubSetCollections).SetCalBIsUsed(true);
            else
                ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)MTCalibrator.TRXParams.LRXSubSetCollections).SetCalBIsUsed(false);
        }
        /// <summary>
        /// Maps a selection index to a reflection type: 0 gives OPENLIKE, 1 gives LEAVETHRU, 2
        /// gives SHORTLIKE, and any other index falls back to LEAVETHRU.
        /// </summary>
        protected MTEnum.LRXReflectionTypeUse GetAppropriateReflectionTypeToUse(int index)
        {
            MTEnum.LRXReflectionTypeUse retVal = MTEnum.LRXReflectionTypeUse.LEAVETHRU;
            switch (index)
            {
                case 0:
                    retVal = MTEnum.LRXReflectionTypeUse.OPENLIKE;
                    break;
                case 1:
                    retVal = MTEnum.LRXReflectionTypeUse.LEAVETHRU;
                    break;
                case 2:
                    retVal = MTEnum.LRXReflectionTypeUse.SHORTLIKE;
                    break;
                default:
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// When saving a kit only the requested cal is written. On OK, Cal A is always written and
        /// Cal B only while its checkbox is ticked, so an unticked Cal B keeps its previous
        /// middle-tier values. Errors rethrown by UpdateTRXParamsbyCal are logged and swallowed
        /// here, and SendCommit is set whether or not the write succeeded.
        /// </summary>
        protected void UpdateTRXParams(bool isSave, CalNum calNum)
        {
            try
            {
                if (isSave)
                {
                    this.UpdateTRXParamsbyCal(calNum);
                }
                else
                {
                    this.UpdateTRXParamsbyCal(CalNum.CALA);
                    if (calBCheckBox.Checked)
                    {
                        this.UpdateTRXParamsbyCal(CalNum.CALB);
                    }
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortWFourPortTRLDlg params: " + e.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        /// <summary>
        /// The sub-set's line representation is set before the band table writes its line values,
        /// so the table's UpdateMTVariables gets the same representation and the current dielectric
        /// and both sides agree on what the numbers mean. Any failure is logged and rethrown so the
        /// caller's handler sees it.
        /// </summary>
        protected void UpdateTRXParamsbyCal(CalNum calNum)
        {
            try
            {
                PostProcessing.Calibration.ITRXSubSet trxSubSet = ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)(TRXParams.LRXSubSetCollections))[(calNum)];
                trxSubSet.LineRepresentation = lineRepresentation[calNum];

                this.UpdateNonBandRelatedParamsbyCal(trxSubSet, calNum);

                this.GetTRLBandDefTableControlbyCalNum(calNum).UpdateMTVariables(lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortWFourPortTRLDlg params: " + e.Message);
                throw;
            }
        }
        /// <summary>
        /// The offset controls show millimetres while the middle tier stores metres, so a 2.5 entry
        /// becomes 0.0025. An offset is written only while its control is visible; a hidden one
        /// leaves the stored value. A cal number other than A or B throws ArgumentException.
        /// </summary>
        private void UpdateNonBandRelatedParamsbyCal(PostProcessing.Calibration.ITRXSubSet trxSubSet, CalNum calNum)
        {
            switch (calNum)
            {
                case CalNum.CALA:
                    if (this.shortOffsetLengthCalAPE.Visible)
                        trxSubSet.ReflectComponent.ShortLike.OffsetLength = (Convert.ToDouble(this.shortOffsetLengthCalAPE.Value) / 1000);
                    if (this.openOffsetLengthCalAPE.Visible)
                        trxSubSet.ReflectComponent.OpenLike.OffsetLength = (Convert.ToDouble(this.openOffsetLengthCalAPE.Value) / 1000);
                    trxSubSet.ReflectComponent.EnforcedPassivity = this.passivityCheckBoxCalA.Checked;
                    break;
                case CalNum.CALB:
                    if (this.shortOffsetLengthCalBPE.Visible)
                        trxSubSet.ReflectComponent.ShortLike.OffsetLength = (Convert.ToDouble(this.shortOffsetLengthCalBPE.Value) / 1000);
                    if (this.openOffsetLengthCalBPE.Visible)
                        trxSubSet.ReflectComponent.OpenLike.OffsetLength = (Convert.ToDouble(this.openOffsetLengthCalBPE.Value) / 1000);
                    trxSubSet.ReflectComponent.EnforcedPassivity = this.passivityCheckBoxCalB.Checked;
                    break;
                default:
                    throw new System.ArgumentException("Incorrect argument passed to method: updateNonBandRelatedParamsbyCal in TwoPortWFourPortTRLDlg");
            }
        }

        /// <summary>
        /// Order: reference impedance and dielectric first, then the per-cal TRX values, then the
        /// port selection, then the line-type specific values. The waveguide cutoff is entered in
        /// GHz and stored in Hz, so 6.5 becomes 6.5e9. Exceptions are logged but not rethrown, so
        /// ValidateAndUpdateMT still closes the dialog after a failed write.
        /// </summary>
        protected void UpdateMTVariables(bool isSave, CalNum calNum)
        {
            try
            {
                UpdateMTSubstrateParams();
                UpdateTRXParams(isSave, calNum);
                UpdateMTPortSelection();

                // Microstrip and coax (or no line type) write the dielectric again after
                // UpdateMTSubstrateParams; any other line type reaches the else branch and writes
                // only the waveguide cutoff.
                if (LineType == LineType.MICROSTRIP)
                {
                    CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(this.dielectricPE.Value);
                    MTCalibrator.MicrostripKitId = MicrostripKitId;
                }
                else if (LineType == LineType.COAX || LineType == LineType.NONE)
                    CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(this.dielectricPE.Value));
                else
                {
                    this.MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(this.waveguideCutoffFreqPE.Value) * 1e9;
                }

            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating response params in TwoPortWFourPortTRLDlg: " + e.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// For waveguide nothing except the reference impedance is written here; UpdateMTVariables
        /// handles the cutoff.
        /// </summary>
        protected void UpdateMTSubstrateParams()
        {
            MTCalibrator.RefImpedance = Convert.ToDouble(this.refImpedancePE.Value);
            if (LineType == LineType.MICROSTRIP)
                this.CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(this.dielectricPE.Value);
            else if (LineType == LineType.COAX || LineType == LineType.NONE)
                this.CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(this.dielectricPE.Value));
        }

        /// <summary>
        /// Only the first failing check is reported, and each failure shows its own modal message.
        /// </summary>
        protected bool ValidateEntries()
        {
            bool retVal = true;
            if (!ValidatePortSelection())
            {
                retVal = false;
                MessageBox.Show(this, "# of ports selected for Cal A does not equal to two.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (!ValidateAppropriatePortSelection())
            {
                retVal = false;
                MessageBox.Show(this, "1-2 and 3-4 combos are not allowed.  Please select a different port pair.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return retVal;
        }

        /// <summary>
        /// The Cal A table is always checked. The Cal B table is checked only while Cal B is
        /// ticked, and because &amp;&amp; short-circuits it is not checked at all once Cal A fails.
        /// </summary>
        private bool ValidateLineLength()
        {
            return (this.trlBandDefTableControlCalA.ValidateTableEntries()
                && (!calBCheckBox.Checked || (calBCheckBox.Checked && this.trlBandDefTableControlCalB.ValidateTableEntries()))
                );
        }
        /// <summary>
        /// Returns false and writes nothing if either validation fails. On success it writes to the
        /// middle tier and closes the form unless a kit save asked for it, in which case the dialog
        /// stays open for the file prompt. It still returns true when UpdateMTVariables logged an
        /// internal error.
        /// </summary>
        private bool ValidateAndUpdateMT(bool isSave = false, CalNum calNum = CalNum.CALA)
        {
            bool retVal = true;
            if (ValidateEntries())
            {
                if (ValidateLineLength())
                {
                    UpdateMTVariables(isSave, calNum);
                    if (!isSave)
                        Close();
                }
                else
                {
                    retVal = false;
                }
            }
            else
                retVal = false;

            return retVal;
        }
        private void applyButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The cal argument matters only for saves; with isSave false both cals are written
                // according to the Cal B checkbox.
                this.ValidateAndUpdateMT(false, CalNum.CALA);
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog("Error in applyButton_Click method in TwoPortWFourPortTRLDlg: " + exception.Message);
                MessageBox.Show(this, "Error Occured: " + exception.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Within a group both the radio being cleared and the one being checked raise
        /// CheckedChanged, so each case acts only for the radio that is now checked. It writes the
        /// fields rather than the CalAPort property, which keeps UpdateCalAPort from checking the
        /// same radios again. The band tables are re-synced on both events.
        /// </summary>
        private void CalAPortPair_CheckedChanged(object sender, EventArgs e)
        {
            switch (((RadioButton)sender).Name)
            {
                case "oneThreeCalA":
                    if (this.oneThreeCalA.Checked)
                    {
                        twoFourCalB.Checked = true;
                        this.calAPort = TransmissionPort.ONETHREE;
                        this.calBPort = TransmissionPort.TWOFOUR;
                    }
                    break;
                case "oneFourCalA":
                    if (this.oneFourCalA.Checked)
                    {
                        twoThreeCalB.Checked = true;
                        this.calAPort = TransmissionPort.ONEFOUR;
                        this.calBPort = TransmissionPort.TWOTHREE;
                    }
                    break;
                case "twoThreeCalA":
                    if (this.twoThreeCalA.Checked)
                    {
                        oneFourCalB.Checked = true;
                        this.calAPort = TransmissionPort.TWOTHREE;
                        this.calBPort = TransmissionPort.ONEFOUR;
                    }
                    break;
                case "twoFourCalA":
                    if (this.twoFourCalA.Checked)
                    {
                        oneThreeCalB.Checked = true;
                        this.calAPort = TransmissionPort.TWOFOUR;
                        this.calBPort = TransmissionPort.ONETHREE;
                    }
                    break;
            }
            UpdateMatchPortSelection();
        }

        // this method is called by the GUIMainForm object.
        // It calls method to subscribe to all necessary events in this form and all its subform.
        protected override void SubscribeEvents(bool subscribe)
        {
            // Kept true for the whole subscribe or unsubscribe pass so the form refresh below runs
            // in initialization mode.
            isInitialization = true;
            base.SubscribeEvents(subscribe);
            // The collection is fetched once and used for every attach or detach in this pass.
            PostProcessing.Calibration.ILRXSubSetCollection v = MTCalibrator.TRXParams.LRXSubSetCollections;
            if (subscribe)
            {
                MTCalibrator.RefImpedanceEvent += new EventHandler(MTCalibrator_RefImpedanceEvent);
                // The loop steps through the enum from CALA to CALB, so it covers both cals only
                // while they are declared in that order.
                for (CalNum calNum = CalNum.CALA; calNum <= CalNum.CALB; calNum++)
                {
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].LineRepresentationChangedEvent += new EventHandler<TwoParamEventArgs<MTEnum.LRXLineRepresentation, CalNum>>(TRLSubSet_LineRepresentationChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectionTypeToUseChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.BandNum, CalNum>>(TRLSubSet_ReflectionTypeToUseChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectComponent.OpenLike.OffsetLengthChangedEvent += new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_OpenOffsetLengthChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectComponent.ShortLike.OffsetLengthChangedEvent += new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_ShortOffsetLengthChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectComponent.EnforcedPassivityChangedEvent += new EventHandler<TwoParamEventArgs<bool, CalNum>>(TRLSubSet_EnforcedPassivityChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].NumBandChangedEvent += new EventHandler<TwoParamEventArgs<short, CalNum>>(TRLSubSet_NumBandChangedEvent);

                    // Visits each line device from LINE1 while its integer value stays below 10,
                    // attaching the line length and device type handlers to each one.
                    for (LRXDevicesNum lineModelNum = LRXDevicesNum.LINE1; (int)lineModelNum < 10; lineModelNum++)
                    {
                        ((PostProcessing.Calibration.ILineReflectCalLineModel)((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].LRXDevice[lineModelNum].LineModel).LineLengthChangedEvent += new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(TRLSubSet_LineLengthChangedEvent);
                        ((PostProcessing.Calibration.ILineReflectCalDevice)((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].LRXDevice[lineModelNum]).DeviceTypeChangedEvent += new EventHandler<ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>>(TRLSubSet_DeviceTypeChangedEvent);
                    }
                    for (LRXBreakPointBand bpNum = LRXBreakPointBand.BP1; bpNum <= LRXBreakPointBand.BP4; bpNum++)
                    {
                        GetAppropTRXSubSet(calNum).BreakPointFreqChangedEvent += new EventHandler<ThreeParamEventArgs<LRXBreakPointBand, double, CalNum>>(TRLSubSet_BreakPointFreqChangedEvent);
                    }
                }

                // Runs after the handlers are attached and while isInitialization is true, so the
                // Cal B checkbox is loaded from the middle tier's IsUsed flag.
                UpdateThisForm();
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent +=new ValueChangedEventHandler(TwoPortWFourPortCoaxialDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent +=new ValueChangedEventHandler(TwoPortWFourPortCoaxialDlg_ValueChangedEvent);
                // The tables raise this when they need the dielectric, kit or cutoff values that
                // live outside the tabs.
                trlBandDefTableControlCalA.UpdateLineSpecificParams += new EventHandler(TrlBandDefTableControl_UpdateLineSpecificParams);
                trlBandDefTableControlCalB.UpdateLineSpecificParams += new EventHandler(TrlBandDefTableControl_UpdateLineSpecificParams);

                // Attached only for microstrip; the detach below checks LineType again, so it
                // detaches only if the line type is still microstrip at that point.
                if (LineType == LineType.MICROSTRIP)
                    ((UserDefineMicrostripDlg)(DialogCollections["UserDefineMcrstrpDialog"])).ValueChangedEvent += new ValueChangedEventHandler(TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                // A new delegate can remove an existing one because delegates compare equal by
                // target and method.
                this.trlBandDefTableControlCalA.UpdateLineSpecificParams -= new EventHandler(TrlBandDefTableControl_UpdateLineSpecificParams);
                this.trlBandDefTableControlCalB.UpdateLineSpecificParams -= new EventHandler(TrlBandDefTableControl_UpdateLineSpecificParams);
                MTCalibrator.RefImpedanceEvent -= new EventHandler(MTCalibrator_RefImpedanceEvent);
                for (CalNum calNum = CalNum.CALA; calNum <= CalNum.CALB; calNum++)
                {
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].LineRepresentationChangedEvent -= new EventHandler<TwoParamEventArgs<MTEnum.LRXLineRepresentation, CalNum>>(TRLSubSet_LineRepresentationChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectionTypeToUseChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.BandNum, CalNum>>(TRLSubSet_ReflectionTypeToUseChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectComponent.OpenLike.OffsetLengthChangedEvent -= new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_OpenOffsetLengthChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectComponent.ShortLike.OffsetLengthChangedEvent -= new EventHandler<TwoParamEventArgs<double, CalNum>>(TRLSubSet_ShortOffsetLengthChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].ReflectComponent.EnforcedPassivityChangedEvent -= new EventHandler<TwoParamEventArgs<bool, CalNum>>(TRLSubSet_EnforcedPassivityChangedEvent);
                    ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].NumBandChangedEvent -= new EventHandler<TwoParamEventArgs<short, CalNum>>(TRLSubSet_NumBandChangedEvent);

                    for (LRXDevicesNum lineModelNum = LRXDevicesNum.LINE1; (int)lineModelNum < 10; lineModelNum++)
                    {
                        ((PostProcessing.Calibration.ILineReflectCalLineModel)((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].LRXDevice[lineModelNum].LineModel).LineLengthChangedEvent -= new EventHandler<ThreeParamEventArgs<double, LRXDevicesNum, CalNum>>(TRLSubSet_LineLengthChangedEvent);
                        ((PostProcessing.Calibration.ILineReflectCalDevice)((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)v)[(calNum)].LRXDevice[lineModelNum]).DeviceTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>>(TRLSubSet_DeviceTypeChangedEvent);
                    }
                    for (LRXBreakPointBand bpNum = LRXBreakPointBand.BP1; bpNum <= LRXBreakPointBand.BP4; bpNum++)
                    {
                        GetAppropTRXSubSet(calNum).BreakPointFreqChangedEvent -= new EventHandler<ThreeParamEventArgs<LRXBreakPointBand, double, CalNum>>(TRLSubSet_BreakPointFreqChangedEvent);
                    }
                }
                if (LineType == LineType.MICROSTRIP)
                    ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent);
            }
            // Cleared even on unsubscribe, so later user actions behave as normal edits.
            isInitialization = false;
        }
        /// <summary>
        /// A change in the user-defined microstrip dialog may change kit entries, so the kit list
        /// is rebuilt.
        /// </summary>
        private void TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            this.UpdateMicrostripConnectorInfo();
        }
        /// <summary>
        /// Supplies the microstrip kit names, converts between kit ids and combo entries, and gives
        /// the index where user-defined kits start.
        /// </summary>
        protected ConnectorList Connector = new ConnectorList();
        /// <summary>
        /// Rebuilds the combo from Connector and then sets its Text. In a drop-down list this
        /// selects the matching entry, which can raise SelectedIndexChanged and, outside
        /// initialization, reset the dielectric from that kit.
        /// </summary>
        private void UpdateMicrostripConnectorInfo()
        {
            this.microstripKitSel.Items.Clear();
            // Connector gets the current calibrator before it is asked for the kit list.
            Connector.MTCalibrator = this.MTCalibrator;
            this.microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            this.microstripKitSel.Text = Connector.EncodeMicrostripKit(this.MicrostripKitId);
        }
        /// <summary>
        /// The target table is chosen by the selected tab, not by sender, so the values go to
        /// whichever cal is on screen. The dielectric is always passed; the kit id is passed only
        /// for microstrip and the cutoff in GHz only for waveguide.
        /// </summary>
        protected void TrlBandDefTableControl_UpdateLineSpecificParams(object sender, EventArgs e)
        {
            CalNum calNum = (tabCtrllor.SelectedIndex == 0) ? CalNum.CALA : CalNum.CALB;
            this.GetTRLBandDefTableControlbyCalNum(calNum).Dielectric = this.dielectricPE.Value;
            if (LineType == LineType.MICROSTRIP)
                this.GetTRLBandDefTableControlbyCalNum(calNum).MicrostripKitId = this.MicrostripKitId;
            else if (LineType == LineType.WAVEGUIDE)
                this.GetTRLBandDefTableControlbyCalNum(calNum).CutoffFreqWG = this.waveguideCutoffFreqPE.Value;
        }
        private void TwoPortWFourPortCoaxialDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
        }
        private PostProcessing.Calibration.ILRXSubSetCollection TRXParamsColl
        {
            get
            {
                return this.MTCalibrator.TRXParams.LRXSubSetCollections;
            }
        }
        /// <summary>
        /// Casts the collection to its line-reflect form and indexes it by cal number; the sub-set
        /// handlers are attached to and removed from this object.
        /// </summary>
        private PostProcessing.Calibration.ITRXSubSet GetAppropTRXSubSet(MTEnum.CalNum type)
        {
            return ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)TRXParamsColl)[(type)];
        }
        /// <summary>
        /// Port selection is loaded first so the band tables have their pairs before their contents
        /// are reloaded. Both cals are then refreshed, Cal B even when unticked, so its tab always
        /// shows the stored values.
        /// </summary>
        protected void UpdateThisForm()
        {
            UpdatePortSelection();

            // The title's suffix comes from NameOfDialog in the base dialog.
            this.Text = "Two Port Cal Setup" + NameOfDialog();
            //cal independent UI
            UpdateNonCalSpecificParams();
            EffectiveLengthNoteCalA.Visible = false;
            EffectiveLengthNoteCalB.Visible = false;

            if (LineType == LineType.MICROSTRIP)
            {
                DisplayMicrostripItems(true);
                DisplayWaveguideItems(false);
                UpdateEffectiveLengthNote();
                // Assigning the property rebuilds the kit combo with the calibrator's current kit.
                this.MicrostripKitId = MTCalibrator.MicrostripKitId;
            }
            else if (LineType == LineType.WAVEGUIDE)
            {
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(true);
                UpdateEffectiveLengthNote();
                // The middle tier stores the cutoff in Hz and the control shows GHz, so 6.5e9 is
                // displayed as 6.5.
                this.waveguideCutoffFreqPE.Value = Convert.ToDecimal(this.MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq / 1e9);
                this.dielectricPE.Value = Convert.ToDecimal(this.MTCalibrator.TRXParams.WaveGuideParams.Dieletric);
            }
            else
            {
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(false);
                EffectiveLengthNoteCalA.Visible = false;
                EffectiveLengthNoteCalB.Visible = false;
            }

            //cal dependent UI
            UpdateThisFormbyCal(TRXParams, CalNum.CALA);
            UpdateThisFormbyCal(TRXParams, CalNum.CALB);
        }
        /// <summary>
        /// The note says "bulk permittivity" for waveguide and "effective permittivity" for any
        /// other line type; Cal B copies Cal A's text.
        /// </summary>
        private void UpdateEffectiveLengthNote()
        {
            EffectiveLengthNoteCalA.Text = "(Defined using ";
            string defType = "effective";
            if (LineType == LineType.WAVEGUIDE)
                defType = "bulk";
            EffectiveLengthNoteCalA.Text += defType + " permittivity)";
            EffectiveLengthNoteCalA.Visible = true;
            EffectiveLengthNoteCalB.Text = EffectiveLengthNoteCalA.Text;
            EffectiveLengthNoteCalB.Visible = true;
        }
        /// <summary>
        /// Reverse of UpdateMTSubstrateParams. A NumericUpDown throws ArgumentOutOfRangeException
        /// when given a value outside its Minimum and Maximum, so a stored value out of the
        /// control's range fails here.
        /// </summary>
        protected void UpdateNonCalSpecificParams()
        {
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            if (LineType == LineType.COAX || LineType == LineType.NONE)
                dielectricPE.Value = Convert.ToDecimal(CurrentApp.ReferencePlane.DielectricVal);
            else if (LineType == LineType.MICROSTRIP)
            {
                // The kit id is set before the dielectric because the rebuilt combo can reset the
                // dielectric from the kit; the following line then restores the reference plane's
                // stored value.
                MicrostripKitId = MTCalibrator.MicrostripKitId;
                dielectricPE.Value = Convert.ToDecimal(CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric);
            }
            else if (LineType == LineType.WAVEGUIDE)
            {
                this.waveguideCutoffFreqPE.Value = Convert.ToDecimal(this.MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq / 1e9);
                dielectricPE.Value = Convert.ToDecimal(this.MTCalibrator.TRXParams.WaveGuideParams.Dieletric);
            }
        }
        /// <summary>
        /// The Cal B checkbox sits in its own panel outside calBGrpBox, so it stays clickable while
        /// the group it controls is disabled.
        /// </summary>
        private void UpdateCalBGroup()
        {
            if (calBCheckBox.Checked)
            {
                calBGrpBox.Enabled = true;
            }
            else
            {
                calBGrpBox.Enabled = false;
            }
        }
        private void calBCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCalBGroup();
        }

        // update this form using vars from Middle Tier.
        private void UpdateThisFormbyCal(PostProcessing.Calibration.ITRXCal trxPort, MTEnum.CalNum calNum = MTEnum.CalNum.CALA)
        {
            // trxPort is either the live middle-tier object or the cached default instance from
            // Restore Defaults; the same code fills the controls from both.
            PostProcessing.Calibration.ITRXSubSet trxSubSet = ((PostProcessing.Calibration.ILineRelfectCalSubSetCollection)(trxPort.LRXSubSetCollections))[(calNum)];
            // Only the initial load sets the Cal B checkbox from IsUsed; later reloads, such as a
            // kit load or restore, leave the user's choice alone.
            if (isInitialization)//update tab control when this dialog is initialized.
                if (calNum == CalNum.CALB)
                {
                    if (trxSubSet.IsUsed)
                        calBCheckBox.Checked = true;
                    else
                        calBCheckBox.Checked = false;
                    UpdateCalBGroup();
                }

            // The tracked representation and the table are reset to LENGTH before the table is
            // reloaded. SetLineRepresentationforCal below then converts from LENGTH to the
            // sub-set's stored representation when the two differ.
            lineRepresentation[calNum] = LRXLineRepresentation.LENGTH;
            GetTRLBandDefTableControlbyCalNum(calNum).LineRep = LRXLineRepresentation.LENGTH;

            UpdateNonTRLTableControlsforCal(trxSubSet, calNum);

            //Updated to reload measured frequency//
            double freqMin = 0, freqMax = Double.MaxValue;
            // Zero and Double.MaxValue are passed by reference and filled with the active
            // channel's start and stop frequencies before the band table is rebuilt.
            SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.GetAppropriateStartStopFreq(ref freqMin, ref freqMax);
            GetTRLBandDefTableControlbyCalNum(calNum).UpdateControl(trxSubSet, MTCalibrator, freqMin, freqMax, Convert.ToDouble(dielectricPE.Value), isInitialization);
            SetLineRepresentationforCal(trxSubSet.LineRepresentation, calNum);

            this.SendCommit = true;
        }
        
        /// <summary>
        /// Offsets are stored in metres and shown in millimetres, so 0.0025 appears as 2.5. A cal
        /// number other than A or B changes nothing.
        /// </summary>
        private void UpdateNonTRLTableControlsforCal(PostProcessing.Calibration.ITRXSubSet trxSubSet, MTEnum.CalNum calNum)
        {
            switch (calNum)
            {
                case CalNum.CALA:
                    kitNameATextBox.Text = trxSubSet.LastLoadedCAlKitName;
                    shortOffsetLengthCalAPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                    openOffsetLengthCalAPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);
                    passivityCheckBoxCalA.Checked = trxSubSet.ReflectComponent.EnforcedPassivity;
                    break;
                case CalNum.CALB:
                    kitNameBTextBox.Text = trxSubSet.LastLoadedCAlKitName;
                    shortOffsetLengthCalBPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                    openOffsetLengthCalBPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);
                    passivityCheckBoxCalB.Checked = trxSubSet.ReflectComponent.EnforcedPassivity;
                    break;
            }
        }

        /// <summary>
        /// Checks the radio for the given cal, then converts the table values to match it. An
        /// unknown representation throws ArgumentException.
        /// </summary>
        private void SetLineRepresentationforCal(MTEnum.LRXLineRepresentation linRep, MTEnum.CalNum calNum)
        {
            switch (linRep)
            {
                case LRXLineRepresentation.DELAY:
                    if (calNum == CalNum.CALA)
                        delayARadioButton.Checked = true;
                    else
                        delayBRadioButton.Checked = true;
                    break;
                case LRXLineRepresentation.LENGTH:
                    if (calNum == CalNum.CALA)
                        lengthARadioButton.Checked = true;
                    else
                        lengthBRadioButton.Checked = true;
                    break;
                case LRXLineRepresentation.PHYLENGTH:
                    if (calNum == CalNum.CALA)
                        phyLengthARadioButton.Checked = true;
                    else
                        phyLengthBRadioButton.Checked = true;
                    break;
                default:
                    throw new System.ArgumentException("Invalid LineRepresentation");
            }

            // Called directly because the Cal A radios raise their handler on Click rather than
            // CheckedChanged, and that handler picks the cal from the selected tab. The guard in
            // SetLineValuebyRepresentationforCal makes a repeated call for the same representation
            // do nothing.
            SetLineValuebyRepresentationforCal(calNum);
        }


        /// <summary>
        /// Only CALA and CALB map to a table; anything else throws ArgumentException.
        /// </summary>
        protected TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl GetTRLBandDefTableControlbyCalNum(MTEnum.CalNum calNum)
        {
            switch (calNum)
            {
                case CalNum.CALA:
                    return this.trlBandDefTableControlCalA;
                case CalNum.CALB:
                    return this.trlBandDefTableControlCalB;
                default:
                    throw new System.ArgumentException("Invalid Cal number passed to method GetTRLBandDefTableControlbyCalNum");
            }
        }
        // Gets the currently selected line representation
        private MTEnum.LRXLineRepresentation GetLineRepresentationRadioButtonChecked(MTEnum.CalNum calNum)
        {
            // && binds tighter than ||, so each cal's check pairs the cal number with its own
            // radio. When neither the length nor the delay radio is checked the result is
            // PHYLENGTH.
            if (calNum == MTEnum.CalNum.CALA && lengthARadioButton.Checked || calNum == MTEnum.CalNum.CALB && lengthBRadioButton.Checked)
                return LRXLineRepresentation.LENGTH;
            else if ((calNum == MTEnum.CalNum.CALA && delayARadioButton.Checked) || (calNum == MTEnum.CalNum.CALB && delayBRadioButton.Checked))
                return LRXLineRepresentation.DELAY;
            else
                return LRXLineRepresentation.PHYLENGTH;
        }

        // setting the line length and representation when the line representation is changed
        private void lengthRepRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both tabs' radios share this handler, so the cal to convert is the one on the
            // selected tab.
            SetLineValuebyRepresentationforCal((tabCtrllor.SelectedIndex == 0) ? CalNum.CALA : CalNum.CALB);
        }
        /// <summary>
        /// Converts the table only when the checked radio differs from the tracked representation,
        /// then records the new one. For example, with LENGTH tracked, choosing Delay calls
        /// SetLineValuebyRepresentation(DELAY, LENGTH, dielectric, -1) and tracking becomes DELAY;
        /// clicking Delay again does nothing.
        /// </summary>
        private void SetLineValuebyRepresentationforCal(MTEnum.CalNum calNum)
        {
            MTEnum.LRXLineRepresentation newLinRep = GetLineRepresentationRadioButtonChecked(calNum);

            if (newLinRep == LRXLineRepresentation.LENGTH)
            {
                if (lineRepresentation[calNum] != LRXLineRepresentation.LENGTH)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum).SetLineValuebyRepresentation(LRXLineRepresentation.LENGTH, lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value), -1);
                    lineRepresentation[calNum] = LRXLineRepresentation.LENGTH;
                }
            }
            else if (newLinRep == LRXLineRepresentation.DELAY)
            {
                if (lineRepresentation[calNum] != LRXLineRepresentation.DELAY)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum).SetLineValuebyRepresentation(LRXLineRepresentation.DELAY, lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value), -1);
                    lineRepresentation[calNum] = LRXLineRepresentation.DELAY;
                }
            }
            else
            {
                if (lineRepresentation[calNum] != LRXLineRepresentation.PHYLENGTH)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum).SetLineValuebyRepresentation(LRXLineRepresentation.PHYLENGTH, lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value), -1);
                    lineRepresentation[calNum] = LRXLineRepresentation.PHYLENGTH;
                }
            }
        }
        /// <summary>
        /// Reads both stored pairs, syncs the tables, then checks the matching radios, whose
        /// handler sets the Cal B field to the complement and syncs again. Any pair not listed,
        /// such as 1-2 or 3-4, falls back to 1-3 for Cal A and 2-4 for Cal B.
        /// </summary>
        protected void UpdatePortSelection()
        {
            calAPort = GetAppropTRXSubSet(CalNum.CALA).PortSelection;
            calBPort = GetAppropTRXSubSet(CalNum.CALB).PortSelection;
            UpdateMatchPortSelection();

            switch (calAPort)
            {
                case TransmissionPort.ONETHREE:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    break;
                case TransmissionPort.ONEFOUR:
                    oneFourCalA.Checked = true;
                    twoThreeCalB.Checked = true;
                    break;
                case TransmissionPort.TWOTHREE:
                    twoThreeCalA.Checked = true;
                    oneFourCalB.Checked = true;
                    break;
                case TransmissionPort.TWOFOUR:
                    twoFourCalA.Checked = true;
                    oneThreeCalB.Checked = true;
                    break;
                default:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    calAPort = TransmissionPort.ONETHREE;
                    calBPort = TransmissionPort.TWOFOUR;
                    break;
            }
        }

        /// <summary>
        /// The dialog's values are first validated and written to the middle tier for this cal only
        /// (isSave keeps the form open); the file prompt appears only if that succeeds. The
        /// on-screen keyboard is shown before the prompt and closed in finally, even after an error
        /// or a cancel.
        /// </summary>
        private void SaveCalKit(MTEnum.CalNum calNum)
        {
            try
            {
                if (ValidateAndUpdateMT(true, calNum))
                {
                    if (!System.IO.Directory.Exists(DataPath))
                    {
                        System.IO.Directory.CreateDirectory(DataPath);
                    }

                    // Falls back to the default data folder when no folder has been remembered or
                    // the remembered one has been removed.
                    if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                    {
                        lastDirectory = DataPath;
                    }

                    this.saveFileDialog1.InitialDirectory = lastDirectory;
                    this.saveFileDialog1.Title = "Save Cal Kit";
                    this.saveFileDialog1.Filter = "TRL/TRM Cal Kit Files (*.lcf)|*.lcf";
                    this.saveFileDialog1.FilterIndex = 1;
                    this.saveFileDialog1.RestoreDirectory = true;
                    // The proposed file name depends on the cal, CalAKit.lcf or CalBKit.lcf.
                    if (calNum == MTEnum.CalNum.CALA)
                        this.saveFileDialog1.FileName = "CalAKit.lcf";
                    else
                        this.saveFileDialog1.FileName = "CalBKit.lcf";
                    SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // A name that contains ".lcf" or ".LCF" anywhere is kept as typed;
                        // otherwise the extension is added, so "kitA" becomes "kitA.lcf".
                        if (!saveFileDialog1.FileName.Contains(".lcf") && !saveFileDialog1.FileName.Contains(".LCF"))
                        {
                            saveFileDialog1.FileName += ".lcf";
                        }
                        if (calNum == MTEnum.CalNum.CALA)
                        {
                            // An empty kit name is replaced by a default label before writing, and
                            // the replacement also appears in the text box.
                            if (kitNameATextBox.Text == "")
                            {
                                kitNameATextBox.Text = "TRL/TRM Cal A Kit";
                            }
                            this.MTCalibrator.TRXParams.WriteKitToXMLFile(LineType,
                                saveFileDialog1.FileName, kitNameATextBox.Text.ToString(), calNum);
                        }
                        else
                        {
                            if (kitNameBTextBox.Text == "")
                            {
                                kitNameBTextBox.Text = "TRL/TRM Cal B Kit";
                            }
                            this.MTCalibrator.TRXParams.WriteKitToXMLFile(LineType,
                                saveFileDialog1.FileName, kitNameBTextBox.Text.ToString(), calNum);
                        }
                        // The chosen file's folder becomes the starting folder for the next load
                        // or save in any instance.
                        SolriFen.Globals.HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastDirectory);
                    }
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in saveCalKit in TwoPortWFourPortTRLDlg" + e.Message);
                MessageBox.Show(this, "Error Occured: " + e.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally{
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard(); 
            }
        }

        /// <summary>
        /// The default data folder from the system paths; load and save create it if it is missing.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData;
            }
        }

        // update this form usinfg vars from Middle Tier after loading a kit.
        protected void UpdateThisFormOnLoading(MTEnum.CalNum calNum)
        {
            // The shared values are reloaded too, since a kit file can change the reference
            // impedance and dielectric as well as the cal's own settings.
            UpdateNonCalSpecificParams();
            UpdateThisFormbyCal(TRXParams, calNum);
        }

        // loading a kit from a file and updateing this form.
        private void LoadCalKit(MTEnum.CalNum calNum)
        {
            // Set by the middle tier's reader; false means the file parsed but held invalid data.
            bool retVal = true;
            try
            {
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                this.openFileDialog1.InitialDirectory = lastDirectory;
                this.openFileDialog1.Title = "Load Cal Kit";
                this.openFileDialog1.Filter = "TRL/TRM Cal Kit Files (*.lcf)|*.lcf";
                this.openFileDialog1.FilterIndex = 1;
                this.openFileDialog1.CheckFileExists = true;
                this.openFileDialog1.CheckPathExists = true;

                // Any result other than Cancel continues to the read.
                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    string fileName = (openFileDialog1.FileName).Trim();
                    SolriFen.Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);
                    // Seeded with the current line type and passed by reference so the reader can
                    // report the line type recorded in the kit.
                    AC_MiddleTierPublic.MTEnum.LineType lineTypeInCalKit = this.LineType;
                    retVal = this.MTCalibrator.TRXParams.ReadKitFromXMLFile(fileName, ref lineTypeInCalKit, calNum);
                    if (retVal)
                    {
                        // When the kit's line type differs, the calibrator is switched to it and
                        // the form is refreshed and closed, since the visible controls were
                        // arranged by UpdateThisForm for the old line type.
                        if (MTCalibrator.LineType != lineTypeInCalKit)
                        {
                            MTCalibrator.LineType = lineTypeInCalKit;
                            UpdateThisFormOnLoading(calNum);
                            Close();
                        }
                        else
                        {
                            UpdateThisFormOnLoading(calNum);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "The selected " + fileName + " has some invalid data. Please select a different file.", "Loading", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in loadCalKit in TwoPortWFourPortTRLDlg" + e.Message);
                MessageBox.Show(this, "Error Occured: " + e.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Both Save Kit buttons share this handler; sender picks the cal, and any other sender
        /// does nothing.
        /// </summary>
        private void saveCalButton_Click(object sender, System.EventArgs e)
        {
            if (sender == saveAButton)
                SaveCalKit(CalNum.CALA);
            else if (sender == saveBButton)
                SaveCalKit(CalNum.CALB);
        }
        /// <summary>
        /// Both Load Kit buttons share this handler; sender picks the cal, and any other sender
        /// does nothing.
        /// </summary>
        private void loadCalButton_Click(object sender, System.EventArgs e)
        {
            if (sender == loadAButton)
                LoadCalKit(CalNum.CALA);
            else if (sender == loadBButton)
                LoadCalKit(CalNum.CALB);
        }

        /// <summary>
        /// Resets the reference impedance to 50 and the dielectric to 1.000649 for coax or 6.69 for
        /// microstrip; other line types keep their current dielectric.
        /// </summary>
        protected void UpdateNonCalSpecificParamsToDefaults()
        {
            refImpedancePE.Value = Convert.ToDecimal(50.0);

            if (LineType == LineType.COAX)
                dielectricPE.Value = Convert.ToDecimal(1.000649);
            else if (LineType == LineType.MICROSTRIP)
                dielectricPE.Value = Convert.ToDecimal(6.69);
        }

        /// <summary>
        /// Asks for confirmation, then refills one cal from the default instance. Nothing reaches
        /// the middle tier until OK is pressed.
        /// </summary>
        protected void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            DialogResult answer = MessageBox.Show(this, "This will restore default values and changes made to the current Cal. parameters will be lost.\n\nClick \"OK\" to continue.",
                                                "Restore Defaults", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (answer == DialogResult.OK)
            {
                MTEnum.CalNum calNum;
                if (sender == this.restoreDefaultABtn)
                    calNum = MTEnum.CalNum.CALA;
                else
                    calNum = MTEnum.CalNum.CALB;

                // The default instance is created on the first restore and then kept.
                if (defaultTRXPort == null)
                {
                    MTCalibrator.TRXParams.CreateDefaultInstance(out defaultTRXPort);
                }
                if (calNum == CalNum.CALA)
                    this.kitNameATextBox.Text = string.Empty;
                else
                    this.kitNameBTextBox.Text = string.Empty;

                // The shared values are reset even when only one cal is restored, so the reference
                // impedance and dielectric change for both tabs.
                UpdateNonCalSpecificParamsToDefaults();

                if (this.LineType == LineType.MICROSTRIP)
                {
                    // The dielectric follows the kit even when it was already selected and no
                    // SelectedIndexChanged comes.
                    this.microstripKitSel.SelectedIndex = 0;
                    this.SetDielectricValuebyMicrostripKitSelection();
                }
                else if (this.LineType == LineType.WAVEGUIDE)
                {
                    // Waveguide restores use the middle tier's default cutoff and dielectric
                    // constants.
                    this.waveguideCutoffFreqPE.Value = Convert.ToDecimal(AC_MiddleTierPublic.MTConstants.DfltWGCutOffFreq);
                    this.dielectricPE.Value = Convert.ToDecimal(AC_MiddleTierPublic.MTConstants.DfltWGDielectric);
                }

                // Only the chosen cal is refilled; the other tab keeps its current entries.
                UpdateThisFormbyCal(defaultTRXPort, calNum);
            }
            else
                return;
        }
        /// <summary>
        /// Each table is told about the cancel before the form closes; nothing is written to the
        /// middle tier.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            trlBandDefTableControlCalA.HandleCancelBtnClick();
            trlBandDefTableControlCalB.HandleCancelBtnClick();
            this.Close();
        }

        /// <summary>
        /// Combo indices below the user-defined start index are built-in kits and open the
        /// read-only info dialog; the rest open the user-defined editor. Both receive the current
        /// kit id before changeDialog_Click switches dialogs, and the dielectric is then refreshed
        /// from the kit.
        /// </summary>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            if (this.microstripKitSel.SelectedIndex < this.Connector.userDefineStartIndexMicrostripKit)
            {
                this.subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[this.subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }
            else
            {
                this.subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[this.subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }
            changeDialog_Click(sender, e);
            this.SetDielectricValuebyMicrostripKitSelection();
        }

        /// <summary>
        /// Writes the field directly, so the combo is not rebuilt while its own selection event is
        /// running.
        /// </summary>
        private void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.microstripKitId = this.Connector.DecodeMicrostripKit(this.microstripKitSel.SelectedIndex);
            this.SetDielectricValuebyMicrostripKitSelection();
        }
        /// <summary>
        /// Looks up the effective dielectric of the current kit in the calibrator's kit collection.
        /// It does nothing during initialization so that stored values are not overwritten while
        /// the form loads.
        /// </summary>
        private void SetDielectricValuebyMicrostripKitSelection()
        {
            if (!this.isInitialization)
            {
                this.dielectricPE.Value = Convert.ToDecimal(this.MTCalibrator.CalKitAccess.MicrostripKits[this.MicrostripKitId].EffectiveDielectric);
            }
        }

        //events raised by MiddleTier objects
        // calls methods in common functions class to update gui according to MT events
        public void MTCalibrator_RefImpedanceEvent(object sender, EventArgs e)
        {
            // Middle-tier events may arrive on other threads, so each handler runs its update
            // through Invoke on the UI thread and the raising thread waits until it finishes.
            // Invoke throws InvalidOperationException if the form's handle has not been created.
            MethodInvoker methodInvoker = delegate
            {
                commonFunctions.UpdateRefImpedance(this.MTCalibrator, refImpedancePE);
            };
            Invoke(methodInvoker);
        }

        /// <summary>
        /// Arg1 is the new representation and Arg2 the cal; the radios and table values for that
        /// cal follow the middle tier.
        /// </summary>
        private void TRLSubSet_LineRepresentationChangedEvent(object sender, TwoParamEventArgs<MTEnum.LRXLineRepresentation, MTEnum.CalNum> e)//calibration sets
        {
            MethodInvoker methodInvoker = delegate
            {
                this.SetLineRepresentationforCal(e.Arg1, e.Arg2);
            };
            Invoke(methodInvoker);
        }
        /// <summary>
        /// Arg3 picks the cal's table, and the reflection type in Arg1 is applied to the band in
        /// Arg2.
        /// </summary>
        private void TRLSubSet_ReflectionTypeToUseChangedEvent(object sender, ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.BandNum, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                this.GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateReflectionType(e.Arg1, e.Arg2);
            };
            Invoke(methodInvoker);
        }
        private void TRLSubSet_OpenOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                // The helper uses the cal number in Arg2 to choose which of the two open-offset
                // controls receives the value.
                commonFunctions.UpdateOpenOffsetLength(e.Arg1, e.Arg2, openOffsetLengthCalAPE, openOffsetLengthCalBPE);
            };
            Invoke(methodInvoker);
        }
        private void TRLSubSet_ShortOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                // The helper uses the cal number in Arg2 to choose which of the two short-offset
                // controls receives the value.
                commonFunctions.UpdateShortOffsetLength(e.Arg1, e.Arg2, shortOffsetLengthCalAPE, shortOffsetLengthCalBPE);
            };
            Invoke(methodInvoker);
        }
        private void TRLSubSet_EnforcedPassivityChangedEvent(object sender, TwoParamEventArgs<bool, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                // The helper uses the cal number in Arg2 to choose which passivity checkbox to
                // update.
                commonFunctions.UpdateEnforcedPassivity(e.Arg1, e.Arg2, passivityCheckBoxCalA, passivityCheckBoxCalB);
            };
            Invoke(methodInvoker);
        }
        private void TRLSubSet_NumLineChangedEvent(object sender, TwoParamEventArgs<short, MTEnum.CalNum> e)//common to all TRL cal sets
        {
            MethodInvoker methodInvoker = delegate
            {
                // Arg2 picks the table and Arg1 is the new band count.
                this.GetTRLBandDefTableControlbyCalNum(e.Arg2).UpdateNumberOfBands(e.Arg1);
            };
            Invoke(methodInvoker);
        }

        private void TRLSubSet_LineLengthChangedEvent(object sender, ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                // Two line devices map to one band by integer division: device values 4 and 5 both
                // map to band value 2.
                MTEnum.BandNum bandNum = (MTEnum.BandNum)((int)e.Arg2 / 2);
                // The length is passed with the current dielectric so the table can show it in its
                // own representation.
                this.GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateLineLength(bandNum, Convert.ToDecimal(e.Arg1), Convert.ToDouble(dielectricPE.Value));
            };
            Invoke(methodInvoker);
        }

        private void TRLSubSet_PortSelectionChangedEvent(object sender, TwoParamEventArgs<MTEnum.TransmissionPort, MTEnum.CalNum> e)//common to all TRL cal sets
        {
            MethodInvoker methodInvoker = delegate
            {
                UpdatePortSelection();
            };
            Invoke(methodInvoker);
        }
        private void TRLSubSet_NumBandChangedEvent(object sender, TwoParamEventArgs<short, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                // Arg2 picks the table and Arg1 is the new band count; this is the handler
                // attached for NumBandChangedEvent.
                this.GetTRLBandDefTableControlbyCalNum(e.Arg2).UpdateNumberOfBands(e.Arg1);
            };
            Invoke(methodInvoker);
        }

        private void TRLSubSet_BreakPointFreqChangedEvent(object sender, ThreeParamEventArgs<MTEnum.LRXBreakPointBand, double, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                // Breakpoint k sits at the start of band k + 1, so a breakpoint with value 2
                // updates band value 3.
                MTEnum.BandNum bandNum = (MTEnum.BandNum)((int)e.Arg1 + 1);
                this.GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateBreakpointFrequency(bandNum, e.Arg2);
            };
            Invoke(methodInvoker);
        }

        private void TRLSubSet_DeviceTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.LRXDeviceType, MTEnum.LRXDevicesNum, MTEnum.CalNum> e)
        {
            MethodInvoker methodInvoker = delegate
            {
                // Uses the same two-devices-per-band division as the line length handler, so
                // device value 3 updates band value 1.
                MTEnum.BandNum bandNum = (MTEnum.BandNum)((int)e.Arg2 / 2);
                this.GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateDeviceType(e.Arg1, bandNum);
            };
            Invoke(methodInvoker);
        }
    }
}
