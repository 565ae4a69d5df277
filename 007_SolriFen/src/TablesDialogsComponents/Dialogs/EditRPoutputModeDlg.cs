/*
 * Keeps this dialog's controls in sync with the active channel's ExtAnalogOut object: start and
 * stop voltages, a driven voltage and a TTL level for each of two ports, and a pulse width. When
 * the dialog becomes visible and Channels is set, SubscribeEvents(true) takes the active channel's
 * object, fills the controls from it and attaches change handlers, so later model changes update
 * the controls. Hiding the dialog detaches those handlers, and a change of active channel detaches
 * them and then attaches them to the new channel's object. Pressing OK writes the control values
 * back through updateMTVariables and sets SendCommit. Pulse width is shown in milliseconds and
 * stored in seconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class EditRPoutputModeDlg : BaseDialogControl
	{
		#region members
		/// <summary>
		/// The object the controls mirror and write to; SubscribeEvents(true) replaces it with the
		/// active channel's object each time it runs.
		/// </summary>
		private AC_MiddleTierPublic.IExtAnalogOut extAnalogOut;
		#endregion

		#region Properties
		private AC_MiddleTierPublic.IExtAnalogOut ExtAnalogOut
		{
			get { return extAnalogOut; }
			set { extAnalogOut = value; }
		}
		#endregion

		#region form's components
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox TTLOutputGroupBox;
		private System.Windows.Forms.GroupBox drivenPortGroupBox;
		private System.Windows.Forms.GroupBox horizonalGroupBox;
		private System.Windows.Forms.Label stopVLabel;
		private System.Windows.Forms.Label startVLabel;
		private System.Windows.Forms.NumericUpDown stopVPE;
		private System.Windows.Forms.NumericUpDown startVPE;
		private System.Windows.Forms.Label port2Label;
		private System.Windows.Forms.ComboBox selectPort2LevelComboBox;
		private System.Windows.Forms.Label setOuputLevelLabel;
		private System.Windows.Forms.ComboBox selectPort1LevelComboBox;
		private System.Windows.Forms.Label port2VLabel;
		private System.Windows.Forms.Label port1VLabel;
		private System.Windows.Forms.NumericUpDown port2VPE;
		private System.Windows.Forms.NumericUpDown port1VPE;
		private System.Windows.Forms.Label setOutputVoltageLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label pulseWidthLabel;
		private System.Windows.Forms.NumericUpDown pulseWidthPE;
        private System.Windows.Forms.Label port1Label;
		#endregion

		public EditRPoutputModeDlg()
		{
			InitializeComponent();
		}

		//helper to handle channel add/remove
		//or during form load/close
		protected virtual void SubscribeEvents(bool subscribe)
		{
			if (subscribe)
			{
				ExtAnalogOut = Channels.ActiveChannel.ExtAnalogOut;
				CurrentApp = Channels.ActiveChannel.CurrentApplication;
				// Controls are filled before any handler is attached. Setting the combo indexes
				// also runs selectLevelComboBox_SelectedIndexChanged, so pulse width enablement
				// matches the loaded levels.
				updateLocalVariables();
				ExtAnalogOut.PulseWidthChangeEvent += new EventHandler(ExtAnalogOut_PulseWidthChangeEvent);
				ExtAnalogOut.StartVChangeEvent += new EventHandler(ExtAnalogOut_StartVChangeEvent);
                ExtAnalogOut.StopVChangeEvent += new EventHandler(ExtAnalogOut_StopVChangeEvent);
				// Both ports share one handler, which reads the port from the event args.
				ExtAnalogOut.DrivenPortVoltCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.One].DrivenPortVoltChangeEvent += new EventHandler(EditRPoutputModeDlg_DrivenPortVoltChangeEvent);
				ExtAnalogOut.DrivenPortVoltCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two].DrivenPortVoltChangeEvent += new EventHandler(EditRPoutputModeDlg_DrivenPortVoltChangeEvent);
				ExtAnalogOut.TTLLevelCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.One].TTLLevelChangeEvent += new EventHandler(EditRPoutputModeDlg_TTLLevelChangeEvent);
				ExtAnalogOut.TTLLevelCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two].TTLLevelChangeEvent += new EventHandler(EditRPoutputModeDlg_TTLLevelChangeEvent);
				Channels.ActiveChannelChangeEvent += new EventHandler(Channels_ActiveChannelChangeEvent);
			}
			else
			{
				// Detaches from whatever ExtAnalogOut holds now, so this branch must follow a true
				// call made on that same object. Removing a new delegate works because delegates
				// compare equal by target and method.
				ExtAnalogOut.PulseWidthChangeEvent -= new EventHandler(ExtAnalogOut_PulseWidthChangeEvent);
				ExtAnalogOut.StartVChangeEvent -= new EventHandler(ExtAnalogOut_StartVChangeEvent);
                ExtAnalogOut.StopVChangeEvent -= new EventHandler(ExtAnalogOut_StopVChangeEvent);
				ExtAnalogOut.DrivenPortVoltCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.One].DrivenPortVoltChangeEvent -= new EventHandler(EditRPoutputModeDlg_DrivenPortVoltChangeEvent);
				ExtAnalogOut.DrivenPortVoltCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two].DrivenPortVoltChangeEvent -= new EventHandler(EditRPoutputModeDlg_DrivenPortVoltChangeEvent);
				ExtAnalogOut.TTLLevelCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.One].TTLLevelChangeEvent -= new EventHandler(EditRPoutputModeDlg_TTLLevelChangeEvent);
				ExtAnalogOut.TTLLevelCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two].TTLLevelChangeEvent -= new EventHandler(EditRPoutputModeDlg_TTLLevelChangeEvent);
				Channels.ActiveChannelChangeEvent -= new EventHandler(Channels_ActiveChannelChangeEvent);
			}
		}

		#region ExtAnalogOut event handlers and assoicated helper methods
		private void EditRPoutputModeDlg_TTLLevelChangeEvent(object sender, EventArgs e)
		{
			// The cast requires the event to carry PortRelatedParamEventArgs<TTLLevel>; any other
			// EventArgs type throws InvalidCastException.
			AC_MiddleTierPublic.PortRelatedParamEventArgs<AC_MiddleTierPublic.MTEnum.TTLLevel> args = (AC_MiddleTierPublic.PortRelatedParamEventArgs<AC_MiddleTierPublic.MTEnum.TTLLevel>)e;

			updatePortTTLLevel(args.PortNumber);
		}

		private void EditRPoutputModeDlg_DrivenPortVoltChangeEvent(object sender, EventArgs e)
		{
			// Same requirement as the TTL handler, but with a float payload.
			AC_MiddleTierPublic.PortRelatedParamEventArgs<float> args = (AC_MiddleTierPublic.PortRelatedParamEventArgs<float>)e;

			updateDrivenPortVolt(args.PortNumber);
		}

		private void Channels_ActiveChannelChangeEvent(object sender, EventArgs e)
		{
			// Handlers are detached from the previous channel's object, then attached to the new
			// channel's object, and the controls are reloaded from the new channel.
			SubscribeEvents(false);
			SubscribeEvents(true);
		}

        private void ExtAnalogOut_StopVChangeEvent(object sender, EventArgs e)
        {
            // Setting NumericUpDown.Value outside the control's Minimum and Maximum throws
            // ArgumentOutOfRangeException.
            stopVPE.Value = Convert.ToDecimal(ExtAnalogOut.StopV);
        }

		private void ExtAnalogOut_StartVChangeEvent(object sender, EventArgs e)
		{
			startVPE.Value = Convert.ToDecimal(ExtAnalogOut.StartV);
		}

		private void ExtAnalogOut_PulseWidthChangeEvent(object sender, EventArgs e)
		{
			updatePulseWidth();
		}

		#endregion

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			//when the control gets created, this event will fire before
			//channels gets set. Before creating SubscribeEvent call we need 
			//to ensure that Channels is not null
			if (Channels != null)
			{
				// A visible dialog subscribes and a hidden one unsubscribes, so every subscribe is
				// paired with the later hide.
				SubscribeEvents(this.Visible);
			}
		}

		//GUI update MT variables from MT
		private void updateLocalVariables()
		{
			// Reads every edited value from ExtAnalogOut into its control, with no check against
			// the control limits.
			startVPE.Value = Convert.ToDecimal(ExtAnalogOut.StartV);
			stopVPE.Value = Convert.ToDecimal(ExtAnalogOut.StopV);
			updateDrivenPortVolt(AC_MiddleTierPublic.MTEnum.PortNumberEnum.One);
			updateDrivenPortVolt(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two);
			updatePortTTLLevel(AC_MiddleTierPublic.MTEnum.PortNumberEnum.One);
			updatePortTTLLevel(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two);
			updatePulseWidth();
		}

		private void updatePulseWidth()
		{
			// Converts seconds to milliseconds: a PulseWidth of 0.0025 s shows as 2.5.
			pulseWidthPE.Value = Convert.ToDecimal(ExtAnalogOut.PulseWidth * 1000);
		}
		private void updateDrivenPortVolt(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
		{
			// The voltage is read before the port is checked; ports other than One and Two leave
			// both controls unchanged.
			decimal voltage = Convert.ToDecimal(ExtAnalogOut.DrivenPortVoltCollection[port].DrivenPortVolt);

			if (port == AC_MiddleTierPublic.MTEnum.PortNumberEnum.One)
			{
				port1VPE.Value = voltage;
			}
			else if (port == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two)
			{
				port2VPE.Value = voltage;
			}
		}

		private void updatePortTTLLevel(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
		{
			// Any level not in the switch leaves index 0, which shows as High.
			int index = 0;

			// The case order matches the combo items (High, Low, High Pulse, Low Pulse);
			// updateMTPortTTLLevel maps those indexes back.
			switch (ExtAnalogOut.TTLLevelCollection[port].TTLLevel)
			{
				case AC_MiddleTierPublic.MTEnum.TTLLevel.High:
					index = 0;
					break;
				case AC_MiddleTierPublic.MTEnum.TTLLevel.Low:
					index = 1;
					break;
				case AC_MiddleTierPublic.MTEnum.TTLLevel.HighPulse:
					index = 2;
					break;
				case AC_MiddleTierPublic.MTEnum.TTLLevel.LowPulse:
					index = 3;
					break;
				default:
					break;
			}
			if (port == AC_MiddleTierPublic.MTEnum.PortNumberEnum.One)
			{
				selectPort1LevelComboBox.SelectedIndex = index;
			}
			else if (port == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two)
			{
				selectPort2LevelComboBox.SelectedIndex = index;
			}
		}


		//handlers for various control on the form
		private void selectLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Indexes 2 and 3 are the two pulse items. Pulse width is enabled if either port uses
			// a pulse level: port 1 Low (1) with port 2 High Pulse (2) enables it, and both ports
			// Low or High disables it.
			if ((selectPort1LevelComboBox.SelectedIndex == 2) ||
				(selectPort1LevelComboBox.SelectedIndex == 3) ||
				(selectPort2LevelComboBox.SelectedIndex == 2) ||
			    (selectPort2LevelComboBox.SelectedIndex == 3))
			{
				pulseWidthLabel.Enabled = true;
				pulseWidthPE.Enabled = true;
			}
			else
			{
				pulseWidthLabel.Enabled = false; ;
				pulseWidthPE.Enabled = false;
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The button's DialogResult is OK, so the values are written as the dialog closes with
			// that result.
			updateMTVariables();
		}

		//convert GUI variables to MT variables
		//and push it to MT.
		private void updateMTVariables()
		{
			// Assignments run in order, so if one throws, the values after it are not written.
			try
			{
				ExtAnalogOut.StartV = (float)startVPE.Value;
				ExtAnalogOut.StopV = (float)stopVPE.Value;
				ExtAnalogOut.DrivenPortVoltCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.One].DrivenPortVolt = (float)port1VPE.Value;
				ExtAnalogOut.DrivenPortVoltCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two].DrivenPortVolt = (float)port2VPE.Value;
				ExtAnalogOut.TTLLevelCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.One].TTLLevel = updateMTPortTTLLevel(this.selectPort1LevelComboBox.SelectedIndex);
				ExtAnalogOut.TTLLevelCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two].TTLLevel = updateMTPortTTLLevel(this.selectPort2LevelComboBox.SelectedIndex);
				// Divides by 1000 to convert milliseconds to seconds: 2.5 ms is stored as 0.0025.
				ExtAnalogOut.PulseWidth = ((float)pulseWidthPE.Value)/1000f; //convert back to seconds

			}
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
            {
            }
			catch (Exception ex)
			{
                // Send message to event log file.
                WriteInfoToEventLog(ex.Message);
			}
            finally
            {
                // Runs whether or not an assignment threw, including after a VNAArgumentException
                // that the code drops without logging.
                SendCommit = true;
            }
		}

		/// <summary>
		/// Converts a combo index back to a level. Indexes outside 0 to 3, such as -1 when nothing
		/// is selected, give High.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.TTLLevel updateMTPortTTLLevel(int index)
		{
			AC_MiddleTierPublic.MTEnum.TTLLevel level = AC_MiddleTierPublic.MTEnum.TTLLevel.High;
			switch (index)
			{
				case 0:
					level = AC_MiddleTierPublic.MTEnum.TTLLevel.High;
					break;
				case 1:
					level = AC_MiddleTierPublic.MTEnum.TTLLevel.Low;
					break;
				case 2:
					level = AC_MiddleTierPublic.MTEnum.TTLLevel.HighPulse;
					break;
				case 3:
					level = AC_MiddleTierPublic.MTEnum.TTLLevel.LowPulse;
					break;
				default:
					break;
			}
			return level;
		}

		/// <summary>
		/// Attached to the Leave event of every NumericUpDown in InitializeComponent; it passes the
		/// event straight to the base class.
		/// </summary>
		protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
		{
			//this can be customized by derived classes
			//for now do exaclly like the base class.
			base.numericEntries_Leave_Generic(sender, e);
		}

		#region miscellaneous members
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only during an explicit dispose and only if it
			// was created; the base class then disposes the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region code generated by windows form designer

		/// <summary>
		/// Builds three group boxes and two buttons and adds them to the inherited scrollablePanel,
		/// with layout suspended during construction. The two combo item lists must keep their
		/// order for the index mappings above to hold. The pulse width label and entry start
		/// disabled.
		/// </summary>
		private void InitializeComponent()
		{
			horizonalGroupBox = new System.Windows.Forms.GroupBox();
			stopVLabel = new System.Windows.Forms.Label();
			startVLabel = new System.Windows.Forms.Label();
			stopVPE = new System.Windows.Forms.NumericUpDown();
			startVPE = new System.Windows.Forms.NumericUpDown();
			drivenPortGroupBox = new System.Windows.Forms.GroupBox();
			port2VLabel = new System.Windows.Forms.Label();
			port1VLabel = new System.Windows.Forms.Label();
			port2VPE = new System.Windows.Forms.NumericUpDown();
			port1VPE = new System.Windows.Forms.NumericUpDown();
			setOutputVoltageLabel = new System.Windows.Forms.Label();
			TTLOutputGroupBox = new System.Windows.Forms.GroupBox();
			port1Label = new System.Windows.Forms.Label();
			pulseWidthLabel = new System.Windows.Forms.Label();
			pulseWidthPE = new System.Windows.Forms.NumericUpDown();
			port2Label = new System.Windows.Forms.Label();
			selectPort2LevelComboBox = new System.Windows.Forms.ComboBox();
			setOuputLevelLabel = new System.Windows.Forms.Label();
			selectPort1LevelComboBox = new System.Windows.Forms.ComboBox();
			okButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			scrollablePanel.SuspendLayout();
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			horizonalGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stopVPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startVPE)).BeginInit();
			drivenPortGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.port2VPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.port1VPE)).BeginInit();
			TTLOutputGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pulseWidthPE)).BeginInit();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			scrollablePanel.Controls.Add(cancelButton);
			scrollablePanel.Controls.Add(okButton);
			scrollablePanel.Controls.Add(TTLOutputGroupBox);
			scrollablePanel.Controls.Add(drivenPortGroupBox);
			scrollablePanel.Controls.Add(horizonalGroupBox);
			scrollablePanel.Size = new System.Drawing.Size(456, 406);
			// 
			// toolStripContainer
			// 
			toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			toolStripContainer.ContentPanel.Size = new System.Drawing.Size(456, 406);
			toolStripContainer.LeftToolStripPanelVisible = true;
			toolStripContainer.RightToolStripPanelVisible = true;
			toolStripContainer.Size = new System.Drawing.Size(456, 431);
			toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// horizonalGroupBox
			// 
			horizonalGroupBox.Controls.Add(this.stopVLabel);
			horizonalGroupBox.Controls.Add(this.startVLabel);
			horizonalGroupBox.Controls.Add(this.stopVPE);
			horizonalGroupBox.Controls.Add(this.startVPE);
			horizonalGroupBox.Location = new System.Drawing.Point(22, 21);
			horizonalGroupBox.Name = "horizonalGroupBox";
			horizonalGroupBox.Size = new System.Drawing.Size(404, 100);
			horizonalGroupBox.TabIndex = 1;
			horizonalGroupBox.TabStop = false;
			horizonalGroupBox.Text = "Horizontal";
			// 
			// stopVLabel
			// 
			this.stopVLabel.AutoSize = true;
			this.stopVLabel.Location = new System.Drawing.Point(25, 68);
			this.stopVLabel.Name = "stopVLabel";
			this.stopVLabel.Size = new System.Drawing.Size(45, 13);
			this.stopVLabel.TabIndex = 0;
			this.stopVLabel.Text = "Stop (V)";
			// 
			// startVLabel
			// 
			this.startVLabel.AutoSize = true;
			this.startVLabel.Location = new System.Drawing.Point(25, 40);
			this.startVLabel.Name = "startVLabel";
			this.startVLabel.Size = new System.Drawing.Size(45, 13);
			this.startVLabel.TabIndex = 0;
			this.startVLabel.Text = "Start (V)";
			// 
			// stopVPE
			// 
			this.stopVPE.DecimalPlaces = 3;
			this.stopVPE.Location = new System.Drawing.Point(74, 66);
			this.stopVPE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.stopVPE.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
			this.stopVPE.Name = "stopVPE";
			this.stopVPE.Size = new System.Drawing.Size(95, 20);
			this.stopVPE.TabIndex = 2;
			this.stopVPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// startVPE
			// 
			this.startVPE.DecimalPlaces = 3;
			this.startVPE.Location = new System.Drawing.Point(74, 38);
			this.startVPE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.startVPE.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
			this.startVPE.Name = "startVPE";
			this.startVPE.Size = new System.Drawing.Size(95, 20);
			this.startVPE.TabIndex = 1;
			this.startVPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// drivenPortGroupBox
			// 
			drivenPortGroupBox.Controls.Add(this.port2VLabel);
			drivenPortGroupBox.Controls.Add(this.port1VLabel);
			drivenPortGroupBox.Controls.Add(this.port2VPE);
			drivenPortGroupBox.Controls.Add(this.port1VPE);
			drivenPortGroupBox.Controls.Add(this.setOutputVoltageLabel);
			drivenPortGroupBox.Location = new System.Drawing.Point(22, 127);
			drivenPortGroupBox.Name = "drivenPortGroupBox";
			drivenPortGroupBox.Size = new System.Drawing.Size(404, 100);
			drivenPortGroupBox.TabIndex = 2;
			drivenPortGroupBox.TabStop = false;
			drivenPortGroupBox.Text = "Driven Port";
			// 
			// port2VLabel
			// 
			this.port2VLabel.AutoSize = true;
			this.port2VLabel.Location = new System.Drawing.Point(139, 59);
			this.port2VLabel.Name = "port2VLabel";
			this.port2VLabel.Size = new System.Drawing.Size(51, 13);
			this.port2VLabel.TabIndex = 0;
			this.port2VLabel.Text = "Port 2 (V)";
			// 
			// port1VLabel
			// 
			this.port1VLabel.AutoSize = true;
			this.port1VLabel.Location = new System.Drawing.Point(139, 31);
			this.port1VLabel.Name = "port1VLabel";
			this.port1VLabel.Size = new System.Drawing.Size(51, 13);
			this.port1VLabel.TabIndex = 0;
			this.port1VLabel.Text = "Port 1 (V)";
			// 
			// port2VPE
			// 
			this.port2VPE.DecimalPlaces = 3;
			this.port2VPE.Location = new System.Drawing.Point(196, 57);
			this.port2VPE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.port2VPE.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
			this.port2VPE.Name = "port2VPE";
			this.port2VPE.Size = new System.Drawing.Size(95, 20);
			this.port2VPE.TabIndex = 2;
			this.port2VPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// port1VPE
			// 
			this.port1VPE.DecimalPlaces = 3;
			this.port1VPE.Location = new System.Drawing.Point(196, 27);
			this.port1VPE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.port1VPE.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
			this.port1VPE.Name = "port1VPE";
			this.port1VPE.Size = new System.Drawing.Size(95, 20);
			this.port1VPE.TabIndex = 1;
			this.port1VPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// setOutputVoltageLabel
			// 
			this.setOutputVoltageLabel.AutoSize = true;
			this.setOutputVoltageLabel.Location = new System.Drawing.Point(25, 29);
			this.setOutputVoltageLabel.Name = "setOutputVoltageLabel";
			this.setOutputVoltageLabel.Size = new System.Drawing.Size(100, 13);
			this.setOutputVoltageLabel.TabIndex = 0;
			this.setOutputVoltageLabel.Text = "Set Output Voltage:";
			// 
			// TTLOutputGroupBox
			// 
			TTLOutputGroupBox.Controls.Add(port1Label);
			TTLOutputGroupBox.Controls.Add(this.pulseWidthLabel);
			TTLOutputGroupBox.Controls.Add(this.pulseWidthPE);
			TTLOutputGroupBox.Controls.Add(this.port2Label);
			TTLOutputGroupBox.Controls.Add(this.selectPort2LevelComboBox);
			TTLOutputGroupBox.Controls.Add(this.setOuputLevelLabel);
			TTLOutputGroupBox.Controls.Add(this.selectPort1LevelComboBox);
			TTLOutputGroupBox.Location = new System.Drawing.Point(22, 233);
			TTLOutputGroupBox.Name = "TTLOutputGroupBox";
			TTLOutputGroupBox.Size = new System.Drawing.Size(404, 126);
			TTLOutputGroupBox.TabIndex = 3;
			TTLOutputGroupBox.TabStop = false;
			TTLOutputGroupBox.Text = "TTL Output";
			// 
			// port1Label
			// 
			this.port1Label.AutoSize = true;
			this.port1Label.Location = new System.Drawing.Point(139, 27);
			this.port1Label.Name = "port1Label";
			this.port1Label.Size = new System.Drawing.Size(38, 13);
			this.port1Label.TabIndex = 0;
			this.port1Label.Text = "Port 1:";
			// 
			// pulseWidthLabel
			// 
			this.pulseWidthLabel.AutoSize = true;
			this.pulseWidthLabel.Enabled = false;
			this.pulseWidthLabel.Location = new System.Drawing.Point(139, 96);
			this.pulseWidthLabel.Name = "pulseWidthLabel";
			this.pulseWidthLabel.Size = new System.Drawing.Size(86, 13);
			this.pulseWidthLabel.TabIndex = 0;
			this.pulseWidthLabel.Text = "Pulse Width (ms)";
			// 
			// pulseWidthPE
			// 
			this.pulseWidthPE.DecimalPlaces = 3;
			this.pulseWidthPE.Enabled = false;
			this.pulseWidthPE.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.pulseWidthPE.Location = new System.Drawing.Point(231, 94);
			this.pulseWidthPE.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.pulseWidthPE.Name = "pulseWidthPE";
			this.pulseWidthPE.Size = new System.Drawing.Size(95, 20);
			this.pulseWidthPE.TabIndex = 3;
			this.pulseWidthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// port2Label
			// 
			this.port2Label.AutoSize = true;
			this.port2Label.Location = new System.Drawing.Point(139, 58);
			this.port2Label.Name = "port2Label";
			this.port2Label.Size = new System.Drawing.Size(38, 13);
			this.port2Label.TabIndex = 0;
			this.port2Label.Text = "Port 2:";
			// 
			// selectPort2LevelComboBox
			// 
			this.selectPort2LevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectPort2LevelComboBox.FormattingEnabled = true;
			this.selectPort2LevelComboBox.Items.AddRange(new object[] {
            "High",
            "Low",
            "High Pulse",
            "Low Pulse"});
			this.selectPort2LevelComboBox.Location = new System.Drawing.Point(196, 55);
			this.selectPort2LevelComboBox.Name = "selectPort2LevelComboBox";
			this.selectPort2LevelComboBox.Size = new System.Drawing.Size(96, 21);
			this.selectPort2LevelComboBox.TabIndex = 2;
			this.selectPort2LevelComboBox.SelectedIndexChanged += new System.EventHandler(this.selectLevelComboBox_SelectedIndexChanged);
			// 
			// setOuputLevelLabel
			// 
			this.setOuputLevelLabel.AutoSize = true;
			this.setOuputLevelLabel.Location = new System.Drawing.Point(25, 27);
			this.setOuputLevelLabel.Name = "setOuputLevelLabel";
			this.setOuputLevelLabel.Size = new System.Drawing.Size(90, 13);
			this.setOuputLevelLabel.TabIndex = 0;
			this.setOuputLevelLabel.Text = "Set Output Level:";
			// 
			// selectPort1LevelComboBox
			// 
			this.selectPort1LevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectPort1LevelComboBox.FormattingEnabled = true;
			this.selectPort1LevelComboBox.Items.AddRange(new object[] {
            "High",
            "Low",
            "High Pulse",
            "Low Pulse"});
			this.selectPort1LevelComboBox.Location = new System.Drawing.Point(196, 24);
			this.selectPort1LevelComboBox.Name = "selectPort1LevelComboBox";
			this.selectPort1LevelComboBox.Size = new System.Drawing.Size(96, 21);
			this.selectPort1LevelComboBox.TabIndex = 1;
			this.selectPort1LevelComboBox.SelectedIndexChanged += new System.EventHandler(this.selectLevelComboBox_SelectedIndexChanged);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(138, 382);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(239, 382);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// EditRPoutputModeDlg
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(456, 431);
			this.Name = "EditRPoutputModeDlg";
			this.Text = "Edit Rear Panel Output Mode";
			scrollablePanel.ResumeLayout(false);
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			horizonalGroupBox.ResumeLayout(false);
			horizonalGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stopVPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startVPE)).EndInit();
			drivenPortGroupBox.ResumeLayout(false);
			drivenPortGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.port2VPE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.port1VPE)).EndInit();
			TTLOutputGroupBox.ResumeLayout(false);
			TTLOutputGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pulseWidthPE)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	} //end of form class
}
