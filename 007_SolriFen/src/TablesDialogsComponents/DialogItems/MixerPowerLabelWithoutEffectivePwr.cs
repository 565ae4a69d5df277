/*
 * Shows a mixer signal's power range in two stacked group boxes: the upper one for the normal
 * power and the lower one for the power above a frequency break point.
 * UpdatePowerWithoutAttenGroupLabel rewrites the lower box's caption. SetupAnnotations and
 * SetupAnnotationsForCW fill both labels through the dialog's GetPwrString, take the signal's
 * frequency span, and then call UpdateVisibilityBasedOnFreq, which decides from the port and span
 * which boxes stay shown. Each visibility helper starts from SetVisible(true) and then hides at
 * most one box, so the last call made wins.
 */
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.Utilities;


namespace SolriFen.TablesDialogsComponents.DialogItems
{
    public class MixerPowerLabelWithoutEffectivePwr : System.Windows.Forms.UserControl
    {
        #region Methods
        public MixerPowerLabelWithoutEffectivePwr()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Sets the control, both boxes and both labels together; false hides the whole control.
        /// </summary>
        public void SetVisible(bool visible)
        {
            Visible = visible;
            PowerPanelVisible = visible;
            PowerValueVisible = visible;
            PowerWithoutAttenPanelVisible = visible;
            PowerValueWithoutAttenVisible = visible;
        }

        /// <summary>
        /// Order matters: SetVisible(true) first re-shows everything, including a box hidden by an
        /// earlier call, and only then is the upper box hidden.
        /// </summary>
        public void SetOnlyPowerWithoutAttenPanelToVisible()
        {
            SetVisible(true);
            PowerPanelVisible = false;

        }

        /// <summary>
        /// Same pattern as above, but keeps the upper box and hides the lower one.
        /// </summary>
        public void SetOnlyPowerPanelToVisible()
        {
            SetVisible(true);
            PowerWithoutAttenPanelVisible = false;
        }

        /// <summary>
        /// Same result as SetOnlyPowerPanelToVisible: the control, the upper box and both labels
        /// are shown, and the lower box is hidden.
        /// </summary>
        public void OnlyShowPowerLabel()
        {
            SetOnlyPowerPanelToVisible();
        }

        /// <summary>
        /// For 54 the caption becomes "Power(&gt;54 GHz)", replacing the designer's default
        /// caption.
        /// </summary>
        public void UpdatePowerWithoutAttenGroupLabel(int CondorBreakPoint)
        {
            PowerWithoutAttenGroupBox.Text = "Power(>" + CondorBreakPoint.ToString() + " GHz)";
        }

        public bool PowerPanelVisible
        {
            get
            {
                return PowerGroupBox.Visible;
            }
            set
            {
                PowerGroupBox.Visible = value;
            }
        }
        public bool PowerWithoutAttenPanelVisible
        {
            get
            {
                return PowerWithoutAttenGroupBox.Visible;
            }
            set
            {
                PowerWithoutAttenGroupBox.Visible = value;
            }
        }
        public bool PowerValueVisible
        {
            get
            {
                return PowerLabel.Visible;
            }
            set
            {
                PowerLabel.Visible = value;
            }
        }

        public string PowerValue
        {
            get
            {
                return PowerLabel.Text;
            }
            set
            {
                PowerLabel.Text = value;
            }
        }

        public string PowerValueWithoutAtten
        {
            get
            {
                return PowerWithoutAttenLabel.Text;
            }
            set
            {
                PowerWithoutAttenLabel.Text = value;
            }
        }
        public bool PowerValueWithoutAttenVisible
        {
            get
            {
                return PowerWithoutAttenLabel.Visible;
            }
            set
            {
                PowerWithoutAttenLabel.Visible = value;
            }
        }

        public void SetupAnnotations(AC_MiddleTierPublic.IMixerSignalSetup signal, MixerBaseDlg mixerBased)
        {
            // Swept form: start power, stop power and the CW mode the dialog picks for a log sweep
            // decide the text. The second label uses the matching values above the break point.
            this.PowerLabel.Text = mixerBased.GetPwrString(signal.StartPwr, signal.StopPwr, signal.CwPower, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DBM, mixerBased.GetCwMode(signal, AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LogSweep));
            PowerValueWithoutAtten = mixerBased.GetPwrString(signal.StartPwrAboveCondorBreakPoint, signal.StopPwrAboveCondorBreakPoint, signal.CwPowerAboveCondorBreakPoint, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DBM, mixerBased.GetCwMode(signal, AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LogSweep));
            // Filled by the helper below before visibility is worked out.
            double start = 0, stop = 0;
            GetAppropriateStartStopFreqBasedOnSignalMode(signal, ref start, ref stop);
            UpdateVisibilityBasedOnFreq(start, stop, signal.Port, mixerBased);
        }

        public void SetupAnnotationsForCW(AC_MiddleTierPublic.IMixerSignalSetup signal, MixerBaseDlg mixerBased)
        {
            // CW form formats only the single CW power for each label.
            this.PowerLabel.Text = mixerBased.GetPwrString(signal.CwPower, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DBM);
            PowerValueWithoutAtten = mixerBased.GetPwrString(signal.CwPowerAboveCondorBreakPoint, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DBM);
            double start = 0, stop = 0;
            GetAppropriateStartStopFreqBasedOnSignalMode(signal, ref start, ref stop);
            UpdateVisibilityBasedOnFreq(start, stop, signal.Port, mixerBased);
        }

        /// <summary>
        /// CW mode collapses the span to one point, e.g. CWFreq 10 gives start = stop = 10; any
        /// other mode uses StartFreq and StopFreq.
        /// </summary>
        private static void GetAppropriateStartStopFreqBasedOnSignalMode(AC_MiddleTierPublic.IMixerSignalSetup signal, ref double start, ref double stop)
        {
            if (signal.MixerMode == AC_MiddleTierPublic.MTEnum.MixerMode.CW)
            {
                start = signal.CWFreq;
                stop = signal.CWFreq;
            }
            else
            {
                start = signal.StartFreq;
                stop = signal.StopFreq;
            }
        }

        /// <summary>
        /// DUT_SOURCE hides everything. For any other port the dialog's IfContainsModBB runs first,
        /// before the external-source test in the condition, and may set containsModBB. If it
        /// returns true and the port is not an external source, a span that contains it shows only
        /// the lower box; otherwise both boxes show. If it returns false, or the port is external,
        /// only the upper box shows.
        /// </summary>
        public void UpdateVisibilityBasedOnFreq(double start, double stop, AC_MiddleTierPublic.MTEnum.MixerPortSelection port, MixerBaseDlg mixerBased)
        {
            bool containsModBB = false;
            bool isExternalSource = mixerBased.IsExternalSrcPort(port);
            if (!(port == AC_MiddleTierPublic.MTEnum.MixerPortSelection.DUT_SOURCE))
            {
                SetVisible(true);
                if (mixerBased.IfContainsModBB(ref containsModBB, start, stop) && !isExternalSource)
                {
                    if (containsModBB)
                    {
                        SetOnlyPowerWithoutAttenPanelToVisible();
                    }
                    else
                    {
                        SetVisible(true);
                    }
                }
                else
                {
                    OnlyShowPowerLabel();
                }
            }
            else
            {
                SetVisible(false);
            }
        }

        /// <summary>
        /// Skips the span check: true shows both boxes, false only the upper one.
        /// </summary>
        public void UpdateVisibilityBasedOnAuto(bool enableModBB)
        {
            if (enableModBB)
            {
                SetVisible(true);
            }
            else
            {
                OnlyShowPowerLabel();
            }
        }
        #endregion
        #region IContainer Members

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so the null check skips it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PowerLabel = new System.Windows.Forms.Label();
            this.PowerGroupBox = new System.Windows.Forms.GroupBox();
            this.PowerWithoutAttenGroupBox = new System.Windows.Forms.GroupBox();
            this.PowerWithoutAttenLabel = new System.Windows.Forms.Label();
            this.PowerGroupBox.SuspendLayout();
            this.PowerWithoutAttenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PowerLabel
            // 
            this.PowerLabel.AutoSize = true;
            this.PowerLabel.BackColor = System.Drawing.Color.White;
            this.PowerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PowerLabel.Location = new System.Drawing.Point(3, 16);
            this.PowerLabel.MaximumSize = new System.Drawing.Size(195, 0);
            this.PowerLabel.Name = "PowerLabel";
            this.PowerLabel.Size = new System.Drawing.Size(194, 30);
            this.PowerLabel.TabIndex = 20;
            this.PowerLabel.Text = "-10 dBm  to 10 dBm                 ";
            // 
            // PowerGroupBox
            // 
            this.PowerGroupBox.Controls.Add(this.PowerLabel);
            this.PowerGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.PowerGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerGroupBox.Name = "PowerGroupBox";
            this.PowerGroupBox.Size = new System.Drawing.Size(201, 41);
            this.PowerGroupBox.TabIndex = 24;
            this.PowerGroupBox.TabStop = false;
            this.PowerGroupBox.Text = "Power";
            // 
            // PowerWithoutAttenGroupBox
            // 
            this.PowerWithoutAttenGroupBox.Controls.Add(this.PowerWithoutAttenLabel);
            this.PowerWithoutAttenGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PowerWithoutAttenGroupBox.Location = new System.Drawing.Point(0, 41);
            this.PowerWithoutAttenGroupBox.Name = "PowerWithoutAttenGroupBox";
            this.PowerWithoutAttenGroupBox.Size = new System.Drawing.Size(201, 43);
            this.PowerWithoutAttenGroupBox.TabIndex = 48;
            this.PowerWithoutAttenGroupBox.TabStop = false;
            this.PowerWithoutAttenGroupBox.Text = "Power (>54 GHz)";
            // 
            // PowerWithoutAttenLabel
            // 
            this.PowerWithoutAttenLabel.AutoSize = true;
            this.PowerWithoutAttenLabel.BackColor = System.Drawing.Color.White;
            this.PowerWithoutAttenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerWithoutAttenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PowerWithoutAttenLabel.Location = new System.Drawing.Point(3, 16);
            this.PowerWithoutAttenLabel.MaximumSize = new System.Drawing.Size(195, 0);
            this.PowerWithoutAttenLabel.Name = "PowerWithoutAttenLabel";
            this.PowerWithoutAttenLabel.Size = new System.Drawing.Size(194, 30);
            this.PowerWithoutAttenLabel.TabIndex = 41;
            this.PowerWithoutAttenLabel.Text = "-10 dBm  to 10 dBm                 ";
            // 
            // MixerPowerLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PowerGroupBox);
            this.Controls.Add(this.PowerWithoutAttenGroupBox);
            this.Name = "MixerPowerLabel";
            this.Size = new System.Drawing.Size(201, 84);
            this.PowerGroupBox.ResumeLayout(false);
            this.PowerGroupBox.PerformLayout();
            this.PowerWithoutAttenGroupBox.ResumeLayout(false);
            this.PowerWithoutAttenGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region Variables
        private System.Windows.Forms.Label PowerLabel;
        /// <summary>
        /// Upper box, docked to the top; its label fills it.
        /// </summary>
        private System.Windows.Forms.GroupBox PowerGroupBox;
        /// <summary>
        /// Lower box, docked to the bottom; the 41 and 43 pixel heights together fill the 84-pixel
        /// control.
        /// </summary>
        private System.Windows.Forms.GroupBox PowerWithoutAttenGroupBox;
        private System.Windows.Forms.Label PowerWithoutAttenLabel;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #endregion
    }
}
