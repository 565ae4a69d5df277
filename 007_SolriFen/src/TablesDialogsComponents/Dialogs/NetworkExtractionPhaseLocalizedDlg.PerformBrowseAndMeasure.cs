/*
 * Handles the browse, measure and perform actions of the phase-localized network extraction
 * dialog, and turns its radio buttons and check boxes into MTEnum-valued settings. Browse buttons
 * ask for an S2P or S4P save path, chosen by the extraction type, store it in one of four file
 * slots and clear that slot's overwrite-warning flag. Measure buttons pass the standard picked by
 * UpdateMeasureButtonsTextAndType to activePhaseLocalizedType.Measure and disable the form while
 * it reports Processing. The measurement status event enables the form again and marks the
 * measured standard green. The perform button checks the paths, asks before overwriting files,
 * disables the form and runs HandlePerform. The static lastDirectory field is shared by every save
 * and open dialog in this class.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using System.IO;
using SolriFen.Utilities;
using SolriFen.Globals;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class NetworkExtractionPhaseLocalizedDlg : BaseDialogControl   // Derived from BaseDialogControl to gain the SendCommit property.
    {
        /// <summary>
        /// Decides whether to ask before overwriting files. For a reflect-only half-side extraction
        /// only one slot is tested: index 1 when port Y is the reflect port, otherwise index 0,
        /// which covers PortX and BothPorts. Otherwise every slot from 0 to GetFilePathsNeeded() -
        /// 1 is tested, and the loop does not stop at the first hit. For example, with 4 paths
        /// needed and only slot 2 matching, the result is true.
        /// </summary>
        private bool CheckIfFileNamesWarningNeeded()
        {
            bool fileWarningNeeded = false;

            if (IsReflectOnlyHalfSideExtraction())
            {
                int sidePortFilesNeeded = 0;
                if (TypeDReflectPortToUse == MTEnum.ReflectPortToUse.PortY)
                {
                    sidePortFilesNeeded = 1;
                }
                if (CheckIfWarningNeededWithFileInput(sidePortFilesNeeded))
                {
                    fileWarningNeeded = true;
                }
            }
            else
            {
                int filePathsNeeded = GetFilePathsNeeded();
                for (int i = 0; i < filePathsNeeded; i++)
                {
                    if (CheckIfWarningNeededWithFileInput(i))
                    {
                        fileWarningNeeded = true;
                    }
                }
            }

            return fileWarningNeeded;
        }

        /// <summary>
        /// Returns true only when all four hold for slot i: the entered path is valid, the active
        /// type has a stored path, the slot's warning flag is still set, and the stored and entered
        /// paths are equal under case-sensitive string equality. The &amp;&amp; chain is evaluated
        /// left to right, so the null test guards the Equals call. i must be in range for all three
        /// arrays.
        /// </summary>
        private bool CheckIfWarningNeededWithFileInput(int i)
        {
            bool fileWarningNeeded = false;

            if (AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(snpFilePathsLocation[i]) &&
                activePhaseLocalizedType.SnPFilePaths[i] != null &&
                issueFileWarning[i] &&
                activePhaseLocalizedType.SnPFilePaths[i].Equals(snpFilePathsLocation[i]))
            {
                fileWarningNeeded = true;
            }

            return fileWarningNeeded;
        }

        private void performNtwkExtractionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // With quick extract on, both path checks and the overwrite prompt are skipped.
                if (!UseQuickExtract)
                {
                    DialogResult result;
                    // An invalid path ends the click here; the finally block still sets
                    // SendCommit.
                    if (CheckIfFileInvalidWarningNeeded())
                    {
                        result = DialogResult.None;
                        result = MessageBox.Show(this, "One or more file(s) path is invalid. Please enter a valid pathName.", "Error",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (CheckIfFileNamesWarningNeeded())
                    {
                        result = DialogResult.None;
                        result = MessageBox.Show(this, "One or more file(s) already exists. Do you want to replace it?", "Warning",
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                        else
                        {
                            // Reached only when the user answers Yes; the extraction then goes
                            // ahead with the existing file names.
                            SetPortFileNameWarnings(false);
                        }
                    }
                }
                // Blue text marks a running calculation; the browse handlers reset the label to a
                // blank.
                toolStripStatusLabel.ForeColor = Color.Blue;
                toolStripStatusLabel.Text = "Please Wait, Ntwk Extraction calculation in Progress...";
                // The form stays disabled here. It is re-enabled elsewhere, for example by the
                // measurement status handler, and by the catch blocks when an exception is thrown.
                this.Enabled = false;

                // HandlePerform's status goes into ErrMsg. If this runs off the UI thread, the
                // label update is marshalled through Invoke.
                this.ErrMsg = HandlePerform();
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
            }
            catch (IOException ex)
            {
                // I/O errors enable the form again and show the message but are not logged. This
                // catch must come before the general one, because C# rejects a catch clause that
                // an earlier one already covers.
                this.Enabled = true;
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                // Any exception other than an I/O one is logged, shown to the user, and the form is
                // enabled again.
                WriteErrorToEventLog(exception);
                this.Enabled = true;
                MessageBox.Show(this, exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Tell the settings dialog that it's ok to commit the changes. 

                SendCommit = true;
            }
        }
        /// <summary>
        /// Rebuilt on each read from SystemControl.SystemPath.DefaultData; a DefaultData of "Root"
        /// gives "Root\Data".
        /// </summary>
        private string DataPath
        {
            get
            {
                return (SystemControl.SystemPath.DefaultData + "\\Data");
            }
        }
        /// <summary>
        /// Static, so one last-used folder is shared by every instance and by the save and open
        /// dialogs here. It falls back to DataPath when it is null or the folder no longer exists,
        /// and HelperClass.SetLastDirectoryPath updates it after a successful choice.
        /// </summary>
        private static String lastDirectory = null;

        /// <summary>
        /// Returns the chosen S2P path, or null when the user cancels or any exception is thrown;
        /// exceptions are logged and not shown. The data folder is created when missing, so the
        /// fallback folder always exists before the dialog opens.
        /// </summary>
        private string GetSaveS2PPathName()
        {
            string pathName = null;

            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                } 

                // The on-screen keyboard is shown for typing a name and is closed in finally,
                // whether the dialog is accepted, cancelled or throws.
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
            
                saveDialog.Title = "Save S2P File As";
                saveDialog.InitialDirectory = lastDirectory;
                saveDialog.Filter = "(S2P Files)(*.s2p)|*.s2p";
                saveDialog.FilterIndex = 1;
                // RestoreDirectory makes the dialog restore the process's current directory when
                // it closes; the last folder is tracked through lastDirectory instead.
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // The test is case-sensitive and looks anywhere in the name: "run" becomes
                    // "run.s2p", while "run.s2p.bak" is kept as typed.
                    if (!saveDialog.FileName.Contains(".s2p"))
                    {
                        saveDialog.FileName += ".s2p";
                    }

                    pathName = saveDialog.FileName;
                    // lastDirectory is passed by ref so the helper can update the static field
                    // from the chosen file name.
                    HelperClass.SetLastDirectoryPath(saveDialog.FileName, ref lastDirectory);

                }
            }

            catch (Exception e)
            {
                WriteErrorToEventLog("Error in selection s2p file.", e);
            }
            finally
            {
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

            return pathName;
        }

        /// <summary>
        /// Follows the same flow as GetSaveS2PPathName and differs only in title, filter, appended
        /// extension and log text; it returns null on cancel or error.
        /// </summary>
        private string GetSaveS4PPathName()
        {
            string pathName = null;

            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                } 

                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                saveDialog.Title = "Save S4P File As";
                saveDialog.InitialDirectory = lastDirectory;
                saveDialog.Filter = "(S4P Files)(*.s4p)|*.s4p";
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!saveDialog.FileName.Contains(".s4p"))
                    {
                        saveDialog.FileName += ".s4p";
                    }

                    pathName = saveDialog.FileName;
                    HelperClass.SetLastDirectoryPath(saveDialog.FileName, ref lastDirectory);

                }
            }

            catch (Exception e)
            {
                WriteErrorToEventLog("Error in selection s4p file.", e);
            }
            finally
            {
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

            return pathName;
        }

        /// <summary>
        /// ToSnP and ToStdSnP both save S2P files, and ToStdFourSnP saves S4P files. Any other
        /// extraction type returns an empty string without opening a dialog, so callers can receive
        /// "", null or a path.
        /// </summary>
        private string GetAppropriatePathName()
        {
            string pathName = "";

            switch (extractionType)
            {
                case MTEnum.PhaseLocalizedNtwkExtractionType.ToSnP:
                case MTEnum.PhaseLocalizedNtwkExtractionType.ToStdSnP:
                    pathName = GetSaveS2PPathName();
                    break;
                case MTEnum.PhaseLocalizedNtwkExtractionType.ToStdFourSnP:
                    pathName = GetSaveS4PPathName();
                    break;
            }

            return pathName;
        }

        /// <summary>
        /// Relabels the file slots for the extraction type. ToSnP names two slots by port, ToStdSnP
        /// labels four S2P slots, and ToStdFourSnP labels two S4P slots and shows the
        /// port-assignment panel. Labels 3 and 4 are changed only for ToStdSnP, and any other type
        /// leaves all labels untouched.
        /// </summary>
        private void UpdateSavePanelString()
        {
            switch (extractionType)
            {
                case MTEnum.PhaseLocalizedNtwkExtractionType.ToSnP:
                    File1LocationLabel.Text = "First port: ";
                    File2LocationLabel.Text = "Second port: ";
                    PortAssignmentsPanel.Visible = false;
                    break;
                case MTEnum.PhaseLocalizedNtwkExtractionType.ToStdSnP:
                    File1LocationLabel.Text = "File 1 S2P: ";
                    File2LocationLabel.Text = "File 2 S2P: ";
                    File3LocationLabel.Text = "File 3 S2P: ";
                    File4LocationLabel.Text = "File 4 S2P: ";
                    PortAssignmentsPanel.Visible = false;
                    break;
                case MTEnum.PhaseLocalizedNtwkExtractionType.ToStdFourSnP:
                    File1LocationLabel.Text = "File 1 S4P: ";
                    File2LocationLabel.Text = "File 2 S4P: ";
                    PortAssignmentsPanel.Visible = true;
                    break;
            }
        }

        private void BrowseFile1Btn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            // On cancel the save dialog returns null, and that null is what gets stored in the
            // slot.
            File1Location = GetAppropriatePathName();

            // The null test covers the time before the warning array exists. Clearing slot 0 means
            // a path chosen through the dialog never triggers the overwrite question in
            // CheckIfWarningNeededWithFileInput, even when it equals the stored path.
            if (issueFileWarning != null)
            {
                issueFileWarning[0] = false;
            }

        }

        /// <summary>
        /// Same as BrowseFile1Btn_Click, for slot index 1.
        /// </summary>
        private void BrowseFile2Btn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            File2Location = GetAppropriatePathName();
            
            if (issueFileWarning != null)
            {
                issueFileWarning[1] = false;
            }
        }

        /// <summary>
        /// Same as BrowseFile1Btn_Click, for slot index 2.
        /// </summary>
        private void BrowseFile3Btn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            File3Location = GetAppropriatePathName();
            if (issueFileWarning != null)
            {
                issueFileWarning[2] = false;
            }
        }

        /// <summary>
        /// Same as BrowseFile1Btn_Click, for slot index 3.
        /// </summary>
        private void BrowseFile4Btn_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = " ";
            File4Location = GetAppropriatePathName();
            if (issueFileWarning != null)
            {
                issueFileWarning[3] = false;
            }
        }

        /// <summary>
        /// Thru is the fallback when neither the Both nor the Reflect button is checked.
        /// </summary>
        private void StandardSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (BothMeasurementBtn.Checked)
                StandardType = MTEnum.PhaseLocalizedMeasurementType.Both;
            else if (ReflectMeasurementBtn.Checked)
                StandardType = MTEnum.PhaseLocalizedMeasurementType.Reflect;
            else
                StandardType = MTEnum.PhaseLocalizedMeasurementType.Thru;
        }


        /// <summary>
        /// Ambiguous is the fallback when neither reflect button is checked;
        /// UpdateMeasureButtonsTextAndType then offers both reflect measurements.
        /// </summary>
        private void ReflectStandard_CheckedChanged(object sender, EventArgs e)
        {
            if (Reflect2StandardSelectionButton.Checked)
                ReflectStandard = MTEnum.PhaseLocalizedReflectStandard.Reflect2;
            else if (ReflectStandardSelectionButton.Checked)
                ReflectStandard = MTEnum.PhaseLocalizedReflectStandard.Reflect;
            else
                ReflectStandard = MTEnum.PhaseLocalizedReflectStandard.Ambiguous;
        }

        private void ReflectControlBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (ReflectAutomaticProcessingBtn.Checked)
                ReflectControlType = MTEnum.PhaseLocalizedReflectCtrlType.Automatic;
            else
                ReflectControlType = MTEnum.PhaseLocalizedReflectCtrlType.Normal;
        }

        private void UseRefImpedanceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UseRefImpedance = UseRefImpedanceCheckBox.Checked;
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well as the one being checked, so
        /// only the checked sender is used. The button's Name picks the port pair, and a name not
        /// listed leaves TransmissivePort unchanged.
        /// </summary>
        private void TransmissivePortPair_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton PortPair = (RadioButton)sender;
            if (PortPair.Checked)
            {
                switch (PortPair.Name)
                {
                    case "port12":
                        TransmissivePort = MTEnum.TransmissionPort.Port12;
                        break;
                    case "port13":
                        TransmissivePort = MTEnum.TransmissionPort.Port13;
                        break;
                    case "port14":
                        TransmissivePort = MTEnum.TransmissionPort.Port14;
                        break;
                    case "port23":
                        TransmissivePort = MTEnum.TransmissionPort.Port23;
                        break;
                    case "port24":
                        TransmissivePort = MTEnum.TransmissionPort.Port24;
                        break;
                    case "port34":
                        TransmissivePort = MTEnum.TransmissionPort.Port34;
                        break;
                }
            }
        }

        /// <summary>
        /// Converts a length from the conversion dialog into the matching length box, which is
        /// chosen by the clicked picture box's Name. The value is clamped to the box's Minimum and
        /// Maximum, since setting NumericUpDown.Value outside that range throws
        /// ArgumentOutOfRangeException. For example, 150 with a Maximum of 100 is stored as 100.
        /// Exceptions are logged only.
        /// </summary>
        private void PsToMMPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                ConvertpsTOmmDlg convertTimeToLengthDlg = new ConvertpsTOmmDlg();
                // Only OK applies LengthInMM; closing the dialog otherwise keeps the box's value.
                if (convertTimeToLengthDlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                decimal newLength = Convert.ToDecimal(convertTimeToLengthDlg.LengthInMM);
                String pictureBoxName = ((PictureBox)sender).Name;

                NumericUpDown lengthText = null;
                switch (pictureBoxName)
                {
                    case "ThruPsToMMPictureBox":
                        lengthText = ThruLengthPE;
                        break;
                    case "ReflectPsToMMPictureBox":
                        lengthText = ReflectLengthPE;
                        break;
                    case "Reflect2PsToMMPictureBox":
                        lengthText = Reflect2LengthPE;
                        break;
                }

                if (newLength > lengthText.Maximum)
                {
                    newLength = lengthText.Maximum;
                }
                if (newLength < lengthText.Minimum)
                {
                    newLength = lengthText.Minimum;
                }

                lengthText.Value = newLength;                
            }

            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception caught in PSToMMPictureBox_Click of NetworkExtractionDlgPhaseLocalized.", exc);
            }
        }


        /// <summary>
        /// The default label shares the BothPorts case, so any unrecognised button name falls back
        /// to BothPorts. This value decides which slot CheckIfFileNamesWarningNeeded tests.
        /// </summary>
        private void TypeDReflectPortPair_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton PortPair = (RadioButton)sender;
            if (PortPair.Checked)
            {
                switch (PortPair.Name)
                {
                    case "ReflectBothPortsSelectionButton":
                    default:
                        TypeDReflectPortToUse = MTEnum.ReflectPortToUse.BothPorts;
                        break;
                    case "ReflectPortXSelectionButton":
                        TypeDReflectPortToUse = MTEnum.ReflectPortToUse.PortX;
                        break;
                    case "ReflectPortYSelectionButton":
                        TypeDReflectPortToUse = MTEnum.ReflectPortToUse.PortY;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the checked button's Name to the dominant path pair; an unlisted name leaves
        /// DominantPaths unchanged.
        /// </summary>
        private void DominantPathBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton dominantPath = (RadioButton)sender;
            if (dominantPath.Checked)
            {
                switch (dominantPath.Name)
                {
                    case "Port12_34DominantPathBtn":
                        DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port12_34;
                        break;
                    case "Port12_43DominantPathBtn":
                        DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port12_43;
                        break;
                    case "Port13_24DominantPathBtn":
                        DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port13_24;
                        break;
                    case "Port13_42DominantPathBtn":
                        DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port13_42;
                        break;
                    case "Port14_23DominantPathBtn":
                        DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port14_23;
                        break;
                    case "Port14_32DominantPathBtn":
                        DominantPaths = MTEnum.PhaseLocalizedDominantPath.Port14_32;
                        break;
                }
            }
        }

        /// <summary>
        /// Quick extract also decides whether the perform button skips its path checks and
        /// overwrite prompt.
        /// </summary>
        private void QuickExtractCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            HandleQuickExtractDependencies();
        }

        /// <summary>
        /// Setting Standard shows the standard-info boxes for both reflects and hides their S1P
        /// boxes; any other value does the reverse. The setter also checks the matching radio
        /// button. That raises ReflectConfiguration_CheckedChanged, which calls the setter again,
        /// but on that second pass the button is already checked, so the calls stop there.
        /// </summary>
        private MTEnum.NtwkExtractionLineReflectType ReflectConfigurationType
        {
            get
            {
                return reflectConfigurationType;
            }
            set
            {
                reflectConfigurationType = value;
                if (reflectConfigurationType == MTEnum.NtwkExtractionLineReflectType.Standard)
                {
                    ReflectStandardInfoGroupBox.Visible = true;
                    Reflect2StandardInfoGroupBox.Visible = true;
                    ReflectS1PGroupBox.Visible = false;
                    Reflect2S1PGroupBox.Visible = false;
                    if (!ReflectStandardBtn.Checked)
                    {
                        ReflectStandardBtn.Checked = true;
                    }
                }
                else
                {
                    ReflectStandardInfoGroupBox.Visible = false;
                    Reflect2StandardInfoGroupBox.Visible = false;
                    ReflectS1PGroupBox.Visible = true;
                    Reflect2S1PGroupBox.Visible = true;
                    if (!ReflectS1PFileBtn.Checked)
                    {
                        ReflectS1PFileBtn.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a new open-file dialog in lastDirectory and writes the chosen S1P path into the
        /// given text box; on cancel the box is left as it was. Errors while creating the data
        /// folder are not caught here and reach the caller. lastDirectory is updated even when
        /// writing the text box fails, because that call sits outside the try.
        /// </summary>
        public void LaunchS1PFileOpenDialog(TextBox fileTextBox)
        {
            OpenFileDialog ofd1 = new OpenFileDialog();

            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }

            if (lastDirectory == null || !Directory.Exists(lastDirectory))
            {
                lastDirectory = DataPath;
            } 

            ofd1.InitialDirectory = lastDirectory;
            ofd1.Title = "Load S1P file";
            ofd1.Filter = "(Active Channel S1P Files)(*.s1p)|*.s1p";
            ofd1.RestoreDirectory = false;
            ofd1.FileName = string.Empty;
            if (ofd1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    fileTextBox.Text = ofd1.FileName;
                }
                catch (Exception exc)
                {
                    WriteErrorToEventLog("Error loading S1P file.", exc);
                    MessageBox.Show("Cannot use this S1P file for Thru data", "Unsuccesful Load.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                HelperClass.SetLastDirectoryPath(ofd1.FileName, ref lastDirectory);
            }
        }

        /// <summary>
        /// Any button other than ReflectS1PFileBtn, through the shared default label, selects
        /// Standard.
        /// </summary>
        private void ReflectConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton reflectConfig = (RadioButton)sender;
            if (reflectConfig.Checked)
            {
                switch (reflectConfig.Name)
                {
                    case "ReflectStandardBtn":
                    default:
                        ReflectConfigurationType = MTEnum.NtwkExtractionLineReflectType.Standard;
                        break;
                    case "ReflectS1PFileBtn":
                        ReflectConfigurationType = MTEnum.NtwkExtractionLineReflectType.S1P;
                        break;
                }
            }
        }

        private void ReflectS1PLocationBrowseButton_Click(object sender, EventArgs e)
        {
            LaunchS1PFileOpenDialog(ReflectS1PLocationTextBox);
        }

        private void Reflect2S1PLocationBrowseButton_Click(object sender, EventArgs e)
        {
            LaunchS1PFileOpenDialog(Reflect2S1PLocationTextBox);
        }

        /// <summary>
        /// The box shows the value divided by 1000, and the getter multiplies by 1000. Setting 2500
        /// writes "2.5" into the box, and reading then gives 2500. The setter writes Text through
        /// Invoke when called off the UI thread.
        /// </summary>
        public double ReflectLoss
        {
            get
            {
                return (double)ReflectLossPE.Value * 1000;
            }
            set
            {

                MethodInvoker mi = delegate()
                {
                    UpdateLineLossText(ReflectLossPE, value);
                };
                if (this.InvokeRequired)
                    this.Invoke(mi);
                else
                {
                    UpdateLineLossText(ReflectLossPE, value);
                }
            }
        }

        public double Reflect2Loss
        {
            get
            {
                return (double)Reflect2LossPE.Value * 1000;
            }
            set
            {
                MethodInvoker mi = delegate()
                {
                    UpdateLineLossText(Reflect2LossPE, value);
                };
                if (this.InvokeRequired)
                    this.Invoke(mi);
                else
                {
                    UpdateLineLossText(Reflect2LossPE, value);
                }
            }
        }

        /// <summary>
        /// Same pattern as ReflectLoss with a 1E+9 scale: a box value of 1.5 reads as 1.5E+9, and
        /// setting 2E+9 writes "2".
        /// </summary>
        public double ReflectRefFreq
        {
            get
            {
                return (double)ReflectRefFreqPE.Value * 1E+9;
            }
            set
            {
                MethodInvoker mi = delegate()
                {
                    UpdateRefFreqText(ReflectRefFreqPE, value);
                };
                if (this.InvokeRequired)
                    this.Invoke(mi);
                else
                {
                    UpdateRefFreqText(ReflectRefFreqPE, value);
                }
            }
        }

        public double Reflect2RefFreq
        {
            get
            {
                return (double)Reflect2RefFreqPE.Value * 1E+9;
            }
            set
            {
                MethodInvoker mi = delegate()
                {
                    UpdateRefFreqText(Reflect2RefFreqPE, value);
                };
                if (this.InvokeRequired)
                    this.Invoke(mi);
                else
                {
                    UpdateRefFreqText(Reflect2RefFreqPE, value);
                }
            }
        }

        /// <summary>
        /// Convert.ToString formats with the current culture, so the decimal separator follows the
        /// system settings.
        /// </summary>
        private void UpdateLineLossText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val / 1000);
        }

        private void UpdateRefFreqText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val / 1E+9);
        }
        /// <summary>
        /// Same flow as LaunchS1PFileOpenDialog, but always writes into ThruS2PLocationTextBox.
        /// </summary>
        public void LaunchS2PFileOpenDialog()
        {
            OpenFileDialog ofd1 = new OpenFileDialog();

            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }

            if (lastDirectory == null || !Directory.Exists(lastDirectory))
            {
                lastDirectory = DataPath;
            } 

            ofd1.InitialDirectory = lastDirectory;
            ofd1.Title = "Load S2P file";
            ofd1.Filter = "(Active Channel S2P Files)(*.s2p)|*.s2p";
            ofd1.RestoreDirectory = false;
            ofd1.FileName = string.Empty;
            if (ofd1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ThruS2PLocationTextBox.Text = ofd1.FileName;
                }
                catch (Exception exc)
                {
                    WriteErrorToEventLog("Error loading S2P file.", exc);
                    MessageBox.Show("Cannot use this S2P file for Thru data", "Unsuccesful Load.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                HelperClass.SetLastDirectoryPath(ofd1.FileName, ref lastDirectory);
            }
        }

        private void ThruS2PLocationBrowseButton_Click(object sender, EventArgs e)
        {
            LaunchS2PFileOpenDialog();
        }

        /// <summary>
        /// The S2P-file button is stored as the S1P member of NtwkExtractionLineReflectType.
        /// ThruConfigurationType's setter treats every non-Standard value as file mode, so this
        /// value shows the S2P group box.
        /// </summary>
        private void ThruConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton thruConfig = (RadioButton)sender;
            if (thruConfig.Checked)
            {
                switch (thruConfig.Name)
                {
                    case "ThruStandardBtn":
                    default:
                        ThruConfigurationType = MTEnum.NtwkExtractionLineReflectType.Standard;
                        break;
                    case "ThruS2PFileBtn":
                        ThruConfigurationType = MTEnum.NtwkExtractionLineReflectType.S1P;
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors ReflectConfigurationType: it swaps the thru standard panel and the S2P box, then
        /// checks the matching radio button, which re-enters this setter once with no further
        /// effect.
        /// </summary>
        private MTEnum.NtwkExtractionLineReflectType ThruConfigurationType
        {
            get
            {
                return thruConfigurationType;
            }
            set
            {
                thruConfigurationType = value;
                if (thruConfigurationType == MTEnum.NtwkExtractionLineReflectType.Standard)
                {
                    ThruStandardInfoPanel.Visible = true;
                    ThruS2PGroupBox.Visible = false;
                    if (!ThruStandardBtn.Checked)
                    {
                        ThruStandardBtn.Checked = true;
                    }
                }
                else
                {
                    ThruStandardInfoPanel.Visible = false;
                    ThruS2PGroupBox.Visible = true;
                    if (!ThruS2PFileBtn.Checked)
                    {
                        ThruS2PFileBtn.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets what each measure button does from StandardType and ReflectStandard. Both gives
        /// Thru on button 1, and button 2 gets Reflect 1 when ReflectStandard is Reflect, otherwise
        /// Reflect 2, including Ambiguous. Thru alone, or a reflect type with Reflect or Reflect2,
        /// uses only button 1 and sets measurement2ToMake to None. A reflect type with Ambiguous
        /// puts Reflect 1 and Reflect 2 on the two buttons.
        /// </summary>
        private void UpdateMeasureButtonsTextAndType()
        {
            String measure1Text = "Measure ";
            String measure2Text = "Measure ";

            if (StandardType == MTEnum.PhaseLocalizedMeasurementType.Both)
            {
                Measure2Panel.Visible = true;

                measure1Text += "Thru";
                measurement1ToMake = MTEnum.PhaseLocalizedStandard.Through;
                if (ReflectStandard == MTEnum.PhaseLocalizedReflectStandard.Reflect)
                {
                    measure2Text += "Reflect 1";
                    measurement2ToMake = MTEnum.PhaseLocalizedStandard.Reflect;
                }
                else
                {
                    measure2Text += "Reflect 2";
                    measurement2ToMake = MTEnum.PhaseLocalizedStandard.Reflect2;
                }
            }
            else if (StandardType == MTEnum.PhaseLocalizedMeasurementType.Thru)
            {
                Measure2Panel.Visible = false;
                measure1Text += "Thru";

                measurement1ToMake = MTEnum.PhaseLocalizedStandard.Through;
                measurement2ToMake = MTEnum.PhaseLocalizedStandard.None;
            }
            else if (ReflectStandard == MTEnum.PhaseLocalizedReflectStandard.Reflect)
            {
                Measure2Panel.Visible = false;
                measure1Text += "Reflect 1";

                measurement1ToMake = MTEnum.PhaseLocalizedStandard.Reflect;
                measurement2ToMake = MTEnum.PhaseLocalizedStandard.None;
            }
            else if (ReflectStandard == MTEnum.PhaseLocalizedReflectStandard.Reflect2)
            {
                Measure2Panel.Visible = false;
                measure1Text += "Reflect 2";

                measurement1ToMake = MTEnum.PhaseLocalizedStandard.Reflect2;
                measurement2ToMake = MTEnum.PhaseLocalizedStandard.None;
            }
            else
            {
                Measure2Panel.Visible = true;
                measure1Text += "Reflect 1";
                measure2Text += "Reflect 2";

                measurement1ToMake = MTEnum.PhaseLocalizedStandard.Reflect;
                measurement2ToMake = MTEnum.PhaseLocalizedStandard.Reflect2;
            }
            Measure1Button.Text = measure1Text;
            Measure2Button.Text = measure2Text;
        }

        /// <summary>
        /// Each button measures whatever standard UpdateMeasureButtonsTextAndType last stored for
        /// it.
        /// </summary>
        private void Measure1Button_Click(object sender, EventArgs e)
        {
            HandleMeasureButton(measurement1ToMake);
        }

        private void Measure2Button_Click(object sender, EventArgs e)
        {
            HandleMeasureButton(measurement2ToMake);
        }

        /// <summary>
        /// UpdateMT runs first so the active type has the dialog's current settings before Measure.
        /// A Processing status disables the form until HandleMeasurementStatusEvent enables it
        /// again. Exceptions are logged only, and SendCommit is set in every case.
        /// </summary>
        private void HandleMeasureButton(MTEnum.PhaseLocalizedStandard measureType)
        {
            try
            {
                UpdateMT();
                ErrMsg = activePhaseLocalizedType.Measure(measureType);
                if (this.InvokeRequired)  //Invoked to bypass the cross-thread validation check
                {
                    this.Invoke(new MethodInvoker(UpdateStatusLabel));
                }
                else
                {
                    UpdateStatusLabel();
                }
                if (errMsg == MTEnum.NtwkExtractionStatus.Processing)
                {
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in HandleMeasureButton().", ex);
            }
            finally  // make sure commit will occur in Settings dlg
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// The event can arrive on a worker thread, so the handler is marshalled through Invoke;
        /// exceptions from it are logged, not rethrown.
        /// </summary>
        private void activePhaseLocalizedType_MeasurementStatusEvent(object sender, ThreeParamEventArgs<MTEnum.PhaseLocalizedStandard> e)
        {
            MethodInvoker mi;

            mi = delegate()
            {
                HandleMeasurementStatusEvent(e.ParamValue);
            };

            try
            {
                if (this.InvokeRequired)
                    this.Invoke(mi);
                else
                {
                    HandleMeasurementStatusEvent(e.ParamValue);
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception occurred in activePhaseLocalizedType_MeasurementStatusEvent.", ex);
            }
        }

        /// <summary>
        /// Enables the form again and clears the status. A standard equal to measurement1ToMake
        /// marks slot 1; any other value, None included, marks slot 2. CheckIfCanEnablePerfom then
        /// re-evaluates the perform button with the new check state.
        /// </summary>
        private void HandleMeasurementStatusEvent(MTEnum.PhaseLocalizedStandard measuredType)
        {
            this.Enabled = true;
            toolStripStatusLabel.Text = " ";
            if (measuredType == measurement1ToMake)
            {
                Measure1CheckBox.Checked = true;
                Measure1Button.BackColor = Color.LightGreen;
            }
            else
            {
                Measure2CheckBox.Checked = true;
                Measure2Button.BackColor = Color.LightGreen;
            }
            CheckIfCanEnablePerfom();
        }

        /// <summary>
        /// Clears both check boxes and the active type's measurement flags, then recomputes the
        /// perform button and the colours. The colours come last so they match the cleared boxes.
        /// </summary>
        private void ResetDataMeasuredCheckBox()
        {
            Measure1CheckBox.Checked = false;
            Measure2CheckBox.Checked = false;
            activePhaseLocalizedType.ClearMeasurementFlags();
            CheckIfCanEnablePerfom();
            UpdateMeasureButtonColor();
        }

        /// <summary>
        /// Green marks a measured standard; unmeasured ones return to the system control colour.
        /// </summary>
        private void UpdateMeasureButtonColor()
        {
            if (Measure1CheckBox.Checked)
            {
                Measure1Button.BackColor = Color.LightGreen;
            }
            else
            {
                Measure1Button.BackColor = SystemColors.Control;
            }
            if (Measure2CheckBox.Checked)
            {
                Measure2Button.BackColor = Color.LightGreen;
            }
            else
            {
                Measure2Button.BackColor = SystemColors.Control;
            }
        }
        /// <summary>
        /// Static, so a single flag is shared by every instance of this dialog.
        /// </summary>
        private static bool updatingMT = false;
    }

}
