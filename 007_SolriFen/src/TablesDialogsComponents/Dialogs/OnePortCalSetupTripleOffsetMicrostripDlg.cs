/*
 * Sets up a one-port calibration using a triple-offset-short standard on microstrip. The user
 * picks a test port, a connector standard, a microstrip kit and a reference impedance, and the
 * choices go to MTCalibrator. SubscribeEvents(true) calls updateThisForm, which copies calibrator
 * settings into the Connector helper, fills the three dropdowns and loads the current port's
 * connector. Selection handlers turn combo positions into the fields SSSTId, MicrostripKitId,
 * CalPort and PortSelection; updateMTVariables writes them back when OK is clicked. Info buttons
 * pass the current id to a sub-dialog from DialogCollections, and that sub-dialog's
 * ValueChangedEvent rebuilds the matching list here.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortCalSetupTripleOffsetMicrostripDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Helper that builds the dropdown lists and maps between combo positions and connector or
        /// kit ids; it is set from the base class's m_Connector in the constructor.
        /// </summary>
        private ConnectorList Connector;

        protected System.Windows.Forms.Label selectPortLabel;
        protected System.Windows.Forms.ComboBox testPortSel;
        protected System.Windows.Forms.GroupBox testPortGroupBox1;

        protected System.Windows.Forms.Label connectorLabel;
        protected System.Windows.Forms.ComboBox connectorSel;
        protected System.Windows.Forms.Button connectorInfoButton;

        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Label microstripParamLabel;
        protected System.Windows.Forms.Button microstripInfoButton;
        protected System.Windows.Forms.ComboBox microstripParamSel;
        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
        protected System.Windows.Forms.Label referenceImpedanceLabel;
        protected System.Windows.Forms.Button cancelButton;

        private PortSel Port = new PortSel();

        /// <summary>
        /// Working copies of the user's choices; they only reach MTCalibrator through
        /// updateMTVariables.
        /// </summary>
        private CalKitConst.SSSTConnectorId SSSTId = CalKitConst.SSSTConnectorId.SSST_Microstrip;
        private  CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.Microstrip_10Mil;
        /// <summary>
        /// PortSelection keys the per-port connector lookup, while CalPort is the value stored in
        /// MTCalibrator.PortSelection.
        /// </summary>
        protected PortNumberEnum PortSelection = PortNumberEnum.Port1;
        protected CalPort CalPort = CalPort.Port1;

        private System.ComponentModel.IContainer components = null;

        public OnePortCalSetupTripleOffsetMicrostripDlg()
        {
            InitializeComponent();
            Connector = m_Connector;
            referenceImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }



        /// <summary>
        /// Looked up on every access, so the result follows whatever PortSelection holds at that
        /// moment.
        /// </summary>
        private ISSSTConnector SSSTconnector
        {
            get
            { return (MTCalibrator.SSSTParams.PortConnectors[PortSelection].Connector); }
        }



        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The form is refreshed before the sub-dialog handlers are attached. The removal
            // branch uses new delegate instances, which still match because delegates compare by
            // target and method.
            if (subscribe)
            {
                updateThisForm();
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortCalSetupTripleOffsetMicrostripDlg_ValueChangedEvent);
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortCalMicrostripKit_ValueChangedEvent);
            }
            else
            {
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortCalSetupTripleOffsetMicrostripDlg_ValueChangedEvent);
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortCalMicrostripKit_ValueChangedEvent);
            }
        }

        /// <summary>
        /// Clear drops the current selection, so the entry for SSSTId is restored after the list is
        /// rebuilt.
        /// </summary>
        private void OnePortCalSetupTripleOffsetMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {

            Connector.getCorrectConnectorType();
            connectorSel.Items.Clear();
            connectorSel.Items.AddRange(Connector.ConnectorType);
            connectorSel.Text = Connector.EncodeMicrostripSSS(SSSTId);
        }

        /// <summary>
        /// Same rebuild-and-reselect pattern as above, for the microstrip kit list.
        /// </summary>
        private void OnePortCalMicrostripKit_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {

            microstripParamSel.Items.Clear();
            microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripParamSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }


        /// <summary>
        /// The Connector properties must be set before getCorrectConnectorType and the list
        /// builders run, because those builders read them.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            // determines shorts required to calibrator
            Connector.getCorrectConnectorType();
            
            
            // this creates the list of connectors the tech can select
            connectorSel.Items.Clear();
            connectorSel.Items.AddRange(Connector.ConnectorType);
            

            // loads the test port dropdown with valid values for this cal type
            testPortSel.Items.Clear();
            testPortSel.Items.AddRange(Port.OnePortSelList());

            // Setting Text on a DropDownList combo selects the matching item and can raise
            // testPortSel_SelectedIndexChanged.
            testPortSel.Text = Port.EncodeByCalPort(MTCalibrator.PortSelection);
            


            // loads the operating microstrip kit dropdown with valid values for this cal type
            microstripParamSel.Items.Clear();
            microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripParamSel.Text = Connector.EncodeMicrostripKit(MTCalibrator.MicrostripKitId);

            // PortSelection must be set before updatePortInfo, because SSSTconnector indexes
            // PortConnectors by it.
            PortSelection = Port.DecodePortNum(MTCalibrator.PortSelection);
            updatePortInfo();
            // NumericUpDown rejects a stored impedance outside its Minimum and Maximum with an
            // exception.
            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            this.Text = "Full One Port Cal" + NameOfDialog();
        }
        protected void updatePortInfo()
        {
            // Replaces SSSTId with the stored connector for the current port, so an unsaved
            // connector pick is lost when the port changes.
            SSSTId = SSSTconnector.ConnectorType;
            connectorSel.Text = Connector.EncodeMicrostripSSS(SSSTId);

        }



        /// <summary>
        /// The values are written before Close so they are in place when the dialog returns OK.
        /// </summary>
        protected void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            this.Close();
        }

        private void connectorSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when code sets connectorSel.Text, keeping SSSTId in step with programmatic
            // selections.
            SSSTId = Connector.DecodeMicrostripSSS(connectorSel.SelectedIndex);
        }

        private void microstripParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripParamSel.SelectedIndex);
        }
        protected void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Positions below userDefineStartIndexMicrostripKit open the kit info dialog, and the
            // rest open the user-defined kit dialog.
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
            // changeDialog_Click relies on subDialogName, which must be assigned first.
            changeDialog_Click(sender, e);
        }


        protected void testPortSel_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // CalPort is decoded first, and PortSelection is then derived from it, so the two
            // fields always describe the same port.
            CalPort = Port.DecodePortSel(testPortSel.SelectedIndex);
            PortSelection = Port.DecodePortNum(CalPort);
            // all it changes in the form is the port numbering in the GroupBox label

            this.testPortGroupBox1.Text = "Test Port " + Port.EncodeByCalPort(CalPort);

            // then updates port info
            updatePortInfo();
        }

        protected void connectorInfoButton_Click(object sender, EventArgs e)
        {
            // The sub-dialog is given the current connector, line type and method before it opens;
            // its edits come back through ValueChangedEvent.
            subDialogName = "UserDefineSSSDialog";
            ((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
            ((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
            ((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
            changeDialog_Click(sender, e);
        }


        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }


        /// <summary>
        /// If any assignment throws, the later ones are skipped and the error is logged. The
        /// finally block still sets SendCommit.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                MTCalibrator.PortSelection = CalPort;
                SSSTconnector.ConnectorType = SSSTId;
                MTCalibrator.MicrostripKitId = MicrostripKitId;
                MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);
            }
            catch (System.Exception ex)
            { WriteErrorToEventLog("Error in updating OnePortCalTripleOffsetMicrostrip params: " + ex.Message); }
            finally { SendCommit = true; }
        }

        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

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
        /// The lists given here to testPortSel, connectorSel and microstripParamSel are cleared and
        /// rebuilt in updateThisForm. The impedance label text is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
		{
            this.selectPortLabel = new System.Windows.Forms.Label();
            this.testPortSel = new System.Windows.Forms.ComboBox();
            this.testPortGroupBox1 = new System.Windows.Forms.GroupBox();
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
            this.scrollablePanel.Size = new System.Drawing.Size(415, 197);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(415, 197);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(415, 222);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selectPortLabel
            // 
            this.selectPortLabel.AutoSize = true;
            this.selectPortLabel.Location = new System.Drawing.Point(32, 19);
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
            this.testPortSel.Location = new System.Drawing.Point(97, 16);
            this.testPortSel.Name = "testPortSel";
            this.testPortSel.Size = new System.Drawing.Size(51, 21);
            this.testPortSel.TabIndex = 1;
            this.testPortSel.SelectedIndexChanged += new System.EventHandler(testPortSel_SelectedIndexChanged);
            // 
            // testPortGroupBox1
            // 
            this.testPortGroupBox1.Controls.Add(this.connectorLabel);
            this.testPortGroupBox1.Controls.Add(this.connectorSel);
            this.testPortGroupBox1.Controls.Add(this.connectorInfoButton);
            this.testPortGroupBox1.Location = new System.Drawing.Point(35, 92);
            this.testPortGroupBox1.Name = "testPortGroupBox1";
            this.testPortGroupBox1.Size = new System.Drawing.Size(344, 74);
            this.testPortGroupBox1.TabIndex = 5;
            this.testPortGroupBox1.TabStop = false;
            this.testPortGroupBox1.Text = "Test Port 1";
            // 
            // connectorLabel
            // 
            this.connectorLabel.AutoSize = true;
            this.connectorLabel.Location = new System.Drawing.Point(15, 31);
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
            this.connectorSel.Location = new System.Drawing.Point(104, 28);
            this.connectorSel.Name = "connectorSel";
            this.connectorSel.Size = new System.Drawing.Size(123, 21);
            this.connectorSel.TabIndex = 1;
            this.connectorSel.SelectedIndexChanged += new System.EventHandler(this.connectorSel_SelectedIndexChanged);
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(233, 28);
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
            this.applyButton.Location = new System.Drawing.Point(114, 181);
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
            this.microstripParamLabel.Location = new System.Drawing.Point(32, 57);
            this.microstripParamLabel.Name = "microstripParamLabel";
            this.microstripParamLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripParamLabel.TabIndex = 0;
            this.microstripParamLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(234, 52);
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
            this.microstripParamSel.Location = new System.Drawing.Point(105, 54);
            this.microstripParamSel.Name = "microstripParamSel";
            this.microstripParamSel.Size = new System.Drawing.Size(123, 21);
            this.microstripParamSel.TabIndex = 3;
            this.microstripParamSel.SelectedIndexChanged += new System.EventHandler(this.microstripParamSel_SelectedIndexChanged);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(296, 17);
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
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(176, 19);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 7;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(215, 181);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OnePortCalSetupTripleOffsetMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(415, 222);
            this.Name = "OnePortCalSetupTripleOffsetMicrostripDlg";
            this.SubDialogName = "McrstrpInfoDialog";
            this.Text = "Full One Port Cal Setup (Triple Offset Short, Microstrip)";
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

    }
}
