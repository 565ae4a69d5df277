/*
 * Drives a one-port response-calibration setup dialog for coaxial ports, covering the OnePortSOLX,
 * Reflection, OnePortSSLT and OnePortSSST methods. When events are subscribed, updateThisForm
 * reads the selected port, reference impedance and per-port connector settings from MTCalibrator
 * into fields and combo boxes. User choices in the combo boxes only change those fields.
 * applyButton_Click writes the fields back to MTCalibrator and sets SendCommit. The Standard Info
 * button configures a standard-info or user-define sub-dialog from the same fields before
 * switching to it. Every method branches on CalMethod, with Reflection handled exactly like
 * OnePortSOLX.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortResponseCoaxDlg : BaseRFCalDialogControl2
    {
        /// <summary>
        /// Converts between the calibrator's CalPort value, the PortNumberEnum key used to index
        /// the per-port collections, and the text and index shown in portSel.
        /// </summary>
        protected PortSel Port = new PortSel();
        /// <summary>
        /// Set once in the constructor from the inherited m_Connector. It builds standardSel's item
        /// list and encodes and decodes connector ids to and from display text.
        /// </summary>
        private ConnectorList Connector;

        /// <summary>
        /// Indexes SOLXport, SSLTport and SSSTport. It must be derived from CalPort before any of
        /// the *connector properties below are read.
        /// </summary>
        protected MTEnum.PortNumberEnum PortSelection;
        /// <summary>
        /// Holds the calibration component picked in calCompSel. It reaches MTCalibrator only when
        /// updateMTVariables runs.
        /// </summary>
        protected MTEnum.ResponseCalType ResponseType;
        /// <summary>
        /// Holds the port picked in the dialog. It is copied to MTCalibrator.PortSelection only on
        /// Apply, so changing portSel alone leaves the calibrator's port unchanged.
        /// </summary>
        protected MTEnum.CalPort CalPort;

        #region Constructors
        public OnePortResponseCoaxDlg()
        {
            InitializeComponent();

            Connector = m_Connector;

            // Replaces the designer's "Ohms" label text with the omega symbol supplied by
            // Terminator.
            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }
        #endregion Constructors

        #region Open and Close Functions

        /// <summary>
        /// Pending connector ids, one per method family. Only the one matching CalMethod is loaded
        /// by updatePortInfo and written by updateMTVariables.
        /// </summary>
        protected CalKitConst.SOLXConnectorId SOLXId;
        protected CalKitConst.SSLTConnectorId SSLTId;
        protected CalKitConst.SSSTConnectorId SSSTId;

        protected MTEnum.ConnectorSex ConnectorSex;

        #region Plain Get Functions
        /// <summary>
        /// Per-port SOLX connector settings held by the calibrator. The SSLT and SSST properties
        /// below follow the same pattern for their methods.
        /// </summary>
        protected ISOLXCalPortCollection SOLXport
        {
            get
            {
                return MTCalibrator.SolxParams.PortConnectors;
            }
        }
        protected ISSLTCalPortCollection SSLTport
        {
            get
            {
                return MTCalibrator.SSLTParams.PortConnectors;
            }
        }
        protected ISSSTCalPortCollection SSSTport
        {
            get
            {
                return MTCalibrator.SSSTParams.PortConnectors;
            }
        }
        /// <summary>
        /// Looks up the connector for the current PortSelection, so the value changes whenever
        /// portSel_SelectedIndexChanged or updateThisForm recomputes PortSelection.
        /// </summary>
        protected ISOLXConnector SOLXconnector
        {
            get
            {
                return SOLXport[PortSelection].Connector;
            }
        }
        protected ISSLTConnector SSLTconnector
        {
            get
            {
                return SSLTport[PortSelection].Connector;
            }
        }
        protected ISSSTConnector SSSTconnector
        {
            get
            {
                return SSSTport[PortSelection].Connector;
            }
        }

        #endregion
        #endregion

        #region Events

        /// <summary>
        /// Subscribing refreshes the whole form first, then listens to both user-define dialogs so
        /// edits made there update the standard list here. Removing with a fresh delegate works
        /// because C# delegates compare equal when their target and method match.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe == true)
            {
                updateThisForm();
                ((UserDefineOpenDlg)DialogCollections["UserDefineOpenDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(OnePortResponseCoaxDlg_ValueChangedEvent);
                ((UserDefineShortDlg)DialogCollections["UserDefineShortDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(OnePortResponseCoaxDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineOpenDlg)DialogCollections["UserDefineOpenDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(OnePortResponseCoaxDlg_ValueChangedEvent);
                ((UserDefineShortDlg)DialogCollections["UserDefineShortDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(OnePortResponseCoaxDlg_ValueChangedEvent);
            }
        }

        /// <summary>
        /// Fires when a user-define open or short dialog reports a changed value, so a newly
        /// defined standard appears in standardSel.
        /// </summary>
        protected void OnePortResponseCoaxDlg_ValueChangedEvent(Object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        /// <summary>
        /// Rebuilds standardSel's items from Connector, then restores the current choice by setting
        /// Text to the encoded name of the stored id and sex for the active method. A method
        /// outside the four listed leaves Text untouched.
        /// </summary>
        protected virtual void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            standardSel.Items.Clear();
            standardSel.Items.AddRange(Connector.ConnectorType);
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OnePortSOLX:
                case MTEnum.CalMethod.Reflection:
                    standardSel.Text = Connector.EncodeCoaxSOLX(SOLXId, ConnectorSex);
                    break;
                case MTEnum.CalMethod.OnePortSSLT:
                    standardSel.Text = Connector.EncodeCoaxSSL(SSLTId, ConnectorSex);
                    break;
                case MTEnum.CalMethod.OnePortSSST:
                    standardSel.Text = Connector.EncodeCoaxSSS(SSSTId, ConnectorSex);
                    break;
            }
            
        }

        #endregion

        #region UpdateControl Functions
        /// <summary>
        /// Connector must receive the calibrator, line type and method before
        /// getCorrectConnectorType builds its type list. PortSelection must be derived from CalPort
        /// before updatePortInfo reads the per-port connectors.
        /// </summary>
        protected virtual void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            CalPort = MTCalibrator.PortSelection;
            PortSelection = Port.DecodePortNum(CalPort);

            // Replaces the designer's default items. Item order must match EncodeCalCompSel and
            // calCompSel_SelectedIndexChanged, which map by index: SOLX has Open at 0 and Short at
            // 1; SSLT has two offset shorts; SSST has three.
            calCompSel.Items.Clear();
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OnePortSOLX:
                case (MTEnum.CalMethod.Reflection):
                    calCompSel.Items.AddRange(new string[] { "Open", "Short" });
                    break;
                case MTEnum.CalMethod.OnePortSSLT:
                    calCompSel.Items.AddRange(new string[] { "Offset short1", "Offset short2" });
                    break;
                case MTEnum.CalMethod.OnePortSSST:
                    calCompSel.Items.AddRange(new string[] { "Offset short1", "Offset short2", "Offset short3" });
                    break;

            }

            // Loads the calibrator's impedance into the control. Convert.ToDecimal throws if the
            // value is outside decimal range, and NumericUpDown throws if it falls outside the
            // control's Minimum and Maximum.
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            this.Text = "One Port Response Cal Setup" + NameOfDialog();

            standardSel.Items.Clear();
            Connector.getCorrectConnectorType();
            standardSel.Items.AddRange(Connector.ConnectorType);

            // Rebuilds the port list and selects the entry for CalPort before loading that port's
            // connector data.
            portSel.Items.Clear();
            portSel.Items.AddRange(Port.OnePortSelList());
            portSel.Text = Port.EncodeByCalPort(CalPort);
            updatePortInfo();
        }
        /// <summary>
        /// Builds the group box caption from the port name and the connector label for the active
        /// method. For example, port text "1" produces "Test Port 1 (&lt;label&gt;)".
        /// </summary>
        protected virtual void updateTestPortConnectorLabel()
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OnePortSOLX:
                case (MTEnum.CalMethod.Reflection):
                    testPortGroupBox.Text = "Test Port " + Port.EncodeByCalPort(CalPort) + " (" + Connector.getSOLXCoaxConnectorLabel(SOLXId, ConnectorSex) + ")";
                    break;
                case MTEnum.CalMethod.OnePortSSLT:
                    testPortGroupBox.Text = "Test Port " + Port.EncodeByCalPort(CalPort) + " (" + Connector.getSSLTCoaxConnectorLabel(SSLTId, ConnectorSex) + ")";
                    break;
                case MTEnum.CalMethod.OnePortSSST:
                    testPortGroupBox.Text = "Test Port " + Port.EncodeByCalPort(CalPort) + " (" + Connector.getSSSTCoaxConnectorLabel(SSSTId, ConnectorSex) + ")";
                    break;
            }
        }
        /// <summary>
        /// Maps a stored response type to a position in calCompSel, the inverse of
        /// calCompSel_SelectedIndexChanged. For OnePortSSST with OffsetShort3, index 2 is selected,
        /// which is "Offset short3". A type that does not belong to the active method leaves the
        /// selection unchanged.
        /// </summary>
        protected void EncodeCalCompSel(MTEnum.ResponseCalType Type)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OnePortSOLX:
                case MTEnum.CalMethod.Reflection:
                    switch (Type)
                    {
                        case MTEnum.ResponseCalType.Open:
                            calCompSel.SelectedIndex = 0;
                            break;
                        case MTEnum.ResponseCalType.Short:
                            calCompSel.SelectedIndex = 1;
                            break;
                    }
                    break;
                case MTEnum.CalMethod.OnePortSSLT:
                    switch (Type)
                    {
                        case MTEnum.ResponseCalType.OffsetShort1:
                            calCompSel.SelectedIndex = 0;
                            break;
                        case MTEnum.ResponseCalType.OffsetShort2:
                            calCompSel.SelectedIndex = 1;
                            break;
                    }
                    break;
                case MTEnum.CalMethod.OnePortSSST:
                    switch (Type)
                    {
                        case MTEnum.ResponseCalType.OffsetShort1:
                            calCompSel.SelectedIndex = 0;
                            break;
                        case MTEnum.ResponseCalType.OffsetShort2:
                            calCompSel.SelectedIndex = 1;
                            break;
                        case MTEnum.ResponseCalType.OffsetShort3:
                            calCompSel.SelectedIndex = 2;
                            break;
                    }
                    break;

            }
        }

        /// <summary>
        /// Copies connector type, sex and response type for PortSelection from the calibrator into
        /// the pending fields. It then shows them in standardSel, calCompSel and the group caption,
        /// so any earlier unapplied edits for the previous port are overwritten.
        /// </summary>
        protected virtual void updatePortInfo()
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OnePortSOLX:
                case MTEnum.CalMethod.Reflection:
                    SOLXId = SOLXconnector.ConnectorType;
                    ConnectorSex = SOLXconnector.ConnectorSex;
                    standardSel.Text = Connector.EncodeCoaxSOLX(SOLXId, ConnectorSex);
                    ResponseType = SOLXport[PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.OnePortSSLT:
                    SSLTId = SSLTconnector.ConnectorType;
                    ConnectorSex = SSLTconnector.ConnectorSex;
                    standardSel.Text = Connector.EncodeCoaxSSL(SSLTId, ConnectorSex);
                    ResponseType = SSLTport[PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.OnePortSSST:
                    SSSTId = SSSTconnector.ConnectorType;
                    ConnectorSex = SSSTconnector.ConnectorSex;
                    standardSel.Text = Connector.EncodeCoaxSSS(SSSTId, ConnectorSex);
                    ResponseType = SSSTport[PortSelection].ResponseType;
                    break;
            }
            
            // Runs after ResponseType has been loaded, so the component combo shows the stored
            // component for this port.
            EncodeCalCompSel(ResponseType);
            updateTestPortConnectorLabel();
        }

        #endregion

        #region UpdateMT

        /// <summary>
        /// Writes the pending port, impedance, connector and response type into MTCalibrator. Only
        /// the collection for the active CalMethod is written. Any exception is logged and stops
        /// the remaining assignments.
        /// </summary>
        protected virtual void updateMTVariables()
        {
            try
            {
                // Is set first, so the port choice is stored even if a later connector assignment
                // throws.
                MTCalibrator.PortSelection = CalPort;
                MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);

                switch (CalMethod)
                {
                    case MTEnum.CalMethod.OnePortSOLX:
                    case MTEnum.CalMethod.Reflection:
                        SOLXconnector.ConnectorType = SOLXId;
                        SOLXconnector.ConnectorSex = ConnectorSex;
                        SOLXport[PortSelection].ResponseType = ResponseType;
                        break;

                    case MTEnum.CalMethod.OnePortSSLT:
                        SSLTconnector.ConnectorType = SSLTId;
                        SSLTconnector.ConnectorSex = ConnectorSex;
                        SSLTport[PortSelection].ResponseType = ResponseType;
                        break;

                    case MTEnum.CalMethod.OnePortSSST:
                        SSSTconnector.ConnectorType = SSSTId;
                        SSSTconnector.ConnectorSex = ConnectorSex;
                        SSSTport[PortSelection].ResponseType = ResponseType;
                        break;

                }

                


            }
            catch (Exception s)
            {
                this.WriteErrorToEventLog("Error in updating OnePortResponseCoax params: " + s.Message);
            }
            finally
            {
                // Runs in finally, so SendCommit is set even when the update failed and was only
                // logged.
                SendCommit = true;
            }
        }

        #endregion
        #region Control Events
        /// <summary>
        /// Commits the dialog's pending values. The button's DialogResult is OK, so it also closes
        /// the dialog when it is shown modally.
        /// </summary>
        protected void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
        }


        #region SelectChange
        /// <summary>
        /// Chooses which sub-dialog to open and primes it with the current connector data, then
        /// switches to it through changeDialog_Click.
        /// </summary>
        protected void standardInfoButton_Click(object sender, EventArgs e)
        {

            BaseCalKitDialogControl  StandardInfo = new BaseCalKitDialogControl();
            StandardInfo.LineType = LineType;
            StandardInfo.CalMethod = CalMethod;

            // User Select Standard Choose

            if (standardSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                // Items before Connector.UserDefineStartIndex() are built-in kit entries. Each
                // method family opens its own standard-info dialog, keyed by name in
                // DialogCollections.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.OnePortSOLX:
                    case MTEnum.CalMethod.Reflection:
                        subDialogName = "StndrdInfoSOLXDialog";
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;

                    case MTEnum.CalMethod.OnePortSSLT:
                        subDialogName = "StndrdInfoSSLDialog";
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSLTId;
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;

                    case MTEnum.CalMethod.OnePortSSST:
                        subDialogName = "StndrdInfoSSSDialog";
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;
                }

            }
            // User Define Standard Choose
            else
            {
                // Entries from the start index onward are user-defined. The dialog is chosen by
                // component type: Open goes to the open dialog, and every short variant goes to
                // the short dialog. If no case matches, subDialogName keeps its previous value.
                switch (ResponseType)
                {
                    case MTEnum.ResponseCalType.Open:
                        subDialogName = "UserDefineOpenDialog";
                        ((UserDefineOpenDlg)DialogCollections[subDialogName]).ConnectorId = SOLXId;
                        ((UserDefineOpenDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        break;

                    case MTEnum.ResponseCalType.OffsetShort1:
                    case MTEnum.ResponseCalType.OffsetShort2:
                    case MTEnum.ResponseCalType.OffsetShort3:
                    case MTEnum.ResponseCalType.Short:
                        subDialogName = "UserDefineShortDialog";
                        ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = ConnectorSex;
                        ((UserDefineShortDlg)DialogCollections[subDialogName]).ResponseType = ResponseType;
                        // The short dialog keeps a separate id property for each method family, so
                        // only the property matching CalMethod is set.
                        switch (CalMethod)
                        {
                            case MTEnum.CalMethod.OnePortSOLX:
                            case MTEnum.CalMethod.Reflection:
                                ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSOLXId = SOLXId;
                                break;
                            case MTEnum.CalMethod.OnePortSSLT:
                                ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSLTId = SSLTId;
                                break;
                            case MTEnum.CalMethod.OnePortSSST:
                                ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSSTId = SSSTId;
                                break;
                        }
                        break;

                }
            }

            // Runs after subDialogName and the target dialog's properties have been set.
            changeDialog_Click(sender, e);
        }

        protected override void changeDialog_Click(object sender, EventArgs e)
        {
            base.changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Translates the selected index into a ResponseType for the active method. Index -1 and
        /// any index outside the listed cases leave ResponseType unchanged.
        /// </summary>
        protected void calCompSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(CalMethod)
            {
                case MTEnum.CalMethod.OnePortSOLX:
                case MTEnum.CalMethod.Reflection:
                    if (calCompSel.SelectedIndex == 0)
                        ResponseType = MTEnum.ResponseCalType.Open;
                    else if (calCompSel.SelectedIndex == 1)
                        ResponseType = MTEnum.ResponseCalType.Short;
                    break;
                case MTEnum.CalMethod.OnePortSSLT:  
                    if (calCompSel.SelectedIndex == 0)
                        ResponseType = MTEnum.ResponseCalType.OffsetShort1;
                    else if (calCompSel.SelectedIndex == 1)
                        ResponseType = MTEnum.ResponseCalType.OffsetShort2;
                    break;
                case MTEnum.CalMethod.OnePortSSST:
                    switch (calCompSel.SelectedIndex)
                    {
                        case 0:
                            ResponseType = MTEnum.ResponseCalType.OffsetShort1;
                            break;
                        case 1:
                            ResponseType = MTEnum.ResponseCalType.OffsetShort2;
                            break;
                        case 2:
                            ResponseType = MTEnum.ResponseCalType.OffsetShort3;
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Recomputes CalPort and PortSelection from the new index, then reloads that port's stored
        /// settings into the form.
        /// </summary>
        private void portSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalPort = Port.DecodePortSel(portSel.SelectedIndex);
            PortSelection = Port.DecodePortNum(CalPort);
            updatePortInfo();
        }
        /// <summary>
        /// Decodes the selected kit entry into the id for the active method, and takes the sex from
        /// Connector after the decode call rather than from the index. Only the caption is
        /// refreshed; nothing is sent to the calibrator here.
        /// </summary>
        private void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OnePortSOLX:
                case MTEnum.CalMethod.Reflection:
                    SOLXId = Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
                    ConnectorSex = Connector.ConnectorSex;
                    break;
                case MTEnum.CalMethod.OnePortSSLT:
                    SSLTId = Connector.DecodeCoaxSSL(standardSel.SelectedIndex);
                    ConnectorSex = Connector.ConnectorSex;
                    break;
                case MTEnum.CalMethod.OnePortSSST:
                    SSSTId = Connector.DecodeCoaxSSS(standardSel.SelectedIndex);
                    ConnectorSex = Connector.ConnectorSex;
                    break;
            }
            updateTestPortConnectorLabel();
        }
        /// <summary>
        /// Passes straight to the base handler. It is attached to refImpedancePE's Leave event in
        /// InitializeComponent.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
        #endregion
        #endregion
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then lets
        /// the base class release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        protected Button applyButton;
        protected Label selectCalCompLabel;
        protected ComboBox calCompSel;
        protected Label selectPortLabel;
        protected ComboBox portSel;
        protected Button standardInfoButton;
        protected Label selectStandardLabel;
        protected ComboBox standardSel;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Button cancelButton;
        protected GroupBox testPortGroupBox;

        /// <summary>
        /// Creates the controls and places most of them on the inherited scrollablePanel. The
        /// standard selector and its info button go inside testPortGroupBox. The designer item
        /// lists and captions are placeholders that updateThisForm replaces at runtime. It also
        /// wires the combo, button and Leave handlers defined above.
        /// </summary>
        private void InitializeComponent()
        {
            applyButton = new Button();
            selectCalCompLabel = new Label();
            calCompSel = new ComboBox();
            selectPortLabel = new Label();
            portSel = new ComboBox();
            standardInfoButton = new Button();
            selectStandardLabel = new Label();
            standardSel = new ComboBox();
            refImpedancePE = new NumericUpDown();
            refImpedanceLabel = new Label();
            cancelButton = new Button();
            testPortGroupBox = new GroupBox();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)refImpedancePE).BeginInit();
            testPortGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(testPortGroupBox);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Controls.Add(refImpedancePE);
            scrollablePanel.Controls.Add(refImpedanceLabel);
            scrollablePanel.Controls.Add(selectCalCompLabel);
            scrollablePanel.Controls.Add(calCompSel);
            scrollablePanel.Controls.Add(selectPortLabel);
            scrollablePanel.Controls.Add(portSel);
            scrollablePanel.Controls.Add(applyButton);
            scrollablePanel.Size = new Size(434, 213);
            // 
            // toolStripContainer
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(434, 213);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new System.Drawing.Size(434, 238);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // applyButton
            // 
            applyButton.DialogResult = DialogResult.OK;
            applyButton.Location = new System.Drawing.Point(136, 193);
            applyButton.Name = "applyButton";
            applyButton.Size = new System.Drawing.Size(75, 23);
            applyButton.TabIndex = 5;
            applyButton.Text = "OK";
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new EventHandler(applyButton_Click);
            // 
            // selectCalCompLabel
            // 
            selectCalCompLabel.AutoSize = true;
            selectCalCompLabel.Location = new System.Drawing.Point(42, 60);
            selectCalCompLabel.Name = "selectCalCompLabel";
            selectCalCompLabel.Size = new System.Drawing.Size(112, 13);
            selectCalCompLabel.TabIndex = 0;
            selectCalCompLabel.Text = "Select Cal Component";
            // 
            // calCompSel
            // 
            calCompSel.DropDownStyle = ComboBoxStyle.DropDownList;
            calCompSel.FormattingEnabled = true;
            calCompSel.Items.AddRange(new object[] {
            "Open",
            "Short"});
            calCompSel.Location = new System.Drawing.Point(160, 57);
            calCompSel.Name = "calCompSel";
            calCompSel.Size = new System.Drawing.Size(105, 21);
            calCompSel.TabIndex = 3;
            calCompSel.SelectedIndexChanged += new EventHandler(calCompSel_SelectedIndexChanged);
            // 
            // selectPortLabel
            // 
            selectPortLabel.AutoSize = true;
            selectPortLabel.Location = new System.Drawing.Point(42, 28);
            selectPortLabel.Name = "selectPortLabel";
            selectPortLabel.Size = new System.Drawing.Size(59, 13);
            selectPortLabel.TabIndex = 0;
            selectPortLabel.Text = "Select Port";
            // 
            // portSel
            // 
            portSel.DropDownStyle = ComboBoxStyle.DropDownList;
            portSel.FormattingEnabled = true;
            portSel.Items.AddRange(new object[] {
            "1",
            "2"});
            portSel.Location = new System.Drawing.Point(107, 25);
            portSel.Name = "portSel";
            portSel.Size = new System.Drawing.Size(54, 21);
            portSel.TabIndex = 1;
            portSel.SelectedIndexChanged += new EventHandler(portSel_SelectedIndexChanged);
            // 
            // standardInfoButton
            // 
            standardInfoButton.Location = new System.Drawing.Point(226, 28);
            standardInfoButton.Name = "standardInfoButton";
            standardInfoButton.Size = new System.Drawing.Size(91, 23);
            standardInfoButton.TabIndex = 2;
            standardInfoButton.Text = "Standard Info";
            standardInfoButton.UseVisualStyleBackColor = true;
            standardInfoButton.Click += new EventHandler(standardInfoButton_Click);
            // 
            // selectStandardLabel
            // 
            selectStandardLabel.AutoSize = true;
            selectStandardLabel.Location = new System.Drawing.Point(27, 33);
            selectStandardLabel.Name = "selectStandardLabel";
            selectStandardLabel.Size = new System.Drawing.Size(82, 13);
            selectStandardLabel.TabIndex = 0;
            selectStandardLabel.Text = "Cal Kit";
            // 
            // standardSel
            // 
            standardSel.DropDownStyle = ComboBoxStyle.DropDownList;
            standardSel.FormattingEnabled = true;
            standardSel.Items.AddRange(new object[] {
            "SMA (M)"});
            standardSel.Location = new System.Drawing.Point(115, 30);
            standardSel.Name = "standardSel";
            standardSel.Size = new System.Drawing.Size(105, 21);
            standardSel.TabIndex = 1;
            standardSel.SelectedIndexChanged += new EventHandler(standardSel_SelectedIndexChanged);
            // 
            // refImpedancePE
            // 
            refImpedancePE.DecimalPlaces = 3;
            refImpedancePE.Location = new System.Drawing.Point(309, 25);
            refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            refImpedancePE.Name = "refImpedancePE";
            refImpedancePE.Size = new System.Drawing.Size(77, 20);
            refImpedancePE.TabIndex = 2;
            refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            refImpedancePE.Leave += new EventHandler(numericEntries_Leave_Generic);
            // 
            // refImpedanceLabel
            // 
            refImpedanceLabel.AutoSize = true;
            refImpedanceLabel.Location = new System.Drawing.Point(187, 27);
            refImpedanceLabel.Name = "refImpedanceLabel";
            refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            refImpedanceLabel.TabIndex = 0;
            refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(242, 193);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 6;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // testPortGroupBox
            // 
            testPortGroupBox.Controls.Add(selectStandardLabel);
            testPortGroupBox.Controls.Add(standardSel);
            testPortGroupBox.Controls.Add(standardInfoButton);
            testPortGroupBox.Location = new System.Drawing.Point(45, 96);
            testPortGroupBox.Name = "testPortGroupBox";
            testPortGroupBox.Size = new System.Drawing.Size(356, 74);
            testPortGroupBox.TabIndex = 4;
            testPortGroupBox.TabStop = false;
            testPortGroupBox.Text = "Test Port 1";
            // 
            // OnePortResponseCoaxDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(434, 238);
            Name = "OnePortResponseCoaxDlg";
            Text = "One Port Cal Response Only Setup";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)refImpedancePE).EndInit();
            testPortGroupBox.ResumeLayout(false);
            testPortGroupBox.PerformLayout();
            ResumeLayout(false);

        }
        #endregion




    }
}
