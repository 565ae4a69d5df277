/*
 * A dialog for configuring an external multiport test set and, when the system reports that test
 * set as on, viewing its model, revision and frequency range. Each visibility change re-reads
 * SystemControl.Configuration.IsExternalPortsTestSetOn to show or hide the info button. The
 * Configure button calls ConfigExtTestSet with a starting address and reports the outcome in a
 * message box. The info button reads ExtTestSetInfo and formats both frequency limits through
 * GetFreqString, which converts them to the current display unit. InitializeComponent builds the
 * controls and places them in the scrollable panel inherited from BaseDialogControl.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;
    
    using System.Windows.Forms;
    using System.Globalization;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    
    public class ConfigMultiportTestSetDlg : BaseDialogControl
    {
        #region Methods
        
        #region Constructors
        
        public ConfigMultiportTestSetDlg()
        {
            InitializeComponent();
        }
        
        #endregion
        
        #region Event handlers

        /// <summary>
        /// Handles the click event for the cancel button.
        /// </summary>
        /// <param name="sender">object that initiated the event</param>
        /// <param name="e">event args</param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
            return;
        }

        /// <summary>
        /// This method is called to determine if the external ports test set is on/off.
        /// If it is on, then some buttons are usefull to be displayed so the user will
        /// be able to get some info/config the test set
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Runs on both show and hide, so the info button's visibility is taken from
            // configuration every time; the check ignores whether the dialog itself became visible
            // or hidden.
            base.OnVisibleChanged(e);

            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                this.displayTestSetInfo.Visible = true;
            else
                this.displayTestSetInfo.Visible = false;

            return;
        }

        /// <summary>
        /// Handles the click event for the configure button.
        /// </summary>
        /// <param name="sender">object that initiated the event</param>
        /// <param name="e">event args</param>
        private void configureBtn_Click(object sender, EventArgs e)
        {
            // addr starts at 16 and is passed by ref, so ConfigExtTestSet can change it; the
            // success message prints the value held after the call.
            int addr = 16;
            MTEnum.QueryStatus retVal = SystemControl.Configuration.ConfigExtTestSet(ref addr);

            string msgStr = "";
            // Any status other than QueryStatus.OK takes the failure branch, and the message shows
            // no detail from retVal.
            if (retVal == MTEnum.QueryStatus.OK)
            {
                msgStr = "Configuration of the multiport test set was successfull." + Environment.NewLine +
                         "The address used to configure the multiport test set is " +
                         addr.ToString() + "." + Environment.NewLine +
                         "Please recycle the power to both the test set and the VNA, for the changes to take effect.";

                MessageBox.Show(this, msgStr, "Successfull Configuration",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                msgStr = "Configuration of the multiport test set was unsuccessfull. " +
                         "Please ensure that the test set is on and properly connected and try again.";

                MessageBox.Show(this, msgStr, "UnSuccessfull Configuration",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return;
        }

        /// <summary>
        /// Get the frequency value nicely set in a string.
        /// </summary>
        /// <param name="val">freqeuncy value</param>
        /// <param name="tmType">type of the value</param>
        /// <param name="code">prefix of the converted value</param>
        /// <returns>freqeuncy value in a string</returns>
        private string GetFreqString(double val, Terminator.TerminatorType tmType,
                                     out Terminator.TerminatorPrefix code)
        {
            string retStr;
            // The value is scaled into the current display unit, and the chosen prefix comes back
            // through code so the caller can build the matching unit label.
            double numBER = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);

            // When frequencies are to be blanked, a fixed placeholder is returned whatever val is.
            if (!SystemControl.IsBlankFrequency)
            {
                retStr = numBER.ToString();
                // Only numbers whose default string contains a point are reformatted; whole
                // numbers keep their plain ToString output without group separators.
                if (retStr.Contains("."))
                {
                    NumberFormatInfo myNumFormat = new NumberFormatInfo();
                    // The decimal count depends on the prefix returned by the conversion; a new
                    // NumberFormatInfo uses invariant separators, and the "N" format also inserts
                    // group separators.
                    myNumFormat.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);

                    retStr = numBER.ToString("N", myNumFormat);
                    // Trailing zeros are stripped, then a bare trailing point is removed; for
                    // example 12.0001 with 2 decimals gives "12.00", then "12.", then "12".
                    if (retStr.Contains("."))
                        retStr = retStr.TrimEnd('0');

                    if (retStr.EndsWith("."))
                        retStr = retStr.Trim('.');
                }
            }
            else
            {
                retStr = "XXXXXX";
            }

            return retStr;
        }

        /// <summary>
        /// Handles the click event for the display test set info button.
        /// Button pops up a messagebox with some info about the multiport test set that
        /// is use. It would be usefull incase the user has some problems or needs some 
        /// more info to help troubleshoot a problem.
        /// </summary>
        /// <param name="sender">object that initiated the event</param>
        /// <param name="e">event args</param>
        private void displayTestSetInfo_Click(object sender, EventArgs e)
        {
            string msgStr = "";
            string rev = "Rev ID    : ";
            string mp = "Model #   : ";
            string low = "Min. Freq : ";
            string high = "Max. Freq : ";

            // The message lists model, then revision, then minimum and maximum frequency, each
            // prefixed by a fixed-width label.
            IExtTestSetInfo inInfo = SystemControl.Configuration.ExtTestSetInfo;

            rev += inInfo.RevId + Environment.NewLine;
            mp += inInfo.MPName + Environment.NewLine;

            Terminator.TerminatorPrefix code;
            String tmpStr = GetFreqString(inInfo.LowFreq,
                                         Terminator.TerminatorType.Frequency,
                                         out code);
            // The unit text is built from the prefix code returned by this conversion plus the
            // frequency unit text, so number and unit stay consistent; code is overwritten by the
            // second call for the high value.
            tmpStr += " " + Terminator.TerminatorPrefixString[(int)code] +
                      Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.Frequency];

            low += tmpStr + Environment.NewLine;

            tmpStr = GetFreqString(inInfo.HighFreq,
                                   Terminator.TerminatorType.Frequency,
                                   out code);
            tmpStr += " " + Terminator.TerminatorPrefixString[(int)code] +
                      Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.Frequency];

            high += tmpStr + Environment.NewLine;

            // Model is placed before revision even though the revision line is built first.
            msgStr = mp + rev + low + high;

            MessageBox.Show(this, msgStr, "Multiport Test Set Info",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

            return;
        }

        #endregion Event handlers
        
        #region Non-Public Methods
        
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
        
        /// <summary>
        /// Creates the controls, adds them to the inherited scrollable panel, sizes the panel and
        /// container to the 539 by 359 client area, and wires the three button Click handlers;
        /// layout is suspended during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigMultiportTestSetDlg));
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.configureBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.displayTestSetInfo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            this.scrollablePanel.Controls.Add(this.label1);
            this.scrollablePanel.Controls.Add(this.displayTestSetInfo);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.configureBtn);
            this.scrollablePanel.Controls.Add(this.instrTxtBox);
            this.scrollablePanel.Size = new System.Drawing.Size(539, 359);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(539, 359);
            this.toolStripContainer.Size = new System.Drawing.Size(539, 359);
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.Control;
            this.instrTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instrTxtBox.Location = new System.Drawing.Point(23, 65);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(491, 225);
            this.instrTxtBox.TabIndex = 2;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            this.configureBtn.Location = new System.Drawing.Point(148, 318);
            this.configureBtn.Name = "configureBtn";
            this.configureBtn.Size = new System.Drawing.Size(118, 34);
            this.configureBtn.TabIndex = 4;
            this.configureBtn.Text = "Configure";
            this.configureBtn.UseVisualStyleBackColor = true;
            this.configureBtn.Click += new System.EventHandler(this.configureBtn_Click);
            this.cancelBtn.Location = new System.Drawing.Point(272, 318);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(118, 34);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            this.displayTestSetInfo.Location = new System.Drawing.Point(23, 12);
            this.displayTestSetInfo.Name = "displayTestSetInfo";
            this.displayTestSetInfo.Size = new System.Drawing.Size(118, 34);
            this.displayTestSetInfo.TabIndex = 6;
            this.displayTestSetInfo.Text = "Display Test Set Info";
            this.displayTestSetInfo.UseVisualStyleBackColor = true;
            this.displayTestSetInfo.Click += new System.EventHandler(this.displayTestSetInfo_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Do I Need to Configure the Test Set?";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(539, 359);
            this.Name = "ConfigMultiportTestSetDlg";
            this.Text = "Multiport Test Set Configuration";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        #region Private data
        #region Private members
        
        /// <summary>
        /// Read-only, borderless box whose text is loaded from the resource key "instrTxtBox.Text".
        /// </summary>
        private System.Windows.Forms.RichTextBox instrTxtBox;
        
        private System.Windows.Forms.Button cancelBtn;
        
        private System.Windows.Forms.Button configureBtn;
        
        /// <summary>
        /// Shown or hidden by OnVisibleChanged, depending on whether the external test set is on.
        /// </summary>
        private System.Windows.Forms.Button displayTestSetInfo;
        private System.Windows.Forms.Label label1;
        
        /// <summary>
        /// Stays null unless something adds to it; Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion
    }
}
