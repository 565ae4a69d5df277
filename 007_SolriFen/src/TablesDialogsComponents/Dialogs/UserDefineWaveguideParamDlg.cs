/*
 * Edits the cutoff frequency, dielectric and label of one user-defined waveguide calibration kit.
 * The inherited CalMethod picks which of three kit collections holds that kit. When the base
 * subscribes events, the form copies the chosen kit's values into its boxes and remembers the
 * label. The OK button writes the edited values back into the same kit entry. A changed label must
 * first pass the duplicate and blank checks, and only then is a ValueChanged event raised with it;
 * an unchanged label is written back without that event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;

using SolriFen.TablesDialogsComponents.Dialog_Items;
using SolriFen.Events;
using SolriFen.Properties;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Tables;

//////////////// Typedef ///////////////////////
using MTPEnum_Generic = AC_MiddleTierPublic.MTEnum;
using MTPEnum_KitAvail = AC_MiddleTierPublic.MTEnum.CalKitAvailability;
using MTPCal_Cst = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class UserDefineWaveguideParamDlg : BaseCalKitDialogControl
   {
        #region public properties

         /// <summary>
         /// Only the id that matches CalMethod is read: SOLX for TOSM and OP_Corrected_TOSM, SSLT
         /// for TSOLT, SSST for TSST. Set it before events are subscribed, because loading reads it
         /// then.
         /// </summary>
         public MTPCal_Cst.SOLXWaveGuideKitId SOLXWaveguideId;
         public MTPCal_Cst.SSLTWaveGuideKitId SSLTWaveguideId;
         public MTPCal_Cst.SSSTWaveGuideKitId SSSTWaveguideId;

        #endregion

        #region private members

        // string that can be edited by this Dialog

        private string oldLabel;
        /// <summary>
        /// oldLabel is the label shown when the form was filled, so OK can tell whether it was
        /// edited. newLabel is read from the box on each OK click and is the label that
        /// updateThisForm stores.
        /// </summary>
        private string newLabel;

        #endregion
        #region private properties

        /// <summary>
        /// Each access goes through MTCalibrator.CalKitAccess, and the kit id indexes the returned
        /// collection.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXWaveGuideKitCollection kitSOLX
        {
            get
            {
                return MTCalibrator.CalKitAccess.SOLXWaveGuideKits;
            }
        }
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTWaveGuideKitCollection kitSSL
        {
            get
            {
                return MTCalibrator.CalKitAccess.SSLTWaveGuideKits;
            }
        }
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTWaveGuideKitCollection kitSSS
        {
            get
            {
                return MTCalibrator.CalKitAccess.SSSTWaveGuideKits;
            }
        }
        #endregion
        #region enum declarations


        #endregion
       #region constructor and destructor
        public UserDefineWaveguideParamDlg() :
            base()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The boxes are refilled every time events are subscribed; unsubscribing adds nothing
            // beyond the base.
            if (subscribe)
            {
                initializeThisForm();
            }
            else
            {
            }
        }

        /// <summary>
        /// Initializes the this form.
        /// </summary>
        protected virtual void initializeThisForm()
        {
            double freq;
            // If CalMethod matches no case, the boxes keep their designer text (label "User
            // Defined 1"), and oldLabel takes that text.
            switch (CalMethod)
            {
                case MTPEnum_Generic.CalMethod.TOSM:
                case MTPEnum_Generic.CalMethod.OP_Corrected_TOSM:
                    freq = kitSOLX[SOLXWaveguideId].CutOffFreq;
                    // Kits store hertz and the box shows GHz, so a stored 10e9 displays as "10".
                    cutoffFreqPE.Text = Convert.ToString(freq / 1e9);
                    dielectricPE.Text = kitSOLX[SOLXWaveguideId].Dieletric.ToString();
                    kitLabelPE.Text = kitSOLX[SOLXWaveguideId].Label;
                    break;
                case MTPEnum_Generic.CalMethod.TSOLT:
                    freq = kitSSL[SSLTWaveguideId].CutOffFreq;
                    cutoffFreqPE.Text = Convert.ToString(freq / 1e9);
                    dielectricPE.Text = kitSSL[SSLTWaveguideId].Dieletric.ToString();
                    kitLabelPE.Text = kitSSL[SSLTWaveguideId].Label;
                    break;
                case MTPEnum_Generic.CalMethod.TSST:
                    freq = kitSSS[SSSTWaveguideId].CutOffFreq;
                    cutoffFreqPE.Text = Convert.ToString(freq / 1e9);
                    dielectricPE.Text = kitSSS[SSSTWaveguideId].Dieletric.ToString();
                    kitLabelPE.Text = kitSSS[SSSTWaveguideId].Label;
                    break;
            }
            oldLabel = kitLabelPE.Text;            
        }


        private void applyButton_Click(object sender, EventArgs e)
        {
            newLabel = kitLabelPE.Text;
            // String != is an ordinal, case-sensitive compare, so a change of case alone counts as
            // an edit and goes through validation.
            if (oldLabel != newLabel)
            {
                validateLabel();
            }
            else
            {
                updateThisForm();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region private methods

        private void validateLabel()
        {
            // If the label is a duplicate or blank, nothing is written and the dialog stays open
            // for another try.
            if (!IsLabelDuplicated(newLabel) && !IsLabelBlank(newLabel))
            {
                updateThisForm();
                ValueChangedEventArg eArgs = new ValueChangedEventArg(newLabel);
                // The kit is already updated when subscribers get the new label.
                OnValueChanged(eArgs);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            
        }

        /// <summary>
        /// Updates this form.
        /// </summary>
        protected virtual void updateThisForm()
        {            
            switch (CalMethod)
            {
                case MTPEnum_Generic.CalMethod.TOSM:
                case MTPEnum_Generic.CalMethod.OP_Corrected_TOSM:
                    // GHz is converted back to hertz, so an entry of 7.5 stores 7.5e9. The box's
                    // Maximum of 1E+10 limits the GHz figure, not the stored one.
                    kitSOLX[SOLXWaveguideId].CutOffFreq = cutoffFreqPE.Value * 1e9;
                    kitSOLX[SOLXWaveguideId].Dieletric = dielectricPE.Value;
                    kitSOLX[SOLXWaveguideId].Label = newLabel;
                    break;
                case MTPEnum_Generic.CalMethod.TSOLT:
                    kitSSL[SSLTWaveguideId].CutOffFreq = cutoffFreqPE.Value * 1e9;
                    kitSSL[SSLTWaveguideId].Dieletric = dielectricPE.Value;
                    kitSSL[SSLTWaveguideId].Label = newLabel;
                    break;
                case MTPEnum_Generic.CalMethod.TSST:
                    kitSSS[SSSTWaveguideId].CutOffFreq = cutoffFreqPE.Value * 1e9;
                    kitSSS[SSSTWaveguideId].Dieletric = dielectricPE.Value;
                    kitSSS[SSSTWaveguideId].Label = newLabel;
                    break;
            }                       
        }
        

        #endregion

        #region event handlers


        /// <summary>
        /// Wired as the Leave handler of both numeric boxes; it adds nothing to the base behaviour.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        } 

        #endregion

        #region Control スタッフ

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
       private System.ComponentModel.IContainer components = null;


        protected System.Windows.Forms.Label dielectricLabel;
        protected System.Windows.Forms.Label cutoffFrequencyLabel;
        protected System.Windows.Forms.Label kitLabelLabel;
        protected System.Windows.Forms.MaskedTextBox kitLabelPE;
        /// <summary>
        /// cancelButton has DialogResult Cancel and no click handler, so it closes the form without
        /// writing to any kit.
        /// </summary>
        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.Button applyButton;
        protected NumericTextBox dielectricPE;
        protected NumericTextBox cutoffFreqPE;

        /// <summary>
        /// The dielectric box rejects zero and the cutoff box allows it. Tab order runs label,
        /// cutoff, dielectric, OK, Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.kitLabelLabel = new System.Windows.Forms.Label();
            this.kitLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelPE);
            this.scrollablePanel.Size = new System.Drawing.Size(344, 182);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(344, 182);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(344, 207);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // dielectricPE
            // 
            this.dielectricPE.AllowSpace = false;
            this.dielectricPE.Location = new System.Drawing.Point(96, 119);
            this.dielectricPE.Maximum = 1E+10;
            this.dielectricPE.MaxLength = 9;
            this.dielectricPE.Minimum = 0;
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricPE.TabIndex = 3;
            this.dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricPE.ZeroNotAllowed = true;
            this.dielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.AllowSpace = false;
            this.cutoffFreqPE.Location = new System.Drawing.Point(162, 75);
            this.cutoffFreqPE.Maximum = 1E+10;
            this.cutoffFreqPE.MaxLength = 9;
            this.cutoffFreqPE.Minimum = 0;
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(60, 20);
            this.cutoffFreqPE.TabIndex = 2;
            this.cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cutoffFreqPE.ZeroNotAllowed = false;
            this.cutoffFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(38, 122);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 105;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(38, 78);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 104;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.AutoSize = true;
            this.kitLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.kitLabelLabel.Location = new System.Drawing.Point(38, 35);
            this.kitLabelLabel.Name = "kitLabelLabel";
            this.kitLabelLabel.Size = new System.Drawing.Size(106, 13);
            this.kitLabelLabel.TabIndex = 103;
            this.kitLabelLabel.Text = "Waveguide Kit Label";
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new System.Drawing.Point(150, 32);
            this.kitLabelPE.Name = "kitLabelPE";
            this.kitLabelPE.Size = new System.Drawing.Size(152, 20);
            this.kitLabelPE.TabIndex = 1;
            this.kitLabelPE.Text = "User Defined 1";
            this.kitLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(186, 163);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(81, 163);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // UserDefineWaveguideParamDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(344, 207);
            this.Name = "UserDefineWaveguideParamDlg";
            this.Text = "User Define Waveguide Params";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

//     Control U stuff end


       
       #endregion

    }
}
