namespace SolriFen.Options_Framework
{
    partial class InstrumentSettings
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstrumentSettings));
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.lblPasswordText = new System.Windows.Forms.Label();
            this.btnEntryPasswordOK = new System.Windows.Forms.Button();
            this.txtEntryPassword = new System.Windows.Forms.TextBox();
            this.lblEntryPassword = new System.Windows.Forms.Label();
            this.pnlSerialNumber = new System.Windows.Forms.Panel();
            this.combo_ModelNumber = new System.Windows.Forms.ComboBox();
            this.btnApplyModelNumber = new System.Windows.Forms.Button();
            this.lbl_ModelNumber = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.btnApplySerialNumber = new System.Windows.Forms.Button();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.btnChangeOptionsAdminPassword = new System.Windows.Forms.Button();
            this.txtOptionsAdminPassword = new System.Windows.Forms.TextBox();
            this.lblOptionsAdminPassword = new System.Windows.Forms.Label();
            this.btnChangeInstrumentSettinsPassword = new System.Windows.Forms.Button();
            this.txtInstrumentSettingsPassword = new System.Windows.Forms.TextBox();
            this.lblInstrumentSettingsPassword = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblAdvisory = new System.Windows.Forms.Label();
            this.txtLOCalVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPassword.SuspendLayout();
            this.pnlSerialNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.lblPasswordText);
            this.pnlPassword.Controls.Add(this.btnEntryPasswordOK);
            this.pnlPassword.Controls.Add(this.txtEntryPassword);
            this.pnlPassword.Controls.Add(this.lblEntryPassword);
            this.pnlPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPassword.Location = new System.Drawing.Point(4, 12);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.Size = new System.Drawing.Size(491, 162);
            this.pnlPassword.TabIndex = 0;
            // 
            // lblPasswordText
            // 
            this.lblPasswordText.AutoSize = true;
            this.lblPasswordText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPasswordText.Location = new System.Drawing.Point(3, 32);
            this.lblPasswordText.Name = "lblPasswordText";
            this.lblPasswordText.Size = new System.Drawing.Size(409, 48);
            this.lblPasswordText.TabIndex = 22;
            this.lblPasswordText.Text = "Enter the password in the text box below to be able to alter\r\ninstrument settings and press OK when done.\r\n\r\n";
            // 
            // btnEntryPasswordOK
            // 
            this.btnEntryPasswordOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEntryPasswordOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEntryPasswordOK.Location = new System.Drawing.Point(318, 109);
            this.btnEntryPasswordOK.Name = "btnEntryPasswordOK";
            this.btnEntryPasswordOK.Size = new System.Drawing.Size(109, 34);
            this.btnEntryPasswordOK.TabIndex = 21;
            this.btnEntryPasswordOK.Text = "OK";
            this.btnEntryPasswordOK.UseVisualStyleBackColor = true;
            this.btnEntryPasswordOK.Click += new System.EventHandler(this.btnEntryPasswordOK_Click);
            // 
            // txtEntryPassword
            // 
            this.txtEntryPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryPassword.Location = new System.Drawing.Point(114, 115);
            this.txtEntryPassword.Name = "txtEntryPassword";
            this.txtEntryPassword.PasswordChar = '*';
            this.txtEntryPassword.Size = new System.Drawing.Size(184, 22);
            this.txtEntryPassword.TabIndex = 20;
            this.txtEntryPassword.UseSystemPasswordChar = true;
            this.txtEntryPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEntryPassword_KeyUp);
            // 
            // lblEntryPassword
            // 
            this.lblEntryPassword.AutoSize = true;
            this.lblEntryPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntryPassword.Location = new System.Drawing.Point(9, 115);
            this.lblEntryPassword.Name = "lblEntryPassword";
            this.lblEntryPassword.Size = new System.Drawing.Size(76, 16);
            this.lblEntryPassword.TabIndex = 19;
            this.lblEntryPassword.Text = "Password";
            // 
            // pnlSerialNumber
            // 
            this.pnlSerialNumber.Controls.Add(this.txtLOCalVersion);
            this.pnlSerialNumber.Controls.Add(this.label1);
            this.pnlSerialNumber.Controls.Add(this.combo_ModelNumber);
            this.pnlSerialNumber.Controls.Add(this.btnApplyModelNumber);
            this.pnlSerialNumber.Controls.Add(this.lbl_ModelNumber);
            this.pnlSerialNumber.Controls.Add(this.txtSerialNumber);
            this.pnlSerialNumber.Controls.Add(this.btnApplySerialNumber);
            this.pnlSerialNumber.Controls.Add(this.lblSerialNumber);
            this.pnlSerialNumber.Controls.Add(this.btnChangeOptionsAdminPassword);
            this.pnlSerialNumber.Controls.Add(this.txtOptionsAdminPassword);
            this.pnlSerialNumber.Controls.Add(this.lblOptionsAdminPassword);
            this.pnlSerialNumber.Controls.Add(this.btnChangeInstrumentSettinsPassword);
            this.pnlSerialNumber.Controls.Add(this.txtInstrumentSettingsPassword);
            this.pnlSerialNumber.Controls.Add(this.lblInstrumentSettingsPassword);
            this.pnlSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSerialNumber.Location = new System.Drawing.Point(4, 25);
            this.pnlSerialNumber.Name = "pnlSerialNumber";
            this.pnlSerialNumber.Size = new System.Drawing.Size(589, 251);
            this.pnlSerialNumber.TabIndex = 1;
            // 
            // combo_ModelNumber
            // 
            this.combo_ModelNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_ModelNumber.FormattingEnabled = true;
            this.combo_ModelNumber.Items.AddRange(new object[] {
            "MS4642A",
            "MS4644A",
            "MS4645A",
            "MS4647A",
            "DEFAULT"});
            this.combo_ModelNumber.Location = new System.Drawing.Point(263, 69);
            this.combo_ModelNumber.Name = "combo_ModelNumber";
            this.combo_ModelNumber.Size = new System.Drawing.Size(184, 24);
            this.combo_ModelNumber.TabIndex = 27;
            // 
            // btnApplyModelNumber
            // 
            this.btnApplyModelNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyModelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyModelNumber.Location = new System.Drawing.Point(467, 63);
            this.btnApplyModelNumber.Name = "btnApplyModelNumber";
            this.btnApplyModelNumber.Size = new System.Drawing.Size(109, 34);
            this.btnApplyModelNumber.TabIndex = 26;
            this.btnApplyModelNumber.Text = "Apply";
            this.btnApplyModelNumber.UseVisualStyleBackColor = true;
            this.btnApplyModelNumber.Click += new System.EventHandler(this.btnApplyModelNumber_Click);
            // 
            // lbl_ModelNumber
            // 
            this.lbl_ModelNumber.AutoSize = true;
            this.lbl_ModelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ModelNumber.Location = new System.Drawing.Point(9, 69);
            this.lbl_ModelNumber.Name = "lbl_ModelNumber";
            this.lbl_ModelNumber.Size = new System.Drawing.Size(97, 16);
            this.lbl_ModelNumber.TabIndex = 25;
            this.lbl_ModelNumber.Text = "Model Number";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNumber.Location = new System.Drawing.Point(263, 27);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(184, 22);
            this.txtSerialNumber.TabIndex = 24;
            this.txtSerialNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerialNumber_KeyUp);
            // 
            // btnApplySerialNumber
            // 
            this.btnApplySerialNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplySerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplySerialNumber.Location = new System.Drawing.Point(467, 21);
            this.btnApplySerialNumber.Name = "btnApplySerialNumber";
            this.btnApplySerialNumber.Size = new System.Drawing.Size(109, 34);
            this.btnApplySerialNumber.TabIndex = 23;
            this.btnApplySerialNumber.Text = "Apply";
            this.btnApplySerialNumber.UseVisualStyleBackColor = true;
            this.btnApplySerialNumber.Click += new System.EventHandler(this.HandleButtonClickEvents);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.Location = new System.Drawing.Point(9, 27);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(94, 16);
            this.lblSerialNumber.TabIndex = 22;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // btnChangeOptionsAdminPassword
            // 
            this.btnChangeOptionsAdminPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeOptionsAdminPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeOptionsAdminPassword.Location = new System.Drawing.Point(467, 106);
            this.btnChangeOptionsAdminPassword.Name = "btnChangeOptionsAdminPassword";
            this.btnChangeOptionsAdminPassword.Size = new System.Drawing.Size(109, 34);
            this.btnChangeOptionsAdminPassword.TabIndex = 21;
            this.btnChangeOptionsAdminPassword.Text = "Change";
            this.btnChangeOptionsAdminPassword.UseVisualStyleBackColor = true;
            this.btnChangeOptionsAdminPassword.Click += new System.EventHandler(this.HandleButtonClickEvents);
            // 
            // txtOptionsAdminPassword
            // 
            this.txtOptionsAdminPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOptionsAdminPassword.Location = new System.Drawing.Point(263, 112);
            this.txtOptionsAdminPassword.Name = "txtOptionsAdminPassword";
            this.txtOptionsAdminPassword.Size = new System.Drawing.Size(184, 22);
            this.txtOptionsAdminPassword.TabIndex = 20;
            this.txtOptionsAdminPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOptionsAdminPassword_KeyUp);
            // 
            // lblOptionsAdminPassword
            // 
            this.lblOptionsAdminPassword.AutoSize = true;
            this.lblOptionsAdminPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionsAdminPassword.Location = new System.Drawing.Point(9, 112);
            this.lblOptionsAdminPassword.Name = "lblOptionsAdminPassword";
            this.lblOptionsAdminPassword.Size = new System.Drawing.Size(158, 16);
            this.lblOptionsAdminPassword.TabIndex = 19;
            this.lblOptionsAdminPassword.Text = "Options Admin Password";
            // 
            // btnChangeInstrumentSettinsPassword
            // 
            this.btnChangeInstrumentSettinsPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeInstrumentSettinsPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeInstrumentSettinsPassword.Location = new System.Drawing.Point(467, 149);
            this.btnChangeInstrumentSettinsPassword.Name = "btnChangeInstrumentSettinsPassword";
            this.btnChangeInstrumentSettinsPassword.Size = new System.Drawing.Size(109, 34);
            this.btnChangeInstrumentSettinsPassword.TabIndex = 18;
            this.btnChangeInstrumentSettinsPassword.Text = "Change";
            this.btnChangeInstrumentSettinsPassword.UseVisualStyleBackColor = true;
            this.btnChangeInstrumentSettinsPassword.Click += new System.EventHandler(this.HandleButtonClickEvents);
            // 
            // txtInstrumentSettingsPassword
            // 
            this.txtInstrumentSettingsPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInstrumentSettingsPassword.Location = new System.Drawing.Point(263, 155);
            this.txtInstrumentSettingsPassword.Name = "txtInstrumentSettingsPassword";
            this.txtInstrumentSettingsPassword.Size = new System.Drawing.Size(184, 22);
            this.txtInstrumentSettingsPassword.TabIndex = 17;
            this.txtInstrumentSettingsPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtInstrumentSettingsPassword_KeyUp);
            // 
            // lblInstrumentSettingsPassword
            // 
            this.lblInstrumentSettingsPassword.AutoSize = true;
            this.lblInstrumentSettingsPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrumentSettingsPassword.Location = new System.Drawing.Point(9, 155);
            this.lblInstrumentSettingsPassword.Name = "lblInstrumentSettingsPassword";
            this.lblInstrumentSettingsPassword.Size = new System.Drawing.Size(182, 16);
            this.lblInstrumentSettingsPassword.TabIndex = 16;
            this.lblInstrumentSettingsPassword.Text = "Instrument Settings Password";
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(471, 328);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(109, 34);
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblAdvisory
            // 
            this.lblAdvisory.AutoSize = true;
            this.lblAdvisory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvisory.ForeColor = System.Drawing.Color.Red;
            this.lblAdvisory.Location = new System.Drawing.Point(13, 191);
            this.lblAdvisory.Name = "lblAdvisory";
            this.lblAdvisory.Size = new System.Drawing.Size(0, 16);
            this.lblAdvisory.TabIndex = 26;
            // 
            // txtLOCalVersion
            // 
            this.txtLOCalVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOCalVersion.Location = new System.Drawing.Point(263, 202);
            this.txtLOCalVersion.Name = "txtLOCalVersion";
            this.txtLOCalVersion.Size = new System.Drawing.Size(184, 22);
            this.txtLOCalVersion.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 202);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "LOCal Version";
            // 
            // InstrumentSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 374);
            this.Controls.Add(this.lblAdvisory);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlSerialNumber);
            this.Controls.Add(this.pnlPassword);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstrumentSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instrument Settings";
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.pnlSerialNumber.ResumeLayout(false);
            this.pnlSerialNumber.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlPassword;
        private System.Windows.Forms.Label lblPasswordText;
        private System.Windows.Forms.Button btnEntryPasswordOK;
        private System.Windows.Forms.TextBox txtEntryPassword;
        private System.Windows.Forms.Label lblEntryPassword;
        private System.Windows.Forms.Panel pnlSerialNumber;
        private System.Windows.Forms.Button btnApplySerialNumber;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Button btnChangeOptionsAdminPassword;
        private System.Windows.Forms.TextBox txtOptionsAdminPassword;
        private System.Windows.Forms.Label lblOptionsAdminPassword;
        private System.Windows.Forms.Button btnChangeInstrumentSettinsPassword;
        private System.Windows.Forms.TextBox txtInstrumentSettingsPassword;
        private System.Windows.Forms.Label lblInstrumentSettingsPassword;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAdvisory;
        private System.Windows.Forms.Button btnApplyModelNumber;
        private System.Windows.Forms.Label lbl_ModelNumber;
        private System.Windows.Forms.ComboBox combo_ModelNumber;
        private System.Windows.Forms.TextBox txtLOCalVersion;
        private System.Windows.Forms.Label label1;
    }
}
