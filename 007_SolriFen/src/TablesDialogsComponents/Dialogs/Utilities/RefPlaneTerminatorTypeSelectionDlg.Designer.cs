using System;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    partial class RefPlaneTerminatorTypeSelectionDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        IReferencePlaneSetup referencePlaneSetup;

        ReferencePlaneTerminatorType terminatorSelected = ReferencePlaneTerminatorType.General;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefPlaneTerminatorTypeSelectionDlg));
            this.OpenBtn = new System.Windows.Forms.Button();
            this.ShortBtn = new System.Windows.Forms.Button();
            this.GeneralBtn = new System.Windows.Forms.Button();
            this.traceSelectGrpBox = new System.Windows.Forms.GroupBox();
            this.TerminatorDescriptionNote = new System.Windows.Forms.Label();
            this.traceSelectGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenBtn
            // 
            this.OpenBtn.BackColor = System.Drawing.Color.Lime;
            this.OpenBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OpenBtn.Location = new System.Drawing.Point(226, 35);
            this.OpenBtn.Name = "OpenBtn";
            this.OpenBtn.Size = new System.Drawing.Size(157, 56);
            this.OpenBtn.TabIndex = 1;
            this.OpenBtn.Text = "Open";
            this.OpenBtn.UseVisualStyleBackColor = false;
            this.OpenBtn.Click += new System.EventHandler(this.terminatorBtn_Click);
            // 
            // ShortBtn
            // 
            this.ShortBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.ShortBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ShortBtn.Location = new System.Drawing.Point(438, 35);
            this.ShortBtn.Name = "ShortBtn";
            this.ShortBtn.Size = new System.Drawing.Size(157, 56);
            this.ShortBtn.TabIndex = 3;
            this.ShortBtn.Text = "Short";
            this.ShortBtn.UseVisualStyleBackColor = false;
            this.ShortBtn.Click += new System.EventHandler(this.terminatorBtn_Click);
            // 
            // GeneralBtn
            // 
            this.GeneralBtn.BackColor = System.Drawing.Color.Yellow;
            this.GeneralBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GeneralBtn.Location = new System.Drawing.Point(27, 35);
            this.GeneralBtn.Name = "GeneralBtn";
            this.GeneralBtn.Size = new System.Drawing.Size(157, 56);
            this.GeneralBtn.TabIndex = 0;
            this.GeneralBtn.Text = "General";
            this.GeneralBtn.UseVisualStyleBackColor = false;
            this.GeneralBtn.Click += new System.EventHandler(this.terminatorBtn_Click);
            // 
            // traceSelectGrpBox
            // 
            this.traceSelectGrpBox.Controls.Add(this.TerminatorDescriptionNote);
            this.traceSelectGrpBox.Controls.Add(this.ShortBtn);
            this.traceSelectGrpBox.Controls.Add(this.GeneralBtn);
            this.traceSelectGrpBox.Controls.Add(this.OpenBtn);
            this.traceSelectGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceSelectGrpBox.Location = new System.Drawing.Point(12, 12);
            this.traceSelectGrpBox.Name = "traceSelectGrpBox";
            this.traceSelectGrpBox.Size = new System.Drawing.Size(631, 185);
            this.traceSelectGrpBox.TabIndex = 0;
            this.traceSelectGrpBox.TabStop = false;
            this.traceSelectGrpBox.Text = "Select Terminator to use in calculations";
            // 
            // TerminatorDescriptionNote
            // 
            this.TerminatorDescriptionNote.AutoSize = true;
            this.TerminatorDescriptionNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.TerminatorDescriptionNote.Location = new System.Drawing.Point(8, 103);
            this.TerminatorDescriptionNote.Name = "TerminatorDescriptionNote";
            this.TerminatorDescriptionNote.Size = new System.Drawing.Size(597, 64);
            this.TerminatorDescriptionNote.TabIndex = 48;
            this.TerminatorDescriptionNote.Text = resources.GetString("TerminatorDescriptionNote.Text");
            // 
            // RefPlaneTerminatorTypeSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 208);
            this.Controls.Add(this.traceSelectGrpBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefPlaneTerminatorTypeSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Terminator Type";
            this.TopMost = true;
            this.traceSelectGrpBox.ResumeLayout(false);
            this.traceSelectGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OpenBtn;
        private System.Windows.Forms.Button ShortBtn;
        private System.Windows.Forms.Button GeneralBtn;
        private System.Windows.Forms.GroupBox traceSelectGrpBox;
        private System.Windows.Forms.Label TerminatorDescriptionNote;

        IReferencePlaneSetup ReferencePlaneSetup
        {
            get { return referencePlaneSetup; }
            set { referencePlaneSetup = value; }
        }

        public ReferencePlaneTerminatorType TerminatorSelected
        {
            get { return terminatorSelected; }
            set { terminatorSelected = value; }
        }


    }
}
