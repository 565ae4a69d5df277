/*
 * A settings dialog that saves either an AutoCal characterization file (.acd) or a calibration kit
 * coefficient file (.ccf) to a folder the user picks. When events are subscribed, the line type
 * and cal method lists are filled and their first entries selected. The selection handlers then
 * chain: line type forces the cal method, the cal method rebuilds the cal kit list, and the cal
 * kit choice sets ConnetorId. The OK handler then writes the chosen file, using that ConnetorId
 * for a cal kit. LineType, CalMethod, IsAutoCal, IsVesuvius and the connector ids are inherited
 * state shared by these handlers and the middle-tier objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    /// <summary>
    /// The dialog has two modes chosen by the radio buttons. Cal kit controls are enabled only when
    /// the cal kit radio button is checked, and Vesuvius mode locks the dialog into cal kit mode.
    /// </summary>
    public class SaveCalKitDlgVectorStar : BaseManageCalKitDialogControl
    {

        #region instance variables...

        /// <summary>
        /// Connector chosen through calKitSel; it is set only in calKitSel_SelectedIndexChanged and
        /// read in applyButton_Click, where it picks the kit written to XML.
        /// </summary>
        private CalKitConst.ConnetorId ConnetorId;
        /// <summary>
        /// Supplies the display lists for the line type and cal method combo boxes and turns their
        /// selected indexes back into enum values, so list order and decode order must match.
        /// </summary>
        private LineTypeCalMethod LineTCalM = new LineTypeCalMethod();
        /// <summary>
        /// Builds the connector name lists for calKitSel and decodes a calKitSel index into a
        /// connector id; it reads MTCalibrator, LineType and CalMethod, so those must be copied in
        /// before its lists are rebuilt.
        /// </summary>
        private saveCalKitConnectorList SaveList = new saveCalKitConnectorList();
        #endregion
        #region controlwidgets...
        private ComboBox calKitSel;
        private ComboBox calMethodSel;
        private ComboBox lineTypeSel;
        private Label calKitNameLabel;
        private Label calMethodLabel;
        private Label lineTypeLabel;
        private Button cancelButton;
        private Button applyButton;
        private SaveFileDialog saveFileDialog1;
        private Label noteLabel;
        private GroupBox calKitOnlyGroupBox;
        private GroupBox selectGroupBox;
        private RadioButton calkitRadioButton;
        private RadioButton autoCalCharRadioButton;
        #endregion
        #region Constructors/Dispose...

        /// <summary>
        /// Builds the designer controls only; the lists are filled later, when
        /// SubscribeEvents(true) calls updateThisForm.
        /// </summary>
        public SaveCalKitDlgVectorStar()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        #endregion
        #region computed properities...

        /// <summary>
        /// Read from MTCalibrator on every access rather than cached, so it follows whatever
        /// calibrator the base class holds at that moment.
        /// </summary>
        private ICalKitFileReaderWriter CalKitManager
        {
            get { return MTCalibrator.CalKitAccess.CalKitFileReaderWriter; }
        }

        #endregion
        #region event subscriptions...

        /// <summary>
        /// Only subscribing rebuilds the form; unsubscribing leaves the widget state as it is.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // MUST call parent's method first for Subscribe/Unsubscribe to work.
            base.SubscribeEvents(subscribe);
            if (subscribe)
                updateThisForm();
        }
        #endregion
        #region handlers for connector/dimension/connectornameswidgets...
        /// <summary>
        /// Order matters here: calMethodSel is filled before lineTypeSel, so its handler first runs
        /// with the inherited LineType. The line type handler that follows then corrects the cal
        /// method and rebuilds the cal kit list.
        /// </summary>
        private void updateThisForm()
        {
            //  inform the SaveCalKitConnectorList object that while Connecotr Visible doesn't have yet have a 
            //  MiddleTier representation, in fact all connectors Male/Female can replace the "LineType" field as well as the 
            //  "Connector" field in CalSetOrAcc responsibility designations.  This saves us from redefining a new method that creates
            //  a new Object singlton for each.
            SaveList.MTCalibrator = this.MTCalibrator;
            // Copied before any list is rebuilt, because the SelectedIndex assignments below fire
            // handlers that call updateCalKitSel, which reads these values from SaveList.
            SaveList.LineType = this.LineType;
            SaveList.CalMethod = this.CalMethod;
            // After Clear the selection is -1, so setting index 0 raises SelectedIndexChanged and
            // runs calMethodSel_SelectedIndexChanged, which decodes CalMethod and rebuilds the cal
            // kit list.
            calMethodSel.Items.Clear();
            calMethodSel.Items.AddRange(LineTCalM.CalMethodList(SystemControl.ValleNor));
            calMethodSel.SelectedIndex = 0;
            // Same pattern: setting index 0 on the refilled list runs
            // lineTypeSel_SelectedIndexChanged, which sets LineType, adjusts the cal method and
            // rebuilds the cal kit list.
            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(LineTCalM.CalKitLineTypeList());
            lineTypeSel.SelectedIndex = 0;
            // In Vesuvius mode only cal kit files can be saved, with the first line type and cal
            // method. Checking calkitRadioButton fires fileTypeRadioButton_CheckedChanged, which
            // clears IsAutoCal and enables the cal kit group before the individual selectors are
            // disabled.
            if (IsVesuvius)
            {
                calkitRadioButton.Checked = true;
                autoCalCharRadioButton.Enabled = false;
                lineTypeSel.Enabled = false;
                lineTypeLabel.Enabled = false;
                calMethodSel.Enabled = false;
                calMethodLabel.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds calKitSel from SaveList for the current line type and cal method. Index 0 must
        /// exist: on an empty ConnectorType list, setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void updateCalKitSel()
        {
            if (!IsVesuvius)
                SaveList.getCorrectConnectorType();
            else
                SaveList.getCorrectConnectorTypeVesuvius();

            calKitSel.Items.Clear();
            calKitSel.Items.AddRange(SaveList.ConnectorType);
            // Setting the index runs calKitSel_SelectedIndexChanged, so ConnetorId always matches
            // the first entry after a rebuild. If the index was already 0 and the list was not
            // cleared to -1, no event would fire, which is why Clear comes first.
            calKitSel.SelectedIndex = 0;
        }

        #endregion
        #region handlers for operation control buttons...

        /// <summary>
        /// Root folder for saved files; the AutoCal and Data subfolders below it are used as
        /// starting folders in the save dialog.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData; }
        }

        /// <summary>
        /// Shows the on-screen keyboard for the file dialog and closes it again in finally, whether
        /// the save succeeds, is cancelled or throws. IOException text is shown to the user as is;
        /// any other exception gets a generic message and is written to the event log.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Data path may be not there...
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);

            }//END if ==false

            this.saveFileDialog1.FilterIndex = 1;
            // With OverwritePrompt the dialog asks before reusing an existing name, which is why
            // the later File.Copy can overwrite without asking again.
            this.saveFileDialog1.OverwritePrompt = true;

            string nameStr = "";

            try
            {
                //Start to work
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                // AutoCal branch: the suggested name defaults to Characterization.acd and becomes
                // the serial number plus .acd when the header can be read, so serialnum 123 gives
                // 123.acd.
                if (IsAutoCal)
                {
                    //AutoCal
                    nameStr = "Characterization.acd";
                    if (SystemControl.Characterization.readHeaderInfo())
                    {
                        nameStr = SystemControl.Characterization.serialnum + ".acd";
                    }

                    saveFileDialog1.InitialDirectory = DataPath + "\\AutoCal";
                    saveFileDialog1.FileName = nameStr;
                    saveFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd";

                    DialogResult dlgResult = this.saveFileDialog1.ShowDialog();
                    if (!dlgResult.Equals(DialogResult.Cancel))
                    {
                        // The selected characterization must exist and be non-empty. This is
                        // checked only after the user has chosen a target, so a missing file shows
                        // the warning after the dialog closes.
                        if (CheckIfCharcFileExist())
                        {
                            // WriteCharacterizationFile reports failure through its return value
                            // rather than an exception, so false is turned into the same error box
                            // the generic catch uses.
                            if (!SystemControl.Characterization.WriteCharacterizationFile(saveFileDialog1.FileName))
                                MessageBox.Show(this, "System fails when saving to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, "Characterization file does not exist.", "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                    }
                }
                else
                {
                    //Cal Kit	
                    nameStr = "CalKit.ccf";

                    string calKitxmlfileName = SystemControl.SystemPath.TempPath + "\\" + "CalKit.ccf";

                    CalKitManager.WriteKitToXMLFile(LineType, CalMethod, ConnetorId, calKitxmlfileName);
                    // Reading the connector type fills ConnectorIdStr, which is used on the next
                    // line, so this call must come before the name is built.
                    CalKitManager.readXMLConnectorType(calKitxmlfileName);
                    
                    // Name is connector string, underscore, serial number read from the temp XML;
                    // ConnectorIdStr A and serial 123 give the suggested name A_123.ccf.
                    nameStr = CalKitManager.ConnectorIdStr + "_" +
                                    this.CalKitManager.readXMLSerialNumber(calKitxmlfileName);

                    this.saveFileDialog1.FileName = nameStr + ".ccf";
                    this.saveFileDialog1.Filter = "CalKitCoefficient Files (*.ccf)|*.ccf";
                    this.saveFileDialog1.InitialDirectory = this.DataPath + "\\Data";

                    DialogResult dlgResult = this.saveFileDialog1.ShowDialog();

                    if (!dlgResult.Equals(DialogResult.Cancel))
                    {
                        // The temp file is copied to the chosen path with overwrite set to true;
                        // the user already confirmed any overwrite in the dialog.
                        File.Copy(calKitxmlfileName, this.saveFileDialog1.FileName, true);

                    }//END if DialogRes

                }//END if IsAutoCal ... else

            }
            catch (IOException ex)
            {
                // IOException is caught before the general handler, so file system errors show
                // their own message and are not logged.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception msgEx)
            {
                MessageBox.Show(this, "System fails when saving to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.WriteErrorToEventLog("SaveCalKitError:" + msgEx.ToString());
            }
            finally
            {
                Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }//END try ... catch

        }
        #endregion
        #region methods to ckeck if file exists...
        
         /// <summary>
         /// Returns true only when Selected.acd exists under AutocalPath and has a length above
         /// zero; a zero-byte file counts as missing. The name is appended with no separator, so
         /// AutocalPath has to end with one.
         /// </summary>
         private bool CheckIfCharcFileExist()
        {
            bool RC = true;

            string path = SystemControl.SystemPath.AutocalPath + "Selected.acd";

            //Check if file exists
            if (!File.Exists(path)) RC = false;

            if (RC)
            {
                //Check if file empty
                FileInfo temp = new FileInfo(path);
                if (temp.Length == 0)
                    RC = false;                
            }

            return RC;
        }


        #endregion
        #region handlers for connector/dimension selection widgets...

        /// <summary>
        /// Sets LineType and pushes it into SaveList before updateCalMethodSel, whose index change
        /// can run the cal method handler that rebuilds the cal kit list from SaveList.
        /// </summary>
        private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            LineType = LineTCalM.DecodeCalKitLineType(lineTypeSel.SelectedIndex);
            SaveList.LineType = this.LineType;
            updateCalMethodSel();
            // The cal kit list is rebuilt again here. Setting the cal method to its current index
            // raises no event, so this call covers the case where the cal method did not change.
            updateCalKitSel();

        }

        private void calMethodSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodes the index through the same LineTypeCalMethod that filled the list, so list
            // order and enum mapping stay in step.
            CalMethod = LineTCalM.DecodeCalMethod(calMethodSel.SelectedIndex);
            SaveList.CalMethod = this.CalMethod;
            updateCalKitSel();

        }

        /// <summary>
        /// Waveguide locks the cal method selector at index 1; every other line type resets it to
        /// index 0 and unlocks it. An index that actually changes fires
        /// calMethodSel_SelectedIndexChanged.
        /// </summary>
        private void updateCalMethodSel()
        {
            if (LineType == MTEnum.LineType.Waveguide)
            {
                calMethodSel.SelectedIndex = 1;
                calMethodSel.Enabled = false;

            }
            else
            {
                calMethodSel.SelectedIndex = 0;
                calMethodSel.Enabled = true;

            }//END if ... else
        }


        /// <summary>
        /// Maps the selected cal kit entry to ConnetorId through an intermediate id whose type
        /// depends on LineType and CalMethod. Combinations not listed here, such as Microstrip or a
        /// waveguide method other than SSLT, leave ConnetorId unchanged from before.
        /// </summary>
        private void calKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {

            switch (LineType)
            {
                case MTEnum.LineType.Coaxial:
                case MTEnum.LineType.Nondispersive:
                    //coaxial connector
                    switch (CalMethod)
                    {
                        // SOLT/SOLR and LRL/LRM share the SOLX connector list; Vesuvius uses its
                        // own decode of the same index.
                        case MTEnum.CalMethod.SOLTOrSOLR:
                        case MTEnum.CalMethod.LRLOrLRM:
                            //SOLT
                            if (IsVesuvius)
                                SOLXId = SaveList.DecodeCoaxSOLX_Vesuvius(calKitSel.SelectedIndex);
                            else
                                SOLXId = SaveList.DecodeCoaxSOLX(calKitSel.SelectedIndex);

                            ConnetorId = EncodeSOLXId(SOLXId);
                            break;

                        case MTEnum.CalMethod.SSLT:
                            //SSLT
                            SSLTId = SaveList.DecodeCoaxSSL(calKitSel.SelectedIndex);
                            ConnetorId = EncodeSSLTId(SSLTId);
                            break;

                        case MTEnum.CalMethod.SSST:
                            //SSST
                            SSSTId = SaveList.DecodeCoaxSSS(calKitSel.SelectedIndex);
                            ConnetorId = EncodeSSSTId(SSSTId);
                            break;
                    }
                    break;

                // Only SSLT is handled for waveguide, matching updateCalMethodSel, which locks the
                // method selector for waveguide.
                case MTEnum.LineType.Waveguide:
                    //waveguide connector
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SSLT:
                            //SSLT
                            SSLTWaveguideId = SaveList.DecodeWaveguideSSL(calKitSel.SelectedIndex);
                            ConnetorId = EncodeWaveguideSSLT(SSLTWaveguideId);
                            break;
                    }
                    break;
            }

            // The note label is shown only when the chosen connector is VISIBLE.
            if (ConnetorId == CalKitConst.ConnetorId.VISIBLE)
            {
                noteLabel.Visible = true;
            }
            else
            {
                noteLabel.Visible = false;
            }
        }


        /// <summary>
        /// Translates a SOLX connector id into the shared ConnetorId used by the kit writer. The
        /// Vesuvius waveguide ids map to the W and WR ids, for example VESUVIUS_W10 becomes
        /// W10_Rev2, and any value not listed falls back to N_M.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSOLXId(CalKitConst.SOLXConnectorId SOLXId)
        {
            CalKitConst.ConnetorId RC;

            switch (SOLXId)
            {
                case CalKitConst.SOLXConnectorId.NIST3_5SOL:
                    RC = CalKitConst.ConnetorId.NIST3_5SOL;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.SMA_M:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SMA_M;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.SMA_F:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SMA_F;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.WSMA_M:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WSMA_M;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.TOSM54:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.TOSM54;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.APC_3_5:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.APC_3_5;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.APC_7:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.APC_7;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.TRL:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.TRL;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.N_M:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.N_M;
                    break;

                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_W10:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.W10_Rev2;
                    break;

                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_W11:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.W11;
                    break;

                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_W12:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.W12;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_WR28:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR28;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_WR34:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR34;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_WR42:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR42;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_WR51:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR51;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VESUVIUS_WR62:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR62;
                    break;

                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.WG7:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WG7;
                    break;

                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.VISIBLE:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.VISIBLE;
                    break;

                default:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.N_M;
                    break;
            }
            return RC;
        }

        /// <summary>
        /// SSLT coax ids map onto the same W and WR ConnetorId values; for example WG12 becomes
        /// W10_Rev2 and WG18 becomes WR28. An unlisted value falls back to VISIBLE.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSSLTId(CalKitConst.SSLTConnectorId SSLTId)
        {
            CalKitConst.ConnetorId RC;

            switch (SSLTId)
            {
                case CalKitConst.SSLTConnectorId.VISIBLE:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.VISIBLE;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG12:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.W10_Rev2;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG11:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.W11;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG14:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.W12;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG18:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR28;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG20:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR34;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG22:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR42;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG24:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR51;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.WG26:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR62;
                    break;

                default:
                    RC = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.VISIBLE;
                    break;
            }
            return RC;
        }

        /// <summary>
        /// SSST ids follow the same pattern as SSLT, for example COU_12 becomes W10_Rev2 and COU_26
        /// becomes WR62. An unlisted value falls back to VISIBLE.
        /// </summary>
        private CalKitConst.ConnetorId EncodeSSSTId(CalKitConst.SSSTConnectorId SSSTId)
        {
            CalKitConst.ConnetorId RC;

            switch (SSSTId)
            {
                case CalKitConst.SSSTConnectorId.VISIBLE:
                    RC = CalKitConst.ConnetorId.VISIBLE;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_12:
                    RC = CalKitConst.ConnetorId.W10_Rev2;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_14:
                    RC = CalKitConst.ConnetorId.W11;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_16:
                    RC = CalKitConst.ConnetorId.W12;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_18:
                    RC = CalKitConst.ConnetorId.WR28;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_20:
                    RC = CalKitConst.ConnetorId.WR34;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_22:
                    RC = CalKitConst.ConnetorId.WR42;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_24:
                    RC = CalKitConst.ConnetorId.WR51;
                    break;
                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.COU_26:
                    RC = CalKitConst.ConnetorId.WR62;
                    break;

                default:
                    RC = CalKitConst.ConnetorId.VISIBLE;
                    break;
            }
            return RC;
        }

        /// <summary>
        /// WG_10, WG_11 and WG_12 have their own waveguide SSLT ids, while WG_14 through WG_26
        /// reuse the W and WR ids, for example WG_14 becomes W10_Rev2. An unlisted value falls back
        /// to Waveguide_10SSLT.
        /// </summary>
        private CalKitConst.ConnetorId EncodeWaveguideSSLT(CalKitConst.SSLTWaveGuideKitId WaveguideSSLT)
        {
            CalKitConst.ConnetorId RC;

            switch (WaveguideSSLT)
            {
                case CalKitConst.SSLTWaveGuideKitId.WG_10:
                    RC = CalKitConst.ConnetorId.Waveguide_10SSLT;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_11:
                    RC = CalKitConst.ConnetorId.Waveguide_11SSLT;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_12:
                    RC = CalKitConst.ConnetorId.Waveguide_12SSLT;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_14:
                    RC = CalKitConst.ConnetorId.W10_Rev2;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_15:
                    RC = CalKitConst.ConnetorId.W11;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_16:
                    RC = CalKitConst.ConnetorId.W12;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_18:
                    RC = CalKitConst.ConnetorId.WR28;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_20:
                    RC = CalKitConst.ConnetorId.WR34;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_22:
                    RC = CalKitConst.ConnetorId.WR42;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_24:
                    RC = CalKitConst.ConnetorId.WR51;
                    break;

                case CalKitConst.SSLTWaveGuideKitId.WG_26:
                    RC = CalKitConst.ConnetorId.WR62;
                    break;

                default:
                    RC = CalKitConst.ConnetorId.Waveguide_10SSLT;
                    break;
            }
            return RC;
        }

        #endregion
        #region handlers for selection of file type widgets...
        /// <summary>
        /// Both radio buttons share this handler. Each switch raises CheckedChanged on the button
        /// being cleared as well as the one being set, so only the newly checked one acts. The
        /// button is told apart by its Name string, so renaming a control changes which branch
        /// runs.
        /// </summary>
        private void fileTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                if (((RadioButton)sender).Name == "autoCalCharRadioButton")
                {
                    this.IsAutoCal = true;
                    // AutoCal mode disables the whole cal kit group, because those selections are
                    // used only by the cal kit branch of applyButton_Click.
                    this.calKitOnlyGroupBox.Enabled = false;

                }
                else//calkitRadioButton
                {
                    this.IsAutoCal = false;
                    this.calKitOnlyGroupBox.Enabled = true;

                }//END if((RadioButton) sender).Name ... else

            }//END if((RadioButton) sender).Checked 

        }//END fileTypeRadioButton_CheckedChanged

        #endregion
        #region Clean up any resources being used...

        /// <summary>
        /// Releases the designer component container, if one was created, before the base class
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code...

        /// <summary>
        /// The combo box items set here are replaced at runtime by updateThisForm and
        /// updateCalKitSel. AutoCal is checked before its CheckedChanged handler is attached, so no
        /// handler runs during construction, and the cal kit group is disabled directly to match.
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
            // SaveCalKitDlgVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(391, 279);
            this.Name = "SaveCalKitDlgVectorStar";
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

    }//END class SaveCalKitDlgVectorStar

}//END namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
