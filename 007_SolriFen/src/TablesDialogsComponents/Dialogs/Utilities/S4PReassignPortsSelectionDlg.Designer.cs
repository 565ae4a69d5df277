namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    partial class S4PReassignPortsSelectionDlg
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
            this.applyBtn = new System.Windows.Forms.Button();
            this.oldPortsLO = new System.Windows.Forms.Label();
            this.newPortsLO = new System.Windows.Forms.Label();
            this.port1GrpBox = new System.Windows.Forms.GroupBox();
            this.port1Btn = new System.Windows.Forms.Button();
            this.port1LO = new System.Windows.Forms.Label();
            this.port2GrpBox = new System.Windows.Forms.GroupBox();
            this.port2Btn = new System.Windows.Forms.Button();
            this.port2LO = new System.Windows.Forms.Label();
            this.port3GrpBox = new System.Windows.Forms.GroupBox();
            this.port3Btn = new System.Windows.Forms.Button();
            this.port3LO = new System.Windows.Forms.Label();
            this.port4GrpBox = new System.Windows.Forms.GroupBox();
            this.port4Btn = new System.Windows.Forms.Button();
            this.port4LO = new System.Windows.Forms.Label();
            this.NoteLO = new System.Windows.Forms.Label();
            this.port1GrpBox.SuspendLayout();
            this.port2GrpBox.SuspendLayout();
            this.port3GrpBox.SuspendLayout();
            this.port4GrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyBtn
            // 
            this.applyBtn.Location = new System.Drawing.Point(140, 329);
            this.applyBtn.Margin = new System.Windows.Forms.Padding(4);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(149, 32);
            this.applyBtn.TabIndex = 0;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // oldPortsLO
            // 
            this.oldPortsLO.AutoSize = true;
            this.oldPortsLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oldPortsLO.Location = new System.Drawing.Point(63, 64);
            this.oldPortsLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oldPortsLO.Name = "oldPortsLO";
            this.oldPortsLO.Size = new System.Drawing.Size(123, 20);
            this.oldPortsLO.TabIndex = 1;
            this.oldPortsLO.Text = "Current Ports";
            // 
            // newPortsLO
            // 
            this.newPortsLO.AutoSize = true;
            this.newPortsLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newPortsLO.Location = new System.Drawing.Point(240, 64);
            this.newPortsLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.newPortsLO.Name = "newPortsLO";
            this.newPortsLO.Size = new System.Drawing.Size(165, 20);
            this.newPortsLO.TabIndex = 2;
            this.newPortsLO.Text = "Reassign To Ports";
            // 
            // port1GrpBox
            // 
            this.port1GrpBox.Controls.Add(this.port1Btn);
            this.port1GrpBox.Controls.Add(this.port1LO);
            this.port1GrpBox.Location = new System.Drawing.Point(63, 94);
            this.port1GrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.port1GrpBox.Name = "port1GrpBox";
            this.port1GrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.port1GrpBox.Size = new System.Drawing.Size(312, 49);
            this.port1GrpBox.TabIndex = 3;
            this.port1GrpBox.TabStop = false;
            // 
            // port1Btn
            // 
            this.port1Btn.BackColor = System.Drawing.Color.Yellow;
            this.port1Btn.Location = new System.Drawing.Point(201, 10);
            this.port1Btn.Margin = new System.Windows.Forms.Padding(4);
            this.port1Btn.Name = "port1Btn";
            this.port1Btn.Size = new System.Drawing.Size(103, 33);
            this.port1Btn.TabIndex = 1;
            this.port1Btn.Text = "Port 1";
            this.port1Btn.UseVisualStyleBackColor = false;
            this.port1Btn.Click += new System.EventHandler(this.port1Btn_Click);
            // 
            // port1LO
            // 
            this.port1LO.AutoSize = true;
            this.port1LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port1LO.Location = new System.Drawing.Point(28, 16);
            this.port1LO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.port1LO.Name = "port1LO";
            this.port1LO.Size = new System.Drawing.Size(153, 20);
            this.port1LO.TabIndex = 0;
            this.port1LO.Text = "Port 1             ---->";
            // 
            // port2GrpBox
            // 
            this.port2GrpBox.Controls.Add(this.port2Btn);
            this.port2GrpBox.Controls.Add(this.port2LO);
            this.port2GrpBox.Location = new System.Drawing.Point(63, 144);
            this.port2GrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.port2GrpBox.Name = "port2GrpBox";
            this.port2GrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.port2GrpBox.Size = new System.Drawing.Size(312, 49);
            this.port2GrpBox.TabIndex = 4;
            this.port2GrpBox.TabStop = false;
            // 
            // port2Btn
            // 
            this.port2Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.port2Btn.Location = new System.Drawing.Point(201, 10);
            this.port2Btn.Margin = new System.Windows.Forms.Padding(4);
            this.port2Btn.Name = "port2Btn";
            this.port2Btn.Size = new System.Drawing.Size(103, 33);
            this.port2Btn.TabIndex = 1;
            this.port2Btn.Text = "Port 2";
            this.port2Btn.UseVisualStyleBackColor = false;
            this.port2Btn.Click += new System.EventHandler(this.port2Btn_Click);
            // 
            // port2LO
            // 
            this.port2LO.AutoSize = true;
            this.port2LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port2LO.Location = new System.Drawing.Point(28, 16);
            this.port2LO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.port2LO.Name = "port2LO";
            this.port2LO.Size = new System.Drawing.Size(153, 20);
            this.port2LO.TabIndex = 0;
            this.port2LO.Text = "Port 2             ---->";
            // 
            // port3GrpBox
            // 
            this.port3GrpBox.Controls.Add(this.port3Btn);
            this.port3GrpBox.Controls.Add(this.port3LO);
            this.port3GrpBox.Location = new System.Drawing.Point(63, 201);
            this.port3GrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.port3GrpBox.Name = "port3GrpBox";
            this.port3GrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.port3GrpBox.Size = new System.Drawing.Size(312, 49);
            this.port3GrpBox.TabIndex = 5;
            this.port3GrpBox.TabStop = false;
            // 
            // port3Btn
            // 
            this.port3Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.port3Btn.Location = new System.Drawing.Point(201, 10);
            this.port3Btn.Margin = new System.Windows.Forms.Padding(4);
            this.port3Btn.Name = "port3Btn";
            this.port3Btn.Size = new System.Drawing.Size(103, 33);
            this.port3Btn.TabIndex = 1;
            this.port3Btn.Text = "Port 3";
            this.port3Btn.UseVisualStyleBackColor = false;
            this.port3Btn.Click += new System.EventHandler(this.port3Btn_Click);
            // 
            // port3LO
            // 
            this.port3LO.AutoSize = true;
            this.port3LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port3LO.Location = new System.Drawing.Point(28, 16);
            this.port3LO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.port3LO.Name = "port3LO";
            this.port3LO.Size = new System.Drawing.Size(153, 20);
            this.port3LO.TabIndex = 0;
            this.port3LO.Text = "Port 3             ---->";
            // 
            // port4GrpBox
            // 
            this.port4GrpBox.Controls.Add(this.port4Btn);
            this.port4GrpBox.Controls.Add(this.port4LO);
            this.port4GrpBox.Location = new System.Drawing.Point(63, 257);
            this.port4GrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.port4GrpBox.Name = "port4GrpBox";
            this.port4GrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.port4GrpBox.Size = new System.Drawing.Size(312, 49);
            this.port4GrpBox.TabIndex = 6;
            this.port4GrpBox.TabStop = false;
            // 
            // port4Btn
            // 
            this.port4Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.port4Btn.Location = new System.Drawing.Point(201, 10);
            this.port4Btn.Margin = new System.Windows.Forms.Padding(4);
            this.port4Btn.Name = "port4Btn";
            this.port4Btn.Size = new System.Drawing.Size(103, 33);
            this.port4Btn.TabIndex = 1;
            this.port4Btn.Text = "Port 4";
            this.port4Btn.UseVisualStyleBackColor = false;
            this.port4Btn.Click += new System.EventHandler(this.port4Btn_Click);
            // 
            // port4LO
            // 
            this.port4LO.AutoSize = true;
            this.port4LO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port4LO.Location = new System.Drawing.Point(28, 16);
            this.port4LO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.port4LO.Name = "port4LO";
            this.port4LO.Size = new System.Drawing.Size(153, 20);
            this.port4LO.TabIndex = 0;
            this.port4LO.Text = "Port 4             ---->";
            // 
            // NoteLO
            // 
            this.NoteLO.AutoSize = true;
            this.NoteLO.ForeColor = System.Drawing.Color.Blue;
            this.NoteLO.Location = new System.Drawing.Point(17, 16);
            this.NoteLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NoteLO.Name = "NoteLO";
            this.NoteLO.Size = new System.Drawing.Size(338, 17);
            this.NoteLO.TabIndex = 7;
            this.NoteLO.Text = "Select the port ordering to be used for the .s4p save";
            // 
            // S4PReassignPortsSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 372);
            this.Controls.Add(this.NoteLO);
            this.Controls.Add(this.port4GrpBox);
            this.Controls.Add(this.port3GrpBox);
            this.Controls.Add(this.port2GrpBox);
            this.Controls.Add(this.port1GrpBox);
            this.Controls.Add(this.newPortsLO);
            this.Controls.Add(this.oldPortsLO);
            this.Controls.Add(this.applyBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S4PReassignPortsSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "S4P Port Reassignments";
            this.TopMost = true;
            this.port1GrpBox.ResumeLayout(false);
            this.port1GrpBox.PerformLayout();
            this.port2GrpBox.ResumeLayout(false);
            this.port2GrpBox.PerformLayout();
            this.port3GrpBox.ResumeLayout(false);
            this.port3GrpBox.PerformLayout();
            this.port4GrpBox.ResumeLayout(false);
            this.port4GrpBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button applyBtn;
        private System.Windows.Forms.Label oldPortsLO;
        private System.Windows.Forms.Label newPortsLO;
        private System.Windows.Forms.GroupBox port1GrpBox;
        private System.Windows.Forms.Button port1Btn;
        private System.Windows.Forms.Label port1LO;
        private System.Windows.Forms.GroupBox port2GrpBox;
        private System.Windows.Forms.Button port2Btn;
        private System.Windows.Forms.Label port2LO;
        private System.Windows.Forms.GroupBox port3GrpBox;
        private System.Windows.Forms.Button port3Btn;
        private System.Windows.Forms.Label port3LO;
        private System.Windows.Forms.GroupBox port4GrpBox;
        private System.Windows.Forms.Button port4Btn;
        private System.Windows.Forms.Label port4LO;
        private System.Windows.Forms.Label NoteLO;
    }
}
