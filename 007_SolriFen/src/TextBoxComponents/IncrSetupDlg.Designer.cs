using SolriFen.MenuComponents;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TextBoxComponents
{
    partial class IncrSetupDlg
    {
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.GroupBox largeIncrGroupBox;
        private NumericUpDown largeIncrement;
        private RepeatSpinButton largeSpinBtn;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncrSetupDlg));
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.largeIncrGroupBox = new System.Windows.Forms.GroupBox();
            this.largeSpinBtn = new RepeatSpinButton();
            this.largeIncrement = new NumericUpDown();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.largeIncrGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeIncrement)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.CancelBtn);
            this.scrollablePanel.Controls.Add(this.OKBtn);
            this.scrollablePanel.Controls.Add(this.largeIncrGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(264, 132);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(264, 132);
            this.toolStripContainer.Size = new System.Drawing.Size(264, 132);
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(39, 95);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "Apply";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(149, 95);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // largeIncrGroupBox
            // 
            this.largeIncrGroupBox.Controls.Add(this.largeSpinBtn);
            this.largeIncrGroupBox.Controls.Add(this.largeIncrement);
            this.largeIncrGroupBox.Location = new System.Drawing.Point(22, 10);
            this.largeIncrGroupBox.Name = "largeIncrGroupBox";
            this.largeIncrGroupBox.Size = new System.Drawing.Size(215, 79);
            this.largeIncrGroupBox.TabIndex = 3;
            this.largeIncrGroupBox.TabStop = false;
            this.largeIncrGroupBox.Text = "Increment Step";
            // 
            // largeSpinBtn
            // 
            this.largeSpinBtn.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.largeSpinBtn.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.largeSpinBtn.Location = new System.Drawing.Point(116, 33);
            this.largeSpinBtn.Margin = new System.Windows.Forms.Padding(1);
            this.largeSpinBtn.Name = "largeSpinBtn";
            this.largeSpinBtn.Size = new System.Drawing.Size(90, 25);
            this.largeSpinBtn.TabIndex = 5;
            this.largeSpinBtn.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.largeSpinBtn.SpinBtnClicked += new RepeatSpinButton.ButtonClickedHandler(this.largeSpinBtn_SpinBtnClicked);
            // 
            // largeIncrement
            // 
            this.largeIncrement.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.largeIncrement.IncrementMode = GUIEnum.IncrementMode.mtExactValue;
            this.largeIncrement.IncrementValueUnits = Terminator.TerminatorPrefix.TP_Exa;
            this.largeIncrement.KeyboardFilter = null;
            this.largeIncrement.Location = new System.Drawing.Point(11, 35);
            this.largeIncrement.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.largeIncrement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.largeIncrement.Name = "largeIncrement";
            this.largeIncrement.ParamLabel = null;
            this.largeIncrement.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.largeIncrement.Size = new System.Drawing.Size(122, 20);
            this.largeIncrement.TabIndex = 2;
            this.largeIncrement.TerminatorPrefix = Terminator.TerminatorPrefix.TP_NONE;
            this.largeIncrement.TMType = Terminator.TerminatorType.TM_NONE;
            this.largeIncrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.largeIncrement.Leave += new System.EventHandler(this.largeIncrement_Leave);
            // 
            // IncrSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 132);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IncrSetupDlg";
            this.Text = "Increment Setup Dialog";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.largeIncrGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.largeIncrement)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
