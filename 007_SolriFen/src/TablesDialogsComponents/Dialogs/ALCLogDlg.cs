/*
 * Shows the text of an ALC calibration failure log file in a read-only multiline box with a Close
 * button. The constructor works out which log file applies from the frequency option, the
 * max-power flag and the port, then loads it. ReloadLog can be called again later to show the
 * file's current contents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ALCLogDlg : Form
    {
        private TextBox textBox1;
        private Button closeButton;
        private AC_MiddleTierPublic.MTEnum.FreqEnum _freqOption = AC_MiddleTierPublic.MTEnum.FreqEnum.Freq_Bad;
        private string _log = string.Empty;
        private bool _maxPower = false;
        private string _portNumLogExtension = string.Empty;
        private System.ComponentModel.IContainer components = null;
        
        public ALCLogDlg(AC_MiddleTierPublic.MTEnum.FreqEnum freqOption, bool maxPower, AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            _freqOption = freqOption;
            _maxPower = maxPower;
            // Only the MakTestFixture logs use this suffix. It is the port enum's name plus
            // ".txt", so a port value named X gives a file name ending in "_X.txt".
            _portNumLogExtension = port.ToString() + ".txt";
            // The controls must exist before ReloadLog writes into textBox1, so this order
            // matters.
            InitializeComponent();
            ReloadLog();
        }

        /// <summary>
        /// Picks the log path and stores it in _log. MakTestFixture chooses between the per-port
        /// max-power log and the per-port tethered ALC failure log. Every other frequency option,
        /// the default included, shares one calibration failure log.
        /// </summary>
        private string GetLog()
        {
            switch (_freqOption)
            {
                case AC_MiddleTierPublic.MTEnum.FreqEnum.MakTestFixture :
                    if (_maxPower)
                    {
                        _log = @"C:\RendalorVNA\Temp\MaxPowerTestFailures_" + _portNumLogExtension;
                    }
                    else
                    {
                        _log = @"C:\RendalorVNA\Temp\TetheredALCCalFailures_" + _portNumLogExtension; 
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.FreqEnum.Frequency_515:
                case AC_MiddleTierPublic.MTEnum.FreqEnum.Frequency_1:
                case AC_MiddleTierPublic.MTEnum.FreqEnum.Frequency_25:
                     _log = @"C:\RendalorVNA\Temp\ALCCalibrationFailureLog.txt";
                    break;
                default :
                    _log = @"C:\RendalorVNA\Temp\ALCCalibrationFailureLog.txt";
                    break;
            }

            return _log;
        }

        public void ReloadLog()
        {

            // A missing file shows a message instead of the log. Any exception from the check or
            // the read leaves the box's previous text unchanged.
            try
            {
                if (System.IO.File.Exists(GetLog()))
                {
                    textBox1.Text = System.IO.File.ReadAllText(GetLog());
                }
                else
                {
                    textBox1.Text = "Could not read file";
                }
            }
            catch (Exception)
            {
                
            }            
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 35);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(481, 266);
            this.textBox1.TabIndex = 0;
            this.textBox1.ReadOnly = true;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(418, 307);
            this.closeButton.Name = "button1";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = " Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(closeButton_Click);

            // 
            // ALCLogDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 342);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.textBox1);
            this.Name = "ALCLogDlg";
            this.Text = "ALC Calibration Log";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
