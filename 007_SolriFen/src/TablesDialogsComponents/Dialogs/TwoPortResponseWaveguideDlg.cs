/*
 * Presents the two-port response calibration dialog for waveguide lines, built on the coax version
 * but with one shared kit combo box in place of the per-port standard selectors, which the layout
 * code hides. The chosen kit id lives in one of three fields, one per calibration family
 * (SOLT/SOLR, SSLT, SSST). updateThisForm loads the field for the current CalMethod from
 * MTCalibrator, the combo box handler decodes the user's choice back into that field, and
 * updateMTVariables writes it back before the base class saves the rest. The two info buttons pick
 * a sub-dialog through getCorrectDialog and then hand off to changeDialog_Click, while subscribed
 * events from the user-defined open and short dialogs rebuild the kit list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;



namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Waveguide two port response calibration dialog.  (Dialog to define standards that make up each response calibration)
    /// </summary>
    public class TwoPortResponseWaveguideDlg : TwoPortResponseCoaxDlg
    {

        #region variables and objects

        /// <summary>
        /// Waveguide connector
        /// </summary>
        private ConnectorList Connector;

        /// <summary>
        /// Selected Waveguide SOLX Kit Id
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId;

        /// <summary>
        /// Selected Waveguide SSLT Kit Id
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId;

        /// <summary>
        /// Selected Waveguide SSST Kit Id
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId;
        #endregion

        #region constructor

        /// <summary>
        /// Waveguide two port response calibration dialog
        /// </summary>
        public TwoPortResponseWaveguideDlg()
            : base()
        {
            // Runs after the base constructor, so the base controls already exist when their
            // positions and visibility are changed here.
            InitializeComponent();
            // Every encode, decode and kit-list call in this dialog goes through Connector, which
            // holds the base class's m_Connector.
            Connector = m_Connector;
        }
        #endregion


        #region base form methods

        /// <summary>
        /// Subscribe the event.  Also start updating the form
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions are handled first; this override only adds the two user-defined
            // waveguide dialogs on top of them.
            base.SubscribeEvents(subscribe);

            // Unsubscribing with a newly created delegate still works, because C# delegates
            // compare equal when they share the same target and method.
            if (subscribe)
            {
                // The form is refreshed each time events are subscribed, before the user-defined
                // dialog handlers are attached.
                updateThisForm();

                ((UserDefineWaveguideOpenDlg)DialogCollections["UserDefineWvgdOpenDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortResponseWaveguideDlg_ValueChangedEvent);
                ((UserDefineWaveguideShortDlg)DialogCollections["UserDefineWvgdShortDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortResponseWaveguideDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineWaveguideOpenDlg)DialogCollections["UserDefineWvgdOpenDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortResponseWaveguideDlg_ValueChangedEvent);
                ((UserDefineWaveguideShortDlg)DialogCollections["UserDefineWvgdShortDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortResponseWaveguideDlg_ValueChangedEvent);
            }

        }


        /// <summary>
        /// Shared by both the user-defined open and short dialogs.
        /// </summary>
        private void TwoPortResponseWaveguideDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            // Rebuilds the kit combo box after either user-defined dialog reports a value change.
            updateConnectorInfo();
        }

        /// <summary>
        /// Update the form with the values from MT
        /// </summary>
        protected override void updateThisForm()
        {
            //need to assign the MT Calibrator to the connector object before updating it
            Connector.MTCalibrator = MTCalibrator;
            // LineType and CalMethod are copied onto Connector together with the calibrator,
            // before any Connector lookup in this dialog.
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            
            // Only the id field for the current method is loaded; the other two keep their earlier
            // values, and a method outside these cases loads none.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }
            
            // The kit id is loaded before the base update, so any redraw it triggers through the
            // overridden methods sees the current id.
            base.updateThisForm();
        }

        /// <summary>
        /// Update the test port 1 label
        /// </summary>
        protected override void updateTestPort1ConnectorLabel()
        {
            // A fixed title; no connector name is shown for a waveguide port.
            port1GroupBox.Text = "Test Port 1";
        }

        /// <summary>
        /// Update the test port 2 label
        /// </summary>
        protected override void updateTestPort2ConnectorLabel()
        {
            // A fixed title, the same pattern as port 1.
            port2GroupBox1.Text = "Test Port 2";
        }

        /// <summary>
        /// Update the combo box with connectors
        /// </summary>
        protected override void updateConnectorInfo()
        {
            // Refreshes ConnectorType for the current line type and method before it replaces the
            // items the designer put in the combo box.
            Connector.getCorrectConnectorType();

            //Clear the combo box for connectors
            waveguideKitSel.Items.Clear();

            //redefine all connectors that are available
            waveguideKitSel.Items.AddRange(Connector.ConnectorType);

            //based on the cal method, setup the correct waveguide kit and its text
            switch (CalMethod)
            {
                // Setting Text on a DropDownList combo box selects the item whose text matches, so
                // the encoded id becomes the visible selection.
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                    break;
            }

        }

        /// <summary>
        /// Update the connector and waveguide kit variables in MT.
        /// </summary>
        protected override void updateMTVariables()
        {
            // Any exception from writing the kit id or from the base update is logged with its
            // message and swallowed, so the caller sees no error.
            try
            {
                //update the waveguide kit variable based on cal method
                switch (CalMethod)
                {
                    // Only the params object for the current method receives the kit id; the
                    // others in MTCalibrator are left alone.
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                        MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                        break;
                }

                //then use base class function to update the rest of the variables
                base.updateMTVariables();
            }
            catch (Exception exn)
            {
                WriteErrorToEventLog("Error in updating TwoPortResponseWaveguide params: " + exn.Message);
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Update the selected waveguide kit based on the cal method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodes the selected index into the id field for the current method; the same combo
            // box serves all three method families.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideKitSel.SelectedIndex);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideKitSel.SelectedIndex);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideKitSel.SelectedIndex);
                    break;
            }

        }

        /// <summary>
        /// Select the correct dialog to bring up for Waveguide dialogs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waveguideInfoButton_Click(object sender, EventArgs e)
        {
            // Port 1 passes ResponseType; changeDialog_Click then works with the subDialogName
            // chosen here.
            getCorrectDialog(ResponseType);
            changeDialog_Click(sender, e);
           
        }
        /// <summary>
        /// Port 2's info button; it differs from port 1's only in passing ResponseType2.
        /// </summary>
        private void waveguideInfoButton2_Click(object sender, EventArgs e)
        {
            getCorrectDialog(ResponseType2);
            changeDialog_Click(sender, e);

        }



        /// <summary>
        /// Chooses subDialogName and passes the current kit id, and for the short dialog also the
        /// response type, to the chosen sub-dialog before it is shown.
        /// </summary>
        private void getCorrectDialog(AC_MiddleTierPublic.MTEnum.ResponseCalType Type)
        {
            BaseCalKitDialogControl tmp = new BaseCalKitDialogControl();
            tmp.LineType = LineType;
            tmp.CalMethod = CalMethod;
            //if this is one of the installed standards
            if (waveguideKitSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                // An index below UserDefineStartIndex() is treated as an installed kit. For SOLT
                // and SOLR no case matches here, so subDialogName and the sub-dialogs are left as
                // they were.
                switch (CalMethod)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                        subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                         subDialogName = "WvgdInfoSSSDialog";
                        ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
            }
            else
            {
                // A user-defined kit picks its dialog by the port's response type; a type outside
                // these cases leaves subDialogName unchanged.
                switch (Type)
                {
                    
                    // The open dialog receives only the SOLX id, whatever the current CalMethod
                    // is.
                    case AC_MiddleTierPublic.MTEnum.ResponseCalType.OPEN:
                        subDialogName = "UserDefineWvgdOpenDialog";
                        ((UserDefineWaveguideOpenDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                        break;
                    // SHORT, MATCH, INJECTION and UNKNOWNTHRU all share the short dialog, which is
                    // also given Type.
                    case AC_MiddleTierPublic.MTEnum.ResponseCalType.SHORT:
                    case AC_MiddleTierPublic.MTEnum.ResponseCalType.MATCH:
                    case AC_MiddleTierPublic.MTEnum.ResponseCalType.INJECTION:
                    case AC_MiddleTierPublic.MTEnum.ResponseCalType.UNKNOWNTHRU:
                        subDialogName = "UserDefineWvgdShortDialog";
                        ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).ResponseType = Type;
                        //need to grab the correct id based on whether it's SOLT, SSLT, or SSST
                        switch (CalMethod)
                        {
                            // Only the id field matching the current method is copied; the short
                            // dialog's other id properties are not touched.
                            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                                ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                                break;
                            case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                                ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                                break;
                            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                                ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                                break;
                        }
                        break;

                }
            }
            
        }
        #endregion


        #region winform generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when it exists, then lets the base class
            // release its own resources.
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
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.waveguideInfoButton = new System.Windows.Forms.Button();
            this.waveguideKitSel = new System.Windows.Forms.ComboBox();
            this.hideInfo = new System.Windows.Forms.Label();
            this.waveguideInfoButton2 = new System.Windows.Forms.Button();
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
            this.cancelButton.Location = new System.Drawing.Point(198, 289);
            this.cancelButton.TabIndex = 6;
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(37, 57);
            this.standardInfoButton.Visible = false;
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.Location = new System.Drawing.Point(34, 59);
            this.selectStandardLabel.Visible = false;
            // 
            // standardSel
            // 
            this.standardSel.Location = new System.Drawing.Point(37, 59);
            this.standardSel.Visible = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(92, 289);
            this.applyButton.TabIndex = 5;
            // 
            // standardSel2
            // 
            this.standardSel2.Location = new System.Drawing.Point(28, 56);
            this.standardSel2.Visible = false;
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.Visible = false;
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new System.Drawing.Point(37, 54);
            this.standardInfoButton2.Visible = false;
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Controls.Add(this.waveguideInfoButton2);
            this.port2GroupBox1.Location = new System.Drawing.Point(34, 182);
            this.port2GroupBox1.Size = new System.Drawing.Size(289, 90);
            this.port2GroupBox1.TabIndex = 4;
            this.port2GroupBox1.Controls.SetChildIndex(this.standardInfoButton2, 0);
            this.port2GroupBox1.Controls.SetChildIndex(this.standardSel2, 0);
            this.port2GroupBox1.Controls.SetChildIndex(this.selectCalComplabel2, 0);
            this.port2GroupBox1.Controls.SetChildIndex(this.calCompSel2, 0);
            this.port2GroupBox1.Controls.SetChildIndex(this.selectStandardLabel2, 0);
            this.port2GroupBox1.Controls.SetChildIndex(this.waveguideInfoButton2, 0);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.hideInfo);
            this.port1GroupBox.Controls.Add(this.waveguideInfoButton);
            this.port1GroupBox.Location = new System.Drawing.Point(34, 86);
            this.port1GroupBox.Size = new System.Drawing.Size(289, 90);
            this.port1GroupBox.TabIndex = 3;
            this.port1GroupBox.Controls.SetChildIndex(this.waveguideInfoButton, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.selectStandardLabel, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.standardInfoButton, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.standardSel, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.hideInfo, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.selectCalCompLabel, 0);
            this.port1GroupBox.Controls.SetChildIndex(this.calCompSel, 0);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.waveguideKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(372, 307);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitLabel, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(372, 307);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(372, 332);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(31, 55);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(77, 13);
            this.waveguideKitLabel.TabIndex = 27;
            this.waveguideKitLabel.Text = "Waveguide Kit";
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(152, 54);
            this.waveguideInfoButton.Name = "waveguideInfoButton";
            this.waveguideInfoButton.Size = new System.Drawing.Size(105, 23);
            this.waveguideInfoButton.TabIndex = 2;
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
            this.waveguideKitSel.Location = new System.Drawing.Point(113, 52);
            this.waveguideKitSel.Name = "waveguideKitSel";
            this.waveguideKitSel.Size = new System.Drawing.Size(123, 21);
            this.waveguideKitSel.TabIndex = 2;
            this.waveguideKitSel.SelectedIndexChanged += new System.EventHandler(this.waveguideKitSel_SelectedIndexChanged);
            // 
            // hideInfo
            // 
            this.hideInfo.AutoSize = true;
            this.hideInfo.Location = new System.Drawing.Point(6, 43);
            this.hideInfo.Name = "hideInfo";
            this.hideInfo.Size = new System.Drawing.Size(45, 13);
            this.hideInfo.TabIndex = 30;
            this.hideInfo.Text = "hideInfo";
            this.hideInfo.Visible = false;
            // 
            // waveguideInfoButton2
            // 
            this.waveguideInfoButton2.Location = new System.Drawing.Point(152, 54);
            this.waveguideInfoButton2.Name = "waveguideInfoButton2";
            this.waveguideInfoButton2.Size = new System.Drawing.Size(105, 23);
            this.waveguideInfoButton2.TabIndex = 2;
            this.waveguideInfoButton2.Text = "Wavguide Info";
            this.waveguideInfoButton2.UseVisualStyleBackColor = true;
            this.waveguideInfoButton2.Click += new System.EventHandler(this.waveguideInfoButton2_Click);
            // 
            // TwoPortResponseWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(372, 332);
            this.Name = "TwoPortResponseWaveguideDlg";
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
        /// Label for the waveguide
        /// </summary>
        private System.Windows.Forms.Label waveguideKitLabel;

        /// <summary>
        /// Button for pulling up waveguide info
        /// </summary>
        private System.Windows.Forms.Button waveguideInfoButton;

        /// <summary>
        /// Combo box for selecting waveguide
        /// </summary>
        private System.Windows.Forms.ComboBox waveguideKitSel;
        /// <summary>
        /// An invisible label added to the port 1 group box.
        /// </summary>
        private Label hideInfo;
        /// <summary>
        /// Port 2's info button, placed in the port 2 group at the same coordinates that
        /// waveguideInfoButton uses inside the port 1 group.
        /// </summary>
        private Button waveguideInfoButton2;

        #endregion

    }
}
