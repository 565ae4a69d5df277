/*
 * Lets the user export either an AutoCal characterization file (.acd) or a cal kit coefficient
 * file (.ccf). When events are subscribed, updateThisForm fills the method and line type combo
 * boxes, and their SelectedIndexChanged handlers chain into one another: a line type change resets
 * the method combo and rebuilds the kit list, and a kit selection is turned into ConnetorId
 * through the Encode methods. The radio buttons set the inherited IsAutoCal flag and enable or
 * disable the cal kit group. applyButton_Click then reads IsAutoCal, LineType, CalMethod and
 * ConnetorId to decide what to write and under which suggested file name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Window that lets the user save a cal kit or an AutoCal characterization file.
    /// </summary>
    public partial class SaveCalKitDlgKrakatoa : Dialogs.BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Supplies the line type and method lists and turns combo indexes back into enum values,
        /// so the combos must be filled from this same object's lists for the indexes to decode
        /// correctly.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.LineTypeCalMethod LineTCalM 
            = new Dialogs.LineTypeCalMethod();

        /// <summary>
        /// Holds the connector names for the current line type and method and decodes a kit combo
        /// index into a connector id; its LineType and CalMethod must be kept in step with this
        /// dialog's.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Dialogs.saveCalKitConnectorList SaveList
            = new Dialogs.saveCalKitConnectorList();

        /// <summary>
        /// Connector chosen in the kit combo, set only in calKitSel_SelectedIndexChanged; it holds
        /// the enum's default value until that handler first runs.
        /// </summary>
        private CalKitConst.ConnetorId ConnetorId;

        /// <summary>
        /// Looked up through MTCalibrator on every access rather than cached, so it follows
        /// whichever calibrator the base class currently holds.
        /// </summary>
        private ICalKitFileReaderWriter CalKitManager
        {
            get
            {
                return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;
            }
        }

        public SaveCalKitDlgKrakatoa()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The form is refreshed each time events are subscribed; unsubscribing does nothing beyond
        /// the base class.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                this.updateThisForm();
            }
            else
            {
                //None
            }
        }

        private void updateThisForm()
        {
            // SaveList is primed before the combos are filled, because setting their SelectedIndex
            // below raises the handlers that call updateCalKitSel, which reads from SaveList.
            SaveList.MTCalibrator = MTCalibrator;
            SaveList.LineType = LineType;
            SaveList.CalMethod = CalMethod;

            calMethodSel.Items.Clear();
            calMethodSel.Items.AddRange(LineTCalM.CalMethodList(SystemControl.ValleNor));
            // After Items.Clear the index is -1, so setting it to 0 always raises
            // calMethodSel_SelectedIndexChanged, which decodes CalMethod and rebuilds the kit
            // list.
            calMethodSel.SelectedIndex = 0;

            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(LineTCalM.CalKitLineTypeList());
            // Raises lineTypeSel_SelectedIndexChanged, which decodes LineType, resets the method
            // combo and rebuilds the kit list for the new line type.
            lineTypeSel.SelectedIndex = 0;

            // Raises fileTypeRadioButton_CheckedChanged, which clears IsAutoCal and enables the
            // cal kit group; disabling the AutoCal button afterwards leaves cal kit saving as the
            // only choice.
            this.calkitRadioButton.Checked = true;
            this.autoCalCharRadioButton.Enabled = false;
        }

        private void updateCalKitSel()
        {
            // Refreshes SaveList.ConnectorType for the current line type and method before it is
            // copied into the combo.
            SaveList.getCorrectConnectorTypeVesuvius();
            calKitSel.Items.Clear();
            calKitSel.Items.AddRange(SaveList.ConnectorType);
            // Setting index 0 on a freshly cleared list raises calKitSel_SelectedIndexChanged, so
            // ConnetorId is recomputed for the first kit; an empty ConnectorType would make this
            // assignment throw.
            calKitSel.SelectedIndex = 0;
        }

        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData;
            }
        }

        /// <summary>
        /// The try, catch and finally order keeps the on-screen keyboard paired: it is shown inside
        /// the try and closed in finally whether the save succeeds, fails or is cancelled.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            //Create necessary directory if they don't exist.
            if (Directory.Exists(this.DataPath) == false)
            {
                // The default data folder is created first because both branches point the save
                // dialog's InitialDirectory beneath it.
                Directory.CreateDirectory(DataPath);
            }
            this.saveFileDialog1.FilterIndex = 1;
            this.saveFileDialog1.OverwritePrompt = true;

            string defaultFilename = "";
            try
            {
                // Every exception raised after this point, including from the save dialog, is
                // caught below so the keyboard is always closed.
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                //Save Filename same as serial number
                if (IsAutoCal == true)
                {
                    defaultFilename = "Characterization.acd";
                    // The generic name is replaced by the serial number only when the header can
                    // be read, for example a serial of 1234 gives 1234.acd; otherwise
                    // Characterization.acd is offered.
                    if (SystemControl.Characterization.readHeaderInfo() == true)
                        defaultFilename = SystemControl.Characterization.serialnum + ".acd";
                    this.saveFileDialog1.InitialDirectory = DataPath + "\\AutoCal";
                    this.saveFileDialog1.FileName = defaultFilename;
                    this.saveFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd";

                    // Any dialog result other than Cancel goes on to save.
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        // The check is made after the user picks a name, so the user is only told
                        // the source file is missing after choosing where to save.
                        if (CheckIfCharcFileExist())
                        {
                            // A false return is reported to the user here; thrown exceptions fall
                            // through to the catch blocks instead.
                            if (SystemControl.Characterization.WriteCharacterizationFile(this.saveFileDialog1.FileName) == false)
                            {
                                MessageBox.Show(this,
                                "System fails when saving to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
	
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
                    defaultFilename = "CalKit.ccf";
                    // The kit is first written to a fixed temporary file so its connector type and
                    // serial number can be read back to build the suggested name.
                    string FilePath = SystemControl.SystemPath.TempPath + "\\CalKit.ccf";
                    CalKitManager.WriteKitToXMLFile(LineType, CalMethod, ConnetorId, FilePath);
                    CalKitManager.readXMLConnectorType(FilePath);
                    // readXMLConnectorType runs before ConnectorIdStr is read; with a connector
                    // string of X and a serial of 123 the suggested name becomes X_123.ccf.
                    defaultFilename = CalKitManager.ConnectorIdStr + "_" + CalKitManager.readXMLSerialNumber(FilePath);
                    this.saveFileDialog1.FileName = defaultFilename + ".ccf";
                    this.saveFileDialog1.Filter = "CalKitCoefficient Files (*.ccf)|*.ccf";
                    this.saveFileDialog1.InitialDirectory = DataPath + "\\Data";
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        // Overwrite is allowed here because OverwritePrompt has already asked the
                        // user; if the dialog is cancelled the temporary file is simply left in
                        // place.
                        File.Copy(FilePath, this.saveFileDialog1.FileName, true);
                    }
                }
            }
            catch (IOException err)
            {
                // I/O problems show the system's own message text; the more specific IOException
                // must be caught before the general Exception handler.
                MessageBox.Show(this, err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception err)
            {
                // Any other failure gets a generic message, and the full exception text goes to
                // the event log for diagnosis.
                MessageBox.Show(this,
                "System fails when saving to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog("SaveCalKitError:" + err.ToString());
            }
            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }

        }

        /// <summary>
        /// Returns true only when Selected.acd exists under the AutoCal path and is not empty, so a
        /// zero-length file counts as missing.
        /// </summary>
        private bool CheckIfCharcFileExist()
        {
            bool found = true;
            // The file name is appended directly with no separator, so AutocalPath must already
            // end with one.
            string FilePath = SystemControl.SystemPath.AutocalPath + "Selected.acd";

            if (File.Exists(FilePath) == false)
                found = false;
            if (found == true)
            {
                FileInfo InFo = new FileInfo(FilePath);
                if (InFo.Length == 0)
                    found = false;
            }
            return found;
        }

        private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updating SaveList before resetting the method combo matters because the handlers
            // raised from updateCalMethodSel rebuild the kit list from SaveList.
            LineType = LineTCalM.DecodeCalKitLineType(lineTypeSel.SelectedIndex);
            SaveList.LineType = LineType;
            updateCalMethodSel();
            // Called even when updateCalMethodSel raised no event (the index was already 0), so
            // the kit list always matches the new line type.
            updateCalKitSel();
        }

        private void calMethodSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalMethod = LineTCalM.DecodeCalMethod(calMethodSel.SelectedIndex);
            SaveList.CalMethod = CalMethod;
            updateCalKitSel();
        }

        private void updateCalMethodSel()
        {
            // Waveguide forces index 1 and locks the combo; for other line types the user may
            // choose again starting from index 0.
            if (this.LineType == MTEnum.LineType.Waveguide)
            {
                // This raises calMethodSel_SelectedIndexChanged only if the index actually
                // changes, which then rebuilds the kit list a first time.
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
        /// Decodes the kit index with the decoder that matches the line type and method, then maps
        /// the result to a common ConnetorId; a line type or method not listed in these cases
        /// leaves ConnetorId at its previous value.
        /// </summary>
        private void calKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (LineType)
            {
                case MTEnum.LineType.Coaxial:
                case MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLR:   //uses vesuvius
                        case MTEnum.CalMethod.SOLT:
                            // SOLR and SOLT share one decoder and one encoder.
                            SOLXId = SaveList.DecodeCoaxSOLX_Vesuvius(calKitSel.SelectedIndex);
                            ConnetorId = this.EncodeSOLXId(SOLXId);
                            break;

                        case MTEnum.CalMethod.SSLT:
                            SSLTId = SaveList.DecodeCoaxSSL(calKitSel.SelectedIndex);
                            ConnetorId = this.EncodeSSLTId(SSLTId);
                            break;

                        case MTEnum.CalMethod.SSST:
                            SSSTId = SaveList.DecodeCoaxSSS(calKitSel.SelectedIndex);
                            ConnetorId = this.EncodeSSSTId(SSSTId);
                            break;
                    }
                    break;

                case MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SSLT:
                            SSLTWaveguideId = SaveList.DecodeWaveguideSSL(calKitSel.SelectedIndex);
                            ConnetorId = this.EncodeWaveguideSSLT(SSLTWaveguideId);
                            break;
                    }
                    break;
            }

            // The note is shown only for a user-defined kit.
            if (ConnetorId == CalKitConst.ConnetorId.UserDefine)
            {
                noteLabel.Visible = true;
            }
            else
            {
                noteLabel.Visible = false;
            }
        }

        /// <summary>
        /// Maps the SOLR and SOLT connector ids one to one onto ConnetorId; any value not listed
        /// falls back to N50M.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSOLXId(CalKitConst.SOLXConnectorId SOLXId)
        {
            CalKitConst.ConnetorId ConnetorId;
            switch (SOLXId)
            {
                case CalKitConst.SOLXConnectorId.N50M:
                    ConnetorId = CalKitConst.ConnetorId.N50M;
                    break;

                case CalKitConst.SOLXConnectorId.N50F:
                    ConnetorId = CalKitConst.ConnetorId.N50F;
                    break;

                case CalKitConst.SOLXConnectorId.N75M:
                    ConnetorId = CalKitConst.ConnetorId.N75M;
                    break;

                case CalKitConst.SOLXConnectorId.N75F:
                    ConnetorId = CalKitConst.ConnetorId.N75F;
                    break;

                case CalKitConst.SOLXConnectorId.K_716_137:
                    ConnetorId = CalKitConst.ConnetorId.K_716_137;
                    break;

                case CalKitConst.SOLXConnectorId.APC3p5:
                    ConnetorId = CalKitConst.ConnetorId.APC3p5;
                    break;

                case CalKitConst.SOLXConnectorId.Mini95FF50:
                    ConnetorId = CalKitConst.ConnetorId.Mini95FF50;
                    break;

                case CalKitConst.SOLXConnectorId.Mini95MM50:
                    ConnetorId = CalKitConst.ConnetorId.Mini95MM50;
                    break;

                case CalKitConst.SOLXConnectorId.F716_137:
                    ConnetorId = CalKitConst.ConnetorId.F716_137;
                    break;

                case CalKitConst.SOLXConnectorId.TeflonPTFE_Standard:
                    ConnetorId = CalKitConst.ConnetorId.TeflonPTFE_Standard;
                    break;

                case CalKitConst.SOLXConnectorId.MicroStripST:
                    ConnetorId = CalKitConst.ConnetorId.MicroStripST;
                    break;

                case CalKitConst.SOLXConnectorId.MilCompliant1p85mm_220:
                    ConnetorId = CalKitConst.ConnetorId.MilCompliant1p85mm_220;
                    break;

                case CalKitConst.SOLXConnectorId.C_Coarse_220:
                    ConnetorId = CalKitConst.ConnetorId.C_Coarse_220;
                    break;

                case CalKitConst.SOLXConnectorId.M07_58F9F_3:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_3;
                    break;

                case CalKitConst.SOLXConnectorId.M07_58F9F_2:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_2;
                    break;

                case CalKitConst.SOLXConnectorId.M07_58F9F_5:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_5;
                    break;

                case CalKitConst.SOLXConnectorId.M07_58F9F_6:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_6;
                    break;

                case CalKitConst.SOLXConnectorId.M07_58F9F_7:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_7;
                    break;

                case CalKitConst.SOLXConnectorId.M07_58F9F_4:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_4;
                    break;

                case CalKitConst.SOLXConnectorId.UserDefine:
                    ConnetorId = CalKitConst.ConnetorId.UserDefine;
                    break;

                case CalKitConst.SOLXConnectorId.LRL_LRM:
                    ConnetorId = CalKitConst.ConnetorId.LRL_LRM;
                    break;

                default:
                    ConnetorId = CalKitConst.ConnetorId.N50M;
                    break;
            }
            return ConnetorId;
        }

        /// <summary>
        /// Maps SSLT connector ids to ConnetorId, with the plain MilCompliant1p85mm and C_Coarse
        /// ids going to their _220 forms; unlisted values fall back to UserDefine.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSSLTId(CalKitConst.SSLTConnectorId SSLTId)
        {
            CalKitConst.ConnetorId ConnetorId;
            switch (SSLTId)
            {
                case CalKitConst.SSLTConnectorId.UserDefine:
                    ConnetorId = CalKitConst.ConnetorId.UserDefine;
                    break;

                case CalKitConst.SSLTConnectorId.MilCompliant1p85mm:
                    ConnetorId = CalKitConst.ConnetorId.MilCompliant1p85mm_220;
                    break;

                case CalKitConst.SSLTConnectorId.C_Coarse:
                    ConnetorId = CalKitConst.ConnetorId.C_Coarse_220;
                    break;

                case CalKitConst.SSLTConnectorId.M07_58F9F_3:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_3;
                    break;

                case CalKitConst.SSLTConnectorId.M07_58F9F_2:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_2;
                    break;

                case CalKitConst.SSLTConnectorId.M07_58F9F_5:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_5;
                    break;

                case CalKitConst.SSLTConnectorId.M07_58F9F_6:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_6;
                    break;

                case CalKitConst.SSLTConnectorId.M07_58F9F_7:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_7;
                    break;

                case CalKitConst.SSLTConnectorId.M07_58F9F_4:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_4;
                    break;

                default:
                    ConnetorId = CalKitConst.ConnetorId.UserDefine;
                    break;
            }
            return ConnetorId;
        }

        /// <summary>
        /// Uses the same mapping as EncodeSSLTId but for SSST ids, again falling back to
        /// UserDefine.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSSSTId(CalKitConst.SSSTConnectorId SSSTId)
        {
            CalKitConst.ConnetorId ConnetorId;
            switch (SSSTId)
            {
                case CalKitConst.SSSTConnectorId.UserDefine:
                    ConnetorId = CalKitConst.ConnetorId.UserDefine;
                    break;
                case CalKitConst.SSSTConnectorId.MilCompliant1p85mm:
                    ConnetorId = CalKitConst.ConnetorId.MilCompliant1p85mm_220;
                    break;
                case CalKitConst.SSSTConnectorId.C_Coarse:
                    ConnetorId = CalKitConst.ConnetorId.C_Coarse_220;
                    break;
                case CalKitConst.SSSTConnectorId.M07_58F9F_3:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_3;
                    break;
                case CalKitConst.SSSTConnectorId.M07_58F9F_2:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_2;
                    break;
                case CalKitConst.SSSTConnectorId.M07_58F9F_5:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_5;
                    break;
                case CalKitConst.SSSTConnectorId.M07_58F9F_6:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_6;
                    break;
                case CalKitConst.SSSTConnectorId.M07_58F9F_7:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_7;
                    break;
                case CalKitConst.SSSTConnectorId.M07_58F9F_4:
                    ConnetorId = CalKitConst.ConnetorId.M07_58F9F_4;
                    break;
                default:
                    ConnetorId = CalKitConst.ConnetorId.UserDefine;
                    break;
            }
            return ConnetorId;
        }

        /// <summary>
        /// The default label shares the WR42_22bits case, so any unlisted waveguide kit id becomes
        /// WR42_WG16_9.
        /// </summary>
        private CalKitConst.ConnetorId EncodeWaveguideSSLT(CalKitConst.SSLTWaveGuideKitId WaveguideSSLT)
        {
            CalKitConst.ConnetorId ConnetorId;
            switch (WaveguideSSLT)
            {
                case CalKitConst.SSLTWaveGuideKitId.WR42_22bits:
                default:
                    ConnetorId = CalKitConst.ConnetorId.WR42_WG16_9;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR62_15bits:
                    ConnetorId = CalKitConst.ConnetorId.WR62_WG12_9;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR62_22bits:
                    ConnetorId = CalKitConst.ConnetorId.WR62_WG12_8;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR90_15bits:
                    ConnetorId = CalKitConst.ConnetorId.WR90_WG10_8;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR90_22bits:
                    ConnetorId = CalKitConst.ConnetorId.WR90_WG10_7;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR112_15bits:
                    ConnetorId = CalKitConst.ConnetorId.WR112_WG9_8;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR112_22bits:
                    ConnetorId = CalKitConst.ConnetorId.WR112_WG9_7;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR137_15bits:
                    ConnetorId = CalKitConst.ConnetorId.WR137_WG8_8;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR137_22bits:
                    ConnetorId = CalKitConst.ConnetorId.WR137_WG8_7;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR187_15bits:
                    ConnetorId = CalKitConst.ConnetorId.WR187_WG7_8;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WR187_22bits:
                    ConnetorId = CalKitConst.ConnetorId.WR187_WG7_7;
                    break;
            }
            return ConnetorId;
        }

        /// <summary>
        /// Both radio buttons share this handler, and CheckedChanged fires for the button being
        /// unchecked too, so only the button that became checked acts.
        /// </summary>
        private void fileTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                // The button is identified by its Name string, so renaming that control would send
                // every selection to the cal kit branch.
                if (((RadioButton)sender).Name == "autoCalCharRadioButton")
                {
                    IsAutoCal = true;
                    this.calKitOnlyGroupBox.Enabled = false;
                }
                else
                {
                    IsAutoCal = false;
                    this.calKitOnlyGroupBox.Enabled = true;
                }

            }
        }
    }
}
