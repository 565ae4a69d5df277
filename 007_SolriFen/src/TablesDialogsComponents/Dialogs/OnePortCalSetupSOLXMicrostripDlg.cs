/*
 * Sets up a one-port microstrip calibration that uses user-selected coefficients for the SOLT,
 * SOLR or SSL methods. When events are subscribed, the form fills its combo boxes from
 * MTCalibrator through the ConnectorList and PortSel helpers. The user's choices are held in local
 * fields and written back to MTCalibrator only when OK is clicked. CalMethod decides whether the
 * SOLX or the SSLT per-port collection is read and written. The info buttons choose a sub-dialog
 * from DialogCollections and open it through changeDialog_Click. The user-define sub-dialogs raise
 * ValueChangedEvent, which rebuilds this form's connector list or kit list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SolriFen.Events;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortCalSetupSOLXMicrostripDlg :  BaseRFCalDialogControl2
    {
        /// <summary>
        /// Assigned from the base's m_Connector in the constructor. All list building and all
        /// conversions between combo index, ID and display text go through it.
        /// </summary>
        private ConnectorList Connector;

        protected System.Windows.Forms.Label selectPortLabel;
        protected System.Windows.Forms.ComboBox testPortSel;
        protected System.Windows.Forms.GroupBox testPortGroupBox1;
        protected System.Windows.Forms.Label BBLoadSelectionLabel;
        protected System.Windows.Forms.ComboBox BBLoadSelectionSel;
        protected System.Windows.Forms.Label connectorLabel;
        protected System.Windows.Forms.ComboBox connectorSel;
        protected System.Windows.Forms.Button connectorInfoButton;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Label microstripParamLabel;
        protected System.Windows.Forms.Button microstripInfoButton;
        protected System.Windows.Forms.ComboBox microstripParamSel;
        protected NumericUpDown referenceImpedancePE;
        protected Label referenceImpedanceLabel;
        protected Button cancelButton;
        /// <summary>
        /// Converts between testPortSel indexes, CalPort values and PortNumberEnum values.
        /// </summary>
        private PortSel Port = new PortSel();
        private loadSel LoadSel = new loadSel();

        /// <summary>
        /// Pending connector choices and kit choice. They change only the local fields until
        /// updateMTVariables copies them to MTCalibrator.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXId =
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.Option1; //Used to hold SOLX connector
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLTId =
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.Connector1; //Used to hold SSLT connector
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId =
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.Kit10; //Used to hold microstrip param select
        /// <summary>
        /// PortSelection indexes the SOLXport and SSLTport collections. CalPort is what is written
        /// to MTCalibrator.PortSelection, and testPortSel_SelectedIndexChanged sets it.
        /// </summary>
        protected AC_MiddleTierPublic.MTEnum.PortNumberEnum PortSelection =
            AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1; //Used to hold number of port(s) selected
        protected AC_MiddleTierPublic.MTEnum.CalPort CalPort =
            AC_MiddleTierPublic.MTEnum.CalPort.Port1; //Used to hold number(s) of port selected

		private System.ComponentModel.IContainer components = null;

        public OnePortCalSetupSOLXMicrostripDlg()
        {
            InitializeComponent();

            Connector = m_Connector;

            //Set label to include ohm symbol
            referenceImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        #region Private Properties
        /// <summary>
        /// Each read goes back to MTCalibrator, so it always shows the calibrator's current port
        /// collection.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPortCollection SOLXport
        {
            get { return MTCalibrator.SolxParams.PortConnectors; }
        }
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPortCollection SSLTport
        {
            get { return MTCalibrator.SSLTParams.PortConnectors; }
        }
        #endregion

        #region Overrides from BaseDialog, BaseRFCalDialog
        #region Utility Methods
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The form is refreshed from MTCalibrator before the sub-dialog handlers are attached.
            // Unsubscribing detaches the same three handlers.
            if (subscribe)
            {
                updateThisForm();

                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += OnePortCalSetupSOLXMicrostripDlg_ValueChangedEvent;
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += OnePortCalSetupSOLXMicrostripDlg_ValueChangedEvent;
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += OnePortCalSetupMicrostripKit_ValueChangedEvent;
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= OnePortCalSetupSOLXMicrostripDlg_ValueChangedEvent;
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= OnePortCalSetupSOLXMicrostripDlg_ValueChangedEvent;
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= OnePortCalSetupMicrostripKit_ValueChangedEvent;
            }
        }

        /// <summary>
        /// User-defined connector names may have changed, so the list is rebuilt. Clearing Items
        /// drops the selection, and the held ID restores it by text. For other methods no text is
        /// set, so the combo is left with no selection.
        /// </summary>
        private void OnePortCalSetupSOLXMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            Connector.getCorrectConnectorType();
            connectorSel.Items.Clear();
            connectorSel.Items.AddRange(Connector.ConnectorType);

            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT_UserSelectCoef:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR_UserSelectCoef:
                    connectorSel.Text = Connector.EncodeMicrostripSOLX(SOLXId);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSL_UserSelectCoef:
                    connectorSel.Text = Connector.EncodeMicrostripSSL(SSLTId);
                    break;
            }

        }
        /// <summary>
        /// Rebuilds the kit list and reselects it from the held MicrostripKitId, not from the old
        /// index.
        /// </summary>
        private void OnePortCalSetupMicrostripKit_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            microstripParamSel.Items.Clear();
            microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripParamSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        #region GUI Updates
        /// <summary>
        /// Connector is given the calibrator, line type and method before its connector list is
        /// rebuilt, so the list matches the current setup.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            Connector.getCorrectConnectorType();
            connectorSel.Items.Clear();
            connectorSel.Items.AddRange(Connector.ConnectorType);

            testPortSel.Items.Clear();
            testPortSel.Items.AddRange(Port.OnePortSelList());
            // With DropDownList, setting Text selects the matching item. If the index changes,
            // testPortSel_SelectedIndexChanged runs and updates CalPort, PortSelection and the
            // group-box title.
            testPortSel.Text = Port.EncodeByCalPort(MTCalibrator.PortSelection);

            //microstrip param selections.
            microstripParamSel.Items.Clear();
            microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
            // If this changes the selected index, microstripParamSel_SelectedIndexChanged stores
            // the decoded MicrostripKitId.
            microstripParamSel.Text = Connector.EncodeMicrostripKit(MTCalibrator.MicrostripKitId);

            // Set directly so that updatePortInfo reads the calibrator's port even when setting
            // Text above did not raise a selection change.
            PortSelection = Port.DecodePortNum(MTCalibrator.PortSelection);
            updatePortInfo();

            // The stored double is converted to decimal. NumericUpDown throws if the value falls
            // outside its Minimum and Maximum.
            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            this.Text = "Full One Port Cal" + NameOfDialog();
        }

        /// <summary>
        /// Loads the stored connector and bridge load for the port in PortSelection. LoadP1 selects
        /// index 0 ("Load1"), and any other load selects index 1. For other methods nothing
        /// changes.
        /// </summary>
        protected void updatePortInfo()
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT_UserSelectCoef:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR_UserSelectCoef:
                    // The ID is read first. Setting connectorSel.Text can then raise
                    // connectorSel_SelectedIndexChanged, which decodes the index back into the
                    // same field.
                    SOLXId = SOLXport[PortSelection].Connector.ConnectorType;
                    connectorSel.Text = Connector.EncodeMicrostripSOLX(SOLXId);
                    BBLoadSelectionSel.SelectedIndex = SOLXport[PortSelection].LoadSelection == AC_MiddleTierPublic.MTEnum.LoadSelection.LoadP1 ? 0 : 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSL_UserSelectCoef:
                    SSLTId = SSLTport[PortSelection].Connector.ConnectorType;
                    connectorSel.Text = Connector.EncodeMicrostripSSL(SSLTId);
                    BBLoadSelectionSel.SelectedIndex = SSLTport[PortSelection].LoadSelection == AC_MiddleTierPublic.MTEnum.LoadSelection.LoadP1 ? 0 : 1;
                    break;
            }
        }
        #endregion
        #endregion

        #region Local Methods
        /// <summary>
        /// Writes the pending choices before closing. The button's DialogResult is OK.
        /// </summary>
        protected void applyButton_Click(object sender, System.EventArgs e)
        {
            updateMTVariables();
            Close();
        }
        /// <summary>
        /// Converts the combo index to a CalPort, then to the PortNumberEnum used for the
        /// collections. It then reloads the connector and load shown for that port.
        /// </summary>
        protected void testPortSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CalPort = Port.DecodePortSel(testPortSel.SelectedIndex);
            PortSelection = Port.DecodePortNum(CalPort);
            testPortGroupBox1.Text = "Test Port " + Port.EncodeByCalPort(CalPort);
            updatePortInfo();
        }

        /// <summary>
        /// Only records the choice for the active method. Nothing reaches MTCalibrator until OK is
        /// clicked.
        /// </summary>
        private void connectorSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT_UserSelectCoef:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR_UserSelectCoef:
                    SOLXId = Connector.DecodeMicrostripSOLX(connectorSel.SelectedIndex);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSL_UserSelectCoef:
                    SSLTId = Connector.DecodeMicrostripSSL(connectorSel.SelectedIndex);
                    break;
            }
        }

        private void microstripParamSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripParamSel.SelectedIndex);
        }

        /// <summary>
        /// Indexes below userDefineStartIndexMicrostripKit open the kit info dialog, and indexes at
        /// or above it open the user-define editor. Either way the selected kit ID is passed on
        /// before the switch.
        /// </summary>
        protected void microstripInfoButton_Click(object sender, System.EventArgs e)
        {
            if (microstripParamSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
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
        /// This method retrives the the currently select connectors and passes it onto the next dialogue. 
        /// </summary>
        protected void connectorInfoButton_Click(object sender, System.EventArgs e)
        {

            BaseCalKitDialogControl bcdc = new BaseCalKitDialogControl();
            bcdc.LineType = LineType;
            bcdc.CalMethod = CalMethod;
            // For methods other than the three handled here, subDialogName keeps whatever value it
            // had last. changeDialog_Click then opens that dialog.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT_UserSelectCoef:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR_UserSelectCoef:
                    subDialogName = "UserDefineSOLLDialog";
                    ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSL_UserSelectCoef:
                    subDialogName = "UserDefineSSLLDialog";
                    ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                    break;
            }

            changeDialog_Click(sender, e);

        }


        /// <summary>
        /// Only delegates to the base implementation.
        /// </summary>
        protected override void changeDialog_Click(object sender, System.EventArgs e)
        {

            base.changeDialog_Click(sender, e);

        }

        /// <summary>
        /// The port is written first. If any later write throws, the error is logged and the
        /// remaining writes are skipped, but SendCommit is still set in finally.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.PortSelection = CalPort;

                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT_UserSelectCoef:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR_UserSelectCoef:
                        // Index 0 maps to LoadP1 and any other index maps to LoadP2, the reverse
                        // of the mapping in updatePortInfo.
                        SOLXport[PortSelection].Connector.ConnectorType = SOLXId;
                        if (BBLoadSelectionSel.SelectedIndex == 0)
                            SOLXport[PortSelection].LoadSelection = AC_MiddleTierPublic.MTEnum.LoadSelection.LoadP1;
                        else
                        {
                            SOLXport[PortSelection].LoadSelection = AC_MiddleTierPublic.MTEnum.LoadSelection.LoadP2;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSL_UserSelectCoef:
                        SSLTport[PortSelection].Connector.ConnectorType = SSLTId;
                        if (BBLoadSelectionSel.SelectedIndex == 0)
                            SSLTport[PortSelection].LoadSelection = AC_MiddleTierPublic.MTEnum.LoadSelection.LoadP1;
                        else
                        {
                            SSLTport[PortSelection].LoadSelection = AC_MiddleTierPublic.MTEnum.LoadSelection.LoadP2;
                        }
                        break;
                }

                MTCalibrator.MicrostripKitId = MicrostripKitId;

                // The control's decimal is converted back to the double held by the calibrator.
                MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating OnePortCalSOLXMicrostrip params: " + e.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Only delegates to the base handler, which is attached to the impedance control's Leave
        /// event.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        #region Windows Form stuff

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.selectPortLabel = new System.Windows.Forms.Label();
            this.testPortSel = new System.Windows.Forms.ComboBox();
            this.testPortGroupBox1 = new System.Windows.Forms.GroupBox();
            this.BBLoadSelectionLabel = new System.Windows.Forms.Label();
            this.BBLoadSelectionSel = new System.Windows.Forms.ComboBox();
            this.connectorLabel = new System.Windows.Forms.Label();
            this.connectorSel = new System.Windows.Forms.ComboBox();
            this.connectorInfoButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.microstripParamLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripParamSel = new System.Windows.Forms.ComboBox();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.referenceImpedanceLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.testPortGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.selectPortLabel);
            this.scrollablePanel.Controls.Add(this.testPortSel);
            this.scrollablePanel.Controls.Add(this.testPortGroupBox1);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.microstripParamLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripParamSel);
            this.scrollablePanel.Size = new System.Drawing.Size(400, 237);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(400, 237);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(400, 262);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selectPortLabel
            // 
            this.selectPortLabel.AutoSize = true;
            this.selectPortLabel.Location = new System.Drawing.Point(28, 24);
            this.selectPortLabel.Name = "selectPortLabel";
            this.selectPortLabel.Size = new System.Drawing.Size(59, 13);
            this.selectPortLabel.TabIndex = 0;
            this.selectPortLabel.Text = "Select Port";
            // 
            // testPortSel
            // 
            this.testPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testPortSel.FormattingEnabled = true;
            this.testPortSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.testPortSel.Location = new System.Drawing.Point(93, 21);
            this.testPortSel.Name = "testPortSel";
            this.testPortSel.Size = new System.Drawing.Size(51, 21);
            this.testPortSel.TabIndex = 1;
            this.testPortSel.SelectedIndexChanged += new System.EventHandler(this.testPortSel_SelectedIndexChanged);
            // 
            // testPortGroupBox1
            // 
            this.testPortGroupBox1.Controls.Add(this.BBLoadSelectionLabel);
            this.testPortGroupBox1.Controls.Add(this.BBLoadSelectionSel);
            this.testPortGroupBox1.Controls.Add(this.connectorLabel);
            this.testPortGroupBox1.Controls.Add(this.connectorSel);
            this.testPortGroupBox1.Controls.Add(this.connectorInfoButton);
            this.testPortGroupBox1.Location = new System.Drawing.Point(31, 97);
            this.testPortGroupBox1.Name = "testPortGroupBox1";
            this.testPortGroupBox1.Size = new System.Drawing.Size(338, 107);
            this.testPortGroupBox1.TabIndex = 5;
            this.testPortGroupBox1.TabStop = false;
            this.testPortGroupBox1.Text = "Test Port 1";
            // 
            // BBLoadSelectionLabel
            // 
            this.BBLoadSelectionLabel.AutoSize = true;
            this.BBLoadSelectionLabel.Location = new System.Drawing.Point(16, 65);
            this.BBLoadSelectionLabel.Name = "BBLoadSelectionLabel";
            this.BBLoadSelectionLabel.Size = new System.Drawing.Size(81, 13);
            this.BBLoadSelectionLabel.TabIndex = 0;
            this.BBLoadSelectionLabel.Text = "Select BB Load";
            // 
            // BBLoadSelectionSel
            // 
            this.BBLoadSelectionSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BBLoadSelectionSel.FormattingEnabled = true;
            this.BBLoadSelectionSel.Items.AddRange(new object[] {
            "Load1",
            "Load2"});
            this.BBLoadSelectionSel.Location = new System.Drawing.Point(105, 62);
            this.BBLoadSelectionSel.Name = "BBLoadSelectionSel";
            this.BBLoadSelectionSel.Size = new System.Drawing.Size(123, 21);
            this.BBLoadSelectionSel.TabIndex = 3;
            // 
            // connectorLabel
            // 
            this.connectorLabel.AutoSize = true;
            this.connectorLabel.Location = new System.Drawing.Point(16, 30);
            this.connectorLabel.Name = "connectorLabel";
            this.connectorLabel.Size = new System.Drawing.Size(82, 13);
            this.connectorLabel.TabIndex = 0;
            this.connectorLabel.Text = "Cal Kit";
            // 
            // connectorSel
            // 
            this.connectorSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectorSel.FormattingEnabled = true;
            this.connectorSel.Items.AddRange(new object[] {
            "User Defined 1 ",
            "User Defined 2 ",
            "User Defined 3 ",
            "User Defined 4 ",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.connectorSel.Location = new System.Drawing.Point(105, 27);
            this.connectorSel.Name = "connectorSel";
            this.connectorSel.Size = new System.Drawing.Size(123, 21);
            this.connectorSel.TabIndex = 1;
            this.connectorSel.SelectedIndexChanged += new System.EventHandler(this.connectorSel_SelectedIndexChanged);
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(234, 27);
            this.connectorInfoButton.Name = "connectorInfoButton";
            this.connectorInfoButton.Size = new System.Drawing.Size(85, 23);
            this.connectorInfoButton.TabIndex = 2;
            this.connectorInfoButton.Text = "Standard Info";
            this.connectorInfoButton.UseVisualStyleBackColor = true;
            this.connectorInfoButton.Click += new System.EventHandler(this.connectorInfoButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(111, 221);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // microstripParamLabel
            // 
            this.microstripParamLabel.AutoSize = true;
            this.microstripParamLabel.Location = new System.Drawing.Point(28, 62);
            this.microstripParamLabel.Name = "microstripParamLabel";
            this.microstripParamLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripParamLabel.TabIndex = 0;
            this.microstripParamLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(230, 57);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
            this.microstripInfoButton.TabIndex = 4;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // microstripParamSel
            // 
            this.microstripParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripParamSel.FormattingEnabled = true;
            this.microstripParamSel.Items.AddRange(new object[] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1 ",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.microstripParamSel.Location = new System.Drawing.Point(101, 59);
            this.microstripParamSel.Name = "microstripParamSel";
            this.microstripParamSel.Size = new System.Drawing.Size(123, 21);
            this.microstripParamSel.TabIndex = 3;
            this.microstripParamSel.SelectedIndexChanged += new System.EventHandler(this.microstripParamSel_SelectedIndexChanged);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(285, 22);
            this.referenceImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.referenceImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.referenceImpedancePE.Name = "referenceImpedancePE";
            this.referenceImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.referenceImpedancePE.TabIndex = 2;
            this.referenceImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.referenceImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.AutoSize = true;
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(165, 24);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 7;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(216, 221);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OnePortCalSetupSOLXMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 262);
            this.DialogName = "OnePortCalSetupSOLXMicrostripDlg";
            this.Name = "OnePortCalSetupSOLXMicrostripDlg";
            this.SubDialogName = "McrstrpInfoDialog";
            this.Text = "Full One Port Cal Setup (SOLT/R, Microstrip)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.testPortGroupBox1.ResumeLayout(false);
            this.testPortGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
	}
}
