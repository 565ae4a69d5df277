using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ThreePortCalTRLDlg : BaseRFCalDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;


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
            refImpedanceLabel = new System.Windows.Forms.Label();
            refImpedancePE = new System.Windows.Forms.NumericUpDown();
            selectTypeGrpBox = new System.Windows.Forms.GroupBox();
            twoTrlSelect = new System.Windows.Forms.RadioButton();
            trlSingletonSel = new System.Windows.Forms.RadioButton();
            definitionPanel = new System.Windows.Forms.Panel();
            trlSingletonGrpBox = new System.Windows.Forms.GroupBox();
            trlBandDefTableControlCal = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl();
            lineRepresentationGrpBox = new System.Windows.Forms.GroupBox();
            EffectiveLengthNoteSingleton = new System.Windows.Forms.Label();
            phyLengthRadioButton = new System.Windows.Forms.RadioButton();
            delayRadioButton = new System.Windows.Forms.RadioButton();
            lengthRadioButton = new System.Windows.Forms.RadioButton();
            singletonPortConfiguration = new System.Windows.Forms.GroupBox();
            twoPortTRLGrpBox = new System.Windows.Forms.GroupBox();
            twoThreeS = new System.Windows.Forms.RadioButton();
            oneFourS = new System.Windows.Forms.RadioButton();
            oneThreeS = new System.Windows.Forms.RadioButton();
            twoFourS = new System.Windows.Forms.RadioButton();
            singletonPortSelection = new System.Windows.Forms.GroupBox();
            port4Sel = new System.Windows.Forms.RadioButton();
            port3Sel = new System.Windows.Forms.RadioButton();
            port1Sel = new System.Windows.Forms.RadioButton();
            port2Sel = new System.Windows.Forms.RadioButton();
            picturePanel = new System.Windows.Forms.Panel();
            singletonInfoBtn = new System.Windows.Forms.Button();
            thruYZCheckBox = new System.Windows.Forms.CheckBox();
            thruXZCheckBox = new System.Windows.Forms.CheckBox();
            thruYZBtn = new System.Windows.Forms.Button();
            singletonLO = new System.Windows.Forms.Label();
            thruXZBtn = new System.Windows.Forms.Button();
            portZLO = new System.Windows.Forms.Label();
            portYLO = new System.Windows.Forms.Label();
            portXLO = new System.Windows.Forms.Label();
            thruPicture = new System.Windows.Forms.PictureBox();
            restoreDefaultBtn = new System.Windows.Forms.Button();
            lastLoadedGrpBoxS = new System.Windows.Forms.GroupBox();
            kitNameSTextBox = new System.Windows.Forms.TextBox();
            loadButton = new System.Windows.Forms.Button();
            saveButton = new System.Windows.Forms.Button();
            reflectionComponentGrpBoxSingleton = new System.Windows.Forms.GroupBox();
            passivityCheckBoxS = new System.Windows.Forms.CheckBox();
            shortLikePanelCalS = new System.Windows.Forms.Panel();
            shortLikePECalS = new System.Windows.Forms.NumericUpDown();
            shortLikeLOCalS = new System.Windows.Forms.Label();
            openLikePanelCalS = new System.Windows.Forms.Panel();
            openLikeLOCalS = new System.Windows.Forms.Label();
            openLikePECalS = new System.Windows.Forms.NumericUpDown();
            trlGrpBox = new System.Windows.Forms.GroupBox();
            trlPortConfiguration = new System.Windows.Forms.GroupBox();
            calBPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            twoThreeCalB = new System.Windows.Forms.RadioButton();
            oneFourCalB = new System.Windows.Forms.RadioButton();
            twoFourCalB = new System.Windows.Forms.RadioButton();
            oneThreeCalB = new System.Windows.Forms.RadioButton();
            calPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            twoThreeCalA = new System.Windows.Forms.RadioButton();
            oneFourCalA = new System.Windows.Forms.RadioButton();
            twoFourCalA = new System.Windows.Forms.RadioButton();
            oneThreeCalA = new System.Windows.Forms.RadioButton();
            tabCtrllor = new System.Windows.Forms.TabControl();
            calATab = new System.Windows.Forms.TabPage();
            calAGrpBox = new System.Windows.Forms.GroupBox();
            trlBandDefTableControlCalA = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl();
            reflectionComponentGrpBoxCalA = new System.Windows.Forms.GroupBox();
            passivityCheckBoxCalA = new System.Windows.Forms.CheckBox();
            shortOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            shortOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            openOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            openOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            lineRepresentationGrpBoxCalA = new System.Windows.Forms.GroupBox();
            EffectiveLengthNoteCalA = new System.Windows.Forms.Label();
            phyLengthARadioButton = new System.Windows.Forms.RadioButton();
            delayARadioButton = new System.Windows.Forms.RadioButton();
            lengthARadioButton = new System.Windows.Forms.RadioButton();
            restoreDefaultABtn = new System.Windows.Forms.Button();
            lastLoadedGrpBoxCalA = new System.Windows.Forms.GroupBox();
            kitNameATextBox = new System.Windows.Forms.TextBox();
            loadAButton = new System.Windows.Forms.Button();
            saveAButton = new System.Windows.Forms.Button();
            calBTab = new System.Windows.Forms.TabPage();
            calBGrpBox = new System.Windows.Forms.GroupBox();
            trlBandDefTableControlCalB = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl();
            reflectionComponentGrpBoxCalB = new System.Windows.Forms.GroupBox();
            passivityCheckBoxCalB = new System.Windows.Forms.CheckBox();
            shortOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            shortOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            openOffsetLengthPECAlB = new System.Windows.Forms.NumericUpDown();
            openOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            lastLoadedBGrpBox = new System.Windows.Forms.GroupBox();
            kitNameBTextBox = new System.Windows.Forms.TextBox();
            loadBButton = new System.Windows.Forms.Button();
            saveBButton = new System.Windows.Forms.Button();
            restoreDefaultBBtn = new System.Windows.Forms.Button();
            lineRepresentationBGrpBox = new System.Windows.Forms.GroupBox();
            EffectiveLengthNoteCalB = new System.Windows.Forms.Label();
            phyLengthBRadioButton = new System.Windows.Forms.RadioButton();
            delayBRadioButton = new System.Windows.Forms.RadioButton();
            lengthBRadioButton = new System.Windows.Forms.RadioButton();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            dielectricPE = new System.Windows.Forms.NumericUpDown();
            dielectricLabel = new System.Windows.Forms.Label();
            openOffsetLengthLabel = new System.Windows.Forms.Label();
            shortOffsetLengthLabel = new System.Windows.Forms.Label();
            openOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            shortOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            shortOffsetLengthPECalB = new System.Windows.Forms.NumericUpDown();
            passivityCheckBox = new System.Windows.Forms.CheckBox();
            microstripInfoButton = new System.Windows.Forms.Button();
            microstripKitSel = new System.Windows.Forms.ComboBox();
            microstripKitLabel = new System.Windows.Forms.Label();
            waveguideCutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            waveguideCutoffFrequencyLabel = new System.Windows.Forms.Label();
            checkBox2 = new System.Windows.Forms.CheckBox();
            microstripAndWaveguidePanel = new System.Windows.Forms.Panel();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).BeginInit();
            selectTypeGrpBox.SuspendLayout();
            definitionPanel.SuspendLayout();
            trlSingletonGrpBox.SuspendLayout();
            lineRepresentationGrpBox.SuspendLayout();
            singletonPortConfiguration.SuspendLayout();
            twoPortTRLGrpBox.SuspendLayout();
            singletonPortSelection.SuspendLayout();
            picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(thruPicture)).BeginInit();
            lastLoadedGrpBoxS.SuspendLayout();
            reflectionComponentGrpBoxSingleton.SuspendLayout();
            shortLikePanelCalS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(shortLikePECalS)).BeginInit();
            openLikePanelCalS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(openLikePECalS)).BeginInit();
            trlGrpBox.SuspendLayout();
            trlPortConfiguration.SuspendLayout();
            calBPortSelectionGrpBox.SuspendLayout();
            calPortSelectionGrpBox.SuspendLayout();
            tabCtrllor.SuspendLayout();
            calATab.SuspendLayout();
            calAGrpBox.SuspendLayout();
            reflectionComponentGrpBoxCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthCalAPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(openOffsetLengthCalAPE)).BeginInit();
            lineRepresentationGrpBoxCalA.SuspendLayout();
            lastLoadedGrpBoxCalA.SuspendLayout();
            calBTab.SuspendLayout();
            calBGrpBox.SuspendLayout();
            reflectionComponentGrpBoxCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(openOffsetLengthPECAlB)).BeginInit();
            lastLoadedBGrpBox.SuspendLayout();
            lineRepresentationBGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthPECalB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(waveguideCutoffFreqPE)).BeginInit();
            microstripAndWaveguidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.AutoSize = true;
            scrollablePanel.Controls.Add(microstripAndWaveguidePanel);
            scrollablePanel.Controls.Add(dielectricPE);
            scrollablePanel.Controls.Add(dielectricLabel);
            scrollablePanel.Controls.Add(definitionPanel);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(selectTypeGrpBox);
            scrollablePanel.Controls.Add(refImpedanceLabel);
            scrollablePanel.Controls.Add(refImpedancePE);
            scrollablePanel.Size = new System.Drawing.Size(794, 678);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(794, 678);
            toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new System.Drawing.Size(794, 703);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // refImpedanceLabel
            // 
            refImpedanceLabel.AutoSize = true;
            refImpedanceLabel.Location = new System.Drawing.Point(13, 6);
            refImpedanceLabel.Name = "refImpedanceLabel";
            refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            refImpedanceLabel.TabIndex = 19;
            refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // refImpedancePE
            // 
            refImpedancePE.DecimalPlaces = 3;
            refImpedancePE.Location = new System.Drawing.Point(141, 4);
            refImpedancePE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            refImpedancePE.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            refImpedancePE.Name = "refImpedancePE";
            refImpedancePE.Size = new System.Drawing.Size(77, 20);
            refImpedancePE.TabIndex = 18;
            refImpedancePE.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // selectTypeGrpBox
            // 
            selectTypeGrpBox.Controls.Add(twoTrlSelect);
            selectTypeGrpBox.Controls.Add(trlSingletonSel);
            selectTypeGrpBox.Location = new System.Drawing.Point(13, 26);
            selectTypeGrpBox.Margin = new System.Windows.Forms.Padding(0);
            selectTypeGrpBox.Name = "selectTypeGrpBox";
            selectTypeGrpBox.Size = new System.Drawing.Size(743, 36);
            selectTypeGrpBox.TabIndex = 20;
            selectTypeGrpBox.TabStop = false;
            selectTypeGrpBox.Text = "Select Cal Type";
            // 
            // twoTrlSelect
            // 
            twoTrlSelect.AutoSize = true;
            twoTrlSelect.Checked = true;
            twoTrlSelect.Location = new System.Drawing.Point(208, 16);
            twoTrlSelect.Name = "twoTrlSelect";
            twoTrlSelect.Size = new System.Drawing.Size(89, 17);
            twoTrlSelect.TabIndex = 1;
            twoTrlSelect.TabStop = true;
            twoTrlSelect.Text = "Two TRL/Ms";
            twoTrlSelect.UseVisualStyleBackColor = true;
            twoTrlSelect.CheckedChanged += calType_CheckedChanged;
            // 
            // trlSingletonSel
            // 
            trlSingletonSel.AutoSize = true;
            trlSingletonSel.Location = new System.Drawing.Point(31, 16);
            trlSingletonSel.Name = "trlSingletonSel";
            trlSingletonSel.Size = new System.Drawing.Size(116, 17);
            trlSingletonSel.TabIndex = 0;
            trlSingletonSel.Text = "TRL/M + Singleton";
            trlSingletonSel.UseVisualStyleBackColor = true;
            trlSingletonSel.CheckedChanged += calType_CheckedChanged;
            // 
            // definitionPanel
            // 
            definitionPanel.Controls.Add(trlSingletonGrpBox);
            definitionPanel.Controls.Add(trlGrpBox);
            definitionPanel.Location = new System.Drawing.Point(12, 65);
            definitionPanel.Name = "definitionPanel";
            definitionPanel.Size = new System.Drawing.Size(745, 741);
            definitionPanel.TabIndex = 21;
            // 
            // trlSingletonGrpBox
            // 
            trlSingletonGrpBox.Controls.Add(trlBandDefTableControlCal);
            trlSingletonGrpBox.Controls.Add(lineRepresentationGrpBox);
            trlSingletonGrpBox.Controls.Add(singletonPortConfiguration);
            trlSingletonGrpBox.Controls.Add(restoreDefaultBtn);
            trlSingletonGrpBox.Controls.Add(lastLoadedGrpBoxS);
            trlSingletonGrpBox.Controls.Add(reflectionComponentGrpBoxSingleton);
            trlSingletonGrpBox.Location = new System.Drawing.Point(0, 0);
            trlSingletonGrpBox.Name = "trlSingletonGrpBox";
            trlSingletonGrpBox.Padding = new System.Windows.Forms.Padding(1);
            trlSingletonGrpBox.Size = new System.Drawing.Size(744, 738);
            trlSingletonGrpBox.TabIndex = 3;
            trlSingletonGrpBox.TabStop = false;
            trlSingletonGrpBox.Text = "TRL/M + Singleton";
            // 
            // trlBandDefTableControlCal
            // 
            trlBandDefTableControlCal.Location = new System.Drawing.Point(29, 302);
            trlBandDefTableControlCal.MicrostripKitId = CalKitConst.MicrostripKitId.Kit1;
            trlBandDefTableControlCal.Name = "trlBandDefTableControlCal";
            trlBandDefTableControlCal.Size = new System.Drawing.Size(713, 314);
            trlBandDefTableControlCal.TabIndex = 35;
            // 
            // lineRepresentationGrpBox
            // 
            lineRepresentationGrpBox.Controls.Add(EffectiveLengthNoteSingleton);
            lineRepresentationGrpBox.Controls.Add(phyLengthRadioButton);
            lineRepresentationGrpBox.Controls.Add(delayRadioButton);
            lineRepresentationGrpBox.Controls.Add(lengthRadioButton);
            lineRepresentationGrpBox.Location = new System.Drawing.Point(32, 251);
            lineRepresentationGrpBox.Name = "lineRepresentationGrpBox";
            lineRepresentationGrpBox.Size = new System.Drawing.Size(678, 49);
            lineRepresentationGrpBox.TabIndex = 34;
            lineRepresentationGrpBox.TabStop = false;
            lineRepresentationGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteSingleton
            // 
            EffectiveLengthNoteSingleton.AutoSize = true;
            EffectiveLengthNoteSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            EffectiveLengthNoteSingleton.ForeColor = System.Drawing.SystemColors.Highlight;
            EffectiveLengthNoteSingleton.Location = new System.Drawing.Point(12, 32);
            EffectiveLengthNoteSingleton.Name = "EffectiveLengthNoteSingleton";
            EffectiveLengthNoteSingleton.Size = new System.Drawing.Size(174, 13);
            EffectiveLengthNoteSingleton.TabIndex = 9;
            EffectiveLengthNoteSingleton.Text = "(Defined using effective permittivity)";
            EffectiveLengthNoteSingleton.Visible = false;
            // 
            // phyLengthRadioButton
            // 
            phyLengthRadioButton.AutoSize = true;
            phyLengthRadioButton.Location = new System.Drawing.Point(369, 19);
            phyLengthRadioButton.Name = "phyLengthRadioButton";
            phyLengthRadioButton.Size = new System.Drawing.Size(100, 17);
            phyLengthRadioButton.TabIndex = 5;
            phyLengthRadioButton.Text = "Physical Length";
            phyLengthRadioButton.UseVisualStyleBackColor = true;
            phyLengthRadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // delayRadioButton
            // 
            delayRadioButton.AutoSize = true;
            delayRadioButton.Location = new System.Drawing.Point(239, 19);
            delayRadioButton.Name = "delayRadioButton";
            delayRadioButton.Size = new System.Drawing.Size(52, 17);
            delayRadioButton.TabIndex = 4;
            delayRadioButton.Text = "Delay";
            delayRadioButton.UseVisualStyleBackColor = true;
            delayRadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // lengthRadioButton
            // 
            lengthRadioButton.AutoSize = true;
            lengthRadioButton.Checked = true;
            lengthRadioButton.Location = new System.Drawing.Point(17, 17);
            lengthRadioButton.Name = "lengthRadioButton";
            lengthRadioButton.Size = new System.Drawing.Size(103, 17);
            lengthRadioButton.TabIndex = 3;
            lengthRadioButton.TabStop = true;
            lengthRadioButton.Text = "Effective Length";
            lengthRadioButton.UseVisualStyleBackColor = true;
            lengthRadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // singletonPortConfiguration
            // 
            singletonPortConfiguration.Controls.Add(twoPortTRLGrpBox);
            singletonPortConfiguration.Controls.Add(singletonPortSelection);
            singletonPortConfiguration.Controls.Add(picturePanel);
            singletonPortConfiguration.Location = new System.Drawing.Point(32, 17);
            singletonPortConfiguration.Name = "singletonPortConfiguration";
            singletonPortConfiguration.Padding = new System.Windows.Forms.Padding(1);
            singletonPortConfiguration.Size = new System.Drawing.Size(678, 228);
            singletonPortConfiguration.TabIndex = 0;
            singletonPortConfiguration.TabStop = false;
            singletonPortConfiguration.Text = "Full Three Port Cal Config (Select two ports and Singleton)";
            // 
            // twoPortTRLGrpBox
            // 
            twoPortTRLGrpBox.Controls.Add(twoThreeS);
            twoPortTRLGrpBox.Controls.Add(oneFourS);
            twoPortTRLGrpBox.Controls.Add(oneThreeS);
            twoPortTRLGrpBox.Controls.Add(twoFourS);
            twoPortTRLGrpBox.Location = new System.Drawing.Point(15, 17);
            twoPortTRLGrpBox.Margin = new System.Windows.Forms.Padding(0);
            twoPortTRLGrpBox.Name = "twoPortTRLGrpBox";
            twoPortTRLGrpBox.Padding = new System.Windows.Forms.Padding(2);
            twoPortTRLGrpBox.Size = new System.Drawing.Size(276, 37);
            twoPortTRLGrpBox.TabIndex = 17;
            twoPortTRLGrpBox.TabStop = false;
            twoPortTRLGrpBox.Text = "2 Port TRL/M (1-2,3-4 combos are not allowed)";
            // 
            // twoThreeS
            // 
            twoThreeS.AutoSize = true;
            twoThreeS.Location = new System.Drawing.Point(138, 15);
            twoThreeS.Name = "twoThreeS";
            twoThreeS.Size = new System.Drawing.Size(40, 17);
            twoThreeS.TabIndex = 7;
            twoThreeS.Text = "2,3";
            twoThreeS.UseVisualStyleBackColor = true;
            twoThreeS.CheckedChanged += singletonPortPair_CheckedChanged;
            // 
            // oneFourS
            // 
            oneFourS.AutoSize = true;
            oneFourS.Location = new System.Drawing.Point(74, 15);
            oneFourS.Name = "oneFourS";
            oneFourS.Size = new System.Drawing.Size(40, 17);
            oneFourS.TabIndex = 6;
            oneFourS.Text = "1,4";
            oneFourS.UseVisualStyleBackColor = true;
            oneFourS.CheckedChanged += singletonPortPair_CheckedChanged;
            // 
            // oneThreeS
            // 
            oneThreeS.AutoSize = true;
            oneThreeS.Checked = true;
            oneThreeS.Location = new System.Drawing.Point(13, 15);
            oneThreeS.Name = "oneThreeS";
            oneThreeS.Size = new System.Drawing.Size(40, 17);
            oneThreeS.TabIndex = 4;
            oneThreeS.TabStop = true;
            oneThreeS.Text = "1,3";
            oneThreeS.UseVisualStyleBackColor = true;
            oneThreeS.CheckedChanged += singletonPortPair_CheckedChanged;
            // 
            // twoFourS
            // 
            twoFourS.AutoSize = true;
            twoFourS.Location = new System.Drawing.Point(203, 15);
            twoFourS.Name = "twoFourS";
            twoFourS.Size = new System.Drawing.Size(40, 17);
            twoFourS.TabIndex = 5;
            twoFourS.Text = "2,4";
            twoFourS.UseVisualStyleBackColor = true;
            twoFourS.CheckedChanged += singletonPortPair_CheckedChanged;
            // 
            // singletonPortSelection
            // 
            singletonPortSelection.Controls.Add(port4Sel);
            singletonPortSelection.Controls.Add(port3Sel);
            singletonPortSelection.Controls.Add(port1Sel);
            singletonPortSelection.Controls.Add(port2Sel);
            singletonPortSelection.Location = new System.Drawing.Point(353, 17);
            singletonPortSelection.Margin = new System.Windows.Forms.Padding(0);
            singletonPortSelection.Name = "singletonPortSelection";
            singletonPortSelection.Padding = new System.Windows.Forms.Padding(2);
            singletonPortSelection.Size = new System.Drawing.Size(314, 37);
            singletonPortSelection.TabIndex = 17;
            singletonPortSelection.TabStop = false;
            singletonPortSelection.Text = "Singleton (Select a port)";
            // 
            // port4Sel
            // 
            port4Sel.AutoSize = true;
            port4Sel.Location = new System.Drawing.Point(246, 15);
            port4Sel.Name = "port4Sel";
            port4Sel.Size = new System.Drawing.Size(53, 17);
            port4Sel.TabIndex = 5;
            port4Sel.Text = "Port 4";
            port4Sel.UseVisualStyleBackColor = true;
            port4Sel.CheckedChanged += singletonPort_CheckChanged;
            // 
            // port3Sel
            // 
            port3Sel.AutoSize = true;
            port3Sel.Enabled = false;
            port3Sel.Location = new System.Drawing.Point(173, 15);
            port3Sel.Name = "port3Sel";
            port3Sel.Size = new System.Drawing.Size(56, 17);
            port3Sel.TabIndex = 7;
            port3Sel.Text = " Port 3";
            port3Sel.UseVisualStyleBackColor = true;
            port3Sel.CheckedChanged += singletonPort_CheckChanged;
            // 
            // port1Sel
            // 
            port1Sel.AutoSize = true;
            port1Sel.Enabled = false;
            port1Sel.Location = new System.Drawing.Point(12, 15);
            port1Sel.Name = "port1Sel";
            port1Sel.Size = new System.Drawing.Size(53, 17);
            port1Sel.TabIndex = 4;
            port1Sel.Text = "Port 1";
            port1Sel.UseVisualStyleBackColor = true;
            port1Sel.CheckedChanged += singletonPort_CheckChanged;
            // 
            // port2Sel
            // 
            port2Sel.AutoSize = true;
            port2Sel.Checked = true;
            port2Sel.Location = new System.Drawing.Point(95, 15);
            port2Sel.Name = "port2Sel";
            port2Sel.Size = new System.Drawing.Size(53, 17);
            port2Sel.TabIndex = 6;
            port2Sel.TabStop = true;
            port2Sel.Text = "Port 2";
            port2Sel.UseVisualStyleBackColor = true;
            port2Sel.CheckedChanged += singletonPort_CheckChanged;
            // 
            // picturePanel
            // 
            picturePanel.Controls.Add(singletonInfoBtn);
            picturePanel.Controls.Add(thruYZCheckBox);
            picturePanel.Controls.Add(thruXZCheckBox);
            picturePanel.Controls.Add(thruYZBtn);
            picturePanel.Controls.Add(singletonLO);
            picturePanel.Controls.Add(thruXZBtn);
            picturePanel.Controls.Add(portZLO);
            picturePanel.Controls.Add(portYLO);
            picturePanel.Controls.Add(portXLO);
            picturePanel.Controls.Add(thruPicture);
            picturePanel.Location = new System.Drawing.Point(82, 57);
            picturePanel.Name = "picturePanel";
            picturePanel.Size = new System.Drawing.Size(523, 163);
            picturePanel.TabIndex = 2;
            // 
            // singletonInfoBtn
            // 
            singletonInfoBtn.Location = new System.Drawing.Point(307, 129);
            singletonInfoBtn.Name = "singletonInfoBtn";
            singletonInfoBtn.Size = new System.Drawing.Size(90, 24);
            singletonInfoBtn.TabIndex = 30;
            singletonInfoBtn.Text = "Singleton Info";
            singletonInfoBtn.UseVisualStyleBackColor = true;
            singletonInfoBtn.Click += singletonInfoBtn_Click;
            // 
            // thruYZCheckBox
            // 
            thruYZCheckBox.AutoSize = true;
            thruYZCheckBox.Enabled = false;
            thruYZCheckBox.Location = new System.Drawing.Point(419, 73);
            thruYZCheckBox.Name = "thruYZCheckBox";
            thruYZCheckBox.Size = new System.Drawing.Size(15, 14);
            thruYZCheckBox.TabIndex = 29;
            thruYZCheckBox.UseVisualStyleBackColor = true;
            // 
            // thruXZCheckBox
            // 
            thruXZCheckBox.AutoSize = true;
            thruXZCheckBox.Checked = true;
            thruXZCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            thruXZCheckBox.Location = new System.Drawing.Point(80, 73);
            thruXZCheckBox.Name = "thruXZCheckBox";
            thruXZCheckBox.Size = new System.Drawing.Size(15, 14);
            thruXZCheckBox.TabIndex = 28;
            thruXZCheckBox.UseVisualStyleBackColor = true;
            thruXZCheckBox.CheckedChanged += thruXZCheckBox_CheckedChanged;
            // 
            // thruYZBtn
            // 
            thruYZBtn.Location = new System.Drawing.Point(343, 78);
            thruYZBtn.Name = "thruYZBtn";
            thruYZBtn.Size = new System.Drawing.Size(90, 24);
            thruYZBtn.TabIndex = 27;
            thruYZBtn.Text = "Thru2-3 Info";
            thruYZBtn.UseVisualStyleBackColor = true;
            thruYZBtn.Click += thruYZBtn_Click;
            // 
            // singletonLO
            // 
            singletonLO.AutoSize = true;
            singletonLO.BackColor = System.Drawing.Color.White;
            singletonLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            singletonLO.Location = new System.Drawing.Point(231, 98);
            singletonLO.Name = "singletonLO";
            singletonLO.Size = new System.Drawing.Size(64, 13);
            singletonLO.TabIndex = 25;
            singletonLO.Text = "Singleton:";
            // 
            // thruXZBtn
            // 
            thruXZBtn.Location = new System.Drawing.Point(80, 79);
            thruXZBtn.Name = "thruXZBtn";
            thruXZBtn.Size = new System.Drawing.Size(90, 24);
            thruXZBtn.TabIndex = 24;
            thruXZBtn.Text = "Thru1-2 Info";
            thruXZBtn.UseVisualStyleBackColor = true;
            thruXZBtn.Click += thruXZBtn_Click;
            // 
            // portZLO
            // 
            portZLO.AutoSize = true;
            portZLO.BackColor = System.Drawing.Color.DarkOrange;
            portZLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            portZLO.Location = new System.Drawing.Point(246, 131);
            portZLO.Name = "portZLO";
            portZLO.Size = new System.Drawing.Size(41, 13);
            portZLO.TabIndex = 3;
            portZLO.Text = "Port 2";
            // 
            // portYLO
            // 
            portYLO.AutoSize = true;
            portYLO.BackColor = System.Drawing.Color.YellowGreen;
            portYLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            portYLO.Location = new System.Drawing.Point(351, 38);
            portYLO.Name = "portYLO";
            portYLO.Size = new System.Drawing.Size(41, 13);
            portYLO.TabIndex = 2;
            portYLO.Text = "Port 3";
            // 
            // portXLO
            // 
            portXLO.AutoSize = true;
            portXLO.BackColor = System.Drawing.Color.Yellow;
            portXLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            portXLO.Location = new System.Drawing.Point(123, 37);
            portXLO.Name = "portXLO";
            portXLO.Size = new System.Drawing.Size(41, 13);
            portXLO.TabIndex = 1;
            portXLO.Text = "Port 1";
            // 
            // thruPicture
            // 
            thruPicture.Image = Properties.Resources.threePortCalTRLSingleton;
            thruPicture.Location = new System.Drawing.Point(3, 3);
            thruPicture.Name = "thruPicture";
            thruPicture.Size = new System.Drawing.Size(517, 160);
            thruPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            thruPicture.TabIndex = 0;
            thruPicture.TabStop = false;
            // 
            // restoreDefaultBtn
            // 
            restoreDefaultBtn.Location = new System.Drawing.Point(430, 688);
            restoreDefaultBtn.Name = "restoreDefaultBtn";
            restoreDefaultBtn.Size = new System.Drawing.Size(115, 34);
            restoreDefaultBtn.TabIndex = 33;
            restoreDefaultBtn.Text = "Restore Defaults";
            restoreDefaultBtn.UseVisualStyleBackColor = true;
            restoreDefaultBtn.Click += restoreDefaultBtn_Click;
            // 
            // lastLoadedGrpBoxS
            // 
            lastLoadedGrpBoxS.Controls.Add(kitNameSTextBox);
            lastLoadedGrpBoxS.Controls.Add(loadButton);
            lastLoadedGrpBoxS.Controls.Add(saveButton);
            lastLoadedGrpBoxS.Location = new System.Drawing.Point(33, 675);
            lastLoadedGrpBoxS.Name = "lastLoadedGrpBoxS";
            lastLoadedGrpBoxS.Size = new System.Drawing.Size(376, 60);
            lastLoadedGrpBoxS.TabIndex = 32;
            lastLoadedGrpBoxS.TabStop = false;
            lastLoadedGrpBoxS.Text = "Last Loaded Kit Name ";
            // 
            // kitNameSTextBox
            // 
            kitNameSTextBox.Location = new System.Drawing.Point(10, 25);
            kitNameSTextBox.MaxLength = 64;
            kitNameSTextBox.Name = "kitNameSTextBox";
            kitNameSTextBox.Size = new System.Drawing.Size(153, 20);
            kitNameSTextBox.TabIndex = 21;
            // 
            // loadButton
            // 
            loadButton.Location = new System.Drawing.Point(265, 15);
            loadButton.Name = "loadButton";
            loadButton.Size = new System.Drawing.Size(90, 35);
            loadButton.TabIndex = 7;
            loadButton.Text = "Load Kit";
            loadButton.UseVisualStyleBackColor = true;
            loadButton.Click += loadCalButton_Click;
            // 
            // saveButton
            // 
            saveButton.Location = new System.Drawing.Point(169, 15);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(90, 35);
            saveButton.TabIndex = 8;
            saveButton.Text = "Save Kit";
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += saveCalButton_Click;
            // 
            // reflectionComponentGrpBoxSingleton
            // 
            reflectionComponentGrpBoxSingleton.Controls.Add(passivityCheckBoxS);
            reflectionComponentGrpBoxSingleton.Controls.Add(shortLikePanelCalS);
            reflectionComponentGrpBoxSingleton.Controls.Add(openLikePanelCalS);
            reflectionComponentGrpBoxSingleton.Location = new System.Drawing.Point(33, 620);
            reflectionComponentGrpBoxSingleton.Name = "reflectionComponentGrpBoxSingleton";
            reflectionComponentGrpBoxSingleton.Size = new System.Drawing.Size(677, 53);
            reflectionComponentGrpBoxSingleton.TabIndex = 29;
            reflectionComponentGrpBoxSingleton.TabStop = false;
            reflectionComponentGrpBoxSingleton.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line)";
            // 
            // passivityCheckBoxS
            // 
            passivityCheckBoxS.AutoSize = true;
            passivityCheckBoxS.Location = new System.Drawing.Point(15, 22);
            passivityCheckBoxS.Name = "passivityCheckBoxS";
            passivityCheckBoxS.Size = new System.Drawing.Size(113, 17);
            passivityCheckBoxS.TabIndex = 50;
            passivityCheckBoxS.Text = "Enforced Passivity";
            passivityCheckBoxS.UseVisualStyleBackColor = true;
            // 
            // shortLikePanelCalS
            // 
            shortLikePanelCalS.Controls.Add(shortLikePECalS);
            shortLikePanelCalS.Controls.Add(shortLikeLOCalS);
            shortLikePanelCalS.Location = new System.Drawing.Point(417, 13);
            shortLikePanelCalS.Name = "shortLikePanelCalS";
            shortLikePanelCalS.Size = new System.Drawing.Size(255, 32);
            shortLikePanelCalS.TabIndex = 27;
            // 
            // shortLikePECalS
            // 
            shortLikePECalS.DecimalPlaces = 4;
            shortLikePECalS.Location = new System.Drawing.Point(161, 7);
            shortLikePECalS.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            shortLikePECalS.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            shortLikePECalS.Name = "shortLikePECalS";
            shortLikePECalS.Size = new System.Drawing.Size(89, 20);
            shortLikePECalS.TabIndex = 22;
            // 
            // shortLikeLOCalS
            // 
            shortLikeLOCalS.AutoSize = true;
            shortLikeLOCalS.Location = new System.Drawing.Point(1, 10);
            shortLikeLOCalS.Name = "shortLikeLOCalS";
            shortLikeLOCalS.Size = new System.Drawing.Size(143, 13);
            shortLikeLOCalS.TabIndex = 21;
            shortLikeLOCalS.Text = "Short-like Offset Length (mm)";
            // 
            // openLikePanelCalS
            // 
            openLikePanelCalS.Controls.Add(openLikeLOCalS);
            openLikePanelCalS.Controls.Add(openLikePECalS);
            openLikePanelCalS.Location = new System.Drawing.Point(146, 15);
            openLikePanelCalS.Name = "openLikePanelCalS";
            openLikePanelCalS.Size = new System.Drawing.Size(255, 32);
            openLikePanelCalS.TabIndex = 26;
            // 
            // openLikeLOCalS
            // 
            openLikeLOCalS.AutoSize = true;
            openLikeLOCalS.Location = new System.Drawing.Point(5, 10);
            openLikeLOCalS.Name = "openLikeLOCalS";
            openLikeLOCalS.Size = new System.Drawing.Size(144, 13);
            openLikeLOCalS.TabIndex = 19;
            openLikeLOCalS.Text = "Open-like Offset Length (mm)";
            // 
            // openLikePECalS
            // 
            openLikePECalS.DecimalPlaces = 4;
            openLikePECalS.Location = new System.Drawing.Point(162, 7);
            openLikePECalS.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            openLikePECalS.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            openLikePECalS.Name = "openLikePECalS";
            openLikePECalS.Size = new System.Drawing.Size(89, 20);
            openLikePECalS.TabIndex = 20;
            // 
            // trlGrpBox
            // 
            trlGrpBox.Controls.Add(trlPortConfiguration);
            trlGrpBox.Controls.Add(tabCtrllor);
            trlGrpBox.Location = new System.Drawing.Point(0, 0);
            trlGrpBox.Name = "trlGrpBox";
            trlGrpBox.Padding = new System.Windows.Forms.Padding(1);
            trlGrpBox.Size = new System.Drawing.Size(745, 741);
            trlGrpBox.TabIndex = 2;
            trlGrpBox.TabStop = false;
            trlGrpBox.Text = "Two TRL/Ms";
            // 
            // trlPortConfiguration
            // 
            trlPortConfiguration.Controls.Add(calBPortSelectionGrpBox);
            trlPortConfiguration.Controls.Add(calPortSelectionGrpBox);
            trlPortConfiguration.Location = new System.Drawing.Point(8, 17);
            trlPortConfiguration.Name = "trlPortConfiguration";
            trlPortConfiguration.Padding = new System.Windows.Forms.Padding(1);
            trlPortConfiguration.Size = new System.Drawing.Size(728, 124);
            trlPortConfiguration.TabIndex = 0;
            trlPortConfiguration.TabStop = false;
            trlPortConfiguration.Text = "Full Three Port Cal Config(1-2,3-4 combos are not allowed)";
            // 
            // calBPortSelectionGrpBox
            // 
            calBPortSelectionGrpBox.Controls.Add(twoThreeCalB);
            calBPortSelectionGrpBox.Controls.Add(oneFourCalB);
            calBPortSelectionGrpBox.Controls.Add(twoFourCalB);
            calBPortSelectionGrpBox.Controls.Add(oneThreeCalB);
            calBPortSelectionGrpBox.Location = new System.Drawing.Point(341, 44);
            calBPortSelectionGrpBox.Name = "calBPortSelectionGrpBox";
            calBPortSelectionGrpBox.Size = new System.Drawing.Size(356, 43);
            calBPortSelectionGrpBox.TabIndex = 4;
            calBPortSelectionGrpBox.TabStop = false;
            calBPortSelectionGrpBox.Text = "Cal B Ports(Select Port Pair, One port must be shared with Cal A)";
            // 
            // twoThreeCalB
            // 
            twoThreeCalB.AutoSize = true;
            twoThreeCalB.Checked = true;
            twoThreeCalB.Location = new System.Drawing.Point(176, 17);
            twoThreeCalB.Name = "twoThreeCalB";
            twoThreeCalB.Size = new System.Drawing.Size(40, 17);
            twoThreeCalB.TabIndex = 7;
            twoThreeCalB.TabStop = true;
            twoThreeCalB.Text = "2,3";
            twoThreeCalB.UseVisualStyleBackColor = true;
            twoThreeCalB.CheckedChanged += calBPortPair_CheckedChanged;
            // 
            // oneFourCalB
            // 
            oneFourCalB.AutoSize = true;
            oneFourCalB.Location = new System.Drawing.Point(99, 17);
            oneFourCalB.Name = "oneFourCalB";
            oneFourCalB.Size = new System.Drawing.Size(40, 17);
            oneFourCalB.TabIndex = 6;
            oneFourCalB.Text = "1,4";
            oneFourCalB.UseVisualStyleBackColor = true;
            oneFourCalB.CheckedChanged += calBPortPair_CheckedChanged;
            // 
            // twoFourCalB
            // 
            twoFourCalB.AutoSize = true;
            twoFourCalB.Enabled = false;
            twoFourCalB.Location = new System.Drawing.Point(260, 17);
            twoFourCalB.Name = "twoFourCalB";
            twoFourCalB.Size = new System.Drawing.Size(40, 17);
            twoFourCalB.TabIndex = 5;
            twoFourCalB.Text = "2,4";
            twoFourCalB.UseVisualStyleBackColor = true;
            twoFourCalB.CheckedChanged += calBPortPair_CheckedChanged;
            // 
            // oneThreeCalB
            // 
            oneThreeCalB.AutoSize = true;
            oneThreeCalB.Enabled = false;
            oneThreeCalB.Location = new System.Drawing.Point(27, 17);
            oneThreeCalB.Name = "oneThreeCalB";
            oneThreeCalB.Size = new System.Drawing.Size(40, 17);
            oneThreeCalB.TabIndex = 4;
            oneThreeCalB.Text = "1,3";
            oneThreeCalB.UseVisualStyleBackColor = true;
            oneThreeCalB.CheckedChanged += calBPortPair_CheckedChanged;
            // 
            // calPortSelectionGrpBox
            // 
            calPortSelectionGrpBox.Controls.Add(twoThreeCalA);
            calPortSelectionGrpBox.Controls.Add(oneFourCalA);
            calPortSelectionGrpBox.Controls.Add(twoFourCalA);
            calPortSelectionGrpBox.Controls.Add(oneThreeCalA);
            calPortSelectionGrpBox.Location = new System.Drawing.Point(17, 44);
            calPortSelectionGrpBox.Name = "calPortSelectionGrpBox";
            calPortSelectionGrpBox.Size = new System.Drawing.Size(308, 43);
            calPortSelectionGrpBox.TabIndex = 3;
            calPortSelectionGrpBox.TabStop = false;
            calPortSelectionGrpBox.Text = "Cal A (Select Port Pair)";
            // 
            // twoThreeCalA
            // 
            twoThreeCalA.AutoSize = true;
            twoThreeCalA.Location = new System.Drawing.Point(167, 17);
            twoThreeCalA.Name = "twoThreeCalA";
            twoThreeCalA.Size = new System.Drawing.Size(40, 17);
            twoThreeCalA.TabIndex = 3;
            twoThreeCalA.Text = "2,3";
            twoThreeCalA.UseVisualStyleBackColor = true;
            twoThreeCalA.CheckedChanged += calAPortPair_CheckedChanged;
            // 
            // oneFourCalA
            // 
            oneFourCalA.AutoSize = true;
            oneFourCalA.Location = new System.Drawing.Point(90, 17);
            oneFourCalA.Name = "oneFourCalA";
            oneFourCalA.Size = new System.Drawing.Size(40, 17);
            oneFourCalA.TabIndex = 2;
            oneFourCalA.Text = "1,4";
            oneFourCalA.UseVisualStyleBackColor = true;
            oneFourCalA.CheckedChanged += calAPortPair_CheckedChanged;
            // 
            // twoFourCalA
            // 
            twoFourCalA.AutoSize = true;
            twoFourCalA.Location = new System.Drawing.Point(251, 17);
            twoFourCalA.Name = "twoFourCalA";
            twoFourCalA.Size = new System.Drawing.Size(40, 17);
            twoFourCalA.TabIndex = 1;
            twoFourCalA.Text = "2,4";
            twoFourCalA.UseVisualStyleBackColor = true;
            twoFourCalA.CheckedChanged += calAPortPair_CheckedChanged;
            // 
            // oneThreeCalA
            // 
            oneThreeCalA.AutoSize = true;
            oneThreeCalA.Checked = true;
            oneThreeCalA.Location = new System.Drawing.Point(18, 17);
            oneThreeCalA.Name = "oneThreeCalA";
            oneThreeCalA.Size = new System.Drawing.Size(40, 17);
            oneThreeCalA.TabIndex = 0;
            oneThreeCalA.TabStop = true;
            oneThreeCalA.Text = "1,3";
            oneThreeCalA.UseVisualStyleBackColor = true;
            oneThreeCalA.CheckedChanged += calAPortPair_CheckedChanged;
            // 
            // tabCtrllor
            // 
            tabCtrllor.Controls.Add(calATab);
            tabCtrllor.Controls.Add(calBTab);
            tabCtrllor.Location = new System.Drawing.Point(4, 148);
            tabCtrllor.Name = "tabCtrllor";
            tabCtrllor.SelectedIndex = 0;
            tabCtrllor.Size = new System.Drawing.Size(733, 586);
            tabCtrllor.TabIndex = 21;
            // 
            // calATab
            // 
            calATab.Controls.Add(calAGrpBox);
            calATab.Location = new System.Drawing.Point(4, 22);
            calATab.Name = "calATab";
            calATab.Padding = new System.Windows.Forms.Padding(3);
            calATab.Size = new System.Drawing.Size(725, 560);
            calATab.TabIndex = 0;
            calATab.Text = "Cal A";
            calATab.UseVisualStyleBackColor = true;
            // 
            // calAGrpBox
            // 
            calAGrpBox.Controls.Add(trlBandDefTableControlCalA);
            calAGrpBox.Controls.Add(reflectionComponentGrpBoxCalA);
            calAGrpBox.Controls.Add(lineRepresentationGrpBoxCalA);
            calAGrpBox.Controls.Add(restoreDefaultABtn);
            calAGrpBox.Controls.Add(lastLoadedGrpBoxCalA);
            calAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            calAGrpBox.Location = new System.Drawing.Point(3, 3);
            calAGrpBox.Name = "calAGrpBox";
            calAGrpBox.Size = new System.Drawing.Size(719, 554);
            calAGrpBox.TabIndex = 26;
            calAGrpBox.TabStop = false;
            calAGrpBox.Text = "Cal A Config.";
            // 
            // trlBandDefTableControlCalA
            // 
            trlBandDefTableControlCalA.Location = new System.Drawing.Point(13, 78);
            trlBandDefTableControlCalA.MicrostripKitId = CalKitConst.MicrostripKitId.Kit1;
            trlBandDefTableControlCalA.Name = "trlBandDefTableControlCalA";
            trlBandDefTableControlCalA.Size = new System.Drawing.Size(700, 331);
            trlBandDefTableControlCalA.TabIndex = 24;
            // 
            // reflectionComponentGrpBoxCalA
            // 
            reflectionComponentGrpBoxCalA.Controls.Add(passivityCheckBoxCalA);
            reflectionComponentGrpBoxCalA.Controls.Add(shortOffsetLengthCalAPE);
            reflectionComponentGrpBoxCalA.Controls.Add(shortOffsetLengthLabelCalA);
            reflectionComponentGrpBoxCalA.Controls.Add(openOffsetLengthCalAPE);
            reflectionComponentGrpBoxCalA.Controls.Add(openOffsetLengthLabelCalA);
            reflectionComponentGrpBoxCalA.Location = new System.Drawing.Point(14, 422);
            reflectionComponentGrpBoxCalA.Name = "reflectionComponentGrpBoxCalA";
            reflectionComponentGrpBoxCalA.Size = new System.Drawing.Size(680, 54);
            reflectionComponentGrpBoxCalA.TabIndex = 45;
            reflectionComponentGrpBoxCalA.TabStop = false;
            reflectionComponentGrpBoxCalA.Text =
                "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1)";
            // 
            // passivityCheckBoxCalA
            // 
            passivityCheckBoxCalA.AutoSize = true;
            passivityCheckBoxCalA.Location = new System.Drawing.Point(19, 22);
            passivityCheckBoxCalA.Name = "passivityCheckBoxCalA";
            passivityCheckBoxCalA.Size = new System.Drawing.Size(113, 17);
            passivityCheckBoxCalA.TabIndex = 50;
            passivityCheckBoxCalA.Text = "Enforced Passivity";
            passivityCheckBoxCalA.UseVisualStyleBackColor = true;
            // 
            // shortOffsetLengthCalAPE
            // 
            shortOffsetLengthCalAPE.DecimalPlaces = 4;
            shortOffsetLengthCalAPE.Location = new System.Drawing.Point(552, 21);
            shortOffsetLengthCalAPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            shortOffsetLengthCalAPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            shortOffsetLengthCalAPE.Name = "shortOffsetLengthCalAPE";
            shortOffsetLengthCalAPE.Size = new System.Drawing.Size(89, 20);
            shortOffsetLengthCalAPE.TabIndex = 36;
            // 
            // shortOffsetLengthLabelCalA
            // 
            shortOffsetLengthLabelCalA.AutoSize = true;
            shortOffsetLengthLabelCalA.Location = new System.Drawing.Point(403, 24);
            shortOffsetLengthLabelCalA.Name = "shortOffsetLengthLabelCalA";
            shortOffsetLengthLabelCalA.Size = new System.Drawing.Size(143, 13);
            shortOffsetLengthLabelCalA.TabIndex = 35;
            shortOffsetLengthLabelCalA.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthCalAPE
            // 
            openOffsetLengthCalAPE.DecimalPlaces = 4;
            openOffsetLengthCalAPE.Location = new System.Drawing.Point(299, 21);
            openOffsetLengthCalAPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            openOffsetLengthCalAPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            openOffsetLengthCalAPE.Name = "openOffsetLengthCalAPE";
            openOffsetLengthCalAPE.Size = new System.Drawing.Size(89, 20);
            openOffsetLengthCalAPE.TabIndex = 34;
            // 
            // openOffsetLengthLabelCalA
            // 
            openOffsetLengthLabelCalA.AutoSize = true;
            openOffsetLengthLabelCalA.Location = new System.Drawing.Point(149, 24);
            openOffsetLengthLabelCalA.Name = "openOffsetLengthLabelCalA";
            openOffsetLengthLabelCalA.Size = new System.Drawing.Size(144, 13);
            openOffsetLengthLabelCalA.TabIndex = 33;
            openOffsetLengthLabelCalA.Text = "Open-like Offset Length (mm)";
            // 
            // lineRepresentationGrpBoxCalA
            // 
            lineRepresentationGrpBoxCalA.Controls.Add(EffectiveLengthNoteCalA);
            lineRepresentationGrpBoxCalA.Controls.Add(phyLengthARadioButton);
            lineRepresentationGrpBoxCalA.Controls.Add(delayARadioButton);
            lineRepresentationGrpBoxCalA.Controls.Add(lengthARadioButton);
            lineRepresentationGrpBoxCalA.Location = new System.Drawing.Point(14, 27);
            lineRepresentationGrpBoxCalA.Name = "lineRepresentationGrpBoxCalA";
            lineRepresentationGrpBoxCalA.Size = new System.Drawing.Size(680, 49);
            lineRepresentationGrpBoxCalA.TabIndex = 32;
            lineRepresentationGrpBoxCalA.TabStop = false;
            lineRepresentationGrpBoxCalA.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalA
            // 
            EffectiveLengthNoteCalA.AutoSize = true;
            EffectiveLengthNoteCalA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            EffectiveLengthNoteCalA.ForeColor = System.Drawing.SystemColors.Highlight;
            EffectiveLengthNoteCalA.Location = new System.Drawing.Point(15, 33);
            EffectiveLengthNoteCalA.Name = "EffectiveLengthNoteCalA";
            EffectiveLengthNoteCalA.Size = new System.Drawing.Size(174, 13);
            EffectiveLengthNoteCalA.TabIndex = 10;
            EffectiveLengthNoteCalA.Text = "(Defined using effective permittivity)";
            EffectiveLengthNoteCalA.Visible = false;
            // 
            // phyLengthARadioButton
            // 
            phyLengthARadioButton.AutoSize = true;
            phyLengthARadioButton.Location = new System.Drawing.Point(425, 17);
            phyLengthARadioButton.Name = "phyLengthARadioButton";
            phyLengthARadioButton.Size = new System.Drawing.Size(100, 17);
            phyLengthARadioButton.TabIndex = 5;
            phyLengthARadioButton.Text = "Physical Length";
            phyLengthARadioButton.UseVisualStyleBackColor = true;
            phyLengthARadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // delayARadioButton
            // 
            delayARadioButton.AutoSize = true;
            delayARadioButton.Location = new System.Drawing.Point(251, 17);
            delayARadioButton.Name = "delayARadioButton";
            delayARadioButton.Size = new System.Drawing.Size(52, 17);
            delayARadioButton.TabIndex = 4;
            delayARadioButton.Text = "Delay";
            delayARadioButton.UseVisualStyleBackColor = true;
            delayARadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // lengthARadioButton
            // 
            lengthARadioButton.AutoSize = true;
            lengthARadioButton.Checked = true;
            lengthARadioButton.Location = new System.Drawing.Point(17, 17);
            lengthARadioButton.Name = "lengthARadioButton";
            lengthARadioButton.Size = new System.Drawing.Size(103, 17);
            lengthARadioButton.TabIndex = 3;
            lengthARadioButton.TabStop = true;
            lengthARadioButton.Text = "Effective Length";
            lengthARadioButton.UseVisualStyleBackColor = true;
            lengthARadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // restoreDefaultABtn
            // 
            restoreDefaultABtn.Location = new System.Drawing.Point(408, 497);
            restoreDefaultABtn.Name = "restoreDefaultABtn";
            restoreDefaultABtn.Size = new System.Drawing.Size(115, 35);
            restoreDefaultABtn.TabIndex = 32;
            restoreDefaultABtn.Text = "Restore Defaults";
            restoreDefaultABtn.UseVisualStyleBackColor = true;
            restoreDefaultABtn.Click += restoreDefaultBtn_Click;
            // 
            // lastLoadedGrpBoxCalA
            // 
            lastLoadedGrpBoxCalA.Controls.Add(kitNameATextBox);
            lastLoadedGrpBoxCalA.Controls.Add(loadAButton);
            lastLoadedGrpBoxCalA.Controls.Add(saveAButton);
            lastLoadedGrpBoxCalA.Location = new System.Drawing.Point(14, 483);
            lastLoadedGrpBoxCalA.Name = "lastLoadedGrpBoxCalA";
            lastLoadedGrpBoxCalA.Size = new System.Drawing.Size(330, 61);
            lastLoadedGrpBoxCalA.TabIndex = 31;
            lastLoadedGrpBoxCalA.TabStop = false;
            lastLoadedGrpBoxCalA.Text = "Last Loaded Kit Name";
            // 
            // kitNameATextBox
            // 
            kitNameATextBox.Location = new System.Drawing.Point(6, 25);
            kitNameATextBox.MaxLength = 64;
            kitNameATextBox.Name = "kitNameATextBox";
            kitNameATextBox.Size = new System.Drawing.Size(117, 20);
            kitNameATextBox.TabIndex = 21;
            // 
            // loadAButton
            // 
            loadAButton.Location = new System.Drawing.Point(230, 15);
            loadAButton.Name = "loadAButton";
            loadAButton.Size = new System.Drawing.Size(90, 35);
            loadAButton.TabIndex = 7;
            loadAButton.Text = "Load Kit";
            loadAButton.UseVisualStyleBackColor = true;
            loadAButton.Click += loadCalButton_Click;
            // 
            // saveAButton
            // 
            saveAButton.Location = new System.Drawing.Point(134, 15);
            saveAButton.Name = "saveAButton";
            saveAButton.Size = new System.Drawing.Size(90, 35);
            saveAButton.TabIndex = 8;
            saveAButton.Text = "Save Kit";
            saveAButton.UseVisualStyleBackColor = true;
            saveAButton.Click += saveCalButton_Click;
            // 
            // calBTab
            // 
            calBTab.Controls.Add(calBGrpBox);
            calBTab.Location = new System.Drawing.Point(4, 22);
            calBTab.Name = "calBTab";
            calBTab.Padding = new System.Windows.Forms.Padding(3);
            calBTab.Size = new System.Drawing.Size(725, 560);
            calBTab.TabIndex = 1;
            calBTab.Text = "Cal B";
            calBTab.UseVisualStyleBackColor = true;
            // 
            // calBGrpBox
            // 
            calBGrpBox.Controls.Add(trlBandDefTableControlCalB);
            calBGrpBox.Controls.Add(reflectionComponentGrpBoxCalB);
            calBGrpBox.Controls.Add(lastLoadedBGrpBox);
            calBGrpBox.Controls.Add(restoreDefaultBBtn);
            calBGrpBox.Controls.Add(lineRepresentationBGrpBox);
            calBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            calBGrpBox.Location = new System.Drawing.Point(3, 3);
            calBGrpBox.Name = "calBGrpBox";
            calBGrpBox.Size = new System.Drawing.Size(719, 554);
            calBGrpBox.TabIndex = 27;
            calBGrpBox.TabStop = false;
            calBGrpBox.Text = "Cal B Config.";
            // 
            // trlBandDefTableControlCalB
            // 
            trlBandDefTableControlCalB.Location = new System.Drawing.Point(13, 78);
            trlBandDefTableControlCalB.MicrostripKitId = CalKitConst.MicrostripKitId.Kit1;
            trlBandDefTableControlCalB.Name = "trlBandDefTableControlCalB";
            trlBandDefTableControlCalB.Size = new System.Drawing.Size(683, 328);
            trlBandDefTableControlCalB.TabIndex = 40;
            // 
            // reflectionComponentGrpBoxCalB
            // 
            reflectionComponentGrpBoxCalB.Controls.Add(passivityCheckBoxCalB);
            reflectionComponentGrpBoxCalB.Controls.Add(shortOffsetLengthCalBPE);
            reflectionComponentGrpBoxCalB.Controls.Add(shortOffsetLengthLabelCalB);
            reflectionComponentGrpBoxCalB.Controls.Add(openOffsetLengthPECAlB);
            reflectionComponentGrpBoxCalB.Controls.Add(openOffsetLengthLabelCalB);
            reflectionComponentGrpBoxCalB.Location = new System.Drawing.Point(14, 422);
            reflectionComponentGrpBoxCalB.Name = "reflectionComponentGrpBoxCalB";
            reflectionComponentGrpBoxCalB.Size = new System.Drawing.Size(682, 54);
            reflectionComponentGrpBoxCalB.TabIndex = 44;
            reflectionComponentGrpBoxCalB.TabStop = false;
            reflectionComponentGrpBoxCalB.Text =
                "Reflection Component (Note: Reflection offset length is always referenced from the Ends of Line1)";
            // 
            // passivityCheckBoxCalB
            // 
            passivityCheckBoxCalB.AutoSize = true;
            passivityCheckBoxCalB.Location = new System.Drawing.Point(19, 22);
            passivityCheckBoxCalB.Name = "passivityCheckBoxCalB";
            passivityCheckBoxCalB.Size = new System.Drawing.Size(113, 17);
            passivityCheckBoxCalB.TabIndex = 50;
            passivityCheckBoxCalB.Text = "Enforced Passivity";
            passivityCheckBoxCalB.UseVisualStyleBackColor = true;
            // 
            // shortOffsetLengthCalBPE
            // 
            shortOffsetLengthCalBPE.DecimalPlaces = 4;
            shortOffsetLengthCalBPE.Location = new System.Drawing.Point(552, 21);
            shortOffsetLengthCalBPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            shortOffsetLengthCalBPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            shortOffsetLengthCalBPE.Name = "shortOffsetLengthCalBPE";
            shortOffsetLengthCalBPE.Size = new System.Drawing.Size(89, 20);
            shortOffsetLengthCalBPE.TabIndex = 36;
            // 
            // shortOffsetLengthLabelCalB
            // 
            shortOffsetLengthLabelCalB.AutoSize = true;
            shortOffsetLengthLabelCalB.Location = new System.Drawing.Point(403, 24);
            shortOffsetLengthLabelCalB.Name = "shortOffsetLengthLabelCalB";
            shortOffsetLengthLabelCalB.Size = new System.Drawing.Size(143, 13);
            shortOffsetLengthLabelCalB.TabIndex = 35;
            shortOffsetLengthLabelCalB.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthPECAlB
            // 
            openOffsetLengthPECAlB.DecimalPlaces = 4;
            openOffsetLengthPECAlB.Location = new System.Drawing.Point(299, 21);
            openOffsetLengthPECAlB.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            openOffsetLengthPECAlB.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            openOffsetLengthPECAlB.Name = "openOffsetLengthPECAlB";
            openOffsetLengthPECAlB.Size = new System.Drawing.Size(89, 20);
            openOffsetLengthPECAlB.TabIndex = 34;
            // 
            // openOffsetLengthLabelCalB
            // 
            openOffsetLengthLabelCalB.AutoSize = true;
            openOffsetLengthLabelCalB.Location = new System.Drawing.Point(149, 24);
            openOffsetLengthLabelCalB.Name = "openOffsetLengthLabelCalB";
            openOffsetLengthLabelCalB.Size = new System.Drawing.Size(144, 13);
            openOffsetLengthLabelCalB.TabIndex = 33;
            openOffsetLengthLabelCalB.Text = "Open-like Offset Length (mm)";
            // 
            // lastLoadedBGrpBox
            // 
            lastLoadedBGrpBox.Controls.Add(kitNameBTextBox);
            lastLoadedBGrpBox.Controls.Add(loadBButton);
            lastLoadedBGrpBox.Controls.Add(saveBButton);
            lastLoadedBGrpBox.Location = new System.Drawing.Point(14, 483);
            lastLoadedBGrpBox.Name = "lastLoadedBGrpBox";
            lastLoadedBGrpBox.Size = new System.Drawing.Size(330, 61);
            lastLoadedBGrpBox.TabIndex = 42;
            lastLoadedBGrpBox.TabStop = false;
            lastLoadedBGrpBox.Text = "Last Loaded Kit Name";
            // 
            // kitNameBTextBox
            // 
            kitNameBTextBox.Location = new System.Drawing.Point(6, 25);
            kitNameBTextBox.MaxLength = 64;
            kitNameBTextBox.Name = "kitNameBTextBox";
            kitNameBTextBox.Size = new System.Drawing.Size(117, 20);
            kitNameBTextBox.TabIndex = 21;
            // 
            // loadBButton
            // 
            loadBButton.Location = new System.Drawing.Point(230, 15);
            loadBButton.Name = "loadBButton";
            loadBButton.Size = new System.Drawing.Size(90, 35);
            loadBButton.TabIndex = 7;
            loadBButton.Text = "Load Kit";
            loadBButton.UseVisualStyleBackColor = true;
            loadBButton.Click += loadCalButton_Click;
            // 
            // saveBButton
            // 
            saveBButton.Location = new System.Drawing.Point(134, 15);
            saveBButton.Name = "saveBButton";
            saveBButton.Size = new System.Drawing.Size(90, 35);
            saveBButton.TabIndex = 8;
            saveBButton.Text = "Save Kit";
            saveBButton.UseVisualStyleBackColor = true;
            saveBButton.Click += saveCalButton_Click;
            // 
            // restoreDefaultBBtn
            // 
            restoreDefaultBBtn.Location = new System.Drawing.Point(408, 497);
            restoreDefaultBBtn.Name = "restoreDefaultBBtn";
            restoreDefaultBBtn.Size = new System.Drawing.Size(115, 35);
            restoreDefaultBBtn.TabIndex = 41;
            restoreDefaultBBtn.Text = "Restore Defaults";
            restoreDefaultBBtn.UseVisualStyleBackColor = true;
            restoreDefaultBBtn.Click += restoreDefaultBtn_Click;
            // 
            // lineRepresentationBGrpBox
            // 
            lineRepresentationBGrpBox.Controls.Add(EffectiveLengthNoteCalB);
            lineRepresentationBGrpBox.Controls.Add(phyLengthBRadioButton);
            lineRepresentationBGrpBox.Controls.Add(delayBRadioButton);
            lineRepresentationBGrpBox.Controls.Add(lengthBRadioButton);
            lineRepresentationBGrpBox.Location = new System.Drawing.Point(14, 27);
            lineRepresentationBGrpBox.Name = "lineRepresentationBGrpBox";
            lineRepresentationBGrpBox.Size = new System.Drawing.Size(682, 49);
            lineRepresentationBGrpBox.TabIndex = 37;
            lineRepresentationBGrpBox.TabStop = false;
            lineRepresentationBGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalB
            // 
            EffectiveLengthNoteCalB.AutoSize = true;
            EffectiveLengthNoteCalB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            EffectiveLengthNoteCalB.ForeColor = System.Drawing.SystemColors.Highlight;
            EffectiveLengthNoteCalB.Location = new System.Drawing.Point(15, 33);
            EffectiveLengthNoteCalB.Name = "EffectiveLengthNoteCalB";
            EffectiveLengthNoteCalB.Size = new System.Drawing.Size(174, 13);
            EffectiveLengthNoteCalB.TabIndex = 11;
            EffectiveLengthNoteCalB.Text = "(Defined using effective permittivity)";
            EffectiveLengthNoteCalB.Visible = false;
            // 
            // phyLengthBRadioButton
            // 
            phyLengthBRadioButton.AutoSize = true;
            phyLengthBRadioButton.Location = new System.Drawing.Point(425, 17);
            phyLengthBRadioButton.Name = "phyLengthBRadioButton";
            phyLengthBRadioButton.Size = new System.Drawing.Size(100, 17);
            phyLengthBRadioButton.TabIndex = 5;
            phyLengthBRadioButton.Text = "Physical Length";
            phyLengthBRadioButton.UseVisualStyleBackColor = true;
            phyLengthBRadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // delayBRadioButton
            // 
            delayBRadioButton.AutoSize = true;
            delayBRadioButton.Location = new System.Drawing.Point(251, 17);
            delayBRadioButton.Name = "delayBRadioButton";
            delayBRadioButton.Size = new System.Drawing.Size(52, 17);
            delayBRadioButton.TabIndex = 4;
            delayBRadioButton.Text = "Delay";
            delayBRadioButton.UseVisualStyleBackColor = true;
            delayBRadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // lengthBRadioButton
            // 
            lengthBRadioButton.AutoSize = true;
            lengthBRadioButton.Checked = true;
            lengthBRadioButton.Location = new System.Drawing.Point(17, 17);
            lengthBRadioButton.Name = "lengthBRadioButton";
            lengthBRadioButton.Size = new System.Drawing.Size(103, 17);
            lengthBRadioButton.TabIndex = 3;
            lengthBRadioButton.TabStop = true;
            lengthBRadioButton.Text = "Effective Length";
            lengthBRadioButton.UseVisualStyleBackColor = true;
            lengthBRadioButton.CheckedChanged += lengthRepRadioButton_CheckedChanged;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(401, 811);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(90, 35);
            cancelButton.TabIndex = 30;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(304, 811);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(90, 35);
            okButton.TabIndex = 29;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += applyButton_Click;
            // 
            // dielectricPE
            // 
            dielectricPE.DecimalPlaces = 6;
            dielectricPE.Location = new System.Drawing.Point(327, 4);
            dielectricPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            dielectricPE.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            dielectricPE.Name = "dielectricPE";
            dielectricPE.Size = new System.Drawing.Size(89, 20);
            dielectricPE.TabIndex = 112;
            dielectricPE.Value = new decimal(new int[] { 1, 0, 0, 262144 });
            // 
            // dielectricLabel
            // 
            dielectricLabel.AutoSize = true;
            dielectricLabel.Location = new System.Drawing.Point(264, 6);
            dielectricLabel.Name = "dielectricLabel";
            dielectricLabel.Size = new System.Drawing.Size(54, 13);
            dielectricLabel.TabIndex = 113;
            dielectricLabel.Text = "Dielectric ";
            // 
            // openOffsetLengthLabel
            // 
            openOffsetLengthLabel.AutoSize = true;
            openOffsetLengthLabel.Location = new System.Drawing.Point(141, 24);
            openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            openOffsetLengthLabel.Size = new System.Drawing.Size(144, 13);
            openOffsetLengthLabel.TabIndex = 33;
            openOffsetLengthLabel.Text = "Open-like Offset Length (mm)";
            // 
            // shortOffsetLengthLabel
            // 
            shortOffsetLengthLabel.AutoSize = true;
            shortOffsetLengthLabel.Location = new System.Drawing.Point(409, 24);
            shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            shortOffsetLengthLabel.Size = new System.Drawing.Size(143, 13);
            shortOffsetLengthLabel.TabIndex = 35;
            shortOffsetLengthLabel.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthCalBPE
            // 
            openOffsetLengthCalBPE.DecimalPlaces = 4;
            openOffsetLengthCalBPE.Location = new System.Drawing.Point(290, 22);
            openOffsetLengthCalBPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            openOffsetLengthCalBPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            openOffsetLengthCalBPE.Name = "openOffsetLengthCalBPE";
            openOffsetLengthCalBPE.Size = new System.Drawing.Size(89, 20);
            openOffsetLengthCalBPE.TabIndex = 34;
            // 
            // shortOffsetLengthPE
            // 
            shortOffsetLengthPE.DecimalPlaces = 4;
            shortOffsetLengthPE.Location = new System.Drawing.Point(558, 22);
            shortOffsetLengthPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            shortOffsetLengthPE.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            shortOffsetLengthPE.Size = new System.Drawing.Size(89, 20);
            shortOffsetLengthPE.TabIndex = 36;
            // 
            // shortOffsetLengthPECalB
            // 
            shortOffsetLengthPECalB.DecimalPlaces = 4;
            shortOffsetLengthPECalB.Location = new System.Drawing.Point(558, 22);
            shortOffsetLengthPECalB.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            shortOffsetLengthPECalB.Minimum = new decimal(new int[] { 1410065408, 2, 0, -2147483648 });
            shortOffsetLengthPECalB.Name = "shortOffsetLengthPECalB";
            shortOffsetLengthPECalB.Size = new System.Drawing.Size(89, 20);
            shortOffsetLengthPECalB.TabIndex = 36;
            // 
            // passivityCheckBox
            // 
            passivityCheckBox.AutoSize = true;
            passivityCheckBox.Location = new System.Drawing.Point(19, 22);
            passivityCheckBox.Name = "passivityCheckBox";
            passivityCheckBox.Size = new System.Drawing.Size(113, 17);
            passivityCheckBox.TabIndex = 50;
            passivityCheckBox.Text = "Enforced Passivity";
            passivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // microstripInfoButton
            // 
            microstripInfoButton.Location = new System.Drawing.Point(214, 2);
            microstripInfoButton.Name = "microstripInfoButton";
            microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            microstripInfoButton.TabIndex = 41;
            microstripInfoButton.Text = "Microstrip Info";
            microstripInfoButton.UseVisualStyleBackColor = true;
            microstripInfoButton.Click += microstripInfoButton_Click;
            // 
            // microstripKitSel
            // 
            microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            microstripKitSel.FormattingEnabled = true;
            microstripKitSel.Items.AddRange(new object[]
            {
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
                "User Defined 8"
            });
            microstripKitSel.Location = new System.Drawing.Point(80, 3);
            microstripKitSel.Name = "microstripKitSel";
            microstripKitSel.Size = new System.Drawing.Size(119, 21);
            microstripKitSel.TabIndex = 40;
            microstripKitSel.SelectedIndexChanged += MicrostripKitSel_SelectedIndexChanged;
            // 
            // microstripKitLabel
            // 
            microstripKitLabel.AutoSize = true;
            microstripKitLabel.Location = new System.Drawing.Point(7, 6);
            microstripKitLabel.Name = "microstripKitLabel";
            microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            microstripKitLabel.TabIndex = 39;
            microstripKitLabel.Text = "Microstrip Kit";
            // 
            // waveguideCutoffFreqPE
            // 
            waveguideCutoffFreqPE.DecimalPlaces = 9;
            waveguideCutoffFreqPE.Location = new System.Drawing.Point(131, 4);
            waveguideCutoffFreqPE.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            waveguideCutoffFreqPE.Name = "waveguideCutoffFreqPE";
            waveguideCutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            waveguideCutoffFreqPE.TabIndex = 120;
            // 
            // waveguideCutoffFrequencyLabel
            // 
            waveguideCutoffFrequencyLabel.AutoSize = true;
            waveguideCutoffFrequencyLabel.Location = new System.Drawing.Point(7, 6);
            waveguideCutoffFrequencyLabel.Name = "waveguideCutoffFrequencyLabel";
            waveguideCutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            waveguideCutoffFrequencyLabel.TabIndex = 119;
            waveguideCutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new System.Drawing.Point(15, 22);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(113, 17);
            checkBox2.TabIndex = 50;
            checkBox2.Text = "Enforced Passivity";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // microstripAndWaveguidePanel
            // 
            microstripAndWaveguidePanel.Controls.Add(waveguideCutoffFreqPE);
            microstripAndWaveguidePanel.Controls.Add(microstripInfoButton);
            microstripAndWaveguidePanel.Controls.Add(microstripKitSel);
            microstripAndWaveguidePanel.Controls.Add(microstripKitLabel);
            microstripAndWaveguidePanel.Controls.Add(waveguideCutoffFrequencyLabel);
            microstripAndWaveguidePanel.Location = new System.Drawing.Point(450, 0);
            microstripAndWaveguidePanel.Name = "microstripAndWaveguidePanel";
            microstripAndWaveguidePanel.Size = new System.Drawing.Size(307, 27);
            microstripAndWaveguidePanel.TabIndex = 121;
            // 
            // ThreePortCalTRLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 703);
            this.Name = "ThreePortCalTRLDlg";
            this.Text = "Three Port Cal Setup (TRL/TRM, Coaxial)";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(refImpedancePE)).EndInit();
            selectTypeGrpBox.ResumeLayout(false);
            selectTypeGrpBox.PerformLayout();
            definitionPanel.ResumeLayout(false);
            trlSingletonGrpBox.ResumeLayout(false);
            lineRepresentationGrpBox.ResumeLayout(false);
            lineRepresentationGrpBox.PerformLayout();
            singletonPortConfiguration.ResumeLayout(false);
            twoPortTRLGrpBox.ResumeLayout(false);
            twoPortTRLGrpBox.PerformLayout();
            singletonPortSelection.ResumeLayout(false);
            singletonPortSelection.PerformLayout();
            picturePanel.ResumeLayout(false);
            picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(thruPicture)).EndInit();
            lastLoadedGrpBoxS.ResumeLayout(false);
            lastLoadedGrpBoxS.PerformLayout();
            reflectionComponentGrpBoxSingleton.ResumeLayout(false);
            reflectionComponentGrpBoxSingleton.PerformLayout();
            shortLikePanelCalS.ResumeLayout(false);
            shortLikePanelCalS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(shortLikePECalS)).EndInit();
            openLikePanelCalS.ResumeLayout(false);
            openLikePanelCalS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(openLikePECalS)).EndInit();
            trlGrpBox.ResumeLayout(false);
            trlPortConfiguration.ResumeLayout(false);
            calBPortSelectionGrpBox.ResumeLayout(false);
            calBPortSelectionGrpBox.PerformLayout();
            calPortSelectionGrpBox.ResumeLayout(false);
            calPortSelectionGrpBox.PerformLayout();
            tabCtrllor.ResumeLayout(false);
            calATab.ResumeLayout(false);
            calAGrpBox.ResumeLayout(false);
            reflectionComponentGrpBoxCalA.ResumeLayout(false);
            reflectionComponentGrpBoxCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthCalAPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(openOffsetLengthCalAPE)).EndInit();
            lineRepresentationGrpBoxCalA.ResumeLayout(false);
            lineRepresentationGrpBoxCalA.PerformLayout();
            lastLoadedGrpBoxCalA.ResumeLayout(false);
            lastLoadedGrpBoxCalA.PerformLayout();
            calBTab.ResumeLayout(false);
            calBGrpBox.ResumeLayout(false);
            reflectionComponentGrpBoxCalB.ResumeLayout(false);
            reflectionComponentGrpBoxCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(openOffsetLengthPECAlB)).EndInit();
            lastLoadedBGrpBox.ResumeLayout(false);
            lastLoadedBGrpBox.PerformLayout();
            lineRepresentationBGrpBox.ResumeLayout(false);
            lineRepresentationBGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(shortOffsetLengthPECalB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(waveguideCutoffFreqPE)).EndInit();
            microstripAndWaveguidePanel.ResumeLayout(false);
            microstripAndWaveguidePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.GroupBox calBPortSelectionGrpBox;
        protected System.Windows.Forms.GroupBox calPortSelectionGrpBox;
        private System.Windows.Forms.RadioButton twoTrlSelect;
        private System.Windows.Forms.RadioButton trlSingletonSel;
        private System.Windows.Forms.GroupBox trlGrpBox;
        private System.Windows.Forms.GroupBox trlPortConfiguration;
        private System.Windows.Forms.GroupBox trlSingletonGrpBox;
        private System.Windows.Forms.RadioButton oneThreeCalA;
        private System.Windows.Forms.RadioButton twoThreeCalA;
        private System.Windows.Forms.RadioButton oneFourCalA;
        private System.Windows.Forms.RadioButton twoFourCalA;
        private System.Windows.Forms.RadioButton twoThreeCalB;
        private System.Windows.Forms.RadioButton oneFourCalB;
        private System.Windows.Forms.RadioButton twoFourCalB;
        private System.Windows.Forms.RadioButton oneThreeCalB;
        private System.Windows.Forms.GroupBox reflectionComponentGrpBoxSingleton;
        private System.Windows.Forms.GroupBox singletonPortConfiguration;
        private System.Windows.Forms.GroupBox singletonPortSelection;
        private System.Windows.Forms.Panel picturePanel;
        private System.Windows.Forms.RadioButton port3Sel;
        private System.Windows.Forms.RadioButton port2Sel;
        private System.Windows.Forms.RadioButton port1Sel;
        private System.Windows.Forms.RadioButton port4Sel;
        private System.Windows.Forms.PictureBox thruPicture;
        private System.Windows.Forms.Label singletonLO;
        private System.Windows.Forms.Button thruXZBtn;
        private System.Windows.Forms.Label portZLO;
        private System.Windows.Forms.Label portYLO;
        private System.Windows.Forms.Label portXLO;
        protected System.Windows.Forms.GroupBox selectTypeGrpBox;
        protected System.Windows.Forms.Panel definitionPanel;
        private System.Windows.Forms.RadioButton twoThreeS;
        private System.Windows.Forms.RadioButton oneFourS;
        private System.Windows.Forms.RadioButton twoFourS;
        private System.Windows.Forms.RadioButton oneThreeS;
        private System.Windows.Forms.Panel shortLikePanelCalS;
        private System.Windows.Forms.Panel openLikePanelCalS;
        protected System.Windows.Forms.NumericUpDown shortLikePECalS;
        protected System.Windows.Forms.Label shortLikeLOCalS;
        protected System.Windows.Forms.Label openLikeLOCalS;
        protected System.Windows.Forms.NumericUpDown openLikePECalS;
        private System.Windows.Forms.Button thruYZBtn;
        private System.Windows.Forms.CheckBox thruYZCheckBox;
        private System.Windows.Forms.CheckBox thruXZCheckBox;
        private System.Windows.Forms.Button singletonInfoBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        protected System.Windows.Forms.Button restoreDefaultBtn;
        private System.Windows.Forms.GroupBox lastLoadedGrpBoxS;
        private System.Windows.Forms.TextBox kitNameSTextBox;
        protected System.Windows.Forms.Button loadButton;
        protected System.Windows.Forms.Button saveButton;
        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.Button okButton;
        protected System.Windows.Forms.GroupBox lineRepresentationGrpBox;
        protected System.Windows.Forms.RadioButton phyLengthRadioButton;
        protected System.Windows.Forms.RadioButton delayRadioButton;
        protected System.Windows.Forms.RadioButton lengthRadioButton;
        protected System.Windows.Forms.NumericUpDown dielectricPE;
        protected System.Windows.Forms.Label dielectricLabel;
        protected System.Windows.Forms.Label EffectiveLengthNoteSingleton;
        protected System.Windows.Forms.TabControl tabCtrllor;
        private System.Windows.Forms.TabPage calATab;
        protected System.Windows.Forms.GroupBox calAGrpBox;
        protected System.Windows.Forms.GroupBox lineRepresentationGrpBoxCalA;
        protected System.Windows.Forms.Label EffectiveLengthNoteCalA;
        protected System.Windows.Forms.RadioButton phyLengthARadioButton;
        protected System.Windows.Forms.RadioButton delayARadioButton;
        protected System.Windows.Forms.RadioButton lengthARadioButton;
        protected System.Windows.Forms.Button restoreDefaultABtn;
        private System.Windows.Forms.GroupBox lastLoadedGrpBoxCalA;
        private System.Windows.Forms.TextBox kitNameATextBox;
        protected System.Windows.Forms.Button loadAButton;
        protected System.Windows.Forms.Button saveAButton;
        private System.Windows.Forms.TabPage calBTab;
        protected System.Windows.Forms.GroupBox calBGrpBox;
        private System.Windows.Forms.GroupBox lastLoadedBGrpBox;
        private System.Windows.Forms.TextBox kitNameBTextBox;
        protected System.Windows.Forms.Button loadBButton;
        protected System.Windows.Forms.Button saveBButton;
        protected System.Windows.Forms.Button restoreDefaultBBtn;
        protected System.Windows.Forms.GroupBox lineRepresentationBGrpBox;
        protected System.Windows.Forms.Label EffectiveLengthNoteCalB;
        protected System.Windows.Forms.RadioButton phyLengthBRadioButton;
        protected System.Windows.Forms.RadioButton delayBRadioButton;
        protected System.Windows.Forms.RadioButton lengthBRadioButton;
        private System.Windows.Forms.GroupBox reflectionComponentGrpBoxCalB;
        protected System.Windows.Forms.Label openOffsetLengthLabelCalB;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthPECAlB;
        protected System.Windows.Forms.Label shortOffsetLengthLabelCalB;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalBPE;
        private System.Windows.Forms.GroupBox reflectionComponentGrpBoxCalA;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalAPE;
        protected System.Windows.Forms.Label shortOffsetLengthLabelCalA;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalAPE;
        protected System.Windows.Forms.Label openOffsetLengthLabelCalA;
        private SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl trlBandDefTableControlCalB;
        private System.Windows.Forms.CheckBox passivityCheckBoxCalA;
        private SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl trlBandDefTableControlCalA;
        private System.Windows.Forms.CheckBox passivityCheckBoxCalB;
        private SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl trlBandDefTableControlCal;
        private System.Windows.Forms.GroupBox twoPortTRLGrpBox;
        private System.Windows.Forms.CheckBox passivityCheckBoxS;
        protected System.Windows.Forms.Label openOffsetLengthLabel;
        protected System.Windows.Forms.Label shortOffsetLengthLabel;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalBPE;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthPE;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthPECalB;
        private System.Windows.Forms.CheckBox passivityCheckBox;
        private System.Windows.Forms.Button microstripInfoButton;
        private System.Windows.Forms.ComboBox microstripKitSel;
        private System.Windows.Forms.Label microstripKitLabel;
        private System.Windows.Forms.NumericUpDown waveguideCutoffFreqPE;
        protected System.Windows.Forms.Label waveguideCutoffFrequencyLabel;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Panel microstripAndWaveguidePanel;

        private AC_MiddleTierPublic.MTEnum.LRXLineRepresentation lineRepSingleton;
        private readonly Dictionary<AC_MiddleTierPublic.MTEnum.CalNum, AC_MiddleTierPublic.MTEnum.LRXLineRepresentation> lineRepresentation = new Dictionary<AC_MiddleTierPublic.MTEnum.CalNum, AC_MiddleTierPublic.MTEnum.LRXLineRepresentation>();

        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth);

        private AC_MiddleTierPublic.MTEnum.TransmissionPort calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;

        private AC_MiddleTierPublic.MTEnum.TransmissionPort calBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port24;
        private readonly HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions commonFunctions;

        private AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal defaultTRXPort;
        private PortPair calAPortPair = PortPair.OneThree;
        private PortPair calBPortPair = PortPair.TwoThree;

        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId microstripKitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.Kit1;

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum singletonPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.second;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum xPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.first;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum yPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.third;
        private AC_MiddleTierPublic.MTEnum.TransmissionPort xZPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port12;
        private AC_MiddleTierPublic.MTEnum.TransmissionPort yZPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port23;

        protected bool isInitialization;

        protected ConnectorList Connector = new ConnectorList();
        protected PortSel Port = new PortSel();

        private static string lastDirectory = null;

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId
        {
            get => microstripKitId;
            set
            {
                microstripKitId = value;
                UpdateMicrostripConnectorInfo();
            }
        }

        private AC_MiddleTierPublic.MTEnum.LRXLineRepresentation LineRepresentation
        {
            get
            {
                if (twoTrlSelect.Checked)
                {
                    return tabCtrllor.SelectedIndex == 0 ? lineRepresentation[AC_MiddleTierPublic.MTEnum.CalNum.CalA] : lineRepresentation[AC_MiddleTierPublic.MTEnum.CalNum.CalB];
                }
                else
                {
                    return lineRepSingleton;
                }
            }
            set
            {
                if (twoTrlSelect.Checked)
                {
                    if (tabCtrllor.SelectedIndex == 0)
                        lineRepresentation[AC_MiddleTierPublic.MTEnum.CalNum.CalA] = value;
                    else
                        lineRepresentation[AC_MiddleTierPublic.MTEnum.CalNum.CalB] = value;

                }
                else
                {
                    lineRepSingleton = value;
                }
            }
        }


        private AC_MiddleTierPublic.MTEnum.TransmissionPort XZPort
        {
            get => xZPort;
            set
            {
                xZPort = value;
                thruXZBtn.Text = GetAppropriateThruInfoString(value);
            }
        }

        private AC_MiddleTierPublic.MTEnum.TransmissionPort YZPort
        {
            get => yZPort;
            set
            {
                yZPort = value;
                thruYZBtn.Text = GetAppropriateThruInfoString(value);
            }
        }

        private AC_MiddleTierPublic.MTEnum.TransmissionPort GetAppropriateTRPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum x, AC_MiddleTierPublic.MTEnum.PortNumberEnum singleTonPort)
        {
            AC_MiddleTierPublic.MTEnum.TransmissionPort result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port12;

            switch (x)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.first:

                    switch (singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.second:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port12;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.third:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port14;
                            break;
                    }

                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.second:

                    switch (singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.first:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port12;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.third:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port23;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port24;
                            break;
                    }

                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.third:

                    switch (singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.second:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port23;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.first:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port34;
                            break;
                    }

                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth:

                    switch (singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.second:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port24;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.third:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port34;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.first:
                            result = AC_MiddleTierPublic.MTEnum.TransmissionPort.port14;
                            break;
                    }

                    break;
            }

            return result;
        }

        private void ConfigureXZPort()
        {
            XZPort = GetAppropriateTRPort(XPort, SingletonPort);
        }

        private void ConfigureYZPort()
        {
            YZPort = GetAppropriateTRPort(YPort, SingletonPort);
        }


        private string GetAppropriateThruInfoString(AC_MiddleTierPublic.MTEnum.TransmissionPort t)
        {
            string result = "Thru";

            switch (t)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port12:
                    result += "1-2 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port13:
                    result += "1-3 Info";
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port14:
                    result += "1-4 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port23:
                    result += "2-3 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port24:
                    result += "2-4 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port34:
                    result += "3-4 Info";
                    break;
            }

            return result;
        }

        private string GetAppropriatePortString(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
            string result = "Port ";

            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.first:
                    result += "1";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.second:
                    result += "2";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.third:
                    result += "3";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth:
                    result += "4";
                    break;
            }

            return result;
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum YPort
        {
            get => yPort;
            set
            {
                yPort = value;
                portYLO.Text = GetAppropriatePortString(value);
                ConfigureYZPort();
            }
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum XPort
        {
            get => xPort;
            set
            {
                xPort = value;
                portXLO.Text = GetAppropriatePortString(value);
                ConfigureXZPort();
            }
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum SingletonPort
        {
            get => singletonPort;
            set
            {
                singletonPort = value;
                portZLO.Text = GetAppropriatePortString(value);
                ConfigureXZPort();
                ConfigureYZPort();
            }
        }

        private PortPair CalAPortPair
        {
            get => calAPortPair;
            set
            {
                calAPortPair = value;
                ValidateCalB(value);
                ValidateSingletons(value);
            }
        }

        private PortPair CalBPortPair
        {
            get => calBPortPair;
            set => calBPortPair = value;
        }

        protected AC_MiddleTierPublic.MTEnum.TransmissionPort CalAPort
        {
            get => calAPort;
            set
            {
                if (calAPort != value)
                {
                    calAPort = value;
                    UpdateCalAPort(value);

                }
            }
        }

        protected AC_MiddleTierPublic.MTEnum.TransmissionPort CalBPort
        {
            get => calBPort;
            set
            {
                calBPort = value;
                UpdateCalBPort(value);
            }
        }

        private void UpdateCalAPort(AC_MiddleTierPublic.MTEnum.TransmissionPort p)
        {
            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port13:
                    oneThreeCalA.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port14:
                    oneFourCalA.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port23:
                    twoThreeCalA.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port24:
                    twoFourCalA.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port12:
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port34:
                    oneThreeCalA.Checked = true;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                    break;
            }
        }

        private void UpdateCalBPort(AC_MiddleTierPublic.MTEnum.TransmissionPort p)
        {
            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port13:
                    oneThreeCalB.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port14:
                    oneFourCalB.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port23:
                    twoThreeCalB.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port24:
                    twoFourCalB.Checked = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port12:
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.port34:
                    oneThreeCalB.Checked = true;
                    calBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                    break;
            }
        }

        #region Events and Handlers


        public IOnePortCalObjCollection CollObj
        {
            get => collObj;
            set => collObj = value;
        }


        #endregion

        private void ValidateSingletons(PortPair pair)
        {

            switch (pair)
            {

                case PortPair.OneThree:

                    port1Sel.Enabled = false;
                    port3Sel.Enabled = false;
                    port2Sel.Enabled = true;
                    port4Sel.Enabled = true;

                    if (port1Sel.Checked || port3Sel.Checked)
                    {
                        port2Sel.Checked = true;
                    }

                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.first;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.third;


                    break;

                case PortPair.TwoFour:

                    port2Sel.Enabled = false;
                    port4Sel.Enabled = false;
                    port1Sel.Enabled = true;
                    port3Sel.Enabled = true;

                    if (port2Sel.Checked || port4Sel.Checked)
                    {
                        port1Sel.Checked = true;
                    }

                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.second;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth;

                    break;

                case PortPair.OneFour:

                    port1Sel.Enabled = false;
                    port4Sel.Enabled = false;
                    port2Sel.Enabled = true;
                    port3Sel.Enabled = true;

                    if (port1Sel.Checked || port4Sel.Checked)
                    {
                        port2Sel.Checked = true;
                    }

                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.first;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth;

                    break;

                case PortPair.TwoThree:

                    port2Sel.Enabled = false;
                    port3Sel.Enabled = false;
                    port1Sel.Enabled = true;
                    port4Sel.Enabled = true;

                    if (port2Sel.Checked || port3Sel.Checked)
                    {
                        port1Sel.Checked = true;
                    }

                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.second;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.third;

                    break;
            }
        }

        private void ValidateCalB(PortPair pair)
        {
            switch (pair)
            {
                case PortPair.OneThree:

                case PortPair.TwoFour:
                    twoThreeCalB.Enabled = true;
                    oneFourCalB.Enabled = true;
                    oneThreeCalB.Enabled = false;
                    twoFourCalB.Enabled = false;

                    if (oneThreeCalB.Checked || twoFourCalB.Checked)
                    {
                        CalBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port23;
                        calBPortPair = PortPair.TwoThree;
                    }
                    break;

                case PortPair.OneFour:

                case PortPair.TwoThree:
                    oneFourCalB.Enabled = false;
                    twoThreeCalB.Enabled = false;
                    oneThreeCalB.Enabled = true;
                    twoFourCalB.Enabled = true;

                    if (oneFourCalB.Checked || twoThreeCalB.Checked)
                    {
                        CalBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                        calBPortPair = PortPair.OneThree;
                    }
                    break;
            }
        }

        private void calAPortPair_CheckedChanged(object sender, EventArgs e)
        {
            if (!insidePortPairCheckedChanged)
            {

                insidePortPairCheckedChanged = true;

                if (oneThreeCalA.Checked)
                {

                    if (!oneThreeS.Checked)
                        oneThreeS.Checked = true;

                    CalAPortPair = PortPair.OneThree;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                }

                if (oneFourCalA.Checked)
                {

                    if (!oneFourS.Checked)
                        oneFourS.Checked = true;

                    CalAPortPair = PortPair.OneFour;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port14;
                }

                if (twoThreeCalA.Checked)
                {

                    if (!twoThreeS.Checked)
                        twoThreeS.Checked = true;

                    CalAPortPair = PortPair.TwoThree;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port23;
                }

                if (twoFourCalA.Checked)
                {

                    if (!twoFourS.Checked)
                        twoFourS.Checked = true;

                    CalAPortPair = PortPair.TwoFour;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port24;
                }

                insidePortPairCheckedChanged = false;

                UpdateMatchPorts();
            }
        }

        private void UpdateMatchPorts()
        {
            trlBandDefTableControlCalA.SelectedPort = CalAPort;
            trlBandDefTableControlCalB.SelectedPort = CalBPort;
        }

        private bool insidePortPairCheckedChanged = false;

        private void calBPortPair_CheckedChanged(object sender, EventArgs e)
        {
            if (!insidePortPairCheckedChanged)
            {

                insidePortPairCheckedChanged = true;

                if (oneThreeCalB.Checked)
                {
                    CalBPortPair = PortPair.OneThree;
                    calBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                }

                if (oneFourCalB.Checked)
                {
                    CalBPortPair = PortPair.OneFour;
                    calBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port14;
                }

                if (twoThreeCalB.Checked)
                {
                    CalBPortPair = PortPair.TwoThree;
                    calBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port23;
                }

                if (twoFourCalB.Checked)
                {
                    CalBPortPair = PortPair.TwoFour;
                    calBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port24;
                }

                insidePortPairCheckedChanged = false;

                UpdateMatchPorts();
            }
        }

        private void singletonPort_CheckChanged(object sender, EventArgs e)
        {

            if (port1Sel.Checked)
                SingletonPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.first;
            else if (port2Sel.Checked)
                SingletonPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.second;
            else if (port3Sel.Checked)
                SingletonPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.third;
            else
                SingletonPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth;


        }


        private void singletonPortPair_CheckedChanged(object sender, EventArgs e)
        {

            if (!insidePortPairCheckedChanged)
            {

                insidePortPairCheckedChanged = true;

                if (oneThreeS.Checked)
                {

                    if (!oneThreeCalA.Checked)
                        oneThreeCalA.Checked = true;

                    CalAPortPair = PortPair.OneThree;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port13;
                }

                if (oneFourS.Checked)
                {
                    if (!oneFourCalA.Checked)
                        oneFourCalA.Checked = true;

                    CalAPortPair = PortPair.OneFour;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port14;
                }

                if (twoThreeS.Checked)
                {
                    if (!twoThreeCalA.Checked)
                        twoThreeCalA.Checked = true;

                    CalAPortPair = PortPair.TwoThree;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port23;
                }

                if (twoFourS.Checked)
                {
                    if (!twoFourCalA.Checked)
                        twoFourCalA.Checked = true;

                    CalAPortPair = PortPair.TwoFour;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.port24;
                }

                insidePortPairCheckedChanged = false;

                UpdateMatchPorts();
            }
        }


        private void UpdateTRXParamsbyCal(bool isSingleton, AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA)
        {
            try
            {
                AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet subSet = TRXParams.TRXSubSetCollection[calNum];

                subSet.LineRepresentation = lineRepresentation[calNum];
                UpdateNonBandRelatedParamsbyCal(subSet, calNum, isSingleton);
                GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).UpdateMTVariables(lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating ThreePortCalTRLCoaxial params: " + ex.Message);
                throw;
            }
        }

        protected RFCalibration.UserControls.TRLBandDefTableControl GetTRLBandDefTableControlbyCalNum(AC_MiddleTierPublic.MTEnum.CalNum calNum, bool isSingleton)
        {

            if (!isSingleton)
            {
                switch (calNum)
                {
                    case AC_MiddleTierPublic.MTEnum.CalNum.CalA: return trlBandDefTableControlCalA;
                    case AC_MiddleTierPublic.MTEnum.CalNum.CalB: return trlBandDefTableControlCalB;
                    default: throw new ArgumentException("Invalid Cal number passed to method GetTRLBandDefTableControlbyCalNum");
                }

            }

            return trlBandDefTableControlCal;

        }

        private void UpdateNonBandRelatedParamsbyCal(AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet trxSubSet, AC_MiddleTierPublic.MTEnum.CalNum calNum, bool isSingleton)
        {
            if (!isSingleton)
            {
                switch (calNum)
                {
                    case AC_MiddleTierPublic.MTEnum.CalNum.CalA:
                        if (shortOffsetLengthCalAPE.Visible) trxSubSet.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalAPE.Value) / 1000;
                        if (openOffsetLengthCalAPE.Visible) trxSubSet.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalAPE.Value) / 1000;
                        trxSubSet.ReflectComponent.EnforcedPassivity = passivityCheckBoxCalA.Checked;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalNum.CalB:
                        if (shortOffsetLengthCalBPE.Visible) trxSubSet.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalBPE.Value) / 1000;
                        if (openOffsetLengthPECAlB.Visible) trxSubSet.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthPECAlB.Value) / 1000;
                        trxSubSet.ReflectComponent.EnforcedPassivity = passivityCheckBoxCalB.Checked;
                        break;
                    default: throw new ArgumentException("Incorrect argument passed to method: updateNonBandRelatedParamsbyCal in 3-port TRL");

                }

            }
            else
            {
                if (shortLikePECalS.Visible) trxSubSet.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortLikePECalS.Value) / 1000;
                if (openLikePECalS.Visible) trxSubSet.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openLikePECalS.Value) / 1000;
                trxSubSet.ReflectComponent.EnforcedPassivity = passivityCheckBoxS.Checked;
            }
        }

        protected void UpdateTRXParams(bool isSave, AC_MiddleTierPublic.MTEnum.CalNum calNum)
        {

            try
            {
                int calTypetemp = tabCtrllor.SelectedIndex;
                tabCtrllor.SelectedIndex = 0;
                MTCalibrator.TRXParams.LRXSubSetCollections.SetCalAPort(calAPort);
                MTCalibrator.TRXParams.LRXSubSetCollections.SetCalBPortForThreePortTwoLRL(CalBPort);

                if (twoTrlSelect.Checked)
                {
                    MTCalibrator.TRXParams.LRXSubSetCollections.SetThreePortCalType(AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.twoTRL);
                    MTCalibrator.TRXParams.LRXSubSetCollections.SetCalBPortForThreePortTwoLRL(CalBPort);
                    if (isSave)
                    {
                        tabCtrllor.SelectedIndex = calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalB ? 1 : 0;
                        UpdateTRXParamsbyCal(false, calNum);
                        tabCtrllor.SelectedIndex = calTypetemp;
                    }
                    else
                    {
                        UpdateTRXParamsbyCal(false, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
                        tabCtrllor.SelectedIndex = 1;
                        UpdateTRXParamsbyCal(false, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
                        tabCtrllor.SelectedIndex = calTypetemp;
                    }
                }
                else
                {
                    MTCalibrator.TRXParams.LRXSubSetCollections.SetThreePortCalType(AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.singletonTRL);
                    UpdateTRXParamsbyCal(true);

                    if (thruYZCheckBox.Checked)
                        TRXParams.LRXSubSetCollections.SingletonSetup.ThruLocation = AC_MiddleTierPublic.MTEnum.LRXSingletonThruLocation.byPass;
                    else
                        TRXParams.LRXSubSetCollections.SingletonSetup.ThruLocation = AC_MiddleTierPublic.MTEnum.LRXSingletonThruLocation.DUT;

                    MTCalibrator.TRXParams.LRXSubSetCollections.SetThreePortSingleEndedPort(SingletonPort,calAPort);
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating ThreePortTRLCoaxial params: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected void UpdateMTVariables(bool isSave, AC_MiddleTierPublic.MTEnum.CalNum calNum)
        {
            try
            {
                UpdateMTSubstrateParams();
                UpdateTRXParams(isSave, calNum);

                if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
                {
                    CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(dielectricPE.Value);
                    MTCalibrator.MicrostripKitId = MicrostripKitId;
                }
                else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.airLine || LineType == AC_MiddleTierPublic.MTEnum.LineType.slabLine)
                    CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(dielectricPE.Value));
                else
                {
                    MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(waveguideCutoffFreqPE.Value) * 1e9;
                    MTCalibrator.TRXParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating response params in ThreePortTRLCoaxial: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        protected void UpdateMTSubstrateParams()
        {
            MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
                CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(dielectricPE.Value);
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.airLine || LineType == AC_MiddleTierPublic.MTEnum.LineType.slabLine)
                CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(dielectricPE.Value));
        }

        protected virtual bool ValidateEntries()
        {
            bool valid = true;
            return valid;
        }

        private bool ValidateLineLength()
        {
            if (twoTrlSelect.Checked)
                return trlBandDefTableControlCalA.ValidateTableEntries() && trlBandDefTableControlCalB.ValidateTableEntries();
            else
                return trlBandDefTableControlCal.ValidateTableEntries();
        }

        private bool ValidateAndUpdateMT(bool isSave = false, AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA)
        {
            var result = true;

            if (ValidateEntries())
            {
                if (ValidateLineLength())
                {
                    UpdateMTVariables(isSave, calNum);
                    if (!isSave) Close();
                }
                else
                {
                    result = false;
                }
            }
            else
                result = false;
            return result;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                ValidateAndUpdateMT();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in applyButton_Click method in ThreePortTRLCoaxial: " + ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Event Registration and Handlers

        protected override void SubscribeEvents(bool subscribe)
        {
            isInitialization = true;
            base.SubscribeEvents(subscribe);

            var collns = MTCalibrator.TRXParams.TRXSubSetCollection;

            if (subscribe)
            {

                UpdateThisForm();

                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += ThreePortCalTRLCoaxial_ValueChangedEvent;
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += ThreePortCalTRLCoaxial_ValueChangedEvent;

                trlBandDefTableControlCalA.UpdateLineSpecificParams += trlBandDefTableControl_UpdateLineSpecificParams;

                trlBandDefTableControlCal.UpdateLineSpecificParams += trlBandDefTableControl_UpdateLineSpecificParams;


                trlBandDefTableControlCalB.UpdateLineSpecificParams += trlBandDefTableControl_UpdateLineSpecificParams;

                MTCalibrator.RefImpedanceEvent += MTCalibrator_RefImpedanceEvent;
                for (var type = AC_MiddleTierPublic.MTEnum.CalNum.CalA; type <= AC_MiddleTierPublic.MTEnum.CalNum.CalB; type++)
                {
                    collns[type].LineRepresentationChangedEvent += TRLSubSet_LineRepresentationChangedEvent;
                    collns[type].ReflectionTypeToUseChangedEvent += TRLSubSet_ReflectionTypeToUseChangedEvent;
                    collns[type].ReflectComponent.OpenLike.OffsetLengthChangedEvent += TRLSubSet_OpenOffsetLengthChangedEvent;
                    collns[type].ReflectComponent.ShortLike.OffsetLengthChangedEvent += TRLSubSet_ShortOffsetLengthChangedEvent;
                    collns[type].ReflectComponent.EnforcedPassivityChangedEvent += TRLSubSet_EnforcedPassivityChangedEvent;
                    collns[type].NumBandChangedEvent += TRLSubSet_NumBandChangedEvent;

                    for (var i = AC_MiddleTierPublic.MTEnum.LRXDevicesNum.DUT; i < AC_MiddleTierPublic.MTEnum.LRXDevicesNum.deviceE; i++)
                    {
                        collns[type].LRXDevice[i].LineModel.LineLengthChangedEvent += TRLSubSet_LineLengthChangedEvent;
                        collns[type].LRXDevice[i].DeviceTypeChangedEvent += TRLSubSet_DeviceTypeChangedEvent;
                    }

                    for (var i = AC_MiddleTierPublic.MTEnum.LRXBreakPointBand.bp1_2; i <= AC_MiddleTierPublic.MTEnum.LRXBreakPointBand.bp4_5; i++)
                    {
                        GetAppropTRXSubSet(type).BreakPointFreqChangedEvent += TRLSubSet_BreakPointFreqChangedEvent;
                    }

                }

                if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
                    ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent;
            }
            else
            {
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= ThreePortCalTRLCoaxial_ValueChangedEvent;
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= ThreePortCalTRLCoaxial_ValueChangedEvent;

                trlBandDefTableControlCalA.UpdateLineSpecificParams -= trlBandDefTableControl_UpdateLineSpecificParams;

                trlBandDefTableControlCal.UpdateLineSpecificParams -= trlBandDefTableControl_UpdateLineSpecificParams;


                trlBandDefTableControlCalB.UpdateLineSpecificParams -= trlBandDefTableControl_UpdateLineSpecificParams;

                MTCalibrator.RefImpedanceEvent -= MTCalibrator_RefImpedanceEvent;
                for (var type = AC_MiddleTierPublic.MTEnum.CalNum.CalA; type <= AC_MiddleTierPublic.MTEnum.CalNum.CalB; type++)
                {

                    collns[type].LineRepresentationChangedEvent -= TRLSubSet_LineRepresentationChangedEvent;
                    collns[type].ReflectionTypeToUseChangedEvent -= TRLSubSet_ReflectionTypeToUseChangedEvent;
                    collns[type].ReflectComponent.OpenLike.OffsetLengthChangedEvent -= TRLSubSet_OpenOffsetLengthChangedEvent;
                    collns[type].ReflectComponent.ShortLike.OffsetLengthChangedEvent -= TRLSubSet_ShortOffsetLengthChangedEvent;
                    collns[type].ReflectComponent.EnforcedPassivityChangedEvent -= TRLSubSet_EnforcedPassivityChangedEvent;
                    collns[type].NumBandChangedEvent -= TRLSubSet_NumBandChangedEvent;

                    for (var i = AC_MiddleTierPublic.MTEnum.LRXDevicesNum.DUT; i < AC_MiddleTierPublic.MTEnum.LRXDevicesNum.deviceE; i++)
                    {
                        collns[type].LRXDevice[i].LineModel.LineLengthChangedEvent -= TRLSubSet_LineLengthChangedEvent;
                        collns[type].LRXDevice[i].DeviceTypeChangedEvent -= TRLSubSet_DeviceTypeChangedEvent;
                    }

                    for (var i = AC_MiddleTierPublic.MTEnum.LRXBreakPointBand.bp1_2; i <= AC_MiddleTierPublic.MTEnum.LRXBreakPointBand.bp4_5; i++)
                    {
                        GetAppropTRXSubSet(type).BreakPointFreqChangedEvent -= TRLSubSet_BreakPointFreqChangedEvent;
                    }

                }

                if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
                    ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent;
            }

            isInitialization = false;
        }


        private void TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            UpdateMicrostripConnectorInfo();
        }

        private void UpdateMicrostripConnectorInfo()
        {
            microstripKitSel.Items.Clear();
            Connector.MTCalibrator = MTCalibrator;
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        protected void trlBandDefTableControl_UpdateLineSpecificParams(object sender, EventArgs e)
        {
            bool isSingleton = trlSingletonSel.Checked;
            AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA;

            if (!isSingleton)
            {
                calNum = tabCtrllor.SelectedIndex == 0 ? AC_MiddleTierPublic.MTEnum.CalNum.CalA : AC_MiddleTierPublic.MTEnum.CalNum.CalB;
            }

            GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).Dielectric = dielectricPE.Value;

            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
                GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).MicrostripKitId = MicrostripKitId;
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.waveguide)
                GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).CutoffFreqWG = waveguideCutoffFreqPE.Value;
        }

        #region on modified Events

        private void ThreePortCalTRLCoaxial_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
        }

        #endregion
        #endregion

        #region SetupPanel Events Update

        //---------------------Events to update the Form in the Event of broadcast from Mid Tier------------

        #region Get/Update Form

        private AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal TRXParams => (MTCalibrator.TRXParams);
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection TRXParamsColl => (MTCalibrator.TRXParams.LRXSubSetCollections);

        private AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet GetAppropTRXSubSet(AC_MiddleTierPublic.MTEnum.CalNum type)
        {
            return TRXParams.TRXSubSetCollection[type];
        }

        #region Update This methods
        protected void UpdateThisForm()
        {
            this.Text = "Three Port Cal Setup" + NameOfDialog();

            UpdateNonCalSpecificParams();

            UpdatePortSelection();

            if (TRXParams.LRXSubSetCollections.ThreePortCalType == AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.singletonTRL)
            {
                trlSingletonSel.Checked = true;
                switch (TRXParams.LRXSubSetCollections.ThreePortSingleEndedPort)
                {
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.first:
                        port1Sel.Checked = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.second:
                        port2Sel.Checked = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.third:
                        port3Sel.Checked = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.fourth:
                        port4Sel.Checked = true;
                        break;

                }

            }
            else
            {
                twoTrlSelect.Checked = true;
            }

            if (TRXParams.LRXSubSetCollections.SingletonSetup.ThruLocation == AC_MiddleTierPublic.MTEnum.LRXSingletonThruLocation.DUT)
            {
                thruXZCheckBox.Checked = true;
                thruYZCheckBox.Checked = false;
            }
            else
            {
                thruXZCheckBox.Checked = false;
                thruYZCheckBox.Checked = true;
            }
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
            {
                DisplayMicrostripItems(true);
                DisplayWaveguideItems(false);
                UpdateEffectiveLengthNote();
                MicrostripKitId = MTCalibrator.MicrostripKitId;
            }
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.waveguide)
            {
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(true);
                UpdateEffectiveLengthNote();
                waveguideCutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq / 1e9);
                dielectricPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.Dieletric);
            }
            else
            {
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(false);

                EffectiveLengthNoteCalA.Visible = false;
                EffectiveLengthNoteCalB.Visible = false;
                EffectiveLengthNoteSingleton.Visible = false;
            }

            UpdateThisFormbyCal(TRXParams, false, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
            UpdateThisFormbyCal(TRXParams, true);
            UpdateThisFormbyCal(TRXParams, false, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
        }

        private void UpdateEffectiveLengthNote()
        {
            EffectiveLengthNoteCalA.Text = "(Defined using ";

            string permitivityDescription = "effective";

            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.waveguide)
                permitivityDescription = "bulk";

            EffectiveLengthNoteCalA.Text += permitivityDescription + " permittivity)";

            EffectiveLengthNoteCalA.Visible = true;
            EffectiveLengthNoteCalB.Visible = true;

            EffectiveLengthNoteCalB.Text = EffectiveLengthNoteCalA.Text;

            EffectiveLengthNoteSingleton.Visible = true;
            EffectiveLengthNoteSingleton.Text = EffectiveLengthNoteCalA.Text;
        }

        private void DisplayMicrostripItems(bool isVisible)
        {
            microstripKitLabel.Visible = isVisible;
            microstripKitSel.Visible = isVisible;
            microstripInfoButton.Visible = isVisible;
        }

        private void DisplayWaveguideItems(bool isVisible)
        {
            waveguideCutoffFrequencyLabel.Visible = isVisible;
            waveguideCutoffFreqPE.Visible = isVisible;
        }

        protected void UpdateNonCalSpecificParams()
        {
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.airLine || LineType == AC_MiddleTierPublic.MTEnum.LineType.slabLine)
                dielectricPE.Value = Convert.ToDecimal(CurrentApp.ReferencePlane.DielectricVal);
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
            {
                MicrostripKitId = MTCalibrator.MicrostripKitId;
                dielectricPE.Value = Convert.ToDecimal(CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric);
            }
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.waveguide)
            {
                waveguideCutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq / 1e9);
                dielectricPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.Dieletric);
            }
        }

        protected void UpdatePortSelection()
        {
            CalBPort = TRXParamsColl.CalBPortForThreePortTwoLRL;
            CalAPort = GetAppropTRXSubSet(AC_MiddleTierPublic.MTEnum.CalNum.CalA).PortSelection;
            UpdateMatchPorts();
        }

        private void UpdateThisFormbyCal(AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal trxPort, bool isSingleton, AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA)
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet subSet = trxPort.TRXSubSetCollection[calNum];

            lineRepresentation[calNum] = AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length;


            GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).LineRep = AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length;


            UpdateNonTRLTableControlsforCal(subSet, calNum);



            double startFreq = 0.0, stopFreq = double.MaxValue;

            SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.GetAppropriateStartStopFreq(ref startFreq, ref stopFreq);

            GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).UpdateControl(subSet, MTCalibrator, startFreq, stopFreq, Convert.ToDouble(dielectricPE.Value), isInitialization);

            SetLineRepresentationforCal(subSet.LineRepresentation, calNum, isSingleton);

            SendCommit = true;

        }

        private void SetLineRepresentationforCal(AC_MiddleTierPublic.MTEnum.LRXLineRepresentation linRep, AC_MiddleTierPublic.MTEnum.CalNum calNum, bool isSingleton)
        {
            switch (linRep)
            {
                case AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.delay:

                    if (isSingleton)
                        delayRadioButton.Checked = true;
                    else
                    {
                        if (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA)
                            delayARadioButton.Checked = true;
                        else
                            delayBRadioButton.Checked = true;
                    }

                    break;
                case AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length:

                    if (isSingleton)
                        lengthRadioButton.Checked = true;
                    else
                    {
                        if (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA)
                            lengthARadioButton.Checked = true;
                        else
                            lengthBRadioButton.Checked = true;
                    }

                    break;
                case AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.PhysicalLength:

                    if (isSingleton)
                        phyLengthRadioButton.Checked = true;
                    else
                    {
                        if (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA)
                            phyLengthARadioButton.Checked = true;
                        else
                            phyLengthBRadioButton.Checked = true;
                    }
                    break;
                default: throw new ArgumentException("Invalid LineRepresentation");
            }

            SetLineValuebyRepresentationforCal(calNum, isSingleton);
        }

        private void SetLineValuebyRepresentationforCal(AC_MiddleTierPublic.MTEnum.CalNum calNum, bool isSingleton)
        {
            AC_MiddleTierPublic.MTEnum.LRXLineRepresentation type = GetLineRepresentationRadioButtonChecked(calNum, isSingleton);

            if (type == AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length)
            {
                if (lineRepresentation[calNum] != AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).SetLineValuebyRepresentation(AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length, lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
                    lineRepresentation[calNum] = AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length;
                }

            }
            else if (type == AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.delay)
            {
                if (lineRepresentation[calNum] != AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.delay)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).SetLineValuebyRepresentation(AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.delay, lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
                    lineRepresentation[calNum] = AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.delay;
                }
            }
            else
            {
                if (lineRepresentation[calNum] != AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.PhysicalLength)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum, isSingleton).SetLineValuebyRepresentation(AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.PhysicalLength, lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
                    lineRepresentation[calNum] = AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.PhysicalLength;
                }

            }
        }

        private AC_MiddleTierPublic.MTEnum.LRXLineRepresentation GetLineRepresentationRadioButtonChecked(AC_MiddleTierPublic.MTEnum.CalNum calNum, bool isSingleton)
        {
            if ((isSingleton && lengthRadioButton.Checked) || (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA && lengthARadioButton.Checked) || (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalB && lengthBRadioButton.Checked))
                return AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.length;
            else if ((isSingleton && delayRadioButton.Checked) || (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA && delayARadioButton.Checked) || (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalB && delayBRadioButton.Checked))
                return AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.delay;
            else
                return AC_MiddleTierPublic.MTEnum.LRXLineRepresentation.PhysicalLength;
        }



        private void UpdateNonTRLTableControlsforCal(AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet trxSubSet, AC_MiddleTierPublic.MTEnum.CalNum calNum)
        {

            switch (calNum)
            {
                case AC_MiddleTierPublic.MTEnum.CalNum.CalA:
                    kitNameSTextBox.Text = trxSubSet.LastLoadedCAlKitName;
                    kitNameATextBox.Text = trxSubSet.LastLoadedCAlKitName;
                    shortLikePECalS.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                    shortOffsetLengthCalAPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                    openLikePECalS.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);
                    openOffsetLengthCalAPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);
                    passivityCheckBoxCalA.Checked = trxSubSet.ReflectComponent.EnforcedPassivity;
                    passivityCheckBoxS.Checked = trxSubSet.ReflectComponent.EnforcedPassivity;

                    break;
                case AC_MiddleTierPublic.MTEnum.CalNum.CalB:
                    kitNameBTextBox.Text = trxSubSet.LastLoadedCAlKitName;
                    shortOffsetLengthCalBPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                    openOffsetLengthPECAlB.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);
                    passivityCheckBoxCalB.Checked = trxSubSet.ReflectComponent.EnforcedPassivity;
                    break;

            }
        }
        #endregion

        #region On Events


        //---------------------------------------------------------------------------------------------------------MT Variable Handler Update Broadcasting-------------------------------------------------------


        public void MTCalibrator_RefImpedanceEvent(object sender, EventArgs e)
        {
            MethodInvoker mtd = delegate
            {
                commonFunctions.UpdateRefImpedance(MTCalibrator, refImpedancePE);
            };
            Invoke(mtd);
        }

        private void TRLSubSet_LineRepresentationChangedEvent(object sender, TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.LRXLineRepresentation, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
            {
                SetLineRepresentationforCal(e.Arg1, e.Arg2, false);

            };
            Invoke(mtd);
        }

        private void TRLSubSet_ReflectionTypeToUseChangedEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse, AC_MiddleTierPublic.MTEnum.BandNum, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
            {
                GetTRLBandDefTableControlbyCalNum(e.Arg3, false).UpdateReflectionType(e.Arg1, e.Arg2);
            };
            Invoke(mtd);
        }

        private void TRLSubSet_OpenOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
            {
                commonFunctions.UpdateOpenOffsetLength(e.Arg1, e.Arg2, openOffsetLengthCalAPE, openOffsetLengthPECAlB);
            };
            Invoke(mtd);
        }

        private void TRLSubSet_ShortOffsetLengthChangedEvent(object sender, TwoParamEventArgs<double, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
            {
                commonFunctions.UpdateShortOffsetLength(e.Arg1, e.Arg2, shortOffsetLengthCalAPE, shortOffsetLengthCalBPE);
            };
            Invoke(mtd);
        }

        private void TRLSubSet_EnforcedPassivityChangedEvent(object sender, TwoParamEventArgs<bool, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
            {
                commonFunctions.UpdateEnforcedPassivity(e.Arg1, e.Arg2, passivityCheckBoxCalA, passivityCheckBoxCalB);
            };
            Invoke(mtd);
        }

        private void TRLSubSet_NumLineChangedEvent(object sender, TwoParamEventArgs<short, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
            {
                GetTRLBandDefTableControlbyCalNum(e.Arg2, false).UpdateNumberOfBands(e.Arg1);
            };
            Invoke(mtd);

        }

        private void TRLSubSet_LineLengthChangedEvent(object sender, ThreeParamEventArgs<double, AC_MiddleTierPublic.MTEnum.LRXDevicesNum, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            AC_MiddleTierPublic.MTEnum.BandNum bandNum = (AC_MiddleTierPublic.MTEnum.BandNum)((int)e.Arg2 / 2);

            MethodInvoker mtd = delegate
                {
                    GetTRLBandDefTableControlbyCalNum(e.Arg3, false).UpdateLineLength(bandNum, Convert.ToDecimal(e.Arg1), Convert.ToDouble(dielectricPE.Value));
                };
            Invoke(mtd);

        }

        private void TRLSubSet_PortSelectionChangedEvent(object sender, TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.TransmissionPort, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
            {
                UpdatePortSelection();
            };

            Invoke(mtd);
        }

        private void TRLSubSet_NumBandChangedEvent(object sender, TwoParamEventArgs<short, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            MethodInvoker mtd = delegate
           {
               GetTRLBandDefTableControlbyCalNum(e.Arg2, false).UpdateNumberOfBands(e.Arg1);
           };
            Invoke(mtd);

        }

        private void TRLSubSet_BreakPointFreqChangedEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LRXBreakPointBand, double, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            AC_MiddleTierPublic.MTEnum.BandNum bandNum = (AC_MiddleTierPublic.MTEnum.BandNum)((int)e.Arg1 + 1);

            MethodInvoker mtd = delegate
            {
                GetTRLBandDefTableControlbyCalNum(e.Arg3, false).UpdateBreakpointFrequency(bandNum, e.Arg2);
            };
            Invoke(mtd);

        }

        private void TRLSubSet_DeviceTypeChangedEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LRXDeviceType, AC_MiddleTierPublic.MTEnum.LRXDevicesNum, AC_MiddleTierPublic.MTEnum.CalNum> e)
        {
            AC_MiddleTierPublic.MTEnum.BandNum bandNum = (AC_MiddleTierPublic.MTEnum.BandNum)((int)e.Arg2 / 2);

            MethodInvoker mtd = delegate
            {
                GetTRLBandDefTableControlbyCalNum(e.Arg3, false).UpdateDeviceType(e.Arg1, bandNum);
            };
            Invoke(mtd);

        }

        #endregion

        #endregion

        #endregion

        #region Widget Event handlers

        private void cancelButton_Click(object sender, EventArgs e)
        {
            trlBandDefTableControlCalA.HandleCancelBtnClick();
            trlBandDefTableControlCal.HandleCancelBtnClick();
            trlBandDefTableControlCal.HandleCancelBtnClick();
            Close();
        }

        enum PortPair { OneThree = 0, OneFour = 1, TwoThree = 2, TwoFour = 3 };

        public ThreePortCalTRLDlg()
        {
            InitializeComponent();
            trlSingletonSel.Checked = true;
            trlSingletonGrpBox.Visible = true;
            trlGrpBox.Visible = false;

            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

            trlBandDefTableControlCal.SetMaxBandCount(5);
            trlBandDefTableControlCalA.SetMaxBandCount(5);
            trlBandDefTableControlCal.SetMaxBandCount(5);

            EffectiveLengthNoteCalA.Visible = false;
            EffectiveLengthNoteCalB.Visible = false;
            EffectiveLengthNoteSingleton.Visible = false;
            commonFunctions = new HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions();

            reflectionComponentGrpBoxCalA.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line and is based on physical length.)";
            reflectionComponentGrpBoxCalB.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line and is based on physical length.)";
            reflectionComponentGrpBoxSingleton.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first line and is based on physical length.)";

        }

        private void calType_CheckedChanged(object sender, EventArgs e)
        {
            if (trlSingletonSel.Checked)
            {
                trlSingletonGrpBox.Visible = true;
                trlGrpBox.Visible = false;
            }
            else
            {
                trlSingletonGrpBox.Visible = false;
                trlGrpBox.Visible = true;
            }

        }

        private void thruXZBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";

            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(XZPort);

            if (trlSingletonSel.Checked)
            {
                ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetToDisableRecip(true);

                changeDialog_Click(sender, e);

                ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetToDisableRecip(false);

            }
            else
            {
                changeDialog_Click(sender, e);
            }

        }

        private void thruYZBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "ThruInfoQuadDlg";

            ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(YZPort);

            if (trlSingletonSel.Checked)
            {
                ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetToDisableRecip(true);

                changeDialog_Click(sender, e);

                ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetToDisableRecip(false);
            }
            else
            {
                changeDialog_Click(sender, e);
            }

        }

        private void thruXZCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (thruXZCheckBox.Checked)
            {
                thruYZCheckBox.Checked = false;
            }
            else
            {
                thruYZCheckBox.Checked = true;
            }

        }

        private void singletonInfoBtn_Click(object sender, EventArgs e)
        {
            subDialogName = "OpenOrShortModelDlg";
            changeDialog_Click(sender, e);
        }

        private void SaveCalKit(AC_MiddleTierPublic.MTEnum.CalNum calNum)
        {

            try
            {
                if (ValidateAndUpdateMT(true, calNum))
                {
                    if (!System.IO.Directory.Exists(DataPath))
                    {
                        System.IO.Directory.CreateDirectory(DataPath);
                    }
                    if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                    {
                        lastDirectory = DataPath;
                    }
                    saveFileDialog1.InitialDirectory = lastDirectory;

                    saveFileDialog1.Title = "Save Cal Kit";
                    saveFileDialog1.Filter = "TRL/TRM Cal Kit Files (*.lcf)|*.lcf";
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;

                    if (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA)
                        saveFileDialog1.FileName = "CalAKit.lcf";
                    else
                        saveFileDialog1.FileName = "CalBKit.lcf";

                    SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (!saveFileDialog1.FileName.Contains(".lcf") && !saveFileDialog1.FileName.Contains(".LCF"))
                        {
                            saveFileDialog1.FileName += ".lcf";
                        }

                        if (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA)
                        {
                            if (MTCalibrator.TRXParams.LRXSubSetCollections.ThreePortCalType == AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.singletonTRL)
                            {
                                if (kitNameSTextBox.Text == "")
                                {
                                    kitNameSTextBox.Text = "TRL/TRM Cal A Kit";
                                }

                                MTCalibrator.TRXParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName, kitNameSTextBox.Text.ToString(), calNum);
                            }
                            else
                            {
                                if (kitNameATextBox.Text == "")
                                {
                                    kitNameATextBox.Text = "TRL/TRM Cal A Kit";
                                }
                                MTCalibrator.TRXParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName, kitNameATextBox.Text.ToString(), calNum);
                            }

                        }
                        else
                        {
                            if (kitNameBTextBox.Text == "")
                            {
                                kitNameBTextBox.Text = "TRL/TRM Cal B Kit";
                            }

                            MTCalibrator.TRXParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName, kitNameBTextBox.Text.ToString(), calNum);
                        }
                        Globals.HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastDirectory);
                    }
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in saveCalKit in ThreePortTRLCoaxial" + ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {

                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

        }

        private string DataPath => SystemControl.SystemPath.DefaultData;


        protected void UpdateThisFormOnLoading(bool isSingleton, AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA)
        {

            UpdateNonCalSpecificParams();
            UpdateThisFormbyCal(TRXParams, isSingleton, calNum);
        }

        private void LoadCalKit(bool isSingleton, AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA)
        {
            bool validKit = true;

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
                openFileDialog1.InitialDirectory = lastDirectory;
                openFileDialog1.Title = "Load Cal Kit";
                openFileDialog1.Filter = "TRL/TRM Cal Kit Files (*.lcf)|*.lcf";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;

                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    string fileName = openFileDialog1.FileName.Trim();

                    Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);

                    AC_MiddleTierPublic.MTEnum.LineType lineType = LineType;
                    validKit = MTCalibrator.TRXParams.ReadKitFromXMLFile(fileName, ref lineType, calNum);

                    if (validKit)
                    {

                        if (MTCalibrator.LineType != lineType)
                        {
                            MTCalibrator.LineType = lineType;

                            UpdateThisFormOnLoading(isSingleton, calNum);
                            Close();
                        }
                        else
                        {
                            UpdateThisFormOnLoading(isSingleton, calNum);
                        }

                    }
                    else
                    {
                        MessageBox.Show(this, "The selected " + fileName + " has some invalid data. Please select a different file.", "Loading", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in loadCalKit in ThreePortTRLCoaxial" + ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void saveCalButton_Click(object sender, EventArgs e)
        {
            if (sender == saveAButton || sender == saveButton)
                SaveCalKit(AC_MiddleTierPublic.MTEnum.CalNum.CalA);
            else
                SaveCalKit(AC_MiddleTierPublic.MTEnum.CalNum.CalB);
        }

        private void loadCalButton_Click(object sender, EventArgs e)
        {
            if (sender == loadButton)
                LoadCalKit(true);
            else if (sender == loadAButton)
                LoadCalKit(false);
            else
                LoadCalKit(false, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
        }

        private void lengthRepRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bool isSingleton = false;

            AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA;

            if (twoTrlSelect.Checked)
            {
                calNum = tabCtrllor.SelectedIndex == 0 ? AC_MiddleTierPublic.MTEnum.CalNum.CalA : AC_MiddleTierPublic.MTEnum.CalNum.CalB;
            }
            else
                isSingleton = true;

            SetLineValuebyRepresentationforCal(calNum, isSingleton);
        }

        protected void UpdateNonCalSpecificParamsToDefaults()
        {
            refImpedancePE.Value = Convert.ToDecimal(50);

            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.airLine)
                dielectricPE.Value = Convert.ToDecimal(1.000649);
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
                dielectricPE.Value = Convert.ToDecimal(6.69);

        }

        protected void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "This will restore default values and changes made to the current Cal. parameters will be lost." + "\n\nClick \"OK\" to continue.", "Restore Defaults", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (result == DialogResult.OK)
            {
                AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA;
                bool isSingleton = false;
                if (sender == restoreDefaultBtn)
                    isSingleton = true;
                else if (sender == restoreDefaultABtn)
                    calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalA;
                else
                    calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalB;

                if (defaultTRXPort == null)
                {
                    TRXParams.CreateDefaultInstance(out defaultTRXPort);
                }

                if (isSingleton)
                    kitNameSTextBox.Text = string.Empty;
                else if (calNum == AC_MiddleTierPublic.MTEnum.CalNum.CalA)
                    kitNameATextBox.Text = string.Empty;
                else
                    kitNameBTextBox.Text = string.Empty;

                UpdateNonCalSpecificParamsToDefaults();

                if (LineType == AC_MiddleTierPublic.MTEnum.LineType.microstrip)
                {
                    // The dielectric follows the kit even when it was already selected and no
                    // SelectedIndexChanged comes.
                    microstripKitSel.SelectedIndex = 0;
                    SetDielectricValuebyMicrostripKitSelection();
                }
                else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.waveguide)
                {
                    waveguideCutoffFreqPE.Value = Convert.ToDecimal(AC_MiddleTierPublic.MTConstants.DfltWGCutOffFreq);
                    dielectricPE.Value = Convert.ToDecimal(AC_MiddleTierPublic.MTConstants.DfltWGDielectric);
                }

                UpdateThisFormbyCal(defaultTRXPort, isSingleton, calNum);
            }
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {

            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";

                MicrostripInfoDlg dlg = (MicrostripInfoDlg)DialogCollections[subDialogName];
                dlg.MicrostripKitId = MicrostripKitId;

            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                UserDefineMicrostripDlg dlg = (UserDefineMicrostripDlg)DialogCollections[subDialogName];

                dlg.MicrostripKitId = MicrostripKitId;

            }

            changeDialog_Click(sender, e);
            SetDielectricValuebyMicrostripKitSelection();
        }

        private void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            microstripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);

            SetDielectricValuebyMicrostripKitSelection();
        }

        private void SetDielectricValuebyMicrostripKitSelection()
        {
            if (!isInitialization)
            {
                dielectricPE.Value = Convert.ToDecimal(MTCalibrator.CalKitAccess.MicrostripKits[MicrostripKitId].EffectiveDielectric);
            }
        }
        #endregion

    }
}
