/*
 * Runs a dialog for viewing and defining calibration kits. The user picks either the AutoCal
 * characterization file, whose header is shown in a message box, or a cal kit chosen by line type,
 * cal method and kit entry, whose details open in a standard or user-defined sub-dialog. Each
 * combo box decodes its selection into inherited properties such as LineType, CalMethod, SOLXId
 * and Sex, and into the shared Connector object, which supplies the list entries and the
 * index-to-ID and ID-to-name mappings. Sub-dialogs are opened by setting subDialogName, pushing
 * the current IDs into that dialog, then calling changeDialog_Click. SubscribeEvents(true) fills
 * the lists and hooks the user-define dialogs, so that edits made there refresh this form's lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class CalKitInfoDlg : BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Alias of the inherited m_Connector, taken in the constructor. It carries the calibrator,
        /// line type and cal method that the kit lists are built from, and it does the encode and
        /// decode between combo indexes, kit IDs and kit names.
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
        /// <summary>
        /// Supplies the line-type and cal-method list entries and maps their combo indexes back to
        /// LineType and CalMethod values.
        /// </summary>
        private LineTypeCalMethod lineTCalM = new LineTypeCalMethod();
        private System.ComponentModel.IContainer components = null;

        public CalKitInfoDlg()
        {
            InitializeComponent();
            // InitializeComponent runs first so the controls exist; Connector is only read later,
            // when the event handlers fire.
            Connector = m_Connector;
        }

        /// <summary>
        /// Read through MTCalibrator on every access, so it follows whichever calibrator is current
        /// rather than one captured at construction.
        /// </summary>
        private ICalKitAccessPoint CalKitAccess { get { return MTCalibrator.CalKitAccess; } }

        /// <summary>
        /// Both branches touch the same seven user-define dialogs, looked up by name in
        /// DialogCollections. The -= branch can pass a new delegate instance because delegates
        /// compare equal by target and method, so it removes the handler that the += branch added.
        /// Plain kit dialogs go to CalKitInfoDlg_ValueChangedEvent and the microstrip one goes to
        /// the microstrip handler.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The name box is cleared and OK disabled on both subscribe and unsubscribe, so a
            // half-typed new kit name never survives a trip away from the form.
            base.SubscribeEvents(subscribe);
            calKitNamePE.Text = "";
            OKbutton.Enabled = false;

            if (subscribe)
            {
                // Lists are filled before the change events are hooked, so the first refresh works
                // on populated combo boxes.
                updateThisForm();

                // hookup to userDefine dialog so it can notify this parent dialog it
                //   has been modified if the user defined cal kit is selected.
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);

                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);

                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlg_ValueChangedEvent);

                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoMicrostripDlg_ValueChangedEvent);
            }
        }

        /// <summary>
        /// A change in the user-defined microstrip kit dialog only affects the microstrip kit list,
        /// so only that list is rebuilt.
        /// </summary>
        private void CalKitInfoMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            updateMicrostrip();
        }

        /// <summary>
        /// Rebuilds the sex and kit lists after a user-defined kit was edited, because its name may
        /// have changed. It then reselects the current kit by name rather than by index.
        /// </summary>
        private void CalKitInfoDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            ConnectorSexComboBox.Items.Clear();
            ConnectorSexComboBox.Items.Add("M");
            ConnectorSexComboBox.Items.Add("F");
            selectCalKitComboBox.Items.Clear();
            // The list is rebuilt from Connector.ConnectorType after getCorrectConnectorType, so a
            // renamed user-defined kit shows its new label.
            Connector.getCorrectConnectorType();
            selectCalKitComboBox.Items.AddRange(Connector.ConnectorType);
            // this handles the Cal Kit Combo box when cal kit is selected
            switch (LineType)
            {
                // Coaxial and stripline share coax encoding, and both include the connector sex in
                // the name. For example, the pair (SOLXId, Sex) is turned back into the entry text
                // to select.
                case LineType.Coaxial:
                case LineType.Stripline:
                    switch (CalMethod)
                    {
                        case CalMethod.SOLR:
                        case CalMethod.SOLT:
                            // In DropDownList style, assigning Text selects the item with that
                            // text, which restores the selection that Items.Clear dropped.
                            selectCalKitComboBox.Text = Connector.EncodeCoaxSOLX(SOLXId, Sex);
                            break;
                        case CalMethod.SSLNT:
                            selectCalKitComboBox.Text = Connector.EncodeCoaxSSL(SSLTId, Sex);
                            break;
                        case CalMethod.TugSSLNT:
                            selectCalKitComboBox.Text = Connector.EncodeCoaxSSS(SSSTId, Sex);
                            break;
                    }
                    break;

                // Microstrip names are encoded from the ID alone; no sex is passed.
                case LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case CalMethod.SOLR:
                        case CalMethod.SOLT:
                            selectCalKitComboBox.Text = Connector.EncodeMicrostripSOLX(SOLXId);
                            break;
                        case CalMethod.SSLNT:
                            selectCalKitComboBox.Text = Connector.EncodeMicrostripSSL(SSLTId);
                            break;
                        case CalMethod.TugSSLNT:
                            selectCalKitComboBox.Text = Connector.EncodeMicrostripSSS(SSSTId);
                            break;
                    }
                    break;

                // Waveguide uses its own ID properties (SOLXWaveguideId and so on), not the coax
                // ones.
                case LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case CalMethod.SOLR:
                        case CalMethod.SOLT:
                            selectCalKitComboBox.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                            break;
                        case CalMethod.SSLNT:
                            selectCalKitComboBox.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                            break;
                        case CalMethod.TugSSLNT:
                            selectCalKitComboBox.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                            break;
                    }
                    break;

            }
        }

        /// <summary>
        /// Pushes the calibrator, line type and cal method into Connector, then refills every list.
        /// The fixed selections trigger the SelectedIndexChanged handlers, which decode the first
        /// entries into LineType, CalMethod and the kit IDs.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            // Close shifts right to leave room when the Display button is shown for the AutoCal
            // file type; otherwise it sits further left.
            if (autoCalCharRadioButton.Checked)
            {
                closeButton.Location = new Point(230, 265);
                displayButton.Visible = true;
            }
            else
            {
                displayButton.Visible = false;
                closeButton.Location = new Point(170, 265);
            }

            // Items.Clear resets SelectedIndex to -1, so the later assignments of 0 count as
            // changes and do raise SelectedIndexChanged.
            lineTypeComboBox.Items.Clear();
            calmethodComboBox.Items.Clear();
            selectCalKitComboBox.Items.Clear();

            lineTypeComboBox.Items.AddRange(lineTCalM.LineTypeList());
            // The cal-method list depends on SystemControl.ValleNor, as passed to CalMethodList.
            calmethodComboBox.Items.AddRange(lineTCalM.CalMethodList(SystemControl.ValleNor));

            ConnectorSexComboBox.Items.Clear();
            ConnectorSexComboBox.Items.Add("M");
            ConnectorSexComboBox.Items.Add("F");

            Connector.getCorrectConnectorType();
            selectCalKitComboBox.Items.AddRange(Connector.ConnectorType);

            // Order matters. Setting the line type fires lineTypeComboBox_SelectedIndexChanged,
            // which rebuilds the kit list through updateConnectorInfo. The cal-method setting does
            // the same, and the final kit selection then decodes the first kit. With an empty
            // list, index 0 throws ArgumentOutOfRangeException.
            lineTypeComboBox.SelectedIndex = 0;
            calmethodComboBox.SelectedIndex = 0;
            selectCalKitComboBox.SelectedIndex = 0;

            // The user cannot change line type or cal method here; they stay on the first entries
            // chosen above.
            lineTypeComboBox.Enabled = false;
            lineTypeLabel.Enabled = false;

            calmethodComboBox.Enabled = false;
            calMethodLabel.Enabled = false;

            updateMicrostrip();
        }

        /// <summary>
        /// Replaces the designer's fixed microstrip entries with Connector's list and reselects the
        /// current MicrostripKitId by its encoded name.
        /// </summary>
        protected void updateMicrostrip()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        /// <summary>
        /// For AutoCal, shows the characterization header or an error box, and opens no sub-dialog.
        /// For a cal kit, the selected index picks the sub-dialog: below
        /// Connector.UserDefineStartIndex() is a standard read-only info dialog, and at or above it
        /// is a user-define dialog. The current IDs and sex are pushed into that dialog first.
        /// </summary>
        private void calKitInfoButton_Click(object sender, EventArgs e)
        {
            if (IsAutoCal)
            {
                // IsAutoCal
                string serialnum = "";
                string startFreq = "";
                string stopFreq = "";
                string strinfo = "";

                // The serial number and frequencies are read only when readHeaderInfo reports
                // success; otherwise a Stop message box is shown.
                if (SystemControl.Characterization.readHeaderInfo() == true)
                {
                    serialnum = SystemControl.Characterization.serialnum;
                    // Start and stop frequencies are turned into display text with Hertz units by
                    // UnitConversion.
                    startFreq = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(SystemControl.Characterization.startf, Terminator.TerminatorType.HertzUnitAscii);
                    stopFreq = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(SystemControl.Characterization.stopf, Terminator.TerminatorType.HertzUnitAscii);
                    strinfo = "PLD Serial#: " + serialnum + Environment.NewLine
                     + "Start Frequency: " + startFreq + Environment.NewLine
                     + "Stop Frequency: " + stopFreq;
                    MessageBox.Show(this, strinfo, "Characterization File Info", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    MessageBox.Show(this, "Fail to read: serial number or start/stop frequency", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                BaseCalKitDialogControl baseCalKitDialogControl = new BaseCalKitDialogControl();
                baseCalKitDialogControl.LineType = this.LineType;
                baseCalKitDialogControl.CalMethod = this.CalMethod;

                // Example: if UserDefineStartIndex() returns 5, entries 0 to 4 are standard kits
                // and 5 onward are user-defined.
                if (selectCalKitComboBox.SelectedIndex < Connector.UserDefineStartIndex())
                {
                    #region standard kits
                    switch (LineType)
                    {
                        case LineType.Coaxial:
                        case LineType.Microstrip:
                        case LineType.Stripline:
                            switch (CalMethod)
                            {
                                case CalMethod.SOLR:
                                case CalMethod.SOLT:
                                    subDialogName = "StndrdInfoSOLXDialog";
                                    ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                                    ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = Sex;
                                    break;
                                case CalMethod.SSLNT:
                                    subDialogName = "StndrdInfoSSLDialog";
                                    ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                                    ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = Sex;
                                    break;
                                case CalMethod.TugSSLNT:
                                    subDialogName = "StndrdInfoSSSDialog";
                                    ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
                                    ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = Sex;
                                    break;
                            }
                            break;

                        case LineType.Waveguide:
                            switch (CalMethod)
                            {
                                case CalMethod.SSLNT:
                                    subDialogName = "WvgdInfoSSLDialog";
                                    ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                                    break;
                                case CalMethod.TugSSLNT:
                                    subDialogName = "WvgdInfoSSSDialog";
                                    ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                                    break;
                            }
                            break;
                    }
                    #endregion
                }
                else
                {
                    #region user define
                    switch (LineType)
                    {
                        case LineType.Coaxial:
                        case LineType.Microstrip:
                        case LineType.Stripline:
                            switch (CalMethod)
                            {
                                case CalMethod.SOLR:
                                case CalMethod.SOLT:
                                    subDialogName = "UserDefineSOLLDialog";
                                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = Sex;
                                    break;
                                case CalMethod.SSLNT:
                                    subDialogName = "UserDefineSSLLDialog";
                                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = Sex;
                                    break;
                                case CalMethod.TugSSLNT:
                                    subDialogName = "UserDefineSSSDialog";
                                    ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
                                    ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = Sex;
                                    break;
                            }
                            break;

                        case LineType.Waveguide:
                            switch (CalMethod)
                            {
                                case CalMethod.SOLR:
                                case CalMethod.SOLT:
                                    subDialogName = "UserDefineWvgdSOLLDialog";
                                    ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                                    break;
                                case CalMethod.SSLNT:
                                    subDialogName = "UserDefineWvgdSSLLDialog";
                                    ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                                    break;
                                case CalMethod.TugSSLNT:
                                    subDialogName = "UserDefineWvgdSSSDialog";
                                    ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                                    break;
                            }
                            break;
                    }
                    #endregion
                }
                // Records the selected combo index in CalKitAccess before switching, so the opened
                // dialog can see which entry was chosen.
                CalKitAccess.TempUserDefinedIndex = selectCalKitComboBox.SelectedIndex;
                // Switches to the dialog named by subDialogName through the base class.
                changeDialog_Click(sender, e);
            }
        }

        /// <summary>
        /// Same split as the cal kit button: indexes below
        /// Connector.userDefineStartIndexMicrostripKit open the read-only microstrip info dialog,
        /// and the rest open the user-define microstrip dialog with the current MicrostripKitId.
        /// </summary>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Decodes the new line type, passes it to Connector, and rebuilds the kit list, which
        /// reselects entry 0. Microstrip alone shows the extra microstrip kit row.
        /// </summary>
        private void lineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is mapped through lineTCalM instead of being cast, so the list order
            // need not match the enum order.
            LineType = lineTCalM.DecodeLineType(lineTypeComboBox.SelectedIndex);
            Connector.LineType = LineType;
            updateConnectorInfo();
            switch (LineType)
            {
                case LineType.Coaxial:
                case LineType.Waveguide:
                case LineType.Stripline:
                    // Hide Microstrip Kit for Coaxial, Waveguide and Stripline.
                    microstripKitLabel.Visible = false;
                    microstripKitSel.Visible = false;
                    microstripInfoButton.Visible = false;
                    break;
                case LineType.Microstrip:
                    // Show Microstrip Kit for Microstrip.
                    microstripKitLabel.Visible = true;
                    microstripKitSel.Visible = true;
                    microstripInfoButton.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Decodes the new cal method and rebuilds the kit list, which also reselects the first kit
        /// and so resets the kit ID for this method.
        /// </summary>
        private void calmethodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalMethod = lineTCalM.DecodeCalMethod(calmethodComboBox.SelectedIndex);
            Connector.CalMethod = CalMethod;
            updateConnectorInfo();
        }

        /// <summary>
        /// Stores the selection into the ID property that matches the current line type and cal
        /// method. Only that one property changes; the IDs for other methods keep their last
        /// values.
        /// </summary>
        private void selectCalKitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (LineType)
            {
                case LineType.Coaxial:
                case LineType.Stripline:
                    switch (CalMethod)
                    {
                        case CalMethod.SOLR:
                        case CalMethod.SOLT:
                            SOLXId = Connector.DecodeCoaxSOLX(selectCalKitComboBox.SelectedIndex);
                            // Only IDs from User11M through User14F, inclusive, are treated as
                            // editable, and the button text says so. Every other SOLX ID shows
                            // plain "Display". This text is set only for coaxial or stripline with
                            // SOLR or SOLT.
                            if (SOLXId < CalKitConst.SOLXConnectorId.User11M
                                || SOLXId > CalKitConst.SOLXConnectorId.User14F)
                                calKitInfoButton.Text = "Display";
                            else
                                calKitInfoButton.Text = "Display / Edit";

                            // For coax kits the sex comes from Connector.ConnectorSex, read after
                            // the decode call above.
                            Sex = Connector.ConnectorSex;
                            break;
                        case CalMethod.SSLNT:
                            SSLTId = Connector.DecodeCoaxSSL(selectCalKitComboBox.SelectedIndex);
                            Sex = Connector.ConnectorSex;
                            break;
                        case CalMethod.TugSSLNT:
                            SSSTId = Connector.DecodeCoaxSSS(selectCalKitComboBox.SelectedIndex);
                            Sex = Connector.ConnectorSex;
                            break;
                    }
                    break;
                // Microstrip and waveguide decodes leave Sex unchanged.
                case LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case CalMethod.SOLR:
                        case CalMethod.SOLT:
                            SOLXId = Connector.DecodeMicrostripSOLX(selectCalKitComboBox.SelectedIndex);
                            break;
                        case CalMethod.SSLNT:
                            SSLTId = Connector.DecodeMicrostripSSL(selectCalKitComboBox.SelectedIndex);
                            break;
                        case CalMethod.TugSSLNT:
                            SSSTId = Connector.DecodeMicrostripSSS(selectCalKitComboBox.SelectedIndex);
                            break;
                    }
                    break;
                case LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case CalMethod.SOLR:
                        case CalMethod.SOLT:
                            SOLXWaveguideId = Connector.DecodeWaveguideSOLX(selectCalKitComboBox.SelectedIndex);
                            break;
                        case CalMethod.SSLNT:
                            SSLTWaveguideId = Connector.DecodeWaveguideSSL(selectCalKitComboBox.SelectedIndex);
                            break;
                        case CalMethod.TugSSLNT:
                            SSSTWaveguideId = Connector.DecodeWaveguideSSS(selectCalKitComboBox.SelectedIndex);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Decodes the chosen microstrip kit entry into MicrostripKitId, which the info button and
        /// updateMicrostrip use.
        /// </summary>
        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        /// <summary>
        /// Shared by the line-type and cal-method handlers. It rebuilds the kit list for
        /// Connector's current settings and resets the sex choices to M and F.
        /// </summary>
        private void updateConnectorInfo()
        {
            selectCalKitComboBox.Items.Clear();

            Connector.getCorrectConnectorType();
            selectCalKitComboBox.Items.AddRange(Connector.ConnectorType);

            ConnectorSexComboBox.Items.Clear();
            ConnectorSexComboBox.Items.Add("M");
            ConnectorSexComboBox.Items.Add("F");
            // Forces a selection so selectCalKitComboBox_SelectedIndexChanged decodes a kit ID for
            // the new line type or method. This requires at least one entry.
            selectCalKitComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Both radio buttons share this handler. CheckedChanged fires for the one being unchecked
        /// as well, so only the newly checked button acts, and it is identified by its Name.
        /// </summary>
        private void fileTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // AutoCal sets IsAutoCal and disables the cal-kit group. Cal Kit clears IsAutoCal and
            // enables the group.
            if (((RadioButton)sender).Checked == true)
            {
                if (((RadioButton)sender).Name == "autoCalCharRadioButton")
                {
                    this.closeButton.Location = new System.Drawing.Point(230, 265);
                    this.displayButton.Visible = true;
                    this.IsAutoCal = true;
                    this.calKitOnlyGroupBox.Enabled = false;
                }
                else
                {
                    this.closeButton.Location = new System.Drawing.Point(175, 265);
                    this.displayButton.Visible = false;
                    this.IsAutoCal = false;
                    this.calKitOnlyGroupBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Only enables OK. Clearing the text does not disable it here, but OKbutton_Click rejects
        /// a blank name.
        /// </summary>
        private void calKitNamePE_TextChanged(object sender, EventArgs e)
        {
            if (this.calKitNamePE.Text != "")
            {
                OKbutton.Enabled = true;
            }
        }

        /// <summary>
        /// Refreshes Connector from the dialog's current calibrator, line type and method, then
        /// rebuilds ConnectorType. It returns true on the first entry that equals label exactly;
        /// the == comparison is ordinal and case-sensitive.
        /// </summary>
        private bool IsLabelDuplicated(string label)
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            bool duplicated = false; ;

            Connector.getCorrectConnectorType();

            for (int i = 0; i < Connector.ConnectorType.Length; i++)
            {
                if (label == Connector.ConnectorType[i])
                {
                    duplicated = true;
                    break;
                }
            }
            return duplicated;
        }

        /// <summary>
        /// Builds the label the new kit would get and checks it against the current kit list.
        /// </summary>
        private bool IsCalKitNameDuplicate()
        {
            bool calKitNameDuplicate = false;
            string newCalKitLabel = "";

            // For example, the name "MyKit" with sex "M" becomes "MyKit(M)". OKbutton_Click builds
            // the stored label the same way.
            newCalKitLabel = this.calKitNamePE.Text + '(' + this.ConnectorSexComboBox.Text + ')';

            if (IsLabelDuplicated(newCalKitLabel))
            {
                calKitNameDuplicate = true;
            }

            return calKitNameDuplicate;
        }

        /// <summary>
        /// Checks run in order: blank name, then reserved names, then duplicate label, then whether
        /// a free user-defined slot exists. Each rejection shows a message and disables OK. Only
        /// when all pass does it set up the user-define SOLL dialog for the new kit and switch to
        /// it.
        /// </summary>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            // UserDefinedKitNumber bounds the slot passed to the decoder, and OpenShort offsets
            // the index stored for the new kit; both are used below.
            const int UserDefinedKitNumber = 8;
            const int OpenShort = 4;
            int UserDefinedIndexCoaxialCalKits = 0;
            CalKitConst.SOLXConnectorId solxConnectorId;
            bool maleSelected = false;

            string newCalKitLabel = "";

            BaseCalKitDialogControl baseCalKitDialogControl = new BaseCalKitDialogControl();
            baseCalKitDialogControl.LineType = this.LineType;
            baseCalKitDialogControl.CalMethod = this.CalMethod;

            if (this.calKitNamePE.Text == "")
            {
                MessageBox.Show(this, "Blank label is not allowed.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OKbutton.Enabled = false;
            }
            else if (this.calKitNamePE.Text == "User-Defined1"
                || this.calKitNamePE.Text == "User-Defined2"
                || this.calKitNamePE.Text == "User-Defined3"
                || this.calKitNamePE.Text == "User-Defined4"
                || this.calKitNamePE.Text == "User-Defined5"
                || this.calKitNamePE.Text == "User-Defined6"
                || this.calKitNamePE.Text == "User-Defined7"
                || this.calKitNamePE.Text == "User-Defined8")
            {
                // Only the exact strings User-Defined1 through User-Defined8 are refused. A name
                // such as "user-defined1" passes, because the comparison is case-sensitive.
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.calKitNamePE.Text = "";
                OKbutton.Enabled = false;
            }
            else
            {
                if (IsCalKitNameDuplicate())
                {
                    MessageBox.Show(this, "Cal kit label already exists.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.calKitNamePE.Text = "";
                    OKbutton.Enabled = false;
                }
                else
                {
                    // A result of -1 or less means no free user-defined slot is left for this line
                    // type and method. This locks the name box, OK and the sex box until the form
                    // is shown again.
                    UserDefinedIndexCoaxialCalKits = CalKitAccess.GetUserDefinedNextAvailableIndex(LineType, CalMethod);
                    if (UserDefinedIndexCoaxialCalKits <= -1)
                    {
                        MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. Only installed cal kits can now be edited.", "Information", MessageBoxButtons.OK);
                        calKitNamePE.Enabled = false;
                        OKbutton.Enabled = false;
                        ConnectorSexComboBox.Enabled = false;
                    }
                    else
                    {
                        // Any sex text other than exactly "M", including "F" or a typed value,
                        // counts as female; the sex combo is not a drop-down list.
                        if (ConnectorSexComboBox.Text == "M")
                        {
                            maleSelected = true;
                        }

                        // The modulo keeps a non-negative slot within 0..7. For example, a slot of
                        // 3 decodes as 3 with the chosen sex, and a slot of 11 would also decode
                        // as 3.
                        solxConnectorId = Connector.DecodeCoaxSOLXForVesuvius(UserDefinedIndexCoaxialCalKits % UserDefinedKitNumber, maleSelected);

                        subDialogName = "UserDefineSOLLDialog";
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = solxConnectorId;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = Connector.ConnectorSex;

                        newCalKitLabel = this.calKitNamePE.Text + '(' + this.ConnectorSexComboBox.Text + ')';
                        CalKitAccess.TempUserDefinedName = newCalKitLabel;
                        // With slot 3 the stored index is (3 + 4) * 2 = 14. The new name and this
                        // index are left in CalKitAccess for the user-define dialog to use.
                        CalKitAccess.TempUserDefinedIndex = (UserDefinedIndexCoaxialCalKits + OpenShort)*2;
                        this.calKitNamePE.Text = "";
                        OKbutton.Enabled = false;

                        // The name is cleared and OK disabled before switching, so returning to
                        // this form starts with an empty entry.
                        changeDialog_Click(sender, e);
                    }
                }
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Display runs the same path as the cal kit info button. It is shown only in AutoCal mode,
        /// where that path shows the characterization header.
        /// </summary>
        private void displayButton_Click(object sender, EventArgs e)
        {
            calKitInfoButton_Click(sender, e);
        }

        /// <summary>
        /// Disposes the designer's component container, when one was created, before the base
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

        /// <summary>
        /// Builds the layout. AutoCal starts checked and the cal-kit group starts disabled, which
        /// matches IsAutoCal handling in fileTypeRadioButton_CheckedChanged. Close carries
        /// DialogResult.OK. The fixed microstrip entries listed here are replaced by
        /// updateMicrostrip once the form is subscribed.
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
            // 
            // toolStripContainer.ContentPanel
            // 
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
            // CalKitInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(425, 305);
            this.Name = "CalKitInfoDlg";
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
    }
}
