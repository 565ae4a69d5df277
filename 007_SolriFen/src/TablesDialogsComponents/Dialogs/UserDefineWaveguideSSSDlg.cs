/*
 * Edits one SSST waveguide calibration kit entry held by the middle tier, picked by
 * SSSTWaveguideId. When events are subscribed, the form loads the kit's cutoff frequency, three
 * short offset lengths, dielectric and label into its boxes, showing hertz as GHz and metres as
 * millimetres. On OK, the label is checked for duplicates and blanks only if it was edited; the
 * numbers are then converted back, written to the kit, and the dialog closes with OK. Each of the
 * three picture boxes opens a conversion sub-dialog and copies its millimetre result into the
 * matching offset box.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using SolriFen.TablesDialogsComponents;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class UserDefineWaveguideSSSDlg : BaseCalKitDialogControl
    {
        #region Member variables

        /// <summary>
        /// Index used by every read and write of the kit collection; it must be set before
        /// SubscribeEvents(true), because loading the form indexes the collection with it.
        /// </summary>
        public CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId;      
    
        // The following 2 variables are used to store the 'old' and 'new' 
        // values of the Waveguide label entry before and after Apply is hit.
        // Used to check for a duplicate.
        string oldLabel;
        string newLabel;

        private TablesDialogsComponents.Dialog_Items.NumericTextBox short1OffsetLengthPE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox short2OffsetLengthPE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox short3OffsetLengthPE;
        
        private Label dielectricLabel;
        private Label cutoffFrequencyLabel;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox dielectricPE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox cutoffFreqPE;
        #endregion

        #region Constructors
        public UserDefineWaveguideSSSDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region Member properties
        /// <summary>
        /// Fetched from the middle tier on each access rather than cached, so every assignment
        /// through it changes the shared kit data directly.
        /// </summary>
        private ISSSTWaveGuideKitCollection kitInfo
        {
            get { return MTCalibrator.CalKitAccess.SSSTWaveGuideKits; }
        }

        /// <summary>
        /// Subscribing reloads every field from the kit, so reopening the dialog drops any unsaved
        /// edits; unsubscribing adds nothing beyond the base.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                this.initializeThisForm();
            }
            else
            {
            }
        }
     
        /// <summary>
        /// Method to update the different fields of the form with populated Waveguide kit values
        /// </summary>
       
        protected void initializeThisForm()
        {
            // Stored units are hertz and metres: for example, a cutoff of 2.0E+9 Hz displays as
            // "2", and an offset of 0.002 m displays as "2".
            double cutOffFrequency = kitInfo[SSSTWaveguideId].CutOffFreq;
            double short1OffsetLength = kitInfo[SSSTWaveguideId].Short1OffsetLength;
            double short2OffsetLength = kitInfo[SSSTWaveguideId].Short2OffsetLength;
            double short3OffsetLength = kitInfo[SSSTWaveguideId].Short3OffsetLength;

           
            // update the display from middle tier 

            this.cutoffFreqPE.Text = Convert.ToString(cutOffFrequency / 1.0E+9);
            this.short1OffsetLengthPE.Text = Convert.ToString(short1OffsetLength * 1000);
            this.short2OffsetLengthPE.Text = Convert.ToString(short2OffsetLength * 1000);
            this.short3OffsetLengthPE.Text = Convert.ToString(short3OffsetLength * 1000);
            this.dielectricPE.Text = kitInfo[SSSTWaveguideId].Dieletric.ToString();
       
            
            this.kitLabelPE.Text = kitInfo[SSSTWaveguideId].Label;
            // Captured after loading so that Apply can tell whether the user edited the label.
            this.oldLabel = this.kitLabelPE.Text; // Setting the 'old Label to the currently displayed label

        }


        #endregion

        /// <summary>
        /// An unchanged label saves straight away; a changed label saves only if validateLabel
        /// accepts it, otherwise the dialog stays open and nothing is written.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            this.newLabel = this.kitLabelPE.Text; //Get value in kit Label box               
            //Validate label only if the label has been changed
            if (this.oldLabel != this.newLabel)
            {
                this.validateLabel();
            }
            else           
            {           
                this.updateThisForm();                       
            }
           
        }

        /// <summary>
        /// A rejected label leaves the kit untouched. An accepted one is stored, the kit is flagged
        /// InUse, listeners get a ValueChanged event carrying the new label, and the numeric values
        /// are saved last.
        /// </summary>
        private void validateLabel()
        {
            if (!this.IsLabelDuplicated(this.newLabel) && !this.IsLabelBlank(this.newLabel))
            {
                this.kitInfo[SSSTWaveguideId].Label = this.newLabel; //Update with the new label
                this.kitInfo[SSSTWaveguideId].InUse = true; //Mark that the kit is in use.    
                ValueChangedEventArg vcArgs = new ValueChangedEventArg(this.newLabel);
                this.OnValueChanged(vcArgs);
                this.updateThisForm();
            }           
        }
       
        /// <summary>
        /// Method for updating the middle tier with values from the form
        /// </summary>

        private void updateThisForm()
        {
            // Set the field values in the middle tier            
            kitInfo[SSSTWaveguideId].CutOffFreq = this.cutoffFreqPE.Value*1.0E+9;
            // Text boxes hold millimetres and GHz, so values are scaled back before storing: for
            // example, 2 mm becomes 0.002 m, and 2 GHz is multiplied up to 2.0E+9 Hz.
            kitInfo[SSSTWaveguideId].Short1OffsetLength = this.short1OffsetLengthPE.Value / (double)1000;
            kitInfo[SSSTWaveguideId].Short2OffsetLength = this.short2OffsetLengthPE.Value / (double)1000;
            kitInfo[SSSTWaveguideId].Short3OffsetLength = this.short3OffsetLengthPE.Value / (double)1000;
            kitInfo[SSSTWaveguideId].Dieletric = this.dielectricPE.Value;
            
            // The OK result is set before closing so the caller sees that the kit was written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Shared by all three picture boxes; the sender's Name decides which offset box receives
        /// the converted length.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // Navigate to ConvertpsTOmmDialog
            ///////////////////////////////////////////
            #region This code is repeated in each click event that navigates to the child dialog 
            ///////////////////////////////////////////
            this.subDialogName = "ConvertPsToMmDialog"; //Set value of subDialogName to the dialog we want to navigate to
            this.changeDialog_Click(sender, e);
            #endregion

            // Read after changeDialog_Click returns, so the value comes from the sub-dialog stored
            // under subDialogName, which is cast to ConvertpsTOmmDlg.
            string result = Convert.ToString(((ConvertpsTOmmDlg)this.DialogCollections[this.subDialogName]).LengthInMM); //Convert to string

            string psBoxName = ((PictureBox)sender).Name;

            // A sender name that matches no case leaves all offset boxes unchanged.
            switch (psBoxName)
            {
                case "psToMMPictureBox":
                    this.short1OffsetLengthPE.Text = result;
                    break;
                case "psToMMPictureBox2":
                    this.short2OffsetLengthPE.Text = result;
                    break;
                case "psToMMPictureBox3":
                    this.short3OffsetLengthPE.Text = result;
                    break;
            }
               
            
        }

        /// <summary>
        /// Adds nothing to the base handler; the designer wires every numeric box's Leave event
        /// here.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }


        #region InitializeComponent()
        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label kitLabelLabel;
        private System.Windows.Forms.MaskedTextBox kitLabelPE;
        private System.Windows.Forms.Label offsetShort3Label;
        private System.Windows.Forms.Label offsetLengthLabel;
        private System.Windows.Forms.Label offsetShort2Label;
        private System.Windows.Forms.Label offsetShort1Label;
        private System.Windows.Forms.PictureBox psToMMPictureBox3;
        private System.Windows.Forms.PictureBox psToMMPictureBox2;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        private System.ComponentModel.IContainer components = null;
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineWaveguideSSSDlg));
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.kitLabelLabel = new System.Windows.Forms.Label();
            this.kitLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.offsetLengthLabel = new System.Windows.Forms.Label();
            this.short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort2Label = new System.Windows.Forms.Label();
            this.offsetShort1Label = new System.Windows.Forms.Label();
            this.short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.offsetShort3Label = new System.Windows.Forms.Label();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
            this.psToMMPictureBox3 = new System.Windows.Forms.PictureBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox3);
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox2);
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.short3OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.offsetShort3Label);
            this.scrollablePanel.Controls.Add(this.offsetLengthLabel);
            this.scrollablePanel.Controls.Add(this.short2OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.short1OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.offsetShort2Label);
            this.scrollablePanel.Controls.Add(this.offsetShort1Label);
            this.scrollablePanel.Controls.Add(this.kitLabelLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelPE);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(343, 270);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(343, 270);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(343, 295);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(186, 250);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(80, 250);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 7;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.AutoSize = true;
            this.kitLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.kitLabelLabel.Location = new System.Drawing.Point(36, 29);
            this.kitLabelLabel.Name = "kitLabelLabel";
            this.kitLabelLabel.Size = new System.Drawing.Size(106, 13);
            this.kitLabelLabel.TabIndex = 40;
            this.kitLabelLabel.Text = "Waveguide Kit Label";
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new System.Drawing.Point(148, 26);
            this.kitLabelPE.Name = "kitLabelPE";
            this.kitLabelPE.Size = new System.Drawing.Size(152, 20);
            this.kitLabelPE.TabIndex = 1;
            this.kitLabelPE.Text = "User Defined 1";
            this.kitLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // offsetLengthLabel
            // 
            this.offsetLengthLabel.AutoSize = true;
            this.offsetLengthLabel.Location = new System.Drawing.Point(163, 132);
            this.offsetLengthLabel.Name = "offsetLengthLabel";
            this.offsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.offsetLengthLabel.TabIndex = 68;
            this.offsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(166, 176);
            this.short2OffsetLengthPE.Maximum = 10000000000D;
            this.short2OffsetLengthPE.MaxLength = 9;
            this.short2OffsetLengthPE.Minimum = -10000000000D;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short2OffsetLengthPE.TabIndex = 5;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            this.short2OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(166, 148);
            this.short1OffsetLengthPE.Maximum = 10000000000D;
            this.short1OffsetLengthPE.MaxLength = 9;
            this.short1OffsetLengthPE.Minimum = -10000000000D;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short1OffsetLengthPE.TabIndex = 4;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            this.short1OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // offsetShort2Label
            // 
            this.offsetShort2Label.AutoSize = true;
            this.offsetShort2Label.Location = new System.Drawing.Point(77, 179);
            this.offsetShort2Label.Name = "offsetShort2Label";
            this.offsetShort2Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort2Label.TabIndex = 65;
            this.offsetShort2Label.Text = "Offset short 2";
            // 
            // offsetShort1Label
            // 
            this.offsetShort1Label.AutoSize = true;
            this.offsetShort1Label.Location = new System.Drawing.Point(77, 151);
            this.offsetShort1Label.Name = "offsetShort1Label";
            this.offsetShort1Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort1Label.TabIndex = 64;
            this.offsetShort1Label.Text = "Offset short 1";
            // 
            // short3OffsetLengthPE
            // 
            this.short3OffsetLengthPE.AllowSpace = false;
            this.short3OffsetLengthPE.Location = new System.Drawing.Point(166, 206);
            this.short3OffsetLengthPE.Maximum = 10000000000D;
            this.short3OffsetLengthPE.MaxLength = 9;
            this.short3OffsetLengthPE.Minimum = -10000000000D;
            this.short3OffsetLengthPE.Name = "short3OffsetLengthPE";
            this.short3OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short3OffsetLengthPE.TabIndex = 6;
            this.short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3OffsetLengthPE.ZeroNotAllowed = false;
            this.short3OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // offsetShort3Label
            // 
            this.offsetShort3Label.AutoSize = true;
            this.offsetShort3Label.Location = new System.Drawing.Point(77, 206);
            this.offsetShort3Label.Name = "offsetShort3Label";
            this.offsetShort3Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort3Label.TabIndex = 69;
            this.offsetShort3Label.Text = "Offset short 3";
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(77, 95);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 72;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(77, 68);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 71;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.AllowSpace = false;
            this.cutoffFreqPE.Location = new System.Drawing.Point(201, 65);
            this.cutoffFreqPE.Maximum = 10000000000D;
            this.cutoffFreqPE.MaxLength = 9;
            this.cutoffFreqPE.Minimum = 0D;
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(60, 20);
            this.cutoffFreqPE.TabIndex = 2;
            this.cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cutoffFreqPE.ZeroNotAllowed = false;
            this.cutoffFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricPE
            // 
            this.dielectricPE.AllowSpace = false;
            this.dielectricPE.Location = new System.Drawing.Point(135, 92);
            this.dielectricPE.Maximum = 10000000000D;
            this.dielectricPE.MaxLength = 9;
            this.dielectricPE.Minimum = 0D;
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricPE.TabIndex = 3;
            this.dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricPE.ZeroNotAllowed = true;
            this.dielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(265, 147);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
            this.psToMMPictureBox2.Location = new System.Drawing.Point(265, 175);
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox2.TabIndex = 77;
            this.psToMMPictureBox2.TabStop = false;
            this.psToMMPictureBox2.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // psToMMPictureBox3
            // 
            this.psToMMPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox3.Image")));
            this.psToMMPictureBox3.Location = new System.Drawing.Point(265, 206);
            this.psToMMPictureBox3.Name = "psToMMPictureBox3";
            this.psToMMPictureBox3.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox3.TabIndex = 78;
            this.psToMMPictureBox3.TabStop = false;
            this.psToMMPictureBox3.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // UserDefineWaveguideSSSDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(343, 295);
            this.DialogName = "UserDefineWaveguideDlg";
            this.Name = "UserDefineWaveguideSSSDlg";
            this.Text = "User Define Waveguide (SSST)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
