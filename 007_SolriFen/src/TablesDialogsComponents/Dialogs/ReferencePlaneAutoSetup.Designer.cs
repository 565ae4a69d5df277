using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ReferencePlaneAutoSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.FrequencyDependentGroupBox = new System.Windows.Forms.GroupBox();
            this.FrequencyDependentRefFreqPanel = new System.Windows.Forms.Panel();
            this.FrequencyDepedentRefFreqNote = new System.Windows.Forms.Label();
            this.FrequencyDependentRefFreqLO = new System.Windows.Forms.Label();
            this.FrequencyDependentRefFreqPE = new System.Windows.Forms.NumericUpDown();
            this.FrequencyDependentLossPanel = new System.Windows.Forms.Panel();
            this.FrequencyDependentLossNote = new System.Windows.Forms.Label();
            this.FrequencyDependentLossLO = new System.Windows.Forms.Label();
            this.FrequencyDependentLossPE = new System.Windows.Forms.NumericUpDown();
            this.ExponentValPanel = new System.Windows.Forms.Panel();
            this.ExponentNote2 = new System.Windows.Forms.Label();
            this.ExponentValLO = new System.Windows.Forms.Label();
            this.ExponentPE = new System.Windows.Forms.NumericUpDown();
            this.MismatchSuppressGroupBox = new System.Windows.Forms.GroupBox();
            this.MismatchSuppressionNote = new System.Windows.Forms.Label();
            this.MismatchSuppressionOffRadioBtn = new System.Windows.Forms.RadioButton();
            this.MismatchSuppressionOnRadioBtn = new System.Windows.Forms.RadioButton();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ApplyBtn = new System.Windows.Forms.Button();
            this.FrequencyDependentGroupBox.SuspendLayout();
            this.FrequencyDependentRefFreqPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyDependentRefFreqPE)).BeginInit();
            this.FrequencyDependentLossPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyDependentLossPE)).BeginInit();
            this.ExponentValPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExponentPE)).BeginInit();
            this.MismatchSuppressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrequencyDependentGroupBox
            // 
            this.FrequencyDependentGroupBox.Controls.Add(this.FrequencyDependentRefFreqPanel);
            this.FrequencyDependentGroupBox.Controls.Add(this.FrequencyDependentLossPanel);
            this.FrequencyDependentGroupBox.Controls.Add(this.ExponentValPanel);
            this.FrequencyDependentGroupBox.Location = new System.Drawing.Point(24, 98);
            this.FrequencyDependentGroupBox.Name = "FrequencyDependentGroupBox";
            this.FrequencyDependentGroupBox.Size = new System.Drawing.Size(341, 215);
            this.FrequencyDependentGroupBox.TabIndex = 2;
            this.FrequencyDependentGroupBox.TabStop = false;
            this.FrequencyDependentGroupBox.Text = "Frequency Dependent";
            // 
            // FrequencyDependentRefFreqPanel
            // 
            this.FrequencyDependentRefFreqPanel.Controls.Add(this.FrequencyDepedentRefFreqNote);
            this.FrequencyDependentRefFreqPanel.Controls.Add(this.FrequencyDependentRefFreqLO);
            this.FrequencyDependentRefFreqPanel.Controls.Add(this.FrequencyDependentRefFreqPE);
            this.FrequencyDependentRefFreqPanel.Location = new System.Drawing.Point(6, 72);
            this.FrequencyDependentRefFreqPanel.Name = "FrequencyDependentRefFreqPanel";
            this.FrequencyDependentRefFreqPanel.Size = new System.Drawing.Size(325, 61);
            this.FrequencyDependentRefFreqPanel.TabIndex = 34;
            // 
            // FrequencyDepedentRefFreqNote
            // 
            this.FrequencyDepedentRefFreqNote.AutoSize = true;
            this.FrequencyDepedentRefFreqNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.FrequencyDepedentRefFreqNote.Location = new System.Drawing.Point(4, 30);
            this.FrequencyDepedentRefFreqNote.Name = "FrequencyDepedentRefFreqNote";
            this.FrequencyDepedentRefFreqNote.Size = new System.Drawing.Size(257, 13);
            this.FrequencyDepedentRefFreqNote.TabIndex = 46;
            this.FrequencyDepedentRefFreqNote.Text = "(Freq. at which loss occurs, 0 denotes constant loss.)";
            // 
            // FrequencyDependentRefFreqLO
            // 
            this.FrequencyDependentRefFreqLO.AutoSize = true;
            this.FrequencyDependentRefFreqLO.Location = new System.Drawing.Point(4, 13);
            this.FrequencyDependentRefFreqLO.Name = "FrequencyDependentRefFreqLO";
            this.FrequencyDependentRefFreqLO.Size = new System.Drawing.Size(140, 13);
            this.FrequencyDependentRefFreqLO.TabIndex = 41;
            this.FrequencyDependentRefFreqLO.Text = "Reference Frequency (GHz)";
            // 
            // FrequencyDependentRefFreqPE
            // 
            this.FrequencyDependentRefFreqPE.DecimalPlaces = 9;
            this.FrequencyDependentRefFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrequencyDependentRefFreqPE.Location = new System.Drawing.Point(166, 3);
            this.FrequencyDependentRefFreqPE.Maximum = new decimal(new int[] {
            1003827200,
            23050,
            0,
            0});
            this.FrequencyDependentRefFreqPE.Name = "FrequencyDependentRefFreqPE";
            this.FrequencyDependentRefFreqPE.Size = new System.Drawing.Size(145, 26);
            this.FrequencyDependentRefFreqPE.TabIndex = 40;
            this.FrequencyDependentRefFreqPE.Value = new decimal(new int[] {
            145,
            0,
            0,
            0});
            // 
            // FrequencyDependentLossPanel
            // 
            this.FrequencyDependentLossPanel.Controls.Add(this.FrequencyDependentLossNote);
            this.FrequencyDependentLossPanel.Controls.Add(this.FrequencyDependentLossLO);
            this.FrequencyDependentLossPanel.Controls.Add(this.FrequencyDependentLossPE);
            this.FrequencyDependentLossPanel.Location = new System.Drawing.Point(6, 19);
            this.FrequencyDependentLossPanel.Name = "FrequencyDependentLossPanel";
            this.FrequencyDependentLossPanel.Size = new System.Drawing.Size(325, 47);
            this.FrequencyDependentLossPanel.TabIndex = 33;
            // 
            // FrequencyDependentLossNote
            // 
            this.FrequencyDependentLossNote.AutoSize = true;
            this.FrequencyDependentLossNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.FrequencyDependentLossNote.Location = new System.Drawing.Point(4, 25);
            this.FrequencyDependentLossNote.Name = "FrequencyDependentLossNote";
            this.FrequencyDependentLossNote.Size = new System.Drawing.Size(62, 13);
            this.FrequencyDependentLossNote.TabIndex = 46;
            this.FrequencyDependentLossNote.Text = "(Usually >0)";
            // 
            // FrequencyDependentLossLO
            // 
            this.FrequencyDependentLossLO.AutoSize = true;
            this.FrequencyDependentLossLO.Location = new System.Drawing.Point(3, 8);
            this.FrequencyDependentLossLO.Name = "FrequencyDependentLossLO";
            this.FrequencyDependentLossLO.Size = new System.Drawing.Size(51, 13);
            this.FrequencyDependentLossLO.TabIndex = 41;
            this.FrequencyDependentLossLO.Text = "Loss (dB)";
            // 
            // FrequencyDependentLossPE
            // 
            this.FrequencyDependentLossPE.DecimalPlaces = 4;
            this.FrequencyDependentLossPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrequencyDependentLossPE.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.FrequencyDependentLossPE.Location = new System.Drawing.Point(166, 3);
            this.FrequencyDependentLossPE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.FrequencyDependentLossPE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.FrequencyDependentLossPE.Name = "FrequencyDependentLossPE";
            this.FrequencyDependentLossPE.Size = new System.Drawing.Size(145, 26);
            this.FrequencyDependentLossPE.TabIndex = 40;
            // 
            // ExponentValPanel
            // 
            this.ExponentValPanel.Controls.Add(this.ExponentNote2);
            this.ExponentValPanel.Controls.Add(this.ExponentValLO);
            this.ExponentValPanel.Controls.Add(this.ExponentPE);
            this.ExponentValPanel.Location = new System.Drawing.Point(6, 139);
            this.ExponentValPanel.Name = "ExponentValPanel";
            this.ExponentValPanel.Size = new System.Drawing.Size(325, 63);
            this.ExponentValPanel.TabIndex = 34;
            // 
            // ExponentNote2
            // 
            this.ExponentNote2.AutoSize = true;
            this.ExponentNote2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ExponentNote2.Location = new System.Drawing.Point(4, 32);
            this.ExponentNote2.Name = "ExponentNote2";
            this.ExponentNote2.Size = new System.Drawing.Size(311, 26);
            this.ExponentNote2.TabIndex = 47;
            this.ExponentNote2.Text = "(The power of the frequency dependence of the loss that will be \r\nassumed.  Betwee" +
                "n 0.01 to 10)\r\n";
            // 
            // ExponentValLO
            // 
            this.ExponentValLO.AutoSize = true;
            this.ExponentValLO.Location = new System.Drawing.Point(3, 9);
            this.ExponentValLO.Name = "ExponentValLO";
            this.ExponentValLO.Size = new System.Drawing.Size(52, 13);
            this.ExponentValLO.TabIndex = 41;
            this.ExponentValLO.Text = "Exponent";
            // 
            // ExponentPE
            // 
            this.ExponentPE.DecimalPlaces = 2;
            this.ExponentPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExponentPE.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ExponentPE.Location = new System.Drawing.Point(166, 3);
            this.ExponentPE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ExponentPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.ExponentPE.Name = "ExponentPE";
            this.ExponentPE.Size = new System.Drawing.Size(145, 26);
            this.ExponentPE.TabIndex = 40;
            this.ExponentPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // MismatchSuppressGroupBox
            // 
            this.MismatchSuppressGroupBox.Controls.Add(this.MismatchSuppressionNote);
            this.MismatchSuppressGroupBox.Controls.Add(this.MismatchSuppressionOffRadioBtn);
            this.MismatchSuppressGroupBox.Controls.Add(this.MismatchSuppressionOnRadioBtn);
            this.MismatchSuppressGroupBox.Location = new System.Drawing.Point(24, 12);
            this.MismatchSuppressGroupBox.Name = "MismatchSuppressGroupBox";
            this.MismatchSuppressGroupBox.Size = new System.Drawing.Size(341, 80);
            this.MismatchSuppressGroupBox.TabIndex = 35;
            this.MismatchSuppressGroupBox.TabStop = false;
            this.MismatchSuppressGroupBox.Text = "Mismatch Suppression";
            // 
            // MismatchSuppressionNote
            // 
            this.MismatchSuppressionNote.AutoSize = true;
            this.MismatchSuppressionNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.MismatchSuppressionNote.Location = new System.Drawing.Point(9, 49);
            this.MismatchSuppressionNote.Name = "MismatchSuppressionNote";
            this.MismatchSuppressionNote.Size = new System.Drawing.Size(321, 26);
            this.MismatchSuppressionNote.TabIndex = 47;
            this.MismatchSuppressionNote.Text = "(When On, ensures that even on mismatch ripple peaks, the result \r\nwill not show" +
                " gain)\r\n";
            // 
            // MismatchSuppressionOffRadioBtn
            // 
            this.MismatchSuppressionOffRadioBtn.AutoSize = true;
            this.MismatchSuppressionOffRadioBtn.Checked = true;
            this.MismatchSuppressionOffRadioBtn.Location = new System.Drawing.Point(172, 29);
            this.MismatchSuppressionOffRadioBtn.Name = "MismatchSuppressionOffRadioBtn";
            this.MismatchSuppressionOffRadioBtn.Size = new System.Drawing.Size(45, 17);
            this.MismatchSuppressionOffRadioBtn.TabIndex = 1;
            this.MismatchSuppressionOffRadioBtn.TabStop = true;
            this.MismatchSuppressionOffRadioBtn.Text = "OFF";
            this.MismatchSuppressionOffRadioBtn.UseVisualStyleBackColor = true;
            // 
            // MismatchSuppressionOnRadioBtn
            // 
            this.MismatchSuppressionOnRadioBtn.AutoSize = true;
            this.MismatchSuppressionOnRadioBtn.Location = new System.Drawing.Point(12, 29);
            this.MismatchSuppressionOnRadioBtn.Name = "MismatchSuppressionOnRadioBtn";
            this.MismatchSuppressionOnRadioBtn.Size = new System.Drawing.Size(41, 17);
            this.MismatchSuppressionOnRadioBtn.TabIndex = 0;
            this.MismatchSuppressionOnRadioBtn.Text = "ON";
            this.MismatchSuppressionOnRadioBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(196, 331);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(89, 35);
            this.CancelBtn.TabIndex = 37;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ApplyBtn
            // 
            this.ApplyBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ApplyBtn.Location = new System.Drawing.Point(91, 331);
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.Size = new System.Drawing.Size(89, 35);
            this.ApplyBtn.TabIndex = 36;
            this.ApplyBtn.Text = "OK";
            this.ApplyBtn.UseVisualStyleBackColor = true;
            this.ApplyBtn.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // ReferencePlaneAutoSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 379);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.ApplyBtn);
            this.Controls.Add(this.MismatchSuppressGroupBox);
            this.Controls.Add(this.FrequencyDependentGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReferencePlaneAutoSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Reference Plane Setup";
            this.FrequencyDependentGroupBox.ResumeLayout(false);
            this.FrequencyDependentRefFreqPanel.ResumeLayout(false);
            this.FrequencyDependentRefFreqPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyDependentRefFreqPE)).EndInit();
            this.FrequencyDependentLossPanel.ResumeLayout(false);
            this.FrequencyDependentLossPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyDependentLossPE)).EndInit();
            this.ExponentValPanel.ResumeLayout(false);
            this.ExponentValPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExponentPE)).EndInit();
            this.MismatchSuppressGroupBox.ResumeLayout(false);
            this.MismatchSuppressGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.GroupBox FrequencyDependentGroupBox;
        private System.Windows.Forms.Panel FrequencyDependentLossPanel;
        private Label FrequencyDependentLossNote;
        private Label FrequencyDependentLossLO;
        private NumericUpDown FrequencyDependentLossPE;
        private System.Windows.Forms.Panel FrequencyDependentRefFreqPanel;
        private System.Windows.Forms.Label FrequencyDepedentRefFreqNote;
        private System.Windows.Forms.Label FrequencyDependentRefFreqLO;
        private NumericUpDown FrequencyDependentRefFreqPE;
        private System.Windows.Forms.Panel ExponentValPanel;
        private System.Windows.Forms.Label ExponentValLO;
        private NumericUpDown ExponentPE;
        private System.Windows.Forms.GroupBox MismatchSuppressGroupBox;
        private System.Windows.Forms.RadioButton MismatchSuppressionOffRadioBtn;
        private System.Windows.Forms.RadioButton MismatchSuppressionOnRadioBtn;
        protected System.Windows.Forms.Button CancelBtn;
        protected System.Windows.Forms.Button ApplyBtn;
        private System.Windows.Forms.Label ExponentNote2;
        private System.Windows.Forms.Label MismatchSuppressionNote;
    }
}
