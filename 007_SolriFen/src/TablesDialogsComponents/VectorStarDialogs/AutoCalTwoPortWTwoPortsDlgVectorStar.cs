/*
 * A Windows Forms dialog for viewing and editing the Config A settings of a two-port automatic
 * calibration: the cal type, the thru setup, the adapter-removal port and length, the module
 * orientation and auto sense. SubscribeEvents takes the configuration collection and calibrator
 * from the active channel, hooks their change events and fills the controls through updateThisForm
 * and its update helpers. Radio-button handlers keep some choices, such as the cal type, in fields
 * until OK. okButton_Click then writes everything through updateAutocalConfig while doNotUpdateUI
 * is set, so the change events the writes raise do not push values back into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
	/// <summary>
	/// Config A is the only configuration shown; Config B is marked unused when events are
	/// subscribed.
	/// </summary>
	public class AutoCalTwoPortWTwoPortsDlgVectorStar : BaseRFCalDialogControl2
	{
		#region Private Members
		private IAutoCalConfigColl m_ConfigColl;
		/// <summary>
		/// Holds the non-adapter-removal cal type chosen by the user until OK; defaults to full
		/// two-port.
		/// </summary>
		private MTEnum.TwoPortCalType m_eCalTypeCalAConfig = MTEnum.TwoPortCalType.Twoport;

		/// <summary>
		/// Port pair read by updateModuleOrient; the one-path choices reset it to PortC1C2.
		/// </summary>
		private MTEnum.CalPort calPort = MTEnum.CalPort.PortC1C2;
		/// <summary>
		/// True only while okButton_Click commits, suppressing UI refresh from calibrator events.
		/// </summary>
		private bool doNotUpdateUI = false;
		#endregion
		#region Properties
		/// <summary>
		/// Reads the Config A entry afresh on each access; it is the same object as
		/// m_ConfigColl[ConfigA] used elsewhere.
		/// </summary>
		private IAutoCalParams CalA
		{
			get
			{
				return m_ConfigColl[MTEnum.CalXConfig.ConfigA];
			}
		}
		public MTEnum.CalPort CalPort
		{
			get
			{
				return calPort;
			}
			set
			{
				calPort = value;
			}
		}
		#endregion
		#region Window Forms
		protected GroupBox calAGrpBox;
		protected GroupBox calAThruRecipInfoGrpBox;
		protected GroupBox calACalTypeGrpBox;
		private RadioButton calA1P2PRSel;
		private RadioButton calA1P2PFSel;
		private RadioButton calAFull2PortSel;
		private RadioButton calAAdapterRemovalSel;
		private Button calAThruInfoButton;
		private RadioButton calATrueThruSel;
		private RadioButton calAInternalThruSel;
		private GroupBox calAAdapterRemovalGrpBox;
		private Panel calAAdapterPortPanel;
		private RadioButton calAAdapterPortRightSel;
		private RadioButton calAAdapterPortLeftSel;
		private Label calAAdapterPortLO;
		private PictureBox calApsToMMPictureBox;
		private Label calAAdapterLengthLabel;
		protected NumericUpDown calAAdapterLengthPE;
		private GroupBox calAmoduleOrientGroupBox;
		private RadioButton calALeftPortYSel;
		private RadioButton calALeftPortXSel;
		private CheckBox autoSenseCheckBox;
		private Button cancelButton;
		private Button okButton;

		private System.ComponentModel.IContainer components = null;
		#endregion
		public AutoCalTwoPortWTwoPortsDlgVectorStar()
		{
			InitializeComponent();
		}
		#region WindowsFormEventHandlers
		/// <summary>
		/// Opens the ps-to-mm converter sub-dialog and copies its millimetre result into the
		/// adapter length box.
		/// </summary>
		private void calApsToMMPictureBox_Click(object sender, EventArgs e)
		{
			subDialogName = "ConvertPsToMmDialog";
			changeDialog_Click(sender, e);
            try
            {
				// The sub-dialog is fetched by the name set above and cast through object; a
				// failed cast or conversion is logged and leaves the length unchanged.
				decimal decision = Convert.ToDecimal(((ConvertpsTOmmDlg)(object)DialogCollections[subDialogName]).LengthInMM);

				// NumericUpDown throws if Value is set outside Minimum..Maximum, so the result is
				// clamped first.
				if (decision > this.calAAdapterLengthPE.Maximum)
				{
					decision = this.calAAdapterLengthPE.Maximum;
				}
				else if (decision < this.calAAdapterLengthPE.Minimum)
				{
					decision = this.calAAdapterLengthPE.Minimum;
				}
				this.calAAdapterLengthPE.Value = decision;
			}
			catch (Exception ex)
			{
				WriteInfoToEventLog(ex.Message);
			}
		}
		private void calAThruInfoButton_Click(object sender, EventArgs e)
		{
			subDialogName = "ThruInfoDialog";
			changeDialog_Click(sender, e);
		}
		//Change based on radio click
		private void CalTypeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (calAAdapterRemovalSel.Checked)
			{
				calAAdapterRemovalGrpBox.Enabled = true;
			}
			else
			{
				calAAdapterRemovalGrpBox.Enabled = false;
				if (((RadioButton)sender).Checked)
				{
					string IdforTemp = ((RadioButton)sender).Name;
					//write config check id into temp config id .
					switch (IdforTemp)
					{
						case "calAFull2PortSel":
							m_eCalTypeCalAConfig = MTEnum.TwoPortCalType.Twoport;
							break;
						case "calA1P2PFSel":
							m_eCalTypeCalAConfig = MTEnum.TwoPortCalType.OnePathForwardTwoPort;
							CalPort = MTEnum.CalPort.PortC1C2;
							break;
						case "calA1P2PRSel":
							m_eCalTypeCalAConfig = MTEnum.TwoPortCalType.OnePathReverseTwoPort;
							CalPort = MTEnum.CalPort.PortC1C2;
							break;
						default:
							m_eCalTypeCalAConfig = MTEnum.TwoPortCalType.Twoport;
							break;
					}
				}
			}
		}
		private void ThruRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Visibility follows which button raised the event, not its Checked state.
			string IdForTemp = ((RadioButton)sender).Name;
			if (IdForTemp == "calAInternalThruSel")
			{
				calAThruInfoButton.Visible = false;
			}
			else
			{
				calAThruInfoButton.Visible = true;
			}
		}
		/// <summary>
		/// With auto sense on, the manual orientation choice is disabled.
		/// </summary>
		private void autoSenseCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				this.calAmoduleOrientGroupBox.Enabled = false;
			}
			else
			{
				this.calAmoduleOrientGroupBox.Enabled = true;
			}
		}
		/// <summary>
		/// Auto sense is unavailable for pulse-profile sweeps; the checkbox keeps its checked
		/// state.
		/// </summary>
		private void setAutoSenseEnable()
		{
			if (Channels.ActiveChannel.CurrentApplication.SweepType == MTEnum.SweepTypeEnum.PulseProfile)
			{
				this.autoSenseCheckBox.Enabled = false;
			}
			else
			{
				this.autoSenseCheckBox.Enabled = true;
			}
		}
		/// <summary>
		/// Writes the control state into Config A and the calibrator; nothing is written unless
		/// both the Config A and Config B entries exist.
		/// </summary>
		private void updateAutocalConfig()
		{
			try
			{
				if ((m_ConfigColl[MTEnum.CalXConfig.ConfigA] != null) && (m_ConfigColl[MTEnum.CalXConfig.ConfigB] != null))
				{
					Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalAPort(MTEnum.TransmissionPort.PortAB);
						// Adapter removal mode is stored before it is read back, so the cal type
						// below follows the current selection.
						m_ConfigColl[MTEnum.CalXConfig.ConfigA].IsAdapterRemovalMode = (this.calAAdapterRemovalSel.Checked);
						// Adapter removal always forces a full two-port cal type; otherwise the
						// type stored by CalTypeRadioButton_CheckedChanged is used.
						if (m_ConfigColl[MTEnum.CalXConfig.ConfigA].IsAdapterRemovalMode)
						Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[MTEnum.CalNum.A].CalType = MTEnum.TwoPortCalType.Twoport;
					else
						Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet[MTEnum.CalNum.A].CalType = m_eCalTypeCalAConfig;
					if (calATrueThruSel.Checked)
						m_ConfigColl[MTEnum.CalXConfig.ConfigA].TrueReciprocalSetup = MTEnum.TrueReciprocal.TRUE_THRU;
					else
						m_ConfigColl[MTEnum.CalXConfig.ConfigA].TrueReciprocalSetup = MTEnum.TrueReciprocal.INTERNAL_THRU;
					if (calAAdapterPortLeftSel.Checked)
						this.CalA.AdapterRemovalPortOrientation = MTEnum.PortOrientation.LEFT;
					else
						this.CalA.AdapterRemovalPortOrientation = MTEnum.PortOrientation.RIGHT;
					//divide by 1000 for mm to m conversion
					this.CalA.Length = (float)(Convert.ToDouble(calAAdapterLengthPE.Value) / 1000.0f);
					// The orientation is written only when auto sense is off, and always for
					// PortC1C2.
					if (this.calAmoduleOrientGroupBox.Enabled)
					{
						if (this.calALeftPortXSel.Checked)
						{
							m_ConfigColl[MTEnum.CalXConfig.ConfigA].SetACBoxBackwards(MTEnum.CalPort.PortC1C2, false);
						}
						else
						{
							m_ConfigColl[MTEnum.CalXConfig.ConfigA].SetACBoxBackwards(MTEnum.CalPort.PortC1C2, true);
						}
					}
					Channels.ActiveChannel.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = (this.autoSenseCheckBox.Checked);

				}
			}
			catch (Exception except)
			{
				throw except;
			}
		}
		/// <summary>
		/// Any failure in the write is logged, but SendCommit is still set and the flag cleared in
		/// finally.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			doNotUpdateUI = true;
			try
			{
				this.updateAutocalConfig();
			}
			catch (System.Exception ex)
			{
				WriteErrorToEventLog("Error in AutoCalTwoPortWTwoPorts Setup Dialog: " + ex.Message);
			}
			finally
			{
				SendCommit = true;
				doNotUpdateUI = false;
			}
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		#endregion

		#region BaseRFCalDialogForm Methods

		/// <summary>
		/// The collection, application and calibrator are re-read from the active channel on every
		/// call, so unsubscribing detaches from the calibrator that is current at that moment.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			m_ConfigColl = Channels.ActiveChannel.TransmisionReflection.RFCalibrator.AutoCalConfigColl;
			CurrentApp = Channels.ActiveChannel.CurrentApplication;
			MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
			// Use event information to decide whether to update the UI
			if (subscribe)
			{
				try
				{
					// Removing a new delegate works because delegates compare equal by target and
					// method.
					MTCalibrator.CalTypeEvent += new System.EventHandler(this.MTCalibrator_CalTypeEvent);
					MTCalibrator.ACParams.useAutoSenseEvent += new System.EventHandler(this.ACParams_useAutoSenseEvent);
					MTCalibrator.ACParams.ACBoxBackwardsEvent += new System.EventHandler(this.ACParams_ACBoxBackwardsEvent);
					MTCalibrator.ACParams.AdapterToLeftEvent += new System.EventHandler(this.ACParams_AdapterToLeftEvent);
					MTCalibrator.ACParams.isAdapterRemovalEvent += new System.EventHandler(this.ACParams_isAdapterRemovalEvent);
					MTCalibrator.ACParams.useTrueThruEvent += new System.EventHandler(this.ACParams_useTrueThruEvent);
					MTCalibrator.ACParams.adapterLengthEvent += new System.EventHandler(this.ACParams_adapterLengthEvent);
					// Port selection changes share the cal-type handler and refresh the cal type
					// display.
					MTCalibrator.CalPortSelectionEvent += new System.EventHandler(this.MTCalibrator_CalTypeEvent);
					Channels.ActiveChannel.TransmisionReflection.RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(false);
					// The form is filled only after the handlers are attached and Config B is
					// marked unused.
					updateThisForm();
				}
				catch (Exception exp)
				{
					WriteErrorToEventLog("Exception caught in subscribeEvents of AutoCalFourPortDlg", exp);
				}
			}
			else
			{
				MTCalibrator.CalTypeEvent -= new System.EventHandler(this.MTCalibrator_CalTypeEvent);
				MTCalibrator.ACParams.useAutoSenseEvent -= new System.EventHandler(this.ACParams_useAutoSenseEvent);
				MTCalibrator.ACParams.ACBoxBackwardsEvent -= new System.EventHandler(this.ACParams_ACBoxBackwardsEvent);
				MTCalibrator.ACParams.AdapterToLeftEvent -= new System.EventHandler(this.ACParams_AdapterToLeftEvent);
				MTCalibrator.ACParams.isAdapterRemovalEvent -= new System.EventHandler(this.ACParams_isAdapterRemovalEvent);
				MTCalibrator.ACParams.useTrueThruEvent -= new System.EventHandler(this.ACParams_useTrueThruEvent);
				MTCalibrator.ACParams.adapterLengthEvent -= new System.EventHandler(this.ACParams_adapterLengthEvent);
				MTCalibrator.CalPortSelectionEvent -= new System.EventHandler(this.MTCalibrator_CalTypeEvent);
			}
		}

		// All of these event handlers check the doNotUpdateUI flag.  The doNotUpdateUI
		// flag is set while the settings are committed in okButton_Click and reset at
		// the end of okButton_Click, so the values written by updateAutocalConfig
		// don't update the UI again.
		private void ACParams_isAdapterRemovalEvent(object sender, System.EventArgs e)
		{
			if (!doNotUpdateUI)
			{
				updateCalType();
			}
		}
		private void ACParams_adapterLengthEvent(object sender, System.EventArgs e)
		{
			if (!doNotUpdateUI)
			{
				updateAdapterLength();
			}
		}
		private void ACParams_useTrueThruEvent(object sender, System.EventArgs e)
		{
			if (!doNotUpdateUI)
			{
				updateTrueThru();
			}
		}
		private void ACParams_AdapterToLeftEvent(object sender, System.EventArgs e)
		{
			if (!doNotUpdateUI)
			{
				updateAdapterToLeft();
			}
		}
		private void MTCalibrator_CalTypeEvent(object sender, System.EventArgs e)
		{
			if (!doNotUpdateUI)
			{
				updateCalType();
			}
		}
		private void ACParams_ACBoxBackwardsEvent(object sender, System.EventArgs e)
		{
			if (!doNotUpdateUI)
			{
				updateModuleOrient();
			}
		}
		private void ACParams_useAutoSenseEvent(object sender, System.EventArgs e)
		{
			if (!doNotUpdateUI)
			{
				updateAutoSense();
			}
		}
		/// <summary>
		/// Auto sense is shown before setAutoSenseEnable and updateModuleOrient run, and the
		/// IsVesuvius &amp;&amp; !IsKrakatoa block runs last, overriding the loaded values. In that
		/// block, checking the one-path forward button raises CalTypeRadioButton_CheckedChanged,
		/// which stores OnePathForwardTwoPort. Auto sense is turned off in the calibrator and in
		/// the control, and the orientation is fixed to not backwards.
		/// </summary>
		private void updateThisForm()
		{
			//Update the data
			updateAutoSense();
			updateCalType();
			updateTrueThru();
			setAutoSenseEnable();
			updateAdapterToLeft();
			updateAdapterLength();
			updateModuleOrient();

			if ((IsVesuvius) && (!IsKrakatoa))
			{
				calA1P2PFSel.Checked = true;
				calACalTypeGrpBox.Enabled = false;
				calAAdapterRemovalGrpBox.Visible = false;
				MTCalibrator.ACParams.useAutoSense = false;
				autoSenseCheckBox.Checked = false;
				calAmoduleOrientGroupBox.Enabled = true;
				autoSenseCheckBox.Enabled = false;
				m_ConfigColl[MTEnum.CalXConfig.ConfigA].SetACBoxBackwards(MTEnum.CalPort.PortC1C2, false);
			}
		}
		/// <summary>
		/// Adapter removal mode takes precedence over the stored cal type; an unknown type shows as
		/// Full 2 Port.
		/// </summary>
		private void updateCalType()
		{
			if (m_ConfigColl[MTEnum.CalXConfig.ConfigA].IsAdapterRemovalMode)
			{
				calAAdapterRemovalSel.Checked = true;
				calAAdapterRemovalGrpBox.Enabled = true;
			}
			else
			{
				calAAdapterRemovalGrpBox.Enabled = false;
				switch (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.A].CalType)
				{
					case MTEnum.TwoPortCalType.Twoport:
						calAFull2PortSel.Checked = true;
						break;
					case MTEnum.TwoPortCalType.OnePathForwardTwoPort:
						calA1P2PFSel.Checked = true;
						break;
					case MTEnum.TwoPortCalType.OnePathReverseTwoPort:
						calA1P2PRSel.Checked = true;
						break;
					default:
						calAFull2PortSel.Checked = true;
						break;
				}
			}
		}
		private void updateTrueThru()
		{
			if (CalA.TrueReciprocalSetup == MTEnum.TrueReciprocal.TRUE_THRU)
			{
				calATrueThruSel.Checked = true;
				calAThruInfoButton.Visible = true;
			}
			else
			{
				calAInternalThruSel.Checked = true;
				calAThruInfoButton.Visible = false;
			}
		}
		private void updateAutoSense()
		{
			if (MTCalibrator.ACParams.useAutoSense)
			{
				this.autoSenseCheckBox.Checked = true;
				this.calAmoduleOrientGroupBox.Enabled = false;
			}
			else
			{
				this.autoSenseCheckBox.Checked = false;
				this.calAmoduleOrientGroupBox.Enabled = true;
			}
		}

		private void updateAdapterToLeft()
		{
			if (CalA.AdapterRemovalPortOrientation == MTEnum.PortOrientation.LEFT)
			{
				calAAdapterPortLeftSel.Checked = true;
			}
			else
			{
				calAAdapterPortRightSel.Checked = true;
			}
		}
		private void updateAdapterLength()
		{
			// Converts metres back to millimetres, e.g. 0.0254 m shows as 25.4.
			calAAdapterLengthPE.Value = Convert.ToDecimal(CalA.Length * 1000.0);
		}
		private void updateModuleOrient()
		{
			// A false value selects "Left = Port 1, Right = Port 2".
			bool b = CalA.GetACBoxBackwards(CalPort);
			if (!b)
			{
				this.calALeftPortXSel.Checked = true;
			}
			else
			{
				this.calALeftPortYSel.Checked = true;
			}
		}
		#endregion
		/// <summary>
		/// Disposes the designer component container before the base dialog's own cleanup.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.calAGrpBox = new System.Windows.Forms.GroupBox();
			this.calAmoduleOrientGroupBox = new System.Windows.Forms.GroupBox();
			this.calALeftPortYSel = new System.Windows.Forms.RadioButton();
			this.calALeftPortXSel = new System.Windows.Forms.RadioButton();
			this.calAAdapterRemovalGrpBox = new System.Windows.Forms.GroupBox();
			this.calAAdapterLengthPE = new System.Windows.Forms.NumericUpDown();
			this.calApsToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.calAAdapterLengthLabel = new System.Windows.Forms.Label();
			this.calAAdapterPortPanel = new System.Windows.Forms.Panel();
			this.calAAdapterPortRightSel = new System.Windows.Forms.RadioButton();
			this.calAAdapterPortLeftSel = new System.Windows.Forms.RadioButton();
			this.calAAdapterPortLO = new System.Windows.Forms.Label();
			this.calAThruRecipInfoGrpBox = new System.Windows.Forms.GroupBox();
			this.calAThruInfoButton = new System.Windows.Forms.Button();
			this.calATrueThruSel = new System.Windows.Forms.RadioButton();
			this.calAInternalThruSel = new System.Windows.Forms.RadioButton();
			this.calACalTypeGrpBox = new System.Windows.Forms.GroupBox();
			this.calAAdapterRemovalSel = new System.Windows.Forms.RadioButton();
			this.calA1P2PRSel = new System.Windows.Forms.RadioButton();
			this.calA1P2PFSel = new System.Windows.Forms.RadioButton();
			this.calAFull2PortSel = new System.Windows.Forms.RadioButton();
			this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.calAGrpBox.SuspendLayout();
			this.calAmoduleOrientGroupBox.SuspendLayout();
			this.calAAdapterRemovalGrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calAAdapterLengthPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.calApsToMMPictureBox)).BeginInit();
			this.calAAdapterPortPanel.SuspendLayout();
			this.calAThruRecipInfoGrpBox.SuspendLayout();
			this.calACalTypeGrpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.cancelButton);
			this.scrollablePanel.Controls.Add(this.okButton);
			this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
			this.scrollablePanel.Controls.Add(this.calAGrpBox);
			this.scrollablePanel.Size = new System.Drawing.Size(402, 469);
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(402, 469);
			this.toolStripContainer.Size = new System.Drawing.Size(402, 469);
			// 
			// calAGrpBox
			// 
			this.calAGrpBox.Controls.Add(this.calAmoduleOrientGroupBox);
			this.calAGrpBox.Controls.Add(this.calAAdapterRemovalGrpBox);
			this.calAGrpBox.Controls.Add(this.calAThruRecipInfoGrpBox);
			this.calAGrpBox.Controls.Add(this.calACalTypeGrpBox);
			this.calAGrpBox.Location = new System.Drawing.Point(10, 67);
			this.calAGrpBox.Name = "calAGrpBox";
			this.calAGrpBox.Size = new System.Drawing.Size(377, 328);
			this.calAGrpBox.TabIndex = 26;
			this.calAGrpBox.TabStop = false;
			// 
			// calAmoduleOrientGroupBox
			// 
			this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortYSel);
			this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortXSel);
			this.calAmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 255);
			this.calAmoduleOrientGroupBox.Name = "calAmoduleOrientGroupBox";
			this.calAmoduleOrientGroupBox.Size = new System.Drawing.Size(352, 52);
			this.calAmoduleOrientGroupBox.TabIndex = 28;
			this.calAmoduleOrientGroupBox.TabStop = false;
			// 
			// calALeftPortYSel
			// 
			this.calALeftPortYSel.AutoSize = true;
			this.calALeftPortYSel.Location = new System.Drawing.Point(192, 19);
			this.calALeftPortYSel.Name = "calALeftPortYSel";
			this.calALeftPortYSel.Size = new System.Drawing.Size(154, 17);
			this.calALeftPortYSel.TabIndex = 2;
			this.calALeftPortYSel.Text = "Right = Port 1, Left = Port 2";
			this.calALeftPortYSel.UseVisualStyleBackColor = true;
			// 
			// calALeftPortXSel
			// 
			this.calALeftPortXSel.AutoSize = true;
			this.calALeftPortXSel.Checked = true;
			this.calALeftPortXSel.Location = new System.Drawing.Point(9, 19);
			this.calALeftPortXSel.Name = "calALeftPortXSel";
			this.calALeftPortXSel.Size = new System.Drawing.Size(154, 17);
			this.calALeftPortXSel.TabIndex = 1;
			this.calALeftPortXSel.TabStop = true;
			this.calALeftPortXSel.Text = "Left = Port 1, Right = Port 2";
			this.calALeftPortXSel.UseVisualStyleBackColor = true;
			// 
			// calAAdapterRemovalGrpBox
			// 
			this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthPE);
			this.calAAdapterRemovalGrpBox.Controls.Add(this.calApsToMMPictureBox);
			this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthLabel);
			this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterPortPanel);
			this.calAAdapterRemovalGrpBox.Location = new System.Drawing.Point(14, 186);
			this.calAAdapterRemovalGrpBox.Name = "calAAdapterRemovalGrpBox";
			this.calAAdapterRemovalGrpBox.Size = new System.Drawing.Size(352, 63);
			this.calAAdapterRemovalGrpBox.TabIndex = 27;
			this.calAAdapterRemovalGrpBox.TabStop = false;
			this.calAAdapterRemovalGrpBox.Text = "(For Adapter Removal Only)";
			// 
			// calAAdapterLengthPE
			// 
			this.calAAdapterLengthPE.DecimalPlaces = 4;
			this.calAAdapterLengthPE.Location = new System.Drawing.Point(232, 32);
			this.calAAdapterLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.calAAdapterLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.calAAdapterLengthPE.Name = "calAAdapterLengthPE";
			this.calAAdapterLengthPE.Size = new System.Drawing.Size(102, 20);
			this.calAAdapterLengthPE.TabIndex = 43;
			// 
			// calApsToMMPictureBox
			// 
			this.calApsToMMPictureBox.Image = global::SolriFen.Properties.Resources.CaculatorDisabled;
			this.calApsToMMPictureBox.Location = new System.Drawing.Point(291, 14);
			this.calApsToMMPictureBox.Name = "calApsToMMPictureBox";
			this.calApsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.calApsToMMPictureBox.TabIndex = 42;
			this.calApsToMMPictureBox.TabStop = false;
			this.calApsToMMPictureBox.Click += new System.EventHandler(this.calApsToMMPictureBox_Click);
			// 
			// calAAdapterLengthLabel
			// 
			this.calAAdapterLengthLabel.AutoSize = true;
			this.calAAdapterLengthLabel.Location = new System.Drawing.Point(229, 16);
			this.calAAdapterLengthLabel.Name = "calAAdapterLengthLabel";
			this.calAAdapterLengthLabel.Size = new System.Drawing.Size(65, 13);
			this.calAAdapterLengthLabel.TabIndex = 41;
			this.calAAdapterLengthLabel.Text = "Length (mm)";
			// 
			// calAAdapterPortPanel
			// 
			this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortRightSel);
			this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortLeftSel);
			this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortLO);
			this.calAAdapterPortPanel.Location = new System.Drawing.Point(9, 19);
			this.calAAdapterPortPanel.Name = "calAAdapterPortPanel";
			this.calAAdapterPortPanel.Size = new System.Drawing.Size(214, 32);
			this.calAAdapterPortPanel.TabIndex = 0;
			// 
			// calAAdapterPortRightSel
			// 
			this.calAAdapterPortRightSel.AutoSize = true;
			this.calAAdapterPortRightSel.Location = new System.Drawing.Point(138, 8);
			this.calAAdapterPortRightSel.Name = "calAAdapterPortRightSel";
			this.calAAdapterPortRightSel.Size = new System.Drawing.Size(50, 17);
			this.calAAdapterPortRightSel.TabIndex = 2;
			this.calAAdapterPortRightSel.TabStop = true;
			this.calAAdapterPortRightSel.Text = "Right";
			this.calAAdapterPortRightSel.UseVisualStyleBackColor = true;
			// 
			// calAAdapterPortLeftSel
			// 
			this.calAAdapterPortLeftSel.AutoSize = true;
			this.calAAdapterPortLeftSel.Location = new System.Drawing.Point(78, 8);
			this.calAAdapterPortLeftSel.Name = "calAAdapterPortLeftSel";
			this.calAAdapterPortLeftSel.Size = new System.Drawing.Size(43, 17);
			this.calAAdapterPortLeftSel.TabIndex = 1;
			this.calAAdapterPortLeftSel.TabStop = true;
			this.calAAdapterPortLeftSel.Text = "Left";
			this.calAAdapterPortLeftSel.UseVisualStyleBackColor = true;
			// 
			// calAAdapterPortLO
			// 
			this.calAAdapterPortLO.AutoSize = true;
			this.calAAdapterPortLO.Location = new System.Drawing.Point(3, 10);
			this.calAAdapterPortLO.Name = "calAAdapterPortLO";
			this.calAAdapterPortLO.Size = new System.Drawing.Size(69, 13);
			this.calAAdapterPortLO.TabIndex = 0;
			this.calAAdapterPortLO.Text = "Adapter Port:";
			// 
			// calAThruRecipInfoGrpBox
			// 
			this.calAThruRecipInfoGrpBox.Controls.Add(this.calAThruInfoButton);
			this.calAThruRecipInfoGrpBox.Controls.Add(this.calATrueThruSel);
			this.calAThruRecipInfoGrpBox.Controls.Add(this.calAInternalThruSel);
			this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 99);
			this.calAThruRecipInfoGrpBox.Name = "calAThruRecipInfoGrpBox";
			this.calAThruRecipInfoGrpBox.Size = new System.Drawing.Size(352, 72);
			this.calAThruRecipInfoGrpBox.TabIndex = 26;
			this.calAThruRecipInfoGrpBox.TabStop = false;
			this.calAThruRecipInfoGrpBox.Text = "Through Setup";
			// 
			// calAThruInfoButton
			// 
			this.calAThruInfoButton.Location = new System.Drawing.Point(216, 41);
			this.calAThruInfoButton.Name = "calAThruInfoButton";
			this.calAThruInfoButton.Size = new System.Drawing.Size(85, 23);
			this.calAThruInfoButton.TabIndex = 6;
			this.calAThruInfoButton.Text = "Thru Info";
			this.calAThruInfoButton.UseVisualStyleBackColor = true;
			this.calAThruInfoButton.Click += new System.EventHandler(this.calAThruInfoButton_Click);
			// 
			// calATrueThruSel
			// 
			this.calATrueThruSel.AutoSize = true;
			this.calATrueThruSel.Location = new System.Drawing.Point(220, 19);
			this.calATrueThruSel.Name = "calATrueThruSel";
			this.calATrueThruSel.Size = new System.Drawing.Size(72, 17);
			this.calATrueThruSel.TabIndex = 5;
			this.calATrueThruSel.Text = "True Thru";
			this.calATrueThruSel.UseVisualStyleBackColor = true;
			this.calATrueThruSel.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
			// 
			// calAInternalThruSel
			// 
			this.calAInternalThruSel.AutoSize = true;
			this.calAInternalThruSel.Checked = true;
			this.calAInternalThruSel.Location = new System.Drawing.Point(9, 19);
			this.calAInternalThruSel.Name = "calAInternalThruSel";
			this.calAInternalThruSel.Size = new System.Drawing.Size(85, 17);
			this.calAInternalThruSel.TabIndex = 4;
			this.calAInternalThruSel.TabStop = true;
			this.calAInternalThruSel.Text = "Internal Thru";
			this.calAInternalThruSel.UseVisualStyleBackColor = true;
			this.calAInternalThruSel.CheckedChanged += new System.EventHandler(this.ThruRadioButton_CheckedChanged);
			// 
			// calACalTypeGrpBox
			// 
			this.calACalTypeGrpBox.Controls.Add(this.calAAdapterRemovalSel);
			this.calACalTypeGrpBox.Controls.Add(this.calA1P2PRSel);
			this.calACalTypeGrpBox.Controls.Add(this.calA1P2PFSel);
			this.calACalTypeGrpBox.Controls.Add(this.calAFull2PortSel);
			this.calACalTypeGrpBox.Location = new System.Drawing.Point(14, 19);
			this.calACalTypeGrpBox.Name = "calACalTypeGrpBox";
			this.calACalTypeGrpBox.Size = new System.Drawing.Size(352, 74);
			this.calACalTypeGrpBox.TabIndex = 23;
			this.calACalTypeGrpBox.TabStop = false;
			this.calACalTypeGrpBox.Text = "Select Cal Type";
			// 
			// calAAdapterRemovalSel
			// 
			this.calAAdapterRemovalSel.AutoSize = true;
			this.calAAdapterRemovalSel.Location = new System.Drawing.Point(10, 42);
			this.calAAdapterRemovalSel.Name = "calAAdapterRemovalSel";
			this.calAAdapterRemovalSel.Size = new System.Drawing.Size(107, 17);
			this.calAAdapterRemovalSel.TabIndex = 7;
			this.calAAdapterRemovalSel.Text = "Adapter Removal";
			this.calAAdapterRemovalSel.UseVisualStyleBackColor = true;
			this.calAAdapterRemovalSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
			// 
			// calA1P2PRSel
			// 
			this.calA1P2PRSel.AutoSize = true;
			this.calA1P2PRSel.Location = new System.Drawing.Point(221, 42);
			this.calA1P2PRSel.Name = "calA1P2PRSel";
			this.calA1P2PRSel.Size = new System.Drawing.Size(120, 17);
			this.calA1P2PRSel.TabIndex = 2;
			this.calA1P2PRSel.Text = "1 Path 2 Port (2-->1)";
			this.calA1P2PRSel.UseVisualStyleBackColor = true;
			this.calA1P2PRSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
			// 
			// calA1P2PFSel
			// 
			this.calA1P2PFSel.AutoSize = true;
			this.calA1P2PFSel.Location = new System.Drawing.Point(221, 19);
			this.calA1P2PFSel.Name = "calA1P2PFSel";
			this.calA1P2PFSel.Size = new System.Drawing.Size(120, 17);
			this.calA1P2PFSel.TabIndex = 1;
			this.calA1P2PFSel.Text = "1 Path 2 Port (1-->2)";
			this.calA1P2PFSel.UseVisualStyleBackColor = true;
			this.calA1P2PFSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
			// 
			// calAFull2PortSel
			// 
			this.calAFull2PortSel.AutoSize = true;
			this.calAFull2PortSel.Checked = true;
			this.calAFull2PortSel.Location = new System.Drawing.Point(10, 19);
			this.calAFull2PortSel.Name = "calAFull2PortSel";
			this.calAFull2PortSel.Size = new System.Drawing.Size(72, 17);
			this.calAFull2PortSel.TabIndex = 0;
			this.calAFull2PortSel.TabStop = true;
			this.calAFull2PortSel.Text = "Full 2 Port";
			this.calAFull2PortSel.UseVisualStyleBackColor = true;
			this.calAFull2PortSel.CheckedChanged += new System.EventHandler(this.CalTypeRadioButton_CheckedChanged);
			// 
			// autoSenseCheckBox
			// 
			this.autoSenseCheckBox.AutoSize = true;
			this.autoSenseCheckBox.Checked = true;
			this.autoSenseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoSenseCheckBox.Location = new System.Drawing.Point(10, 27);
			this.autoSenseCheckBox.Name = "autoSenseCheckBox";
			this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
			this.autoSenseCheckBox.TabIndex = 27;
			this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
			this.autoSenseCheckBox.UseVisualStyleBackColor = true;
			this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(214, 419);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 32;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(116, 419);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 31;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// AutoCalTwoPortWTwoPortsDlgVectorStar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(402, 469);
			this.Name = "AutoCalTwoPortWTwoPortsDlgVectorStar";
			this.Text = "Modify 2-Port Autocal Setup";
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.calAGrpBox.ResumeLayout(false);
			this.calAmoduleOrientGroupBox.ResumeLayout(false);
			this.calAmoduleOrientGroupBox.PerformLayout();
			this.calAAdapterRemovalGrpBox.ResumeLayout(false);
			this.calAAdapterRemovalGrpBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.calAAdapterLengthPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.calApsToMMPictureBox)).EndInit();
			this.calAAdapterPortPanel.ResumeLayout(false);
			this.calAAdapterPortPanel.PerformLayout();
			this.calAThruRecipInfoGrpBox.ResumeLayout(false);
			this.calAThruRecipInfoGrpBox.PerformLayout();
			this.calACalTypeGrpBox.ResumeLayout(false);
			this.calACalTypeGrpBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
