/*
 * Adds a microstrip kit selector to the coaxial two-port calibration dialog and hides its
 * load-type group. It also decodes the port standard selections with the microstrip variants of
 * the Connector helpers. MicrostripKitId is shared state: the kit combo writes it,
 * updateMicrostripInfo shows it, and the info button passes it to whichever sub-dialog it opens.
 * SubscribeEvents(true) fills the kit list and hooks four user-define dialogs, so any edit in them
 * refreshes both the connector and kit lists. Each subscribe call needs a matching
 * SubscribeEvents(false).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// 2 port calibration GUI interface.
    /// </summary>
    public class TwoPortWTwoPortMicrostripDlg :  SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortCoaxialDlg
    {
        // for the controls
        private System.Windows.Forms.GroupBox microstripGrpBox;
        /// <summary>
        /// The items the designer adds are replaced at runtime by the list from
        /// Connector.getMicrostripKitList.
        /// </summary>
        private System.Windows.Forms.ComboBox microstripKitSel;
        private System.Windows.Forms.Button microstripInfoButton;
        private Label microstripKitLabel;

        /// <summary>
        /// Starts as the 10 mil kit and changes only when the kit combo's selection changes.
        /// </summary>
        private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.Mil10;

        private System.ComponentModel.IContainer components = null;
        
        public TwoPortWTwoPortMicrostripDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the base logic first, then hides the load-type group on both subscribe and
        /// unsubscribe. Removing a newly built delegate still detaches the handler, because
        /// delegates compare equal by target and method. Each DialogCollections entry is cast to a
        /// fixed dialog type, so an entry of another type throws InvalidCastException.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            loadTypeGrpBox.Visible = false;
            if (subscribe)
            {
                // Fills the kit list before the handlers are hooked, so it already reflects the
                // current kit when subscribing.
                updateMicrostripInfo();

                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += 
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent +=
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
                ((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -=
                    new ValueChangedEventHandler(TwoPortWTwoPortMicrostripDlg_ValueChangedEvent);
            }
        }


        /// <summary>
        /// Refreshes the connector lists before the kit list, so both show changes made in any of
        /// the four user-define dialogs.
        /// </summary>
        private void TwoPortWTwoPortMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
            updateMicrostripInfo();
        }

        /// <summary>
        /// Rebuilds the kit list, then selects the current kit by its encoded name. On a drop-down
        /// list, setting Text to a matching item selects it. That can raise
        /// microstripKitSel_SelectedIndexChanged, which decodes the index back into
        /// MicrostripKitId.
        /// </summary>
        private void updateMicrostripInfo()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }

        /// <summary>
        /// Called for its effect on Connector before ConnectorType is read in the loop; any return
        /// value is discarded.
        /// </summary>
        protected override void updateConnectorInfo()
        {
            Connector.getCorrectConnectorType();
            // For each one-port object, refills its list, selects the entry encoded for its
            // current state and CalMethod, and then relabels its group box.
            foreach (IOnePortCalObj r in CollObj)
            {
                r.StandardSel.Items.Clear();
                r.StandardSel.Items.AddRange(Connector.ConnectorType);
                r.StandardSel.Text = Connector.EncodeMicrostripConnector(r,CalMethod);
                updateTestPortConnectorLabel(r);
            }
        }

        /// <summary>
        /// SOLT and SOLR both decode through the SOLX mapping. Any other method leaves every id
        /// unchanged but still updates the connector sex and the label.
        /// </summary>
        protected override void standardSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLXId = Connector.DecodeMicrostripSOLX(standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTId = Connector.DecodeMicrostripSSL(standardSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTId = Connector.DecodeMicrostripSSS(standardSel.SelectedIndex);                    
                    break;
            }
		    // Read after the decode call, so it reflects whatever state that call left in
		    // Connector.
		    ConnectorSex = Connector.ConnectorSex;
		    updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// The port 2 counterpart of standardSel_SelectedIndexChanged, writing the *2Id fields and
        /// Connector2Sex instead.
        /// </summary>
        protected override void standardSel2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLX2Id = Connector.DecodeMicrostripSOLX(standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLT2Id = Connector.DecodeMicrostripSSL(standardSel2.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSST2Id = Connector.DecodeMicrostripSSS(standardSel2.SelectedIndex);
                    break;
            }
		    Connector2Sex = Connector.ConnectorSex;
		    updateTestPort2ConnectorLabel();
        }

        /// <summary>
        /// Shows only the object's label, with no connector description added.
        /// </summary>
        protected override void updateTestPortConnectorLabel(SolriFen.TablesDialogsComponents.Dialogs.IOnePortCalObj r)
        {
            r.TestPortGroupBox.Text = r.Label;
        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        /// <summary>
        /// Indexes below userDefineStartIndexMicrostripKit open the built-in kit info dialog. Any
        /// other index opens the user-define editor. Either dialog receives the current
        /// MicrostripKitId.
        /// </summary>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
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
            // subDialogName must be set above before this call.
            changeDialog_Click(sender, e);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Every SetChildIndex(..., 0) call moves that control to the front, so the last one, the
        /// microstrip group box, ends up on top of the stack.
        /// </summary>
        private void InitializeComponent()
        {
            this.microstripGrpBox = new System.Windows.Forms.GroupBox();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.loadTypeGrpBox.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.microstripGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectCalTypeGrpBox
            // 
            this.selectCalTypeGrpBox.Location = new System.Drawing.Point(33, 131);
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Location = new System.Drawing.Point(33, 155);
            this.loadTypeGrpBox.Size = new System.Drawing.Size(374, 23);
            this.loadTypeGrpBox.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripGrpBox);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectCalTypeGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripGrpBox, 0);
            // 
            // microstripGrpBox
            // 
            this.microstripGrpBox.Controls.Add(this.microstripKitSel);
            this.microstripGrpBox.Controls.Add(this.microstripInfoButton);
            this.microstripGrpBox.Controls.Add(this.microstripKitLabel);
            this.microstripGrpBox.Location = new System.Drawing.Point(33, 62);
            this.microstripGrpBox.Name = "microstripGrpBox";
            this.microstripGrpBox.Size = new System.Drawing.Size(375, 52);
            this.microstripGrpBox.TabIndex = 23;
            this.microstripGrpBox.TabStop = false;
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
            this.microstripKitSel.Location = new System.Drawing.Point(122, 19);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(123, 21);
            this.microstripKitSel.TabIndex = 7;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(260, 17);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 8;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(22, 22);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 6;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // TwoPortWTwoPortMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 505);
            this.Name = "TwoPortWTwoPortMicrostripDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.microstripGrpBox.ResumeLayout(false);
            this.microstripGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
