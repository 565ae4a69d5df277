/*
 * Specializes the coax response-calibration dialog for microstrip lines. It adds a microstrip kit
 * drop-down and an info button, and turns each port's standard selection into a microstrip
 * connector id. On refresh, updateThisForm gives the shared ConnectorList the calibrator, line
 * type and cal method before the base refresh runs. The chosen kit is kept in MicrostripKitId: it
 * is read from the calibrator on refresh, changed by the kit drop-down, and written back in
 * updateMTVariables. Edits made in the user-defined microstrip dialog rebuild the kit list through
 * a subscribed event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrireZo;
using SolriFen.Events;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_DisplayControl;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ResponseMicrostripDlg : ResponseCoaxDlg
    {


        #region Private Members

        /// <summary>
        /// Same ConnectorList instance the base dialog holds in m_Connector, assigned in the
        /// constructor. Every encode and decode call here goes through it, so its calibrator,
        /// LineType and CalMethod must be set first, as updateThisForm does.
        /// </summary>
        ConnectorList Connector;

        /// <summary>
        /// Kit chosen in this dialog. Within this class it reaches the calibrator only when
        /// updateMTVariables runs.
        /// </summary>
        CalKitConst.MicrostripKitId MicrostripKitId;

        #endregion

        #region Form Elements
       
        private Label microstripKitLabel;
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region Constructor/Destructor

        public ResponseMicrostripDlg()
        {
            // The designer controls are built first; Connector then refers to the base's
            // m_Connector rather than to a new list.
            InitializeComponent();
            Connector = m_Connector;
        }
        #endregion

        #region Event Subscriptions

        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions are handled first. Removal with a fresh delegate still works
            // because delegates compare by target and method. Calls with true and false should be
            // paired so the handler is not attached twice.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(ResponseMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(ResponseMicrostripDlg_ValueChangedEvent);
            }

        }

        void ResponseMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg  e)
        {
            // Any value change in the user-defined microstrip dialog rebuilds the kit drop-down
            // from Connector.
            updateMicrostripInfo();
        }


        #endregion
        #region Updating Functions
        protected override void updateThisForm()
        {
            //  Calibrator Initialization
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            // Reloading from the calibrator discards any drop-down choice that updateMTVariables
            // has not yet saved.
            MicrostripKitId = MTCalibrator.MicrostripKitId;

            Connector.getCorrectConnectorType();

            base.updateThisForm();

            // Runs after the base refresh, so the kit drop-down is rebuilt from the fully
            // configured Connector.
            updateMicrostripInfo();
        }
        protected override void updateTestPort1ConnectorLabel()
        {
            // Microstrip ports show only a plain port name. These four overrides need
            // TestPortCheckBox to be assigned on each port object in ResponseCollObj, or they fail
            // on a null reference.
            ResponseCollObj[MTEnum.PortNumberEnum.PORT_1].TestPortCheckBox.Text = "Test Port 1";
        }
        protected override void updateTestPort2ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.PORT_2].TestPortCheckBox.Text = "Test Port 2";
        }
        protected override void updateTestPort3ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.PORT_3].TestPortCheckBox.Text = "Test Port 3";
        }
        protected override void updateTestPort4ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.PORT_4].TestPortCheckBox.Text = "Test Port 4";
        }
        void updateMicrostripInfo()
        {
            // The drop-down is emptied and refilled from Connector, then Text is set to the
            // encoded name of MicrostripKitId. On a DropDownList combo, setting Text selects the
            // matching item, which raises microstripKitSel_SelectedIndexChanged and decodes the id
            // back.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }
        // called when valid CalType choosen.
        protected override void updateConnectorInfo()
        {
            //  Retrieve the list of known connector per Line_type and CalMethod of a configuration
            //  Udpate the drop-down container of the connector.
            Connector.getCorrectConnectorType();

            // Every port's standard drop-down gets the same ConnectorType list. Its shown text
            // comes from EncodeMicrostripConnector for that port object and the current CalMethod.
            foreach (IResponseObj p in ResponseCollObj)
            {
                p.StandardSel.Items.Clear();
                p.StandardSel.Items.AddRange(Connector.ConnectorType);
                p.StandardSel.Text = Connector.EncodeMicrostripConnector(p, CalMethod);
            }
        }

        protected override void updateMTVariables()
        {
            try
            {
                // The kit id is stored before base.updateMTVariables runs. An exception from
                // either call is logged and swallowed, so any later base steps are not applied.
                MTCalibrator.MicrostripKitId = MicrostripKitId;

                base.updateMTVariables();

            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating ResponseMicrostrip params: " + e.Message);
            }
        }

        #endregion

        #region Events


        private void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps port 1's selected index to an id of the family the cal method uses. Both
            // open-short variants share SOLX ids, SSL_THRU uses SSLT and SSST_THRU uses SSST. Any
            // other method leaves every id unchanged.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OPEN_SHORT_LOAD_THRU:
                case MTEnum.CalMethod.OPEN_SHORT_THRU:
                    SOLXId = Connector.DecodeMicrostripSOLX(standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSL_THRU:
                    SSLTId = Connector.DecodeMicrostripSSL(standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST_THRU:
                    SSSTId = Connector.DecodeMicrostripSSS(standardSel.SelectedIndex);
                    break;
            }
        }

        private void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as for port 1, written to the port 2 ids.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OPEN_SHORT_LOAD_THRU:
                case MTEnum.CalMethod.OPEN_SHORT_THRU:
                    SOLX2Id = Connector.DecodeMicrostripSOLX(standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSL_THRU:
                    SSLT2Id = Connector.DecodeMicrostripSSL(standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST_THRU:
                    SSST2Id = Connector.DecodeMicrostripSSS(standardSel2.SelectedIndex);
                    break;
            }
        }

        private void standardSel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as for port 1, written to the port 3 ids.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OPEN_SHORT_LOAD_THRU:
                case MTEnum.CalMethod.OPEN_SHORT_THRU:
                    SOLX3Id = Connector.DecodeMicrostripSOLX(standardSel3.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSL_THRU:
                    SSLT3Id = Connector.DecodeMicrostripSSL(standardSel3.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST_THRU:
                    SSST3Id = Connector.DecodeMicrostripSSS(standardSel3.SelectedIndex);
                    break;
            }
        }

        private void standardSel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as for port 1, written to the port 4 ids.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.OPEN_SHORT_LOAD_THRU:
                case MTEnum.CalMethod.OPEN_SHORT_THRU:
                    SOLX4Id = Connector.DecodeMicrostripSOLX(standardSel4.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSL_THRU:
                    SSLT4Id = Connector.DecodeMicrostripSSL(standardSel4.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST_THRU:
                    SSST4Id = Connector.DecodeMicrostripSSS(standardSel4.SelectedIndex);
                    break;
            }
        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change re-decodes the kit id at once, including the change caused
            // when updateMicrostripInfo sets Text.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Positions below userDefineStartIndexMicrostripKit open the microstrip info dialog;
            // positions from that index on open the user-defined dialog. In both cases the current
            // kit id is handed to the chosen dialog before the switch.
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

            // Relies on subDialogName being set just above, because that name decides which dialog
            // is shown.
            changeDialog_Click(sender, e);

        }

        #endregion


        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing and when it exists;
            // base.Dispose runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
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
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(216, 487);
            this.cancelButton.TabIndex = 7;
            // 
            // standardSel
            // 
            this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(131, 487);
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
            // port3GroupBox
            // 
            this.port3GroupBox.Location = new System.Drawing.Point(34, 273);
            // 
            // standardSel3
            // 
            this.standardSel3.SelectedIndexChanged += new System.EventHandler(this.standardSel3_SelectedIndexChanged);
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point(34, 369);
            // 
            // standardSel4
            // 
            this.standardSel4.SelectedIndexChanged += new System.EventHandler(this.standardSel4_SelectedIndexChanged);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(32, 472);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(451, 523);
            this.scrollablePanel.Controls.SetChildIndex(this.generalNote, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port4GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port3GroupBox, 0);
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
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 523);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(37, 57);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 27;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(289, 54);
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
            this.microstripKitSel.Location = new System.Drawing.Point(178, 54);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(110, 21);
            this.microstripKitSel.TabIndex = 2;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // ResponseMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 548);
            this.Name = "ResponseMicrostripDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
