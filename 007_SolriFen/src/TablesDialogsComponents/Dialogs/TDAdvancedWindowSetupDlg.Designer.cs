namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TDAdvancedWindowSetupDlg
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
            this.applySelBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.windowGateShapeGrpBox = new System.Windows.Forms.GroupBox();
            this.windowGateNote = new System.Windows.Forms.RichTextBox();
            this.gammaGrpBox = new System.Windows.Forms.GroupBox();
            this.gammaLO = new System.Windows.Forms.Label();
            this.gammaPE = new System.Windows.Forms.NumericUpDown();
            this.betaGrpBox = new System.Windows.Forms.GroupBox();
            this.betaLO = new System.Windows.Forms.Label();
            this.betaPE = new System.Windows.Forms.NumericUpDown();
            this.dolphChebyshevRadioBtn = new System.Windows.Forms.RadioButton();
            this.kaiserBesselRadioBtn = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.windowGateShapeGrpBox.SuspendLayout();
            this.gammaGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gammaPE)).BeginInit();
            this.betaGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.betaPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.windowGateShapeGrpBox);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.applySelBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(407, 322);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(407, 322);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(407, 347);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // applySelBtn
            // 
            this.applySelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
            this.applySelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.applySelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applySelBtn.Location = new System.Drawing.Point(84, 259);
            this.applySelBtn.Name = "applySelBtn";
            this.applySelBtn.Size = new System.Drawing.Size(99, 34);
            this.applySelBtn.TabIndex = 2;
            this.applySelBtn.Text = "Apply";
            this.applySelBtn.UseVisualStyleBackColor = true;
            this.applySelBtn.Click += new System.EventHandler(this.applySelBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(233, 259);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(87, 34);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 296);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(403, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(107, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // windowGateShapeGrpBox
            // 
            this.windowGateShapeGrpBox.Controls.Add(this.windowGateNote);
            this.windowGateShapeGrpBox.Controls.Add(this.gammaGrpBox);
            this.windowGateShapeGrpBox.Controls.Add(this.betaGrpBox);
            this.windowGateShapeGrpBox.Controls.Add(this.dolphChebyshevRadioBtn);
            this.windowGateShapeGrpBox.Controls.Add(this.kaiserBesselRadioBtn);
            this.windowGateShapeGrpBox.Location = new System.Drawing.Point(21, 21);
            this.windowGateShapeGrpBox.Name = "windowGateShapeGrpBox";
            this.windowGateShapeGrpBox.Size = new System.Drawing.Size(361, 227);
            this.windowGateShapeGrpBox.TabIndex = 1;
            this.windowGateShapeGrpBox.TabStop = false;
            this.windowGateShapeGrpBox.Text = "Advanced Window Shape";
            // 
            // windowGateNote
            // 
            this.windowGateNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.windowGateNote.ForeColor = System.Drawing.Color.Blue;
            this.windowGateNote.Location = new System.Drawing.Point(20, 176);
            this.windowGateNote.Name = "windowGateNote";
            this.windowGateNote.ReadOnly = true;
            this.windowGateNote.Size = new System.Drawing.Size(323, 32);
            this.windowGateNote.TabIndex = 0;
            this.windowGateNote.Text = "Note: If a lower sidelobe window is used, a wider gate must be used and vice vers" +
                "a.";
            // 
            // gammaGrpBox
            // 
            this.gammaGrpBox.Controls.Add(this.gammaLO);
            this.gammaGrpBox.Controls.Add(this.gammaPE);
            this.gammaGrpBox.Location = new System.Drawing.Point(223, 96);
            this.gammaGrpBox.Name = "gammaGrpBox";
            this.gammaGrpBox.Size = new System.Drawing.Size(120, 56);
            this.gammaGrpBox.TabIndex = 8;
            this.gammaGrpBox.TabStop = false;
            this.gammaGrpBox.Text = "Side-Lobe Level (dB)";
            // 
            // gammaLO
            // 
            this.gammaLO.AutoSize = true;
            this.gammaLO.ForeColor = System.Drawing.Color.Blue;
            this.gammaLO.Location = new System.Drawing.Point(6, 38);
            this.gammaLO.Name = "gammaLO";
            this.gammaLO.Size = new System.Drawing.Size(96, 13);
            this.gammaLO.TabIndex = 0;
            this.gammaLO.Text = "( 0<=Level <= 200)";
            // 
            // gammaPE
            // 
            this.gammaPE.DecimalPlaces = 2;
            this.gammaPE.Location = new System.Drawing.Point(6, 15);
            this.gammaPE.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.gammaPE.Name = "gammaPE";
            this.gammaPE.Size = new System.Drawing.Size(92, 20);
            this.gammaPE.TabIndex = 1;
            this.gammaPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // betaGrpBox
            // 
            this.betaGrpBox.Controls.Add(this.betaLO);
            this.betaGrpBox.Controls.Add(this.betaPE);
            this.betaGrpBox.Location = new System.Drawing.Point(20, 96);
            this.betaGrpBox.Name = "betaGrpBox";
            this.betaGrpBox.Size = new System.Drawing.Size(110, 56);
            this.betaGrpBox.TabIndex = 4;
            this.betaGrpBox.TabStop = false;
            this.betaGrpBox.Text = "Kaiser-Bessel Beta ";
            // 
            // betaLO
            // 
            this.betaLO.AutoSize = true;
            this.betaLO.ForeColor = System.Drawing.Color.Blue;
            this.betaLO.Location = new System.Drawing.Point(6, 40);
            this.betaLO.Name = "betaLO";
            this.betaLO.Size = new System.Drawing.Size(75, 13);
            this.betaLO.TabIndex = 0;
            this.betaLO.Text = "(Must be >= 0)";
            // 
            // betaPE
            // 
            this.betaPE.DecimalPlaces = 2;
            this.betaPE.Location = new System.Drawing.Point(6, 15);
            this.betaPE.Maximum = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.betaPE.Name = "betaPE";
            this.betaPE.Size = new System.Drawing.Size(92, 20);
            this.betaPE.TabIndex = 1;
            this.betaPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.betaPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dolphChebyshevRadioBtn
            // 
            this.dolphChebyshevRadioBtn.AutoSize = true;
            this.dolphChebyshevRadioBtn.Location = new System.Drawing.Point(223, 59);
            this.dolphChebyshevRadioBtn.Name = "dolphChebyshevRadioBtn";
            this.dolphChebyshevRadioBtn.Size = new System.Drawing.Size(109, 17);
            this.dolphChebyshevRadioBtn.TabIndex = 7;
            this.dolphChebyshevRadioBtn.TabStop = true;
            this.dolphChebyshevRadioBtn.Text = "Dolph-Chebyshev";
            this.dolphChebyshevRadioBtn.UseVisualStyleBackColor = true;
            this.dolphChebyshevRadioBtn.CheckedChanged += new System.EventHandler(this.shapeSelection_CheckedChanged);
            // 
            // kaiserBesselRadioBtn
            // 
            this.kaiserBesselRadioBtn.AutoSize = true;
            this.kaiserBesselRadioBtn.Location = new System.Drawing.Point(20, 59);
            this.kaiserBesselRadioBtn.Name = "kaiserBesselRadioBtn";
            this.kaiserBesselRadioBtn.Size = new System.Drawing.Size(88, 17);
            this.kaiserBesselRadioBtn.TabIndex = 3;
            this.kaiserBesselRadioBtn.TabStop = true;
            this.kaiserBesselRadioBtn.Text = "Kaiser-Bessel";
            this.kaiserBesselRadioBtn.UseVisualStyleBackColor = true;
            this.kaiserBesselRadioBtn.CheckedChanged += new System.EventHandler(this.shapeSelection_CheckedChanged);
            // 
            // TDAdvancedWindowSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 347);
            this.DialogName = "TDAdvancedWindowSetupDlg";
            this.Name = "TDAdvancedWindowSetupDlg";
            this.ShowIcon = false;
            this.Text = "Advanced Window Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.windowGateShapeGrpBox.ResumeLayout(false);
            this.windowGateShapeGrpBox.PerformLayout();
            this.gammaGrpBox.ResumeLayout(false);
            this.gammaGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gammaPE)).EndInit();
            this.betaGrpBox.ResumeLayout(false);
            this.betaGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.betaPE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button applySelBtn;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.GroupBox windowGateShapeGrpBox;
        private System.Windows.Forms.RadioButton dolphChebyshevRadioBtn;
        private System.Windows.Forms.RadioButton kaiserBesselRadioBtn;
        private System.Windows.Forms.GroupBox betaGrpBox;
        private System.Windows.Forms.NumericUpDown betaPE;
        private System.Windows.Forms.GroupBox gammaGrpBox;
        private System.Windows.Forms.NumericUpDown gammaPE;
        private System.Windows.Forms.Label gammaLO;
        private System.Windows.Forms.Label betaLO;
        private System.Windows.Forms.RichTextBox windowGateNote;
    }
}
