/*
 * Sets up a two-port reflection calibration on coaxial ports. For each of two test ports the user
 * picks a cal-kit connector (type and sex) and a broadband load, and for the whole setup a load
 * type and a reference impedance. When events are subscribed, updateThisForm copies the
 * calibrator's values for the two selected ports into local fields and controls. It uses the SOLX
 * port collection for SOLR and TwoPortSOLT and the SSLT collection for SSLR. Connector list
 * changes decode back into those fields and refresh the group-box captions. The OK button writes
 * the fields back through updateMTVariables, and Cancel closes without writing.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.Utilities;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using SolriFen.Events;

    /// <summary>
    /// Each connector setting is kept twice: the plain fields pair with PortSelection, and the
    /// fields with a 2 pair with Port2Selection.
    /// </summary>
    public class TwoPortReflectionSOLXCoaxialDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Taken from m_Connector in the constructor. It fills the connector lists and converts
        /// between list positions, connector ids and sexes. updateThisForm gives it the calibrator,
        /// LineType and CalMethod before any of that happens.
        /// </summary>
        ConnectorList Connector;
        /// <summary>
        /// Turns the calibrator's single PortSelection value into the two port numbers used to
        /// index the port collections.
        /// </summary>
        PortSel Port = new PortSel();
        /// <summary>
        /// Supplies the broadband-load list entries and the note text shown under the load type.
        /// </summary>
        loadSel LoadSel = new loadSel();

        /// <summary>
        /// Both SOLX and SSLT ids are held so one set of fields serves every CalMethod. Only the
        /// pair matching CalMethod is read, encoded or written back. These start values last only
        /// until updateThisForm reads the calibrator.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXId = CalKitConst.SOLXConnectorId.SOLXUserDefineStart;
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLX2Id = CalKitConst.SOLXConnectorId.SOLXUserDefineStart;
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLTId = CalKitConst.SSLTConnectorId.SSLTUserDefineStart;
        AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLT2Id = CalKitConst.SSLTConnectorId.SSLTUserDefineStart;
        /// <summary>
        /// Shared by the SOLX and SSLT branches, because a port has one sex whichever kit family is
        /// in use.
        /// </summary>
        ConnectorSex ConnectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.Undefined;
        ConnectorSex Connector2Sex = AC_MiddleTierPublic.MTEnum.ConnectorSex.Undefined;

        /// <summary>
        /// Defaults only; updateThisForm overwrites both from MTCalibrator.PortSelection.
        /// </summary>
        PortNumberEnum PortSelection = PortNumberEnum.Port1;
        PortNumberEnum Port2Selection = PortNumberEnum.Port2;
        
        /// <summary>
        /// InitializeComponent must run first so the controls exist. The label text then replaces
        /// the "(ohms)" caption set there with the omega sign from Terminator.
        /// </summary>
        public TwoPortReflectionSOLXCoaxialDlg()
        {
            InitializeComponent();
            Connector = m_Connector;
            RefImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Fetched from MTCalibrator on each access rather than cached, and indexed by
        /// PortNumberEnum.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPortCollection SOLXport
        {
            get
            {
                return MTCalibrator.SolxParams.PortConnectors;
            }
        }

        AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPortCollection SSLTport
        {
            get
            {
                return MTCalibrator.SSLTParams.PortConnectors;
            }
        }

        /// <summary>
        /// On subscribe, the form is reloaded from the calibrator before the handlers are attached.
        /// Both user-defined sub-dialogs then report edits back here. Removing a freshly created
        /// delegate still detaches the handler, because delegate equality compares target and
        /// method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateThisForm();
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortReflectionSOLXCoaxialDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortReflectionSOLXCoaxialDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortReflectionSOLXCoaxialDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortReflectionSOLXCoaxialDlg_ValueChangedEvent);
            }
        }

        /// <summary>
        /// A value change in either user-defined dialog rebuilds both connector lists and captions;
        /// sender and arguments are not read.
        /// </summary>
        void TwoPortReflectionSOLXCoaxialDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }
        
        /// <summary>
        /// Rebuilds the two connector lists, then selects each one by encoding the stored id and
        /// sex into its display text. Setting Text on a DropDownList combo selects the matching
        /// item, which can raise SelectedIndexChanged and run the decode handlers. The captions are
        /// refreshed last so they match the final fields. For a CalMethod outside the three
        /// handled, the lists stay without a selection.
        /// </summary>
        void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            // Clearing first matters, because decoding works from SelectedIndex. Appending to the
            // old entries, the designer list included, would shift every position away from what
            // DecodeCoaxSOLX and DecodeCoaxSSL expect.
            connector1Sel.Items.Clear();
            connector2Sel.Items.Clear();
            connector1Sel.Items.AddRange(Connector.ConnectorType);
            connector2Sel.Items.AddRange(Connector.ConnectorType);
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                    connector1Sel.Text = Connector.EncodeCoaxSOLX(SOLXId, ConnectorSex);
                    connector2Sel.Text = Connector.EncodeCoaxSOLX(SOLX2Id, Connector2Sex);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                    connector1Sel.Text = Connector.EncodeCoaxSSL(SSLTId, ConnectorSex);
                    connector2Sel.Text = Connector.EncodeCoaxSSL(SSLT2Id, Connector2Sex);
                    break;
            }
            updateTestPort1ConnectorLabel();
            updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Connector gets the calibrator, LineType and CalMethod first, because every later encode,
        /// decode and label call goes through it. Port numbers, load lists and the stored connector
        /// data follow. updateConnectorInfo runs only after the switch, so the combo text is built
        /// from the values just read.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            // One MTCalibrator.PortSelection value yields both port numbers through the two decode
            // calls. Every later SOLXport or SSLTport index uses these results.
            PortSelection = Port.DecodePortNum(MTCalibrator.PortSelection);
            Port2Selection = Port.DecodePortNum2(MTCalibrator.PortSelection);
            
            // Replaces the designer's Load1/Load2 items with the LoadSelList entries.
            BBLoad1SelectionSel.Items.Clear();
            BBLoad2SelectionSel.Items.Clear();
            BBLoad1SelectionSel.Items.AddRange(LoadSel.LoadSelList());
            BBLoad2SelectionSel.Items.AddRange(LoadSel.LoadSelList());
            
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                    SOLXId = SOLXport[PortSelection].Connector.ConnectorType;
                    SOLX2Id = SOLXport[Port2Selection].Connector.ConnectorType;
                    ConnectorSex = SOLXport[PortSelection].Connector.ConnectorSex;
                    Connector2Sex = SOLXport[Port2Selection].Connector.ConnectorSex;
                    // The text is the ToString form of the port's LoadSelection. It selects an
                    // item only if LoadSelList holds an entry with exactly that text.
                    BBLoad1SelectionSel.Text = SOLXport[PortSelection].LoadSelection.ToString();
                    BBLoad2SelectionSel.Text = SOLXport[Port2Selection].LoadSelection.ToString();
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                    SSLTId = SSLTport[PortSelection].Connector.ConnectorType;
                    SSLT2Id = SSLTport[Port2Selection].Connector.ConnectorType;
                    ConnectorSex = SSLTport[PortSelection].Connector.ConnectorSex;
                    Connector2Sex = SSLTport[Port2Selection].Connector.ConnectorSex;
                    BBLoad1SelectionSel.Text = SSLTport[PortSelection].LoadSelection.ToString();
                    BBLoad2SelectionSel.Text = SSLTport[Port2Selection].LoadSelection.ToString();
                    break;
            }

            updateConnectorInfo(); 
            // Any LoadType other than Broadband checks the sliding button. Setting Checked does
            // not raise Click, so note1 keeps its current visibility here.
            if (LoadType == LoadType.Broadband)
                broadbandLoadRadioButton.Checked = true;
            else
            {
                slidingLoadRadioButton.Checked = true;
            }

            // NumericUpDown throws if the value lies outside its Minimum..Maximum range.
            referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            note1.Text = LoadSel.BBloadNote; 
            this.Text = "Two Port Reflection Cal Setup" + NameOfDialog();

        }
        
        /// <summary>
        /// Builds the caption from the stored id and sex, e.g. "Test Port 1 (" + label + ")". For
        /// other CalMethods the caption is left unchanged.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel()
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                    testPort1GroupBox.Text = "Test Port 1 (" + Connector.getSOLXCoaxConnectorLabel(SOLXId, ConnectorSex) + ")";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                    testPort1GroupBox.Text = "Test Port 1 (" + Connector.getSSLTCoaxConnectorLabel(SSLTId, ConnectorSex) + ")";
                    break;
            }
        }

        /// <summary>
        /// Same as the port 1 caption, using the fields with a 2 and testPort2GroupBox.
        /// </summary>
        protected virtual void updateTestPort2ConnectorLabel()
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                    testPort2GroupBox.Text = "Test Port 2 (" + Connector.getSOLXCoaxConnectorLabel(SOLX2Id, Connector2Sex) + ")";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                    testPort2GroupBox.Text = "Test Port 2 (" + Connector.getSSLTCoaxConnectorLabel(SSLT2Id, Connector2Sex) + ")";
                    break;
            }
        }

        /// <summary>
        /// Values go into the calibrator before the dialog closes.
        /// </summary>
        protected void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            Close();
        }

        /// <summary>
        /// The local fields are discarded and the calibrator is not touched. The next subscribe
        /// reloads everything from it.
        /// </summary>
        protected void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The low-frequency note is shown only while sliding load is chosen by clicking.
        /// </summary>
        protected void slidingLoadRadioButton_Click(object sender, EventArgs e)
        {
            note1.Visible = true;
        }

        protected void broadbandLoadRadioButton_Click(object sender, EventArgs e)
        {
            note1.Visible = false;
        }

        /// <summary>
        /// The list position is decoded into an id. The sex is then read from
        /// Connector.ConnectorSex straight after the decode call, so these two lines keep that
        /// order.
        /// </summary>
        private void connector1Sel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                    SOLXId = Connector.DecodeCoaxSOLX(connector1Sel.SelectedIndex);
                    ConnectorSex = Connector.ConnectorSex;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                    SSLTId = Connector.DecodeCoaxSSL(connector1Sel.SelectedIndex);
                    ConnectorSex = Connector.ConnectorSex;
                    break;
            }
            updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// Port 2 counterpart; it changes only SOLX2Id or SSLT2Id and Connector2Sex.
        /// </summary>
        private void connector2Sel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                    SOLX2Id = Connector.DecodeCoaxSOLX(connector2Sel.SelectedIndex);
                    Connector2Sex = Connector.ConnectorSex;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                    SSLT2Id = Connector.DecodeCoaxSSL(connector2Sel.SelectedIndex);
                    Connector2Sex = Connector.ConnectorSex;
                    break;
            }
            updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Positions below UserDefineStartIndex open the standard-info dialog for the kit family.
        /// Positions at or after it open the user-defined dialog, whose edits come back through
        /// ValueChangedEvent. For example, if the index returns N, position N-1 opens standard info
        /// and position N opens the user-defined dialog. The chosen dialog receives this port's id
        /// and sex.
        /// </summary>
        protected void connector1InfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl c = new BaseCalKitDialogControl();
            c.LineType = LineType; c.CalMethod = CalMethod;
            if (connector1Sel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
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
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                        subDialogName = "UserDefineSOLLDialog";
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                        subDialogName = "UserDefineSSLLDialog";
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                }
            }
            // Runs after subDialogName and the target dialog's fields are set, so the sub-dialog
            // opens with this port's connector.
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Port 2 counterpart, passing SOLX2Id or SSLT2Id and Connector2Sex to the chosen
        /// sub-dialog.
        /// </summary>
        protected void connector2InfoButton_Click(object sender, EventArgs e)
        {
            BaseCalKitDialogControl c = new BaseCalKitDialogControl();
            c.LineType = LineType; c.CalMethod = CalMethod;
            if (connector2Sel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = SOLX2Id;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                        subDialogName = "StndrdInfoSSLDialog";
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSLT2Id;
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        break;
                }
            }
            else
            {
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                        subDialogName = "UserDefineSOLLDialog";
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId = SOLX2Id;
                        ((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                        subDialogName = "UserDefineSSLLDialog";
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId = SSLT2Id;
                        ((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex = Connector2Sex;
                        break;
                }
            }
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Keeps the base behavior unchanged.
        /// </summary>
        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Writes each port's id, sex and load selection into the collection matching CalMethod,
        /// then the overall load type and reference impedance. An exception is logged and ends the
        /// writes at that point. Values already written stay in the calibrator.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.TwoPortSOLT:
                        SOLXport[PortSelection].Connector.ConnectorType = SOLXId;
                        SOLXport[PortSelection].Connector.ConnectorSex = ConnectorSex;
                        // Position 0 maps to Broadband, and any other position maps to Sliding,
                        // including -1 when nothing is selected.
                        if (BBLoad1SelectionSel.SelectedIndex == 0)
                            SOLXport[PortSelection].LoadSelection = LoadSelection.Broadband;
                        else
                        {
                            SOLXport[PortSelection].LoadSelection = LoadSelection.Sliding;
                        }

                        SOLXport[Port2Selection].Connector.ConnectorType = SOLX2Id;
                        SOLXport[Port2Selection].Connector.ConnectorSex = Connector2Sex;
                        if (BBLoad2SelectionSel.SelectedIndex == 0)
                            SOLXport[Port2Selection].LoadSelection = LoadSelection.Broadband;
                        else
                        {
                            SOLXport[Port2Selection].LoadSelection = LoadSelection.Sliding;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLR:
                        SSLTport[PortSelection].Connector.ConnectorType = SSLTId;
                        SSLTport[PortSelection].Connector.ConnectorSex = ConnectorSex;
                        if (BBLoad1SelectionSel.SelectedIndex == 0)
                            SSLTport[PortSelection].LoadSelection = LoadSelection.Broadband;
                        else
                        {
                            SSLTport[PortSelection].LoadSelection = LoadSelection.Sliding;
                        }

                        SSLTport[Port2Selection].Connector.ConnectorType = SSLT2Id;
                        SSLTport[Port2Selection].Connector.ConnectorSex = Connector2Sex;
                        if (BBLoad2SelectionSel.SelectedIndex == 0)
                            SSLTport[Port2Selection].LoadSelection = LoadSelection.Broadband;
                        else
                        {
                            SSLTport[Port2Selection].LoadSelection = LoadSelection.Sliding;
                        }
                        break;
                }

                // The load type follows the radio buttons, not the LoadType property read in
                // updateThisForm.
                if (broadbandLoadRadioButton.Checked)
                    MTCalibrator.LoadType = LoadType.Broadband;
                else
                {
                    MTCalibrator.LoadType = LoadType.Sliding;
                }

                // The control holds a decimal, and the calibrator holds a double.
                MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating TwoPortReflectionSOLXCoax params: " + e.Message);
            }
            finally
            {
                // SendCommit is set whether or not the writes succeeded.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Handles referenceImpedancePE.Leave and passes straight to the base class.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Components are released only on an explicit dispose, and the base class always gets its
        /// turn.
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
        /// The connector and load items and the impedance caption set here are replaced at runtime
        /// by updateThisForm, updateConnectorInfo and the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.testPort2GroupBox = new System.Windows.Forms.GroupBox();
            this.BBLoad2SelectionLabel = new System.Windows.Forms.Label();
            this.BBLoad2SelectionSel = new System.Windows.Forms.ComboBox();
            this.connector2Label = new System.Windows.Forms.Label();
            this.connector2Sel = new System.Windows.Forms.ComboBox();
            this.connector2InfoButton = new System.Windows.Forms.Button();
            this.testPort1GroupBox = new System.Windows.Forms.GroupBox();
            this.BBLoad1SelectionLabel = new System.Windows.Forms.Label();
            this.BBLoad1SelectionSel = new System.Windows.Forms.ComboBox();
            this.connector1Label = new System.Windows.Forms.Label();
            this.connector1Sel = new System.Windows.Forms.ComboBox();
            this.connector1InfoButton = new System.Windows.Forms.Button();
            this.loadTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.note1 = new System.Windows.Forms.Label();
            this.slidingLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.broadbandLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.RefImpedanceLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.testPort2GroupBox.SuspendLayout();
            this.testPort1GroupBox.SuspendLayout();
            this.loadTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.testPort2GroupBox);
            this.scrollablePanel.Controls.Add(this.testPort1GroupBox);
            this.scrollablePanel.Controls.Add(this.loadTypeGroupBox);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.RefImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(475, 399);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(475, 399);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(475, 424);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // testPort2GroupBox
            // 
            this.testPort2GroupBox.Controls.Add(this.BBLoad2SelectionLabel);
            this.testPort2GroupBox.Controls.Add(this.BBLoad2SelectionSel);
            this.testPort2GroupBox.Controls.Add(this.connector2Label);
            this.testPort2GroupBox.Controls.Add(this.connector2Sel);
            this.testPort2GroupBox.Controls.Add(this.connector2InfoButton);
            this.testPort2GroupBox.Location = new System.Drawing.Point(49, 260);
            this.testPort2GroupBox.Name = "testPort2GroupBox";
            this.testPort2GroupBox.Size = new System.Drawing.Size(373, 103);
            this.testPort2GroupBox.TabIndex = 4;
            this.testPort2GroupBox.TabStop = false;
            this.testPort2GroupBox.Text = "Test Port 2";
            // 
            // BBLoad2SelectionLabel
            // 
            this.BBLoad2SelectionLabel.AutoSize = true;
            this.BBLoad2SelectionLabel.Location = new System.Drawing.Point(30, 64);
            this.BBLoad2SelectionLabel.Name = "BBLoad2SelectionLabel";
            this.BBLoad2SelectionLabel.Size = new System.Drawing.Size(84, 13);
            this.BBLoad2SelectionLabel.TabIndex = 0;
            this.BBLoad2SelectionLabel.Text = "Select BB Load ";
            // 
            // BBLoad2SelectionSel
            // 
            this.BBLoad2SelectionSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BBLoad2SelectionSel.FormattingEnabled = true;
            this.BBLoad2SelectionSel.Items.AddRange(new object[] {
            "Load1",
            "Load2"});
            this.BBLoad2SelectionSel.Location = new System.Drawing.Point(119, 61);
            this.BBLoad2SelectionSel.Name = "BBLoad2SelectionSel";
            this.BBLoad2SelectionSel.Size = new System.Drawing.Size(123, 21);
            this.BBLoad2SelectionSel.TabIndex = 3;
            // 
            // connector2Label
            // 
            this.connector2Label.AutoSize = true;
            this.connector2Label.Location = new System.Drawing.Point(30, 30);
            this.connector2Label.Name = "connector2Label";
            this.connector2Label.Size = new System.Drawing.Size(82, 13);
            this.connector2Label.TabIndex = 0;
            this.connector2Label.Text = "Cal Kit";
            // 
            // connector2Sel
            // 
            this.connector2Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connector2Sel.FormattingEnabled = true;
            this.connector2Sel.Items.AddRange(new object[] {
            "SMA (M)",
            "SMA (F)",
            "K-Conn (M)",
            "K-Conn (F)",
            "Type N (M)",
            "Type N (F)",
            "GPC-3.5 (M)",
            "GPC-3.5 (F)",
            "GPC-7",
            "V-Conn (M)",
            "V-Conn (F)",
            "TNC (M)",
            "TNC (F)",
            "2.4 mm (M)",
            "2.4 mm (F)",
            "Type N (M) 75 Ohms",
            "Type N (F) 75 Ohms",
            "7/16 (M)",
            "7/16 (F)",
            "W1-Conn (M)",
            "W1-Conn (F)",
            "Special (M)",
            "Special (F)",
            "User Defined 1 (M)",
            "User Defined 1 (F)",
            "User Defined 2 (M)",
            "User Defined 2 (F)",
            "User Defined 3 (M)",
            "User Defined 3 (F)",
            "User Defined 4 (M)",
            "User Defined 4 (F)",
            "User Defined 5 (M)",
            "User Defined 5 (F)",
            "User Defined 6 (M)",
            "User Defined 6 (F)",
            "User Defined 7 (M)",
            "User Defined 7 (F)",
            "User Defined 8 (M)",
            "User Defined 8 (F)"});
            this.connector2Sel.Location = new System.Drawing.Point(119, 27);
            this.connector2Sel.Name = "connector2Sel";
            this.connector2Sel.Size = new System.Drawing.Size(123, 21);
            this.connector2Sel.TabIndex = 1;
            this.connector2Sel.SelectedIndexChanged += new System.EventHandler(this.connector2Sel_SelectedIndexChanged);
            // 
            // connector2InfoButton
            // 
            this.connector2InfoButton.Location = new System.Drawing.Point(248, 25);
            this.connector2InfoButton.Name = "connector2InfoButton";
            this.connector2InfoButton.Size = new System.Drawing.Size(85, 23);
            this.connector2InfoButton.TabIndex = 2;
            this.connector2InfoButton.Text = "Standard Info";
            this.connector2InfoButton.UseVisualStyleBackColor = true;
            this.connector2InfoButton.Click += new System.EventHandler(this.connector2InfoButton_Click);
            // 
            // testPort1GroupBox
            // 
            this.testPort1GroupBox.Controls.Add(this.BBLoad1SelectionLabel);
            this.testPort1GroupBox.Controls.Add(this.BBLoad1SelectionSel);
            this.testPort1GroupBox.Controls.Add(this.connector1Label);
            this.testPort1GroupBox.Controls.Add(this.connector1Sel);
            this.testPort1GroupBox.Controls.Add(this.connector1InfoButton);
            this.testPort1GroupBox.Location = new System.Drawing.Point(49, 151);
            this.testPort1GroupBox.Name = "testPort1GroupBox";
            this.testPort1GroupBox.Size = new System.Drawing.Size(373, 103);
            this.testPort1GroupBox.TabIndex = 3;
            this.testPort1GroupBox.TabStop = false;
            this.testPort1GroupBox.Text = "Test Port 1";
            // 
            // BBLoad1SelectionLabel
            // 
            this.BBLoad1SelectionLabel.AutoSize = true;
            this.BBLoad1SelectionLabel.Location = new System.Drawing.Point(30, 64);
            this.BBLoad1SelectionLabel.Name = "BBLoad1SelectionLabel";
            this.BBLoad1SelectionLabel.Size = new System.Drawing.Size(84, 13);
            this.BBLoad1SelectionLabel.TabIndex = 0;
            this.BBLoad1SelectionLabel.Text = "Select BB Load ";
            // 
            // BBLoad1SelectionSel
            // 
            this.BBLoad1SelectionSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BBLoad1SelectionSel.FormattingEnabled = true;
            this.BBLoad1SelectionSel.Items.AddRange(new object[] {
            "Load1",
            "Load2"});
            this.BBLoad1SelectionSel.Location = new System.Drawing.Point(119, 61);
            this.BBLoad1SelectionSel.Name = "BBLoad1SelectionSel";
            this.BBLoad1SelectionSel.Size = new System.Drawing.Size(123, 21);
            this.BBLoad1SelectionSel.TabIndex = 3;
            // 
            // connector1Label
            // 
            this.connector1Label.AutoSize = true;
            this.connector1Label.Location = new System.Drawing.Point(30, 30);
            this.connector1Label.Name = "connector1Label";
            this.connector1Label.Size = new System.Drawing.Size(82, 13);
            this.connector1Label.TabIndex = 0;
            this.connector1Label.Text = "Cal Kit";
            // 
            // connector1Sel
            // 
            this.connector1Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connector1Sel.FormattingEnabled = true;
            this.connector1Sel.Items.AddRange(new object[] {
            "SMA (M)",
            "SMA (F)",
            "K-Conn (M)",
            "K-Conn (F)",
            "Type N (M)",
            "Type N (F)",
            "GPC-3.5 (M)",
            "GPC-3.5 (F)",
            "GPC-7",
            "V-Conn (M)",
            "V-Conn (F)",
            "TNC (M)",
            "TNC (F)",
            "2.4 mm (M)",
            "2.4 mm (F)",
            "Type N (M) 75 Ohms",
            "Type N (F) 75 Ohms",
            "7/16 (M)",
            "7/16 (F)",
            "W1-Conn (M)",
            "W1-Conn (F)",
            "Special (M)",
            "Special (F)",
            "User Defined 1 (M)",
            "User Defined 1 (F)",
            "User Defined 2 (M)",
            "User Defined 2 (F)",
            "User Defined 3 (M)",
            "User Defined 3 (F)",
            "User Defined 4 (M)",
            "User Defined 4 (F)",
            "User Defined 5 (M)",
            "User Defined 5 (F)",
            "User Defined 6 (M)",
            "User Defined 6 (F)",
            "User Defined 7 (M)",
            "User Defined 7 (F)",
            "User Defined 8 (M)",
            "User Defined 8 (F)"});
            this.connector1Sel.Location = new System.Drawing.Point(119, 27);
            this.connector1Sel.Name = "connector1Sel";
            this.connector1Sel.Size = new System.Drawing.Size(123, 21);
            this.connector1Sel.TabIndex = 1;
            this.connector1Sel.SelectedIndexChanged += new System.EventHandler(this.connector1Sel_SelectedIndexChanged);
            // 
            // connector1InfoButton
            // 
            this.connector1InfoButton.Location = new System.Drawing.Point(248, 25);
            this.connector1InfoButton.Name = "connector1InfoButton";
            this.connector1InfoButton.Size = new System.Drawing.Size(85, 23);
            this.connector1InfoButton.TabIndex = 2;
            this.connector1InfoButton.Text = "Standard Info";
            this.connector1InfoButton.UseVisualStyleBackColor = true;
            this.connector1InfoButton.Click += new System.EventHandler(this.connector1InfoButton_Click);
            // 
            // loadTypeGroupBox
            // 
            this.loadTypeGroupBox.Controls.Add(this.note1);
            this.loadTypeGroupBox.Controls.Add(this.slidingLoadRadioButton);
            this.loadTypeGroupBox.Controls.Add(this.broadbandLoadRadioButton);
            this.loadTypeGroupBox.Location = new System.Drawing.Point(49, 50);
            this.loadTypeGroupBox.Name = "loadTypeGroupBox";
            this.loadTypeGroupBox.Size = new System.Drawing.Size(373, 95);
            this.loadTypeGroupBox.TabIndex = 2;
            this.loadTypeGroupBox.TabStop = false;
            this.loadTypeGroupBox.Text = "Load Type";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.note1.Location = new System.Drawing.Point(14, 65);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(268, 12);
            this.note1.TabIndex = 0;
            this.note1.Text = "* Broadband load may be needed for calibration at low frequency.";
            this.note1.Visible = false;
            // 
            // slidingLoadRadioButton
            // 
            this.slidingLoadRadioButton.AutoSize = true;
            this.slidingLoadRadioButton.Location = new System.Drawing.Point(233, 33);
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
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(166, 24);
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
            this.referenceImpedancePE.TabIndex = 1;
            this.referenceImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.referenceImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // RefImpedanceLabel
            // 
            this.RefImpedanceLabel.AutoSize = true;
            this.RefImpedanceLabel.Location = new System.Drawing.Point(46, 26);
            this.RefImpedanceLabel.Name = "RefImpedanceLabel";
            this.RefImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.RefImpedanceLabel.TabIndex = 0;
            this.RefImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(145, 380);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(246, 380);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // TwoPortReflectionSOLXCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(475, 424);
            this.DialogName = "TwoPortCalSetupSOLXCoaxialDlg";
            this.Name = "TwoPortReflectionSOLXCoaxialDlg";
            this.SubDialogName = "StndrdInfoSOLXDialog";
            this.Text = "Two Port Reflection Only Cal Setup (SOLT/R, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.testPort2GroupBox.ResumeLayout(false);
            this.testPort2GroupBox.PerformLayout();
            this.testPort1GroupBox.ResumeLayout(false);
            this.testPort1GroupBox.PerformLayout();
            this.loadTypeGroupBox.ResumeLayout(false);
            this.loadTypeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// These controls are protected, so derived dialogs that override the virtual update
        /// methods can reach them.
        /// </summary>
        protected System.Windows.Forms.GroupBox testPort2GroupBox;
        protected System.Windows.Forms.Label BBLoad2SelectionLabel;
        protected System.Windows.Forms.ComboBox BBLoad2SelectionSel;
        protected System.Windows.Forms.Label connector2Label;
        protected System.Windows.Forms.ComboBox connector2Sel;
        protected System.Windows.Forms.Button connector2InfoButton;
        protected System.Windows.Forms.GroupBox testPort1GroupBox;
        protected System.Windows.Forms.Label BBLoad1SelectionLabel;
        protected System.Windows.Forms.ComboBox BBLoad1SelectionSel;
        protected System.Windows.Forms.Label connector1Label;
        protected System.Windows.Forms.ComboBox connector1Sel;
        protected System.Windows.Forms.Button connector1InfoButton;
        protected System.Windows.Forms.GroupBox loadTypeGroupBox;
        protected System.Windows.Forms.Label note1;
        protected System.Windows.Forms.RadioButton slidingLoadRadioButton;
        protected System.Windows.Forms.RadioButton broadbandLoadRadioButton;
        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
        protected System.Windows.Forms.Label RefImpedanceLabel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Button cancelButton;
        #endregion
    }
}
