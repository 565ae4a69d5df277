/*
 * A Windows Forms dialog that extends the coax response calibration setup so the user picks a
 * waveguide kit. It keeps one kit id per method family, with SOLR and SOLT sharing the SOLX id.
 * Each id is loaded from the calibrator in updateThisForm, shown in the kit combo by
 * updateConnectorInfo through the connector list's encode methods, changed by combo selection
 * through its decode methods, and written back in updateMTVariables. The info buttons pick a port,
 * and getCorrectDialog then sets subDialogName and passes the current kit id into the matching
 * sub-dialog before control goes to changeDialog_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ResponseWaveguideDlg : ResponseCoaxDlg
    {
        /// <summary>
        /// Points at the same object as the base class's m_Connector. The constructor assigns it
        /// after InitializeComponent, and every kit encode and decode goes through it.
        /// </summary>
        private ConnectorList Connector;

        /// <summary>
        /// Only the id for the current CalMethod is read or written at any time; the other ids keep
        /// whatever they last held.
        /// </summary>
        private CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId;
        private CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId;
        private CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId;

        public ResponseWaveguideDlg()
            : base()
        {
            InitializeComponent();

            // assign the local objct
            Connector = m_Connector;
        }


        /// <summary>
        /// Subscribing refreshes the form first and then hooks both user-defined waveguide
        /// sub-dialogs. Unsubscribing only unhooks them. DialogCollections must hold both keys with
        /// those exact types, or the cast yields null and the += or -= throws.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateThisForm();
                (DialogCollections["UserDefineWvgdOpenDialog"] as UserDefineWaveguideOpenDlg).ValueChangedEvent += ResponseWaveguideDlg_ValueChangedEvent;
                (DialogCollections["UserDefineWvgdShortDialog"] as UserDefineWaveguideShortDlg).ValueChangedEvent += ResponseWaveguideDlg_ValueChangedEvent;
                
            }
            else
            {
                (DialogCollections["UserDefineWvgdOpenDialog"] as UserDefineWaveguideOpenDlg).ValueChangedEvent -= ResponseWaveguideDlg_ValueChangedEvent;
                (DialogCollections["UserDefineWvgdShortDialog"] as UserDefineWaveguideShortDlg).ValueChangedEvent -= ResponseWaveguideDlg_ValueChangedEvent;
            }
        }

        /// <summary>
        /// Sender and arguments are ignored. Any edit in either user-defined sub-dialog rebuilds
        /// the kit list, so changed user kit names appear in the combo.
        /// </summary>
        private void ResponseWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }


        /// <summary>
        /// The connector is given the calibrator, line type and method before anything else, so
        /// later encode and decode calls use the current setup. For a method outside the four
        /// cases, no kit id is reloaded. The base update runs last.
        /// </summary>
        protected override void updateThisForm()
        {
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }

            base.updateThisForm();

        }

        /// <summary>
        /// Waveguide ports are labelled only by port number, with no connector name in the text.
        /// </summary>
        protected override void updateTestPort1ConnectorLabel() 
        {
           ResponseCollObj[MTEnum.PortNumberEnum.TestPort1].TestPortCheckBox.Text = "Test Port 1";           
        }

        protected override void updateTestPort2ConnectorLabel() 
        {
            ResponseCollObj[MTEnum.PortNumberEnum.TestPort2].TestPortCheckBox.Text = "Test Port 2";
        }

        protected override void updateTestPort3ConnectorLabel() 
        {
            ResponseCollObj[MTEnum.PortNumberEnum.TestPort3].TestPortCheckBox.Text = "Test Port 3";
        }

        protected override void updateTestPort4ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.TestPort4].TestPortCheckBox.Text = "Test Port 4";
        }

        /// <summary>
        /// getCorrectConnectorType refreshes Connector.ConnectorType. Clearing and re-adding the
        /// items replaces the list from InitializeComponent. On this DropDownList combo, setting
        /// Text to the encoded name selects the item whose text matches, and that selection can
        /// raise waveguideKitSel_SelectedIndexChanged.
        /// </summary>
        protected override void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();

            waveguideKitSel.Items.Clear();
            waveguideKitSel.Items.AddRange(Connector.ConnectorType);

            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case MTEnum.CalMethod.SSLT:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;
                case MTEnum.CalMethod.SSST:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                    break;
            }
        }


        /// <summary>
        /// The kit id for the current method is stored on the calibrator before the base class
        /// writes its own values. Any exception is logged and not rethrown, so the caller continues
        /// even if only part of the values were written.
        /// </summary>
        protected override void updateMTVariables()
        {
            try
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SOLR:
                    case MTEnum.CalMethod.SOLT:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSLT:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                        MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                        break;
                }

                base.updateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating ResponseWaveguide params: " + ex.Message);
            }
        }


        /// <summary>
        /// Maps the combo position back to a kit id for the current method through the connector's
        /// decode methods. For other methods the selection changes no field.
        /// </summary>
        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideKitSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideKitSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideKitSel.SelectedIndex);
                    break;
            }
        }

        /// <summary>
        /// A sender whose name matches none of the four buttons falls back to TestPort1. That
        /// port's ResponseType decides which sub-dialog getCorrectDialog prepares.
        /// </summary>
        protected override void standardInfoButtonGeneric_Click(object sender, EventArgs e)
        {
            MTEnum.PortNumberEnum PortNumber = MTEnum.PortNumberEnum.TestPort1;
            
            switch (((Button)sender).Name)
            {
                    case "standardInfoButton":
                    PortNumber = MTEnum.PortNumberEnum.TestPort1;
                    break;
                    case "standardInfoButton2":
                    PortNumber = MTEnum.PortNumberEnum.TestPort2;
                    break;
                    case "standardInfoButton3":
                    PortNumber = MTEnum.PortNumberEnum.TestPort3;
                    break;
                    case "standardInfoButton4":
                    PortNumber = MTEnum.PortNumberEnum.TestPort4;
                    break;
            }

            getCorrectDialog(ResponseCollObj[PortNumber].ResponseType);

            changeDialog_Click(sender, e);                       
        }

       
        /// <summary>
        /// Chooses the sub-dialog from the kit position. Positions below
        /// Connector.UserDefineStartIndex() are installed kits, and the rest are user-defined.
        /// </summary>
        private void getCorrectDialog(MTEnum.ResponseCalType Type)
        {
            BaseCalKitDialogControl Dialog = new BaseCalKitDialogControl();
            Dialog.LineType = LineType;
            Dialog.CalMethod = CalMethod;
            
           
            // For an installed kit, only SSLT and SSST have a case here. Under SOLR or SOLT no
            // case matches, so subDialogName keeps its previous value.
            if (   waveguideKitSel.SelectedIndex < Connector.UserDefineStartIndex() )
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SSLT: 
                        subDialogName = "WvgdInfoSSLDialog";
                        (DialogCollections[subDialogName] as WaveguideInfoSSLDlg).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                         subDialogName = "WvgdInfoSSSDialog";
                        (DialogCollections[subDialogName] as WaveguideInfoSSSDlg).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
            }
            else
            {                    
                // For a user-defined kit, an Open response always receives the SOLX id whatever
                // the method. Short, both offset kinds and MultiSlot share one short dialog, which
                // receives the response type and the id for the current method.
                switch (Type)
                {
                    case MTEnum.ResponseCalType.Open:
                        subDialogName = "UserDefineWvgdOpenDialog";
                        (DialogCollections[subDialogName] as UserDefineWaveguideOpenDlg).SOLXWaveguideId = SOLXWaveguideId;
                        break;
                    case MTEnum.ResponseCalType.Short:
                    case MTEnum.ResponseCalType.OffsetPara1:
                    case MTEnum.ResponseCalType.OffsetPara2:
                    case MTEnum.ResponseCalType.MultiSlot:
                        subDialogName = "UserDefineWvgdShortDialog";
                        (DialogCollections[subDialogName] as UserDefineWaveguideShortDlg).ResponseType = Type;
                        switch (CalMethod)
                        {
                            // SOLR and SOLT share the SOLX kit id.
                            case MTEnum.CalMethod.SOLR:
                            case MTEnum.CalMethod.SOLT:
                                (DialogCollections[subDialogName] as UserDefineWaveguideShortDlg).SOLXWaveguideId = SOLXWaveguideId;
                                break;
                            case MTEnum.CalMethod.SSLT:
                                (DialogCollections[subDialogName] as UserDefineWaveguideShortDlg).SSLTWaveguideId = SSLTWaveguideId;
                                break;
                            case MTEnum.CalMethod.SSST:
                                (DialogCollections[subDialogName] as UserDefineWaveguideShortDlg).SSSTWaveguideId = SSSTWaveguideId;
                                break;
                        }
                        break;
                                      
                }
            }
            
        }

        /// <summary>
        /// Releases the designer's component container if it was created, then lets the base class
        /// dispose its own resources.
        /// </summary>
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
        /// Designer layout for the kit label and combo. The base standard selectors are shrunk and
        /// hidden, and the info buttons are relabelled. The combo's fixed item list is replaced at
        /// run time by updateConnectorInfo. Of the four info buttons, only standardInfoButton gets
        /// its Click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.waveguideKitSel = new System.Windows.Forms.ComboBox();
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
            this.cancelButton.Location = new System.Drawing.Point(228, 504);
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(141, 39);
            this.standardInfoButton.Size = new System.Drawing.Size(105, 23);
            this.standardInfoButton.Text = "Waveguide Info";
            this.standardInfoButton.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.Visible = false;
            // 
            // standardSel
            // 
            this.standardSel.Location = new System.Drawing.Point(125, 38);
            this.standardSel.Size = new System.Drawing.Size(10, 21);
            this.standardSel.Visible = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(123, 504);
            // 
            // standardSel2
            // 
            this.standardSel2.Location = new System.Drawing.Point(111, 43);
            this.standardSel2.Size = new System.Drawing.Size(10, 21);
            this.standardSel2.Visible = false;
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.Visible = false;
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new System.Drawing.Point(141, 41);
            this.standardInfoButton2.Size = new System.Drawing.Size(105, 23);
            this.standardInfoButton2.Text = "Waveguide Info";
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point(34, 183);
            this.port2GroupBox1.Size = new System.Drawing.Size(367, 90);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(34, 87);
            this.port1GroupBox.Size = new System.Drawing.Size(367, 90);
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Location = new System.Drawing.Point(34, 289);
            this.port3GroupBox.Size = new System.Drawing.Size(367, 90);
            // 
            // standardSel3
            // 
            this.standardSel3.Location = new System.Drawing.Point(111, 43);
            this.standardSel3.Size = new System.Drawing.Size(10, 21);
            this.standardSel3.Visible = false;
            // 
            // selectStandardLabel3
            // 
            this.selectStandardLabel3.Visible = false;
            // 
            // standardInfoButton3
            // 
            this.standardInfoButton3.Location = new System.Drawing.Point(141, 37);
            this.standardInfoButton3.Size = new System.Drawing.Size(105, 23);
            this.standardInfoButton3.Text = "Waveguide Info";
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point(34, 390);
            this.port4GroupBox.Size = new System.Drawing.Size(367, 90);
            // 
            // standardSel4
            // 
            this.standardSel4.Location = new System.Drawing.Point(125, 41);
            this.standardSel4.Size = new System.Drawing.Size(10, 21);
            this.standardSel4.Visible = false;
            // 
            // selectStandardLabel4
            // 
            this.selectStandardLabel4.Visible = false;
            // 
            // standardInfoButton4
            // 
            this.standardInfoButton4.Location = new System.Drawing.Point(141, 38);
            this.standardInfoButton4.Size = new System.Drawing.Size(105, 23);
            this.standardInfoButton4.Text = "Waveguide Info";
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(32, 486);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.waveguideKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(441, 539);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.generalNote, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port4GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port3GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitLabel, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(441, 539);
            this.toolStripContainer.Size = new System.Drawing.Size(441, 539);
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(32, 57);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(77, 13);
            this.waveguideKitLabel.TabIndex = 31;
            this.waveguideKitLabel.Text = "Waveguide Kit";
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
            this.waveguideKitSel.Location = new System.Drawing.Point(178, 50);
            this.waveguideKitSel.Name = "waveguideKitSel";
            this.waveguideKitSel.Size = new System.Drawing.Size(110, 21);
            this.waveguideKitSel.TabIndex = 30;
            this.waveguideKitSel.SelectedIndexChanged += new System.EventHandler(this.waveguideKitSel_SelectedIndexChanged);
            // 
            // ResponseWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(441, 539);
            this.Name = "ResponseWaveguideDlg";
            this.Text = "Reflection Freq. Response Cal Setup(SOLT\\R,Waveguide)";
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

        #region internal variables
        // This is for the waveguide parameters
        private System.Windows.Forms.Label waveguideKitLabel;

        // This is for the Waveguide Kit combobox
        private System.Windows.Forms.ComboBox waveguideKitSel;
        #endregion

        #region private objects
        /// <summary>
        /// Designer component container. It is disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

    }
}
