/*
 * Builds and runs a dialog for setting the LO frequency and one other mixer frequency (RF or IF,
 * depending on UpConverter) for a frequency sweep. Each side has a Swept/Fixed/Auto mode choice
 * and ButtonNumeric fields for start, stop and CW frequency. Clicking a field binds the shared
 * msender to the tool strip text box; edits return through msender_NumericValueChanged, which
 * writes the value into the matching field and refreshes the diagram labels.
 * updateBaseLocalVariables loads the current signals into the controls. OK copies the controls
 * into temporary signals, validates them, and clones them into the live signals only if validation
 * passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using System.Xml.XPath;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using BrireZo;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class MixerFrequencySweepFrequencySetupNoRSide  : MixerBaseDlg
    {
        private System.Windows.Forms.Panel mixerDiagramPanel;
        private System.Windows.Forms.PictureBox mixerPictureBox;
        private System.Windows.Forms.GroupBox configurePortGrpBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label portL;
        private System.Windows.Forms.Label portB;

        private System.Windows.Forms.GroupBox bFrequencySetup;

        private System.Windows.Forms.Panel bFrequencyPanel;
        private System.Windows.Forms.GroupBox bSweptFrequencyGrpBox;
        private System.Windows.Forms.GroupBox bStartFrequencyGrpBox;
        private System.Windows.Forms.GroupBox bStopFrequencyGrpBox;
        private System.Windows.Forms.GroupBox bFixedFrequencyGrpBox;
        private System.Windows.Forms.GroupBox bCwFrequencyGrpBox;
        private System.Windows.Forms.GroupBox bModeGrpBox;
        private System.Windows.Forms.RadioButton bSweptSel;
        private System.Windows.Forms.RadioButton bFixedSel;
        private System.Windows.Forms.Label bFrequencyLabel;
        private System.Windows.Forms.Panel textBoxPanel;
        private TextBoxComponents.TextBoxToolStrip textBoxToolStrip1;
        protected System.Windows.Forms.Label note;
        private ButtonNumeric bStartFreqPE;
        private ButtonNumeric bStopFreqPE;
        private ButtonNumeric bCwFreqPE;

        private RadioButton bAutoSel;

        private GroupBox lFrequencySetup;
        private Panel lFrequencyPanel;
        private GroupBox lSweptFrequencyGrpBox;
        private GroupBox lStartFrequencyGrpBox;

        private ButtonNumeric lStartFreqPE;
        private GroupBox lStopFrequencyGrpBox;

        private ButtonNumeric lStopFreqPE;

        private System.Windows.Forms.GroupBox lFixedFrequencyGrpBox;
        private System.Windows.Forms.GroupBox lCwFrequencyGrpBox;

        private ButtonNumeric lCwFreqPE;
        private System.Windows.Forms.GroupBox lModeGrpBox;
        private System.Windows.Forms.RadioButton lAutoSel;
        private System.Windows.Forms.RadioButton lSweptSel;
        private System.Windows.Forms.RadioButton lFixedSel;
        private System.Windows.Forms.Label lFrequencyLabel;
        private GroupBox conversionGrpBox;
        private RadioButton conversion2Sel;
        private RadioButton conversion1Sel;
        private RadioButton conversion3Sel;

        private MixerPowerLabelWithoutEffectivePwr BPowerLabel;
        private Label mByNLbl;
        private GroupBox harmonicLOGrpBox;
        private Label divLbl;
        private Label multLbl;
        private NumericUpDown divNumUpDown;
        private NumericUpDown multNumUpDown;

        /// <summary>
        /// Disposes the designer component container (if any) before the base dialog releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code
        /// <summary>
        /// Designer container; it stays null unless a designer adds components, so Dispose checks
        /// it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The ButtonNumeric currently bound to the tool strip text box; it is null until the first
        /// field is clicked, and only one field is highlighted at a time.
        /// </summary>
        ButtonNumeric selectedTextItem = null;
        /// <summary>
        /// One editing controller shared by all six frequency fields; its ParamLabelVal holds the
        /// bound field's Name, which is how edited values are routed back to the right field.
        /// </summary>
        NumericRMenuItem msender = new NumericRMenuItem();

        /// <summary>
        /// Designer layout: both Auto radio buttons start disabled, Swept starts checked on both
        /// sides, and the note, the conversion group and mByNLbl start hidden. All six
        /// ButtonNumeric fields share ButtonNumeric_Click, and both harmonic up-down controls share
        /// HarmonicLOParam_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            mixerDiagramPanel = new System.Windows.Forms.Panel();
            mByNLbl = new System.Windows.Forms.Label();
            BPowerLabel = new MixerPowerLabelWithoutEffectivePwr();
            lFrequencyLabel = new System.Windows.Forms.Label();
            bFrequencyLabel = new System.Windows.Forms.Label();
            portB = new System.Windows.Forms.Label();
            portL = new System.Windows.Forms.Label();
            mixerPictureBox = new System.Windows.Forms.PictureBox();
            configurePortGrpBox = new System.Windows.Forms.GroupBox();
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            bFrequencySetup = new System.Windows.Forms.GroupBox();
            bFrequencyPanel = new System.Windows.Forms.Panel();
            bSweptFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            bStartFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            bStartFreqPE = new ButtonNumeric();
            bStopFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            bStopFreqPE = new ButtonNumeric();
            bFixedFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            bCwFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            bCwFreqPE = new ButtonNumeric();
            bModeGrpBox = new System.Windows.Forms.GroupBox();
            bAutoSel = new System.Windows.Forms.RadioButton();
            bSweptSel = new System.Windows.Forms.RadioButton();
            bFixedSel = new System.Windows.Forms.RadioButton();
            textBoxPanel = new System.Windows.Forms.Panel();
            textBoxToolStrip1 = new TextBoxComponents.TextBoxToolStrip();
            note = new System.Windows.Forms.Label();
            lFrequencySetup = new System.Windows.Forms.GroupBox();
            lFrequencyPanel = new System.Windows.Forms.Panel();
            lSweptFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            lStartFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            lStartFreqPE = new ButtonNumeric();
            lStopFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            lStopFreqPE = new ButtonNumeric();
            lFixedFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            lCwFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            lCwFreqPE = new ButtonNumeric();
            lModeGrpBox = new System.Windows.Forms.GroupBox();
            lAutoSel = new System.Windows.Forms.RadioButton();
            lSweptSel = new System.Windows.Forms.RadioButton();
            lFixedSel = new System.Windows.Forms.RadioButton();
            conversionGrpBox = new System.Windows.Forms.GroupBox();
            conversion3Sel = new System.Windows.Forms.RadioButton();
            conversion2Sel = new System.Windows.Forms.RadioButton();
            conversion1Sel = new System.Windows.Forms.RadioButton();
            harmonicLOGrpBox = new System.Windows.Forms.GroupBox();
            divLbl = new System.Windows.Forms.Label();
            multLbl = new System.Windows.Forms.Label();
            divNumUpDown = new System.Windows.Forms.NumericUpDown();
            multNumUpDown = new System.Windows.Forms.NumericUpDown();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            mixerDiagramPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mixerPictureBox)).BeginInit();
            configurePortGrpBox.SuspendLayout();
            bFrequencySetup.SuspendLayout();
            bFrequencyPanel.SuspendLayout();
            bSweptFrequencyGrpBox.SuspendLayout();
            bStartFrequencyGrpBox.SuspendLayout();
            bStopFrequencyGrpBox.SuspendLayout();
            bFixedFrequencyGrpBox.SuspendLayout();
            bCwFrequencyGrpBox.SuspendLayout();
            bModeGrpBox.SuspendLayout();
            textBoxPanel.SuspendLayout();
            lFrequencySetup.SuspendLayout();
            lFrequencyPanel.SuspendLayout();
            lSweptFrequencyGrpBox.SuspendLayout();
            lStartFrequencyGrpBox.SuspendLayout();
            lStopFrequencyGrpBox.SuspendLayout();
            lFixedFrequencyGrpBox.SuspendLayout();
            lCwFrequencyGrpBox.SuspendLayout();
            lModeGrpBox.SuspendLayout();
            conversionGrpBox.SuspendLayout();
            harmonicLOGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(divNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(multNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.AutoScrollVPos = 4;
            scrollablePanel.Controls.Add(conversionGrpBox);
            scrollablePanel.Controls.Add(lFrequencySetup);
            scrollablePanel.Controls.Add(note);
            scrollablePanel.Controls.Add(textBoxPanel);
            scrollablePanel.Controls.Add(bFrequencySetup);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(configurePortGrpBox);
            scrollablePanel.Size = new System.Drawing.Size(698, 701);
            // 
            // toolStripContainer
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(698, 701);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new System.Drawing.Size(698, 726);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // mixerDiagramPanel
            // 
            mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mixerDiagramPanel.Controls.Add(mByNLbl);
            mixerDiagramPanel.Controls.Add(BPowerLabel);
            mixerDiagramPanel.Controls.Add(lFrequencyLabel);
            mixerDiagramPanel.Controls.Add(bFrequencyLabel);
            mixerDiagramPanel.Controls.Add(portB);
            mixerDiagramPanel.Controls.Add(portL);
            mixerDiagramPanel.Controls.Add(mixerPictureBox);
            mixerDiagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mixerDiagramPanel.Location = new System.Drawing.Point(3, 16);
            mixerDiagramPanel.Name = "mixerDiagramPanel";
            mixerDiagramPanel.Size = new System.Drawing.Size(534, 296);
            mixerDiagramPanel.TabIndex = 0;
            mixerDiagramPanel.Paint += new System.Windows.Forms.PaintEventHandler(mixerDiagramPanel_Paint);
            // 
            // mByNLbl
            // 
            mByNLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            mByNLbl.AutoSize = true;
            mByNLbl.BackColor = System.Drawing.Color.Transparent;
            mByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            mByNLbl.ForeColor = System.Drawing.Color.Black;
            mByNLbl.Location = new System.Drawing.Point(282, 121);
            mByNLbl.MaximumSize = new System.Drawing.Size(9000, 13);
            mByNLbl.Name = "mByNLbl";
            mByNLbl.Size = new System.Drawing.Size(116, 13);
            mByNLbl.TabIndex = 35;
            mByNLbl.Text = "X M/N                  ";
            mByNLbl.Visible = false;
            // 
            // BPowerLabel
            // 
            BPowerLabel.BackColor = System.Drawing.Color.Transparent;
            BPowerLabel.Location = new System.Drawing.Point(287, 207);
            BPowerLabel.Name = "BPowerLabel";
            BPowerLabel.PowerPanelVisible = true;
            BPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            BPowerLabel.PowerValueVisible = true;
            BPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            BPowerLabel.PowerValueWithoutAttenVisible = true;
            BPowerLabel.PowerWithoutAttenPanelVisible = true;
            BPowerLabel.Size = new System.Drawing.Size(201, 84);
            BPowerLabel.TabIndex = 30;
            // 
            // lFrequencyLabel
            // 
            lFrequencyLabel.AutoSize = true;
            lFrequencyLabel.BackColor = System.Drawing.Color.White;
            lFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lFrequencyLabel.ForeColor = System.Drawing.Color.Black;
            lFrequencyLabel.Location = new System.Drawing.Point(382, 100);
            lFrequencyLabel.MaximumSize = new System.Drawing.Size(130, 0);
            lFrequencyLabel.Name = "lFrequencyLabel";
            lFrequencyLabel.Size = new System.Drawing.Size(130, 30);
            lFrequencyLabel.TabIndex = 29;
            lFrequencyLabel.Text = "5 GHz                            ";
            // 
            // bFrequencyLabel
            // 
            bFrequencyLabel.AutoSize = true;
            bFrequencyLabel.BackColor = System.Drawing.Color.White;
            bFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bFrequencyLabel.ForeColor = System.Drawing.Color.Black;
            bFrequencyLabel.Location = new System.Drawing.Point(290, 169);
            bFrequencyLabel.MaximumSize = new System.Drawing.Size(170, 0);
            bFrequencyLabel.Name = "bFrequencyLabel";
            bFrequencyLabel.Size = new System.Drawing.Size(169, 30);
            bFrequencyLabel.TabIndex = 28;
            bFrequencyLabel.Text = "5 GHz  to 10 GHz               ";
            // 
            // portB
            // 
            portB.AutoSize = true;
            portB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            portB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            portB.Location = new System.Drawing.Point(293, 153);
            portB.Name = "portB";
            portB.Size = new System.Drawing.Size(68, 16);
            portB.TabIndex = 27;
            portB.Text = "Ext Src 1";
            // 
            // portL
            // 
            portL.AutoSize = true;
            portL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            portL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            portL.Location = new System.Drawing.Point(414, 64);
            portL.Name = "portL";
            portL.Size = new System.Drawing.Size(48, 16);
            portL.TabIndex = 26;
            portL.Text = PortString_Port2;
            // 
            // mixerPictureBox
            // 
            mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            mixerPictureBox.Image = SolriFen.Properties.Resources.MixerA;
            mixerPictureBox.InitialImage = null;
            mixerPictureBox.Location = new System.Drawing.Point(125, 20);
            mixerPictureBox.Name = "mixerPictureBox";
            mixerPictureBox.Size = new System.Drawing.Size(294, 230);
            mixerPictureBox.TabIndex = 0;
            mixerPictureBox.TabStop = false;
            // 
            // configurePortGrpBox
            // 
            configurePortGrpBox.Controls.Add(mixerDiagramPanel);
            configurePortGrpBox.Location = new System.Drawing.Point(78, 33);
            configurePortGrpBox.Name = "configurePortGrpBox";
            configurePortGrpBox.Size = new System.Drawing.Size(540, 315);
            configurePortGrpBox.TabIndex = 1;
            configurePortGrpBox.TabStop = false;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(356, 681);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(100, 27);
            cancelButton.TabIndex = 11;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(234, 681);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(100, 27);
            okButton.TabIndex = 10;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(okButton_Click);
            // 
            // bFrequencySetup
            // 
            bFrequencySetup.Controls.Add(harmonicLOGrpBox);
            bFrequencySetup.Controls.Add(bFrequencyPanel);
            bFrequencySetup.Controls.Add(bModeGrpBox);
            bFrequencySetup.Location = new System.Drawing.Point(116, 365);
            bFrequencySetup.Name = "bFrequencySetup";
            bFrequencySetup.Size = new System.Drawing.Size(220, 267);
            bFrequencySetup.TabIndex = 12;
            bFrequencySetup.TabStop = false;
            bFrequencySetup.Text = "LO Frequency";
            // 
            // bFrequencyPanel
            // 
            bFrequencyPanel.Controls.Add(bSweptFrequencyGrpBox);
            bFrequencyPanel.Controls.Add(bFixedFrequencyGrpBox);
            bFrequencyPanel.Location = new System.Drawing.Point(8, 73);
            bFrequencyPanel.Name = "bFrequencyPanel";
            bFrequencyPanel.Size = new System.Drawing.Size(200, 136);
            bFrequencyPanel.TabIndex = 8;
            // 
            // bSweptFrequencyGrpBox
            // 
            bSweptFrequencyGrpBox.Controls.Add(bStartFrequencyGrpBox);
            bSweptFrequencyGrpBox.Controls.Add(bStopFrequencyGrpBox);
            bSweptFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            bSweptFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            bSweptFrequencyGrpBox.Name = "bSweptFrequencyGrpBox";
            bSweptFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            bSweptFrequencyGrpBox.TabIndex = 7;
            bSweptFrequencyGrpBox.TabStop = false;
            bSweptFrequencyGrpBox.Text = "Swept Frequency";
            // 
            // bStartFrequencyGrpBox
            // 
            bStartFrequencyGrpBox.Controls.Add(bStartFreqPE);
            bStartFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            bStartFrequencyGrpBox.Name = "bStartFrequencyGrpBox";
            bStartFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            bStartFrequencyGrpBox.TabIndex = 5;
            bStartFrequencyGrpBox.TabStop = false;
            bStartFrequencyGrpBox.Text = "Start Frequency";
            // 
            // bStartFreqPE
            // 
            bStartFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            bStartFreqPE.BorderColor = System.Drawing.Color.Blue;
            bStartFreqPE.DecimalPlaces = 0;
            bStartFreqPE.DecimalVal = new decimal(new int[] { 5, 0, 0, 0 });
            bStartFreqPE.FillRect = false;
            bStartFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bStartFreqPE.IsSelected = false;
            bStartFreqPE.LargeIncrment = new decimal(new int[] { 5, 0, 0, 0 });
            bStartFreqPE.Location = new System.Drawing.Point(22, 14);
            bStartFreqPE.MaximumVal = new decimal(new int[] { 80000000, 0, 0, 0 });
            bStartFreqPE.MinimumVal = new decimal(new int[] { 0, 0, 0, 0 });
            bStartFreqPE.Name = "bStartFreqPE";
            bStartFreqPE.Size = new System.Drawing.Size(140, 32);
            bStartFreqPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            bStartFreqPE.TabIndex = 7;
            bStartFreqPE.TerminatorPrefix = TerminatorPrefix.Giga;
            bStartFreqPE.TerminatorType = TerminatorType.Hertz;
            bStartFreqPE.Text = "5 GHz";
            bStartFreqPE.TextBoxLabel = "Start Freq";
            bStartFreqPE.ToolTipText = "";
            bStartFreqPE.UseVisualStyleBackColor = true;
            bStartFreqPE.Click += new System.EventHandler(ButtonNumeric_Click);
            // 
            // bStopFrequencyGrpBox
            // 
            bStopFrequencyGrpBox.Controls.Add(bStopFreqPE);
            bStopFrequencyGrpBox.Location = new System.Drawing.Point(6, 73);
            bStopFrequencyGrpBox.Name = "bStopFrequencyGrpBox";
            bStopFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            bStopFrequencyGrpBox.TabIndex = 6;
            bStopFrequencyGrpBox.TabStop = false;
            bStopFrequencyGrpBox.Text = "Stop Frequency";
            // 
            // bStopFreqPE
            // 
            bStopFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            bStopFreqPE.BorderColor = System.Drawing.Color.Blue;
            bStopFreqPE.DecimalPlaces = 0;
            bStopFreqPE.DecimalVal = new decimal(new int[] { 10, 0, 0, 0 });
            bStopFreqPE.FillRect = false;
            bStopFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bStopFreqPE.IsSelected = false;
            bStopFreqPE.LargeIncrment = new decimal(new int[] { 5, 0, 0, 0 });
            bStopFreqPE.Location = new System.Drawing.Point(22, 14);
            bStopFreqPE.MaximumVal = new decimal(new int[] { 80000000, 0, 0, 0 });
            bStopFreqPE.MinimumVal = new decimal(new int[] { 0, 0, 0, 0 });
            bStopFreqPE.Name = "bStopFreqPE";
            bStopFreqPE.Size = new System.Drawing.Size(140, 32);
            bStopFreqPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            bStopFreqPE.TabIndex = 7;
            bStopFreqPE.TerminatorPrefix = TerminatorPrefix.Giga;
            bStopFreqPE.TerminatorType = TerminatorType.Hertz;
            bStopFreqPE.Text = "10 GHz";
            bStopFreqPE.TextBoxLabel = "Stop Freq";
            bStopFreqPE.ToolTipText = "";
            bStopFreqPE.UseVisualStyleBackColor = true;
            bStopFreqPE.Click += new System.EventHandler(ButtonNumeric_Click);
            // 
            // bFixedFrequencyGrpBox
            // 
            bFixedFrequencyGrpBox.Controls.Add(bCwFrequencyGrpBox);
            bFixedFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            bFixedFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            bFixedFrequencyGrpBox.Name = "bFixedFrequencyGrpBox";
            bFixedFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            bFixedFrequencyGrpBox.TabIndex = 9;
            bFixedFrequencyGrpBox.TabStop = false;
            bFixedFrequencyGrpBox.Text = "Fixed Frequency";
            // 
            // bCwFrequencyGrpBox
            // 
            bCwFrequencyGrpBox.Controls.Add(bCwFreqPE);
            bCwFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            bCwFrequencyGrpBox.Name = "bCwFrequencyGrpBox";
            bCwFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            bCwFrequencyGrpBox.TabIndex = 5;
            bCwFrequencyGrpBox.TabStop = false;
            bCwFrequencyGrpBox.Text = "CW Frequency";
            // 
            // bCwFreqPE
            // 
            bCwFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            bCwFreqPE.BorderColor = System.Drawing.Color.Blue;
            bCwFreqPE.DecimalPlaces = 0;
            bCwFreqPE.DecimalVal = new decimal(new int[] { 1, 0, 0, 0 });
            bCwFreqPE.FillRect = false;
            bCwFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bCwFreqPE.IsSelected = false;
            bCwFreqPE.LargeIncrment = new decimal(new int[] { 5, 0, 0, 0 });
            bCwFreqPE.Location = new System.Drawing.Point(22, 13);
            bCwFreqPE.MaximumVal = new decimal(new int[] { 80000000, 0, 0, 0 });
            bCwFreqPE.MinimumVal = new decimal(new int[] { 0, 0, 0, 0 });
            bCwFreqPE.Name = "bCwFreqPE";
            bCwFreqPE.Size = new System.Drawing.Size(140, 32);
            bCwFreqPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            bCwFreqPE.TabIndex = 7;
            bCwFreqPE.TerminatorPrefix = TerminatorPrefix.Giga;
            bCwFreqPE.TerminatorType = TerminatorType.Hertz;
            bCwFreqPE.Text = "1 GHz";
            bCwFreqPE.TextBoxLabel = "CW Freq";
            bCwFreqPE.ToolTipText = "";
            bCwFreqPE.UseVisualStyleBackColor = true;
            bCwFreqPE.Click += new System.EventHandler(ButtonNumeric_Click);
            // 
            // bModeGrpBox
            // 
            bModeGrpBox.Controls.Add(bAutoSel);
            bModeGrpBox.Controls.Add(bSweptSel);
            bModeGrpBox.Controls.Add(bFixedSel);
            bModeGrpBox.Location = new System.Drawing.Point(8, 15);
            bModeGrpBox.Name = "bModeGrpBox";
            bModeGrpBox.Size = new System.Drawing.Size(200, 52);
            bModeGrpBox.TabIndex = 3;
            bModeGrpBox.TabStop = false;
            bModeGrpBox.Text = "Mode";
            // 
            // bAutoSel
            // 
            bAutoSel.AutoSize = true;
            bAutoSel.Enabled = false;
            bAutoSel.Location = new System.Drawing.Point(139, 19);
            bAutoSel.Name = "bAutoSel";
            bAutoSel.Size = new System.Drawing.Size(47, 17);
            bAutoSel.TabIndex = 4;
            bAutoSel.TabStop = true;
            bAutoSel.Text = "Auto";
            bAutoSel.UseVisualStyleBackColor = true;
            bAutoSel.CheckedChanged += new System.EventHandler(bModeSelect_CheckedChanged);
            // 
            // bSweptSel
            // 
            bSweptSel.AutoSize = true;
            bSweptSel.Checked = true;
            bSweptSel.Location = new System.Drawing.Point(19, 19);
            bSweptSel.Name = "bSweptSel";
            bSweptSel.Size = new System.Drawing.Size(55, 17);
            bSweptSel.TabIndex = 1;
            bSweptSel.TabStop = true;
            bSweptSel.Text = "Swept";
            bSweptSel.UseVisualStyleBackColor = true;
            bSweptSel.CheckedChanged += new System.EventHandler(bModeSelect_CheckedChanged);
            // 
            // bFixedSel
            // 
            bFixedSel.AutoSize = true;
            bFixedSel.Location = new System.Drawing.Point(80, 19);
            bFixedSel.Name = "bFixedSel";
            bFixedSel.Size = new System.Drawing.Size(50, 17);
            bFixedSel.TabIndex = 2;
            bFixedSel.TabStop = true;
            bFixedSel.Text = "Fixed";
            bFixedSel.UseVisualStyleBackColor = true;
            bFixedSel.CheckedChanged += new System.EventHandler(bModeSelect_CheckedChanged);
            // 
            // textBoxPanel
            // 
            textBoxPanel.Controls.Add(textBoxToolStrip1);
            textBoxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            textBoxPanel.Location = new System.Drawing.Point(0, 0);
            textBoxPanel.Name = "textBoxPanel";
            textBoxPanel.Size = new System.Drawing.Size(677, 40);
            textBoxPanel.TabIndex = 13;
            // 
            // textBoxToolStrip1
            // 
            textBoxToolStrip1.Controller = null;
            textBoxToolStrip1.DecimalPlaces = 2;
            textBoxToolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxToolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxToolStrip1.KeyBoardFilter = null;
            textBoxToolStrip1.Label = "";
            textBoxToolStrip1.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            textBoxToolStrip1.Location = new System.Drawing.Point(0, 0);
            textBoxToolStrip1.Maximum = new decimal(new int[] { 1000, 0, 0, 65536 });
            textBoxToolStrip1.Minimum = new decimal(new int[] { 0, 0, 0, 65536 });
            textBoxToolStrip1.MinimumSize = new System.Drawing.Size(0, 35);
            textBoxToolStrip1.Name = "textBoxToolStrip1";
            textBoxToolStrip1.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            textBoxToolStrip1.ParamLabel = null;
            textBoxToolStrip1.ShowCloseButton = false;
            textBoxToolStrip1.Size = new System.Drawing.Size(677, 40);
            textBoxToolStrip1.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            textBoxToolStrip1.Stretch = true;
            textBoxToolStrip1.TabIndex = 0;
            textBoxToolStrip1.TerminatorPrefix = TerminatorPrefix.None;
            textBoxToolStrip1.TerminatorType = TerminatorType.None;
            textBoxToolStrip1.Text = "textBoxToolStrip1";
            // 
            // note
            // 
            note.AutoSize = true;
            note.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            note.ForeColor = System.Drawing.Color.Blue;
            note.Location = new System.Drawing.Point(80, 348);
            note.Name = "note";
            note.Size = new System.Drawing.Size(271, 16);
            note.TabIndex = 34;
            note.Text = "Note:  A maximum of 1 Auto can be selected.";
            note.Visible = false;
            // 
            // lFrequencySetup
            // 
            lFrequencySetup.Controls.Add(lFrequencyPanel);
            lFrequencySetup.Controls.Add(lModeGrpBox);
            lFrequencySetup.Location = new System.Drawing.Point(361, 365);
            lFrequencySetup.Name = "lFrequencySetup";
            lFrequencySetup.Size = new System.Drawing.Size(220, 267);
            lFrequencySetup.TabIndex = 35;
            lFrequencySetup.TabStop = false;
            lFrequencySetup.Text = "IF Frequency";
            // 
            // lFrequencyPanel
            // 
            lFrequencyPanel.Controls.Add(lSweptFrequencyGrpBox);
            lFrequencyPanel.Controls.Add(lFixedFrequencyGrpBox);
            lFrequencyPanel.Location = new System.Drawing.Point(8, 73);
            lFrequencyPanel.Name = "lFrequencyPanel";
            lFrequencyPanel.Size = new System.Drawing.Size(200, 136);
            lFrequencyPanel.TabIndex = 8;
            // 
            // lSweptFrequencyGrpBox
            // 
            lSweptFrequencyGrpBox.Controls.Add(lStartFrequencyGrpBox);
            lSweptFrequencyGrpBox.Controls.Add(lStopFrequencyGrpBox);
            lSweptFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            lSweptFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            lSweptFrequencyGrpBox.Name = "lSweptFrequencyGrpBox";
            lSweptFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            lSweptFrequencyGrpBox.TabIndex = 7;
            lSweptFrequencyGrpBox.TabStop = false;
            lSweptFrequencyGrpBox.Text = "Swept Frequency";
            // 
            // lStartFrequencyGrpBox
            // 
            lStartFrequencyGrpBox.Controls.Add(lStartFreqPE);
            lStartFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            lStartFrequencyGrpBox.Name = "lStartFrequencyGrpBox";
            lStartFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            lStartFrequencyGrpBox.TabIndex = 5;
            lStartFrequencyGrpBox.TabStop = false;
            lStartFrequencyGrpBox.Text = "Start Frequency";
            // 
            // lStartFreqPE
            // 
            lStartFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            lStartFreqPE.BorderColor = System.Drawing.Color.Blue;
            lStartFreqPE.DecimalPlaces = 0;
            lStartFreqPE.DecimalVal = new decimal(new int[] { 1, 0, 0, 0 });
            lStartFreqPE.FillRect = false;
            lStartFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lStartFreqPE.IsSelected = false;
            lStartFreqPE.LargeIncrment = new decimal(new int[] { 5, 0, 0, 0 });
            lStartFreqPE.Location = new System.Drawing.Point(23, 13);
            lStartFreqPE.MaximumVal = new decimal(new int[] { 80000000, 0, 0, 0 });
            lStartFreqPE.MinimumVal = new decimal(new int[] { 0, 0, 0, 0 });
            lStartFreqPE.Name = "lStartFreqPE";
            lStartFreqPE.Size = new System.Drawing.Size(140, 32);
            lStartFreqPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            lStartFreqPE.TabIndex = 6;
            lStartFreqPE.TerminatorPrefix = TerminatorPrefix.Giga;
            lStartFreqPE.TerminatorType = TerminatorType.Hertz;
            lStartFreqPE.Text = "1 GHz";
            lStartFreqPE.TextBoxLabel = " Start Freq";
            lStartFreqPE.ToolTipText = "";
            lStartFreqPE.UseVisualStyleBackColor = true;
            lStartFreqPE.Click += new System.EventHandler(ButtonNumeric_Click);
            // 
            // lStopFrequencyGrpBox
            // 
            lStopFrequencyGrpBox.Controls.Add(lStopFreqPE);
            lStopFrequencyGrpBox.Location = new System.Drawing.Point(6, 73);
            lStopFrequencyGrpBox.Name = "lStopFrequencyGrpBox";
            lStopFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            lStopFrequencyGrpBox.TabIndex = 6;
            lStopFrequencyGrpBox.TabStop = false;
            lStopFrequencyGrpBox.Text = "Stop Frequency";
            // 
            // lStopFreqPE
            // 
            lStopFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            lStopFreqPE.BorderColor = System.Drawing.Color.Blue;
            lStopFreqPE.DecimalPlaces = 0;
            lStopFreqPE.DecimalVal = new decimal(new int[] { 1, 0, 0, 0 });
            lStopFreqPE.FillRect = false;
            lStopFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lStopFreqPE.IsSelected = false;
            lStopFreqPE.LargeIncrment = new decimal(new int[] { 5, 0, 0, 0 });
            lStopFreqPE.Location = new System.Drawing.Point(23, 14);
            lStopFreqPE.MaximumVal = new decimal(new int[] { 80000000, 0, 0, 0 });
            lStopFreqPE.MinimumVal = new decimal(new int[] { 0, 0, 0, 0 });
            lStopFreqPE.Name = "lStopFreqPE";
            lStopFreqPE.Size = new System.Drawing.Size(140, 32);
            lStopFreqPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            lStopFreqPE.TabIndex = 7;
            lStopFreqPE.TerminatorPrefix = TerminatorPrefix.Giga;
            lStopFreqPE.TerminatorType = TerminatorType.Hertz;
            lStopFreqPE.Text = "1 GHz";
            lStopFreqPE.TextBoxLabel = "Stop Freq";
            lStopFreqPE.ToolTipText = "";
            lStopFreqPE.UseVisualStyleBackColor = true;
            lStopFreqPE.Click += new System.EventHandler(ButtonNumeric_Click);
            // 
            // lFixedFrequencyGrpBox
            // 
            lFixedFrequencyGrpBox.Controls.Add(lCwFrequencyGrpBox);
            lFixedFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            lFixedFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            lFixedFrequencyGrpBox.Name = "lFixedFrequencyGrpBox";
            lFixedFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            lFixedFrequencyGrpBox.TabIndex = 9;
            lFixedFrequencyGrpBox.TabStop = false;
            lFixedFrequencyGrpBox.Text = "Fixed Frequency";
            // 
            // lCwFrequencyGrpBox
            // 
            lCwFrequencyGrpBox.Controls.Add(lCwFreqPE);
            lCwFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            lCwFrequencyGrpBox.Name = "lCwFrequencyGrpBox";
            lCwFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            lCwFrequencyGrpBox.TabIndex = 5;
            lCwFrequencyGrpBox.TabStop = false;
            lCwFrequencyGrpBox.Text = "CW Frequency";
            // 
            // lCwFreqPE
            // 
            lCwFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            lCwFreqPE.BorderColor = System.Drawing.Color.Blue;
            lCwFreqPE.DecimalPlaces = 0;
            lCwFreqPE.DecimalVal = new decimal(new int[] { 1, 0, 0, 0 });
            lCwFreqPE.FillRect = false;
            lCwFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lCwFreqPE.IsSelected = false;
            lCwFreqPE.LargeIncrment = new decimal(new int[] { 5, 0, 0, 0 });
            lCwFreqPE.Location = new System.Drawing.Point(23, 13);
            lCwFreqPE.MaximumVal = new decimal(new int[] { 80000000, 0, 0, 0 });
            lCwFreqPE.MinimumVal = new decimal(new int[] { 0, 0, 0, 0 });
            lCwFreqPE.Name = "lCwFreqPE";
            lCwFreqPE.Size = new System.Drawing.Size(140, 32);
            lCwFreqPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            lCwFreqPE.TabIndex = 7;
            lCwFreqPE.TerminatorPrefix = TerminatorPrefix.Giga;
            lCwFreqPE.TerminatorType = TerminatorType.Hertz;
            lCwFreqPE.Text = "1 GHz";
            lCwFreqPE.TextBoxLabel = "CW Freq ";
            lCwFreqPE.ToolTipText = "";
            lCwFreqPE.UseVisualStyleBackColor = true;
            lCwFreqPE.Click += new System.EventHandler(ButtonNumeric_Click);
            // 
            // lModeGrpBox
            // 
            lModeGrpBox.Controls.Add(lAutoSel);
            lModeGrpBox.Controls.Add(lSweptSel);
            lModeGrpBox.Controls.Add(lFixedSel);
            lModeGrpBox.Location = new System.Drawing.Point(8, 15);
            lModeGrpBox.Name = "lModeGrpBox";
            lModeGrpBox.Size = new System.Drawing.Size(200, 52);
            lModeGrpBox.TabIndex = 3;
            lModeGrpBox.TabStop = false;
            lModeGrpBox.Text = "Mode";
            // 
            // lAutoSel
            // 
            lAutoSel.AutoSize = true;
            lAutoSel.Enabled = false;
            lAutoSel.Location = new System.Drawing.Point(136, 19);
            lAutoSel.Name = "lAutoSel";
            lAutoSel.Size = new System.Drawing.Size(47, 17);
            lAutoSel.TabIndex = 3;
            lAutoSel.TabStop = true;
            lAutoSel.Text = "Auto";
            lAutoSel.UseVisualStyleBackColor = true;
            lAutoSel.CheckedChanged += new System.EventHandler(iModeSelect_CheckedChanged);
            // 
            // lSweptSel
            // 
            lSweptSel.AutoSize = true;
            lSweptSel.Checked = true;
            lSweptSel.Location = new System.Drawing.Point(19, 19);
            lSweptSel.Name = "lSweptSel";
            lSweptSel.Size = new System.Drawing.Size(55, 17);
            lSweptSel.TabIndex = 1;
            lSweptSel.TabStop = true;
            lSweptSel.Text = "Swept";
            lSweptSel.UseVisualStyleBackColor = true;
            lSweptSel.CheckedChanged += new System.EventHandler(iModeSelect_CheckedChanged);
            // 
            // lFixedSel
            // 
            lFixedSel.AutoSize = true;
            lFixedSel.Location = new System.Drawing.Point(80, 19);
            lFixedSel.Name = "lFixedSel";
            lFixedSel.Size = new System.Drawing.Size(50, 17);
            lFixedSel.TabIndex = 2;
            lFixedSel.TabStop = true;
            lFixedSel.Text = "Fixed";
            lFixedSel.UseVisualStyleBackColor = true;
            lFixedSel.CheckedChanged += new System.EventHandler(iModeSelect_CheckedChanged);
            // 
            // conversionGrpBox
            // 
            conversionGrpBox.Controls.Add(conversion3Sel);
            conversionGrpBox.Controls.Add(conversion2Sel);
            conversionGrpBox.Controls.Add(conversion1Sel);
            conversionGrpBox.Location = new System.Drawing.Point(81, 638);
            conversionGrpBox.Name = "conversionGrpBox";
            conversionGrpBox.Size = new System.Drawing.Size(540, 41);
            conversionGrpBox.TabIndex = 36;
            conversionGrpBox.TabStop = false;
            conversionGrpBox.Text = "Conversion";
            conversionGrpBox.Visible = false;
            // 
            // conversion3Sel
            // 
            conversion3Sel.AutoSize = true;
            conversion3Sel.Location = new System.Drawing.Point(391, 18);
            conversion3Sel.Name = "conversion3Sel";
            conversion3Sel.Size = new System.Drawing.Size(128, 17);
            conversion3Sel.TabIndex = 2;
            conversion3Sel.Text = "RF = IF-LO (Up, USB)";
            conversion3Sel.UseVisualStyleBackColor = true;
            // 
            // conversion2Sel
            // 
            conversion2Sel.AutoSize = true;
            conversion2Sel.Location = new System.Drawing.Point(220, 18);
            conversion2Sel.Name = "conversion2Sel";
            conversion2Sel.Size = new System.Drawing.Size(106, 17);
            conversion2Sel.TabIndex = 1;
            conversion2Sel.Text = "RF = LO-IF (LSB)";
            conversion2Sel.UseVisualStyleBackColor = true;
            // 
            // conversion1Sel
            // 
            conversion1Sel.AutoSize = true;
            conversion1Sel.Checked = true;
            conversion1Sel.Location = new System.Drawing.Point(19, 18);
            conversion1Sel.Name = "conversion1Sel";
            conversion1Sel.Size = new System.Drawing.Size(142, 17);
            conversion1Sel.TabIndex = 0;
            conversion1Sel.TabStop = true;
            conversion1Sel.Text = "RF = IF+LO (Down,USB)";
            conversion1Sel.UseVisualStyleBackColor = true;
            // 
            // harmonicLOGrpBox
            // 
            harmonicLOGrpBox.Controls.Add(divLbl);
            harmonicLOGrpBox.Controls.Add(multLbl);
            harmonicLOGrpBox.Controls.Add(divNumUpDown);
            harmonicLOGrpBox.Controls.Add(multNumUpDown);
            harmonicLOGrpBox.Location = new System.Drawing.Point(10, 210);
            harmonicLOGrpBox.Name = "harmonicLOGrpBox";
            harmonicLOGrpBox.Size = new System.Drawing.Size(200, 50);
            harmonicLOGrpBox.TabIndex = 9;
            harmonicLOGrpBox.TabStop = false;
            harmonicLOGrpBox.Text = "Harmonic LO";
            // 
            // divLbl
            // 
            divLbl.AutoSize = true;
            divLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divLbl.Location = new System.Drawing.Point(96, 23);
            divLbl.Name = "divLbl";
            divLbl.Size = new System.Drawing.Size(34, 13);
            divLbl.TabIndex = 3;
            divLbl.Text = "/ Div.";
            // 
            // multLbl
            // 
            multLbl.AutoSize = true;
            multLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            multLbl.Location = new System.Drawing.Point(1, 23);
            multLbl.Name = "multLbl";
            multLbl.Size = new System.Drawing.Size(30, 13);
            multLbl.TabIndex = 2;
            multLbl.Text = "Mult.";
            // 
            // divNumUpDown
            // 
            divNumUpDown.Location = new System.Drawing.Point(130, 20);
            divNumUpDown.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            divNumUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            divNumUpDown.Name = "divNumUpDown";
            divNumUpDown.Size = new System.Drawing.Size(64, 20);
            divNumUpDown.TabIndex = 1;
            divNumUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            divNumUpDown.ValueChanged += new System.EventHandler(HarmonicLOParam_ValueChanged);
            // 
            // multNumUpDown
            // 
            multNumUpDown.Location = new System.Drawing.Point(32, 20);
            multNumUpDown.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            multNumUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            multNumUpDown.Name = "multNumUpDown";
            multNumUpDown.Size = new System.Drawing.Size(64, 20);
            multNumUpDown.TabIndex = 0;
            multNumUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            multNumUpDown.ValueChanged += new System.EventHandler(HarmonicLOParam_ValueChanged);
            // 
            // MixerFrequencySweepFrequencySetupNoRSide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 726);
            DialogName = "MixerFrequencySweepFrequencySetup";
            this.Name = "MixerFrequencySweepFrequencySetupNoRSide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Frequency [Frequency Sweep]";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            mixerDiagramPanel.ResumeLayout(false);
            mixerDiagramPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(mixerPictureBox)).EndInit();
            configurePortGrpBox.ResumeLayout(false);
            bFrequencySetup.ResumeLayout(false);
            bFrequencyPanel.ResumeLayout(false);
            bSweptFrequencyGrpBox.ResumeLayout(false);
            bStartFrequencyGrpBox.ResumeLayout(false);
            bStopFrequencyGrpBox.ResumeLayout(false);
            bFixedFrequencyGrpBox.ResumeLayout(false);
            bCwFrequencyGrpBox.ResumeLayout(false);
            bModeGrpBox.ResumeLayout(false);
            bModeGrpBox.PerformLayout();
            textBoxPanel.ResumeLayout(false);
            textBoxPanel.PerformLayout();
            lFrequencySetup.ResumeLayout(false);
            lFrequencyPanel.ResumeLayout(false);
            lSweptFrequencyGrpBox.ResumeLayout(false);
            lStartFrequencyGrpBox.ResumeLayout(false);
            lStopFrequencyGrpBox.ResumeLayout(false);
            lFixedFrequencyGrpBox.ResumeLayout(false);
            lCwFrequencyGrpBox.ResumeLayout(false);
            lModeGrpBox.ResumeLayout(false);
            lModeGrpBox.PerformLayout();
            conversionGrpBox.ResumeLayout(false);
            conversionGrpBox.PerformLayout();
            harmonicLOGrpBox.ResumeLayout(false);
            harmonicLOGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(divNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(multNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Retitles the three conversion choices and the right-hand frequency group so they name RF
        /// when UpConverter is set and IF otherwise. The radio buttons keep their checked state;
        /// only their text changes.
        /// </summary>
        private void UpdateLabelsBaseOnUpConverter()
        {
            if (UpConverter)
            {
                conversion1Sel.Text = "RF = IF + LO(Up)";
                conversion2Sel.Text = "RF = LO-IF (Down,LSB)";
                conversion3Sel.Text = "RF = IF - LO(Down, USB)";
                lFrequencySetup.Text = "RF Frequency";
            }
            else
            {
                conversion1Sel.Text = "IF = RF-LO(Down,USB)";
                conversion2Sel.Text = "IF = LO-RF (Down,LSB)";
                conversion3Sel.Text = "IF = RF + LO(Up)";
                lFrequencySetup.Text = "IF Frequency";
            }
        }

        /// <summary>
        /// Enabling also turns on the base menu tool strip through BaseMenuControl. Disabling
        /// affects only this dialog's text box strip and leaves the base strip as it is.
        /// </summary>
        protected void EnableTextToolStrip(bool bEnable)
        {
            if (textBoxToolStrip1 != null)
            {
                if (bEnable)
                {
                    BaseMenuControl.SetToolStripEnable(true);
                }
                textBoxToolStrip1.Enabled = bEnable;
            }
        }

        public MixerFrequencySweepFrequencySetupNoRSide()
        {
            // InitializeComponent must run first, because the label and up-down controls passed by
            // ref below are created there.
            InitializeComponent();
            textBoxToolStrip1.ShowCloseButton = false;
            ResetHarmonicLOParams(ref mByNLbl, ref multNumUpDown, ref divNumUpDown);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Event wiring follows visibility: the dialog subscribes when shown and unsubscribes
            // when hidden. Nothing is wired while Channels is null.
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }


        #region "Update on Open functions"
        /// <summary>
        /// Sets each port label's text and color from the two port selections.
        /// updateBaseLocalVariables may later overwrite this text with the signal's own port.
        /// </summary>
        private void updatePortSelections()
        {
            portL.Text = GetMixerPortStr(LPortSelection);
            portL.BackColor = GetPortColor(LPortSelection);

            portB.Text = GetMixerPortStr(BPortSelection);
            portB.BackColor = GetPortColor(BPortSelection);
        }

        /// <summary>
        /// Converts a value in hertz into a display number plus a prefix chosen by UnitConversion.
        /// The Giga initializer is always replaced, because out arguments must be assigned by the
        /// callee.
        /// </summary>
        private void updateButtonNumeric(ButtonNumeric btn, double val)
        {
            TerminatorPrefix setting = TerminatorPrefix.Giga;
            decimal dVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val), TerminatorType.Hertz, out setting);

            btn.DecimalVal = dVal;
            btn.TerminatorPrefix = setting;
        }

        /// <summary>
        /// In the three-frequency dual source setup, the RF/IF side is hidden completely (group and
        /// diagram label), and only the LO side stays editable.
        /// </summary>
        protected void UpdateAccordingToDualSrcConfig3FreqSetup()
        {
            if (IsDualSrcConfig3FreqSetup())
            {
                lFrequencyLabel.Visible = false;
                lFrequencySetup.Visible = false;
            }
            else
            {
                lFrequencyLabel.Visible = true;
                lFrequencySetup.Visible = true;
            }
        }

        /// <summary>
        /// MixerB is shown for an up converter and MixerA otherwise.
        /// </summary>
        protected void UpdateMixerPictureBox(bool UpConverter) 
        {
            if (UpConverter)
                mixerPictureBox.Image = SolriFen.Properties.Resources.MixerB;
            else
                mixerPictureBox.Image = SolriFen.Properties.Resources.MixerA;
        }

        /// <summary>
        /// Loads the current signal state into every control. Pictures, visibility and titles are
        /// set first, then the signal to edit is chosen, then its mode, numeric fields and labels.
        /// </summary>
        protected override void updateBaseLocalVariables()
        {
            UpdateMixerPictureBox(UpConverter);
            UpdateAccordingToDualSrcConfig3FreqSetup();
            UpdateLabelsBaseOnUpConverter();

            updatePortSelections();
            Text = "Set Frequency " + GetAppropriateSweepTitle(SweepType);
            IMixerSignalSetup signal = null;
            Label label = null;

            // Checks the conversion radio button that matches the stored ConversionSel before any
            // validation reads it back.
            updateConversionSel();

            IMixerSignalSetup l;
            // In every branch signal and l are the same object (RFSignal for an up converter,
            // IFSignal otherwise), and label is always lFrequencyLabel. The branches differ only
            // in the port used for portL: the configured selection in the three-frequency setup,
            // and the signal's own port otherwise.
            if (IsDualSrcConfig3FreqSetup())
            {
                if (UpConverter)
                {
                    portL.Text = GetMixerPortStr(LPortSelection);

                    signal = RFSignal;
                    label = lFrequencyLabel;

                    l = RFSignal;
                }
                else
                {
                    portL.Text = GetMixerPortStr(LPortSelection);
                    signal = IFSignal;
                    label = lFrequencyLabel;

                    l = IFSignal;
                }
            }
            else
            {
                if (UpConverter)
                {
                    portL.Text = GetMixerPortStr(RFSignal.Port);

                    signal = RFSignal;
                    label = lFrequencyLabel;

                    l = RFSignal;
                }
                else
                {
                    signal = IFSignal;
                    label = lFrequencyLabel;
                    portL.Text = GetMixerPortStr(IFSignal.Port);

                    l = IFSignal;
                }
            }

            // Setting the radio buttons here fires the mode handlers, which show the matching
            // Swept or Fixed panel.
            UpdateMixerMode(l);

            updateButtonNumeric(lStartFreqPE, l.StartFreq);
            updateButtonNumeric(lStopFreqPE, l.StopFreq);
            updateButtonNumeric(lCwFreqPE, l.CWFreq);

            updateButtonNumeric(bStartFreqPE, LOSignal.StartFreq);
            updateButtonNumeric(bStopFreqPE, LOSignal.StopFreq);
            updateButtonNumeric(bCwFreqPE, LOSignal.CWFreq);

            portB.Text = GetMixerPortStr(LOSignal.Port);

            IMixerSignalSetup s1 = signal;
            // A signal on Mixer_Port_7 gets a blank diagram label instead of a frequency string.
            if (s1.Port == MixerPortSelection.Mixer_Port_7)
            {
                label.Text = " ";
            }
            else
            {
                label.Text = GetFreqStringWithNewLine(s1.StartFreq, s1.StopFreq, s1.CWFreq, TerminatorType.Hertz, s1.MixerMode, true, s1.AutoMixerMode);
            }

            s1 = LOSignal;
            // When the LO is on Mixer_Port_7, the whole LO setup group is disabled and hidden, so
            // only the other side can be edited.
            if (LOSignal.Port == MixerPortSelection.Mixer_Port_7)
            {
                bFrequencyLabel.Text = " ";

                bFrequencySetup.Enabled = false;
                bFrequencySetup.Visible = false;
            }
            else
            {
                bFrequencyLabel.Text = GetFreqStringWithNewLine(s1.StartFreq, s1.StopFreq, s1.CWFreq, TerminatorType.Hertz, s1.MixerMode, true, s1.AutoMixerMode);
                bFrequencySetup.Enabled = true;
                bFrequencySetup.Visible = true;
            }

            BPowerLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);

            // s1 now refers to LOSignal, so the power annotations always describe the LO.
            BPowerLabel.SetupAnnotationsForCW(s1, this);
        }

        /// <summary>
        /// Mirrors the stored modes into the radio buttons. Auto, or any mode other than Fixed,
        /// falls to the default case and checks Swept, so the Auto buttons are never checked from
        /// here.
        /// </summary>
        private void UpdateMixerMode(IMixerSignalSetup lSignal)
        {
            switch(lSignal.MixerMode)
            {
                case MixerMode.Fixed:
                    lFixedSel.Checked = true;
                    break;
                case MixerMode.Swept:
                default:
                    lSweptSel.Checked = true;
                    break;
            }

            switch (LOSignal.MixerMode)
            {
                case MixerMode.Fixed:
                    bFixedSel.Checked = true;
                    break;
                case MixerMode.Swept:
                default:
                    bSweptSel.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// A ConversionSel outside the three listed values leaves the radio buttons unchanged, so
        /// the designer default (conversion1Sel) remains.
        /// </summary>
        private void updateConversionSel()
        {
            switch (ConversionSel)
            {
                case MixerConversion.Conversion_1_LOx1_IFx1_RF:
                    conversion1Sel.Checked = true; break;
                case MixerConversion.Conversion_2_LOx1_IFx1_RF:
                    conversion2Sel.Checked = true; break;
                case MixerConversion.Conversion_3_LOx1_IFx1_RF:
                    conversion3Sel.Checked = true; break;
            }
        }

        #endregion

        #region "Event Handling functions"
        /// <summary>
        /// Adds or removes the msender handler along with the base events. Removal works with a new
        /// delegate because delegates compare equal by target and method. Both paths then reload
        /// the multiplier/divisor controls from LOSignal, so reopening the dialog discards unsaved
        /// harmonic edits.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                msender.NumericValueChanged += new EventHandler(msender_NumericValueChanged);
            }
            else
            {
                msender.NumericValueChanged -= new EventHandler(msender_NumericValueChanged);
            }

            UpdateHarmonicLOParams(ref mByNLbl, ref multNumUpDown, ref divNumUpDown, LOSignal.Multiplier, LOSignal.Divisor);
        }

        /// <summary>
        /// Rebinds the tool strip to btn in the same way ButtonNumeric_Click does, but leaves the
        /// selection highlight alone. It runs after each edit so the text box shows the value with
        /// its new prefix.
        /// </summary>
        private void UpdateTextBox(ButtonNumeric btn)
        {
            msender.NumericVal = btn.DecimalVal;
            msender.TerminatorType = btn.TerminatorType;
            msender.TerminatorPrefix = btn.TerminatorPrefix;
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            msender.ParamLabelVal = btn.Name;
            msender.MinimumVal = btn.MinimumVal;
            msender.MaximumVal = btn.MaximumVal;
            msender.LargeIncrement = btn.LargeIncrment;
            msender.SmallIncrement = btn.SmallIncrement;

            textBoxToolStrip1.Label = GetPreceedingTextBoxString(btn.Name) + btn.TextBoxLabel;

            textBoxToolStrip1.Controller = msender;
        }


        /// <summary>
        /// Receives values typed into the tool strip and writes them back into the field whose Name
        /// msender carries.
        /// </summary>
        void msender_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast requires a NumericItemEvent. Any other argument type, or any failure
                // below, is caught and written to the console, and the field is left unchanged.
                SolriFen.Events.NumericItemEvent ne = (SolriFen.Events.NumericItemEvent)e;
                TerminatorPrefix setting = TerminatorPrefix.Giga;
                // The result can come back with a different prefix than the one typed, so both
                // value and prefix are stored on the button.
                decimal dVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(ne.NumericVal,
                    msender.TerminatorType, out setting);

                // An unmatched ParamLabelVal falls back to lStartFreqPE.
                ButtonNumeric btn = lStartFreqPE;
                switch (msender.ParamLabelVal)
                {
                    case "bStartFreqPE":
                        btn = bStartFreqPE; break;
                    case "bStopFreqPE":
                        btn = bStopFreqPE; break;
                    case "bCwFreqPE":
                        btn = bCwFreqPE; break;
                    case "lStartFreqPE":
                        btn = lStartFreqPE; break;
                    case "lStopFreqPE":
                        btn = lStopFreqPE; break;
                    case "lCwFreqPE":
                        btn = lCwFreqPE; break;
                }

                btn.DecimalVal = dVal;
                btn.TerminatorPrefix = setting;
                btn.Invalidate();

                UpdateTextBox(btn);
                UpdateLabels();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the LO diagram label from the field texts, then updates the power label's
        /// visibility for the LO port and mode.
        /// </summary>
        private void updateBFreqLabels()
        {
            MixerMode selMode = MixerMode.Swept;
            if (bFixedSel.Checked)
            {
                bFrequencyLabel.Text = bCwFreqPE.Text;
                selMode = MixerMode.Fixed;
            }
            else if (bSweptSel.Checked)
            {
                // Text of 7 or more characters forces a line break, so the label stays within its
                // 170-pixel maximum width. For example, "5 GHz" and "10 GHz" (6 characters) give
                // "5 GHz to 10 GHz" on one line, while "12.5 GHz" (8 characters) puts the stop
                // value on a second line.
                if (bStartFreqPE.Text.Length >= 7 ||
                    bStopFreqPE.Text.Length >= 7)
                {
                    bFrequencyLabel.Text = bStartFreqPE.Text + " to " + Environment.NewLine + bStopFreqPE.Text;
                }
                else
                {
                    bFrequencyLabel.Text = bStartFreqPE.Text + " to " + bStopFreqPE.Text;
                }
                selMode = MixerMode.Swept;
            }
            else
            {
                // Neither Swept nor Fixed is checked, so the mode is treated as Auto and no
                // frequencies are shown.
                bFrequencyLabel.Text = "??? to ???";
                selMode = MixerMode.Auto;
            }

            IMixerSignalSetup setup = LOSignal;

            if (setup.Port != MixerPortSelection.Mixer_Port_7)
            {
                // External source ports show only the power label, whatever the mode.
                if (IsExternalSrcPort(setup.Port))
                {
                    BPowerLabel.OnlyShowPowerLabel();
                }
                else
                {
                    if (selMode == MixerMode.Auto)
                    {
                        BPowerLabel.UpdateVisibilityBasedOnAuto(EnableModularBB);
                    }
                    else
                    {
                        double startVal;
                        double stopVal;
                        // Swept sends the start and stop values. Fixed sends the CW value as both,
                        // e.g. 1 GHz gives a start and stop of the same frequency.
                        if (selMode == MixerMode.Swept)
                        {
                            startVal = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStartFreqPE.DecimalVal),
                                bStartFreqPE.TerminatorType, bStartFreqPE.TerminatorPrefix);
                            stopVal = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStopFreqPE.DecimalVal),
                                bStopFreqPE.TerminatorType, bStopFreqPE.TerminatorPrefix);
                        }
                        else
                        {
                            startVal = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bCwFreqPE.DecimalVal),
                                bCwFreqPE.TerminatorType, bCwFreqPE.TerminatorPrefix);
                            stopVal = startVal;
                        }

                        BPowerLabel.UpdateVisibilityBasedOnFreq(startVal, stopVal, setup.Port, this);
                    }
                   
                }
            }
            else
            {
                // An LO on Mixer_Port_7 hides the power label entirely.
                BPowerLabel.SetVisible(false);
                
            }

            
        }

        private void updateIFreqLabels()
        {
            if (IsDualSrcConfig3FreqSetup())
            {
                return; //No more slider labels in 3 frequencies set up since it's hidden
            }


            // Same text rules as the LO label, but the power label is not touched.
            if (lFixedSel.Checked)
            {
                lFrequencyLabel.Text = lCwFreqPE.Text;
            }
            else if (lSweptSel.Checked)
            {
                if (lStartFreqPE.Text.Length >= 7 ||
                    lStopFreqPE.Text.Length >= 7)
                {
                    lFrequencyLabel.Text = lStartFreqPE.Text + " to " + Environment.NewLine + lStopFreqPE.Text;
                }
                else
                {
                    lFrequencyLabel.Text = lStartFreqPE.Text + " to " + lStopFreqPE.Text;
                }
            }
            else
            {
                lFrequencyLabel.Text = "??? to ???";
            }
        }

        /// <summary>
        /// The LO label is rebuilt before the RF/IF label; the two updates are independent.
        /// </summary>
        private void UpdateLabels()
        {
            updateBFreqLabels();
            updateIFreqLabels();
        }

        /// <summary>
        /// Shows the Swept or Fixed frequency box for the LO, or hides the whole panel when neither
        /// is checked (Auto). The handler fires for both the button being unchecked and the one
        /// being checked, so it reads the current state rather than the sender.
        /// </summary>
        private void bModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (bSweptSel.Checked)
            {
                bFrequencyPanel.Visible = true;
                bSweptFrequencyGrpBox.Visible = true;
                bFixedFrequencyGrpBox.Visible = false;

            }
            else if (bFixedSel.Checked)
            {
                bFrequencyPanel.Visible = true;
                bFixedFrequencyGrpBox.Visible = true;
                bSweptFrequencyGrpBox.Visible = false;
            }
            else
            {
                bFrequencyPanel.Visible = false;
            }

            updateBFreqLabels();
        }

        /// <summary>
        /// RF/IF counterpart of bModeSelect_CheckedChanged, with the same show/hide rules.
        /// </summary>
        private void iModeSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (lSweptSel.Checked)
            {
                lFrequencyPanel.Visible = true;
                lSweptFrequencyGrpBox.Visible = true;
                lFixedFrequencyGrpBox.Visible = false;

            }
            else if (lFixedSel.Checked)
            {
                lFrequencyPanel.Visible = true;
                lFixedFrequencyGrpBox.Visible = true;
                lSweptFrequencyGrpBox.Visible = false;
            }
            else
            {
                lFrequencyPanel.Visible = false;
            }

            updateIFreqLabels();
        }

        /// <summary>
        /// At most one of the two sides may be Auto. Even one Auto is rejected when either port
        /// selection is Mixer_Port_7. Each rejection shows an error box and returns false.
        /// </summary>
        private bool ValidateOneAuto()
        {
            bool isValid = true;
            int count = 0;
            if (lAutoSel.Checked)
                count++;
            if (bAutoSel.Checked)
                count++;

            if (count > 1)
            {
                isValid = false;
                MessageBox.Show("Maximum of 1 Auto selection allowed.  Please try again.", "Too many auto selections",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (count > 0)
            {
                if (LPortSelection == MixerPortSelection.Mixer_Port_7 ||
                 BPortSelection == MixerPortSelection.Mixer_Port_7 )
                {
                    isValid = false;
                    MessageBox.Show("Cannot have auto when inputs are not specified.  Not enough info to calculate equations. Please try again.", "Too many auto selections",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Writes the accepted values back into the live signals: the conversion choice first, then
        /// the LO signal, then RFSignal for an up converter or IFSignal otherwise. Only the edited
        /// side is cloned from the temporary signals.
        /// </summary>
        private void updateMTVariables(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal, IMixerLOSignalSetup loSignal)
        {
            //Update conversionSel
            ConversionSel = GetConversionSelected();

            IMixerSignalSetup newSignal = IFSignal;
            IMixerSignalSetup cloneSignal = ifSignal;
            if (UpConverter)
            {
                newSignal = RFSignal;
                cloneSignal = rfSignal;
            }
            SystemControl.MixerController.CloneMixerLOSignalFreqItems(LOSignal, loSignal);
            SystemControl.MixerController.CloneMixerSignalFreqItems(newSignal, cloneSignal);
        }

        /// <summary>
        /// The checks are tested in order. If none of the three is checked, conversion 3 is
        /// returned.
        /// </summary>
        private MixerConversion GetConversionSelected()
        {
            MixerConversion selConversion = MixerConversion.Conversion_1_LOx1_IFx1_RF;
            if (conversion1Sel.Checked)
            {
                selConversion = MixerConversion.Conversion_1_LOx1_IFx1_RF;
            }
            else if (conversion2Sel.Checked)
            {
                selConversion = MixerConversion.Conversion_2_LOx1_IFx1_RF;
            }
            else
            {
                selConversion = MixerConversion.Conversion_3_LOx1_IFx1_RF;
            }

            return selConversion;
        }

        /// <summary>
        /// Writes the RF/IF side's mode and its three frequencies, converted from each field's
        /// value, type and prefix, into lSignal.
        /// </summary>
        private void UpdateLSignal(IMixerSignalSetup lSignal)
        {
            if (lAutoSel.Checked)
            {
                lSignal.MixerMode = MixerMode.Auto;
            }
            else if (lSweptSel.Checked)
            {
                lSignal.MixerMode = MixerMode.Swept;
            }
            else
            {
                lSignal.MixerMode = MixerMode.Fixed;
            }

            lSignal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lStartFreqPE.DecimalVal),
                            lStartFreqPE.TerminatorType, lStartFreqPE.TerminatorPrefix);

            lSignal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lStopFreqPE.DecimalVal),
                            lStopFreqPE.TerminatorType, lStopFreqPE.TerminatorPrefix);

            lSignal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(lCwFreqPE.DecimalVal),
                            lCwFreqPE.TerminatorType, lCwFreqPE.TerminatorPrefix);
        }

        /// <summary>
        /// Same as UpdateLSignal, but it reads the LO controls.
        /// </summary>
        private void UpdateLOSignal(IMixerSignalSetup signal)
        {
            if (bAutoSel.Checked)
            {
                signal.MixerMode = MixerMode.Auto;
            }
            else if (bSweptSel.Checked)
            {
                signal.MixerMode = MixerMode.Swept;
            }
            else
            {
                signal.MixerMode = MixerMode.Fixed;
            }

            signal.StartFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStartFreqPE.DecimalVal),
                            bStartFreqPE.TerminatorType, bStartFreqPE.TerminatorPrefix);

            signal.StopFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bStopFreqPE.DecimalVal),
                            bStopFreqPE.TerminatorType, bStopFreqPE.TerminatorPrefix);

            signal.CWFreq = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(bCwFreqPE.DecimalVal),
                            bCwFreqPE.TerminatorType, bCwFreqPE.TerminatorPrefix);
        }

        /// <summary>
        /// Fills the temporary signals from the controls, then has the mixer controller validate
        /// all three together with the conversion, band settings and sweep type.
        /// </summary>
        private bool ValidateFreqRanges(IMixerSignalSetup rfSignal, IMixerSignalSetup ifSignal, IMixerLOSignalSetup loSignal)
        {
            bool isValid = false;

            IMixerSignalSetup r = rfSignal;
            IMixerSignalSetup i = ifSignal;
            IMixerSignalSetup l = loSignal;
            // For an up converter the editable side is the RF signal, so UpdateLSignal must write
            // into rfSignal rather than ifSignal.
            if (UpConverter)
            {
                i = rfSignal;
                r = ifSignal;
            }

            UpdateLSignal(i);
            UpdateLOSignal(l);
            string errMsg = " ";
            MixerValidStatus status = SystemControl.MixerController.ValidateFreqRange(rfSignal, ifSignal, loSignal, EnableModularBB, ModularBandCfg, GetConversionSelected(), UpConverter, SweepType, ref errMsg);
            if (status == MixerValidStatus.Valid)
            {
                isValid = true;
            }
            else
            {
                MessageBox.Show(errMsg, "Invalid FreqRanges", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isValid;
        }

        /// <summary>
        /// Builds temporary signals so nothing live changes unless validation passes. The side not
        /// being edited is created on Mixer_Port_7 with Fixed modes.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            IMixerSignalSetup rf = null;
            IMixerSignalSetup ifs = null;
            IMixerLOSignalSetup lo = SystemControl.MixerController.GetTempLOMixerSignal(MixerSignals.LO, LOSignal.Port, LOSignal.MixerMode, LOSignal.PowerMixerMode);
            // The harmonic multiplier and divisor go onto the temporary LO before validation, so
            // the validator sees them.
            lo.Multiplier = (double)multNumUpDown.Value;
            lo.Divisor = (double)divNumUpDown.Value;
            if (UpConverter)
            {
                rf = SystemControl.MixerController.GetTempMixerSignal(MixerSignals.RF, RFSignal.Port, RFSignal.MixerMode, RFSignal.PowerMixerMode);
                ifs = SystemControl.MixerController.GetTempMixerSignal(MixerSignals.IF, MixerPortSelection.Mixer_Port_7, MixerMode.Fixed, MixerMode.Fixed);
            }
            else
            {
                ifs = SystemControl.MixerController.GetTempMixerSignal(MixerSignals.IF, IFSignal.Port, IFSignal.MixerMode, IFSignal.PowerMixerMode);
                rf = SystemControl.MixerController.GetTempMixerSignal(MixerSignals.RF, MixerPortSelection.Mixer_Port_7, MixerMode.Fixed, MixerMode.Fixed);
            }
            
            

            // ValidateOneAuto runs first, and short-circuiting skips the range check after it
            // fails. On any failure the dialog stays open and the live signals are untouched.
            if (ValidateOneAuto() && ValidateFreqRanges(rf, ifs, lo))
            {
                updateMTVariables(rf, ifs, lo);
                Close();
            }

            rf = null;
            ifs = null;
            lo = null;
        }
        #endregion

        /// <summary>
        /// Moves the highlight to the clicked field and binds msender to it with that field's
        /// value, unit, limits, increments and Name. The tool strip then edits that field until
        /// another field is clicked.
        /// </summary>
        private void ButtonNumeric_Click(object sender, EventArgs e)
        {
            ButtonNumeric btn = (ButtonNumeric)sender;

            if (selectedTextItem != null)
            {
                selectedTextItem.IsSelected = false;
            }

            selectedTextItem = btn;
            selectedTextItem.IsSelected = true;

            msender.NumericVal = btn.DecimalVal;
            msender.TerminatorType = btn.TerminatorType;
            msender.TerminatorPrefix = btn.TerminatorPrefix;
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            msender.ParamLabelVal = btn.Name;
            msender.MinimumVal = btn.MinimumVal;
            msender.MaximumVal = btn.MaximumVal;
            msender.LargeIncrement = btn.LargeIncrment;
            msender.SmallIncrement = btn.SmallIncrement;

            textBoxToolStrip1.Label = GetPreceedingTextBoxString(btn.Name) + btn.TextBoxLabel;

            textBoxToolStrip1.Controller = msender;            
        }

        /// <summary>
        /// Draws a one-pixel black frame. The width and height are reduced by the pen width so the
        /// right and bottom edges fall inside the client area; for example, a 534-pixel-wide panel
        /// gets a 533-wide rectangle covering columns 0 to 533.
        /// </summary>
        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
            mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
            int bw = 1; // border width
            using (Pen pen = new Pen(Color.Black, bw))
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(
                                                    0,
                                                    0,
                                                    mixerDiagramPanel.ClientSize.Width - bw,
                                                    mixerDiagramPanel.ClientSize.Height - bw));
            }
        }

        /// <summary>
        /// Refreshes the multiplier/divisor ratio label from both up-down values, then rebuilds
        /// both frequency labels.
        /// </summary>
        private void HarmonicLOParam_ValueChanged(object sender, EventArgs e)
        {
            UpdateHarmonicLORatioLabel((double)multNumUpDown.Value, (double)divNumUpDown.Value, ref mByNLbl);

            UpdateLabels();
        }
    }
}
