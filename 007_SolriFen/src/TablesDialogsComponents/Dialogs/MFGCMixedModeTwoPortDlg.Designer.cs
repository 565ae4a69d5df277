using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using MTEnum = AC_MiddleTierPublic.MTEnum;

    partial class MFGCMixedModeTwoPortDlg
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

        private GroupBox SelectPortPairGrpBox;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio PortPair12Sel;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio PortPair21Sel;
        private GroupBox ResponseSelGroupBox;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio SCCSel;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio SDDSel;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio SDCSel;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio SCDSel;
        private Button configBtn;
        private Button cancelBtn;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ResponseSelGroupBox = new System.Windows.Forms.GroupBox();
            this.SCCSel = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.SDDSel = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.SDCSel = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.SCDSel = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.SelectPortPairGrpBox = new System.Windows.Forms.GroupBox();
            this.PortPair12Sel = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.PortPair21Sel = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.configBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.ResponseSelGroupBox.SuspendLayout();
            this.SelectPortPairGrpBox.SuspendLayout();
            this.SuspendLayout();
            //
            // scrollablePanel
            //
            this.scrollablePanel.Controls.Add(this.configBtn);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.SelectPortPairGrpBox);
            this.scrollablePanel.Controls.Add(this.ResponseSelGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(502, 259);
            //
            // toolStripContainer
            //
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(502, 259);
            this.toolStripContainer.Size = new System.Drawing.Size(502, 259);
            //
            // ResponseSelGroupBox
            //
            this.ResponseSelGroupBox.Controls.Add(this.SCCSel);
            this.ResponseSelGroupBox.Controls.Add(this.SDDSel);
            this.ResponseSelGroupBox.Controls.Add(this.SDCSel);
            this.ResponseSelGroupBox.Controls.Add(this.SCDSel);
            this.ResponseSelGroupBox.Location = new System.Drawing.Point(10, 18);
            this.ResponseSelGroupBox.Name = "ResponseSelGroupBox";
            this.ResponseSelGroupBox.Size = new System.Drawing.Size(255, 172);
            this.ResponseSelGroupBox.TabIndex = 0;
            this.ResponseSelGroupBox.TabStop = false;
            this.ResponseSelGroupBox.Text = "Select Response";
            //
            // SCCSel
            //
            this.SCCSel.AutoSize = true;
            this.SCCSel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.SCCSel.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.SCCSel.BorderColor = System.Drawing.Color.Blue;
            this.SCCSel.FillRect = false;
            this.SCCSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCCSel.Location = new System.Drawing.Point(134, 92);
            this.SCCSel.Name = "SCCSel";
            this.SCCSel.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.SCCSel.Size = new System.Drawing.Size(102, 50);
            this.SCCSel.TabIndex = 37;
            this.SCCSel.TabStop = true;
            this.SCCSel.Text = "SCC";
            this.SCCSel.UseVisualStyleBackColor = false;
            //
            // SDDSel
            //
            this.SDDSel.AutoSize = true;
            this.SDDSel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.SDDSel.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.SDDSel.BorderColor = System.Drawing.Color.Blue;
            this.SDDSel.FillRect = false;
            this.SDDSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SDDSel.Location = new System.Drawing.Point(15, 19);
            this.SDDSel.Name = "SDDSel";
            this.SDDSel.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.SDDSel.Size = new System.Drawing.Size(104, 50);
            this.SDDSel.TabIndex = 36;
            this.SDDSel.TabStop = true;
            this.SDDSel.Text = "SDD";
            this.SDDSel.UseVisualStyleBackColor = false;
            //
            // SDCSel
            //
            this.SDCSel.AutoSize = true;
            this.SDCSel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.SDCSel.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.SDCSel.BorderColor = System.Drawing.Color.Blue;
            this.SDCSel.FillRect = false;
            this.SDCSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SDCSel.Location = new System.Drawing.Point(134, 19);
            this.SDCSel.Name = "SDCSel";
            this.SDCSel.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.SDCSel.Size = new System.Drawing.Size(103, 50);
            this.SDCSel.TabIndex = 35;
            this.SDCSel.TabStop = true;
            this.SDCSel.Text = "SDC";
            this.SDCSel.UseVisualStyleBackColor = false;
            //
            // SCDSel
            //
            this.SCDSel.AutoSize = true;
            this.SCDSel.BackColor = System.Drawing.Color.Yellow;
            this.SCDSel.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.SCDSel.BorderColor = System.Drawing.Color.Blue;
            this.SCDSel.FillRect = false;
            this.SCDSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCDSel.Location = new System.Drawing.Point(16, 92);
            this.SCDSel.Name = "SCDSel";
            this.SCDSel.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.SCDSel.Size = new System.Drawing.Size(103, 50);
            this.SCDSel.TabIndex = 34;
            this.SCDSel.TabStop = true;
            this.SCDSel.Text = "SCD";
            this.SCDSel.UseVisualStyleBackColor = false;
            //
            // SelectPortPairGrpBox
            //
            this.SelectPortPairGrpBox.Controls.Add(this.PortPair12Sel);
            this.SelectPortPairGrpBox.Controls.Add(this.PortPair21Sel);
            this.SelectPortPairGrpBox.Location = new System.Drawing.Point(286, 18);
            this.SelectPortPairGrpBox.Name = "SelectPortPairGrpBox";
            this.SelectPortPairGrpBox.Size = new System.Drawing.Size(199, 172);
            this.SelectPortPairGrpBox.TabIndex = 1;
            this.SelectPortPairGrpBox.TabStop = false;
            this.SelectPortPairGrpBox.Text = "Select Port Pair";
            //
            // PortPair12Sel
            //
            this.PortPair12Sel.AutoSize = true;
            this.PortPair12Sel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PortPair12Sel.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.PortPair12Sel.BorderColor = System.Drawing.Color.Blue;
            this.PortPair12Sel.FillRect = false;
            this.PortPair12Sel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortPair12Sel.Location = new System.Drawing.Point(15, 19);
            this.PortPair12Sel.Name = "PortPair12Sel";
            this.PortPair12Sel.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.PortPair12Sel.Size = new System.Drawing.Size(170, 50);
            this.PortPair12Sel.TabIndex = 36;
            this.PortPair12Sel.TabStop = true;
            this.PortPair12Sel.Text = "Port Pair  (1:2)";
            this.PortPair12Sel.UseVisualStyleBackColor = false;
            //
            // PortPair21Sel
            //
            this.PortPair21Sel.AutoSize = true;
            this.PortPair21Sel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PortPair21Sel.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.PortPair21Sel.BorderColor = System.Drawing.Color.Blue;
            this.PortPair21Sel.FillRect = false;
            this.PortPair21Sel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortPair21Sel.Location = new System.Drawing.Point(16, 92);
            this.PortPair21Sel.Name = "PortPair21Sel";
            this.PortPair21Sel.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.PortPair21Sel.Size = new System.Drawing.Size(170, 50);
            this.PortPair21Sel.TabIndex = 34;
            this.PortPair21Sel.TabStop = true;
            this.PortPair21Sel.Text = "Port Pair  (2:1)";
            this.PortPair21Sel.UseVisualStyleBackColor = false;
            //
            // configBtn
            //
            this.configBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.configBtn.Location = new System.Drawing.Point(150, 210);
            this.configBtn.Name = "configBtn";
            this.configBtn.Size = new System.Drawing.Size(91, 35);
            this.configBtn.TabIndex = 20;
            this.configBtn.Text = "OK";
            this.configBtn.UseVisualStyleBackColor = true;
            this.configBtn.Click += new System.EventHandler(this.configBtn_Click);
            //
            // cancelBtn
            //
            this.cancelBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cancelBtn.Location = new System.Drawing.Point(266, 210);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(91, 35);
            this.cancelBtn.TabIndex = 21;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            //
            // MFGCMixedModeTwoPortDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 259);
            this.Name = "MFGCMixedModeTwoPortDlg";
            this.Text = "Compression Param Mixed Mode";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResponseSelGroupBox.ResumeLayout(false);
            this.ResponseSelGroupBox.PerformLayout();
            this.SelectPortPairGrpBox.ResumeLayout(false);
            this.SelectPortPairGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
