/*
 * Adds a breakpoint frequency entry, shown in GHz, for each of ports 1 to 4 to the inherited
 * one-port coaxial calibration dialog, and keeps it in step with MTCalibrator.BroadbandCalParams.
 * UpdateThisForm loads each port's stored value, which is in Hz, into its control after the base
 * form is filled. UpdateMTVariables lets the base push its values first, then rounds each control
 * and writes it back in Hz. Each port's test checkbox handler runs the base handler, then enables
 * or disables that port's breakpoint group box. InitializeComponent also shrinks and hides the
 * inherited load-type panels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;
using SolriFen.Globals;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortCoaxialBroadbandCalDlg : OnePortCoaxialDlg
    {
        /// <summary>
        /// Each of the four ports gets the same set of controls: a group box holding a note label
        /// and a GHz entry, nested in the inherited port group box.
        /// </summary>
        private GroupBox BreakPointFrequencyGroupBoxPort2;
        private Label BreakPointFreqRecommendationNotePort2;
        private NumericUpDown BreakpointFreqNumericUpDownPort2;
        private GroupBox BreakPointFrequencyGroupBoxPort1;
        private Label BreakPointFreqRecommendationNotePort1;
        private NumericUpDown BreakpointFreqNumericUpDownPort1;
        private GroupBox BreakPointFrequencyGroupBoxPort3;
        private Label BreakPointFreqRecommendationNotePort3;
        private NumericUpDown BreakpointFreqNumericUpDownPort3;
        private GroupBox BreakPointFrequencyGroupBoxPort4;
        private Label BreakPointFreqRecommendationNotePort4;
        private NumericUpDown BreakpointFreqNumericUpDownPort4;
        /// <summary>
        /// Releases the designer container, if any, before the base dialog disposes its own
        /// resources.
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
            this.BreakPointFrequencyGroupBoxPort1 = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNotePort1 = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownPort1 = new System.Windows.Forms.NumericUpDown();
            this.BreakPointFrequencyGroupBoxPort3 = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNotePort3 = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownPort3 = new System.Windows.Forms.NumericUpDown();
            this.BreakPointFrequencyGroupBoxPort2 = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNotePort2 = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownPort2 = new System.Windows.Forms.NumericUpDown();
            this.BreakPointFrequencyGroupBoxPort4 = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNotePort4 = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownPort4 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.p2SelectLoadTypePanel.SuspendLayout();
            this.p1SelectLoadTypePanel.SuspendLayout();
            this.p3LoadTypePanel.SuspendLayout();
            this.p4LoadTypePanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.BreakPointFrequencyGroupBoxPort1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort1)).BeginInit();
            this.BreakPointFrequencyGroupBoxPort3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort3)).BeginInit();
            this.BreakPointFrequencyGroupBoxPort2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort2)).BeginInit();
            this.BreakPointFrequencyGroupBoxPort4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort4)).BeginInit();
            this.SuspendLayout();
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Controls.Add(this.BreakPointFrequencyGroupBoxPort2);
            this.port2GroupBox1.Controls.SetChildIndex(this.testPort2CheckBox, 0);
            this.port2GroupBox1.Controls.SetChildIndex(this.BreakPointFrequencyGroupBoxPort2, 0);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.BreakPointFrequencyGroupBoxPort1);
            this.port1GroupBox.Controls.SetChildIndex(this.testPort1CheckBox, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.BreakPointFrequencyGroupBoxPort1, 0);
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Controls.Add(this.BreakPointFrequencyGroupBoxPort3);
            this.port3GroupBox.Controls.SetChildIndex(this.testPort3CheckBox, 0);
            this.port3GroupBox.Controls.SetChildIndex(this.BreakPointFrequencyGroupBoxPort3, 0);
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Controls.Add(this.BreakPointFrequencyGroupBoxPort4);
            this.port4GroupBox.Controls.SetChildIndex(this.testPort4CheckBox, 0);
            this.port4GroupBox.Controls.SetChildIndex(this.BreakPointFrequencyGroupBoxPort4, 0);
            // 
            // testPort1CheckBox
            // 
            this.testPort1CheckBox.CheckedChanged += new System.EventHandler(this.testPort1CheckBox_CheckedChanged);
            // 
            // testPort4CheckBox
            // 
            this.testPort4CheckBox.CheckedChanged += new System.EventHandler(this.testPort4CheckBox_CheckedChanged);
            // 
            // testPort3CheckBox
            // 
            this.testPort3CheckBox.CheckedChanged += new System.EventHandler(this.testPort3CheckBox_CheckedChanged);
            // 
            // testPort2CheckBox
            // 
            this.testPort2CheckBox.CheckedChanged += new System.EventHandler(this.testPort2CheckBox_CheckedChanged);
            // 
            // p2SelectLoadTypePanel
            // 
            this.p2SelectLoadTypePanel.Location = new System.Drawing.Point(39, 34);
            this.p2SelectLoadTypePanel.Size = new System.Drawing.Size(10, 10);
            this.p2SelectLoadTypePanel.Visible = false;
            // 
            // p1SelectLoadTypePanel
            // 
            this.p1SelectLoadTypePanel.Location = new System.Drawing.Point(14, 31);
            this.p1SelectLoadTypePanel.Size = new System.Drawing.Size(10, 10);
            this.p1SelectLoadTypePanel.Visible = false;
            // 
            // p3LoadTypePanel
            // 
            this.p3LoadTypePanel.Location = new System.Drawing.Point(12, 25);
            this.p3LoadTypePanel.Size = new System.Drawing.Size(10, 10);
            this.p3LoadTypePanel.Visible = false;
            // 
            // p4LoadTypePanel
            // 
            this.p4LoadTypePanel.Location = new System.Drawing.Point(12, 26);
            this.p4LoadTypePanel.Size = new System.Drawing.Size(10, 10);
            this.p4LoadTypePanel.Visible = false;
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Size = new System.Drawing.Size(10, 10);
            this.p2SelectBBLoadPanel.Visible = false;
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Location = new System.Drawing.Point(30, 31);
            this.p1SelectBBLoadPanel.Size = new System.Drawing.Size(10, 10);
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // p4BBLoadPanel
            // 
            this.p4BBLoadPanel.Location = new System.Drawing.Point(28, 26);
            this.p4BBLoadPanel.Size = new System.Drawing.Size(10, 10);
            this.p4BBLoadPanel.Visible = false;
            // 
            // p2BBLoadPanel
            // 
            this.p2BBLoadPanel.Location = new System.Drawing.Point(28, 25);
            this.p2BBLoadPanel.Size = new System.Drawing.Size(10, 10);
            this.p2BBLoadPanel.Visible = false;
            // 
            // BreakPointFrequencyGroupBoxPort1
            // 
            this.BreakPointFrequencyGroupBoxPort1.Controls.Add(this.BreakPointFreqRecommendationNotePort1);
            this.BreakPointFrequencyGroupBoxPort1.Controls.Add(this.BreakpointFreqNumericUpDownPort1);
            this.BreakPointFrequencyGroupBoxPort1.Location = new System.Drawing.Point(16, 55);
            this.BreakPointFrequencyGroupBoxPort1.Name = "BreakPointFrequencyGroupBoxPort1";
            this.BreakPointFrequencyGroupBoxPort1.Size = new System.Drawing.Size(340, 69);
            this.BreakPointFrequencyGroupBoxPort1.TabIndex = 28;
            this.BreakPointFrequencyGroupBoxPort1.TabStop = false;
            this.BreakPointFrequencyGroupBoxPort1.Text = "Breakpoint Frequency (GHz) ";
            // 
            // BreakPointFreqRecommendationNotePort1
            // 
            this.BreakPointFreqRecommendationNotePort1.AutoSize = true;
            this.BreakPointFreqRecommendationNotePort1.ForeColor = System.Drawing.Color.Blue;
            this.BreakPointFreqRecommendationNotePort1.Location = new System.Drawing.Point(144, 19);
            this.BreakPointFreqRecommendationNotePort1.Name = "BreakPointFreqRecommendationNotePort1";
            this.BreakPointFreqRecommendationNotePort1.Size = new System.Drawing.Size(386, 13);
            this.BreakPointFreqRecommendationNotePort1.TabIndex = 1;
            this.BreakPointFreqRecommendationNotePort1.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            // 
            // BreakpointFreqNumericUpDownPort1
            // 
            this.BreakpointFreqNumericUpDownPort1.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDownPort1.Location = new System.Drawing.Point(12, 19);
            this.BreakpointFreqNumericUpDownPort1.Name = "BreakpointFreqNumericUpDownPort1";
            this.BreakpointFreqNumericUpDownPort1.Size = new System.Drawing.Size(120, 20);
            this.BreakpointFreqNumericUpDownPort1.TabIndex = 0;
            // 
            // BreakPointFrequencyGroupBoxPort3
            // 
            this.BreakPointFrequencyGroupBoxPort3.Controls.Add(this.BreakPointFreqRecommendationNotePort3);
            this.BreakPointFrequencyGroupBoxPort3.Controls.Add(this.BreakpointFreqNumericUpDownPort3);
            this.BreakPointFrequencyGroupBoxPort3.Location = new System.Drawing.Point(16, 55);
            this.BreakPointFrequencyGroupBoxPort3.Name = "BreakPointFrequencyGroupBoxPort3";
            this.BreakPointFrequencyGroupBoxPort3.Size = new System.Drawing.Size(340, 69);
            this.BreakPointFrequencyGroupBoxPort3.TabIndex = 28;
            this.BreakPointFrequencyGroupBoxPort3.TabStop = false;
            this.BreakPointFrequencyGroupBoxPort3.Text = "Breakpoint Frequency (GHz) ";
            // 
            // BreakPointFreqRecommendationNotePort3
            // 
            this.BreakPointFreqRecommendationNotePort3.AutoSize = true;
            this.BreakPointFreqRecommendationNotePort3.ForeColor = System.Drawing.Color.Blue;
            this.BreakPointFreqRecommendationNotePort3.Location = new System.Drawing.Point(144, 19);
            this.BreakPointFreqRecommendationNotePort3.Name = "BreakPointFreqRecommendationNotePort3";
            this.BreakPointFreqRecommendationNotePort3.Size = new System.Drawing.Size(386, 13);
            this.BreakPointFreqRecommendationNotePort3.TabIndex = 1;
            this.BreakPointFreqRecommendationNotePort3.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            // 
            // BreakpointFreqNumericUpDownPort3
            // 
            this.BreakpointFreqNumericUpDownPort3.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDownPort3.Location = new System.Drawing.Point(12, 19);
            this.BreakpointFreqNumericUpDownPort3.Name = "BreakpointFreqNumericUpDownPort3";
            this.BreakpointFreqNumericUpDownPort3.Size = new System.Drawing.Size(120, 20);
            this.BreakpointFreqNumericUpDownPort3.TabIndex = 0;
            // 
            // BreakPointFrequencyGroupBoxPort2
            // 
            this.BreakPointFrequencyGroupBoxPort2.Controls.Add(this.BreakPointFreqRecommendationNotePort2);
            this.BreakPointFrequencyGroupBoxPort2.Controls.Add(this.BreakpointFreqNumericUpDownPort2);
            this.BreakPointFrequencyGroupBoxPort2.Location = new System.Drawing.Point(16, 55);
            this.BreakPointFrequencyGroupBoxPort2.Name = "BreakPointFrequencyGroupBoxPort2";
            this.BreakPointFrequencyGroupBoxPort2.Size = new System.Drawing.Size(340, 69);
            this.BreakPointFrequencyGroupBoxPort2.TabIndex = 29;
            this.BreakPointFrequencyGroupBoxPort2.TabStop = false;
            this.BreakPointFrequencyGroupBoxPort2.Text = "Breakpoint Frequency (GHz) ";
            // 
            // BreakPointFreqRecommendationNotePort2
            // 
            this.BreakPointFreqRecommendationNotePort2.AutoSize = true;
            this.BreakPointFreqRecommendationNotePort2.ForeColor = System.Drawing.Color.Blue;
            this.BreakPointFreqRecommendationNotePort2.Location = new System.Drawing.Point(144, 19);
            this.BreakPointFreqRecommendationNotePort2.Name = "BreakPointFreqRecommendationNotePort2";
            this.BreakPointFreqRecommendationNotePort2.Size = new System.Drawing.Size(386, 13);
            this.BreakPointFreqRecommendationNotePort2.TabIndex = 1;
            this.BreakPointFreqRecommendationNotePort2.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            // 
            // BreakpointFreqNumericUpDownPort2
            // 
            this.BreakpointFreqNumericUpDownPort2.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDownPort2.Location = new System.Drawing.Point(12, 19);
            this.BreakpointFreqNumericUpDownPort2.Name = "BreakpointFreqNumericUpDownPort2";
            this.BreakpointFreqNumericUpDownPort2.Size = new System.Drawing.Size(120, 20);
            this.BreakpointFreqNumericUpDownPort2.TabIndex = 0;
            // 
            // BreakPointFrequencyGroupBoxPort4
            // 
            this.BreakPointFrequencyGroupBoxPort4.Controls.Add(this.BreakPointFreqRecommendationNotePort4);
            this.BreakPointFrequencyGroupBoxPort4.Controls.Add(this.BreakpointFreqNumericUpDownPort4);
            this.BreakPointFrequencyGroupBoxPort4.Location = new System.Drawing.Point(16, 55);
            this.BreakPointFrequencyGroupBoxPort4.Name = "BreakPointFrequencyGroupBoxPort4";
            this.BreakPointFrequencyGroupBoxPort4.Size = new System.Drawing.Size(340, 69);
            this.BreakPointFrequencyGroupBoxPort4.TabIndex = 29;
            this.BreakPointFrequencyGroupBoxPort4.TabStop = false;
            this.BreakPointFrequencyGroupBoxPort4.Text = "Breakpoint Frequency (GHz) ";
            // 
            // BreakPointFreqRecommendationNotePort4
            // 
            this.BreakPointFreqRecommendationNotePort4.AutoSize = true;
            this.BreakPointFreqRecommendationNotePort4.ForeColor = System.Drawing.Color.Blue;
            this.BreakPointFreqRecommendationNotePort4.Location = new System.Drawing.Point(144, 19);
            this.BreakPointFreqRecommendationNotePort4.Name = "BreakPointFreqRecommendationNotePort4";
            this.BreakPointFreqRecommendationNotePort4.Size = new System.Drawing.Size(386, 13);
            this.BreakPointFreqRecommendationNotePort4.TabIndex = 1;
            this.BreakPointFreqRecommendationNotePort4.Text = "Note: 67GHz recommended for 374xx and  80GHz recommended for MA25300A";
            // 
            // BreakpointFreqNumericUpDownPort4
            // 
            this.BreakpointFreqNumericUpDownPort4.DecimalPlaces = 9;
            this.BreakpointFreqNumericUpDownPort4.Location = new System.Drawing.Point(12, 19);
            this.BreakpointFreqNumericUpDownPort4.Name = "BreakpointFreqNumericUpDownPort4";
            this.BreakpointFreqNumericUpDownPort4.Size = new System.Drawing.Size(120, 20);
            this.BreakpointFreqNumericUpDownPort4.TabIndex = 0;
            // 
            // OnePortCoaxialBroadbandCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 457);
            this.Name = "OnePortCoaxialBroadbandCalDlg";
            this.Text = "OnePortCoaxialBroadbandCalDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.p2SelectLoadTypePanel.ResumeLayout(false);
            this.p2SelectLoadTypePanel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout(false);
            this.p1SelectLoadTypePanel.PerformLayout();
            this.p3LoadTypePanel.ResumeLayout(false);
            this.p3LoadTypePanel.PerformLayout();
            this.p4LoadTypePanel.ResumeLayout(false);
            this.p4LoadTypePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.BreakPointFrequencyGroupBoxPort1.ResumeLayout(false);
            this.BreakPointFrequencyGroupBoxPort1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort1)).EndInit();
            this.BreakPointFrequencyGroupBoxPort3.ResumeLayout(false);
            this.BreakPointFrequencyGroupBoxPort3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort3)).EndInit();
            this.BreakPointFrequencyGroupBoxPort2.ResumeLayout(false);
            this.BreakPointFrequencyGroupBoxPort2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort2)).EndInit();
            this.BreakPointFrequencyGroupBoxPort4.ResumeLayout(false);
            this.BreakPointFrequencyGroupBoxPort4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        public OnePortCoaxialBroadbandCalDlg()
        {
            InitializeComponent();
            // Replaces the note text set in InitializeComponent with one shared constant, so all
            // four ports show the same note.
            BreakPointFreqRecommendationNotePort1.Text = GUIConstants.BroadbandCalBreakPointNote;
            BreakPointFreqRecommendationNotePort2.Text = GUIConstants.BroadbandCalBreakPointNote;
            BreakPointFreqRecommendationNotePort3.Text = GUIConstants.BroadbandCalBreakPointNote;
            BreakPointFreqRecommendationNotePort4.Text = GUIConstants.BroadbandCalBreakPointNote;
        }
        /// <summary>
        /// Each control is rounded by HelperClass before its Value is read, and then scaled from
        /// GHz to Hz. For example, an entry of 67 becomes 6.7e10 Hz.
        /// </summary>
        protected override void UpdateMTVariables()
        {
            base.UpdateMTVariables();
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownPort1);
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownPort2);
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownPort3);
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownPort4);
            // The port enum selects each port's subset, so a control's value never reaches another
            // port's entry.
            MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port1].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDownPort1.Value) * 1e9;
            MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port2].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDownPort2.Value) * 1e9;
            MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port3].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDownPort3.Value) * 1e9;
            MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port4].BreakPointFreq = Convert.ToDouble(BreakpointFreqNumericUpDownPort4.Value) * 1e9;
        }

        /// <summary>
        /// Reverses the conversion in UpdateMTVariables by dividing the stored Hz by 1e9. The
        /// controls keep the default NumericUpDown range of 0 to 100, so a stored value above 100
        /// GHz makes the Value setter throw ArgumentOutOfRangeException.
        /// </summary>
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();
            BreakpointFreqNumericUpDownPort1.Value = Convert.ToDecimal( MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port1].BreakPointFreq / 1e9);
            BreakpointFreqNumericUpDownPort2.Value = Convert.ToDecimal( MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port2].BreakPointFreq / 1e9);
            BreakpointFreqNumericUpDownPort3.Value = Convert.ToDecimal( MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port3].BreakPointFreq / 1e9);
            BreakpointFreqNumericUpDownPort4.Value = Convert.ToDecimal( MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.Port4].BreakPointFreq / 1e9);
        }
        /// <summary>
        /// Enables the breakpoint frequency group box only while its test port is checked.
        /// </summary>
        private void HandleBreakPointFreqVisibility(CheckBox portCheck, GroupBox breakpointGrpBox)
        {

            if (portCheck.Checked == true)
            {

                breakpointGrpBox.Enabled = true;
            }
            else
            {

                breakpointGrpBox.Enabled = false;
            }
        }
        /// <summary>
        /// InitializeComponent wires this to CheckedChanged. The base handler runs first, then the
        /// port 1 breakpoint box follows the checkbox state.
        /// </summary>
        protected override void testPort1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.testPort1CheckBox_CheckedChanged(sender, e) ;
             HandleBreakPointFreqVisibility(testPort1CheckBox,BreakPointFrequencyGroupBoxPort1);
        }

        /// <summary>
        /// Same order for port 3: base handling first, then the breakpoint box.
        /// </summary>
        protected override void testPort3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.testPort3CheckBox_CheckedChanged(sender, e);
            HandleBreakPointFreqVisibility(testPort3CheckBox, BreakPointFrequencyGroupBoxPort3);
        }
        /// <summary>
        /// Same order for port 2.
        /// </summary>
        protected override void testPort2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.testPort2CheckBox_CheckedChanged(sender, e);
            HandleBreakPointFreqVisibility(testPort2CheckBox, BreakPointFrequencyGroupBoxPort2);
        }

        /// <summary>
        /// Same order for port 4.
        /// </summary>
        protected override void testPort4CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.testPort4CheckBox_CheckedChanged(sender, e);
            HandleBreakPointFreqVisibility(testPort4CheckBox, BreakPointFrequencyGroupBoxPort4);
        }
    }
}
