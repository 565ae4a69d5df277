using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Read-only view of one microstrip kit's stored parameters (the kit MicrostripKitId names),
    /// as WaveguideInfoSSLDlg shows a waveguide kit; nothing is written back. The user-defined
    /// kits are edited in UserDefineMicrostripDlg.
    /// </summary>
    public class MicrostripInfoDlg : BaseDialogControl
    {
        /// <summary>
        /// Must be set before the dialog is shown, because OnLoad uses it to index the kit
        /// collection.
        /// </summary>
        public CalKitConst.MicrostripKitId MicrostripKitId;

        private Label kitLabelLabel;
        private TextBox kitLabelPE;
        private Label stripWidthLabel;
        private TextBox stripWidthPE;
        private Label substrateThicknessLabel;
        private TextBox substrateThicknessPE;
        private Label substrateDielectricLabel;
        private TextBox substrateDielectricPE;
        private Label effectiveDielectricLabel;
        private TextBox effectiveDielectricPE;
        private Label impedanceLabel;
        private TextBox impedancePE;
        private Button okButton;

        public MicrostripInfoDlg()
        {
            InitializeComponent();
            impedanceLabel.Text = "Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Resolved through the active channel on every access, so each read follows whichever
        /// channel is active at that moment.
        /// </summary>
        private IMicrostripKitCollection kitInfo { get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess.MicrostripKits; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IMicroStripKit kit = kitInfo[MicrostripKitId];
            kitLabelPE.Text = kit.Label;
            // Metres shown as mm.
            stripWidthPE.Text = Convert.ToString(kit.StripWidth * 1E3);
            substrateThicknessPE.Text = Convert.ToString(kit.SubstrateThickness * 1E3);
            substrateDielectricPE.Text = Convert.ToString(kit.SubstrateDielectric);
            effectiveDielectricPE.Text = Convert.ToString(kit.EffectiveDielectric);
            impedancePE.Text = Convert.ToString(kit.Impedance);
        }

        private void addRow(Label label, TextBox box, string text, int row)
        {
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(20, 22 + row * 28);
            label.Text = text;
            box.Location = new System.Drawing.Point(190, 19 + row * 28);
            box.Size = new System.Drawing.Size(140, 20);
            box.ReadOnly = true;
            box.TabStop = false;
            scrollablePanel.Controls.Add(label);
            scrollablePanel.Controls.Add(box);
        }

        private void InitializeComponent()
        {
            kitLabelLabel = new Label();
            kitLabelPE = new TextBox();
            stripWidthLabel = new Label();
            stripWidthPE = new TextBox();
            substrateThicknessLabel = new Label();
            substrateThicknessPE = new TextBox();
            substrateDielectricLabel = new Label();
            substrateDielectricPE = new TextBox();
            effectiveDielectricLabel = new Label();
            effectiveDielectricPE = new TextBox();
            impedanceLabel = new Label();
            impedancePE = new TextBox();
            okButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            addRow(kitLabelLabel, kitLabelPE, "Kit Label", 0);
            addRow(stripWidthLabel, stripWidthPE, "Strip Width (mm)", 1);
            addRow(substrateThicknessLabel, substrateThicknessPE, "Substrate Thickness (mm)", 2);
            addRow(substrateDielectricLabel, substrateDielectricPE, "Substrate Dielectric", 3);
            addRow(effectiveDielectricLabel, effectiveDielectricPE, "Effective Dielectric", 4);
            addRow(impedanceLabel, impedancePE, "Impedance (Ohms)", 5);

            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(255, 192);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            scrollablePanel.Controls.Add(okButton);

            scrollablePanel.Size = new System.Drawing.Size(350, 228);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(350, 228);
            toolStripContainer.Size = new System.Drawing.Size(350, 253);
            AcceptButton = okButton;
            ClientSize = new System.Drawing.Size(350, 253);
            Name = "MicrostripInfoDlg";
            Text = "Microstrip Info";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
