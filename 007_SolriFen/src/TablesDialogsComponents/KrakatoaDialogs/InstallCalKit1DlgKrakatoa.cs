/*
 * Lets the user pick either an AutoCal characterization file (.acd) or cal kit coefficient data,
 * and installs it into the active channel's RF calibrator. When the control becomes visible,
 * SubscribeEvents takes the calibrator from the active channel and enables the two file-type radio
 * buttons according to CalKitSelectionType; hiding the control resets that type to Both. The user
 * types or browses a path into fileNamePE, and applyButton_Click routes it. An .acd file is loaded
 * and handed to InstallCalKit2Dlg, a single .ccf is read and handed to
 * InstallCalKitDialog3Krakatoa, and otherwise every binary file in the path's directory is read
 * into a user-defined connector slot. Each of these three exits sets a different DialogResult: OK,
 * Yes or Cancel respectively.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier;
using AC_MiddleTierPublic.PostProcessing;
using GUIEnum = SolriFen.GUIEnum;
using IO = System.IO;
using AC_MiddleTierPublic.VNAException;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{// InstallCalKit1Dlg Krakatoa variant
    /// <summary>
    /// First step of the install flow: the follow-up dialogs are looked up by name in
    /// DialogCollections and filled in here before this one returns.
    /// </summary>
    public class InstallCalKit1DlgKrakatoa : BaseDialogControl
    {
        #region "constructors"

        public InstallCalKit1DlgKrakatoa()
        {
            InitializeComponent();
            // Default before the first showing; a caller that wants Manual or Auto must set it
            // after construction and again before each showing, since hiding resets it to Both.
            CalKitSelectionType = GUIEnum.CalKitSelectionType.Both;
        }

        #endregion

        #region "data members"

        private string filename;
        private IRFCalibrator calibrator;
        private GUIEnum.CalKitSelectionType calKitSelectionType;

        #endregion
        #region "properties"

        /// <summary>
        /// Read only by SubscribeEvents when the control becomes visible, so it must be set before
        /// Visible turns true to take effect.
        /// </summary>
        public GUIEnum.CalKitSelectionType CalKitSelectionType
        {
            get { return calKitSelectionType; }
            set { calKitSelectionType = value; }
        }

        public IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }

        /// <summary>
        /// This and CalKitAccess both dereference MTCalibrator, so they work only after
        /// SubscribeEvents(true) has assigned it; earlier access throws NullReferenceException.
        /// </summary>
        public ICalKitFileReaderWriter CalKitManager
        {
            get { return MTCalibrator.CalKitAccess.CalKitFileReaderWriter; }
        }

        private ICalKitAccessPoint CalKitAccess
        {
            get { return MTCalibrator.CalKitAccess; }
        }

        #endregion
        #region "event methods"

        // subscribes/unsubscribes event handlers to channels and cal set
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                //Activate appropriate calibrator
                MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

                // Clearing a non-empty box fires fileNamePE_TextChanged, which enables
                // applyButton; the disable on the next line must come after it so the dialog opens
                // with OK greyed until a path is entered.
                fileNamePE.Text = "";
                applyButton.Enabled = false;
                updateLocalVariables();
                switch (CalKitSelectionType)
                {
                    case GUIEnum.CalKitSelectionType.Manual:
                        autoCalCharRadioButton.Enabled = false;
                        autoCalCharRadioButton.Checked = false;

                        calkitRadioButton.Enabled = true;
                        calkitRadioButton.Checked = true;
                        break;
                    case GUIEnum.CalKitSelectionType.Auto:
                        autoCalCharRadioButton.Enabled = true;
                        autoCalCharRadioButton.Checked = true;

                        calkitRadioButton.Enabled = false;
                        calkitRadioButton.Checked = false;
                        break;
                    // Both buttons sit in selectGroupBox, so checking calkitRadioButton last
                    // unchecks autoCalCharRadioButton: either can be chosen, with Cal Kit
                    // preselected.
                    case GUIEnum.CalKitSelectionType.Both:
                        autoCalCharRadioButton.Enabled = true;
                        autoCalCharRadioButton.Checked = true;

                        calkitRadioButton.Enabled = true;
                        calkitRadioButton.Checked = true;
                        break;
                    // Any other value disables both choices but leaves their Checked state as it
                    // was.
                    default:
                        autoCalCharRadioButton.Enabled = false;

                        calkitRadioButton.Enabled = false;
                        break;

                }

                
            }

            else
            {
                // Resetting on hide means each showing starts from Both unless the caller sets the
                // type again.
                CalKitSelectionType = GUIEnum.CalKitSelectionType.Both;
            }
        }

        /// <summary>
        /// Runs on both showing and hiding, so setup and reset both follow the new Visible value.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // make sure BaseDialogControl has initialized
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Shows the note that a whole directory will be installed whenever the path ends in
        /// neither CCF nor ACD, compared case-insensitively; e.g. "a.ccf" hides it, "a.smo" shows
        /// it, and an empty box hides it.
        /// </summary>
        private void updateLocalVariables()
        {
            if (fileNamePE.Text.ToUpper().EndsWith("CCF") || fileNamePE.Text.ToUpper().EndsWith("ACD") || fileNamePE.Text == "")
            {
                this.binaryFileNote.Visible = false;
            }

            else
            {
                this.binaryFileNote.Visible = true;
            }
        }

        // returns the default data path of the system
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData; }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            if (!IO.Directory.Exists(DataPath))
                IO.Directory.CreateDirectory(DataPath);

            
            // If neither button is checked, the filter left from a previous browse stays in
            // effect.
            if (autoCalCharRadioButton.Checked)
            {
                openFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd|All Files|*.*";
            }

            else if (calkitRadioButton.Checked)
            {
                // The second entry lists the multi-file kit extensions; choosing it sets
                // FilterIndex to 2, which applyButton_Click later reads to take the directory
                // path.
                openFileDialog1.Filter = "CalKitCoefficient Files (*.ccf)|*.ccf|Lightning Files|*.*mo;*.*ms;*.*fo;*.*fs";
            }


            openFileDialog1.FileName = "";
            // Reset to the first entry on each browse so an earlier choice carries over only if
            // the user picks it again.
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            //updates the private filename field if the user selects a file
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                filename = openFileDialog1.FileName.Trim();
                // Assigning the text fires fileNamePE_TextChanged, which enables OK and updates
                // the directory note.
                fileNamePE.Text = filename;

            }
        }

        //handles the apply button being pushed
        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                // filename is read from fileNamePE, which a browse also fills. If the box is
                // empty, OK does nothing.
                filename = fileNamePE.Text.Trim();

                if (filename != "")//ignore empty filename
                {
                                      
                    #region Auto Calibration Characterization part

                    if (autoCalCharRadioButton.Checked)
                    {
                        subDialogName = "InstallCalKit2Dlg";

                        // Read serial number from file name.
                        ((InstallCalKit2Dlg)DialogCollections[subDialogName]).SerialNum = SystemControl.Characterization.readSerialNum(filename);
                        ((InstallCalKit2Dlg)DialogCollections[subDialogName]).IsCharFile = true;
                        ((InstallCalKit2Dlg)DialogCollections[subDialogName]).filename = filename;

                        // load ACD cal and set it as current.
                        if (!SystemControl.Characterization.LoadCharacterizationFile(filename))
                        {
                            MessageBox.Show(this, "Fail to read.  You may have a corrupted file.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }

                        // OK is set even when LoadCharacterizationFile returned false and the
                        // error box was shown.
                        DialogResult = DialogResult.OK;
                    }

                    #endregion

                    #region CalKit part

                    else if (calkitRadioButton.Checked)
                    {
                        #region If user loaded 1 .CCF file ONLY

                        // FilterIndex comes from the last browse; a path typed without browsing
                        // keeps the dialog's current index, which is 1 unless an earlier browse
                        // chose the second filter.
                        if (openFileDialog1.FilterIndex == 1)
                        {
                            //ccf file must exist.
                            CalKitManager.readXMLConnectorType(filename);
                            ICalKitFileInfo info = CalKitManager.readXMLInfo(filename);
                            
                            // The sub-dialog is filled from the file info and from CalKitManager's
                            // connector fields as they stand after both reads of this file.
                            subDialogName = "InstallCalKitDialog3Krakatoa";
                            ((InstallCalKit3DlgKrakatoa)DialogCollections[subDialogName]).Text = "Load";
                            ((InstallCalKit3DlgKrakatoa)DialogCollections[subDialogName]).serialNum = info.SerialNumber;
                            ((InstallCalKit3DlgKrakatoa)DialogCollections[subDialogName]).connectorId = CalKitManager.ConnectorId;
                            ((InstallCalKit3DlgKrakatoa)DialogCollections[subDialogName]).connectorIdStr = CalKitManager.ConnectorIdStr;
                            ((InstallCalKit3DlgKrakatoa)DialogCollections[subDialogName]).CalMethod = info.CalMethod;
                            ((InstallCalKit3DlgKrakatoa)DialogCollections[subDialogName]).filename = filename;

                            // Yes marks the single-file path, distinct from OK on the .acd path.
                            DialogResult = DialogResult.Yes;
                        }                

                        #endregion

                        #region If user loaded 7-file dataset instead

                        else
                        {
                            // The directory is everything before the last backslash, e.g.
                            // "D:\kits\a.smo" gives "D:\kits"; a path without a backslash yields
                            // -1, Remove throws, and the general catch below logs it.
                            int slashLocation = filename.LastIndexOf("\\");
                            string fileDir = filename.Remove(slashLocation);
                                                       
                            //subDialog is "InstallCalKitDialog3Krakatoa", because UserDefinedCalKitFileEditor conforms to ICalKitFileEditor interface.
                            subDialogName = "InstallCalKitDialog3Krakatoa";

                            int index;
                            // User-defined connector ids start at 16; with the 8-slot modulus
                            // below, a free index of 8 wraps to 0 and maps to 16.
                            int userDefinedCalKitBegining = 16;
                            // User-defined kits use 24 - 16 = 8 slots, which become connector ids
                            // 16 to 23 after the offset below.
                            int userDefinedCalKitMaxIterm = 24 - userDefinedCalKitBegining;
                            int tmpAvailIndex = 0;
                            int noCalKit = 255;

                            // A result of -1 or below means no user-defined slot is free for the
                            // calibrator's current line type and cal method.
                            tmpAvailIndex = CalKitAccess.GetUserDefinedNextAvailableIndex(calibrator.LineType, calibrator.CalMethod);

                            // if no default or user-defined slots are available.
                            if (tmpAvailIndex <= -1)
                            {
                                if (MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. " +
                                    "Do you want to overwrite an installed cal kit?", "Information",
                                    MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    Close();
                                    return;
                                }

                                subDialogName = "UserDefineOverwriteDialog";
                                // Switches to UserDefineOverwriteDialog; the chosen slot is then
                                // read back from CalKitAccess.UserDefinedCurrAvailableIndex.
                                changeDialog_Click(sender, e);//to change to UserDefineOverwriteDialog

                                if (CalKitAccess.UserDefinedCurrAvailableIndex == noCalKit)
                                {
                                    // no cal kits to overwrite, close the dialog right away
                                    Close();
                                    return;
                                }

                                // The overwrite choice gets the same +16 offset below as a free
                                // slot.
                                index = CalKitAccess.UserDefinedCurrAvailableIndex;

                            }
                            // cal kit slots are available, save read file case.
                            else
                            {
                                // Folds the index into the 8 slots, e.g. 3 gives 3 and then 19,
                                // and 9 gives 1 and then 17.
                                index = tmpAvailIndex % userDefinedCalKitMaxIterm;
                            }

                            // UD must be mapped to beginning at 16
                            index += userDefinedCalKitBegining;

                            //reads in all .XML's
                            CalKitManager.readAllBinaryFiles(fileDir, (CalKitConst.ConnetorId)index);
                            // This path sets Cancel after the read, the same result the Cancel
                            // button gives.
                            DialogResult = DialogResult.Cancel;
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (VNAArgumentException ex)
            {
                // Argument errors from the readers are shown to the user; any other exception is
                // only written to the event log, with no message box.
                MessageBox.Show(this, ex.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception generalException)
            { // catches and writes exception to the event log
                WriteErrorToEventLog(generalException.ToString());
            }
        }

        /// <summary>
        /// Forwards to the base switch so the apply handler can call it after setting
        /// subDialogName; it adds no behaviour of its own.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        private void fileNamePE_TextChanged(object sender, EventArgs e)
        {
            updateLocalVariables();

            // Any edit, including clearing the box, enables OK; applyButton_Click ignores an empty
            // path.
            applyButton.Enabled = true;
        }

        #endregion

        #region "extra methods"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion

        #region "designer methods"

        /// <summary>
        /// Designer layout: the AutoCal button starts checked, the directory note starts hidden,
        /// and cancelButton closes the dialog with Cancel through its DialogResult, with no click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.openLabel = new System.Windows.Forms.Label();
            this.fileNamePE = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.binaryFileNote = new System.Windows.Forms.Label();
            this.calkitRadioButton = new System.Windows.Forms.RadioButton();
            this.autoCalCharRadioButton = new System.Windows.Forms.RadioButton();
            this.selectGroupBox = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selectGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.selectGroupBox);
            this.scrollablePanel.Controls.Add(this.binaryFileNote);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.browseButton);
            this.scrollablePanel.Controls.Add(this.fileNamePE);
            this.scrollablePanel.Controls.Add(this.openLabel);
            this.scrollablePanel.Controls.Add(this.messageLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(421, 178);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(421, 178);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(421, 203);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(38, 73);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(267, 13);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "Type in the name of the file that you would like to install";
            // 
            // openLabel
            // 
            this.openLabel.AutoSize = true;
            this.openLabel.Location = new System.Drawing.Point(38, 109);
            this.openLabel.Name = "openLabel";
            this.openLabel.Size = new System.Drawing.Size(39, 13);
            this.openLabel.TabIndex = 0;
            this.openLabel.Text = "Open: ";
            // 
            // fileNamePE
            // 
            this.fileNamePE.Location = new System.Drawing.Point(83, 106);
            this.fileNamePE.Name = "fileNamePE";
            this.fileNamePE.Size = new System.Drawing.Size(209, 20);
            this.fileNamePE.TabIndex = 2;
            this.fileNamePE.TextChanged += new System.EventHandler(this.fileNamePE_TextChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(312, 103);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = "Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(309, 155);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 22);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(205, 155);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 22);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // binaryFileNote
            // 
            this.binaryFileNote.AutoSize = true;
            this.binaryFileNote.Location = new System.Drawing.Point(80, 129);
            this.binaryFileNote.Name = "binaryFileNote";
            this.binaryFileNote.Size = new System.Drawing.Size(270, 13);
            this.binaryFileNote.TabIndex = 0;
            this.binaryFileNote.Text = "Note: This installs all cal kit files from the same directory.";
            this.binaryFileNote.Visible = false;
            // 
            // calkitRadioButton
            // 
            this.calkitRadioButton.AutoSize = true;
            this.calkitRadioButton.Location = new System.Drawing.Point(214, 19);
            this.calkitRadioButton.Name = "calkitRadioButton";
            this.calkitRadioButton.Size = new System.Drawing.Size(55, 17);
            this.calkitRadioButton.TabIndex = 2;
            this.calkitRadioButton.Text = "Cal Kit";
            this.calkitRadioButton.UseVisualStyleBackColor = true;
            // 
            // autoCalCharRadioButton
            // 
            this.autoCalCharRadioButton.AutoSize = true;
            this.autoCalCharRadioButton.Checked = true;
            this.autoCalCharRadioButton.Location = new System.Drawing.Point(42, 19);
            this.autoCalCharRadioButton.Name = "autoCalCharRadioButton";
            this.autoCalCharRadioButton.Size = new System.Drawing.Size(141, 17);
            this.autoCalCharRadioButton.TabIndex = 1;
            this.autoCalCharRadioButton.TabStop = true;
            this.autoCalCharRadioButton.Text = "AutoCal Characterization";
            this.autoCalCharRadioButton.UseVisualStyleBackColor = true;
            // 
            // selectGroupBox
            // 
            this.selectGroupBox.Controls.Add(this.calkitRadioButton);
            this.selectGroupBox.Controls.Add(this.autoCalCharRadioButton);
            this.selectGroupBox.Location = new System.Drawing.Point(41, 18);
            this.selectGroupBox.Name = "selectGroupBox";
            this.selectGroupBox.Size = new System.Drawing.Size(309, 42);
            this.selectGroupBox.TabIndex = 1;
            this.selectGroupBox.TabStop = false;
            this.selectGroupBox.Text = "Select File Type";
            // 
            // InstallCalKit1DlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(421, 203);
            this.Name = "InstallCalKit1DlgKrakatoa";
            this.Text = "Load";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.selectGroupBox.ResumeLayout(false);
            this.selectGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Button browseButton;
        private TextBox fileNamePE;
        private Label openLabel;
        private Label messageLabel;
        private Button cancelButton;
        private Button applyButton;
        private OpenFileDialog openFileDialog1;
        private Label binaryFileNote;
        private GroupBox selectGroupBox;
        private RadioButton calkitRadioButton;
        private RadioButton autoCalCharRadioButton;
        private System.ComponentModel.IContainer components = null;

    }
}
