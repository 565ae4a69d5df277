/*
 * Saves either an AutoCal characterization file (.acd) or a cal kit coefficient file (.ccf)
 * through a save-file dialog, with a pair of radio buttons choosing the mode. In cal kit mode
 * three combo boxes form a chain: each selection decodes its index into an enum, copies it into
 * SaveList and refills the next box, ending in calKitSel, whose choice is mapped to one shared
 * connector id by the Encode methods. updateThisForm, run from SubscribeEvents(true), must come
 * before any save, since it hands SaveList the calibrator and fills the boxes. On OK,
 * applyButton_Click writes the characterization straight to the chosen file, or writes the kit to
 * a temp XML file, names it from that file and copies it to the chosen path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SaveCalKitDlg : BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Connector id that applyButton_Click writes into the kit file; it holds the enum's
        /// default value until calKitSel_SelectedIndexChanged first sets it.
        /// </summary>
        CalKitConst.ConnetorId ConnetorId;
        private ComboBox calKitSel;
        private ComboBox calMethodSel;
        private ComboBox lineTypeSel;
        private Label calKitNameLabel;
        private Label calMethodLabel;
        private Label lineTypeLabel;
        private Button cancelButton;
        private Button applyButton;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Supplies the line type and cal method lists and decodes combo indices back into enum
        /// values.
        /// </summary>
        private LineTypeCalMethod LineTCalM = new LineTypeCalMethod();
        /// <summary>
        /// Holds a copy of the calibrator, line type and cal method chosen here, and from them
        /// builds the connector list that fills calKitSel and decodes its index.
        /// </summary>
        private saveCalKitConnectorList SaveList = new saveCalKitConnectorList();
        private Label noteLabel;
        private GroupBox calKitOnlyGroupBox;
        private GroupBox selectGroupBox;
        private RadioButton calkitRadioButton;
        private RadioButton autoCalCharRadioButton;

        public SaveCalKitDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads through MTCalibrator on each access, so it uses whatever calibrator the base class
        /// holds at save time.
        /// </summary>
        private ICalKitFileReaderWriter CalKitManager
        {
            get { return MTCalibrator.CalKitAccess.CalKitFileReaderWriter; }
        }
        /// <summary>
        /// Only a subscribe call resets the form; an unsubscribe call just passes through to the
        /// base.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
                updateThisForm();
        }

        /// <summary>
        /// Resets the dialog to cal kit mode with fixed line type and method boxes. SaveList is
        /// given its state first because every SelectedIndex assignment below can raise a
        /// SelectedIndexChanged handler that already calls into SaveList.
        /// </summary>
        private void updateThisForm()
        {
            this.SaveList.MTCalibrator = this.MTCalibrator;
            this.SaveList.LineType = this.LineType;
            this.SaveList.CalMethod = this.CalMethod;

            calMethodSel.Items.Clear();
            calMethodSel.Items.AddRange(LineTCalM.CalMethodList(SystemControl.ValleNor));
            // Clearing the items leaves the index at -1, so setting 0 counts as a change and runs
            // calMethodSel_SelectedIndexChanged, which in turn fills calKitSel.
            calMethodSel.SelectedIndex = 0;

            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(LineTCalM.CalKitLineTypeList());
            // This runs lineTypeSel_SelectedIndexChanged, which sets the method index again and
            // refills calKitSel for the decoded line type.
            lineTypeSel.SelectedIndex = 0;

            // Checking this button unchecks the designer's default autoCalCharRadioButton;
            // fileTypeRadioButton_CheckedChanged then clears IsAutoCal and enables the cal kit
            // group box.
            calkitRadioButton.Checked = true;
            // The characterization option is disabled once the mode has been switched, so after
            // this call only cal kit saving can be chosen.
            autoCalCharRadioButton.Enabled = false;

            // The line type and method boxes stay on their first entries; calKitSel remains
            // enabled inside the group box and is the only choice left to the user.
            lineTypeSel.Enabled = false;
            lineTypeLabel.Enabled = false;
            calMethodSel.Enabled = false;
            calMethodLabel.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the kit list from SaveList's current line type and method. Setting index 0
        /// selects the first kit and runs calKitSel_SelectedIndexChanged, so ConnetorId follows
        /// every list change; an empty ConnectorType list would make that assignment throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void updateCalKitSel()
        {
            this.SaveList.getCorrectConnectorTypeVesuvius();
            calKitSel.Items.Clear();
            calKitSel.Items.AddRange(SaveList.ConnectorType);
            calKitSel.SelectedIndex = 0;
        }

        /// <summary>
        /// The base data folder; both save modes add a subfolder to it for the dialog's starting
        /// directory.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData;
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // The folder is created ahead of time so the dialog's starting directory exists.
            if (!Directory.Exists(this.DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }
            saveFileDialog1.FilterIndex = 1;
            // With the overwrite prompt on, the user has already agreed to replace an existing
            // file before either branch writes to it.
            saveFileDialog1.OverwritePrompt = true;

            string file_name = "";

            try
            {
                // The keyboard is shown for typing in the save dialog; the finally block closes it
                // on every path, including cancel and exceptions.
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                if (this.IsAutoCal)
                {
                    // The default name is kept when readHeaderInfo returns false; otherwise the
                    // serial number is used, so serial "1234" gives "1234.acd".
                    file_name = "Characterization.acd";
                    if (SystemControl.Characterization.readHeaderInfo())
                    {
                        file_name = SystemControl.Characterization.serialnum + ".acd";
                    }
                    saveFileDialog1.InitialDirectory = DataPath + "\\AutoCal";
                    saveFileDialog1.FileName = file_name;
                    saveFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd";

                    if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Writing goes ahead only if Selected.acd exists under AutocalPath and is
                        // not empty. The path is AutocalPath followed directly by "Selected.acd",
                        // with no separator added.
                        if (CheckIfCharcFileExist())
                        {
                            if (!SystemControl.Characterization.WriteCharacterizationFile(saveFileDialog1.FileName))
                            {
                                MessageBox.Show(this, "System fails when saving to file.", "Save Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "Characterization file does not exist.", "Not Allowed",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    file_name = "CalKit.ccf";
                    // The kit is written to a temp file first because the suggested file name is
                    // read back out of that file.
                    string tempFilePath = SystemControl.SystemPath.TempPath + "\\CalKit.ccf";
                    CalKitManager.WriteKitToXMLFile(this.LineType, this.CalMethod, this.ConnetorId, tempFilePath);
                    // The connector type is read before ConnectorIdStr is used in the name below.
                    CalKitManager.readXMLConnectorType(tempFilePath);
                    string serialNumber = CalKitManager.readXMLSerialNumber(tempFilePath);
                    // With ConnectorIdStr "ABC" and serial "1234", the suggested name is
                    // "ABC_1234.ccf".
                    file_name = CalKitManager.ConnectorIdStr + "_" + serialNumber;
                    saveFileDialog1.FileName = file_name + ".ccf";
                    saveFileDialog1.Filter = "CalKitCoefficient Files (*.ccf)|*.ccf";
                    saveFileDialog1.InitialDirectory = DataPath + "\\Data";

                    if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Overwrite is true because the dialog's overwrite prompt has already been
                        // answered; the temp file is copied and not moved.
                        File.Copy(tempFilePath, saveFileDialog1.FileName, true);
                    }
                }
            }
            catch (IOException ex)
            {
                // IO failures show the exception's own message, with nothing written to the event
                // log.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other exception gets a generic message on screen, and the full exception
                // text goes to the event log.
                MessageBox.Show(this, "System fails when saving to file.", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.WriteErrorToEventLog("SaveCalKitError:" + ex.ToString());
            }
            finally
            {
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// True only when the file exists and is longer than zero bytes; false when it is missing
        /// or empty.
        /// </summary>
        private bool CheckIfCharcFileExist()
        {
            bool bContinue = true;
            string charSelectedPath = SystemControl.SystemPath.AutocalPath + "Selected.acd";
            if (!File.Exists(charSelectedPath))
                bContinue = false;

            if (bContinue)
            {
                FileInfo fi = new FileInfo(charSelectedPath);
                if (fi.Length == 0)
                    bContinue = false;
            }
            return bContinue;
        }
        /// <summary>
        /// The order matters: updateCalMethodSel may change the method index and refill calKitSel
        /// through its own handler, and then calKitSel is refilled again here for the new line
        /// type.
        /// </summary>
        private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LineType = this.LineTCalM.DecodeCalKitLineType(this.lineTypeSel.SelectedIndex);
            this.SaveList.LineType = this.LineType;
            this.updateCalMethodSel();
            this.updateCalKitSel();
        }

        /// <summary>
        /// Each method change refills the kit list, which resets ConnetorId to the first kit for
        /// the method.
        /// </summary>
        private void calMethodSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CalMethod = this.LineTCalM.DecodeCalMethod(this.calMethodSel.SelectedIndex);
            this.SaveList.CalMethod = this.CalMethod;
            this.updateCalKitSel();
        }

        /// <summary>
        /// Waveguide forces the second method entry and locks the box; every other line type
        /// returns to the first entry and unlocks it. Setting an index the box already holds raises
        /// no event.
        /// </summary>
        private void updateCalMethodSel()
        {
            if (this.LineType == MTEnum.LineType.Waveguide)
            {
                this.calMethodSel.SelectedIndex = 1;
                this.calMethodSel.Enabled = false;
            }
            else
            {
                this.calMethodSel.SelectedIndex = 0;
                this.calMethodSel.Enabled = true;
            }
        }

        /// <summary>
        /// Decodes the kit index according to the current line type and method, then maps it to the
        /// shared ConnetorId. A combination with no case, such as the Waveguide type with a method
        /// other than SSLT or a line type not listed here, leaves ConnetorId unchanged from its
        /// last value.
        /// </summary>
        private void calKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.LineType)
            {
                case MTEnum.LineType.Coaxial:
                case MTEnum.LineType.Microstrip:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        // LRRM uses the same SOLX connector list and decoding as SOLT.
                        case MTEnum.CalMethod.LRRM:
                            this.SOLXId = this.SaveList.DecodeCoaxSOLX_Vesuvius(this.calKitSel.SelectedIndex);
                            this.ConnetorId = this.EncodeSOLXId(this.SOLXId);
                            break;
                        case MTEnum.CalMethod.SSLT:
                            this.SSLTId = this.SaveList.DecodeCoaxSSL(this.calKitSel.SelectedIndex);
                            this.ConnetorId = this.EncodeSSLTId(this.SSLTId);
                            break;
                        case MTEnum.CalMethod.SSST:
                            this.SSSTId = this.SaveList.DecodeCoaxSSS(this.calKitSel.SelectedIndex);
                            this.ConnetorId = this.EncodeSSSTId(this.SSSTId);
                            break;
                    }
                    break;
                case MTEnum.LineType.Waveguide:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SSLT:
                            this.SSLTWaveguideId = this.SaveList.DecodeWaveguideSSL(this.calKitSel.SelectedIndex);
                            this.ConnetorId = this.EncodeWaveguideSSLT(this.SSLTWaveguideId);
                            break;
                    }
                    break;
            }

            // The note "* includes all standards" appears only for the ID_N50_f connector and is
            // hidden for all others.
            if (this.ConnetorId == CalKitConst.ConnetorId.ID_N50_f)
            {
                this.noteLabel.Visible = true;
            }
            else
            {
                this.noteLabel.Visible = false;
            }
        }

        /// <summary>
        /// Maps each SOLX id to the ConnetorId of the same name; any value not listed falls back to
        /// ID_3ODL_f.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSOLXId(CalKitConst.SOLXConnectorId SOLXId)
        {
            switch (SOLXId)
            {
                case CalKitConst.SOLXConnectorId.ID_24ODL_f:
                    return CalKitConst.ConnetorId.ID_24ODL_f;
                case CalKitConst.SOLXConnectorId.ID_5ODL_f:
                    return CalKitConst.ConnetorId.ID_5ODL_f;
                case CalKitConst.SOLXConnectorId.ID_7ODL_f:
                    return CalKitConst.ConnetorId.ID_7ODL_f;
                case CalKitConst.SOLXConnectorId.ID_9ODL_f:
                    return CalKitConst.ConnetorId.ID_9ODL_f;
                case CalKitConst.SOLXConnectorId.ID_25ODL_f:
                    return CalKitConst.ConnetorId.ID_25ODL_f;
                case CalKitConst.SOLXConnectorId.ID_18ODL_f:
                    return CalKitConst.ConnetorId.ID_18ODL_f;
                case CalKitConst.SOLXConnectorId.ID_11ODL_f:
                    return CalKitConst.ConnetorId.ID_11ODL_f;
                case CalKitConst.SOLXConnectorId.ID_14ODL_f:
                    return CalKitConst.ConnetorId.ID_14ODL_f;
                case CalKitConst.SOLXConnectorId.ID_3ODL_f:
                    return CalKitConst.ConnetorId.ID_3ODL_f;
                case CalKitConst.SOLXConnectorId.ID_1ODL_f:
                    return CalKitConst.ConnetorId.ID_1ODL_f;
                case CalKitConst.SOLXConnectorId.ID_2ODL_f:
                    return CalKitConst.ConnetorId.ID_2ODL_f;
                case CalKitConst.SOLXConnectorId.ID_4ODL_f:
                    return CalKitConst.ConnetorId.ID_4ODL_f;
                case CalKitConst.SOLXConnectorId.ID_6ODL_f:
                    return CalKitConst.ConnetorId.ID_6ODL_f;
                case CalKitConst.SOLXConnectorId.ID_8ODL_f:
                    return CalKitConst.ConnetorId.ID_8ODL_f;
                case CalKitConst.SOLXConnectorId.ID_10ODL_f:
                    return CalKitConst.ConnetorId.ID_10ODL_f;
                case CalKitConst.SOLXConnectorId.ID_12ODL_f:
                    return CalKitConst.ConnetorId.ID_12ODL_f;
                case CalKitConst.SOLXConnectorId.ID_13ODL_f:
                    return CalKitConst.ConnetorId.ID_13ODL_f;
                case CalKitConst.SOLXConnectorId.ID_15ODL_f:
                    return CalKitConst.ConnetorId.ID_15ODL_f;
                case CalKitConst.SOLXConnectorId.ID_N50_f:
                    return CalKitConst.ConnetorId.ID_N50_f;
                default:
                    return CalKitConst.ConnetorId.ID_3ODL_f;
            }
        }

        /// <summary>
        /// Maps each SSLT id to the ConnetorId of the same name; any value not listed falls back to
        /// ID_N50_f.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSSLTId(CalKitConst.SSLTConnectorId SSLTId)
        {
            switch (SSLTId)
            {
                case CalKitConst.SSLTConnectorId.ID_N50_f:
                    return CalKitConst.ConnetorId.ID_N50_f;
                case CalKitConst.SSLTConnectorId.ID_1ODL_f:
                    return CalKitConst.ConnetorId.ID_1ODL_f;
                case CalKitConst.SSLTConnectorId.ID_2ODL_f:
                    return CalKitConst.ConnetorId.ID_2ODL_f;
                case CalKitConst.SSLTConnectorId.ID_4ODL_f:
                    return CalKitConst.ConnetorId.ID_4ODL_f;
                case CalKitConst.SSLTConnectorId.ID_6ODL_f:
                    return CalKitConst.ConnetorId.ID_6ODL_f;
                case CalKitConst.SSLTConnectorId.ID_8ODL_f:
                    return CalKitConst.ConnetorId.ID_8ODL_f;
                case CalKitConst.SSLTConnectorId.ID_10ODL_f:
                    return CalKitConst.ConnetorId.ID_10ODL_f;
                case CalKitConst.SSLTConnectorId.ID_12ODL_f:
                    return CalKitConst.ConnetorId.ID_12ODL_f;
                case CalKitConst.SSLTConnectorId.ID_13ODL_f:
                    return CalKitConst.ConnetorId.ID_13ODL_f;
                default:
                    return CalKitConst.ConnetorId.ID_N50_f;
            }
        }

        /// <summary>
        /// Same mapping as EncodeSSLTId for SSST ids, with the same ID_N50_f fallback.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSSSTId(CalKitConst.SSSTConnectorId SSSTId)
        {
            switch (SSSTId)
            {
                case CalKitConst.SSSTConnectorId.ID_N50_f:
                    return CalKitConst.ConnetorId.ID_N50_f;
                case CalKitConst.SSSTConnectorId.ID_1ODL_f:
                    return CalKitConst.ConnetorId.ID_1ODL_f;
                case CalKitConst.SSSTConnectorId.ID_2ODL_f:
                    return CalKitConst.ConnetorId.ID_2ODL_f;
                case CalKitConst.SSSTConnectorId.ID_4ODL_f:
                    return CalKitConst.ConnetorId.ID_4ODL_f;
                case CalKitConst.SSSTConnectorId.ID_6ODL_f:
                    return CalKitConst.ConnetorId.ID_6ODL_f;
                case CalKitConst.SSSTConnectorId.ID_8ODL_f:
                    return CalKitConst.ConnetorId.ID_8ODL_f;
                case CalKitConst.SSSTConnectorId.ID_10ODL_f:
                    return CalKitConst.ConnetorId.ID_10ODL_f;
                case CalKitConst.SSSTConnectorId.ID_12ODL_f:
                    return CalKitConst.ConnetorId.ID_12ODL_f;
                case CalKitConst.SSSTConnectorId.ID_13ODL_f:
                    return CalKitConst.ConnetorId.ID_13ODL_f;
                default:
                    return CalKitConst.ConnetorId.ID_N50_f;
            }
        }

        /// <summary>
        /// Maps each waveguide SSLT kit id to the ConnetorId of the same name; any value not listed
        /// falls back to ID_A0350_f_And_A0350_m.
        /// </summary>
        private CalKitConst.ConnetorId EncodeWaveguideSSLT(CalKitConst.SSLTWaveGuideKitId WaveguideSSLT)
        {
            switch (WaveguideSSLT)
            {
                case CalKitConst.SSLTWaveGuideKitId.ID_A0350_f_And_A0350_m:
                    return CalKitConst.ConnetorId.ID_A0350_f_And_A0350_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_A0450_f_And_A0450_m:
                    return CalKitConst.ConnetorId.ID_A0450_f_And_A0450_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_A0520_f_And_A0520_m:
                    return CalKitConst.ConnetorId.ID_A0520_f_And_A0520_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_A0620_f_And_A0620_m:
                    return CalKitConst.ConnetorId.ID_A0620_f_And_A0620_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_A0800_f_And_A0800_m:
                    return CalKitConst.ConnetorId.ID_A0800_f_And_A0800_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_A0025_f_And_A0025_m:
                    return CalKitConst.ConnetorId.ID_A0025_f_And_A0025_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_A0175_f_And_A0175_m:
                    return CalKitConst.ConnetorId.ID_A0175_f_And_A0175_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_GL224_EYK_f_And_m:
                    return CalKitConst.ConnetorId.ID_GL224_EYK_f_And_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_GL123_EYK_f_And_m:
                    return CalKitConst.ConnetorId.ID_GL123_EYK_f_And_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_GL124_EYK_f_And_m:
                    return CalKitConst.ConnetorId.ID_GL124_EYK_f_And_m;
                case CalKitConst.SSLTWaveGuideKitId.ID_A0280_f_And_A0280_m:
                    return CalKitConst.ConnetorId.ID_A0280_f_And_A0280_m;
                default:
                    return CalKitConst.ConnetorId.ID_A0350_f_And_A0350_m;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. Unchecking one also raises CheckedChanged, so
        /// only the button that became checked is acted on; it is identified by its Name string, so
        /// renaming the control would put every choice into cal kit mode.
        /// </summary>
        private void fileTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                if (((RadioButton)sender).Name == "autoCalCharRadioButton")
                {
                    // The kit-only group box is disabled in characterization mode, since its
                    // selections are not used by that save path.
                    this.IsAutoCal = true;
                    this.calKitOnlyGroupBox.Enabled = false;
                }
                else
                {
                    this.IsAutoCal = false;
                    this.calKitOnlyGroupBox.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed here, and only when they exist; the base class
            // disposal still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container for designer components; it stays null unless the designer adds one, which is
        /// why Dispose checks it.
        /// </summary>
        private IContainer components = null;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.calMethodLabel = new System.Windows.Forms.Label();
            this.calKitNameLabel = new System.Windows.Forms.Label();
            this.lineTypeSel = new System.Windows.Forms.ComboBox();
            this.calMethodSel = new System.Windows.Forms.ComboBox();
            this.calKitSel = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.noteLabel = new System.Windows.Forms.Label();
            this.selectGroupBox = new System.Windows.Forms.GroupBox();
            this.calkitRadioButton = new System.Windows.Forms.RadioButton();
            this.autoCalCharRadioButton = new System.Windows.Forms.RadioButton();
            this.calKitOnlyGroupBox = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selectGroupBox.SuspendLayout();
            this.calKitOnlyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScroll = false;
            this.scrollablePanel.Controls.Add(this.calKitOnlyGroupBox);
            this.scrollablePanel.Controls.Add(this.selectGroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(391, 254);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(391, 254);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(391, 279);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(39, 28);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type";
            // 
            // calMethodLabel
            // 
            this.calMethodLabel.AutoSize = true;
            this.calMethodLabel.Location = new System.Drawing.Point(39, 64);
            this.calMethodLabel.Name = "calMethodLabel";
            this.calMethodLabel.Size = new System.Drawing.Size(61, 13);
            this.calMethodLabel.TabIndex = 0;
            this.calMethodLabel.Text = "Cal Method";
            // 
            // calKitNameLabel
            // 
            this.calKitNameLabel.AutoSize = true;
            this.calKitNameLabel.Location = new System.Drawing.Point(39, 99);
            this.calKitNameLabel.Name = "calKitNameLabel";
            this.calKitNameLabel.Size = new System.Drawing.Size(68, 13);
            this.calKitNameLabel.TabIndex = 0;
            this.calKitNameLabel.Text = "Cal Kit Name";
            // 
            // lineTypeSel
            // 
            this.lineTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeSel.FormattingEnabled = true;
            this.lineTypeSel.Items.AddRange(new object[] {
            "Coaxial",
            "Non-dispersive",
            "Microstrip",
            "Waveguide"});
            this.lineTypeSel.Location = new System.Drawing.Point(123, 25);
            this.lineTypeSel.Name = "lineTypeSel";
            this.lineTypeSel.Size = new System.Drawing.Size(121, 21);
            this.lineTypeSel.TabIndex = 1;
            this.lineTypeSel.SelectedIndexChanged += new System.EventHandler(this.lineTypeSel_SelectedIndexChanged);
            // 
            // calMethodSel
            // 
            this.calMethodSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calMethodSel.FormattingEnabled = true;
            this.calMethodSel.Items.AddRange(new object[] {
            "SOLT/SOLR",
            "SSLT",
            "SSST",
            "LRL/LRM"});
            this.calMethodSel.Location = new System.Drawing.Point(123, 61);
            this.calMethodSel.Name = "calMethodSel";
            this.calMethodSel.Size = new System.Drawing.Size(121, 21);
            this.calMethodSel.TabIndex = 2;
            this.calMethodSel.SelectedIndexChanged += new System.EventHandler(this.calMethodSel_SelectedIndexChanged);
            // 
            // calKitSel
            // 
            this.calKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calKitSel.FormattingEnabled = true;
            this.calKitSel.Items.AddRange(new object[] {
            "SMA (M)",
            "SMA (F)"});
            this.calKitSel.Location = new System.Drawing.Point(123, 96);
            this.calKitSel.Name = "calKitSel";
            this.calKitSel.Size = new System.Drawing.Size(123, 21);
            this.calKitSel.TabIndex = 3;
            this.calKitSel.SelectedIndexChanged += new System.EventHandler(this.calKitSel_SelectedIndexChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(208, 229);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 22);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(104, 229);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 22);
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(120, 120);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(115, 13);
            this.noteLabel.TabIndex = 0;
            this.noteLabel.Text = "* includes all standards";
            // 
            // selectGroupBox
            // 
            this.selectGroupBox.Controls.Add(this.calkitRadioButton);
            this.selectGroupBox.Controls.Add(this.autoCalCharRadioButton);
            this.selectGroupBox.Location = new System.Drawing.Point(31, 17);
            this.selectGroupBox.Name = "selectGroupBox";
            this.selectGroupBox.Size = new System.Drawing.Size(309, 42);
            this.selectGroupBox.TabIndex = 1;
            this.selectGroupBox.TabStop = false;
            this.selectGroupBox.Text = "Select File Type";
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
            this.calkitRadioButton.CheckedChanged += new System.EventHandler(this.fileTypeRadioButton_CheckedChanged);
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
            this.autoCalCharRadioButton.CheckedChanged += new System.EventHandler(this.fileTypeRadioButton_CheckedChanged);
            // 
            // calKitOnlyGroupBox
            // 
            this.calKitOnlyGroupBox.Controls.Add(this.lineTypeLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.calMethodLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.noteLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.lineTypeSel);
            this.calKitOnlyGroupBox.Controls.Add(this.calMethodSel);
            this.calKitOnlyGroupBox.Controls.Add(this.calKitNameLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.calKitSel);
            this.calKitOnlyGroupBox.Enabled = false;
            this.calKitOnlyGroupBox.Location = new System.Drawing.Point(31, 65);
            this.calKitOnlyGroupBox.Name = "calKitOnlyGroupBox";
            this.calKitOnlyGroupBox.Size = new System.Drawing.Size(309, 148);
            this.calKitOnlyGroupBox.TabIndex = 2;
            this.calKitOnlyGroupBox.TabStop = false;
            this.calKitOnlyGroupBox.Text = "(For Cal Kit Only)";
            // 
            // SaveCalKitDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(391, 279);
            this.Name = "SaveCalKitDlg";
            this.Text = "Save";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.selectGroupBox.ResumeLayout(false);
            this.selectGroupBox.PerformLayout();
            this.calKitOnlyGroupBox.ResumeLayout(false);
            this.calKitOnlyGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
