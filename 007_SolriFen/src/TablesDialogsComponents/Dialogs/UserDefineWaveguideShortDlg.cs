/*
 * Lets the user edit the label and one short's offset length of a user-defined waveguide
 * calibration kit. The kit kind comes from CalMethod and the short from ResponseType.
 * initializeThisForm reads the selected kit from the shared MTCalibrator.CalKitAccess collections
 * into the controls, and updateThisForm writes the edited values back to the same entries.
 * ResponseType and the kit ids must be set before initializeThisForm runs. The offset is shown at
 * 1000 times its stored value, so a stored 0.0025 appears as 2.5 under the "(mm)" caption and is
 * divided by 1000 again on update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class UserDefineWaveguideShortDlg : UserDefineWaveguideParamDlg
    {
        #region Fields

        /// <summary>
        /// Selects which short (Short1, Short2 or Short3) is read and written. It is public so the
        /// caller can set it before the form initializes.
        /// </summary>
        public MTEnum.ResponseCalType ResponseType;
        private Label shortOffsetLengthLabel;
        private NumericTextBox shortOffsetLengthPE;
        private Label shortLabel;
        private PictureBox psToMMPictureBox;
        private IContainer components = null;
        #endregion

        #region Constructors

        public UserDefineWaveguideShortDlg()
        {
            // The designer sets MaxLength to 9; the assignment below runs afterwards, so the
            // effective limit is 13 characters.
            InitializeComponent();

            shortOffsetLengthPE.MaxLength = 13;
        }
        #endregion

        #region Private properties

        /// <summary>
        /// Each of these three properties looks up its collection again on every access, so reads
        /// and writes always reach the kit store held by MTCalibrator.
        /// </summary>
        private ISOLXWaveGuideKitCollection kitSOLX
        {
            get { return MTCalibrator.CalKitAccess.SOLXWaveGuideKits; }
        }

        private ISSLTWaveGuideKitCollection kitSSL
        {
            get { return MTCalibrator.CalKitAccess.SSLTWaveGuideKits; }
        }

        private ISSSTWaveGuideKitCollection kitSSS
        {
            get { return MTCalibrator.CalKitAccess.SSSTWaveGuideKits; }
        }
        #endregion

        #region "Dialog Override Methods"
        
        protected override void initializeThisForm()
        {
            base.initializeThisForm();

            double shortOffsetLength = 0;

            // The kit labels are always loaded for the active method. If CalMethod matches none of
            // these cases, the box shows 0 and shortLabel keeps its designer text "Short ".
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLXWaveguide:
                case MTEnum.CalMethod.TunSOLXWaveguide:
                    shortOffsetLength = kitSOLX[SOLXWaveguideId].Short1OffsetLength;
                    kitLabelPE.Text = ((ICalKit)kitSOLX[SOLXWaveguideId]).Label;
                    shortLabel.Text = "Short";
                    this.Text = "User Define Waveguide Short";
                    break;
                case MTEnum.CalMethod.SSLTWaveguide:
                    kitLabelPE.Text = ((ICalKit)kitSSL[SSLTWaveguideId]).Label;
                    this.Text = "User Define Waveguide Offset Short";
                    // The SSLT branch handles only Short1 and Short2. With Short3 or any other
                    // value, the length stays 0 and shortLabel is not renamed.
                    switch (ResponseType)
                    {
                        case MTEnum.ResponseCalType.Short1:
                            shortOffsetLength = kitSSL[SSLTWaveguideId].Short1OffsetLength;
                            shortLabel.Text = "Offset Short1";
                            break;
                        case MTEnum.ResponseCalType.Short2:
                            shortOffsetLength = kitSSL[SSLTWaveguideId].Short2OffsetLength;
                            shortLabel.Text = "Offset Short2";
                            break;
                    }
                    break;
                case MTEnum.CalMethod.SSSTWaveguide:
                    kitLabelPE.Text = ((ICalKit)kitSSS[SSSTWaveguideId]).Label;
                    this.Text = "User Define Waveguide Offset Short";
                    switch (ResponseType)
                    {
                        case MTEnum.ResponseCalType.Short1:
                             shortOffsetLength = kitSSS[SSSTWaveguideId].Short1OffsetLength;
                            shortLabel.Text = "Offset Short1";
                            break;
                        case MTEnum.ResponseCalType.Short2:
                           shortOffsetLength = kitSSS[SSSTWaveguideId].Short2OffsetLength;
                            shortLabel.Text = "Offset Short2";
                            break;
                        case MTEnum.ResponseCalType.Short3:
                            shortOffsetLength = kitSSS[SSSTWaveguideId].Short3OffsetLength;
                            shortLabel.Text = "Offset Short3";
                            break;
                    }
                    break;
            }
            // Converts the stored length to the displayed unit. For example, 0.012 becomes "12".
            // The text uses the current culture's number format.
            shortOffsetLengthPE.Text = Convert.ToString(shortOffsetLength * 1000);
        }

        protected override void updateThisForm()
        {
            base.updateThisForm();

            // Reverses the factor applied in initializeThisForm. For example, an entry of 12 is
            // stored as 0.012.
            double shortOffsetLength = (shortOffsetLengthPE.Value / 1000);

            // The switch writes back only to the kit and short that initializeThisForm read. An
            // unmatched ResponseType updates only the label.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLXWaveguide:
                case MTEnum.CalMethod.TunSOLXWaveguide:
                    kitSOLX[SOLXWaveguideId].Short1OffsetLength = shortOffsetLength;
                    ((ICalKit)kitSOLX[SOLXWaveguideId]).Label = kitLabelPE.Text;
                    break;
                case MTEnum.CalMethod.SSLTWaveguide:
                    ((ICalKit)kitSSL[SSLTWaveguideId]).Label = kitLabelPE.Text;
                    switch (ResponseType)
                    {
                        case MTEnum.ResponseCalType.Short1:
                            kitSSL[SSLTWaveguideId].Short1OffsetLength = shortOffsetLength;
                            break;
                        case MTEnum.ResponseCalType.Short2:
                            kitSSL[SSLTWaveguideId].Short2OffsetLength = shortOffsetLength;
                            break;
                    }
                    break;
                case MTEnum.CalMethod.SSSTWaveguide:

                    ((ICalKit)kitSSS[SSSTWaveguideId]).Label = kitLabelPE.Text;
                    switch (ResponseType)
                    {
                        case MTEnum.ResponseCalType.Short1:
                            kitSSS[SSSTWaveguideId].Short1OffsetLength = shortOffsetLength;
                            break;
                        case MTEnum.ResponseCalType.Short2:
                            kitSSS[SSSTWaveguideId].Short2OffsetLength = shortOffsetLength;
                            break;
                        case MTEnum.ResponseCalType.Short3:
                            kitSSS[SSSTWaveguideId].Short3OffsetLength = shortOffsetLength;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the ps-to-mm converter through the base class's sub-dialog mechanism. After
        /// changeDialog_Click returns, it copies the converter's LengthInMM into the offset box.
        /// That value is already in the displayed unit, so it is not scaled.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            shortOffsetLengthPE.Text = Convert.ToString(((ConvertpsTOmmDlg)(object)DialogCollections[subDialogName]).LengthInMM);
        }      

        /// <summary>
        /// Wired to the offset box's Leave event in InitializeComponent. It adds nothing to the
        /// base validation.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only releases the designer container when disposing is true; the base class handles
            // the inherited controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the inherited controls' tab order and positions, then adds the offset caption,
        /// entry box, short label and converter icon to scrollablePanel. The entry box accepts
        /// -1e10 to 1e10 and allows zero.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserDefineWaveguideShortDlg));
            this.shortOffsetLengthLabel = new Label();
            this.shortOffsetLengthPE = new NumericTextBox();
            this.shortLabel = new Label();
            this.psToMMPictureBox = new PictureBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // dielectricPE
            // 
            this.dielectricPE.TabIndex = 3;
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.TabIndex = 2;
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.TabIndex = 0;
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.TabIndex = 0;
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(186, 219);
            this.cancelButton.TabIndex = 6;
            // 
            // applyButton
            // 
            this.applyButton.Location = new Point(81, 219);
            this.applyButton.TabIndex = 5;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox);
            this.scrollablePanel.Controls.Add(this.shortOffsetLengthLabel);
            this.scrollablePanel.Controls.Add(this.shortOffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.shortLabel);
            this.scrollablePanel.Size = new Size(344, 236);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.kitLabelPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.kitLabelLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFrequencyLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cutoffFreqPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.dielectricPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.shortLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.shortOffsetLengthPE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.shortOffsetLengthLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.psToMMPictureBox, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new Size(344, 236);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new Size(344, 261);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new Point(106, 157);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new Size(96, 13);
            this.shortOffsetLengthLabel.TabIndex = 0;
            this.shortOffsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.AllowSpace = false;
            this.shortOffsetLengthPE.Location = new Point(109, 173);
            this.shortOffsetLengthPE.Maximum = 1e+10;
            this.shortOffsetLengthPE.MaxLength = 9;
            this.shortOffsetLengthPE.Minimum = -1e+10;
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new Size(93, 20);
            this.shortOffsetLengthPE.TabIndex = 4;
            this.shortOffsetLengthPE.TextAlign = HorizontalAlignment.Center;
            this.shortOffsetLengthPE.ZeroNotAllowed = false;
            this.shortOffsetLengthPE.Leave += new EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortLabel
            // 
            this.shortLabel.AutoSize = true;
            this.shortLabel.Location = new Point(38, 176);
            this.shortLabel.Name = "shortLabel";
            this.shortLabel.Size = new Size(35, 13);
            this.shortLabel.TabIndex = 0;
            this.shortLabel.Text = "Short ";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new Point(208, 153);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new EventHandler(this.psToMMPictureBox_Click);
            // 
            // UserDefineWaveguideShortDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(344, 261);
            this.Name = "UserDefineWaveguideShortDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
