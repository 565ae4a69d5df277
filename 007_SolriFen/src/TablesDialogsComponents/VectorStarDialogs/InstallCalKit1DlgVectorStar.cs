/*
 * Dialog for picking a calibration file to load, either an AutoCal characterization (.acd) or a
 * cal kit (.ccf, or a set of binary files). Each time the dialog becomes visible, SubscribeEvents
 * takes the calibrator from the active channel and enables the radio buttons according to
 * CalKitSelectionType. Hiding the dialog resets that type to Both. The user types or browses to a
 * name and presses OK. applyButton_Click then reads the serial number and connector through the
 * calibrator's cal kit reader, fills the next dialog in DialogCollections, and sets DialogResult
 * to show which one follows. Binary files are instead read in directly from their whole directory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic.VNAException;
using System.IO;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    public class InstallCalKit1DlgVectorStar : SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl
    {
        /// <summary>
        /// Last chosen or typed name; applyButton_Click reloads it from fileNamePE before use, so a
        /// browse and a manual edit end up the same.
        /// </summary>
        private string filename;
        /// <summary>
        /// Replaced from the active channel on each showing; CalKitManager and CalKitAccess both
        /// read through it.
        /// </summary>
        private IRFCalibrator calibrator;
        /// <summary>
        /// Chosen before showing; hiding the dialog resets it to Both, so a caller that wants
        /// Manual or Auto must set it again before every show.
        /// </summary>
        private GUIEnum.CalKitSelectionType calKitSelectionType;

        private Button browseButton;
        private TextBox fileNamePE;
        private Label openLabel;
        private Label messageLabel;
        private Button cancelButton;
        private Button applyButton;
        //Used for FileBrowser
        private OpenFileDialog openFileDialog1;
        private Label binaryFileNote;
        private GroupBox selectGroupBox;
        private RadioButton calkitRadioButton;
        private RadioButton autoCalCharRadioButton;

        private System.ComponentModel.IContainer components = null;

        public InstallCalKit1DlgVectorStar()
        {
            InitializeComponent();
            CalKitSelectionType = GUIEnum.CalKitSelectionType.Both;
        }

        public GUIEnum.CalKitSelectionType CalKitSelectionType
        {
            get
            {
                return calKitSelectionType;
            }
            set
            {
                calKitSelectionType = value;
            }
        }

        public IRFCalibrator MTCalibrator
        {
            get
            {
                return calibrator;
            }
            set
            {
                calibrator = value;
            }
        }

        /// <summary>
        /// Reads through MTCalibrator, so that must be set first; while it is null this throws a
        /// NullReferenceException.
        /// </summary>
        public ICalKitFileReaderWriter CalKitManager
        {
            get
            {
                return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;
            }
        }

        ICalKitAccessPoint CalKitAccess
        {
            get
            {
                return MTCalibrator.CalKitAccess;
            }
        }

        #region Subscription
        /// <summary>
        /// Called with the new Visible value: true prepares the controls for a fresh pick, false
        /// only resets the selection type.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {

            if (subscribe) //Visible = true
            {
                MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                fileNamePE.Text = "";
                // Must follow the Text reset: clearing a non-empty box fires
                // fileNamePE_TextChanged, which enables OK, and this line turns it off again.
                applyButton.Enabled = false;
                updateLocalVariables();

                // Manual forces Cal Kit, Auto forces AutoCal, and Both leaves both enabled with
                // AutoCal preselected.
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
                    case GUIEnum.CalKitSelectionType.Both:
                        autoCalCharRadioButton.Enabled = true;
                        autoCalCharRadioButton.Checked = true;
                        calkitRadioButton.Enabled = true;
                        calkitRadioButton.Checked = false;
                        break;
                    // Any other value disables both buttons but leaves their Checked state from
                    // the last showing.
                    default:
                        autoCalCharRadioButton.Enabled = false;
                        calkitRadioButton.Enabled = false;
                        break;
                }
            }
            else
            {
                // Hiding restores the default so the next caller starts from Both unless it sets a
                // type.
                CalKitSelectionType = GUIEnum.CalKitSelectionType.Both;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Visibility can change before the base has Channels, and SubscribeEvents needs the
            // active channel.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        private void updateLocalVariables()
        {
            // The note shows for any non-empty name not ending in CCF or ACD, in any case. For
            // example, "kit.ccf" hides it and "kit.1mo" shows it. Only the text is checked;
            // applyButton_Click picks its branch from the dialog's FilterIndex instead.
            if (fileNamePE.Text.ToUpper().EndsWith("CCF") || fileNamePE.Text.ToUpper().EndsWith("ACD") || fileNamePE.Text == "")
            {
                binaryFileNote.Visible = false;
            }
            else
            {
                binaryFileNote.Visible = true;
            }
        }
        #endregion Subscription

        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData; ;
            }
        }

        void browseButton_Click(object sender, EventArgs e)
        {
            // Creates the default data folder when it is missing.
            if (!System.IO.Directory.Exists(DataPath))
            {
                System.IO.Directory.CreateDirectory(DataPath);
            }

            // If neither button is checked, the filter from the previous browse is kept.
            if (autoCalCharRadioButton.Checked)
            {
                openFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd|All Files|*.*";               
            }
            else if (calkitRadioButton.Checked) 
            {
                openFileDialog1.Filter = "CalKitCoefficient Files (*.ccf)|*.ccf|Lightning Files|*.*mo;*.*ms;*.*fo;*.*fs";
            }

            openFileDialog1.FileName = "";
            // Starts on the first filter each time; the user's final choice stays in FilterIndex
            // and decides the .ccf-or-binary branch on OK.
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            // A cancelled browse leaves the box and filename unchanged.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                filename = openFileDialog1.FileName.Trim();        
                fileNamePE.Text = filename;
            }
        }

        void applyButton_Click(object sender, EventArgs e)
        {
            string path;
            int pos;
            try
            {
                // filename is read from fileNamePE, which a browse also fills. An empty name does
                // nothing.
                filename = fileNamePE.Text.Trim();

                if (filename != "")
                {
                    if (autoCalCharRadioButton.Checked)
                    {
                        // Characterization path: the serial number is read from the file itself
                        // and InstallCalKit2Dlg is told it is a characterization file; OK marks it
                        // as the next step.
                        subDialogName = "InstallCalKitDialog2";
                        (DialogCollections[subDialogName] as InstallCalKit2Dlg).SerialNum = SystemControl.Characterization.readSerialNum(filename);
                        (DialogCollections[subDialogName] as InstallCalKit2Dlg).IsCharFile = true;
                        (DialogCollections[subDialogName] as InstallCalKit2Dlg).filename = filename;
                        DialogResult = DialogResult.OK;
                        
                    }
                    else if (calkitRadioButton.Checked)
                    {
                        // Index 1 is the .ccf filter and index 2 the binary group. A name typed
                        // without browsing uses whatever index the last browse left, which is 1 on
                        // a fresh dialog.
                        if (openFileDialog1.FilterIndex == 1)//.ccf
                        {
                            // Must run before ConnectorId and ConnectorIdStr are read below, as
                            // they are taken from CalKitManager after this call.
                            CalKitManager.readXMLConnectorType(filename);
                            if (!IsVesuvius)
                            {
                                // Any connector other than PC_8Port_MM goes to InstallCalKit2Dlg
                                // with result OK; PC_8Port_MM goes to InstallCalKit3DlgVectorStar
                                // with result Yes.
                                if (CalKitManager.ConnectorId != CalKitConst.ConnetorId.PC_8Port_MM)
                                {
                                    subDialogName = "InstallCalKitDialog2";
                                    (DialogCollections[subDialogName] as InstallCalKit2Dlg).SerialNum = CalKitManager.readXMLSerialNumber(filename);
                                    (DialogCollections[subDialogName] as InstallCalKit2Dlg).ConnectorId = CalKitManager.ConnectorId;
                                    (DialogCollections[subDialogName] as InstallCalKit2Dlg).ConnectorIdStr = CalKitManager.ConnectorIdStr;
                                    (DialogCollections[subDialogName] as InstallCalKit2Dlg).IsCharFile = false;
                                    (DialogCollections[subDialogName] as InstallCalKit2Dlg).filename = filename;
                                    DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    subDialogName = "InstallCalKitDialog3";
                                if (IsVesuvius)
                                {
                                    (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).Text = "Load";
                                }
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).serialNum = CalKitManager.readXMLSerialNumber(filename);
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).connectorId = CalKitManager.ConnectorId;
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).connectorIdStr = CalKitManager.ConnectorIdStr;
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).filename = filename;
                                DialogResult = DialogResult.Yes;
                                }
                            }
                            else
                            {
                                // When IsVesuvius is true, every .ccf goes to
                                // InstallCalKit3DlgVectorStar, whatever its connector.
                                subDialogName = "InstallCalKitDialog3";
                                if (IsVesuvius)
                                {
                                    (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).Text = "Load";
                                }
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).serialNum = CalKitManager.readXMLSerialNumber(filename);
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).connectorId = CalKitManager.ConnectorId;
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).connectorIdStr = CalKitManager.ConnectorIdStr;
                                (DialogCollections[subDialogName] as InstallCalKit3DlgVectorStar).filename = filename;
                                DialogResult = DialogResult.Yes;
                            }
                            
                        }
                        else//Binary file: .*mo, .*ms, .*fo, .*fs
                        {
                            // The path is everything before the last backslash: "C:\kits\a.1mo"
                            // gives pos 7 and path "C:\kits". All cal kit files in that folder are
                            // then read.
                            pos = filename.LastIndexOf("\\");
                            path = filename.Remove(pos);
                            
                            subDialogName = "InstallCalKitDialog3";

                            // The offset and modulus below turn an index into a ConnetorId value.
                            // idxNone is the "nothing picked" value reported by CalKitAccess.
                            CalKitConst.ConnetorId newConnId=0;
                            int newConnIdInt = 0;
                            int userCnt = 14;
                            int maxIdx = 8;
                            int userFileIndex = 0;
                            int idxNone = 255;

                            if (IsVesuvius)
                            {
                                // A negative index means no slot is free. In that case the user is
                                // asked whether to overwrite an installed kit.
                                userFileIndex = CalKitAccess.GetUserDefinedNextAvailableIndex(calibrator.LineType, calibrator.CalMethod);

                                    if (userFileIndex < 0) // cal kit maximum reached
                                    {
                                        DialogResult diaRes = MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. Do you want to overwrite an installed cal kit?", "Information", MessageBoxButtons.YesNo);
                                        if (diaRes == DialogResult.No)
                                        {
                                            Close();
                                            return;
                                        }
                                        subDialogName = "UserDefineOverwriteDialog";
                                        // Runs the base change with subDialogName set to the
                                        // overwrite dialog. UserDefinedCurrAvailableIndex is read
                                        // only after this call returns.
                                        changeDialog_Click(sender, e);
                                        if (CalKitAccess.UserDefinedCurrAvailableIndex == idxNone) // if no select, close dialog
                                        {
                                            Close();
                                            return;
                                        }
                                        newConnIdInt = CalKitAccess.UserDefinedCurrAvailableIndex;
                                    }
                                    else
                                    {
                                        // Worked case: a next free index of 3 gives 3 % 8 = 3, and
                                        // of 11 gives 11 % 8 = 3 as well.
                                        newConnIdInt = userFileIndex % maxIdx;
                                    }
                                   
                                    // The slot is shifted by 14, so slot 3 becomes 17 before the
                                    // cast to ConnetorId.
                                    newConnIdInt += userCnt;
                                    newConnId = (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId)newConnIdInt;
                                    CalKitManager.readAllBinaryFiles(path, newConnId);
                                
                            }
                            else
                                CalKitManager.readAllBinaryFiles(path, CalKitConst.ConnetorId.User_Defined_24);// User defined
                            // Binary files are read here, so no follow-on dialog is filled and the
                            // result is Cancel in both binary cases.
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            }
            catch (VNAArgumentException ex1)
            {
                // Read errors from the middle tier are shown to the user; the dialog stays open
                // with its result unchanged.
                MessageBox.Show(this, ex1.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                // Any other exception is only written to the event log, with no message to the
                // user.
                WriteErrorToEventLog(ex2.ToString());
            }
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        private void fileNamePE_TextChanged(object sender, EventArgs e)
        {
            updateLocalVariables();
            // Any edit enables OK, even one that empties the box; an empty name then does nothing
            // on OK.
            applyButton.Enabled = true;
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from a finalizer, and
        /// then lets the base release its own controls.
        /// </summary>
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
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(421, 178);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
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
            // InstallCalKit1DlgVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(421, 203);
            this.Name = "InstallCalKit1DlgVectorStar";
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
    }
}
