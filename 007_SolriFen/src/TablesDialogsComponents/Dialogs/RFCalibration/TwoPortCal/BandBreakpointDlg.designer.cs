namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.TwoPortCal
{
    partial class BandBreakpointDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.GroupBox bandBreakPointGroupBox;
        protected System.Windows.Forms.RadioButton useRecommendValueRadioButton;
        protected System.Windows.Forms.RadioButton DefineOwnValueRadioButton;
        protected System.Windows.Forms.TextBox bandBreakPtValueTextBox;
        protected System.Windows.Forms.NumericUpDown defineOwnValuePE;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        /// 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.bandBreakPointGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.useRecommendValueRadioButton = new System.Windows.Forms.RadioButton();
            this.DefineOwnValueRadioButton = new System.Windows.Forms.RadioButton();
            this.bandBreakPtValueTextBox = new System.Windows.Forms.TextBox();
            this.defineOwnValuePE = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.OkBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.bandBreakPointGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.bandBreakPointGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(398, 162);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(398, 162);
            this.toolStripContainer.Size = new System.Drawing.Size(398, 162);
            // 
            // bandBreakPointGroupBox
            // 
            this.bandBreakPointGroupBox.Controls.Add(this.label1);
            this.bandBreakPointGroupBox.Controls.Add(this.useRecommendValueRadioButton);
            this.bandBreakPointGroupBox.Controls.Add(this.DefineOwnValueRadioButton);
            this.bandBreakPointGroupBox.Controls.Add(this.bandBreakPtValueTextBox);
            this.bandBreakPointGroupBox.Controls.Add(this.defineOwnValuePE);
            this.bandBreakPointGroupBox.Controls.Add(this.label2);
            this.bandBreakPointGroupBox.Location = new System.Drawing.Point(5, 10);
            this.bandBreakPointGroupBox.Name = "bandBreakPointGroupBox";
            this.bandBreakPointGroupBox.Size = new System.Drawing.Size(386, 98);
            this.bandBreakPointGroupBox.TabIndex = 21;
            this.bandBreakPointGroupBox.TabStop = false;
            this.bandBreakPointGroupBox.Text = "Band Breakpoint";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Note: Lower Band will be used below Break Point Frequency";
            // 
            // useRecommendValueRadioButton
            // 
            this.useRecommendValueRadioButton.AutoSize = true;
            this.useRecommendValueRadioButton.Checked = true;
            this.useRecommendValueRadioButton.Location = new System.Drawing.Point(13, 19);
            this.useRecommendValueRadioButton.Name = "useRecommendValueRadioButton";
            this.useRecommendValueRadioButton.Size = new System.Drawing.Size(202, 17);
            this.useRecommendValueRadioButton.TabIndex = 22;
            this.useRecommendValueRadioButton.TabStop = true;
            this.useRecommendValueRadioButton.Text = "Use Recommended Frequency (GHz)";
            this.useRecommendValueRadioButton.UseVisualStyleBackColor = true;
            // 
            // DefineOwnValueRadioButton
            // 
            this.DefineOwnValueRadioButton.AutoSize = true;
            this.DefineOwnValueRadioButton.Location = new System.Drawing.Point(13, 42);
            this.DefineOwnValueRadioButton.Name = "DefineOwnValueRadioButton";
            this.DefineOwnValueRadioButton.Size = new System.Drawing.Size(164, 17);
            this.DefineOwnValueRadioButton.TabIndex = 23;
            this.DefineOwnValueRadioButton.Text = "Define New Frequency (GHz)";
            this.DefineOwnValueRadioButton.UseVisualStyleBackColor = true;
            // 
            // bandBreakPtValueTextBox
            // 
            this.bandBreakPtValueTextBox.Location = new System.Drawing.Point(219, 19);
            this.bandBreakPtValueTextBox.Name = "bandBreakPtValueTextBox";
            this.bandBreakPtValueTextBox.ReadOnly = true;
            this.bandBreakPtValueTextBox.Size = new System.Drawing.Size(126, 20);
            this.bandBreakPtValueTextBox.TabIndex = 2;
            // 
            // defineOwnValuePE
            // 
            this.defineOwnValuePE.DecimalPlaces = 9;
            this.defineOwnValuePE.Location = new System.Drawing.Point(184, 42);
            this.defineOwnValuePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.defineOwnValuePE.Name = "defineOwnValuePE";
            this.defineOwnValuePE.Size = new System.Drawing.Size(161, 20);
            this.defineOwnValuePE.TabIndex = 24;
            this.defineOwnValuePE.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(9, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(369, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Note: Recommended Frequency is lower than the previous band Break Point";
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(98, 127);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 22;
            this.OkBtn.Text = "OK";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(213, 127);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 23;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // BandBreakpointDlg
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(398, 162);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.cancelBtn);
            this.Name = "BandBreakpointDlg";
            this.Text = "Band  Breakpoint";
            this.Load += new System.EventHandler(this.BandBreakpointDlg_Load);
            this.Controls.SetChildIndex(this.toolStripContainer, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.OkBtn, 0);
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.bandBreakPointGroupBox.ResumeLayout(false);
            this.bandBreakPointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defineOwnValuePE)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
