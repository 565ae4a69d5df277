/*
 * Keeps a running log of temperature events raised by SystemControl. In simulation mode it also
 * lets the user type a temperature that is written back to SystemControl. The event subscription
 * follows visibility: OnVisibleChanged subscribes when the form is shown and unsubscribes when it
 * is hidden, but only while Channels is non-null. Closing by the user is cancelled and the Close
 * button only hides the form, so the same instance and its log are kept for reuse.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TempMonitorDlg : BaseDialogControl
    {
        private Button closeButton;
        private SaveFileDialog saveFileDialog1;
        private TextBox txtTemperatureLog;
        private TextBox txtSimTemperature;
        private Label lblSetTemperature;
        private Button btnSetSimTemp;
        /// <summary>
        /// The log is trimmed once it holds more than twice this many lines, back down to this
        /// many.
        /// </summary>
        private int MAXLINE = 100;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TempMonitorDlg()
        {
            InitializeComponent();
        }

        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                SystemControl.TemperatureEvent += OnTemperatureEvent;
                ActiveControl = txtSimTemperature;
            }
            else
            {
                SystemControl.TemperatureEvent -= OnTemperatureEvent;
            }
        }
        private void OnTemperatureEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float, byte, float> e)
        {
            if (txtTemperatureLog.Lines.Length > MAXLINE * 2)
            {
                txtTemperatureLog.Select(0, txtTemperatureLog.GetFirstCharIndexFromLine(txtTemperatureLog.Lines.Length - MAXLINE));
                txtTemperatureLog.SelectedText = "";
            }

            // Each entry shows the clock time, Arg1 with one decimal in °C, Arg2 as two-digit
            // uppercase hex (10 becomes "0A") and Arg3.
            txtTemperatureLog.AppendText(string.Format("{0}\t {1:0.0}°C\tfan:0x{2}\tthd:{3}{4}",
                DateTime.Now.ToString("HH:mm:ss"),
                e.Arg1,
                e.Arg2.ToString("X").PadLeft(2, '0'),
                e.Arg3,
                Environment.NewLine));
        }

        private void TempMonitorDlg_Load(object sender, EventArgs e)
        {
            if (!SystemControl.IsSimulationMode)
            {
                txtSimTemperature.Visible = false;
                lblSetTemperature.Visible = false;
                btnSetSimTemp.Visible = false;
                // Without the entry row, the log moves up from y 45 to 17 and grows from 229 to
                // 257 pixels tall, so its bottom edge stays at 274, just above the Close button.
                txtTemperatureLog.Location = new Point(19, 17);
                txtTemperatureLog.Size = new Size(285, 257);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Until Channels is set, showing or hiding the form neither subscribes nor
            // unsubscribes.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void btnSetSimTemp_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty or non-numeric text raises FormatException. Values out of float range fall
                // to the general handler, which logs the exception message instead.
                float temp = Convert.ToSingle(txtSimTemperature.Text);
                SystemControl.SimulatedTemperature = temp;
                // Selecting the accepted text lets the next value typed replace it.
                txtSimTemperature.SelectAll();
            }
            catch (FormatException)
            {
                txtTemperatureLog.AppendText(string.Format("Please enter a number.{0}", Environment.NewLine));
            }
            catch (Exception ex)
            {
                txtTemperatureLog.AppendText(string.Format("{0}{1}", ex.Message, Environment.NewLine));
            }
        }

        private void txtSimTemperature_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Enter runs the same parse-and-set path as clicking the button.
                    btnSetSimTemp.PerformClick();
                    break;
                default:
                    break;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    // Only a close started by the user is cancelled; other close reasons, such as
                    // application exit, still proceed.
                    e.Cancel = true;
                    break;
                default:
                    break;
            }
            base.OnFormClosing(e);
        }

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
            this.closeButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.txtTemperatureLog = new System.Windows.Forms.TextBox();
            this.txtSimTemperature = new System.Windows.Forms.TextBox();
            this.lblSetTemperature = new System.Windows.Forms.Label();
            this.btnSetSimTemp = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.btnSetSimTemp);
            this.scrollablePanel.Controls.Add(this.lblSetTemperature);
            this.scrollablePanel.Controls.Add(this.txtSimTemperature);
            this.scrollablePanel.Controls.Add(this.txtTemperatureLog);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Size = new System.Drawing.Size(327, 313);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(327, 313);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(327, 338);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(226, 280);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(78, 22);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // txtTemperatureLog
            // 
            this.txtTemperatureLog.AcceptsReturn = true;
            this.txtTemperatureLog.Location = new System.Drawing.Point(19, 45);
            this.txtTemperatureLog.Multiline = true;
            this.txtTemperatureLog.Name = "txtTemperatureLog";
            this.txtTemperatureLog.ReadOnly = true;
            this.txtTemperatureLog.Size = new System.Drawing.Size(285, 229);
            this.txtTemperatureLog.TabIndex = 32;
            // 
            // txtSimTemperature
            // 
            this.txtSimTemperature.Location = new System.Drawing.Point(89, 18);
            this.txtSimTemperature.MaxLength = 5;
            this.txtSimTemperature.Name = "txtSimTemperature";
            this.txtSimTemperature.Size = new System.Drawing.Size(131, 20);
            this.txtSimTemperature.TabIndex = 33;
            this.txtSimTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSimTemperature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSimTemperature_KeyDown);
            // 
            // lblSetTemperature
            // 
            this.lblSetTemperature.AutoSize = true;
            this.lblSetTemperature.Location = new System.Drawing.Point(16, 22);
            this.lblSetTemperature.Name = "lblSetTemperature";
            this.lblSetTemperature.Size = new System.Drawing.Size(67, 13);
            this.lblSetTemperature.TabIndex = 34;
            this.lblSetTemperature.Text = "Temperature";
            // 
            // btnSetSimTemp
            // 
            this.btnSetSimTemp.Location = new System.Drawing.Point(226, 16);
            this.btnSetSimTemp.Name = "btnSetSimTemp";
            this.btnSetSimTemp.Size = new System.Drawing.Size(75, 23);
            this.btnSetSimTemp.TabIndex = 35;
            this.btnSetSimTemp.Text = "Set Temperature";
            this.btnSetSimTemp.UseVisualStyleBackColor = true;
            this.btnSetSimTemp.Click += new System.EventHandler(this.btnSetSimTemp_Click);
            // 
            // TempMonitorDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(327, 338);
            this.ControlBox = false;
            this.Name = "TempMonitorDlg";
            this.Text = "Temperature Monitor";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TempMonitorDlg_Load);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
