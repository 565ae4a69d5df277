/*
 * Microstrip version of the two- and four-port calibration setup dialog, built on the coaxial
 * dialog. It adds a microstrip kit selector and an info button, hides the two load type group
 * boxes, and maps each port's standard selection to a microstrip standard id for the active
 * calibration method. Edits made in the user-define sub-dialogs raise ValueChangedEvent, and this
 * dialog answers by rebuilding its connector and kit lists. The kit choice is held in a local
 * field: it is loaded from MTCalibrator in updateThisForm, changed by the combo box and written
 * back only when Apply is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs {
	/// <summary>
	/// This class contains the base front panel of microstrip calibration
	/// </summary>
	public class TwoPortWFourPortMicrostripDlg : TwoPortWFourPortCoaxialDlg {
	#region - Local Data Declarations -

		/// <summary>
		/// Working copy of the chosen kit. It starts at the 10 mil kit, is replaced from
		/// MTCalibrator in updateThisForm, and reaches MTCalibrator again only through
		/// applyButton_Click, so leaving without Apply discards the choice.
		/// </summary>
		private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.MICROSTRIP_10MILKIT;

		#endregion

		private System.Windows.Forms.ComboBox microstripKitSel;
		private System.Windows.Forms.Button microstripInfoButton;
		private System.Windows.Forms.Label microstripKitLabel;

		// used to dispose unused handles
		private System.ComponentModel.IContainer components = null;

		#region - Constructors -

		public TwoPortWFourPortMicrostripDlg() {
			InitializeComponent();
		}
		#endregion

		#region - Local Methods -

        /// <summary>
        /// Base subscriptions run first, and both load type boxes are hidden on every call, whether
        /// subscribing or not. The same handler is added to or removed from three user-define
        /// dialogs in DialogCollections. Calls must be paired, because subscribing twice makes the
        /// handler run twice for each change. A direct cast throws if an entry holds a different
        /// dialog type.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            
            base.SubscribeEvents(subscribe);
            calALoadTypeGrpBox.Visible = false;
            calBLoadTypeGrpBox.Visible = false;

            if (subscribe)
            {
                // UserDefine---------------------------------------------
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent
                    += new ValueChangedEventHandler(TwoPortWFourPortMicrostripDlg_ValueChangedEvent);

                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent
                    += new ValueChangedEventHandler(TwoPortWFourPortMicrostripDlg_ValueChangedEvent);

                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent
                    += new ValueChangedEventHandler(TwoPortWFourPortMicrostripDlg_ValueChangedEvent);
            }
            else
            {
                 //UserDefine------------------------------------------------------------------------
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent
                    -= new ValueChangedEventHandler(TwoPortWFourPortMicrostripDlg_ValueChangedEvent);

                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent
                    -= new ValueChangedEventHandler(TwoPortWFourPortMicrostripDlg_ValueChangedEvent);

                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent
                    -= new ValueChangedEventHandler(TwoPortWFourPortMicrostripDlg_ValueChangedEvent);
            }

        }
        /// <summary>
        /// A changed user-defined standard or kit can rename list entries, so both the port
        /// standard lists and the kit list are rebuilt.
        /// </summary>
        void TwoPortWFourPortMicrostripDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
            updateMicrostripInfo();
        }
        /// <summary>
        /// The list is refilled from Connector and the item is then picked by the text encoded from
        /// MicrostripKitId, so the shown kit follows the field and not the old index. Setting Text
        /// on this DropDownList selects the matching item, which can raise
        /// microstripKitSel_SelectedIndexChanged and decode the index back into the field.
        /// </summary>
        private void updateMicrostripInfo()
        {
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());

            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }
        protected override void updateThisForm()
        {
            // The stored kit is read before the base update and before updateMicrostripInfo, so
            // the combo box shows the saved kit and not a choice left unapplied.
            MicrostripKitId = MTCalibrator.MicrostripKitId;
            base.updateThisForm();
            updateMicrostripInfo();
        }
        protected override void updateConnectorInfo()
        {
            // The return value is not used, and the call runs before any port list is filled from
            // Connector.ConnectorType.
            Connector.getCorrectConnectorType();
            // Every port object gets the same type list. Its current entry is encoded from that
            // port and CalMethod, and its group box label is then refreshed.
            foreach (IOnePortCalObj c in CollObj)
            {
                c.StandardSel.Items.Clear();
                c.StandardSel.Items.AddRange(Connector.ConnectorType);

                c.StandardSel.Text = Connector.EncodeMicrostripConnector(c, CalMethod);
                updateTestPortConnectorLabel(c);
            }
        }
        /// <summary>
        /// Turns port 1's selected index into a standard id for the active method, and CM_SOL and
        /// CM_SOLT share the SOLX ids. For any other method no id changes, but ConnectorSex is
        /// still copied from Connector and the label still updates.
        /// </summary>
        protected override void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.CM_SOL:
                case MTEnum.CalMethod.CM_SOLT:
                    {
                        SOLXId = Connector.DecodeMicrostripSOLX(standardSel.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSLT:
                    {
                        SSLTId = Connector.DecodeMicrostripSSL(standardSel.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSST:
                    {
                        SSSTId = Connector.DecodeMicrostripSSS(standardSel.SelectedIndex);
                        break;
                    }
            }
            ConnectorSex = Connector.ConnectorSex;
            updateTestPort1ConnectorLabel();
        }
        /// <summary>
        /// Same mapping as for port 1, stored in the fields with the 2 suffix and shown on the port
        /// 2 label.
        /// </summary>
        protected override void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.CM_SOL:
                case MTEnum.CalMethod.CM_SOLT:
                    {
                        SOLX2Id = Connector.DecodeMicrostripSOLX(standardSel2.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSLT:
                    {
                        SSLT2Id = Connector.DecodeMicrostripSSL(standardSel2.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSST:
                    {
                        SSST2Id = Connector.DecodeMicrostripSSS(standardSel2.SelectedIndex);
                        break;
                    }
            }
            Connector2Sex = Connector.ConnectorSex;
            updateTestPort2ConnectorLabel();
        }
        /// <summary>
        /// Same mapping as for port 1, stored in the fields with the 3 suffix and shown on the port
        /// 3 label.
        /// </summary>
        protected override void standardSel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.CM_SOL:
                case MTEnum.CalMethod.CM_SOLT:
                    {
                        SOLX3Id = Connector.DecodeMicrostripSOLX(standardSel3.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSLT:
                    {
                        SSLT3Id = Connector.DecodeMicrostripSSL(standardSel3.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSST:
                    {
                        SSST3Id = Connector.DecodeMicrostripSSS(standardSel3.SelectedIndex);
                        break;
                    }
            }
            Connector3Sex = Connector.ConnectorSex;
            updateTestPort3ConnectorLabel();
        }
        /// <summary>
        /// Same mapping as for port 1, stored in the fields with the 4 suffix and shown on the port
        /// 4 label.
        /// </summary>
        protected override void standardSel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.CM_SOL:
                case MTEnum.CalMethod.CM_SOLT:
                    {
                        SOLX4Id = Connector.DecodeMicrostripSOLX(standardSel4.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSLT:
                    {
                        SSLT4Id = Connector.DecodeMicrostripSSL(standardSel4.SelectedIndex);
                        break;
                    }
                case MTEnum.CalMethod.CM_SSST:
                    {
                        SSST4Id = Connector.DecodeMicrostripSSS(standardSel4.SelectedIndex);
                        break;
                    }
            }
            Connector4Sex = Connector.ConnectorSex;
            updateTestPort4ConnectorLabel();
        }
    
        protected override void updateTestPortConnectorLabel(IOnePortCalObj r)
        {

            // Only the port's own label goes on its group box, and no connector details are added
            // for microstrip.
            r.TestPortGroupBox.Text = r.Label;
 	    }

        /// <summary>
        /// Definition of event method
        /// </summary>
        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is turned into a kit id by Connector. It stays local until Apply.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        // Define subDialog
        private void microstripInfoButton_Click(object sender, System.EventArgs e)
        {
            // Indices below Connector.userDefineStartIndexMicrostripKit open the kit info dialog,
            // and all others open the user-define microstrip editor. Either dialog is given the
            // current kit id first.
            if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
            {
                subDialogName = @"McrstrpInfoDialog";
                ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId =
                    MicrostripKitId;
            }
            else
            {
                subDialogName = @"UserDefineMcrstrpDialog";
                ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId =
                    MicrostripKitId;
            }
            // subDialogName and the target dialog's kit id are both set before this call runs.
            changeDialog_Click(sender, e);
        }

        // apply and ok button
        private void applyButton_Click(object sender, System.EventArgs e)
        {
            // Only the kit id is committed here.
            MTCalibrator.MicrostripKitId = MicrostripKitId;
        }
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only on explicit disposal, while base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if (components != null ) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.testPortGroupBox.SuspendLayout();
            this.calALoadTypeGrpBox.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            this.calBThruRecipInfoGrpBox.SuspendLayout();
            this.calBLoadTypeGrpBox.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(486, 594);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.Location = new System.Drawing.Point(32, 21);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(381, 594);
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Location = new System.Drawing.Point(35, 48);
            this.calAGrpBox.Size = new System.Drawing.Size(421, 292);
            // 
            // testPortGroupBox
            // 
            this.testPortGroupBox.Location = new System.Drawing.Point(35, 346);
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Location = new System.Drawing.Point(476, 50);
            this.calBGrpBox.Size = new System.Drawing.Size(421, 290);
            // 
            // calALoadTypeGrpBox
            // 
            this.calALoadTypeGrpBox.Location = new System.Drawing.Point(14, 273);
            this.calALoadTypeGrpBox.Size = new System.Drawing.Size(10, 10);
            this.calALoadTypeGrpBox.Text = "";
            this.calALoadTypeGrpBox.Visible = false;
            // 
            // calAThruRecipInfoGrpBox
            // 
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(15, 140);
            // 
            // calBThruRecipInfoGrpBox
            // 
            this.calBThruRecipInfoGrpBox.Location = new System.Drawing.Point(13, 127);
            this.calBThruRecipInfoGrpBox.Size = new System.Drawing.Size(386, 122);
            // 
            // calBLoadTypeGrpBox
            // 
            this.calBLoadTypeGrpBox.Location = new System.Drawing.Point(13, 255);
            this.calBLoadTypeGrpBox.Size = new System.Drawing.Size(11, 10);
            this.calBLoadTypeGrpBox.Text = "";
            this.calBLoadTypeGrpBox.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(920, 638);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calBGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calAGrpBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(920, 638);
            this.toolStripContainer.Size = new System.Drawing.Size(920, 638);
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
            this.microstripKitSel.Location = new System.Drawing.Point(549, 21);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(119, 21);
            this.microstripKitSel.TabIndex = 7;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(686, 21);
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
            this.microstripKitLabel.Location = new System.Drawing.Point(476, 24);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 6;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // TwoPortWFourPortMicrostripDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 638);
            this.Name = "TwoPortWFourPortMicrostripDlg";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout(false);
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout(false);
            this.port4GroupBox.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.testPortGroupBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.ResumeLayout(false);
            this.calALoadTypeGrpBox.PerformLayout();
            this.calAThruRecipInfoGrpBox.ResumeLayout(false);
            this.calAThruRecipInfoGrpBox.PerformLayout();
            this.calBThruRecipInfoGrpBox.ResumeLayout(false);
            this.calBThruRecipInfoGrpBox.PerformLayout();
            this.calBLoadTypeGrpBox.ResumeLayout(false);
            this.calBLoadTypeGrpBox.PerformLayout();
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
