/*
 * Extends the one-port coaxial setup dialog with a breakpoint frequency entry for each test port,
 * placed inside that port's group box. Entries are in GHz with nine decimal places.
 * updateMTVariables rounds them and writes them to the calibrator's per-port broadband parameters
 * in Hz, and updateThisForm reads them back divided by 1e9. Each port's checkbox enables or
 * disables its breakpoint box after the base handler runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.Globals;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortTwoPortCoaxialBroadbandCalDlg : OnePortTwoPortCoaxialDlg
    {
        #region IDisposable Members
        private Label BreakPointFreqRecommendationNotePort2;
        private NumericUpDown BreakpointFreqNumericUpDownPort2;
        private GroupBox BreakpointFreqGroupBoxPort2;
        #region components
        private Label BreakPointFreqRecommendationNotePort1;
        private NumericUpDown BreakpointFreqNumericUpDownPort1;
        private GroupBox BreakPointFrequencyGroupBoxPort1;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides laying out the new controls, this hides the inherited load-type and
        /// broadband-load panels and attaches the checkbox handlers that keep each breakpoint box's
        /// enabled state in step with its port.
        /// </summary>
        private void InitializeComponent()
        {
            this.BreakpointFreqGroupBoxPort2 = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNotePort2 = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownPort2 = new System.Windows.Forms.NumericUpDown();
            this.BreakPointFrequencyGroupBoxPort1 = new System.Windows.Forms.GroupBox();
            this.BreakPointFreqRecommendationNotePort1 = new System.Windows.Forms.Label();
            this.BreakpointFreqNumericUpDownPort1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.p2SelectLoadTypePanel.SuspendLayout();
            this.p1SelectLoadTypePanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.BreakpointFreqGroupBoxPort2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort2)).BeginInit();
            this.BreakPointFrequencyGroupBoxPort1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort1)).BeginInit();
            this.SuspendLayout();
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Controls.Add(this.BreakpointFreqGroupBoxPort2);
            this.port2GroupBox1.Location = new System.Drawing.Point(31, 212);
            this.port2GroupBox1.Size = new System.Drawing.Size(373, 157);
            // 
            // port2GroupBox1.Controls
            // 
            this.port2GroupBox1.Controls.SetChildIndex(this.testPort2CheckBox, 0);
            this.port2GroupBox1.Controls.SetChildIndex(this.BreakpointFreqGroupBoxPort2, 0);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.BreakPointFrequencyGroupBoxPort1);
            this.port1GroupBox.Location = new System.Drawing.Point(31, 55);
            this.port1GroupBox.Size = new System.Drawing.Size(373, 151);
            // 
            // port1GroupBox.Controls
            // 
            this.port1GroupBox.Controls.SetChildIndex(this.testPort1CheckBox, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.BreakPointFrequencyGroupBoxPort1, 0);

            this.testPort1CheckBox.CheckedChanged += new System.EventHandler(this.testPort1CheckBox_CheckedChanged);
            this.testPort2CheckBox.CheckedChanged += new System.EventHandler(this.testPort2CheckBox_CheckedChanged);

            this.generalNote.Location = new System.Drawing.Point(45, 366);
            // 
            // p2SelectLoadTypePanel
            // 
            this.p2SelectLoadTypePanel.Location = new System.Drawing.Point(3, 46);
            this.p2SelectLoadTypePanel.Size = new System.Drawing.Size(10, 10);
            this.p2SelectLoadTypePanel.Visible = false;
            // 
            // p1SelectLoadTypePanel
            // 
            this.p1SelectLoadTypePanel.Location = new System.Drawing.Point(6, 38);
            this.p1SelectLoadTypePanel.Size = new System.Drawing.Size(34, 10);
            this.p1SelectLoadTypePanel.Visible = false;
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Size = new System.Drawing.Size(12, 10);
            this.p2SelectBBLoadPanel.Visible = false;
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Size = new System.Drawing.Size(39, 10);
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // BreakpointFreqGroupBoxPort2
            // 
            this.BreakpointFreqGroupBoxPort2.Controls.Add(this.BreakPointFreqRecommendationNotePort2);
            this.BreakpointFreqGroupBoxPort2.Controls.Add(this.BreakpointFreqNumericUpDownPort2);
            this.BreakpointFreqGroupBoxPort2.Location = new System.Drawing.Point(11, 65);
            this.BreakpointFreqGroupBoxPort2.Name = "BreakpointFreqGroupBoxPort2";
            this.BreakpointFreqGroupBoxPort2.Size = new System.Drawing.Size(340, 54);
            this.BreakpointFreqGroupBoxPort2.TabIndex = 26;
            this.BreakpointFreqGroupBoxPort2.TabStop = false;
            this.BreakpointFreqGroupBoxPort2.Text = "Breakpoint Frequency (GHz) ";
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
            // BreakPointFrequencyGroupBoxPort1
            // 
            this.BreakPointFrequencyGroupBoxPort1.Controls.Add(this.BreakPointFreqRecommendationNotePort1);
            this.BreakPointFrequencyGroupBoxPort1.Controls.Add(this.BreakpointFreqNumericUpDownPort1);
            this.BreakPointFrequencyGroupBoxPort1.Location = new System.Drawing.Point(16, 65);
            this.BreakPointFrequencyGroupBoxPort1.Name = "BreakPointFrequencyGroupBoxPort1";
            this.BreakPointFrequencyGroupBoxPort1.Size = new System.Drawing.Size(340, 69);
            this.BreakPointFrequencyGroupBoxPort1.TabIndex = 27;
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
            // OnePortTwoPortCoaxialBroadbandCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 460);
            this.Name = "OnePortTwoPortCoaxialBroadbandCalDlg";
            this.Text = "One Port Cal Setup(Broadband,Coaxial)";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.p2SelectLoadTypePanel.ResumeLayout(false);
            this.p2SelectLoadTypePanel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout(false);
            this.p1SelectLoadTypePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.BreakpointFreqGroupBoxPort2.ResumeLayout(false);
            this.BreakpointFreqGroupBoxPort2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort2)).EndInit();
            this.BreakPointFrequencyGroupBoxPort1.ResumeLayout(false);
            this.BreakPointFrequencyGroupBoxPort1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BreakpointFreqNumericUpDownPort1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;

        #region Constructors
        public OnePortTwoPortCoaxialBroadbandCalDlg()
        {
            InitializeComponent();
            // Replaces the designer's note text with the shared constant, so both ports show the
            // same note.
            BreakPointFreqRecommendationNotePort1.Text = GUIConstants.BroadbandCalBreakPointNote;
            BreakPointFreqRecommendationNotePort2.Text = GUIConstants.BroadbandCalBreakPointNote;
        }
        #endregion

        protected override void updateMTVariables()
        {
            base.updateMTVariables();

            // Rounding runs before Value is read, so the stored Hz figure comes from the rounded
            // entry.
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownPort1);
            HelperClass.PerformNeededRounding(BreakpointFreqNumericUpDownPort2);

            // Converts GHz to Hz: an entry of 67 is stored as 67e9.
            MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.PORT1].BreakPointFreq =
                Convert.ToDouble(BreakpointFreqNumericUpDownPort1.Value) * 1e9;
            MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.PORT2].BreakPointFreq =
                Convert.ToDouble(BreakpointFreqNumericUpDownPort2.Value) * 1e9;
        }

        protected override void updateThisForm()
        {
            // MUST BE CALLED FIRST
            base.updateThisForm();
            // Converts Hz back to GHz, so 80e9 shows as 80. The Value setter throws
            // ArgumentOutOfRangeException outside Minimum–Maximum, which are not set here and so
            // stay at the 0–100 defaults.
            BreakpointFreqNumericUpDownPort1.Value =
                Convert.ToDecimal(MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.PORT1].BreakPointFreq / 1e9);
            BreakpointFreqNumericUpDownPort2.Value =
                Convert.ToDecimal(MTCalibrator.BroadbandCalParams.CalSubSets[MTEnum.CalOnePortNum.PORT2].BreakPointFreq / 1e9);
        }

        protected override void testPort1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.testPort1CheckBox_CheckedChanged(sender, e);
            HandleBreakPointFreqVisibility(testPort1CheckBox, BreakPointFrequencyGroupBoxPort1);
        }
        //This function is used to handle the change in breakpoint freq textbox depending 
        //upon the select port1/port2 checkbox.
        private void HandleBreakPointFreqVisibility(CheckBox portCheck, GroupBox breakpointGrpBox)
        {
            // Only Enabled changes, so an unchecked port's box stays on screen but cannot be
            // edited.
            if (portCheck.Checked)
            {
                breakpointGrpBox.Enabled = true;
            }
            else
            {
                breakpointGrpBox.Enabled = false;
            }
        }

        protected override void testPort2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.testPort2CheckBox_CheckedChanged(sender, e);
            HandleBreakPointFreqVisibility(testPort2CheckBox, BreakpointFreqGroupBoxPort2);
        }

    }
}
