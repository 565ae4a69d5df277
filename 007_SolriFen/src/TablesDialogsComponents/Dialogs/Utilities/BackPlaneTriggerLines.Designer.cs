using System;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    partial class BackPlaneTriggerLines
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
            this.label1 = new System.Windows.Forms.Label();
            this.mainGrpBox = new System.Windows.Forms.GroupBox();
            this.line7 = new System.Windows.Forms.CheckBox();
            this.line6 = new System.Windows.Forms.CheckBox();
            this.line5 = new System.Windows.Forms.CheckBox();
            this.line4 = new System.Windows.Forms.CheckBox();
            this.line3 = new System.Windows.Forms.CheckBox();
            this.line2 = new System.Windows.Forms.CheckBox();
            this.line1 = new System.Windows.Forms.CheckBox();
            this.line0 = new System.Windows.Forms.CheckBox();
            this.deselectAllBtn = new System.Windows.Forms.Button();
            this.selectAllLines = new System.Windows.Forms.Button();
            this.doneBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.mainGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 16);
            this.label1.TabIndex = 0;
            // 
            // mainGrpBox
            // 
            this.mainGrpBox.Controls.Add(this.line7);
            this.mainGrpBox.Controls.Add(this.line6);
            this.mainGrpBox.Controls.Add(this.line5);
            this.mainGrpBox.Controls.Add(this.line4);
            this.mainGrpBox.Controls.Add(this.line3);
            this.mainGrpBox.Controls.Add(this.line2);
            this.mainGrpBox.Controls.Add(this.line1);
            this.mainGrpBox.Controls.Add(this.line0);
            this.mainGrpBox.Controls.Add(this.deselectAllBtn);
            this.mainGrpBox.Controls.Add(this.selectAllLines);
            this.mainGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainGrpBox.Location = new System.Drawing.Point(27, 17);
            this.mainGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.mainGrpBox.Name = "mainGrpBox";
            this.mainGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.mainGrpBox.Size = new System.Drawing.Size(527, 219);
            this.mainGrpBox.TabIndex = 1;
            this.mainGrpBox.TabStop = false;
            this.mainGrpBox.Text = "Select to Enable Line(s)";
            // 
            // line7
            // 
            this.line7.AutoSize = true;
            this.line7.Location = new System.Drawing.Point(262, 98);
            this.line7.Name = "line7";
            this.line7.Size = new System.Drawing.Size(62, 20);
            this.line7.TabIndex = 11;
            this.line7.Text = "Line 7";
            this.line7.UseVisualStyleBackColor = true;
            // 
            // line6
            // 
            this.line6.AutoSize = true;
            this.line6.Location = new System.Drawing.Point(262, 49);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(62, 20);
            this.line6.TabIndex = 10;
            this.line6.Text = "Line 6";
            this.line6.UseVisualStyleBackColor = true;
            // 
            // line5
            // 
            this.line5.AutoSize = true;
            this.line5.Location = new System.Drawing.Point(134, 143);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(62, 20);
            this.line5.TabIndex = 9;
            this.line5.Text = "Line 5";
            this.line5.UseVisualStyleBackColor = true;
            // 
            // line4
            // 
            this.line4.AutoSize = true;
            this.line4.Location = new System.Drawing.Point(134, 98);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(62, 20);
            this.line4.TabIndex = 8;
            this.line4.Text = "Line 4";
            this.line4.UseVisualStyleBackColor = true;
            // 
            // line3
            // 
            this.line3.AutoSize = true;
            this.line3.Location = new System.Drawing.Point(134, 51);
            this.line3.Margin = new System.Windows.Forms.Padding(4);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(62, 20);
            this.line3.TabIndex = 7;
            this.line3.Text = "Line 3";
            this.line3.UseVisualStyleBackColor = true;
            // 
            // line2
            // 
            this.line2.AutoSize = true;
            this.line2.Location = new System.Drawing.Point(15, 143);
            this.line2.Margin = new System.Windows.Forms.Padding(4);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(62, 20);
            this.line2.TabIndex = 6;
            this.line2.Text = "Line 2";
            this.line2.UseVisualStyleBackColor = true;
            // 
            // line1
            // 
            this.line1.AutoSize = true;
            this.line1.Location = new System.Drawing.Point(15, 98);
            this.line1.Margin = new System.Windows.Forms.Padding(4);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(62, 20);
            this.line1.TabIndex = 5;
            this.line1.Text = "Line 1";
            this.line1.UseVisualStyleBackColor = true;
            // 
            // line0
            // 
            this.line0.AutoSize = true;
            this.line0.Location = new System.Drawing.Point(15, 50);
            this.line0.Margin = new System.Windows.Forms.Padding(4);
            this.line0.Name = "line0";
            this.line0.Size = new System.Drawing.Size(62, 20);
            this.line0.TabIndex = 4;
            this.line0.Text = "Line 0";
            this.line0.UseVisualStyleBackColor = true;
            // 
            // deselectAllBtn
            // 
            this.deselectAllBtn.Location = new System.Drawing.Point(372, 114);
            this.deselectAllBtn.Margin = new System.Windows.Forms.Padding(4);
            this.deselectAllBtn.Name = "deselectAllBtn";
            this.deselectAllBtn.Size = new System.Drawing.Size(121, 31);
            this.deselectAllBtn.TabIndex = 3;
            this.deselectAllBtn.Text = "De-Select All";
            this.deselectAllBtn.UseVisualStyleBackColor = true;
            this.deselectAllBtn.Click += new System.EventHandler(this.deselectAllBtn_Click);
            // 
            // selectAllLines
            // 
            this.selectAllLines.Location = new System.Drawing.Point(372, 49);
            this.selectAllLines.Margin = new System.Windows.Forms.Padding(4);
            this.selectAllLines.Name = "selectAllLines";
            this.selectAllLines.Size = new System.Drawing.Size(121, 31);
            this.selectAllLines.TabIndex = 2;
            this.selectAllLines.Text = "Select All";
            this.selectAllLines.UseVisualStyleBackColor = true;
            this.selectAllLines.Click += new System.EventHandler(this.selectAllLines_Click);
            // 
            // doneBtn
            // 
            this.doneBtn.Location = new System.Drawing.Point(183, 255);
            this.doneBtn.Margin = new System.Windows.Forms.Padding(4);
            this.doneBtn.Name = "doneBtn";
            this.doneBtn.Size = new System.Drawing.Size(87, 38);
            this.doneBtn.TabIndex = 2;
            this.doneBtn.Text = "Apply";
            this.doneBtn.UseVisualStyleBackColor = true;
            this.doneBtn.Click += new System.EventHandler(this.doneBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(298, 255);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(87, 38);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // BackPlaneTriggerLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 310);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.doneBtn);
            this.Controls.Add(this.mainGrpBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackPlaneTriggerLines";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backplane Trigger Lines";
            this.mainGrpBox.ResumeLayout(false);
            this.mainGrpBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox mainGrpBox;
        private System.Windows.Forms.Button selectAllLines;
        private System.Windows.Forms.Button deselectAllBtn;
        private System.Windows.Forms.Button doneBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.CheckBox line7;
        private System.Windows.Forms.CheckBox line6;
        private System.Windows.Forms.CheckBox line5;
        private System.Windows.Forms.CheckBox line4;
        private System.Windows.Forms.CheckBox line3;
        private System.Windows.Forms.CheckBox line2;
        private System.Windows.Forms.CheckBox line1;
        private System.Windows.Forms.CheckBox line0;
    }
}
