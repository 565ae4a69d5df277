/*
 * Extends the coaxial one-port response dialog with a microstrip kit selector. updateThisForm
 * gives Connector the calibrator, line type and calibration method, reads the kit id from
 * MTCalibrator, runs the base refresh and then fills the kit list. Connector decodes picks in the
 * kit and standard combo boxes into fields, and the kit id reaches MTCalibrator only when
 * updateMTVariables runs. The info button opens either a predefined-kit info dialog or the
 * user-defined kit editor. While this dialog is subscribed, the editor's ValueChangedEvent
 * refreshes the kit list.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortResponseMicrostripDlg : SolriFen.TablesDialogsComponents.Dialogs.OnePortResponseCoaxDlg
    {
        private ConnectorList Connector;    // this is the local handle for the Connector (not the one in MTCalibrtor).
        /// <summary>
        /// Holds the kit being edited. updateThisForm loads it from MTCalibrator and
        /// microstripKitSel changes it. Only updateMTVariables writes it back.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId;

        private System.Windows.Forms.Label microstripKitLabel;
        private System.Windows.Forms.Button microstripInfoButton;
        private System.Windows.Forms.ComboBox microstripKitSel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OnePortResponseMicrostripDlg()
        {
            //
            // The InitializeComponent() call is required for Windows Form designer support.
            //
            InitializeComponent();
            // Connector is taken from the base's m_Connector after the controls exist. Every
            // Encode and Decode call below goes through it.
            Connector = m_Connector;
        }

        /// <summary>
        /// Each call adds or removes a handler on the dialog stored under
        /// "UserDefineMcrstrpDialog". Removing with a new delegate works because delegates with the
        /// same target and method compare equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineMicrostripDlg)
                    (DialogCollections["UserDefineMcrstrpDialog"])).ValueChangedEvent +=
                    new ValueChangedEventHandler(OnePortResponseMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineMicrostripDlg)
                    (DialogCollections["UserDefineMcrstrpDialog"])).ValueChangedEvent -=
                    new ValueChangedEventHandler(OnePortResponseMicrostripDlg_ValueChangedEvent);
            }

        }


        private void OnePortResponseMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // Rebuilds the kit list so that edits made in the user-defined kit dialog appear here.
            updateMicrostrip();
        }

        protected override void updateThisForm()
        {
            // Connector and MicrostripKitId are set up before base.updateThisForm and
            // updateMicrostrip. Any override reached from the base refresh, and the kit text set
            // at the end, then use the current values.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            MicrostripKitId = this.MTCalibrator.MicrostripKitId;
            Connector.getCorrectConnectorType();

            base.updateThisForm();
            updateMicrostrip();
        }


        protected override void updateTestPortConnectorLabel()
        {
            // Replaces the base label text with "Test Port " followed by the port name encoded
            // from CalPort.
            this.testPortGroupBox.Text = "Test Port " + Port.EncodeByCalPort(this.CalPort);
        }

        protected void updateMicrostrip()
        {
            // Clearing first drops the designer's items and any earlier list before the list from
            // Connector is added. Setting Text on this drop-down list selects the matching item,
            // which can raise microstripKitSel_SelectedIndexChanged and decode MicrostripKitId
            // again from that index.
            this.microstripKitSel.Items.Clear();
            this.microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            this.microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);

        }

        protected override void updateConnectorInfo()
        {
            // Fills standardSel from Connector.ConnectorType, then shows the stored id of the
            // active method family. SOLT and SSST share SOLXId. Any other CalMethod leaves the
            // text as it is.
            Connector.getCorrectConnectorType();
            this.standardSel.Items.Clear();
            this.standardSel.Items.AddRange(Connector.ConnectorType);

            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSST:
                    this.standardSel.Text = Connector.EncodeMicrostripSOLX(SOLXId);
                    break;
                case MTEnum.CalMethod.SSLT:
                    this.standardSel.Text = Connector.EncodeMicrostripSSL(SSLTId);
                    break;
                case MTEnum.CalMethod.SSSTT:
                    this.standardSel.Text = Connector.EncodeMicrostripSSS(SSSTId);
                    break;
            }
        }

        /// <summary>
        /// For the active method, takes the connector type from that method's connector object,
        /// shows it, and reads the response type of the port at PortSelection. The calibration
        /// component selector and the test port label follow. Any other CalMethod keeps the
        /// previous ResponseType.
        /// </summary>
        protected override void updatePortInfo()
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSST:
                    this.SOLXId = SOLXconnector.ConnectorType;
                    this.standardSel.Text = Connector.EncodeMicrostripSOLX(SOLXId);
                    ResponseType = SOLXport[PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.SSLT:
                    this.SSLTId = SSLTconnector.ConnectorType;
                    this.standardSel.Text = Connector.EncodeMicrostripSSL(SSLTId);
                    ResponseType = SSLTport[PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.SSSTT:
                    this.SSSTId = SSSTconnector.ConnectorType;
                    this.standardSel.Text = Connector.EncodeMicrostripSSS(SSSTId);
                    ResponseType = SSSTport[PortSelection].ResponseType;
                    break;

            }

            EncodeCalCompSel(ResponseType);
            updateTestPortConnectorLabel();

        }



        protected override void updateMTVariables()
        {
               // The kit id is stored before the base writes the other settings. An exception from
               // either step is logged and not rethrown, so the caller cannot tell that the update
               // failed.
               try
                {
                    MTCalibrator.MicrostripKitId = MicrostripKitId;

                    base.updateMTVariables();
                }
                catch(Exception ex)
                {
                    WriteErrorToEventLog("Error in updating OnePortResponseMicrostrip params: " + ex.Message);
                }
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {

            // Indexes below userDefineStartIndexMicrostripKit count as predefined kits. For
            // example, if the start index were 3, index 1 would open the info dialog and index 3
            // the user-define dialog. With no selection (SelectedIndex -1), the first branch is
            // taken whenever the start index is not negative.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = "McrstrpInfoDialog";
                ((SolriFen.TablesDialogsComponents.Dialogs.MicrostripInfoDlg)
                    (DialogCollections[subDialogName])).MicrostripKitId = MicrostripKitId;

            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineMicrostripDlg)
                    (DialogCollections[subDialogName])).MicrostripKitId = MicrostripKitId;
            }

            // The target dialog already holds the kit id when changeDialog_Click switches to
            // subDialogName.
            changeDialog_Click(sender, e);
        }

        private void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // standardSel's items come from Connector.ConnectorType, so its index is decoded into
            // the id of the active method family. The list is not used directly.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSST:
                    SOLXId = Connector.DecodeMicrostripSOLX(this.standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTId = Connector.DecodeMicrostripSSL(this.standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSSTT:
                    SSSTId = Connector.DecodeMicrostripSSS(this.standardSel.SelectedIndex);
                    break;
            }
        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is decoded through Connector. MicrostripKitId stays local until
            // updateMTVariables copies it to MTCalibrator.
            MicrostripKitId = Connector.DecodeMicrostripKit(this.microstripKitSel.SelectedIndex);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.testPortGroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(119, 226);
            this.applyButton.TabIndex = 7;
            // 
            // selectCalCompLabel
            // 
            this.selectCalCompLabel.Location = new System.Drawing.Point(42, 62);
            // 
            // calCompSel
            // 
            this.calCompSel.Location = new System.Drawing.Point(160, 59);
            // 
            // selectPortLabel
            // 
            this.selectPortLabel.Location = new System.Drawing.Point(42, 30);
            // 
            // portSel
            // 
            this.portSel.Location = new System.Drawing.Point(107, 27);
            // 
            // standardSel
            // 
            this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(309, 27);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(187, 29);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(229, 226);
            this.cancelButton.TabIndex = 8;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(45, 131);
            this.testPortGroupBox.TabIndex = 6;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(434, 248);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.portSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calCompSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectCalCompLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(434, 248);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(434, 273);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(42, 95);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 0;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(244, 90);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 5;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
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
            this.microstripKitSel.Location = new System.Drawing.Point(133, 92);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(105, 21);
            this.microstripKitSel.TabIndex = 4;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // OnePortResponseMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(434, 273);
            this.Name = "OnePortResponseMicrostripDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.testPortGroupBox.ResumeLayout(false);
            this.testPortGroupBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
