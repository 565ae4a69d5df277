/*
 * Windows Forms dialog for browsing and defining calibration kits, and for showing AutoCal
 * characterization header info. A radio pair switches between AutoCal mode, where the info and
 * Display buttons read the characterization header, and cal-kit mode, which enables the line type,
 * cal method, standard and microstrip selectors. Each selector change copies line type and cal
 * method into the shared Connector list, rebuilds the standard list and decodes the chosen index
 * into the matching id. The info buttons then push those ids into a standard or user-defined
 * sub-dialog from DialogCollections and call changeDialog_Click. SubscribeEvents(true) fills the
 * form and hooks seven user-define dialogs; SubscribeEvents(false) unhooks the same handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    /// <summary>
    /// Holds no selection state of its own: LineType, CalMethod, the various connector ids,
    /// MicrostripKitId, IsAutoCal and subDialogName are inherited members that the handlers below
    /// read and write.
    /// </summary>
    public class CalKitInfoDlgVectorStar : BaseManageCalKitDialogControl
    {
        #region declaration

        /// <summary>
        /// Alias of the inherited m_Connector, set in the constructor. Its LineType, CalMethod and
        /// MTCalibrator must be assigned before getCorrectConnectorType is called, so that
        /// ConnectorType lists the labels for the current selection.
        /// </summary>
        private ConnectorList Connector;
        private System.Windows.Forms.Label lineTypeLabel;
        private System.Windows.Forms.ComboBox lineTypeComboBox;
        private System.Windows.Forms.Button calKitInfoButton;
        private System.Windows.Forms.Label selectCalKitLabel;
        private System.Windows.Forms.ComboBox selectCalKitComboBox;
        private System.Windows.Forms.Label calMethodLabel;
        private System.Windows.Forms.ComboBox calmethodComboBox;
        private System.Windows.Forms.Label microstripKitLabel;
        private System.Windows.Forms.Button microstripInfoButton;
        private System.Windows.Forms.ComboBox microstripKitSel;
        private System.Windows.Forms.GroupBox selectGroupBox;
        private System.Windows.Forms.RadioButton calkitRadioButton;
        private System.Windows.Forms.RadioButton autoCalCharRadioButton;
        private System.Windows.Forms.GroupBox calKitOnlyGroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox calKitNamePE;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.ComboBox ConnectorSexComboBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button displayButton;

        // Secondary class
        private LineTypeCalMethod lineTCalM = new LineTypeCalMethod();

        /// <summary>
        /// Designer component container. Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion declaration


        /// <summary>
        /// InitializeComponent runs first so that the controls exist before any handler can fire.
        /// Connector is then bound to the base class's connector list, which means both classes
        /// work on the same object.
        /// </summary>
        public CalKitInfoDlgVectorStar()
        {
            InitializeComponent();
            Connector = m_Connector;
        }

        #region properties

        /// <summary>
        /// Read through MTCalibrator on every access, so it always follows whichever calibrator is
        /// currently assigned. The OK path uses it to reserve slots and to pass a temporary name
        /// and index to the next dialog.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitAccessPoint CalKitAccess
        {
            get { return this.MTCalibrator.CalKitAccess; }
        }


        #endregion properties

        #region local methods

        /// <summary>
        /// The base subscription runs first. The Vesuvius reset of the name box and the OK button
        /// runs on both subscribe and unsubscribe. The attach and detach lists use the same seven
        /// DialogCollections keys and handlers. If a key is added to one branch only, the dialog
        /// either keeps a handler after closing or never refreshes. Each cast throws
        /// InvalidCastException if the stored dialog is a different type.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (IsVesuvius)
            {
                // For Vesuvius:
                // Force user to enter the name of the cal kit to be added in the Edit box
                // Disable the OK button at first
                // Clear name of cal kit to be added in Edit box
                this.calKitNamePE.Text = "";
                this.OKbutton.Enabled = false;
            }

            // updateThisForm runs before the handlers are attached, so the form is filled once
            // without reacting to sub-dialog changes.
            if (subscribe)
            {
                this.updateThisForm();

                // After subscription, whenever a KitInfoDialog's Undo or Save button is invoked,
                // update this dialog.

                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent += CalKitInfoDlgVectorStar_ValueChangedEvent;

                // Waveguide dialog
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent += CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent += CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent += CalKitInfoDlgVectorStar_ValueChangedEvent;


                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += CalKitInfoMicrostripDlg_ValueChangedEvent;
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -= CalKitInfoDlgVectorStar_ValueChangedEvent;

                // Waveguide dialog
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent -= CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent -= CalKitInfoDlgVectorStar_ValueChangedEvent;
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent -= CalKitInfoDlgVectorStar_ValueChangedEvent;


                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= CalKitInfoMicrostripDlg_ValueChangedEvent;
            }
        }

        /// <summary>
        /// Only the microstrip user-define dialog is wired here. After an Undo or Save there, only
        /// the microstrip kit list and its selection are rebuilt.
        /// </summary>
        void CalKitInfoMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            this.updateMicrostrip();
        }

        /// <summary>
        /// Rebuilds the standard list after a user-define dialog changes a kit's name. It then
        /// reselects the current id by setting Text to its encoded label. On a DropDownList combo
        /// this selects the item with matching text. Coax and MixedMode share encoders that also
        /// take the sex value. Microstrip and waveguide encoders take the id only. Any cal method
        /// other than the three handled leaves the text as it was.
        /// </summary>
        void CalKitInfoDlgVectorStar_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            this.ConnectorSexComboBox.Items.Clear();
            this.ConnectorSexComboBox.Items.Add("M");
            this.ConnectorSexComboBox.Items.Add("F");

            this.selectCalKitComboBox.Items.Clear();
            // Refreshes Connector.ConnectorType from the Connector's current line type and method
            // before it is copied into the combo.
            Connector.getCorrectConnectorType();
            this.selectCalKitComboBox.Items.AddRange(Connector.ConnectorType);

            switch (this.LineType)
            {
                case MTEnum.LineType.Coax:
                case MTEnum.LineType.MixedMode:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                            this.selectCalKitComboBox.Text = Connector.EncodeCoaxSOLX(SOLXId, ao);
                            break;
                        case MTEnum.CalMethod.SSL:
                            this.selectCalKitComboBox.Text = Connector.EncodeCoaxSSL(SSLTId, ao);
                            break;
                        case MTEnum.CalMethod.SSS:
                            this.selectCalKitComboBox.Text = Connector.EncodeCoaxSSS(SSSTId, ao);
                            break;
                    }
                    break;
                case MTEnum.LineType.Microstrip:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                            this.selectCalKitComboBox.Text = Connector.EncodeMicrostripSOLX(SOLXId);
                            break;
                        case MTEnum.CalMethod.SSL:
                            this.selectCalKitComboBox.Text = Connector.EncodeMicrostripSSL(SSLTId);
                            break;
                        case MTEnum.CalMethod.SSS:
                            this.selectCalKitComboBox.Text = Connector.EncodeMicrostripSSS(SSSTId);
                            break;
                    }
                    break;
                case MTEnum.LineType.Waveguide:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                            this.selectCalKitComboBox.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                            break;
                        case MTEnum.CalMethod.SSL:
                            this.selectCalKitComboBox.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                            break;
                        case MTEnum.CalMethod.SSS:
                            this.selectCalKitComboBox.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Called on subscribe. It pushes the current calibrator and selection into Connector and
        /// refills all combo boxes. Setting SelectedIndex to 0 after Items.Clear (which leaves the
        /// index at -1) raises each SelectedIndexChanged handler. So LineType and CalMethod are
        /// reset to the first list entries, and the standard ids are decoded from index 0. An empty
        /// list would make any of these assignments throw ArgumentOutOfRangeException.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = this.MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            // The Display button spans x 117 to 197. At 230 the Close button clears it. At 170 the
            // Close button overlaps that area, so it is moved there only when Display is hidden.
            if (this.autoCalCharRadioButton.Checked == true)
            {
                this.closeButton.Location = new Point(230, 265);
                this.displayButton.Visible = true;
            }
            else
            {
                this.displayButton.Visible = false;
                this.closeButton.Location = new Point(170, 265); 
            }
            this.lineTypeComboBox.Items.Clear();
            this.calmethodComboBox.Items.Clear();
            this.selectCalKitComboBox.Items.Clear();

            this.lineTypeComboBox.Items.AddRange(lineTCalM.LineTypeList());
            // The method list depends on SystemControl.ValleNor, so its length and order can
            // differ between systems. DecodeCalMethod must map indices from this same list.
            this.calmethodComboBox.Items.AddRange(lineTCalM.CalMethodList(SystemControl.ValleNor));

            ConnectorSexComboBox.Items.Clear();
            ConnectorSexComboBox.Items.Add("M");
            ConnectorSexComboBox.Items.Add("F");
            
            Connector.getCorrectConnectorType();
            this.selectCalKitComboBox.Items.AddRange(Connector.ConnectorType);

            // Order matters. The line type and method handlers each rebuild the standard list and
            // select index 0, and the standard handler then decodes that entry. The explicit
            // standard selection on the next line follows those handlers.
            this.lineTypeComboBox.SelectedIndex = 0;
            this.calmethodComboBox.SelectedIndex = 0;
            this.selectCalKitComboBox.SelectedIndex = 0;

            // With these greyed out, a Vesuvius user stays on the first line type and cal method
            // chosen above.
            if (IsVesuvius == true)
            {
                // Grey out line type and cal method
                this.lineTypeComboBox.Enabled = false;
                this.lineTypeLabel.Enabled = false;
                this.calmethodComboBox.Enabled = false;
                this.calMethodLabel.Enabled = false;
            }

            updateMicrostrip();
        }         

        /// <summary>
        /// Replaces whatever items the combo already holds, including the designer's defaults, with
        /// Connector's microstrip kit list. It then selects the entry whose text matches the
        /// encoded MicrostripKitId.
        /// </summary>
        protected void updateMicrostrip()
        {
            this.microstripKitSel.Items.Clear();
            this.microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());

            this.microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId); 
        }
        #endregion local methods

        #region combobox / button

        /// <summary>
        /// In AutoCal mode it shows the characterization header: serial number, plus start and stop
        /// frequencies formatted with Hertz units. If readHeaderInfo returns false, an error box
        /// appears instead. Otherwise, indices below UserDefineStartIndex open the read-only
        /// standard info dialogs, and the rest open the user-define dialogs. Each branch sets
        /// subDialogName and pushes the current id (and, except for waveguide, the sex value) into
        /// that dialog before changeDialog_Click runs.
        /// </summary>
        private void calKitInfoButton_Click(object sender, EventArgs e)
        {
            if (IsAutoCal == true)
            {
                String serialNum = "";
                String startFreq = "";
                String stopFreq = "";
                String text = "";

                if (SystemControl.Characterization.readHeaderInfo() == true)
                {
                    serialNum = SystemControl.Characterization.serialnum;
                    startFreq = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(SystemControl.Characterization.startf, Terminator.TerminatorType.HertzUnitAscii);
                    stopFreq = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(SystemControl.Characterization.stopf, Terminator.TerminatorType.HertzUnitAscii);

                    text = "PLD Serial#: " + serialNum + Environment.NewLine +
                           "Start Frequency: " + startFreq + Environment.NewLine +
                           "Stop Frequency: " + stopFreq;
                    MessageBox.Show(this, text, "Characterization File Info", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    MessageBox.Show(this, "Fail to read: serial number or start/stop frequency", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }   
            }
            else
            {
                BaseCalKitDialogControl b = new BaseCalKitDialogControl();
               

                b.LineType = LineType;
                b.CalMethod = CalMethod;
               
                
                // The comparison is by position in the combo list, so built-in standards must
                // precede the user-defined ones. For example, with a start index of 4, selections
                // 0 to 3 take this branch and 4 upward take the user-define branch.
                if (this.selectCalKitComboBox.SelectedIndex < Connector.UserDefineStartIndex())
                {
                    switch (this.LineType)
                    {
                        case MTEnum.LineType.Coax:
                        case MTEnum.LineType.MixedMode:
                        case MTEnum.LineType.Microstrip:
                            switch (this.CalMethod)
                            {
                                case MTEnum.CalMethod.SOLT:
                                case MTEnum.CalMethod.SOLR:
                                    subDialogName = "StndrdInfoSOLXDialog";
                                    ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = this.SOLXId;
                                    ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = ao;
                                    break;
                                case MTEnum.CalMethod.SSL:
                                    subDialogName = "StndrdInfoSSLDialog";
                                    ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = this.SSLTId;
                                    ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = ao;
                                    break;
                                case MTEnum.CalMethod.SSS:
                                    subDialogName = "StndrdInfoSSSDialog";
                                    ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = this.SSSTId;
                                    ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = ao;
                                    break;
                            }
                            break;
                        case MTEnum.LineType.Waveguide:
                            switch (this.CalMethod)
                            {
                                case MTEnum.CalMethod.SSL:
                                    subDialogName = "WvgdInfoSSLDialog";
                                    ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                                    break;
                                case MTEnum.CalMethod.SSS:
                                    subDialogName = "WvgdInfoSSSDialog";
                                    ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = this.SSSTWaveguideId;
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    switch (this.LineType)
                    {
                        case MTEnum.LineType.Coax:
                        case MTEnum.LineType.MixedMode:
                        case MTEnum.LineType.Microstrip:
                            switch (this.CalMethod)
                            {
                                case MTEnum.CalMethod.SOLT:
                                case MTEnum.CalMethod.SOLR:
                                    subDialogName = "UserDefineSOLLDialog";
                                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = this.SOLXId;
                                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = ao;
                                    break;
                                case MTEnum.CalMethod.SSL:
                                    subDialogName = "UserDefineSSLLDialog";
                                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = this.SSLTId;
                                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = ao;
                                    break;
                                case MTEnum.CalMethod.SSS:
                                    subDialogName = "UserDefineSSSDialog";
                                    ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = this.SSSTId;
                                    ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = ao;
                                    break;
                            }
                            break;
                        case MTEnum.LineType.Waveguide:
                            switch (this.CalMethod)
                            {
                                case MTEnum.CalMethod.SOLT:
                                case MTEnum.CalMethod.SOLR:
                                    subDialogName = "UserDefineWvgdSOLLDialog";
                                    ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = this.SOLXWaveguideId;
                                    break;
                                case MTEnum.CalMethod.SSL:
                                    subDialogName = "UserDefineWvgdSSLLDialog";
                                    ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                                    break;
                                case MTEnum.CalMethod.SSS:
                                    subDialogName = "UserDefineWvgdSSSDialog";
                                    ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = this.SSSTWaveguideId;
                                    break;
                            }
                            break;
                    }
                }
                // The raw combo index is handed to CalKitAccess before the dialog switch, so the
                // opened dialog can refer to it.
                this.CalKitAccess.TempUserDefinedIndex = this.selectCalKitComboBox.SelectedIndex;
                changeDialog_Click(sender, e);
            }
        }

        /// <summary>
        /// Same split as the cal kit button, but for microstrip kits. For example, with
        /// userDefineStartIndexMicrostripKit equal to 3, selections 0 to 2 open the info dialog and
        /// 3 upward the user-define dialog. In both cases the current MicrostripKitId is passed in.
        /// </summary>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            if (this.microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = this.MicrostripKitId;
            }
            changeDialog_Click(sender, e); 
        }
		
        /// <summary>
        /// Only forwards to the base handler. The callers here set subDialogName and the target
        /// dialog's ids before calling it.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }



        /// <summary>
        /// Decodes the index with the same LineTypeCalMethod used to fill the list, so the list
        /// order and the decoder must match. The standard list is rebuilt before the microstrip
        /// controls are shown or hidden. The microstrip row is visible only for Microstrip and
        /// hidden for the other three listed line types.
        /// </summary>
        private void lineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LineType = lineTCalM.DecodeLineType(lineTypeComboBox.SelectedIndex);
            Connector.LineType = LineType;
            updateConnectorInfo();

            switch (LineType)
            {
                case MTEnum.LineType.Coax:
                case MTEnum.LineType.Waveguide:
                case MTEnum.LineType.MixedMode:
                    this.microstripKitLabel.Visible = false;
                    this.microstripKitSel.Visible = false;
                    this.microstripInfoButton.Visible = false;
                    break;
                case MTEnum.LineType.Microstrip:
                    this.microstripKitLabel.Visible = true;
                    this.microstripKitSel.Visible = true;
                    this.microstripInfoButton.Visible = true;

                    break;
            }
        }

        /// <summary>
        /// Like the line type handler, this keeps Connector's CalMethod in step before the standard
        /// list is rebuilt for the new method.
        /// </summary>
        private void calmethodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CalMethod = lineTCalM.DecodeCalMethod(calmethodComboBox.SelectedIndex);
            Connector.CalMethod = CalMethod;
            updateConnectorInfo();
        }

        /// <summary>
        /// Writes the decoded id into the field matching the current line type and method; the
        /// other ids keep their values. For coax and MixedMode, the sex value is also refreshed
        /// from Connector.ConnectorSex. The button caption is changed only for coax SOLT or SOLR:
        /// "Display / Edit" for the eight listed ids and "Display" for the rest. Other combinations
        /// keep the caption from before.
        /// </summary>
        private void selectCalKitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {            
            switch (this.LineType)
            {
                case MTEnum.LineType.Coax:
                case MTEnum.LineType.MixedMode:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                            SOLXId = Connector.DecodeCoaxSOLX(this.selectCalKitComboBox.SelectedIndex);
                            switch (SOLXId)
                            {
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.KI3C5MM_Sim:
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.KI2C4MM_Sim:
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.KI2C4FM_Sim:
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.KI3C5FM_Sim:
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.UD1_Coax_DS:
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.UD2_Coax_DS:
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.UD3_Coax_DS:
                                case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.UD4_Coax_DS:
                                    calKitInfoButton.Text = "Display / Edit";
                                    break;
                                default:
                                    calKitInfoButton.Text = "Display";
                                    break;
                            }
                            ao = Connector.ConnectorSex;
                            break;
                        case MTEnum.CalMethod.SSL:
                            SSLTId = Connector.DecodeCoaxSSL(this.selectCalKitComboBox.SelectedIndex);
                            ao = Connector.ConnectorSex;
                            break;
                        case MTEnum.CalMethod.SSS:
                            SSSTId = Connector.DecodeCoaxSSS(this.selectCalKitComboBox.SelectedIndex);
                            ao = Connector.ConnectorSex;
                            break;
                    }
                    break;
                case MTEnum.LineType.Microstrip:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                            SOLXId = Connector.DecodeMicrostripSOLX(this.selectCalKitComboBox.SelectedIndex);
                            break;
                        case MTEnum.CalMethod.SSL:
                            SSLTId = Connector.DecodeMicrostripSSL(this.selectCalKitComboBox.SelectedIndex);
                            break;
                        case MTEnum.CalMethod.SSS:
                            SSSTId = Connector.DecodeMicrostripSSS(this.selectCalKitComboBox.SelectedIndex);
                            break;
                    }
                    break;
                case MTEnum.LineType.Waveguide:
                    switch (this.CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                            SOLXWaveguideId = Connector.DecodeWaveguideSOLX(this.selectCalKitComboBox.SelectedIndex);
                            break;
                        case MTEnum.CalMethod.SSL:
                            SSLTWaveguideId = Connector.DecodeWaveguideSSL(this.selectCalKitComboBox.SelectedIndex);
                            break;
                        case MTEnum.CalMethod.SSS:
                            SSSTWaveguideId = Connector.DecodeWaveguideSSS(this.selectCalKitComboBox.SelectedIndex);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps MicrostripKitId in step with the microstrip selection; it is the id the microstrip
        /// info button passes on.
        /// </summary>
        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(this.microstripKitSel.SelectedIndex);
        }
		
        /// <summary>
        /// Items.Clear resets the selection to -1, so setting index 0 always raises
        /// selectCalKitComboBox_SelectedIndexChanged. That decodes the first standard even when the
        /// old index was also 0. An empty ConnectorType list makes that assignment throw.
        /// </summary>
        private void updateConnectorInfo()
        {
            this.selectCalKitComboBox.Items.Clear();
            Connector.getCorrectConnectorType();
            this.selectCalKitComboBox.Items.AddRange(Connector.ConnectorType);

            ConnectorSexComboBox.Items.Clear();
            ConnectorSexComboBox.Items.Add("M");
            ConnectorSexComboBox.Items.Add("F");
            this.selectCalKitComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Both radio buttons share this handler, and CheckedChanged fires on the one being cleared
        /// as well as the one being set. The Checked test keeps only the newly set button. That
        /// button is identified by its Name string, so renaming the control changes which branch
        /// runs. AutoCal mode disables the whole cal-kit group and sets IsAutoCal, which decides
        /// which branch calKitInfoButton_Click takes.
        /// </summary>
        private void fileTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                if (((RadioButton)sender).Name == "autoCalCharRadioButton")
                {
                    this.closeButton.Location = new Point(230, 265);
                    this.displayButton.Visible = true;
                    this.IsAutoCal = true;
                    this.calKitOnlyGroupBox.Enabled = false;    
                }
                else
                {
                    this.closeButton.Location = new Point(175, 265);
                    this.displayButton.Visible = false;
                    this.IsAutoCal = false;
                    this.calKitOnlyGroupBox.Enabled = true; 
                }                  
            }

        }

        /// <summary>
        /// This only ever enables the button; clearing the box leaves it as it is. OKbutton_Click
        /// rejects a blank name on its own.
        /// </summary>
        private void calKitNamePE_TextChanged(object sender, EventArgs e)
        {
            if (this.calKitNamePE.Text != "")
                this.OKbutton.Enabled = true;
        }


        /// <summary>
        /// Refreshes Connector from the current calibrator and selection, then scans ConnectorType
        /// for an exact match. The C# string equality is ordinal and case-sensitive, so "Kit(M)"
        /// and "kit(M)" are not duplicates. Returns false when the list is empty.
        /// </summary>
        private Boolean IsLabelDuplicated(String label)
        {
            Connector.MTCalibrator = this.MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            Boolean isDuplicated = false;
            Connector.getCorrectConnectorType();

            for (Int32 i = 0; i < Connector.ConnectorType.Length; i++)
            {
                if (label == Connector.ConnectorType[i])
                {
                    isDuplicated = true;
                    break;
                }
            }
            return isDuplicated;
        }

        /// <summary>
        /// Builds the label the same way OKbutton_Click stores it, name followed by the sex in
        /// parentheses. For example, "MyKit" with "M" is checked as "MyKit(M)".
        /// </summary>
        private Boolean IsCalKitNameDuplicate()
        {
            Boolean isDuplicated = false;
            String tempString = "";

            tempString = this.calKitNamePE.Text + '(' + this.ConnectorSexComboBox.Text + ')';

            if(IsLabelDuplicated(tempString))
                isDuplicated = true;

            return isDuplicated;
        }


        /// <summary>
        /// Rejects, in order: a blank name, the exact reserved labels User-Defined1 to
        /// User-Defined8, and a name(sex) label already in the list. Each rejection returns before
        /// any slot is reserved. It then asks CalKitAccess for the next free user-defined index for
        /// this line type and method; a negative result locks the name, sex and OK controls. The
        /// new kit always goes to the SOLL user-define dialog.
        /// </summary>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            const Int32 user_def_length = 4;
            const Int32 add_max = 8;
            Int32 kitCount = 0;

            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId CID;
            Boolean IsF = false;
            String  CalKitName = "";

            BaseCalKitDialogControl b = new BaseCalKitDialogControl();

            b.LineType = LineType;
            b.CalMethod = CalMethod;
            if (this.calKitNamePE.Text == "")
            {
                MessageBox.Show(this, "Blank label is not allowed.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.OKbutton.Enabled = false;
                return;
            }
            else if (this.calKitNamePE.Text == "User-Defined1" ||
                this.calKitNamePE.Text == "User-Defined2" || this.calKitNamePE.Text == "User-Defined3" || 
                this.calKitNamePE.Text == "User-Defined4" || this.calKitNamePE.Text == "User-Defined5" || 
                this.calKitNamePE.Text == "User-Defined6" || this.calKitNamePE.Text == "User-Defined7" ||
                this.calKitNamePE.Text == "User-Defined8" )
            {
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the text raises TextChanged. Because the box is then empty, that
                // handler leaves OK disabled.
                this.calKitNamePE.Text = "";
                this.OKbutton.Enabled = false;
                return;
            }

            if (this.IsCalKitNameDuplicate())
            {
                MessageBox.Show(this, "Cal kit label already exists.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.calKitNamePE.Text = "";
                this.OKbutton.Enabled = false;
                return;
            }

            kitCount = CalKitAccess.GetUserDefinedNextAvailableIndex(LineType, CalMethod);  // get add+n for this LineType and CalMethod

            if (kitCount < 0)
            {
                MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. Only installed cal kits can now be edited.", "Information", MessageBoxButtons.OK);
                this.calKitNamePE.Enabled = false;
                this.OKbutton.Enabled = false;
                this.ConnectorSexComboBox.Enabled = false;
                return;
            }

            // IsF is true only when the sex box reads exactly "M". Because that box is editable,
            // any other text, including "F", gives false.
            if (this.ConnectorSexComboBox.Text == "M")
            {
                IsF = true;
            }  

            // Example: kitCount 9 becomes 9 % 8 = 1, and kitCount 3 stays 3 before it is decoded
            // to an SOLX connector id.
            CID = Connector.DecodeCoaxSOLXForVesuvius((kitCount % add_max), IsF);  // normalize to max 8 cal kits per LineType and CalMethod

            subDialogName = "UserDefineSOLLDialog";
            ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = CID;
            ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = Connector.ConnectorSex;

            CalKitName = calKitNamePE.Text + '(' + this.ConnectorSexComboBox.Text + ')';

            CalKitAccess.TempUserDefinedName = CalKitName;
            // Example: kitCount 0 gives (0 + 4) * 2 = 8, and kitCount 2 gives (2 + 4) * 2 = 12.
            // The index always comes out even.
            CalKitAccess.TempUserDefinedIndex = ((kitCount + user_def_length) * 2);

            // The box is cleared and OK disabled before the dialog switch, so a second click
            // cannot reserve another slot with the same name.
            this.calKitNamePE.Text = "";
            this.OKbutton.Enabled = false;

            changeDialog_Click(sender, e);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Dialog close by itself
        }


        /// <summary>
        /// Routed through the cal kit button handler, so what it shows depends on IsAutoCal at the
        /// time of the click.
        /// </summary>
        private void displayButton_Click(object sender, EventArgs e)
        {
            calKitInfoButton_Click(sender, e);
        }

        #endregion combobox / button

        #region designer

        /// <summary>
        /// Standard designer disposal. The component container is released only on an explicit
        /// dispose and only if it was created, and then the base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cal-kit group starts disabled and the AutoCal radio starts checked. Checked is set
        /// before CheckedChanged is attached, so the radio handler does not run here and IsAutoCal
        /// is not set by this initial state. The microstrip row starts hidden, and its designer
        /// item list is replaced later by updateMicrostrip. The Close button carries
        /// DialogResult.OK, so its click handler has nothing to do.
        /// </summary>
        private void InitializeComponent()
        {
            this.calKitInfoButton = new System.Windows.Forms.Button();
            this.selectCalKitLabel = new System.Windows.Forms.Label();
            this.selectCalKitComboBox = new System.Windows.Forms.ComboBox();
            this.calMethodLabel = new System.Windows.Forms.Label();
            this.calmethodComboBox = new System.Windows.Forms.ComboBox();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.lineTypeComboBox = new System.Windows.Forms.ComboBox();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.selectGroupBox = new System.Windows.Forms.GroupBox();
            this.calkitRadioButton = new System.Windows.Forms.RadioButton();
            this.autoCalCharRadioButton = new System.Windows.Forms.RadioButton();
            this.calKitOnlyGroupBox = new System.Windows.Forms.GroupBox();
            this.ConnectorSexComboBox = new System.Windows.Forms.ComboBox();
            this.OKbutton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.calKitNamePE = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.displayButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selectGroupBox.SuspendLayout();
            this.calKitOnlyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.displayButton);
            this.scrollablePanel.Controls.Add(this.calKitOnlyGroupBox);
            this.scrollablePanel.Controls.Add(this.selectGroupBox);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Size = new System.Drawing.Size(425, 255);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(425, 255);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(425, 305);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // calKitInfoButton
            // 
            this.calKitInfoButton.Location = new System.Drawing.Point(236, 111);
            this.calKitInfoButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.calKitInfoButton.Name = "calKitInfoButton";
            this.calKitInfoButton.Size = new System.Drawing.Size(90, 24);
            this.calKitInfoButton.TabIndex = 3;
            this.calKitInfoButton.Text = "Display/ Edit";
            this.calKitInfoButton.UseVisualStyleBackColor = true;
            this.calKitInfoButton.Click += new System.EventHandler(this.calKitInfoButton_Click);
            // 
            // selectCalKitLabel
            // 
            this.selectCalKitLabel.AutoSize = true;
            this.selectCalKitLabel.Location = new System.Drawing.Point(22, 116);
            this.selectCalKitLabel.Name = "selectCalKitLabel";
            this.selectCalKitLabel.Size = new System.Drawing.Size(101, 13);
            this.selectCalKitLabel.TabIndex = 0;
            this.selectCalKitLabel.Text = "Select Cal Standard";
            // 
            // selectCalKitComboBox
            // 
            this.selectCalKitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectCalKitComboBox.FormattingEnabled = true;
            this.selectCalKitComboBox.Location = new System.Drawing.Point(125, 112);
            this.selectCalKitComboBox.Name = "selectCalKitComboBox";
            this.selectCalKitComboBox.Size = new System.Drawing.Size(105, 21);
            this.selectCalKitComboBox.TabIndex = 5;
            this.selectCalKitComboBox.SelectedIndexChanged += new System.EventHandler(this.selectCalKitComboBox_SelectedIndexChanged);
            // 
            // calMethodLabel
            // 
            this.calMethodLabel.AutoSize = true;
            this.calMethodLabel.Location = new System.Drawing.Point(39, 65);
            this.calMethodLabel.Name = "calMethodLabel";
            this.calMethodLabel.Size = new System.Drawing.Size(61, 13);
            this.calMethodLabel.TabIndex = 0;
            this.calMethodLabel.Text = "Cal Method";
            // 
            // calmethodComboBox
            // 
            this.calmethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calmethodComboBox.FormattingEnabled = true;
            this.calmethodComboBox.Location = new System.Drawing.Point(105, 62);
            this.calmethodComboBox.Name = "calmethodComboBox";
            this.calmethodComboBox.Size = new System.Drawing.Size(121, 21);
            this.calmethodComboBox.TabIndex = 2;
            this.calmethodComboBox.SelectedIndexChanged += new System.EventHandler(this.calmethodComboBox_SelectedIndexChanged);
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(39, 35);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type";
            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeComboBox.FormattingEnabled = true;
            this.lineTypeComboBox.Location = new System.Drawing.Point(105, 32);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.lineTypeComboBox.TabIndex = 1;
            this.lineTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.lineTypeComboBox_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(28, 85);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 0;
            this.microstripKitLabel.Text = "Microstrip Kit";
            this.microstripKitLabel.Visible = false;
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(241, 81);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(90, 23);
            this.microstripInfoButton.TabIndex = 4;
            this.microstripInfoButton.Text = "Display/Edit";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Visible = false;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // microstripKitSel
            // 
            this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripKitSel.FormattingEnabled = true;
            this.microstripKitSel.Items.AddRange(new object[] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.microstripKitSel.Location = new System.Drawing.Point(130, 82);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(105, 21);
            this.microstripKitSel.TabIndex = 3;
            this.microstripKitSel.Visible = false;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // selectGroupBox
            // 
            this.selectGroupBox.Controls.Add(this.calkitRadioButton);
            this.selectGroupBox.Controls.Add(this.autoCalCharRadioButton);
            this.selectGroupBox.Location = new System.Drawing.Point(34, 15);
            this.selectGroupBox.Name = "selectGroupBox";
            this.selectGroupBox.Size = new System.Drawing.Size(353, 42);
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
            this.calKitOnlyGroupBox.Controls.Add(this.ConnectorSexComboBox);
            this.calKitOnlyGroupBox.Controls.Add(this.OKbutton);
            this.calKitOnlyGroupBox.Controls.Add(this.label1);
            this.calKitOnlyGroupBox.Controls.Add(this.calKitNamePE);
            this.calKitOnlyGroupBox.Controls.Add(this.lineTypeComboBox);
            this.calKitOnlyGroupBox.Controls.Add(this.calmethodComboBox);
            this.calKitOnlyGroupBox.Controls.Add(this.calKitInfoButton);
            this.calKitOnlyGroupBox.Controls.Add(this.microstripInfoButton);
            this.calKitOnlyGroupBox.Controls.Add(this.microstripKitLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.calMethodLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.selectCalKitComboBox);
            this.calKitOnlyGroupBox.Controls.Add(this.microstripKitSel);
            this.calKitOnlyGroupBox.Controls.Add(this.selectCalKitLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.lineTypeLabel);
            this.calKitOnlyGroupBox.Enabled = false;
            this.calKitOnlyGroupBox.Location = new System.Drawing.Point(34, 63);
            this.calKitOnlyGroupBox.Name = "calKitOnlyGroupBox";
            this.calKitOnlyGroupBox.Size = new System.Drawing.Size(353, 186);
            this.calKitOnlyGroupBox.TabIndex = 2;
            this.calKitOnlyGroupBox.TabStop = false;
            this.calKitOnlyGroupBox.Text = "(For Cal Kit Only)";
            // 
            // ConnectorSexComboBox
            // 
            this.ConnectorSexComboBox.FormattingEnabled = true;
            this.ConnectorSexComboBox.Location = new System.Drawing.Point(237, 143);
            this.ConnectorSexComboBox.Name = "ConnectorSexComboBox";
            this.ConnectorSexComboBox.Size = new System.Drawing.Size(40, 21);
            this.ConnectorSexComboBox.TabIndex = 9;
            this.ConnectorSexComboBox.Text = "M";
            // 
            // OKbutton
            // 
            this.OKbutton.Location = new System.Drawing.Point(283, 142);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(43, 24);
            this.OKbutton.TabIndex = 8;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Define New Cal Kit";
            // 
            // calKitNamePE
            // 
            this.calKitNamePE.Location = new System.Drawing.Point(125, 144);
            this.calKitNamePE.Name = "calKitNamePE";
            this.calKitNamePE.Size = new System.Drawing.Size(105, 20);
            this.calKitNamePE.TabIndex = 6;
            this.calKitNamePE.TextChanged += new System.EventHandler(this.calKitNamePE_TextChanged);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(170, 265);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 22);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // displayButton
            // 
            this.displayButton.Location = new System.Drawing.Point(117, 265);
            this.displayButton.Name = "displayButton";
            this.displayButton.Size = new System.Drawing.Size(80, 22);
            this.displayButton.TabIndex = 5;
            this.displayButton.Text = "Display";
            this.displayButton.UseVisualStyleBackColor = true;
            this.displayButton.Click += new System.EventHandler(this.displayButton_Click);
            // 
            // CalKitInfoDlgVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(425, 305);
            this.Name = "CalKitInfoDlgVectorStar";
            this.Text = "Cal Kit Info";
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

        #endregion designer
    }
}
