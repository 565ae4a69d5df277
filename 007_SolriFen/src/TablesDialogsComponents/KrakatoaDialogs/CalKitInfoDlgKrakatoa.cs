/*
 * Lets the user pick a line type, a calibration method and a calibration standard, then opens
 * either an info page or a user-defined editor page taken from DialogCollections. Choices pass
 * from the combo boxes through lineTCalM, which maps list positions to enum values, and through
 * Connector, which builds the standard list and converts between list positions, labels and
 * connector ids. The chosen ids, the sex ao, LineType, CalMethod, IsAutoCal and subDialogName live
 * in the base dialog, and each button sets them before changeDialog_Click switches pages. Lists
 * are filled only when SubscribeEvents is called with true, and the user-defined editors are
 * hooked at that point so their changes rebuild the lists here. A radio button switches to an
 * AutoCal mode that shows characterization header data instead of kit data.
 */
namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    using System;
    using System.Windows.Forms;
    using SolriFen;
    using SolriFen.TablesDialogsComponents.Dialogs;
    using SolriFen.Events;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// Built on BaseManageCalKitDialogControl, from which it takes the shared selection state
    /// (LineType, CalMethod, the id fields, ao, IsAutoCal, MicrostripKitId), DialogCollections and
    /// the page switch changeDialog_Click that every button here ends in.
    /// </summary>
    public class CalKitInfoDlgKrakatoa : BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Helper taken from the base's m_Connector in the constructor. It carries the calibrator,
        /// line type, method and sex set on it here, and supplies the standard labels in
        /// ConnectorType together with the encoders and decoders for them.
        /// </summary>
        private ConnectorList Connector;
        /// <summary>
        /// Converts between combo-box positions and MTEnum.LineType or MTEnum.CalMethod values, and
        /// supplies the items for those two combo boxes, so the item order and the decoders must
        /// agree.
        /// </summary>
        private LineTypeCalMethod lineTCalM = new LineTypeCalMethod();
        /// <summary>
        /// Designer container. Dispose releases it only when it is non-null, and
        /// InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lineTypeLabel;
        private ComboBox lineTypeComboBox;
        private Button calKitInfoButton;
        private Label selectCalKitLabel;
        private ComboBox selectCalKitComboBox;
        private Label calMethodLabel;
        private ComboBox calmethodComboBox;
        private Label microstripKitLabel;
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;
        private GroupBox selectGroupBox;
        private RadioButton calkitRadioButton;
        private RadioButton autoCalCharRadioButton;
        private GroupBox calKitOnlyGroupBox;
        private Label label1;
        private TextBox calKitNamePE;
        private Button OKbutton;
        private ComboBox ConnectorSexComboBox;
        private Button closeButton;
        private Button displayButton;      
       
		/// <summary>
		/// Only builds the controls and picks up the base connector helper. No list is filled until
		/// SubscribeEvents(true) runs updateThisForm.
		/// </summary>
		public CalKitInfoDlgKrakatoa() : base() 
		{
			// -- Required for Windows Form Designer support.
			InitializeComponent();
			// -- End of Windows Form Designer support.
			Connector = m_Connector;
		}

		/// <summary>
		/// Read through MTCalibrator on every access, so it follows whichever calibrator the base
		/// holds at that moment. It is used to find a free user-defined slot and to pass a
		/// temporary name and list position to the editor pages.
		/// </summary>
		private ICalKitAccessPoint CalKitAccess
		{
			get { return MTCalibrator.CalKitAccess; }
		}

		/// <summary>
		/// Runs with true when the page is activated and with false when it is left. Both calls
		/// clear the new-kit name and disable OK. Only the true call rebuilds the page. Six
		/// user-defined standard editors are hooked to the list-rebuild handler, and the microstrip
		/// kit editor is hooked to updateMicrostrip. Removing a handler with a new delegate works
		/// because delegates are equal when their target and method match. Each cast throws if the
		/// entry stored under that key is of another type.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
            // Runs before the subscribe test, so a half-typed name is dropped on both activation
            // and deactivation.
            calKitNamePE.Text = "";
            OKbutton.Enabled = false;
			if (subscribe)
			{
                // Refills every list and resets each selection to its first entry on every
                // activation.
                updateThisForm();
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(CalKitInfoMicrostripDlg_ValueChangedEvent);
            }
			else
			{
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoDlgKrakatoa_ValueChangedEvent);
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(CalKitInfoMicrostripDlg_ValueChangedEvent);
            }
		}

        /// <summary>
        /// The microstrip kit editor reported a change, so the kit list is rebuilt and the current
        /// kit is selected again by its label.
        /// </summary>
        private void CalKitInfoMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            updateMicrostrip();
        }

        /// <summary>
        /// Handles a change from any of the six user-defined standard editors, since such a change
        /// can alter labels in the standard list. After the rebuild, the previous choice is
        /// restored by encoding the saved id back to its current label and assigning it to Text. On
        /// a DropDownList this selects the item with that text and fires
        /// selectCalKitComboBox_SelectedIndexChanged, which decodes the ids again. Coaxial and
        /// grounded coplanar labels depend on both the id and the sex. Microstrip and waveguide
        /// labels depend on the id alone.
        /// </summary>
        private void CalKitInfoDlgKrakatoa_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            // Rebuilding the list selects index 0, which overwrites the ids and sex, so they are kept first.
            var savedSOLXId = SOLXId;
            var savedSSLTId = SSLTId;
            var savedSSSTId = SSSTId;
            var savedSOLXWaveguideId = SOLXWaveguideId;
            var savedSSLTWaveguideId = SSLTWaveguideId;
            var savedSSSTWaveguideId = SSSTWaveguideId;
            var savedAo = ao;
            updateConnectorInfo();
            switch (LineType)
            {
                case MTEnum.LineType.Coaxial:
                case MTEnum.LineType.GroundedCoplanarWaveguide:
                    // The CalMethod values have coaxial names but serve every line type, and SOLX
                    // and SOLX_SOLT both use the SOLX id.
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            selectCalKitComboBox.Text = Connector.EncodeCoaxSOLX(savedSOLXId, savedAo);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            selectCalKitComboBox.Text = Connector.EncodeCoaxSSL(savedSSLTId, savedAo);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            selectCalKitComboBox.Text = Connector.EncodeCoaxSSS(savedSSSTId, savedAo);
                            break;
                    }
                    break;
                // Microstrip has its own encoders but stores its ids in the coaxial id fields, and
                // it has no sex.
                case MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            selectCalKitComboBox.Text = Connector.EncodeMicrostripSOLX(savedSOLXId);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            selectCalKitComboBox.Text = Connector.EncodeMicrostripSSL(savedSSLTId);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            selectCalKitComboBox.Text = Connector.EncodeMicrostripSSS(savedSSSTId);
                            break;
                    }
                    break;
                // Waveguide has separate id fields, and the selection handler never writes the
                // coaxial ids for a waveguide line.
                case MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            selectCalKitComboBox.Text = Connector.EncodeWaveguideSOLX(savedSOLXWaveguideId);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            selectCalKitComboBox.Text = Connector.EncodeWaveguideSSL(savedSSLTWaveguideId);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            selectCalKitComboBox.Text = Connector.EncodeWaveguideSSS(savedSSSTWaveguideId);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets the page to its default state. Connector is first given the base's calibrator,
        /// line type and method, so the list built by updateConnectorInfo matches them. Setting the
        /// line type and method combos to index 0 after refilling them fires their
        /// SelectedIndexChanged handlers, which decode the values and rebuild the standard list
        /// again. The mode is forced to Cal Kit with the AutoCal radio disabled, and the new-kit
        /// name row is hidden.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            // When Cal Kit becomes checked, fileTypeRadioButton_CheckedChanged clears IsAutoCal
            // and enables the cal-kit group. The designer starts that group disabled, so the group
            // depends on this step to become usable.
            autoCalCharRadioButton.Enabled = false;
            autoCalCharRadioButton.Checked = false;
            calkitRadioButton.Checked = true;
            if (autoCalCharRadioButton.Checked == true)
            {
                closeButton.Location = new System.Drawing.Point(230, 265);
                displayButton.Visible = true;
            }
            else
            {
                displayButton.Visible = false;
                closeButton.Location = new System.Drawing.Point(170, 265);
            }
            lineTypeComboBox.Items.Clear();
            calmethodComboBox.Items.Clear();
            lineTypeComboBox.Items.AddRange(lineTCalM.LineTypeList());
            calmethodComboBox.Items.AddRange(lineTCalM.CalMethodList(SystemControl.ValleNor));
            updateConnectorInfo();
            lineTypeComboBox.SelectedIndex = 0;
            calmethodComboBox.SelectedIndex = 0;
            // Copies the sex combo text into Connector.ConnectorSex. Here that is the "M" chosen
            // by ResetConnectorSex, or NA if the sex list was never filled.
            UpdateConnectorSex();
            // Runs for every line type. The microstrip row is shown only by
            // lineTypeComboBox_SelectedIndexChanged.
            updateMicrostrip();
            OKbutton.Visible = false;
            ConnectorSexComboBox.Visible = false;
            calKitNamePE.Visible = false;
            label1.Visible = false;
            
        }

        /// <summary>
        /// Replaces the designer's fixed microstrip entries with Connector's kit list. It then
        /// selects the current MicrostripKitId by assigning its label to Text, which fires
        /// microstripKitSel_SelectedIndexChanged when the label matches an item.
        /// </summary>
        protected void updateMicrostrip()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

		/// <summary>
		/// In AutoCal mode, shows the characterization header. Otherwise it chooses the next page:
		/// list positions below Connector.UserDefineStartIndex() are built-in standards and open
		/// StndrdInfo or WvgdInfo pages, and positions at or above it open the UserDefine editors.
		/// The target page gets the current id, plus the sex ao for non-waveguide lines, before
		/// changeDialog_Click runs. For example, if UserDefineStartIndex() returns 5, position 4
		/// opens an info page and position 5 opens an editor.
		/// </summary>
		private void calKitInfoButton_Click(object sender, System.EventArgs e)
		{
            if (IsAutoCal)
            {
                string serialNum = "";
                string startFreq = "";
                string stopFreq = "";
                string charInfo = "";
                // serialnum, startf and stopf are read only after readHeaderInfo reports success.
                // On failure only an error box is shown.
                if (SystemControl.Characterization.readHeaderInfo() == true)
                {
                    serialNum = SystemControl.Characterization.serialnum;
                    startFreq = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(SystemControl.Characterization.startf, Terminator.TerminatorType.Freq);
                    stopFreq = UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(SystemControl.Characterization.stopf, Terminator.TerminatorType.Freq);
                    charInfo = "PLD Serial#: " + serialNum + Environment.NewLine + "Start Frequency: " + startFreq + Environment.NewLine + "Stop Frequency: " + stopFreq;
                    MessageBox.Show(this, charInfo, "Characterization File Info", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else {
                    MessageBox.Show(this, "Fail to read: serial number or start/stop frequency", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }        
            }
            else
            {
                BaseCalKitDialogControl tempBaseCalKit = new BaseCalKitDialogControl();
                tempBaseCalKit.LineType = LineType;
                tempBaseCalKit.CalMethod = CalMethod;

                // An empty list gives -1, which takes this branch whenever the start index is zero
                // or more. The button is disabled for an empty list, though.
                if (selectCalKitComboBox.SelectedIndex < Connector.UserDefineStartIndex())
                {
                    // Grounded coplanar and microstrip lines share the coaxial info pages. Only
                    // waveguide lines have their own pages.
                    switch (LineType)
                    {
                        case MTEnum.LineType.Coaxial:
                        case MTEnum.LineType.GroundedCoplanarWaveguide:
                        case MTEnum.LineType.Microstrip:
                            switch (CalMethod)
                            {
                                case MTEnum.CalMethod.Coaxial_SOLX:
                                case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                                    subDialogName = "StndrdInfoSOLXDialog";
                                    ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = this.SOLXId;
                                    ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = this.ao;
                                    break;
                                case MTEnum.CalMethod.Coaxial_SSL_SST:
                                    subDialogName = "StndrdInfoSSLDialog";
                                    ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = this.SSLTId;
                                    ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = this.ao;
                                    break;
                                case MTEnum.CalMethod.Coaxial_SSS_SST:
                                    subDialogName = "StndrdInfoSSSDialog";
                                    ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = this.SSSTId;
                                    ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = this.ao;
                                    break;
                            }
                            break;
                        // Built-in waveguide standards have display pages only for the SSL and SSS
                        // methods.
                        case MTEnum.LineType.Waveguide:
                            switch (CalMethod)
                            {
                                case MTEnum.CalMethod.Coaxial_SSL_SST:
                                    subDialogName = "WvgdInfoSSLDialog";
                                    ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                                    break;
                                case MTEnum.CalMethod.Coaxial_SSS_SST:
                                    subDialogName = "WvgdInfoSSSDialog";
                                    ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = this.SSSTWaveguideId;
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    // For user-defined standards, coaxial, grounded coplanar and microstrip lines
                    // share the three coaxial editors and get both the id and the sex. Waveguide
                    // lines get only a waveguide id.
                    switch (LineType)
                    {
                        case MTEnum.LineType.Coaxial:
                        case MTEnum.LineType.GroundedCoplanarWaveguide:
                        case MTEnum.LineType.Microstrip:
                            switch (CalMethod)
                            {
                                case MTEnum.CalMethod.Coaxial_SOLX:
                                case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                                    subDialogName = "UserDefineSOLLDialog";
                                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = this.SOLXId;
                                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = this.ao;
                                    break;
                                case MTEnum.CalMethod.Coaxial_SSL_SST:
                                    subDialogName = "UserDefineSSLLDialog";
                                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = this.SSLTId;
                                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = this.ao;
                                    break;
                                case MTEnum.CalMethod.Coaxial_SSS_SST:
                                     subDialogName = "UserDefineSSSDialog";
                                    ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = this.SSSTId;
                                    ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = this.ao;
                                    break;
                            }
                            break;
                        case MTEnum.LineType.Waveguide:
                            switch (CalMethod)
                            {
                                case MTEnum.CalMethod.Coaxial_SOLX:
                                case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                                    subDialogName = "UserDefineWvgdSOLLDialog";
                                    ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = this.SOLXWaveguideId;
                                    break;
                                case MTEnum.CalMethod.Coaxial_SSL_SST:
                                    subDialogName = "UserDefineWvgdSSLLDialog";
                                    ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                                    break;
                                case MTEnum.CalMethod.Coaxial_SSS_SST:
                                    subDialogName = "UserDefineWvgdSSSDialog";
                                    ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = this.SSSTWaveguideId;
                                    break;
                            }
                            break;
                    }
                }
                // The raw list position is stored on the shared access point before the switch.
                // OKbutton_Click writes a computed position to the same property when a new kit is
                // defined.
                CalKitAccess.TempUserDefinedIndex = selectCalKitComboBox.SelectedIndex; 
                // Runs only after subDialogName and the target page's fields have been set above.
                changeDialog_Click(sender, e);
            }
        }

        /// <summary>
        /// Kit positions below Connector.userDefineStartIndexMicrostripKit open the microstrip info
        /// page, and the rest open the microstrip kit editor. Both receive MicrostripKitId.
        /// </summary>
        private void microstripInfoButton_Click(object sender, System.EventArgs e)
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

        /// <summary>
        /// Only forwards to the base page switch. Every button path here ends in this call.
        /// </summary>
        protected override void changeDialog_Click(object sender, System.EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        } 


        private void lineTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The new line type is pushed into Connector before the list is rebuilt, so the list
            // belongs to the new type. The rebuild selects index 0, which decodes that entry's id.
            LineType = lineTCalM.DecodeLineType(lineTypeComboBox.SelectedIndex);
            Connector.LineType = LineType;
            updateConnectorInfo();
            // The microstrip kit row is shown only for microstrip lines.
            switch (LineType)
            {
                case MTEnum.LineType.Coaxial:
                case MTEnum.LineType.Waveguide:
                case MTEnum.LineType.GroundedCoplanarWaveguide:
                    microstripKitLabel.Visible = false;
                    microstripKitSel.Visible = false;
                    microstripInfoButton.Visible = false;
                    break;
                case MTEnum.LineType.Microstrip:
                    microstripKitLabel.Visible = true;
                    microstripKitSel.Visible = true;
                    microstripInfoButton.Visible = true;
                    break;
            }
        } 
        
        /// <summary>
        /// Same pattern as the line type handler: decode the method, push it into Connector, then
        /// rebuild the standard list.
        /// </summary>
        private void calmethodComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CalMethod = lineTCalM.DecodeCalMethod(calmethodComboBox.SelectedIndex);
            Connector.CalMethod = CalMethod;
            updateConnectorInfo();
        } 

        /// <summary>
        /// Decodes the selected position into the id field that belongs to the current line type
        /// and method, and sets the info button caption to "Display" or "Display / Edit". Coaxial
        /// and grounded coplanar lines also update ao. Microstrip and waveguide lines leave ao
        /// unchanged.
        /// </summary>
        private void selectCalKitComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (LineType)
            {
                case MTEnum.LineType.Coaxial:
                case MTEnum.LineType.GroundedCoplanarWaveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            SOLXId = Connector.DecodeCoaxSOLX(selectCalKitComboBox.SelectedIndex);
                            // The eight user-defined coaxial kits (CoaxUserDefined1..8) are the
                            // editable ones; the SSL and SSS tests below do the same.
                            if (SOLXId.ToString().StartsWith("CoaxUserDefined"))
                                calKitInfoButton.Text = "Display / Edit";
                            else
                                calKitInfoButton.Text = "Display";
                            // ao is read after the decode call, so it takes whatever sex Connector
                            // holds at that moment. In updateConnectorInfo, ResetConnectorSex runs
                            // before this point.
                            ao = Connector.ConnectorSex;
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            SSLTId = Connector.DecodeCoaxSSL(selectCalKitComboBox.SelectedIndex);
                            if (SSLTId.ToString().StartsWith("CoaxUserDefined"))
                                calKitInfoButton.Text = "Display / Edit";
                            else
                                calKitInfoButton.Text = "Display";
                            ao = Connector.ConnectorSex;
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            SSSTId = Connector.DecodeCoaxSSS(selectCalKitComboBox.SelectedIndex);
                            if (SSSTId.ToString().StartsWith("CoaxUserDefined"))
                                calKitInfoButton.Text = "Display / Edit";
                            else
                                calKitInfoButton.Text = "Display";
                            ao = Connector.ConnectorSex;
                            break;
                    }
                    break;
                case MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            SOLXId = Connector.DecodeMicrostripSOLX(selectCalKitComboBox.SelectedIndex);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            SSLTId = Connector.DecodeMicrostripSSL(selectCalKitComboBox.SelectedIndex);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            SSSTId = Connector.DecodeMicrostripSSS(selectCalKitComboBox.SelectedIndex);
                            break;
                    }
                    // Every microstrip standard gets the edit caption, whatever its id.
                    calKitInfoButton.Text = "Display / Edit";
                    break;
                // Waveguide SOLX and SSS standards always get the edit caption. Only SSL tests the
                // id.
                case MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            SOLXWaveguideId = Connector.DecodeWaveguideSOLX(selectCalKitComboBox.SelectedIndex);
                            calKitInfoButton.Text = "Display / Edit";
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            SSLTWaveguideId = Connector.DecodeWaveguideSSL(selectCalKitComboBox.SelectedIndex);
                            // Only the user-defined waveguide kits (WGUserDefined1..8) are offered
                            // for editing. Other SSL waveguide kits get Display only.
                            if (SSLTWaveguideId.ToString().StartsWith("WGUserDefined"))
                                calKitInfoButton.Text = "Display / Edit";
                            else
                                calKitInfoButton.Text = "Display";
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            SSSTWaveguideId = Connector.DecodeWaveguideSSS(selectCalKitComboBox.SelectedIndex);
                            calKitInfoButton.Text = "Display / Edit";
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Decodes the kit position into MicrostripKitId. Ids whose text starts with "UserDefined"
        /// get the edit caption.
        /// </summary>
        private void microstripKitSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
            if (MicrostripKitId.ToString().StartsWith("UserDefined"))
                microstripInfoButton.Text = "Display / Edit";
            else
                microstripInfoButton.Text = "Display";
        }

        /// <summary>
        /// Rebuilds the standard list from Connector for its current calibrator, line type and
        /// method. With no entries, the info button is disabled and nothing is selected. Otherwise
        /// the sex list is reset to "M" and index 0 is selected. That fires
        /// selectCalKitComboBox_SelectedIndexChanged and overwrites the id field and, for
        /// coaxial-style lines, ao. Callers that need the old choice must save it first.
        /// </summary>
        private void updateConnectorInfo()
        {
            selectCalKitComboBox.Items.Clear();
            // Refreshes Connector.ConnectorType, which is read just below as the new item list.
            Connector.getCorrectConnectorType();
            if (Connector.ConnectorType.Length <= 0)
            {
                calKitInfoButton.Enabled = false;
                selectCalKitComboBox.SelectedIndex = -1;
            }
            else
            {
                calKitInfoButton.Enabled = true;
                selectCalKitComboBox.Items.AddRange(Connector.ConnectorType);
                ResetConnectorSex();
                selectCalKitComboBox.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Both radio buttons share this handler. CheckedChanged fires on the button losing its
        /// check as well as on the one gaining it, so the Checked test lets only one call act per
        /// switch. The mode is chosen by the sender's Name. In AutoCal mode Display is shown: it
        /// spans x 117 to 197, so Close moves to 230 to clear it. In Cal Kit mode Display is hidden
        /// and the cal-kit group is enabled.
        /// </summary>
        private void fileTypeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                if (((RadioButton)sender).Name == "autoCalCharRadioButton")
                {
                    closeButton.Location = new System.Drawing.Point(230, 265);
                    displayButton.Visible = true;
                    IsAutoCal = true;
                    calKitOnlyGroupBox.Enabled = false;
                }
                else
                {
                    closeButton.Location = new System.Drawing.Point(175, 265);
                    displayButton.Visible = false;
                    IsAutoCal = false;
                    calKitOnlyGroupBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Always leaves exactly "M" and "F", with "M" selected. The change from -1 to 0 fires
        /// ConnectorSexComboBox_SelectedIndexChanged, which sets Connector.ConnectorSex to Male.
        /// </summary>
        private void ResetConnectorSex()
        {
            ConnectorSexComboBox.Items.Clear();
            ConnectorSexComboBox.Items.Add("M");
            ConnectorSexComboBox.Items.Add("F");
            ConnectorSexComboBox.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Enables OK once the name is non-empty. OKbutton_Click repeats the blank check.
        /// </summary>
        private void calKitNamePE_TextChanged(object sender, System.EventArgs e)
        {
            if (calKitNamePE.Text != "")
                OKbutton.Enabled = true;
        }
        
        /// <summary>
        /// Checks if label requested is duplicated with other connector labels.
        /// </summary>
        private bool IsLabelDuplicated(string label)
        {
            // Resyncs Connector with the base's current settings and refreshes its labels before
            // comparing, so the check uses the list for the current line type and method. The ==
            // comparison is exact and case-sensitive, so "Kit(m)" does not match "Kit(M)". The
            // loop stops at the first match, and an empty list gives false.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            bool isDuplicated = false;
            Connector.getCorrectConnectorType();
            for (int i = 0; i < Connector.ConnectorType.Length; i++)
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
        /// Compare cal kit name with other labels in the list. For connectors with different sex, label is appended with (M) or (F).
        /// </summary>
        private bool IsCalKitNameDuplicate()
        {
            bool isDuplicate = false;
            string textToVerify = "";
            
            // The sex is always appended. For example, the name "Kit" with sex "F" is checked as
            // "Kit(F)", the same form OKbutton_Click gives coaxial and grounded coplanar labels.
            textToVerify = calKitNamePE.Text + '(' + ConnectorSexComboBox.Text + ')';
            if (IsLabelDuplicated(textToVerify))
                isDuplicate = true;
            
            return isDuplicate;
        }

        /// <summary>
        /// Checks the name in order: blank, reserved, then duplicate. For a valid name it asks for
        /// the next free user-defined slot, prepares the matching editor for that slot and sex,
        /// stores the label and list position on CalKitAccess, clears the name and switches to the
        /// editor. If no slot is free, the name box, OK and sex combo are disabled, and nothing in
        /// this class enables them again.
        /// </summary>
        private void OKbutton_Click(object sender, System.EventArgs e)
        {
            int userDefinedKitCount = 8; //There are 8 user defined kit, each with male and female.
            int userDefinedIndex = Connector.GetSupportedConnectorsCount(); //get number of supported connectors.
            int selectIndex = 0; // Provides index for the 8 user defined kit
            string tempuserdefinedname = "";
            BaseCalKitDialogControl tempForUserDefine = new BaseCalKitDialogControl();
            tempForUserDefine.LineType = LineType;
            tempForUserDefine.CalMethod = CalMethod;

            if (calKitNamePE.Text == "")
            {
                MessageBox.Show(this, "Blank label is not allowed.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OKbutton.Enabled = false;
            }
            else if (calKitNamePE.Text == "User-Defined1" ||
                     calKitNamePE.Text == "User-Defined2" ||
                     calKitNamePE.Text == "User-Defined3" ||
                     calKitNamePE.Text == "User-Defined4" ||
                     calKitNamePE.Text == "User-Defined5" ||
                     calKitNamePE.Text == "User-Defined6" ||
                     calKitNamePE.Text == "User-Defined7" ||
                     calKitNamePE.Text == "User-Defined8")
            {
                // Only the exact texts User-Defined1 to User-Defined8 are rejected.
                // "User-Defined9" or "user-defined1" go on to the duplicate check.
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                calKitNamePE.Text = "";
                OKbutton.Enabled = false;
            }
            else
            {
                if (IsCalKitNameDuplicate())
                {
                    MessageBox.Show(this, "Cal kit label already exists.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    calKitNamePE.Text = "";
                    OKbutton.Enabled = false;
                }
                else
                {
                    // -1 means no user-defined slot is free for this line type and method.
                    selectIndex = CalKitAccess.GetUserDefinedNextAvailableIndex(LineType, CalMethod);

                    if (selectIndex > -1)
                    {
                        // Reads the sex combo into Connector.ConnectorSex just before that value
                        // is passed on, so the editor gets the sex shown now.
                        UpdateConnectorSex();
                        // The editor gets selectIndex % 8, so slot 2 stays 2, while a slot of 10
                        // would map to 2 as well.
                        InitUserDefinedStdDlg(LineType, CalMethod, selectIndex % userDefinedKitCount, Connector.ConnectorSex);
                        // Only coaxial and grounded coplanar labels carry the sex suffix, as in
                        // "Kit(M)". Other line types use the bare name.
                        if (LineType == MTEnum.LineType.Coaxial || LineType == MTEnum.LineType.GroundedCoplanarWaveguide)
                            tempuserdefinedname = string.Format("{0}({1})", calKitNamePE.Text, ConnectorSexComboBox.Text);
                        else
                            tempuserdefinedname = calKitNamePE.Text;
                        CalKitAccess.TempUserDefinedName = tempuserdefinedname;
                        // The position is moved past the built-in entries and, for coaxial-style
                        // lines, doubled. For example, slot 2 with 10 supported connectors gives
                        // 12, and then 24 for a coaxial line. A waveguide line keeps 12.
                        CalKitAccess.TempUserDefinedIndex = selectIndex + userDefinedIndex;
                        if (LineType == MTEnum.LineType.Coaxial || LineType == MTEnum.LineType.GroundedCoplanarWaveguide)
                            CalKitAccess.TempUserDefinedIndex = CalKitAccess.TempUserDefinedIndex * 2;
						calKitNamePE.Text = "";
                        OKbutton.Enabled = false;
                        changeDialog_Click(sender, e);
                    }
                    else
                    {
                        MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. Only installed cal kits can now be edited.", "Information",
                                    MessageBoxButtons.OK);
                        calKitNamePE.Enabled = false;
                        OKbutton.Enabled = false;
                        ConnectorSexComboBox.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the user-defined editor for a new kit in slot selectedIndex, which is 0 to 7 as
        /// called from OKbutton_Click. It branches on the base's LineType and CalMethod properties
        /// and sets subDialogName, so the following changeDialog_Click opens that editor.
        /// Coaxial-style lines get an id derived from the slot, plus the sex. Microstrip lines
        /// reuse the coaxial editors with a microstrip id and no sex. Waveguide lines use the
        /// waveguide editors.
        /// </summary>
        private void InitUserDefinedStdDlg(MTEnum.LineType lineType, MTEnum.CalMethod calMethod, int selectedIndex, MTEnum.ConnectorSex connectorSex)
        {
            switch (LineType)
            {
                case MTEnum.LineType.Coaxial:
                case MTEnum.LineType.GroundedCoplanarWaveguide:
                    switch (CalMethod)
                    {
                        // SOLX decodes with a flag that is true only for Male, so Female and NA
                        // take the same path. SSL and SSS map the slot alone, and each of the
                        // three stores the sex on the editor.
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            subDialogName = "UserDefineSOLLDialog";
                            ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = Connector.DecodeCoaxSOLXForVesuvius(selectedIndex, (connectorSex == MTEnum.ConnectorSex.Male) ? true : false);
                            ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = connectorSex;
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            subDialogName = "UserDefineSSLLDialog";
                            ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = Connector.UserDefIdx2CoaxSSLConnID(selectedIndex);
                            ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = connectorSex;
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            subDialogName = "UserDefineSSSDialog";
                            ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = Connector.UserDefIdx2CoaxSSSConnID(selectedIndex);
                            ((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex = connectorSex;
                            break;
                    }
                    break;
                case MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            subDialogName = "UserDefineSOLLDialog";
                            ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = Connector.DecodeMicrostripSOLX(selectedIndex);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            subDialogName = "UserDefineSSLLDialog";
                            ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = Connector.DecodeMicrostripSSL(selectedIndex);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            subDialogName = "UserDefineSSSDialog";
                            ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = Connector.DecodeMicrostripSSS(selectedIndex);
                            break;
                    }
                    break;
                case MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.Coaxial_SOLX:
                        case MTEnum.CalMethod.Coaxial_SOLX_SOLT:
                            subDialogName = "UserDefineWvgdSOLLDialog";
                            ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = Connector.DecodeWaveguideSOLX(selectedIndex);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSL_SST:
                            subDialogName = "UserDefineWvgdSSLLDialog";
                            ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = Connector.DecodeWaveguideSSL(selectedIndex);
                            break;
                        case MTEnum.CalMethod.Coaxial_SSS_SST:
                            subDialogName = "UserDefineWvgdSSSDialog";
                            ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = Connector.DecodeWaveguideSSS(selectedIndex);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps the sex combo text to Connector.ConnectorSex: "M" to Male, "F" to Female, and
        /// anything else, including the empty text of an unfilled list, to NA.
        /// </summary>
        private void UpdateConnectorSex()
        {
            switch (ConnectorSexComboBox.Text)
            {
                case "M":
                    Connector.ConnectorSex = MTEnum.ConnectorSex.Male;
                    break;
                case "F":
                    Connector.ConnectorSex = MTEnum.ConnectorSex.Female;
                    break;
                default:
                    Connector.ConnectorSex = MTEnum.ConnectorSex.NA;
                    break;
            }
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The AutoCal Display button reuses the info button handler, whose IsAutoCal branch shows
        /// the characterization header.
        /// </summary>
        private void displayButton_Click(object sender, System.EventArgs e)
        {
            calKitInfoButton_Click(sender, e);
        }

        /// <summary>
        /// Keeps Connector.ConnectorSex in step with every selection, including the one
        /// ResetConnectorSex makes in code.
        /// </summary>
        private void ConnectorSexComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateConnectorSex();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only when disposing is true. The base Dispose
            // then releases the form and its child controls.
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
            this.scrollablePanel.Size = new System.Drawing.Size(425, 280);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(425, 280);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(425, 305);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // calKitInfoButton
            // 
            this.calKitInfoButton.Location = new System.Drawing.Point(244, 119);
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
            this.selectCalKitLabel.Location = new System.Drawing.Point(15, 124);
            this.selectCalKitLabel.Name = "selectCalKitLabel";
            this.selectCalKitLabel.Size = new System.Drawing.Size(101, 13);
            this.selectCalKitLabel.TabIndex = 0;
            this.selectCalKitLabel.Text = "Select Cal Standard";
            // 
            // selectCalKitComboBox
            // 
            this.selectCalKitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectCalKitComboBox.FormattingEnabled = true;
            this.selectCalKitComboBox.Location = new System.Drawing.Point(118, 120);
            this.selectCalKitComboBox.Name = "selectCalKitComboBox";
            this.selectCalKitComboBox.Size = new System.Drawing.Size(120, 21);
            this.selectCalKitComboBox.TabIndex = 5;
            this.selectCalKitComboBox.SelectedIndexChanged += new System.EventHandler(this.selectCalKitComboBox_SelectedIndexChanged);
            // 
            // calMethodLabel
            // 
            this.calMethodLabel.AutoSize = true;
            this.calMethodLabel.Location = new System.Drawing.Point(19, 61);
            this.calMethodLabel.Name = "calMethodLabel";
            this.calMethodLabel.Size = new System.Drawing.Size(61, 13);
            this.calMethodLabel.TabIndex = 0;
            this.calMethodLabel.Text = "Cal Method";
            // 
            // calmethodComboBox
            // 
            this.calmethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calmethodComboBox.FormattingEnabled = true;
            this.calmethodComboBox.Location = new System.Drawing.Point(118, 58);
            this.calmethodComboBox.Name = "calmethodComboBox";
            this.calmethodComboBox.Size = new System.Drawing.Size(121, 21);
            this.calmethodComboBox.TabIndex = 2;
            this.calmethodComboBox.SelectedIndexChanged += new System.EventHandler(this.calmethodComboBox_SelectedIndexChanged);
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(19, 31);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type";
            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeComboBox.FormattingEnabled = true;
            this.lineTypeComboBox.Location = new System.Drawing.Point(118, 28);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.lineTypeComboBox.TabIndex = 1;
            this.lineTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.lineTypeComboBox_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(16, 97);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 0;
            this.microstripKitLabel.Text = "Microstrip Kit";
            this.microstripKitLabel.Visible = false;
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(244, 92);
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
            this.microstripKitSel.Location = new System.Drawing.Point(118, 94);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(121, 21);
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
            this.ConnectorSexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConnectorSexComboBox.FormattingEnabled = true;
            this.ConnectorSexComboBox.Location = new System.Drawing.Point(244, 147);
            this.ConnectorSexComboBox.Name = "ConnectorSexComboBox";
            this.ConnectorSexComboBox.Size = new System.Drawing.Size(40, 21);
            this.ConnectorSexComboBox.TabIndex = 9;
            this.ConnectorSexComboBox.SelectedIndexChanged += new System.EventHandler(this.ConnectorSexComboBox_SelectedIndexChanged);
            // 
            // OKbutton
            // 
            this.OKbutton.Location = new System.Drawing.Point(290, 146);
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
            this.label1.Location = new System.Drawing.Point(16, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Define New Cal Kit";
            // 
            // calKitNamePE
            // 
            this.calKitNamePE.Location = new System.Drawing.Point(118, 147);
            this.calKitNamePE.Name = "calKitNamePE";
            this.calKitNamePE.Size = new System.Drawing.Size(120, 20);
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
            // CalKitInfoDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(425, 305);
            this.Name = "CalKitInfoDlgKrakatoa";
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
		#endregion
    }
}
