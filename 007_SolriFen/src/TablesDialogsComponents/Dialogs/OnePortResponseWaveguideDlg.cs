/*
 * Extends the coaxial one-port response dialog with a waveguide kit selector. The designer layout
 * hides the base dialog's standard selector and test port group. A separate kit id is kept per
 * method family: the SOLX id serves SOLT and SSST, and the SSLT and SSST ids serve SSLT and SSSTT.
 * updateThisForm loads the active family's id from the matching MTCalibrator parameter block, the
 * kit combo box changes it, and updateMTVariables writes it back. The info button picks a
 * predefined-kit info dialog or a user-defined open or short editor from the selected index and
 * ResponseType. While this dialog is subscribed, the editors' ValueChangedEvent rebuilds the kit
 * list.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class OnePortResponseWaveguideDlg : SolriFen.TablesDialogsComponents.Dialogs.OnePortResponseCoaxDlg
    {
        private ConnectorList Connector;    // this is the local handle for the Connector (not the one in MTCalibrtor).


        // waveguide specific
        private CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId;
        /// <summary>
        /// Together with SOLXWaveguideId, these ids are read, shown, decoded and stored only for
        /// the CalMethod that is active at the time. The ids of other families keep their earlier
        /// values.
        /// </summary>
        private CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId;
        private CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label waveguideKitLabel;
        private System.Windows.Forms.Button waveguideInfoButton;
        private System.Windows.Forms.ComboBox waveguideKitSel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OnePortResponseWaveguideDlg()
        {
            //
            // The InitializeComponent() call is required for Windows Form designer support.
            //
            InitializeComponent();
            // Connector is taken from the base's m_Connector after the controls exist. Every
            // waveguide Encode and Decode call goes through it.
            Connector = m_Connector;
        }

        /// <summary>
        /// Subscribing first refreshes the form and then attaches one handler to both the open and
        /// the short user-define dialogs. Unsubscribing removes both handlers, which works because
        /// delegates with the same target and method compare equal, and does not refresh.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                this.updateThisForm();
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideOpenDlg)
                    (DialogCollections["UserDefineWvgdOpenDialog"])).ValueChangedEvent +=
                    new ValueChangedEventHandler(OnePortResponseWaveguideDlg_ValueChangedEvent);
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideShortDlg)
                    (DialogCollections["UserDefineWvgdShortDialog"])).ValueChangedEvent +=
                    new ValueChangedEventHandler(OnePortResponseWaveguideDlg_ValueChangedEvent);

            }
            else
            {

                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideOpenDlg)
                    (DialogCollections["UserDefineWvgdOpenDialog"])).ValueChangedEvent -=
                    new ValueChangedEventHandler(OnePortResponseWaveguideDlg_ValueChangedEvent);
                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideShortDlg)
                    (DialogCollections["UserDefineWvgdShortDialog"])).ValueChangedEvent -=
                    new ValueChangedEventHandler(OnePortResponseWaveguideDlg_ValueChangedEvent);

            }

        }


        private void OnePortResponseWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // Rebuilds the kit list and reselects the stored id, so that edits in either
            // user-defined dialog appear.
            this.updateConnectorInfo();
        }



        protected override void updateThisForm()
        {
            // Connector is set up before the kit id is loaded. CalMethod decides which single id
            // is read.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;


            // Only the parameter block of the active family is read. A CalMethod outside these
            // cases loads no id.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSST:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSSTT:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }


            // The id is loaded before base.updateThisForm, so any override reached from it encodes
            // the current value.
            base.updateThisForm();
           
        }




        /// <summary>
        /// Unlike the microstrip version, this neither changes the hidden standard selector nor the
        /// test port label. After the response type of the selected port is read, the kit list is
        /// rebuilt.
        /// </summary>
        protected override void updatePortInfo()
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSST:
                    ResponseType = SOLXport[PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.SSLT:
                    ResponseType = SSLTport[PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.SSSTT:
                    ResponseType = SSSTport[PortSelection].ResponseType;
                    break;

            }
            this.EncodeCalCompSel(ResponseType);
            updateConnectorInfo();
        }

        protected override void updateConnectorInfo()
        {
            // The ConnectorType list that the microstrip dialog puts into standardSel fills the
            // kit selector here. The stored id of the active family then picks the shown entry.
            Connector.getCorrectConnectorType();
            this.waveguideKitSel.Items.Clear();
            this.waveguideKitSel.Items.AddRange(Connector.ConnectorType);


            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSST:
                    // Setting Text on the drop-down list selects the matching item, which can
                    // raise waveguideKitSel_SelectedIndexChanged and decode the id again.
                    this.waveguideKitSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case MTEnum.CalMethod.SSLT:
                    this.waveguideKitSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;
                case MTEnum.CalMethod.SSSTT:
                    this.waveguideKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                    break;
            }

        }

        protected override void updateMTVariables()
        {
            try
            {
                // Writes back only the id of the active family, before the base writes the shared
                // settings. Any exception is logged and not rethrown.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SOLT:
                    case MTEnum.CalMethod.SSST:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSLT:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSSTT:
                        MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                        break;

                }
                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortResponseMicrostrip params: " + ex.Message);
            }
        }



        private void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            // now check to see if the we have to display the predefined or user defined kit
            BaseCalKitDialogControl cal = new BaseCalKitDialogControl();
            cal.LineType = this.LineType;
            cal.CalMethod = this.CalMethod;

            // Indexes below UserDefineStartIndex() are treated as predefined kits. For example,
            // with the designer's list, "Installed" sits at 0 and "User Defined 1" at 1. The list
            // is replaced from Connector, though, so the real start index comes from Connector.
            if (waveguideKitSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SSLT:
                        subDialogName = "WvgdInfoSSLDialog";
                        ((SolriFen.TablesDialogsComponents.Dialogs.WaveguideInfoSSLDlg)
                            (DialogCollections[subDialogName])).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSSTT:
                        subDialogName = "WvgdInfoSSSDialog";
                        ((SolriFen.TablesDialogsComponents.Dialogs.WaveguideInfoSSSDlg)
                            (DialogCollections[subDialogName])).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
            }
            else
            {
                // For user-defined kits the response type picks the editor. Open passes only the
                // SOLX id. Short, Load, Through and Reciprocal share the short editor, which gets
                // the response type and the id of the active family.
                switch (ResponseType)
                {
                    case MTEnum.ResponseCalType.Open:
                        subDialogName = "UserDefineWvgdOpenDialog";
                        ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideOpenDlg)
                            (DialogCollections[subDialogName])).SOLXWaveguideId = SOLXWaveguideId;
                        break;

                    case MTEnum.ResponseCalType.Short:
                    case MTEnum.ResponseCalType.Load:
                    case MTEnum.ResponseCalType.Through:
                    case MTEnum.ResponseCalType.Reciprocal:
                        subDialogName = "UserDefineWvgdShortDialog";
                        ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideShortDlg)
                            (DialogCollections[subDialogName])).ResponseType = ResponseType;
                        // Only the id that belongs to the current CalMethod is passed to the short
                        // editor.
                        switch (CalMethod)
                        {
                            case MTEnum.CalMethod.SOLT:
                            case MTEnum.CalMethod.SSST:
                                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideShortDlg)
                                    (DialogCollections[subDialogName])).SOLXWaveguideId = SOLXWaveguideId;
                                break;
                            case MTEnum.CalMethod.SSLT:
                                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideShortDlg)
                                    (DialogCollections[subDialogName])).SSLTWaveguideId = SSLTWaveguideId;
                                break;
                            case MTEnum.CalMethod.SSSTT:
                                ((SolriFen.TablesDialogsComponents.Dialogs.UserDefineWaveguideShortDlg)
                                    (DialogCollections[subDialogName])).SSSTWaveguideId = SSSTWaveguideId;
                                break;
                        }

                        break;
                }

            }

            // The target dialog already holds its ids when changeDialog_Click switches to
            // subDialogName.
            changeDialog_Click(sender, e);
        }

        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is decoded into the id of the active family. It stays local until
            // updateMTVariables copies it into the matching MTCalibrator parameter block.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSST:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(this.waveguideKitSel.SelectedIndex);

                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(this.waveguideKitSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSSTT:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(this.waveguideKitSel.SelectedIndex);
                    break;
            }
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
            this.label1 = new System.Windows.Forms.Label();
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.waveguideInfoButton = new System.Windows.Forms.Button();
            this.waveguideKitSel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.testPortGroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(124, 145);
            this.applyButton.TabIndex = 6;
            // 
            // selectCalCompLabel
            // 
            this.selectCalCompLabel.Location = new System.Drawing.Point(42, 63);
            // 
            // calCompSel
            // 
            this.calCompSel.Location = new System.Drawing.Point(160, 60);
            // 
            // selectPortLabel
            // 
            this.selectPortLabel.Location = new System.Drawing.Point(42, 31);
            // 
            // portSel
            // 
            this.portSel.Location = new System.Drawing.Point(107, 28);
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(12, 147);
            this.standardInfoButton.Visible = false;
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.Location = new System.Drawing.Point(9, 155);
            this.selectStandardLabel.Visible = false;
            // 
            // standardSel
            // 
            this.standardSel.Location = new System.Drawing.Point(3, 147);
            this.standardSel.Visible = false;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(309, 28);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(187, 30);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(228, 145);
            this.cancelButton.TabIndex = 7;
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(12, 147);
            this.testPortGroupBox.Size = new System.Drawing.Size(77, 38);
            this.testPortGroupBox.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.waveguideInfoButton);
            this.scrollablePanel.Controls.Add(this.waveguideKitSel);
            this.scrollablePanel.Controls.Add(this.label1);
            this.scrollablePanel.Size = new System.Drawing.Size(434, 169);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.label1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.portSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPortLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calCompSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectCalCompLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitLabel, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(434, 169);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(434, 194);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 64;
            this.label1.Text = "hide items";
            this.label1.Visible = false;
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(42, 100);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(77, 13);
            this.waveguideKitLabel.TabIndex = 0;
            this.waveguideKitLabel.Text = "Waveguide Kit";
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(253, 95);
            this.waveguideInfoButton.Name = "waveguideInfoButton";
            this.waveguideInfoButton.Size = new System.Drawing.Size(91, 23);
            this.waveguideInfoButton.TabIndex = 5;
            this.waveguideInfoButton.Text = "Wavguide Info";
            this.waveguideInfoButton.UseVisualStyleBackColor = true;
            this.waveguideInfoButton.Click += new System.EventHandler(this.waveguideInfoButton_Click);
            // 
            // waveguideKitSel
            // 
            this.waveguideKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideKitSel.FormattingEnabled = true;
            this.waveguideKitSel.Items.AddRange(new object[] {
            "Installed",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.waveguideKitSel.Location = new System.Drawing.Point(124, 97);
            this.waveguideKitSel.Name = "waveguideKitSel";
            this.waveguideKitSel.Size = new System.Drawing.Size(123, 21);
            this.waveguideKitSel.TabIndex = 4;
            this.waveguideKitSel.SelectedIndexChanged += new System.EventHandler(this.waveguideKitSel_SelectedIndexChanged);
            // 
            // OnePortResponseWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(434, 194);
            this.Name = "OnePortResponseWaveguideDlg";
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
