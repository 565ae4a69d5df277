/*
 * Edits one microstrip calibration kit, chosen by MicrostripKitId, in the calibrator's kit
 * collection. When events are subscribed, the form loads the kit's values. Strip width and
 * substrate thickness are multiplied by 1000 for display. The form also picks the recommended or
 * own-value dielectric option by comparing the stored effective dielectric with a computed one. On
 * OK, a changed label must pass the duplicate and blank checks before it is stored, InUse is set
 * and a value-changed event is raised. Then every other field is written back and the dialog
 * closes with OK. Editing width, thickness or substrate dielectric enables Calculate, which
 * refreshes the recommended value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class UserDefineMicrostripDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Label captured at load; applyButton_Click compares it with newLabel to decide whether
        /// label validation runs at all.
        /// </summary>
        private string oldLabel;
        private string newLabel;
        /// <summary>
        /// Must be set before SubscribeEvents(true), because initializeThisForm indexes kitInfo
        /// with it.
        /// </summary>
        public CalKitConst.MicrostripKitId MicrostripKitId;

        private Label substrateDielectricLabel;
        private Label substrateThicknessLabel;
        private Label impedanceLabel;
        private Label stripWidthLabel;
        private Button cancelButton;
        private Button applyButton;
        private Label kitLabelLabel;
        private MaskedTextBox kitLabelPE;
        private TextBox recommandDielectricValue;
        private RadioButton recommendedDieletricRadioButton;
        private GroupBox effectiveDielectricGroupBox;
        private RadioButton defineDielectricRadioButton;
        private NumericTextBox substrateDielectricPE;
        private NumericTextBox substrateThicknessPE;
        private NumericTextBox impedancePE;
        private NumericTextBox stripWidthPE;
        private NumericTextBox defineDielectricPE;
        private Button calculateButton;

        private IContainer components = null;

        /// <summary>
        /// Read through MTCalibrator on every access, so MTCalibrator must be assigned before the
        /// form is initialized.
        /// </summary>
        private IMicrostripKitCollection kitInfo
        {
            get { return MTCalibrator.CalKitAccess.MicrostripKits; }
        }

        public UserDefineMicrostripDlg()
        {
            InitializeComponent();
            // Replaces the designer's "ohms" text with the omega symbol.
            impedanceLabel.Text = "Impedance (" + Terminator.GreekOmega + ")";
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {              
                // Fill out controls here
                initializeThisForm();
            }
            else
            {
            }
        }

        protected void initializeThisForm()
        {
            double stripWidth, substrateThickness, substrateDielectric, effectiveDielectric;
            
            stripWidth = kitInfo[MicrostripKitId].StripWidth;
            substrateThickness = kitInfo[MicrostripKitId].SubstrateThickness;
            substrateDielectric = kitInfo[MicrostripKitId].SubstrateDielectric;
            effectiveDielectric = kitInfo[MicrostripKitId].EffectiveDielectric;

            impedancePE.Text = kitInfo[MicrostripKitId].Impedance.ToString();
            stripWidthPE.Text = Convert.ToString(stripWidth * 1000);
            substrateThicknessPE.Text = Convert.ToString(substrateThickness * 1000);
            substrateDielectricPE.Text = Convert.ToString(substrateDielectric);
            kitLabelPE.Text = kitInfo[MicrostripKitId].Label;

            // Keep old label for checking the duplication
            oldLabel = kitLabelPE.Text;

            // The comparison is exact double equality, so a stored value that differs only by
            // rounding selects the own-value option.
            double recommendedEffectiveDielectric=calculateEffectiveDielectric(stripWidth,
                                                                            substrateThickness,
                                                                            substrateDielectric);
            if (recommendedEffectiveDielectric == effectiveDielectric)
            {
                recommendedDieletricRadioButton.Checked = true;
                recommandDielectricValue.Text = Convert.ToString(effectiveDielectric);
            }
            else
            {
                defineDielectricRadioButton.Checked = true;
                defineDielectricPE.Text = Convert.ToString(effectiveDielectric);
            }

            // Must stay after the Text assignments above: filling the width, thickness and
            // dielectric fields raises TextChanged, and Text_Changed would leave Calculate
            // enabled.
            calculateButton.Enabled = false;
        }

        /// <param name="W">Strip width in meters</param>
        /// <param name="H">Substrate Thickness in meters</param>
        /// <param name="E">Substrate Dielectric  </param>
        /// <returns>Effective Dielectric</returns>
        private double calculateEffectiveDielectric(double W, double H, double E)
        {
            // Only the ratio W/H enters the formula, so any unit works if both match; stored
            // meters and displayed millimetres give the same result. W and H must be nonzero,
            // which ZeroNotAllowed on their fields enforces. Example: with E = 1 the second term
            // is multiplied by zero, so the result is (1 + 1) / 2 = 1.
            double F,G;
            F = (Math.Log((Math.Pow(W / H, 4) + Math.Pow(W / (52 * H), 2)) /
                            (Math.Pow(W / H, 4) + 0.432)) *
                            0.02040816326530612);
            G = (Math.Log(1 + Math.Pow(W / (18.1 * H), 3)) * 0.053475935828877004);

            double C = (1 + F + G);

            double A = 0.564 * Math.Pow(((E - 0.9) / (E + 3)), 0.053);

            double effectiveEDielectric = (((E + 1) / 2) + ((E - 1) / 2) * (Math.Pow(1 + (10 * H / W), -(C * A))));

            return effectiveEDielectric;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            newLabel = kitLabelPE.Text;

            // An unchanged label skips the duplicate and blank checks and goes straight to saving.
            if (oldLabel != newLabel)
                validateLabel();
            else
                updateThisForm();
        }

        private void validateLabel()
        {
            // If either check fails, nothing is written and the dialog stays open.
            // IsLabelDuplicated shows its own error box.
            if ((!IsLabelDuplicated(newLabel)) && (!IsLabelBlank(newLabel)))
            {
                // Label and InUse are committed before updateThisForm writes the remaining values.
                kitInfo[MicrostripKitId].Label = newLabel;
                kitInfo[MicrostripKitId].InUse = true;
                // Update Device connector label and check icon in connector table
                ValueChangedEventArg eventArg = new ValueChangedEventArg(newLabel);
                OnValueChanged(eventArg);

                updateThisForm();
            }
        }

        protected override bool IsLabelDuplicated(string label)
        {
            // MTCalibrator is assigned onto the shared m_Connector before its kit list is queried.
            // The comparison below is exact, case-sensitive string equality.
            ConnectorList connectorList = m_Connector;
            connectorList.MTCalibrator = MTCalibrator;
            bool isDuplicated = false;

            for (int i = 0; i < connectorList.getMicrostripKitList().Length; i++)
            {
                if (label == connectorList.getMicrostripKitList()[i])
                {
                    isDuplicated = true;
                    break;
                }
            }
            if (isDuplicated)
                MessageBox.Show(this, "Connector label already exists",
                    "Invalid Label", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return isDuplicated;
        }

        private void updateThisForm()
        {
            // Value
            kitInfo[MicrostripKitId].Impedance = impedancePE.Value;
            // Dividing by 1000 reverses the display scaling applied in initializeThisForm.
            kitInfo[MicrostripKitId].StripWidth = stripWidthPE.Value / 1000;
            kitInfo[MicrostripKitId].SubstrateThickness = substrateThicknessPE.Value / 1000;
            kitInfo[MicrostripKitId].SubstrateDielectric = substrateDielectricPE.Value; ;

            // The recommended value is recomputed from the current fields at OK, so a stale
            // displayed value (Calculate not pressed) is never what gets stored.
            if (recommendedDieletricRadioButton.Checked)
            {
                // Recommaned
                double recommandEffectiveDielectric = calculateEffectiveDielectric(stripWidthPE.Value,
                                            substrateThicknessPE.Value,substrateDielectricPE.Value);
                recommandDielectricValue.Text = Convert.ToString(recommandEffectiveDielectric);
                kitInfo[MicrostripKitId].EffectiveDielectric = recommandEffectiveDielectric;
            }
            else if (defineDielectricRadioButton.Checked)
            {
                // Define own value
                kitInfo[MicrostripKitId].EffectiveDielectric = defineDielectricPE.Value;
            }

            // Setting DialogResult before Close reports OK to a ShowDialog caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void calculateButton_Click(object sender, EventArgs e)
        {
             // Show recommand effective dielectric
            double recommandEffectiveDielectric = calculateEffectiveDielectric(stripWidthPE.Value,
                                            substrateThicknessPE.Value, substrateDielectricPE.Value);
            
            recommandDielectricValue.Text = Convert.ToString(recommandEffectiveDielectric);
            // Stays disabled until one of the three formula inputs changes again.
            calculateButton.Enabled = false;
        }

        /// <summary>
        /// Wired to TextChanged of strip width, substrate thickness and substrate dielectric only;
        /// impedance is not a formula input.
        /// </summary>
        private void Text_Changed(object sender, EventArgs e)
        {
            calculateButton.Enabled = true;
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Disposes designer-owned components, then lets the base dialog release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls into the base scrollablePanel. Cancel closes through its
        /// DialogResult, while OK closes only through applyButton_Click after validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.stripWidthLabel = new Label();
            this.impedanceLabel = new Label();
            this.substrateThicknessLabel = new Label();
            this.substrateDielectricLabel = new Label();
            this.cancelButton = new Button();
            this.applyButton = new Button();
            this.kitLabelLabel = new Label();
            this.kitLabelPE = new MaskedTextBox();
            this.recommandDielectricValue = new TextBox();
            this.recommendedDieletricRadioButton = new RadioButton();
            this.effectiveDielectricGroupBox = new GroupBox();
            this.defineDielectricPE = new NumericTextBox();
            this.defineDielectricRadioButton = new RadioButton();
            this.stripWidthPE = new NumericTextBox();
            this.impedancePE = new NumericTextBox();
            this.substrateThicknessPE = new NumericTextBox();
            this.substrateDielectricPE = new NumericTextBox();
            this.calculateButton = new Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.effectiveDielectricGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.calculateButton);
            this.scrollablePanel.Controls.Add(this.substrateDielectricPE);
            this.scrollablePanel.Controls.Add(this.substrateThicknessPE);
            this.scrollablePanel.Controls.Add(this.impedancePE);
            this.scrollablePanel.Controls.Add(this.stripWidthPE);
            this.scrollablePanel.Controls.Add(this.effectiveDielectricGroupBox);
            this.scrollablePanel.Controls.Add(this.kitLabelLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelPE);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.substrateDielectricLabel);
            this.scrollablePanel.Controls.Add(this.substrateThicknessLabel);
            this.scrollablePanel.Controls.Add(this.impedanceLabel);
            this.scrollablePanel.Controls.Add(this.stripWidthLabel);
            this.scrollablePanel.Size = new Size(404, 364);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new Size(404, 364);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new Size(404, 389);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // stripWidthLabel
            // 
            this.stripWidthLabel.AutoSize = true;
            this.stripWidthLabel.Location = new Point(59, 68);
            this.stripWidthLabel.Name = "stripWidthLabel";
            this.stripWidthLabel.Size = new Size(81, 13);
            this.stripWidthLabel.TabIndex = 2;
            this.stripWidthLabel.Text = "Strip width (mm)";
            // 
            // impedanceLabel
            // 
            this.impedanceLabel.AutoSize = true;
            this.impedanceLabel.Location = new Point(59, 100);
            this.impedanceLabel.Name = "impedanceLabel";
            this.impedanceLabel.Size = new Size(94, 13);
            this.impedanceLabel.TabIndex = 4;
            this.impedanceLabel.Text = "Impedance (ohms)";
            // 
            // substrateThicknessLabel
            // 
            this.substrateThicknessLabel.AutoSize = true;
            this.substrateThicknessLabel.Location = new Point(59, 133);
            this.substrateThicknessLabel.Name = "substrateThicknessLabel";
            this.substrateThicknessLabel.Size = new Size(125, 13);
            this.substrateThicknessLabel.TabIndex = 6;
            this.substrateThicknessLabel.Text = "Substrate thickness (mm)";
            // 
            // substrateDielectricLabel
            // 
            this.substrateDielectricLabel.AutoSize = true;
            this.substrateDielectricLabel.Location = new Point(59, 166);
            this.substrateDielectricLabel.Name = "substrateDielectricLabel";
            this.substrateDielectricLabel.Size = new Size(100, 13);
            this.substrateDielectricLabel.TabIndex = 8;
            this.substrateDielectricLabel.Text = "Substrate dielectric ";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(211, 349);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new Point(109, 349);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(75, 23);
            this.applyButton.TabIndex = 8;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.AutoSize = true;
            this.kitLabelLabel.ForeColor = SystemColors.ActiveCaption;
            this.kitLabelLabel.Location = new Point(109, 24);
            this.kitLabelLabel.Name = "kitLabelLabel";
            this.kitLabelLabel.Size = new Size(96, 13);
            this.kitLabelLabel.TabIndex = 28;
            this.kitLabelLabel.Text = "Microstrip Kit Label";
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new Point(211, 21);
            this.kitLabelPE.Name = "kitLabelPE";
            this.kitLabelPE.Size = new Size(152, 20);
            this.kitLabelPE.TabIndex = 1;
            this.kitLabelPE.Text = "User Defined 1";
            this.kitLabelPE.TextAlign = HorizontalAlignment.Center;
            // 
            // recommandDielectricValue
            // 
            this.recommandDielectricValue.Location = new Point(177, 26);
            this.recommandDielectricValue.Name = "recommandDielectricValue";
            this.recommandDielectricValue.ReadOnly = true;
            this.recommandDielectricValue.Size = new Size(81, 20);
            this.recommandDielectricValue.TabIndex = 35;
            // 
            // recommendedDieletricRadioButton
            // 
            this.recommendedDieletricRadioButton.AutoSize = true;
            this.recommendedDieletricRadioButton.Checked = true;
            this.recommendedDieletricRadioButton.Location = new Point(23, 29);
            this.recommendedDieletricRadioButton.Name = "recommendedDieletricRadioButton";
            this.recommendedDieletricRadioButton.Size = new Size(143, 17);
            this.recommendedDieletricRadioButton.TabIndex = 1;
            this.recommendedDieletricRadioButton.TabStop = true;
            this.recommendedDieletricRadioButton.Text = "Use recommended value";
            this.recommendedDieletricRadioButton.UseVisualStyleBackColor = true;
            // 
            // effectiveDielectricGroupBox
            // 
            this.effectiveDielectricGroupBox.Controls.Add(this.defineDielectricPE);
            this.effectiveDielectricGroupBox.Controls.Add(this.defineDielectricRadioButton);
            this.effectiveDielectricGroupBox.Controls.Add(this.recommendedDieletricRadioButton);
            this.effectiveDielectricGroupBox.Controls.Add(this.recommandDielectricValue);
            this.effectiveDielectricGroupBox.Location = new Point(62, 228);
            this.effectiveDielectricGroupBox.Name = "effectiveDielectricGroupBox";
            this.effectiveDielectricGroupBox.Size = new Size(275, 103);
            this.effectiveDielectricGroupBox.TabIndex = 7;
            this.effectiveDielectricGroupBox.TabStop = false;
            this.effectiveDielectricGroupBox.Text = "Effective Dielectric";
            // 
            // defineDielectricPE
            // 
            this.defineDielectricPE.AllowSpace = false;
            this.defineDielectricPE.Location = new Point(137, 67);
            this.defineDielectricPE.Maximum = 1e+10;
            this.defineDielectricPE.MaxLength = 9;
            this.defineDielectricPE.Minimum = 0;
            this.defineDielectricPE.Name = "defineDielectricPE";
            this.defineDielectricPE.Size = new Size(60, 20);
            this.defineDielectricPE.TabIndex = 3;
            this.defineDielectricPE.TextAlign = HorizontalAlignment.Center;
            this.defineDielectricPE.ZeroNotAllowed = false;
            this.defineDielectricPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // defineDielectricRadioButton
            // 
            this.defineDielectricRadioButton.AutoSize = true;
            this.defineDielectricRadioButton.Location = new Point(23, 68);
            this.defineDielectricRadioButton.Name = "defineDielectricRadioButton";
            this.defineDielectricRadioButton.Size = new Size(108, 17);
            this.defineDielectricRadioButton.TabIndex = 2;
            this.defineDielectricRadioButton.Text = "Define own value";
            this.defineDielectricRadioButton.UseVisualStyleBackColor = true;
            // 
            // stripWidthPE
            // 
            this.stripWidthPE.AllowSpace = false;
            this.stripWidthPE.Location = new Point(199, 65);
            this.stripWidthPE.Maximum = 1e+10;
            this.stripWidthPE.MaxLength = 9;
            this.stripWidthPE.Minimum = 0;
            this.stripWidthPE.Name = "stripWidthPE";
            this.stripWidthPE.Size = new Size(60, 20);
            this.stripWidthPE.TabIndex = 2;
            this.stripWidthPE.TextAlign = HorizontalAlignment.Center;
            this.stripWidthPE.ZeroNotAllowed = true;
            this.stripWidthPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            this.stripWidthPE.TextChanged += new EventHandler(this.Text_Changed);
            // 
            // impedancePE
            // 
            this.impedancePE.AllowSpace = false;
            this.impedancePE.Location = new Point(199, 97);
            this.impedancePE.Maximum = 1e+10;
            this.impedancePE.MaxLength = 9;
            this.impedancePE.Minimum = 0;
            this.impedancePE.Name = "impedancePE";
            this.impedancePE.Size = new Size(60, 20);
            this.impedancePE.TabIndex = 3;
            this.impedancePE.TextAlign = HorizontalAlignment.Center;
            this.impedancePE.ZeroNotAllowed = false;
            this.impedancePE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // substrateThicknessPE
            // 
            this.substrateThicknessPE.AllowSpace = false;
            this.substrateThicknessPE.Location = new Point(199, 130);
            this.substrateThicknessPE.Maximum = 1e+10;
            this.substrateThicknessPE.MaxLength = 9;
            this.substrateThicknessPE.Minimum = 0;
            this.substrateThicknessPE.Name = "substrateThicknessPE";
            this.substrateThicknessPE.Size = new Size(60, 20);
            this.substrateThicknessPE.TabIndex = 4;
            this.substrateThicknessPE.TextAlign = HorizontalAlignment.Center;
            this.substrateThicknessPE.ZeroNotAllowed = true;
            this.substrateThicknessPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            this.substrateThicknessPE.TextChanged += new EventHandler(this.Text_Changed);
            // 
            // substrateDielectricPE
            // 
            this.substrateDielectricPE.AllowSpace = false;
            this.substrateDielectricPE.Location = new Point(199, 163);
            this.substrateDielectricPE.Maximum = 1e+10;
            this.substrateDielectricPE.MaxLength = 9;
            this.substrateDielectricPE.Minimum = 0;
            this.substrateDielectricPE.Name = "substrateDielectricPE";
            this.substrateDielectricPE.Size = new Size(60, 20);
            this.substrateDielectricPE.TabIndex = 5;
            this.substrateDielectricPE.TextAlign = HorizontalAlignment.Center;
            this.substrateDielectricPE.ZeroNotAllowed = true;
            this.substrateDielectricPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            this.substrateDielectricPE.TextChanged += new EventHandler(this.Text_Changed);
            // 
            // calculateButton
            // 
            this.calculateButton.Enabled = false;
            this.calculateButton.Location = new Point(62, 199);
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.Size = new Size(176, 23);
            this.calculateButton.TabIndex = 6;
            this.calculateButton.Text = "Calculate Effective Dielectric";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.Click += new EventHandler(this.calculateButton_Click);
            // 
            // UserDefineMicrostripDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(404, 389);
            this.DialogName = "UserDefineMicrosctripDlg";
            this.Name = "UserDefineMicrostripDlg";
            this.Text = "User Define Microstrip";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.effectiveDielectricGroupBox.ResumeLayout(false);
            this.effectiveDielectricGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
