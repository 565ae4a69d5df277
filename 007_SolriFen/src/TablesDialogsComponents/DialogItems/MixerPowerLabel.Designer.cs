namespace SolriFen.TablesDialogsComponents.DialogItems {
    partial class MixerPowerLabel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.PowerLabel = new System.Windows.Forms.Label();
            this.EffectivePwrLabel = new System.Windows.Forms.Label();
            this.PowerGroupBox = new System.Windows.Forms.GroupBox();
            this.PowerWithoutAttenGroupBox = new System.Windows.Forms.GroupBox();
            this.PowerWithoutAttenLabel = new System.Windows.Forms.Label();
            this.EffPwrWithoutAttenLabel = new System.Windows.Forms.Label();
            this.PowerGroupBox.SuspendLayout();
            this.PowerWithoutAttenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PowerLabel
            // 
            this.PowerLabel.AutoSize = true;
            this.PowerLabel.BackColor = System.Drawing.Color.White;
            this.PowerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PowerLabel.Location = new System.Drawing.Point(3, 16);
            this.PowerLabel.MaximumSize = new System.Drawing.Size(195, 0);
            this.PowerLabel.Name = "PowerLabel";
            this.PowerLabel.Size = new System.Drawing.Size(194, 30);
            this.PowerLabel.TabIndex = 20;
            this.PowerLabel.Text = "-10 dBm  to 10 dBm                 ";
            // 
            // EffectivePwrLabel
            // 
            this.EffectivePwrLabel.AutoSize = true;
            this.EffectivePwrLabel.BackColor = System.Drawing.Color.White;
            this.EffectivePwrLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.EffectivePwrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EffectivePwrLabel.Location = new System.Drawing.Point(3, 37);
            this.EffectivePwrLabel.MaximumSize = new System.Drawing.Size(195, 0);
            this.EffectivePwrLabel.Name = "EffectivePwrLabel";
            this.EffectivePwrLabel.Size = new System.Drawing.Size(192, 30);
            this.EffectivePwrLabel.TabIndex = 23;
            this.EffectivePwrLabel.Text = "Eff. Pwr: -10 dBm to -20dBm               ";
            // 
            // PowerGroupBox
            // 
            this.PowerGroupBox.Controls.Add(this.EffectivePwrLabel);
            this.PowerGroupBox.Controls.Add(this.PowerLabel);
            this.PowerGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.PowerGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerGroupBox.Name = "PowerGroupBox";
            this.PowerGroupBox.Size = new System.Drawing.Size(201, 70);
            this.PowerGroupBox.TabIndex = 24;
            this.PowerGroupBox.TabStop = false;
            this.PowerGroupBox.Text = "Power";
            // 
            // PowerWithoutAttenGroupBox
            // 
            this.PowerWithoutAttenGroupBox.Controls.Add(this.EffPwrWithoutAttenLabel);
            this.PowerWithoutAttenGroupBox.Controls.Add(this.PowerWithoutAttenLabel);
            this.PowerWithoutAttenGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PowerWithoutAttenGroupBox.Location = new System.Drawing.Point(0, 71);
            this.PowerWithoutAttenGroupBox.Name = "PowerWithoutAttenGroupBox";
            this.PowerWithoutAttenGroupBox.Size = new System.Drawing.Size(201, 70);
            this.PowerWithoutAttenGroupBox.TabIndex = 48;
            this.PowerWithoutAttenGroupBox.TabStop = false;
            this.PowerWithoutAttenGroupBox.Text = "Power (>54 GHz)";
            // 
            // PowerWithoutAttenLabel
            // 
            this.PowerWithoutAttenLabel.AutoSize = true;
            this.PowerWithoutAttenLabel.BackColor = System.Drawing.Color.White;
            this.PowerWithoutAttenLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PowerWithoutAttenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PowerWithoutAttenLabel.Location = new System.Drawing.Point(3, 16);
            this.PowerWithoutAttenLabel.MaximumSize = new System.Drawing.Size(195, 0);
            this.PowerWithoutAttenLabel.Name = "PowerWithoutAttenLabel";
            this.PowerWithoutAttenLabel.Size = new System.Drawing.Size(194, 30);
            this.PowerWithoutAttenLabel.TabIndex = 41;
            this.PowerWithoutAttenLabel.Text = "-10 dBm  to 10 dBm                 ";
            // 
            // EffPwrWithoutAttenLabel
            // 
            this.EffPwrWithoutAttenLabel.AutoSize = true;
            this.EffPwrWithoutAttenLabel.BackColor = System.Drawing.Color.White;
            this.EffPwrWithoutAttenLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.EffPwrWithoutAttenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EffPwrWithoutAttenLabel.Location = new System.Drawing.Point(3, 37);
            this.EffPwrWithoutAttenLabel.MaximumSize = new System.Drawing.Size(195, 0);
            this.EffPwrWithoutAttenLabel.Name = "EffPwrWithoutAttenLabel";
            this.EffPwrWithoutAttenLabel.Size = new System.Drawing.Size(192, 30);
            this.EffPwrWithoutAttenLabel.TabIndex = 42;
            this.EffPwrWithoutAttenLabel.Text = "Eff. Pwr: -10 dBm to -20 dBm            ";
            // 
            // MixerPowerLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PowerGroupBox);
            this.Controls.Add(this.PowerWithoutAttenGroupBox);
            this.Name = "MixerPowerLabel";
            this.Size = new System.Drawing.Size(201, 141);
            this.PowerGroupBox.ResumeLayout(false);
            this.PowerGroupBox.PerformLayout();
            this.PowerWithoutAttenGroupBox.ResumeLayout(false);
            this.PowerWithoutAttenGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label PowerLabel;
        private System.Windows.Forms.Label EffectivePwrLabel;
        private System.Windows.Forms.GroupBox PowerGroupBox;
        private System.Windows.Forms.GroupBox PowerWithoutAttenGroupBox;
        private System.Windows.Forms.Label EffPwrWithoutAttenLabel;
        private System.Windows.Forms.Label PowerWithoutAttenLabel;
    }
}
