using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Two-port transmission calibration setup (coaxial), the base of the microstrip variant: the
    /// port and standard layout of ResponseTwoPortCoaxDlg, plus the thru between the two ports
    /// (impedance, length, loss and its reference frequency, in ohm, mm, dB/mm and GHz, as
    /// ThruInfoDlg shows them) and the measured direction (forward, reverse or both).
    /// </summary>
    public class TwoPortTransmissionCoaxDlg : ResponseTwoPortCoaxDlg
    {
        private const MTEnum.TransmissionPort thru = MTEnum.TransmissionPort.Thru12;
        private static readonly MTEnum.TFRCalType[] directions =
            { MTEnum.TFRCalType.Foward, MTEnum.TFRCalType.Reverse, MTEnum.TFRCalType.BothDirections };

        protected GroupBox throughGroupBox;
        protected NumericUpDown thruImpedancePE;
        protected NumericUpDown thruLengthPE;
        protected NumericUpDown thruLineLossPE;
        protected NumericUpDown thruLossFreqPE;
        protected Label selectDirectionLabel;
        protected ComboBox selectDirSel;

        public TwoPortTransmissionCoaxDlg()
            : base()
        {
            throughGroupBox = new GroupBox();
            throughGroupBox.Text = "Thru";
            throughGroupBox.Location = new System.Drawing.Point(port2GroupBox1.Left, port2GroupBox1.Bottom + 10);
            throughGroupBox.Size = new System.Drawing.Size(port2GroupBox1.Width, 100);
            thruImpedancePE = addField("Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")", 0, 0, 1, 1000, 3);
            thruLengthPE = addField("Length (mm)", 1, 0, -10000, 10000, 4);
            thruLineLossPE = addField("Loss (dB/mm)", 0, 1, 0, 1000, 4);
            thruLossFreqPE = addField("Loss Ref Freq (GHz)", 1, 1, 0, 1000, 4);
            scrollablePanel.Controls.Add(throughGroupBox);

            selectDirectionLabel = new Label();
            selectDirectionLabel.AutoSize = true;
            selectDirectionLabel.Location = new System.Drawing.Point(port1GroupBox.Left, 27);
            selectDirectionLabel.Text = "Direction";
            selectDirSel = new ComboBox();
            selectDirSel.DropDownStyle = ComboBoxStyle.DropDownList;
            selectDirSel.Items.AddRange(new object[] { "Forward (1 to 2)", "Reverse (2 to 1)", "Both Directions" });
            selectDirSel.Location = new System.Drawing.Point(port1GroupBox.Left + 90, 24);
            selectDirSel.Size = new System.Drawing.Size(150, 21);
            scrollablePanel.Controls.Add(selectDirectionLabel);
            scrollablePanel.Controls.Add(selectDirSel);
        }

        private NumericUpDown addField(string text, int column, int row, decimal min, decimal max, int decimals)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(10 + column * 180, 20 + row * 40);
            label.Text = text;
            NumericUpDown pe = new NumericUpDown();
            pe.DecimalPlaces = decimals;
            pe.Minimum = min;
            pe.Maximum = max;
            pe.Location = new System.Drawing.Point(10 + column * 180, 36 + row * 40);
            pe.Size = new System.Drawing.Size(110, 20);
            throughGroupBox.Controls.Add(label);
            throughGroupBox.Controls.Add(pe);
            return pe;
        }

        private static decimal clamp(NumericUpDown pe, double value)
        {
            return Math.Max(pe.Minimum, Math.Min(pe.Maximum, Convert.ToDecimal(value)));
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();
            IThruRecipModel model = MTCalibrator.TransmissionPorts[thru];
            thruImpedancePE.Value = clamp(thruImpedancePE, model.Impedance);
            thruLengthPE.Value = clamp(thruLengthPE, model.Length * 1e3);
            thruLineLossPE.Value = clamp(thruLineLossPE, model.LineLoss / 1e3);
            thruLossFreqPE.Value = clamp(thruLossFreqPE, model.RefFrequency / 1e9);
            int dir = Array.IndexOf(directions, MTCalibrator.TFRCalSubSet[thru].CalType);
            selectDirSel.SelectedIndex = dir < 0 ? 0 : dir;
        }

        protected override void updateMTVariables()
        {
            try
            {
                IThruRecipModel model = MTCalibrator.TransmissionPorts[thru];
                model.Impedance = Convert.ToDouble(thruImpedancePE.Value);
                model.Length = Convert.ToDouble(thruLengthPE.Value) / 1e3;
                model.LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1e3;
                model.RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1e9;
                if (selectDirSel.SelectedIndex >= 0)
                    MTCalibrator.TFRCalSubSet[thru].CalType = directions[selectDirSel.SelectedIndex];
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating TwoPortTransmissionCoaxDlg thru: " + ex.Message);
            }
            base.updateMTVariables();
        }
    }
}
