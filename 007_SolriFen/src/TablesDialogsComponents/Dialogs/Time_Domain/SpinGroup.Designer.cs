namespace SolriFen.TablesDialogsComponents.Dialogs.Time_Domain
{
    partial class SpinGroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.unitPanel = new System.Windows.Forms.Panel();
            this.unitToolStrip = new System.Windows.Forms.ToolStrip();
            this.repeatSpinButton = new SolriFen.TextBoxComponents.RepeatSpinButton();
            this.numericUpDown = new SolriFen.TextBoxComponents.NumericUpDown();
            this.unitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // unitPanel
            // 
            this.unitPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unitPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.unitPanel.BackColor = System.Drawing.Color.Transparent;
            this.unitPanel.Controls.Add(this.unitToolStrip);
            this.unitPanel.Location = new System.Drawing.Point(161, 0);
            this.unitPanel.Margin = new System.Windows.Forms.Padding(0);
            this.unitPanel.Name = "unitPanel";
            this.unitPanel.Size = new System.Drawing.Size(156, 28);
            this.unitPanel.TabIndex = 7;
            // 
            // unitToolStrip
            // 
            this.unitToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.unitToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.unitToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.unitToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.unitToolStrip.Location = new System.Drawing.Point(0, 1);
            this.unitToolStrip.Name = "unitToolStrip";
            this.unitToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.unitToolStrip.Size = new System.Drawing.Size(102, 25);
            this.unitToolStrip.Stretch = true;
            this.unitToolStrip.TabIndex = 0;
            // 
            // repeatSpinButton
            // 
            this.repeatSpinButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatSpinButton.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.repeatSpinButton.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.repeatSpinButton.Location = new System.Drawing.Point(78, 0);
            this.repeatSpinButton.Margin = new System.Windows.Forms.Padding(1);
            this.repeatSpinButton.Name = "repeatSpinButton";
            this.repeatSpinButton.Size = new System.Drawing.Size(85, 28);
            this.repeatSpinButton.TabIndex = 6;
            this.repeatSpinButton.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.repeatSpinButton.SpinBtnClicked += new SolriFen.TextBoxComponents.RepeatSpinButton.ButtonClickedHandler(this.repeatSpinButton_SpinBtnClicked);
            // 
            // numericUpDown
            // 
            this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.IncrementMode = GUIEnum.IncrementMode.mtExactValue;
            this.numericUpDown.IncrementValueUnits = default(AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix);
            this.numericUpDown.KeyboardFilter = null;
            this.numericUpDown.Location = new System.Drawing.Point(0, 4);
            this.numericUpDown.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            65536});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            -2147418112});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.ParamLabel = null;
            this.numericUpDown.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Size = new System.Drawing.Size(110, 20);
            this.numericUpDown.TabIndex = 5;
            this.numericUpDown.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MTTMxx;
            this.numericUpDown.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.numericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown.Leave += new System.EventHandler(this.numericUpDown_Leave);
            this.numericUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
            this.numericUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_KeyDown);
            // 
            // SpinGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.unitPanel);
            this.Controls.Add(this.repeatSpinButton);
            this.Controls.Add(this.numericUpDown);
            this.Name = "SpinGroup";
            this.Size = new System.Drawing.Size(320, 28);
            this.SizeChanged += new System.EventHandler(this.SpinGroup_SizeChanged);
            this.unitPanel.ResumeLayout(false);
            this.unitPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ToolStrip unitToolStrip;
        public System.Windows.Forms.Panel unitPanel;
        public SolriFen.TextBoxComponents.NumericUpDown numericUpDown;
        public SolriFen.TextBoxComponents.RepeatSpinButton repeatSpinButton;
    }
}
