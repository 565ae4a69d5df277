/*
 * A WinForms dialog that sets up a two-port reflection calibration on microstrip. It keeps pending
 * choices for each port's SSST connector, the microstrip kit and the reference impedance, and
 * writes them back to the calibrator only on OK. Turning subscription on loads the fields and
 * combo lists from MTCalibrator, then listens to both user-define sub dialogs so the lists refresh
 * when those dialogs edit kits. The info buttons push the current id into a dialog from
 * DialogCollections before switching to it. Cancel has no handler, so nothing is written back.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Summary description for TwoPortReflectionTripleOffsetMicrostripDlg.
	/// </summary>
	public class TwoPortReflectionTripleOffsetMicrostripDlg : BaseRFCalDialogControl2
	{
		protected System.Windows.Forms.GroupBox testPort2GroupBox;
		protected System.Windows.Forms.Label connector2Label;
		protected System.Windows.Forms.ComboBox connector2Sel;
		protected System.Windows.Forms.Button connector2InfoButton;
		protected System.Windows.Forms.GroupBox testPort1GroupBox;
		protected System.Windows.Forms.Label connector1Label;
		protected System.Windows.Forms.ComboBox connector1Sel;
		protected System.Windows.Forms.Button connector1InfoButton;
		protected System.Windows.Forms.Button applyButton;
		protected System.Windows.Forms.Label microstripParamLabel;
		protected System.Windows.Forms.Button microstripInfoButton;
		protected System.Windows.Forms.ComboBox microstripParamSel;
		/// <summary>
		/// Taken from the base's m_Connector in the constructor. It supplies the list items and
		/// converts between combo indexes or text and connector or kit ids.
		/// </summary>
		private ConnectorList Connector;
		private PortSel Port = new PortSel();
		protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
		protected System.Windows.Forms.Label referenceImpedanceLabel;
		protected System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Pending choices, held here until updateMTVariables copies them to the calibrator.
		/// </summary>
		private CalKitConst.SSSTConnectorId SSSTId = CalKitConst.SSSTConnectorId.lrm;
		private CalKitConst.SSSTConnectorId SSST2Id = CalKitConst.SSSTConnectorId.lrm;
		private CalKitConst.MicrostripKitId MicrostripKitId = CalKitConst.MicrostripKitId.TenMil;
		private PortNumberEnum  PortSelection = PortNumberEnum.PNAPort1;
		private PortNumberEnum  Port2Selection = PortNumberEnum.PNAPort2;
		private System.ComponentModel.IContainer components = null;

		public TwoPortReflectionTripleOffsetMicrostripDlg()
		{
			InitializeComponent();

			Connector = m_Connector;
			// Replaces the designer's "(ohms)" caption at run time.
			referenceImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
		}
		/// <summary>
		/// Resolves through whichever port PortSelection currently holds, so it only matches the
		/// calibrator after updateThisForm has decoded the ports.
		/// </summary>
		private AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTConnector SSSTconnector1
		{
			get{
				return MTCalibrator.SSSTParams.PortConnectors[PortSelection].Connector;
			}
		}
		private AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTConnector SSSTconnector2
		{
			get{
				return MTCalibrator.SSSTParams.PortConnectors[Port2Selection].Connector;
			}
		}
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if(subscribe)
			{
				// The form is loaded before the handlers are attached, so no sub-dialog event can
				// fire against stale fields.
				updateThisForm();
				((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent += new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TwoPortReflectionTripleOffsetMicrostripDlg_ValueChangedEvent); //This will update setting also when connectors are changed from the sub dialog UserDefineSSSDlg
				((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent += new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TwoPortReflectionMicrostripKit_ValueChangedEvent);
			}
			else
			{
				((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent -= new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TwoPortReflectionTripleOffsetMicrostripDlg_ValueChangedEvent);
				((UserDefineMicrostripDlg)DialogCollections["UserDefineMcrstrpDialog"]).ValueChangedEvent -= new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(this.TwoPortReflectionMicrostripKit_ValueChangedEvent);
			}
		}
		private void TwoPortReflectionTripleOffsetMicrostripDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
		{
			updateConnectorInfo();
		}
		private void TwoPortReflectionMicrostripKit_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
		{
			// Restores the selection from the local MicrostripKitId rather than the calibrator, so
			// an unsaved kit choice survives a refresh triggered by the sub dialog.
			microstripParamSel.Items.Clear();
			microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
			microstripParamSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
		}

		protected virtual void updateThisForm()
		{
			Connector.MTCalibrator = MTCalibrator;
			Connector.LineType = LineType;
			Connector.CalMethod = CalMethod;

			// Both test ports come from the single MTCalibrator.PortSelection value.
			PortSelection = Port.DecodePortNum(MTCalibrator.PortSelection); 
			Port2Selection = Port.DecodePortNum2(MTCalibrator.PortSelection); 

			// Must follow the port decoding, since both properties index PortConnectors by those
			// fields.
			SSSTId = SSSTconnector1.ConnectorType;
			SSST2Id = SSSTconnector2.ConnectorType;

			// Reads SSSTId and SSST2Id, so it has to run after they are loaded.
			updateConnectorInfo();

			microstripParamSel.Items.Clear();
			microstripParamSel.Items.AddRange(Connector.getMicrostripKitList());
			// MicrostripKitId is not set directly here. The field only changes through
			// microstripParamSel_SelectedIndexChanged when this text selects a different item.
			microstripParamSel.Text = Connector.EncodeMicrostripKit(MTCalibrator.MicrostripKitId);

			// The NumericUpDown setter throws if the value falls outside the control's Minimum and
			// Maximum.
			referenceImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

			// Overrides the designer title.
			Text = "Two Port Reflection Cal Setup" + NameOfDialog();
		}
		private void updateConnectorInfo()
		{
			// Called before the lists are rebuilt from Connector.ConnectorType, replacing the
			// designer's placeholder items.
			Connector.getCorrectConnectorType();
			connector1Sel.Items.Clear();
			connector2Sel.Items.Clear();
			connector1Sel.Items.AddRange(Connector.ConnectorType);
			connector2Sel.Items.AddRange(Connector.ConnectorType);
			// On a DropDownList, setting Text selects the matching item. A changed index raises
			// SelectedIndexChanged, which decodes the id back into the field.
			connector1Sel.Text = Connector.EncodeMicrostripSSS(SSSTId);
			connector2Sel.Text = Connector.EncodeMicrostripSSS(SSST2Id);
		}
		protected void applyButton_Click(object sender, System.EventArgs e)
		{
			// Update the MT layer	
			updateMTVariables();
			// Close the window
			Close();
		}	

		private void connector1Sel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SSSTId = Connector.DecodeMicrostripSSS(connector1Sel.SelectedIndex);
		}
		private void connector2Sel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SSST2Id = Connector.DecodeMicrostripSSS(connector2Sel.SelectedIndex);
		}

		private void microstripParamSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MicrostripKitId = Connector.DecodeMicrostripKit(microstripParamSel.SelectedIndex);
		}

		protected void microstripInfoButton_Click(object sender, System.EventArgs e)
		{
			// Indexes below userDefineStartIndexMicrostripKit open the microstrip info dialog; the
			// rest open the user-define dialog. Each receives the pending kit id.
			if (microstripParamSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit) 
			{
				subDialogName = "McrstrpInfoDialog";
				((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
			} else {		
				subDialogName = "UserDefineMcrstrpDialog";
				((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
			}
			changeDialog_Click(sender, e);
		}
		protected void connector1InfoButton_Click(object sender, System.EventArgs e)
		{
			// The id, line type and cal method are pushed before changeDialog_Click, so the sub
			// dialog opens on the current port's pending choice.
			subDialogName = "UserDefineSSSDialog";
			((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = SSSTId;
			((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
			((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
			changeDialog_Click(sender, e);
		}
		protected void connector2InfoButton_Click(object sender, System.EventArgs e)
		{
			subDialogName = "UserDefineSSSDialog";
			((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId = SSST2Id;
			((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = LineType;
			((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
			changeDialog_Click(sender, e);
		}
		protected override void changeDialog_Click(object sender, System.EventArgs e)
		{
			base.changeDialog_Click(sender,e);
		}

		protected virtual void updateMTVariables()
		{
			// If an assignment throws, the later ones are skipped and only the message is logged.
			// The finally block still sets SendCommit.
			try
			{
				SSSTconnector1.ConnectorType = SSSTId;
				SSSTconnector2.ConnectorType = SSST2Id;				
				MTCalibrator.MicrostripKitId = MicrostripKitId;
				MTCalibrator.RefImpedance = Convert.ToDouble(referenceImpedancePE.Value);
			}
			catch(Exception exc)
			{
				WriteErrorToEventLog("Error in updating TwoPortReflectionTripleOffsetMicrostrip params: " + exc.Message);	
			}
			finally
			{
				SendCommit=true;
			}
		}
		protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
		{
			base.numericEntries_Leave_Generic(sender,e);
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.testPort2GroupBox = new System.Windows.Forms.GroupBox();
			this.connector2Label = new System.Windows.Forms.Label();
			this.connector2Sel = new System.Windows.Forms.ComboBox();
			this.connector2InfoButton = new System.Windows.Forms.Button();
			this.testPort1GroupBox = new System.Windows.Forms.GroupBox();
			this.connector1Label = new System.Windows.Forms.Label();
			this.connector1Sel = new System.Windows.Forms.ComboBox();
			this.connector1InfoButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.microstripParamLabel = new System.Windows.Forms.Label();
			this.microstripInfoButton = new System.Windows.Forms.Button();
			this.microstripParamSel = new System.Windows.Forms.ComboBox();
			this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
			this.referenceImpedanceLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.testPort2GroupBox.SuspendLayout();
			this.testPort1GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.cancelButton);
			this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
			this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
			this.scrollablePanel.Controls.Add(this.testPort2GroupBox);
			this.scrollablePanel.Controls.Add(this.testPort1GroupBox);
			this.scrollablePanel.Controls.Add(this.applyButton);
			this.scrollablePanel.Controls.Add(this.microstripParamLabel);
			this.scrollablePanel.Controls.Add(this.microstripInfoButton);
			this.scrollablePanel.Controls.Add(this.microstripParamSel);
			this.scrollablePanel.Size = new System.Drawing.Size(412, 300);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(412, 300);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(412, 325);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// testPort2GroupBox
			// 
			this.testPort2GroupBox.Controls.Add(this.connector2Label);
			this.testPort2GroupBox.Controls.Add(this.connector2Sel);
			this.testPort2GroupBox.Controls.Add(this.connector2InfoButton);
			this.testPort2GroupBox.Location = new System.Drawing.Point(28, 184);
			this.testPort2GroupBox.Name = "testPort2GroupBox";
			this.testPort2GroupBox.Size = new System.Drawing.Size(356, 79);
			this.testPort2GroupBox.TabIndex = 5;
			this.testPort2GroupBox.TabStop = false;
			this.testPort2GroupBox.Text = "Test Port 2";
			// 
			// connector2Label
			// 
			this.connector2Label.AutoSize = true;
			this.connector2Label.Location = new System.Drawing.Point(30, 38);
			this.connector2Label.Name = "connector2Label";
			this.connector2Label.Size = new System.Drawing.Size(82, 13);
			this.connector2Label.TabIndex = 0;
			this.connector2Label.Text = "Cal Kit";
			// 
			// connector2Sel
			// 
			this.connector2Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.connector2Sel.FormattingEnabled = true;
			this.connector2Sel.Items.AddRange(new object[] {
                                                               "User Defined 1 ",
                                                               "User Defined 2 ",
                                                               "User Defined 3 ",
                                                               "User Defined 4 ",
                                                               "User Defined 5",
                                                               "User Defined 6",
                                                               "User Defined 7",
                                                               "User Defined 8"});
			this.connector2Sel.Location = new System.Drawing.Point(119, 35);
			this.connector2Sel.Name = "connector2Sel";
			this.connector2Sel.Size = new System.Drawing.Size(123, 21);
			this.connector2Sel.TabIndex = 1;
			this.connector2Sel.SelectedIndexChanged += new System.EventHandler(this.connector2Sel_SelectedIndexChanged);
			// 
			// connector2InfoButton
			// 
			this.connector2InfoButton.Location = new System.Drawing.Point(248, 33);
			this.connector2InfoButton.Name = "connector2InfoButton";
			this.connector2InfoButton.Size = new System.Drawing.Size(85, 23);
			this.connector2InfoButton.TabIndex = 2;
			this.connector2InfoButton.Text = "Standard Info";
			this.connector2InfoButton.UseVisualStyleBackColor = true;
			this.connector2InfoButton.Click += new System.EventHandler(this.connector2InfoButton_Click);
			// 
			// testPort1GroupBox
			// 
			this.testPort1GroupBox.Controls.Add(this.connector1Label);
			this.testPort1GroupBox.Controls.Add(this.connector1Sel);
			this.testPort1GroupBox.Controls.Add(this.connector1InfoButton);
			this.testPort1GroupBox.Location = new System.Drawing.Point(28, 99);
			this.testPort1GroupBox.Name = "testPort1GroupBox";
			this.testPort1GroupBox.Size = new System.Drawing.Size(356, 79);
			this.testPort1GroupBox.TabIndex = 4;
			this.testPort1GroupBox.TabStop = false;
			this.testPort1GroupBox.Text = "Test Port 1";
			// 
			// connector1Label
			// 
			this.connector1Label.AutoSize = true;
			this.connector1Label.Location = new System.Drawing.Point(30, 37);
			this.connector1Label.Name = "connector1Label";
			this.connector1Label.Size = new System.Drawing.Size(82, 13);
			this.connector1Label.TabIndex = 0;
			this.connector1Label.Text = "Cal Kit";
			// 
			// connector1Sel
			// 
			this.connector1Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.connector1Sel.FormattingEnabled = true;
			this.connector1Sel.Items.AddRange(new object[] {
                                                               "User Defined 1 ",
                                                               "User Defined 2 ",
                                                               "User Defined 3 ",
                                                               "User Defined 4 ",
                                                               "User Defined 5",
                                                               "User Defined 6",
                                                               "User Defined 7",
                                                               "User Defined 8"});
			this.connector1Sel.Location = new System.Drawing.Point(119, 34);
			this.connector1Sel.Name = "connector1Sel";
			this.connector1Sel.Size = new System.Drawing.Size(123, 21);
			this.connector1Sel.TabIndex = 1;
			this.connector1Sel.SelectedIndexChanged += new System.EventHandler(this.connector1Sel_SelectedIndexChanged);
			// 
			// connector1InfoButton
			// 
			this.connector1InfoButton.Location = new System.Drawing.Point(248, 32);
			this.connector1InfoButton.Name = "connector1InfoButton";
			this.connector1InfoButton.Size = new System.Drawing.Size(85, 23);
			this.connector1InfoButton.TabIndex = 2;
			this.connector1InfoButton.Text = "Standard Info";
			this.connector1InfoButton.UseVisualStyleBackColor = true;
			this.connector1InfoButton.Click += new System.EventHandler(this.connector1InfoButton_Click);
			// 
			// applyButton
			// 
			this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.applyButton.Location = new System.Drawing.Point(113, 283);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(75, 23);
			this.applyButton.TabIndex = 6;
			this.applyButton.Text = "OK";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// microstripParamLabel
			// 
			this.microstripParamLabel.AutoSize = true;
			this.microstripParamLabel.Location = new System.Drawing.Point(25, 64);
			this.microstripParamLabel.Name = "microstripParamLabel";
			this.microstripParamLabel.Size = new System.Drawing.Size(67, 13);
			this.microstripParamLabel.TabIndex = 0;
			this.microstripParamLabel.Text = "Microstrip Kit";
			// 
			// microstripInfoButton
			// 
			this.microstripInfoButton.Location = new System.Drawing.Point(227, 57);
			this.microstripInfoButton.Name = "microstripInfoButton";
			this.microstripInfoButton.Size = new System.Drawing.Size(85, 23);
			this.microstripInfoButton.TabIndex = 3;
			this.microstripInfoButton.Text = "Microstrip Info";
			this.microstripInfoButton.UseVisualStyleBackColor = true;
			this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
			// 
			// microstripParamSel
			// 
			this.microstripParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.microstripParamSel.FormattingEnabled = true;
			this.microstripParamSel.Items.AddRange(new object[] {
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
			this.microstripParamSel.Location = new System.Drawing.Point(98, 59);
			this.microstripParamSel.Name = "microstripParamSel";
			this.microstripParamSel.Size = new System.Drawing.Size(123, 21);
			this.microstripParamSel.TabIndex = 2;
			this.microstripParamSel.SelectedIndexChanged += new System.EventHandler(this.microstripParamSel_SelectedIndexChanged);
			// 
			// referenceImpedancePE
			// 
			this.referenceImpedancePE.DecimalPlaces = 3;
			this.referenceImpedancePE.Location = new System.Drawing.Point(145, 25);
			this.referenceImpedancePE.Maximum = new decimal(new int[] {
                                                                      	1410065408,
                                                                      	2,
                                                                      	0,
                                                                      	0});
			this.referenceImpedancePE.Minimum = new decimal(new int[] {
                                                                      	1,
                                                                      	0,
                                                                      	0,
                                                                      	131072});
			this.referenceImpedancePE.Name = "referenceImpedancePE";
			this.referenceImpedancePE.Size = new System.Drawing.Size(83, 20);
			this.referenceImpedancePE.TabIndex = 1;
			this.referenceImpedancePE.Value = new decimal(new int[] {
                                                                    	50,
                                                                    	0,
                                                                    	0,
                                                                    	0});
			this.referenceImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// referenceImpedanceLabel
			// 
			this.referenceImpedanceLabel.AutoSize = true;
			this.referenceImpedanceLabel.Location = new System.Drawing.Point(25, 27);
			this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
			this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
			this.referenceImpedanceLabel.TabIndex = 7;
			this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(221, 283);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// TwoPortReflectionTripleOffsetMicrostripDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(412, 325);
			this.Name = "TwoPortReflectionTripleOffsetMicrostripDlg";
			this.SubDialogName = "McrstrpInfoDialog";
			this.Text = "Two Port Reflection Only Cal Setup (Triple Offset Short, Microstrip)";
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.testPort2GroupBox.ResumeLayout(false);
			this.testPort2GroupBox.PerformLayout();
			this.testPort1GroupBox.ResumeLayout(false);
			this.testPort1GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
