/*
 * Shows instructions for setting a D-band or G-band power meter's GPIB address and runs that
 * configuration when asked. The caller sets ELVAMeterType before showing the dialog, and each time
 * the dialog becomes visible the title, header and message are rebuilt for that band, replacing
 * the designer texts. Configure passes the chosen meter to the GPIB setup, reports the outcome in
 * a message box and closes only on success; Cancel just closes.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System.Drawing;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;

    /// <summary>
    /// Dialog to configure the D-band power meter
    /// </summary>
    public class ConfigDBndPowerMeterDlg : BaseDialogControl
    {
        private System.Windows.Forms.RichTextBox messageTextBox;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Button configureBtn;
        private System.Windows.Forms.Button cancelBtn;

        /// <summary>
        /// Selects which band the dialog handles; it is read on each show and on each Configure
        /// click, so set it before showing the dialog. Defaults to the D-band meter.
        /// </summary>
        public MTEnum.PowerMeterSel ELVAMeterType = MTEnum.PowerMeterSel.ELVADBndPowerMeter;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the ConfigDBndPowerMeterDlg class.
        /// </summary>
        public ConfigDBndPowerMeterDlg() : base()
        {
            this.InitializeComponent();
        }
    
        /// <summary>
        /// Hook to OnVisibleChanged event.
        /// Used to set Band-dependant texts
        /// </summary>
        /// <param name="e">event arguments</param>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Texts are rebuilt only when the dialog becomes visible, not when it hides.
            if (this.Visible)
            {
                string band = "D";
                // Any value other than the G-band meter shows D-band texts; for example,
                // ELVAGBndPowerMeter gives the title "G-Band Power Meter Configuration".
                if (ELVAMeterType == MTEnum.PowerMeterSel.ELVAGBndPowerMeter)
                    band = "G";

                Text = band + "-Band Power Meter Configuration";
                this.headerLabel.Text = "Do I Need to Configure the " + band + "-Band Power Meter?";
                this.messageTextBox.Text = "If you are not sure what GPIB address your " + band + "-Band power meter is set to,\r\n" +
                                           "you should use this to set the " + band + "-Band power meter to the address set on the \r\n" +
                                           "'" + band + "-Band Power Meter' entry. \r\n" +
                                           "Note: Please ensure that only the " + band + "-Band Power Meter is connected to the \r\n" +
                                           "'Dedicated GPIB' bus of the VNA before selecting 'Configure'.";
            }
        }

        /// <summary>
        /// Hook to the cancel button.  Called whenever the 
        /// cancel button is clicked. 
        /// </summary>
        /// <param name="sender">object that generated the event.</param>
        /// <param name="e">event arguments.</param>
        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            // Closes without contacting the meter.
            this.Close();
        }

        /// <summary>
        /// Hook to the configure button.  Called whenever the 
        /// power meter configure button is clicked. 
        /// </summary>
        /// <param name="sender">object that generated the event.</param>
        /// <param name="e">event arguments.</param>
        private void configureBtn_Click(object sender, System.EventArgs e)
        {
            // Starts as FAIL so the failure message is shown unless the setup call returns
            // SUCCESS.
            MTEnum.QueryStatus configInfo = MTEnum.QueryStatus.FAIL;
            string message = string.Empty;


            // Any value other than the D-band meter configures the G-band meter.
            if (ELVAMeterType == MTEnum.PowerMeterSel.ELVADBndPowerMeter)
                configInfo = SystemControl.GpibSetup.ConfigELVAPowerMeter(MTEnum.PowerMeterSel.ELVADBndPowerMeter);
            else
                configInfo = SystemControl.GpibSetup.ConfigELVAPowerMeter(MTEnum.PowerMeterSel.ELVAGBndPowerMeter);


            if (configInfo == MTEnum.QueryStatus.SUCCESS)
            {
                message = "The power meter has been successfully configured.";
                MessageBox.Show(this, message, "Successfull Configuration",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Closes only on success; after a failure the dialog stays open so the user can
                // check the meter and press Configure again.
                this.Close();
            }
            else
            {
                message = "The configuration of the power meter was unsuccessful. " +
                          "Please ensure that the power meter is turned on and connected correctly";
                MessageBox.Show(this, message, "UnSuccessfull Configuration",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDBndPowerMeterDlg));
            this.messageTextBox = new System.Windows.Forms.RichTextBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.configureBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.configureBtn);
            this.scrollablePanel.Controls.Add(this.headerLabel);
            this.scrollablePanel.Controls.Add(this.messageTextBox);
            this.scrollablePanel.Size = new Size(411, 258);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new Size(411, 258);
            this.toolStripContainer.Size = new Size(411, 258);
            // 
            // messageTextBox
            // 
            this.messageTextBox.BorderStyle = BorderStyle.None;
            this.messageTextBox.Enabled = false;
            this.messageTextBox.Location = new Point(25, 55);
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ReadOnly = true;
            this.messageTextBox.Size = new Size(363, 96);
            this.messageTextBox.TabIndex = 0;
            this.messageTextBox.Text = resources.GetString("messageTextBox.Text");
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new Point(25, 36);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(288, 13);
            this.headerLabel.TabIndex = 1;
            this.headerLabel.Text = "Do I Need to Configure the D-Band Power Meter?";
            // 
            // configureBtn
            // 
            this.configureBtn.Location = new Point(78, 167);
            this.configureBtn.Name = "configureBtn";
            this.configureBtn.Size = new Size(118, 34);
            this.configureBtn.TabIndex = 2;
            this.configureBtn.Text = "Configure";
            this.configureBtn.UseVisualStyleBackColor = true;
            this.configureBtn.Click += new System.EventHandler(this.configureBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new Point(202, 167);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(118, 34);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // ConfigDBndPowerMeterDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(411, 258);
            this.Name = "ConfigDBndPowerMeterDlg";
            this.Text = "D-Band Power Meter Configuration";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
