/*
 * A WinForms setup dialog for a one-port coaxial calibration. It copies the calibrator's port
 * selection, per-port connector type and sex, broadband load choice, load type and reference
 * impedance into its controls, and writes them back when OK is pressed. SubscribeEvents(true) runs
 * updateThisForm, which configures the Connector helper, fills the lists and calls updatePortInfo.
 * updatePortInfo loads the chosen port's stored connector into the SOLXId/SSLTId/ConnectorSex
 * fields, which serve as the working copy that the selection handlers edit and updateMTVariables
 * commits. CalMethod picks the SOLX port collection for SOL and SOLR and the SSLT collection for
 * SSLT; any other method skips those switch branches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Shared with the base calibration dialog are MTCalibrator, CalMethod, LineType, LoadType,
    /// DialogCollections and the sub-dialog switching used below.
    /// </summary>
    public class OnePortCalSetupSOLXCoaxialDlg : BaseRFCalDialogControl2
    {
        #region Local variables

        /// <summary>
        /// Connector helper that supplies the connector list and converts between combo entries and
        /// connector id/sex pairs; set from m_Connector in the constructor.
        /// </summary>
        protected ConnectorList Connector;
        /// <summary>
        /// Converts between test-port combo indexes, CalPort values, display text and
        /// PortNumberEnum indexes.
        /// </summary>
        private PortSel Port = new PortSel();
        /// <summary>
        /// Supplies the broadband load list and the note text shown under the load type group.
        /// </summary>
        private loadSel LoadSel = new loadSel();

        protected System.Windows.Forms.Label selectPort;
        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
        protected System.Windows.Forms.GroupBox testPortGroupBox1;
        protected System.Windows.Forms.Label BBLoadSelectionLabel;
        protected System.Windows.Forms.ComboBox BBLoadSelectionSel;
        protected System.Windows.Forms.Label connectorLabel;
        protected System.Windows.Forms.ComboBox connectorSel;
        protected System.Windows.Forms.Button connectorInfoButton;
        protected System.Windows.Forms.GroupBox loadTypeGroupBox;
        protected System.Windows.Forms.Label note1;
        protected System.Windows.Forms.RadioButton slidingLoadRadioButton;
        protected System.Windows.Forms.RadioButton broadbandLoadRadioButton;
        protected System.Windows.Forms.ComboBox testPortSel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Label referenceImpedanceLabel;
        protected System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// Working connector ids and sex for the selected port: these defaults are replaced by
        /// updatePortInfo and are written to the calibrator only by updateMTVariables.
        /// </summary>
        protected CalKitConst.SOLXConnectorId SOLXId = CalKitConst.SOLXConnectorId.MECH_SOLT_2_4_mm;
        protected CalKitConst.SSLTConnectorId SSLTId = CalKitConst.SSLTConnectorId.DEFAULT_SSLT_2_4_mm;
        protected ConnectorSex ConnectorSex = ConnectorSex.FEMALE;
        /// <summary>
        /// PortSelection indexes the port collections, while CalPort is what gets stored as the
        /// calibrator's port selection; both must describe the same port.
        /// </summary>
        protected PortNumberEnum PortSelection = PortNumberEnum.PORTNUM_1;
        protected CalPort CalPort = CalPort.PORT1;

        /// <summary>
        /// Designer component container, disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public OnePortCalSetupSOLXCoaxialDlg()
        {
            // Must run first, because the label changed on the next line is created here.
            InitializeComponent();

            // Replaces the designer's "ohms" text with the omega symbol.
            referenceImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";

            // Connector refers to the same object as m_Connector.
            Connector = m_Connector;

        }

        /// <summary>
        /// SOLT port
        /// </summary>
        private ISOLXCalPortCollection SOLXport
        {
            // Read from MTCalibrator on each access, so writes through this property go straight
            // into the calibrator's port collection.
            get { return (MTCalibrator.SolxParams.PortConnectors); }
        }

        /// <summary>
        /// SSLT port
        /// </summary>
        private ISSLTCalPortCollection SSLTport
        {
            get { return (MTCalibrator.SSLTParams.PortConnectors); }
        }
        #endregion



        #region Update and UI behavior methods
        /// <summary>
        /// Subscribe event handlers
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions before this dialog adds its own.
            base.SubscribeEvents(subscribe);

            // The form is refreshed from the calibrator before the handlers are hooked, so each
            // subscribe shows current values. Removing with a new delegate works because delegates
            // with the same target and method compare equal.
            if (subscribe)
            {
                //update myself first
                updateThisForm();

                //Handle Value changed events
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortCalSetupSOLXCoaxialDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortCalSetupSOLXCoaxialDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortCalSetupSOLXCoaxialDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortCalSetupSOLXCoaxialDlg_ValueChangedEvent);
            }
        }


        /// <summary>
        /// Update the GUI control
        /// </summary>
        protected virtual void updateThisForm()
        {
            //Create the connector agent by calling intialization
            Connector.MTCalibrator = MTCalibrator;
            // LineType and CalMethod must be set before getCorrectConnectorType, because they
            // decide which connector list is built.
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            //Populate/update the connector correcty first
            Connector.getCorrectConnectorType();
            // The lists are cleared before refilling so that repeated subscribes do not duplicate
            // the items.
            connectorSel.Items.Clear();
            connectorSel.Items.AddRange(Connector.ConnectorType);

            //Populate test ports list
            testPortSel.Items.Clear();
            // Replaces the designer's "1"/"2" items with the list from Port.
            testPortSel.Items.AddRange(Port.OnePortSelList());

            //Show MT value
            testPortSel.Text = Port.EncodeByCalPort(MTCalibrator.PortSelection);

            //Populate BB load selection
            BBLoadSelectionSel.Items.Clear();
            BBLoadSelectionSel.Items.AddRange(LoadSel.LoadSelList());

            // Decoded straight from the calibrator, so updatePortInfo reads the stored port's
            // entry.
            PortSelection = Port.DecodePortNum(MTCalibrator.PortSelection);
            updatePortInfo();

            //Show load type
            if (LoadType == LoadType.BROADBAND)
                broadbandLoadRadioButton.Checked = true;
            else
                slidingLoadRadioButton.Checked = true;

            //Show ref impedance
            referenceImpedancePE.Value = System.Convert.ToDecimal(MTCalibrator.RefImpedance);

            // The note is shown only while Sliding Load is chosen by a click. Setting Checked
            // above raises no Click, so its visibility stays as it was until the user clicks a
            // radio button.
            note1.Text = LoadSel.BBloadNote;
            // The title is rebuilt on each refresh and replaces the designer's text.
            Text = "Full One Port Cal" + NameOfDialog(); 
        }

        /// <summary>
        /// update test port label
        /// </summary>
        protected virtual void updateTestPortConnectorLabel()
        {
            // SOL and SOLR share the SOLX label. For other methods the group box keeps its
            // previous text. Example: CalPort PORT1 with a female SOLX kit gives "Test Port " +
            // encoded port + " (" + kit label + ")".
            switch (CalMethod)
            {
                case CalMethod.SOL:
                case CalMethod.SOLR:
                    testPortGroupBox1.Text = "Test Port " + Port.EncodeByCalPort(CalPort) + " (" + Connector.getSOLXCoaxConnectorLabel(SOLXId, ConnectorSex) + ")";
                    break;
                case CalMethod.SSLT:
                    testPortGroupBox1.Text = "Test Port " + Port.EncodeByCalPort(CalPort) + " (" + Connector.getSSLTCoaxConnectorLabel(SSLTId, ConnectorSex) + ")";
                    break;
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// If any custom defined standards' labels changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnePortCalSetupSOLXCoaxialDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            //Update the connector combobox
            Connector.getCorrectConnectorType();
            // A user-defined standard may have been edited, so the list is rebuilt. The selection
            // is then restored from the stored id and sex rather than from the old index, which
            // may no longer point to the same entry.
            connectorSel.Items.Clear();
            connectorSel.Items.AddRange(Connector.ConnectorType);

            switch (CalMethod)
            {
                case CalMethod.SOL:
                case CalMethod.SOLR:
                    connectorSel.Text = Connector.EncodeCoaxSOLX(SOLXId, ConnectorSex);
                    break;
                case CalMethod.SSLT:
                    connectorSel.Text = Connector.EncodeCoaxSSL(SSLTId, ConnectorSex);
                    break;
            }
            // Keeps the group box caption in step with the restored connector.
            updateTestPortConnectorLabel();

        }

        /// <summary>
        /// Loads the selected port's stored connector and broadband load choice into the working
        /// fields and controls. It runs on refresh and on each port change.
        /// </summary>
        protected void updatePortInfo()
        {
            switch (CalMethod)
            {
                case CalMethod.SOL:
                case CalMethod.SOLR:
                    // Indexed by PortSelection, which must already match the port chosen in
                    // testPortSel.
                    SOLXId = SOLXport[PortSelection].Connector.ConnectorType;
                    ConnectorSex = SOLXport[PortSelection].Connector.ConnectorSex;
                    connectorSel.Text = Connector.EncodeCoaxSOLX(SOLXId, ConnectorSex);
                    // The enum's ToString text is assigned as combo text, so it selects an item
                    // only if the list holds that exact text.
                    BBLoadSelectionSel.Text = SOLXport[PortSelection].LoadSelection.ToString();
                    break;
                case CalMethod.SSLT:
                    SSLTId = SSLTport[PortSelection].Connector.ConnectorType;
                    ConnectorSex = SSLTport[PortSelection].Connector.ConnectorSex;
                    connectorSel.Text = Connector.EncodeCoaxSSL(SSLTId, ConnectorSex);
                    BBLoadSelectionSel.Text = SSLTport[PortSelection].LoadSelection.ToString();
                    break;
            }

            updateTestPortConnectorLabel();
        }
        /// <summary>
        /// Apply button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void applyButton_Click(object sender, EventArgs e)
        {

            // The designer sets DialogResult.OK on this button, so committing here happens
            // alongside the dialog's OK result.
            updateMTVariables();

        }


        /// <summary>
        /// If click on sliding load radio button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void slidingLoadRadioButton_Click(object sender, EventArgs e)
        {
            // Shows the broadband-load note while Sliding Load is chosen.
            note1.Visible = true;
        }


        /// <summary>
        /// If click on BB load radio button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void broadbandLoadRadioButton_Click(object sender, EventArgs e)
        {
            // Hides the note while Broadband Load is chosen.
            note1.Visible = false;
        }


        /// <summary>
        /// If test port changed, update the selected port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void testPortSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index to CalPort, then CalPort to PortNumberEnum; both fields are updated together
            // because updateMTVariables uses each. The working connector fields are reloaded from
            // the newly selected port, so edits not yet applied to the previous port are replaced.
            CalPort = Port.DecodePortSel(testPortSel.SelectedIndex);
            PortSelection = Port.DecodePortNum(CalPort);
            updatePortInfo();
        }


        /// <summary>
        /// Update connector type when connector combo list selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void connectorSel_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Only the working fields change here. Nothing reaches the calibrator until OK runs
            // updateMTVariables.
            switch (CalMethod)
            {
                case CalMethod.SOL:
                case CalMethod.SOLR:
                    // Sex is read from Connector right after the decode call, keeping the two
                    // reads in this order.
                    SOLXId = Connector.DecodeCoaxSOLX(connectorSel.SelectedIndex);
                    ConnectorSex = Connector.ConnectorSex;
                    break;
                case CalMethod.SSLT:
                    SSLTId = Connector.DecodeCoaxSSL(connectorSel.SelectedIndex);
                    ConnectorSex = Connector.ConnectorSex;
                    break;
            }
            // Refreshes the caption to show the new connector.
            updateTestPortConnectorLabel();
        }


        /// <summary>
        /// Pop up cal kit info dialog when clicked on info button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void connectorInfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl dlg = new BaseCalKitDialogControl();
            dlg.LineType = LineType;
            dlg.CalMethod = CalMethod;

            // Entries below UserDefineStartIndex are built-in kits and open the read-only standard
            // info dialogs. Entries at or above it open the user-defined editors, whose
            // ValueChangedEvent is handled above.
            if (connectorSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case CalMethod.SOL:
                    case CalMethod.SOLR:
                        // subDialogName picks the target dialog, and the chosen dialog receives
                        // the current id and sex before the switch at the end.
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                    case CalMethod.SSLT:
                        subDialogName = "StndrdInfoSSLDialog";
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                }

            }
            else
            {
                switch (CalMethod)
                {
                    case CalMethod.SOL:
                    case CalMethod.SOLR:
                        subDialogName = "UserDefineSOLLDialog";
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                    case CalMethod.SSLT:
                        subDialogName = "UserDefineSSLLDialog";
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                }
            }
            // The base switch acts on the subDialogName set above.
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Hook with child dialog close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {

            // Only defers to the base, which handles the return from the child dialog.
            base.changeDialog_Click(sender, e);

        }

        /// <summary>
        /// Update MT variables
        /// </summary>
        protected virtual void updateMTVariables()
        {
            // Port selection goes to the calibrator first, then the per-port connector and load,
            // then the load type and impedance. An exception stops the remaining writes, so the
            // earlier ones stay applied.
            try
            {

                //test port selection is a special case
                MTCalibrator.PortSelection = CalPort;
                //port custom connectors
                switch (CalMethod)
                {
                    case CalMethod.SOL:
                    case CalMethod.SOLR:
                        SOLXport[PortSelection].Connector.ConnectorType = SOLXId;
                        SOLXport[PortSelection].Connector.ConnectorSex = ConnectorSex;
                        // Index 0 maps to LOAD_SEL_1. Any other index, including -1 when nothing
                        // is selected, maps to LOAD_SEL_2.
                        if (BBLoadSelectionSel.SelectedIndex == 0)
                            SOLXport[PortSelection].LoadSelection = LoadSelection.LOAD_SEL_1;
                        else
                            SOLXport[PortSelection].LoadSelection = LoadSelection.LOAD_SEL_2;
                        break;
                    case CalMethod.SSLT:
                        SSLTport[PortSelection].Connector.ConnectorType = SSLTId;
                        SSLTport[PortSelection].Connector.ConnectorSex = ConnectorSex;
                        if (BBLoadSelectionSel.SelectedIndex == 0)
                            SSLTport[PortSelection].LoadSelection = LoadSelection.LOAD_SEL_1;
                        else
                            SSLTport[PortSelection].LoadSelection = LoadSelection.LOAD_SEL_2;
                        break;
                }

                //load type
                if (broadbandLoadRadioButton.Checked)
                    MTCalibrator.LoadType = LoadType.BROADBAND;
                else
                    MTCalibrator.LoadType = LoadType.INDUCTANCE;

                //reference impedance
                MTCalibrator.RefImpedance = System.Convert.ToDouble(referenceImpedancePE.Value);

            }
            catch (Exception e)
            {
                // Failures are logged rather than thrown, so the dialog still closes normally.
                WriteErrorToEventLog("Error in updating OnePortCalSOLXCoax params: " + e.Message);
            }
            finally
            {
                // SendCommit is set in finally, so a commit is flagged even after a failed or
                // partial update.
                SendCommit = true;
            }

        }
        #endregion

        #region Overriden methods
        /// <summary>
        /// override base method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // Keeps the base handling for leaving numeric fields, which is wired to
            // referenceImpedancePE's Leave.
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Clean up
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only when disposing is
            // true, then the base disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Element initialization
        /// <summary>
        /// Standard component initialization
        /// </summary>
        private void InitializeComponent()
        {
            this.selectPort = new System.Windows.Forms.Label();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.testPortGroupBox1 = new System.Windows.Forms.GroupBox();
            this.BBLoadSelectionLabel = new System.Windows.Forms.Label();
            this.BBLoadSelectionSel = new System.Windows.Forms.ComboBox();
            this.connectorLabel = new System.Windows.Forms.Label();
            this.connectorSel = new System.Windows.Forms.ComboBox();
            this.connectorInfoButton = new System.Windows.Forms.Button();
            this.loadTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.note1 = new System.Windows.Forms.Label();
            this.slidingLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.broadbandLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.testPortSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.referenceImpedanceLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();

            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.testPortGroupBox1.SuspendLayout();
            this.loadTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.selectPort);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.testPortGroupBox1); 
            this.scrollablePanel.Controls.Add(this.loadTypeGroupBox);
            this.scrollablePanel.Controls.Add(this.testPortSel);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(402, 331);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(402, 331);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(402, 356);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selectPort
            // 
            this.selectPort.AutoSize = true;
            this.selectPort.Location = new System.Drawing.Point(30, 28);
            this.selectPort.Name = "selectPort";
            this.selectPort.Size = new System.Drawing.Size(59, 13);
            this.selectPort.TabIndex = 0;
            this.selectPort.Text = "Select Port";
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(152, 61);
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
            // testPortGroupBox1
            // 
            this.testPortGroupBox1.Controls.Add(this.BBLoadSelectionLabel);
            this.testPortGroupBox1.Controls.Add(this.BBLoadSelectionSel);
            this.testPortGroupBox1.Controls.Add(this.connectorLabel);
            this.testPortGroupBox1.Controls.Add(this.connectorSel);
            this.testPortGroupBox1.Controls.Add(this.connectorInfoButton);
            this.testPortGroupBox1.Location = new System.Drawing.Point(33, 194);
            this.testPortGroupBox1.Name = "testPortGroupBox1";
            this.testPortGroupBox1.Size = new System.Drawing.Size(336, 103);
            this.testPortGroupBox1.TabIndex = 4;
            this.testPortGroupBox1.TabStop = false;
            this.testPortGroupBox1.Text = "Test Port 1";
            // 
            // BBLoadSelectionLabel
            // 
            this.BBLoadSelectionLabel.AutoSize = true;
            this.BBLoadSelectionLabel.Location = new System.Drawing.Point(13, 64);
            this.BBLoadSelectionLabel.Name = "BBLoadSelectionLabel";
            this.BBLoadSelectionLabel.Size = new System.Drawing.Size(84, 13);
            this.BBLoadSelectionLabel.TabIndex = 0;
            this.BBLoadSelectionLabel.Text = "Select BB Load ";
            // 
            // BBLoadSelectionSel
            // 
            this.BBLoadSelectionSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BBLoadSelectionSel.FormattingEnabled = true;
            this.BBLoadSelectionSel.Items.AddRange(new object[] {
            "Load1",
            "Load2"});
            this.BBLoadSelectionSel.Location = new System.Drawing.Point(102, 61);
            this.BBLoadSelectionSel.Name = "BBLoadSelectionSel";
            this.BBLoadSelectionSel.Size = new System.Drawing.Size(123, 21);
            this.BBLoadSelectionSel.TabIndex = 3;
            // 
            // connectorLabel
            // 
            this.connectorLabel.AutoSize = true;
            this.connectorLabel.Location = new System.Drawing.Point(13, 30);
            this.connectorLabel.Name = "connectorLabel";
            this.connectorLabel.Size = new System.Drawing.Size(82, 13);
            this.connectorLabel.TabIndex = 0;
            this.connectorLabel.Text = "Cal Kit";
            // 
            // connectorSel
            // 
            this.connectorSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectorSel.FormattingEnabled = true;
            this.connectorSel.Location = new System.Drawing.Point(102, 27);
            this.connectorSel.Name = "connectorSel";
            this.connectorSel.Size = new System.Drawing.Size(123, 21);
            this.connectorSel.TabIndex = 1;
            this.connectorSel.SelectedIndexChanged += new System.EventHandler(this.connectorSel_SelectedIndexChanged);
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(231, 25);
            this.connectorInfoButton.Name = "connectorInfoButton";
            this.connectorInfoButton.Size = new System.Drawing.Size(85, 23);
            this.connectorInfoButton.TabIndex = 2;
            this.connectorInfoButton.Text = "Standard Info";
            this.connectorInfoButton.UseVisualStyleBackColor = true;
            this.connectorInfoButton.Click += new System.EventHandler(this.connectorInfoButton_Click);
            // 
            // loadTypeGroupBox
            // 
            this.loadTypeGroupBox.Controls.Add(this.note1);
            this.loadTypeGroupBox.Controls.Add(this.slidingLoadRadioButton);
            this.loadTypeGroupBox.Controls.Add(this.broadbandLoadRadioButton);
            this.loadTypeGroupBox.Location = new System.Drawing.Point(33, 96);
            this.loadTypeGroupBox.Name = "loadTypeGroupBox";
            this.loadTypeGroupBox.Size = new System.Drawing.Size(336, 92);
            this.loadTypeGroupBox.TabIndex = 3;
            this.loadTypeGroupBox.TabStop = false;
            this.loadTypeGroupBox.Text = "Load Type";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.note1.Location = new System.Drawing.Point(15, 62);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(268, 12);
            this.note1.TabIndex = 0;
            this.note1.Text = "* Broadband load may be needed for calibration at low frequency.";
            this.note1.Visible = false;
            // 
            // slidingLoadRadioButton
            // 
            this.slidingLoadRadioButton.AutoSize = true;
            this.slidingLoadRadioButton.Location = new System.Drawing.Point(192, 33);
            this.slidingLoadRadioButton.Name = "slidingLoadRadioButton";
            this.slidingLoadRadioButton.Size = new System.Drawing.Size(86, 17);
            this.slidingLoadRadioButton.TabIndex = 2;
            this.slidingLoadRadioButton.TabStop = true;
            this.slidingLoadRadioButton.Text = "Sliding Load ";
            this.slidingLoadRadioButton.UseVisualStyleBackColor = true;
            this.slidingLoadRadioButton.Click += new System.EventHandler(this.slidingLoadRadioButton_Click);
            // 
            // broadbandLoadRadioButton
            // 
            this.broadbandLoadRadioButton.AutoSize = true;
            this.broadbandLoadRadioButton.Checked = true;
            this.broadbandLoadRadioButton.Location = new System.Drawing.Point(16, 33);
            this.broadbandLoadRadioButton.Name = "broadbandLoadRadioButton";
            this.broadbandLoadRadioButton.Size = new System.Drawing.Size(104, 17);
            this.broadbandLoadRadioButton.TabIndex = 1;
            this.broadbandLoadRadioButton.TabStop = true;
            this.broadbandLoadRadioButton.Text = "Broadband Load";
            this.broadbandLoadRadioButton.UseVisualStyleBackColor = true;
            this.broadbandLoadRadioButton.Click += new System.EventHandler(this.broadbandLoadRadioButton_Click);
            // 
            // testPortSel
            // 
            this.testPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testPortSel.FormattingEnabled = true;
            this.testPortSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.testPortSel.Location = new System.Drawing.Point(95, 25);
            this.testPortSel.Name = "testPortSel";
            this.testPortSel.Size = new System.Drawing.Size(51, 21);
            this.testPortSel.TabIndex = 1;
            this.testPortSel.SelectedIndexChanged += new System.EventHandler(this.testPortSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(109, 314);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.AutoSize = true;
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(32, 63);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 0;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(216, 314);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OnePortCalSetupSOLXCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(402, 356);
            this.DialogName = "OnePortCalSetupSOLXCoaxialDlg";
            this.Name = "OnePortCalSetupSOLXCoaxialDlg";
            this.SubDialogName = "StndrdInfoSOLXDialog";
            this.Text = "Full One Port Cal Setup (SOLT/R, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.testPortGroupBox1.ResumeLayout(false);
            this.testPortGroupBox1.PerformLayout();
            this.loadTypeGroupBox.ResumeLayout(false);
            this.loadTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
