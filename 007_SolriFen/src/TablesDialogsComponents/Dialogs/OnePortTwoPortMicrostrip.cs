/*
 * Adds microstrip kit selection to the inherited coaxial one-port/two-port calibration setup
 * dialog. Each port's standard list is filled and decoded through Connector's microstrip methods,
 * chosen by CalMethod, into the SOLX, SSL or SSS ids. The chosen kit stays in MicrostripKitId
 * until updateMTVariables copies it to MTCalibrator. When the user-defined microstrip sub-dialog
 * raises ValueChangedEvent, the connector lists and the kit list are both rebuilt. The info button
 * opens either the kit info dialog or the user-defined dialog, depending on the selected kit's
 * index.
 */
using System;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;
using SolriFen.Utilities;

using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Base class for One port and Two Port Dialog or Microstrip substrate
    /// </summary>
    public class OnePortTwoPortMicrostrip : OnePortTwoPortCoaxialDlg
    {
        private Label microstripKitLabel;
        private Button microstripInfoButton;
        private ComboBox microstripKitSel;
        /// <summary>
        /// Current kit, starting at the 10 mil kit. It is written by the kit combo's handler,
        /// reselected by updateMicrostripInfo, handed to the info sub-dialogs, and pushed to
        /// MTCalibrator in updateMTVariables.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.MICROSTRIPKITID_10MIL;

        /// <summary>
        /// Create a new instance of OnePortTwoPortMicrostrip
        /// </summary>
        public OnePortTwoPortMicrostrip()
            : base()
        {
            // Runs after the base constructor, because it moves and resizes base controls such as
            // scrollablePanel and the port group boxes.
            InitializeComponent();
        }

        /// <summary>
        /// this method is used to subscribe and unsubscribe all event handler.
        /// it is here for the control can be disabled when other dialog boxes are open
        /// and be enabled when all child dialogs are closed
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The cast expects the entry stored under this key to be a UserDefineMicrostripDlg.
            // Removal with a new delegate works because delegates compare equal by target and
            // method.
            if (subscribe)
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new ValueChangedEventHandler(OnePortTwoPortMicrostrip_ValueChangedEvent);

            }
            else
            {
                ((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(OnePortTwoPortMicrostrip_ValueChangedEvent);
            }

        }

        /// <summary>
        /// A user-defined kit change rebuilds the per-port connector lists and then the kit list.
        /// </summary>
        void OnePortTwoPortMicrostrip_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            updateConnectorInfo();
            updateMicrostripInfo();
        }

        #region update info function
        private void updateMicrostripInfo()
        {
            // Clearing first keeps repeated refreshes from duplicating entries and replaces the
            // designer's fixed item list. Setting Text afterwards reselects the stored kit by its
            // encoded name.
            microstripKitSel.Items.Clear();
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }


        /// <summary>
        /// update Connector type based on Tline Impedance, standard Type.
        /// when change these variables, the connector list also need to change
        /// to reflect the connector list the machine should used.
        /// 
        /// </summary>
        protected override void updateConnectorInfo()
        {
            // Called before the loop so Connector.ConnectorType is recomputed before being copied
            // into every port's list.
            Connector.getCorrectConnectorType();

            foreach (IOnePortCalObj r in CollObj)
            {
                r.StandardSel.Items.Clear();
                r.StandardSel.Items.AddRange(Connector.ConnectorType);
                // Reselects this port's standard by name, encoded from the port object and the
                // current CalMethod.
                r.StandardSel.Text = Connector.EncodeMicrostripConnector(r, CalMethod);

                updateTestPortConnectorLabel(r);
            }
        }
        #endregion

        #region event handler
        /// <summary>
        /// event handler for connector selection of port 1
        /// </summary>
        protected override void standardSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only SOLT, SOLR, SSLT and SSST change an id; any other CalMethod leaves all three
            // ids as they were.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    {
                        SOLXId = Connector.DecodeMicrostripSOLX(standardSel.SelectedIndex);
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    {
                        SSLTId = Connector.DecodeMicrostripSSL(standardSel.SelectedIndex);
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    {
                        SSSTId = Connector.DecodeMicrostripSSS(standardSel.SelectedIndex);
                        break;
                    }
            }
            // Read after the decode call, so the sex stored reflects Connector's state once the
            // selection has been processed.
            ConnectorSex = Connector.ConnectorSex;

            updateTestPort1ConnectorLabel();
        }

        /// <summary>
        /// event handler for connector selection of port 2
        /// </summary>
        protected override void standardSel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as port 1, but written to the port-2 ids and Connector2Sex.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLR:
                    {
                        SOLX2Id = Connector.DecodeMicrostripSOLX(standardSel2.SelectedIndex);
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    {
                        SSLT2Id = Connector.DecodeMicrostripSSL(standardSel2.SelectedIndex);

                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    {
                        SSST2Id = Connector.DecodeMicrostripSSS(standardSel2.SelectedIndex);
                        break;
                    }
            }

            Connector2Sex = Connector.ConnectorSex;

            updateTestPort2ConnectorLabel();
        }
        #endregion
        /// <summary>
        /// The checkbox shows the port object's Label unchanged, with no connector text appended.
        /// </summary>
        protected override void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            r.TestPortCheckBox.Text = r.Label;
        }
        protected override void updateThisForm()
        {
            // The base refresh runs first, then the kit list is rebuilt and the stored kit
            // reselected.
            base.updateThisForm();
            updateMicrostripInfo();
        }
        protected void updatePortInfo()
        {

        }

        private void microstripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo position back to a kit id through Connector.DecodeMicrostripKit.
            MicrostripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
        }

        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
            // Indices below userDefineStartIndexMicrostripKit open the fixed-kit info dialog;
            // others open the editable dialog. For example, if the start index is 3, "User Defined
            // 1" at index 3 goes to the user-defined branch.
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
            // subDialogName and the dialog's kit id are both set before this call, which switches
            // to the named sub-dialog.
            changeDialog_Click(sender, e);
        }

        protected override void updateMTVariables()
        {
            // Any exception from the base update or the kit assignment is only logged. SendCommit
            // is set to true in the finally block even when the update fails.
            try
            {
                base.updateMTVariables();
                MTCalibrator.MicrostripKitId = MicrostripKitId;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating OnePortMicrostrip params: " + ex.Message);

            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Places the kit label, combo and info button above the port groups, hides both load-type
        /// panels, and resizes the form to 451x347.
        /// </summary>
        private void InitializeComponent()
        {
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.p2SelectLoadTypePanel.SuspendLayout();
            this.p1SelectLoadTypePanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(239, 309);
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.Location = new System.Drawing.Point(161, 27);
            this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(134, 309);
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point(34, 194);
            this.port2GroupBox1.Size = new System.Drawing.Size(373, 90);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point(34, 89);
            this.port1GroupBox.Size = new System.Drawing.Size(373, 99);
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point(31, 287);
            // 
            // p2SelectLoadTypePanel
            // 
            this.p2SelectLoadTypePanel.Visible = false;
            // 
            // p1SelectLoadTypePanel
            // 
            this.p1SelectLoadTypePanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripKitLabel);
            this.scrollablePanel.Controls.Add(this.microstripInfoButton);
            this.scrollablePanel.Controls.Add(this.microstripKitSel);
            this.scrollablePanel.Size = new System.Drawing.Size(451, 347);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.refImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.generalNote, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port1GroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.port2GroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripInfoButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.microstripKitLabel, 0);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 347);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(451, 347);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(37, 56);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 30;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(291, 53);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 29;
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
            this.microstripKitSel.Location = new System.Drawing.Point(161, 53);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(110, 21);
            this.microstripKitSel.TabIndex = 28;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.microstripKitSel_SelectedIndexChanged);
            // 
            // OnePortTwoPortMicrostrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 347);
            this.Name = "OnePortTwoPortMicrostrip";
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port2GroupBox1.ResumeLayout(false);
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.p2SelectLoadTypePanel.ResumeLayout(false);
            this.p2SelectLoadTypePanel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout(false);
            this.p1SelectLoadTypePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    }

}
