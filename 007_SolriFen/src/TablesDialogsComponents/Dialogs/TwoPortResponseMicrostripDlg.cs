using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Microstrip two port response calibration dialog.  (Dialog to define standards that make up each response calibration)
    /// </summary>
    public class TwoPortResponseMicrostripDlg : TwoPortResponseCoaxDlg
    {

        #region variables and objects

        /// <summary>
        /// Microstrip connector
        /// </summary>
        private ConnectorList Connector;

        /// <summary>
        /// Selected microstrip kit Id
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId;

        #endregion

        #region constructor

        /// <summary>
        /// Microstrip two port response calibration dialog
        /// </summary>
        public TwoPortResponseMicrostripDlg()
            : base()
        {
            InitializeComponent();
            // Every connector lookup here goes through Connector, which is taken once from the
            // base's m_Connector after the base constructor and InitializeComponent have run.
            Connector = m_Connector;
        }
        #endregion

        #region base form methods

        /// <summary>
        /// Subscribe or unsubscribe the events of the user defined microstrip dialog
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Removal builds a new delegate, which still matches the added one because delegates
            // compare by target and method. Calls must pair one to one, or the handler runs once
            // for each extra subscribe. The cast throws if the entry under this key is not a
            // UserDefineMicrostripDlg.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortResponseMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortResponseMicrostripDlg_ValueChangedEvent);
            }

        }

        private void TwoPortResponseMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            // An edit in the user-defined microstrip editor reloads the kit list so the combo box
            // reflects it.
            updateMicrostripInfo();
        }

        /// <summary>
        /// Update the form with the values from MT
        /// </summary>
        protected override void updateThisForm()
        {
            //need to assign the MT Calibrator to the connector object before updating it
            Connector.MTCalibrator = MTCalibrator;
            // LineType and CalMethod are set before getCorrectConnectorType so that it runs on
            // this dialog's current values.
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            // The kit id is loaded before the kit combo box is filled at the end of this method,
            // so the text chosen there matches the stored kit.
            MicrostripKitId = MTCalibrator.MicrostripKitId;

            Connector.getCorrectConnectorType();
            base.updateThisForm();
            updateMicrostripInfo();
        }

        /// <summary>
        /// Update the test port 1 label
        /// </summary>
        protected override void updateTestPort1ConnectorLabel()
        {
            port1GroupBox.Text = "Test Port 1";
        }

        /// <summary>
        /// Update the test port 2 label
        /// </summary>
        protected override void updateTestPort2ConnectorLabel()
        {
            port2GroupBox1.Text = "Test Port 2";
        }

        /// <summary>
        /// Update the microstrip kit combo box.
        /// </summary>
        private void updateMicrostripInfo()
        {
            // Items are rebuilt from the connector, replacing the list set in the designer.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            // Setting Text selects the matching item, which raises
            // microstripKitSel_SelectedIndexChanged and decodes MicrostripKitId back from the
            // index. Encode and Decode must agree on item order or the id changes on load.
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        /// <summary>
        /// Update the combo box with connectors
        /// </summary>
        protected override void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();

            //Clear the combo box for connectors
            standardSel.Items.Clear();
            standardSel2.Items.Clear();

            //redefine all connectors that are available
            standardSel.Items.AddRange(Connector.ConnectorType);
            standardSel2.Items.AddRange(Connector.ConnectorType);

            //select the standard of each port based on the cal method
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:

                    // As with the kit box, setting Text raises the SelectedIndexChanged handlers
                    // below, which decode each id back from the chosen index.
                    standardSel.Text = Connector.EncodeMicrostripSOLX(SOLXId);
                    standardSel2.Text = Connector.EncodeMicrostripSOLX(SOLX2Id);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:

                    standardSel.Text = Connector.EncodeMicrostripSSL(SSLTId);
                    standardSel2.Text = Connector.EncodeMicrostripSSL(SSLT2Id);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:

                    standardSel.Text = Connector.EncodeMicrostripSSS(SSSTId);
                    standardSel2.Text = Connector.EncodeMicrostripSSS(SSST2Id);
                    break;
            }
        }

        /// <summary>
        /// Update the connector and microstrip kit variables in MT.
        /// </summary>
        protected override void updateMTVariables()
        {
            // Errors are only written to the event log and not rethrown. If the base update fails
            // part way, the kit id has already been written and the caller is not told.
            try
            {
                //update the microstrip kit variable
                MTCalibrator.MicrostripKitId = MicrostripKitId;
                //then use base class function to update the rest of the variables
                base.updateMTVariables();
            }
            catch (Exception exn)
            {
                WriteErrorToEventLog("Error in updating TwoPortResponseMicrostrip params: " + exn.Message);
            }
        }

        #endregion


        #region events

        /// <summary>
        /// Update the standard for microstrip for the first standard combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    // SelectedIndex is -1 when nothing is selected and is passed to the decoder
                    // unchanged.
                    SOLXId = Connector.DecodeMicrostripSOLX(standardSel.SelectedIndex);
                    break;
                
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    SSLTId = Connector.DecodeMicrostripSSL(standardSel.SelectedIndex);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    SSSTId = Connector.DecodeMicrostripSSS(standardSel.SelectedIndex);
                    break;
            }
        }
        
        /// <summary>
        /// Update the standard for microstrip for the second standard combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    SOLX2Id = Connector.DecodeMicrostripSOLX(standardSel2.SelectedIndex);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    SSLT2Id = Connector.DecodeMicrostripSSL(standardSel2.SelectedIndex);
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    SSST2Id = Connector.DecodeMicrostripSSS(standardSel2.SelectedIndex);
                    break;
            }
        }

        /// <summary>
        /// Select Microstrip Kit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        /// <summary>
        /// Select the correct dialog to bring up for Microstrip dialogs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            //if this is one of the installed standards
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                // Indices below the connector's user-defined start are installed kits and open the
                // info dialog. From that index on, the user-defined editor opens. Either way the
                // current kit id is handed over first.
                subDialogName = "McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            else
            {
                subDialogName = "UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
            }
            // subDialogName is set in both branches before the base switch is requested.
            changeDialog_Click(sender, e);
        }

        #endregion

        #region winform generated code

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
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(233, 285);
            this.cancelButton.TabIndex = 7;
            // 
            // standardSel
            // 
            this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(132, 285);
            this.applyButton.TabIndex = 6;
            // 
            // standardSel2
            // 
            this.standardSel2.SelectedIndexChanged += new System.EventHandler(this.standardSel2_SelectedIndexChanged);
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point(34, 177);
            this.port2GroupBox1.TabIndex = 5;
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(34, 81);
            this.port1GroupBox.TabIndex = 4;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(451, 304);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 304);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(451, 329);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(31, 57);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 27;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(233, 52);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 3;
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
            this.microstripKitSel.Location = new System.Drawing.Point(122, 54);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(105, 21);
            this.microstripKitSel.TabIndex = 2;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // TwoPortResponseMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 329);
            this.Name = "TwoPortResponseMicrostripDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Label for microstrip kit
        /// </summary>
        private System.Windows.Forms.Label microstripKitLabel;

        /// <summary>
        /// Button for pulling up microstrip kit info
        /// </summary>
        private System.Windows.Forms.Button microstripInfoButton;

        /// <summary>
        /// Combo box for selecting microstrip kit
        /// </summary>
        private System.Windows.Forms.ComboBox microstripKitSel;

        #endregion
    }
}
