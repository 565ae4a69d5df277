namespace SolriFen.TablesDialogsComponents.DialogItems
{
    partial class DebugBandSetup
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bandGrpBox = new System.Windows.Forms.GroupBox();
            this.bitsPanel = new System.Windows.Forms.Panel();
            this.alcGrpBox = new System.Windows.Forms.GroupBox();
            this.alcHighRadioBtn = new System.Windows.Forms.RadioButton();
            this.alcLowRadioBtn = new System.Windows.Forms.RadioButton();
            this.fsyGrpBox = new System.Windows.Forms.GroupBox();
            this.fsyHighRadioBtn = new System.Windows.Forms.RadioButton();
            this.fsyLowRadioBtn = new System.Windows.Forms.RadioButton();
            this.fsxGrpBox = new System.Windows.Forms.GroupBox();
            this.fsxHighRadioBtn = new System.Windows.Forms.RadioButton();
            this.fsxLowRadioBtn = new System.Windows.Forms.RadioButton();
            this.bandEnableChkBox = new System.Windows.Forms.CheckBox();
            this.bandGrpBox.SuspendLayout();
            this.bitsPanel.SuspendLayout();
            this.alcGrpBox.SuspendLayout();
            this.fsyGrpBox.SuspendLayout();
            this.fsxGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bandGrpBox
            // 
            this.bandGrpBox.Controls.Add(this.bitsPanel);
            this.bandGrpBox.Controls.Add(this.bandEnableChkBox);
            this.bandGrpBox.Location = new System.Drawing.Point(4, 4);
            this.bandGrpBox.Name = "bandGrpBox";
            this.bandGrpBox.Size = new System.Drawing.Size(297, 73);
            this.bandGrpBox.TabIndex = 0;
            this.bandGrpBox.TabStop = false;
            this.bandGrpBox.Text = "                             ";
            // 
            // bitsPanel
            // 
            this.bitsPanel.Controls.Add(this.alcGrpBox);
            this.bitsPanel.Controls.Add(this.fsyGrpBox);
            this.bitsPanel.Controls.Add(this.fsxGrpBox);
            this.bitsPanel.Enabled = false;
            this.bitsPanel.Location = new System.Drawing.Point(6, 22);
            this.bitsPanel.Name = "bitsPanel";
            this.bitsPanel.Size = new System.Drawing.Size(290, 43);
            this.bitsPanel.TabIndex = 35;
            // 
            // alcGrpBox
            // 
            this.alcGrpBox.Controls.Add(this.alcHighRadioBtn);
            this.alcGrpBox.Controls.Add(this.alcLowRadioBtn);
            this.alcGrpBox.Location = new System.Drawing.Point(194, 1);
            this.alcGrpBox.Name = "alcGrpBox";
            this.alcGrpBox.Size = new System.Drawing.Size(91, 37);
            this.alcGrpBox.TabIndex = 34;
            this.alcGrpBox.TabStop = false;
            this.alcGrpBox.Text = "IF ALC";
            // 
            // alcHighRadioBtn
            // 
            this.alcHighRadioBtn.AutoSize = true;
            this.alcHighRadioBtn.Location = new System.Drawing.Point(45, 15);
            this.alcHighRadioBtn.Name = "alcHighRadioBtn";
            this.alcHighRadioBtn.Size = new System.Drawing.Size(31, 17);
            this.alcHighRadioBtn.TabIndex = 3;
            this.alcHighRadioBtn.TabStop = true;
            this.alcHighRadioBtn.Text = "1";
            this.alcHighRadioBtn.UseVisualStyleBackColor = true;
            this.alcHighRadioBtn.CheckedChanged += new System.EventHandler(this.alcState_CheckedChanged);
            // 
            // alcLowRadioBtn
            // 
            this.alcLowRadioBtn.AutoSize = true;
            this.alcLowRadioBtn.Checked = true;
            this.alcLowRadioBtn.Location = new System.Drawing.Point(8, 15);
            this.alcLowRadioBtn.Name = "alcLowRadioBtn";
            this.alcLowRadioBtn.Size = new System.Drawing.Size(31, 17);
            this.alcLowRadioBtn.TabIndex = 2;
            this.alcLowRadioBtn.TabStop = true;
            this.alcLowRadioBtn.Text = "0";
            this.alcLowRadioBtn.UseVisualStyleBackColor = true;
            this.alcLowRadioBtn.CheckedChanged += new System.EventHandler(this.alcState_CheckedChanged);
            // 
            // fsyGrpBox
            // 
            this.fsyGrpBox.Controls.Add(this.fsyHighRadioBtn);
            this.fsyGrpBox.Controls.Add(this.fsyLowRadioBtn);
            this.fsyGrpBox.Location = new System.Drawing.Point(97, 1);
            this.fsyGrpBox.Name = "fsyGrpBox";
            this.fsyGrpBox.Size = new System.Drawing.Size(91, 37);
            this.fsyGrpBox.TabIndex = 34;
            this.fsyGrpBox.TabStop = false;
            this.fsyGrpBox.Text = "FSY";
            // 
            // fsyHighRadioBtn
            // 
            this.fsyHighRadioBtn.AutoSize = true;
            this.fsyHighRadioBtn.Location = new System.Drawing.Point(45, 15);
            this.fsyHighRadioBtn.Name = "fsyHighRadioBtn";
            this.fsyHighRadioBtn.Size = new System.Drawing.Size(31, 17);
            this.fsyHighRadioBtn.TabIndex = 3;
            this.fsyHighRadioBtn.TabStop = true;
            this.fsyHighRadioBtn.Text = "1";
            this.fsyHighRadioBtn.UseVisualStyleBackColor = true;
            this.fsyHighRadioBtn.CheckedChanged += new System.EventHandler(this.fsyState_CheckedChanged);
            // 
            // fsyLowRadioBtn
            // 
            this.fsyLowRadioBtn.AutoSize = true;
            this.fsyLowRadioBtn.Checked = true;
            this.fsyLowRadioBtn.Location = new System.Drawing.Point(8, 15);
            this.fsyLowRadioBtn.Name = "fsyLowRadioBtn";
            this.fsyLowRadioBtn.Size = new System.Drawing.Size(31, 17);
            this.fsyLowRadioBtn.TabIndex = 2;
            this.fsyLowRadioBtn.TabStop = true;
            this.fsyLowRadioBtn.Text = "0";
            this.fsyLowRadioBtn.UseVisualStyleBackColor = true;
            this.fsyLowRadioBtn.CheckedChanged += new System.EventHandler(this.fsyState_CheckedChanged);
            // 
            // fsxGrpBox
            // 
            this.fsxGrpBox.Controls.Add(this.fsxHighRadioBtn);
            this.fsxGrpBox.Controls.Add(this.fsxLowRadioBtn);
            this.fsxGrpBox.Location = new System.Drawing.Point(0, 1);
            this.fsxGrpBox.Name = "fsxGrpBox";
            this.fsxGrpBox.Size = new System.Drawing.Size(91, 37);
            this.fsxGrpBox.TabIndex = 33;
            this.fsxGrpBox.TabStop = false;
            this.fsxGrpBox.Text = "FSX";
            // 
            // fsxHighRadioBtn
            // 
            this.fsxHighRadioBtn.AutoSize = true;
            this.fsxHighRadioBtn.Checked = true;
            this.fsxHighRadioBtn.Location = new System.Drawing.Point(45, 15);
            this.fsxHighRadioBtn.Name = "fsxHighRadioBtn";
            this.fsxHighRadioBtn.Size = new System.Drawing.Size(31, 17);
            this.fsxHighRadioBtn.TabIndex = 3;
            this.fsxHighRadioBtn.TabStop = true;
            this.fsxHighRadioBtn.Text = "1";
            this.fsxHighRadioBtn.UseVisualStyleBackColor = true;
            this.fsxHighRadioBtn.CheckedChanged += new System.EventHandler(this.fsxState_CheckedChanged);
            // 
            // fsxLowRadioBtn
            // 
            this.fsxLowRadioBtn.AutoSize = true;
            this.fsxLowRadioBtn.Location = new System.Drawing.Point(8, 15);
            this.fsxLowRadioBtn.Name = "fsxLowRadioBtn";
            this.fsxLowRadioBtn.Size = new System.Drawing.Size(31, 17);
            this.fsxLowRadioBtn.TabIndex = 2;
            this.fsxLowRadioBtn.TabStop = true;
            this.fsxLowRadioBtn.Text = "0";
            this.fsxLowRadioBtn.UseVisualStyleBackColor = true;
            this.fsxLowRadioBtn.CheckedChanged += new System.EventHandler(this.fsxState_CheckedChanged);
            // 
            // bandEnableChkBox
            // 
            this.bandEnableChkBox.AutoSize = true;
            this.bandEnableChkBox.Location = new System.Drawing.Point(11, 0);
            this.bandEnableChkBox.Name = "bandEnableChkBox";
            this.bandEnableChkBox.Size = new System.Drawing.Size(92, 17);
            this.bandEnableChkBox.TabIndex = 17;
            this.bandEnableChkBox.Text = "Band X Setup";
            this.bandEnableChkBox.UseVisualStyleBackColor = true;
            this.bandEnableChkBox.CheckedChanged += new System.EventHandler(this.bandEnableChkBox_CheckedChanged);
            // 
            // DebugBandSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bandGrpBox);
            this.Name = "DebugBandSetup";
            this.Size = new System.Drawing.Size(305, 80);
            this.bandGrpBox.ResumeLayout(false);
            this.bandGrpBox.PerformLayout();
            this.bitsPanel.ResumeLayout(false);
            this.alcGrpBox.ResumeLayout(false);
            this.alcGrpBox.PerformLayout();
            this.fsyGrpBox.ResumeLayout(false);
            this.fsyGrpBox.PerformLayout();
            this.fsxGrpBox.ResumeLayout(false);
            this.fsxGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox bandGrpBox;
        protected System.Windows.Forms.CheckBox bandEnableChkBox;
        private System.Windows.Forms.GroupBox fsxGrpBox;
        private System.Windows.Forms.RadioButton fsxHighRadioBtn;
        private System.Windows.Forms.RadioButton fsxLowRadioBtn;
        private System.Windows.Forms.Panel bitsPanel;
        private System.Windows.Forms.GroupBox alcGrpBox;
        private System.Windows.Forms.RadioButton alcHighRadioBtn;
        private System.Windows.Forms.RadioButton alcLowRadioBtn;
        private System.Windows.Forms.GroupBox fsyGrpBox;
        private System.Windows.Forms.RadioButton fsyHighRadioBtn;
        private System.Windows.Forms.RadioButton fsyLowRadioBtn;
    }
}
