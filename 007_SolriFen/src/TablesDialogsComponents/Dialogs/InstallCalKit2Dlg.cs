/*
 * Shows which calibration kit or characterization file was detected and loads it, or hands its
 * details to a further dialog. Callers set the public fields (ConnectorId, IsCharFile, filename,
 * SerialNum, ConnectorIdStr) beforehand. When the dialog turns visible with Channels set, it takes
 * the active channel's calibrator and fills the text boxes from those fields. Load sends the file
 * to the characterization loader or to the calibrator's cal kit reader. Advanced copies the same
 * fields into the InstallCalKitDialog3 dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class InstallCalKit2Dlg : BaseDialogControl
	{
		/// <summary>
		/// Defaults to SMA. It picks the kit label shown and is passed to the kit loader.
		/// </summary>
		public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId ConnectorId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SMA;
		public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXId;
		public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId;
		public string ConnectorIdStr = "";
		public string SerialNum = "";
		/// <summary>
		/// Chooses between the kit path and the characterization path, both for display and for
		/// loading.
		/// </summary>
		public bool IsCharFile = false;
		/// <summary>
		/// Full path of the file to load. For characterization files its last segment also supplies
		/// the displayed serial number.
		/// </summary>
		public string filename = "";
		private AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator;

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.TextBox serialTextBox;
		private System.Windows.Forms.Label serialLabel;
		private System.Windows.Forms.TextBox detectedFileTextBox;
		private System.Windows.Forms.Label detectedFileLabel;
		private System.Windows.Forms.Button advanceButton;
		private System.Windows.Forms.Button installButton;
		private System.ComponentModel.IContainer components = null;

		public InstallCalKit2Dlg()
		{
			InitializeComponent();
		}

		public AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
		{
			get { return calibrator; }
			set { calibrator = value; }
		}

		/// <summary>
		/// Reaches through MTCalibrator, so it only works after SubscribeEvents has set the
		/// calibrator when the dialog became visible.
		/// </summary>
		private AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitFileReaderWriter CalKitManager
		{
			get
			{

				return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;
			}
		}

		/// <summary>
		/// Acts only when subscribe is true. Hiding the dialog changes nothing, so the calibrator
		/// and the displayed text stay from the last showing.
		/// </summary>
		protected void SubscribeEvents(bool subscribe)
		{
			if (subscribe == true)
			{
				//sets calibrator
				this.MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
				updateLocalVariables();
			}
		}

		private void updateLocalVariables()
		{
			//changes GUI based on file
			//purpose- separates calkits and char files on GUI and sets corresponding serial numbers and text fields

			if (!IsCharFile)
			{
				serialLabel.Text = "Serial Number";
				// Each listed connector id maps to a display label. An unlisted id leaves the box
				// empty, but Advanced stays enabled.
				switch (ConnectorId)
				{

					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SMA:
						detectedFileTextBox.Text = "SMA kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SLTG35F:
						detectedFileTextBox.Text = "GPC-3.5 kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Pc2p4:
						detectedFileTextBox.Text = "2.4mm kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Tnc50:
						detectedFileTextBox.Text = "TNC kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.HighBand716:
						detectedFileTextBox.Text = "7/16 kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.NConn75:
						detectedFileTextBox.Text = "N-Conn(75) kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.Gpc7:
						detectedFileTextBox.Text = "GPC7 kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SOLT_K:
						detectedFileTextBox.Text = "K kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SOLT_N:
						detectedFileTextBox.Text = "N kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SOLT_V:
						detectedFileTextBox.Text = "V kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.SOLT_W:
						detectedFileTextBox.Text = "W1 kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR10SSLT:
						detectedFileTextBox.Text = "WR10 kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR12SSLT:
						detectedFileTextBox.Text = "WR12 kit";
						break;
					case AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.WR15SSLT:
						detectedFileTextBox.Text = "WR15 kit";
						break;

					default:
						detectedFileTextBox.Text = "";
						break;

				}
				this.advanceButton.Enabled = true;
			}
			else
			{
				// Splitting on backslash first keeps a drive-letter colon out of the result. For
				// example, "C:\cal\kit:42" gives the segment "kit:42", then "42". A name with
				// neither separator is shown whole.
				string[] slashSeperatedFileName = filename.Split("\\".ToCharArray());
				string[] colunSeperatedSerialNumber = slashSeperatedFileName[slashSeperatedFileName.Length - 1].Split(":".ToCharArray());
				string serialNumber = colunSeperatedSerialNumber[colunSeperatedSerialNumber.Length-1];

				serialLabel.Text = "PLD Serial Number";
				detectedFileTextBox.Text = serialNumber;
				// Characterization files cannot reach the advanced dialog.
				this.advanceButton.Enabled = false;
			}

			// Both modes show SerialNum in the serial box.
			this.serialTextBox.Text = this.SerialNum;

		}


		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Skipped while Channels is null, because SubscribeEvents reads the active channel
			// from it.
			if (this.Channels != null)
			{
				SubscribeEvents(this.Visible);
			}
		}


		protected override void changeDialog_Click(object sender, System.EventArgs e)
		{
			base.changeDialog_Click(sender, e);
		}




		/// <summary>
		/// Load the calibration kit or characterization 
		/// </summary>
		private void installButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (IsCharFile)
				{
					// The characterization loader reports failure through its return value. The
					// kit loader reports failure only through exceptions, caught below.
					if (!SystemControl.Characterization.LoadCharacterizationFile(this.filename))
					{
						MessageBox.Show(this, "Fail to read.  You may have a corrupted file.", "Read Error", MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
					}
				}
				else
				{
					CalKitManager.loadXMLDataIntoKit(this.filename, this.ConnectorId);
				}
			}
			catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
			{
				// Argument errors are shown to the user; any other failure is logged and shown.
				MessageBox.Show(this, vaex.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (System.Exception ex)
			{
				WriteErrorToEventLog(ex.Message);
				MessageBox.Show(this, ex.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}

		private void advanceButton_Click(object sender, System.EventArgs e)
		{
			// The name selects which entry of DialogCollections receives the four copied fields.
			// That entry is cast to InstallCalKit3Dlg each time.
			subDialogName = "InstallCalKitDialog3";
			(DialogCollections[subDialogName] as InstallCalKit3Dlg).filename = this.filename;
			(DialogCollections[subDialogName] as InstallCalKit3Dlg).serialNum = this.SerialNum;
			(DialogCollections[subDialogName] as InstallCalKit3Dlg).connectorId = this.ConnectorId;
			(DialogCollections[subDialogName] as InstallCalKit3Dlg).connectorIdStr = this.ConnectorIdStr;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on explicit disposal, never from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Load returns OK, Advanced returns Yes and Cancel returns Cancel. Only
		/// Load and Advanced have click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.detectedFileLabel = new System.Windows.Forms.Label();
			this.detectedFileTextBox = new System.Windows.Forms.TextBox();
			this.serialTextBox = new System.Windows.Forms.TextBox();
			this.serialLabel = new System.Windows.Forms.Label();
			this.installButton = new System.Windows.Forms.Button();
			this.advanceButton = new System.Windows.Forms.Button();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.advanceButton);
			this.scrollablePanel.Controls.Add(this.installButton);
			this.scrollablePanel.Controls.Add(this.serialTextBox);
			this.scrollablePanel.Controls.Add(this.serialLabel);
			this.scrollablePanel.Controls.Add(this.detectedFileTextBox);
			this.scrollablePanel.Controls.Add(this.detectedFileLabel);
			this.scrollablePanel.Controls.Add(this.cancelButton);
			this.scrollablePanel.Size = new System.Drawing.Size(448, 121);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(448, 121);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(448, 146);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(160, 102);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(78, 22);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// detectedFileLabel
			// 
			this.detectedFileLabel.AutoSize = true;
			this.detectedFileLabel.Location = new System.Drawing.Point(32, 27);
			this.detectedFileLabel.Name = "detectedFileLabel";
			this.detectedFileLabel.Size = new System.Drawing.Size(70, 13);
			this.detectedFileLabel.TabIndex = 0;
			this.detectedFileLabel.Text = "Detected File";
			// 
			// detectedFileTextBox
			// 
			this.detectedFileTextBox.Location = new System.Drawing.Point(138, 24);
			this.detectedFileTextBox.Name = "detectedFileTextBox";
			this.detectedFileTextBox.ReadOnly = true;
			this.detectedFileTextBox.Size = new System.Drawing.Size(188, 20);
			this.detectedFileTextBox.TabIndex = 4;
			// 
			// serialTextBox
			// 
			this.serialTextBox.Location = new System.Drawing.Point(138, 54);
			this.serialTextBox.Name = "serialTextBox";
			this.serialTextBox.ReadOnly = true;
			this.serialTextBox.Size = new System.Drawing.Size(125, 20);
			this.serialTextBox.TabIndex = 5;
			// 
			// serialLabel
			// 
			this.serialLabel.AutoSize = true;
			this.serialLabel.Location = new System.Drawing.Point(32, 57);
			this.serialLabel.Name = "serialLabel";
			this.serialLabel.Size = new System.Drawing.Size(73, 13);
			this.serialLabel.TabIndex = 0;
			this.serialLabel.Text = "Serial Number";
			// 
			// installButton
			// 
			this.installButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.installButton.Location = new System.Drawing.Point(64, 102);
			this.installButton.Name = "installButton";
			this.installButton.Size = new System.Drawing.Size(78, 22);
			this.installButton.TabIndex = 1;
			this.installButton.Text = "Load";
			this.installButton.UseVisualStyleBackColor = true;
			this.installButton.Click += new System.EventHandler(this.installButton_Click);
			// 
			// advanceButton
			// 
			this.advanceButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.advanceButton.Location = new System.Drawing.Point(324, 102);
			this.advanceButton.Name = "advanceButton";
			this.advanceButton.Size = new System.Drawing.Size(78, 22);
			this.advanceButton.TabIndex = 3;
			this.advanceButton.Text = "Advanced ...";
			this.advanceButton.UseVisualStyleBackColor = true;
			this.advanceButton.Click += new System.EventHandler(this.advanceButton_Click);
			// 
			// InstallCalKit2Dlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(448, 146);
			this.Name = "InstallCalKit2Dlg";
			this.Text = "Load";
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
